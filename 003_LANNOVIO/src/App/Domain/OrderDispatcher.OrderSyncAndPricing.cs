/*
 * Keeps a remote table-order service in step with the local order data and prices order lines sent
 * in by an external caller. SyncOrdersAsync loads a table's current order and clears the remote
 * copy when the table is empty or the order number has changed. Unless both the order number and
 * the line count match what the caller last saw, it then pushes the shop, header and detail data.
 * CalculateEtcAsync parses a JSON request, checks each line against product data in sequence, and
 * returns JSON with computed amounts for each accepted line plus one result code for the whole
 * request. Both methods read the shared database and REST client tables, so those must be filled
 * before either runs.
 */
namespace App.Domain
{
    using App.Records;
    using global::Records;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using LANNOVIO._Clients._RestSharp.TableQr;
    using LANNOVIO._Clients._ZeroMq;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public partial class OrderDispatcher
    {
        /// <summary>
        /// orderNo and lastSeqNo describe what the remote side is believed to hold; saleDate is
        /// used only in clear requests, while loading uses the sale date from AppState.
        /// </summary>
        public static async Task SyncOrdersAsync(string shopCode, string tableCode, string orderNo, string saleDate, string lastSeqNo)
        {
            // Both casts throw InvalidCastException unless the registered entries are exactly
            // these concrete types.
            FirebirdSchemaInstaller orderClient = (FirebirdSchemaInstaller)databases[ReceiptPrinterKind.Database];
            TableQrApiClient tableClient = (TableQrApiClient)restClients[ClientKind.TableQr];

            ReportData orderData = await orderClient.LoadReportDataAsync(tableCode, shopCode, AppState.SchemaNames.GetSaleDate());

            // A missing header means no order is open on the table.
            if (orderData.GetHeader() == null)
            {
                // A clear is sent only when the caller knew of an order; with no order number
                // there is nothing remote to remove.
                if (!StringExtensions.IsNullOrEmpty(orderNo))
                {
                    await tableClient.SendOrdersShopsTablesClearAsync(new OrdersShopsTablesClearRequest
                    {
                        SHOP_CD = shopCode,
                        SALE_DATE = saleDate,
                        TABLE_CD = tableCode,
                        ORDER_NO = orderNo
                    });
                }
                return;
            }

            // The row count is formatted with the same CodeFormat as ORDER_SEQ_NO below, so
            // lastSeqNo must have been produced that way for the match to succeed.
            if (orderNo == orderData.GetHeader().GetOrderNo()
                && lastSeqNo == orderData.GetRowCount().ToString(App2.ColumnNames.CodeFormat()))
            {
                return;
            }

            // When only the line count changed, the order is resent without a clear; a different
            // number first clears the caller's old order.
            if (orderNo != orderData.GetHeader().GetOrderNo())
            {
                await tableClient.SendOrdersShopsTablesClearAsync(new OrdersShopsTablesClearRequest
                {
                    SHOP_CD = shopCode,
                    SALE_DATE = saleDate,
                    TABLE_CD = tableCode,
                    ORDER_NO = orderNo
                });
            }

            OrdersShopRequest shopRequest = new OrdersShopRequest();
            shopRequest.SHOP_INFO = new OrdersShopRequest.ShopInfo
            {
                SHOP_CD = AppState.SchemaNames.GetShopCode(),
                SHOP_NM = AppState.SchemaNames.GetShopName(),
                BIZ_NO = AppState.SchemaNames.GetBizNo(),
                ADDR = AppState.SchemaNames.GetAddress(),
                ADDR_DTL = AppState.SchemaNames.GetAddressDetail(),
                OWNER_NM = AppState.SchemaNames.GetOwnerName(),
                TEL_NO = AppState.SchemaNames.GetTelNo(),
                VAN_CD = AppState.SchemaNames.GetVanCode(),
                VAN_NM = AppState.SchemaNames.GetVanName(),
                VAN_TERM_NO = AppState.SchemaNames.GetVanTerminalNo()
            };
            // TOT_SALE_AMT through GST_PAY_AMT use plain ToString. EXTERNAL_ORDER_SEQ left-pads
            // the title to four characters ("7" becomes "0007"; longer titles pass unchanged).
            // REMAIN_PAY_AMT is expected minus paid, so 15000 and 10000 give "5000". TABLE_NM
            // falls back to ColumnNames.Empty() for an unnamed table.
            shopRequest.ORDER_INFO = new OrdersShopRequest.OrderInfo
            {
                SALE_DATE = orderData.GetHeader().GetSaleDate(),
                ORDER_NO = orderData.GetHeader().GetOrderNo(),
                ORDER_SEQ_NO = orderData.GetRowCount().ToString(App2.ColumnNames.CodeFormat()),
                EXTERNAL_ORDER_NO = orderData.GetTableQrSettings().GetExternalOrderNo(),
                EXTERNAL_ORDER_SEQ = orderData.GetTitle().PadLeft(4, '0'),
                TABLE_CD = orderData.GetHeader().GetTableCode(),
                TABLE_NM = LookupExtensions.GetValueOrDefault<string, string>(AppState.SchemaNames.GetTableNames(), orderData.GetHeader().GetTableCode()) ?? App2.ColumnNames.Empty(),
                TOT_SALE_AMT = orderData.GetHeader().GetTotalSaleAmount().ToString(),
                DCM_SALE_AMT = orderData.GetHeader().GetDcmSaleAmount().ToString(),
                VAT_SALE_AMT = orderData.GetHeader().GetVatSaleAmount().ToString(),
                VAT_AMT = orderData.GetHeader().GetVatAmount().ToString(),
                TOT_DC_AMT = orderData.GetHeader().GetTotalDiscountAmount().ToString(),
                EXP_PAY_AMT = orderData.GetHeader().GetExpectedPayAmount().ToString(),
                GST_PAY_AMT = orderData.GetHeader().GetPaidAmount().ToString(),
                REMAIN_PAY_AMT = (orderData.GetHeader().GetExpectedPayAmount() - orderData.GetHeader().GetPaidAmount()).ToString(),
                POS_INS_DT = orderData.GetHeader().GetPosInsertTime()
            };

            // Detail lines are keyed by the loaded header's order number, shop code and sale date
            // rather than by the method's parameters.
            shopRequest.ORDER_DETAIL_INFO = await orderClient.SqlOrdFetchShop(default(DechShopOrdState),
                orderData.GetHeader().GetOrderNo(),
                orderData.GetHeader().GetShopCode(),
                orderData.GetHeader().GetSaleDate());

            await tableClient.SendOrdersShopAsync(shopRequest);
        }

        /// <summary>
        /// Every path returns a JObject: the full response when processing finishes, or a reduced
        /// error response built from the raw request when an exception escapes.
        /// </summary>
        public async Task<JObject> CalculateEtcAsync(JObject request)
        {
            // Only error codes are ever assigned, so a later valid line never resets this; the
            // reported code is the last one set.
            EOKDcResultCode resultCode = EOKDcResultCode.SUCCESS;
            // Stays null only when an exception is thrown before serialization, which selects the
            // fallback response.
            JObject result = null;

            try
            {
                // A JsonSerializationException here is caught below and reported as JSON_파싱_에러.
                CalculateEtcRequest etcRequest = request.ToObject<CalculateEtcRequest>();
                // COMMAND, EXTERNAL_CODE and MSG_UID are echoed so the caller can pair the reply
                // with its request.
                CalculateEtcResponse etcResponse = new CalculateEtcResponse()
                {
                    COMMAND = etcRequest.COMMAND,
                    DIRECTION = App2.ColumnNames.ResponseDirection(),
                    EXTERNAL_CODE = etcRequest.EXTERNAL_CODE,
                    MSG_UID = etcRequest.MSG_UID,
                    DATA = new CalculateEtcResponse.CalculateEtcData() { ORDER_INFO = new List<CalculateEtcResponse.CalculateEtcData.OrderInfo>() }
                };

                // The assignment turns a null ORDER_INFO into an empty list, so a missing list and
                // an empty list both yield 전문_필수값_없음.
                if (StringExtensions.IsNullOrEmpty(etcRequest.SHOP_CD) || (etcRequest.DATA == null) || ((etcRequest.DATA.ORDER_INFO = etcRequest.DATA.ORDER_INFO ?? new List<CalculateEtcRequest.CalculateEtcData.OrderInfo>()).Count == 0))
                {
                    resultCode = EOKDcResultCode.전문_필수값_없음;
                }
                else
                {
                    FirebirdSchemaInstaller database = (FirebirdSchemaInstaller)databases[ReceiptPrinterKind.Database];
                    // These carry state from the last accepted main line: lastCategory feeds the
                    // next lookup, and lastSideCategory gates the side and set lines that follow.
                    string lastCategory = App2.ColumnNames.Empty();
                    string lastSideCategory = App2.ColumnNames.Empty();

                    foreach (CalculateEtcRequest.CalculateEtcData.OrderInfo currentOrder in etcRequest.DATA.ORDER_INFO)
                    {
                        string prodType = currentOrder.PROD_TYPE;
                        // Only side lines look up a side code; every other type uses
                        // ColumnNames.Empty() as its key.
                        string sdsCode = (prodType == App2.ColumnNames.SideCode()) ? currentOrder.SDS_CD : App2.ColumnNames.Empty();

                        if (prodType == App2.ColumnNames.SetCode())
                        {
                            // Set lines are looked up with an emptied product code, and their
                            // amount fields are overwritten with ColumnNames.DefaultCode() before
                            // pricing.
                            currentOrder.PROD_CD = App2.ColumnNames.Empty();
                            currentOrder.DCM_AMT = currentOrder.DC_AMT = currentOrder.PROD_AMT = App2.ColumnNames.DefaultCode();
                        }

                        // 주문 상품 조회 결과로 정상적인 상품인지 먼저 검사
                        Invoice product = await database.LoadInvoiceAsync(
                            etcRequest.SHOP_CD,
                            AppState.SchemaNames.GetPosNo(),
                            currentOrder.PROD_CD,
                            sdsCode,
                            lastCategory,
                            currentOrder.SDA_CLSCD,
                            currentOrder.SDA_CD);

                        // A line is unknown when the lookup returns no product code; side lines
                        // must also have a non-blank side code present in the product's lines.
                        if ((prodType == App2.ColumnNames.DefaultCode() && StringExtensions.IsNullOrEmpty(product.Header().GetProductCode()))
                            || (prodType == App2.ColumnNames.SideCode() && (!product.Lines().ContainsKey(sdsCode) || string.IsNullOrWhiteSpace(sdsCode) || StringExtensions.IsNullOrEmpty(product.Header().GetProductCode())))
                            || (prodType == App2.ColumnNames.SetCode() && StringExtensions.IsNullOrEmpty(product.Header().GetProductCode())))
                        {
                            // A rejected line is left out of the response, but the loop keeps
                            // checking the remaining lines.
                            resultCode = EOKDcResultCode.존재하지_않는_상품;
                        }
                        else if (prodType != App2.ColumnNames.SetCode() && product.Header().GetSoldOutFlag() == App2.ColumnNames.YesCode())
                        {
                            // The sold-out flag is not checked for set lines.
                            resultCode = EOKDcResultCode.품절_상품;
                        }
                        else if (prodType != App2.ColumnNames.DefaultCode() && lastSideCategory != App2.ColumnNames.YesCode())
                        {
                            // A side or set line is accepted only after an accepted main line
                            // whose side category code equals YesCode().
                            resultCode = EOKDcResultCode.사이드메뉴_구성_오류;
                        }
                        else // 정상적인 데이터 처리
                        {
                            // Only main lines move the carried category state forward, so several
                            // side lines can follow one main line.
                            if (prodType != App2.ColumnNames.SideCode() && prodType != App2.ColumnNames.SetCode())
                            {
                                lastCategory = product.Header().GetCategoryCode();
                                lastSideCategory = product.Header().GetSideCategoryCode();
                            }

                            // When the price type equals DefaultCode(), the stored sale price for
                            // sdsCode wins; otherwise the caller's PROD_AMT is trusted.
                            double unitPrice = (product.Header().GetPriceType() == App2.ColumnNames.DefaultCode()) ? product.Lines()[sdsCode].SalePrice() : ObjectExtensions.ToDouble(currentOrder.PROD_AMT);
                            int count = ObjectExtensions.ToInt(currentOrder.PROD_CNT);
                            // For example, unit price 5000 and count 2 give gross 10000; a DC_AMT
                            // of 1000 leaves a net of 9000.
                            double grossAmount = unitPrice * count;
                            double discountAmount = ObjectExtensions.ToDouble(currentOrder.DC_AMT);
                            double netAmount = grossAmount - discountAmount;

                            double svcTipAmount, vatAmount;
                            // Splits the net amount into service charge and VAT using the
                            // product's tax rate and tax code.
                            SplitServiceChargeAndTax(netAmount, product.Header().GetTaxRate(), product.Header().GetTaxCode(), out svcTipAmount, out vatAmount);

                            double taxBase = netAmount;

                            // A nonzero setting 128 removes VAT from the base; without the key,
                            // ColumnNames.SideCode() is parsed as the fallback. With a net of
                            // 9000, VAT 818 and tip 0, the base becomes 8182.
                            if (ObjectExtensions.ToInt(LookupExtensions.GetValueOrDefault<int, string>(AppState.SchemaNames.Settings(), 128) ?? App2.ColumnNames.SideCode()) != 0)
                            {
                                taxBase -= vatAmount;
                            }

                            // A nonzero setting 129 also removes the service charge; without the
                            // key, ColumnNames.DefaultCode() is parsed.
                            if (ObjectExtensions.ToInt(LookupExtensions.GetValueOrDefault<int, string>(AppState.SchemaNames.Settings(), 129) ?? App2.ColumnNames.DefaultCode()) != 0)
                            {
                                taxBase -= svcTipAmount;
                            }

                            double taxAmount = 0;
                            double noTaxAmount = 0;

                            // The whole base goes to TAX_AMT or to NOTAX_AMT, so one of them is
                            // always 0.
                            if (product.Header().GetTaxCode() == App2.ColumnNames.YesCode())
                            {
                                taxAmount = taxBase;
                            }
                            else
                            {
                                noTaxAmount = taxBase;
                            }

                            // Computed amounts are formatted with AmountFormat; every other field
                            // is copied from the request line unchanged.
                            etcResponse.DATA.ORDER_INFO.Add(
                                new CalculateEtcResponse.CalculateEtcData.OrderInfo()
                                {
                                    DC_AMT = currentOrder.DC_AMT,
                                    DCM_AMT = string.Format(App2.ColumnNames.AmountFormat(), netAmount),
                                    NOTAX_AMT = string.Format(App2.ColumnNames.AmountFormat(), noTaxAmount),
                                    PROD_AMT = currentOrder.PROD_AMT,
                                    PROD_CD = currentOrder.PROD_CD,
                                    PROD_CNT = currentOrder.PROD_CNT,
                                    PROD_TYPE = currentOrder.PROD_TYPE,
                                    SDA_CD = currentOrder.SDA_CD,
                                    SDA_CLSCD = currentOrder.SDA_CLSCD,
                                    SDS_CD = currentOrder.SDS_CD,
                                    SDS_CLSCD = currentOrder.SDS_CLSCD,
                                    SDS_GRPCD = currentOrder.SDS_GRPCD,
                                    SDS_ORG_DTL_NO = currentOrder.SDS_ORG_DTL_NO,
                                    SDS_PTCD = currentOrder.SDS_PTCD,
                                    SVC_TIP_AMT = string.Format(App2.ColumnNames.AmountFormat(), svcTipAmount),
                                    TAX_AMT = string.Format(App2.ColumnNames.AmountFormat(), taxAmount),
                                    VAT_AMT = string.Format(App2.ColumnNames.AmountFormat(), vatAmount)
                                }
                            );
                        }
                    }
                }

                // The message is the enum name with underscores turned into spaces, so
                // Unknown_Error reads "Unknown Error".
                etcResponse.RESULT_CODE = ((int)resultCode).ToString(App2.ColumnNames.CodeFormat());
                etcResponse.RESULT_MSG = resultCode.ToString().Replace('_', ' ');
                // NullValueHandling.Ignore leaves null request fields out of the JSON instead of
                // sending them as null.
                result = JObject.FromObject(etcResponse, new JsonSerializer() { NullValueHandling = NullValueHandling.Ignore });
            }
            catch (JsonSerializationException e)
            {
                Logger.Write(string.Format(App2.ColumnNames.ErrorLogFormat(), e), Logger.LogLevel.Error, false);
                // Reaching this catch means the response was never serialized, so the fallback
                // below carries this code.
                resultCode = EOKDcResultCode.JSON_파싱_에러;
            }
            catch (Exception ex)
            {
                Logger.Write(string.Format(App2.ColumnNames.ErrorLogFormat(), ex), Logger.LogLevel.Error, false);
                resultCode = EOKDcResultCode.Unknown_Error;
            }

            // Only the exception paths leave result null.
            if (result == null)
            {
                // Identifiers are read straight from the raw JObject, because the typed request
                // may never have been created.
                LannoVioZeroMqResponse errorResponse = new LannoVioZeroMqResponse()
                {
                    COMMAND = request[App2.ColumnNames.CommandKey()].ToString(),
                    DIRECTION = App2.ColumnNames.ResponseDirection(),
                    EXTERNAL_CODE = request[App2.ColumnNames.ExternalCodeKey()].ToString(),
                    MSG_UID = request[App2.ColumnNames.MsgUidKey()].ToString(),
                    RESULT_CODE = ((int)resultCode).ToString(App2.ColumnNames.CodeFormat()),
                    RESULT_MSG = resultCode.ToString().Replace('_', ' ')
                };
                result = JObject.FromObject(errorResponse, new JsonSerializer() { NullValueHandling = NullValueHandling.Ignore });
            }

            return result;
        }
    }
}
