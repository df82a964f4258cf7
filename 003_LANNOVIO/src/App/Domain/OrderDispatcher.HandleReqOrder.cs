/*
 * Accepts an order request and either rejects it with a result code or stores it and sends the
 * follow-up print, payment and notification messages. The request first passes a required-field
 * check and a POS state check, then ValidateReqOrderAsync and BuildOrderAsync; the first result
 * code that is not 처리결과_정상 is returned as is. A built order is written through the database entry
 * of the shared databases map, and the copy-data sender and table QR client are taken from two
 * other shared maps. Numbered settings from AppState.SchemaNames.Settings() choose several
 * branches, and a missing setting falls back to a ColumnNames value.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using App.Records;
using Records;
using LANNOVIO._Clients._ZeroMq;
using LANNOVIO._Clients._CopyData;
using LANNOVIO._Clients._RestSharp.TableQr;

namespace App.Domain
{
    public partial class OrderDispatcher
    {
        public async Task<EOKDcResultCode> HandleReqOrderAsync(ReqOrderRequest request)
        {
            EOKDcResultCode result;
            // The checks short-circuit, so DATA is known to be non-null before any of its fields
            // are read. With the default external code only ORDER_NO is required; with any other
            // code both EXTERNAL_ORDER_NO and EXTERNAL_ORDER_SEQ are. TABLE_CD is required only
            // when setting 204 converts to 1. The last clause replaces each null list with an
            // empty one as a side effect, and the request fails when all seven lists are empty.
            // Every request that gets past this check has run that clause, so the later Count and
            // foreach uses need no null checks.
            if (StringExtensions.IsNullOrEmpty(request.SHOP_CD) || request.DATA == null
                || (request.EXTERNAL_CODE != a.ColumnNames.ExternalCodeDefault() && StringExtensions.IsNullOrEmpty(request.DATA.EXTERNAL_ORDER_NO))
                || (request.EXTERNAL_CODE != a.ColumnNames.ExternalCodeDefault() && StringExtensions.IsNullOrEmpty(request.DATA.EXTERNAL_ORDER_SEQ))
                || (request.EXTERNAL_CODE == a.ColumnNames.ExternalCodeDefault() && StringExtensions.IsNullOrEmpty(request.DATA.ORDER_NO))
                || (ObjectExtensions.ToInt(LookupExtensions.GetValueOrDefault(AppState.SchemaNames.Settings(), 204) ?? a.ColumnNames.FlagOff()) == 1 && StringExtensions.IsNullOrEmpty(request.DATA.TABLE_CD))
                || (request.DATA.ORDER_INFO ?? (request.DATA.ORDER_INFO = new List<ReqOrderRequest.ReqOrderData.OrderInfo>())).Count + (request.DATA.CARD_INFO ?? (request.DATA.CARD_INFO = new List<ReqOrderRequest.ReqOrderData.CardInfo>())).Count + (request.DATA.CASH_INFO ?? (request.DATA.CASH_INFO = new List<ReqOrderRequest.ReqOrderData.CashInfo>())).Count + (request.DATA.EASYPAY_INFO ?? (request.DATA.EASYPAY_INFO = new List<ReqOrderRequest.ReqOrderData.EasypayInfo>())).Count + (request.DATA.ONLINE_PG_INFO ?? (request.DATA.ONLINE_PG_INFO = new List<ReqOrderRequest.ReqOrderData.OnlinePgInfo>())).Count + (request.DATA.CRM_INFO ?? (request.DATA.CRM_INFO = new List<ReqOrderRequest.ReqOrderData.CrmInfo>())).Count + (request.DATA.MOBILE_COUPON_INFO ?? (request.DATA.MOBILE_COUPON_INFO = new List<ReqOrderRequest.ReqOrderData.MobileCouponInfo>())).Count == 0)
            {
                result = EOKDcResultCode.전문_필수값_없음;
            }
            else if (ObjectExtensions.ToInt(AppState.SchemaNames.GetPosState()) != 1)
            {
                result = EOKDcResultCode.포스_마감_상태;
            }
            else
            {
                if (ObjectExtensions.ToInt(LookupExtensions.GetValueOrDefault(AppState.SchemaNames.Settings(), 204) ?? a.ColumnNames.FlagOff()) == 0 || request.EXTERNAL_SERVICE == a.ColumnNames.ServiceQr())
                {
                    request.DATA.TABLE_CD = a.ColumnNames.TableDefault();
                }
                // The result from ValidateReqOrderAsync is kept as the return value when validation
                // fails.
                if ((result = await ValidateReqOrderAsync(request)) == EOKDcResultCode.처리결과_정상)
                {
                    ReportData order = await BuildOrderAsync(request);
                    // The built report carries its own result code. A code other than normal is
                    // returned without writing anything to the database.
                    result = order.GetResultCode();
                    if (result == EOKDcResultCode.처리결과_정상)
                    {
                        // These are direct casts, so an entry of another type registered under
                        // these keys throws instead of giving null.
                        FirebirdSchemaInstaller database = (FirebirdSchemaInstaller)OrderDispatcher.databases[ReceiptPrinterKind.Database];
                        App.Records.CopyDataSender copyDataSender = (App.Records.CopyDataSender)OrderDispatcher.copyDataTargets[ECopyDataTargetType.MIVEVO_Program];
                        TableQrApiClient tableQrClient = (TableQrApiClient)OrderDispatcher.restClients[ClientKind.TableQr];
                        // A return of 0 from InstallAsync counts as a failed store. In that case
                        // the failure is logged, no print or table message is sent, and the method
                        // returns 주문_접수_실패.
                        if (await database.InstallAsync(order) == 0)
                        {
                            Logger.Write(a.ColumnNames.OrderFailedMessage(), Logger.LogLevel.OrderFailure, false);
                            result = EOKDcResultCode.주문_접수_실패;
                        }
                        else
                        {
                            // The order number assigned while storing is written back onto the
                            // caller's request object.
                            request.DATA.ORDER_NO = order.GetHeader().GetOrderNo();
                            // The customer form, the order print and the order update are sent
                            // only when the stored order has item rows.
                            if (order.GetItems().Count > 0)
                            {
                                bool printCustomerForm;
                                int tableOrder = 0;
                                // For the default and table-set external codes, setting 937 alone
                                // decides. When it is 1, the customer form is printed with
                                // tableOrder 1. For other codes an explicit Yes or No in
                                // CUSTOMER_FORM_PRINT_YN wins. Any other value falls back to the
                                // per-external-code option keyed by (EXTERNAL_CODE,
                                // PrintOptionKey), which is treated as No when absent.
                                if (StringExtensions.ContainsAny(request.EXTERNAL_CODE, new string[] { a.ColumnNames.ExternalCodeDefault(), a.ColumnNames.ExternalCodeTableSet() }, a.ColumnNames.CodeSeparator()))
                                {
                                    if (ObjectExtensions.ToInt(LookupExtensions.GetValueOrDefault(AppState.SchemaNames.Settings(), 937) ?? a.ColumnNames.OptionOff()) == 1)
                                    {
                                        printCustomerForm = true;
                                        tableOrder = 1;
                                    }
                                    else
                                    {
                                        printCustomerForm = false;
                                    }
                                }
                                else if (request.DATA.CUSTOMER_FORM_PRINT_YN == a.ColumnNames.Yes())
                                {
                                    printCustomerForm = true;
                                }
                                else if (request.DATA.CUSTOMER_FORM_PRINT_YN == a.ColumnNames.No())
                                {
                                    printCustomerForm = false;
                                }
                                else
                                {
                                    printCustomerForm = (LookupExtensions.GetValueOrDefault(AppState.ConfigData.GetExternalCodeSettings(), Tuple.Create(request.EXTERNAL_CODE, a.ColumnNames.PrintOptionKey())) ?? a.ColumnNames.No()) == a.ColumnNames.Yes();
                                }

                                if (printCustomerForm)
                                {
                                    // The customer form uses the print sale date and the
                                    // tableOrder flag. The order print below always uses the sale
                                    // date.
                                    copyDataSender.SendPrint(order.GetHeader().GetPrintSaleDate(), order.GetHeader().GetOrderNo(), order.GetRowCount(), tableOrder);
                                }
                                copyDataSender.SendPrint(order.GetHeader().GetSaleDate(), order.GetHeader().GetOrderNo(), order.GetRowCount());
                                await requestSendUpdateOrder(order);
                            }
                            // Payment callbacks, receipts and completion happen only for an order
                            // that reports itself complete. An incomplete order skips straight to
                            // the table-state messages.
                            if (order.IsComplete())
                            {
                                bool printReceipt;
                                // The same precedence as the customer form applies, except that
                                // the default and table-set codes always print the receipt. Other
                                // codes follow BILL_PRINT_YN and then the same per-code option.
                                if (StringExtensions.ContainsAny(request.EXTERNAL_CODE, new string[] { a.ColumnNames.ExternalCodeDefault(), a.ColumnNames.ExternalCodeTableSet() }, a.ColumnNames.CodeSeparator()))
                                {
                                    printReceipt = true;
                                }
                                else if (request.DATA.BILL_PRINT_YN == a.ColumnNames.Yes())
                                {
                                    printReceipt = true;
                                }
                                else if (request.DATA.BILL_PRINT_YN == a.ColumnNames.No())
                                {
                                    printReceipt = false;
                                }
                                else
                                {
                                    printReceipt = (LookupExtensions.GetValueOrDefault(AppState.ConfigData.GetExternalCodeSettings(), Tuple.Create(request.EXTERNAL_CODE, a.ColumnNames.PrintOptionKey())) ?? a.ColumnNames.No()) == a.ColumnNames.Yes();
                                }
                                // Only card, cash, easypay and online PG lines are counted here.
                                // CRM and mobile coupon lines never trigger callbacks in this
                                // block.
                                if (request.DATA.CARD_INFO.Count + request.DATA.CASH_INFO.Count + request.DATA.EASYPAY_INFO.Count + request.DATA.ONLINE_PG_INFO.Count > 0)
                                {
                                    foreach (ReqOrderRequest.ReqOrderData.CardInfo card in request.DATA.CARD_INFO)
                                    {
                                        // Each card line gets its callback before its receipt is
                                        // printed, and the receipt is tied to the card's LINE_NO.
                                        await SendPartialSaleCallbackAsync(order, card, a.ColumnNames.PaymentCard());
                                        if (printReceipt)
                                        {
                                            copyDataSender.SendPrint(order.GetHeader().GetSaleDate(), order.GetHeader().GetOrderNo(), card.LINE_NO, a.ColumnNames.ReceiptCard());
                                        }
                                    }
                                    foreach (ReqOrderRequest.ReqOrderData.CashInfo cash in request.DATA.CASH_INFO)
                                    {
                                        await SendPartialSaleCallbackAsync(order, cash, a.ColumnNames.PaymentCash());
                                        // A cash receipt is printed only when ID_TYPE converts to
                                        // a value above 0. Cash lines with ID_TYPE 0 or empty
                                        // still get their callback.
                                        if (printReceipt && ObjectExtensions.ToInt(cash.ID_TYPE) > 0)
                                        {
                                            copyDataSender.SendPrint(order.GetHeader().GetSaleDate(), order.GetHeader().GetOrderNo(), cash.LINE_NO, a.ColumnNames.ReceiptCash());
                                        }
                                    }
                                    // Easypay and online PG lines both report with PaymentEasy,
                                    // and no receipt is printed for either here.
                                    foreach (ReqOrderRequest.ReqOrderData.EasypayInfo easypay in request.DATA.EASYPAY_INFO)
                                    {
                                        await SendPartialSaleCallbackAsync(order, easypay, a.ColumnNames.PaymentEasy());
                                    }
                                    foreach (ReqOrderRequest.ReqOrderData.OnlinePgInfo onlinePg in request.DATA.ONLINE_PG_INFO)
                                    {
                                        await SendPartialSaleCallbackAsync(order, onlinePg, a.ColumnNames.PaymentEasy());
                                    }
                                }
                                if (ObjectExtensions.ToInt(LookupExtensions.GetValueOrDefault(AppState.SchemaNames.Settings(), 204) ?? a.ColumnNames.FlagOff()) == 0 || request.EXTERNAL_SERVICE == a.ColumnNames.ServiceQr())
                                {
                                    await CompleteOrderAsync(order, printReceipt);
                                }
                                else if (!StringExtensions.ContainsAny(request.EXTERNAL_CODE, new string[] { a.ColumnNames.ExternalCodeDefault(), a.ColumnNames.ExternalCodeTableSet() }, a.ColumnNames.CodeSeparator()) && (LookupExtensions.GetValueOrDefault(AppState.SchemaNames.Settings(), 709) ?? a.ColumnNames.FlagOff()) != a.ColumnNames.PointDisabled())
                                {
                                    await CompleteOrderAsync(order, printReceipt);
                                }
                            }
                            // These two messages go out for every stored order, whether or not it
                            // had items or was complete.
                            copyDataSender.SendPrint(order.GetHeader().GetSaleDate(), order.GetHeader().GetOrderNo());
                            copyDataSender.SendTableState(order.GetHeader().GetTableCode());
                            // Setting 325 is compared as a raw value, with OptionOff as the
                            // fallback when the setting is missing.
                            if ((LookupExtensions.GetValueOrDefault(AppState.SchemaNames.Settings(), 325) ?? a.ColumnNames.OptionOff()) == a.ColumnNames.FlagOff())
                            {
                                copyDataSender.SendSaleComplete(order.GetHeader().GetSaleDate());
                            }
                            // Any value of setting 913 above 0 sends the shop order to the table
                            // QR client.
                            if (ObjectExtensions.ToInt(LookupExtensions.GetValueOrDefault(AppState.SchemaNames.Settings(), 913) ?? a.ColumnNames.OptionOff()) > 0)
                            {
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
                                // REMAIN_PAY_AMT is expected minus paid, so 15000 expected and
                                // 10000 paid gives "5000". EXTERNAL_ORDER_SEQ left-pads the title
                                // with zeros to four characters, so "7" becomes "0007", while
                                // longer titles are kept whole. TABLE_NM falls back to
                                // TableNameDefault for unknown table codes.
                                shopRequest.ORDER_INFO = new OrdersShopRequest.OrderInfo
                                {
                                    SALE_DATE = order.GetHeader().GetSaleDate(),
                                    ORDER_NO = order.GetHeader().GetOrderNo(),
                                    ORDER_SEQ_NO = order.GetRowCount().ToString(a.ColumnNames.OrderSeqFormat()),
                                    EXTERNAL_ORDER_NO = order.GetTableQrSettings().GetExternalOrderNo(),
                                    EXTERNAL_ORDER_SEQ = order.GetTitle().PadLeft(4, '0'),
                                    TABLE_CD = order.GetHeader().GetTableCode(),
                                    TABLE_NM = LookupExtensions.GetValueOrDefault(AppState.SchemaNames.GetTableNames(), order.GetHeader().GetTableCode()) ?? a.ColumnNames.TableNameDefault(),
                                    TOT_SALE_AMT = order.GetHeader().GetTotalSaleAmount().ToString(),
                                    DCM_SALE_AMT = order.GetHeader().GetDcmSaleAmount().ToString(),
                                    VAT_SALE_AMT = order.GetHeader().GetVatSaleAmount().ToString(),
                                    VAT_AMT = order.GetHeader().GetVatAmount().ToString(),
                                    TOT_DC_AMT = order.GetHeader().GetTotalDiscountAmount().ToString(),
                                    EXP_PAY_AMT = order.GetHeader().GetExpectedPayAmount().ToString(),
                                    GST_PAY_AMT = order.GetHeader().GetPaidAmount().ToString(),
                                    REMAIN_PAY_AMT = (order.GetHeader().GetExpectedPayAmount() - order.GetHeader().GetPaidAmount()).ToString(),
                                    POS_INS_DT = order.GetHeader().GetPosInsertTime()
                                };
                                // Detail lines are read back from the database for the stored
                                // order number, shop code and sale date. The state argument is
                                // left at its default.
                                shopRequest.ORDER_DETAIL_INFO = await database.SqlOrdFetchShop(default(DechShopOrdState), order.GetHeader().GetOrderNo(), order.GetHeader().GetShopCode(), order.GetHeader().GetSaleDate());
                                // The returned task is not awaited, so the method moves on without
                                // waiting for the send to finish.
                                tableQrClient.SendOrdersShopAsync(shopRequest);
                            }
                            if (StringExtensions.ContainsAny(request.EXTERNAL_CODE, new string[] { a.ColumnNames.ExternalCodeDefault(), a.ColumnNames.ExternalCodeTableSet() }, a.ColumnNames.CodeSeparator()))
                            {
                                if (ObjectExtensions.ToInt(LookupExtensions.GetValueOrDefault(AppState.SchemaNames.Settings(), 913) ?? a.ColumnNames.OptionOff()) == 1 && ObjectExtensions.ToInt(LookupExtensions.GetValueOrDefault(AppState.SchemaNames.Settings(), 969) ?? a.ColumnNames.OptionOff()) == 1)
                                {
                                    if (request.DATA.ORDER_INFO.Count > 0)
                                    {
                                        Logger.Notify(a.ColumnNames.DetailOrderEvent());
                                    }
                                    else if (order.GetHeader().GetExpectedPayAmount() - order.GetHeader().GetPaidAmount() <= 0d)
                                    {
                                        Logger.Notify(a.ColumnNames.DetailOrderCancelEvent());
                                    }
                                }
                            }

                            database = null;
                            copyDataSender = null;
                            tableQrClient = null;
                        }
                    }
                }
            }
            // Every path assigns result before reaching this line. After a successful store it is
            // the normal code, since nothing after the store changes it.
            return result;
        }
    }
}
