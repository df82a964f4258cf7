/*
 * Request body that groups several OrdersShopRequest entries in ORDERS under one top-level
 * SALE_DATE and SHOP_CD.
 */
using System.Collections.Generic;
using RestSharp;

namespace LANNOVIO._Clients._RestSharp.TableQr
{
    public class OrdersShopBulkRequest : TableQrRestRequest
    {
        #region Constructor

        public OrdersShopBulkRequest()
        {
        }

        #endregion

        #region Properties

        public string SALE_DATE { get; set; }
        public string SHOP_CD { get; set; }
        /// <summary>
        /// Starts as an empty list, so entries can be added right after construction without
        /// creating it first.
        /// </summary>
        public List<OrdersShopRequest> ORDERS { get; set; } = new List<OrdersShopRequest>();

        #endregion
    }
}
