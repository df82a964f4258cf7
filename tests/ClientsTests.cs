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
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:18731/");
            listener.Start();
            string body = null;
            var serve = Task.Run(() =>
            {
                var c = listener.GetContext();
                body = new StreamReader(c.Request.InputStream).ReadToEnd();
                var answer = Encoding.UTF8.GetBytes("{\"ResultCode\":\"0000\",\"Data\":{\"ConnKey\":\"K1\"}}");
                c.Response.OutputStream.Write(answer, 0, answer.Length);
                c.Response.Close();
            });
            var client = new MiveVoRestClient("http://127.0.0.1:18731/");
            var resp = await client.GetConnectionKeyAsync(new GetConnectionKeyRequest { AllianceCd = "AC", ServiceId = "SID" });
            await serve;
            listener.Stop();
            Assert.Contains("\"allianceCd\":\"AC\"", body);
            Assert.Contains("\"service-id\":\"SID\"", body);
            Assert.Equal("K1", resp.Data.ConnKey);
        }

        [Fact]
        public async Task TableQrCallWithoutServerGivesNull()
        {
            var client = new TableQrApiClient("http://127.0.0.1:18799/");
            Assert.Null(await client.SendOrdersShopAsync(new OrdersShopRequest()));
        }

        [Fact]
        public void TableQrOrderMessageIsQueuedForTheDispatcher()
        {
            // Built without its constructor, so no broker connection is tried.
            var consumer = FormatterServices.GetUninitializedObject(typeof(TableQrMessageConsumer));
            typeof(TableQrMessageConsumer).GetMethod("HandleMessage", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(consumer, new object[] { "{\"COMMAND\":\"COMMAND_TABLE_QR_ORDER\",\"DATA\":{}}" });
            var queue = OrderDispatcher.zs().pendingQrOrders;
            lock (queue)
            {
                Assert.NotNull(queue.Dequeue());
            }
        }
    }
}
