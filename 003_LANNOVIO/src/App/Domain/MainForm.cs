/*
 * Runs a tray-resident message hub: on load it opens a shared-memory buffer and starts a
 * background worker that binds one ZeroMQ PUB socket and two ROUTER sockets on consecutive ports
 * from 5555, then polls the routers in a loop. Each received message becomes a SocketSession that
 * ProcessQueue either answers at once or hands to ForwardToServer, HandleGlobalVariable,
 * HandleRelay or HandleNativeCommand, which answer later through SendResult or broadcast through
 * PublishFrames. pendingRequests, keyed by the requester's router address, links a forwarded
 * request to the later message that carries its answer. pendingRegistry holds messages for targets
 * that have not yet checked in, and FlushPending publishes them once the target appears in
 * connectedTargets. The worker restarts itself on completion unless it was paused, and the UI
 * thread, the worker thread and pool threads all share these fields.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using LANNOVIO._Clients._ZeroMq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ZeroMQ;
using a;

namespace App.Domain
{
    /// <summary>
    /// A single form owns all messaging state; socket sends and receives from different threads are
    /// serialised through locks on routerSockets and publisher.
    /// </summary>
    internal class MainForm : Form
    {
        /// <summary>
        /// SendRequest passes four encoded strings plus a 4096-byte reply buffer, and a positive
        /// return value is read as the number of reply bytes written.
        /// </summary>
        [DllImport("LibHttpRequest.dll", EntryPoint = "RequestSend", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int RequestSend(byte[] p0, byte[] p1, byte[] p2, byte[] p3, byte[] p4, bool p5);

        /// <summary>
        /// SendNativeRequest passes a request type, the encoded body and a 4096-byte reply buffer,
        /// and a positive return value is the reply length.
        /// </summary>
        [DllImport("LibHttpRequest.dll", EntryPoint = "RequestSendForLannovio", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int RequestSendForLannovio(int p0, byte[] p1, byte[] p2, bool p3);

        /// <summary>
        /// This is the number of ROUTER sockets. The bind loop stops once boundPorts holds
        /// socketCount + 1 ports (the publisher plus every router), and the poll arrays are sized
        /// from it.
        /// </summary>
        private int socketCount = 2;
        /// <summary>
        /// The array also serves as the lock object: the poll loop and SendResult both lock it, so
        /// replies sent from pool threads never overlap a poll on the same sockets.
        /// </summary>
        private ZeroMQ.ZSocket[] routerSockets;
        /// <summary>
        /// The field is static so the static PublishFrames can reach it. It is null whenever no
        /// worker run has a bound publisher, and PublishFrames then returns without sending.
        /// </summary>
        private static ZSocket publisher = null;
        /// <summary>
        /// Holds the bound ports as strings in bind order, so the first entry is the publisher port
        /// and the rest are router ports. One local command returns this list through
        /// JoinWithCommas.
        /// </summary>
        private ArrayList boundPorts = new ArrayList();
        /// <summary>
        /// EnqueueRequest fills this queue and ProcessQueue drains it straight afterwards, both on
        /// the worker thread, so it rarely holds more than the latest request.
        /// </summary>
        private BoundedQueue<SocketSession> requestQueue = new BoundedQueue<SocketSession>(1000);

        /// <summary>
        /// The suspended flag is true while DoWork runs, and the paused flag decides whether
        /// RunWorkerCompleted starts the worker again.
        /// </summary>
        private FlaggedWorker worker;

        /// <summary>
        /// Holds identifiers that completed one of the two check commands in ProcessQueue. Messages
        /// addressed to these identifiers are published at once instead of being stored in
        /// pendingRegistry.
        /// </summary>
        internal static ArrayList connectedTargets = new ArrayList();
        /// <summary>
        /// Keyed by the router identity (frame 0) of the requester whose answer is still
        /// outstanding. RemoveExpiredRequests drops entries older than ten minutes during idle poll
        /// passes.
        /// </summary>
        private Dictionary<string, SocketSession> pendingRequests = new Dictionary<string, SocketSession>();

        private const string MainChannel = "MIVEVO_MAIN";
        private const string PublicChannel = "OK_PUBLIC";
        /// <summary>
        /// A UI-thread timer, started after binding completes or by the connect button, that sends
        /// the alive check twice about a second apart and then stops.
        /// </summary>
        private System.Windows.Forms.Timer retryTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Counts timer ticks since the last StartRetryTimer, which resets it to 0.
        /// </summary>
        private int retryTicks = 0;
        /// <summary>
        /// Holds messages whose target was not connected when they arrived. FlushPending sends or
        /// drops them and then removes them once their target checks in.
        /// </summary>
        internal static FileList pendingRegistry = new FileList();

        /// <summary>
        /// A ReportProgress value outside the 0–100 percentage range, used only as a signal that
        /// the sockets are bound so that the UI thread can start the retry timer.
        /// </summary>
        internal const int ProgressStart = 101;

        internal enum WorkState
        {
            Idle = 0,
            Starting = 1,
            Running = 2,
            Stopped = 3,
        }

        /// <summary>
        /// Opened in MainForm_Load, written with the current time about every five seconds by the
        /// poll loop, and closed in MainForm_FormClosed.
        /// </summary>
        private SharedMemoryBuffer sharedMemory;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button connectButton;
        private System.Windows.Forms.Label modeLabel;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.NotifyIcon trayIcon;
        private System.Windows.Forms.ContextMenuStrip trayMenu;
        private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem infoMenuItem;
        private System.Windows.Forms.Button clearButton;
        private System.Windows.Forms.RichTextBox logTextBox;
        private System.Windows.Forms.ToolStripMenuItem settingsMenuItem;
        private System.Windows.Forms.ToolStripSeparator menuSeparator;
        private System.Windows.Forms.ToolStripMenuItem commandMenuItem;

        /// <summary>
        /// InitializeComponent must run first because the designer fields it creates are used by
        /// every later handler. ConfigureAutoStart then refreshes the start entries before the form
        /// loads.
        /// </summary>
        internal MainForm()
        {
            InitializeComponent();
            ConfigureAutoStart();
        }

        /// <summary>
        /// The order matters. InitializeMessaging must run before InitializeWorker, because DoWork
        /// indexes routerSockets and the timer Tick handler must be attached before the worker
        /// reports ProgressStart.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            #region 프로그램 시작 로그 저장
            Logger.Write(ColumnNames.ese(), Logger.LogLevel.Debug, true);
            #endregion

            #region 트레이 메뉴 환경 초기화
            InitializeTray();
            #endregion

            #region 시작 매니저 초기화
            sharedMemory = new SharedMemoryBuffer(ColumnNames.esf());
            sharedMemory.Open();
            #endregion

            #region ZeroMq 환경 초기화
            InitializeMessaging();
            #endregion

            #region BackgroundWorker 환경 초기화 및 시작
            InitializeWorker();
            #endregion
        }

        /// <summary>
        /// Left empty; all start-up work happens in MainForm_Load.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A user close only hides the form and cancels. Other reasons, such as Application.Exit or
        /// a system shutdown, go on to MainForm_FormClosed and its teardown.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                Hide();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The teardown calls StopWorker(false), which sets the paused flag so that
        /// RunWorkerCompleted does not start the worker again after the cancelled loop exits and
        /// closes its sockets.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            #region 이벤트 핸들러 등록 해제
            Logger.Write(ColumnNames.esg(), Logger.LogLevel.Debug, false);
            OrderDispatcher.GetInstance().Dispose();
            #endregion

            #region 시작 매니저 해제
            if (sharedMemory != null) { sharedMemory.Close(); }
            #endregion

            Logger.LogFile.Shutdown();
            StopWorker(false);
            requestQueue.Clear();
            pendingRequests.Clear();
        }

        /// <summary>
        /// The form starts minimised, hidden and out of the taskbar, so only the tray icon is
        /// visible.
        /// </summary>
        private void InitializeTray()
        {
            WindowState = FormWindowState.Minimized;
            ShowInTaskbar = false;
            Visible = false;

            trayIcon.ContextMenuStrip = trayMenu;

            //트레이 메뉴 관련 이벤트 처리기 해제
            trayIcon.MouseDoubleClick -= new MouseEventHandler(TrayIcon_MouseDoubleClick);
            // Together with the line above, this detaches the double-click and info-item handlers
            // and removes the info item, so TrayIcon_MouseDoubleClick and InfoMenuItem_Click do
            // not run after start-up.
            infoMenuItem.Click -= new EventHandler(InfoMenuItem_Click);
            trayMenu.Items.Remove(infoMenuItem);
        }

        /// <summary>
        /// Restores the hidden form: it puts the form back in the taskbar, makes it visible and
        /// sets the normal window state.
        /// </summary>
        private void TrayIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            //트레이 아이콘 더블 클릭되었을때 폼을 보이도록 함.
            ShowInTaskbar = true;
            Visible = true;
            WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Does the same as the double-click handler, but from the tray menu item that
        /// InitializeTray removes.
        /// </summary>
        private void InfoMenuItem_Click(object sender, EventArgs e)
        {
            //트레이 메뉴에서 프로그램 정보 클릭되었을때 폼을 보이도록 함.
            ShowInTaskbar = true;
            Visible = true;
            WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// The dialog is modal, so the UI thread, including the retry timer and RunWorkerCompleted,
        /// waits until it closes.
        /// </summary>
        private void SettingsMenuItem_Click(object sender, EventArgs e)
        {
            ConfigDialog dialog = new ConfigDialog();
            dialog.ShowDialog();
        }

        /// <summary>
        /// Application.Exit closes the form with a reason other than UserClosing, so FormClosing
        /// does not cancel and FormClosed runs the full teardown.
        /// </summary>
        private void ExitMenuItem_Click(object sender, EventArgs e)
        {
            #region 프로그램 종료 로그 저장
            Logger.Write(ColumnNames.esh(), Logger.LogLevel.Debug, false);
            #endregion

            #region 프로그램 종료
            Application.Exit();
            #endregion
        }

        /// <summary>
        /// Asks the dispatcher to upload log files from the tray menu.
        /// </summary>
        private void CommandMenuItem_Click(object sender, EventArgs e)
        {
            OrderDispatcher.GetInstance().UploadLogFiles(ColumnNames.esi(), ColumnNames.ems(), ColumnNames.ems());
        }

        /// <summary>
        /// When Logger.RunsAtStartup is true, each of the two start entries is deleted if present
        /// and then added again with the current executable location, so the entry always points at
        /// the running file. The second entry goes through AddQuotedEntry. Any failure is logged
        /// and not rethrown, so the constructor still completes.
        /// </summary>
        private void ConfigureAutoStart()
        {
            #region 자동 시작 여부 설정
            if (Logger.RunsAtStartup())
            {
                try
                {
                    #region 기존 자동 시작 설정 삭제 후 다시 추가
                    if (RuleManager.HasEntry(ColumnNames.esj(), RuleManager.RuleKind.AutoStart))
                    {
                        RuleManager.RemoveEntry(ColumnNames.esj(), RuleManager.RuleKind.AutoStart);
                    }
                    RuleManager.AddEntry(ColumnNames.esj(), Assembly.GetExecutingAssembly().Location);
                    #endregion

                    #region 기존 자동 시작 설정 삭제 후 다시 추가
                    if (RuleManager.HasEntry(ColumnNames.esk(), RuleManager.RuleKind.AutoStart))
                    {
                        RuleManager.RemoveEntry(ColumnNames.esk(), RuleManager.RuleKind.AutoStart);
                    }
                    RuleManager.AddQuotedEntry(ColumnNames.esk(), Assembly.GetExecutingAssembly().Location);
                    #endregion
                }
                catch (Exception ex)
                {
                    Logger.Write(ColumnNames.esl() + ex.ToString(), Logger.LogLevel.Error, false);
                }
            }
            else
            {
                // When start-up is off, the current location is only passed to LogEntry under a
                // third key, and no entries are added or removed.
                RuleManager.LogEntry(ColumnNames.esm(), Assembly.GetExecutingAssembly().Location);
            }
            #endregion
        }

        /// <summary>
        /// This resets the queue and the pending map, allocates routerSockets as socketCount null
        /// slots that DoWork fills, and sets a one-second timer interval. It runs once, because
        /// each call attaches another Tick handler.
        /// </summary>
        private void InitializeMessaging()
        {
            requestQueue.Clear();
            pendingRequests.Clear();
            routerSockets = new ZeroMQ.ZSocket[socketCount];

            #region 타이머 초기화
            retryTimer.Interval = 1000;
            retryTimer.Tick += new EventHandler(RetryTimer_Tick);
            #endregion
        }

        /// <summary>
        /// This creates the worker with progress and cancellation enabled, wires its three events
        /// and starts it at once.
        /// </summary>
        private void InitializeWorker()
        {
            #region BackgroundWorker 초기화
            Logger.Write(ColumnNames.esn(), Logger.LogLevel.Debug, false);
            worker = new FlaggedWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += new DoWorkEventHandler(Worker_DoWork);
            worker.ProgressChanged += new ProgressChangedEventHandler(Worker_ProgressChanged);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Worker_RunWorkerCompleted);
            #endregion

            #region BackgroundWorker 시작
            StartWorker();
            #endregion

            Logger.Write(ColumnNames.eso(), Logger.LogLevel.Debug, false);
        }

        /// <summary>
        /// Label writes must happen on the UI thread, so a call from another thread re-enters
        /// through Invoke, which blocks the caller until the UI thread has run it.
        /// </summary>
        private void SetStatus(bool connected)
        {
            if (statusLabel.InvokeRequired == true)
            {
                statusLabel.Invoke((System.Action)delegate
                {
                    SetStatus(connected);
                });
            }
            else
            {
                if (connected == true)
                {
                    statusLabel.Text = ColumnNames.esq();
                }
                else
                {
                    statusLabel.Text = ColumnNames.esp();
                }
            }
        }

        /// <summary>
        /// If the worker is not suspended, no DoWork loop is running and RunWorkerAsync can start
        /// one. Otherwise StopWorker(true) cancels the running loop with the paused flag cleared,
        /// so RunWorkerCompleted starts it again. In both cases the status label ends up showing
        /// the connected text.
        /// </summary>
        private void StartWorker()
        {
            Logger.Write(ColumnNames.esr() + worker.IsSuspended().ToString(), Logger.LogLevel.Debug, false);
            if (worker.IsSuspended() == false)
            {
                worker.RunWorkerAsync();
            }
            else
            {
                StopWorker(true);
            }
            SetStatus(true);
        }

        /// <summary>
        /// With restart true the paused flag is cleared and RunWorkerCompleted starts the worker
        /// again; with restart false it stays stopped. CancelAsync only raises CancellationPending,
        /// which the loop checks once per pass.
        /// </summary>
        private void StopWorker(bool restart)
        {
            worker.SetPaused(!restart);
            worker.CancelAsync();
            SetStatus(false);
        }

        /// <summary>
        /// Runs on a pool thread for the whole life of one connection cycle. It binds the sockets,
        /// polls them until cancelled or the context ends, then closes the sockets and clears the
        /// suspended flag.
        /// </summary>
        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            //Thread.Sleep(5000)처럼 정지하거나 시간이 오래 걸리는 작업은 별도의 스레드를 만들어 처리해야 함.
            int idx = 0;
            // The publisher tries ports upward from here, and the router loop continues from the
            // port after the one the publisher took.
            int freePort = 5555;
            const int retryCount = 100;

            // While this flag is set, StartWorker does not call RunWorkerAsync a second time; it
            // cancels and restarts instead.
            worker.SetSuspended(true); //Thread 시작 설정
            Logger.Write(ColumnNames.ess(), Logger.LogLevel.Debug, false);

            // 오픈되어 있는 ZeroMq Socket을 클리어 한다.
            if (publisher != null) { publisher.Close(); publisher = null; }
            // Clearing the list matters because the router loop counts boundPorts to decide when
            // it is done.
            boundPorts.Clear();
            #region ZeroMq Socket 생성
            // If creation fails, publisher stays null and every Bind below throws, so all 100
            // attempts fail and the early-return branch runs.
            try { publisher = new ZSocket(ZSocketType.PUB); }
            catch (Exception ex) { Logger.Write(ColumnNames.est() + ex.ToString(), Logger.LogLevel.Socket, false); }
            #endregion

            #region ZeroMq Socket 바인딩
            Logger.Write(ColumnNames.esu(), Logger.LogLevel.Socket, false);
            // The bind is tried on up to 100 ports. For example, if 5555 is taken and 5556 is
            // free, boundPorts becomes ["5556"] and freePort stays at 5556.
            for (idx = 0; idx < retryCount; idx++)
            {
                try
                {
                    Logger.Write(ColumnNames.esv() + freePort.ToString(), Logger.LogLevel.Socket, false);
                    publisher.Bind(ColumnNames.esw() + freePort.ToString());
                    boundPorts.Add(freePort.ToString());
                    break;
                }
                catch (Exception ex)
                {
                    Logger.Write(ColumnNames.esx() + ex.ToString(), Logger.LogLevel.Socket, false);
                    freePort++;
                }
            }
            Logger.Write(ColumnNames.esy(), Logger.LogLevel.Socket, false);
            #endregion

            #region ZeroMq Socket 바인딩 오류 시 종료 처리
            // No publisher port could be bound. After a one-second pause the suspended flag is
            // cleared and the method returns; because the worker is not paused, RunWorkerCompleted
            // then starts a new attempt.
            if (boundPorts.Count.Equals(0))
            {
                Logger.Write(ColumnNames.esz(), Logger.LogLevel.Socket, false);
                // Worker_RunWorkerCompleted starts the worker again, after a pause.
                Thread.Sleep(1000);
                worker.SetSuspended(false);
                return;
            }
            #endregion

            #region ZeroMq Socket 배열 생성 및 바인딩
            Logger.Write(ColumnNames.eta(), Logger.LogLevel.Socket, false);
            idx = 0;

            // The loop runs until boundPorts holds socketCount + 1 = 3 ports. On a failed bind,
            // idx-- followed by idx++ keeps the same slot, which is retried on the next port with
            // no upper limit. For example, with the publisher on 5556, router 0 takes 5557; if
            // 5558 is busy, router 1 moves on to 5559.
            while (boundPorts.Count < socketCount + 1)
            {
                // 오픈되어 있는 ZeroMq Socket을 클리어 한다.
                if (routerSockets[idx] != null) { routerSockets[idx].Close(); routerSockets[idx] = null; }
                routerSockets[idx] = new ZSocket(ZSocketType.ROUTER);

                try
                {
                    freePort++;
                    Logger.Write(ColumnNames.etb() + freePort.ToString(), Logger.LogLevel.Socket, false);
                    routerSockets[idx].Bind(ColumnNames.esw() + freePort.ToString());
                    boundPorts.Add(freePort.ToString());
                }
                catch (Exception ex)
                {
                    idx--;
                    Logger.Write(ColumnNames.etc() + ex.ToString(), Logger.LogLevel.Socket, false);
                }

                idx++;
            }
            Logger.Write(ColumnNames.etd(), Logger.LogLevel.Socket, false);
            #endregion

            Logger.Write(ColumnNames.ete(), Logger.LogLevel.Debug, false);

            #region 명령 수신/송신을 위해 ZeroMq Socket 배열로 변환
            // Create 2 x ZSockets
            ZSocket[] sockets = new ZSocket[socketCount];
            // These are local copies of the router sockets, each paired with a receive poll item
            // for PollIn. After this step the ProgressStart report below lets the UI thread start
            // the retry timer.
            ZPollItem[] pollItems = new ZPollItem[socketCount];
            idx = 0;
            for (; idx < socketCount; idx++)
            {
                sockets[idx] = routerSockets[idx];
                pollItems[idx] = ZPollItem.CreateReceiver();
            }
            #endregion

            #region BackgroundWorker GUI 업데이트: ZeroMq 소켓 바인딩 완료 처리
            // 프로그램 화면 컨트롤 정보 갱신
            worker.ReportProgress(ProgressStart);
            #endregion

            // The check time moves forward only when the shared-memory write succeeds. A failing
            // write is therefore retried on every pass, and the callback below is sent on every
            // such pass as well.
            DateTime dtm_check_interval = new DateTime();
            dtm_check_interval = DateTime.ParseExact(ColumnNames.etf(), ColumnNames.etg(), CultureInfo.InvariantCulture);

            while (true)
            {
                #region 주기적으로 수행할 동작 수행
                try
                {
                    DateTime dtm_now = DateTime.Now;

                    // After at least five seconds, the current time text is written to the shared
                    // buffer and a callback is sent. The callback is sent whether or not the write
                    // succeeded.
                    if ((dtm_now - dtm_check_interval).TotalSeconds >= 5)
                    {
                        if (sharedMemory != null)
                        {
                            if (sharedMemory.Write(24, true, dtm_now.ToString(ColumnNames.etg())) == true)
                            {
                                dtm_check_interval = dtm_now;
                            }
                        }
                        CallbackSender.SendCallbackAsync(null, ColumnNames.ems());
                    }
                }
                catch (Exception ex)
                {
                    Logger.Write(string.Format(ColumnNames.emt(), ex), Logger.LogLevel.Socket, false);
                }
                #endregion

                // Cancellation is checked once per pass, before polling. With the 200 ms poll
                // timeout, a stop request is noticed after at most one poll plus whatever
                // processing is running.
                if (worker.CancellationPending == true)
                {
                    Logger.Write(ColumnNames.eth(), Logger.LogLevel.Socket, false);
                    e.Cancel = true;
                    break;
                }
                #region ZeroMq 소켓으로 요청된 명령 처리
                try
                {
                    ZError error;
                    ZMessage[] zmg_msgs;

                    bool polled;
                    // SendResult answers on these sockets from pool threads as well.
                    lock (routerSockets)
                    {
                        // The call waits up to 200 ms for input on either router and fills
                        // zmg_msgs with one entry per socket.
                        polled = ZPollItems.PollIn(sockets, pollItems, out zmg_msgs, out error, TimeSpan.FromMilliseconds(200));
                    }

                    if (polled)
                    {
                        Logger.Write(ColumnNames.eti(), Logger.LogLevel.Socket, false);
                        // Only the first socket holding a message is handled in this pass; the
                        // break sends the loop back to polling.
                        for (idx = 0; idx < socketCount; idx++)
                        {
                            if (zmg_msgs[idx] != null)
                            {
                                // Each request is enqueued and the queue is drained straight away,
                                // so replies that do not wait on other parties are sent within the
                                // same pass.
                                EnqueueRequest(routerSockets[idx], zmg_msgs[idx]);
                                ProcessQueue();
                                break;
                            }
                        }
                    }
                    else
                    {
                        // ETERM ends the loop and falls through to closing the sockets. EAGAIN
                        // means the poll timed out with nothing to read. Any other error is thrown
                        // as a ZException, logged below, and the loop continues.
                        if (error == ZError.ETERM)
                        {
                            Logger.Write(ColumnNames.etj(), Logger.LogLevel.Socket, false);
                            break;
                        }

                        if (error != ZError.EAGAIN)
                        {
                            Logger.Write(ColumnNames.etk() + error.ToString(), Logger.LogLevel.Socket, false);
                            throw new ZException(error);
                        }

                        // Expired pending requests are pruned only on passes where nothing
                        // arrived.
                        RemoveExpiredRequests();
                    }
                }
                catch (AccessViolationException ex)
                {
                    Logger.Write(ColumnNames.etl() + ex.ToString(), Logger.LogLevel.Socket, false);
                    AppendLog(0, ex.ToString(), true);
                }
                catch (ZException ex)
                {
                    // The log text differs depending on whether a stop was already requested when
                    // the socket error occurred.
                    if (worker.CancellationPending == false)
                    {
                        Logger.Write(ColumnNames.etm() + ex.ToString(), Logger.LogLevel.Socket, false);
                        AppendLog(0, ColumnNames.etn(), true);
                    }
                    else
                    {
                        Logger.Write(ColumnNames.eto(), Logger.LogLevel.Socket, false);
                        AppendLog(0, ColumnNames.etp(), true);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Write(ColumnNames.etq() + ex.ToString(), Logger.LogLevel.Socket, false);
                    AppendLog(0, ex.ToString(), true);
                }
                #endregion
            }

            #region ZeroMq Socket 닫기
            // The publisher is set to null so that PublishFrames calls from other threads return
            // early. The router slots are cleared so the next run creates fresh sockets.
            publisher.Close();
            publisher = null;
            for (idx = 0; idx < socketCount; idx++)
            {
                routerSockets[idx].Close();
                routerSockets[idx] = null;
            }
            #endregion

            #region Thread 완료 처리
            // Clearing the flag lets the next StartWorker call use RunWorkerAsync instead of
            // cancelling.
            worker.SetSuspended(false); //Thread 완료 설정
            Logger.Write(ColumnNames.etr(), Logger.LogLevel.Debug, false);
            #endregion
        }

        /// <summary>
        /// Frame 0 of the router message is the sender identity and becomes the session Address,
        /// and frame 2 is the request text, decoded with the configured encoding. A failure while
        /// building the session is logged and the message is dropped. The AppendLog call reads
        /// frame 2 again outside the try, so a message with fewer than three frames throws up to
        /// the poll loop's catch.
        /// </summary>
        private void EnqueueRequest(ZeroMQ.ZSocket socket, ZeroMQ.ZMessage message)
        {
            using (ZMessage request = new ZMessage())
            {
                lock (requestQueue)
                {
                    try
                    {
                        Logger.Write(string.Format(ColumnNames.ets(), message[0].ToString(), Logger.ByteCount(message[2].ToString(Encoding.GetEncoding(ColumnNames.erf()))), ColumnNames.ems(), message[2].ToString(Encoding.GetEncoding(ColumnNames.erf()))), Logger.LogLevel.Receive, false);
                        requestQueue.TryEnqueue(new SocketSession(socket, message[0].ToString(), message[2].ToString(Encoding.GetEncoding(ColumnNames.erf()))));
                    }
                    catch (Exception ex)
                    {
                        Logger.Write(ColumnNames.ett() + ex.ToString(), Logger.LogLevel.Socket, false);
                    }
                }

                AppendLog(0, ColumnNames.etu() + message[0].ToString() + ColumnNames.etv() + message[2].ToString(Encoding.GetEncoding(ColumnNames.erf())), true);
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork returns. The worker is started again unless
        /// StopWorker(false) paused it, which covers both the bind-failure return and loop exits.
        /// </summary>
        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //백그라운드 스레드 작업이 완료되면 실행되는 이벤트 처리기. UI 스레드에서 작동됨.    
            if (worker.IsPaused() == false)
            {
                Logger.Write(ColumnNames.etw(), Logger.LogLevel.Debug, false);
                StartWorker(); //Thread가 취소 신호가 아닌 경우 Worker 를 시작 시킴.
            }
            else
            {
                Logger.Write(ColumnNames.etx(), Logger.LogLevel.Debug, false);
            }
        }

        /// <summary>
        /// Only the ProgressStart value starts the timer; no other progress value is reported in
        /// the shown code.
        /// </summary>
        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e) //ZeroMq 바인딩이 완료되었을때 '재시도 타이머'를 시작 시킴.
        {
            //BackgroundWorker 중간에 ReportProgress 메쏘드를 실행해서 알려주는 이벤트 처리기.                
            if (e.ProgressPercentage == ProgressStart)
            {
                StartRetryTimer();
            }
        }

        /// <summary>
        /// Resetting the tick count gives every start, whether from the worker or from the connect
        /// button, the same number of alive checks.
        /// </summary>
        private void StartRetryTimer()
        {
            #region 재시도 타이머 시작
            Logger.Write(ColumnNames.ety(), Logger.LogLevel.Debug, false);
            retryTicks = 0;
            retryTimer.Start(); //재시도 타이머 시작.
            #endregion
        }

        /// <summary>
        /// Because the counter is post-incremented, tick 1 tests 0 &gt; 1 and sends, tick 2 tests 1
        /// &gt; 1 and sends, and tick 3 tests 2 &gt; 1 and stops the timer. Each start therefore
        /// sends two alive checks.
        /// </summary>
        private void RetryTimer_Tick(object sender, EventArgs e)
        {
            //ZeroMq 소켓 바인드 성공 후 OKPOS에 ZeroMq 메시지 송신 시도 타이머
            if (retryTicks++ > 1)
            {
                Logger.Write(ColumnNames.etz(), Logger.LogLevel.Debug, false);
                retryTimer.Stop();
            }
            else
            {
                Logger.Write(ColumnNames.eua(), Logger.LogLevel.Debug, false);
                SendAliveCheck();
            }
        }

        /// <summary>
        /// Publishes the alive-check topic and message on the PUB socket.
        /// </summary>
        private void SendAliveCheck()
        {
            PublishFrames(ColumnNames.eub(), ColumnNames.euc(), ColumnNames.ems());
        }

        /// <summary>
        /// Waits at most 10 × 300 ms = 3 s. It returns early once the request is no longer pending
        /// or its fetchDone is non-zero.
        /// </summary>
        private void WaitForFetch(string requestId)
        {
            // Fetch 완료를 기다린다.
            for (int idx = 0; idx < 10; idx++)
            {
                if (pendingRequests.ContainsKey(requestId) == false || pendingRequests[requestId].fetchDone != 0)
                {
                    break;
                }
                else
                {
                    Thread.Sleep(300);
                }
            }
        }

        /// <summary>
        /// The reply depends on the request's identifier field: a pending request with fetchDone ==
        /// 1 gets one reply, and a pending request that is not done gets another. If the field is
        /// missing, the reply is an error; if the JSON does not parse, the catch builds a third
        /// reply. An identifier that is not pending leaves rtn at its initial value.
        /// </summary>
        private string CheckFetchState(SocketSession session)
        {
            JObject json = new JObject();
            string rtn = ColumnNames.ems();
            string requestId = ColumnNames.ems();

            try
            {
                json = JObject.Parse(session.Subject);
                if (json.ContainsKey(ColumnNames.eud()))
                {
                    requestId = json[ColumnNames.eud()].ToString();

                    if (pendingRequests.ContainsKey(requestId))
                    {
                        if (pendingRequests[requestId].fetchDone == 1)
                        {
                            rtn = ResponseBuilder.BuildReply(ColumnNames.eue(), ColumnNames.ems(), ColumnNames.euf(), ColumnNames.eug());
                        }
                        else
                        {
                            rtn = ResponseBuilder.BuildReply(ColumnNames.eue(), ColumnNames.ems(), ColumnNames.euh(), ColumnNames.eui());
                        }
                    }
                }
                else
                {
                    rtn = ResponseBuilder.BuildReply(ColumnNames.eue(), ColumnNames.ems(), ColumnNames.euj(), ColumnNames.euk());
                }
            }
            catch (Exception ex)
            {
                rtn = ResponseBuilder.BuildReply(ColumnNames.eue(), ColumnNames.ems(), ColumnNames.eul(), ColumnNames.eum());
                Trace.WriteLine(ex.ToString());
            }

            return rtn;
        }

        /// <summary>
        /// This sets fetchDone to 1 for a pending identifier and returns the same success reply
        /// whether or not the identifier was pending. Only a missing field or unreadable JSON gives
        /// a different reply.
        /// </summary>
        private string CompleteFetch(SocketSession session)
        {
            JObject json = new JObject();
            string rtn = ColumnNames.ems();
            string requestId = ColumnNames.ems();

            try
            {
                json = JObject.Parse(session.Subject);
                if (json.ContainsKey(ColumnNames.eud()))
                {
                    requestId = json[ColumnNames.eud()].ToString();

                    if (pendingRequests.ContainsKey(requestId))
                    {
                        pendingRequests[requestId].fetchDone = 1;
                    }
                    rtn = ResponseBuilder.BuildReply(ColumnNames.eun(), ColumnNames.ems(), ColumnNames.euf(), ColumnNames.eug());
                }
                else
                {
                    rtn = ResponseBuilder.BuildReply(ColumnNames.eun(), ColumnNames.ems(), ColumnNames.euo(), ColumnNames.euk());
                }
            }
            catch (Exception ex)
            {
                rtn = ResponseBuilder.BuildReply(ColumnNames.eun(), ColumnNames.ems(), ColumnNames.eup(), ColumnNames.euq());
                Trace.WriteLine(ex.ToString());
            }

            return rtn;
        }

        /// <summary>
        /// A message goes out as three frames: the topic, the byte count of the message, and the
        /// message in the configured encoding. The lock keeps concurrent callers from interleaving
        /// their frames. One topic is renamed only for the log line, and send failures are logged,
        /// never thrown.
        /// </summary>
        internal static void PublishFrames(string topic, string message, string requestId)
        {
            #region ZeroMq 소켓으로 응답 전송
            try
            {
                if (publisher == null) return;

                lock (publisher)
                {
                    publisher.Send(new ZFrame(topic), ZSocketFlags.More);
                    publisher.Send(new ZFrame(Logger.ByteCount(message).ToString()), ZSocketFlags.More);
                    publisher.Send(new ZFrame(message, Encoding.GetEncoding(ColumnNames.erf())));
                }

                if (topic.CompareTo(ColumnNames.eur()) == 0) topic = ColumnNames.eow();

                if (message != ColumnNames.esm())
                {
                    Logger.Write(string.Format(ColumnNames.ets(), topic, Logger.ByteCount(message).ToString(), ColumnNames.ems(), message), Logger.LogLevel.Publish, false);
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ColumnNames.eus() + ex.ToString(), Logger.LogLevel.Socket, false);
            }
            #endregion
        }

        /// <summary>
        /// This blocks the worker thread on the dispatcher's result. If a reply comes back, it
        /// becomes the Subject, is registered under the requester's own address, and is routed by
        /// HandleGlobalVariable as if it were an answer. Otherwise the request gets its address
        /// added as the identifier field, is registered, and is published so that a later message
        /// carrying that identifier can answer it. Dictionary.Add throws if the address is already
        /// pending; the catch logs this and nothing is sent back.
        /// </summary>
        private void ForwardToServer(SocketSession session)
        {
            try
            {
                session.Reply = OrderDispatcher.GetInstance().ProcessRequestAsync(session.Subject, session.Address).Result;

                if (StringExtensions.IsNullOrEmpty(session.Reply) == false)
                {
                    session.Subject = session.Reply;
                    lock (pendingRequests) { pendingRequests.Add(session.Address, session); }
                    HandleGlobalVariable(session);
                }
                else
                {
                    JObject tmp_req = JObject.Parse(session.Subject);
                    tmp_req.Add(ColumnNames.eud(), session.Address);
                    session.Subject = JsonConvert.SerializeObject(tmp_req, new JsonSerializerSettings { Formatting = Newtonsoft.Json.Formatting.None });
                    lock (pendingRequests) { pendingRequests.Add(session.Address, session); }
                    PublishFrames(ColumnNames.eur(), session.Subject, session.Address);
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ColumnNames.eut() + ex.ToString(), Logger.LogLevel.Socket, false);
            }
        }

        /// <summary>
        /// The requester receives four frames: its identity for routing, an empty frame, the byte
        /// length of the body formatted as text, and the body itself. All four use the same
        /// encoding that EnqueueRequest uses to decode.
        /// </summary>
        private void SendResult(ZeroMQ.ZSocket socket, string message, string address)
        {
            #region ZeroMq 소켓으로 응답 전송
            try
            {
                using (ZMessage response = new ZMessage())
                {
                    ZFrame resultMessage = new ZFrame(message, Encoding.GetEncoding(ColumnNames.erf()));
                    response.Add(new ZFrame(address));
                    response.Add(new ZFrame(ColumnNames.ems()));
                    response.Add(new ZFrame(string.Format(ColumnNames.euu(), resultMessage.Length)));

                    Logger.Write(string.Format(ColumnNames.ets(), address, resultMessage.Length, ColumnNames.ems(), message), Logger.LogLevel.Send, false);

                    // The lock is held while sending so that a pool thread never uses a router
                    // socket while the poll loop is polling it.
                    lock (routerSockets)
                    {
                        socket.Send(response, ZSocketFlags.More);
                        socket.Send(resultMessage);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ColumnNames.euv() + ex.ToString(), Logger.LogLevel.Socket, false);
            }
            #endregion
        }

        /// <summary>
        /// This handles a message that answers or forwards to another party. It first updates
        /// application state for two commands. A message carrying the identifier of a pending
        /// request has the identifier stripped and is sent to the original requester. A message
        /// carrying only a target is published if that target is connected, or stored in
        /// pendingRegistry otherwise. Finally the session that delivered the message receives an
        /// acknowledgement built in resp_global_jobj.
        /// </summary>
        private void HandleGlobalVariable(SocketSession session)
        {
            try
            {
                JObject resp_jobj = new JObject();

                // 요청 식별자가 있을 경우 파싱 및 기초 검사
                string reqId = ColumnNames.ems();
                SocketSession pendingRequest;

                // 응답 전문 JSON OBJECT
                JObject resp_global_jobj = new JObject();
                resp_global_jobj[ColumnNames.euw()] = session.State.Command;

                resp_jobj = JObject.Parse(session.Subject);

                #region 전역변수 처리
                string command = session.State.Command;
                if (command == ColumnNames.eux())
                {
                    // This indexes two levels deep without checks; a missing field throws to the
                    // catch at the end, and then no acknowledgement is sent.
                    AppState.SchemaNames.SetOwnerName(resp_jobj[ColumnNames.euz()][ColumnNames.eva()].ToString());
                }
                else if (command == ColumnNames.euy())
                {
                    if (resp_jobj[ColumnNames.evb()].ToString() == ColumnNames.evc())
                    {
                        AppState.SchemaNames.SetPosAlive(true);
                    }
                    else if (resp_jobj[ColumnNames.evb()].ToString() == ColumnNames.evd())
                    {
                        AppState.SchemaNames.SetPosAlive(false);
                    }
                }
                #endregion

                if (resp_jobj.ContainsKey(ColumnNames.eud()))
                {
                    reqId = resp_jobj[ColumnNames.eud()].ToString();

                    if (pendingRequests.ContainsKey(reqId))
                    {
                        pendingRequest = pendingRequests[reqId];

                        resp_jobj.Remove(ColumnNames.eud());
                        session.Subject = JsonConvert.SerializeObject(resp_jobj, new JsonSerializerSettings { Formatting = Newtonsoft.Json.Formatting.None });

                        // For these two commands, with a result field present, outside modes 1 and
                        // 2, and with the result equal to the success value, the native request
                        // path runs only when the evh() field is missing or null. Every other
                        // combination relays the answer unchanged.
                        if (session.State.Command.CompareTo(ColumnNames.eve()) == 0 || session.State.Command.CompareTo(ColumnNames.evf()) == 0)
                        {
                            if (resp_jobj.ContainsKey(ColumnNames.evg()))
                            {
                                if (AppState.ConfigData.GetMode() == 1 || AppState.ConfigData.GetMode() == 2)
                                {
                                    SendResult(pendingRequest.Socket, session.Subject, reqId);
                                }
                                else if (resp_jobj[ColumnNames.evg()].ToString() == ColumnNames.euf())
                                {
                                    if (resp_jobj[ColumnNames.evh()] != null && resp_jobj[ColumnNames.evh()].Type != JTokenType.Null)
                                    {
                                        SendResult(pendingRequest.Socket, session.Subject, reqId);
                                    }
                                    else
                                    {
                                        // The early return below skips the removal, so
                                        // pendingRequests still holds reqId when
                                        // QueueNativeRequest reads it and when its pool thread
                                        // later answers that requester.
                                        QueueNativeRequest(session, reqId);

                                        resp_global_jobj[ColumnNames.evg()] = ColumnNames.euf();
                                        resp_global_jobj[ColumnNames.evi()] = ColumnNames.eug();
                                        SendResult(session.Socket, JsonConvert.SerializeObject(resp_global_jobj, new JsonSerializerSettings { Formatting = Newtonsoft.Json.Formatting.None }), session.Address);
                                        return;
                                    }
                                }
                                else
                                {
                                    SendResult(pendingRequest.Socket, session.Subject, reqId);
                                }
                            }
                            else
                            {
                                SendResult(pendingRequest.Socket, session.Subject, reqId);
                            }
                        }
                        else
                        {
                            SendResult(pendingRequest.Socket, session.Subject, reqId);
                        }

                        // Once the answer is sent, the entry is removed, so a later message with
                        // the same identifier falls through to the branches below.
                        lock (pendingRequests) { pendingRequests.Remove(reqId); }

                        resp_global_jobj[ColumnNames.evg()] = ColumnNames.euf();
                        resp_global_jobj[ColumnNames.evi()] = ColumnNames.eug();
                    }
                    else if (resp_jobj.ContainsKey(ColumnNames.evj()))
                    {
                        reqId = resp_jobj[ColumnNames.evj()].ToString();

                        // 해당 식별자가 처리 목록에 있다면, 바로 전송.
                        if (connectedTargets.Contains(reqId))
                        {
                            PublishFrames(reqId, session.Subject, ColumnNames.ems());
                        }
                        else
                        {
                            resp_global_jobj[ColumnNames.evg()] = ColumnNames.evk();
                            resp_global_jobj[ColumnNames.evi()] = ColumnNames.evl();
                        }
                    }
                    else
                    {
                        resp_global_jobj[ColumnNames.evg()] = ColumnNames.evm();
                        resp_global_jobj[ColumnNames.evi()] = ColumnNames.evl();
                    }
                }
                else if (resp_jobj.ContainsKey(ColumnNames.evj()))
                {
                    reqId = resp_jobj[ColumnNames.evj()].ToString();

                    // 해당 식별자가 처리 목록에 있다면, 바로 전송.
                    // 없다면, 대기 목록에 보관한다.
                    if (connectedTargets.Contains(reqId))
                    {
                        PublishFrames(reqId, session.Subject, ColumnNames.ems());
                    }
                    else
                    {
                        // The enabled flag is true only for the euy() command; FlushPending may
                        // drop disabled entries instead of publishing them, depending on the
                        // target's setting.
                        FileList.FileEntry entry = new FileList.FileEntry();
                        entry.SetTarget(reqId);
                        entry.SetMessage(session.Subject);
                        entry.SetEnabled(session.State.Command.Equals(ColumnNames.euy()));
                        Logger.Write(string.Format(ColumnNames.evn(), entry.GetTarget(), entry.GetMessage()), Logger.LogLevel.Debug, false);
                        pendingRegistry.GetMessages().Add(entry);

                        resp_global_jobj[ColumnNames.evg()] = ColumnNames.evo();
                        resp_global_jobj[ColumnNames.evi()] = ColumnNames.evp() + entry.GetTarget() + ColumnNames.evq();
                    }
                }
                else
                {
                    resp_global_jobj[ColumnNames.evg()] = ColumnNames.evr();
                    resp_global_jobj[ColumnNames.evi()] = ColumnNames.evs();
                }

                // The acknowledgement is sent on every path that reaches here. On the
                // direct-publish paths it carries only the command field.
                SendResult(session.Socket, JsonConvert.SerializeObject(resp_global_jobj, new JsonSerializerSettings { Formatting = Newtonsoft.Json.Formatting.None }), session.Address);
            }
            catch (Exception ex)
            {
                Logger.Write(ColumnNames.evt() + ex.ToString(), Logger.LogLevel.Socket, false);
            }
        }

        /// <summary>
        /// The reply starts with a success result. When the command contains the relay marker, the
        /// body field is POSTed to the URL field and the answer is placed in the reply body. An
        /// answer that is not JSON turns the reply into an error, and any other command gets a
        /// different error. If the URL or the payload is empty, the default success reply goes out
        /// with no body.
        /// </summary>
        private void HandleRelay(SocketSession session)
        {
            try
            {
                JObject req_jobj = new JObject();
                JObject resp = new JObject();
                string targetUrl = ColumnNames.ems();
                string payload = ColumnNames.ems();
                string retVal = ColumnNames.ems();

                resp[ColumnNames.euw()] = ColumnNames.evu();
                resp[ColumnNames.evg()] = ColumnNames.euf();
                resp[ColumnNames.evi()] = ColumnNames.evv();

                req_jobj = JObject.Parse(session.Subject);

                if (req_jobj[ColumnNames.euw()].ToString().Contains(ColumnNames.evw()))
                {
                    targetUrl = req_jobj[ColumnNames.evx()].ToString();
                    payload = JsonConvert.SerializeObject(req_jobj[ColumnNames.euz()], new JsonSerializerSettings { Formatting = Newtonsoft.Json.Formatting.None });

                    if (targetUrl.Length > 0 && payload.Length > 0)
                    {
                        retVal = PostToRelay(payload, targetUrl);
                        if (retVal.Length > 0)
                        {
                            try { resp[ColumnNames.euz()] = JObject.Parse(retVal); }
                            catch (JsonReaderException)
                            {
                                // The answer is no JSON (an error text): reply as for an unreadable request.
                                resp[ColumnNames.evg()] = ColumnNames.exr();
                                resp[ColumnNames.evi()] = ColumnNames.exs();
                            }
                        }
                    }
                }
                else
                {
                    resp[ColumnNames.evg()] = ColumnNames.evy();
                    resp[ColumnNames.evi()] = ColumnNames.evz();
                }

                SendResult(session.Socket, JsonConvert.SerializeObject(resp, new JsonSerializerSettings { Formatting = Newtonsoft.Json.Formatting.None }), session.Address);
            }
            catch (Exception ex)
            {
                Logger.Write(ColumnNames.ewa() + ex.ToString(), Logger.LogLevel.Socket, false);
            }
        }

        /// <summary>
        /// The request is tried at most four times: the do-while runs with rtt = 0, 1, 2 and 3, and
        /// stops when 3 &lt; 3 fails. Only exceptions that carry no response cause another attempt.
        /// After the last failure, retData holds the exception text, which HandleRelay cannot parse
        /// as JSON.
        /// </summary>
        private string PostToRelay(string body, string url)
        {
            #region 중계 서버 HTTP 통신
            string retData = ColumnNames.ems();

            try
            {
                Logger.Write(ColumnNames.eqb() + body, Logger.LogLevel.Debug, false);
                Logger.Write(string.Format(ColumnNames.ewb(), url), Logger.LogLevel.Debug, false);

                int rtt = 0;
                do
                {
                    if (rtt > 0)
                    {
                        Logger.Write(string.Format(ColumnNames.eqd(), rtt), Logger.LogLevel.Debug, false);
                    }

                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                    request.Method = ColumnNames.eqe();
                    // Each attempt waits up to 15 s, so four failed attempts can hold the worker
                    // thread for about a minute.
                    request.Timeout = 15000;
                    request.ContentType = ColumnNames.eqf();
                    request.Accept = ColumnNames.eqg();

                    try
                    {
                        using (StreamWriter sw = new StreamWriter(request.GetRequestStream()))
                        {
                            sw.Write(body);
                            sw.Flush();

                            using (StreamReader sr = new StreamReader(((HttpWebResponse)request.GetResponse()).GetResponseStream()))
                            {
                                retData = sr.ReadToEnd();
                            }

                            break;
                        }
                    }
                    catch (WebException ex) when (ex.Response != null)
                    {
                        // An HTTP error response still has a body. That body becomes the result
                        // and ends the retries.
                        using (WebResponse response = ex.Response)
                        {
                            using (Stream data = response.GetResponseStream())
                                retData = new StreamReader(data).ReadToEnd();
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Write(ColumnNames.eou() + ex.ToString(), Logger.LogLevel.Error, false);
                        retData = ex.ToString();
                    }
                } while (rtt++ < 3);

                Logger.Write(ColumnNames.eqh() + retData, Logger.LogLevel.Debug, false);
            }
            catch (Exception ex)
            {
                Logger.Write(ColumnNames.eou() + ex.ToString(), Logger.LogLevel.Error, false);
            }

            return retData;
            #endregion
        }

        /// <summary>
        /// The method runs synchronously until the await and returns to ProcessQueue at that point,
        /// so the reply is sent later from the continuation. SendResult's lock keeps that send from
        /// overlapping the poll loop.
        /// </summary>
        private async void HandleNativeCommand(SocketSession session)
        {
            #region ZeroMq 소켓으로 응답 전송
            string result = await OrderDispatcher.GetInstance().DispatchAsync(session.Subject);

            // NullValueHandling.Ignore leaves the null EXTERNAL_CODE and MSG_UID out of the JSON.
            // When the dispatcher returns null or empty text, RESULT_MSG falls back to a fixed
            // message.
            SendResult(session.Socket, JsonConvert.SerializeObject(new LannoVioZeroMqResponse
            {
                COMMAND = session.State.Command,
                DIRECTION = ColumnNames.fim(),
                EXTERNAL_CODE = null,
                MSG_UID = null,
                RESULT_CODE = ColumnNames.euf(),
                RESULT_MSG = StringExtensions.IsNullOrEmpty(result) ? ColumnNames.evv() : result
            }, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }), session.Address);
            #endregion
        }

        /// <summary>
        /// The first pass publishes every stored entry for this key, except a disabled entry whose
        /// target setting (read with a default when absent) equals ewg(), which is only logged. The
        /// second pass removes every entry for the key, including the skipped ones, so nothing for
        /// this target stays stored.
        /// </summary>
        private void FlushPending(string key)
        {
            try
            {
                Logger.Write(ColumnNames.ewc() + key, Logger.LogLevel.Debug, false);
                Logger.Write(string.Format(ColumnNames.ewd(), pendingRegistry.GetMessages().Count), Logger.LogLevel.Debug, false);

                for (int i = 0; i < pendingRegistry.GetMessages().Count; i++)
                {
                    if (pendingRegistry.GetMessages()[i].GetTarget().CompareTo(key) == 0)
                    {
                        if ((LookupExtensions.GetValueOrDefault<Tuple<string, string>, string>(AppState.ConfigData.GetExternalCodeSettings(), Tuple.Create<string, string>(key, ColumnNames.ewe())) ?? ColumnNames.ewf()) == ColumnNames.ewg()
                            && !pendingRegistry.GetMessages()[i].GetEnabled())
                        {
                            Logger.Write(ColumnNames.ewh() + pendingRegistry.GetMessages()[i].GetMessage(), Logger.LogLevel.Debug, false);
                        }
                        else
                        {
                            PublishFrames(key, pendingRegistry.GetMessages()[i].GetMessage(), ColumnNames.ems());
                        }
                    }
                }
                // Iterating from the end keeps the remaining indices valid while entries are
                // removed.
                for (int i = pendingRegistry.GetMessages().Count - 1; i >= 0; i--)
                {
                    if (pendingRegistry.GetMessages()[i].GetTarget().CompareTo(key) == 0)
                    {
                        pendingRegistry.GetMessages().Remove(pendingRegistry.GetMessages()[i]);
                    }
                }
                Logger.Write(ColumnNames.ewi(), Logger.LogLevel.Debug, false);
            }
            catch (Exception ex)
            {
                Logger.Write(ColumnNames.eou() + ex.ToString(), Logger.LogLevel.Error, false);
            }
        }

        /// <summary>
        /// A request is dropped once its receive time plus ten minutes is earlier than now. For
        /// example, an entry received at 10:00:00 is removed at 10:10:01, while at exactly 10:10:00
        /// Compare returns 0 and the entry is kept. Entries whose time does not parse are skipped
        /// and kept.
        /// </summary>
        private void RemoveExpiredRequests()
        {
            #region 만료된 요청정보 제거
            if (pendingRequests.Count < 1) return;

            // Keys are collected first, because removing from a Dictionary while it is being
            // enumerated throws.
            HashSet<string> removeKeyList = new HashSet<string>();
            DateTime nowTime = Convert.ToDateTime(Logger.CurrentTimeText());

            foreach (KeyValuePair<string, SocketSession> pending in pendingRequests)
            {
                try
                {
                    if (DateTime.Compare(Convert.ToDateTime(pending.Value.ReceivedAt).AddMinutes(10), nowTime) == -1) removeKeyList.Add(pending.Key);
                }
                catch (Exception) { }
            }

            if (removeKeyList.Count > 0)
            {
                foreach (string removeKey in removeKeyList) pendingRequests.Remove(removeKey);
            }
            #endregion
        }

        /// <summary>
        /// The method returns immediately when logging is disabled and marshals to the UI thread
        /// when called from the worker. If the new line plus its two-character newline would pass
        /// MaxLength (32767), the box is reset to the new line alone. For example, 32700 existing
        /// characters plus an 80-character line gives 32782 &gt; 32767, so the box is reset.
        /// </summary>
        private void AppendLog(int level, string text, bool append)
        {
            try
            {
                if (StartupFlags.LoggingEnabled == false) return;

                if (logTextBox.InvokeRequired == true)
                {
                    logTextBox.Invoke((System.Action)delegate
                    {
                        AppendLog(level, text, append);
                    });
                }
                else
                {
                    // A box without a parent is being torn down, so nothing is written to it.
                    if (logTextBox.Parent == null) return;

                    string msg = string.Format(ColumnNames.ewj(), Logger.CurrentTimeText(), level, text);

                    if (append == true)
                    {
                        if (logTextBox.Text.Length + msg.Length + 2 > logTextBox.MaxLength)
                        {
                            logTextBox.Text = msg;
                        }
                        else
                        {
                            logTextBox.AppendText(msg);
                        }
                    }
                    else
                    {
                        logTextBox.Text = msg;
                    }

                    logTextBox.AppendText(Environment.NewLine);
                    logTextBox.ScrollToCaret();
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ColumnNames.ewk() + ex.ToString(), Logger.LogLevel.Socket, false);
            }
        }

        /// <summary>
        /// The button clears the log and, when QR ordering is enabled and a sale date is set,
        /// re-queues incomplete orders and payments. Those calls are not awaited, so the catch sees
        /// only exceptions thrown before they return.
        /// </summary>
        private void ClearButton_Click(object sender, EventArgs e)
        {
            logTextBox.Text = ColumnNames.ems();

            try
            {
                if (AppState.ConfigData.IsQrOrderEnabled() == true)
                {
                    if (AppState.SchemaNames.GetSaleDate().Length > 0)
                    {
                        OrderDispatcher.GetInstance().QueueIncompleteQrOrdersAsync();
                        OrderDispatcher.GetInstance().QueueIncompletePaymentsAsync();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write(string.Format(ColumnNames.emx(), ex), Logger.LogLevel.Error, false);
            }
        }

        /// <summary>
        /// Restarting the timer sends two more alive checks.
        /// </summary>
        private void ConnectButton_Click(object sender, EventArgs e)
        {
            StartRetryTimer();
        }

        /// <summary>
        /// This reads up to five optional fields from the answer, leaving missing or null ones at
        /// their initial value, and fixes the channel. It reads the pending entry before queuing
        /// the work, so a missing key throws into HandleGlobalVariable's catch. The pool-thread
        /// work calls the native library and either republishes the request or sends an error
        /// result to the original requester.
        /// </summary>
        private void QueueNativeRequest(SocketSession request, string requestKey)
        {
            JObject payload = new JObject();
            payload = JObject.Parse(request.Subject);

            string sender = ColumnNames.ems();
            string receiver = ColumnNames.ems();
            string channel = ColumnNames.ems();
            string key = ColumnNames.ems();
            string command = ColumnNames.ems();
            string route = ColumnNames.ems();

            if (payload[ColumnNames.evj()] != null && payload[ColumnNames.evj()].Type != JTokenType.Null)
            {
                sender = payload[ColumnNames.evj()].ToString();
            }
            if (payload[ColumnNames.ewl()] != null && payload[ColumnNames.ewl()].Type != JTokenType.Null)
            {
                receiver = payload[ColumnNames.ewl()].ToString();
            }
            channel = ColumnNames.ewm();
            if (payload[ColumnNames.ewn()] != null && payload[ColumnNames.ewn()].Type != JTokenType.Null)
            {
                key = payload[ColumnNames.ewn()].ToString();
            }
            if (payload[ColumnNames.ewo()] != null && payload[ColumnNames.ewo()].Type != JTokenType.Null)
            {
                command = payload[ColumnNames.ewo()].ToString();
            }
            if (payload[ColumnNames.epa()] != null && payload[ColumnNames.epa()].Type != JTokenType.Null)
            {
                route = payload[ColumnNames.epa()].ToString();
            }

            SocketSession pendingRequest = pendingRequests[requestKey];

            ThreadPool.QueueUserWorkItem(delegate (object state)
            {
                try
                {
                    string body = ColumnNames.ems();
                    JObject nativeReq = new JObject();
                    nativeReq[ColumnNames.fhu()] = sender;
                    nativeReq[ColumnNames.fhv()] = receiver;
                    nativeReq[ColumnNames.fhw()] = channel;
                    nativeReq[ColumnNames.fhx()] = key;
                    nativeReq[ColumnNames.epi()] = command;
                    nativeReq[ColumnNames.eph()] = route;

                    int requestType;
                    // One command value is sent as epf() with request type 2; every other command
                    // uses type 1.
                    if (command == ColumnNames.ffk())
                    {
                        nativeReq[ColumnNames.epi()] = ColumnNames.epf();
                        requestType = 2;
                    }
                    else
                    {
                        requestType = 1;
                    }

                    body = JsonConvert.SerializeObject(nativeReq, new JsonSerializerSettings { Formatting = Newtonsoft.Json.Formatting.None });

                    string retVal = ColumnNames.ems();
                    int received = 0;
                    // A value of 0 or less also covers a native call that threw, because
                    // SendNativeRequest then returns 0 and leaves retVal unchanged.
                    received = SendNativeRequest(requestType, body, ref retVal, true);
                    if (received > 0)
                    {
                        Logger.Write(retVal, Logger.LogLevel.Debug, false);
                        JObject retJobj = new JObject();
                        retJobj = JObject.Parse(retVal);

                        if (retJobj[ColumnNames.fhy()] != null && retJobj[ColumnNames.fhy()].Type != JTokenType.Null)
                        {
                            if (retJobj[ColumnNames.fhy()].ToString() == ColumnNames.fhz())
                            {
                                // If the fia() object is missing, this indexing throws, and the
                                // catch below sends the fil() error.
                                if (retJobj[ColumnNames.fia()][ColumnNames.fib()] != null && retJobj[ColumnNames.fia()][ColumnNames.fib()].Type != JTokenType.Null)
                                {
                                    SocketSession cWait = request;
                                    cWait.State.Command = ColumnNames.evf();
                                    cWait.State.Direction = ColumnNames.ews();
                                    cWait.Address = requestKey;
                                    JObject reqJobj_ = JObject.Parse(cWait.Subject);

                                    reqJobj_[ColumnNames.euw()] = ColumnNames.evf();
                                    reqJobj_[ColumnNames.evh()] = retJobj[ColumnNames.fia()][ColumnNames.fib()].ToString();
                                    reqJobj_[ColumnNames.eud()] = cWait.Address;
                                    cWait.Subject = JsonConvert.SerializeObject(reqJobj_, new JsonSerializerSettings { Formatting = Newtonsoft.Json.Formatting.None });

                                    // On success, the request is published again under the
                                    // rewritten command and nothing is sent to the requester here.
                                    // The pending entry stays in place for the answer that comes
                                    // back.
                                    PublishFrames(ColumnNames.eur(), request.Subject, request.Address);
                                    return;
                                }

                                Logger.Write(string.Format(ColumnNames.fic(), new object[0]), Logger.LogLevel.Error, false);
                                // Each failure branch writes its own result code and message into
                                // the original answer JSON and returns it to the waiting
                                // requester, using that requester's socket and address.
                                payload[ColumnNames.evg()] = ColumnNames.eup();
                                payload[ColumnNames.evi()] = ColumnNames.fid();

                                request.Subject = JsonConvert.SerializeObject(payload, new JsonSerializerSettings { Formatting = Newtonsoft.Json.Formatting.None });
                                SendResult(pendingRequest.Socket, request.Subject, requestKey);
                            }
                            else
                            {
                                Logger.Write(string.Format(ColumnNames.fie(), new object[0]), Logger.LogLevel.Error, false);
                                payload[ColumnNames.evg()] = ColumnNames.euj();
                                payload[ColumnNames.evi()] = ColumnNames.fif();

                                request.Subject = JsonConvert.SerializeObject(payload, new JsonSerializerSettings { Formatting = Newtonsoft.Json.Formatting.None });
                                SendResult(pendingRequest.Socket, request.Subject, requestKey);
                            }
                        }
                        else
                        {
                            Logger.Write(string.Format(ColumnNames.fig(), new object[0]), Logger.LogLevel.Error, false);
                            payload[ColumnNames.evg()] = ColumnNames.eul();
                            payload[ColumnNames.evi()] = ColumnNames.fih();

                            request.Subject = JsonConvert.SerializeObject(payload, new JsonSerializerSettings { Formatting = Newtonsoft.Json.Formatting.None });
                            SendResult(pendingRequest.Socket, request.Subject, requestKey);
                        }
                    }
                    else
                    {
                        Logger.Write(string.Format(ColumnNames.fii(), received), Logger.LogLevel.Error, false);
                        payload[ColumnNames.evg()] = ColumnNames.euo();
                        payload[ColumnNames.evi()] = ColumnNames.fij();

                        request.Subject = JsonConvert.SerializeObject(payload, new JsonSerializerSettings { Formatting = Newtonsoft.Json.Formatting.None });
                        SendResult(pendingRequest.Socket, request.Subject, requestKey);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Write(string.Concat(ColumnNames.fik(), ex.ToString()), Logger.LogLevel.Socket, false);
                    payload[ColumnNames.evg()] = ColumnNames.euh();
                    payload[ColumnNames.evi()] = ColumnNames.fil();

                    request.Subject = JsonConvert.SerializeObject(payload, new JsonSerializerSettings { Formatting = Newtonsoft.Json.Formatting.None });
                    SendResult(pendingRequest.Socket, request.Subject, requestKey);
                }
            });
        }

        /// <summary>
        /// Strings are encoded with Encoding.Default, the system ANSI code page, and the reply is
        /// decoded the same way. result is changed only when the call reports a positive byte
        /// count.
        /// </summary>
        private int SendRequest(string first, string second, string third, string fourth, ref string result, bool wait)
        {
            int received = 0;

            #region DLL 통신
            try
            {
                byte[] replyBuffer = new byte[4096];
                Array.Clear(replyBuffer, 0, replyBuffer.Length);
                received = RequestSend(Encoding.Default.GetBytes(first), Encoding.Default.GetBytes(second), Encoding.Default.GetBytes(third), Encoding.Default.GetBytes(fourth), replyBuffer, true);
                if (received > 0)
                {
                    result = Encoding.Default.GetString(replyBuffer, 0, received);
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ColumnNames.ewp() + ex.ToString(), Logger.LogLevel.Socket, false);
            }
            #endregion

            return received;
        }

        /// <summary>
        /// This works the same way as SendRequest but calls the native entry point that takes a
        /// request type and a single body.
        /// </summary>
        private int SendNativeRequest(int requestType, string body, ref string result, bool wait)
        {
            int received = 0;

            #region DLL 통신
            try
            {
                byte[] replyBuffer = new byte[4096];
                Array.Clear(replyBuffer, 0, replyBuffer.Length);
                received = RequestSendForLannovio(requestType, Encoding.Default.GetBytes(body), replyBuffer, true);
                if (received > 0)
                {
                    result = Encoding.Default.GetString(replyBuffer, 0, received);
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ColumnNames.ewp() + ex.ToString(), Logger.LogLevel.Socket, false);
            }
            #endregion

            return received;
        }

        /// <summary>
        /// The method drains the queue. Each session is either answered here (deferredReply = 0) or
        /// handed to a handler that answers later (deferredReply = 1). One fixed subject gets a
        /// fixed reply without parsing, and an unparsable request gets an error reply. The
        /// Direction of a parsed request then picks its route.
        /// </summary>
        private void ProcessQueue()
        {
            try
            {
                while (true)
                {
                    if (requestQueue.Count() < 1) break;

                    SocketSession session = requestQueue.Dequeue();
                    if (session.Subject.CompareTo(ColumnNames.ewq()) == 0)
                    {
                        session.deferredReply = 0;
                        session.Reply = ColumnNames.ewr();
                    }
                    else if (ResponseBuilder.ParseRequest(ref session, 0) == false)
                    {
                        session.Reply = ResponseBuilder.BuildReply(session.State.Command, session.State.MessageId, ColumnNames.exr(), ColumnNames.exs());
                    }
                    else
                    {
                        #region POS 요청 처리
                        // A request in the ews() direction is forwarded only when three gates
                        // pass. The service must be active. The POS must be alive, unless the
                        // command contains ewv(). And unless standalone, a process named ewy()
                        // must be running (modes other than 2), or external ordering must be on
                        // (mode 2).
                        if (session.State.Direction.CompareTo(ColumnNames.ews()) == 0)
                        {
                            #region POS 요청 처리 - C->S
                            if (AppState.ConfigData.IsActive() == false)
                            {
                                session.deferredReply = 0;
                                session.Reply = ResponseBuilder.BuildReply(session.State.Command, session.State.MessageId, ColumnNames.ewt(), ColumnNames.ewu());
                            }
                            else if (AppState.SchemaNames.IsPosAlive() == false && session.State.Command.Contains(ColumnNames.ewv()) == false)
                            {
                                session.deferredReply = 0;
                                session.Reply = ResponseBuilder.BuildReply(session.State.Command, session.State.MessageId, ColumnNames.eww(), ColumnNames.ewx());
                            }
                            else if (AppState.ConfigData.IsStandalone() == false
                                && ((AppState.ConfigData.GetMode() != 2 && Process.GetProcessesByName(ColumnNames.ewy()).Length == 0)
                                    || (AppState.ConfigData.GetMode() == 2 && AppState.ConfigData.IsExternalOrder() == false)))
                            {
                                session.deferredReply = 0;
                                session.Reply = ResponseBuilder.BuildReply(session.State.Command, session.State.MessageId, ColumnNames.ewz(), ColumnNames.exa());
                            }
                            else
                            {
                                session.deferredReply = 1;
                                ForwardToServer(session);
                            }
                            #endregion
                        }
                        else if (session.State.Direction.CompareTo(ColumnNames.exb()) == 0)
                        {
                            #region POS 요청 처리 - C->C(전역변수의 경우 소켓 바로 전송)
                            session.deferredReply = 1;
                            HandleGlobalVariable(session);
                            #endregion
                        }
                        else if (session.State.Direction.CompareTo(ColumnNames.exc()) == 0)
                        {
                            #region POS 요청 처리 - C-C
                            session.deferredReply = 1;
                            HandleRelay(session);
                            #endregion
                        }
                        else if (session.State.Direction.CompareTo(ColumnNames.exd()) == 0)
                        {
                            #region POS 요청 처리 - NATIVE 제어 명령
                            session.deferredReply = 1;
                            HandleNativeCommand(session);
                            #endregion
                        }
                        else
                        {
                            session.deferredReply = 0;
                            #region POS 요청 처리 - C<->S
                            // These commands are answered locally: the port list, two check
                            // commands that need the exg() property (one of them also validated
                            // through CheckPosNoAsync, blocking), and the two fetch-state
                            // commands.
                            if (session.State.Command.CompareTo(ColumnNames.exe()) == 0)
                            {
                                session.Reply = ResponseBuilder.JoinWithCommas(ref boundPorts);
                            }
                            else if (session.State.Command.CompareTo(ColumnNames.exf()) == 0)
                            {
                                if (session.Properties.ContainsKey(ColumnNames.exg()))
                                {
                                    session.Reply = ResponseBuilder.BuildReply(session.State.Command, session.State.MessageId, ColumnNames.euf(), ColumnNames.exh());
                                }
                                else
                                {
                                    session.Reply = ResponseBuilder.BuildReply(session.State.Command, session.State.MessageId, ColumnNames.exi(), ColumnNames.exj());
                                }
                            }
                            else if (session.State.Command.CompareTo(ColumnNames.exk()) == 0)
                            {
                                if (session.Properties.ContainsKey(ColumnNames.exg()))
                                {
                                    if (OrderDispatcher.CheckPosNoAsync(session.Properties[ColumnNames.exg()].ToString()).Result == false)
                                    {
                                        session.Reply = ResponseBuilder.BuildReply(session.State.Command, session.State.MessageId, ColumnNames.exl(), ColumnNames.exm());
                                    }
                                    else
                                    {
                                        session.Reply = ResponseBuilder.BuildReply(session.State.Command, session.State.MessageId, ColumnNames.euf(), ColumnNames.exh());
                                    }
                                }
                                else
                                {
                                    session.Reply = ResponseBuilder.BuildReply(session.State.Command, session.State.MessageId, ColumnNames.exi(), ColumnNames.exj());
                                }
                            }
                            else if (session.State.Command.CompareTo(ColumnNames.exn()) == 0)
                            {
                                session.Reply = CompleteFetch(session);
                            }
                            else if (session.State.Command.CompareTo(ColumnNames.exo()) == 0)
                            {
                                session.Reply = this.CheckFetchState(session);
                            }
                            else
                            {
                                session.Reply = ResponseBuilder.BuildReply(session.State.Command, session.State.MessageId, ColumnNames.exp(), ColumnNames.exq());
                            }
                            #endregion
                        }
                        #endregion
                    }

                    // Immediate replies use the same four-frame layout as SendResult and are sent
                    // from the worker thread. The 50 ms sleep is added before every one of them.
                    if (session.deferredReply == 0)
                    {
                        using (ZMessage response = new ZMessage())
                        {
                            Thread.Sleep(50);
                            ZFrame resultMessage = new ZFrame(session.Reply, Encoding.GetEncoding(ColumnNames.erf()));
                            response.Add(new ZFrame(session.Address));
                            response.Add(new ZFrame(ColumnNames.ems()));
                            response.Add(new ZFrame(string.Format(ColumnNames.euu(), resultMessage.Length)));

                            Logger.Write(string.Format(ColumnNames.ets(), session.Address, resultMessage.Length, ColumnNames.ems(), session.Reply), Logger.LogLevel.Send, false);

                            session.Socket.Send(response, ZSocketFlags.More);
                            session.Socket.Send(resultMessage);

                            // After replying to either check command, an exg() identifier that
                            // does not contain eur() and is not yet connected is added to
                            // connectedTargets and its stored messages are flushed. This happens
                            // whichever reply was built.
                            if (StringExtensions.ContainsAny(session.State.Command, new string[] { ColumnNames.exf(), ColumnNames.exk() }, ColumnNames.ext())
                                && session.Properties.ContainsKey(ColumnNames.exg())
                                && session.Properties[ColumnNames.exg()].ToString().Contains(ColumnNames.eur()) == false
                                && connectedTargets.Contains(session.Properties[ColumnNames.exg()].ToString()) == false)
                            {
                                connectedTargets.Add(session.Properties[ColumnNames.exg()].ToString());
                                FlushPending(session.Properties[ColumnNames.exg()].ToString());
                            }
                        }
                    }
                }
            }
            #region 예외 처리
            catch (AccessViolationException ex)
            {
                // An exception ends this drain. Sessions still queued wait until the next received
                // message calls ProcessQueue again.
                Logger.Write(ColumnNames.exu() + ex.ToString(), Logger.LogLevel.Socket, false);
                AppendLog(0, ex.ToString(), true);
            }
            catch (ZException ex)
            {
                Logger.Write(ColumnNames.exv() + ex.ToString(), Logger.LogLevel.Socket, false);
                AppendLog(0, ex.ToString(), true);
            }
            catch (Exception ex)
            {
                Logger.Write(ColumnNames.exw() + ex.ToString(), Logger.LogLevel.Socket, false);
            }
            #endregion
        }

        #region 폼 디자이너 코드
        /// <summary>
        /// Disposing the designer container also disposes the tray icon and its menu, which removes
        /// the icon from the notification area.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the handlers. The form starts out of the taskbar, and the
        /// log box MaxLength of 32767 is the limit AppendLog checks.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.connectButton = new System.Windows.Forms.Button();
            this.modeLabel = new System.Windows.Forms.Label();
            this.statusLabel = new System.Windows.Forms.Label();
            this.trayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.trayMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.infoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearButton = new System.Windows.Forms.Button();
            this.logTextBox = new System.Windows.Forms.RichTextBox();
            this.commandMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trayMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // connectButton
            // 
            this.connectButton.Location = new System.Drawing.Point(12, 41);
            this.connectButton.Name = ColumnNames.exx();
            this.connectButton.Size = new System.Drawing.Size(144, 24);
            this.connectButton.TabIndex = 1;
            this.connectButton.Text = ColumnNames.exy();
            this.connectButton.UseVisualStyleBackColor = true;
            this.connectButton.Click += new System.EventHandler(this.ConnectButton_Click);
            // 
            // modeLabel
            // 
            this.modeLabel.AutoSize = true;
            this.modeLabel.Location = new System.Drawing.Point(13, 13);
            this.modeLabel.Name = ColumnNames.exz();
            this.modeLabel.Size = new System.Drawing.Size(92, 12);
            this.modeLabel.TabIndex = 2;
            this.modeLabel.Text = ColumnNames.eya();
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new System.Drawing.Point(111, 13);
            this.statusLabel.Name = ColumnNames.eyb();
            this.statusLabel.Size = new System.Drawing.Size(38, 12);
            this.statusLabel.TabIndex = 3;
            this.statusLabel.Text = ColumnNames.esp();
            // 
            // trayIcon
            // 
            this.trayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject(ColumnNames.eyc())));
            this.trayIcon.Text = ColumnNames.eyd();
            this.trayIcon.Visible = true;
            this.trayIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TrayIcon_MouseDoubleClick);
            // 
            // trayMenu
            // 
            this.trayMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.trayMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.infoMenuItem, this.commandMenuItem, this.settingsMenuItem, this.menuSeparator, this.exitMenuItem });
            this.trayMenu.Name = ColumnNames.eye();
            this.trayMenu.Size = new System.Drawing.Size(181, 120);
            // 
            // infoMenuItem
            // 
            this.infoMenuItem.Name = ColumnNames.eyf();
            this.infoMenuItem.Size = new System.Drawing.Size(180, 22);
            this.infoMenuItem.Text = ColumnNames.eyg();
            this.infoMenuItem.Click += new System.EventHandler(this.InfoMenuItem_Click);
            // 
            // settingsMenuItem
            // 
            this.settingsMenuItem.Name = ColumnNames.eyh();
            this.settingsMenuItem.Size = new System.Drawing.Size(180, 22);
            this.settingsMenuItem.Text = ColumnNames.eog();
            this.settingsMenuItem.Click += new System.EventHandler(this.SettingsMenuItem_Click);
            // 
            // menuSeparator
            // 
            this.menuSeparator.Name = ColumnNames.eyi();
            this.menuSeparator.Size = new System.Drawing.Size(177, 6);
            // 
            // exitMenuItem
            // 
            this.exitMenuItem.Name = ColumnNames.eyj();
            this.exitMenuItem.Size = new System.Drawing.Size(180, 22);
            this.exitMenuItem.Text = ColumnNames.eyk();
            this.exitMenuItem.Click += new System.EventHandler(this.ExitMenuItem_Click);
            // 
            // clearButton
            // 
            this.clearButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.clearButton.Location = new System.Drawing.Point(239, 77);
            this.clearButton.Name = ColumnNames.eyl();
            this.clearButton.Size = new System.Drawing.Size(75, 23);
            this.clearButton.TabIndex = 4;
            this.clearButton.Text = ColumnNames.eym();
            this.clearButton.UseVisualStyleBackColor = true;
            this.clearButton.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // logTextBox
            // 
            this.logTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.logTextBox.Font = new System.Drawing.Font(ColumnNames.eob(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.logTextBox.Location = new System.Drawing.Point(12, 117);
            this.logTextBox.MaxLength = 32767;
            this.logTextBox.Name = ColumnNames.eyn();
            this.logTextBox.Size = new System.Drawing.Size(302, 120);
            this.logTextBox.TabIndex = 5;
            this.logTextBox.Text = ColumnNames.ems();
            // 
            // commandMenuItem
            // 
            this.commandMenuItem.Name = ColumnNames.eyo();
            this.commandMenuItem.Size = new System.Drawing.Size(180, 22);
            this.commandMenuItem.Text = ColumnNames.eyp();
            this.commandMenuItem.Click += new System.EventHandler(this.CommandMenuItem_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(326, 249);
            this.Controls.Add(this.logTextBox);
            this.Controls.Add(this.clearButton);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.modeLabel);
            this.Controls.Add(this.connectButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(ColumnNames.eop())));
            this.Name = ColumnNames.eyq();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.Text = ColumnNames.eyr();
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.trayMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
