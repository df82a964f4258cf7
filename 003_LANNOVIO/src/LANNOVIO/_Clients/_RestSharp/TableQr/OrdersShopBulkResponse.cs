/*
 * Response to the bulk order request; adds nothing to the ErrorCode and ErrorMessage inherited
 * from TableQrRestResponse.
 */
using RestSharp;
using RestSharp.Deserializers;

namespace LANNOVIO._Clients._RestSharp.TableQr
{
    public class OrdersShopBulkResponse : TableQrRestResponse
    {
        #region Constructor

        public OrdersShopBulkResponse()
        {
        }

        #endregion
    }
}
