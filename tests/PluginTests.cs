using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Quatalix.Galaxy;
using TalleRel.Plugins.Interfaces;
using Xunit;

namespace Galaxy.Tests
{
    /// <summary>
    /// Each data-source plug-in is found and set up by the host's own loader
    /// (Form1.Load_Plugins2), then looks an order up and posts a tracking number back to its
    /// stand-in, as Form1.OrderLookupProcess.cs (GetShipmentData) and Form1.PrintElsLabel.cs (SetShipmentData) call it.
    /// </summary>
    [Collection("Form1 statics")]
    public class PluginTests : IDisposable
    {
        /// <summary>
        /// Captured per test, since xUnit builds a new instance for each test; Dispose writes these
        /// back, so later tests start from the host's own values.
        /// </summary>
        readonly string appDataDirectory = Form1.AppDataDirectory;
        readonly string companyFile = Environment.GetEnvironmentVariable("QUICKBOOKS_COMPANY_FILE");
        readonly GalaxyProfile.FieldsRow activeProfile = Form1.ActiveProfile;
        readonly Post_Back_Options.FieldsRow postBackOptions = Form1.ActiveProfilePostBackOptions;
        readonly PostageAccount outboundAccount = Form1.OutboundAccount;
        readonly Trackerbird_4_0_1.TBClass tbClass = Form1.tbClass;
        /// <summary>
        /// Every temporary folder NewFolder created, deleted recursively in Dispose.
        /// </summary>
        readonly List<string> folders = new List<string>();

        public void Dispose()
        {
            Form1.AppDataDirectory = appDataDirectory;
            Environment.SetEnvironmentVariable("QUICKBOOKS_COMPANY_FILE", companyFile);
            Form1.ActiveProfile = activeProfile;
            Form1.ActiveProfilePostBackOptions = postBackOptions;
            Form1.OutboundAccount = outboundAccount;
            Form1.tbClass = tbClass;
            // The plug-in slots are cleared rather than restored, so a plug-in loaded in one test
            // is not left in place for the next.
            Form1.OrderLookupShipmentDataPlugin = null;
            Form1.PostBackShipmentDataPlugin = null;
            Form1.BatchPrintShipmentDataPlugin = null;
            Form1.WebStorePlugin = null;
            foreach (string folder in folders)
                Directory.Delete(folder, true);
        }

        [Fact]
        public void QuickBooksLooksUpAnInvoiceAndAddsTheTrackingLine()
        {
            // The stub company file is copied, so the post-back changes only this test's copy and
            // the shared stub stays as it was.
            string company = Path.Combine(NewFolder(), "company.xml");
            File.Copy(Path.Combine(StandInServer.Root, "stubs", "QuickBooks", "company.xml"), company);
            // Set before LoadPlugins, so it is in place when the plug-in is set up; Dispose
            // restores the earlier value.
            Environment.SetEnvironmentVariable("QUICKBOOKS_COMPANY_FILE", company);
            // A fresh empty folder serves as the data directory, since this test puts no plug-in
            // settings files there.
            LoadPlugins("QuickBooks (Desktop)", "Books", NewFolder());

            PluginShipmentData order = Form1.OrderLookupShipmentDataPlugin.GetShipmentData(new PluginShipmentData { ReferenceId = "1001" });
            Assert.Equal((int)RetrieveShippingDataReturnCode.Success, order.Status);
            Assert.Equal(new[] { "Ada Byron", "Springfield", "IL", "62704-1234" }, new[] { order.ToAddress1, order.ToCity, order.ToState, order.ToPostalCode });
            Assert.Equal("ada.byron@example.com", order.ToEmail);

            // The looked-up order is reused for the post-back, with its reference set so the same
            // invoice 1001 is the one updated.
            order.ReferenceId = "1001";
            order.TrackingNumber = "9400111899223100000002";
            order.Postage = "8.70";
            Assert.Equal(0, Form1.OrderLookupShipmentDataPlugin.SetShipmentData(order).Status);
            // Reading the copied file back shows that the post-back reached the file on disk, not
            // only the returned object.
            XElement invoice = XDocument.Load(company).Root.Elements("InvoiceRet").Single(i => (string)i.Element("RefNumber") == "1001");
            Assert.Equal(3, invoice.Elements("InvoiceLineRet").Count());
            Assert.Contains("Tracking Number: 9400111899223100000002", (string)invoice.Elements("InvoiceLineRet").Last().Element("Desc"));
        }

