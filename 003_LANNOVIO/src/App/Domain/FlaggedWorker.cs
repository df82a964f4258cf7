using System.ComponentModel;

namespace App.Domain
{
    public class FlaggedWorker : BackgroundWorker
    {
        private bool suspended;
        private bool paused;

        internal bool IsSuspended()
        {
            return suspended;
        }

        internal void SetSuspended(bool value)
        {
            suspended = value;
        }

        internal bool IsPaused()
        {
            return paused;
        }

        internal void SetPaused(bool value)
        {
            paused = value;
        }
    }
}
