using System;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Shows a summary of the current order, filled in by the caller, and asks how many copies to
    /// print and whether they are return labels.
    /// </summary>
    public partial class PrintCopiesDialog : Form
    {
        public PrintCopiesDialog(bool returnLabelAllowed)
        {
            InitializeComponent();
            // The return-label choice is only offered where the caller allows return labels.
            ReturnLabelCB.Enabled = returnLabelAllowed;
        }

        public bool isReturnLabel
        {
            get { return ReturnLabelCB.Enabled && ReturnLabelCB.Checked; }
        }

        public int PrintQuantity
        {
            get { return (int)QuantityUD.Value; }
        }
    }
}
