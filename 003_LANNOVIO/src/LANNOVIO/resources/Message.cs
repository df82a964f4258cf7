namespace LANNOVIO.resources
{
    /// <summary>
    /// String table: each member gives back its own name.
    /// </summary>
    public static class Message
    {
        public const string OUTPUT_DOWN_ERROR = "OUTPUT_DOWN_ERROR";
        public const string OUTPUT_MMF_CREATE = "OUTPUT_MMF_CREATE";
        public const string STR_DOWNLOAD_TITLE = "STR_DOWNLOAD_TITLE";
        public const string STR_PEND_STATUS = "STR_PEND_STATUS";
        public const string STR_PER_COMPLETE = "STR_PER_COMPLETE";
    }
}
