/*
 * Reads Firebird result sets row by row into the lists on the shared MasterInfo object, one loader
 * per list, for products, products joined with their tukey codes, and two families of
 * classification and code tables. Each loader first puts a fresh list on MasterInfo, then drains
 * the reader it is given, copying every column as a string, and returns 0. The caller owns the
 * reader and must pass one whose rows carry every column the loader asks for. Loaders touch
 * separate MasterInfo lists, so their order does not matter here.
 */
using App2;
using App.Domain;
using FirebirdSql.Data.FirebirdClient;
using LANNOVIO._Clients._ZeroMq;
using System.Collections.Generic;
using System.Threading.Tasks;
using static LANNOVIO._Clients._ZeroMq.MasterInfoResponse.MasterInfoData;

namespace App.Records
{
    internal partial class FirebirdSchemaInstaller : FirebirdDataAccess
    {
        private sealed partial class LoadContext
        {
            /// <summary>
            /// Builds MasterInfo.PRODS from every remaining row of the reader. If the reader yields
            /// three rows, the list holds three items in reader order and the task still completes
            /// with 0, so the result carries no row count.
            /// </summary>
            internal async Task<int> LoadProdsAsync(FbDataReader reader)
            {
                // The list is replaced before reading, so calling this twice drops the first
                // load's items, and an empty result set leaves an empty list rather than null.
                this.MasterInfo.PRODS = new List<ProdInfo>();
                // The reader advances only forward, so rows the caller has already consumed are
                // not seen here, and after the loop the reader is spent.
                while (await reader.ReadAsync())
                {
                    ProdInfo item = new ProdInfo
                    {
                        PROD_CD = reader[ColumnNames.ProdCd()].ToString(),
                        PROD_NM = reader[ColumnNames.ProdNm()].ToString(),
                        LCLS_CD = reader[ColumnNames.LclsCd()].ToString(),
                        MCLS_CD = reader[ColumnNames.MclsCd()].ToString(),
                        SCLS_CD = reader[ColumnNames.SclsCd()].ToString(),
                        SALE_UPRC = string.Format(ColumnNames.PriceFormat(), ObjectExtensions.ToDouble(reader[ColumnNames.SaleUprc()])),
                        TAX_YN = reader[ColumnNames.TaxYn()].ToString(),
                        SIDE_MENU_YN = reader[ColumnNames.SideMenuYn()].ToString(),
                        SDA_CLS_CD = reader[ColumnNames.SdaClsCd()].ToString(),
                        SDS_GRP_CD = reader[ColumnNames.SdsGrpCd()].ToString(),
                        ORD_MIN_QTY = reader[ColumnNames.OrdMinQty()].ToString(),
                        SOLD_OUT_YN = reader[ColumnNames.SoldOutYn()].ToString(),
                        USE_YN = reader[ColumnNames.UseYn()].ToString(),
                        INS_DT = reader[ColumnNames.InsDt()].ToString(),
                        UPD_DT = reader[ColumnNames.UpdDt()].ToString(),
                        BARCODE = reader[ColumnNames.Barcode()].ToString(),
                        CORNER_CD = reader[ColumnNames.CornerCd()].ToString(),
                        PRICE_TYPE = reader[ColumnNames.PriceType()].ToString(),
                        POINT_ACC_YN = reader[ColumnNames.PointAccYn()].ToString(),
                        STAMP_ACC_YN = reader[ColumnNames.StampAccYn()].ToString(),
                        STAMP_ACC_QTY = reader[ColumnNames.StampAccQty()].ToString()
                    };
                    // Items are appended in read order, so the list keeps whatever ordering the
                    // query produced.
                    this.MasterInfo.PRODS.Add(item);
                }
                // The constant 0 is returned whether or not any rows were read.
                return 0;
            }

