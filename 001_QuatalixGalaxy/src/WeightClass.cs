/*
 * Pairs an OunceTenths value with display text. ToString returns that text, and equality looks at
 * OunceTenths only.
 */
namespace Quatalix.Galaxy
{
	public class WeightClass
	{
		private string _displaytext;
		public string DisplayText
		{
			get{return _displaytext;} set{_displaytext=value;}
		}
		private int _ouncetenths;
		public int OunceTenths
		{
			get{return _ouncetenths;} set{_ouncetenths=value;}
		}
		/// <summary>
		/// ActualOunceTenths and DatabaseOunceTenths are not set by the constructor and start at 0;
		/// Equals ignores them.
		/// </summary>
		private int _actualouncetenths;
		public int ActualOunceTenths
		{
			get{return _actualouncetenths;} set{_actualouncetenths=value;}
		}

		private int _databaseouncetenths;
		public int DatabaseOunceTenths
		{
			get{return _databaseouncetenths;} set{_databaseouncetenths=value;}
		}

		public WeightClass(int oztenths, string description)
		{
			_ouncetenths=oztenths;
			_displaytext=description;
		}


		public override string ToString()
		{
			return _displaytext;
		}

		/// <summary>
		/// Only OunceTenths is compared, so two instances holding 16 with different DisplayText are
		/// equal. == is not overloaded and still compares references.
		/// </summary>
		public override bool Equals(object obj)
		{
			if(obj == null) return false;
			WeightClass objAsPart = obj as WeightClass;
			if (objAsPart == null) return false;
			return this.OunceTenths == objAsPart.OunceTenths;
		}


		/// <summary>
		/// The constant keeps instances that are equal by OunceTenths hashing alike, whatever their
		/// other fields hold.
		/// </summary>
		public override int GetHashCode()
		{
			return 1;
		}
	}
}
