/*
 * Orders Country objects by CountryName, ignoring case under the current culture, for non-generic
 * sorts; a null or non-Country argument throws.
 */
using System.Collections;

namespace Quatalix.Galaxy
{
	/// <summary>
	/// providess comparison handlers fo sorting
	/// </summary>
		public class CountrySorterClass : IComparer 
		{
			#region IComparer Members
			int IComparer.Compare(object x, object y)
			{
				Country countryx = (Country)x;
				Country countryy = (Country)y;
				return (new CaseInsensitiveComparer()).Compare(countryx.CountryName, countryy.CountryName);

			}

			#endregion

		}

}
