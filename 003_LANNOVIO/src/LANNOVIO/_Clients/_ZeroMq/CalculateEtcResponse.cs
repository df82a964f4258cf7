/*
 * Describes a reply whose DATA holds a list of OrderInfo records, each a flat set of string
 * fields. Nothing here parses, validates or computes a value, so any arithmetic on these fields
 * has to parse them first.
 */
using System;
using System.Collections.Generic;

namespace LANNOVIO._Clients._ZeroMq
{
    public class CalculateEtcResponse : LannoVioZeroMqResponse
    {
        public CalculateEtcData DATA { get; set; }
        public class CalculateEtcData
        {
            /// <summary>
            /// ORDER_INFO has no initializer, as DATA has none either, so both are null rather than
            /// empty until assigned; check them before iterating.
            /// </summary>
            public List<OrderInfo> ORDER_INFO { get; set; }
            public class OrderInfo
            {
                /// <summary>
                /// The *_AMT fields and PROD_CNT are typed as string, so every value starts empty
                /// and no format check happens on this class.
                /// </summary>
                public string DC_AMT { get; set; } = String.Empty;
                public string DCM_AMT { get; set; } = String.Empty;
                public string NOTAX_AMT { get; set; } = String.Empty;
                public string PROD_AMT { get; set; } = String.Empty;
                public string PROD_CD { get; set; } = String.Empty;
                public string PROD_CNT { get; set; } = String.Empty;
                
                public string PROD_TYPE { get; set; } = String.Empty;
                public string SDA_CD { get; set; } = String.Empty;
                /// <summary>
                /// SDA_CLSCD and SDS_CLSCD are written without the inner underscore that
                /// MasterInfoResponse uses in SDA_CLS_CD and SDS_CLS_CD, so the names do not match
                /// as text.
                /// </summary>
                public string SDA_CLSCD { get; set; } = String.Empty;
                public string SDS_CD { get; set; } = String.Empty;
                public string SDS_CLSCD { get; set; } = String.Empty;
                public string SDS_GRPCD { get; set; } = String.Empty;
                public string SDS_ORG_DTL_NO { get; set; } = String.Empty;
                public string SDS_PTCD { get; set; } = String.Empty;
                public string SVC_TIP_AMT { get; set; } = String.Empty;
                public string TAX_AMT { get; set; } = String.Empty;
                public string VAT_AMT { get; set; } = String.Empty;
            }
        }
    }
}
