/*
 * Verifies and normalises a shipping address held in an OrderRecord by sending it to a remote
 * address-verification service and writing the reply back into the record. VerifyAddress collapses
 * spaces in each field and gathers the non-empty name, company, address and city-state-ZIP lines.
 * It sends at most the last three of those lines as an XML query appended to a URL, then parses
 * the XML reply into city, state, ZIP, extra codes and address lines. The static helpers escape
 * text for XML and URL use, compare strings by letters and digits only, and turn upper-case words
 * into mixed case. The static Quatalix_DAZ_Version field is shared by every call: it decides the
 * escaping and is reset from each reply's header, which can cause the request to be repeated.
 */
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using TalleRel.Common;

namespace Quatalix.Galaxy
{
	/// <summary>
	/// All members are static except UnescapeXmlSpecialChars, so callers use the class without
	/// creating an instance.
	/// </summary>
	public class Dial_a_Zip
	{
		/// <summary>
		/// Shared by every call. VerifyAddress reads it to decide whether URL escaping is added to
		/// the address lines, and overwrites it from the version header of each reply.
		/// </summary>
		public static Quatalix_DAZ_Version Quatalix_DAZ_Version = Quatalix_DAZ_Version.DAZ2;

		/// <summary>
		/// Keeps only spaces, letters a to z (tested after lowercasing), digits and the characters
		/// '#', '-' and '/', in their original case. Example: "Apt. 4B!" becomes "Apt 4B". Letters
		/// outside a to z, such as accented ones, are dropped.
		/// </summary>
		private static string CleanAddressElement(string element)
		{
			string text = " abcdefghijklmnopqrstuvwxyz0123456789#-/";
			string text2 = string.Empty;
			string text3 = element;
			foreach (char c in text3)
			{
				if (text.Contains(c.ToString().ToLower()))
				{
					text2 += c;
				}
			}
			return text2;
		}

		/// <summary>
		/// Compares two strings after lowercasing them and dropping everything that is not an ASCII
		/// letter or digit. Example: "Acme, Inc." and "ACME INC" both reduce to "acmeinc" and
		/// compare equal. Two strings with no letters or digits, such as "" and "---", also compare
		/// equal.
		/// </summary>
		private static bool AlphaNumericStringEquals(string string1, string string2)
		{
			string text = "abcdefghijklmnopqrstuvwxyz0123456789";
			string text2 = string.Empty;
			string text3 = string.Empty;
			string1 = string1.ToLower();
			string2 = string2.ToLower();
			string text4 = string1;
			foreach (char c in text4)
			{
				if (text.Contains(c.ToString()))
				{
					text2 += c;
				}
			}
			string text5 = string2;
			foreach (char c2 in text5)
			{
				if (text.Contains(c2.ToString()))
				{
					text3 += c2;
				}
			}
			return string.Equals(text2, text3);
		}

