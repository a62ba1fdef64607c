// Stand-in for Xceed.Editors: WinComboBox, a Windows Forms ComboBox whose items are objects
// described by ColumnInfo columns; SelectedValue is the ValueMember column's value of the selected
// item. Written for this project from its callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Xceed.Editors
{
    public class WinComboBox : ComboBox
    {
        private bool allowFreeText = true;

        public WinComboBox() => TextBoxArea = new TextBoxArea(UpdateStyle);

        public List<ColumnInfo> Columns { get; } = new List<ColumnInfo>();

        public TextBoxArea TextBoxArea { get; }

        public SearchMode SearchMode { get; set; }

        // Names the column whose value SelectedValue gives; empty means the first column.
        public new string ValueMember { get; set; } = string.Empty;

        public bool AllowFreeText
        {
            get { return allowFreeText; }
            set { allowFreeText = value; UpdateStyle(); }
        }

        // The list shows between 1 and 100 rows, whatever count the caller gives.
        public new int MaxDropDownItems
        {
            get { return base.MaxDropDownItems; }
            set { base.MaxDropDownItems = Math.Max(1, Math.Min(100, value)); }
        }

        public new object SelectedValue => SelectedItem == null ? null : GetColumnValue(SelectedItem, ValueMember);

        public new event EventHandler SelectedValueChanged;

        // Index of the item whose text is the given text, or -1.
        public int Find(string text) => FindStringExact(text);

        // The value of an item in a column: the item itself when it is of the column's type (or
        // there is no such column), else the item's property named like the column.
        public object GetColumnValue(object item, string columnName)
        {
            if (item == null)
                return null;
            ColumnInfo column = Columns.Find(c => c.FieldName == columnName);
            if (column == null && string.IsNullOrEmpty(columnName) && Columns.Count > 0)
                column = Columns[0];
            if (column == null || column.DataType.IsInstanceOfType(item))
                return item;
            PropertyDescriptor property = TypeDescriptor.GetProperties(item).Find(column.FieldName, false);
            return property == null ? item : property.GetValue(item);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private void UpdateStyle() => DropDownStyle = allowFreeText && !TextBoxArea.ReadOnly ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
    }

    public class ColumnInfo
    {
        public ColumnInfo(string fieldName, Type dataType)
        {
            FieldName = fieldName;
            DataType = dataType;
        }

        public string FieldName { get; }

        public Type DataType { get; }
    }

    public enum SearchMode
    {
        SingleCharMatch
    }
}
