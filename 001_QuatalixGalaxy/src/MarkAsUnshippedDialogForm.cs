using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Confirms marking the selected Postage Log records as unshipped in the web store. Yes goes
    /// on; RefundCB asks the caller to request a refund for the labels afterwards.
    /// </summary>
    public partial class MarkAsUnshippedDialogForm : Form
    {
        public MarkAsUnshippedDialogForm()
        {
            InitializeComponent();
            IconPictureBox.Image = SystemIcons.Question.ToBitmap();
        }
    }
}
