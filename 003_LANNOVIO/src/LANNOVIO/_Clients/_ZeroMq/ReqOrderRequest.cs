/*
 * Order request whose DATA carries header fields, the order lines and six lists of payment and CRM
 * entries. Five payment shapes derive from the abstract PaymentInfo, which holds thirteen shared
 * fields, while CrmInfo stands apart. Every scalar defaults to "", but DATA and every list default
 * to null, so a list that is never set stays null and a consumer must check each one before
 * iterating. Nothing here validates or converts the strings.
 */
using System.Collections.Generic;

namespace LANNOVIO._Clients._ZeroMq
{
    public class ReqOrderRequest : LannoVioZeroMqRequest
    {
        public class ReqOrderData
        {
            /// <summary>
            /// Abstract, so it is never created on its own; each payment list is typed by its own
            /// subclass, so a deserializer needs no type hint to build elements. PAY_TYPE is not
            /// here: each subclass declares its own, so code holding only a PaymentInfo must cast
            /// to read it.
            /// </summary>
            public abstract class PaymentInfo // Return 과 중복되는 필드를 가지고 있음
            {
                public string APPR_DATE { get; set; } = string.Empty;
                public string APPR_DC_DATE { get; set; } = string.Empty;
                public string APPR_DC_NO { get; set; } = string.Empty;
                public string APPR_MSG { get; set; } = string.Empty;
                public string APPR_NO { get; set; } = string.Empty;
                public string APPR_PROC_FG { get; set; } = string.Empty;
                public string APPR_REQ_AMT { get; set; } = string.Empty;
                public string APPR_TIME { get; set; } = string.Empty;
                public string CORNER_CD { get; set; } = string.Empty;
                public string LINE_NO { get; set; } = string.Empty;
                public string NO_VAT_AMT { get; set; } = string.Empty;
                public string SVC_TIP_AMT { get; set; } = string.Empty;
                public string VAT_AMT { get; set; } = string.Empty;
            }

            /// <summary>
            /// Shares nine field names, such as INST_MM_CNT and VAN_CD, with EasypayInfo and
            /// OnlinePgInfo, but each class declares them separately, so a change to one does not
            /// reach the others; it has CRD_CARD_NO where those two have PAY_CARD_NO.
            /// </summary>
            public class CardInfo : PaymentInfo
            {
                public string CARD_IN_FG { get; set; } = string.Empty;
                public string CRD_CARD_NO { get; set; } = string.Empty;
                public string CRDCP_CD { get; set; } = string.Empty;
                public string CRDCP_TERM_NO { get; set; } = string.Empty;
                public string INST_MM_CNT { get; set; } = string.Empty;
                public string INST_NM_CNT { get; set; } = string.Empty;
                public string ISS_CRDCP_CD { get; set; } = string.Empty;
                public string ISS_CRDCP_NM { get; set; } = string.Empty;
                public string PAY_ETC { get; set; } = string.Empty;
                public string PAY_TYPE { get; set; } = string.Empty;
                public string PUR_CRDCP_CD { get; set; } = string.Empty;
                public string PUR_CRDCP_NM { get; set; } = string.Empty;
                public string VAN_CD { get; set; } = string.Empty;
                public string VAN_TERM_NO { get; set; } = string.Empty;
            }

            /// <summary>
            /// Adds four fields to the base; PAY_TYPE and VAN_CD repeat names found in the
            /// card-style classes, while ID_NO and ID_TYPE appear nowhere else here.
            /// </summary>
            public class CashInfo : PaymentInfo
            {
                public string ID_NO { get; set; } = string.Empty;
                public string ID_TYPE { get; set; } = string.Empty;
                public string PAY_TYPE { get; set; } = string.Empty;
                public string VAN_CD { get; set; } = string.Empty;
            }

            /// <summary>
            /// Does not derive from PaymentInfo, so it has none of the APPR_* fields and cannot be
            /// passed where a PaymentInfo is expected.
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
            }

            /// <summary>
            /// Holds every field of OnlinePgInfo plus PAY_ETC, PAY_METHOD_FG, PAYCP_CD and
            /// VAN_TERM_NO, but the two are unrelated by inheritance, so copying between them is
            /// done field by field.
            /// </summary>
            public class EasypayInfo : PaymentInfo
            {
                public string CRDCP_TERM_NO { get; set; } = string.Empty;
                public string INST_MM_CNT { get; set; } = string.Empty;
                public string INST_NM_CNT { get; set; } = string.Empty;
                public string ISS_CRDCP_CD { get; set; } = string.Empty;
                public string ISS_CRDCP_NM { get; set; } = string.Empty;
                public string PAY_CARD_NO { get; set; } = string.Empty;
                public string PAY_ETC { get; set; } = string.Empty;
                public string PAY_METHOD_FG { get; set; } = string.Empty;
                public string PAY_TYPE { get; set; } = string.Empty;
                public string PAYCP_CD { get; set; } = string.Empty;
                public string PUR_CRDCP_CD { get; set; } = string.Empty;
                public string PUR_CRDCP_NM { get; set; } = string.Empty;
                public string VAN_CD { get; set; } = string.Empty;
                public string VAN_TERM_NO { get; set; } = string.Empty;
            }

            /// <summary>
            /// The only payment shape without VAN_CD; MCP_AMT and MCP_REMAIN_AMT are strings like
            /// the rest, so any arithmetic on them needs parsing first.
            /// </summary>
            public class MobileCouponInfo : PaymentInfo
            {
                public string BARCODE { get; set; } = string.Empty;
                public string MCP_JOIN_NO { get; set; } = string.Empty;
                public string PAY_TYPE { get; set; } = string.Empty;
                public string MCP_AMT { get; set; } = string.Empty;
                public string MCP_CD { get; set; } = string.Empty;
                public string MCP_REMAIN_AMT { get; set; } = string.Empty;
                public string MCP_TERM_NO { get; set; } = string.Empty;
                public string MCP_TYPE { get; set; } = string.Empty;
            }

