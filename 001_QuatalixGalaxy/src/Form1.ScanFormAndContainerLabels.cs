/*
 * Builds and sends two kinds of label-server requests from postage log data: SCAN (or, in the
 * CNSBP modes, manifest) forms, and Global Advantage presort container labels. RequestSCANform and
 * RequestPresortContainerLabel group the chosen rows by account number and fill in each account's
 * credentials from the profiles, asking the user when they are missing. They then call the
 * matching Send method once per account. Each Send method adds the credentials and image settings,
 * writes the request and response XML to debug files (the request with its pass phrase and token
 * masked by GetScanRequestXmlWithoutSecrets), calls GetSCAN and prints the returned images. The
 * printing goes through the scanLabelData or elsLabelData fields, which are filled just before
 * Print is called with the PrintPage handler attached.
 */
namespace Quatalix.Galaxy
{
    using System;
    using System.Collections.Generic;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.IO;
    using System.Windows.Forms;

    using Quatalix.Galaxy.EwsLabelService;


    using Rebex.Net;

    using SLK.Utilities;

    using TalleRel.Common;

    /// <summary>
    /// Class Form1.
    /// </summary>
    /// <seealso cref="System.Windows.Forms.Form" />
    public partial class Form1 : Form
    {
        /// <summary>
        /// Requests the SCANform.
        /// </summary>
        private void RequestSCANform()
        {
            // The dialog picks which items go on the form and whether the profile's from address
            // is used; setting Owner ties it to this window.
            SCANform scanForm = new SCANform();
            scanForm.Owner = this;
            scanForm.Icon = this.Icon;

            // The postage-log-items option is offered only while the postage log tab is showing;
            // on any other tab it is disabled and all items are preselected.
            if (MainTabControl.SelectedTab == tabPostageLogPage)
            {
                scanForm.PostageLogItemsRB.Checked = true;
            }
            else
            {
                scanForm.PostageLogItemsRB.Enabled = false;
                scanForm.AllItemsRB.Checked = true;
            }

            // Nothing below runs unless the dialog returns OK; cancelling sends no request.
            if (DialogResult.OK == scanForm.ShowDialog())
            {
                // This one request object is reused for every account in the loop below: its
                // from-address parameters stay fixed and its PicNumbers are replaced for each
                // account.
                SCANRequest tempSCANrequest = new SCANRequest();
                tempSCANrequest.GetSCANRequestParameters = new GetSCANParameters();

                // With the specified-address option, the six From fields come from the active
                // profile; otherwise they stay unset and the request carries no from address.
                if (scanForm.UseSpecifiedAddressRB.Checked)
                {
                    tempSCANrequest.GetSCANRequestParameters.FromName = ActiveProfile.ScanFormFromName;
                    tempSCANrequest.GetSCANRequestParameters.FromCompany = ActiveProfile.ScanFormFromCompany;
                    tempSCANrequest.GetSCANRequestParameters.FromAddress = ActiveProfile.ScanFormFromAddress;
                    tempSCANrequest.GetSCANRequestParameters.FromCity = ActiveProfile.ScanFormFromCity;
                    tempSCANrequest.GetSCANRequestParameters.FromState = ActiveProfile.ScanFormFromState;
                    tempSCANrequest.GetSCANRequestParameters.FromZip = ActiveProfile.ScanFormFromZip;
                }

                if (scanForm.PostageLogItemsRB.Checked)
                {
                    // When no whole row is selected but a cell has focus, that cell's row is
                    // selected, so a single clicked row still counts as the selection.
                    if (PostageLogDataGridView.SelectedRows.Count == 0 && PostageLogDataGridView.CurrentCell != null)
                    {
                        PostageLogDataGridView.Rows[PostageLogDataGridView.CurrentCell.OwningRow.Index].Selected = true;
                    }

                    // With no selected rows at this point, nothing is sent and no message is
                    // shown.
                    if (PostageLogDataGridView.SelectedRows.Count > 0)
                    {
                        // Collects distinct account numbers from the selected rows in the order
                        // met; for example, rows logged to accounts A, B, A give [A, B], so one
                        // request per account.
                        List<String> accounts = new List<string>();
                        foreach (DataGridViewRow row in PostageLogDataGridView.SelectedRows)
                        {
                            if (!accounts.Contains(row.Cells["ACCOUNT_NUM"].Value.ToString()))
                            {
                                accounts.Add(row.Cells["ACCOUNT_NUM"].Value.ToString());
                            }
                        }

                        // The profile accounts are read once and searched for each account number
                        // below.
                        List<PostageAccount> accts = this.GetAllPostageAccountsFromProfiles();

                        foreach (String pacct in accounts)
                        {
                            // The result, acctNum, is used for the profile lookup and the request,
                            // while the logged number pacct is still matched against the rows when
                            // tracking IDs are gathered.
                            String acctNum = this.CheckForEmsMigratedAccount(pacct);
                            // If no profile account matches, this keeps only the logged number and
                            // goes on to the credential check below.
                            PostageAccount activeAccount = new PostageAccount();
                            activeAccount.AccountNumber = acctNum;
                            // The first profile account with an equal number wins; its login and
                            // CPMS fields are copied one by one into the new local object, so
                            // later edits don't touch the profile entry.
                            foreach (PostageAccount acct in accts)
                            {
                                if (acct.AccountNumber == acctNum)
                                {
                                    activeAccount.AccountNumber = acct.AccountNumber;
                                    activeAccount.Password = acct.Password;
                                    activeAccount.UserEmailPasswordLogin = acct.UserEmailPasswordLogin;
                                    activeAccount.UserLoginEmail = acct.UserLoginEmail;
                                    activeAccount.UserLoginPassword = acct.UserLoginPassword;
                                    activeAccount.CpmsCRID = acct.CpmsCRID;
                                    activeAccount.CpmsMID = acct.CpmsMID;
                                    activeAccount.CpmsPassword = acct.CpmsPassword;
                                    activeAccount.CpmsUserName = acct.CpmsUserName;
                                    activeAccount.CpmsPermit = acct.CpmsPermit;

                                    break;
                                }
                            }

                            // Credentials count as missing when email/password login lacks either
                            // the email or the password, or when pass-phrase login has an empty
                            // Password; for example, UserEmailPasswordLogin true with an empty
                            // UserLoginPassword opens a prompt.
                            if ((activeAccount.UserEmailPasswordLogin && (activeAccount.UserLoginEmail.Length == 0 || activeAccount.UserLoginPassword.Length == 0)) || (!activeAccount.UserEmailPasswordLogin && activeAccount.Password.Length == 0))
                            {
                                // The cursor is reset so the modal prompt isn't shown under a wait
                                // cursor.
                                this.Cursor = Cursors.Default;
                                // The CNSBP modes ask for CPMS details instead of a pass phrase;
                                // cancelling either prompt skips this account with continue and
                                // goes on to the next one.
                                if (Form1.AppMode == "CNSBP" || Form1.AppMode == "CNSBPCAT")
                                {
                                    CpmsAccountMiniForm authForm = new CpmsAccountMiniForm("Enter your account information for Mailer ID (MID) " + activeAccount.CpmsMID + " to complete the package status request.");
                                    authForm.Owner = this;

                                    if (DialogResult.OK != authForm.ShowDialog())
                                    {
                                        continue;
                                    }

                                    // Entered CPMS details switch the account to token login;
                                    // CPMSAuthenticate takes the account by ref, so it can change
                                    // the local object.
                                    activeAccount.UserEmailPasswordLogin = true;
                                    activeAccount.CpmsUserName = authForm.UserNameTB.Text.Trim();
                                    activeAccount.CpmsPassword = authForm.PasswordTB.Text.Trim();
                                    activeAccount.CpmsPermit = authForm.PermitNoTB.Text.Trim();
                                    activeAccount.CpmsCRID = authForm.CridTB.Text.Trim();
                                    activeAccount.CpmsMID = authForm.MidTB.Text.Trim();
                                    this.CPMSAuthenticate(ref activeAccount);
                                }
                                else
                                {
                                    // The prompt is prefilled with the current values, and its
                                    // second argument selects user name/password fields or a
                                    // single pass phrase field.
                                    PassPhraseInputForm passForm = new PassPhraseInputForm("Please provide the " + (activeAccount.UserEmailPasswordLogin ? "user name and password" : "Pass Phrase") + " for account " + activeAccount.AccountNumber + " to complete the package status request.", activeAccount.UserEmailPasswordLogin);
                                    passForm.Owner = this;
                                    passForm.PassPhraseTB.Text = activeAccount.Password;
                                    passForm.UserLoginEmailTB.Text = activeAccount.UserLoginEmail;
                                    passForm.UserLoginPasswordTB.Text = activeAccount.UserLoginPassword;
                                    if (DialogResult.OK != passForm.ShowDialog())
                                    {
                                        continue;
                                    }

                                    // Trimmed entries replace only the local account's values; the
                                    // profile list read above is not changed here.
                                    activeAccount.Password = passForm.PassPhraseTB.Text.Trim();
                                    activeAccount.UserLoginEmail = passForm.UserLoginEmailTB.Text.Trim();
                                    activeAccount.UserLoginPassword = passForm.UserLoginPasswordTB.Text.Trim();
                                }
                            }

                            // Token-login accounts get a token by ref before sending, because
                            // SendSCANformRequestToServer puts Token, not the password, into the
                            // request.
                            if (activeAccount.UserEmailPasswordLogin)
                            {
                                this.GetElsLoginToken(ref activeAccount);
                            }

                            // Only PostagePrint transactions go on the form, and a row belongs to
                            // this account if its logged number equals either the mapped or the
                            // original number.
                            List<String> tracks = new List<string>();

                            foreach (DataGridViewRow row in PostageLogDataGridView.SelectedRows)
                            {
                                if ((int)row.Cells["TRANSACTION_TYPE"].Value == (int)PostageTransactionType.PostagePrint)
                                {
                                    if (row.Cells["ACCOUNT_NUM"].Value.ToString() == acctNum || row.Cells["ACCOUNT_NUM"].Value.ToString() == pacct)
                                    {
                                        tracks.Add(row.Cells["TRACKING_ID"].Value.ToString());
                                    }
                                }
                            }

                            // One server call per account; PicNumbers set for an earlier account
                            // is overwritten here.
                            tempSCANrequest.PicNumbers = tracks.ToArray();
                            this.SendSCANformRequestToServer(tempSCANrequest, activeAccount);
                        }
                    }
                }
                else
                {
                    // Without log items, the request uses OutboundAccount and a search ZIP instead
                    // of tracking numbers: All takes the account's mailing ZIP, Filtered takes the
                    // ZIP and group code entered in the dialog, the latter sent as CostCenter.
                    if (scanForm.AllItemsRB.Checked)
                    {
                        tempSCANrequest.GetSCANRequestParameters.SearchZip = OutboundAccount.MailingZipCode;
                        this.SendSCANformRequestToServer(tempSCANrequest, OutboundAccount);
                    }
                    else if (scanForm.FilteredItemsRB.Checked)
                    {
                        tempSCANrequest.GetSCANRequestParameters.SearchZip = scanForm.SearchZip;
                        tempSCANrequest.GetSCANRequestParameters.CostCenter = scanForm.GroupCode;

                        this.SendSCANformRequestToServer(tempSCANrequest, OutboundAccount);
                    }
                }
            }
        }

