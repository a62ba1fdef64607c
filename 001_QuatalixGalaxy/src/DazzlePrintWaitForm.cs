using System;
using System.IO;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Shown while the label program has not yet written its XML output file. The form checks the
    /// file once a second and closes with Cancel as soon as it can be opened exclusively, which the
    /// caller takes as printed. Stop Printing (or closing the window) sets bStopWaiting, and the
    /// caller stops the batch. Continue, or WaitSeconds running out, closes with OK: the caller
    /// goes on and marks the batch as having an error.
    /// </summary>
    public partial class DazzlePrintWaitForm : Form
    {
        public int WaitSeconds = 60;
        public string FilePath = string.Empty;
        public bool bStopWaiting = false;

        private DateTime waitUntil;
        private bool bFileWritten = false;

        public DazzlePrintWaitForm()
        {
            InitializeComponent();
        }

        private void DazzlePrintWaitForm_Load(object sender, EventArgs e)
        {
            waitUntil = DateTime.Now.AddSeconds(WaitSeconds);
            CountdownLabel.Text = "Waiting " + WaitSeconds.ToString() + " seconds.";
            WaitTimer.Start();
        }

        private void WaitTimer_Tick(object sender, EventArgs e)
        {
            if (FileIsWritten())
            {
                WaitTimer.Stop();
                bFileWritten = true;
                DialogResult = DialogResult.Cancel;
                return;
            }

            int secondsLeft = (int)Math.Ceiling((waitUntil - DateTime.Now).TotalSeconds);
            if (secondsLeft <= 0)
            {
                WaitTimer.Stop();
                DialogResult = DialogResult.OK;
                return;
            }
            CountdownLabel.Text = "Waiting " + secondsLeft.ToString() + " seconds.";
        }

        /// <summary>
        /// Same test as Form1.WaitForXmlOutputfile: the file exists and no other process holds it.
        /// </summary>
        private bool FileIsWritten()
        {
            if (!File.Exists(FilePath))
            {
                return false;
            }
            try
            {
                Stream s = File.Open(FilePath, FileMode.Open, FileAccess.Read, FileShare.None);
                s.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        private void DazzlePrintWaitForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            WaitTimer.Stop();
            // A Cancel that did not come from the file being written is the user stopping.
            if (DialogResult == DialogResult.Cancel && !bFileWritten)
            {
                bStopWaiting = true;
            }
        }
    }
}
