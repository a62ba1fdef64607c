/*
 * Holds event handlers for the Setup dialog's returns, reminders and international-services
 * settings. One button deletes the active profile's saved reminder files, clears four
 * reminder-dismissed flags on Form1 and writes those flags back to Settings.xml. The four
 * return-address boxes show a grey caption when they are empty: Enter clears the caption, Leave
 * puts it back, and TextChanged updates the styling. The reply value box accepts only certain keys
 * and is reformatted as currency when validated. Other handlers enable or disable controls, pick a
 * folder for Canada return PDFs, and open further dialogs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.ServiceModel;
using SLK.Utilities;
using TalleRel.Plugins.Interfaces;
using System.Windows.Forms.VisualStyles;
using TalleRel.AddressBook;
using TalleRel.Common;
using System.Xml.Serialization;

namespace Quatalix.Galaxy
{
    public partial class Setup : Form
    {
        /// <summary>
        /// Deletes every .xml file in the profile's Reminders folder, resets the four in-memory
        /// dismissed flags, then persists them. Any failure along the way, such as a missing
        /// Settings.xml, ends in the detail message box instead of the confirmation.
        /// </summary>
        private void button1_Click_2(object sender, EventArgs e)
        {
            try
            {
                string reminderpath = Form1.AppDataDirectory + "\\Profiles\\" + Form1.ActiveProfile.ProfileSafeName + "\\Reminders";
                // The folder is created first so that GetFiles does not throw on a first run; a
                // new folder simply yields no files to delete.
                if (!Directory.Exists(reminderpath))
                {
                    Directory.CreateDirectory(reminderpath);
                }
                string[] xmlfiles = Directory.GetFiles(reminderpath, "*.xml");
                foreach (string filename in xmlfiles)
                {
                    File.Delete(filename);
                }
                Form1.SubmitManifestReminderDismissed = false;
                Form1.CanadaReturnsReminderDismissed = false;
                Form1.WebstoreFeatureReminderDismissed = false;
                Form1.Jan2020ReminderDismissed = false;


                GalaxySettings fields = new GalaxySettings();
                string filePath = Path.Combine(Form1.AppDataDirectory, "Settings.xml");

                fields.ReadXml(filePath, XmlReadMode.IgnoreSchema);

                // Only the first settings row is updated. If the file has no rows, nothing is
                // written, so the flags are reset in memory only.
                if (fields.Fields.Rows.Count > 0)
                {
                    GalaxySettings.FieldsRow row = (GalaxySettings.FieldsRow)fields.Fields[0];
                    row.SubmitManifestReminderDismissed = Form1.SubmitManifestReminderDismissed;
                    row.CanadaReturnsReminderDismissed = Form1.CanadaReturnsReminderDismissed;
                    row.WebstoreFeatureReminderDismissed = Form1.WebstoreFeatureReminderDismissed;
                    row.Jan2020ReminderDismissed = Form1.Jan2020ReminderDismissed;
                    fields.WriteXml(filePath, XmlWriteMode.IgnoreSchema);
                }
                MessageBox.Show("All confirmation dialogs have been reenabled.  They can be disabled individually with the Do Not Ask Me Again checkbox.", Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (System.Exception ex)
            {
                DetailMessageBox msg = new DetailMessageBox("An error occurred while attempting to reset the confirmation dialogs. ", ex.ToString(), Form1.AppTitle);
                msg.Owner = this;
                msg.ShowDialog();
            }
        }

        private void UseScanBasedReturnServiceCB_CheckedChanged(object sender, EventArgs e)
        {
            // The reply mail class list is rebuilt whenever scan-based return service is toggled.
            PopulateReplyMailClassCB();
        }

        private void AddressTextBox_TextChanged(object sender, EventArgs e)
        {
            // Text that is empty or only whitespace leaves the current styling untouched; Leave
            // deals with that case.
            TextBox tb = sender as TextBox;
            if (tb.Text.Trim().Length > 0)
            {
                // A box counts as showing its caption only when its text exactly equals its own
                // caption. That text gets the caption font in dark grey; anything else gets normal
                // styling.
                if ((tb == ReturnAddressTB) && (tb.Text == returnAddressStreetCaption) ||
                    (tb == ReturnCityTB) && (tb.Text == returnAddressCityCaption) ||
                    (tb == ReturnStateTB) && (tb.Text == returnAddressStateCaption) ||
                    (tb == ReturnZipCodeTB) && (tb.Text == returnAddressZipCodeCaption))
                {
                    tb.Font = captionFont;
                    tb.ForeColor = Color.DarkGray;
                }
                else
                {
                    tb.Font = normalTextFont;
                    tb.ForeColor = SystemColors.WindowText;
                }
            }
        }
		

        private void AddressTB_Leave(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            // Empty or whitespace-only text is replaced by the box's caption, so a blank field
            // always shows its prompt after focus leaves it.
            if (tb.Text.Trim().Length == 0)
            {
                if (tb == ReturnAddressTB)
                    tb.Text = returnAddressStreetCaption;
                else if (tb == ReturnCityTB)
                    tb.Text = returnAddressCityCaption;
                else if (tb == ReturnStateTB)
                    tb.Text = returnAddressStateCaption;
                else if (tb == ReturnZipCodeTB)
                    tb.Text = returnAddressZipCodeCaption;
            }

            if ((tb == ReturnAddressTB) && (tb.Text == returnAddressStreetCaption) ||
                (tb == ReturnCityTB) && (tb.Text == returnAddressCityCaption) ||
                (tb == ReturnStateTB) && (tb.Text == returnAddressStateCaption) ||
                (tb == ReturnZipCodeTB) && (tb.Text == returnAddressZipCodeCaption))
            {
                tb.Font = captionFont;
                tb.ForeColor = Color.DarkGray;
            }
            else
            {
                tb.Font = normalTextFont;
                tb.ForeColor = SystemColors.WindowText;
            }
        }

        private void AddressTB_Enter(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            // Text equal to the caption is treated as the placeholder and cleared, so the user
            // starts typing into an empty box with normal styling.
            if ((tb == ReturnAddressTB) && (tb.Text == returnAddressStreetCaption) ||
                (tb == ReturnCityTB) && (tb.Text == returnAddressCityCaption) ||
                (tb == ReturnStateTB) && (tb.Text == returnAddressStateCaption) ||
                (tb == ReturnZipCodeTB) && (tb.Text == returnAddressZipCodeCaption))
            {
                tb.Text = String.Empty;
            }
            tb.Font = normalTextFont;
            tb.ForeColor = SystemColors.WindowText;
        }

        private void ReturnLabelsUseAlternateAddressCB_CheckedChanged(object sender, EventArgs e)
        {
            // The four address boxes are editable only while the alternate-address option is
            // checked.
            ReturnAddressTB.Enabled = ReturnLabelsUseAlternateAddressCB.Checked;
            ReturnCityTB.Enabled = ReturnLabelsUseAlternateAddressCB.Checked;
            ReturnStateTB.Enabled = ReturnLabelsUseAlternateAddressCB.Checked;
            ReturnZipCodeTB.Enabled = ReturnLabelsUseAlternateAddressCB.Checked;
        }

        private void ReplyValueTB_Validating(object sender, CancelEventArgs e)
        {
            // The text has "$" removed and is rounded to two places; unparsable text becomes 0.
            // Example: "$12.345" rounds to 12.34 and is shown as currency, while "0", "-5" and
            // anything above 21474836 leave the box empty.
            decimal replyValue = RoundStringNumber(ReplyValueTB.Text.Replace("$", "").Trim(), 2);
            if (replyValue > (decimal)21474836)
                replyValue = (decimal)0;

            if (replyValue > (decimal)0)
            {
                ReplyValueTB.Text = replyValue.ToString("c2");
            }
            else
            {
                ReplyValueTB.Text = String.Empty;
            }
        }

        private decimal RoundStringNumber(string stringnumber, int digits)
        {
            decimal number = (Decimal)0;
            try
            {
                // Scale, round, unscale. With digits 2, "12.345" becomes 1234.5, then Math.Round
                // on a decimal rounds half to even, giving 1234, so the result is 12.34. Parsing
                // uses the current culture.
                number = Convert.ToDecimal(stringnumber) * (decimal)Math.Pow(10, digits);
                number = Math.Round(number);
                number = number / (decimal)Math.Pow(10, digits);
            }
            catch
            {
                // A parse failure, including empty text, returns 0 and never throws.
                number = (Decimal)0;
            }
            return number;
        }

        private void ReplyValueTB_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allowed keys are digits, '.', '$', DEL and backspace; any other key press is
            // swallowed. Pasted text is not filtered here, but Validating still parses it and
            // clears it if invalid.
            string OKchars = "1234567890" + '\u002E' + '\u0024' + '\u007f' + '\u0008';
            if (OKchars.IndexOf(e.KeyChar) == -1) e.Handled = true;
        }

        private void Setup_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While the flag is false, this close attempt is cancelled and the flag is set, so the
            // next close attempt goes through.
            if (!bOkayToClose)
            {
                bOkayToClose = true;
                e.Cancel = true;
            }
        }

        private void CanadaReturnPdfDirButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fBrowseDir = new FolderBrowserDialog();
            fBrowseDir.RootFolder = Environment.SpecialFolder.Desktop;
            // The browser opens at the previously chosen folder only when the profile already has
            // a directory. That path is read from the text box's Tag.
            if (Form1.ActiveProfile.CanadaReturnPdfDirectory.Length > 0)
            {
                fBrowseDir.SelectedPath = CanadaReturnPdfDirTB.Tag.ToString();
            }

            if (DialogResult.OK == fBrowseDir.ShowDialog())
            {
                // The full path is kept in Tag, while Text shows only the last folder name.
                CanadaReturnPdfDirTB.Tag = fBrowseDir.SelectedPath;
                CanadaReturnPdfDirTB.Text = Path.GetFileName(fBrowseDir.SelectedPath);
            }
        }

        /// <summary>
        /// The folder controls are usable only when the store-in-default-folder option is
        /// selected, as when the dialog loads. The comparison is against that option's description
        /// text, so it must match the combo item text exactly.
        /// </summary>
        private void CanadaReturnPdfOptionCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CanadaReturnPdfOptionCB.Text == Helper.GetEnumDescription(InternationalReturnsPdfOption.CreateAndStoreInDefaultFolder))
            {
                CanadaReturnPdfDirTB.Enabled = true;
                CanadaReturnPdfDirButton.Enabled = true;
            }
            else
            {
                CanadaReturnPdfDirTB.Enabled = false;
                CanadaReturnPdfDirButton.Enabled = false;
            }
        }

        private void CanadaReturnPdfDirTB_TextChanged(object sender, EventArgs e)
        {

        }

        private void label29_Click(object sender, EventArgs e)
        {

        }

        private void ResetCodCB_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void button2_Click_2(object sender, EventArgs e)
        {
            PostBackDialogOptions pbOptions = new PostBackDialogOptions();

            pbOptions.ShowDialog();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // The backup and restore dialog receives this form's form1 reference and is shown
            // modally.
            PostageLogBackupRestore logbackuprestore = new PostageLogBackupRestore(form1);

            logbackuprestore.ShowDialog();
        }

        private void ReplyUseInsuranceCBox_CheckedChanged(object sender, EventArgs e)
        {
            // Changes made while the box is disabled are not copied to the active profile's
            // auto-reply insurance setting.
            if (ReplyUseInsuranceCBox.Enabled == true)
            {
                Form1.ActiveProfile.AutoReplyLabelUseInsurance = ReplyUseInsuranceCBox.Checked;
            }
        }

        private void SelectAllConsolidatorButton_Click(object sender, EventArgs e)
        {
            // Only check boxes sitting directly in the panel are checked. Other controls, and
            // check boxes nested inside child containers, are skipped.
            foreach (Control ctrl in ConsolidatorLabelFlowLayoutPanel.Controls)
            {
                if (ctrl is CheckBox)
                {
                    CheckBox cbox = (CheckBox)ctrl;
                    cbox.Checked = true;
                }
            }
        }

        /// <summary>
        /// This handler and the checked-changed handlers after it have empty bodies, so toggling
        /// these service boxes triggers no action from this file.
        /// </summary>
        private void IntlExpressMailLegalFRenvCB_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void IntlExpressMailFRenvCB_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void IntlExpressMailCB_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void IntlFirstClassCB_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void IntlFirstClassFlatCB_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void IntlFirstClassLetterCB_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void QuatalixGlobalServiceCB_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void GlobalPostPriorityCB_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void GlobalPostEconomyCB_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void GlobalPostEconomyFlatCB_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void IntlExpressMailFlatPaddedEnvCB_CheckedChanged(object sender, EventArgs e)
        {

        }
    }
}
