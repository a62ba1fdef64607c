/*
 * Translates this mail class's _mailservice and _mailpieceshape values into what other components
 * take: integer codes from the RateService enums, upper-case shape names from GetDAZzleMailShape
 * and mixed-case names from GetElsMailpieceShapeString. Each translation is a plain switch, so a
 * new MailService or MailPieceShape member needs a case in every switch that should know it;
 * otherwise it silently falls to the default. The class also builds its display text, defines
 * equality, forwards change notices to Parent, supplies a fixed list of item category codes and
 * offers a static test for a group of international services.
 */
using System;
using System.Collections;
using System.ComponentModel;
using TalleRel.Common;

namespace Quatalix.Galaxy
{
	public partial class MailClass
	{
		/// <summary>
		/// Collapses the many MailService values onto a few rate service codes and casts them to
		/// int. Distinct services often share a code; for example, PriorityMailSmallFlatRateBox and
		/// PRIORITY_MAIL_DISPATCH_PM both give SP_SVC_PRIORITY, so the result cannot be mapped back
		/// to a single service.
		/// </summary>
		public int GetRateDllMailClass()
		{
			switch(_mailservice)
			{
				// None returns the same code as the default branch, so a caller cannot tell an
				// unlisted service from None by the result alone.
				case MailService.None:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_NONE;
				// The Express Mail forms, flat rate envelopes and box included, share the next-day
				// air code with NEXT_DAY_AIR; that code member is spelled with an SSP_ prefix
				// rather than SP_.
				case MailService.ExpressMail:
				case MailService.ExpressMailFlatRateEnvelope:
				case MailService.ExpressMailLegalFlatRateEnvelope:
				case MailService.Express_Mail_Padded_Flat_Rate_Envelope:
				case MailService.ExpressMailFlatRateBox:
				case MailService.NEXT_DAY_AIR:
					return (int)RateService.SP_RATE_SERVICE.SSP_SVC_NEXT_DAY_AIR;
				// The AM, PM and REG variants return exactly the same code as plain NEXT_DAY_AIR;
				// keeping them as separate cases changes only the layout, not the result.
				case MailService.NEXT_DAY_AIR_AM:
					return (int)RateService.SP_RATE_SERVICE.SSP_SVC_NEXT_DAY_AIR;
				case MailService.NEXT_DAY_AIR_PM:
					return (int)RateService.SP_RATE_SERVICE.SSP_SVC_NEXT_DAY_AIR;
				case MailService.NEXT_DAY_AIR_REG:
					return (int)RateService.SP_RATE_SERVICE.SSP_SVC_NEXT_DAY_AIR;
				// Critical Mail and its letter and flat forms share the PRESSCRITICAL code.
				case MailService.CriticalMail:
				case MailService.CriticalMailLetter:
				case MailService.CriticalMailFlat:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_PRESSCRITICAL;
				// Every Priority Mail flat rate envelope and box, and DHLGMSMPRIORITYMAIL, returns
				// plain SP_SVC_PRIORITY.
				case MailService.PriorityMail:
				case MailService.PriorityMailFlatRateEnvelope:
				case MailService.PriorityMailGiftCardFlatRateEnvelope:
				case MailService.PriorityMailWindowFlatRateEnvelope:
				case MailService.PriorityMailCardboardFlatRateEnvelope:
				case MailService.PriorityMailLegalFlatRateEnvelope:
				case MailService.PriorityMailPaddedFlatRateEnvelope:
				case MailService.PriorityMailSmallFlatRateBox:
				case MailService.PriorityMailMediumFlatRateBox:
				case MailService.PriorityMailLargeFlatRateBox:
				case MailService.PriorityMailLargeFlatRateBoardGameBox:
				case MailService.DHLGMSMPRIORITYMAIL:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_PRIORITY ;
				// The dispatch and one price Priority variants also return SP_SVC_PRIORITY.
				case MailService.PRIORITY_MAIL_DISPATCH_AM:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_PRIORITY ;
				case MailService.PRIORITY_MAIL_DISPATCH_PM:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_PRIORITY ;
				case MailService.PRIORITY_MAIL_ONE_PRICE:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_PRIORITY ;
				// Both military Express Mail services and their registered forms return the
				// Priority code, not the next-day air code that the ExpressMail cases use.
				case MailService.EXPRESS_MAIL_MILITARY:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_PRIORITY ;
				case MailService.EXPRESS_MAIL_MILITARY_SAME:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_PRIORITY ;
				// PriorityMailCubic has no cubic code of its own here and rates as plain Priority.
				case MailService.PriorityMailCubic:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_PRIORITY ;
				case MailService.PRIORITY_MAIL_REG:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_PRIORITY;					
				case MailService.PRIORITY_MAIL_REG_AM:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_PRIORITY;					
				case MailService.PRIORITY_MAIL_ONE_PRICE_REG:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_PRIORITY;					
				case MailService.EXPRESS_MAIL_MILITARY_REG:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_PRIORITY;					
				case MailService.EXPRESS_MAIL_MILITARY_SAME_REG:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_PRIORITY;
				case MailService.PRIORITY_MAIL_DISPATCH_AM_REG:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_PRIORITY;
				case MailService.PRIORITY_MAIL_DISPATCH_PM_REG:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_PRIORITY;
				// Both USPS Connect services return SP_SVC_BPM, a different member from the
				// SP_SVC_BOUND_PRINTED_MATTER used for the DHL bound printed matter and dispatch
				// services.
				case MailService.USPS_CONNECT_LOCAL:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_BPM;
				case MailService.USPS_CONNECT_MAIL:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_BPM;
				// Each regional rate box has two MailService spellings that share one code.
				case MailService.PriorityMailRegionalRateBoxA:
				case MailService.USPS_REGIONAL_RATE_BOX_A:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_REGIONAL_RATE_A;
				case MailService.PriorityMailRegionalRateBoxB:
				case MailService.USPS_REGIONAL_RATE_BOX_B:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_REGIONAL_RATE_B;
				case MailService.StandardPost:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_STANDARD_POST;
				// The DHL parcel services, consolidator Parcel Select and the 3-digit and 5-digit
				// Parcel Select services all share one Parcel Select code; only PARCEL_RETURN has
				// its own.
				case MailService.DHLGMSMPARCELSGROUND:
				case MailService.DHLGMSMPARCELSGROUND_Irregular:
				case MailService.DHLGMSMPARCELSEXPEDITED:
				case MailService.DHLGMSMPARCELSEXPEDITED_Irregular:
				case MailService.DHLGMSMPARCELPLUSGROUND:
				case MailService.DHLGMSMPARCELPLUSEXPEDITED:
				case MailService.Consolidator_PARCELSELECT:
				case MailService.ParcelSelect:
				case MailService.PARCEL_SELECT_3DIGIT:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_PARCEL_SELECT;
				case MailService.PARCEL_SELECT_5DIGIT:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_PARCEL_SELECT;
				case MailService.PARCEL_RETURN:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_PARCEL_RETURN;
				// First-Class letters and packages alike, including the retail, return, registered
				// and DHL forms, return SP_SVC_FIRST, so letter versus package is not carried by
				// this code.
				case MailService.FirstClassMail:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_FIRST;
				case MailService.FirstClassPackage:
				case MailService.FirstClassPackageRetail:
				case MailService.DHLGMSMFIRSTCLASSPARCELS:
				case MailService.DHLGMSMFIRSTCLASSPRODUCT:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_FIRST;
				case MailService.FIRST_CLASS_MAIL_REG:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_FIRST;
				case MailService.FIRST_CLASS_PACKAGE_RETURN:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_FIRST;
				case MailService.FIRST_CLASS_PACKAGE_REG:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_FIRST;
				// All four parcel post variants share SP_SVC_PARCELPOST.
				case MailService.PARCEL_POST_3DIGIT:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_PARCELPOST;
				case MailService.PARCEL_POST_5DIGIT:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_PARCELPOST;
				case MailService.PARCEL_POST_CUBIC:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_PARCELPOST;
				case MailService.PARCEL_POST_BMC:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_PARCELPOST;
				// BoundPrintedMatter returns SP_SVC_MEDIA, the code shared by Media, Library,
				// Marketing and all USPS Ground services, not SP_SVC_BOUND_PRINTED_MATTER.
				case MailService.BoundPrintedMatter:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_MEDIA;
				case MailService.MediaMail:
				case MailService.DHLGMSMMEDIAMAILGROUND:
				case MailService.DHLGMSMMARKETINGPARCELGROUND:
				case MailService.DHLGMSMMARKETINGPARCELEXPEDITED:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_MEDIA;
				case MailService.LibraryMail:
				case MailService.Consolidator_LIBRARYMAIL:
				case MailService.Consolidator_MEDIAMAIL:
				case MailService.Consolidator_BOUNDPRINTEDMATTER:
				case MailService.Consolidator_STANDARDMAILMARKETING:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_MEDIA;
				case MailService.MarketingMail:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_MEDIA;
				// USPS Retail Ground and every USPS_GROUND 3-digit and 5-digit variant return the
				// same media code.
				case MailService.USPS_RETAIL_GROUND:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_MEDIA;
				case MailService.USPS_GROUND_3_DIGIT:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_MEDIA;
				case MailService.USPS_GROUND_3_DIGIT_MARKET:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_MEDIA;
				case MailService.USPS_GROUND_3_DIGIT_TAG_195:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_MEDIA;
				case MailService.USPS_GROUND_3_DIGIT_NSA:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_MEDIA;
				case MailService.USPS_GROUND_5DIGIT:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_MEDIA;
				case MailService.USPS_GROUND_5_DIGIT_MARKET:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_MEDIA;
				case MailService.USPS_GROUND_5_DIGIT_TAG_195:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_MEDIA;
				case MailService.USPS_GROUND_5_DIGIT_NSA:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_MEDIA;
				// Bulk delivery, the parcel dispatch variants and the DHL bound printed matter
				// services are the ones that use the Bound Printed Matter code.
				case MailService.DHLGMSMBPMGROUND:
				case MailService.DHLGMSMBPMEXPEDITED:
				case MailService.DHLGMSMCATALOGBPMGROUND:
				case MailService.DHLGMSMCATALOGBPMEXPEDITED:
				case MailService.BULK_DELIVERY_MAIL:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_BOUND_PRINTED_MATTER;
				// Registered parcel post bulk delivery mail joins the bound printed matter group,
				// not the SP_SVC_PARCELPOST group of the other PARCEL_POST services.
				case MailService.PARCEL_POST_BULK_DEL_MAIL_REG:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_BOUND_PRINTED_MATTER;
				case MailService.PARCEL_DISPATCH_AM:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_BOUND_PRINTED_MATTER;
				case MailService.PARCEL_DISPATCH_REG:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_BOUND_PRINTED_MATTER;
				case MailService.PARCEL_DISPATCH_PM:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_BOUND_PRINTED_MATTER;
				// All Priority Mail International forms share one international Priority code,
				// including the flat rate envelopes, boxes, regional rate boxes and PMIParcel.
				case MailService.PriorityMailInternational:
				case MailService.PMIParcel:
				case MailService.PriorityMailInternationalSmallFlatRateBox:
				case MailService.PriorityMailInternationalMediumFlatRateBox:
				case MailService.PriorityMailInternationalLargeFlatRateBox:
				case MailService.PriorityMailInternationalLargeFlatRateBoardGameBox:
				case MailService.PriorityMailInternationalDvdFlatRateBox:
				case MailService.PriorityMailInternationalLargeVideoFlatRateBox:
				case MailService.Priority_Mail_International_Flat_Rate_Envelope_1:
				case MailService.Priority_Mail_International_Legal_Flat_Rate_Envelope_1:
				case MailService.Priority_Mail_International_Padded_Flat_Rate_Envelope_1:
				case MailService.PriorityMailInternational_RegionalRateBoxA:
				case MailService.PriorityMailInternational_RegionalRateBoxB:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_PRIORITY_INTERNATIONAL;
				// FCMIParcel rates as First-Class Package International, while FCMILetter and
				// FCMIFlat go to the First-Class international mail code.
				case MailService.FirstClassPackageInternationalService:
				case MailService.FCMIParcel:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_FCP_INTERNATIONAL;
				// Each Quatalix global service has its own code.
				case MailService.QuatalixGlobalService:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_QUATALIX_GLOBAL;
				case MailService.QuatalixGlobalSmartSaverService:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_QUATALIX_GLOBAL_SMARTSAVER;
				// For the GlobalPost services, the flat and envelope forms share their base
				// service's code, and each SmartSaver service has a code of its own.
				case MailService.GlobalPostEconomy:
				case MailService.GlobalPostEconomyFlat:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_GLOBALPOST_ECONOMY;
				case MailService.GlobalPostSmartSaverEconomy:
				case MailService.GlobalPostSmartSaverEconomyFlat:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_GLOBALPOST_SMARTSAVER_ECONOMY;
				case MailService.GlobalPostPriority:
				case MailService.GPPriorityFlatRateEnv:
				case MailService.GPPriorityLegalFlatRateEnv:
				case MailService.GPPriorityFlatRatePaddedEnv:
				case MailService.GPPrioritySmallFlatRateBox:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_GLOBALPOST_PRIORITY;
				// GlobalPostSmartSaverPriority has no flat or envelope form listed, while the
				// GPPriority envelope and small box forms rate as plain GlobalPost Priority.
				case MailService.GlobalPostSmartSaverPriority:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_GLOBALPOST_SMARTSAVER_PRIORITY;
				// The DHL packet IPA and ISAL services share the codes of IPA and ISAL.
				case MailService.IPA:
				case MailService.DhlgmPacketIpa:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_IPA;
				case MailService.ISAL:
				case MailService.DhlgmPacketIsal:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_ISAL;
				// SEAL maps to the commercial ePacket code.
				case MailService.SEAL:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_COMMERCIAL_EPACKET;
				// Both ConsInt members and every DHL business, packet, parcel and parcel direct
				// service share the consolidator international code.
				case MailService.ConsInt:
				case MailService.ConsInt1:
				case MailService.DhlgmBusinessPriority:
				case MailService.DhlgmBusinessStandard:
				case MailService.DhlgmPacketPriority:
				case MailService.DhlgmPacketStandard:
				case MailService.DhlgmPacketPlus:
				case MailService.DhlgmParcelPriority:
				case MailService.DhlgmParcelStandard:
				case MailService.DhlgmParcelDirectExpressDdu:
				case MailService.DhlgmParcelDirectExpressDdp:
				case MailService.DhlgmParcelDirectPriorityDdu:
				case MailService.DhlgmParcelDirectPriorityDdp:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_CONSOLIDATOR_INTERNATIONAL;
				// The Global Express Guaranteed services and the USPS GXG services use two
				// separate codes.
				case MailService.GXG:
				case MailService.GlobalExpressGuaranteedDocument:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_GLOBALEXPRESSINTERNATIONAL;
				case MailService.GlobalExpressGuaranteedNonDocument:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_GLOBALEXPRESSINTERNATIONAL;
				case MailService.USPS_GXG_Envelopes:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_USPSGXGINTERNATIONAL;
				case MailService.USPSGXGPACKAGES:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_USPSGXGINTERNATIONAL;
				// EMIParcel and every Priority Mail Express International flat rate form share one
				// code.
				case MailService.PriorityMailExpressInternational:
				case MailService.EMIParcel:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_PRIORITY_EXPRESS_INTERNATIONAL;
				case MailService.PRIORITYMAILEXPRESSINTERNATIONALFLATRATEENVELOPE:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_PRIORITY_EXPRESS_INTERNATIONAL;
				case MailService.PRIORITYMAILEXPRESSINTERNATIONALFLATRATELEGALENVELOPE:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_PRIORITY_EXPRESS_INTERNATIONAL;
				case MailService.PRIORITYMAILEXPRESSINTERNATIONALFLATRATEPADDEDENVELOPE:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_PRIORITY_EXPRESS_INTERNATIONAL;
				case MailService.PRIORITYMAILEXPRESSINTERNATIONALFLATRATEBOX:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_PRIORITY_EXPRESS_INTERNATIONAL;
				// FCMILetter, FCMIFlat and the First-Class international letter, large envelope
				// and general services share SP_SVC_FIRSTINTERNATIONAL.
				case MailService.FirstClassMailInternationalLetter:
				case MailService.First_Class_Mail_International_Large_Env_Flat:
				case MailService.FirstClassMailInternational:
				case MailService.FCMILetter:
				case MailService.FCMIFlat:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_FIRSTINTERNATIONAL;
				// PARCEL_POST_LOW_VALUE is the one parcel post service sent as
				// SP_SVC_PRIORITY_ONE_PRICE instead of SP_SVC_PARCELPOST.
				case MailService.PARCEL_POST_LOW_VALUE:
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_PRIORITY_ONE_PRICE;
				// Any MailService without a case here, including members added to the enum later,
				// gives SP_SVC_NONE.
				default :
					return (int)RateService.SP_RATE_SERVICE.SP_SVC_NONE;
			}//end of switch statement
		}