        [Fact]
        public void GarteBexLooksUpABatchAndPostsTheTrackingNumberBack()
        {
            string orders = Path.Combine(NewFolder(), "orders.xml");
            File.Copy(Path.Combine(StandInServer.Root, "stubs", "GarteBexServer", "data", "orders.xml"), orders);
            using (var server = new StandInServer("GarteBexServer", orders))
            {
                string appData = NewFolder();
                string settings = Path.Combine(appData, "Profiles", "Pharmacy", "Plugin Settings");
                // The settings tree goes under Profiles\Pharmacy\Plugin Settings, matching the
                // "Pharmacy" profile name passed to LoadPlugins below.
                CopyFolder(Path.Combine(StandInServer.Root, "stubs", "GarteBexServer", "sample", "Plugin Settings"), settings);
                string settingsFile = Path.Combine(settings, "GarteBex", "GarteBex.xml");
                XDocument gartebex = XDocument.Load(settingsFile);
                // The server's port is known only at run time, so the saved settings are rewritten
                // to it. Matching on LocalName ignores the file's XML namespace.
                gartebex.Descendants().Single(e => e.Name.LocalName == "ServerPort").Value = server.Port.ToString();
                gartebex.Save(settingsFile);
                LoadPlugins("GarteBex", "Pharmacy", appData);

                PluginShipmentData order = Form1.OrderLookupShipmentDataPlugin.GetShipmentData(new PluginShipmentData { ReferenceId = "RX2024000101" });
                Assert.Equal((int)RetrieveShippingDataReturnCode.Success, order.Status);
                Assert.Equal(new[] { "Ann M Lee", "1200 Harbor Blvd", "Apt 4B", "Long Beach", "90802" }, new[] { order.ToName, order.ToAddress1, order.ToAddress2, order.ToCity, order.ToPostalCode });
                Assert.Equal("PM", order.MailClass);
                Assert.Equal(2, order.SourceDataMailClassAutomationCollection.Count);

                order.ReferenceId = "RX2024000101";
                order.TrackingNumber = "9400111899223100000003";
                Assert.Equal((int)RetrieveShippingDataReturnCode.Success, Form1.OrderLookupShipmentDataPlugin.SetShipmentData(order).Status);
                // Single throws unless exactly one order has this batch barcode.
                XElement posted = XDocument.Load(orders).Root.Elements("Order").Single(o => (string)o.Element("Batch_Barcode") == "RX2024000101");
                Assert.Equal("9400111899223100000003", (string)posted.Element("Tracking_Number"));

                // a server that takes the request and never answers: the post-back fails in time
                var silent = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
                // Port 0 lets the system pick a free port. The listener is started but never
                // accepts or answers, so a request to it gets no reply.
                silent.Start();
                try
                {
                    gartebex.Descendants().Single(e => e.Name.LocalName == "ServerPort").Value = ((System.Net.IPEndPoint)silent.LocalEndpoint).Port.ToString();
                    gartebex.Save(settingsFile);
                    Form1.OrderLookupShipmentDataPlugin.InitializePlugin(settings);
                    // Run on another thread, so the wait below bounds the test even if the call
                    // never returns.
                    var post = System.Threading.Tasks.Task.Run(() => Form1.OrderLookupShipmentDataPlugin.SetShipmentData(order));
                    // The handle is signalled when the task ends either way, including by
                    // throwing.
                    Assert.True(((IAsyncResult)post).AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(60)), "the post-back still waits for the server");
                    // post.Exception is the task's AggregateException, and its inner exception
                    // carries the plug-in's own error message.
                    Assert.StartsWith("ERROR: ", post.Exception.InnerException.Message);
                }
                finally
                {
                    // Stopped in finally, so the port is released even when an assertion above
                    // fails.
                    silent.Stop();
                }
            }
        }

