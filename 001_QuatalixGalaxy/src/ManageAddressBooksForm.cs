using System;
using System.Data;
using System.Windows.Forms;
using TalleRel.AddressBook;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Adds, renames and removes the books of the address book (Form1's AddressBook). Removing a
    /// book removes its addresses too. The main window reloads its book list afterwards.
    /// </summary>
    public partial class ManageAddressBooksForm : Form
    {
        private AddressDatabaseClass AddressBook;

        public ManageAddressBooksForm()
        {
            InitializeComponent();
        }

        private void ManageAddressBooksForm_Load(object sender, EventArgs e)
        {
            AddressBook = ((Form1)Owner).AddressBook;
            LoadBooks();
        }

        /// <summary>
        /// Lists the books. A book's first column is its name and its second its id.
        /// </summary>
        private void LoadBooks()
        {
            DataTable books = AddressBook.GetAllAddressBooks();
            BooksLB.DataSource = null;
            BooksLB.DisplayMember = books.Columns[0].ColumnName;
            BooksLB.ValueMember = books.Columns[1].ColumnName;
            BooksLB.DataSource = books;
        }

        private void BooksLB_SelectedIndexChanged(object sender, EventArgs e)
        {
            NameTB.Text = (BooksLB.SelectedIndex >= 0) ? BooksLB.Text : string.Empty;
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            if (NameTB.Text.Trim().Length > 0)
            {
                AddressBook.AddAddressBook(NameTB.Text.Trim());
                LoadBooks();
            }
        }

        private void RenameButton_Click(object sender, EventArgs e)
        {
            if (BooksLB.SelectedIndex >= 0 && NameTB.Text.Trim().Length > 0)
            {
                AddressBook.UpdateAddressBook(NameTB.Text.Trim(), BooksLB.SelectedValue.ToString());
                LoadBooks();
            }
        }

        private void RemoveButton_Click(object sender, EventArgs e)
        {
            if (BooksLB.SelectedIndex >= 0 &&
                MessageBox.Show("Remove the address book \"" + BooksLB.Text + "\" and all its addresses?", Form1.AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                AddressBook.RemoveAddressBook(BooksLB.SelectedValue.ToString());
                LoadBooks();
            }
        }
    }
}
