using System;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Asks for the hazardous material code and emergency phone of a DHL eCommerce shipment. The
    /// boxes start with the values saved in the profile; the caller saves them back after OK.
    /// </summary>
    public partial class DHLeCommHazMatForm : Form
    {
        /// <summary>
        /// The mail class of the shipment, set by the caller and shown on the form.
        /// </summary>
        public MailClass mailclass = null;

        public DHLeCommHazMatForm()
        {
            InitializeComponent();
        }

        public string HazMatCode
        {
            get { return HazMatCodeTB.Text.Trim(); }
        }

        public string HazMatPhone
        {
            get { return HazMatPhoneTB.Text.Trim(); }
        }

        private void DHLeCommHazMatForm_Load(object sender, EventArgs e)
        {
            MailClassLabel.Text = (mailclass != null) ? mailclass.ToString() : string.Empty;
            HazMatCodeTB.Text = Form1.ActiveProfile.HazMatDescription;
            HazMatPhoneTB.Text = Form1.ActiveProfile.HazMatPhone;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // Both values go on the label request, so OK needs both.
            if (HazMatCode.Length == 0 || HazMatPhone.Length == 0)
            {
                MessageBox.Show("Please enter the hazardous material code and an emergency phone number.", Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
