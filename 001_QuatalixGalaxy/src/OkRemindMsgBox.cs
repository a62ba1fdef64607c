using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// A notice confirmed with OK, with a "do not remind me again" box. Closing it any other way
    /// returns Cancel. A ticked box is stored as dismissed only when OK is clicked.
    /// </summary>
    public partial class OkRemindMsgBox : Form
    {
        private string ReminderName;

        public OkRemindMsgBox(Icon icon, string message, string caption, string reminderName)
        {
            InitializeComponent();
            Icon = icon;
            Text = caption;
            MessageLabel.Text = message;
            IconPictureBox.Image = SystemIcons.Information.ToBitmap();
            ReminderName = reminderName;
        }

        private void OkRemindMsgBox_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DoNotRemindCB.Checked && DialogResult == DialogResult.OK)
            {
                DoNotRemindMeAgainDialog.SaveReminder(ReminderName, true);
            }
        }
    }
}
