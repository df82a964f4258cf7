using System.ComponentModel;

namespace App.Domain
{
    public class FlaggedWorker : BackgroundWorker
    {
    }
}
