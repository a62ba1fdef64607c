using System;
using System.ComponentModel;

namespace TalleRel.Common
{
    /// <summary>
    /// The Open and Distribute container type.
    /// </summary>
    public enum OpenAndDistributeContainer
    {
        /// <summary>
        /// None (0) is the default. Descriptions are display texts and can change without changing
        /// numeric values.
        /// </summary>
        [Description("None")]
        None,
        [Description("Half Tray Box")]
        HalfTrayBox,
        [Description("Full Tray Box")]
        FullTrayBox,
        [Description("EMM Tray Box")]
        EMMTrayBox,
        [Description("Flat Tub Tray Box")]
        FlatTubTrayBox,
        [Description("Sack")]
        Sack,
        Box,
        ContainerHandledAsPaperLessMLOC,
        EmptySack,
        ExpressMailFlatRateEnvelope,
        FlatRateEnvelopeCarrierPouch,
        FlatRateEnvelopeTrayForMarketingMail,
        FlatRateEnvelopeTrayOrCarrierPouch,
        HalfTray,
        MailingTube,
        OneThirdTray,
        Tray,
        Undefined
    };
}
