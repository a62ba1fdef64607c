// Stand-in for the vendor's web services for this project: the label server's postage, priced by
// the program's own rating engine stand-in (libRatedll.so, stubs/Ratedll), so a label costs what
// the program showed. rates.xml names, for the label request's MailClass, MailpieceShape and
// Services, the engine's mail class (International: the class abroad), shape and option bit.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;

namespace ServiceStandIn
{
    public static class Rating
    {
        const string Lib = "libRatedll.so";
        [DllImport(Lib)] static extern int InitializeRE2015();
        [DllImport(Lib)] static extern byte LoadCountryFileAtPath(string path);
        [DllImport(Lib)] static extern int GetDomesticRate2016(int mailClass, int shape, int zone, int intraBMC, ref int weight, int height, int width,
            int length, ref int oversize, ref int machinable, ref int balloon, ref int postage, StringBuilder message, string state, int emHolidayOrSunday,
            ref int rateClassification, ref int cubic, int ddu, int rateShop, int meterType, string postmarkDate, int firstClassRetailRateShop);
        [DllImport(Lib)] static extern int GetIntlRate2018(string country, int mailClass, int shape, ref int weight, int height, int width, int length,
            ref int machinable, ref int rateClassification, ref int postage, StringBuilder message, int domesticZone, string intlPostalCode,
            string zipcode, string postmarkDate, int documentsOnly);
        [DllImport(Lib)] static extern int GetOptionalServiceFee2015(ref uint options, int mailClass, int declaredValue, string country, ref int amount,
            int rateClassification, int freeInsuranceThreshold, int zone, int weight, string postmarkDate);

        static int Code(XElement rates, string kind, string name, string attribute)
        {
            XElement e = rates.Elements(kind).FirstOrDefault(x => Store.Eq((string)x.Attribute("Name"), name));
            return (int?)e?.Attribute(attribute) ?? (int?)e?.Attribute(kind) ?? 0;
        }

        /// <summary>
        /// Postage of a label request (r) in dollars, or null with the engine's or the name's
        /// problem in error. Commercial Base prices (the level of an account with no contract),
        /// retail when the request asks for Pricing Retail; international pieces zone to the
        /// gateway ZIP 33126; dimensions count for parcels only (others carry a placeholder).
        /// </summary>
        public static decimal? Postage(Store s, XElement r, string country, int zone, string fromZip, DateTime postmark, out string error)
        {
            Func<string, string> v = n => (string)r.Elements().FirstOrDefault(x => x.Name.LocalName == n);
            XElement rates = s.ReadXml("rates.xml") ?? new XElement("Rates");
            bool intl = country.Length > 0 && !Store.Eq(country, "US");
            int cls = Code(rates, "MailClass", v("MailClass"), intl ? "International" : "MailClass"), shape = Code(rates, "Shape", v("MailpieceShape"), "Shape");
            error = cls == 0 ? "The mail class " + v("MailClass") + " is not offered." : null;
            if (error != null) return null;
            InitializeRE2015();
            LoadCountryFileAtPath(Path.Combine(s.Folder, "countries.xml"));
            int weight = (int)Math.Round((double)Dec(v("WeightOz")) * 10), level = Store.Eq(v("Pricing"), "Retail") ? 0 : 1, postage = 0, fee = 0;
            int machinable = Store.Eq(v("Machinable"), "FALSE") ? 0 : 1, oversize = 0, balloon = 0, cubic = 0;
            XElement dims = r.Elements().FirstOrDefault(x => x.Name.LocalName == "MailpieceDimensions");
            Func<string, int> size = n => shape == 3 || shape == 4 ? (int)(Dec((string)dims?.Elements().FirstOrDefault(x => x.Name.LocalName == n)) * 100) : 0;
            string date = postmark.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture), countryName = intl ? v("ToCountry") ?? country : "UNITED STATES";
            var message = new StringBuilder(256);
            int result = intl
                ? GetIntlRate2018(countryName, cls, shape, ref weight, size("Height"), size("Width"), size("Length"), ref machinable, ref level, ref postage,
                    message, Store.Zone(fromZip, "33126"), v("ToPostalCode") ?? "", fromZip, date, 0)
                : GetDomesticRate2016(cls, shape, zone, 0, ref weight, size("Height"), size("Width"), size("Length"), ref oversize, ref machinable, ref balloon,
                    ref postage, message, v("ToState") ?? "", 0, ref level, ref cubic, 0, 0, 0, date, 1);
            if (result != 0)
            {
                error = message.Length > 0 ? message + "." : "The piece cannot be priced (" + result + ").";
                return null;
            }
            XElement services = r.Elements().FirstOrDefault(x => x.Name.LocalName == "Services");
            uint options = (services?.Elements() ?? Enumerable.Empty<XElement>()).Where(x => Store.Eq(x.Value, "ON"))
                .Aggregate(0u, (m, x) => m | (uint)Code(rates, "Service", x.Name.LocalName, "Option"));
            decimal value = new[] { "InsuredValue", "CODAmount", "RegisteredMailValue", "Value" }.Select(n => Dec(v(n))).FirstOrDefault(d => d > 0);
            if (options != 0)
                GetOptionalServiceFee2015(ref options, cls, (int)(value * 100), countryName, ref fee, level, 0, zone, weight, date);
            return (postage + fee) / 1000m;
        }

        static decimal Dec(string s) { decimal d; return decimal.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0m; }
    }
}
