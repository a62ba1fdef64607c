/*
 * Shows the options of one return shipment, offering Canada Post services when the destination
 * country code is "CA" and the La Poste service otherwise. Load copies the shipment's values into
 * the controls, disables the insurance and notice controls for France, and hides the address panel
 * unless a label is being created. OK validates the package value and notice email before writing
 * every option back to the same shipment object and closing with OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Quatalix.Galaxy;
using Quatalix.Galaxy.QuatalixGlobalShippingService1;

namespace InternationalReturnShipment
{
    /// <summary>
    /// Edits the return shipment options of an InternationalReturnShipment (service, insurance,
    /// email notices, non-delivery option, and whether this window is shown before each label).
    /// With createShipment the customer's and merchant's addresses and the weight are shown too,
    /// and OK creates the label. The values are written to the shipment only on OK; the caller
    /// saves them.
    /// </summary>
    public partial class InternationalReturnShipmentForm : Form
    {
        private bool CreateShipment;
        private InternationalReturnShipment Shipment;
        /// <summary>
        /// Kept parallel to the ServiceCB items: item i in the box is Services[i], which is how OK
        /// turns the selection back into a Service.
        /// </summary>
        private List<Service> Services = new List<Service>();

        public InternationalReturnShipmentForm(bool createShipment, InternationalReturnShipment shipment)
        {
            InitializeComponent();
            CreateShipment = createShipment;
            Shipment = shipment;
        }

        /// <summary>
        /// Four services get fixed display names here; any other value falls back to its enum
        /// description.
        /// </summary>
        private static string ServiceName(Service service)
        {
            switch (service)
            {
                case Service.CanadaPost_ExpeditedParcelUSAService:
                    return "Canada Post Expedited Parcel USA";
                case Service.CanadaPost_TrackedPacketUSA:
                    return "Canada Post Tracked Packet USA";
                case Service.CanadaPost_XpresspostUSAService:
                    return "Canada Post Xpresspost USA";
                case Service.FranceLaPoste_AsendiaMarchandisePrioritaireExportSuivi:
                    return "La Poste Asendia Marchandise Prioritaire Export Suivi";
                default:
                    return Helper.GetEnumDescription(service);
            }
        }

        private void InternationalReturnShipmentForm_Load(object sender, EventArgs e)
        {
            // Any country code other than "CA" is handled as France.
            bool canada = (Shipment.ToCountryCode == "CA");

            if (CreateShipment)
            {
                // On a return label the customer is the sender and the merchant the recipient.
                FromTB.Text = Shipment.ToAddressFull;
                ToTB.Text = Shipment.FromAddressFull;
                // "0.##" drops trailing zeros, so 12.5 shows as "12.5 oz" and 12 as "12 oz".
                WeightLabel.Text = "Weight: " + Shipment.Weight.ToString("0.##") + " oz";
                OkButton.Text = "Create Label";
            }
            else
            {
                // Shrinking by the hidden panel's height keeps the other panels the same size;
                // with the designer sizes, 325 - 110 leaves a client height of 215.
                int addressHeight = AddressPanel.Height;
                AddressPanel.Visible = false;
                ClientSize = new Size(ClientSize.Width, ClientSize.Height - addressHeight);
            }
            Text = canada ? "Canada Returns" : "France Returns";

            if (canada)
            {
                Services.Add(Service.CanadaPost_ExpeditedParcelUSAService);
                // Tracked Packet is not offered above 35 oz, as in LoadSettings.
                if (Shipment.Weight <= 35)
                {
                    Services.Add(Service.CanadaPost_TrackedPacketUSA);
                }
                Services.Add(Service.CanadaPost_XpresspostUSAService);
            }
            else
            {
                Services.Add(Service.FranceLaPoste_AsendiaMarchandisePrioritaireExportSuivi);
            }
            foreach (Service service in Services)
            {
                ServiceCB.Items.Add(ServiceName(service));
            }
            // A saved service not in the list, such as Tracked Packet on a parcel over 35 oz,
            // gives IndexOf -1, and Math.Max selects the first service instead.
            ServiceCB.SelectedIndex = Math.Max(0, Services.IndexOf(Shipment.ShipmentService));

            InsuranceCB.Checked = Shipment.Insurance;
            InsuranceValueTB.Text = Shipment.PackageValue.ToString("f2");
            NotificationEmailTB.Text = Shipment.NotificationEmail;
            NotifyShipmentCB.Checked = Shipment.NotificationOnShipment;
            NotifyExceptionCB.Checked = Shipment.NotificationOnException;
            NotifyDeliveryCB.Checked = Shipment.NotificationOnDelivery;
            // Every option other than Abandon shows as "Return to sender".
            NonDeliveryCB.SelectedIndex = (Shipment.NonDeliveryOption == NonDeliveryOption.Abandon) ? 1 : 0;
            ShowDialogCB.Checked = Shipment.ShowPrintDialog;

            // Insurance and email notices are only sent with Canada Post labels.
            InsuranceCB.Enabled = canada;
            // Disabled controls still hold the loaded values, and OK writes them back unchanged.
            InsuranceValueTB.Enabled = canada;
            NotificationEmailTB.Enabled = canada;
            NotifyShipmentCB.Enabled = canada;
            NotifyExceptionCB.Enabled = canada;
            NotifyDeliveryCB.Enabled = canada;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            decimal packageValue;
            // A "$" is removed before parsing, so "$12.50" gives 12.50; text that is not a number,
            // or a negative value, keeps the window open. The check runs even when insurance is
            // unchecked or disabled.
            if (!decimal.TryParse(InsuranceValueTB.Text.Replace("$", "").Trim(), out packageValue) || packageValue < 0)
            {
                MessageBox.Show("Please enter the value of the package.", Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // An email address is required only when at least one notice is checked.
            if ((NotifyShipmentCB.Checked || NotifyExceptionCB.Checked || NotifyDeliveryCB.Checked) && NotificationEmailTB.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please enter the email address for the notices.", Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // SelectedIndex is at least 0 here, because Load always selects an entry and a
            // DropDownList cannot be cleared by the user.
            Shipment.ShipmentService = Services[ServiceCB.SelectedIndex];
            Shipment.Insurance = InsuranceCB.Checked;
            Shipment.PackageValue = packageValue;
            Shipment.NotificationEmail = NotificationEmailTB.Text.Trim();
            Shipment.NotificationOnShipment = NotifyShipmentCB.Checked;
            Shipment.NotificationOnException = NotifyExceptionCB.Checked;
            Shipment.NotificationOnDelivery = NotifyDeliveryCB.Checked;
            Shipment.NonDeliveryOption = (NonDeliveryCB.SelectedIndex == 1) ? NonDeliveryOption.Abandon : NonDeliveryOption.ReturnToSender;
            Shipment.ShowPrintDialog = ShowDialogCB.Checked;
            // Setting DialogResult closes the modal form; the OK button has no DialogResult of its
            // own, so a failed check above leaves the window open.
            DialogResult = DialogResult.OK;
        }
    }
}
