/*
 * Holds one RabbitMQ connection and channel for a subclass that consumes messages, and turns each
 * delivery into a UTF-8 string for an overridable handler. A subclass calls Connect first. Connect
 * blocks, retrying until a connection exists or Dispose has set the disposed flag. The subclass
 * then calls BindAndConsume on the resulting Channel. Deliveries flow from the client library's
 * consumer event into OnReceived and then into HandleMessage. Connect and Dispose share the
 * disposed flag and the connection field, so disposing while Connect loops ends the loop on its
 * next pass.
 */
using a;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;
using RabbitMQ.Client.Exceptions;
using System;
using System.Security.Authentication;
using System.Text;
using System.Threading.Tasks;

namespace App.Domain
{
    public class RabbitMqSubscriber : IDisposable
    {
        /// <summary>
        /// Set only by Dispose. Connect checks it on every retry pass and again after connecting,
        /// so a disposed subscriber stops retrying and closes a connection that arrives late.
        /// </summary>
        private bool _disposed;
        private readonly string _hostName;
        /// <summary>
        /// Connect always starts on index 0. When SSL is off it moves to index 1 after an
        /// unreachable broker, so in that case the array needs two entries.
        /// </summary>
        private readonly int[] _ports;
        private readonly bool _useSsl;
        private readonly string _userName;
        private readonly string _password;
        private readonly string _virtualHost;
        private ConnectionFactory _factory;
        private IConnection _connection;
        /// <summary>
        /// Stays null until Connect creates a channel. BindAndConsume and subclasses use it without
        /// a null check, so they must run after a successful Connect.
        /// </summary>
        protected IModel Channel;

        /// <summary>
        /// Only stores the settings; no network work happens until Connect.
        /// </summary>
        internal RabbitMqSubscriber(string hostName, int[] ports, bool useSsl = false,
                string userName = "guest", string password = "guest", string virtualHost = "/")
        {
            _hostName = hostName;
            _ports = ports;
            _useSsl = useSsl;
            _userName = userName;
            _password = password;
            _virtualHost = virtualHost;
        }

        /// <summary>
        /// Blocks the calling thread, waiting five seconds between failed attempts. It returns only
        /// once a connection exists or the subscriber has been disposed.
        /// </summary>
        protected void Connect()
        {
            Logger.Write(string.Concat(_hostName, ColumnNames.fgq(), string.Join(ColumnNames.fgr(), _ports), ColumnNames.fbx()),
                    Logger.LogLevel.Trace, false);
            // The factory is rebuilt on every call. Automatic and topology recovery let the client
            // library reconnect and redeclare its queues, bindings and consumers after a dropped
            // network. It retries every 10 seconds, with a 30-second heartbeat.
            _factory = new ConnectionFactory
            {
                UserName = _userName,
                Password = _password,
                VirtualHost = _virtualHost,
                HostName = _hostName,
                Port = _ports[0],
                Ssl = new SslOption
                {
                    Version = SslProtocols.Tls12 | SslProtocols.Tls11 | SslProtocols.Tls,
                    Enabled = _useSsl,
                    ServerName = _hostName
                },
                AutomaticRecoveryEnabled = true,
                TopologyRecoveryEnabled = true,
                RequestedHeartbeat = TimeSpan.FromSeconds(30),
                NetworkRecoveryInterval = TimeSpan.FromSeconds(10)
            };

            while (_connection == null)
            {
                if (!_disposed)
                {
                    try
                    {
                        // The handler is attached right after creation so that errors thrown
                        // inside the library's connection callbacks reach the overridable hook.
                        _connection = _factory.CreateConnection();
                        _connection.CallbackException += OnConnectionCallbackException;
                    }
                    catch (BrokerUnreachableException e)
                    {
                        Logger.Write(string.Format(ColumnNames.emx(), e), Logger.LogLevel.Error, false);
                        // The port switches only when SSL is off and never switches back. With
                        // ports {p0, p1}, every attempt after the first unreachable one uses p1.
                        if (!_useSsl)
                        {
                            _factory.Port = _ports[1];
                        }
                        // The wait is synchronous, so each failed attempt holds the calling thread
                        // for five seconds.
                        Task.Delay(5000).Wait();
                    }
                    catch (Exception e)
                    {
                        Logger.Write(string.Format(ColumnNames.fgs(), e), Logger.LogLevel.Error, false);
                        Task.Delay(5000).Wait();
                    }
                }
                else
                {
                    // Reached when Dispose ran before any connection was made; the loop ends with
                    // the connection still null.
                    Logger.Write(string.Format(ColumnNames.fgt(), _factory.HostName, _factory.Port), Logger.LogLevel.Info, false);
                    break;
                }
            }

            if (_connection != null)
            {
                // A connection can finish just as Dispose runs. In that case it is closed below
                // instead of opening a channel.
                if (!_disposed)
                {
                    try
                    {
                        Logger.Write(string.Format(ColumnNames.fgu(), _factory.HostName, _factory.Port), Logger.LogLevel.Info, false);
                        Channel = _connection.CreateModel();
                        Channel.CallbackException += OnChannelCallbackException;
                    }
                    catch (Exception e)
                    {
                        // A failed channel creation is only logged, so Channel stays null while
                        // the connection stays open.
                        Logger.Write(string.Format(ColumnNames.fgv(), e), Logger.LogLevel.Error, false);
                    }
                }
                else
                {
                    _connection.Close();
                }
            }
        }

        /// <summary>
        /// An empty hook that subclasses override to react to errors raised inside channel
        /// callbacks; the connection hook below works the same way.
        /// </summary>
        protected virtual void OnChannelCallbackException(object sender, CallbackExceptionEventArgs e)
        {
        }

        protected virtual void OnConnectionCallbackException(object sender, CallbackExceptionEventArgs e)
        {
        }

        /// <summary>
        /// Requires a Channel from Connect and a queue and exchange that already exist on the
        /// broker. The binding and the consumer use the same channel.
        /// </summary>
        protected void BindAndConsume(string queueName, string exchange, string routingKey)
        {
            Channel.QueueBind(queueName, exchange, routingKey, null);
            EventingBasicConsumer consumer = new EventingBasicConsumer(Channel);
            consumer.Received += OnReceived;
            // Auto-acknowledge is on, so the broker counts each message as handled once it is
            // delivered, even if the handler later throws.
            Channel.BasicConsume(queueName, true, consumer);
            Logger.Write(string.Concat(queueName, ColumnNames.fgw(), routingKey, ColumnNames.fgx(), _factory.HostName),
                    Logger.LogLevel.Info, false);
        }

        protected virtual void HandleMessage(string message)
        {
        }

        /// <summary>
        /// The disposed flag is set before the close, so a concurrent Connect loop stops on its
        /// next pass. The null check skips the close when no connection was ever made.
        /// </summary>
        public void Dispose()
        {
            Logger.Write(ColumnNames.fgy(), Logger.LogLevel.Info, false);
            _disposed = true;
            _connection?.Close();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs for each delivery on the client library's consumer dispatch. It copies the body out
        /// with ToArray and decodes it as UTF-8, then logs it at debug level with its routing key
        /// before the subclass handler sees it.
        /// </summary>
        private void OnReceived(object sender, BasicDeliverEventArgs e)
        {
            byte[] body = e.Body.ToArray();
            string message = Encoding.UTF8.GetString(body);
            Logger.Write(string.Concat(ColumnNames.fgz(), e.RoutingKey, ColumnNames.ere(), message), Logger.LogLevel.Debug, false);
            HandleMessage(message);
        }
    }
}
