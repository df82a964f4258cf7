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

        // Types of the unused parameters of OrderDispatcher.requestSendTableOrder; nothing reads a member of them.
        public class QrOrdersShopData
        {
            public class CartListInfo
            {
            }

            public class OrderSheet
            {
            }
        }
    }
}
