using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Quatalix.Galaxy;
using Xunit;

namespace Galaxy.Tests
{
    // The program runs in an application domain of its own, but its rating engine and its
    // single-instance mutex belong to the process, so these tests run alone.
    [CollectionDefinition("Program start", DisableParallelization = true)]
    public class ProgramStartCollection
    {
    }

    [Collection("Program start")]
    public class ProgramStartTests
    {
        /// <summary>What the started program showed, handed back from its application domain.</summary>
        [Serializable]
        public class StartResult
        {
            public bool Finished, Loaded, SecondInstanceReturned, SecondProcessEnded, PrintEnabled;
            public int PostageLogRows;
            public string ProfileName, ProfileComboText, StatusText, OpenWindows, PostageText, Address, MailClass, ReferenceId2, EnabledBoxes;
            public double LoadSeconds;
            public List<string> Errors = new List<string>(), Dialogs = new List<string>(), LabelDialogs = new List<string>();
            // each label request as the program cached it, and the postage log's rows (order number | type | outbound or return)
            public List<string> Requests = new List<string>(), LoggedRows = new List<string>();
        }

        /// <summary>
        /// Watches the program from inside its application domain: a timer on the thread that runs
        /// Program.Main looks at the main window once its load and account check are done, starts
        /// the program a second time, and closes it.
        /// </summary>
        public class ProgramWatch : MarshalByRefObject
        {
            private readonly StartResult Result = new StartResult();
            private readonly Stopwatch watch = new Stopwatch();
            private string job;
            private bool busy;

            public StartResult GetResult() => Result;

            // What a user does once the window is up: "label", "lookup", "dblookup", "options", "batch",
            // "preferences", or "passphrase" (a new Pass Phrase for the expired one, in the dialog the start opens)
            public void Do(string userJob) => job = userJob;

            private static T Find<T>(Form1 form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

            private static MailClass PriorityMail(ComboBox mailClasses) => mailClasses.Items.Cast<MailClass>().First(m => m.MailService == TalleRel.Common.MailService.PriorityMail);

            private static void EnterAddress(Form1 form, string nameAndStreet, string city, string state, string zip)
            {
                Find<TextBox>(form, "AddressTB").Text = nameAndStreet.Replace("|", Environment.NewLine);
                Find<TextBox>(form, "CityTB").Text = city;
                Find<TextBox>(form, "StateTB").Text = state;
                Find<TextBox>(form, "ZipCodeTB").Text = zip;
            }

            // prints the label, and keeps what the program sent and logged
            private void Print(Form1 form)
            {
                Find<Button>(form, "PrintButton").PerformClick();
                Keep(form);
            }

            private void Keep(Form1 form)
            {
                string request = Path.Combine(Form1.AppDataDirectory, "ELS Label Request.xml");
                Result.Requests.Add(File.Exists(request) ? File.ReadAllText(request) : string.Empty);
                Result.LoggedRows = Find<DataGridView>(form, "PostageLogDataGridView").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                    .Select(r => r.Cells["REFERENCE_ID1"].Value + " | " + r.Cells["MAILCLASS"].Value + " | " + r.Cells["OUT_RETURN"].Value).ToList();
            }

            // enters an address, verifies it and prints its label
            private void EnterVerifyAndPrint(Form1 form)
            {
                EnterAddress(form, "John Doe|1000 4th Ave", "Seattle", "WA", "98101");
                Find<Button>(form, "VerifyAddressBtn").PerformClick();
                // the mail class a new profile starts with
                Result.MailClass = Find<ComboBox>(form, "MailClassCB").Text;
                Result.PostageText = Find<Label>(form, "PostageLabel").Text;
                Button print = Find<Button>(form, "PrintButton");
                Result.PrintEnabled = print.Enabled;
                print.PerformClick();
                Result.PostageLogRows = Find<DataGridView>(form, "PostageLogDataGridView").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow);
            }

