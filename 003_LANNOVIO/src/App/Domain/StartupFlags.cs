/*
 * Holds process-wide static switches; ResetState turns logging and verbose mode off and run at
 * startup on, then refreshes the OrderDispatcher singleton.
 */
namespace App.Domain
{
    internal class StartupFlags
    {
        internal static bool LoggingEnabled;
        internal static bool RunAtStartup;
        internal static bool VerboseMode;

        internal static void ResetState()
        {
            StartupFlags.LoggingEnabled = false;
            StartupFlags.RunAtStartup = true;
            StartupFlags.VerboseMode = false;
            OrderDispatcher.GetInstance().Refresh();
        }
    }
}
