/*
 * Handles four kinds of incoming order traffic: return requests, table-clear requests, table QR
 * orders and QR payments. ReturnOrderAsync and TableClearAsync deserialize a JSON message, work
 * out an EOKDcResultCode and answer with a JSON reply that echoes COMMAND, EXTERNAL_CODE and
 * MSG_UID. If parsing or any later step throws, they build a fallback reply from the raw message
 * keys instead. ProcessQrOrderAsync and ProcessPaymentAsync take items already fetched from the
 * table QR service, book them as orders, then report completion or cancellation back through
 * TableQrApiClient. All four reach shared dictionaries on the partial class (databases,
 * restClients, copyDataTargets) and cast entries to the client types they need.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using App.Records;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using LANNOVIO._Clients._CopyData;
using LANNOVIO._Clients._RabbitMq;
using LANNOVIO._Clients._RestSharp.Dispatch;
using LANNOVIO._Clients._RestSharp.TableQr;
using LANNOVIO._Clients._ZeroMq;
using Records;

namespace App.Domain
{
    public partial class OrderDispatcher
    {
        /// <summary>
        /// The reply's DATA echoes only the order date and number. The outcome comes from
        /// HandleReqReturnAsync. RESULT_CODE is the enum's integer value and RESULT_MSG is its name
        /// with underscores turned into spaces, so Unknown_Error becomes "Unknown Error".
        /// </summary>
        public async Task<JObject> ReturnOrderAsync(JObject message)
        {
            ReqReturnRequest request = null;
            EOKDcResultCode result;
            try
            {
                request = message.ToObject<ReqReturnRequest>();

                ReqReturnResponse response = new ReqReturnResponse()
                {
                    COMMAND = request.COMMAND,
                    DIRECTION = eConstantMzs.정산,
                    EXTERNAL_CODE = request.EXTERNAL_CODE,
                    MSG_UID = request.MSG_UID
                };
                // If the message has no DATA object, request.DATA is null and this line throws
                // NullReferenceException. The general catch below turns that into Unknown_Error.
                response.DATA = new ReqReturnResponse.ReqReturnData()
                {
                    EXTERNAL_ORDER_DATE = request.DATA.EXTERNAL_ORDER_DATE,
                    EXTERNAL_ORDER_NO = request.DATA.EXTERNAL_ORDER_NO
                };

                result = await HandleReqReturnAsync(request);
                response.RESULT_CODE = ((int)result).ToString(App2.ColumnNames.kr);
                response.RESULT_MSG = result.ToString().Replace('_', ' ');

                // NullValueHandling.Ignore drops null properties from the reply, so unset fields
                // are absent instead of being sent as null.
                return JObject.FromObject(response, new JsonSerializer { NullValueHandling = NullValueHandling.Ignore });
            }
            catch (JsonSerializationException e)
            {
                // ToObject throws JsonSerializationException when the message cannot be mapped
                // onto ReqReturnRequest, and that case is reported as JSON_파싱_에러.
                Logger.Write(string.Format(STG.CloseType, e), Logger.LogLevel.Error, false);
                result = EOKDcResultCode.JSON_파싱_에러;
            }
            catch (Exception e)
            {
                Logger.Write(string.Format(STG.CloseType, e), Logger.LogLevel.Error, false);
                result = EOKDcResultCode.Unknown_Error;
            }

            // This reply is built from the raw message because request may be null after a parse
            // failure. It runs outside the try; a missing COMMAND, SOURCE or UID key is left out.
            return JObject.FromObject(new LannoVioZeroMqResponse()
            {
                COMMAND = message[eMZs.COMMAND]?.ToString(),
                DIRECTION = eConstantMzs.정산,
                EXTERNAL_CODE = message[eMZs.SOURCE]?.ToString(),
                MSG_UID = message[eMZs.UID]?.ToString(),
                RESULT_CODE = ((int)result).ToString(App2.ColumnNames.kr),
                RESULT_MSG = result.ToString().Replace('_', ' ')
            }, new JsonSerializer { NullValueHandling = NullValueHandling.Ignore });
        }

        /// <summary>
        /// Closes the open slip on a table by pushing an empty order through the normal order path.
        /// A missing SHOP_CD, DATA or TABLE_CD gives 전문_필수값_없음. A POS state other than 1 gives
        /// 포스_마감_상태. Only after both checks pass is the order validated, built and completed. Every
        /// failure after validation is reported as 테이블_정리가_불가능한_상태, so the caller does not see the
        /// underlying code.
        /// </summary>
        public async Task<JObject> TableClearAsync(JObject message)
        {
            TableClearRequest clearRequest = null;
            EOKDcResultCode result;
            try
            {
                clearRequest = message.ToObject<TableClearRequest>();
                TableClearResponse clearResponse = new TableClearResponse()
                {
                    COMMAND = clearRequest.COMMAND,
                    DIRECTION = eConstantMzs.정산,
                    EXTERNAL_CODE = clearRequest.EXTERNAL_CODE,
                    MSG_UID = clearRequest.MSG_UID
                };

                /*
                 * Data Format 체크
                 */
                if (StringExtensions.IsNullOrEmpty(clearRequest.SHOP_CD)
                    || clearRequest.DATA == null
                    || StringExtensions.IsNullOrEmpty(clearRequest.DATA.TABLE_CD))
                    result = EOKDcResultCode.전문_필수값_없음;
                /*
                 * 포스 마감 상태 체크
                 */
                else if (ObjectExtensions.ToInt(AppState.SchemaNames.GetPosState()) != 1)
                    result = EOKDcResultCode.포스_마감_상태;
                else
                {
                    _ = (FirebirdSchemaInstaller)databases[ReceiptPrinterKind.Database];
                    // All item and payment lists are empty, so the order adds nothing to the
                    // table. It only carries the shop, command and table code that
                    // ValidateReqOrderAsync and BuildOrderAsync need to locate and close the
                    // table.
                    var request = new ReqOrderRequest
                    {
                        SHOP_CD = clearRequest.SHOP_CD,
                        COMMAND = clearRequest.COMMAND,
                        DATA = new ReqOrderRequest.ReqOrderData
                        {
                            TABLE_CD = clearRequest.DATA.TABLE_CD,
                            ORDER_INFO = new List<ReqOrderRequest.ReqOrderData.OrderInfo>(),
                            CARD_INFO = new List<ReqOrderRequest.ReqOrderData.CardInfo>(),
                            CASH_INFO = new List<ReqOrderRequest.ReqOrderData.CashInfo>(),
                            EASYPAY_INFO = new List<ReqOrderRequest.ReqOrderData.EasypayInfo>(),
                            ONLINE_PG_INFO = new List<ReqOrderRequest.ReqOrderData.OnlinePgInfo>(),
                            CRM_INFO = new List<ReqOrderRequest.ReqOrderData.CrmInfo>()
                        }
                    };

                    /*
                     * 전표 닫기 전표 생성
                     */
                    result = await ValidateReqOrderAsync(request);
                    // 이미_주문이_된_테이블 is accepted alongside SUCCESS, so a validation result with that
                    // code still lets the clear go ahead.
                    if (result == EOKDcResultCode.SUCCESS || result == EOKDcResultCode.이미_주문이_된_테이블)
                    {
                        var order = await BuildOrderAsync(request);
                        // A non-SUCCESS build result or a null header both end in 테이블_정리가_불가능한_상태.
                        // The header is needed below for the table code and payment summary.
                        result = order.GetResultCode();
                        if (result != EOKDcResultCode.SUCCESS)
                        {
                            result = EOKDcResultCode.테이블_정리가_불가능한_상태;
                        }
                        else if (order.GetHeader() == null)
                        {
                            result = EOKDcResultCode.테이블_정리가_불가능한_상태;
                        }
                        else
                        {
                            bool printBill;

                            // Whether to print the bill is settled in order of precedence. First,
                            // if ContainsAny returns true for EXTERNAL_CODE against 인프라 or
                            // QR_ONLINE_PG, it always prints. Next, an explicit BILL_PRINT_YN of N
                            // or Y in the request decides. Last comes the configured setting keyed
                            // by (EXTERNAL_CODE, BILL_PRINT_YN), where a missing entry counts as
                            // N. For example, if BILL_PRINT_YN is empty and the setting is Y, the
                            // bill prints.
                            if (StringExtensions.ContainsAny(clearRequest.EXTERNAL_CODE, new[] { eConstantMzs.인프라, eConstantMzs.QR_ONLINE_PG }, "true"))
                                printBill = true;
                            else if (clearRequest.DATA.BILL_PRINT_YN == eConstantMzs.N)
                                printBill = false;
                            else if (clearRequest.DATA.BILL_PRINT_YN == eConstantMzs.Y)
                                printBill = true;
                            else if ((LookupExtensions.GetValueOrDefault(AppState.ConfigData.GetExternalCodeSettings(), new Tuple<string, string>(clearRequest.EXTERNAL_CODE, eConstantMzs.BILL_PRINT_YN)) ?? eConstantMzs.N) == eConstantMzs.Y)
                                printBill = true;
                            else
                                printBill = false;

                            // A return of 0 from CompleteOrderAsync means the table was not closed.
                            // In that case nothing is sent to the copy-data target.
                            if (await CompleteOrderAsync(order, printBill) == 0)
                                result = EOKDcResultCode.테이블_정리가_불가능한_상태;
                            else
                            {
                                // The copy-data target registered under MIVEVO_Program is cast to
                                // CopyDataSender, and it is told which table's sale was closed.
                                var copyDataSender = (global::App.Records.CopyDataSender)copyDataTargets[ECopyDataTargetType.MIVEVO_Program];
                                copyDataSender.SendTableSale(order.GetHeader().GetTableCode());

                                // The payment summary is sent only when setting 325 is exactly
                                // "1". A missing setting is treated as "0", which skips the send.
                                if ((LookupExtensions.GetValueOrDefault(AppState.SchemaNames.Settings(), 325) ?? "0") == "1")
                                    copyDataSender.SendPaymentSummary(order.GetHeader().PaymentSummaryByDateByCrdcpByTime());
                            }
                        }
                    }
                }

                // result holds whichever check or step last set it, from the field checks through
                // to CompleteOrderAsync.
                clearResponse.RESULT_CODE = ((int)result).ToString(App2.ColumnNames.kr);
                clearResponse.RESULT_MSG = result.ToString().Replace('_', ' ');

                return JObject.FromObject(clearResponse, new JsonSerializer { NullValueHandling = NullValueHandling.Ignore });
            }
            catch (JsonSerializationException e)
            {
                // A JsonSerializationException from ToObject is reported as JSON_파싱_에러. Every
                // other exception, including ones thrown by the order steps above, becomes
                // Unknown_Error.
                Logger.Write(string.Format(STG.CloseType, e), Logger.LogLevel.Error, false);
                result = EOKDcResultCode.JSON_파싱_에러;
            }
            catch (Exception e)
            {
                Logger.Write(string.Format(STG.CloseType, e), Logger.LogLevel.Error, false);
                result = EOKDcResultCode.Unknown_Error;
            }

            // clearRequest may be null here, so the reply takes COMMAND, SOURCE and UID straight
            // from the raw message. Keys that are missing are omitted.
            return JObject.FromObject(new LannoVioZeroMqResponse()
            {
                COMMAND = message[eMZs.COMMAND]?.ToString(),
                DIRECTION = eConstantMzs.정산,
                EXTERNAL_CODE = message[eMZs.SOURCE]?.ToString(),
                MSG_UID = message[eMZs.UID]?.ToString(),
                RESULT_CODE = ((int)result).ToString(App2.ColumnNames.kr),
                RESULT_MSG = result.ToString().Replace('_', ' ')
            }, new JsonSerializer { NullValueHandling = NullValueHandling.Ignore });
        }

        /// <summary>
        /// Books one table QR order and tells the QR service the outcome. The order's LANNOVIO_DATA
        /// is changed in place: its EXTERNAL_CODE is overwritten before HandleReqOrderAsync runs.
        /// Nothing here catches exceptions, so a failure in booking or in a REST call propagates to
        /// the caller.
        /// </summary>
        public async Task ProcessQrOrderAsync(QrOrdersShopPosIncompleteResponse.QrOrderData tableQrOrder)
        {
            var reqOrderRequest = tableQrOrder.LANNOVIO_DATA;

            reqOrderRequest.EXTERNAL_CODE = eConstantMzs.QR_ONLINE_PG;

            var result = await HandleReqOrderAsync(reqOrderRequest);

            if (result != EOKDcResultCode.SUCCESS)
            {
                // Every non-SUCCESS result is logged at Fatal level, including the duplicate case
                // handled below.
                Logger.Write(string.Format(STG.OrderReturn, result), Logger.LogLevel.Fatal, false);

                // For any failure other than 중복_주문, the order is cancelled on the QR service as
                // POS_REJECT. The reason is the result name with spaces in place of underscores.
                if (result != EOKDcResultCode.중복_주문)
                {
                    await ((TableQrApiClient)restClients[ClientKind.TableQr]).SendQrOrdersCancelAsync(new QrOrdersCancelRequest()
                    {
                        SHOP_CD = reqOrderRequest.SHOP_CD,
                        EXTERNAL_ORDER_DATE = reqOrderRequest.DATA.EXTERNAL_ORDER_DATE,
                        EXTERNAL_ORDER_NO = reqOrderRequest.DATA.EXTERNAL_ORDER_NO,
                        EXTERNAL_ORDER_SEQ = reqOrderRequest.DATA.EXTERNAL_ORDER_SEQ,
                        CANCEL_TYPE = ETableQrCancelType.POS_REJECT.ToString(),
                        REASON = result.ToString().Replace('_', ' '),
                    });
                }
                else
                {
                    // A 중복_주문 result is reported as complete, the same as success. The order is
                    // therefore not cancelled, and the QR service gets the same SEQ_NO, order
                    // number and sequence it would have received after a successful booking.
                    await ((TableQrApiClient)restClients[ClientKind.TableQr]).SendQrOrdersShopPosCompleteAsync(new QrOrdersShopPosCompleteRequest()
                    {
                        SEQ_NO = tableQrOrder.SEQ_NO,
                        EXTERNAL_ORDER_NO = reqOrderRequest.DATA.EXTERNAL_ORDER_NO,
                        EXTERNAL_ORDER_SEQ = reqOrderRequest.DATA.EXTERNAL_ORDER_SEQ,
                        ORDER_NO = reqOrderRequest.DATA.ORDER_NO
                    });
                }
            }
            else
            {
                await ((TableQrApiClient)restClients[ClientKind.TableQr]).SendQrOrdersShopPosCompleteAsync(new QrOrdersShopPosCompleteRequest()
                {
                    SEQ_NO = tableQrOrder.SEQ_NO,
                    EXTERNAL_ORDER_NO = reqOrderRequest.DATA.EXTERNAL_ORDER_NO,
                    EXTERNAL_ORDER_SEQ = reqOrderRequest.DATA.EXTERNAL_ORDER_SEQ,
                    ORDER_NO = reqOrderRequest.DATA.ORDER_NO
                });
            }
        }

        /// <summary>
        /// The payment is booked as an order only when HasRowsAsync returns false for this
        /// approval date and SEQ_NO. This is the same pair stored below as APPR_DC_DATE and
        /// APPR_DC_NO. When it returns true, result stays SUCCESS and the payment is confirmed
        /// without booking anything.
        /// </summary>
        public async Task ProcessPaymentAsync(PaymentsPosIncompleteResponse.PaymentData paymentMessage)
        {
            // The order is marked as coming from 인프라, and it carries only the table code and a
            // single easy-pay entry. EXTERNAL_ORDER_NO is the current sale date string with
            // ORDER_NO appended directly and no separator. For example, a sale date value "D" and
            // ORDER_NO "15" give "D15".
            var reqOrderRequest = new ReqOrderRequest
            {
                COMMAND = eRestSharp.주문_생성,
                DIRECTION = eConstantMzs.주문,
                EXTERNAL_CODE = eConstantMzs.인프라,
                SHOP_CD = paymentMessage.SHOP_CD,
                DATA = new ReqOrderRequest.ReqOrderData
                {
                    EXTERNAL_ORDER_NO = AppState.SchemaNames.GetSaleDate() + paymentMessage.ORDER_NO,
                    ORDER_NO = paymentMessage.ORDER_NO,
                    TABLE_CD = paymentMessage.TABLE_CD,
                    EASYPAY_INFO = new List<ReqOrderRequest.ReqOrderData.EasypayInfo>()
                }
            };

            // Optional amount fields that arrive null default to "0", so the order path always
            // receives a numeric string for VAT, non-VAT, tip and installment months. APPR_MSG and
            // PAYCP_CD are fixed constants for every payment processed here.
            reqOrderRequest.DATA.EASYPAY_INFO.Add(new ReqOrderRequest.ReqOrderData.EasypayInfo
            {
                APPR_DATE = paymentMessage.APPR_DATE,
                APPR_TIME = paymentMessage.APPR_TIME,
                APPR_NO = paymentMessage.APPR_NO,
                APPR_REQ_AMT = paymentMessage.PAYMENT_AMT,
                VAT_AMT = paymentMessage.VAT_AMT ?? "0",
                NO_VAT_AMT = paymentMessage.NO_VAT_AMT ?? "0",
                SVC_TIP_AMT = paymentMessage.SVC_TIP_AMT ?? "0",
                INST_MM_CNT = paymentMessage.INST_MM_CNT ?? "0",
                PAY_CARD_NO = paymentMessage.PAY_CARD_NO,
                ISS_CRDCP_CD = paymentMessage.ISS_CRDCP_CD,
                ISS_CRDCP_NM = paymentMessage.ISS_CRDCP_NM,
                PUR_CRDCP_CD = paymentMessage.PUR_CRDCP_CD,
                PUR_CRDCP_NM = paymentMessage.PUR_CRDCP_NM,
                CRDCP_TERM_NO = paymentMessage.CRDCP_TERM_NO,
                APPR_DC_NO = paymentMessage.SEQ_NO,
                APPR_DC_DATE = paymentMessage.APPR_DATE,
                PAY_TYPE = eConstantMzs.Y,
                APPR_MSG = "QRpay",
                PAYCP_CD = "T20"
            });

            var result = EOKDcResultCode.SUCCESS;

            if (!await ((FirebirdSchemaInstaller)databases[ReceiptPrinterKind.Database]).HasRowsAsync(paymentMessage.APPR_DATE, paymentMessage.SEQ_NO))
            {
                result = await HandleReqOrderAsync(reqOrderRequest);
            }

            // On failure the payment is cancelled as POS_REJECT, identified by shop, approval
            // date, time and number. Otherwise it is confirmed using only SEQ_NO. That
            // confirmation also happens when the payment was skipped because it was already
            // booked.
            if (result != EOKDcResultCode.SUCCESS)
            {
                Logger.Write(string.Format(STG.ServersFail, result), Logger.LogLevel.Fatal, false);

                await ((TableQrApiClient)restClients[ClientKind.TableQr]).SendPaymentsCancelAsync(new PaymentsCancelRequest()
                {
                    SHOP_CD = paymentMessage.SHOP_CD,
                    APPR_DATE = paymentMessage.APPR_DATE,
                    APPR_TIME = paymentMessage.APPR_TIME,
                    APPR_NO = paymentMessage.APPR_NO,
                    CANCEL_TYPE = ETableQrCancelType.POS_REJECT.ToString(),
                    REASON = result.ToString().Replace('_', ' '),
                });
            }
            else
            {
                await ((TableQrApiClient)restClients[ClientKind.TableQr]).SendPaymentsPosCompleteAsync(new PaymentsPosCompleteRequest()
                {
                    SEQ_NO = paymentMessage.SEQ_NO
                });
            }
        }
    }
}
