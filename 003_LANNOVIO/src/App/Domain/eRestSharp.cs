namespace App.Domain
{
    /// <summary>
    /// Stands in for a string table the first commit calls but does not hold. Each member gives
    /// back its own name only; the members are those the sources call, in the form they call them.
    /// </summary>
    public static class eRestSharp
    {
        public const string 주문_생성 = "주문_생성";
    }
}
