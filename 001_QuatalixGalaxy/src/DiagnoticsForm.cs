/*
 * Builds, when the form loads, a plain "Label: value" report from Form1's static state and the
 * runtime environment, and shows it in a read-only text box that can be selected and copied.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Lists diagnostic information for support: program, version and mode, system, folders,
    /// the active profile and account, and the server addresses in use.
    /// </summary>
    public partial class DiagnoticsForm : Form
    {
        public DiagnoticsForm()
        {
            InitializeComponent();
        }

        private void DiagnoticsForm_Load(object sender, EventArgs e)
        {
            // Replaces the designer's title with one that begins with the program title.
            Text = Form1.AppTitle + " Diagnostic Information";

            StringBuilder info = new StringBuilder();
            info.AppendLine("Program: " + Form1.AppTitle);
            info.AppendLine("Version: " + Form1.AppVersion);
            info.AppendLine("Mode: " + Form1.AppMode);
            info.AppendLine("Operating system: " + Environment.OSVersion);
            info.AppendLine(".NET runtime: " + Environment.Version);
            info.AppendLine("Program folder: " + Application.StartupPath);
            info.AppendLine("Data folder: " + Form1.AppDataDirectory);
            info.AppendLine("DAZzle folder: " + Form1.DAZzleExeDirectory);

            // The profile lines are written only when a profile is active, since reading its
            // fields when ActiveProfile is null would throw.
            if (Form1.ActiveProfile != null)
            {
                info.AppendLine("Profile: " + Form1.ActiveProfile.ProfileName);
                info.AppendLine("Account number: " + Form1.ActiveProfile.ElsAccountNumber);
            }

            // Likewise, the postage log line is left out when no log is open.
            if (Form1.PostageLog != null)
            {
                info.AppendLine("Postage log: " + Form1.PostageLog.DatabasePath);
            }

            info.AppendLine("Server environment: " + Form1.ServiceUrls.EnvironmentName);
            info.AppendLine("Label server: " + Form1.ServiceUrls.LabelServerUrl);
            info.AppendLine("Account information server: " + Form1.ServiceUrls.AccountInformationUrl);

            InfoTB.Text = info.ToString();
            // Sets the caret at the start with nothing selected, so the whole report is not left
            // highlighted when the box gets focus.
            InfoTB.Select(0, 0);
        }
    }
}
