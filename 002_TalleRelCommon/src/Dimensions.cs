/*
 * Outcomes of a package dimension check, numbered from Okay at 0 to UNDERMIN at 32 in declaration
 * order.
 */
namespace TalleRel.Common
{
    public enum Dimensions
    {
        Okay,
        DimensionalPricing,
        Balloon,
        Oversize,
        DHLGMBusinessExceedLength,
        DHLGMBusinessExceedDimensions,
        DHLGMPacketExceedLength,
        DHLGMPacketExceedDimensions,
        DHLGMParcelExceedLength,
        DHLGMParcelExceedDimensions,
        DHLGMIntlNoDimensions,
        ExceedLimits,
        CUBICLARGE,
        DHLGM_BUSINESS_DIMENSIONS,
        DHLGM_BUSINESS_LENGTH,
        DHLGM_PACKET_DIMENSIONS,
        DHLGM_PACKET_LENGTH,
        DHLGM_PARCEL_DIMENSIONS,
        DHLGM_PARCEL_LENGTH,
        GIRTHONLY,
        INTLGIRTH,
        INTLLENGTH,
        LARGELEN,
        LARGELENP,
        LARGESUM,
        LARGESUMP,
        /// <summary>
        /// OK is 26, a separate value from Okay at 0, so a test against one never matches the
        /// other. The same holds for PRICED_BALLOON (27) against Balloon (2).
        /// </summary>
        OK,
        PRICED_BALLOON,
        PRICED_DIMENSIONAL,
        REQUIRED,
        TOOLARG,
        TOO_LARGE,
        UNDERMIN
    };
}
