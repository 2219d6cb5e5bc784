using System;
using System.Windows.Forms;

namespace PribeLix
{
    static class Program
    {
        /// <summary>
        /// XMain is the hidden message window; it opens the main window once it is shown.
        /// </summary>
        [STAThread]
        static void Main()
        {
            XMain main = new XMain();
            ApplicationContext context = new ApplicationContext(main);
            // Under Mono, Application.Exit called inside the main window's modal loop ends only
            // that loop, so the outer one is ended here once XMain is gone.
            Timer exit = new Timer { Interval = 100, Enabled = true };
            exit.Tick += delegate
            {
                if (main.IsDisposed)
                {
                    context.MainForm = null;
                    Application.ExitThread();
                }
            };
            Application.Run(context);
            exit.Dispose();
        }
    }
}
