// Stand-in for Xceed.Grid: Column, bound to a property of the listed objects (or unbound), with its
// title, place, width, format, sort and cell editor/viewer. Written for this project from its
// callers.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Grid.Editors;
using Xceed.Grid.Viewers;

namespace Xceed.Grid
{
    public enum SortDirection
    {
        None,
        Ascending,
        Descending
    }

    public enum CellEditorDisplayConditions
    {
        MouseOverCell
    }

    public class Column
    {
        internal GridControl grid;
        internal PropertyDescriptor descriptor;
        internal int index;
        internal DataGridViewColumn viewColumn;
        internal SortDirection sortDirection;
        internal int visibleIndex = -1;
        private string title;
        private bool visible = true;
        internal int width = 100;
        private bool isFixed;
        private string formatSpecifier;
        private CellEditorManager cellEditorManager;
        private CellViewerManager viewer;
        public Column(string fieldName, Type dataType)
        {
            FieldName = fieldName;
            DataType = dataType;
            title = fieldName;
        }

        public string FieldName { get; }

        public Type DataType { get; }

        public string Title
        {
            get { return title; }
            set { title = value; Changed(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed(); }
        }

        // Columns are shown in VisibleIndex order (fixed columns first); equal values keep the
        // order of the Columns list.
        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value; Changed(); }
        }

        public int Width
        {
            get { return width; }
            set { width = value; Changed(); }
        }

        public bool Fixed
        {
            get { return isFixed; }
            set { isFixed = value; Changed(); }
        }

        public bool ReadOnly { get; set; }

        public string FormatSpecifier
        {
            get { return formatSpecifier; }
            set { formatSpecifier = value; grid?.InvalidateView(); }
        }

        public SortDirection SortDirection
        {
            get { return sortDirection; }
            set
            {
                if (value == sortDirection)
                    return;
                sortDirection = value;
                if (grid != null)
                    grid.SortedColumns.Set(this, value != SortDirection.None);
            }
        }

        // A check box editor for bool columns and a text editor for the others, unless set.
        public CellEditorManager CellEditorManager
        {
            get { return cellEditorManager ?? (cellEditorManager = DataType == typeof(bool) ? (CellEditorManager)new CheckBoxEditor() : new TextEditor()); }
            set { cellEditorManager = value; }
        }

        public CellViewerManager CellViewerManager
        {
            get { return viewer; }
            set { viewer = value; grid?.InvalidateView(); }
        }

        // The width that shows the title and every cell's text in full.
        public int GetFittedWidth() => grid == null ? width : grid.FittedWidth(this);

        private void Changed() => grid?.ColumnChanged(this);
    }
}
