/*
 * Wraps one customs content option and keeps a display label in step with it: the constructor and
 * the ContentType setter both call SetDescription, so ToString returns the label for the current
 * option. GetDAZzleXmlValue and GetElsXmlValue turn the same option into two different spellings
 * for output. Both return "Other" for any option they do not list. Equality compares only the
 * option, and the hash is a constant.
 */
using System;

namespace Quatalix.Galaxy
{
	public class CustomsContentTypeClass
	{
		/// <summary>
		/// Change this through ContentType after construction; setting the field directly would
		/// leave _description showing the label of the old option.
		/// </summary>
		private TalleRel.Common.CustomsContentTypeOption _customscontenttype;
		public TalleRel.Common.CustomsContentTypeOption ContentType
		{
			get{return _customscontenttype;}
			set{_customscontenttype=value; SetDescription();}
		}
		/// <summary>
		/// Starts empty, so ToString returns an empty string until SetDescription finds a listed
		/// option.
		/// </summary>
		private string _description=String.Empty;

		public CustomsContentTypeClass(TalleRel.Common.CustomsContentTypeOption customscontenttype)
		{
			_customscontenttype=customscontenttype;
			SetDescription();
		}

		/// <summary>
		/// Sets the display text returned by ToString for the current content option.
		/// </summary>
		private void SetDescription()
		{
			// There is no final else here, unlike the two XML methods, so an unlisted option
			// leaves _description as it was.
			if(_customscontenttype==TalleRel.Common.CustomsContentTypeOption.CommercialSample) {_description="Commercial Sample";}
			else if(_customscontenttype==TalleRel.Common.CustomsContentTypeOption.Documents)	  {_description="Documents";}
			else if(_customscontenttype==TalleRel.Common.CustomsContentTypeOption.Gift)		  {_description="Gift";}
			else if(_customscontenttype==TalleRel.Common.CustomsContentTypeOption.Other)		  {_description="Other";}
			else if(_customscontenttype==TalleRel.Common.CustomsContentTypeOption.ReturnedGoods){_description="Returned Goods";}
			else if(_customscontenttype==TalleRel.Common.CustomsContentTypeOption.Merchandise)  {_description="Merchandise";}
			else if(_customscontenttype==TalleRel.Common.CustomsContentTypeOption.DangerousGoods)  {_description="Dangerous Goods";}
			else if(_customscontenttype==TalleRel.Common.CustomsContentTypeOption.HumanitarianDonations)  {_description="Humanitarian Donation";}
		}

		/// <summary>
		/// This spelling uses spaces, so ReturnedGoods gives "Returned Goods", while
		/// CommercialSample is shortened to "Sample".
		/// </summary>
		public string GetDAZzleXmlValue()
		{
			if(_customscontenttype==TalleRel.Common.CustomsContentTypeOption.CommercialSample) return "Sample"; 
			else if(_customscontenttype==TalleRel.Common.CustomsContentTypeOption.Documents)   return "Documents";
			else if(_customscontenttype==TalleRel.Common.CustomsContentTypeOption.Gift)		   return "Gift";
			else if(_customscontenttype==TalleRel.Common.CustomsContentTypeOption.Other)		   return "Other";
			else if(_customscontenttype==TalleRel.Common.CustomsContentTypeOption.ReturnedGoods)return "Returned Goods"; 
			else if(_customscontenttype==TalleRel.Common.CustomsContentTypeOption.Merchandise)  return "Merchandise";
            else if(_customscontenttype==TalleRel.Common.CustomsContentTypeOption.DangerousGoods)  return "Dangerous Goods";
            else if (_customscontenttype == TalleRel.Common.CustomsContentTypeOption.HumanitarianDonations) return "Humanitarian Donation"; 
            else return "Other";
		}

        /// <summary>
        /// Same mapping as GetDAZzleXmlValue but with no spaces: ReturnedGoods gives
        /// "ReturnedGoods" and HumanitarianDonations gives "HumanitarianDonation".
        /// </summary>
        public string GetElsXmlValue()
        {
            if (_customscontenttype == TalleRel.Common.CustomsContentTypeOption.CommercialSample) return "Sample";
            else if (_customscontenttype == TalleRel.Common.CustomsContentTypeOption.Documents) return "Documents";
            else if (_customscontenttype == TalleRel.Common.CustomsContentTypeOption.Gift) return "Gift";
            else if (_customscontenttype == TalleRel.Common.CustomsContentTypeOption.Other) return "Other";
            else if (_customscontenttype == TalleRel.Common.CustomsContentTypeOption.ReturnedGoods) return "ReturnedGoods";
            else if (_customscontenttype == TalleRel.Common.CustomsContentTypeOption.Merchandise) return "Merchandise";
            else if (_customscontenttype == TalleRel.Common.CustomsContentTypeOption.DangerousGoods) return "DangerousGoods";
            else if (_customscontenttype == TalleRel.Common.CustomsContentTypeOption.HumanitarianDonations) return "HumanitarianDonation"; 
            else return "Other";
        }

		public override string ToString()
		{
			return _description;
		}

		/// <summary>
		/// Any CustomsContentTypeClass with the same ContentType is equal, including a derived one
		/// accepted by the as cast. The class does not overload ==, so == still compares
		/// references.
		/// </summary>
		public override bool Equals(object obj)
		{
			if(obj == null) return false;
			CustomsContentTypeClass objAsPart = obj as CustomsContentTypeClass;
			if (objAsPart == null) return false;
			return this.ContentType == objAsPart.ContentType;
		}

		/// <summary>
		/// A constant keeps equal instances hashing alike whatever the option is, and even after
		/// the setter changes it; every instance gets the same hash in a set or dictionary.
		/// </summary>
		public override int GetHashCode()
		{
			return 1;
		}
	}
}
