using System;
using System.Windows.Forms;

namespace winfrom_nested_chromium_75
{
    static class Program
    {
        /// <summary>
        /// The start: it opens the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
