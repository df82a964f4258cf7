namespace App.Records
{
    // Only the type of an unused parameter of SqlOrdFetchShop; nothing tells its values.
    internal enum DechShopOrdState
    {
    }
}
