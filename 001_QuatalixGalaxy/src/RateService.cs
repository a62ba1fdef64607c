/*
 * Translates the application's service and shape names into the numeric codes the rating engine
 * takes, and several service names share one engine code. The enum values are the engine constants
 * themselves, so casting an SP_RATE_SERVICE or SP_RATE_SHAPE_TYPE to int gives the engine code
 * directly, with no lookup table.
 */
namespace Quatalix.Galaxy
{
    /// <summary>
    /// The service and shape codes that MailClass hands to the rating engine. Each value is the
    /// engine's own POSTAGE_CLASS_ or SHAPE_ constant of RateDll.
    /// </summary>
    public static class RateService
    {
        /// <summary>
        /// Members with equal values are the same enum value at run time. A switch cannot have
        /// separate cases for SP_SVC_PRIORITY and SP_SVC_REGIONAL_RATE_A, and ToString or
        /// Enum.GetName on such a value may return any of the names that share it, so the name that
        /// was chosen cannot be recovered from the value.
        /// </summary>
        public enum SP_RATE_SERVICE
        {
            SP_SVC_NONE = Quatalix.Rates.RateDll.POSTAGE_CLASS_NONE,
            SP_SVC_FIRST = Quatalix.Rates.RateDll.POSTAGE_CLASS_FIRSTCLASS,
            SP_SVC_PRIORITY = Quatalix.Rates.RateDll.POSTAGE_CLASS_PRIORITY,
            /// <summary>
            /// SP_SVC_PRIORITY, SP_SVC_PRIORITY_ONE_PRICE and both regional-rate names all equal
            /// POSTAGE_CLASS_PRIORITY, so a comparison with SP_SVC_PRIORITY is also true for the
            /// other three.
            /// </summary>
            SP_SVC_PRIORITY_ONE_PRICE = Quatalix.Rates.RateDll.POSTAGE_CLASS_PRIORITY,
            SP_SVC_REGIONAL_RATE_A = Quatalix.Rates.RateDll.POSTAGE_CLASS_PRIORITY,
            SP_SVC_REGIONAL_RATE_B = Quatalix.Rates.RateDll.POSTAGE_CLASS_PRIORITY,
            SSP_SVC_NEXT_DAY_AIR = Quatalix.Rates.RateDll.POSTAGE_CLASS_EXPRESS,
            SP_SVC_PRESSCRITICAL = Quatalix.Rates.RateDll.POSTAGE_CLASS_CRITICAL,
            /// <summary>
            /// STANDARD_POST and PARCELPOST share one code, as do PARCEL_RETURN and PARCEL_SELECT,
            /// and BPM and BOUND_PRINTED_MATTER below.
            /// </summary>
            SP_SVC_STANDARD_POST = Quatalix.Rates.RateDll.POSTAGE_CLASS_STANDARDPOST,
            SP_SVC_PARCELPOST = Quatalix.Rates.RateDll.POSTAGE_CLASS_STANDARDPOST,
            SP_SVC_PARCEL_RETURN = Quatalix.Rates.RateDll.POSTAGE_CLASS_PARCELSELECT,
            SP_SVC_PARCEL_SELECT = Quatalix.Rates.RateDll.POSTAGE_CLASS_PARCELSELECT,
            SP_SVC_BPM = Quatalix.Rates.RateDll.POSTAGE_CLASS_BOUND,
            SP_SVC_BOUND_PRINTED_MATTER = Quatalix.Rates.RateDll.POSTAGE_CLASS_BOUND,
            SP_SVC_MEDIA = Quatalix.Rates.RateDll.POSTAGE_CLASS_MEDIA,
            /// <summary>
            /// The two international first-class names collapse to one engine code in the same way,
            /// and so do the two GXG names further down.
            /// </summary>
            SP_SVC_FIRSTINTERNATIONAL = Quatalix.Rates.RateDll.POSTAGE_CLASS_INTL_FIRST,
            SP_SVC_FCP_INTERNATIONAL = Quatalix.Rates.RateDll.POSTAGE_CLASS_INTL_FIRST,
            SP_SVC_PRIORITY_INTERNATIONAL = Quatalix.Rates.RateDll.POSTAGE_CLASS_INTL_GPM,
            SP_SVC_PRIORITY_EXPRESS_INTERNATIONAL = Quatalix.Rates.RateDll.POSTAGE_CLASS_INTL_GEM,
            SP_SVC_GLOBALEXPRESSINTERNATIONAL = Quatalix.Rates.RateDll.POSTAGE_CLASS_INTL_GXG,
            SP_SVC_USPSGXGINTERNATIONAL = Quatalix.Rates.RateDll.POSTAGE_CLASS_INTL_GXG,
            SP_SVC_IPA = Quatalix.Rates.RateDll.POSTAGE_CLASS_INTL_IPA,
            SP_SVC_ISAL = Quatalix.Rates.RateDll.POSTAGE_CLASS_INTL_ISAL,
            SP_SVC_COMMERCIAL_EPACKET = Quatalix.Rates.RateDll.POSTAGE_CLASS_INTL_EPKT,
            SP_SVC_CONSOLIDATOR_INTERNATIONAL = Quatalix.Rates.RateDll.POSTAGE_CLASS_INTL_CONS,
            /// <summary>
            /// Each of these six services has its own engine class, and the names match the EGS,
            /// EGSSS, GPE, GPSSE, GPP and GPSSP prefixes of CountryInfoClass's availability and
            /// limit fields.
            /// </summary>
            SP_SVC_QUATALIX_GLOBAL = Quatalix.Rates.RateDll.POSTAGE_CLASS_INTL_EGS,
            SP_SVC_QUATALIX_GLOBAL_SMARTSAVER = Quatalix.Rates.RateDll.POSTAGE_CLASS_INTL_EGSSS,
            SP_SVC_GLOBALPOST_ECONOMY = Quatalix.Rates.RateDll.POSTAGE_CLASS_INTL_GPE,
            SP_SVC_GLOBALPOST_SMARTSAVER_ECONOMY = Quatalix.Rates.RateDll.POSTAGE_CLASS_INTL_GPSSE,
            SP_SVC_GLOBALPOST_PRIORITY = Quatalix.Rates.RateDll.POSTAGE_CLASS_INTL_GPP,
            SP_SVC_GLOBALPOST_SMARTSAVER_PRIORITY = Quatalix.Rates.RateDll.POSTAGE_CLASS_INTL_GPSSP
        }

