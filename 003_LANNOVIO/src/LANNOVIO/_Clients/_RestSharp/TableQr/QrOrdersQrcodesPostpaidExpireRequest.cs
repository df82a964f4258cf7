/*
 * Request body whose three properties Newtonsoft.Json writes under the lowercase keys msg, shop_cd
 * and table_cd, as set by their JsonProperty attributes.
 */
using Newtonsoft.Json;
using RestSharp;

namespace LANNOVIO._Clients._RestSharp.TableQr
{
    public class QrOrdersQrcodesPostpaidExpireRequest : TableQrRestRequest
    {
        #region Constructor

        public QrOrdersQrcodesPostpaidExpireRequest()
        {
        }

        #endregion

        #region Properties

        [JsonProperty("msg")]
        public string MSG { get; set; }

        [JsonProperty("shop_cd")]
        public string SHOP_CD { get; set; }

        [JsonProperty("table_cd")]
        public string TABLE_CD { get; set; }

        #endregion
    }
}
