/*
 * Picks the discount rate level for one mail piece and then caps it. GetDiscountLevel tests the
 * piece's MailService against groups of service values in a fixed order, and the first group that
 * matches decides which level getter on the static OutboundAccount supplies the value. For the
 * express group and the first-class and priority group, the open-and-distribute flag and then the
 * MailPieceShape choose among several getters. A few groups get a fixed 0, and a service that
 * matches no group gets 1. The chosen level is then limited by MaxDiscountLevel, with one
 * weight-based exception for ParcelPost.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Editors;
using Xceed.Grid.Editors;
using System.Media;
using System.Net.Mail;
using TalleRel.Plugins.Interfaces;
using System.Net.Security;
using Rebex.Net;
using System.Web.Services.Protocols;
using System.Web;
using Common = TalleRel.Common;


namespace Quatalix.Galaxy
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Static and shared by every caller, so it must be assigned before GetDiscountLevel runs
        /// for any service that reads it. Only the fixed-0 groups and the fallback branch avoid
        /// dereferencing it, so a null value throws for every other service.
        /// </summary>
        public static PostageAccount OutboundAccount;
        /// <summary>
        /// mailclass must not be null, since its MailService is read first. weightoz matters only
        /// in the ParcelPost cap case at the end.
        /// </summary>
        public static int GetDiscountLevel(MailClass mailclass, decimal weightoz, Boolean openanddistribute)
        {
            // Every branch below reassigns this, so the starting 1 never reaches a return on its
            // own.
            int DiscountLevel = 1;

            // Branch order matters: a service listed in two groups always gets the level of the
            // earlier group.
            if (mailclass.MailService == Common.MailService.Postcard ||
                mailclass.MailService == Common.MailService.Envelope ||
                mailclass.MailService == Common.MailService.LargeEnvelope)
            {
                DiscountLevel = 0;
            }
            else if (mailclass.MailService == Common.MailService.ParcelPost)
            {
                // ParcelPost takes the level from GetFCPDiscountRateLevel. It is also the only
                // service the weight rule at the end applies to.
                DiscountLevel = OutboundAccount.GetFCPDiscountRateLevel();
            }
            else if (mailclass.MailService == Common.MailService.MediaMail)
            {
                DiscountLevel = OutboundAccount.GetMPPDiscountRateLevel();
            }
            else if (mailclass.MailService == Common.MailService.ExpressMail_andOr_ExpressMailFlatRateEnvelope || mailclass.MailService == Common.MailService.ExpressMailFlatRateBox_andOr_ExpressMailLargeFlatRateBox || mailclass.MailService == Common.MailService.ExpressMailFlatRateBoxes_andOr_ExpressMailFlatRateCardboardBox_andOr_ExpressMailLargeFlatRateCardboardBox || mailclass.MailService == Common.MailService.ExpressMailFlatRateBoxes_Hold_For_Pickup_or_ExpressMailFlatRateCardboardBoxes_Hold_For_Pickup || mailclass.MailService == Common.MailService.ExpressMailSunday_HolidayFlatRateEnvelope)
            {
                // The open-and-distribute flag wins over shape: when it is true, the shape is
                // never examined.
                if (openanddistribute)
                {
                    DiscountLevel = OutboundAccount.GetEMODDiscountRateLevel();
                }
                else if (mailclass.MailPieceShape == Common.MailPieceShape.Parcel || mailclass.MailPieceShape == Common.MailPieceShape.Letter || mailclass.MailPieceShape == Common.MailPieceShape.Box || mailclass.MailPieceShape == Common.MailPieceShape.FlatRateEnvelope || mailclass.MailPieceShape == Common.MailPieceShape.FlatRate_Boxes || mailclass.MailPieceShape == Common.MailPieceShape.NonRectangular)
                {
                    // The listed shapes, from Parcel through NonRectangular, take the flats level.
                    // Any other shape falls through to the parcel getter below.
                    DiscountLevel = OutboundAccount.GetEMFlatsDiscountRateLevel();
                }
                else
                {
                    DiscountLevel = OutboundAccount.GetEMParcelDiscountRateLevel();
                }
            }
            else if (mailclass.MailService == Common.MailService.ParcelSelectGround)
            {
                DiscountLevel = OutboundAccount.GetParcelSelectDiscountRateLevel();
            }
            else if (mailclass.MailService == Common.MailService.FirstClassMailParcel || mailclass.MailService == Common.MailService.FirstClassMail || mailclass.MailService == Common.MailService.LargeEnvelopeFlat || mailclass.MailService == Common.MailService.Letter || mailclass.MailService == Common.MailService.FirstClassPackageInternationalService || mailclass.MailService == Common.MailService.First_Class_Mail_Metered_Letter || mailclass.MailService == Common.MailService.First_Class_Mail_Metered_Flat || mailclass.MailService == Common.MailService.First_Class_Mail_Metered_Parcel || mailclass.MailService == Common.MailService.First_Class_Mail_Stamped_Letter || mailclass.MailService == Common.MailService.LibraryMail || mailclass.MailService == Common.MailService.BoundPrintedMatter || mailclass.MailService == Common.MailService.Standard_Post_Flat || mailclass.MailService == Common.MailService.Standard_Post_Parcel || mailclass.MailService == Common.MailService.Standard_Post_Irregular_Parcel)
            {
                // Same pattern as the express group: the flag is checked first, then the shape,
                // and regional rate boxes A, B and C get a level of their own.
                if (openanddistribute)
                {
                    DiscountLevel = OutboundAccount.GetPMODDiscountRateLevel();
                }
                else if (mailclass.MailPieceShape == Common.MailPieceShape.Parcel || mailclass.MailPieceShape == Common.MailPieceShape.Letter || mailclass.MailPieceShape == Common.MailPieceShape.Box || mailclass.MailPieceShape == Common.MailPieceShape.FlatRateEnvelope || mailclass.MailPieceShape == Common.MailPieceShape.FlatRate_Boxes || mailclass.MailPieceShape == Common.MailPieceShape.NonRectangular)
                {
                    DiscountLevel = OutboundAccount.GetPMFlatsDiscountRateLevel();
                }
                else if (mailclass.MailPieceShape == Common.MailPieceShape.UspsRegionalRateBoxA || mailclass.MailPieceShape == Common.MailPieceShape.UspsRegionalRateBoxB || mailclass.MailPieceShape == Common.MailPieceShape.UspsRegionalRateBoxC)
                {
                    DiscountLevel = OutboundAccount.GetPMRegionalRateBoxesDiscountRateLevel();
                }
                else
                {
                    // Reached by any shape not named in the two shape lists above.
                    DiscountLevel = OutboundAccount.GetPMParcelDiscountRateLevel();
                }
            }
            else if (mailclass.MailService == Common.MailService.ExpressMail_Flat_Rate_Boxes_Hold_For_Pickup_International || mailclass.MailService == Common.MailService.USPS_GXG_Envelopes || mailclass.MailService == Common.MailService.USPS_GXG_Package_International_Service)
            {
                // These international services take a fixed 0 and never read OutboundAccount.
                DiscountLevel = 0;
            }
            else if (mailclass.MailService == Common.MailService.First_Class_Mail_Metered_Letter_International)
            {
                DiscountLevel = OutboundAccount.GetFCPISDiscountRateLevel();
            }
            else if (mailclass.MailService == Common.MailService.ExpressMailInternational_andOr_ExpressMailInternationalFlatRateEnvelope || mailclass.MailService == Common.MailService.ExpressMailInternationalFlatRateEnvelope || mailclass.MailService == Common.MailService.ExpressMailInternationalFlatRateBox || mailclass.MailService == Common.MailService.ExpressMailInternationalLargeFlatRateBox || mailclass.MailService == Common.MailService.ExpressMailInternationalFlatRateBoxes)
            {
                DiscountLevel = OutboundAccount.GetEMIDiscountRateLevel();
            }
            else if (mailclass.MailService == Common.MailService.First_Class_Mail_International_Tier_1_Large_Envelope || mailclass.MailService == Common.MailService.First_Class_Mail_International_Col_Letters_Tier_1 || mailclass.MailService == Common.MailService.First_Class_Mail_International_Large_Envelope_Tier_2 || mailclass.MailService == Common.MailService.First_Class_Mail_International_Col_Letters_Tier_2 || mailclass.MailService == Common.MailService.First_Class_Mail_International_Tier_1_Letter || mailclass.MailService == Common.MailService.First_Class_Mail_International_Tier_2_Large_Envelope || mailclass.MailService == Common.MailService.First_Class_Mail_International_Tier_2_Letter || mailclass.MailService == Common.MailService.First_Class_Mail_International_Tier_1_Letter_Non_Machinable || mailclass.MailService == Common.MailService.First_Class_Mail_International_Tier_2_Letter_Non_Machinable || mailclass.MailService == Common.MailService.FirstClassMailInternationalPostcard)
            {
                DiscountLevel = OutboundAccount.GetPMIDiscountRateLevel();
            }
            else if (mailclass.MailService == Common.MailService.USPS_GXG_Envelopes_Tier_1 || mailclass.MailService == Common.MailService.USPS_GXG_Envelopes_Tier_2 || mailclass.MailService == Common.MailService.USPS_GXG_Envelopes_Tier_3)
            {
                DiscountLevel = OutboundAccount.GetPMIRegionalRateBoxesDiscountRateLevel();
            }
            else if (mailclass.MailService == Common.MailService.USPS_GXG_Package_International_Service)
            {
                DiscountLevel = OutboundAccount.GetGXGDiscountLevel();
            }
            else if (mailclass.MailService == Common.MailService.ExpressMail_Commercial_Base)
            {
                DiscountLevel = OutboundAccount.GetEGSDiscountRateLevel();
            }
            else if (mailclass.MailService == Common.MailService.ExpressMail_Commercial_Base_Sunday_and_Holiday_Delivery)
            {
                DiscountLevel = OutboundAccount.GetEGSSSDiscountRateLevel();
            }
            else if (mailclass.MailService == Common.MailService.Priority_Mail_Commercial_Base || mailclass.MailService == Common.MailService.Priority_Mail_Commercial_Base_Balloon)
            {
                // The plain and balloon commercial-base variants share one getter. The
                // signature-service variants below use different getters.
                DiscountLevel = OutboundAccount.GetGPEDiscountRateLevel();
            }
            else if (mailclass.MailService == Common.MailService.Priority_Mail_Commercial_Base_Signature_Service || mailclass.MailService == Common.MailService.Priority_Mail_Commercial_Base_Signature_Service_Balloon)
            {
                DiscountLevel = OutboundAccount.GetGPSSEDiscountRateLevel();
            }
            else if (mailclass.MailService == Common.MailService.Priority_Mail_Commercial_Base_Balloon_Adult_Signature_Service || mailclass.MailService == Common.MailService.Priority_Mail_Commercial_Base_Balloon_No_Signature_Service || mailclass.MailService == Common.MailService.Priority_Mail_Commercial_Base_Adult_Signature_Service || mailclass.MailService == Common.MailService.Priority_Mail_Commercial_Base_No_Signature_Service || mailclass.MailService == Common.MailService.Priority_Mail_Commercial_Flat_Rate_Cardboard_Boxes)
            {
                DiscountLevel = OutboundAccount.GetGPPDiscountRateLevel();
            }
            else if (mailclass.MailService == Common.MailService.Priority_Mail_Commercial_Plus_Signature_Service)
            {
                DiscountLevel = OutboundAccount.GetGPSSPDiscountRateLevel();
            }
            else
            {
                // A service matched by no group falls back to 1 without reading OutboundAccount,
                // so this path works even when the account is unset.
                DiscountLevel = 1;
            }

            // With a cap of 0, a ParcelPost piece heavier than 13 ounces gets 1, which is above
            // the cap. For example, a 14 oz piece returns 1 whatever the account reports. At
            // exactly 13 oz this test fails, and the next branch returns the smaller of the level
            // and 0.
            if (MaxDiscountLevel == 0 && mailclass.MailService == Common.MailService.ParcelPost && weightoz > 13)
            {
                return 1;
            }
            else if (MaxDiscountLevel >= 0)
            {
                // A non-negative MaxDiscountLevel acts as a ceiling. Level 3 with a cap of 2
                // returns 2, while level 1 with a cap of 2 returns 1 unchanged.
                return (DiscountLevel <= MaxDiscountLevel ? DiscountLevel : MaxDiscountLevel);
            }
            else
            {
                // Reached only when MaxDiscountLevel is negative, which means no cap applies.
                // Level 3 with a cap of -1 returns 3.
                return DiscountLevel;
            }
        }
    }
}
