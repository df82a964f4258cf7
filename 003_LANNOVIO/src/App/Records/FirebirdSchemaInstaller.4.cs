using FirebirdSql.Data.FirebirdClient;
using App.Domain;
using Records;
using LANNOVIO._Clients._ZeroMq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using a;
using ShopCornerInfo = LANNOVIO._Clients._ZeroMq.StoreInfoResponse.StoreInfoData.ShopCornerInfo;
using KitchenFloorInfo = LANNOVIO._Clients._ZeroMq.StoreInfoResponse.StoreInfoData.KitchenFloorInfo;
using PosInfo = LANNOVIO._Clients._ZeroMq.StoreInfoResponse.StoreInfoData.PosInfo;
using TableStateInfoData = LANNOVIO._Clients._ZeroMq.TableStateInfoResponse.TableStateInfoData;
using TableUse = LANNOVIO._Clients._ZeroMq.TableStateInfoResponse.TableStateInfoData.TableUse;

namespace App.Records {
    internal partial class FirebirdSchemaInstaller : FirebirdDataAccess {
        private sealed partial class StoreInfoHolder {
            internal async Task<int> ReadShopCornersAsync(FbDataReader fbDataReader) {
                // Replaces the list on each call, so earlier corners are discarded even when the
                // reader returns no rows.
                StoreInfo.SHOP_CORNER_INFO = new List<ShopCornerInfo>();
                while (await fbDataReader.ReadAsync()) {
                    StoreInfo.SHOP_CORNER_INFO.Add(new ShopCornerInfo() {
                        BIZ_NO = fbDataReader[ColumnNames.BizNo()].ToString(), CORNER_CD = fbDataReader[ColumnNames.CornerCd()].ToString(), CORNER_NM = fbDataReader[ColumnNames.CornerNm()].ToString(),
                        USE_YN = fbDataReader[ColumnNames.UseYn()].ToString()
                    });
                }
                return 0;
            }

            internal async Task<int> ReadPosInfoAsync(FbDataReader fbDataReader) {
                // Kitchen floors are rebuilt only when the floor flag equals the primary flag.
                // Otherwise KITCHEN_FLOOR_INFO keeps its earlier value, and it is filled below
                // only if that value is non-null.
                if (StoreInfo.KITCHEN_FLOOR_FLAG == ColumnNames.PrimaryFlag()) StoreInfo.KITCHEN_FLOOR_INFO = new List<KitchenFloorInfo>();
                StoreInfo.POS_INFO = new List<PosInfo>();
                while (await fbDataReader.ReadAsync()) {
                    string POS_NO = fbDataReader[ColumnNames.PosNo()].ToString();
                    string FLOOR_NO = fbDataReader[ColumnNames.FloorNo()].ToString();
                    string USE_YN = fbDataReader[ColumnNames.UseYn()].ToString();
                    if (StoreInfo.KITCHEN_FLOOR_INFO != null) {
                        // Several terminals can share a floor, so each floor is kept once. The
                        // first terminal's USE_YN wins unless a later terminal on the same floor
                        // carries the no flag, which then marks the floor as unused.
                        var KITCHEN_FLOOR_INFO = StoreInfo.KITCHEN_FLOOR_INFO.Find(KITCHEN_FLOOR => KITCHEN_FLOOR.FLOOR_NO == FLOOR_NO);
                        if (KITCHEN_FLOOR_INFO == null) {
                            StoreInfo.KITCHEN_FLOOR_INFO.Add(new KitchenFloorInfo() { FLOOR_NO = FLOOR_NO, USE_YN = USE_YN });
                        } else {
                            if (KITCHEN_FLOOR_INFO.USE_YN != ColumnNames.NoFlag() && USE_YN == ColumnNames.NoFlag()) {
                                KITCHEN_FLOOR_INFO.USE_YN = USE_YN;
                            }
                        }
                    }
                    // Every row adds a terminal, including duplicate POS_NO values, whether or not
                    // floors are being collected.
                    StoreInfo.POS_INFO.Add(new PosInfo() { POS_NO = POS_NO, USE_YN = USE_YN });
                }
                // Floors are sorted by FLOOR_NO as strings, so "10" comes before "9".
                StoreInfo.KITCHEN_FLOOR_INFO?.Sort(delegate (KitchenFloorInfo a, KitchenFloorInfo b) { return a.FLOOR_NO.CompareTo(b.FLOOR_NO); });
                return 0;
            }
        }

        private sealed class OrderInfoReader {
            public List<OrderInfoData> Orders;
            public int LayoutMode;

