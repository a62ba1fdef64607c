/*
 * Prices the order on the form and updates the postage display, warning text and print
 * availability, then prices every mail class in the active domestic or international list.
 * Everything runs in one pass inside a re-entrancy flag. The order record's status and country
 * decide whether rating runs at all. Form controls and the order record supply the shape,
 * dimensions, weight and flags, and one rating call returns postage in thousandths of a dollar.
 * That result drives the labels and the print button. A second loop repeats the rating for each
 * listed mail class and stores each result in its PostageRate.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using TalleRel.AddressBook;
using TalleRel.Common;
using Quatalix.Rates;
using Rebex.Net;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Collections;

namespace Quatalix.Galaxy
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Works entirely through form fields and the shared orderLookUpRecord and returns nothing.
        /// It writes FinalPostage, Cubic, the Oversize/NonMachinable/BalloonRate/IrregularParcel
        /// flags and the package dimensions on the record. It also writes PostageRate on the listed
        /// mail classes and the enabled state of PrintButton, which later steps in this method can
        /// still turn off.
        /// </summary>
        public void UpdatePostageDisplay()
        {
            // Rating engine output in thousandths of a dollar: 7350 means $7.35 once divided by
            // 1000. It stays 0 when no rating call runs or a call does not price the piece.
            int Postage = 0;
            int iDiscountLevel = 0;
            int rateResult = 0;
            int PackageLength = 0;
            int PackageHeight = 0;
            int PackageWidth = 0;
            bool bOversize = false;
            bool bMachinable = true;
            bool bBalloon = false;
            bool bRegional = false;
            bool bDDU = false;
            // Starts true and is cleared only by the size-limit results of the dimension check. It
            // matters only in the consolidator zero-postage branch, where a false value blocks
            // printing.
            bool bCheckDimensions = true;
            int iContainer = 0;
            // Error-text buffer handed to every rating call in this method. It is shared across
            // all of them rather than recreated per call.
            StringBuilder sbErrorMessage = new StringBuilder(1000);

            // Nothing is computed until form initialisation has finished, so early control events
            // that call this method do nothing.
            if (!initialize_done)
            {
                return;
            }

            // Re-entrancy guard. Control changes made below, such as setting the Checked property
            // of check boxes, raise change events. While the flag is set, any nested call returns
            // at once instead of rating again from half-updated state.
            if (this.bUpdatingPostage)
            {
                return;
            }

            this.bUpdatingPostage = true;

            WeightSizeLabel.Text = String.Empty;

            CheckPackageDimensions();

            // Cleared up front so that every path not reaching the priced branch leaves the order
            // with a final postage of 0.
            orderLookUpRecord.FinalPostage = 0;

            // Rating runs only when a mail class is chosen and the status is one of the listed
            // ready or recoverable states. It also runs for any non-empty, non-US destination
            // country unless the status is FOUR_TIER_BOX. Any other case falls to the final else,
            // which shows $0.00 and disables printing.
            if (orderLookUpRecord.MailClass != null
                && (orderLookUpRecord.Status.Status == ReadyStatus.INVALID_INTERNATION_MAILCLASS // mis matched international zone and mail class
                        || orderLookUpRecord.Status.Status == ReadyStatus.INTERNATIONAL_ZONE // no pricing for international zone
                        || orderLookUpRecord.Status.Status == ReadyStatus.INTERNATIONAL_NOT_VALIDPOST // price component not found
                        || orderLookUpRecord.Status.Status == ReadyStatus.WEIGHT_IS_ZERO // try to prevent bad weight
                        || orderLookUpRecord.Status.Status == ReadyStatus.WEIGHT_TOO_HEAVY // try to prevent bad weight
                        || orderLookUpRecord.Status.Status == ReadyStatus.Ready
                        // what address verification sets for a found address, or when it is bypassed
                        || orderLookUpRecord.Status.Status == ReadyStatus.Address_and_plus4
                        || orderLookUpRecord.Status.Status == ReadyStatus.Address_verified_correct
                        || orderLookUpRecord.Status.Status == ReadyStatus.BypassVerification

                        || (orderLookUpRecord.Country.CountryCode.Length > 0
                        && orderLookUpRecord.Country.CountryCode != "US"
                        && orderLookUpRecord.Status.Status != ReadyStatus.FOUR_TIER_BOX)
                        ))
            {

                    WeightSizeLabel.Text = String.Empty;

                    // Rating calls take StringBuilder arguments. An empty country name is replaced
                    // with "USA", which is cleared again further down before the per-class loop.
                    var DestinationCountryName = new System.Text.StringBuilder(orderLookUpRecord.Country.CountryName, 1024);
                    if (0 == DestinationCountryName.Length)
                        DestinationCountryName.Insert(0, "USA");
                    // Despite its name, this builder holds the order's postal code, and the
                    // international rating calls receive it as such.
                    var DestinationCountryCode = new System.Text.StringBuilder(orderLookUpRecord.PostalCode.ToString());

                    // When today is still before the rate-change cutoff held by RateDll but the
                    // chosen postmark date is on or after it, the listed combined services are
                    // rated with today's date. All other services keep the picked postmark date.
                    // The chosen date is passed to the rating engine as MM/dd/yyyy text.
                    DateTime postageRateJan2016Date = PostmarkDatePicker.Value;
                    if (DateTime.Now < RateDll.PostageRateJan2016 && postageRateJan2016Date >= RateDll.PostageRateJan2016)
                        if (orderLookUpRecord.MailClass.MailService == MailService.Combined_RP_SBPIII ||
                            orderLookUpRecord.MailClass.MailService == MailService.Combined_RP_SBPIV ||
                            orderLookUpRecord.MailClass.MailService == MailService.Combined_RP_SBPV ||
                            orderLookUpRecord.MailClass.MailService == MailService.Combined_RP_SPBP_PMOD ||
                            orderLookUpRecord.MailClass.MailService == MailService.Combined_RP_SPBP_PMODC ||
                            orderLookUpRecord.MailClass.MailService == MailService.Combined_RP_SPBP_PMODD ||
                            orderLookUpRecord.MailClass.MailService == MailService.Combined_RP_SPBP_PMODE ||
                            orderLookUpRecord.MailClass.MailService == MailService.Combined_RP_SPBP_PMODF ||
                            orderLookUpRecord.MailClass.MailService == MailService.Combined_RP_SPBP_PMODG ||
                            orderLookUpRecord.MailClass.MailService == MailService.Combined_RP_SPBP_PMODH ||
                            orderLookUpRecord.MailClass.MailService == MailService.Combined_RP_SPBP_PMODI ||
                            orderLookUpRecord.MailClass.MailService == MailService.Combined_RP_SPBP_PMODJ ||
                            orderLookUpRecord.MailClass.MailService == MailService.Combined_RP_SPBP_PMODK ||
                            orderLookUpRecord.MailClass.MailService == MailService.Combined_RP_SPBP_PMODL ||
                            orderLookUpRecord.MailClass.MailService == MailService.Combined_RP_SPBP_PMODM ||
                            orderLookUpRecord.MailClass.MailService == MailService.Combined_RP_SPBP_PMODN)
                        {
                            postageRateJan2016Date = DateTime.Now;
                        }

                    OrderLookupGetWeight();

                    //force TBM with tracking
                    int iMailClass = orderLookUpRecord.MailClass.GetRateDllMailClass();
                    // With the TBM tracking option selected, the critical mail class is swapped
                    // for its signature variant before rating. The domestic per-class loop repeats
                    // the same swap.
                    if (RateDll.POSTAGE_CLASS_CRITICAL == iMailClass && ServiceOption.TBM == orderLookUpRecord.Tracking.ServiceOption)
                        iMailClass = RateDll.POSTAGE_CLASS_CRITICAL_SIG;

                    int iMailpieceShape = -1;
                    // Shape precedence is as follows. A checked, visible and enabled soft-pack box
                    // wins outright. Next come the open-and-distribute container rules, and last
                    // the irregular-parcel box for the four listed services. If none applies, the
                    // mail class's own shape stands.
                    iMailpieceShape = orderLookUpRecord.MailClass.GetRateDllMailpieceShape();
                    //check pmod/pmeod soft pack
                    if (CubicSoftPackCB.Checked && CubicSoftPackCB.Visible && CubicSoftPackCB.Enabled)
                    {
                        iMailpieceShape = RateDll.SHAPE_SOFT_PACK;
                    }
                    else if (OpenAndDistributeCB.Checked && OpenAndDistributeCB.Enabled &&
                            ((RateDll.POSTAGE_CLASS_PRIORITY == iMailClass && RateDll.SHAPE_RECT_PARCEL == iMailpieceShape && OutboundAccount.GetPMODDiscountRateLevel() > 1) ||
                            (RateDll.POSTAGE_CLASS_EXPRESS == iMailClass && RateDll.SHAPE_RECT_PARCEL == iMailpieceShape && OutboundAccount.GetPMEODDiscountRateLevel() > 1)))
                        {
                            // Open-and-distribute applies only to priority or express rectangular
                            // parcels whose account discount level is above 1. A container code
                            // above 0 replaces the shape and sets bRegional, which later selects
                            // the container text in the warning label. A code of 0 leaves the
                            // shape unchanged.
                            bDDU = PMOD.IsDDU(orderLookUpRecord);
                            iContainer = PMOD.GetRateDllContainer(
                                            new OpenAndDistributeContainerClass(PMOD.TranslateOpenAndDistributeContainerString(ActiveProfile.OpenAndDistributeContainer)),
                                            orderLookUpRecord.MailClass.MailService);
                            if (iContainer > 0)
                            {
                                iMailpieceShape = iContainer;
                                bRegional = true;
                            }
                        }
                        else if (orderLookUpRecord.MailClass.MailService == MailService.BMC_FIRST_CLASS ||
                            orderLookUpRecord.MailClass.MailService == MailService.BMC_IRREGULAR_PARCELS ||
                            orderLookUpRecord.MailClass.MailService == MailService.Combined_RP_SPB_Common ||
                            orderLookUpRecord.MailClass.MailService == MailService.Combined_RP_SPBP_BMC)
                        {
                            // The record's IrregularParcel flag is set here only when the box is
                            // enabled and checked. It is reassigned from the same condition a
                            // little further down in any case.
                            if (IrregParcelCB.Enabled)
                            {
                                if (IrregParcelCB.Checked)
                                {
                                    orderLookUpRecord.IrregularParcel = true;
                                    iMailpieceShape = RateDll.SHAPE_IREG_PARCEL;
                                }
                            }
                        }


                    //size
                    try
                    {
                        // Each dimension is parsed separately and scaled by 100, rounding up: an
                        // entry of 10.251 gives 1025.1 and then 1026. Unparsable text is swallowed
                        // by the empty catch. In that case the record keeps its earlier value and
                        // the local stays 0, because the assignment only happens after a
                        // successful conversion.
                        if (MailpieceHeightTB.Enabled && MailpieceHeightTB.Text.Trim().Length > 0)
                        {
                            orderLookUpRecord.PackageHeight = Convert.ToDecimal(MailpieceHeightTB.Text);
                            PackageHeight = (int)Math.Ceiling(100 * orderLookUpRecord.PackageHeight);
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (MailpieceLengthTB.Enabled && MailpieceLengthTB.Text.Trim().Length > 0)
                        {
                            orderLookUpRecord.PackageLength = Convert.ToDecimal(MailpieceLengthTB.Text);
                            PackageLength = (int)Math.Ceiling(100 * orderLookUpRecord.PackageLength);
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (MailpieceWidthTB.Enabled && MailpieceWidthTB.Text.Trim().Length > 0)
                        {
                            orderLookUpRecord.PackageWidth = Convert.ToDecimal(MailpieceWidthTB.Text);
                            PackageWidth = (int)Math.Ceiling(100 * orderLookUpRecord.PackageWidth);
                        }
                    }
                    catch { ;}

                    // The exact dimensions are sent to the rating engine only when all three
                    // parsed values are positive and all three boxes are enabled. Otherwise the
                    // rating calls get 0 for each size and rely on the check-box flags instead.
                    bool bRateDLLSizeVariables = PackageHeight > 0 && PackageLength > 0 && PackageWidth > 0 &&
                                                 MailpieceHeightTB.Enabled && MailpieceLengthTB.Enabled && MailpieceWidthTB.Enabled;


                    // order the dimensions
                    ArrayList list = new ArrayList();
                    // The three scaled sizes are sorted ascending so that length is the largest
                    // and width the smallest. For example, L=500, H=1200, W=300 becomes length
                    // 1200, height 500, width 300. Only these locals are reordered; the record
                    // keeps the values as entered, and those unsorted values are what
                    // CheckDimensions receives.
                    list.Add(PackageLength);
                    list.Add(PackageHeight);
                    list.Add(PackageWidth);
                    list.Sort();
                    PackageLength = (int)list[2];
                    PackageHeight = (int)list[1];
                    PackageWidth = (int)list[0];


                    // Without usable dimensions, oversize, machinable and balloon come from their
                    // check boxes, but only if each box is enabled. A disabled box leaves the
                    // defaults: not oversize, machinable, not balloon.
                    if (!bRateDLLSizeVariables)
                    {
                        if (LargePackageCHKB.Enabled)
                        {
                            bOversize = LargePackageCHKB.Checked;
                        }

                        if (NonMachinableCB.Enabled)
                        {
                            bMachinable = !NonMachinableCB.Checked;
                        }

                        if (BalloonCB.Enabled)
                        {
                            bBalloon = BalloonCB.Checked;
                        }
                    }
                    else
                        if (CheckDimensions(orderLookUpRecord.PackageLength, orderLookUpRecord.PackageWidth, orderLookUpRecord.PackageHeight, orderLookUpRecord.MailClass, orderLookUpRecord.Zone, orderLookUpRecord.PostmarkDate)
                             != Dimensions.PRICED_BALLOON
                        )
                        {
                            // With full dimensions, the balloon box is unchecked unless the
                            // dimension check reports PRICED_BALLOON. The local flag stays false
                            // either way, so the rating engine decides balloon pricing through its
                            // ref argument.
                            BalloonCB.Checked = false;
                            bBalloon = false;
                        }
                    // These record flags come from the control state, not the rating locals.
                    // LargePackageCHKB feeds Oversize whether or not it is enabled, while the
                    // other three also require their boxes to be enabled.
                    orderLookUpRecord.NonMachinable = NonMachinableCB.Enabled && NonMachinableCB.Checked;
                    orderLookUpRecord.Oversize = LargePackageCHKB.Checked;
                    orderLookUpRecord.BalloonRate = BalloonCB.Enabled && BalloonCB.Checked;
                    orderLookUpRecord.IrregularParcel = ((orderLookUpRecord.MailClass.MailService == MailService.BMC_FIRST_CLASS
                                                            || orderLookUpRecord.MailClass.MailService == MailService.BMC_IRREGULAR_PARCELS
                                                            || orderLookUpRecord.MailClass.MailService == MailService.Combined_RP_SPB_Common
                                                            || orderLookUpRecord.MailClass.MailService == MailService.Combined_RP_SPBP_BMC)
                                                        && IrregParcelCB.Enabled && IrregParcelCB.Checked);

                    int iWeight = orderLookUpRecord.Weight.OunceTenths;

                    // The weight sent to the rating engine comes from GetWeight and replaces the
                    // value just read from the record. The engine receives it by ref and may
                    // change it.
                    iWeight = (int)GetWeight();

                    var DestinationStateName = new StringBuilder(orderLookUpRecord.State);

                    ServiceOptionClass selectedServiceOption = (ServiceOptionClass)this.TrackingCB.SelectedItem;

                    if (ActiveProfile.bDisplayDiscountRate)
                    {
                        // The discount level is computed only when the profile asks for discounted
                        // rates, otherwise 0. The weight is passed divided by ten, so 125 becomes
                        // 12.5, and the open-and-distribute flag counts only when that box is both
                        // checked and enabled.
                        iDiscountLevel = GetDiscountLevel(orderLookUpRecord.MailClass, iWeight > 0 ? (decimal)iWeight / 10 : 0, OpenAndDistributeCB.Checked && OpenAndDistributeCB.Enabled);
                    }
                    else
                    {
                        iDiscountLevel = 0;
                    }

                    bool bCubic = false;
                    // The mailing ZIP is used as the origin when it is non-empty; otherwise the
                    // from-ZIP is used.
                    string senderZip = OutboundAccount.MailingZipCode.Length > 0 ? OutboundAccount.MailingZipCode : OutboundAccount.FromZipCode;
                    // International branch: it needs a non-zero rate class, a positive weight and
                    // a destination country code that is non-empty and not "US".
                    if (iMailClass != 0 && iWeight > 0 && orderLookUpRecord.Country.CountryCode.Length > 0 && orderLookUpRecord.Country.CountryCode != "US")
                    {
                        // The zone is -1 except for the two EGS classes, which take a zone that
                        // ZoneChart looks up for a fixed ZIP code.
                        int nZone = -1;
                        if(iMailClass == RateDll.POSTAGE_CLASS_INTL_EGS || iMailClass == RateDll.POSTAGE_CLASS_INTL_EGSSS)
                            nZone = ZoneChart.GetZone("33126", false);
                        // Weight, machinable flag, discount level and postage go in by ref, and
                        // the engine can overwrite all four. The final flag marks the shipment as
                        // documents only when that box is both visible and checked.
                        rateResult = RateDll.GetIntlRate2018(
                                        DestinationCountryName, //Variables taken in by C/C++ are typed StringBuilder
                                        iMailClass,
                                        iMailpieceShape,
                                        ref iWeight, //Variables with ref passed with it, act like block inputs. So values from inside the method can be passed out after running.
                                        bRateDLLSizeVariables ? PackageHeight : 0,
                                        bRateDLLSizeVariables ? PackageWidth : 0,
                                        bRateDLLSizeVariables ? PackageLength : 0,
                                        ref bMachinable,
                                        ref iDiscountLevel,
                                        ref Postage,
                                        sbErrorMessage,
                                        nZone,
                                        DestinationCountryCode,
                                        new StringBuilder ( senderZip ),
                                        new StringBuilder(postageRateJan2016Date.ToString("MM/dd/yyyy")),
                                        DocumentsOnlyChkB.Visible && DocumentsOnlyChkB.Checked);
                        
                        // Only result codes -2 and -4 produce a message here. For the EGS classes,
                        // a -2 result names the postal code as part of the cause. Any other code
                        // leaves the label as it was.
                        if (rateResult == -2)
                        {
                            if (RateDll.POSTAGE_CLASS_INTL_EGS == iMailClass || RateDll.POSTAGE_CLASS_INTL_EGSSS == iMailClass)
                                WeightSizeLabel.Text = "No service to " + DestinationCountryName.ToString() + " with this mail class and Postal Code";
                            else
                                WeightSizeLabel.Text = "No service to " + DestinationCountryName.ToString() + " with this mail class";
                        }
                        else if (rateResult == -4)
                        {
                            WeightSizeLabel.Text = "Please provide a valid postal code";
                        }
                    }
                    //domestic
                    else if (iMailClass != 0 && orderLookUpRecord.Weight.OunceTenths != 0 && orderLookUpRecord.PostalCode.Length > 0)
                    {
                        // The domestic branch requires a non-zero weight on the record and a
                        // postal code. This inner test keeps rating to destinations with no
                        // country code or "US".
                        if (orderLookUpRecord.Country.CountryCode.Length == 0 || orderLookUpRecord.Country.CountryCode == "US")
                        {
                            // The cubic flag starts from the account setting and is passed by ref.
                            // The value the engine returns is the one stored on the record and the
                            // one that selects the Cubic Pricing label.
                            bCubic = OutboundAccount.GetPMCubicPricing();
                            // The two listed AppMode values switch the engine's domestic flag off;
                            // every other mode rates as domestic.
                            Boolean bIsDomestic = !(AppMode == "CNSBP" || AppMode == "CNSBPCAT");
                            rateResult = RateDll.GetDomesticRate2016(
                                                  iMailClass,
                                                iMailpieceShape,
                                                orderLookUpRecord.Zone,
                                                 false,
                                                ref iWeight,
                                                bRateDLLSizeVariables ?  PackageHeight : 0,
                                                bRateDLLSizeVariables ? PackageWidth : 0,
                                                bRateDLLSizeVariables ? PackageLength : 0,
                                                ref bOversize,
                                                ref bMachinable,
                                                ref bBalloon,
                                                ref Postage,
                                                sbErrorMessage,
                                              DestinationStateName,
                                                false,
                                                ref iDiscountLevel,
                                            ref bCubic,
                                                bDDU,
                                                OutboundAccount.RateShop,
                                                OutboundAccount.MeterType,
                                                new StringBuilder(postageRateJan2016Date.ToString("MM/dd/yyyy")),
                                                bIsDomestic);
                            orderLookUpRecord.Cubic = bCubic;
                        }
                    }

                    // When exact dimensions were sent, the oversize and machinable values returned
                    // by the engine are written back to their check boxes so that the form shows
                    // what was priced.
                    if (bRateDLLSizeVariables)
                    {
                        OversizeCB.Checked = bOversize;
                        NonMachinableCB.Checked = !bMachinable;
                    }

                    // The first matching case sets the warning text. A TOO_LARGE result zeroes the
                    // postage, so the piece falls into a zero-postage branch below. Dimensional
                    // pricing outranks the oversize, balloon, cubic and container notes, which
                    // appear only when no size case matched.
                    Dimensions dimensions = CheckDimensions(orderLookUpRecord.PackageLength, orderLookUpRecord.PackageWidth, orderLookUpRecord.PackageHeight, orderLookUpRecord.MailClass, orderLookUpRecord.Zone, orderLookUpRecord.PostmarkDate);
                    if (dimensions == Dimensions.TOO_LARGE)
                    {
                        Postage = 0;
                        WeightSizeLabel.Text = "Size exceeds limits";
                    }
                    else if (dimensions == Dimensions.REQUIRED)
                    {
                        WeightSizeLabel.Text = "Dimensions required for DHL Global Mail";
                        // Each size-limit result only posts its message and clears
                        // bCheckDimensions. Postage is not zeroed for these cases.
                        bCheckDimensions = false;
                    }
                    else if (dimensions == Dimensions.DHLGM_BUSINESS_LENGTH)
                    {
                        WeightSizeLabel.Text = "Shipment exceeds length for DHL Global Mail Business";
                        bCheckDimensions = false;
                    }
                    else if (dimensions == Dimensions.DHLGM_BUSINESS_DIMENSIONS)
                    {
                        WeightSizeLabel.Text = "Shipment exceeds dimension limit for DHL Global Mail Business";
                        bCheckDimensions = false;
                    }
                    else if (dimensions == Dimensions.DHLGM_PACKET_LENGTH)
                    {
                        WeightSizeLabel.Text = "Packet exceeds length for DHL Global Mail";
                        bCheckDimensions = false;
                    }
                    else if (dimensions == Dimensions.DHLGM_PACKET_DIMENSIONS)
                    {
                        WeightSizeLabel.Text = "Packet exceeds dimension limit for DHL Global Mail";
                        bCheckDimensions = false;
                    }
                    else if (dimensions == Dimensions.DHLGM_PARCEL_LENGTH)
                    {
                        WeightSizeLabel.Text = "Parcel exceeds length for DHL Global Mail";
                        bCheckDimensions = false;
                    }
                    else if (dimensions == Dimensions.DHLGM_PARCEL_DIMENSIONS)
                    {
                        WeightSizeLabel.Text = "Parcel exceeds dimension limit for DHL Global Mail";
                        bCheckDimensions = false;
                    }
                    else if (dimensions == Dimensions.PRICED_DIMENSIONAL)
                    {
                        WeightSizeLabel.Text = "Dimensional Pricing";
                    }
                    else if (bOversize)    //large package only
                    {
                        WeightSizeLabel.Text = "Oversize rate";
                    }
                    else if (bBalloon)
                    {
                        WeightSizeLabel.Text = "Balloon rate";
                    }
                    else if (bCubic)
                    {
                        // The cubic note is shown only when the rating actually produced a postage
                        // above 0.
                        if (Postage > 0)
                            WeightSizeLabel.Text = "Cubic Pricing";
                    }
                    else if (bRegional)
                    {
                        WeightSizeLabel.Text = "Open and Distribute Container: " + ActiveProfile.OpenAndDistributeContainer;
                    }


                    // A US destination name, whether defaulted or entered as "USA" or "UNITED
                    // STATES", is emptied. The per-class international loop below therefore passes
                    // an empty name in that case.
                    if ("USA" == DestinationCountryName.ToString() || "UNITED STATES" == DestinationCountryName.ToString())
                        DestinationCountryName.Length = 0;

                    // Extra-service charges are added only for non-consolidator classes.
                    // Consolidator classes contribute 0 to the final postage.
                    decimal dValueOfSelectedServices = 0;
                    if (!orderLookUpRecord.MailClass.ConsolidatorMailClass)
                        dValueOfSelectedServices = DescribeSelectedServices();

                    // The return-label menu entries are shown by default on every pass. Only the
                    // consolidator zero-postage branch hides them again.
                    menuPrintReturnLabel.Visible = true;
                    printReturnLabelToolStripMenuItem.Visible = true;
                    printReturnLabelContextMenuItem.Visible = true;
                    // A positive postage enables printing at once; the checks that follow in this
                    // branch can disable it again.
                    if (Postage > 0)
                    {
                        PrintButton.Enabled = true;

                        if (orderLookUpRecord.MailClass.MailService == MailService.ParcelSelectLightWeight)
                        {
                            var sFilename = String.Empty;
                            // The destination ZIP is cut to its first five characters before
                            // validation, so 123456789 is checked as 12345.
                            var sZip = orderLookUpRecord.PostalCode.Length > 5 ? orderLookUpRecord.PostalCode.Substring(0, 5) : orderLookUpRecord.PostalCode;

                            // The ZIP data file in the application data directory is preferred,
                            // and the copy beside the executable is used only when that file does
                            // not exist.
                            if (File.Exists(Path.Combine(AppDataDirectory, "MPZIP.DAT")))
                                sFilename = Path.Combine(AppDataDirectory, "MPZIP.DAT");
                            else
                                sFilename = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "MPZIP.DAT");
                            var result = RateDll.ValidMetroPostZIPs(
                                            new StringBuilder(sFilename),
                                            new StringBuilder(sZip),
                                            new StringBuilder(OriginZip));
                            // 0 passes. 5 means the data file could not be loaded; a message is
                            // shown but printing stays enabled. 1, 2 and 3 reject the origin, the
                            // destination or both, and disable printing. Any other value changes
                            // nothing.
                            switch (result)
                            {
                                case 0:
                                    break;
                                case 5:
                                    WeightSizeLabel.Text = "Cannot load file to validate addresses for Metro Post delivery.";
                                    PrintButton.Enabled = true;

                                    break;
                                case 3:
                                    WeightSizeLabel.Text = "Neither the origin nor destination address allows Metro Post delivery.";
                                    PrintButton.Enabled = false;
                                    break;
                                case 2:
                                    WeightSizeLabel.Text = "The destination address does not allow Metro Post delivery.";
                                    PrintButton.Enabled = false;

                                    break;
                                case 1:
                                    WeightSizeLabel.Text = "The origin address does not allow Metro Post delivery.";
                                    PrintButton.Enabled = false;

                                    break;
                            }
                        }

                        if (orderLookUpRecord.MailClass.MailService == MailService.Combined_RP_SPBP_EGS
                            || orderLookUpRecord.MailClass.MailService == MailService.Combined_RP_SPBP_Taggable)
                        {
                            // For "BR", a postal code shorter than three characters, an empty ZIP
                            // box, or a ZIP box still showing one of its caption texts blocks
                            // printing.
                            if (orderLookUpRecord.CountryCode == "BR")
                            {
                                if (
                                    orderLookUpRecord.PostalCode.Length < 3
                                    || ZipCodeTB.Text == this.addressZipCodeCaption
                                    || ZipCodeTB.Text == this.addressPostalCodeCaption
                                    || ZipCodeTB.Text.Length == 0
                                    )
                                {
                                    WeightSizeLabel.Text = "A Postal Code is required for Quatalix Global Service to Brazil";
                                    this.PrintButton.Enabled = false;
                                }
                            }
                        }

                        // Final postage is the engine value divided by 1000 plus the services. For
                        // example, 7350 plus 2.50 gives 9.85, shown with two decimals. An engine
                        // value of 7355 gives 7.355, which leaves a remainder modulo 0.01, so it
                        // is shown with three decimals.
                        orderLookUpRecord.FinalPostage = ((decimal)Postage) / 1000;
                        orderLookUpRecord.FinalPostage += dValueOfSelectedServices;
                        PostageLabel.ForeColor = SystemColors.ControlText;
                        // The font is reset each time to the size stored in Tag, so earlier
                        // shrinking never compounds. Tag must hold a boxed float, because this
                        // unboxing cast throws for any other type.
                        PostageLabel.Font = new Font(PostageLabel.Font.FontFamily, (float) PostageLabel.Tag);
                        PostageLabel.Text = orderLookUpRecord.FinalPostage.ToString(orderLookUpRecord.FinalPostage % 0.01m > 0 ? "c3" : "c2");
                        using (Graphics g = PostageLabel.CreateGraphics())
                        {
                            // If the measured text is wider than 90% of the label, the font is
                            // shrunk once to 80%. For example, a 200-pixel label with 185-pixel
                            // text exceeds the 180-pixel limit and is shrunk.
                            int w = (int)g.MeasureString(PostageLabel.Text, PostageLabel.Font).Width;
                            if (PostageLabel.Width * 0.9 < w)
                                PostageLabel.Font = new Font(PostageLabel.Font.FontFamily, PostageLabel.Font.Size * 0.8f);
                        }

                        // Under client rules, for the two listed serial numbers, printing needs
                        // all four rubber-stamp boxes to be non-blank after trimming. Each blank
                        // box turns its label red.
                        if (ActiveProfile.bClientRules)
                        {
                            if (SerialNumber == "581505" || SerialNumber == "629742")
                            {
                                PrintButton.Enabled = RubberStamp1TB.Text.Trim().Length > 0 && RubberStamp2TB.Text.Trim().Length > 0 && RubberStamp3TB.Text.Trim().Length > 0 && RubberStamp4TB.Text.Trim().Length > 0;

                                label7.ForeColor = RubberStamp1TB.Text.Trim().Length > 0 ? System.Drawing.SystemColors.ControlText : Color.Red;
                                label9.ForeColor = RubberStamp2TB.Text.Trim().Length > 0 ? System.Drawing.SystemColors.ControlText : Color.Red;
                                label10.ForeColor = RubberStamp3TB.Text.Trim().Length > 0 ? System.Drawing.SystemColors.ControlText : Color.Red;
                                label11.ForeColor = RubberStamp4TB.Text.Trim().Length > 0 ? System.Drawing.SystemColors.ControlText : Color.Red;
                            }
                        }

                        if (DisplayPostageAndInsuranceTotal)
                        {
                            // The total is the engine postage plus the first insurance option's
                            // fee when the insurance box is enabled and checked. Extra-service
                            // charges are not included. The fee and total are also copied into two
                            // rubber-stamp boxes.
                            decimal d = ((decimal)Postage) / 1000;
                            if (UseInsuranceCBox.Enabled && UseInsuranceCBox.Checked)
                                d += InsuranceOption[0].Fee;
                            // A doubled ampersand displays as a single "&" on a WinForms label,
                            // instead of being taken as a mnemonic marker.
                            PostageAndInsuranceTotalLBL.Text = "Postage && Insurance Total: " + d.ToString("c2");
                            RubberStamp9TB.Text = InsuranceOption[0].Fee.ToString("c2");
                            RubberStamp10TB.Text = d.ToString("c2");
                        }
                    }
                    else if (Postage == 0 && orderLookUpRecord.MailClass.ConsolidatorMailClass)
                    {
                        // For consolidator classes a zero postage is expected, and printing
                        // depends on the weight range and destination instead.
                        menuPrintReturnLabel.Visible = false;
                        printReturnLabelToolStripMenuItem.Visible = false;
                        printReturnLabelContextMenuItem.Visible = false;
                        // The first and last entries of the class's Weights list are taken as the
                        // minimum and maximum, so that list must be non-empty and in ascending
                        // order. The bounds are inclusive: with a range of 10 to 700, a weight of
                        // 705 turns the label red and disables printing.
                        WeightClass maxWeight = (WeightClass)orderLookUpRecord.MailClass.Weights[orderLookUpRecord.MailClass.Weights.Count - 1];
                        WeightClass minWeight = (WeightClass)orderLookUpRecord.MailClass.Weights[0]; 
                        if (iWeight <= maxWeight.OunceTenths && iWeight >= minWeight.OunceTenths)
                        {
                            PostageLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
                            PrintButton.Enabled = true;
                        }
                        else
                        {
                            PostageLabel.ForeColor = System.Drawing.Color.Red;
                            PrintButton.Enabled = false;
                        }
                        // Any size-limit result from the dimension check blocks printing here,
                        // even when the weight is in range.
                        if (!bCheckDimensions)
                        {
                            PrintButton.Enabled = false;
                        }

                        // Once printing is allowed, the listed first-class services, PMI and EMI
                        // are each checked against the account's blocked-country list for their
                        // group. A match turns the label red and disables printing.
                        if (PrintButton.Enabled)
                        {
                            if (orderLookUpRecord.MailClass.MailService == MailService.FCM_Parcel_Post ||
                                orderLookUpRecord.MailClass.MailService == MailService.FCM_Parcels ||
                                orderLookUpRecord.MailClass.MailService == MailService.FCM_Customer_Supplied_Packaging ||
                                orderLookUpRecord.MailClass.MailService == MailService.FCM_Customer_Supplied_Flat_Rate_Envelope ||
                                orderLookUpRecord.MailClass.MailService == MailService.FCM_Flats ||
                                orderLookUpRecord.MailClass.MailService == MailService.FCM_First_Class_Mail_Flats ||
                                orderLookUpRecord.MailClass.MailService == MailService.FCM_Customer_Supplied_Small_Flat_Rate_Envelope)
                            {
                                if (OutboundAccount.BlockedFCMICountries.Contains(orderLookUpRecord.Country.CountryCode))
                                {
                                    PostageLabel.ForeColor = System.Drawing.Color.Red;
                                    PrintButton.Enabled = false;
                                }
                            }
                            else if (orderLookUpRecord.MailClass.MailService == MailService.PMI)
                            {
                                if (OutboundAccount.BlockedPMICountries.Contains(orderLookUpRecord.Country.CountryCode))
                                {
                                    PostageLabel.ForeColor = System.Drawing.Color.Red;
                                    PrintButton.Enabled = false;
                                }
                            }
                            else if (orderLookUpRecord.MailClass.MailService == MailService.EMI)
                            {
                                if (OutboundAccount.BlockedEMICountries.Contains(orderLookUpRecord.Country.CountryCode))
                                {
                                    PostageLabel.ForeColor = System.Drawing.Color.Red;
                                    PrintButton.Enabled = false;
                                }
                            }
                        }
                        // Postage is 0 on this path, so the label always reads zero currency.
                        PostageLabel.Text = Postage.ToString("C2");
                    }
                    else if (Postage == 0 && orderLookUpRecord.MailClass.MailService == MailService.FirstClass)
                    {
                        // A zero postage for FirstClass or BPM still allows printing and is shown
                        // in the normal caption colour.
                        PostageLabel.Text = Postage.ToString("C2");

                        PostageLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
                        PrintButton.Enabled = true;
                    }
                    else if (Postage == 0 && orderLookUpRecord.MailClass.MailService == MailService.BPM)
                    {
                        PostageLabel.Text = Postage.ToString("C2");

                        PostageLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
                        PrintButton.Enabled = true;
                    }
                    else
                    {
                        // Every other zero or negative result is shown in red, with printing off.
                        PrintButton.Enabled = false;
                        PostageLabel.Text = Postage.ToString("C2");
                        PostageLabel.ForeColor = Color.Red;
                    }


                    // This loop runs after the display is final, so it only stores a rate on each
                    // listed class; the labels and print button are not touched. It reuses the
                    // locals above, so Postage, weight, class, shape and discount level are reset
                    // or recomputed on each pass. bMachinable is not reset between passes, so
                    // whatever the previous call left in it is passed to the next.
                    if (orderLookUpRecord.MailClass.International)
                    {
                        MailClasses_ObjectCollection UsedMailClasses = null;
                        // In consolidator mixed mode the consolidator list is used when it exists;
                        // otherwise the standard international list is used.
                        if (ActiveProfile.bConsolidatorMixedMode && InternationalConsolidatorMailClasses != null)
                            UsedMailClasses = InternationalConsolidatorMailClasses;
                        else
                            UsedMailClasses = InternationalMailClasses;

                        foreach (MailClass m in UsedMailClasses)
                        {


                            // The weight is read again on each pass because every rating call may
                            // have rewritten it through its ref argument.
                            iWeight = (int)GetWeight();

                            Postage = 0;
                            iMailClass = m.GetRateDllMailClass();
                            iMailpieceShape = m.GetRateDllMailpieceShape();

                            // The same rate-change cutoff rule as above is applied again, this
                            // time tested against this class's service.
                            postageRateJan2016Date = PostmarkDatePicker.Value;
                            if (DateTime.Now < RateDll.PostageRateJan2016 && postageRateJan2016Date >= RateDll.PostageRateJan2016)
                                if (m.MailService == MailService.Combined_RP_SBPIII ||
                                    m.MailService == MailService.Combined_RP_SBPIV ||
                                    m.MailService == MailService.Combined_RP_SBPV ||
                                    m.MailService == MailService.Combined_RP_SPBP_PMOD ||
                                    m.MailService == MailService.Combined_RP_SPBP_PMODC ||
                                    m.MailService == MailService.Combined_RP_SPBP_PMODD ||
                                    m.MailService == MailService.Combined_RP_SPBP_PMODE ||
                                    m.MailService == MailService.Combined_RP_SPBP_PMODF ||
                                    m.MailService == MailService.Combined_RP_SPBP_PMODG ||
                                    m.MailService == MailService.Combined_RP_SPBP_PMODH ||
                                    m.MailService == MailService.Combined_RP_SPBP_PMODI ||
                                    m.MailService == MailService.Combined_RP_SPBP_PMODJ ||
                                    m.MailService == MailService.Combined_RP_SPBP_PMODK ||
                                    m.MailService == MailService.Combined_RP_SPBP_PMODL ||
                                    m.MailService == MailService.Combined_RP_SPBP_PMODM ||
                                    m.MailService == MailService.Combined_RP_SPBP_PMODN)
                                {
                                    postageRateJan2016Date = DateTime.Now;
                                }

                            if (ActiveProfile.bDisplayDiscountRate)
                            {
                                iDiscountLevel = GetDiscountLevel(m, iWeight > 0 ? (decimal)iWeight / 10 : 0, OpenAndDistributeCB.Checked && OpenAndDistributeCB.Enabled);
                            }
                            else
                            {
                                iDiscountLevel = 0;
                            }

                            // Classes are rated only for a non-US destination with a non-zero
                            // record weight. Skipped classes keep Postage at 0 and get a rate of
                            // 0.
                            if (iMailClass != 0
                                && orderLookUpRecord.Weight.OunceTenths != 0
                              && orderLookUpRecord.Country.CountryCode.Length > 0
                              && orderLookUpRecord.Country.CountryCode != "US"
                              )
                            {
                                int nZone = -1;
                                if (iMailClass == RateDll.POSTAGE_CLASS_INTL_EGS || iMailClass == RateDll.POSTAGE_CLASS_INTL_EGSSS)
                                    nZone = ZoneChart.GetZone("33126", false);
                                // Unlike the main call, this one always passes the sorted sizes,
                                // which are 0 wherever a box was empty or disabled. The
                                // documents-only flag comes from the order's customs types rather
                                // than the check box.
                                rateResult = RateDll.GetIntlRate2018(
                                                DestinationCountryName,
                                                iMailClass,
                                                iMailpieceShape,
                                                ref iWeight,
                                                PackageHeight,
                                                PackageWidth,
                                                PackageLength,
                                                ref bMachinable,
                                                ref iDiscountLevel,
                                                ref Postage,
                                                sbErrorMessage,
                                                nZone,
                                                DestinationCountryCode,
                                                new StringBuilder (senderZip),
                                                new StringBuilder(postageRateJan2016Date.ToString("MM/dd/yyyy")),
                                                !orderLookUpRecord.HasNonDocCustomsTypes());


                            }

                            // The rate is stored in dollars, for example 12450 becomes 12.45,
                            // without the extra-service charges.
                            m.PostageRate = ((decimal)Postage) / 1000;
                        } //foreach 
                    }
                    else
                    {
                        // The domestic list is chosen the same way, preferring the consolidator
                        // list in mixed mode when it exists.
                        MailClasses_ObjectCollection UsedMailClasses = null;
                        if (ActiveProfile.bConsolidatorMixedMode && DomesticConsolidatorMailClasses != null)
                            UsedMailClasses = DomesticConsolidatorMailClasses;
                        else
                            UsedMailClasses = DomesticMailClasses;

                        foreach (MailClass m in UsedMailClasses)
                        {
                            iWeight = (int)GetWeight();

                            Postage = 0;
                            iMailClass = m.GetRateDllMailClass();
                            iMailpieceShape = m.GetRateDllMailpieceShape();
                            // The irregular-parcel shape follows the order's flag, set from the
                            // form above, for the four listed services.
                            if (m.MailService == MailService.BMC_FIRST_CLASS || m.MailService == MailService.BMC_IRREGULAR_PARCELS ||
                                m.MailService == MailService.Combined_RP_SPB_Common || m.MailService == MailService.Combined_RP_SPBP_BMC)
                            {
                                if (orderLookUpRecord.IrregularParcel)
                                    iMailpieceShape = RateDll.SHAPE_IREG_PARCEL;
                            }

                            if (ActiveProfile.bDisplayDiscountRate)
                            {
                                iDiscountLevel = GetDiscountLevel(m, iWeight > 0 ? (decimal)iWeight / 10 : 0, OpenAndDistributeCB.Checked && OpenAndDistributeCB.Enabled);
                            }
                            else
                            {
                                iDiscountLevel = 0;
                            }

                            // Only the priority rectangular parcel gets the container shape here.
                            // The container is looked up for the order's selected service, not for
                            // this class.
                            if (RateDll.POSTAGE_CLASS_PRIORITY == iMailClass &&
                                RateDll.SHAPE_RECT_PARCEL == iMailpieceShape &&
                                OpenAndDistributeCB.Checked && OpenAndDistributeCB.Enabled &&
                                OutboundAccount.GetPMODDiscountRateLevel() > 1)
                            {
                                    bDDU = PMOD.IsDDU(orderLookUpRecord);
                                    iContainer = PMOD.GetRateDllContainer(
                                                    new OpenAndDistributeContainerClass(PMOD.TranslateOpenAndDistributeContainerString(ActiveProfile.OpenAndDistributeContainer)),
                                                    orderLookUpRecord.MailClass.MailService);
                                    if (iContainer > 0)
                                    {
                                        iMailpieceShape = iContainer;
                                        bRegional = true;
                                    }
                            }

                            // The dimension check runs per class. A TOO_LARGE result gives this
                            // class a rate of 0 without calling the engine.
                            dimensions = CheckDimensions(orderLookUpRecord.PackageLength, orderLookUpRecord.PackageWidth, orderLookUpRecord.PackageHeight, m, orderLookUpRecord.Zone, orderLookUpRecord.PostmarkDate);
                            if (dimensions != Dimensions.TOO_LARGE)
                            {
                                // Cubic is reset from the account on each pass, and the signature
                                // swap is repeated because iMailClass was reloaded from this
                                // class.
                                bCubic = OutboundAccount.GetPMCubicPricing();
                                Boolean bIsDomestic = !(AppMode == "CNSBP" || AppMode == "CNSBPCAT");
                                if (iMailClass == RateDll.POSTAGE_CLASS_CRITICAL
                                    && ServiceOption.TBM == orderLookUpRecord.Tracking.ServiceOption)
                                    iMailClass = RateDll.POSTAGE_CLASS_CRITICAL_SIG;
                                if (iMailClass != 0
                                    && orderLookUpRecord.Weight.OunceTenths != 0
                                    && orderLookUpRecord.PostalCode.Length > 0
                                  && (orderLookUpRecord.Country.CountryCode.Length == 0 || orderLookUpRecord.Country.CountryCode == "US")
                                  )
                                {
                                    rateResult = RateDll.GetDomesticRate2016(
                                                          iMailClass,
                                                        iMailpieceShape,
                                                        orderLookUpRecord.Zone,
                                                         false,
                                                        ref iWeight,
                                                        PackageHeight,
                                                        PackageWidth,
                                                        PackageLength,
                                                        ref bOversize,
                                                        ref bMachinable,
                                                        ref bBalloon,
                                                        ref Postage,
                                                        sbErrorMessage,
                                                      DestinationStateName,
                                                        false,
                                                        ref iDiscountLevel,
                                                    ref bCubic,
                                                        bDDU,
                                                        OutboundAccount.RateShop,
                                                        OutboundAccount.MeterType,
                                                        new StringBuilder(postageRateJan2016Date.ToString("MM/dd/yyyy")),
                                                        bIsDomestic);


                                }
                            }
                            else
                            {
                                Postage = 0;
                            }

                            // The stored rate is Postage divided by 1000, so a class that was
                            // skipped or too large gets 0.
                            m.PostageRate = ((decimal)Postage) / 1000;
                        } //foreach
                    }
            }
            else
            {
                // This not-ready path clears the display and zeroes the rates of the standard
                // domestic list only. The international and consolidator lists keep their last
                // rates.
                PostageLabel.Text = "$0.00";
                PostageLabel.ForeColor = System.Drawing.Color.Red;
                foreach (MailClass m in DomesticMailClasses)
                {
                    m.PostageRate = 0;
                }

                // Only an invalid country code gets an explanation, taken from the status enum's
                // description.
                if (orderLookUpRecord.Status.Status == ReadyStatus.INVALID_COUNTRY_CODE)
                {
                    WeightSizeLabel.Text = Helper.GetEnumDescription(orderLookUpRecord.Status.Status);
                }

                PrintButton.Enabled = false;
            }

                
            // When the custom features are on, the extra label button follows whatever print state
            // the steps above produced.
            if (PsrCustomFeatures)
                this.PsrEMSRLabelButton.Enabled = PrintButton.Enabled;

            // The flag is cleared before the address check, so a change made by that check is not
            // blocked from triggering further updates.
            this.bUpdatingPostage = false;
    



            try
            {
                // If the address box still holds all three placeholder words, it is still showing
                // its caption. It is then styled as a caption and printing is disabled, whatever
                // the postage result was.
                if (this.AddressTB.Text.Contains("Name")
                 && this.AddressTB.Text.Contains("Company")
                 && this.AddressTB.Text.Contains("Street Address")
                    )
                {
                    this.AddressTB.Font = this.captionFont;
                    this.AddressTB.ForeColor = System.Drawing.Color.DarkGray;
                    this.PrintButton.Enabled = false;
                }
            }
            catch
            {
            }
        }
    }
}
