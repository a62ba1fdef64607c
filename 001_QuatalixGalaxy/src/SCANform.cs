using System;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Asks which pieces go on the SCAN form (the selected postage log rows, all pieces, or the
    /// pieces of a ZIP code and group code) and which from-address it shows.
    /// </summary>
    public partial class SCANform : Form
    {
        public SCANform()
        {
            InitializeComponent();
        }

        public string SearchZip
        {
            get { return SearchZipTB.Text.Trim(); }
        }

        public string GroupCode
        {
            get { return GroupCodeTB.Text.Trim(); }
        }

        private void FilteredItemsRB_CheckedChanged(object sender, EventArgs e)
        {
            SearchZipTB.Enabled = FilteredItemsRB.Checked;
            GroupCodeTB.Enabled = FilteredItemsRB.Checked;
        }
    }
}
