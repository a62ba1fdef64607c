// Stand-in for the vendor's web services for this project: the data the server works from. Input
// files in the data folder are only read (accounts.xml, rates.xml, zips.txt, countries.xml,
// webstore.xml, sgworders.xml, facilities.xml, tickets.xml, version.xml, intlzones.dat); what the
// calls change (balances, pass phrases, transactions, SCAN forms, web-store post-backs, ticket
// updates) is kept in memory and written to state.xml in the same folder, which is read back on
// the next start (delete it to start over).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace ServiceStandIn
{
    public class Account
    {
        [XmlAttribute] public string AccountID = "";
        [XmlAttribute] public string PassPhrase = "";
        [XmlAttribute] public decimal Balance;
        [XmlAttribute] public int Level = 30;
        [XmlAttribute] public string WebPassword = "";
        [XmlAttribute] public string Email = "";
        [XmlAttribute] public string Password = "";
        [XmlAttribute] public string AccountType = "";
        [XmlAttribute] public string MeterKind = "Usps";
        [XmlAttribute] public int MeterType;
        [XmlAttribute] public decimal PurchaseLimit = 500;
        [XmlAttribute] public bool PassPhraseExpired;
        [XmlAttribute] public string CpmsUserName = "";
        [XmlAttribute] public string CpmsPassword = "";
        [XmlAttribute] public string CRID = "";
        [XmlAttribute] public string MID = "";
        [XmlAttribute] public string Permit = "";
        /// <summary>Canada Post prepaid return labels are active for the account.</summary>
        [XmlAttribute] public bool CanadaReturns;
        /// <summary>The service codes (ISAL, IPA, COMMERCIALEPACKET) of the account's international consolidator, space separated.</summary>
        [XmlAttribute] public string ConsolidatorServices = "";
        /// <summary>The international consolidator's type (DHL for DHL eCommerce, with its manifest request).</summary>
        [XmlAttribute] public string ConsolidatorType = "International";
        /// <summary>The Quatalix insurance agreement has been accepted for the account.</summary>
        [XmlAttribute] public bool InsuranceAgreement = true;
        /// <summary>The reseller's company name, for a reseller account.</summary>
        [XmlAttribute] public string Reseller = "";
        /// <summary>The mail classes (label request names) the reseller allows, space separated.</summary>
        [XmlAttribute] public string ResellerMailClasses = "";
    }

    [XmlRoot("Accounts")]
    public class AccountList { [XmlElement("Account")] public List<Account> Items = new List<Account>(); }

    /// <summary>One postage transaction: a label (Kind Label or Global) or a purchase.</summary>
    public class Txn
    {
        [XmlAttribute] public long Id;
        [XmlAttribute] public string AccountID = "";
        [XmlAttribute] public string Kind = "Label";
        [XmlAttribute] public string Tracking = "";
        [XmlAttribute] public string MailClass = "";
        [XmlAttribute] public decimal Postage;
        [XmlAttribute] public DateTime Time;
        [XmlAttribute] public string Status = "Printed";
        [XmlAttribute] public string ScanForm = "";
        [XmlAttribute] public string CostCenter = "";
        [XmlAttribute] public string FromZip = "";
        [XmlAttribute] public string ToName = "";
        [XmlAttribute] public string ToCity = "";
        [XmlAttribute] public string ToState = "";
        [XmlAttribute] public string ToZip = "";
        [XmlAttribute] public string ToCountry = "";
    }

    public class AccountState
    {
        [XmlAttribute] public string AccountID = "";
        [XmlAttribute] public decimal Balance;
        [XmlAttribute] public string PassPhrase = "";
        [XmlAttribute] public bool PassPhraseExpired;
    }

    /// <summary>A web-store order's shipment and post-back, keyed by store and order.</summary>
    public class WebOrderState
    {
        [XmlAttribute] public int StoreId;
        [XmlAttribute] public string OrderId = "";
        [XmlAttribute] public string Tracking = "";
        [XmlAttribute] public string Postback = "Success";
        [XmlAttribute] public string FailureReason = "";
    }

    public class TicketField { [XmlAttribute] public string PId = ""; [XmlAttribute] public string Name = ""; [XmlAttribute] public string Value = ""; }

    [XmlRoot("StandInState")]
    public class State
    {
        public long NextId = 1000001;
        public int NextManifest = 1;
        public List<AccountState> Accounts = new List<AccountState>();
        public List<Txn> Transactions = new List<Txn>();
        public List<WebOrderState> WebOrders = new List<WebOrderState>();
        public List<TicketField> TicketUpdates = new List<TicketField>();
    }

    public class Store
    {
        public readonly string Folder;
        public List<Account> Accounts = new List<Account>();
        public State State = new State();
        readonly Dictionary<string, Tuple<string, DateTime>> tokens = new Dictionary<string, Tuple<string, DateTime>>();
        public readonly DateTime Started = DateTime.UtcNow;

        public Store(string folder)
        {
            Folder = folder;
            string accounts = Path.Combine(folder, "accounts.xml");
            if (File.Exists(accounts))
                using (var r = File.OpenText(accounts))
                    Accounts = ((AccountList)new XmlSerializer(typeof(AccountList)).Deserialize(r)).Items;
            string state = Path.Combine(folder, "state.xml");
            if (File.Exists(state))
                using (var r = File.OpenText(state))
                    State = (State)new XmlSerializer(typeof(State)).Deserialize(r);
            foreach (AccountState s in State.Accounts)
            {
                Account a = Find(s.AccountID);
                if (a == null) continue;
                a.Balance = s.Balance;
                a.PassPhrase = s.PassPhrase;
                a.PassPhraseExpired = s.PassPhraseExpired;
            }
        }

        public void Save()
        {
            State.Accounts = Accounts.Select(a => new AccountState { AccountID = a.AccountID, Balance = a.Balance, PassPhrase = a.PassPhrase, PassPhraseExpired = a.PassPhraseExpired }).ToList();
            string tmp = Path.Combine(Folder, "state.xml.tmp");
            using (var w = File.CreateText(tmp))
                new XmlSerializer(typeof(State)).Serialize(w, State);
            File.Copy(tmp, Path.Combine(Folder, "state.xml"), true);
            File.Delete(tmp);
        }

        public XElement ReadXml(string name)
        {
            string path = Path.Combine(Folder, name);
            return File.Exists(path) ? XElement.Load(path) : null;
        }

        public Account Find(string id) => Accounts.FirstOrDefault(a => a.AccountID == (id ?? "").Trim());

        // ---- credentials ----

        /// <summary>The account for an account number and pass phrase, or for a token it issued.</summary>
        public Account Check(string id, string passPhrase, string token, out bool badToken)
        {
            badToken = false;
            Account a = Find(id);
            if (a == null) return null;
            if (!string.IsNullOrEmpty(token))
            {
                Tuple<string, DateTime> t;
                if (tokens.TryGetValue(token, out t) && t.Item1 == a.AccountID && t.Item2 > DateTime.UtcNow) return a;
                badToken = true;
                return null;
            }
            return passPhrase != null && passPhrase == a.PassPhrase ? a : null;
        }

        public string NewToken(Account a)
        {
            string token = Guid.NewGuid().ToString("N");
            tokens[token] = Tuple.Create(a.AccountID, DateTime.UtcNow.AddHours(12));
            return token;
        }

        // ---- numbers ----

        public long NextId() { return State.NextId++; }

        /// <summary>A 22-digit tracking number: service prefix, account, serial and a mod-10 check digit.</summary>
        public string NewTracking(string prefix, string accountId)
        {
            string acct = new string((accountId ?? "").Where(char.IsDigit).ToArray()).PadLeft(7, '0');
            string body = prefix + "1" + acct.Substring(acct.Length - 7) + (State.NextId++).ToString("D9");
            int sum = 0;
            for (int i = 0; i < body.Length; i++)
                sum += (body[body.Length - 1 - i] - '0') * (i % 2 == 0 ? 3 : 1);
            return body + ((10 - sum % 10) % 10);
        }

        public static string TrackingPrefix(string mailClass)
        {
            string m = (mailClass ?? "").ToUpperInvariant();
            if (m.Contains("INTL") || m.Contains("INTERNATIONAL")) return "9410";
            if (m.Contains("EXPRESS")) return "9470";
            if (m.StartsWith("PRIORITY")) return "9405";
            if (m.StartsWith("PARCELSELECT") || m == "RETAILGROUND") return "9401";
            return "9400";
        }

        // ---- zones and rates ----

        /// <summary>
        /// Zone between two ZIP codes from their 3-digit prefixes: 1 for the same prefix, 2 within
        /// 30 prefixes of the same first digit, 3 for the same first digit, and 4 to 8 as the first
        /// digits (which run east to west) lie further apart. 0 when a ZIP is not numeric.
        /// </summary>
        public static int Zone(string from, string to)
        {
            int a, b;
            if (!Prefix(from, out a) || !Prefix(to, out b)) return 0;
            return Zone(a, b);
        }

        public static int Zone(int a, int b)
        {
            if (a == b) return 1;
            int d = Math.Abs(a / 100 - b / 100);
            if (d == 0) return Math.Abs(a - b) <= 30 ? 2 : 3;
            return d == 1 ? 4 : d == 2 ? 5 : d <= 4 ? 6 : d <= 6 ? 7 : 8;
        }

        public static bool Prefix(string zip, out int p)
        {
            p = 0;
            zip = (zip ?? "").Trim();
            return zip.Length >= 3 && int.TryParse(zip.Substring(0, 3), NumberStyles.None, CultureInfo.InvariantCulture, out p);
        }

        /// <summary>
        /// Price of a service that is not the rating engine's (GlobalShipping) from its Rate in
        /// rates.xml: Base + PerPound for each pound after the first, the weight in ounces.
        /// </summary>
        public decimal Price(string mailClass, double weightOz)
        {
            XElement rate = (ReadXml("rates.xml") ?? new XElement("Rates")).Elements("Rate").FirstOrDefault(r => Eq((string)r.Attribute("MailClass"), mailClass));
            if (rate == null) return 0m;
            int pounds = Math.Max(1, (int)Math.Ceiling(weightOz / 16.0));
            return decimal.Round(((decimal?)rate.Attribute("Base") ?? 0m) + ((decimal?)rate.Attribute("PerPound") ?? 0m) * (pounds - 1), 2);
        }

        public static bool Eq(string a, string b) => string.Equals(a ?? "", b ?? "", StringComparison.OrdinalIgnoreCase);

        // ---- ZIP table ----

        /// <summary>zips.txt: one "ZIP,City,State" a line.</summary>
        public List<string[]> Zips()
        {
            string path = Path.Combine(Folder, "zips.txt");
            if (!File.Exists(path)) return new List<string[]>();
            return File.ReadAllLines(path).Select(l => l.Split(',').Select(p => p.Trim()).ToArray())
                .Where(p => p.Length >= 3 && p[0].Length == 5 && !p[0].StartsWith("#")).ToList();
        }
    }
}
