// Stand-in for the vendor's web services for this project: the web store (WebStoreService.svc,
// orders from webstore.xml), seller web services (sgworders.xml), the hold-for-pickup facility
// finder (facilities.xml), and the plain HTTP calls: address verification (zips.txt; international
// addresses against countries.xml), zone charts, the international zone chart file, the ELS
// status/refund/SCAN requests, delivery estimates, Priority Mail Express commitments (zips.txt,
// facilities.xml), the version check, and ShipTicket's campus API (tickets.xml).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using System.Xml.Linq;

namespace ServiceStandIn
{
    public partial class Services
    {
        static readonly XNamespace Dc = "http://schemas.datacontract.org/2004/07/Quatalix.WebStore.ServiceContract";

        // ---- web store ----

        // The plug-in passes on the fourth child, the code that the host compares (WebStoreNotFound, ...)
        static SoapFault WsFault(string code, string message) =>
            new SoapFault(message, new XElement(Dc + "WebStoreFault", new XElement(Dc + "Message", message), new XElement(Dc + "Status", 400),
                new XElement(Dc + "Source", "WebStoreService"), new XElement(Dc + "Code", code)));

        XElement PendingItem(WebOrderState s) => E("PendingSalesItem", E("LastFailureReason", s.FailureReason), E("MarketplaceOrderId", s.OrderId),
            E("PostbackStatus", s.Postback), E("TrackingNumber", s.Tracking));

