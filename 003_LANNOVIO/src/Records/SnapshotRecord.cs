namespace Records
{
    public class SnapshotRecord
    {
    }
}
