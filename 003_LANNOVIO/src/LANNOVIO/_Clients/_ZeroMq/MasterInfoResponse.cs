/*
 * Describes a reply with page fields and a SHOP_CD at the top level, then a DATA object holding
 * fifteen lists, each of its own nested record type. Nothing here links the lists to one another.
 * Records relate only through shared field names such as LCLS_CD, SDA_CLS_CD, SDS_GRP_CD,
 * TU_CLS_CD and PROD_CD, so joining them means matching these strings. DATA and every list start
 * null, and the strings start empty except in DcReasonInfo.
 */
using System;
using System.Collections.Generic;

namespace LANNOVIO._Clients._ZeroMq
{
    public class MasterInfoResponse : LannoVioZeroMqResponse
    {
        /// <summary>
        /// COUNT_PER_PAGE, CURRENT_PAGE_NUMBER and TOTAL_PAGE_COUNT are strings. Nothing here
        /// parses them or checks that the current page lies within the total, so callers convert
        /// and check them themselves.
        /// </summary>
        public string COUNT_PER_PAGE { get; set; } = String.Empty;
        public string CURRENT_PAGE_NUMBER { get; set; } = String.Empty;
        public string LAST_DATE { get; set; } = String.Empty;
        public string SHOP_CD { get; set; } = String.Empty;
        public string TARGET { get; set; } = String.Empty;
        public string TOTAL_PAGE_COUNT { get; set; } = String.Empty;

        /// <summary>
        /// HAS_NEXT_PAGE_FG is a plain string, not a bool, and this class fixes no set of allowed
        /// values for it.
        /// </summary>
        public string HAS_NEXT_PAGE_FG { get; set; } = String.Empty;

        /// <summary>
        /// DATA has no initializer, so it is null until assigned; check it before reading any list.
        /// </summary>
        public MasterInfoData DATA { get; set; }

        public class MasterInfoData
        {
            /// <summary>
            /// None of the fifteen lists has an initializer, so each one is null, not empty, until
            /// assigned. A list that was never set and an empty list therefore read differently.
            /// </summary>
            public List<ClslmInfo> CLSLMCODE { get; set; }
            public List<ClsmmInfo> CLSMMCODE { get; set; }
            public List<ClssmInfo> CLSSMCODE { get; set; }
            public List<ProdInfo> PRODS { get; set; }
            public List<SdacdInfo> SDACDCODE { get; set; }
            public List<SdaclInfo> SDACLCODE { get; set; }
            public List<SdsclInfo> SDSCLCODE { get; set; }
            public List<SdsgrInfo> SDSGRCODE { get; set; }
            public List<SdscdInfo> SDSCDCODE { get; set; }
            public List<TableInfo> TABLE { get; set; }
            public List<TuclsInfo> TUCLSCODE { get; set; }
            public List<TukeyInfo> TUKEYCODE { get; set; }
            /// <summary>
            /// TUKEYCODE_WITH_PROD is a separate list from TUKEYCODE and PRODS, and nothing here
            /// keeps the three consistent with one another.
            /// </summary>
            public List<TukeyWithProdInfo> TUKEYCODE_WITH_PROD { get; set; }
            public List<KitchenPrint> KITCHEN_PRT { get; set; }
            public List<DcReasonInfo> DCREASONCODE { get; set; }

            /// <summary>
            /// ClslmInfo, ClsmmInfo and ClssmInfo form a chain of shared fields. ClsmmInfo repeats
            /// LCLS_CD, and ClssmInfo repeats both LCLS_CD and MCLS_CD beside its own SCLS_CD.
            /// </summary>
            public class ClslmInfo
            {
                public string LCLS_CD { get; set; } = String.Empty;
                public string LCLS_NM { get; set; } = String.Empty;
                public string INS_DT { get; set; } = String.Empty;
                public string UPD_DT { get; set; } = String.Empty;
                /// <summary>
                /// USE_YN and the other *_YN fields are strings, so this class accepts any text
                /// there and enforces no set of values.
                /// </summary>
                public string USE_YN { get; set; } = String.Empty;
            }

            public class ClsmmInfo
            {
                public string LCLS_CD { get; set; } = String.Empty;
                public string INS_DT { get; set; } = String.Empty;
                public string MCLS_CD { get; set; } = String.Empty;
                public string MCLS_NM { get; set; } = String.Empty;
                public string UPD_DT { get; set; } = String.Empty;
                public string USE_YN { get; set; } = String.Empty;
            }

            public class ClssmInfo
            {
                public string LCLS_CD { get; set; } = String.Empty;
                public string INS_DT { get; set; } = String.Empty;
                public string MCLS_CD { get; set; } = String.Empty;
                public string SCLS_CD { get; set; } = String.Empty;
                public string SCLS_NM { get; set; } = String.Empty;
                public string UPD_DT { get; set; } = String.Empty;
                public string USE_YN { get; set; } = String.Empty;
            }

