using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Exports the postage log (Form1.PostageLog) to a CSV file: every row, or only the rows
    /// selected in the log (Form1._selectedPID, "4,9"). Label images and other binary columns are
    /// left out.
    /// </summary>
    public partial class ExportPostageLogForm : Form
    {
        public ExportPostageLogForm()
        {
            InitializeComponent();
        }

        private void ExportPostageLogForm_Load(object sender, EventArgs e)
        {
            // Offered and ticked only when the log has a selection; with no selection the export
            // always covers every row.
            SelectedOnlyCB.Enabled = Form1._selectedPID.Length > 0;
            SelectedOnlyCB.Checked = Form1._selectedPID.Length > 0;
            FileTB.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Postage Log " + DateTime.Now.ToString("yyyy-MM-dd") + ".csv");
        }

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
            dialog.FileName = FileTB.Text;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                FileTB.Text = dialog.FileName;
            }
        }

        private void ExportButton_Click(object sender, EventArgs e)
        {
            // A blank path returns without any message and leaves the form open.
            string file = FileTB.Text.Trim();
            if (file.Length == 0)
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // An empty list makes ReadLog skip the WHERE clause, so an unticked box exports
                // all rows.
                DataTable log = ReadLog(SelectedOnlyCB.Checked ? Form1._selectedPID : string.Empty);
                WriteCsv(log, file);
                Cursor.Current = Cursors.Default;
                MessageBox.Show(log.Rows.Count + " postage log records were exported to " + file + ".", Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The form closes only after a successful export; on a caught error it stays open
                // so another path can be tried.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex) when (ex is FbException || ex is IOException || ex is UnauthorizedAccessException)
            {
                Cursor.Current = Cursors.Default;
                MessageBox.Show("The postage log could not be exported." + Environment.NewLine + Environment.NewLine + ex.Message, Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The log rows, all of them or those whose PID is in the comma-separated list.
        /// </summary>
        private static DataTable ReadLog(string pidList)
        {
            using (FbCommand command = new FbCommand("SELECT * FROM POSTAGE_LOG", Form1.PostageLog.DatabaseConnection))
            {
                if (pidList.Length > 0)
                {
                    List<string> names = new List<string>();
                    foreach (string pid in pidList.Split(','))
                    {
                        // Each PID gets its own numbered parameter, e.g. "4,9" becomes "WHERE PID
                        // IN (@pid0,@pid1)", so no list value enters the SQL text.
                        string name = "@pid" + names.Count;
                        names.Add(name);
                        command.Parameters.Add(name, Convert.ToInt32(pid.Trim()));
                    }
                    command.CommandText += " WHERE PID IN (" + string.Join(",", names.ToArray()) + ")";
                }
                // Appended after the optional WHERE because ORDER BY must come last.
                command.CommandText += " ORDER BY PID";

                DataTable log = new DataTable();
                new FbDataAdapter(command).Fill(log);
                return log;
            }
        }

        private static void WriteCsv(DataTable log, string file)
        {
            List<DataColumn> columns = new List<DataColumn>();
            foreach (DataColumn column in log.Columns)
            {
                // One column list drives both the header and every row, so dropping byte[] columns
                // keeps the field counts equal.
                if (column.DataType != typeof(byte[]))
                {
                    columns.Add(column);
                }
            }

            // Overwrites any existing file; Encoding.UTF8 writes a byte order mark first.
            using (StreamWriter writer = new StreamWriter(file, false, Encoding.UTF8))
            {
                // Reused for every row; each slot is overwritten before the line is written.
                string[] fields = new string[columns.Count];
                for (int i = 0; i < columns.Count; i++)
                {
                    fields[i] = CsvField(columns[i].ColumnName);
                }
                writer.WriteLine(string.Join(",", fields));

                foreach (DataRow row in log.Rows)
                {
                    for (int i = 0; i < columns.Count; i++)
                    {
                        // Convert.ToString turns DBNull into an empty string, so null columns
                        // become empty fields.
                        fields[i] = CsvField(Convert.ToString(row[columns[i]]));
                    }
                    writer.WriteLine(string.Join(",", fields));
                }
            }
        }

        private static string CsvField(string value)
        {
            // A field holding a comma, quote or line break is quoted with inner quotes doubled,
            // e.g. say "hi" becomes "say ""hi""". Other values are written unchanged.
            if (value.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
            {
                return "\"" + value.Replace("\"", "\"\"") + "\"";
            }
            return value;
        }
    }
}
