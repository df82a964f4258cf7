/*
 * Turns JSON requests for order intake, table-QR order and payment relay, and order returns into
 * typed records and handles them. Most handlers convert the JObject to a request type and pass it
 * to the TableQrApiClient held in restClients under ClientKind.TableQr. ReqOrderProcess always
 * tries to return a response JObject that echoes the request identifiers together with a result
 * code. HandleReqReturnAsync runs a fixed sequence: check required fields, check POS state,
 * validate, process, save through the database entry, and only then notify the MIVEVO program
 * through copyDataTargets and send the return to other receivers.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using LANNOVIO.Common;
using LANNOVIO._Clients._CopyData;
using LANNOVIO._Clients._RestSharp.TableQr;
using LANNOVIO._Clients._ZeroMq;
using App.Records;
using Records;
using static LANNOVIO.MIVEVO.Objects.MiveVoEnum;

namespace App.Domain
{
    public partial class OrderDispatcher
    {
        #region Recv MIVEVO Request Process

        /// <summary>
        /// Success and failure both yield a response object; only the way it is built differs, so
        /// callers always get COMMAND, MSG_UID and a RESULT_CODE back.
        /// </summary>
        public async Task<JObject> ReqOrderProcess(JObject inJson)
        {
            JObject resultJson = null;
            EOKDcResultCode resultCode;
            ReqOrderRequest reqOrder = null;
            ReqOrderResponse respOrder = null;

            try
            {
                reqOrder = inJson.ToObject<ReqOrderRequest>();
                // The response is built before handling so its identifiers copy the request; if
                // reqOrder.DATA is null, this throws and the general catch reports Unknown_Error.
                respOrder = new ReqOrderResponse()
                {
                    COMMAND = reqOrder.COMMAND,
                    DIRECTION = EOKDcDirectionType.TO.ToString(),
                    EXTERNAL_CODE = reqOrder.EXTERNAL_CODE,
                    MSG_UID = reqOrder.MSG_UID,
                    DATA = new ReqOrderResponse.ReqOrderData()
                    {
                        EXTERNAL_ORDER_NO = reqOrder.DATA.EXTERNAL_ORDER_NO,
                        EXTERNAL_ORDER_SEQ = reqOrder.DATA.EXTERNAL_ORDER_SEQ,
                        TABLE_CD = reqOrder.DATA.TABLE_CD
                    }
                };

                resultCode = await HandleReqOrderAsync(reqOrder);

                // RESULT_MSG is the enum name with underscores turned into spaces, so JSON_파싱_에러
                // becomes "JSON 파싱 에러".
                respOrder.RESULT_CODE = ((int)resultCode).ToString(Str.기본_숫자_FORMAT);
                respOrder.RESULT_MSG = resultCode.ToString().Replace('_', ' ');
                // ORDER_NO is read only after HandleReqOrderAsync returns, so any value it assigns
                // to reqOrder.DATA.ORDER_NO is included.
                respOrder.DATA.ORDER_NO = reqOrder.DATA.ORDER_NO;

                if (resultCode == EOKDcResultCode.전문_정상 && reqOrder.DATA.NAVER_REVIEW_YN == Str.Y)
                {
                    // 네이버 리뷰 URL 처리
                    respOrder.DATA.REVIEW_URLs = await LoadReviewUrlsAsync(reqOrder.SHOP_CD, reqOrder.DATA.EXTERNAL_ORDER_NO);
                }

                // Ignoring nulls drops unset properties, so REVIEW_URLs is missing from the JSON
                // unless the review branch ran.
                resultJson = JObject.FromObject(respOrder, new JsonSerializer() { NullValueHandling = NullValueHandling.Ignore });
            }
            catch (JsonSerializationException ex)
            {
                // JsonSerializationException must be caught before the general Exception,
                // otherwise parsing errors would be reported as Unknown_Error.
                Logger.Write(string.Format(Str.UnknownERROR_발생_0, ex), Logger.LogLevel.Error, false);
                resultCode = EOKDcResultCode.JSON_파싱_에러;
            }
            catch (Exception ex)
            {
                Logger.Write(string.Format(Str.UnknownERROR_발생_0, ex), Logger.LogLevel.Error, false);
                resultCode = EOKDcResultCode.Unknown_Error;
            }
            finally
            {
                reqOrder = null;
                respOrder = null;
            }

            // resultJson is still null only when an exception occurred; the fallback reads raw
            // keys with ?. so a missing key becomes null and is left out.
            if (resultJson == null)
            {
                resultJson = JObject.FromObject(new LannoVioZeroMqResponse()
                {
                    COMMAND = inJson[LibZeroMq.COMMAND]?.ToString(),
                    DIRECTION = EOKDcDirectionType.TO.ToString(),
                    EXTERNAL_CODE = inJson[LibZeroMq.EXTERNAL_CODE]?.ToString(),
                    MSG_UID = inJson[LibZeroMq.MSG_UID]?.ToString(),
                    RESULT_CODE = ((int)resultCode).ToString(Str.기본_숫자_FORMAT),
                    RESULT_MSG = resultCode.ToString().Replace('_', ' ')
                }, new JsonSerializer { NullValueHandling = NullValueHandling.Ignore });
            }

            return resultJson;
        }

        public async Task OrdersShopProcess(JObject inJson)
        {
            // The shop order is sent only when settings entry 204 converts to 1; a missing entry
            // falls back to Str.기본값 before conversion.
            if (ObjectExtensions.ToInt(LookupExtensions.GetValueOrDefault(AppState.SchemaNames.Settings(), 204) ?? Str.기본값) == 1)
            {
                var request = inJson.ToObject<OrdersShopRequest>();
                await ((TableQrApiClient)restClients[ClientKind.TableQr]).SendOrdersShopAsync(request);
            }
        }

        /// <summary>
        /// No try/catch here: parse or send exceptions reach the caller.
        /// </summary>
        public async Task OrdersShopBulkProcess(JObject inJson)
        {
            var request = inJson.ToObject<OrdersShopBulkRequest>();
            await ((TableQrApiClient)restClients[ClientKind.TableQr]).SendOrdersShopBulkAsync(request);
        }

        /// <summary>
        /// Like the other relay handlers, any failure is passed on to the caller rather than logged
        /// here.
        /// </summary>
        public async Task QrOrdersQrcodesPostpaidExpireProcess(JObject inJson)
        {
            var request = inJson.ToObject<QrOrdersQrcodesPostpaidExpireRequest>();
            await ((TableQrApiClient)restClients[ClientKind.TableQr]).SendQrOrdersQrcodesPostpaidExpireAsync(request);
        }

        /// <summary>
        /// 테이블다락으로 부터 주문취소 요청이 들어오면 이를 처리한다.
        /// </summary>
        /// <param name="inJson"></param>
        /// <returns></returns>
        public async Task<JObject> TableDarakReqQrOrdersCancel(JObject inJson)
        {
            // Stays null when parsing or sending fails, so callers must handle a null response.
            JObject respJson = null;

            try
            {
                var client = (TableQrApiClient)restClients[ClientKind.TableQr];
                var request = inJson.ToObject<QrOrdersCancelRequest>();
                var response = await client.SendQrOrdersCancelAsync(request);
                respJson = JObject.FromObject(response, new JsonSerializer { NullValueHandling = NullValueHandling.Ignore });
            }
            catch (Exception ex)
            {
                Logger.Write(string.Format(Str.UnknownERROR_발생_0, ex), Logger.LogLevel.Error, false);
            }

            return respJson;
        }

        /// <summary>
        /// Parse and send errors are passed to the caller.
        /// </summary>
        public async Task PaymentsCancelProcess(JObject inJson)
        {
            var request = inJson.ToObject<PaymentsCancelRequest>();
            await ((TableQrApiClient)restClients[ClientKind.TableQr]).SendPaymentsCancelAsync(request);
        }

        /// <summary>
        /// Same relay pattern as PaymentsCancelProcess, with no local error handling.
        /// </summary>
        public async Task PaymentsPosCompleteProcess(JObject inJson)
        {
            var request = inJson.ToObject<PaymentsPosCompleteRequest>();
            await ((TableQrApiClient)restClients[ClientKind.TableQr]).SendPaymentsPosCompleteAsync(request);
        }

        #endregion

        #region Methods

        public async Task<EOKDcResultCode> HandleReqReturnAsync(ReqReturnRequest reqReturn)
        {
            // Required fields are checked in order, and evaluation stops at the first failure, so
            // the payment lists are normalised only when the earlier checks pass.
            if (StringExtensions.IsNullOrEmpty(reqReturn.SHOP_CD) == true
                || reqReturn.DATA == null
                || StringExtensions.IsNullOrEmpty(reqReturn.DATA.EXTERNAL_ORDER_DATE) == true
                || StringExtensions.IsNullOrEmpty(reqReturn.DATA.EXTERNAL_ORDER_NO) == true
                || ((reqReturn.DATA.CARD_INFO = reqReturn.DATA.CARD_INFO ?? new List<ReqReturnRequest.ReqReturnData.PaymentInfo>()).Count
                    + (reqReturn.DATA.CASH_INFO = reqReturn.DATA.CASH_INFO ?? new List<ReqReturnRequest.ReqReturnData.PaymentInfo>()).Count
                    + (reqReturn.DATA.EASYPAY_INFO = reqReturn.DATA.EASYPAY_INFO ?? new List<ReqReturnRequest.ReqReturnData.PaymentInfo>()).Count) == 0)
            {
                return EOKDcResultCode.전문_필수값_없음;
            }

            // 결제 지불 수단 반품 작업 시작
            if (ObjectExtensions.ToInt(AppState.SchemaNames.GetPosState()) != 1)
            {
                return EOKDcResultCode.포스_마감_상태;
            }

            // Order matters: validate the return, then process it, then save the result, and only
            // then notify the POS program and report completion.
            EOKDcResultCode resultCode = await ValidateReturnOrderAsync(reqReturn);
            if (resultCode == EOKDcResultCode.전문_정상)
            {
                OperationResult returnResult = await ProcessReturnAsync(reqReturn);
                // The processing outcome replaces the validation code, so a processing failure is
                // returned as it stands and nothing is saved.
                resultCode = returnResult.GetResultCode();
                if (resultCode == EOKDcResultCode.전문_정상)
                {
                    // Both lookups cast by key; a missing key or a wrong type throws, and this
                    // method does not catch it.
                    FirebirdSchemaInstaller installer = (FirebirdSchemaInstaller)databases[ReceiptPrinterKind.Database];
                    App.Records.CopyDataSender sender = (App.Records.CopyDataSender)copyDataTargets[ECopyDataTargetType.MIVEVO_Program];

                    // If saving the result fails, the result becomes 반품_처리_실패 even though
                    // validation and processing succeeded, and the POS program is not notified.
                    if (await installer.SaveOperationResultAsync(returnResult) == true)
                    {
                        // The notice to the MIVEVO program comes before requestSendOrderReturnAll,
                        // and both run only after the result is saved.
                        sender.ReqNotice(returnResult.GetHeader().ToJsonString(), AppState.SchemaNames.GetReloadCommand(), returnResult.GetHeader().GetBillNo());
                        await requestSendOrderReturnAll(returnResult);
                    }
                    else
                    {
                        Logger.Write(Str.반품_관련_DB_변경_실패_또는_MIVEVO_환경변수_Reload_실패_, Logger.LogLevel.Error, false);
                        resultCode = EOKDcResultCode.반품_처리_실패;
                    }
                }
            }

            return resultCode;
        }

        #endregion
    }
}