            /// <summary>
            /// ProdInfo points into the class lists through LCLS_CD, MCLS_CD and SCLS_CD. It points
            /// into SdaclInfo and SdacdInfo through SDA_CLS_CD, and into SdsgrInfo and SdsclInfo
            /// through SDS_GRP_CD.
            /// </summary>
            public class ProdInfo
            {
                public string BARCODE { get; set; } = String.Empty;
                public string CORNER_CD { get; set; } = String.Empty;
                public string INS_DT { get; set; } = String.Empty;
                public string LCLS_CD { get; set; } = String.Empty;
                public string MCLS_CD { get; set; } = String.Empty;
                /// <summary>
                /// ORD_MIN_QTY, SALE_UPRC and STAMP_ACC_QTY are held as strings. Converting them,
                /// and handling an empty value, is left to whoever reads them.
                /// </summary>
                public string ORD_MIN_QTY { get; set; } = String.Empty;
                public string POINT_ACC_YN { get; set; } = String.Empty;
                public string PRICE_TYPE { get; set; } = String.Empty;
                public string PROD_CD { get; set; } = String.Empty;
                public string PROD_NM { get; set; } = String.Empty;
                public string SALE_UPRC { get; set; } = String.Empty;
                public string SCLS_CD { get; set; } = String.Empty;
                public string SDA_CLS_CD { get; set; } = String.Empty;
                public string SDS_GRP_CD { get; set; } = String.Empty;
                public string SIDE_MENU_YN { get; set; } = String.Empty;
                public string SOLD_OUT_YN { get; set; } = String.Empty;
                public string STAMP_ACC_YN { get; set; } = String.Empty;
                public string STAMP_ACC_QTY { get; set; } = String.Empty;
                public string TAX_YN { get; set; } = String.Empty;
                public string UPD_DT { get; set; } = String.Empty;
                public string USE_YN { get; set; } = String.Empty;
            }

            /// <summary>
            /// SdacdInfo records belong to an SdaclInfo through SDA_CLS_CD, and both carry
            /// SDA_ORDER_SEQ as a string. If these values are sorted without parsing, "10" comes
            /// before "9".
            /// </summary>
            public class SdacdInfo
            {
                public string INS_DT { get; set; } = String.Empty;
                public string SDA_CLS_CD { get; set; } = String.Empty;
                public string SDA_CD { get; set; } = String.Empty;
                public string SDA_NM { get; set; } = String.Empty;
                public string SDA_ORDER_SEQ { get; set; } = String.Empty;
                public string UPD_DT { get; set; } = String.Empty;
                public string USE_YN { get; set; } = String.Empty;
            }

            public class SdaclInfo
            {
                public string INS_DT { get; set; } = String.Empty;
                public string SDA_CLS_CD { get; set; } = String.Empty;
                public string SDA_CLS_NM { get; set; } = String.Empty;
                public string SDA_ORDER_SEQ { get; set; } = String.Empty;
                public string UPD_DT { get; set; } = String.Empty;
                public string USE_YN { get; set; } = String.Empty;
            }

            /// <summary>
            /// SdsclInfo shares SDS_GRP_CD with SdsgrInfo and SDS_CLS_CD with SdscdInfo, sitting
            /// between the two.
            /// </summary>
            public class SdsclInfo
            {
                public string INS_DT { get; set; } = String.Empty;
                public string KIOSK_USE_FG { get; set; } = String.Empty;
                public string SDS_GRP_CD { get; set; } = String.Empty;
                public string SDS_CLS_CD { get; set; } = String.Empty;
                public string SDS_CLS_NM { get; set; } = String.Empty;
                public string SDS_ORDER_SEQ { get; set; } = String.Empty;
                /// <summary>
                /// SDS_MAX_QTY is a string; no limit is enforced here.
                /// </summary>
                public string SDS_MAX_QTY { get; set; } = String.Empty;
                public string UPD_DT { get; set; } = String.Empty;
                public string USE_YN { get; set; } = String.Empty;
            }

            public class SdsgrInfo
            {
                public string INS_DT { get; set; } = String.Empty;
                public string SDS_GRP_CD { get; set; } = String.Empty;
                public string SDS_GRP_NM { get; set; } = String.Empty;
                public string UPD_DT { get; set; } = String.Empty;
                public string USE_YN { get; set; } = String.Empty;
            }

            /// <summary>
            /// SdscdInfo carries its own PROD_CD and SDS_PROD_UPRC, so each record can be matched
            /// to a ProdInfo by PROD_CD.
            /// </summary>
            public class SdscdInfo
            {
                public string INS_DT { get; set; } = String.Empty;
                public string SDS_CD { get; set; } = String.Empty;
                public string SDS_CLS_CD { get; set; } = String.Empty;
                public string SDS_NM { get; set; } = String.Empty;
                public string SDS_ORDER_SEQ { get; set; } = String.Empty;
                public string SDS_PROD_UPRC { get; set; } = String.Empty;
                public string PROD_CD { get; set; } = String.Empty;
                public string UPD_DT { get; set; } = String.Empty;
                public string USE_YN { get; set; } = String.Empty;
            }

