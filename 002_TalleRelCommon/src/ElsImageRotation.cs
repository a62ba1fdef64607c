/*
 * Label image rotations in quarter turns, each with its description text; None is 0 and the
 * default.
 */
using System.ComponentModel;

namespace TalleRel.Common
{
    public enum ElsImageRotation
    {
        [Description("None")]
        None,
        [Description("90 degrees")]
        Rotate90,
        [Description("180 degrees")]
        Rotate180,
        [Description("270 degrees")]
        Rotate270
    }
}
