using System;
using System.Windows.Forms;

namespace App.Domain
{
    static class Program
    {
        /// <summary>
        /// The self-updater checks first and closes itself when there is nothing to update; then the
        /// dispatcher's parts are created and the tray window runs.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            new UpdateForm().ShowDialog();
            OrderDispatcher.GetInstance().Start();
            Application.Run(new MainForm());
        }
    }
}
