// Stand-in for the vendor's web services for this project: the label server (EwsLabelService.asmx),
// account information (AccountInformationService.asmx), country rules (Account.asmx), the release
// manager, and the WCF global shipping and CPMS services answered as plain SOAP.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace ServiceStandIn
{
    public partial class Services
    {
        /// <summary>
        /// Answers SOAP operations of the label, account, country-rules, version, global shipping
        /// and CPMS services by dispatching each parsed call on its operation name to a handler,
        /// throwing a SoapFault for names it does not know. Soap must set Ns before a handler runs,
        /// because E builds every element in the current call's namespace. Handlers check
        /// credentials through the Store, read request children by local name, change balances and
        /// the shared transaction list, call Save, and wrap their answer in Response and Result
        /// elements. Label-server failures come back inside that result, while global shipping and
        /// CPMS failures are thrown as faults carrying detail elements.
        /// </summary>
        readonly Store S;
        XNamespace Ns;
        static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";
        static readonly XNamespace Core = "http://schemas.datacontract.org/2004/07/Quatalix.Core";
        static readonly XNamespace Cpms = "http://schemas.datacontract.org/2004/07/Quatalix.Cpms";
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        const string InvalidAccount = "The account number or Pass Phrase is not valid.";

        public Services(Store store) { S = store; }

        public XElement Soap(SoapCall c)
        {
            Ns = c.Ns;
            switch (c.Name)
            {
                case "GetPostageLabel": return GetPostageLabel(c);
                case "GetAccountStatus": return GetAccountStatus(c);
                case "BuyPostage": return BuyPostage(c);
                case "ChangePassPhrase": return ChangePassPhrase(c);
                case "GetRefund": return GetRefund(c);
                case "VoideVSLabel": return VoidLabel(c);
                case "GetSCAN": return GetScan(c);
                case "GetTransactionsListing": return GetTransactionsListing(c);
                case "CreateDhlgmManifest": return CreateDhlgmManifest(c);
                case "AccountAndContractInformation": return AccountAndContractInformation(c);
                case "AccountInformationLog": return Result(c);
                case "GetCountryRulesByVersion": return GetCountryRules(c);
                case "CheckVersion": return CheckVersion(c);
                case "CreateLabel": return GsCreateLabel(c);
                case "GetRate": GsAuth(c); return GsResult(c);
                case "VoidShipment": return GsVoid(c);
                case "GetTrackingData": return GsTracking(c);
                case "Authenticate":
                case "AuthenticateWithReturnsPermitNumber": return CpmsAuthenticate(c);
                case "GetHfpuFacility": return GetHfpuFacility(c);
                case "GetShipInfo": return GetShipInfo(c);
                case "GetWebStoreList":
                case "GetSellerTransactions":
                case "CompleteSales":
                case "RevertSales":
                case "GetPostbackRetryStatus":
                case "DeletePendingPostback": return WebStore(c);
            }
            throw new SoapFault("The stand-in server has no operation " + c.Name + ".");
        }

        // ---- XML helpers ----

        XElement E(string name, params object[] content) => new XElement(Ns + name, content);
        static XElement Result(SoapCall c, params object[] children) =>
            new XElement(c.Ns + (c.Name + "Response"), new XElement(c.Ns + (c.Name + "Result"), children));
        static XElement C(XElement e, string name) => e?.Elements().FirstOrDefault(x => x.Name.LocalName == name);
        static string V(XElement e, string name) => (string)C(e, name);
        static IEnumerable<XElement> Cs(XElement e, string name) => e == null ? Enumerable.Empty<XElement>() : e.Elements().Where(x => x.Name.LocalName == name);
        static decimal Dec(string s) { decimal d; return decimal.TryParse(s, NumberStyles.Float, Inv, out d) ? d : 0m; }
        static string Money(decimal d) => d.ToString("0.00", Inv);
        static string Line(params string[] parts) => string.Join(" ", parts.Where(p => !string.IsNullOrWhiteSpace(p)).Select(p => p.Trim()));

        /// <summary>The account of a pass phrase or token, or the status and message the program handles.</summary>
        Account Auth(string id, string passPhrase, string token, out int status, out string error)
        {
            bool badToken;
            Account a = S.Check(id, passPhrase, token, out badToken);
            status = a != null ? 0 : badToken ? 12687 : 1001;
            error = a != null ? null : badToken ? "The token is expired or not valid." : InvalidAccount;
            return a;
        }

        Account AuthCi(XElement request, out int status, out string error)
        {
            XElement ci = C(request, "CertifiedIntermediary");
            return Auth(V(ci, "AccountID"), V(ci, "PassPhrase"), V(ci, "Token"), out status, out error);
        }

        XElement CertifiedIntermediary(Account a) => E("CertifiedIntermediary", E("AccountID", a.AccountID), E("ReferenceID", a.WebPassword),
            E("SerialNumber", int.Parse("0" + new string(a.AccountID.Where(char.IsDigit).ToArray()), Inv)), E("PostageBalance", a.Balance));

        // ---- label server ----

        XElement GetPostageLabel(SoapCall c)
        {
            XElement r = c.Param;
            int status; string error;
            Account a = Auth(V(r, "AccountID"), V(r, "PassPhrase"), V(r, "Token"), out status, out error);
            if (a == null) return Result(c, E("Status", status), E("ErrorMessage", error));
            string mailClass = V(r, "MailClass") ?? "";
            double weight = (double)Dec(V(r, "WeightOz"));
            string country = V(r, "ToCountryCode") ?? "";
            bool intl = country.Length > 0 && !Store.Eq(country, "US");
            string toZip = (V(r, "ToPostalCode") ?? "").Trim();
            string fromZip = !string.IsNullOrWhiteSpace(V(r, "POZipCode")) ? V(r, "POZipCode").Trim() : (V(r, "FromPostalCode") ?? "").Trim();
            string problem = mailClass.Length == 0 ? "The mail class is missing."
                : weight <= 0 ? "The weight must be greater than zero."
                : string.IsNullOrWhiteSpace(V(r, "ToName")) && string.IsNullOrWhiteSpace(V(r, "ToCompany")) ? "The recipient's name or company is missing."
                : string.IsNullOrWhiteSpace(V(r, "ToAddress1")) ? "The recipient's address is missing."
                : !intl && toZip.Length < 5 ? "The recipient's ZIP code is missing."
                : null;
            if (problem != null) return Result(c, E("Status", 2010), E("ErrorMessage", problem));
            int zone = intl ? 9 : Math.Max(1, Store.Zone(fromZip, toZip));
            var servicesOn = (C(r, "Services")?.Elements() ?? Enumerable.Empty<XElement>())
                .Where(x => Store.Eq(x.Value, "ON") || Store.Eq(x.Value, "QUATALIX")).Select(x => x.Name.LocalName).ToList();
            DateTime now = DateTime.Now;
            int advance; int.TryParse(V(r, "DateAdvance"), out advance);
            DateTime postmark = now.Date.AddDays(advance);
            // A consolidator label is sent without postage (IncludePostage FALSE): the consolidator bills the piece.
            decimal? price = Store.Eq(V(r, "IncludePostage"), "FALSE") ? 0m : Rating.Postage(S, r, country, zone, fromZip, postmark, out problem);
            if (price == null) return Result(c, E("Status", 2010), E("ErrorMessage", problem));
            decimal postage = price.Value;
            bool test = Store.Eq(V(r, "Test"), "YES");
            if (!test && a.Balance < postage)
                return Result(c, E("Status", 12503), E("ErrorMessage", "Insufficient funds: the postage of $" + Money(postage) + " is more than the account balance of $" + Money(a.Balance) + "."), E("PostageBalance", a.Balance));

            string tracking = S.NewTracking(Store.TrackingPrefix(mailClass), a.AccountID);
            long id = S.NextId();
            if (!test)
            {
                a.Balance -= postage;
                S.State.Transactions.Add(new Txn
                {
                    Id = id, AccountID = a.AccountID, Tracking = tracking, MailClass = mailClass, Postage = postage, Time = now,
                    CostCenter = V(r, "CostCenterAlphaNumeric") ?? "", FromZip = fromZip, ToName = V(r, "ToName") ?? V(r, "ToCompany") ?? "",
                    ToCity = V(r, "ToCity") ?? "", ToState = V(r, "ToState") ?? "", ToZip = toZip, ToCountry = intl ? country : "US",
                });
            }
            S.Save();

            var label = new LabelText
            {
                From = new[] { V(r, "FromName"), V(r, "FromCompany"), V(r, "ReturnAddress1"), V(r, "ReturnAddress2"), V(r, "ReturnAddress3"), V(r, "ReturnAddress4"),
                    Line(V(r, "FromCity"), V(r, "FromState"), V(r, "FromPostalCode") + (string.IsNullOrWhiteSpace(V(r, "FromZIP4")) ? "" : "-" + V(r, "FromZIP4"))) },
                To = new[] { V(r, "ToName"), V(r, "ToCompany"), V(r, "ToAddress1"), V(r, "ToAddress2"), V(r, "ToAddress3"), V(r, "ToAddress4"),
                    Line(V(r, "ToCity"), V(r, "ToState"), toZip + (string.IsNullOrWhiteSpace(V(r, "ToZIP4")) ? "" : "-" + V(r, "ToZIP4"))), intl ? V(r, "ToCountry") ?? country : null },
                MailClass = Drawing.MailClassTitle(mailClass), Postage = "$" + Money(postage), Date = postmark.ToString("MM/dd/yyyy", Inv),
                Details = "Zone " + zone + "  " + weight.ToString("0.#", Inv) + " oz" + (servicesOn.Count > 0 ? "  " + string.Join(", ", servicesOn) : ""),
                Tracking = tracking, Test = test, Size = V(r, "LabelSize"), Dpi = V(r, "ImageResolution"), Reference = V(r, "ReferenceID"),
            };
            var images = new List<string> { Convert.ToBase64String(Drawing.Label(label)) };
            XElement customs = C(r, "CustomsInfo");
            if (Cs(C(customs, "CustomsItems"), "CustomsItem").Any())
                images.Add(Convert.ToBase64String(Drawing.CustomsForm(label, V(customs, "ContentsType"), V(r, "CustomsSigner"),
                    Cs(C(customs, "CustomsItems"), "CustomsItem").Select(i => new[] { V(i, "Description"), V(i, "Quantity"), V(i, "Weight"), V(i, "Value"), V(i, "CountryOfOrigin") }))));
            bool wantPrice = Store.Eq(V(C(r, "ResponseOptions"), "PostagePrice"), "true");
            return Result(c, E("Status", 0), E("Label", images.Select(i => E("Image", i))), E("TrackingNumber", tracking), E("PIC", tracking),
                E("FinalPostage", postage), E("TransactionID", id), E("TransactionDateTime", now.ToString("yyyyMMddHHmmss", Inv)),
                E("PostmarkDate", postmark.ToString("yyyyMMdd", Inv)), E("PostageBalance", a.Balance), wantPrice ? E("PostagePrice", E("DdpRate", 0m)) : null);
        }

        XElement GetAccountStatus(SoapCall c)
        {
            int status; string error;
            Account a = AuthCi(c.Param, out status, out error);
            if (a == null) return Result(c, E("Status", status), E("ErrorMessage", error));
            if (a.PassPhraseExpired)
                return Result(c, E("Status", 2011), E("ErrorMessage", "The Pass Phrase has expired and must be changed."), CertifiedIntermediary(a));
            return Result(c, E("Status", 0), CertifiedIntermediary(a));
        }

        XElement BuyPostage(SoapCall c)
        {
            int status; string error;
            Account a = AuthCi(c.Param, out status, out error);
            if (a == null) return Result(c, E("Status", status), E("ErrorMessage", error));
            decimal amount;
            if (!decimal.TryParse(V(c.Param, "RecreditAmount"), NumberStyles.Number, Inv, out amount) || amount <= 0)
                return Result(c, E("Status", 2101), E("ErrorMessage", "The purchase amount is not valid."));
            if (a.PurchaseLimit > 0 && amount > a.PurchaseLimit)
                return Result(c, E("Status", 2102), E("ErrorMessage", "The purchase amount is over the account's limit of $" + Money(a.PurchaseLimit) + "."));
            a.Balance += amount;
            S.State.Transactions.Add(new Txn { Id = S.NextId(), AccountID = a.AccountID, Kind = "Purchase", Postage = amount, Time = DateTime.Now, Status = "Purchased" });
            S.Save();
            return Result(c, E("Status", 0), CertifiedIntermediary(a));
        }

        XElement ChangePassPhrase(SoapCall c)
        {
            int status; string error;
            Account a = AuthCi(c.Param, out status, out error);
            if (a == null) return Result(c, E("Status", status), E("ErrorMessage", error));
            string next = V(c.Param, "NewPassPhrase") ?? "";
            if (next.Trim().Length < 5 || next == a.PassPhrase)
                return Result(c, E("Status", 2012), E("ErrorMessage", "The new Pass Phrase must have at least 5 characters and differ from the old one."));
            a.PassPhrase = next;
            a.PassPhraseExpired = false;
            S.Save();
            return Result(c, E("Status", 0));
        }

        Txn Label(Account a, Func<Txn, bool> match) => S.State.Transactions.FirstOrDefault(t => t.AccountID == a.AccountID && t.Kind == "Label" && match(t));

        /// <summary>Refund of one piece: its postage goes back to the balance. Null when accepted, else the reason.</summary>
        string Refund(Account a, Txn t)
        {
            if (t == null) return "The piece was not found on this account.";
            if (t.Status != "Printed") return "The piece is already " + (t.Status == "Voided" ? "voided." : "refunded.");
            t.Status = "RefundRequested";
            a.Balance += t.Postage;
            return null;
        }

        static string StatusText(Txn t) =>
            t.Status == "Voided" ? "Voided" : t.Status == "RefundRequested" ? "Refund requested"
            : t.ScanForm.Length > 0 ? "Accepted on SCAN form " + t.ScanForm : "Label printed, not yet mailed";

        XElement GetRefund(SoapCall c)
        {
            int status; string error;
            Account a = AuthCi(c.Param, out status, out error);
            if (a == null) return Result(c, E("ErrorMessage", error));
            var items = new List<XElement>();
            foreach (XElement p in Cs(C(c.Param, "PieceNumbers"), "PieceNumber"))
            {
                long n; long.TryParse(p.Value, out n);
                string reason = Refund(a, Label(a, t => t.Id == n));
                items.Add(E("LabelResponse", E("PieceNumber", p.Value), E("RefundStatus", reason == null ? "SendTo_USPS" : "Rejected"),
                    E("RefundStatusMessage", reason ?? "Refund requested")));
            }
            S.Save();
            return Result(c, E("Refund", items));
        }

        XElement VoidLabel(SoapCall c)
        {
            int status; string error;
            Account a = AuthCi(c.Param, out status, out error);
            if (a == null) return Result(c, E("Status", status), E("ErrorMessage", error));
            string tracking = (V(c.Param, "TrackingNumber") ?? "").Trim();
            Txn t = Label(a, x => x.Tracking == tracking);
            string reason = t == null ? "No label with tracking number " + tracking + " was printed on this account."
                : t.Status != "Printed" ? "The label is already " + (t.Status == "Voided" ? "voided." : "refunded.")
                : t.ScanForm.Length > 0 ? "The label is on SCAN form " + t.ScanForm + " and can no longer be voided." : null;
            if (reason != null) return Result(c, E("Status", 1), E("ErrorMessage", reason));
            t.Status = "Voided";
            a.Balance += t.Postage;
            S.Save();
            return Result(c, E("Status", 0));
        }

        /// <summary>Puts the pieces on a new SCAN form and returns its submission id and PNG image.</summary>
        string[] MakeScanForm(Account a, List<Txn> pieces, string[] from, string dpi)
        {
            string id = "82" + S.NextId().ToString("D10", Inv);
            foreach (Txn t in pieces) t.ScanForm = id;
            S.Save();
            return new[] { id, Convert.ToBase64String(Drawing.ScanForm(id, a.AccountID, from, pieces, dpi)) };
        }

        XElement GetScan(SoapCall c)
        {
            int status; string error;
            XElement r = c.Param, p = C(r, "GetSCANRequestParameters");
            Account a = AuthCi(r, out status, out error);
            if (a == null) return Result(c, E("ErrorMessage", error));
            var pics = Cs(C(r, "PicNumbers"), "PicNumber").Select(x => x.Value.Trim()).ToList();
            string[] from = { V(p, "FromName"), V(p, "FromCompany"), V(p, "FromAddress"), Line(V(p, "FromCity"), V(p, "FromState"), V(p, "FromZip")) };
            if (V(r, "ManifestType") == "GlobalAdvantage")
            {
                int n; int.TryParse(V(r, "NumberOfContainerLabels"), out n);
                if (n <= 0) return Result(c, E("ErrorMessage", "The number of container labels must be at least 1."));
                var labels = new List<XElement>();
                for (int i = 0; i < n; i++)
                {
                    string tracking = S.NewTracking("9299", a.AccountID);
                    labels.Add(E("ContainerLabel", E("ContainerTrackingNumber", tracking),
                        E("ContainerLabelImage", Convert.ToBase64String(Drawing.ContainerLabel(from, tracking, pics.Count, i + 1, n, V(p, "LabelSize"))))));
                }
                S.Save();
                return Result(c, E("EndOfDayManifest", E("ContainerLabels", labels)));
            }
            string zip = (V(p, "SearchZip") ?? "").Trim(), costCenter = (V(p, "CostCenter") ?? "").Trim();
            List<Txn> pieces = S.State.Transactions.Where(t => t.AccountID == a.AccountID && t.Kind == "Label" && t.Status == "Printed" && t.ScanForm.Length == 0
                && (pics.Count > 0 ? pics.Contains(t.Tracking)
                    : (zip.Length < 5 || t.FromZip.Length < 5 || t.FromZip.Substring(0, 5) == zip.Substring(0, 5)) && (costCenter.Length == 0 || t.CostCenter == costCenter))).ToList();
            if (pieces.Count == 0) return Result(c, E("ErrorMessage", "No shipments were added to the SCAN form. Every matching label is already on one, voided or refunded."));
            string[] form = MakeScanForm(a, pieces, from, V(p, "ImageResolution"));
            return Result(c, E("SubmissionID", form[0]), E("SCANForm", form[1]));
        }

        XElement GetTransactionsListing(SoapCall c)
        {
            int status; string error;
            Account a = AuthCi(c.Param, out status, out error);
            if (a == null) return Result(c, E("ErrorMessage", error));
            var pics = Cs(C(c.Param, "PicNumbers"), "PicNumber").Select(x => x.Value.Trim()).ToList();
            var found = S.State.Transactions.Where(t => t.AccountID == a.AccountID && t.Kind == "Label" && (pics.Count == 0 || pics.Contains(t.Tracking)));
            return Result(c, E("TransactionsResults", found.Select(t => E("Transaction", E("PieceID", t.Id), E("PIC", t.Tracking),
                E("RefundStatus", t.Status == "RefundRequested" ? "Refund requested" : t.Status == "Voided" ? "Voided" : ""),
                E("Status", E("StatusDescription", StatusText(t)))))));
        }

        XElement CreateDhlgmManifest(SoapCall c)
        {
            int status; string error;
            Account a = AuthCi(c.Param, out status, out error);
            if (a == null) return Result(c, E("Status", status), E("ErrorMessage", error));
            // The account's printed DHL labels (the label request names the DHLGM service code) not yet on a manifest.
            List<Txn> pieces = S.State.Transactions.Where(t => t.AccountID == a.AccountID && t.Kind == "Label" && t.Status == "Printed" && t.ScanForm.Length == 0
                && t.MailClass.StartsWith("DHLGM", StringComparison.OrdinalIgnoreCase)).ToList();
            if (pieces.Count == 0) return Result(c, E("Status", 60510), E("ErrorMessage", "There are no DHL mail pieces to manifest."), E("ManifestID", 0));
            int id = S.State.NextManifest++;
            foreach (Txn t in pieces) t.ScanForm = "DHL" + id;
            S.Save();
            return Result(c, E("Status", 0), E("ManifestID", id));
        }

        // ---- account information, country rules, release manager ----

        XElement AccountAndContractInformation(SoapCall c)
        {
            XElement h = C(c.Header, "QuatalixAccountHeader");
            string user = V(h, "UserName"), password = V(h, "Password");
            bool badToken;
            Account a = !string.IsNullOrEmpty(user)
                ? S.Accounts.FirstOrDefault(x => x.Email.Length > 0 && Store.Eq(x.Email, user) && x.Password == password)
                : S.Check(V(h, "AccountID"), V(h, "PassPhrase"), null, out badToken);
            string asked = V(c.Param, "AccountNumber");
            if (a != null && !string.IsNullOrEmpty(asked) && asked.Trim() != a.AccountID) a = null;
            if (a == null) return Result(c, E("Status", 1001), E("Error", InvalidAccount), E("ErrorMessage", InvalidAccount));
            return Result(c, E("Status", 0), E("Token", S.NewToken(a)), E("AccountNumber", int.Parse(a.AccountID, Inv)), E("AccountType", a.AccountType),
                E("AccountLevel", a.Level), E("AccountMeterType", a.MeterKind), E("MeterType", a.MeterType), E("IsAccountMigrated", false),
                E("MessageID", "0"), E("DateAdvance", 7), E("PurchaseLimit", a.PurchaseLimit), E("DestinationConfirm", false), E("DisableParcelSelect", false),
                E("InsuranceAgreement", a.InsuranceAgreement), E("IsQuatalixParcelInsuranceAllowed", true), E("InsuranceChartID", 0), E("AllowStealthForCOD", true),
                E("CanDoCOD", true), E("CanUseStandardPost", true), E("IsApplyRateShop", false), E("IsConsolidator", false), E("ScanBasedPayment", false),
                E("ScanBasedPaymentAverageWeightOz", new XAttribute(Xsi + "nil", true)), E("ScanBasedPaymentUseCommercialConstruct", false),
                a.Reseller.Length > 0 ? E("Reseller", E("CompanyName", a.Reseller), E("ResellerMailClasses",
                    a.ResellerMailClasses.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(m => E("ResellerMailClass", m)))) : null,
                a.CanadaReturns ? E("ShipmentCarriers", E("CanadaPost", E("ReturnLabels", E("Prepaid", "true"), E("ScanBasedPayment", "false")))) : null,
                a.ConsolidatorServices.Trim().Length > 0 ? E("InternationalConsolidator", E("ConsolidatorType", a.ConsolidatorType), E("ConsolidatorServices",
                    a.ConsolidatorServices.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(code => E("ConsolidatorService", E("ServiceCode", code), E("Service", code))))) : null);
        }

        /// <summary>countries.xml is the country.dat text; its plist version (a whole number) is the server version.</summary>
        XElement GetCountryRules(SoapCall c)
        {
            if (V(c.Op, "clientKey") != "apple") throw new SoapFault("The client key is not valid.");
            string path = System.IO.Path.Combine(S.Folder, "countries.xml");
            string text = System.IO.File.Exists(path) ? System.IO.File.ReadAllText(path) : "";
            int server = 0;
            if (text.Length > 0) int.TryParse((string)XElement.Parse(text).Attribute("version"), NumberStyles.None, Inv, out server);
            return Result(c, E("ServerVersion", server), E("CountryListings", V(c.Op, "clientVersion") == server.ToString(Inv) ? "UpToDate" : text));
        }

        /// <summary>"None" unless version.xml names a newer Number (with Action, DownloadURL, Description).</summary>
        XElement CheckVersion(SoapCall c)
        {
            XElement v = S.ReadXml("version.xml");
            string asked = V(c.Param, "AppVersion") ?? "0.0";
            Version have, offered;
            if (v != null && Version.TryParse((string)v.Attribute("Number"), out offered) && (!Version.TryParse(asked, out have) || offered > have))
                return Result(c, E("Status", 1), E("UpdateAction", (string)v.Attribute("Action") ?? "Optional"), E("Version", offered.ToString()),
                    E("DownloadURL", (string)v.Attribute("DownloadURL") ?? ""), E("Description", (string)v.Attribute("Description") ?? ""));
            return Result(c, E("Status", 0), E("UpdateAction", "None"), E("Version", asked), E("DownloadURL", ""), E("Description", ""));
        }

        // ---- global shipping (WCF, DataContract members in alphabetical order) ----

        static XElement A(string name, params object[] content) => new XElement(Core + name, content);
        static XElement GsResult(SoapCall c, params object[] members) =>
            new XElement(c.Ns + (c.Name + "Response"), new XElement(c.Ns + (c.Name + "Result"), new XAttribute(XNamespace.Xmlns + "a", Core.NamespaceName), members));
        static SoapFault GsFault(SoapCall c, string code, string message) =>
            new SoapFault(message, A("Error", new XAttribute(XNamespace.Xmlns + "a", Core.NamespaceName), A("Code", code), A("Message", message)), c.Ns.NamespaceName + "ILabelService/" + c.Name + "ErrorFault");

        Account GsAuth(SoapCall c)
        {
            bool badToken;
            Account a = S.Check(V(c.Param, "AccountId"), V(c.Param, "PassPhrase"), null, out badToken);
            if (a == null) throw GsFault(c, "InvalidCredentials", InvalidAccount);
            return a;
        }

        Txn Global(Account a, string tracking) => S.State.Transactions.FirstOrDefault(t => t.AccountID == a.AccountID && t.Kind == "Global" && t.Tracking == tracking);

        XElement GsCreateLabel(SoapCall c)
        {
            Account a = GsAuth(c);
            XElement r = c.Param, from = C(r, "FromAddress"), to = C(r, "ToAddress");
            decimal weight = Dec(V(C(r, "PhysicalAttribute"), "Weight"));
            if (weight <= 0) throw GsFault(c, "InvalidWeight", "The weight must be greater than zero.");
            decimal price = S.Price("GlobalShipping", (double)weight);
            if (a.Balance < price) throw GsFault(c, "InsufficientFunds", "Insufficient funds: the postage of $" + Money(price) + " is more than the account balance of $" + Money(a.Balance) + ".");
            string tracking = S.NewTracking("9490", a.AccountID);
            long id = S.NextId();
            DateTime now = DateTime.Now;
            a.Balance -= price;
            S.State.Transactions.Add(new Txn { Id = id, AccountID = a.AccountID, Kind = "Global", Tracking = tracking, MailClass = "GlobalShipping", Postage = price, Time = now,
                ToName = V(to, "FirstName") ?? "", ToCity = V(to, "City") ?? "", ToState = V(to, "StateProvince") ?? "", ToZip = V(to, "PostalCode") ?? "", ToCountry = V(to, "CountryCode") ?? "" });
            S.Save();
            Func<XElement, string[]> lines = x => new[] { V(x, "FirstName"), V(x, "CompanyName"), V(x, "AddressLine1"), V(x, "AddressLine2"), V(x, "AddressLine3"), V(x, "AddressLine4"),
                Line(V(x, "City"), V(x, "StateProvince"), V(x, "PostalCode")), V(x, "CountryCode") };
            var text = new List<string> { Store.Eq(V(r, "IsReturns"), "true") ? "RETURN SHIPMENT" : "SHIPMENT", "", "FROM:" };
            text.AddRange(lines(from).Where(l => !string.IsNullOrWhiteSpace(l)));
            text.AddRange(new[] { "", "TO:" });
            text.AddRange(lines(to).Where(l => !string.IsNullOrWhiteSpace(l)));
            text.AddRange(new[] { "", "Weight: " + weight.ToString("0.##", Inv) + " oz", "Postage: $" + Money(price), "Date: " + now.ToString("MM/dd/yyyy", Inv), "", "Tracking: " + tracking });
            return GsResult(c, A("Base64LabelImage", Convert.ToBase64String(Drawing.Pdf(text))), A("FinalPostage", A("Amount", price)), A("Id", id),
                A("PostageBalance", A("Amount", a.Balance)), A("TrackingNumber", tracking), A("TransactionDateTime", now));
        }

        XElement GsVoid(SoapCall c)
        {
            Account a = GsAuth(c);
            var list = new List<XElement>();
            foreach (XElement s in Cs(C(c.Param, "ShipmentList"), "Shipment"))
            {
                Txn t = Global(a, (V(s, "Value") ?? "").Trim());
                string status = t == null ? "NotFound" : t.Status != "Printed" ? "AlreadyVoided" : "Requested";
                if (status == "Requested") { t.Status = "Voided"; a.Balance += t.Postage; }
                list.Add(A("Shipment", A("Status", status), A("Type", V(s, "Type")), A("Value", V(s, "Value"))));
            }
            S.Save();
            return GsResult(c, A("ShipmentList", list));
        }

        XElement GsTracking(SoapCall c)
        {
            Account a = GsAuth(c);
            Txn t = Global(a, (V(c.Param, "TrackingNumber") ?? "").Trim());
            if (t == null) throw GsFault(c, "NoTrackingInformationAvailable", "No tracking information is available for " + V(c.Param, "TrackingNumber") + ".");
            var events = new List<XElement> { A("TrackingEvent", A("DateTime", t.Time), A("Description", "Shipping label created"), A("Location", Line(t.ToCity, t.ToCountry))) };
            if (t.Status == "Voided") events.Add(A("TrackingEvent", A("DateTime", t.Time), A("Description", "Shipment voided"), A("Location", "")));
            return GsResult(c, A("TrackingEvents", events));
        }

        // ---- CPMS (WCF, contract namespace empty; the fault detail in the data contract's namespace, which is what Mono's client reads) ----

        XElement CpmsAuthenticate(SoapCall c)
        {
            string user = V(c.Op, "username"), password = V(c.Op, "password");
            Account a = S.Accounts.FirstOrDefault(x => x.CpmsUserName.Length > 0 && x.CpmsUserName == user && x.CpmsPassword == password);
            string problem = a == null ? "The user name or password is not valid."
                : !Store.Eq(a.CRID, V(c.Op, "crid")) || !Store.Eq(a.MID, V(c.Op, "mid")) || !Store.Eq(a.Permit, V(c.Op, "permitNumber"))
                    ? "The CRID, MID or permit number does not belong to this user." : null;
            if (problem != null)
                throw new SoapFault(problem, new XElement(Cpms + "Error", new XElement(Cpms + "Message", problem)),
                    "urn:CPMSAuthenticationService/" + c.Name + "ErrorFault");
            return new XElement(c.Ns + (c.Name + "Response"), new XElement(c.Ns + (c.Name + "Result"), new XAttribute(XNamespace.Xmlns + "a", Cpms.NamespaceName),
                new XElement(Cpms + "AccountId", long.Parse(a.AccountID, Inv)), new XElement(Cpms + "Password", a.Password), new XElement(Cpms + "Username", a.Email)));
        }
    }
}
