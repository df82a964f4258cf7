/*
 * Base class for every response type here, giving each one ErrorCode and ErrorMessage strings that
 * stay null until set.
 */
using Newtonsoft.Json;
using RestSharp.Deserializers;

namespace LANNOVIO._Clients._RestSharp.TableQr
{
    public class TableQrRestResponse
    {
        #region Properties

        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }

        #endregion
    }
}
