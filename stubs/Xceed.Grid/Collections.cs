// Stand-in for Xceed.Grid (namespace Xceed.Grid.Collections): the lists the grid hands out
// (columns, cells, rows, selected rows, sorted columns). Written for this project from its callers.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Xceed.Grid.Collections
{
    public class ReadOnlyDataRowList : ReadOnlyCollection<DataRow>
    {
        internal ReadOnlyDataRowList(IList<DataRow> rows) : base(rows)
        {
        }
    }

    public class CellList : ReadOnlyCollection<Cell>
    {
        internal CellList(IList<Cell> cells) : base(cells)
        {
        }

        // The cell of the column with this field name, or null.
        public Cell this[string fieldName]
        {
            get
            {
                foreach (Cell cell in this)
                    if (cell.FieldName == fieldName)
                        return cell;
                return null;
            }
        }
    }

    public class ColumnList : Collection<Column>
    {
        private readonly GridControl grid;

        internal ColumnList(GridControl grid) => this.grid = grid;

        // The column with this field name, or null.
        public Column this[string fieldName]
        {
            get
            {
                foreach (Column column in this)
                    if (column.FieldName == fieldName)
                        return column;
                return null;
            }
        }

        protected override void InsertItem(int index, Column item)
        {
            int last = -1;
            foreach (Column column in this)
                last = System.Math.Max(last, column.visibleIndex);
            if (item.visibleIndex < 0)
                item.visibleIndex = last + 1;
            item.grid = grid;
            base.InsertItem(index, item);
            grid.ColumnsChanged();
        }

        protected override void RemoveItem(int index)
        {
            Column item = this[index];
            grid.SortedColumns.Set(item, false);
            item.grid = null;
            base.RemoveItem(index);
            grid.ColumnsChanged();
        }

        protected override void ClearItems()
        {
            grid.SortedColumns.Clear();
            foreach (Column column in this)
                column.grid = null;
            base.ClearItems();
            grid.ColumnsChanged();
        }
    }

    // The columns the rows are sorted by, first key first.
    public class SortedColumnList : ReadOnlyCollection<Column>
    {
        private readonly GridControl grid;

        internal SortedColumnList(GridControl grid) : base(new List<Column>()) => this.grid = grid;

        public void Clear()
        {
            foreach (Column column in this)
                column.sortDirection = SortDirection.None;
            Items.Clear();
            grid.Resort();
        }

        internal void Set(Column column, bool sorted)
        {
            if (sorted && !Items.Contains(column))
                Items.Add(column);
            else if (!sorted)
                Items.Remove(column);
            grid.Resort();
        }
    }

    public class RowList : Collection<Row>
    {
        private readonly GridControl grid;

        internal RowList(GridControl grid) => this.grid = grid;

        protected override void InsertItem(int index, Row item)
        {
            item.grid = grid;
            base.InsertItem(index, item);
        }
    }

    // The selected data rows, in the order they were selected.
    public class SelectedRowList : ReadOnlyCollection<Row>
    {
        internal SelectedRowList(List<Row> rows) : base(rows)
        {
        }

        public void Add(Row row) => row.IsSelected = true;

        public void Clear()
        {
            foreach (Row row in this.ToArray())
                row.IsSelected = false;
        }
    }
}
