namespace LANNOVIO._Clients._RestSharp.TableQr
{
    /// <summary>
    /// CANCEL_TYPE of QrOrdersCancelRequest, sent as the member name.
    /// </summary>
    public enum ETableQrCancelType
    {
        POS_REJECT,
    }
}
