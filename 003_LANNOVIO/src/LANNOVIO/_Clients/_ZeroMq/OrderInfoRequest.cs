/*
 * Request whose DATA names one order by EXTERNAL_ORDER_NO, EXTERNAL_ORDER_SEQ and TABLE_CD; DATA
 * is null until assigned.
 */
namespace LANNOVIO._Clients._ZeroMq
{
    public class OrderInfoRequest : LannoVioZeroMqRequest
    {
        public class OrderInfoData
        {
            public string EXTERNAL_ORDER_NO { get; set; } = string.Empty;
            public string EXTERNAL_ORDER_SEQ { get; set; } = string.Empty;
            public string TABLE_CD { get; set; } = string.Empty;

        }

        public OrderInfoData DATA { get; set; }
    }
}
