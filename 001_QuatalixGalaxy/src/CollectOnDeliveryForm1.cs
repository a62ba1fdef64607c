/*
 * Edits an order's collect-on-delivery amount and options in a modal dialog. The caller assigns
 * OrderRecord and then calls SetCODAmount, which copies the amount and every CodOptions field into
 * the controls. OK validates the amount and then writes every control back into OrderRecord.
 * Cancel changes nothing. Because both directions go through the same object, the caller reads the
 * result from OrderRecord after an OK result.
 */
using System;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Edits the COD amount and COD options of an order. The caller sets OrderRecord, fills its
    /// options from the profile and calls SetCODAmount to show them; OK writes the boxes back into
    /// OrderRecord.CodAmount and OrderRecord.CodOptions.
    /// </summary>
    public partial class CollectOnDeliveryForm1 : Form
    {
        /// <summary>
        /// Must be set, with its CodOptions present, before SetCODAmount is called or OK is
        /// clicked. Both methods read it without checking for null.
        /// </summary>
        public OrderRecord OrderRecord = null;

        public CollectOnDeliveryForm1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the amount and options of OrderRecord in the boxes.
        /// </summary>
        public void SetCODAmount()
        {
            CODClass cod = OrderRecord.CodOptions;
            // Two fixed decimals: 12.5 shows as "12.50".
            AmountTB.Text = OrderRecord.CodAmount.ToString("f2");
            IncludeShippingCB.Checked = cod.IncludeShipping;
            IncludeCODFeeCB.Checked = cod.IncludeCODFee;
            RemitPMECB.Checked = cod.RemitPME;
            // Zero or a negative number means no account number and shows as an empty box.
            USPSCATB.Text = cod.USPSCA > 0 ? cod.USPSCA.ToString() : string.Empty;
            PrintEndorsementCB.Checked = cod.PrintEndorsement;
            EndorsementCB.Text = cod.Endorsement;
            PrintCODAmountCB.Checked = cod.PrintCODAmount;
            Print4PagesCB.Checked = cod.Print4Pages;
            UseReturnAddressCB.Checked = cod.UseReturnAddress;
            ReturnNameTB.Text = cod.ReturnName;
            ReturnCompanyTB.Text = cod.ReturnCompany;
            ReturnAddress1TB.Text = cod.ReturnAddress1;
            ReturnAddress2TB.Text = cod.ReturnAddress2;
            ReturnCityTB.Text = cod.ReturnCity;
            ReturnStateTB.Text = cod.ReturnState;
            ReturnZIPTB.Text = cod.ReturnZIP;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            decimal amount;
            // A leading dollar sign is removed before parsing with the current culture. Text that
            // does not parse, zero, or a negative amount is rejected before any field of
            // OrderRecord is changed, and the dialog stays open.
            if (!decimal.TryParse(AmountTB.Text.Replace("$", "").Trim(), out amount) || amount <= 0)
            {
                MessageBox.Show("Please enter the amount to collect on delivery.", Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            decimal uspsca;
            // An empty or unparsable account number is stored as 0, which SetCODAmount later shows
            // as blank.
            if (!decimal.TryParse(USPSCATB.Text.Trim(), out uspsca))
            {
                uspsca = 0;
            }

            CODClass cod = OrderRecord.CodOptions;
            // Standard Math.Round rounds midpoints to even: 12.345 becomes 12.34 and 12.355
            // becomes 12.36.
            OrderRecord.CodAmount = Math.Round(amount, 2);
            cod.IncludeShipping = IncludeShippingCB.Checked;
            cod.IncludeCODFee = IncludeCODFeeCB.Checked;
            cod.RemitPME = RemitPMECB.Checked;
            cod.USPSCA = uspsca;
            cod.PrintEndorsement = PrintEndorsementCB.Checked;
            // The endorsement is whatever text the combo box holds, so typed text outside the list
            // is kept as is and is not trimmed.
            cod.Endorsement = EndorsementCB.Text;
            cod.PrintCODAmount = PrintCODAmountCB.Checked;
            cod.Print4Pages = Print4PagesCB.Checked;
            cod.UseReturnAddress = UseReturnAddressCB.Checked;
            cod.ReturnName = ReturnNameTB.Text.Trim();
            cod.ReturnCompany = ReturnCompanyTB.Text.Trim();
            cod.ReturnAddress1 = ReturnAddress1TB.Text.Trim();
            cod.ReturnAddress2 = ReturnAddress2TB.Text.Trim();
            cod.ReturnCity = ReturnCityTB.Text.Trim();
            cod.ReturnState = ReturnStateTB.Text.Trim();
            cod.ReturnZIP = ReturnZIPTB.Text.Trim();
            DialogResult = DialogResult.OK;
        }
    }
}
