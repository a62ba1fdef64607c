/*
 * Customs form choices from NotDefined at 0; None, FormNone and Unknown are three separate values.
 */
namespace TalleRel.Common
{
    public enum CustomsFormTypeOption
    {
        NotDefined,
        None,
        CN22,
        CP72,
        Form2976,
        Form2976a,
        Form2976b,
        FormNone,
        Unknown
    }
}
