using System;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {            
            Application.EnableVisualStyles();            
            // Run is handed the command-line arguments so startup goes through the single-instance
            // wrapper instead of Application.Run.
            SingleInstanceApplication application = new SingleInstanceApplication();
            application.Run(args);                     
        }
    }
}
