/*
 * Request whose DATA names one TABLE_CD and a BILL_PRINT_YN string; DATA is null until assigned.
 */
namespace LANNOVIO._Clients._ZeroMq
{
    public class TableClearRequest : LannoVioZeroMqRequest
    {
        public class TableClearData
        {
            public string BILL_PRINT_YN { get; set; } = string.Empty;
            public string TABLE_CD { get; set; } = string.Empty;
        }

        public TableClearData DATA { get; set; }
    }
}
