using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using TalleRel.Common;
using TalleRel.Plugins.Interfaces;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Form1 state that the other pieces read and write and that no piece declares.
    /// </summary>
    public partial class Form1 : Form
    {
        // Mail class lists of the active account, rebuilt when the country or postmark date changes
        public static MailClasses_ObjectCollection DomesticMailClasses;
        public static MailClasses_ObjectCollection DomesticConsolidatorMailClasses;
        public static MailClasses_ObjectCollection InternationalMailClasses;
        public static MailClasses_ObjectCollection InternationalConsolidatorMailClasses;

        // Mail class and tracking automation codes of the data maps
        public static MailClassAutomationObjectCollection SourceDataMailClassObjCollection = new MailClassAutomationObjectCollection();
        public static MailClassAutomationObjectCollection PostBackDataMailClassObjCollection = new MailClassAutomationObjectCollection();
        public static MailClassAutomationObjectCollection BatchPrintDataMailClassObjCollection = new MailClassAutomationObjectCollection();
        public static ServiceOption_ObjectCollection TrackingOptionAutomationCollection = new ServiceOption_ObjectCollection("Tracking Option Automation");
        public static ServiceOption_ObjectCollection BatchPrintTrackingOptionAutomationCollection = new ServiceOption_ObjectCollection("Tracking Option Automation");
        private ServiceOption_ObjectCollection TrackingServiceOptions;
        private ServiceOption_ObjectCollection InsuranceOption;
        private ServiceOption_ObjectCollection CertifiedMailOption;
        private ServiceOption_ObjectCollection CodOption;
        private ServiceOption_ObjectCollection RegisteredMailOption;
        private ServiceOption_ObjectCollection ReturnReceiptOption;
        private ServiceOption_ObjectCollection SpecialContentsOption;
        private ServiceOption_ObjectCollection Express1030amDeliveryOption;
        private ServiceOption_ObjectCollection ExpressSundayDeliveryOption;
        private ServiceOption_ObjectCollection ExpressHolidayDeliveryOption;
        private ServiceOption_ObjectCollection RestrictedDeliveryOption;
        private ServiceOption_ObjectCollection AdultSigReqOption;
        private ServiceOption_ObjectCollection AdultSigRestrictedDelOption;
        private ServiceOptionClass BatchPrintTrackingSelection;

        // Zone chart of the origin ZIP code, downloaded from the label server
        public static ZoneChart ZoneChart;
        public static bool AddressVerificationLogging;
        public static bool bAfterFivePMWarningDismissed;
        public static bool bWebStorePostbackStatusErrorDialogShown;
        private VersionControlService.VersionControlResponse VersionControlResponse;

        public static ArrayList CountryListArray;

        // Plug-ins chosen by the active profile for order lookup and post-back
        public static IPluginInterface OrderLookupShipmentDataPlugin;
        public static IPluginInterface PostBackShipmentDataPlugin;

        public static bool HatcheryCustomFeatures;
        private bool PsrCustomFeatures;
        private bool IxvozoRubberStampParser;
        private bool DAZzleNonSupervisoryMode;
        private bool DimensionsInDescription;
        private bool DisplayPostageAndInsuranceTotal;
        private bool DoNotUseCODIntegratedForms;
        private bool ActiveProfileNameInRubberStamp10;
        private bool BatchPrintPMEwithWaiverOfSignature;

        // Start-up and account state
        private bool bAppStarting;
        private bool AccountInfoChecked;
        private bool bAccountInformationChecked;
        private bool bProAccountConfirmed;
        private bool bAltXMLSetting;
        private bool bUpdateCountryListingFile;
        private int ClientNotificationMessageID;
        private int CountryListingFileVersion;
        private int UspsRate;

        // Window and control state
        private bool bExpandedForm;
        private bool bOKtoExpandForm;
        private bool bUpdatingPostage;
        private bool bUpdatingGridCell;
        private bool bDoingDbLookup;
        internal bool bShippingListFormOpen;
        private bool bBatchPrintError;
        private bool bStopDaz;
        private bool bXmlWritten;
        private bool yahooApiError;
        private bool _multiItemProcessing;
        private int OptionalServicesCheckboxVerticalSpacing;
        private Font captionFont;
        private Font normalTextFont;
        private StringBuilder message;
        private ServiceOption LastTrackingOption;
        private MailClass BatchPrintMailClassSelection;
        private WeightClass BatchPrintWeightSelection;

        // Forms kept open beside the main window
        private Form AccountSetupForm;
        private BatchPrintForm batchPrintForm;
        private MultiItemOrderProcessingForm multiItemOrderProcessingForm;

        // Scale readings
        private string Pounds = "0";
        private string Ounces = "0";
        private int USBErrMsgCnt;

        // Insurance and declared value limits of the selected country
        private decimal EMIInsuranceMaxValue;
        private decimal PMIInsuranceMaxValue;
        private decimal EGSInsuranceMaxValue;
        private decimal GPEInsuranceMaxValue;
        private decimal GPPInsuranceMaxValue;
        private decimal GXGMaxDeclaredValue;

        // Label printing
        private ElsLabelData elsLabelData = new ElsLabelData();
        private int elsLabelDataPage;
        private ElsLabelData scanLabelData = new ElsLabelData();
        private int scanLabelDataPage;
        private DhlManifestImages dhlManifest = new DhlManifestImages();
        private GXGWizard gxgWizard = new GXGWizard();
        private PaperSize DymoPaperSize;
        private FileInfo DAZzleLabelsDotdatFileInfo;
        private FileInfo DAZzleMasterlDotdatFileInfo;
    }

    /// <summary>
    /// Field lengths that Global Express Guaranteed accepts for the recipient address.
    /// </summary>
    public static class GXGdataLimits
    {
        public const int ToAddressMaxLength = 35;
        public const int ToPostalCodeMaxLength = 10;
        public const int ToProvinceMaxLength = 35;
    }

    /// <summary>
    /// The pages of a DHL eCommerce manifest being printed, one base64 image a page.
    /// </summary>
    public class DhlManifestImages
    {
        public string ImageFormat = string.Empty;
        public string[] Images;
        public int ImageIndex;
    }

    /// <summary>
    /// The Global Express Guaranteed label step: the commercial invoice pages and barcodes it got back.
    /// </summary>
    public class GXGWizard
    {
        public GXGGetLabelResponse gxggetlabelresponse = new GXGGetLabelResponse();
    }

    public class GXGGetLabelResponse
    {
        public string CIImage = string.Empty;
        public string CIImagePage2 = string.Empty;
        public string CIImagePage3 = string.Empty;
        public string CIImagePage4 = string.Empty;
        public string FedExBarcodeNumber = string.Empty;
        public string USPSBarcodeNumber = string.Empty;
    }
}
