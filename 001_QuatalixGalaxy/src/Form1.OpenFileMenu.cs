/*
 * Lets the user pick a CSV or text file and re-points the data source of the current tab, order
 * lookup or batch print, at it. Re-pointing closes the connection, rewrites the table name in
 * select statements and in the data map's "Table:Column" fields, swaps the folder in the
 * connection string, saves, and carries the old file's schema.ini section over to the new file.
 * When the shared customs data source reads the same table, it is moved first, so both keep
 * reading one file. Small UI handlers follow: stealth postage checkbox state, postage purchase,
 * status label colour and grid label centring.
 */
namespace Quatalix.Galaxy
{
    using TalleRel.AddressBook;
    using TalleRel.Common;
    using FirebirdSql.Data.FirebirdClient;
    using System;
    using System.Drawing;
    using System.IO;
    using System.Security.Cryptography;
    using System.Windows.Forms;


public partial class Form1 : Form
    {
        /// <summary>
        /// Only the tab selected at click time decides which data source is re-pointed; focus goes
        /// back to the order number box whether or not a file was chosen.
        /// </summary>
        private void menuOpenFile_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog fileDlg = new System.Windows.Forms.OpenFileDialog();
            // FilterIndex is 1-based, so index 2 below selects the "Text files (*.txt)" entry of
            // this filter.
            fileDlg.Filter = "CSV files (*.csv)|*.csv|Text files (*.txt)|*.txt|All files (*.*)|*.*";

