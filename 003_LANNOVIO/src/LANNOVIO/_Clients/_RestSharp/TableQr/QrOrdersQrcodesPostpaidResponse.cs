/*
 * Response that adds IMAGE and URL strings to the inherited error members.
 */
namespace LANNOVIO._Clients._RestSharp.TableQr
{
    public class QrOrdersQrcodesPostpaidResponse : TableQrRestResponse
    {
        #region Properties

        public string IMAGE { get; set; }
        public string URL { get; set; }

        #endregion
    }
}
