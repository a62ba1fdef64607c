/*
 * Lets the user pick one of an account's web stores and hands the chosen one back through the
 * public WebStore field. On load the drop-down is filled from the web service; if no stores come
 * back, the store manager opens at once, and otherwise the store whose name matches the data
 * source name is preselected, falling back to the first. Both the Web Store Manager and Add New
 * buttons run the same handler. It either shows the manager in an in-app form and reloads the
 * list, or opens it in the browser after a notice whose "don't show again" choice is kept in XML
 * reminder files under the profile settings folder.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using System.Diagnostics;
using System.IO;
using WebStorePlugin.WebStoreService;
using TalleRel.Common;
using Quatalix.Galaxy;

namespace WebStorePlugin
{

    public partial class SelectWebStoreForm : Form
    {
        /// <summary>
        /// Starts as an empty WebStore, so callers reading it after Cancel get a non-null object.
        /// Only OkButton_Click replaces it.
        /// </summary>
        public WebStore WebStore = new WebStore();
        private ServiceUrlsClass ServiceUrls;
        private string DataSourceName;
        private string AccountNumber;
        private string AccountPassword;
        private WebProxy WebProxy;
        private string AppTitle;
        private string ActiveProfileSettingsPath;

        /// <summary>
        /// AccountNumber must parse as an Int32 later in GetWebStoreList. The password is sent both
        /// in the service request and, escaped, in the manager URL.
        /// </summary>
        public SelectWebStoreForm(string dataSourceName, ServiceUrlsClass serviceUrls, WebProxy webProxy, string accountNumber, string accountPassPhrase, string appTitle,  string activeProfileSettingsPath)
        {
            InitializeComponent();
            DataSourceName = dataSourceName;
            ServiceUrls = serviceUrls;
            WebProxy = webProxy;
            AccountNumber = accountNumber;
            AccountPassword = accountPassPhrase;
            AppTitle = appTitle;
            ActiveProfileSettingsPath = activeProfileSettingsPath;
        }

        private void SelectWebStoreForm_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor; 
            try
            {
                PopulateStoreListDropDown();
            }
            catch (Exception ex)
            {
                // Reset before the message box so it does not appear under a wait cursor. The
                // finally block resets it again on every path.
                Cursor.Current = Cursors.Default; 
                // Long messages are cut to 512 characters; a 2000-character message shows only its
                // first 512.
                MessageBox.Show("An error occurred while getting the web store list:" + Environment.NewLine + (ex.Message.Length > 512 ? ex.Message.Substring(0, 512) : ex.Message), "Web Store", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                Cursor.Current = Cursors.Default; 
            }

            // An account with no stores goes straight to the manager so one can be created. The
            // return skips preselection.
            if (StoresCB.Items.Count == 0)
            {
                WebStoreManagerButton.PerformClick();
                return;
            }
            
            // FindStringExact returns -1 when nothing matches, which clears the selection, so the
            // next check falls back to index 0.
            StoresCB.SelectedIndex = StoresCB.FindStringExact(DataSourceName);
            if ((StoresCB.SelectedIndex < 0) && (StoresCB.Items.Count > 0))
            {
                StoresCB.SelectedIndex = 0;
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // The cast holds because the combo is bound to a List<WebStore>. OK also carries
            // DialogResult.OK, so the dialog closes after this handler runs.
            WebStore = (WebStore)StoresCB.SelectedItem; 
        }

        private void StoresCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        private void WebStoreManagerButton_Click(object sender, EventArgs e)
        {
            // Replaces the $AccountNumber and $Password placeholders. The password is URL-escaped,
            // with null treated as empty, while the account number is inserted as is.
            string webStoreManagerUrl = ServiceUrls.WebStoreManagerUrl.Replace("$AccountNumber", AccountNumber).Replace("$Password", Uri.EscapeDataString(AccountPassword ?? string.Empty)); ;
            // 6.1 and later show the manager inside the app, while 6.0 and 5.x open it in the
            // browser behind the notice.
            if (Environment.OSVersion.Version >= new Version(6, 1))
            {
                WebStoreForm form = new WebStoreForm(webStoreManagerUrl);
                form.ShowUrl = false;
                // The list is reloaded only when the manager form returns OK.
                // PopulateStoreListDropDown keeps the previously shown store selected if it still
                // exists.
                if (DialogResult.OK == form.ShowDialog())
                {
                    try
                    {
                        PopulateStoreListDropDown();
                    }
                    catch (Exception ex)
                    {
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("An error occurred while getting the web store list:" + Environment.NewLine + (ex.Message.Length > 512 ? ex.Message.Substring(0, 512) : ex.Message), "Web Store", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                    }
                }
                // Runs whatever the manager form returned: a store name it reports as new is
                // selected if that name is now in the list.
                if (form.NewStoreName.Length > 0)
                {
                    int index = StoresCB.FindStringExact(form.NewStoreName);
                    if (index >= 0)
                    {
                        StoresCB.SelectedIndex = index;
                        return;
                    }
                }
            }
            else
            {
                // True means the user earlier ticked "don't show again", so the browser opens
                // without the notice.
                if (!CheckReminder("XP Vista Webstore"))
                {
                    WinXPVistaInfoDialog dialog = new WinXPVistaInfoDialog(AppTitle);
                    dialog.Owner = this;
                    if (DialogResult.OK == dialog.ShowDialog())
                    {
                        // The choice is saved only when the notice is accepted. Cancelling it
                        // opens nothing and leaves this form open.
                        SaveReminder("XP Vista Webstore", dialog.DontShowAgainCHKBX.Checked);
                        try
                        {
                            OpenWebPage(webStoreManagerUrl);
                            // Closing a modal form this way leaves it with a Cancel result, so the
                            // caller does not read a selection.
                            Close();
                        }
                        catch
                        {
                            MessageBox.Show("We encountered an unexpected error attempting to open this page. Please try again.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else
                {
                    OpenWebPage(webStoreManagerUrl);
                    Close();
                }
            }
        }

        /// <summary>
        /// Creates the Reminders folder if needed, then reads every XML file there as a Reminder
        /// dataset, looking only at each file's first Fields row. The first file whose row name
        /// matches decides the result. Any exception, such as an unreadable file, yields false, so
        /// the notice is shown.
        /// </summary>
        private bool CheckReminder(string reminderName)
        {
            string reminderFolder;
            string[] reminderFiles;
            Reminder r;

            try
            {

                reminderFolder = Path.Combine(ActiveProfileSettingsPath, "Reminders");

                if (!Directory.Exists(reminderFolder))
                {
                    Directory.CreateDirectory(reminderFolder);
                }

                reminderFiles = Directory.GetFiles(reminderFolder, "*.xml");

                foreach (string fileName in reminderFiles)
                {
                    r = new Reminder();

                    r.ReadXml(fileName, XmlReadMode.IgnoreSchema);

                    if (r.Fields.Rows.Count > 0)
                    {
                        if (r.Fields[0].Name == reminderName)
                        {
                            return r.Fields[0].bDismissed;
                        }
                    }
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Uses the same scan as CheckReminder. The first matching file has its flag rewritten in
        /// place; if none matches, a new one-row file is written under the next free numbered name.
        /// Errors are reported with the full exception text rather than rethrown.
        /// </summary>
        private void SaveReminder(string reminderName, bool bDismissed)
        {
            try
            {

                bool bFound = false;
                Reminder r;

                string reminderFolder = Path.Combine(ActiveProfileSettingsPath, "Reminders");

                if (!Directory.Exists(reminderFolder))
                {
                    Directory.CreateDirectory(reminderFolder);
                }

                string[] reminderFiles = Directory.GetFiles(reminderFolder, "*.xml");

                foreach (string fileName in reminderFiles)
                {
                    r = new Reminder();

                    r.ReadXml(fileName, XmlReadMode.IgnoreSchema);

                    if (r.Fields.Rows.Count > 0)
                    {
                        if (r.Fields[0].Name == reminderName)
                        {
                            r.Fields[0].bDismissed = bDismissed;
                            r.WriteXml(fileName, XmlWriteMode.IgnoreSchema);
                            bFound = true;
                            break;
                        }
                    }
                }

                if (!bFound)
                {
                    r = new Reminder();

                    Reminder.FieldsRow row = r.Fields.NewFieldsRow();
                    row.Name = reminderName;
                    row.bDismissed = bDismissed;

                    r.Fields.AddFieldsRow(row);

                    // CreateReminderSafeName returns only a file name, so it is joined to the
                    // folder here.
                    string fileName = Path.Combine(reminderFolder, CreateReminderSafeName(reminderFolder));

                    r.WriteXml(fileName, XmlWriteMode.IgnoreSchema);

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to save reminder values.\n\nDetails:\n" + ex.ToString(), AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Tries "Reminder 001.xml" through "Reminder 999.xml", padding with "d3". If 001 and 002
        /// exist, it returns "Reminder 003.xml". The trailing backslash is added only for the
        /// existence check. Returns an empty string when all 999 names are taken.
        /// </summary>
        private string CreateReminderSafeName(string rootDir)
        {

            if (!rootDir.EndsWith("\\"))
            {
                rootDir += "\\";
            }

            for (int i = 1; i < 1000; i++)
            {
                if (!File.Exists(rootDir + "Reminder " + i.ToString("d3") + ".xml"))
                {
                    return "Reminder " + i.ToString("d3") + ".xml";
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// With UseShellExecute the URL is passed to the shell, which opens it with the default
        /// handler, normally the browser.
        /// </summary>
        private void OpenWebPage(string url)
        {
            Process p = new Process();
            p.StartInfo.FileName = url;
            p.StartInfo.UseShellExecute = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
            p.StartInfo.RedirectStandardOutput = false;
            p.StartInfo.Arguments = "";
            p.Start();
        }

        private void PopulateStoreListDropDown()
        {

            // Captured before the binding is cleared, because nulling DataSource empties the items
            // and their text.
            string selectedStoreText = StoresCB.Text;
            
            StoresCB.DataSource = null;            

            WebStoreService.GetWebStoreList apiResponse = new GetWebStoreList();
            apiResponse = GetWebStoreList();           

            List<WebStore> WebStores = new List<WebStore>();
            // Flattens the WebStores arrays of all list items into one list.
            if (apiResponse.WebStoreListItems != null)
            {
                foreach (WebStoreListItem WebStoreListItem in apiResponse.WebStoreListItems)
                {
                    WebStores.AddRange(WebStoreListItem.WebStores);
                }
            }
             
            // Binds only when at least one list item came back. DisplayMember "Name" makes the
            // combo text, and every FindStringExact lookup in this form, match on the store name.
            if (apiResponse.WebStoreListItems != null && apiResponse.WebStoreListItems.Length > 0)
            {
                StoresCB.DataSource = WebStores;
                StoresCB.DisplayMember = "Name";                
            }

            if (StoresCB.Items.Count > 0)
            {
                // Restores the earlier selection by name, else selects the first store.
                int index = StoresCB.FindStringExact(selectedStoreText);
                if (index >= 0)
                {
                    StoresCB.SelectedIndex = index;
                }
                else
                {
                    StoresCB.SelectedIndex = 0;
                }
            }          
        }

        /// <summary>
        /// Configures the service client's URL, client version and, if given, the proxy before
        /// calling it. Convert.ToInt32 throws on a non-numeric or out-of-range account number, and
        /// that or any service fault reaches the callers' catch blocks. AccountNumberSpecified must
        /// be true so the XML serializer includes the number.
        /// </summary>
        private WebStoreService.GetWebStoreList GetWebStoreList()
        {
            WebStoreService.WebStoreService sv = new WebStorePlugin.WebStoreService.WebStoreService();

            sv.Url = ServiceUrls.WebStoreServiceUrl;

            sv.ClientVersion = ServiceUrls.AppVersion.ToString();

            if (WebProxy != null)
            {
                sv.Proxy = WebProxy;
            }

            GetWebStoreListRequest request = new GetWebStoreListRequest();

            request.AccountNumber = Convert.ToInt32(AccountNumber);
            request.Password = AccountPassword;
            request.AccountNumberSpecified = true;


            GetWebStoreList resp = new GetWebStoreList();
            resp = sv.GetWebStoreList(request);

            return resp;
        }

       
    }
}
