/*
 * Package shapes, numbered from Card at 0. Letter is 2 here but 0 in MailPieceShape, so a number
 * cannot be carried from one enum to the other.
 */
namespace TalleRel.Common
{
    public enum Shape
    {
        Card,
        Flat,
        Letter,
        Parcel,
        FlatRateBox,
        FlatRateEnvelope,
        LegalFlatRateEnvelope,
        IrregularParcel,
        LargeFlatRateBox,
        SmallFlatRateBox,
        LargeParcel,
        OversizedParcel
    };
}
