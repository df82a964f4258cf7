/*
 * Reply envelope with six of the request's fields, leaving out CONN_KEY, EXTERNAL_SERVICE and
 * SHOP_CD; it does not derive from LannoVioZeroMqRequest.
 */
namespace LANNOVIO._Clients._ZeroMq
{
    public class LannoVioZeroMqResponse
    {
        public string COMMAND { get; set; } = string.Empty;
        public string DIRECTION { get; set; } = string.Empty;
        public string EXTERNAL_CODE { get; set; } = string.Empty;
        public string MSG_UID { get; set; } = string.Empty;
        public string RESULT_CODE { get; set; } = string.Empty;
        public string RESULT_MSG { get; set; } = string.Empty;
    }
}
