/*
 * Two small dialogs with a list and OK/Cancel; the caller fills DropDown1 before showing it and
 * reads the choice afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quatalix.PlugIns.Interfaces
{
    /// <summary>
    /// A small dialog for picking one entry from a list: the caller fills DropDown1, shows the
    /// dialog and reads DropDown1.SelectedIndex after OK.
    /// </summary>
    public class InputFormDropDown : Form
    {
        public ComboBox DropDown1;
        private Button OkButton;
        private Button CancelButton1;

        public InputFormDropDown()
        {
            this.DropDown1 = new ComboBox();
            this.OkButton = new Button();
            this.CancelButton1 = new Button();
            this.SuspendLayout();

            // DropDownList lets the user pick only a listed entry; if no entry is selected, or the
            // list is empty, SelectedIndex stays -1 after OK, so callers should check it.
            this.DropDown1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DropDown1.Location = new Point(12, 12);
            this.DropDown1.Size = new Size(416, 21);

            // With DialogResult set on the buttons, a click closes the modal dialog and returns
            // that result without any click handler.
            this.OkButton.DialogResult = DialogResult.OK;
            this.OkButton.Location = new Point(272, 45);
            this.OkButton.Size = new Size(75, 23);
            this.OkButton.Text = "OK";

            this.CancelButton1.DialogResult = DialogResult.Cancel;
            this.CancelButton1.Location = new Point(353, 45);
            this.CancelButton1.Size = new Size(75, 23);
            this.CancelButton1.Text = "Cancel";

            // Enter acts as OK and Esc as Cancel.
            this.AcceptButton = this.OkButton;
            this.CancelButton = this.CancelButton1;
            this.ClientSize = new Size(440, 80);
            this.Controls.Add(this.DropDown1);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.CancelButton1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
