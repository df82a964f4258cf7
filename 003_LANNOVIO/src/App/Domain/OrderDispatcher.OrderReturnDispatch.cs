/*
 * Routes JSON commands to their handlers, and builds the data for order and return requests from
 * database records. DispatchAsync reads the command key and calls one handler; only some handlers
 * give back a JObject, which becomes the reply text. BuildOrderAsync loads report data, places the
 * order, then attaches payment records or marks the order failed. ProcessReturnAsync loads the
 * stored document and checks its payment row counts against the request. It then stamps session
 * values from AppState.SchemaNames, and writes the new approval data onto each stored payment row
 * it matches.
 */
using System;
using System.Threading.Tasks;
using a;
using App.Records;
using Newtonsoft.Json.Linq;
using LANNOVIO._Clients._ZeroMq;

namespace App.Domain
{
    public partial class OrderDispatcher
    {
        /// <summary>
        /// Returns the loaded report; its result code comes from PlaceOrderAsync and may then be
        /// changed to 주문_접수_실패.
        /// </summary>
        private async Task<ReportData> BuildOrderAsync(ReqOrderRequest request)
        {
            // The databases entry for ReceiptPrinterKind.Database must be a
            // FirebirdSchemaInstaller, or this cast throws InvalidCastException; the data is keyed
            // by table code, shop code and the current sale date.
            ReportData report = await ((FirebirdSchemaInstaller)databases[ReceiptPrinterKind.Database]).LoadReportDataAsync(request.DATA.TABLE_CD, request.SHOP_CD, AppState.SchemaNames.GetSaleDate());
            // PlaceOrderAsync works on the same report object, so the result code read next
            // reflects what it did.
            await PlaceOrderAsync(request, report);
            if (report.GetResultCode() == EOKDcResultCode.SUCCESS)
            {
                // Payment records are added only when the four payment lists hold at least one
                // entry between them; for example, one card entry and no others gives a sum of 1.
                if ((request.DATA.CARD_INFO.Count + request.DATA.CASH_INFO.Count + request.DATA.EASYPAY_INFO.Count + request.DATA.ONLINE_PG_INFO.Count) > 0)
                    AddPaymentRecords(report, request);
                else if (request.EXTERNAL_SERVICE == ColumnNames.OwnServiceName())
                {
                    // This branch runs only when there are no payments and the external service
                    // equals the name from OwnServiceName; orders with no payments from any other
                    // service keep SUCCESS.
                    Logger.Write(ColumnNames.OrderRejectedMessage(), Logger.LogLevel.Error, false);
                    report.SetResultCode(EOKDcResultCode.주문_접수_실패);
                }
            }

            return report;
        }

