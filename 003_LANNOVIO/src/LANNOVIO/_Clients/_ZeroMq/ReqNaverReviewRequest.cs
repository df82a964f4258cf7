/*
 * Request whose DATA holds only EXTERNAL_ORDER_NO; DATA is null until assigned.
 */
namespace LANNOVIO._Clients._ZeroMq
{
    public class ReqNaverReviewRequest : LannoVioZeroMqRequest
    {
        public class ReqNaverReviewData
        {
            public string EXTERNAL_ORDER_NO { get; set; } = string.Empty;

        }

        public ReqNaverReviewData DATA { get; set; }
    }
}
