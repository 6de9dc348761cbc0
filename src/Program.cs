using System;
using System.Windows.Forms;

namespace Caldelio
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application. The command line is kept in FormMain.args,
        /// where the main window reads the channel and module to open.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            FormMain.args = args;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
