namespace LANNOVIO.resources
{
    /// <summary>
    /// Stands in for a string table the first commit calls but does not hold. Each member gives
    /// back its own name only; the members are those the sources call, in the form they call them.
    /// </summary>
    public static class GlobalStrings
    {
        public const string PKG_NAME = "PKG_NAME";
    }
}
