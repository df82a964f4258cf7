using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using App.Records;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using LANNOVIO._Clients._CopyData;
using LANNOVIO._Clients._RestSharp.MiveVo;
using LANNOVIO._Clients._RestSharp.TableQr;
using LANNOVIO._Clients._ZeroMq;
using Records;
using a;

namespace App.Domain
{
    public partial class OrderDispatcher : IDisposable
    {
        #region Singleton
        public static OrderDispatcher GetInstance()
        {
            return lazyInstance.Value;
        }
        #endregion

        #region Start / Stop
        /// <summary>
        /// Creates and registers the database, REST, RabbitMQ and copy-data parts with their
        /// settings from AppState, then starts the QR poll, the QR queue drain and the POS process
        /// watcher. Called once at program start; the loops run until ReleaseResources.
        /// </summary>
        public void Start()
        {
            // Every printer kind names the one installer.
            var installer = new FirebirdSchemaInstaller();
            foreach (ReceiptPrinterKind kind in Enum.GetValues(typeof(ReceiptPrinterKind)))
            {
                databases[kind] = installer;
            }

            restClients[ClientKind.TableQr] = new TableQrApiClient(AppState.ConfigData.GetTableQrUrl());
            restClients[ClientKind.RestApi] = new MiveVoRestClient(AppState.ConfigData.GetMiveVoUrl());

            subscribers[SubscriberKind.TableQr] = new TableQrMessageConsumer(AppState.SchemaNames.GetPosNo());
            subscribers[SubscriberKind.Log] = new LogMessageSubscriber(AppState.ConfigData.GetLogHost());

            copyDataTargets[ECopyDataTargetType.MIVEVO_Program] = new CopyDataSender();

            qrCancellationSource = new CancellationTokenSource();
            Task.Run(() => RunQrPollAsync());
            Task.Run(() => RunQueueDrainAsync());

            var watcher = new ProcessWatcher();
            watcher.owner = this;
            Task.Run(() => watcher.RunProcessWatchAsync());
        }

