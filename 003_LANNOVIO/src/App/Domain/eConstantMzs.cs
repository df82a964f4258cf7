namespace App.Domain
{
    /// <summary>
    /// String table: each member gives back its own name.
    /// </summary>
    public static class eConstantMzs
    {
        public const string BILL_PRINT_YN = "BILL_PRINT_YN";
        public const string N = "N";
        public const string QR_ONLINE_PG = "QR_ONLINE_PG";
        public const string Y = "Y";
        public const string 인프라 = "인프라";
        public const string 정산 = "정산";
        public const string 주문 = "주문";
    }
}
