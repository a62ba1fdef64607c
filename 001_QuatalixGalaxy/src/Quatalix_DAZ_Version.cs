/*
 * Names two DAZ versions, labelled "DAZ1.0" and "DAZ2.0" through Description.
 */
using System.ComponentModel;
namespace Quatalix.Galaxy
{
    public enum Quatalix_DAZ_Version
    {
        [Description("DAZ1.0")]
        DAZ1 = 0,
        [Description("DAZ2.0")]
        DAZ2 = 1,
    }
}
