// Stand-in for Xceed.Grid: Licenser and the AddingDataRow event. The stand-in grid needs no
// licence; LicenseKey only keeps the key the program sets. Written for this project from its
// callers.
namespace Xceed.Grid
{
    public static class Licenser
    {
        public static string LicenseKey { get; set; }
    }

    public delegate void AddingDataRowEventHandler(object sender, AddingDataRowEventArgs e);

    // Raised for each data row the grid makes for an object of its list, before it is shown.
    public class AddingDataRowEventArgs : System.EventArgs
    {
        public AddingDataRowEventArgs(DataRow dataRow) => DataRow = dataRow;

        public DataRow DataRow { get; }
    }
}
