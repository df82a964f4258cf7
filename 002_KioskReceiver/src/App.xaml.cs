using System.Windows;

namespace KioskReceiver
{
    public partial class App : Application
    {
    }
}
