/*
 * Loads tracking-option automation codes from XML files in a folder beside the batch-print data
 * map, and loads and saves the active profile's package sizes in a single XML file.
 * LoadPackageSizes fills PackageSizeCB with a blank entry followed by the stored sizes.
 * SavePackageSizes writes every combo box item with a non-blank name, so the blank entry is
 * dropped on save and added again on load. Each method returns without action when its path source
 * is empty, creates its folder if needed, and shows exceptions in a dialog instead of throwing
 * them.
 */
using System;
using System.IO;
using System.Data;
using System.Web.Services;
using System.Data.SqlClient;
using System.ServiceModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlTypes;
using System.Net.Sockets;
using System.Web.Services.Protocols;
using System.Security.Cryptography.X509Certificates;
using System.Resources;
using TalleRel.Common;
using System.Security.Cryptography;
using SLK.Utilities;


namespace Quatalix.Galaxy
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Rebuilds BatchPrintTrackingOptionAutomationCollection with one ServiceOptionClass per
        /// XML file that has at least one row, taking the option and code from that file's first
        /// row only.
        /// </summary>
        private void LoadBatchPrintTrackingOptionCodes()
        {
            // The folder is derived from the data map's XML path, so nothing loads until that path
            // is set.
            if (SourceDataSourceBatchPrint.DataMap.XmlFilePath.Length > 0)
            {
                try
                {
                    // The folder is a "Tracking Service Codes" subfolder of the directory holding
                    // the data map file, for example C:\Maps\map.xml gives C:\Maps\Tracking
                    // Service Codes\.
                    string dir = Path.GetDirectoryName(SourceDataSourceBatchPrint.DataMap.XmlFilePath) + "\\Tracking Service Codes\\";
                    //check if directory exist
                    if (!Directory.Exists(dir))
                        Directory.CreateDirectory(dir);

                    // Cleared before reading so that repeated loads do not duplicate entries; if a
                    // file fails partway, the collection keeps only the entries read before the
                    // failure.
                    BatchPrintTrackingOptionAutomationCollection.Clear();
                    // Every .xml file in the folder is read, in the order Directory.GetFiles
                    // returns them.
                    string[] ServiceDetailsPath = Directory.GetFiles(dir, "*.xml");

                    Tracking_Option_Automation_Code AutomationCodes = null;
                    ServiceOptionClass stdServiceOpt = null;
                    foreach (string servicedetail_path in ServiceDetailsPath)
                    {
                        AutomationCodes = new Tracking_Option_Automation_Code();
                        // IgnoreSchema makes ReadXml skip any inline schema and read only data
                        // that fits the dataset's own tables.
                        AutomationCodes.ReadXml(servicedetail_path, XmlReadMode.IgnoreSchema);

                        // A file with no rows adds nothing to the collection.
                        if (AutomationCodes.Fields.Rows.Count > 0)
                        {
                            // The stored option name is matched against the ToString text of each
                            // known ServiceOption, so the stored text must equal that text
                            // exactly.
                            if (AutomationCodes.Fields[0].TrackingOption == new ServiceOptionClass(ServiceOption.TrackingOnPackage).ToString())
                            {
                                stdServiceOpt = new ServiceOptionClass(ServiceOption.TrackingOnPackage);
                                stdServiceOpt.AutomationCode = AutomationCodes.Fields[0].TrackingOptionCode;
                            }
                            else if (AutomationCodes.Fields[0].TrackingOption ==
                                new ServiceOptionClass(ServiceOption.CarbonNeutralPriorityMailAPC).ToString())
                            {
                                stdServiceOpt = new ServiceOptionClass(ServiceOption.CarbonNeutralPriorityMailAPC);
                                stdServiceOpt.AutomationCode = AutomationCodes.Fields[0].TrackingOptionCode;
                            }
                            else if (AutomationCodes.Fields[0].TrackingOption ==
                                new ServiceOptionClass(ServiceOption.CarbonNeutralPriorityMailUSPS).ToString())
                            {
                                stdServiceOpt = new ServiceOptionClass(ServiceOption.CarbonNeutralPriorityMailUSPS);
                                stdServiceOpt.AutomationCode = AutomationCodes.Fields[0].TrackingOptionCode;
                            }
                            else if (AutomationCodes.Fields[0].TrackingOption ==
                                new ServiceOptionClass(ServiceOption.InternationalInsurance).ToString())
                            {
                                stdServiceOpt = new ServiceOptionClass(ServiceOption.InternationalInsurance);
                                stdServiceOpt.AutomationCode = AutomationCodes.Fields[0].TrackingOptionCode;
                            }
                            else
                            {
                                // An unrecognised option name is still added as
                                // ServiceOption.None, carrying the file's code.
                                stdServiceOpt = new ServiceOptionClass(ServiceOption.None);
                                stdServiceOpt.AutomationCode = AutomationCodes.Fields[0].TrackingOptionCode;
                            }
                            BatchPrintTrackingOptionAutomationCollection.Add(stdServiceOpt);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure ends the whole load; files after the failing one are not read.
                    MessageBox.Show("Unable to load tracking option automation codes." + Environment.NewLine +
                    Environment.NewLine + "Details:" + Environment.NewLine + ex.ToString(), AppTitle, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                }
            }
        }

        private void LoadPackageSizes()
        {
            if (ActiveProfile.ProfileSafeName.Length > 0)
            {
                // The list is rebuilt from scratch on each load.
                PackageSizeCB.Items.Clear();

                // The blank first entry is added before the try block, so it is present even when
                // reading fails or no file exists.
                Saved_Package_Size pkgsize = new Saved_Package_Size();
                pkgsize.Name = string.Empty;
                PackageSizeCB.Items.Add(pkgsize);

                try
                {
                    string dir = AppDataDirectory + "\\Profiles\\" + ActiveProfile.ProfileSafeName + "\\Package Sizes";

                    //check if directory exist
                    if (!Directory.Exists(dir))
                        Directory.CreateDirectory(dir);

                    // When no saved file exists yet, the combo box holds only the blank entry.
                    if (System.IO.File.Exists(dir + "\\Package Sizes.xml"))
                    {
                        PackageSize PkgSize = new PackageSize();
                        PkgSize.ReadXml(dir + "\\Package Sizes.xml", XmlReadMode.IgnoreSchema);

                        for (int i = 0; i < PkgSize.Fields.Count; i++)
                        {
                            PackageSize.FieldsRow rw = PkgSize.Fields.NewFieldsRow();
                            // rw is pointed at the i-th stored row; the row created on the
                            // previous line is never added to the table.
                            rw = PkgSize.Fields[i];
                            // Rows whose name is empty or whitespace are skipped and do not appear
                            // in the list.
                            if (rw.Name.Trim().Length > 0)
                            {
                                pkgsize = new Saved_Package_Size();
                                pkgsize.Name = rw.Name;
                                pkgsize.Length = rw.Length;
                                pkgsize.Width = rw.Width;
                                pkgsize.Thickness = rw.Thickness;
                                PackageSizeCB.Items.Add(pkgsize);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The dialog is owned by this form and shown modally, so loading resumes only
                    // after the user closes it.
                    DetailMessageBox errorBox = new DetailMessageBox("Unable to load saved package sizes.", ex.ToString(), AppTitle);
                    errorBox.Owner = this;
                    errorBox.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Writes the combo box contents to the same per-profile file that LoadPackageSizes reads.
        /// </summary>
        private void SavePackageSizes()
        {
            if (ActiveProfile.ProfileSafeName.Length > 0)
            {
                try
                {
                    string dir = AppDataDirectory + "\\Profiles\\" + ActiveProfile.ProfileSafeName + "\\Package Sizes";

                    //check if directory exist
                    if (!Directory.Exists(dir))
                        Directory.CreateDirectory(dir);

                    // A fresh dataset means the file is fully replaced by the current list, not
                    // merged with it.
                    PackageSize PkgSize = new PackageSize();
                    // Each item is cast to Saved_Package_Size, so every item in PackageSizeCB must
                    // be of that type.
                    foreach (Saved_Package_Size pkgsize in PackageSizeCB.Items)
                    {
                        PackageSize.FieldsRow rw = PkgSize.Fields.NewFieldsRow();
                        // Skips the blank entry and any other whitespace-only names, matching the
                        // filter used when loading.
                        if (pkgsize.Name.Trim().Length > 0)
                        {
                            rw.Name = pkgsize.Name;
                            rw.Length = pkgsize.Length;
                            rw.Thickness = pkgsize.Thickness;
                            rw.Width = pkgsize.Width;
                            PkgSize.Fields.AddFieldsRow(rw);
                        }
                    }
                    // The file is written only after every row is built, so an exception in the
                    // loop leaves the previous file unchanged.
                    PkgSize.WriteXml(dir + "\\Package Sizes.xml", XmlWriteMode.IgnoreSchema);
                }
                catch (Exception ex)
                {
                    // Save errors are reported the same way as load errors, and the method then
                    // returns normally.
                    DetailMessageBox errorBox = new DetailMessageBox("Unable to save package sizes.", ex.ToString(), AppTitle);
                    errorBox.Owner = this;
                    errorBox.ShowDialog();
                }
            }
        }
    }
}