        XElement WebStore(SoapCall c)
        {
            XElement r = c.Param;
            XElement stores = S.ReadXml("webstore.xml") ?? new XElement("WebStores");
            Account a = S.Find(V(r, "AccountNumber"));
            if (a == null || a.WebPassword.Length == 0 || V(r, "Password") != a.WebPassword)
                throw WsFault("InvalidCredentials", "The account number or password is not valid.");
            var mine = stores.Elements("WebStore").Where(w => (string)w.Attribute("AccountID") == a.AccountID).ToList();
            XElement store = null;
            int storeId = 0;
            if (V(r, "WebStoreId") != null)
            {
                int.TryParse(V(r, "WebStoreId"), out storeId);
                store = mine.FirstOrDefault(w => (int?)w.Attribute("Id") == storeId);
                if (store == null) throw WsFault("WebStoreNotFound", "Web store " + storeId + " is not set up for this account.");
            }
            if (store == null && c.Name != "GetWebStoreList" && c.Name != "GetPostbackRetryStatus" && c.Name != "DeletePendingPostback")
                throw WsFault("WebStoreNotFound", "A web store id is needed.");
            var mineIds = mine.Select(w => (int)w.Attribute("Id")).ToList();
            var ids = Cs(C(r, "MarketplaceOrderIds"), "string").Select(x => x.Value).ToList();
            Func<string, WebOrderState> state = id => S.State.WebOrders.FirstOrDefault(o => o.StoreId == storeId && o.OrderId == id);
            Ns = Dc;
            var result = new List<XElement>();
            switch (c.Name)
            {
                case "GetWebStoreList":
                    result.Add(E("WebStoreListItems", mine.GroupBy(w => (string)w.Attribute("Marketplace") ?? "").Select(g => E("WebStoreListItem",
                        E("WebStores", g.Select(w => E("WebStore", E("Name", (string)w.Attribute("Name")), E("WebStoreId", (int)w.Attribute("Id")))))))));
                    break;
                case "GetSellerTransactions":
                    int days; if (!int.TryParse(V(r, "NumberOfDays"), out days)) days = 30;
                    var open = store.Elements("Order").Where(o => { var s = state((string)o.Attribute("Id")); return s == null || s.Tracking.Length == 0; })
                        .Where(o => ((DateTime?)o.Attribute("Created") ?? S.Started) >= DateTime.UtcNow.AddDays(-days));
                    result.Add(E("MarketplaceName", (string)store.Attribute("Marketplace")));
                    result.Add(E("WebStoreOrders", open.Select(o => WebStoreOrder(o))));
                    break;
                case "CompleteSales":
                    var failed = new List<XElement>();
                    var pending = new List<XElement>();
                    foreach (XElement item in Cs(C(r, "CompleteSalesItems"), "CompleteSalesItem"))
                    {
                        string id = V(item, "MarketplaceOrderId"), tracking = V(item, "TrackingNumber");
                        WebOrderState s = state(id);
                        string problem = !store.Elements("Order").Any(o => (string)o.Attribute("Id") == id) ? "Order " + id + " was not found in web store " + (string)store.Attribute("Name") + "."
                            : string.IsNullOrWhiteSpace(tracking) ? "A tracking number is needed to mark order " + id + " shipped."
                            : s != null && s.Tracking.Length > 0 && s.Tracking != tracking && s.Postback != "Cancel" ? "Order " + id + " is already marked shipped with tracking number " + s.Tracking + "."
                            : null;
                        if (problem != null) { failed.Add(E("FailedSalesItem", E("FailureReason", problem))); continue; }
                        if (s == null) S.State.WebOrders.Add(s = new WebOrderState { StoreId = storeId, OrderId = id });
                        s.Tracking = tracking;
                        bool held = Store.Eq((string)store.Attribute("Postback"), "Pending");
                        s.Postback = held ? "Pending" : "Success";
                        s.FailureReason = held ? "The marketplace has not accepted the update yet." : "";
                        if (held) pending.Add(PendingItem(s));
                    }
                    S.Save();
                    result.Add(E("FailedSalesItems", failed));
                    result.Add(E("PendingSalesItems", pending));
                    break;
                case "RevertSales":
                    foreach (XElement item in Cs(C(r, "RevertSalesItems"), "RevertSalesItem"))
                    {
                        WebOrderState s = S.State.WebOrders.FirstOrDefault(o => o.StoreId == storeId && o.Tracking == V(item, "TrackingNumber") && o.Tracking.Length > 0);
                        if (s == null) throw WsFault("NotShipped", "No order in web store " + storeId + " is marked shipped with tracking number " + V(item, "TrackingNumber") + ".");
                        S.State.WebOrders.Remove(s);
                    }
                    S.Save();
                    break;
                case "GetPostbackRetryStatus":
                    result.Add(E("PendingSalesItems", S.State.WebOrders.Where(o => mineIds.Contains(o.StoreId) && ids.Contains(o.OrderId)).Select(PendingItem)));
                    break;
                case "DeletePendingPostback":
                    var deleted = S.State.WebOrders.Where(o => mineIds.Contains(o.StoreId) && ids.Contains(o.OrderId) && o.Postback == "Pending").ToList();
                    foreach (WebOrderState s in deleted) { s.Postback = "Cancel"; s.FailureReason = "The pending post-back was deleted."; }
                    S.Save();
                    result.Add(E("DeletedPostbackItems", deleted.Select(PendingItem)));
                    break;
            }
            return new XElement(c.Ns + (c.Name + "Response"), new XElement(c.Ns + (c.Name + "Result"),
                new XAttribute(XNamespace.Xmlns + "a", Dc.NamespaceName), new XAttribute(XNamespace.Xmlns + "i", Xsi.NamespaceName), result));
        }

        XElement WebStoreOrder(XElement o)
        {
            XElement to = o.Element("ToAddress") ?? new XElement("ToAddress");
            Func<XElement, string, XElement> str = (x, n) => x.Attribute(n) == null ? E(n, new XAttribute(Xsi + "nil", true)) : E(n, (string)x.Attribute(n));
            return E("WebStoreOrder", str(o, "BuyerEmail"), str(o, "BuyerPhoneNumber"), E("MarketplaceOrderId", (string)o.Attribute("Id")),
                E("OrderCreationDatetime", ((DateTime?)o.Attribute("Created") ?? S.Started).ToUniversalTime()), str(o, "Reference"), str(o, "ShippingService"),
                E("ToAddress", str(to, "Address1"), str(to, "Address2"), str(to, "City"), str(to, "Country"), str(to, "Name"), str(to, "PostalCode"), str(to, "State")),
                E("UspsShippingMethod", str(o, "PackageType"), E("UspsMailClass", (string)o.Attribute("MailClass") ?? "None")),
                str(o, "Weight"),
                E("WebStoreOrderItems", o.Elements("Item").Select(i => E("WebStoreOrderItem", E("ItemTitle", (string)i.Attribute("Title")), E("QuantityPurchased", (int?)i.Attribute("Quantity") ?? 1)))));
        }

