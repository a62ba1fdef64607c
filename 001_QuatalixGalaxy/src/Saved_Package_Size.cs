namespace Quatalix.Galaxy
{
    /// <summary>
    /// A package size the user saved under a name, as listed in the package size picker.
    /// </summary>
    public class Saved_Package_Size
    {
        public string Name = string.Empty;
        public decimal Length;
        public decimal Width;
        public decimal Thickness;

        public Saved_Package_Size()
        {
        }

        public Saved_Package_Size(string name, decimal length, decimal width, decimal thickness)
        {
            Name = name;
            Length = length;
            Width = width;
            Thickness = thickness;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
