/*
 * Opens and closes a connection to the post-back database over ODBC or OLE DB, choosing the
 * provider from the data map's Type, and loads or saves that map through DataMap. Load must fill
 * the map before OpenDbConnection, because both connection paths build on the map's fields. Only
 * the connection field matching Type is used; any other Type opens nothing and reports Closed. A
 * failed open is shown to the user instead of being thrown, so callers check GetDbConnectionState
 * afterwards. Every connection string put on screen has its user name and password starred first.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// The database that shipment results are posted back to, described by DataMap. Like the
    /// source and customs data sources, every property passes straight through to DataMap, so
    /// this class keeps no copy of its own.
    /// </summary>
    public class PostBackDataSource
    {
        /// <summary>
        /// Stays non-null after a failed open and after CloseDbConnection, which disposes it but
        /// does not clear it.
        /// </summary>
        public OdbcConnection OdbcConn = null;
        public OleDbConnection OleDbConn = null;
        /// <summary>
        /// Created in the constructor, so the pass-through properties can be used at once.
        /// </summary>
        public DbMapPostBack DataMap;

        public String Name
        {
            get { return this.DataMap.Name; }
            set { this.DataMap.Name = value; }
        }
        public String Type
        {
            get { return this.DataMap.Type; }
            set { this.DataMap.Type = value; }
        }
        public String DbType
        {
            get { return this.DataMap.DbType; }
            set { this.DataMap.DbType = value; }
        }
        public String DbPath
        {
            get { return this.DataMap.DbPath; }
            set { this.DataMap.DbPath = value; }
        }
        public String DbName
        {
            get { return this.DataMap.DbName; }
            set { this.DataMap.DbName = value; }
        }
        public String DbConnectionString
        {
            get { return this.DataMap.DbConnectionString; }
            set { this.DataMap.DbConnectionString = value; }
        }
        public String Username
        {
            get { return this.DataMap.Username; }
            set { this.DataMap.Username = value; }
        }
        public String Password
        {
            get { return this.DataMap.Password; }
            set { this.DataMap.Password = value; }
        }
        public Boolean bSqlAuthentication
        {
            get { return this.DataMap.bSqlAuthentication; }
            set { this.DataMap.bSqlAuthentication = value; }
        }

        public PostBackDataSource()
        {
            this.DataMap = new DbMapPostBack();
        }

        /// <summary>
        /// Reads the post-back data map named Name from the Post-Back Data Maps folder.
        /// </summary>
        public void Load()
        {
            this.DataMap.GetMap();
        }

        public void Save()
        {
            this.DataMap.SaveMap();
        }

        public void OpenDbConnection()
        {
            // Type is compared exactly, so a value such as "odbc" in another case opens no
            // connection.
            if (this.Type == "ODBC")
            {
                this.OpenOdbcConnection();
            }
            else if (this.Type == "OLEDB")
            {
                this.OpenOleDbConnection();
            }
        }

        public void CloseDbConnection()
        {
            if (this.Type == "ODBC")
            {
                // The disposed object is kept here, and GetDbConnectionState then reads its State.
                if (this.OdbcConn != null)
                {
                    this.OdbcConn.Close();
                    this.OdbcConn.Dispose();
                }
            }
            else if (this.Type == "OLEDB" && this.OleDbConn != null)
            {
                this.OleDbConn.Close();
                this.OleDbConn.Dispose();
            }
        }

        public ConnectionState GetDbConnectionState()
        {
            if (this.Type == "ODBC")
            {
                if (this.OdbcConn != null)
                {
                    return this.OdbcConn.State;
                }
            }
            else if (this.Type == "OLEDB" && this.OleDbConn != null)
            {
                return this.OleDbConn.State;
            }
            // Reached when Type matches neither provider or the matching connection was never
            // created.
            return ConnectionState.Closed;
        }

        private void OpenOdbcConnection()
        {
            // Built from the map, for example Name "Orders", Username "ship" and Password "pw"
            // give "DSN=Orders;uid=ship;pwd=pw"; Username and Password must be non-null, as their
            // Length is read.
            string connectionString = "DSN=" + this.DataMap.Name;
            if (this.DataMap.Username.Length > 0)
            {
                connectionString += ";uid=" + this.DataMap.Username;
            }
            if (this.DataMap.Password.Length > 0)
            {
                connectionString += ";pwd=" + this.DataMap.Password;
            }
            // Masked before either the diagnostic box or the error box can show it; the unmasked
            // string is only handed to the driver.
            string shownConnectionString = MaskCredentials(connectionString);
            if (Form1.ActiveProfilePostBackOptions.bSourceDbDiag)
            {
                MessageBox.Show("Database Connection string:\n" + shownConnectionString, Form1.AppTitle + " Diagnostic Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            try
            {
                this.OdbcConn = new OdbcConnection(connectionString);
                // Gives the connection up to 300 seconds to open before failing.
                this.OdbcConn.ConnectionTimeout = 300;
                this.OdbcConn.Open();
            }
            catch (OdbcException ex)
            {
                // On failure the connection object is left in place but not open, so callers
                // check GetDbConnectionState rather than the field.
                Cursor.Current = Cursors.Default;
                // LastError keeps the masked string, so the profile's error holds no credentials.
                Form1.ActiveProfile.LastError = shownConnectionString;
                new SLK.Utilities.DetailMessageBox("Could not connect to the post-back database.", "Connection String: " + Form1.ActiveProfile.LastError + "\r\n\r\n" + ex.ToString(), Form1.AppTitle).ShowDialog();
            }
        }

        private void OpenOleDbConnection()
        {
            string shownConnectionString = MaskCredentials(this.DataMap.DbConnectionString);
            if (Form1.ActiveProfilePostBackOptions.bSourceDbDiag)
            {
                MessageBox.Show("Database Connection string:\n" + shownConnectionString, Form1.AppTitle + " Diagnostic Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            try
            {
                // The stored connection string is used as it is; Username and Password are not
                // added to it here and only take part in masking.
                this.OleDbConn = new OleDbConnection(this.DataMap.DbConnectionString);
                this.OleDbConn.Open();
            }
            catch (OleDbException ex)
            {
                Cursor.Current = Cursors.Default;
                Form1.ActiveProfile.LastError = shownConnectionString;
                new SLK.Utilities.DetailMessageBox("Could not connect to the post-back database.", "Connection String: " + Form1.ActiveProfile.LastError + "\r\n\r\n" + ex.ToString(), Form1.AppTitle).ShowDialog();
            }
        }

        /// <summary>
        /// The connection string as shown to the user: the user name and password are starred.
        /// </summary>
        private string MaskCredentials(string connectionString)
        {
            // A null connection string is treated as empty, so masking never fails on it.
            string shown = connectionString ?? string.Empty;
            if (this.DataMap.Username.Length > 0)
            {
                // Replace stars every occurrence, not only the uid value: with Username "ship" and
                // Name "shipping", "DSN=shipping;uid=ship" becomes "DSN=****ping;uid=****".
                shown = shown.Replace(this.DataMap.Username, new string('*', this.DataMap.Username.Length));
            }
            if (this.DataMap.Password.Length > 0)
            {
                // Runs after the user name is starred, so a password that contains the user name
                // is only partly matched and may stay partly visible.
                shown = shown.Replace(this.DataMap.Password, new string('*', this.DataMap.Password.Length));
            }
            return shown;
        }
    }
}
