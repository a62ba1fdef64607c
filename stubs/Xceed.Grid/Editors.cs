// Stand-in for Xceed.Grid (namespace Xceed.Grid.Editors): a cell editor puts its control over the
// cell being edited, raises ActivatingControl, shows the cell's value in the control, and on
// leaving writes the control's value to the cell and raises DeactivatingControl. Written for this
// project from its callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Editors;

namespace Xceed.Grid.Editors
{
    public delegate void CellEditorEventHandler(object sender, CellEditorEventArgs e);

    public class CellEditorEventArgs : EventArgs
    {
        public CellEditorEventArgs(Control control, Cell cell)
        {
            Control = control;
            Cell = cell;
        }

        public Control Control { get; }

        public Cell Cell { get; }
    }

    public class CellEditorManager
    {
        private readonly string propertyName;

        // propertyName names the control's property that holds the cell value; with an empty name
        // the control edits nothing (a button) and only the cell's Click is raised.
        public CellEditorManager(Control templateControl, string propertyName, bool inPlace, bool handleActivationClick)
        {
            TemplateControl = templateControl;
            this.propertyName = propertyName ?? string.Empty;
            HandleActivationClick = handleActivationClick;
        }

        public Control TemplateControl { get; }

        public event CellEditorEventHandler ActivatingControl;

        public event CellEditorEventHandler DeactivatingControl;

        internal bool CanEdit => propertyName.Length > 0;

        // A check box is toggled by the click that opens it.
        internal bool HandleActivationClick { get; }

        internal void RaiseActivating(Control control, Cell cell) => ActivatingControl?.Invoke(this, new CellEditorEventArgs(control, cell));

        internal void RaiseDeactivating(Control control, Cell cell) => DeactivatingControl?.Invoke(this, new CellEditorEventArgs(control, cell));

        internal virtual void SetControlValue(Control control, Cell cell)
        {
            PropertyDescriptor property = TypeDescriptor.GetProperties(control)[propertyName];
            object value = cell.Value;
            if (property != null && (value == null ? !property.PropertyType.IsValueType : property.PropertyType.IsInstanceOfType(value)))
                property.SetValue(control, value);
        }

        // False when the control holds no value to write to the cell.
        internal virtual bool TryGetControlValue(Control control, Cell cell, out object value)
        {
            PropertyDescriptor property = TypeDescriptor.GetProperties(control)[propertyName];
            value = property?.GetValue(control);
            return property != null;
        }
    }

    public class TextEditor : CellEditorManager
    {
        private string shownText;

        public TextEditor() : base(new WinTextBox { BorderStyle = BorderStyle.None }, "Text", true, false)
        {
        }

        public new WinTextBox TemplateControl => (WinTextBox)base.TemplateControl;

        internal override void SetControlValue(Control control, Cell cell)
        {
            object value = cell.Value;
            shownText = value == null ? string.Empty : value.ToString();
            control.Text = shownText;
        }

        // The text converted to the column's type; an unchanged or unreadable text gives nothing.
        internal override bool TryGetControlValue(Control control, Cell cell, out object value)
        {
            value = null;
            if (control.Text == shownText)
                return false;
            Type type = cell.ParentColumn.DataType;
            if (type == typeof(string) || type == typeof(object))
            {
                value = control.Text;
                return true;
            }
            try
            {
                value = TypeDescriptor.GetConverter(type).ConvertFromString(control.Text);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    public class CheckBoxEditor : CellEditorManager
    {
        public CheckBoxEditor() : base(new WinCheckBox { CheckAlign = ContentAlignment.MiddleCenter }, "Checked", true, true)
        {
        }

        public new WinCheckBox TemplateControl => (WinCheckBox)base.TemplateControl;

        internal override void SetControlValue(Control control, Cell cell) => ((CheckBox)control).Checked = cell.Value is bool b && b;
    }

    public class ComboBoxEditor : CellEditorManager
    {
        public ComboBoxEditor() : base(new WinComboBox(), "SelectedValue", true, false)
        {
        }

        public new WinComboBox TemplateControl => (WinComboBox)base.TemplateControl;

        // The name of the combo box column whose value goes into the cell.
        public string ValueMember { get; set; } = string.Empty;

        // Selects the item whose value is the cell's value, or whose text is the value's text.
        internal override void SetControlValue(Control control, Cell cell)
        {
            WinComboBox combo = (WinComboBox)control;
            object value = cell.Value;
            if (value == null)
                return;
            for (int i = 0; i < combo.Items.Count; i++)
            {
                if (Equals(combo.GetColumnValue(combo.Items[i], ValueMember), value))
                {
                    combo.SelectedIndex = i;
                    return;
                }
            }
            int found = combo.Find(value.ToString());
            if (found >= 0)
                combo.SelectedIndex = found;
        }

        internal override bool TryGetControlValue(Control control, Cell cell, out object value)
        {
            WinComboBox combo = (WinComboBox)control;
            value = combo.GetColumnValue(combo.SelectedItem, ValueMember);
            return combo.SelectedItem != null;
        }
    }
}