		/// <summary>
		/// Returns the upper-case shape name for _mailpieceshape, or an empty string when the shape
		/// has no name here. RegionalRateBoxC, which GetRateDllMailpieceShape does map, gets the
		/// empty string.
		/// </summary>
		public string GetDAZzleMailShape()
		{
			switch(_mailpieceshape)
			{
				case MailPieceShape.ENVELOPE :
					return "ENVELOPE";
				case MailPieceShape.Flat :
					return "FLAT";
				case MailPieceShape.PackageIrregular:// non rectangular
					return "NONRECTPARCEL";
				case MailPieceShape.PACKAGE_REGULAR:// rectangular
					return "RECTPARCEL";
				case MailPieceShape.FlatRateEnvelope:
					return "FLATRATEENVELOPE";
				case MailPieceShape.FlatRateGiftCardEnvelope:
					return "FLATRATEGIFTCARDENVELOPE";	
				case MailPieceShape.FlatRateWindowEnvelope:
					return "FLATRATEWINDOWENVELOPE";
				case MailPieceShape.FlatRateCardboardEnvelope:
					return "FLATRATECARDBOARDENVELOPE";	
				case MailPieceShape.FlatRateLegalEnvelope:
					return "FLATRATELEGALENVELOPE";	
				case MailPieceShape.FlatRatePaddedEnvelope:
					return "FLATRATEPADDEDENVELOPE";
				// FlatRateBox is named FLATRATEBOX here, whereas GetElsMailpieceShapeString sends
				// the same shape as MediumFlatRateBox.
				case MailPieceShape.FlatRateBox:
					return "FLATRATEBOX";	
				case MailPieceShape.FLATRATESMALLBOX:
					return "FLATRATESMALLBOX";
				case MailPieceShape.FLATRATELARGEBOX:
					return "FLATRATELARGEBOX";	
				case MailPieceShape.FLATRATELARGEBOARDGAMEBOX:
					return "FLATRATELARGEBOARDGAMEBOX";
				case MailPieceShape.RegionalRateBoxA:
					return "REGIONALRATEBOXA";	
				case MailPieceShape.RegionalRateBoxB:
					return "REGIONALRATEBOXB";	
				case MailPieceShape.FlatRateDvdBox:
					return "FLATRATEDVDBOX";
				case MailPieceShape.FlatRateLargeVideoBox:
					return "FLATRATELARGEVIDEOBOX";	
				default :
					return string.Empty;//no shape
			}
		}

