using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace Launcher
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Only the first process named "SyraLin" is killed. The loop waits for it to exit
            // before the form starts, so its files are not in use when a patch is copied over
            // them.
            Process[] localByNameProc = System.Diagnostics.Process.GetProcessesByName("SyraLin");
            if (localByNameProc != null && localByNameProc.Length > 0)
            {
                localByNameProc[0].Kill();
                while (!localByNameProc[0].HasExited)
                {
                }
            }
            localByNameProc = null;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Application.Run(new frmLauncher());
        }
    }
}
