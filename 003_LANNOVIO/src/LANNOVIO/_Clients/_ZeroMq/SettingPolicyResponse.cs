/*
 * Declares no members; all content is inherited from LannoVioZeroMqResponse.
 */
namespace LANNOVIO._Clients._ZeroMq
{
    public class SettingPolicyResponse : LannoVioZeroMqResponse
    {
    }
}