		/// <summary>
		/// Returns the mixed-case shape name for _mailpieceshape. It covers the same shapes as
		/// GetDAZzleMailShape but spells several differently; for example, ENVELOPE becomes Letter
		/// and PACKAGE_REGULAR becomes Parcel. Unlisted shapes, RegionalRateBoxC among them, give
		/// an empty string.
		/// </summary>
		public string GetElsMailpieceShapeString()
		{
			switch(_mailpieceshape)			
			{
				case MailPieceShape.ENVELOPE :
					return "Letter";
				case MailPieceShape.Flat :
					return "Flat";
				case MailPieceShape.PackageIrregular:// non rectangular
					return "IrregularParcel";
				case MailPieceShape.PACKAGE_REGULAR:// rectangular
					return "Parcel";
				case MailPieceShape.FlatRateEnvelope:
					return "FlatRateEnvelope";
				case MailPieceShape.FlatRateLegalEnvelope:
					return "FlatRateLegalEnvelope";	
				case MailPieceShape.FlatRatePaddedEnvelope:
					return "FlatRatePaddedEnvelope";
				case MailPieceShape.FlatRateGiftCardEnvelope:
					return "FlatRateGiftCardEnvelope";	
				case MailPieceShape.FlatRateWindowEnvelope:
					return "FlatRateWindowEnvelope";
				case MailPieceShape.FlatRateCardboardEnvelope:
					return "FlatRateCardboardEnvelope";	
				// The plain FlatRateBox shape is sent as MediumFlatRateBox; this switch has no
				// separate medium shape.
				case MailPieceShape.FlatRateBox:
					return "MediumFlatRateBox";
				case MailPieceShape.FLATRATESMALLBOX:
					return "SmallFlatRateBox";
				case MailPieceShape.FLATRATELARGEBOX:
					return "LargeFlatRateBox";	
				case MailPieceShape.RegionalRateBoxA:
					return "RegionalRateBoxA";	
				case MailPieceShape.RegionalRateBoxB:
					return "RegionalRateBoxB";	
				case MailPieceShape.FlatRateDvdBox:
					return "DVDFlatRateBox";
				case MailPieceShape.FlatRateLargeVideoBox:
					return "LargeVideoFlatRateBox";		
				case MailPieceShape.FLATRATELARGEBOARDGAMEBOX:
					return "LargeFlatRateBoardGameBox";
				default :
					return string.Empty;//no shape
			}
		}

