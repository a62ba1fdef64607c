using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// A connection to the worksheet open in a running Microsoft Excel, used as an order data
    /// source. UpdateValues attaches to Excel's active sheet and reads the size of its used range;
    /// when Excel is not running (or there is no COM, as under Mono) SuccessfulConnection is false.
    /// Rows and columns count from 1, as in Excel.
    /// </summary>
    public class ExcelInteropConnection
    {
        public Worksheet xlWorksheet = null;
        public Range xlRange = null;

        private bool m_successfulconnection = false;
        private bool m_isediting = false;
        private int m_totalrows = 0;
        private int m_totalcolumns = 0;

        /// <summary>
        /// With connectNow the connection is made at once, so SuccessfulConnection can be read
        /// straight away.
        /// </summary>
        public ExcelInteropConnection(bool connectNow)
        {
            if (connectNow)
            {
                UpdateValues();
            }
        }

        public bool SuccessfulConnection
        {
            get { return m_successfulconnection; }
        }

        /// <summary>
        /// True while a cell is being edited in Excel; the sheet cannot be read then.
        /// </summary>
        public bool IsEditing
        {
            get { return m_isediting; }
        }

        /// <summary>
        /// Rows in the used range; the first of them is sheet row xlRange.Row.
        /// </summary>
        public int TotalRows
        {
            get { return m_totalrows; }
        }

        public int TotalColumns
        {
            get { return m_totalcolumns; }
        }

        /// <summary>
        /// Attaches again to Excel's active worksheet and reads its used range.
        /// </summary>
        public void UpdateValues()
        {
            m_successfulconnection = false;
            m_isediting = false;
            m_totalrows = 0;
            m_totalcolumns = 0;
            xlWorksheet = null;
            xlRange = null;

            try
            {
                object application = Marshal.GetActiveObject("Excel.Application");
                m_isediting = IsApplicationEditing(application);

                object sheet = GetProperty(application, "ActiveSheet");
                if (sheet == null) return;
                object usedRange = GetProperty(sheet, "UsedRange");

                xlWorksheet = (Worksheet)sheet;
                xlRange = (Range)usedRange;
                m_totalrows = Convert.ToInt32(GetProperty(GetProperty(usedRange, "Rows"), "Count"));
                m_totalcolumns = Convert.ToInt32(GetProperty(GetProperty(usedRange, "Columns"), "Count"));
                m_successfulconnection = true;
            }
            catch
            {
                // Excel is not running, has no workbook open, or COM is not available.
                m_successfulconnection = false;
            }
        }

        /// <summary>
        /// The sheet rows of the used range whose cell in the data map's column holds the value
        /// (compared as trimmed text, ignoring case). The column is the number that starts a data
        /// map entry such as "3:Column C (Order):".
        /// </summary>
        public List<int> RowsWithValue(string dataMapColumn, string value)
        {
            List<int> rows = new List<int>();
            if (!m_successfulconnection || xlRange == null) return rows;

            int column;
            string columnText = (dataMapColumn ?? string.Empty).Split(':')[0].Trim();
            if (!int.TryParse(columnText, out column) || column < 1) return rows;

            string wanted = (value ?? string.Empty).Trim();
            int firstRow = xlRange.Row;
            for (int i = firstRow; i <= firstRow + m_totalrows - 1; i++)
            {
                object cell = xlWorksheet.Cells[i, column].Value2;
                if (cell != null && string.Equals(Convert.ToString(cell).Trim(), wanted, StringComparison.OrdinalIgnoreCase))
                {
                    rows.Add(i);
                }
            }
            return rows;
        }

        /// <summary>
        /// The Excel name of a column number: 1 gives "A", 26 "Z", 27 "AA". Numbers below 1 give
        /// an empty string.
        /// </summary>
        public static string ExcelColumnIndexToName(int index)
        {
            string name = string.Empty;
            while (index > 0)
            {
                int remainder = (index - 1) % 26;
                name = (char)('A' + remainder) + name;
                index = (index - remainder - 1) / 26;
            }
            return name;
        }

        private static object GetProperty(object target, string name)
        {
            return target.GetType().InvokeMember(name, BindingFlags.GetProperty, null, target, null);
        }

        /// <summary>
        /// Excel refuses to change Interactive while a cell is being edited, so a failed toggle
        /// means it is in edit mode.
        /// </summary>
        private static bool IsApplicationEditing(object application)
        {
            try
            {
                object interactive = GetProperty(application, "Interactive");
                application.GetType().InvokeMember("Interactive", BindingFlags.SetProperty, null, application, new object[] { false });
                application.GetType().InvokeMember("Interactive", BindingFlags.SetProperty, null, application, new object[] { interactive });
                return false;
            }
            catch
            {
                return true;
            }
        }
    }
}
