/*
 * Response to the QR order cancel request; adds nothing to TableQrRestResponse.
 */
using Newtonsoft.Json;
using RestSharp;

namespace LANNOVIO._Clients._RestSharp.TableQr
{
    public class QrOrdersCancelResponse : TableQrRestResponse
    {
        #region Constructor

        public QrOrdersCancelResponse()
        {
        }

        #endregion
    }
}
