/*
 * Sends lists of text lines over TCP to registered endpoints, framing each line with a two-byte
 * length prefix and a trailing byte. Subclasses register host and port pairs through the
 * constructor or AddEndpoint, then call SendAll. SendAll works through the endpoints one after
 * another, opening a new socket for each and pausing between lines. A failure on one endpoint is
 * logged, and the remaining endpoints are still tried.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace App.Domain
{
    public abstract class BroadcastClient : IDisposable
    {
        /// <summary>
        /// Holds the resolved IPv4 text and the port for each target; SendAll reads this list, so
        /// entries must be added before it runs.
        /// </summary>
        protected List<Tuple<string, int>> endpoints = new List<Tuple<string, int>>();

        private readonly MessageEncoding _encoding;

        /// <summary>
        /// Ansi encodes with Encoding.Default, whose code page depends on the runtime and the
        /// system.
        /// </summary>
        protected enum MessageEncoding
        {
            Utf8 = 0,
            Ansi = 1,
        }

        protected BroadcastClient(MessageEncoding 식별자 = MessageEncoding.Utf8)
        {
            _encoding = 식별자;
        }

        protected BroadcastClient(string 주소, int 포트, MessageEncoding 식별자 = MessageEncoding.Utf8)
        {
            _encoding = 식별자;
            AddEndpoint(주소, 포트);
        }

        protected void AddEndpoint(string 주소, int 포트)
        {
            // Only IPv4 results are kept, and the first one is used; a host with none makes the
            // [0] index throw, so nothing is added.
            var 엔드포인트 = Tuple.Create
            (
                Array.ConvertAll(Array.FindAll(Dns.GetHostAddresses(주소), 해당IPV4 => 해당IPV4.AddressFamily == AddressFamily.InterNetwork), IP => IP.ToString())[0],
                포트
            );
            endpoints.Add(엔드포인트);
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        protected async Task SendAll(List<string> 프로토_내역)
        {
            foreach (var 엔드포인트 in endpoints)
                await Task.Run(async () =>
                {
                    try
                    {
                        using(var 소켓 = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
                        {
                            소켓.Connect(new IPEndPoint(IPAddress.Parse(엔드포인트.Item1), 엔드포인트.Item2));

                            foreach (string 프로토_내역_줄 in 프로토_내역)
                            {
                                // Replaces a protocol marker in the line with a second protocol
                                // constant, formatted with the local address this socket connected
                                // from.
                                var 프로토_내역_줄_아이피치환 = 프로토_내역_줄.Replace(프로토콜.로션맥주, string.Format(프로토콜.중간매운맛, (소켓.LocalEndPoint as IPEndPoint)?.Address));
                                Logger.Write(string.Format(프로토콜.짜장매운볶음맛, 프로토_내역_줄_아이피치환, 엔드포인트.Item1, 엔드포인트.Item2), Logger.LogLevel.Trace, false);

                                byte[] 본문;

                                if (_encoding == MessageEncoding.Utf8)
                                {
                                    본문 = System.Text.Encoding.UTF8.GetBytes(프로토_내역_줄_아이피치환);
                                }
                                else
                                {
                                    본문 = System.Text.Encoding.Default.GetBytes(프로토_내역_줄_아이피치환);
                                }

                                // The frame is the prefix, then the body, then one trailing byte
                                // left at zero; for example, a 10-byte body gives a 13-byte frame
                                // whose prefix holds 13.
                                var 전송 = new byte[2 + 본문.Length + 1];

                                // BitConverter writes the prefix in the machine's byte order.
                                Buffer.BlockCopy(BitConverter.GetBytes((ushort)(2 + 본문.Length + 1)), 0, 전송, 0, 2);
                                Buffer.BlockCopy(본문, 0, 전송, 2, 본문.Length);

                                소켓.Send(전송);

                                await Task.Delay(100);
                            }

                            소켓.Shutdown(SocketShutdown.Both);
                        }
                    }
                    catch (Exception 예외)
                    {
                        Logger.Write(string.Format(프로토콜.오이볶음맛, 예외, 엔드포인트.Item1, 엔드포인트.Item2), Logger.LogLevel.Debug, false);
                    }
                });                               
        }
    }
}
