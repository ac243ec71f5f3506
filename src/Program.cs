using System;
using System.Windows.Forms;

namespace Fast_Edit
{
    /// <summary>
    /// Entry point; FormMain is run as the first form, and the popups read sPathDate from
    /// Application.OpenForms[0], so it has to stay the first form opened.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
