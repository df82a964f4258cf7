/*
 * Answers three kinds of partner request (connection key, master data pages and review links), and
 * each takes the raw JSON request and returns a JSON response. Each method follows the same steps:
 * deserialize into a typed request, copy the identifying fields into a typed response, check
 * required fields, do the lookups, then set RESULT_CODE and RESULT_MSG and serialize with null
 * values left out. If anything throws before the response is built, the method builds a minimal
 * LannoVioZeroMqResponse from the raw request keys instead. The connection-key and master-data
 * paths read from the shared databases dictionary, and the connection-key path also calls the REST
 * client from restClients.
 */
using App.Records;
using App2;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using LANNOVIO._Clients._RestSharp.MiveVo;
using LANNOVIO._Clients._ZeroMq;
using Records;
using System;
using System.Linq;
using System.Threading.Tasks;


namespace App.Domain
{
    public partial class OrderDispatcher
    {
        /// <summary>
        /// Looks up the connection key for a partner code and service, first in the local database
        /// and then, if none is stored, from the REST service. It saves a newly issued key locally,
        /// so later requests are answered from the database.
        /// </summary>
        private static async Task<JObject> ProcessConnkeyRequestAsync(JObject request)
        {
            JObject response = null;
            // Starts at SUCCESS and changes only when a check fails, so the code that reaches the
            // response is the last failure that was set.
            EOKDcResultCode resultCode = EOKDcResultCode.SUCCESS;
            try
            {
                ReqConnkeyRequest connkeyRequest = request.ToObject<ReqConnkeyRequest>();
                var connkeyResponse = new ReqConnkeyResponse();
                connkeyResponse.COMMAND = connkeyRequest.COMMAND;
                connkeyResponse.DIRECTION = ColumnNames.ResponseDirection();
                connkeyResponse.EXTERNAL_CODE = connkeyRequest.EXTERNAL_CODE;
                connkeyResponse.EXTERNAL_KEY = connkeyRequest.EXTERNAL_KEY;
                connkeyResponse.EXTERNAL_SERVICE = connkeyRequest.EXTERNAL_SERVICE;
                connkeyResponse.MSG_UID = connkeyRequest.MSG_UID;
                // Shop code and service id come from application state, not from the request.
                connkeyResponse.SHOP_CD = AppState.SchemaNames.GetShopCode();
                connkeyResponse.SERVICE_ID = AppState.SchemaNames.GetServiceId();
                // All three partner fields are required. If any is missing, no lookup runs, but
                // the response is still serialized with the copied fields and this result code.
                if (StringExtensions.IsNullOrEmpty(connkeyRequest.EXTERNAL_CODE) || StringExtensions.IsNullOrEmpty(connkeyRequest.EXTERNAL_KEY) || StringExtensions.IsNullOrEmpty(connkeyRequest.EXTERNAL_SERVICE))
                {
                    resultCode = EOKDcResultCode.전문_필수값_없음;
                }
                else
                {
                    var database = (FirebirdSchemaInstaller)databases[ReceiptPrinterKind.Database];
                    // A non-empty stored key answers the request with no remote call, unless it
                    // equals the denied marker checked further down.
                    connkeyResponse.CONNKEY = await database.GetProductTypeAsync(connkeyRequest.EXTERNAL_CODE, connkeyRequest.EXTERNAL_SERVICE, ColumnNames.ConnKeyColumn());
                    if (StringExtensions.IsNullOrEmpty(connkeyResponse.CONNKEY))
                    {
                        var client = (MiveVoRestClient)restClients[ClientKind.RestApi];
                        var masterRequest = new GetAllianceMasterRequest { AllianceCd = connkeyRequest.EXTERNAL_CODE, ServiceId = connkeyResponse.SERVICE_ID };
                        GetAllianceMasterResponse masterResponse = await client.GetAllianceMasterAsync(masterRequest);
                        // The partner is refused if the alliance master is flagged not in use, or
                        // if its service list lacks the requested service. An exception from these
                        // calls, including one from a null Data object, goes to the general catch
                        // as Unknown_Error.
                        if (masterResponse.Data.UseYn == ColumnNames.NotInUseFlag() || !masterResponse.Data.ServiceCds.Contains(connkeyRequest.EXTERNAL_SERVICE))
                        {
                            resultCode = EOKDcResultCode.해당_매장은_제휴계약상_허용된_매장이_아닙니다;
                        }
                        else
                        {
                            var keyRequest = new GetConnectionKeyRequest();
                            keyRequest.AllianceCd = connkeyRequest.EXTERNAL_CODE;
                            keyRequest.AllianceKey = connkeyRequest.EXTERNAL_KEY;
                            keyRequest.ConnTypeCd = ColumnNames.ConnectionTypeCode();
                            keyRequest.ServiceCd = connkeyRequest.EXTERNAL_SERVICE;
                            keyRequest.ServiceId = connkeyResponse.SERVICE_ID;
                            keyRequest.ShopCd = AppState.SchemaNames.GetShopCode();
                            GetConnectionKeyResponse keyResponse = await client.GetConnectionKeyAsync(keyRequest);
                            // If the service returns an empty key, this is a lookup error.
                            // Otherwise the key is saved. When the save reports more than zero
                            // rows, the key is read back from the database so the response carries
                            // the stored value; otherwise the key from the service is returned as
                            // is.
                            if (StringExtensions.IsNullOrEmpty(keyResponse.Data.ConnKey))
                            {
                                resultCode = EOKDcResultCode.데이터_조회_오류;
                            }
                            else if (await database.SaveIvtrAsync(keyRequest.AllianceCd, keyRequest.ServiceCd, keyResponse.Data.ConnKey) > 0)
                            {
                                connkeyResponse.CONNKEY = await database.GetProductTypeAsync(keyRequest.AllianceCd, keyRequest.ServiceCd, ColumnNames.ConnKeyColumn());
                            }
                            else
                            {
                                connkeyResponse.CONNKEY = keyResponse.Data.ConnKey;
                            }
                        }
                    }
                    else if (connkeyResponse.CONNKEY == ColumnNames.DeniedConnKey())
                    {
                        // A stored denied marker blocks the partner. CONNKEY still holds that
                        // marker value and is sent in the response.
                        resultCode = EOKDcResultCode.해당_매장은_제휴계약상_허용된_매장이_아닙니다;
                    }
                }
                // RESULT_CODE is the enum's integer value in the shared format. RESULT_MSG is the
                // enum name with underscores turned into spaces, so Unknown_Error becomes "Unknown
                // Error".
                connkeyResponse.RESULT_CODE = ((int)resultCode).ToString(ColumnNames.ResultCodeFormat());
                connkeyResponse.RESULT_MSG = resultCode.ToString().Replace('_', ' ');
                var serializer = new JsonSerializer();
                // Ignoring nulls keeps fields that were never set, such as CONNKEY after a failed
                // check, out of the JSON.
                serializer.NullValueHandling = NullValueHandling.Ignore;
                response = JObject.FromObject(connkeyResponse, serializer);
            }
            catch (JsonSerializationException ex)
            {
                // Usually raised when ToObject cannot map the request. The response stays null, so
                // the fallback below builds the error reply.
                Logger.Write(string.Format(ColumnNames.ErrorLogFormat(), ex), Logger.LogLevel.Error, false);
                resultCode = EOKDcResultCode.JSON_파싱_에러;
            }
            catch (Exception ex)
            {
                Logger.Write(string.Format(ColumnNames.ErrorLogFormat(), ex), Logger.LogLevel.Error, false);
                resultCode = EOKDcResultCode.Unknown_Error;
            }
            // The fallback reads raw tokens with ?. so a missing key gives null, and the
            // serializer then omits it. Only command, direction, partner code, message id and the
            // result fields are sent.
            if (response == null)
            {
                var errorResponse = new LannoVioZeroMqResponse();
                errorResponse.COMMAND = request[ColumnNames.CommandKey()]?.ToString();
                errorResponse.DIRECTION = ColumnNames.ResponseDirection();
                errorResponse.EXTERNAL_CODE = request[ColumnNames.ExternalCodeKey()]?.ToString();
                errorResponse.MSG_UID = request[ColumnNames.MessageUidKey()]?.ToString();
                errorResponse.RESULT_CODE = ((int)resultCode).ToString(ColumnNames.ResultCodeFormat());
                errorResponse.RESULT_MSG = resultCode.ToString().Replace('_', ' ');
                var errorSerializer = new JsonSerializer();
                errorSerializer.NullValueHandling = NullValueHandling.Ignore;
                response = JObject.FromObject(errorResponse, errorSerializer);
            }
            return response;
        }

