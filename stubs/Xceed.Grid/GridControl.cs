// Stand-in for Xceed.Grid: GridControl, a Windows Forms control bound to a list of objects
// (DataSource), one column per public property, showing its rows in a DataGridView in virtual mode
// (values are read from the objects when drawn). It sorts, selects, and edits cells with the
// columns' cell editors. Written for this project from its callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Xceed.Grid.Collections;
using Xceed.Grid.Editors;

namespace Xceed.Grid
{
    public class GridControl : Control, ISupportInitialize
    {
        private readonly DataGridView view;
        private readonly List<DataRow> dataRows = new List<DataRow>();
        private List<DataRow> sortedRows = new List<DataRow>();
        internal readonly List<Row> selectedRows = new List<Row>();
        internal int columnsVersion;
        internal Cell editCell;
        private Control editControl;
        private CellEditorManager editManager;
        private DataRow dataRowTemplate;
        private object dataSource;
        private IList list;
        private int initCount;
        private bool syncing;
        private bool leaving;
        private bool layoutPending;
        private bool columnsDirty;

        public GridControl()
        {
            Columns = new ColumnList(this);
            SortedColumns = new SortedColumnList(this);
            FixedHeaderRows = new RowList(this);
            SelectedRows = new SelectedRowList(selectedRows);
            DataRowTemplate = new DataRow();
            view = new DataGridView
            {
                Dock = DockStyle.Fill,
                VirtualMode = true,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = true,
            };
            // Its own binding context keeps the view from binding again (and moving its current
            // cell) when the form makes one for an editor's combo box.
            view.BindingContext = new BindingContext();
            view.CellValueNeeded += (s, e) => e.Value = CellAt(e.ColumnIndex, e.RowIndex)?.Value;
            view.CellFormatting += View_CellFormatting;
            view.CellPainting += View_CellPainting;
            view.CellClick += (s, e) => View_CellClick(e, false);
            view.CellDoubleClick += (s, e) => View_CellClick(e, true);
            view.SelectionChanged += View_SelectionChanged;
            view.CurrentCellChanged += View_CurrentCellChanged;
            view.ColumnHeaderMouseClick += View_ColumnHeaderMouseClick;
            view.ColumnWidthChanged += (s, e) => { if (!syncing) ((Column)e.Column.Tag).width = e.Column.Width; };
            view.Scroll += (s, e) => LeaveEdit(true);
            view.KeyDown += View_KeyDown;
            Controls.Add(view);
        }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                LeaveEdit(false);
                if (list is IBindingList oldList)
                    oldList.ListChanged -= List_ListChanged;
                dataSource = value;
                list = value is IListSource source ? source.GetList() : value as IList;
                BeginInit();
                if (list != null)
                {
                    // A column for each property of the listed objects that has none yet.
                    foreach (PropertyDescriptor property in ListBindingHelper.GetListItemProperties(list))
                    {
                        Column column = Columns[property.Name];
                        if (column == null)
                            Columns.Add(column = new Column(property.Name, property.PropertyType));
                        column.descriptor = property;
                    }
                    if (list is IBindingList newList)
                        newList.ListChanged += List_ListChanged;
                }
                EndInit();
            }
        }

        public ColumnList Columns { get; }

        public SortedColumnList SortedColumns { get; }

        public RowList FixedHeaderRows { get; }

        public SelectedRowList SelectedRows { get; }

        // The grid does not group rows; this only keeps what is put in it.
        public ArrayList GroupTemplates { get; } = new ArrayList();

        // Its cells' Click/DoubleClick and its CellValueChanged are raised for every data row.
        public DataRow DataRowTemplate
        {
            get { return dataRowTemplate; }
            set { dataRowTemplate = value; value.grid = this; }
        }

        public bool ReadOnly { get; set; }

        // Kept for the callers; editors open on a click on the cell.
        public CellEditorDisplayConditions CellEditorDisplayConditions { get; set; }

        // The data rows in the order of the bound list.
        public ReadOnlyDataRowList DataRows => new ReadOnlyDataRowList(dataRows.ToList());

        public Row CurrentRow
        {
            get
            {
                int row = view.CurrentCell == null ? -1 : view.CurrentCell.RowIndex;
                return row >= 0 && row < sortedRows.Count ? sortedRows[row] : null;
            }
            set
            {
                DataRow row = value as DataRow;
                DataGridViewColumn column = view.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Visible);
                if (row == null || row.grid != this || row.displayIndex < 0 || column == null)
                    return;
                // Moving the current cell keeps the selection as it is.
                syncing = true;
                view.CurrentCell = view[column.Index, row.displayIndex];
                syncing = false;
                PushSelection();
                CurrentCellChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public Cell CurrentCell => view.CurrentCell == null ? null : CellAt(view.CurrentCell.ColumnIndex, view.CurrentCell.RowIndex);

        public event EventHandler DataRowsChanged;

        public event EventHandler SelectedRowsChanged;

        public event EventHandler CurrentCellChanged;

        public event AddingDataRowEventHandler AddingDataRow;

        // The data rows in the order shown (sorted by SortedColumns).
        public ReadOnlyDataRowList GetSortedDataRows(bool recursive) => new ReadOnlyDataRowList(sortedRows.ToList());

        public void BeginInit() => initCount++;

        // Brings the rows, columns and order up to date with the list after a change.
        public void EndInit()
        {
            if (initCount > 0)
                initCount--;
            if (initCount > 0)
                return;
            if (columnsDirty)
                RebuildViewColumns();
            RebuildRows();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            view.Focus();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ApplyLayout();
        }

        internal void ColumnsChanged()
        {
            columnsVersion++;
            int i = 0;
            foreach (Column column in Columns)
                column.index = i++;
            RebuildViewColumns();
        }

        // Shows a column's changed title, width or visibility; its place is set a bit later, so
        // that many changes of places are laid out once.
        internal void ColumnChanged(Column column)
        {
            DataGridViewColumn viewColumn = column.viewColumn;
            if (viewColumn == null || viewColumn.DataGridView != view)
                return;
            syncing = true;
            viewColumn.HeaderText = column.Title;
            viewColumn.Width = Math.Max(column.Width, viewColumn.MinimumWidth);
            viewColumn.Visible = column.Visible;
            syncing = false;
            if (!layoutPending)
            {
                layoutPending = true;
                if (IsHandleCreated)
                    BeginInvoke(new Action(ApplyLayout));
            }
        }

        internal void Resort()
        {
            if (initCount > 0)
                return;
            LeaveEdit(true);
            DataRow current = CurrentRow as DataRow;
            List<Column> keys = SortedColumns.ToList();
            sortedRows = keys.Count == 0 ? dataRows.ToList() : dataRows.OrderBy(r => r, Comparer<DataRow>.Create((a, b) => CompareRows(a, b, keys))).ToList();
            for (int i = 0; i < sortedRows.Count; i++)
                sortedRows[i].displayIndex = i;
            syncing = true;
            foreach (DataGridViewColumn viewColumn in view.Columns)
            {
                SortDirection direction = ((Column)viewColumn.Tag).SortDirection;
                viewColumn.HeaderCell.SortGlyphDirection = direction == SortDirection.Ascending ? SortOrder.Ascending : direction == SortDirection.Descending ? SortOrder.Descending : SortOrder.None;
            }
            view.RowCount = view.Columns.Count > 0 ? sortedRows.Count : 0;
            syncing = false;
            if (current != null)
                CurrentRow = current;
            PushSelection();
            view.Invalidate();
        }

        internal void InvalidateRow(DataRow row)
        {
            if (row != null && row.grid == this && row.displayIndex >= 0 && row.displayIndex < view.RowCount)
                view.InvalidateRow(row.displayIndex);
        }

        internal void InvalidateView() => view.Invalidate();

        internal void SetSelected(Row row, bool selected)
        {
            DataRow dataRow = row as DataRow;
            if (dataRow == null || dataRow.grid != this || dataRow.index < 0 || row.selected == selected)
                return;
            row.selected = selected;
            if (selected)
                selectedRows.Add(row);
            else
                selectedRows.Remove(row);
            if (dataRow.displayIndex >= 0 && dataRow.displayIndex < view.RowCount)
            {
                syncing = true;
                view.Rows[dataRow.displayIndex].Selected = selected;
                syncing = false;
            }
            SelectedRowsChanged?.Invoke(this, EventArgs.Empty);
        }

        // Takes the row's object out of the bound list, or the row out of the grid when the list
        // cannot change.
        internal void RemoveDataRow(DataRow row)
        {
            if (row.grid != this || row.index < 0)
                return;
            if (list != null && !list.IsReadOnly && !list.IsFixedSize && row.index < list.Count && ReferenceEquals(list[row.index], row.SourceObject))
            {
                list.RemoveAt(row.index);
                // Also for a binding list, which may hold back its ListChanged (OrdersList in BeginInit).
                RebuildRows();
                return;
            }
            dataRows.Remove(row);
            Forget(row);
            for (int i = 0; i < dataRows.Count; i++)
                dataRows[i].index = i;
            Resort();
            DataRowsChanged?.Invoke(this, EventArgs.Empty);
        }

        internal int FittedWidth(Column column)
        {
            Font font = view.Font;
            int width = TextRenderer.MeasureText(column.Title ?? string.Empty, font).Width + 24;
            foreach (DataRow row in dataRows)
            {
                Cell cell = row.CellFor(column);
                if (cell != null)
                    width = Math.Max(width, TextRenderer.MeasureText(cell.Text, font).Width + 8);
            }
            return width;
        }

        // Ends the cell edit: with commit the control's value goes into the cell first; then the
        // editor's DeactivatingControl is raised and the control is taken away.
        internal void LeaveEdit(bool commit)
        {
            if (editCell == null || leaving)
                return;
            leaving = true;
            Cell cell = editCell;
            Control control = editControl;
            CellEditorManager manager = editManager;
            try
            {
                control.Leave -= EditControl_Leave;
                control.KeyDown -= EditControl_KeyDown;
                if (commit && manager.TryGetControlValue(control, cell, out object value) && !Equals(value, cell.Value))
                    cell.Value = value;
                manager.RaiseDeactivating(control, cell);
            }
            finally
            {
                editCell = null;
                editControl = null;
                editManager = null;
                bool focused = control.ContainsFocus;
                view.Controls.Remove(control);
                if (focused)
                    view.Focus();
                InvalidateRow(cell.ParentRow as DataRow);
                leaving = false;
            }
        }

        private void BeginEdit(Cell cell, bool byClick)
        {
            LeaveEdit(true);
            DataRow row = cell?.ParentRow as DataRow;
            if (row == null || row.displayIndex < 0)
                return;
            Column column = cell.ParentColumn;
            CellEditorManager manager = column.CellEditorManager;
            if (ReadOnly || column.ReadOnly || cell.IsReadOnly || manager == null || !manager.CanEdit || column.viewColumn == null)
                return;
            ApplyLayout();
            Rectangle bounds = view.GetCellDisplayRectangle(column.viewColumn.Index, row.displayIndex, false);
            if (bounds.IsEmpty)
                return;
            Control control = manager.TemplateControl;
            editCell = cell;
            editControl = control;
            editManager = manager;
            control.Bounds = bounds;
            view.Controls.Add(control);
            control.Visible = true;
            control.BringToFront();
            manager.RaiseActivating(control, cell);
            manager.SetControlValue(control, cell);
            control.Focus();
            if (byClick && manager.HandleActivationClick && control is CheckBox check && check.Enabled)
                check.Checked = !check.Checked;
            control.Leave += EditControl_Leave;
            control.KeyDown += EditControl_KeyDown;
        }

        private void EditControl_Leave(object sender, EventArgs e) => LeaveEdit(true);

        private void EditControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                LeaveEdit(e.KeyCode == Keys.Enter);
            }
        }

        private Cell CellAt(int column, int row)
        {
            if (column < 0 || row < 0 || row >= sortedRows.Count || column >= view.Columns.Count)
                return null;
            return sortedRows[row].CellFor((Column)view.Columns[column].Tag);
        }

        private static int CompareRows(DataRow a, DataRow b, List<Column> keys)
        {
            foreach (Column column in keys)
            {
                object x = a.CellFor(column)?.Value;
                object y = b.CellFor(column)?.Value;
                int result;
                if (x == null || y == null)
                    result = (x == null ? 0 : 1) - (y == null ? 0 : 1);
                else if (x is IComparable comparable && x.GetType() == y.GetType())
                    result = comparable.CompareTo(y);
                else
                    result = string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture);
                if (result != 0)
                    return column.SortDirection == SortDirection.Descending ? -result : result;
            }
            return 0;
        }

        // A view column for each column, in VisibleIndex order with the fixed columns first and
        // frozen; check boxes show bool columns. The columns are added in the order shown, as
        // Mono does not move columns rightly by DisplayIndex.
        private void RebuildViewColumns()
        {
            layoutPending = false;
            columnsDirty = initCount > 0;
            if (initCount > 0)
                return;
            LeaveEdit(true);
            syncing = true;
            view.RowCount = 0;
            view.Columns.Clear();
            foreach (Column column in ShownOrder())
            {
                DataGridViewColumn viewColumn = column.DataType == typeof(bool) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                viewColumn.Name = column.FieldName;
                viewColumn.Tag = column;
                viewColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
                column.viewColumn = viewColumn;
                view.Columns.Add(viewColumn);
                viewColumn.Frozen = column.Fixed;
            }
            syncing = false;
            foreach (Column column in Columns)
                ColumnChanged(column);
            layoutPending = false;
            Resort();
        }

        private List<Column> ShownOrder() => Columns.OrderBy(c => c.Fixed ? 0 : 1).ThenBy(c => c.VisibleIndex).ThenBy(c => c.index).ToList();

        // Lays the columns out again when their order or fixing has changed.
        private void ApplyLayout()
        {
            layoutPending = false;
            List<Column> order = ShownOrder();
            for (int i = 0; i < order.Count; i++)
            {
                DataGridViewColumn viewColumn = order[i].viewColumn;
                if (viewColumn == null || viewColumn.Index != i || viewColumn.Frozen != order[i].Fixed)
                {
                    RebuildViewColumns();
                    return;
                }
            }
        }

        // Makes a data row for each object of the list, keeping the rows (with their selection
        // and cell settings) of objects that stay.
        private void RebuildRows()
        {
            if (initCount > 0)
                return;
            LeaveEdit(true);
            Dictionary<object, DataRow> old = new Dictionary<object, DataRow>(new SameObject());
            foreach (DataRow row in dataRows)
                old[row.SourceObject] = row;
            bool changed = false;
            dataRows.Clear();
            if (list != null)
            {
                foreach (object item in list)
                {
                    if (item != null && old.TryGetValue(item, out DataRow row))
                    {
                        old.Remove(item);
                    }
                    else
                    {
                        row = new DataRow(this, item);
                        AddingDataRow?.Invoke(this, new AddingDataRowEventArgs(row));
                        changed = true;
                    }
                    row.index = dataRows.Count;
                    dataRows.Add(row);
                }
            }
            foreach (DataRow row in old.Values)
            {
                Forget(row);
                changed = true;
            }
            Resort();
            if (changed)
                DataRowsChanged?.Invoke(this, EventArgs.Empty);
        }

        private void Forget(DataRow row)
        {
            if (row.selected)
                SetSelected(row, false);
            row.index = -1;
            row.displayIndex = -1;
        }

        private void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && e.NewIndex < dataRows.Count)
                dataRows[e.NewIndex].OnCellValueChanged();
            else if (e.ListChangedType != ListChangedType.PropertyDescriptorAdded && e.ListChangedType != ListChangedType.PropertyDescriptorChanged && e.ListChangedType != ListChangedType.PropertyDescriptorDeleted)
                RebuildRows();
        }

        // Shows the rows' selection in the view.
        private void PushSelection()
        {
            syncing = true;
            for (int i = 0; i < sortedRows.Count && i < view.RowCount; i++)
            {
                DataGridViewRow viewRow = view.Rows[i];
                if (viewRow.Selected != sortedRows[i].selected)
                    viewRow.Selected = sortedRows[i].selected;
            }
            syncing = false;
        }

        // Takes the selection the user made in the view.
        private void View_SelectionChanged(object sender, EventArgs e)
        {
            if (syncing)
                return;
            HashSet<DataRow> chosen = new HashSet<DataRow>();
            foreach (DataGridViewRow viewRow in view.SelectedRows)
                if (viewRow.Index >= 0 && viewRow.Index < sortedRows.Count)
                    chosen.Add(sortedRows[viewRow.Index]);
            bool changed = false;
            foreach (DataRow row in selectedRows.OfType<DataRow>().Where(r => !chosen.Contains(r)).ToList())
            {
                row.selected = false;
                selectedRows.Remove(row);
                changed = true;
            }
            foreach (DataRow row in sortedRows.Where(r => chosen.Contains(r) && !r.selected))
            {
                row.selected = true;
                selectedRows.Add(row);
                changed = true;
            }
            if (changed)
                SelectedRowsChanged?.Invoke(this, EventArgs.Empty);
        }

        private void View_CurrentCellChanged(object sender, EventArgs e)
        {
            if (editCell != null && editCell != CurrentCell)
                LeaveEdit(true);
            if (!syncing)
                CurrentCellChanged?.Invoke(this, EventArgs.Empty);
        }

        private void View_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            Cell cell = CellAt(e.ColumnIndex, e.RowIndex);
            if (cell == null)
                return;
            if (!cell.BackColor.IsEmpty)
                e.CellStyle.BackColor = cell.BackColor;
            if (!cell.ForeColor.IsEmpty)
                e.CellStyle.ForeColor = cell.ForeColor;
            if (!(view.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn))
            {
                e.Value = cell.Text;
                e.FormattingApplied = true;
            }
        }

        private void View_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            Cell cell = CellAt(e.ColumnIndex, e.RowIndex);
            Viewers.CellViewerManager viewer = cell == null ? null : cell.CellViewerManager ?? cell.ParentColumn.CellViewerManager;
            if (viewer == null)
                return;
            e.PaintBackground(e.ClipBounds, (e.State & DataGridViewElementStates.Selected) != 0);
            e.Handled = viewer.Paint(e.Graphics, e.CellBounds, cell.Value);
            if (!e.Handled)
                e.PaintContent(e.ClipBounds);
            e.Handled = true;
        }

        // Raises the cell's (and the template cell's) Click or DoubleClick; a plain click opens
        // the cell's editor.
        private void View_CellClick(DataGridViewCellEventArgs e, bool twice)
        {
            Cell cell = CellAt(e.ColumnIndex, e.RowIndex);
            if (cell == null)
                return;
            DataRowTemplate.CellFor(cell.ParentColumn)?.RaiseClick(cell, twice);
            cell.RaiseClick(cell, twice);
            if (!twice && ModifierKeys == Keys.None && view.CurrentCell != null && CellAt(view.CurrentCell.ColumnIndex, view.CurrentCell.RowIndex) == cell)
                BeginEdit(cell, true);
        }

        private void View_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || FixedHeaderRows.OfType<ColumnManagerRow>().Any(r => !r.AllowSort))
                return;
            Column column = (Column)view.Columns[e.ColumnIndex].Tag;
            SortDirection direction = column.SortDirection == SortDirection.Ascending ? SortDirection.Descending : SortDirection.Ascending;
            BeginInit();
            if ((ModifierKeys & Keys.Control) == 0)
                SortedColumns.Clear();
            column.SortDirection = direction;
            initCount--;
            Resort();
        }

        private void View_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
                BeginEdit(CurrentCell, false);
            OnKeyDown(e);
        }

        private sealed class SameObject : IEqualityComparer<object>
        {
            bool IEqualityComparer<object>.Equals(object x, object y) => ReferenceEquals(x, y);

            int IEqualityComparer<object>.GetHashCode(object obj) => RuntimeHelpers.GetHashCode(obj);
        }
    }
}
