using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Threading.Tasks;
using App.Domain;
using LANNOVIO._Clients._RestSharp.MiveVo;
using LANNOVIO._Clients._RestSharp.TableQr;
using Records;
using Xunit;

namespace Tests
{
    public class ClientsTests
    {
        [Fact]
        public async Task MiveVoRequestCarriesJsonNamesAndAnswerIsRead()
        {
            var serve = ServeOnce("http://127.0.0.1:18731/", "{\"ResultCode\":\"0000\",\"Data\":{\"ConnKey\":\"K1\"}}");
            var client = new MiveVoRestClient("http://127.0.0.1:18731/");
            var resp = await client.GetConnectionKeyAsync(new GetConnectionKeyRequest { AllianceCd = "AC", ServiceId = "SID" });
            string body = (await serve)[1];
            Assert.Contains("\"allianceCd\":\"AC\"", body);
            Assert.Contains("\"service-id\":\"SID\"", body);
            Assert.Equal("K1", resp.Data.ConnKey);
        }

        [Fact]
        public async Task TableQrShopCodeReachesServerAndDataIsRead()
        {
            var serve = ServeOnce("http://127.0.0.1:18799/", "{\"data\":[{\"SEQ_NO\":\"7\"}]}");
            var client = new TableQrApiClient("http://127.0.0.1:18799/");
            var resp = await client.SendQrOrdersShopPosIncompleteAsync(new QrOrdersShopPosIncompleteRequest { SHOP_CD = "S01" });
            Assert.EndsWith("S01", (await serve)[0]);
            Assert.Equal("7", resp.data[0].SEQ_NO);
        }

        [Fact]
        public void TableQrOrderMessageIsQueuedForTheDispatcher()
        {
            // Built without its constructor, so no broker connection is tried.
            var consumer = FormatterServices.GetUninitializedObject(typeof(TableQrMessageConsumer));
            typeof(TableQrMessageConsumer).GetMethod("HandleMessage", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(consumer, new object[] { "{\"COMMAND\":\"COMMAND_TABLE_QR_ORDER\",\"DATA\":{}}" });
            var queue = OrderDispatcher.GetInstance().pendingQrOrders;
            lock (queue)
            {
                Assert.NotNull(queue.Dequeue());
            }
        }

        /// <summary>
        /// Answers one request at prefix with answer; gives the request's path and body. The
        /// listener stays open, so the answer is not cut off while the client reads it.
        /// </summary>
        internal static Task<string[]> ServeOnce(string prefix, string answer)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            return Task.Run(() =>
            {
                var c = listener.GetContext();
                var seen = new[] { c.Request.RawUrl, new StreamReader(c.Request.InputStream).ReadToEnd() };
                var bytes = Encoding.UTF8.GetBytes(answer);
                c.Response.OutputStream.Write(bytes, 0, bytes.Length);
                c.Response.Close();
                return seen;
            });
        }
    }
}
