/*
 * Delivers one callback to one external target or to every configured one. Inside Task.Run it
 * stamps each target's code onto the callback and serializes it with Json.NET. It then publishes
 * at once when MainForm lists that target as connected, and otherwise queues a FileList.FileEntry
 * in MainForm.pendingRegistry. A null callback publishes a fixed notice instead.
 */
using Newtonsoft.Json;
using LANNOVIO._Clients._ZeroMq;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace App.Domain
{
    internal class CallbackSender
    {
        internal static async Task SendCallbackAsync(LannoVioZeroMqCallback callback, string target = "")
        {
            await Task.Run(() =>
            {
                if (callback != null)
                {
                    List<string> targets;

                    // A target that passes this check limits sending to that one; otherwise the
                    // list comes from AppState.ConfigData.GetExternalCodes(), and an empty list
                    // sends nothing.
                    if (!StringExtensions.IsNullOrEmpty(target))
                    {
                        targets = new List<string>() { target };
                    }
                    else
                    {
                        targets = AppState.ConfigData.GetExternalCodes();
                    }

                    foreach (var item in targets)
                    {
                        // Set before serializing so each JSON carries its own target's code;
                        // afterwards the caller's object is left holding the last code.
                        callback.EXTERNAL_CODE = item;

                        string json = JsonConvert.SerializeObject(callback);

                        if (MainForm.connectedTargets.Contains(item))
                        {
                            MainForm.PublishFrames(item, json, string.Empty);
                        }
                        else
                        {
                            FileList.FileEntry entry = new FileList.FileEntry();
                            entry.SetTarget(item);
                            entry.SetMessage(json);
                            entry.SetEnabled(callback.COMMAND.Equals(App2.ColumnNames.EnabledCommand()));

                            Logger.Write(App2.ColumnNames.QueuedMessage(), Logger.LogLevel.Info, false);
                            Logger.Write(App2.ColumnNames.QueuedTargetPrefix() + entry.GetTarget() + App2.ColumnNames.QueuedDataSeparator() + entry.GetMessage(), Logger.LogLevel.Info, false);

                            MainForm.pendingRegistry.GetMessages().Add(entry);
                        }
                    }
                }
                else
                {
                    MainForm.PublishFrames(App2.ColumnNames.NullCallbackTopic(), App2.ColumnNames.NullCallbackMessage(), string.Empty);
                }
            });
        }
    }
}