            /// <summary>
            /// Has neither PAY_ETC nor VAN_TERM_NO, which CardInfo and EasypayInfo both carry.
            /// </summary>
            public class OnlinePgInfo : PaymentInfo
            {
                public string CRDCP_TERM_NO { get; set; } = string.Empty;
                public string INST_MM_CNT { get; set; } = string.Empty;
                public string INST_NM_CNT { get; set; } = string.Empty;
                public string ISS_CRDCP_CD { get; set; } = string.Empty;
                public string ISS_CRDCP_NM { get; set; } = string.Empty;
                public string PAY_CARD_NO { get; set; } = string.Empty;
                public string PAY_TYPE { get; set; } = string.Empty;
                public string PUR_CRDCP_CD { get; set; } = string.Empty;
                public string PUR_CRDCP_NM { get; set; } = string.Empty;
                public string VAN_CD { get; set; } = string.Empty;
            }

            /// <summary>
            /// One order line whose fields include all thirteen of CalculateEtcRequest's OrderInfo,
            /// so a request of that kind can be filled from these lines by name; its PROD_PICKUP_FG
            /// is separate from PICKUP_FG on ReqOrderData.
            /// </summary>
            public class OrderInfo
            {
                /// <summary>
                /// Its two fields share names with PaymentInfo's APPR_DC_DATE and APPR_DC_NO,
                /// though the types are unrelated.
                /// </summary>
                public class ApprInfo
                {
                    public string APPR_DC_DATE { get; set; } = string.Empty;
                    public string APPR_DC_NO { get; set; } = string.Empty;
                }

                /// <summary>
                /// Null unless set, like every list in this file.
                /// </summary>
                public List<ApprInfo> APPR_INFO { get; set; }
                public string CORNER_CD { get; set; } = string.Empty;
                public string DC_AMT { get; set; } = string.Empty;
                public string DC_REASON_CD { get; set; } = string.Empty;
                public string DCM_AMT { get; set; } = string.Empty;
                public string NOTAX_AMT { get; set; } = string.Empty;
                public string ORDER_TYPE { get; set; } = string.Empty;
                public string POINT_AMT { get; set; } = string.Empty;
                public string PROD_AMT { get; set; } = string.Empty;
                public string PROD_CD { get; set; } = string.Empty;
                public string PROD_CNT { get; set; } = string.Empty;
                public string PROD_PICKUP_FG { get; set; } = string.Empty;
                public string PROD_TYPE { get; set; } = string.Empty;
                public string SDA_CD { get; set; } = string.Empty;
                public string SDA_CLSCD { get; set; } = string.Empty;
                public string SDS_CD { get; set; } = string.Empty;
                public string SDS_CLSCD { get; set; } = string.Empty;
                public string SDS_GRPCD { get; set; } = string.Empty;
                public string SDS_ORG_DTL_NO { get; set; } = string.Empty;
                public string SDS_PTCD { get; set; } = string.Empty;
                public string TAX_AMT { get; set; } = string.Empty;
            }

            /// <summary>
            /// BILL_PRINT_YN, CUSTOMER_FORM_PRINT_YN and NAVER_REVIEW_YN are strings, not bools, so
            /// "" is a third state beside whatever values a sender uses.
            /// </summary>
            public string BILL_PRINT_YN { get; set; } = string.Empty;
            /// <summary>
            /// Each payment list is null when never set, and several may be filled at once; nothing
            /// here ties their contents to ORDER_INFO.
            /// </summary>
            public List<CardInfo> CARD_INFO { get; set; }
            public List<CashInfo> CASH_INFO { get; set; }
            public List<CrmInfo> CRM_INFO { get; set; }
            public string CUSTOMER_FORM_PRINT_YN { get; set; } = string.Empty;
            public List<EasypayInfo> EASYPAY_INFO { get; set; }
            /// <summary>
            /// EXTERNAL_ORDER_DATE and EXTERNAL_SEND_DATE are plain text with no format enforced.
            /// </summary>
            public string EXTERNAL_ORDER_DATE { get; set; } = string.Empty;
            public string EXTERNAL_ORDER_NO { get; set; } = string.Empty;
            /// <summary>
            /// Together with EXTERNAL_ORDER_NO and TABLE_CD, this matches the three fields of
            /// OrderInfoRequest's DATA.
            /// </summary>
            public string EXTERNAL_ORDER_SEQ { get; set; } = string.Empty;
            public string EXTERNAL_SEND_DATE { get; set; } = string.Empty;
            public string FLOOR_NO { get; set; } = string.Empty;
            public string GST_CNT { get; set; } = string.Empty;
            public string KITCHEN_MEMO { get; set; } = string.Empty;
            public List<MobileCouponInfo> MOBILE_COUPON_INFO { get; set; }
            public string NAVER_REVIEW_YN { get; set; } = string.Empty;
            public List<OnlinePgInfo> ONLINE_PG_INFO { get; set; }
            public List<OrderInfo> ORDER_INFO { get; set; }
            public string ORDER_NO { get; set; } = string.Empty;
            public string POS_NO { get; set; } = string.Empty;
            public string PICKUP_FG { get; set; } = string.Empty;
            public string TABLE_CD { get; set; } = string.Empty;
        }

        /// <summary>
        /// DATA itself is null until assigned, so check it before reaching any list.
        /// </summary>
        public ReqOrderData DATA { get; set; }
    }
}
