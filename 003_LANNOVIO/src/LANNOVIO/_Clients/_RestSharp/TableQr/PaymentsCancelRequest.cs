/*
 * Request body that picks a payment by APPR_DATE, APPR_TIME and APPR_NO, the same member names
 * that PaymentData and PaymentsData entries carry, plus SHOP_CD, CANCEL_TYPE and REASON.
 */
using RestSharp;

namespace LANNOVIO._Clients._RestSharp.TableQr
{
    public class PaymentsCancelRequest : TableQrRestRequest
    {
        #region Constructor

        public PaymentsCancelRequest()
        {
        }

        #endregion

        #region Properties

        public string APPR_DATE { get; set; }
        public string APPR_TIME { get; set; }
        public string APPR_NO { get; set; }
        public string CANCEL_TYPE { get; set; }
        public string REASON { get; set; }
        public string SHOP_CD { get; set; }

        #endregion
    }
}
