/*
 * Shows the pickup contact and sender address from the shared active profile in a dialog, and
 * opens the pickup web page when the user schedules. On load, the name boxes are filled from the
 * profile and a read-only address block is built from its sender fields. Schedule writes the
 * edited names back to the profile and saves it before launching the page. A failed launch keeps
 * the dialog open.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Carrier pickup: shows the pickup contact and address from the active profile and opens the
    /// USPS pickup page (the program has no label server call for a pickup). The contact's first
    /// and last name are kept in the profile.
    /// </summary>
    public partial class CarrierPickupForm : Form
    {
        private const string SchedulePickupUrl = "https://tools.usps.com/go/ScheduleAPickupAction!input.action";

        public CarrierPickupForm()
        {
            InitializeComponent();
        }

        private void CarrierPickupForm_Load(object sender, EventArgs e)
        {
            Text = Form1.AppTitle + " - Carrier Pickup";

            // Null name columns show as empty boxes, so the first Schedule click stores "" rather
            // than leaving them null.
            FirstNameTB.Text = Form1.ActiveProfile.IsCarrierPickupFirstNameNull() ? string.Empty : Form1.ActiveProfile.CarrierPickupFirstName;
            LastNameTB.Text = Form1.ActiveProfile.IsCarrierPickupLastNameNull() ? string.Empty : Form1.ActiveProfile.CarrierPickupLastName;

            string address = string.Empty;
            foreach (string line in new string[] { Form1.ActiveProfile.ElsFromCompany, Form1.ActiveProfile.ElsReturnAddress1, Form1.ActiveProfile.ElsReturnAddress2,
                                                   Form1.ActiveProfile.ElsReturnAddress3, Form1.ActiveProfile.ElsReturnAddress4 })
            {
                // Blank or whitespace-only company and address lines are dropped, so no empty rows
                // appear in the block.
                if (line.Trim().Length > 0)
                {
                    address += line.Trim() + Environment.NewLine;
                }
            }
            // The city line is always added, and the ZIP+4 gets a dash only when present: postal
            // 12345 with ZIP4 1234 gives "12345-1234", and an empty ZIP4 gives "12345". Phone and
            // e-mail each follow on their own lines.
            address += Form1.ActiveProfile.ElsFromCity + " " + Form1.ActiveProfile.ElsFromState + " " + Form1.ActiveProfile.ElsFromPostalCode +
                (Form1.ActiveProfile.ElsFromZIP4.Length > 0 ? "-" + Form1.ActiveProfile.ElsFromZIP4 : string.Empty) + Environment.NewLine +
                Form1.ActiveProfile.ElsFromPhone + Environment.NewLine + Form1.ActiveProfile.ElsFromEMail;
            // Trim removes the trailing line break left when the e-mail or phone is empty.
            AddressTB.Text = address.Trim();
        }

        private void ScheduleButton_Click(object sender, EventArgs e)
        {
            Form1.ActiveProfile.CarrierPickupFirstName = FirstNameTB.Text.Trim();
            Form1.ActiveProfile.CarrierPickupLastName = LastNameTB.Text.Trim();
            // The names are saved before the browser is launched, so they persist even if the page
            // fails to open.
            ElsAccountForm.SaveProfile();

            Process process = new Process();
            process.StartInfo.FileName = SchedulePickupUrl;
            // Shell execution is what lets a URL open in the default browser instead of being run
            // as a program file.
            process.StartInfo.UseShellExecute = true;
            process.StartInfo.WindowStyle = ProcessWindowStyle.Normal;

            try
            {
                process.Start();
            }
            catch
            {
                MessageBox.Show("Could not open the requested web page.", Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning without setting DialogResult keeps the dialog open so the user can
                // retry or cancel.
                return;
            }

            // Setting DialogResult closes the modal dialog and reports OK to the caller.
            DialogResult = DialogResult.OK;
        }
    }
}
