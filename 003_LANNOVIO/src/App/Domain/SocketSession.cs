using Newtonsoft.Json.Linq;
using ZeroMQ;

namespace App.Domain
{
    /// <summary>
    /// One request received on a ROUTER socket, with the reply that goes back on the same socket.
    /// </summary>
    public class SocketSession
    {
        internal ZSocket Socket;
        internal string Address;
        internal string Subject;
        internal string Reply = string.Empty;
        internal string ReceivedAt;
        internal RequestState State = new RequestState();
        internal JObject Properties = new JObject();
        internal int deferredReply;
        internal int fetchDone;

        internal SocketSession(ZSocket socket, string address, string subject)
        {
            Socket = socket;
            Address = address;
            Subject = subject;
            ReceivedAt = Logger.CurrentTimeText();
        }

        /// <summary>
        /// Command: the command; Direction: the direction (route); MessageId: the message id.
        /// </summary>
        internal class RequestState
        {
            internal string Command = string.Empty;
            internal string Direction = string.Empty;
            internal string MessageId = string.Empty;
        }
    }
}