            // looks a ticket up through the order lookup plug-in and prints its label
            private void LookUpAndPrint(Form1 form)
            {
                // typed into the order number box, which has the focus, and Retrieve Order pressed
                form.ActiveControl = Find<TextBox>(form, "OrderNumberTB");
                form.ActiveControl.Text = "T-5001";
                Find<Button>(form, "ProcessButton").PerformClick();
                Result.Address = Find<TextBox>(form, "AddressTB").Text.Trim().Replace("\r", "") + "|" + Find<TextBox>(form, "CityTB").Text;
                ComboBox mailClass = Find<ComboBox>(form, "MailClassCB");
                mailClass.SelectedItem = PriorityMail(mailClass);
                Find<Button>(form, "PrintButton").PerformClick();
                // then a ticket the service does not have
                form.ActiveControl.Text = "T-9999";
                Find<Button>(form, "ProcessButton").PerformClick();
            }

            // with Priority Mail chosen, looks an order up in the order database and prints it by
            // scanning the "print" command into the order number box
            private void LookUpInTheDatabaseAndScanPrint(Form1 form)
            {
                ComboBox mailClass = Find<ComboBox>(form, "MailClassCB");
                mailClass.SelectedItem = PriorityMail(mailClass);
                Action<string> scan = text =>
                {
                    form.ActiveControl = Find<TextBox>(form, "OrderNumberTB");
                    form.ActiveControl.Text = text;
                    Find<Button>(form, "ProcessButton").PerformClick();
                };
                scan("H1-1001");
                Result.MailClass = mailClass.Text;
                Result.ReferenceId2 = Find<TextBox>(form, "ReferenceID2TB").Text;
                scan("print");
                Keep(form);
            }

            // the main window's options, each on a label: Reply Postage with Open and Distribute (its
            // options in their dialog) and Special Contents (lithium batteries, in its dialog);
            // Hazardous Materials (in its dialog); and Canada, whose customs lines are the profile's
            // saved ones
            private void TickOptionsAndPrint(Form1 form)
            {
                ComboBox mailClass = Find<ComboBox>(form, "MailClassCB");
                CheckBox reply = Find<CheckBox>(form, "ReplyPostageChkB"), openAndDistribute = Find<CheckBox>(form, "OpenAndDistributeCB");
                foreach (string links in new[] { "SpecialContentsLinkLabel OpenAndDistributeOptionsLinkLabel", "DHLHazMatLinkLabel" })
                {
                    EnterAddress(form, "John Doe|1000 4th Ave", "Seattle", "WA", "98101");
                    Find<Button>(form, "VerifyAddressBtn").PerformClick();
                    mailClass.SelectedItem = PriorityMail(mailClass);
                    reply.Checked = openAndDistribute.Checked = links.StartsWith("SpecialContents");
                    foreach (string link in links.Split(' '))
                    {
                        LinkLabel options = Find<LinkLabel>(form, link);
                        typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                            .Invoke(options, new object[] { new LinkLabelLinkClickedEventArgs(options.Links[0]) });
                    }
                    Print(form);
                }
                ComboBox country = Find<ComboBox>(form, "CountryCB");
                country.SelectedIndex = country.FindStringExact("CANADA");
                EnterAddress(form, "Jean Tremblay|100 Rue Principale", "Montreal", "QC", "H2X 1Y4");
                mailClass.SelectedItem = mailClass.Items.Cast<MailClass>().First(m => m.MailService == TalleRel.Common.MailService.PriorityMailInternational);
                ComboBox weight = Find<ComboBox>(form, "WeightCB");
                weight.SelectedIndex = weight.FindStringExact("3 lb");
                Find<TextBox>(form, "ValueTB").Text = "29.50";
                Print(form);
            }

            // retrieves the web store's orders on the Batch Print tab, verifies them and prints them
            // in the mail classes the store gives
            private void RetrieveVerifyAndBatchPrint(Form1 form)
            {
                Find<TabControl>(form, "MainTabControl").SelectedTab = Find<TabPage>(form, "tabBatchPrintPage");
                Find<Button>(form, "BatchPrintRetrieveButton").PerformClick();
                var grid = Find<Xceed.Grid.GridControl>(form, "OrdersGrid");
                foreach (Xceed.Grid.DataRow row in grid.DataRows)
                    row.IsSelected = true;
                Find<Button>(form, "VerifyAddressButton").PerformClick();
                Find<Button>(form, "BatchPrintButton").PerformClick();
            }

