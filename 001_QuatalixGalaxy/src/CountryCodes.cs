/*
 * Describes an XML document shaped as a plist root with a version attribute, a dict element and
 * repeated item elements, each read into a Country. Country fetches extra country data from the
 * rate DLL whenever it gets a non-empty code other than "US", both in its two-argument constructor
 * and in the CountryCode setter, so deserializing a list triggers one native lookup per such item.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

namespace Quatalix.Galaxy
{
	#region XMl CountryCodes serializer class

	public class plist
	{
		[XmlAttribute]
		public string version;
		public Dictionary dict;
	}

	public class Dictionary
	{
		[XmlElement]
		public Country[] item;
	}

	public class Country
	{
		public Country()
		{}
		//Constructor to create a Country object with passed in values
		public Country(string countryname, string countrycode)
		{
			_countryname = countryname;
			_countrycode = countrycode;
			GetCountryInfo();
		}

		string _countryname = string.Empty;
        
		public string CountryName
		{
			get
			{
				return _countryname;
			}
			set
			{
				_countryname = value;
			}
		}

		string _countrycode = string.Empty; 
		public string CountryCode
		{
			get
			{
				return _countrycode;
			}
			set
			{
				_countrycode = value;
				GetCountryInfo();
			}
		}

		Rates.CountryInfoClass _countryinfo;
		private void GetCountryInfo()
		{
			// Empty or US codes leave _countryinfo as it was, which is null on a new object.
			if(_countrycode.Length > 0 && _countrycode != "US")
			{
				IntPtr countryCodeStructPtr = Rates.RateDll.GetCountryInfoForCountryName(new StringBuilder(_countrycode));
				_countryinfo = new Rates.CountryInfoClass();
				_countryinfo = (Rates.CountryInfoClass)System.Runtime.InteropServices.Marshal.PtrToStructure(countryCodeStructPtr, typeof(Rates.CountryInfoClass));
			}
		}

		public Rates.CountryInfoClass CountryInfo
		{
			get
			{
				return _countryinfo;
			}
			set
			{
				_countryinfo = value;
			}
		}

		public override string ToString()
		{
			return _countryname.ToUpper();
		}
	}
	#endregion
}