        // ---- seller web services, hold-for-pickup ----

        XElement GetShipInfo(SoapCall c)
        {
            XElement orders = S.ReadXml("sgworders.xml") ?? new XElement("SellerOrders");
            string orderId = V(c.Op, "orderId");
            XElement o = orders.Elements("Order").FirstOrDefault(x => (string)x.Attribute("Id") == orderId);
            int code = V(c.Op, "userName") != (string)orders.Attribute("UserName") || V(c.Op, "password") != (string)orders.Attribute("Password") ? 2 : o == null ? 3 : 1;
            XElement result = E("Result", E("ResultCode", code), E("ResultText", code == 1 ? "OK" : code == 2 ? "The user name or password is not valid." : "Order " + orderId + " was not found."));
            if (code != 1) return Result(c, result);
            Func<string, string> at = n => (string)o.Attribute(n) ?? "";
            return Result(c, result, E("Order_Details", E("BuyerEmail", at("BuyerEmail")), E("BuyerPhone", at("BuyerPhone")), E("Order_Total", Dec(at("Total"))),
                E("AutoInsurance", (int?)o.Attribute("AutoInsurance") ?? 0), E("ShippingService", at("ShippingService")),
                E("ShippingAddress", E("ShippingName", at("Name")), E("ShippingAddress", at("Address")), E("ShippingCity", at("City")),
                    E("ShippingState", at("State")), E("ShippingZip", at("Zip")), E("ShippingCountry", at("Country")))));
        }

        /// <summary>The facility with the asked ZIP, else the nearest one with the same 3-digit prefix; Status 1 when none.</summary>
        XElement GetHfpuFacility(SoapCall c)
        {
            string zip = (V(c.Param, "ZipCode") ?? "").Trim();
            int z; int.TryParse(zip, out z);
            var all = (S.ReadXml("facilities.xml") ?? new XElement("Facilities")).Elements("Facility").ToList();
            XElement f = all.FirstOrDefault(x => (string)x.Attribute("Zip") == zip)
                ?? all.Where(x => zip.Length >= 3 && ((string)x.Attribute("Zip") ?? "").StartsWith(zip.Substring(0, 3)))
                      .OrderBy(x => Math.Abs(((int?)x.Attribute("Zip") ?? 0) - z)).FirstOrDefault();
            if (f == null) return Result(c, E("Status", 1));
            Func<string, string> at = n => (string)f.Attribute(n) ?? "";
            return Result(c, E("Status", 0), E("FacilityID", at("ID")), E("Name", at("Name")), E("Address1", at("Address1")), E("Address2", at("Address2")),
                E("Address3", at("Address3")), E("City", at("City")), E("State", at("State")), E("ZipCode", at("Zip")), E("ZipPlus4", at("Plus4")));
        }

        // ---- plain HTTP ----

