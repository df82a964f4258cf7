using Newtonsoft.Json;
using RestSharp;

namespace LANNOVIO._Clients._RestSharp.TableQr
{
    /// <summary>
    /// Response to a QR order send; only error code and message.
    /// </summary>
    public class QrOrdersShopResponse : TableQrRestResponse
    {
        #region Constructor

        public QrOrdersShopResponse()
        {
        }

        #endregion
    }
}