            public void Begin(string appDataDirectory)
            {
                Form1.AppDataDirectory = appDataDirectory;
                Application.ThreadException += (s, e) => Result.Errors.Add(e.Exception.ToString());
                watch.Start();
                System.ComponentModel.BackgroundWorker postback = null;
                bool postbackChecked = false;
                // A dialog waits for a user: note what it says and dismiss it (a timer of its own, as a
                // timer's tick does not come again while a dialog opened in it waits)
                var dialogs = new System.Windows.Forms.Timer { Interval = 20 };
                dialogs.Tick += (s, e) =>
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    {
                        if (job == "options" && (dialog is SpecialContentsForm || dialog is DHLeCommHazMatForm || dialog is OpenAndDistributeOptionsForm))
                        {
                            if (dialog is SpecialContentsForm)
                                ((RadioButton)dialog.Controls.Find("LithiumRB", true).Single()).Checked = true;
                            else if (dialog is OpenAndDistributeOptionsForm)
                            {
                                foreach (string[] choice in new[] { new[] { "ContainerCB", "Full Tray Box" }, new[] { "MailClassEnclosedCB", "Package Services - Parcel Select" }, new[] { "MailpieceEnclosedCB", "Flats" } })
                                {
                                    var list = (ComboBox)dialog.Controls.Find(choice[0], true).Single();
                                    list.SelectedIndex = list.FindStringExact(choice[1]);
                                }
                            }
                            else
                            {
                                dialog.Controls.Find("HazMatCodeTB", true).Single().Text = "UN3481";
                                dialog.Controls.Find("HazMatPhoneTB", true).Single().Text = "2065550100";
                            }
                            ((Button)dialog.Controls.Find("OkButton", true).Single()).PerformClick();
                            continue;
                        }
                        if (job == "preferences" && dialog is Setup)
                        {
                            Result.EnabledBoxes = string.Join(" ", new[] { "IntlFirstClassLetterCB", "IntlFirstClassFlatCB", "IntlFirstClassCB" }
                                .Where(box => dialog.Controls.Find(box, true).Single().Enabled));
                            dialog.DialogResult = DialogResult.Cancel;
                            continue;
                        }
                        if (job == "passphrase" && dialog is ElsChangePassPhraseForm)
                        {
                            foreach (string box in new[] { "NewPassPhraseTB", "ConfirmPassPhraseTB" })
                                dialog.Controls.Find(box, true).Single().Text = "new river phrase";
                            ((Button)dialog.Controls.Find("OkButton", true).Single()).PerformClick();
                            continue;
                        }
                        (busy ? Result.LabelDialogs : Result.Dialogs).Add(Describe(dialog));
                        dialog.DialogResult = DialogResult.Cancel;
                    }
                };
                dialogs.Start();
                var timer = new System.Windows.Forms.Timer { Interval = 20 };
                timer.Tick += (s, e) =>
                {
                    Form1 form = Application.OpenForms.OfType<Form1>().FirstOrDefault();
                    if (form == null || busy)
                        return;
                    ToolStripItem status = form.Controls.OfType<StatusStrip>().SelectMany(b => b.Items.Cast<ToolStripItem>()).First(i => i.Name == "MainStatusLBL2");
                    // The account check ends by starting the web store post-back check: closed once that is back
                    if (postback == null)
                    {
                        postback = (System.ComponentModel.BackgroundWorker)typeof(Form1).GetField("WebStorePostbackStatusWorker", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
                        postback.RunWorkerCompleted += (o, a) => postbackChecked = true;
                    }
                    if (!(form.initialize_done && status.Text.StartsWith("Account balance") && postbackChecked) && Result.Errors.Count == 0 && watch.Elapsed < TimeSpan.FromSeconds(20))
                        return;
                    timer.Stop();
                    Result.LoadSeconds = watch.Elapsed.TotalSeconds;
                    Result.Loaded = form.initialize_done;
                    Result.ProfileName = Form1.ActiveProfile?.ProfileName;
                    Result.ProfileComboText = form.Controls.Find("ProfileCB", true).Single().Text;
                    Result.StatusText = status.Text;
                    if (job != null && job != "passphrase" && Result.Errors.Count == 0)
                    {
                        busy = true;
                        if (job == "label")
                            EnterVerifyAndPrint(form);
                        else if (job == "lookup")
                            LookUpAndPrint(form);
                        else if (job == "dblookup")
                            LookUpInTheDatabaseAndScanPrint(form);
                        else if (job == "options")
                            TickOptionsAndPrint(form);
                        else if (job == "preferences")
                            ((MenuItem)typeof(Form1).GetField("PreferencesMenuItem", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form)).PerformClick();
                        else
                            RetrieveVerifyAndBatchPrint(form);
                        busy = false;
                    }

                    var second = new Thread(() => new SingleInstanceApplication().Run(new string[0]));
                    second.SetApartmentState(ApartmentState.STA);
                    second.Start();
                    Result.SecondInstanceReturned = second.Join(TimeSpan.FromSeconds(10));
                    // and in a process of its own
                    Process process = Process.Start(new ProcessStartInfo(typeof(Form1).Assembly.Location) { UseShellExecute = false });
                    Result.SecondProcessEnded = process.WaitForExit(10000) && process.ExitCode == 0;
                    if (!process.HasExited)
                        process.Kill();
                    form.Close();
                    // A window left half loaded may refuse to close
                    if (!form.IsDisposed)
                        Application.ExitThread();
                };
                timer.Start();
            }

