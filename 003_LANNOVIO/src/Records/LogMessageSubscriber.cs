/*
 * Listens for log-upload commands addressed to this shop and passes each one's type and date range
 * to OrderDispatcher for upload. The constructor starts Subscribe on a background task and returns
 * before any connection exists. Subscribe connects, declares a queue, and binds it with a routing
 * key built from the shop code.
 */
using LANNOVIO._Clients._RabbitMq.MiveVo;
using Newtonsoft.Json;
using App.Domain;
using a;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;
using System;
using System.Threading.Tasks;

namespace Records
{
    internal class LogMessageSubscriber : RabbitMqSubscriber
    {
        /// <summary>
        /// SSL is on, so Connect stays on the first port across every retry.
        /// </summary>
        internal LogMessageSubscriber(string ip) : base(ip, new int[2] { 5671, 5672 },
                true, ColumnNames.fny(), ColumnNames.fnz(), ColumnNames.foa())
        {
            Task.Run(() => Subscribe());
        }
        protected override void HandleMessage(string msg)
        {
            try
            {
                // A malformed message, or one that deserializes to null, throws here. The catch
                // below logs it, so the exception does not escape into the consumer callback.
                LogSendMessage logSendMessage = JsonConvert.DeserializeObject<LogSendMessage>(msg);
                OrderDispatcher.GetInstance().UploadLogFiles(logSendMessage.Type, logSendMessage.StartDate, logSendMessage.EndDate);
            }
            catch (Exception e){
                Logger.Write(string.Format(ColumnNames.emx(), e), Logger.LogLevel.Error, false);
            }
        }

        protected override void OnChannelCallbackException(object sender, CallbackExceptionEventArgs e)
        {
            Logger.Write(string.Format(ColumnNames.fob(), e.Exception), Logger.LogLevel.Error, false);
        }

        protected override void OnConnectionCallbackException(object sender, CallbackExceptionEventArgs e)
        {
            Logger.Write(string.Format(ColumnNames.foc(), e.Exception), Logger.LogLevel.Error, false);
        }

        private void Subscribe()
        {
            Connect();
            // The queue is non-durable, non-exclusive and auto-deleted. The name returned by the
            // broker's declare is the one that gets bound.
            BindAndConsume(Channel.QueueDeclare(ColumnNames.ems(), false, false, true, null).QueueName,
                    ColumnNames.fod(), ColumnNames.foe() + AppState.SchemaNames.GetShopCode());
        }
    }
}
