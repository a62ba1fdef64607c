using System;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Shown after a Global Advantage (container presort) label is printed, until the user
    /// ticks "Do not show this again"; the caller reads DoNotShowAgain.
    /// </summary>
    public partial class GAPpostprintDialog : Form
    {
        public bool DoNotShowAgain
        {
            get { return DoNotShowAgainCB.Checked; }
        }

        public GAPpostprintDialog()
        {
            InitializeComponent();
            Text = Form1.AppTitle;
            MessageLBL.Text = "This package ships in a Global Advantage container." + Environment.NewLine + Environment.NewLine +
                "When all of today's Global Advantage labels are printed, print a Container Label (Container Label button) " +
                "and attach it to the container that holds these packages.";
        }
    }
}
