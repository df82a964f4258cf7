/*
 * Response to the QR order complete request; adds nothing to TableQrRestResponse.
 */
using RestSharp.Deserializers;

namespace LANNOVIO._Clients._RestSharp.TableQr
{
    public class QrOrdersShopPosCompleteResponse : TableQrRestResponse
    {
        #region Constructor

        public QrOrdersShopPosCompleteResponse()
        {
        }

        #endregion
    }
}