            if (MainTabControl.SelectedTab == tabOrderLookupPage)
            {
                if (SourceDataSourceOrderLookup.DataMap.Table.IndexOf(".txt", StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    fileDlg.FilterIndex = 2;
                }
                else if (SourceDataSourceBatchPrint.DataMap.Table.IndexOf(".txt", StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    fileDlg.FilterIndex = 2;
                }
            }

            // RestoreDirectory puts the process's current directory back after the dialog closes,
            // so picking a file elsewhere does not shift relative paths.
            fileDlg.RestoreDirectory = true;
            if (DialogResult.OK == fileDlg.ShowDialog())
            {
                string tableName = string.Empty;
                string dbPath = string.Empty;
                // dbFileName is only the file name, e.g. "orders.csv", while dbFileDir is its
                // folder; table names are built from the name and the connection string and
                // schema.ini from the folder.
                string dbFileName = System.IO.Path.GetFileName(fileDlg.FileName);
                string dbFileDir = System.IO.Path.GetDirectoryName(fileDlg.FileName);

                if (MainTabControl.SelectedTab == tabOrderLookupPage)
                {
                    // The old table and folder are captured before anything changes, because they
                    // are needed at the end to find the old schema.ini and its section.
                    tableName = SourceDataSourceOrderLookup.DataMap.Table;
                    dbPath = SourceDataSourceOrderLookup.DbPath;
                    // This comparison must run before the order lookup map is changed below;
                    // afterwards the two table names would no longer match and the customs source
                    // would stay on the old file.
                    if (Form1.myCustomsDataSource.DataMap.Table == SourceDataSourceOrderLookup.DataMap.Table)
                    {
                        myCustomsDataSource.CloseDbConnection();
                        // Table names keep the file name with the dot before the extension turned
                        // into '#', e.g. "orders.csv" becomes "orders#csv".
                        ChangeDataMapTable(myCustomsDataSource.DataMap, dbFileName.Replace(".csv", "#csv").Replace(".txt", "#txt"));
                        if (myCustomsDataSource.DbConnectionString.Length > 0)
                        {
                            // Doubled backslashes are collapsed first so the stored DbPath,
                            // written with single backslashes, can be found in the string.
                            myCustomsDataSource.DbConnectionString = myCustomsDataSource.DbConnectionString.Replace(@"\\", @"\");
                            // Both folders lose trailing backslashes and spaces so they match
                            // either way; with DbPath "C:\Old\" and file "D:\New\orders.csv",
                            // "C:\Old" is replaced by "D:\New".
                            myCustomsDataSource.DbConnectionString = myCustomsDataSource.DbConnectionString.Replace(myCustomsDataSource.DbPath.TrimEnd(new char[] { '\\', ' ' }).Trim(), System.IO.Path.GetDirectoryName(fileDlg.FileName).TrimEnd(new char[] { '\\', ' ' }).Trim());
                        }
                        myCustomsDataSource.DbName = fileDlg.FileName;
                        myCustomsDataSource.DbPath = System.IO.Path.GetDirectoryName(fileDlg.FileName);
                        myCustomsDataSource.Save();
                    }

                    SourceDataSourceOrderLookup.CloseDbConnection();
                    if (SourceDataSourceOrderLookup.SelectStatement.Length > 0)
                    {
                        // Runs while DataMap.Table still holds the old name; after
                        // ChangeDataMapTable below there would be nothing left to search for.
                        SourceDataSourceOrderLookup.SelectStatement = SourceDataSourceOrderLookup.SelectStatement.Replace(SourceDataSourceOrderLookup.DataMap.Table, dbFileName.Replace(".csv", "#csv").Replace(".txt", "#txt"));
                    }
                    if (ActiveProfileBatchPrintOptions.BatchPrintSelectStatement.Length > 0)
                    {
                        // The batch-print statement is rewritten from the order lookup table too,
                        // so it follows along only when it names that table.
                        ActiveProfileBatchPrintOptions.BatchPrintSelectStatement = ActiveProfileBatchPrintOptions.BatchPrintSelectStatement.Replace(SourceDataSourceOrderLookup.DataMap.Table, dbFileName.Replace(".csv", "#csv").Replace(".txt", "#txt"));
                    }
                    ChangeDataMapTable(SourceDataSourceOrderLookup.DataMap, dbFileName.Replace(".csv", "#csv").Replace(".txt", "#txt"));
                    if (SourceDataSourceOrderLookup.DbConnectionString.Length > 0)
                    {
                        SourceDataSourceOrderLookup.DbConnectionString = SourceDataSourceOrderLookup.DbConnectionString.Replace(@"\\", @"\");
                        SourceDataSourceOrderLookup.DbConnectionString = SourceDataSourceOrderLookup.DbConnectionString.Replace(SourceDataSourceOrderLookup.DbPath.TrimEnd(new char[] { '\\', ' ' }).Trim(), System.IO.Path.GetDirectoryName(fileDlg.FileName).TrimEnd(new char[] { '\\', ' ' }).Trim());
                    }
                    SourceDataSourceOrderLookup.DbName = fileDlg.FileName;
                    SourceDataSourceOrderLookup.DbPath = dbFileDir;
                    SourceDataSourceOrderLookup.Save();
                    // schema.ini sections are headed by the real file name, so both names are
                    // turned back from '#' to dot form, e.g. "orders#csv" to "orders.csv".
                    ChangeSchemaIniFileName(Path.Combine(dbPath, "schema.ini"), Path.Combine(dbFileDir, "schema.ini"), tableName.Replace("#csv", ".csv").Replace("#txt", ".txt"), SourceDataSourceOrderLookup.DataMap.Table.Replace("#csv", ".csv").Replace("#txt", ".txt"));
                }
                else
                {
                    // Same sequence as the order lookup branch, applied to the batch-print data
                    // source.
                    tableName = SourceDataSourceBatchPrint.DataMap.Table;
                    dbPath = SourceDataSourceBatchPrint.DbPath;
                    if (Form1.myCustomsDataSource.DataMap.Table == SourceDataSourceBatchPrint.DataMap.Table)
                    {
                        myCustomsDataSource.CloseDbConnection();
                        ChangeDataMapTable(myCustomsDataSource.DataMap, dbFileName.Replace(".csv", "#csv").Replace(".txt", "#txt"));
                        if (myCustomsDataSource.DbConnectionString.Length > 0)
                        {
                            myCustomsDataSource.DbConnectionString = myCustomsDataSource.DbConnectionString.Replace(@"\\", @"\");
                            myCustomsDataSource.DbConnectionString = myCustomsDataSource.DbConnectionString.Replace(myCustomsDataSource.DbPath.TrimEnd(new char[] { '\\', ' ' }).Trim(), System.IO.Path.GetDirectoryName(fileDlg.FileName).TrimEnd(new char[] { '\\', ' ' }).Trim());
                        }
                        myCustomsDataSource.DbName = fileDlg.FileName;
                        myCustomsDataSource.DbPath = System.IO.Path.GetDirectoryName(fileDlg.FileName);
                        myCustomsDataSource.Save();
                    }

                    SourceDataSourceBatchPrint.CloseDbConnection();
                    if (SourceDataSourceBatchPrint.SelectStatement.Length > 0)
                    {
                        SourceDataSourceBatchPrint.SelectStatement = SourceDataSourceBatchPrint.SelectStatement.Replace(SourceDataSourceBatchPrint.DataMap.Table, dbFileName.Replace(".csv", "#csv").Replace(".txt", "#txt"));
                    }
                    if (ActiveProfileBatchPrintOptions.BatchPrintSelectStatement.Length > 0)
                    {
                        // This replaces the batch-print table name, so the batch-print statement
                        // only follows along when it names the batch-print table.
                        ActiveProfileBatchPrintOptions.BatchPrintSelectStatement = ActiveProfileBatchPrintOptions.BatchPrintSelectStatement.Replace(SourceDataSourceBatchPrint.DataMap.Table, dbFileName.Replace(".csv", "#csv").Replace(".txt", "#txt"));
                    }
                    ChangeDataMapTable(SourceDataSourceBatchPrint.DataMap, dbFileName.Replace(".csv", "#csv").Replace(".txt", "#txt"));
                    if (SourceDataSourceBatchPrint.DbConnectionString.Length > 0)
                    {
                        SourceDataSourceBatchPrint.DbConnectionString = SourceDataSourceBatchPrint.DbConnectionString.Replace(@"\\", @"\");
                        SourceDataSourceBatchPrint.DbConnectionString = SourceDataSourceBatchPrint.DbConnectionString.Replace(SourceDataSourceBatchPrint.DbPath.TrimEnd(new char[] { '\\', ' ' }).Trim(), System.IO.Path.GetDirectoryName(fileDlg.FileName).TrimEnd(new char[] { '\\', ' ' }).Trim());
                    }
                    SourceDataSourceBatchPrint.DbName = fileDlg.FileName;
                    SourceDataSourceBatchPrint.DbPath = System.IO.Path.GetDirectoryName(fileDlg.FileName);
                    SourceDataSourceBatchPrint.Save();
                    ChangeSchemaIniFileName(Path.Combine(dbPath, "schema.ini"), Path.Combine(dbFileDir, "schema.ini"), tableName.Replace("#csv", ".csv").Replace("#txt", ".txt"), SourceDataSourceBatchPrint.DataMap.Table.Replace("#csv", ".csv").Replace("#txt", ".txt"));
                }

                // The title is refreshed only after a file was accepted and the source saved.
                UpdateMainFormTitle();
            }

            OrderNumberTB.SelectAll();
            OrderNumberTB.Focus();
        }

        /// <summary>
        /// Points a data map at another table (another file of the same columns): its fields,
        /// "Table:Column", follow it, since the data sources strip only the map's own table name
        /// from them before they query.
        /// </summary>
        private static void ChangeDataMapTable(object map, string newTable)
        {
            // The map must expose a public field named "Table"; otherwise GetField returns null
            // and the next line throws.
            System.Reflection.FieldInfo table = map.GetType().GetField("Table");
            string oldPrefix = table.GetValue(map) + ":";
            // Only public string fields whose value starts with the old "Table:" prefix are
            // rewritten, matched case-sensitively; "orders#csv:Zip" becomes "new#csv:Zip" for
            // newTable "new#csv".
            foreach (System.Reflection.FieldInfo field in map.GetType().GetFields())
            {
                string value = field.GetValue(map) as string;
                if (value != null && value.StartsWith(oldPrefix))
                    field.SetValue(map, newTable + ":" + value.Substring(oldPrefix.Length));
            }
            // Table is set last because oldPrefix was taken from its old value.
            table.SetValue(map, newTable);
        }

        /// <summary>
        /// Renames the order lookup table within its current folder: unlike the menu handler it
        /// keeps DbPath and the connection string, and stores the '#' form of the new name as
        /// DbName.
        /// </summary>
        private void ChangeOrderLookupCsvTxtFileName(string newTableName)
        {
            string oldTableName = SourceDataSourceOrderLookup.DataMap.Table;
            string dbPath = SourceDataSourceOrderLookup.DbPath;
            // "march.csv" becomes "march#csv", the form used in table names and select statements.
            string newTable = newTableName.Replace(".csv", "#csv").Replace(".txt", "#txt");
            if (Form1.myCustomsDataSource.DataMap.Table == SourceDataSourceOrderLookup.DataMap.Table)
            {
                myCustomsDataSource.CloseDbConnection();
                ChangeDataMapTable(myCustomsDataSource.DataMap, newTable);
                myCustomsDataSource.DbName = newTable;
                myCustomsDataSource.Save();
            }

            SourceDataSourceOrderLookup.CloseDbConnection();
            if (SourceDataSourceOrderLookup.SelectStatement.Length > 0)
            {
                SourceDataSourceOrderLookup.SelectStatement = SourceDataSourceOrderLookup.SelectStatement.Replace(SourceDataSourceOrderLookup.DataMap.Table, newTable);
            }
            ChangeDataMapTable(SourceDataSourceOrderLookup.DataMap, newTable);
            SourceDataSourceOrderLookup.DbName = newTable;
            SourceDataSourceOrderLookup.Save();
            string schemaPath = Path.Combine(dbPath, "schema.ini");
            if (File.Exists(schemaPath))
            {
                string allSchema = string.Empty;
                // Section headers use the dot form in brackets, e.g. "[orders.csv]".
                string oldTable = "[" + oldTableName.Replace("#csv", ".csv").Replace("#txt", ".txt") + "]";
                string newTableSchema = "[" + newTable.Replace("#csv", ".csv").Replace("#txt", ".txt") + "]";
                // Any read or write error is swallowed, so the schema file may keep the old
                // section header while the data source already uses the new name.
                try
                {
                    using (StreamReader sr = new StreamReader(schemaPath))
                    {
                        allSchema = sr.ReadToEnd();
                    }
                    if (allSchema.IndexOf(oldTableName) < 0)
                    {
                        allSchema = allSchema.Replace(oldTable, newTableSchema);
                    }
                    using (StreamWriter sw = new StreamWriter(schemaPath))
                    {
                        sw.Write(allSchema);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Takes two schema.ini paths and two dot-form file names; errors are shown in a detail
        /// message box and end the method early.
        /// </summary>
        private void ChangeSchemaIniFileName(string oldSchemaPath, string newSchemaPath, string oldFileName, string newFileName)
        {
            // When the new folder has no schema.ini yet, the old one is copied whole so its column
            // definitions are available there.
            if (File.Exists(oldSchemaPath) && !File.Exists(newSchemaPath))
            {
                try
                {
                    File.Copy(oldSchemaPath, newSchemaPath);
                }
                catch (Exception ex)
                {
                    SYLATRO.Utilities.DetailMessageBox sender = new SYLATRO.Utilities.DetailMessageBox("An error while updating the schema.ini file for the CSV/Text file you are opening.", ex.Message, AppTitle);
                    sender.Owner = this;
                    sender.ShowDialog();
                    return;
                }
            }

            if (File.Exists(newSchemaPath))
            {
                try
                {
                    string sAll = string.Empty;
                    string sOldFileSchema = string.Empty;
                    // Without an old schema.ini the section stays empty and only the in-place
                    // rename below can apply.
                    if (File.Exists(oldSchemaPath))
                    using (StreamReader sr = new StreamReader(oldSchemaPath))
                    {

                        String line;
                        Boolean appendLine = false;

                        // Collects the old file's section: appending starts at its exact header
                        // and stops after a blank line, the last line, or the next line starting
                        // with "["; the line that ends it has already been appended.
                        while ((line = sr.ReadLine()) != null)
                        {
                            if (line == "[" + oldFileName + "]")
                            {
                                appendLine = true;
                            }
                            if (appendLine == true)
                            {
                                sOldFileSchema = sOldFileSchema + line + Environment.NewLine;
                                if (line.Length == 0 || sr.EndOfStream || (line != "[" + oldFileName + "]" && line.IndexOf("[") == 0))
                                {
                                    appendLine = false;
                                }
                            }
                        }
                    }

                    using (StreamReader newsr = new StreamReader(newSchemaPath))
                    {
                        sAll = newsr.ReadToEnd();
                    }

                    // Nothing is added when the new folder already has a section for the new file
                    // name.
                    if (sAll.IndexOf("[" + newFileName + "]") < 0)
                    {
                        if (sOldFileSchema.Length > 0)
                            sAll = sAll + Environment.NewLine + sOldFileSchema.Replace("[" + oldFileName + "]", "[" + newFileName + "]");
                        else
                        {
                            // Without a collected section, a header already present in the new
                            // file is renamed in place instead.
                            if (sAll.IndexOf("[" + oldFileName + "]") > 0)
                                sAll = sAll.Replace("[" + oldFileName + "]", "[" + newFileName + "]");
                        }
                    }
                    // The file is deleted and rewritten whole with the updated text.
                    File.Delete(newSchemaPath);
                    using (StreamWriter newFile = new StreamWriter(newSchemaPath))
                    {
                        newFile.Write(sAll);
                    }
                }
                catch (Exception ex)
                {
                    SYLATRO.Utilities.DetailMessageBox sender = new SYLATRO.Utilities.DetailMessageBox("An error while updating the schema.ini file for the CSV/Text file you are opening.", ex.Message, AppTitle);
                    sender.Owner = this;
                    sender.ShowDialog();
                    return;
                }
            }
        }

        /// <summary>
        /// StealthSelected holds the user's choice while the checkbox is disabled: disabling saves
        /// it and unchecks the box, enabling restores it.
        /// </summary>
        private void StealthPostageCB_EnabledChanged(object sender, System.EventArgs e)
        {
            if (StealthPostageCB.Enabled)
            {
                StealthPostageCB.Checked = StealthSelected;
            }
            else
            {
                StealthSelected = StealthPostageCB.Checked;
                StealthPostageCB.Checked = false;
            }
        }

        /// <summary>
        /// Opens the purchase dialog with a starting amount of 0 and the current purchase limit and
        /// accounts.
        /// </summary>
        private void ElsBuyPostageItem_Click(object sender, System.EventArgs e)
        {
            BuyPostage form = new BuyPostage(0M, this.PostagePurchaseLimit, Form1.OutboundAccount, Form1.ReturnLabelAccount);
            form.Icon = this.Icon;
            form.Owner = this;
            // BackgroundWorker.RunWorkerAsync throws when the worker is already busy, so account
            // info is refreshed only when no refresh is running.
            if ((System.Windows.Forms.DialogResult.OK == form.ShowDialog()) && !this.AccountInfoWorker.IsBusy)
            {
                this.AccountInfoWorker.RunWorkerAsync();
            }
            OrderNumberTB.SelectAll();
            OrderNumberTB.Focus();
        }



        /// <summary>
        /// The colour follows the status of the shared order lookup record, not the label text:
        /// fully valid, label printed and shipped show normal text, any other status shows red.
        /// </summary>
        private void AddressStatusLBL0_TextChanged(object sender, System.EventArgs e)
        {
            if ((Form1.orderLookUpRecord.Status.Status == ReadyStatus.FullyValid) ||
                (Form1.orderLookUpRecord.Status.Status == ReadyStatus.LabelPrinted) ||
                (Form1.orderLookUpRecord.Status.Status == ReadyStatus.OrderShipped))
            {
                AddressStatusLBL0.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            else
            {
                AddressStatusLBL0.ForeColor = Color.Red;
            }
            // The tooltip repeats the whole label text.
            toolTip1.SetToolTip(this.AddressStatusLBL0, this.AddressStatusLBL0.Text);
        }

        /// <summary>
        /// Centres the label in the gap between the last visible button and
        /// BatchPrintPreferencesButton; with Right 200, Left 500 and width 100 it sits at 200 +
        /// (500 - 200 - 100) / 2 = 300.
        /// </summary>
        private void GridInfoLabel_TextChanged(object sender, EventArgs e)
        {
            if (MarkasShippedButton.Visible)
            {
                GridInfoLabel.Left = (MarkasShippedButton.Right +
                    (BatchPrintPreferencesButton.Left - MarkasShippedButton.Right - GridInfoLabel.Width) / 2);
            }
            else
            {
                // When MarkasShippedButton is hidden, ShipTogetherButton marks the left edge of
                // the gap; integer division drops any odd pixel.
                GridInfoLabel.Left = (ShipTogetherButton.Right +
                    (BatchPrintPreferencesButton.Left - ShipTogetherButton.Right - GridInfoLabel.Width) / 2);
            }

        }
    }
}
