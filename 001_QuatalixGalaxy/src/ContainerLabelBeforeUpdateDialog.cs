using System;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Shown before a program update while presort packages still need a container label. OK
    /// means print the container labels now.
    /// </summary>
    public partial class ContainerLabelBeforeUpdateDialog : Form
    {
        public ContainerLabelBeforeUpdateDialog(int eligibleRecordCount)
        {
            InitializeComponent();
            Text = Form1.AppTitle;
            MessageLBL.Text = (eligibleRecordCount == 1 ? "1 package is" : eligibleRecordCount + " packages are") +
                " eligible for a Container Label." + Environment.NewLine + Environment.NewLine +
                "Please print the Container Label before updating " + Form1.AppTitle + ".";
        }
    }
}
