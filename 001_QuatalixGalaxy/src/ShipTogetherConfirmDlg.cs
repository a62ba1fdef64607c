using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Asks whether the selected batch rows are combined into one shipment. TotalWeightsChkB says
    /// whether the combined row gets the total of the weights. The "do not remind me again" box is
    /// stored like YesNoRemindMsgBox's.
    /// </summary>
    public partial class ShipTogetherConfirmDlg : Form
    {
        private string ReminderName;

        public ShipTogetherConfirmDlg(Icon icon, string message, string caption, string reminderName)
        {
            InitializeComponent();
            Icon = icon;
            Text = caption;
            MessageLabel.Text = message;
            IconPictureBox.Image = SystemIcons.Question.ToBitmap();
            ReminderName = reminderName;
        }

        private void ShipTogetherConfirmDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DoNotRemindCB.Checked && (DialogResult == DialogResult.Yes || DialogResult == DialogResult.No))
            {
                DoNotRemindMeAgainDialog.SaveReminder(ReminderName, true);
            }
        }
    }
}
