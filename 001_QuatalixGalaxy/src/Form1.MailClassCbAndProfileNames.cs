/*
 * Fills the mail class, tracking and weight combo boxes for domestic or international shipping and
 * restores earlier choices in them. It also works out per-service insurance limits for the chosen
 * country, finds free numbered names for profile, data map and other folders and files under
 * AppDataDirectory, and reads settings back from XML. AddItemsToMailclassCollections builds the
 * four mail class lists and the insurance maximum fields, and SetMailClassCbDomestic or
 * SetMailClassCbInternational then binds one of those lists to MailClassCB, so the build step has
 * to run first. Choices are restored first from orderLookUpRecord and then from the Last... fields
 * of ActiveProfile. Each settings getter reads Settings.xml again and returns a field of its first
 * Fields row, or a fixed default.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Collections;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Web;
using System.Data.OleDb;

using SLK.Utilities;
using TalleRel.Plugins.Interfaces;
using TalleRel.AddressBook;
using TalleRel.Common;

using Rebex.Net;
using Xceed.Grid.Editors;

namespace Quatalix.Galaxy
{
    public partial class Form1 : Form
    {
        #region "Build Mail Class Collections"

        /// <summary>
        /// Binds MailClassCB to a domestic list, then restores the choice in three combo boxes. For
        /// the mail class it tries the service on orderLookUpRecord first, then the profile's last
        /// consolidator or domestic class. For tracking it tries the order's option, then
        /// LastDomesticTracking. For weight it takes the first WeightCB entry that can hold the
        /// earlier weight. When a step finds no match it sets no selection, and the combo keeps
        /// whatever selection it already had.
        /// </summary>
        private void SetMailClassCbDomestic()
        {
            // Populate the MailClassCB with domestic mail classes
            MailClass mcItem = orderLookUpRecord.MailClass;
            // The order's tracking, weight and stealth flag are taken before MailClassCB gets its
            // new DataSource, so the restore steps below use the values from before the list
            // changed.
            ServiceOptionClass lastTracking = orderLookUpRecord.Tracking;
            // Weight is held in tenths of an ounce. The decimal cast lets it be compared with each
            // WeightClass.OunceTenths in the weight loop.
            decimal lastWeightOunces = (decimal)orderLookUpRecord.Weight.OunceTenths;
            // Restored at the end only if StealthPostageCB is enabled at that point.
            bool lastStealthSelected = StealthSelected;

            // The consolidator list is used only when the account has domestic consolidator info
            // and the profile is in consolidator label mode. If either is missing, the plain
            // domestic list is bound, even when consolidator info exists.
            if (OutboundAccount.DomesticConsolidatorInfo != null && ActiveProfile.bConsolidatorLabelMode)
                MailClassCB.DataSource = DomesticConsolidatorMailClasses;
            else
                MailClassCB.DataSource = DomesticMailClasses;

            #region "Set Defaults"
            // Empty defaults are written into ActiveProfile itself, so the profile keeps them.
            // They are stored as enum names through ToString, which is the form the fallback loops
            // compare against w.MailService.ToString().
            if (ActiveProfile.LastDomesticMailClass.Length == 0)
            {
                ActiveProfile.LastDomesticMailClass = MailService.USPS_PriorityMailSM.ToString();
            }
            if (ActiveProfile.LastDomesticTracking.Length == 0)
            {
                ActiveProfile.LastDomesticTracking = ServiceOption.DestinationConfirm.ToString();
            }
            #endregion

            bool bMCFound = false;
            // mcItem is null when the order has no mail class yet. The search by service is then
            // skipped and the profile fallback below runs.
            if (mcItem != null)
            {
                foreach (MailClass w in MailClassCB.Items)
                {
                    // The USPS_ConsPriority entry is marked domestic as the loop passes over it,
                    // and the international method marks it international. The loop stops at the
                    // first match, so entries after the match are not marked here.
                    if (w.MailService == MailService.USPS_ConsPriority)
                        w.International = false;

                    // Domestic entries are matched only by MailService. The international method
                    // matches consolidator classes by Description instead.
                    if (w.MailService == mcItem.MailService)
                    {
                        MailClassCB.SelectedItem = w;
                        bMCFound = true;
                        break;
                    }
                }
            }

            // if last MailClassCB selected value is not contained in this list
            // then revert to first valid entry
            if (!bMCFound)
            {
                foreach (MailClass w in MailClassCB.Items)
                {
                    if (w.MailService == MailService.USPS_ConsPriority)
                        w.International = false;

                    // For each entry in turn, LastConsolidatorMailClass is checked before
                    // LastDomesticMailClass. So the entry that comes first in list order and
                    // matches either setting wins. For example, if the domestic setting matches
                    // the second entry and the consolidator setting matches the fifth, the second
                    // entry is chosen.
                    if (OutboundAccount.DomesticConsolidatorInfo != null && ActiveProfile.bConsolidatorLabelMode
                        && w.MailService.ToString() == ActiveProfile.LastConsolidatorMailClass)
                    {
                        MailClassCB.SelectedItem = w;
                        break;
                    }

                    if (w.MailService.ToString() == ActiveProfile.LastDomesticMailClass)
                    {
                        MailClassCB.SelectedItem = w;
                        break;
                    }
                }
            }

            // Set Tracking CB selection
            bMCFound = false;
            // bMCFound is reset and reused as the tracking flag. The order's tracking is matched
            // by its ServiceOption value against the items TrackingCB holds now.
            if (lastTracking != null)
            {
                foreach (ServiceOptionClass w in TrackingCB.Items)
                {
                    if (w.ServiceOption == lastTracking.ServiceOption)
                    {
                        TrackingCB.SelectedItem = w;
                        bMCFound = true;
                        break;
                    }
                }
            }

            // The fallback compares the enum name of each option with the string stored in
            // LastDomesticTracking.
            if (!bMCFound)
            {
                foreach (ServiceOptionClass w in TrackingCB.Items)
                {
                    if (w.ServiceOption.ToString() == ActiveProfile.LastDomesticTracking)
                    {
                        TrackingCB.SelectedItem = w;
                        break;
                    }
                }
            }

            // Find current weight selection is valid for new mail class
            foreach (WeightClass wc in WeightCB.Items)
            {
                // Takes the first entry in list order whose OunceTenths is at least the earlier
                // weight. For example, an earlier weight of 35 tenths with entries of 10, 20, 40
                // and 80 picks 40. If the earlier weight is above every entry, no weight is
                // selected here. The placeholder weight of 0 is matched only when the earlier
                // weight is 0 or less.
                if (lastWeightOunces <= (decimal)wc.OunceTenths)
                {
                    WeightCB.SelectedItem = wc;
                    break;
                }
            }

            // When the checkbox is disabled, the stealth value taken at the start is not written
            // back.
            if (this.StealthPostageCB.Enabled == true)
            {
                this.StealthPostageCB.Checked = lastStealthSelected;
            }
        }


        /// <summary>
        /// The international version of SetMailClassCbDomestic, with these differences.
        /// Consolidator mail classes on the order are matched by Description, and the
        /// USPS_ConsPriority entry is marked International. The only profile fallback is
        /// LastIntlMailClass. No empty profile defaults are filled in, and the stealth checkbox is
        /// not touched.
        /// </summary>
        private void SetMailClassCbInternational()
        {
            // Populate the MailClassCB with International mail classes
            MailClass mcItem = orderLookUpRecord.MailClass;
            ServiceOptionClass lastTracking = orderLookUpRecord.Tracking;
            decimal lastWeightOunces = (decimal)orderLookUpRecord.Weight.OunceTenths;

            // The international consolidator list is used only when the account has international
            // consolidator info and the profile is in consolidator label mode.
            if (OutboundAccount.InternationalConsolidatorInfo != null && ActiveProfile.bConsolidatorLabelMode)
                MailClassCB.DataSource = InternationalConsolidatorMailClasses;
            else
                MailClassCB.DataSource = InternationalMailClasses;

            // Find last mail class selection in the new list
            bool bMCFound = false;
            if (mcItem != null)
            {
                foreach (MailClass w in MailClassCB.Items)
                {
                    // The same shared entry type is marked international here, and this holds
                    // until the domestic method marks it again.
                    if (w.MailService == MailService.USPS_ConsPriority)
                        w.International = true;

                    // When the order's class is a consolidator class, entries are compared by
                    // their Description text. Any other order class is compared by MailService, as
                    // in the domestic method.
                    if (mcItem.ConsolidatorMailClass)
                    {
                        if (w.Description == mcItem.Description)
                        {
                            MailClassCB.SelectedItem = w;
                            bMCFound = true;
                            break;
                        }
                    }
                    else if (w.MailService == mcItem.MailService)
                    {
                        MailClassCB.SelectedItem = w;
                        bMCFound = true;
                        break;
                    }
                }
            }

            // if last MailClassCB selected value is not contained in this list
            // then revert to first valid entry
            if (!bMCFound)
            {
                foreach (MailClass w in MailClassCB.Items)
                {
                    if (w.MailService == MailService.USPS_ConsPriority)
                        w.International = true;

                    // There is no consolidator-specific fallback here. Only the stored
                    // international mail class name is compared.
                    if (w.MailService.ToString() == ActiveProfile.LastIntlMailClass)
                    {
                        MailClassCB.SelectedItem = w;
                        break;
                    }
                }
            }

            bMCFound = false;
            // The tracking restore works as in the domestic method. The fallback reads
            // LastIntlTracking.
            if (lastTracking != null)
            {
                foreach (ServiceOptionClass w in TrackingCB.Items)
                {
                    if (w.ServiceOption == lastTracking.ServiceOption)
                    {
                        TrackingCB.SelectedItem = w;
                        bMCFound = true;
                        break;
                    }
                }
            }

            if (!bMCFound)
            {
                foreach (ServiceOptionClass w in TrackingCB.Items)
                {
                    if (w.ServiceOption.ToString() == ActiveProfile.LastIntlTracking)
                    {
                        TrackingCB.SelectedItem = w;
                        break;
                    }
                }
            }

            // Find current weight selection is valid for new mail class
            foreach (WeightClass wc in WeightCB.Items)
            {
                // Same first-fit weight rule as the domestic method. An earlier weight above every
                // entry leaves no weight selected.
                if (lastWeightOunces <= (decimal)wc.OunceTenths)
                {
                    WeightCB.SelectedItem = wc;
                    break;
                }
            }
        }

        /// <summary>
        /// Rebuilds the domestic and international mail class lists and the per-country insurance
        /// maxima. It must run before SetMailClassCbDomestic or SetMailClassCbInternational, which
        /// bind these lists. The two consolidator lists are created only when the account has the
        /// matching consolidator info. Otherwise they are not reassigned here and keep whatever
        /// they held before.
        /// </summary>
        private void AddItemsToMailclassCollections(Country currentCountry)
        {
            // The postmark date is passed to every loader and to the placeholder MailClass, so the
            // lists are built for that date.
            DateTime PostmarkDate = this.PostmarkDatePicker.Value;

            // Domestic loaders, the international consolidator loader and the placeholders use the
            // name of the country in CountryCB. The international USPS loader and the insurance
            // limits use the currentCountry argument. With nothing chosen in CountryCB, a UNITED
            // STATES / US Country is built for the name.
            Country selectedCountry = (Country)this.CountryCB.SelectedItem;
            if (selectedCountry == null)
                selectedCountry = new Country("UNITED STATES", "US");

            // For these AppMode values, three display flags are switched off in ActiveProfile
            // before any list is loaded, so the change stays in the active profile.
            if (AppMode == "ELS" || AppMode == "Walmart" || AppMode == "CNSBP" || AppMode == "CNSBPCAT")
            {
                ActiveProfile.bShowNoMailClass = false;
                ActiveProfile.bShowBoundPrintedFlat = false;
                ActiveProfile.bShowBoundPrintedParcel = false;
            }

            // A new domestic collection is created on each call, so entries from an earlier call
            // are dropped.
            DomesticMailClasses = new Galaxy.MailClasses_ObjectCollection("Domestic Mail Classes");
            if (OutboundAccount.DomesticConsolidatorInfo != null)
            {
                DomesticConsolidatorMailClasses = new Galaxy.MailClasses_ObjectCollection("Domestic Consolidator Mail Classes");
            }
            
            // In mixed mode the USPS domestic classes are also loaded into the consolidator list,
            // ahead of the consolidator classes added next, so that list holds both kinds.
            LoadDomesticUSPS_MCList(DomesticMailClasses, PostmarkDate, selectedCountry.CountryName);
            if (ActiveProfile.bConsolidatorMixedMode && DomesticConsolidatorMailClasses != null)
                LoadDomesticUSPS_MCList(DomesticConsolidatorMailClasses, PostmarkDate, selectedCountry.CountryName);

            // Consolidator classes are not loaded in the two CNSBP modes. In those modes a
            // consolidator list holds only the USPS classes from mixed mode, or just the
            // placeholder added below.
            if (OutboundAccount.DomesticConsolidatorInfo != null && AppMode != "CNSBP" && AppMode != "CNSBPCAT")
                LoadDomesticConsolidator_MCList(DomesticConsolidatorMailClasses, PostmarkDate, selectedCountry.CountryName);

            InternationalMailClasses = new Galaxy.MailClasses_ObjectCollection("International Mail Classes");
            if (OutboundAccount.InternationalConsolidatorInfo != null)
            {
                InternationalConsolidatorMailClasses = new Galaxy.MailClasses_ObjectCollection("International Consolidator Mail Classes");
            }

            // These defaults stand when the country has no CountryInfo. The USPS-backed limits
            // start at 5000.00, while the others start at the Quatalix limit.
            UspsInsuranceLimit = 5000.00m;
            EMIInsuranceMaxValue = UspsInsuranceLimit;
            PMIInsuranceMaxValue = UspsInsuranceLimit;
            EGSInsuranceMaxValue = QuatalixInsuranceLimit;
            GPEInsuranceMaxValue = QuatalixInsuranceLimit;
            GPPInsuranceMaxValue = QuatalixInsuranceLimit;

            // With CountryInfo, each service family's flag decides its maximum. A true flag
            // replaces the default with the country's value, and a false flag sets the maximum to
            // 0. GXGMaxDeclaredValue is assigned only in this branch, so it keeps its earlier
            // value for a country without CountryInfo.
            if (currentCountry.CountryInfo != null)
            {
                if (currentCountry.CountryInfo.PMIInsurance)
                    PMIInsuranceMaxValue = (decimal)currentCountry.CountryInfo.PMIInsuranceMaxValue;
                else
                    PMIInsuranceMaxValue = new decimal(0);

                if (currentCountry.CountryInfo.EMIInsuranceAvailable)
                    EMIInsuranceMaxValue = (decimal)currentCountry.CountryInfo.EMIInsuranceMaxValue;
                else
                    EMIInsuranceMaxValue = new decimal(0);

                if (currentCountry.CountryInfo.EGSInsuranceAvailable)
                    EGSInsuranceMaxValue = (decimal)currentCountry.CountryInfo.EGSInsuranceMaxValue;
                else
                    EGSInsuranceMaxValue = new decimal(0);

                if (currentCountry.CountryInfo.GPEInsurance)
                    GPEInsuranceMaxValue = (decimal)currentCountry.CountryInfo.GPEInsuranceMaxValue;
                else
                    GPEInsuranceMaxValue = new decimal(0);

                if (currentCountry.CountryInfo.GPPInsurance)
                    GPPInsuranceMaxValue = (decimal)currentCountry.CountryInfo.GPPInsuranceMaxValue;
                else
                    GPPInsuranceMaxValue = new decimal(0);
                
                GXGMaxDeclaredValue = (decimal)currentCountry.CountryInfo.GXGMaxDeclaredValue;
            }

            // This loader gets the Country object itself rather than a name, so it can use the
            // country's details.
            LoadInternationalUSPS_MCList(InternationalMailClasses, PostmarkDate, currentCountry);
            if (ActiveProfile.bConsolidatorMixedMode && InternationalConsolidatorMailClasses != null)
                LoadInternationalUSPS_MCList(InternationalConsolidatorMailClasses, PostmarkDate, currentCountry);

            // Both the international consolidator info and its ConsolidatorServices have to be
            // present. The country name passed here comes from CountryCB, not from currentCountry.
            if (OutboundAccount.InternationalConsolidatorInfo != null 
                && OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices != null
                && AppMode != "CNSBP" && AppMode != "CNSBPCAT")
            {
                LoadInternationalConsolidator_MCList(InternationalConsolidatorMailClasses, PostmarkDate, selectedCountry.CountryName);
            }

            #region "Add a dummy mail class if no USPS entries are available"
            // Each list that ends up empty gets one USPS_ConsPriority placeholder with a single
            // weight of 0 labelled n/a, so no list bound to MailClassCB and WeightCB is empty. The
            // select methods later mark this entry domestic or international.
            if (DomesticMailClasses.Count == 0)
            {
                // Add a dummy mail class
                MailClass mClass = new MailClass(MailService.USPS_ConsPriority, PostmarkDate, selectedCountry.CountryName);
                mClass.Weights.Add(new WeightClass(0, "n/a"));
                DomesticMailClasses.Add(mClass);
            }
            
            // The null check comes first because this list exists only when domestic consolidator
            // info was present on this call or an earlier one.
            if (DomesticConsolidatorMailClasses != null && DomesticConsolidatorMailClasses.Count == 0)
            {
                // Add a dummy mail class
                MailClass mClass = new MailClass(MailService.USPS_ConsPriority, PostmarkDate, selectedCountry.CountryName);
                mClass.Weights.Add(new WeightClass(0, "n/a"));
                DomesticConsolidatorMailClasses.Add(mClass);
            }

            // International placeholder. The MailClass is still built with the CountryCB name, not
            // currentCountry.
            if (InternationalMailClasses.Count == 0)
            {
                // Add a dummy mail class
                MailClass mClass = new MailClass(MailService.USPS_ConsPriority, PostmarkDate, selectedCountry.CountryName);
                mClass.Weights.Add(new WeightClass(0, "n/a"));
                InternationalMailClasses.Add(mClass);
            }

            // Same null check and placeholder for the international consolidator list.
            if (InternationalConsolidatorMailClasses != null && InternationalConsolidatorMailClasses.Count == 0)
            {
                // Add a dummy mail class
                MailClass mClass = new MailClass(MailService.USPS_ConsPriority, PostmarkDate, selectedCountry.CountryName);
                mClass.Weights.Add(new WeightClass(0, "n/a"));
                InternationalConsolidatorMailClasses.Add(mClass);
            }
            #endregion
        }

        /// <summary>
        /// Sizes the drop-down to fit the longest item text among the first MaxDropDownItems
        /// entries, plus 20 pixels. The width is capped at the room left to the working area's
        /// right edge and is never narrower than the combo box. For example, a longest text of 230
        /// px gives 250; with 200 px of room left it becomes 200, and a 220 px wide combo then gets
        /// 220.
        /// </summary>
        private void SetMailClassCbDropDownWidth()
        {
            // Without a window handle nothing is measured, because CreateGraphics draws on the
            // control's window.
            if (!MailClassCB.IsHandleCreated) return;

            // Only a DataSource that is an IList is measured. Any other source, or none, leaves
            // the width as it is.
            System.Collections.IList list = MailClassCB.DataSource as System.Collections.IList;

            if (list == null) return;

            using (Graphics bmpGraphics = MailClassCB.CreateGraphics())
            {
                int maxWidth = 0;

                // Items after the first MaxDropDownItems entries are not measured.
                int maxItems = Math.Min(list.Count, MailClassCB.MaxDropDownItems);
                for (int i = 0; i < maxItems; i++)
                {
                    // GetItemText gives the text the combo shows for the item, so the measured
                    // string matches what the user sees.
                    maxWidth = Math.Max(maxWidth, (int)bmpGraphics.MeasureString(MailClassCB.GetItemText(list[i]), MailClassCB.Font).Width);
                }

                maxWidth += 20;

                //make sure the drop down doesn't go off screen when the combo is 
                //near the right edge of the form

                int left = this.PointToScreen(new Point(0, this.Left)).X;
                // The cap uses the primary screen's working area only.
                if (maxWidth > Screen.PrimaryScreen.WorkingArea.Width - left)
                {
                    maxWidth = Screen.PrimaryScreen.WorkingArea.Width - left;
                }

                // set the drop down width
                MailClassCB.DropDownWidth = Math.Max(maxWidth, MailClassCB.Width);
            }
        }

        #endregion

        #region "Get miscellaneous settings"

        /// <summary>
        /// Returns the largest insurable value for a service sent to the country chosen in
        /// CountryCB. With no country chosen it returns 0. A country without CountryInfo gets the
        /// flat limit for the profile's insurance type. The result is picked by InsuranceType and
        /// then by service.
        /// </summary>
        private decimal GetInsuranceValueLimit(MailService mailservice)
        {
            if (this.CountryCB.SelectedItem == null)
                return new decimal(0);

            Country currentCountry = (Country)this.CountryCB.SelectedItem;
            if (currentCountry.CountryInfo == null)
                return ActiveProfile.InsuranceType == "USPS" ? UspsInsuranceLimit : QuatalixInsuranceLimit;
            // Insurance type is compared as an exact string. Any other value falls through to the
            // Quatalix limit.
            if (ActiveProfile.InsuranceType == "USPS")
            {
                // With USPS insurance, services are grouped onto the country's PMI or EMI maximum.
                // These values are read directly, without the PMIInsurance or
                // EMIInsuranceAvailable flags that AddItemsToMailclassCollections checks.
                switch (mailservice)
                {
                    case MailService.InternationalLetter:
                    case MailService.PriorityMailInternational:
                    case MailService.PriorityMailInternational_FlatRate:
                    case MailService.PriorityMailIntlFlatRateEnvelope:
                    case MailService.PriorityMailInternationalSmallFlatRateBox:
                    case MailService.PriorityMailInternationalMediumFlatRateBox:
                    case MailService.PriorityMailInternationalLargeFlatRateBox:
                    case MailService.PriorityMailInternational_RegionalRateBoxA:
                    case MailService.PriorityMailInternational_RegionalRateBoxB:
                    case MailService.IPADeveloperBox:
                    case MailService.FirstClassMailIntlFlat:
                    case MailService.USPSFirstClassMailInternational:
                    case MailService.USPS_FirstClassPackageInternational:
                        // Letters, first-class and Priority Mail International services, including
                        // the flat rate and regional rate boxes, all use the PMI maximum.
                        return (decimal)currentCountry.CountryInfo.PMIInsuranceMaxValue;

                    case MailService.PriorityMailExpressInternational:
                    case MailService.PriorityMailExpressInternational_FlatRate:
                    case MailService.PriorityMailExpressInternational_FlatRateBoxes:
                    case MailService.USPS_GlobalExpressGuaranteed_NonDocument:
                    case MailService.FirstClassPackageInternationalService:
                        // Express international services, the non-document GlobalExpressGuaranteed
                        // service and FirstClassPackageInternationalService use the EMI maximum.
                        return (decimal)currentCountry.CountryInfo.EMIInsuranceMaxValue;

                    default:
                        // Any service not listed, domestic ones included, gets the flat USPS limit
                        // and not a per-country value.
                        return UspsInsuranceLimit;
                }
            }
            else if (ActiveProfile.InsuranceType == "Quatalix")
            {
                // The checks run in order and the first match wins. A service whose insurance flag
                // is off falls through to the Quatalix limit.
                if (currentCountry.CountryInfo.EGSInsuranceAvailable && mailservice == MailService.USPS_GlobalExpressGuaranteed_Document)
                    return (decimal)currentCountry.CountryInfo.EGSInsuranceMaxValue;

                if (currentCountry.CountryInfo.EGSSSInsuranceAvailable && mailservice == MailService.USPS_GlobalExpressGuaranteed_Envelope)
                    return (decimal)currentCountry.CountryInfo.EGSSSInsuranceMaxValue;

                if (currentCountry.CountryInfo.GPEInsurance &&
                    (mailservice == MailService.GXG_EcoPaksInternational || mailservice == MailService.GXG_SmallFlatRateBoxInternational))
                    return (decimal)currentCountry.CountryInfo.GPEInsuranceMaxValue;

                if (currentCountry.CountryInfo.GPSSEInsurance &&
                    (mailservice == MailService.GXG_SmallFlatRateEnvelopeInternational || mailservice == MailService.GXG_SmallFlatRateEnvelopeInternational2))
                    return (decimal)currentCountry.CountryInfo.GPSSEInsuranceMaxValue;

                if (currentCountry.CountryInfo.GPPInsurance && (
                    mailservice == MailService.GXG_Envelope || mailservice == MailService.GXG_FlatRateEnvelopeInternational ||
                    mailservice == MailService.GXG_LetterInternational || mailservice == MailService.GXG_FlatRateEnvelopeInternational2 ||
                    mailservice == MailService.GXG_LetterInternational2))
                    return (decimal)currentCountry.CountryInfo.GPPInsuranceMaxValue;

                if (currentCountry.CountryInfo.GPSSPInsurance && mailservice == MailService.GXG_SatchlelInternational)
                    return (decimal)currentCountry.CountryInfo.GPSSPInsuranceMaxValue;

                // Reached when no flag-and-service pair above matched.
                return QuatalixInsuranceLimit;
            }
            else
                return QuatalixInsuranceLimit;
        }
        #endregion

        #region "Galaxy Profile Functions"
        // Reads the profiles in the path, (AppDataDirectory + "\Profiles\")
        // Fills the Profile Collection with the profilename in each xml file
        private void PopulateProfileComboBox()
        {
            // Both profile combo boxes are bound to the same collection object, so they list the
            // same entries. The collection is replaced on each call, dropping earlier entries.
            ProfilesCollection = new Profile_ObjectCollection("Profiles");
            this.ProfileCB.DataSource = ProfilesCollection;
            this.ProfileCB2.DataSource = this.ProfileCB.DataSource;

            int ProfilesRead = 0;
            String ProfileAbsolutePath;
            String ConfigFile;
            GalaxyProfile tmpGalaxy_Profile;
            // basedir is used only to count subfolders, and that count ends the scan below.
            String basedir = AppDataDirectory + @"\Profiles\";
            int dir_count;
                try
                {
                    // If the Profiles folder cannot be listed, the folder count used to end the
                    // scan falls back to 100.
                    dir_count = Directory.GetDirectories(basedir).Length;
                } catch
                {
                    dir_count = 100;
                }
                // Scans Profile 001 to Profile 999 in order and stops once the number of profiles
                // read equals the number of subfolders. For example, with subfolders 001, 002 and
                // 005, each holding Settings.xml, the check at the top of the sixth pass ends the
                // loop. A subfolder with another name, or one without Settings.xml, counts in
                // dir_count but is never read, so the scan then runs to 999.
                for (int _iProfileNum = 1; _iProfileNum < 1000; _iProfileNum++)
                {
                    if(ProfilesRead == dir_count)
                    {
                        break;
                    }

                    // Folder names use a three-digit number, so 7 becomes Profile 007. This
                    // matches the names CreateProfileSafeName returns.
                    ProfileAbsolutePath = AppDataDirectory + @"\Profiles\Profile " + _iProfileNum.ToString("d3");
                    if (Directory.Exists(ProfileAbsolutePath))
                    {
                        ConfigFile = ProfileAbsolutePath + @"\Settings.xml";
                        FileInfo fi = new FileInfo(ConfigFile);
                        if (fi.Exists && File.Exists(ConfigFile))
                        {
                            // The profile is counted before its XML is read. A file with no rows
                            // still counts toward dir_count but adds no entry.
                            ProfilesRead++;
                            tmpGalaxy_Profile = new GalaxyProfile(); // temp object to read xml file into
                            // Errors from this ReadXml are not caught in this method and pass to
                            // the caller.
                            tmpGalaxy_Profile.ReadXml(ConfigFile, System.Data.XmlReadMode.IgnoreSchema);
                            if (tmpGalaxy_Profile.Fields.Rows.Count > 0)
                            {
                                // A blank ProfileName in the first row starts the repair below,
                                // which names the profile after its folder and saves the file.
                                if (tmpGalaxy_Profile.Fields[0].ProfileName.Trim().Length == 0)
                                {
                                    // This is only for pre-3.9.7, we didn't have a ProfileName element before, now we do so populate it with the safename 
                                    if (tmpGalaxy_Profile.Fields.Count > 1)
                                    {
                                        // With several rows, the first row with a non-blank
                                        // ProfileName is used. For example, rows named '', '' and
                                        // 'Shop' pick index 2. If every row is blank, the index is
                                        // clamped to the last row, which is then named after its
                                        // folder.
                                        int indexCounter = 0;
                                        while (indexCounter < tmpGalaxy_Profile.Fields.Count && tmpGalaxy_Profile.Fields[indexCounter].ProfileName.Trim().Length == 0)
                                        {
                                            indexCounter++;
                                        }
                                        if (indexCounter == tmpGalaxy_Profile.Fields.Count)
                                            indexCounter = tmpGalaxy_Profile.Fields.Count - 1;

                                        if (tmpGalaxy_Profile.Fields[indexCounter].ProfileName.Trim().Length == 0)
                                        {
                                            // The safe name is the folder part of the path with
                                            // the Profiles prefix removed, so ...\Profiles\Profile
                                            // 004\Settings.xml gives Profile 004.
                                            tmpGalaxy_Profile.Fields[indexCounter].ProfileSafeName = Path.GetDirectoryName(ConfigFile).Replace(AppDataDirectory + @"\Profiles\", "");
                                            tmpGalaxy_Profile.Fields[indexCounter].ProfileName = tmpGalaxy_Profile.Fields[indexCounter].ProfileSafeName;
                                        }

                                        // Clone copies the DataSet's structure without its rows.
                                        // Importing the chosen row leaves a single-row profile,
                                        // which overwrites Settings.xml and is read again, so
                                        // Fields[0] below is that row.
                                        GalaxyProfile EXTRA_Galaxy_Profile = (GalaxyProfile)tmpGalaxy_Profile.Clone();
                                        EXTRA_Galaxy_Profile.Fields.ImportRow(tmpGalaxy_Profile.Fields[indexCounter]);  // Copy it to the first element of array

                                        EXTRA_Galaxy_Profile.WriteXml(ConfigFile, System.Data.XmlWriteMode.IgnoreSchema);

                                        tmpGalaxy_Profile = new GalaxyProfile(); // create a fresh object to read the saved xml file into
                                        tmpGalaxy_Profile.ReadXml(ConfigFile, System.Data.XmlReadMode.IgnoreSchema);
                                    }
                                    else
                                    {
                                        // With a single blank row, that row is named after its
                                        // folder and saved in place.
                                        tmpGalaxy_Profile.Fields[0].ProfileSafeName = Path.GetDirectoryName(ConfigFile).Replace(AppDataDirectory + @"\Profiles\", "");
                                        tmpGalaxy_Profile.Fields[0].ProfileName = tmpGalaxy_Profile.Fields[0].ProfileSafeName;
                                        tmpGalaxy_Profile.WriteXml(ConfigFile, System.Data.XmlWriteMode.IgnoreSchema);
                                    }
                                }

                                // The entry pairs the display name with the folder name. The
                                // folder name is what DeleteProfile and LoadGalaxyProfile take.
                                ProfilesCollection.Add(new GsProfile(tmpGalaxy_Profile.Fields[0].ProfileName, tmpGalaxy_Profile.Fields[0].ProfileSafeName));
                            }
                        }
                    }
                }

                // ProfileName is the property the combo boxes show for each GsProfile.
                ProfileCB.DisplayMember = "ProfileName";
                ProfileCB2.DisplayMember = ProfileCB.DisplayMember;
            
        } // PopulateProfileComboBox

        /// <summary>
        /// Returns the first Profile nnn name whose folder is missing, or exists with no files and
        /// no subfolders, so an emptied folder is reused. It returns an empty string when all 999
        /// are taken. No folder is created here, so two calls in a row return the same name.
        /// </summary>
        private String CreateProfileSafeName()
        {
            String PossibleSafeName;
            for (int i = 1; i < 1000; i++)
            {
                PossibleSafeName = AppDataDirectory + @"\Profiles\Profile " + i.ToString("d3");
                if (!Directory.Exists(PossibleSafeName))
                {
                    return "Profile " + i.ToString("d3");
                }
                else
                {
                    string _sDir = PossibleSafeName + @"\";
                    // Reached only for a folder that exists, so listing its contents is not
                    // attempted for a missing path.
                    string[] dirs = Directory.GetDirectories(_sDir);
                    string[] files = Directory.GetFiles(_sDir);
                    if (dirs.Length == 0 && files.Length == 0)
                        return "Profile " + i.ToString("d3");
                }
            }

            return "";
        }

        /// <summary>
        /// Unlike CreateProfileSafeName, any existing folder counts as taken, even an empty one.
        /// Returns an empty string when Data Map 001 to 999 all exist.
        /// </summary>
        private static string CreateDataMapSafeName()
        {
            for (int i = 1; i < 1000; i++)
            {
                if (!Directory.Exists(AppDataDirectory + "\\Source Data Maps\\Data Map " + i.ToString("d3")))
                {
                    return "Data Map " + i.ToString("d3");
                }
            }
            return "";
        }

        /// <summary>
        /// Uses the same Data Map nnn pattern as source maps, but under a different root, so the
        /// two numberings do not depend on each other.
        /// </summary>
        private static string CreatePostBackDataMapSafeName()
        {
            for (int i = 1; i < 1000; i++)
            {
                if (!Directory.Exists(AppDataDirectory + "\\Post-Back Data Maps\\Data Map " + i.ToString("d3")))
                {
                    return "Data Map " + i.ToString("d3");
                }
            }
            return "";
        }

        /// <summary>
        /// Appends a trailing backslash if missing, then returns the first unused file name in the
        /// pattern Mail Class Code nnn.xml (not a full path). Returns an empty string when all 999
        /// exist.
        /// </summary>
        private static string CreateMailClassCodeSafeName(string rootDir)
        {
            if (!rootDir.EndsWith("\\"))
                rootDir += "\\";

            for (int i = 1; i < 1000; i++)
            {
                if (!File.Exists(rootDir + "Mail Class Code " + i.ToString("d3") + ".xml"))
                {
                    return "Mail Class Code " + i.ToString("d3") + ".xml";
                }
            }
            return "";
        }

        /// <summary>
        /// Same search as CreateMailClassCodeSafeName, using the pattern Reminder nnn.xml.
        /// </summary>
        public static string CreateReminderSafeName(string rootDir)
        {
            if (!rootDir.EndsWith(@"\"))
                rootDir += @"\";

            for (int i = 1; i < 1000; i++)
            {
                if (!File.Exists(rootDir + "Reminder " + i.ToString("d3") + ".xml"))
                {
                    return "Reminder " + i.ToString("d3") + ".xml";
                }
            }
            return "";
        }
        
        /// <summary>
        /// Same search, using the pattern Package Size nnn.xml.
        /// </summary>
        public static string CreateSavedPackageSizeName(string rootDir)
        {
            if (!rootDir.EndsWith("\\"))
                rootDir += "\\";

            for (int i = 1; i < 1000; i++)
            {
                if (!File.Exists(rootDir + "Package Size " + i.ToString("d3") + ".xml"))
                {
                    return "Package Size " + i.ToString("d3") + ".xml";
                }
            }
            return "";
        }
        
        /// <summary>
        /// Returns CurrentProfileName from the global settings file. As a side effect it also loads
        /// ClientNotificationMessageID, CountryListingFileVersion and PostageLogRetentionDays from
        /// the same row, so those fields are set only when this method finds a row.
        /// </summary>
        private string GetActiveGalaxyProfileName()
        {
            String ConfigFile = AppDataDirectory + "\\Settings.xml";
            FileInfo fi = new FileInfo(ConfigFile);
            if (fi.Exists)
            {
                GalaxySettings _Galaxy_Settings = new GalaxySettings();
                try
                {
                    _Galaxy_Settings.ReadXml(ConfigFile, System.Data.XmlReadMode.IgnoreSchema);
                }
                catch
                {
                    // Settings1.xml is used when Settings.xml exists but cannot be read, and
                    // bAltXMLSetting records that. An error from this second read is not caught
                    // here and passes to the caller.
                    bAltXMLSetting = true;
                    ConfigFile = AppDataDirectory + "\\Settings1.xml";
                    _Galaxy_Settings.ReadXml(ConfigFile, System.Data.XmlReadMode.IgnoreSchema);
                }
                if (_Galaxy_Settings.Fields.Rows.Count > 0)
                {
                    GalaxySettings.FieldsRow _Fields = _Galaxy_Settings.Fields[0];
                    ClientNotificationMessageID = _Fields.LastClientNotificationMessageID;
                    CountryListingFileVersion = _Fields.CountryListingFileVersion;
                    PostageLogRetentionDays = _Fields.PostageLogRetentionDays;

                    return _Fields.CurrentProfileName;
                }
            }
            else
            {
                // When Settings.xml is missing, Settings1.xml is tried instead. Read errors on
                // this path are ignored and the row count decides the result, and bAltXMLSetting
                // is not set.
                ConfigFile = AppDataDirectory + "\\Settings1.xml";
                FileInfo fi2 = new FileInfo(ConfigFile);
                if (fi2.Exists)
                {
                    GalaxySettings _Galaxy_Settings = new GalaxySettings();
                    try
                    {
                        _Galaxy_Settings.ReadXml(ConfigFile, System.Data.XmlReadMode.IgnoreSchema);
                    }
                    catch
                    {
                    }

                    if (_Galaxy_Settings.Fields.Rows.Count > 0)
                    {
                        GalaxySettings.FieldsRow _Fields = _Galaxy_Settings.Fields[0];
                        ClientNotificationMessageID = _Fields.LastClientNotificationMessageID;
                        CountryListingFileVersion = _Fields.CountryListingFileVersion;
                        PostageLogRetentionDays = _Fields.PostageLogRetentionDays;

                        return _Fields.CurrentProfileName;
                    }

                }
            }
            // An empty name means neither file gave a row.
            return "";
        }

        /// <summary>
        /// Like the getters that follow, this reads Settings.xml again on each call, with no
        /// fallback file and no handling of read errors. It returns the first row's field, or the
        /// default below when the file is missing or has no rows.
        /// </summary>
        private string GetAmazonRedactStartDate()
        {
            String ConfigFile = AppDataDirectory + "\\Settings.xml";
            FileInfo fi = new FileInfo(ConfigFile);
            if (fi.Exists)
            {
                GalaxySettings _Galaxy_Settings = new GalaxySettings();
                _Galaxy_Settings.ReadXml(ConfigFile, System.Data.XmlReadMode.IgnoreSchema);

                if (_Galaxy_Settings.Fields.Rows.Count > 0)
                {
                    GalaxySettings.FieldsRow _Fields = _Galaxy_Settings.Fields[0];
                    return _Fields.AmazonRedactStartDate;
                }

            }
            return "";
        }

        /// <summary>
        /// Returns an empty printer name when the settings give none.
        /// </summary>
        private string GetActiveGalaxyLabelPrinter()
        {
            String ConfigFile = AppDataDirectory + "\\Settings.xml";
            FileInfo fi = new FileInfo(ConfigFile);
            if (fi.Exists)
            {
                GalaxySettings _Galaxy_Settings = new GalaxySettings();
                _Galaxy_Settings.ReadXml(ConfigFile, System.Data.XmlReadMode.IgnoreSchema);
                if (_Galaxy_Settings.Fields.Rows.Count > 0)
                {
                    GalaxySettings.FieldsRow _Fields = _Galaxy_Settings.Fields[0];
                    return _Fields.LabelPrinter;
                }

            }
            return "";
        }

        private string GetActiveGalaxySheetPrinter()
        {
            String ConfigFile = AppDataDirectory + "\\Settings.xml";
            FileInfo fi = new FileInfo(ConfigFile);
            if (fi.Exists)
            {
                GalaxySettings _Galaxy_Settings = new GalaxySettings();
                _Galaxy_Settings.ReadXml(ConfigFile, System.Data.XmlReadMode.IgnoreSchema);
                if (_Galaxy_Settings.Fields.Rows.Count > 0)
                {
                    GalaxySettings.FieldsRow _Fields = _Galaxy_Settings.Fields[0];
                    return _Fields.SheetPrinter;
                }

            }
            return "";
        }

        /// <summary>
        /// Returns 0 when there is no settings file or row.
        /// </summary>
        private System.Int32 GetLastClientNotificationMessageID()
        {
            String ConfigFile = AppDataDirectory + "\\Settings.xml";
            FileInfo fi = new FileInfo(ConfigFile);
            if (fi.Exists)
            {
                GalaxySettings _Galaxy_Settings = new GalaxySettings();
                _Galaxy_Settings.ReadXml(ConfigFile, System.Data.XmlReadMode.IgnoreSchema);
                if (_Galaxy_Settings.Fields.Rows.Count > 0)
                {
                    GalaxySettings.FieldsRow _Fields = _Galaxy_Settings.Fields[0];
                    return _Fields.LastClientNotificationMessageID;
                }
            }
            return 0; // Return 0 for first run;
        }

        private string GetLastIntlZoneChartFileVersion()
        {
            String ConfigFile = AppDataDirectory + "\\Settings.xml";
            FileInfo fi = new FileInfo(ConfigFile);
            if (fi.Exists)
            {
                GalaxySettings _Galaxy_Settings = new GalaxySettings();
                _Galaxy_Settings.ReadXml(ConfigFile, System.Data.XmlReadMode.IgnoreSchema);
                if (_Galaxy_Settings.Fields.Rows.Count > 0)
                {
                    GalaxySettings.FieldsRow _Fields = _Galaxy_Settings.Fields[0];
                    // Padded on the right with zeros to eight characters, so 123 becomes 12300000.
                    // Values of eight or more characters are left as they are. The default of
                    // eight zeros has the same width.
                    return ((String)_Fields.IntlZoneChartFileVersion).PadRight(8,'0');
                }
            }
            return "00000000"; // Return 0 for first run;
        }

        /// <summary>
        /// Returns false when there is no settings file or row.
        /// </summary>
        private Boolean GetJan2016CountryFileResetDone()
        {
            String ConfigFile = AppDataDirectory + "\\Settings.xml";
            FileInfo fi = new FileInfo(ConfigFile);
            if (fi.Exists)
            {
                GalaxySettings _Galaxy_Settings = new GalaxySettings();
                _Galaxy_Settings.ReadXml(ConfigFile, System.Data.XmlReadMode.IgnoreSchema);
                if (_Galaxy_Settings.Fields.Rows.Count > 0)
                {
                    GalaxySettings.FieldsRow _Fields = _Galaxy_Settings.Fields[0];
                    return _Fields.Jan2016CountryFileResetDone;
                }
            }
            return false; // Return false for first run;
        }

        /// <summary>
        /// A true value is kept in CanadaReturnsReminderDismissed, so once it is true the file is
        /// no longer read. While it is false, each call reads Settings.xml again.
        /// </summary>
        private Boolean GetCanadaReturnsReminderDismissed()
        {
            if (CanadaReturnsReminderDismissed)
                return CanadaReturnsReminderDismissed;

            String ConfigFile = Path.Combine(AppDataDirectory, "Settings.xml");
            FileInfo fi = new FileInfo(ConfigFile);
            if (fi.Exists)
            {
                GalaxySettings _Galaxy_Settings = new GalaxySettings();
                _Galaxy_Settings.ReadXml(ConfigFile, System.Data.XmlReadMode.IgnoreSchema);
                if (_Galaxy_Settings.Fields.Rows.Count > 0)
                {
                    GalaxySettings.FieldsRow _Fields = _Galaxy_Settings.Fields[0];
                    CanadaReturnsReminderDismissed = _Fields.CanadaReturnsReminderDismissed;
                    return _Fields.CanadaReturnsReminderDismissed;
                }
            }
            return false; 
        }

        /// <summary>
        /// Same caching as the Canada reminder: only a true value stops later file reads.
        /// </summary>
        private Boolean GetWebstoreFeatureReminderDismissed()
        {
            if (WebstoreFeatureReminderDismissed)
                return WebstoreFeatureReminderDismissed;

            String ConfigFile = Path.Combine(AppDataDirectory, "Settings.xml");
            FileInfo fi = new FileInfo(ConfigFile);
            if (fi.Exists)
            {
                GalaxySettings _Galaxy_Settings = new GalaxySettings();
                _Galaxy_Settings.ReadXml(ConfigFile, System.Data.XmlReadMode.IgnoreSchema);
                if (_Galaxy_Settings.Fields.Rows.Count > 0)
                {
                    GalaxySettings.FieldsRow _Fields = _Galaxy_Settings.Fields[0];
                    WebstoreFeatureReminderDismissed = _Fields.WebstoreFeatureReminderDismissed;
                    return _Fields.WebstoreFeatureReminderDismissed;
                }
            }
            return false;
        }

        /// <summary>
        /// Same caching: only a true value stops later file reads.
        /// </summary>
        private Boolean GetJan2020ReminderDismissed()
        {
            if (Jan2020ReminderDismissed)
                return Jan2020ReminderDismissed;

            String ConfigFile = Path.Combine(AppDataDirectory, "Settings.xml");
            FileInfo fi = new FileInfo(ConfigFile);
            if (fi.Exists)
            {
                GalaxySettings _Galaxy_Settings = new GalaxySettings();
                _Galaxy_Settings.ReadXml(ConfigFile, System.Data.XmlReadMode.IgnoreSchema);
                if (_Galaxy_Settings.Fields.Rows.Count > 0)
                {
                    GalaxySettings.FieldsRow _Fields = _Galaxy_Settings.Fields[0];
                    Jan2020ReminderDismissed = _Fields.Jan2020ReminderDismissed;
                    return _Fields.Jan2020ReminderDismissed;
                }
            }
            return false;
        }

        /// <summary>
        /// These three flags come from the first settings row. With no file or no row, each returns
        /// false.
        /// </summary>
        private Boolean GetPostageLogAcctBalanceUpdateStatus()
        {
            String ConfigFile = AppDataDirectory + "\\Settings.xml";
            FileInfo fi = new FileInfo(ConfigFile);
            if (fi.Exists)
            {
                GalaxySettings _Galaxy_Settings = new GalaxySettings();
                _Galaxy_Settings.ReadXml(ConfigFile, System.Data.XmlReadMode.IgnoreSchema);
                if (_Galaxy_Settings.Fields.Rows.Count > 0)
                {
                    GalaxySettings.FieldsRow _Fields = _Galaxy_Settings.Fields[0];
                    return _Fields.PostageLogAcctBalanceColumnUpdated;
                }
            }
            return false; // Return false for first run or settings file not exists;
        }

        private Boolean GetPostageLogReturnLabelTypeUpdateStatus()
        {
            String ConfigFile = AppDataDirectory + "\\Settings.xml";
            FileInfo fi = new FileInfo(ConfigFile);
            if (fi.Exists)
            {
                GalaxySettings _Galaxy_Settings = new GalaxySettings();
                _Galaxy_Settings.ReadXml(ConfigFile, System.Data.XmlReadMode.IgnoreSchema);
                if (_Galaxy_Settings.Fields.Rows.Count > 0)
                {
                    GalaxySettings.FieldsRow _Fields = _Galaxy_Settings.Fields[0];
                    return _Fields.PostageLogReturnLabelTypeColumnUpdated;
                }
            }
            return false; // Return false for first run or settings file not exists;
        }

        private Boolean GetPostageLogCodAmountUpdateStatus()
        {
            String ConfigFile = AppDataDirectory + "\\Settings.xml";
            FileInfo fi = new FileInfo(ConfigFile);
            if (fi.Exists)
            {
                GalaxySettings _Galaxy_Settings = new GalaxySettings();
                _Galaxy_Settings.ReadXml(ConfigFile, System.Data.XmlReadMode.IgnoreSchema);
                if (_Galaxy_Settings.Fields.Rows.Count > 0)
                {
                    GalaxySettings.FieldsRow _Fields = _Galaxy_Settings.Fields[0];
                    return _Fields.PostageLogCodAmountColumnUpdated;
                }
            }
            return false; // Return false for first run or settings file not exists;
        }

        /// <summary>
        /// Fills location and formsize from the saved settings. When the file or row is missing,
        /// both ref arguments are left untouched, so the caller's starting values act as defaults.
        /// The saved values are copied without any check against the screen.
        /// </summary>
        private void GetStartPositionAndSize(ref Point location, ref Size formsize)
        {
            String ConfigFile = AppDataDirectory + "\\Settings.xml";
            FileInfo fi = new FileInfo(ConfigFile);
            if (fi.Exists)
            {
                GalaxySettings _Galaxy_Settings = new GalaxySettings();
                _Galaxy_Settings.ReadXml(ConfigFile, System.Data.XmlReadMode.IgnoreSchema);
                if (_Galaxy_Settings.Fields.Rows.Count > 0)
                {
                    GalaxySettings.FieldsRow _Fields = _Galaxy_Settings.Fields[0];
                    location.X = _Fields.StartPositionX;
                    location.Y = _Fields.StartPositionY;
                    formsize.Width = _Fields.StartFormWidth;
                    formsize.Height = _Fields.StartFormHeight;
                }
            }
        }

        // Simply delete a profile folder
        private void DeleteProfile(String ProfileSafeName)
        {
            try
            {
                // Deletes the profile folder and everything in it. The path is built directly from
                // the safe name. Every exception, including a missing folder, is swallowed, so the
                // caller gets no sign of failure.
                String ConfigFile = AppDataDirectory + @"\Profiles\" + ProfileSafeName + @"\";
                Directory.Delete(ConfigFile, true);
            }
            catch (Exception)
            { }
        }
        #endregion

        #region "Galaxy Profile Load/Save Routines"
        // Loads the Profile designated by the paramater into the Galaxy_Profle datastructure
        // Fills the paramater structure with the data (in case there's a problem reading first, and we need 
        // to create/save a default file.
        // Returns:  true: successel read
        // false: config file doesn't exist
        private Boolean LoadGalaxyProfile(String ProfileSafeName)
        {
            // Fields is cleared first so the file's rows are read into an empty table and
            // Fields[0] is the file's first row. ActiveProfile points to a row of Galaxy_Profile
            // on every path out of this method.
            String ConfigFile = AppDataDirectory + @"\Profiles\" + ProfileSafeName + @"\Settings.xml";
            Galaxy_Profile.Fields.Clear();
            FileInfo fi = new FileInfo(ConfigFile);
            if (fi.Exists)
            {
                try
                {
                    Galaxy_Profile.ReadXml(ConfigFile, System.Data.XmlReadMode.IgnoreSchema);
                }
                catch (Exception ex)
                {
                    ActiveProfile = Galaxy_Profile.Fields.NewFieldsRow();
                    Galaxy_Profile.Fields.AddFieldsRow(ActiveProfile);
                    // The cursor is reset before the modal error box is shown.
                    Cursor.Current = Cursors.Default;
                    SLK.Utilities.DetailMessageBox MyErrMsgBox = new SLK.Utilities.DetailMessageBox(AppTitle + " could not read the settings for this profile.", ex.ToString(), AppTitle);
                    MyErrMsgBox.Owner = this;
                    MyErrMsgBox.ShowDialog();
                }

                // After a failed read, a new blank row was added above, so this branch still runs
                // and returns true. It uses Fields[0], which is that new row unless the failed
                // read left rows behind.
                if (Galaxy_Profile.Fields.Rows.Count > 0)
                {
                    ActiveProfile = Galaxy_Profile.Fields[0];
                    ActiveProfileFixNulls();
                    // The safe name is set from the argument, so it matches the folder whatever
                    // the file held.
                    ActiveProfile.ProfileSafeName = ProfileSafeName;
                    return true;
                }
                else
                {
                    // If the file read returns zero rows (say upon a read error), there are no defaults filled in, 
                    // so I need to it back out to get some of the base elements filled in before replacing it.
                    ActiveProfile = Galaxy_Profile.Fields.NewFieldsRow();
                    Galaxy_Profile.Fields.AddFieldsRow(ActiveProfile);
                }
            }
            else
            {
                // If the file doesn't exist, there are no defaults filled in, so I need to it back out to get 
                // some of the base elements filled in before replacing it.
                ActiveProfile = Galaxy_Profile.Fields.NewFieldsRow();
                Galaxy_Profile.Fields.AddFieldsRow(ActiveProfile);
            }

            // False is returned only when the file is missing, or was read without error but gave
            // no rows. ActiveProfile is then a fresh row with ProfileSafeName not set here.
            return false;
        }
        #endregion  // "Galaxy Profile Load/Save Routines"
    }
}
