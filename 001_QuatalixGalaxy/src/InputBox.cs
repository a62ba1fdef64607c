using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quatalix.PlugIns.Interfaces
{
    /// <summary>
    /// A small dialog asking for one line of text: a prompt, the text box Input1TB and OK/Cancel.
    /// </summary>
    public class InputBox : Form
    {
        public TextBox Input1TB;
        private Label PromptLabel;
        private Button OkButton;
        private Button CancelButton1;

        /// <summary>
        /// prompt is shown above the box, title is the window caption (callers may set Text
        /// afterwards), defaultText fills the box, and lines is how many lines of text the box
        /// shows (1 for a single line).
        /// </summary>
        public InputBox(string prompt, string title, string defaultText, int lines)
        {
            if (lines < 1) lines = 1;

            this.PromptLabel = new Label();
            this.Input1TB = new TextBox();
            this.OkButton = new Button();
            this.CancelButton1 = new Button();
            this.SuspendLayout();

            this.PromptLabel.AutoSize = false;
            this.PromptLabel.Location = new Point(12, 9);
            this.PromptLabel.Size = new Size(336, 34);
            this.PromptLabel.Text = prompt ?? string.Empty;

            this.Input1TB.Location = new Point(12, 46);
            this.Input1TB.Multiline = lines > 1;
            this.Input1TB.Size = new Size(336, lines > 1 ? 16 * lines + 6 : 20);
            this.Input1TB.Text = defaultText ?? string.Empty;

            int buttonTop = this.Input1TB.Bottom + 12;
            this.OkButton.DialogResult = DialogResult.OK;
            this.OkButton.Location = new Point(192, buttonTop);
            this.OkButton.Size = new Size(75, 23);
            this.OkButton.Text = "OK";

            this.CancelButton1.DialogResult = DialogResult.Cancel;
            this.CancelButton1.Location = new Point(273, buttonTop);
            this.CancelButton1.Size = new Size(75, 23);
            this.CancelButton1.Text = "Cancel";

            this.AcceptButton = lines > 1 ? null : this.OkButton;
            this.CancelButton = this.CancelButton1;
            this.ClientSize = new Size(360, buttonTop + 35);
            this.Controls.Add(this.PromptLabel);
            this.Controls.Add(this.Input1TB);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.CancelButton1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = title ?? string.Empty;
            this.ResumeLayout(false);
        }
    }
}
