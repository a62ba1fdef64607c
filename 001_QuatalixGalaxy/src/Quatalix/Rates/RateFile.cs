/*
 * Holds rate-file entries for XML serialization. Each entry is written as a RateFileData element
 * with a Description attribute and URL, Hash and FileName child elements, all starting as empty
 * strings.
 */
namespace Quatalix.Rates
{
	using System.Collections.Generic;
	using System.Timers;
	using System.Xml.Serialization;

	/// <summary>
	/// Rate file used by Quatalix 
	/// </summary>
	public class RateFile
	{
		[XmlElement(ElementName = "RateFileData")]
		public List<RateFileData> RateFiles;

		public RateFile()
		{
			RateFiles = new List<RateFileData>();
		}

	}

	public class RateFileData
	{
		[XmlAttribute]
		public string Description = string.Empty;
		public string URL = string.Empty;
		public string Hash = string.Empty;
		public string FileName = string.Empty;

	}


}
