/*
 * Response that adds a data list of PaymentsData entries to the inherited ErrorCode and
 * ErrorMessage, with each entry being one payment held as flat string members.
 */
using System.Collections.Generic;
using RestSharp.Deserializers;

namespace LANNOVIO._Clients._RestSharp.TableQr
{
    public class PaymentsResponse : TableQrRestResponse
    {
        #region Constructor

        public PaymentsResponse()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Stays null unless assigned, so a caller checks it before looping over it.
        /// </summary>
        public List<PaymentsData> data { get; set; }

        #region Classes

        /// <summary>
        /// Matches PaymentsPosIncompleteResponse.PaymentData name for name, yet the two types are
        /// distinct and cannot be assigned to each other.
        /// </summary>
        public class PaymentsData
        {
            #region Properties

            /// <summary>
            /// A string here while PaymentsRequest.SEQ_NO is an int, so reusing the value there
            /// needs a parse, for example "7" to 7.
            /// </summary>
            public string SEQ_NO { get; set; }
            public string SHOP_CD { get; set; }
            public string SALE_DATE { get; set; }
            public string TABLE_CD { get; set; }
            public string ORDER_NO { get; set; }
            public string PAYMENT_AMT { get; set; }
            public string VAT_AMT { get; set; }
            public string NO_VAT_AMT { get; set; }
            public string SVC_TIP_AMT { get; set; }
            public string INST_MM_CNT { get; set; }
            public string PAY_CARD_NO { get; set; }
            public string APPR_DATE { get; set; }
            public string APPR_TIME { get; set; }
            public string APPR_NO { get; set; }
            public string ISS_CRDCP_CD { get; set; }
            public string ISS_CRDCP_NM { get; set; }
            public string PUR_CRDCP_CD { get; set; }
            public string PUR_CRDCP_NM { get; set; }
            public string CRDCP_TERM_NO { get; set; }

            #endregion
        }

        #endregion

        #endregion
    }
}
