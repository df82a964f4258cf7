/*
 * Carries only the envelope fields from LannoVioZeroMqRequest and adds no payload.
 */
namespace LANNOVIO._Clients._ZeroMq
{
    public class StoreInfoRequest : LannoVioZeroMqRequest
    {
    }
}
