using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Quatalix.Galaxy;
using TalleRel.Common;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: TestFramework("Galaxy.Tests.GalaxyTestFramework", "Galaxy.Tests")]

namespace Galaxy.Tests
{
    /// <summary>
    /// Under Mono, System.Web's HttpRuntime, which a SOAP call or FirebirdClient's first connection
    /// starts, puts the web configuration system in place of the client one. In a program's own
    /// AppDomain that one still serves the .exe.config's appSettings; in the test runner's
    /// AppDomain it serves none, and the postage log and the address book read
    /// FirebirdClientLibrary on every connect and restore. So before any test runs, HttpRuntime
    /// is started once and the client configuration system put back (xunit makes this framework
    /// in the test assembly's AppDomain before it runs a test).
    /// </summary>
    public class GalaxyTestFramework : XunitTestFramework
    {
        /// <summary>
        /// Both lookups are made by reflection, and the fix-up is skipped when either comes back
        /// null. The tests then run on whatever configuration system is in place.
        /// </summary>
        public GalaxyTestFramework(IMessageSink messageSink) : base(messageSink)
        {
            // Type.GetType with an assembly-qualified name and no throwOnError returns null
            // instead of throwing when the System.Web assembly can't be loaded.
            Type httpRuntime = Type.GetType("System.Web.HttpRuntime, System.Web, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
            // ConfigurationManager's private static configSystem field holds the configuration
            // system that AppSettings reads.
            FieldInfo system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            if (httpRuntime == null || system == null)
                return;
            // Running HttpRuntime's static constructor now makes the swap happen before any test.
            // A static constructor runs at most once per AppDomain, so a later SOAP call or
            // connection can't swap the system again.
            RuntimeHelpers.RunClassConstructor(httpRuntime.TypeHandle);
            // The system is replaced only when it isn't already the client one. The true argument
            // lets Activator use the type's non-public parameterless constructor.
            if (system.GetValue(null).GetType().Name != "ClientConfigurationSystem")
                system.SetValue(null, Activator.CreateInstance(typeof(ConfigurationManager).Assembly.GetType("System.Configuration.ClientConfigurationSystem"), true));
        }
    }

    /// <summary>
    /// The dialog forms whose results the program computes with, driven as their callers drive
    /// them but never shown: the controls are set and the Load and OK handlers the dialog would
    /// run are invoked. They read and write Form1's statics, so they run one at a time in the
    /// "Form1 statics" collection. Each body runs on its own thread with a time limit, so a
    /// message box the code under test opens fails the test instead of hanging the run.
    /// </summary>
    [Collection("Form1 statics")]
    public class DialogFormTests : IDisposable
    {
        /// <summary>
        /// xunit makes a new instance of the class for each test, so this captures the value in
        /// place before the test, and Dispose restores it afterwards.
        /// </summary>
        private readonly string appDataDirectory = Form1.AppDataDirectory;

        /// <summary>
        /// Only AppDataDirectory is restored; the other Form1 statics a test sets stay set for the
        /// next test in the collection.
        /// </summary>
        public void Dispose()
        {
            Form1.AppDataDirectory = appDataDirectory;
        }

        /// <summary>
        /// The Guid's "N" format gives 32 hex digits with no hyphens, so every call gets a new
        /// empty folder. Callers delete it in their finally block.
        /// </summary>
        private static string TempFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "galaxy-dialogs-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// A WinForms form needs an STA thread. Making the thread a background thread lets the run
        /// exit even when a body is still blocked after its time limit has passed.
        /// </summary>
        private static void Within(int seconds, Action body)
        {
            Exception failure = null;
            // The body's exception is caught on its own thread, because an unhandled one there
            // would end the process instead of failing the test.
            var thread = new Thread(() => { try { body(); } catch (Exception ex) { failure = ex; } });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Join returns false when the limit passes. The assertion then fails at once and any
            // failure is ignored, leaving the thread blocked in the background.
            Assert.True(thread.Join(TimeSpan.FromSeconds(seconds)), "did not finish within " + seconds + " s (a dialog left open?)");
            // The original exception becomes the InnerException, so its stack trace from the
            // body's thread is kept in the report.
            if (failure != null)
                throw new Exception(failure.Message, failure);
        }

