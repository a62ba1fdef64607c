/*
 * Handles the postage-log and order-grid toolbar actions of the main form: reprinting labels,
 * asking for refunds or voids, marking log rows as unshipped, marking order rows as shipped,
 * merging order rows into one shipment, and collecting postage accounts from saved profiles.
 * Postage-log actions read the selected DataGridView rows by column name and fall back to the
 * current cell's row when nothing is selected. They check the rows, then call PostageLog and
 * web-store plugin methods one row at a time. Order actions walk the Xceed grid's sorted data rows
 * and change the OrderRecord objects behind them, wrapping bulk changes in
 * Orders.BeginInit/EndInit. The AppMode values CNSBP and CNSBPCAT change the wording from refund
 * to void and allow only one reprint per shipment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Xml.Xsl;
using FirebirdSql.Data.FirebirdClient;
using Microsoft.Win32;
using Quatalix;
using Xceed.Grid;
using Xceed.Grid.Collections;
using System.Web;
using System.ServiceModel;
using System.Web.Services.Protocols;
using TalleRel.Common;

using Quatalix.Galaxy;
using SYLATRO.Utilities;

using TalleRel.Plugins.Interfaces;



namespace Quatalix.Galaxy
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reprints the label of each selected postage-log row. It sends the stored DAZzle XML back
        /// to DAZzle, sends raw EPL2/ZPLII bytes to the printer, writes a PDF, or prints an image
        /// through a PrintDocument. A check that fails on any row shows a message and returns at
        /// once, so rows earlier in the selection may already have been reprinted.
        /// </summary>
        private void PostageLogReprintLabel()
        {
            // The wait cursor is reset to Default on every return path below, both in the catch
            // blocks and at the end.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            bool bCanadaReturnLabel = false;

            System.Drawing.Printing.PrintDocument p = new System.Drawing.Printing.PrintDocument();
            // StandardPrintController prints without the status dialog that WinForms shows by
            // default.
            p.PrintController = new System.Drawing.Printing.StandardPrintController();

            // One PrintDocument and handler serve all selected rows; both are released after the
            // loop.
            p.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this._OnPrintElsLabel);

            // When no row is selected but a cell is current, its row is selected so that a single
            // clicked row still gets reprinted.
            if (this.PostageLogDataGridView.SelectedRows.Count == 0 && this.PostageLogDataGridView.CurrentCell != null)
            {
                this.PostageLogDataGridView.Rows[this.PostageLogDataGridView.CurrentCell.OwningRow.Index].Selected = true;
            }

            foreach (DataGridViewRow drv in this.PostageLogDataGridView.SelectedRows)
            {
                // Only postage prints and presort container labels are reprinted; rows of any
                // other transaction type skip the printing block.
                if ((int)drv.Cells["TRANSACTION_TYPE"].Value == (int)PostageTransactionType.PostagePrint ||
                    (int)drv.Cells["TRANSACTION_TYPE"].Value == (int)PostageTransactionType.PresortContainerLabelPrint)
                {
                    // A row that already has a refund or void request blocks the whole reprint,
                    // not just that row.
                    if ((int)drv.Cells["STATUS_CODE"].Value == (int)PostageTransactionStatus.RefundRequested)
                    {
                        System.Windows.Forms.MessageBox.Show("Labels cannot be reprinted if a " + (AppMode == "CNSBP" || AppMode == "CNSBPCAT" ? "void" : "refund") + " request has been made.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    // An empty RETURN_LABEL_TYPE means an outbound label; CPP and FPP are the only
                    // return types that may be reprinted, and any other non-empty type stops the
                    // loop.
                    if (drv.Cells["RETURN_LABEL_TYPE"].Value.ToString().Length > 0 && drv.Cells["RETURN_LABEL_TYPE"].Value.ToString() != "CPP" && drv.Cells["RETURN_LABEL_TYPE"].Value.ToString() != "FPP")
                    {
                        System.Windows.Forms.MessageBox.Show("Return labels cannot be reprinted.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    // In the CNSBP modes REPRINTED_YN records an earlier reprint; it is set to Y
                    // further down after each reprint, so a second attempt on the same row stops
                    // here.
                    if (AppMode == "CNSBP" || AppMode == "CNSBPCAT")
                    {
                        if(System.Convert.ToString(drv.Cells["REPRINTED_YN"].Value) == "Y")
                        {
                            System.Windows.Forms.MessageBox.Show("Only one reprint is allowed for each shipment. If you need a new label, please void this shipment and create a new one.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }


                    // DAZZLE_PRINT = Y marks a label first printed through the external DAZzle
                    // program, so it is reprinted by passing DAZzle a changed copy of the stored
                    // XML.
                    if (drv.Cells["DAZZLE_PRINT"].Value.ToString() == "Y")
                    {
                        try
                        {
                            string sFilePath = System.IO.Path.Combine(AppDataDirectory, "DAZzle Reprint.xml");
                            string sFileOutPath = System.IO.Path.Combine(AppDataDirectory, "DAZzle Reprint - output.xml");
                            XmlDocument d = new XmlDocument();
                            // The new XmlDocument is replaced by the stored record for this PID;
                            // the OutputFile attribute is then pointed at the output path that is
                            // polled below.
                            d = PostageLog.GetDAZzleRecord((int)drv.Cells["PID"].Value);
                            d.DocumentElement.Attributes["OutputFile"].InnerText = sFileOutPath;
                            // Inserts a Reprint element holding TRUE as the first child of the
                            // document element's first child.
                            XmlNode n = d.DocumentElement.FirstChild;
                            XmlElement e = n.OwnerDocument.CreateElement("Reprint");
                            e.InnerText = "TRUE";
                            n.InsertBefore(e, n.FirstChild);

                            // Old input and output files are deleted first, so the wait below
                            // cannot pick up an output file left from an earlier run.
                            System.IO.File.Delete(sFilePath);
                            System.IO.File.Delete(sFileOutPath);
                            d.Save(sFilePath);

                            // Cleared before DAZzle is launched so this new run starts with the
                            // flag unset.
                            bXmlWritten = false;

                            //Launch DAZzle passing the xml file to it as an argument
                            Process proc = new Process();
                            proc.StartInfo.FileName = System.IO.Path.Combine(DAZzleExeDirectory, "dazzle.exe");
                            proc.StartInfo.Arguments = "\"" + sFilePath + "\"";
                            // The profile setting chooses whether DAZzle runs hidden or minimized.
                            if (ActiveProfile.bCloseDAZzle)
                            {
                                proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                            }
                            else
                            {
                                proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Minimized;
                            }
                            // Only StartInfo is handed to Process.Start, so a new process is
                            // started and the proc object itself is never run; DoEvents lets the
                            // form repaint while it starts.
                            System.Diagnostics.Process.Start(proc.StartInfo);
                            Application.DoEvents();

                            // The output-file wait is done only on the NT platform family; on
                            // other platforms the method goes on without waiting.
                            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                            {
                                this.WaitForXmlOutputfile(sFileOutPath, 60);
                                this.Wait(100);
                            }

                        }
                        catch (Exception ex)
                        {
                            // Any failure while preparing or launching DAZzle shows the full
                            // exception and ends the whole reprint.
                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

                            DetailMessageBox dmb = new DetailMessageBox("An error occurred while reprinting the label.", ex.ToString(), AppTitle);
                            dmb.Owner = this;
                            dmb.ShowDialog();
                            return;
                        }
                    }
                    else
                    {
                        // Resets the page counter and label data before loading this row's label,
                        // so nothing from a previous row carries over.
                        this.elsLabelDataPage = 0;
                        elsLabelData = new ElsLabelData();

                        bool isSheetPrinter = false;
                        try
                        {
                            // Both the label image and the choice between sheet and label printer
                            // come from the log record with this PID.
                            this.elsLabelData = PostageLog.GetLabelImage((int)drv.Cells["PID"].Value);
                            isSheetPrinter = PostageLog.GetLabelPrinter((int)drv.Cells["PID"].Value);

                            // EPL2 and ZPLII are raw printer languages, so their data is
                            // base64-decoded into bytes that go straight to the printer.
                            if (elsLabelData.ImageFormat == "EPL2" || elsLabelData.ImageFormat == "ZPLII")
                            {
                                // Base64LabelImage is used first; if it is null, the first Image
                                // entry of the Label node is decoded instead, and only when that
                                // node has at least one image.
                                if (elsLabelData.Base64LabelImage != null)
                                {
                                    elsLabelData.ZebraStreamBytes = Convert.FromBase64String(elsLabelData.Base64LabelImage);
                                }
                                else
                                {
                                    if (elsLabelData.Label != null && elsLabelData.Label.Image.Length > 0)
                                    {
                                        //Handle "Label" node as base64
                                        elsLabelData.ZebraStreamBytes = Convert.FromBase64String(elsLabelData.Label.Image[0].Value);
                                    }
                                }

                                // Builds the text form by turning each byte into the char with the
                                // same code, for example 0x41 into 'A'.
                                foreach (byte o in elsLabelData.ZebraStreamBytes)
                                {
                                    elsLabelData.ZebraStreamText += System.Convert.ToChar(o);
                                }
                            }
                            else
                            {
                                // For other formats the raw byte and text fields are cleared so
                                // they cannot hold data from another label.
                                elsLabelData.ZebraStreamBytes = null;
                                elsLabelData.ZebraStreamText = null;
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure while fetching or decoding the label shows only the
                            // exception message and ends the reprint.
                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

                            DetailMessageBox dmb = new DetailMessageBox(AppTitle + " could not be retrieve the label from the postage log.", ex.Message, AppTitle);
                            dmb.Owner = this;
                            dmb.ShowDialog();
                            return;
                        }
                        // The printer is chosen by the type recorded for the original print, not
                        // by the profile's current default.
                        if (isSheetPrinter)
                        {
                            p.PrinterSettings.PrinterName = ActiveProfile.ElsSheetPrinterName;
                        }
                        else
                        {
                            p.PrinterSettings.PrinterName = ActiveProfile.ElsPrinterName;
                        }

                        // Raw formats skip the PrintDocument entirely; the decoded bytes go to the
                        // chosen printer by name.
                        if (elsLabelData.ImageFormat == "EPL2" || elsLabelData.ImageFormat == "ZPLII")
                        {
                            PrinterHelper.SendBytesToPrinter(p.PrinterSettings.PrinterName, elsLabelData.ZebraStreamBytes);
                        }
                        else if (elsLabelData.ImageFormat == "Pdf")
                        {
                            // PDF labels are written out through GeneratePDFLabel using the
                            // profile's Canada return PDF folder and option; the last argument is
                            // true only when RETURN_LABEL_TYPE is empty.
                            GeneratePDFLabel(ActiveProfile.CanadaReturnPdfDirectory, drv.Cells["tracking_id"].Value.ToString(), elsLabelData.Base64LabelImage, ActiveProfile.CanadaReturnPdfOption, (drv.Cells["RETURN_LABEL_TYPE"].Value.ToString().Length > 0 ? false: true));
                        }
                        else
                        {
                            // Any other format is drawn by the PrintPage handler; the document
                            // name marks a container label or carries the order number from
                            // REFERENCE_ID1.
                            if ((int)drv.Cells["TRANSACTION_TYPE"].Value == (int)PostageTransactionType.PresortContainerLabelPrint)
                            {
                                p.DocumentName = AppTitle + " - Container Label";
                            }
                            else
                            {
                                p.DocumentName = AppTitle + " - order number " + drv.Cells["REFERENCE_ID1"].Value.ToString();
                            }
                            p.Print();
                        }
                    }
                }
                // In the CNSBP modes the row is marked as reprinted both in the grid cell and in
                // the log, by transaction ID and tracking ID, which arms the one-reprint check
                // above.
                if (AppMode == "CNSBP" || AppMode == "CNSBPCAT")
                {
                    drv.Cells["REPRINTED_YN"].Value = "Y";
                    PostageLog.UpdateReprintStatus((int)drv.Cells["TRANSACTION_ID"].Value, drv.Cells["TRACKING_ID"].Value.ToString());
                }
            }

            // bCanadaReturnLabel starts false and nothing in this method changes it.
            if (bCanadaReturnLabel == true)
            {
                MessageBox.Show("International return shipments have been saved to: " + ActiveProfile.CanadaReturnPdfDirectory);
            }

            // The handler is removed before Dispose. Removing it with a new delegate works because
            // delegates for the same method on the same target compare equal.
            p.PrintPage -= new System.Drawing.Printing.PrintPageEventHandler(this._OnPrintElsLabel);
            p.Dispose();

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Builds one PostageAccount per distinct account number. In the listed modes the accounts
        /// come from every profile's Settings.xml; in any other mode the single outbound account is
        /// used.
        /// </summary>
        private List<PostageAccount> GetAllPostageAccountsFromProfiles()
        {
            List<PostageAccount> accts = new List<PostageAccount>();

            if (AppMode == "ELS" || AppMode == "Jalvavia" || AppMode == "CNSBP" || AppMode == "CNSBPCAT")
            {
                foreach (GsProfile prof in this.ProfilesCollection)
                {
                    // Each profile's settings live at
                    // AppDataDirectory\Profiles\<ProfileSafeName>\Settings.xml; profiles with no
                    // folder or no file are skipped.
                    string sFilePath = System.IO.Path.Combine(Form1.AppDataDirectory, "Profiles");
                    sFilePath = System.IO.Path.Combine(sFilePath, prof.ProfileSafeName);

                    if (Directory.Exists(sFilePath))
                    {
                        string settingsFile = System.IO.Path.Combine(sFilePath, "Settings.xml");
                        if (File.Exists(settingsFile))
                        {
                            GalaxyProfile gp = new GalaxyProfile();
                            gp.ReadXml(settingsFile, XmlReadMode.IgnoreSchema);
                            // Only the first Fields row is read, and a profile whose settings have
                            // no Fields rows adds nothing.
                            if (gp.Fields.Rows.Count > 0)
                            {
                                PostageAccount pa = new PostageAccount();
                                pa.AccountNumber = gp.Fields[0].ElsAccountNumber;
                                pa.Password = gp.Fields[0].ElsPassPhrase;
                                pa.UserEmailPasswordLogin = gp.Fields[0].ElsUserEmailPasswordLogin;
                                pa.UserLoginEmail = gp.Fields[0].ElsUserLoginEmail;
                                pa.UserLoginPassword = gp.Fields[0].ElsUserLoginPassword;
                                pa.CpmsCRID = gp.Fields[0].CpmsAcctCRID;
                                pa.CpmsMID = gp.Fields[0].CpmsAcctMID;
                                pa.CpmsPassword = gp.Fields[0].CpmsAcctPassword;
                                pa.CpmsUserName = gp.Fields[0].CpmsAcctUserName;
                                pa.CpmsPermit = gp.Fields[0].CpmsAcctPermit;

                                // Duplicates are found by account number alone, so when two
                                // profiles share an account the first profile's credentials are
                                // kept. For example, profiles A and B both with account 123 give
                                // one entry, with A's passwords.
                                bool isfound = false;
                                foreach (PostageAccount a in accts)
                                {
                                    if (a.AccountNumber == pa.AccountNumber)
                                    {
                                        isfound = true;
                                        break;
                                    }
                                }

                                if (!isfound)
                                {
                                    accts.Add(pa);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Outside those modes only the account number and password are copied; the CPMS
                // and user-login fields stay at their defaults.
                PostageAccount pa = new PostageAccount();
                pa.AccountNumber = Form1.OutboundAccount.AccountNumber;
                pa.Password = Form1.OutboundAccount.Password;
                accts.Add(pa);
            }

            return accts;
        }

        /// <summary>
        /// Maps an old account number to its new one by scanning EmsMigratedAcctList and returning
        /// the NewAcct of the first entry whose OldAcct matches; with no match, the input is
        /// returned unchanged.
        /// </summary>
        private string CheckForEmsMigratedAccount(string acctnumber)
        {
            foreach (EmsMigratedAcctClass old in EmsMigratedAcctList)
            {
                if (old.OldAcct == acctnumber)
                {
                    return old.NewAcct;
                }
            }

            return acctnumber;
        }

        /// <summary>
        /// Toolbar handler that runs the postage-log status check.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            this.PostageLogCheckStatus();
        }

        /// <summary>
        /// Refund or void button: refuses container labels and France return shipments, then
        /// requires the user to confirm a legal warning before asking for the refund.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Same fallback as in the reprint method: with no selection, the current cell's row
            // becomes the selection that the checks below read.
            if (this.PostageLogDataGridView.SelectedRows.Count == 0 && this.PostageLogDataGridView.CurrentCell != null && this.PostageLogDataGridView.CurrentCell != null)
            {
                this.PostageLogDataGridView.Rows[this.PostageLogDataGridView.CurrentCell.OwningRow.Index].Selected = true;
            }

            foreach (DataGridViewRow drv in this.PostageLogDataGridView.SelectedRows)
            {
                // All selected rows are checked for container labels before any other check, and
                // one container label cancels the whole request.
                if ((int)drv.Cells["TRANSACTION_TYPE"].Value == (int)PostageTransactionType.PresortContainerLabelPrint)
                {
                    System.Windows.Forms.MessageBox.Show("Container Labels do not need to be refunded as they are free of charge.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            foreach (DataGridViewRow drv in PostageLogDataGridView.SelectedRows)
            {
                // FPP and FPS mark France return shipments, for which no refund can be made; one
                // such row stops the request.
                if (drv.Cells["RETURN_LABEL_TYPE"].Value.ToString() == "FPP" || drv.Cells["RETURN_LABEL_TYPE"].Value.ToString() == "FPS")
                {
                    System.Windows.Forms.MessageBox.Show("Refunds are not available for France Returns shipments.", "France Returns", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            // The warning text says void in the CNSBP modes and refund otherwise; only OK goes on,
            // and Cancel or closing the box does nothing.
            int iDialogResult = (int)DialogResult.OK;
            iDialogResult = (int)MessageBox.Show((AppMode == "CNSBP" || AppMode == "CNSBPCAT" ? "Void" : "Electronic Refund") + " requests should ONLY be used when an item fails to print correctly or will be destroyed and NOT mailed." + System.Environment.NewLine + System.Environment.NewLine + "You must be absolutely certain that you do not mail the item flagged for a " + (AppMode == "CNSBP" || AppMode == "CNSBPCAT" ? "void request." : "refund.") + System.Environment.NewLine + System.Environment.NewLine + "The filing of false, ficticious, or fraudulent " + (AppMode == "CNSBP" || AppMode == "CNSBPCAT" ? "void" : "refund") + " requests for the return of U.S. postage is punishible under the criminal laws of the United States.  18 U.S.C. " + '\u00A7' + "1001.", AppTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

            if ((int)DialogResult.OK == iDialogResult)
            {
                this.PostageLogRequestRefund();
            }
        }

        /// <summary>
        /// Reprint button: the legal warning must be confirmed with OK before
        /// PostageLogReprintLabel runs; the CNSBP modes add a note that only one reprint is
        /// allowed.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            int iDialogResult = (int)MessageBox.Show("You are about to reprint postage. You should reprint postage ONLY when the original item has failed to print correctly. You MUST BE ABSOLUTELY CERTAIN that you do not mail the original postage. The use of false, fictitious, or fraudulent US postage indicia is punishable under the criminal laws of the United States of America. Title 18 U.S. Code" + '\u00A7' + "1001." + (AppMode == "CNSBP" || AppMode == "CNSBPCAT"? (System.Environment.NewLine + System.Environment.NewLine + "Only one reprint is allowed for each shipment.") : ""), AppTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

            if ((int)DialogResult.OK == iDialogResult)
            {
                this.PostageLogReprintLabel();
            }
        }


        /// <summary>
        /// Toolbar handler that starts the SCAN form request.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            this.RequestSCANform();
        }

        /// <summary>
        /// Marks the selected postage-log rows as unshipped in their web store. It can then ask for
        /// a refund for them, when the dialog's refund box is checked and every store call worked.
        /// </summary>
        private void MarkasUnshippedButton_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            if (this.PostageLogDataGridView.SelectedRows.Count == 0 && this.PostageLogDataGridView.CurrentCell != null && this.PostageLogDataGridView.CurrentCell != null)
            {
                this.PostageLogDataGridView.Rows[this.PostageLogDataGridView.CurrentCell.OwningRow.Index].Selected = true;
            }

            foreach (DataGridViewRow drv in this.PostageLogDataGridView.SelectedRows)
            {
                // PRESORT_NON_SINGLE_PIECE_LABEL = Y marks a container label, and one such row in
                // the selection cancels the whole action.
                if (drv.Cells["PRESORT_NON_SINGLE_PIECE_LABEL"].Value.ToString() == "Y")
                {
                    System.Windows.Forms.MessageBox.Show("Container Labels cannot be marked as unshipped.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            if (this.PostageLogDataGridView.SelectedRows.Count > 0)
            {
                MarkAsUnshippedDialogForm muf = new MarkAsUnshippedDialogForm();
                muf.Owner = this;
                // Nothing changes unless the confirmation dialog returns Yes.
                if (System.Windows.Forms.DialogResult.Yes == muf.ShowDialog())
                {
                    bool bError = false;
                    bool bChangesMade = false;
                    foreach (DataGridViewRow drv in this.PostageLogDataGridView.SelectedRows)
                    {
                        // Only rows tied to a web store (STORE_ID above zero) are sent to the
                        // plugin; other rows are passed over.
                        if ((int)drv.Cells["STORE_ID"].Value > 0)
                        {
                            try
                            {
                                WebStorePlugin.MarkAsUnShipped(drv.Cells["STORE_ID"].Value.ToString(), drv.Cells["REFERENCE_ID1"].Value.ToString(), drv.Cells["TRACKING_ID"].Value.ToString());
                            }
                            catch (Exception ex)
                            {
                                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                                bError = true;
                                // The plugin's exception message chooses the text shown: a
                                // tracking number the store does not know, a store that does not
                                // allow reverting, or the full exception.
                                if (ex.Message == "TrackingNumberNotFound")
                                {
                                    System.Windows.Forms.MessageBox.Show("Tracking number " + drv.Cells["TRACKING_ID"].Value.ToString() + " could not be found in the web store.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else if (ex.Message == "RevertSalesNotAllowed")
                                {
                                    System.Windows.Forms.MessageBox.Show("This web store (" + drv.Cells["STORE_NAME"].Value.ToString() + ") does not allow marking records as unshipped.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    SYLATRO.Utilities.DetailMessageBox dmb = new SYLATRO.Utilities.DetailMessageBox("An error occurred while marking the records as unshipped.", ex.ToString(), AppTitle);
                                    dmb.Owner = this;
                                    dmb.ShowDialog();
                                }
                                // The first failure stops the loop; rows before it keep their
                                // changes and rows after it are not sent.
                                break;
                            }
                            // After the store accepts the change, the log record's store link is
                            // removed and the grid cells are cleared to match, so the row no
                            // longer counts as belonging to a store.
                            bChangesMade = true;
                            PostageLog.RemoveStoreInfo((int)drv.Cells["PID"].Value);
                            drv.Cells["STORE_ID"].Value = 0;
                            drv.Cells["STORE_NAME"].Value = string.Empty;
                        }
                    }

                    // The refund runs only if the user asked for it, at least one row was changed
                    // and no store call failed.
                    if (muf.RefundCB.Checked)
                    {
                        if (bChangesMade == true && bError == false)
                        {
                            this.PostageLogRequestRefund();
                        }
                    }
                }
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Sends shipment data for each selected order row to the batch-print plugin and, when that
        /// works, marks the order printed and adds it to the ship-together list in the postage log.
        /// </summary>
        private void MarkasShippedButton_Click(object sender, EventArgs e)
        {
            if (this.OrdersGrid.SelectedRows.Count > 0)
            {
                DialogResult dr = MessageBox.Show("Tracking numbers can be added to each item in the Tracking ID column.  When the item is marked as shipped the tracking number will be saved with it in the Web Store." + System.Environment.NewLine + System.Environment.NewLine + "Would you like to continue?", AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (dr == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // Rows are visited in on-screen sorted order, and only selected ones are
                // processed.
                ReadOnlyDataRowList dataRows = this.OrdersGrid.GetSortedDataRows(true);
                int[] sel_indices = new int[] { };
                // When the grid is sorted, the selected row indexes are saved before
                // Orders.BeginInit, because the selection is set up again from those indexes after
                // EndInit.
                if (OrdersGrid.SortedColumns.Count > 0)
                {
                    int sel_index = 0;
                    sel_indices = new int[this.OrdersGrid.SelectedRows.Count];
                    foreach (Xceed.Grid.DataRow row in this.OrdersGrid.SelectedRows)
                    {
                        sel_indices[sel_index] = row.Index;
                        sel_index++;
                    }

                    this.Orders.BeginInit();
                }
                foreach (Xceed.Grid.DataRow row in dataRows)
                {
                    // EndEdit commits any value still being typed in the row, such as a tracking
                    // number entered in the Tracking ID column, before the record is read.
                    if (row.IsSelected)
                    {
                        ((CellRow)row).EndEdit();

                        PluginShipmentData pluginShipmentData = new PluginShipmentData();
                        Xceed.Grid.DataRow dataRow = row;

                        // The row's source object is the OrderRecord itself, so changes to it
                        // below show in the grid.
                        OrderRecord orderRecord = (OrderRecord)dataRow.SourceObject;
                        pluginShipmentData = GetPluginShipmentDataFromOrderRecord(orderRecord);
                        PluginShipmentData tempPluginShipmentData = new PluginShipmentData();
                        try
                        {
                            // The plugin returns a separate result object; its ErrorMessage is
                            // checked next and the request object is not changed by the call.
                            tempPluginShipmentData = BatchPrintShipmentDataPlugin.SetShipmentData(pluginShipmentData);
                        }
                        catch (Exception ex)
                        {
                            // An exception from the plugin stops the loop; orders handled before
                            // it stay marked, and the message says the rest must be updated in the
                            // web store by hand.
                            pluginShipmentData.Status = 3;
                            this.Cursor = Cursors.Default;

                            SYLATRO.Utilities.DetailMessageBox dmb = new SYLATRO.Utilities.DetailMessageBox("An error occurred while marking the records as shipped.  You will need to manually update the orders in your Web Store.", ex.InnerException != null && ex.InnerException.Message.Length > 0 ? ex.InnerException.Message : ex.Message, AppTitle);
                            dmb.Owner = this;
                            dmb.ShowDialog();
                            break;
                        }
                        // A non-empty ErrorMessage counts as a failure just like an exception: it
                        // is stored in ActiveProfile.LastError, shown, and the loop stops.
                        if (tempPluginShipmentData.ErrorMessage.Length > 0)
                        {
                            pluginShipmentData.Status = 3;

                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                            ActiveProfile.LastError = tempPluginShipmentData.ErrorMessage;

                            SYLATRO.Utilities.DetailMessageBox dmb = new SYLATRO.Utilities.DetailMessageBox("An error occurred while marking the records as shipped.  You will need to manually update the orders in your Web Store.", tempPluginShipmentData.ErrorMessage, AppTitle);
                            dmb.Owner = this;
                            dmb.ShowDialog();
                            break;
                        }

                        // Printed is set only after the plugin reports success and before the log
                        // is updated, so it stays true even if the log update below fails.
                        orderRecord.Printed = true;

                        try
                        {
                            PostageLog.AddToShipTogetherList(orderRecord);
                        }
                        catch (Exception ex)
                        {
                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                            // On a log failure the request object's ErrorMessage is shown if it
                            // has text; otherwise the full exception is shown.
                            ActiveProfile.LastError = pluginShipmentData.ErrorMessage;

                            SYLATRO.Utilities.DetailMessageBox dmb = new SYLATRO.Utilities.DetailMessageBox("An error occurred while updating the Postage Log.", pluginShipmentData.ErrorMessage.Length > 0 ? pluginShipmentData.ErrorMessage : ex.ToString(), AppTitle);
                            dmb.Owner = this;
                            dmb.ShowDialog();
                            break;
                        }
                    }
                }
                // Matches the BeginInit above; the selection is rebuilt by clearing every row and
                // selecting those whose index was saved.
                if (OrdersGrid.SortedColumns.Count > 0)
                {
                    this.Orders.EndInit();
                    foreach (Xceed.Grid.DataRow aRow in this.OrdersGrid.DataRows)
                    {
                        aRow.IsSelected = false;
                        if (Array.IndexOf(sel_indices, aRow.Index) >= 0)
                            aRow.IsSelected = true;
                    }
                }
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Merges the selected order rows, which must share a recipient, into the first selected
        /// row. The first row keeps the other rows' reference IDs and can get the combined weight;
        /// the other rows are removed from the grid.
        /// </summary>
        private void ShipTogetherButton_Click(object sender, EventArgs e)
        {
            ReadOnlyDataRowList dataRows = this.OrdersGrid.GetSortedDataRows(true);
            // The first selected row's OrderRecord itself becomes the combined record, so the
            // changes below go straight to that row's data.
            OrderRecord combinedOrderRecord = new OrderRecord();
            combinedOrderRecord.PostmarkDate = this.PostmarkDatePicker.Value;
            int i = 0;
            decimal totalWeight = 0;
            List<int> rows = new List<int>();
            OrderRecord prevOrderRecord = new OrderRecord();
            // Each selected row is compared with the one before it on Name and Address1, so all of
            // them must match the first; one mismatch ends the action.
            foreach (Xceed.Grid.DataRow selRow in dataRows)
            {
                if (selRow.IsSelected)
                {
                    OrderRecord orderRec = (OrderRecord)selRow.SourceObject;
                    if (i == 0)
                        combinedOrderRecord = (OrderRecord)selRow.SourceObject;
                    else
                    {
                        if (orderRec.Name != prevOrderRecord.Name || orderRec.Address1 != prevOrderRecord.Address1)
                        {
                            MessageBox.Show("Select two or more rows with identical recipients to ship together.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                    prevOrderRecord = orderRec;
                    rows.Add(selRow.Index);
                    // Weights are added up in tenths of an ounce; for example, 35 and 42 give 77.
                    totalWeight += orderRec.Weight.OunceTenths;
                    i++;
                }
            }

            // The check runs again after the loop because a single selected row passes the match
            // test without being compared with anything.
            if (rows.Count < 2)
            {
                MessageBox.Show("Select two or more rows with identical recipients to ship together.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The total is divided by 10 only for the text shown in the messages; all comparisons
            // use tenths.
            string TotalWeightString = GetWeightString(totalWeight / 10);

            string MailClassString = new MailClass(combinedOrderRecord.MailClass.MailService).ToString();
            bool updateWeight = true;
            // If the Ship Together reminder is not turned off, a confirmation dialog is shown, and
            // its weight checkbox decides whether the combined weight is applied; with the
            // reminder off, the weight is always updated.
            if (!CheckReminder("Ship Together"))
            {
                ShipTogetherConfirmDlg dlg = new ShipTogetherConfirmDlg(this.Icon, "Would you like to combine the " + rows.Count + " selected items in one shipment?  The first item will remain in the list with the order IDs of the other " + (rows.Count - 1).ToString() + " items attached to it." + System.Environment.NewLine + System.Environment.NewLine + "Identical shipment data (tracking number, etc.) will be posted back to your database, file, and web store for each of the order IDs.", AppTitle, "Ship Together");
                dlg.Owner = this;
                if (dlg.ShowDialog() != DialogResult.Yes)
                    return;
                updateWeight = dlg.TotalWeightsChkB.Checked;
            }

            if (updateWeight)
            {
                WeightClass heaviestWeightClassForThisMailClass;
                // The last entry in the record's Weights list is taken as the heaviest weight
                // allowed for the current mail class.
                heaviestWeightClassForThisMailClass = (WeightClass)combinedOrderRecord.Weights[combinedOrderRecord.Weights.Count - 1];
                if (totalWeight <= heaviestWeightClassForThisMailClass.OunceTenths)
                {
                    // The first entry that is at least the total is used. For example, with
                    // entries of 80, 160 and 320 tenths, a total of 77 picks 80.
                    foreach (WeightClass weightClass in combinedOrderRecord.Weights)
                    {
                        if (totalWeight <= weightClass.OunceTenths)
                        {
                            combinedOrderRecord.Weight = new WeightClass(weightClass.OunceTenths, weightClass.DisplayText);
                            break;
                        }
                    }
                }
                else
                {
                    // When the total is too heavy for the current class, switching to First Class
                    // is offered, but only if First Class is among the record's allowed classes
                    // and the total fits its heaviest weight.
                    bool firstClassInMailClasses = false;
                    foreach (MailClass mailClass in combinedOrderRecord.MailClasses)
                    {
                        if (mailClass.MailService == MailService.FirstClass)
                        {
                            firstClassInMailClasses = true;
                            break;
                        }
                    }
                    MailClass heaviestMailClass = new MailClass(MailService.FirstClass);
                    WeightClass heaviestWeightClassForFC = (WeightClass)heaviestMailClass.Weights[heaviestMailClass.Weights.Count - 1];
                    if (totalWeight <= heaviestWeightClassForFC.OunceTenths && firstClassInMailClasses != false)
                    {
                        if (DialogResult.Yes == MessageBox.Show("The total of the weights (" + TotalWeightString + ") exceeds the maximum possible with " + MailClassString + ".  Would you like to switch to " + heaviestMailClass.ToString() + "?", AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            // After the switch, the record's Weights list is searched again for
                            // the first entry at least as heavy as the total; answering No cancels
                            // the whole merge.
                            combinedOrderRecord.MailClass = heaviestMailClass;
                            foreach (WeightClass weightClass in combinedOrderRecord.Weights)
                            {
                                if (totalWeight <= weightClass.OunceTenths)
                                {
                                    combinedOrderRecord.Weight = new WeightClass(weightClass.OunceTenths, weightClass.DisplayText);
                                    break;
                                }
                            }
                        }
                        else
                            return;
                    }

                    else
                    {
                        // If no class can take the total, nothing is changed and the user is told
                        // to choose another mail class.
                        MessageBox.Show("The total of the weights (" + TotalWeightString + ") exceeds the maximum possible with " + MailClassString + ".  Try selecting a different mail class.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
            }
            // The merge only changes grid rows from here on, inside one BeginInit/EndInit block.
            this.Orders.BeginInit();

            foreach (Xceed.Grid.DataRow selRow in dataRows)
            {
                if (selRow.IsSelected)
                {
                    ((CellRow)selRow).EndEdit();
                    // Each other row's reference ID is added to the first row's list, along with
                    // any IDs that row had already collected from an earlier merge.
                    if (selRow.Index != rows[0])
                    {
                        OrderRecord referenceOrderRecord = (OrderRecord)selRow.SourceObject;
                        combinedOrderRecord.ShipTogetherIdList.Add(referenceOrderRecord.ReferenceId);
                        foreach (string str in referenceOrderRecord.ShipTogetherIdList)
                            combinedOrderRecord.ShipTogetherIdList.Add(str);
                    }
                }
            }
            // Removing a row moves every later index down by one, so the saved indexes are fixed
            // after each removal. For example, rows [2,5,7]: removing 5 turns 7 into 6, and 6 is
            // removed next, leaving row 2.
            for (int k = 1; k < rows.Count; k++)
            {
                ((Row)this.OrdersGrid.DataRows[rows[k]]).Remove();
                for (int j = 0; j < rows.Count; j++)
                {
                    if (j != k)
                    {
                        if (rows[j] > rows[k])
                            rows[j] -= 1;
                    }
                }
            }

            // After EndInit only the surviving first row is selected and made current.
            this.Orders.EndInit();
            this.OrdersGrid.SelectedRows.Clear();
            this.OrdersGrid.SelectedRows.Add((Row)this.OrdersGrid.DataRows[rows[0]]);
            this.OrdersGrid.CurrentRow = (Row)this.OrdersGrid.DataRows[rows[0]];
        }
        /// <summary>
        /// Centers GridInfoLabel in the gap between the visible left button and
        /// BatchPrintPreferencesButton. For example, a button right edge of 200, a preferences left
        /// edge of 500 and a label width of 100 give 200 + (500 - 200 - 100) / 2 = 300.
        /// </summary>
        private void GridInfoLabel_Paint(object sender, PaintEventArgs e)
        {
            if (this.MarkasShippedButton.Visible)
                this.GridInfoLabel.Left = this.MarkasShippedButton.Right + (this.BatchPrintPreferencesButton.Left - this.MarkasShippedButton.Right - this.GridInfoLabel.Width) / 2;
            else
                this.GridInfoLabel.Left = this.ShipTogetherButton.Right + (this.BatchPrintPreferencesButton.Left - this.ShipTogetherButton.Right - this.GridInfoLabel.Width) / 2;
        }

        /// <summary>
        /// Each time rows are added the PID column is hidden again, so the internal ID used by the
        /// log calls stays out of view.
        /// </summary>
        private void PostageLogDataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            foreach (DataGridViewColumn c in this.PostageLogDataGridView.Columns)
            {
                if (c.Name == "PID")
                {
                    c.Visible = false;
                    break;
                }
            }
        }
        /// <summary>
        /// Sends a new SCAN form request, with no fields set here, to the server for the outbound
        /// account.
        /// </summary>
        private void SubmitManifestMenuItem_Click(object sender, EventArgs e)
        {
            EwsLabelService.SCANRequest request = new EwsLabelService.SCANRequest();
            SendSCANformRequestToServer(request, OutboundAccount);
        }
    }
}
