/*
 * Request body for one order, made of an ORDER_INFO header, a list of ORDER_DETAIL_INFO lines
 * (each with its own OPTION_INFO and SELECTION_INFO lists) and a SHOP_INFO block. Every nested
 * object and list is created by its initializer, so a caller can write into ORDER_INFO or add
 * lines straight after construction. Every leaf value is a string, amounts and quantities
 * included, so parsing and formatting numbers is left to whoever fills or reads the object. The
 * same type also serves as an entry of OrdersShopBulkRequest.ORDERS.
 */
using System.Collections.Generic;

namespace LANNOVIO._Clients._RestSharp.TableQr
{
    public class OrdersShopRequest : TableQrRestRequest
    {
        #region Constructor

        public OrdersShopRequest()
        {
        }

        #endregion

        #region Properties

        public OrderInfo ORDER_INFO { get; set; } = new OrderInfo();
        /// <summary>
        /// Starts empty, so an order with no lines holds an empty list rather than null.
        /// </summary>
        public List<OrderDetailInfo> ORDER_DETAIL_INFO { get; set; } = new List<OrderDetailInfo>();
        /// <summary>
        /// This SHOP_INFO.SHOP_CD is separate from OrdersShopBulkRequest.SHOP_CD, and nothing in
        /// these classes copies one into the other, so a bulk sender sets each one itself if they
        /// are to agree.
        /// </summary>
        public ShopInfo SHOP_INFO { get; set; } = new ShopInfo();

        #region Classes

        #region OrderInfo(클래스)

        /// <summary>
        /// order_info Class
        /// </summary>
        public class OrderInfo
        {
            /// <summary>
            /// Amounts are strings, so 12000 is held as "12000", and adding it to another line's
            /// amount needs both parsed first.
            /// </summary>
            public string DCM_SALE_AMT { get; set; }
            public string EXP_PAY_AMT { get; set; }
            public string EXTERNAL_ORDER_NO { get; set; }
            public string EXTERNAL_ORDER_SEQ { get; set; }
            public string GST_PAY_AMT { get; set; }
            public string ORDER_NO { get; set; }
            public string ORDER_SEQ_NO { get; set; }
            public string POS_INS_DT { get; set; }
            public string REMAIN_PAY_AMT { get; set; }
            /// <summary>
            /// Repeats the bulk request's SALE_DATE for each order; the two stay equal only if
            /// whoever fills them makes them so.
            /// </summary>
            public string SALE_DATE { get; set; }
            public string TABLE_CD { get; set; }
            public string TABLE_NM { get; set; }
            public string TOT_DC_AMT { get; set; }
            public string TOT_SALE_AMT { get; set; }
            public string VAT_AMT { get; set; }
            public string VAT_SALE_AMT { get; set; }
        }

        #endregion

        #region OrderDetailInfo(클래스)

        /// <summary>
        /// order_detail_info Class
        /// </summary>
        public class OrderDetailInfo
        {
            /// <summary>
            /// Both lists start empty, so each line holds them even when it has no option or
            /// selection entries.
            /// </summary>
            public List<OptionInfo> OPTION_INFO { get; set; } = new List<OptionInfo>();
            public List<SelectionInfo> SELECTION_INFO { get; set; } = new List<SelectionInfo>();
            public string DC_AMT { get; set; }
            public string DCM_SALE_AMT { get; set; }
            public string PROD_CD { get; set; }
            public string PROD_NM { get; set; }
            public string SALE_UPRC { get; set; }
            public string SALE_QTY { get; set; }
            public string SDS_ORG_DTL_NO { get; set; }
            public string VAT_AMT { get; set; }

            #region OptionInfo(클래스)

            /// <summary>
            /// One option entry of a line, with its own PROD_CD and SALE_QTY that are kept apart
            /// from the line's own.
            /// </summary>
            public class OptionInfo
            {
                public string SALE_QTY { get; set; }
                public string SDA_CD { get; set; }
                public string SDA_NM { get; set; }
                public string PROD_CD { get; set; }
            }

            #endregion

            #region SelectionInfo(클래스)

            /// <summary>
            /// One selection entry of a line, with its own PROD_CD, SALE_QTY, SALE_UPRC and amount
            /// members, all strings like the line's.
            /// </summary>
            public class SelectionInfo
            {
                public string DC_AMT { get; set; }
                public string DCM_SALE_AMT { get; set; }
                public string PROD_CD { get; set; }
                public string PROD_NM { get; set; }
                public string SALE_QTY { get; set; }
                public string SALE_UPRC { get; set; }
                public string SDS_CLS_CD { get; set; }
                public string VAT_AMT { get; set; }
            }

            #endregion
        }

        #endregion

        #region ShopInfo(클래스)

        /// <summary>
        /// shop_info Class
        /// </summary>
        public class ShopInfo
        {
            public string ADDR { get; set; }
            public string ADDR_DTL { get; set; }
            public string BIZ_NO { get; set; }
            public string OWNER_NM { get; set; }
            public string SHOP_CD { get; set; }
            public string SHOP_NM { get; set; }
            public string TEL_NO { get; set; }
            public string VAN_CD { get; set; }
            public string VAN_NM { get; set; }
            public string VAN_TERM_NO { get; set; }
        }

        #endregion

        #endregion

        #endregion
    }
}
