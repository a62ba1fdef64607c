/*
 * Tests the program's non-form classes for mail classes, weights, orders, customs, data maps and
 * zone charts, and a few private methods of Form1 and PostageLogClass reached by reflection. Most
 * tests first call StartAsTheProgram to put Form1's static state where the load routine leaves it,
 * because these classes read those statics. Tests that change AppDataDirectory restore it and
 * delete their temporary folder in finally blocks. Form1 settings that StartAsTheProgram does not
 * reset, such as the estimated delivery days, are put back by the test that changed them.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using Quatalix.Galaxy;
using Quatalix.Rates;
using TalleRel.Common;
using Xunit;

namespace Galaxy.Tests
{
    /// <summary>
    /// 001's own non-form classes: MailClass, OrderRecord, DbMap, ZoneChart and WeightClass. They
    /// read Form1's statics, so these tests set them up as the load routine does and run one at a
    /// time in the "Form1 statics" collection.
    /// </summary>
    [Collection("Form1 statics")]
    public class GalaxyClassTests
    {
        // What Form1_Load sets before any mail class or order is built: the rating engine, the two
        // postage accounts, the order-lookup record and the active profile (a new profile row
        // carries the defaults of a first start).
        private static void StartAsTheProgram()
        {
            // Asserting here stops a test at once if the rating engine cannot start, instead of
            // letting it fail later inside a MailClass.
            Assert.Equal(RateDll.NO_ERRORS, RateDll.InitializeRE2015());
            Form1.AppMode = "ELS";
            Form1.ForceJan2017Features = false;
            Form1.OutboundAccount = new PostageAccount();
            Form1.ReturnLabelAccount = new PostageAccount();
            // NewRow builds a row without adding it to the table. The row therefore holds the
            // column defaults and nothing an earlier test set.
            Form1.ActiveProfile = (GalaxyProfile.FieldsRow)new GalaxyProfile().Tables["Fields"].NewRow();
            Form1.ActiveProfileCustomsOptions = null;
            // A fresh lookup record on each start keeps one test's order data from reaching the
            // next.
            Form1.orderLookUpRecord = new OrderRecord();
        }

        private static string TempFolder()
        {
            // The GUID makes each folder unique. Callers delete it recursively when they are done.
            string dir = Path.Combine(Path.GetTempPath(), "galaxy-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        // ---- MailClass and WeightClass ----

        [Fact]
        public void MailClassWeightsAreTheRatingEngineStepsShownInOuncesAndPounds()
        {
            StartAsTheProgram();

            var priority = new MailClass(MailService.PriorityMail, DateTime.Today, string.Empty);
            Assert.Equal(70, priority.Weights.Count);
            var first = (WeightClass)priority.Weights[0];
            var last = (WeightClass)priority.Weights[69];
            // Weights are in tenths of an ounce. 160 is 16 oz, or 1 lb, and the last step, 11200,
            // is 1120 oz, or 70 lb, so the 70 steps run one pound apart.
            Assert.Equal(160, first.OunceTenths);
            Assert.Equal("1 lb", first.DisplayText);
            Assert.Equal(11200, last.OunceTenths);
            Assert.Equal("70 lb", last.ToString());

            // a new destination or postmark date rebuilds the list, it does not add to it
            priority.Country = "CANADA";
            priority.PostmarkDate = DateTime.Today.AddDays(1);
            Assert.Equal(70, priority.Weights.Count);

            // ounce steps below a pound, pounds and ounces above it
            var firstClassIntl = new MailClass(MailService.FirstClassPackageInternationalService, DateTime.Today, "CANADA");
            Assert.True(firstClassIntl.International);
            // There are 64 steps, one ounce apart: 1 to 15 oz at indices 0 to 14, then 16 oz (1
            // lb) at 15, up to 64 oz (4 lb) at 63. Index 16 is 17 oz, which is 170 tenths and
            // shows as 1 lb 1 oz.
            Assert.Equal(64, firstClassIntl.Weights.Count);
            Assert.Equal("1 oz", ((WeightClass)firstClassIntl.Weights[0]).DisplayText);
            Assert.Equal("15 oz", ((WeightClass)firstClassIntl.Weights[14]).DisplayText);
            Assert.Equal("1 lb", ((WeightClass)firstClassIntl.Weights[15]).DisplayText);
            Assert.Equal(170, ((WeightClass)firstClassIntl.Weights[16]).OunceTenths);
            Assert.Equal("1 lb 1 oz", ((WeightClass)firstClassIntl.Weights[16]).DisplayText);
            Assert.Equal("4 lb", ((WeightClass)firstClassIntl.Weights[63]).DisplayText);

            // the shapes the mail classes are made with reach the rating engine and the label
            // request under the names those give them
            var smallBox = new MailClass(MailService.PriorityMailSmallFlatRateBox, DateTime.Today, string.Empty);
            // The rating engine gets the shape as the integer value of its enum, and the label
            // request gets it as a string. Plain Priority Mail is a rectangular parcel to the
            // engine and Parcel to the label request.
            Assert.Equal((int)RateService.SP_RATE_SHAPE_TYPE.SP_SHAPE_FRSB, smallBox.GetRateDllMailpieceShape());
            Assert.Equal("SmallFlatRateBox", smallBox.GetElsMailpieceShapeString());
            Assert.Equal((int)RateService.SP_RATE_SHAPE_TYPE.SP_SHAPE_RECTPARCEL, priority.GetRateDllMailpieceShape());
            Assert.Equal("Parcel", priority.GetElsMailpieceShapeString());

            // the international list's First-Class Mail flat is the constructor's, rated and sent
            // to the label server as First-Class Mail International,
            var flatIntl = new MailClass(MailService.FirstClassMailFlatIntl, DateTime.Today, "CANADA");
            Assert.True(flatIntl.International);
            Assert.NotEmpty(flatIntl.Weights);
            // The label request names the international class rather than the flat's own service,
            // but the shape is still Flat.
            Assert.Equal("FirstClassMailInternational", flatIntl.GetElsMailClassString());
            Assert.Equal("Flat", flatIntl.GetElsMailpieceShapeString());
            // and so is its flat rate box of Priority Mail International
            var boxIntl = new MailClass(MailService.PriorityMailInternationalFlatRateBox, DateTime.Today, "CANADA");
            Assert.True(boxIntl.International);
            Assert.NotEmpty(boxIntl.Weights);
            Assert.Equal("PriorityMailInternational", boxIntl.GetElsMailClassString());
            // The generic flat rate box goes to the label request as a medium flat rate box.
            Assert.Equal("MediumFlatRateBox", boxIntl.GetElsMailpieceShapeString());

            // the consolidator list's IPA and DHL packet and the domestic list's Priority Mail
            // Express are the constructor's, rated and named to the label server
            var ipa = new MailClass(MailService.IPA, DateTime.Today, "CANADA");
            // IPA is flagged as both international and consolidator.
            Assert.True(ipa.International && ipa.ConsolidatorMailClass);
            Assert.NotEmpty(ipa.Weights);
            Assert.Equal("IPA", ipa.GetElsMailClassString());
            var dhl = new MailClass(MailService.DhlgmPacketPriority, DateTime.Today, "CANADA");
            Assert.NotEmpty(dhl.Weights);
            Assert.Equal("DHLGMPacketPriority", dhl.GetElsMailClassString());
            var express = new MailClass(MailService.ExpressMail, DateTime.Today, string.Empty);
            Assert.NotEmpty(express.Weights);
            // Express is named by the upper-case string PRIORITYEXPRESS, unlike the mixed-case
            // names of the others.
            Assert.Equal("PRIORITYEXPRESS", express.GetElsMailClassString());

            // "No Mail Class" is nothing the engine rates: no weights
            Assert.Empty(new MailClass(MailService.UnknownMailClass, DateTime.Today, string.Empty).Weights);
        }

        [Fact]
        public void DeliveryTimeFollowsTheEstimatedDeliverySettingsForPriorityAndExpress()
        {
            StartAsTheProgram();
            var priority = new MailClass(MailService.PriorityMail, DateTime.Today, string.Empty);
            var express = new MailClass(MailService.ExpressMail, DateTime.Today, string.Empty);
            // Before any settings are applied, Priority defaults to two to three days and Express
            // to one day. Express is already marked as having an updated estimate.
            Assert.Equal(DeliveryTime.TwoToThreeDays, priority.DeliveryTime);
            Assert.Equal(DeliveryTime.OneDay, express.DeliveryTime);
            Assert.True(express.UpdatedDeliveryEstimate);
            // Each class carries a service matrix whose DbMailClass code tells Priority (PM) from
            // Express (EX). DetermineDeliveryDays is given that matrix.
            Assert.Equal("PM", priority.MailClassServiceMatrix.DbMailClass);
            Assert.Equal("EX", express.MailClassServiceMatrix.DbMailClass);

            // as the delivery-time worker applies the user's settings ("0" and unknown values keep the default)
            Form1.PriorityEstimatedDeliveryDays = "2";
            Form1.PriorityExpressEstimatedDeliveryDays = "1";
            // The result depends on the Form1 setting for the matrix's class. Priority at 2 gives
            // Four_Days, and Express at 1 gives TwoDays.
            priority.DeliveryTime = MailClass.DetermineDeliveryDays(priority.MailClassServiceMatrix, DeliveryTime.Priority);
            Assert.Equal(DeliveryTime.Four_Days, priority.DeliveryTime);
            // the list draws the estimate
            Assert.True(priority.UpdatedDeliveryEstimate);
            Assert.Equal(DeliveryTime.TwoDays, MailClass.DetermineDeliveryDays(express.MailClassServiceMatrix, DeliveryTime.Express));
            Form1.PriorityEstimatedDeliveryDays = "3";
            Form1.PriorityExpressEstimatedDeliveryDays = "3";
            // With both settings at 3, Priority gives Seven_Days, while Express returns the
            // Express default passed in.
            Assert.Equal(DeliveryTime.Seven_Days, MailClass.DetermineDeliveryDays(priority.MailClassServiceMatrix, DeliveryTime.Priority));
            Assert.Equal(DeliveryTime.Express, MailClass.DetermineDeliveryDays(express.MailClassServiceMatrix, DeliveryTime.Express));
            Form1.PriorityEstimatedDeliveryDays = "0";
            Assert.Equal(DeliveryTime.Priority, MailClass.DetermineDeliveryDays(priority.MailClassServiceMatrix, DeliveryTime.Priority));
            // These are cleared here because StartAsTheProgram leaves them alone, and later tests
            // would otherwise inherit them.
            Form1.PriorityEstimatedDeliveryDays = string.Empty;
            Form1.PriorityExpressEstimatedDeliveryDays = string.Empty;

            // scan-based returns for Express: not in the CNSBP modes
            Assert.True(express.ScanBasedReturnServiceEligible);
            // A new Express class is built under the CNSBP mode. The next test's StartAsTheProgram
            // sets ELS again.
            Form1.AppMode = "CNSBP";
            Assert.False(new MailClass(MailService.ExpressMail, DateTime.Today, string.Empty).ScanBasedReturnServiceEligible);
        }

        // ---- OrderRecord ----

        [Fact]
        public void CustomsLinesAreCheckedAgainstTheDeclaredValueAndThePackageWeight()
        {
            StartAsTheProgram();
            var record = new OrderRecord();
            var intl = new MailClass(MailService.PriorityMailInternational, DateTime.Today, "CANADA");
            record.MailClass = intl;
            record.Weight = (WeightClass)intl.Weights[1];       // 2 lb = 32 oz
            record.Value = 50m;
            // With a declared value and no customs form type set yet, the customs status is Ready.
            Assert.Equal(ReadyStatus.Ready, record.StatusCustoms.Status);
            record.CustomsFormType = new CustomsFormTypeClass(CustomsFormTypeOption.CN22);

            // a line as the customs form adds it: weight in whole ounces, value in dollars
            DataTable lines = record.CustomsDataSet.Tables["CustomsDataTable"];
            DataRow books = lines.NewRow();
            books["Description"] = "Books";
            books["Weight"] = 8;
            books["Value"] = 20m;
            lines.Rows.Add(books);
            // CheckCustomsData fills this line's missing quantity with 1 and its country with
            // UNITED STATES. The line passes: 8 of 32 oz and 20 of 50 dollars.
            record.CheckCustomsData();
            Assert.Equal(ReadyStatus.Ready, record.StatusCustoms.Status);
            Assert.Equal(1, books["Quantity"]);
            Assert.Equal("UNITED STATES", books["Country"]);

            DataRow shirt = lines.NewRow();
            shirt["Description"] = "Shirt";
            shirt["Value"] = 10m;
            lines.Rows.Add(shirt);
            record.CheckCustomsData();
            // A line with no weight leaves the customs data incomplete.
            Assert.Equal(ReadyStatus.CustomsMissingData, record.StatusCustoms.Status);

            shirt["Weight"] = 30;                                // 38 oz of contents in a 32 oz package
            record.CheckCustomsData();
            // 8 plus 30 makes 38 oz, more than the package's 32, so the package weight is too low
            // for its contents.
            Assert.Equal(ReadyStatus.WeightTooLow, record.StatusCustoms.Status);

            shirt["Weight"] = 4;
            shirt["Value"] = 40m;                                // 60 dollars of contents declared at 50
            record.CheckCustomsData();
            // The weights are now 8 and 4 oz, 12 oz in all and within 32. The values, 20 and 40,
            // make 60 dollars, which is over the declared 50.
            Assert.Equal(ReadyStatus.ValueTooLow, record.StatusCustoms.Status);
            Assert.Equal(60m, record.GetCustomsValueTotal());
            // The weight total is in tenths of an ounce, so 12 oz gives 120.
            Assert.Equal(120, record.GetCustomsWeightTenthsTotal());

            shirt["Value"] = 30m;
            // At 30, the lines total 50 dollars, equal to the declared value, and that passes.
            record.CheckCustomsData();
            Assert.Equal(ReadyStatus.Ready, record.StatusCustoms.Status);

            record.Value = 0m;
            // Setting Value changes the status with no CheckCustomsData call: a zero value is
            // refused while a customs form is set.
            Assert.Equal(ReadyStatus.ValueRequired, record.StatusCustoms.Status);
            record.CustomsFormType = new CustomsFormTypeClass(CustomsFormTypeOption.None);
            Assert.Equal(ReadyStatus.Ready, record.StatusCustoms.Status);
        }

        [Fact]
        public void NewOrderTakesTheProfilesCustomsSettings()
        {
            StartAsTheProgram();
            // These options are set on a detached row and then made the active profile's customs
            // options, which each OrderRecord built afterwards reads.
            var options = (Customs_Options.FieldsRow)new Customs_Options().Tables["Fields"].NewRow();
            options.ContentsType = "DOCUMENTS";
            options.bSaveCustomsData = true;
            options.CustomsTaxID = "TAX-77";
            options.Comments = "Handle with care";
            options.bPrintSendersCopy = true;
            Form1.ActiveProfileCustomsOptions = options;
            Form1.ActiveProfile.CustomsSignerName = "Ann Lee";

            var record = new OrderRecord();
            // DOCUMENTS gives a single content type, Documents.
            Assert.Single(record.CustomsContentTypes);
            Assert.Equal(CustomsContentTypeOption.Documents, record.CustomsContentTypes[0].ContentType);
            Assert.Equal("TAX-77", record.CustomsTaxID);
            Assert.Equal("Handle with care", record.CustomsComments);
            Assert.Equal("Ann Lee", record.CustomsSignerName);
            Assert.True(record.CustomsPrintSendersCopy);

            // documents only: the mail class is told, so it offers the documents weights
            var intl = new MailClass(MailService.PriorityMailInternational, DateTime.Today, "CANADA");
            record.MailClass = intl;
            Assert.True(intl.DocumentsOnly);

            // the tax ID is copied only when the profile saves customs data; several types can be set
            options.bSaveCustomsData = false;
            options.ContentsType = "GIFT MERCHANDISE";
            record = new OrderRecord();
            Assert.Equal(string.Empty, record.CustomsTaxID);
            // GIFT MERCHANDISE gives two content types, in that order.
            Assert.Equal(new[] { CustomsContentTypeOption.Gift, CustomsContentTypeOption.Merchandise },
                record.CustomsContentTypes.ConvertAll(t => t.ContentType).ToArray());
            record.MailClass = intl;
            Assert.False(intl.DocumentsOnly);
            options.ContentsType = "OTHER";
            // OTHER maps to Other.
            Assert.Equal(CustomsContentTypeOption.Other, new OrderRecord().CustomsContentTypes[0].ContentType);

            // the saved first line goes on the label's customs form: blank numbers count as none,
            // and the value may carry a dollar sign
            options.bSaveCustomsData = true;
            options.CustomsValue1 = "$12.50";
            record = new OrderRecord();
            // Form1 is built only after tbClass is set. The field keeps its value across tests, so
            // it is made only while still null.
            if (Form1.tbClass == null)
                Form1.tbClass = new Trackerbird_4_0_1.TBClass();
            using (var form = new Form1())
                typeof(Form1).GetMethod("PrepareOrderRecordCustoms", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { record });
            DataRow line = record.CustomsDataSet.Tables["CustomsDataTable"].Rows[0];
            Assert.Equal(1, line["Quantity"]);
            // With no saved quantity, the line carries 1. The saved "$12.50" reads back as 12.50
            // with its dollar sign dropped.
            Assert.Equal(12.50m, line["Value"]);

            // a default fifth line waits for the fourth: three lines and only slot 5 set add none
            options.CustomsDesc5 = "Toys";
            DataTable lines = record.CustomsDataSet.Tables["CustomsDataTable"];
            // Two empty rows beside the one already there make three lines, and the count is still
            // 3 after the call.
            lines.Rows.Add(lines.NewRow());
            lines.Rows.Add(lines.NewRow());
            Customs.FillSaveCustomsData(record.CustomsDataSet);
            Assert.Equal(3, lines.Rows.Count);
        }

        [Fact]
        public void UspsInsuranceOfAnOrderWithNoWeightYetIsPriced()
        {
            StartAsTheProgram();
            Form1.ActiveProfile.InsuranceType = "USPS";
            var record = new OrderRecord();
            record.MailClass = new MailClass(MailService.PriorityMail, DateTime.Today, string.Empty);
            record.Weight = null;
            record.Value = 20m;
            // With no weight, the fee still comes out as zero or more rather than failing.
            Assert.True(record.InsuranceFee >= 0m);
        }

        [Fact]
        public void ReturnShipmentSettingsAndCustomsAreSavedApart()
        {
            string dir = TempFolder();
            try
            {
                // Both instances work in the same temporary folder, so the second reads what the
                // first saved.
                var returns = new global::InternationalReturnShipment.InternationalReturnShipment(dir);
                returns.ToCountryCode = "CA";
                returns.Insurance = true;
                returns.NotificationEmail = "ship@example.test";
                returns.SaveSettings();
                returns.SaveCustomsData();

                var again = new global::InternationalReturnShipment.InternationalReturnShipment(dir);
                again.ToCountryCode = "CA";
                // The country is set before loading, as it was when saving. The insurance flag and
                // the notification email come back.
                again.LoadSettings();
                Assert.True(again.Insurance);
                Assert.Equal("ship@example.test", again.NotificationEmail);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void RedactedPostBackRecordsKeepTheirAccentedText()
        {
            // AppDataDirectory is kept so it can be restored in finally, because other tests read
            // it.
            string dir = TempFolder(), appData = Form1.AppDataDirectory;
            try
            {
                Form1.AppDataDirectory = dir;
                string records = Path.Combine(dir, "Profiles", "Profile 001", "Post-Back Records");
                Directory.CreateDirectory(records);
                string file = Path.Combine(records, "r.xml");
                // The file is written in UTF-8 with a byte order mark, and the name in it has
                // accented letters.
                File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?><DAZzle><Package><ToName>Zoë Müller</ToName></Package></DAZzle>", new UTF8Encoding(true));
                if (Form1.tbClass == null)
                    Form1.tbClass = new Trackerbird_4_0_1.TBClass();
                // The redaction method is private, so it is reached by reflection. Its two
                // arguments are the window's dates, both today here.
                var redact = typeof(Form1).GetMethod("RedactAmazonDataFromPostbackFiles", BindingFlags.Instance | BindingFlags.NonPublic);
                using (var form = new Form1())
                {
                    // a file made on the window's last day is redacted again on the next run
                    redact.Invoke(form, new object[] { DateTime.Today, DateTime.Today });
                    redact.Invoke(form, new object[] { DateTime.Today, DateTime.Today });
                }
                var doc = new System.Xml.XmlDocument();
                doc.Load(file);
                // After two runs, the accented name must read back unchanged.
                Assert.Equal("Zoë Müller", doc.DocumentElement["Package"]["ToName"].InnerText);
            }
            finally
            {
                Form1.AppDataDirectory = appData;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void CanadianProvinceNamesGiveTheLabelsProvinceCode()
        {
            // The full province name and its short form both map to NL.
            Assert.Equal("NL", Form1.GetCanadaProvinceCode("Newfoundland and Labrador"));
            Assert.Equal("NL", Form1.GetCanadaProvinceCode("Newfoundland"));
        }

        [Fact]
        public void ReturnReceiptOfADazzleLabelIsLoggedAsItsOwnServiceBit()
        {
            var record = new DAZzle_Record();
            record.ReturnReceipt = "ON";
            // The private method turns a record's optional services into bit flags. With only
            // ReturnReceipt set to ON, the result is 128.
            var bits = typeof(PostageLogClass).GetMethod("GetOptionalServicesIntFromDAZzleRecord", BindingFlags.Instance | BindingFlags.NonPublic);
            Assert.Equal(128, (int)bits.Invoke(new PostageLogClass("unused.fdb"), new object[] { record }));
        }

        [Fact]
        public void MilitaryAddressIsKnownByStateOrZipAndAddressLinesAreReordered()
        {
            StartAsTheProgram();
            var record = new OrderRecord();
            record.State = "AE";
            // AE as the state makes the address military.
            Assert.True(record.ApoFpo);
            record.State = "NY";
            Assert.False(record.ApoFpo);
            record.PostalCode = "96960-1234";                   // a US ZIP+4 keeps its five digits
            Assert.Equal("96960", record.PostalCode);
            // The ZIP is cut to its first five digits when assigned. With the state now NY, the
            // ZIP alone marks the address as military.
            Assert.True(record.ApoFpo);
            record.CountryCode = "CA";
            record.State = "AE";
            // With a CA country code, a military state is not enough.
            Assert.False(record.ApoFpo);

            // name, company, street and unit put back in their places
            var order = new OrderRecord();
            order.Address1 = "John Smith";
            order.Address2 = "Acme Corp";
            order.Address3 = "Apt 4";
            order.Address4 = "12 Main St";
            order.PostVerifyAddress();
            Assert.Equal("John Smith", order.Name);
            Assert.Equal("Acme Corp", order.Company);
            // The unit line is joined after the street on Address1, the emptied lines read back as
            // empty strings, and GetAddressLineCount reports 3.
            Assert.Equal("12 Main St Apt 4", order.Address1);
            Assert.Equal(string.Empty, order.Address2);
            Assert.Equal(string.Empty, order.Address4);
            Assert.Equal(3, order.GetAddressLineCount());

            // a military address keeps its line order, only shifted up into the name
            var apo = new OrderRecord();
            apo.State = "AP";
            apo.Address1 = "SGT Ann Lee";
            apo.Address2 = "Unit 2050 Box 4190";
            apo.Address3 = "APO";
            apo.PostVerifyAddress();
            Assert.Equal("SGT Ann Lee", apo.Name);
            Assert.Equal("Unit 2050 Box 4190", apo.Address1);
            Assert.Equal("APO", apo.Address2);
            Assert.Equal(string.Empty, apo.Address3);
        }

        // ---- DbMap ----

        [Fact]
        public void SavedDataMapIsFoundByNameAndReadBack()
        {
            string dir = TempFolder(), appData = Form1.AppDataDirectory;
            try
            {
                Form1.AppDataDirectory = dir;
                // The Catalog map is saved first, so the Web Orders map goes into the second
                // numbered folder, Data Map 002.
                new DbMap { Name = "Catalog", ReferenceID = "items:sku" }.SaveMap();
                var saved = new DbMap
                {
                    Name = "Web Orders", Username = "bob", Password = "s3cret",
                    DbConnectionString = "DSN=shop;UID=bob;PWD=s3cret",
                    ReferenceID = "orders:id", FirstName = "orders:first", City = "customers:city",
                    Weight = "orders:wt", bPounds = true, FirstOrderRow = 2, bHeaderLine = true
                };
                saved.SaveMap();

                string file = Path.Combine(dir, "Source Data Maps", "Data Map 002", "Data Map.xml");
                Assert.True(File.Exists(file));
                string xml = File.ReadAllText(file);
                // The saved connection string carries placeholders for the user and the password,
                // and the password appears nowhere in the file.
                Assert.Contains("DSN=shop;UID=$USERID;PWD=$PASSWORD", xml);
                Assert.DoesNotContain("s3cret", xml);

                // Loading by name puts the user and password back into the connection string and
                // gives ODBC as the type.
                var map = new DbMap("Web Orders", string.Empty);
                Assert.Equal("bob", map.Username);
                Assert.Equal("s3cret", map.Password);
                Assert.Equal("DSN=shop;UID=bob;PWD=s3cret", map.DbConnectionString);
                Assert.Equal("ODBC", map.Type);
                Assert.Equal("orders:first", map.FirstName);
                Assert.Equal("orders:wt", map.Weight);
                Assert.True(map.bPounds);
                Assert.True(map.bHeaderLine);
                Assert.Equal(2, map.FirstOrderRow);
                Assert.Equal("orders", map.Table);              // no table saved: the reference column's
                Assert.Equal(2, map.TableCount);                // orders and customers
            }
            finally
            {
                Form1.AppDataDirectory = appData;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void DataMapOfAnEarlierVersionGetsTheDefaults()
        {
            string dir = TempFolder(), appData = Form1.AppDataDirectory;
            try
            {
                Form1.AppDataDirectory = dir;
                // The folder is numbered 001 and written by hand, as the program names its map
                // folders.
                string folder = Path.Combine(dir, "Source Data Maps", "Data Map 001");
                Directory.CreateDirectory(folder);
                // only the fields that version had, in the namespace the program writes
                File.WriteAllText(Path.Combine(folder, "Data Map.xml"),
                    "<?xml version=\"1.0\" standalone=\"yes\"?>\r\n<Source_Map_DataSet xmlns=\"http://tempuri.org/Source_Map_DataSet.xsd\">\r\n  <MapFields>\r\n" +
                    "    <Name>Old Shop</Name>\r\n    <DbConnectionString>DSN=oldshop</DbConnectionString>\r\n" +
                    "    <ReferenceID>ORDERS:ORDNO</ReferenceID>\r\n    <ZipCode>ORDERS:ZIP</ZipCode>\r\n" +
                    "  </MapFields>\r\n</Source_Map_DataSet>\r\n");

                var map = new DbMap("Old Shop", string.Empty);
                Assert.Equal("DSN=oldshop", map.DbConnectionString);
                Assert.Equal("ORDERS:ZIP", map.ZipCode);
                Assert.Equal("ODBC", map.Type);
                // Fields that the old file lacks get defaults: first order row 1, schema-only
                // check on, no header line, empty strings and a zero default weight.
                Assert.Equal(1, map.FirstOrderRow);
                Assert.True(map.CheckTableSchemaOnly);
                Assert.False(map.bHeaderLine);
                Assert.Equal(string.Empty, map.Username);
                Assert.Equal(string.Empty, map.City);
                Assert.Equal(0, map.BatchPrintDefaultWeight);
                Assert.Equal("ORDERS", map.Table);
                Assert.Equal(1, map.TableCount);                // one table, whatever the case

                // a name that no map carries finds nothing and reads nothing
                var missing = new DbMap("No Such Map", string.Empty);
                // An unknown name leaves the file path and the connection string empty rather than
                // failing.
                Assert.Equal(string.Empty, missing.XmlFilePath);
                Assert.Equal(string.Empty, missing.DbConnectionString);
            }
            finally
            {
                Form1.AppDataDirectory = appData;
                Directory.Delete(dir, true);
            }
        }

        // ---- ZoneChart ----

        [Fact]
        public void ZoneChartFromTheServerGivesTheZoneForAZip()
        {
            // the reply of the zone chart service: "low high zone [exception code]" per line
            string reply = "<ZoneChart><ZIP>90210</ZIP><ZoneValues>" +
                "<Value>00500 00599 8</Value>" +
                "<Value>90000 90299 2</Value>" +
                "<Value>90200 90299 1 1</Value>" +
                "<Value>96700 96899 8</Value>" +
                "<Value>garbled</Value>" +
                "</ZoneValues></ZoneChart>";
            // GetObjectFromXml deserialises the reply into a ZoneChart. Every Value line is kept,
            // the garbled one too, so the count is 5.
            var chart = (ZoneChart)XmlHelper.GetObjectFromXml(reply, typeof(ZoneChart));
            Assert.Equal("90210", chart.ZIP);
            Assert.Equal(5, chart.ZoneValues.Count);

            Assert.Equal(8, chart.GetZone("00501", false));
            // 90210 falls in 90000 to 90299, which is zone 2. The 90200 to 90299 line carries an
            // exception code, so it is passed over unless exceptions are asked for.
            Assert.Equal(2, chart.GetZone("90210", false));
            Assert.Equal(1, chart.GetZone("90250", true));      // the exception line wins when asked for
            Assert.Equal(2, chart.GetZone("90250", false));
            Assert.Equal(2, chart.GetZone("90100", true));      // no exception line: the regular zone
            Assert.Equal(0, chart.GetZone("99950", false));     // not in the chart

            // A plain-text message in place of XML throws.
            Assert.ThrowsAny<Exception>(() => XmlHelper.GetObjectFromXml("A 5-digit origin ZIP code is needed.", typeof(ZoneChart)));
        }
    }
}
