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
        MailingTube,
        OneThirdTray,
        Undefined,
        // the names the profile's readers and the rating engine's containers give the half and
        // full tray boxes
        [Description("Half Tray Box")]
        HalfTray = HalfTrayBox,
        [Description("Full Tray Box")]
        Tray = FullTrayBox
    };
}
