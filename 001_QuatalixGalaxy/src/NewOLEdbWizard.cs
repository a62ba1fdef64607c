using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Chooses the connection of a source or post-back data source: an ODBC data source name, or
    /// a database, spreadsheet or CSV/text file opened through OLE DB. The caller copies the
    /// results into its data source when the dialog returns OK.
    /// </summary>
    public partial class NewOLEdbWizard : Form
    {
        public string DataSourceName = string.Empty;
        /// <summary>"ODBC" or "OLEDB", the connection types the data sources open.</summary>
        public string DataSourceType = string.Empty;
        public string DatabasePath = string.Empty;
        public string DatabaseName = string.Empty;
        /// <summary>The ODBC driver, or the kind of file ("Microsoft Access", "Microsoft Excel", "Text/CSV File").</summary>
        public string DataBaseType = string.Empty;
        public string ConnectionString = string.Empty;
        public string Username = string.Empty;
        public string Password = string.Empty;
        public bool bSqlAuthentication = false;

        private string DataMapsFolder;
        private DataTable DataSourceNames = new DataTable();

        /// <param name="bAllowFiles">offer database files beside the ODBC data sources</param>
        /// <param name="bPostBack">the connection is the post-back target</param>
        /// <param name="dataMapsFolder">the folder the maps of this kind are saved in</param>
        public NewOLEdbWizard(bool bAllowFiles, bool bPostBack, string dataMapsFolder)
        {
            InitializeComponent();
            DataMapsFolder = dataMapsFolder;
            // Files are opened through the Jet and ACE OLE DB providers, which only Windows has.
            FileRB.Enabled = bAllowFiles && Environment.OSVersion.Platform == PlatformID.Win32NT;
            Text = bPostBack ? "Post-Back Data Source" : "Source Data Source";
        }

        private void NewOLEdbWizard_Load(object sender, EventArgs e)
        {
            // The ODBC driver manager lists the data sources. Without one the name is typed.
            try
            {
                DataSourceNames = new DSN().DSNs;
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                DataSourceNames = new DataTable();
            }
            foreach (DataRow row in DataSourceNames.Rows)
            {
                DsnCB.Items.Add(row["Name"].ToString());
            }
            OdbcRB.Checked = true;
        }

        private void OdbcRB_CheckedChanged(object sender, EventArgs e)
        {
            DsnCB.Enabled = OdbcRB.Checked;
            FileTB.Enabled = !OdbcRB.Checked;
            BrowseButton.Enabled = !OdbcRB.Checked;
            NameTB.Enabled = !OdbcRB.Checked;
        }

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Database and text files (*.mdb;*.accdb;*.xls;*.xlsx;*.csv;*.txt)|*.mdb;*.accdb;*.xls;*.xlsx;*.csv;*.txt|All files (*.*)|*.*";
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                FileTB.Text = dialog.FileName;
                if (NameTB.Text.Trim().Length == 0)
                {
                    NameTB.Text = Path.GetFileNameWithoutExtension(dialog.FileName);
                }
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            Username = UsernameTB.Text.Trim();
            Password = PasswordTB.Text;
            bSqlAuthentication = SqlAuthenticationCB.Checked;

            if (OdbcRB.Checked)
            {
                string name = DsnCB.Text.Trim();
                if (name.Length == 0)
                {
                    MessageBox.Show("Please choose an ODBC data source.", Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // The data sources open ODBC connections by the data source name ("DSN=name").
                DataSourceName = name;
                DataSourceType = "ODBC";
                DatabasePath = string.Empty;
                DatabaseName = string.Empty;
                DataBaseType = string.Empty;
                foreach (DataRow row in DataSourceNames.Rows)
                {
                    if (row["Name"].ToString() == name)
                    {
                        DataBaseType = row["Type"].ToString();
                    }
                }
                ConnectionString = "DSN=" + name;
            }
            else
            {
                string file = FileTB.Text.Trim();
                if (!File.Exists(file))
                {
                    MessageBox.Show("Please choose an existing database or text file.", Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                DataSourceName = (NameTB.Text.Trim().Length > 0) ? NameTB.Text.Trim() : Path.GetFileNameWithoutExtension(file);
                DataSourceType = "OLEDB";
                DatabasePath = Path.GetDirectoryName(file);
                DatabaseName = file;

                string extension = Path.GetExtension(file).ToLower();
                if (extension == ".csv" || extension == ".txt")
                {
                    // A text file is a table of the folder it is in.
                    DataBaseType = "Text/CSV File";
                    ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DatabasePath + ";Extended Properties=\"text;HDR=Yes;FMT=Delimited\"";
                }
                else if (extension == ".xls" || extension == ".xlsx")
                {
                    DataBaseType = "Microsoft Excel";
                    ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + file + ";Extended Properties=\"Excel 12.0;HDR=Yes\"";
                }
                else
                {
                    DataBaseType = "Microsoft Access";
                    ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + file;
                    if (Password.Length > 0)
                    {
                        ConnectionString += ";Jet OLEDB:Database Password=" + Password;
                    }
                }
            }

            if (DataMapFormHelper.GetMapNames(DataMapsFolder).Contains(DataSourceName) &&
                MessageBox.Show("A data map named \"" + DataSourceName + "\" already exists. Use this name anyway?", Form1.AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            DialogResult = DialogResult.OK;
        }
    }
}
