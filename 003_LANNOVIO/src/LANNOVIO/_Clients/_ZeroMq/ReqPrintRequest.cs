/*
 * DATA carries PRINT_HEX_DATA as one string; nothing here checks or converts its content.
 */
namespace LANNOVIO._Clients._ZeroMq
{
    public class ReqPrintRequest : LannoVioZeroMqRequest
    {
        public class ReqPrintData
        {
            public string PRINT_HEX_DATA { get; set; } = string.Empty;
        }

        public ReqPrintData DATA { get; set; }
    }
}
