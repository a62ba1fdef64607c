using System;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Lets the user pick one origin ZIP of the given labels, with the number of packages from
    /// each; the caller reads OriginZip after OK.
    /// </summary>
    public partial class OriginZipChooserForm : Form
    {
        /// <summary>
        /// The chosen origin ZIP.
        /// </summary>
        public string OriginZip = string.Empty;

        public OriginZipChooserForm(string prompt, string title, GAPLabelCollection labels)
        {
            InitializeComponent();
            PromptLBL.Text = prompt;
            Text = title;

            foreach (string zip in labels.UniqueOriginZips)
            {
                ListViewItem item = new ListViewItem(zip);
                item.SubItems.Add(labels.GetZipCount(zip).ToString());
                ZipsLV.Items.Add(item);
            }

            if (ZipsLV.Items.Count > 0)
            {
                ZipsLV.Items[0].Selected = true;
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            if (ZipsLV.SelectedItems.Count == 0)
            {
                MessageBox.Show("Please select an origin ZIP.", Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            OriginZip = ZipsLV.SelectedItems[0].Text;
            DialogResult = DialogResult.OK;
        }

        private void ZipsLV_DoubleClick(object sender, EventArgs e)
        {
            OkButton.PerformClick();
        }
    }
}
