/*
 * Request body naming one table's order by ORDER_NO, SHOP_CD, SALE_DATE and TABLE_CD, all strings
 * that stay null until a caller sets them.
 */
using RestSharp;

namespace LANNOVIO._Clients._RestSharp.TableQr
{
    public class OrdersShopsTablesClearRequest : TableQrRestRequest
    {
        #region Constructor

        public OrdersShopsTablesClearRequest()
        {
        }

        #endregion

        #region Properties

        public string ORDER_NO { get; set; }
        public string SHOP_CD { get; set; }
        public string SALE_DATE { get; set; }
        public string TABLE_CD { get; set; }

        #endregion
    }
}