            /// <summary>
            /// Fills MasterInfo.TUKEYCODE_WITH_PROD from rows that carry tukey columns next to the
            /// product columns used for PRODS. It follows the same replace-then-drain pattern, and
            /// it returns 0.
            /// </summary>
            internal async Task<int> LoadTukeyProdsAsync(FbDataReader reader)
            {
                // Replacing the list here gives the same rules as PRODS: a reload discards old
                // items, and no rows leaves an empty list.
                this.MasterInfo.TUKEYCODE_WITH_PROD = new List<TukeyWithProdInfo>();
                while (await reader.ReadAsync())
                {
                    // Unlike ProdInfo, this item takes no INS_DT or UPD_DT product fields of its
                    // own. The only INS_DT and UPD_DT read are from the same-named columns of the
                    // joined row, and SALE_UPRC goes through the same double conversion and
                    // PriceFormat step as in PRODS.
                    TukeyWithProdInfo item = new TukeyWithProdInfo
                    {
                        TU_FG = reader[ColumnNames.TuFg()].ToString(),
                        TU_CLS_CD = reader[ColumnNames.TuClsCd()].ToString(),
                        TU_KEY_CD = reader[ColumnNames.TuKeyCd()].ToString(),
                        PROD_CD = reader[ColumnNames.ProdCd()].ToString(),
                        TU_PAGE = reader[ColumnNames.TuPage()].ToString(),
                        INS_DT = reader[ColumnNames.InsDt()].ToString(),
                        UPD_DT = reader[ColumnNames.UpdDt()].ToString(),
                        PROD_NM = reader[ColumnNames.ProdNm()].ToString(),
                        LCLS_CD = reader[ColumnNames.LclsCd()].ToString(),
                        MCLS_CD = reader[ColumnNames.MclsCd()].ToString(),
                        SCLS_CD = reader[ColumnNames.SclsCd()].ToString(),
                        SALE_UPRC = string.Format(ColumnNames.PriceFormat(), ObjectExtensions.ToDouble(reader[ColumnNames.SaleUprc()])),
                        TAX_YN = reader[ColumnNames.TaxYn()].ToString(),
                        SIDE_MENU_YN = reader[ColumnNames.SideMenuYn()].ToString(),
                        SDA_CLS_CD = reader[ColumnNames.SdaClsCd()].ToString(),
                        SDS_GRP_CD = reader[ColumnNames.SdsGrpCd()].ToString(),
                        ORD_MIN_QTY = reader[ColumnNames.OrdMinQty()].ToString(),
                        SOLD_OUT_YN = reader[ColumnNames.SoldOutYn()].ToString(),
                        USE_YN = reader[ColumnNames.UseYn()].ToString(),
                        BARCODE = reader[ColumnNames.Barcode()].ToString(),
                        CORNER_CD = reader[ColumnNames.CornerCd()].ToString(),
                        PRICE_TYPE = reader[ColumnNames.PriceType()].ToString(),
                        POINT_ACC_YN = reader[ColumnNames.PointAccYn()].ToString(),
                        STAMP_ACC_YN = reader[ColumnNames.StampAccYn()].ToString(),
                        STAMP_ACC_QTY = reader[ColumnNames.StampAccQty()].ToString()
                    };
                    // Entries are not grouped by TU_KEY_CD or PROD_CD, so a product that appears
                    // under several keys appears once per row.
                    this.MasterInfo.TUKEYCODE_WITH_PROD.Add(item);
                }
                return 0;
            }

            /// <summary>
            /// Fills MasterInfo.SDACLCODE with one SdaclInfo per row. Every field is copied as
            /// text, SDA_ORDER_SEQ included, so sorting it later compares strings, not numbers.
            /// </summary>
            internal async Task<int> LoadSdaClsCodesAsync(FbDataReader reader)
            {
                this.MasterInfo.SDACLCODE = new List<SdaclInfo>();
                while (await reader.ReadAsync())
                {
                    SdaclInfo item = new SdaclInfo
                    {
                        SDA_CLS_CD = reader[ColumnNames.SdaClsCd()].ToString(),
                        SDA_CLS_NM = reader[ColumnNames.SdaClsNm()].ToString(),
                        SDA_ORDER_SEQ = reader[ColumnNames.SdaOrderSeq()].ToString(),
                        USE_YN = reader[ColumnNames.UseYn()].ToString(),
                        INS_DT = reader[ColumnNames.InsDt()].ToString(),
                        UPD_DT = reader[ColumnNames.UpdDt()].ToString()
                    };
                    this.MasterInfo.SDACLCODE.Add(item);
                }
                return 0;
            }

