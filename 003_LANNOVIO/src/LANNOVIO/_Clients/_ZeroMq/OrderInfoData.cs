/*
 * Standalone order snapshot, not a request: header fields plus a list of line entries, with every
 * value kept as a string that defaults to "". Unlike the request types, ORDER_INFO starts as an
 * empty list, so a new instance can be iterated or appended to without a null check. Inside
 * OrderInfoRequest the nested OrderInfoRequest.OrderInfoData hides this class, so code there must
 * use the full namespace to reach it.
 */
using System.Collections.Generic;

namespace LANNOVIO._Clients._ZeroMq
{
    public class OrderInfoData
    {
        /// <summary>
        /// Holds all thirteen line fields of CalculateEtcRequest's OrderInfo plus nine more; its
        /// per-line field is PICKUP_FG, while ReqOrderData.OrderInfo uses PROD_PICKUP_FG, so
        /// mapping between them is not by identical name.
        /// </summary>
        public class OrderInfo
        {
            public string CORNER_CD { get; set; } = string.Empty;
            public string DC_AMT { get; set; } = string.Empty;
            public string DCM_AMT { get; set; } = string.Empty;
            public string INS_DT { get; set; } = string.Empty;
            public string NOTAX_AMT { get; set; } = string.Empty;
            public string PICKUP_FG { get; set; } = string.Empty;
            public string POINT_AMT { get; set; } = string.Empty;
            public string PROD_AMT { get; set; } = string.Empty;
            public string PROD_CD { get; set; } = string.Empty;
            public string PROD_CNT { get; set; } = string.Empty;
            public string PROD_NM { get; set; } = string.Empty;
            public string PROD_TYPE { get; set; } = string.Empty;
            public string SDA_CD { get; set; } = string.Empty;
            public string SDA_CLSCD { get; set; } = string.Empty;
            public string SDS_CD { get; set; } = string.Empty;
            public string SDS_CLSCD { get; set; } = string.Empty;
            public string SDS_GRPCD { get; set; } = string.Empty;
            public string SDS_ORG_DTL_NO { get; set; } = string.Empty;
            public string SDS_PTCD { get; set; } = string.Empty;
            public string SVC_TIP_AMT { get; set; } = string.Empty;
            public string TAX_AMT { get; set; } = string.Empty;
            public string VAT_AMT { get; set; } = string.Empty;
        }

        public string EXTERNAL_ORDER_NO { get; set; } = string.Empty;

        public string EXTERNAL_ORDER_SEQ { get; set; } = string.Empty;

        public string KITCHEN_MEMO { get; set; } = string.Empty;

        public string ORDER_NO { get; set; } = string.Empty;

        public string ORDER_STATUS { get; set; } = string.Empty;

        public string REMAIN_AMT { get; set; } = string.Empty;

        public string TABLE_CD { get; set; } = string.Empty;

        public string TOTAL_AMT { get; set; } = string.Empty;

        public List<OrderInfo> ORDER_INFO { get; set; } = new List<OrderInfo>();
    }
}
