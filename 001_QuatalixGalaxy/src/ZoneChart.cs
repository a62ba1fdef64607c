/*
 * Looks up a numeric zone for a ZIP code from lines of the form "low high zone [exceptionCode]",
 * which are serialized as XML under ZoneValues. The first GetZone call parses ZoneValues into a
 * private list and keeps it, so changes made to ZoneValues after that call are not picked up.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Quatalix.Galaxy
{
    [XmlRoot("ZoneChart")]
    public class ZoneChart
    {
        [XmlElement(ElementName = "ZIP")]
        public string ZIP { get; set; }
        [XmlArray("ZoneValues")]
        [XmlArrayItem("Value")]
        public List<string> ZoneValues { get; set; }

        /// <summary>
        /// Null until the first GetZone call; it is not public, so XmlSerializer ignores it.
        /// </summary>
        List<ZoneDataLine> ZoneDataLines;
        public ZoneChart()
        {            
            this.ZIP = string.Empty;
            this.ZoneValues = new List<string>();
        }

        void ParseLines()
        {
            foreach (string line in this.ZoneValues)
            {
                // break out the line into parts
                string[] parts = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                // Lines with fewer than three parts are skipped, and int.Parse throws on any
                // non-numeric part.
                if (parts.Length >= 3)  // 3rd part is the Zone and is mandatory
                {
                    // parse the parts into our ZoneDataLines
                    ZoneDataLine l = new ZoneDataLine();
                    l.lowZIP = int.Parse(parts[0]);
                    l.highZIP = int.Parse(parts[1]);
                    l.zone = int.Parse(parts[2]);
                    // Without a fourth part, exceptionCode stays 0, which GetZone treats as a
                    // normal line.
                    if (parts.Length > 3)
                    {
                        l.exceptionCode = int.Parse(parts[3]);
                    }
                    ZoneDataLines.Add(l);
                }
            }
        }

        public int GetZone(string ZIP, bool useExceptionZone)
        {
            // parse the input ZIP
            int Zip = int.Parse(ZIP);
            int DefaultZone = 0;

            if (ZoneDataLines == null)
            {
                ZoneDataLines = new List<ZoneDataLine>();
                ParseLines();
            }

            foreach (ZoneDataLine l in ZoneDataLines)
            {
                // Both bounds are inclusive, so ZIP 12345 matches "12000 12345 5".
                if (Zip >= l.lowZIP && Zip <= l.highZIP)
                {
                    if (useExceptionZone)
                    {
                        if (l.exceptionCode > 0) return l.zone;
                    }
                    else if (l.exceptionCode == 0) return l.zone;
                    // Reached only when a matching line is of the other kind, so if no line of the
                    // requested kind matches, the zone of the last such line is returned, or 0 if
                    // nothing matched.
                    DefaultZone = l.zone;
                }
            }
            return DefaultZone;
        }

        class ZoneDataLine
        {         
            public int lowZIP;
            public int highZIP;
            public int zone;
            public int exceptionCode;
        }
    }
}
