namespace App.Domain
{
    /// <summary>
    /// Stands in for a string table the first commit calls but does not hold. Each member gives
    /// back its own name only; the members are those the sources call, in the form they call them.
    /// </summary>
    public static class LibZeroMq
    {
        public const string COMMAND = "COMMAND";
        public const string EXTERNAL_CODE = "EXTERNAL_CODE";
        public const string MSG_UID = "MSG_UID";
    }
}
