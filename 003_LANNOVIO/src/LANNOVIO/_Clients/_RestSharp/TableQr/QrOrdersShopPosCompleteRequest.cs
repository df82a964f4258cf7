/*
 * Request body naming an order by EXTERNAL_ORDER_NO, EXTERNAL_ORDER_SEQ, ORDER_NO and a string
 * SEQ_NO, the same type as QrOrderData.SEQ_NO.
 */
using RestSharp;

namespace LANNOVIO._Clients._RestSharp.TableQr
{
    public class QrOrdersShopPosCompleteRequest : TableQrRestRequest
    {
        #region Constructor

        public QrOrdersShopPosCompleteRequest()
        {
        }

        #endregion

        #region Properties

        public string EXTERNAL_ORDER_NO { get; set; }
        public string EXTERNAL_ORDER_SEQ { get; set; }
        public string ORDER_NO { get; set; }
        public string SEQ_NO { get; set; }

        #endregion
    }
}
