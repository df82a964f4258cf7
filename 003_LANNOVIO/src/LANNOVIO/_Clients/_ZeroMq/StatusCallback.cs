/*
 * Callback that adds just one STATUS string to the base callback fields.
 */
namespace LANNOVIO._Clients._ZeroMq
{
    public class StatusCallback : LannoVioZeroMqCallback
    {
        public string STATUS { get; set; } = string.Empty;
    }
}
