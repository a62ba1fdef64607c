/*
 * Sources of shipping data, with DatabaseOrFile at 0 as the default; only the first two members
 * carry DescriptionAttribute text.
 */
using System.ComponentModel;

namespace TalleRel.Common
{
    public enum ShippingDataInterfaceType
    {
        [Description("Database or CSV/Text File")]
        DatabaseOrFile,

        [Description("Web Store")]
        WebStore,
        None,
        Unknown
    }
}
