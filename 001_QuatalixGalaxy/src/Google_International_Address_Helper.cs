/*
 * Downloads an XML address-verification response and flattens one address node into plain string
 * fields. GetResponse requests the URL, routing through the active profile's proxy when one is
 * set, then loads the XML and checks its status. A status that signals no match, a rejected query
 * or an exceeded quota becomes an exception. Otherwise the document is returned.
 * Google_Intl_Address reads the address_component children of one node and copies selected parts
 * into its public fields.
 */
using System;
using System.Net;
using System.Xml;

namespace Quatalix.Galaxy
{
    public class Google_Intl_Address
    {
        /// <summary>
        /// Only Address1, City, Province, PostalCode and Country are filled by this parser; the
        /// rest keep their empty defaults.
        /// </summary>
        public string Address1 = string.Empty, Address2 = string.Empty,Address3 = string.Empty,
            Address4 = string.Empty, Address5 = string.Empty, Address6 = string.Empty, City = string.Empty,
            Province = string.Empty, PostalCode = string.Empty, Country = string.Empty;

        public Google_Intl_Address(XmlNode xmlnode)
        {
            ParseSingleAddress(xmlnode);
        }

        public void ParseSingleAddress(XmlNode xmlnode)
        {
            string type = string.Empty;
            string longname = string.Empty;
            string shortname = string.Empty;
            XmlNodeList addr_components = xmlnode.SelectNodes("address_component");
            XmlNode field;

            foreach(XmlNode addr in addr_components)
            {
                // SelectSingleNode returns the first matching child, so only a component's first
                // type decides which field it fills.
                field = addr.SelectSingleNode("type");
                type = field.ChildNodes.Item(0).InnerText;
                field = addr.SelectSingleNode("long_name");
                longname = field.ChildNodes.Item(0).InnerText;
                field = addr.SelectSingleNode("short_name");
                shortname = field.ChildNodes.Item(0).InnerText;
                switch(type)
                {
                    // Address1 is assembled across two components: street_number "12" followed by
                    // route "Main St" gives "12 Main St".
                    case ("street_number"):
                        Address1 = longname;
                        break;
                    case ("route"):
                        Address1 += " " + longname;
                        break;
                    case ("locality"):
                        City = longname;
                        break;
                    case ("administrative_area_level_1"):
                        // The province takes the short form of the name, while the other fields
                        // take the long form.
                        Province = shortname;
                        break;
                    case ("country"):
                        Country = longname;
                        break;
                    case ("postal_code"):
                        PostalCode = longname;
                        break;
                }
            }
        }
    }

    public static class Google_Intl_Address_Helper
    {
        public static XmlDocument GetResponse(string IntlAddressVerifyUrl)
        {
            XmlDocument xmldoc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the response are not
            // fetched while loading.
            xmldoc.XmlResolver = null;

            WebRequest _FileRequest = WebRequest.Create(IntlAddressVerifyUrl);
            // The timeout is in milliseconds, so 30000 is 30 seconds.
            _FileRequest.Timeout = 30000;

            if (Form1.ActiveProfile.HttpProxy != "")
            {
                Uri proxyadd = new Uri(Form1.ActiveProfile.HttpProxy + ":" + Form1.ActiveProfile.HttpProxyPort);
                WebProxy wp = new WebProxy();
                wp.Address = proxyadd;
                wp.Credentials = new NetworkCredential(Form1.ActiveProfile.HttpProxyUser, Form1.ActiveProfile.HttpProxyPassword);
                _FileRequest.Proxy = wp;
            }

            using (WebResponse _FileResponse = _FileRequest.GetResponse())
            {
                System.IO.Stream dataStream = _FileResponse.GetResponseStream();
                xmldoc.Load(dataStream);
                
                XmlNodeList Status_Node = xmldoc.GetElementsByTagName("status");
                // Only the first status element is checked, and StartsWith also matches longer
                // codes such as OVER_QUERY_LIMIT.
                if (Status_Node[0].InnerText.StartsWith("ZERO_RESULTS"))
                {
                    throw new Exception(Form1.AppTitle + " did not recognize the international address provided. If you are certain that the address is correct then continue printing your label.");
                }
                if (Status_Node[0].InnerText.StartsWith("INVALID_REQUEST"))
                {
                    throw new Exception("International Address verification API rejected the query");
                }
                if (Status_Node[0].InnerText.StartsWith("OVER_QUERY"))
                {
                    throw new Exception("You have exceeded the maximum number of international addresses that can be verified in a 24 hour period.");
                }
            }

            // Any other status, such as OK, returns the loaded document; the response stream is
            // released when the using block disposes the response.
            return xmldoc;
        }
    }
}
