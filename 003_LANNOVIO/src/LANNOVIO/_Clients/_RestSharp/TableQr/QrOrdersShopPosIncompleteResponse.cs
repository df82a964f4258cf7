/*
 * Response whose data list pairs each string SEQ_NO with a ReqOrderRequest payload taken from the
 * LANNOVIO._Clients._ZeroMq namespace.
 */
using System.Collections.Generic;
using LANNOVIO._Clients._ZeroMq;
using RestSharp.Deserializers;

namespace LANNOVIO._Clients._RestSharp.TableQr
{
    public class QrOrdersShopPosIncompleteResponse : TableQrRestResponse
    {
        #region Constructor

        public QrOrdersShopPosIncompleteResponse()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Starts as an empty list, so a caller can loop over it without a null check unless
        /// something replaces it with null.
        /// </summary>
        public List<QrOrderData> data { get; set; }= new List<QrOrderData>();

        #region Classes

        public class QrOrderData
        {
            #region Properties

            public string SEQ_NO { get; set; }
            public ReqOrderRequest LANNOVIO_DATA { get; set; }

            #endregion
        }

        #endregion

        #endregion
    }
}
