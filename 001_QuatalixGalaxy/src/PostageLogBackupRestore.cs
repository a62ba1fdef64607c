/*
 * Each button runs one sequence: it asks for a file, clears the output box, attaches
 * PostageLog_StatusUpdated to the shared Form1.PostageLog's matching progress event, runs the
 * operation, reports the outcome and detaches the handler in finally. Only FbException and
 * IOException are caught and shown to the user. Any other exception leaves the click handler after
 * the detach.
 */
using System;
using System.IO;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Services;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Backs up the postage log database to a file and restores it from one, through
    /// PostageLogClass's own backup and restore. The database's progress lines are shown as they
    /// come. After a restore the main window's postage log is read again.
    /// </summary>
    public partial class PostageLogBackupRestore : Form
    {
        /// <summary>
        /// Used only to make the main window reload its postage log after a successful restore.
        /// </summary>
        private Form1 MainForm;

        public PostageLogBackupRestore(Form1 mainForm)
        {
            InitializeComponent();
            MainForm = mainForm;
        }

        private void PostageLogBackupRestore_Load(object sender, EventArgs e)
        {
            ShowLogSize();
        }

        /// <summary>
        /// Reads the record count and file size fresh each time, so calling it again after a
        /// restore shows the restored log.
        /// </summary>
        private void ShowLogSize()
        {
            LogLBL.Text = "The postage log holds " + Form1.PostageLog.GetPostageLogRecordCount() + " records (" + Form1.PostageLog.GetLogFileSizeString() + ").";
        }

        /// <summary>
        /// Serves both the backup and restore progress events, one line per message.
        /// </summary>
        private void PostageLog_StatusUpdated(object sender, ServiceOutputEventArgs e)
        {
            OutputTB.AppendText(e.Message + Environment.NewLine);
        }

        private void BackupButton_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Postage log backups (*.fbk)|*.fbk|All files (*.*)|*.*";
            dialog.FileName = "Postage Log " + DateTime.Now.ToString("yyyy-MM-dd") + ".fbk";
            if (dialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            OutputTB.Clear();
            Cursor.Current = Cursors.WaitCursor;
            // Attached before the call so progress lines written during the backup reach the box.
            // The finally block detaches it, so repeated clicks never stack handlers and print
            // each line twice.
            Form1.PostageLog.BackupStatusUpdated += PostageLog_StatusUpdated;
            try
            {
                Form1.PostageLog.BackupDataBase(dialog.FileName);
                // The cursor goes back to normal before either message box, so the dialog is not
                // shown under the wait cursor.
                Cursor.Current = Cursors.Default;
                MessageBox.Show("The postage log was backed up to " + dialog.FileName + ".", Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex) when (ex is FbException || ex is IOException)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("The postage log could not be backed up." + Environment.NewLine + Environment.NewLine + ex.Message, Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Form1.PostageLog.BackupStatusUpdated -= PostageLog_StatusUpdated;
            }
        }

        private void RestoreButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Postage log backups (*.fbk)|*.fbk|All files (*.*)|*.*";
            if (dialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // The restore overwrites the current log, so anything but Yes stops here before any
            // change.
            if (MessageBox.Show("The postage log will be replaced by the backup " + Path.GetFileName(dialog.FileName) + ". Continue?", Form1.AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                return;
            }

            OutputTB.Clear();
            Cursor.Current = Cursors.WaitCursor;
            Form1.PostageLog.RestoreStatusUpdated += PostageLog_StatusUpdated;
            try
            {
                Form1.PostageLog.RestoreDataBase(dialog.FileName);
                // Runs only if the restore did not throw: first the main window reloads, then the
                // label is recounted from the restored database.
                MainForm.RefreshPostageLogData();
                ShowLogSize();
                Cursor.Current = Cursors.Default;
                MessageBox.Show("The postage log was restored.", Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex) when (ex is FbException || ex is IOException)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("The postage log could not be restored." + Environment.NewLine + Environment.NewLine + ex.Message, Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Form1.PostageLog.RestoreStatusUpdated -= PostageLog_StatusUpdated;
            }
        }
    }
}
