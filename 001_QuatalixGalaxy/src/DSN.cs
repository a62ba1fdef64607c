using System;
using System.Text;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Data Source Name (DSN) class
    /// </summary>
    public class DSN
    {
	    //ODBC Constants
	    const long SQL_SUCCESS = 0;
	    /// <summary>
	    /// Compared against the int returned by SQLAllocEnv, which is widened to long. Any other
	    /// value, success or warning, is taken as a usable environment.
	    /// </summary>
	    const long SQL_ERROR = -1;
	    /// <summary>
	    /// Asks the driver manager for the next data source after the previous call. A new
	    /// environment starts from the first entry in the list.
	    /// </summary>
	    const int SQL_FETCH_NEXT = 1;

        /// <summary>
        /// API Solution to locate DSN names, so that one may connect to a database.
        /// </summary>
        /// <param name="EnvironmentHandle">Environment Handle</param>
        /// <param name="Direction">Direction</param>
        /// <param name="ServerName">Server Name</param>
        /// <param name="BufferLength1">Buffer Length 1</param>
        /// <param name="NameLength1Ptr">Name Length 1 Pointer</param>
        /// <param name="Description">Description</param>
        /// <param name="BufferLength2">Buffer Length 2</param>
        /// <param name="NameLength2Ptr">Name Length 2 Pointer</param>
        /// <returns>value as SHORT</returns>
        [System.Runtime.InteropServices.DllImport("ODBC32.DLL", EntryPoint = "SQLDataSources", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern short SQLDataSources(IntPtr EnvironmentHandle, short Direction, System.Text.StringBuilder ServerName, short BufferLength1, ref short NameLength1Ptr, System.Text.StringBuilder Description, short BufferLength2, ref short NameLength2Ptr);

        /// <summary>
        /// API Solution to allocate an environment
        /// </summary>
        /// <param name="env">Environment</param>
        /// <returns>value as INTEGER</returns>
        [System.Runtime.InteropServices.DllImport("ODBC32.DLL", EntryPoint = "SQLAllocEnv", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int SQLAllocEnv(ref IntPtr env);

        /// <summary>
        /// API Solution to free up the environment.
        /// </summary>
        /// <param name="hEnv">Environment Handle</param>
        /// <returns>value as INTEGER</returns>
        [System.Runtime.InteropServices.DllImport("ODBC32.DLL", EntryPoint = "SQLFreeEnv", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        private static extern int SQLFreeEnv(IntPtr hEnv);

        /// <summary>
        /// DataTable containing DSN Names and Type
        /// </summary>
        private System.Data.DataTable _DSNs = new System.Data.DataTable();

        /// <summary>
        /// Constructor
        /// </summary>
        public DSN()
        {
            // Get DSNs
            GetDSNs();
        }

        /// <summary>
        /// Get DSNs
        /// </summary>
        private void GetDSNs()
        {
            //Columns
            System.Data.DataColumn col;
            //Rows
            System.Data.DataRow row;
            //Return Code
            short colCount;
            //Length1
            short length1 = 0;
            //Length2
            short length2 = 0;
            //ServerName
            System.Text.StringBuilder serverName;
            //Description
            System.Text.StringBuilder description;
            //Connection String
            string dsn;
            //Environment Handle
            IntPtr environment = IntPtr.Zero;
            //Clear the table
            _DSNs.Clear();
            //Create Name Column
            col = new System.Data.DataColumn();
            // Both columns hold strings and are read-only, so callers of DSNs cannot edit the
            // listed sources through the table.
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "Name";
            col.ReadOnly = true;
            _DSNs.Columns.Add(col);
            //Create Type Column
            col = new System.Data.DataColumn();
            // "Type" holds the driver description that SQLDataSources returns. The row stores the
            // StringBuilder, and the DataTable converts it to a string when the value is set.
            col.DataType = System.Type.GetType("System.String");
            col.ColumnName = "Type";
            col.ReadOnly = true;
            _DSNs.Columns.Add(col);
            //Allocate Environment
            if (SQLAllocEnv(ref environment) != SQL_ERROR)
            {
                // Runs at least once. The loop ends on the first return code that is not
                // SQL_SUCCESS, including the "no more data" code once the last source has been
                // read. If the first call fails, its output is still examined once before the loop
                // stops.
                do
                {
                    //Create ServerName String
                    serverName = new System.Text.StringBuilder(1024);
                    //Create Description String
                    description = new System.Text.StringBuilder(1024);
                    //Retrieve DSN
                    colCount = SQLDataSources(environment, SQL_FETCH_NEXT, serverName, (short)1024, ref length1, description, (short)1024, ref length2);
                    // Every pass allocates fresh 1024-character builders, so this test never
                    // fails. Each name is judged only by the length and content checks below.
                    if (serverName != null)
                    {
                        //Limit serverName String length to length1
                        serverName.Length = length1;
                        //Retrieve serverName String
                        dsn = serverName.ToString();
                        //Test if dsn is an empty string
                        if (dsn.Length > 0 && dsn != new string(' ', 1024) && dsn.Replace("\0", "").Length > 0)
                        {
                            // Create Row
                            row = _DSNs.NewRow();
                            // Set Name
                            row["Name"] = dsn;
                            // Set Type
                            row["Type"] = description;
                            // Add the row to the DataTable
                            _DSNs.Rows.Add(row);
                        }
                    }
                }
                while (colCount == SQL_SUCCESS);
                //Free the environment
                SQLFreeEnv(environment);
            }
        }

        /// <summary>
        /// DataTable containing DSN Names and Type
        /// </summary>
        /// <returns>Value as DataTable</returns>
        public System.Data.DataTable DSNs
        {
            // Returns the table built once by the constructor. Data sources added or removed later
            // are not shown until a new DSN object is created.
            get
            {
                // The same instance is handed to every caller, so rows changed or cleared by one
                // caller are seen by all the others.
                return _DSNs;
            }
        }
    }
}
