// Stand-in for Microsoft Excel interop (Microsoft.Office.Interop.Excel): a worksheet that holds its
// cell values in memory, with no Excel behind it. Cells[row, column] and get_Range("A1", "C4")
// give ranges (rows and columns count from 1, as in Excel); a range's Value2 reads or writes its
// cells: one cell gives its value, several give a 1-based object[,], and writing a value to a
// range sets every cell in it.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlRangeValueDataType
    {
        xlRangeValueDefault = 10,
    }

    public class Worksheet
    {
        internal readonly Dictionary<long, object> Values = new Dictionary<long, object>();

        public Range Cells
        {
            get { return new Range(this, 1, 1, int.MaxValue, int.MaxValue); }
        }

        public Range get_Range(string Cell1, string Cell2)
        {
            int row1, column1, row2, column2;
            ParseCell(Cell1, out row1, out column1);
            ParseCell(Cell2, out row2, out column2);
            return new Range(this, Math.Min(row1, row2), Math.Min(column1, column2), Math.Max(row1, row2), Math.Max(column1, column2));
        }

        // "B12" or "$B$12": the letters are the column (A = 1), the digits the row.
        private static void ParseCell(string cell, out int row, out int column)
        {
            cell = cell.Replace("$", string.Empty).ToUpperInvariant();
            int i = 0;
            column = 0;
            while (i < cell.Length && cell[i] >= 'A' && cell[i] <= 'Z')
                column = column * 26 + (cell[i++] - 'A' + 1);
            row = int.Parse(cell.Substring(i));
            if (column == 0 || row == 0)
                throw new ArgumentException("Not a cell reference: " + cell);
        }
    }

    public class Range
    {
        private readonly Worksheet _sheet;
        private readonly int _column, _lastRow, _lastColumn;

        internal Range(Worksheet sheet, int row, int column, int lastRow, int lastColumn)
        {
            _sheet = sheet;
            Row = row;
            _column = column;
            _lastRow = lastRow;
            _lastColumn = lastColumn;
        }

        public int Row { get; private set; }

        // The cell at (row, column) counted from this range's first cell.
        public Range this[int RowIndex, int ColumnIndex]
        {
            get
            {
                int row = Row + RowIndex - 1, column = _column + ColumnIndex - 1;
                return new Range(_sheet, row, column, row, column);
            }
        }

        public object Value2
        {
            get
            {
                if (Row == _lastRow && _column == _lastColumn)
                    return Get(Row, _column);
                object[,] values = (object[,])Array.CreateInstance(typeof(object), new[] { _lastRow - Row + 1, _lastColumn - _column + 1 }, new[] { 1, 1 });
                for (int r = Row; r <= _lastRow; r++)
                    for (int c = _column; c <= _lastColumn; c++)
                        values[r - Row + 1, c - _column + 1] = Get(r, c);
                return values;
            }
            set
            {
                for (int r = Row; r <= _lastRow; r++)
                    for (int c = _column; c <= _lastColumn; c++)
                    {
                        if (value == null)
                            _sheet.Values.Remove(Key(r, c));
                        else
                            _sheet.Values[Key(r, c)] = value;
                    }
            }
        }

        // The values are kept as they were written, so every value type reads like Value2.
        public object get_Value(object RangeValueDataType)
        {
            return Value2;
        }

        private object Get(int row, int column)
        {
            object value;
            _sheet.Values.TryGetValue(Key(row, column), out value);
            return value;
        }

        private static long Key(int row, int column)
        {
            return ((long)row << 32) | (uint)column;
        }
    }
}
