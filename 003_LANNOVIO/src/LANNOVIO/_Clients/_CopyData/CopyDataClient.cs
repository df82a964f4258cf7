namespace LANNOVIO._Clients._CopyData
{
    public enum ECopyDataTargetType
    {
        MIVEVO_Program,
    }

    public class CopyDataClient
    {
    }
}
