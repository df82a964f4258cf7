using System;
using System.Collections;
using LANNOVIO._Clients._ZeroMq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using a;

namespace App.Domain
{
    internal static class ResponseBuilder
    {
        /// <summary>
        /// The JSON reply to a request: command, message id, result code and message.
        /// </summary>
        internal static string BuildReply(string command, string msgUid, string code, string message)
        {
            return JsonConvert.SerializeObject(new LannoVioZeroMqResponse
            {
                COMMAND = command,
                DIRECTION = ColumnNames.fim(),
                EXTERNAL_CODE = null,
                MSG_UID = StringExtensions.IsNullOrEmpty(msgUid) ? null : msgUid,
                RESULT_CODE = code,
                RESULT_MSG = message
            }, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
        }

        /// <summary>
        /// Reads the session's JSON body, from character start on, into its State and Properties;
        /// false when that is not a JSON object or names no command.
        /// </summary>
        internal static bool ParseRequest(ref SocketSession session, int start)
        {
            try
            {
                JObject json = JObject.Parse(session.Subject.Substring(start));
                LannoVioZeroMqRequest request = json.ToObject<LannoVioZeroMqRequest>();

                session.Properties = json;
                session.State.Command = request.COMMAND ?? string.Empty;
                session.State.Direction = request.DIRECTION ?? string.Empty;
                session.State.MessageId = request.MSG_UID ?? string.Empty;

                return session.State.Command.Length > 0;
            }
            catch (Exception ex)
            {
                Logger.Write(ex.ToString(), Logger.LogLevel.Error, false);
                return false;
            }
        }

        /// <summary>
        /// The items of the list joined with commas.
        /// </summary>
        internal static string JoinWithCommas(ref ArrayList list)
        {
            return string.Join(",", list.ToArray());
        }
    }
}
