/*
 * Wraps four POST endpoints of one REST service. Each call sends a request type from
 * MiveVoRestRequestAndResponse and returns its matching response. All calls go through the base
 * class's generic Client method, with one shared path prefix placed before a per-endpoint path.
 */
using LANNOVIO._Clients._RestSharp.MiveVo;
using App.Domain;
using a;
using RestSharp;
using System;
using System.Net;
using System.Threading.Tasks;

namespace Records
{
    internal class MiveVoRestClient : RestClientBase
    {
        private string _pathPrefix = ColumnNames.ems();
        /// <summary>
        /// TLS 1.2 is passed to the base class. The prefix changes only when the host string
        /// contains a particular marker, so the endpoint paths depend on which host was given.
        /// </summary>
        internal MiveVoRestClient(string ip) : base(ip, SecurityProtocolType.Tls12)
        {
            if (ip.Contains(ColumnNames.fnw()))
            {
                _pathPrefix = ColumnNames.fnx();
            }
        }

        internal async Task<GetAllianceMasterResponse>
                GetAllianceMasterAsync(GetAllianceMasterRequest request)
        {
            // All four methods pass the same trailing argument 0 and differ only in their path and
            // types.
            return await Client<GetAllianceMasterRequest, GetAllianceMasterResponse>
                (Method.POST, _pathPrefix + ColumnNames.fsv(), request, 0);
        }
        internal async Task<GetConnectionKeyResponse>
                GetConnectionKeyAsync(GetConnectionKeyRequest request)
        {
            return await Client<GetConnectionKeyRequest, GetConnectionKeyResponse>
                (Method.POST, _pathPrefix + ColumnNames.fsw(), request, 0);
        }
        internal async Task<NaverReviewRequestResponse>
                NaverReviewRequestAsync(NaverReviewRequestRequest request)
        {
            return await Client<NaverReviewRequestRequest, NaverReviewRequestResponse>
                (Method.POST, _pathPrefix + ColumnNames.fsx(), request, 0);
        }
        internal async Task<LannovioLatestVersionResponse>
                LannovioLatestVersionAsync(LannovioLatestVersionRequest request)
        {
            return await Client<LannovioLatestVersionRequest, LannovioLatestVersionResponse>
                (Method.POST, _pathPrefix + ColumnNames.fsy(), request, 0);
        }
    }
}
