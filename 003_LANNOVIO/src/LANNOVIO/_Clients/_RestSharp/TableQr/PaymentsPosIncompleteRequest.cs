/*
 * Request body carrying SALE_DATE and SHOP_CD, the same pair that each entry of
 * PaymentsPosIncompleteResponse carries; both stay null until set.
 */
using RestSharp;

namespace LANNOVIO._Clients._RestSharp.TableQr
{
    public class PaymentsPosIncompleteRequest : TableQrRestRequest
    {
        #region Constructor

        public PaymentsPosIncompleteRequest()
        {
        }

        #endregion

        #region Properties

        public string SALE_DATE { get; set; }
        public string SHOP_CD { get; set; }

        #endregion
    }
}
