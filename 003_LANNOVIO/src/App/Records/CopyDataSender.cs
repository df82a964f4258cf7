/*
 * Turns application events into JSON text and hands it to other desktop windows through the Win32
 * SendMessage call. Each notice method serializes its own name plus its arguments and passes the
 * text to QueueMessageAsync. That method stamps the text with the current TargetType and puts it
 * on a locked queue. A loop started by the constructor drains the queue one message per pass,
 * looks up the target window by title and sends the text in a CopyDataStruct. If the window cannot
 * be found, the message goes to a pending-messages file instead. The queue is the state shared
 * between callers and that loop, and each access to it takes a lock on it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using App.Domain;
using LANNOVIO._Clients._CopyData;
using Newtonsoft.Json;

namespace App.Records
{
    /// <summary>
    /// Each instance starts its own endless sender loop, and that loop drains only that instance's
    /// queue.
    /// </summary>
    internal class CopyDataSender : CopyDataClient
    {
        /// <summary>
        /// Target application of queued messages.
        /// </summary>
        protected ECopyDataTargetType TargetType { get; set; }

        #region ***BINARY COPIES WITH EXTERNAL APPLICATIONS***
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, uint wParam, ref CopyDataStruct ms);
        /// <summary>
        /// Passing a null class name makes FindWindow match on the window title alone.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr FindWindow(string lpClassName, string IpWindowName);

        /// <summary>
        /// Define identifier
        /// </summary>
        private readonly uint idToIdentifyOKPublisher = 74;

        /// <summary>
        /// Messages waiting to be sent, each with its target application.
        /// </summary>
        private readonly Queue<Tuple<ECopyDataTargetType /*To*/, string /*Message..*/>> queueOfConfetti = new Queue<Tuple<ECopyDataTargetType /*To*/, string/*..*/>>();

        /// <summary>
        /// Starts the background queue processor.
        /// </summary>
        internal CopyDataSender()
        {
            // The loop's task is discarded and ProcessQueueAsync never returns, so the loop keeps
            // running without anyone awaiting it.
            Task.Run(async () => await ProcessQueueAsync());
        }

        // Add message to the queue for the current target application
        internal async Task QueueMessageAsync(string message)
        {
            await Task.Run(() =>
            {
                // TargetType is read when this pool task runs, not when QueueMessageAsync is
                // called. If TargetType changes right after a fire-and-forget call, the message
                // can go to the new target.
                Tuple<ECopyDataTargetType, string> parcel = new Tuple<ECopyDataTargetType, string>(TargetType, message);

                // The sender loop holds this same lock during SendMessage, so an enqueue waits
                // while a send is in progress.
                lock (queueOfConfetti) //only one nozzle at a time
                {
                    queueOfConfetti.Enqueue(parcel);
                }
            }
            );
        }
        #endregion

        // Each notice below is queued as one JSON array: the member's name, then its arguments.
        internal void Send(string saleDate, string timestamp, string posNo)
        {
            // The discard makes the call fire-and-forget: the caller returns before the message is
            // queued and never sees a failure from the enqueue task.
            _ = QueueMessageAsync(JsonConvert.SerializeObject(new object[] { nameof(Send), saleDate, timestamp, posNo }));
        }

        /// <summary>
        /// Both Send overloads put the same name first, so a receiver tells them apart only by
        /// array length: five elements here, four in the other.
        /// </summary>
        internal void Send(string shopCode, string saleDate, string timestamp, string posNo)
        {
            _ = QueueMessageAsync(JsonConvert.SerializeObject(new object[] { nameof(Send), shopCode, saleDate, timestamp, posNo }));
        }

        internal void SendPrint(string saleDate, string orderNo)
        {
            _ = QueueMessageAsync(JsonConvert.SerializeObject(new object[] { nameof(SendPrint), saleDate, orderNo }));
        }

        internal void SendPrint(string saleDate, string orderNo, int rowCount)
        {
            // rowCount becomes a JSON number, while the other arguments become JSON strings.
            _ = QueueMessageAsync(JsonConvert.SerializeObject(new object[] { nameof(SendPrint), saleDate, orderNo, rowCount }));
        }

        internal void SendPrint(string saleDate, string orderNo, int rowCount, int tableOrder)
        {
            _ = QueueMessageAsync(JsonConvert.SerializeObject(new object[] { nameof(SendPrint), saleDate, orderNo, rowCount, tableOrder }));
        }

        internal void SendPrint(string saleDate, string orderNo, string lineNo, string receiptType)
        {
            _ = QueueMessageAsync(JsonConvert.SerializeObject(new object[] { nameof(SendPrint), saleDate, orderNo, lineNo, receiptType }));
        }

        internal void SendTableState(string tableCode)
        {
            // Example: SendTableState("T5") queues the text ["SendTableState","T5"].
            _ = QueueMessageAsync(JsonConvert.SerializeObject(new object[] { nameof(SendTableState), tableCode }));
        }

        internal void SendSaleComplete(string saleDate)
        {
            _ = QueueMessageAsync(JsonConvert.SerializeObject(new object[] { nameof(SendSaleComplete), saleDate }));
        }

        internal void SendTableSale(string tableSale)
        {
            _ = QueueMessageAsync(JsonConvert.SerializeObject(new object[] { nameof(SendTableSale), tableSale }));
        }

        internal void SendPaymentSummary(string paymentSummary)
        {
            _ = QueueMessageAsync(JsonConvert.SerializeObject(new object[] { nameof(SendPaymentSummary), paymentSummary }));
        }

        internal void ReqNotice(string header, string reloadCommand, string checksum)
        {
            _ = QueueMessageAsync(JsonConvert.SerializeObject(new object[] { nameof(ReqNotice), header, reloadCommand, checksum }));
        }

        internal async Task ejn(string firstText, string secondText, string thirdText)
        {
            // Unlike the other notices, this one is awaited, so the returned task completes once
            // the message is in the queue.
            await QueueMessageAsync(JsonConvert.SerializeObject(new object[] { nameof(ejn), firstText, secondText, thirdText }));
        }

        internal void AppendLog(string message)
        {
            // The file sits in the application's base directory and is opened in append mode on
            // each call. Earlier lines are kept, and the file is created if it is missing.
            using (StreamWriter writer = new StreamWriter(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, App2.ColumnNames.PendingMessagesFileName()), true))
            {
                writer.WriteLine(message);
                Logger.Write(App2.ColumnNames.PendingMessagePrefix() + message, Logger.LogLevel.Debug, false);
            }
        }

        /// <summary>
        /// Sends queued messages to their target windows, for as long as the application runs.
        /// </summary>
        /// <returns></returns>
        private async Task ProcessQueueAsync()
        {
            Logger.Write(App2.ColumnNames.QueueWaitingMessage(), Logger.LogLevel.Debug, false);

            // Each pass handles at most one message and then waits about 10 ms, so a burst of 50
            // messages takes at least half a second to drain.
            while (true)
            {
                lock (queueOfConfetti)
                {
                    try
                    {
                        if (queueOfConfetti.Count > 0)
                        {
                            Tuple<ECopyDataTargetType, string/*message*/> package = queueOfConfetti.Dequeue();

                            // The window title is the target's enum name with underscores turned
                            // into spaces, so a member named A_B looks for a window titled "A B".
                            var targetSleepenInside =
                                CopyDataSender.FindWindow(null, package.Item1.ToString().Replace('_', ' '));
                            if (targetSleepenInside == IntPtr.Zero)
                            {
                                Logger.Write(string.Format(App2.ColumnNames.WindowNotFoundFormat(), package.Item1), Logger.LogLevel.Error, false);
                                this.AppendLog(message: package.Item2);
                                // continue skips the delay, so the next message is tried at once;
                                // the unsent one is kept only in the pending file.
                                continue;
                            }

                            // DataTag carries the target's numeric enum value, and DataLength is
                            // the string's character count.
                            CopyDataStruct
                            streamsManipulator = new CopyDataStruct
                            {
                                DataTag = (IntPtr)((int)package.Item1),
                                DataLength = package.Item2.Length,
                                DataPayload = package.Item2
                            };
                            Logger.Write(App2.ColumnNames.SendingMessagePrefix() + package.Item2 + App2.ColumnNames.SendingTargetSeparator() + package.Item1.ToString().Replace('_', ' '), Logger.LogLevel.Debug, false);
                            // The call blocks until the target window has handled the message, and
                            // its return value is not checked.
                            CopyDataSender.SendMessage(targetSleepenInside, this.idToIdentifyOKPublisher, 0, ref streamsManipulator);
                        }
                    }
                    catch (Exception e)
                    {
                        // After an exception the already dequeued message is neither requeued nor
                        // written to the pending file.
                        Logger.Write(string.Format(App2.ColumnNames.CopyDataErrorFormat(), e), Logger.LogLevel.Error, false);
                    }
                }

                await Task.Delay(10).ConfigureAwait(true);
            }
        }
        /// <summary>
        /// Sequential layout keeps the fields in their declared order in the block that is
        /// marshaled to the target window.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct CopyDataStruct
        {
            public IntPtr DataTag;
            public int DataLength;
            /// <summary>
            /// The payload is marshaled as a null-terminated ANSI string.
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string DataPayload;
        }
    }
}
