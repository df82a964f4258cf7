/*
 * Paging and filter fields sit at top level, not under DATA; page number and count are strings, so
 * callers must parse them.
 */
namespace LANNOVIO._Clients._ZeroMq
{
    public class MasterInfoRequest : LannoVioZeroMqRequest
    {
        public string CURRENT_PAGE_NUMBER { get; set; } = string.Empty;

        public string COUNT_PER_PAGE { get; set; } = string.Empty;

        public string LAST_DATE { get; set; } = string.Empty;

        public string TARGET { get; set; } = string.Empty;
    }
}
