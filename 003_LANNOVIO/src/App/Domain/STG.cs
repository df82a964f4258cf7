namespace App.Domain
{
    /// <summary>
    /// Stands in for a string table the first commit calls but does not hold. Each member gives
    /// back its own name only; the members are those the sources call, in the form they call them.
    /// </summary>
    public static class STG
    {
        public const string CloseType = "CloseType";
        public const string OrderReturn = "OrderReturn";
        public const string ServersFail = "ServersFail";
    }
}
