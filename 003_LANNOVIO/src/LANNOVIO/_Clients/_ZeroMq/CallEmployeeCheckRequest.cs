/*
 * Request whose DATA carries one CHECKED_UUID string; DATA is null until assigned.
 */
namespace LANNOVIO._Clients._ZeroMq
{
    public class CallEmployeeCheckRequest : LannoVioZeroMqRequest
    {
        public class CallEmployeeCheckData
        {
            public string CHECKED_UUID { get; set; } = string.Empty;
        }

        public CallEmployeeCheckData DATA { get; set; }
    }
}
