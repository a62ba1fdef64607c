/*
 * Holds the per-item customs fields for item slots 2 to 5, the postage and post-office properties,
 * and several routines that reshape or duplicate an order record's address and shipping data.
 * Every customs item setter stores its value, calls CheckCustomsData and then, if the record sits
 * in a containing list, raises an ItemChanged notification carrying the record's index in that
 * list; the postage and post-office setters skip the customs check and only notify.
 * RemovePipeCharacters, PostVerifyAddress and Copy write the backing fields directly, so they
 * raise no notification and trigger no customs check. PostVerifyAddress reorders the recipient
 * lines into name, company, extra lines and then the street line, while Copy duplicates another
 * record's state and finishes by calling CalculatePostage. BuildMailClassList refills the mail
 * class list from the loaders on Form1, using the destination country and the active profile's
 * consolidator settings.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Collections;
using FirebirdSql.Data.FirebirdClient;
using Quatalix.Galaxy;
using TalleRel;
using TalleRel.Common;
using TalleRel.Plugins.Interfaces;
using Xceed.Grid;

namespace Quatalix.Galaxy
{
	public partial class OrderRecord
	{
		/// <summary>
		/// Customs item slot 2. There is no equality check, so assigning the same value again still
		/// re-runs CheckCustomsData and raises a change notification.
		/// </summary>
		public string CustomsDescription2
		{
			get
			{
				return m_customsdescription2;
			}
			set
			{
				// The field is assigned before CheckCustomsData runs, so the check sees the new
				// value rather than the old one.
				m_customsdescription2 = value;
				CheckCustomsData();
				// A record that is not held in a list raises no event. For one that is, the
				// notification carries its current position so listeners can refresh only that
				// entry.
				if (m_containingList != null)
				{
					this.InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
				}
			}
		}

		/// <summary>
		/// Numeric slot-2 weight; it follows the same store, check, notify sequence as the
		/// description.
		/// </summary>
		public int CustomsWeight2
		{
			get
			{
				return m_customsweight2;
			}
			set
			{
				m_customsweight2 = value;
				CheckCustomsData();
				if (m_containingList != null)
				{
					this.InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
				}
			}
		}

		/// <summary>
		/// Decimal customs value for slot 2; any change, including a reassignment of the same
		/// amount, revalidates the customs data.
		/// </summary>
		public decimal CustomsValue2
		{
			get
			{
				return m_customsvalue2;
			}
			set
			{
				m_customsvalue2 = value;
				CheckCustomsData();
				if (m_containingList != null)
				{
					this.InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
				}
			}
		}

		/// <summary>
		/// Country text for slot 2. RemovePipeCharacters strips '|' only from the Country column of
		/// the customs data table, not from this field.
		/// </summary>
		public string CustomsCountry2
		{
			get
			{
				return m_customscountry2;
			}
			set
			{
				m_customscountry2 = value;
				CheckCustomsData();
				if (m_containingList != null)
				{
					this.InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
				}
			}
		}

		/// <summary>
		/// Customs item slot 3 starts here. Its quantity, description, weight, value and country
		/// setters repeat the slot-2 pattern exactly.
		/// </summary>
		public int CustomsQty3
		{
			get
			{
				return m_customsqty3;
			}
			set
			{
				m_customsqty3 = value;
				CheckCustomsData();
				if (m_containingList != null)
				{
					this.InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
				}
			}
		}

		public string CustomsDescription3
		{
			get
			{
				return m_customsdescription3;
			}
			set
			{
				m_customsdescription3 = value;
				CheckCustomsData();
				if (m_containingList != null)
				{
					this.InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
				}
			}
		}

		/// <summary>
		/// Slot-3 weight, stored as an int like the other slot weights.
		/// </summary>
		public int CustomsWeight3
		{
			get
			{
				return m_customsweight3;
			}
			set
			{
				m_customsweight3 = value;
				CheckCustomsData();
				if (m_containingList != null)
				{
					this.InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
				}
			}
		}

		/// <summary>
		/// Slot-3 value; the decimal type keeps currency amounts exact.
		/// </summary>
		public decimal CustomsValue3
		{
			get
			{
				return m_customsvalue3;
			}
			set
			{
				m_customsvalue3 = value;
				CheckCustomsData();
				if (m_containingList != null)
				{
					this.InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
				}
			}
		}

		public string CustomsCountry3
		{
			get
			{
				return m_customscountry3;
			}
			set
			{
				m_customscountry3 = value;
				CheckCustomsData();
				if (m_containingList != null)
				{
					this.InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
				}
			}
		}

		/// <summary>
		/// Customs item slot 4. Its five setters share the same store, CheckCustomsData, notify
		/// order.
		/// </summary>
		public int CustomsQty4
		{
			get
			{
				return m_customsqty4;
			}
			set
			{
				m_customsqty4 = value;
				CheckCustomsData();
				if (m_containingList != null)
				{
					this.InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
				}
			}
		}

		public string CustomsDescription4
		{
			get
			{
				return m_customsdescription4;
			}
			set
			{
				m_customsdescription4 = value;
				CheckCustomsData();
				if (m_containingList != null)
				{
					this.InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
				}
			}
		}

		public int CustomsWeight4
		{
			get
			{
				return m_customsweight4;
			}
			set
			{
				m_customsweight4 = value;
				CheckCustomsData();
				if (m_containingList != null)
				{
					this.InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
				}
			}
		}

		/// <summary>
		/// Slot-4 value, validated through CheckCustomsData on every assignment.
		/// </summary>
		public decimal CustomsValue4
		{
			get
			{
				return m_customsvalue4;
			}
			set
			{
				m_customsvalue4 = value;
				CheckCustomsData();
				if (m_containingList != null)
				{
					this.InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
				}
			}
		}

		public string CustomsCountry4
		{
			get
			{
				return m_customscountry4;
			}
			set
			{
				m_customscountry4 = value;
				CheckCustomsData();
				if (m_containingList != null)
				{
					this.InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
				}
			}
		}

		/// <summary>
		/// Customs item slot 5, the last slot in this group. It follows the same pattern as slots 3
		/// and 4.
		/// </summary>
		public int CustomsQty5
		{
			get
			{
				return m_customsqty5;
			}
			set
			{
				m_customsqty5 = value;
				CheckCustomsData();
				if (m_containingList != null)
				{
					this.InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
				}
			}
		}

		public string CustomsDescription5
		{
			get
			{
				return m_customsdescription5;
			}
			set
			{
				m_customsdescription5 = value;
				CheckCustomsData();
				if (m_containingList != null)
				{
					this.InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
				}
			}
		}

		public int CustomsWeight5
		{
			get
			{
				return m_customsweight5;
			}
			set
			{
				m_customsweight5 = value;
				CheckCustomsData();
				if (m_containingList != null)
				{
					this.InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
				}
			}
		}

		/// <summary>
		/// Slot-5 value; as with the other slots, the notification uses IndexOf at the moment of
		/// the change, so it reports the record's current position.
		/// </summary>
		public decimal CustomsValue5
		{
			get
			{
				return m_customsvalue5;
			}
			set
			{
				m_customsvalue5 = value;
				CheckCustomsData();
				if (m_containingList != null)
				{
					this.InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
				}
			}
		}

		public string CustomsCountry5
		{
			get
			{
				return m_customscountry5;
			}
			set
			{
				m_customscountry5 = value;
				CheckCustomsData();
				if (m_containingList != null)
				{
					this.InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
				}
			}
		}

		/// <summary>
		/// Unlike the customs fields, postage changes do not call CheckCustomsData; they only
		/// notify the containing list.
		/// </summary>
		public decimal FinalPostage
		{
			get { return m_finalpostage; }
			set
			{
				m_finalpostage = value;
				if (m_containingList != null)
				{
					this.InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
				}
			}
		}

		/// <summary>
		/// A second postage amount kept beside FinalPostage. Copy carries over FinalPostage but not
		/// this field.
		/// </summary>
		public decimal AlternatePostage
		{
			get { return m_alternatepostage; }
			set
			{
				m_alternatepostage = value;
				if (m_containingList != null)
				{
					this.InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
				}
			}
		}

		/// <summary>
		/// The setter stores the given PostOffice reference as is. Copy is what builds a separate
		/// PostOffice instance.
		/// </summary>
		public PostOffice PostOffice
		{
			get { return m_postoffice; }
			set
			{
				m_postoffice = value;
				if (m_containingList != null)
				{
					this.InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
				}
			}
		}

		/// <summary>
		/// The list reference is stored without copying, so the caller and the record share it;
		/// Copy clones it instead.
		/// </summary>
		public ArrayList PostOfficeOptions
		{
			get { return m_postofficeoptions; }
			set
			{
				m_postofficeoptions = value;
				if (m_containingList != null)
				{
					this.InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
				}
			}
		}

		/// <summary>
		/// True for NonUS or ApoFpo record types, or when Name, Company or Address1 contains SCF,
		/// NDC, ADC, ASF or DDU after upper-casing. Because this is a plain substring test, a
		/// company named "Bradco" also matches, since "BRADCO" contains "ADC". The record-type
		/// tests come first and short-circuit the string checks.
		/// </summary>
		public bool IsOpenAndDistributeAddress
		{
			get
			{
				return (this.RecordType == OrderRecordType.NonUS || this.RecordType == OrderRecordType.ApoFpo || this.Name.ToUpper().IndexOf("SCF") >= 0 || this.Company.ToUpper().IndexOf("SCF") >= 0 || this.Address1.ToUpper().IndexOf("SCF") >= 0 ||
					this.Name.ToUpper().IndexOf("NDC") >= 0 || this.Company.ToUpper().IndexOf("NDC") >= 0 || this.Address1.ToUpper().IndexOf("NDC") >= 0 ||
					this.Name.ToUpper().IndexOf("ADC") >= 0 || this.Company.ToUpper().IndexOf("ADC") >= 0 || this.Address1.ToUpper().IndexOf("ADC") >= 0 ||
					this.Name.ToUpper().IndexOf("ASF") >= 0 || this.Company.ToUpper().IndexOf("ASF") >= 0 || this.Address1.ToUpper().IndexOf("ASF") >= 0 ||
					this.Name.ToUpper().IndexOf("DDU") >= 0 || this.Company.ToUpper().IndexOf("DDU") >= 0 || this.Address1.ToUpper().IndexOf("DDU") >= 0);
			}
		}

		/// <summary>
		/// Strips every '|' from the free-text fields by writing the backing fields directly, so no
		/// setter logic or list notification runs. Each field used here must be non-null, because
		/// Replace is called on each one without a check.
		/// </summary>
		public void RemovePipeCharacters()
		{
			this.m_name = m_name.Replace(@"|", string.Empty);
			this.m_company = m_company.Replace(@"|", string.Empty);

			this.m_addr1 = m_addr1.Replace(@"|", string.Empty);
			this.m_addr2 = m_addr2.Replace(@"|", string.Empty);
			this.m_addr3 = m_addr3.Replace(@"|", string.Empty);
			this.m_addr4 = m_addr4.Replace(@"|", string.Empty);
			this.m_addr5 = m_addr5.Replace(@"|", string.Empty);
			this.m_addr6 = m_addr6.Replace(@"|", string.Empty);

			this.m_city = m_city.Replace(@"|", string.Empty);
			this.m_state = m_state.Replace(@"|", string.Empty);
			// This changes CountryName on the object m_country refers to rather than replacing
			// that object, so any other holder of the same reference sees the edit too.
			this.m_country.CountryName = m_country.CountryName.Replace(@"|", string.Empty);

			this.m_description = m_description.Replace(@"|", string.Empty);
			this.m_email = m_email.Replace(@"|", string.Empty);
			this.m_fromemail = m_fromemail.Replace(@"|", string.Empty);

			this.m_phone = m_phone.Replace(@"|", string.Empty);

			this.m_referenceid = m_referenceid.Replace(@"|", string.Empty);
			this.m_referenceid2 = m_referenceid2.Replace(@"|", string.Empty);
			this.m_referenceid3 = m_referenceid3.Replace(@"|", string.Empty);
			this.m_referenceid4 = m_referenceid4.Replace(@"|", string.Empty);

			this.m_returnaddress1 = m_returnaddress1.Replace(@"|", string.Empty);
			this.m_returnaddress2 = m_returnaddress2.Replace(@"|", string.Empty);
			this.m_returnaddress3 = m_returnaddress3.Replace(@"|", string.Empty);
			this.m_returnaddress4 = m_returnaddress4.Replace(@"|", string.Empty);
			this.m_returnaddress5 = m_returnaddress5.Replace(@"|", string.Empty);
			this.m_returnaddress6 = m_returnaddress6.Replace(@"|", string.Empty);
			this.m_returnaddressfull = m_returnaddressfull.Replace(@"|", string.Empty);

			this.m_rubberstamp1 = m_rubberstamp1.Replace(@"|", string.Empty);
			this.m_rubberstamp2 = m_rubberstamp2.Replace(@"|", string.Empty);
			this.m_rubberstamp3 = m_rubberstamp3.Replace(@"|", string.Empty);
			this.m_rubberstamp4 = m_rubberstamp4.Replace(@"|", string.Empty);
			this.m_rubberstamp5 = m_rubberstamp5.Replace(@"|", string.Empty);
			this.m_rubberstamp6 = m_rubberstamp6.Replace(@"|", string.Empty);
			this.m_rubberstamp7 = m_rubberstamp7.Replace(@"|", string.Empty);
			this.m_rubberstamp8 = m_rubberstamp8.Replace(@"|", string.Empty);
			this.m_rubberstamp9 = m_rubberstamp9.Replace(@"|", string.Empty);
			this.m_rubberstamp10 = m_rubberstamp10.Replace(@"|", string.Empty);
			this.m_rubberstamp90 = m_rubberstamp90.Replace(@"|", string.Empty);

			this.m_groupcode = m_groupcode.Replace(@"|", string.Empty);

			this.m_customscontentexplanation = m_customscontentexplanation.Replace(@"|", string.Empty);
			this.m_customsaesitnexemption = m_customsaesitnexemption.Replace(@"|", string.Empty);
			this.m_customscertificatenumber = m_customscertificatenumber.Replace(@"|", string.Empty);
			this.m_customscomments = m_customscomments.Replace(@"|", string.Empty);
			this.m_customsddpnonpayment = m_customsddpnonpayment.Replace(@"|", string.Empty);
			this.m_customsddppayer = m_customsddppayer.Replace(@"|", string.Empty);
			this.m_customsimporterscustomsreference = m_customsimporterscustomsreference.Replace(@"|", string.Empty);
			this.m_customsinvoicenumber = m_customsinvoicenumber.Replace(@"|", string.Empty);
			this.m_customslicensenumber = m_customslicensenumber.Replace(@"|", string.Empty);
			this.m_customssenderscustomsreference = m_customssenderscustomsreference.Replace(@"|", string.Empty);
			this.m_customssignername = m_customssignername.Replace(@"|", string.Empty);
			this.m_customstaxid = m_customstaxid.Replace(@"|", string.Empty);
			// Only the Description and Country columns of each customs row are cleaned. A DBNull
			// cell becomes an empty string here, because DBNull.ToString returns an empty string.
			foreach (System.Data.DataRow row in this.m_customsdataset.CustomsDataTable.Rows)
			{
				row["Description"] = row["Description"].ToString().Replace(@"|", string.Empty);
				row["Country"] = row["Country"].ToString().Replace(@"|", string.Empty);
			}
		}

		/// <summary>
		/// Normalises the recipient lines. APO/FPO and Puerto Rico addresses get only a one-line
		/// shift. All others are rebuilt in the order name, company, remaining lines, then the
		/// combined street and unit line.
		/// </summary>
		public void PostVerifyAddress()
		{
			if (this.ApoFpo || this.State.ToUpper() == "PR")
			{
				// The shift happens only when both name and company are blank and the first three
				// address lines are all filled. For example, if addr1 is "SGT J DOE", addr2 is
				// "UNIT 2050" and addr3 is "APO AE 09000", then the name becomes "SGT J DOE",
				// addr1 becomes "UNIT 2050", and addr6 is cleared.
				if (m_name.Length == 0 && m_company.Length == 0 && m_addr1.Length > 0 && m_addr2.Length > 0 && m_addr3.Length > 0)
				{
					this.m_name = this.m_addr1;
					this.m_addr1 = this.m_addr2;
					this.m_addr2 = this.m_addr3;
					this.m_addr3 = this.m_addr4;
					this.m_addr4 = this.m_addr5;
					this.m_addr5 = this.m_addr6;
					this.m_addr6 = string.Empty;
				}
			}
			else
			{
				// Empty fields are skipped, so finlines holds between zero and eight entries in
				// their original top-to-bottom order.
				List<string> finlines = new List<string>();

				// put all the address lines in a list as long as they're longer than zero
				if (this.m_name.Length > 0)
				{
					finlines.Add(this.m_name);
				}
				if (this.m_company.Length > 0)
				{
					finlines.Add(this.m_company);
				}
				if (this.m_addr1.Length > 0)
				{
					finlines.Add(this.m_addr1);
				}
				if (this.m_addr2.Length > 0)
				{
					finlines.Add(this.m_addr2);
				}
				if (this.m_addr3.Length > 0)
				{
					finlines.Add(this.m_addr3);
				}
				if (this.m_addr4.Length > 0)
				{
					finlines.Add(this.m_addr4);
				}
				if (this.m_addr5.Length > 0)
				{
					finlines.Add(this.m_addr5);
				}
				if (this.m_addr6.Length > 0)
				{
					finlines.Add(this.m_addr6);
				}

				// remove the apt, suite or unit line and record it so we can add it to the street address later
				string unitLine = string.Empty;
				// The scan runs from the top and stops at the first apt, suite or unit line, so at
				// most one such line is pulled out.
				for (int i = 0; i < finlines.Count; i++)
				{
					if (IsAptOrUnitOrSuiteAddressLine(finlines[i]))
					{
						unitLine = finlines[i];
						finlines.RemoveAt(i);
						break;
					}
				}

				// search for the most likely street address or P.O. Box, record it and remove it
				string streetLine = string.Empty;
				// This scan runs from the bottom, so when several lines qualify as street or P.O.
				// Box lines, the lowest one is chosen. Removing it inside the loop is safe because
				// the loop breaks at once.
				for (int i = finlines.Count - 1; i >= 0; i--)
				{
					if (IsStreetAddressLine(finlines[i]) || IsPOBoxLine(finlines[i]))
					{
						streetLine = finlines[i];
						finlines.RemoveAt(i);
						break;
					}
				}

				// For example, "12 Oak Rd" plus "Apt 5" gives "12 Oak Rd Apt 5". With only a unit
				// line, the unit line stands alone, and with neither, the result is an empty
				// string.
				streetLine = (streetLine + " " + unitLine).Trim();

				// remove the company from the second position if it's not a special address line
				string company = string.Empty;
				// The company at index 1 is taken before the name at index 0. Removing index 0
				// first would shift the company into index 0 and break this test.
				if (finlines.Count >= 2 && !IsSpecialAddressLine(finlines[1]))
				{
					company = finlines[1];
					finlines.RemoveAt(1);
				}

				// remove the name from the first position if it's not a special address line
				string name = string.Empty;
				if (finlines.Count >= 1 && !IsSpecialAddressLine(finlines[0]))
				{
					name = finlines[0];
					finlines.RemoveAt(0);
				}

				// All six address fields are cleared first, so that slots the rebuild does not
				// reach are left empty rather than holding stale text.
				this.m_addr1 = string.Empty;
				this.m_addr2 = string.Empty;
				this.m_addr3 = string.Empty;
				this.m_addr4 = string.Empty;
				this.m_addr5 = string.Empty;
				this.m_addr6 = string.Empty;

				this.m_name = name;
				this.m_company = company;

				// put the remaining lines back in the right order
				int filled = 0;
				if (finlines.Count > 0)
				{
					this.m_addr1 = finlines[0];
					filled = 1;
				}
				if (finlines.Count > 1)
				{
					this.m_addr2 = finlines[1];
					filled = 2;
				}
				if (finlines.Count > 2)
				{
					this.m_addr3 = finlines[2];
					filled = 3;
				}
				if (finlines.Count > 3)
				{
					this.m_addr4 = finlines[3];
					filled = 4;
				}
				if (finlines.Count > 4)
				{
					this.m_addr5 = finlines[4];
					filled = 5;
				}
				if (finlines.Count > 5)
				{
					this.m_addr6 = finlines[5];
					filled = 6;
				}

				// The street line goes into the slot right after the last filled one. When filled
				// is 6, no case matches and streetLine is not stored anywhere. Example: with name
				// "John Smith", addr1 "Apt 5" and addr2 "12 Oak Rd", if the helper checks classify
				// those lines as unit and street, filled stays 0 and addr1 becomes "12 Oak Rd Apt
				// 5".
				switch (filled)
				{
					case 0:
						this.m_addr1 = streetLine;
						break;
					case 1:
						this.m_addr2 = streetLine;
						break;
					case 2:
						this.m_addr3 = streetLine;
						break;
					case 3:
						this.m_addr4 = streetLine;
						break;
					case 4:
						this.m_addr5 = streetLine;
						break;
					case 5:
						this.m_addr6 = streetLine;
						break;
				}

				// if there's no address1, use the company as the first address line because it might include the street number
				if (this.m_addr1.Length == 0 && this.m_name.Length > 0 && this.m_company.Length > 0)
				{
					this.m_addr1 = this.m_company;
					this.m_company = string.Empty;
				}
			}
		}

		/// <summary>
		/// Counts the non-empty lines among name, company and addr1 to addr6, so the result ranges
		/// from 0 to 8. All eight fields must be non-null.
		/// </summary>
		public int GetAddressLineCount()
		{
			int count = 0;
			if (this.m_name.Length > 0)
			{
				count++;
			}
			if (this.m_company.Length > 0)
			{
				count++;
			}
			if (this.m_addr1.Length > 0)
			{
				count++;
			}
			if (this.m_addr2.Length > 0)
			{
				count++;
			}
			if (this.m_addr3.Length > 0)
			{
				count++;
			}
			if (this.m_addr4.Length > 0)
			{
				count++;
			}
			if (this.m_addr5.Length > 0)
			{
				count++;
			}
			if (this.m_addr6.Length > 0)
			{
				count++;
			}
			return count;
		}

		/// <summary>
		/// Duplicates another record's state, mostly by reading its public properties into this
		/// record's fields. Most reference-typed values end up shared with the source; only the
		/// post office, the post-office options and the customs data set are copied into separate
		/// objects. m_containingList is not copied, and no notification is raised.
		/// </summary>
		public void Copy(OrderRecord orderRecordToCopy)
		{
			this.m_addr1 = orderRecordToCopy.Address1;
			this.m_addr2 = orderRecordToCopy.Address2;
			this.m_addr3 = orderRecordToCopy.Address3;
			this.m_addr4 = orderRecordToCopy.Address4;
			this.m_addr5 = orderRecordToCopy.Address5;
			this.m_addr6 = orderRecordToCopy.Address6;
			this.m_addrexists = orderRecordToCopy.AddressExists;
			this.m_apofpo = orderRecordToCopy.ApoFpo;
			this.m_balloonrate = orderRecordToCopy.BalloonRate;
			this.m_certifiedmail = orderRecordToCopy.CertifiedMail;
			this.m_certifiedmailenabled = orderRecordToCopy.CertifiedMailEnabled;
			this.m_city = orderRecordToCopy.City;
			this.m_cod = orderRecordToCopy.Cod;
			this.m_codamount = orderRecordToCopy.CodAmount;
			this.m_codoptions = orderRecordToCopy.CodOptions;
			this.m_company = orderRecordToCopy.Company;
			this.m_originalcompany = orderRecordToCopy.OriginalCompany;
			this.m_country = orderRecordToCopy.Country;
			this.m_countrycode = orderRecordToCopy.CountryCode;
			this.m_dazzlelayoutpath = orderRecordToCopy.DAZzleLayoutPath;
			this.m_deliverypoint = orderRecordToCopy.DeliveryPoint;
			this.m_description = orderRecordToCopy.Description;
			this.m_carrierroute = orderRecordToCopy.CarrierRoute;
			this.m_email = orderRecordToCopy.Email;
			this.m_emsrlabel = orderRecordToCopy.eMSRlabel;
			// This and the postmark date read the source's private fields directly, which C#
			// allows within the same class.
			this.m_evslabel = orderRecordToCopy.m_evslabel;
			this.m_signaturewaiver = orderRecordToCopy.SignatureWaiver;
			this.m_saturdaydelivery = orderRecordToCopy.SaturdayDelivery;
			this.m_sundaydelivery = orderRecordToCopy.SundayDelivery;
			this.m_signaturerequired = orderRecordToCopy.SignatureRequired;
			this.m_holidaydelivery = orderRecordToCopy.HolidayDelivery;
			this.m_deliverby1030am = orderRecordToCopy.DeliverBy1030am;
			this.m_deliverby1030am_available = orderRecordToCopy.DeliverBy1030am_Available;
			this.m_adultsignaturerequired = orderRecordToCopy.AdultSignatureRequired;
			this.m_adultsignaturerestricteddelivery = orderRecordToCopy.AdultSignatureRestrictedDelivery;
			this.m_finalpostage = orderRecordToCopy.FinalPostage;
			this.m_groupcode = orderRecordToCopy.GroupCode;
			this.m_mailclasses = orderRecordToCopy.MailClasses;
			this.m_mailclasscode = orderRecordToCopy.MailClassCode;
			this.m_mailclass = orderRecordToCopy.MailClass;
			this.m_sourceshippingservicestring = orderRecordToCopy.SourceShippingServiceString;
			this.m_insurance = orderRecordToCopy.Insurance;
			this.m_insuranceenabled = orderRecordToCopy.InsuranceEnabled;
			this.m_momboxid = orderRecordToCopy.MomBoxId;
			this.m_momorderid = orderRecordToCopy.MomOrderId;
			this.m_name = orderRecordToCopy.Name;
			this.m_originalname = orderRecordToCopy.OriginalName;
			this.m_nonmachinable = orderRecordToCopy.NonMachinable;
			this.m_oversize = orderRecordToCopy.Oversize;
			this.m_irregularparcel = orderRecordToCopy.IrregularParcel;
			this.m_packageheight = orderRecordToCopy.PackageHeight;
			this.m_packagelength = orderRecordToCopy.PackageLength;
			this.m_packagewidth = orderRecordToCopy.PackageWidth;
			this.m_phone = orderRecordToCopy.Phone;
			this.m_postalcode = orderRecordToCopy.PostalCode;
			this.m_postalcodeplus4 = orderRecordToCopy.PostalCodePlus4;
			this.m_postmarkdate = orderRecordToCopy.m_postmarkdate;
			this.m_storeid = orderRecordToCopy.StoreId;
			this.m_storename = orderRecordToCopy.StoreName;
			this.m_marketplace = orderRecordToCopy.MarketplaceName;
			this.m_shiptogetheridlist = orderRecordToCopy.ShipTogetherIdList;
			this.m_printed = orderRecordToCopy.Printed;
			this.m_rdi = orderRecordToCopy.RDI;
			this.m_ready = orderRecordToCopy.Ready;
			this.m_orderrecordtype = orderRecordToCopy.RecordType;
			this.m_referenceid = orderRecordToCopy.ReferenceId;
			this.m_referenceid2 = orderRecordToCopy.ReferenceId2;
			this.m_referenceid3 = orderRecordToCopy.ReferenceId3;
			this.m_referenceid4 = orderRecordToCopy.ReferenceId4;
			this.m_registeredmail = orderRecordToCopy.RegisteredMail;
			this.m_holdforpickup = orderRecordToCopy.HoldForPickup;
			this.m_holdforpickupenabled = orderRecordToCopy.HoldForPickupEnabled;
			this.m_holdforpickuperror = orderRecordToCopy.HoldForPickupError;
			this.m_openanddistribute = orderRecordToCopy.OpenAndDistribute;
			this.m_openanddistributecontainer = orderRecordToCopy.OpenAndDistributeContainer;
			this.m_mailclassenclosed = orderRecordToCopy.MailClassEnclosed;

			// A fresh PostOffice is built and filled field by field, so editing the copy's post
			// office leaves the source's untouched. The source's PostOffice must not be null.
			this.m_postoffice = new PostOffice();
			this.m_postoffice.Address1 = orderRecordToCopy.PostOffice.Address1;
			this.m_postoffice.Address2 = orderRecordToCopy.PostOffice.Address2;
			this.m_postoffice.Address3 = orderRecordToCopy.PostOffice.Address3;
			this.m_postoffice.Address4 = orderRecordToCopy.PostOffice.Address4;
			this.m_postoffice.City = orderRecordToCopy.PostOffice.City;
			this.m_postoffice.Distance = orderRecordToCopy.PostOffice.Distance;
			this.m_postoffice.FacilityID = orderRecordToCopy.PostOffice.FacilityID;
			this.m_postoffice.Name = orderRecordToCopy.PostOffice.Name;
			this.m_postoffice.State = orderRecordToCopy.PostOffice.State;
			this.m_postoffice.Zip5 = orderRecordToCopy.PostOffice.Zip5;
			this.m_postoffice.ZipPlus4 = orderRecordToCopy.PostOffice.ZipPlus4;
			// ArrayList.Clone is a shallow copy: the list itself is separate, but its elements are
			// the same objects as in the source.
			this.m_postofficeoptions = (ArrayList)orderRecordToCopy.PostOfficeOptions.Clone();

			this.m_replypostage = orderRecordToCopy.ReplyPostage;
			this.m_restricteddelivery = orderRecordToCopy.RestrictedDelivery;
			this.m_returnaddress1 = orderRecordToCopy.ReturnAddress1;
			this.m_returnaddress2 = orderRecordToCopy.ReturnAddress2;
			this.m_returnaddress3 = orderRecordToCopy.ReturnAddress3;
			this.m_returnaddress4 = orderRecordToCopy.ReturnAddress4;
			this.m_returnaddress5 = orderRecordToCopy.ReturnAddress5;
			this.m_returnaddress6 = orderRecordToCopy.ReturnAddress6;
			this.m_returnaddressfull = orderRecordToCopy.ReturnAddressFull;
			this.m_returnreceipt = orderRecordToCopy.ReturnReceipt;
			this.m_rubberstamp1 = orderRecordToCopy.RubberStamp1;
			this.m_rubberstamp2 = orderRecordToCopy.RubberStamp2;
			this.m_rubberstamp3 = orderRecordToCopy.RubberStamp3;
			this.m_rubberstamp4 = orderRecordToCopy.RubberStamp4;
			this.m_rubberstamp5 = orderRecordToCopy.RubberStamp5;
			this.m_rubberstamp6 = orderRecordToCopy.RubberStamp6;
			this.m_rubberstamp7 = orderRecordToCopy.RubberStamp7;
			this.m_rubberstamp8 = orderRecordToCopy.RubberStamp8;
			this.m_rubberstamp9 = orderRecordToCopy.RubberStamp9;
			this.m_rubberstamp10 = orderRecordToCopy.RubberStamp10;
			this.m_rubberstamp90 = orderRecordToCopy.RubberStamp90;
			this.m_selectedingrid = orderRecordToCopy.SelectedInGrid;
			this.m_signaturewaiver = orderRecordToCopy.SignatureWaiver;
			this.m_state = orderRecordToCopy.State;
			this.m_trackingcode = orderRecordToCopy.TrackingCode;
			this.m_tracking = orderRecordToCopy.Tracking;
			this.m_trackingoptions = orderRecordToCopy.TrackingOptions;
			this.m_value = orderRecordToCopy.Value;
			this.m_weight = orderRecordToCopy.Weight;
			this.m_weights = orderRecordToCopy.Weights;
			this.m_weighttenthsoz = orderRecordToCopy.WeightTenthsOz;
			this.m_zone = orderRecordToCopy.Zone;
			this.m_specialcontentstype = orderRecordToCopy.SpecialContentsType;
			this.m_hazmatdescription = orderRecordToCopy.HazMatDescription;
			this.m_hazmatphone = orderRecordToCopy.HazMatPhone;
			this.m_customscontenttype = orderRecordToCopy.CustomsContentType;
			this.m_customscontenttypes = orderRecordToCopy.CustomsContentTypes;
			// DocumentsOnly is true only when the content-type list holds exactly one entry and
			// that entry is Documents. With an empty list, the Count test short-circuits before
			// index 0 is read. The flag is set on whatever object m_mailclass now refers to.
			this.m_mailclass.DocumentsOnly = m_customscontenttypes.Count == 1 && m_customscontenttypes[0].ContentType == CustomsContentTypeOption.Documents;
			// DataSet.Copy duplicates both the schema and the rows, so later edits to either
			// record's customs table do not affect the other.
			this.m_customsdataset = (CustomsDataSet)orderRecordToCopy.CustomsDataSet.Copy();
			this.m_customsformtype = orderRecordToCopy.CustomsFormType;
			this.m_customsformtypes = orderRecordToCopy.CustomsFormTypes;
			this.m_customssignername = orderRecordToCopy.CustomsSignerName;
			this.m_customssenderscustomsreference = orderRecordToCopy.CustomsSendersCustomsReference;
			this.m_customsimporterscustomsreference = orderRecordToCopy.CustomsImportersCustomsReference;
			this.m_customsinvoicenumber = orderRecordToCopy.CustomsInvoiceNumber;
			this.m_customstaxid = orderRecordToCopy.CustomsTaxID;
			this.m_customslicensenumber = orderRecordToCopy.CustomsLicenseNumber;
			this.m_customsprintsenderscopy = orderRecordToCopy.CustomsPrintSendersCopy;
			this.m_customscomments = orderRecordToCopy.CustomsComments;
			this.m_customsaesitnexemption = orderRecordToCopy.CustomsAesItnExemption;
			this.m_customscertificatenumber = orderRecordToCopy.CustomsCertificateNumber;
			this.m_customscontentexplanation = orderRecordToCopy.CustomsContentExplanation;
			this.m_customsddppayer = orderRecordToCopy.CustomsDDPPayer;
			this.m_customsddpnonpayment = orderRecordToCopy.CustomsDDPNonPaymentOption;
			this.m_dazreturncode = orderRecordToCopy.DazReturnCode;
			this.m_status = orderRecordToCopy.Status;
			this.m_status_customs = orderRecordToCopy.StatusCustoms;
			this.m_status_daz = orderRecordToCopy.StatusDaz;

			// Called last, once every copied value is in place.
			CalculatePostage();
		}

		/// <summary>
		/// Rebuilds m_mailclasses from scratch, using the record's postmark date as the ship date.
		/// The destination country and the active profile's consolidator settings decide which
		/// loaders on Form1 fill the list.
		/// </summary>
		public void BuildMailClassList()
		{
            #region Generate a list of available services

			DateTime shipdate = this.m_postmarkdate;

			//
			// Create a list of possible mailclasses based on the source mail class and country
			//
			this.m_mailclasses.Clear();
			// The list has already been cleared at this point, so results from a previous build do
			// not linger. "US" takes the domestic path, and every other country code takes the
			// international path.
			if (this.m_country.CountryCode == "US")
			{
				// The consolidator path needs both a domestic consolidator on the outbound account
				// and label mode turned on in the profile; otherwise only the USPS domestic loader
				// runs.
				if (Form1.OutboundAccount.DomesticConsolidatorInfo != null && Form1.ActiveProfile.bConsolidatorLabelMode)
				{
					// shipping via a 3rd party
					if (Form1.ActiveProfile.bConsolidatorMixedMode)
					{
						// In mixed mode, the USPS loader is called before the consolidator loader,
						// and both receive the same list.
						Form1.LoadDomesticUSPS_MCList(this.m_mailclasses, shipdate, this.m_country.CountryName);
					}
					Form1.LoadDomesticConsolidator_MCList(this.m_mailclasses, shipdate, this.m_country.CountryName);
				}
				else
				{
					// shipping via USPS
					Form1.LoadDomesticUSPS_MCList(this.m_mailclasses, shipdate, this.m_country.CountryName);
				}
			}
			else
			{
				//
				// Load up the international consolidator rates based on the current account
				//
				if (Form1.ActiveProfile.bConsolidatorLabelMode && Form1.OutboundAccount.InternationalConsolidatorInfo != null && Form1.OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices != null)
				{
					// shipping via a 3rd party
					if (Form1.ActiveProfile.bConsolidatorMixedMode)
					{
						// This international mixed-mode call passes the country object, while the
						// consolidator loader receives only the country name.
						Form1.LoadInternationalUSPS_MCList(this.m_mailclasses, shipdate, m_country);
					}
					// This line is reached only when label mode is on and both the international
					// consolidator info and its services are non-null.
					Form1.LoadInternationalConsolidator_MCList(this.m_mailclasses, shipdate, this.m_country.CountryName);
				}
				else
				{
					// shipping via USPS
					if (m_country != null)
					{
						// The null guard on the country applies only to this plain USPS path.
						Form1.LoadInternationalUSPS_MCList(this.m_mailclasses, shipdate, m_country);
					}
				}
			}

			// When no loader added anything, a single LibraryMail class with one weight, 0
			// labelled "n/a", is added so the list is never left empty.
			if (m_mailclasses != null && m_mailclasses.Count == 0)
			{
                MailClass newMailclass = new MailClass(MailService.LibraryMail);
                newMailclass.Weights.Add(new WeightClass(0, "n/a"));
                this.m_mailclasses.Add(newMailclass);
			}

			#endregion

		}
	}
}
