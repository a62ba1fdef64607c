/*
 * Wraps one customs form option, keeping a display label that the constructor and the FormType
 * setter refresh. It maps the option to the DAZzle XML spelling, which is upper-case "NONE" for
 * None and for any unlisted value.
 */
using System;

namespace Quatalix.Galaxy
{
	public class CustomsFormTypeClass
	{
		private TalleRel.Common.CustomsFormTypeOption _customsformtype;
		public TalleRel.Common.CustomsFormTypeOption FormType
		{
			get{return _customsformtype;}
			set{_customsformtype=value; SetDescription();}
		}
		private string _description=String.Empty;

		public CustomsFormTypeClass(TalleRel.Common.CustomsFormTypeOption customsformtype)
		{
			_customsformtype=customsformtype;
			SetDescription();
		}

		/// <summary>
		/// There is no final else, so an option other than None, CN22 or CP72 leaves the previous
		/// label, which is empty right after construction.
		/// </summary>
		private void SetDescription()
		{
			if(_customsformtype==TalleRel.Common.CustomsFormTypeOption.None) 					{_description="None";}
			else if(_customsformtype==TalleRel.Common.CustomsFormTypeOption.CN22)				{_description="CN22";}
			else if(_customsformtype==TalleRel.Common.CustomsFormTypeOption.CP72)				{_description="CP72";}
		}

		public string GetDAZzleXmlValue()
		{
			//the default in DAZzle is NONE
			if(_customsformtype==TalleRel.Common.CustomsFormTypeOption.None) 					return "NONE"; 
			else if(_customsformtype==TalleRel.Common.CustomsFormTypeOption.CN22)				return "CN22";
			else if(_customsformtype==TalleRel.Common.CustomsFormTypeOption.CP72)				return "CP72";
			else return "NONE";
		}


		public override string ToString()
		{
			return _description;
		}

		/// <summary>
		/// Equality depends on FormType alone; == is not overloaded and still compares references.
		/// </summary>
		public override bool Equals(object obj)
		{
			if(obj == null) return false;
			CustomsFormTypeClass objAsPart = obj as CustomsFormTypeClass;
			if (objAsPart == null) return false;
			return this.FormType == objAsPart.FormType;
		}


		public override int GetHashCode()
		{
			return 1;
		}
	}





}