            /// <summary>
            /// Fills MasterInfo.SDACDCODE. Each row keeps its SDA_CLS_CD, which is the only link
            /// back to the SDACLCODE entries; nothing here checks that the class exists.
            /// </summary>
            internal async Task<int> LoadSdaCodesAsync(FbDataReader reader)
            {
                this.MasterInfo.SDACDCODE = new List<SdacdInfo>();
                while (await reader.ReadAsync())
                {
                    SdacdInfo item = new SdacdInfo
                    {
                        SDA_CLS_CD = reader[ColumnNames.SdaClsCd()].ToString(),
                        SDA_CD = reader[ColumnNames.SdaCd()].ToString(),
                        SDA_NM = reader[ColumnNames.SdaNm()].ToString(),
                        SDA_ORDER_SEQ = reader[ColumnNames.SdaOrderSeq()].ToString(),
                        USE_YN = reader[ColumnNames.UseYn()].ToString(),
                        INS_DT = reader[ColumnNames.InsDt()].ToString(),
                        UPD_DT = reader[ColumnNames.UpdDt()].ToString()
                    };
                    this.MasterInfo.SDACDCODE.Add(item);
                }
                return 0;
            }

            /// <summary>
            /// Fills MasterInfo.SDSGRCODE with one SdsgrInfo per row, copying each column as text
            /// and returning 0.
            /// </summary>
            internal async Task<int> LoadSdsGrpCodesAsync(FbDataReader reader)
            {
                this.MasterInfo.SDSGRCODE = new List<SdsgrInfo>();
                while (await reader.ReadAsync())
                {
                    SdsgrInfo item = new SdsgrInfo
                    {
                        SDS_GRP_CD = reader[ColumnNames.SdsGrpCd()].ToString(),
                        SDS_GRP_NM = reader[ColumnNames.SdsGrpNm()].ToString(),
                        USE_YN = reader[ColumnNames.UseYn()].ToString(),
                        INS_DT = reader[ColumnNames.InsDt()].ToString(),
                        UPD_DT = reader[ColumnNames.UpdDt()].ToString()
                    };
                    this.MasterInfo.SDSGRCODE.Add(item);
                }
                return 0;
            }

            /// <summary>
            /// Fills MasterInfo.SDSCLCODE. Each row records its SDS_GRP_CD, and SDS_MAX_QTY and
            /// KIOSK_USE_FG are kept as raw strings, so any limit or flag test must parse them
            /// later.
            /// </summary>
            internal async Task<int> LoadSdsClsCodesAsync(FbDataReader reader)
            {
                this.MasterInfo.SDSCLCODE = new List<SdsclInfo>();
                while (await reader.ReadAsync())
                {
                    SdsclInfo item = new SdsclInfo
                    {
                        SDS_GRP_CD = reader[ColumnNames.SdsGrpCd()].ToString(),
                        SDS_CLS_CD = reader[ColumnNames.SdsClsCd()].ToString(),
                        SDS_CLS_NM = reader[ColumnNames.SdsClsNm()].ToString(),
                        SDS_ORDER_SEQ = reader[ColumnNames.SdsOrderSeq()].ToString(),
                        SDS_MAX_QTY = reader[ColumnNames.SdsMaxQty()].ToString(),
                        KIOSK_USE_FG = reader[ColumnNames.KioskUseFg()].ToString(),
                        USE_YN = reader[ColumnNames.UseYn()].ToString(),
                        INS_DT = reader[ColumnNames.InsDt()].ToString(),
                        UPD_DT = reader[ColumnNames.UpdDt()].ToString()
                    };
                    this.MasterInfo.SDSCLCODE.Add(item);
                }
                return 0;
            }

            internal async Task<int> LoadSdsCodesAsync(FbDataReader reader)
            {
                this.MasterInfo.SDSCDCODE = new List<SdscdInfo>();
                while (await reader.ReadAsync())
                {
                    // PROD_CD ties each code to a product, and SDS_CLS_CD ties it to its SDSCLCODE
                    // class; neither link is checked against the other lists.
                    SdscdInfo item = new SdscdInfo
                    {
                        SDS_CLS_CD = reader[ColumnNames.SdsClsCd()].ToString(),
                        SDS_CD = reader[ColumnNames.SdsCd()].ToString(),
                        SDS_NM = reader[ColumnNames.SdsNm()].ToString(),
                        PROD_CD = reader[ColumnNames.ProdCd()].ToString(),
                        SDS_PROD_UPRC = reader[ColumnNames.SdsProdUprc()].ToString(),
                        SDS_ORDER_SEQ = reader[ColumnNames.SdsOrderSeq()].ToString(),
                        USE_YN = reader[ColumnNames.UseYn()].ToString(),
                        INS_DT = reader[ColumnNames.InsDt()].ToString(),
                        UPD_DT = reader[ColumnNames.UpdDt()].ToString()
                    };
                    this.MasterInfo.SDSCDCODE.Add(item);
                }
                return 0;
            }
        }
    }
}
