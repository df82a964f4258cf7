/*
 * Declares an empty base type and a message with type, start-date and end-date strings, which the
 * log subscriber deserializes from JSON.
 */
using a;

namespace LANNOVIO._Clients._RabbitMq.MiveVo
{
    public class MiveVoRabbitMqMessage
    {
    }

    public class LogSendMessage : MiveVoRabbitMqMessage
    {
        public string Type { get; set; } = ColumnNames.ems();
        public string StartDate { get; set; } = ColumnNames.ems();
        public string EndDate { get; set; } = ColumnNames.ems();
    }
}
