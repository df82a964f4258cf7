/*
 * Handles employee-call requests and sends order and sale notifications outward. CallEmployeeAsync
 * turns an incoming JObject into a CallEmployeeRequest, checks its required fields and hands it to
 * BroadcastEmployeeCallAsync. That method fills in defaults, loads the table state, works out the
 * target POS numbers and runs one EmployeeCallSender per POS, all sharing one CallEmployeeContext.
 * The remaining methods each build a single request from a report or result, from AppState and
 * from database rows. They send it through CallbackSender or the table QR REST client found in
 * restClients, and read data through the Firebird installer held in databases.
 */
using a;
using App.Records;
using Records;
using LANNOVIO._Clients._RestSharp.TableQr;
using LANNOVIO._Clients._ZeroMq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace App.Domain
{
    public partial class OrderDispatcher
    {
        /// <summary>
        /// Expects callRequest.DATA to be non-null, because it is dereferenced without a check.
        /// CallEmployeeAsync guarantees this. The method also changes the request in place: it
        /// fills in missing defaults and may replace a null POS_NOs with an empty list.
        /// </summary>
        public async Task<EOKDcResultCode> BroadcastEmployeeCallAsync(CallEmployeeRequest callRequest)
        {
            // A single context object is shared by every sender created below, so all of them
            // carry the same request, table snapshot and call id.
            var context = new CallEmployeeContext();
            context.CallRequest = callRequest;
            var resultCode = EOKDcResultCode.SUCCESS;


            if (StringExtensions.IsNullOrEmpty(callRequest.EXTERNAL_CODE))
            {
                callRequest.EXTERNAL_CODE = ColumnNames.fcx();
            }

            if (StringExtensions.IsNullOrEmpty(callRequest.DATA.REQUEST_TIME))
            {
                callRequest.DATA.REQUEST_TIME = DateTime.Now.ToString(ColumnNames.etg());
            }

            // The table state is read through the database registered under the default
            // printer kind, and it is stored on the context so each sender sees the same snapshot.
            TableStateInfoResponse.TableStateInfoData tableState = await ((FirebirdSchemaInstaller)databases[ReceiptPrinterKind.Database]).LoadTableStateAsync(callRequest.SHOP_CD, callRequest.DATA.TABLE_CD);
            context.TableInfo = tableState;

            // An unknown table does not stop the broadcast. The error code is recorded and
            // returned, but a placeholder TABLEUSE row is added so that senders still find a row
            // with group and table names.
            if (tableState.TABLEUSE.Count == 0)
            {
                resultCode = EOKDcResultCode.존재하지_않는_테이블;
                tableState.TABLEUSE.Add(new TableStateInfoResponse.TableStateInfoData.TableUse
                {
                    TABLE_GR_NM = ColumnNames.fmj(),
                    TABLE_NM = ColumnNames.fmj()
                });
            }

            List<string> posNos;
            // The null-coalescing assignment replaces a missing POS_NOs with an empty list before
            // counting it, so the Contains check below cannot hit null. There are three cases. An
            // empty list means only this POS. A list containing the fct value means every known
            // POS. Anything else is used exactly as given.
            if ((callRequest.DATA.POS_NOs ?? (callRequest.DATA.POS_NOs = new List<string>())).Count == 0)
            {
                posNos = new List<string>
                {
                    AppState.SchemaNames.GetPosNo()
                };
            }
            else if (callRequest.DATA.POS_NOs.Contains(ColumnNames.fct()))
            {
                posNos = AppState.SchemaNames.GetAllPosNos();
            }
            else
            {
                posNos = callRequest.DATA.POS_NOs;
            }

            // One id is generated per broadcast, not per POS, so the messages sent to several POS
            // terminals share it.
            context.CallId = Guid.NewGuid().ToString();

            foreach (var posNo in posNos)
            {
                var sender = new EmployeeCallSender();
                sender.Call = context;
                sender.TopicTarget = posNo;
                // Each send runs on the thread pool, but it is awaited before the next POS starts,
                // so the sends happen one after another. An exception thrown by SendCallLog
                // surfaces at this await and skips the remaining POS numbers.
                await Task.Run(new Action(sender.SendCallLog));
            }

            return resultCode;
        }


        public async Task<JObject> CallEmployeeAsync(JObject request)
        {
            // Declared outside the try block so that the catch blocks can set it for the fallback
            // response built after them.
            EOKDcResultCode resultCode;
            try
            {
                // ToObject throws JsonSerializationException when field types do not match. That
                // case is mapped below to JSON_파싱_에러 instead of Unknown_Error.
                CallEmployeeRequest callEmployeeRequest = request.ToObject<CallEmployeeRequest>();
                CallEmployeeResponse callEmployeeResponse = new CallEmployeeResponse
                {
                    COMMAND = callEmployeeRequest.COMMAND,
                    DIRECTION = ColumnNames.exb(),
                    EXTERNAL_CODE = callEmployeeRequest.EXTERNAL_CODE,
                    MSG_UID = callEmployeeRequest.MSG_UID
                };



                // Short-circuit order matters here. DATA is checked for null before TABLE_CD and
                // MESSAGE are read from it, and BroadcastEmployeeCallAsync is reached only once
                // all four values are present.
                if (StringExtensions.IsNullOrEmpty(callEmployeeRequest.SHOP_CD) || callEmployeeRequest.DATA == null || StringExtensions.IsNullOrEmpty(callEmployeeRequest.DATA.TABLE_CD) || StringExtensions.IsNullOrEmpty(callEmployeeRequest.DATA.MESSAGE))
                {
                    resultCode = EOKDcResultCode.전문_필수값_없음;
                }
                else
                {
                    resultCode = await BroadcastEmployeeCallAsync(callEmployeeRequest);


                }

                callEmployeeResponse.RESULT_CODE = ((int)resultCode).ToString(ColumnNames.fcn());
                // The message is the enum member's name with underscores turned into spaces. For
                // example, Unknown_Error becomes "Unknown Error".
                callEmployeeResponse.RESULT_MSG = resultCode.ToString().Replace('_', ' ');
                // Null properties are left out of the JSON instead of being written as null.
                return JObject.FromObject(callEmployeeResponse, new JsonSerializer
                {
                    NullValueHandling = NullValueHandling.Ignore
                });
            }
            catch (JsonSerializationException ex)
            {
                Logger.Write(string.Format(ColumnNames.emx(), ex), Logger.LogLevel.Error, false);
                resultCode = EOKDcResultCode.JSON_파싱_에러;
            }
            catch (Exception ex)
            {
                Logger.Write(string.Format(ColumnNames.emx(), ex), Logger.LogLevel.Error, false);
                resultCode = EOKDcResultCode.Unknown_Error;
            }

            // This is reached only when an exception was caught, because the success path returns
            // inside the try block. The fields are read straight from the raw JObject, since
            // deserialization may be the thing that failed.
            LannoVioZeroMqResponse errorResponse = new LannoVioZeroMqResponse();
            // The JObject indexer returns null for a missing key, so ?. gives a null field that
            // NullValueHandling.Ignore then leaves out of the response.
            errorResponse.COMMAND = request[ColumnNames.euw()]?.ToString();
            errorResponse.DIRECTION = ColumnNames.exb();
            errorResponse.EXTERNAL_CODE = request[ColumnNames.evj()]?.ToString();
            errorResponse.MSG_UID = request[ColumnNames.eud()]?.ToString();
            errorResponse.RESULT_CODE = ((int)resultCode).ToString(ColumnNames.fcn());
            errorResponse.RESULT_MSG = resultCode.ToString().Replace('_', ' ');
            return JObject.FromObject(errorResponse, new JsonSerializer
            {
                NullValueHandling = NullValueHandling.Ignore
            });
        }
        /// <summary>
        /// Reports one partial payment. PAY_AMT is APPR_REQ_AMT converted to a double and formatted
        /// with the fmo pattern, and payType is passed through unchanged.
        /// </summary>
        public async Task SendPartialSaleCallbackAsync(ReportData report, ReqOrderRequest.ReqOrderData.PaymentInfo paymentInfo, string payType)
        {
            // The second argument selects the callback target. Here it is the ems value, while
            // requestSendUpdateOrder passes each configured external code instead.
            await CallbackSender.SendCallbackAsync(new OrderSalePartialCallback
            {
                COMMAND = ColumnNames.fmn(),
                DIRECTION = ColumnNames.exb(),
                SHOP_CD = report.GetHeader().GetShopCode(),
                DATA = new OrderSalePartialCallback.OrderSalePartailData
                {
                    EXTERNAL_ORDER_NO = report.GetTableQrSettings().GetExternalOrderNo(),
                    ORDER_NO = report.GetHeader().GetOrderNo(),
                    PAY_AMT = string.Format(ColumnNames.fmo(), ObjectExtensions.ToDouble(paymentInfo.APPR_REQ_AMT)),
                    PAY_TYPE = payType,
                    TABLE_CD = report.GetHeader().GetTableCode(),
                    CORNER_CD = paymentInfo.CORNER_CD
                }
            }, ColumnNames.ems());
        }
        /// <summary>
        /// Sends a status callback for the current shop carrying the given status string unchanged.
        /// </summary>
        public async Task postTableOrderStatus(string status)
        {
            await CallbackSender.SendCallbackAsync(new StatusCallback
            {
                COMMAND = ColumnNames.euy(),
                DIRECTION = ColumnNames.exb(),
                SHOP_CD = AppState.SchemaNames.GetShopCode(),
                STATUS = status
            }, ColumnNames.ems());
        }
        /// <summary>
        /// 큐알 주문 전송 API
        /// </summary>
        public async Task requestSendTableOrder(QrOrdersShopResponse.QrOrdersShopData.CartListInfo cartListInfo, KeyValuePair<string, string> payment, QrOrdersShopResponse.QrOrdersShopData.OrderSheet orderSheet)
        {

            // Every date field in the request is cut from this single timestamp, so all of them
            // describe the same moment.
            string timestamp = DateTime.Now.ToString(ColumnNames.fmp());
            // orderDate keeps the first 14 characters. approvalDate keeps the first 8 characters
            // of that, and time is cut from orderDate starting at index 8, just after the part
            // used for approvalDate.
            string orderDate = LookupExtensions.Slice(timestamp, 0, 14);
            string approvalDate = LookupExtensions.Slice(orderDate, 0, 8);
            string time = LookupExtensions.Slice(orderDate, 8, 6);
            // The order number is the full timestamp followed by the result of Logger.RandomNumber(10).
            string orderNo = timestamp + Logger.RandomNumber(10);

            // Apart from the dates and the order number, every field is a fixed ColumnNames value.
            // The response from the QR client is awaited but not used.
            await ((TableQrApiClient)restClients[ClientKind.TableQr]).SendQrOrdersShopAsync(new QrOrdersShopRequest
            {
                COMMAND = ColumnNames.fmq(),
                DIRECTION = ColumnNames.ews(),
                EXTERNAL_CODE = ColumnNames.ems(),
                CONN_KEY = ColumnNames.ems(),
                SHOP_CD = AppState.SchemaNames.GetShopCode() ?? ColumnNames.ems(),
                DATA = new QrOrdersShopRequest.QrOrdersShopData
                {
                    TABLE_CD = ColumnNames.fjc(),
                    EXTERNAL_ORDER_DATE = orderDate,
                    EXTERNAL_ORDER_NO = orderNo,
                    EXTERNAL_ORDER_SEQ = ColumnNames.fmr(),
                    EXTERNAL_SEND_DATE = orderDate,
                    KITCHEN_MEMO = ColumnNames.ems(),
                    GST_CNT = ColumnNames.ems(),
                    FLOOR_NO = ColumnNames.ems(),
                    ORDER_INFO = new List<QrOrdersShopRequest.QrOrdersShopData.OrderInfo>
                    {
                        new QrOrdersShopRequest.QrOrdersShopData.OrderInfo
                        {
                            DC_AMT = ColumnNames.fav(),
                            SDA_CD = ColumnNames.ems(),
                            SDS_CD = ColumnNames.ems(),
                            DCM_AMT = ColumnNames.fms(),
                            PROD_CD = ColumnNames.fmt(),
                            TAX_AMT = ColumnNames.fmu(),
                            PROD_AMT = ColumnNames.fms(),
                            PROD_CNT = ColumnNames.fau(),
                            SDS_PTCD = ColumnNames.ems(),
                            NOTAX_AMT = ColumnNames.fav(),
                            POINT_AMT = ColumnNames.fav(),
                            PROD_TYPE = ColumnNames.fav(),
                            SDA_CLSCD = ColumnNames.ems(),
                            SDS_CLSCD = ColumnNames.ems(),
                            SDS_GRPCD = ColumnNames.ems(),
                            ORDER_TYPE = ColumnNames.ewg(),
                            SDS_ORG_DTL_NO = ColumnNames.ems(),
                            APPR_INFO = new List<QrOrdersShopRequest.QrOrdersShopData.OrderInfo.ApprInfo>
                            {
                                new QrOrdersShopRequest.QrOrdersShopData.OrderInfo.ApprInfo
                                {
                                    // The same orderNo and approvalDate are used in both ApprInfo
                                    // and EasypayInfo, which ties the order line to its payment
                                    // record.
                                    APPR_DC_NO = orderNo,
                                    APPR_DC_DATE = approvalDate
                                }
                            }
                        },
                    },
                    EASYPAY_INFO = new List<QrOrdersShopRequest.QrOrdersShopData.EasypayInfo>
                    {
                        new QrOrdersShopRequest.QrOrdersShopData.EasypayInfo
                        {
                            APPR_DC_NO = orderNo,
                            APPR_DC_DATE = approvalDate,
                            PAY_CARD_NO = ColumnNames.fmv(),
                            APPR_REQ_AMT = ColumnNames.fms(),
                            SVC_TIP_AMT = ColumnNames.fav(),
                            VAT_AMT = ColumnNames.fmw(),
                            NO_VAT_AMT = ColumnNames.fav(),
                            INST_NM_CNT = ColumnNames.fav(),
                            PAY_METHOD_FG = ColumnNames.fdg(),
                            APPR_DATE = approvalDate,
                            APPR_TIME = time,
                            APPR_NO = ColumnNames.fmx(),
                            PAYCP_CD = ColumnNames.fdr(),
                            ISS_CRDCP_CD = ColumnNames.ewm(),
                            ISS_CRDCP_NM = ColumnNames.fmy(),
                            PUR_CRDCP_CD = ColumnNames.ewm(),
                            PUR_CRDCP_NM = ColumnNames.fmy(),
                            APPR_MSG = ColumnNames.fmz(),
                            CRDCP_TERM_NO = ColumnNames.fna(),
                            PAY_TYPE = ColumnNames.ewg(),
                            VAN_CD = ColumnNames.fnb(),
                        },
                    },
                }
            });


        }
        /// <summary>
        /// 주문 수정 API 전송 DLL
        /// </summary>
        public async Task requestSendUpdateOrder(ReportData report)
        {
            // Sends one OrderChangeCallback for each configured external code. If no external
            // codes are configured, nothing is sent.
            FirebirdSchemaInstaller database = (FirebirdSchemaInstaller)databases[ReceiptPrinterKind.Database];
            foreach (string externalCode in AppState.ConfigData.GetExternalCodes())
            {
                string shopCode = report.GetHeader().GetShopCode();
                string orderNo = report.GetHeader().GetOrderNo();
                // The per-code fcc setting defaults to fav when it is missing. Only when it equals
                // fau is the report's row count passed, formatted with fcn; otherwise the ems
                // value goes in its place.
                string rowCount = (LookupExtensions.GetValueOrDefault(AppState.ConfigData.GetExternalCodeSettings(), Tuple.Create(externalCode, ColumnNames.fcc())) ?? ColumnNames.fav()) == ColumnNames.fau()
                    ? report.GetRowCount().ToString(ColumnNames.fcn())
                    : ColumnNames.ems();

                // The per-code fce setting, which defaults to fav when missing, is converted to an
                // int and given as the first query argument. Order rows are then fetched by shop
                // code and order number.
                List<OrderInfoData> orderInfo = await database.SqlOrdGetAll(ObjectExtensions.ToInt(LookupExtensions.GetValueOrDefault(AppState.ConfigData.GetExternalCodeSettings(), Tuple.Create(externalCode, ColumnNames.fce())) ?? ColumnNames.fav()), shopCode, ColumnNames.ems(), ColumnNames.ems(), ColumnNames.ems(), orderNo, rowCount);

                await CallbackSender.SendCallbackAsync(new OrderChangeCallback
                {
                    COMMAND = ColumnNames.fmk(),
                    DIRECTION = ColumnNames.exb(),
                    SHOP_CD = report.GetHeader().GetShopCode(),
                    DATA = (orderInfo.Count > 0) ? orderInfo[orderInfo.Count - 1] : null
                }, externalCode);
            }
        }
        public async Task PostSaleAll(ReportData report)
        {
            // Change bills are looked up by shop, current sale date, this POS and the bill value
            // from Label2. The same key values are repeated in the callback below.
            var changeBillInfo = await ((FirebirdSchemaInstaller)databases[ReceiptPrinterKind.Database]).GetChangeBillsAsync(report.GetHeader().GetShopCode(), AppState.SchemaNames.GetSaleDate(), AppState.SchemaNames.GetPosNo(), report.GetHeader().Label2());

            await CallbackSender.SendCallbackAsync(new OrderSaleAllCallback
            {
                COMMAND = ColumnNames.fmm(),
                DIRECTION = ColumnNames.exb(),
                SHOP_CD = report.GetHeader().GetShopCode(),
                DATA = new OrderSaleAllCallback.OrderSaleAllData
                {
                    SALE_DATE = AppState.SchemaNames.GetSaleDate(),
                    POS_NO = AppState.SchemaNames.GetPosNo(),
                    BILL_NO = report.GetHeader().Label2(),
                    PAY_AMT = report.GetHeader().GetPaidAmount().ToString(),
                    TABLE_CD = report.GetHeader().GetTableCode(),
                    EXTERNAL_ORDER_NO = report.GetTableQrSettings().GetExternalOrderNo(),
                    ORDER_NO = report.GetHeader().GetOrderNo(),
                    CHANGE_BILL_INFO = (changeBillInfo.Count > 0) ? changeBillInfo : null
                }
            }, ColumnNames.ems());
        }
        /// <summary>
        /// The external order number is taken from the result's message, not from a dedicated order
        /// field.
        /// </summary>
        public async Task requestSendOrderReturnAll(OperationResult result)
        {
            await CallbackSender.SendCallbackAsync(new OrderReturnAllCallback
            {
                COMMAND = ColumnNames.fml(),
                DIRECTION = ColumnNames.exb(),
                SHOP_CD = result.GetHeader().GetShopCode(),
                DATA = new OrderReturnAllCallback.OrderReturnAllData
                {
                    SALE_DATE = AppState.SchemaNames.GetSaleDate(),
                    POS_NO = AppState.SchemaNames.GetPosNo(),
                    BILL_NO = result.GetHeader().GetBillNo(),
                    EXTERNAL_ORDER_NO = result.GetMessage()
                }
            }, ColumnNames.ems());
        }
    }
}