        /// <summary>
        /// Sends the SCANform request to server.
        /// </summary>
        /// <param name="scanRequest">The scan request.</param>
        /// <param name="postageAcct">The postage acct.</param>
        private void SendSCANformRequestToServer(SCANRequest scanRequest, PostageAccount postageAcct)
        {
            // Completes the request with credentials and image settings, calls GetSCAN, and either
            // prints the returned form, shows a warning or detail box, or refreshes an expired
            // token and resends.
            SCANResponse scanResponse = new SCANResponse();
            EwsLabelService.EwsLabelService myService = new EwsLabelService.EwsLabelService();

            myService.Url = ServiceUrls.LabelServerUrl;
            // The timeout is in milliseconds: 3,600,000 ms is one hour.
            myService.Timeout = 3600000;

            // Add the certified intermediary node.
            scanRequest.CertifiedIntermediary = new CertifiedIntermediary();
            // Either Token or PassPhrase is set, chosen by the login type; because the node is
            // built anew each call, a resend after a token refresh carries the new token.
            scanRequest.CertifiedIntermediary.AccountID = postageAcct.AccountNumber;
            if (postageAcct.UserEmailPasswordLogin)
            {
                scanRequest.CertifiedIntermediary.Token = postageAcct.Token;
            }
            else
            {
                scanRequest.CertifiedIntermediary.PassPhrase = postageAcct.Password;
            }

            // RequestID reuses the account number.
            scanRequest.RequesterID = CheckPartnerId();
            scanRequest.RequestID = postageAcct.AccountNumber;

            // Guards the image settings below, since callers may pass a request without
            // parameters.
            if (scanRequest.GetSCANRequestParameters == null)
            {
                scanRequest.GetSCANRequestParameters = new GetSCANParameters();
            }

            // Image settings go as strings: PNG at 300.
            scanRequest.GetSCANRequestParameters.ImageFormat = "PNG";
            scanRequest.GetSCANRequestParameters.ImageResolution = "300";
            try
            {
                // The CNSBP modes name the debug files and print job "Manifest Form"; other modes
                // use "SCAN Form".
                if (AppMode == "CNSBP" || AppMode == "CNSBPCAT")
                {
                    // The request is serialized with its pass phrase and token removed, so neither
                    // reaches the debug file.
                    SaveDebugFile(GetScanRequestXmlWithoutSecrets(scanRequest), Path.Combine(AppDataDirectory, "Manifest Form Request.xml"));
                }
                else
                {
                    SaveDebugFile(GetScanRequestXmlWithoutSecrets(scanRequest), Path.Combine(AppDataDirectory, "SCAN Form Request.xml"));
                }

                // The wait cursor covers the blocking service call; the catch block also resets it
                // if the call throws.
                Cursor.Current = Cursors.WaitCursor;
                scanResponse = myService.GetSCAN(scanRequest);
                Cursor.Current = Cursors.Default;
                if (AppMode == "CNSBP" || AppMode == "CNSBPCAT")
                {
                    SaveDebugFile(XmlHelper.GetXmlFromObject(scanResponse), Path.Combine(AppDataDirectory, "Manifest Form Response.xml"));
                }
                else
                {
                    SaveDebugFile(XmlHelper.GetXmlFromObject(scanResponse), Path.Combine(AppDataDirectory, "SCAN Form Response.xml"));
                }

                // A null or empty ErrorMessage means success; anything else goes to the error
                // handling below.
                if (scanResponse.ErrorMessage == null || scanResponse.ErrorMessage.Length == 0)
                {
                    // The page counter and label data are rebuilt for this form, and the Zebra
                    // fields are nulled so nothing from an earlier label stays in them.
                    this.scanLabelDataPage = 0;
                    this.scanLabelData = new ElsLabelData();
                    this.scanLabelData.ImageFormat = "PNG";
                    this.scanLabelData.Base64LabelImage = scanResponse.SCANForm;
                    this.scanLabelData.ZebraStreamBytes = null;
                    this.scanLabelData.ZebraStreamText = null;

                    PrintDocument scanformBatchPrintDocument = new PrintDocument();

                    // Set up the printer settings.
                    PrintDialog pDialog = new PrintDialog();

                    // Set the previous printer.
                    if (ActiveProfile.SCANformPrinter.Length > 0)
                    {
                        pDialog.PrinterSettings.PrinterName = ActiveProfile.SCANformPrinter;
                    }

                    // Cancelling the print dialog saves no copy, prints nothing and leaves
                    // PrintedLabelNeedManifest as it was.
                    if (pDialog.ShowDialog() == DialogResult.OK)
                    {
                        string scandir = Path.Combine(AppDataDirectory, "SCAN Forms");
                        if (!Directory.Exists(scandir))
                        {
                            Directory.CreateDirectory(scandir);
                        }

                        // A copy of the base64 image is kept under "SCAN Forms", named by the
                        // response's SubmissionID.
                        SaveDebugFile(this.scanLabelData.Base64LabelImage, Path.Combine(scandir, scanResponse.SubmissionID + ".b64"));
                        // The chosen printer is stored back in the profile for the next form.
                        ActiveProfile.SCANformPrinter = pDialog.PrinterSettings.PrinterName;
                        scanformBatchPrintDocument.PrinterSettings.PrinterName = pDialog.PrinterSettings.PrinterName;
                        if (AppMode == "CNSBP" || AppMode == "CNSBPCAT")
                        {
                            scanformBatchPrintDocument.DocumentName = AppTitle + " - Manifest Form";
                        }
                        else
                        {
                            scanformBatchPrintDocument.DocumentName = AppTitle + " - SCAN Form";
                        }

                        // The handler is attached to this new document only, so Print raises
                        // PrintPage for the SCAN form held in scanLabelData.
                        scanformBatchPrintDocument.PrintPage += new PrintPageEventHandler(this._OnPrintSCANform);
                        scanformBatchPrintDocument.Print();
                        // Cleared only after a successful print of the form.
                        PrintedLabelNeedManifest = false;
                    }
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                    // These two server messages mean there was nothing to put on the form, so a
                    // plain warning is shown instead of the detail box.
                    if (scanResponse.ErrorMessage.StartsWith("Error 102") || scanResponse.ErrorMessage.StartsWith("No shipments were added to the SCAN form."))
                    {
                        if (AppMode == "CNSBP" || AppMode == "CNSBPCAT")
                        {
                            MessageBox.Show("No qualifying shipments were found for the manifest.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            MessageBox.Show("Either the shipments have already been added to another form or they do not qualify for SCAN.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        // An expired token is refreshed by ref and the same request is sent again
                        // by recursion; if no token comes back, the method returns without a
                        // message.
                        if (scanResponse.ErrorMessage.IndexOf("The token is expired") >= 0)
                        {
                            this.GetElsLoginToken(ref postageAcct);
                            if (postageAcct.Token.Length > 0)
                            {
                                this.SendSCANformRequestToServer(scanRequest, postageAcct);
                            }

                            return;
                        }

                        // Other server errors show a detail box that names the Mailer ID in the
                        // CNSBP modes and the account number otherwise, with the server text as
                        // detail.
                        DetailMessageBox dmb = new DetailMessageBox("The server could not process the SCAN form for " + (AppMode == "CNSBP" || AppMode == "CNSBPCAT" ? ("Mailer ID " + postageAcct.CpmsMID) : ("account number " + postageAcct.AccountNumber)) + ".", scanResponse.ErrorMessage, AppTitle);
                        dmb.Owner = this;
                        dmb.ShowDialog();
                    }
                }
            }
            catch (Exception err)
            {
                // Any exception from serializing, saving or calling the service lands here; the
                // cursor is reset and the same detail box shows the exception message.
                Cursor.Current = Cursors.Default;
                DetailMessageBox dmb = new DetailMessageBox("The server could not process the SCAN form for " + (AppMode == "CNSBP" || AppMode == "CNSBPCAT" ? ("Mailer ID " + postageAcct.CpmsMID) : ("account number " + postageAcct.AccountNumber)) + ".", err.Message, AppTitle);
                dmb.Owner = this;
                dmb.ShowDialog();

                return;
            }
        }

        /// <summary>
        /// Serializes the scan request for the debug file without its pass phrase or token.
        /// </summary>
        /// <param name="scanRequest">The scan request.</param>
        /// <returns>The request XML.</returns>
        private static string GetScanRequestXmlWithoutSecrets(SCANRequest scanRequest)
        {
            // The real credentials node is swapped for a copy holding only AccountID, the request
            // is serialized, and the finally block puts the original back even if serialization
            // throws; a null node is left as it is.
            CertifiedIntermediary credentials = scanRequest.CertifiedIntermediary;
            if (credentials != null)
            {
                CertifiedIntermediary masked = new CertifiedIntermediary();
                masked.AccountID = credentials.AccountID;
                scanRequest.CertifiedIntermediary = masked;
            }

            try
            {
                return XmlHelper.GetXmlFromObject(scanRequest);
            }
            finally
            {
                scanRequest.CertifiedIntermediary = credentials;
            }
        }

        /// <summary>
        /// Requests the presort container label.
        /// </summary>
        /// <param name="rows">The rows.</param>
        private void RequestPresortContainerLabel(List<DataGridViewRow> rows)
        {
            // An empty row list does nothing, with no message.
            SCANRequest scanRequest = new SCANRequest();
            scanRequest.GetSCANRequestParameters = new GetSCANParameters();
            if (rows.Count > 0)
            {
                // Eligible rows across all accounts are checked first; if there are none, the
                // message at the end is shown and no account is processed.
                GAPLabelCollection gapLabels = this.GetAllPresortContainerEligibleRecords(rows);
                if (gapLabels.Count >= 1)
                {
                    // Distinct account numbers from the eligible labels, in the order met, one
                    // request each.
                    List<String> accounts = new List<string>();
                    foreach (GAPLabel gapLabel in gapLabels)
                    {
                        if (!accounts.Contains(gapLabel.AccountNumber))
                        {
                            accounts.Add(gapLabel.AccountNumber);
                        }
                    }

                    List<PostageAccount> accts = this.GetAllPostageAccountsFromProfiles();

                    foreach (String pacct in accounts)
                    {
                        String acctNum = this.CheckForEmsMigratedAccount(pacct);
                        PostageAccount activeAccount = new PostageAccount();
                        activeAccount.AccountNumber = acctNum;
                        // When the mapped number is the outbound account's, Copy takes its data
                        // from Form1.OutboundAccount; otherwise the first profile account with
                        // that number supplies the login and CPMS fields.
                        if (Form1.OutboundAccount.AccountNumber == acctNum)
                        {
                            activeAccount.Copy(Form1.OutboundAccount);
                        }
                        else
                        {
                            foreach (PostageAccount acct in accts)
                            {
                                if (acct.AccountNumber == acctNum)
                                {
                                    activeAccount.AccountNumber = acct.AccountNumber;
                                    activeAccount.Password = acct.Password;
                                    activeAccount.UserEmailPasswordLogin = acct.UserEmailPasswordLogin;
                                    activeAccount.UserLoginEmail = acct.UserLoginEmail;
                                    activeAccount.UserLoginPassword = acct.UserLoginPassword;
                                    activeAccount.CpmsCRID = acct.CpmsCRID;
                                    activeAccount.CpmsMID = acct.CpmsMID;
                                    activeAccount.CpmsPassword = acct.CpmsPassword;
                                    activeAccount.CpmsUserName = acct.CpmsUserName;
                                    activeAccount.CpmsPermit = acct.CpmsPermit;

                                    break;
                                }
                            }
                        }

                        // Same missing-credential rule as the SCAN path, but only the pass-phrase
                        // prompt is used; cancelling skips this account.
                        if ((activeAccount.UserEmailPasswordLogin && (activeAccount.UserLoginEmail.Length == 0 || activeAccount.UserLoginPassword.Length == 0)) || (!activeAccount.UserEmailPasswordLogin && activeAccount.Password.Length == 0))
                        {
                            this.Cursor = Cursors.Default;
                            PassPhraseInputForm passForm = new PassPhraseInputForm("Please provide the " + (activeAccount.UserEmailPasswordLogin ? "user name and password" : "Pass Phrase") + " for account " + activeAccount.AccountNumber + " to complete the Container Label request.", activeAccount.UserEmailPasswordLogin);
                            passForm.Owner = this;
                            passForm.PassPhraseTB.Text = activeAccount.Password;
                            passForm.UserLoginEmailTB.Text = activeAccount.UserLoginEmail;
                            passForm.UserLoginPasswordTB.Text = activeAccount.UserLoginPassword;
                            if (DialogResult.OK != passForm.ShowDialog())
                            {
                                continue;
                            }

                            activeAccount.Password = passForm.PassPhraseTB.Text.Trim();
                            activeAccount.UserLoginEmail = passForm.UserLoginEmailTB.Text.Trim();
                            activeAccount.UserLoginPassword = passForm.UserLoginPasswordTB.Text.Trim();
                        }

                        if (activeAccount.UserEmailPasswordLogin)
                        {
                            // Token-login accounts get a token by ref, as
                            // SendPresortContainerRequestToServer sends Token instead of the
                            // password.
                            this.GetElsLoginToken(ref activeAccount);
                        }

                        // The eligible rows are narrowed to this account by comparing each row's
                        // ACCOUNT_NUM with the account number set above.
                        GAPLabelCollection gapCol = this.GetPresortContainerEligibleRecordsForAccount(rows, activeAccount);
                        // A container label covers one origin ZIP, so with more than one the user
                        // picks a ZIP; cancelling returns from the method and skips any accounts
                        // still in the loop.
                        if (gapCol.UniqueOriginZips.Count > 1)
                        {
                            OriginZipChooserForm ozForm = new OriginZipChooserForm("Which origin ZIP would you like to create a container label for?", AppTitle, gapLabels);
                            ozForm.Owner = this;
                            if (ozForm.ShowDialog() == DialogResult.OK)
                            {
                                gapCol = gapCol.GetSingleOriginZipCollection(ozForm.OriginZip);
                            }
                            else
                            {
                                return;
                            }
                        }

                        // An account left with no eligible labels gets an information message, and
                        // the loop goes on to the next account.
                        if (gapCol.Count < 1)
                        {
                            MessageBox.Show(string.Format("You need an eligible Global Advantage package to print a Container Label for account {0}.", activeAccount.AccountNumber), AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            // The shared request's PicNumbers is replaced with this account's
                            // tracking numbers before each send.
                            scanRequest.PicNumbers = gapCol.GetTrackingNumbers();
                            this.SendPresortContainerRequestToServer(scanRequest, activeAccount, gapCol);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("You need an eligible Global Advantage package to print a Container Label.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Sends the presort container request to server.
        /// </summary>
        /// <param name="scanRequest">The scan request.</param>
        /// <param name="postageAcct">The postage acct.</param>
        /// <param name="GAPLabels">The gap labels.</param>
        private void SendPresortContainerRequestToServer(SCANRequest scanRequest, PostageAccount postageAcct, GAPLabelCollection GAPLabels)
        {
            // Marks the request as a Global Advantage manifest, gets the container count, label
            // size and printer from the user, sends it, prints each returned container label, logs
            // it and marks the packages as contained.
            SCANResponse scanResponse = new SCANResponse();
            EwsLabelService.EwsLabelService myService = new EwsLabelService.EwsLabelService();

            myService.Url = ServiceUrls.LabelServerUrl;
            myService.Timeout = 3600000;

            // Set the Manifest Type to Global Advantage
            scanRequest.ManifestType = ManifestType.GlobalAdvantage;
            // ManifestTypeSpecified must be true or, under XmlSerializer's Specified convention,
            // ManifestType is left out of the request.
            scanRequest.ManifestTypeSpecified = true;

            // Add the certified intermediary node.
            scanRequest.CertifiedIntermediary = new CertifiedIntermediary();
            scanRequest.CertifiedIntermediary.AccountID = postageAcct.AccountNumber;
            if (postageAcct.UserEmailPasswordLogin)
            {
                scanRequest.CertifiedIntermediary.Token = postageAcct.Token;
            }
            else
            {
                scanRequest.CertifiedIntermediary.PassPhrase = postageAcct.Password;
            }

            scanRequest.RequesterID = CheckPartnerId();
            scanRequest.RequestID = postageAcct.AccountNumber;

            if (scanRequest.GetSCANRequestParameters == null)
            {
                scanRequest.GetSCANRequestParameters = new GetSCANParameters();
            }

            scanRequest.GetSCANRequestParameters.ImageFormat = "PNG";
            scanRequest.GetSCANRequestParameters.ImageResolution = "300";

            // Returning on cancel or a quantity of zero or less happens before the try block, so
            // no call is made, the profile keeps its old values and the log refresh in finally
            // does not run.
            ContainerPrintDialog dlg = new ContainerPrintDialog(GAPLabels);
            dlg.Owner = this;
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            if (dlg.ContainerQuantity <= 0)
            {
                return;
            }

            // The chosen printer and label size are kept in the profile, and the size string is
            // also sent in the request.
            ActiveProfile.ContainerLabelPrinter = dlg.PrinterName;
            ActiveProfile.ContainerLabelSize = dlg.LabelSize.ElsLabelSizeString;
            scanRequest.NumberOfContainerLabels = dlg.ContainerQuantity;
            scanRequest.NumberOfContainerLabelsSpecified = true;
            scanRequest.GetSCANRequestParameters.LabelSize = dlg.LabelSize.ElsLabelSizeString;
            scanRequest.GetSCANRequestParameters.FromName = postageAcct.FromName;
            scanRequest.GetSCANRequestParameters.FromCompany = postageAcct.FromCompany;
            // The four address lines are joined with newlines and trimmed, so empty lines at the
            // ends drop out; for example, "A", "", "C", "" gives "A\n\nC", keeping the empty
            // middle line.
            scanRequest.GetSCANRequestParameters.FromAddress = (postageAcct.FromAddress1 + Environment.NewLine + postageAcct.FromAddress2 + Environment.NewLine + postageAcct.FromAddress3 + Environment.NewLine + postageAcct.FromAddress4).Trim();
            scanRequest.GetSCANRequestParameters.FromCity = postageAcct.FromCity;
            scanRequest.GetSCANRequestParameters.FromState = postageAcct.FromState;
            // The ZIP+4 is appended with a hyphen only when present: "12345" and "6789" give
            // "12345-6789", and "12345" with an empty plus-4 stays "12345".
            scanRequest.GetSCANRequestParameters.FromZip = postageAcct.FromZipCode + (postageAcct.FromZipPlus4.Length > 0 ? "-" + postageAcct.FromZipPlus4 : string.Empty);

            try
            {
                SaveDebugFile(GetScanRequestXmlWithoutSecrets(scanRequest), Path.Combine(AppDataDirectory, "Container Label Request.xml"));
                Cursor.Current = Cursors.WaitCursor;
                scanResponse = myService.GetSCAN(scanRequest);
                Cursor.Current = Cursors.Default;
                SaveDebugFile(XmlHelper.GetXmlFromObject(scanResponse), Path.Combine(AppDataDirectory, "Container Label Response.xml"));
                if (scanResponse.ErrorMessage == null || scanResponse.ErrorMessage.Length == 0)
                {
                    // A success response without container labels is turned into an exception so
                    // the catch shows it as an error.
                    if (scanResponse.EndOfDayManifest == null || scanResponse.EndOfDayManifest.ContainerLabels.Length <= 0)
                    {
                        throw new Exception("The response did not include any label data.");
                    }

                    // Each returned container label is printed as its own job: elsLabelData is
                    // rebuilt each time, with the label image put into a one-element ImageSet and
                    // its container tracking number attached.
                    for (int i = 0; i < scanResponse.EndOfDayManifest.ContainerLabels.Length; i++)
                    {
                        this.elsLabelDataPage = 0;
                        this.elsLabelData = new ElsLabelData();
                        this.elsLabelData.ImageFormat = "PNG";
                        this.elsLabelData.ZebraStreamBytes = null;
                        this.elsLabelData.ZebraStreamText = null;
                        this.elsLabelData.Label = new Quatalix.Galaxy.EwsLabelService.ImageSet();
                        this.elsLabelData.Label.Image = new Quatalix.Galaxy.EwsLabelService.ImageData[1];
                        this.elsLabelData.Label.Image[0] = new Quatalix.Galaxy.EwsLabelService.ImageData();
                        this.elsLabelData.Label.Image[0].Value = scanResponse.EndOfDayManifest.ContainerLabels[i].ContainerLabelImage;
                        this.elsLabelData.TrackingNumber = scanResponse.EndOfDayManifest.ContainerLabels[i].ContainerTrackingNumber;

                        PrintDocument labelPrintDoc = new PrintDocument();
                        labelPrintDoc.PrinterSettings.PrinterName = dlg.PrinterName;
                        labelPrintDoc.DocumentName = string.Format("{0} - Container Label", AppTitle);
                        labelPrintDoc.PrintPage += new PrintPageEventHandler(this._OnPrintElsLabel);
                        labelPrintDoc.Print();

                        // Each printed label is logged for the account, and then a modal
                        // post-print dialog is shown with that label's print document, once per
                        // label.
                        PostageLog.AddNewPresortContainerPrintRow(postageAcct.AccountNumber, this.elsLabelData);
                        this.elsLabelDataPage = 0;

                        ContainerLabelPostPrintDialog lcpd = new ContainerLabelPostPrintDialog(labelPrintDoc);
                        lcpd.Owner = this;
                        lcpd.ShowDialog();
                    }

                    // After all labels are printed, the container status is updated for the
                    // tracking numbers sent in this request.
                    PostageLog.UpdateGAPLabelsContainerStatus(scanRequest.PicNumbers);
                }
                else
                {
                    // Server errors are thrown so the catch shows one error message box.
                    throw new Exception(scanResponse.ErrorMessage);
                }
            }
            catch (Exception ex)
            {
                // Every failure ends in one error box; the finally block then refreshes the
                // postage log data whether the request succeeded or not.
                MessageBox.Show(ex.Message, AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                (this as Form1).RefreshPostageLogData();
            }
        }

        /// <summary>
        /// Gets all presort container eligible records.
        /// </summary>
        /// <param name="rows">The rows.</param>
        /// <returns>GAPLabelCollection.</returns>
        private GAPLabelCollection GetAllPresortContainerEligibleRecords(List<DataGridViewRow> rows)
        {
            // A row is eligible when its presort flag is "Y", its account number is not empty, its
            // status is not "Refund Requested" and it is not marked refunded; WEIGHT is unboxed
            // straight to decimal, so the cell must hold a decimal.
            GAPLabelCollection gapLabels = new GAPLabelCollection();
            foreach (DataGridViewRow row in rows)
            {
                if (row.Cells["PRESORT_NON_SINGLE_PIECE_LABEL"].Value.ToString() == "Y" && row.Cells["ACCOUNT_NUM"].Value.ToString().Length > 0 && row.Cells["StatusText"].Value.ToString() != "Refund Requested" && row.Cells["REFUNDED_YN"].Value.ToString() != "Y")
                {
                    GAPLabel gapLabel = new GAPLabel(row.Cells["ACCOUNT_NUM"].Value.ToString(), row.Cells["TRACKING_ID"].Value.ToString(), (decimal)row.Cells["WEIGHT"].Value, row.Cells["ORIGIN_ZIP"].Value.ToString());
                    gapLabels.Add(gapLabel);
                }
            }

            return gapLabels;
        }

        /// <summary>
        /// Gets the presort container eligible records for account.
        /// </summary>
        /// <param name="rows">The rows.</param>
        /// <param name="postageAcct">The postage acct.</param>
        /// <returns>GAPLabelCollection.</returns>
        private GAPLabelCollection GetPresortContainerEligibleRecordsForAccount(List<DataGridViewRow> rows, PostageAccount postageAcct)
        {
            // Same rule as GetAllPresortContainerEligibleRecords, except the non-empty account
            // check is replaced by an exact match with the given account's number.
            GAPLabelCollection gapLabels = new GAPLabelCollection();
            foreach (DataGridViewRow row in rows)
            {
                if (row.Cells["ACCOUNT_NUM"].Value.ToString() == postageAcct.AccountNumber && row.Cells["PRESORT_NON_SINGLE_PIECE_LABEL"].Value.ToString() == "Y" && row.Cells["StatusText"].Value.ToString() != "Refund Requested" && row.Cells["REFUNDED_YN"].Value.ToString() != "Y")
                {
                    GAPLabel gapLabel = new GAPLabel(row.Cells["ACCOUNT_NUM"].Value.ToString(), row.Cells["TRACKING_ID"].Value.ToString(), (decimal)row.Cells["WEIGHT"].Value, row.Cells["ORIGIN_ZIP"].Value.ToString());
                    gapLabels.Add(gapLabel);
                }
            }

            return gapLabels;
        }

        /// <summary>
        /// Gets the presort container eligible record count.
        /// </summary>
        /// <returns>int.</returns>
        private int GetPresortContainerEligibleRecordCount()
        {
            // Counts over every grid row, not just the selected ones; the rows are copied into a
            // list because the eligibility method takes a List.
            List<DataGridViewRow> list = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in PostageLogDataGridView.Rows)
            {
                list.Add(row);
            }

            GAPLabelCollection gapLabels = this.GetAllPresortContainerEligibleRecords(list);
            return gapLabels.Count;
        }
    }
}
