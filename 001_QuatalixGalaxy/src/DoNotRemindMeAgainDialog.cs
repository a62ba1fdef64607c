using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// A notice with a "do not remind me again" box. The choice is stored under the reminder name
    /// in the profile's Reminders folder, where Form1.CheckReminder reads it.
    /// </summary>
    public partial class DoNotRemindMeAgainDialog : Form
    {
        private string ReminderName;

        public DoNotRemindMeAgainDialog(Icon icon, string message, string caption, string reminderName)
        {
            InitializeComponent();
            Icon = icon;
            Text = caption;
            MessageLabel.Text = message;
            IconPictureBox.Image = SystemIcons.Information.ToBitmap();
            ReminderName = reminderName;
        }

        public bool DoNotRemindMeAgain
        {
            get { return DoNotRemindCB.Checked; }
        }

        private void DoNotRemindMeAgainDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only a ticked box is stored; an unticked box leaves any earlier choice as it was.
            if (DoNotRemindCB.Checked)
            {
                SaveReminder(ReminderName, true);
            }
        }

        /// <summary>
        /// Same storage as Form1.SaveReminder: one reminder per XML file in the profile's Reminders
        /// folder, matched on the name in its first row. The first matching file is updated; if
        /// none matches, a new file is written. Errors are only reported.
        /// </summary>
        internal static void SaveReminder(string reminderName, bool dismissed)
        {
            try
            {
                bool found = false;
                string path = Form1.AppDataDirectory + @"\Profiles\" + Form1.ActiveProfile.ProfileSafeName + @"\Reminders";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                foreach (string fileName in Directory.GetFiles(path, "*.xml"))
                {
                    Reminder reminder = new Reminder();
                    reminder.ReadXml(fileName, XmlReadMode.IgnoreSchema);
                    if ((reminder.Fields.Rows.Count > 0) && (reminder.Fields[0].Name == reminderName))
                    {
                        reminder.Fields[0].bDismissed = dismissed;
                        reminder.WriteXml(fileName, XmlWriteMode.IgnoreSchema);
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    Reminder reminder = new Reminder();
                    Reminder.FieldsRow row = reminder.Fields.NewFieldsRow();
                    row.Name = reminderName;
                    row.bDismissed = dismissed;
                    reminder.Fields.AddFieldsRow(row);
                    reminder.WriteXml(path + @"\" + Form1.CreateReminderSafeName(path), XmlWriteMode.IgnoreSchema);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to save reminder values.\n\nDetails:\n" + ex.ToString(), Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
