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
        public async Task<EOKDcResultCode> HandleReqOrderAsync(ReqOrderRequest pReq)
        {
            EOKDcResultCode result;
            // The null-coalescing assignments swap each missing list for an empty one, so the
            // later loops and the count checks on ORDER_INFO, CARD_INFO, CASH_INFO and the other
            // lists can run without null checks. DATA is tested before any DATA member is read. A
            // request that has no order lines and no payment, CRM or coupon entries of any kind is
            // rejected as missing required values.
            if (StringExtensions.IsNullOrEmpty(pReq.SHOP_CD) || pReq.DATA == null
                || (pReq.EXTERNAL_CODE != a.ColumnNames.ExternalCodeDefault() && StringExtensions.IsNullOrEmpty(pReq.DATA.EXTERNAL_ORDER_NO))
                || (pReq.EXTERNAL_CODE != a.ColumnNames.ExternalCodeDefault() && StringExtensions.IsNullOrEmpty(pReq.DATA.EXTERNAL_ORDER_SEQ))
                || (pReq.EXTERNAL_CODE == a.ColumnNames.ExternalCodeDefault() && StringExtensions.IsNullOrEmpty(pReq.DATA.ORDER_NO))
                || (ObjectExtensions.ToInt(LookupExtensions.GetValueOrDefault(AppState.SchemaNames.GetPosOptions(), 204) ?? a.ColumnNames.FlagOff()) == 1 && StringExtensions.IsNullOrEmpty(pReq.DATA.TABLE_CD))
                || (pReq.DATA.ORDER_INFO ?? (pReq.DATA.ORDER_INFO = new List<ReqOrderRequest.ReqOrderData.OrderInfo>())).Count + (pReq.DATA.CARD_INFO ?? (pReq.DATA.CARD_INFO = new List<ReqOrderRequest.ReqOrderData.CardInfo>())).Count + (pReq.DATA.CASH_INFO ?? (pReq.DATA.CASH_INFO = new List<ReqOrderRequest.ReqOrderData.CashInfo>())).Count + (pReq.DATA.EASYPAY_INFO ?? (pReq.DATA.EASYPAY_INFO = new List<ReqOrderRequest.ReqOrderData.EasypayInfo>())).Count + (pReq.DATA.ONLINE_PG_INFO ?? (pReq.DATA.ONLINE_PG_INFO = new List<ReqOrderRequest.ReqOrderData.OnlinePgInfo>())).Count + (pReq.DATA.CRM_INFO ?? (pReq.DATA.CRM_INFO = new List<ReqOrderRequest.ReqOrderData.CrmInfo>())).Count + (pReq.DATA.MOBILE_COUPON_INFO ?? (pReq.DATA.MOBILE_COUPON_INFO = new List<ReqOrderRequest.ReqOrderData.MobileCouponInfo>())).Count == 0)
            {
                result = EOKDcResultCode.전문_필수값_없음;
            }
            else if (ObjectExtensions.ToInt(AppState.SchemaNames.GetPosState()) != 1)
            {
                result = EOKDcResultCode.포스_마감_상태;
            }
            else
            {
                // Uses the same test as the point branch further down. When POS option 204 is off,
                // or the order comes from the QR service, any table code the caller sent is
                // replaced with the default table. Validation and the saved order then never see
                // the caller's table.
                if (ObjectExtensions.ToInt(LookupExtensions.GetValueOrDefault(AppState.SchemaNames.GetPosOptions(), 204) ?? a.ColumnNames.FlagOff()) == 0 || pReq.EXTERNAL_SERVICE == a.ColumnNames.ServiceQr())
                {
                    pReq.DATA.TABLE_CD = a.ColumnNames.TableDefault();
                }
                // The result from ValidateReqOrderAsync is kept as the return value when validation
                // fails.
                if ((result = await ValidateReqOrderAsync(pReq)) == EOKDcResultCode.처리결과_정상)
                {
                    ReportData _Value = await BuildOrderAsync(pReq);
                    result = _Value.GetResultCode();
                    if (result == EOKDcResultCode.처리결과_정상)
                    {
                        FirebirdSchemaInstaller GWSend = (FirebirdSchemaInstaller)OrderDispatcher.databases[ReceiptPrinterKind.Primary];
                        App.Records.CopyDataSender SPSend = (App.Records.CopyDataSender)OrderDispatcher.copyDataTargets[ECopyDataTargetType.MIVEVO_Program];
                        TableQrApiClient rTableUse = (TableQrApiClient)OrderDispatcher.restClients[ClientKind.TableQr];
                        // A zero return means the order was not stored. None of the prints,
                        // payments, points or notifications below run in that case.
                        if (await GWSend.InstallAsync(_Value) == 0)
                        {
                            Logger.Write(a.ColumnNames.OrderFailedMessage(), Logger.LogLevel.OrderFailure, false);
                            result = EOKDcResultCode.주문_접수_실패;
                        }
                        else
                        {
                            // The order number assigned by the save is written back onto the
                            // request, so an external order that arrived with only
                            // EXTERNAL_ORDER_NO now carries the local number too.
                            pReq.DATA.ORDER_NO = _Value.GetHeader().GetOrderNo();
                            // Kitchen and customer-form prints and the item save happen only when
                            // the saved order has primary items. A payment-only request skips this
                            // block.
                            if (_Value.GetPrimaryItems().Count > 0)
                            {
                                bool printCustomerForm;
                                int tableOrder = 0;
                                // For the default and table-set external codes, the request's
                                // CUSTOMER_FORM_PRINT_YN is ignored and shop option 937 decides
                                // alone. tableOrder becomes 1 only in that case.
                                if (StringExtensions.ContainsAny(pReq.EXTERNAL_CODE, new string[] { a.ColumnNames.ExternalCodeDefault(), a.ColumnNames.ExternalCodeTableSet() }, a.ColumnNames.CodeSeparator()))
                                {
                                    if (ObjectExtensions.ToInt(LookupExtensions.GetValueOrDefault(AppState.SchemaNames.GetShopOptions(), 937) ?? a.ColumnNames.OptionOff()) == 1)
                                    {
                                        printCustomerForm = true;
                                        tableOrder = 1;
                                    }
                                    else
                                    {
                                        printCustomerForm = false;
                                    }
                                }
                                else if (pReq.DATA.CUSTOMER_FORM_PRINT_YN == a.ColumnNames.Yes())
                                {
                                    printCustomerForm = true;
                                }
                                else if (pReq.DATA.CUSTOMER_FORM_PRINT_YN == a.ColumnNames.No())
                                {
                                    printCustomerForm = false;
                                }
                                else
                                {
                                    // The fallback is the per-external-code print setting. A code
                                    // with no entry counts as "No", so nothing is printed.
                                    printCustomerForm = (LookupExtensions.GetValueOrDefault(AppState.ConfigData.GetPrintOptions(), Tuple.Create(pReq.EXTERNAL_CODE, a.ColumnNames.PrintOptionKey())) ?? a.ColumnNames.No()) == a.ColumnNames.Yes();
                                }

                                if (printCustomerForm)
                                {
                                    // The customer form is keyed by the print sale date. The
                                    // kitchen print on the next line is keyed by the sale date.
                                    SPSend.SendPrint(_Value.GetHeader().GetPrintSaleDate(), _Value.GetHeader().GetOrderNo(), _Value.GetRowCount(), tableOrder);
                                }
                                SPSend.SendPrint(_Value.GetHeader().GetSaleDate(), _Value.GetHeader().GetOrderNo(), _Value.GetRowCount());
                                await requestSendUpdateOrder(_Value);
                            }
                            if (_Value.IsComplete())
                            {
                                bool printReceipt;
                                // Receipts always print for the default and table-set codes. Other
                                // codes follow BILL_PRINT_YN, and after that the per-code setting.
                                if (StringExtensions.ContainsAny(pReq.EXTERNAL_CODE, new string[] { a.ColumnNames.ExternalCodeDefault(), a.ColumnNames.ExternalCodeTableSet() }, a.ColumnNames.CodeSeparator()))
                                {
                                    printReceipt = true;
                                }
                                else if (pReq.DATA.BILL_PRINT_YN == a.ColumnNames.Yes())
                                {
                                    printReceipt = true;
                                }
                                else if (pReq.DATA.BILL_PRINT_YN == a.ColumnNames.No())
                                {
                                    printReceipt = false;
                                }
                                else
                                {
                                    printReceipt = (LookupExtensions.GetValueOrDefault(AppState.ConfigData.GetPrintOptions(), Tuple.Create(pReq.EXTERNAL_CODE, a.ColumnNames.PrintOptionKey())) ?? a.ColumnNames.No()) == a.ColumnNames.Yes();
                                }
                                // Easypay and online PG entries are both saved with the easy-pay
                                // payment kind and never print a receipt here.
                                if (pReq.DATA.CARD_INFO.Count + pReq.DATA.CASH_INFO.Count + pReq.DATA.EASYPAY_INFO.Count + pReq.DATA.ONLINE_PG_INFO.Count > 0)
                                {
                                    foreach (ReqOrderRequest.ReqOrderData.CardInfo item in pReq.DATA.CARD_INFO)
                                    {
                                        await SendPartialSaleCallbackAsync(_Value, item, a.ColumnNames.PaymentCard());
                                        if (printReceipt)
                                        {
                                            SPSend.SendPrint(_Value.GetHeader().GetSaleDate(), _Value.GetHeader().GetOrderNo(), item.LINE_NO, a.ColumnNames.ReceiptCard());
                                        }
                                    }
                                    foreach (ReqOrderRequest.ReqOrderData.CashInfo item2 in pReq.DATA.CASH_INFO)
                                    {
                                        await SendPartialSaleCallbackAsync(_Value, item2, a.ColumnNames.PaymentCash());
                                        // A cash receipt prints only when the entry carries an
                                        // ID_TYPE greater than zero. Plain cash with no ID_TYPE
                                        // gets no receipt.
                                        if (printReceipt && ObjectExtensions.ToInt(item2.ID_TYPE) > 0)
                                        {
                                            SPSend.SendPrint(_Value.GetHeader().GetSaleDate(), _Value.GetHeader().GetOrderNo(), item2.LINE_NO, a.ColumnNames.ReceiptCash());
                                        }
                                    }
                                    foreach (ReqOrderRequest.ReqOrderData.EasypayInfo item3 in pReq.DATA.EASYPAY_INFO)
                                    {
                                        await SendPartialSaleCallbackAsync(_Value, item3, a.ColumnNames.PaymentEasy());
                                    }
                                    foreach (ReqOrderRequest.ReqOrderData.OnlinePgInfo item4 in pReq.DATA.ONLINE_PG_INFO)
                                    {
                                        await SendPartialSaleCallbackAsync(_Value, item4, a.ColumnNames.PaymentEasy());
                                    }
                                }
                                // The else-if means points are sent at most once per order. They
                                // go out when the first condition holds, or for non-default
                                // external codes when shop option 709 is not the disabled value.
                                if (ObjectExtensions.ToInt(LookupExtensions.GetValueOrDefault(AppState.SchemaNames.GetPosOptions(), 204) ?? a.ColumnNames.FlagOff()) == 0 || pReq.EXTERNAL_SERVICE == a.ColumnNames.ServiceQr())
                                {
                                    await CompleteOrderAsync(_Value, printReceipt);
                                }
                                else if (!StringExtensions.ContainsAny(pReq.EXTERNAL_CODE, new string[] { a.ColumnNames.ExternalCodeDefault(), a.ColumnNames.ExternalCodeTableSet() }, a.ColumnNames.CodeSeparator()) && (LookupExtensions.GetValueOrDefault(AppState.SchemaNames.GetShopOptions(), 709) ?? a.ColumnNames.FlagOff()) != a.ColumnNames.PointDisabled())
                                {
                                    await CompleteOrderAsync(_Value, printReceipt);
                                }
                            }
                            // These notices go out for every successfully saved order, whether or
                            // not the order is complete.
                            SPSend.SendPrint(_Value.GetHeader().GetSaleDate(), _Value.GetHeader().GetOrderNo());
                            SPSend.SendTableState(_Value.GetHeader().GetTableCode());
                            // The sale-complete notice is sent only when shop option 325 equals
                            // the flag-off value. A missing option falls back to option-off, which
                            // is a different constant.
                            if ((LookupExtensions.GetValueOrDefault(AppState.SchemaNames.GetShopOptions(), 325) ?? a.ColumnNames.OptionOff()) == a.ColumnNames.FlagOff())
                            {
                                SPSend.SendSaleComplete(_Value.GetHeader().GetSaleDate());
                            }
                            // Any positive value of option 913 forwards the order to the table QR
                            // service. The detail notifications further down need it to be exactly
                            // 1.
                            if (ObjectExtensions.ToInt(LookupExtensions.GetValueOrDefault(AppState.SchemaNames.GetShopOptions(), 913) ?? a.ColumnNames.OptionOff()) > 0)
                            {
                                OrdersShopRequest OrdersShopRequestPost = new OrdersShopRequest();
                                OrdersShopRequestPost.SHOP_INFO = new OrdersShopRequest.ShopInfo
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
                                OrdersShopRequestPost.ORDER_INFO = new OrdersShopRequest.OrderInfo
                                {
                                    SALE_DATE = _Value.GetHeader().GetSaleDate(),
                                    ORDER_NO = _Value.GetHeader().GetOrderNo(),
                                    ORDER_SEQ_NO = _Value.GetRowCount().ToString(a.ColumnNames.OrderSeqFormat()),
                                    EXTERNAL_ORDER_NO = _Value.GetSummary().GetExternalOrderNo(),
                                    EXTERNAL_ORDER_SEQ = _Value.GetTitle().PadLeft(4, '0'),
                                    TABLE_CD = _Value.GetHeader().GetTableCode(),
                                    TABLE_NM = LookupExtensions.GetValueOrDefault(AppState.SchemaNames.GetTableNames(), _Value.GetHeader().GetTableCode()) ?? a.ColumnNames.TableNameDefault(),
                                    TOT_SALE_AMT = _Value.GetHeader().GetTotalSaleAmount().ToString(),
                                    DCM_SALE_AMT = _Value.GetHeader().GetDcmSaleAmount().ToString(),
                                    VAT_SALE_AMT = _Value.GetHeader().GetVatSaleAmount().ToString(),
                                    VAT_AMT = _Value.GetHeader().GetVatAmount().ToString(),
                                    TOT_DC_AMT = _Value.GetHeader().GetTotalDiscountAmount().ToString(),
                                    EXP_PAY_AMT = _Value.GetHeader().GetExpectedPayAmount().ToString(),
                                    GST_PAY_AMT = _Value.GetHeader().GetPaidAmount().ToString(),
                                    REMAIN_PAY_AMT = (_Value.GetHeader().GetExpectedPayAmount() - _Value.GetHeader().GetPaidAmount()).ToString(),
                                    POS_INS_DT = _Value.GetHeader().GetInsertedAt()
                                };
                                // The detail lines are read back from the store for this shop,
                                // sale date and order number, so they reflect what was saved
                                // rather than what the request sent.
                                OrdersShopRequestPost.ORDER_DETAIL_INFO = await GWSend.SqlOrdFetchShop(default(DechShopOrdState), _Value.GetHeader().GetOrderNo(), _Value.GetHeader().GetShopCode(), _Value.GetHeader().GetSaleDate());
                                rTableUse.SendOrdersShopAsync(OrdersShopRequestPost);
                            }
                            if (StringExtensions.ContainsAny(pReq.EXTERNAL_CODE, new string[] { a.ColumnNames.ExternalCodeDefault(), a.ColumnNames.ExternalCodeTableSet() }, a.ColumnNames.CodeSeparator()))
                            {
                                if (ObjectExtensions.ToInt(LookupExtensions.GetValueOrDefault(AppState.SchemaNames.GetShopOptions(), 913) ?? a.ColumnNames.OptionOff()) == 1 && ObjectExtensions.ToInt(LookupExtensions.GetValueOrDefault(AppState.SchemaNames.GetShopOptions(), 969) ?? a.ColumnNames.OptionOff()) == 1)
                                {
                                    if (pReq.DATA.ORDER_INFO.Count > 0)
                                    {
                                        Logger.Notify(a.ColumnNames.DetailOrderEvent());
                                    }
                                    else if (_Value.GetHeader().GetExpectedPayAmount() - _Value.GetHeader().GetPaidAmount() <= 0d)
                                    {
                                        Logger.Notify(a.ColumnNames.DetailOrderCancelEvent());
                                    }
                                }
                            }

                            // Clears only these local references. The instances stay registered in
                            // the shared dispatcher dictionaries.
                            GWSend = null;
                            SPSend = null;
                            rTableUse = null;
                        }
                    }
                }
            }
            return result;
        }
    }
}
