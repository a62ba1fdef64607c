/*
 * Weight units; Ounces is 0, so an unset field means ounces.
 */
namespace TalleRel.Common
{
    public enum WeightUnit
    {
        Ounces,
        Pounds
    }
}