            internal async Task<int> ReadOrdersAsync(FbDataReader fbDataReader) {
                OrderInfoData orderInfoData = null;
                while (await fbDataReader.ReadAsync()) {
                    string TABLE_CD = fbDataReader[ColumnNames.TableCd()].ToString();
                    string EXTERNAL_ORDER_SEQ = fbDataReader[ColumnNames.ExternalOrderSeq()].ToString();
                    // Rows must arrive grouped by table: a new order starts only when TABLE_CD
                    // changes, so the header fields come from the first row of each run and later
                    // rows of the same table are skipped. If one table's rows were split apart,
                    // that table would yield two orders.
                    if (orderInfoData == null || orderInfoData.TABLE_CD != TABLE_CD) {
                        if (orderInfoData != null) {
                            Orders.Add(orderInfoData);
                        }
                        orderInfoData = new OrderInfoData();
                        orderInfoData.TABLE_CD = TABLE_CD;
                        orderInfoData.ORDER_NO = fbDataReader[ColumnNames.OrderNo()].ToString();
                        orderInfoData.EXTERNAL_ORDER_NO = fbDataReader[ColumnNames.ExternalOrderNo()].ToString();
                        orderInfoData.EXTERNAL_ORDER_SEQ = EXTERNAL_ORDER_SEQ;
                        // Amounts are stored as text formatted with the shared amount pattern, so
                        // consumers compare and display strings rather than numbers.
                        orderInfoData.TOTAL_AMT = string.Format(ColumnNames.AmountFormat(), ObjectExtensions.ToDouble(fbDataReader[ColumnNames.TotalAmt()]));
                        orderInfoData.REMAIN_AMT = string.Format(ColumnNames.AmountFormat(), ObjectExtensions.ToDouble(fbDataReader[ColumnNames.RemainAmt()]));
                        orderInfoData.KITCHEN_MEMO = fbDataReader[ColumnNames.KitchenMemo()].ToString();
                        orderInfoData.ORDER_STATUS = fbDataReader[ColumnNames.OrderStatus()].ToString();
                    }
                }
                // The last group has no following table change to flush it, so it is added here.
                // An empty reader adds nothing and leaves Orders untouched.
                if (orderInfoData != null) {
                    Orders.Add(orderInfoData);
                }
                return 0;
            }
        }

        private sealed class OrderItemHolder {
            public OrderInfoData Order;
            public OrderInfoReader OrderReader;

            internal async Task<int> ReadItemsAsync(FbDataReader fbDataReader) {
                while (await fbDataReader.ReadAsync()) {
                    double VAT_AMT = ObjectExtensions.ToDouble(fbDataReader[ColumnNames.VatAmt()]);
                    double SVC_TIP_AMT = ObjectExtensions.ToDouble(fbDataReader[ColumnNames.SvcTipAmt()]);
                    OrderInfoData.OrderInfo orderInfo = new OrderInfoData.OrderInfo() {
                        PROD_CD = fbDataReader[ColumnNames.ProdCd()].ToString(), PROD_NM = fbDataReader[ColumnNames.ProdNm()].ToString(),
                        PROD_AMT = string.Format(ColumnNames.AmountFormat(), ObjectExtensions.ToDouble(fbDataReader[ColumnNames.ProdAmt()])),
                        DCM_AMT = string.Format(ColumnNames.AmountFormat(), ObjectExtensions.ToDouble(fbDataReader[ColumnNames.DcmAmt()])),
                        DC_AMT = string.Format(ColumnNames.AmountFormat(), ObjectExtensions.ToDouble(fbDataReader[ColumnNames.DcAmt()])),
                        POINT_AMT = string.Format(ColumnNames.AmountFormat(), ObjectExtensions.ToDouble(fbDataReader[ColumnNames.PointAmt()])),
                        VAT_AMT = string.Format(ColumnNames.AmountFormat(), VAT_AMT),
                        SVC_TIP_AMT = string.Format(ColumnNames.AmountFormat(), SVC_TIP_AMT),
                        TAX_AMT = string.Format(ColumnNames.AmountFormat(), ObjectExtensions.ToDouble(fbDataReader[ColumnNames.TaxAmt()]) - ((LookupExtensions.GetValueOrDefault<int, string>(AppState.SchemaNames.PrinterSetup(), 128) ?? ColumnNames.PrimaryFlag()) != ColumnNames.SecondaryFlag() ? VAT_AMT : 0d)),
                        NOTAX_AMT = string.Format(ColumnNames.AmountFormat(), ObjectExtensions.ToDouble(fbDataReader[ColumnNames.NotaxAmt()])),
                        PROD_CNT = fbDataReader[ColumnNames.ProdCnt()].ToString(), PROD_TYPE = fbDataReader[ColumnNames.ProdType()].ToString(), SDS_PTCD = fbDataReader[ColumnNames.SdsPtcd()].ToString(),
                        SDS_ORG_DTL_NO = fbDataReader[ColumnNames.SdsOrgDtlNo()].ToString(), INS_DT = OrderReader.LayoutMode == 1 ? fbDataReader[ColumnNames.InsDt()].ToString() : ColumnNames.Empty(), CORNER_CD = fbDataReader[ColumnNames.CornerCd()].ToString()
                    };
                    // Only the primary and drink product types carry extra classification codes.
                    // Other types leave those fields unset.
                    string PROD_TYPE = orderInfo.PROD_TYPE;
                    if (PROD_TYPE == ColumnNames.PrimaryFlag()) {
                        orderInfo.SDS_GRPCD = fbDataReader[ColumnNames.SdsGrpcd()].ToString();
                        orderInfo.SDS_CLSCD = fbDataReader[ColumnNames.SdsClscd()].ToString();
                        orderInfo.SDS_CD = fbDataReader[ColumnNames.SdsCd()].ToString();
                    } else if (PROD_TYPE == ColumnNames.DrinkProdType()) {
                        orderInfo.SDA_CLSCD = fbDataReader[ColumnNames.SdaClscd()].ToString();
                        orderInfo.SDA_CD = fbDataReader[ColumnNames.SdaCd()].ToString();
                    }
                    Order.ORDER_INFO.Add(orderInfo);
                }
                return 0;
            }
        }

