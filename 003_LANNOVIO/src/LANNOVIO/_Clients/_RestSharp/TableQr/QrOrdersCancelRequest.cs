/*
 * Request body that points at an external order by EXTERNAL_ORDER_DATE, EXTERNAL_ORDER_NO and
 * EXTERNAL_ORDER_SEQ, the names QrOrdersShopRequest.QrOrdersShopData uses, together with SHOP_CD,
 * CANCEL_TYPE, REASON and PAYMENT_AUTH_CODE.
 */
using RestSharp;

namespace LANNOVIO._Clients._RestSharp.TableQr
{
    public class QrOrdersCancelRequest : TableQrRestRequest
    {
        #region Constructor

        public QrOrdersCancelRequest()
        {
        }

        #endregion

        #region Properties

        public string CANCEL_TYPE { get; set; }
        public string EXTERNAL_ORDER_DATE { get; set; }
        public string EXTERNAL_ORDER_NO { get; set; }
        public string EXTERNAL_ORDER_SEQ { get; set; }
        public string REASON { get; set; }
        public string SHOP_CD { get; set; }
        public string PAYMENT_AUTH_CODE { get; set; }

        #endregion
    }
}
