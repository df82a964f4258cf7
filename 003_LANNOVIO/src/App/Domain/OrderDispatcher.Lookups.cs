/*
 * Answers two JSON lookup requests, orders and table state, and also compares server files with
 * local ones and checks connection keys. Each lookup turns the request into a typed object,
 * queries the database held in the shared `databases` map, and returns a JObject that echoes the
 * request's identifiers with a result code and message. If anything throws, a generic response is
 * built from the raw request JSON instead. The file check calls the REST client in `restClients`
 * and hashes local files with SHA-256. The key check matches a database value against the supplied
 * key.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using LANNOVIO._Clients._ZeroMq;
using LANNOVIO._Clients._RestSharp.MiveVo;
using a;
using App.Records;
using Records;

namespace App.Domain
{
    public partial class OrderDispatcher
    {
        /// <summary>
        /// Always returns a JObject: the try block builds the typed response, and the fallback
        /// after the catches covers any path where `result` stayed null.
        /// </summary>
        public async Task<JObject> 주문조회(JObject request)
        {
            JObject result = null;
            // Starts at SUCCESS and is only downgraded. The typed response and the fallback both
            // use it for RESULT_CODE and RESULT_MSG.
            EOKDcResultCode resultCode = EOKDcResultCode.SUCCESS;

            try
            {
                // A type mismatch here throws JsonSerializationException, which is reported as
                // JSON_파싱_에러 rather than Unknown_Error.
                OrderInfoRequest orderRequest = request.ToObject<OrderInfoRequest>();
                OrderInfoResponse orderResponse = new OrderInfoResponse()
                {
                    COMMAND = orderRequest.COMMAND,
                    DIRECTION = ColumnNames.ServerToClient(),
                    EXTERNAL_CODE = orderRequest.EXTERNAL_CODE,
                    MSG_UID = orderRequest.MSG_UID
                };

                // A missing SHOP_CD or DATA skips the query but still returns the typed response,
                // with code 전문_필수값_없음 and no DATA key.
                if (StringExtensions.IsNullOrEmpty(orderRequest.SHOP_CD) || orderRequest.DATA == null)
                {
                    resultCode = EOKDcResultCode.전문_필수값_없음;
                }
                else
                {
                    // The service code comes from the config, keyed by the pair (EXTERNAL_CODE,
                    // plugin type). When there is no entry, the null result falls back to
                    // DefaultServiceCode() before conversion to int.
                    orderResponse.DATA = await ((FirebirdSchemaInstaller)databases[ReceiptPrinterKind.Database]).LoadOrderListAsync(ObjectExtensions.ToInt(LookupExtensions.GetValueOrDefault(AppState.ConfigData.GetExternalCodeSettings(), Tuple.Create(orderRequest.EXTERNAL_CODE, ColumnNames.KtPluginType())) ?? ColumnNames.DefaultServiceCode()), orderRequest.SHOP_CD, orderRequest.DATA.TABLE_CD);
                }

                // The code is the enum's integer in the configured format. The message is the enum
                // name with underscores turned into spaces, so Unknown_Error becomes "Unknown
                // Error".
                orderResponse.RESULT_CODE = ((int)resultCode).ToString(ColumnNames.ResultCodeFormat());
                orderResponse.RESULT_MSG = resultCode.ToString().Replace('_', ' ');
                // Null properties are left out of the JSON, so a response without DATA has no DATA
                // key at all.
                JsonSerializer serializer = new JsonSerializer() { NullValueHandling = NullValueHandling.Ignore };
                result = JObject.FromObject(orderResponse, serializer);
            }
            catch (JsonSerializationException jse)
            {
                Logger.Write(string.Format(ColumnNames.ExceptionMessage(), jse), Logger.LogLevel.Error, false);
                // `result` is still null here, so the fallback below produces the response with
                // this code.
                resultCode = EOKDcResultCode.JSON_파싱_에러;
            }
            catch (Exception e)
            {
                Logger.Write(string.Format(ColumnNames.ExceptionMessage(), e), Logger.LogLevel.Error, false);
                resultCode = EOKDcResultCode.Unknown_Error;
            }
            // 결과가 없는 경우 생성
            if (result == null)
            {
                // Built from the raw request because orderRequest may never have been created when
                // parsing failed. The echo fields are read straight from the incoming JSON keys
                // instead.
                LannoVioZeroMqResponse errorResponse = new LannoVioZeroMqResponse()
                {
                    COMMAND = request[ColumnNames.CommandKey()]?.ToString(),
                    DIRECTION = ColumnNames.ServerToClient(),
                    EXTERNAL_CODE = request[ColumnNames.ExternalCodeKey()]?.ToString(),
                    MSG_UID = request[ColumnNames.MessageUidKey()]?.ToString(),
                    RESULT_CODE = ((int)resultCode).ToString(ColumnNames.ResultCodeFormat()),
                    RESULT_MSG = resultCode.ToString().Replace('_', ' '),
                };
                JsonSerializer serializer = new JsonSerializer() { NullValueHandling = NullValueHandling.Ignore };
                result = JObject.FromObject(errorResponse, serializer);
            }
            return result;
        }

        /// <summary>
        /// Follows the same structure as 주문조회, but the query takes no service code, and an empty
        /// result is reported as an error.
        /// </summary>
        public async Task<JObject> 테이블정보조회(JObject request)
        {
            JObject result = null;
            EOKDcResultCode resultCode = EOKDcResultCode.SUCCESS;

            try
            {
                TableStateInfoRequest tableRequest = request.ToObject<TableStateInfoRequest>();
                TableStateInfoResponse tableResponse = new TableStateInfoResponse()
                {
                    COMMAND = tableRequest.COMMAND,
                    DIRECTION = ColumnNames.ServerToClient(),
                    EXTERNAL_CODE = tableRequest.EXTERNAL_CODE,
                    MSG_UID = tableRequest.MSG_UID
                };

                if (StringExtensions.IsNullOrEmpty(tableRequest.SHOP_CD) || tableRequest.DATA == null)
                {
                    resultCode = EOKDcResultCode.전문_필수값_없음;
                }
                else
                {
                    tableResponse.DATA = await ((FirebirdSchemaInstaller)databases[ReceiptPrinterKind.Database]).LoadTableStateAsync(tableRequest.SHOP_CD, tableRequest.DATA.TABLE_CD);

                    // An empty TABLEUSE means the table was not found. DATA is still sent, since
                    // only nulls are dropped, alongside 존재하지_않는_테이블.
                    if (tableResponse.DATA.TABLEUSE.Count == 0)
                    {
                        resultCode = EOKDcResultCode.존재하지_않는_테이블;
                    }
                }

                tableResponse.RESULT_CODE = ((int)resultCode).ToString(ColumnNames.ResultCodeFormat());
                tableResponse.RESULT_MSG = resultCode.ToString().Replace('_', ' ');
                JsonSerializer serializer = new JsonSerializer() { NullValueHandling = NullValueHandling.Ignore };
                result = JObject.FromObject(tableResponse, serializer);
            }
            catch (JsonSerializationException jse)
            {
                Logger.Write(string.Format(ColumnNames.ExceptionMessage(), jse), Logger.LogLevel.Error, false);
                resultCode = EOKDcResultCode.JSON_파싱_에러;
            }
            catch (Exception e)
            {
                Logger.Write(string.Format(ColumnNames.ExceptionMessage(), e), Logger.LogLevel.Error, false);
                resultCode = EOKDcResultCode.Unknown_Error;
            }
            // 결과가 없는 경우 생성
            if (result == null)
            {
                // Reads the echo fields from the raw JSON keys because `tableRequest` may not
                // exist if parsing failed.
                LannoVioZeroMqResponse errorResponse = new LannoVioZeroMqResponse()
                {
                    COMMAND = request[ColumnNames.CommandKey()]?.ToString(),
                    DIRECTION = ColumnNames.ServerToClient(),
                    EXTERNAL_CODE = request[ColumnNames.ExternalCodeKey()]?.ToString(),
                    MSG_UID = request[ColumnNames.MessageUidKey()]?.ToString(),
                    RESULT_CODE = ((int)resultCode).ToString(ColumnNames.ResultCodeFormat()),
                    RESULT_MSG = resultCode.ToString().Replace('_', ' '),
                };
                JsonSerializer serializer = new JsonSerializer() { NullValueHandling = NullValueHandling.Ignore };
                result = JObject.FromObject(errorResponse, serializer);
            }
            return result;
        }

        /// <summary>
        /// Returns the download URLs of files whose local copy is missing or whose hash differs.
        /// The list is empty when the server reports anything other than success.
        /// </summary>
        public async Task<List<string>> RequestChangedFileUrlsAsync()
        {
            List<string> lUrls = new List<string>();

            // The shop, POS and service identifiers all come from AppState.SchemaNames.
            LannovioLatestVersionRequest reqParam = new LannovioLatestVersionRequest()
            {
                ShopCd = AppState.SchemaNames.GetShopCode(),
                PosNo = AppState.SchemaNames.GetPosNo(),
                ServiceId = AppState.SchemaNames.GetServiceId()
            };
            LannovioLatestVersionResponse resParam = await ((MiveVoRestClient)restClients[ClientKind.RestApi]).LannovioLatestVersionAsync(reqParam);

            // A result code other than success skips every check, so the caller gets an empty
            // list.
            if (resParam.ResultCode == ColumnNames.SuccessResultCode())
            {
                // 파일 경로를 가져옵니다.
                string sDirectoryName = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                foreach (var pInfo in resParam.Data.FileList)
                {
                    // The profile file is never listed, even if it is missing or changed locally.
                    if (pInfo.AddFileNm == ColumnNames.ProfileFileName())
                    {
                        continue;
                    }

                    // Local files are looked up next to the executing assembly, joined by the
                    // configured separator.
                    string sPath = sDirectoryName + ColumnNames.PathSeparator() + pInfo.AddFileNm;
                    // A missing file is listed at once, without hashing.
                    if (!System.IO.File.Exists(sPath))
                    {
                        Logger.Write(sPath + ColumnNames.NewFileLogSuffix(), Logger.LogLevel.Debug, false);
                        lUrls.Add(pInfo.AddFileUrl);
                        continue;
                    }
                    string sHash;
                    using (System.IO.FileStream pStream = System.IO.File.OpenRead(sPath))
                    using (var sha256 = System.Security.Cryptography.SHA256.Create())
                    {
                        // BitConverter.ToString gives separated hex pairs. The separator is
                        // removed and the result upper-cased, so AddFileHashNo must be in the same
                        // format to match.
                        sHash = BitConverter.ToString(sha256.ComputeHash(pStream)).Replace(ColumnNames.HashSeparator(), ColumnNames.Empty()).ToUpperInvariant();
                    }
                    // String != is ordinal and case-sensitive, so any difference in format or case
                    // counts as a changed file.
                    if (pInfo.AddFileHashNo != sHash)
                    {
                        Logger.Write(sPath + ColumnNames.ChangedFileLogSuffix(), Logger.LogLevel.Debug, false);
                        lUrls.Add(pInfo.AddFileUrl);
                    }
                }
            }
            return lUrls;
        }

        /// <summary>
        /// Returns true only when EXTERNAL_CODE and CONN_KEY are both present and the value stored
        /// for that code, service and key equals CONN_KEY.
        /// </summary>
        private async Task<bool> CheckConnectionKeyAsync(LannoVioZeroMqRequest request)
        {
            if (StringExtensions.IsNullOrEmpty(request.EXTERNAL_CODE) || StringExtensions.IsNullOrEmpty(request.CONN_KEY))
            {
                return false;
            }

            // CONN_KEY is non-empty at this point, so a null from the database never matches and
            // the method returns false.
            if (await ((FirebirdSchemaInstaller)databases[ReceiptPrinterKind.Database]).GetProductTypeAsync(request.EXTERNAL_CODE, request.EXTERNAL_SERVICE, request.CONN_KEY) == request.CONN_KEY)
            {
                return true;
            }
            return false;
        }
    }
};
