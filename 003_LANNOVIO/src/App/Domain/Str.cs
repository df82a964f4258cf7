namespace App.Domain
{
    /// <summary>
    /// String table: each member gives back its own name.
    /// </summary>
    public static class Str
    {
        public const string UnknownERROR_발생_0 = "UnknownERROR_발생_0";
        public const string Y = "Y";
        public const string 기본_숫자_FORMAT = "기본_숫자_FORMAT";
        public const string 기본값 = "기본값";
        public const string 반품_관련_DB_변경_실패_또는_MIVEVO_환경변수_Reload_실패_ = "반품_관련_DB_변경_실패_또는_MIVEVO_환경변수_Reload_실패_";
    }
}
