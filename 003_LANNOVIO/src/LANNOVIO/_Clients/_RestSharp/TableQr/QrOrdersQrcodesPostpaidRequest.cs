/*
 * Request body with SHOP_CD and TABLE_CD, which Newtonsoft.Json writes as shop_cd and table_cd
 * because of their JsonProperty attributes.
 */
using Newtonsoft.Json;
using RestSharp;

namespace LANNOVIO._Clients._RestSharp.TableQr
{
    public class QrOrdersQrcodesPostpaidRequest : TableQrRestRequest
    {
        #region Constructor

        public QrOrdersQrcodesPostpaidRequest()
        {
        }

        #endregion

        #region Properties

        [JsonProperty("shop_cd")]
        public string SHOP_CD { get; set; }

        [JsonProperty("table_cd")]
        public string TABLE_CD { get; set; }

        #endregion
    }
}
