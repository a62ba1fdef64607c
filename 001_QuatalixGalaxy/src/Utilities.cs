using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.NetworkInformation;
using System.Text;
using System.Text.RegularExpressions;
using TalleRel.Common;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Small helpers shared by the program: SQL identifier quoting, number and text cleaning,
    /// rounding, client machine details and a few conversions.
    /// </summary>
    public static class Utilities
    {
        #region SQL
        /// <summary>
        /// Quotes a table or field name for the database type of a data map (the driver name, such
        /// as "Microsoft Excel Driver (*.xls)", "Microsoft SQL Server", "MySQL ODBC 5.1 Driver" or
        /// "Visual FoxPro"): `name` for MySQL, "name" for Oracle, PostgreSQL, Firebird and DB2, the
        /// bare name for FoxPro and dBase, and [name] for Access, Excel, SQL Server, text files and
        /// anything else. Empty names and names already quoted come back unchanged.
        /// </summary>
        public static string BracketSqlTerm(string dbType, string term)
        {
            if (string.IsNullOrEmpty(term)) return term;
            string trimmed = term.Trim();
            if (trimmed.Length == 0) return term;
            if ((trimmed.StartsWith("[") && trimmed.EndsWith("]")) ||
                (trimmed.StartsWith("`") && trimmed.EndsWith("`")) ||
                (trimmed.Length > 1 && trimmed.StartsWith("\"") && trimmed.EndsWith("\"")))
            {
                return trimmed;
            }

            string type = (dbType ?? string.Empty).ToLowerInvariant();
            if (type.IndexOf("mysql") >= 0 || type.IndexOf("mariadb") >= 0)
            {
                return "`" + trimmed.Replace("`", "``") + "`";
            }
            if (type.IndexOf("oracle") >= 0 || type.IndexOf("postgre") >= 0 || type.IndexOf("firebird") >= 0 ||
                type.IndexOf("interbase") >= 0 || type.IndexOf("db2") >= 0)
            {
                return "\"" + trimmed.Replace("\"", "\"\"") + "\"";
            }
            if (type.IndexOf("foxpro") >= 0 || type.IndexOf("dbase") >= 0)
            {
                return trimmed;
            }
            return "[" + trimmed.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// A SELECT that returns the columns of a table and no rows, used to read its schema.
        /// </summary>
        public static string MakeSchemaSelectStatement(string dbType, string table)
        {
            return "SELECT * FROM " + BracketSqlTerm(dbType, table) + " WHERE 1=0";
        }

        /// <summary>
        /// Removes what could end or change an SQL statement from a value that is written into the
        /// statement text: quotes, semicolons and comment markers. Surrounding spaces go too.
        /// </summary>
        public static string CleanSqlParameter(string value)
        {
            if (value == null) return string.Empty;
            string cleaned = value.Replace("--", string.Empty).Replace("/*", string.Empty).Replace("*/", string.Empty);
            StringBuilder sb = new StringBuilder(cleaned.Length);
            foreach (char c in cleaned)
            {
                if (c == '\'' || c == '"' || c == '`' || c == ';' || c == '\0')
                    continue;
                sb.Append(c);
            }
            return sb.ToString().Trim();
        }
        #endregion

        #region Numbers
        /// <summary>
        /// Keeps only the digits and the decimal point, so "$1,234.50" gives "1234.50" and
        /// "(800) 555-0199" gives "8005550199".
        /// </summary>
        public static string CleanNumberString(string value)
        {
            if (value == null) return string.Empty;
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if ((c >= '0' && c <= '9') || c == '.')
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Rounds up (toward positive infinity) to the given number of decimal places, so 2.01
        /// with 1 place gives 2.1.
        /// </summary>
        public static decimal CeilingDecimal(decimal value, int decimals)
        {
            if (decimals < 0) decimals = 0;
            decimal factor = 1M;
            for (int i = 0; i < decimals; i++) factor *= 10M;
            return Math.Ceiling(value * factor) / factor;
        }

        /// <summary>
        /// Reads a number typed by the user (thousands separators allowed) and rounds it half away
        /// from zero to the given places. Text that is not a number gives 0.
        /// </summary>
        public static decimal RoundStringNumber(string value, int decimals)
        {
            decimal number;
            if (!decimal.TryParse((value ?? string.Empty).Trim(), NumberStyles.Number, CultureInfo.CurrentCulture, out number) &&
                !decimal.TryParse((value ?? string.Empty).Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out number))
            {
                return 0M;
            }
            return Math.Round(number, Math.Max(0, decimals), MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// A package dimension in inches, rounded to hundredths. Text that is not a number and
        /// negative sizes give 0.
        /// </summary>
        public static decimal RoundPackageDimension(string value)
        {
            decimal dimension = RoundStringNumber(value, 2);
            return dimension < 0 ? 0M : dimension;
        }

        /// <summary>
        /// A file size for display: bytes, KB, MB, GB or TB with one decimal place.
        /// </summary>
        public static string BytesToString(long byteCount)
        {
            string[] units = { "B", "KB", "MB", "GB", "TB", "PB", "EB" };
            if (byteCount == 0) return "0 " + units[0];
            long bytes = Math.Abs(byteCount);
            int place = Math.Min(units.Length - 1, (int)Math.Floor(Math.Log(bytes, 1024)));
            double number = Math.Round(bytes / Math.Pow(1024, place), 1);
            return (Math.Sign(byteCount) * number).ToString(CultureInfo.CurrentCulture) + " " + units[place];
        }

        /// <summary>
        /// Great-circle distance in miles between two points given in decimal degrees (haversine
        /// formula).
        /// </summary>
        public static double CalculateDistance(double latitude1, double longitude1, double latitude2, double longitude2)
        {
            const double EarthRadiusMiles = 3958.8;
            double dLat = ToRadians(latitude2 - latitude1);
            double dLon = ToRadians(longitude2 - longitude1);
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) +
                       Math.Cos(ToRadians(latitude1)) * Math.Cos(ToRadians(latitude2)) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            double c = 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
            return EarthRadiusMiles * c;
        }

        private static double ToRadians(double degrees)
        {
            return degrees * Math.PI / 180.0;
        }
        #endregion

        #region Client machine
        /// <summary>
        /// The hardware address of the first working network adapter that is not a loopback or
        /// tunnel adapter, as "00-1A-2B-3C-4D-5E". Empty when there is none.
        /// </summary>
        public static string GetMacAddress()
        {
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.NetworkInterfaceType == NetworkInterfaceType.Loopback || nic.NetworkInterfaceType == NetworkInterfaceType.Tunnel)
                    continue;
                byte[] bytes = nic.GetPhysicalAddress().GetAddressBytes();
                if (bytes.Length == 0 || nic.OperationalStatus != OperationalStatus.Up)
                    continue;
                return FormatMac(bytes);
            }
            // No adapter is up: fall back to any adapter that has a hardware address.
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.NetworkInterfaceType == NetworkInterfaceType.Loopback || nic.NetworkInterfaceType == NetworkInterfaceType.Tunnel)
                    continue;
                byte[] bytes = nic.GetPhysicalAddress().GetAddressBytes();
                if (bytes.Length > 0)
                    return FormatMac(bytes);
            }
            return string.Empty;
        }

        private static string FormatMac(byte[] bytes)
        {
            string[] parts = new string[bytes.Length];
            for (int i = 0; i < bytes.Length; i++) parts[i] = bytes[i].ToString("X2");
            return string.Join("-", parts);
        }

        /// <summary>
        /// The operating system name and version reported to the account service, for example
        /// "Microsoft Windows NT 10.0.19045.0 (64-bit)".
        /// </summary>
        public static string GetClientOS()
        {
            OperatingSystem os = Environment.OSVersion;
            string name = os.VersionString;
            if (os.ServicePack.Length > 0 && name.IndexOf(os.ServicePack) < 0)
                name += " " + os.ServicePack;
            return name + (Environment.Is64BitOperatingSystem ? " (64-bit)" : " (32-bit)");
        }
        #endregion

        #region Text
        /// <summary>
        /// True for an address of the form name@domain.tld with no spaces.
        /// </summary>
        public static bool IsValidEmail(string email)
        {
            if (string.IsNullOrEmpty(email)) return false;
            string address = email.Trim();
            if (!Regex.IsMatch(address, @"^[^@\s]+@[^@\s]+\.[^@\s]+$")) return false;
            try
            {
                return new System.Net.Mail.MailAddress(address).Address == address;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        private static readonly Dictionary<string, string> StateCodes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "ALABAMA", "AL" }, { "ALASKA", "AK" }, { "ARIZONA", "AZ" }, { "ARKANSAS", "AR" }, { "CALIFORNIA", "CA" },
            { "COLORADO", "CO" }, { "CONNECTICUT", "CT" }, { "DELAWARE", "DE" }, { "DISTRICT OF COLUMBIA", "DC" },
            { "FLORIDA", "FL" }, { "GEORGIA", "GA" }, { "HAWAII", "HI" }, { "IDAHO", "ID" }, { "ILLINOIS", "IL" },
            { "INDIANA", "IN" }, { "IOWA", "IA" }, { "KANSAS", "KS" }, { "KENTUCKY", "KY" }, { "LOUISIANA", "LA" },
            { "MAINE", "ME" }, { "MARYLAND", "MD" }, { "MASSACHUSETTS", "MA" }, { "MICHIGAN", "MI" }, { "MINNESOTA", "MN" },
            { "MISSISSIPPI", "MS" }, { "MISSOURI", "MO" }, { "MONTANA", "MT" }, { "NEBRASKA", "NE" }, { "NEVADA", "NV" },
            { "NEW HAMPSHIRE", "NH" }, { "NEW JERSEY", "NJ" }, { "NEW MEXICO", "NM" }, { "NEW YORK", "NY" },
            { "NORTH CAROLINA", "NC" }, { "NORTH DAKOTA", "ND" }, { "OHIO", "OH" }, { "OKLAHOMA", "OK" }, { "OREGON", "OR" },
            { "PENNSYLVANIA", "PA" }, { "RHODE ISLAND", "RI" }, { "SOUTH CAROLINA", "SC" }, { "SOUTH DAKOTA", "SD" },
            { "TENNESSEE", "TN" }, { "TEXAS", "TX" }, { "UTAH", "UT" }, { "VERMONT", "VT" }, { "VIRGINIA", "VA" },
            { "WASHINGTON", "WA" }, { "WEST VIRGINIA", "WV" }, { "WISCONSIN", "WI" }, { "WYOMING", "WY" },
            { "AMERICAN SAMOA", "AS" }, { "GUAM", "GU" }, { "NORTHERN MARIANA ISLANDS", "MP" }, { "PUERTO RICO", "PR" },
            { "VIRGIN ISLANDS", "VI" }, { "US VIRGIN ISLANDS", "VI" }, { "U.S. VIRGIN ISLANDS", "VI" },
            { "FEDERATED STATES OF MICRONESIA", "FM" }, { "MARSHALL ISLANDS", "MH" }, { "PALAU", "PW" },
            { "ARMED FORCES AMERICAS", "AA" }, { "ARMED FORCES EUROPE", "AE" }, { "ARMED FORCES PACIFIC", "AP" },
        };

        /// <summary>
        /// Turns a US state, territory or military state name into its two-letter code, so
        /// "New York" gives "NY". A two-letter value comes back in capitals; an unknown name comes
        /// back unchanged.
        /// </summary>
        public static string ConvertStateTo2CharacterCode(string state)
        {
            if (state == null) return string.Empty;
            string name = Regex.Replace(state.Trim(), @"\s+", " ");
            if (name.Length == 2) return name.ToUpperInvariant();
            string code;
            if (StateCodes.TryGetValue(name, out code)) return code;
            return state;
        }

        /// <summary>
        /// Former mail class names and the current names, in the order they are tried. Each old
        /// name is replaced where it starts the text.
        /// </summary>
        private static readonly string[,] OldMailClassNames =
        {
            { "Express Mail International", "Priority Mail Express Intl" },
            { "Express Mail Intl", "Priority Mail Express Intl" },
            { "Express Mail", "Priority Mail Express" },
            { "Priority Mail International", "Priority Mail Intl" },
            { "First-Class Mail International", "First-Class Mail Intl" },
            { "First-Class Package International Service", "First-Class Package Intl Service" },
            { "First-Class Mail Parcel", "First-Class Package Service" },
            { "Parcel Post", "Standard Post" },
            { "Standard Mail", "Marketing Mail" },
        };

        /// <summary>
        /// Translates a mail class name stored by an older version into the name used now, for
        /// example "Express Mail Flat Rate Envelope" into "Priority Mail Express Flat Rate
        /// Envelope". Names that are already current come back unchanged.
        /// </summary>
        public static string TranslateOldMailclassStrings(string mailclass)
        {
            if (string.IsNullOrEmpty(mailclass)) return mailclass;
            for (int i = 0; i < OldMailClassNames.GetLength(0); i++)
            {
                string oldName = OldMailClassNames[i, 0];
                if (mailclass.StartsWith(oldName, StringComparison.OrdinalIgnoreCase) &&
                    (mailclass.Length == oldName.Length || !char.IsLetter(mailclass[oldName.Length])))
                {
                    return OldMailClassNames[i, 1] + mailclass.Substring(oldName.Length);
                }
            }
            return mailclass;
        }
        #endregion

        #region Insurance
        /// <summary>
        /// Quatalix insurance has a lower rate for tracked pieces. A piece counts as tracked when
        /// its class includes tracking (Priority Mail and Priority Mail Express, domestic or
        /// international) or, for domestic mail, when a tracking or confirmation service is
        /// chosen.
        /// </summary>
        public static bool IsTrackedQuatalixInsuranceRate(OrderRecord order)
        {
            if (order == null || order.MailClass == null) return false;
            if (order.MailClass.IsPriorityMail || order.MailClass.IsPriorityExpressMail) return true;
            if (!order.MailClass.International && order.Tracking != null &&
                order.Tracking.ServiceOption != ServiceOption.None && order.Tracking.ServiceOption != ServiceOption.Empty)
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
