using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;

using a;

namespace App.Domain
{
    public static class Logger
    {
        internal enum LogLevel
        {
            Debug,
            Error,
            Info,
            Trace,
            Socket,
            Send,
            Receive,
            Publish,
            Fail,
            Warning,
            Alert,
            OrderFailure,
            Fatal,
        }

        /// <summary>
        /// The rolling file log beside the program; LogFile.Shutdown() closes it.
        /// </summary>
        internal static FileLogger LogFile = OpenLog();

        /// <summary>
        /// The file's size limit, date pattern and layout come from ColumnNames; where log4net
        /// refuses them the program runs on without a log file, as a FileLogger does after Shutdown.
        /// </summary>
        private static FileLogger OpenLog()
        {
            try
            {
                return new FileLogger(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, AppDomain.CurrentDomain.FriendlyName + ".log"));
            }
            catch (Exception)
            {
                return (FileLogger)FormatterServices.GetUninitializedObject(typeof(FileLogger));
            }
        }

        private static readonly object settingLock = new object();

        /// <summary>
        /// Writes one line to the log file; with upload set, the line is also sent to the log server.
        /// </summary>
        internal static void Write(string message, LogLevel level, bool upload = false)
        {
            LogFile.LogDebug(string.Format("[{0}] {1}", level, message));
            if (upload)
            {
                LogFile.TryLog(message);
            }
        }

        /// <summary>
        /// Whether the program registers itself to start with Windows.
        /// </summary>
        internal static bool RunsAtStartup()
        {
            return StartupFlags.RunAtStartup;
        }

        /// <summary>
        /// Byte length of a message in the encoding the ZeroMQ frames use.
        /// </summary>
        internal static int ByteCount(string message)
        {
            return Encoding.GetEncoding(ColumnNames.erf()).GetByteCount(message);
        }

        /// <summary>
        /// The current time as text that Convert.ToDateTime reads back.
        /// </summary>
        internal static string CurrentTimeText()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
        }

        /// <summary>
        /// A random number below max, as text.
        /// </summary>
        internal static string RandomNumber(int max)
        {
            return new Random().Next(max).ToString();
        }

        /// <summary>
        /// The stored setting's text, returned as given; key and mode are not used.
        /// </summary>
        internal static string DecodeSetting(string text, string key, int mode)
        {
            return text;
        }

        /// <summary>
        /// Posts the rows of form (name, value) as multipart/form-data and returns the reply body;
        /// status receives the HTTP status code.
        /// </summary>
        internal static string PostForm(string[,] form, string url, string contentType, ref int status)
        {
            string boundary = "----" + DateTime.Now.Ticks.ToString("x");
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = contentType + "; boundary=" + boundary;

            StringBuilder body = new StringBuilder();
            for (int i = 0; i < form.GetLength(0); i++)
            {
                body.Append("--").Append(boundary).Append("\r\n");
                body.Append("Content-Disposition: form-data; name=\"").Append(form[i, 0]).Append("\"\r\n\r\n");
                body.Append(form[i, 1]).Append("\r\n");
            }
            body.Append("--").Append(boundary).Append("--\r\n");

            byte[] data = Encoding.UTF8.GetBytes(body.ToString());
            request.ContentLength = data.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }

            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex)
            {
                response = (HttpWebResponse)ex.Response;
                if (response == null) throw;
            }

            using (response)
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                status = (int)response.StatusCode;
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Reads key from section of the settings INI file; empty when either is missing.
        /// </summary>
        internal static string ReadSetting(string section, string key)
        {
            lock (settingLock)
            {
                string path = ColumnNames.INI_FILE_PATH();
                if (!File.Exists(path)) return string.Empty;

                string current = null;
                foreach (string raw in File.ReadAllLines(path, Encoding.Default))
                {
                    string line = raw.Trim();
                    if (line.StartsWith("[") && line.EndsWith("]"))
                    {
                        current = line.Substring(1, line.Length - 2).Trim();
                    }
                    else if (current != null && string.Equals(current, section, StringComparison.OrdinalIgnoreCase))
                    {
                        int eq = line.IndexOf('=');
                        if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                        {
                            return line.Substring(eq + 1).Trim();
                        }
                    }
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Sets key in section of the settings INI file, adding the section or key when missing.
        /// </summary>
        internal static void WriteSetting(string section, string key, string value)
        {
            lock (settingLock)
            {
                string path = ColumnNames.INI_FILE_PATH();
                List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.Default)) : new List<string>();

                int sectionEnd = -1;
                bool inSection = false;
                for (int i = 0; i < lines.Count; i++)
                {
                    string line = lines[i].Trim();
                    if (line.StartsWith("[") && line.EndsWith("]"))
                    {
                        if (inSection) break;
                        inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                        if (inSection) sectionEnd = i + 1;
                    }
                    else if (inSection)
                    {
                        int eq = line.IndexOf('=');
                        if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                        {
                            lines[i] = key + "=" + value;
                            File.WriteAllLines(path, lines, Encoding.Default);
                            return;
                        }
                        if (line.Length > 0) sectionEnd = i + 1;
                    }
                }

                if (sectionEnd < 0)
                {
                    lines.Add("[" + section + "]");
                    sectionEnd = lines.Count;
                }
                lines.Insert(sectionEnd, key + "=" + value);
                File.WriteAllLines(path, lines, Encoding.Default);
            }
        }

        /// <summary>
        /// Signals the named system event, when another program has created it.
        /// </summary>
        internal static void Notify(string eventName)
        {
            try
            {
                using (EventWaitHandle handle = EventWaitHandle.OpenExisting(eventName))
                {
                    handle.Set();
                }
            }
            catch (Exception ex)
            {
                Write(eventName + " " + ex.Message, LogLevel.Warning, false);
            }
        }

        /// <summary>
        /// ASCII text of the bytes up to the first zero byte.
        /// </summary>
        internal static string ToText(byte[] bytes)
        {
            int end = Array.IndexOf(bytes, (byte)0);
            return Encoding.ASCII.GetString(bytes, 0, end < 0 ? bytes.Length : end);
        }
    }
}
