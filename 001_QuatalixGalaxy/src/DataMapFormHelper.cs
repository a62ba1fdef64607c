using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// What the source, post-back and customs map forms share: the tables and columns of an open
    /// connection, and the grid that pairs each field of a map with a column of its table. Map
    /// fields hold "Table:Column", the form the data sources strip again before they query.
    /// </summary>
    internal static class DataMapFormHelper
    {
        /// <summary>
        /// The names of the data maps saved in a maps folder, one "Data Map.xml" a sub-folder, as
        /// the maps themselves find them: the Name of the file's first row.
        /// </summary>
        public static List<string> GetMapNames(string mapsFolder)
        {
            List<string> names = new List<string>();
            if (!Directory.Exists(mapsFolder))
            {
                return names;
            }

            foreach (string folder in Directory.GetDirectories(mapsFolder))
            {
                string file = Path.Combine(folder, "Data Map.xml");
                if (!File.Exists(file))
                {
                    continue;
                }
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(file);
                    XmlNode row = doc.DocumentElement.FirstChild;
                    if (row != null && row["Name"] != null && row["Name"].InnerText.Trim().Length > 0)
                    {
                        names.Add(row["Name"].InnerText.Trim());
                    }
                }
                catch (XmlException)
                {
                    // A damaged map file is left out of the list.
                }
            }
            return names;
        }

        /// <summary>
        /// The user tables and views of an open connection, or of any ODBC connection, which lists
        /// them through its connection string; "schema.table" where the database names a schema.
        /// </summary>
        public static string[] GetTableNames(DbConnection connection)
        {
            List<string> names = new List<string>();
            if (connection == null || (connection.State != ConnectionState.Open && !(connection is System.Data.Odbc.OdbcConnection)))
            {
                return names.ToArray();
            }

            DataTable tables;
            if (connection is System.Data.Odbc.OdbcConnection)
            {
                CRODBCHelper odbc = new CRODBCHelper();
                odbc.ConnectString = connection.ConnectionString;
                if (!odbc.BuildTablesDataTable())
                {
                    throw new DataException(odbc.ErrorMessage);
                }
                tables = odbc.TablesDataTable;
            }
            else
            {
                tables = connection.GetSchema("Tables");
            }
            string schemaColumn = "TABLE_SCHEMA";
            foreach (DataRow row in tables.Rows)
            {
                string type = tables.Columns.Contains("TABLE_TYPE") ? row["TABLE_TYPE"].ToString() : "TABLE";
                if (type.StartsWith("SYSTEM") || type == "ACCESS TABLE")
                {
                    continue;
                }
                string schema = tables.Columns.Contains(schemaColumn) ? row[schemaColumn].ToString() : string.Empty;
                names.Add(schema.Length > 0 ? schema + "." + row["TABLE_NAME"] : row["TABLE_NAME"].ToString());
            }
            return names.ToArray();
        }

        /// <summary>
        /// The column names of a table, read from the schema of a select that returns no rows.
        /// </summary>
        public static string[] GetColumnNames(DbConnection connection, string dbType, string table)
        {
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = Utilities.MakeSchemaSelectStatement(dbType, table);
                using (DbDataReader reader = command.ExecuteReader(CommandBehavior.SchemaOnly))
                {
                    string[] names = new string[reader.FieldCount];
                    for (int i = 0; i < names.Length; i++)
                    {
                        names[i] = reader.GetName(i);
                    }
                    return names;
                }
            }
        }

        /// <summary>
        /// One grid row for each named string field of the map: the field name, and the column it
        /// is mapped to, chosen from the table's columns (blank: not mapped).
        /// </summary>
        public static void FillMapGrid(DataGridView grid, object map, string[] fields, string table, string[] columns)
        {
            DataGridViewComboBoxColumn columnColumn = (DataGridViewComboBoxColumn)grid.Columns[1];
            columnColumn.Items.Clear();
            columnColumn.Items.Add(string.Empty);
            foreach (string column in columns)
            {
                columnColumn.Items.Add(column);
            }

            grid.Rows.Clear();
            foreach (string field in fields)
            {
                string value = (string)map.GetType().GetField(field).GetValue(map);
                string column = (table.Length > 0 && value.StartsWith(table + ":")) ? value.Substring(table.Length + 1) : value;
                // A column the table no longer lists is kept, so opening the form loses no mapping.
                if (!columnColumn.Items.Contains(column))
                {
                    columnColumn.Items.Add(column);
                }
                grid.Rows.Add(field, column);
            }
        }

        /// <summary>
        /// Writes the grid back into the map's fields as "Table:Column", or plain column names
        /// when there is no table (spreadsheets read through Excel).
        /// </summary>
        public static void ReadMapGrid(DataGridView grid, object map, string table)
        {
            grid.EndEdit();
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row.IsNewRow)
                {
                    continue;
                }
                string column = Convert.ToString(row.Cells[1].Value);
                string value = (column.Length == 0) ? string.Empty : ((table.Length > 0) ? table + ":" + column : column);
                map.GetType().GetField((string)row.Cells[0].Value).SetValue(map, value);
            }
        }
    }
}
