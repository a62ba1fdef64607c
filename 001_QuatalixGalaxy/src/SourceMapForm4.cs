/*
 * Edits the column map of one SourceDataSource. On load, ShowDataSource copies the source's
 * settings into the controls and lists its tables. Selecting a table runs FillGrid, which reads
 * that table's column names and passes them, with MapFields, to DataMapFormHelper to build the
 * grid. The data source button swaps in a source chosen in the wizard and shows it again. OK reads
 * the grid back into the map, checks it, saves the source and records its name in the active
 * profile. The form writes to the passed source directly as it goes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Maps the columns of a source table to the order fields of an order lookup or batch print
    /// data map (DbMap), and saves the map. On OK the profile names the map as its source
    /// (SourceDSN) or batch print source (BatchPrintDSN).
    /// </summary>
    public partial class SourceMapForm4 : Form
    {
        /// <summary>
        /// The order fields shown in the grid, in this order; FillMapGrid gets them as the rows to
        /// match against source columns.
        /// </summary>
        private static readonly string[] MapFields = {
            "ReferenceID", "ReferenceID2", "ReferenceID3", "ReferenceID4",
            "FirstName", "LastName", "Company", "Address1", "Address2", "Address3", "Address4",
            "City", "State", "ZipCode", "Country", "Phone", "Email",
            "MailClassCode", "TrackingCode", "Weight", "Value", "Description", "GroupCode",
            "PackageLength", "PackageWidth", "PackageHeight", "PackageName",
            "ReturnAddressFull", "ReturnAddress1", "ReturnAddress2", "ReturnAddress3", "ReturnAddress4", "ReturnAddress5", "ReturnAddress6",
            "RubberStamp1", "RubberStamp2", "RubberStamp3", "RubberStamp4", "RubberStamp5",
            "RubberStamp6", "RubberStamp7", "RubberStamp8", "RubberStamp9", "RubberStamp10",
            "PartnerId", "DutiesPayer", "RecipientTaxID" };

        private SourceDataSource Source;
        private bool bBatchPrint;

        /// <summary>
        /// bBatchPrint picks four things: the window title, the maps folder, the map kind and the
        /// profile entry written on OK.
        /// </summary>
        public SourceMapForm4(SourceDataSource source, bool bBatchPrint)
        {
            InitializeComponent();
            Source = source;
            this.bBatchPrint = bBatchPrint;
            Text = bBatchPrint ? "Batch Print Data Map" : "Order Lookup Data Map";
        }

        private void SourceMapForm4_Load(object sender, EventArgs e)
        {
            ShowDataSource();
        }

        /// <summary>
        /// Shows the data source and lists its tables. Selecting the map's table fills the grid.
        /// </summary>
        private void ShowDataSource()
        {
            PoundsCB.Checked = Source.DataMap.bPounds;
            SelectStatementTB.Text = Source.SelectStatement;
            DataSourceLBL.Text = (Source.Name.Length > 0) ? Source.Name + " (" + Source.Type + ")" : "(none)";

            TableCB.Items.Clear();
            // Interop sources are not asked for a table list.
            if (Source.Name.Length > 0 && Source.Type != "Interop")
            {
                Cursor.Current = Cursors.WaitCursor;
                string[] tables = Source.GetTableList();
                Cursor.Current = Cursors.Default;
                if (tables != null)
                {
                    TableCB.Items.AddRange(tables);
                }
            }
            // A saved table that the list lacks is still added, so the map's own table can be
            // selected.
            if (Source.DataMap.Table.Length > 0 && !TableCB.Items.Contains(Source.DataMap.Table))
            {
                TableCB.Items.Add(Source.DataMap.Table);
            }

            // If this changes the selection, SelectedIndexChanged runs FillGrid. If no item
            // matches, such as an empty table name, the index stays -1 and no event fires, so the
            // grid is filled by hand with no columns.
            TableCB.SelectedItem = Source.DataMap.Table;
            if (TableCB.SelectedIndex < 0)
            {
                FillGrid(string.Empty);
            }
        }

        private void TableCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillGrid(TableCB.Text);
        }

        /// <summary>
        /// Reads the table's columns (a spreadsheet read through Excel has its lettered columns)
        /// and shows the map's fields against them.
        /// </summary>
        private void FillGrid(string table)
        {
            string[] columns = new string[0];
            // Without a source name, columns stays empty. Interop needs no table name.
            if (Source.Name.Length > 0 && (table.Length > 0 || Source.Type == "Interop"))
            {
                Cursor.Current = Cursors.WaitCursor;
                DataTable schema;
                if (Source.Type == "Interop")
                {
                    // BatchRequest is forced true for this read and its old value is put back
                    // afterwards.
                    bool batchRequest = Source.BatchRequest;
                    Source.BatchRequest = true;
                    schema = Source.ExecuteQuery(string.Empty);
                    Source.BatchRequest = batchRequest;
                }
                else
                {
                    // Only the column names of the result are used, not its rows.
                    schema = Source.ExecuteQuery(Utilities.MakeSchemaSelectStatement(Source.DbType, table));
                }
                Cursor.Current = Cursors.Default;

                // A null result leaves columns empty, so the grid lists the fields with no columns
                // to choose.
                if (schema != null)
                {
                    columns = new string[schema.Columns.Count];
                    for (int i = 0; i < columns.Length; i++)
                    {
                        columns[i] = schema.Columns[i].ColumnName;
                    }
                }
            }
            // Interop maps get an empty table name, as OK stores for them.
            DataMapFormHelper.FillMapGrid(MapGrid, Source.DataMap, MapFields, (Source.Type == "Interop") ? string.Empty : table, columns);
        }

        private void DataSourceButton_Click(object sender, EventArgs e)
        {
            string mapsFolder = Form1.AppDataDirectory + (bBatchPrint ? "\\Batch Print Data Maps\\" : "\\Source Data Maps\\");
            NewOLEdbWizard wizard = new NewOLEdbWizard(true, false, mapsFolder);
            wizard.Owner = this;
            if (wizard.ShowDialog() == DialogResult.OK && wizard.DataSourceName.Trim().Length > 0)
            {
                // The old connection is closed before the source's settings are replaced.
                Source.CloseDbConnection();
                // Each data source has its own map: the one saved under its name, or a new one.
                Source.DataMap = new DbMap { Name = wizard.DataSourceName, bBatchPrintMap = bBatchPrint };
                // Load runs before the wizard's values are copied in, so the wizard's connection
                // settings override any that Load read.
                Source.Load();
                Source.Type = wizard.DataSourceType;
                Source.DbPath = wizard.DatabasePath;
                Source.DbName = wizard.DatabaseName;
                Source.DbType = wizard.DataBaseType;
                Source.DbConnectionString = wizard.ConnectionString;
                Source.Username = wizard.Username;
                Source.Password = wizard.Password;
                Source.bSqlAuthentication = wizard.bSqlAuthentication;
                ShowDataSource();
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            if (Source.Name.Length == 0)
            {
                MessageBox.Show("Please choose a data source.", Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // The map is updated before the checks below, so a failed check still leaves these
            // values in the source.
            string table = (Source.Type == "Interop") ? string.Empty : TableCB.Text.Trim();
            Source.bBatchPrintMap = bBatchPrint;
            Source.DataMap.Table = table;
            DataMapFormHelper.ReadMapGrid(MapGrid, Source.DataMap, table);
            Source.DataMap.bPounds = PoundsCB.Checked;
            Source.SelectStatement = SelectStatementTB.Text.Trim();

            // A lookup finds the order by its ReferenceID column unless a select statement is given.
            if (!bBatchPrint && Source.DataMap.ReferenceID.Length == 0 && Source.SelectStatement.Length == 0)
            {
                MessageBox.Show("Please choose the column that holds the order number (ReferenceID).", Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Batch print reads every row of the table unless a select statement is given.
            if (bBatchPrint && Source.SelectStatement.Length == 0 && table.Length > 0)
            {
                // For a table named Orders, this gives "SELECT * FROM " followed by Orders, quoted
                // for DbType by BracketSqlTerm. With no table, the statement stays empty.
                Source.SelectStatement = "SELECT * FROM " + Utilities.BracketSqlTerm(Source.DbType, table);
            }

            Source.DataMap.GetTableCount();
            Source.Save();

            if (bBatchPrint)
            {
                Form1.ActiveProfile.BatchPrintDSN = Source.Name;
            }
            else
            {
                Form1.ActiveProfile.SourceDSN = Source.Name;
            }

            // Setting DialogResult closes the modal form. The early returns above leave it open.
            DialogResult = DialogResult.OK;
        }
    }
}
