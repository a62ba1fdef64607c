using System;
using System.Data;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Chooses the ODBC data source of a Mail Order Manager database and its version. Form1's
    /// CreateMomSettings builds the order lookup, batch print and post-back maps from the results.
    /// </summary>
    public partial class MomSetupWizard : Form
    {
        public string DataSourceName = string.Empty;
        public string Type = "ODBC";
        public string DatabasePath = string.Empty;
        public string DatabaseName = string.Empty;
        public string DatabaseType = string.Empty;
        public string ConnectionString = string.Empty;
        public string Username = string.Empty;
        public string Password = string.Empty;
        public bool bSqlAuthentication = false;
        /// <summary>1: newer versions, whose order column is "order"; 0: older ones with "orderno".</summary>
        public int MomType = 1;

        private DataTable DataSourceNames = new DataTable();

        public MomSetupWizard()
        {
            InitializeComponent();
        }

        private void MomSetupWizard_Load(object sender, EventArgs e)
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
            NewVersionRB.Checked = true;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            DataSourceName = DsnCB.Text.Trim();
            if (DataSourceName.Length == 0)
            {
                MessageBox.Show("Please choose the ODBC data source of your Mail Order Manager database.", Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            Type = "ODBC";
            DatabaseType = string.Empty;
            foreach (DataRow row in DataSourceNames.Rows)
            {
                if (row["Name"].ToString() == DataSourceName)
                {
                    DatabaseType = row["Type"].ToString();
                }
            }
            Username = UsernameTB.Text.Trim();
            Password = PasswordTB.Text;
            ConnectionString = "DSN=" + DataSourceName;
            MomType = NewVersionRB.Checked ? 1 : 0;
            DialogResult = DialogResult.OK;
        }
    }
}
