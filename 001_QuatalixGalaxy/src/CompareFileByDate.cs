using System;
using System.IO;
using System.Collections;

namespace Quatalix.Galaxy
{
	/// <summary>
	/// COmpares two file on creation date. used for array.sort() method 
	///  requires IComparer interface of system.collections
	/// </summary>
	public class CompareFileByDate:IComparer
	{
		#region IComparer Members

		/// <summary>
		/// Orders file paths from oldest to newest creation time. Both arguments must be path
		/// strings, because the casts throw on any other type.
		/// </summary>
		int IComparer.Compare(object a, object b)
		{
			FileInfo fileA =  new FileInfo((string)a);
			// A path with no file behind it still compares, using the placeholder time that
			// FileInfo reports for missing files.
			FileInfo fileB =  new FileInfo((string)b);
			DateTime dtA =  fileA.CreationTime;
			DateTime dtB =  fileB.CreationTime;
			return DateTime.Compare(dtA,dtB);
		}

		#endregion
	}
}
