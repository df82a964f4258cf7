// Stand-in for the ZeroMQ binding clrzmq4 (namespace ZeroMQ), which is not served here.
// Written from its callers in 003_LANNOVIO (MainForm): only the members they call.
// The socket work (PUB / ROUTER over tcp, polling, multi-frame send/receive) is handed to NetMQ.
using System;
using System.Collections.Generic;
using System.Text;
using NetMQ;
using NetMQ.Sockets;

namespace ZeroMQ
{
    public enum ZSocketType
    {
        PUB,
        ROUTER
    }

    [Flags]
    public enum ZSocketFlags
    {
        None = 0,
        More = 2
    }

    public sealed class ZError
    {
        public static readonly ZError EAGAIN = new ZError("EAGAIN");
        public static readonly ZError ETERM = new ZError("ETERM");

        private readonly string name;

        private ZError(string name) { this.name = name; }

        public override string ToString() { return name; }
    }

    public class ZException : Exception
    {
        public ZException(ZError error) : base(error == null ? string.Empty : error.ToString()) { }
    }

    public class ZFrame
    {
        internal readonly byte[] Data;

        internal ZFrame(byte[] data) { Data = data; }

        public ZFrame(string str) : this(str, Encoding.UTF8) { }

        public ZFrame(string str, Encoding encoding) : this(encoding.GetBytes(str ?? string.Empty)) { }

        public int Length { get { return Data.Length; } }

        public override string ToString() { return ToString(Encoding.UTF8); }

        public string ToString(Encoding encoding) { return encoding.GetString(Data); }
    }

    public class ZMessage : IDisposable
    {
        internal readonly List<ZFrame> Frames = new List<ZFrame>();

        public ZFrame this[int index] { get { return Frames[index]; } }

        public void Add(ZFrame frame) { Frames.Add(frame); }

        public void Dispose() { Frames.Clear(); }
    }

    public class ZSocket
    {
        internal readonly NetMQSocket Socket;

        public ZSocket(ZSocketType socketType)
        {
            if (socketType == ZSocketType.PUB) Socket = new PublisherSocket();
            else Socket = new RouterSocket();
        }

        public void Bind(string endpoint) { Socket.Bind(endpoint); }

        public void Send(ZFrame frame, ZSocketFlags flags = ZSocketFlags.None)
        {
            Socket.SendFrame(frame.Data, (flags & ZSocketFlags.More) != 0);
        }

        public void Send(ZMessage message, ZSocketFlags flags = ZSocketFlags.None)
        {
            for (int i = 0; i < message.Frames.Count; i++)
            {
                bool more = i < message.Frames.Count - 1 || (flags & ZSocketFlags.More) != 0;
                Socket.SendFrame(message.Frames[i].Data, more);
            }
        }

        public void Close() { Socket.Dispose(); }
    }

    public class ZPollItem
    {
        public static ZPollItem CreateReceiver() { return new ZPollItem(); }
    }

    public static class ZPollItems
    {
        // messages[i] holds what sockets[i] received, or null; false with EAGAIN when nothing came in time.
        public static bool PollIn(ZSocket[] sockets, ZPollItem[] items, out ZMessage[] messages, out ZError error, TimeSpan timeout)
        {
            messages = new ZMessage[sockets.Length];
            error = null;
            NetMQSelector.Item[] selectItems = new NetMQSelector.Item[sockets.Length];
            for (int i = 0; i < sockets.Length; i++) selectItems[i] = new NetMQSelector.Item(sockets[i].Socket, PollEvents.PollIn);

            try
            {
                if (new NetMQSelector().Select(selectItems, selectItems.Length, (long)timeout.TotalMilliseconds) == false)
                {
                    error = ZError.EAGAIN;
                    return false;
                }
            }
            catch (TerminatingException)
            {
                error = ZError.ETERM;
                return false;
            }

            bool received = false;
            for (int i = 0; i < sockets.Length; i++)
            {
                if ((selectItems[i].ResultEvent & PollEvents.PollIn) == 0) continue;
                NetMQMessage msg = null;
                if (sockets[i].Socket.TryReceiveMultipartMessage(TimeSpan.Zero, ref msg) == false) continue;
                messages[i] = new ZMessage();
                foreach (NetMQFrame f in msg) messages[i].Add(new ZFrame(f.ToByteArray()));
                received = true;
            }
            if (received == false) error = ZError.EAGAIN;
            return received;
        }
    }
}
