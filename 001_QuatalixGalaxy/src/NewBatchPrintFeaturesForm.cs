using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using TalleRel.Plugins.Interfaces;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Offers the batch order sources of the installed plug-ins. Set Up runs the chosen plug-in's
    /// own setup; when that returns OK, the form closes with OK and the caller stores PluginName,
    /// DataConnectionName and DataConnectionID in the profile. DoNotRemindMeAgain is read whatever
    /// the result.
    /// </summary>
    public partial class NewBatchPrintFeaturesForm : Form
    {
        public string PluginName = string.Empty;
        public string DataConnectionName = string.Empty;
        public string DataConnectionID = string.Empty;

        public NewBatchPrintFeaturesForm()
        {
            InitializeComponent();
        }

        public bool DoNotRemindMeAgain
        {
            get { return DoNotRemindCB.Checked; }
        }

        private void NewBatchPrintFeaturesForm_Load(object sender, EventArgs e)
        {
            // The same scan as the data source lists in Setup: every dll in the Plugins folder,
            // keeping the plug-ins that can retrieve a batch of orders.
            string pluginsDirectory = Path.Combine(Application.StartupPath, "Plugins");
            if (Directory.Exists(pluginsDirectory))
            {
                foreach (string dllPath in Directory.GetFiles(pluginsDirectory, "*.dll"))
                {
                    Assembly assembly = null;
                    try
                    {
                        assembly = Assembly.LoadFile(dllPath);
                    }
                    catch
                    {
                        assembly = null;
                    }
                    if (assembly == null)
                    {
                        continue;
                    }
                    foreach (Type type in assembly.GetTypes())
                    {
                        if (type.GetInterface("IPluginInterface") != null)
                        {
                            IPluginInterface plugin = (IPluginInterface)Activator.CreateInstance(type);
                            if (plugin.BatchOrderLookupImplemented)
                            {
                                PluginCB.Items.Add(plugin);
                            }
                        }
                    }
                }
            }

            if (PluginCB.Items.Count > 0)
            {
                PluginCB.SelectedIndex = Math.Max(0, PluginCB.FindStringExact("Web Store"));
            }
            SetUpButton.Enabled = (PluginCB.Items.Count > 0);
        }

        private void SetUpButton_Click(object sender, EventArgs e)
        {
            IPluginInterface pi = (IPluginInterface)PluginCB.SelectedItem;

            // Set up as Setup's batch print data source button does.
            pi.InitializePlugin(Form1.AppDataDirectory + "\\Profiles\\" + Form1.ActiveProfile.ProfileSafeName + "\\Plugin Settings");
            pi.ServiceUrls = Form1.ServiceUrls;
            pi.DataConnectionName = Form1.ActiveProfile.BatchPrintPluginDataConnectionName;
            pi.AccountNumber = Form1.OutboundAccount.AccountNumber;
            pi.AccountPassword = Form1.OutboundAccount.WebPassword;
            pi.AppTitle = Form1.AppTitle;
            pi.ActiveProfileSettingsPath = Path.Combine(Path.Combine(Form1.AppDataDirectory, "Profiles"), Form1.ActiveProfile.ProfileSafeName);

            if (DialogResult.OK == pi.ShowSetupDialog())
            {
                PluginName = pi.ToString();
                DataConnectionName = pi.DataConnectionName;
                DataConnectionID = pi.DataConnectionID;
                DialogResult = DialogResult.OK;
            }
        }
    }
}
