/*
 * Response to the payment cancel request; adds nothing to TableQrRestResponse.
 */
namespace LANNOVIO._Clients._RestSharp.TableQr
{
    public class PaymentsCancelResponse : TableQrRestResponse
    {
        #region Constructor

        public PaymentsCancelResponse()
        {
        }

        #endregion
    }
}
