// Stand-in for Xceed.Grid (namespace Xceed.Grid.Viewers): a cell viewer draws a cell with a
// control (a check box showing the value, or a push button with its text). Written for this
// project from its callers.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.Grid.Viewers
{
    public class CellViewerManager
    {
        private readonly Control control;
        private readonly string propertyName;

        public CellViewerManager(Control control, string propertyName)
        {
            this.control = control;
            this.propertyName = propertyName ?? string.Empty;
        }

        // Draws the cell; false when the control is of a kind the grid draws as text.
        internal bool Paint(Graphics graphics, Rectangle bounds, object value)
        {
            PropertyDescriptor property = propertyName.Length > 0 ? TypeDescriptor.GetProperties(control)[propertyName] : null;
            if (property != null && property.PropertyType.IsInstanceOfType(value))
                property.SetValue(control, value);
            if (control is CheckBox check)
            {
                Rectangle box = new Rectangle(bounds.X + (bounds.Width - 13) / 2, bounds.Y + (bounds.Height - 13) / 2, 13, 13);
                ButtonState state = (check.Checked ? ButtonState.Checked : ButtonState.Normal) | (check.Enabled ? ButtonState.Normal : ButtonState.Inactive);
                ControlPaint.DrawCheckBox(graphics, box, state);
                return true;
            }
            if (control is ButtonBase)
            {
                Rectangle face = Rectangle.Inflate(bounds, -1, -1);
                ControlPaint.DrawButton(graphics, face, ButtonState.Normal);
                TextRenderer.DrawText(graphics, control.Text, control.Font, face, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                return true;
            }
            return false;
        }
    }
}
