/*
 * Keeps the order grid's per-cell editors in step with the OrderRecord behind each row. Each
 * Configure method installs an Xceed cell editor on a named OrdersGrid column and attaches
 * Activating and Deactivating handlers. Activating loads the record's value or list of choices
 * into the editor and attaches a change handler. The change handler writes back to the record and
 * re-derives dependent options, and Deactivating detaches it and settles the final value. Mail
 * class and weight share the BatchPrint*Selection fields to restore the prior choice when none
 * ends up set.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Editors;

namespace Quatalix.Galaxy
{
    partial class Form1
    {
        #region OrderList LargePackage Column handling
        /// <summary>
        /// Runs when the large-package checkbox editor opens. It attaches the change handler for
        /// this edit, then shows the current row's LargePackage value. Each activation adds one
        /// subscription and the deactivation handler removes one, so the two must stay paired or a
        /// later toggle would run the change handler more than once.
        /// </summary>
        private void LargePackageCell_ActivatingControl(object sender, Xceed.Grid.Editors.CellEditorEventArgs e)
        {
            Xceed.Editors.WinCheckBox checkbox = (Xceed.Editors.WinCheckBox)e.Control;
            (e.Control as Xceed.Editors.WinCheckBox).CheckedChanged += new EventHandler(LargePackageCellCB_CheckedChanged);

            // look us up in our orders
            Xceed.Grid.DataRow parentRow = (Xceed.Grid.DataRow)OrdersGrid.CurrentRow;
            // The row's SourceObject is cast directly to OrderRecord, so every row in OrdersGrid
            // must be backed by one.
            OrderRecord OrderLookUpRecord = (OrderRecord)parentRow.SourceObject;

            checkbox.Checked = OrderLookUpRecord.LargePackage;
        }

        /// <summary>
        /// Writes each toggle straight into the current row's record and shows the large-package
        /// notice when the box becomes checked. It reads OrdersGrid.CurrentRow rather than the
        /// sender's cell, so it assumes the edited checkbox sits in the current row.
        /// </summary>
        private void LargePackageCellCB_CheckedChanged(object sender, EventArgs e)
        {
            // look us up in our orders
            Xceed.Grid.DataRow parentRow = (Xceed.Grid.DataRow)OrdersGrid.CurrentRow;
            OrderRecord orderLookUpRecord = (OrderRecord)parentRow.SourceObject;

            Xceed.Editors.WinCheckBox checkBox = (Xceed.Editors.WinCheckBox)sender;
            // A disabled checkbox leaves the record untouched.
            if (checkBox.Enabled)
            {
                // update our orders
                orderLookUpRecord.LargePackage = checkBox.Checked;

                // The notice appears only when turning the option on, and only while CheckReminder
                // returns false for the "Batch Print Large Package" key, which is the same key
                // handed to the dialog.
                if (orderLookUpRecord.LargePackage && !CheckReminder("Batch Print Large Package"))
                {
                    DoNotRemindMeAgainDialog frm = new DoNotRemindMeAgainDialog(this.Icon, "When you select this option, dimensions will be required in order to accurately rate your label.  You must select this option for packages that are larger than 1 cubic foot.", AppTitle, "Batch Print Large Package");
                    frm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Detaches the change handler first. It then copies the editor's final Checked state into
        /// LargePackage when the box is enabled, so the record ends with the editor's value as the
        /// cell closes.
        /// </summary>
        private void LargePackageCell_DeactivatingControl(object sender, Xceed.Grid.Editors.CellEditorEventArgs e)
        {
            ((Xceed.Editors.WinCheckBox)e.Control).CheckedChanged -= new EventHandler(LargePackageCellCB_CheckedChanged);

            // look us up in our orders
            Xceed.Grid.DataRow parentRow = (Xceed.Grid.DataRow)OrdersGrid.CurrentRow;
            OrderRecord orderLookUpRecord = (OrderRecord)parentRow.SourceObject;

            if (((Xceed.Editors.WinCheckBox)e.Control).Enabled)
            {
                orderLookUpRecord.LargePackage = ((Xceed.Editors.WinCheckBox)e.Control).Checked;
            }            
        }
        #endregion        

        #region OrderList IrregularParcel Column handling
        /// <summary>
        /// Replaces the IrregularParcel column's editor with a new checkbox editor and wires its
        /// open and close handlers to it.
        /// </summary>
        private void ConfigureIrregularParcelColumnEditor()
        {           
            Xceed.Grid.Editors.CheckBoxEditor checkBoxEditor = new Xceed.Grid.Editors.CheckBoxEditor();
            Xceed.Editors.WinCheckBox checkBox = checkBoxEditor.TemplateControl;

            this.OrdersGrid.Columns["IrregularParcel"].CellEditorManager = checkBoxEditor;
            this.OrdersGrid.Columns["IrregularParcel"].CellEditorManager.ActivatingControl += new Xceed.Grid.Editors.CellEditorEventHandler(IrregularParcelCell_ActivatingControl);
            this.OrdersGrid.Columns["IrregularParcel"].CellEditorManager.DeactivatingControl += new Xceed.Grid.Editors.CellEditorEventHandler(IrregularParcelCell_DeactivatingControl);
        }

        /// <summary>
        /// Follows the same pattern as the large-package editor: subscribe, then load
        /// IrregularParcel from the current row's record into the checkbox.
        /// </summary>
        private void IrregularParcelCell_ActivatingControl(object sender, Xceed.Grid.Editors.CellEditorEventArgs e)
        {
            Xceed.Editors.WinCheckBox checkbox = (Xceed.Editors.WinCheckBox)e.Control;
            (e.Control as Xceed.Editors.WinCheckBox).CheckedChanged += new EventHandler(IrregularParcelCellCB_CheckedChanged);

            // look us up in our orders
            Xceed.Grid.DataRow parentRow = (Xceed.Grid.DataRow)OrdersGrid.CurrentRow;
            OrderRecord OrderLookUpRecord = (OrderRecord)parentRow.SourceObject;

            checkbox.Checked = OrderLookUpRecord.IrregularParcel;
        }

        /// <summary>
        /// Copies the checkbox into IrregularParcel only while the box is enabled. No notice is
        /// shown for this column.
        /// </summary>
        private void IrregularParcelCellCB_CheckedChanged(object sender, EventArgs e)
        {
            // look us up in our orders
            Xceed.Grid.DataRow parentRow = (Xceed.Grid.DataRow)OrdersGrid.CurrentRow;
            OrderRecord orderLookUpRecord = (OrderRecord)parentRow.SourceObject;

            Xceed.Editors.WinCheckBox checkBox = (Xceed.Editors.WinCheckBox)sender;
            if (checkBox.Enabled)
            {
                // update our orders
                orderLookUpRecord.IrregularParcel = checkBox.Checked;
            }
        }

        /// <summary>
        /// Unsubscribes, then commits the editor's last Checked value to IrregularParcel when the
        /// box is enabled.
        /// </summary>
        private void IrregularParcelCell_DeactivatingControl(object sender, Xceed.Grid.Editors.CellEditorEventArgs e)
        {
            ((Xceed.Editors.WinCheckBox)e.Control).CheckedChanged -= new EventHandler(IrregularParcelCellCB_CheckedChanged);

            // look us up in our orders
            Xceed.Grid.DataRow parentRow = (Xceed.Grid.DataRow)OrdersGrid.CurrentRow;
            OrderRecord orderLookUpRecord = (OrderRecord)parentRow.SourceObject;
            if (((Xceed.Editors.WinCheckBox)e.Control).Enabled)
            {
                orderLookUpRecord.IrregularParcel = ((Xceed.Editors.WinCheckBox)e.Control).Checked;
            }
        }
        #endregion        

        #region OrderList COD Column handling
        /// <summary>
        /// Installs a checkbox editor on the Cod column whose availability depends on the record.
        /// EnableCodBatchCB recomputes that availability each time the editor opens or changes.
        /// </summary>
        private void ConfigureCodColumnEditor()
        {
            Xceed.Grid.Editors.CheckBoxEditor checkBoxEditor = new Xceed.Grid.Editors.CheckBoxEditor();
            Xceed.Editors.WinCheckBox checkBox = checkBoxEditor.TemplateControl;

            this.OrdersGrid.Columns["Cod"].CellEditorManager = checkBoxEditor;
            this.OrdersGrid.Columns["Cod"].CellEditorManager.ActivatingControl += new Xceed.Grid.Editors.CellEditorEventHandler(CodCell_ActivatingControl);
            this.OrdersGrid.Columns["Cod"].CellEditorManager.DeactivatingControl += new Xceed.Grid.Editors.CellEditorEventHandler(CodCell_DeactivatingControl);
        }

        private void CodCell_ActivatingControl(object sender, Xceed.Grid.Editors.CellEditorEventArgs e)
        {
            Xceed.Editors.WinCheckBox checkbox = (Xceed.Editors.WinCheckBox)e.Control;
            (e.Control as Xceed.Editors.WinCheckBox).CheckedChanged += new EventHandler(CodCellCB_CheckedChanged);

            // look us up in our orders
            Xceed.Grid.DataRow parentRow = (Xceed.Grid.DataRow)OrdersGrid.CurrentRow;
            OrderRecord OrderLookUpRecord = (OrderRecord)parentRow.SourceObject;

            // Eligibility is recomputed from the record on every open. When it is false, the box
            // is shown disabled and unchecked whatever Cod holds; Cod itself is not changed here.
            OrderLookUpRecord.CodEnabled = EnableCodBatchCB(OrderLookUpRecord);
            if (OrderLookUpRecord.CodEnabled)
            {
                checkbox.Enabled = true;
                checkbox.Checked = OrderLookUpRecord.Cod;
            }
            else
            {
                checkbox.Enabled = false;
                checkbox.Checked = false;
            }
        }

        /// <summary>
        /// Handles a COD toggle in four steps. It refreshes eligibility and the box's Enabled
        /// state, may warn that hold-for-pickup is needed, writes Cod, and mirrors Cod into the
        /// mail class's service matrix.
        /// </summary>
        private void CodCellCB_CheckedChanged(object sender, EventArgs e)
        {
            // look us up in our orders
            Xceed.Grid.DataRow parentRow = (Xceed.Grid.DataRow)OrdersGrid.CurrentRow;
            OrderRecord orderLookUpRecord = (OrderRecord)parentRow.SourceObject;

            Xceed.Editors.WinCheckBox checkBox = (Xceed.Editors.WinCheckBox)sender;
            orderLookUpRecord.CodEnabled = EnableCodBatchCB(orderLookUpRecord);
            checkBox.Enabled = orderLookUpRecord.CodEnabled;

            // The warning applies only when ForceCODwithHFPU is set and either the clock has
            // reached Rates.RateDll.PostageRateJan2017 or ForceJan2017Features overrides that
            // test.
            if (ForceCODwithHFPU)
            {
                if (DateTime.Now >= Rates.RateDll.PostageRateJan2017 || ForceJan2017Features)
                {
                    // Within that, the dialog needs an enabled, checked box, a record without
                    // HoldForPickup, and CheckReminder returning false for "COD requires HFPU".
                    // The hold-for-pickup handler checks the same key.
                    if (checkBox.Enabled && checkBox.Checked &&
                        !orderLookUpRecord.HoldForPickup &&
                        !CheckReminder("COD requires HFPU"))
                    {

                        DoNotRemindMeAgainDialog frm = new DoNotRemindMeAgainDialog(Icon, "Hold For Pickup is required for COD shipments. Hold For Pickup will be turned on.", AppTitle, "COD requires HFPU");
                        frm.ShowDialog();
                    }
                }
            }

            // A disabled box forces Cod to false, so a record that has lost eligibility ends this
            // method with COD off.
            if (checkBox.Enabled)
            {
                // update our orders
                this.Cursor = Cursors.WaitCursor;
                orderLookUpRecord.Cod = checkBox.Checked;
                this.Cursor = Cursors.Default;
            }
            else
            {
                orderLookUpRecord.Cod = false;
            }

            // The matrix is optional: when MailClass has none, only the record's Cod is updated.
            // MailClass itself must be non-null to reach this check.
            if (orderLookUpRecord.MailClass.MailClassServiceMatrix != null)
            {
                orderLookUpRecord.MailClass.MailClassServiceMatrix.COD = orderLookUpRecord.Cod;
            }
        }  
        
        /// <summary>
        /// Only detaches the handler. Unlike the large-package and irregular-parcel editors,
        /// nothing is written back on close, so Cod holds whatever the last change event stored.
        /// </summary>
        private void CodCell_DeactivatingControl(object sender, Xceed.Grid.Editors.CellEditorEventArgs e)
        {
            ((Xceed.Editors.WinCheckBox)e.Control).CheckedChanged -= new EventHandler(CodCellCB_CheckedChanged);
        }
        #endregion

        #region OrderList CodAmount Column handling
        /// <summary>
        /// Adds a close handler to the CodAmount column's existing editor; the editor itself is not
        /// replaced.
        /// </summary>
        private void ConfigureCodAmountColumnEditor()
        {
            this.OrdersGrid.Columns["CodAmount"].CellEditorManager.DeactivatingControl += new Xceed.Grid.Editors.CellEditorEventHandler(CodAmountCell_DeactivatingControl);
        }

        /// <summary>
        /// Caps the COD amount after an edit. Any amount above 1000 triggers a warning and is set
        /// to exactly 1000, while 1000 itself passes unchanged. For example, an entry of 1250
        /// becomes 1000.
        /// </summary>
        private void CodAmountCell_DeactivatingControl(object sender, Xceed.Grid.Editors.CellEditorEventArgs e)
        {
            this.OrdersGrid.Columns["Value"].CellEditorManager.DeactivatingControl -= new Xceed.Grid.Editors.CellEditorEventHandler(CodAmountCell_DeactivatingControl);

            // look us up in our orders
            Xceed.Grid.DataRow parentRow = (Xceed.Grid.DataRow)OrdersGrid.CurrentRow;
            OrderRecord orderLookUpRecord = (OrderRecord)parentRow.SourceObject;

            if (orderLookUpRecord.CodAmount > 1000)
            {
                MessageBox.Show("The maximum COD amount is $1000", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                orderLookUpRecord.CodAmount = 1000;
            }
        }
        #endregion

        #region OrderList Duties Payer Column handling
        /// <summary>
        /// Installs a writable text editor on CustomsDDPPayer and a close handler that normalises
        /// whatever was typed.
        /// </summary>
        private void ConfigureDutiesPayerColumnEditor()
        {
            Xceed.Grid.Editors.TextEditor editor = new Xceed.Grid.Editors.TextEditor();
            Xceed.Editors.WinTextBox textBox = editor.TemplateControl;
            textBox.TextBoxArea.ReadOnly = false;

            this.OrdersGrid.Columns["CustomsDDPPayer"].CellEditorManager = editor;
            this.OrdersGrid.Columns["CustomsDDPPayer"].CellEditorManager.DeactivatingControl += new Xceed.Grid.Editors.CellEditorEventHandler(DutiesPayerCell_DeactivatingControl);
        }

        /// <summary>
        /// Reduces the duties payer to "Recipient" or "Merchant" after an edit. The handler removes
        /// itself on its first run, so later edits of this column are normalised only if
        /// ConfigureDutiesPayerColumnEditor runs again.
        /// </summary>
        private void DutiesPayerCell_DeactivatingControl(object sender, Xceed.Grid.Editors.CellEditorEventArgs e)
        {
            this.OrdersGrid.Columns["CustomsDDPPayer"].CellEditorManager.DeactivatingControl -= new Xceed.Grid.Editors.CellEditorEventHandler(DutiesPayerCell_DeactivatingControl);

            // look us up in our orders
            Xceed.Grid.DataRow parentRow = (Xceed.Grid.DataRow)OrdersGrid.CurrentRow;
            OrderRecord orderLookUpRecord = (OrderRecord)parentRow.SourceObject;

            // A country whose CountryInfo supports neither EGSDDPSupported nor EGSDDUSupported
            // always gets "Recipient", whatever was typed.
            if (!orderLookUpRecord.Country.CountryInfo.EGSDDPSupported && !orderLookUpRecord.Country.CountryInfo.EGSDDUSupported)
            {
                orderLookUpRecord.CustomsDDPPayer = "Recipient";
            }

            // Any value other than "Recipient" becomes "Merchant", so the column always ends
            // holding one of the two.
            if (orderLookUpRecord.CustomsDDPPayer != "Recipient")
            {
                orderLookUpRecord.CustomsDDPPayer = "Merchant";
            }
        }
        #endregion

        #region OrderList Recipient Tax ID Column handling
        /// <summary>
        /// Gives CustomsTaxID a writable text editor with no open or close handlers, so no extra
        /// checks run when it is edited.
        /// </summary>
        private void ConfigureRecipientTaxIDColumnEditor()
        {
            Xceed.Grid.Editors.TextEditor editor = new Xceed.Grid.Editors.TextEditor();
            Xceed.Editors.WinTextBox textBox = editor.TemplateControl;
            textBox.TextBoxArea.ReadOnly = false;
            this.OrdersGrid.Columns["CustomsTaxID"].CellEditorManager = editor;
        }
        #endregion

        #region OrderList CertifiedMail Column handling
        /// <summary>
        /// Uses the same wiring as COD: a checkbox whose availability comes from
        /// EnableCertifiedMailBatchCB.
        /// </summary>
        private void ConfigureCertifiedMailColumnEditor()
        {
            Xceed.Grid.Editors.CheckBoxEditor checkBoxEditor = new Xceed.Grid.Editors.CheckBoxEditor();
            Xceed.Editors.WinCheckBox checkBox = checkBoxEditor.TemplateControl;

            this.OrdersGrid.Columns["CertifiedMail"].CellEditorManager = checkBoxEditor;
            this.OrdersGrid.Columns["CertifiedMail"].CellEditorManager.ActivatingControl += new Xceed.Grid.Editors.CellEditorEventHandler(CertifiedMailCell_ActivatingControl);
            this.OrdersGrid.Columns["CertifiedMail"].CellEditorManager.DeactivatingControl += new Xceed.Grid.Editors.CellEditorEventHandler(CertifiedMailCell_DeactivatingControl);
        }

        private void CertifiedMailCell_ActivatingControl(object sender, Xceed.Grid.Editors.CellEditorEventArgs e)
        {
            Xceed.Editors.WinCheckBox checkbox = (Xceed.Editors.WinCheckBox)e.Control;
            (e.Control as Xceed.Editors.WinCheckBox).CheckedChanged += new EventHandler(CertifiedMailCellCB_CheckedChanged);

            // look us up in our orders
            Xceed.Grid.DataRow parentRow = (Xceed.Grid.DataRow)OrdersGrid.CurrentRow;
            OrderRecord OrderLookUpRecord = (OrderRecord)parentRow.SourceObject;

            // When EnableCertifiedMailBatchCB denies the option, the box is shown disabled and
            // unchecked without altering CertifiedMail.
            OrderLookUpRecord.CertifiedMailEnabled = EnableCertifiedMailBatchCB(OrderLookUpRecord);
            if (OrderLookUpRecord.CertifiedMailEnabled)
            {
                checkbox.Enabled = true;
                checkbox.Checked = OrderLookUpRecord.CertifiedMail;
            }
            else
            {
                checkbox.Enabled = false;
                checkbox.Checked = false;
            }
        }

        /// <summary>
        /// Besides writing CertifiedMail, this switches the record's tracking option to match.
        /// Checked selects coincidentalTrackingLabel with FreeService false, and unchecked selects
        /// integratedTracking_10_14 with FreeService true. The final CertifiedMail is then mirrored
        /// into the service matrix when one is present.
        /// </summary>
        private void CertifiedMailCellCB_CheckedChanged(object sender, EventArgs e)
        {
            // look us up in our orders
            Xceed.Grid.DataRow parentRow = (Xceed.Grid.DataRow)OrdersGrid.CurrentRow;
            OrderRecord orderLookUpRecord = (OrderRecord)parentRow.SourceObject;

            Xceed.Editors.WinCheckBox checkBox = (Xceed.Editors.WinCheckBox)sender;
            orderLookUpRecord.CertifiedMailEnabled = EnableCertifiedMailBatchCB(orderLookUpRecord);
            checkBox.Enabled = orderLookUpRecord.CertifiedMailEnabled;
            if (checkBox.Enabled)
            {
                // update our orders
                orderLookUpRecord.CertifiedMail = checkBox.Checked;
                // Tracking changes only while the box is enabled. A disabled box just clears
                // CertifiedMail and leaves Tracking as it was.
                if (checkBox.Checked)
                {
                    orderLookUpRecord.Tracking.ServiceOption = TalleRel.Common.ServiceOption.coincidentalTrackingLabel;
                    orderLookUpRecord.Tracking.FreeService = false;
                }
                else
                {
                    orderLookUpRecord.Tracking.ServiceOption = TalleRel.Common.ServiceOption.integratedTracking_10_14;
                    orderLookUpRecord.Tracking.FreeService = true;
                }
            }
            else
            {
                orderLookUpRecord.CertifiedMail = false;
            }

            if (orderLookUpRecord.MailClass.MailClassServiceMatrix != null)
            {
                orderLookUpRecord.MailClass.MailClassServiceMatrix.CertifiedMail = orderLookUpRecord.CertifiedMail;
            }
        }

        /// <summary>
        /// Unlike the COD editor, the close handler here re-evaluates eligibility, updates the
        /// box's Enabled state and, if still enabled, commits the last Checked value. Tracking is
        /// adjusted only in the change handler, not here.
        /// </summary>
        private void CertifiedMailCell_DeactivatingControl(object sender, Xceed.Grid.Editors.CellEditorEventArgs e)
        {
            ((Xceed.Editors.WinCheckBox)e.Control).CheckedChanged -= new EventHandler(CertifiedMailCellCB_CheckedChanged);

            // look us up in our orders
            Xceed.Grid.DataRow parentRow = (Xceed.Grid.DataRow)OrdersGrid.CurrentRow;
            OrderRecord orderLookUpRecord = (OrderRecord)parentRow.SourceObject;
            orderLookUpRecord.CertifiedMailEnabled = EnableCertifiedMailBatchCB(orderLookUpRecord);
            ((Xceed.Editors.WinCheckBox)e.Control).Enabled = orderLookUpRecord.CertifiedMailEnabled;
            if (((Xceed.Editors.WinCheckBox)e.Control).Enabled)
            {
                orderLookUpRecord.CertifiedMail = ((Xceed.Editors.WinCheckBox)e.Control).Checked;
            }
        }
        #endregion

        #region OrderList ReturnReceipt Column handling
        /// <summary>
        /// Follows the same pattern as certified mail, with EnableReturnReceiptBatchCB deciding
        /// availability.
        /// </summary>
        private void ConfigureReturnReceiptColumnEditor()
        {
            Xceed.Grid.Editors.CheckBoxEditor checkBoxEditor = new Xceed.Grid.Editors.CheckBoxEditor();
            Xceed.Editors.WinCheckBox checkBox = checkBoxEditor.TemplateControl;

            this.OrdersGrid.Columns["ReturnReceipt"].CellEditorManager = checkBoxEditor;
            this.OrdersGrid.Columns["ReturnReceipt"].CellEditorManager.ActivatingControl += new Xceed.Grid.Editors.CellEditorEventHandler(ReturnReceiptCell_ActivatingControl);
            this.OrdersGrid.Columns["ReturnReceipt"].CellEditorManager.DeactivatingControl += new Xceed.Grid.Editors.CellEditorEventHandler(ReturnReceiptCell_DeactivatingControl);
        }

        private void ReturnReceiptCell_ActivatingControl(object sender, Xceed.Grid.Editors.CellEditorEventArgs e)
        {
            Xceed.Editors.WinCheckBox checkbox = (Xceed.Editors.WinCheckBox)e.Control;
            (e.Control as Xceed.Editors.WinCheckBox).CheckedChanged += new EventHandler(ReturnReceiptCellCB_CheckedChanged);

            // look us up in our orders
            Xceed.Grid.DataRow parentRow = (Xceed.Grid.DataRow)OrdersGrid.CurrentRow;
            OrderRecord OrderLookUpRecord = (OrderRecord)parentRow.SourceObject;

            OrderLookUpRecord.ReturnReceiptEnabled = EnableReturnReceiptBatchCB(OrderLookUpRecord);
            if (OrderLookUpRecord.ReturnReceiptEnabled)
            {
                checkbox.Enabled = true;
                checkbox.Checked = OrderLookUpRecord.ReturnReceipt;
            }
            else
            {
                checkbox.Enabled = false;
                checkbox.Checked = false;
            }
        }

        /// <summary>
        /// Refreshes eligibility, writes ReturnReceipt (false when the box is disabled) and mirrors
        /// it into the service matrix. No tracking or other fields are touched.
        /// </summary>
        private void ReturnReceiptCellCB_CheckedChanged(object sender, EventArgs e)
        {
            // look us up in our orders
            Xceed.Grid.DataRow parentRow = (Xceed.Grid.DataRow)OrdersGrid.CurrentRow;
            OrderRecord orderLookUpRecord = (OrderRecord)parentRow.SourceObject;

            Xceed.Editors.WinCheckBox checkBox = (Xceed.Editors.WinCheckBox)sender;
            orderLookUpRecord.ReturnReceiptEnabled = EnableReturnReceiptBatchCB(orderLookUpRecord);
            checkBox.Enabled = orderLookUpRecord.ReturnReceiptEnabled;
            if (checkBox.Enabled)
            {
                // update our orders
                orderLookUpRecord.ReturnReceipt = checkBox.Checked;
            }
            else
            {
                orderLookUpRecord.ReturnReceipt = false;
            }

            if (orderLookUpRecord.MailClass.MailClassServiceMatrix != null)
            {
                orderLookUpRecord.MailClass.MailClassServiceMatrix.ReturnReceipt = orderLookUpRecord.ReturnReceipt;
            }
        }

        /// <summary>
        /// On close, re-checks eligibility and commits the last Checked value only if the box is
        /// still enabled.
        /// </summary>
        private void ReturnReceiptCell_DeactivatingControl(object sender, Xceed.Grid.Editors.CellEditorEventArgs e)
        {
            ((Xceed.Editors.WinCheckBox)e.Control).CheckedChanged -= new EventHandler(ReturnReceiptCellCB_CheckedChanged);

            // look us up in our orders
            Xceed.Grid.DataRow parentRow = (Xceed.Grid.DataRow)OrdersGrid.CurrentRow;
            OrderRecord orderLookUpRecord = (OrderRecord)parentRow.SourceObject;
            orderLookUpRecord.ReturnReceiptEnabled = EnableReturnReceiptBatchCB(orderLookUpRecord);
            ((Xceed.Editors.WinCheckBox)e.Control).Enabled = orderLookUpRecord.ReturnReceiptEnabled;
            if (((Xceed.Editors.WinCheckBox)e.Control).Enabled)
            {
                orderLookUpRecord.ReturnReceipt = ((Xceed.Editors.WinCheckBox)e.Control).Checked;
            }
        }
        #endregion

        #region OrderList HoldForPickup Column handling
        /// <summary>
        /// For hold-for-pickup, the open and close handlers only attach and detach the change
        /// handler. Nothing is loaded into the box on open.
        /// </summary>
        private void ConfigureHoldForPickupColumnEditor()
        {
            Xceed.Grid.Editors.CheckBoxEditor checkBoxEditor = new Xceed.Grid.Editors.CheckBoxEditor();
            Xceed.Editors.WinCheckBox checkBox = checkBoxEditor.TemplateControl;

            this.OrdersGrid.Columns["HoldForPickup"].CellEditorManager = checkBoxEditor;
            this.OrdersGrid.Columns["HoldForPickup"].CellEditorManager.ActivatingControl += new Xceed.Grid.Editors.CellEditorEventHandler(HoldForPickupCell_ActivatingControl);
            this.OrdersGrid.Columns["HoldForPickup"].CellEditorManager.DeactivatingControl += new Xceed.Grid.Editors.CellEditorEventHandler(HoldForPickupCell_DeactivatingControl);
        }

        private void HoldForPickupCell_ActivatingControl(object sender, Xceed.Grid.Editors.CellEditorEventArgs e)
        {
            (e.Control as Xceed.Editors.WinCheckBox).CheckedChanged += new EventHandler(HoldForPickupCellCB_CheckedChanged);
        }

        /// <summary>
        /// Decides whether a change is accepted. Suppose the record has COD, the user clears the
        /// box and ForceCODwithHFPU is set. Once the PostageRateJan2017 test passes, the change is
        /// refused and the box is reverted; before that, it goes through like any other. Every
        /// accepted change stores HoldForPickupEnabled &amp;&amp; Checked, so checking the box on a
        /// record whose HoldForPickupEnabled is false still stores false.
        /// </summary>
        private void HoldForPickupCellCB_CheckedChanged(object sender, EventArgs e)
        {
            // look us up in our orders
            Xceed.Grid.DataRow parentRow = (Xceed.Grid.DataRow)OrdersGrid.CurrentRow;
            OrderRecord orderLookUpRecord = (OrderRecord)parentRow.SourceObject;

            Xceed.Editors.WinCheckBox checkBox = (Xceed.Editors.WinCheckBox)sender;

            if (orderLookUpRecord.Cod && !checkBox.Checked && ForceCODwithHFPU)
            {
                if (DateTime.Now >= Rates.RateDll.PostageRateJan2017 || ForceJan2017Features)
                {
                    if (!CheckReminder("COD requires HFPU"))
                    {
                        // CheckReminder can suppress the dialog, but not the revert below. A COD
                        // record keeps its HoldForPickup value either way.
                        DoNotRemindMeAgainDialog frm = new DoNotRemindMeAgainDialog(Icon, "Hold For Pickup is required for COD shipments.", AppTitle, "COD requires HFPU");
                        frm.ShowDialog();
                    }

                    Cursor.Current = Cursors.WaitCursor;
                    // The handler is detached around the revert so that assigning Checked does not
                    // re-enter this method and show the dialog again.
                    checkBox.CheckedChanged -= new EventHandler(HoldForPickupCellCB_CheckedChanged);
                    checkBox.Checked = orderLookUpRecord.HoldForPickup;
                    checkBox.CheckedChanged += new EventHandler(HoldForPickupCellCB_CheckedChanged);
                }
                else
                {
                    Cursor.Current = Cursors.WaitCursor;
                    orderLookUpRecord.HoldForPickup = orderLookUpRecord.HoldForPickupEnabled && checkBox.Checked;
                }
            }
            else
            {
                Cursor.Current = Cursors.WaitCursor;
                orderLookUpRecord.HoldForPickup = orderLookUpRecord.HoldForPickupEnabled && checkBox.Checked;
            }

            // Restores the cursor on every path. It then reports HoldForPickupError from the
            // record whichever branch ran, including after a revert.
            Cursor.Current = Cursors.Default;
            if (orderLookUpRecord.HoldForPickupError)
            {
                MessageBox.Show("An error occurred while attempting to get the Hold for Pickup facility location from the USPS.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void HoldForPickupCell_DeactivatingControl(object sender, Xceed.Grid.Editors.CellEditorEventArgs e)
        {
            (e.Control as Xceed.Editors.WinCheckBox).CheckedChanged -= new EventHandler(HoldForPickupCellCB_CheckedChanged);
        }
        #endregion

        #region OrderList Mailclass Column handling
        /// <summary>
        /// Sets up the mail class column as a read-only combo of MailClass objects with no free
        /// text and ValueMember "MailClass". Its item list is filled per row each time the editor
        /// opens.
        /// </summary>
        private void ConfigureMailClassColumnEditor()
        {
            Xceed.Grid.Editors.ComboBoxEditor comboBoxEditor = new Xceed.Grid.Editors.ComboBoxEditor();

            Xceed.Editors.WinComboBox comboBox = comboBoxEditor.TemplateControl;
            comboBox.ValueMember = "MailClass";
            comboBox.TextBoxArea.ReadOnly = true;
            comboBox.AllowFreeText = false;
            comboBox.Columns.Add(new ColumnInfo("MailClass", typeof(MailClass)));

            this.OrdersGrid.Columns["MailClass"].CellEditorManager = comboBoxEditor;
            this.OrdersGrid.Columns["MailClass"].CellEditorManager.ActivatingControl += new Xceed.Grid.Editors.CellEditorEventHandler(MailclassCell_ActivatingControl);
            this.OrdersGrid.Columns["MailClass"].CellEditorManager.DeactivatingControl += new Xceed.Grid.Editors.CellEditorEventHandler(MailclassCell_DeactivatingControl);
        }

        /// <summary>
        /// Remembers the cell's current mail class in BatchPrintMailClassSelection for
        /// MailclassCell_DeactivatingControl. It then attaches the selection handler and refills
        /// the list from this row's MailClasses.
        /// </summary>
        private void MailclassCell_ActivatingControl(object sender, Xceed.Grid.Editors.CellEditorEventArgs e)
        {
            // Cleared first, so an activation on a non-DataCell cannot leave a selection from an
            // earlier row for the close handler.
            BatchPrintMailClassSelection = null;
            DataCell cell = e.Cell as Xceed.Grid.DataCell;
            if (cell != null)
            {
                this.BatchPrintMailClassSelection = (MailClass)cell.Value;
            
                Xceed.Editors.WinComboBox comboBox = (Xceed.Editors.WinComboBox)e.Control;
                comboBox.SelectedValueChanged += new EventHandler(MailClassCellCB_SelectedValueChanged);

                // set valid mailclasses
                Xceed.Grid.DataRow parentRow = (Xceed.Grid.DataRow)cell.ParentRow;
                ((CellRow)parentRow).EndEdit();
                OrderRecord OrderLookUpRecord = (OrderRecord)parentRow.SourceObject;
                comboBox.Items.Clear();

                foreach (MailClass mailclass in OrderLookUpRecord.MailClasses)
                {
                    if (mailclass.MailService != TalleRel.Common.MailService.flatRateInternationalEnvelope)  // Priority Mail International Flat-Rate Envelopes are handled separately
                    {
                        comboBox.Items.Add(mailclass);
                    }
                }

                // Sizes the dropdown to show every item without scrolling.
                comboBox.MaxDropDownItems = comboBox.Items.Count;
            }
        }

        /// <summary>
        /// Applies a newly chosen mail class to the current row's record and re-derives the options
        /// that depend on it. Nothing happens when no row is current, and the row's edit is ended
        /// before the record is read.
        /// </summary>
        private void MailClassCellCB_SelectedValueChanged(object sender, EventArgs e)
        {
            Xceed.Grid.DataRow parentRow = (Xceed.Grid.DataRow)OrdersGrid.CurrentRow;
            if (parentRow != null)
            {
                ((CellRow)parentRow).EndEdit();
                OrderRecord OrderLookUpRecord = (OrderRecord)parentRow.SourceObject;

                // The tracking option is captured before MailClass changes so the same
                // ServiceOption can be looked up among the TrackingOptions the new class offers.
                // If none matches, Tracking keeps the captured object.
                TalleRel.Common.ServiceOptionClass selectedTrackingOption = OrderLookUpRecord.Tracking;
                
                Xceed.Editors.WinComboBox comboBox = sender as Xceed.Editors.WinComboBox;
                OrderLookUpRecord.MailClass = (MailClass)comboBox.SelectedValue;
                foreach (TalleRel.Common.ServiceOptionClass aServiceOption in OrderLookUpRecord.TrackingOptions)
                {
                    if (aServiceOption.ServiceOption == selectedTrackingOption.ServiceOption)
                    {
                        OrderLookUpRecord.Tracking = aServiceOption;
                        break;
                    }
                }

                // Reassigns true to a record that already has HoldForPickup, which runs the
                // property's setter again under the new mail class. Records without it are left
                // alone.
                if (OrderLookUpRecord.HoldForPickup)
                {
                    OrderLookUpRecord.HoldForPickup = true;
                }

                // Certified mail and COD are re-checked against the new class and cleared when the
                // class no longer allows them. Return receipt is not re-checked here.
                OrderLookUpRecord.CertifiedMailEnabled = EnableCertifiedMailBatchCB(OrderLookUpRecord);
                if (OrderLookUpRecord.CertifiedMail && !OrderLookUpRecord.CertifiedMailEnabled)
                {
                    OrderLookUpRecord.CertifiedMail = false;
                }

                OrderLookUpRecord.CodEnabled = EnableCodBatchCB(OrderLookUpRecord);
                if (OrderLookUpRecord.Cod && !OrderLookUpRecord.CodEnabled)
                {
                    OrderLookUpRecord.Cod = false;
                }

                // APO/FPO addresses are verified again, first with the second argument false. If
                // the status then asks for ApoFpoCheckRequiredForFirstClassMail, they are verified
                // once more with it true. Each call is timed from its own start and passed to
                // RecordDazStats.
                if (OrderLookUpRecord.ApoFpo)
                {
                    DateTime start = System.DateTime.Now;
                    OrderLookUpRecord = Dial_a_Zip.VerifyAddress(OrderLookUpRecord, false, ActiveProfile.bAllCaps, false);
                    OrderLookUpRecord.PostVerifyAddress();
                    RecordDazStats(start);

                    if (OrderLookUpRecord.Status.Status == TalleRel.Common.ReadyStatus.ApoFpoCheckRequiredForFirstClassMail)
                    {
                        start = System.DateTime.Now;
                        OrderLookUpRecord = Dial_a_Zip.VerifyAddress(OrderLookUpRecord, true, ActiveProfile.bAllCaps, false);
                        OrderLookUpRecord.PostVerifyAddress();
                        RecordDazStats(start);
                    }
                }

            }
        }

        /// <summary>
        /// After the combo closes, makes sure the record has a mail class. If it has none, it takes
        /// the entry in MailClasses whose MailService matches the one captured on open, or the
        /// first entry when nothing was captured. If the captured service is no longer offered,
        /// MailClass stays null, and the fallback assumes MailClasses has at least one entry.
        /// </summary>
        private void MailclassCell_DeactivatingControl(object sender, Xceed.Grid.Editors.CellEditorEventArgs e)
        {
            DataCell cell = e.Cell as Xceed.Grid.DataCell;
            if (cell != null)
            {
                Xceed.Editors.WinComboBox comboBox = (Xceed.Editors.WinComboBox)e.Control;
                comboBox.SelectedValueChanged -= new EventHandler(MailClassCellCB_SelectedValueChanged);

                Xceed.Grid.DataRow parentRow = (Xceed.Grid.DataRow)cell.ParentRow;
                ((CellRow)parentRow).EndEdit();
                OrderRecord OrderLookUpRecord = (OrderRecord)parentRow.SourceObject;

                if (OrderLookUpRecord.MailClass == null)
                {
                    if (BatchPrintMailClassSelection != null)
                    {
                        foreach (MailClass mailclass in OrderLookUpRecord.MailClasses)
                        {
                            if (mailclass.MailService == BatchPrintMailClassSelection.MailService)
                            {
                                OrderLookUpRecord.MailClass = mailclass;
                                break;
                            }
                        }
                    }
                    else
                    {
                        OrderLookUpRecord.MailClass = OrderLookUpRecord.MailClasses[0];
                    }
                }
            }
        }
        #endregion

        #region OrderList Weight Column handling
        /// <summary>
        /// Sets up the weight column as a read-only combo of WeightClass objects, with ValueMember
        /// set on the editor rather than the template control. The list is filled per row on open.
        /// </summary>
        private void ConfigureWeightColumnEditor()
        {
            Xceed.Grid.Editors.ComboBoxEditor comboBoxEditor = new Xceed.Grid.Editors.ComboBoxEditor();

            Xceed.Editors.WinComboBox comboBox = comboBoxEditor.TemplateControl;
            comboBox.TextBoxArea.ReadOnly = true;
            comboBox.AllowFreeText = false;
            comboBox.Columns.Add(new ColumnInfo("Weight", typeof(WeightClass)));
            comboBoxEditor.ValueMember = "Weight";

            this.OrdersGrid.Columns["Weight"].CellEditorManager = comboBoxEditor;
            this.OrdersGrid.Columns["Weight"].CellEditorManager.ActivatingControl += new Xceed.Grid.Editors.CellEditorEventHandler(WeightCell_ActivatingControl);
            this.OrdersGrid.Columns["Weight"].CellEditorManager.DeactivatingControl += new Xceed.Grid.Editors.CellEditorEventHandler(WeightCell_DeactivatingControl);
        }

        /// <summary>
        /// Mirrors the mail class open handler. It captures the cell's weight in
        /// BatchPrintWeightSelection, subscribes, and loads all of the row's Weights without
        /// filtering.
        /// </summary>
        private void WeightCell_ActivatingControl(object sender, Xceed.Grid.Editors.CellEditorEventArgs e)
        {
            // Cleared first for the same reason as BatchPrintMailClassSelection: a non-DataCell
            // activation leaves it null rather than stale.
            BatchPrintWeightSelection = null;
            DataCell cell = e.Cell as Xceed.Grid.DataCell;
            if (cell != null)
            {
                this.BatchPrintWeightSelection = (WeightClass)cell.Value;

                Xceed.Editors.WinComboBox comboBox = (Xceed.Editors.WinComboBox)e.Control;
                comboBox.SelectedValueChanged += new EventHandler(WeightCellCB_SelectedValueChanged);

                // set valid weights
                Xceed.Grid.DataRow parentRow = (Xceed.Grid.DataRow)cell.ParentRow;
                ((CellRow)parentRow).EndEdit();
                OrderRecord OrderLookUpRecord = (OrderRecord)parentRow.SourceObject;
                comboBox.Items.Clear();
                comboBox.MaxDropDownItems = OrderLookUpRecord.Weights.Count;
                foreach (WeightClass weightclass in OrderLookUpRecord.Weights)
                {
                    comboBox.Items.Add(weightclass);
                }
            }
        }

        /// <summary>
        /// Writes the chosen WeightClass into the current row's record. Unlike the mail-class
        /// handler, nothing else is recomputed.
        /// </summary>
        private void WeightCellCB_SelectedValueChanged(object sender, EventArgs e)
        {
            Xceed.Grid.DataRow parentRow = (Xceed.Grid.DataRow)OrdersGrid.CurrentRow;

            if (parentRow != null)
            {
                ((CellRow)parentRow).EndEdit();
                OrderRecord OrderLookUpRecord = (OrderRecord)parentRow.SourceObject;
                Xceed.Editors.WinComboBox comboBox = sender as Xceed.Editors.WinComboBox;
                OrderLookUpRecord.Weight = (WeightClass)comboBox.SelectedValue;
            }
        }

        /// <summary>
        /// Ensures the record has a weight after the combo closes, preferring one derived from the
        /// weight captured on open.
        /// </summary>
        private void WeightCell_DeactivatingControl(object sender, Xceed.Grid.Editors.CellEditorEventArgs e)
        {
            DataCell cell = e.Cell as Xceed.Grid.DataCell;
            if (cell != null)
            {
                Xceed.Editors.WinComboBox comboBox = (Xceed.Editors.WinComboBox)e.Control;
                comboBox.SelectedValueChanged -= new EventHandler(WeightCellCB_SelectedValueChanged);

                Xceed.Grid.DataRow parentRow = (Xceed.Grid.DataRow)cell.ParentRow;
                ((CellRow)parentRow).EndEdit();
                OrderRecord OrderLookUpRecord = (OrderRecord)parentRow.SourceObject;

                if (OrderLookUpRecord.Weight == null)
                {
                    if (BatchPrintWeightSelection != null)
                    {
                        // Starts from the captured object, then replaces it with the first entry
                        // of the mail class's Weights, in list order, whose OunceTenths is at
                        // least the captured value. For example, a captured 135 against entries
                        // 80, 130, 160 gives 160. If every entry is below 135, the captured object
                        // stays.
                        OrderLookUpRecord.Weight = this.BatchPrintWeightSelection;
                        
                        // find and set the correct weight class if the weight class changes (say from 13 oz to 1 lb ... or a different service class is selected)
                        foreach (WeightClass weightclass in OrderLookUpRecord.MailClass.Weights)
                        {
                            if (this.BatchPrintWeightSelection.OunceTenths <= weightclass.OunceTenths)
                            {
                                OrderLookUpRecord.Weight = weightclass;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // With nothing captured, the record's first weight is used, which requires
                        // Weights to be non-empty.
                        OrderLookUpRecord.Weight = (WeightClass)OrderLookUpRecord.Weights[0];
                    }
                }
            }
        }
        #endregion
    }
}
