/*
 * Builds the list of international consolidator mail classes and handles several main-form
 * actions: switching label mode, refund and pickup requests, the DHL manifest, multi-item
 * processing and stealth postage. LoadInternationalConsolidator_MCList reads the outbound
 * account's consolidator services and the active profile's show flags, then appends one MailClass
 * per enabled, offered service code to the caller's collection. ConsolidatorLabelModeClicked
 * refills the mail-class lists, saves the selected class under a profile setting chosen by the
 * label mode, and rebinds every order to its rebuilt list. The manifest handler gathers
 * credentials, prompting when none are stored, and passes the request to a sender that calls the
 * label web service and reports the result. The remaining members map the app mode to a partner
 * code, toggle multi-item processing together with its companion form, and turn stealth postage
 * on.
 */
using System;
using System.Data.Common;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.ServiceModel.Channels;
using System.ServiceModel;
using Xceed.Grid;
using Quatalix.Galaxy.Properties;
using Xceed.Grid.Editors;
using TalleRel.Common;
using TalleRel.Plugins.Interfaces;
using TalleRel.AddressBook;
using SLK.Utilities;

using System.Runtime.ExceptionServices;
using System.Drawing.Printing;
using System.Web;

namespace Quatalix.Galaxy
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Each show flag is checked in a fixed order, and that order becomes the order of entries
        /// in the collection. For each set flag, the account's ConsolidatorServices are scanned for
        /// the matching code. On the first match, a MailClass is built with the caller's postmark
        /// date and country, given the service's display name and code, and added. The break means
        /// duplicate codes in the service list still add at most one class per flag. A flag whose
        /// code the account does not offer adds nothing.
        /// </summary>
        public static void LoadInternationalConsolidator_MCList(MailClasses_ObjectCollection collection, DateTime postmarkdate, string country)
        {
            // The DHLGM services are considered only when the international consolidator type
            // equals "DHL" exactly (case-sensitive). The ISAL, IPA, COMMERCIALEPACKET, CONSINTL
            // and FCMI/PMI/EMI blocks further down run whatever the type is.
            if (OutboundAccount.InternationalConsolidatorInfo.ConsolidatorType == "DHL")
            {
                // Example: with only this flag set and a service list holding DHLGMBS then
                // DHLGMBP, the loop skips DHLGMBS, builds a DhlgmBusinessPriority class from
                // DHLGMBP, and breaks, so the collection grows by exactly one entry.
                if (ActiveProfile.bShowConsolidator_DHLGM_BUSINESSPRIORITY)
                {
                    foreach (var acs in OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices)
                    {
                        if (acs.ServiceCode == "DHLGMBP")
                        {
                            MailClass mc = new MailClass(MailService.DhlgmBusinessPriority, postmarkdate, country);
                            // The text shown to the user comes from the account's service entry,
                            // not from the MailService value, so the label follows whatever name
                            // the service list supplies.
                            mc.Description = acs.Service;
                            // The raw service code is stored on the class as well. This keeps
                            // entries apart even when several share one MailService value, as the
                            // numbered CONSINTL codes below do.
                            mc.ConsolidatorServiceCode = acs.ServiceCode;
                            collection.Add(mc);
                            break;
                        }
                    }
                }
                // Each flag is tested on its own, so any mix of DHLGM options can appear. With
                // every flag off, the DHL branch adds nothing.
                if (ActiveProfile.bShowConsolidator_DHLGM_BUSINESSSTANDARD)
                {
                    foreach (var acs in OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices)
                    {
                        if (acs.ServiceCode == "DHLGMBS")
                        {
                            MailClass mc = new MailClass(MailService.DhlgmBusinessStandard, postmarkdate, country);
                            mc.Description = acs.Service;
                            mc.ConsolidatorServiceCode = acs.ServiceCode;
                            collection.Add(mc);
                            break;
                        }
                    }
                }
                // The packet codes share the DHLGMPK prefix but are compared as whole strings, so
                // DHLGMPKPP never matches DHLGMPKPPLUS and the two flags produce separate entries.
                if (ActiveProfile.bShowConsolidator_DHLGM_PACKETPRIORITY)
                {
                    foreach (var acs in OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices)
                    {
                        if (acs.ServiceCode == "DHLGMPKPP")
                        {
                            MailClass mc = new MailClass(MailService.DhlgmPacketPriority, postmarkdate, country);
                            mc.Description = acs.Service;
                            mc.ConsolidatorServiceCode = acs.ServiceCode;
                            collection.Add(mc);
                            break;
                        }
                    }
                }
                // When ConsolidatorServices is null, this flag's block is skipped instead of being
                // iterated.
                if (ActiveProfile.bShowConsolidator_DHLGM_PACKETSTANDARD && OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices != null) //BugFix 5425
                {
                    foreach (var acs in OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices)
                    {
                        if (acs.ServiceCode == "DHLGMPKPS")
                        {
                            MailClass mc = new MailClass(MailService.DhlgmPacketStandard, postmarkdate, country);
                            mc.Description = acs.Service;
                            mc.ConsolidatorServiceCode = acs.ServiceCode;
                            collection.Add(mc);
                            break;
                        }
                    }
                }
                // These packet IPA and ISAL entries are the DHLGM forms. The plain "IPA" and
                // "ISAL" codes further down produce MailService.IPA and MailService.ISAL instead,
                // and neither kind of code matches the other.
                if (ActiveProfile.bShowConsolidator_DHLGM_PACKETIPA)
                {
                    foreach (var acs in OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices)
                    {
                        if (acs.ServiceCode == "DHLGMPKIPA")
                        {
                            MailClass mc = new MailClass(MailService.DhlgmPacketIpa, postmarkdate, country);
                            mc.Description = acs.Service;
                            mc.ConsolidatorServiceCode = acs.ServiceCode;
                            collection.Add(mc);
                            break;
                        }
                    }
                }
                if (ActiveProfile.bShowConsolidator_DHLGM_PACKETISAL)
                {
                    foreach (var acs in OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices)
                    {
                        if (acs.ServiceCode == "DHLGMPKISAL")
                        {
                            MailClass mc = new MailClass(MailService.DhlgmPacketIsal, postmarkdate, country);
                            mc.Description = acs.Service;
                            mc.ConsolidatorServiceCode = acs.ServiceCode;
                            collection.Add(mc);
                            break;
                        }
                    }
                }
                if (ActiveProfile.bShowConsolidator_DHLGM_PACKETPLUS)
                {
                    foreach (var acs in OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices)
                    {
                        if (acs.ServiceCode == "DHLGMPKPPLUS")
                        {
                            MailClass mc = new MailClass(MailService.DhlgmPacketPlus, postmarkdate, country);
                            mc.Description = acs.Service;
                            mc.ConsolidatorServiceCode = acs.ServiceCode;
                            collection.Add(mc);
                            break;
                        }
                    }
                }
                // The parcel codes DHLGMPP and DHLGMPS are distinct from the packet codes, and
                // each adds its own MailService value.
                if (ActiveProfile.bShowConsolidator_DHLGM_PARCELPRIORITY)
                {
                    foreach (var acs in OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices)
                    {
                        if (acs.ServiceCode == "DHLGMPP")
                        {
                            MailClass mc = new MailClass(MailService.DhlgmParcelPriority, postmarkdate, country);
                            mc.Description = acs.Service;
                            mc.ConsolidatorServiceCode = acs.ServiceCode;
                            collection.Add(mc);
                            break;
                        }
                    }
                }
                if (ActiveProfile.bShowConsolidator_DHLGM_PARCELSTANDARD)
                {
                    foreach (var acs in OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices)
                    {
                        if (acs.ServiceCode == "DHLGMPS")
                        {
                            MailClass mc = new MailClass(MailService.DhlgmParcelStandard, postmarkdate, country);
                            mc.Description = acs.Service;
                            mc.ConsolidatorServiceCode = acs.ServiceCode;
                            collection.Add(mc);
                            break;
                        }
                    }
                }
                // DDU and DDP Parcel Direct options are separate codes with separate flags. If
                // both flags are set and both codes are offered, both entries are added, DDU
                // first.
                if (ActiveProfile.bShowConsolidator_DHLGM_PARCELDIRECTEXPRESSDDU)
                {
                    foreach (var acs in OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices)
                    {
                        if (acs.ServiceCode == "DHLGMPDEDDU")
                        {
                            MailClass mc = new MailClass(MailService.DhlgmParcelDirectExpressDdu, postmarkdate, country);
                            mc.Description = acs.Service;
                            mc.ConsolidatorServiceCode = acs.ServiceCode;
                            collection.Add(mc);
                            break;
                        }
                    }
                }
                if (ActiveProfile.bShowConsolidator_DHLGM_PARCELDIRECTEXPRESSDDP)
                {
                    foreach (var acs in OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices)
                    {
                        if (acs.ServiceCode == "DHLGMPDEDDP")
                        {
                            MailClass mc = new MailClass(MailService.DhlgmParcelDirectExpressDdp, postmarkdate, country);
                            mc.Description = acs.Service;
                            mc.ConsolidatorServiceCode = acs.ServiceCode;
                            collection.Add(mc);
                            break;
                        }
                    }
                }
                // The Priority DDU and DDP pair follows the same pattern as the Express pair
                // above, each with its own code and MailService value.
                if (ActiveProfile.bShowConsolidator_DHLGM_PARCELDIRECTPRIORITYDDU)
                {
                    foreach (var acs in OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices)
                    {
                        if (acs.ServiceCode == "DHLGMPDPDDU")
                        {
                            MailClass mc = new MailClass(MailService.DhlgmParcelDirectPriorityDdu, postmarkdate, country);
                            mc.Description = acs.Service;
                            mc.ConsolidatorServiceCode = acs.ServiceCode;
                            collection.Add(mc);
                            break;
                        }
                    }
                }
                if (ActiveProfile.bShowConsolidator_DHLGM_PARCELDIRECTPRIORITYDDP)
                {
                    foreach (var acs in OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices)
                    {
                        if (acs.ServiceCode == "DHLGMPDPDDP")
                        {
                            MailClass mc = new MailClass(MailService.DhlgmParcelDirectPriorityDdp, postmarkdate, country);
                            mc.Description = acs.Service;
                            mc.ConsolidatorServiceCode = acs.ServiceCode;
                            collection.Add(mc);
                            break;
                        }
                    }
                }
            }	 //END DHLGM

            // From here on the blocks sit outside the DHL type check, so they read
            // ConsolidatorServices for any consolidator type.
            if (ActiveProfile.bShowConsolidator_ISAL)
            {
                foreach (var acs in OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices)
                {
                    if (acs.ServiceCode == "ISAL")
                    {
                        MailClass mc = new MailClass(MailService.ISAL, postmarkdate, country);
                        mc.Description = acs.Service;
                        mc.ConsolidatorServiceCode = acs.ServiceCode;
                        collection.Add(mc);
                        break;
                    }
                }
            }

            // Only the exact code "IPA" matches here. DHLGMPKIPA, added in the DHL branch, does
            // not satisfy this comparison.
            if (ActiveProfile.bShowConsolidator_IPA)
            {
                foreach (var acs in OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices)
                {
                    if (acs.ServiceCode == "IPA")
                    {
                        MailClass mc = new MailClass(MailService.IPA, postmarkdate, country);
                        mc.Description = acs.Service;
                        mc.ConsolidatorServiceCode = acs.ServiceCode;
                        collection.Add(mc);
                        break;
                    }
                }
            }

            if (ActiveProfile.bShowConsolidator_CommercialePacket)
            {
                foreach (var acs in OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices)
                {
                    if (acs.ServiceCode == "COMMERCIALEPACKET")
                    {
                        // The COMMERCIALEPACKET code is mapped to MailService.SEAL, so the enum
                        // name differs from the service code here.
                        MailClass mc = new MailClass(MailService.SEAL, postmarkdate, country);
                        mc.Description = acs.Service;
                        mc.ConsolidatorServiceCode = acs.ServiceCode;
                        collection.Add(mc);
                        break;
                    }
                }
            }

            // CONSINTL and the numbered CONSINTL1 to CONSINTL16 are compared whole. CONSINTL1
            // therefore does not match CONSINTL10 through CONSINTL16 despite the shared prefix.
            if (ActiveProfile.bShowConsolidator_Intl)
            {
                foreach (var acs in OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices)
                {
                    if (acs.ServiceCode == "CONSINTL")
                    {
                        // The unnumbered CONSINTL code is the only one in this series that
                        // produces MailService.ConsInt.
                        MailClass mc = new MailClass(MailService.ConsInt, postmarkdate, country);
                        mc.Description = acs.Service;
                        mc.ConsolidatorServiceCode = acs.ServiceCode;
                        collection.Add(mc);
                        break;
                    }
                }
            }

            if (ActiveProfile.bShowConsolidator_Intl1)
            {
                foreach (var acs in OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices)
                {
                    if (acs.ServiceCode == "CONSINTL1")
                    {
                        MailClass mc = new MailClass(MailService.ConsInt1, postmarkdate, country);
                        mc.Description = acs.Service;
                        mc.ConsolidatorServiceCode = acs.ServiceCode;
                        collection.Add(mc);
                        break;
                    }
                }
            }

            if (ActiveProfile.bShowConsolidator_Intl2)
            {
                foreach (var acs in OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices)
                {
                    if (acs.ServiceCode == "CONSINTL2")
                    {
                        // CONSINTL2, like the remaining numbered codes through CONSINTL16, builds
                        // a MailService.ConsInt1 class. Entries from these codes differ only in
                        // Description and ConsolidatorServiceCode.
                        MailClass mc = new MailClass(MailService.ConsInt1, postmarkdate, country);
                        mc.Description = acs.Service;
                        mc.ConsolidatorServiceCode = acs.ServiceCode;
                        collection.Add(mc);
                        break;
                    }
                }
            }

            if (ActiveProfile.bShowConsolidator_Intl3)
            {
                foreach (var acs in OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices)
                {
                    if (acs.ServiceCode == "CONSINTL3")
                    {
                        MailClass mc = new MailClass(MailService.ConsInt1, postmarkdate, country);
                        mc.Description = acs.Service;
                        mc.ConsolidatorServiceCode = acs.ServiceCode;
                        collection.Add(mc);
                        break;
                    }
                }
            }

            if (ActiveProfile.bShowConsolidator_Intl4)
            {
                foreach (var acs in OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices)
                {
                    if (acs.ServiceCode == "CONSINTL4")
                    {
                        MailClass mc = new MailClass(MailService.ConsInt1, postmarkdate, country);
                        mc.Description = acs.Service;
                        mc.ConsolidatorServiceCode = acs.ServiceCode;
                        collection.Add(mc);
                        break;
                    }
                }
            }

            if (ActiveProfile.bShowConsolidator_Intl5)
            {
                foreach (var acs in OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices)
                {
                    if (acs.ServiceCode == "CONSINTL5")
                    {
                        MailClass mc = new MailClass(MailService.ConsInt1, postmarkdate, country);
                        mc.Description = acs.Service;
                        mc.ConsolidatorServiceCode = acs.ServiceCode;
                        collection.Add(mc);
                        break;
                    }
                }
            }

            if (ActiveProfile.bShowConsolidator_Intl6)
            {
                foreach (var acs in OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices)
                {
                    if (acs.ServiceCode == "CONSINTL6")
                    {
                        MailClass mc = new MailClass(MailService.ConsInt1, postmarkdate, country);
                        mc.Description = acs.Service;
                        mc.ConsolidatorServiceCode = acs.ServiceCode;
                        collection.Add(mc);
                        break;
                    }
                }
            }

            if (ActiveProfile.bShowConsolidator_Intl7)
            {
                foreach (var acs in OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices)
                {
                    if (acs.ServiceCode == "CONSINTL7")
                    {
                        MailClass mc = new MailClass(MailService.ConsInt1, postmarkdate, country);
                        mc.Description = acs.Service;
                        mc.ConsolidatorServiceCode = acs.ServiceCode;
                        collection.Add(mc);
                        break;
                    }
                }
            }

            if (ActiveProfile.bShowConsolidator_Intl8)
            {
                foreach (var acs in OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices)
                {
                    if (acs.ServiceCode == "CONSINTL8")
                    {
                        MailClass mc = new MailClass(MailService.ConsInt1, postmarkdate, country);
                        mc.Description = acs.Service;
                        mc.ConsolidatorServiceCode = acs.ServiceCode;
                        collection.Add(mc);
                        break;
                    }
                }
            }

            if (ActiveProfile.bShowConsolidator_Intl9)
            {
                foreach (var acs in OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices)
                {
                    if (acs.ServiceCode == "CONSINTL9")
                    {
                        MailClass mc = new MailClass(MailService.ConsInt1, postmarkdate, country);
                        mc.Description = acs.Service;
                        mc.ConsolidatorServiceCode = acs.ServiceCode;
                        collection.Add(mc);
                        break;
                    }
                }
            }

            if (ActiveProfile.bShowConsolidator_Intl10)
            {
                foreach (var acs in OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices)
                {
                    if (acs.ServiceCode == "CONSINTL10")
                    {
                        MailClass mc = new MailClass(MailService.ConsInt1, postmarkdate, country);
                        mc.Description = acs.Service;
                        mc.ConsolidatorServiceCode = acs.ServiceCode;
                        collection.Add(mc);
                        break;
                    }
                }
            }

            if (ActiveProfile.bShowConsolidator_Intl11)
            {
                foreach (var acs in OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices)
                {
                    if (acs.ServiceCode == "CONSINTL11")
                    {
                        MailClass mc = new MailClass(MailService.ConsInt1, postmarkdate, country);
                        mc.Description = acs.Service;
                        mc.ConsolidatorServiceCode = acs.ServiceCode;
                        collection.Add(mc);
                        break;
                    }
                }
            }

            if (ActiveProfile.bShowConsolidator_Intl12)
            {
                foreach (var acs in OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices)
                {
                    if (acs.ServiceCode == "CONSINTL12")
                    {
                        MailClass mc = new MailClass(MailService.ConsInt1, postmarkdate, country);
                        mc.Description = acs.Service;
                        mc.ConsolidatorServiceCode = acs.ServiceCode;
                        collection.Add(mc);
                        break;
                    }
                }
            }

            if (ActiveProfile.bShowConsolidator_Intl13)
            {
                foreach (var acs in OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices)
                {
                    if (acs.ServiceCode == "CONSINTL13")
                    {
                        MailClass mc = new MailClass(MailService.ConsInt1, postmarkdate, country);
                        mc.Description = acs.Service;
                        mc.ConsolidatorServiceCode = acs.ServiceCode;
                        collection.Add(mc);
                        break;
                    }
                }
            }

            if (ActiveProfile.bShowConsolidator_Intl14)
            {
                foreach (var acs in OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices)
                {
                    if (acs.ServiceCode == "CONSINTL14")
                    {
                        MailClass mc = new MailClass(MailService.ConsInt1, postmarkdate, country);
                        mc.Description = acs.Service;
                        mc.ConsolidatorServiceCode = acs.ServiceCode;
                        collection.Add(mc);
                        break;
                    }
                }
            }

            if (ActiveProfile.bShowConsolidator_Intl15)
            {
                foreach (var acs in OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices)
                {
                    if (acs.ServiceCode == "CONSINTL15")
                    {
                        MailClass mc = new MailClass(MailService.ConsInt1, postmarkdate, country);
                        mc.Description = acs.Service;
                        mc.ConsolidatorServiceCode = acs.ServiceCode;
                        collection.Add(mc);
                        break;
                    }
                }
            }
            if (ActiveProfile.bShowConsolidator_Intl16)
            {
                foreach (var acs in OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices)
                {
                    if (acs.ServiceCode == "CONSINTL16")
                    {
                        MailClass mc = new MailClass(MailService.ConsInt1, postmarkdate, country);
                        mc.Description = acs.Service;
                        mc.ConsolidatorServiceCode = acs.ServiceCode;
                        collection.Add(mc);
                        break;
                    }
                }
            }

            // The code FCPIS yields MailService.FCMIParcel, so this service code does not share
            // the FCMI code used by the flat and letter entries below.
            if (ActiveProfile.bShowConsolidator_FCMIPARCEL)
            {
                foreach (var acs in OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices)
                {
                    if (acs.ServiceCode == "FCPIS")
                    {
                        MailClass mc = new MailClass(MailService.FCMIParcel, postmarkdate, country);
                        mc.Description = acs.Service;
                        mc.ConsolidatorServiceCode = acs.ServiceCode;
                        collection.Add(mc);
                        break;
                    }
                }
            }

            // The flat and letter entries both match the same "FCMI" code. The suffix appended to
            // the description is what tells the two resulting entries apart in the list.
            if (ActiveProfile.bShowConsolidator_FCMIFLAT)
            {
                foreach (var acs in OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices)
                {
                    if (acs.ServiceCode == "FCMI")
                    {
                        MailClass mc = new MailClass(MailService.FCMIFlat, postmarkdate, country);
                        mc.Description = acs.Service + " (Flat)";
                        mc.ConsolidatorServiceCode = acs.ServiceCode;
                        collection.Add(mc);
                        break;
                    }
                }
            }

            // With both the flat and letter flags set, one FCMI service entry produces two
            // classes: FCMIFlat first, then FCMILetter.
            if (ActiveProfile.bShowConsolidator_FCMILETTER)
            {
                foreach (var acs in OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices)
                {
                    if (acs.ServiceCode == "FCMI")
                    {
                        MailClass mc = new MailClass(MailService.FCMILetter, postmarkdate, country);
                        mc.Description = acs.Service + " (Letter)";
                        mc.ConsolidatorServiceCode = acs.ServiceCode;
                        collection.Add(mc);
                        break;
                    }
                }
            }

            // The code PMI yields MailService.PMIParcel.
            if (ActiveProfile.bShowConsolidator_PMIPARCEL)
            {
                foreach (var acs in OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices)
                {
                    if (acs.ServiceCode == "PMI")
                    {
                        MailClass mc = new MailClass(MailService.PMIParcel, postmarkdate, country);
                        mc.Description = acs.Service;
                        mc.ConsolidatorServiceCode = acs.ServiceCode;                        
                        collection.Add(mc);
                        break;
                    }
                }
            }

            // EMI is the last block, so when it is enabled its entry always ends the collection.
            if (ActiveProfile.bShowConsolidator_EMIPARCEL)
            {
                foreach (var acs in OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices)
                {
                    if (acs.ServiceCode == "EMI")
                    {
                        MailClass mc = new MailClass(MailService.EMIParcel, postmarkdate, country);
                        mc.Description = acs.Service;
                        mc.ConsolidatorServiceCode = acs.ServiceCode;
                        collection.Add(mc);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Refills the mail-class sources for the selected country, then records the selected class
        /// under one of four profile settings. The setting depends on
        /// ActiveProfile.bConsolidatorLabelMode and on whether the class is international. Next it
        /// switches the combo to domestic or international lists, commits any open grid edit, and
        /// rebinds each order to a class from its rebuilt list.
        /// </summary>
        private void ConsolidatorLabelModeClicked(object sender, EventArgs e)
        {
            // This runs first so the lists match the current mode before the selection is read.
            // The cast expects CountryCB.SelectedItem to be a Country.
            AddItemsToMailclassCollections((Country)CountryCB.SelectedItem);

            // When the flag is true, the selection is saved as the last regular class. When it is
            // false, it is saved as the last consolidator class. Example: flag true with an
            // international class selected writes LastIntlMailClass. Flag false with a domestic
            // class writes LastConsolidatorMailClass.
            if (ActiveProfile.bConsolidatorLabelMode)
            {
                if (MailClassCB.SelectedItem != null)
                {
                    MailClass mc = (MailClass)MailClassCB.SelectedItem;
                    if (mc.International)
                    {
                        // The enum value is stored by its ToString name, so the setting holds text
                        // such as the member name rather than a number.
                        ActiveProfile.LastIntlMailClass = mc.MailService.ToString();
                    }
                    else
                    {
                        ActiveProfile.LastDomesticMailClass = mc.MailService.ToString();
                    }
                }
            }
            else
            {
                if (MailClassCB.SelectedItem != null)
                {
                    MailClass mc = (MailClass)MailClassCB.SelectedItem;
                    if (mc.International)
                    {
                        ActiveProfile.LastInternationalConsolidatorMailClass = mc.MailService.ToString();
                    }
                    else
                    {
                        ActiveProfile.LastConsolidatorMailClass = mc.MailService.ToString();
                    }
                }
            }

            // The domestic path is taken only when the combo text is exactly "UNITED STATES". Any
            // other text, including different casing, takes the international path.
            if (CountryCB.Text == "UNITED STATES")
                SetMailClassCbDomestic();
            else
                SetMailClassCbInternational();

            // An open cell edit is ended with LeaveEdit(true) so a pending value is committed
            // before the orders' mail classes are replaced underneath the grid.
            if (OrdersGrid.CurrentCell != null)
            {
                Cell currentCell = OrdersGrid.CurrentCell;

                if (currentCell.IsBeingEdited)
                    currentCell.LeaveEdit(true);
            }

            // For each order, the old class is captured, the class list is rebuilt, and a class
            // with the same MailService is kept when one exists. Matching compares MailService
            // values, not object identity.
            foreach (OrderRecord order in Orders)
            {
                MailClass origMailclass = order.MailClass;
                order.BuildMailClassList();
                bool found = false;
                // The first class with a matching MailService wins. When several entries share one
                // value, the earliest in the list is chosen.
                foreach (MailClass mc in order.MailClasses)
                {
                    if (origMailclass.MailService == mc.MailService)
                    {
                        order.MailClass = mc;
                        found = true;
                        break;
                    }
                }
                // If the old service is absent from the rebuilt list, the order falls back to its
                // first entry. Example: an order that had ConsInt1, whose new list lacks it, gets
                // MailClasses[0].
                if (!found)
                {
                    order.MailClass = order.MailClasses[0];
                }
            }
        }

      /// <summary>
      /// Maps AppMode to a partner code string by exact, case-sensitive comparison. CNSBP and
      /// CNSBPCAT share one code, and any unlisted mode, including null, falls through to the last
      /// return.
      /// </summary>
      public static string CheckPartnerId()
        {
            if (AppMode == "CNSBP" || AppMode == "CNSBPCAT") { return "cpro"; }
            else if (AppMode == "ELS") { return "lpro"; }
            else if (AppMode == "MOM") { return "pmom"; }
            else if (AppMode == "ValreFen") { return "gpro"; }
            else if (AppMode == "Jalvavia") { return "wpro"; }
            else { return "ppro"; }
        }

        private void RefundRequestMenuItem_Click(object sender, EventArgs e)
        {
            // These four app modes open the in-app refund form as a modal dialog owned by this
            // form. Every other mode opens the refund web page instead.
            if (AppMode == "ELS" || AppMode == "Jalvavia" || AppMode == "CNSBP" || AppMode == "CNSBPCAT") //BugFix 4514, BugFix 4515, BugFix 4516
            {
                RequestRefundForm rrf = new RequestRefundForm(this);
                rrf.Owner = this;
                rrf.ShowDialog();
            }
            else
            {
                // In non-supervisory mode, an empty string replaces the password, so the stored
                // password is never put into the page address in that state.
                string pwd = (DAZzleNonSupervisoryMode ? string.Empty : WebPassword); //BugFix 4780 - Don't allow this code to get the password if they're in this state.
                // Each occurrence of the "$AccountNumber" and "$Password" placeholders in the URL
                // template is replaced with the serial number and the chosen password text.
                OpenWebPage(ServiceUrls.WebSiteRefundRequestUrl.Replace("$AccountNumber",
                                                                                        SerialNumber).Replace("$Password",
                                                                                                                                             pwd));
            }
            // Both paths end by returning focus to the order number box with its text selected,
            // ready for the next entry.
            OrderNumberTB.SelectAll();
            OrderNumberTB.Focus();
        }

        /// <summary>
        /// Shows the carrier pickup form modally, owned by this form and using the same icon.
        /// </summary>
        private void CarrierPickupMenuItem_Click(object sender, EventArgs e)
        {
            CarrierPickupForm cpf = new CarrierPickupForm();
            cpf.Icon = this.Icon;
            cpf.Owner = this;
            cpf.ShowDialog();
        }

        /// <summary>
        /// Builds a manifest request from the outbound account's number and stored password. When
        /// the stored password is empty, the user is prompted. The prompt asks for a user name and
        /// password or a pass phrase, depending on UserEmailPasswordLogin. Cancelling returns
        /// without contacting the server.
        /// </summary>
        private void DHLGMManifestRequestMenuItem_Click(object sender, EventArgs e)
        {
            EwsLabelService.CreateDhlgmManifestRequest request = new EwsLabelService.CreateDhlgmManifestRequest();
            request.CertifiedIntermediary = new EwsLabelService.CertifiedIntermediary();
            request.CertifiedIntermediary.AccountID = OutboundAccount.AccountNumber;
            request.CertifiedIntermediary.PassPhrase = OutboundAccount.Password;
            // The Length check assumes Password is non-null. An empty string is the case that
            // triggers the prompt.
            if (request.CertifiedIntermediary.PassPhrase.Length == 0)
            {
                // The cursor is reset before the modal prompt so the user is not left with a busy
                // cursor while typing.
                Cursor = Cursors.Default;
                PassPhraseInputForm pif = new PassPhraseInputForm("Please provide the "
                                                                                    + (OutboundAccount.UserEmailPasswordLogin ? "user name and password" : "Pass Phrase")
                                                                                    + " for account "
                                                                                    + request.CertifiedIntermediary.AccountID
                                                                                    + " to complete the refund request.",
                                                                                      OutboundAccount.UserEmailPasswordLogin);

                // Only an OK result fills in the pass phrase. The typed text is used for this one
                // request and is not written back to OutboundAccount.
                if (pif.ShowDialog() == DialogResult.OK)
                    request.CertifiedIntermediary.PassPhrase = pif.PassPhraseTB.Text;
                else
                    return;
            }

            SendDHLGMManifestRequestToServer(request);
        }

        /// <summary>
        /// First shows an optional reminder about domestic DHL manifests. Then, only when the
        /// international consolidator is DHL, it calls CreateDhlgmManifest and reports the outcome
        /// in a dialog.
        /// </summary>
        private void SendDHLGMManifestRequestToServer(EwsLabelService.CreateDhlgmManifestRequest request)
        {
            EwsLabelService.EwsLabelService ws = new EwsLabelService.EwsLabelService();
            // The service URL is set from ServiceUrls before any call, so the request goes to the
            // configured label server.
            ws.Url = ServiceUrls.LabelServerUrl;
            EwsLabelService.CertifiedIntermediary ci = request.CertifiedIntermediary;

            EwsLabelService.DhlgmManifestResponse response = new EwsLabelService.DhlgmManifestResponse();

            // The reminder appears only when a domestic consolidator exists, its type is "DHL",
            // and CheckReminder returns false for this key. The dialog is given the same key
            // string that CheckReminder tests.
            if ((OutboundAccount.DomesticConsolidatorInfo != null) && (OutboundAccount.DomesticConsolidatorInfo.ConsolidatorType == "DHL") && !CheckReminder("DHL Driver Summary Manifest"))
            {
                DoNotRemindMeAgainDialog doNotRemindMeDialog = new DoNotRemindMeAgainDialog(this.Icon, "If you have domestic shipments the Driver Summary Manifest can be printed at quatalix.com. After logging into your account page, select Tools: DHL eCommerce Driver Summary Manifest.", "Driver Summary Manifest", "DHL Driver Summary Manifest");
                doNotRemindMeDialog.ShowDialog();
            }

            // Without a DHL international consolidator, the method ends after the reminder and
            // makes no server call.
            if ((OutboundAccount.InternationalConsolidatorInfo != null) && (OutboundAccount.InternationalConsolidatorInfo.ConsolidatorType == "DHL"))
            {
                try
                {
                    // The wait cursor covers the blocking call and is reset on both the success
                    // path and the exception path.
                    Cursor.Current = Cursors.WaitCursor;
                    response = ws.CreateDhlgmManifest(request);
                    Cursor.Current = Cursors.Default;

                    // Statuses 0 and 60510 both reach the else branch, where ManifestID picks the
                    // message. Example: status 60510 with ManifestID 0 shows the no-pieces
                    // message, while status 0 with ManifestID 12 shows the Bill of Lading notice.
                    // Any other status shows the server's ErrorMessage.
                    if (response.Status != 0 && response.Status != 60510) //BugFix 4500 - 60510 indicates no available pieces to manifest.
                    {
                        DetailMessageBox detailMessageBox = new DetailMessageBox("The server could not process the DHL eCommerce manifest for international shipments.", response.ErrorMessage, AppTitle);
                        detailMessageBox.Owner = this;
                        detailMessageBox.ShowDialog();
                    }
                    else
                    {
                        if (response.ManifestID > 0)
                            MessageBox.Show("International shipments require a Bill of Lading (BOL) for the driver. You can create this document on the DHL eCommerce web site.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        else
                            MessageBox.Show("No DHL eCommerce international mail pieces were available for manifesting.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                catch (Exception ex)
                {
                    // An exception from the call, such as a transport failure, gets the same
                    // headline as an error status, with the exception message as the detail.
                    Cursor.Current = Cursors.Default;
                    DetailMessageBox detailMessageBox = new DetailMessageBox("The server could not process the DHL eCommerce manifest for international shipments.", ex.Message, AppTitle);
                    detailMessageBox.Owner = this;
                    detailMessageBox.ShowDialog();
                }
            }
        }

        /// <summary>
        /// The toggle goes through the property setter, which can refuse to switch processing off
        /// if the user declines the confirmation.
        /// </summary>
        private void MultiItemOrderProcessingMenuItem_Click(object sender, EventArgs e) { MultiItemProcessing = !MultiItemProcessing; }

        /// <summary>
        /// Switching on relabels the button and menu item and shows the companion form, reusing and
        /// activating an existing one or creating a new one. Switching off may ask for confirmation
        /// first. On No, it restores the flag and returns early, leaving the labels, the form and
        /// focus unchanged.
        /// </summary>
        public bool MultiItemProcessing
        {
            get { return _multiItemProcessing; }
            set
            {
                _multiItemProcessing = value;
                if (_multiItemProcessing)
                {
                    ProcessButton.Text = "Add Item";
                    MultiItemOrderProcessingMenuItem.Text = "Stop Multi-Item Order Processing";
                    if (multiItemOrderProcessingForm != null)
                    {
                        multiItemOrderProcessingForm.Visible = true;
                        multiItemOrderProcessingForm.Activate();
                    }
                    else
                    {
                        multiItemOrderProcessingForm = new MultiItemOrderProcessingForm(this);
                        multiItemOrderProcessingForm.Show();
                    }
                }
                else
                {
                    // Confirmation is asked only when the companion form exists and holds one or
                    // more order records. With zero records, processing stops without a prompt.
                    if (multiItemOrderProcessingForm != null && multiItemOrderProcessingForm.OrderRecords.Count > 0)
                        if (System.Windows.Forms.DialogResult.Yes != System.Windows.Forms.MessageBox.Show("Would you like to cancel Multi-Item Order Processing?",
                                                                                                                                             AppTitle,
                                                                                                                                             System.Windows.Forms.MessageBoxButtons.YesNo,
                                                                                                                                             System.Windows.Forms.MessageBoxIcon.Question))
                        {
                            // The backing field was already overwritten at the top of the setter,
                            // so it is set back to true here to cancel the switch-off.
                            _multiItemProcessing = true;
                            return;
                        }

                    ProcessButton.Text = "Retrieve Order";
                    MultiItemOrderProcessingMenuItem.Text = "Start Multi-Item Order Processing";
                    // Records are cleared before Close. The field is then nulled so the next
                    // switch-on creates a fresh form instead of reusing the closed one.
                    multiItemOrderProcessingForm.OrderRecords.Clear();
                    multiItemOrderProcessingForm.Close();
                    multiItemOrderProcessingForm = null;
                }
                // Focus returns to the main form after either branch, except when the early return
                // above is taken.
                this.Focus();
            }
        }

        /// <summary>
        /// Returns true and checks the stealth postage box when the reminder is already suppressed
        /// or the user presses OK. Any other dialog result returns false and leaves the checkbox as
        /// it was.
        /// </summary>
        private bool DisplayEGSStealthRequired()
        {
            // A true result from CheckReminder skips the dialog entirely, so stealth postage is
            // switched on silently in that case.
            if (!CheckReminder("EGS Stealth Required"))
            {
                OkRemindMsgBox remindMsgBox = new OkRemindMsgBox(this.Icon, "Stealth Postage is required for Quatalix Global Service." + Environment.NewLine + Environment.NewLine + "Stealth Postage has been turned on.", AppTitle, "EGS Stealth Required");
                remindMsgBox.Owner = this;
                DialogResult dResult = remindMsgBox.ShowDialog();

                if (dResult == DialogResult.OK)
                {
                    this.StealthPostageCB.Checked = true;
                    return true;
                }
                else
                    return false;
            }
            else
            {
                this.StealthPostageCB.Checked = true;
                return true;
            }
        }
    }
}