            /// <summary>
            /// TableInfo repeats TABLE_GR_CD and TABLE_GR_NM on every table rather than keeping
            /// groups in a list of their own. SEAT_NUM is a string.
            /// </summary>
            public class TableInfo
            {
                public string INS_DT { get; set; } = String.Empty;
                public string TABLE_CD { get; set; } = String.Empty;
                public string TABLE_GR_CD { get; set; } = String.Empty;
                public string TABLE_GR_NM { get; set; } = String.Empty;
                public string TABLE_NM { get; set; } = String.Empty;
                public string UPD_DT { get; set; } = String.Empty;
                public string USE_YN { get; set; } = String.Empty;
                public string SEAT_NUM { get; set; } = String.Empty;
            }

            /// <summary>
            /// TuclsInfo and TukeyInfo share TU_CLS_CD and TU_FG, and TukeyInfo adds PROD_CD and
            /// TU_PAGE. Both carry RANK as a string, which orders as text unless it is parsed.
            /// </summary>
            public class TuclsInfo
            {
                public string INS_DT { get; set; } = String.Empty;
                public string TU_CLS_CD { get; set; } = String.Empty;
                public string TU_CLS_NM { get; set; } = String.Empty;
                public string TU_FG { get; set; } = String.Empty;
                public string UPD_DT { get; set; } = String.Empty;
                public string RANK { get; set; } = String.Empty;
            }

            public class TukeyInfo
            {
                public string INS_DT { get; set; } = String.Empty;
                public string PROD_CD { get; set; } = String.Empty;
                public string TU_CLS_CD { get; set; } = String.Empty;
                public string TU_FG { get; set; } = String.Empty;
                public string TU_KEY_CD { get; set; } = String.Empty;
                public string TU_PAGE { get; set; } = String.Empty;
                public string UPD_DT { get; set; } = String.Empty;
                public string RANK { get; set; } = String.Empty;
            }

            /// <summary>
            /// Repeats all 21 ProdInfo fields plus TU_CLS_CD, TU_FG, TU_KEY_CD and TU_PAGE, but not
            /// TukeyInfo's RANK. It is a separate class, so a field added to ProdInfo or TukeyInfo
            /// does not appear here by itself.
            /// </summary>
            public class TukeyWithProdInfo
            {
                public string BARCODE { get; set; } = String.Empty;
                public string CORNER_CD { get; set; } = String.Empty;
                public string INS_DT { get; set; } = String.Empty;
                public string LCLS_CD { get; set; } = String.Empty;
                public string MCLS_CD { get; set; } = String.Empty;
                public string ORD_MIN_QTY { get; set; } = String.Empty;
                public string POINT_ACC_YN { get; set; } = String.Empty;
                public string PRICE_TYPE { get; set; } = String.Empty;
                public string PROD_CD { get; set; } = String.Empty;
                public string PROD_NM { get; set; } = String.Empty;
                public string SALE_UPRC { get; set; } = String.Empty;
                public string SCLS_CD { get; set; } = String.Empty;
                public string SDA_CLS_CD { get; set; } = String.Empty;
                public string SDS_GRP_CD { get; set; } = String.Empty;
                public string SIDE_MENU_YN { get; set; } = String.Empty;
                public string SOLD_OUT_YN { get; set; } = String.Empty;
                public string STAMP_ACC_YN { get; set; } = String.Empty;
                public string STAMP_ACC_QTY { get; set; } = String.Empty;
                public string TAX_YN { get; set; } = String.Empty;
                public string TU_CLS_CD { get; set; } = String.Empty;
                public string TU_FG { get; set; } = String.Empty;
                public string TU_KEY_CD { get; set; } = String.Empty;
                public string TU_PAGE { get; set; } = String.Empty;
                public string UPD_DT { get; set; } = String.Empty;
                public string USE_YN { get; set; } = String.Empty;
            }

            /// <summary>
            /// Groups PROD_CDs under one PRT_NO. PROD_CDs has no initializer and is null until set,
            /// unlike the two strings beside it.
            /// </summary>
            public class KitchenPrint
            {
                public List<string> PROD_CDs { get; set; }
                public string PRT_NO { get; set; } = String.Empty;
                public string USE_YN { get; set; } = String.Empty;
            }

            /// <summary>
            /// Unlike the strings in every other record type here, these two have no initializer,
            /// so they read null until assigned.
            /// </summary>
            public class DcReasonInfo
            {
                public string DC_REASON_CD { get; set; }
                public string DC_REASON_NM { get; set; }
            }
        }
    }
}
