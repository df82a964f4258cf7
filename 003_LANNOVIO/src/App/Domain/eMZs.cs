namespace App.Domain
{
    /// <summary>
    /// String table: each member gives back its own name.
    /// </summary>
    public static class eMZs
    {
        public const string COMMAND = "COMMAND";
        public const string SOURCE = "SOURCE";
        public const string UID = "UID";
    }
}
