namespace LANNOVIO._Clients._CopyData
{
    public enum ECopyDataTargetType
    {
        MIVEVO_Program,
    }

    /// <summary>
    /// Value type of the dispatcher's copy-data targets; App.Records.CopyDataSender derives from it.
    /// </summary>
    public class CopyDataClient
    {
    }
}
