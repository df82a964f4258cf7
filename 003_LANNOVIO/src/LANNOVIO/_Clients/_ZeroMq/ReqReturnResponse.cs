/*
 * Wraps DATA holding EXTERNAL_ORDER_DATE and EXTERNAL_ORDER_NO, both empty by default, while DATA
 * itself stays null until set.
 */
using System;

namespace LANNOVIO._Clients._ZeroMq
{
    public class ReqReturnResponse : LannoVioZeroMqResponse
    {
        public ReqReturnData DATA { get; set; }

        public class ReqReturnData
        {
            public string EXTERNAL_ORDER_DATE { get; set; } = String.Empty;
            public string EXTERNAL_ORDER_NO { get; set; } = String.Empty;
        }
    }
}
