/*
 * Envelope base for the request types here: nine string fields that default to "", to which
 * subclasses add either a DATA object or extra top-level fields, while StoreInfoRequest adds none.
 */
namespace LANNOVIO._Clients._ZeroMq
{
    public class LannoVioZeroMqRequest
    {
        public string COMMAND { get; set; } = string.Empty;
        public string CONN_KEY { get; set; } = string.Empty;
        public string DIRECTION { get; set; } = string.Empty;
        public string EXTERNAL_CODE { get; set; } = string.Empty;
        public string EXTERNAL_SERVICE { get; set; } = string.Empty;
        public string MSG_UID { get; set; } = string.Empty;
        public string RESULT_CODE { get; set; } = string.Empty;
        public string RESULT_MSG { get; set; } = string.Empty;
        public string SHOP_CD { get; set; } = string.Empty;
    }
}
