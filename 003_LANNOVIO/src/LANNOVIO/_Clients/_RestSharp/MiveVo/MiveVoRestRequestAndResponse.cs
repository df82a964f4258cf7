/*
 * Defines the request and response bodies for the POST calls made by MiveVoRestClient. There is
 * one pair each for alliance master data, a connection key, the latest program version and a
 * review request. Requests share an empty base and map every property to an explicit JSON name
 * through Newtonsoft attributes. Responses share a base holding a result code and message, with
 * the payload in a nested Data class. String properties start at the same ColumnNames value rather
 * than null, while Data and the list properties have no initializer and stay null until filled.
 */
using Newtonsoft.Json;
using a;
using System.Collections.Generic;

namespace LANNOVIO._Clients._RestSharp.MiveVo
{
    /// <summary>
    /// Has no members; it only groups the request types under one base.
    /// </summary>
    public class MiveVoRestRequest
    {
    }

    public class GetAllianceMasterRequest : MiveVoRestRequest
    {
        [JsonProperty("allianceCd")]
        public string AllianceCd { get; set; } = ColumnNames.ems();
        /// <summary>
        /// The wire name service-id contains a hyphen, which no C# property name can hold, so the
        /// attribute supplies it. The other names set camelCase the same way.
        /// </summary>
        [JsonProperty("service-id")]
        public string ServiceId { get; set; } = ColumnNames.ems();

    }

    /// <summary>
    /// Sends the alliance code and key together with connection-type, service and shop codes. The
    /// matching response echoes these codes next to a ConnKey.
    /// </summary>
    public class GetConnectionKeyRequest : MiveVoRestRequest
    {
        [JsonProperty("allianceCd")]
        public string AllianceCd { get; set; } = ColumnNames.ems();
        [JsonProperty("allianceKey")]
        public string AllianceKey { get; set; } = ColumnNames.ems();
        [JsonProperty("connTypeCd")]
        public string ConnTypeCd { get; set; } = ColumnNames.ems();
        [JsonProperty("serviceCd")]
        public string ServiceCd { get; set; } = ColumnNames.ems();
        [JsonProperty("service-id")]
        public string ServiceId { get; set; } = ColumnNames.ems();
        [JsonProperty("shopCd")]
        public string ShopCd { get; set; } = ColumnNames.ems();

    }

    public class LannovioLatestVersionRequest : MiveVoRestRequest
    {
        [JsonProperty("posNo")]
        public string PosNo { get; set; } = ColumnNames.ems();
        [JsonProperty("service-id")]
        public string ServiceId { get; set; } = ColumnNames.ems();
        [JsonProperty("shopCd")]
        public string ShopCd { get; set; } = ColumnNames.ems();

    }

    /// <summary>
    /// OrderAmt and ReviewCnt are the only numeric fields, serialized as JSON numbers and
    /// defaulting to 0. Every other field is a string.
    /// </summary>
    public class NaverReviewRequestRequest : MiveVoRestRequest
    {
        [JsonProperty("billNo")]
        public string BillNo { get; set; } = ColumnNames.ems();
        [JsonProperty("orderAmt")]
        public int OrderAmt { get; set; } = default;
        [JsonProperty("orderNo")]
        public string OrderNo { get; set; } = ColumnNames.ems();
        [JsonProperty("orderSeq")]
        public string OrderSeq { get; set; } = ColumnNames.ems();
        [JsonProperty("posNo")]
        public string PosNo { get; set; } = ColumnNames.ems();
        [JsonProperty("reviewCnt")]
        public int ReviewCnt { get; set; } = default;
        [JsonProperty("saleDate")]
        public string SaleDate { get; set; } = ColumnNames.ems();
        [JsonProperty("service-id")]
        public string ServiceId { get; set; } = ColumnNames.ems();
        [JsonProperty("shopCd")]
        public string ShopCd { get; set; } = ColumnNames.ems();
    }

