using Microsoft.Win32;

namespace App.Domain
{
    /// <summary>
    /// Autostart entries under HKCU\Software\Microsoft\Windows\CurrentVersion\Run.
    /// </summary>
    internal static class RuleManager
    {
        private const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";

        internal enum RuleKind
        {
            AutoStart,
        }

        internal static bool HasEntry(string name, RuleKind kind)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RunKey, false))
            {
                return key != null && key.GetValue(name) != null;
            }
        }

        internal static void RemoveEntry(string name, RuleKind kind)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RunKey, true))
            {
                if (key != null) key.DeleteValue(name, false);
            }
        }

        internal static void AddEntry(string name, string path)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RunKey))
            {
                key.SetValue(name, path);
            }
        }

        /// <summary>
        /// As AddEntry, with the path in quotes so that a path with spaces starts as one program.
        /// </summary>
        internal static void AddQuotedEntry(string name, string path)
        {
            AddEntry(name, "\"" + path + "\"");
        }

        /// <summary>
        /// Autostart is off: the pair is only written to the log.
        /// </summary>
        internal static void LogEntry(string name, string path)
        {
            Logger.Write(name + " " + path, Logger.LogLevel.Info, false);
        }
    }
}
