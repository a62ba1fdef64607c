using System;
using System.Threading;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Runs the main window once per user session: a second start finds the session's mutex taken
    /// and ends without opening another window.
    /// </summary>
    public class SingleInstanceApplication
    {
        public void Run(string[] args)
        {
            bool createdNew;
            using (Mutex instanceMutex = new Mutex(true, "Local\\" + Application.ProductName, out createdNew))
            {
                if (!createdNew)
                    return;

                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Form1());
                instanceMutex.ReleaseMutex();
            }
        }
    }
}
