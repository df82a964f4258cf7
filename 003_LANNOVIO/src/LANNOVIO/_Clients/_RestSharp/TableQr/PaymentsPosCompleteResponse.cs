/*
 * Response to the payment complete request; adds nothing to TableQrRestResponse.
 */
namespace LANNOVIO._Clients._RestSharp.TableQr
{
    public class PaymentsPosCompleteResponse : TableQrRestResponse
    {
        #region Constructor

        public PaymentsPosCompleteResponse()
        {
        }

        #endregion
    }
}
