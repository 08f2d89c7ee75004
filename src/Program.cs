using System;
using System.Windows.Forms;

namespace PritaVan
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // SetCompatibleTextRenderingDefault must run before any window exists, so it comes
            // before Application.Run.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FRM_UDI_Manager());
        }
    }
}