        // The dialogs' own controls and handlers, as the user and the dialog reach them.
        private static T Control<T>(Form form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        /// <summary>
        /// Handlers take (object sender, EventArgs e), so the form itself is passed as sender. An
        /// exception the handler throws comes back wrapped in TargetInvocationException, and a
        /// wrong name makes GetMethod return null.
        /// </summary>
        private static void Run(Form form, string handler) =>
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });

        /// <summary>
        /// Answers each modal dialog that the code under test opens, outside the timer's tick, so
        /// a dialog the answer opens is answered too.
        /// </summary>
        private static System.Windows.Forms.Timer Answer(Action<Form> answer)
        {
            // A WinForms Timer ticks through the message loop of the thread that made it. The test
            // thread has no Application.Run, so ticks come only while a modal dialog's own loop is
            // running, such as a message box opened by the code under test.
            var timer = new System.Windows.Forms.Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                // Tag marks a dialog as already answered, so a dialog still open on later ticks
                // isn't answered twice. ToArray takes a snapshot because the answers can open and
                // close forms. A dialog whose code sets its own Tag is never answered.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Tag == null).ToArray())
                {
                    // The Tag is set before the answer is queued, so a tick that comes before the
                    // answer runs skips this dialog.
                    dialog.Tag = timer;
                    // BeginInvoke queues the answer to run after this tick returns. If the answer
                    // opens another modal dialog, for example the wizard's OK leading to a
                    // question box, later ticks still come and answer it.
                    dialog.BeginInvoke((Action)(() => answer(dialog)));
                }
            };
            // The caller stops the timer once the code under test has returned. A box opened after
            // that isn't answered and runs the test into its time limit.
            timer.Start();
            return timer;
        }

