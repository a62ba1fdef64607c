using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// A message box with a hidden details area: the message, an icon, OK and a Details button
    /// that shows or hides the (read-only, copyable) detail text, such as an exception.
    /// </summary>
    public class DetailMessageBox : Form
    {
        private const int DetailsHeight = 180;

        private PictureBox IconPictureBox;
        private Label MessageLabel;
        private TextBox DetailsTB;
        private Button OkButton;
        private Button DetailsButton;
        private int collapsedHeight;

        /// <summary>
        /// Shows message with an error icon; caption is the window title.
        /// </summary>
        public DetailMessageBox(string message, string detail, string caption)
            : this(message, detail, caption, true)
        {
        }

        /// <summary>
        /// isError picks the error icon; false shows the information icon, for diagnostic lists
        /// that are not errors.
        /// </summary>
        public DetailMessageBox(string message, string detail, string caption, bool isError)
        {
            this.IconPictureBox = new PictureBox();
            this.MessageLabel = new Label();
            this.DetailsTB = new TextBox();
            this.OkButton = new Button();
            this.DetailsButton = new Button();
            this.SuspendLayout();

            this.IconPictureBox.Location = new Point(12, 12);
            this.IconPictureBox.Size = new Size(32, 32);
            this.IconPictureBox.Image = (isError ? SystemIcons.Error : SystemIcons.Information).ToBitmap();

            // The message label is as tall as its wrapped text, and the buttons go below it.
            this.MessageLabel.AutoSize = false;
            this.MessageLabel.Text = message ?? string.Empty;
            Size textSize = TextRenderer.MeasureText(this.MessageLabel.Text, this.Font, new Size(376, 0), TextFormatFlags.WordBreak);
            this.MessageLabel.Location = new Point(56, 12);
            this.MessageLabel.Size = new Size(376, Math.Max(32, textSize.Height + 4));

            int buttonTop = this.MessageLabel.Bottom + 12;
            this.OkButton.DialogResult = DialogResult.OK;
            this.OkButton.Location = new Point(276, buttonTop);
            this.OkButton.Size = new Size(75, 23);
            this.OkButton.Text = "OK";

            this.DetailsButton.Location = new Point(357, buttonTop);
            this.DetailsButton.Size = new Size(75, 23);
            this.DetailsButton.Text = "Details >>";
            this.DetailsButton.Enabled = !string.IsNullOrEmpty(detail);
            this.DetailsButton.Click += new EventHandler(this.DetailsButton_Click);

            this.collapsedHeight = this.OkButton.Bottom + 12;
            this.DetailsTB.Location = new Point(12, this.collapsedHeight);
            this.DetailsTB.Size = new Size(420, DetailsHeight - 12);
            this.DetailsTB.Multiline = true;
            this.DetailsTB.ReadOnly = true;
            this.DetailsTB.ScrollBars = ScrollBars.Both;
            this.DetailsTB.WordWrap = false;
            this.DetailsTB.Text = (detail ?? string.Empty).Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            this.DetailsTB.Visible = false;

            this.AcceptButton = this.OkButton;
            this.CancelButton = this.OkButton;
            this.ClientSize = new Size(444, this.collapsedHeight);
            this.Controls.Add(this.IconPictureBox);
            this.Controls.Add(this.MessageLabel);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.DetailsButton);
            this.Controls.Add(this.DetailsTB);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = caption ?? string.Empty;
            this.ResumeLayout(false);
        }

        private void DetailsButton_Click(object sender, EventArgs e)
        {
            // The details area is shown below the buttons, and the window grows to hold it.
            bool show = !this.DetailsTB.Visible;
            this.DetailsTB.Visible = show;
            this.DetailsButton.Text = show ? "<< Details" : "Details >>";
            this.ClientSize = new Size(this.ClientSize.Width, show ? this.collapsedHeight + DetailsHeight : this.collapsedHeight);
        }
    }
}

namespace SLK.Utilities
{
    /// <summary>
    /// The same message box, under the name some callers write it with.
    /// </summary>
    public class DetailMessageBox : Quatalix.Galaxy.DetailMessageBox
    {
        public DetailMessageBox(string message, string detail, string caption)
            : base(message, detail, caption)
        {
        }

        public DetailMessageBox(string message, string detail, string caption, bool isError)
            : base(message, detail, caption, isError)
        {
        }
    }
}

namespace SYLATRO.Utilities
{
    /// <summary>
    /// The same message box, under the name some callers write it with.
    /// </summary>
    public class DetailMessageBox : Quatalix.Galaxy.DetailMessageBox
    {
        public DetailMessageBox(string message, string detail, string caption)
            : base(message, detail, caption)
        {
        }

        public DetailMessageBox(string message, string detail, string caption, bool isError)
            : base(message, detail, caption, isError)
        {
        }
    }
}