        public enum SP_RATE_SHAPE_TYPE
        {
            /// <summary>
            /// This is set to 0 rather than to an engine constant, and 0 is the default of any enum
            /// field, so a shape that was never assigned reads as SP_SHAPE_UNKNOWN.
            /// </summary>
            SP_SHAPE_UNKNOWN = 0,
            /// <summary>
            /// Unlike the service list, no two shape names here are written with the same engine
            /// constant.
            /// </summary>
            SP_SHAPE_LETTER = Quatalix.Rates.RateDll.SHAPE_LETTER,
            SP_SHAPE_FLAT = Quatalix.Rates.RateDll.SHAPE_FLAT,
            SP_SHAPE_RECTPARCEL = Quatalix.Rates.RateDll.SHAPE_RECT_PARCEL,
            SP_SHAPE_NONRECTPARCEL = Quatalix.Rates.RateDll.SHAPE_IREG_PARCEL,
            SP_SHAPE_FRE = Quatalix.Rates.RateDll.SHAPE_FLAT_ENVELOPE,
            SP_SHAPE_FRB = Quatalix.Rates.RateDll.SHAPE_FLAT_BOX,
            SP_SHAPE_FRLB = Quatalix.Rates.RateDll.SHAPE_LARGE_FLAT_BOX,
            SP_SHAPE_FRSB = Quatalix.Rates.RateDll.SHAPE_SMALL_FLAT_BOX,
            SP_SHAPE_FRPE = Quatalix.Rates.RateDll.SHAPE_FLAT_PADDED_ENVELOPE,
            SP_SHAPE_FRLE = Quatalix.Rates.RateDll.SHAPE_FLAT_LEGAL_ENVELOPE,
            SP_SHAPE_RRBA = Quatalix.Rates.RateDll.SHAPE_REGIONAL_BOX_A,
            SP_SHAPE_RRBB = Quatalix.Rates.RateDll.SHAPE_REGIONAL_BOX_B,
            SP_SHAPE_RRBC = Quatalix.Rates.RateDll.SHAPE_REGIONAL_BOX_C,
            SP_SHAPE_FRGCE = Quatalix.Rates.RateDll.SHAPE_GIFT_CARD_FLAT_ENVELOPE,
            SP_SHAPE_FRWE = Quatalix.Rates.RateDll.SHAPE_WINDOW_FLAT_ENVELOPE,
            SP_SHAPE_FRCE = Quatalix.Rates.RateDll.SHAPE_CARDBOARD_SMALL_FLAT_ENVELOPE,
            SP_SHAPE_FRDVDB = Quatalix.Rates.RateDll.SHAPE_DVD_FLAT_BOX,
            SP_SHAPE_FRLVB = Quatalix.Rates.RateDll.SHAPE_LARGE_VIDEO_FLAT_BOX
        }
    }
}
