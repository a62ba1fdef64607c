/*
 * Edits the post-back map of the data source in Form1.myPostBackDataSource. On load,
 * ShowDataSource copies the map's settings into the controls, opens the connection if needed and
 * lists the tables. Choosing a table makes FillGrid read that table's columns and hand them, with
 * the shipment fields, to DataMapFormHelper to build the grid. The data source button can switch
 * to another source, and its saved map, through the wizard. OK reads the controls back into the
 * map, checks it, saves it and names it as the active profile's post-back target.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Maps the shipment results of a printed label to the columns of the post-back table
    /// (DbMapPostBack of Form1.myPostBackDataSource) and saves the map. On OK the profile names the
    /// map as its post-back target (PostBackDSN). Postback writes the records through this map.
    /// </summary>
    public partial class PostBackMapForm : Form
    {
        /// <summary>
        /// The shipment fields offered as rows of the map grid, passed to
        /// DataMapFormHelper.FillMapGrid in this order.
        /// </summary>
        private static readonly string[] MapFields = {
            "ReferenceID", "MailClass", "Postage", "WeightOz", "ActualWeight",
            "PostmarkDate", "TransactionDateTime", "TransactionID", "TrackingNumber",
            "Value", "InsuranceFee", "Description", "GroupCode",
            "RubberStamp1", "RubberStamp2", "RubberStamp3", "RubberStamp4", "RubberStamp5",
            "RubberStamp6", "RubberStamp7", "RubberStamp8", "RubberStamp9", "RubberStamp10",
            "TaxDutyAmount", "Status", "XmlSource", "ToName", "ToCompany",
            "Address1", "Address2", "Address3", "Address4", "Address5", "Address6",
            "City", "State", "ZipCode", "Country", "PackageLength", "PackageWidth", "PackageHeight" };

        private PostBackDataSource Source;

        /// <param name="bAllowDataSourceChange">the data source itself can be chosen here too</param>
        public PostBackMapForm(bool bAllowDataSourceChange)
        {
            InitializeComponent();
            Source = Form1.myPostBackDataSource;
            DataSourceButton.Visible = bAllowDataSourceChange;
        }

        private DbConnection Connection
        {
            // Any Type other than "ODBC" uses the OLE DB connection.
            get { return (Source.Type == "ODBC") ? (DbConnection)Source.OdbcConn : Source.OleDbConn; }
        }

        private void PostBackMapForm_Load(object sender, EventArgs e)
        {
            ShowDataSource();
        }

        private void ShowDataSource()
        {
            PoundsCB.Checked = Source.DataMap.bPounds;
            PostmarkDateFormatTB.Text = Source.DataMap.PostmarkDateFormat;
            TransactionDateTimeFormatTB.Text = Source.DataMap.TransactionDateTimeFormat;
            SqlStatementTB.Text = Source.DataMap.SqlStatement;
            DataSourceLBL.Text = (Source.Name.Length > 0) ? Source.Name + " (" + Source.Type + ")" : "(none)";

            TableCB.Items.Clear();
            if (Source.Name.Length > 0)
            {
                // The connection is opened only when it is not already open.
                if (Source.GetDbConnectionState() != ConnectionState.Open)
                {
                    Source.OpenDbConnection();
                }
                try
                {
                    // A listing failure is reported, not thrown, and leaves the table list empty.
                    TableCB.Items.AddRange(DataMapFormHelper.GetTableNames(Connection));
                }
                catch (Exception ex)
                {
                    MessageBox.Show("The tables of the post-back database could not be listed." + Environment.NewLine + Environment.NewLine + ex.Message, Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            // Keeps the saved table selectable even when it was not listed, for example after the
            // listing failed, so the existing mapping still shows.
            if (Source.DataMap.Table.Length > 0 && !TableCB.Items.Contains(Source.DataMap.Table))
            {
                TableCB.Items.Add(Source.DataMap.Table);
            }

            // Items.Clear left no selection, so a table found in the list changes the index and
            // raises TableCB_SelectedIndexChanged, which fills the grid.
            TableCB.SelectedItem = Source.DataMap.Table;
            // No table selected, for example with an empty saved table name, so the grid is built
            // here with no columns.
            if (TableCB.SelectedIndex < 0)
            {
                FillGrid(string.Empty);
            }
        }

        private void TableCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillGrid(TableCB.Text);
        }

        private void FillGrid(string table)
        {
            string[] columns = new string[0];
            // Without a table or an open connection, columns stays empty and the grid still lists
            // every map field.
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
            NewOLEdbWizard wizard = new NewOLEdbWizard(true, true, Form1.AppDataDirectory + "\\Post-Back Data Maps\\");
            wizard.Owner = this;
            // Cancel or a blank name leaves the current source untouched.
            if (wizard.ShowDialog() == DialogResult.OK && wizard.DataSourceName.Trim().Length > 0)
            {
                // The old connection is closed before its settings are replaced; ShowDataSource
                // opens the new one.
                Source.CloseDbConnection();
                // Each data source has its own map: the one saved under its name, or a new one.
                Source.DataMap = new DbMapPostBack { Name = wizard.DataSourceName };
                Source.Load();
                // These are set after Load, so the wizard's choices replace any such values Load
                // may have set.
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
            // With no source chosen, nothing is saved and the dialog stays open.
            if (Source.Name.Length == 0)
            {
                MessageBox.Show("Please choose a data source.", Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            string table = TableCB.Text.Trim();
            // The map is updated before the check below, so a rejected OK leaves these edits in
            // memory but unsaved.
            Source.DataMap.Table = table;
            DataMapFormHelper.ReadMapGrid(MapGrid, Source.DataMap, table);
            Source.DataMap.bPounds = PoundsCB.Checked;
            Source.DataMap.PostmarkDateFormat = PostmarkDateFormatTB.Text.Trim();
            Source.DataMap.TransactionDateTimeFormat = TransactionDateTimeFormatTB.Text.Trim();
            Source.DataMap.SqlStatement = SqlStatementTB.Text.Trim();

            // Without a statement of its own, a record is written to the table by its ReferenceID.
            if (Source.DataMap.SqlStatement.Length == 0 && (table.Length == 0 || Source.DataMap.ReferenceID.Length == 0))
            {
                MessageBox.Show("Please choose the table and the column that holds the order number (ReferenceID), or enter an SQL statement.", Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // The map is saved before the profile is pointed at it by name, so the profile refers
            // to a saved map.
            Source.Save();
            Form1.ActiveProfile.PostBackDSN = Source.Name;
            DialogResult = DialogResult.OK;
        }
    }
}
