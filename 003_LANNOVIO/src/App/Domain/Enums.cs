namespace App.Domain
{
    public enum EOKDcResultCode
    {
        SUCCESS = 0,
    }

    public enum ReceiptPrinterKind
    {
        Default,
    }

    public enum ClientKind
    {
        TableQr = 0,
    }

    public enum SubscriberKind
    {
    }

    public enum BroadcastKind
    {
    }
}