        /// <summary>
        /// Returns one page of the master data named by TARGET for a shop, filtered by LAST_DATE.
        /// It also reports the total page count and a flag for whether a next page exists.
        /// </summary>
        private static async Task<JObject> ProcessMasterInfoRequestAsync(JObject request)
        {
            JObject response = null;
            EOKDcResultCode resultCode = EOKDcResultCode.SUCCESS;
            try
            {
                MasterInfoRequest masterRequest = request.ToObject<MasterInfoRequest>();
                var masterResponse = new MasterInfoResponse();
                masterResponse.COMMAND = masterRequest.COMMAND;
                masterResponse.DIRECTION = ColumnNames.ResponseDirection();
                masterResponse.EXTERNAL_CODE = masterRequest.EXTERNAL_CODE;
                masterResponse.MSG_UID = masterRequest.MSG_UID;
                masterResponse.SHOP_CD = masterRequest.SHOP_CD;
                masterResponse.TARGET = masterRequest.TARGET;
                // The paging fields are copied exactly as the request sent them, not the defaulted
                // values worked out below.
                masterResponse.LAST_DATE = masterRequest.LAST_DATE;
                masterResponse.COUNT_PER_PAGE = masterRequest.COUNT_PER_PAGE;
                masterResponse.CURRENT_PAGE_NUMBER = masterRequest.CURRENT_PAGE_NUMBER;
                if (StringExtensions.IsNullOrEmpty(masterRequest.SHOP_CD) || StringExtensions.IsNullOrEmpty(masterRequest.TARGET))
                {
                    resultCode = EOKDcResultCode.전문_필수값_없음;
                }
                else
                {
                    // Lists the fifteen master targets a caller may ask for. TARGET is matched
                    // against them with ContainsAny and the shared separator.
                    string[] targets = new[]
                    {
                        ColumnNames.MasterTargetProds(),
                        ColumnNames.MasterTargetSdaclcode(),
                        ColumnNames.MasterTargetSdacdcode(),
                        ColumnNames.MasterTargetSdsgrcode(),
                        ColumnNames.MasterTargetSdsclcode(),
                        ColumnNames.MasterTargetSdscdcode(),
                        ColumnNames.MasterTargetTable(),
                        ColumnNames.MasterTargetClslmcode(),
                        ColumnNames.MasterTargetClsmmcode(),
                        ColumnNames.MasterTargetClssmcode(),
                        ColumnNames.MasterTargetTuclscode(),
                        ColumnNames.MasterTargetTukeycode(),
                        ColumnNames.MasterTargetTukeycodeWithProd(),
                        ColumnNames.MasterTargetKitchenPrt(),
                        ColumnNames.MasterTargetDcreasoncode()
                    };
                    if (!StringExtensions.ContainsAny(masterRequest.TARGET, targets, ColumnNames.TargetSeparator()))
                    {
                        resultCode = EOKDcResultCode.요청할_수_없는_마스터_정보;
                    }
                    else
                    {
                        // A page size or page number that ToInt reads as 0 falls back to 999 rows
                        // or page 1. For example, COUNT_PER_PAGE "0" with CURRENT_PAGE_NUMBER "3"
                        // reads page 3 of 999-row pages.
                        int pageSize = ObjectExtensions.ToInt(masterRequest.COUNT_PER_PAGE) == 0 ? 999 : ObjectExtensions.ToInt(masterRequest.COUNT_PER_PAGE);
                        int pageNumber = ObjectExtensions.ToInt(masterRequest.CURRENT_PAGE_NUMBER) == 0 ? 1 : ObjectExtensions.ToInt(masterRequest.CURRENT_PAGE_NUMBER);
                        string lastDate = masterRequest.LAST_DATE;
                        var database = (FirebirdSchemaInstaller)databases[ReceiptPrinterKind.Database];
                        // The total uses the same target, shop and date filters as the page fetch.
                        // Pages are the total divided by the page size and rounded up, so 2500
                        // rows at 999 per page gives 3. A total of 0 gives 0 pages.
                        int totalCount = await database.SqlOrdStats_Up(masterRequest.TARGET, masterRequest.SHOP_CD, lastDate);
                        masterResponse.TOTAL_PAGE_COUNT = string.Format(ColumnNames.PageCountFormat(), (int)Math.Ceiling((double)totalCount / (double)pageSize));
                        // Item1 holds the data lists and Item2 holds the next-page flag, which is
                        // passed through unchanged.
                        Tuple<MasterInfoResponse.MasterInfoData, string> page = await database.FetchMasterInfoAsync(masterRequest.TARGET, masterRequest.SHOP_CD, pageSize, pageNumber, lastDate);
                        masterResponse.DATA = page.Item1;
                        masterResponse.HAS_NEXT_PAGE_FG = page.Item2;
                        // Adds up the row counts of all fifteen lists, counting an absent list as
                        // 0. An empty page only changes the result code; DATA and the page counts
                        // are still returned.
                        if ((masterResponse.DATA.PRODS?.Count ?? 0) +
                            (masterResponse.DATA.SDACLCODE?.Count ?? 0) +
                            (masterResponse.DATA.SDACDCODE?.Count ?? 0) +
                            (masterResponse.DATA.SDSGRCODE?.Count ?? 0) +
                            (masterResponse.DATA.SDSCLCODE?.Count ?? 0) +
                            (masterResponse.DATA.SDSCDCODE?.Count ?? 0) +
                            (masterResponse.DATA.TABLE?.Count ?? 0) +
                            (masterResponse.DATA.CLSLMCODE?.Count ?? 0) +
                            (masterResponse.DATA.CLSMMCODE?.Count ?? 0) +
                            (masterResponse.DATA.CLSSMCODE?.Count ?? 0) +
                            (masterResponse.DATA.TUCLSCODE?.Count ?? 0) +
                            (masterResponse.DATA.TUKEYCODE?.Count ?? 0) +
                            (masterResponse.DATA.TUKEYCODE_WITH_PROD?.Count ?? 0) +
                            (masterResponse.DATA.KITCHEN_PRT?.Count ?? 0) +
                            (masterResponse.DATA.DCREASONCODE?.Count ?? 0) == 0)
                        {
                            resultCode = EOKDcResultCode.요청한_페이지에_데이터가_없음;
                        }
                    }
                }
                masterResponse.RESULT_CODE = ((int)resultCode).ToString(ColumnNames.ResultCodeFormat());
                masterResponse.RESULT_MSG = resultCode.ToString().Replace('_', ' ');
                var serializer = new JsonSerializer();
                serializer.NullValueHandling = NullValueHandling.Ignore;
                response = JObject.FromObject(masterResponse, serializer);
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
            if (response == null)
            {
                var errorResponse = new LannoVioZeroMqResponse();
                errorResponse.COMMAND = request[ColumnNames.CommandKey()]?.ToString();
                errorResponse.DIRECTION = ColumnNames.ResponseDirection();
                errorResponse.EXTERNAL_CODE = request[ColumnNames.ExternalCodeKey()]?.ToString();
                errorResponse.MSG_UID = request[ColumnNames.MessageUidKey()]?.ToString();
                errorResponse.RESULT_CODE = ((int)resultCode).ToString(ColumnNames.ResultCodeFormat());
                errorResponse.RESULT_MSG = resultCode.ToString().Replace('_', ' ');
                var errorSerializer = new JsonSerializer();
                errorSerializer.NullValueHandling = NullValueHandling.Ignore;
                response = JObject.FromObject(errorResponse, errorSerializer);
            }
            return response;
        }

        /// <summary>
        /// Returns the review URLs for one external order number. Unlike the two methods above it
        /// is an instance method, because it calls LoadReviewUrlsAsync.
        /// </summary>
        private async Task<JObject> ProcessNaverReviewRequestAsync(JObject request)
        {
            JObject response = null;
            EOKDcResultCode resultCode = EOKDcResultCode.SUCCESS;
            try
            {
                ReqNaverReviewRequest reviewRequest = request.ToObject<ReqNaverReviewRequest>();
                var reviewResponse = new ReqNaverReviewResponse();
                reviewResponse.COMMAND = reviewRequest.COMMAND;
                reviewResponse.DIRECTION = ColumnNames.ResponseDirection();
                reviewResponse.EXTERNAL_CODE = reviewRequest.EXTERNAL_CODE;
                reviewResponse.MSG_UID = reviewRequest.MSG_UID;
                // SHOP_CD, DATA and DATA.EXTERNAL_ORDER_NO must all be present before any lookup.
                if (StringExtensions.IsNullOrEmpty(reviewRequest.SHOP_CD) || reviewRequest.DATA == null || StringExtensions.IsNullOrEmpty(reviewRequest.DATA.EXTERNAL_ORDER_NO))
                {
                    resultCode = EOKDcResultCode.전문_필수값_없음;
                }
                else
                {
                    var reviewData = new ReqNaverReviewResponse.ReqNaverReviewData();
                    reviewData.EXTERNAL_ORDER_NO = reviewRequest.DATA.EXTERNAL_ORDER_NO;
                    // The URLs are loaded for the shop code in application state; the request's
                    // SHOP_CD is only checked for presence.
                    reviewData.REVIEW_URLs = await LoadReviewUrlsAsync(AppState.SchemaNames.GetShopCode(), reviewRequest.DATA.EXTERNAL_ORDER_NO);
                    reviewResponse.DATA = reviewData;
                    // Only the first URL is checked for the marker. If that check fails, the
                    // response still carries every loaded URL, along with the lookup-error code.
                    // An empty list makes First throw, which goes to the general catch as
                    // Unknown_Error.
                    if (!reviewResponse.DATA.REVIEW_URLs.First().Contains(ColumnNames.ReviewUrlMarker()))
                    {
                        resultCode = EOKDcResultCode.데이터_조회_오류;
                    }
                }
                reviewResponse.RESULT_CODE = ((int)resultCode).ToString(ColumnNames.ResultCodeFormat());
                reviewResponse.RESULT_MSG = resultCode.ToString().Replace('_', ' ');
                var serializer = new JsonSerializer();
                serializer.NullValueHandling = NullValueHandling.Ignore;
                response = JObject.FromObject(reviewResponse, serializer);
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
            // Same fallback as the other two methods, used when parsing or a lookup threw before
            // the typed response was serialized.
            if (response == null)
            {
                var errorResponse = new LannoVioZeroMqResponse();
                errorResponse.COMMAND = request[ColumnNames.CommandKey()]?.ToString();
                errorResponse.DIRECTION = ColumnNames.ResponseDirection();
                errorResponse.EXTERNAL_CODE = request[ColumnNames.ExternalCodeKey()]?.ToString();
                errorResponse.MSG_UID = request[ColumnNames.MessageUidKey()]?.ToString();
                errorResponse.RESULT_CODE = ((int)resultCode).ToString(ColumnNames.ResultCodeFormat());
                errorResponse.RESULT_MSG = resultCode.ToString().Replace('_', ' ');
                var errorSerializer = new JsonSerializer();
                errorSerializer.NullValueHandling = NullValueHandling.Ignore;
                response = JObject.FromObject(errorResponse, errorSerializer);
            }
            return response;
        }
    }
}
