using System;
using System.Windows.Forms;

namespace WindowsFormsApp8
{
    static class Program
    {
        /// <summary>
        /// The program starts at the main window, which opens the tables.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form2());
        }
    }
}
