using System;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Adds or edits one saved package size. The caller reads NameTB and the three dimensions after
    /// OK and keeps the list; Delete (shown only when editing) closes with Abort, which the caller
    /// takes as removing the size.
    /// </summary>
    public partial class PackageSizeForm : Form
    {
        public decimal PackageLength = 0;
        public decimal PackageWidth = 0;
        public decimal PackageHeight = 0;

        public PackageSizeForm()
        {
            InitializeComponent();
        }

        public PackageSizeForm(string name, decimal length, decimal width, decimal height)
        {
            InitializeComponent();
            NameTB.Text = name;
            LengthTB.Text = length.ToString("f2");
            WidthTB.Text = width.ToString("f2");
            HeightTB.Text = height.ToString("f2");
            DeleteButton.Visible = true;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            decimal length, width, height;
            if (!decimal.TryParse(LengthTB.Text.Trim(), out length) || !decimal.TryParse(WidthTB.Text.Trim(), out width) || !decimal.TryParse(HeightTB.Text.Trim(), out height)
                || length < 0 || width < 0 || height < 0)
            {
                MessageBox.Show("Please enter the length, width and height in inches.", Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            PackageLength = Math.Round(length, 2);
            PackageWidth = Math.Round(width, 2);
            PackageHeight = Math.Round(height, 2);
            DialogResult = DialogResult.OK;
        }
    }
}
