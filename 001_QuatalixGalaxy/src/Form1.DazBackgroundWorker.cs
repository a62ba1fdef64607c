/*
 * Runs address verification on a background worker thread through the DoWork handler, while the
 * completion and progress handlers do nothing.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Cryptography;
using Xceed.Grid;
using Xceed.Grid.Editors;
using System.Windows.Forms.VisualStyles;
using Xceed.Editors;
using Quatalix.Galaxy;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
using Rebex.Net;
using FirebirdSql.Data.FirebirdClient;

namespace Quatalix.Galaxy
{
    public partial class Form1 : Form
    {

        #region DAZ Background Worker
        private void DAZbackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // BackgroundWorker raises DoWork on a thread-pool thread, so VerifyAddresses runs off
            // the UI thread here.
            VerifyAddresses(false);
        }
        /// <summary>
        /// Empty, so e.Result and e.Error are never read when the work finishes.
        /// </summary>
        private void DAZbackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private void DAZbackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }
        #endregion
    }
}
