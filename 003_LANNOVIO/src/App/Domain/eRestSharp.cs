namespace App.Domain
{
    /// <summary>
    /// String table: each member gives back its own name.
    /// </summary>
    public static class eRestSharp
    {
        public const string 주문_생성 = "주문_생성";
    }
}