            // A window that stopped the program: what it says, and closed
            public void CloseWindows()
            {
                Result.OpenWindows = string.Join("\n", Application.OpenForms.Cast<Form>().Where(f => !(f is Form1)).Select(Describe));
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    f.BeginInvoke((Action)(() => { if (f.Modal) f.DialogResult = DialogResult.Cancel; else Application.ExitThread(); }));
            }

            private static string Describe(Form form)
            {
                var texts = new List<string> { form.GetType().Name + " '" + form.Text + "'" };
                // Mono's message box draws its text itself
                object message = form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(form);
                if (message != null) texts.Add(message.ToString());
                var controls = new Stack<Control>(form.Controls.Cast<Control>());
                while (controls.Count > 0)
                {
                    Control c = controls.Pop();
                    if (!(c is Button) && c.Text.Length > 0) texts.Add(c.Text);
                    foreach (Control child in c.Controls) controls.Push(child);
                }
                return string.Join(" | ", texts);
            }
        }

        // The data folder as the program leaves it: an environment file for the stand-in on the
        // port, a profile with the stand-in's sample account, and the settings naming it as current.
        private static string WriteDataFolder(string dir, int port, string userJob = null)
        {
            string appData = Path.Combine(dir, "ApplicationData");
            Directory.CreateDirectory(Path.Combine(appData, "Environments"));
            File.WriteAllText(Path.Combine(appData, "Environments/Local.xml"),
                File.ReadAllText(Path.Combine(StandInServer.Root, "001_QuatalixGalaxy/Environments/Local.xml")).Replace("127.0.0.1:8085", "127.0.0.1:" + port));

            string profileFolder = Path.Combine(appData, "Profiles/Profile 001");
            Directory.CreateDirectory(profileFolder);
            DataSet profile = new GalaxyProfile();
            DataRow row = profile.Tables["Fields"].NewRow();
            row["ProfileName"] = "Shipping Desk";
            row["ProfileSafeName"] = "Profile 001";
            row["ElsAccountNumber"] = "2500000";
            row["ElsPassPhrase"] = "test pass phrase";
            row["ElsPOZipCode"] = "10001";
            row["ServerEnvironment"] = "Local";
            if (userJob != null)
            {
                // the PDF printer that the README sets up, and labels that are paid for
                row["ElsPrinterName"] = "PDF";
                row["bTestPrint"] = false;
            }
            if (userJob == "batch")
            {
                // the stand-in's web store as the batch print source
                row["BatchPrintDataSourceType"] = row["BatchPrintShipmentDataPlugin"] = "Web Store";
                row["BatchPrintPluginDataConnectionName"] = "Test Shop";
                row["BatchPrintPluginDataConnectionID"] = "101";
            }
            if (userJob == "lookup")
            {
                // ShipTicket, at the stand-in, as the order lookup and post-back source
                row["OrderLookupDataSourceType"] = row["OrderLookupShipmentDataPlugin"] = row["PostBackShipmentDataPlugin"] = "ShipTicket";
                string plugin = Path.Combine(profileFolder, "Plugin Settings/ShipTicket");
                Directory.CreateDirectory(plugin);
                File.WriteAllText(Path.Combine(plugin, "ShipTicket.xml"), "<ShipRequestSettings xmlns=\"http://tempuri.org/ShipRequestSettings.xsd\"><Fields>"
                    + "<OrganizationID>ORG-1</OrganizationID><UseSenderReturnAddress>true</UseSenderReturnAddress><UseSenderEmailAddress>false</UseSenderEmailAddress></Fields></ShipRequestSettings>");
            }
            if (userJob == "dblookup")
            {
                // the order lookup map on the table of an order database, an ODBC data source
                row["SourceDSN"] = "GalaxyLookupShop";
                string database = Path.Combine(dir, "shop.db");
                File.WriteAllText(Path.Combine(dir, "odbc.ini"), "[GalaxyLookupShop]\nDriver=SQLite3\nDatabase=" + database + "\n");
                Environment.SetEnvironmentVariable("ODBCINI", Path.Combine(dir, "odbc.ini"));
                using (var shop = new System.Data.Odbc.OdbcConnection("DSN=GalaxyLookupShop"))
                {
                    shop.Open();
                    foreach (string sql in new[] {
                        "CREATE TABLE orders (order_no TEXT, name TEXT, street TEXT, town TEXT, st TEXT, zip TEXT, weight REAL, patient TEXT)",
                        "INSERT INTO orders VALUES ('H1-1001', 'Carol Diaz', '742 Evergreen Ter', 'Denver', 'CO', '80202', 20, 'P-77')" })
                        new System.Data.Odbc.OdbcCommand(sql, shop).ExecuteNonQuery();
                }
                string map = Path.Combine(appData, "Source Data Maps/Data Map 001");
                Directory.CreateDirectory(map);
                File.WriteAllText(Path.Combine(map, "Data Map.xml"), "<Source_Map_DataSet xmlns=\"http://tempuri.org/Source_Map_DataSet.xsd\"><MapFields>"
                    + "<Name>GalaxyLookupShop</Name><Type>ODBC</Type><DbConnectionString>DSN=GalaxyLookupShop</DbConnectionString><DbTable>orders</DbTable>"
                    + "<ReferenceID>orders:order_no</ReferenceID><ReferenceID2>orders:patient</ReferenceID2><LastName>orders:name</LastName><Address1>orders:street</Address1>"
                    + "<City>orders:town</City><State>orders:st</State><ZipCode>orders:zip</ZipCode><Weight>orders:weight</Weight></MapFields></Source_Map_DataSet>");
            }
            if (userJob == "options")
            {
                // the return address that a reply label goes to, and three saved customs lines
                row["ElsFromName"] = "Quatalix Shop";
                row["ElsReturnAddress1"] = "500 W 33rd St";
                row["ElsFromCity"] = "New York";
                row["ElsFromState"] = "NY";
                row["ElsFromPostalCode"] = "10001";
                Directory.CreateDirectory(Path.Combine(profileFolder, "Customs Options"));
                File.WriteAllText(Path.Combine(profileFolder, "Customs Options/Settings.xml"), "<Customs_Options xmlns=\"http://tempuri.org/Customs_Options.xsd\"><Fields>"
                    + "<ContentsType>MERCHANDISE</ContentsType><bSaveCustomsData>true</bSaveCustomsData>"
                    + "<CustomsQty1>2</CustomsQty1><CustomsDesc1>Paperback novel</CustomsDesc1><CustomsWeight1>12</CustomsWeight1><CustomsValue1>15.00</CustomsValue1><CustomsCountry1>UNITED STATES</CustomsCountry1>"
                    + "<CustomsQty2>1</CustomsQty2><CustomsDesc2>Ceramic coffee mug</CustomsDesc2><CustomsWeight2>10</CustomsWeight2><CustomsValue2>9.50</CustomsValue2><CustomsCountry2>MEXICO</CustomsCountry2>"
                    + "<CustomsQty3>0</CustomsQty3><CustomsDesc3>Wool scarf</CustomsDesc3><CustomsWeight3>4</CustomsWeight3><CustomsValue3>5.00</CustomsValue3></Fields></Customs_Options>");
            }
            profile.Tables["Fields"].Rows.Add(row);
            profile.WriteXml(Path.Combine(profileFolder, "Settings.xml"), XmlWriteMode.IgnoreSchema);

            DataSet settings = new GalaxySettings();
            DataRow settingsRow = settings.Tables["Fields"].NewRow();
            settingsRow["CurrentProfileName"] = "Shipping Desk";
            // The user has already dismissed the price-change notice that a start shows until then
            settingsRow["Jan2020ReminderDismissed"] = true;
            settings.Tables["Fields"].Rows.Add(settingsRow);
            settings.WriteXml(Path.Combine(appData, "Settings.xml"), XmlWriteMode.IgnoreSchema);
            return appData;
        }

