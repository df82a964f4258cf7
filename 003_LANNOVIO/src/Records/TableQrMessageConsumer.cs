using System;
using System.Threading.Tasks;
using a;
using App.Domain;
using Newtonsoft.Json.Linq;
using RabbitMQ.Client;
using LANNOVIO._Clients._RabbitMq.TableQr;
using LANNOVIO._Clients._RestSharp.TableQr;

namespace Records
{
    /// <summary>
    /// Consumes table-side QR ordering messages and routes each by its command field to the
    /// point-of-sale dispatcher or its queues.
    /// </summary>
    internal class TableQrMessageConsumer : RabbitMqSubscriber
    {
        internal TableQrMessageConsumer(string posNo)
            : base(
                ColumnNames.TableQrIp,
                new[] {5671, 5672},
                true,
                ColumnNames.TableQrId,
                ColumnNames.TableQrPassword,
                posNo
            )
        {
            // Declaring and binding run off the constructor thread, so the consumer may not be
            // receiving yet when construction returns.
            Task.Run(() => { DeclareExchangeAndQueue(); });
        }

        protected override void HandleMessage(string message)
        {
            try
            {
                // A malformed payload throws here and is only logged below; the message is
                // dropped, not retried.
                var jObj = JObject.Parse(message);

                // A missing command yields null, which matches no branch, so such messages are
                // silently ignored.
                var command = jObj[ColumnNames.COMMAND]?.ToString();

                if (command == ColumnNames.COMMAND_TABLE_QR_STAFF_CALL)
                {
                    var request = jObj.ToObject<TableQrStaffCall>();
                    // The command is rewritten before dispatch so the inner payload carries the
                    // calling command rather than the call command.
                    request.DATA.LANNOVIO_DATA.COMMAND = ColumnNames.COMMAND_TABLE_QR_STAFF_CALLING;
                    OrderDispatcher.GetInstance().BroadcastEmployeeCallAsync(request.DATA.LANNOVIO_DATA);
                }
                else if (command == ColumnNames.COMMAND_TABLE_QR_FIND_TABLE_ORDER)
                {
                    var findTableOrder = jObj.ToObject<TableQrFindTableOrder>();
                    OrderDispatcher.SyncOrdersAsync(findTableOrder.DATA.SHOP_CD, findTableOrder.DATA.TABLE_CD, findTableOrder.DATA.ORDER_NO, findTableOrder.DATA.SALE_DATE, findTableOrder.DATA.ORDER_SEQ_NO);
                }
                else if (command == ColumnNames.COMMAND_TABLE_QR_ORDER)
                {
                    var tableQrOrder = jObj.ToObject<TableQrLannovioOrder>();
                    // The queue is shared with the dispatcher's consumers, so every enqueue holds
                    // the queue's own lock; readers must lock the same object.
                    lock (OrderDispatcher.GetInstance().pendingQrOrders)
                    {
                        OrderDispatcher.GetInstance().pendingQrOrders.Enqueue(tableQrOrder.DATA);
                    }
                }
                else if (command == ColumnNames.COMMAND_TABLE_QR_IVIEW_ORDER_PAYMENT)
                {
                    var tablePayment = jObj.ToObject<TableQrPayment>();
                    lock (OrderDispatcher.GetInstance().pendingPayments)
                    {
                        OrderDispatcher.GetInstance().pendingPayments.Enqueue(tablePayment.DATA);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Write(string.Format(ColumnNames.ADD_LOG_EXCEPTION, e), Logger.LogLevel.Error);
            }
        }

        protected override void OnChannelCallbackException(object sender, RabbitMQ.Client.Events.CallbackExceptionEventArgs e)
        {
            Logger.Write(string.Format(ColumnNames.TABLE_QR_EXCEPTION, e.Exception), Logger.LogLevel.Error);
        }

        protected override void OnConnectionCallbackException(object sender, RabbitMQ.Client.Events.CallbackExceptionEventArgs e)
        {
            Logger.Write(string.Format(ColumnNames.CONNECTION_EXCEPTION, e.Exception), Logger.LogLevel.Error);
        }

        private void DeclareExchangeAndQueue()
        {
            Connect();

            // A server-named, non-durable, auto-delete queue: it vanishes when this consumer
            // disconnects, and messages sent while offline are not kept.
            var queue = Channel.QueueDeclare(ColumnNames.EMPTY, false, false, true).QueueName;

            // The routing key ends with the shop code, so only messages for this shop reach the
            // queue.
            BindAndConsume(queue, ColumnNames.TABLE_QR_EXCHANGE, ColumnNames.TABLE_QR_ROUTING_KEY_PREFIX + AppState.SchemaNames.SHOP_CD);
        }
    }
}
