/*
 * Response to the postpaid QR code expire request; adds nothing to TableQrRestResponse.
 */
using Newtonsoft.Json;
using RestSharp;

namespace LANNOVIO._Clients._RestSharp.TableQr
{
    public class QrOrdersQrcodesPostpaidExpireResponse : TableQrRestResponse
    {
        #region Constructor

        public QrOrdersQrcodesPostpaidExpireResponse()
        {
        }

        #endregion
    }
}