        // Mono's message box draws its text itself
        private static string MessageText(Form box) =>
            (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(box);

        /// <summary>
        /// Copying to an array lets Assert.Equal compare the combo's items in order, one element at
        /// a time, with an expected array.
        /// </summary>
        private static object[] Items(ComboBox combo)
        {
            var items = new object[combo.Items.Count];
            combo.Items.CopyTo(items, 0);
            return items;
        }

        /// <summary>
        /// A row made by NewRow stays detached until it is added, so it is added to its table
        /// before being used. The account test finds the saved file under Profiles/&lt;safe
        /// name&gt;, which is why the safe name is set as well.
        /// </summary>
        private static GalaxyProfile.FieldsRow NewProfile(string safeName)
        {
            DataTable fields = new GalaxyProfile().Tables["Fields"];
            var row = (GalaxyProfile.FieldsRow)fields.NewRow();
            row.ProfileName = safeName;
            row.ProfileSafeName = safeName;
            fields.Rows.Add(row);
            return row;
        }

        /// <summary>The vendor's services stand-in with one account.</summary>
        private static StandInServer StandIn(string folder)
        {
            // The file holds one account whose number, pass phrase, balance, e-mail and password
            // are the values the account test types in and asserts.
            string data = Path.Combine(folder, "server");
            Directory.CreateDirectory(data);
            File.WriteAllText(Path.Combine(data, "accounts.xml"),
                "<Accounts><Account AccountID=\"2500000\" PassPhrase=\"blue river stone\" Balance=\"87.25\" " +
                "Email=\"shipper@example.com\" Password=\"login-pw\" /></Accounts>");
            return new StandInServer("ServiceStandIn", data);
        }

        // ---- account setup ----

        [Fact]
        public void AccountDialogChecksTheAccountWithTheLabelServerAndSavesItToTheProfile()
        {
            // The folder is deleted in finally, so it is removed even when an assertion fails.
            string dir = TempFolder();
            try
            {
                using (var server = StandIn(dir))
                {
                    // These statics are what the dialog reads. Only AppDataDirectory is put back
                    // afterwards.
                    Form1.AppDataDirectory = dir;
                    Form1.AppMode = "ELS";
                    Form1.AppVersion = typeof(Form1).Assembly.GetName().Version;
                    Form1.FixedPostageBalance = -1;
                    // The environment's file name, Local, is the value the profile's
                    // ServerEnvironment names, and it is what EnvironmentCB is expected to show
                    // after Load.
                    Directory.CreateDirectory(Path.Combine(dir, "Environments"));
                    var urls = new ServiceUrlsClass();
                    urls.LabelServerUrl = server.Url("LabelService/EwsLabelService.asmx");
                    urls.AccountInformationUrl = server.Url("LabelService/AccountInformationService.asmx");
                    urls.WriteXml(Path.Combine(dir, "Environments", "Local.xml"));
                    Form1.ActiveProfile = NewProfile("Shipping");
                    Form1.ActiveProfile.ServerEnvironment = "Local";
                    Form1.OutboundAccount = new PostageAccount();

                    Within(60, () =>
                    {
                        // Account menu: the dialog opens on the profile's server and account
                        var form = new ElsAccountForm(false);
                        // The form is never shown, so its Load handler is run by hand.
                        Run(form, "ElsAccountForm_Load");
                        Assert.Equal("Local", Control<ComboBox>(form, "EnvironmentCB").Text);
                        Assert.True(Control<RadioButton>(form, "PassPhraseLoginRB").Checked);
                        // The number is typed with spaces around it, and it is saved as "2500000".
                        Control<TextBox>(form, "AccountNumberTB").Text = " 2500000 ";

                        // a wrong Pass Phrase: the server's refusal is shown and the dialog stays open
                        var shown = new List<string>();
                        // Each message box has its text recorded and is closed with OK. Exactly
                        // one box is expected for the refused login.
                        var answer = Answer(box => { shown.Add(MessageText(box)); box.DialogResult = DialogResult.OK; });
                        Control<TextBox>(form, "PassPhraseTB").Text = "blue river";
                        Run(form, "OkButton_Click");
                        // The timer is stopped here, so any message box from the correct login
                        // that follows would hang until the limit and fail the test.
                        answer.Stop();
                        Assert.Single(shown);
                        Assert.NotEqual(0, form.accountStatusResponse.Status);
                        // DialogResult.None after OK means the dialog would stay open.
                        Assert.Equal(DialogResult.None, form.DialogResult);

                        Control<TextBox>(form, "PassPhraseTB").Text = "blue river stone";
                        // The same form is used again with the right phrase, with the account
                        // number still typed in.
                        Run(form, "OkButton_Click");

                        Assert.Equal(DialogResult.OK, form.DialogResult);
                        Assert.Equal(0, form.accountStatusResponse.Status);
                        Assert.Equal(87.25m, form.accountStatusResponse.CertifiedIntermediary.PostageBalance);
                        Assert.Equal("2500000", Form1.ActiveProfile.ElsAccountNumber);
                        Assert.Equal("blue river stone", Form1.ActiveProfile.ElsPassPhrase);
                        Assert.False(Form1.ActiveProfile.ElsUserEmailPasswordLogin);

                        // the profile file Form1 loads the next time has the account
                        var saved = new GalaxyProfile();
                        // IgnoreSchema reads the file's data into GalaxyProfile's own tables, so
                        // the saved row can be read back through the typed row class.
                        saved.ReadXml(Path.Combine(dir, "Profiles", "Shipping", "Settings.xml"), XmlReadMode.IgnoreSchema);
                        var savedRow = (GalaxyProfile.FieldsRow)saved.Tables["Fields"].Rows[0];
                        Assert.Equal("2500000", savedRow.ElsAccountNumber);
                        Assert.Equal("Local", savedRow.ServerEnvironment);

                        // a user name and password login gets a token from the account service first
                        form = new ElsAccountForm(false);
                        // A new form's Load takes the account number from the profile the first
                        // login saved.
                        Run(form, "ElsAccountForm_Load");
                        Assert.Equal("2500000", Control<TextBox>(form, "AccountNumberTB").Text);
                        Control<RadioButton>(form, "EmailLoginRB").Checked = true;
                        Control<TextBox>(form, "UserLoginEmailTB").Text = "shipper@example.com";
                        Control<TextBox>(form, "UserLoginPasswordTB").Text = "login-pw";
                        // The e-mail and password match the Email and Password attributes in
                        // accounts.xml.
                        Run(form, "OkButton_Click");

                        Assert.Equal(DialogResult.OK, form.DialogResult);
                        Assert.Equal(0, form.accountStatusResponse.Status);
                        Assert.True(Form1.ActiveProfile.ElsUserEmailPasswordLogin);
                        Assert.Equal("shipper@example.com", Form1.ActiveProfile.ElsUserLoginEmail);
                        Assert.Equal("login-pw", Form1.ActiveProfile.ElsUserLoginPassword);
                    });
                }
            }
            finally
            {
                // Deleting runs after the using block, so the server has already let go of the
                // folder by then.
                Directory.Delete(dir, true);
            }
        }

        // ---- order lookup map ----

        [Fact]
        public void OdbcMapsListTheTablesAndColumnsFindTheOrderAndTakeItsPostBack()
        {
            string dir = TempFolder();
            try
            {
                Form1.AppDataDirectory = dir;
                // The first DSN's database file is kept in the temp folder, so it is deleted with
                // the folder.
                string database = Path.Combine(dir, "shop.db");
                // the user's ODBC data source, as unixODBC's odbcinst would write it
                File.WriteAllText(Path.Combine(dir, "odbc.ini"), "[GalaxyTestShop]\nDriver=SQLite3\nDatabase=" + database + "\n"
                    + "[GalaxyTestShop2]\nDriver=SQLite3\nDatabase=" + Path.Combine(dir, "shop2.db") + "\n");
                // ODBCINI points unixODBC at the file written above, which defines both DSNs. It
                // is cleared again in finally.
                Environment.SetEnvironmentVariable("ODBCINI", Path.Combine(dir, "odbc.ini"));
                // The second DSN gets a single table, sales, with one row keyed R-7, which the map
                // test for the second source looks up.
                var sqlite = new System.Data.Odbc.OdbcConnection("DSN=GalaxyTestShop2");
                sqlite.Open();
                foreach (string sql in new[] { "CREATE TABLE sales (ref TEXT, buyer TEXT)", "INSERT INTO sales VALUES ('R-7', 'Ruth Ames')" })
                    new System.Data.Odbc.OdbcCommand(sql, sqlite).ExecuteNonQuery();
                sqlite.Close();
                // The first DSN gets an orders table with one order, S-100, and a view over it.
                // Tracking and postage start NULL and are filled in by the post-back step at the
                // end.
                sqlite = new System.Data.Odbc.OdbcConnection("DSN=GalaxyTestShop");
                sqlite.Open();
                foreach (string sql in new[] {
                    "CREATE TABLE orders (order_no TEXT, ship_name TEXT, street TEXT, town TEXT, st TEXT, zip TEXT, tracking TEXT, postage REAL)",
                    "INSERT INTO orders VALUES ('S-100', 'Mary Major', '1000 4th Ave', 'Seattle', 'WA', '98101', NULL, NULL)",
                    "CREATE VIEW open_orders AS SELECT * FROM orders" })
                    new System.Data.Odbc.OdbcCommand(sql, sqlite).ExecuteNonQuery();
                sqlite.Close();
                Form1.ActiveProfile = NewProfile("Shop");
                // A fresh post-back options row keeps another test's options from carrying over
                // through the shared static.
                Form1.ActiveProfilePostBackOptions = (Post_Back_Options.FieldsRow)new Post_Back_Options().Tables["Fields"].NewRow();

                Within(30, () =>
                {
                    // what Data Source... hands the map form: an ODBC connection chosen in NewOLEdbWizard
                    var source = new SourceDataSource();
                    source.Name = "GalaxyTestShop";
                    source.Type = "ODBC";
                    source.DbType = "SQLite3";
                    source.DbConnectionString = "DSN=GalaxyTestShop";
                    var form = new SourceMapForm4(source, false);
                    Run(form, "SourceMapForm4_Load");
                    ComboBox tables = Control<ComboBox>(form, "TableCB");
                    // Load lists both the table and the view, in this order.
                    Assert.Equal(new object[] { "orders", "open_orders" }, Items(tables));

                    tables.SelectedItem = "orders";
                    // The selection handler is run by hand after SelectedItem is set.
                    Run(form, "TableCB_SelectedIndexChanged");
                    DataGridView grid = Control<DataGridView>(form, "MapGrid");
                    // The second grid column is a combo column whose items are the selected
                    // table's columns.
                    var columns = ((DataGridViewComboBoxColumn)grid.Columns[1]).Items;
                    Assert.True(columns.Contains("ship_name") && columns.Contains("zip"));
                    // The first cell of each row is a field name and the second is the column
                    // chosen for it; here four fields are mapped.
                    foreach (DataGridViewRow row in grid.Rows)
                    {
                        switch ((string)row.Cells[0].Value)
                        {
                            case "ReferenceID": row.Cells[1].Value = "order_no"; break;
                            case "LastName": row.Cells[1].Value = "ship_name"; break;
                            case "City": row.Cells[1].Value = "town"; break;
                            case "ZipCode": row.Cells[1].Value = "zip"; break;
                        }
                    }
                    Run(form, "OkButton_Click");
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                    // OK saves the map and sets the profile's SourceDSN to the data source's name.
                    Assert.Equal("GalaxyTestShop", Form1.ActiveProfile.SourceDSN);
                    source.CloseDbConnection();

                    // the order lookup loads the map by the profile's name and reads the order
                    var lookup = new SourceDataSource();
                    lookup.Name = Form1.ActiveProfile.SourceDSN;
                    // Load finds the saved map by the data source name alone. The map keeps each
                    // field as "table:column".
                    lookup.Load();
                    Assert.Equal("orders:ship_name", lookup.DataMap.LastName);
                    lookup.OpenDbConnection();
                    // The select statement built from the map is run with the reference S-100.
                    DataTable found = lookup.GetSelectData("S-100", lookup.BuildSelectStatement());
                    lookup.CloseDbConnection();
                    Assert.Equal("Mary Major", found.Rows[0]["ship_name"]);
                    Assert.Equal("Seattle", found.Rows[0]["town"]);

                    // Data Source... in the map form: another data source gets a map of its own beside
                    // the first; choosing the first again (its name exists: "Use this name anyway?" Yes)
                    // brings back its table and columns
                    string dsn = "GalaxyTestShop2";
                    // dsn is captured by the closure, so when it is changed further down, the next
                    // wizard picks the other DSN. Any dialog that isn't the wizard, such as the
                    // question about a name that already exists, is answered Yes.
                    var answer = Answer(dialog =>
                    {
                        if (dialog is NewOLEdbWizard)
                        {
                            Control<ComboBox>(dialog, "DsnCB").Text = dsn;
                            Run(dialog, "OkButton_Click");
                        }
                        else
                            dialog.DialogResult = DialogResult.Yes;
                    });
                    // A new map form is opened on the first source; its Data Source button moves
                    // it to the second.
                    form = new SourceMapForm4(source, false);
                    Run(form, "SourceMapForm4_Load");
                    // The button opens NewOLEdbWizard modally, and the timer answers it with the
                    // second DSN.
                    Run(form, "DataSourceButton_Click");
                    tables = Control<ComboBox>(form, "TableCB");
                    // The second database has only the sales table.
                    Assert.Equal(new object[] { "sales" }, Items(tables));
                    tables.SelectedItem = "sales";
                    Run(form, "TableCB_SelectedIndexChanged");
                    grid = Control<DataGridView>(form, "MapGrid");
                    // Row 0 is the ReferenceID row: it gets order_no in the first map and is
                    // checked for that again after the switch back.
                    grid.Rows[0].Cells[1].Value = "ref";
                    grid.Rows[5].Cells[1].Value = "buyer";
                    Run(form, "OkButton_Click");
                    Assert.Equal("GalaxyTestShop2", Form1.ActiveProfile.SourceDSN);
                    dsn = "GalaxyTestShop";
                    // With dsn switched back, this run of the wizard chooses the first source
                    // again, and its existing name is confirmed with Yes.
                    Run(form, "DataSourceButton_Click");
                    answer.Stop();
                    source.CloseDbConnection();
                    Assert.Equal("orders", Control<ComboBox>(form, "TableCB").SelectedItem);
                    Assert.Equal("order_no", grid.Rows[0].Cells[1].Value);
                    // Each data source has its own map folder, so both maps exist side by side.
                    Assert.Equal(2, Directory.GetDirectories(Path.Combine(dir, "Source Data Maps")).Length);
                    var second = new SourceDataSource();
                    second.Name = "GalaxyTestShop2";
                    second.Load();
                    second.DataMap.Password = "secret";     // a pass word with no user name still connects
                    second.OpenDbConnection();
                    found = second.GetSelectData("R-7", second.BuildSelectStatement());
                    second.CloseDbConnection();
                    Assert.Equal("Ruth Ames", found.Rows[0]["buyer"]);

                    // the post-back map on the same table: the record a printed label leaves is
                    // written to the order's row
                    var postBack = new PostBackDataSource();
                    postBack.Name = "GalaxyTestShop";
                    postBack.Type = "ODBC";
                    postBack.DbType = "SQLite3";
                    postBack.DbConnectionString = "DSN=GalaxyTestShop";
                    postBack.DataMap.Table = "orders";
                    postBack.DataMap.ReferenceID = "orders:order_no";
                    postBack.DataMap.TrackingNumber = "orders:tracking";
                    postBack.DataMap.Postage = "orders:postage";
                    Form1.myPostBackDataSource = postBack;
                    Form1.ActiveProfile.PostBackDSN = postBack.Name;
                    // These statics are set so values left by an earlier test in the collection
                    // don't carry over.
                    Form1.PostBackShipmentDataPlugin = null;
                    Form1.XmlFolder = string.Empty;
                    // The record file is named by the order's reference and holds the PIC, final
                    // postage and status that are written back.
                    string records = Path.Combine(dir, "Profiles", Form1.ActiveProfile.ProfileSafeName, "Post-Back Records");
                    Directory.CreateDirectory(records);
                    File.WriteAllText(Path.Combine(records, "S-100.xml"), "<DAZzle><Package><ReferenceID>S-100</ReferenceID>"
                        + "<PIC>9400100000000000000017</PIC><FinalPostage>5.05</FinalPostage><Status>Success</Status></Package></DAZzle>");
                    // One is the expected count returned for the single record file.
                    Assert.Equal(1, Postback.DoAutoPostback());
                    postBack.CloseDbConnection();
                    // A new connection reads the row, so the check sees what was written to the
                    // database and not what the post-back source holds.
                    using (var check = new System.Data.Odbc.OdbcConnection("DSN=GalaxyTestShop"))
                    {
                        check.Open();
                        var row = new System.Data.Odbc.OdbcCommand("SELECT tracking, postage FROM orders WHERE order_no = 'S-100'", check).ExecuteReader();
                        Assert.True(row.Read());
                        Assert.Equal("9400100000000000000017", row.GetString(0));
                        // The postage is compared to two decimal places, since the column is REAL.
                        Assert.Equal(5.05, row.GetDouble(1), 2);
                    }
                });
            }
            finally
            {
                // Clearing ODBCINI keeps this test's DSNs from later tests.
                Environment.SetEnvironmentVariable("ODBCINI", null);
                Directory.Delete(dir, true);
            }
        }

        // ---- address import ----

        [Fact]
        public void AddressImportReadsAnExcelWorkbookWithTheWorkbookReader()
        {
            // The workbook file is made inside a new temp folder, which is deleted in finally.
            string file = Path.Combine(TempFolder(), "addresses.xlsx");
            // Only the .xlsx extension and a few bytes are written; the test is about the message
            // the reader gives.
            File.WriteAllBytes(file, new byte[] { 0x50, 0x4B, 3, 4 });
            try
            {
                Within(30, () =>
                {
                    string message = null;
                    // The message box is closed with OK once its text has been kept.
                    var answer = Answer(box => { message = MessageText(box); box.DialogResult = DialogResult.OK; });
                    var form = new ImportAddressesForm();
                    Control<TextBox>(form, "FileTB").Text = file;
                    Run(form, "ImportButton_Click");
                    // The timer is stopped before the assertion, so a failure can't leave it
                    // running.
                    answer.Stop();
                    // under Mono, without OLE DB, the reader says so (the CSV reader gave "Input array is longer ...")
                    Assert.Contains("OLE DB", message);
                });
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(file), true);
            }
        }

