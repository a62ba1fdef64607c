using System;
using System.Data;
using System.Data.Odbc;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Lists the tables of an ODBC data source.
    /// </summary>
    public class CRODBCHelper
    {
        public string ConnectString = string.Empty;
        public DataTable TablesDataTable;
        public string ErrorMessage = string.Empty;
        public int ErrorCode;

        /// <summary>
        /// Fills TablesDataTable with the TABLE_NAME and TABLE_TYPE of every table and view; false
        /// when the data source could not be read, with the reason in ErrorMessage and ErrorCode.
        /// </summary>
        public bool BuildTablesDataTable()
        {
            try
            {
                using (OdbcConnection connection = new OdbcConnection(ConnectString))
                {
                    connection.Open();
                    TablesDataTable = connection.GetSchema("Tables");
                }
                return true;
            }
            catch (OdbcException e)
            {
                ErrorMessage = e.Message;
                ErrorCode = e.Errors.Count > 0 ? e.Errors[0].NativeError : e.ErrorCode;
                return false;
            }
            catch (Exception e)
            {
                ErrorMessage = e.Message;
                ErrorCode = -1;
                return false;
            }
        }
    }
}
