/*
 * Holds one field name paired with its data string, both of which start empty and can be replaced
 * through the constructor or the read-write properties.
 */
using Quatalix.Galaxy;

namespace Quatalix.Galaxy
{
	#region Field and Data
	internal class FieldAndData
	{
		private string m_fieldname = string.Empty;
		private string m_data = string.Empty;
		#region Constructor
		/// <summary>
		/// Overwrites both empty defaults without checks, so a null argument is stored as null.
		/// </summary>
		public FieldAndData(string fieldname, string data)
		{
			m_fieldname = fieldname;
			m_data = data;

		}

		#endregion

		#region Field Name
		/// <summary>
		/// summary Field Name
		/// </summary>
		public string FieldName
		{
			get
			{
				return m_fieldname;
			}
			set
			{
				m_fieldname = value;
			}
		}
		#endregion

		#region Data
		public string Data
		{
			get
			{
				return m_data;
			}
			set
			{
				m_data = value;
			}
		}

		#endregion
	}
	#endregion

}
