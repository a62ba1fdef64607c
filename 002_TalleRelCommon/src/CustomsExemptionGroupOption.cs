/*
 * Customs exemption groups; NotDefined is 0 and the default, and the two named groups are 2 and 3.
 */
namespace TalleRel.Common
{
    public enum CustomsExemptionGroupOption
    {
        NotDefined,
        Other,
        NOEEI3037a,
        NOEEI3037b
    };
}
