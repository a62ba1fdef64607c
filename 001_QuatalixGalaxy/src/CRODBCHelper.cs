/*
 * Reads the list of tables from an ODBC data source by calling the native driver manager directly.
 * The caller sets ConnectString, calls BuildTablesDataTable, then reads TablesDataTable on success
 * or ErrorMessage and ErrorCode on failure. Inside, an environment, a connection and a statement
 * handle are allocated in that order, and the finally block frees whatever was obtained in
 * reverse.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Text;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Lists the tables of an ODBC data source through the driver manager's SQLTables, as DSN
    /// lists the data sources through SQLDataSources.
    /// </summary>
    public class CRODBCHelper
    {
        /// <summary>
        /// Passed unchanged with no window and no prompting, so it must hold everything the driver
        /// needs.
        /// </summary>
        public string ConnectString = string.Empty;
        /// <summary>
        /// Assigned only once SQLTables succeeds, so after a failed call it still holds its earlier
        /// value, null at first.
        /// </summary>
        public DataTable TablesDataTable;
        public string ErrorMessage = string.Empty;
        /// <summary>
        /// The driver's native error, or -1 when the ODBC library or one of its functions cannot be
        /// loaded.
        /// </summary>
        public int ErrorCode;

        const short SQL_SUCCESS = 0;
        const short SQL_SUCCESS_WITH_INFO = 1;
        const short SQL_C_CHAR = 1;
        const ushort SQL_DROP = 1;
        const ushort SQL_DRIVER_NOPROMPT = 0;

        [DllImport("ODBC32.DLL", CharSet = CharSet.Ansi)]
        private static extern short SQLAllocEnv(ref IntPtr env);
        [DllImport("ODBC32.DLL")]
        private static extern short SQLAllocConnect(IntPtr env, ref IntPtr dbc);
        [DllImport("ODBC32.DLL", CharSet = CharSet.Ansi)]
        private static extern short SQLDriverConnect(IntPtr dbc, IntPtr window, string connectString, short length, StringBuilder outString, short outLength, ref short outLengthPtr, ushort completion);
        [DllImport("ODBC32.DLL")]
        private static extern short SQLAllocStmt(IntPtr dbc, ref IntPtr stmt);
        [DllImport("ODBC32.DLL", CharSet = CharSet.Ansi)]
        private static extern short SQLTables(IntPtr stmt, string catalog, short catalogLength, string schema, short schemaLength, string table, short tableLength, string type, short typeLength);
        [DllImport("ODBC32.DLL")]
        private static extern short SQLFetch(IntPtr stmt);
        [DllImport("ODBC32.DLL", CharSet = CharSet.Ansi)]
        private static extern short SQLGetData(IntPtr stmt, ushort column, short targetType, StringBuilder value, IntPtr bufferLength, ref IntPtr indicator);
        [DllImport("ODBC32.DLL", CharSet = CharSet.Ansi)]
        private static extern short SQLError(IntPtr env, IntPtr dbc, IntPtr stmt, StringBuilder state, ref int nativeError, StringBuilder message, short messageLength, ref short messageLengthPtr);
        [DllImport("ODBC32.DLL")]
        private static extern short SQLFreeStmt(IntPtr stmt, ushort option);
        [DllImport("ODBC32.DLL")]
        private static extern short SQLDisconnect(IntPtr dbc);
        [DllImport("ODBC32.DLL")]
        private static extern short SQLFreeConnect(IntPtr dbc);
        [DllImport("ODBC32.DLL")]
        private static extern short SQLFreeEnv(IntPtr env);

        /// <summary>
        /// Fills TablesDataTable with the TABLE_SCHEMA, TABLE_NAME and TABLE_TYPE of every table and
        /// view; false when the data source could not be read, with the reason in ErrorMessage and
        /// ErrorCode.
        /// </summary>
        public bool BuildTablesDataTable()
        {
            IntPtr env = IntPtr.Zero, dbc = IntPtr.Zero, stmt = IntPtr.Zero;
            bool connected = false;
            try
            {
                // Short-circuiting means a failed environment allocation leaves dbc zero, which
                // Failed and the cleanup both accept.
                if (!Succeeded(SQLAllocEnv(ref env)) || !Succeeded(SQLAllocConnect(env, ref dbc)))
                {
                    return Failed(env, dbc, stmt);
                }
                short length = 0;
                // The 1024-character buffer receives the completed connection string, which is not
                // used afterwards.
                connected = Succeeded(SQLDriverConnect(dbc, IntPtr.Zero, ConnectString, (short)ConnectString.Length, new StringBuilder(1024), 1024, ref length, SQL_DRIVER_NOPROMPT));
                // Null patterns of length 0 apply no filter, so every object the driver reports is
                // returned and TABLE_TYPE distinguishes them.
                if (!connected || !Succeeded(SQLAllocStmt(dbc, ref stmt)) || !Succeeded(SQLTables(stmt, null, 0, null, 0, null, 0, null, 0)))
                {
                    return Failed(env, dbc, stmt);
                }

                TablesDataTable = new DataTable("Tables");
                TablesDataTable.Columns.Add("TABLE_SCHEMA");
                TablesDataTable.Columns.Add("TABLE_NAME");
                TablesDataTable.Columns.Add("TABLE_TYPE");
                // The loop ends at the first result that is not a success, which includes the
                // no-more-rows result.
                while (Succeeded(SQLFetch(stmt)))
                {
                    // SQLTables' result columns: catalog, schema, name, type, remarks
                    TablesDataTable.Rows.Add(GetString(stmt, 2), GetString(stmt, 3), GetString(stmt, 4));
                }
                return true;
            }
            catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
            {
                ErrorMessage = e.Message;
                ErrorCode = -1;
                return false;
            }
            finally
            {
                if (stmt != IntPtr.Zero) SQLFreeStmt(stmt, SQL_DROP);
                // Disconnect only runs after a successful connect; the connection handle is freed
                // either way.
                if (connected) SQLDisconnect(dbc);
                if (dbc != IntPtr.Zero) SQLFreeConnect(dbc);
                if (env != IntPtr.Zero) SQLFreeEnv(env);
            }
        }

        private static bool Succeeded(short result)
        {
            // Success with info, such as a truncation warning, counts as success.
            return result == SQL_SUCCESS || result == SQL_SUCCESS_WITH_INFO;
        }

        /// <summary> the column's text, empty where it is null </summary>
        private static string GetString(IntPtr stmt, ushort column)
        {
            // Values longer than the buffer come back truncated.
            StringBuilder value = new StringBuilder(1024);
            IntPtr indicator = IntPtr.Zero;
            // A negative indicator marks a null column; it is an IntPtr to match the native
            // pointer-sized length type.
            if (!Succeeded(SQLGetData(stmt, column, SQL_C_CHAR, value, (IntPtr)value.Capacity, ref indicator)) || indicator.ToInt64() < 0)
            {
                return string.Empty;
            }
            return value.ToString();
        }

        /// <summary> keeps the driver manager's message for the last failed call </summary>
        private bool Failed(IntPtr env, IntPtr dbc, IntPtr stmt)
        {
            // The state buffer holds a five-character SQLSTATE plus its terminator; the result
            // reads like "[xxxxx] driver text".
            StringBuilder state = new StringBuilder(6), message = new StringBuilder(1024);
            int nativeError = 0;
            short length = 0;
            // The most specific non-zero handle is reported, statement before connection before
            // environment. The return code is ignored, so a failed lookup leaves both parts empty.
            SQLError(env, dbc, stmt, state, ref nativeError, message, (short)message.Capacity, ref length);
            ErrorMessage = "[" + state + "] " + message;
            ErrorCode = nativeError;
            return false;
        }
    }
}
