/*
 * Reads Firebird query results row by row and turns them into store, table and order data, or into
 * a status code. StoreInfoHolder fills shop corners, POS entries and optional kitchen floors into
 * StoreInfo. TableStateHolder fills Info.TABLEUSE. OrderMatchFinder checks rows against its four
 * fields and returns 0 or a negative code. OrderCodeSender passes each order number to
 * Connection's header. Every reader method returns Task<int>, the shape RowHandler expects, so the
 * target objects and fields must be set before the method is called.
 */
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
            /// <summary>
            /// The list is replaced rather than appended to, so rows from an earlier call are
            /// dropped. A database null becomes an empty string through DBNull.ToString. The result
            /// is always 0.
            /// </summary>
            internal async Task<int> ReadShopCornersAsync(FbDataReader fbDataReader) {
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
                // Otherwise the existing list, possibly null, is left as it is, and floors are
                // collected only if it is non-null.
                if (StoreInfo.KITCHEN_FLOOR_FLAG == ColumnNames.PrimaryFlag()) StoreInfo.KITCHEN_FLOOR_INFO = new List<KitchenFloorInfo>();
                StoreInfo.POS_INFO = new List<PosInfo>();
                while (await fbDataReader.ReadAsync()) {
                    string POS_NO = fbDataReader[ColumnNames.PosNo()].ToString();
                    string FLOOR_NO = fbDataReader[ColumnNames.FloorNo()].ToString();
                    string USE_YN = fbDataReader[ColumnNames.UseYn()].ToString();
                    if (StoreInfo.KITCHEN_FLOOR_INFO != null) {
                        // Each floor number gets one entry, whose first row sets its use value. If
                        // a later row for that floor has the no-flag, the entry switches to it and
                        // then stays there. Example: rows carrying value A, then the no-flag, then
                        // A again leave the entry at the no-flag.
                        var KITCHEN_FLOOR_INFO = StoreInfo.KITCHEN_FLOOR_INFO.Find(KITCHEN_FLOOR => KITCHEN_FLOOR.FLOOR_NO == FLOOR_NO);
                        if (KITCHEN_FLOOR_INFO == null) {
                            StoreInfo.KITCHEN_FLOOR_INFO.Add(new KitchenFloorInfo() { FLOOR_NO = FLOOR_NO, USE_YN = USE_YN });
                        } else {
                            if (KITCHEN_FLOOR_INFO.USE_YN != ColumnNames.NoFlag() && USE_YN == ColumnNames.NoFlag()) {
                                KITCHEN_FLOOR_INFO.USE_YN = USE_YN;
                            }
                        }
                    }
                    // Every row adds a POS entry, even when its floor already has an entry, so
                    // POS_INFO keeps one entry per row.
                    StoreInfo.POS_INFO.Add(new PosInfo() { POS_NO = POS_NO, USE_YN = USE_YN });
                }
                // CompareTo orders the floor numbers as strings, not as numbers, so "10" sorts
                // before "2".
                StoreInfo.KITCHEN_FLOOR_INFO?.Sort(delegate (KitchenFloorInfo a, KitchenFloorInfo b) { return a.FLOOR_NO.CompareTo(b.FLOOR_NO); });
                return 0;
            }
        }

        private sealed class TableStateHolder {
            public TableStateInfoData Info;

            /// <summary>
            /// Like the shop corner reader, this replaces Info.TABLEUSE on each call and returns 0.
            /// Info must be non-null first.
            /// </summary>
            internal async Task<int> ReadTableUsesAsync(FbDataReader fbDataReader) {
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
            public string ExternalOrderSeq;
            public string TableCd;
            public string ExternalOrderNo;
            public string OrderNo;

            /// <summary>
            /// Returns -2 as soon as a row's external sequence equals ExternalOrderSeq, and -1 for
            /// the first row on another table, on a table whose state is not the secondary flag, or
            /// when TableCd is the no-table code. These checks run in row order, so the first
            /// offending row decides the result. With no rows the result is 0.
            /// </summary>
            internal async Task<int> ReadMatchAsync(FbDataReader fbDataReader) {
                while (await fbDataReader.ReadAsync()) {
                    if (fbDataReader[ColumnNames.ExternalOrderSeq()].ToString() == ExternalOrderSeq) {
                        return -2;
                    }
                    // The external sequence check runs before the table checks, so a row that
                    // matches the sequence on another table yields -2, not -1.
                    if (fbDataReader[ColumnNames.TableCd()].ToString() != TableCd || fbDataReader[ColumnNames.TableStateFg()].ToString() != ColumnNames.SecondaryFlag() || TableCd == ColumnNames.NoTableCd()) {
                        return -1;
                    }
                }
                return 0;
            }

            internal async Task<int> ReadLinkAsync(FbDataReader fbDataReader) {
                // currentOrderNo keeps only the last row's order number, so with several rows only
                // the final one is compared to OrderNo. Example: rows with order numbers A then B
                // and OrderNo A give -4.
                string currentOrderNo = ColumnNames.Empty();
                while (await fbDataReader.ReadAsync()) {
                    string EXTERNAL_ORDER_NO = fbDataReader[ColumnNames.ExternalOrderNo()].ToString();
                    // A mismatch between the stored external order number and ExternalOrderNo counts only
                    // for a real table and only when both values are non-empty.
                    if (TableCd != ColumnNames.NoTableCd() && !StringExtensions.IsNullOrEmpty(EXTERNAL_ORDER_NO) && !StringExtensions.IsNullOrEmpty(ExternalOrderNo) && EXTERNAL_ORDER_NO != ExternalOrderNo) {
                        // The reader stops at the first mismatching row, so later rows are not
                        // read.
                        return -3;
                    }
                    currentOrderNo = fbDataReader[ColumnNames.OrderNo()].ToString();
                }
                // With OrderNo set and no rows read, the empty current order number differs
                // from it, so the result is -4.
                if (!StringExtensions.IsNullOrEmpty(OrderNo) && currentOrderNo != OrderNo) {
                    return -4;
                }
                return 0;
            }
        }

        private sealed class OrderCodeSender {
            public ReportData Connection;
            /// <summary>
            /// This has the same signature as the reader methods above, so any of them can be
            /// assigned here.
            /// </summary>
            public Func<FbDataReader, Task<int>> RowHandler;

            internal async Task<int> SendOrderCodesAsync(FbDataReader fbDataReader) {
                while (await fbDataReader.ReadAsync()) {
                    // GetHeader is called again for each row, and order numbers are passed to
                    // Label49 in the reader's row order.
                    Connection.GetHeader().Label49(fbDataReader[ColumnNames.OrderNo()].ToString());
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
