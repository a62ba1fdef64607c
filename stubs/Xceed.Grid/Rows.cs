// Stand-in for Xceed.Grid: the grid's rows. A DataRow shows one object of the bound list; the
// grid's DataRowTemplate is a DataRow whose cell and row events are raised for every data row.
// Written for this project from its callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Xceed.Grid.Collections;

namespace Xceed.Grid
{
    public class Row
    {
        internal GridControl grid;
        internal bool selected;

        public bool IsSelected
        {
            get { return selected; }
            set { if (grid != null) grid.SetSelected(this, value); else selected = value; }
        }

        public virtual void Remove() => grid?.FixedHeaderRows.Remove(this);
    }

    public class CellRow : Row
    {
        private readonly List<Cell> cells = new List<Cell>();
        private int cellsVersion = -1;

        public CellList Cells
        {
            get { SyncCells(); return new CellList(cells); }
        }

        public void BeginEdit() => ((this as DataRow)?.SourceObject as IEditableObject)?.BeginEdit();

        // Commits the row's object and shows its current values.
        public void EndEdit()
        {
            ((this as DataRow)?.SourceObject as IEditableObject)?.EndEdit();
            grid?.InvalidateRow(this as DataRow);
        }

        internal Cell CellFor(Column column)
        {
            SyncCells();
            return column.index < cells.Count && cells[column.index].ParentColumn == column ? cells[column.index] : null;
        }

        // One cell per grid column, kept while its column stays in the grid.
        private void SyncCells()
        {
            if (grid == null || cellsVersion == grid.columnsVersion)
                return;
            List<Cell> old = new List<Cell>(cells);
            cells.Clear();
            foreach (Column column in grid.Columns)
                cells.Add(old.Find(c => c.ParentColumn == column) ?? new DataCell(this, column));
            cellsVersion = grid.columnsVersion;
        }
    }

    public class DataRow : CellRow
    {
        internal int index = -1;
        internal int displayIndex = -1;

        public DataRow()
        {
        }

        internal DataRow(GridControl grid, object sourceObject)
        {
            this.grid = grid;
            SourceObject = sourceObject;
        }

        public object SourceObject { get; }

        // Position in the grid's DataRows (the order of the bound list).
        public int Index => index;

        public event EventHandler CellValueChanged;

        public override void Remove() => grid?.RemoveDataRow(this);

        internal void OnCellValueChanged()
        {
            CellValueChanged?.Invoke(this, EventArgs.Empty);
            if (grid != null && grid.DataRowTemplate != this)
            {
                grid.DataRowTemplate.CellValueChanged?.Invoke(this, EventArgs.Empty);
                grid.InvalidateRow(this);
            }
        }
    }

    public class ColumnManagerRow : Row
    {
        public bool AllowSort { get; set; } = true;
    }

    // Grouping is not done by this stand-in: a GroupByRow is kept in FixedHeaderRows, and no
    // GroupManagerRow is ever made.
    public class GroupByRow : Row
    {
    }

    public class GroupManagerRow : Row
    {
    }
}
