using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using dorveMex;
using Xunit;
using zennoTec;

namespace Tests
{
    public class DorveMexTests
    {
        static object Call(string name, string[] args) =>
            typeof(Program).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });

        static void Click(FormFailNavigate form, string handler) =>
            typeof(FormFailNavigate).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

        // Runs action on a UI thread; every window of that thread is recorded by its title and closed (boxes answer OK).
        static List<string> RunUi(Action action)
        {
            var shown = new List<string>();
            Exception error = null;
            var thread = new Thread(() =>
            {
                var closer = new System.Windows.Forms.Timer { Interval = 200 };
                closer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired && f.Visible).ToArray())
                    {
                        shown.Add(f.Text);
                        if (f.Modal) f.DialogResult = DialogResult.OK; else f.Close();
                    }
                };
                closer.Start();
                try { action(); } catch (Exception ex) { error = ex; }
                closer.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            Assert.True(thread.Join(30000));
            if (error != null) throw error;
            return shown;
        }

        // The update server: http://update.example/... reaches a local server through a proxy that answers body.
        static void WithUpdateServer(string body, Action test)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Task.Run(() =>
            {
                try
                {
                    while (true)
                        using (var client = listener.AcceptTcpClient())
                        {
                            var stream = client.GetStream();
                            var reader = new StreamReader(stream);
                            while (!string.IsNullOrEmpty(reader.ReadLine())) { }
                            var answer = Encoding.UTF8.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + Encoding.UTF8.GetByteCount(body) + "\r\nConnection: close\r\n\r\n" + body);
                            stream.Write(answer, 0, answer.Length);
                        }
                }
                catch (Exception) { }
            });
            var old = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port) { BypassProxyOnLocal = true };
            try { test(); }
            finally { WebRequest.DefaultWebProxy = old; listener.Stop(); }
        }

        [Fact]
        public void StartNeedsTwoArgumentsThenOpensMainWindow()
        {
            Assert.Equal(new[] { "briteTec 오류" }, RunUi(() => Call("Main", new[] { "x" })));

            string version = typeof(FormzennoTec).Assembly.GetName().Version.ToString(3);
            bool existed = Directory.Exists(@"C:\_NetPOS\BIN\");
            WithUpdateServer("{\"version\":\"" + version + "\",\"url\":\"\"}", () =>
                Assert.Equal(new[] { "dorveMex" }, RunUi(() => Call("Main", new[] { "a", "b" }))));
            if (!existed) Directory.Delete(@"C:\_NetPOS\BIN\");
        }

        [Fact]
        public void UpdateCheckStopsWithErrorBoxOnEmptyAnswer()
        {
            object stop = null;
            WithUpdateServer("", () => Assert.Equal(new[] { "dorveMex 오류" }, RunUi(() => stop = Call("UpdateCheck", new[] { "a", "b" }))));
            Assert.Equal(true, stop);
        }

        [Fact]
        public void FailNavigateDisablesBrowserBackReenablesToPosCloses()
        {
            RunUi(() =>
            {
                var main = new FormzennoTec(new[] { "a", "b" });
                main.Show();
                var dialog = new FormFailNavigate(main, true, "x");
                Assert.False(((Control)main.wbilmile).Enabled);
                Click(dialog, "btnGoBack_Click");
                Assert.True(((Control)main.wbilmile).Enabled);
                Assert.False(main.IsDisposed);
                Click(new FormFailNavigate(main, false, "x"), "btnGoPos_Click");
                Assert.True(main.IsDisposed);
            });
        }

        [Fact]
        public void DecompressWritesFileWithoutGz()
        {
            string gz = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt.gz");
            using (var zip = new GZipStream(File.Create(gz), CompressionMode.Compress))
                zip.Write(new byte[] { 1, 2, 3 }, 0, 3);
            Program.Decompress(new FileInfo(gz));
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(gz.Substring(0, gz.Length - 3)));
        }
    }
}
