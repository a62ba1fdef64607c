using System;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Renames or deletes a profile. The caller fills ProfileNameTB and SafeNameLabel and reads
    /// ProfileNameTB after OK; Delete Profile, once confirmed, sets bDeleteProfile and closes with
    /// Yes.
    /// </summary>
    public partial class EditProfileForm : Form
    {
        public bool bDeleteProfile = false;

        public EditProfileForm()
        {
            InitializeComponent();
        }

        private void DeleteProfileButton_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show("Delete the profile \"" + ProfileNameTB.Text + "\" and all of its settings?", Form1.AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                bDeleteProfile = true;
                DialogResult = DialogResult.Yes;
            }
        }
    }
}