        /// <summary>
        /// Gives back the stored document for the external order. Its code is SUCCESS only if every
        /// stored cash, card and easy-pay row found a request entry with the same original approval
        /// values.
        /// </summary>
        private async Task<OperationResult> ProcessReturnAsync(ReqReturnRequest request)
        {
            OperationResult result = await ((FirebirdSchemaInstaller)databases[ReceiptPrinterKind.Database]).GetDocument(request.SHOP_CD, request.DATA.EXTERNAL_ORDER_DATE, request.DATA.EXTERNAL_ORDER_NO);
            // Stored entries are paired with CASH_INFO, items with CARD_INFO and records with
            // EASYPAY_INFO, and ONLINE_PG_INFO is not compared. For example, two stored card rows
            // against one card entry fail here before any row is changed.
            if ((result.GetEntries().Count != request.DATA.CASH_INFO.Count) ||
                (result.GetItems().Count != request.DATA.CARD_INFO.Count) ||
                (result.GetRecords().Count != request.DATA.EASYPAY_INFO.Count))
            {
                Logger.Write(ColumnNames.ReturnCountMismatchMessage(), Logger.LogLevel.Error, false);
                result.SetResultCode(EOKDcResultCode.반품_처리_실패);
            }
            else
            {
                result.SetResultCode(EOKDcResultCode.SUCCESS);
                // The external order number is put in the message of a successful result.
                result.SetMessage(request.DATA.EXTERNAL_ORDER_NO);
                // The header is stamped with the current timestamp, sale date, POS number,
                // employee number and business number held in AppState.SchemaNames.
                result.GetHeader().SetUpdateTime(AppState.SchemaNames.GetTimestamp());
                result.GetHeader().SetSaleDate(AppState.SchemaNames.GetSaleDate());
                result.GetHeader().SetPosNo(AppState.SchemaNames.GetPosNo());
                result.GetHeader().SetEmployeeNo(AppState.SchemaNames.EmployeeNo());
                result.GetHeader().SetBusinessNo(AppState.SchemaNames.GetBizNo());

                // This check always passes after SUCCESS has just been set. The two checks below
                // do the real gating: once one payment kind fails, the later kinds are not
                // touched.
                if (result.GetResultCode() == EOKDcResultCode.SUCCESS)
                {
                    // Each stored cash row needs a request entry with the same original approval
                    // date, time and number, and the first match is used. A row with no match ends
                    // the loop, and the rows already updated stay changed in the returned object.
                    foreach (LabelOptions item in result.GetEntries())
                    {
                        bool found = false;
                        foreach (ReqReturnRequest.ReqReturnData.PaymentInfo entry in request.DATA.CASH_INFO)
                        {
                            if (item.GetOrgApprovalDate() == entry.ORG_APPR_DATE && item.GetOrgApprovalTime() == entry.ORG_APPR_TIME && item.GetOrgApprovalNo() == entry.ORG_APPR_NO)
                            {
                                item.SetUpdateTime(AppState.SchemaNames.GetTimestamp());
                                item.SetSaleDate(AppState.SchemaNames.GetSaleDate());
                                item.SetPosNo(AppState.SchemaNames.GetPosNo());
                                item.SetEmployeeNo(AppState.SchemaNames.EmployeeNo());
                                item.SetBusinessNo(AppState.SchemaNames.GetBizNo());
                                // The row gets the cancel flag and the new approval date, time and
                                // number from the matching request entry.
                                item.SetCancelFlag(ColumnNames.CancelFlag());
                                item.SetApprovalDate(entry.APPR_DATE);
                                item.SetApprovalTime(entry.APPR_TIME);
                                item.SetApprovalNo(entry.APPR_NO);
                                found = true;
                                break;
                            }
                        }
                        if (!found)
                        {
                            Logger.Write(ColumnNames.CashApprovalMissingMessage(), Logger.LogLevel.Warning, false);
                            result.SetResultCode(EOKDcResultCode.반품_처리_실패);
                            break;
                        }
                    }
                }
                if (result.GetResultCode() == EOKDcResultCode.SUCCESS)
                {
                    // Card rows follow the same matching rule as cash rows, and run only if every
                    // cash row matched.
                    foreach (TextOptions item in result.GetItems())
                    {
                        bool found = false;
                        foreach (ReqReturnRequest.ReqReturnData.PaymentInfo entry in request.DATA.CARD_INFO)
                        {
                            if (item.GetOrgApprovalDate() == entry.ORG_APPR_DATE && item.GetOrgApprovalTime() == entry.ORG_APPR_TIME && item.GetOrgApprovalNo() == entry.ORG_APPR_NO)
                            {
                                item.SetUpdateTime(AppState.SchemaNames.GetTimestamp());
                                item.SetSaleDate(AppState.SchemaNames.GetSaleDate());
                                item.SetPosNo(AppState.SchemaNames.GetPosNo());
                                item.SetEmployeeNo(AppState.SchemaNames.EmployeeNo());
                                item.SetBusinessNo(AppState.SchemaNames.GetBizNo());
                                item.SetCancelFlag(ColumnNames.CancelFlag());
                                item.SetApprovalDate(entry.APPR_DATE);
                                item.SetApprovalTime(entry.APPR_TIME);
                                item.SetApprovalNo(entry.APPR_NO);
                                found = true;
                                break;
                            }
                        }
                        if (!found)
                        {
                            Logger.Write(ColumnNames.CardApprovalMissingMessage(), Logger.LogLevel.Warning, false);
                            result.SetResultCode(EOKDcResultCode.반품_처리_실패);
                            break;
                        }
                    }
                }
                if (result.GetResultCode() == EOKDcResultCode.SUCCESS)
                {
                    foreach (Profile item in result.GetRecords())
                    {
                        bool found = false;
                        foreach (ReqReturnRequest.ReqReturnData.PaymentInfo entry in request.DATA.EASYPAY_INFO)
                        {
                            // Easy-pay rows are matched through Text13, Text15 and Text14 against
                            // the original approval date, time and number.
                            if (item.Text13() == entry.ORG_APPR_DATE && item.Text15() == entry.ORG_APPR_TIME && item.Text14() == entry.ORG_APPR_NO)
                            {
                                item.Text19(AppState.SchemaNames.GetTimestamp());
                                item.Text18(AppState.SchemaNames.GetSaleDate());
                                item.Text16(AppState.SchemaNames.GetPosNo());
                                item.Text17(AppState.SchemaNames.EmployeeNo());
                                item.Text01(ColumnNames.CancelFlag());
                                item.Text02(entry.APPR_DATE);
                                item.Text03(entry.APPR_TIME);
                                item.Text04(entry.APPR_NO);
                                found = true;
                                break;
                            }
                        }
                        if (!found)
                        {
                            Logger.Write(ColumnNames.EasyPayApprovalMissingMessage(), Logger.LogLevel.Warning, false);
                            result.SetResultCode(EOKDcResultCode.반품_처리_실패);
                            break;
                        }
                    }
                }
            }

            // The result code is either SUCCESS or 반품_처리_실패, and rows changed before a failure
            // keep their changes.
            return result;
        }

