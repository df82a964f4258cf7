/*
 * Nested reader classes consume a Firebird result set row by row. They either fill collections
 * reached through AppState or fill lists and objects held in their own public fields, which must
 * be assigned before the read method runs. Each read method loops on ReadAsync until the rows run
 * out and returns a Task<int>: 0 in every case except ReadRowCountAsync, which returns a value
 * read from the rows. Several readers depend on row order. Details nest under the most recent
 * header row, and orders are grouped by runs of equal table codes.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using App.Domain;
using FirebirdSql.Data.FirebirdClient;
using static LANNOVIO._Clients._RestSharp.TableQr.OrdersShopRequest;
using LANNOVIO._Clients._ZeroMq;

namespace App.Records
{
    internal partial class FirebirdSchemaInstaller : FirebirdDataAccess
    {
        private sealed partial class CallbackCache
        {
            /// <summary>
            /// Each row is stored under its key column through the indexer, so a repeated key keeps
            /// the last row's value. The map is not cleared first, so keys loaded earlier that are
            /// missing from this result stay in place.
            /// </summary>
            internal async Task<int> FillColumnMapAsync(FbDataReader reader)
            {
                while (await reader.ReadAsync())
                {
                    AppState.SchemaNames.GetPayCompanyKeys()[reader[a.ColumnNames.ftu()].ToString()] = reader[a.ColumnNames.ftv()].ToString();
                }
                return 0;
            }

            /// <summary>
            /// Same key-to-value load as FillColumnMapAsync, but from different columns and into
            /// the GetTableNames map. It also keeps earlier entries that this result does not
            /// overwrite.
            /// </summary>
            internal async Task<int> FillAltColumnMapAsync(FbDataReader reader)
            {
                while (await reader.ReadAsync())
                {
                    AppState.SchemaNames.GetTableNames()[reader[a.ColumnNames.ftw()].ToString()] = reader[a.ColumnNames.ftx()].ToString();
                }
                return 0;
            }

            /// <summary>
            /// Appends only values not already in the list, and the list is not cleared. Rows "A",
            /// "B", "A" therefore add "A" and "B" once each, and a later call skips anything an
            /// earlier call added.
            /// </summary>
            internal async Task<int> CollectDistinctValuesAsync(FbDataReader reader)
            {
                while (await reader.ReadAsync())
                {
                    string value = reader[a.ColumnNames.fty()].ToString();
                    if (!AppState.ConfigData.GetExternalCodes().Contains(value))
                    {
                        AppState.ConfigData.GetExternalCodes().Add(value);
                    }
                }
                return 0;
            }

            internal async Task<int> RebuildListAsync(FbDataReader reader)
            {
                // Clearing first makes the list mirror only this result set, one entry per row in
                // row order.
                AppState.SchemaNames.GetDisplayNames().Clear();
                while (await reader.ReadAsync())
                {
                    // A row whose column matches the current POS number gets a fixed label instead
                    // of its own name. For example, if the POS number is "02" and the rows are
                    // "01", "02", the list becomes the name of row one, then the fixed label.
                    if (AppState.SchemaNames.GetPosNo() == reader[a.ColumnNames.eoz()].ToString())
                    {
                        AppState.SchemaNames.GetDisplayNames().Add(a.ColumnNames.ftz());
                    }
                    else
                    {
                        AppState.SchemaNames.GetDisplayNames().Add(reader[a.ColumnNames.fua()].ToString());
                    }
                }
                return 0;
            }

            internal async Task<int> ReadRowCountAsync(FbDataReader reader)
            {
                // Each row overwrites count, so the method returns the last row's value, or 0 when
                // there are no rows.
                int count = 0;
                while (await reader.ReadAsync())
                {
                    count = ObjectExtensions.ToInt(reader[a.ColumnNames.hqm()]);
                }
                return count;
            }
        }

        /// <summary>
        /// Details must be assigned before ReadDetailsAsync runs. The reader builds a two-level
        /// tree: header rows become OrderDetailInfo entries, and child rows attach to the latest
        /// header.
        /// </summary>
        private sealed class DetailsResultReader
        {
            public List<OrderDetailInfo> Details;

            internal async Task<int> ReadDetailsAsync(FbDataReader reader)
            {
                // Holds the most recent type-0 row. The result must deliver each type-0 row before
                // its type-1 and type-2 rows, because those rows dereference this variable.
                OrderDetailInfo currentDetail = null;
                while (await reader.ReadAsync())
                {
                    // Row types other than 0, 1 and 2 match no case and are skipped.
                    int rowType = ObjectExtensions.ToInt(reader[a.ColumnNames.hqn()]);
                    switch (rowType)
                    {
                        case 0:
                        {
                            OrderDetailInfo detail = new OrderDetailInfo();
                            detail.PROD_CD = reader[a.ColumnNames.hqo()].ToString();
                            detail.PROD_NM = reader[a.ColumnNames.hqp()].ToString();
                            detail.SALE_UPRC = reader[a.ColumnNames.hqq()].ToString();
                            detail.SALE_QTY = reader[a.ColumnNames.hqr()].ToString();
                            detail.DCM_SALE_AMT = reader[a.ColumnNames.hqs()].ToString();
                            detail.VAT_AMT = reader[a.ColumnNames.hqt()].ToString();
                            detail.DC_AMT = reader[a.ColumnNames.hqu()].ToString();
                            detail.SDS_ORG_DTL_NO = reader[a.ColumnNames.hqv()].ToString();
                            currentDetail = detail;
                            // The header goes into the list at once. Later child rows change the
                            // same object through currentDetail, so they show up in the list
                            // without being added again.
                            Details.Add(currentDetail);
                            break;
                        }
                        case 1:
                        {
                            OrderDetailInfo.SelectionInfo selection = new OrderDetailInfo.SelectionInfo();
                            selection.SDS_CLS_CD = reader[a.ColumnNames.hqw()].ToString();
                            selection.PROD_CD = reader[a.ColumnNames.hqo()].ToString();
                            selection.PROD_NM = reader[a.ColumnNames.hqp()].ToString();
                            selection.SALE_UPRC = reader[a.ColumnNames.hqq()].ToString();
                            selection.SALE_QTY = reader[a.ColumnNames.hqr()].ToString();
                            selection.DCM_SALE_AMT = reader[a.ColumnNames.hqs()].ToString();
                            selection.VAT_AMT = reader[a.ColumnNames.hqt()].ToString();
                            selection.DC_AMT = reader[a.ColumnNames.hqu()].ToString();
                            // Attaches to whichever header came last, so a selection belongs to
                            // the header row that precedes it in the result.
                            currentDetail.SELECTION_INFO.Add(selection);
                            break;
                        }
                        case 2:
                        {
                            OrderDetailInfo.OptionInfo option = new OrderDetailInfo.OptionInfo();
                            option.SDA_CD = reader[a.ColumnNames.hqx()].ToString();
                            option.SDA_NM = reader[a.ColumnNames.hqy()].ToString();
                            option.PROD_CD = reader[a.ColumnNames.hqo()].ToString();
                            option.SALE_QTY = reader[a.ColumnNames.hqr()].ToString();
                            // Options attach the same way as selections, to the latest header.
                            currentDetail.OPTION_INFO.Add(option);
                            break;
                        }
                    }
                }
                return 0;
            }
        }

        /// <summary>
        /// Orders must be assigned before ReadOrdersAsync runs. OrderInfoLoader reads DateMode
        /// through its Parent field.
        /// </summary>
        private sealed class OrderListResultReader
        {
            public List<OrderInfoData> Orders;

            public int DateMode;

            internal async Task<int> ReadOrdersAsync(FbDataReader reader)
            {
                OrderInfoData currentOrder = null;
                while (await reader.ReadAsync())
                {
                    string tableCode = reader[a.ColumnNames.ftw()].ToString();
                    string externalOrderSeq = reader[a.ColumnNames.hqz()].ToString();
                    // A new order starts only when the table code differs from the previous row.
                    // Consecutive rows with the same code collapse into one order that keeps only
                    // the first row's values. For example, T1, T1, T2 gives two orders, while T1,
                    // T2, T1 gives three.
                    if (currentOrder == null || currentOrder.TABLE_CD != tableCode)
                    {
                        // The finished order is added only when the next group begins, so each
                        // order is complete before it enters the list.
                        if (currentOrder != null)
                        {
                            Orders.Add(currentOrder);
                        }
                        OrderInfoData order = new OrderInfoData();
                        order.TABLE_CD = tableCode;
                        order.ORDER_NO = reader[a.ColumnNames.hra()].ToString();
                        order.EXTERNAL_ORDER_NO = reader[a.ColumnNames.hrb()].ToString();
                        order.EXTERNAL_ORDER_SEQ = externalOrderSeq;
                        // Amounts go through double conversion and the shared format string, so
                        // TOTAL_AMT and REMAIN_AMT are stored as formatted text.
                        order.TOTAL_AMT = string.Format(a.ColumnNames.fmo(), ObjectExtensions.ToDouble(reader[a.ColumnNames.hrc()]));
                        order.REMAIN_AMT = string.Format(a.ColumnNames.fmo(), ObjectExtensions.ToDouble(reader[a.ColumnNames.hrd()]));
                        order.KITCHEN_MEMO = reader[a.ColumnNames.hre()].ToString();
                        order.ORDER_STATUS = reader[a.ColumnNames.hrf()].ToString();
                        currentOrder = order;
                    }
                }
                // The last group is never closed inside the loop, so it is added here. An empty
                // result adds nothing.
                if (currentOrder != null)
                {
                    Orders.Add(currentOrder);
                }
                return 0;
            }
        }

        /// <summary>
        /// Result and Parent must both be set before ReadOrderInfoAsync runs. Each row appends one
        /// OrderInfo to Result.ORDER_INFO, and the list is not cleared.
        /// </summary>
        private sealed class OrderInfoLoader
        {
            public OrderInfoData Result;

            public OrderListResultReader Parent;

            internal async Task<int> ReadOrderInfoAsync(FbDataReader reader)
            {
                while (await reader.ReadAsync())
                {
                    // The VAT amount is read once because it is used twice: as VAT_AMT and in the
                    // TAX_AMT calculation.
                    double vatAmount = ObjectExtensions.ToDouble(reader[a.ColumnNames.hqt()]);
                    double serviceTipAmount = ObjectExtensions.ToDouble(reader[a.ColumnNames.hrg()]);
                    OrderInfoData.OrderInfo item = new OrderInfoData.OrderInfo();
                    item.PROD_CD = reader[a.ColumnNames.hqo()].ToString();
                    item.PROD_NM = reader[a.ColumnNames.hqp()].ToString();
                    item.PROD_AMT = string.Format(a.ColumnNames.fmo(), ObjectExtensions.ToDouble(reader[a.ColumnNames.hrh()]));
                    item.DCM_AMT = string.Format(a.ColumnNames.fmo(), ObjectExtensions.ToDouble(reader[a.ColumnNames.hri()]));
                    item.DC_AMT = string.Format(a.ColumnNames.fmo(), ObjectExtensions.ToDouble(reader[a.ColumnNames.hqu()]));
                    item.POINT_AMT = string.Format(a.ColumnNames.fmo(), ObjectExtensions.ToDouble(reader[a.ColumnNames.hrj()]));
                    item.VAT_AMT = string.Format(a.ColumnNames.fmo(), vatAmount);
                    item.SVC_TIP_AMT = string.Format(a.ColumnNames.fmo(), serviceTipAmount);
                    // TAX_AMT is the column value minus VAT, unless setting 128 equals fau(). A
                    // missing setting falls back to fav(). For example, a column of 1100 and VAT
                    // of 100 give 1000 when the setting differs, and 1100 when it matches.
                    item.TAX_AMT = string.Format(a.ColumnNames.fmo(), ObjectExtensions.ToDouble(reader[a.ColumnNames.hrk()]) - (((LookupExtensions.GetValueOrDefault<int, string>(AppState.SchemaNames.Settings(), 128) ?? a.ColumnNames.fav()) != a.ColumnNames.fau()) ? vatAmount : 0.0));
                    item.NOTAX_AMT = string.Format(a.ColumnNames.fmo(), ObjectExtensions.ToDouble(reader[a.ColumnNames.hrl()]));
                    item.PROD_CNT = reader[a.ColumnNames.hrm()].ToString();
                    item.PROD_TYPE = reader[a.ColumnNames.hrn()].ToString();
                    item.SDS_PTCD = reader[a.ColumnNames.hro()].ToString();
                    item.SDS_ORG_DTL_NO = reader[a.ColumnNames.hqv()].ToString();
                    // The insert date comes from the row only when Parent.DateMode is 1. Otherwise
                    // a fixed string is used.
                    item.INS_DT = (Parent.DateMode == 1) ? reader[a.ColumnNames.hrp()].ToString() : a.ColumnNames.ems();
                    item.CORNER_CD = reader[a.ColumnNames.ftk()].ToString();
                    item.PICKUP_FG = reader[a.ColumnNames.hrq()].ToString();
                    string productType = item.PROD_TYPE;
                    // The product type decides which code fields are filled. A type matching
                    // neither branch leaves both groups unset.
                    if (productType == a.ColumnNames.fau())
                    {
                        item.SDS_GRPCD = reader[a.ColumnNames.hrr()].ToString();
                        item.SDS_CLSCD = reader[a.ColumnNames.hrs()].ToString();
                        item.SDS_CD = reader[a.ColumnNames.hrt()].ToString();
                    }
                    else if (productType == a.ColumnNames.fco())
                    {
                        item.SDA_CLSCD = reader[a.ColumnNames.hru()].ToString();
                        item.SDA_CD = reader[a.ColumnNames.hqx()].ToString();
                    }
                    Result.ORDER_INFO.Add(item);
                }
                return 0;
            }
        }

        /// <summary>
        /// Reads only one key column. With several rows the last one wins, and with no rows LastKey
        /// keeps its earlier value, which is null on a new instance.
        /// </summary>
        private sealed class KeyReader
        {
            public string LastKey;

            internal async Task<int> ReadKeyAsync(FbDataReader reader)
            {
                while (await reader.ReadAsync())
                {
                    LastKey = reader[a.ColumnNames.eoz()].ToString();
                }
                return 0;
            }
        }

        private sealed partial class OrderCommandRunner
        {
            public string ShopCode;

            public string PosNo;

            public string ProductCode;

            public Invoice Settings;

            public string SdsCode;
        }
    }
}
