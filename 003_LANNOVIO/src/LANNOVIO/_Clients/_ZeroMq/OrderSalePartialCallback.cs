/*
 * Callback with a DATA object of six string fields, sent through CallbackSender like the other
 * callbacks.
 */
namespace LANNOVIO._Clients._ZeroMq
{
    public class OrderSalePartialCallback : LannoVioZeroMqCallback
    {
        public OrderSalePartailData DATA { get; set; }

        /// <summary>
        /// Json.NET writes the key DATA, never this type name, so renaming the type leaves the
        /// message unchanged.
        /// </summary>
        public class OrderSalePartailData
        {
            public string CORNER_CD { get; set; } = string.Empty;

            public string EXTERNAL_ORDER_NO { get; set; } = string.Empty;

            public string ORDER_NO { get; set; } = string.Empty;

            public string PAY_AMT { get; set; } = string.Empty;

            public string PAY_TYPE { get; set; } = string.Empty;

            public string TABLE_CD { get; set; } = string.Empty;
        }
    }
}
