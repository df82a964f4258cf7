/*
 * Request body for sending one external order. It holds top-level strings such as COMMAND,
 * CONN_KEY, MSG_UID and SHOP_CD, and a DATA block with the order header, its ORDER_INFO lines, one
 * list each of CardInfo, CashInfo, EasypayInfo and OnlinePgInfo entries, and CRM entries that
 * carry coupons. Every string member starts as an empty string, while DATA and every list, nested
 * ones included, start as null, so a caller creates each of them before writing into it. Amounts,
 * counts and dates are all strings, so any arithmetic needs parsing on the way in and formatting
 * on the way out.
 */
using System.Collections.Generic;
using RestSharp;

namespace LANNOVIO._Clients._RestSharp.TableQr
{
    /// <summary>
    /// qr_orders_shop 서비스 호출 API, 주문 전송 API,
    /// 외부 주문을 매장에 전송하는 API
    /// </summary>
    public class QrOrdersShopRequest : TableQrRestRequest
    {
        #region Constructor

        public QrOrdersShopRequest()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Defaults to an empty string, so an unset member reads as "" rather than null, and a null
        /// check alone will not catch a member the caller forgot to set.
        /// </summary>
        public string COMMAND { get; set; } = string.Empty;
        public string CONN_KEY { get; set; } = string.Empty;
        public string DIRECTION { get; set; } = string.Empty;
        public string EXTERNAL_CODE { get; set; } = string.Empty;
        public string EXTERNAL_SERVICE { get; set; } = string.Empty;
        /// <summary>
        /// Empty unless a caller sets it; nothing in these classes generates a value for it.
        /// </summary>
        public string MSG_UID { get; set; } = string.Empty;
        public string RESULT_CODE { get; set; } = string.Empty;
        public string RESULT_MSG { get; set; } = string.Empty;
        public string SHOP_CD { get; set; } = string.Empty;
        /// <summary>
        /// Has no initializer, so DATA is null on a fresh request, and writing DATA.ORDER_NO before
        /// assigning DATA throws NullReferenceException.
        /// </summary>
        public QrOrdersShopData DATA { get; set; }

        #region Classes

        /// <summary>
        /// Order payload with header strings, one ORDER_INFO list of lines and a separate list per
        /// payment class, so one order can carry, for example, two CardInfo entries and one
        /// CashInfo entry together.
        /// </summary>
        public class QrOrdersShopData
        {
            /// <summary>
            /// These three members share their names with those of QrOrdersCancelRequest, so values
            /// copied from here fill that request member for member.
            /// </summary>
            public string EXTERNAL_ORDER_DATE { get; set; } = string.Empty;
            public string EXTERNAL_ORDER_NO { get; set; } = string.Empty;
            public string EXTERNAL_ORDER_SEQ { get; set; } = string.Empty;
            public string EXTERNAL_SEND_DATE { get; set; } = string.Empty;
            /// <summary>
            /// The payment lists have no initializer, so a payment class the order does not use can
            /// stay null, and adding the first entry means creating the list first, e.g. CARD_INFO
            /// = new List&lt;CardInfo&gt;().
            /// </summary>
            public List<CardInfo> CARD_INFO { get; set; }
            public List<CashInfo> CASH_INFO { get; set; }
            public List<CrmInfo> CRM_INFO { get; set; }
            public List<EasypayInfo> EASYPAY_INFO { get; set; }
            /// <summary>
            /// FLOOR_NO, GST_CNT and POS_NO are strings too, so a guest count of 4 is held as "4".
            /// </summary>
            public string FLOOR_NO { get; set; } = string.Empty;
            public string GST_CNT { get; set; } = string.Empty;
            public string KITCHEN_MEMO { get; set; } = string.Empty;
            public List<OnlinePgInfo> ONLINE_PG_INFO { get; set; }
            public string ORDER_NO { get; set; } = string.Empty;
            /// <summary>
            /// Null by default as well, unlike the lists of OrdersShopRequest, which start empty.
            /// </summary>
            public List<OrderInfo> ORDER_INFO { get; set; }
            public string POS_NO { get; set; } = string.Empty;
            public string TABLE_CD { get; set; } = string.Empty;

            #region CardInfo

