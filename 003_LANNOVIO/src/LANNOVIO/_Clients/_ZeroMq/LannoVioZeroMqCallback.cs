/*
 * Defines the message shapes for callbacks. A base class carries the command, direction, external
 * code and shop code, and each subclass adds a DATA payload. For a full return, that payload holds
 * the bill, external order, POS number and sale date.
 */
namespace LANNOVIO._Clients._ZeroMq
{
    public class LannoVioZeroMqCallback
    {
        public string COMMAND { get; set; } = 프로젝트기본.NULL문자열_명시적;

        public string DIRECTION { get; set; } = 프로젝트기본.NULL문자열_명시적;

        public string EXTERNAL_CODE { get; set; } = 프로젝트기본.NULL문자열_명시적;

        public string SHOP_CD { get; set; } = 프로젝트기본.NULL문자열_명시적;
    }

    public class OrderReturnAllCallback : LannoVioZeroMqCallback
    {
        /// <summary>
        /// DATA has no default value and stays null until assigned, unlike the string fields.
        /// </summary>
        public OrderReturnAllData DATA { get; set; }

        public class OrderReturnAllData
        {
            public string BILL_NO { get; set; } = 프로젝트기본.NULL문자열_명시적;

            public string EXTERNAL_ORDER_NO { get; set; } = 프로젝트기본.NULL문자열_명시적;

            public string POS_NO { get; set; } = 프로젝트기본.NULL문자열_명시적;

            public string SALE_DATE { get; set; } = 프로젝트기본.NULL문자열_명시적;
        }
    }

    public class OrderChangeCallback : LannoVioZeroMqCallback
    {
        public OrderInfoData DATA { get; set; }
    }
}