    /// <summary>
    /// The response types carry no JsonProperty attributes, so their properties bind by the names
    /// written here.
    /// </summary>
    public class MiveVoRestResponse
    {
        public string ResultCode { get; set; } = ColumnNames.ems();
        public string ResultMsg { get; set; } = ColumnNames.ems();
    }

    public class GetAllianceMasterResponse : MiveVoRestResponse
    {
        public GetAllianceMasterData Data { get; set; }

        public class GetAllianceMasterData
        {
            public string AllianceCd { get; set; } = ColumnNames.ems();
            public string AllianceNm { get; set; } = ColumnNames.ems();
            public string AllianceKey { get; set; } = ColumnNames.ems();
            /// <summary>
            /// These three plural-named codes are single strings, unlike the singular codes sent in
            /// GetConnectionKeyRequest.
            /// </summary>
            public string ConnTypeCds { get; set; } = ColumnNames.ems();
            public string ServiceCds { get; set; } = ColumnNames.ems();
            public string GrantProgramCds { get; set; } = ColumnNames.ems();
            public string UseYn { get; set; } = ColumnNames.ems();
        }
    }

    public class GetConnectionKeyResponse : MiveVoRestResponse
    {
        public GetConnectionKeyData Data { get; set; }

        public class GetConnectionKeyData
        {
            public string AllianceCd { get; set; } = ColumnNames.ems();
            public string ConnKey { get; set; } = ColumnNames.ems();
            public string ConnTypeCd { get; set; } = ColumnNames.ems();
            public string ServiceCd { get; set; } = ColumnNames.ems();
            public string ShopCd { get; set; } = ColumnNames.ems();
        }
    }

    public class LannovioLatestVersionResponse : MiveVoRestResponse
    {
        public LannovioLatestVersionData Data { get; set; }

        public class LannovioLatestVersionData
        {
            public string TypeFg { get; set; } = ColumnNames.ems();
            public string VerNm { get; set; } = ColumnNames.ems();
            public string VerSeq { get; set; } = ColumnNames.ems();
            /// <summary>
            /// Stays null unless the response includes a file list, so callers must check before
            /// iterating.
            /// </summary>
            public List<File> FileList { get; set; }

            /// <summary>
            /// One entry per file, described by directory, hash, name and URL strings.
            /// </summary>
            public class File
            {
                public string AddFileDir { get; set; } = ColumnNames.ems();
                public string AddFileHashNo { get; set; } = ColumnNames.ems();
                public string AddFileNm { get; set; } = ColumnNames.ems();
                public string AddFileUrl { get; set; } = ColumnNames.ems();
            }
        }
    }

    public class NaverReviewRequestResponse : MiveVoRestResponse
    {
        public NaverReviewRequestData Data { get; set; }

        public class NaverReviewRequestData
        {
            public string BillId { get; set; } = ColumnNames.ems();
            public string BillNo { get; set; } = ColumnNames.ems();
            /// <summary>
            /// Defaults to true, unlike every other field here, so a response that omits it reads
            /// as mapped.
            /// </summary>
            public bool IsMapping { get; set; } = true;
            public string MobileOrderFg { get; set; } = ColumnNames.ems();
            public string MobileOrderNo { get; set; } = ColumnNames.ems();
            public string NaverUrl { get; set; } = ColumnNames.ems();
            public string PosInsDt { get; set; } = ColumnNames.ems();
            public string PosNo { get; set; } = ColumnNames.ems();
            /// <summary>
            /// Stays null when the response has no review list.
            /// </summary>
            public List<Review> ReviewList { get; set; }
            public string SaleDate { get; set; } = ColumnNames.ems();
            public string ShopCd { get; set; } = ColumnNames.ems();

            public class Review
            {
                /// <summary>
                /// The amount arrives as a string here, although the request sends OrderAmt as an
                /// int.
                /// </summary>
                public string PaidAmount { get; set; } = ColumnNames.ems();
                public string PaymentId { get; set; } = ColumnNames.ems();
                public string PayName { get; set; } = ColumnNames.ems();
                public string PlaceId { get; set; } = ColumnNames.ems();
                public string ReviewUrl { get; set; } = ColumnNames.ems();
            }
        }
    }
}
