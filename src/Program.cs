using System;
using System.Windows.Forms;

namespace NetFlowGenerator
{
    static class Program
    {
        /// <summary>
        /// Runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
