/*
 * Whether to print an outbound or a return label; OutboundLabel is 0 and the default.
 */
using System.ComponentModel;

namespace TalleRel.Common
{
    public enum PrintMode
    {
        [Description("Print Label")]
        OutboundLabel,
        [Description("Print Return Label")]
        ReturnLabel
    };
}
