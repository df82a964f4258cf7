namespace Records
{
    public class JournalRecord
    {
    }
}