            /// <summary>
            /// Shares twelve members with the other three payment classes: the seven APPR_ members,
            /// NO_VAT_AMT, PAY_TYPE, SVC_TIP_AMT, VAN_CD and VAT_AMT. It adds CARD_IN_FG,
            /// CRD_CARD_NO and CRDCP_CD, and its other eight members also appear in EasypayInfo.
            /// </summary>
            public class CardInfo
            {
                public string APPR_DATE { get; set; } = string.Empty;
                public string APPR_DC_DATE { get; set; } = string.Empty;
                public string APPR_DC_NO { get; set; } = string.Empty;
                public string APPR_MSG { get; set; } = string.Empty;
                public string APPR_NO { get; set; } = string.Empty;
                /// <summary>
                /// APPR_REQ_AMT, like VAT_AMT, NO_VAT_AMT and SVC_TIP_AMT, is a string, so "11000"
                /// must be parsed to 11000 before it can be added to anything.
                /// </summary>
                public string APPR_REQ_AMT { get; set; } = string.Empty;
                public string APPR_TIME { get; set; } = string.Empty;
                public string CARD_IN_FG { get; set; } = string.Empty;
                /// <summary>
                /// The number member is CRD_CARD_NO here but PAY_CARD_NO in EasypayInfo and
                /// OnlinePgInfo, so copying between those classes needs that rename.
                /// </summary>
                public string CRD_CARD_NO { get; set; } = string.Empty;
                public string CRDCP_CD { get; set; } = string.Empty;
                public string CRDCP_TERM_NO { get; set; } = string.Empty;
                public string INST_MM_CNT { get; set; } = string.Empty;
                public string INST_NM_CNT { get; set; } = string.Empty;
                public string ISS_CRDCP_CD { get; set; } = string.Empty;
                public string ISS_CRDCP_NM { get; set; } = string.Empty;
                public string NO_VAT_AMT { get; set; } = string.Empty;
                public string PAY_TYPE { get; set; } = string.Empty;
                public string PUR_CRDCP_CD { get; set; } = string.Empty;
                public string PUR_CRDCP_NM { get; set; } = string.Empty;
                public string SVC_TIP_AMT { get; set; } = string.Empty;
                public string VAN_CD { get; set; } = string.Empty;
                public string VAN_TERM_NO { get; set; } = string.Empty;
                public string VAT_AMT { get; set; } = string.Empty;
            }

            #endregion

            #region CashInfo

            /// <summary>
            /// Has the twelve shared payment members plus ID_NO and ID_TYPE; it has none of the
            /// CRDCP_, INST_, ISS_ or PUR_ members the other three payment classes carry, and no
            /// VAN_TERM_NO.
            /// </summary>
            public class CashInfo
            {
                public string APPR_DATE { get; set; } = string.Empty;
                public string APPR_DC_DATE { get; set; } = string.Empty;
                public string APPR_DC_NO { get; set; } = string.Empty;
                public string APPR_MSG { get; set; } = string.Empty;
                public string APPR_NO { get; set; } = string.Empty;
                public string APPR_REQ_AMT { get; set; } = string.Empty;
                public string APPR_TIME { get; set; } = string.Empty;
                public string ID_NO { get; set; } = string.Empty;
                public string ID_TYPE { get; set; } = string.Empty;
                public string NO_VAT_AMT { get; set; } = string.Empty;
                public string PAY_TYPE { get; set; } = string.Empty;
                public string SVC_TIP_AMT { get; set; } = string.Empty;
                public string VAN_CD { get; set; } = string.Empty;
                public string VAT_AMT { get; set; } = string.Empty;
            }

            #endregion

            #region CrmInfo

            /// <summary>
            /// Unlike the payment classes, it has no APPR_ members and holds its own COUPON_INFO
            /// list.
            /// </summary>
            public class CrmInfo
            {
                public string ACCUMULATED { get; set; } = string.Empty;
                public string AVAILABLE { get; set; } = string.Empty;
                public string CRM_CD { get; set; } = string.Empty;
                public string CUSTOMER_NO { get; set; } = string.Empty;
                public string PHONE_NO { get; set; } = string.Empty;
                public string SAVED { get; set; } = string.Empty;
                public string SHOP_ID { get; set; } = string.Empty;
                public string TOTAL_AMT { get; set; } = string.Empty;
                public string TRANSACTION_NO { get; set; } = string.Empty;
                public string USED { get; set; } = string.Empty;
                /// <summary>
                /// Null by default like the other lists, so an entry without coupons can leave it
                /// unset.
                /// </summary>
                public List<CouponInfo> COUPON_INFO { get; set; }

                #region CouponInfo

                /// <summary>
                /// One coupon; APPR_NO is the only member name it shares with the payment classes.
                /// </summary>
                public class CouponInfo
                {
                    public string APPR_NO { get; set; } = string.Empty;
                    public string COUPON_AMT { get; set; } = string.Empty;
                    public string COUPON_NM { get; set; } = string.Empty;
                    public string COUPON_NO { get; set; } = string.Empty;
                    public string EXPIRATION { get; set; } = string.Empty;
                }

                #endregion
            }

            #endregion

            #region EasypayInfo

