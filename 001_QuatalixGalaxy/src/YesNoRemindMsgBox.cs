using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// A Yes/No question with a "do not remind me again" box. When the box is ticked and the
    /// question is answered, the reminder is stored as dismissed, so Form1.CheckReminder skips the
    /// question next time.
    /// </summary>
    public partial class YesNoRemindMsgBox : Form
    {
        private string ReminderName;

        public YesNoRemindMsgBox(Icon icon, string message, string caption, string reminderName)
        {
            InitializeComponent();
            Icon = icon;
            Text = caption;
            MessageLabel.Text = message;
            IconPictureBox.Image = SystemIcons.Question.ToBitmap();
            ReminderName = reminderName;
        }

        private void YesNoRemindMsgBox_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the box without an answer stores nothing.
            if (DoNotRemindCB.Checked && (DialogResult == DialogResult.Yes || DialogResult == DialogResult.No))
            {
                DoNotRemindMeAgainDialog.SaveReminder(ReminderName, true);
            }
        }
    }
}
