/*
 * Adds one top-level EXTERNAL_KEY string to the envelope, with no DATA.
 */
namespace LANNOVIO._Clients._ZeroMq
{
    public class ReqConnkeyRequest : LannoVioZeroMqRequest
    {
        public string EXTERNAL_KEY { get; set; } = string.Empty;
    }
}
