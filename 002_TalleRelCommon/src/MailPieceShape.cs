/*
 * Mail piece shapes, numbered 0 to 28 from Letter in declaration order, followed by alias names
 * that reuse those numbers. An alias and its target are one value, so comparing, storing or
 * switching on a shape sees no difference between them. ToString on such a value may return either
 * name. Letter, also reachable as ENVELOPE, is the zero default.
 */
namespace TalleRel.Common
{
    /// <summary>
    /// Enum code for the mail piece shapes
    /// </summary>
    public enum MailPieceShape
    {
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
        /// <summary>
        /// FlatRate_Boxes is 22, a separate value from FlatRateBox (10) and its alias
        /// MediumFlatRateBox.
        /// </summary>
        FlatRate_Boxes,
        LargeEnvelope,
        Legal,
        OtherFlat,
        Pallet,
        /// <summary>
        /// SmallFlatRateEnvelope (27) is its own value and is not an alias of FlatRateEnvelope (4).
        /// </summary>
        SmallFlatRateEnvelope,
        TubeOrRoll,
        // Other names the project's files give these shapes
        ENVELOPE = Letter,
        /// <summary>
        /// PACKAGE_REGULAR and Parcel are both 2. A switch that lists PackageRectangular cannot
        /// also list either of them, because that would be a duplicate case label.
        /// </summary>
        PACKAGE_REGULAR = PackageRectangular,
        Parcel = PackageRectangular,
        NonRectangular = PackageIrregular,
        FlatEnvelope = Flat,
        FLATRATESMALLBOX = SmallFlatRateBox,
        FLATRATELARGEBOX = LargeFlatRateBox,
        FLATRATELARGEBOARDGAMEBOX = LargeFlatRateBoardGameBox,
        MediumFlatRateBox = FlatRateBox,
        RegionalRateBoxA = RegionalBoxA,
        RegionalRateBoxB = RegionalBoxB,
        RegionalRateBoxC = RegionalBoxC,
        UspsRegionalRateBoxA = RegionalBoxA,
        UspsRegionalRateBoxB = RegionalBoxB,
        UspsRegionalRateBoxC = RegionalBoxC,
        FlatRateGiftCardEnvelope = FlatRateGiftCardEnv,
        GiftCardFlatRateEnvelope = FlatRateGiftCardEnv,
        FlatRateWindowEnvelope = FlatRateWindowEnv,
        WindowFlatRateEnvelope = FlatRateWindowEnv,
        FlatRateCardboardEnvelope = FlatRateCardboardEnv,
        CardboardFlatRateEnvelope = FlatRateCardboardEnv,
        LegalFlatRateEnvelope = FlatRateLegalEnvelope,
        PaddedFlatRateEnvelope = FlatRatePaddedEnvelope,
        DvdFlatRateBox = FlatRateDvdBox,
        /// <summary>
        /// Aliases take no new position. A member appended after this one would be numbered 18 + 1
        /// = 19 and would silently equal CubicSoftPack.
        /// </summary>
        LargeVideoFlatRateBox = FlatRateLargeVideoBox
    };
}
