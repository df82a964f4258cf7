/*
 * Request whose DATA holds six policy strings, all defaulting to ""; nothing here limits their
 * values or parses the _YN ones, so "" stays distinct from any value the sender gives and callers
 * decide how to read it.
 */
namespace LANNOVIO._Clients._ZeroMq
{
    public class SettingPolicyRequest : LannoVioZeroMqRequest
    {
        public class SettingPolicyData
        {
            public string ORDER_CHANGE_TYPE { get; set; } = string.Empty;
            public string ORDER_INFO_TYPE { get; set; } = string.Empty;
            public string PRINT_USE_YN { get; set; } = string.Empty;
            public string SALE_CANCEL_OPTION { get; set; } = string.Empty;
            public string SALE_CANCEL_USE_YN { get; set; } = string.Empty;
            public string IGNORE_SENDING_CALLBACK_YN { get; set; } = string.Empty;
        }

        public SettingPolicyData DATA { get; set; }
    }
}
