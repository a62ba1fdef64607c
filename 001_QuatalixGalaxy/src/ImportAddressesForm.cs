/*
 * Lets the user pick an address file and then adds its rows to the address book taken from the
 * owning Form1. Load fills the delimiter list, Browse fills the file box and picks Tab for .txt
 * files, and Import reads the whole file into a DataTable. Import then matches the header names to
 * FieldNames, adds every row that has a street address through AddNewAddress, and mirrors each new
 * address into the shown table with the id it was given. The count of added addresses goes to the
 * status label, even when the import stops on an error.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using TalleRel.AddressBook;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Imports the addresses of a CSV or text file, or of an Excel workbook's Sheet1 (read through
    /// OLE DB, which only Windows has), into the open book of the address book (Form1's
    /// AddressBook). The file's first line names the columns; names such as "First Name", "Zip"
    /// or "Phone" are matched to the book's fields. The imported addresses also go into the table
    /// the main window shows.
    /// </summary>
    public partial class ImportAddressesForm : Form
    {
        /// <summary>The column names a file may use for each address book field.</summary>
        private static readonly Dictionary<string, string[]> FieldNames = new Dictionary<string, string[]>
        {
            { "firstname", new string[] { "firstname", "first" } },
            { "lastname", new string[] { "lastname", "last", "surname", "name" } },
            { "company", new string[] { "company", "companyname", "organization" } },
            { "address1", new string[] { "address1", "address", "addressline1", "street" } },
            { "address2", new string[] { "address2", "addressline2" } },
            { "address3", new string[] { "address3", "addressline3" } },
            { "address4", new string[] { "address4", "addressline4" } },
            { "city", new string[] { "city", "town" } },
            { "state", new string[] { "state", "province", "region" } },
            { "zipcode", new string[] { "zipcode", "zip", "postalcode", "postcode" } },
            { "country", new string[] { "country" } },
            { "phonenumber", new string[] { "phonenumber", "phone", "telephone" } },
            { "email", new string[] { "email", "emailaddress" } },
        };

        /// <summary>
        /// Taken from the owner on Load, so the form has to be shown with a Form1 as its owner
        /// before any import runs.
        /// </summary>
        private AddressDatabaseClass AddressBook;

        public ImportAddressesForm()
        {
            InitializeComponent();
        }

        private void ImportAddressesForm_Load(object sender, EventArgs e)
        {
            AddressBook = ((Form1)Owner).AddressBook;
            // The order of these items has to match the delimiters array in ImportButton_Click,
            // because the selected index picks the separator: Comma to ",", Tab to tab, Semicolon
            // to ";", Pipe to "|".
            DelimiterCB.Items.AddRange(new object[] { "Comma", "Tab", "Semicolon", "Pipe" });
            DelimiterCB.SelectedIndex = 0;
        }

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "CSV and text files (*.csv;*.txt)|*.csv;*.txt|Excel workbooks (*.xls;*.xlsx)|*.xls;*.xlsx|All files (*.*)|*.*";
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                FileTB.Text = dialog.FileName;
                // The extension is compared in lower case, so ".TXT" also switches to Tab; any
                // other extension keeps the current choice.
                if (Path.GetExtension(dialog.FileName).ToLower() == ".txt")
                {
                    DelimiterCB.SelectedItem = "Tab";
                }
            }
        }

        private void ImportButton_Click(object sender, EventArgs e)
        {
            // An empty or blank box fails this check too, since the trimmed path is what is
            // tested.
            if (!File.Exists(FileTB.Text.Trim()))
            {
                MessageBox.Show("Please choose the file to import.", Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            string[] delimiters = { ",", "\t", ";", "|" };

            Cursor.Current = Cursors.WaitCursor;
            int imported = 0;
            try
            {
                string extension = Path.GetExtension(FileTB.Text.Trim()).ToLower();
                // Excel files ignore the delimiter choice; the flag tells the reader whether the
                // workbook is .xlsx rather than .xls.
                DataTable addresses = (extension == ".xls" || extension == ".xlsx")
                    ? ReadAddressesClass.ReadFromExcelFile(FileTB.Text.Trim(), extension == ".xlsx")
                    : ReadAddressesClass.ReadFromCSVTextFile(FileTB.Text.Trim(), delimiters[DelimiterCB.SelectedIndex]);

                // The file's column for each field, or none.
                Dictionary<string, DataColumn> columns = new Dictionary<string, DataColumn>();
                foreach (DataColumn column in addresses.Columns)
                {
                    // Header names are compared after lower-casing and dropping spaces,
                    // underscores and hyphens, so "First Name" becomes "firstname", "Zip-Code"
                    // becomes "zipcode" and "E_Mail" becomes "email".
                    string name = column.ColumnName.ToLower().Replace(" ", string.Empty).Replace("_", string.Empty).Replace("-", string.Empty);
                    foreach (KeyValuePair<string, string[]> field in FieldNames)
                    {
                        // The first matching column in file order wins: with both "Phone" and
                        // "Telephone" columns, the phone number comes from whichever appears
                        // first.
                        if (!columns.ContainsKey(field.Key) && Array.IndexOf(field.Value, name) >= 0)
                        {
                            columns[field.Key] = column;
                        }
                    }
                }
                // Only the street address column is required; when it is missing nothing is added
                // and the status label is left unchanged.
                if (!columns.ContainsKey("address1"))
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("The file's first line has to name its columns, with one for the street address (\"Address1\").", Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                foreach (DataRow row in addresses.Rows)
                {
                    // Every field in FieldNames gets an entry, with an empty string where the file
                    // has no column, so the lookups below never miss a key; empty cells also come
                    // through as empty strings.
                    Dictionary<string, string> values = new Dictionary<string, string>();
                    foreach (string field in FieldNames.Keys)
                    {
                        values[field] = columns.ContainsKey(field) ? Convert.ToString(row[columns[field]]).Trim() : string.Empty;
                    }
                    // Rows with a blank street address are skipped and not counted.
                    if (values["address1"].Length == 0)
                    {
                        continue;
                    }

                    int aid = AddressBook.AddNewAddress(values["firstname"], values["lastname"], values["company"],
                        values["address1"], values["address2"], values["address3"], values["address4"], values["city"], values["state"], values["zipcode"], values["country"],
                        values["phonenumber"], values["email"], string.Empty);

                    // The main window's grid shows this table, so the new address appears there at once.
                    if (AddressBook.AddressBookDataTable != null)
                    {
                        // The shown table needs a column for each FieldNames key plus "status" and
                        // "AID", since each one is set by name.
                        DataRow shown = AddressBook.AddressBookDataTable.NewRow();
                        foreach (KeyValuePair<string, string> value in values)
                        {
                            shown[value.Key] = value.Value;
                        }
                        shown["status"] = string.Empty;
                        shown["AID"] = aid;
                        AddressBook.AddressBookDataTable.Rows.Add(shown);
                    }
                    imported++;
                }
                Cursor.Current = Cursors.Default;
                StatusLBL.Text = imported + ((imported == 1) ? " address" : " addresses") + " imported.";
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                // Addresses added before the error stay in the book, and this count reports how
                // many got there.
                StatusLBL.Text = imported + ((imported == 1) ? " address" : " addresses") + " imported.";
                MessageBox.Show("The addresses could not be imported." + Environment.NewLine + Environment.NewLine + ex.Message, Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