        public void Dispose()
        {
            ReleaseResources(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Ends the QR poll and the QR queue drain loops.
        /// </summary>
        private static void CancelQrLoops()
        {
            qrCancellationSource.Cancel();
        }

        /// <summary>
        /// Called after the startup flags are reset to their defaults; does nothing.
        /// </summary>
        internal void Refresh()
        {
        }
        #endregion

        #region POS Monitoring
        /// <summary>
        /// Called by the process watcher when the kiosk-active flag turns on while the POS runs;
        /// does nothing.
        /// </summary>
        private void NotifyPosStarted()
        {
        }

        /// <summary>
        /// Called by the process watcher, under syncLock, after the POS process has gone; does
        /// nothing.
        /// </summary>
        private void ResetPosState(bool posTerminated)
        {
        }
        #endregion

        #region Table QR Poll
        /// <summary>
        /// One Table QR poll: the QR orders and the payments the POS has not completed are fetched
        /// and queued for RunQueueDrainAsync. Neither fetch is awaited.
        /// </summary>
        private void RefreshQrItem()
        {
            QueueIncompleteQrOrdersAsync();
            QueueIncompletePaymentsAsync();
        }

        /// <summary>
        /// Queues the shop's QR orders that the POS has not completed.
        /// </summary>
        internal async Task QueueIncompleteQrOrdersAsync()
        {
            try
            {
                QrOrdersShopPosIncompleteResponse response = await ((TableQrApiClient)restClients[ClientKind.TableQr]).SendQrOrdersShopPosIncompleteAsync(new QrOrdersShopPosIncompleteRequest
                {
                    SHOP_CD = AppState.SchemaNames.GetShopCode()
                });

                lock (pendingQrOrders)
                {
                    foreach (var item in response.data)
                    {
                        pendingQrOrders.Enqueue(item);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write(string.Format(ColumnNames.ErrorFormat(), ex), Logger.LogLevel.Error, false);
            }
        }

        /// <summary>
        /// Queues the shop's payments of the current sale date that the POS has not completed.
        /// </summary>
        internal async Task QueueIncompletePaymentsAsync()
        {
            try
            {
                PaymentsPosIncompleteResponse response = await ((TableQrApiClient)restClients[ClientKind.TableQr]).SendPaymentsPosIncompleteAsync(new PaymentsPosIncompleteRequest
                {
                    SHOP_CD = AppState.SchemaNames.GetShopCode(),
                    SALE_DATE = AppState.SchemaNames.GetSaleDate()
                });

                // Unlike the order list, this list has no default and is null when none came.
                if (response.data != null)
                {
                    lock (pendingPayments)
                    {
                        foreach (var item in response.data)
                        {
                            pendingPayments.Enqueue(item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write(string.Format(ColumnNames.ErrorFormat(), ex), Logger.LogLevel.Error, false);
            }
        }
        #endregion

        #region Log Upload
        /// <summary>
        /// Uploads this program's log files to the log server in the background, one upload per
        /// file. A file is sent when its last write day (yyyyMMdd) lies between the first eight
        /// digits of startDate and endDate; an empty bound is open. The log type is not used.
        /// </summary>
        public void UploadLogFiles(string type, string startDate, string endDate)
        {
            string from = LogDay(startDate);
            string to = LogDay(endDate);
            foreach (string path in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, AppDomain.CurrentDomain.FriendlyName + "*.log"))
            {
                string day = File.GetLastWriteTime(path).ToString("yyyyMMdd");
                if ((from.Length > 0 && string.CompareOrdinal(day, from) < 0) || (to.Length > 0 && string.CompareOrdinal(day, to) > 0))
                {
                    continue;
                }

                // The appender writes with a minimal lock, so the file is opened shared.
                using (var reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    Logger.LogFile.TryLog(reader.ReadToEnd());
                }
            }
        }

        private static string LogDay(string date)
        {
            var digits = new System.Text.StringBuilder();
            foreach (char c in date ?? ColumnNames.Empty())
            {
                if (char.IsDigit(c) && digits.Length < 8)
                {
                    digits.Append(c);
                }
            }
            return digits.ToString();
        }
        #endregion

        #region Naver Review
        /// <summary>
        /// Asks the MiveVo server for the review links of one external order and returns them in
        /// the server's order; no review list gives an empty list.
        /// </summary>
        private async Task<List<string>> LoadReviewUrlsAsync(string shopCode, string externalOrderNo)
        {
            var request = new NaverReviewRequestRequest
            {
                ShopCd = shopCode,
                OrderNo = externalOrderNo,
                PosNo = AppState.SchemaNames.GetPosNo(),
                SaleDate = AppState.SchemaNames.GetSaleDate(),
                ServiceId = AppState.SchemaNames.GetServiceId()
            };
            NaverReviewRequestResponse response = await ((MiveVoRestClient)restClients[ClientKind.RestApi]).NaverReviewRequestAsync(request);

            var urls = new List<string>();
            if (response.Data?.ReviewList != null)
            {
                foreach (var review in response.Data.ReviewList)
                {
                    urls.Add(review.ReviewUrl);
                }
            }
            return urls;
        }
        #endregion

        #region Partner Actions A3 - A5
        /// <summary>
        /// Setting-policy request (action A3). The policy values are not kept; only the required
        /// DATA block is checked.
        /// </summary>
        private JObject HandleSettingPolicyRequest(JObject request)
        {
            return ReplyAfterRequiredCheck<SettingPolicyRequest, SettingPolicyResponse>(request, r => r.DATA != null);
        }

        /// <summary>
        /// Print request (action A4). Only the required PRINT_HEX_DATA is checked; nothing is
        /// printed.
        /// </summary>
        private JObject HandlePrintRequest(JObject request)
        {
            return ReplyAfterRequiredCheck<ReqPrintRequest, ReqPrintResponse>(request, r => r.DATA != null && !StringExtensions.IsNullOrEmpty(r.DATA.PRINT_HEX_DATA));
        }

        /// <summary>
        /// Answers a request whose only rule is that its required values are present.
        /// </summary>
        private JObject ReplyAfterRequiredCheck<TRequest, TResponse>(JObject request, Func<TRequest, bool> hasRequired)
            where TRequest : LannoVioZeroMqRequest
            where TResponse : LannoVioZeroMqResponse, new()
        {
            EOKDcResultCode resultCode = EOKDcResultCode.SUCCESS;
            try
            {
                TRequest typedRequest = request.ToObject<TRequest>();
                var response = new TResponse();
                response.COMMAND = typedRequest.COMMAND;
                response.DIRECTION = ColumnNames.ResponseDirection();
                response.EXTERNAL_CODE = typedRequest.EXTERNAL_CODE;
                response.MSG_UID = typedRequest.MSG_UID;
                if (!hasRequired(typedRequest))
                {
                    resultCode = EOKDcResultCode.전문_필수값_없음;
                }
                response.RESULT_CODE = ((int)resultCode).ToString(ColumnNames.ResultCodeFormat());
                response.RESULT_MSG = resultCode.ToString().Replace('_', ' ');
                return JObject.FromObject(response, new JsonSerializer { NullValueHandling = NullValueHandling.Ignore });
            }
            catch (JsonSerializationException ex)
            {
                Logger.Write(string.Format(ColumnNames.ErrorLogFormat(), ex), Logger.LogLevel.Error, false);
                resultCode = EOKDcResultCode.JSON_파싱_에러;
            }
            catch (Exception ex)
            {
                Logger.Write(string.Format(ColumnNames.ErrorLogFormat(), ex), Logger.LogLevel.Error, false);
                resultCode = EOKDcResultCode.Unknown_Error;
            }
            return BuildActionErrorReply(request, resultCode);
        }

        /// <summary>
        /// Store-information request (action A5): the reply carries the store data read from the
        /// POS database.
        /// </summary>
        private async Task<JObject> HandleStoreInfoRequestAsync(JObject request)
        {
            EOKDcResultCode resultCode = EOKDcResultCode.SUCCESS;
            try
            {
                StoreInfoRequest storeRequest = request.ToObject<StoreInfoRequest>();
                var storeResponse = new StoreInfoResponse();
                storeResponse.COMMAND = storeRequest.COMMAND;
                storeResponse.DIRECTION = ColumnNames.ResponseDirection();
                storeResponse.EXTERNAL_CODE = storeRequest.EXTERNAL_CODE;
                storeResponse.MSG_UID = storeRequest.MSG_UID;
                storeResponse.DATA = await ((FirebirdSchemaInstaller)databases[ReceiptPrinterKind.Database]).LoadStoreInfoAsync();
                storeResponse.RESULT_CODE = ((int)resultCode).ToString(ColumnNames.ResultCodeFormat());
                storeResponse.RESULT_MSG = resultCode.ToString().Replace('_', ' ');
                return JObject.FromObject(storeResponse, new JsonSerializer { NullValueHandling = NullValueHandling.Ignore });
            }
            catch (JsonSerializationException ex)
            {
                Logger.Write(string.Format(ColumnNames.ErrorLogFormat(), ex), Logger.LogLevel.Error, false);
                resultCode = EOKDcResultCode.JSON_파싱_에러;
            }
            catch (Exception ex)
            {
                Logger.Write(string.Format(ColumnNames.ErrorLogFormat(), ex), Logger.LogLevel.Error, false);
                resultCode = EOKDcResultCode.Unknown_Error;
            }
            return BuildActionErrorReply(request, resultCode);
        }

        /// <summary>
        /// The reply after a failed parse: the echo fields are read from the raw request.
        /// </summary>
        private static JObject BuildActionErrorReply(JObject request, EOKDcResultCode resultCode)
        {
            var errorResponse = new LannoVioZeroMqResponse();
            errorResponse.COMMAND = request[ColumnNames.CommandKey()]?.ToString();
            errorResponse.DIRECTION = ColumnNames.ResponseDirection();
            errorResponse.EXTERNAL_CODE = request[ColumnNames.ExternalCodeKey()]?.ToString();
            errorResponse.MSG_UID = request[ColumnNames.MessageUidKey()]?.ToString();
            errorResponse.RESULT_CODE = ((int)resultCode).ToString(ColumnNames.ResultCodeFormat());
            errorResponse.RESULT_MSG = resultCode.ToString().Replace('_', ' ');
            return JObject.FromObject(errorResponse, new JsonSerializer { NullValueHandling = NullValueHandling.Ignore });
        }
        #endregion

        #region Native Commands
        // DispatchAsync's handlers. Each one does nothing and the reply is the empty text.

        private Task<JObject> ProcessFullRequestAsync(JObject request)
        {
            return Task.FromResult<JObject>(null);
        }

        private Task HandleSignInAsync(JObject data)
        {
            return Task.CompletedTask;
        }

        private Task HandleSaleAmountListAsync(JObject data)
        {
            return Task.CompletedTask;
        }

        private Task HandleCashIcSignUpAsync(JObject data)
        {
            return Task.CompletedTask;
        }

        private void HandleSaleComplete(JObject data)
        {
        }

        private Task<JObject> HandleConfigRequestAsync(JObject data)
        {
            return Task.FromResult<JObject>(null);
        }

        private Task<JObject> HandlePos20ListAsync(JObject data)
        {
            return Task.FromResult<JObject>(null);
        }

        private void HandlePos20PayResult(JObject data)
        {
        }

        private void HandleOnlinePgList(JObject data)
        {
        }
        #endregion
    }
}
