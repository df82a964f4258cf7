/*
 * Response to the single-order request; adds nothing to TableQrRestResponse.
 */
using Newtonsoft.Json;

namespace LANNOVIO._Clients._RestSharp.TableQr
{
    public class OrdersShopResponse : TableQrRestResponse
    {
        #region Constructor

        public OrdersShopResponse()
        {
        }

        #endregion
    }
}