        static Reply Xml(XElement x) => new Reply("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + x.ToString(SaveOptions.DisableFormatting));

        static string After(string text, string key)
        {
            int i = text.IndexOf(key, StringComparison.OrdinalIgnoreCase);
            return i < 0 ? "" : Uri.UnescapeDataString(text.Substring(i + key.Length));
        }

        public Reply Http(HttpListenerRequest request, string body)
        {
            string path = request.Url.AbsolutePath, p = path.ToLowerInvariant();
            string query = request.RawUrl.Contains("?") ? request.RawUrl.Substring(request.RawUrl.IndexOf('?') + 1) : "";
            if (p.EndsWith("/methodisapizipxmlvalidate")) return VerifyAddress(After(query, "input="));
            if (p.EndsWith("/getzonechartfororiginzip")) return ZoneChart(Uri.UnescapeDataString(query));
            if (p.EndsWith("/getinternationalzonechartbyversion"))
            {
                string file = System.IO.Path.Combine(S.Folder, "intlzones.dat");
                string text = System.IO.File.Exists(file) ? System.IO.File.ReadAllText(file) : "";
                return new Reply(text.Length > 8 && text.Substring(0, 8) != After(query, "input=") ? text : "", "text/plain; charset=utf-8");
            }
            if (p.EndsWith("/elsservices.cfc"))
            {
                Match m = Regex.Match(query, "method=([A-Za-z]+)");
                return Els(m.Success ? m.Groups[1].Value : "", After(query, "XMLInput="));
            }
            if (p.EndsWith("/getdeliverytimexml")) return DeliveryTime(body);
            if (p.EndsWith("/shippingapi.dll") && query.Contains("API=ExpressMailCommitment")) return ExpressMailCommitment(After(query, "XML="));
            if (p.EndsWith("/vcservice.asmx/checkversion")) return AppVersionCheck(body);
            int campus = p.IndexOf("/api/campus");
            if (campus >= 0) return ShipTicket(request, Uri.UnescapeDataString(path.Substring(campus + "/api/campus".Length).Trim('/')), query);
            return new Reply("The stand-in server has nothing at " + path, "text/plain; charset=utf-8", 404);
        }

        /// <summary>
        /// Dial-A-ZIP style check of the last line ("City ST 12345") against zips.txt: 31 when the
        /// ZIP is known and the city and state match it, or when the city and state are known and
        /// their ZIP is filled in; 21 when the ZIP's city or state differs; 22 when several ZIPs
        /// match a city without a ZIP; 25 when there is no street line; 11 when nothing matches.
        /// </summary>
        Reply VerifyAddress(string input)
        {
            XElement q = XElement.Parse(input.Replace("&", "&amp;").Replace("&amp;amp;", "&amp;").Replace("&amp;lt;", "&lt;").Replace("&amp;gt;", "&gt;")
                .Replace("&amp;apos;", "&apos;").Replace("&amp;quot;", "&quot;"));
            if (q.Name.LocalName == "AddressValidateRequest") return VerifyIntlAddress(C(q, "Address"));
            string delivery = (V(q, "ADDRESS1") ?? "").Trim().ToUpperInvariant(), extra = (V(q, "ADDRESS0") ?? "").Trim().ToUpperInvariant();
            // The line above the delivery line holds the house number when the delivery line is a unit ("5 Elm St" / "Apt 2").
            string street = Regex.IsMatch(delivery, @"^\d") || !Regex.IsMatch(extra, @"^\d") ? delivery : extra;
            string last = (V(q, "ADDRESS2") ?? "").Trim().ToUpperInvariant();
            var response = new XElement("Dial-A-ZIP_Response");
            Match m = Regex.Match(last, @"^(.*?)[\s,]+([A-Z]{2})(?:\s+(\d{5})(?:-?(\d{4}))?)?$");
            string city = m.Success ? m.Groups[1].Value.Trim().TrimEnd(',') : last, state = m.Success ? m.Groups[2].Value : "", zip = m.Success ? m.Groups[3].Value : "";
            List<string[]> zips = S.Zips();
            string[] byZip = zips.FirstOrDefault(z => z[0] == zip);
            var byCity = zips.Where(z => Store.Eq(z[1], city) && Store.Eq(z[2], state)).ToList();
            string[] hit = byZip != null ? (Store.Eq(byZip[1], city) && Store.Eq(byZip[2], state) ? byZip : null) : byCity.Count == 1 ? byCity[0] : null;
            int code = street.Length == 0 ? 25 : hit != null ? 31 : byZip != null ? 21 : byCity.Count > 1 ? 22 : 11;
            response.Add(new XElement("ReturnCode", code));
            if (code == 31)
            {
                // Plus4 and CRT come from a hash of the upper-cased street line, so the same
                // street text always gets the same codes, and Plus4 always falls between 1000 and
                // 9999. A real ZIP+4 lookup returns the codes the postal service has assigned to
                // the address, and this hash does not reproduce them.
                int hash = street.Aggregate(17, (h, ch) => unchecked(h * 31 + ch)) & 0x7fffffff;
                Match number = Regex.Match(street, @"^\d+");
                response.Add(new XElement("AddrLine1", delivery), new XElement("AddrLine2", extra), new XElement("City", hit[1].ToUpperInvariant()),
                    new XElement("State", hit[2].ToUpperInvariant()), new XElement("ZIP5", hit[0]), new XElement("Plus4", (hash % 9000 + 1000).ToString(Inv)),
                    new XElement("DPDigits", number.Success ? number.Value.PadLeft(2, '0').Substring(number.Value.PadLeft(2, '0').Length - 2) : "99"),
                    new XElement("CRT", "C" + (hash % 90 + 1).ToString("D3", Inv)), new XElement("AddrExists", number.Success ? "TRUE" : "FALSE"),
                    new XElement("AddrLineLast", Line(hit[1], hit[2], hit[0]).ToUpperInvariant()));
            }
            var reply = Xml(response);
            reply.Headers["Quatalix-DAZ-Version"] = "DAZ2.0";
            return reply;
        }

        /// <summary>
        /// International check of an AddressValidateRequest: status OK with the Address when the
        /// country is one of countries.xml and the street, city and postal code are given, else
        /// ZERO_RESULTS; the status node is what the program's reader looks at first.
        /// </summary>
        Reply VerifyIntlAddress(XElement a)
        {
            string country = (V(a, "Country") ?? "").Trim();
            XElement list = S.ReadXml("countries.xml");
            bool known = list != null && list.Descendants("item").Any(i => country.Length > 0 && (Store.Eq(V(i, "CountryCode"), country) || Store.Eq(V(i, "CountryName"), country)));
            bool found = known && new[] { "Address1", "City", "Zip5" }.All(n => !string.IsNullOrWhiteSpace(V(a, n)));
            return Xml(new XElement("AddressValidateResponse", new XElement("status", found ? "OK" : "ZERO_RESULTS"),
                found ? new XElement("Address", a.Elements().Select(e => new XElement(e.Name.LocalName, e.Value.Trim().ToUpperInvariant()))) : null));
        }

        /// <summary>Zone lines "low high zone" over 5-digit ZIP ranges, one range per run of 3-digit prefixes with the same zone.</summary>
        Reply ZoneChart(string query)
        {
            Match m = Regex.Match(query, @"\d{5}");
            int origin;
            if (!m.Success || !Store.Prefix(m.Value, out origin)) return new Reply("A 5-digit origin ZIP code is needed.", "text/plain; charset=utf-8", 400);
            var values = new XElement("ZoneValues");
            for (int low = 0; low < 1000;)
            {
                int zone = Store.Zone(origin, low), high = low;
                while (high + 1 < 1000 && Store.Zone(origin, high + 1) == zone) high++;
                values.Add(new XElement("Value", low.ToString("D3", Inv) + "00 " + high.ToString("D3", Inv) + "99 " + zone));
                low = high + 1;
            }
            return Xml(new XElement("ZoneChart", new XElement("ZIP", m.Value), values));
        }

        /// <summary>The ELSServices.cfc XML calls (StatusRequest, RefundRequest, SCANRequest), answering from the same transactions.</summary>
        Reply Els(string method, string input)
        {
            XElement x = XElement.Parse(input);
            bool badToken;
            Account a = S.Check(V(x, "AccountID"), V(x, "PassPhrase"), null, out badToken);
            if (a == null) return Xml(new XElement("Error", new XElement("Description", InvalidAccount)));
            Func<string, Txn> piece = id => Label(a, t => t.Id.ToString(Inv) == id.Trim() || t.Tracking == id.Trim());
            XElement head = new XElement("AccountID", a.AccountID), error = new XElement("ErrorMsg", ""), test = new XElement("Test", V(x, "Test") ?? "N");
            switch (method)
            {
                case "StatusRequest":
                    return Xml(new XElement("StatusResponse", head, error, test, new XElement("StatusList", Cs(C(x, "StatusList"), "PieceID").Select(i =>
                    {
                        Txn t = piece(i.Value);
                        return new XElement("PieceID", i.Value, new XElement("Status", t == null ? "Not found" : StatusText(t)),
                            new XElement("StatusCode", t == null ? "-1" : t.Status == "Printed" ? (t.ScanForm.Length > 0 ? "2" : "1") : t.Status == "Voided" ? "3" : "4"));
                    }))));
                case "RefundRequest":
                    var items = C(x, "RefundList")?.Elements().Where(e => e.Name.LocalName == "PieceID" || e.Name.LocalName == "PICNumber").Select(i =>
                    {
                        string reason = Refund(a, piece(i.Value));
                        return new XElement(i.Name.LocalName, i.Value, new XElement("IsApproved", reason == null ? "YES" : "NO"), new XElement("ErrorMsg", reason ?? ""));
                    }).ToList() ?? new List<XElement>();
                    S.Save();
                    return Xml(new XElement("RefundResponse", head, error, new XElement("FormNumber", S.NextId()), test, new XElement("RefundList", items)));
                case "SCANRequest":
                    var ids = Cs(C(x, "SCANList"), "PieceID").Select(i => i.Value.Trim()).ToList();
                    string zip = (V(x, "FromZipCode") ?? "").Trim(), costCenter = (V(x, "CostCenter") ?? "").Trim();
                    var pieces = S.State.Transactions.Where(t => t.AccountID == a.AccountID && t.Kind == "Label" && t.Status == "Printed" && t.ScanForm.Length == 0
                        && (ids.Count > 0 ? ids.Contains(t.Tracking) || ids.Contains(t.Id.ToString(Inv))
                            : (zip.Length < 5 || t.FromZip.Length < 5 || t.FromZip.Substring(0, 5) == zip.Substring(0, 5)) && (costCenter.Length == 0 || t.CostCenter == costCenter))).ToList();
                    if (pieces.Count == 0) return Xml(new XElement("Error", new XElement("Description", "There are no pieces for a SCAN form.")));
                    string[] form = MakeScanForm(a, pieces, new[] { "Account " + a.AccountID, zip }, V(x, "DPI"));
                    return Xml(new XElement("SCANResponse", head, error, test, new XElement("SubmissionID", form[0]), new XElement("ImageFormat", "PNG"), new XElement("SCANForm", form[1])));
            }
            return Xml(new XElement("Error", new XElement("Description", "Unknown method " + method + ".")));
        }

        /// <summary>Days from the zone: Priority 1 (zones 1-2), 2 (3-5) or 3; Express 1 (zones 1-4) or 2.</summary>
        Reply DeliveryTime(string body)
        {
            string xml = body.Substring(body.IndexOf('=') + 1);
            if (xml.StartsWith("%")) xml = Uri.UnescapeDataString(xml);
            XElement r = XDocument.Parse(xml).Root;
            int zone = Store.Zone(V(r, "ZipFrom"), V(r, "ZipTo"));
            string mailClass = V(r, "MailClass") ?? "";
            int days = zone == 0 ? 0 : Store.Eq(mailClass, "Express") ? (zone <= 4 ? 1 : 2) : Store.Eq(mailClass, "Priority") ? (zone <= 2 ? 1 : zone <= 5 ? 2 : 3) : 0;
            XNamespace ns = "www.labelservice.example/LabelService";
            return Xml(new XElement(ns + "DeliveryTimeResponse", new XElement(ns + "Status", days > 0 ? "0" : "1"), new XElement(ns + "DeliveryTimeDays", days)));
        }

        /// <summary>
        /// Priority Mail Express commitment from the origin to the destination ZIP: the destination's
        /// city from zips.txt, 1-Day by noon within zone 4, else 2-Day by 3 PM (the days of
        /// DeliveryTime), dropped off by 5 PM at the facilities.xml post office nearest the origin;
        /// an Error when a ZIP is unknown.
        /// </summary>
        Reply ExpressMailCommitment(string input)
        {
            XElement r = XElement.Parse(input);
            string from = (V(r, "OriginZIP") ?? "").Trim(), to = (V(r, "DestinationZIP") ?? "").Trim();
            string[] dest = S.Zips().FirstOrDefault(z => z[0] == to);
            var office = (S.ReadXml("facilities.xml") ?? new XElement("Facilities")).Elements("Facility")
                .OrderBy(f => Store.Zone(from, (string)f.Attribute("Zip"))).FirstOrDefault();
            int zone = Store.Zone(from, to);
            if (dest == null || office == null || zone == 0)
                return Xml(new XElement("Error", new XElement("Number", "-2147219080"), new XElement("Description", "No commitment for ZIP " + from + " to " + to + ".")));
            Func<string, string> at = n => (string)office.Attribute(n);
            return Xml(new XElement("ExpressMailCommitmentResponse", new XElement("OriginZIP", from), new XElement("DestinationZIP", to),
                new XElement("Date", V(r, "Date")), new XElement("DestinationCity", dest[1].ToUpperInvariant()), new XElement("DestinationState", dest[2]),
                new XElement("Commitment", new XElement("CommitmentName", zone <= 4 ? "1-Day" : "2-Day"), new XElement("CommitmentTime", zone <= 4 ? "12:00 PM" : "3:00 PM"),
                    new XElement("Location", new XElement("CutOff", "5:00 PM"), new XElement("Facility", at("Name")), new XElement("Street", at("Address1")),
                        new XElement("City", at("City")), new XElement("State", at("State")), new XElement("Zip", at("Zip"))))));
        }

        /// <summary>The form-post version check: the current version is version.xml's Number when newer, else the caller's.</summary>
        Reply AppVersionCheck(string body)
        {
            XElement r = XElement.Parse(body.Substring(body.IndexOf('=') + 1));
            XElement v = S.ReadXml("version.xml");
            Version have, offered, minimum = new Version(0, 0, 0, 0);
            if (!Version.TryParse(V(r, "AppVersion"), out have)) have = new Version(0, 0, 0, 0);
            Version current = v != null && Version.TryParse((string)v.Attribute("Number"), out offered) && offered > have ? offered : have;
            if (v != null && Store.Eq((string)v.Attribute("Action"), "Required")) minimum = current;
            else if (v != null && v.Attribute("MinimumVersion") != null) Version.TryParse((string)v.Attribute("MinimumVersion"), out minimum);
            return Xml(new XElement("VersionControl", new XElement("Product", V(r, "AppName")),
                new XElement("CurrentVersion", new XElement("Version", current), new XElement("Description", current > have ? (string)v.Attribute("Description") ?? "" : ""),
                    new XElement("DownloadURL", current > have ? (string)v.Attribute("DownloadURL") ?? "" : ""), new XElement("UserPrompt", "TRUE")),
                new XElement("MinimumVersion", new XElement("Version", minimum)), new XElement("Alerts")));
        }

        /// <summary>GET api/campus/{id}: the ticket as JSON ("null" when unknown); PUT api/campus?id=..&amp;value={json}: updates its fields.</summary>
        Reply ShipTicket(HttpListenerRequest request, string id, string query)
        {
            XElement tickets = S.ReadXml("tickets.xml") ?? new XElement("Tickets");
            if (request.Headers["UserName"] != (string)tickets.Attribute("UserName") || request.Headers["Password"] != (string)tickets.Attribute("Password"))
                return new Reply("\"The user name or password is not valid.\"", "application/json; charset=utf-8", 401);
            if (request.HttpMethod == "PUT")
            {
                Match m = Regex.Match(query, "(?:^|&)id=([^&]*)");
                id = m.Success ? Uri.UnescapeDataString(m.Groups[1].Value) : "";
            }
            XElement ticket = tickets.Elements("Ticket").FirstOrDefault(t => (string)t.Element("PId") == id);
            var json = new JavaScriptSerializer();
            if (request.HttpMethod == "PUT")
            {
                if (ticket == null) return new Reply("\"Ticket " + id + " was not found.\"", "application/json; charset=utf-8", 404);
                var value = json.Deserialize<Dictionary<string, object>>(After(query, "value="));
                foreach (var kv in value)
                {
                    S.State.TicketUpdates.RemoveAll(f => f.PId == id && f.Name == kv.Key);
                    S.State.TicketUpdates.Add(new TicketField { PId = id, Name = kv.Key, Value = Convert.ToString(kv.Value, Inv) });
                }
                S.Save();
                return new Reply("", "application/json; charset=utf-8");
            }
            if (ticket == null) return new Reply("null", "application/json; charset=utf-8");
            var fields = ticket.Elements().ToDictionary(e => e.Name.LocalName, e => (object)e.Value);
            foreach (TicketField f in S.State.TicketUpdates.Where(f => f.PId == id)) fields[f.Name] = f.Value;
            return new Reply(json.Serialize(fields), "application/json; charset=utf-8");
        }
    }
}
