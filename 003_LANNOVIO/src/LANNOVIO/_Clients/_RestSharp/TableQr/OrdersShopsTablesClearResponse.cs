/*
 * Response to the table clear request; adds nothing to TableQrRestResponse.
 */
namespace LANNOVIO._Clients._RestSharp.TableQr
{
    public class OrdersShopsTablesClearResponse : TableQrRestResponse
    {   
        #region Constructor

        public OrdersShopsTablesClearResponse()
        {
        }

        #endregion
    }
}
