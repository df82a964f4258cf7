/*
 * Callback sent through CallbackSender, whose Json.NET call with default settings writes DATA as
 * null if it was never set.
 */
using System.Collections.Generic;

namespace LANNOVIO._Clients._ZeroMq
{
    public class OrderSaleAllCallback : LannoVioZeroMqCallback
    {
        public OrderSaleAllData DATA { get; set; }

        public class OrderSaleAllData
        {
            public class ChangeBillInfo
            {
                public string PROD_CD { get; set; } = string.Empty;
                public string CHANGE_BILL_NO { get; set; } = string.Empty;
                public string PROD_CNT { get; set; } = string.Empty;
            }

            public string BILL_NO { get; set; } = string.Empty;

            /// <summary>
            /// A public field, not a property, yet Json.NET still writes it by default; it starts
            /// empty, so it serializes as [] rather than null.
            /// </summary>
            public List<ChangeBillInfo> CHANGE_BILL_INFO = new List<ChangeBillInfo>();

            public string EXTERNAL_ORDER_NO { get; set; } = string.Empty;

            public string PAY_AMT { get; set; } = string.Empty;

            public string POS_NO { get; set; } = string.Empty;

            public string SALE_DATE { get; set; } = string.Empty;

            public string TABLE_CD { get; set; } = string.Empty;
            public string ORDER_NO { get; set; } = string.Empty;
        }
    }
}
