namespace LANNOVIO.resources
{
    /// <summary>
    /// String table: each member gives back its own name.
    /// </summary>
    public static class GlobalStrings
    {
        public const string PKG_NAME = "PKG_NAME";
    }
}