        // ---- Mail Order Manager setup ----

        [Fact]
        public void MomSetupBuildsTheLookupBatchAndPostBackMapsOfItsDataSourceAndReplacesEarlierOnes()
        {
            // Each run of the setup writes its maps under the temp folder, which is deleted at the
            // end.
            string dir = TempFolder();
            try
            {
                Form1.AppDataDirectory = dir;
                Form1.ActiveProfile = NewProfile("Mail Order");
                Form1.OutboundAccount = new PostageAccount();
                // A fresh options row lets the test see that the setup turns automatic post-back
                // on.
                Form1.ActiveProfilePostBackOptions = (Post_Back_Options.FieldsRow)new Post_Back_Options().Tables["Fields"].NewRow();
                Within(30, () =>
                {
                    // what the wizard's OK leaves for CreateMomSettings3: a data source name and
                    // an older version, whose orders are keyed by "orderno"; run twice, as a
                    // second setup of the same source does
                    for (int run = 0; run < 2; run++)
                    {
                        // The wizard is never shown; only the two values CreateMomSettings3 reads
                        // are set.
                        var wizard = new MomSetupWizard();
                        wizard.DataSourceName = "MOM Orders";
                        wizard.MomType = 0;
                        Form1.CreateMomSettings3(wizard);
                    }

                    Assert.Equal("MOM Orders", Form1.ActiveProfile.SourceDSN);
                    Assert.Equal("MOM Orders", Form1.ActiveProfile.BatchPrintDSN);
                    Assert.Equal("MOM Orders", Form1.ActiveProfile.PostBackDSN);
                    Assert.True(Form1.ActiveProfilePostBackOptions.bAutoPostBack);
                    // With a single folder after two runs, the second setup has replaced the first
                    // one's maps rather than adding new ones.
                    Assert.Single(Directory.GetDirectories(Path.Combine(dir, "Source Data Maps")));
                    Assert.Single(Directory.GetDirectories(Path.Combine(dir, "Batch Print Data Maps")));

                    var lookup = new SourceDataSource();
                    lookup.Name = "MOM Orders";
                    lookup.Load();
                    Assert.Equal("orderno", lookup.DataMap.ReferenceID);
                    // The lookup's select ends by matching orderno against the $ORDERNUMBER
                    // placeholder.
                    Assert.EndsWith("FROM endshare WHERE orderno=$ORDERNUMBER", lookup.DataMap.SelectStatement);
                    var postBack = new PostBackDataSource();
                    postBack.Name = "MOM Orders";
                    postBack.Load();
                    // The post-back map holds an UPDATE statement with placeholders such as
                    // $MailClass.
                    Assert.StartsWith("UPDATE endshare SET ship_via='$MailClass'", postBack.DataMap.SqlStatement);
                });
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        // ---- postage log backup and restore ----

        [Fact]
        public void PostageLogBackupBringsBackARowDeletedAfterIt()
        {
            string dir = TempFolder();
            try
            {
                Form1.AppDataDirectory = dir;
                // This reads appSettings in the runner's AppDomain, so it holds only when
                // GalaxyTestFramework has put the client configuration system back.
                Assert.Equal("libfbclient.so.2", ConfigurationManager.AppSettings["FirebirdClientLibrary"]);
                Within(60, () =>
                {
                    // as Form1's load opens it: an empty log is created from the schema
                    Form1.PostageLog = new PostageLogClass(Path.Combine(Form1.AppDataDirectory, "TRANSACTIONLOG.FDB"));
                    // Connect creates the file when it doesn't exist yet, as the assertion that
                    // follows checks.
                    Assert.Equal(ConnectionState.Open, Form1.PostageLog.Connect());
                    Assert.True(File.Exists(Path.Combine(dir, "TRANSACTIONLOG.FDB")));
                    Form1.PostageLog.GetAllRows();

                    // The purchase response carries the account and the balance after the
                    // purchase, 125.50, and the purchase amount is 40.
                    var purchase = new Quatalix.Galaxy.EwsLabelService.RecreditRequestResponse();
                    purchase.CertifiedIntermediary = new Quatalix.Galaxy.EwsLabelService.CertifiedIntermediary();
                    purchase.CertifiedIntermediary.AccountID = "2500000";
                    purchase.CertifiedIntermediary.PostageBalance = 125.50m;
                    purchase.CertifiedIntermediary.SerialNumber = 2500000;
                    Form1.PostageLog.AddNewPostagePurchaseRow(40m, purchase);
                    Assert.Equal(1, Form1.PostageLog.GetPostageLogRecordCount());

                    // the dialog's Backup: the log goes to the file, its progress lines to the dialog
                    string backup = Path.Combine(dir, "Postage Log.fbk");
                    // The handler counts progress lines. It is detached after the backup, and the
                    // count is reset before it is attached again for the restore.
                    int lines = 0;
                    EventHandler<FirebirdSql.Data.Services.ServiceOutputEventArgs> shown = (s, e) => lines++;
                    Form1.PostageLog.BackupStatusUpdated += shown;
                    Form1.PostageLog.BackupDataBase(backup);
                    Form1.PostageLog.BackupStatusUpdated -= shown;
                    Assert.True(new FileInfo(backup).Length > 0);
                    Assert.True(lines > 0);

                    // A cutoff of tomorrow removes every row, including the one added a moment
                    // ago.
                    Form1.PostageLog.DeleteOldRecords(DateTime.Now.AddDays(1));
                    Assert.Equal(0, Form1.PostageLog.GetPostageLogRecordCount());

                    // the dialog's Restore, then the main window reads the log again
                    lines = 0;
                    Form1.PostageLog.RestoreStatusUpdated += shown;
                    Form1.PostageLog.RestoreDataBase(backup);
                    Form1.PostageLog.RestoreStatusUpdated -= shown;
                    Assert.True(lines > 0);
                    // After the restore the log is connected again, so it can be read without
                    // calling Connect.
                    Assert.Equal(ConnectionState.Open, Form1.PostageLog.DatabaseConnection.State);
                    Form1.PostageLog.GetAllRows();
                    // Only the purchase row comes back, with its amount, balance and class as
                    // logged before the backup.
                    DataRow row = Assert.Single(Form1.PostageLog.PostageLogDataTable.Select());
                    Assert.Equal(40m, Convert.ToDecimal(row["POSTAGE_AMOUNT"]));
                    Assert.Equal(125.50m, Convert.ToDecimal(row["ACCT_BALANCE"]));
                    // MAILCLASS is compared after Trim.
                    Assert.Equal("Postage Purchase", row["MAILCLASS"].ToString().Trim());
                    // The connection is closed before the finally block deletes the folder.
                    Form1.PostageLog.Disconnect();
                });
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
