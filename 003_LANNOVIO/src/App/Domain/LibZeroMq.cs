namespace App.Domain
{
    /// <summary>
    /// String table: each member gives back its own name.
    /// </summary>
    public static class LibZeroMq
    {
        public const string COMMAND = "COMMAND";
        public const string EXTERNAL_CODE = "EXTERNAL_CODE";
        public const string MSG_UID = "MSG_UID";
    }
}
