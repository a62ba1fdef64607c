using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Form1 members that the code uses but that no other part declares: the Windows INI reader
    /// used to import the old Galaxy v.3 settings, the label layout lists filled by
    /// GetDAZzle_*_LayoutCodes (Form1.PreferencesAndVerifyAddress.cs) and the profile list bound to ProfileCB.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// Reads one value of an INI file into returnedString (at most size - 1 characters); a
        /// missing key gives defaultString. Returns the number of characters copied. Windows only
        /// (kernel32); it is reached only when the old version's registry key exists.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int GetPrivateProfileString(string section, string key, string defaultString, StringBuilder returnedString, int size, string filePath);

        private Layouts_ObjectCollection LayoutsPMI_FRE_ObjectCollection;
        private Layouts_ObjectCollection Layouts_FCMI_ObjectCollection;
        private Layouts_ObjectCollection Layouts_HFPU_ObjectCollection;
        private Layouts_ObjectCollection Layouts_HFPU_ExpressMail_ObjectCollection;

        private TalleRel.AddressBook.Profile_ObjectCollection ProfilesCollection;
    }
}
