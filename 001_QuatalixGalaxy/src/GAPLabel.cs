/*
 * Holds shipping labels (account, PIC, weight in ounces, origin ZIP) in a list-backed collection
 * and answers aggregate questions about them: count, distinct origin ZIPs, total weight, per-ZIP
 * counts and subsets, and the PIC strings in insertion order. GAPLabelCollection exposes its List
 * directly and hands that same list to a GAPLabelEnum, so foreach walks the live list rather than
 * a snapshot. Every query rescans the list on each call, and nothing is cached.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Quatalix.Galaxy
{
    public class GAPLabel
    {
        public string PIC = string.Empty;
        public string OriginZIP = string.Empty;

        public string AccountNumber;

        public decimal WeightOz = 0;

        /// <summary>
        /// The only constructor assigns all four fields, so the initializers on PIC, OriginZIP and
        /// WeightOz are always overwritten, and PIC or OriginZIP can still be null if null is
        /// passed in.
        /// </summary>
        public GAPLabel(string accountnumber, string pic, decimal weightoz, string originzip)
        {
            AccountNumber = accountnumber;
            PIC = pic;
            WeightOz = weightoz;
            OriginZIP = originzip;
        }
    }

    public class GAPLabelCollection : IEnumerable
    {
        public List<GAPLabel> Labels = new List<GAPLabel>();

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        /// <summary>
        /// foreach binds to this public, typed GetEnumerator, so items come out as GAPLabel without
        /// a cast; the explicit interface method above delegates here.
        /// </summary>
        public GAPLabelEnum GetEnumerator()
        {
            return new GAPLabelEnum(Labels);
        }

        public int Count
        {
            get { return Labels.Count;}
        }

        /// <summary>
        /// Counts distinct OriginZIP values and, unlike UniqueOriginZips, counts the empty string
        /// as one of them: ZIPs "10001", "", "10001" give 2. Each label triggers a linear Contains,
        /// so the cost grows with the square of the label count.
        /// </summary>
        public int OriginZipCount
        {
            get
            {
                List<string> zips = new List<string>();

                foreach (GAPLabel label in Labels)
                {
                    if (!zips.Contains(label.OriginZIP))
                    {
                        zips.Add(label.OriginZIP);
                    }
                }

                return zips.Count;
            }
        }

        public decimal WeightOzTotal
        {
            get
            {
                decimal ounces = 0;
                foreach (GAPLabel label in Labels)
                {
                    ounces += label.WeightOz;
                }
                return ounces;
            }
        }

        /// <summary>
        /// Distinct non-empty ZIPs in first-seen order: "10001", "", "20002", "10001" gives
        /// ["10001", "20002"]. A new list is built on every read, so changing it does not touch the
        /// collection.
        /// </summary>
        public List<string> UniqueOriginZips
        {
            get
            {
                List<string> UniqueOriginZipList = new List<string>();
                foreach (GAPLabel label in Labels)
                {
                    if (label.OriginZIP.Length > 0)
                    {
                        if (!UniqueOriginZipList.Contains(label.OriginZIP))
                        {
                            UniqueOriginZipList.Add(label.OriginZIP);
                        }
                    }
                }
                return UniqueOriginZipList;
            }
        }
       
        public void Add(GAPLabel label)
        {
            Labels.Add(label);
        }

        private int position = -1;

        public int GetZipCount(string zip)
        {
            int count = 0;
            foreach (GAPLabel label in Labels)
            {
                if (zip == label.OriginZIP)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// The new collection shares the same GAPLabel objects with this one rather than copies, so
        /// editing a label through either shows in both.
        /// </summary>
        public GAPLabelCollection GetSingleOriginZipCollection(string originzip)
        {
            GAPLabelCollection zipcollection = new GAPLabelCollection();
            foreach (GAPLabel label in Labels)
            {
                if (label.OriginZIP == originzip)
                {
                    zipcollection.Add(label);
                }
            }
            return zipcollection;
        }

        /// <summary>
        /// Filled in list order, so index i holds the PIC of Labels[i]; an empty collection gives
        /// an empty array.
        /// </summary>
        public string[] GetTrackingNumbers()
        {
            string[] trackingnumbers = new string[Labels.Count];
            int counter = 0;
            foreach (GAPLabel label in Labels)
            {
                trackingnumbers[counter] = label.PIC;
                counter++;
            }
            return trackingnumbers;
        }
    }

    public class GAPLabelEnum : IEnumerator
    {
        public List<GAPLabel> _labels;

        // Enumerators are positioned before the first element
        // until the first MoveNext() call.
        int position = -1;

        /// <summary>
        /// Keeps the caller's list itself, and MoveNext rereads Count on each step, so labels added
        /// during enumeration are also visited.
        /// </summary>
        public GAPLabelEnum(List<GAPLabel> list)
        {
            _labels = list;
        }

        public bool MoveNext()
        {
            position++;
            return (position < _labels.Count);
        }

        public void Reset()
        {
            position = -1;
        }

        object IEnumerator.Current
        {
            get
            {
                return Current;
            }
        }

        public GAPLabel Current
        {
            get
            {
                try
                {
                    return _labels[position];
                }
                catch (IndexOutOfRangeException)
                {
                    throw new InvalidOperationException();
                }
            }
        }
    }
}
