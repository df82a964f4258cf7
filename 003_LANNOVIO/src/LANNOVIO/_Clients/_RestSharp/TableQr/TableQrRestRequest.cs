/*
 * Empty base class that every request type shown here derives from.
 */
using RestSharp;

namespace LANNOVIO._Clients._RestSharp.TableQr
{
    public class TableQrRestRequest
    {
        #region Constructor

        public TableQrRestRequest()
        {
        }

        #endregion
    }
}
