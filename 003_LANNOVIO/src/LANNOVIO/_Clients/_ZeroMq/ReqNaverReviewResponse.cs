/*
 * Wraps a DATA object with a REVIEW_URLs list, null until set, and an EXTERNAL_ORDER_NO string
 * that starts empty.
 */
using System;
using System.Collections.Generic;

namespace LANNOVIO._Clients._ZeroMq
{
    public class ReqNaverReviewResponse : LannoVioZeroMqResponse
    {
        public ReqNaverReviewData DATA { get; set; }

        public class ReqNaverReviewData
        {
            public List<String> REVIEW_URLs { get; set; }
            public string EXTERNAL_ORDER_NO { get; set; } = String.Empty;
        }
    }
}
