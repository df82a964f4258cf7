/*
 * Describes the table-QR message shapes. Every message carries a COMMAND string, and each subtype
 * pairs it with a DATA payload of a different type. Staff calls wrap a CallEmployeeRequest, while
 * orders and payments reuse data classes from the REST response types. The find-table-order
 * message carries its own order, sale-date, shop and table keys as strings. DATA has no
 * initializer, so it stays null when absent.
 */
using LANNOVIO._Clients._ZeroMq;
using LANNOVIO._Clients._RestSharp.TableQr;
using a;

namespace LANNOVIO._Clients._RabbitMq.TableQr
{
    public class TableQrRabbitMqMessage
    {
        public string COMMAND { get; set; } = ColumnNames.ems();
    }

    public class TableQrStaffCall : TableQrRabbitMqMessage
    {
        public TableQrStaffCallData DATA { get; set; }

        public class TableQrStaffCallData
        {
            public CallEmployeeRequest LANNOVIO_DATA { get; set; }
        }
    }

    public class TableQrLannovioOrder : TableQrRabbitMqMessage
    {
        public QrOrdersShopPosIncompleteResponse.QrOrderData DATA { get; set; }
    }

    public class TableQrFindTableOrder : TableQrRabbitMqMessage
    {
        public TableQrFindTableOrderData DATA { get; set; }

        public class TableQrFindTableOrderData
        {
            public string ORDER_NO { get; set; } = ColumnNames.ems();
            public string ORDER_SEQ_NO { get; set; } = ColumnNames.ems();
            public string SALE_DATE { get; set; } = ColumnNames.ems();
            public string SHOP_CD { get; set; } = ColumnNames.ems();
            public string TABLE_CD { get; set; } = ColumnNames.ems();
        }
    }

    public class TableQrPayment : TableQrRabbitMqMessage
    {
        public PaymentsPosIncompleteResponse.PaymentData DATA { get; set; }
    }
}
