/*
 * Request shape whose DATA wraps a list of order lines, each a flat set of string fields that
 * default to "", so an unset field reads as empty rather than null.
 */
using System.Collections.Generic;

namespace LANNOVIO._Clients._ZeroMq
{
    public class CalculateEtcRequest : LannoVioZeroMqRequest
    {
        public class CalculateEtcData
        {
            /// <summary>
            /// The same thirteen names appear in OrderInfoData.OrderInfo and
            /// ReqOrderData.OrderInfo, so values can be copied across by name.
            /// </summary>
            public class OrderInfo
            {
                public string DC_AMT { get; set; } = string.Empty;
                public string DCM_AMT { get; set; } = string.Empty;
                public string PROD_AMT { get; set; } = string.Empty;
                public string PROD_CD { get; set; } = string.Empty;
                public string PROD_CNT { get; set; } = string.Empty;
                public string PROD_TYPE { get; set; } = string.Empty;
                public string SDA_CD { get; set; } = string.Empty;
                public string SDA_CLSCD { get; set; } = string.Empty;
                public string SDS_CD { get; set; } = string.Empty;
                public string SDS_CLSCD { get; set; } = string.Empty;
                public string SDS_GRPCD { get; set; } = string.Empty;
                public string SDS_ORG_DTL_NO { get; set; } = string.Empty;
                public string SDS_PTCD { get; set; } = string.Empty;
            }

            /// <summary>
            /// No initializer, so this stays null unless set; check it before iterating.
            /// </summary>
            public List<OrderInfo> ORDER_INFO { get; set; }
        }

        public CalculateEtcData DATA { get; set; }
    }
}
