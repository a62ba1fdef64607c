using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Quatalix.Rates;
using TalleRel.AddressBook;
using TalleRel.Common;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// The main window's load routine: reads the settings, opens the postage log and the address
    /// book, loads the active profile and starts the account check.
    /// </summary>
    public partial class Form1 : Form
    {
        [DllImport("user32.dll")]
        private static extern IntPtr SetClipboardViewer(IntPtr hWndNewViewer);

        // Where no clipboard viewer can be registered, the clipboard is polled and a change is
        // handed to WndProc as the message a viewer receives.
        private Timer clipboardPollTimer;
        private string lastClipboardText;

        private void Form1_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            OutboundAccount = new PostageAccount();
            ReturnLabelAccount = new PostageAccount();
            orderLookUpRecord = new OrderRecord();
            orderLookUpRecord.RecordType = OrderRecordType.Normal;

            // The mode comes from AppSettings.xml beside the program; the label server mode is the
            // default.
            AppMode = CheckAppSetting("AppMode");
            if (AppMode.Length == 0)
                AppMode = "ELS";

            foreach (string folder in new[] { "Profiles", "Source Data Maps", "Batch Print Data Maps", "Post-Back Data Maps", "Customs Data Maps" })
                Directory.CreateDirectory(Path.Combine(AppDataDirectory, folder));

            GetDAZzleDirectoryPaths();
            ImportShopGoodwillSettings();
            CleanUpDataMaps();

            tbClass = new Trackerbird_4_0_1.TBClass();

            string emsAccountsFile = Path.Combine(AppDataDirectory, "EMS Accounts.xml");
            if (File.Exists(emsAccountsFile))
            {
                try
                {
                    using (TextReader reader = new StreamReader(emsAccountsFile))
                        EmsMigratedAcctList = (List<EmsMigratedAcctClass>)new XmlSerializer(EmsMigratedAcctList.GetType()).Deserialize(reader);
                }
                catch
                {
                }
            }

            // A log made by this version has the current columns; a log of an earlier version,
            // which wrote its settings file beside it, has its columns brought up to date once.
            string logFile = Path.Combine(AppDataDirectory, "TRANSACTIONLOG.FDB");
            bool existingLog = File.Exists(logFile) && File.Exists(Path.Combine(AppDataDirectory, "Settings.xml"));
            PostageLog = new PostageLogClass(logFile);
            PostageLog.Connect();
            if (existingLog && !GetPostageLogAcctBalanceUpdateStatus())
                PostageLog.UpdateAcctBalanceColumn();
            if (existingLog && !GetPostageLogReturnLabelTypeUpdateStatus())
                PostageLog.UpdateReturnLabelTypeColumn();
            if (existingLog && !GetPostageLogCodAmountUpdateStatus())
                PostageLog.UpdateCodAmountColumn();
            // The postage log tab shows the log, and each printed label is added to it.
            RefreshPostageLogData();

            AddressBook = new AddressDatabaseClass();
            AddressBook.Connect(Path.Combine(AppDataDirectory, "ADDRESSBOOK.FDB").Replace('\\', Path.DirectorySeparatorChar));
            SetUpAddressBookColumns();
            LoadAddressBooks();

            // The rating engine prices from the country file of the last account check; a first
            // start gets it from that check.
            RateDll.InitializeRE2015();
            string countryFile = Path.Combine(AppDataDirectory, "country.dat");
            if (File.Exists(countryFile))
                RateDll.LoadCountryFileAtPath(new StringBuilder(countryFile));
            LoadCountryList();
            CountryCB.DataSource = CountryListArray;

            Point location = Location;
            Size size = Size;
            GetStartPositionAndSize(ref location, ref size);
            if (size.Width > 0 && size.Height > 0)
            {
                Location = location;
                Size = size;
            }

            // One Server Environment menu item for each environment file beside Production
            string environmentsFolder = Path.Combine(AppDataDirectory, "Environments");
            if (Directory.Exists(environmentsFolder))
            {
                foreach (string environmentFile in Directory.GetFiles(environmentsFolder, "*.xml"))
                    ServerEnvironmentMenuItem.MenuItems.Add(Path.GetFileNameWithoutExtension(environmentFile), ServerEnvironmentMenuitem_Click);
            }

            // Filling the profile lists switches no profile: the active one is switched to below
            bProfileCbIndexChange = false;
            PopulateProfileComboBox();
            if (ProfilesCollection.Count == 0)
            {
                // A first start makes the first profile, with the profile's defaults
                string safeName = CreateProfileSafeName();
                string profileFolder = Path.Combine(Path.Combine(AppDataDirectory, "Profiles"), safeName);
                Directory.CreateDirectory(profileFolder);
                LoadGalaxyProfile(safeName);
                ActiveProfile.ProfileName = "Default";
                ActiveProfile.ProfileSafeName = safeName;
                ActiveProfile.ServerEnvironment = CheckAppSetting("ServerEnvironment");
                Galaxy_Profile.WriteXml(Path.Combine(profileFolder, "Settings.xml"), System.Data.XmlWriteMode.IgnoreSchema);
                // and its post-back and customs options, as a new profile has them
                LoadPostBackOptions(safeName);
                SaveGalaxyProfilePostBackOptions();
                LoadCustomsOptions(safeName);
                SaveGalaxyProfileCustomsOptions();
                PopulateProfileComboBox();
            }
            string profileName = GetActiveGalaxyProfileName();
            if (profileName.Length == 0)
            {
                foreach (GsProfile profile in ProfilesCollection)
                {
                    profileName = profile.ProfileName;
                    break;
                }
            }
            // Switching reads the outgoing profile's account: at the start there is none yet
            if (ActiveProfile == null)
                ActiveProfile = Galaxy_Profile.Fields.NewFieldsRow();
            SwitchProfile(profileName);
            bProfileCbIndexChange = true;

            if (AppMode == "CNSBP" || AppMode == "CNSBPCAT")
            {
                SetCNSBPdefaultMailClasses();
                ManifestReminderTimer.Start();
            }

            if (UsingDazzleMode())
            {
                InitializeDefaultLayouts(string.Empty);
                CheckDAZzleSenderInfo();
                XMLPrintWatcher.Path = AppDataDirectory;
                XMLPrintWatcher.EnableRaisingEvents = true;
            }

            AnalyticsReportAppStart();

            try
            {
                SetClipboardViewer(Handle);
            }
            catch (Exception)
            {
                clipboardPollTimer = new Timer();
                clipboardPollTimer.Interval = 500;
                clipboardPollTimer.Tick += ClipboardPollTimer_Tick;
                clipboardPollTimer.Start();
            }

            initialize_done = true;
            bAppStarting = false;

            CheckUspsPriceTimer.Start();
            WebStorePostbackStatusCheckTimer.Start();
            if (!AccountInfoWorker.IsBusy)
                AccountInfoWorker.RunWorkerAsync();

            Cursor.Current = Cursors.Default;
        }

        private void ClipboardPollTimer_Tick(object sender, EventArgs e)
        {
            string text = Clipboard.ContainsText() ? Clipboard.GetText() : null;
            if (text == lastClipboardText)
                return;

            bool first = lastClipboardText == null && text != null && !initialize_done;
            lastClipboardText = text;
            if (!first)
            {
                Message m = Message.Create(Handle, 0x0308, IntPtr.Zero, IntPtr.Zero);
                WndProc(ref m);
            }
        }
    }
}
