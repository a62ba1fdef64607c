/*
 * Collects an address book entry through text boxes and hands it back through public fields.
 * Setting Address copies a grid row into the boxes and snapshots the delivery fields.
 * OkButton_Click then checks the input, trims each box into its field, compares the delivery
 * fields with that snapshot and sets DialogResult to OK. Address must be set after construction
 * and before the dialog is shown.
 */
using System;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Enters a new address book entry, or edits one when the caller sets Address to its grid
    /// row. The caller writes the fields to the address book when the dialog returns OK. An edited
    /// address loses its verification status; an unchanged one keeps it.
    /// </summary>
    public partial class AddNewAddressForm : Form
    {
        /// <summary>
        /// These fields keep their initial values until OK passes validation, so a cancelled dialog
        /// leaves them unchanged.
        /// </summary>
        public string FirstName = string.Empty;
        public string LastName = string.Empty;
        public string Company = string.Empty;
        public string Address1 = string.Empty;
        public string Address2 = string.Empty;
        public string Address3 = string.Empty;
        public string Address4 = string.Empty;
        public string City = string.Empty;
        public string State = string.Empty;
        public string ZipCode = string.Empty;
        public string Country = "UNITED STATES";
        public string Phone = string.Empty;
        public string Email = string.Empty;
        public string AddressVerificationStatus = string.Empty;

        private DataGridViewRow AddressRow;
        /// <summary>
        /// Holds the AddressText snapshot taken when a row is loaded; it is null for a new entry,
        /// so any text counts as changed.
        /// </summary>
        private string OriginalAddress;

        public AddNewAddressForm()
        {
            InitializeComponent();
            // Prefills the default country; the Address setter overwrites it with the row's value,
            // even an empty one.
            CountryTB.Text = Country;
        }

        /// <summary>
        /// The address book grid row to edit.
        /// </summary>
        public DataGridViewRow Address
        {
            get { return AddressRow; }
            set
            {
                AddressRow = value;
                FirstNameTB.Text = Cell(value, "firstname");
                LastNameTB.Text = Cell(value, "lastname");
                CompanyTB.Text = Cell(value, "company");
                Address1TB.Text = Cell(value, "address1");
                Address2TB.Text = Cell(value, "address2");
                Address3TB.Text = Cell(value, "address3");
                Address4TB.Text = Cell(value, "address4");
                CityTB.Text = Cell(value, "city");
                StateTB.Text = Cell(value, "state");
                ZipCodeTB.Text = Cell(value, "zipcode");
                CountryTB.Text = Cell(value, "country");
                PhoneTB.Text = Cell(value, "phonenumber");
                EmailTB.Text = Cell(value, "email");
                AddressVerificationStatus = Cell(value, "status");
                // Taken after every box is filled, so the snapshot matches what the user first
                // sees.
                OriginalAddress = AddressText();
                Text = "Edit Address";
            }
        }

        private static string Cell(DataGridViewRow row, string column)
        {
            // Throws if the row has no such column; a null or DBNull value becomes an empty
            // string.
            return Convert.ToString(row.Cells[column].Value).Trim();
        }

        /// <summary>The fields that make up the delivery address.</summary>
        private string AddressText()
        {
            // Names, phone and email are left out, so changing only the phone keeps the status;
            // the boxes are compared untrimmed, so an added trailing space counts as a change.
            return string.Join("\n", new string[] { Address1TB.Text, Address2TB.Text, Address3TB.Text, Address4TB.Text, CityTB.Text, StateTB.Text, ZipCodeTB.Text, CountryTB.Text });
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // Needs some name or company plus Address1; returning without a DialogResult leaves
            // the dialog open with the input intact.
            if ((FirstNameTB.Text.Trim().Length == 0 && LastNameTB.Text.Trim().Length == 0 && CompanyTB.Text.Trim().Length == 0) || Address1TB.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please enter a name or company and the street address.", Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            FirstName = FirstNameTB.Text.Trim();
            LastName = LastNameTB.Text.Trim();
            Company = CompanyTB.Text.Trim();
            Address1 = Address1TB.Text.Trim();
            Address2 = Address2TB.Text.Trim();
            Address3 = Address3TB.Text.Trim();
            Address4 = Address4TB.Text.Trim();
            City = CityTB.Text.Trim();
            State = StateTB.Text.Trim();
            ZipCode = ZipCodeTB.Text.Trim();
            Country = CountryTB.Text.Trim();
            Phone = PhoneTB.Text.Trim();
            Email = EmailTB.Text.Trim();
            // Example: editing City from "Salem" to "Salam" makes the joined text differ, so the
            // status is cleared.
            if (AddressText() != OriginalAddress)
            {
                AddressVerificationStatus = string.Empty;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
