using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Notice shown after GlobalPost labels are printed. Its reminder name is also its caption;
    /// "Do not remind me again" is saved under that name in the profile's Reminders folder, where
    /// Form1.CheckReminder reads it.
    /// </summary>
    public partial class GlobalPostInfoPopup : Form
    {
        private string ReminderName;

        public GlobalPostInfoPopup(Icon icon, string reminderName)
        {
            InitializeComponent();
            Icon = icon;
            Text = reminderName;
            ReminderName = reminderName;
            MessageLBL.Text = "GlobalPost labels were printed." + Environment.NewLine + Environment.NewLine +
                "Stealth Postage is required for GlobalPost.";
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            if (DoNotRemindCB.Checked)
            {
                SaveReminder();
            }
        }

        /// <summary>
        /// Marks the reminder dismissed the way Form1.SaveReminder does: the existing reminder
        /// file of that name is updated, or a new one is written.
        /// </summary>
        private void SaveReminder()
        {
            try
            {
                string path = Form1.AppDataDirectory + @"\Profiles\" + Form1.ActiveProfile.ProfileSafeName + @"\Reminders";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                foreach (string file in Directory.GetFiles(path, "*.xml"))
                {
                    Reminder reminder = new Reminder();
                    reminder.ReadXml(file, XmlReadMode.IgnoreSchema);
                    if ((reminder.Fields.Rows.Count > 0) && (reminder.Fields[0].Name == ReminderName))
                    {
                        reminder.Fields[0].bDismissed = true;
                        reminder.WriteXml(file, XmlWriteMode.IgnoreSchema);
                        return;
                    }
                }

                Reminder newReminder = new Reminder();
                Reminder.FieldsRow row = newReminder.Fields.NewFieldsRow();
                row.Name = ReminderName;
                row.bDismissed = true;
                newReminder.Fields.AddFieldsRow(row);
                newReminder.WriteXml(path + @"\" + Form1.CreateReminderSafeName(path), XmlWriteMode.IgnoreSchema);
            }
            catch (Exception exception)
            {
                MessageBox.Show("Unable to save reminder values.\n\nDetails:\n" + exception.ToString(), Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
