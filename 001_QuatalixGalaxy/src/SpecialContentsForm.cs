using System;
using System.Windows.Forms;
using TalleRel.Common;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Chooses the kind of dangerous goods a shipment holds. The label request knows every kind as
    /// hazardous materials, one SpecialContentType value, so a choice saved in the profile opens as
    /// the last kind; the caller reads SpecialContentsType after OK.
    /// </summary>
    public partial class SpecialContentsForm : Form
    {
        public SpecialContentsForm()
        {
            InitializeComponent();
        }

        public SpecialContentType SpecialContentsType
        {
            get
            {
                if (RadioactiveRB.Checked) return SpecialContentType.dangerous_radioactive;
                if (CorrosiveRB.Checked) return SpecialContentType.dangerous_corrosive;
                if (ToxicRB.Checked) return SpecialContentType.dangerous_toxicinfectioussubstances;
                if (LithiumRB.Checked) return SpecialContentType.dangerous_lithiumbatteries;
                if (OtherRB.Checked) return SpecialContentType.dangerous_other;
                return SpecialContentType.None;
            }
        }

        private void SpecialContentsForm_Load(object sender, EventArgs e)
        {
            // The profile stores the type as its enum name.
            string saved = Form1.ActiveProfile.SpecialContentType;
            RadioactiveRB.Checked = (saved == SpecialContentType.dangerous_radioactive.ToString());
            CorrosiveRB.Checked = (saved == SpecialContentType.dangerous_corrosive.ToString());
            ToxicRB.Checked = (saved == SpecialContentType.dangerous_toxicinfectioussubstances.ToString());
            LithiumRB.Checked = (saved == SpecialContentType.dangerous_lithiumbatteries.ToString());
            OtherRB.Checked = (saved == SpecialContentType.dangerous_other.ToString());
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            if (SpecialContentsType == SpecialContentType.None)
            {
                MessageBox.Show("Please select the kind of special contents.", Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