		/// <summary>
		/// Returns the rate DLL's integer shape code. It is the only one of the three shape
		/// switches that handles RegionalRateBoxC, and unknown shapes give SP_SHAPE_UNKNOWN rather
		/// than an empty value.
		/// </summary>
		public int GetRateDllMailpieceShape()
		{			
			switch(_mailpieceshape)
			{
				case MailPieceShape.ENVELOPE :
					return (int)RateService.SP_RATE_SHAPE_TYPE.SP_SHAPE_LETTER;
				case MailPieceShape.Flat :
					return (int)RateService.SP_RATE_SHAPE_TYPE.SP_SHAPE_FLAT;
				case MailPieceShape.PACKAGE_REGULAR:// rectangular
					return (int)RateService.SP_RATE_SHAPE_TYPE.SP_SHAPE_RECTPARCEL;
				case MailPieceShape.PackageIrregular:// non rectangular
					return (int)RateService.SP_RATE_SHAPE_TYPE.SP_SHAPE_NONRECTPARCEL;
				case MailPieceShape.FlatRateEnvelope:
					return (int)RateService.SP_RATE_SHAPE_TYPE.SP_SHAPE_FRE;	
				case MailPieceShape.FlatRateLegalEnvelope:
					return (int)RateService.SP_RATE_SHAPE_TYPE.SP_SHAPE_FRLE;	
				case MailPieceShape.FlatRatePaddedEnvelope:
					return (int)RateService.SP_RATE_SHAPE_TYPE.SP_SHAPE_FRPE;
				case MailPieceShape.FlatRateGiftCardEnvelope:
					return (int)RateService.SP_RATE_SHAPE_TYPE.SP_SHAPE_FRGCE;
				case MailPieceShape.FlatRateWindowEnvelope:
					return (int)RateService.SP_RATE_SHAPE_TYPE.SP_SHAPE_FRWE;
				case MailPieceShape.FlatRateCardboardEnvelope:
					return (int)RateService.SP_RATE_SHAPE_TYPE.SP_SHAPE_FRCE;	
				case MailPieceShape.FlatRateBox:
					return (int)RateService.SP_RATE_SHAPE_TYPE.SP_SHAPE_FRB;	
				case MailPieceShape.FLATRATESMALLBOX:
					return (int)RateService.SP_RATE_SHAPE_TYPE.SP_SHAPE_FRSB;
				case MailPieceShape.FLATRATELARGEBOX:
					return (int)RateService.SP_RATE_SHAPE_TYPE.SP_SHAPE_FRLB;
				// The large board game box shares SP_SHAPE_FRLB with the large flat rate box, so
				// the rate code alone cannot tell the two apart.
				case MailPieceShape.FLATRATELARGEBOARDGAMEBOX:
					return (int)RateService.SP_RATE_SHAPE_TYPE.SP_SHAPE_FRLB;	
				case MailPieceShape.RegionalRateBoxA:
					return (int)RateService.SP_RATE_SHAPE_TYPE.SP_SHAPE_RRBA;
				case MailPieceShape.RegionalRateBoxB:
					return (int)RateService.SP_RATE_SHAPE_TYPE.SP_SHAPE_RRBB;	
				case MailPieceShape.RegionalRateBoxC:
					return (int)RateService.SP_RATE_SHAPE_TYPE.SP_SHAPE_RRBC;
				case MailPieceShape.FlatRateDvdBox:
					return (int)RateService.SP_RATE_SHAPE_TYPE.SP_SHAPE_FRDVDB;
				case MailPieceShape.FlatRateLargeVideoBox:
					return (int)RateService.SP_RATE_SHAPE_TYPE.SP_SHAPE_FRLVB;		
				default :
					return (int)RateService.SP_RATE_SHAPE_TYPE.SP_SHAPE_UNKNOWN;//no shape
			}
		}

