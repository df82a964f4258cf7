/*
 * Response that adds a data list of PaymentData entries to the inherited ErrorCode and
 * ErrorMessage, with each entry describing one payment as flat string members.
 */
using System.Collections.Generic;
using RestSharp.Deserializers;

namespace LANNOVIO._Clients._RestSharp.TableQr
{
    public class PaymentsPosIncompleteResponse : TableQrRestResponse
    {
        #region Constructor

        public PaymentsPosIncompleteResponse()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Has no initializer, so data stays null unless something assigns it; check it before
        /// looping, unlike QrOrdersShopPosIncompleteResponse.data, which starts empty.
        /// </summary>
        public List<PaymentData> data { get; set; }
             
        #region Classes

        /// <summary>
        /// Has the same 19 members in the same order as PaymentsResponse.PaymentsData, but is a
        /// separate type, so moving an entry between them means copying member by member.
        /// </summary>
        public class PaymentData
        {
            #region Properties

            /// <summary>
            /// A string here but an int in PaymentsRequest, so "42" must pass through int.Parse to
            /// become 42 there.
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
