/*
 * Holds five string fields, CONNKEY among them, each starting empty rather than null. SHOP_CD
 * shares its name with fields in MasterInfoResponse and StoreInfoResponse.
 */
using System;

namespace LANNOVIO._Clients._ZeroMq
{
    public class ReqConnkeyResponse : LannoVioZeroMqResponse
    {
        public string CONNKEY { get; set; } = String.Empty;
        public string EXTERNAL_KEY { get; set; } = String.Empty;
        public string EXTERNAL_SERVICE { get; set; } = String.Empty;
        public string SERVICE_ID { get; set; } = String.Empty;
        public string SHOP_CD { get; set; } = String.Empty;
    }
}
