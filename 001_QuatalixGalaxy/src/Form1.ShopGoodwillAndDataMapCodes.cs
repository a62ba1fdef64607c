/*
 * Sets up and loads the form's persisted configuration. The methods migrate preferences from an
 * earlier installation, fill a label request's return address from the registry, and look up
 * single values in small XML settings files. They also delete incomplete data map folders and load
 * automation codes into the form's collections. ImportShopGoodwillSettings writes the XML settings
 * file and fills ActiveProfile and UseInsuranceCBox. The three mail class loaders and the tracking
 * option loader each clear one shared collection before refilling it, so callers see only the
 * codes from the current map folder. The static lookups never throw; they return an empty string
 * or an empty list when anything fails.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Quatalix.Galaxy.EwsLabelService;
using TalleRel.Common;
using Microsoft.Win32;
using SYLATRO.Utilities;

namespace Quatalix.Galaxy
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Loads the settings file first and falls back to the earlier installation's ini file only
        /// when the user name or password is still empty. The XML file is rewritten, and
        /// ActiveProfile and the insurance checkbox are changed, only if that installation is found
        /// and the user answers Yes.
        /// </summary>
        private void ImportShopGoodwillSettings()
        {
            // The new row starts detached from the table. It stays that way unless the file
            // supplies a row, and that state decides later whether the row must be added before
            // saving.
            ShopGoodwillSettings settings = new ShopGoodwillSettings();
            ShopGoodwillSettings.FieldsRow row = settings.Fields.NewFieldsRow();
            string filename = AppDataDirectory + "\\ShopGoodwill Settings.xml";

            // With no file, the import check below runs against the blank detached row.
            if (new FileInfo(filename).Exists)
            {
                // if the settings xml file exists, use those settings...
                try
                {
                    // IgnoreSchema reads the data into the typed dataset's existing tables and
                    // skips any schema embedded in the file. A malformed file is swallowed by the
                    // empty catch, and the blank row is kept.
                    settings.ReadXml(filename, XmlReadMode.IgnoreSchema);

                    if (settings.Fields.Rows.Count > 0)
                    {
                        // Only the first row holds settings; any further rows in the file are
                        // ignored.
                        row = (ShopGoodwillSettings.FieldsRow)settings.Fields.Rows[0];
                    }
                }
                catch
                {
                }
            }

            // if nothing was read from the file, check to see if Galaxy v.3 was installed
            if ((row.UserName.Length == 0) || (row.Password.Length == 0))
            {
                // The default value of the App Paths key is read below as the earlier executable's
                // full path. Its folder is where the ini file is looked for.
                RegistryKey myLocalMachine = Registry.LocalMachine;
                RegistryKey myGalaxy = myLocalMachine.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\Galaxy v.3.exe");

                // A missing key means no earlier installation, so the method ends without
                // prompting.
                if (myGalaxy != null)
                {
                    // prompt...
                    if (DialogResult.Yes == MessageBox.Show("Would you like to import settings and preferences from the previous version of " + AppTitle + "?", AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        // Galaxy v.3 keeps its settings in an ini file
                        string iniPath = Path.GetDirectoryName((string)myGalaxy.GetValue(string.Empty)) + "\\galaxy.ini";
                        // One buffer is reused for every read. Each call passes 100 as the size,
                        // so a stored value longer than 99 characters comes back cut short.
                        StringBuilder sb = new StringBuilder(5000);

                        // begin with the ShopGoodwill settings
                        GetPrivateProfileString("Preferences", "SQLUserID", "", sb, 100, iniPath);
                        // With an empty default, a missing key gives an empty user name, and the
                        // same holds for the password below.
                        row.UserName = sb.ToString();

                        GetPrivateProfileString("Preferences", "SQLUserPW", "", sb, 100, iniPath);
                        row.Password = sb.ToString();

                        // The default "0" covers a missing key; the parse below covers a value
                        // that is present but not a number.
                        GetPrivateProfileString("Preferences", "SigConfThreshold", "0", sb, 100, iniPath);
                        try
                        {
                            // Convert.ToInt32 throws on text such as "abc" or on an empty value,
                            // and either case falls back to a threshold of 0.
                            row.SigConfirmThreshold = Convert.ToInt32(sb.ToString());
                        }
                        catch
                        {
                            row.SigConfirmThreshold = 0;
                        }

                        // save the ShopGoodwill settings
                        try
                        {
                            // A row that came from the file is already attached, and adding it
                            // again would fail. Only the blank detached row is added, so the table
                            // ends up with exactly one row.
                            if (row.RowState == DataRowState.Detached) settings.Fields.AddFieldsRow(row);
                            // The whole dataset is written out, so the next start reads these
                            // credentials and skips this import.
                            settings.WriteXml(filename, XmlWriteMode.IgnoreSchema);
                        }
                        catch (Exception ex)
                        {
                            // The dialog shows the full exception text, including the stack trace,
                            // as its detail.
                            DetailMessageBox ShopGoodwillWriteException = new DetailMessageBox("An error occurred while saving ShopGoodwill preferences.", ex.ToString(), AppTitle);
                            ShopGoodwillWriteException.Owner = this;
                            ShopGoodwillWriteException.ShowDialog();
                            // Requests that the form close once the error dialog has been
                            // dismissed.
                            Close();
                        }

                        // continue with the rest of the settings
                        GetPrivateProfileString("Preferences", "PostBackAuto", "", sb, 100, iniPath);
                        // The ini file stores each flag as text. Only the exact word "Checked"
                        // turns a flag on; any other value, including an empty one, turns it off.
                        ActiveProfilePostBackOptions.bAutoPostBack = (sb.ToString() == "Checked");

                        GetPrivateProfileString("Preferences", "DefaultLayout", "", sb, 100, iniPath);
                        // Layout names are copied as they are stored. A missing key leaves the
                        // layout empty rather than keeping the profile's current value.
                        ActiveProfile.DefaultLayout = sb.ToString();

                        GetPrivateProfileString("Preferences", "NoneLayout", "", sb, 100, iniPath);
                        ActiveProfile.NoneLayout = sb.ToString();

                        GetPrivateProfileString("Preferences", "FirstClassLayout", "", sb, 100, iniPath);
                        ActiveProfile.FirstClassLayout = sb.ToString();

                        GetPrivateProfileString("Preferences", "PriorityLayout", "", sb, 100, iniPath);
                        ActiveProfile.PriorityLayout = sb.ToString();

                        GetPrivateProfileString("Preferences", "ParcelPostLayout", "", sb, 100, iniPath);
                        ActiveProfile.ParcelPostLayout = sb.ToString();

                        GetPrivateProfileString("Preferences", "MediaMailLayout", "", sb, 100, iniPath);
                        ActiveProfile.MediaMailLayout = sb.ToString();

                        GetPrivateProfileString("Preferences", "BoundPrintedLayout", "", sb, 100, iniPath);
                        ActiveProfile.BoundPrintedLayout = sb.ToString();

                        GetPrivateProfileString("Preferences", "ExpressLayout", "", sb, 100, iniPath);
                        ActiveProfile.ExpressLayout = sb.ToString();

                        GetPrivateProfileString("Preferences", "IntlDefaultLayout", "", sb, 100, iniPath);
                        ActiveProfile.IntlDefaultLayout = sb.ToString();

                        GetPrivateProfileString("Preferences", "IntlGEMLayout", "", sb, 100, iniPath);
                        // Several ini key names differ from the profile property they fill, as
                        // with this one and the next three. Keep each pair together when editing.
                        ActiveProfile.ExpressMailIntlLayout = sb.ToString();

                        GetPrivateProfileString("Preferences", "IntlGPMLayout", "", sb, 100, iniPath);
                        ActiveProfile.PriorityMailIntlLayout = sb.ToString();

                        GetPrivateProfileString("Preferences", "IntlGpmFlatRateEnvLayout", "", sb, 100, iniPath);
                        ActiveProfile.PriorityMailIntlFlatRateEnvelopeLayout = sb.ToString();

                        GetPrivateProfileString("Preferences", "IntlAirLetterLayout", "", sb, 100, iniPath);
                        ActiveProfile.FirstClassIntlLayout = sb.ToString();

                        GetPrivateProfileString("Preferences", "ShowNoMailClass", "", sb, 100, iniPath);
                        ActiveProfile.bShowNoMailClass = (sb.ToString() == "Checked");

                        GetPrivateProfileString("Preferences", "ShowFirstClassLetter", "", sb, 100, iniPath);
                        ActiveProfile.bShowFirstClassLetter = (sb.ToString() == "Checked");

                        // Flags read with a "Checked" default turn on when the key is missing.
                        // Flags read with an empty default turn off when it is missing.
                        GetPrivateProfileString("Preferences", "ShowFirstClassFlat", "Checked", sb, 100, iniPath);
                        ActiveProfile.bShowFirstClassFlat = (sb.ToString() == "Checked");

                        GetPrivateProfileString("Preferences", "ShowFirstClassPackage", "Checked", sb, 100, iniPath);
                        ActiveProfile.bShowFirstClassPackage = (sb.ToString() == "Checked");

                        GetPrivateProfileString("Preferences", "ShowPriorityMail", "Checked", sb, 100, iniPath);
                        ActiveProfile.bShowPriorityMail = (sb.ToString() == "Checked");

                        GetPrivateProfileString("Preferences", "ShowPriorityMailFlatEnv", "Checked", sb, 100, iniPath);
                        ActiveProfile.bShowPriorityMailFlatRateEnvelope = (sb.ToString() == "Checked");

                        GetPrivateProfileString("Preferences", "ShowPriorityMailFlatBox", "Checked", sb, 100, iniPath);
                        ActiveProfile.bShowPriorityMailFlatRateBox = (sb.ToString() == "Checked");

                        GetPrivateProfileString("Preferences", "ShowPriorityMailSmallFlatBox", "Checked", sb, 100, iniPath);
                        ActiveProfile.bShowPriorityMailSmallFlatRateBox = (sb.ToString() == "Checked");

                        GetPrivateProfileString("Preferences", "ShowPriorityMailLargeFlatBox", "Checked", sb, 100, iniPath);
                        ActiveProfile.bShowPriorityMailLargeFlatRateBox = (sb.ToString() == "Checked");

                        GetPrivateProfileString("Preferences", "ShowMetroPost", "", sb, 100, iniPath);
                        ActiveProfile.bShowMetroPost = (sb.ToString() == "Checked");

                        GetPrivateProfileString("Preferences", "ShowParcelPost", "", sb, 100, iniPath);
                        ActiveProfile.bShowParcelPost = (sb.ToString() == "Checked");

                        GetPrivateProfileString("Preferences", "ShowMediaMail", "", sb, 100, iniPath);
                        ActiveProfile.bShowMediaMail = (sb.ToString() == "Checked");

                        GetPrivateProfileString("Preferences", "ShowBoundPrintedParcel", "", sb, 100, iniPath);
                        ActiveProfile.bShowBoundPrintedParcel = (sb.ToString() == "Checked");

                        GetPrivateProfileString("Preferences", "ShowExpressMail", "", sb, 100, iniPath);
                        ActiveProfile.bShowExpressMail = (sb.ToString() == "Checked");

                        GetPrivateProfileString("Preferences", "ShowExpressMailFlat", "", sb, 100, iniPath);
                        ActiveProfile.bShowExpressMailFlatRateEnvelope = (sb.ToString() == "Checked");

                        GetPrivateProfileString("Preferences", "ShowFirstClassIntl", "", sb, 100, iniPath);
                        ActiveProfile.bShowFirstClassMailIntl = (sb.ToString() == "Checked");

                        GetPrivateProfileString("Preferences", "ShowFirstClassIntlLetter", "", sb, 100, iniPath);
                        ActiveProfile.bShowFirstClassMailLetterIntl = (sb.ToString() == "Checked");

                        GetPrivateProfileString("Preferences", "ShowFirstClassIntlFlat", "", sb, 100, iniPath);
                        ActiveProfile.bShowFirstClassMailFlatIntl = (sb.ToString() == "Checked");

                        GetPrivateProfileString("Preferences", "ShowPriorityMailIntl", "", sb, 100, iniPath);
                        ActiveProfile.bShowPriorityMailIntl = (sb.ToString() == "Checked");

                        GetPrivateProfileString("Preferences", "ShowPriorityMailFlatRateEnvIntl", "", sb, 100, iniPath);
                        ActiveProfile.bShowPriorityMailIntlFlatRateEnvelope = (sb.ToString() == "Checked");

                        GetPrivateProfileString("Preferences", "ShowPriorityMailFlatRateBoxIntl", "", sb, 100, iniPath);
                        ActiveProfile.bShowPriorityMailIntlFlatRateBox = (sb.ToString() == "Checked");

                        GetPrivateProfileString("Preferences", "ShowPriorityMailSmallFlatRateBoxIntl", "", sb, 100, iniPath);
                        ActiveProfile.bShowPriorityMailIntlSmallFlatRateBox = (sb.ToString() == "Checked");

                        GetPrivateProfileString("Preferences", "ShowPriorityMailLargeFlatRateBoxIntl", "", sb, 100, iniPath);
                        ActiveProfile.bShowPriorityMailIntlLargeFlatRateBox = (sb.ToString() == "Checked");

                        GetPrivateProfileString("Preferences", "ShowExpressMailIntl", "", sb, 100, iniPath);
                        ActiveProfile.bShowExpressMailIntl = (sb.ToString() == "Checked");

                        GetPrivateProfileString("Preferences", "ShowExpressMailFlatRateEnvIntl", "", sb, 100, iniPath);
                        ActiveProfile.bShowExpressMailIntlFlatRateEnvelope = (sb.ToString() == "Checked");

                        // A missing key leaves the COM port setting on.
                        GetPrivateProfileString("Preferences", "KeepCommOpen", "Checked", sb, 100, iniPath);
                        ActiveProfile.bKeepCommPortOpen = (sb.ToString() == "Checked");

                        GetPrivateProfileString("Preferences", "ScaleDiagnostic", "", sb, 100, iniPath);
                        ActiveProfile.bScaleDiagnostic = (sb.ToString() == "Checked");

                        GetPrivateProfileString("Preferences", "ScaleName", "", sb, 100, iniPath);
                        ActiveProfile.ScaleName = sb.ToString();

                        GetPrivateProfileString("Preferences", "COMPort", "", sb, 100, iniPath);
                        // The port name is copied as raw text and is not checked here.
                        ActiveProfile.ScalePort = sb.ToString();

                        GetPrivateProfileString("Preferences", "AllCAPS", "", sb, 100, iniPath);
                        ActiveProfile.bAllCaps = (sb.ToString() == "Checked");

                        GetPrivateProfileString("Preferences", "AfterFivePMWarning", "Checked", sb, 100, iniPath);
                        ActiveProfile.bAfterFivePMWarning = (sb.ToString() == "Checked");

                        GetPrivateProfileString("Preferences", "ClearRefId", "Checked", sb, 100, iniPath);
                        ActiveProfile.bClearRefId = (sb.ToString() == "Checked");

                        GetPrivateProfileString("Preferences", "DiscountRate", "Checked", sb, 100, iniPath);
                        ActiveProfile.bDisplayDiscountRate = (sb.ToString() == "Checked");

                        GetPrivateProfileString("Preferences", "Zip4Warnings", "Checked", sb, 100, iniPath);
                        ActiveProfile.bZip4Warnings = (sb.ToString() == "Checked");

                        GetPrivateProfileString("Preferences", "PrintCustomsForm", "", sb, 100, iniPath);
                        ActiveProfile.bPrintCustomsForm = (sb.ToString() == "Checked");

                        // The proxy host, port, user and password are all copied as plain strings.
                        // The port is not parsed into a number.
                        GetPrivateProfileString("Preferences", "HTTPproxy", "", sb, 100, iniPath);
                        ActiveProfile.HttpProxy = sb.ToString();

                        GetPrivateProfileString("Preferences", "ProxyPort", "", sb, 100, iniPath);
                        ActiveProfile.HttpProxyPort = sb.ToString();

                        GetPrivateProfileString("Preferences", "ProxyUserName", "", sb, 100, iniPath);
                        ActiveProfile.HttpProxyUser = sb.ToString();

                        GetPrivateProfileString("Preferences", "ProxyPassword", "", sb, 100, iniPath);
                        ActiveProfile.HttpProxyPassword = sb.ToString();

                        GetPrivateProfileString("Preferences", "TestPrint", "", sb, 100, iniPath);
                        ActiveProfile.bTestPrint = (sb.ToString() == "Checked");

                        GetPrivateProfileString("Preferences", "ShowPrintDialog", "", sb, 100, iniPath);
                        ActiveProfile.bShowPrintDialog = (sb.ToString() == "Checked");

                        GetPrivateProfileString("Preferences", "CloseDAZzle", "", sb, 100, iniPath);
                        ActiveProfile.bCloseDAZzle = (sb.ToString() == "Checked");

                        // A missing key yields "Quatalix", so insurance ends up enabled with that
                        // plan.
                        GetPrivateProfileString("Preferences", "InsurancePlan", "Quatalix", sb, 100, iniPath);
                        // "None" turns insurance off but still sets a plan name. This way the
                        // profile always holds a non-empty plan.
                        if (sb.ToString() == "None")
                        {
                            ActiveProfile.InsuranceType = "Quatalix";
                            UseInsuranceCBox.Checked = false;
                        }
                        else if (sb.Length > 0)
                        {
                            // The old file may store the plan with a ".com" suffix. For example,
                            // "Quatalix.com" becomes "Quatalix". Every occurrence of ".com" is
                            // removed, not only a trailing one.
                            ActiveProfile.InsuranceType = sb.ToString().Replace(".com", String.Empty);
                            UseInsuranceCBox.Checked = true;
                        }
                        else
                        {
                            // Only reached when the key is present with an empty value, because a
                            // missing key returns the "Quatalix" default. This case is handled the
                            // same as "None".
                            ActiveProfile.InsuranceType = "Quatalix";
                            UseInsuranceCBox.Checked = false;
                        }

                        // Shown only after the user agreed to import, whether or not the XML save
                        // above succeeded.
                        MessageBox.Show(
                            "Settings were successfully imported." + Environment.NewLine + Environment.NewLine +
                            "Please check the settings on the Preferences dialog. Also check the Domestic and International Label Layouts dialog. " +
                            "Both dialogs can be accessed on the Edit menu." + Environment.NewLine + Environment.NewLine +
                            "After you have confirmed that Galaxy Ship v.5 is working correctly, uninstall Galaxy Ship v.3 in the Windows Add or Remove Programs control panel.",
                            AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        // pulls return address info from the DAZzle registry
        private void GetDAZzleReturnAddress(LabelRequest labelrequest)
        {
            // A missing vpm key and any read error both end in the same error dialog, so the
            // caller gets no signal about failure. Fields set before the error keep their new
            // values.
            try
            {
                RegistryKey vpmKey = Registry.CurrentUser.OpenSubKey("Software\\Envelope Manager\\vpm");

                if (vpmKey != null)
                {
                    // GetValue with an empty-string default gives "" for a missing value. Each
                    // field is then cut to a fixed maximum length.
                    labelrequest.FromName = vpmKey.GetValue("DCName", string.Empty).ToString();
                    if (labelrequest.FromName.Length > 47)
                    {
                        // Name, company and street are each limited to 47 characters; for example,
                        // a 60-character name keeps only its first 47.
                        labelrequest.FromName = labelrequest.FromName.Substring(0, 47);
                    }

                    labelrequest.FromCompany = vpmKey.GetValue("DCCompany", string.Empty).ToString();
                    if (labelrequest.FromCompany.Length > 47)
                    {
                        labelrequest.FromCompany = labelrequest.FromCompany.Substring(0, 47);
                    }

                    labelrequest.ReturnAddress1 = vpmKey.GetValue("DCStreet", string.Empty).ToString();
                    if (labelrequest.ReturnAddress1.Length > 47)
                    {
                        labelrequest.ReturnAddress1 = labelrequest.ReturnAddress1.Substring(0, 47);
                    }

                    labelrequest.FromCity = vpmKey.GetValue("DCCity", string.Empty).ToString();
                    if (labelrequest.FromCity.Length > 50)
                    {
                        // The limits differ by field: city keeps 50 characters and state keeps 25.
                        labelrequest.FromCity = labelrequest.FromCity.Substring(0, 50);
                    }

                    labelrequest.FromState = vpmKey.GetValue("DCState", string.Empty).ToString();
                    if (labelrequest.FromState.Length > 25)
                    {
                        labelrequest.FromState = labelrequest.FromState.Substring(0, 25);
                    }

                    labelrequest.FromPostalCode = vpmKey.GetValue("DCZIPCode", string.Empty).ToString();
                    if (labelrequest.FromPostalCode.Length > 10)
                    {
                        // The postal code keeps 10 characters, enough for a hyphenated ZIP+4 such
                        // as "12345-6789".
                        labelrequest.FromPostalCode = labelrequest.FromPostalCode.Substring(0, 10);
                    }

                    labelrequest.FromZIP4 = vpmKey.GetValue("DCZIP4", string.Empty).ToString();
                    if (labelrequest.FromZIP4.Length > 4)
                    {
                        // The ZIP+4 field keeps at most 4 characters, so "67890" becomes "6789".
                        labelrequest.FromZIP4 = labelrequest.FromZIP4.Substring(0, 4);
                    }
                }
                else
                {
                    // Throwing here sends a missing key into the catch below, so it gets the same
                    // dialog as a read error.
                    throw new Exception();
                }
            }
            catch (Exception ex)
            {
                DetailMessageBox RegistryException = new DetailMessageBox("An error occurred while reading DAZzle return address registry values.", ex.Message, AppTitle);
                RegistryException.Owner = this;
                RegistryException.ShowDialog();
            }
        }

        /// <summary>
        /// Returns the text of the first element named key in Keys.xml under AppDataDirectory,
        /// searching at any depth. An element that is present but empty, such as an empty Foo
        /// element, returns "True", so a bare element works as an on switch. A missing file, an
        /// absent element or any exception returns an empty string.
        /// </summary>
        public static string CheckDevSetting(string key)
        {
            try
            {
                string filepath = Path.Combine(AppDataDirectory, "Keys.xml");

                if (new FileInfo(filepath).Exists)
                {
                    XmlTextReader reader = new XmlTextReader(new StreamReader(filepath));
                    // With no resolver, external references in the file, such as DTDs or entities,
                    // are not fetched.
                    reader.XmlResolver = null;

                    while (reader.Read())
                    {
                        // The match is an exact, case-sensitive comparison on the element's
                        // qualified name.
                        if ((reader.NodeType == XmlNodeType.Element) && (reader.Name == key))
                        {
                            // ReadElementContentAsString throws if the element contains child
                            // elements. The catch below turns that into an empty result.
                            string result = reader.ReadElementContentAsString();
                            if (result.Length == 0) result = "True";
                            return result;
                        }
                    }

                    reader.Close();
                }
            }
            catch
            {
            }

            return string.Empty;
        }

        // whitelisted servers for import / export
        public static List<String> GetWhitelistedServers()
        {
            // Any exception, such as a locked or unreadable file, gives an empty list, the same as
            // a missing file.
            try
            {
                string filepath = Path.Combine(AppDataDirectory, "WhitelistedServers.txt");

                if (new FileInfo(filepath).Exists)
                {
                    StreamReader reader = new StreamReader(filepath);
                    string allservers = reader.ReadToEnd();
                    // Splitting on the separate CR and LF characters, with empty entries removed,
                    // handles both Windows and Unix line endings and drops blank lines. Lines
                    // holding only spaces are kept as entries.
                    string[] serverarray = allservers.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    reader.Close();
                    return new List<string>(serverarray);
                }
            }
            catch
            {
                return new List<string>();
            }

            return new List<string>();
        }

        /// <summary>
        /// Works the same as the single-argument overload, including the "True" result for an empty
        /// element. The only difference is that keyfilepath chooses the folder that holds Keys.xml.
        /// </summary>
        public static string CheckDevSetting(string key, string keyfilepath)
        {
            try
            {
                string filepath = Path.Combine(keyfilepath, "Keys.xml");

                if (new FileInfo(filepath).Exists)
                {
                    XmlTextReader reader = new XmlTextReader(new StreamReader(filepath));
                    reader.XmlResolver = null;

                    while (reader.Read())
                    {
                        if ((reader.NodeType == XmlNodeType.Element) && (reader.Name == key))
                        {
                            string result = reader.ReadElementContentAsString();
                            if (result.Length == 0) result = "True";
                            return result;
                        }
                    }

                    reader.Close();
                }
            }
            catch
            {
            }

            return string.Empty;
        }

        /// <summary>
        /// Reads AppSettings.xml from the folder of the running executable. Unlike CheckDevSetting,
        /// an empty element returns an empty string rather than "True", so presence alone does not
        /// switch anything on.
        /// </summary>
        public static string CheckAppSetting(string key)
        {
            try
            {
                // Application.ExecutablePath is the full path of the program file, and
                // GetDirectoryName strips the file name from it.
                string filepath = Path.GetDirectoryName(Application.ExecutablePath) + "\\AppSettings.xml";

                if (new FileInfo(filepath).Exists)
                {
                    XmlTextReader reader = new XmlTextReader(new StreamReader(filepath));
                    reader.XmlResolver = null;

                    while (reader.Read())
                    {
                        if ((reader.NodeType == XmlNodeType.Element) && (reader.Name == key))
                        {
                            return reader.ReadElementContentAsString();
                        }
                    }

                    reader.Close();
                }
            }
            catch
            {
            }

            return string.Empty;
        }

        /// <summary>
        /// Searches the file at filepath for the first element named key. A non-empty attribute
        /// returns that attribute's value; an empty attribute returns the element's text content.
        /// </summary>
        public static string CheckCustomSetting(string key, string attribute, string filepath)
        {
            try
            {
                if (new FileInfo(filepath).Exists)
                {
                    XmlTextReader reader = new XmlTextReader(new StreamReader(filepath));
                    reader.XmlResolver = null;

                    while (reader.Read())
                    {
                        if ((reader.NodeType == XmlNodeType.Element) && (reader.Name == key))
                        {
                            string result = string.Empty;

                            if (attribute.Length > 0)
                            {
                                // XmlReader.GetAttribute returns null when the element lacks the
                                // attribute. That null is returned as it is, not turned into an
                                // empty string.
                                result = reader.GetAttribute(attribute);
                            }
                            else
                            {
                                result = reader.ReadElementContentAsString();
                            }
                            return result;
                        }
                    }

                    reader.Close();
                }
            }
            catch
            {
            }

            return string.Empty;
        }

        /// <summary>
        /// Goes through every folder under the source and post-back data map directories. It
        /// deletes, with all contents, any folder without a Data Map.xml file or whose first map
        /// row has an empty Name. There is no exception handling here, so a missing parent
        /// directory or an unreadable map file propagates to the caller.
        /// </summary>
        private void CleanUpDataMaps()
        {
            string[] sourcedirs = Directory.GetDirectories(Path.Combine(AppDataDirectory, "Source Data Maps"));

            foreach (string foldername in sourcedirs)
            {
                if (!File.Exists(Path.Combine(foldername, "Data Map.xml")))
                {
                    // Recursive delete removes the folder and everything in it; continue skips the
                    // read below, which would fail on the missing file.
                    Directory.Delete(foldername, true);
                    continue;
                }

                Source_Map_DataSet datamapfile = new Source_Map_DataSet();
                Source_Map_DataSet.MapFieldsRow newdatamap = datamapfile.MapFields.NewMapFieldsRow();
                datamapfile.ReadXml(Path.Combine(foldername, "Data Map.xml"), XmlReadMode.IgnoreSchema);

                bool cleandata = false;

                // A file with no rows leaves cleandata false, so the folder is deleted the same
                // way as one with an empty Name.
                if (datamapfile.MapFields.Rows.Count > 0)
                {
                    newdatamap = (Source_Map_DataSet.MapFieldsRow)datamapfile.MapFields.Rows[0];

                    if (newdatamap.Name.Length > 0)
                    {
                        cleandata = true;
                    }
                }

                if (cleandata == false)
                {
                    Directory.Delete(foldername, true);
                }
            }

            // Uses the same rules as the source loop above, applied to the post-back map folders
            // and their own typed dataset.
            string[] postbackdirs = Directory.GetDirectories(Path.Combine(AppDataDirectory, "Post-Back Data Maps"));

            foreach (string foldername in postbackdirs)
            {
                if (!File.Exists(Path.Combine(foldername, "Data Map.xml")))
                {
                    Directory.Delete(foldername, true);
                    continue;
                }

                Post_Back_Map_DataSet datamapfile = new Post_Back_Map_DataSet();
                Post_Back_Map_DataSet.MapFieldsRow newdatamap = datamapfile.MapFields.NewMapFieldsRow();
                datamapfile.ReadXml(Path.Combine(foldername, "Data Map.xml"), XmlReadMode.IgnoreSchema);

                bool cleandata = false;

                if (datamapfile.MapFields.Rows.Count > 0)
                {
                    newdatamap = (Post_Back_Map_DataSet.MapFieldsRow)datamapfile.MapFields.Rows[0];

                    if (newdatamap.Name.Length > 0)
                    {
                        cleandata = true;
                    }
                }

                if (cleandata == false)
                {
                    Directory.Delete(foldername, true);
                }
            }
        }

        /// <summary>
        /// Rebuilds SourceDataMailClassObjCollection from the "Source Data Mail Class Codes" folder
        /// next to the order lookup map's XML file. Nothing happens when no map path is set.
        /// </summary>
        private void LoadSourceDataMapMailClassCodes()
        {
            if (SourceDataSourceOrderLookup.DataMap.XmlFilePath.Length > 0)
            {
                try
                {
                    // The codes folder is derived from the map's own location, so each data map
                    // keeps its own codes.
                    string classcodefolder = Path.GetDirectoryName(SourceDataSourceOrderLookup.DataMap.XmlFilePath) + "\\Source Data Mail Class Codes\\";
                    if (!Directory.Exists(classcodefolder))
                    {
                        // Creating the folder here means GetFiles below never fails on a missing
                        // folder; an empty folder simply yields no codes.
                        Directory.CreateDirectory(classcodefolder);
                    }

                    // Clearing happens before any file is read. If a later file fails to load, the
                    // collection keeps only the codes read before that file.
                    SourceDataMailClassObjCollection.Clear();
                    string[] codexmlfiles = Directory.GetFiles(classcodefolder, "*.xml");
                    _Post_Back_Mail_Class_Code customcode;

                    foreach (string file in codexmlfiles)
                    {
                        customcode = new _Post_Back_Mail_Class_Code();
                        // Each file holds one code; only its first row is used, and files with no
                        // rows are skipped.
                        customcode.ReadXml(file, XmlReadMode.IgnoreSchema);

                        if (customcode.Fields.Rows.Count > 0)
                        {
                            // Each entry pairs the code text found in the source data with the
                            // mail class it stands for.
                            MailClassAutomationObject newcode = new MailClassAutomationObject(customcode.Fields[0].MailClassCode, customcode.Fields[0].MailClass);
                            SourceDataMailClassObjCollection.Add(newcode);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Unable to load mail class codes." + Environment.NewLine + Environment.NewLine + "Details:" + Environment.NewLine + ex.ToString(), AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        /// <summary>
        /// Works like LoadSourceDataMapMailClassCodes, but starts from the batch print data
        /// source's map path and fills BatchPrintDataMailClassObjCollection.
        /// </summary>
        private void LoadBatchPrintDataMapMailClassCodes()
        {
            if (SourceDataSourceBatchPrint.DataMap.XmlFilePath.Length > 0)
            {
                try
                {
                    // Uses the same folder name as the order lookup loader, placed next to the
                    // batch print map's XML file.
                    string classcodefolder = Path.GetDirectoryName(SourceDataSourceBatchPrint.DataMap.XmlFilePath) + "\\Source Data Mail Class Codes\\";
                    if (!Directory.Exists(classcodefolder))
                    {
                        Directory.CreateDirectory(classcodefolder);
                    }

                    BatchPrintDataMailClassObjCollection.Clear();
                    string[] codexmlfiles = Directory.GetFiles(classcodefolder, "*.xml");
                    _Post_Back_Mail_Class_Code customcode;

                    foreach (string file in codexmlfiles)
                    {
                        customcode = new _Post_Back_Mail_Class_Code();
                        customcode.ReadXml(file, XmlReadMode.IgnoreSchema);

                        if (customcode.Fields.Rows.Count > 0)
                        {
                            MailClassAutomationObject newcode = new MailClassAutomationObject(customcode.Fields[0].MailClassCode, customcode.Fields[0].MailClass);
                            BatchPrintDataMailClassObjCollection.Add(newcode);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Unable to load mail class codes." + Environment.NewLine + Environment.NewLine + "Details:" + Environment.NewLine + ex.ToString(), AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        /// <summary>
        /// Works like the source loaders, but reads from the "Post-Back Data Mail Class Codes"
        /// folder next to the post-back map and fills PostBackDataMailClassObjCollection.
        /// </summary>
        private void LoadPostBackDataMapMailClassCodes()
        {
            if (myPostBackDataSource.DataMap.XmlFilePath.Length > 0)
            {
                try
                {
                    string classcodefolder = Path.GetDirectoryName(myPostBackDataSource.DataMap.XmlFilePath) + "\\Post-Back Data Mail Class Codes\\";
                    if (!Directory.Exists(classcodefolder))
                    {
                        Directory.CreateDirectory(classcodefolder);
                    }

                    PostBackDataMailClassObjCollection.Clear();
                    string[] codexmlfiles = Directory.GetFiles(classcodefolder, "*.xml");
                    _Post_Back_Mail_Class_Code customcode;

                    foreach (string file in codexmlfiles)
                    {
                        customcode = new _Post_Back_Mail_Class_Code();
                        customcode.ReadXml(file, XmlReadMode.IgnoreSchema);

                        if (customcode.Fields.Rows.Count > 0)
                        {
                            MailClassAutomationObject newcode = new MailClassAutomationObject(customcode.Fields[0].MailClassCode, customcode.Fields[0].MailClass);
                            PostBackDataMailClassObjCollection.Add(newcode);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Unable to load mail class codes." + Environment.NewLine + Environment.NewLine + "Details:" + Environment.NewLine + ex.ToString(), AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        /// <summary>
        /// Rebuilds TrackingOptionAutomationCollection from the "Tracking Service Codes" folder
        /// next to the order lookup map. Each file's stored option name is turned into a
        /// ServiceOptionClass that carries the file's automation code.
        /// </summary>
        private void LoadSourceDataMapTrackingOptionCodes()
        {
            if (SourceDataSourceOrderLookup.DataMap.XmlFilePath.Length > 0)
            {
                try
                {
                    string service_code_folder = Path.GetDirectoryName(SourceDataSourceOrderLookup.DataMap.XmlFilePath) + "\\Tracking Service Codes\\";
                    if (!Directory.Exists(service_code_folder))
                    {
                        Directory.CreateDirectory(service_code_folder);
                    }

                    // Shares the same clear-then-fill rule as the mail class loaders: an error
                    // partway through leaves only the entries read before it.
                    TrackingOptionAutomationCollection.Clear();
                    string[] codexmlfiles = Directory.GetFiles(service_code_folder, "*.xml");
                    Tracking_Option_Automation_Code customcode;

                    foreach (string file in codexmlfiles)
                    {
                        customcode = new Tracking_Option_Automation_Code();
                        customcode.ReadXml(file, XmlReadMode.IgnoreSchema);

                        if (customcode.Fields.Rows.Count > 0)
                        {
                            ServiceOptionClass newservice;

                            // Names are matched against each option's ToString text. Delivery
                            // confirmation also accepts the literal "Delivery Confirmation", so
                            // files holding that spelling still map to the right option.
                            if (customcode.Fields[0].TrackingOption == new ServiceOptionClass(TalleRel.Common.ServiceOption.DeliveryConfirmation).ToString() ||
                                customcode.Fields[0].TrackingOption == "Delivery Confirmation")
                            {
                                newservice = new ServiceOptionClass(TalleRel.Common.ServiceOption.DeliveryConfirmation);
                                newservice.AutomationCode = customcode.Fields[0].TrackingOptionCode;
                            }
                            else if (customcode.Fields[0].TrackingOption == new ServiceOptionClass(TalleRel.Common.ServiceOption.CollectOnDelivery).ToString())
                            {
                                newservice = new ServiceOptionClass(TalleRel.Common.ServiceOption.CollectOnDelivery);
                                newservice.AutomationCode = customcode.Fields[0].TrackingOptionCode;
                            }
                            else if (customcode.Fields[0].TrackingOption == new ServiceOptionClass(TalleRel.Common.ServiceOption.COD).ToString())
                            {
                                newservice = new ServiceOptionClass(TalleRel.Common.ServiceOption.COD);
                                newservice.AutomationCode = customcode.Fields[0].TrackingOptionCode;
                            }
                            else if (customcode.Fields[0].TrackingOption == new ServiceOptionClass(TalleRel.Common.ServiceOption.SignatureConfirmation).ToString())
                            {
                                newservice = new ServiceOptionClass(TalleRel.Common.ServiceOption.SignatureConfirmation);
                                newservice.AutomationCode = customcode.Fields[0].TrackingOptionCode;
                            }
                            else
                            {
                                // An unrecognised name is not dropped. It becomes the None option
                                // and keeps its code; for example, an unknown name with code "X1"
                                // adds a None entry with AutomationCode "X1".
                                newservice = new ServiceOptionClass(TalleRel.Common.ServiceOption.None);
                                newservice.AutomationCode = customcode.Fields[0].TrackingOptionCode;
                            }
                            TrackingOptionAutomationCollection.Add(newservice);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Unable to load tracking option automation codes." + Environment.NewLine + Environment.NewLine + "Details:" + Environment.NewLine + ex.ToString(), AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

    }
}
