using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Quatalix.Galaxy;
using Quatalix.Galaxy.EwsLabelService;
using TalleRel.Common;
using TalleRel.Plugins.Interfaces;
using WebStorePlugin;
using Xunit;

namespace Galaxy.Tests
{
    // Run on their own after the parallel tests: under Mono, starting the server while the
    // address-book tests run embedded Firebird in the same test host now and then hangs the run.
    [CollectionDefinition("Stand-in server", DisableParallelization = true)]
    public class StandInServerCollection { }

    [Collection("Stand-in server")]
    public class ServiceStandInTests
    {
        private const string Account = "2500000";
        private const string PassPhrase = "test pass phrase";

        /// <summary>The stand-in server with a temp copy of its sample data; the folder goes with it.</summary>
        private sealed class StandIn : IDisposable
        {
            public readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            private readonly StandInServer server;

            public StandIn()
            {
                server = new StandInServer("ServiceStandIn", StandInServer.CopySampleData("ServiceStandIn", Path.Combine(Folder, "data")));
            }

            public int Port => server.Port;

            public string Url(string path) => server.Url(path);

            public void Dispose()
            {
                server.Dispose();
                try { Directory.Delete(Folder, true); } catch (IOException) { }
            }
        }

        private static EwsLabelService LabelService(StandIn server) =>
            new EwsLabelService { Url = server.Url("LabelService/EwsLabelService.asmx") };

        // As Form1.CheckAccountStatus asks for it: account number, pass phrase, partner id, request id.
        private static AccountStatusResponse AccountStatus(EwsLabelService service, string account, string passPhrase) =>
            service.GetAccountStatus(new AccountStatusRequest
            {
                CertifiedIntermediary = new CertifiedIntermediary { AccountID = account, PassPhrase = passPhrase },
                RequesterID = Form1.CheckPartnerId(),
                RequestID = account,
            });

        // A domestic Priority Mail parcel of 3.5 oz as Form1.PrintElsLabel fills the request for a
        // pass-phrase account with a default 4x6 label (the fields the label server reads).
        private static LabelRequest PriorityLabelRequest(string passPhrase)
        {
            var mailClass = new MailClass(MailService.PriorityMail);
            return new LabelRequest
            {
                AccountID = Account, PassPhrase = passPhrase, Test = "NO", RequesterID = Form1.CheckPartnerId(),
                PartnerCustomerID = "A-1001", PartnerTransactionID = "A-1001", ReferenceID = "A-1001",
                MailClass = mailClass.GetElsMailClassString(), MailpieceShape = mailClass.GetElsMailpieceShapeString(), Machinable = "TRUE",
                WeightOz = (double)((decimal)35 / 10), DateAdvance = 0,
                MailpieceDimensions = new Quatalix.Galaxy.EwsLabelService.Dimensions { Length = 12, Width = 12, Height = 12 },
                ValidateAddress = "FALSE",
                Services = new SpecialServices
                {
                    SignatureConfirmation = "OFF", RegisteredMail = "OFF", CertifiedMail = "OFF", ReturnReceipt = "OFF", COD = "OFF",
                    RestrictedDelivery = "OFF", AdultSignature = "OFF", AdultSignatureRestrictedDelivery = "OFF", AMDelivery = "OFF", InsuredMail = "OFF",
                },
                InsuredValue = "0", Stealth = "FALSE", CostCenterAlphaNumeric = "",
                LabelType = "Default", LabelSize = "4x6", ImageFormat = "PNGMONOCHROME", ImageResolution = "203",
                FromName = "Sam Sender", FromCompany = "Sender Co", ReturnAddress1 = "200 Main St", FromCity = "El Segundo", FromState = "CA",
                FromPostalCode = "90245", POZipCode = "90245",
                ToName = "Ann Buyer", ToAddress1 = "100 Main St", ToCity = "Chicago", ToState = "IL", ToPostalCode = "60601",
            };
        }