		/// <summary>
		/// Builds the text shown for this mail class and stores it in _displaytext before returning
		/// it. With a description of Priority Mail and a _postageRate of 7.5, the result is
		/// Priority Mail ($7.50) under a US English culture, since C2 formats a currency with two
		/// decimals in the current culture.
		/// </summary>
		public override string ToString()
		{
			// A zero or negative rate, or the HidePostageAmount switch on Form1, leaves just the
			// description. The switch is read on every call, so a change to it takes effect the
			// next time the text is built.
			if(_postageRate > 0 && !Form1.HidePostageAmount)
				_displaytext = _description + " (" + _postageRate.ToString("C2") + ")";//add postage amount
			else
				_displaytext = _description;//only display text

			return _displaytext;
		}

		/// <summary>
		/// Forwards a change of this mail class to its Parent by passing itself to
		/// MailClassChanged; with no Parent set, the call does nothing.
		/// </summary>
		private void OnMailClassChanged()
		{
			if(Parent != null)
			{
				Parent.MailClassChanged(this);
			}
		}

		/// <summary>
		/// Two mail classes are equal when the receiver is a consolidator class and the
		/// descriptions match, or otherwise when both MailService and NonMachinable match. Null and
		/// objects of other types are never equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			if(obj == null)
			{
				return false;
			}

