/*
 * Mail classes a container can hold, numbered from None at 0 to PriorityMailSmallFlatRateBox at
 * 14, followed by aliases. Each alias repeats its target's DescriptionAttribute text. As a result,
 * the attribute reads the same whichever of the two names a value resolves to.
 */
using System.ComponentModel;

namespace TalleRel.Common
{
    public enum OpenAndDistributeMailClassEnclosed
    {
        [Description("<Select a Mail Class>")]
        None,
        [Description("Periodicals - News")]
        PeriodicalsNews,
        [Description("Periodicals")]
        Periodicals,
        [Description("Package Services")]
        PackageServices,
        [Description("Package Services - Parcel Select")]
        PackageServicesParcelSelect,
        [Description("Package Services – BPM/ Library/ Media")]
        PackageServicesBPMLibraryMedia,
        [Description("Standard Mail")]
        StandardMail,
        /// <summary>
        /// From here on no member carries a DescriptionAttribute, so reading the attribute on these
        /// finds none.
        /// </summary>
        First,
        First_ClassMail_LargeEnvelopeorPackage,
        First_ClassMail_LetterorFlatSize,
        NoEnclosures,
        PriorityMail,
        PriorityMailFlatRateEnvelope,
        PriorityMailMediumFlatRateBox,
        PriorityMailSmallFlatRateBox,
        // the names the profile's readers and the label request give the classes above (its
        // "News Periodicals", "Other Package Service", "Bound Media", "Parcel Select" and
        // "Marketing Mail")
        [Description("Periodicals - News")]
        List = PeriodicalsNews,
        /// <summary>
        /// These aliases equal 3, 5, 4 and 6 in turn, the same numbers as the members they name.
        /// </summary>
        [Description("Package Services")]
        Package = PackageServices,
        [Description("Package Services – BPM/ Library/ Media")]
        Media = PackageServicesBPMLibraryMedia,
        [Description("Package Services - Parcel Select")]
        RetailGround = PackageServicesParcelSelect,
        /// <summary>
        /// A member appended after this alias (6) would be numbered 7 and would equal First.
        /// </summary>
        [Description("Standard Mail")]
        ParcelSelectLightweight = StandardMail
    }
}