        /// <summary>
        /// Runs the host's loader on a new main window for a profile naming the plug-in for order
        /// lookup and post-back. The loader reads Application.StartupPath\Plugins, which under the
        /// test host is the test host's folder, so the built plug-ins are put there first.
        /// </summary>
        static void LoadPlugins(string plugin, string profileName, string appData)
        {
            string plugins = Path.Combine(Application.StartupPath, "Plugins");
            Directory.CreateDirectory(plugins);
            // The source is the main program's built Plugins folder under StandInServer.Root.
            foreach (string dll in Directory.GetFiles(Path.Combine(StandInServer.Root, "001_QuatalixGalaxy", "bin", "Debug", "net48", "Plugins")))
            {
                string target = Path.Combine(plugins, Path.GetFileName(dll));
                // A target with identical bytes is skipped, so a file already loaded by a running
                // test host is not replaced.
                if (File.Exists(target) && File.ReadAllBytes(target).SequenceEqual(File.ReadAllBytes(dll)))
                    continue;
                // A new file is moved into place, so a copy another run has loaded stays intact;
                // when another run has just put its copy there, that one is kept.
                string temp = target + "." + Guid.NewGuid().ToString("N");
                File.Copy(dll, temp);
                try
                {
                    // File.Move fails when the target exists, so the delete comes first. If either
                    // step throws IOException, only the temporary copy is removed.
                    File.Delete(target);
                    File.Move(temp, target);
                }
                catch (IOException)
                {
                    File.Delete(temp);
                }
            }

            // Through Tables["Fields"]: the typed tables' base class is in System.Data.DataSetExtensions,
            // which the test project does not reference.
            DataTable profiles = new GalaxyProfile().Tables["Fields"];
            // NewRow gives a row with the table's defaults; only the names and the two plug-in
            // choices are filled in.
            GalaxyProfile.FieldsRow profile = (GalaxyProfile.FieldsRow)profiles.NewRow();
            profile.ProfileName = profileName;
            profile.ProfileSafeName = profileName;
            profile.OrderLookupShipmentDataPlugin = plugin;
            profile.PostBackShipmentDataPlugin = plugin;
            profiles.Rows.Add(profile);
            DataTable options = new Post_Back_Options().Tables["Fields"];
            // An options row with default values, added to its table like the profile row.
            Form1.ActiveProfilePostBackOptions = (Post_Back_Options.FieldsRow)options.NewRow();
            options.Rows.Add(Form1.ActiveProfilePostBackOptions);
            Form1.ActiveProfile = profile;
            // The second test places its plug-in settings beneath this folder, under
            // Profiles\Pharmacy\Plugin Settings.
            Form1.AppDataDirectory = appData;
            // What the main window's load routine (Form1_Load) sets up before plug-ins are used.
            if (Form1.OutboundAccount == null)
                Form1.OutboundAccount = new PostageAccount();
            if (Form1.tbClass == null)
                Form1.tbClass = new Trackerbird_4_0_1.TBClass();

            // Load_Plugins2 is non-public, so it is invoked by reflection on a window that the
            // using block then disposes. The plug-ins it chose stay in Form1's static slots.
            using (Form1 form = new Form1())
                typeof(Form1).GetMethod("Load_Plugins2", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
            // Each loaded plug-in's ToString must equal the name written in the profile, which
            // shows that the loader picked the plug-in the profile names.
            Assert.Equal(plugin, Form1.OrderLookupShipmentDataPlugin.ToString());
            Assert.Equal(plugin, Form1.PostBackShipmentDataPlugin.ToString());
        }

        string NewFolder()
        {
            // A new GUID on each call keeps folders from other tests and earlier runs apart.
            string dir = Path.Combine(Path.GetTempPath(), "galaxy-plugin-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            folders.Add(dir);
            return dir;
        }

        /// <summary>
        /// A recursive copy. File.Copy does not overwrite here, so it throws if the target already
        /// holds a file of the same name.
        /// </summary>
        static void CopyFolder(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string dir in Directory.GetDirectories(from))
                CopyFolder(dir, Path.Combine(to, Path.GetFileName(dir)));
        }
    }
}
