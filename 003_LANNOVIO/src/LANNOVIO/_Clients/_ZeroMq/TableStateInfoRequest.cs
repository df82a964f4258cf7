/*
 * Request whose DATA holds only TABLE_CD; DATA is null until assigned.
 */
namespace LANNOVIO._Clients._ZeroMq
{
    public class TableStateInfoRequest : LannoVioZeroMqRequest
    {
        public class TableStateInfoData
        {
            public string TABLE_CD { get; set; } = string.Empty;
        }

        public TableStateInfoData DATA { get; set; }
    }
}
