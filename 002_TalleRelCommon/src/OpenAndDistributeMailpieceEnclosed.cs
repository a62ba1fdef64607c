/*
 * Mailpiece kinds a container can hold, numbered from None at 0. The first six members carry
 * DescriptionAttribute text.
 */
using System.ComponentModel;

namespace TalleRel.Common
{
    public enum OpenAndDistributeMailpieceEnclosed
    {
        [Description("<Select a Mailpiece>")]
        None, 
        [Description("Flats")]
        Flats, 
        [Description("Irregular Parcels")]
        IrregularParcels, 
        [Description("Letters")]
        Letters, 
        [Description("Machinable Parcels")]
        MachinableParcels, 
        [Description("Non-Machinable Parcels")]
        NonMachinableParcels,
        /// <summary>
        /// From BCL (6) on, no member carries a DescriptionAttribute. PriorityMail here is 11 and
        /// is unrelated to PriorityMail in the mail class enum.
        /// </summary>
        BCL,
        ExpressMail,
        FirstClassMailLargeEnvelopeorPackage,
        FirstClassMailLetterorFlatSize,
        ParcelPost,
        PriorityMail
    }
}
