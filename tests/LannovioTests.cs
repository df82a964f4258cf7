using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using App.Domain;
using LANNOVIO._Clients._RestSharp.TableQr;
using LANNOVIO._Clients._ZeroMq;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Records;
using Xunit;
using Names = a.ColumnNames;

// The forms of both programs draw through libgdiplus, which is not safe from several threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    // One class, so that these tests, which share the program's static state, never run at once.
    public class LannovioTests
    {
        const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

        static object Call(object target, string name, params object[] args) =>
            target.GetType().GetMethod(name, Hidden).Invoke(target, args);

        // The reply MainForm builds for one received body (sending it stops at the encoding `erf`).
        static string Reply(MainForm form, string body)
        {
            var session = new SocketSession(null, "A1", body);
            ((BoundedQueue<SocketSession>)typeof(MainForm).GetField("requestQueue", Hidden).GetValue(form)).TryEnqueue(session);
            Call(form, "ProcessQueue");
            return session.Reply;
        }

        static string Field(string json, string name) => (string)JObject.Parse(json)[name];

        static IDictionary Handlers(string name) =>
            (IDictionary)typeof(OrderDispatcher).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

        // Runs test with the dispatcher's database calls going to an installer that has no database.
        static async Task WithoutDatabase(Func<Task> test)
        {
            Handlers("databases")[ReceiptPrinterKind.Database] = RecordsTests.Installer();
            try { await test(); }
            finally { Handlers("databases").Clear(); }
        }

        [Fact]
        public void AutostartIsRegisteredOnlyWhenRunAtStartupIsSet()
        {
            string exe = typeof(MainForm).Assembly.Location;
            Func<string, object> run = name => Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run").GetValue(name);
            Action clear = () => { RuleManager.RemoveEntry(Names.esj(), RuleManager.RuleKind.AutoStart); RuleManager.RemoveEntry(Names.esk(), RuleManager.RuleKind.AutoStart); };
            clear();
            try
            {
                new MainForm().Dispose();
                Assert.Null(run(Names.esj()));
                StartupFlags.RunAtStartup = true;
                new MainForm().Dispose();
                Assert.Equal(exe, run(Names.esj()));
                Assert.Equal("\"" + exe + "\"", run(Names.esk()));
            }
            finally
            {
                StartupFlags.RunAtStartup = false;
                clear();
            }
        }

        [Fact]
        public void FailedBindEndsTheWorkerRunSoItStartsAgain()
        {
            using (var form = new MainForm())
            {
                var worker = new FlaggedWorker();
                typeof(MainForm).GetField("worker", Hidden).SetValue(form, worker);
                var run = Task.Run(() => Call(form, "Worker_DoWork", null, new DoWorkEventArgs(null)));
                Assert.True(run.Wait(30000));
                Assert.False(worker.IsSuspended());
                var publisher = typeof(MainForm).GetField("publisher", BindingFlags.NonPublic | BindingFlags.Static);
                ((ZeroMQ.ZSocket)publisher.GetValue(null)).Close();
                publisher.SetValue(null, null);
            }
        }

        [Fact]
        public async Task RejectedPartnerCommandIsAnsweredOnlyInMode2()
        {
            var mode = typeof(AppState.ConfigData).GetField("mode", BindingFlags.NonPublic | BindingFlags.Static);
            string request = "{'COMMAND':'NOPE','EXTERNAL_CODE':'P1'}";
            Assert.Equal(Names.Empty(), await OrderDispatcher.GetInstance().ProcessRequestAsync(request, "m1"));
            mode.SetValue(null, 2);
            try
            {
                string reply = await OrderDispatcher.GetInstance().ProcessRequestAsync(request, "m1");
                Assert.Equal("알 수 없는 커맨드", Field(reply, "RESULT_MSG"));
                Assert.Equal("P1", Field(reply, "EXTERNAL_CODE"));
            }
            finally { mode.SetValue(null, 0); }
        }

        [Fact]
        public async Task EmployeeCheckWithoutUuidIsRefusedAsMissingValue()
        {
            var missing = await OrderDispatcher.GetInstance().CheckEmployeeAsync(JObject.Parse("{'COMMAND':'C'}"));
            var given = await OrderDispatcher.GetInstance().CheckEmployeeAsync(JObject.Parse("{'COMMAND':'C','DATA':{'CHECKED_UUID':'U'}}"));
            Assert.Equal("전문 필수값 없음", (string)missing["RESULT_MSG"]);
            Assert.Equal(EOKDcResultCode.SUCCESS.ToString().Replace('_', ' '), (string)given["RESULT_MSG"]);
        }

        [Fact]
        public async Task NativeCommandUnknownGivesEmptyTextMalformedThrows()
        {
            Assert.Equal(Names.EmptyText(), await OrderDispatcher.GetInstance().DispatchAsync("{'" + Names.CommandKey() + "':'NOPE'}"));
            await Assert.ThrowsAnyAsync<JsonException>(() => OrderDispatcher.GetInstance().DispatchAsync("{"));
        }

        [Fact]
        public void LocalRequestsGetTheirReplies()
        {
            using (var form = new MainForm())
            {
                Assert.Equal(Names.ewr(), Reply(form, Names.ewq()));
                Assert.Equal(Names.exr(), Field(Reply(form, "not json"), "RESULT_CODE"));
                Assert.Equal(Names.ewt(), Field(Reply(form, "{'COMMAND':'C','DIRECTION':'" + Names.ews() + "'}"), "RESULT_CODE"));
                Assert.Equal(Names.exh(), Field(Reply(form, "{'COMMAND':'" + Names.exf() + "','" + Names.exg() + "':'K'}"), "RESULT_MSG"));
                Assert.Equal(Names.exj(), Field(Reply(form, "{'COMMAND':'" + Names.exf() + "'}"), "RESULT_MSG"));
            }
        }

        [Fact]
        public void RelayPostsBodyAndReturnsAnswer()
        {
            var serve = ClientsTests.ServeOnce("http://127.0.0.1:18732/", "{\"R\":1}");
            using (var form = new MainForm())
            {
                Assert.Equal("{\"R\":1}", Call(form, "PostToRelay", "{\"A\":2}", "http://127.0.0.1:18732/relay"));
                // A refused connection gives its error text back, after the retries.
                Assert.Contains("WebException", (string)Call(form, "PostToRelay", "{}", "http://127.0.0.1:1/relay"));
            }
            Assert.Equal("{\"A\":2}", serve.Result[1]);
        }

        [Fact]
        public async Task CallbackForUnconnectedTargetWaitsUntilItsKeyRegisters()
        {
            var pending = MainForm.pendingRegistry.GetMessages();
            MainForm.connectedTargets.Add("ON");
            try
            {
                foreach (string target in new[] { "ON", "OFF", "OTHER" })
                    await CallbackSender.SendCallbackAsync(new LannoVioZeroMqCallback { COMMAND = "C" }, target);
                await OrderDispatcher.GetInstance().postTableOrderStatus("S9");
                Assert.Equal(new[] { "OFF", "OTHER", Names.ems() }, pending.Select(e => e.GetTarget()));
                Assert.Equal("OFF", Field(pending[0].GetMessage(), "EXTERNAL_CODE"));
                Assert.Equal("S9", Field(pending[2].GetMessage(), "STATUS"));
                // Last: a form on this thread makes later awaits wait for its message loop.
                using (var form = new MainForm())
                    Call(form, "FlushPending", "OFF");
                Assert.Equal(new[] { "OTHER", Names.ems() }, pending.Select(e => e.GetTarget()));
            }
            finally
            {
                MainForm.connectedTargets.Remove("ON");
                pending.Clear();
            }
        }

        [Fact]
        public void SettingsDialogSavesFlagsAndResetRestoresDefaults()
        {
            using (var dialog = new ConfigDialog())
            {
                ((CheckBox)dialog.Controls["verboseCheckBox"]).Checked = true;
                Call(dialog, "OkButton_Click", null, EventArgs.Empty);
            }
            Assert.True(StartupFlags.VerboseMode);
            using (var dialog = new ConfigDialog())
            {
                Call(dialog, "ResetButton_Click", null, EventArgs.Empty);
                Assert.False(StartupFlags.VerboseMode);
                Assert.True(StartupFlags.RunAtStartup);
                Assert.True(((CheckBox)dialog.Controls["runAtStartupCheckBox"]).Checked);
            }
            StartupFlags.RunAtStartup = false;
        }

        [Fact]
        public void BoundedQueueRefusesWhenFullAndKeepsOrder()
        {
            var queue = new BoundedQueue<string>(2);
            Assert.True(queue.TryEnqueue("a") && queue.TryEnqueue("b"));
            Assert.False(queue.TryEnqueue("c"));
            Assert.Equal("a", queue.Dequeue());
            Assert.True(queue.TryEnqueue("c"));
            Assert.Equal(new[] { "b", "c", null }, new[] { queue.Dequeue(), queue.Dequeue(), queue.Dequeue() });
        }

        static double[] Split(double amount, string request)
        {
            var args = new object[] { amount, request, "", 0d, 0d };
            Call(OrderDispatcher.GetInstance(), "SplitServiceChargeAndTax", args);
            return new[] { (double)args[3], (double)args[4] };
        }

        [Fact]
        public void ServiceChargeAndTaxSplitFollowStoreSettings()
        {
            var settings = AppState.SchemaNames.Settings();
            try
            {
                Assert.Equal(new[] { 0d, 1000d }, Split(10000, Names.OrderRequestCode()));
                settings[126] = "1"; settings[127] = "10"; settings[128] = "1"; settings[129] = "1";
                Assert.Equal(new[] { 1000d, 909d }, Split(11000, Names.OrderRequestCode()));
                Assert.Equal(new[] { -1000d, -909d }, Split(-11000, Names.OrderRequestCode()));
                Assert.Equal(new[] { 0d, 1000d }, Split(11000, "other"));
            }
            finally { settings.Clear(); }
        }

        [Fact]
        public Task OrderWithoutLinesGivesBackItsNumberAndRecordsItsPayments() => WithoutDatabase(async () =>
        {
            var session = new ReportData();
            session.SetHeader(new MeasurementRecord());
            session.GetHeader().Label49("20240101");
            session.SetTitle("0001");
            session.SetRowCount(3);
            session.GetPayments().Add(new PaymentRecord { Text10 = "EARLIER" });
            var request = JObject.Parse("{'SHOP_CD':'S1','EXTERNAL_CODE':'X','DATA':{'EXTERNAL_ORDER_SEQ':'0002','ORDER_INFO':[],'CARD_INFO':[{'APPR_DC_NO':'N1'}],'CASH_INFO':[],'EASYPAY_INFO':[],'ONLINE_PG_INFO':[],'CRM_INFO':[]}}").ToObject<ReqOrderRequest>();
            await (Task)Call(OrderDispatcher.GetInstance(), "PlaceOrderAsync", request, session);
            Assert.Equal(3, session.GetRowCount());
            Assert.Equal(new[] { "EARLIER", "N1" }, session.GetPayments().Select(p => p.Text10));
        });

        [Fact]
        public Task QueuedPaymentStaysQueuedWhileTheDatabaseFails() => WithoutDatabase(async () =>
        {
            var queue = OrderDispatcher.GetInstance().pendingPayments;
            var stop = new CancellationTokenSource();
            typeof(OrderDispatcher).GetField("qrCancellationSource", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, stop);
            Handlers("restClients")[ClientKind.TableQr] = new TableQrApiClient("http://127.0.0.1:1/");
            lock (queue) queue.Enqueue(new PaymentsPosIncompleteResponse.PaymentData { SHOP_CD = "S1", APPR_DATE = "20240101", SEQ_NO = "7" });
            try
            {
                var drain = (Task)Call(OrderDispatcher.GetInstance(), "RunQueueDrainAsync");
                await Task.Delay(500);
                stop.Cancel();
                await drain;
                lock (queue) Assert.Equal("7", queue.Single().SEQ_NO);
            }
            finally
            {
                lock (queue) queue.Clear();
                Handlers("restClients").Clear();
            }
        });

        [Fact]
        public void CrmAmountsAddUpUntilTheFirstRefusedEntry()
        {
            var settings = AppState.SchemaNames.Settings();
            settings[109] = "1"; settings[791] = "1"; settings[793] = "X";
            try
            {
                var order = new ReportData();
                order.SetHeader(new MeasurementRecord());
                string crm = Names.CrmCode();
                var request = JObject.Parse("{'DATA':{'CRM_INFO':[{'CRM_CD':'" + crm + "','TOTAL_AMT':'1000'},{'CRM_CD':'BAD','TOTAL_AMT':'7'},{'CRM_CD':'" + crm + "','TOTAL_AMT':'500'}]}}").ToObject<ReqOrderRequest>();
                Call(OrderDispatcher.GetInstance(), "ApplyCrmDiscounts", order, request);
                Assert.Equal(1000d, order.GetHeader().Measure12());
                Assert.Equal(EOKDcResultCode.주문_접수_실패, order.GetResultCode());
            }
            finally { settings.Clear(); }
        }
    }
}
