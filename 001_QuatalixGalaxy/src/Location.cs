namespace Quatalix.Galaxy
{
    /// <summary>
    /// A geocoded point in decimal degrees. Both start at 0 when the geocoder gives nothing.
    /// </summary>
    public class Location
    {
        public double Latitude = 0;
        public double Longitude = 0;

        public Location()
        {
        }
    }
}
