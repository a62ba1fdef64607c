namespace Quatalix.Galaxy {
    
    public partial class GalaxyProfile : global::System.Data.DataSet {
        public partial class FieldsDataTable : global::System.Data.TypedTableBase<FieldsRow> {
            
            private global::System.Data.DataColumn columnProfileName;
            
            private global::System.Data.DataColumn columnProfileSafeName;
            
            private global::System.Data.DataColumn columnbAllCaps;
            
            private global::System.Data.DataColumn columnbCloseDatabase;
            
            private global::System.Data.DataColumn columnbSourceDbDiagX;
            
            private global::System.Data.DataColumn columnbPostBackDbDiagX;
            
            private global::System.Data.DataColumn columnbPromptForMultipleRecords;
            
            private global::System.Data.DataColumn columnbRefreshBatchPrintList;
            
            private global::System.Data.DataColumn columnbMonitorClipboard;
            
            private global::System.Data.DataColumn columnbPrintWhenF2F8keysPressed;
            
            private global::System.Data.DataColumn columnbPrintLabelPlusReply;
            
            private global::System.Data.DataColumn columnbDisableInsuranceValueZero;
            
            private global::System.Data.DataColumn columnbResetInsuranceToNone;
            
            private global::System.Data.DataColumn columnbResetCod;
            
            private global::System.Data.DataColumn columnbResetAllOptServices;
            
            private global::System.Data.DataColumn columnbInsuranceThreshold;
            
            private global::System.Data.DataColumn columnbUseInsurance;
            
            private global::System.Data.DataColumn columnInsuranceType;
            
            private global::System.Data.DataColumn columnInsuranceThresholdType;
            
            private global::System.Data.DataColumn columnInsuranceThresholdAmt;
            
            private global::System.Data.DataColumn columnbUseDbMailClassValue;
            
            private global::System.Data.DataColumn columnbUseDbTrackingValue;
            
            private global::System.Data.DataColumn columnbSwitchPriorityToFirst;
            
            private global::System.Data.DataColumn columnbSwitchFirstToPriority;
            
            private global::System.Data.DataColumn columnbSwitchMediaToFirst;
            
            private global::System.Data.DataColumn columnbSwitchFirstToMedia;
            
            private global::System.Data.DataColumn columnbDisplayDiscountRate;
            
            private global::System.Data.DataColumn columnbDcWithPriority;
            
            private global::System.Data.DataColumn columnbDcOffWithOthers;
            
            private global::System.Data.DataColumn columnbScaleThreadStarted;
            
            private global::System.Data.DataColumn columnbKeepCommPortOpen;
            
            private global::System.Data.DataColumn columnbScaleDiagnostic;
            
            private global::System.Data.DataColumn columnbStopScale;
            
            private global::System.Data.DataColumn columnbAllowPrintZeroWeight;
            
            private global::System.Data.DataColumn columnScaleName;
            
            private global::System.Data.DataColumn columnScalePort;
            
            private global::System.Data.DataColumn columnScaleFlowControl;
            
            private global::System.Data.DataColumn columnScaleBaudRate;
            
            private global::System.Data.DataColumn columnbShowUsbScaleBrand;
            
            private global::System.Data.DataColumn columnbWaitForScaleStable;
            
            private global::System.Data.DataColumn columnbScaleStable;
            
            private global::System.Data.DataColumn columnbShowDsnName;
            
            private global::System.Data.DataColumn columnbClientRules;
            
            private global::System.Data.DataColumn columnbAfterFivePMWarning;
            
            private global::System.Data.DataColumn columnPostmarkDateWarningHour;
            
            private global::System.Data.DataColumn columnbPrintWithoutRefId;
            
            private global::System.Data.DataColumn columnbMakeRefIdsEven;
            
            private global::System.Data.DataColumn columnbTrimRefId;
            
            private global::System.Data.DataColumn columnOriginZip;
            
            private global::System.Data.DataColumn columnbZip4Warnings;
            
            private global::System.Data.DataColumn columnbRefIdMissingWarning;
            
            private global::System.Data.DataColumn columnbRefIdChangedWarning;
            
            private global::System.Data.DataColumn columnbTestPrint;
            
            private global::System.Data.DataColumn columnbClearAddress;
            
            private global::System.Data.DataColumn columnbAutoPrintCustoms;
            
            private global::System.Data.DataColumn columnbSignCustoms;
            
            private global::System.Data.DataColumn columnbClearRefId;
            
            private global::System.Data.DataColumn columnbClearPackageDimensions;
            
            private global::System.Data.DataColumn columnbCloseDAZzle;
            
            private global::System.Data.DataColumn columnbReadPause;
            
            private global::System.Data.DataColumn columnbShowPrintDialog;
            
            private global::System.Data.DataColumn columnbPrintCustomsForm;
            
            private global::System.Data.DataColumn columnbPrintCustomsFormApo;
            
            private global::System.Data.DataColumn columnbUse5orMoreCustomsLineLayoutForLessThan5lineMultiPageLabels;
            
            private global::System.Data.DataColumn columnCustomsForm;
            
            private global::System.Data.DataColumn columnCustomsSignerName;
            
            private global::System.Data.DataColumn columnDefaultLayout;
            
            private global::System.Data.DataColumn columnNoneLayout;
            
            private global::System.Data.DataColumn columnReplyLayout;
            
            private global::System.Data.DataColumn columnFirstClassLayout;
            
            private global::System.Data.DataColumn columnFirstClassEnvLayout;
            
            private global::System.Data.DataColumn columnPriorityLayout;
            
            private global::System.Data.DataColumn columnParcelPostLayout;
            
            private global::System.Data.DataColumn columnMediaMailLayout;
            
            private global::System.Data.DataColumn columnBoundPrintedLayout;
            
            private global::System.Data.DataColumn columnLibraryMailLayout;
            
            private global::System.Data.DataColumn columnExpressLayout;
            
            private global::System.Data.DataColumn columnHfpuLayout;
            
            private global::System.Data.DataColumn columnHfpuExpressMailLayout;
            
            private global::System.Data.DataColumn columnOpenAndDistributeLayout;
            
            private global::System.Data.DataColumn columnApoFpoLayout;
            
            private global::System.Data.DataColumn columnApoFpoFiveOrLessCustomsLayout;
            
            private global::System.Data.DataColumn columnApoFpoMoreThanFiveCustomsLayout;
            
            private global::System.Data.DataColumn columnCriticalMailLetterLayout;
            
            private global::System.Data.DataColumn columnCriticalMailFlatLayout;
            
            private global::System.Data.DataColumn columnIntlDefaultLayout;
            
            private global::System.Data.DataColumn columnIntlGXGLayout;
            
            private global::System.Data.DataColumn columnIntlGEMLayout;
            
            private global::System.Data.DataColumn columnIntlGPMsmallLayout;
            
            private global::System.Data.DataColumn columnIntlGPMLayout;
            
            private global::System.Data.DataColumn columnIntlAirLetterLayout;
            
            private global::System.Data.DataColumn columnIntlLetterLayout;
            
            private global::System.Data.DataColumn columnIntlAirParcelLayout;
            
            private global::System.Data.DataColumn columnIntlParcelLayout;
            
            private global::System.Data.DataColumn columnIntlMBagLayout;
            
            private global::System.Data.DataColumn columnFirstClassIntlLayout;
            
            private global::System.Data.DataColumn columnFirstClassIntlEnvLayout;
            
            private global::System.Data.DataColumn columnFirstClassIntlNoCustomsLayout;
            
            private global::System.Data.DataColumn columnPriorityMailIntlLayout;
            
            private global::System.Data.DataColumn columnPriorityMailIntlFlatRateEnvelopeLayout;
            
            private global::System.Data.DataColumn columnPMIFREnvFCMI400Layout;
            
            private global::System.Data.DataColumn columnExpressMailIntlLayout;
            
            private global::System.Data.DataColumn columnExpressMailIntlLessThanFiveCustomsLayout;
            
            private global::System.Data.DataColumn columnIntlFiveOrLessCustomsLayout;
            
            private global::System.Data.DataColumn columnIntlMoreThanFiveCustomsLayout;
            
            private global::System.Data.DataColumn columnbLayoutsTransitionedToDAZzle_11_5;
            
            private global::System.Data.DataColumn columnStaticDescription;
            
            private global::System.Data.DataColumn columnStaticRubberStamp1;
            
            private global::System.Data.DataColumn columnStaticRubberStamp2;
            
            private global::System.Data.DataColumn columnStaticRubberStamp3;
            
            private global::System.Data.DataColumn columnStaticRubberStamp4;
            
            private global::System.Data.DataColumn columnStaticRubberStamp5;
            
            private global::System.Data.DataColumn columnPostmarkDateFormat;
            
            private global::System.Data.DataColumn columnTransactionDateFormat;
            
            private global::System.Data.DataColumn columnbMomReadDcSc;
            
            private global::System.Data.DataColumn columnSwitchFirstClassToMedia;
            
            private global::System.Data.DataColumn columnSwitchMediaToFirstClass;
            
            private global::System.Data.DataColumn columnSwitchFirstClassToPriority;
            
            private global::System.Data.DataColumn columnSwitchPriorityToFirstClass;
            
            private global::System.Data.DataColumn columnOrderLookupShipmentDataPlugin;
            
            private global::System.Data.DataColumn columnBatchPrintShipmentDataPlugin;
            
            private global::System.Data.DataColumn columnPostBackShipmentDataPlugin;
            
            private global::System.Data.DataColumn columnOrderLookupPluginDataConnectionName;
            
            private global::System.Data.DataColumn columnBatchPrintPluginDataConnectionName;
            
            private global::System.Data.DataColumn columnPostBackPluginDataConnectionName;
            
            private global::System.Data.DataColumn columnOrderLookupPluginDataConnectionID;
            
            private global::System.Data.DataColumn columnBatchPrintPluginDataConnectionID;
            
            private global::System.Data.DataColumn columnPostBackPluginDataConnectionID;
            
            private global::System.Data.DataColumn columnHttpProxy;
            
            private global::System.Data.DataColumn columnHttpProxyPort;
            
            private global::System.Data.DataColumn columnHttpProxyUser;
            
            private global::System.Data.DataColumn columnHttpProxyPassword;
            
            private global::System.Data.DataColumn columnSourceDSN;
            
            private global::System.Data.DataColumn columnOrderLookupDataSourceType;
            
            private global::System.Data.DataColumn columnBatchPrintDSN;
            
            private global::System.Data.DataColumn columnBatchPrintDataSourceType;
            
            private global::System.Data.DataColumn columnPostBackDSN;
            
            private global::System.Data.DataColumn columnPostBackDataSourceType;
            
            private global::System.Data.DataColumn columnCustomsDSN;
            
            private global::System.Data.DataColumn columnMailClass;
            
            private global::System.Data.DataColumn columnLastDomesticMailClass;
            
            private global::System.Data.DataColumn columnLastDomesticTracking;
            
            private global::System.Data.DataColumn columnLastIntlMailClass;
            
            private global::System.Data.DataColumn columnLastIntlTracking;
            
            private global::System.Data.DataColumn columnLastConsolidatorMailClass;
            
            private global::System.Data.DataColumn columnLastInternationalConsolidatorMailClass;
            
            private global::System.Data.DataColumn columnLastError;
            
            private global::System.Data.DataColumn columnPounds;
            
            private global::System.Data.DataColumn columnOunces;
            
            private global::System.Data.DataColumn columnbShippingListVisible;
            
            private global::System.Data.DataColumn columnMailpieceHeight;
            
            private global::System.Data.DataColumn columnMailpieceLength;
            
            private global::System.Data.DataColumn columnMailpieceThickness;
            
            private global::System.Data.DataColumn columnbStealthPostage;
            
            private global::System.Data.DataColumn columnbStealthPostageBatchPrint;
            
            private global::System.Data.DataColumn columnbSignatureWaiver;
            
            private global::System.Data.DataColumn columnbSignatureRequired;
            
            private global::System.Data.DataColumn columnbDeliverBy1030am;
            
            private global::System.Data.DataColumn columnbSaturdayDelivery;
            
            private global::System.Data.DataColumn columnbSundayDelivery;
            
            private global::System.Data.DataColumn columnbHolidayDelivery;
            
            private global::System.Data.DataColumn columnbNonMachinable;
            
            private global::System.Data.DataColumn columnbOversizeRate;
            
            private global::System.Data.DataColumn columnbBalloonRate;
            
            private global::System.Data.DataColumn columnbRegisteredMail;
            
            private global::System.Data.DataColumn columnbHoldForPickup;
            
            private global::System.Data.DataColumn columnbCertifiedMail;
            
            private global::System.Data.DataColumn columnbReturnReceipt;
            
            private global::System.Data.DataColumn columnbRestrictedDelivery;
            
            private global::System.Data.DataColumn columnbAdultSigRequired;
            
            private global::System.Data.DataColumn columnbAdultSigRestrictedDelivery;
            
            private global::System.Data.DataColumn columnTracking;
            
            private global::System.Data.DataColumn columnInsuranceAmount;
            
            private global::System.Data.DataColumn columnbCOD;
            
            private global::System.Data.DataColumn columnCodAmount;
            
            private global::System.Data.DataColumn columnbCODIncludeShipping;
            
            private global::System.Data.DataColumn columnbCODIncludeCODFee;
            
            private global::System.Data.DataColumn columnbCODPrintEndorsement;
            
            private global::System.Data.DataColumn columnCODEndorsement;
            
            private global::System.Data.DataColumn columnbCODPrintAmount;
            
            private global::System.Data.DataColumn columnbCODPrint4Pages;
            
            private global::System.Data.DataColumn columnbCODRemitPME;
            
            private global::System.Data.DataColumn columnCOD_USPSCA;
            
            private global::System.Data.DataColumn columnbCODUseReturnAddress;
            
            private global::System.Data.DataColumn columnCODReturnName;
            
            private global::System.Data.DataColumn columnCODReturnCompany;
            
            private global::System.Data.DataColumn columnCODReturnAddress1;
            
            private global::System.Data.DataColumn columnCODReturnAddress2;
            
            private global::System.Data.DataColumn columnCODReturnCity;
            
            private global::System.Data.DataColumn columnCODReturnState;
            
            private global::System.Data.DataColumn columnCODReturnZIP;
            
            private global::System.Data.DataColumn columnbOpenAndDistribute;
            
            private global::System.Data.DataColumn columnOpenAndDistributeMailClassEnclosed;
            
            private global::System.Data.DataColumn columnOpenAndDistributeContainer;
            
            private global::System.Data.DataColumn columnOpenAndDistributeMailpieceEnclosed;
            
            private global::System.Data.DataColumn columnOpenAndDistributePromptWhenPrinting;
            
            private global::System.Data.DataColumn columnTitleBarText;
            
            private global::System.Data.DataColumn columnbSwitchToDefaultMailClass;
            
            private global::System.Data.DataColumn columnDefaultMailClass;
            
            private global::System.Data.DataColumn columnbShowBoundPrintedFlat;
            
            private global::System.Data.DataColumn columnbShowBoundPrintedParcel;
            
            private global::System.Data.DataColumn columnbShowExpressMail;
            
            private global::System.Data.DataColumn columnbShowExpressMailFlatRateEnvelope;
            
            private global::System.Data.DataColumn columnbShowExpressMailLegalFlatRateEnvelope;
            
            private global::System.Data.DataColumn columnbShowExpressMailGiftCardFlatRateEnvelope;
            
            private global::System.Data.DataColumn columnbShowExpressMailWindowFlatRateEnvelope;
            
            private global::System.Data.DataColumn columnbShowExpressMailCardboardFlatRateEnvelope;
            
            private global::System.Data.DataColumn columnbShowExpressMailFlatRateBox;
            
            private global::System.Data.DataColumn columnbShowExpressMailIntl;
            
            private global::System.Data.DataColumn columnbShowExpressMailIntlFlatRateEnvelope;
            
            private global::System.Data.DataColumn columnbShowExpressMailIntlLegalFlatRateEnvelope;
            
            private global::System.Data.DataColumn columnbShowExpressMailIntlFlatRateBox;
            
            private global::System.Data.DataColumn columnbShowFirstClassFlat;
            
            private global::System.Data.DataColumn columnbShowFirstClassLetter;
            
            private global::System.Data.DataColumn columnbShowFirstClassPackage;
            
            private global::System.Data.DataColumn columnbShowFirstClassPackageRetail;
            
            private global::System.Data.DataColumn columnbShowFirstClassMailLetterIntl;
            
            private global::System.Data.DataColumn columnbShowFirstClassMailFlatIntl;
            
            private global::System.Data.DataColumn columnbShowFirstClassMailIntl;
            
            private global::System.Data.DataColumn columnbShowLibraryMail;
            
            private global::System.Data.DataColumn columnbShowMBagIntl;
            
            private global::System.Data.DataColumn columnbShowGXG;
            
            private global::System.Data.DataColumn columnbShowMediaMail;
            
            private global::System.Data.DataColumn columnbShowNoMailClass;
            
            private global::System.Data.DataColumn columnbShowNoMailClassIntl;
            
            private global::System.Data.DataColumn columnbShowParcelPost;
            
            private global::System.Data.DataColumn columnbShowParcelSelect;
            
            private global::System.Data.DataColumn columnbShowPriorityMail;
            
            private global::System.Data.DataColumn columnbShowPriorityMailFlatRateBox;
            
            private global::System.Data.DataColumn columnbShowPriorityMailSmallFlatRateBox;
            
            private global::System.Data.DataColumn columnbShowPriorityMailIntlSmallFlatRateBox;
            
            private global::System.Data.DataColumn columnbShowPriorityMailLargeFlatRateBox;
            
            private global::System.Data.DataColumn columnbShowPriorityMailLargeFlatRateBoardGameBox;
            
            private global::System.Data.DataColumn columnbShowPriorityMailIntlLargeFlatRateBox;
            
            private global::System.Data.DataColumn columnbShowPriorityMailIntlLargeFlatRateBoardGameBox;
            
            private global::System.Data.DataColumn columnbShowPriorityMailFlatRateEnvelope;
            
            private global::System.Data.DataColumn columnbShowPriorityMailLegalFlatRateEnvelope;
            
            private global::System.Data.DataColumn columnbShowPriorityMailFlatRatePaddedEnvelope;
            
            private global::System.Data.DataColumn columnbShowPriorityMailGiftCardFlatRateEnvelope;
            
            private global::System.Data.DataColumn columnbShowPriorityMailWindowFlatRateEnvelope;
            
            private global::System.Data.DataColumn columnbShowPriorityMailCardboardFlatRateEnvelope;
            
            private global::System.Data.DataColumn columnbShowPriorityMailFlatRateRegBoxA;
            
            private global::System.Data.DataColumn columnbShowPriorityMailFlatRateRegBoxB;
            
            private global::System.Data.DataColumn columnbShowCriticalMailLetter;
            
            private global::System.Data.DataColumn columnbShowCriticalMailFlat;
            
            private global::System.Data.DataColumn columnbShowPriorityMailIntl;
            
            private global::System.Data.DataColumn columnbShowPriorityMailIntlFlatRateBox;
            
            private global::System.Data.DataColumn columnbShowPriorityMailIntlFlatRateEnvelope;
            
            private global::System.Data.DataColumn columnbShowPriorityMailIntlLegalFlatRateEnvelope;
            
            private global::System.Data.DataColumn columnbShowPriorityMailIntlPaddedFlatRateEnvelope;
            
            private global::System.Data.DataColumn columnbShowPriorityMailIntlFlatRateDvdBox;
            
            private global::System.Data.DataColumn columnbShowPriorityMailIntlLargeVideoBox;
            
            private global::System.Data.DataColumn columnbShowPriorityMailIntlRegionalRateBoxA;
            
            private global::System.Data.DataColumn columnbShowPriorityMailIntlRegionalRateBoxB;
            
            private global::System.Data.DataColumn columnPostBackWidth;
            
            private global::System.Data.DataColumn columnPostBackHeight;
            
            private global::System.Data.DataColumn columnPostBackSort;
            
            private global::System.Data.DataColumn columnbShippingListFormOpen;
            
            private global::System.Data.DataColumn columnMainTabIndex;
            
            private global::System.Data.DataColumn columnGroupCodeValue;
            
            private global::System.Data.DataColumn columnRubberStamp10Value;
            
            private global::System.Data.DataColumn columnRubberStamp9Value;
            
            private global::System.Data.DataColumn columnRubberStamp8Value;
            
            private global::System.Data.DataColumn columnRubberStamp7Value;
            
            private global::System.Data.DataColumn columnRubberStamp6Value;
            
            private global::System.Data.DataColumn columnRubberStamp5Value;
            
            private global::System.Data.DataColumn columnRubberStamp4Value;
            
            private global::System.Data.DataColumn columnRubberStamp3Value;
            
            private global::System.Data.DataColumn columnRubberStamp2Value;
            
            private global::System.Data.DataColumn columnRubberStamp1Value;
            
            private global::System.Data.DataColumn columnDescriptionValue;
            
            private global::System.Data.DataColumn columnDAZzleVistaCompliant;
            
            private global::System.Data.DataColumn columnElsAccountNumber;
            
            private global::System.Data.DataColumn columnElsPassPhrase;
            
            private global::System.Data.DataColumn columnElsUserLoginEmail;
            
            private global::System.Data.DataColumn columnElsUserLoginPassword;
            
            private global::System.Data.DataColumn columnElsAccountType;
            
            private global::System.Data.DataColumn columnElsPartnerCustomerID;
            
            private global::System.Data.DataColumn columnElsCostCenter;
            
            private global::System.Data.DataColumn columnElsPrinterName;
            
            private global::System.Data.DataColumn columnElsSheetPrinterName;
            
            private global::System.Data.DataColumn columnElsImageFormat;
            
            private global::System.Data.DataColumn columnElsLabelSize;
            
            private global::System.Data.DataColumn columnElsImageRotation;
            
            private global::System.Data.DataColumn columnElsFromName;
            
            private global::System.Data.DataColumn columnElsFromCompany;
            
            private global::System.Data.DataColumn columnElsReturnAddress1;
            
            private global::System.Data.DataColumn columnElsReturnAddress2;
            
            private global::System.Data.DataColumn columnElsReturnAddress3;
            
            private global::System.Data.DataColumn columnElsReturnAddress4;
            
            private global::System.Data.DataColumn columnElsFromCity;
            
            private global::System.Data.DataColumn columnElsFromState;
            
            private global::System.Data.DataColumn columnElsFromPostalCode;
            
            private global::System.Data.DataColumn columnElsFromZIP4;
            
            private global::System.Data.DataColumn columnElsFromPhone;
            
            private global::System.Data.DataColumn columnElsFromEMail;
            
            private global::System.Data.DataColumn columnElsPOZipCode;
            
            private global::System.Data.DataColumn columnElsReturnLabelAccountNumber;
            
            private global::System.Data.DataColumn columnElsReturnLabelPassPhrase;
            
            private global::System.Data.DataColumn columnElsReturnLabelUserLoginEmail;
            
            private global::System.Data.DataColumn columnElsReturnLabelUserLoginPassword;
            
            private global::System.Data.DataColumn columnElsReturnLabelAccountType;
            
            private global::System.Data.DataColumn columnElsReturnLabelCustomerPartnerID;
            
            private global::System.Data.DataColumn columnElsReturnLabelCostCenter;
            
            private global::System.Data.DataColumn columnElsReturnLabelFromName;
            
            private global::System.Data.DataColumn columnElsReturnLabelFromCompany;
            
            private global::System.Data.DataColumn columnElsReturnLabelReturnAddress1;
            
            private global::System.Data.DataColumn columnElsReturnLabelReturnAddress2;
            
            private global::System.Data.DataColumn columnElsReturnLabelReturnAddress3;
            
            private global::System.Data.DataColumn columnElsReturnLabelReturnAddress4;
            
            private global::System.Data.DataColumn columnElsReturnLabelFromCity;
            
            private global::System.Data.DataColumn columnElsReturnLabelFromState;
            
            private global::System.Data.DataColumn columnElsReturnLabelFromPostalCode;
            
            private global::System.Data.DataColumn columnElsReturnLabelFromZIP4;
            
            private global::System.Data.DataColumn columnElsReturnLabelFromPhone;
            
            private global::System.Data.DataColumn columnElsReturnLabelFromEMail;
            
            private global::System.Data.DataColumn columnElsReturnLabelPOZipCode;
            
            private global::System.Data.DataColumn columnElsPrintAllCP72onSheetPrinter;
            
            private global::System.Data.DataColumn columnElsUserEmailPasswordLogin;
            
            private global::System.Data.DataColumn columnElsReturnLabelUserEmailPasswordLogin;
            
            private global::System.Data.DataColumn columnbLimitBatchPrintSize;
            
            private global::System.Data.DataColumn columnAutoReplyLabelMailClass;
            
            private global::System.Data.DataColumn columnAutoReplyLabelWeightTenths;
            
            private global::System.Data.DataColumn columnAutoReplyLabelTracking;
            
            private global::System.Data.DataColumn columnAutoReplyLabelUseInsurance;
            
            private global::System.Data.DataColumn columnAutoReplyLabelInsurance;
            
            private global::System.Data.DataColumn columnAutoReplyLabelValue;
            
            private global::System.Data.DataColumn columnMultipleLabelsDefaultToReturn;
            
            private global::System.Data.DataColumn columnbUseParameterizedQuery;
            
            private global::System.Data.DataColumn columnbLockPreferences;
            
            private global::System.Data.DataColumn columnbSwitchFirstToLargeEnvelope;
            
            private global::System.Data.DataColumn columnSwitchFirstClassToLrgEnv;
            
            private global::System.Data.DataColumn columnbIncludePartnerID;
            
            private global::System.Data.DataColumn columnPartnerId;
            
            private global::System.Data.DataColumn columnGxgContainerType;
            
            private global::System.Data.DataColumn columnGxgTaxID;
            
            private global::System.Data.DataColumn columnbShowExpressMailFlatRatePaddedEnvelope;
            
            private global::System.Data.DataColumn columnbShowExpressMailIntlFlatRatePaddedEnvelope;
            
            private global::System.Data.DataColumn columnbConsolidatorLabelMode;
            
            private global::System.Data.DataColumn columnConsolidatorLabelLayout;
            
            private global::System.Data.DataColumn columnConsolidatorLabelIntlSmallLayout;
            
            private global::System.Data.DataColumn columnConsolidatorLabelIntlLargeLayout;
            
            private global::System.Data.DataColumn columnbShowConsolidator_DHLGMSMFIRSTCLASSPARCELS;
            
            private global::System.Data.DataColumn columnbShowConsolidator_DHLGMSMFIRSTCLASSPRODUCT;
            
            private global::System.Data.DataColumn columnbShowConsolidator_DHLGMSMPRIORITYMAIL;
            
            private global::System.Data.DataColumn columnbShowConsolidator_DHLGMSMPARCELPLUSGROUND;
            
            private global::System.Data.DataColumn columnbShowConsolidator_DHLGMSMPARCELSGROUND;
            
            private global::System.Data.DataColumn columnbShowConsolidator_DHLGMSMPARCELSGROUND_Irregular;
            
            private global::System.Data.DataColumn columnbShowConsolidator_DHLGMSMPARCELSEXPEDITED;
            
            private global::System.Data.DataColumn columnbShowConsolidator_DHLGMSMPARCELSEXPEDITED_Irregular;
            
            private global::System.Data.DataColumn columnbShowConsolidator_DHLGMSMMEDIAMAILGROUND;
            
            private global::System.Data.DataColumn columnbShowConsolidator_DHLGMSMCATALOGBPMGROUND;
            
            private global::System.Data.DataColumn columnbShowConsolidator_DHLGMSMCATALOGBPMEXPEDITED;
            
            private global::System.Data.DataColumn columnbShowConsolidator_DHLGMSMBPMGROUND;
            
            private global::System.Data.DataColumn columnbShowConsolidator_DHLGMSMBPMEXPEDITED;
            
            private global::System.Data.DataColumn columnbShowConsolidator_DHLGMSMPARCELPLUSEXPEDITED;
            
            private global::System.Data.DataColumn columnbShowConsolidator_STANDARDMAILMARKETING;
            
            private global::System.Data.DataColumn columnbShowConsolidator_LIBRARYMAIL;
            
            private global::System.Data.DataColumn columnbShowConsolidator_MEDIAMAIL;
            
            private global::System.Data.DataColumn columnbShowConsolidator_BOUNDPRINTEDMATTER;
            
            private global::System.Data.DataColumn columnbShowConsolidator_PARCELSELECT;
            
            private global::System.Data.DataColumn columnbJalvaviaInitialConfigDone;
            
            private global::System.Data.DataColumn columnSCANformPrinter;
            
            private global::System.Data.DataColumn columnbShowConsolidator_Intl1;
            
            private global::System.Data.DataColumn columnbShowConsolidator_Intl2;
            
            private global::System.Data.DataColumn columnbShowConsolidator_Intl3;
            
            private global::System.Data.DataColumn columnbShowConsolidator_Intl4;
            
            private global::System.Data.DataColumn columnbShowConsolidator_Intl5;
            
            private global::System.Data.DataColumn columnbShowConsolidator_Intl6;
            
            private global::System.Data.DataColumn columnbShowConsolidator_Intl7;
            
            private global::System.Data.DataColumn columnbShowConsolidator_Intl8;
            
            private global::System.Data.DataColumn columnbShowConsolidator_Intl9;
            
            private global::System.Data.DataColumn columnbShowConsolidator_Intl10;
            
            private global::System.Data.DataColumn columnbShowConsolidator_Intl11;
            
            private global::System.Data.DataColumn columnbShowConsolidator_Intl12;
            
            private global::System.Data.DataColumn columnbShowConsolidator_Intl13;
            
            private global::System.Data.DataColumn columnbShowConsolidator_Intl14;
            
            private global::System.Data.DataColumn columnbShowConsolidator_Intl15;
            
            private global::System.Data.DataColumn columnbShowConsolidator_Intl16;
            
            private global::System.Data.DataColumn columnbShowConsolidator_Intl;
            
            private global::System.Data.DataColumn columnbShowConsolidator_IPA;
            
            private global::System.Data.DataColumn columnbShowConsolidator_ISAL;
            
            private global::System.Data.DataColumn columnbShowConsolidator_FCMIPARCEL;
            
            private global::System.Data.DataColumn columnbShowConsolidator_FCMI;
            
            private global::System.Data.DataColumn columnbShowConsolidator_FCMILETTER;
            
            private global::System.Data.DataColumn columnbShowConsolidator_FCMIFLAT;
            
            private global::System.Data.DataColumn columnbShowConsolidator_PMIPARCEL;
            
            private global::System.Data.DataColumn columnbShowConsolidator_EMIPARCEL;
            
            private global::System.Data.DataColumn columnMultiItemOrderFormWidth;
            
            private global::System.Data.DataColumn columnMultiItemOrderFormHeight;
            
            private global::System.Data.DataColumn columnServerEnvironment;
            
            private global::System.Data.DataColumn columnbShowConsolidator_DHLGMSMMARKETINGPARCELGROUND;
            
            private global::System.Data.DataColumn columnbShowConsolidator_DHLGMSMMARKETINGPARCELEXPEDITED;
            
            private global::System.Data.DataColumn columnUseScanBasedReturnService;
            
            private global::System.Data.DataColumn columnScanBasedReturnServiceAutoOn;
            
            private global::System.Data.DataColumn columnReturnLabelsUseAlternateAddress;
            
            private global::System.Data.DataColumn columnDAZzleReturnLabelAddress;
            
            private global::System.Data.DataColumn columnDAZzleReturnLabelCity;
            
            private global::System.Data.DataColumn columnDAZzleReturnLabelState;
            
            private global::System.Data.DataColumn columnDAZzleReturnLabelZipCode;
            
            private global::System.Data.DataColumn columnSpecialContentType;
            
            private global::System.Data.DataColumn columnbShowMetroPost;
            
            private global::System.Data.DataColumn columnbSpecialContents;
            
            private global::System.Data.DataColumn columnbShowConsolidator_CommercialePacket;
            
            private global::System.Data.DataColumn columnbShowConsolidator_DHLGM_BUSINESSPRIORITY;
            
            private global::System.Data.DataColumn columnbShowConsolidator_DHLGM_BUSINESSSTANDARD;
            
            private global::System.Data.DataColumn columnbShowConsolidator_DHLGM_PACKETPRIORITY;
            
            private global::System.Data.DataColumn columnbShowConsolidator_DHLGM_PACKETSTANDARD;
            
            private global::System.Data.DataColumn columnbShowConsolidator_DHLGM_PACKETIPA;
            
            private global::System.Data.DataColumn columnbShowConsolidator_DHLGM_PACKETISAL;
            
            private global::System.Data.DataColumn columnbShowConsolidator_DHLGM_PACKETPLUS;
            
            private global::System.Data.DataColumn columnbShowConsolidator_DHLGM_PARCELPRIORITY;
            
            private global::System.Data.DataColumn columnbShowConsolidator_DHLGM_PARCELDIRECTEXPRESSDDU;
            
            private global::System.Data.DataColumn columnbShowConsolidator_DHLGM_PARCELDIRECTEXPRESSDDP;
            
            private global::System.Data.DataColumn columnbShowConsolidator_DHLGM_PARCELDIRECTPRIORITYDDU;
            
            private global::System.Data.DataColumn columnbShowConsolidator_DHLGM_PARCELDIRECTPRIORITYDDP;
            
            private global::System.Data.DataColumn columnbShowConsolidator_DHLGM_PARCELSTANDARD;
            
            private global::System.Data.DataColumn columnCanadaReturnPdfOption;
            
            private global::System.Data.DataColumn columnCarrierPickupFirstName;
            
            private global::System.Data.DataColumn columnCarrierPickupLastName;
            
            private global::System.Data.DataColumn columnCanadaReturnPdfDirectory;
            
            private global::System.Data.DataColumn columnAddressBookID;
            
            private global::System.Data.DataColumn columnCpmsAcctUserName;
            
            private global::System.Data.DataColumn columnCpmsAcctPassword;
            
            private global::System.Data.DataColumn columnCpmsAcctCRID;
            
            private global::System.Data.DataColumn columnCpmsAcctPermit;
            
            private global::System.Data.DataColumn columnCpmsAcctReturnsPermit;
            
            private global::System.Data.DataColumn columnCpmsAcctMID;
            
            private global::System.Data.DataColumn columnCpmsAddedIntlMailClasses;
            
            private global::System.Data.DataColumn columneVSFileStartDate;
            
            private global::System.Data.DataColumn columnbShowEGS;
            
            private global::System.Data.DataColumn columnHazMatDescription;
            
            private global::System.Data.DataColumn columnHazMatPhone;
            
            private global::System.Data.DataColumn columnbConsolidatorMixedMode;
            
            private global::System.Data.DataColumn columnbShowGPE;
            
            private global::System.Data.DataColumn columnbShowGPP;
            
            private global::System.Data.DataColumn columnbShowGPEFlat;
            
            private global::System.Data.DataColumn columnbShowGPPFlatRateEnv;
            
            private global::System.Data.DataColumn columnbShowGPPFlatRateEnvLegal;
            
            private global::System.Data.DataColumn columnbShowGPPFlatRateEnvPadded;
            
            private global::System.Data.DataColumn columnbShowGPPSmallFlatRateBox;
            
            private global::System.Data.DataColumn columnbShowGPSSE;
            
            private global::System.Data.DataColumn columnbShowGPSSEFlat;
            
            private global::System.Data.DataColumn columnbShowGPSSP;
            
            private global::System.Data.DataColumn columnbShowEGSSS;
            
            private global::System.Data.DataColumn columnbIrregularParcel;
            
            private global::System.Data.DataColumn columnbUseDefaultScanFormAddress;
            
            private global::System.Data.DataColumn columnScanFormFromName;
            
            private global::System.Data.DataColumn columnScanFormFromCompany;
            
            private global::System.Data.DataColumn columnScanFormFromAddress;
            
            private global::System.Data.DataColumn columnScanFormFromCity;
            
            private global::System.Data.DataColumn columnScanFormFromState;
            
            private global::System.Data.DataColumn columnScanFormFromZip;
            
            private global::System.Data.DataColumn columnPayOnUseReturns;
            
            private global::System.Data.DataColumn columnContainerLabelPrinter;
            
            private global::System.Data.DataColumn columnContainerLabelSize;
            
            private FieldsRowChangeEventHandler FieldsRowChanging;
            
            private FieldsRowChangeEventHandler FieldsRowChanged;
            
            private FieldsRowChangeEventHandler FieldsRowDeleting;
            
            private FieldsRowChangeEventHandler FieldsRowDeleted;
        }
    }
}

#pragma warning restore 1591
