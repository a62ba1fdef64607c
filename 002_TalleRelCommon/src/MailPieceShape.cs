namespace TalleRel.Common
{
    /// <summary>
    /// Enum code for the mail piece shapes
    /// </summary>
    public enum MailPieceShape
    {
        /// <summary>
        /// Letter is 0 and the default. Numbers follow declaration order, so inserting a shape
        /// mid-list renumbers every later member.
        /// </summary>
        Letter,
        Flat, 
        PackageRectangular, 
        PackageIrregular, 
        FlatRateEnvelope, 
        FlatRateGiftCardEnv, 
        FlatRateWindowEnv, 
        FlatRateCardboardEnv, 
        FlatRateLegalEnvelope, 
        FlatRatePaddedEnvelope, 
        FlatRateBox, 
        SmallFlatRateBox, 
        LargeFlatRateBox, 
        LargeFlatRateBoardGameBox,
        RegionalBoxA, 
        RegionalBoxB, 
        RegionalBoxC, 
        FlatRateDvdBox, 
        FlatRateLargeVideoBox,
        CubicSoftPack,
        Box,
        Card,
        DvdFlatRateBox,
        FlatRateCardboardEnvelope,
        FlatRateGiftCardEnvelope,
        FlatRateWindowEnvelope,
        FlatRate_Boxes,
        LargeEnvelope,
        LargeVideoFlatRateBox,
        Legal,
        MediumFlatRateBox,
        NonRectangular,
        OtherFlat,
        Pallet,
        Parcel,
        RegionalRateBoxA,
        RegionalRateBoxB,
        RegionalRateBoxC,
        SmallFlatRateEnvelope,
        TubeOrRoll,
        UspsRegionalRateBoxA,
        UspsRegionalRateBoxB,
        UspsRegionalRateBoxC,
        CardboardFlatRateEnvelope,
        ENVELOPE,
        FLATRATELARGEBOARDGAMEBOX,
        FLATRATELARGEBOX,
        FLATRATESMALLBOX,
        FlatEnvelope,
        GiftCardFlatRateEnvelope,
        LegalFlatRateEnvelope,
        PACKAGE_REGULAR,
        PaddedFlatRateEnvelope,
        WindowFlatRateEnvelope
    };
}