        // One run of the program, from start to close: Quatalix.Galaxy.exe's Main run on an STA
        // thread in an application domain of its own, with the program's configuration file. (In
        // the test host's domain System.Web is loaded; the Firebird client, finding it, starts the
        // web runtime, whose configuration then knows only the entry program's settings, so the
        // second database opened would miss FirebirdClientLibrary.)
        private static StartResult RunProgram(string appData, string userJob = null)
        {
            string bin = Path.GetDirectoryName(typeof(ProgramStartTests).Assembly.Location);
            string exe = Path.Combine(bin, "Quatalix.Galaxy.exe");
            AppDomain domain = AppDomain.CreateDomain("Quatalix.Galaxy", null, new AppDomainSetup
            {
                ApplicationBase = bin,
                ConfigurationFile = exe + ".config",
            });
            try
            {
                var watch = (ProgramWatch)domain.CreateInstanceAndUnwrap(typeof(ProgramWatch).Assembly.FullName, typeof(ProgramWatch).FullName);
                watch.Do(userJob);
                var main = new Thread(() =>
                {
                    watch.Begin(appData);
                    domain.ExecuteAssembly(exe, new string[0]);
                });
                main.SetApartmentState(ApartmentState.STA);
                main.Start();
                bool finished = main.Join(TimeSpan.FromSeconds(40));
                if (!finished)
                {
                    watch.CloseWindows();
                    main.Join(TimeSpan.FromSeconds(10));
                }
                StartResult result = watch.GetResult();
                result.Finished = finished;
                return result;
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        private static void AssertStarted(StartResult result, List<string> serverLog)
        {
            string log;
            lock (serverLog) log = string.Join("\n", serverLog);
            Assert.True(result.Finished, "the program did not end; open windows:\n" + result.OpenWindows + "\nerrors:\n" + string.Join("\n", result.Errors));
            Assert.True(result.Dialogs.Count == 0, "dialogs shown:\n" + string.Join("\n", result.Dialogs));
            Assert.True(result.Errors.Count == 0, string.Join("\n", result.Errors) + "\nserver:\n" + log);
            Assert.True(result.Loaded);
            Assert.Equal("Shipping Desk", result.ProfileName);
            Assert.Equal("Shipping Desk", result.ProfileComboText);
            // The account check reached the stand-in: the sample account's balance
            Assert.Equal("Account balance: $100.00", result.StatusText);
            Assert.Contains("POST /LabelService/EwsLabelService.asmx", log);
        }

        [Fact]
        public void StartingTheProgramLoadsTheActiveProfileAndChecksItsAccount()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            try
            {
                using (var server = new StandInServer("ServiceStandIn", StandInServer.CopySampleData("ServiceStandIn", Path.Combine(dir, "serverdata"))))
                {
                    string appData = WriteDataFolder(dir, server.Port);
                    StartResult result = RunProgram(appData);
                    AssertStarted(result, server.Output);
                    Assert.True(result.SecondInstanceReturned);
                    Assert.True(result.SecondProcessEnded);

                    // Closing saved the settings, naming the profile as current, and the profile
                    DataSet saved = new GalaxySettings();
                    saved.ReadXml(Path.Combine(appData, "Settings1.xml"), XmlReadMode.IgnoreSchema);
                    Assert.Equal("Shipping Desk", saved.Tables["Fields"].Rows[0]["CurrentProfileName"]);
                    DataSet savedProfile = new GalaxyProfile();
                    savedProfile.ReadXml(Path.Combine(appData, "Profiles/Profile 001/Settings.xml"), XmlReadMode.IgnoreSchema);
                    Assert.Equal("2500000", savedProfile.Tables["Fields"].Rows[0]["ElsReturnLabelAccountNumber"]);
                    // and its post-back options, which the profile had no file of
                    Assert.True(File.Exists(Path.Combine(appData, "Profiles/Profile 001/Post-Back Options/Settings.xml")));
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void TheProgramStartsAgainOverThePostageLogAndSettingsItLeft()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            try
            {
                using (var server = new StandInServer("ServiceStandIn", StandInServer.CopySampleData("ServiceStandIn", Path.Combine(dir, "serverdata"))))
                {
                    string appData = WriteDataFolder(dir, server.Port);
                    AssertStarted(RunProgram(appData), server.Output);
                    Assert.True(File.Exists(Path.Combine(appData, "TRANSACTIONLOG.FDB")));

                    // The second start opens the postage log and address book the first one made, and
                    // reads the settings it saved
                    AssertStarted(RunProgram(appData), server.Output);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        // A user's job in the started program, against the stand-in: what the program showed, and
        // the stand-in's state after it (none for "preferences", which changes nothing there)
        private static StartResult RunUserJob(string userJob, out XDocument state)
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            try
            {
                string serverData = StandInServer.CopySampleData("ServiceStandIn", Path.Combine(dir, "serverdata"));
                string accounts = Path.Combine(serverData, "accounts.xml");
                if (userJob == "passphrase")
                    File.WriteAllText(accounts, File.ReadAllText(accounts).Replace("AccountID=\"2500000\"", "AccountID=\"2500000\" PassPhraseExpired=\"true\""));
                // a reseller's retail account, with First-Class Mail International among its classes
                else if (userJob == "preferences")
                    File.WriteAllText(accounts, File.ReadAllText(accounts).Replace("AccountID=\"2500000\"", "AccountID=\"2500000\" MeterKind=\"Retail\" Reseller=\"Sample Reseller\" ResellerMailClasses=\"First PriorityMail FirstClassMailInternational\""));
                using (var server = new StandInServer("ServiceStandIn", serverData))
                {
                    StartResult result = RunProgram(WriteDataFolder(dir, server.Port, userJob), userJob);
                    AssertStarted(result, server.Output);
                    state = null;
                    if (userJob == "preferences")
                        return result;
                    string stateFile = Path.Combine(serverData, "state.xml");
                    Assert.True(File.Exists(stateFile), string.Join("\n", result.LabelDialogs) + "\n" + string.Join("\n", server.Output));
                    state = XDocument.Load(stateFile);
                    return result;
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("ODBCINI", null);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void AUserVerifiesAnAddressAndPrintsItsLabel()
        {
            StartResult result = RunUserJob("label", out XDocument state);
            // The verified address is priced in the class a new profile starts with, and the label
            // is bought from the account
            Assert.StartsWith("First-Class Package Service", result.MailClass);
            Assert.NotEqual("$0.00", result.PostageText);
            Assert.True(result.PrintEnabled);
            // with no message on the way but the verification's notice
            Assert.All(result.LabelDialogs, d => Assert.Contains("verified with a precise match", d));
            var account = state.Descendants("AccountState").Single(a => a.Attribute("AccountID").Value == "2500000");
            Assert.True(decimal.Parse(account.Attribute("Balance").Value, System.Globalization.CultureInfo.InvariantCulture) < 100m, string.Join("\n", result.LabelDialogs));
            // at the price the window showed
            Assert.Equal(result.PostageText, "$" + decimal.Parse(state.Descendants("Txn").Single().Attribute("Postage").Value, System.Globalization.CultureInfo.InvariantCulture).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));
            // and logged in the postage log
            Assert.Equal(1, result.PostageLogRows);
        }

        [Fact]
        public void AUserWhosePassPhraseExpiredChangesItWhenTheProgramStarts()
        {
            // The start shows the account's balance, checked again with the new Pass Phrase
            RunUserJob("passphrase", out XDocument state);
            var account = state.Descendants("AccountState").Single(a => a.Attribute("AccountID").Value == "2500000");
            Assert.Equal("new river phrase", account.Attribute("PassPhrase").Value);
            Assert.Equal("false", account.Attribute("PassPhraseExpired").Value);
        }

        [Fact]
        public void AResellersPreferencesOfferTheInternationalClassesItsAccountAllows()
        {
            // First-Class Mail International allows its letter, large envelope and package alike
            StartResult result = RunUserJob("preferences", out XDocument state);
            Assert.Equal("IntlFirstClassLetterCB IntlFirstClassFlatCB IntlFirstClassCB", result.EnabledBoxes);
        }

        [Fact]
        public void AUserPrintsTheWebStoresOrdersOnTheBatchPrintTab()
        {
            StartResult result = RunUserJob("batch", out XDocument state);
            // Both orders' addresses are found (A-1002's street and unit on two lines), they are
            // printed and their tracking numbers posted back to the store
            var orders = state.Descendants("WebOrderState").ToList();
            Assert.True(orders.Count == 2, string.Join("\n", result.LabelDialogs));
            Assert.Equal("A-1001", orders[0].Attribute("OrderId").Value);
            Assert.All(orders, o => Assert.Equal("Success", o.Attribute("Postback").Value));
            Assert.All(orders, o => Assert.NotEmpty(o.Attribute("Tracking").Value));
            // in the store's mail class, Priority Mail in its medium flat rate box
            var label = state.Descendants("Txn").Single(t => t.Attribute("Tracking")?.Value == orders[0].Attribute("Tracking").Value);
            Assert.Equal("Priority", label.Attribute("MailClass").Value);
        }

        [Fact]
        public void AUserLooksATicketUpThroughShipTicketAndItsTrackingNumberIsPostedBack()
        {
            StartResult result = RunUserJob("lookup", out XDocument state);
            Assert.Equal("Eve Student\n12 College Ave|Boston", result.Address);
            var update = state.Descendants("TicketField").Single(f => (string)f.Attribute("Name") == "TrackingNumber");
            Assert.Equal("T-5001", (string)update.Attribute("PId"));
            Assert.NotEmpty((string)update.Attribute("Value"));
            // and the one it does not have is reported not found
            Assert.Contains(result.LabelDialogs, d => d.Contains("Order number T-9999 not found"));
        }

        [Fact]
        public void AUserLooksAnOrderUpInTheOrderDatabaseAndScansPrint()
        {
            StartResult result = RunUserJob("dblookup", out XDocument state);
            // The order keeps the mail class chosen before the lookup, and shows its patient number
            Assert.StartsWith("Priority Mail", result.MailClass);
            Assert.Equal("P-77", result.ReferenceId2);
            // the scanned "print" prints it, logged under its order number
            Assert.Equal("Priority", state.Descendants("Txn").Single().Attribute("MailClass").Value);
            Assert.StartsWith("H1-1001 | Priority Mail", result.LoggedRows.Single());
        }

        [Fact]
        public void WhatTheUserTicksInTheMainWindowReachesTheLabelRequest()
        {
            StartResult result = RunUserJob("options", out XDocument state);
            Assert.True(result.Requests.Count == 3, string.Join("\n", result.LabelDialogs));
            // the values of a request's elements of that name
            Func<int, string, string> sent = (label, element) => string.Join("|", XDocument.Parse(result.Requests[label]).Descendants().Where(e => e.Name.LocalName == element).Select(e => e.Value));
            // The reply label, with Open and Distribute and the special contents, logged as a return
            Assert.Equal("TRUE", sent(0, "ReplyPostage"));
            Assert.Equal("ON", sent(0, "OpenAndDistribute"));
            // with the Open and Distribute options chosen
            Assert.Equal("FullTrayBox", sent(0, "MailpieceShape"));
            Assert.Equal("Parcel Select Flats", sent(0, "OpenAndDistributeMailClassEnclosed"));
            Assert.Equal("HazMat", sent(0, "SpecialContents"));
            Assert.EndsWith("| Return", result.LoggedRows[0]);
            // the hazardous material's code
            Assert.Equal("UN3481", sent(1, "HazMatDescription"));
            // the saved customs lines on the label to Canada, the one saved with no quantity too
            Assert.Contains("Paperback novel|Ceramic coffee mug|Wool scarf", sent(2, "Description"));
            Assert.Equal(3, state.Descendants("Txn").Count());
        }
    }
}
