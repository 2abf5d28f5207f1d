using System;
using System.Windows.Forms;

namespace GalaxyImport
{
    static class Program
    {
        /// <summary>
        /// Starts the program on the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmPrincipal());
        }
    }
}