        /// <summary>
        /// Returns the handler's JObject as text, or the empty text from EmptyText when the handler
        /// gives nothing back, the command is unknown, or an exception is caught.
        /// </summary>
        public async Task<string> DispatchAsync(string requestJson)
        {
            string resultText = ColumnNames.EmptyText();
            // Parsing happens outside the try block, so malformed JSON throws to the caller
            // instead of being logged.
            JObject request = JObject.Parse(requestJson);
            // The as cast yields null when the data key is missing or is not an object, and
            // handlers then receive null.
            JObject data = request[ColumnNames.DataKey()] as JObject;

            JObject parsedResult = null;
            try
            {
                // A missing command key makes the indexer return null, so ToString throws; the
                // catch below logs it and the empty text is returned.
                string command = request[ColumnNames.CommandKey()].ToString();
                // Only the full-request, config and Pos20 list commands set parsedResult; the
                // others run for their side effects, and an unmatched command runs nothing.
                if (command == ColumnNames.FullRequestCommand())
                    parsedResult = await ProcessFullRequestAsync(request);
                else if (command == ColumnNames.SignInCommand())
                    await HandleSignInAsync(data);
                else if (command == ColumnNames.SaleAmountListCommand())
                    await HandleSaleAmountListAsync(data);
                else if (command == ColumnNames.CashIcSignUpCommand())
                    await HandleCashIcSignUpAsync(data);
                else if (command == ColumnNames.SaleCompleteCommand())
                    HandleSaleComplete(data);
                else if (command == ColumnNames.ConfigCommand())
                    parsedResult = await HandleConfigRequestAsync(data);
                else if (command == ColumnNames.Pos20ListCommand())
                    parsedResult = await HandlePos20ListAsync(data);
                else if (command == ColumnNames.Pos20PayResultCommand())
                    HandlePos20PayResult(data);
                else if (command == ColumnNames.OnlinePgListCommand())
                    HandleOnlinePgList(data);

                resultText = parsedResult?.ToString() ?? ColumnNames.EmptyText();
            }
            catch (Exception ex)
            {
                // The exception is logged with the error format, and resultText keeps its
                // empty-text value.
                Logger.Write(string.Format(ColumnNames.ErrorFormat(), ex), Logger.LogLevel.Error, false);
            }
            return resultText;
        }
    }
}
