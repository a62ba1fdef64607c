/*
 * Handles order-lookup form events for country, address text, hold-for-pickup and menu choices,
 * and keeps the shared orderLookUpRecord, the mail class, weight and tracking combo boxes and the
 * status labels consistent with each other. A country change switches the form between an
 * international and a domestic setup: it rebuilds mail classes and weights, swaps the placeholder
 * captions in the address boxes and resizes the status labels. For a domestic address that did not
 * come from a database lookup, it also copies the typed fields into the record, runs address
 * verification and writes the result back to the boxes. A periodic timer picks the rate version
 * from the postmark date and starts the background workers. The EMS-R button swaps AppMode and the
 * outbound account credentials around a label print.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Windows.Input;
using System.Xml.Serialization;
using Quatalix.Rates;
using TalleRel.Common;
using TalleRel.Plugins.Interfaces;
using Keys = System.Windows.Forms.Keys;
using File = System.IO.File;
using Microsoft.Win32;
using Rebex.Net;
using Security = Quatalix;
using TalleRel.AddressBook;
using Console = System.Console;
using System.Media;

namespace Quatalix.Galaxy
{
	public partial class Form1
	{
		#region CODE


		#region EVENTS

		/// <summary>
		/// The record is first marked Error, so its status only improves if verification later sets
		/// it. previousCountry, stored at the end, lets the next call tell a move across the US /
		/// non-US boundary apart from a change within one side.
		/// </summary>
		private void CountryCB_SelectedIndexChanged(object sender, EventArgs e)
		{

			// Empty street and city boxes get their captions back, because the caption comparisons
			// further down depend on them.
			if (AddressTB.Text.Trim().Length == 0)  AddressTB.Text = addressStreetCaption;
			if (CityTB.Text.Trim().Length== 0) CityTB.Text = addressCityCaption;

			orderLookUpRecord.Status = new ReadyStatusClass(ReadyStatus.Error);


			AddressStatusLBL0.Text = string.Empty;
			AddressStatusLBL1.Text = string.Empty;

			if (CountryCB.SelectedItem != null)
			{
				Country selectedCountry = (Country)CountryCB.SelectedItem;

				orderLookUpRecord.Country = selectedCountry;
				orderLookUpRecord.CountryCode = selectedCountry.CountryCode;

				// This shows the item only outside the CNSBP and CNSBPCAT modes and only for CA or
				// FR. The CA and FR branches just below then set visibility directly: CA shows it
				// and FR hides it.
				editCanadaPostOptionsToolStripMenuItem.Visible = AppMode != "CNSBP" && AppMode != "CNSBPCAT" && (selectedCountry.CountryCode == "CA" || selectedCountry.CountryCode == "FR");
				editCanadaPostOptionsSeparator.Visible = AppMode != "CNSBP" && AppMode != "CNSBPCAT" && (selectedCountry.CountryCode == "CA" || selectedCountry.CountryCode == "FR");

				if (selectedCountry.CountryCode == "CA")
				{
					editCanadaPostOptionsToolStripMenuItem.Text = "Edit Canada Returns Options...";
					editCanadaPostOptionsToolStripMenuItem.Visible = true;
					editCanadaPostOptionsSeparator.Visible = true;
				}
				else if (selectedCountry.CountryCode == "FR")
				{
					editCanadaPostOptionsToolStripMenuItem.Visible = false;
					editCanadaPostOptionsSeparator.Visible = false;
				}

				// Enabled only on the order lookup tab, and then for US, or for CA or FR outside
				// the CNSBP modes. For example, AppMode "CNSBP" with FR leaves it disabled.
				printReturnLabelToolStripMenuItem.Enabled = MainTabControl.SelectedTab == tabOrderLookupPage && 
					(selectedCountry.CountryCode == "US" || (AppMode != "CNSBP" && AppMode != "CNSBPCAT" && (selectedCountry.CountryCode == "CA" || selectedCountry.CountryCode == "FR")));

				if (AppMode != "CNSBP" && AppMode != "CNSBPCAT" && selectedCountry.CountryCode == "CA")
				{
					printReturnLabelToolStripMenuItem.Text = "Create Canada Returns Shipment...";
				}
				else if (AppMode != "CNSBP" && AppMode != "CNSBPCAT" && selectedCountry.CountryCode == "FR")
				{
					printReturnLabelToolStripMenuItem.Text = "Create France Returns Shipment...";
				}
				else
				{
					printReturnLabelToolStripMenuItem.Text = "Print a Return Label";
				}

				if (selectedCountry.CountryCode != "US")
				{
					DHLGMManifestRequestItem.Enabled = (OutboundAccount.InternationalConsolidatorInfo != null);

					VerifyAddressBtn.Text = "Address Lookup";
					toolTip1.SetToolTip(VerifyAddressBtn, "International Address Lookup");

					// Service options are saved only when the previous country was the US, so they
					// are stored on the way out of a domestic setup.
					if (previousCountry.Length > 0 && previousCountry == "UNITED STATES")
					{
						SaveLastServiceOptions();
					}

					// The international mail classes are built and selected first, then the weight
					// is reloaded, before the weight list is rebuilt further down.
					AddItemsToMailclassCollections(selectedCountry);
					SetMailClassCbInternational();
					OrderLookupGetWeight();

					// Set albino text Caption for Province/Postal code
					if (StateTB.Text.Trim().Length == 0) StateTB.Text = addressProvinceCaption;
					else if (StateTB.Text == addressStateCaption) StateTB.Text = addressProvinceCaption;

					if (ZipCodeTB.Text.Trim().Length == 0) ZipCodeTB.Text = addressPostalCodeCaption;
					else if (ZipCodeTB.Text == addressZipCodeCaption) ZipCodeTB.Text = addressPostalCodeCaption;

					// International address state uses the full width, blank the rest for uniform appearance with US result.
					AddressStatusLBL0.Width = AddressTB.Width;
					// A zero width with Left at LBL0.Right collapses the second label at the right
					// edge of the first one.
					AddressStatusLBL1.Width = 0;
					AddressStatusLBL1.Left = AddressStatusLBL0.Right;
					// With an empty street box, or with all four boxes still showing captions, the
					// status is left as Error.
					if (AddressTB.Text.Trim().Length == 0 || 
						(AddressTB.Text == addressStreetCaption && CityTB.Text == addressCityCaption 
						&& StateTB.Text == addressProvinceCaption && ZipCodeTB.Text == addressPostalCodeCaption))  orderLookUpRecord.Status = new ReadyStatusClass(ReadyStatus.Error);

					// The country name is set on the selected mail class before its Weights are
					// copied into the weight combo.
					MailClass mailClass = (MailClass)MailClassCB.SelectedItem;
					mailClass.Country = selectedCountry.CountryName;

					// The flag is held true while the weight items are cleared and refilled, and
					// set false once the record's weight has been reselected.
					bUpdatingPostage = true;
					WeightCB.Items.Clear();
					foreach (WeightClass wclass in mailClass.Weights)
					{
						// Each combo item is a new WeightClass built from OunceTenths and
						// DisplayText, not the mail class's own object.
						WeightCB.Items.Add(new WeightClass(wclass.OunceTenths, wclass.DisplayText));
					}

					// Reselects the record's weight in the rebuilt list.
					SelectWeightCBindex(orderLookUpRecord.Weight.OunceTenths);

					bUpdatingPostage = false;

					// The current selections are captured here and reselected below by matching
					// MailService, ServiceOption and OunceTenths values rather than object
					// references.
					MailClass mc = null;
					if (TrackingCB.SelectedItem != null) mc = (MailClass) MailClassCB.SelectedItem;

					ServiceOptionClass so = null;
					if (TrackingCB.SelectedItem != null) so = (ServiceOptionClass) TrackingCB.SelectedItem;

					WeightClass wc = null;
					if (WeightCB.SelectedItem != null) wc = (WeightClass) WeightCB.SelectedItem;

					if (mc != null)
						foreach (MailClass mclass in MailClassCB.Items)
						{
							// Only a value match selects an item, and the loop stops at the first
							// match.
							if (mc.MailService != mclass.MailService) continue;

							MailClassCB.SelectedItem = mclass;
							break;
						}

					if (so != null)
						foreach (ServiceOptionClass soclass in TrackingCB.Items)
						{
							if (so.ServiceOption != soclass.ServiceOption) continue;
							TrackingCB.SelectedItem = soclass;
							break;
						}

					if (wc != null) SelectWeightCBindex(wc.OunceTenths);
				}
				else
				{
					// When moving into the US from another country, the service options are saved,
					// the domestic mail classes are restored and the weight is reloaded. On the
					// very first selection previousCountry is empty, so this is skipped.
					if (previousCountry.Length > 0 && previousCountry != "UNITED STATES")
					{
						SaveLastServiceOptions();
						SetMailClassCbDomestic();
						OrderLookupGetWeight();
					}

					// Verify is now the US address check and is labelled for Zip+4.
					VerifyAddressBtn.Text = "Verify Address";
					toolTip1.SetToolTip(VerifyAddressBtn, "Zip+4 Verify Address");

					// Set albino text Caption for Province/Postal code
					if (StateTB.Text.Trim().Length == 0) StateTB.Text = addressStateCaption;
					else if (StateTB.Text == addressProvinceCaption) StateTB.Text = addressStateCaption;

					if (ZipCodeTB.Text.Trim().Length == 0) ZipCodeTB.Text = addressZipCodeCaption;
					else if (ZipCodeTB.Text == addressPostalCodeCaption) ZipCodeTB.Text = addressZipCodeCaption;

					//  domestic address state packed to 60% width, verify result string packed to 40%
					AddressStatusLBL0.Width = (int)(AddressTB.Width * 0.6);
					// For example, a 300-pixel address box gives a status label of 180 pixels and
					// a result label of 120 pixels.
					AddressStatusLBL1.Width = (int)(AddressTB.Width * 0.4);
					AddressStatusLBL1.Left = AddressStatusLBL0.Right;
		
					// While bDoingDbLookup is set, the record is left as loaded: no verification
					// runs and the boxes are not rewritten.
					if (!bDoingDbLookup)
					{
						// If all four boxes still hold captions there is nothing to verify, so the
						// status stays Error.
						if (AddressTB.Text == addressStreetCaption && CityTB.Text == addressCityCaption && 
							StateTB.Text == addressStateCaption && ZipCodeTB.Text == addressZipCodeCaption)
						{
							orderLookUpRecord.Status = new ReadyStatusClass(ReadyStatus.Error);
						}
						else
						{
							#region On country change, use text fields as-is also
							// stufff DAZ lifts to the orderLookUpRecord
							if (AddressTB.Text != addressStreetCaption)
							{
								// The name and company lines, which the rewrite below puts first,
								// are removed so that only street lines reach Address1..6.
								// Example: text "N\r\nS1\r\nS2" with Name "N" yields Address1 "S1"
								// and Address2 "S2".
								string address = AddressTB.Text;
								if (orderLookUpRecord.Name.Length > 0) address = address.Replace(orderLookUpRecord.Name + Environment.NewLine, string.Empty);
								if (orderLookUpRecord.Company.Length > 0) address = address.Replace(orderLookUpRecord.Company + Environment.NewLine, string.Empty);
								// The text is split on both CR and LF characters with
								// RemoveEmptyEntries, so CRLF pairs leave no blank lines. Any
								// lines after the sixth are not copied.
								string[] addressLines = address.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
								orderLookUpRecord.Address1 = addressLines.Length > 0 ? addressLines[0] : string.Empty;
								orderLookUpRecord.Address2 = addressLines.Length > 1 ? addressLines[1] : string.Empty;
								orderLookUpRecord.Address3 = addressLines.Length > 2 ? addressLines[2] : string.Empty;
								orderLookUpRecord.Address4 = addressLines.Length > 3 ? addressLines[3] : string.Empty;
								orderLookUpRecord.Address5 = addressLines.Length > 4 ? addressLines[4] : string.Empty;
								orderLookUpRecord.Address6 = addressLines.Length > 5 ? addressLines[5] : string.Empty;
							}

							// A box overwrites its record field only when it holds something other
							// than its caption.
							if (CityTB.Text != addressCityCaption) orderLookUpRecord.City = CityTB.Text;
							if (StateTB.Text != addressStateCaption) orderLookUpRecord.State = StateTB.Text;
							if (ZipCodeTB.Text != addressZipCodeCaption) orderLookUpRecord.PostalCode = ZipCodeTB.Text;
							#endregion

							// Delivery point, RDI and CountryCode are cleared before verification,
							// so their values come only from the verifier's result.
							orderLookUpRecord.DeliveryPoint = string.Empty;
							orderLookUpRecord.RDI = string.Empty;
							orderLookUpRecord.Country = selectedCountry;
							orderLookUpRecord.CountryCode = string.Empty;

							// The start time is passed to RecordDazStats once verification
							// finishes.
							DateTime startTime = DateTime.Now;
							// VerifyAddress returns the record that replaces orderLookUpRecord,
							// and PostVerifyAddress then runs on that returned record.
							orderLookUpRecord = Dial_a_Zip.VerifyAddress(orderLookUpRecord, false, ActiveProfile.bAllCaps, false);
							orderLookUpRecord.PostVerifyAddress();

							RecordDazStats(startTime);

							// When HatcheryCustomFeatures is on, the verified zone is also written
							// to rubber stamp box 8.
							if (HatcheryCustomFeatures) RubberStamp8TB.Text = "Zone " + orderLookUpRecord.Zone;
						}

						// The status is copied before the boxes are rewritten, and the copy is
						// saved as StatusDaz afterwards.
						ReadyStatusClass currentAdressCleansingStatus = new ReadyStatusClass(orderLookUpRecord.Status.Status);

						// The boxes are rebuilt from the record only when the zip box holds real
						// text, not its caption.
						if (ZipCodeTB.Text != addressZipCodeCaption)
						{
							AddressTB.Text = string.Empty;
							if (orderLookUpRecord.Name.Length > 0) AddressTB.Text += orderLookUpRecord.Name + Environment.NewLine;
							if (orderLookUpRecord.Company.Length > 0) AddressTB.Text += orderLookUpRecord.Company + Environment.NewLine;
							if (orderLookUpRecord.Address1.Length > 0) AddressTB.Text += orderLookUpRecord.Address1 + Environment.NewLine;
							if (orderLookUpRecord.Address2.Length > 0) AddressTB.Text += orderLookUpRecord.Address2 + Environment.NewLine;
							if (orderLookUpRecord.Address3.Length > 0) AddressTB.Text += orderLookUpRecord.Address3 + Environment.NewLine;
							if (orderLookUpRecord.Address4.Length > 0) AddressTB.Text += orderLookUpRecord.Address4 + Environment.NewLine;
							if (orderLookUpRecord.Address5.Length > 0) AddressTB.Text += orderLookUpRecord.Address5 + Environment.NewLine;
							if (orderLookUpRecord.Address6.Length > 0) AddressTB.Text += orderLookUpRecord.Address6 + Environment.NewLine;

							// If the record has no name, company or address lines, the street
							// caption is restored.
							if (AddressTB.Text.Trim().Length == 0) AddressTB.Text = addressStreetCaption;

							if (orderLookUpRecord.City.Length > 0) CityTB.Text = orderLookUpRecord.City;
							if (orderLookUpRecord.State.Length > 0) StateTB.Text = orderLookUpRecord.State;
							if (orderLookUpRecord.PostalCode.Length > 0) ZipCodeTB.Text = orderLookUpRecord.PostalCode;
							// The plus-4 part is added only when it is exactly four characters
							// long. For example, 12345 with 6789 becomes "12345-6789".
							if (orderLookUpRecord.PostalCodePlus4.Length == 4 && orderLookUpRecord.PostalCodePlus4 != "ND") ZipCodeTB.Text += ("-" + orderLookUpRecord.PostalCodePlus4);
							orderLookUpRecord.StatusDaz = currentAdressCleansingStatus;
						}
					}
				}

			}

			// This runs on every path, including when no country is selected. RDI "R" or "B" adds
			// residential or business to the zone text; otherwise the zone appears only when it is
			// above zero.
			AddressStatusLBL0.Text = Helper.GetEnumDescription(orderLookUpRecord.Status.Status);
			switch (orderLookUpRecord.RDI)
			{
				case "R":
					AddressStatusLBL1.Text = "Residential, Zone " + orderLookUpRecord.Zone;
					break;
				case "B":
					AddressStatusLBL1.Text = "Business, Zone " + orderLookUpRecord.Zone;
					break;
				default:
				{
					int zone = orderLookUpRecord.Zone;
					// A zone of 0 leaves the label blank, and a zone of 5 shows "Zone 5".
					AddressStatusLBL1.Text = zone > 0 ? "Zone " + Convert.ToString(zone) : string.Empty;
					break;
				}
			}

			// The tracking combo is refilled from the record's options before the service-option
			// controls are enabled or disabled.
			PopulateTrackingCB(orderLookUpRecord.TrackingOptions);
			EnableDisableServiceOptionControls();

			// When tracking is enabled, the record takes the option that matches
			// LastTrackingOption, if that option is offered.
			if (TrackingCB.Enabled)
				foreach (ServiceOptionClass soc in orderLookUpRecord.TrackingOptions)
				{
					if (soc.ServiceOption != LastTrackingOption) continue;
					orderLookUpRecord.Tracking = soc;
					break;
				}

			// If any signature or restricted-delivery option is present, the record's automation
			// picks the tracking option and the combo is synced to it. The break means this runs
			// at most once.
			if (TrackingCB.Items.Count > 0)
				foreach (ServiceOptionClass soc in TrackingCB.Items)
				{
					if (soc.ServiceOption != ServiceOption.RestrictedDeliveryAndSignatureRequired &&
						soc.ServiceOption != ServiceOption.SignatureRequired2 &&
						soc.ServiceOption != ServiceOption.RestrictedDeliveryAndAdultSignatureRequired &&
						soc.ServiceOption != ServiceOption.AdultSignatureRequired) continue;

					orderLookUpRecord.DoTrackingByMailClassAutomation();
					SelectTrackingCbItem(orderLookUpRecord.Tracking);

					break;
				}

			// previousCountry stores the combo text so the next change can be compared against it.
			UpdatePostageDisplay();
			previousCountry = CountryCB.Text;
		}

		/// <summary>
		/// Caption text is shown grey in the caption font, and any other text in the normal font
		/// and window colour.
		/// </summary>
		private void CityTB_TextChanged(object sender, EventArgs e)
		{
			// Set caption font to label if field is empty, otherwise normal textbox font
			if (CityTB.Text == addressCityCaption)
			{
				CityTB.Font = captionFont;
				CityTB.ForeColor = Color.DarkGray;
				return;
			}
			CityTB.Font = normalTextFont;
			CityTB.ForeColor = SystemColors.WindowText;
		}

		/// <summary>
		/// Same styling as the city box, keyed on the state caption.
		/// </summary>
		private void StateTB_TextChanged(object sender, EventArgs e)
		{
			// Set caption font to label if field is empty, otherwise normal textbox font
			if (StateTB.Text == addressStateCaption)
			{
				StateTB.Font = captionFont;
				StateTB.ForeColor = Color.DarkGray;
				return;
			}
			StateTB.Font = normalTextFont;
			StateTB.ForeColor = SystemColors.WindowText;
		}

		/// <summary>
		/// Same styling as the city box, keyed on the postal-code caption.
		/// </summary>
		private void ZipCodeTB_TextChanged(object sender, EventArgs e)
		{
			// Set caption font to label if field is empty, otherwise normal textbox font
			if (ZipCodeTB.Text == addressPostalCodeCaption)
			{
				ZipCodeTB.Font = captionFont;
				ZipCodeTB.ForeColor = Color.DarkGray;
				return;
			}
			ZipCodeTB.Font = normalTextFont;
			ZipCodeTB.ForeColor = SystemColors.WindowText;
		}

		/// <summary>
		/// Fills the account number and password placeholders in the postage log URL. In
		/// non-supervisory mode the password is left empty.
		/// </summary>
		private void menuItem2_Click_1(object sender, EventArgs e)
		{
			string webPassword = DAZzleNonSupervisoryMode ? string.Empty : WebPassword;
			OpenWebPage(ServiceUrls.WebSitePostageLogUrl.Replace("$AccountNumber", SerialNumber).Replace("$Password", webPassword));
		}

		/// <summary>
		/// Old scan forms are cleaned up first. When UsingDazzleMode() is false, a refund reminder
		/// can come before RequestSCANform; the SCAN form is requested whatever the user answers.
		/// Otherwise the scan form web page opens with the account placeholders filled in.
		/// </summary>
		private void menuItem2_Click_2(object sender, EventArgs e)
		{
			CleanUpOldScanForms();

			if (!UsingDazzleMode())
			{
				// The reminder is skipped in the CNSBP modes and once CheckReminder reports it as
				// dismissed.
				if (AppMode != "CNSBP" && AppMode != "CNSBPCAT" && !CheckReminder("SCAN Refund Warning"))
				{
					YesNoRemindMsgBox msg = new YesNoRemindMsgBox(Icon,
						"Be sure to process any refund requests before printing a SCAN form." +
						Environment.NewLine + Environment.NewLine +
						"Would you like to open the Refund Request dialog now?", AppTitle, "SCAN Refund Warning")
						{
							Owner = this
						};

					if (msg.ShowDialog() == DialogResult.Yes)
					{
						RequestRefundForm refundForm = new RequestRefundForm(this) {Owner = this};
						refundForm.ShowDialog();
						
						RequestSCANform();
					}
					else
					{
						RequestSCANform();
					}
				}
				else
				{
					RequestSCANform();
				}
			}
			else
			{
				string webPassword = DAZzleNonSupervisoryMode ? string.Empty : WebPassword;
				OpenWebPage(ServiceUrls.WebSiteScanFormUrl.Replace("$AccountNumber", SerialNumber).Replace("$Password", webPassword));
			}

			// Focus goes back to the order number box with its text selected, ready for the next
			// entry.
			OrderNumberTB.SelectAll();
			OrderNumberTB.Focus();
		}

		#endregion

		/// <summary>
		/// Unless the reminder has been dismissed, the user must confirm with OK before the firm
		/// book page opens. The URL uses the outbound account number and web password.
		/// </summary>
		void menuItemFirmBook_Click(object sender, EventArgs e)
		{
			if (!CheckReminder("FirmBookReminder"))
			{
				OkRemindMsgBox msg = new OkRemindMsgBox(Icon, "You must print two copies of the Firm Book - PS Form 3877" + Environment.NewLine +
					"to submit to the USPS. One copy will be stamped and" + Environment.NewLine +
					"returned to you for your records.", "Print COD Firm Book", "FirmBookReminder");

				DialogResult dr = msg.ShowDialog();
				if (dr != DialogResult.OK) return;
			}

			string accountID = OutboundAccount.AccountNumber;
			string accountWebPassword = OutboundAccount.WebPassword;
			string procUrl = ServiceUrls.GetFirmBookUrl.Replace("$AccountNumber", accountID).Replace("$AccountWebPassword", accountWebPassword);

			OpenWebPage(procUrl);
		}

		#region FUNCTIONS

		/// <summary>
		/// Splits RubberStamp1 on "_" and keeps the first token there, matched without regard to
		/// case. "single" moves token 1 to RubberStamp2. "combo" and "unique" join token pairs 1–2
		/// into RubberStamp2, 3–4 into RubberStamp3, and so on up to 17–18 into RubberStamp10, with
		/// three spaces between. Example: "combo_A_B_C" gives "combo", "A   B", "C". Tokens after
		/// the eighteenth are dropped.
		/// </summary>
		private void RokuRubberStampParse(ref OrderRecord orderrecord)
		{
			string rps = orderrecord.RubberStamp1;
			string[] token = rps.Split(new[] { "_" }, StringSplitOptions.RemoveEmptyEntries);
			if (token.Length <= 0) return;
			orderrecord.RubberStamp1 = token[0];
			switch (token[0].ToLower())
			{
				case "single":
					if (token.Length <= 1) return;
					orderrecord.RubberStamp2 = token[1];
					break;
				case "combo":
				case "unique":
					if (token.Length > 1) orderrecord.RubberStamp2 = token[1];
					if (token.Length > 2) orderrecord.RubberStamp2 += "   " + token[2];
					if (token.Length > 3) orderrecord.RubberStamp3 = token[3];
					if (token.Length > 4) orderrecord.RubberStamp3 += "   " + token[4];
					if (token.Length > 5) orderrecord.RubberStamp4 = token[5];
					if (token.Length > 6) orderrecord.RubberStamp4 += "   " + token[6];
					if (token.Length > 7) orderrecord.RubberStamp5 = token[7];
					if (token.Length > 8) orderrecord.RubberStamp5 += "   " + token[8];
					if (token.Length > 9) orderrecord.RubberStamp6 = token[9];
					if (token.Length > 10) orderrecord.RubberStamp6 += "   " + token[10];
					if (token.Length > 11) orderrecord.RubberStamp7 = token[11];
					if (token.Length > 12) orderrecord.RubberStamp7 += "   " + token[12];
					if (token.Length > 13) orderrecord.RubberStamp8 = token[13];
					if (token.Length > 14) orderrecord.RubberStamp8 += "   " + token[14];
					if (token.Length > 15) orderrecord.RubberStamp9 = token[15];
					if (token.Length > 16) orderrecord.RubberStamp9 += "   " + token[16];
					if (token.Length > 17) orderrecord.RubberStamp10 = token[17];
					if (token.Length > 18) orderrecord.RubberStamp10 += "   " + token[18];
					break;
			}
		}

		

		/// <summary>
		/// A postmark date earlier than today is moved to today. The rate is 25 on or after the
		/// rate-change date constant and 24 before it. Only a change in rate reloads the engine; a
		/// non-zero result shows a warning and calls Application.Exit.
		/// </summary>
		private void CheckUspsPriceTimer_Tick(object sender, EventArgs e)
		{
			int savedUspsRate = UspsRate;

			if (DateTime.Now.Date > PostmarkDatePicker.Value.Date) PostmarkDatePicker.Value = DateTime.Now;
			DateTime effectiveDate = PostmarkDatePicker.Value;
			UspsRate = effectiveDate >= Quatalix.Rates.RateDll.PostageRateJune2019 ? 25 : 24;

			if (savedUspsRate != UspsRate)
			{
				string rem = AppTitle + " could not load the USPS rate engine." + Environment.NewLine + Environment.NewLine +
				             "Repair " + (AppMode == "ELS" || AppMode == "Walmart" || AppMode == "CNSBP" || AppMode == "CNSBPCAT" ? AppTitle : "DAZzle") +
				             " by running the installer again. The installer can be downloaded from the Quatalix website (www.quatalix.example)." + Environment.NewLine +
				             "Log in with your account number and internet password and click the Download Software link.";

				Cursor.Current = Cursors.WaitCursor;
				
				// The rate engine takes the effective date as an MM/dd/yyyy string.
				if (RateDll.SetRateVersion2015(effectiveDate.ToString("MM/dd/yyyy")) != 0)
				{
					Cursor.Current = Cursors.Default;
					MessageBox.Show(rem + Environment.NewLine + Environment.NewLine + "(set rate version error)", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					Application.Exit();
				}
				
				Cursor.Current = Cursors.Default;

			}

			// update the live zone chart up the regular timer tick 
			GetZoneChart();

			// Each worker is started only when idle, because BackgroundWorker.RunWorkerAsync
			// throws when it is already busy.
			if (!AccountInfoWorker.IsBusy)
				AccountInfoWorker.RunWorkerAsync();

			if (!PostBackFileCleanUpWorker.IsBusy)
				PostBackFileCleanUpWorker.RunWorkerAsync();

			RedactAmazonData();
		}

		/// <summary>
		/// When COD is forced with hold-for-pickup and COD is checked, unchecking is refused. The
		/// box is re-checked with this handler detached, so the change does not run the handler
		/// again.
		/// </summary>
		private void HoldForPickupCB_CheckedChanged(object sender, EventArgs e)
		{
			if (ForceCODwithHFPU && (DateTime.Now >= Quatalix.Rates.RateDll.PostageRateJan2017 || ForceJan2017Features) && 
				CodCB.Enabled && CodCB.Checked && !HoldForPickupCB.Checked)
			{
				if (!CheckReminder("COD requires HFPU"))
				{
					var msg = new DoNotRemindMeAgainDialog(Icon, "Hold For Pickup is required for COD shipments.", AppTitle, "COD requires HFPU");
					msg.ShowDialog();
				}

				HoldForPickupCB.CheckedChanged -= HoldForPickupCB_CheckedChanged;
				HoldForPickupCB.Checked = true;
				HoldForPickupCB.CheckedChanged += HoldForPickupCB_CheckedChanged;
				return;
			}

			Cursor.Current = Cursors.WaitCursor;
			// The record's HoldForPickup is true only when the box is both enabled and checked.
			orderLookUpRecord.HoldForPickup = (HoldForPickupCB.Enabled && HoldForPickupCB.Checked);
			Cursor.Current = Cursors.Default;

			MailClass mailClass = (MailClass)MailClassCB.SelectedItem;
			// The service matrix is updated on both the combo's mail class and the record's mail
			// class before the controls are re-evaluated.
			if (mailClass.MailClassServiceMatrix != null)
			{
				mailClass.MailClassServiceMatrix.HoldForPickup = HoldForPickupCB.Checked;
				orderLookUpRecord.MailClass.MailClassServiceMatrix.HoldForPickup = HoldForPickupCB.Checked;
				
				EnableDisableServiceOptionControls();
			}

			if (HoldForPickupCB.Checked)
			{
				// For these services, turning hold-for-pickup on enables signature required and
				// checks it.
				if (mailClass.MailService == MailService.FirstClass ||
					mailClass.MailService == MailService.ParcelSelect ||
					mailClass.MailService == MailService.ParcelSelectLightWeight ||
					mailClass.MailService == MailService.PriorityMailExpress ||
					mailClass.MailService == MailService.PriorityMailExpressFlatRateEnvelope)
				{
					SignatureRequiredCB.Enabled = true;
					SignatureRequiredCB.Checked = true;
				}
			}

			// The tracking enablement and the postage are refreshed after any change.
			SetTrackingCbEnabled();
			UpdatePostageDisplay();
		}

		#endregion

		private void MailClassCB_DropDown(object sender, EventArgs e)
		{

		}

		#region EMS-R Label Button and Functions

		/// <summary>
		/// Applies the selected product row: its return class code, the matching mail class,
		/// MailMessage tracking and the kit weight. Any exception shows the details and stops. It
		/// then checks eligibility and the email before printing.
		/// </summary>
		private void PsrEMSRLabelButton_Click(object sender, EventArgs e)
		{
			if (PsrProductCB.SelectedItem != null)
			{
				DataRowView drv = (DataRowView) PsrProductCB.SelectedItem;
				try
				{
					orderLookUpRecord.MailClassCode = drv["UNIT RETURN CLASS"].ToString();

					// The record's weight and tracking are captured before the mail class is
					// selected and applied again afterwards.
					foreach (MailClass ccbicc in MailClassCB.Items)
					{
						if (ccbicc.MailService != orderLookUpRecord.MailClass.MailService) continue;

						int wt = orderLookUpRecord.Weight.OunceTenths;
						ServiceOptionClass ccbsoc = null;

						if (orderLookUpRecord.Tracking != null)
						{
							ccbsoc = new ServiceOptionClass(orderLookUpRecord.Tracking.ServiceOption);
						}

						MailClassCB.SelectedItem = ccbicc;
						SelectWeightCBindex(wt);

						if (ccbsoc == null) break;

						orderLookUpRecord.Tracking = new ServiceOptionClass(ccbsoc.ServiceOption);
						break;
					}

					if (TrackingCB.SelectedItem == null ||
						((ServiceOptionClass) TrackingCB.SelectedItem).ServiceOption != ServiceOption.MailMessage)
					{
						foreach (ServiceOptionClass soc in TrackingCB.Items)
						{
							if (soc.ServiceOption != ServiceOption.MailMessage) continue;
							TrackingCB.SelectedItem = soc;
							break;
						}
					}

					// Whole ounces times ten give ounce tenths, so "3" becomes 30. A non-numeric
					// value throws and is caught below.
					orderLookUpRecord.Weight.OunceTenths = 10*Convert.ToInt32(drv["KIT SHIPPING WEIGHT"].ToString());
					SelectWeightCBindex(orderLookUpRecord.Weight.OunceTenths);
				}
				catch (Exception ex)
				{
					MessageBox.Show("An error occurred while selecting the product data." + Environment.NewLine + Environment.NewLine +
						"Details:" + Environment.NewLine + ex.Message + Environment.NewLine + ex.InnerException, AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}

			// Without both a mail class and a tracking selection, nothing is printed.
			if (MailClassCB.SelectedItem == null || TrackingCB.SelectedItem == null) return;

			MailClass mc = (MailClass) MailClassCB.SelectedItem;
			ServiceOptionClass selectedOption = (ServiceOptionClass) TrackingCB.SelectedItem;

			// Accepted only for domestic classes other than those listed, and only with
			// MailMessage tracking.
			if (mc.International ||
				mc.MailService == MailService.FirstClass ||
				mc.MailService == MailService.ParcelSelect ||
				mc.MailService == MailService.PriorityMailExpressFlatRateEnvelope ||
				mc.MailService == MailService.StandardPost ||
				selectedOption.ServiceOption != ServiceOption.MailMessage)
			{
				MessageBox.Show("eMRS is only available with domestic mail classes (except Priority Mail Express and Parcel Select Ground) and must use USPS Tracking.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// The email is validated only when the email option is ticked.
			if (PsrEmailCBox.Checked && !Utilities.IsValidEmail(EmailTB.Text))
			{
				MessageBox.Show("The recipient email is missing or invalid.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// The eMSRlabel flag is on only for the duration of this print.
			orderLookUpRecord.eMSRlabel = true;
			// The label prints under ELS mode with the profile's ELS credentials, and AppMode and
			// the OutboundAccount account number and password are restored afterwards. If the
			// print throws, none of them is restored.
			string tempAppMode = AppMode;
			var tempAccountNumber = OutboundAccount.AccountNumber;
			var tempPassword = OutboundAccount.Password;
			AppMode = "ELS";
			OutboundAccount.AccountNumber = ActiveProfile.ElsAccountNumber;
			OutboundAccount.Password = ActiveProfile.ElsPassPhrase;
			OrderLookupPrintLabel();
			orderLookUpRecord.eMSRlabel = false;
			// Clears the status text the print left behind, then puts the saved mode and
			// credentials back.
			MainStatusLBL2.Text = string.Empty;
			AppMode = tempAppMode;
			OutboundAccount.AccountNumber = tempAccountNumber;
			OutboundAccount.Password = tempPassword;
		}


		#endregion

		#endregion
		}
}
