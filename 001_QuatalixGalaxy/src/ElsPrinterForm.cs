using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Chooses the printers and label settings used for labels bought from the label server. On OK
    /// they are stored in the active profile (ElsPrinterName, ElsSheetPrinterName, ElsImageFormat,
    /// ElsLabelSize, ElsImageRotation), where the print code reads them. With EGSPrinterSetup set,
    /// only the label printer settings are shown.
    /// </summary>
    public partial class ElsPrinterForm : Form
    {
        public bool EGSPrinterSetup = false;

        public ElsPrinterForm()
        {
            InitializeComponent();
        }

        private void ElsPrinterForm_Load(object sender, EventArgs e)
        {
            SheetPrinterLabel.Visible = !EGSPrinterSetup;
            SheetPrinterCB.Visible = !EGSPrinterSetup;

            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                LabelPrinterCB.Items.Add(printer);
                SheetPrinterCB.Items.Add(printer);
            }
            LabelPrinterCB.SelectedIndex = LabelPrinterCB.FindStringExact(Form1.ActiveProfile.ElsPrinterName);
            SheetPrinterCB.SelectedIndex = SheetPrinterCB.FindStringExact(Form1.ActiveProfile.ElsSheetPrinterName);

            ImageFormatCB.SelectedIndex = Math.Max(0, ImageFormatCB.FindStringExact(Form1.ActiveProfile.ElsImageFormat));

            // The profile keeps the size text the label request takes ("4x6") and the rotation
            // token the print code parses ("Rotate90").
            foreach (TalleRel.Common.ElsLabelSize size in Enum.GetValues(typeof(TalleRel.Common.ElsLabelSize)))
            {
                ElsLabelSizeClass item = new ElsLabelSizeClass(size);
                LabelSizeCB.Items.Add(item);
                if (item.ElsLabelSizeString == Form1.ActiveProfile.ElsLabelSize && LabelSizeCB.SelectedIndex < 0)
                {
                    LabelSizeCB.SelectedItem = item;
                }
            }
            if (LabelSizeCB.SelectedIndex < 0)
            {
                LabelSizeCB.SelectedIndex = 0;
            }

            ElsImageRotationClass savedRotation = new ElsImageRotationClass(Form1.ActiveProfile.ElsImageRotation);
            foreach (TalleRel.Common.ElsImageRotation rotation in Enum.GetValues(typeof(TalleRel.Common.ElsImageRotation)))
            {
                ElsImageRotationClass item = new ElsImageRotationClass(rotation);
                RotationCB.Items.Add(item);
                if (rotation == savedRotation.ImageRotation)
                {
                    RotationCB.SelectedItem = item;
                }
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            if (LabelPrinterCB.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a label printer.", Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            Form1.ActiveProfile.ElsPrinterName = LabelPrinterCB.Text;
            if (!EGSPrinterSetup)
            {
                Form1.ActiveProfile.ElsSheetPrinterName = SheetPrinterCB.Text;
            }
            Form1.ActiveProfile.ElsImageFormat = ImageFormatCB.Text;
            Form1.ActiveProfile.ElsLabelSize = ((ElsLabelSizeClass)LabelSizeCB.SelectedItem).ElsLabelSizeString;
            Form1.ActiveProfile.ElsImageRotation = ((ElsImageRotationClass)RotationCB.SelectedItem).ElsLabelRotationString;
            DialogResult = DialogResult.OK;
        }
    }
}
