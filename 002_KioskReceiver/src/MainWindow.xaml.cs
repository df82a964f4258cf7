/*
 * Runs a tray-resident WPF window that accepts TCP connections on a fixed port on a background
 * thread and saves each received message as a file under an SOP folder. Listen handles one client
 * at a time: it reads and decodes until the peer closes or sends a chunk starting with 0x4, then
 * splits off a five-character length and a five-character code. A PRINT code saves the rest as
 * JSON; anything else is parsed as XML and saved under its SRID. Progress goes to mainBoard
 * through the dispatcher. Closing or minimizing only hides the window, so the tray menu's exit
 * item is the way to stop the process.
 */
using KioskReceiver.Properties;
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using WinForms = System.Windows.Forms;

namespace KioskReceiver
{
    /// <summary>
    /// MainWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Shared with the UI thread: ProcessKill closes whichever client Listen accepted last.
        /// </summary>
        TcpListener Server;
        TcpClient Client;

        const int port = 5959;
        Thread ListenThread;

        WinForms.NotifyIcon ni = new WinForms.NotifyIcon();
        /// <summary>
        /// Opened writable when the window is built, and used both to show the auto-start state and
        /// to change it.
        /// </summary>
        RegistryKey runRegKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);

        public MainWindow()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(WindowLoaded);
            // A thread made this way is a foreground thread, so its endless accept loop keeps the
            // process alive until ProcessKill stops it.
            ListenThread = new Thread(new ThreadStart(Listen));
            ListenThread.Start();
        }

        // 해당 포트로 들어오는 데이터 처리.
        private void Listen() {
            Server = new TcpListener(IPAddress.Any, port);

            try
            {
                Server.Start();

                AppendMainBoard("서버가 정상적으로 동작중 입니다.");
                while (true)
                {
                    // Blocks until a peer connects, and only one client is served at a time, so a
                    // slow sender holds up all the others.
                    Client = Server.AcceptTcpClient();
                    try
                    {
                        // Matches the 30 KB read buffer below.
                        Client.ReceiveBufferSize = 30 * 1024;
                    
                        AppendMainBoard("데이터 수신이 시작 되었습니다.");

                        byte[] data = new byte[1024 * 30];   // 30k Buffer
                        string message = null;
                        // One decoder for the whole message keeps a character split across two reads.
                        Decoder decoder = Encoding.GetEncoding(51949).GetDecoder();
                    
                        // Client 데이터 읽기 처리.
                        NetworkStream nssPrinter = Client.GetStream();
                        int dataLength = nssPrinter.Read(data, 0, data.Length);

                        while (dataLength != 0)
                        {
                            // Only the first byte of each read chunk is checked; when it is 0x4
                            // the client gets "SUCCESS" and the rest of that chunk is dropped.
                            if (data[0] == 0x4)
                            {
                                byte[] ret = Encoding.UTF8.GetBytes("SUCCESS");
                                // Client 데이터 쓰기 처리.
                                nssPrinter.Write(ret, 0, ret.Length);
                            
                                // Ends the loop without another Read, so the reply is sent while
                                // the connection is still open.
                                dataLength = 0;
                            }
                            else
                            {
                                char[] chars = new char[decoder.GetCharCount(data, 0, dataLength)];
                                decoder.GetChars(data, 0, dataLength, chars, 0);
                                // Trailing NUL characters are trimmed from each chunk before it is
                                // appended.
                                message += new string(chars).TrimEnd('\0');

                                dataLength = nssPrinter.Read(data, 0, data.Length);
                            }
                        }

                        // 전문 데이터 파싱 처리.
                        int bodyLength = GetLength(message.Substring(0, 5));
                        // Chars 5 to 9 hold a code, and only "PRINT" selects the JSON path; the
                        // parsed length is used only in the log line.
                        string errCd = message.Substring(5, 5);
                        string body = "";
                        string id = "";
                        // The 13-digit month-to-millisecond stamp keeps file names apart for the
                        // same id, though two messages in the same millisecond would share a name.
                        string todayTime = DateTime.Now.ToString("MMddHHmmssfff");

                        AppendMainBoard("LENGTH : " + bodyLength.ToString());

                        // SOP Directory 체크.
                        DirectoryInfo d = new DirectoryInfo(@".\SOP");

                        if (!d.Exists)
                        {
                            d.Create();
                        }

                        // XML 출력 전문 과 JSON 출력전문 파일 처리 로직.
                        if(errCd.Equals("PRINT"))
                        {
                            id = "SL111";
                            // Skips the 5-character length and the 5-character "PRINT" code; the
                            // id is fixed here, so this path is not routed through GetSopFilePath.
                            body = message.Substring(10);
                        
                            File.WriteAllText(@".\SOP\" + id + "_" + todayTime + ".json", body);
                        } else
                        {
                            // For XML the five characters after the length belong to the document
                            // itself.
                            body = message.Substring(5);

                            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                            // With no resolver, external DTDs and entities referenced by the
                            // message are not fetched.
                            xmlDoc.XmlResolver = null;
                            xmlDoc.LoadXml(body);

                            System.Xml.XmlWriterSettings xmlSetting = new System.Xml.XmlWriterSettings();
                            xmlSetting.Indent = true;

                            // Takes the SRID attribute of the first TXJM-FD element under a
                            // TSP-NVP element; if either is missing, the null dereference lands in
                            // the catch below.
                            id = xmlDoc.SelectSingleNode("//TSP-NVP/TXJM-FD").Attributes.GetNamedItem("SRID").Value;

                            // The SRID comes from the sender, so the name is checked so that it
                            // stays inside SOP.
                            string xmlPath = GetSopFilePath(d, id + "_" + todayTime + ".xml");

                            System.Xml.XmlWriter xmlWriter = System.Xml.XmlWriter.Create(xmlPath, xmlSetting);
                        
                            xmlDoc.Save(xmlWriter);
                            xmlWriter.Close();
                        }

                        AppendMainBoard("BODY : " + body);
                    
                        if (Client != null)
                        {
                            Client.Close();
                        }
                        AppendMainBoard("데이터 수신이 완료 되었습니다.");
                    }
                    catch (Exception ex)
                    {
                        // A short, empty or malformed message ends only this client's turn.
                        Client.Close();
                        AppendMainBoard("ERR : " + ex.Message);
                        Console.WriteLine(ex.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                if (Client != null)
                {
                    Client.Close();
                }
                AppendMainBoard("ERR : " + ex.Message);
                Console.WriteLine(ex.ToString());
            }
        }

        // SOP 폴더 안의 파일 경로 생성, 폴더 밖을 가리키면 예외 처리.
        private static string GetSopFilePath(DirectoryInfo dir, string fileName)
        {
            // The trailing separator makes a sibling such as "SOP2" fail the prefix test; for a
            // folder at C:\app\SOP the base becomes "C:\app\SOP\".
            string basePath = Path.GetFullPath(dir.FullName).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(Path.Combine(basePath, fileName));
            // An SRID of "..\x" gives "C:\app\x_<stamp>.xml", which lacks that base and throws.
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidDataException("SRID 값이 올바르지 않습니다.");
            }
            return fullPath;
        }

        // 전문 길이 값 Converting하여 return .
        private int GetLength(string number)
        {
            int value = 0;
            for (int i = 0; i < number.Length; i++)
            {
                // Builds the value digit by digit with no sign or validation: "00123" runs 0, 0,
                // 1, 12, 123.
                value = value * 10 + (number[i] - '0');
            }
            return value;
        }

        // 프로그램 종료 처리.
        private void ProcessKill(object sender, EventArgs e)
        {
            // Stops the listener thread, which may be blocked in AcceptTcpClient.
            ListenThread.Abort();

            if (Client != null)
            {
                Client.Close();
            }

            ni.Dispose();

            // Ends the process at once, so the hidden window and its cancelling OnClosing are not
            // involved.
            Environment.Exit(0);
            Process.GetCurrentProcess().Kill();

            this.Close();
        }

        // Receiver Textboard의 text 컨트롤 처리.
        private void AppendMainBoard(string msg)
        {
            // Invoke is synchronous, so the listener thread waits until the UI thread has appended
            // the line.
            this.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(
            delegate ()
            {
                mainBoard.AppendText(msg + "\n");
            }));
        }

        // 프로그램 실행 완료후 처리 .
        private void WindowLoaded(object sender, RoutedEventArgs e)
        {
            // The checkbox shows only whether the Run entry exists, not what path it holds.
            if (runRegKey.GetValue("KioskReceiver.exe") == null)
            {
                autoStartChk.IsChecked = false;
            }
            else
            {
                autoStartChk.IsChecked = true;
            }

            WinForms.ContextMenu menu = new WinForms.ContextMenu();
            WinForms.MenuItem exitItem = new WinForms.MenuItem();

            // 메뉴 출력 에 프로그램 종료 이벤트 추가처리.
            menu.MenuItems.Add(exitItem);
            exitItem.Index = 0;

            //메뉴 Text
            exitItem.Text = "프로그램 종료";

            //메뉴 Item 클릭여부 이벤트  
            exitItem.Click += (click, eClick) => { ProcessKill(click, eClick); };

            ni.Icon = KioskReceiver.Properties.Resources.logo;
            ni.Visible = true;
            // The only way back from a hidden window, since closing and minimizing both hide it.
            ni.DoubleClick += delegate (object senders, EventArgs args)
            {
                this.Show();
                this.WindowState = WindowState.Normal;
            };

            // 노티바 메뉴 추가 처리.
            ni.ContextMenu = menu;
            ni.Text = "KIOSK Data Recive";
        }

        // 데스셑 윈도우 창 동작시 자동 시작 실행 처리.
        private void AutoStartProc(object sender, RoutedEventArgs e)
        {
            if (autoStartChk.IsChecked == true)
            {
                // Registers the running executable's folder plus the app-domain name under a fixed
                // value name.
                runRegKey.SetValue("KioskReceiver.exe", AppDomain.CurrentDomain.BaseDirectory + AppDomain.CurrentDomain.FriendlyName);
            }
            if (autoStartChk.IsChecked == false)
            {
                // The false argument means a missing value raises no error.
                runRegKey.DeleteValue("KioskReceiver.exe", false);
            }
        }


        // 창 제어 이벤트 처리(OnStateChanged, OnClosing) 최소화시 창 숨김 처리 , 닫기시 창 숨김 처리.
        protected override void OnStateChanged(EventArgs e)
        {
            if (WindowState == WindowState.Minimized)
                Hide();
            base.OnStateChanged(e);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Cancelling keeps the window and its listener alive; the window is only hidden.
            e.Cancel = true;
            Hide();
            base.OnClosing(e);
        }
    }
}
