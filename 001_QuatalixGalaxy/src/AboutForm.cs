/*
 * Fills in the About dialog's title, product name and version from Form1's static values.
 */
using System;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Shows the program name and version.
    /// </summary>
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on Load, after InitializeComponent, so these texts replace the designer's empty
        /// labels and plain "About" caption.
        /// </summary>
        private void AboutForm_Load(object sender, EventArgs e)
        {
            Text = "About " + Form1.AppTitle;
            ProductLBL.Text = Form1.AppTitle;
            VersionLBL.Text = "Version " + Form1.AppVersion;
        }
    }
}
