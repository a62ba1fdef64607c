using System.ComponentModel;

namespace TalleRel.Common
{
    public enum OpenAndDistributeMailClassEnclosed
    {
        /// <summary>
        /// None (0) is the default, and its text is a prompt, so an unset choice shows "&lt;Select
        /// a Mail Class&gt;".
        /// </summary>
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
        First,
        First_ClassMail_LargeEnvelopeorPackage,
        First_ClassMail_LetterorFlatSize,
        List,
        Media,
        NoEnclosures,
        Package,
        ParcelSelectLightweight,
        PriorityMail,
        PriorityMailFlatRateEnvelope,
        PriorityMailMediumFlatRateBox,
        PriorityMailSmallFlatRateBox,
        RetailGround
    }
}
