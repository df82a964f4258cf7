/*
 * Request body with an int SEQ_NO and a string SHOP_CD.
 */
using RestSharp;

namespace LANNOVIO._Clients._RestSharp.TableQr
{
    public class PaymentsRequest : TableQrRestRequest
    {
        #region Constructor

        public PaymentsRequest()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// An int, so it defaults to 0 rather than null and is written to JSON as a number, not a
        /// quoted string.
        /// </summary>
        public int SEQ_NO { get; set; }
        public string SHOP_CD { get; set; }

        #endregion
    }
}
