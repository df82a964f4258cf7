/*
 * Routes one incoming request message to a handler and turns the outcome into a JSON reply string.
 * ProcessRequestAsync parses the JSON and stamps it with the message id. It then checks the
 * command against a list chosen by the configured mode, and either hands it to CheckEmployeeAsync
 * or splits it into a prefix that picks an external service and a last segment that picks the
 * handler. Handlers receive the shared JObject, which by then also carries the resolved service.
 * When a handler returns nothing, a reply is built from the request's identifying fields and a
 * result code. CheckEmployeeAsync validates an employee-check request and, through
 * BroadcastEmployeeCheckAsync, sends it once per POS number, one after another.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using LANNOVIO._Clients._ZeroMq;
using System;
using System.Threading.Tasks;
using a;

namespace App.Domain {
    public partial class OrderDispatcher {
        /// <summary>
        /// Returns the reply JSON, or the initial ColumnNames.Empty() value when no reply is
        /// produced. In mode 1, a disallowed command or an action that ends as 알_수_없는_커맨드 gets no
        /// reply, while mode 2 always answers. Any exception, including malformed input JSON, is
        /// logged and rethrown rather than turned into a reply.
        /// </summary>
        public async Task<string> ProcessRequestAsync(string requestJson, string msgUid) {
            string result = ColumnNames.Empty();
            try {
                string[] allowedCommands = null;
                // Mode 1 allows six commands, and mode 2 allows fourteen, which include all six of
                // mode 1's. Any other mode leaves the list null.
                if (AppState.ConfigData.GetMode() == 1) {
                    allowedCommands = new string[] { ColumnNames.Command01(), ColumnNames.Command02(), ColumnNames.Command03(), ColumnNames.Command04(), ColumnNames.Command05(), ColumnNames.Command06() };
                }
                if (AppState.ConfigData.GetMode() == 2) {
                    allowedCommands = new string[] { ColumnNames.Command01(), ColumnNames.Command07(), ColumnNames.Command08(), ColumnNames.Command02(), ColumnNames.Command03(), ColumnNames.Command09(), ColumnNames.Command10(), ColumnNames.Command11(), ColumnNames.Command12(), ColumnNames.Command13(), ColumnNames.Command04(), ColumnNames.Command14(), ColumnNames.Command05(), ColumnNames.Command06() };
                }
                JObject requestObject = JObject.Parse(requestJson);
                // The message id is merged into the JSON before deserialising, so it reaches
                // request.MSG_UID and every handler. JObject.Add throws if the request already has
                // a property with that name, and that exception goes to the catch below and is
                // rethrown.
                requestObject.Add(ColumnNames.MsgUidKey(), msgUid);
                LannoVioZeroMqRequest request = requestObject.ToObject<LannoVioZeroMqRequest>();
                JObject responseObject = null;
                // Starts as SUCCESS, so a handled request whose handler returns null is reported
                // as a success.
                EOKDcResultCode resultCode = EOKDcResultCode.SUCCESS;
                if (StringExtensions.ContainsAny(request.COMMAND, allowedCommands, ColumnNames.MatchMode())) {
                    // The employee-check command skips prefix routing and the connection-key check
                    // entirely.
                    if (request.COMMAND == ColumnNames.EmployeeCheckCommand()) {
                        responseObject = await this.CheckEmployeeAsync(requestObject);
                    } else {
                        // Only the first and last '/'-separated segments are used. For a command
                        // "p/q/r" the prefix is "p" and the action is "r", and "q" is ignored; a
                        // command with no '/' yields the same string for both.
                        string[] parts = request.COMMAND.Split('/');
                        string prefix = parts[0];
                        string action = parts[parts.Length - 1];
                        if (prefix == ColumnNames.ServicePrefix1()) {
                            request.EXTERNAL_SERVICE = ColumnNames.ServiceA();
                        } else if (prefix == ColumnNames.ServicePrefix2()) {
                            request.EXTERNAL_SERVICE = ColumnNames.ServiceB();
                        } else if (prefix == ColumnNames.ServicePrefix3()) {
                            request.EXTERNAL_SERVICE = ColumnNames.ServiceC();
                        } else if (prefix == ColumnNames.ServicePrefix4()) {
                            request.EXTERNAL_SERVICE = ColumnNames.ServiceD();
                        } else if (prefix == ColumnNames.ServicePrefix5()) {
                            request.EXTERNAL_SERVICE = ColumnNames.ServiceE();
                        } else {
                            // An unrecognised prefix leaves the service empty, which ends as
                            // 알_수_없는_커맨드 further down without any key check.
                            request.EXTERNAL_SERVICE = ColumnNames.Empty();
                        }
                        if (!StringExtensions.IsNullOrEmpty(request.EXTERNAL_SERVICE)) {
                            // The connection key must pass before any handler runs. A failure
                            // gives 키_값이_다름, which still gets a default reply below.
                            if (await this.CheckConnectionKeyAsync(request)) {
                                // Indexer assignment overwrites an existing key instead of
                                // throwing, and it is how handlers learn the resolved service from
                                // the JObject.
                                requestObject[ColumnNames.ExternalServiceKey()] = request.EXTERNAL_SERVICE;
                                if (request.EXTERNAL_SERVICE == ColumnNames.ServiceA()) {
                                    if (action == ColumnNames.ActionA1()) {
                                        responseObject = await OrderDispatcher.ProcessConnkeyRequestAsync(requestObject);
                                    } else if (action == ColumnNames.ActionA2()) {
                                        responseObject = await OrderDispatcher.ProcessMasterInfoRequestAsync(requestObject);
                                    } else if (action == ColumnNames.ActionA3()) {
                                        responseObject = this.HandleSettingPolicyRequest(requestObject);
                                    } else if (action == ColumnNames.ActionA4()) {
                                        responseObject = this.HandlePrintRequest(requestObject);
                                    } else if (action == ColumnNames.ActionA5()) {
                                        responseObject = await this.HandleStoreInfoRequestAsync(requestObject);
                                    } else {
                                        resultCode = EOKDcResultCode.알_수_없는_커맨드;
                                    }
                                } else if (StringExtensions.ContainsAny(request.EXTERNAL_SERVICE, new string[] { ColumnNames.ServiceB(), ColumnNames.ServiceD() }, ColumnNames.MatchMode())) {
                                    if (action == ColumnNames.ActionB1()) {
                                        responseObject = await this.ReqOrderProcess(requestObject);
                                    } else if (action == ColumnNames.ActionB2()) {
                                        responseObject = await this.ReturnOrderAsync(requestObject);
                                    } else if (action == ColumnNames.ActionB3()) {
                                        responseObject = await this.TableClearAsync(requestObject);
                                    } else if (action == ColumnNames.ActionB4()) {
                                        responseObject = await this.주문조회(requestObject);
                                    } else if (action == ColumnNames.ActionB5()) {
                                        responseObject = await this.테이블정보조회(requestObject);
                                    } else if (action == ColumnNames.ActionB6()) {
                                        responseObject = await this.CallEmployeeAsync(requestObject);
                                    } else if (action == ColumnNames.ActionB7()) {
                                        responseObject = await this.CalculateEtcAsync(requestObject);
                                    } else if (action == ColumnNames.ActionB8()) {
                                        responseObject = await this.ProcessNaverReviewRequestAsync(requestObject);
                                    } else {
                                        resultCode = EOKDcResultCode.알_수_없는_커맨드;
                                    }
                                } else if (request.EXTERNAL_SERVICE == ColumnNames.ServiceC()) {
                                    // ServiceC accepts only ActionB4 and ActionB5, routed to the
                                    // same handlers as for ServiceB and ServiceD.
                                    if (action == ColumnNames.ActionB4()) {
                                        responseObject = await this.주문조회(requestObject);
                                    } else if (action == ColumnNames.ActionB5()) {
                                        responseObject = await this.테이블정보조회(requestObject);
                                    } else {
                                        resultCode = EOKDcResultCode.알_수_없는_커맨드;
                                    }
                                } else {
                                    // Any resolved service without its own branch above ends here.
                                    resultCode = EOKDcResultCode.알_수_없는_커맨드;
                                }
                            } else {
                                resultCode = EOKDcResultCode.키_값이_다름;
                            }
                        } else {
                            resultCode = EOKDcResultCode.알_수_없는_커맨드;
                        }
                    }
                    // Fills in a default reply when the handler returned null or the key check
                    // failed. The unknown-command case is skipped, which is what keeps mode 1
                    // silent for it.
                    if (resultCode != EOKDcResultCode.알_수_없는_커맨드) {
                        if (responseObject == null) {
                            LannoVioZeroMqResponse response = new LannoVioZeroMqResponse();
                            response.COMMAND = request.COMMAND;
                            response.DIRECTION = ColumnNames.ResponseDirection();
                            response.EXTERNAL_CODE = request.EXTERNAL_CODE;
                            response.MSG_UID = request.MSG_UID;
                            // RESULT_CODE is the enum's numeric value formatted with
                            // ColumnNames.ResultCodeFormat(). RESULT_MSG is the enum name with
                            // underscores turned into spaces, so Unknown_Error becomes "Unknown
                            // Error".
                            response.RESULT_CODE = ((int)resultCode).ToString(ColumnNames.ResultCodeFormat());
                            response.RESULT_MSG = resultCode.ToString().Replace('_', ' ');
                            // NullValueHandling.Ignore drops null fields, such as a missing
                            // EXTERNAL_CODE, from the reply.
                            responseObject = JObject.FromObject(response, new JsonSerializer { NullValueHandling = NullValueHandling.Ignore });
                        }
                        result = responseObject.ToString();
                    }
                } else {
                    // For a command outside the allowed list, mode 2 answers with 알_수_없는_커맨드 and
                    // mode 1 stays silent.
                    if (AppState.ConfigData.GetMode() == 2) {
                        resultCode = EOKDcResultCode.알_수_없는_커맨드;
                    }
                }

                // In mode 2 a reply is always produced, covering the unknown-command cases that
                // the block above skips. When that block already built one, the same JObject is
                // serialised again into an identical string.
                if (AppState.ConfigData.GetMode() == 2) {
                    if (responseObject == null) {
                        LannoVioZeroMqResponse response = new LannoVioZeroMqResponse();
                        response.COMMAND = request.COMMAND;
                        response.DIRECTION = ColumnNames.ResponseDirection();
                        response.EXTERNAL_CODE = request.EXTERNAL_CODE;
                        response.MSG_UID = request.MSG_UID;
                        response.RESULT_CODE = ((int)resultCode).ToString(ColumnNames.ResultCodeFormat());
                        response.RESULT_MSG = resultCode.ToString().Replace('_', ' ');
                        responseObject = JObject.FromObject(response, new JsonSerializer { NullValueHandling = NullValueHandling.Ignore });
                    }
                    result = responseObject.ToString();
                }
                requestObject = null;
                request = null;
                responseObject = null;
            } catch (Exception ex) {
                Logger.Write(string.Format(ColumnNames.ErrorFormat(), ex), Logger.LogLevel.Error, false);
                throw;
            }
            return result;
        }

        /// <summary>
        /// Sends the check once per POS number from AppState.SchemaNames, with all senders sharing
        /// one EmployeeCheckContext. Each SendCheckLog runs on the thread pool but is awaited
        /// before the next starts, so sends are sequential, and an exception from one stops the
        /// rest and propagates. With no POS numbers nothing is sent. SUCCESS is returned whenever
        /// the loop completes.
        /// </summary>
        public async Task<EOKDcResultCode> BroadcastEmployeeCheckAsync(CallEmployeeCheckRequest request) {
            EmployeeCheckContext context = new EmployeeCheckContext();
            context.CheckRequest = request;
            foreach (string target in AppState.SchemaNames.GetAllPosNos()) {
                EmployeeCheckSender sender = new EmployeeCheckSender();
                sender.Check = context;
                sender.TopicTarget = target;
                await Task.Run(new Action(sender.SendCheckLog));
            }
            return EOKDcResultCode.SUCCESS;
        }

        /// <summary>
        /// Builds the reply for the employee-check command. A missing DATA or an empty CHECKED_UUID
        /// gives 전문_필수값_없음 without broadcasting. On success the method returns from inside the try,
        /// and result is never assigned there, so the fallback after the catches runs only after an
        /// exception.
        /// </summary>
        public async Task<JObject> CheckEmployeeAsync(JObject input) {
            JObject result = null;
            EOKDcResultCode resultCode;
            try {
                // ToObject throws JsonSerializationException when a field cannot be converted, and
                // that maps to JSON_파싱_에러. Other failures, including those from the broadcast, map
                // to Unknown_Error.
                CallEmployeeCheckRequest request = input.ToObject<CallEmployeeCheckRequest>();
                CallEmployeeCheckResponse response = new CallEmployeeCheckResponse();
                response.COMMAND = request.COMMAND;
                response.DIRECTION = ColumnNames.ResponseDirection();
                response.EXTERNAL_CODE = request.EXTERNAL_CODE;
                response.MSG_UID = request.MSG_UID;
                if (request.DATA == null || StringExtensions.IsNullOrEmpty(request.DATA.CHECKED_UUID)) {
                    resultCode = EOKDcResultCode.전문_필수값_없음;
                } else {
                    resultCode = await this.BroadcastEmployeeCheckAsync(request);
                }
                response.RESULT_CODE = ((int)resultCode).ToString(ColumnNames.ResultCodeFormat());
                response.RESULT_MSG = resultCode.ToString().Replace('_', ' ');
                return JObject.FromObject(response, new JsonSerializer { NullValueHandling = NullValueHandling.Ignore });
            } catch (JsonSerializationException ex) {
                Logger.Write(string.Format(ColumnNames.ErrorFormat(), ex), Logger.LogLevel.Error, false);
                resultCode = EOKDcResultCode.JSON_파싱_에러;
            } catch (Exception ex) {
                Logger.Write(string.Format(ColumnNames.ErrorFormat(), ex), Logger.LogLevel.Error, false);
                resultCode = EOKDcResultCode.Unknown_Error;
            }
            if (result == null) {
                // The typed request may not exist when this runs, so the reply is rebuilt from the
                // input JObject instead.
                LannoVioZeroMqResponse response = new LannoVioZeroMqResponse();
                // The fallback reads the raw fields directly; an absent key is left out of the reply.
                response.COMMAND = input[ColumnNames.CommandKey()]?.ToString();
                response.DIRECTION = ColumnNames.ResponseDirection();
                response.EXTERNAL_CODE = input[ColumnNames.ExternalCodeKey()]?.ToString();
                response.MSG_UID = input[ColumnNames.MsgUidKey()]?.ToString();
                response.RESULT_CODE = ((int)resultCode).ToString(ColumnNames.ResultCodeFormat());
                response.RESULT_MSG = resultCode.ToString().Replace('_', ' ');
                result = JObject.FromObject(response, new JsonSerializer { NullValueHandling = NullValueHandling.Ignore });
            }
            return result;
        }
    }
}
