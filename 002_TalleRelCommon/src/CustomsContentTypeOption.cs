/*
 * Kinds of content a customs declaration can name; NotDefined is 0 and so the default value.
 */
namespace TalleRel.Common
{
    public enum CustomsContentTypeOption
    {
        NotDefined,
        Other,
        CommercialSample,
        Merchandise,
        Documents,
        Gift,
        ReturnedGoods,
        DangerousGoods,
        HumanitarianDonations
    };
}
