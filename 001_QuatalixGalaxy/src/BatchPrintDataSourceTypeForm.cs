/*
 * Builds a list of order sources when the form loads: a fixed data-map entry first, then an
 * instance of each plug-in type, found in DLLs in the Plugins folder beside the executable, that
 * reports batch order lookup. Set Up opens either the data-map editor or the chosen plug-in's own
 * setup dialog, first giving the plug-in the account, service and profile settings held by Form1.
 * OK writes the choice into Form1.ActiveProfile and closes the dialog.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using TalleRel.Common;
using TalleRel.Plugins.Interfaces;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Chooses where batch print takes its orders from: the batch print data map or one of the
    /// plug-ins that can list orders, and sets it up. On OK the profile names the choice; Form1
    /// then loads the plug-in or reopens the data map.
    /// </summary>
    public partial class BatchPrintDataSourceTypeForm : Form
    {
        public BatchPrintDataSourceTypeForm()
        {
            InitializeComponent();
        }

        private bool DatabaseChosen
        {
            // Index 0 is always the data-map entry because Load adds it first; -1, when nothing is
            // selected, also counts as the data map.
            get { return SourceTypeCB.SelectedIndex <= 0; }
        }

        private void BatchPrintDataSourceTypeForm_Load(object sender, EventArgs e)
        {
            SourceTypeCB.Items.Add(Helper.GetEnumDescription(ShippingDataInterfaceType.DatabaseOrFile));

            string pluginsFolder = Path.Combine(Application.StartupPath, "Plugins");
            if (Directory.Exists(pluginsFolder))
            {
                // Only files matching *.dll are scanned, and only at the top level of the folder.
                foreach (string file in Directory.GetFiles(pluginsFolder, "*.dll"))
                {
                    Assembly assembly;
                    try
                    {
                        assembly = Assembly.LoadFile(file);
                    }
                    catch (BadImageFormatException)
                    {
                        // Files that are not .NET assemblies, such as native DLLs, are skipped.
                        continue;
                    }
                    foreach (Type type in assembly.GetTypes())
                    {
                        // The interface is matched by name alone, so any interface named this way
                        // qualifies; each match is created through its parameterless constructor.
                        if (type.GetInterface("IPluginInterface") != null)
                        {
                            IPluginInterface plugin = (IPluginInterface)Activator.CreateInstance(type);
                            if (plugin.BatchOrderLookupImplemented)
                            {
                                SourceTypeCB.Items.Add(plugin);
                            }
                        }
                    }
                }
            }

            // FindStringExact returns -1 when the saved name is not in the list; Math.Max turns
            // that into 0, the data map. The saved name is a plug-in name or the data-map entry's
            // text.
            SourceTypeCB.SelectedIndex = Math.Max(0, SourceTypeCB.FindStringExact(Form1.ActiveProfile.BatchPrintShipmentDataPlugin));
        }

        private void SetUpButton_Click(object sender, EventArgs e)
        {
            if (DatabaseChosen)
            {
                SourceMapForm4 mapForm = new SourceMapForm4(Form1.SourceDataSourceBatchPrint, true);
                mapForm.Owner = this;
                mapForm.ShowDialog();
                return;
            }

            // The cast holds because any index above 0 is a plug-in that Load added.
            IPluginInterface plugin = (IPluginInterface)SourceTypeCB.SelectedItem;
            plugin.ServiceUrls = Form1.ServiceUrls;
            plugin.AccountNumber = Form1.OutboundAccount.AccountNumber;
            plugin.AccountPassword = Form1.OutboundAccount.WebPassword;
            plugin.AppTitle = Form1.AppTitle;
            plugin.ActiveProfileSettingsPath = Path.Combine(Path.Combine(Form1.AppDataDirectory, "Profiles"), Form1.ActiveProfile.ProfileSafeName);
            plugin.DataConnectionName = Form1.ActiveProfile.BatchPrintPluginDataConnectionName;
            // InitializePlugin runs after the properties above are set, so the plug-in starts with
            // them in place.
            plugin.InitializePlugin(Form1.AppDataDirectory + "\\Profiles\\" + Form1.ActiveProfile.ProfileSafeName + "\\Plugin Settings");
            if (plugin.ShowSetupDialog() == DialogResult.OK)
            {
                // The profile takes the connection only when setup returns OK; a cancelled setup
                // leaves it unchanged.
                Form1.ActiveProfile.BatchPrintPluginDataConnectionName = plugin.DataConnectionName;
                Form1.ActiveProfile.BatchPrintPluginDataConnectionID = plugin.DataConnectionID;
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            if (DatabaseChosen)
            {
                // An empty type is the batch print data map everywhere the type is read.
                Form1.ActiveProfile.BatchPrintDataSourceType = string.Empty;
                Form1.ActiveProfile.BatchPrintShipmentDataPlugin = SourceTypeCB.Text;
            }
            else
            {
                // A plug-in is known by its name.
                Form1.ActiveProfile.BatchPrintDataSourceType = SourceTypeCB.SelectedItem.ToString();
                Form1.ActiveProfile.BatchPrintShipmentDataPlugin = SourceTypeCB.SelectedItem.ToString();
            }
            // OkButton has no DialogResult of its own, so the dialog closes here, after the
            // profile has been written.
            DialogResult = DialogResult.OK;
        }
    }
}
