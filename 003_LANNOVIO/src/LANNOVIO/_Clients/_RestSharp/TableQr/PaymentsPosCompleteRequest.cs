/*
 * Request body holding only SEQ_NO, a string like PaymentData.SEQ_NO, so a fetched value can be
 * copied across unchanged.
 */
using RestSharp;

namespace LANNOVIO._Clients._RestSharp.TableQr
{
    public class PaymentsPosCompleteRequest : TableQrRestRequest
    {
        #region Constructor

        public PaymentsPosCompleteRequest()
        {
        }

        #endregion

        #region Properties

        public string SEQ_NO { get; set; }

        #endregion
    }
}
