using Newtonsoft.Json;
using RestSharp;
using System;
using System.Net;
using System.Threading.Tasks;

namespace App.Domain
{
    /// <summary>
    /// Shared REST helper of the TableQR and MiveVo clients. Bodies and answers go through
    /// Newtonsoft.Json so the [JsonProperty] names of the request and response classes hold.
    /// </summary>
    public class RestClientBase : IDisposable
    {
        private RestClient _client;

        public RestClientBase(string baseUrl, SecurityProtocolType securityProtocol)
        {
            ServicePointManager.SecurityProtocol = securityProtocol;
            _client = new RestClient(baseUrl);
        }

        /// <summary>
        /// Sends body (if any) as JSON to resource and reads the answer into TResp. timeout is the
        /// request timeout in milliseconds (0: the default). An answer without content (no
        /// connection) gives null; an error answer is read like any other.
        /// </summary>
        protected async Task<TResp> Client<TReq, TResp>(Method method, string resource, TReq body, int timeout)
        {
            var request = new RestRequest(resource, method);
            request.Timeout = timeout;
            if (body != null)
            {
                request.AddParameter("application/json", JsonConvert.SerializeObject(body), ParameterType.RequestBody);
            }
            IRestResponse resp = await _client.ExecuteAsync(request);
            return JsonConvert.DeserializeObject<TResp>(resp.Content);
        }

        public void Dispose()
        {
            _client = null;
            GC.SuppressFinalize(this);
        }
    }
}
