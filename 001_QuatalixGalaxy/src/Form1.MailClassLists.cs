/*
 * Builds lists of selectable mail classes by appending MailClass objects to a collection the
 * caller passes in, for two cases: domestic consolidator services, and international services for
 * one destination country. Both methods read shared static state, namely ActiveProfile's bShow
 * flags, OutboundAccount and AppMode, and the international one also reads orderLookUpRecord, so
 * those must be set before either is called. Neither method clears the collection, so entries are
 * added after whatever the caller already put there. The order of the if blocks fixes the order of
 * the entries. Domestic entries come from the account's consolidator service list matched by
 * service code, or otherwise from a fixed set gated only by profile flags; international entries
 * are gated by per-country availability, profile flags, app mode and IsAllowedMailClass.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Windows.Forms;
using Quatalix.Galaxy.AccountInformationService;
using TalleRel.Common;
using Xceed.Grid;
using Xceed.Grid.Editors;
using DataColumn=System.Data.DataColumn;
using TextBox=System.Windows.Forms.TextBox;

namespace Quatalix.Galaxy
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Appends domestic consolidator mail classes to the collection, stamping each with
        /// rateDate and country. The first branch builds one entry per enabled profile flag whose
        /// service code appears in the account's consolidator services. The else branch builds a
        /// fixed set of classes from flags alone. OutboundAccount.DomesticConsolidatorInfo is read
        /// without a null check, so callers must have it set.
        /// </summary>
        public static void LoadDomesticConsolidator_MCList(MailClasses_ObjectCollection collection, DateTime rateDate, string country)
        {
            // The first branch needs both the type string to match and a service list to be
            // present. A matching type with a null ConsolidatorServices falls through to the
            // generic else branch rather than producing no entries.
            if (OutboundAccount.DomesticConsolidatorInfo.ConsolidatorType != null && OutboundAccount.DomesticConsolidatorInfo.ConsolidatorType == "DHL" && OutboundAccount.DomesticConsolidatorInfo.ConsolidatorServices != null)
            {
                // Each flag block below follows the same pattern. If the profile flag is on, the
                // service list is scanned for one exact, case-sensitive ServiceCode. If that code
                // is absent, nothing is added even though the flag is on, so the list shows only
                // services the account actually has.
                if (ActiveProfile.bShowConsolidator_DHLGMSMFIRSTCLASSPARCELS)
                {
                    // The scan runs in list order, but the entry's position in the collection
                    // comes from the order of these flag blocks, not from where the service sits
                    // in ConsolidatorServices.
                    foreach (ConsolidatorService svc in OutboundAccount.DomesticConsolidatorInfo.ConsolidatorServices)
                    {
                        if (svc.ServiceCode == "DHLGMSMFIRSTCLASSPARCELS")
                        {
                            // The MailService enum value comes from this block, while the visible
                            // Description is taken from the account's service record. Renaming the
                            // service on the account changes the label without changing which
                            // service is built.
                            MailClass MC_MailService_DHLFCP = new MailClass(MailService.DHLGMSMFIRSTCLASSPARCELS, rateDate, country);
                            MC_MailService_DHLFCP.Description = svc.Service;
                            MC_MailService_DHLFCP.ConsolidatorServiceCode = svc.ServiceCode;
                            collection.Add(MC_MailService_DHLFCP);
                            // The break stops at the first match, so a service code listed twice
                            // on the account still yields only one entry per flag.
                            break;
                        }
                    }
                }
                // This block follows the same match-and-break pattern as the one above, with its
                // own flag, code and MailService value.
                if (ActiveProfile.bShowConsolidator_DHLGMSMFIRSTCLASSPRODUCT)
                {
                    foreach (ConsolidatorService svc in OutboundAccount.DomesticConsolidatorInfo.ConsolidatorServices)
                    {
                        if (svc.ServiceCode == "DHLGMSMFIRSTCLASSPRODUCT")
                        {
                            MailClass MC_MailService_DHLFCPR = new MailClass(MailService.DHLGMSMFIRSTCLASSPRODUCT, rateDate, country);
                            MC_MailService_DHLFCPR.Description = svc.Service;
                            MC_MailService_DHLFCPR.ConsolidatorServiceCode = svc.ServiceCode;
                            collection.Add(MC_MailService_DHLFCPR);
                            break;
                        }
                    }
                }
                if (ActiveProfile.bShowConsolidator_DHLGMSMPRIORITYMAIL)
                {
                    foreach (ConsolidatorService svc in OutboundAccount.DomesticConsolidatorInfo.ConsolidatorServices)
                    {
                        if (svc.ServiceCode == "DHLGMSMPRIORITYMAIL")
                        {
                            MailClass MC_MailService_DHLPM = new MailClass(MailService.DHLGMSMPRIORITYMAIL, rateDate, country);
                            MC_MailService_DHLPM.Description = svc.Service;
                            MC_MailService_DHLPM.ConsolidatorServiceCode = svc.ServiceCode;
                            collection.Add(MC_MailService_DHLPM);
                            break;
                        }
                    }
                }
                if (ActiveProfile.bShowConsolidator_DHLGMSMPARCELSGROUND)
                {
                    foreach (ConsolidatorService svc in OutboundAccount.DomesticConsolidatorInfo.ConsolidatorServices)
                    {
                        if (svc.ServiceCode == "DHLGMSMPARCELSGROUND")
                        {
                            MailClass MC_MailService_DHLGMSMPARCELSGROUND = new MailClass(MailService.DHLGMSMPARCELSGROUND, rateDate, country);
                            MC_MailService_DHLGMSMPARCELSGROUND.Description = svc.Service;
                            MC_MailService_DHLGMSMPARCELSGROUND.ConsolidatorServiceCode = svc.ServiceCode;
                            collection.Add(MC_MailService_DHLGMSMPARCELSGROUND);
                            break;
                        }
                    }
                }
                // The Irregular variant matches the same service code as the plain ground block
                // above but builds a different MailService value. One account service can
                // therefore produce two entries. For example, with both ground flags on and a
                // single ground service whose Service is "Ground", the collection gets "Ground"
                // and then "Ground (Irregular)", both carrying the same ConsolidatorServiceCode.
                if (ActiveProfile.bShowConsolidator_DHLGMSMPARCELSGROUND_Irregular)
                {
                    foreach (ConsolidatorService svc in OutboundAccount.DomesticConsolidatorInfo.ConsolidatorServices)
                    {
                        if (svc.ServiceCode == "DHLGMSMPARCELSGROUND")
                        {
                            MailClass MC_MailService_DHLGMSMPARCELSGROUND_Irreg = new MailClass(MailService.DHLGMSMPARCELSGROUND_Irregular, rateDate, country);
                            // The suffix is the only thing in the description that tells the
                            // Irregular entry apart from its plain twin, since both share
                            // svc.Service and the service code.
                            MC_MailService_DHLGMSMPARCELSGROUND_Irreg.Description = svc.Service + " (Irregular)";
                            MC_MailService_DHLGMSMPARCELSGROUND_Irreg.ConsolidatorServiceCode = svc.ServiceCode;
                            collection.Add(MC_MailService_DHLGMSMPARCELSGROUND_Irreg);
                            break;
                        }
                    }
                }
                if (ActiveProfile.bShowConsolidator_DHLGMSMPARCELSEXPEDITED)
                {
                    foreach (ConsolidatorService svc in OutboundAccount.DomesticConsolidatorInfo.ConsolidatorServices)
                    {
                        if (svc.ServiceCode == "DHLGMSMPARCELSEXPEDITED")
                        {
                            MailClass MC_MailService_DHLGMSMPARCELSEXPEDITED = new MailClass(MailService.DHLGMSMPARCELSEXPEDITED, rateDate, country);
                            MC_MailService_DHLGMSMPARCELSEXPEDITED.Description = svc.Service;
                            MC_MailService_DHLGMSMPARCELSEXPEDITED.ConsolidatorServiceCode = svc.ServiceCode;
                            collection.Add(MC_MailService_DHLGMSMPARCELSEXPEDITED);
                            break;
                        }
                    }
                }
                // This block pairs with the expedited block above in the same way as the ground
                // pair: same code, separate flag, separate MailService value and an " (Irregular)"
                // label.
                if (ActiveProfile.bShowConsolidator_DHLGMSMPARCELSEXPEDITED_Irregular)
                {
                    foreach (ConsolidatorService svc in OutboundAccount.DomesticConsolidatorInfo.ConsolidatorServices)
                    {
                        if (svc.ServiceCode == "DHLGMSMPARCELSEXPEDITED")
                        {
                            MailClass MC_MailService_DHLGMSMPARCELSEXPEDITED_Irreg = new MailClass(MailService.DHLGMSMPARCELSEXPEDITED_Irregular, rateDate, country);
                            MC_MailService_DHLGMSMPARCELSEXPEDITED_Irreg.Description = svc.Service + " (Irregular)";
                            MC_MailService_DHLGMSMPARCELSEXPEDITED_Irreg.ConsolidatorServiceCode = svc.ServiceCode;
                            collection.Add(MC_MailService_DHLGMSMPARCELSEXPEDITED_Irreg);
                            break;
                        }
                    }
                }
                // The remaining blocks, up to the end of this branch, are plain one-to-one
                // mappings: one flag, one service code, one MailService value, no suffix.
                if (ActiveProfile.bShowConsolidator_DHLGMSMMEDIAMAILGROUND)
                {
                    foreach (ConsolidatorService svc in OutboundAccount.DomesticConsolidatorInfo.ConsolidatorServices)
                    {
                        if (svc.ServiceCode == "DHLGMSMMEDIAMAILGROUND")
                        {
                            MailClass MC_MailService_DHLGMSMMEDIAMAILGROUND = new MailClass(MailService.DHLGMSMMEDIAMAILGROUND, rateDate, country);
                            MC_MailService_DHLGMSMMEDIAMAILGROUND.Description = svc.Service;
                            MC_MailService_DHLGMSMMEDIAMAILGROUND.ConsolidatorServiceCode = svc.ServiceCode;
                            collection.Add(MC_MailService_DHLGMSMMEDIAMAILGROUND);
                            break;
                        }
                    }
                }
                if (ActiveProfile.bShowConsolidator_DHLGMSMCATALOGBPMGROUND)
                {
                    foreach (ConsolidatorService svc in OutboundAccount.DomesticConsolidatorInfo.ConsolidatorServices)
                    {
                        if (svc.ServiceCode == "DHLGMSMCATALOGBPMGROUND")
                        {
                            MailClass MC_MailService_DHLGMSMCATALOGBPMGROUND = new MailClass(MailService.DHLGMSMCATALOGBPMGROUND, rateDate, country);
                            MC_MailService_DHLGMSMCATALOGBPMGROUND.Description = svc.Service;
                            MC_MailService_DHLGMSMCATALOGBPMGROUND.ConsolidatorServiceCode = svc.ServiceCode;
                            collection.Add(MC_MailService_DHLGMSMCATALOGBPMGROUND);
                            break;
                        }
                    }
                }
                if (ActiveProfile.bShowConsolidator_DHLGMSMCATALOGBPMEXPEDITED)
                {
                    foreach (ConsolidatorService svc in OutboundAccount.DomesticConsolidatorInfo.ConsolidatorServices)
                    {
                        if (svc.ServiceCode == "DHLGMSMCATALOGBPMEXPEDITED")
                        {
                            MailClass MC_MailService_DHLGMSMCATALOGBPMEXPEDITED = new MailClass(MailService.DHLGMSMCATALOGBPMEXPEDITED, rateDate, country);
                            MC_MailService_DHLGMSMCATALOGBPMEXPEDITED.Description = svc.Service;
                            MC_MailService_DHLGMSMCATALOGBPMEXPEDITED.ConsolidatorServiceCode = svc.ServiceCode;
                            collection.Add(MC_MailService_DHLGMSMCATALOGBPMEXPEDITED);
                            break;
                        }
                    }
                }
                if (ActiveProfile.bShowConsolidator_DHLGMSMMARKETINGPARCELGROUND)
                {
                    foreach (ConsolidatorService svc in OutboundAccount.DomesticConsolidatorInfo.ConsolidatorServices)
                    {
                        if (svc.ServiceCode == "DHLGMSMMARKETINGPARCELGROUND")
                        {
                            MailClass MC_MailService_DHLGMSMMARKETINGPARCELGROUND = new MailClass(MailService.DHLGMSMMARKETINGPARCELGROUND, rateDate, country);
                            MC_MailService_DHLGMSMMARKETINGPARCELGROUND.Description = svc.Service;
                            MC_MailService_DHLGMSMMARKETINGPARCELGROUND.ConsolidatorServiceCode = svc.ServiceCode;
                            collection.Add(MC_MailService_DHLGMSMMARKETINGPARCELGROUND);
                            break;
                        }
                    }
                }
                if (ActiveProfile.bShowConsolidator_DHLGMSMMARKETINGPARCELEXPEDITED)
                {
                    foreach (ConsolidatorService svc in OutboundAccount.DomesticConsolidatorInfo.ConsolidatorServices)
                    {
                        if (svc.ServiceCode == "DHLGMSMMARKETINGPARCELEXPEDITED")
                        {
                            MailClass MC_MailService_DHLGMSMMARKETINGPARCELEXPEDITED = new MailClass(MailService.DHLGMSMMARKETINGPARCELEXPEDITED, rateDate, country);
                            MC_MailService_DHLGMSMMARKETINGPARCELEXPEDITED.Description = svc.Service;
                            MC_MailService_DHLGMSMMARKETINGPARCELEXPEDITED.ConsolidatorServiceCode = svc.ServiceCode;
                            collection.Add(MC_MailService_DHLGMSMMARKETINGPARCELEXPEDITED);
                            break;
                        }
                    }
                }
                if (ActiveProfile.bShowConsolidator_DHLGMSMBPMGROUND)
                {
                    foreach (ConsolidatorService svc in OutboundAccount.DomesticConsolidatorInfo.ConsolidatorServices)
                    {
                        if (svc.ServiceCode == "DHLGMSMBPMGROUND")
                        {
                            MailClass MC_MailService_DHLGMSMBPMGROUND = new MailClass(MailService.DHLGMSMBPMGROUND, rateDate, country);
                            MC_MailService_DHLGMSMBPMGROUND.Description = svc.Service;
                            MC_MailService_DHLGMSMBPMGROUND.ConsolidatorServiceCode = svc.ServiceCode;
                            collection.Add(MC_MailService_DHLGMSMBPMGROUND);
                            break;
                        }
                    }
                }
                if (ActiveProfile.bShowConsolidator_DHLGMSMBPMEXPEDITED)
                {
                    foreach (ConsolidatorService svc in OutboundAccount.DomesticConsolidatorInfo.ConsolidatorServices)
                    {
                        if (svc.ServiceCode == "DHLGMSMBPMEXPEDITED")
                        {
                            MailClass MC_MailService_DHLGMSMBPMEXPEDITED = new MailClass(MailService.DHLGMSMBPMEXPEDITED, rateDate, country);
                            MC_MailService_DHLGMSMBPMEXPEDITED.Description = svc.Service;
                            MC_MailService_DHLGMSMBPMEXPEDITED.ConsolidatorServiceCode = svc.ServiceCode;
                            collection.Add(MC_MailService_DHLGMSMBPMEXPEDITED);
                            break;
                        }
                    }
                }
                // Flag and code names differ from the local variable names in some blocks. The
                // flag and the ServiceCode literal are what decide the match, not the variable
                // name.
                if (ActiveProfile.bShowConsolidator_DHLGMSMPARCELPLUSGROUND)
                {
                    foreach (ConsolidatorService svc in OutboundAccount.DomesticConsolidatorInfo.ConsolidatorServices)
                    {
                        if (svc.ServiceCode == "DHLGMSMPARCELPLUSGROUND")
                        {
                            MailClass MC_MailService_DHLPPG = new MailClass(MailService.DHLGMSMPARCELPLUSGROUND, rateDate, country);
                            MC_MailService_DHLPPG.Description = svc.Service;
                            MC_MailService_DHLPPG.ConsolidatorServiceCode = svc.ServiceCode;
                            collection.Add(MC_MailService_DHLPPG);
                            break;
                        }
                    }
                }
                if (ActiveProfile.bShowConsolidator_DHLGMSMPARCELPLUSEXPEDITED)
                {
                    foreach (ConsolidatorService svc in OutboundAccount.DomesticConsolidatorInfo.ConsolidatorServices)
                    {
                        if (svc.ServiceCode == "DHLGMSMPARCELPLUSEXPEDITED")
                        {
                            MailClass MC_MailService_DHLPPEX = new MailClass(MailService.DHLGMSMPARCELPLUSEXPEDITED, rateDate, country);
                            MC_MailService_DHLPPEX.Description = svc.Service;
                            MC_MailService_DHLPPEX.ConsolidatorServiceCode = svc.ServiceCode;
                            collection.Add(MC_MailService_DHLPPEX);
                            break;
                        }
                    }
                }
            }
            else
            {
                // The generic branch runs for any other consolidator type, or when the service
                // list is null. These entries get no Description or ConsolidatorServiceCode from
                // the account, so they keep whatever the MailClass constructor sets. They are also
                // added without an IsAllowedMailClass check.
                if (ActiveProfile.bShowConsolidator_PARCELSELECT)
                {
                    // The Consolidator_ MailService values are separate from the ones in the first
                    // branch, so the two branches never produce the same enum value.
                    MailClass MC_MailService_PARCELSELECT = new MailClass(MailService.Consolidator_PARCELSELECT, rateDate, country);
                    collection.Add(MC_MailService_PARCELSELECT);
                }
                // This block uses a MailService value without the Consolidator_ prefix, unlike its
                // neighbours, but is still gated only by its consolidator profile flag.
                if (ActiveProfile.bShowConsolidator_STANDARDMAILMARKETING)
                {
                    MailClass MC_MailService_STANDARDMAILMARKETING = new MailClass(MailService.STANDARDMAILMARKETING, rateDate, country);
                    collection.Add(MC_MailService_STANDARDMAILMARKETING);
                }
                // Library mail, media mail and bound printed matter each need only their own flag
                // here. With every flag off, this branch adds nothing and the collection is left
                // unchanged.
                if (ActiveProfile.bShowConsolidator_LIBRARYMAIL)
                {
                    MailClass mcLibraryMail = new MailClass(MailService.Consolidator_LIBRARYMAIL, rateDate, country);
                    collection.Add(mcLibraryMail);
                }
                if (ActiveProfile.bShowConsolidator_MEDIAMAIL)
                {
                    MailClass mcMediaMail = new MailClass(MailService.Consolidator_MEDIAMAIL, rateDate, country);
                    collection.Add(mcMediaMail);
                }
                if (ActiveProfile.bShowConsolidator_BOUNDPRINTEDMATTER)
                {
                    MailClass mcBoundPrintedMatter = new MailClass(MailService.Consolidator_BOUNDPRINTEDMATTER, rateDate, country);
                    collection.Add(mcBoundPrintedMatter);
                }
            }
        }//End LoadDomesticConsolidator_MCList


        /// <summary>
        /// Appends international mail classes for currentCountry, with postmarkDate as the rate
        /// date and CountryName as the destination. Each candidate must pass three checks: the
        /// country's availability flag for its service group, the matching ActiveProfile flag, and
        /// (for all but the first entry) IsAllowedMailClass. currentCountry is dereferenced without
        /// a null check, so it must be non-null, while its CountryInfo may be null.
        /// </summary>
        public static void LoadInternationalUSPS_MCList(MailClasses_ObjectCollection collection, DateTime postmarkDate, Country currentCountry)
        {
            // A single variable is reused for each candidate, but every block assigns a new
            // MailClass, so entries already added are never overwritten.
            MailClass mc;  // Local
            // These defaults apply only when CountryInfo is null. In that case the first-class,
            // priority, express and GXG groups stay enabled, while every service initialised to
            // false below stays off.
            Boolean available = true;
            Boolean pmi = true;
            Boolean emi = true;
            // The services defaulted to false can appear only when the country's CountryInfo
            // explicitly marks them as available.
            Boolean egs = false;
            Boolean egsss = false;
            Boolean gpe = false;
            Boolean gpeFlat = false;
            Boolean gpsse = false;
            Boolean gpsseFlats = false;
            Boolean gpp = false;
            Boolean gpssp = false;
            Boolean gxg = true;

            // When CountryInfo exists, every availability flag is overwritten from it, including
            // the ones that defaulted to true. A country record can therefore switch off the
            // first-class, priority, express or GXG groups.
            if (currentCountry.CountryInfo != null)
            {
                // The variable named available holds first-class availability and gates only the
                // first-class block further down.
                available = currentCountry.CountryInfo.FCMIAvailable;
                pmi = currentCountry.CountryInfo.PMIAvailable;
                emi = currentCountry.CountryInfo.EMIAvailable;

                egs = currentCountry.CountryInfo.EGSAvailable;
                egsss= currentCountry.CountryInfo.EGSSSAvailable;
                gpe = currentCountry.CountryInfo.GPEAvailable;
                gpeFlat = currentCountry.CountryInfo.GPEFlatsAvailable;
                gpsse = currentCountry.CountryInfo.GPSSEAvailable;
                gpsseFlats = currentCountry.CountryInfo.GPSSEFlatsAvailable;
                gpp = currentCountry.CountryInfo.GPPAvailable;
                gpssp = currentCountry.CountryInfo.GPSSPAvailable;
                gxg = currentCountry.CountryInfo.GXGAvailable;
            }

            // In the two listed app modes, this whole group is skipped: the no-mail-class entry
            // and all services from GPE through EGSSS. Other blocks, such as first-class
            // international, priority, express and GXG, still run in those modes.
            if (AppMode != "CNSBP" && AppMode != "CNSBPCAT")
            {
                // The no-mail-class entry depends only on the profile flag and is added without an
                // IsAllowedMailClass check, so it is the first entry whenever that flag is on
                // outside the excluded modes.
                if (ActiveProfile.bShowNoMailClassIntl)
                {
                    // The country name string is passed to the constructor rather than the Country
                    // object, the same form the domestic method uses for its country argument.
                    mc = new MailClass(MailService.NoMailClass, postmarkDate, currentCountry.CountryName);
                    collection.Add(mc);
                }

                // From here on, each candidate is built first and then tested with
                // IsAllowedMailClass(mc, true). A class that passes the availability and profile
                // checks can still be left out by that call.
                if (gpe && ActiveProfile.bShowGPE)
                {
                    mc = new MailClass(MailService.GPE, postmarkDate, currentCountry.CountryName);
                    if (IsAllowedMailClass(mc, true))
                        collection.Add(mc);
                }
                if (gpeFlat && ActiveProfile.bShowGPEFlat)
                {
                    mc = new MailClass(MailService.GPEFlat, postmarkDate, currentCountry.CountryName);
                    if (IsAllowedMailClass(mc, true))
                        collection.Add(mc);
                }
                if (gpsse && ActiveProfile.bShowGPSSE)
                {
                    mc = new MailClass(MailService.GPSSE, postmarkDate, currentCountry.CountryName);
                    if (IsAllowedMailClass(mc, true))
                        collection.Add(mc);
                }
                if (gpsseFlats && ActiveProfile.bShowGPSSEFlat)
                {
                    mc = new MailClass(MailService.GPSSEFlat, postmarkDate, currentCountry.CountryName);
                    if (IsAllowedMailClass(mc, true))
                        collection.Add(mc);
                }
                if (gpp && ActiveProfile.bShowGPP)
                {
                    mc = new MailClass(MailService.GPP, postmarkDate, currentCountry.CountryName);
                    if (IsAllowedMailClass(mc, true))
                        collection.Add(mc);
                }
                // The GPP availability flag also gates the three flat-rate envelope variants and
                // the small flat-rate box below. Each has its own profile flag, but none has a
                // separate country flag, so if GPP is unavailable for the country all five are
                // suppressed together.
                if (gpp && ActiveProfile.bShowGPPFlatRateEnv)
                {
                    mc = new MailClass(MailService.GPPFlatRateEnv, postmarkDate, currentCountry.CountryName);
                    if (IsAllowedMailClass(mc, true))
                        collection.Add(mc);
                }
                if (gpp && ActiveProfile.bShowGPPFlatRateEnvLegal)
                {
                    mc = new MailClass(MailService.GPPFlatRateEnvLegal, postmarkDate, currentCountry.CountryName);
                    if (IsAllowedMailClass(mc, true))
                        collection.Add(mc);
                }
                if (gpp && ActiveProfile.bShowGPPFlatRateEnvPadded)
                {
                    mc = new MailClass(MailService.GPPFlatRateEnvPadded, postmarkDate, currentCountry.CountryName);
                    if (IsAllowedMailClass(mc, true))
                        collection.Add(mc);
                }
                if (gpp && ActiveProfile.bShowGPPSmallFlatRateBox)
                {
                    mc = new MailClass(MailService.GPPSmallFlatRateBox, postmarkDate, currentCountry.CountryName);
                    if (IsAllowedMailClass(mc, true))
                        collection.Add(mc);
                }
                // GPSSP has its own country flag, independent of GPP, so one can appear without
                // the other.
                if (gpssp && ActiveProfile.bShowGPSSP)
                {
                    mc = new MailClass(MailService.GPSSP, postmarkDate, currentCountry.CountryName);
                    if (IsAllowedMailClass(mc, true))
                        collection.Add(mc);
                }
                // EGS and EGSSS are the last entries of the mode-restricted group and use their
                // own country flags, which default to false.
                if (egs && ActiveProfile.bShowEGS)
                {
                    mc = new MailClass(MailService.EGS, postmarkDate, currentCountry.CountryName);
                    if (IsAllowedMailClass(mc, true))
                        collection.Add(mc);
                }
                if (egsss && ActiveProfile.bShowEGSSS)
                {
                    mc = new MailClass(MailService.EGSSS, postmarkDate, currentCountry.CountryName);
                    if (IsAllowedMailClass(mc, true))
                        collection.Add(mc);
                }
            }

            // The first-class group depends on the country's FCMI availability; the three entries
            // differ in whether they also respect app mode.
            if (available)
            {
                // Letter and flat first-class entries add the app-mode exclusion per entry,
                // because they sit outside the mode-restricted group above.
                if (ActiveProfile.bShowFirstClassMailLetterIntl && AppMode != "CNSBP" && AppMode != "CNSBPCAT")
                {
                    mc = new MailClass(MailService.FirstClassMailLetterIntl, postmarkDate, currentCountry.CountryName);
                    if (IsAllowedMailClass(mc, true))
                        collection.Add(mc);
                }
                // The flat entry also copies DocumentsOnly from the current order's mail class, or
                // uses false when there is none. This property is set before IsAllowedMailClass,
                // so that call sees the order-derived value.
                if (ActiveProfile.bShowFirstClassMailFlatIntl && AppMode != "CNSBP" && AppMode != "CNSBPCAT")
                {
                    mc = new MailClass(MailService.FirstClassMailFlatIntl, postmarkDate, currentCountry.CountryName);
                    mc.DocumentsOnly = orderLookUpRecord.MailClass != null
                                           ? orderLookUpRecord.MailClass.DocumentsOnly
                                           : false;
                    if (IsAllowedMailClass(mc, true))
                        collection.Add(mc);
                }
                // The general first-class international entry has no app-mode check, so in the
                // excluded modes it is the only first-class entry that can appear.
                if (ActiveProfile.bShowFirstClassMailIntl)
                {
                    mc = new MailClass(MailService.FirstClassMailInternational, postmarkDate, currentCountry.CountryName);
                    if (IsAllowedMailClass(mc, true))
                        collection.Add(mc);
                }
            }

            // The priority group is gated by the country's PMI availability; each envelope and box
            // variant then needs only its own profile flag and IsAllowedMailClass.
            if (pmi)
            {
                // The order of these blocks fixes the order of entries: the base service, then
                // envelopes, then boxes, then regional rate boxes.
                if (ActiveProfile.bShowPriorityMailIntl)
                {
                    mc = new MailClass(MailService.PriorityMailInternational, postmarkDate, currentCountry.CountryName);
                    if (IsAllowedMailClass(mc, true))
                        collection.Add(mc);
                }
                if (ActiveProfile.bShowPriorityMailIntlFlatRateEnvelope)
                {
                    mc = new MailClass(MailService.PriorityMailIntlFlatRateEnvelope, postmarkDate, currentCountry.CountryName);
                    if (IsAllowedMailClass(mc, true))
                        collection.Add(mc);
                }
                if (ActiveProfile.bShowPriorityMailIntlLegalFlatRateEnvelope)
                {
                    mc = new MailClass(MailService.PriorityMailInternationalLegalFlatRateEnvelope, postmarkDate, currentCountry.CountryName);
                    if (IsAllowedMailClass(mc, true))
                        collection.Add(mc);
                }
                if (ActiveProfile.bShowPriorityMailIntlPaddedFlatRateEnvelope)
                {
                    mc = new MailClass(MailService.PriorityMailInternationalPaddedFlatRateEnvelope, postmarkDate, currentCountry.CountryName);
                    if (IsAllowedMailClass(mc, true))
                        collection.Add(mc);
                }
                if (ActiveProfile.bShowPriorityMailIntlSmallFlatRateBox)
                {
                    mc = new MailClass(MailService.PriorityMailInternationalSmallFlatRateBox, postmarkDate, currentCountry.CountryName);
                    if (IsAllowedMailClass(mc, true))
                        collection.Add(mc);
                }
                if (ActiveProfile.bShowPriorityMailIntlFlatRateBox)
                {
                    mc = new MailClass(MailService.PriorityMailInternationalFlatRateBox, postmarkDate, currentCountry.CountryName);
                    if (IsAllowedMailClass(mc, true))
                        collection.Add(mc);
                }
                if (ActiveProfile.bShowPriorityMailIntlLargeFlatRateBox)
                {
                    mc = new MailClass(MailService.PriorityMailInternationalLargeFlatRateBox, postmarkDate, currentCountry.CountryName);
                    if (IsAllowedMailClass(mc, true))
                        collection.Add(mc);
                }
                if (ActiveProfile.bShowPriorityMailIntlLargeFlatRateBoardGameBox)
                {
                    mc = new MailClass(MailService.PriorityMailInternationalLargeFlatRateBoardGameBox, postmarkDate, currentCountry.CountryName);
                    if (IsAllowedMailClass(mc, true))
                        collection.Add(mc);
                }
                if (ActiveProfile.bShowPriorityMailIntlFlatRateDvdBox)
                {
                    mc = new MailClass(MailService.PriorityMailInternationalFlatRateDvdBox, postmarkDate, currentCountry.CountryName);
                    if (IsAllowedMailClass(mc, true))
                        collection.Add(mc);
                }
                if (ActiveProfile.bShowPriorityMailIntlLargeVideoBox)
                {
                    mc = new MailClass(MailService.PriorityMailIntlLargeVideoBox, postmarkDate, currentCountry.CountryName);
                    if (IsAllowedMailClass(mc, true))
                        collection.Add(mc);
                }
                // Regional rate box A also needs the account's regional-rate discount level to be
                // above zero. At level 0 or below, it is left out even with the profile flag on.
                if (ActiveProfile.bShowPriorityMailIntlRegionalRateBoxA && OutboundAccount.GetPMIRegionalRateBoxesDiscountRateLevel() > 0)
                {
                    mc = new MailClass(MailService.PriorityMailInternational_RegionalRateBoxA, postmarkDate, currentCountry.CountryName);
                    if (IsAllowedMailClass(mc, true))
                        collection.Add(mc);
                }
                // Box B repeats the discount-level call rather than reusing box A's result, so
                // each box is checked on its own.
                if (ActiveProfile.bShowPriorityMailIntlRegionalRateBoxB && OutboundAccount.GetPMIRegionalRateBoxesDiscountRateLevel() > 0)
                {
                    mc = new MailClass(MailService.PriorityMailInternational_RegionalRateBoxB, postmarkDate, currentCountry.CountryName);
                    if (IsAllowedMailClass(mc, true))
                        collection.Add(mc);
                }
            }

            // The express group is gated by the country's EMI availability and adds up to four
            // entries: the base service and three flat-rate envelope variants.
            if (emi)
            {
                // Like the priority group, each express entry passes through IsAllowedMailClass
                // after construction.
                if (ActiveProfile.bShowExpressMailIntl)
                {
                    mc = new MailClass(MailService.ExpressMailInternational, postmarkDate, currentCountry.CountryName);
                    if (IsAllowedMailClass(mc, true))
                        collection.Add(mc);
                }
                if (ActiveProfile.bShowExpressMailIntlFlatRateEnvelope)
                {
                    mc = new MailClass(MailService.ExpressMailInternationalFlatRateEnvelope, postmarkDate, currentCountry.CountryName);
                    if (IsAllowedMailClass(mc, true))
                        collection.Add(mc);
                }
                if (ActiveProfile.bShowExpressMailIntlLegalFlatRateEnvelope)
                {
                    mc = new MailClass(MailService.ExpressMailInternationalLegalFlatRateEnvelope, postmarkDate, currentCountry.CountryName);
                    if (IsAllowedMailClass(mc, true))
                        collection.Add(mc);
                }
                if (ActiveProfile.bShowExpressMailIntlFlatRatePaddedEnvelope)
                {
                    mc = new MailClass(MailService.ExpressMailInternationalFlatRatePaddedEnvelope, postmarkDate, currentCountry.CountryName);
                    if (IsAllowedMailClass(mc, true))
                        collection.Add(mc);
                }
            }

            // GXG is checked last and outside every app-mode test, so it can appear in any mode.
            // It is on by default when CountryInfo is null, and otherwise follows the country's
            // GXG flag.
            if (gxg && ActiveProfile.bShowGXG)
            {
                // With CountryInfo null and AppMode set to one of the excluded modes, only
                // first-class international, the priority and express groups, and this GXG entry
                // can be added, each still subject to its profile flag and IsAllowedMailClass.
                mc = new MailClass(MailService.GXG, postmarkDate, currentCountry.CountryName);
                if (IsAllowedMailClass(mc, true))
                    collection.Add(mc);
            }

        }//End LoadInternationalUSPS_MCList


    }
}