			// The as cast yields null for objects that are not a MailClass, and the next check
			// turns that into false.
			MailClass objAsMailClass = obj as MailClass;

			if(objAsMailClass == null)
			{
				return false;
			}

			// The branch is picked by this instance's ConsolidatorMailClass flag alone; obj's flag
			// is not consulted.
			if(ConsolidatorMailClass)
			{
				return ((this.Description == objAsMailClass.Description));
			}
			else
			{
				// Including NonMachinable means the same service in machinable and nonmachinable
				// form counts as two different classes.
				return (this.MailService == objAsMailClass.MailService) && (this.NonMachinable == objAsMailClass.NonMachinable);
			}
		}

		/// <summary>
		/// Every instance hashes to the same value, so objects that Equals treats as equal always
		/// share a hash, whichever branch decided it. Hashed collections then fall back to Equals
		/// for every lookup.
		/// </summary>
		public override int GetHashCode()
		{
			return 1;
		}

		/// <summary>
		/// Builds a new ArrayList of 40 ItemCodeName pairs on each call, so a caller can change its
		/// copy without affecting others. Other comes first at index 0, and the remaining entries
		/// follow in alphabetical order of their names.
		/// </summary>
		public ArrayList  GetEGSItemCodeList()
		{
			// The pairs are added in the order shown, which is the order the returned list keeps.
			ArrayList EGS_ItemCodeList = new ArrayList();
			string itemCode=""; 
			string itemName="";
			itemCode="OTR";
			itemName="Other";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName));
			itemCode="AAC";
			itemName="Art, Antiques, Collectibles";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName)); 
			itemCode="AMB";
			itemName="Auto, Motorcycle and Bike Accessories";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName));		
			itemCode="AMU";
			itemName="Auto, Motorcycle and Bike Accessories Used";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName)); 
			itemCode="BYC";
			itemName="Baby Products";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName)); 
			itemCode="BEL";
			itemName="Beauty Supplies";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName)); 
			itemCode="LRB";
			itemName="Books";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName)); 
			itemCode="CAF";
			itemName="Cameras";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName)); 
			itemCode="CYD";
			itemName="CDs and DVDs";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName)); 
			itemCode="VYC";
			itemName="Clothes";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName)); 
			itemCode="COA";
			itemName="Computer Accessories";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName)); 
			itemCode="COM";
			itemName="Computer, Hardware";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName)); 
			itemCode="CMO";
			itemName="Computer, Monitors";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName)); 
			itemCode="COS";
			itemName="Computer, Software";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName)); 
			itemCode="COP";
			itemName="Computers";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName)); 
			itemCode="DYD";
			itemName="Decoration and Design";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName)); 
			itemCode="LRC";
			itemName="Documents";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName)); 
			itemCode="PAE";
			itemName="Electronic Parts";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName)); 
			itemCode="ELT";
			itemName="Electronics and Communications";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName)); 
			itemCode="ECD";
			itemName="Electronics, Digital Cameras";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName)); 		
			itemCode="EEJ";
			itemName="Electronics, Game Console";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName)); 
			itemCode="EES";
			itemName="Electronics, Sound System";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName)); 
			itemCode="ETE";
			itemName="Electronics, TV";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName)); 
			itemCode="ECA";
			itemName="Electronics, Video Cameras";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName)); 
			itemCode="EJU";
			itemName="Electronics, Video Games";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName)); 
			itemCode="EWA";
			itemName="Electronics, Walkman";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName)); 
			itemCode="AYB";
			itemName="Food and Bevarage";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName));
			itemCode="HYJ";
			itemName="Home and Garden";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName)); 
			itemCode="JYR";
			itemName="Jewelry and Watches";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName)); 
			itemCode="MSR";
			itemName="Medicine and Health Products";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName)); 
			itemCode="IMU";
			itemName="Musical Instruments";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName)); 
			itemCode="ADO";
			itemName="Office Supplies";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName));
			itemCode="TEL";
			itemName="Phones";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName)); 
			itemCode="ZAP";
			itemName="Shoes";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName));
			itemCode="DYO";
			itemName="Sporting Goods";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName));
			itemCode="ARZ";
			itemName="Tennis Shoes";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName));
			itemCode="TAH";
			itemName="Tools and Hardware";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName));
			itemCode="JJH";
			itemName="Toys, Games And Hobbies";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName));
			itemCode="VYU";
			itemName="Used Clothes";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName));
			itemCode="MVT";
			itemName="Veterinary Products";
			EGS_ItemCodeList.Add(new ItemCodeName(itemCode,itemName));
			// The list depends on no instance state, so every MailClass returns the same contents.
			return EGS_ItemCodeList;
		}

		/// <summary>
		/// Returns true for exactly ten services: the two Global Express Guaranteed services, the
		/// two USPS GXG services, Priority Mail Express International with its four flat rate
		/// forms, and FirstClassMailInternational. None of the members whose names start with
		/// GlobalPost is included, nor any other First-Class international variant such as
		/// FCMILetter, so this set differs from the services that GetRateDllMailClass maps to
		/// GlobalPost codes.
		/// </summary>
		public static bool IsGlobalPost(MailService service)
		{
			return (service == MailService.GlobalExpressGuaranteedDocument) || 
			(service == MailService.GlobalExpressGuaranteedNonDocument) ||
			(service == MailService.USPS_GXG_Envelopes) ||
			(service == MailService.USPSGXGPACKAGES) ||
			(service == MailService.PriorityMailExpressInternational) ||
			(service == MailService.PRIORITYMAILEXPRESSINTERNATIONALFLATRATEENVELOPE) ||
			(service == MailService.PRIORITYMAILEXPRESSINTERNATIONALFLATRATELEGALENVELOPE) ||
			(service == MailService.PRIORITYMAILEXPRESSINTERNATIONALFLATRATEPADDEDENVELOPE) ||
			(service == MailService.PRIORITYMAILEXPRESSINTERNATIONALFLATRATEBOX) ||
			(service == MailService.FirstClassMailInternational);
			
		}
	}
	
}
