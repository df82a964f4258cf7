namespace App.Domain
{
    /// <summary>
    /// String table: each member gives back its own name.
    /// </summary>
    public static class STG
    {
        public const string CloseType = "CloseType";
        public const string OrderReturn = "OrderReturn";
        public const string ServersFail = "ServersFail";
    }
}
