/*
 * Implements a shipping plugin that fetches a campus shipping ticket by reference ID from a web
 * service, checks that it belongs to the configured organization, and copies its fields into a
 * PluginShipmentData. After shipping, it writes postage, postmark date and tracking number back to
 * the service with a PUT request. InitializePlugin must run first: it builds the mail class and
 * tracking automation collections and loads the organization ID and two sender flags from an XML
 * settings file. SetupForm edits those three settings, and SaveSettings writes them back to that
 * file. On OS versions older than 6.1, requests go through Rebex.Net.WebClient with a whitelist
 * certificate check; on newer ones they use System.Net.WebClient.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using TalleRel.Plugins.Interfaces;
using TalleRel.Common;
using System.Net;
using Newtonsoft.Json;
using System.IO;
using System.Data;
using Quatalix.Galaxy;


namespace ShipTicketPlugin
{
    /// <summary>
    /// Deserialization target for the service's JSON ticket; every property is a string, so
    /// numbers, flags and dates arrive as text and are interpreted by the plugin (for example
    /// SignatureConfirmationAllowed is compared case-insensitively with "TRUE").
    /// </summary>
    public class CampusTicket {
        public string PId { get; set; }
        public string InsertDate { get; set; }
        public string LastAccessDate { get; set; }
        public string RecipientName { get; set; }
        public string RecipientAddress1 { get; set; }
        public string RecipientAddress2 { get; set; }
        public string RecipientAddress3 { get; set; }
        public string RecipientCity { get; set; }
        public string RecipientState { get; set; }
        public string RecipientPostalCode { get; set; }
        public string RecipientCountry { get; set; }
        public string RecipientEmail { get; set; }
        public string RecipientPhone { get; set; }
        public string SenderName { get; set; }
        public string SenderAddress1 { get; set; }
        public string SenderAddress2 { get; set; }
        public string SenderAddress3 { get; set; }
        public string SenderCity { get; set; }
        public string SenderState { get; set; }
        public string SenderZip { get; set; }
        public string SenderEmail { get; set; }
        public string SenderPhoneNumber { get; set; }
        public string ServiceRequest { get; set; }
        public string CostCenter { get; set; }
        public string AccessingAccountNo { get; set; }
        public string TrackingNumber { get; set; }
        public string PostmarkDate { get; set; }
        public string Postage { get; set; }
        public string SpecialInstructions { get; set; }
        public string InsuranceValue { get; set; }
        public string SignatureConfirmationAllowed { get; set; }
    }
    /// <summary>
    /// Modal dialog that edits the organization ID and the two sender flags; the caller reads the
    /// public fields back only when ShowDialog returns OK.
    /// </summary>
    public class SetupForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Button OkButton;
        private Button CanclButton;
        private TextBox OrganizationTB;
        private Label label3;
        private CheckBox SenderReturnAddressChkB;
        private CheckBox SenderEmailAddressChkB;
        /// <summary>
        /// These public fields hold the dialog's result and are set only in OkButton_Click; after
        /// Cancel they keep their defaults, not the values passed to the constructor.
        /// </summary>
        public bool UseSenderReturnAddress = false;
        public bool UseSenderEmailAddress = false;
        private string pluginSettingsFolderPath = String.Empty;
        public string OrganizationID = string.Empty;

        /// <summary>
        /// Prefills the controls from the current settings; OK starts disabled when the passed
        /// organization ID is empty or only whitespace, so the dialog cannot be confirmed with a
        /// blank ID.
        /// </summary>
        public SetupForm(string organizationID, bool usesenderreturnaddress, bool usesenderemailaddress, string settingsFolderPath)
        {
            InitializeComponent();
            this.pluginSettingsFolderPath = settingsFolderPath;            
            this.OrganizationTB.Text = organizationID;
            this.SenderReturnAddressChkB.Checked = usesenderreturnaddress;
            this.SenderEmailAddressChkB.Checked = usesenderemailaddress;
            this.OkButton.Enabled = this.OrganizationTB.Text.Trim().Length > 0;
        }

        /// <summary>
        /// Runs before the dialog closes, since OkButton's DialogResult is OK; the organization ID
        /// is stored trimmed, so "  abc " becomes "abc".
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            this.OrganizationID = this.OrganizationTB.Text.Trim();
            this.UseSenderReturnAddress = this.SenderReturnAddressChkB.Checked;
            this.UseSenderEmailAddress = this.SenderEmailAddressChkB.Checked;
        }

        /// <summary>
        /// Keeps OK enabled only while the trimmed text is non-empty; for example, typing three
        /// spaces leaves it disabled.
        /// </summary>
        private void OrganizationTB_TextChanged(object sender, EventArgs e)
        {
            this.OkButton.Enabled = this.OrganizationTB.Text.Trim().Length > 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both buttons carry a DialogResult, so clicking either closes the modal dialog, and
        /// AcceptButton and CancelButton tie them to Enter and Esc.
        /// </summary>
        private void InitializeComponent()
        {
            this.OkButton = new System.Windows.Forms.Button();
            this.CanclButton = new System.Windows.Forms.Button();
            this.OrganizationTB = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SenderReturnAddressChkB = new System.Windows.Forms.CheckBox();
            this.SenderEmailAddressChkB = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // OkButton
            // 
            this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(138, 148);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(67, 24);
            this.OkButton.TabIndex = 8;
            this.OkButton.Text = "OK";
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CanclButton
            // 
            this.CanclButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CanclButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CanclButton.Location = new System.Drawing.Point(211, 148);
            this.CanclButton.Name = "CanclButton";
            this.CanclButton.Size = new System.Drawing.Size(67, 24);
            this.CanclButton.TabIndex = 12;
            this.CanclButton.Text = "Cancel";
            // 
            // OrganizationTB
            // 
            this.OrganizationTB.Location = new System.Drawing.Point(46, 55);
            this.OrganizationTB.Name = "OrganizationTB";
            this.OrganizationTB.Size = new System.Drawing.Size(201, 20);
            this.OrganizationTB.TabIndex = 4;
            this.OrganizationTB.TextChanged += new System.EventHandler(this.OrganizationTB_TextChanged);
            // 
            // label3
            // 
        	this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(43, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(130, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "Organization ID (required):";
            // 
            // SenderReturnAddressChkB
            // 
            this.SenderReturnAddressChkB.AutoSize = true;
            this.SenderReturnAddressChkB.Location = new System.Drawing.Point(56, 91);
            this.SenderReturnAddressChkB.Name = "SenderReturnAddressChkB";
            this.SenderReturnAddressChkB.Size = new System.Drawing.Size(175, 17);
            this.SenderReturnAddressChkB.TabIndex = 6;
            this.SenderReturnAddressChkB.Text = "Use the sender\'s return address";
            this.SenderReturnAddressChkB.UseVisualStyleBackColor = true;
            // 
            // SenderEmailAddressChkB
            // 
            this.SenderEmailAddressChkB.AutoSize = true;
            this.SenderEmailAddressChkB.Location = new System.Drawing.Point(56, 114);
            this.SenderEmailAddressChkB.Name = "SenderEmailAddressChkB";
            this.SenderEmailAddressChkB.Size = new System.Drawing.Size(172, 17);
            this.SenderEmailAddressChkB.TabIndex = 8;
            this.SenderEmailAddressChkB.Text = "Use the sender\'s email address";
            this.SenderEmailAddressChkB.UseVisualStyleBackColor = true;
            // 
            // SetupForm
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CanclButton;
            this.ClientSize = new System.Drawing.Size(290, 184);
            this.Controls.Add(this.SenderEmailAddressChkB);
            this.Controls.Add(this.SenderReturnAddressChkB);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.OrganizationTB);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.CanclButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetupForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ShipTicket Setup";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
    /// <summary>
    /// Plugin entry point; the host sets the connection, URL and proxy properties and must call
    /// InitializePlugin before GetShipmentData, SetShipmentData or ShowSetupDialog so the settings
    /// path and automation collections exist.
    /// </summary>
    public class ShipTicketPluginClass : IPluginInterface
    {
        /// <summary>
        /// These two flags and organizationID are loaded in InitializePlugin, changed by
        /// ShowSetupDialog and persisted by SaveSettings; the flags decide whether sender address
        /// and sender email are copied in GetShipmentData.
        /// </summary>
        private bool useSenderReturnAddress = false;
        private bool useSenderEmailAddress = false;
        private System.Net.WebProxy _webproxy = null;
        /// <summary>
        /// Null until InitializePlugin runs CreateMailClassAutomationCollection; it is handed by
        /// reference to every shipment returned.
        /// </summary>
        private TalleRel.Common.MailClassAutomationObjectCollection _mailClassAutomationObjectCollection;
        private string pluginSettingsFolderPath = string.Empty;
        private string organizationID = String.Empty;
        private string _dataConnectionName = String.Empty;
        private string _dataConnectionID = String.Empty;
        /// <summary>
        /// ShipTicketUrl from this object is the base of every request URL, and "api/campus..." is
        /// appended directly, so it must end with a slash.
        /// </summary>
        private ServiceUrlsClass _serviceUrls = new ServiceUrlsClass();
        private string _accountNumber = string.Empty;
        private string _accountPassword = string.Empty;
        private string _apptitle = String.Empty;
        private string _activeprofilesettingspath = string.Empty;
        /// <summary>
        /// Replaced in InitializePlugin by CreateTrackingServiceAutomationCollection; this initial
        /// instance has no entries.
        /// </summary>
        private ServiceOption_ObjectCollection _trackingOptionAutomationCollection = new ServiceOption_ObjectCollection("Tracking");

        public ShipTicketPluginClass()
        {
        }
        public override string ToString()
        {
            return "ShipTicket";
        }
        #region IPluginInterface Members

        /// <summary>
        /// Capability flags for the host: single lookups and postback are supported, but batch
        /// lookup is not, which matches GetBatchShipmentData returning an empty list.
        /// </summary>
        public bool SingleOrderLookupImplemented
        {
            get { return true; }
        }

        public bool BatchOrderLookupImplemented
        {
            get { return false; }
        }
        public bool PostBackImplemented
        {
            get { return true; }
        }

        public string PluginID
        {
            get { return "ShipTicket"; }
        }

        public string DataConnectionName
        {
            get
            {
                return _dataConnectionName;
            }
            set
            {
                _dataConnectionName = value;
            }
        }

        public string DataConnectionID
        {
            get
            {
                return _dataConnectionID;
            }
            set
            {
                _dataConnectionID = value;
            }
        }

        public TalleRel.Common.ServiceUrlsClass ServiceUrls
        {
            get
            {
                return _serviceUrls;
            }
            set
            {
                _serviceUrls = value;
            }
        }

        public string AccountNumber
        {
            get
            {
                return _accountNumber;
            }
            set
            {
                _accountNumber = value;
            }
        }

        public string AccountPassword
        {
            get
            {
                return _accountPassword;
            }
            set
            {
                _accountPassword = value;
            }
        }

        public System.Net.WebProxy WebProxy
        {
            get
            {
                return _webproxy;
            }
            set
            {
                _webproxy = value;
            }
        }

        public string AppTitle
        {
            get
            {
                return _apptitle;
            }
            set
            {
                _apptitle = value;
            }
        }

        /// <summary> The path to the active profile settings </summary>
        public string ActiveProfileSettingsPath
        {
            get
            {
                return _activeprofilesettingspath;
            }
            set
            {
                _activeprofilesettingspath = value;
            }
        }

        /// <summary>
        /// True for OS version 6.1 and above; for example 6.1 and 10.0 give true, and 6.0 and 5.1
        /// give false, which sends requests down the Rebex path.
        /// </summary>
        private bool IsWin7()
        {
            return System.Environment.OSVersion.Version.Major > 6 || (System.Environment.OSVersion.Version.Major == 6 && System.Environment.OSVersion.Version.Minor > 0);
        }
        /// <summary>
        /// Accepts the certificate when the server name equals an entry from
        /// Form1.GetWhitelistedServers(), or is a subdomain of one, ignoring case, and rejects it
        /// otherwise.
        /// </summary>
        private void Rebex_ValidatingCertificate(object sender, Rebex.Net.SslCertificateValidationEventArgs e)
        {
            // The whitelist is fetched again on every validation, so changes to it take effect on
            // the next request.
            var whitelist = Form1.GetWhitelistedServers();
            foreach (var server in whitelist)
            {
                // The leading dot restricts matches to whole labels; with entry "host", the names
                // "host" and "a.host" are accepted, while "ahost" is rejected.
                if (string.Equals(e.ServerName, server, StringComparison.OrdinalIgnoreCase) || e.ServerName.EndsWith("." + server, StringComparison.OrdinalIgnoreCase))
                {
                    e.Accept();
                    return;
                }
            }
            e.Reject();
        }
        /// <summary>
        /// Changes settings and saves them only on OK; after Cancel the fields and the file stay
        /// unchanged.
        /// </summary>
        public DialogResult ShowSetupDialog()
        {
            SetupForm setupform = new SetupForm(this.organizationID, useSenderReturnAddress, useSenderEmailAddress, pluginSettingsFolderPath);
            var result = setupform.ShowDialog();
            if (result == DialogResult.OK)
            {
                this.organizationID = setupform.OrganizationID;
                this.useSenderReturnAddress = setupform.UseSenderReturnAddress;
                this.useSenderEmailAddress = setupform.UseSenderEmailAddress;
                SaveSettings();
            }
            // OK is returned even when the user cancelled, so callers cannot tell from the return
            // value whether settings changed.
            return DialogResult.OK;

        }

        /// <summary>
        /// Looks up one ticket by ReferenceId and maps it into a new PluginShipmentData; the passed
        /// object supplies only ReferenceId, and network or JSON errors propagate to the caller as
        /// exceptions.
        /// </summary>
        public PluginShipmentData GetShipmentData(PluginShipmentData pluginshipmentdata)
        {
            // With no organization ID the setup dialog opens first, but the lookup continues
            // whatever the user chose.
            if (this.organizationID.Length == 0)
            {
                ShowSetupDialog();
            }
            // Older OS versions use the Rebex-based copy of this method, which differs only in its
            // client and certificate check.
            if (!IsWin7())
            {
                return GetShipmentDataXP(pluginshipmentdata);
            }
            PluginShipmentData psd = new PluginShipmentData();
            var url = this.ServiceUrls.ShipTicketUrl + "api/campus/" + pluginshipmentdata.ReferenceId;
            using (var client = new WebClient())
            {
                CampusTicket orderData = null;
                client.Headers.Add("Content-Type", "application/json");
                client.Headers.Add("UserName", "shipuser");
                client.Headers.Add("Password", "YOUR_API_PASSWORD");
                
                // The body is read as text and compared with "null" case-insensitively, so an
                // unknown ID that returns a JSON null gives Status 2 without being deserialized.
                var r = client.DownloadString(url);
                if (r.ToLower() != "null")
                {
                    orderData = JsonConvert.DeserializeObject<CampusTicket>(r);
                    // Tickets whose AccessingAccountNo differs from the configured organization
                    // also get Status 2, and no address data is copied.
                    if (orderData.AccessingAccountNo != this.organizationID)
                    {
                        psd.Status = 2;
                    }
                    else
                    {
                        psd.Status = 0;
                        // Each null string from the ticket becomes an empty string, so the host
                        // never receives null in these fields.
                        psd.ToName = orderData.RecipientName == null ? string.Empty : orderData.RecipientName;
                        psd.ToAddress1 = orderData.RecipientAddress1 == null ? string.Empty : orderData.RecipientAddress1;
                        psd.ToAddress2 = orderData.RecipientAddress2 == null ? string.Empty : orderData.RecipientAddress2;
                        psd.ToAddress3 = orderData.RecipientAddress3 == null ? string.Empty : orderData.RecipientAddress3;
                        psd.ToCity = orderData.RecipientCity == null ? string.Empty : orderData.RecipientCity;
                        psd.ToState = orderData.RecipientState == null ? string.Empty : orderData.RecipientState;
                        psd.ToPostalCode = orderData.RecipientPostalCode == null ? string.Empty : orderData.RecipientPostalCode;
                        psd.ToCountry = orderData.RecipientCountry == null ? string.Empty : orderData.RecipientCountry;
                        psd.ToPhone = orderData.RecipientPhone == null ? string.Empty : orderData.RecipientPhone;
                        psd.ToEmail = orderData.RecipientEmail == null ? string.Empty : orderData.RecipientEmail;

                        // Sender fields are copied one slot down: the name goes into FromAddress1,
                        // address lines into 2 and 3, then city, state and zip into 4 to 6;
                        // SenderAddress3 is not used.
                        if (useSenderReturnAddress)
                        {
                            psd.FromAddress1 = orderData.SenderName == null ? string.Empty : orderData.SenderName;
                            psd.FromAddress2 = orderData.SenderAddress1 == null ? string.Empty : orderData.SenderAddress1;
                            psd.FromAddress3 = orderData.SenderAddress2 == null ? string.Empty : orderData.SenderAddress2;
                            psd.FromAddress4 = orderData.SenderCity == null ? string.Empty : orderData.SenderCity;
                            psd.FromAddress5 = orderData.SenderState == null ? string.Empty : orderData.SenderState;
                            psd.FromAddress6 = orderData.SenderZip == null ? string.Empty : orderData.SenderZip;
                            psd.FromPhone = orderData.SenderPhoneNumber == null ? string.Empty : orderData.SenderPhoneNumber;
                        }
                        // Sender email is copied only when this flag is set; otherwise FromEmail
                        // keeps the default value of a new PluginShipmentData.
                        if (useSenderEmailAddress)
                        {
                            psd.FromEmail = orderData.SenderEmail == null ? string.Empty : orderData.SenderEmail;
                        }
                        psd.Description = orderData.SpecialInstructions == null ? string.Empty : orderData.SpecialInstructions;
                        // A missing insurance value becomes "0" rather than empty.
                        psd.DeclaredValue = orderData.InsuranceValue == null ? "0" : orderData.InsuranceValue;
                        psd.SourceDataMailClassAutomationCollection = _mailClassAutomationObjectCollection;
                        psd.MailClass = orderData.ServiceRequest == null ? string.Empty : orderData.ServiceRequest;
                        psd.SourceDataTrackingAutomationCollection = _trackingOptionAutomationCollection;
                        // Only a value equal to "TRUE" ignoring case, such as "true" or "True",
                        // selects SignatureConfirmation; null, "yes" or "1" fall back to
                        // DeliveryConfirmation. Both strings match AutomationCode values in the
                        // tracking collection.
                        if (orderData.SignatureConfirmationAllowed != null && orderData.SignatureConfirmationAllowed.ToUpper() == "TRUE")
                        {
                            psd.TrackingType = "SignatureConfirmation";
                        }
                        else {
                            psd.TrackingType = "DeliveryConfirmation";
                        }
                        // Unlike MailClass, this copies ServiceRequest without replacing null.
                        psd.RubberStamp4 = orderData.ServiceRequest;
                        // PostmarkDate is cut to its first 10 characters when longer, so a
                        // 19-character date-time keeps only its date part, and a value of 10 or
                        // fewer characters is kept whole; null yields "Ship by: " alone.
                        psd.RubberStamp5 = "Ship by: " + (orderData.PostmarkDate == null ? string.Empty : orderData.PostmarkDate.Length > 10 ? orderData.PostmarkDate.Substring(0, 10) : orderData.PostmarkDate);
                        psd.GroupCode = orderData.CostCenter == null ? string.Empty : orderData.CostCenter;
                        // Same truncation as the stamp above, so OrderDateTime and the "Ship by"
                        // text always show the same date.
                        psd.OrderDateTime = orderData.PostmarkDate == null ? string.Empty : orderData.PostmarkDate.Length > 10 ? orderData.PostmarkDate.Substring(0, 10) : orderData.PostmarkDate;
                    }

                }
                else
                {
                    // A literal null response gives Status 2 with every other field left at its
                    // default.
                    psd.Status = 2;
                }

            }

            return psd;
        }

        /// <summary>
        /// Same request and field mapping as GetShipmentData, but sent through Rebex.Net.WebClient
        /// so the certificate check runs through Rebex_ValidatingCertificate; any change to the
        /// mapping has to be made in both methods.
        /// </summary>
        private PluginShipmentData GetShipmentDataXP(PluginShipmentData pluginshipmentdata)
        {
            PluginShipmentData psd = new PluginShipmentData();
            var url = this.ServiceUrls.ShipTicketUrl + "api/campus/" + pluginshipmentdata.ReferenceId;

            using (var client = new Rebex.Net.WebClient())
            {
                // The handler is attached before DownloadString, so the server certificate is
                // checked against the whitelist on this request.
                client.ValidatingCertificate += new EventHandler<Rebex.Net.SslCertificateValidationEventArgs>(this.Rebex_ValidatingCertificate);
                client.Headers.Add("Content-Type", "application/json");
                client.Headers.Add("UserName", "shipuser");
                client.Headers.Add("Password", "YOUR_API_PASSWORD");
                CampusTicket orderData = null;
                var r = client.DownloadString(url);
                if (r.ToLower() != "null")
                {
                    orderData = JsonConvert.DeserializeObject<CampusTicket>(r);
                    if (orderData.AccessingAccountNo != this.organizationID)
                    {
                        psd.Status = 2;
                    }
                    else
                    {
                        psd.Status = 0;
                        psd.ToName = orderData.RecipientName == null ? string.Empty : orderData.RecipientName;
                        psd.ToAddress1 = orderData.RecipientAddress1 == null ? string.Empty : orderData.RecipientAddress1;
                        psd.ToAddress2 = orderData.RecipientAddress2 == null ? string.Empty : orderData.RecipientAddress2;
                        psd.ToAddress3 = orderData.RecipientAddress3 == null ? string.Empty : orderData.RecipientAddress3;
                        psd.ToCity = orderData.RecipientCity == null ? string.Empty : orderData.RecipientCity;
                        psd.ToState = orderData.RecipientState == null ? string.Empty : orderData.RecipientState;
                        psd.ToPostalCode = orderData.RecipientPostalCode == null ? string.Empty : orderData.RecipientPostalCode;
                        psd.ToCountry = orderData.RecipientCountry == null ? string.Empty : orderData.RecipientCountry;
                        psd.ToPhone = orderData.RecipientPhone == null ? string.Empty : orderData.RecipientPhone;
                        psd.ToEmail = orderData.RecipientEmail == null ? string.Empty : orderData.RecipientEmail;

                        if (useSenderReturnAddress)
                        {
                            psd.FromAddress1 = orderData.SenderName == null ? string.Empty : orderData.SenderName;
                            psd.FromAddress2 = orderData.SenderAddress1 == null ? string.Empty : orderData.SenderAddress1;
                            psd.FromAddress3 = orderData.SenderAddress2 == null ? string.Empty : orderData.SenderAddress2;
                            psd.FromAddress4 = orderData.SenderCity == null ? string.Empty : orderData.SenderCity;
                            psd.FromAddress5 = orderData.SenderState == null ? string.Empty : orderData.SenderState;
                            psd.FromAddress6 = orderData.SenderZip == null ? string.Empty : orderData.SenderZip;
                            psd.FromPhone = orderData.SenderPhoneNumber == null ? string.Empty : orderData.SenderPhoneNumber;
                        }
                        if (useSenderEmailAddress)
                        {
                            psd.FromEmail = orderData.SenderEmail == null ? string.Empty : orderData.SenderEmail;
                        }

                        psd.Description = orderData.SpecialInstructions == null ? string.Empty : orderData.SpecialInstructions;
                        psd.DeclaredValue = orderData.InsuranceValue == null ? "0" : orderData.InsuranceValue;
                        psd.SourceDataMailClassAutomationCollection = _mailClassAutomationObjectCollection;
                        psd.MailClass = orderData.ServiceRequest == null ? string.Empty : orderData.ServiceRequest;
                        psd.SourceDataTrackingAutomationCollection = _trackingOptionAutomationCollection;
                        if (orderData.SignatureConfirmationAllowed != null && orderData.SignatureConfirmationAllowed.ToUpper() == "TRUE")
                        {
                            psd.TrackingType = "SignatureConfirmation";
                        }
                        else
                        {
                            psd.TrackingType = "DeliveryConfirmation";
                        }
                        psd.RubberStamp4 = orderData.ServiceRequest;
                        psd.RubberStamp5 = "Ship by: " + (orderData.PostmarkDate == null ? string.Empty : orderData.PostmarkDate.Length > 10 ? orderData.PostmarkDate.Substring(0, 10) : orderData.PostmarkDate);
                        psd.GroupCode = orderData.CostCenter == null ? string.Empty : orderData.CostCenter;
                        psd.OrderDateTime = orderData.PostmarkDate == null ? string.Empty : orderData.PostmarkDate.Length > 10 ? orderData.PostmarkDate.Substring(0, 10) : orderData.PostmarkDate;
                    }

                }
                else
                {
                    psd.Status = 2;
                }

            }

            return psd;
        }
        /// <summary>
        /// No batch lookup; the empty list matches BatchOrderLookupImplemented returning false.
        /// </summary>
        public List<PluginShipmentData> GetBatchShipmentData()
        {
            return new List<PluginShipmentData>();
        }

        /// <summary>
        /// Posts the shipment's results back to the service and returns the same object, with the
        /// server's response text put in ErrorMessage; the OS version chooses the client as in
        /// GetShipmentData.
        /// </summary>
        public PluginShipmentData SetShipmentData(PluginShipmentData pluginshipmentdata)
        {
            if (IsWin7())
            {
                using (var client = new System.Net.WebClient())
                {
                    // The update is sent as a JSON object inside the query string, and values are
                    // inserted without escaping; Postage loses any "$", so "$4.50" is sent as
                    // "4.50", and it must not be null because Replace is called on it.
                    // LastAccessDate is the local date as yyyy-MM-dd.
                    var url = this.ServiceUrls.ShipTicketUrl + "api/campus?id=" + pluginshipmentdata.ReferenceId + "&value={\"LastAccessDate\":\"" + DateTime.Now.ToString("yyyy-MM-dd") + "\",\"Postage\":\"" + pluginshipmentdata.Postage.Replace("$", string.Empty) + "\",\"PostmarkDate\":\"" + pluginshipmentdata.OrderDateTime + "\",\"TrackingNumber\":\"" + pluginshipmentdata.TrackingNumber + "\"}";

                    client.Headers.Add("Content-Type", "application/x-www-form-urlencoded");                    
                    client.Headers.Add("UserName", "shipuser");
                    client.Headers.Add("Password", "YOUR_API_PASSWORD");
                    client.BaseAddress = url;
                    client.Credentials = new System.Net.NetworkCredential("shipuser", "YOUR_API_PASSWORD");
                    // The PUT has an empty body; all data travels in the URL built above, and HTTP
                    // errors surface as exceptions rather than in ErrorMessage.
                    string responseText = client.UploadString(url, "PUT", "");
                    // Whatever the server returns, including a success reply, is stored in
                    // ErrorMessage, so callers have to read it to judge the outcome.
                    pluginshipmentdata.ErrorMessage = responseText;
                }
            }
            else
            {
                // Same request as the branch above, but the certificate is checked against the
                // whitelist through the Rebex handler.
                using (var client = new Rebex.Net.WebClient())
                {
                var url = this.ServiceUrls.ShipTicketUrl + "api/campus?id=" + pluginshipmentdata.ReferenceId + "&value={\"LastAccessDate\":\"" + DateTime.Now.ToString("yyyy-MM-dd") + "\",\"Postage\":\"" + pluginshipmentdata.Postage.Replace("$", string.Empty) + "\",\"PostmarkDate\":\"" + pluginshipmentdata.OrderDateTime + "\",\"TrackingNumber\":\"" + pluginshipmentdata.TrackingNumber + "\"}";

                    client.ValidatingCertificate += new EventHandler<Rebex.Net.SslCertificateValidationEventArgs>(this.Rebex_ValidatingCertificate);
                    client.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                    client.Headers.Add("UserName", "shipuser");
                    client.Headers.Add("Password", "YOUR_API_PASSWORD");
                    
                    client.BaseAddress = url;
                    client.Credentials = new System.Net.NetworkCredential("shipuser", "YOUR_API_PASSWORD");
                    string responseText = client.UploadString(url, "PUT", "");
                    pluginshipmentdata.ErrorMessage = responseText;
                }
            }

            
            return pluginshipmentdata;
        }
        void client_UploadDataCompleted(object sender, UploadDataCompletedEventArgs e)
        {
            byte[] strResponse = e.Result;
            string data = Encoding.UTF8.GetString(strResponse);
            Console.WriteLine(data);
        }
        void client_UploadStringCompleted(object sender, UploadStringCompletedEventArgs e)
        {
            String lastMessage = e.Result;
            Console.WriteLine(lastMessage);
        }

        /// <summary>
        /// Builds the automation collections, locates or migrates the settings folder and file,
        /// then loads settings or writes a default file. It must run before lookups so the
        /// collections are not null.
        /// </summary>
        public void InitializePlugin(string plugInDataDirectory)
        {
            CreateMailClassAutomationCollection();
            CreateTrackingServiceAutomationCollection();
            ShipRequestSettings settings = new ShipRequestSettings();
            // The settings folder is "ShipTicket" under the host's plugin data directory, and
            // every later file path is built from it.
            pluginSettingsFolderPath = Path.Combine(plugInDataDirectory, "ShipTicket");
            //clean up after bad shiprequest rename...
            if (!Directory.Exists(this.pluginSettingsFolderPath))
            {
                // An older "ShipRequest" folder is moved into place only when the new folder does
                // not exist yet, so existing ShipTicket data is never overwritten.
                if (Directory.Exists(Path.Combine(plugInDataDirectory, "ShipRequest")))
                {
                    Directory.Move(Path.Combine(plugInDataDirectory, "ShipRequest"), this.pluginSettingsFolderPath);
                }
            }
            if (!Directory.Exists(this.pluginSettingsFolderPath))
            {
                Directory.CreateDirectory(this.pluginSettingsFolderPath);
            }
            var newsettingsfile = Path.Combine(this.pluginSettingsFolderPath, "ShipTicket.xml");
            var oldsettingsfile = Path.Combine(this.pluginSettingsFolderPath, "ShipRequest.xml");
            // The same rename applies to the file inside the folder: ShipRequest.xml becomes
            // ShipTicket.xml only if ShipTicket.xml is missing.
            if (!File.Exists(newsettingsfile))
            {
                if (File.Exists(oldsettingsfile))
                {
                    File.Move(oldsettingsfile, newsettingsfile);
                }
            }
            // FileInfo checks existence after the move above, so a migrated file is read on this
            // same call.
            FileInfo fi = new FileInfo(newsettingsfile);
            if (fi.Exists)
            {
                try
                {
                    settings.ReadXml(newsettingsfile, XmlReadMode.IgnoreSchema);
                }
                catch (Exception ex)
                {
                    // The rethrown exception keeps the message and the original's inner exception
                    // but not the original exception itself or its stack trace.
                    throw (new Exception(ex.Message, ex.InnerException));
                }
                // Only the first row is read; if the file holds no rows, the fields keep their
                // defaults and organizationID stays empty, which opens the setup dialog on the
                // first lookup.
                if (settings.Fields.Rows.Count > 0)
                {
                    ShipRequestSettings.FieldsRow fr = settings.Fields[0];
                    organizationID = fr.OrganizationID;
                    useSenderReturnAddress = fr.UseSenderReturnAddress;
                    useSenderEmailAddress = fr.UseSenderEmailAddress;
                }
            }
            else
            {
                // With no file, a single new row is written as a default, which makes the file
                // exist on later starts; the in-memory settings keep their defaults.
                ShipRequestSettings.FieldsRow fr = settings.Fields.NewFieldsRow();
                settings.Fields.AddFieldsRow(fr);
                settings.WriteXml(newsettingsfile, XmlWriteMode.IgnoreSchema);
            }
        }

        #endregion

        public void MarkAsUnShipped(string WebStoreId, string OrderID, string TrackingID)
        {
            //NOT IMPLEMENTED
        }

        public List<PluginShipmentData> GetPostBackStatus(List<String> orderIds)
        {
            //NOT IMPLEMENTED
            return new List<PluginShipmentData>();
        }

        public PluginShipmentData DeletePendingPostBack(PluginShipmentData pluginshipmentdata)
        {
            //NOT IMPLEMENTED
            return new PluginShipmentData();
        }

        /// <summary>
        /// Two entries are registered, pairing "2-3 day service" with "Priority Mail" and
        /// "Overnight" with "Priority Mail Express"; every looked-up shipment carries this
        /// collection along with its raw ServiceRequest in MailClass.
        /// </summary>
        private void CreateMailClassAutomationCollection()
        {
            _mailClassAutomationObjectCollection = new MailClassAutomationObjectCollection();
            TalleRel.Common.MailClassAutomationObject 
            mcao = new TalleRel.Common.MailClassAutomationObject("2-3 day service", "Priority Mail" );
            _mailClassAutomationObjectCollection.Add(mcao);
            TalleRel.Common.MailClassAutomationObject mcao1 = new TalleRel.Common.MailClassAutomationObject("Overnight", "Priority Mail Express");
            _mailClassAutomationObjectCollection.Add(mcao1);
        }
        /// <summary>
        /// Builds a new collection rather than adding to the one created at declaration, so
        /// repeated InitializePlugin calls do not duplicate entries; the two AutomationCode values
        /// are exactly the TrackingType strings set in GetShipmentData.
        /// </summary>
        private void CreateTrackingServiceAutomationCollection()
        {
            _trackingOptionAutomationCollection = new ServiceOption_ObjectCollection("Tracking");  
            ServiceOptionClass so = new ServiceOptionClass(ServiceOption.SignatureConfirmation);
            so.AutomationCode = "SignatureConfirmation";
            _trackingOptionAutomationCollection.Add(so);
            so = new ServiceOptionClass(ServiceOption.DeliveryConfirmation);
            so.AutomationCode = "DeliveryConfirmation";
            _trackingOptionAutomationCollection.Add(so);
        }
        /// <summary>
        /// Rewrites the settings file from scratch with one row holding the current organization ID
        /// and both flags; it is called only after OK in ShowSetupDialog.
        /// </summary>
        private void SaveSettings()
        {
            ShipRequestSettings settings = new ShipRequestSettings();
            if (!Directory.Exists(this.pluginSettingsFolderPath))
            {
                Directory.CreateDirectory(this.pluginSettingsFolderPath);
            }
            var filepath = Path.Combine(this.pluginSettingsFolderPath, "ShipTicket.xml");
            try
            {
                if (File.Exists(filepath))
                {
                    // The old file is deleted before writing, so if WriteXml then fails, no
                    // settings file remains and the next InitializePlugin writes an empty default.
                    File.Delete(filepath);
                }
                ShipRequestSettings.FieldsRow fr = settings.Fields.NewFieldsRow();
                fr.OrganizationID = this.organizationID;
                fr.UseSenderReturnAddress = this.useSenderReturnAddress;
                fr.UseSenderEmailAddress = this.useSenderEmailAddress;
                settings.Fields.AddFieldsRow(fr);
                settings.WriteXml(filepath, XmlWriteMode.IgnoreSchema);
            }
            catch (Exception ex)
            {
                // As in InitializePlugin, the new exception carries the message and the original's
                // inner exception, not the original exception.
                throw (new Exception(ex.Message, ex.InnerException));
            }
        }

    }
}
