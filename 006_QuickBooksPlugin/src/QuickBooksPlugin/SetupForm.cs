/*
 * Copies the plug-in's saved settings into one text box, three radio buttons and three check
 * boxes, and turns them back into typed values through read-only properties that read the controls
 * each time they are called.
 */
using System.Windows.Forms;

namespace QuickBooksPlugin
{
    /// <summary>
    /// The plug-in's settings dialog. The caller reads the properties after ShowDialog, and uses
    /// them only when it returns OK.
    /// </summary>
    public partial class SetupForm : Form
    {
        public SetupForm(string quickBooksFileName, SearchType searchFor, bool postBackTrackingNumber, bool postBackShippingDate, bool postBackPostageAmt)
        {
            InitializeComponent();
            QuickBooksFileTB.Text = quickBooksFileName;
            // Invoice is the fallback: any search type other than SalesReceipt or SalesRecord,
            // including values the enum does not name, checks this button, so exactly one of the
            // three buttons ends up checked.
            InvoiceRB.Checked = searchFor != SearchType.SalesReceipt && searchFor != SearchType.SalesRecord;
            SalesReceiptRB.Checked = searchFor == SearchType.SalesReceipt;
            SalesOrderRB.Checked = searchFor == SearchType.SalesRecord;
            TrackingNumberCHKBX.Checked = postBackTrackingNumber;
            ShippingDateCHKBX.Checked = postBackShippingDate;
            PostageAmtCHKBX.Checked = postBackPostageAmt;
        }

        public string QuickBooksFileName { get { return QuickBooksFileTB.Text; } }

        /// <summary>
        /// Reverses the constructor's mapping: the sales order button gives SearchType.SalesRecord,
        /// and when neither of the other buttons is checked the result is Invoice.
        /// </summary>
        public SearchType SearchFor
        {
            get
            {
                if (SalesReceiptRB.Checked)
                {
                    return SearchType.SalesReceipt;
                }
                if (SalesOrderRB.Checked)
                {
                    return SearchType.SalesRecord;
                }
                return SearchType.Invoice;
            }
        }

        public bool PostBackTrackingNumber { get { return TrackingNumberCHKBX.Checked; } }
        public bool PostBackShippingDate { get { return ShippingDateCHKBX.Checked; } }
        public bool PostBackPostageAmt { get { return PostageAmtCHKBX.Checked; } }
    }
}
