/*
 * Provides one asynchronous call per request and response pair of a remote HTTP API, with each
 * method forwarding to the inherited generic Client method. Every call passes an HTTP method, a
 * route built from a.ColumnNames, an optional request object and the constant 0, then awaits and
 * returns the typed response. POST calls pass the request object itself, while the two GET calls
 * put request fields into the route and pass null. The class keeps no state of its own beyond what
 * the base constructor holds, so calls need no set order.
 */
using System;
using System.IO.Compression;
using System.Net;
using System.Threading.Tasks;
using LANNOVIO._Clients._RestSharp.TableQr;
using RestSharp;

namespace Records
{
    internal class TableQrApiClient : App.Domain.RestClientBase
    {
        /// <summary>
        /// The base URL and TLS 1.2 go to RestClientBase unchanged; every later call relies on what
        /// the base stores here.
        /// </summary>
        internal TableQrApiClient(string url) : base(url, SecurityProtocolType.Tls12)
        {
        }
        /// <summary>
        /// Each POST wrapper follows this shape, changing only the generic types and the
        /// a.ColumnNames member that gives the route.
        /// </summary>
        internal async Task<OrdersShopResponse> SendOrdersShopAsync(OrdersShopRequest req)
        {
            return await Client<OrdersShopRequest, OrdersShopResponse>(Method.POST, a.ColumnNames.fsi(), req, 0);
        }
        internal async Task<OrdersShopBulkResponse> SendOrdersShopBulkAsync(OrdersShopBulkRequest req)
        {
            return await Client<OrdersShopBulkRequest, OrdersShopBulkResponse>(Method.POST, a.ColumnNames.fsj(), req, 0);
        }
        internal async Task<OrdersShopsTablesClearResponse> SendOrdersShopsTablesClearAsync(OrdersShopsTablesClearRequest req)
        {
            return await Client<OrdersShopsTablesClearRequest, OrdersShopsTablesClearResponse>(Method.POST, a.ColumnNames.fsk(), req, 0);
        }
        internal async Task<PaymentsCancelResponse> SendPaymentsCancelAsync(PaymentsCancelRequest req)
        {
            return await Client<PaymentsCancelRequest, PaymentsCancelResponse>(Method.POST, a.ColumnNames.fsl(), req, 0);
        }
        internal async Task<PaymentsPosCompleteResponse> SendPaymentsPosCompleteAsync(PaymentsPosCompleteRequest req)
        {
            return await Client<PaymentsPosCompleteRequest, PaymentsPosCompleteResponse>(Method.POST, a.ColumnNames.fsm(), req, 0);
        }
        internal async Task<PaymentsPosIncompleteResponse> SendPaymentsPosIncompleteAsync(PaymentsPosIncompleteRequest req)
        {
            // The route is built from a prefix, SHOP_CD, a second piece and SALE_DATE: with
            // SHOP_CD "S01", "S01" sits between the two a.ColumnNames pieces. A null field adds
            // nothing to the string.
            return await Client<PaymentsPosIncompleteRequest, PaymentsPosIncompleteResponse>(Method.GET, a.ColumnNames.fsn() + req.SHOP_CD + a.ColumnNames.fso() + req.SALE_DATE, null, 0);
        }
        internal async Task<QrOrdersCancelResponse> SendQrOrdersCancelAsync(QrOrdersCancelRequest req)
        {
            return await Client<QrOrdersCancelRequest, QrOrdersCancelResponse>(Method.POST, a.ColumnNames.fsp(), req, 0);
        }
        internal async Task<QrOrdersQrcodesPostpaidResponse> SendQrOrdersQrcodesPostpaidAsync(QrOrdersQrcodesPostpaidRequest req)
        {
            return await Client<QrOrdersQrcodesPostpaidRequest, QrOrdersQrcodesPostpaidResponse>(Method.POST, a.ColumnNames.fsq(), req, 0);
        }
        internal async Task<QrOrdersQrcodesPostpaidExpireResponse> SendQrOrdersQrcodesPostpaidExpireAsync(QrOrdersQrcodesPostpaidExpireRequest req)
        {
            return await Client<QrOrdersQrcodesPostpaidExpireRequest, QrOrdersQrcodesPostpaidExpireResponse>(Method.POST, a.ColumnNames.fsr(), req, 0);
        }
        internal async Task<QrOrdersShopResponse> SendQrOrdersShopAsync(QrOrdersShopRequest req)
        {
            return await Client<QrOrdersShopRequest, QrOrdersShopResponse>(Method.POST, a.ColumnNames.fss(), req, 0);
        }
        internal async Task<QrOrdersShopPosCompleteResponse> SendQrOrdersShopPosCompleteAsync(QrOrdersShopPosCompleteRequest req)
        {
            return await Client<QrOrdersShopPosCompleteRequest, QrOrdersShopPosCompleteResponse>(Method.POST, a.ColumnNames.fst(), req, 0);
        }
        internal async Task<QrOrdersShopPosIncompleteResponse> SendQrOrdersShopPosIncompleteAsync(QrOrdersShopPosIncompleteRequest req)
        {
            // Only SHOP_CD is appended here, and null is passed in place of the request object, as
            // in the other GET call.
            return await Client<QrOrdersShopPosIncompleteRequest, QrOrdersShopPosIncompleteResponse>(Method.GET, a.ColumnNames.fsu() + req.SHOP_CD, null, 0);
        }
    }
}
