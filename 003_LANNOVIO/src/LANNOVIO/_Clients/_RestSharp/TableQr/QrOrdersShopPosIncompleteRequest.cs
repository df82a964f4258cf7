/*
 * Request body holding only SHOP_CD, a string that stays null until set.
 */
using RestSharp;

namespace LANNOVIO._Clients._RestSharp.TableQr
{
    public class QrOrdersShopPosIncompleteRequest : TableQrRestRequest
    {
        #region Constructor

        public QrOrdersShopPosIncompleteRequest()
        {
        }

        #endregion

        #region Properties

        public string SHOP_CD { get; set; }

        #endregion
    }
}
