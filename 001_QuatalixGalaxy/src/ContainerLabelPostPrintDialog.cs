/*
 * Confirms that a container label went to the printer and offers to print it again. The
 * constructor keeps the caller's PrintDocument and shows its printer name. Reprint calls Print on
 * that same object, so the caller's page handlers run again. OK closes the dialog.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Shown after each container label is printed, with the choice to print it again.
    /// </summary>
    public partial class ContainerLabelPostPrintDialog : Form
    {
        private PrintDocument LabelPrintDocument;

        public ContainerLabelPostPrintDialog(PrintDocument labelPrintDocument)
        {
            InitializeComponent();
            LabelPrintDocument = labelPrintDocument;
            Text = Form1.AppTitle;
            MessageLBL.Text = "The Container Label was sent to the printer " + labelPrintDocument.PrinterSettings.PrinterName + "." +
                Environment.NewLine + Environment.NewLine +
                "Attach it to the container that holds the packages. If the label did not print correctly, click Reprint.";
        }

        private void ReprintButton_Click(object sender, EventArgs e)
        {
            try
            {
                LabelPrintDocument.Print();
            }
            catch (Exception ex)
            {
                // A failed print shows an error box and leaves the dialog open, so the user can
                // retry Reprint or click OK.
                MessageBox.Show("The Container Label could not be printed." + Environment.NewLine + Environment.NewLine + "Details:" + Environment.NewLine + ex.Message,
                    Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
