using System;
using System.Windows.Forms;

namespace Reader5
{
    static class Program
    {
        /// <summary>
        /// Starts the main window on its own (no owner program); a data file given as the first
        /// argument is opened at once.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ReaderForm(null, null, "", null, new ReaderSettings(), args.Length > 0 ? args[0] : ""));
        }
    }
}
