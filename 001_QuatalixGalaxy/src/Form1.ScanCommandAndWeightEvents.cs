/*
 * Handles the shipping form's order-lookup controls: it opens a map search for the entered
 * address, turns typed text commands into mail class, package and option selections, and turns
 * dimensions and weights into values on the shared orderLookUpRecord. Most handlers end by calling
 * UpdatePostageDisplay, so any change to a weight, dimension or option is priced again right away.
 * Weight changes flow through Weight_Changed, which may switch the mail class by weight or rate,
 * then resolves the record's weight bracket, and then refreshes option controls and postage. The
 * profile handlers save the current profile before they create, rename, delete or switch one.
 * While the profile combo boxes are repopulated, bProfileCbIndexChange is held false so the
 * selection handler does not save or switch partway through.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Web.Services;
using System.IO;
using System.Security;
using System.Xml.Xsl;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Data.SqlClient;
using Xceed.Grid;
using Xceed.Grid.Editors;
using TalleRel.Common;
using TalleRel.AddressBook;
using TalleRel.Plugins.Interfaces;

namespace Quatalix.Galaxy
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Builds a maps query from the last non-empty line of the address box, then city, state,
        /// ZIP and country, and does nothing while the address box is blank. For example, address
        /// "Suite 5" and "12 Main St" on two lines, city "Springfield", state "IL", ZIP "62701" and
        /// country "United States" give "12 Main St,Springfield IL 62701,United States".
        /// </summary>
        private void MapButton_Click(object sender, EventArgs e)
        {
            if (AddressTB.Text.Trim().Length > 0)
            {
                string mapAddress = string.Empty;
                // Splitting on each newline character with RemoveEmptyEntries keeps a CR LF pair
                // from producing empty lines, so the last element is the last real text line.
                string[] address2Lines = AddressTB.Text.Trim().Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                if (address2Lines.Length > 0)
                {
                    mapAddress = address2Lines[address2Lines.Length - 1] + ",";
                }
                if (CityTB.Text.Trim().Length > 0)
                {
                    mapAddress += CityTB.Text.Trim() + " ";
                }
                if (StateTB.Text.Trim().Length > 0)
                {
                    mapAddress += StateTB.Text.Trim() + " ";
                }
                if (ZipCodeTB.Text.Trim().Length > 0)
                {
                    mapAddress += ZipCodeTB.Text.Trim() + ",";
                }
                // The country is appended even when it is blank, so the query can end with a
                // trailing comma or space.
                mapAddress += CountryCB.Text;

                if (mapAddress.Length > 0)
                {
                    // The address text goes into the query string just as built and is handed to
                    // OpenWebPage.
                    string url = "http://www.google.com/maps?q=" + mapAddress;
                    OpenWebPage(url);
                }

            }
        }

        /// <summary>
        /// Returns true when the text was recognised as a command and applied, and false otherwise.
        /// Most recognised commands put orderLookUpRecord.ReferenceId back into the order number
        /// box. PRINT and INSURE ON empty that box instead. A prefix branch whose control is
        /// disabled is skipped, and the call then ends with false.
        /// </summary>
        private bool ProcessScanCommand(string scan_command)
        {
            // Upper-casing makes matching case-insensitive, which is why every literal compared
            // below is upper case.
            scan_command = scan_command.ToUpper();
            if (scan_command == "PRINT")
            {
                if (PrintButton.Enabled)
                {
                    PrintButton.PerformClick();
                }
                // The order number box is cleared whether or not the print button was enabled and
                // clicked.
                OrderNumberTB.Text = "";
                return true;
            }
            else if (scan_command.StartsWith("BOX ") && scan_command.Length > "Box ".Length)
            {
                scan_command = scan_command.Substring("Box ".Length);
                // The order number is restored before the size lookup, so it is set even when no
                // size matches and the method returns false.
                OrderNumberTB.Text = orderLookUpRecord.ReferenceId;
                // Look up package size
                int index = PackageSizeCB.FindStringExact(scan_command);
                if (index >= 0)
                {
                    // select new package size
                    PackageSizeCB.SelectedIndex = index;
                    return true;
                }
            }
            else if (scan_command.StartsWith("MC "))
            {
                // Holds the display name of the wanted mail class. It stays empty for an unknown
                // code, and the branch then falls through to false.
                string mail_service = "";
                // The conditions are tested from top to bottom and the first match wins, so a bare
                // "MC FC" selects the package service.
                if (scan_command == "MC FC" || scan_command == "MC FC P")
                {
                    mail_service = "First-Class Package Service";
                }
                else if (scan_command == "MC FC" || scan_command == "MC FC L")
                {
                    mail_service = "First-Class Letter";
                }
                else if (scan_command == "MC FC" || scan_command == "MC FC F")
                {
                    mail_service = "First-Class Large Envelope (Flat)";
                }
                else if (scan_command == "MC PM")
                {
                    mail_service = "Priority Mail";
                }
                else if (scan_command == "MC PM FRENV")
                {
                    mail_service = "Priority Mail Flat Rate Envelope";
                }
                else if (scan_command == "MC PM FRBOX")
                {
                    mail_service = "Priority Mail Medium Flat Rate Box";
                }
                else if (scan_command == "MC PM FRLBOX")
                {
                    mail_service = "Priority Mail Large Flat Rate Box";
                }
                else if (scan_command == "MC PM FRLBOX")
                {
                    mail_service = "Priority Mail Large Flat Rate Box";
                }
                else if (scan_command == "MC MM")
                {
                    mail_service = "Media Mail";
                }
                else if (scan_command == "MC PP")
                {
                    mail_service = "Standard Post";
                    // Setting Checked raises NonMachinableCB_CheckedChanged when the value
                    // actually changes. That handler runs before the mail class selection below,
                    // so it sees the mail class that was selected before.
                    NonMachinableCB.Checked = false;
                }
                else if (scan_command == "MC PP NM")
                {
                    mail_service = "Standard Post";
                    NonMachinableCB.Checked = true;
                }
                else if (scan_command == "MC LM")
                {
                    mail_service = "Library Mail";
                }
                else if (scan_command == "MC EM")
                {
                    mail_service = "Priority Mail Express";
                }
                else if (scan_command == "MC EM FR" || scan_command == "MC EM FRENV")
                {
                    mail_service = "Priority Mail Express Flat Rate Envelope";
                }
                else if (scan_command == "MC GEM" || scan_command == "MC EMI")
                {
                    mail_service = "Priority Mail Express Intl";
                }
                else if (scan_command == "MC EMI FRENV")
                {
                    mail_service = "Priority Mail Express Intl Flat Rate Envelope";
                }
                else if (scan_command == "MC GPM" || scan_command == "MC PMI")
                {
                    mail_service = "Priority Mail Intl";
                }
                else if (scan_command == "MC PMI FRENV")
                {
                    mail_service = "Priority Mail Intl Flat Rate Envelope";
                }
                else if (scan_command == "MC GPM FRSM" || scan_command == "MC PMI FRSM" || scan_command == "MC PMI FRBOX")
                {
                    mail_service = "Priority Mail Intl Medium Flat Rate Box";
                }
                else if (scan_command == "MC GPM FRLG" || scan_command == "MC PMI FRLG" || scan_command == "MC PMI FRLBOX")
                {
                    mail_service = "Priority Mail Intl Large Flat Rate Box";
                }
                else if (scan_command == "MC GALP" || scan_command == "MC FCMI")
                {
                    mail_service = "First-Class Mail Intl Package";
                }
                else if (scan_command == "MC FCMI L")
                {
                    mail_service = "First-Class Mail Intl Letter";
                }
                else if (scan_command == "MC FCMI F")
                {
                    mail_service = "First-Class Mail Intl Large Env. (Flat)";
                }
                
                // The selection is made by comparing display text, so mail_service must equal what
                // MailClass.ToString() produces for an item. If no item matches, the selection
                // stays as it was but the command still counts as handled.
                if (mail_service.Length > 0)
                {
                    foreach (MailClass item in MailClassCB.Items)
                    {
                        // A new MailClass is built from the item's MailService, and its ToString
                        // text is compared rather than the combo item's own text.
                        MailClass mailClass = new MailClass(item.MailService);
                        if (mailClass.ToString() == mail_service)
                        {
                            // New mail class is selected.
                            MailClassCB.SelectedItem = item;
                            break;
                        }
                    }
                    OrderNumberTB.Text = orderLookUpRecord.ReferenceId;
                    return true;
                }
            }
            else if (scan_command.StartsWith("TRACK "))
            {
                // The three tracking codes map to display text, and that text is compared with a
                // ServiceOptionClass built from each item's ServiceOption.
                string tracking_option = "";
                if (scan_command == "TRACK DC")
                {
                    tracking_option = "USPS Tracking";
                }
                else if (scan_command == "TRACK SC")
                {
                    tracking_option = "Signature Confirmation";
                }
                else if (scan_command == "TRACK OFF")
                {
                    tracking_option = "None";
                }
                if (tracking_option.Length > 0)
                {
                    foreach (ServiceOptionClass item in TrackingCB.Items)
                    {
                        ServiceOptionClass option = new ServiceOptionClass(item.ServiceOption);
                        if (option.DisplayText == tracking_option)
                        {
                            TrackingCB.SelectedItem = item;
                            break;
                        }
                    }
                    OrderNumberTB.Text = orderLookUpRecord.ReferenceId;
                    return true;
                }
            }
            else if (scan_command.StartsWith("INSURE "))
            {
                // Insurance commands are accepted only while the checkbox is enabled. Any other
                // word after "INSURE " also returns false.
                if (UseInsuranceCBox.Enabled)
                {
                    if (scan_command == "INSURE ON")
                    {
                        UseInsuranceCBox.Checked = true;
                        OrderNumberTB.Text = "";
                        return true;
                    }
                    else if (scan_command == "INSURE OFF")
                    {
                        UseInsuranceCBox.Checked = false;
                        OrderNumberTB.Text = orderLookUpRecord.ReferenceId;
                        return true;
                    }                    
                }
            }
            else if (scan_command.StartsWith("STEALTH ") && StealthPostageCB.Enabled)
            {
                if (scan_command == "STEALTH ON")
                {
                    StealthPostageCB.Checked = true;
                }
                else if (scan_command == "STEALTH OFF")
                {
                    StealthPostageCB.Checked = false;
                }
                OrderNumberTB.Text = orderLookUpRecord.ReferenceId;
                return true;
            }
            else if (scan_command.StartsWith("OVERSIZE ") && OversizeCB.Enabled)
            {
                if (scan_command == "OVERSIZE ON")
                {
                    OversizeCB.Checked = true;
                }
                else if (scan_command == "OVERSIZE OFF")
                {
                    OversizeCB.Checked = false;
                }
                OrderNumberTB.Text = orderLookUpRecord.ReferenceId;
                return true;
            }
            else if (scan_command.StartsWith("BALLOON ") && BalloonCB.Enabled)
            {
                if (scan_command == "BALLOON ON")
                {
                    BalloonCB.Checked = true;
                }
                else if (scan_command == "BALLOON OFF")
                {
                    BalloonCB.Checked = false;
                }
                OrderNumberTB.Text = orderLookUpRecord.ReferenceId;
                return true;
            }
            else if (scan_command.StartsWith("COD ") && CodCB.Enabled)
            {
                if (scan_command == "COD ON")
                {
                    CodCB.Checked = true;
                }
                else if (scan_command == "COD OFF")
                {
                    CodCB.Checked = false;
                }
                OrderNumberTB.Text = orderLookUpRecord.ReferenceId;
                return true;
            }
            else if (scan_command.StartsWith("CERT ") && CertifiedMailCB.Enabled)
            {
                if (scan_command == "CERT ON")
                {
                    CertifiedMailCB.Checked = true;
                }
                else if (scan_command == "CERT OFF")
                {
                    CertifiedMailCB.Checked = false;
                }
                OrderNumberTB.Text = orderLookUpRecord.ReferenceId;
                return true;
            }
            else if (scan_command.StartsWith("RETURN ") && ReturnReceiptCB.Enabled)
            {
                if (scan_command == "RETURN ON")
                {
                    ReturnReceiptCB.Checked = true;
                }
                else if (scan_command == "RETURN OFF")
                {
                    ReturnReceiptCB.Checked = false;
                }
                OrderNumberTB.Text = orderLookUpRecord.ReferenceId;
                return true;
            }
            // Text with no known prefix ends here, as does a known prefix whose control was
            // disabled or whose value matched nothing.
            return false;
        }


        /// <summary>
        /// Ignored until initialize_done is set, so state loaded during setup is not written back.
        /// The record counts registered mail only while the checkbox is both enabled and checked.
        /// </summary>
        private void RegisteredMailCB_CheckedChanged(object sender, EventArgs e)
        {
            if (initialize_done)
            {
                orderLookUpRecord.RegisteredMail = RegisteredMailCB.Enabled && RegisteredMailCB.Checked;
                // The cast expects a MailClass to be selected. A null selection would throw on the
                // next line.
                MailClass mailClass = (MailClass)MailClassCB.SelectedItem;
                if (mailClass.MailClassServiceMatrix != null)
                {
                    // The flag is written both to the selected combo item's service matrix and to
                    // the record's mail class matrix, so that whichever object is read later
                    // agrees.
                    mailClass.MailClassServiceMatrix.RegisteredMail = RegisteredMailCB.Checked;
                    orderLookUpRecord.MailClass.MailClassServiceMatrix.RegisteredMail = RegisteredMailCB.Checked;
                }

                // Option enablement is refreshed before pricing, so the postage reflects the
                // controls as they stand after this change.
                EnableDisableServiceOptionControls();

                UpdatePostageDisplay();
            }
        }

        /// <summary>
        /// Rounds the typed length up to hundredths: "10.123" gives 1012.3, which rounds up to
        /// 1013, stored as 10.13. Empty or non-numeric text, or a value too large for int, throws
        /// inside the try and gives 0. A negative result is also stored as 0.
        /// </summary>
        private void MailpieceLength_TextChanged(object sender, EventArgs e)
        {
            int temp_in_hundredths = 0;
            try
            {
                // Convert.ToDecimal parses with the current culture, so the decimal separator
                // follows system settings.
                temp_in_hundredths = (int)Math.Ceiling(100 * Convert.ToDecimal(MailpieceLengthTB.Text));
            }
            catch { }
            orderLookUpRecord.PackageLength = (temp_in_hundredths > 0) ? (((decimal)temp_in_hundredths) / 100) : 0;

            UpdatePostageDisplay();
        }

        /// <summary>
        /// Works the same way as the length handler but writes PackageHeight.
        /// </summary>
        private void MailpieceHeightTB_TextChanged(object sender, EventArgs e)
        {
            int temp_in_hundredths = 0;
            try
            {
                temp_in_hundredths = (int)Math.Ceiling(100 * Convert.ToDecimal(MailpieceHeightTB.Text));
            }
            catch { }
            orderLookUpRecord.PackageHeight = (temp_in_hundredths > 0) ? (((decimal)temp_in_hundredths) / 100) : 0;

            UpdatePostageDisplay();
        }

        /// <summary>
        /// Works the same way as the length handler but writes PackageWidth.
        /// </summary>
        private void MailpieceWidthTB_TextChanged(object sender, EventArgs e)
        {
            int temp_in_hundredths = 0;
            try
            {
                temp_in_hundredths = (int)Math.Ceiling(100 * Convert.ToDecimal(MailpieceWidthTB.Text));
            }
            catch { }
            orderLookUpRecord.PackageWidth = (temp_in_hundredths > 0) ? (((decimal)temp_in_hundredths) / 100) : 0;

            UpdatePostageDisplay();
        }

        /// <summary>
        /// A shared key filter that lets through digits, '$', backspace (char 8) and a single '.'.
        /// Every other key is marked handled, which suppresses it.
        /// </summary>
        private void NumericOnly_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox txtbox = (TextBox)sender;

            string allowed_chars = "0123456789$";

            if (allowed_chars.IndexOf(e.KeyChar) >= 0 || (e.KeyChar == 8))
            {
                e.Handled = false;
            }
            else if (e.KeyChar == '.')
            {
                // A '.' is accepted only when the box does not already contain one.
                if (txtbox.Text.IndexOf(e.KeyChar) < 0)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Acts only for ParcelSelect. It rebuilds the weight list as a blank 0 entry followed by
        /// whole pounds, up to 70 lb when non-machinable and 35 lb otherwise. Each entry is i × 16
        /// × 10 ounce tenths, so 5 lb is 800. The previously selected weight is then reselected.
        /// </summary>
        private void NonMachinableCB_CheckedChanged(object sender, EventArgs e)
        {
            MailClass mailClass = (MailClass)MailClassCB.SelectedItem;
            if (mailClass.MailService == MailService.ParcelSelect)
            {
                // Defaults to 1 tenth when nothing was selected, so the weight passed to
                // SelectWeightCBindex is not zero.
                int ounceTenthsN = 1;
                if (WeightCB.SelectedItem != null)
                {
                    WeightClass selected_weight_class = (WeightClass)WeightCB.SelectedItem;
                    ounceTenthsN = selected_weight_class.OunceTenths;
                }

                // DataSource is cleared first because a ComboBox's Items cannot be changed while
                // it is data-bound.
                WeightCB.DataSource = null;
                WeightCB.Items.Clear();

                if (NonMachinableCB.Checked)
                {
                    OversizeCB.Enabled = true;
                    // This changes the Weights list of the selected MailClass object itself, which
                    // OrderLookupGetWeight later walks to find the weight bracket.
                    mailClass.Weights.Clear();
                    mailClass.Weights.Add(new WeightClass(0, ""));
                    for (int i = 1; i <= 70; i++)
                    {
                        WeightClass weightClass = new WeightClass(i * 16 * 10, i.ToString() + " lb");
                        mailClass.Weights.Add(weightClass);
                    }
                }
                else
                {
                    // Oversize is allowed only for non-machinable pieces, so unchecking clears it
                    // and disables it.
                    OversizeCB.Checked = false;
                    OversizeCB.Enabled = false;

                    mailClass.Weights.Clear();
                    mailClass.Weights.Add(new WeightClass(0, ""));
                    for (int i = 1; i <= 35; i++)
                    {
                        WeightClass weightClass = new WeightClass(i * 16 * 10, i.ToString() + " lb");
                        mailClass.Weights.Add(weightClass);
                    }
                }

                WeightCB.Items.Clear();

                foreach (WeightClass wc in mailClass.Weights)
                {
                    // Copies of the WeightClass entries are added, so the combo items are separate
                    // objects from those in mailClass.Weights.
                    WeightCB.Items.Add(new WeightClass(wc.OunceTenths, wc.DisplayText));
                }
                SelectWeightCBindex(ounceTenthsN);
                
            }
            // Postage is refreshed for every mail class, not only ParcelSelect.
            UpdatePostageDisplay();
        }

        private void NonMachinableCB_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The record's irregular-parcel flag changes only while First is the selected class. For
        /// other classes only the display is refreshed.
        /// </summary>
        private void IrregParcelCB_CheckedChanged(object sender, EventArgs e)
        {
            MailClass mailClass = (MailClass)MailClassCB.SelectedItem;
            if (mailClass.MailService == MailService.First)
            {
                orderLookUpRecord.IrregularParcel = IrregParcelCB.Enabled && IrregParcelCB.Checked;
            }
            
            UpdatePostageDisplay();
        }

        /// <summary>
        /// Keeps the record in step when the checkbox is enabled or disabled, whatever the mail
        /// class, since a disabled box must not count as checked.
        /// </summary>
        private void IrregParcelCB_EnabledChanged(object sender, EventArgs e)
        {
            orderLookUpRecord.IrregularParcel = IrregParcelCB.Checked && IrregParcelCB.Enabled;
        }

        private void WaiverSigCB_CheckedChanged(object sender, EventArgs e)
        {
            UpdatePostageDisplay();
        }

        /// <summary>
        /// Opens the profile editor for the profile selected in ProfileCB. Deleting is disabled
        /// while only one profile remains, and it is checked again after the dialog closes.
        /// </summary>
        private void EditProfileButton_Click(object sender, EventArgs e)
        {
            GsProfile profileInfo = (GsProfile)ProfileCB.SelectedItem;
            EditProfileForm dlg = new EditProfileForm();
            dlg.Owner = this;
            dlg.ProfileNameTB.Text = profileInfo.ProfileName;
            
            if (ProfileCB.Items.Count <= 1)
            {
                dlg.DeleteProfileButton.Enabled = false;
            }
            dlg.SafeNameLabel.Text = profileInfo.ProfileSafeName;

            DialogResult result = dlg.ShowDialog();
            if (result == DialogResult.OK || result == DialogResult.Yes)
            {
                if (dlg.bDeleteProfile && ProfileCB.Items.Count > 1)
                {
                    DeleteProfile(profileInfo.ProfileSafeName);

                   // With the flag false, repopulating does not run the save-and-switch path in
                   // ProfileCB_SelectedIndexChanged, so SwitchProfile is called here afterwards
                   // for whichever profile is now shown.
                   bProfileCbIndexChange = false;
                    PopulateProfileComboBox();
                  bProfileCbIndexChange = true;

                    if (ProfileCB.SelectedItem != null)
                    {
                        SwitchProfile(ProfileCB.Text);
                    }
                }
                else if (dlg.ProfileNameTB.Text.Length > 0)
                {
                    // Renaming changes only the display name. The safe name, which locates the
                    // profile's files, stays the same.
                    ActiveProfile.ProfileName = dlg.ProfileNameTB.Text;
                    profileInfo.ProfileName = ActiveProfile.ProfileName;
                    SaveGalaxyProfile();

                    bProfileCbIndexChange = false;
                    PopulateProfileComboBox();
                    bProfileCbIndexChange = true;

                    // The matching item is selected after the flag is back to true, so an index
                    // change here runs the normal save-and-switch handler.
                    foreach (GsProfile item in ProfileCB.Items)
                    {
                        if (item.ProfileSafeName == ActiveProfile.ProfileSafeName)
                        {
                            ProfileCB.SelectedItem = item;
                        }
                    }
                }
            }

        }
        
        /// <summary>
        /// Saves the current profile, then, if a non-empty name is entered, creates a new profile
        /// that starts as a copy of the current settings. Plugin settings are copied, the active
        /// profile objects are renamed, and everything is saved under the new safe name.
        /// </summary>
        private void NewProfileButton_Click(object sender, EventArgs e)
        {
            string newProfileSafeName = string.Empty;

            SaveGalaxyProfile();            

            // The safe name is created before the dialog is shown, so it is generated even when
            // the dialog is cancelled.
            string newProfN = CreateProfileSafeName();

            NewProfileNameForm dlg = new NewProfileNameForm();
            dlg.Owner = this;
            if (DialogResult.OK == dlg.ShowDialog())
            {
                if (dlg.NameTB.Text.Trim().Length > 0)
                {
                    string oldProfileFolder = AppDataDirectory + "\\Profiles\\" + ActiveProfile.ProfileSafeName + "\\Plugin Settings";
                    string newProfileFolder = AppDataDirectory + "\\Profiles\\" + newProfN + "\\Plugin Settings";
                    if (System.IO.Directory.Exists(oldProfileFolder))
                    {
                        // copy operation for Plugin settings files
                        string[] oldPluginDirectories = System.IO.Directory.GetDirectories(oldProfileFolder);
                        // Only files inside each immediate plugin subfolder are copied. File.Copy
                        // without an overwrite flag throws if the target file already exists.
                        foreach (string oldPluginDirectory in oldPluginDirectories)
                        {
                            string pluginDirectory = System.IO.Path.GetFileName(oldPluginDirectory);

                            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(newProfileFolder, pluginDirectory));

                            string[] pluginFiles = System.IO.Directory.GetFiles(oldPluginDirectory);
                            foreach (string pluginFile in pluginFiles)
                            {
                                string destFolder = System.IO.Path.Combine(newProfileFolder, pluginDirectory);
                                System.IO.File.Copy(pluginFile, System.IO.Path.Combine(destFolder, System.IO.Path.GetFileName(pluginFile)));
                            }
                        }
                    }
                    
                    // save settings for new profile
                    newProfileSafeName = dlg.NameTB.Text.Trim();

                    // Renaming the active profile, post-back and customs objects makes the Save
                    // calls below write the current settings under the new profile.
                    ActiveProfile.ProfileName = newProfileSafeName;
                    ActiveProfile.ProfileSafeName = newProfN;
                    ActiveProfilePostBackOptions.ProfileName = newProfileSafeName;
                    ActiveProfilePostBackOptions.ProfileSafeName = newProfN;
                    ActiveProfileCustomsOptions.ProfileName = newProfileSafeName;
                    ActiveProfileCustomsOptions.ProfileSafeName = newProfN;

                    SaveGalaxySettings();
                    SaveGalaxyProfile();
                    SaveGalaxyProfileBatchPrintOptions();
                    SaveGalaxyProfileCustomsOptions();
                    SaveGalaxyProfilePostBackOptions();

                    // re-populate profile combobox
                    bProfileCbIndexChange = false;
                    // Repopulating with the flag false does not switch profiles. The new profile
                    // is then selected with the flag true, which runs the save-and-switch handler
                    // for it.
                    PopulateProfileComboBox();
                   bProfileCbIndexChange = true;

                    // select new profile
                    foreach (GsProfile profile in ProfileCB.Items)
                    {
                        if (profile.ProfileSafeName == newProfN)
                        {
                            ProfileCB.SelectedItem = profile;
                            break;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Shared by ProfileCB on the order lookup tab and ProfileCB2 on the batch print tab.
        /// Events from the combo that is not on the selected tab are ignored, so copying the index
        /// to the other combo at the end does not save and switch a second time.
        /// </summary>
        private void ProfileCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox profileCb = sender as ComboBox;

            if ((Equals(MainTabControl.SelectedTab, tabOrderLookupPage) && !Equals(profileCb, ProfileCB)) ||
                    (Equals(MainTabControl.SelectedTab, tabBatchPrintPage) && !Equals(profileCb, ProfileCB2)) ||
                    profileCb.SelectedItem == null)
            {
                return;
            }

            // False while a combo box is being repopulated, so a refill does not save settings or
            // switch profiles.
            if (bProfileCbIndexChange)
            {
                // Everything is saved before SwitchProfile, while the active objects still belong
                // to the profile being left.
                SaveGalaxyProfile();
                SaveGalaxyProfilePostBackOptions();
                SaveGalaxyProfileCustomsOptions();
                SaveGalaxyProfileBatchPrintOptions();
                SaveOrdersGridSettings2();
                SavePostageLogSettings();
                SaveAddressBookSettings();
                SavePackageSizes();

                SwitchProfile(profileCb.Text);

                if (Equals(profileCb, ProfileCB))
                {
                    ProfileCB2.SelectedIndex = ProfileCB.SelectedIndex;
                }
                else if (Equals(profileCb, ProfileCB2))
                {
                    ProfileCB.SelectedIndex = ProfileCB2.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Lets through backspace, '.', and the digits 0 to 9, and suppresses every other key.
        /// Unlike NumericOnly_KeyPress, more than one '.' is allowed.
        /// </summary>
        private void WeightTB_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 8 || e.KeyChar == '.') //allow backspace or '.'.
            {
                e.Handled = false;
                return;
            }
            else if (e.KeyChar >= '0' && e.KeyChar <= '9') //key in numbers
            {
                return;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Only refreshes the postage display. The weight is resolved through Weight_Changed.
        /// </summary>
        private void WeightCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdatePostageDisplay();
        }

        /// <summary>
        /// Refreshes postage when the ounces checkbox changes.
        /// </summary>
        private void OuncesChkBox_CheckedChanged(object sender, EventArgs e)
        {
            UpdatePostageDisplay();
        }

        /// <summary>
        /// Refreshes postage on every edit of the weight box.
        /// </summary>
        private void WeightTB_TextChanged(object sender, EventArgs e)
        {
            UpdatePostageDisplay();
        }

        /// <summary>
        /// Switching weight tabs changes where the weight comes from, so postage is priced again.
        /// </summary>
        private void WeightTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdatePostageDisplay();
        }

        /// <summary>
        /// A shared handler that reacts only to sources relevant to the selected weight tab: the
        /// scale labels on the scale tab, WeightCB on the combo tab, and the tab control itself on
        /// either tab. Events from other sources return at once.
        /// </summary>
        private void Weight_Changed(object sender, EventArgs e)
        {
            if (Equals(WeightTabControl.SelectedTab, ScaleTabPage) && !Equals(sender, WeightTabControl) &&
                 !Equals(sender, PoundsLabel2) && !Equals(sender, OuncesLabel2))
            {
                return;
            }
            else if (Equals(WeightTabControl.SelectedTab, CBweightTabPage) && !Equals(sender, WeightTabControl) &&
                      !Equals(sender, WeightCB))
            {
                return;
            }

            // Automatic mail class switching runs only for scale weights, and before
            // OrderLookupGetWeight, so any class change is made before the weight bracket is
            // resolved.
            if (Equals(WeightTabControl.SelectedTab, ScaleTabPage) && (ActiveProfile.bSwitchPriorityToFirst ||
                                                                        ActiveProfile.bSwitchFirstToPriority ||
                                                                        ActiveProfile.bSwitchFirstToMedia ||
                                                                        ActiveProfile.bSwitchMediaToFirst ||
                                                                        ActiveProfile.bSwitchFirstToLargeEnvelope))
            {
                DoMailClassAutomationByWeight(GetWeight());
            }

            // Stores the bracketed weight and the exact weight on orderLookUpRecord, and the later
            // steps read those values.
            OrderLookupGetWeight();

            if (ActiveProfile.bClientRules)
            {
                if (OutboundAccount.GetPMParcelDiscountRateLevel() == 16)
                {                    
                    // Weights up to 320 tenths (32 oz) get 6×6×6. Weights over 320 and up to 800
                    // tenths (50 oz) get length 8, width 8 and height 7. Heavier pieces keep their
                    // dimensions. Setting the text raises each box's TextChanged handler, which
                    // updates the record.
                    if (orderLookUpRecord.Weight.OunceTenths <= 320)
                    {
                        MailpieceHeightTB.Text = "6";
                        MailpieceWidthTB.Text = "6";
                        MailpieceLengthTB.Text = "6";
                    }
                    else if (orderLookUpRecord.Weight.OunceTenths > 320 && orderLookUpRecord.Weight.OunceTenths <= 800)
                    {
                        MailpieceHeightTB.Text = "7";
                        MailpieceWidthTB.Text = "8";
                        MailpieceLengthTB.Text = "8";
                    }
                }
            }

            EnableDisableServiceOptionControls();
            UpdatePostageDisplay();
            // The address status label is refreshed from the record after the weight and postage
            // work.
            AddressStatusLBL0.Text = Helper.GetEnumDescription(orderLookUpRecord.Status.Status);
        }

        /// <summary>
        /// Takes the weight in tenths of an ounce. Each rule changes only MailClassCB.SelectedItem,
        /// and only to a match found in DomesticMailClasses; with no match the class stays. The
        /// Priority-to-First rule runs first, and only one of the following else-if rules can
        /// apply.
        /// </summary>
        private void DoMailClassAutomationByWeight(decimal weightTenths)
        {
            if (ActiveProfile.bSwitchPriorityToFirst ||
                ActiveProfile.bSwitchFirstToPriority ||
                ActiveProfile.bSwitchFirstToMedia ||
                ActiveProfile.bSwitchMediaToFirst ||
                ActiveProfile.bSwitchFirstToLargeEnvelope)
            {                
                MailClass mc = (MailClass)MailClassCB.SelectedItem;

                // Priority Mail class -> First-Class
                if (ActiveProfile.bSwitchPriorityToFirst)
                {
                    //current mail class is Priority Mail
                    if (mc.MailService == MailService.Priority ||
                        mc.MailService == MailService.PriorityFlatRateEnvelope ||
                        mc.MailService == MailService.PriorityFlatRateBag ||
                        mc.MailService == MailService.PriorityFlatRateSmallBox || 
                        mc.MailService == MailService.PriorityFlatRateMediumBox ||
                        mc.MailService == MailService.PriorityFlatRateLargeBox ||
                        mc.MailService == MailService.PriorityGiftCard ||
                        mc.MailService == MailService.PriorityWindowEnvelope ||
                        mc.MailService == MailService.PriorityCardboardEnvelope ||
                        mc.MailService == MailService.PriorityCurrency ||
                        mc.MailService == MailService.PriorityTyvekEnvelope ||
                        mc.MailService == MailService.PriorityRegional ||
                        mc.MailService == MailService.PriorityPaddedFlatRateEnvelope)
                    {
                        // When First is the configured target, the limit is 159 tenths (15.9 oz).
                        // For any other target it is 130 tenths (13 oz). For example, 140 tenths
                        // switches to First, but stays Priority when the target is the package
                        // service.
                        if (ActiveProfile.SwitchPriorityToFirstClass == MailService.First.ToString())
                        {
                            if (weightTenths <= 15.9m * 10)
                            {
                                // look for first class mail
                                foreach (MailClass item in DomesticMailClasses)
                                {
                                    if (item.MailService == MailService.First)
                                    {
                                        MailClassCB.SelectedItem = item;
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (weightTenths <= 13m * 10)
                            {
                                if (ActiveProfile.SwitchPriorityToFirstClass == MailService.First.ToString())
                                {
                                    // look for first class mail
                                    foreach (MailClass item in DomesticMailClasses)
                                    {
                                        if (item.MailService == MailService.First)
                                        {
                                            MailClassCB.SelectedItem = item;
                                            break;
                                        }
                                    }
                                }
                                else if (ActiveProfile.SwitchPriorityToFirstClass == MailService.FirstClassPackageService.ToString())
                                {
                                    // look for first class package service mail
                                    foreach (MailClass item in DomesticMailClasses)
                                    {
                                        if (item.MailService == MailService.FirstClassPackageService)
                                        {
                                            MailClassCB.SelectedItem = item;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        // Returns whenever the current class is any Priority variant, even if no
                        // switch was made, so the later rules are not tried for Priority.
                        return;
                    }
                }
                
                // First-Class -> Priority Mail
                if (ActiveProfile.bSwitchFirstToPriority && mc.MailService.ToString() == ActiveProfile.SwitchFirstClassToPriority)
                {
                    if (mc.MailService.ToString() == MailService.First.ToString())
                    {
                        if (weightTenths > 15.9m * 10)
                        {
                            // look for Priority mail
                            foreach (MailClass item in DomesticMailClasses)
                            {
                                if (item.MailService == MailService.Priority)
                                {
                                    MailClassCB.SelectedItem = item;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (weightTenths > 13m * 10)
                        {
                            // look for Priority mail
                            foreach (MailClass item in DomesticMailClasses)
                            {
                                if (item.MailService == MailService.Priority)
                                {
                                    MailClassCB.SelectedItem = item;
                                    break;
                                }
                            }
                        }
                    }
                }
                // First-Class Large Envelope -> First-Class
                else if (ActiveProfile.bSwitchFirstToLargeEnvelope && mc.MailService.ToString() == MailService.FirstClassLargeEnvelopeService.ToString())
                {
                    // Above 30 tenths (3 oz), a large envelope moves to the configured First or
                    // package service class. Any other configured value leaves it as it is.
                    if (weightTenths > 3m * 10)
                    {
                        if (ActiveProfile.SwitchFirstClassToLrgEnv.ToString() == MailService.FirstClassPackageService.ToString())
                        {
                            // look for first class package service mail
                            foreach (MailClass item in DomesticMailClasses)
                            {
                                if (item.MailService == MailService.FirstClassPackageService)
                                {
                                    MailClassCB.SelectedItem = item;
                                    break;
                                }
                            }
                        }
                        else if (ActiveProfile.SwitchFirstClassToLrgEnv.ToString() == MailService.First.ToString())
                        {
                            // look for first class mail
                            foreach (MailClass item in DomesticMailClasses)
                            {
                                if (item.MailService == MailService.First)
                                {
                                    MailClassCB.SelectedItem = item;
                                    break;
                                }
                            }
                        }
                    }
                }
                // Media Mail -> First Class
                else if (ActiveProfile.bSwitchMediaToFirst && (mc.MailService == MailService.MediaMail))
                {
                    // Compares the current Media Mail rate with the chosen First-Class rate taken
                    // from DomesticMailClasses. It switches when that rate is positive and no
                    // higher, so equal rates switch. For example, media 3.19 and first 2.90
                    // switch.
                    decimal media_mail_rate = mc.PostageRate;
                    decimal first_class_rate = 0m;
                    MailService first_class_mail_service = MailService.First;
                    if (ActiveProfile.SwitchMediaToFirstClass == MailService.FirstClassPackageService.ToString())
                    {
                        first_class_mail_service = MailService.FirstClassPackageService;
                    }
                    foreach (MailClass item in DomesticMailClasses)
                    {
                        if (item.MailService == first_class_mail_service)
                        {
                            first_class_rate = item.PostageRate;
                            break;
                        }
                    }

                    // A zero First-Class rate means no priced match was found, and the class then
                    // stays.
                    if (first_class_rate > 0 && first_class_rate <= media_mail_rate)
                    {
                        // look for the chosen first class mail
                        foreach (MailClass item in DomesticMailClasses)
                        {
                            if (item.MailService == first_class_mail_service)
                            {
                                MailClassCB.SelectedItem = item;
                                break;
                            }
                        }
                    }
                }
                else if (ActiveProfile.bSwitchFirstToMedia && mc.MailService.ToString() == ActiveProfile.SwitchFirstClassToMedia)
                {
                    decimal media_mail_rate = 0m;
                    decimal first_class_rate = mc.PostageRate;
                    
                    foreach (MailClass item in DomesticMailClasses)
                    {
                        if (item.MailService == MailService.MediaMail)
                        {
                            media_mail_rate = item.PostageRate;
                            break;
                        }
                    }

                    // The opposite direction requires Media Mail to be strictly cheaper, so equal
                    // rates settle on First-Class and the two rules do not swap back and forth.
                    if (media_mail_rate > 0 && media_mail_rate < first_class_rate)
                    {
                        // look for media mail
                        foreach (MailClass item in DomesticMailClasses)
                        {
                            if (item.MailService == MailService.MediaMail)
                            {
                                MailClassCB.SelectedItem = item;
                                break;
                            }
                        }
                    }
                }
            }            
        }

        /// <summary>
        /// Returns the weight in ounce tenths as a decimal. On the scale tab, each label value goes
        /// through Utilities.CeilingDecimal with 1, pounds are multiplied by 16, and the sum by 10.
        /// If those values are 1 and 3, the result is (16 + 3) × 10 = 190. Text that cannot be
        /// parsed gives 0. On the combo tab, the selected bracket's tenths are used.
        /// </summary>
        private decimal GetWeight()
        {
            decimal weight = 0;

            if (WeightTabControl.SelectedIndex == WeightTabControl.TabPages.IndexOf(ScaleTabPage))
            {
                try
                {
                    weight = Utilities.CeilingDecimal(Convert.ToDecimal(PoundsLabel2.Text.Trim()), 1) * 16;
                    weight += Utilities.CeilingDecimal(Convert.ToDecimal(OuncesLabel2.Text.Trim()), 1);
                    weight *= 10;
                }
                catch
                {
                    weight = 0;
                }
            }
            else if (WeightTabControl.SelectedIndex == WeightTabControl.TabPages.IndexOf(CBweightTabPage) && WeightCB.SelectedItem != null)
            {
                WeightClass selected_weight_class = (WeightClass)WeightCB.SelectedItem;
                weight = selected_weight_class.OunceTenths;
            }

            // When zero weight is allowed, a zero becomes 10 tenths (1 oz), so later pricing never
            // sees 0.
            if (weight == 0 && ActiveProfile.bAllowPrintZeroWeight)
            {
                weight = 10;
            }

            return weight;
        }

        /// <summary>
        /// Works out the weight in the same way as GetWeight, but truncates it to an int. It then
        /// picks the first entry in the record mail class's Weights whose tenths are at least that
        /// value, so the list must be in ascending order. For example, 190 with brackets 0, 160 and
        /// 320 gives 320 ("2 lb").
        /// </summary>
        private void OrderLookupGetWeight()
        {
            decimal weight = 0;
            int ounceTenths = 0;

            if (WeightTabControl.SelectedIndex == WeightTabControl.TabPages.IndexOf(ScaleTabPage))
            {
                try
                {
                    weight = Utilities.CeilingDecimal(Convert.ToDecimal(PoundsLabel2.Text.Trim()), 1) * 16;
                    weight += Utilities.CeilingDecimal(Convert.ToDecimal(OuncesLabel2.Text.Trim()), 1);
                    ounceTenths = (int)(weight * 10);
                }
                catch
                {
                    ounceTenths = 0;
                }
            }
            else if (WeightTabControl.SelectedIndex == WeightTabControl.TabPages.IndexOf(CBweightTabPage) && WeightCB.SelectedItem != null)
            {
                WeightClass selected_weight_class = (WeightClass)WeightCB.SelectedItem;
                ounceTenths = selected_weight_class.OunceTenths;
            }

            if (ActiveProfile.bAllowPrintZeroWeight && ounceTenths == 0)
            {
                ounceTenths = 10;
            }

            if (orderLookUpRecord.MailClass != null)
            {
                // With no bracket large enough, or a null mail class, the record keeps its
                // previous Weight object.
                foreach (WeightClass weightClass in orderLookUpRecord.MailClass.Weights)
                {
                    if (ounceTenths <= weightClass.OunceTenths)
                    {                        
                        orderLookUpRecord.Weight = new WeightClass(weightClass.OunceTenths, weightClass.DisplayText);
                        break;
                    }
                }
            }
            
            // The exact weight is stored beside the bracket, and it overwrites the old Weight
            // object's value when no new bracket was chosen.
            orderLookUpRecord.Weight.ActualOunceTenths = ounceTenths;
        }
 
        /// <summary>
        /// Parses the typed weight text into ounces and selects the matching entry. "1 lb 4 oz"
        /// gives 20 oz, or 200 tenths. "8 oz" gives 80. "2 lb" gives 320. A bare number counts as
        /// pounds only when the selected mail class uses pounds. e.Cancel is never set, so focus
        /// always moves on.
        /// </summary>
        private void WeightCB_Validating(object sender, CancelEventArgs e)
        {
            decimal weightOz = 1;
            
            string tag = WeightCB.Text.Trim().ToLower();
            
            try
            {
                // The combined form is checked first, because text containing both units would
                // otherwise match the ounces-only branch.
                if (tag.Contains("oz") && tag.Contains("lb"))
                {
                    string substringLB = tag.Substring(0, tag.IndexOf("lb", StringComparison.CurrentCultureIgnoreCase)).Trim();
                    string substringOZ = tag.Substring((tag.IndexOf("lb", StringComparison.CurrentCultureIgnoreCase)) + 2).Replace("oz", "").Trim();

                    // If the pounds part parses but the ounces part does not, the exception leaves
                    // weightOz at 16 × pounds. If nothing parses, it stays at its starting value
                    // of 1 oz.
                    weightOz = 16 * Convert.ToDecimal(substringLB);
                    weightOz += Convert.ToDecimal(substringOZ);
                }
                else if (tag.Contains("oz"))
                {
                    tag = tag.Replace("oz", "").Trim();
                    weightOz = Convert.ToDecimal(tag);
                }
                else if (tag.Contains("lb"))
                {
                    tag = tag.Replace("lb", "").Trim();
                    weightOz = 16 * Convert.ToDecimal(tag);
                }
                else
                {
                    weightOz = Convert.ToDecimal(tag);

                    MailClass mc = (MailClass)MailClassCB.SelectedItem;
                    if (mc.WeightUnit == WeightUnit.Pounds)
                    {
                        weightOz = 16 * weightOz;
                    }
                }
                    
            }
            catch
            {
                ;
            }

            // Rounds up to whole tenths: 2.25 oz gives 22.5, which becomes 23.
            int ounceTenths = (int)Math.Ceiling(weightOz * 10);
            SelectWeightCBindex(ounceTenths);

        }

        private void WeightCB_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void WeightCB_Enter(object sender, EventArgs e)
        {
        }


 
        /// <summary>
        /// Shows orderNumberCaption as a grey placeholder when the box is left empty, and switches
        /// back to the normal font and colour for real text. Text that equals the caption always
        /// keeps the placeholder style.
        /// </summary>
        private void OrderNumberTB_Leave(object sender, EventArgs e)
        {
            if (OrderNumberTB.Text.Length == 0)
            {
                OrderNumberTB.Text = orderNumberCaption;
                OrderNumberTB.Font = captionFont;
                OrderNumberTB.ForeColor = Color.DarkGray;
            }
            else
            {
                OrderNumberTB.Font = normalTextFont;
                OrderNumberTB.ForeColor = SystemColors.WindowText;
            }

            if (OrderNumberTB.Text == orderNumberCaption)
            {
                OrderNumberTB.Font = captionFont;
                OrderNumberTB.ForeColor = Color.DarkGray;
            }
        }

        /// <summary>
        /// Clears the box on entry only when it holds the placeholder caption, so a real order
        /// number stays for editing.
        /// </summary>
        private void OrderNumberTB_Enter(object sender, EventArgs e)
        {
            if (OrderNumberTB.Text == orderNumberCaption)
            {
                OrderNumberTB.Text = string.Empty;
                OrderNumberTB.Font = normalTextFont;
                OrderNumberTB.ForeColor = SystemColors.WindowText;
            }
        }
   
    }

}
