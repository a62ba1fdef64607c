/*
 * Checks package status and requests refunds or voids for the rows selected in the postage log
 * grid. It talks to three services: the label web service for status listings, piece-number
 * refunds and single-label voids; a WCF shipping service for tracking and international return
 * voids; and a URL-style XML endpoint for Global Express Guaranteed cancels.
 * PostageLogRequestRefund is the entry point. It groups the selected rows by account, resolves
 * credentials from profiles or by asking the user, and gets a login token for email-login
 * accounts. It then routes each row, by app mode, mail class and return label type, to one of the
 * sender methods. Each sender matches results back by walking SelectedRows and writes to the
 * StatusText, STATUS_CODE and REFUNDED_YN cells and to PostageLog.UpdateStatus, so only rows that
 * are still selected are updated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SLK.Utilities;
using Xceed.Grid;
using Xceed.Editors;
using Convert = System.Convert;
using Microsoft.Win32;
using System.ServiceModel;
using TalleRel.AddressBook;
using TalleRel.Common;
using System.Xml.Serialization;
using Quatalix.Galaxy.EwsLabelService;
using Quatalix.Galaxy.QuatalixGlobalShippingService1;
using InternationalReturnShipment;
using ImageFlags = System.Drawing.Imaging.ImageFlags;
using Rebex.Net;

namespace Quatalix.Galaxy
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Asks the label service for print transactions that match picNumbers and writes the
        /// returned status text into the matching selected rows. CertifiedIntermediary carries the
        /// account ID plus one credential: the token when UserEmailPasswordLogin is set, otherwise
        /// the pass phrase. The token must already be on postageAcct. GetElsLoginToken is called
        /// here only after the server reports it expired.
        /// </summary>
        private void SendStatusRequestToServer(List<string> picNumbers, PostageAccount postageAcct)
        {
            EwsLabelService.EwsLabelService ewsService = new EwsLabelService.EwsLabelService();
            ewsService.Url = ServiceUrls.LabelServerUrl;
            ewsService.Timeout = 3600 * 1000; // 60 minutes
            EwsLabelService.GetTransactionsListingRequest ewsRequest = new EwsLabelService.GetTransactionsListingRequest();
            EwsLabelService.TransactionsListingResponse ewsResponse = new EwsLabelService.TransactionsListingResponse();

            ewsRequest.CertifiedIntermediary = new EwsLabelService.CertifiedIntermediary();
            ewsRequest.CertifiedIntermediary.AccountID = postageAcct.AccountNumber;
            if (postageAcct.UserEmailPasswordLogin)
            {
                ewsRequest.CertifiedIntermediary.Token = postageAcct.Token;
            }
            else
            {
                ewsRequest.CertifiedIntermediary.PassPhrase = postageAcct.Password;
            }
            // RequesterID comes from CheckPartnerId, and RequestID reuses the account number, as
            // in the refund and void requests below.
            ewsRequest.RequesterID = CheckPartnerId();
            ewsRequest.RequestID = postageAcct.AccountNumber;
            ewsRequest.RequestOptions = new EwsLabelService.TransactionListingsRequestOptions();
            ewsRequest.RequestOptions.TransactionType = EwsLabelService.GetTransactionsType.PRINTS;
            // The Length check below stops the call when picNumbers is empty; in that case the
            // method sends nothing and shows nothing.
            ewsRequest.PicNumbers = picNumbers.ToArray();

            if (ewsRequest.PicNumbers.Length > 0)
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // The request XML is saved before the call and the response XML after it. A
                    // call that throws therefore leaves only the request file updated.
                    this.SaveDebugFile(XmlHelper.GetXmlFromObject(ewsRequest), Path.Combine(AppDataDirectory, "Package Status Request.xml"));
                    ewsResponse = ewsService.GetTransactionsListing(ewsRequest);
                    this.SaveDebugFile(XmlHelper.GetXmlFromObject(ewsResponse), Path.Combine(AppDataDirectory, "Package Status Response.xml"));

                    // A null or empty ErrorMessage counts as success; any text at all sends
                    // control to the error branch.
                    if (ewsResponse.ErrorMessage == null || ewsResponse.ErrorMessage.Length == 0)
                    {
                        foreach (DataGridViewRow dr in this.PostageLogDataGridView.SelectedRows)
                        {
                            // Only print and purchase rows are matched; rows of other transaction
                            // types keep their current status text.
                            if ((int)dr.Cells["TRANSACTION_TYPE"].Value == (int)PostageTransactionType.PostagePrint || (int)dr.Cells["TRANSACTION_TYPE"].Value == (int)PostageTransactionType.PostagePurchase)
                            {
                                foreach (EwsLabelService.Transaction ewsTransaction in ewsResponse.TransactionsResults)
                                {
                                    // A row matches when its trimmed TRANSACTION_ID equals the
                                    // trimmed PieceID, or its trimmed TRACKING_ID equals the
                                    // trimmed PIC. Either match is enough.
                                    if (dr.Cells["TRANSACTION_ID"].Value.ToString().Trim() == ewsTransaction.PieceID.Trim() ||
                                        dr.Cells["TRACKING_ID"].Value.ToString().Trim() == ewsTransaction.PIC.Trim())
                                    {
                                        // Any transaction the server returns marks the row
                                        // NoStatusInformation, whatever its status description says.
                                        int status = (int)PostageTransactionStatus.NoStatusInformation;

                                        // The status text falls back in order: the status
                                        // description, then the refund status string, then "Not
                                        // Available".
                                        if (ewsTransaction.Status != null && ewsTransaction.Status.StatusDescription.Length > 0)
                                        {
                                            dr.Cells["StatusText"].Value = ewsTransaction.Status.StatusDescription;
                                        }
                                        else if (ewsTransaction.RefundStatus != null && ewsTransaction.RefundStatus.Length > 0)
                                        {
                                            dr.Cells["StatusText"].Value = ewsTransaction.RefundStatus;
                                        }
                                        else
                                        {
                                            dr.Cells["StatusText"].Value = "Not Available";
                                        }

                                        // ShowPostageLogItemDetail runs before STATUS_CODE is
                                        // assigned, so it sees the row with its new text but its
                                        // old status code.
                                        this.ShowPostageLogItemDetail(dr.Index);
                                        dr.Cells["STATUS_CODE"].Value = status;
                                        int pieceId = 0;

                                        // A PieceID that is not a whole number, or that is too
                                        // large for Int32, throws here and falls back to 0.
                                        // UpdateStatus is then given 0 together with the PIC.
                                        try
                                        {
                                            pieceId = Convert.ToInt32(ewsTransaction.PieceID.Trim());
                                        }
                                        catch
                                        {
                                            pieceId = 0;
                                        }

                                        PostageLog.UpdateStatus(pieceId, ewsTransaction.PIC, status);
                                    }

                                }

                            }
                        }
                    }
                    else
                    {
                        // On an expired-token message, a new token is fetched into postageAcct by
                        // ref and the same request is resent through a recursive call. If no token
                        // comes back, the method ends without a message.
                        if (ewsResponse.ErrorMessage.IndexOf("The token is expired") >= 0)
                        {
                            this.GetElsLoginToken(ref postageAcct);
                            if (postageAcct.Token.Length > 0)
                            {
                                this.SendStatusRequestToServer(picNumbers, postageAcct);
                            }
                        }
                        else
                        {
                            // Any other server error is shown with the server's ErrorMessage as
                            // the detail text.
                            Cursor.Current = Cursors.Default;
                            DetailMessageBox messageBox = new DetailMessageBox("The server could not process the status request for " + ((AppMode == "CNSBP" || AppMode == "CNSBPCAT") ? "Mailer ID " + postageAcct.CpmsMID : "account number " + postageAcct.AccountNumber) + ".", ewsResponse.ErrorMessage, AppTitle);
                            messageBox.Owner = this;
                            messageBox.ShowDialog();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Failures in serialization, the call or row matching all end here. Rows
                    // updated before the exception keep their new values.
                    Cursor.Current = Cursors.Default;
                    DetailMessageBox messageBox = new DetailMessageBox("The server could not process the status request for " + ((AppMode == "CNSBP" || AppMode == "CNSBPCAT") ? "Mailer ID " + postageAcct.CpmsMID : "account number " + postageAcct.AccountNumber) + ".", ex.Message, AppTitle);
                    messageBox.Owner = this;
                    messageBox.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Looks up tracking data one number at a time and writes the first tracking event into
        /// each selected print row whose TRACKING_ID matches that number.
        /// </summary>
        private void SendGlobalShippingStatusRequestToServer(List<string> trackingNumbers, PostageAccount postageAcct)
        {
            try
            {
                // TransportWithMessageCredential sends over HTTPS and puts a user name and
                // password in each SOAP message. EstablishSecurityContext false sends the
                // credentials with every call instead of first opening a secure session.
                WSHttpBinding binding = new WSHttpBinding(SecurityMode.TransportWithMessageCredential);
                binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
                // 6553600 bytes is 100 times the WCF default of 65536, which leaves room for large
                // tracking responses.
                binding.MaxReceivedMessageSize = 6553600L;
                binding.Security.Message.ClientCredentialType = MessageCredentialType.UserName;
                binding.Security.Message.EstablishSecurityContext = false;

                // One client and one binding serve every tracking number in the loop below.
                LabelServiceClient client = new LabelServiceClient(binding, new EndpointAddress(ServiceUrls.QuatalixGlobalShippingUrl));
                client.ClientCredentials.UserName.UserName = "QuatalixService";
                client.ClientCredentials.UserName.Password = "SERVICE_PASSWORD_PLACEHOLDER";

                foreach (string trackingNumber in trackingNumbers)
                {
                    GetTrackingDataRequest request = new GetTrackingDataRequest();
                    TrackingData response = null;

                    // The account number must be numeric. Otherwise Convert.ToInt64 throws a
                    // FormatException, which the general outer catch reports to the user.
                    request.AccountId = Convert.ToInt64(postageAcct.AccountNumber);
                    request.PassPhrase = postageAcct.Password;
                    request.TrackingNumber = trackingNumber;
                    request.PartnerTransactionId = trackingNumber;
                    // The LaPoste part of the request is sent as an empty object.
                    request.LaPoste = new GetTrackingLaPosteData() { };

                    try
                    {
                        response = client.GetTrackingData(request);
                    }
                    catch (FaultException<QuatalixGlobalShippingService1.Error> fex)
                    {
                        // A NoTrackingInformationAvailable fault affects only its own number: the
                        // matching rows get "No tracking data found" and the loop moves on. Any
                        // other typed fault is rethrown to the outer catch, which stops the
                        // remaining numbers.
                        QuatalixGlobalShippingService1.Error error = fex.Detail;
                        if (error.Code == "NoTrackingInformationAvailable")
                        {
                            foreach (DataGridViewRow dr in this.PostageLogDataGridView.SelectedRows)
                            {
                                // Only print rows match here, comparing the trimmed TRACKING_ID
                                // with the tracking number exactly as passed in.
                                if ((int)dr.Cells["TRANSACTION_TYPE"].Value == (int)PostageTransactionType.PostagePrint && dr.Cells["TRACKING_ID"].Value.ToString().Trim() == trackingNumber)
                                {
                                    dr.Cells["StatusText"].Value = "No tracking data found";
                                }
                            }
                            continue;
                        }
                        throw;
                    }

                    foreach (DataGridViewRow dr in this.PostageLogDataGridView.SelectedRows)
                    {
                        if ((int)dr.Cells["TRANSACTION_TYPE"].Value == (int)PostageTransactionType.PostagePrint && dr.Cells["TRACKING_ID"].Value.ToString().Trim() == trackingNumber)
                        {
                            // A reply with no events, or a null one, leaves the row's STATUS_CODE
                            // and the stored log unchanged and only sets the text.
                            if (response != null && response.TrackingEvents != null && response.TrackingEvents.Length > 0)
                            {
                                // Only element 0 of TrackingEvents is used; the code does not sort
                                // the events.
                                TrackingEvent trackingEvent = response.TrackingEvents[0];
                                int status = (int)PostageTransactionStatus.NoStatusInformation;
                                DateTime dt = (DateTime)trackingEvent.DateTime;
                                // The text is built as the event date in MM/dd/yyyy form, a colon,
                                // the description, then ". Location: " and the location.
                                dr.Cells["StatusText"].Value = dt.ToString("MM/dd/yyyy") + ": " + trackingEvent.Description + ". Location: " + trackingEvent.Location;
                                dr.Cells["STATUS_CODE"].Value = status;

                                // Passes 0 as the piece id, together with the tracking number, to
                                // UpdateStatus.
                                PostageLog.UpdateStatus(0, trackingNumber, status);
                            }
                            else
                            {
                                dr.Cells["StatusText"].Value = "No tracking data found";
                            }
                        }
                    }
                }
            }
            catch (FaultException<Quatalix.Galaxy.QuatalixGlobalShippingService1.Error> fex)
            {
                // Faults rethrown from the inner handler arrive here, and the dialog shows the
                // service error's Message.
                Quatalix.Galaxy.QuatalixGlobalShippingService1.Error serviceError = fex.Detail;
                Cursor.Current = Cursors.Default;
                DetailMessageBox messageBox = new DetailMessageBox("The server could not process the status request for " + ((AppMode == "CNSBP" || AppMode == "CNSBPCAT") ? "Mailer ID " + postageAcct.CpmsMID : "account number " + postageAcct.AccountNumber) + ".", serviceError.Message, AppTitle);
                messageBox.Owner = this;
                messageBox.ShowDialog();
            }
            catch (Exception ex)
            {
                // A non-numeric account number, a transport failure or any other exception ends
                // all remaining lookups and shows this dialog once.
                Cursor.Current = Cursors.Default;
                DetailMessageBox messageBox = new DetailMessageBox("The server could not process the status request for " + ((AppMode == "CNSBP" || AppMode == "CNSBPCAT") ? "Mailer ID " + postageAcct.CpmsMID : "account number " + postageAcct.AccountNumber) + ".", ex.Message, AppTitle);
                messageBox.Owner = this;
                messageBox.ShowDialog();
            }
        }
        /// <summary>
        /// Requests refunds or voids for the selected postage log rows, one account at a time. The
        /// result of each row is written back by the sender methods this calls.
        /// </summary>
        private void PostageLogRequestRefund()
        {
            // When no row is selected but a cell is current, that cell's row is selected first,
            // because everything below works only from SelectedRows.
            if (this.PostageLogDataGridView.SelectedRows.Count == 0 && this.PostageLogDataGridView.CurrentCell != null)
            {
                this.PostageLogDataGridView.Rows[this.PostageLogDataGridView.CurrentCell.OwningRow.Index].Selected = true;
            }

            if (this.PostageLogDataGridView.SelectedRows.Count > 0)
            {
                bool MixedRefunds = false;
                List<string> acctNbrs = new List<string>();

                foreach (DataGridViewRow dr in this.PostageLogDataGridView.SelectedRows)
                {
                    // For each selected package, get a unique list of account numbers
                    if (!acctNbrs.Contains(dr.Cells["ACCOUNT_NUM"].Value.ToString()))
                    {
                        acctNbrs.Add(dr.Cells["ACCOUNT_NUM"].Value.ToString());
                    }
                }

                // Profiles are loaded once and searched for each account number in the loop.
                List<PostageAccount> postageAccts = this.GetAllPostageAccountsFromProfiles();
                foreach (string acctNbr in acctNbrs)
                {
                    // CheckForEmsMigratedAccount maps the grid's account number to orgAcctNbr,
                    // which is used for the profile lookup and for the requests. Rows are later
                    // matched on either number.
                    string orgAcctNbr = this.CheckForEmsMigratedAccount(acctNbr);

                    QuatalixGlobalShippingService1.VoidLabelRequest glbRefundRequest = new QuatalixGlobalShippingService1.VoidLabelRequest();
                    List<string> glbTrackingNumbers = new List<string>();
                    List<int> ewsPieceNumbers = new List<int>();

                    // A fresh PostageAccount takes its credentials from the first profile with the
                    // same number. Its Token is never copied from the profile. If no profile
                    // matches, the credential fields keep whatever the PostageAccount constructor
                    // sets.
                    PostageAccount postageAcct = new PostageAccount();
                    postageAcct.AccountNumber = orgAcctNbr;
                    foreach (PostageAccount profileAcct in postageAccts)
                    {
                        if (profileAcct.AccountNumber == orgAcctNbr)
                        {
                            postageAcct.Password = profileAcct.Password;
                            postageAcct.UserEmailPasswordLogin = profileAcct.UserEmailPasswordLogin;
                            postageAcct.UserLoginEmail = profileAcct.UserLoginEmail;
                            postageAcct.UserLoginPassword = profileAcct.UserLoginPassword;
                            postageAcct.CpmsCRID = profileAcct.CpmsCRID;
                            postageAcct.CpmsMID = profileAcct.CpmsMID;
                            postageAcct.CpmsPassword = profileAcct.CpmsPassword;
                            postageAcct.CpmsUserName = profileAcct.CpmsUserName;
                            postageAcct.CpmsPermit = profileAcct.CpmsPermit;
                            break;
                        }
                    }

                    // Credentials count as incomplete when email login lacks the email or the
                    // password, or when pass-phrase login lacks the pass phrase. The user is then
                    // asked for them. Cancel skips the whole account with continue and leaves its
                    // rows untouched.
                    if ((postageAcct.UserEmailPasswordLogin && (postageAcct.UserLoginEmail.Length == 0 || postageAcct.UserLoginPassword.Length == 0)) ||
                        (!postageAcct.UserEmailPasswordLogin && postageAcct.Password.Length == 0))
                    {
                        this.Cursor = Cursors.Default;

                        if (AppMode == "CNSBP" || AppMode == "CNSBPCAT")
                        {
                            // In CNSBP modes a CPMS form collects the user name, password, permit,
                            // CRID and MID. Email login is then forced on, and CPMSAuthenticate is
                            // given the account by ref.
                            CpmsAccountMiniForm cpmsForm = new CpmsAccountMiniForm("Enter your account information for Mailer ID (MID) " + postageAcct.CpmsMID + " to complete the package status request.");
                            cpmsForm.Owner = this;

                            if (cpmsForm.ShowDialog() != DialogResult.OK)
                                continue;

                            postageAcct.UserEmailPasswordLogin = true;
                            postageAcct.CpmsUserName = cpmsForm.UserNameTB.Text.Trim();
                            postageAcct.CpmsPassword = cpmsForm.PasswordTB.Text.Trim();
                            postageAcct.CpmsPermit = cpmsForm.PermitNoTB.Text.Trim();
                            postageAcct.CpmsCRID = cpmsForm.CridTB.Text.Trim();
                            postageAcct.CpmsMID = cpmsForm.MidTB.Text.Trim();

                            this.CPMSAuthenticate(ref postageAcct);
                        }
                        else
                        {
                            // The prompt asks for a user name and password or a pass phrase,
                            // depending on the login type. The fields are prefilled with whatever
                            // the profile held.
                            string inputPrompt = "Please provide the " + (postageAcct.UserEmailPasswordLogin ? "User Name and Password" : "Pass Phrase") +  " for account " + postageAcct.AccountNumber + " to complete the refund request.";
                            PassPhraseInputForm inputForm = new PassPhraseInputForm(inputPrompt, postageAcct.UserEmailPasswordLogin);
                            inputForm.Owner = this;
                            inputForm.PassPhraseTB.Text = postageAcct.Password;
                            inputForm.UserLoginEmailTB.Text = postageAcct.UserLoginEmail;
                            inputForm.UserLoginPasswordTB.Text = postageAcct.UserLoginPassword;
                            if (inputForm.ShowDialog() != DialogResult.OK)
                                continue;
                            postageAcct.Password = inputForm.PassPhraseTB.Text.Trim();
                            postageAcct.UserLoginEmail = inputForm.UserLoginEmailTB.Text.Trim();
                            postageAcct.UserLoginPassword = inputForm.UserLoginPasswordTB.Text.Trim();
                        }
                    }

                    // Every email-login account gets a fresh token here, prompted or not, because
                    // Token was not copied from the profile.
                    if (postageAcct.UserEmailPasswordLogin)
                    {
                        this.GetElsLoginToken(ref postageAcct);
                    }

                    // CNSBP modes void eligible labels one at a time instead of batching refunds.
                    // Any failed void shows a message and returns from the whole method, so later
                    // rows and accounts are not processed, the Pay-on-Use notice is not shown and
                    // SetContainerLabelAlert is not called.
                    if (AppMode == "CNSBP" || AppMode == "CNSBPCAT")
                    {
                        foreach (DataGridViewRow dr in this.PostageLogDataGridView.SelectedRows)
                        {
                            // Eligible rows are print transactions not already marked
                            // RefundRequested that belong to this account under either its grid
                            // number or its mapped number.
                            if ((int)dr.Cells["TRANSACTION_TYPE"].Value == (int)PostageTransactionType.PostagePrint && (int)dr.Cells["STATUS_CODE"].Value != (int)PostageTransactionStatus.RefundRequested)
                            {
                                if (dr.Cells["ACCOUNT_NUM"].Value.ToString() == acctNbr || dr.Cells["ACCOUNT_NUM"].Value.ToString() == orgAcctNbr)
                                {
                                    // The mail class is compared in lower case, so any
                                    // capitalization of "Global Express Guaranteed" goes to the
                                    // cancel endpoint; every other class goes to the label service
                                    // void.
                                    if (dr.Cells["MAILCLASS"].Value.ToString().ToLower() == "global express guaranteed")
                                    {
                                        // Global Express Guaranteed
                                        eVSICancelResponse evsCancelResponse = new eVSICancelResponse();
                                        try
                                        {
                                            evsCancelResponse = SendVoidEvsGxgLabelRequestToServer(dr.Cells["TRACKING_ID"].Value.ToString());
                                        }
                                        catch (Exception ex)
                                        {
                                            Cursor.Current = Cursors.Default;
                                            DetailMessageBox messageBox = new DetailMessageBox("The server could not process the void request for " + ((AppMode == "CNSBP" || AppMode == "CNSBPCAT") ? "Mailer ID " + postageAcct.CpmsMID : "account number " + postageAcct.AccountNumber) + ".", ex.Message, AppTitle);
                                            messageBox.Owner = this;
                                            messageBox.ShowDialog();
                                            return;
                                        }

                                        // Only the exact status "Cancelled" counts as success.
                                        // "Not Cancelled" is shown with its reason in a plain
                                        // message box; any other status is shown in a
                                        // DetailMessageBox. Both cases return.
                                        if (evsCancelResponse.Status == "Cancelled")
                                        {
                                            // Void request successful 
                                            dr.Cells["STATUS_CODE"].Value = (int)PostageTransactionStatus.RefundRequested;
                                            dr.Cells["REFUNDED_YN"].Value = "Y";
                                            dr.Cells["StatusText"].Value = "Void Requested";
                                            // Both the grid cells and the stored log are set to
                                            // RefundRequested, so a later request in this session
                                            // skips the row under the eligibility check above.
                                            PostageLog.UpdateStatus((int)dr.Cells["TRANSACTION_ID"].Value, dr.Cells["TRACKING_ID"].Value.ToString(), (int)PostageTransactionStatus.RefundRequested);
                                        }
                                        else if (evsCancelResponse.Status == "Not Cancelled")
                                        {
                                            Cursor.Current = Cursors.Default;
                                            var messageBox = MessageBox.Show("The server could not process the void request for Tracking ID " + dr.Cells["TRACKING_ID"].Value.ToString() + "." + Environment.NewLine + Environment.NewLine +
                                                                                 "Status: " + evsCancelResponse.Status + Environment.NewLine +
                                                                                 "Reason: " + evsCancelResponse.Reason, AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            return;
                                        }
                                        else
                                        {
                                            Cursor.Current = Cursors.Default;
                                            DetailMessageBox messageBox = new DetailMessageBox("The server could not process the void request for Tracking ID " + dr.Cells["TRACKING_ID"].Value.ToString() + ".",
                                                                                     "Status: " + evsCancelResponse.Status + Environment.NewLine +
                                                                                     "Reason: " + evsCancelResponse.Reason, AppTitle);
                                            messageBox.Owner = this;
                                            messageBox.ShowDialog();
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // origin USPS
                                        EwsLabelService.VoidLabelResponse ewsResponse = new EwsLabelService.VoidLabelResponse();
                                        try
                                        {
                                            // SendVoidEvsLabelRequestToServer handles token expiry
                                            // itself, so the ErrorMessage checked below is
                                            // whatever error is left after any retry.
                                            ewsResponse = this.SendVoidEvsLabelRequestToServer(dr.Cells["TRACKING_ID"].Value.ToString(), postageAcct);
                                        }
                                        catch (Exception ex)
                                        {
                                            Cursor.Current = Cursors.Default;
                                            DetailMessageBox messageBox = new DetailMessageBox("The server could not process the void request for " + ((AppMode == "CNSBP" || AppMode == "CNSBPCAT") ? "Mailer ID " + postageAcct.CpmsMID : "account number " + postageAcct.AccountNumber) + ".", ex.Message, AppTitle);
                                            messageBox.Owner = this;
                                            messageBox.ShowDialog();
                                            return;
                                        }

                                        if (ewsResponse.ErrorMessage == null || ewsResponse.ErrorMessage.Length == 0)
                                        {
                                            // Void request successful 
                                            dr.Cells["STATUS_CODE"].Value = (int)PostageTransactionStatus.RefundRequested;
                                            dr.Cells["REFUNDED_YN"].Value = "Y";
                                            dr.Cells["StatusText"].Value = "Void Requested";
                                            PostageLog.UpdateStatus((int)dr.Cells["TRANSACTION_ID"].Value, dr.Cells["TRACKING_ID"].Value.ToString(), (int)PostageTransactionStatus.RefundRequested);
                                        }
                                        else
                                        {
                                            Cursor.Current = Cursors.Default;
                                            DetailMessageBox messageBox = new DetailMessageBox("The server could not process the void request for " + ((AppMode == "CNSBP" || AppMode == "CNSBPCAT") ? "Mailer ID " + postageAcct.CpmsMID : "account number " + postageAcct.AccountNumber) + ".", ewsResponse.ErrorMessage, AppTitle);
                                            messageBox.Owner = this;
                                            messageBox.ShowDialog();
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                        // The continue skips the batch path below for this account, so in CNSBP
                        // modes pay-on-use rows and return label types are never checked.
                        continue;
                    }

                    foreach (DataGridViewRow dr in this.PostageLogDataGridView.SelectedRows)
                    {
                        // The flag records that a pay-on-use or "S" row was seen. Only that
                        // row itself is left out of the refund lists.
                        if (dr.Cells["RETURN_LABEL_TYPE"].Value.ToString() == "S" || dr.Cells["PAY_ON_USE_YN"].Value.ToString() == "Y")
                        {
                            MixedRefunds = true;
                        }
                        else
                        {
                            // The same eligibility rule as the CNSBP path applies to every row
                            // that is neither pay-on-use nor an "S" return label.
                            if ((int)dr.Cells["TRANSACTION_TYPE"].Value == (int)PostageTransactionType.PostagePrint && (int)dr.Cells["STATUS_CODE"].Value != (int)PostageTransactionStatus.RefundRequested)
                            {
                                if (dr.Cells["ACCOUNT_NUM"].Value.ToString() == acctNbr || dr.Cells["ACCOUNT_NUM"].Value.ToString() == orgAcctNbr)
                                {
                                    // Rows with return label type "CPP" or "FPP" go by tracking
                                    // number to the international return void. All other eligible
                                    // rows go by TRANSACTION_ID to the label service refund.
                                    if (dr.Cells["RETURN_LABEL_TYPE"].Value.ToString() == "CPP" ||
                                        dr.Cells["RETURN_LABEL_TYPE"].Value.ToString() == "FPP")
                                    {
                                        glbTrackingNumbers.Add(dr.Cells["TRACKING_ID"].Value.ToString());
                                    }
                                    else
                                    {
                                        ewsPieceNumbers.Add((int)dr.Cells["TRANSACTION_ID"].Value);
                                    }
                                }
                            }
                        }
                    }

                    // Refunds are sent before international voids. Each sender catches and reports
                    // its own errors, so a failure in one does not stop the other or the next
                    // account.
                    if (ewsPieceNumbers.Count > 0)
                    {
                        this.SendRefundRequestToServer(ewsPieceNumbers, postageAcct);
                    }

                    if (glbTrackingNumbers.Count > 0)
                    {
                        this.SendInternationalReturnVoidRequestToServer(glbTrackingNumbers, postageAcct);
                    }
                }

                // MixedRefunds collects the result across all accounts and is shown once, after
                // the loop.
                if (MixedRefunds)
                {
                    MessageBox.Show("Some items were not eligible for refunds because they are Pay-on-Use labels.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                this.SetContainerLabelAlert();
            }
        }
        /// <summary>
        /// Voids international return shipments through InternationalReturnLabel.VoidShipments,
        /// passing the account number and pass phrase, never a token. A selected print row whose
        /// trimmed TRACKING_ID equals a shipment's Value gets "Refund Requested" when the shipment
        /// status is "Requested", and otherwise the raw status string.
        /// </summary>
        private void SendInternationalReturnVoidRequestToServer(List<string> trackingNumbers, PostageAccount postageAcct)
        {
            if (trackingNumbers.Count > 0)
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    QuatalixGlobalShippingService1.VoidShipmentResult response = this.InternationalReturnLabel.VoidShipments(trackingNumbers, postageAcct.AccountNumber, postageAcct.Password);
                    Cursor.Current = Cursors.Default;

                    // A null result is turned into an exception so it is reported through the same
                    // dialog as a failed call.
                    if (response == null)
                    {
                        throw new Exception("The server did not return a valid response.");
                    }

                    foreach (DataGridViewRow dr in this.PostageLogDataGridView.SelectedRows)
                    {
                        if ((int)dr.Cells["TRANSACTION_TYPE"].Value == (int)PostageTransactionType.PostagePrint)
                        {
                            foreach (QuatalixGlobalShippingService1.Shipment shipment in response.ShipmentList)
                            {
                                if (dr.Cells["TRACKING_ID"].Value.ToString().Trim() == shipment.Value)
                                {
                                    if (shipment.Status == "Requested")
                                    {
                                        dr.Cells["STATUS_CODE"].Value = (int)PostageTransactionStatus.RefundRequested;
                                        dr.Cells["REFUNDED_YN"].Value = "Y";
                                        dr.Cells["StatusText"].Value = "Refund Requested";
                                        // Convert.ToInt32 accepts the TRANSACTION_ID value whether
                                        // it is a boxed int or a numeric string, unlike the direct
                                        // casts used elsewhere in this file.
                                        PostageLog.UpdateStatus(Convert.ToInt32(dr.Cells["TRANSACTION_ID"].Value), dr.Cells["TRACKING_ID"].Value.ToString().Trim(), (int)PostageTransactionStatus.RefundRequested);
                                    }
                                    else
                                    {
                                        dr.Cells["StatusText"].Value = shipment.Status;
                                    }
                                }
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    // The dialog names only the account number; the caller reaches this method
                    // only outside the CNSBP modes.
                    Cursor.Current = Cursors.Default;
                    DetailMessageBox messageBox =
                        new DetailMessageBox(
                            "The server could not process the Canada Returns shipment void/refund request for account number " +
                            postageAcct.AccountNumber + ".", ex.Message, AppTitle);
                    messageBox.Owner = this;
                    messageBox.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Voids one label by tracking number and returns the response for the caller to check.
        /// Unlike the other senders, it shows no dialog and catches nothing, so exceptions reach
        /// the caller's catch.
        /// </summary>
        private EwsLabelService.VoidLabelResponse SendVoidEvsLabelRequestToServer(string trackingNumber, PostageAccount postageAcct)
        {
            EwsLabelService.EwsLabelService ewsService = new EwsLabelService.EwsLabelService();
            ewsService.Url = ServiceUrls.LabelServerUrl;
            ewsService.Timeout = 3600 * 1000; // 60 minutes

            EwsLabelService.VoidLabelRequest voidRequest = new EwsLabelService.VoidLabelRequest();
            EwsLabelService.VoidLabelResponse voidResponse = new EwsLabelService.VoidLabelResponse();

            voidRequest.CertifiedIntermediary = new EwsLabelService.CertifiedIntermediary();
            voidRequest.CertifiedIntermediary.AccountID = postageAcct.AccountNumber;
            if (postageAcct.UserEmailPasswordLogin)
            {
                voidRequest.CertifiedIntermediary.Token = postageAcct.Token;
            }
            else
            {
                voidRequest.CertifiedIntermediary.PassPhrase = postageAcct.Password;
            }
            voidRequest.RequesterID = CheckPartnerId();
            voidRequest.RequestID = postageAcct.AccountNumber;
            voidRequest.TrackingNumber = trackingNumber;
            // The request and response XML are saved around the call, as in the status request.
            this.SaveDebugFile(XmlHelper.GetXmlFromObject(voidRequest), Path.Combine(AppDataDirectory, "Void Label Request.xml"));
            voidResponse = ewsService.VoideVSLabel(voidRequest);
            this.SaveDebugFile(XmlHelper.GetXmlFromObject(voidResponse), Path.Combine(AppDataDirectory, "Void Label Response.xml"));

            // On an expired token, a new token is fetched and the result of a recursive call is
            // returned. If no token comes back, the expired-token response itself is returned, and
            // the caller shows it as a failed void.
            if (voidResponse.ErrorMessage != null && voidResponse.ErrorMessage.IndexOf("The token is expired") >= 0)
            {
                this.GetElsLoginToken(ref postageAcct);
                if (postageAcct.Token.Length > 0)
                {
                    voidResponse = this.SendVoidEvsLabelRequestToServer(trackingNumber, postageAcct);
                }
            }

            return voidResponse;
        }
        /// <summary>
        /// Cancels a Global Express Guaranteed label by barcode. The request is sent as an API name
        /// plus URL-style XML, and the parsed response is returned without interpreting its status.
        /// </summary>
        private eVSICancelResponse SendVoidEvsGxgLabelRequestToServer(string barcode)
        {
            // The staging URL is chosen when LabelServerUrl, in lower case, contains either of the
            // two test host names. Any other label server URL selects production.
            string url = ServiceUrls.LabelServerUrl.ToLower().IndexOf("dev.lanvemex.local") >= 0 ||
                                            ServiceUrls.LabelServerUrl.ToLower().IndexOf("cat1.quatalix.com") >= 0 ?
                                            GXGUrls.StagingSSL :
                                             GXGUrls.ProductionSSL;

            // The body is "API=eVSICancel&XML=" followed by the serialized request. The only
            // credential sent is the USERID taken from GXGUserCredentials.ID.
            string methodAndArgs = "API=eVSICancel&XML="; 
            eVSICancelRequest eVSICancelRequest = new eVSICancelRequest();
            eVSICancelRequest.USERID = GXGUserCredentials.ID;
            eVSICancelRequest.BarcodeNumber = barcode;
            methodAndArgs += XmlHelper.GetXmlFromObject(eVSICancelRequest);

            eVSICancelResponse response = new eVSICancelResponse();

            if (response == null)
            {
                throw new Exception("eVSICancelResponse is null");
            }

            // The old debug file is deleted, and a failed delete is ignored. The StreamWriter
            // below overwrites the file anyway, so the file holds the URL on its first line and
            // the request body after it.
            if (File.Exists(AppDataDirectory + "\\GXG Void Request.xml"))
            {
                try
                {
                    File.Delete(AppDataDirectory + "\\GXG Void Request.xml");
                }
                catch { }
            }
            using (StreamWriter sw = new StreamWriter(AppDataDirectory + "\\GXG Void Request.xml"))
            {
                sw.Write(url + Environment.NewLine + methodAndArgs);
            }

            // GetObjectFromWebService is given the new empty response object, and its result is
            // cast back to eVSICancelResponse.
            response = (eVSICancelResponse)GXGXmlHelper.GetObjectFromWebService(url, methodAndArgs, response);

            // The response debug file follows the same delete-then-write pattern. An exception
            // while writing either file reaches the caller's catch and is reported as a failed
            // void.
            if (File.Exists(AppDataDirectory + "\\GXG Void Response.xml"))
            {
                try
                {
                    File.Delete(AppDataDirectory + "\\GXG Void Response.xml");
                }
                catch { }
            }
            using (StreamWriter sw = new StreamWriter(AppDataDirectory + "\\GXG Void Response.xml"))
            {
                sw.Write(XmlHelper.GetXmlFromObject(response));
            }

            return response;
        }
        /// <summary>
        /// Sends one batch refund request for all the given piece numbers and marks each selected
        /// print row whose TRANSACTION_ID appears among the refund items.
        /// </summary>
        private void SendRefundRequestToServer(List<int> pieceNumbers, PostageAccount postageAcct)
        {
            EwsLabelService.EwsLabelService ewsService = new EwsLabelService.EwsLabelService();
            ewsService.Url = ServiceUrls.LabelServerUrl;
            ewsService.Timeout = 3600 * 1000; // 60 minutes
            EwsLabelService.RefundRequest refundRequest = new EwsLabelService.RefundRequest();
            EwsLabelService.RefundResponse refundResponse = new EwsLabelService.RefundResponse();

            refundRequest.CertifiedIntermediary = new EwsLabelService.CertifiedIntermediary();
            refundRequest.CertifiedIntermediary.AccountID = postageAcct.AccountNumber;
            if (postageAcct.UserEmailPasswordLogin)
            {
                refundRequest.CertifiedIntermediary.Token = postageAcct.Token;
            }
            else
            {
                refundRequest.CertifiedIntermediary.PassPhrase = postageAcct.Password;
            }
            refundRequest.RequesterID = CheckPartnerId();
            refundRequest.RequestID = postageAcct.AccountNumber;
            // No emptiness check is made here; the caller sends only a non-empty list.
            refundRequest.PieceNumbers = pieceNumbers.ToArray();
            
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                this.SaveDebugFile(XmlHelper.GetXmlFromObject(refundRequest), Path.Combine(AppDataDirectory, "Refund Request.xml"));
                refundResponse = ewsService.GetRefund(refundRequest);
                this.SaveDebugFile(XmlHelper.GetXmlFromObject(refundResponse), Path.Combine(AppDataDirectory, "Refund Response.xml"));
                
                if (refundResponse.ErrorMessage == null || refundResponse.ErrorMessage.Length == 0)
                {
                    foreach (DataGridViewRow dr in this.PostageLogDataGridView.SelectedRows)
                    {
                        // A null Refund array leaves every row unchanged. Rows with no matching
                        // refund item keep their current text.
                        if ((int)dr.Cells["TRANSACTION_TYPE"].Value == (int)PostageTransactionType.PostagePrint && refundResponse.Refund != null )
                        {
                            foreach (EwsLabelService.LabelResponse refundItem in refundResponse.Refund)
                            {
                                if ((int)dr.Cells["TRANSACTION_ID"].Value == refundItem.PieceNumber )
                                {
                                    // Only the SendTo_USPS refund status counts as accepted. Any
                                    // other status puts the item's RefundStatusMessage into the
                                    // row text and leaves STATUS_CODE and the stored log
                                    // unchanged.
                                    if ((int)refundItem.RefundStatus == (int)EwsLabelService.RefundStatus.SendTo_USPS )
                                    {
                                        dr.Cells["STATUS_CODE"].Value = (int)PostageTransactionStatus.RefundRequested;
                                        dr.Cells["REFUNDED_YN"].Value = "Y";
                                        dr.Cells["StatusText"].Value = "Refund Requested";
                                        PostageLog.UpdateStatus((int)dr.Cells["TRANSACTION_ID"].Value, dr.Cells["TRACKING_ID"].Value.ToString(), (int)PostageTransactionStatus.RefundRequested);
                                        // The break stops scanning items for this row once one is
                                        // accepted. A rejected match keeps scanning, so a later
                                        // item with the same piece number can still overwrite the
                                        // text.
                                        break;
                                    }
                                    else 
                                    {
                                        dr.Cells["StatusText"].Value = refundItem.RefundStatusMessage ;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The expired-token retry matches the status request: fetch a new token, then
                    // resend the whole batch through a recursive call if one came back.
                    if (refundResponse.ErrorMessage.IndexOf("The token is expired") >= 0)
                    {
                        this.GetElsLoginToken(ref postageAcct);
                        if (postageAcct.Token.Length > 0)
                        {
                            this.SendRefundRequestToServer(pieceNumbers, postageAcct);
                        }
                    }
                    else
                    {
                        Cursor.Current = Cursors.Default;
                        DetailMessageBox messageBox = new DetailMessageBox("The server could not process the refund request for " + ((AppMode == "CNSBP" || AppMode == "CNSBPCAT") ? "Mailer ID " + postageAcct.CpmsMID : "account number " + postageAcct.AccountNumber) + ".", refundResponse.ErrorMessage, AppTitle);
                        messageBox.Owner = this;
                        messageBox.ShowDialog();
                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions from serialization, the call or row updates are reported once for the
                // whole batch. Rows already updated before the failure keep their new values.
                Cursor.Current = Cursors.Default;
                DetailMessageBox messageBox = new DetailMessageBox("The server could not process the refund request for " + ((AppMode == "CNSBP" || AppMode == "CNSBPCAT") ? "Mailer ID " + postageAcct.CpmsMID : "account number " + postageAcct.AccountNumber) + ".", ex.Message, AppTitle);
                messageBox.Owner = this;
                messageBox.ShowDialog();
            }
        }
    }
}