        private sealed class TableStateHolder {
            public TableStateInfoData Info;

            internal async Task<int> ReadTableUsesAsync(FbDataReader fbDataReader) {
                // Replaces TABLEUSE on each call, so an empty result leaves an empty list rather
                // than null.
                Info.TABLEUSE = new List<TableUse>();
                while (await fbDataReader.ReadAsync()) {
                    TableUse tableUse = new TableUse() {
                        TABLE_GR_CD = fbDataReader[ColumnNames.TableGrCd()].ToString(), TABLE_GR_NM = fbDataReader[ColumnNames.TableGrNm()].ToString(), TABLE_CD = fbDataReader[ColumnNames.TableCd()].ToString(),
                        TABLE_NM = fbDataReader[ColumnNames.TableNm()].ToString(), LOCK_FG = fbDataReader[ColumnNames.LockFg()].ToString()
                    };
                    Info.TABLEUSE.Add(tableUse);
                }
                return 0;
            }
        }

        private sealed class OrderMatchFinder {
            public string ExcludedOrderNo;
            public string TableCd;
            public string OrderNo;
            public string LinkedOrderNo;

            /// <summary>
            /// Returns -2 as soon as a row's external sequence equals ExcludedOrderNo, and -1 for
            /// the first row on another table, on a table whose state is not the secondary flag, or
            /// when TableCd is the no-table code. These checks run in row order, so the first
            /// offending row decides the result. With no rows the result is 0.
            /// </summary>
            internal async Task<int> ReadMatchAsync(FbDataReader fbDataReader) {
                while (await fbDataReader.ReadAsync()) {
                    if (fbDataReader[ColumnNames.ExternalOrderSeq()].ToString() == ExcludedOrderNo) {
                        return -2;
                    }
                    if (fbDataReader[ColumnNames.TableCd()].ToString() != TableCd || fbDataReader[ColumnNames.TableStateFg()].ToString() != ColumnNames.SecondaryFlag() || TableCd == ColumnNames.NoTableCd()) {
                        return -1;
                    }
                }
                return 0;
            }

            internal async Task<int> ReadLinkAsync(FbDataReader fbDataReader) {
                string currentOrderNo = ColumnNames.Empty();
                while (await fbDataReader.ReadAsync()) {
                    string EXTERNAL_ORDER_NO = fbDataReader[ColumnNames.ExternalOrderNo()].ToString();
                    // A mismatch between the stored external order number and OrderNo counts only
                    // for a real table and only when both values are non-empty.
                    if (TableCd != ColumnNames.NoTableCd() && !StringExtensions.IsNullOrEmpty(EXTERNAL_ORDER_NO) && !StringExtensions.IsNullOrEmpty(OrderNo) && EXTERNAL_ORDER_NO != OrderNo) {
                        return -3;
                    }
                    // After the loop this holds the order number of the last row read, or stays
                    // empty when there were no rows.
                    currentOrderNo = fbDataReader[ColumnNames.OrderNo()].ToString();
                }
                // With LinkedOrderNo set and no rows read, the empty current order number differs
                // from it, so the result is -4.
                if (!StringExtensions.IsNullOrEmpty(LinkedOrderNo) && currentOrderNo != LinkedOrderNo) {
                    return -4;
                }
                return 0;
            }
        }

        private sealed class OrderCodeSender {
            public ReportData Connection;
            public Func<FbDataReader, Task<int>> RowHandler;

            /// <summary>
            /// Sends one order number per row on the connection header, in reader order. Always
            /// returns 0.
            /// </summary>
            internal async Task<int> SendOrderCodesAsync(FbDataReader fbDataReader) {
                while (await fbDataReader.ReadAsync()) {
                    Connection.GetHeader().Send(fbDataReader[ColumnNames.OrderNo()].ToString());
                }
                return 0;
            }
        }

        private sealed class SendContext {
            public int Step;
            public OrderCodeSender Sender;
        }

        private sealed partial class ReaderHandler {
            public ReadingRecord Request;
            public SendContext State;
        }
    }
}
