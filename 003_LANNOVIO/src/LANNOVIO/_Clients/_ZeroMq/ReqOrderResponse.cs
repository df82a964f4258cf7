/*
 * Wraps DATA carrying order numbers, a TABLE_CD and a REVIEW_URLs list. The list is null until
 * set, while every string starts empty.
 */
using System;
using System.Collections.Generic;

namespace LANNOVIO._Clients._ZeroMq
{
    public class ReqOrderResponse : LannoVioZeroMqResponse
    {
        public ReqOrderData DATA { get; set; }

        public class ReqOrderData
        {
            /// <summary>
            /// Same name and type as in ReqNaverReviewResponse, but declared on a separate class.
            /// </summary>
            public List<String> REVIEW_URLs { get; set; }
            public string ORDER_NO { get; set; } = String.Empty;
            public string TABLE_CD { get; set; } = String.Empty;
            public string EXTERNAL_ORDER_NO { get; set; } = String.Empty;
            public string EXTERNAL_ORDER_SEQ { get; set; } = String.Empty;
        }
    }
}