            /// <summary>
            /// Has every member of OnlinePgInfo plus PAY_ETC, PAY_METHOD_FG, PAYCP_CD and
            /// VAN_TERM_NO. Compared with CardInfo, it has PAY_CARD_NO, PAY_ETC, PAY_METHOD_FG and
            /// PAYCP_CD where CardInfo has CARD_IN_FG, CRD_CARD_NO and CRDCP_CD.
            /// </summary>
            public class EasypayInfo
            {
                public string APPR_DATE { get; set; } = string.Empty;
                public string APPR_DC_DATE { get; set; } = string.Empty;
                public string APPR_DC_NO { get; set; } = string.Empty;
                public string APPR_MSG { get; set; } = string.Empty;
                public string APPR_NO { get; set; } = string.Empty;
                public string APPR_REQ_AMT { get; set; } = string.Empty;
                public string APPR_TIME { get; set; } = string.Empty;
                public string CRDCP_TERM_NO { get; set; } = string.Empty;
                public string INST_MM_CNT { get; set; } = string.Empty;
                public string INST_NM_CNT { get; set; } = string.Empty;
                public string ISS_CRDCP_CD { get; set; } = string.Empty;
                public string ISS_CRDCP_NM { get; set; } = string.Empty;
                public string NO_VAT_AMT { get; set; } = string.Empty;
                public string PAY_CARD_NO { get; set; } = string.Empty;
                public string PAY_ETC { get; set; } = string.Empty;
                public string PAY_METHOD_FG { get; set; } = string.Empty;
                public string PAY_TYPE { get; set; } = string.Empty;
                public string PAYCP_CD { get; set; } = string.Empty;
                public string PUR_CRDCP_CD { get; set; } = string.Empty;
                public string PUR_CRDCP_NM { get; set; } = string.Empty;
                public string SVC_TIP_AMT { get; set; } = string.Empty;
                public string VAN_CD { get; set; } = string.Empty;
                public string VAN_TERM_NO { get; set; } = string.Empty;
                public string VAT_AMT { get; set; } = string.Empty;
            }

            #endregion

            #region OnlinePgInfo

            /// <summary>
            /// Its twenty members all appear in EasypayInfo, but it lacks VAN_TERM_NO, so among the
            /// four payment classes only CardInfo and EasypayInfo carry that member.
            /// </summary>
            public class OnlinePgInfo
            {
                public string APPR_DATE { get; set; } = string.Empty;
                public string APPR_DC_DATE { get; set; } = string.Empty;
                public string APPR_DC_NO { get; set; } = string.Empty;
                public string APPR_MSG { get; set; } = string.Empty;
                public string APPR_NO { get; set; } = string.Empty;
                public string APPR_REQ_AMT { get; set; } = string.Empty;
                public string APPR_TIME { get; set; } = string.Empty;
                public string CRDCP_TERM_NO { get; set; } = string.Empty;
                public string INST_MM_CNT { get; set; } = string.Empty;
                public string INST_NM_CNT { get; set; } = string.Empty;
                public string ISS_CRDCP_CD { get; set; } = string.Empty;
                public string ISS_CRDCP_NM { get; set; } = string.Empty;
                public string NO_VAT_AMT { get; set; } = string.Empty;
                public string PAY_CARD_NO { get; set; } = string.Empty;
                public string PAY_TYPE { get; set; } = string.Empty;
                public string PUR_CRDCP_CD { get; set; } = string.Empty;
                public string PUR_CRDCP_NM { get; set; } = string.Empty;
                public string SVC_TIP_AMT { get; set; } = string.Empty;
                public string VAN_CD { get; set; } = string.Empty;
                public string VAT_AMT { get; set; } = string.Empty;
            }

            #endregion

            #region OrderInfo

            /// <summary>
            /// One order line whose counts and amounts are all strings, so summing, for example,
            /// TAX_AMT "900" across lines needs each value parsed to a number first.
            /// </summary>
            public class OrderInfo
            {
                public string DC_AMT { get; set; } = string.Empty;
                public string DCM_AMT { get; set; } = string.Empty;
                public string NOTAX_AMT { get; set; } = string.Empty;
                public string ORDER_TYPE { get; set; } = string.Empty;
                public string POINT_AMT { get; set; } = string.Empty;
                public string PROD_AMT { get; set; } = string.Empty;
                public string PROD_CD { get; set; } = string.Empty;
                public string PROD_CNT { get; set; } = string.Empty;
                public string PROD_TYPE { get; set; } = string.Empty;
                public string SDA_CD { get; set; } = string.Empty;
                public string SDA_CLSCD { get; set; } = string.Empty;
                public string SDS_CD { get; set; } = string.Empty;
                public string SDS_CLSCD { get; set; } = string.Empty;
                public string SDS_GRPCD { get; set; } = string.Empty;
                public string SDS_ORG_DTL_NO { get; set; } = string.Empty;
                public string SDS_PTCD { get; set; } = string.Empty;
                public string TAX_AMT { get; set; } = string.Empty;
                /// <summary>
                /// Null by default; when set, each ApprInfo entry holds an APPR_DC_DATE and
                /// APPR_DC_NO pair, two members that every payment class also has.
                /// </summary>
                public List<ApprInfo> APPR_INFO { get; set; }

                #region ApprInfo

                /// <summary>
                /// These types hold no reference between an ApprInfo and a payment entry, so only
                /// equal values in these two strings can relate them.
                /// </summary>
                public class ApprInfo
                {
                    public string APPR_DC_DATE { get; set; } = string.Empty;
                    public string APPR_DC_NO { get; set; } = string.Empty;
                }

                #endregion
            }

            #endregion
        }

        #endregion

        #endregion
    }
}
