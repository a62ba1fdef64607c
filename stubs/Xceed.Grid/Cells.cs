// Stand-in for Xceed.Grid: Cell and DataCell; a DataCell reads and writes its column's property on
// its row's object. Written for this project from its callers.
using System;
using System.ComponentModel;
using System.Drawing;
using Xceed.Grid.Viewers;

namespace Xceed.Grid
{
    public class Cell
    {
        private object value;

        internal Cell(CellRow parentRow, Column parentColumn)
        {
            ParentRow = parentRow;
            ParentColumn = parentColumn;
        }

        public CellRow ParentRow { get; }

        public Column ParentColumn { get; }

        public string FieldName => ParentColumn.FieldName;

        public string AccessibleName => ParentColumn.FieldName;

        public virtual object Value
        {
            get { return value; }
            set { this.value = value; ParentRow.grid?.InvalidateRow(ParentRow as DataRow); }
        }

        public Color BackColor { get; set; }

        public Color ForeColor { get; set; }

        // Overrides the column's format when set.
        public string FormatSpecifier { get; set; }

        public CellViewerManager CellViewerManager { get; set; }

        public bool IsBeingEdited => ParentRow.grid != null && ParentRow.grid.editCell == this;

        public void LeaveEdit(bool commit)
        {
            if (IsBeingEdited)
                ParentRow.grid.LeaveEdit(commit);
        }

        public event EventHandler Click;

        public event EventHandler DoubleClick;

        internal void RaiseClick(Cell sender, bool twice) => (twice ? DoubleClick : Click)?.Invoke(sender, EventArgs.Empty);

        internal string Text
        {
            get
            {
                object v = Value;
                string format = FormatSpecifier ?? ParentColumn.FormatSpecifier;
                if (v == null)
                    return string.Empty;
                return !string.IsNullOrEmpty(format) && v is IFormattable f ? f.ToString(format, null) : v.ToString();
            }
        }

        internal bool IsReadOnly
        {
            get
            {
                PropertyDescriptor property = ParentColumn.descriptor;
                return property != null && property.IsReadOnly;
            }
        }
    }

    public class DataCell : Cell
    {
        internal DataCell(CellRow parentRow, Column parentColumn) : base(parentRow, parentColumn)
        {
        }

        public override object Value
        {
            get
            {
                object source = (ParentRow as DataRow)?.SourceObject;
                PropertyDescriptor property = ParentColumn.descriptor;
                return source != null && property != null ? property.GetValue(source) : base.Value;
            }
            set
            {
                object source = (ParentRow as DataRow)?.SourceObject;
                PropertyDescriptor property = ParentColumn.descriptor;
                if (source != null && property != null)
                    property.SetValue(source, value);
                else
                    base.Value = value;
                (ParentRow as DataRow)?.OnCellValueChanged();
            }
        }
    }
}
