/*
 * Finishes a fully paid order by saving its report through the database installer. Only when that
 * save returns a positive count does it send copy-data notices, optionally ask the table QR client
 * to clear the table, and then run PostSaleAll. The three collaborators come from shared static
 * registries on OrderDispatcher and are cast to concrete types.
 */
using System;

namespace App.Domain
{
    using System.Threading.Tasks;
    using LANNOVIO._Clients._CopyData;
    using LANNOVIO._Clients._RestSharp.Controls;
    public partial class OrderDispatcher
    {
        public async Task<int> CompleteOrderAsync(ReportData order, bool sendSaleDateNotice)
        {
            int result = 0;
            // Proceeds only when there are columns and nothing is outstanding. Expected 10000 with
            // 10000 paid gives 0 and continues, while 9000 paid gives 1000 and returns 0 unsaved.
            if (order.GetColumnCount() > 0 && (order.GetHeader().GetExpectedPayAmount() - order.GetHeader().GetPaidAmount()) <= 0)
            {
                // These lookups and casts run before saving, so a missing key or a different
                // registered type throws before anything is written.
                App.Records.FirebirdSchemaInstaller installer = (App.Records.FirebirdSchemaInstaller)OrderDispatcher.databases[ReceiptPrinterKind.Database];
                App.Records.CopyDataSender copyDataSender = (App.Records.CopyDataSender)OrderDispatcher.copyDataTargets[ECopyDataTargetType.MIVEVO_Program];
                global::Records.TableQrApiClient tableQrClient = (global::Records.TableQrApiClient)OrderDispatcher.restClients[ClientKind.TableQr];
                result = await installer.SaveReportDataAsync(order);
                if (result > 0)
                {
                    if (sendSaleDateNotice)
                    {
                        copyDataSender.Send(order.GetHeader().GetSaleDate(), AppState.SchemaNames.GetTimestamp(), order.GetHeader().GetPosNo());
                    }
                    copyDataSender.Send(order.GetHeader().GetShopCode(), order.GetHeader().GetSaleDate(), AppState.SchemaNames.GetTimestamp(), order.GetHeader().GetPosNo());
                    // A missing setting falls back through ?? to the a.ColumnNames value, and
                    // unparsable text counts as 0. The clear request therefore needs setting 204
                    // equal to 1 and setting 913 above 0.
                    if (ObjectExtensions.ToInt(LookupExtensions.GetValueOrDefault(AppState.SchemaNames.Settings(), 204) ?? a.ColumnNames.TableQrOrderDefault()) == 1)
                    {
                        if (ObjectExtensions.ToInt(LookupExtensions.GetValueOrDefault(AppState.SchemaNames.Settings(), 913) ?? a.ColumnNames.TableQrClearDefault()) > 0)
                        {
                            tableQrClient.SendOrdersShopsTablesClearAsync(new LANNOVIO._Clients._RestSharp.TableQr.OrdersShopsTablesClearRequest()
                            {
                                SHOP_CD = order.GetHeader().GetShopCode(),
                                SALE_DATE = order.GetHeader().GetSaleDate(),
                                TABLE_CD = order.GetHeader().GetTableCode(),
                                ORDER_NO = order.GetHeader().GetOrderNo()
                            });
                        }
                    }
                    await PostSaleAll(order);
                }
            }
            return result;
        }
    }
}
