/*
 * Defines settings objects for consolidators, carrier label features, COD and resellers, several
 * of them shaped for XmlSerializer, plus static PMOD helpers for containers and enclosed mail. The
 * PMOD helpers translate in several directions: container enums to numeric codes, enum description
 * strings back to enums, and a class-and-piece enum pair to a text phrase. Reseller must have
 * Initialize called after its mail-class list is filled, so that its per-class flags match the
 * list before AllowedMailClass is asked. The remaining classes hold process-wide reminder flags
 * and turn a day count into a coarse duration label.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using TalleRel.Common;


namespace Quatalix.Galaxy
{
    /// <summary>
    /// Consolidator settings are all strings, including flag-like fields such as IsLegacy and
    /// IsEvs, and the constructor starts an empty service list so callers can add to it without a
    /// null check.
    /// </summary>
    public class Consolidator
    {
        public List<ConsolidatorService> ConsolidatorServices;

        public string IsLegacy = string.Empty;
        public string ConsolidatorMid = string.Empty;
        public string ConsolidatorType = string.Empty;
        public string ConsolidatorAccountNumber = string.Empty;
        public string IsEvs = string.Empty;
        public string DHLFacilityCode = string.Empty;

        public Consolidator()
        {
            ConsolidatorServices = new List<ConsolidatorService>();
        }
    }
    public class ConsolidatorService
    {
        public string ServiceCode = string.Empty;
        public string Service = string.Empty;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances while reading
        /// XML.
        /// </summary>
        public ConsolidatorService()
        {
        }
    }
    /// <summary>
    /// XmlRoot names the element only when this type is the document root; the flags are held as
    /// the strings "true" and "false" rather than as bool.
    /// </summary>
    [XmlRoot(ElementName = "OutboundLabels")]
    public class OutboundLabelFeatures
    {
        public string Prepaid = string.Empty;
        public string ScanBasedPayment = string.Empty;
    }
    [XmlRoot(ElementName = "ReturnLabels")]
    public class ReturnLabelFeatures
    {
        public string Prepaid = string.Empty;
        public string ScanBasedPayment = string.Empty;
        /// <summary>
        /// Average return weight in ounces for scan-based payment; all three carrier classes below
        /// start it at 0.
        /// </summary>
        public int ScanBasedPaymentAverageWeightOz;
    }
    [XmlRoot(ElementName = "USPS")]
    public class UspsFeaturesClass
    {
        public OutboundLabelFeatures OutboundLabels;
        public ReturnLabelFeatures ReturnLabels;

        /// <summary>
        /// USPS defaults turn prepaid on for both outbound and return labels and scan-based payment
        /// off; the Canada Post and France Ascendia classes below start every flag at "false".
        /// </summary>
        public UspsFeaturesClass()
        {
            OutboundLabels = new OutboundLabelFeatures();
            OutboundLabels.Prepaid = "true";
            OutboundLabels.ScanBasedPayment = "false";
            ReturnLabels = new ReturnLabelFeatures();
            ReturnLabels.Prepaid = "true";
            ReturnLabels.ScanBasedPayment = "false";
            ReturnLabels.ScanBasedPaymentAverageWeightOz = 0;
        }
    }

    [XmlRoot(ElementName = "CanadaPost")]
    public class CanadaPostFeaturesClass
    {
        public OutboundLabelFeatures OutboundLabels;
        public ReturnLabelFeatures ReturnLabels;

        public CanadaPostFeaturesClass()
        {
            OutboundLabels = new OutboundLabelFeatures();
            OutboundLabels.Prepaid = "false";
            OutboundLabels.ScanBasedPayment = "false";
            ReturnLabels = new ReturnLabelFeatures();
            ReturnLabels.Prepaid = "false";
            ReturnLabels.ScanBasedPayment = "false";
            ReturnLabels.ScanBasedPaymentAverageWeightOz = 0;
        }
    }

    [XmlRoot(ElementName = "FranceAscendia")]
    public class FranceAscendiaFeaturesClass
    {
        public OutboundLabelFeatures OutboundLabels;
        public ReturnLabelFeatures ReturnLabels;

        public FranceAscendiaFeaturesClass()
        {
            OutboundLabels = new OutboundLabelFeatures();
            OutboundLabels.Prepaid = "false";
            OutboundLabels.ScanBasedPayment = "false";
            ReturnLabels = new ReturnLabelFeatures();
            ReturnLabels.Prepaid = "false";
            ReturnLabels.ScanBasedPayment = "false";
            ReturnLabels.ScanBasedPaymentAverageWeightOz = 0;
        }
    }



    
    /// <summary>
    /// COD label options; of the bool flags, Print4Pages is the only one that starts true.
    /// </summary>
    public class CODClass
    {
        public bool IncludeShipping = false;
        public bool IncludeCODFee = false;
        public bool RemitPME = false;
        public decimal USPSCA;
        public bool PrintEndorsement = false;
        public bool PrintCODAmount = false;
        public bool Print4Pages = true;
        string m_endorsement;
        public string Endorsement
        {
            get { return m_endorsement; }
            set { m_endorsement = value; }
        }
        /// <summary>
        /// Resolves the endorsement text for one order. A null or empty Endorsement returns ""
        /// without reading orderrecord, so orderrecord may be null only in that case. A setting
        /// that exactly matches one of the listed labels, case included, picks that field from the
        /// order: "Rubber Stamp 3" returns orderrecord.RubberStamp3, while "rubber stamp 3" matches
        /// no case.
        /// </summary>
        public string GetEndorsement(OrderRecord orderrecord)
        {
            string returnstring = string.Empty;
            if (string.IsNullOrEmpty(m_endorsement))
            {
                return returnstring;
            }
            else
            {
                switch (m_endorsement)
                {
                    case "Reference ID 2":
                        returnstring = orderrecord.ReferenceId2;
                        break;
                    case "Reference ID 3":
                        returnstring = orderrecord.ReferenceId3;
                        break;
                    case "Reference ID 4":
                        returnstring = orderrecord.ReferenceId4;
                        break;
                    case "Description":
                        returnstring = orderrecord.Description;
                        break;
                    case "Group Code":
                        returnstring = orderrecord.GroupCode;
                        break;
                    case "Rubber Stamp 1":
                        returnstring = orderrecord.RubberStamp1;
                        break;
                    case "Rubber Stamp 2":
                        returnstring = orderrecord.RubberStamp2;
                        break;
                    case "Rubber Stamp 3":
                        returnstring = orderrecord.RubberStamp3;
                        break;
                    case "Rubber Stamp 4":
                        returnstring = orderrecord.RubberStamp4;
                        break;
                    case "Rubber Stamp 5":
                        returnstring = orderrecord.RubberStamp5;
                        break;
                    case "Rubber Stamp 6":
                        returnstring = orderrecord.RubberStamp6;
                        break;
                    case "Rubber Stamp 7":
                        returnstring = orderrecord.RubberStamp7;
                        break;
                    case "Rubber Stamp 8":
                        returnstring = orderrecord.RubberStamp8;
                        break;
                    case "Rubber Stamp 9":
                        returnstring = orderrecord.RubberStamp9;
                        break;
                    case "Rubber Stamp 10":
                        returnstring = orderrecord.RubberStamp10;
                        break;
                    // Any setting that is not a field label is itself returned as the text to
                    // print, e.g. a typed phrase comes back unchanged.
                    default:
                        returnstring = m_endorsement;
                        break;
                }
                return returnstring;
            }
        }

        public bool UseReturnAddress = false;

        /// <summary>
        /// The Return* fields start as empty strings, never null.
        /// </summary>
        public string ReturnName = string.Empty;
        public string ReturnCompany = string.Empty;
        public string ReturnAddress1 = string.Empty;
        public string ReturnAddress2 = string.Empty;
        public string ReturnCity = string.Empty;
        public string ReturnState = string.Empty;
        public string ReturnZIP = string.Empty;
    }

    public class PMOD
    {
        /// <summary>
        /// Case-insensitive prefix test: "ddu order" in the name matches. The OR stops at the first
        /// match, so Name must be non-null, and Company and Address1 are read, and must then be
        /// non-null, only when the fields before them do not match.
        /// </summary>
        public static bool IsDDU(OrderRecord record)
        {
            return ((record.Name.ToUpper().StartsWith("DDU")) ||
                    (record.Company.ToUpper().StartsWith("DDU")) ||
                    (record.Address1.ToUpper().StartsWith("DDU")));
        }
        /// <summary>
        /// Maps a container and mail service to a numeric container code. The two guards return 0
        /// first: the empty sack and tray sizes get a code only with PMODExpress, and Box only with
        /// PMODExpress or PMODRefund. Example: Tray with PMODExpress gives 101, Tray with
        /// PMODRefund gives 0, and Box with PMODRefund gives 105. Sack, and any container not named
        /// here, falls through every branch and gives 0.
        /// </summary>
        public static int GetRateDllContainer(OpenAndDistributeContainerClass container, MailService mailservice)
        {
            int ContainerID = 0;
            if ((container.Container == OpenAndDistributeContainer.EmptySack ||
                container.Container == OpenAndDistributeContainer.OneThirdTray ||
                container.Container == OpenAndDistributeContainer.HalfTray ||
                container.Container == OpenAndDistributeContainer.Tray)
                &&
                (mailservice != MailService.PMODExpress)
                )
            {
                return ContainerID;
            }
            if (container.Container == OpenAndDistributeContainer.Box
                &&
                mailservice != MailService.PMODExpress
                &&
                mailservice != MailService.PMODRefund
                )
            {
                return ContainerID;
            }
            if (container.Container == OpenAndDistributeContainer.EmptySack)
            {
                ContainerID = 103;
            }
            else if (container.Container == OpenAndDistributeContainer.OneThirdTray)
            {
                ContainerID = 104; //At the OCR this container is known as HalfTray. Galaxy  stubbornly refers to it as OneThirdTray.
            }
            else if (container.Container == OpenAndDistributeContainer.HalfTray)
            {
                ContainerID = 102;//At the OCR this container is known as OneThirdTray. Galaxy  stubbornly refers to it as HalfTray. Of course it is a two thirds tray. Oy.
            }
            else if (container.Container == OpenAndDistributeContainer.Tray)
            {
                ContainerID = 101;
            }
            else if (container.Container == OpenAndDistributeContainer.Box)
            {
                ContainerID = 105;
            }
            return ContainerID;
        }
        /// <summary>
        /// Reverses Helper.GetEnumDescription by trying each container in turn with exact,
        /// case-sensitive string equality, and the first match wins. Unrecognized text gets the
        /// same Sack result as a real Sack match, so the caller cannot tell the two apart.
        /// </summary>
        public static OpenAndDistributeContainer TranslateOpenAndDistributeContainerString(string strContainer)
        {
            if (strContainer == Helper.GetEnumDescription(OpenAndDistributeContainer.Sack))
            {
                return OpenAndDistributeContainer.Sack;
            }
            if (strContainer == Helper.GetEnumDescription(OpenAndDistributeContainer.EmptySack))
            {
                return OpenAndDistributeContainer.EmptySack;
            }
            if (strContainer == Helper.GetEnumDescription(OpenAndDistributeContainer.OneThirdTray))
            {
                return OpenAndDistributeContainer.OneThirdTray;
            }
            if (strContainer == Helper.GetEnumDescription(OpenAndDistributeContainer.HalfTray))
            {
                return OpenAndDistributeContainer.HalfTray;
            }
            if (strContainer == Helper.GetEnumDescription(OpenAndDistributeContainer.Tray))
            {
                return OpenAndDistributeContainer.Tray;
            }
            if (strContainer == Helper.GetEnumDescription(OpenAndDistributeContainer.Box))
            {
                return OpenAndDistributeContainer.Box;
            }
            return OpenAndDistributeContainer.Sack; //WE'll figure that a user wouldn't create a PMOD between containers, so 0 is a safe value
        }
        /// <summary>
        /// Same lookup for the enclosed mail class; unmatched text yields First, which looks the
        /// same as a genuine First match.
        /// </summary>
        public static OpenAndDistributeMailClassEnclosed TranslateMailClassEnclosedString(string strMailClassEnclosed)
        {
            if (strMailClassEnclosed == Helper.GetEnumDescription(OpenAndDistributeMailClassEnclosed.First))
            {
                return OpenAndDistributeMailClassEnclosed.First;
            }
            else if (strMailClassEnclosed == Helper.GetEnumDescription(OpenAndDistributeMailClassEnclosed.Package))
            {
                return OpenAndDistributeMailClassEnclosed.Package;
            }
            else if (strMailClassEnclosed == Helper.GetEnumDescription(OpenAndDistributeMailClassEnclosed.Media))
            {
                return OpenAndDistributeMailClassEnclosed.Media;
            }
            else if (strMailClassEnclosed == Helper.GetEnumDescription(OpenAndDistributeMailClassEnclosed.RetailGround))
            {
                return OpenAndDistributeMailClassEnclosed.RetailGround;
            }
            else if (strMailClassEnclosed == Helper.GetEnumDescription(OpenAndDistributeMailClassEnclosed.Periodicals))
            {
                return OpenAndDistributeMailClassEnclosed.Periodicals;
            }
            else if (strMailClassEnclosed == Helper.GetEnumDescription(OpenAndDistributeMailClassEnclosed.List))
            {
                return OpenAndDistributeMailClassEnclosed.List;
            }
            else if (strMailClassEnclosed == Helper.GetEnumDescription(OpenAndDistributeMailClassEnclosed.ParcelSelectLightweight))
            {
                return OpenAndDistributeMailClassEnclosed.ParcelSelectLightweight;
            }
            return OpenAndDistributeMailClassEnclosed.First; //Figure that a user wouldn't create a PMOD between mail class categories, so 0 (First Class) is a safe value
        }
        /// <summary>
        /// Same lookup for the mailpiece; despite the parameter name, the strings compared here are
        /// mailpiece descriptions.
        /// </summary>
        public static OpenAndDistributeMailpieceEnclosed TranslateMailpieceEnclosedString(string strMailClassEnclosed)
        {
            if (strMailClassEnclosed == Helper.GetEnumDescription(OpenAndDistributeMailpieceEnclosed.BCL))
            {
                return OpenAndDistributeMailpieceEnclosed.BCL;
            }
            else if (strMailClassEnclosed == Helper.GetEnumDescription(OpenAndDistributeMailpieceEnclosed.Flats))
            {
                return OpenAndDistributeMailpieceEnclosed.Flats;
            }
            else if (strMailClassEnclosed == Helper.GetEnumDescription(OpenAndDistributeMailpieceEnclosed.IrregularParcels))
            {
                return OpenAndDistributeMailpieceEnclosed.IrregularParcels;
            }
            else if (strMailClassEnclosed == Helper.GetEnumDescription(OpenAndDistributeMailpieceEnclosed.Letters))
            {
                return OpenAndDistributeMailpieceEnclosed.Letters;
            }
            else if (strMailClassEnclosed == Helper.GetEnumDescription(OpenAndDistributeMailpieceEnclosed.MachinableParcels))
            {
                return OpenAndDistributeMailpieceEnclosed.MachinableParcels;
            }
            else if (strMailClassEnclosed == Helper.GetEnumDescription(OpenAndDistributeMailpieceEnclosed.NonMachinableParcels))
            {
                return OpenAndDistributeMailpieceEnclosed.NonMachinableParcels;
            }
            return OpenAndDistributeMailpieceEnclosed.BCL; //Figure that a user wouldn't create a PMOD between mailpiece categories, so 0 (BCL) is a safe value
        }
        /// <summary>
        /// Joins a class phrase and a piece phrase with one space. First and BCL have no branch, so
        /// their part stays empty: First with Letters gives " Letters", and First with BCL gives a
        /// single space. The piece text for MachinableParcels depends on the class:
        /// ParcelSelectLightweight gives "Marketing Mail Parcels", while Package gives "Other
        /// Package Service Machinable Parcels".
        /// </summary>
        public static string GetElsMailClassEnclosedString(OpenAndDistributeMailClassEnclosed mailclass, OpenAndDistributeMailpieceEnclosed mailpiece)
        {
            string classstring = string.Empty, piecestring = string.Empty;
            if (mailclass == OpenAndDistributeMailClassEnclosed.Package)
            {
                classstring = "Other Package Service";
            }
            else if (mailclass == OpenAndDistributeMailClassEnclosed.Media)
            {
                classstring = "Bound Media";
            }
            else if (mailclass == OpenAndDistributeMailClassEnclosed.RetailGround)
            {
                classstring = "Parcel Select";
            }
            else if (mailclass == OpenAndDistributeMailClassEnclosed.Periodicals)
            {
                classstring = "Periodicals";
            }
            else if (mailclass == OpenAndDistributeMailClassEnclosed.List)
            {
                classstring = "News Periodicals";
            }
            else if (mailclass == OpenAndDistributeMailClassEnclosed.ParcelSelectLightweight)
            {
                classstring = "Marketing Mail";
            }

            if (mailpiece == OpenAndDistributeMailpieceEnclosed.Flats)
            {
                piecestring = "Flats";
            }
            else if (mailpiece == OpenAndDistributeMailpieceEnclosed.IrregularParcels)
            {
                piecestring = "Irregular Parcels";
            }
            else if (mailpiece == OpenAndDistributeMailpieceEnclosed.Letters)
            {
                piecestring = "Letters";
            }
            else if (mailpiece == OpenAndDistributeMailpieceEnclosed.MachinableParcels)
            {
                if (mailclass == OpenAndDistributeMailClassEnclosed.ParcelSelectLightweight)
                {
                    piecestring = "Parcels";
                }
                else
                {
                    piecestring = "Machinable Parcels";
                }
            }
            else if (mailpiece == OpenAndDistributeMailpieceEnclosed.NonMachinableParcels)
            {
                piecestring = "Non-Machinable Parcels";
            }
            return classstring + " " + piecestring;
        }
    }

    /// <summary>
    /// Decides which mail classes a reseller may use, from the ResellerMailClass name list plus
    /// flags derived from it by Initialize.
    /// </summary>
    public class Reseller
    {
        public Reseller()
        {
            ResellerMailClasses = new ResellerMailClassList();
        }
        /// <summary>
        /// Sets one flag for each of seven known names, using exact, case-sensitive matches. Call
        /// it after the list is filled, e.g. after deserialization; until then every flag is false,
        /// and AllowedMailClass refuses the classes those flags control. It only sets flags and
        /// never clears them, so removing a name and calling it again leaves the old flag true.
        /// </summary>
        public void Initialize()
        {
            foreach (string str in ResellerMailClasses.ResellerMailClass)
            {
                if (str == "First")
                {
                    bFCM = true;
                }
                if (str == "PriorityMailExpress")
                {
                    bPME = true;
                }
                if (str == "PriorityMail")
                {
                    bPM = true;
                }
                if (str == "PriorityMailExpressInternational")
                {
                    bPMEI = true;
                }
                if (str == "PriorityMailInternational")
                {
                    bPMI = true;
                }
                if (str == "FirstClassMailInternational")
                {
                    bFCMI = true;
                }
                if (str == "FirstClassPackageInternationalService")
                {
                    bFCPIS = true;
                }
            }
        }
        /// <summary>
        /// Consolidator classes are allowed only if their element name appears in the list,
        /// ignoring case. Otherwise each branch first checks a few element names against the flags
        /// from Initialize, and only other names fall back to the case-insensitive list search. For
        /// the flagged names the list is not searched directly: a list entry "PriorityExpress" does
        /// not by itself allow the domestic "PRIORITYEXPRESS" element, and only a
        /// "PriorityMailExpress" entry does, through bPME.
        /// </summary>
        public bool AllowedMailClass(MailClass newMC, bool bIntl)
        {
            string element = newMC.GetElsMailClassString();
            if (newMC.ConsolidatorMailClass)
            {
                foreach (string ServiceName in ResellerMailClasses.ResellerMailClass)
                {
                    if (ServiceName.ToUpper() == element.ToUpper())
                    {
                        return true;
                    }
                }
                return false;
            }
            if (bIntl)
            {
                if (element.ToUpper() == "PRIORITYMAILEXPRESSINTERNATIONAL")
                {
                    return bPMEI;
                }
                else if (element.ToUpper() == "PRIORITYMAILINTERNATIONAL")
                {
                    return bPMI;
                }
                else if (element.ToUpper() == "FIRSTCLASSMAILINTERNATIONAL")
                {
                    return bFCMI;
                }
                else if (newMC.MailService == MailService.IntlFirstClassPackage)
                {
                    return bFCPIS;
                }
                else
                {
                    foreach (string ServiceName in ResellerMailClasses.ResellerMailClass)
                    {
                        if (ServiceName.ToUpper() == element.ToUpper())
                        {
                            return true;
                        }

                    }
                    return false;
                }

            }
            else // DOMESTIC
            {
                if (element.ToUpper() == "PRIORITYEXPRESS")
                {
                    return bPME;
                }
                else if (element.ToUpper() == "PRIORITY")
                {
                    return bPM;
                }
                else if (element.ToUpper() == "FIRST")
                {
                    return bFCM;
                }
                else
                {
                    foreach (string ServiceName in ResellerMailClasses.ResellerMailClass)
                    {
                        if (ServiceName.ToUpper() == element.ToUpper())
                        {
                            return true;
                        }

                    }
                    return false;
                }
            }
        }
        public string CompanyName = string.Empty;
        /// <summary>
        /// XmlElement renames this member's element; inside it the list class writes each name as
        /// its own ResellerMailClass element.
        /// </summary>
        [XmlElement(ElementName = "ResellerMailClasses")]
        public ResellerMailClassList ResellerMailClasses;
        /// <summary>
        /// Results cached by Initialize; all start false and stay false until it runs.
        /// </summary>
        bool bFCM = false;
        bool bPM = false;
        bool bPME = false;
        bool bPMI = false;
        bool bPMEI = false;
        bool bFCMI = false;
        bool bFCPIS = false;
    }


    public class ResellerMailClassList
    {
        /// <summary>
        /// With XmlElement on a List, XmlSerializer writes one ResellerMailClass element per entry,
        /// with no extra wrapper around them.
        /// </summary>
        [XmlElement(ElementName = "ResellerMailClass")]
        public List<string> ResellerMailClass;

        public ResellerMailClassList()
        {
            ResellerMailClass = new List<string>();
        }
    }


    /// <summary>
    /// Static flags shared by all code in the process; each starts false, and nothing here resets
    /// them once they are set.
    /// </summary>
    public static class SessionReminders
    {
        public static bool CanadaReturnsIntroDisplayed = false;
        public static bool WebStoreIntroDisplayed = false;
        public static bool EmsMigrationInvitationDisplayed = false;
        public static bool Jan2020PriceChangeDisplayed = false;
    }

    public class DayWeekMonthYearDuration
    {
        public int Days;
        public DayWeekMonthYearDuration(int days)
        {
            Days = days;
        }
        /// <summary>
        /// Picks the largest unit whose whole count is at least one, using 365-day years, 30-day
        /// months and 7-day weeks with integer division, so remainders are dropped: 400 gives "1
        /// Year", 60 gives "2 Months", 45 gives "1 Month", 10 gives "1 Week".
        /// </summary>
        public override string ToString()
        {
            if (Days / 365 > 0)
            {
                return ((Days / 365).ToString() + " Year" + ((Days / 365) > 1 ? "s" : string.Empty));
            }
            if (Days / 30 > 0)
            {
                return ((Days / 30).ToString() + " Month" + ((Days / 30) > 1 ? "s" : string.Empty));
            }
            if (Days / 7 > 0)
            {
                return ((Days / 7).ToString() + " Week" + ((Days / 7) > 1 ? "s" : string.Empty));
            }
            // The plural s is added only when the count is above 1, so 1 gives "1 Day" and 0 gives
            // "0 Day"; negative counts also end up here, e.g. -400 gives "-400 Day".
            return (Days.ToString() + " Day" + ((Days) > 1 ? "s" : string.Empty));

        }
    }
}
