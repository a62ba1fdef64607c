/*
 * Collects the printer, label size and label count for a container label, which the caller reads
 * from the properties after an OK result. The constructor summarizes the packages, lists installed
 * printers and every ElsLabelSize value, and preselects the profile's stored choices. Print
 * returns OK only when a printer name is entered.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using TalleRel.Common;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Asks how many container labels to print for the given presort packages, on which printer
    /// and in which label size. The profile's last container label printer and size are the
    /// starting choice; the caller saves the new ones.
    /// </summary>
    public partial class ContainerPrintDialog : Form
    {
        public int ContainerQuantity
        {
            get { return (int)QuantityNUD.Value; }
        }

        public string PrinterName
        {
            // Reads the combo's text, not a selected item, so a typed name that is not in the
            // installed list is returned unchanged.
            get { return PrinterCB.Text; }
        }

        public ElsLabelSizeClass LabelSize
        {
            get { return (ElsLabelSizeClass)LabelSizeCB.SelectedItem; }
        }

        public ContainerPrintDialog(GAPLabelCollection labels)
        {
            InitializeComponent();
            Text = Form1.AppTitle + " - Container Label";

            // Weight is totalled in ounces and divided by 16 for pounds; for example, 40 oz shows
            // as 2.5 lb.
            PackagesLBL.Text = labels.Count + (labels.Count == 1 ? " package" : " packages") + ", " +
                (labels.WeightOzTotal / 16M).ToString("0.##") + " lb, origin ZIP " + string.Join(", ", labels.UniqueOriginZips.ToArray());

            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                PrinterCB.Items.Add(printer);
            }
            // An empty stored printer falls back to the name a new PrinterSettings reports, which
            // is the system default printer.
            PrinterCB.Text = (Form1.ActiveProfile.ContainerLabelPrinter.Length > 0) ? Form1.ActiveProfile.ContainerLabelPrinter : new PrinterSettings().PrinterName;

            foreach (ElsLabelSize size in Enum.GetValues(typeof(ElsLabelSize)))
            {
                ElsLabelSizeClass labelSize = new ElsLabelSizeClass(size);
                LabelSizeCB.Items.Add(labelSize);
                if (labelSize.ElsLabelSizeString == Form1.ActiveProfile.ContainerLabelSize)
                {
                    LabelSizeCB.SelectedItem = labelSize;
                }
            }
            // If no size string matches the profile, the first enum value is selected, so
            // LabelSize does not start empty.
            if (LabelSizeCB.SelectedIndex < 0)
            {
                LabelSizeCB.SelectedIndex = 0;
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            if (PrinterCB.Text.Trim().Length == 0)
            {
                MessageBox.Show("Please choose the printer for the Container Label.", Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            DialogResult = DialogResult.OK;
        }
    }
}
