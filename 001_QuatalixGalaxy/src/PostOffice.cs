using System;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// A post office facility offered for Hold For Pickup, with its distance from the recipient
    /// in miles once that is known. Lists of them sort nearest first; a facility with no distance
    /// yet (0) sorts first, as the lookup returned them.
    /// </summary>
    public class PostOffice : IComparable
    {
        public string FacilityID = string.Empty;
        public string Name = string.Empty;
        public string Address1 = string.Empty;
        public string Address2 = string.Empty;
        public string Address3 = string.Empty;
        public string Address4 = string.Empty;
        public string City = string.Empty;
        public string State = string.Empty;
        public string Zip5 = string.Empty;
        public string ZipPlus4 = string.Empty;
        public double Distance = 0;

        public PostOffice()
        {
        }

        public int CompareTo(object obj)
        {
            PostOffice other = obj as PostOffice;
            if (other == null) return 1;
            return Distance.CompareTo(other.Distance);
        }

        /// <summary>
        /// "Name - Address1, City, ST 12345-6789", followed by the distance when it is known. This
        /// is the text shown in the Hold For Pickup list.
        /// </summary>
        public override string ToString()
        {
            string zip = Zip5 + (ZipPlus4.Length > 0 ? "-" + ZipPlus4 : string.Empty);
            string text = Name;
            string address = Address1;
            if (City.Length > 0) address += (address.Length > 0 ? ", " : string.Empty) + City;
            if (State.Length > 0 || zip.Length > 0) address += (address.Length > 0 ? ", " : string.Empty) + (State + " " + zip).Trim();
            if (address.Length > 0) text += (text.Length > 0 ? " - " : string.Empty) + address;
            if (Distance > 0) text += " (" + Distance.ToString("0.0") + " mi)";
            return text;
        }
    }
}
