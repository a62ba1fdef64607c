/*
 * Ways to handle a created international returns label PDF, with SaveToDirectory at 0 as the
 * default. Only the first three members carry a DescriptionAttribute; reading that attribute on
 * the other five finds none.
 */
using System.ComponentModel;

namespace TalleRel.Common
{
    public enum InternationalReturnsPdfOption
    {
        [Description("Always save label to this directory")]
        SaveToDirectory,
        [Description("Prompt for location to save label")]
        PromptForSaveAsLocation,
        [Description("Open the label with the installed PDF viewer")]
        OpenPdf,
        CreateAndPromptForExportFolder,
        CreateAndPromptWithFileSaverForFileNameAndFolder,
        CreateAndStoreInDefaultFolder,
        PdfAutomaticFile,
        SplitPDFFiles
    }
}
