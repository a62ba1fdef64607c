/*
 * Shows the saved data maps of four kinds in drop-downs and preselects the active profile's
 * current map of each kind. On OK it copies the four chosen names into the public fields, which
 * the caller reads once the dialog has closed.
 */
using System;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Chooses one of the saved data maps of each kind for the active profile. A name left blank
    /// keeps the profile's map of that kind.
    /// </summary>
    public partial class SelectDataSourceForm : Form
    {
        /// <summary>
        /// Stays empty unless OK is clicked; the other three name fields work the same way.
        /// </summary>
        public string OrderLookupDatamapName = string.Empty;
        public string BatchDatamapName = string.Empty;
        public string CustomsDatamapName = string.Empty;
        public string PostbackDatamapName = string.Empty;

        public SelectDataSourceForm()
        {
            InitializeComponent();
        }

        private void SelectDataSourceForm_Load(object sender, EventArgs e)
        {
            FillMaps(OrderLookupCB, "\\Source Data Maps\\", Form1.ActiveProfile.SourceDSN);
            FillMaps(BatchPrintCB, "\\Batch Print Data Maps\\", Form1.ActiveProfile.BatchPrintDSN);
            FillMaps(CustomsCB, "\\Customs Data Maps\\", Form1.ActiveProfile.CustomsDSN);
            FillMaps(PostBackCB, "\\Post-Back Data Maps\\", Form1.ActiveProfile.PostBackDSN);
        }

        private void FillMaps(ComboBox combo, string mapsFolder, string current)
        {
            // The blank first entry lets the user choose no name for this kind.
            combo.Items.Add(string.Empty);
            foreach (string name in DataMapFormHelper.GetMapNames(Form1.AppDataDirectory + mapsFolder))
            {
                combo.Items.Add(name);
            }
            // The profile's current map is preselected when it matches one of the listed names.
            combo.SelectedItem = current;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            OrderLookupDatamapName = OrderLookupCB.Text;
            BatchDatamapName = BatchPrintCB.Text;
            CustomsDatamapName = CustomsCB.Text;
            PostbackDatamapName = PostBackCB.Text;
            // Setting DialogResult closes a modal dialog and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }
    }
}
