using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Runs the main window once per user session: a second start finds the session's mutex taken,
    /// or in another process (where Mono's named mutex does not reach) the lock on the user's
    /// instance file of this installation, and ends without opening another window.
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
                string instancePath = Path.Combine(Path.GetTempPath(), typeof(Form1).Assembly.GetName().Name + "." + typeof(Form1).Assembly.Location.GetHashCode().ToString("x") + ".instance");
                using (FileStream instanceFile = new FileStream(instancePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    try
                    {
                        instanceFile.Lock(0, 1);
                    }
                    catch (IOException)
                    {
                        instanceMutex.ReleaseMutex();
                        return;
                    }
                    Application.Run(new Form1());
                }
                instanceMutex.ReleaseMutex();
            }
        }
    }
}
