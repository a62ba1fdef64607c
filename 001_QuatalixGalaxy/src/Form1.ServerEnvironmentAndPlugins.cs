/*
 * Sets up the main form's runtime connections and per-profile defaults. It applies a fixed preset
 * of mail-class visibility flags, shows a daily manifest reminder from a timer, and reloads the
 * postage log grid while keeping the user's sort. It also switches the server environment, either
 * by building a new ServiceUrls object or by loading one from XML, and asks that object to ignore
 * SSL errors when a service host matches a whitelisted or fixed host. Plugins are loaded from the
 * Plugins folder beside the executable: each DLL's types are scanned for one implementing
 * IPluginInterface, which is created, given account, URL, proxy and profile values, and then
 * initialized. ActiveProfile and ServiceUrls are shared by all of these steps, so an environment
 * switch should come before plugins are loaded if they are to receive the new URL object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Data.Sql;
using System.Xml.Schema;
using System.Linq;
using System.Data.SqlClient;
using System.Reflection;
using SLK.Utilities;
using System.Linq.Expressions;
using TalleRel.Common;
using System.Net;
using TalleRel.Plugins.Interfaces;
using System.Security;

namespace Quatalix.Galaxy
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Overwrites each mail-class visibility flag listed below on ActiveProfile with a fixed
        /// preset. Express and Priority Mail and their main flat-rate and regional box options stay
        /// visible, as do Parcel Select, First-Class Package and First-Class international, while
        /// the other listed classes are hidden. Flags of the profile that are not assigned here
        /// keep their previous value, so a new mail-class flag needs its own line here for this
        /// preset to decide it.
        /// </summary>
        private void SetCNSBPdefaultMailClasses()
        {
            ActiveProfile.bShowBoundPrintedFlat = false;
            ActiveProfile.bShowBoundPrintedParcel = false;
            ActiveProfile.bShowCriticalMailFlat = false;
            ActiveProfile.bShowCriticalMailLetter = false;
            ActiveProfile.bShowExpressMail = true;
            ActiveProfile.bShowExpressMailCardboardFlatRateEnvelope = false;
            ActiveProfile.bShowExpressMailFlatRateBox = true;
            ActiveProfile.bShowExpressMailFlatRateEnvelope = true;
            ActiveProfile.bShowExpressMailFlatRatePaddedEnvelope = false;
            ActiveProfile.bShowExpressMailGiftCardFlatRateEnvelope = false;
            ActiveProfile.bShowExpressMailIntl = true;
            ActiveProfile.bShowExpressMailIntlFlatRateBox = false;
            ActiveProfile.bShowExpressMailIntlFlatRateEnvelope = true;
            ActiveProfile.bShowExpressMailIntlFlatRatePaddedEnvelope = false;
            ActiveProfile.bShowExpressMailIntlLegalFlatRateEnvelope = false;
            ActiveProfile.bShowExpressMailLegalFlatRateEnvelope = false;
            ActiveProfile.bShowExpressMailWindowFlatRateEnvelope = false;
            ActiveProfile.bShowFirstClassFlat = false;
            ActiveProfile.bShowFirstClassLetter = false;
            ActiveProfile.bShowFirstClassMailFlatIntl = false;
            ActiveProfile.bShowFirstClassMailIntl = true;
            ActiveProfile.bShowFirstClassMailLetterIntl = false;
            ActiveProfile.bShowFirstClassPackage = true;
            ActiveProfile.bShowFirstClassPackageRetail = false;
            ActiveProfile.bShowGXG = false;
            ActiveProfile.bShowLibraryMail = false;
            ActiveProfile.bShowMediaMail = false;
            ActiveProfile.bShowMetroPost = false;
            ActiveProfile.bShowNoMailClass = false;
            ActiveProfile.bShowNoMailClassIntl = false;
            ActiveProfile.bShowParcelPost = false;
            ActiveProfile.bShowParcelSelect = true;
            ActiveProfile.bShowPriorityMail = true;
            ActiveProfile.bShowPriorityMailCardboardFlatRateEnvelope = false;
            ActiveProfile.bShowPriorityMailFlatRateBox = true;
            ActiveProfile.bShowPriorityMailFlatRateEnvelope = true;
            ActiveProfile.bShowPriorityMailFlatRatePaddedEnvelope = false;
            ActiveProfile.bShowPriorityMailFlatRateRegBoxA = true;
            ActiveProfile.bShowPriorityMailFlatRateRegBoxB = true;
            ActiveProfile.bShowPriorityMailGiftCardFlatRateEnvelope = false;
            ActiveProfile.bShowPriorityMailIntl = true;
            ActiveProfile.bShowPriorityMailIntlFlatRateBox = true;
            ActiveProfile.bShowPriorityMailIntlFlatRateDvdBox = false;
            ActiveProfile.bShowPriorityMailIntlFlatRateEnvelope = true;
            ActiveProfile.bShowPriorityMailIntlLargeFlatRateBoardGameBox = false;
            ActiveProfile.bShowPriorityMailIntlLargeFlatRateBox = true;
            ActiveProfile.bShowPriorityMailIntlLargeVideoBox = false;
            ActiveProfile.bShowPriorityMailIntlLegalFlatRateEnvelope = false;
            ActiveProfile.bShowPriorityMailIntlPaddedFlatRateEnvelope = false;
            ActiveProfile.bShowPriorityMailIntlRegionalRateBoxA = true;
            ActiveProfile.bShowPriorityMailIntlRegionalRateBoxB = true;
            ActiveProfile.bShowPriorityMailIntlSmallFlatRateBox = true;
            ActiveProfile.bShowPriorityMailLargeFlatRateBoardGameBox = false;
            ActiveProfile.bShowPriorityMailLargeFlatRateBox = true;
            ActiveProfile.bShowPriorityMailLegalFlatRateEnvelope = false;
            ActiveProfile.bShowPriorityMailSmallFlatRateBox = true;
            ActiveProfile.bShowPriorityMailWindowFlatRateEnvelope = false;
        }

        /// <summary>
        /// Runs on every timer tick but acts only when the local clock's hour and minute equal
        /// those of the warning time. Seconds are ignored, so 20:30:05 and 20:30:59 both match and
        /// 20:31:00 does not.
        /// </summary>
        private void ManifestReminderTimer_Tick(object sender, EventArgs e)
        {
            TimeSpan manifestWarningTime = new TimeSpan(20, 30, 0); // 8:30pm
            TimeSpan timeOfDay = DateTime.Now.TimeOfDay;

            if (timeOfDay.Hours == manifestWarningTime.Hours && timeOfDay.Minutes == manifestWarningTime.Minutes)
            {
                // A WinForms timer keeps ticking while a modal MessageBox pumps messages, so the
                // timer is stopped first. Without this, ticks during the 20:30 minute would open
                // further reminder boxes on top of the first. It is restarted once the user closes
                // the box.
                ManifestReminderTimer.Stop();
                MessageBox.Show("All shipments created and not yet manifested shall be automatically manifested at 9:30pm PT daily. If you have not yet finalized your daily manifest, please do so now by voiding any unused shipments in the Postage Log and then clicking the Submit Manifest button on the top right of the application. If you do not manually submit your manifest the PS Form 5630 Shipment Confirmation Acceptance Notice will not be available. However, the shipment can still be received by USPS and packages will be individually scanned.", "Automatic Manifest Pending",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ManifestReminderTimer.Start();
            }

        }



        /// <summary>
        /// Reloads the postage log into its DataTable, rebinds the grid and then reapplies the
        /// column sort the user had before. Column and direction are captured before rebinding
        /// because the grid's sort state does not survive the reload.
        /// </summary>
        public void RefreshPostageLogData()
        {
            DataGridViewColumn sortedColumn = PostageLogDataGridView.SortedColumn;
            System.Windows.Forms.SortOrder oldOrder = PostageLogDataGridView.SortOrder;

            // Order matters: rows are fetched first, the columns are prepared next, and only then
            // is the refreshed table bound to the grid.
            PostageLog.GetAllRows();
            SetUpPostageLogColumns();
            PostageLogDataGridView.DataSource = PostageLog.PostageLogDataTable;

            // SortedColumn is null when the grid was unsorted, and the reloaded data then keeps
            // its default order.
            if (sortedColumn != null)
            {
                // The old column reference may no longer belong to the grid after rebinding, so
                // the matching column is found again by Name.
                DataGridViewColumn newSelection = null;
                foreach (DataGridViewColumn column in PostageLogDataGridView.Columns)
                {
                    if (column.Name == sortedColumn.Name)
                    {
                        newSelection = column;
                        break;
                    }
                }

                // When no column with that name exists any more, no sort is applied.
                // SortOrder.None is also left unsorted, because only Ascending and Descending map
                // to a ListSortDirection.
                if (newSelection != null)
                {
                    if (oldOrder == System.Windows.Forms.SortOrder.Descending)
                        PostageLogDataGridView.Sort(newSelection, ListSortDirection.Descending);
                    else if (oldOrder == System.Windows.Forms.SortOrder.Ascending)
                        PostageLogDataGridView.Sort(newSelection, ListSortDirection.Ascending);
                }
            }
        }

        /// <summary>
        /// Runs as the environment submenu opens and checks each item whose caption equals
        /// ServiceUrls.EnvironmentName, unchecking the rest. The marks therefore follow the
        /// environment actually loaded, including when a chosen XML file was missing and nothing
        /// changed.
        /// </summary>
        private void ServerEnvironmentMenuItem_Popup(object sender, EventArgs e)
        {
            foreach (MenuItem menuItem in ServerEnvironmentMenuItem.MenuItems)
                menuItem.Checked = (menuItem.Text == ServiceUrls.EnvironmentName);
        }

        /// <summary>
        /// Shared click handler for the environment menu items, where the clicked item's caption
        /// picks the environment. The caption "Production" builds a new ServiceUrlsClass in code,
        /// and any other caption is passed to LoadServerEnvironment as a file name.
        /// </summary>
        private void ServerEnvironmentMenuitem_Click(object sender, EventArgs e)
        {
            MenuItem selectedMenuItem = (MenuItem)sender;
            if (selectedMenuItem.Text == "Production")
            {
                // override disk-based parameters whenever new service URLs object loaded
                ServiceUrls = new ServiceUrlsClass();
                // The new object gets the application version, and the profile stores the name the
                // object reports as its environment, not the menu caption.
                ServiceUrls.AppVersion = AppVersion;
                ActiveProfile.ServerEnvironment = ServiceUrls.EnvironmentName;
                                
                // AppMode then points the production URLs at one of two server sets. Any other
                // mode keeps the defaults of the new object.
                if (AppMode == "JALRELIA")
                    ServiceUrls.UseCNSBPProdServer();
                else if (AppMode == "CNSBPCAT")
                    ServiceUrls.UseCNSBPCatServer();
            }
            else
                LoadServerEnvironment(selectedMenuItem.Text);

            // start bw to get balance
            if (!AccountInfoWorker.IsBusy)
                AccountInfoWorker.RunWorkerAsync();

            // The IsBusy guard above avoids the exception RunWorkerAsync throws on a busy worker,
            // so a switch made while a balance query is still running does not start a second one.
            // The balance text is updated at once, without waiting for that asynchronous worker.
            UpdateBalanceText();
        }

        /// <summary>
        /// Loads the URL set for a named environment from
        /// AppDataDirectory\Environments\&lt;name&gt;.xml; for example, "Test" reads
        /// Environments\Test.xml. When the file is absent nothing changes, and ServiceUrls and the
        /// profile keep the previous environment.
        /// </summary>
        private void LoadServerEnvironment(string serverEnvironmentName)
        {
            string environmentsDirectory = Path.Combine(AppDataDirectory, "Environments");
            string serverEnvironmentPath = Path.Combine(environmentsDirectory, serverEnvironmentName + ".xml");
            if (File.Exists(serverEnvironmentPath))
            {
                // Loads into the existing ServiceUrls object, unlike the Production branch of the
                // click handler, which replaces it with a new one.
                ServiceUrls.LoadFromXml(serverEnvironmentPath);
                ServiceUrls.AppVersion = AppVersion;
                // The profile's environment name is recorded only after a successful load, using
                // the requested name.
                ActiveProfile.ServerEnvironment = serverEnvironmentName;

                // ignore SSL certificate errors
                string labelServerHost = GetUrlHost(ServiceUrls.LabelServerUrl);
                // Hosts of the five service URLs that are compared against the whitelist. An unset
                // or non-absolute URL contributes an empty string, which HostMatches never
                // accepts.
                string[] serviceHosts = new string[]
                {
                    labelServerHost,
                    GetUrlHost(ServiceUrls.AccountPagesUrl),
                    GetUrlHost(ServiceUrls.VersionControlUrl),
                    GetUrlHost(ServiceUrls.AccountInformationUrl),
                    GetUrlHost(ServiceUrls.HfpuFacilityFinderUrl)
                };

                // One whitelisted entry matching any of the service hosts is enough:
                // IgnoreSSLerrors is called once and the loop stops.
                List<string> whitelistedServerNames = GetWhitelistedServers();
                foreach (string whitelistedServer in whitelistedServerNames)
                {
                    bool foundServer = serviceHosts.Any(host => HostMatches(host, whitelistedServer));

                    if (foundServer)
                    {
                        ServiceUrls.IgnoreSSLerrors();
                        break;
                    }
                }

                // Separately from the whitelist, a fixed label-server address, or a fixed domain
                // or any of its subdomains on any service host, also leads to IgnoreSSLerrors.
                if (HostMatches(labelServerHost, "172.19.10.39")
                    || serviceHosts.Any(host => HostMatches(host, "dev.internal.example")))
                {
                    ServiceUrls.IgnoreSSLerrors();
                }
            }
        }

        private static string GetUrlHost(string url)
        {
            Uri uri;
            if (!string.IsNullOrEmpty(url) && Uri.TryCreate(url, UriKind.Absolute, out uri))
                return uri.Host;
            return string.Empty;
        }

        /// <summary>
        /// Case-insensitive test that accepts an exact host match or any subdomain of serverName.
        /// Whitespace and leading dots are stripped from serverName first, so ".example.com" and
        /// "example.com" behave alike. The dot added for the suffix test keeps "myexample.com" from
        /// matching "example.com", while "api.example.com" still matches. Empty input on either
        /// side, or a serverName made only of dots and spaces, returns false.
        /// </summary>
        private static bool HostMatches(string host, string serverName)
        {
            if (string.IsNullOrEmpty(host) || string.IsNullOrEmpty(serverName))
                return false;
            serverName = serverName.Trim().TrimStart('.');
            if (serverName.Length == 0)
                return false;
            return host.Equals(serverName, StringComparison.OrdinalIgnoreCase)
                || host.EndsWith("." + serverName, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Certificate-validation handler for the SSL library's connections. The whitelist is
        /// fetched again on every call, and the certificate is accepted as soon as the server name
        /// matches an entry under HostMatches. With no match the handler leaves the event
        /// untouched.
        /// </summary>
        public void Rebex_ValidatingCertificate(object sender, Rebex.Net.SslCertificateValidationEventArgs e)
        {
            List<string> whitelistedServerNames = GetWhitelistedServers();

            foreach (string whitelistedServer in whitelistedServerNames)
            {
                if (HostMatches(e.ServerName, whitelistedServer))
                {
                    e.Accept();
                    break;
                }
            }
        }

        /// <summary>
        /// Windows 7 reports NT version 6.1. The test uses &gt;=, so later versions such as 6.2 or
        /// 10.0 also return true, and Vista (6.0) returns false.
        /// </summary>
        public bool IsWin7()
        {
            return Environment.OSVersion.Version >= new Version(6, 1);
        }

        /// <summary>
        /// Loads up to three plugins by file name. For each non-empty plugin name in the profile,
        /// Plugins\&lt;name&gt;.dll is loaded, and the first type implementing IPluginInterface is
        /// created and initialized with the profile's Plugin Settings folder. A missing Plugins
        /// folder or DLL leaves that plugin null. Only the settings folder is passed in; no
        /// account, URL or proxy values are set.
        /// </summary>
        private void Load_Plugins()
        {
            // null each plugin first to prevent duplicates if data plugin changed in profile settings
            OrderLookupShipmentDataPlugin = null;
            BatchPrintShipmentDataPlugin = null;
            PostBackShipmentDataPlugin = null;

            // get directory with plugin dlls
            string pluginsDirectory = Path.Combine(Application.StartupPath, "Plugins");
            
            // if plugin directory exists
            if (Directory.Exists(pluginsDirectory))
            {
                // if order lookup plugin, load it
                if (ActiveProfile.OrderLookupShipmentDataPlugin.Length > 0)
                {
                    // The profile value is the DLL's base name; for example, "Foo" resolves to
                    // <startup folder>\Plugins\Foo.dll.
                    string dllPath = Path.Combine(pluginsDirectory, ActiveProfile.OrderLookupShipmentDataPlugin + ".dll");
                    if (File.Exists(dllPath))
                    {
                        Assembly asm = Assembly.LoadFile(dllPath);

                        foreach (Type type in asm.GetTypes())
                        {
                            // GetInterface matches by interface name. The first qualifying type is
                            // used, and the break after the try stops the type scan whether or not
                            // initialization succeeded.
                            Type theType = type.GetInterface("IPluginInterface");
                            if (theType != null)
                            {
                                OrderLookupShipmentDataPlugin = (IPluginInterface)Activator.CreateInstance(type);
                                try
                                {
                                    OrderLookupShipmentDataPlugin.InitializePlugin(AppDataDirectory + "\\Profiles\\" + ActiveProfile.ProfileSafeName + "\\Plugin Settings");
                                }
                                catch (Exception ex)
                                {
                                    // Restores the normal cursor so the error dialog is usable.
                                    // The inner exception's message is shown when it exists and is
                                    // non-empty, otherwise the outer one. The plugin object stays
                                    // assigned even though its initialization failed.
                                    Cursor.Current = Cursors.Default;

                                    DetailMessageBox msgBox = new DetailMessageBox("The settings for the Order Lookup plugin (" + ActiveProfile.OrderLookupShipmentDataPlugin + ") could not be loaded.", ex.InnerException != null && ex.InnerException.Message.Length > 0 ? ex.InnerException.Message : ex.Message, AppTitle);
                                    msgBox.Owner = this;
                                    msgBox.ShowDialog();
                                }
                                break;
                            }
                        }
                    }
                }


                // if batch print data plugin, load it
                if (ActiveProfile.BatchPrintShipmentDataPlugin.Length > 0)
                {
                    // Same steps as the order lookup block, applied to the batch print plugin
                    // named in the profile.
                    string dllPath = Path.Combine(pluginsDirectory, ActiveProfile.BatchPrintShipmentDataPlugin + ".dll");
                    if (File.Exists(dllPath))
                    {
                        Assembly asm = Assembly.LoadFile(dllPath);

                        foreach (Type type in asm.GetTypes())
                        {
                            Type theType = type.GetInterface("IPluginInterface");
                            if (theType != null)
                            {
                                BatchPrintShipmentDataPlugin = (IPluginInterface)Activator.CreateInstance(type);
                                try
                                {
                                    BatchPrintShipmentDataPlugin.InitializePlugin(AppDataDirectory + "\\Profiles\\" + ActiveProfile.ProfileSafeName + "\\Plugin Settings");
                                }
                                catch (Exception ex)
                                {
                                    Cursor.Current = Cursors.Default;

                                    DetailMessageBox msgBox = new DetailMessageBox("The settings for the Batch Print plugin (" + ActiveProfile.BatchPrintShipmentDataPlugin + ") could not be loaded.", ex.InnerException != null && ex.InnerException.Message.Length > 0 ? ex.InnerException.Message : ex.Message, AppTitle);
                                    msgBox.Owner = this;
                                    msgBox.ShowDialog();
                                }
                                break;
                            }
                        }
                    }
                }


                // if post back plugin, load it
                if (ActiveProfile.PostBackShipmentDataPlugin.Length > 0)
                {
                    // Same steps again for the post-back plugin named in the profile.
                    string dllPath = Path.Combine(pluginsDirectory, ActiveProfile.PostBackShipmentDataPlugin + ".dll");
                    if (File.Exists(dllPath))
                    {
                        Assembly asm = Assembly.LoadFile(dllPath);

                        foreach (Type type in asm.GetTypes())
                        {
                            Type theType = type.GetInterface("IPluginInterface");
                            if (theType != null)
                            {
                                PostBackShipmentDataPlugin = (IPluginInterface)Activator.CreateInstance(type);
                                try
                                {
                                    PostBackShipmentDataPlugin.InitializePlugin(AppDataDirectory + "\\Profiles\\" + ActiveProfile.ProfileSafeName + "\\Plugin Settings");
                                }
                                catch (Exception ex)
                                {
                                    Cursor.Current = Cursors.Default;

                                    DetailMessageBox msgBox = new DetailMessageBox("The settings for the post-back plugin (" + ActiveProfile.PostBackShipmentDataPlugin + ") could not be loaded.", ex.InnerException != null && ex.InnerException.Message.Length > 0 ? ex.InnerException.Message : ex.Message, AppTitle);
                                    msgBox.Owner = this;
                                    msgBox.ShowDialog();
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Picks plugins by the name each one returns from ToString() instead of by file name. For
        /// each configured role it lists every DLL in Plugins, creates an instance of every
        /// IPluginInterface type, and keeps the one whose ToString() equals the profile value.
        /// Before InitializePlugin runs, the chosen plugin is given the values that role uses, such
        /// as connection, account, URLs, title, settings path and proxy. A "Web Store" plugin is
        /// searched for on every call, whatever the profile says. All four plugin fields are
        /// cleared first, so a role with no match ends up null.
        /// </summary>
        private void Load_Plugins2()
        {
            // null each plugin first to prevent duplicates if data plugin changed in profile settings
            OrderLookupShipmentDataPlugin = null;
            BatchPrintShipmentDataPlugin = null;
            PostBackShipmentDataPlugin = null;
            WebStorePlugin = null;

            // get directory with plugin dlls
            string pluginsDirectory = Path.Combine(Application.StartupPath, "Plugins");


            // A profile still naming "ShipRequest" for order lookup or post-back is mapped to
            // "ShipTicket" before matching. The new value is written into ActiveProfile itself,
            // not just used for the lookup. The batch print value is not mapped.
            if (ActiveProfile.OrderLookupShipmentDataPlugin == "ShipRequest")
                ActiveProfile.OrderLookupShipmentDataPlugin = "ShipTicket";

            if (ActiveProfile.PostBackShipmentDataPlugin == "ShipRequest")
                ActiveProfile.PostBackShipmentDataPlugin = "ShipTicket";


            // if plugin directory exists
            if (Directory.Exists(pluginsDirectory))
            {
                // if order lookup plugin, load it
                if (ActiveProfile.OrderLookupShipmentDataPlugin.Length > 0 && ActiveProfile.OrderLookupShipmentDataPlugin != Helper.GetEnumDescription(ShippingDataInterfaceType.None))
                {
                    // The role is skipped when its name is empty or equals the description of
                    // ShippingDataInterfaceType.None. Every file in the folder is listed, and only
                    // names ending in .dll (in any case) that do not contain one fixed excluded
                    // name are tried.
                    string[] dlls = Directory.GetFiles(pluginsDirectory);
                    foreach (string dllPath in dlls)
                    {
                        if (dllPath.EndsWith(".dll", StringComparison.CurrentCultureIgnoreCase) && !dllPath.Contains("Trackerbird"))
                        {
                            Assembly asm = null;
                            try
                            {
                                // A file that cannot be loaded as an assembly is skipped instead
                                // of ending the scan.
                                asm = Assembly.LoadFile(dllPath);
                            }
                            catch
                            {
                                asm = null;
                            }

                            if (asm != null)
                            {
                                foreach (Type type in asm.GetTypes())
                                {
                                    // As in Load_Plugins, a type qualifies by having an interface
                                    // named IPluginInterface.
                                    Type theType = type.GetInterface("IPluginInterface");
                                    if (theType != null)
                                    {
                                        // Each qualifying type is created just to read its
                                        // ToString(). The instance is kept only when that text
                                        // equals the profile value exactly, with case counting.
                                        IPluginInterface p = (IPluginInterface)Activator.CreateInstance(type);
                                        if (p.ToString() == ActiveProfile.OrderLookupShipmentDataPlugin)
                                        {
                                            OrderLookupShipmentDataPlugin = p;
                                            // These values are placed on the plugin before
                                            // InitializePlugin below, so they are already set
                                            // while the plugin initializes.
                                            OrderLookupShipmentDataPlugin.DataConnectionName = ActiveProfile.OrderLookupPluginDataConnectionName;
                                            OrderLookupShipmentDataPlugin.DataConnectionID = ActiveProfile.OrderLookupPluginDataConnectionID;
                                            OrderLookupShipmentDataPlugin.AccountNumber = OutboundAccount.AccountNumber;
                                            OrderLookupShipmentDataPlugin.AccountPassword = OutboundAccount.WebPassword;
                                            OrderLookupShipmentDataPlugin.ServiceUrls = ServiceUrls;
                                            OrderLookupShipmentDataPlugin.AppTitle = AppTitle;
                                            // This is the profile folder itself. InitializePlugin
                                            // below receives its Plugin Settings subfolder.
                                            p.ActiveProfileSettingsPath = Path.Combine(Path.Combine(AppDataDirectory, "Profiles"), ActiveProfile.ProfileSafeName);

                                            // A proxy is passed only when the profile has a
                                            // non-empty HTTP proxy string; otherwise WebProxy is
                                            // left as the plugin has it.
                                            if (ActiveProfile.HttpProxy.Length > 0)
                                                OrderLookupShipmentDataPlugin.WebProxy = GetProxy();
                                            
                                            try
                                            {
                                                OrderLookupShipmentDataPlugin.InitializePlugin(AppDataDirectory + "\\Profiles\\" + ActiveProfile.ProfileSafeName + "\\Plugin Settings");
                                            }
                                            catch (Exception ex)
                                            {
                                                Cursor.Current = Cursors.Default;

                                                DetailMessageBox msgBox = new DetailMessageBox("The settings for the Order Lookup plugin (" + ActiveProfile.OrderLookupShipmentDataPlugin + ") could not be loaded.", ex.InnerException != null && ex.InnerException.Message.Length > 0 ? ex.InnerException.Message : ex.Message, AppTitle);
                                                msgBox.Owner = this;
                                                msgBox.ShowDialog();
                                            }
                                            // This break leaves only the type loop, and the file
                                            // loop goes on. A later DLL whose plugin reports the
                                            // same name would replace this one and be initialized
                                            // again.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }


                // if batch print data plugin, load it
                if (ActiveProfile.BatchPrintShipmentDataPlugin.Length > 0 && ActiveProfile.BatchPrintShipmentDataPlugin != Helper.GetEnumDescription(ShippingDataInterfaceType.None))
                {
                    // The Mark as Shipped button is shown whenever a batch print plugin is
                    // configured, even if no DLL matches. The info label is then centred in the
                    // gap between that button and the preferences button. For example, with button
                    // right 300, preferences left 700 and label width 200, Left = 300 + (700 - 300
                    // - 200) / 2 = 400.
                    MarkasShippedButton.Visible = true;
                    GridInfoLabel.Left = MarkasShippedButton.Right + (BatchPrintPreferencesButton.Left - MarkasShippedButton.Right - GridInfoLabel.Width) / 2;

                    string[] dlls = Directory.GetFiles(pluginsDirectory);
                    foreach (string dllPath in dlls)
                    {
                        if (dllPath.EndsWith(".dll", StringComparison.CurrentCultureIgnoreCase) && !dllPath.Contains("Trackerbird"))
                        {
                            Assembly asm = null;
                            try
                            {
                                asm = Assembly.LoadFile(dllPath);
                            }
                            catch
                            {
                                asm = null;
                            }

                            if (asm != null)
                            {
                                foreach (Type type in asm.GetTypes())
                                {
                                    Type theType = type.GetInterface("IPluginInterface");
                                    if (theType != null)
                                    {
                                        IPluginInterface p = (IPluginInterface)Activator.CreateInstance(type);
                                        if (p.ToString() == ActiveProfile.BatchPrintShipmentDataPlugin)
                                        {
                                            BatchPrintShipmentDataPlugin = p;
                                            BatchPrintShipmentDataPlugin.DataConnectionName = ActiveProfile.BatchPrintPluginDataConnectionName;
                                            BatchPrintShipmentDataPlugin.DataConnectionID = ActiveProfile.BatchPrintPluginDataConnectionID;
                                            BatchPrintShipmentDataPlugin.AccountNumber = OutboundAccount.AccountNumber;
                                            BatchPrintShipmentDataPlugin.AccountPassword = OutboundAccount.WebPassword;
                                            BatchPrintShipmentDataPlugin.ServiceUrls = ServiceUrls;
                                            BatchPrintShipmentDataPlugin.AppTitle = AppTitle;
                                            p.ActiveProfileSettingsPath = Path.Combine(Path.Combine(AppDataDirectory, "Profiles"), ActiveProfile.ProfileSafeName);

                                            if (ActiveProfile.HttpProxy.Length > 0)
                                                BatchPrintShipmentDataPlugin.WebProxy = GetProxy();

                                            try
                                            {
                                                BatchPrintShipmentDataPlugin.InitializePlugin(AppDataDirectory + "\\Profiles\\" + ActiveProfile.ProfileSafeName + "\\Plugin Settings");
                                            }
                                            catch (Exception ex)
                                            {
                                                Cursor.Current = Cursors.Default;

                                                DetailMessageBox msgBox = new DetailMessageBox("The settings for the Batch Print plugin (" + ActiveProfile.BatchPrintShipmentDataPlugin + ") could not be loaded.", ex.InnerException != null && ex.InnerException.Message.Length > 0 ? ex.InnerException.Message : ex.Message, AppTitle);
                                                msgBox.Owner = this;
                                                msgBox.ShowDialog();
                                            }
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Without a batch print plugin the button is hidden, and the label is centred
                    // between the Ship Together button and the preferences button instead. This
                    // layout change, like the rest of the block, runs only when the Plugins folder
                    // exists.
                    MarkasShippedButton.Visible = false;
                    GridInfoLabel.Left = ShipTogetherButton.Right + (BatchPrintPreferencesButton.Left - ShipTogetherButton.Right - GridInfoLabel.Width) / 2;
                }


                // if post back plugin, load it
                if (ActiveProfile.PostBackShipmentDataPlugin.Length > 0 && ActiveProfile.PostBackShipmentDataPlugin != Helper.GetEnumDescription(ShippingDataInterfaceType.None))
                {
                    // Same scan for the post-back role. Only ServiceUrls and the proxy are passed
                    // in; no data connection, account, title or settings path is set.
                    string[] dlls = Directory.GetFiles(pluginsDirectory);
                    foreach (string dllPath in dlls)
                    {
                        if (dllPath.EndsWith(".dll", StringComparison.CurrentCultureIgnoreCase) && !dllPath.Contains("Trackerbird"))
                        {
                            Assembly asm = null;
                            try
                            {
                                asm = Assembly.LoadFile(dllPath);
                            }
                            catch
                            {
                                asm = null;
                            }

                            if (asm != null)
                            {
                                foreach (Type type in asm.GetTypes())
                                {
                                    Type theType = type.GetInterface("IPluginInterface");
                                    if (theType != null)
                                    {
                                        IPluginInterface p = (IPluginInterface)Activator.CreateInstance(type);
                                        if (p.ToString() == ActiveProfile.PostBackShipmentDataPlugin)
                                        {
                                            PostBackShipmentDataPlugin = p;
                                            PostBackShipmentDataPlugin.ServiceUrls = ServiceUrls;
                                            
                                            // For the plugins with PluginID "ShipRequest" or
                                            // "ShipTicket", automatic post-back is set to true in
                                            // the active post-back options, whatever value they
                                            // held before.
                                            if (PostBackShipmentDataPlugin.PluginID == "ShipRequest" || PostBackShipmentDataPlugin.PluginID == "ShipTicket")
                                                ActiveProfilePostBackOptions.bAutoPostBack = true;

                                            if (ActiveProfile.HttpProxy.Length > 0)
                                                PostBackShipmentDataPlugin.WebProxy = GetProxy();

                                            try
                                            {
                                                PostBackShipmentDataPlugin.InitializePlugin(AppDataDirectory + "\\Profiles\\" + ActiveProfile.ProfileSafeName + "\\Plugin Settings");
                                            }
                                            catch (Exception ex)
                                            {
                                                Cursor.Current = Cursors.Default;

                                                DetailMessageBox msgBox = new DetailMessageBox("The settings for the post-back plugin (" + ActiveProfile.PostBackShipmentDataPlugin + ") could not be loaded.", ex.InnerException != null && ex.InnerException.Message.Length > 0 ? ex.InnerException.Message : ex.Message, AppTitle);
                                                msgBox.Owner = this;
                                                msgBox.ShowDialog();
                                            }
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }


                // if web store plugin, load it
                string[] files = Directory.GetFiles(pluginsDirectory);
                // Searches for the web store plugin whether or not the profile names one. A match
                // gets the account, URLs, title and settings path, and its failure dialog shows
                // the full exception text instead of a single message.
                foreach (string dllPath in files)
                {
                    if (dllPath.EndsWith(".dll", StringComparison.CurrentCultureIgnoreCase) && !dllPath.Contains("Trackerbird"))
                    {
                        Assembly asm = null;
                        try
                        {
                            asm = Assembly.LoadFile(dllPath);
                        }
                        catch
                        {
                            asm = null;
                        }

                        if (asm != null)
                        {
                            foreach (Type type in asm.GetTypes())
                            {
                                Type theType = type.GetInterface("IPluginInterface");
                                if (theType != null)
                                {
                                    IPluginInterface p = (IPluginInterface)Activator.CreateInstance(type);
                                    // The web store plugin is recognized only by its ToString()
                                    // being exactly "Web Store".
                                    if (p.ToString() == "Web Store")
                                    {
                                        WebStorePlugin = p;
                                        WebStorePlugin.AccountNumber = OutboundAccount.AccountNumber;
                                        WebStorePlugin.AccountPassword = OutboundAccount.WebPassword;
                                        WebStorePlugin.ServiceUrls = ServiceUrls;
                                        WebStorePlugin.AppTitle = AppTitle;
                                        WebStorePlugin.ActiveProfileSettingsPath = Path.Combine(Path.Combine(AppDataDirectory, "Profiles"), ActiveProfile.ProfileSafeName);

                                        if (ActiveProfile.HttpProxy.Length > 0)
                                            WebStorePlugin.WebProxy = GetProxy();

                                        try
                                        {
                                            WebStorePlugin.InitializePlugin(AppDataDirectory + "\\Profiles\\" + ActiveProfile.ProfileSafeName + "\\Plugin Settings");
                                        }
                                        catch (Exception ex)
                                        {
                                            Cursor.Current = Cursors.Default;

                                            DetailMessageBox msgBox = new DetailMessageBox("The settings for the web store post-back plugin could not be loaded.", ex.ToString(), AppTitle);
                                            msgBox.Owner = this;
                                            msgBox.ShowDialog();
                                        }
                                        break;
                                    }
                                }
                                // This check is inside the type loop. Once a web store plugin has
                                // been set, each later DLL is looked at only up to its first type
                                // before the loop is left; the file loop itself keeps running to
                                // the end of the list.
                                if (WebStorePlugin != null)
                                    break;
                            }
                        }
                    }
                }
            }
        }
    }
}
