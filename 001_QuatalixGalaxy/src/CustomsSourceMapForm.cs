/*
 * Lets the user choose a customs data source, a table in it and the column for each customs field,
 * then stores that map in the shared customs data source. Load fills the lookup-field list and
 * calls ShowDataSource. ShowDataSource lists the tables, opening the connection when needed, and
 * selects the saved table. That selection triggers TableCB_SelectedIndexChanged, which fills the
 * grid through FillGrid. The wizard button replaces the source's connection settings and redraws.
 * OK copies the grid into the map, checks it, saves it and names the source in the active profile.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Maps the columns of a customs table to the customs lines of an order (DbMapCustoms of
    /// Form1.myCustomsDataSource) and saves the map. The order field named by "Look up by" gives
    /// the value matched against the ReferenceID column. On OK the profile names the map as its
    /// customs source (CustomsDSN).
    /// </summary>
    public partial class CustomsSourceMapForm : Form
    {
        /// <summary>
        /// The customs fields shown as grid rows; OK is refused until ReferenceID has a column.
        /// </summary>
        private static readonly string[] MapFields = {
            "ReferenceID", "FormType", "ContentType", "Quantity", "ItemCode", "Description", "Weight", "Value", "Country" };

        /// <summary>
        /// Set once in the constructor; every handler reads and writes this object's DataMap and
        /// connection settings.
        /// </summary>
        private CustomsDataSource Source;

        public CustomsSourceMapForm()
        {
            InitializeComponent();
            Source = Form1.myCustomsDataSource;
        }

        /// <summary>
        /// Any Type other than "ODBC" falls through to the OLE DB connection.
        /// </summary>
        private DbConnection Connection
        {
            get { return (Source.Type == "ODBC") ? (DbConnection)Source.OdbcConn : Source.OleDbConn; }
        }

        private void CustomsSourceMapForm_Load(object sender, EventArgs e)
        {
            // The order fields Form1 can take the customs lookup value from.
            LookupFieldCB.Items.Add("Order Number");
            LookupFieldCB.Items.Add("Description");
            for (int i = 1; i <= 10; i++)
            {
                LookupFieldCB.Items.Add("Rubber Stamp " + i);
            }
            LookupFieldCB.SelectedItem = Source.DataMap.GalaxyReferenceIdSource;
            // A saved value not among the items leaves the index at -1, so the choice falls back
            // to "Order Number".
            if (LookupFieldCB.SelectedIndex < 0)
            {
                LookupFieldCB.SelectedIndex = 0;
            }
            PoundsCB.Checked = Source.DataMap.bPounds;
            ShowDataSource();
        }

        private void ShowDataSource()
        {
            DataSourceLBL.Text = (Source.Name.Length > 0) ? Source.Name + " (" + Source.Type + ")" : "(none)";

            TableCB.Items.Clear();
            if (Source.Name.Length > 0)
            {
                // The customs data source checks its map's table when it opens, so the ODBC tables
                // of a map with no table yet are listed through the data source name.
                bool noTable = Source.Type == "ODBC" && Source.DataMap.Table.Length == 0;
                if (!noTable && Source.GetDbConnectionState() != ConnectionState.Open)
                {
                    Source.OpenDbConnection();
                }
                try
                {
                    // For a map with no table, a new ODBC connection is built from the stored
                    // connection string instead of using the source's own connection.
                    TableCB.Items.AddRange(DataMapFormHelper.GetTableNames(noTable ? new System.Data.Odbc.OdbcConnection(Source.DbConnectionString) : Connection));
                }
                catch (Exception ex)
                {
                    MessageBox.Show("The tables of the customs database could not be listed." + Environment.NewLine + Environment.NewLine + ex.Message, Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            // Keeps the saved table selectable even when listing failed or did not report it.
            if (Source.DataMap.Table.Length > 0 && !TableCB.Items.Contains(Source.DataMap.Table))
            {
                TableCB.Items.Add(Source.DataMap.Table);
            }

            TableCB.SelectedItem = Source.DataMap.Table;
            // Selecting a listed table raises TableCB_SelectedIndexChanged, which fills the grid;
            // with no match the grid is filled here with no table.
            if (TableCB.SelectedIndex < 0)
            {
                FillGrid(string.Empty);
            }
        }

        private void TableCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The table is written into the map before opening, because opening checks the map's
            // table; if the connection is already open, the map's table is only updated on OK.
            if (TableCB.Text.Length > 0 && Source.GetDbConnectionState() != ConnectionState.Open)
            {
                Source.DataMap.Table = TableCB.Text;
                Source.OpenDbConnection();
            }
            FillGrid(TableCB.Text);
        }

        private void FillGrid(string table)
        {
            string[] columns = new string[0];
            // Columns are read only over an open connection; otherwise the grid gets an empty
            // column list.
            if (table.Length > 0 && Source.GetDbConnectionState() == ConnectionState.Open)
            {
                try
                {
                    columns = DataMapFormHelper.GetColumnNames(Connection, Source.DbType, table);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("The columns of " + table + " could not be read." + Environment.NewLine + Environment.NewLine + ex.Message, Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            DataMapFormHelper.FillMapGrid(MapGrid, Source.DataMap, MapFields, table, columns);
        }

        private void DataSourceButton_Click(object sender, EventArgs e)
        {
            NewOLEdbWizard wizard = new NewOLEdbWizard(true, false, Form1.AppDataDirectory + "\\Customs Data Maps\\");
            wizard.Owner = this;
            // Cancelling, or a blank name, leaves the current source untouched.
            if (wizard.ShowDialog() == DialogResult.OK && wizard.DataSourceName.Trim().Length > 0)
            {
                // The old connection is closed before its settings are replaced, so ShowDataSource
                // opens with the new ones.
                Source.CloseDbConnection();
                Source.Name = wizard.DataSourceName;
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
            string table = TableCB.Text.Trim();
            Source.DataMap.Table = table;
            // The table and grid are copied into the map before validation, so a refused OK still
            // leaves those edits in the DataMap while the dialog stays open.
            DataMapFormHelper.ReadMapGrid(MapGrid, Source.DataMap, table);

            if (Source.Name.Length == 0 || table.Length == 0 || Source.DataMap.ReferenceID.Length == 0)
            {
                MessageBox.Show("Please choose the data source, the table and the column that holds the lookup value (ReferenceID).", Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // The lookup field and pounds flag are stored only once validation passes.
            Source.DataMap.GalaxyReferenceIdSource = LookupFieldCB.Text;
            Source.DataMap.bPounds = PoundsCB.Checked;
            Source.Save();
            // The profile is pointed at the source only after it has been saved.
            Form1.ActiveProfile.CustomsDSN = Source.Name;
            DialogResult = DialogResult.OK;
        }
    }
}
