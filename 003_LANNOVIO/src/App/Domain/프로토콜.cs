namespace App.Domain
{
    /// <summary>
    /// String table: each member gives back its own name.
    /// </summary>
    public static class 프로토콜
    {
        public const string 로션맥주 = "로션맥주";
        public const string 오이볶음맛 = "오이볶음맛";
        public const string 중간매운맛 = "중간매운맛";
        public const string 짜장매운볶음맛 = "짜장매운볶음맛";
    }
}