        [Fact]
        public void LabelForAnOrderComesBackAsAPngAndTheBalanceFallsByThePostage()
        {
            using (var server = new StandIn())
            {
                EwsLabelService service = LabelService(server);
                AccountStatusResponse before = AccountStatus(service, Account, PassPhrase);
                Assert.Equal(0, before.Status);

                LabelRequestResponse label = service.GetPostageLabel(PriorityLabelRequest(PassPhrase));

                Assert.Equal(0, label.Status);
                Assert.False(string.IsNullOrEmpty(label.TrackingNumber));
                Assert.True(label.FinalPostage > 0);
                Assert.Equal(before.CertifiedIntermediary.PostageBalance - label.FinalPostage, label.PostageBalance);
                byte[] png = Convert.FromBase64String(label.Label.Image[0].Value);
                using (var image = Image.FromStream(new MemoryStream(png)))
                {
                    Assert.Equal(ImageFormat.Png.Guid, image.RawFormat.Guid);
                    Assert.True(image.Width > 0 && image.Height > 0);
                }
                Assert.Equal(label.PostageBalance, AccountStatus(service, Account, PassPhrase).CertifiedIntermediary.PostageBalance);
            }
        }

        [Fact]
        public void UnknownAccountOrWrongPassPhraseGets1001AndNoLabel()
        {
            using (var server = new StandIn())
            {
                EwsLabelService service = LabelService(server);
                Assert.Equal(1001, AccountStatus(service, "9999999", PassPhrase).Status);
                Assert.Equal(1001, AccountStatus(service, Account, "wrong pass phrase").Status);

                decimal balance = AccountStatus(service, Account, PassPhrase).CertifiedIntermediary.PostageBalance;
                LabelRequestResponse label = service.GetPostageLabel(PriorityLabelRequest("wrong pass phrase"));
                Assert.Equal(1001, label.Status);
                Assert.True(string.IsNullOrEmpty(label.TrackingNumber));
                Assert.Equal(balance, AccountStatus(service, Account, PassPhrase).CertifiedIntermediary.PostageBalance);
            }
        }

        // The host's side (Form1.13, 35, 45, 55): the plug-in gets the outbound account number, its web
        // password (the account status's ReferenceID, Form1.30) and the environment's service URLs.
        private static IPluginInterface WebStore(StandIn server, string storeId, string storeName)
        {
            string local = Path.Combine(server.Folder, "Local.xml");
            File.WriteAllText(local, File.ReadAllText(Path.Combine(StandInServer.Root, "001_QuatalixGalaxy/Environments/Local.xml")).Replace("127.0.0.1:8085", "127.0.0.1:" + server.Port));
            var urls = new ServiceUrlsClass();
            urls.LoadFromXml(local);
            string webPassword = AccountStatus(LabelService(server), Account, PassPhrase).CertifiedIntermediary.ReferenceID;

            IPluginInterface plugin = new WebStorePluginClass();
            plugin.AccountNumber = Account;
            plugin.AccountPassword = webPassword;
            plugin.ServiceUrls = urls;
            plugin.AppTitle = "Galaxy Tests";
            plugin.ActiveProfileSettingsPath = server.Folder;
            plugin.DataConnectionName = storeName;
            plugin.DataConnectionID = storeId;
            plugin.InitializePlugin(Path.Combine(server.Folder, "Plugin Settings"));
            return plugin;
        }

        [Fact]
        public void WebStoreOrdersLoadAndAPostedTrackingNumberMarksTheOrderShipped()
        {
            using (var server = new StandIn())
            {
                IPluginInterface plugin = WebStore(server, "101", "Test Shop");

                List<PluginShipmentData> orders = plugin.GetBatchShipmentData();
                Assert.Equal(new[] { "A-1001", "A-1002" }, orders.Select(o => o.ReferenceId).ToArray());
                PluginShipmentData order = orders[0];
                Assert.Equal("eBay", order.MarketplaceName);
                Assert.Equal("101", order.StoreID);
                Assert.Equal("Ann Buyer", order.ToName);
                Assert.Equal("60601", order.ToPostalCode);
                Assert.Equal("Priority FlatRateBox", order.MailClass);
                Assert.Equal("Book (Qty 2), Pen", order.Description);
                Assert.Equal("24", order.Weight);

                order.TrackingNumber = "9405125000000001234567";
                PluginShipmentData posted = plugin.SetShipmentData(order);
                Assert.Equal(1, posted.Status);

                PluginShipmentData status = Assert.Single(plugin.GetPostBackStatus(new List<string> { "A-1001" }));
                Assert.Equal("9405125000000001234567", status.TrackingNumber);
                Assert.Equal(1, status.Status);
                Assert.Equal(new[] { "A-1002" }, plugin.GetBatchShipmentData().Select(o => o.ReferenceId).ToArray());
            }
        }
    }
}
