/*
 * Label sizes, each carrying its size text as a DescriptionAttribute; Label4x6 is 0 and so the
 * default. Label6x4 is a separate value (5), even though its text only swaps the sides.
 */
using System.ComponentModel;

namespace TalleRel.Common
{
    public enum ElsLabelSize
    {
        [Description("4\"x6\"")]
        Label4x6,
        [Description("4\"x5\"")]
        Label4x5,
        [Description("4\"x4.5\"")]
        Label4x4point5,
        [Description("DocTab (4\"x6.75\")")]
        LabelDocTab,
        [Description("DocTab (4\"x8\")")]
        LabelDocTab4x8,
        [Description("6\"x4\"")]
        Label6x4
    }
}
