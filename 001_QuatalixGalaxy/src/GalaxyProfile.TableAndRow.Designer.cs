
#pragma warning disable 1591

namespace Quatalix.Galaxy {

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class GalaxyProfile : global::System.Data.DataSet {

        private FieldsDataTable tableFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public GalaxyProfile() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FieldsDataTable Fields {
            get {
                return this.tableFields;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            GalaxyProfile cln = ((GalaxyProfile)(base.Clone()));
            cln.InitVars();
            return cln;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.tableFields = ((FieldsDataTable)(base.Tables["Fields"]));
            if ((this.tableFields != null)) {
                this.tableFields.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "GalaxyProfile";
            this.Namespace = "http://tempuri.org/GalaxyProfile.xsd";
            this.EnforceConstraints = true;
            this.tableFields = new FieldsDataTable();
            base.Tables.Add(this.tableFields);
        }

        public delegate void FieldsRowChangeEventHandler(object sender, FieldsRowChangeEvent e);

        public partial class FieldsDataTable : global::System.Data.TypedTableBase<FieldsRow> {

            private global::System.DateTime columneVSFileStartDate_defaultValue = global::System.DateTime.Parse("2000-01-01T00:00:00");

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldsDataTable() {
                this.TableName = "Fields";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProfileNameColumn {
                get {
                    return this.columnProfileName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProfileSafeNameColumn {
                get {
                    return this.columnProfileSafeName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bAllCapsColumn {
                get {
                    return this.columnbAllCaps;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bCloseDatabaseColumn {
                get {
                    return this.columnbCloseDatabase;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bSourceDbDiagXColumn {
                get {
                    return this.columnbSourceDbDiagX;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bPostBackDbDiagXColumn {
                get {
                    return this.columnbPostBackDbDiagX;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bPromptForMultipleRecordsColumn {
                get {
                    return this.columnbPromptForMultipleRecords;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bRefreshBatchPrintListColumn {
                get {
                    return this.columnbRefreshBatchPrintList;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bMonitorClipboardColumn {
                get {
                    return this.columnbMonitorClipboard;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bPrintWhenF2F8keysPressedColumn {
                get {
                    return this.columnbPrintWhenF2F8keysPressed;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bPrintLabelPlusReplyColumn {
                get {
                    return this.columnbPrintLabelPlusReply;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bDisableInsuranceValueZeroColumn {
                get {
                    return this.columnbDisableInsuranceValueZero;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bResetInsuranceToNoneColumn {
                get {
                    return this.columnbResetInsuranceToNone;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bResetCodColumn {
                get {
                    return this.columnbResetCod;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bResetAllOptServicesColumn {
                get {
                    return this.columnbResetAllOptServices;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bInsuranceThresholdColumn {
                get {
                    return this.columnbInsuranceThreshold;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bUseInsuranceColumn {
                get {
                    return this.columnbUseInsurance;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InsuranceTypeColumn {
                get {
                    return this.columnInsuranceType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InsuranceThresholdTypeColumn {
                get {
                    return this.columnInsuranceThresholdType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InsuranceThresholdAmtColumn {
                get {
                    return this.columnInsuranceThresholdAmt;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bUseDbMailClassValueColumn {
                get {
                    return this.columnbUseDbMailClassValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bUseDbTrackingValueColumn {
                get {
                    return this.columnbUseDbTrackingValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bSwitchPriorityToFirstColumn {
                get {
                    return this.columnbSwitchPriorityToFirst;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bSwitchFirstToPriorityColumn {
                get {
                    return this.columnbSwitchFirstToPriority;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bSwitchMediaToFirstColumn {
                get {
                    return this.columnbSwitchMediaToFirst;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bSwitchFirstToMediaColumn {
                get {
                    return this.columnbSwitchFirstToMedia;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bDisplayDiscountRateColumn {
                get {
                    return this.columnbDisplayDiscountRate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bDcWithPriorityColumn {
                get {
                    return this.columnbDcWithPriority;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bDcOffWithOthersColumn {
                get {
                    return this.columnbDcOffWithOthers;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bScaleThreadStartedColumn {
                get {
                    return this.columnbScaleThreadStarted;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bKeepCommPortOpenColumn {
                get {
                    return this.columnbKeepCommPortOpen;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bScaleDiagnosticColumn {
                get {
                    return this.columnbScaleDiagnostic;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bStopScaleColumn {
                get {
                    return this.columnbStopScale;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bAllowPrintZeroWeightColumn {
                get {
                    return this.columnbAllowPrintZeroWeight;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ScaleNameColumn {
                get {
                    return this.columnScaleName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ScalePortColumn {
                get {
                    return this.columnScalePort;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ScaleFlowControlColumn {
                get {
                    return this.columnScaleFlowControl;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ScaleBaudRateColumn {
                get {
                    return this.columnScaleBaudRate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowUsbScaleBrandColumn {
                get {
                    return this.columnbShowUsbScaleBrand;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bWaitForScaleStableColumn {
                get {
                    return this.columnbWaitForScaleStable;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bScaleStableColumn {
                get {
                    return this.columnbScaleStable;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowDsnNameColumn {
                get {
                    return this.columnbShowDsnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bClientRulesColumn {
                get {
                    return this.columnbClientRules;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bAfterFivePMWarningColumn {
                get {
                    return this.columnbAfterFivePMWarning;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PostmarkDateWarningHourColumn {
                get {
                    return this.columnPostmarkDateWarningHour;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bPrintWithoutRefIdColumn {
                get {
                    return this.columnbPrintWithoutRefId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bMakeRefIdsEvenColumn {
                get {
                    return this.columnbMakeRefIdsEven;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bTrimRefIdColumn {
                get {
                    return this.columnbTrimRefId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OriginZipColumn {
                get {
                    return this.columnOriginZip;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bZip4WarningsColumn {
                get {
                    return this.columnbZip4Warnings;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bRefIdMissingWarningColumn {
                get {
                    return this.columnbRefIdMissingWarning;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bRefIdChangedWarningColumn {
                get {
                    return this.columnbRefIdChangedWarning;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bTestPrintColumn {
                get {
                    return this.columnbTestPrint;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bClearAddressColumn {
                get {
                    return this.columnbClearAddress;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bAutoPrintCustomsColumn {
                get {
                    return this.columnbAutoPrintCustoms;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bSignCustomsColumn {
                get {
                    return this.columnbSignCustoms;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bClearRefIdColumn {
                get {
                    return this.columnbClearRefId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bClearPackageDimensionsColumn {
                get {
                    return this.columnbClearPackageDimensions;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bCloseDAZzleColumn {
                get {
                    return this.columnbCloseDAZzle;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bReadPauseColumn {
                get {
                    return this.columnbReadPause;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowPrintDialogColumn {
                get {
                    return this.columnbShowPrintDialog;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bPrintCustomsFormColumn {
                get {
                    return this.columnbPrintCustomsForm;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bPrintCustomsFormApoColumn {
                get {
                    return this.columnbPrintCustomsFormApo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bUse5orMoreCustomsLineLayoutForLessThan5lineMultiPageLabelsColumn {
                get {
                    return this.columnbUse5orMoreCustomsLineLayoutForLessThan5lineMultiPageLabels;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsFormColumn {
                get {
                    return this.columnCustomsForm;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsSignerNameColumn {
                get {
                    return this.columnCustomsSignerName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DefaultLayoutColumn {
                get {
                    return this.columnDefaultLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NoneLayoutColumn {
                get {
                    return this.columnNoneLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReplyLayoutColumn {
                get {
                    return this.columnReplyLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FirstClassLayoutColumn {
                get {
                    return this.columnFirstClassLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FirstClassEnvLayoutColumn {
                get {
                    return this.columnFirstClassEnvLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PriorityLayoutColumn {
                get {
                    return this.columnPriorityLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParcelPostLayoutColumn {
                get {
                    return this.columnParcelPostLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MediaMailLayoutColumn {
                get {
                    return this.columnMediaMailLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BoundPrintedLayoutColumn {
                get {
                    return this.columnBoundPrintedLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LibraryMailLayoutColumn {
                get {
                    return this.columnLibraryMailLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ExpressLayoutColumn {
                get {
                    return this.columnExpressLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HfpuLayoutColumn {
                get {
                    return this.columnHfpuLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HfpuExpressMailLayoutColumn {
                get {
                    return this.columnHfpuExpressMailLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OpenAndDistributeLayoutColumn {
                get {
                    return this.columnOpenAndDistributeLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ApoFpoLayoutColumn {
                get {
                    return this.columnApoFpoLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ApoFpoFiveOrLessCustomsLayoutColumn {
                get {
                    return this.columnApoFpoFiveOrLessCustomsLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ApoFpoMoreThanFiveCustomsLayoutColumn {
                get {
                    return this.columnApoFpoMoreThanFiveCustomsLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CriticalMailLetterLayoutColumn {
                get {
                    return this.columnCriticalMailLetterLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CriticalMailFlatLayoutColumn {
                get {
                    return this.columnCriticalMailFlatLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IntlDefaultLayoutColumn {
                get {
                    return this.columnIntlDefaultLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IntlGXGLayoutColumn {
                get {
                    return this.columnIntlGXGLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IntlGEMLayoutColumn {
                get {
                    return this.columnIntlGEMLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IntlGPMsmallLayoutColumn {
                get {
                    return this.columnIntlGPMsmallLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IntlGPMLayoutColumn {
                get {
                    return this.columnIntlGPMLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IntlAirLetterLayoutColumn {
                get {
                    return this.columnIntlAirLetterLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IntlLetterLayoutColumn {
                get {
                    return this.columnIntlLetterLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IntlAirParcelLayoutColumn {
                get {
                    return this.columnIntlAirParcelLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IntlParcelLayoutColumn {
                get {
                    return this.columnIntlParcelLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IntlMBagLayoutColumn {
                get {
                    return this.columnIntlMBagLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FirstClassIntlLayoutColumn {
                get {
                    return this.columnFirstClassIntlLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FirstClassIntlEnvLayoutColumn {
                get {
                    return this.columnFirstClassIntlEnvLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FirstClassIntlNoCustomsLayoutColumn {
                get {
                    return this.columnFirstClassIntlNoCustomsLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PriorityMailIntlLayoutColumn {
                get {
                    return this.columnPriorityMailIntlLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PriorityMailIntlFlatRateEnvelopeLayoutColumn {
                get {
                    return this.columnPriorityMailIntlFlatRateEnvelopeLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PMIFREnvFCMI400LayoutColumn {
                get {
                    return this.columnPMIFREnvFCMI400Layout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ExpressMailIntlLayoutColumn {
                get {
                    return this.columnExpressMailIntlLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ExpressMailIntlLessThanFiveCustomsLayoutColumn {
                get {
                    return this.columnExpressMailIntlLessThanFiveCustomsLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IntlFiveOrLessCustomsLayoutColumn {
                get {
                    return this.columnIntlFiveOrLessCustomsLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IntlMoreThanFiveCustomsLayoutColumn {
                get {
                    return this.columnIntlMoreThanFiveCustomsLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bLayoutsTransitionedToDAZzle_11_5Column {
                get {
                    return this.columnbLayoutsTransitionedToDAZzle_11_5;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StaticDescriptionColumn {
                get {
                    return this.columnStaticDescription;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StaticRubberStamp1Column {
                get {
                    return this.columnStaticRubberStamp1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StaticRubberStamp2Column {
                get {
                    return this.columnStaticRubberStamp2;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StaticRubberStamp3Column {
                get {
                    return this.columnStaticRubberStamp3;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StaticRubberStamp4Column {
                get {
                    return this.columnStaticRubberStamp4;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StaticRubberStamp5Column {
                get {
                    return this.columnStaticRubberStamp5;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PostmarkDateFormatColumn {
                get {
                    return this.columnPostmarkDateFormat;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TransactionDateFormatColumn {
                get {
                    return this.columnTransactionDateFormat;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bMomReadDcScColumn {
                get {
                    return this.columnbMomReadDcSc;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SwitchFirstClassToMediaColumn {
                get {
                    return this.columnSwitchFirstClassToMedia;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SwitchMediaToFirstClassColumn {
                get {
                    return this.columnSwitchMediaToFirstClass;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SwitchFirstClassToPriorityColumn {
                get {
                    return this.columnSwitchFirstClassToPriority;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SwitchPriorityToFirstClassColumn {
                get {
                    return this.columnSwitchPriorityToFirstClass;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OrderLookupShipmentDataPluginColumn {
                get {
                    return this.columnOrderLookupShipmentDataPlugin;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BatchPrintShipmentDataPluginColumn {
                get {
                    return this.columnBatchPrintShipmentDataPlugin;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PostBackShipmentDataPluginColumn {
                get {
                    return this.columnPostBackShipmentDataPlugin;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OrderLookupPluginDataConnectionNameColumn {
                get {
                    return this.columnOrderLookupPluginDataConnectionName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BatchPrintPluginDataConnectionNameColumn {
                get {
                    return this.columnBatchPrintPluginDataConnectionName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PostBackPluginDataConnectionNameColumn {
                get {
                    return this.columnPostBackPluginDataConnectionName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OrderLookupPluginDataConnectionIDColumn {
                get {
                    return this.columnOrderLookupPluginDataConnectionID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BatchPrintPluginDataConnectionIDColumn {
                get {
                    return this.columnBatchPrintPluginDataConnectionID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PostBackPluginDataConnectionIDColumn {
                get {
                    return this.columnPostBackPluginDataConnectionID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HttpProxyColumn {
                get {
                    return this.columnHttpProxy;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HttpProxyPortColumn {
                get {
                    return this.columnHttpProxyPort;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HttpProxyUserColumn {
                get {
                    return this.columnHttpProxyUser;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HttpProxyPasswordColumn {
                get {
                    return this.columnHttpProxyPassword;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SourceDSNColumn {
                get {
                    return this.columnSourceDSN;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OrderLookupDataSourceTypeColumn {
                get {
                    return this.columnOrderLookupDataSourceType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BatchPrintDSNColumn {
                get {
                    return this.columnBatchPrintDSN;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BatchPrintDataSourceTypeColumn {
                get {
                    return this.columnBatchPrintDataSourceType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PostBackDSNColumn {
                get {
                    return this.columnPostBackDSN;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PostBackDataSourceTypeColumn {
                get {
                    return this.columnPostBackDataSourceType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsDSNColumn {
                get {
                    return this.columnCustomsDSN;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MailClassColumn {
                get {
                    return this.columnMailClass;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastDomesticMailClassColumn {
                get {
                    return this.columnLastDomesticMailClass;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastDomesticTrackingColumn {
                get {
                    return this.columnLastDomesticTracking;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastIntlMailClassColumn {
                get {
                    return this.columnLastIntlMailClass;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastIntlTrackingColumn {
                get {
                    return this.columnLastIntlTracking;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastConsolidatorMailClassColumn {
                get {
                    return this.columnLastConsolidatorMailClass;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastInternationalConsolidatorMailClassColumn {
                get {
                    return this.columnLastInternationalConsolidatorMailClass;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastErrorColumn {
                get {
                    return this.columnLastError;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PoundsColumn {
                get {
                    return this.columnPounds;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OuncesColumn {
                get {
                    return this.columnOunces;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShippingListVisibleColumn {
                get {
                    return this.columnbShippingListVisible;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MailpieceHeightColumn {
                get {
                    return this.columnMailpieceHeight;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MailpieceLengthColumn {
                get {
                    return this.columnMailpieceLength;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MailpieceThicknessColumn {
                get {
                    return this.columnMailpieceThickness;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bStealthPostageColumn {
                get {
                    return this.columnbStealthPostage;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bStealthPostageBatchPrintColumn {
                get {
                    return this.columnbStealthPostageBatchPrint;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bSignatureWaiverColumn {
                get {
                    return this.columnbSignatureWaiver;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bSignatureRequiredColumn {
                get {
                    return this.columnbSignatureRequired;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bDeliverBy1030amColumn {
                get {
                    return this.columnbDeliverBy1030am;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bSaturdayDeliveryColumn {
                get {
                    return this.columnbSaturdayDelivery;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bSundayDeliveryColumn {
                get {
                    return this.columnbSundayDelivery;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bHolidayDeliveryColumn {
                get {
                    return this.columnbHolidayDelivery;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bNonMachinableColumn {
                get {
                    return this.columnbNonMachinable;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bOversizeRateColumn {
                get {
                    return this.columnbOversizeRate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bBalloonRateColumn {
                get {
                    return this.columnbBalloonRate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bRegisteredMailColumn {
                get {
                    return this.columnbRegisteredMail;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bHoldForPickupColumn {
                get {
                    return this.columnbHoldForPickup;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bCertifiedMailColumn {
                get {
                    return this.columnbCertifiedMail;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bReturnReceiptColumn {
                get {
                    return this.columnbReturnReceipt;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bRestrictedDeliveryColumn {
                get {
                    return this.columnbRestrictedDelivery;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bAdultSigRequiredColumn {
                get {
                    return this.columnbAdultSigRequired;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bAdultSigRestrictedDeliveryColumn {
                get {
                    return this.columnbAdultSigRestrictedDelivery;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TrackingColumn {
                get {
                    return this.columnTracking;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InsuranceAmountColumn {
                get {
                    return this.columnInsuranceAmount;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bCODColumn {
                get {
                    return this.columnbCOD;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CodAmountColumn {
                get {
                    return this.columnCodAmount;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bCODIncludeShippingColumn {
                get {
                    return this.columnbCODIncludeShipping;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bCODIncludeCODFeeColumn {
                get {
                    return this.columnbCODIncludeCODFee;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bCODPrintEndorsementColumn {
                get {
                    return this.columnbCODPrintEndorsement;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CODEndorsementColumn {
                get {
                    return this.columnCODEndorsement;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bCODPrintAmountColumn {
                get {
                    return this.columnbCODPrintAmount;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bCODPrint4PagesColumn {
                get {
                    return this.columnbCODPrint4Pages;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bCODRemitPMEColumn {
                get {
                    return this.columnbCODRemitPME;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn COD_USPSCAColumn {
                get {
                    return this.columnCOD_USPSCA;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bCODUseReturnAddressColumn {
                get {
                    return this.columnbCODUseReturnAddress;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CODReturnNameColumn {
                get {
                    return this.columnCODReturnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CODReturnCompanyColumn {
                get {
                    return this.columnCODReturnCompany;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CODReturnAddress1Column {
                get {
                    return this.columnCODReturnAddress1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CODReturnAddress2Column {
                get {
                    return this.columnCODReturnAddress2;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CODReturnCityColumn {
                get {
                    return this.columnCODReturnCity;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CODReturnStateColumn {
                get {
                    return this.columnCODReturnState;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CODReturnZIPColumn {
                get {
                    return this.columnCODReturnZIP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bOpenAndDistributeColumn {
                get {
                    return this.columnbOpenAndDistribute;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OpenAndDistributeMailClassEnclosedColumn {
                get {
                    return this.columnOpenAndDistributeMailClassEnclosed;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OpenAndDistributeContainerColumn {
                get {
                    return this.columnOpenAndDistributeContainer;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OpenAndDistributeMailpieceEnclosedColumn {
                get {
                    return this.columnOpenAndDistributeMailpieceEnclosed;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OpenAndDistributePromptWhenPrintingColumn {
                get {
                    return this.columnOpenAndDistributePromptWhenPrinting;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TitleBarTextColumn {
                get {
                    return this.columnTitleBarText;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bSwitchToDefaultMailClassColumn {
                get {
                    return this.columnbSwitchToDefaultMailClass;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DefaultMailClassColumn {
                get {
                    return this.columnDefaultMailClass;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowBoundPrintedFlatColumn {
                get {
                    return this.columnbShowBoundPrintedFlat;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowBoundPrintedParcelColumn {
                get {
                    return this.columnbShowBoundPrintedParcel;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowExpressMailColumn {
                get {
                    return this.columnbShowExpressMail;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowExpressMailFlatRateEnvelopeColumn {
                get {
                    return this.columnbShowExpressMailFlatRateEnvelope;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowExpressMailLegalFlatRateEnvelopeColumn {
                get {
                    return this.columnbShowExpressMailLegalFlatRateEnvelope;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowExpressMailGiftCardFlatRateEnvelopeColumn {
                get {
                    return this.columnbShowExpressMailGiftCardFlatRateEnvelope;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowExpressMailWindowFlatRateEnvelopeColumn {
                get {
                    return this.columnbShowExpressMailWindowFlatRateEnvelope;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowExpressMailCardboardFlatRateEnvelopeColumn {
                get {
                    return this.columnbShowExpressMailCardboardFlatRateEnvelope;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowExpressMailFlatRateBoxColumn {
                get {
                    return this.columnbShowExpressMailFlatRateBox;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowExpressMailIntlColumn {
                get {
                    return this.columnbShowExpressMailIntl;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowExpressMailIntlFlatRateEnvelopeColumn {
                get {
                    return this.columnbShowExpressMailIntlFlatRateEnvelope;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowExpressMailIntlLegalFlatRateEnvelopeColumn {
                get {
                    return this.columnbShowExpressMailIntlLegalFlatRateEnvelope;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowExpressMailIntlFlatRateBoxColumn {
                get {
                    return this.columnbShowExpressMailIntlFlatRateBox;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowFirstClassFlatColumn {
                get {
                    return this.columnbShowFirstClassFlat;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowFirstClassLetterColumn {
                get {
                    return this.columnbShowFirstClassLetter;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowFirstClassPackageColumn {
                get {
                    return this.columnbShowFirstClassPackage;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowFirstClassPackageRetailColumn {
                get {
                    return this.columnbShowFirstClassPackageRetail;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowFirstClassMailLetterIntlColumn {
                get {
                    return this.columnbShowFirstClassMailLetterIntl;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowFirstClassMailFlatIntlColumn {
                get {
                    return this.columnbShowFirstClassMailFlatIntl;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowFirstClassMailIntlColumn {
                get {
                    return this.columnbShowFirstClassMailIntl;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowLibraryMailColumn {
                get {
                    return this.columnbShowLibraryMail;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowMBagIntlColumn {
                get {
                    return this.columnbShowMBagIntl;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowGXGColumn {
                get {
                    return this.columnbShowGXG;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowMediaMailColumn {
                get {
                    return this.columnbShowMediaMail;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowNoMailClassColumn {
                get {
                    return this.columnbShowNoMailClass;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowNoMailClassIntlColumn {
                get {
                    return this.columnbShowNoMailClassIntl;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowParcelPostColumn {
                get {
                    return this.columnbShowParcelPost;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowParcelSelectColumn {
                get {
                    return this.columnbShowParcelSelect;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowPriorityMailColumn {
                get {
                    return this.columnbShowPriorityMail;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowPriorityMailFlatRateBoxColumn {
                get {
                    return this.columnbShowPriorityMailFlatRateBox;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowPriorityMailSmallFlatRateBoxColumn {
                get {
                    return this.columnbShowPriorityMailSmallFlatRateBox;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowPriorityMailIntlSmallFlatRateBoxColumn {
                get {
                    return this.columnbShowPriorityMailIntlSmallFlatRateBox;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowPriorityMailLargeFlatRateBoxColumn {
                get {
                    return this.columnbShowPriorityMailLargeFlatRateBox;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowPriorityMailLargeFlatRateBoardGameBoxColumn {
                get {
                    return this.columnbShowPriorityMailLargeFlatRateBoardGameBox;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowPriorityMailIntlLargeFlatRateBoxColumn {
                get {
                    return this.columnbShowPriorityMailIntlLargeFlatRateBox;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowPriorityMailIntlLargeFlatRateBoardGameBoxColumn {
                get {
                    return this.columnbShowPriorityMailIntlLargeFlatRateBoardGameBox;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowPriorityMailFlatRateEnvelopeColumn {
                get {
                    return this.columnbShowPriorityMailFlatRateEnvelope;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowPriorityMailLegalFlatRateEnvelopeColumn {
                get {
                    return this.columnbShowPriorityMailLegalFlatRateEnvelope;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowPriorityMailFlatRatePaddedEnvelopeColumn {
                get {
                    return this.columnbShowPriorityMailFlatRatePaddedEnvelope;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowPriorityMailGiftCardFlatRateEnvelopeColumn {
                get {
                    return this.columnbShowPriorityMailGiftCardFlatRateEnvelope;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowPriorityMailWindowFlatRateEnvelopeColumn {
                get {
                    return this.columnbShowPriorityMailWindowFlatRateEnvelope;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowPriorityMailCardboardFlatRateEnvelopeColumn {
                get {
                    return this.columnbShowPriorityMailCardboardFlatRateEnvelope;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowPriorityMailFlatRateRegBoxAColumn {
                get {
                    return this.columnbShowPriorityMailFlatRateRegBoxA;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowPriorityMailFlatRateRegBoxBColumn {
                get {
                    return this.columnbShowPriorityMailFlatRateRegBoxB;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowCriticalMailLetterColumn {
                get {
                    return this.columnbShowCriticalMailLetter;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowCriticalMailFlatColumn {
                get {
                    return this.columnbShowCriticalMailFlat;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowPriorityMailIntlColumn {
                get {
                    return this.columnbShowPriorityMailIntl;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowPriorityMailIntlFlatRateBoxColumn {
                get {
                    return this.columnbShowPriorityMailIntlFlatRateBox;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowPriorityMailIntlFlatRateEnvelopeColumn {
                get {
                    return this.columnbShowPriorityMailIntlFlatRateEnvelope;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowPriorityMailIntlLegalFlatRateEnvelopeColumn {
                get {
                    return this.columnbShowPriorityMailIntlLegalFlatRateEnvelope;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowPriorityMailIntlPaddedFlatRateEnvelopeColumn {
                get {
                    return this.columnbShowPriorityMailIntlPaddedFlatRateEnvelope;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowPriorityMailIntlFlatRateDvdBoxColumn {
                get {
                    return this.columnbShowPriorityMailIntlFlatRateDvdBox;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowPriorityMailIntlLargeVideoBoxColumn {
                get {
                    return this.columnbShowPriorityMailIntlLargeVideoBox;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowPriorityMailIntlRegionalRateBoxAColumn {
                get {
                    return this.columnbShowPriorityMailIntlRegionalRateBoxA;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowPriorityMailIntlRegionalRateBoxBColumn {
                get {
                    return this.columnbShowPriorityMailIntlRegionalRateBoxB;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PostBackWidthColumn {
                get {
                    return this.columnPostBackWidth;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PostBackHeightColumn {
                get {
                    return this.columnPostBackHeight;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PostBackSortColumn {
                get {
                    return this.columnPostBackSort;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShippingListFormOpenColumn {
                get {
                    return this.columnbShippingListFormOpen;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MainTabIndexColumn {
                get {
                    return this.columnMainTabIndex;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GroupCodeValueColumn {
                get {
                    return this.columnGroupCodeValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RubberStamp10ValueColumn {
                get {
                    return this.columnRubberStamp10Value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RubberStamp9ValueColumn {
                get {
                    return this.columnRubberStamp9Value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RubberStamp8ValueColumn {
                get {
                    return this.columnRubberStamp8Value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RubberStamp7ValueColumn {
                get {
                    return this.columnRubberStamp7Value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RubberStamp6ValueColumn {
                get {
                    return this.columnRubberStamp6Value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RubberStamp5ValueColumn {
                get {
                    return this.columnRubberStamp5Value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RubberStamp4ValueColumn {
                get {
                    return this.columnRubberStamp4Value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RubberStamp3ValueColumn {
                get {
                    return this.columnRubberStamp3Value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RubberStamp2ValueColumn {
                get {
                    return this.columnRubberStamp2Value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RubberStamp1ValueColumn {
                get {
                    return this.columnRubberStamp1Value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionValueColumn {
                get {
                    return this.columnDescriptionValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DAZzleVistaCompliantColumn {
                get {
                    return this.columnDAZzleVistaCompliant;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsAccountNumberColumn {
                get {
                    return this.columnElsAccountNumber;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsPassPhraseColumn {
                get {
                    return this.columnElsPassPhrase;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsUserLoginEmailColumn {
                get {
                    return this.columnElsUserLoginEmail;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsUserLoginPasswordColumn {
                get {
                    return this.columnElsUserLoginPassword;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsAccountTypeColumn {
                get {
                    return this.columnElsAccountType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsPartnerCustomerIDColumn {
                get {
                    return this.columnElsPartnerCustomerID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsCostCenterColumn {
                get {
                    return this.columnElsCostCenter;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsPrinterNameColumn {
                get {
                    return this.columnElsPrinterName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsSheetPrinterNameColumn {
                get {
                    return this.columnElsSheetPrinterName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsImageFormatColumn {
                get {
                    return this.columnElsImageFormat;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsLabelSizeColumn {
                get {
                    return this.columnElsLabelSize;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsImageRotationColumn {
                get {
                    return this.columnElsImageRotation;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsFromNameColumn {
                get {
                    return this.columnElsFromName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsFromCompanyColumn {
                get {
                    return this.columnElsFromCompany;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsReturnAddress1Column {
                get {
                    return this.columnElsReturnAddress1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsReturnAddress2Column {
                get {
                    return this.columnElsReturnAddress2;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsReturnAddress3Column {
                get {
                    return this.columnElsReturnAddress3;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsReturnAddress4Column {
                get {
                    return this.columnElsReturnAddress4;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsFromCityColumn {
                get {
                    return this.columnElsFromCity;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsFromStateColumn {
                get {
                    return this.columnElsFromState;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsFromPostalCodeColumn {
                get {
                    return this.columnElsFromPostalCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsFromZIP4Column {
                get {
                    return this.columnElsFromZIP4;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsFromPhoneColumn {
                get {
                    return this.columnElsFromPhone;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsFromEMailColumn {
                get {
                    return this.columnElsFromEMail;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsPOZipCodeColumn {
                get {
                    return this.columnElsPOZipCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsReturnLabelAccountNumberColumn {
                get {
                    return this.columnElsReturnLabelAccountNumber;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsReturnLabelPassPhraseColumn {
                get {
                    return this.columnElsReturnLabelPassPhrase;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsReturnLabelUserLoginEmailColumn {
                get {
                    return this.columnElsReturnLabelUserLoginEmail;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsReturnLabelUserLoginPasswordColumn {
                get {
                    return this.columnElsReturnLabelUserLoginPassword;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsReturnLabelAccountTypeColumn {
                get {
                    return this.columnElsReturnLabelAccountType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsReturnLabelCustomerPartnerIDColumn {
                get {
                    return this.columnElsReturnLabelCustomerPartnerID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsReturnLabelCostCenterColumn {
                get {
                    return this.columnElsReturnLabelCostCenter;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsReturnLabelFromNameColumn {
                get {
                    return this.columnElsReturnLabelFromName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsReturnLabelFromCompanyColumn {
                get {
                    return this.columnElsReturnLabelFromCompany;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsReturnLabelReturnAddress1Column {
                get {
                    return this.columnElsReturnLabelReturnAddress1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsReturnLabelReturnAddress2Column {
                get {
                    return this.columnElsReturnLabelReturnAddress2;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsReturnLabelReturnAddress3Column {
                get {
                    return this.columnElsReturnLabelReturnAddress3;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsReturnLabelReturnAddress4Column {
                get {
                    return this.columnElsReturnLabelReturnAddress4;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsReturnLabelFromCityColumn {
                get {
                    return this.columnElsReturnLabelFromCity;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsReturnLabelFromStateColumn {
                get {
                    return this.columnElsReturnLabelFromState;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsReturnLabelFromPostalCodeColumn {
                get {
                    return this.columnElsReturnLabelFromPostalCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsReturnLabelFromZIP4Column {
                get {
                    return this.columnElsReturnLabelFromZIP4;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsReturnLabelFromPhoneColumn {
                get {
                    return this.columnElsReturnLabelFromPhone;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsReturnLabelFromEMailColumn {
                get {
                    return this.columnElsReturnLabelFromEMail;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsReturnLabelPOZipCodeColumn {
                get {
                    return this.columnElsReturnLabelPOZipCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsPrintAllCP72onSheetPrinterColumn {
                get {
                    return this.columnElsPrintAllCP72onSheetPrinter;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsUserEmailPasswordLoginColumn {
                get {
                    return this.columnElsUserEmailPasswordLogin;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElsReturnLabelUserEmailPasswordLoginColumn {
                get {
                    return this.columnElsReturnLabelUserEmailPasswordLogin;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bLimitBatchPrintSizeColumn {
                get {
                    return this.columnbLimitBatchPrintSize;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AutoReplyLabelMailClassColumn {
                get {
                    return this.columnAutoReplyLabelMailClass;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AutoReplyLabelWeightTenthsColumn {
                get {
                    return this.columnAutoReplyLabelWeightTenths;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AutoReplyLabelTrackingColumn {
                get {
                    return this.columnAutoReplyLabelTracking;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AutoReplyLabelUseInsuranceColumn {
                get {
                    return this.columnAutoReplyLabelUseInsurance;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AutoReplyLabelInsuranceColumn {
                get {
                    return this.columnAutoReplyLabelInsurance;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AutoReplyLabelValueColumn {
                get {
                    return this.columnAutoReplyLabelValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MultipleLabelsDefaultToReturnColumn {
                get {
                    return this.columnMultipleLabelsDefaultToReturn;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bUseParameterizedQueryColumn {
                get {
                    return this.columnbUseParameterizedQuery;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bLockPreferencesColumn {
                get {
                    return this.columnbLockPreferences;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bSwitchFirstToLargeEnvelopeColumn {
                get {
                    return this.columnbSwitchFirstToLargeEnvelope;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SwitchFirstClassToLrgEnvColumn {
                get {
                    return this.columnSwitchFirstClassToLrgEnv;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bIncludePartnerIDColumn {
                get {
                    return this.columnbIncludePartnerID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PartnerIdColumn {
                get {
                    return this.columnPartnerId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GxgContainerTypeColumn {
                get {
                    return this.columnGxgContainerType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GxgTaxIDColumn {
                get {
                    return this.columnGxgTaxID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowExpressMailFlatRatePaddedEnvelopeColumn {
                get {
                    return this.columnbShowExpressMailFlatRatePaddedEnvelope;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowExpressMailIntlFlatRatePaddedEnvelopeColumn {
                get {
                    return this.columnbShowExpressMailIntlFlatRatePaddedEnvelope;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bConsolidatorLabelModeColumn {
                get {
                    return this.columnbConsolidatorLabelMode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ConsolidatorLabelLayoutColumn {
                get {
                    return this.columnConsolidatorLabelLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ConsolidatorLabelIntlSmallLayoutColumn {
                get {
                    return this.columnConsolidatorLabelIntlSmallLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ConsolidatorLabelIntlLargeLayoutColumn {
                get {
                    return this.columnConsolidatorLabelIntlLargeLayout;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_DHLGMSMFIRSTCLASSPARCELSColumn {
                get {
                    return this.columnbShowConsolidator_DHLGMSMFIRSTCLASSPARCELS;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_DHLGMSMFIRSTCLASSPRODUCTColumn {
                get {
                    return this.columnbShowConsolidator_DHLGMSMFIRSTCLASSPRODUCT;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_DHLGMSMPRIORITYMAILColumn {
                get {
                    return this.columnbShowConsolidator_DHLGMSMPRIORITYMAIL;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_DHLGMSMPARCELPLUSGROUNDColumn {
                get {
                    return this.columnbShowConsolidator_DHLGMSMPARCELPLUSGROUND;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_DHLGMSMPARCELSGROUNDColumn {
                get {
                    return this.columnbShowConsolidator_DHLGMSMPARCELSGROUND;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_DHLGMSMPARCELSGROUND_IrregularColumn {
                get {
                    return this.columnbShowConsolidator_DHLGMSMPARCELSGROUND_Irregular;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_DHLGMSMPARCELSEXPEDITEDColumn {
                get {
                    return this.columnbShowConsolidator_DHLGMSMPARCELSEXPEDITED;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_DHLGMSMPARCELSEXPEDITED_IrregularColumn {
                get {
                    return this.columnbShowConsolidator_DHLGMSMPARCELSEXPEDITED_Irregular;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_DHLGMSMMEDIAMAILGROUNDColumn {
                get {
                    return this.columnbShowConsolidator_DHLGMSMMEDIAMAILGROUND;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_DHLGMSMCATALOGBPMGROUNDColumn {
                get {
                    return this.columnbShowConsolidator_DHLGMSMCATALOGBPMGROUND;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_DHLGMSMCATALOGBPMEXPEDITEDColumn {
                get {
                    return this.columnbShowConsolidator_DHLGMSMCATALOGBPMEXPEDITED;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_DHLGMSMBPMGROUNDColumn {
                get {
                    return this.columnbShowConsolidator_DHLGMSMBPMGROUND;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_DHLGMSMBPMEXPEDITEDColumn {
                get {
                    return this.columnbShowConsolidator_DHLGMSMBPMEXPEDITED;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_DHLGMSMPARCELPLUSEXPEDITEDColumn {
                get {
                    return this.columnbShowConsolidator_DHLGMSMPARCELPLUSEXPEDITED;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_STANDARDMAILMARKETINGColumn {
                get {
                    return this.columnbShowConsolidator_STANDARDMAILMARKETING;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_LIBRARYMAILColumn {
                get {
                    return this.columnbShowConsolidator_LIBRARYMAIL;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_MEDIAMAILColumn {
                get {
                    return this.columnbShowConsolidator_MEDIAMAIL;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_BOUNDPRINTEDMATTERColumn {
                get {
                    return this.columnbShowConsolidator_BOUNDPRINTEDMATTER;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_PARCELSELECTColumn {
                get {
                    return this.columnbShowConsolidator_PARCELSELECT;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bJalvaviaInitialConfigDoneColumn {
                get {
                    return this.columnbJalvaviaInitialConfigDone;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SCANformPrinterColumn {
                get {
                    return this.columnSCANformPrinter;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_Intl1Column {
                get {
                    return this.columnbShowConsolidator_Intl1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_Intl2Column {
                get {
                    return this.columnbShowConsolidator_Intl2;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_Intl3Column {
                get {
                    return this.columnbShowConsolidator_Intl3;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_Intl4Column {
                get {
                    return this.columnbShowConsolidator_Intl4;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_Intl5Column {
                get {
                    return this.columnbShowConsolidator_Intl5;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_Intl6Column {
                get {
                    return this.columnbShowConsolidator_Intl6;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_Intl7Column {
                get {
                    return this.columnbShowConsolidator_Intl7;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_Intl8Column {
                get {
                    return this.columnbShowConsolidator_Intl8;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_Intl9Column {
                get {
                    return this.columnbShowConsolidator_Intl9;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_Intl10Column {
                get {
                    return this.columnbShowConsolidator_Intl10;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_Intl11Column {
                get {
                    return this.columnbShowConsolidator_Intl11;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_Intl12Column {
                get {
                    return this.columnbShowConsolidator_Intl12;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_Intl13Column {
                get {
                    return this.columnbShowConsolidator_Intl13;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_Intl14Column {
                get {
                    return this.columnbShowConsolidator_Intl14;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_Intl15Column {
                get {
                    return this.columnbShowConsolidator_Intl15;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_Intl16Column {
                get {
                    return this.columnbShowConsolidator_Intl16;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_IntlColumn {
                get {
                    return this.columnbShowConsolidator_Intl;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_IPAColumn {
                get {
                    return this.columnbShowConsolidator_IPA;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_ISALColumn {
                get {
                    return this.columnbShowConsolidator_ISAL;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_FCMIPARCELColumn {
                get {
                    return this.columnbShowConsolidator_FCMIPARCEL;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_FCMIColumn {
                get {
                    return this.columnbShowConsolidator_FCMI;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_FCMILETTERColumn {
                get {
                    return this.columnbShowConsolidator_FCMILETTER;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_FCMIFLATColumn {
                get {
                    return this.columnbShowConsolidator_FCMIFLAT;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_PMIPARCELColumn {
                get {
                    return this.columnbShowConsolidator_PMIPARCEL;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_EMIPARCELColumn {
                get {
                    return this.columnbShowConsolidator_EMIPARCEL;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MultiItemOrderFormWidthColumn {
                get {
                    return this.columnMultiItemOrderFormWidth;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MultiItemOrderFormHeightColumn {
                get {
                    return this.columnMultiItemOrderFormHeight;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ServerEnvironmentColumn {
                get {
                    return this.columnServerEnvironment;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_DHLGMSMMARKETINGPARCELGROUNDColumn {
                get {
                    return this.columnbShowConsolidator_DHLGMSMMARKETINGPARCELGROUND;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_DHLGMSMMARKETINGPARCELEXPEDITEDColumn {
                get {
                    return this.columnbShowConsolidator_DHLGMSMMARKETINGPARCELEXPEDITED;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UseScanBasedReturnServiceColumn {
                get {
                    return this.columnUseScanBasedReturnService;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ScanBasedReturnServiceAutoOnColumn {
                get {
                    return this.columnScanBasedReturnServiceAutoOn;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReturnLabelsUseAlternateAddressColumn {
                get {
                    return this.columnReturnLabelsUseAlternateAddress;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DAZzleReturnLabelAddressColumn {
                get {
                    return this.columnDAZzleReturnLabelAddress;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DAZzleReturnLabelCityColumn {
                get {
                    return this.columnDAZzleReturnLabelCity;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DAZzleReturnLabelStateColumn {
                get {
                    return this.columnDAZzleReturnLabelState;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DAZzleReturnLabelZipCodeColumn {
                get {
                    return this.columnDAZzleReturnLabelZipCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SpecialContentTypeColumn {
                get {
                    return this.columnSpecialContentType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowMetroPostColumn {
                get {
                    return this.columnbShowMetroPost;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bSpecialContentsColumn {
                get {
                    return this.columnbSpecialContents;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_CommercialePacketColumn {
                get {
                    return this.columnbShowConsolidator_CommercialePacket;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_DHLGM_BUSINESSPRIORITYColumn {
                get {
                    return this.columnbShowConsolidator_DHLGM_BUSINESSPRIORITY;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_DHLGM_BUSINESSSTANDARDColumn {
                get {
                    return this.columnbShowConsolidator_DHLGM_BUSINESSSTANDARD;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_DHLGM_PACKETPRIORITYColumn {
                get {
                    return this.columnbShowConsolidator_DHLGM_PACKETPRIORITY;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_DHLGM_PACKETSTANDARDColumn {
                get {
                    return this.columnbShowConsolidator_DHLGM_PACKETSTANDARD;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_DHLGM_PACKETIPAColumn {
                get {
                    return this.columnbShowConsolidator_DHLGM_PACKETIPA;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_DHLGM_PACKETISALColumn {
                get {
                    return this.columnbShowConsolidator_DHLGM_PACKETISAL;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_DHLGM_PACKETPLUSColumn {
                get {
                    return this.columnbShowConsolidator_DHLGM_PACKETPLUS;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_DHLGM_PARCELPRIORITYColumn {
                get {
                    return this.columnbShowConsolidator_DHLGM_PARCELPRIORITY;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_DHLGM_PARCELDIRECTEXPRESSDDUColumn {
                get {
                    return this.columnbShowConsolidator_DHLGM_PARCELDIRECTEXPRESSDDU;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_DHLGM_PARCELDIRECTEXPRESSDDPColumn {
                get {
                    return this.columnbShowConsolidator_DHLGM_PARCELDIRECTEXPRESSDDP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_DHLGM_PARCELDIRECTPRIORITYDDUColumn {
                get {
                    return this.columnbShowConsolidator_DHLGM_PARCELDIRECTPRIORITYDDU;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_DHLGM_PARCELDIRECTPRIORITYDDPColumn {
                get {
                    return this.columnbShowConsolidator_DHLGM_PARCELDIRECTPRIORITYDDP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowConsolidator_DHLGM_PARCELSTANDARDColumn {
                get {
                    return this.columnbShowConsolidator_DHLGM_PARCELSTANDARD;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CanadaReturnPdfOptionColumn {
                get {
                    return this.columnCanadaReturnPdfOption;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CarrierPickupFirstNameColumn {
                get {
                    return this.columnCarrierPickupFirstName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CarrierPickupLastNameColumn {
                get {
                    return this.columnCarrierPickupLastName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CanadaReturnPdfDirectoryColumn {
                get {
                    return this.columnCanadaReturnPdfDirectory;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AddressBookIDColumn {
                get {
                    return this.columnAddressBookID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CpmsAcctUserNameColumn {
                get {
                    return this.columnCpmsAcctUserName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CpmsAcctPasswordColumn {
                get {
                    return this.columnCpmsAcctPassword;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CpmsAcctCRIDColumn {
                get {
                    return this.columnCpmsAcctCRID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CpmsAcctPermitColumn {
                get {
                    return this.columnCpmsAcctPermit;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CpmsAcctReturnsPermitColumn {
                get {
                    return this.columnCpmsAcctReturnsPermit;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CpmsAcctMIDColumn {
                get {
                    return this.columnCpmsAcctMID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CpmsAddedIntlMailClassesColumn {
                get {
                    return this.columnCpmsAddedIntlMailClasses;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowEGSColumn {
                get {
                    return this.columnbShowEGS;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HazMatDescriptionColumn {
                get {
                    return this.columnHazMatDescription;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HazMatPhoneColumn {
                get {
                    return this.columnHazMatPhone;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bConsolidatorMixedModeColumn {
                get {
                    return this.columnbConsolidatorMixedMode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowGPEColumn {
                get {
                    return this.columnbShowGPE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowGPPColumn {
                get {
                    return this.columnbShowGPP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowGPEFlatColumn {
                get {
                    return this.columnbShowGPEFlat;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowGPPFlatRateEnvColumn {
                get {
                    return this.columnbShowGPPFlatRateEnv;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowGPPFlatRateEnvLegalColumn {
                get {
                    return this.columnbShowGPPFlatRateEnvLegal;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowGPPFlatRateEnvPaddedColumn {
                get {
                    return this.columnbShowGPPFlatRateEnvPadded;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowGPPSmallFlatRateBoxColumn {
                get {
                    return this.columnbShowGPPSmallFlatRateBox;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowGPSSEColumn {
                get {
                    return this.columnbShowGPSSE;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowGPSSEFlatColumn {
                get {
                    return this.columnbShowGPSSEFlat;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowGPSSPColumn {
                get {
                    return this.columnbShowGPSSP;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bShowEGSSSColumn {
                get {
                    return this.columnbShowEGSSS;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bIrregularParcelColumn {
                get {
                    return this.columnbIrregularParcel;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bUseDefaultScanFormAddressColumn {
                get {
                    return this.columnbUseDefaultScanFormAddress;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ScanFormFromNameColumn {
                get {
                    return this.columnScanFormFromName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ScanFormFromCompanyColumn {
                get {
                    return this.columnScanFormFromCompany;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ScanFormFromAddressColumn {
                get {
                    return this.columnScanFormFromAddress;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ScanFormFromCityColumn {
                get {
                    return this.columnScanFormFromCity;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ScanFormFromStateColumn {
                get {
                    return this.columnScanFormFromState;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ScanFormFromZipColumn {
                get {
                    return this.columnScanFormFromZip;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PayOnUseReturnsColumn {
                get {
                    return this.columnPayOnUseReturns;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ContainerLabelPrinterColumn {
                get {
                    return this.columnContainerLabelPrinter;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ContainerLabelSizeColumn {
                get {
                    return this.columnContainerLabelSize;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldsRow this[int index] {
                get {
                    return ((FieldsRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddFieldsRow(FieldsRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                FieldsDataTable cln = ((FieldsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FieldsDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldsRow NewFieldsRow() {
                return ((FieldsRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FieldsRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(FieldsRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FieldsRowChanged != null)) {
                    this.FieldsRowChanged(this, new FieldsRowChangeEvent(((FieldsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FieldsRowChanging != null)) {
                    this.FieldsRowChanging(this, new FieldsRowChangeEvent(((FieldsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FieldsRowDeleted != null)) {
                    this.FieldsRowDeleted(this, new FieldsRowChangeEvent(((FieldsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FieldsRowDeleting != null)) {
                    this.FieldsRowDeleting(this, new FieldsRowChangeEvent(((FieldsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveFieldsRow(FieldsRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class FieldsRow : global::System.Data.DataRow {

            private FieldsDataTable tableFields;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal FieldsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableFields = ((FieldsDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ProfileName {
                get {
                    return ((string)(this[this.tableFields.ProfileNameColumn]));
                }
                set {
                    this[this.tableFields.ProfileNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ProfileSafeName {
                get {
                    return ((string)(this[this.tableFields.ProfileSafeNameColumn]));
                }
                set {
                    this[this.tableFields.ProfileSafeNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bAllCaps {
                get {
                    return ((bool)(this[this.tableFields.bAllCapsColumn]));
                }
                set {
                    this[this.tableFields.bAllCapsColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bCloseDatabase {
                get {
                    return ((bool)(this[this.tableFields.bCloseDatabaseColumn]));
                }
                set {
                    this[this.tableFields.bCloseDatabaseColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bSourceDbDiagX {
                get {
                    return ((bool)(this[this.tableFields.bSourceDbDiagXColumn]));
                }
                set {
                    this[this.tableFields.bSourceDbDiagXColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bPostBackDbDiagX {
                get {
                    return ((bool)(this[this.tableFields.bPostBackDbDiagXColumn]));
                }
                set {
                    this[this.tableFields.bPostBackDbDiagXColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bPromptForMultipleRecords {
                get {
                    return ((bool)(this[this.tableFields.bPromptForMultipleRecordsColumn]));
                }
                set {
                    this[this.tableFields.bPromptForMultipleRecordsColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bRefreshBatchPrintList {
                get {
                    return ((bool)(this[this.tableFields.bRefreshBatchPrintListColumn]));
                }
                set {
                    this[this.tableFields.bRefreshBatchPrintListColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bMonitorClipboard {
                get {
                    return ((bool)(this[this.tableFields.bMonitorClipboardColumn]));
                }
                set {
                    this[this.tableFields.bMonitorClipboardColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bPrintWhenF2F8keysPressed {
                get {
                    return ((bool)(this[this.tableFields.bPrintWhenF2F8keysPressedColumn]));
                }
                set {
                    this[this.tableFields.bPrintWhenF2F8keysPressedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bPrintLabelPlusReply {
                get {
                    return ((bool)(this[this.tableFields.bPrintLabelPlusReplyColumn]));
                }
                set {
                    this[this.tableFields.bPrintLabelPlusReplyColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bDisableInsuranceValueZero {
                get {
                    return ((bool)(this[this.tableFields.bDisableInsuranceValueZeroColumn]));
                }
                set {
                    this[this.tableFields.bDisableInsuranceValueZeroColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bResetInsuranceToNone {
                get {
                    return ((bool)(this[this.tableFields.bResetInsuranceToNoneColumn]));
                }
                set {
                    this[this.tableFields.bResetInsuranceToNoneColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bResetCod {
                get {
                    return ((bool)(this[this.tableFields.bResetCodColumn]));
                }
                set {
                    this[this.tableFields.bResetCodColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bResetAllOptServices {
                get {
                    return ((bool)(this[this.tableFields.bResetAllOptServicesColumn]));
                }
                set {
                    this[this.tableFields.bResetAllOptServicesColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bInsuranceThreshold {
                get {
                    return ((bool)(this[this.tableFields.bInsuranceThresholdColumn]));
                }
                set {
                    this[this.tableFields.bInsuranceThresholdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bUseInsurance {
                get {
                    return ((bool)(this[this.tableFields.bUseInsuranceColumn]));
                }
                set {
                    this[this.tableFields.bUseInsuranceColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InsuranceType {
                get {
                    return ((string)(this[this.tableFields.InsuranceTypeColumn]));
                }
                set {
                    this[this.tableFields.InsuranceTypeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InsuranceThresholdType {
                get {
                    return ((string)(this[this.tableFields.InsuranceThresholdTypeColumn]));
                }
                set {
                    this[this.tableFields.InsuranceThresholdTypeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int InsuranceThresholdAmt {
                get {
                    return ((int)(this[this.tableFields.InsuranceThresholdAmtColumn]));
                }
                set {
                    this[this.tableFields.InsuranceThresholdAmtColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bUseDbMailClassValue {
                get {
                    return ((bool)(this[this.tableFields.bUseDbMailClassValueColumn]));
                }
                set {
                    this[this.tableFields.bUseDbMailClassValueColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bUseDbTrackingValue {
                get {
                    return ((bool)(this[this.tableFields.bUseDbTrackingValueColumn]));
                }
                set {
                    this[this.tableFields.bUseDbTrackingValueColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bSwitchPriorityToFirst {
                get {
                    return ((bool)(this[this.tableFields.bSwitchPriorityToFirstColumn]));
                }
                set {
                    this[this.tableFields.bSwitchPriorityToFirstColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bSwitchFirstToPriority {
                get {
                    return ((bool)(this[this.tableFields.bSwitchFirstToPriorityColumn]));
                }
                set {
                    this[this.tableFields.bSwitchFirstToPriorityColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bSwitchMediaToFirst {
                get {
                    return ((bool)(this[this.tableFields.bSwitchMediaToFirstColumn]));
                }
                set {
                    this[this.tableFields.bSwitchMediaToFirstColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bSwitchFirstToMedia {
                get {
                    return ((bool)(this[this.tableFields.bSwitchFirstToMediaColumn]));
                }
                set {
                    this[this.tableFields.bSwitchFirstToMediaColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bDisplayDiscountRate {
                get {
                    return ((bool)(this[this.tableFields.bDisplayDiscountRateColumn]));
                }
                set {
                    this[this.tableFields.bDisplayDiscountRateColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bDcWithPriority {
                get {
                    return ((bool)(this[this.tableFields.bDcWithPriorityColumn]));
                }
                set {
                    this[this.tableFields.bDcWithPriorityColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bDcOffWithOthers {
                get {
                    return ((bool)(this[this.tableFields.bDcOffWithOthersColumn]));
                }
                set {
                    this[this.tableFields.bDcOffWithOthersColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bScaleThreadStarted {
                get {
                    return ((bool)(this[this.tableFields.bScaleThreadStartedColumn]));
                }
                set {
                    this[this.tableFields.bScaleThreadStartedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bKeepCommPortOpen {
                get {
                    return ((bool)(this[this.tableFields.bKeepCommPortOpenColumn]));
                }
                set {
                    this[this.tableFields.bKeepCommPortOpenColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bScaleDiagnostic {
                get {
                    return ((bool)(this[this.tableFields.bScaleDiagnosticColumn]));
                }
                set {
                    this[this.tableFields.bScaleDiagnosticColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bStopScale {
                get {
                    return ((bool)(this[this.tableFields.bStopScaleColumn]));
                }
                set {
                    this[this.tableFields.bStopScaleColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bAllowPrintZeroWeight {
                get {
                    return ((bool)(this[this.tableFields.bAllowPrintZeroWeightColumn]));
                }
                set {
                    this[this.tableFields.bAllowPrintZeroWeightColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ScaleName {
                get {
                    return ((string)(this[this.tableFields.ScaleNameColumn]));
                }
                set {
                    this[this.tableFields.ScaleNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ScalePort {
                get {
                    return ((string)(this[this.tableFields.ScalePortColumn]));
                }
                set {
                    this[this.tableFields.ScalePortColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ScaleFlowControl {
                get {
                    return ((string)(this[this.tableFields.ScaleFlowControlColumn]));
                }
                set {
                    this[this.tableFields.ScaleFlowControlColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ScaleBaudRate {
                get {
                    return ((string)(this[this.tableFields.ScaleBaudRateColumn]));
                }
                set {
                    this[this.tableFields.ScaleBaudRateColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowUsbScaleBrand {
                get {
                    return ((bool)(this[this.tableFields.bShowUsbScaleBrandColumn]));
                }
                set {
                    this[this.tableFields.bShowUsbScaleBrandColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bWaitForScaleStable {
                get {
                    return ((bool)(this[this.tableFields.bWaitForScaleStableColumn]));
                }
                set {
                    this[this.tableFields.bWaitForScaleStableColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bScaleStable {
                get {
                    return ((bool)(this[this.tableFields.bScaleStableColumn]));
                }
                set {
                    this[this.tableFields.bScaleStableColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowDsnName {
                get {
                    return ((bool)(this[this.tableFields.bShowDsnNameColumn]));
                }
                set {
                    this[this.tableFields.bShowDsnNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bClientRules {
                get {
                    return ((bool)(this[this.tableFields.bClientRulesColumn]));
                }
                set {
                    this[this.tableFields.bClientRulesColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bAfterFivePMWarning {
                get {
                    return ((bool)(this[this.tableFields.bAfterFivePMWarningColumn]));
                }
                set {
                    this[this.tableFields.bAfterFivePMWarningColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PostmarkDateWarningHour {
                get {
                    return ((int)(this[this.tableFields.PostmarkDateWarningHourColumn]));
                }
                set {
                    this[this.tableFields.PostmarkDateWarningHourColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bPrintWithoutRefId {
                get {
                    return ((bool)(this[this.tableFields.bPrintWithoutRefIdColumn]));
                }
                set {
                    this[this.tableFields.bPrintWithoutRefIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bMakeRefIdsEven {
                get {
                    return ((bool)(this[this.tableFields.bMakeRefIdsEvenColumn]));
                }
                set {
                    this[this.tableFields.bMakeRefIdsEvenColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bTrimRefId {
                get {
                    return ((bool)(this[this.tableFields.bTrimRefIdColumn]));
                }
                set {
                    this[this.tableFields.bTrimRefIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OriginZip {
                get {
                    return ((string)(this[this.tableFields.OriginZipColumn]));
                }
                set {
                    this[this.tableFields.OriginZipColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bZip4Warnings {
                get {
                    return ((bool)(this[this.tableFields.bZip4WarningsColumn]));
                }
                set {
                    this[this.tableFields.bZip4WarningsColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bRefIdMissingWarning {
                get {
                    return ((bool)(this[this.tableFields.bRefIdMissingWarningColumn]));
                }
                set {
                    this[this.tableFields.bRefIdMissingWarningColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bRefIdChangedWarning {
                get {
                    return ((bool)(this[this.tableFields.bRefIdChangedWarningColumn]));
                }
                set {
                    this[this.tableFields.bRefIdChangedWarningColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bTestPrint {
                get {
                    return ((bool)(this[this.tableFields.bTestPrintColumn]));
                }
                set {
                    this[this.tableFields.bTestPrintColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bClearAddress {
                get {
                    return ((bool)(this[this.tableFields.bClearAddressColumn]));
                }
                set {
                    this[this.tableFields.bClearAddressColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bAutoPrintCustoms {
                get {
                    return ((bool)(this[this.tableFields.bAutoPrintCustomsColumn]));
                }
                set {
                    this[this.tableFields.bAutoPrintCustomsColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bSignCustoms {
                get {
                    return ((bool)(this[this.tableFields.bSignCustomsColumn]));
                }
                set {
                    this[this.tableFields.bSignCustomsColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bClearRefId {
                get {
                    return ((bool)(this[this.tableFields.bClearRefIdColumn]));
                }
                set {
                    this[this.tableFields.bClearRefIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bClearPackageDimensions {
                get {
                    return ((bool)(this[this.tableFields.bClearPackageDimensionsColumn]));
                }
                set {
                    this[this.tableFields.bClearPackageDimensionsColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bCloseDAZzle {
                get {
                    return ((bool)(this[this.tableFields.bCloseDAZzleColumn]));
                }
                set {
                    this[this.tableFields.bCloseDAZzleColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bReadPause {
                get {
                    return ((bool)(this[this.tableFields.bReadPauseColumn]));
                }
                set {
                    this[this.tableFields.bReadPauseColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowPrintDialog {
                get {
                    return ((bool)(this[this.tableFields.bShowPrintDialogColumn]));
                }
                set {
                    this[this.tableFields.bShowPrintDialogColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bPrintCustomsForm {
                get {
                    return ((bool)(this[this.tableFields.bPrintCustomsFormColumn]));
                }
                set {
                    this[this.tableFields.bPrintCustomsFormColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bPrintCustomsFormApo {
                get {
                    return ((bool)(this[this.tableFields.bPrintCustomsFormApoColumn]));
                }
                set {
                    this[this.tableFields.bPrintCustomsFormApoColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bUse5orMoreCustomsLineLayoutForLessThan5lineMultiPageLabels {
                get {
                    return ((bool)(this[this.tableFields.bUse5orMoreCustomsLineLayoutForLessThan5lineMultiPageLabelsColumn]));
                }
                set {
                    this[this.tableFields.bUse5orMoreCustomsLineLayoutForLessThan5lineMultiPageLabelsColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsForm {
                get {
                    return ((string)(this[this.tableFields.CustomsFormColumn]));
                }
                set {
                    this[this.tableFields.CustomsFormColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsSignerName {
                get {
                    return ((string)(this[this.tableFields.CustomsSignerNameColumn]));
                }
                set {
                    this[this.tableFields.CustomsSignerNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DefaultLayout {
                get {
                    return ((string)(this[this.tableFields.DefaultLayoutColumn]));
                }
                set {
                    this[this.tableFields.DefaultLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NoneLayout {
                get {
                    return ((string)(this[this.tableFields.NoneLayoutColumn]));
                }
                set {
                    this[this.tableFields.NoneLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReplyLayout {
                get {
                    return ((string)(this[this.tableFields.ReplyLayoutColumn]));
                }
                set {
                    this[this.tableFields.ReplyLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FirstClassLayout {
                get {
                    return ((string)(this[this.tableFields.FirstClassLayoutColumn]));
                }
                set {
                    this[this.tableFields.FirstClassLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FirstClassEnvLayout {
                get {
                    return ((string)(this[this.tableFields.FirstClassEnvLayoutColumn]));
                }
                set {
                    this[this.tableFields.FirstClassEnvLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PriorityLayout {
                get {
                    return ((string)(this[this.tableFields.PriorityLayoutColumn]));
                }
                set {
                    this[this.tableFields.PriorityLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ParcelPostLayout {
                get {
                    return ((string)(this[this.tableFields.ParcelPostLayoutColumn]));
                }
                set {
                    this[this.tableFields.ParcelPostLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MediaMailLayout {
                get {
                    return ((string)(this[this.tableFields.MediaMailLayoutColumn]));
                }
                set {
                    this[this.tableFields.MediaMailLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BoundPrintedLayout {
                get {
                    return ((string)(this[this.tableFields.BoundPrintedLayoutColumn]));
                }
                set {
                    this[this.tableFields.BoundPrintedLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LibraryMailLayout {
                get {
                    return ((string)(this[this.tableFields.LibraryMailLayoutColumn]));
                }
                set {
                    this[this.tableFields.LibraryMailLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ExpressLayout {
                get {
                    return ((string)(this[this.tableFields.ExpressLayoutColumn]));
                }
                set {
                    this[this.tableFields.ExpressLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HfpuLayout {
                get {
                    return ((string)(this[this.tableFields.HfpuLayoutColumn]));
                }
                set {
                    this[this.tableFields.HfpuLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HfpuExpressMailLayout {
                get {
                    return ((string)(this[this.tableFields.HfpuExpressMailLayoutColumn]));
                }
                set {
                    this[this.tableFields.HfpuExpressMailLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OpenAndDistributeLayout {
                get {
                    return ((string)(this[this.tableFields.OpenAndDistributeLayoutColumn]));
                }
                set {
                    this[this.tableFields.OpenAndDistributeLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ApoFpoLayout {
                get {
                    return ((string)(this[this.tableFields.ApoFpoLayoutColumn]));
                }
                set {
                    this[this.tableFields.ApoFpoLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ApoFpoFiveOrLessCustomsLayout {
                get {
                    return ((string)(this[this.tableFields.ApoFpoFiveOrLessCustomsLayoutColumn]));
                }
                set {
                    this[this.tableFields.ApoFpoFiveOrLessCustomsLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ApoFpoMoreThanFiveCustomsLayout {
                get {
                    return ((string)(this[this.tableFields.ApoFpoMoreThanFiveCustomsLayoutColumn]));
                }
                set {
                    this[this.tableFields.ApoFpoMoreThanFiveCustomsLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CriticalMailLetterLayout {
                get {
                    return ((string)(this[this.tableFields.CriticalMailLetterLayoutColumn]));
                }
                set {
                    this[this.tableFields.CriticalMailLetterLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CriticalMailFlatLayout {
                get {
                    return ((string)(this[this.tableFields.CriticalMailFlatLayoutColumn]));
                }
                set {
                    this[this.tableFields.CriticalMailFlatLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IntlDefaultLayout {
                get {
                    return ((string)(this[this.tableFields.IntlDefaultLayoutColumn]));
                }
                set {
                    this[this.tableFields.IntlDefaultLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IntlGXGLayout {
                get {
                    return ((string)(this[this.tableFields.IntlGXGLayoutColumn]));
                }
                set {
                    this[this.tableFields.IntlGXGLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IntlGEMLayout {
                get {
                    return ((string)(this[this.tableFields.IntlGEMLayoutColumn]));
                }
                set {
                    this[this.tableFields.IntlGEMLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IntlGPMsmallLayout {
                get {
                    return ((string)(this[this.tableFields.IntlGPMsmallLayoutColumn]));
                }
                set {
                    this[this.tableFields.IntlGPMsmallLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IntlGPMLayout {
                get {
                    return ((string)(this[this.tableFields.IntlGPMLayoutColumn]));
                }
                set {
                    this[this.tableFields.IntlGPMLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IntlAirLetterLayout {
                get {
                    return ((string)(this[this.tableFields.IntlAirLetterLayoutColumn]));
                }
                set {
                    this[this.tableFields.IntlAirLetterLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IntlLetterLayout {
                get {
                    return ((string)(this[this.tableFields.IntlLetterLayoutColumn]));
                }
                set {
                    this[this.tableFields.IntlLetterLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IntlAirParcelLayout {
                get {
                    return ((string)(this[this.tableFields.IntlAirParcelLayoutColumn]));
                }
                set {
                    this[this.tableFields.IntlAirParcelLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IntlParcelLayout {
                get {
                    return ((string)(this[this.tableFields.IntlParcelLayoutColumn]));
                }
                set {
                    this[this.tableFields.IntlParcelLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IntlMBagLayout {
                get {
                    return ((string)(this[this.tableFields.IntlMBagLayoutColumn]));
                }
                set {
                    this[this.tableFields.IntlMBagLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FirstClassIntlLayout {
                get {
                    return ((string)(this[this.tableFields.FirstClassIntlLayoutColumn]));
                }
                set {
                    this[this.tableFields.FirstClassIntlLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FirstClassIntlEnvLayout {
                get {
                    return ((string)(this[this.tableFields.FirstClassIntlEnvLayoutColumn]));
                }
                set {
                    this[this.tableFields.FirstClassIntlEnvLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FirstClassIntlNoCustomsLayout {
                get {
                    return ((string)(this[this.tableFields.FirstClassIntlNoCustomsLayoutColumn]));
                }
                set {
                    this[this.tableFields.FirstClassIntlNoCustomsLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PriorityMailIntlLayout {
                get {
                    return ((string)(this[this.tableFields.PriorityMailIntlLayoutColumn]));
                }
                set {
                    this[this.tableFields.PriorityMailIntlLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PriorityMailIntlFlatRateEnvelopeLayout {
                get {
                    return ((string)(this[this.tableFields.PriorityMailIntlFlatRateEnvelopeLayoutColumn]));
                }
                set {
                    this[this.tableFields.PriorityMailIntlFlatRateEnvelopeLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PMIFREnvFCMI400Layout {
                get {
                    try {
                        return ((string)(this[this.tableFields.PMIFREnvFCMI400LayoutColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PMIFREnvFCMI400Layout\' in table \'Fields\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFields.PMIFREnvFCMI400LayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ExpressMailIntlLayout {
                get {
                    return ((string)(this[this.tableFields.ExpressMailIntlLayoutColumn]));
                }
                set {
                    this[this.tableFields.ExpressMailIntlLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ExpressMailIntlLessThanFiveCustomsLayout {
                get {
                    return ((string)(this[this.tableFields.ExpressMailIntlLessThanFiveCustomsLayoutColumn]));
                }
                set {
                    this[this.tableFields.ExpressMailIntlLessThanFiveCustomsLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IntlFiveOrLessCustomsLayout {
                get {
                    return ((string)(this[this.tableFields.IntlFiveOrLessCustomsLayoutColumn]));
                }
                set {
                    this[this.tableFields.IntlFiveOrLessCustomsLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IntlMoreThanFiveCustomsLayout {
                get {
                    return ((string)(this[this.tableFields.IntlMoreThanFiveCustomsLayoutColumn]));
                }
                set {
                    this[this.tableFields.IntlMoreThanFiveCustomsLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bLayoutsTransitionedToDAZzle_11_5 {
                get {
                    return ((bool)(this[this.tableFields.bLayoutsTransitionedToDAZzle_11_5Column]));
                }
                set {
                    this[this.tableFields.bLayoutsTransitionedToDAZzle_11_5Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string StaticDescription {
                get {
                    return ((string)(this[this.tableFields.StaticDescriptionColumn]));
                }
                set {
                    this[this.tableFields.StaticDescriptionColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string StaticRubberStamp1 {
                get {
                    return ((string)(this[this.tableFields.StaticRubberStamp1Column]));
                }
                set {
                    this[this.tableFields.StaticRubberStamp1Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string StaticRubberStamp2 {
                get {
                    return ((string)(this[this.tableFields.StaticRubberStamp2Column]));
                }
                set {
                    this[this.tableFields.StaticRubberStamp2Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string StaticRubberStamp3 {
                get {
                    return ((string)(this[this.tableFields.StaticRubberStamp3Column]));
                }
                set {
                    this[this.tableFields.StaticRubberStamp3Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string StaticRubberStamp4 {
                get {
                    return ((string)(this[this.tableFields.StaticRubberStamp4Column]));
                }
                set {
                    this[this.tableFields.StaticRubberStamp4Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string StaticRubberStamp5 {
                get {
                    return ((string)(this[this.tableFields.StaticRubberStamp5Column]));
                }
                set {
                    this[this.tableFields.StaticRubberStamp5Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PostmarkDateFormat {
                get {
                    return ((string)(this[this.tableFields.PostmarkDateFormatColumn]));
                }
                set {
                    this[this.tableFields.PostmarkDateFormatColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TransactionDateFormat {
                get {
                    return ((string)(this[this.tableFields.TransactionDateFormatColumn]));
                }
                set {
                    this[this.tableFields.TransactionDateFormatColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bMomReadDcSc {
                get {
                    return ((bool)(this[this.tableFields.bMomReadDcScColumn]));
                }
                set {
                    this[this.tableFields.bMomReadDcScColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SwitchFirstClassToMedia {
                get {
                    return ((string)(this[this.tableFields.SwitchFirstClassToMediaColumn]));
                }
                set {
                    this[this.tableFields.SwitchFirstClassToMediaColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SwitchMediaToFirstClass {
                get {
                    return ((string)(this[this.tableFields.SwitchMediaToFirstClassColumn]));
                }
                set {
                    this[this.tableFields.SwitchMediaToFirstClassColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SwitchFirstClassToPriority {
                get {
                    return ((string)(this[this.tableFields.SwitchFirstClassToPriorityColumn]));
                }
                set {
                    this[this.tableFields.SwitchFirstClassToPriorityColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SwitchPriorityToFirstClass {
                get {
                    return ((string)(this[this.tableFields.SwitchPriorityToFirstClassColumn]));
                }
                set {
                    this[this.tableFields.SwitchPriorityToFirstClassColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OrderLookupShipmentDataPlugin {
                get {
                    return ((string)(this[this.tableFields.OrderLookupShipmentDataPluginColumn]));
                }
                set {
                    this[this.tableFields.OrderLookupShipmentDataPluginColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BatchPrintShipmentDataPlugin {
                get {
                    return ((string)(this[this.tableFields.BatchPrintShipmentDataPluginColumn]));
                }
                set {
                    this[this.tableFields.BatchPrintShipmentDataPluginColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PostBackShipmentDataPlugin {
                get {
                    return ((string)(this[this.tableFields.PostBackShipmentDataPluginColumn]));
                }
                set {
                    this[this.tableFields.PostBackShipmentDataPluginColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OrderLookupPluginDataConnectionName {
                get {
                    return ((string)(this[this.tableFields.OrderLookupPluginDataConnectionNameColumn]));
                }
                set {
                    this[this.tableFields.OrderLookupPluginDataConnectionNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BatchPrintPluginDataConnectionName {
                get {
                    return ((string)(this[this.tableFields.BatchPrintPluginDataConnectionNameColumn]));
                }
                set {
                    this[this.tableFields.BatchPrintPluginDataConnectionNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PostBackPluginDataConnectionName {
                get {
                    return ((string)(this[this.tableFields.PostBackPluginDataConnectionNameColumn]));
                }
                set {
                    this[this.tableFields.PostBackPluginDataConnectionNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OrderLookupPluginDataConnectionID {
                get {
                    return ((string)(this[this.tableFields.OrderLookupPluginDataConnectionIDColumn]));
                }
                set {
                    this[this.tableFields.OrderLookupPluginDataConnectionIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BatchPrintPluginDataConnectionID {
                get {
                    return ((string)(this[this.tableFields.BatchPrintPluginDataConnectionIDColumn]));
                }
                set {
                    this[this.tableFields.BatchPrintPluginDataConnectionIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PostBackPluginDataConnectionID {
                get {
                    return ((string)(this[this.tableFields.PostBackPluginDataConnectionIDColumn]));
                }
                set {
                    this[this.tableFields.PostBackPluginDataConnectionIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HttpProxy {
                get {
                    return ((string)(this[this.tableFields.HttpProxyColumn]));
                }
                set {
                    this[this.tableFields.HttpProxyColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HttpProxyPort {
                get {
                    return ((string)(this[this.tableFields.HttpProxyPortColumn]));
                }
                set {
                    this[this.tableFields.HttpProxyPortColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HttpProxyUser {
                get {
                    return ((string)(this[this.tableFields.HttpProxyUserColumn]));
                }
                set {
                    this[this.tableFields.HttpProxyUserColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HttpProxyPassword {
                get {
                    return ((string)(this[this.tableFields.HttpProxyPasswordColumn]));
                }
                set {
                    this[this.tableFields.HttpProxyPasswordColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SourceDSN {
                get {
                    return ((string)(this[this.tableFields.SourceDSNColumn]));
                }
                set {
                    this[this.tableFields.SourceDSNColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OrderLookupDataSourceType {
                get {
                    return ((string)(this[this.tableFields.OrderLookupDataSourceTypeColumn]));
                }
                set {
                    this[this.tableFields.OrderLookupDataSourceTypeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BatchPrintDSN {
                get {
                    return ((string)(this[this.tableFields.BatchPrintDSNColumn]));
                }
                set {
                    this[this.tableFields.BatchPrintDSNColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BatchPrintDataSourceType {
                get {
                    return ((string)(this[this.tableFields.BatchPrintDataSourceTypeColumn]));
                }
                set {
                    this[this.tableFields.BatchPrintDataSourceTypeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PostBackDSN {
                get {
                    return ((string)(this[this.tableFields.PostBackDSNColumn]));
                }
                set {
                    this[this.tableFields.PostBackDSNColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PostBackDataSourceType {
                get {
                    return ((string)(this[this.tableFields.PostBackDataSourceTypeColumn]));
                }
                set {
                    this[this.tableFields.PostBackDataSourceTypeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsDSN {
                get {
                    try {
                        return ((string)(this[this.tableFields.CustomsDSNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomsDSN\' in table \'Fields\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFields.CustomsDSNColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MailClass {
                get {
                    return ((string)(this[this.tableFields.MailClassColumn]));
                }
                set {
                    this[this.tableFields.MailClassColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LastDomesticMailClass {
                get {
                    return ((string)(this[this.tableFields.LastDomesticMailClassColumn]));
                }
                set {
                    this[this.tableFields.LastDomesticMailClassColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LastDomesticTracking {
                get {
                    return ((string)(this[this.tableFields.LastDomesticTrackingColumn]));
                }
                set {
                    this[this.tableFields.LastDomesticTrackingColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LastIntlMailClass {
                get {
                    return ((string)(this[this.tableFields.LastIntlMailClassColumn]));
                }
                set {
                    this[this.tableFields.LastIntlMailClassColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LastIntlTracking {
                get {
                    return ((string)(this[this.tableFields.LastIntlTrackingColumn]));
                }
                set {
                    this[this.tableFields.LastIntlTrackingColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LastConsolidatorMailClass {
                get {
                    return ((string)(this[this.tableFields.LastConsolidatorMailClassColumn]));
                }
                set {
                    this[this.tableFields.LastConsolidatorMailClassColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LastInternationalConsolidatorMailClass {
                get {
                    return ((string)(this[this.tableFields.LastInternationalConsolidatorMailClassColumn]));
                }
                set {
                    this[this.tableFields.LastInternationalConsolidatorMailClassColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LastError {
                get {
                    return ((string)(this[this.tableFields.LastErrorColumn]));
                }
                set {
                    this[this.tableFields.LastErrorColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Pounds {
                get {
                    return ((string)(this[this.tableFields.PoundsColumn]));
                }
                set {
                    this[this.tableFields.PoundsColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Ounces {
                get {
                    return ((string)(this[this.tableFields.OuncesColumn]));
                }
                set {
                    this[this.tableFields.OuncesColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShippingListVisible {
                get {
                    return ((bool)(this[this.tableFields.bShippingListVisibleColumn]));
                }
                set {
                    this[this.tableFields.bShippingListVisibleColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MailpieceHeight {
                get {
                    return ((string)(this[this.tableFields.MailpieceHeightColumn]));
                }
                set {
                    this[this.tableFields.MailpieceHeightColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MailpieceLength {
                get {
                    return ((string)(this[this.tableFields.MailpieceLengthColumn]));
                }
                set {
                    this[this.tableFields.MailpieceLengthColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MailpieceThickness {
                get {
                    return ((string)(this[this.tableFields.MailpieceThicknessColumn]));
                }
                set {
                    this[this.tableFields.MailpieceThicknessColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bStealthPostage {
                get {
                    return ((bool)(this[this.tableFields.bStealthPostageColumn]));
                }
                set {
                    this[this.tableFields.bStealthPostageColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bStealthPostageBatchPrint {
                get {
                    return ((bool)(this[this.tableFields.bStealthPostageBatchPrintColumn]));
                }
                set {
                    this[this.tableFields.bStealthPostageBatchPrintColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bSignatureWaiver {
                get {
                    return ((bool)(this[this.tableFields.bSignatureWaiverColumn]));
                }
                set {
                    this[this.tableFields.bSignatureWaiverColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bSignatureRequired {
                get {
                    return ((bool)(this[this.tableFields.bSignatureRequiredColumn]));
                }
                set {
                    this[this.tableFields.bSignatureRequiredColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bDeliverBy1030am {
                get {
                    return ((bool)(this[this.tableFields.bDeliverBy1030amColumn]));
                }
                set {
                    this[this.tableFields.bDeliverBy1030amColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bSaturdayDelivery {
                get {
                    return ((bool)(this[this.tableFields.bSaturdayDeliveryColumn]));
                }
                set {
                    this[this.tableFields.bSaturdayDeliveryColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bSundayDelivery {
                get {
                    return ((bool)(this[this.tableFields.bSundayDeliveryColumn]));
                }
                set {
                    this[this.tableFields.bSundayDeliveryColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bHolidayDelivery {
                get {
                    return ((bool)(this[this.tableFields.bHolidayDeliveryColumn]));
                }
                set {
                    this[this.tableFields.bHolidayDeliveryColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bNonMachinable {
                get {
                    return ((bool)(this[this.tableFields.bNonMachinableColumn]));
                }
                set {
                    this[this.tableFields.bNonMachinableColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bOversizeRate {
                get {
                    return ((bool)(this[this.tableFields.bOversizeRateColumn]));
                }
                set {
                    this[this.tableFields.bOversizeRateColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bBalloonRate {
                get {
                    return ((bool)(this[this.tableFields.bBalloonRateColumn]));
                }
                set {
                    this[this.tableFields.bBalloonRateColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bRegisteredMail {
                get {
                    return ((bool)(this[this.tableFields.bRegisteredMailColumn]));
                }
                set {
                    this[this.tableFields.bRegisteredMailColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bHoldForPickup {
                get {
                    return ((bool)(this[this.tableFields.bHoldForPickupColumn]));
                }
                set {
                    this[this.tableFields.bHoldForPickupColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bCertifiedMail {
                get {
                    return ((bool)(this[this.tableFields.bCertifiedMailColumn]));
                }
                set {
                    this[this.tableFields.bCertifiedMailColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bReturnReceipt {
                get {
                    return ((bool)(this[this.tableFields.bReturnReceiptColumn]));
                }
                set {
                    this[this.tableFields.bReturnReceiptColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bRestrictedDelivery {
                get {
                    return ((bool)(this[this.tableFields.bRestrictedDeliveryColumn]));
                }
                set {
                    this[this.tableFields.bRestrictedDeliveryColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bAdultSigRequired {
                get {
                    return ((bool)(this[this.tableFields.bAdultSigRequiredColumn]));
                }
                set {
                    this[this.tableFields.bAdultSigRequiredColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bAdultSigRestrictedDelivery {
                get {
                    return ((bool)(this[this.tableFields.bAdultSigRestrictedDeliveryColumn]));
                }
                set {
                    this[this.tableFields.bAdultSigRestrictedDeliveryColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Tracking {
                get {
                    return ((string)(this[this.tableFields.TrackingColumn]));
                }
                set {
                    this[this.tableFields.TrackingColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InsuranceAmount {
                get {
                    return ((string)(this[this.tableFields.InsuranceAmountColumn]));
                }
                set {
                    this[this.tableFields.InsuranceAmountColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bCOD {
                get {
                    return ((bool)(this[this.tableFields.bCODColumn]));
                }
                set {
                    this[this.tableFields.bCODColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CodAmount {
                get {
                    return ((string)(this[this.tableFields.CodAmountColumn]));
                }
                set {
                    this[this.tableFields.CodAmountColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bCODIncludeShipping {
                get {
                    return ((bool)(this[this.tableFields.bCODIncludeShippingColumn]));
                }
                set {
                    this[this.tableFields.bCODIncludeShippingColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bCODIncludeCODFee {
                get {
                    return ((bool)(this[this.tableFields.bCODIncludeCODFeeColumn]));
                }
                set {
                    this[this.tableFields.bCODIncludeCODFeeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bCODPrintEndorsement {
                get {
                    return ((bool)(this[this.tableFields.bCODPrintEndorsementColumn]));
                }
                set {
                    this[this.tableFields.bCODPrintEndorsementColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CODEndorsement {
                get {
                    return ((string)(this[this.tableFields.CODEndorsementColumn]));
                }
                set {
                    this[this.tableFields.CODEndorsementColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bCODPrintAmount {
                get {
                    return ((bool)(this[this.tableFields.bCODPrintAmountColumn]));
                }
                set {
                    this[this.tableFields.bCODPrintAmountColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bCODPrint4Pages {
                get {
                    return ((bool)(this[this.tableFields.bCODPrint4PagesColumn]));
                }
                set {
                    this[this.tableFields.bCODPrint4PagesColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bCODRemitPME {
                get {
                    return ((bool)(this[this.tableFields.bCODRemitPMEColumn]));
                }
                set {
                    this[this.tableFields.bCODRemitPMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string COD_USPSCA {
                get {
                    return ((string)(this[this.tableFields.COD_USPSCAColumn]));
                }
                set {
                    this[this.tableFields.COD_USPSCAColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bCODUseReturnAddress {
                get {
                    return ((bool)(this[this.tableFields.bCODUseReturnAddressColumn]));
                }
                set {
                    this[this.tableFields.bCODUseReturnAddressColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CODReturnName {
                get {
                    return ((string)(this[this.tableFields.CODReturnNameColumn]));
                }
                set {
                    this[this.tableFields.CODReturnNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CODReturnCompany {
                get {
                    return ((string)(this[this.tableFields.CODReturnCompanyColumn]));
                }
                set {
                    this[this.tableFields.CODReturnCompanyColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CODReturnAddress1 {
                get {
                    return ((string)(this[this.tableFields.CODReturnAddress1Column]));
                }
                set {
                    this[this.tableFields.CODReturnAddress1Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CODReturnAddress2 {
                get {
                    return ((string)(this[this.tableFields.CODReturnAddress2Column]));
                }
                set {
                    this[this.tableFields.CODReturnAddress2Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CODReturnCity {
                get {
                    return ((string)(this[this.tableFields.CODReturnCityColumn]));
                }
                set {
                    this[this.tableFields.CODReturnCityColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CODReturnState {
                get {
                    return ((string)(this[this.tableFields.CODReturnStateColumn]));
                }
                set {
                    this[this.tableFields.CODReturnStateColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CODReturnZIP {
                get {
                    return ((string)(this[this.tableFields.CODReturnZIPColumn]));
                }
                set {
                    this[this.tableFields.CODReturnZIPColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bOpenAndDistribute {
                get {
                    return ((bool)(this[this.tableFields.bOpenAndDistributeColumn]));
                }
                set {
                    this[this.tableFields.bOpenAndDistributeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OpenAndDistributeMailClassEnclosed {
                get {
                    return ((string)(this[this.tableFields.OpenAndDistributeMailClassEnclosedColumn]));
                }
                set {
                    this[this.tableFields.OpenAndDistributeMailClassEnclosedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OpenAndDistributeContainer {
                get {
                    return ((string)(this[this.tableFields.OpenAndDistributeContainerColumn]));
                }
                set {
                    this[this.tableFields.OpenAndDistributeContainerColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OpenAndDistributeMailpieceEnclosed {
                get {
                    return ((string)(this[this.tableFields.OpenAndDistributeMailpieceEnclosedColumn]));
                }
                set {
                    this[this.tableFields.OpenAndDistributeMailpieceEnclosedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool OpenAndDistributePromptWhenPrinting {
                get {
                    return ((bool)(this[this.tableFields.OpenAndDistributePromptWhenPrintingColumn]));
                }
                set {
                    this[this.tableFields.OpenAndDistributePromptWhenPrintingColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TitleBarText {
                get {
                    return ((string)(this[this.tableFields.TitleBarTextColumn]));
                }
                set {
                    this[this.tableFields.TitleBarTextColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bSwitchToDefaultMailClass {
                get {
                    return ((bool)(this[this.tableFields.bSwitchToDefaultMailClassColumn]));
                }
                set {
                    this[this.tableFields.bSwitchToDefaultMailClassColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DefaultMailClass {
                get {
                    return ((string)(this[this.tableFields.DefaultMailClassColumn]));
                }
                set {
                    this[this.tableFields.DefaultMailClassColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowBoundPrintedFlat {
                get {
                    return ((bool)(this[this.tableFields.bShowBoundPrintedFlatColumn]));
                }
                set {
                    this[this.tableFields.bShowBoundPrintedFlatColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowBoundPrintedParcel {
                get {
                    return ((bool)(this[this.tableFields.bShowBoundPrintedParcelColumn]));
                }
                set {
                    this[this.tableFields.bShowBoundPrintedParcelColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowExpressMail {
                get {
                    return ((bool)(this[this.tableFields.bShowExpressMailColumn]));
                }
                set {
                    this[this.tableFields.bShowExpressMailColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowExpressMailFlatRateEnvelope {
                get {
                    return ((bool)(this[this.tableFields.bShowExpressMailFlatRateEnvelopeColumn]));
                }
                set {
                    this[this.tableFields.bShowExpressMailFlatRateEnvelopeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowExpressMailLegalFlatRateEnvelope {
                get {
                    return ((bool)(this[this.tableFields.bShowExpressMailLegalFlatRateEnvelopeColumn]));
                }
                set {
                    this[this.tableFields.bShowExpressMailLegalFlatRateEnvelopeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowExpressMailGiftCardFlatRateEnvelope {
                get {
                    return ((bool)(this[this.tableFields.bShowExpressMailGiftCardFlatRateEnvelopeColumn]));
                }
                set {
                    this[this.tableFields.bShowExpressMailGiftCardFlatRateEnvelopeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowExpressMailWindowFlatRateEnvelope {
                get {
                    return ((bool)(this[this.tableFields.bShowExpressMailWindowFlatRateEnvelopeColumn]));
                }
                set {
                    this[this.tableFields.bShowExpressMailWindowFlatRateEnvelopeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowExpressMailCardboardFlatRateEnvelope {
                get {
                    return ((bool)(this[this.tableFields.bShowExpressMailCardboardFlatRateEnvelopeColumn]));
                }
                set {
                    this[this.tableFields.bShowExpressMailCardboardFlatRateEnvelopeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowExpressMailFlatRateBox {
                get {
                    return ((bool)(this[this.tableFields.bShowExpressMailFlatRateBoxColumn]));
                }
                set {
                    this[this.tableFields.bShowExpressMailFlatRateBoxColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowExpressMailIntl {
                get {
                    return ((bool)(this[this.tableFields.bShowExpressMailIntlColumn]));
                }
                set {
                    this[this.tableFields.bShowExpressMailIntlColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowExpressMailIntlFlatRateEnvelope {
                get {
                    return ((bool)(this[this.tableFields.bShowExpressMailIntlFlatRateEnvelopeColumn]));
                }
                set {
                    this[this.tableFields.bShowExpressMailIntlFlatRateEnvelopeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowExpressMailIntlLegalFlatRateEnvelope {
                get {
                    return ((bool)(this[this.tableFields.bShowExpressMailIntlLegalFlatRateEnvelopeColumn]));
                }
                set {
                    this[this.tableFields.bShowExpressMailIntlLegalFlatRateEnvelopeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowExpressMailIntlFlatRateBox {
                get {
                    return ((bool)(this[this.tableFields.bShowExpressMailIntlFlatRateBoxColumn]));
                }
                set {
                    this[this.tableFields.bShowExpressMailIntlFlatRateBoxColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowFirstClassFlat {
                get {
                    return ((bool)(this[this.tableFields.bShowFirstClassFlatColumn]));
                }
                set {
                    this[this.tableFields.bShowFirstClassFlatColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowFirstClassLetter {
                get {
                    return ((bool)(this[this.tableFields.bShowFirstClassLetterColumn]));
                }
                set {
                    this[this.tableFields.bShowFirstClassLetterColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowFirstClassPackage {
                get {
                    return ((bool)(this[this.tableFields.bShowFirstClassPackageColumn]));
                }
                set {
                    this[this.tableFields.bShowFirstClassPackageColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowFirstClassPackageRetail {
                get {
                    return ((bool)(this[this.tableFields.bShowFirstClassPackageRetailColumn]));
                }
                set {
                    this[this.tableFields.bShowFirstClassPackageRetailColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowFirstClassMailLetterIntl {
                get {
                    return ((bool)(this[this.tableFields.bShowFirstClassMailLetterIntlColumn]));
                }
                set {
                    this[this.tableFields.bShowFirstClassMailLetterIntlColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowFirstClassMailFlatIntl {
                get {
                    return ((bool)(this[this.tableFields.bShowFirstClassMailFlatIntlColumn]));
                }
                set {
                    this[this.tableFields.bShowFirstClassMailFlatIntlColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowFirstClassMailIntl {
                get {
                    return ((bool)(this[this.tableFields.bShowFirstClassMailIntlColumn]));
                }
                set {
                    this[this.tableFields.bShowFirstClassMailIntlColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowLibraryMail {
                get {
                    return ((bool)(this[this.tableFields.bShowLibraryMailColumn]));
                }
                set {
                    this[this.tableFields.bShowLibraryMailColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowMBagIntl {
                get {
                    return ((bool)(this[this.tableFields.bShowMBagIntlColumn]));
                }
                set {
                    this[this.tableFields.bShowMBagIntlColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowGXG {
                get {
                    return ((bool)(this[this.tableFields.bShowGXGColumn]));
                }
                set {
                    this[this.tableFields.bShowGXGColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowMediaMail {
                get {
                    return ((bool)(this[this.tableFields.bShowMediaMailColumn]));
                }
                set {
                    this[this.tableFields.bShowMediaMailColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowNoMailClass {
                get {
                    return ((bool)(this[this.tableFields.bShowNoMailClassColumn]));
                }
                set {
                    this[this.tableFields.bShowNoMailClassColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowNoMailClassIntl {
                get {
                    try {
                        return ((bool)(this[this.tableFields.bShowNoMailClassIntlColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'bShowNoMailClassIntl\' in table \'Fields\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFields.bShowNoMailClassIntlColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowParcelPost {
                get {
                    return ((bool)(this[this.tableFields.bShowParcelPostColumn]));
                }
                set {
                    this[this.tableFields.bShowParcelPostColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowParcelSelect {
                get {
                    return ((bool)(this[this.tableFields.bShowParcelSelectColumn]));
                }
                set {
                    this[this.tableFields.bShowParcelSelectColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowPriorityMail {
                get {
                    return ((bool)(this[this.tableFields.bShowPriorityMailColumn]));
                }
                set {
                    this[this.tableFields.bShowPriorityMailColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowPriorityMailFlatRateBox {
                get {
                    return ((bool)(this[this.tableFields.bShowPriorityMailFlatRateBoxColumn]));
                }
                set {
                    this[this.tableFields.bShowPriorityMailFlatRateBoxColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowPriorityMailSmallFlatRateBox {
                get {
                    return ((bool)(this[this.tableFields.bShowPriorityMailSmallFlatRateBoxColumn]));
                }
                set {
                    this[this.tableFields.bShowPriorityMailSmallFlatRateBoxColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowPriorityMailIntlSmallFlatRateBox {
                get {
                    return ((bool)(this[this.tableFields.bShowPriorityMailIntlSmallFlatRateBoxColumn]));
                }
                set {
                    this[this.tableFields.bShowPriorityMailIntlSmallFlatRateBoxColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowPriorityMailLargeFlatRateBox {
                get {
                    return ((bool)(this[this.tableFields.bShowPriorityMailLargeFlatRateBoxColumn]));
                }
                set {
                    this[this.tableFields.bShowPriorityMailLargeFlatRateBoxColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowPriorityMailLargeFlatRateBoardGameBox {
                get {
                    return ((bool)(this[this.tableFields.bShowPriorityMailLargeFlatRateBoardGameBoxColumn]));
                }
                set {
                    this[this.tableFields.bShowPriorityMailLargeFlatRateBoardGameBoxColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowPriorityMailIntlLargeFlatRateBox {
                get {
                    return ((bool)(this[this.tableFields.bShowPriorityMailIntlLargeFlatRateBoxColumn]));
                }
                set {
                    this[this.tableFields.bShowPriorityMailIntlLargeFlatRateBoxColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowPriorityMailIntlLargeFlatRateBoardGameBox {
                get {
                    return ((bool)(this[this.tableFields.bShowPriorityMailIntlLargeFlatRateBoardGameBoxColumn]));
                }
                set {
                    this[this.tableFields.bShowPriorityMailIntlLargeFlatRateBoardGameBoxColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowPriorityMailFlatRateEnvelope {
                get {
                    return ((bool)(this[this.tableFields.bShowPriorityMailFlatRateEnvelopeColumn]));
                }
                set {
                    this[this.tableFields.bShowPriorityMailFlatRateEnvelopeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowPriorityMailLegalFlatRateEnvelope {
                get {
                    return ((bool)(this[this.tableFields.bShowPriorityMailLegalFlatRateEnvelopeColumn]));
                }
                set {
                    this[this.tableFields.bShowPriorityMailLegalFlatRateEnvelopeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowPriorityMailFlatRatePaddedEnvelope {
                get {
                    return ((bool)(this[this.tableFields.bShowPriorityMailFlatRatePaddedEnvelopeColumn]));
                }
                set {
                    this[this.tableFields.bShowPriorityMailFlatRatePaddedEnvelopeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowPriorityMailGiftCardFlatRateEnvelope {
                get {
                    return ((bool)(this[this.tableFields.bShowPriorityMailGiftCardFlatRateEnvelopeColumn]));
                }
                set {
                    this[this.tableFields.bShowPriorityMailGiftCardFlatRateEnvelopeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowPriorityMailWindowFlatRateEnvelope {
                get {
                    return ((bool)(this[this.tableFields.bShowPriorityMailWindowFlatRateEnvelopeColumn]));
                }
                set {
                    this[this.tableFields.bShowPriorityMailWindowFlatRateEnvelopeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowPriorityMailCardboardFlatRateEnvelope {
                get {
                    return ((bool)(this[this.tableFields.bShowPriorityMailCardboardFlatRateEnvelopeColumn]));
                }
                set {
                    this[this.tableFields.bShowPriorityMailCardboardFlatRateEnvelopeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowPriorityMailFlatRateRegBoxA {
                get {
                    return ((bool)(this[this.tableFields.bShowPriorityMailFlatRateRegBoxAColumn]));
                }
                set {
                    this[this.tableFields.bShowPriorityMailFlatRateRegBoxAColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowPriorityMailFlatRateRegBoxB {
                get {
                    return ((bool)(this[this.tableFields.bShowPriorityMailFlatRateRegBoxBColumn]));
                }
                set {
                    this[this.tableFields.bShowPriorityMailFlatRateRegBoxBColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowCriticalMailLetter {
                get {
                    return ((bool)(this[this.tableFields.bShowCriticalMailLetterColumn]));
                }
                set {
                    this[this.tableFields.bShowCriticalMailLetterColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowCriticalMailFlat {
                get {
                    return ((bool)(this[this.tableFields.bShowCriticalMailFlatColumn]));
                }
                set {
                    this[this.tableFields.bShowCriticalMailFlatColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowPriorityMailIntl {
                get {
                    return ((bool)(this[this.tableFields.bShowPriorityMailIntlColumn]));
                }
                set {
                    this[this.tableFields.bShowPriorityMailIntlColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowPriorityMailIntlFlatRateBox {
                get {
                    return ((bool)(this[this.tableFields.bShowPriorityMailIntlFlatRateBoxColumn]));
                }
                set {
                    this[this.tableFields.bShowPriorityMailIntlFlatRateBoxColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowPriorityMailIntlFlatRateEnvelope {
                get {
                    return ((bool)(this[this.tableFields.bShowPriorityMailIntlFlatRateEnvelopeColumn]));
                }
                set {
                    this[this.tableFields.bShowPriorityMailIntlFlatRateEnvelopeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowPriorityMailIntlLegalFlatRateEnvelope {
                get {
                    return ((bool)(this[this.tableFields.bShowPriorityMailIntlLegalFlatRateEnvelopeColumn]));
                }
                set {
                    this[this.tableFields.bShowPriorityMailIntlLegalFlatRateEnvelopeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowPriorityMailIntlPaddedFlatRateEnvelope {
                get {
                    return ((bool)(this[this.tableFields.bShowPriorityMailIntlPaddedFlatRateEnvelopeColumn]));
                }
                set {
                    this[this.tableFields.bShowPriorityMailIntlPaddedFlatRateEnvelopeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowPriorityMailIntlFlatRateDvdBox {
                get {
                    return ((bool)(this[this.tableFields.bShowPriorityMailIntlFlatRateDvdBoxColumn]));
                }
                set {
                    this[this.tableFields.bShowPriorityMailIntlFlatRateDvdBoxColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowPriorityMailIntlLargeVideoBox {
                get {
                    return ((bool)(this[this.tableFields.bShowPriorityMailIntlLargeVideoBoxColumn]));
                }
                set {
                    this[this.tableFields.bShowPriorityMailIntlLargeVideoBoxColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowPriorityMailIntlRegionalRateBoxA {
                get {
                    return ((bool)(this[this.tableFields.bShowPriorityMailIntlRegionalRateBoxAColumn]));
                }
                set {
                    this[this.tableFields.bShowPriorityMailIntlRegionalRateBoxAColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowPriorityMailIntlRegionalRateBoxB {
                get {
                    return ((bool)(this[this.tableFields.bShowPriorityMailIntlRegionalRateBoxBColumn]));
                }
                set {
                    this[this.tableFields.bShowPriorityMailIntlRegionalRateBoxBColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PostBackWidth {
                get {
                    return ((string)(this[this.tableFields.PostBackWidthColumn]));
                }
                set {
                    this[this.tableFields.PostBackWidthColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PostBackHeight {
                get {
                    return ((string)(this[this.tableFields.PostBackHeightColumn]));
                }
                set {
                    this[this.tableFields.PostBackHeightColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PostBackSort {
                get {
                    return ((string)(this[this.tableFields.PostBackSortColumn]));
                }
                set {
                    this[this.tableFields.PostBackSortColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShippingListFormOpen {
                get {
                    return ((bool)(this[this.tableFields.bShippingListFormOpenColumn]));
                }
                set {
                    this[this.tableFields.bShippingListFormOpenColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MainTabIndex {
                get {
                    return ((int)(this[this.tableFields.MainTabIndexColumn]));
                }
                set {
                    this[this.tableFields.MainTabIndexColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string GroupCodeValue {
                get {
                    return ((string)(this[this.tableFields.GroupCodeValueColumn]));
                }
                set {
                    this[this.tableFields.GroupCodeValueColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RubberStamp10Value {
                get {
                    return ((string)(this[this.tableFields.RubberStamp10ValueColumn]));
                }
                set {
                    this[this.tableFields.RubberStamp10ValueColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RubberStamp9Value {
                get {
                    return ((string)(this[this.tableFields.RubberStamp9ValueColumn]));
                }
                set {
                    this[this.tableFields.RubberStamp9ValueColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RubberStamp8Value {
                get {
                    return ((string)(this[this.tableFields.RubberStamp8ValueColumn]));
                }
                set {
                    this[this.tableFields.RubberStamp8ValueColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RubberStamp7Value {
                get {
                    return ((string)(this[this.tableFields.RubberStamp7ValueColumn]));
                }
                set {
                    this[this.tableFields.RubberStamp7ValueColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RubberStamp6Value {
                get {
                    return ((string)(this[this.tableFields.RubberStamp6ValueColumn]));
                }
                set {
                    this[this.tableFields.RubberStamp6ValueColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RubberStamp5Value {
                get {
                    return ((string)(this[this.tableFields.RubberStamp5ValueColumn]));
                }
                set {
                    this[this.tableFields.RubberStamp5ValueColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RubberStamp4Value {
                get {
                    return ((string)(this[this.tableFields.RubberStamp4ValueColumn]));
                }
                set {
                    this[this.tableFields.RubberStamp4ValueColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RubberStamp3Value {
                get {
                    return ((string)(this[this.tableFields.RubberStamp3ValueColumn]));
                }
                set {
                    this[this.tableFields.RubberStamp3ValueColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RubberStamp2Value {
                get {
                    return ((string)(this[this.tableFields.RubberStamp2ValueColumn]));
                }
                set {
                    this[this.tableFields.RubberStamp2ValueColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RubberStamp1Value {
                get {
                    return ((string)(this[this.tableFields.RubberStamp1ValueColumn]));
                }
                set {
                    this[this.tableFields.RubberStamp1ValueColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DescriptionValue {
                get {
                    return ((string)(this[this.tableFields.DescriptionValueColumn]));
                }
                set {
                    this[this.tableFields.DescriptionValueColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DAZzleVistaCompliant {
                get {
                    return ((string)(this[this.tableFields.DAZzleVistaCompliantColumn]));
                }
                set {
                    this[this.tableFields.DAZzleVistaCompliantColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsAccountNumber {
                get {
                    return ((string)(this[this.tableFields.ElsAccountNumberColumn]));
                }
                set {
                    this[this.tableFields.ElsAccountNumberColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsPassPhrase {
                get {
                    return ((string)(this[this.tableFields.ElsPassPhraseColumn]));
                }
                set {
                    this[this.tableFields.ElsPassPhraseColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsUserLoginEmail {
                get {
                    return ((string)(this[this.tableFields.ElsUserLoginEmailColumn]));
                }
                set {
                    this[this.tableFields.ElsUserLoginEmailColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsUserLoginPassword {
                get {
                    return ((string)(this[this.tableFields.ElsUserLoginPasswordColumn]));
                }
                set {
                    this[this.tableFields.ElsUserLoginPasswordColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsAccountType {
                get {
                    return ((string)(this[this.tableFields.ElsAccountTypeColumn]));
                }
                set {
                    this[this.tableFields.ElsAccountTypeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsPartnerCustomerID {
                get {
                    return ((string)(this[this.tableFields.ElsPartnerCustomerIDColumn]));
                }
                set {
                    this[this.tableFields.ElsPartnerCustomerIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsCostCenter {
                get {
                    return ((string)(this[this.tableFields.ElsCostCenterColumn]));
                }
                set {
                    this[this.tableFields.ElsCostCenterColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsPrinterName {
                get {
                    return ((string)(this[this.tableFields.ElsPrinterNameColumn]));
                }
                set {
                    this[this.tableFields.ElsPrinterNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsSheetPrinterName {
                get {
                    return ((string)(this[this.tableFields.ElsSheetPrinterNameColumn]));
                }
                set {
                    this[this.tableFields.ElsSheetPrinterNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsImageFormat {
                get {
                    return ((string)(this[this.tableFields.ElsImageFormatColumn]));
                }
                set {
                    this[this.tableFields.ElsImageFormatColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsLabelSize {
                get {
                    return ((string)(this[this.tableFields.ElsLabelSizeColumn]));
                }
                set {
                    this[this.tableFields.ElsLabelSizeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsImageRotation {
                get {
                    return ((string)(this[this.tableFields.ElsImageRotationColumn]));
                }
                set {
                    this[this.tableFields.ElsImageRotationColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsFromName {
                get {
                    return ((string)(this[this.tableFields.ElsFromNameColumn]));
                }
                set {
                    this[this.tableFields.ElsFromNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsFromCompany {
                get {
                    return ((string)(this[this.tableFields.ElsFromCompanyColumn]));
                }
                set {
                    this[this.tableFields.ElsFromCompanyColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsReturnAddress1 {
                get {
                    return ((string)(this[this.tableFields.ElsReturnAddress1Column]));
                }
                set {
                    this[this.tableFields.ElsReturnAddress1Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsReturnAddress2 {
                get {
                    return ((string)(this[this.tableFields.ElsReturnAddress2Column]));
                }
                set {
                    this[this.tableFields.ElsReturnAddress2Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsReturnAddress3 {
                get {
                    return ((string)(this[this.tableFields.ElsReturnAddress3Column]));
                }
                set {
                    this[this.tableFields.ElsReturnAddress3Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsReturnAddress4 {
                get {
                    return ((string)(this[this.tableFields.ElsReturnAddress4Column]));
                }
                set {
                    this[this.tableFields.ElsReturnAddress4Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsFromCity {
                get {
                    return ((string)(this[this.tableFields.ElsFromCityColumn]));
                }
                set {
                    this[this.tableFields.ElsFromCityColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsFromState {
                get {
                    return ((string)(this[this.tableFields.ElsFromStateColumn]));
                }
                set {
                    this[this.tableFields.ElsFromStateColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsFromPostalCode {
                get {
                    return ((string)(this[this.tableFields.ElsFromPostalCodeColumn]));
                }
                set {
                    this[this.tableFields.ElsFromPostalCodeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsFromZIP4 {
                get {
                    return ((string)(this[this.tableFields.ElsFromZIP4Column]));
                }
                set {
                    this[this.tableFields.ElsFromZIP4Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsFromPhone {
                get {
                    return ((string)(this[this.tableFields.ElsFromPhoneColumn]));
                }
                set {
                    this[this.tableFields.ElsFromPhoneColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsFromEMail {
                get {
                    return ((string)(this[this.tableFields.ElsFromEMailColumn]));
                }
                set {
                    this[this.tableFields.ElsFromEMailColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsPOZipCode {
                get {
                    return ((string)(this[this.tableFields.ElsPOZipCodeColumn]));
                }
                set {
                    this[this.tableFields.ElsPOZipCodeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsReturnLabelAccountNumber {
                get {
                    return ((string)(this[this.tableFields.ElsReturnLabelAccountNumberColumn]));
                }
                set {
                    this[this.tableFields.ElsReturnLabelAccountNumberColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsReturnLabelPassPhrase {
                get {
                    return ((string)(this[this.tableFields.ElsReturnLabelPassPhraseColumn]));
                }
                set {
                    this[this.tableFields.ElsReturnLabelPassPhraseColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsReturnLabelUserLoginEmail {
                get {
                    return ((string)(this[this.tableFields.ElsReturnLabelUserLoginEmailColumn]));
                }
                set {
                    this[this.tableFields.ElsReturnLabelUserLoginEmailColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsReturnLabelUserLoginPassword {
                get {
                    return ((string)(this[this.tableFields.ElsReturnLabelUserLoginPasswordColumn]));
                }
                set {
                    this[this.tableFields.ElsReturnLabelUserLoginPasswordColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsReturnLabelAccountType {
                get {
                    return ((string)(this[this.tableFields.ElsReturnLabelAccountTypeColumn]));
                }
                set {
                    this[this.tableFields.ElsReturnLabelAccountTypeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsReturnLabelCustomerPartnerID {
                get {
                    return ((string)(this[this.tableFields.ElsReturnLabelCustomerPartnerIDColumn]));
                }
                set {
                    this[this.tableFields.ElsReturnLabelCustomerPartnerIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsReturnLabelCostCenter {
                get {
                    return ((string)(this[this.tableFields.ElsReturnLabelCostCenterColumn]));
                }
                set {
                    this[this.tableFields.ElsReturnLabelCostCenterColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsReturnLabelFromName {
                get {
                    return ((string)(this[this.tableFields.ElsReturnLabelFromNameColumn]));
                }
                set {
                    this[this.tableFields.ElsReturnLabelFromNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsReturnLabelFromCompany {
                get {
                    return ((string)(this[this.tableFields.ElsReturnLabelFromCompanyColumn]));
                }
                set {
                    this[this.tableFields.ElsReturnLabelFromCompanyColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsReturnLabelReturnAddress1 {
                get {
                    return ((string)(this[this.tableFields.ElsReturnLabelReturnAddress1Column]));
                }
                set {
                    this[this.tableFields.ElsReturnLabelReturnAddress1Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsReturnLabelReturnAddress2 {
                get {
                    return ((string)(this[this.tableFields.ElsReturnLabelReturnAddress2Column]));
                }
                set {
                    this[this.tableFields.ElsReturnLabelReturnAddress2Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsReturnLabelReturnAddress3 {
                get {
                    return ((string)(this[this.tableFields.ElsReturnLabelReturnAddress3Column]));
                }
                set {
                    this[this.tableFields.ElsReturnLabelReturnAddress3Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsReturnLabelReturnAddress4 {
                get {
                    return ((string)(this[this.tableFields.ElsReturnLabelReturnAddress4Column]));
                }
                set {
                    this[this.tableFields.ElsReturnLabelReturnAddress4Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsReturnLabelFromCity {
                get {
                    return ((string)(this[this.tableFields.ElsReturnLabelFromCityColumn]));
                }
                set {
                    this[this.tableFields.ElsReturnLabelFromCityColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsReturnLabelFromState {
                get {
                    return ((string)(this[this.tableFields.ElsReturnLabelFromStateColumn]));
                }
                set {
                    this[this.tableFields.ElsReturnLabelFromStateColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsReturnLabelFromPostalCode {
                get {
                    return ((string)(this[this.tableFields.ElsReturnLabelFromPostalCodeColumn]));
                }
                set {
                    this[this.tableFields.ElsReturnLabelFromPostalCodeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsReturnLabelFromZIP4 {
                get {
                    return ((string)(this[this.tableFields.ElsReturnLabelFromZIP4Column]));
                }
                set {
                    this[this.tableFields.ElsReturnLabelFromZIP4Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsReturnLabelFromPhone {
                get {
                    return ((string)(this[this.tableFields.ElsReturnLabelFromPhoneColumn]));
                }
                set {
                    this[this.tableFields.ElsReturnLabelFromPhoneColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsReturnLabelFromEMail {
                get {
                    return ((string)(this[this.tableFields.ElsReturnLabelFromEMailColumn]));
                }
                set {
                    this[this.tableFields.ElsReturnLabelFromEMailColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ElsReturnLabelPOZipCode {
                get {
                    return ((string)(this[this.tableFields.ElsReturnLabelPOZipCodeColumn]));
                }
                set {
                    this[this.tableFields.ElsReturnLabelPOZipCodeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ElsPrintAllCP72onSheetPrinter {
                get {
                    return ((bool)(this[this.tableFields.ElsPrintAllCP72onSheetPrinterColumn]));
                }
                set {
                    this[this.tableFields.ElsPrintAllCP72onSheetPrinterColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ElsUserEmailPasswordLogin {
                get {
                    return ((bool)(this[this.tableFields.ElsUserEmailPasswordLoginColumn]));
                }
                set {
                    this[this.tableFields.ElsUserEmailPasswordLoginColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ElsReturnLabelUserEmailPasswordLogin {
                get {
                    return ((bool)(this[this.tableFields.ElsReturnLabelUserEmailPasswordLoginColumn]));
                }
                set {
                    this[this.tableFields.ElsReturnLabelUserEmailPasswordLoginColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bLimitBatchPrintSize {
                get {
                    return ((bool)(this[this.tableFields.bLimitBatchPrintSizeColumn]));
                }
                set {
                    this[this.tableFields.bLimitBatchPrintSizeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AutoReplyLabelMailClass {
                get {
                    return ((string)(this[this.tableFields.AutoReplyLabelMailClassColumn]));
                }
                set {
                    this[this.tableFields.AutoReplyLabelMailClassColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int AutoReplyLabelWeightTenths {
                get {
                    return ((int)(this[this.tableFields.AutoReplyLabelWeightTenthsColumn]));
                }
                set {
                    this[this.tableFields.AutoReplyLabelWeightTenthsColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AutoReplyLabelTracking {
                get {
                    return ((string)(this[this.tableFields.AutoReplyLabelTrackingColumn]));
                }
                set {
                    this[this.tableFields.AutoReplyLabelTrackingColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AutoReplyLabelUseInsurance {
                get {
                    return ((bool)(this[this.tableFields.AutoReplyLabelUseInsuranceColumn]));
                }
                set {
                    this[this.tableFields.AutoReplyLabelUseInsuranceColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AutoReplyLabelInsurance {
                get {
                    return ((string)(this[this.tableFields.AutoReplyLabelInsuranceColumn]));
                }
                set {
                    this[this.tableFields.AutoReplyLabelInsuranceColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AutoReplyLabelValue {
                get {
                    return ((string)(this[this.tableFields.AutoReplyLabelValueColumn]));
                }
                set {
                    this[this.tableFields.AutoReplyLabelValueColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool MultipleLabelsDefaultToReturn {
                get {
                    return ((bool)(this[this.tableFields.MultipleLabelsDefaultToReturnColumn]));
                }
                set {
                    this[this.tableFields.MultipleLabelsDefaultToReturnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bUseParameterizedQuery {
                get {
                    return ((bool)(this[this.tableFields.bUseParameterizedQueryColumn]));
                }
                set {
                    this[this.tableFields.bUseParameterizedQueryColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bLockPreferences {
                get {
                    return ((bool)(this[this.tableFields.bLockPreferencesColumn]));
                }
                set {
                    this[this.tableFields.bLockPreferencesColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bSwitchFirstToLargeEnvelope {
                get {
                    return ((bool)(this[this.tableFields.bSwitchFirstToLargeEnvelopeColumn]));
                }
                set {
                    this[this.tableFields.bSwitchFirstToLargeEnvelopeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SwitchFirstClassToLrgEnv {
                get {
                    return ((string)(this[this.tableFields.SwitchFirstClassToLrgEnvColumn]));
                }
                set {
                    this[this.tableFields.SwitchFirstClassToLrgEnvColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bIncludePartnerID {
                get {
                    return ((bool)(this[this.tableFields.bIncludePartnerIDColumn]));
                }
                set {
                    this[this.tableFields.bIncludePartnerIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PartnerId {
                get {
                    try {
                        return ((string)(this[this.tableFields.PartnerIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PartnerId\' in table \'Fields\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFields.PartnerIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string GxgContainerType {
                get {
                    return ((string)(this[this.tableFields.GxgContainerTypeColumn]));
                }
                set {
                    this[this.tableFields.GxgContainerTypeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string GxgTaxID {
                get {
                    return ((string)(this[this.tableFields.GxgTaxIDColumn]));
                }
                set {
                    this[this.tableFields.GxgTaxIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowExpressMailFlatRatePaddedEnvelope {
                get {
                    try {
                        return ((bool)(this[this.tableFields.bShowExpressMailFlatRatePaddedEnvelopeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'bShowExpressMailFlatRatePaddedEnvelope\' in table \'Fields\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFields.bShowExpressMailFlatRatePaddedEnvelopeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowExpressMailIntlFlatRatePaddedEnvelope {
                get {
                    try {
                        return ((bool)(this[this.tableFields.bShowExpressMailIntlFlatRatePaddedEnvelopeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'bShowExpressMailIntlFlatRatePaddedEnvelope\' in table \'Fields\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFields.bShowExpressMailIntlFlatRatePaddedEnvelopeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bConsolidatorLabelMode {
                get {
                    return ((bool)(this[this.tableFields.bConsolidatorLabelModeColumn]));
                }
                set {
                    this[this.tableFields.bConsolidatorLabelModeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ConsolidatorLabelLayout {
                get {
                    return ((string)(this[this.tableFields.ConsolidatorLabelLayoutColumn]));
                }
                set {
                    this[this.tableFields.ConsolidatorLabelLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ConsolidatorLabelIntlSmallLayout {
                get {
                    return ((string)(this[this.tableFields.ConsolidatorLabelIntlSmallLayoutColumn]));
                }
                set {
                    this[this.tableFields.ConsolidatorLabelIntlSmallLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ConsolidatorLabelIntlLargeLayout {
                get {
                    return ((string)(this[this.tableFields.ConsolidatorLabelIntlLargeLayoutColumn]));
                }
                set {
                    this[this.tableFields.ConsolidatorLabelIntlLargeLayoutColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_DHLGMSMFIRSTCLASSPARCELS {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_DHLGMSMFIRSTCLASSPARCELSColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_DHLGMSMFIRSTCLASSPARCELSColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_DHLGMSMFIRSTCLASSPRODUCT {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_DHLGMSMFIRSTCLASSPRODUCTColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_DHLGMSMFIRSTCLASSPRODUCTColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_DHLGMSMPRIORITYMAIL {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_DHLGMSMPRIORITYMAILColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_DHLGMSMPRIORITYMAILColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_DHLGMSMPARCELPLUSGROUND {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_DHLGMSMPARCELPLUSGROUNDColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_DHLGMSMPARCELPLUSGROUNDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_DHLGMSMPARCELSGROUND {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_DHLGMSMPARCELSGROUNDColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_DHLGMSMPARCELSGROUNDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_DHLGMSMPARCELSGROUND_Irregular {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_DHLGMSMPARCELSGROUND_IrregularColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_DHLGMSMPARCELSGROUND_IrregularColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_DHLGMSMPARCELSEXPEDITED {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_DHLGMSMPARCELSEXPEDITEDColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_DHLGMSMPARCELSEXPEDITEDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_DHLGMSMPARCELSEXPEDITED_Irregular {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_DHLGMSMPARCELSEXPEDITED_IrregularColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_DHLGMSMPARCELSEXPEDITED_IrregularColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_DHLGMSMMEDIAMAILGROUND {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_DHLGMSMMEDIAMAILGROUNDColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_DHLGMSMMEDIAMAILGROUNDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_DHLGMSMCATALOGBPMGROUND {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_DHLGMSMCATALOGBPMGROUNDColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_DHLGMSMCATALOGBPMGROUNDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_DHLGMSMCATALOGBPMEXPEDITED {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_DHLGMSMCATALOGBPMEXPEDITEDColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_DHLGMSMCATALOGBPMEXPEDITEDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_DHLGMSMBPMGROUND {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_DHLGMSMBPMGROUNDColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_DHLGMSMBPMGROUNDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_DHLGMSMBPMEXPEDITED {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_DHLGMSMBPMEXPEDITEDColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_DHLGMSMBPMEXPEDITEDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_DHLGMSMPARCELPLUSEXPEDITED {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_DHLGMSMPARCELPLUSEXPEDITEDColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_DHLGMSMPARCELPLUSEXPEDITEDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_STANDARDMAILMARKETING {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_STANDARDMAILMARKETINGColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_STANDARDMAILMARKETINGColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_LIBRARYMAIL {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_LIBRARYMAILColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_LIBRARYMAILColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_MEDIAMAIL {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_MEDIAMAILColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_MEDIAMAILColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_BOUNDPRINTEDMATTER {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_BOUNDPRINTEDMATTERColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_BOUNDPRINTEDMATTERColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_PARCELSELECT {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_PARCELSELECTColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_PARCELSELECTColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bJalvaviaInitialConfigDone {
                get {
                    return ((bool)(this[this.tableFields.bJalvaviaInitialConfigDoneColumn]));
                }
                set {
                    this[this.tableFields.bJalvaviaInitialConfigDoneColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SCANformPrinter {
                get {
                    return ((string)(this[this.tableFields.SCANformPrinterColumn]));
                }
                set {
                    this[this.tableFields.SCANformPrinterColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_Intl1 {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_Intl1Column]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_Intl1Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_Intl2 {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_Intl2Column]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_Intl2Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_Intl3 {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_Intl3Column]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_Intl3Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_Intl4 {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_Intl4Column]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_Intl4Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_Intl5 {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_Intl5Column]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_Intl5Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_Intl6 {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_Intl6Column]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_Intl6Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_Intl7 {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_Intl7Column]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_Intl7Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_Intl8 {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_Intl8Column]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_Intl8Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_Intl9 {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_Intl9Column]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_Intl9Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_Intl10 {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_Intl10Column]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_Intl10Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_Intl11 {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_Intl11Column]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_Intl11Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_Intl12 {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_Intl12Column]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_Intl12Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_Intl13 {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_Intl13Column]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_Intl13Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_Intl14 {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_Intl14Column]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_Intl14Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_Intl15 {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_Intl15Column]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_Intl15Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_Intl16 {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_Intl16Column]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_Intl16Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_Intl {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_IntlColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_IntlColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_IPA {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_IPAColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_IPAColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_ISAL {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_ISALColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_ISALColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_FCMIPARCEL {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_FCMIPARCELColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_FCMIPARCELColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_FCMI {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_FCMIColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_FCMIColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_FCMILETTER {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_FCMILETTERColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_FCMILETTERColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_FCMIFLAT {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_FCMIFLATColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_FCMIFLATColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_PMIPARCEL {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_PMIPARCELColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_PMIPARCELColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_EMIPARCEL {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_EMIPARCELColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_EMIPARCELColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MultiItemOrderFormWidth {
                get {
                    return ((int)(this[this.tableFields.MultiItemOrderFormWidthColumn]));
                }
                set {
                    this[this.tableFields.MultiItemOrderFormWidthColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MultiItemOrderFormHeight {
                get {
                    return ((int)(this[this.tableFields.MultiItemOrderFormHeightColumn]));
                }
                set {
                    this[this.tableFields.MultiItemOrderFormHeightColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ServerEnvironment {
                get {
                    return ((string)(this[this.tableFields.ServerEnvironmentColumn]));
                }
                set {
                    this[this.tableFields.ServerEnvironmentColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_DHLGMSMMARKETINGPARCELGROUND {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_DHLGMSMMARKETINGPARCELGROUNDColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_DHLGMSMMARKETINGPARCELGROUNDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_DHLGMSMMARKETINGPARCELEXPEDITED {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_DHLGMSMMARKETINGPARCELEXPEDITEDColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_DHLGMSMMARKETINGPARCELEXPEDITEDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool UseScanBasedReturnService {
                get {
                    return ((bool)(this[this.tableFields.UseScanBasedReturnServiceColumn]));
                }
                set {
                    this[this.tableFields.UseScanBasedReturnServiceColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ScanBasedReturnServiceAutoOn {
                get {
                    return ((bool)(this[this.tableFields.ScanBasedReturnServiceAutoOnColumn]));
                }
                set {
                    this[this.tableFields.ScanBasedReturnServiceAutoOnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ReturnLabelsUseAlternateAddress {
                get {
                    return ((bool)(this[this.tableFields.ReturnLabelsUseAlternateAddressColumn]));
                }
                set {
                    this[this.tableFields.ReturnLabelsUseAlternateAddressColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DAZzleReturnLabelAddress {
                get {
                    return ((string)(this[this.tableFields.DAZzleReturnLabelAddressColumn]));
                }
                set {
                    this[this.tableFields.DAZzleReturnLabelAddressColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DAZzleReturnLabelCity {
                get {
                    return ((string)(this[this.tableFields.DAZzleReturnLabelCityColumn]));
                }
                set {
                    this[this.tableFields.DAZzleReturnLabelCityColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DAZzleReturnLabelState {
                get {
                    return ((string)(this[this.tableFields.DAZzleReturnLabelStateColumn]));
                }
                set {
                    this[this.tableFields.DAZzleReturnLabelStateColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DAZzleReturnLabelZipCode {
                get {
                    return ((string)(this[this.tableFields.DAZzleReturnLabelZipCodeColumn]));
                }
                set {
                    this[this.tableFields.DAZzleReturnLabelZipCodeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SpecialContentType {
                get {
                    return ((string)(this[this.tableFields.SpecialContentTypeColumn]));
                }
                set {
                    this[this.tableFields.SpecialContentTypeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowMetroPost {
                get {
                    return ((bool)(this[this.tableFields.bShowMetroPostColumn]));
                }
                set {
                    this[this.tableFields.bShowMetroPostColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bSpecialContents {
                get {
                    return ((bool)(this[this.tableFields.bSpecialContentsColumn]));
                }
                set {
                    this[this.tableFields.bSpecialContentsColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_CommercialePacket {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_CommercialePacketColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_CommercialePacketColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_DHLGM_BUSINESSPRIORITY {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_DHLGM_BUSINESSPRIORITYColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_DHLGM_BUSINESSPRIORITYColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_DHLGM_BUSINESSSTANDARD {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_DHLGM_BUSINESSSTANDARDColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_DHLGM_BUSINESSSTANDARDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_DHLGM_PACKETPRIORITY {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_DHLGM_PACKETPRIORITYColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_DHLGM_PACKETPRIORITYColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_DHLGM_PACKETSTANDARD {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_DHLGM_PACKETSTANDARDColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_DHLGM_PACKETSTANDARDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_DHLGM_PACKETIPA {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_DHLGM_PACKETIPAColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_DHLGM_PACKETIPAColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_DHLGM_PACKETISAL {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_DHLGM_PACKETISALColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_DHLGM_PACKETISALColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_DHLGM_PACKETPLUS {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_DHLGM_PACKETPLUSColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_DHLGM_PACKETPLUSColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_DHLGM_PARCELPRIORITY {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_DHLGM_PARCELPRIORITYColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_DHLGM_PARCELPRIORITYColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_DHLGM_PARCELDIRECTEXPRESSDDU {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_DHLGM_PARCELDIRECTEXPRESSDDUColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_DHLGM_PARCELDIRECTEXPRESSDDUColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_DHLGM_PARCELDIRECTEXPRESSDDP {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_DHLGM_PARCELDIRECTEXPRESSDDPColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_DHLGM_PARCELDIRECTEXPRESSDDPColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_DHLGM_PARCELDIRECTPRIORITYDDU {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_DHLGM_PARCELDIRECTPRIORITYDDUColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_DHLGM_PARCELDIRECTPRIORITYDDUColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_DHLGM_PARCELDIRECTPRIORITYDDP {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_DHLGM_PARCELDIRECTPRIORITYDDPColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_DHLGM_PARCELDIRECTPRIORITYDDPColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowConsolidator_DHLGM_PARCELSTANDARD {
                get {
                    return ((bool)(this[this.tableFields.bShowConsolidator_DHLGM_PARCELSTANDARDColumn]));
                }
                set {
                    this[this.tableFields.bShowConsolidator_DHLGM_PARCELSTANDARDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CanadaReturnPdfOption {
                get {
                    return ((string)(this[this.tableFields.CanadaReturnPdfOptionColumn]));
                }
                set {
                    this[this.tableFields.CanadaReturnPdfOptionColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CarrierPickupFirstName {
                get {
                    try {
                        return ((string)(this[this.tableFields.CarrierPickupFirstNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CarrierPickupFirstName\' in table \'Fields\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFields.CarrierPickupFirstNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CarrierPickupLastName {
                get {
                    try {
                        return ((string)(this[this.tableFields.CarrierPickupLastNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CarrierPickupLastName\' in table \'Fields\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFields.CarrierPickupLastNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CanadaReturnPdfDirectory {
                get {
                    return ((string)(this[this.tableFields.CanadaReturnPdfDirectoryColumn]));
                }
                set {
                    this[this.tableFields.CanadaReturnPdfDirectoryColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AddressBookID {
                get {
                    return ((string)(this[this.tableFields.AddressBookIDColumn]));
                }
                set {
                    this[this.tableFields.AddressBookIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CpmsAcctUserName {
                get {
                    return ((string)(this[this.tableFields.CpmsAcctUserNameColumn]));
                }
                set {
                    this[this.tableFields.CpmsAcctUserNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CpmsAcctPassword {
                get {
                    return ((string)(this[this.tableFields.CpmsAcctPasswordColumn]));
                }
                set {
                    this[this.tableFields.CpmsAcctPasswordColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CpmsAcctCRID {
                get {
                    return ((string)(this[this.tableFields.CpmsAcctCRIDColumn]));
                }
                set {
                    this[this.tableFields.CpmsAcctCRIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CpmsAcctPermit {
                get {
                    return ((string)(this[this.tableFields.CpmsAcctPermitColumn]));
                }
                set {
                    this[this.tableFields.CpmsAcctPermitColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CpmsAcctReturnsPermit {
                get {
                    return ((string)(this[this.tableFields.CpmsAcctReturnsPermitColumn]));
                }
                set {
                    this[this.tableFields.CpmsAcctReturnsPermitColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CpmsAcctMID {
                get {
                    return ((string)(this[this.tableFields.CpmsAcctMIDColumn]));
                }
                set {
                    this[this.tableFields.CpmsAcctMIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool CpmsAddedIntlMailClasses {
                get {
                    return ((bool)(this[this.tableFields.CpmsAddedIntlMailClassesColumn]));
                }
                set {
                    this[this.tableFields.CpmsAddedIntlMailClassesColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowEGS {
                get {
                    try {
                        return ((bool)(this[this.tableFields.bShowEGSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'bShowEGS\' in table \'Fields\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFields.bShowEGSColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HazMatDescription {
                get {
                    return ((string)(this[this.tableFields.HazMatDescriptionColumn]));
                }
                set {
                    this[this.tableFields.HazMatDescriptionColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HazMatPhone {
                get {
                    return ((string)(this[this.tableFields.HazMatPhoneColumn]));
                }
                set {
                    this[this.tableFields.HazMatPhoneColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bConsolidatorMixedMode {
                get {
                    return ((bool)(this[this.tableFields.bConsolidatorMixedModeColumn]));
                }
                set {
                    this[this.tableFields.bConsolidatorMixedModeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowGPE {
                get {
                    try {
                        return ((bool)(this[this.tableFields.bShowGPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'bShowGPE\' in table \'Fields\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFields.bShowGPEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowGPP {
                get {
                    try {
                        return ((bool)(this[this.tableFields.bShowGPPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'bShowGPP\' in table \'Fields\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFields.bShowGPPColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowGPEFlat {
                get {
                    try {
                        return ((bool)(this[this.tableFields.bShowGPEFlatColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'bShowGPEFlat\' in table \'Fields\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFields.bShowGPEFlatColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowGPPFlatRateEnv {
                get {
                    try {
                        return ((bool)(this[this.tableFields.bShowGPPFlatRateEnvColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'bShowGPPFlatRateEnv\' in table \'Fields\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFields.bShowGPPFlatRateEnvColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowGPPFlatRateEnvLegal {
                get {
                    try {
                        return ((bool)(this[this.tableFields.bShowGPPFlatRateEnvLegalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'bShowGPPFlatRateEnvLegal\' in table \'Fields\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFields.bShowGPPFlatRateEnvLegalColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowGPPFlatRateEnvPadded {
                get {
                    try {
                        return ((bool)(this[this.tableFields.bShowGPPFlatRateEnvPaddedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'bShowGPPFlatRateEnvPadded\' in table \'Fields\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFields.bShowGPPFlatRateEnvPaddedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowGPPSmallFlatRateBox {
                get {
                    try {
                        return ((bool)(this[this.tableFields.bShowGPPSmallFlatRateBoxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'bShowGPPSmallFlatRateBox\' in table \'Fields\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFields.bShowGPPSmallFlatRateBoxColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowGPSSE {
                get {
                    try {
                        return ((bool)(this[this.tableFields.bShowGPSSEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'bShowGPSSE\' in table \'Fields\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFields.bShowGPSSEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowGPSSEFlat {
                get {
                    try {
                        return ((bool)(this[this.tableFields.bShowGPSSEFlatColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'bShowGPSSEFlat\' in table \'Fields\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFields.bShowGPSSEFlatColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowGPSSP {
                get {
                    try {
                        return ((bool)(this[this.tableFields.bShowGPSSPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'bShowGPSSP\' in table \'Fields\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFields.bShowGPSSPColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bShowEGSSS {
                get {
                    try {
                        return ((bool)(this[this.tableFields.bShowEGSSSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'bShowEGSSS\' in table \'Fields\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFields.bShowEGSSSColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bIrregularParcel {
                get {
                    return ((bool)(this[this.tableFields.bIrregularParcelColumn]));
                }
                set {
                    this[this.tableFields.bIrregularParcelColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bUseDefaultScanFormAddress {
                get {
                    return ((bool)(this[this.tableFields.bUseDefaultScanFormAddressColumn]));
                }
                set {
                    this[this.tableFields.bUseDefaultScanFormAddressColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ScanFormFromName {
                get {
                    return ((string)(this[this.tableFields.ScanFormFromNameColumn]));
                }
                set {
                    this[this.tableFields.ScanFormFromNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ScanFormFromCompany {
                get {
                    return ((string)(this[this.tableFields.ScanFormFromCompanyColumn]));
                }
                set {
                    this[this.tableFields.ScanFormFromCompanyColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ScanFormFromAddress {
                get {
                    return ((string)(this[this.tableFields.ScanFormFromAddressColumn]));
                }
                set {
                    this[this.tableFields.ScanFormFromAddressColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ScanFormFromCity {
                get {
                    return ((string)(this[this.tableFields.ScanFormFromCityColumn]));
                }
                set {
                    this[this.tableFields.ScanFormFromCityColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ScanFormFromState {
                get {
                    return ((string)(this[this.tableFields.ScanFormFromStateColumn]));
                }
                set {
                    this[this.tableFields.ScanFormFromStateColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ScanFormFromZip {
                get {
                    return ((string)(this[this.tableFields.ScanFormFromZipColumn]));
                }
                set {
                    this[this.tableFields.ScanFormFromZipColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool PayOnUseReturns {
                get {
                    return ((bool)(this[this.tableFields.PayOnUseReturnsColumn]));
                }
                set {
                    this[this.tableFields.PayOnUseReturnsColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ContainerLabelPrinter {
                get {
                    return ((string)(this[this.tableFields.ContainerLabelPrinterColumn]));
                }
                set {
                    this[this.tableFields.ContainerLabelPrinterColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ContainerLabelSize {
                get {
                    return ((string)(this[this.tableFields.ContainerLabelSizeColumn]));
                }
                set {
                    this[this.tableFields.ContainerLabelSizeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPMIFREnvFCMI400LayoutNull() {
                return this.IsNull(this.tableFields.PMIFREnvFCMI400LayoutColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPMIFREnvFCMI400LayoutNull() {
                this[this.tableFields.PMIFREnvFCMI400LayoutColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomsDSNNull() {
                return this.IsNull(this.tableFields.CustomsDSNColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomsDSNNull() {
                this[this.tableFields.CustomsDSNColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbShowNoMailClassIntlNull() {
                return this.IsNull(this.tableFields.bShowNoMailClassIntlColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbShowNoMailClassIntlNull() {
                this[this.tableFields.bShowNoMailClassIntlColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPartnerIdNull() {
                return this.IsNull(this.tableFields.PartnerIdColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPartnerIdNull() {
                this[this.tableFields.PartnerIdColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbShowExpressMailFlatRatePaddedEnvelopeNull() {
                return this.IsNull(this.tableFields.bShowExpressMailFlatRatePaddedEnvelopeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbShowExpressMailFlatRatePaddedEnvelopeNull() {
                this[this.tableFields.bShowExpressMailFlatRatePaddedEnvelopeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbShowExpressMailIntlFlatRatePaddedEnvelopeNull() {
                return this.IsNull(this.tableFields.bShowExpressMailIntlFlatRatePaddedEnvelopeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbShowExpressMailIntlFlatRatePaddedEnvelopeNull() {
                this[this.tableFields.bShowExpressMailIntlFlatRatePaddedEnvelopeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCarrierPickupFirstNameNull() {
                return this.IsNull(this.tableFields.CarrierPickupFirstNameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCarrierPickupFirstNameNull() {
                this[this.tableFields.CarrierPickupFirstNameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCarrierPickupLastNameNull() {
                return this.IsNull(this.tableFields.CarrierPickupLastNameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCarrierPickupLastNameNull() {
                this[this.tableFields.CarrierPickupLastNameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbShowEGSNull() {
                return this.IsNull(this.tableFields.bShowEGSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbShowEGSNull() {
                this[this.tableFields.bShowEGSColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbShowGPENull() {
                return this.IsNull(this.tableFields.bShowGPEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbShowGPENull() {
                this[this.tableFields.bShowGPEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbShowGPPNull() {
                return this.IsNull(this.tableFields.bShowGPPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbShowGPPNull() {
                this[this.tableFields.bShowGPPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbShowGPEFlatNull() {
                return this.IsNull(this.tableFields.bShowGPEFlatColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbShowGPEFlatNull() {
                this[this.tableFields.bShowGPEFlatColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbShowGPPFlatRateEnvNull() {
                return this.IsNull(this.tableFields.bShowGPPFlatRateEnvColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbShowGPPFlatRateEnvNull() {
                this[this.tableFields.bShowGPPFlatRateEnvColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbShowGPPFlatRateEnvLegalNull() {
                return this.IsNull(this.tableFields.bShowGPPFlatRateEnvLegalColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbShowGPPFlatRateEnvLegalNull() {
                this[this.tableFields.bShowGPPFlatRateEnvLegalColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbShowGPPFlatRateEnvPaddedNull() {
                return this.IsNull(this.tableFields.bShowGPPFlatRateEnvPaddedColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbShowGPPFlatRateEnvPaddedNull() {
                this[this.tableFields.bShowGPPFlatRateEnvPaddedColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbShowGPPSmallFlatRateBoxNull() {
                return this.IsNull(this.tableFields.bShowGPPSmallFlatRateBoxColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbShowGPPSmallFlatRateBoxNull() {
                this[this.tableFields.bShowGPPSmallFlatRateBoxColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbShowGPSSENull() {
                return this.IsNull(this.tableFields.bShowGPSSEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbShowGPSSENull() {
                this[this.tableFields.bShowGPSSEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbShowGPSSEFlatNull() {
                return this.IsNull(this.tableFields.bShowGPSSEFlatColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbShowGPSSEFlatNull() {
                this[this.tableFields.bShowGPSSEFlatColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbShowGPSSPNull() {
                return this.IsNull(this.tableFields.bShowGPSSPColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbShowGPSSPNull() {
                this[this.tableFields.bShowGPSSPColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbShowEGSSSNull() {
                return this.IsNull(this.tableFields.bShowEGSSSColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbShowEGSSSNull() {
                this[this.tableFields.bShowEGSSSColumn] = global::System.Convert.DBNull;
            }
        }

        public class FieldsRowChangeEvent : global::System.EventArgs {

            private FieldsRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldsRowChangeEvent(FieldsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldsRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}

#pragma warning restore 1591
