/*
 * Return request whose DATA names the order by EXTERNAL_ORDER_NO and EXTERNAL_ORDER_DATE and lists
 * approvals in three lists that share one element type, so CARD_INFO, CASH_INFO and EASYPAY_INFO
 * entries all have the same fields.
 */
using System.Collections.Generic;

namespace LANNOVIO._Clients._ZeroMq
{
    public class ReqReturnRequest : LannoVioZeroMqRequest
    {
        public class ReqReturnData
        {
            /// <summary>
            /// Concrete and separate from ReqOrderData.PaymentInfo; ORG_APPR_DATE, ORG_APPR_NO and
            /// ORG_APPR_TIME parallel the APPR_ fields by name, and the three lists using it are
            /// null unless set.
            /// </summary>
            public class PaymentInfo
            {
                public string APPR_DATE { get; set; } = string.Empty;
                public string APPR_MSG { get; set; } = string.Empty;
                public string APPR_NO { get; set; } = string.Empty;
                public string APPR_TIME { get; set; } = string.Empty;
                public string ORG_APPR_DATE { get; set; } = string.Empty;
                public string ORG_APPR_NO { get; set; } = string.Empty;
                public string ORG_APPR_TIME { get; set; } = string.Empty;
            }

            public List<PaymentInfo> CARD_INFO { get; set; }
            public List<PaymentInfo> CASH_INFO { get; set; }
            public List<PaymentInfo> EASYPAY_INFO { get; set; }
            public string EXTERNAL_ORDER_DATE { get; set; } = string.Empty;
            public string EXTERNAL_ORDER_NO { get; set; } = string.Empty;
        }

        public ReqReturnData DATA { get; set; }
    }
}
