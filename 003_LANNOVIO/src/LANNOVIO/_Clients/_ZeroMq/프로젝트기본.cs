namespace LANNOVIO._Clients._ZeroMq
{
    /// <summary>
    /// Stands in for a string table the first commit calls but does not hold. Each member gives
    /// back its own name only; the members are those the sources call, in the form they call them.
    /// </summary>
    public static class 프로젝트기본
    {
        public const string NULL문자열_명시적 = "NULL문자열_명시적";
    }
}
