/*
 * Kinds of postage transaction, numbered 1 to 3, so the default value 0 names none of them.
 * PostagePrint's text is empty.
 */
using System.ComponentModel;

namespace TalleRel.Common
{
    public enum PostageTransactionType
    {
        [Description("")]
        PostagePrint = 1,
        [Description("Postage Purchase")]
        PostagePurchase = 2,
        [Description("Container Label")]
        PresortContainerLabelPrint = 3
    }
}