		/// <summary>
		/// An empty string returns false. A string with no letters, such as "123", returns true,
		/// because only letters are tested for case.
		/// </summary>
		private static bool IsAllUpper(string input)
		{
			if (input.Length == 0)
			{
				return false;
			}
			for (int i = 0; i < input.Length; i++)
			{
				if (char.IsLetter(input[i]) && !char.IsUpper(input[i]))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Mutates the passed record and returns it. Early returns set StatusDaz to Empty when
		/// fewer than two lines are present, or to DAZNoNetwork when the proxy cannot be set or the
		/// request or parsing throws. Otherwise the reply's ReturnCode decides both which fields
		/// are overwritten and the final status.
		/// </summary>
		public static OrderRecord VerifyAddress(OrderRecord orderrecord1, bool checkCityStateZip, bool capitializeAddress, bool isEGS = false)
		{
			bool flag = false;
			int num = 0;
			string text3 = string.Empty;
			string text4 = string.Empty;
			string text6 = string.Empty;
			// When checkCityStateZip is set, this fixed street line replaces the real street lines
			// in the query. Reply lines equal to it, ignoring case, are dropped in the non-EGS
			// branch.
			string text7 = "2323 Montycat St";
			StringBuilder stringBuilder = new StringBuilder();
			OrderRecord orderRecord = orderrecord1;
			string city1 = orderRecord.City.Trim();
			ArrayList arrayList = new ArrayList();
			// Each field is split on spaces with empties removed and joined again. "12   Main  St
			// " therefore becomes "12 Main St" before any comparison or sending.
			string[] array = orderRecord.Name.Split(new string[1] { " " }, StringSplitOptions.RemoveEmptyEntries);
			orderRecord.Name = BuildStringWithSingleSpaces(array);
			array = orderRecord.Company.Split(new string[1] { " " }, StringSplitOptions.RemoveEmptyEntries);
			orderRecord.Company = BuildStringWithSingleSpaces(array);
			array = orderRecord.Address1.Split(new string[1] { " " }, StringSplitOptions.RemoveEmptyEntries);
			orderRecord.Address1 = BuildStringWithSingleSpaces(array);
			array = orderRecord.Address2.Split(new string[1] { " " }, StringSplitOptions.RemoveEmptyEntries);
			orderRecord.Address2 = BuildStringWithSingleSpaces(array);
			array = orderRecord.Address3.Split(new string[1] { " " }, StringSplitOptions.RemoveEmptyEntries);
			orderRecord.Address3 = BuildStringWithSingleSpaces(array);
			array = orderRecord.Address4.Split(new string[1] { " " }, StringSplitOptions.RemoveEmptyEntries);
			orderRecord.Address4 = BuildStringWithSingleSpaces(array);
			// Lines are collected top to bottom, and the last entry is the city-state-ZIP line
			// whenever any of those three fields is non-blank. The name counts as a line, so a
			// name and a city line already reach the two-line minimum.
			if (orderRecord.Name.Trim().Length > 0)
			{
				arrayList.Add(orderRecord.Name);
			}
			if (orderRecord.Company.Length > 0)
			{
				arrayList.Add(orderRecord.Company);
			}
			if (orderRecord.Address1.Length > 0)
			{
				arrayList.Add(orderRecord.Address1);
			}
			if (orderRecord.Address2.Length > 0)
			{
				arrayList.Add(orderRecord.Address2);
			}
			if (orderRecord.Address3.Length > 0)
			{
				arrayList.Add(orderRecord.Address3);
			}
			if (orderRecord.Address4.Length > 0)
			{
				arrayList.Add(orderRecord.Address4);
			}
			if (orderRecord.Address5.Length > 0)
			{
				arrayList.Add(orderRecord.Address5);
			}
			if (orderRecord.Address6.Length > 0)
			{
				arrayList.Add(orderRecord.Address6);
			}
			if ((orderRecord.City.Trim() + " " + orderRecord.State.Trim() + " " + orderRecord.PostalCode.Trim()).Trim().Length > 0)
			{
				arrayList.Add(orderRecord.City.Trim() + " " + orderRecord.State.Trim() + " " + orderRecord.PostalCode.Trim());
			}
			ArrayList arrayList2 = new ArrayList();
			// Only the last three lines are sent as ADDRESS0 to ADDRESS2, so any earlier lines are
			// kept aside here and put back in front of the returned lines later. Example: five
			// lines keep indexes 0 and 1 and send 2, 3 and 4.
			if (arrayList.Count > 3)
			{
				for (int i = 0; i <= arrayList.Count - 4; i++)
				{
					arrayList2.Add(arrayList[i]);
				}
			}
			// With zero or one line there is nothing to verify, so no request is made.
			if (arrayList.Count < 2)
			{
				orderRecord.StatusDaz = new ReadyStatusClass(ReadyStatus.Empty);
				return orderRecord;
			}
			// The XML query is appended directly to the configured URL, and the whole string is
			// used as the request address.
			stringBuilder.Append(Form1.ServiceUrls.VerifyAddressUrl + "<VERIFYADDRESS><COMMAND>ZIP1</COMMAND>");
			stringBuilder.Append("<SERIALNO>" + Form1.SerialNumber + "</SERIALNO>");
			stringBuilder.Append("<USER>Quatalix Pro app</USER>");
			// Every line except the last is added to the kept-aside list unless an equal line,
			// ignoring case, is already there. The query is then reduced to the fixed street line
			// plus the city-state-ZIP line. With only two lines, ADDRESS0 is not sent.
			if (checkCityStateZip)
			{
				for (int j = 0; j < arrayList.Count - 1; j++)
				{
					string text8 = arrayList[j].ToString();
					bool flag2 = false;
					foreach (string item in arrayList2)
					{
						if (string.Equals(text8, item, StringComparison.CurrentCultureIgnoreCase))
						{
							flag2 = true;
							break;
						}
					}
					if (!flag2)
					{
						arrayList2.Add(text8);
					}
				}
				string b = arrayList[arrayList.Count - 1].ToString();
				arrayList.Clear();
				arrayList.Add(text7);
				arrayList.Add(b);
			}
			if (arrayList.Count > 2)
			{
				string text9 = arrayList[arrayList.Count - 3].ToString();
				// '%' is turned into "c/o " before '#' becomes "%23", so the percent sign of the
				// new escape is not itself replaced. Encoding '#' keeps it from starting a URL
				// fragment. XML escaping runs before URL escaping so the '&' and ';' of the
				// entities it produces are percent-encoded too.
				text9 = text9.Replace("%", "c/o ");
				text9 = text9.Replace("#", "%23");
				EscapeXmlSpecialChars(ref text9);
				if (isEGS || Quatalix_DAZ_Version == Quatalix_DAZ_Version.DAZ2)
				{
					EscapeUrlSpecialChars(ref text9);
				}
				stringBuilder.Append("<ADDRESS0>" + text9 + "</ADDRESS0>");
			}
			if (arrayList.Count > 1)
			{
				string text10 = arrayList[arrayList.Count - 2].ToString();
				text10 = text10.Replace("%", "c/o ");
				text10 = text10.Replace("#", "%23");
				EscapeXmlSpecialChars(ref text10);
				if (isEGS || Quatalix_DAZ_Version == Quatalix_DAZ_Version.DAZ2)
				{
					EscapeUrlSpecialChars(ref text10);
				}
				stringBuilder.Append("<ADDRESS1>" + text10 + "</ADDRESS1>");
			}
			if (arrayList.Count > 0)
			{
				string text11 = arrayList[arrayList.Count - 1].ToString();
				text11 = text11.Replace("%", "c/o ");
				text11 = text11.Replace("#", "%23");
				EscapeXmlSpecialChars(ref text11);
				if (isEGS || Quatalix_DAZ_Version == Quatalix_DAZ_Version.DAZ2)
				{
					EscapeUrlSpecialChars(ref text11);
				}
				stringBuilder.Append("<ADDRESS2>" + text11 + "</ADDRESS2>");
			}
			// EGS queries also carry company or name, country, locality, administrative area and
			// postal code. A company with an empty Address1 is cleared from the record instead of
			// being sent, and the name is sent as COMPANYNAME only when there is no company.
			if (isEGS)
			{
				if (orderRecord.Company.Length > 0)
				{
					if (orderRecord.Address1.Length == 0)
					{
						orderRecord.Company = string.Empty;
					}
					else
					{
						string text12 = orderRecord.Company;
						EscapeXmlSpecialChars(ref text12);
						EscapeUrlSpecialChars(ref text12);
						stringBuilder.Append("<COMPANYNAME>" + text12 + "</COMPANYNAME>");
					}
				}
				else if (orderRecord.Name.Trim().Length > 0)
				{
					string text13 = orderRecord.Name;
					EscapeXmlSpecialChars(ref text13);
					EscapeUrlSpecialChars(ref text13);
					stringBuilder.Append("<COMPANYNAME>" + text13 + "</COMPANYNAME>");
				}
				stringBuilder.Append("<COUNTRYCODE>" + orderRecord.Country.CountryCode + "</COUNTRYCODE>");
				if (orderRecord.City.Trim().Length > 0)
				{
					string text14 = orderRecord.City;
					EscapeXmlSpecialChars(ref text14);
					EscapeUrlSpecialChars(ref text14);
					stringBuilder.Append("<LOCALITY>" + text14 + "</LOCALITY>");
				}
				if (orderRecord.State.Trim().Length > 0)
				{
					string text15 = orderRecord.State;
					EscapeXmlSpecialChars(ref text15);
					EscapeUrlSpecialChars(ref text15);
					stringBuilder.Append("<ADMINISTRATIVEAREA>" + text15 + "</ADMINISTRATIVEAREA>");
				}
				if (orderRecord.PostalCode.Trim().Length > 0)
				{
					string text16 = orderRecord.PostalCode;
					EscapeXmlSpecialChars(ref text16);
					EscapeUrlSpecialChars(ref text16);
					stringBuilder.Append("<POSTALCODE>" + text16 + "</POSTALCODE>");
				}
			}
			stringBuilder.Append("</VERIFYADDRESS>");
			// Takes the four characters after a '-' in the fifth-last position of the last line as
			// a fallback Plus4. Example: "Springfield IL 62704-1234" gives "1234". A line without
			// a hyphen in that position leaves it empty.
			text4 = arrayList[arrayList.Count - 1].ToString();
			for (int num2 = text4.Length - 1; num2 >= 0; num2--)
			{
				if (text4[num2] == '-' && num2 == text4.Length - 5)
				{
					text6 = text4.Substring(num2 + 1);
					break;
				}
			}
			string text17 = stringBuilder.ToString();
			WebRequest webRequest = WebRequest.Create(text17);
			webRequest.Timeout = 30000;
			// Each request gets a fresh GUID in the log-id header, alongside the account number
			// and client version.
			webRequest.Headers.Add("Quatalix-Account", Form1.OutboundAccount.AccountNumber);
			webRequest.Headers.Add("Quatalix-Client-Software", "QuatalixPro");
			webRequest.Headers.Add("Quatalix-Client-Version", Form1.AppVersion.ToString());
			Guid guid = Guid.NewGuid();
			webRequest.Headers.Add("Quatalix-Client-LogId", guid.ToString());
			// A non-empty proxy host is combined with its port as "host:port", and credentials
			// from the active profile are attached to the proxy.
			if (Form1.ActiveProfile.HttpProxy != "")
			{
				Uri uri = new Uri(Form1.ActiveProfile.HttpProxy + ":" + Form1.ActiveProfile.HttpProxyPort);
				WebProxy webProxy = new WebProxy();
				webProxy.Address = uri;
				webProxy.Credentials = new NetworkCredential(Form1.ActiveProfile.HttpProxyUser, Form1.ActiveProfile.HttpProxyPassword);
				try
				{
					webRequest.Proxy = webProxy;
				}
				catch
				{
					orderRecord.StatusDaz = new ReadyStatusClass(ReadyStatus.DAZNoNetwork);
					return orderRecord;
				}
			}
			// The post office data and its options are reset before the request, so they stay
			// cleared even when the request then fails.
			orderRecord.PostOffice = new PostOffice();
			orderRecord.PostOfficeOptions.Clear();
			try
			{
				WebResponse response = webRequest.GetResponse();
				Stream responseStream = response.GetResponseStream();
				string a = response.Headers["Quatalix-DAZ-Version"];
				// The old value is kept so a change can be detected. A missing or empty header, or
				// "DAZ1.0", means DAZ1; any other value means DAZ2. When the value changes, the
				// query escaping no longer matches, so the whole method runs again and returns
				// that call's result.
				Quatalix_DAZ_Version quatalix_DAZ_Version = Quatalix_DAZ_Version;
				if (a == null || a == string.Empty || a == "DAZ1.0")
				{
					Quatalix_DAZ_Version = Quatalix_DAZ_Version.DAZ1;
				}
				else
				{
					Quatalix_DAZ_Version = Quatalix_DAZ_Version.DAZ2;
				}
				if (quatalix_DAZ_Version != Quatalix_DAZ_Version)
				{
					return VerifyAddress(orderrecord1, checkCityStateZip, capitializeAddress, isEGS);
				}
				StreamReader streamReader = new StreamReader(responseStream);
				string text18 = streamReader.ReadToEnd();
				responseStream.Close();
				response.Close();
				// Entities are lowercased before parsing because XmlDocument only recognises the
				// lowercase predefined entities, and an uppercase "&AMP;" would make LoadXml
				// throw.
				LowercaseEscapedXmlSpecialChars(ref text18);
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.LoadXml(text18);
				// A missing root element makes the following index lookups throw, which ends in
				// the DAZNoNetwork catch below.
				XmlNode xmlNode = xmlDocument.SelectSingleNode("Dial-A-ZIP_Response");
				if (xmlNode["ReturnCode"] != null)
				{
					string text19 = xmlNode["ReturnCode"].InnerText.Trim();
					if (text19.Length > 0)
					{
						try
						{
							// A missing, blank or non-numeric ReturnCode leaves the code at 0,
							// which no status branch matches, so the status falls through to
							// DAZ_error.
							num = Convert.ToInt32(text19);
						}
						catch
						{
							num = 0;
						}
					}
				}
				// Codes 21, 22, 12 and 13 leave the record's city, state, ZIP and address lines as
				// they were, and those codes later get their own error statuses.
				flag = num != 21 && num != 22 && num != 12 && num != 13;
				if (xmlNode["City"] != null)
				{
					if (flag)
					{
						orderRecord.City = Uri.UnescapeDataString(xmlNode["City"].InnerText).Trim();
					}
				}
				// When the city is unchanged apart from case, the user's own spelling is kept.
				// Otherwise the returned city is put into mixed case.
				if (string.Equals(orderRecord.City, city1, StringComparison.CurrentCultureIgnoreCase))
				{
					orderRecord.City = city1;
				}
				else
				{
					orderRecord.City = StringToMixedCase(orderRecord.City, false);
				}
				if (xmlNode["State"] != null)
				{
					if (flag)
					{
						orderRecord.State = Uri.UnescapeDataString(xmlNode["State"].InnerText).Trim();
					}
				}
				if (xmlNode["ZIP5"] != null)
				{
					if (flag)
					{
						orderRecord.PostalCode = xmlNode["ZIP5"].InnerText.Trim();
					}
				}
				if (xmlNode["Plus4"] != null)
				{
					orderRecord.PostalCodePlus4 = xmlNode["Plus4"].InnerText.Trim();
				}
				// When no state is known, one is derived from AddrLineLast by removing spaces, the
				// returned city and the ZIP. Example: "SPRINGFIELD IL 62704" gives
				// "SPRINGFIELDIL62704", then "IL62704", then "IL". Any exception, such as a
				// missing City element, leaves the state unchanged.
				try
				{
					if (xmlNode["AddrLineLast"] != null && orderRecord.State.Length == 0)
					{
						if (xmlNode["State"] == null || Convert.ToString(xmlNode["State"].InnerText.Trim()) == "")
						{
							orderRecord.State = Convert.ToString(xmlNode["AddrLineLast"].InnerText.Trim().Replace(" ", "").Replace(xmlNode["City"].InnerText.Trim(), "")
								.Replace(orderRecord.PostalCode, ""));
						}
					}
				}
				catch
				{
				}
				if (xmlNode["DPDigits"] != null)
				{
					orderRecord.DeliveryPoint = xmlNode["DPDigits"].InnerText.Trim();
				}
				if (xmlNode["AddrExists"] != null)
				{
					orderRecord.AddressExists = xmlNode["AddrExists"].InnerText.Trim() == "TRUE";
				}
				ArrayList arrayList3 = new ArrayList();
				// EGS replies override company, city, state and ZIP, and take AddrLine1 to
				// AddrLine8 in order. Each line is percent-decoded, and any line containing the
				// city, ignoring case, is skipped. Text that cannot be decoded is kept as it was
				// received.
				if (isEGS)
				{
					if (xmlNode["Organization"] != null)
					{
						if (flag)
						{
							orderRecord.Company = xmlNode["Organization"].InnerText.Trim();
						}
					}
					if (xmlNode["Locality"] != null)
					{
						if (flag)
						{
							orderRecord.City = xmlNode["Locality"].InnerText.Trim();
						}
					}
					if (xmlNode["AdministrativeArea"] != null)
					{
						if (flag)
						{
							orderRecord.State = xmlNode["AdministrativeArea"].InnerText.Trim();
						}
					}
					if (xmlNode["PostalCode"] != null)
					{
						if (flag)
						{
							orderRecord.PostalCode = xmlNode["PostalCode"].InnerText.Trim();
						}
					}
					string[] array2 = new string[8] { "AddrLine1", "AddrLine2", "AddrLine3", "AddrLine4", "AddrLine5", "AddrLine6", "AddrLine7", "AddrLine8" };
					foreach (string text20 in array2)
					{
						if (xmlNode[text20] != null && xmlNode[text20].InnerText.Trim().Length > 0)
						{
							string text21 = xmlNode[text20].InnerText.Trim();
							if (!text21.ToUpper().Contains(orderRecord.City.ToUpper()))
							{
								try
								{
									arrayList3.Add(Uri.UnescapeDataString(text21));
								}
								catch
								{
									arrayList3.Add(text21);
								}
							}
						}
					}
				}
				else
				{
					// Non-EGS replies are read from AddrLine3 down to AddrLine1, skipping blank
					// lines and the fixed street line. Lines that cannot be percent-decoded are
					// kept raw and untrimmed.
					if (xmlNode["AddrLine3"] != null && xmlNode["AddrLine3"].InnerText.Trim().Length > 0 && !string.Equals(xmlNode["AddrLine3"].InnerText.Trim(), text7, StringComparison.CurrentCultureIgnoreCase))
					{
						try
						{
							arrayList3.Add(Uri.UnescapeDataString(xmlNode["AddrLine3"].InnerText).Trim());
						}
						catch
						{
							arrayList3.Add(xmlNode["AddrLine3"].InnerText);
						}
					}
					if (xmlNode["AddrLine2"] != null && xmlNode["AddrLine2"].InnerText.Trim().Length > 0 && !string.Equals(xmlNode["AddrLine2"].InnerText.Trim(), text7, StringComparison.CurrentCultureIgnoreCase))
					{
						try
						{
							arrayList3.Add(Uri.UnescapeDataString(xmlNode["AddrLine2"].InnerText).Trim());
						}
						catch
						{
							arrayList3.Add(xmlNode["AddrLine2"].InnerText);
						}
					}
					if (xmlNode["AddrLine1"] != null && xmlNode["AddrLine1"].InnerText.Trim().Length > 0 && !string.Equals(xmlNode["AddrLine1"].InnerText.Trim(), text7, StringComparison.CurrentCultureIgnoreCase))
					{
						try
						{
							arrayList3.Add(Uri.UnescapeDataString(xmlNode["AddrLine1"].InnerText).Trim());
						}
						catch
						{
							arrayList3.Add(xmlNode["AddrLine1"].InnerText);
						}
					}
				}
				// The lines kept aside from the input come first, followed by the returned lines.
				// Only the first six fill Address1 to Address6, and the rest are blanked.
				ArrayList arrayList4 = new ArrayList();
				arrayList4.AddRange(arrayList2);
				arrayList4.AddRange(arrayList3);
				if (flag)
				{
					if (arrayList4.Count > 0)
					{
						orderRecord.Address1 = arrayList4[0].ToString();
					}
					else
					{
						orderRecord.Address1 = string.Empty;
					}
					if (arrayList4.Count > 1)
					{
						orderRecord.Address2 = arrayList4[1].ToString();
					}
					else
					{
						orderRecord.Address2 = string.Empty;
					}
					if (arrayList4.Count > 2)
					{
						orderRecord.Address3 = arrayList4[2].ToString();
					}
					else
					{
						orderRecord.Address3 = string.Empty;
					}
					if (arrayList4.Count > 3)
					{
						orderRecord.Address4 = arrayList4[3].ToString();
					}
					else
					{
						orderRecord.Address4 = string.Empty;
					}
					if (arrayList4.Count > 4)
					{
						orderRecord.Address5 = arrayList4[4].ToString();
					}
					else
					{
						orderRecord.Address5 = string.Empty;
					}
					if (arrayList4.Count > 5)
					{
						orderRecord.Address6 = arrayList4[5].ToString();
					}
					else
					{
						orderRecord.Address6 = string.Empty;
					}
				}
				// Each step moves a line up by one slot only. The rebuild further down removes any
				// gaps that remain.
				if (orderRecord.Address1.Length == 0 && orderRecord.Address2.Length > 0)
				{
					orderRecord.Address1 = orderRecord.Address2;
					orderRecord.Address2 = string.Empty;
				}
				if (orderRecord.Address2.Length == 0 && orderRecord.Address3.Length > 0)
				{
					orderRecord.Address2 = orderRecord.Address3;
					orderRecord.Address3 = string.Empty;
				}
				if (orderRecord.Address3.Length == 0 && orderRecord.Address4.Length > 0)
				{
					orderRecord.Address3 = orderRecord.Address4;
					orderRecord.Address4 = string.Empty;
				}
				if (orderRecord.Address4.Length == 0 && orderRecord.Address5.Length > 0)
				{
					orderRecord.Address4 = orderRecord.Address5;
					orderRecord.Address5 = string.Empty;
				}
				if (orderRecord.Address5.Length == 0 && orderRecord.Address6.Length > 0)
				{
					orderRecord.Address5 = orderRecord.Address6;
					orderRecord.Address6 = string.Empty;
				}
				if (xmlNode["PRUrban"] != null)
				{
					text3 = Uri.UnescapeDataString(xmlNode["PRUrban"].InnerText.Trim());
				}
				if (xmlNode["RDI"] != null)
				{
					orderRecord.RDI = xmlNode["RDI"].InnerText.Trim();
				}
				if (xmlNode["CRT"] != null)
				{
					orderRecord.CarrierRoute = xmlNode["CRT"].InnerText.Trim();
				}
				// For code 25 or any code of 31 and above, the hyphen suffix taken from the input
				// fills an empty Plus4. A five-character ZIP is then looked up in the zone chart.
				if (num == 25 || num >= 31)
				{
					if (orderRecord.PostalCodePlus4.Length == 0)
					{
						orderRecord.PostalCodePlus4 = text6;
					}
					if (orderRecord.PostalCode.Length == 5)
					{
						orderRecord.Zone = Form1.ZoneChart.GetZone(orderRecord.PostalCode, orderRecord.IsPriorityMail || orderRecord.IsFCPS);
					}
					if (isEGS && num == 31)
					{
						orderRecord.AddressExists = true;
					}
				}
				// An address line that matches the name or company by letters and digits moves
				// into that field, taking the returned spelling, and the line is blanked. Only
				// Address1 to Address4 are checked.
				if (AlphaNumericStringEquals(orderRecord.Name, orderRecord.Address1))
				{
					orderRecord.Name = orderRecord.Address1;
					orderRecord.Address1 = string.Empty;
				}
				if (AlphaNumericStringEquals(orderRecord.Company, orderRecord.Address1))
				{
					orderRecord.Company = orderRecord.Address1;
					orderRecord.Address1 = string.Empty;
				}
				if (AlphaNumericStringEquals(orderRecord.Name, orderRecord.Address2))
				{
					orderRecord.Name = orderRecord.Address2;
					orderRecord.Address2 = string.Empty;
				}
				if (AlphaNumericStringEquals(orderRecord.Company, orderRecord.Address2))
				{
					orderRecord.Company = orderRecord.Address2;
					orderRecord.Address2 = string.Empty;
				}
				if (AlphaNumericStringEquals(orderRecord.Name, orderRecord.Address3))
				{
					orderRecord.Name = orderRecord.Address3;
					orderRecord.Address3 = string.Empty;
				}
				if (AlphaNumericStringEquals(orderRecord.Company, orderRecord.Address3))
				{
					orderRecord.Company = orderRecord.Address3;
					orderRecord.Address3 = string.Empty;
				}
				if (AlphaNumericStringEquals(orderRecord.Name, orderRecord.Address4))
				{
					orderRecord.Name = orderRecord.Address4;
					orderRecord.Address4 = string.Empty;
				}
				if (AlphaNumericStringEquals(orderRecord.Company, orderRecord.Address4))
				{
					orderRecord.Company = orderRecord.Address4;
					orderRecord.Address4 = string.Empty;
				}
				// A Puerto Rico urbanization from the reply that is not already in Address1 to
				// Address4 goes into the highest-numbered empty slot among them, searched from
				// Address4 down. Nothing is added when all four are full.
				if (text3.Length > 0 && orderRecord.State == "PR" && !orderRecord.Address1.ToLower().Contains(text3.ToLower()) && !orderRecord.Address2.ToLower().Contains(text3.ToLower()) && !orderRecord.Address3.ToLower().Contains(text3.ToLower()) && !orderRecord.Address4.ToLower().Contains(text3.ToLower()))
				{
					if (orderRecord.Address4.Length == 0)
					{
						orderRecord.Address4 = ((num == 31 && !capitializeAddress) ? StringToMixedCase(text3, false) : text3);
					}
					else if (orderRecord.Address3.Length == 0)
					{
						orderRecord.Address3 = ((num == 31 && !capitializeAddress) ? StringToMixedCase(text3, false) : text3);
					}
					else if (orderRecord.Address2.Length == 0)
					{
						orderRecord.Address2 = ((num == 31 && !capitializeAddress) ? StringToMixedCase(text3, false) : text3);
					}
					else if (orderRecord.Address1.Length == 0)
					{
						orderRecord.Address1 = ((num == 31 && !capitializeAddress) ? StringToMixedCase(text3, false) : text3);
					}
				}
				// Rebuilds Address1 to Address6 from the trimmed non-blank lines in order, so the
				// final record has no empty slot before a filled one.
				ArrayList arrayList5 = new ArrayList();
				if (orderRecord.Address1.Trim().Length > 0)
				{
					arrayList5.Add(orderRecord.Address1.Trim());
				}
				if (orderRecord.Address2.Trim().Length > 0)
				{
					arrayList5.Add(orderRecord.Address2.Trim());
				}
				if (orderRecord.Address3.Trim().Length > 0)
				{
					arrayList5.Add(orderRecord.Address3.Trim());
				}
				if (orderRecord.Address4.Trim().Length > 0)
				{
					arrayList5.Add(orderRecord.Address4.Trim());
				}
				if (orderRecord.Address5.Trim().Length > 0)
				{
					arrayList5.Add(orderRecord.Address5.Trim());
				}
				if (orderRecord.Address6.Trim().Length > 0)
				{
					arrayList5.Add(orderRecord.Address6.Trim());
				}
				orderRecord.Address1 = string.Empty;
				orderRecord.Address2 = string.Empty;
				orderRecord.Address3 = string.Empty;
				orderRecord.Address4 = string.Empty;
				orderRecord.Address5 = string.Empty;
				orderRecord.Address6 = string.Empty;
				if (arrayList5.Count > 0)
				{
					orderRecord.Address1 = arrayList5[0].ToString();
				}
				if (arrayList5.Count > 1)
				{
					orderRecord.Address2 = arrayList5[1].ToString();
				}
				if (arrayList5.Count > 2)
				{
					orderRecord.Address3 = arrayList5[2].ToString();
				}
				if (arrayList5.Count > 3)
				{
					orderRecord.Address4 = arrayList5[3].ToString();
				}
				if (arrayList5.Count > 4)
				{
					orderRecord.Address5 = arrayList5[4].ToString();
				}
				if (arrayList5.Count > 5)
				{
					orderRecord.Address6 = arrayList5[5].ToString();
				}
				// When capitalising, every text field except state is upper-cased. Otherwise the
				// name and company are converted only if they are fully upper-case, and address
				// lines and city are left alone for APO/FPO records.
				if (capitializeAddress)
				{
					orderRecord.Name = orderRecord.Name.ToUpper();
					orderRecord.Company = orderRecord.Company.ToUpper();
					orderRecord.Address1 = orderRecord.Address1.ToUpper();
					orderRecord.Address2 = orderRecord.Address2.ToUpper();
					orderRecord.Address3 = orderRecord.Address3.ToUpper();
					orderRecord.Address4 = orderRecord.Address4.ToUpper();
					orderRecord.Address5 = orderRecord.Address5.ToUpper();
					orderRecord.Address6 = orderRecord.Address6.ToUpper();
					orderRecord.City = orderRecord.City.ToUpper();
				}
				else
				{
					if (IsAllUpper(orderRecord.Name))
					{
						orderRecord.Name = StringToMixedCase(orderRecord.Name, false);
					}
					if (IsAllUpper(orderRecord.Company))
					{
						orderRecord.Company = StringToMixedCase(orderRecord.Company, false);
					}
					if (!orderRecord.ApoFpo)
					{
						orderRecord.Address1 = StringToMixedCase(orderRecord.Address1, false);
						orderRecord.Address2 = StringToMixedCase(orderRecord.Address2, false);
						orderRecord.Address3 = StringToMixedCase(orderRecord.Address3, false);
						orderRecord.Address4 = StringToMixedCase(orderRecord.Address4, false);
						orderRecord.Address5 = StringToMixedCase(orderRecord.Address5, false);
						orderRecord.Address6 = StringToMixedCase(orderRecord.Address6, false);
						orderRecord.City = StringToMixedCase(orderRecord.City, false);
					}
				}
			}
			catch (Exception)
			{
				orderRecord.StatusDaz = new ReadyStatusClass(ReadyStatus.DAZNoNetwork);
				return orderRecord;
			}
			if (Form1.AddressVerificationLogging)
			{
				Form1.LogAddressVerificationData("DAZ," + orderRecord.ReferenceId + "," + num);
			}
			orderRecord.DazReturnCode = num;
			// The checks run in order and the first match returns. For code 31, a Plus4 of "ND" is
			// tested before AddressExists. Code 32 without those conditions, and any code not
			// listed, falls through to DAZ_error.
			if (num == 10)
			{
				orderRecord.StatusDaz = new ReadyStatusClass(ReadyStatus.Empty);
				return orderRecord;
			}
			if (num == 11)
			{
				// Code 11 means Invalid for Media Mail services and Cannot_Deliver for all others.
				if (orderRecord.MailClass.MailService == MailService.MediaMailParcel || orderRecord.MailClass.MailService == MailService.MediaMail)
				{
					orderRecord.StatusDaz = new ReadyStatusClass(ReadyStatus.Invalid);
				}
				else
				{
					orderRecord.StatusDaz = new ReadyStatusClass(ReadyStatus.Cannot_Deliver);
				}
				return orderRecord;
			}
			if (num == 12)
			{
				orderRecord.StatusDaz = new ReadyStatusClass(ReadyStatus.Urbanization_not_correct);
				return orderRecord;
			}
			if (num == 13)
			{
				orderRecord.StatusDaz = new ReadyStatusClass(ReadyStatus.Directional_not_correct);
				return orderRecord;
			}
			if (num == 21)
			{
				orderRecord.StatusDaz = new ReadyStatusClass(ReadyStatus.City_not_correct);
				return orderRecord;
			}
			if (num == 22)
			{
				orderRecord.StatusDaz = new ReadyStatusClass(ReadyStatus.Multiple_cities_match);
				return orderRecord;
			}
			if (num == 25 && checkCityStateZip)
			{
				orderRecord.StatusDaz = new ReadyStatusClass(ReadyStatus.Street_city_not_found);
				return orderRecord;
			}
			if (num == 25)
			{
				orderRecord.StatusDaz = new ReadyStatusClass(ReadyStatus.Street_not_found);
				return orderRecord;
			}
			if (num == 31 && orderRecord.PostalCodePlus4 == "ND")
			{
				orderRecord.StatusDaz = new ReadyStatusClass(ReadyStatus.ZIP_based_and_single);
				return orderRecord;
			}
			if (num == 31 && !orderRecord.AddressExists)
			{
				orderRecord.StatusDaz = new ReadyStatusClass(ReadyStatus.Non_existent_house_number);
				return orderRecord;
			}
			if (num == 31 && (orderRecord.PostalCodePlus4 != "ND" || orderRecord.AddressExists))
			{
				orderRecord.StatusDaz = new ReadyStatusClass(ReadyStatus.Address_and_plus4);
				return orderRecord;
			}
			if (num == 32 && (orderRecord.PostalCodePlus4 != "ND" || orderRecord.AddressExists))
			{
				orderRecord.StatusDaz = new ReadyStatusClass(ReadyStatus.Address_verified_correct);
				return orderRecord;
			}
			orderRecord.StatusDaz = new ReadyStatusClass(ReadyStatus.DAZ_error);
			return orderRecord;
		}

		/// <summary>
		/// Joins the words with one space between them. An empty array gives "". Only the
		/// single-space split done by the caller is undone, so tabs inside a word remain.
		/// </summary>
		private static string BuildStringWithSingleSpaces(string[] parsedwords)
		{
			string text = string.Empty;
			string[] array = parsedwords;
			foreach (string text2 in array)
			{
				text = text + text2 + " ";
			}
			return text.Trim();
		}

		/// <summary>
		/// Null characters become spaces and double quotes are removed. The result is trimmed only
		/// when one of those characters was present. Example: "\"Suite 5\"" gives "Suite 5".
		/// </summary>
		public static string CleanUpAddressFieldString(string addressFieldString)
		{
			if (addressFieldString.IndexOf('\0') > -1)
			{
				addressFieldString = addressFieldString.Replace('\0', ' ').Trim();
			}
			if (addressFieldString.IndexOf("\"") > -1)
			{
				addressFieldString = addressFieldString.Replace("\"", string.Empty).Trim();
			}
			return addressFieldString;
		}

		/// <summary>
		/// Runs after EscapeXmlSpecialChars, so "A &amp; B" becomes "A &amp;amp; B" and then "A
		/// %26amp%3B B". The entity's '&amp;' and ';' are then sent as part of the value rather
		/// than read as URL separators.
		/// </summary>
		private static void EscapeUrlSpecialChars(ref string input)
		{
			input = input.Replace("&", "%26").Replace(";", "%3B");
		}

		private static void EscapeXmlSpecialChars(ref string input)
		{
			// '&' is replaced first, so the ampersands in the entities added next are not escaped
			// a second time.
			input = input.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;")
				.Replace("'", "&apos;")
				.Replace("\"", "&quot;");
		}

		/// <summary>
		/// Reverses the five entities from EscapeXmlSpecialChars. Unlike the other helpers this is
		/// an instance method, so calling it needs a Dial_a_Zip object.
		/// </summary>
		private void UnescapeXmlSpecialChars(ref string input)
		{
			input = input.Replace("&amp;", "&").Replace("&lt;", "<").Replace("&gt;", ">").Replace("&apos;", "'")
				.Replace("&quot;", "\"");
		}

		/// <summary>
		/// Only the fully upper-case spellings are rewritten. A mixed form such as "&amp;Amp;" is
		/// left as it is.
		/// </summary>
		private static void LowercaseEscapedXmlSpecialChars(ref string input)
		{
			input = input.Replace("&AMP;", "&amp;").Replace("&LT;", "&lt;").Replace("&GT;", "&gt;")
				.Replace("&APOS;", "&apos;")
				.Replace("&QUOT;", "&quot;");
		}

		/// <summary>
		/// Splits on single spaces, converts each word and rejoins them with single spaces. The
		/// built text is Input.Length + 1 characters before trimming, which stays under the
		/// builder's maximum of Input.Length + 10. An empty input returns "".
		/// </summary>
		private static string StringToMixedCase(string Input, bool bstateline)
		{
			string[] array = Input.Split(' ');
			StringBuilder stringBuilder = new StringBuilder(Input.Length, Input.Length + 10);
			for (int i = 0; i < array.GetLength(0); i++)
			{
				stringBuilder.Append(WordToMixedCase(array[i], bstateline));
				stringBuilder.Append(" ");
			}
			return stringBuilder.ToString().Trim();
		}

		/// <summary>
		/// Listed words are returned unchanged only on an exact, case-sensitive match, and
		/// "LENFANT" becomes "L'Enfant". Two-letter words are kept only when bstateline is true.
		/// Otherwise the first letter keeps its case, every later letter is lowercased and other
		/// characters stay as they are. Examples: "O'NEIL" gives "O'neil" and "123RD" gives
		/// "123Rd".
		/// </summary>
		private static string WordToMixedCase(string Input, bool bstateline)
		{
			char[] output = new char[Input.Length];
			char[] array = new char[Input.Length];
			if (Input.Length == 2 && bstateline)
			{
				return Input;
			}
			if (Input.CompareTo("BSMT") == 0)
			{
				return Input;
			}
			if (Input.CompareTo("APO") == 0)
			{
				return Input;
			}
			if (Input.CompareTo("FPO") == 0)
			{
				return Input;
			}
			if (Input.CompareTo("PSC") == 0)
			{
				return Input;
			}
			if (Input.CompareTo("PO") == 0)
			{
				return Input;
			}
			if (Input.CompareTo("CMR") == 0)
			{
				return Input;
			}
			if (Input.CompareTo("PFC") == 0)
			{
				return Input;
			}
			if (Input.CompareTo("SGT") == 0)
			{
				return Input;
			}
			if (Input.CompareTo("USPS") == 0)
			{
				return Input;
			}
			if (Input.CompareTo("US") == 0)
			{
				return Input;
			}
			if (Input.CompareTo("NE") == 0)
			{
				return Input;
			}
			if (Input.CompareTo("SE") == 0)
			{
				return Input;
			}
			if (Input.CompareTo("NW") == 0)
			{
				return Input;
			}
			if (Input.CompareTo("SW") == 0)
			{
				return Input;
			}
			if (Input.CompareTo("TIC") == 0)
			{
				return Input;
			}
			if (Input.CompareTo("PSI") == 0)
			{
				return Input;
			}
			if (Input.CompareTo("IBM") == 0)
			{
				return Input;
			}
			if (Input.CompareTo("LENFANT") == 0)
			{
				return "L'Enfant";
			}
			array = Input.ToCharArray();
			bool flag = false;
			for (int i = 0; i < Input.Length; i++)
			{
				if (!char.IsLetter(array[i]))
				{
					output[i] = array[i];
				}
				else if (!flag)
				{
					output[i] = array[i];
					flag = true;
				}
				else
				{
					output[i] = char.ToLower(array[i]);
				}
			}
			return new string(output);
		}

		/// <summary>
		/// Looks up the enum field by name and returns its Description attribute text, if it has
		/// one. The value must be a named member, because a value without a name makes GetName
		/// return null and the field lookup then throws.
		/// </summary>
		public static string GetEnumValueDescription(object value)
		{
			Type type = value.GetType();
			System.Reflection.FieldInfo fieldInfo = type.GetField(Enum.GetName(type, value));
			// A member without a description reads as its name, as Helper.GetEnumDescription reads it
			object[] descriptions = fieldInfo.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);
			return descriptions.Length > 0 ? ((System.ComponentModel.DescriptionAttribute)descriptions[0]).Description : Enum.GetName(type, value);
		}
	}
}
