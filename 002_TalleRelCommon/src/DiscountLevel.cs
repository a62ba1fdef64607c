/*
 * Discount tiers, numbered from Retail at 0, which is also the default.
 */
namespace TalleRel.Common
{
    public enum DiscountLevel
    {
        Retail,
        CommercialBase,
        CommercialPlus,
        Custom
    };
}
