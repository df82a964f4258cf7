namespace LANNOVIO._Clients._ZeroMq
{
    /// <summary>
    /// String table: each member gives back its own name.
    /// </summary>
    public static class 프로젝트기본
    {
        public const string NULL문자열_명시적 = "NULL문자열_명시적";
    }
}
