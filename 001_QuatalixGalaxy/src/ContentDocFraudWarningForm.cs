using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Warns once before a batch with First-Class Mail International pieces declared as documents
    /// only. OK goes on (the caller stores the dismissal), Cancel stops the batch.
    /// </summary>
    public partial class ContentDocFraudWarningForm : Form
    {
        public ContentDocFraudWarningForm()
        {
            InitializeComponent();
            IconPictureBox.Image = SystemIcons.Warning.ToBitmap();
            MessageLabel.Text = "At least one selected First-Class Mail International shipment declares its contents as Documents." +
                Environment.NewLine + Environment.NewLine +
                "First-Class Mail International Letters, Large Envelopes and Flats may only contain documents. Declaring merchandise or other items as documents is a false customs declaration." +
                Environment.NewLine + Environment.NewLine +
                "Please use First-Class Package International Service to send items other than documents.";
        }
    }
}
