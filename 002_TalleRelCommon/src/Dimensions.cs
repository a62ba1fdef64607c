namespace TalleRel.Common
{
    public enum Dimensions
    {
        /// <summary>
        /// Okay is 0, so a default-initialized value reads as Okay.
        /// </summary>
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
        ExceedLimits
    };
}
