/*
 * Holds the order dispatcher's background loops and its order checks. One loop refreshes QR items
 * every three minutes. A second loop drains the queued QR orders and payments one at a time into
 * the till. A third loop watches the POS and HTTP server processes and resets POS state when the
 * POS exits. Both the drain loop and the POS reset take syncLock, so they never run at the same
 * time. Helper classes format employee-call and check messages for publishing. Async checks ask
 * the Firebird database whether an incoming order or return may go ahead.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using App.Records;
using LANNOVIO._Clients._CopyData;
using LANNOVIO._Clients._RestSharp.TableQr;
using LANNOVIO._Clients._ZeroMq;
using a;

namespace App.Domain
{
    public partial class OrderDispatcher
    {
        #region Singleton
        /// <summary>
        /// Built on first access to Value; Lazy's default mode runs the factory once even when
        /// several threads race on it.
        /// </summary>
        private static readonly Lazy<OrderDispatcher> lazyInstance = new Lazy<OrderDispatcher>(() => new OrderDispatcher());
        #endregion

        #region Member Variables
        /// <summary>
        /// The registries below are static, so every dispatcher shares them, and each holds one
        /// client per kind. A lookup by indexer, such as databases[ReceiptPrinterKind.Database],
        /// throws KeyNotFoundException if that kind has no entry yet.
        /// </summary>
        private static readonly Dictionary<ECopyDataTargetType, CopyDataClient> copyDataTargets = new Dictionary<ECopyDataTargetType, CopyDataClient>();

        private static readonly Dictionary<ReceiptPrinterKind, FirebirdDataAccess> databases = new Dictionary<ReceiptPrinterKind, FirebirdDataAccess>();
        private static readonly Dictionary<ClientKind, RestClientBase> restClients = new Dictionary<ClientKind, RestClientBase>();
        private static readonly Dictionary<SubscriberKind, RabbitMqSubscriber> subscribers = new Dictionary<SubscriberKind, RabbitMqSubscriber>();
        private static readonly Dictionary<BroadcastKind, BroadcastClient> broadcastClients = new Dictionary<BroadcastKind, BroadcastClient>();

        /// <summary>
        /// This source is shared by all ProcessWatcher instances. Once cancelled it stays
        /// cancelled, so a stopped POS watch cannot be restarted through it.
        /// </summary>
        private static readonly CancellationTokenSource posWatchCancellationSource = new CancellationTokenSource();
        #endregion

        #region Qr Order Monitoring
        /// <summary>
        /// Polls on a fixed three-minute cycle. A pass does no work while QR ordering is disabled
        /// or no sale date is set, but the loop keeps waiting and re-checking.
        /// </summary>
        private async Task RunQrPollAsync()
        {
            // Gives the caller a short head start before the first log line and poll.
            await Task.Delay(100);

            Logger.Write("QR MONITORING START", Logger.LogLevel.Info, false);

            while (!qrCancellationSource.IsCancellationRequested)
            {
                try
                {
                    // An empty sale date string counts as no open business day, so no refresh
                    // happens.
                    if (AppState.ConfigData.IsQrOrderEnabled() && AppState.SchemaNames.GetSaleDate().Length > 0)
                    {
                        RefreshQrItem();
                    }

                    // 180000 ms is 3 minutes. On cancellation this Delay throws, the catch below
                    // logs it, and then the while condition ends the loop.
                    await Task.Delay(180000, qrCancellationSource.Token);
                }
                catch (Exception e)
                {
                    Logger.Write($"{e}", Logger.LogLevel.Fail, false);
                }
            }

            Logger.Write("QR MONITORING TERMINATED", Logger.LogLevel.Info, false);
        }

        /// <summary>
        /// Drains at most one QR order and one payment per pass, then waits 100 ms, so a backlog of
        /// N items takes at least about N × 100 ms to clear. The outer syncLock lock keeps a drain
        /// pass from running while the POS watcher resets POS state under the same lock.
        /// </summary>
        private async Task RunQueueDrainAsync()
        {
            Logger.Write("QR MONITORING Queue START", Logger.LogLevel.Info, false);

            while (!qrCancellationSource.IsCancellationRequested)
            {
                try
                {
                    // The lock order is always syncLock first and then the queue's own lock. The
                    // POS watcher takes only syncLock, so the two cannot deadlock over these
                    // locks.
                    lock (syncLock)
                    {
                        lock (pendingQrOrders)
                        {
                            if (pendingQrOrders.Count > 0)
                            {
                                var item = pendingQrOrders.Dequeue();
                                // Waiting synchronously is needed here because await is not
                                // allowed inside a lock; the thread stays blocked until the till
                                // send finishes. If the send throws, the failure is logged and the
                                // item goes back at the end of the queue for a later pass.
                                Task ret = ProcessQrOrderAsync(item);
                                try
                                {
                                    ret.Wait();
                                }
                                catch (Exception e)
                                {
                                    pendingQrOrders.Enqueue(item);
                                    Logger.Write($"{e}", Logger.LogLevel.Fail, false);
                                }
                            }
                        }

                        // Payments follow the same rule as QR orders: one item per pass, a
                        // synchronous wait, and a re-enqueue at the back on failure. In one pass a
                        // QR order is therefore always sent before a payment.
                        lock (pendingPayments)
                        {
                            if (pendingPayments.Count > 0)
                            {
                                var item = pendingPayments.Dequeue();
                                Task ret = ProcessPaymentAsync(item);
                                try
                                {
                                    // Wait wraps a failure from the task in an AggregateException,
                                    // so the logged text is the wrapper's, with the real exception
                                    // inside it.
                                    ret.Wait();
                                }
                                catch (Exception e)
                                {
                                    pendingPayments.Enqueue(item);
                                    Logger.Write($"{e}", Logger.LogLevel.Fail, false);
                                }
                            }
                        }
                    }

                    // A cancelled delay throws into the catch below. The loop then sees the
                    // cancellation flag and exits.
                    await Task.Delay(100, qrCancellationSource.Token);
                }
                catch (Exception e)
                {
                    Logger.Write($"{e}", Logger.LogLevel.Fail, false);
                }
            }

            Logger.Write("QR MONITORING Queue TERMINATED", Logger.LogLevel.Info, false);
        }
        #endregion

        #region POS Monitoring
        /// <summary>
        /// Watches the POS and kiosk every 300 ms and re-reads its settings on each pass, so a
        /// changed setting takes effect within one pass. The owner must be set before
        /// RunProcessWatchAsync starts, because it is dereferenced for sharedMemory, syncLock and
        /// the reset calls.
        /// </summary>
        private sealed class ProcessWatcher
        {
            /// <summary>
            /// Goes from 0 to 1 the first time an HTTP server process is seen while the POS runs,
            /// and never goes back to 0 in this code.
            /// </summary>
            public int alertStage;
            public OrderDispatcher owner;

            internal async Task RunProcessWatchAsync()
            {
                Logger.Write("POS MONITORING START", Logger.LogLevel.Info, false);

                // Holds the kiosk flag from the previous pass, so a switch from inactive to active
                // can be detected.
                bool wasKioskActive = false;

                while (!posWatchCancellationSource.IsCancellationRequested)
                {
                    try
                    {
                        // Standalone is on when the setting equals ZeroValue. External order is on
                        // when its setting equals EnabledValue.
                        AppState.ConfigData.SetStandalone(Logger.ReadSetting(ColumnNames.OptionSection(), ColumnNames.StandaloneKey()) == ColumnNames.ZeroValue());
                        AppState.ConfigData.SetExternalOrder(Logger.ReadSetting(ColumnNames.OptionSection(), ColumnNames.ExternalOrderKey()) == ColumnNames.EnabledValue());
                        AppState.SchemaNames.SetShopCode(Logger.ReadSetting(ColumnNames.PosSection(), ColumnNames.ShopCodeKey()));

                        AppState.SchemaNames.SetPosNo(Logger.ReadSetting(ColumnNames.PosSection(), ColumnNames.PosNoKey()));

                        AppState.SchemaNames.SetTerminalId(Logger.ReadSetting(ColumnNames.PosSection(), ColumnNames.TerminalKey()));

                        AppState.SchemaNames.SetPosPath(Logger.ReadSetting(ColumnNames.PosSection(), ColumnNames.PosPathKey()));

                        bool isKioskActive = Logger.ReadSetting(ColumnNames.OptionSection(), ColumnNames.KioskActiveKey()) == ColumnNames.EnabledValue();

                        Process[] posProcesses = Process.GetProcessesByName(ColumnNames.PosProcessName());
                        Process[] httpServerProcesses = Process.GetProcessesByName(ColumnNames.HttpServerProcessName());

                        // In standalone mode the POS is treated as alive whatever processes exist,
                        // and no process is killed.
                        if (AppState.ConfigData.IsStandalone())
                        {
                            AppState.SchemaNames.SetPosAlive(true);
                        }
                        else if (posProcesses.Length > 0)
                        {
                            // Set only on a change, so this write happens once each time the POS
                            // comes up.
                            if (!AppState.SchemaNames.IsPosAlive())
                            {
                                AppState.SchemaNames.SetPosAlive(true);
                            }


                            if (httpServerProcesses.Length > 0)
                            {
                                if (alertStage == 0)
                                    alertStage = 1;

                                if (owner.sharedMemory != null)
                                {
                                    try
                                    {
                                        var kioskRecord = default(SharedMemoryBuffer.SharedRecord);
                                        // The kiosk writes its termination time into shared memory
                                        // as text, and Read reports whether a record was obtained.
                                        if (owner.sharedMemory.Read(ref kioskRecord))
                                        {
                                            var kioskTerminatedTime = Logger.ToText(kioskRecord.PathBytes);

                                            // The HTTP servers are killed when the kiosk flag is
                                            // off or the stored time is more than 60 seconds old.
                                            // For example, a time of 10:00:00 read at 10:01:05 is
                                            // 65 s old, so they are killed. A string that fails
                                            // ParseExact throws and is logged by the catch below
                                            // at Info level.
                                            if (!isKioskActive || DateTime.Now - DateTime.ParseExact(kioskTerminatedTime, ColumnNames.TimestampFormat(), CultureInfo.InvariantCulture) > TimeSpan.FromSeconds(60))
                                            {
                                                foreach (var process in httpServerProcesses)
                                                {
                                                    process.Kill();
                                                    Logger.Write($"{process.ProcessName} KILLED. KIOSK WAS TERMINATED MORE THAN 1 MINUTE. ({kioskTerminatedTime})", Logger.LogLevel.Error, false);
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        Logger.Write($"KIOSK STATUS READ ERROR : {e}", Logger.LogLevel.Info, false);
                                    }
                                }
                            }

                            // Fires only on the pass where the kiosk flag turns from off to on
                            // while a POS process exists. A flag that stays on does not fire
                            // again.
                            if (!wasKioskActive && isKioskActive)
                            {
                                owner.NotifyPosStarted();
                                Logger.Write(ColumnNames.PosStartedMessage(), Logger.LogLevel.Debug, false);
                                MainForm.PublishFrames(ColumnNames.PosStartedTopic(), ColumnNames.PosStartedFrame(), ColumnNames.DefaultCode());
                            }
                        }
                        else if (AppState.SchemaNames.IsPosAlive())
                        {
                            if (httpServerProcesses.Length > 0)
                            {
                                // Waits briefly before killing the HTTP servers left behind by the
                                // POS.
                                await Task.Delay(100);

                                foreach (var process in httpServerProcesses)
                                {
                                    process.Kill();
                                    Logger.Write($"{process.ProcessName} KILLED. POS WAS TERMINATED MORE THAN 1 MINUTE.", Logger.LogLevel.Error, false);
                                }
                            }

                            // Taken under syncLock so the reset cannot overlap a queue drain pass
                            // that is sending to the till.
                            lock (owner.syncLock)
                            {
                                AppState.SchemaNames.SetPosAlive(false);
                                // Clearing the kiosk flag in settings means a later kiosk start is
                                // seen as a fresh off-to-on change.
                                Logger.WriteSetting(ColumnNames.OptionSection(), ColumnNames.KioskActiveKey(), ColumnNames.InactiveValue());

                                owner.ResetPosState(true);
                            }
                        }

                        // Updated on every pass, whichever branch ran.
                        wasKioskActive = isKioskActive;

                        // Releases the Process handles from GetProcessesByName once this pass is
                        // done with them.
                        foreach (var process in posProcesses.Concat(httpServerProcesses))
                        {
                            process.Dispose();
                        }

                        await Task.Delay(300, posWatchCancellationSource.Token);

                        httpServerProcesses = null;
                    }
                    catch (Exception e)
                    {
                        Logger.Write($"{e}", Logger.LogLevel.Fail, false);
                    }
                }

                Logger.Write("POS MONITORING TERMINATED", Logger.LogLevel.Info, false);
            }
        }
        #endregion

        #region Employee Call
        /// <summary>
        /// Bundles an employee call request with its table state and call id, for
        /// EmployeeCallSender to format.
        /// </summary>
        private sealed class CallEmployeeContext
        {
            public CallEmployeeRequest CallRequest;
            public TableStateInfoResponse.TableStateInfoData TableInfo;
            public string CallId;
        }

        private sealed class EmployeeCallSender
        {
            public string TopicTarget;
            public CallEmployeeContext Call;

            /// <summary>
            /// Builds a message of six fields joined by FieldSeparator: command, external code,
            /// table, request time, message text and call id. The table field is the group name and
            /// table name from the first TABLEUSE entry, so TABLEUSE needs at least one entry or
            /// indexing throws. The message is published on LogTopicPrefix plus TopicTarget, with
            /// the request's MSG_UID.
            /// </summary>
            internal void SendCallLog()
            {
                var separator = ColumnNames.FieldSeparator();
                var table = Call.TableInfo.TABLEUSE[0];
                var message = Call.CallRequest.COMMAND + separator
                    + Call.CallRequest.EXTERNAL_CODE + separator
                    + table.TABLE_GR_NM + ColumnNames.TableNameSeparator() + table.TABLE_NM + separator
                    + Call.CallRequest.DATA.REQUEST_TIME + separator
                    + Call.CallRequest.DATA.MESSAGE + separator
                    + Call.CallId;

                MainForm.PublishFrames(ColumnNames.LogTopicPrefix() + TopicTarget, message, Call.CallRequest.MSG_UID);
            }
        }

        private sealed class EmployeeCheckContext
        {
            public CallEmployeeCheckRequest CheckRequest;
        }

        private sealed class EmployeeCheckSender
        {
            public string TopicTarget;
            public EmployeeCheckContext Check;

            internal void SendCheckLog()
            {
                var separator = ColumnNames.FieldSeparator();
                // Only the command and the checked UUID are sent, and the message ends with a
                // trailing separator.
                var message = Check.CheckRequest.COMMAND + separator + Check.CheckRequest.DATA.CHECKED_UUID + separator;

                MainForm.PublishFrames(ColumnNames.LogTopicPrefix() + TopicTarget, message, Check.CheckRequest.MSG_UID);
            }
        }
        #endregion

        /// <summary>
        /// Returns true right away for NoCheckValue. Otherwise it asks the database up to four
        /// times, passing sequence numbers 1 to 4 formatted with SequenceFormat. It returns true at
        /// the first code that is neither empty nor FailureValue, and false if all four fail.
        /// </summary>
        internal static async Task<bool> CheckPosNoAsync(string posNo)
        {
            if (posNo == ColumnNames.NoCheckValue())
                return true;

            var database = (FirebirdSchemaInstaller)databases[ReceiptPrinterKind.Database];
            for (int attempt = 0; attempt < 4; ++attempt)
            {
                var retCode = await database.GetProductTypeAsync(posNo, (attempt + 1).ToString(ColumnNames.SequenceFormat()), ColumnNames.DefaultCode());

                if (!StringExtensions.IsNullOrEmpty(retCode) && retCode != ColumnNames.FailureValue())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Runs its checks in a fixed order and returns the first failing code, or SUCCESS. The
        /// steps are POS number, field lengths, the four payment lists, table occupancy and
        /// duplicate orders. An empty POS_NO is filled in from app state, so the caller's request
        /// is changed.
        /// </summary>
        private static async Task<EOKDcResultCode> ValidateReqOrderAsync(ReqOrderRequest request)
        {
            var database = (FirebirdSchemaInstaller)databases[ReceiptPrinterKind.Database];
            if (StringExtensions.IsNullOrEmpty(request.DATA.POS_NO))
            {
                request.DATA.POS_NO = AppState.SchemaNames.GetPosNo();
            }
            else
            {
                var result = await database.HasMatchingRowsAsync(request.SHOP_CD, request.DATA.POS_NO);
                if (!result)
                {
                    Logger.Write("外部受付番号端末番号チェック 失敗", Logger.LogLevel.Fail, false);
                    return EOKDcResultCode.주문_접수_실패;
                }
            }

            // Length limits: an external order number up to 30 characters, a sequence up to 4, and
            // a kitchen memo up to 4000. Payment entries below allow up to 32 for an approval
            // number and 8 for an approval date.
            if (request.DATA.EXTERNAL_ORDER_NO.Length > 30 || request.DATA.EXTERNAL_ORDER_SEQ.Length > 4 || request.DATA.KITCHEN_MEMO.Length > 4000)
            {
                Logger.Write("External Order Nos Length Exceed", Logger.LogLevel.Fail, false);
                return EOKDcResultCode.주문_접수_실패;
            }

            foreach (var card in request.DATA.CARD_INFO)
            {
                if (card.APPR_DC_NO.Length > 32 || card.APPR_DC_DATE.Length > 8)
                {
                    Logger.Write("Card Info Length Exceed", Logger.LogLevel.Fail, false);
                    return EOKDcResultCode.주문_접수_실패;
                }
            }

            foreach (var cash in request.DATA.CASH_INFO)
            {
                if (cash.APPR_DC_NO.Length > 32 || cash.APPR_DC_DATE.Length > 8)
                {
                    Logger.Write("Cash Info Length Exceed", Logger.LogLevel.Fail, false);
                    return EOKDcResultCode.주문_접수_실패;
                }
            }

            foreach (var easypay in request.DATA.EASYPAY_INFO)
            {
                if (easypay.APPR_DC_NO.Length > 32 || easypay.APPR_DC_DATE.Length > 8)
                {
                    Logger.Write("Easypay Info Length Exceed", Logger.LogLevel.Fail, false);
                    return EOKDcResultCode.주문_접수_실패;
                }
            }

            foreach (var onlinePg in request.DATA.ONLINE_PG_INFO)
            {
                if (onlinePg.APPR_DC_NO.Length > 32 || onlinePg.APPR_DC_DATE.Length > 8)
                {
                    Logger.Write("Online PG Info Length Exceed", Logger.LogLevel.Fail, false);
                    return EOKDcResultCode.주문_접수_실패;
                }
            }

            // The table check runs only when settings entry 204 converts to 1, or ZeroValue when
            // it is absent, and the service is not the table-order service.
            if (ObjectExtensions.ToInt(LookupExtensions.GetValueOrDefault(AppState.SchemaNames.Settings(), 204) ?? ColumnNames.ZeroValue()) == 1 && request.EXTERNAL_SERVICE != ColumnNames.TableOrderService())
            {
                // A row count of -1 fails. A count of 0 passes. A count of 1 passes only if
                // EXTERNAL_CODE contains the primary or secondary external code. Two or more rows
                // always fail as a table in use.
                switch (await database.CountRowsAsync(request.SHOP_CD, request.DATA.TABLE_CD))
                {
                    case -1:
                        return EOKDcResultCode.존재하지_않는_테이블;
                    case 0:
                        break;
                    case 1:
                        if (!StringExtensions.ContainsAny(request.EXTERNAL_CODE, new[] { ColumnNames.PrimaryExternalCode(), ColumnNames.SecondaryExternalCode() }, ColumnNames.Separator()))
                        {
                            return EOKDcResultCode.사용중인_테이블;
                        }
                        break;
                    default:
                        return EOKDcResultCode.사용중인_테이블;
                }
            }

            // The duplicate check is skipped for the primary external code and for commands that
            // contain SkipCheckCommand.
            if (request.EXTERNAL_CODE != ColumnNames.PrimaryExternalCode() && !request.COMMAND.Contains(ColumnNames.SkipCheckCommand()))
            {
                var result = await database.FindMatchingOrderAsync(request.DATA.EXTERNAL_ORDER_SEQ, request.DATA.TABLE_CD, request.DATA.EXTERNAL_ORDER_NO, request.DATA.ORDER_NO, request.SHOP_CD, AppState.SchemaNames.GetSaleDate());

                // Codes -1, -2, -4 and -5 each map to their own failure. A result of -3 fails
                // unless the table is the shared table code. Any other result, including 0 or a
                // positive value, falls through to SUCCESS.
                switch (result)
                {
                    case -1:
                        return EOKDcResultCode.제휴사_주문_번호_중복;
                    case -2:
                        return EOKDcResultCode.중복_주문;
                    case -3:
                        if (request.DATA.TABLE_CD != ColumnNames.SharedTableCode())
                        {
                            return EOKDcResultCode.이미_주문이_된_테이블;
                        }
                        break;
                    case -4:
                        return EOKDcResultCode.주문_번호_오류;
                    case -5:
                        return EOKDcResultCode.데이터_조회_오류;
                }
            }

            return EOKDcResultCode.SUCCESS;
        }

        /// <summary>
        /// The database call returns a number. -1 and -2 map to the two refusal codes, and any
        /// other value, negative ones included, counts as SUCCESS.
        /// </summary>
        private static async Task<EOKDcResultCode> ValidateReturnOrderAsync(ReqReturnRequest request)
        {
            var database = (FirebirdSchemaInstaller)databases[ReceiptPrinterKind.Database];

            var result = await database.SaveMasterRecordAsync(request.SHOP_CD, request.DATA.EXTERNAL_ORDER_DATE, request.DATA.EXTERNAL_ORDER_NO, request.EXTERNAL_CODE);

            switch (result)
            {
                case -1:
                    return EOKDcResultCode.반품_불가;
                case -2:
                    return EOKDcResultCode.기_반품_완료건;
                default:
                    return EOKDcResultCode.SUCCESS;
            }
        }
    }
}
