
#pragma warning disable 1591

namespace Quatalix.Galaxy {

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute("Batch_Print_Grid_Options")]
    public partial class Batch_Print_Grid_Options : global::System.Data.DataSet {

        private FieldsDataTable tableFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Batch_Print_Grid_Options() {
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
            Batch_Print_Grid_Options cln = ((Batch_Print_Grid_Options)(base.Clone()));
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
            this.DataSetName = "Batch_Print_Grid_Options";
            this.Namespace = "http://tempuri.org/Batch_Print_Grid_Options.xsd";
            this.EnforceConstraints = true;
            this.tableFields = new FieldsDataTable();
            base.Tables.Add(this.tableFields);
        }

        public delegate void FieldsRowChangeEventHandler(object sender, FieldsRowChangeEvent e);

        [global::System.Serializable()]
        public partial class FieldsDataTable : global::System.Data.TypedTableBase<FieldsRow> {

            private global::System.Data.DataColumn columnShowPrintedColumn;

            private global::System.Data.DataColumn columnShowOrderNumberColumn;

            private global::System.Data.DataColumn columnShowReferenceID2Column;

            private global::System.Data.DataColumn columnShowReferenceID3Column;

            private global::System.Data.DataColumn columnShowReferenceID4Column;

            private global::System.Data.DataColumn columnShowMailClassColumn;

            private global::System.Data.DataColumn columnShowWeightColumn;

            private global::System.Data.DataColumn columnShowLargePackageColumn;

            private global::System.Data.DataColumn columnShowIrregularParcelColumn;

            private global::System.Data.DataColumn columnShowDimensionsColumns;

            private global::System.Data.DataColumn columnShowTrackingColumn;

            private global::System.Data.DataColumn columnShowInsuranceColumn;

            private global::System.Data.DataColumn columnShowCodColumn;

            private global::System.Data.DataColumn columnShowCertifiedColumn;

            private global::System.Data.DataColumn columnShowReturnReceiptColumn;

            private global::System.Data.DataColumn columnShowHoldForPickupColumn;

            private global::System.Data.DataColumn columnShowOpenAndDistributeColumn;

            private global::System.Data.DataColumn columnShowPostageColumn;

            private global::System.Data.DataColumn columnShowValueColumn;

            private global::System.Data.DataColumn columnShowDescriptionColumn;

            private global::System.Data.DataColumn columnShowDutiesPayerColumn;

            private global::System.Data.DataColumn columnShowRecipientTaxIDColumn;

            private global::System.Data.DataColumn columnShowNameColumn;

            private global::System.Data.DataColumn columnShowCompanyColumn;

            private global::System.Data.DataColumn columnShowAddress1Column;

            private global::System.Data.DataColumn columnShowAddress2Column;

            private global::System.Data.DataColumn columnShowAddress3Column;

            private global::System.Data.DataColumn columnShowAddress4Column;

            private global::System.Data.DataColumn columnShowCityColumn;

            private global::System.Data.DataColumn columnShowStateColumn;

            private global::System.Data.DataColumn columnShowPostalCodeColumn;

            private global::System.Data.DataColumn columnShowZip4Column;

            private global::System.Data.DataColumn columnShowCountryColumn;

            private global::System.Data.DataColumn columnShowPhoneColumn;

            private global::System.Data.DataColumn columnShowEmailColumn;

            private global::System.Data.DataColumn columnShowRubberStamp1Column;

            private global::System.Data.DataColumn columnShowRubberStamp2Column;

            private global::System.Data.DataColumn columnShowRubberStamp3Column;

            private global::System.Data.DataColumn columnShowRubberStamp4Column;

            private global::System.Data.DataColumn columnShowRubberStamp5Column;

            private global::System.Data.DataColumn columnShowRubberStamp6Column;

            private global::System.Data.DataColumn columnShowRubberStamp7Column;

            private global::System.Data.DataColumn columnShowRubberStamp8Column;

            private global::System.Data.DataColumn columnShowRubberStamp9Column;

            private global::System.Data.DataColumn columnShowRubberStamp10Column;

            private global::System.Data.DataColumn columnMailClassDefault;

            private global::System.Data.DataColumn columnMailClassIntlDefault;

            private global::System.Data.DataColumn columnMailClassConsolidatorDefault;

            private global::System.Data.DataColumn columnMailClassIntlConsolidatorDefault;

            private global::System.Data.DataColumn columnWeightDefault;

            private global::System.Data.DataColumn columnWeightIntlDefault;

            private global::System.Data.DataColumn columnTrackingDefault;

            private global::System.Data.DataColumn columnLengthDefault;

            private global::System.Data.DataColumn columnWidthDefault;

            private global::System.Data.DataColumn columnHeightDefault;

            private global::System.Data.DataColumn columnOpenAndDistributeDefault;

            private global::System.Data.DataColumn columnOpenAndDistributeContainerDefault;

            private global::System.Data.DataColumn columnOpenAndDistributeMailClassDefault;

            private global::System.Data.DataColumn columnOpenAndDistributeMailpieceDefault;

            public event FieldsRowChangeEventHandler FieldsRowChanging;

            public event FieldsRowChangeEventHandler FieldsRowChanged;

            public event FieldsRowChangeEventHandler FieldsRowDeleting;

            public event FieldsRowChangeEventHandler FieldsRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FieldsDataTable() {
                this.TableName = "Fields";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowPrintedColumnColumn {
                get {
                    return this.columnShowPrintedColumn;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowOrderNumberColumnColumn {
                get {
                    return this.columnShowOrderNumberColumn;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowReferenceID2ColumnColumn {
                get {
                    return this.columnShowReferenceID2Column;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowReferenceID3ColumnColumn {
                get {
                    return this.columnShowReferenceID3Column;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowReferenceID4ColumnColumn {
                get {
                    return this.columnShowReferenceID4Column;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowMailClassColumnColumn {
                get {
                    return this.columnShowMailClassColumn;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowWeightColumnColumn {
                get {
                    return this.columnShowWeightColumn;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowLargePackageColumnColumn {
                get {
                    return this.columnShowLargePackageColumn;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowIrregularParcelColumnColumn {
                get {
                    return this.columnShowIrregularParcelColumn;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowDimensionsColumnsColumn {
                get {
                    return this.columnShowDimensionsColumns;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowTrackingColumnColumn {
                get {
                    return this.columnShowTrackingColumn;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowInsuranceColumnColumn {
                get {
                    return this.columnShowInsuranceColumn;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowCodColumnColumn {
                get {
                    return this.columnShowCodColumn;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowCertifiedColumnColumn {
                get {
                    return this.columnShowCertifiedColumn;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowReturnReceiptColumnColumn {
                get {
                    return this.columnShowReturnReceiptColumn;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowHoldForPickupColumnColumn {
                get {
                    return this.columnShowHoldForPickupColumn;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowOpenAndDistributeColumnColumn {
                get {
                    return this.columnShowOpenAndDistributeColumn;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowPostageColumnColumn {
                get {
                    return this.columnShowPostageColumn;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowValueColumnColumn {
                get {
                    return this.columnShowValueColumn;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowDescriptionColumnColumn {
                get {
                    return this.columnShowDescriptionColumn;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowDutiesPayerColumnColumn {
                get {
                    return this.columnShowDutiesPayerColumn;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowRecipientTaxIDColumnColumn {
                get {
                    return this.columnShowRecipientTaxIDColumn;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowNameColumnColumn {
                get {
                    return this.columnShowNameColumn;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowCompanyColumnColumn {
                get {
                    return this.columnShowCompanyColumn;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowAddress1ColumnColumn {
                get {
                    return this.columnShowAddress1Column;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowAddress2ColumnColumn {
                get {
                    return this.columnShowAddress2Column;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowAddress3ColumnColumn {
                get {
                    return this.columnShowAddress3Column;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowAddress4ColumnColumn {
                get {
                    return this.columnShowAddress4Column;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowCityColumnColumn {
                get {
                    return this.columnShowCityColumn;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowStateColumnColumn {
                get {
                    return this.columnShowStateColumn;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowPostalCodeColumnColumn {
                get {
                    return this.columnShowPostalCodeColumn;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowZip4ColumnColumn {
                get {
                    return this.columnShowZip4Column;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowCountryColumnColumn {
                get {
                    return this.columnShowCountryColumn;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowPhoneColumnColumn {
                get {
                    return this.columnShowPhoneColumn;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowEmailColumnColumn {
                get {
                    return this.columnShowEmailColumn;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowRubberStamp1ColumnColumn {
                get {
                    return this.columnShowRubberStamp1Column;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowRubberStamp2ColumnColumn {
                get {
                    return this.columnShowRubberStamp2Column;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowRubberStamp3ColumnColumn {
                get {
                    return this.columnShowRubberStamp3Column;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowRubberStamp4ColumnColumn {
                get {
                    return this.columnShowRubberStamp4Column;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowRubberStamp5ColumnColumn {
                get {
                    return this.columnShowRubberStamp5Column;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowRubberStamp6ColumnColumn {
                get {
                    return this.columnShowRubberStamp6Column;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowRubberStamp7ColumnColumn {
                get {
                    return this.columnShowRubberStamp7Column;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowRubberStamp8ColumnColumn {
                get {
                    return this.columnShowRubberStamp8Column;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowRubberStamp9ColumnColumn {
                get {
                    return this.columnShowRubberStamp9Column;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowRubberStamp10ColumnColumn {
                get {
                    return this.columnShowRubberStamp10Column;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MailClassDefaultColumn {
                get {
                    return this.columnMailClassDefault;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MailClassIntlDefaultColumn {
                get {
                    return this.columnMailClassIntlDefault;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MailClassConsolidatorDefaultColumn {
                get {
                    return this.columnMailClassConsolidatorDefault;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MailClassIntlConsolidatorDefaultColumn {
                get {
                    return this.columnMailClassIntlConsolidatorDefault;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WeightDefaultColumn {
                get {
                    return this.columnWeightDefault;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WeightIntlDefaultColumn {
                get {
                    return this.columnWeightIntlDefault;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TrackingDefaultColumn {
                get {
                    return this.columnTrackingDefault;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LengthDefaultColumn {
                get {
                    return this.columnLengthDefault;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WidthDefaultColumn {
                get {
                    return this.columnWidthDefault;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HeightDefaultColumn {
                get {
                    return this.columnHeightDefault;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OpenAndDistributeDefaultColumn {
                get {
                    return this.columnOpenAndDistributeDefault;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OpenAndDistributeContainerDefaultColumn {
                get {
                    return this.columnOpenAndDistributeContainerDefault;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OpenAndDistributeMailClassDefaultColumn {
                get {
                    return this.columnOpenAndDistributeMailClassDefault;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OpenAndDistributeMailpieceDefaultColumn {
                get {
                    return this.columnOpenAndDistributeMailpieceDefault;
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
            internal void InitVars() {
                this.columnShowPrintedColumn = base.Columns["ShowPrintedColumn"];
                this.columnShowOrderNumberColumn = base.Columns["ShowOrderNumberColumn"];
                this.columnShowReferenceID2Column = base.Columns["ShowReferenceID2Column"];
                this.columnShowReferenceID3Column = base.Columns["ShowReferenceID3Column"];
                this.columnShowReferenceID4Column = base.Columns["ShowReferenceID4Column"];
                this.columnShowMailClassColumn = base.Columns["ShowMailClassColumn"];
                this.columnShowWeightColumn = base.Columns["ShowWeightColumn"];
                this.columnShowLargePackageColumn = base.Columns["ShowLargePackageColumn"];
                this.columnShowIrregularParcelColumn = base.Columns["ShowIrregularParcelColumn"];
                this.columnShowDimensionsColumns = base.Columns["ShowDimensionsColumns"];
                this.columnShowTrackingColumn = base.Columns["ShowTrackingColumn"];
                this.columnShowInsuranceColumn = base.Columns["ShowInsuranceColumn"];
                this.columnShowCodColumn = base.Columns["ShowCodColumn"];
                this.columnShowCertifiedColumn = base.Columns["ShowCertifiedColumn"];
                this.columnShowReturnReceiptColumn = base.Columns["ShowReturnReceiptColumn"];
                this.columnShowHoldForPickupColumn = base.Columns["ShowHoldForPickupColumn"];
                this.columnShowOpenAndDistributeColumn = base.Columns["ShowOpenAndDistributeColumn"];
                this.columnShowPostageColumn = base.Columns["ShowPostageColumn"];
                this.columnShowValueColumn = base.Columns["ShowValueColumn"];
                this.columnShowDescriptionColumn = base.Columns["ShowDescriptionColumn"];
                this.columnShowDutiesPayerColumn = base.Columns["ShowDutiesPayerColumn"];
                this.columnShowRecipientTaxIDColumn = base.Columns["ShowRecipientTaxIDColumn"];
                this.columnShowNameColumn = base.Columns["ShowNameColumn"];
                this.columnShowCompanyColumn = base.Columns["ShowCompanyColumn"];
                this.columnShowAddress1Column = base.Columns["ShowAddress1Column"];
                this.columnShowAddress2Column = base.Columns["ShowAddress2Column"];
                this.columnShowAddress3Column = base.Columns["ShowAddress3Column"];
                this.columnShowAddress4Column = base.Columns["ShowAddress4Column"];
                this.columnShowCityColumn = base.Columns["ShowCityColumn"];
                this.columnShowStateColumn = base.Columns["ShowStateColumn"];
                this.columnShowPostalCodeColumn = base.Columns["ShowPostalCodeColumn"];
                this.columnShowZip4Column = base.Columns["ShowZip4Column"];
                this.columnShowCountryColumn = base.Columns["ShowCountryColumn"];
                this.columnShowPhoneColumn = base.Columns["ShowPhoneColumn"];
                this.columnShowEmailColumn = base.Columns["ShowEmailColumn"];
                this.columnShowRubberStamp1Column = base.Columns["ShowRubberStamp1Column"];
                this.columnShowRubberStamp2Column = base.Columns["ShowRubberStamp2Column"];
                this.columnShowRubberStamp3Column = base.Columns["ShowRubberStamp3Column"];
                this.columnShowRubberStamp4Column = base.Columns["ShowRubberStamp4Column"];
                this.columnShowRubberStamp5Column = base.Columns["ShowRubberStamp5Column"];
                this.columnShowRubberStamp6Column = base.Columns["ShowRubberStamp6Column"];
                this.columnShowRubberStamp7Column = base.Columns["ShowRubberStamp7Column"];
                this.columnShowRubberStamp8Column = base.Columns["ShowRubberStamp8Column"];
                this.columnShowRubberStamp9Column = base.Columns["ShowRubberStamp9Column"];
                this.columnShowRubberStamp10Column = base.Columns["ShowRubberStamp10Column"];
                this.columnMailClassDefault = base.Columns["MailClassDefault"];
                this.columnMailClassIntlDefault = base.Columns["MailClassIntlDefault"];
                this.columnMailClassConsolidatorDefault = base.Columns["MailClassConsolidatorDefault"];
                this.columnMailClassIntlConsolidatorDefault = base.Columns["MailClassIntlConsolidatorDefault"];
                this.columnWeightDefault = base.Columns["WeightDefault"];
                this.columnWeightIntlDefault = base.Columns["WeightIntlDefault"];
                this.columnTrackingDefault = base.Columns["TrackingDefault"];
                this.columnLengthDefault = base.Columns["LengthDefault"];
                this.columnWidthDefault = base.Columns["WidthDefault"];
                this.columnHeightDefault = base.Columns["HeightDefault"];
                this.columnOpenAndDistributeDefault = base.Columns["OpenAndDistributeDefault"];
                this.columnOpenAndDistributeContainerDefault = base.Columns["OpenAndDistributeContainerDefault"];
                this.columnOpenAndDistributeMailClassDefault = base.Columns["OpenAndDistributeMailClassDefault"];
                this.columnOpenAndDistributeMailpieceDefault = base.Columns["OpenAndDistributeMailpieceDefault"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnShowPrintedColumn = new global::System.Data.DataColumn("ShowPrintedColumn", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowPrintedColumn);
                this.columnShowOrderNumberColumn = new global::System.Data.DataColumn("ShowOrderNumberColumn", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowOrderNumberColumn);
                this.columnShowReferenceID2Column = new global::System.Data.DataColumn("ShowReferenceID2Column", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowReferenceID2Column);
                this.columnShowReferenceID3Column = new global::System.Data.DataColumn("ShowReferenceID3Column", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowReferenceID3Column);
                this.columnShowReferenceID4Column = new global::System.Data.DataColumn("ShowReferenceID4Column", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowReferenceID4Column);
                this.columnShowMailClassColumn = new global::System.Data.DataColumn("ShowMailClassColumn", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowMailClassColumn);
                this.columnShowWeightColumn = new global::System.Data.DataColumn("ShowWeightColumn", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowWeightColumn);
                this.columnShowLargePackageColumn = new global::System.Data.DataColumn("ShowLargePackageColumn", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowLargePackageColumn);
                this.columnShowIrregularParcelColumn = new global::System.Data.DataColumn("ShowIrregularParcelColumn", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowIrregularParcelColumn);
                this.columnShowDimensionsColumns = new global::System.Data.DataColumn("ShowDimensionsColumns", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowDimensionsColumns);
                this.columnShowTrackingColumn = new global::System.Data.DataColumn("ShowTrackingColumn", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowTrackingColumn);
                this.columnShowInsuranceColumn = new global::System.Data.DataColumn("ShowInsuranceColumn", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowInsuranceColumn);
                this.columnShowCodColumn = new global::System.Data.DataColumn("ShowCodColumn", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowCodColumn);
                this.columnShowCertifiedColumn = new global::System.Data.DataColumn("ShowCertifiedColumn", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowCertifiedColumn);
                this.columnShowReturnReceiptColumn = new global::System.Data.DataColumn("ShowReturnReceiptColumn", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowReturnReceiptColumn);
                this.columnShowHoldForPickupColumn = new global::System.Data.DataColumn("ShowHoldForPickupColumn", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowHoldForPickupColumn);
                this.columnShowOpenAndDistributeColumn = new global::System.Data.DataColumn("ShowOpenAndDistributeColumn", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowOpenAndDistributeColumn);
                this.columnShowPostageColumn = new global::System.Data.DataColumn("ShowPostageColumn", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowPostageColumn);
                this.columnShowValueColumn = new global::System.Data.DataColumn("ShowValueColumn", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowValueColumn);
                this.columnShowDescriptionColumn = new global::System.Data.DataColumn("ShowDescriptionColumn", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowDescriptionColumn);
                this.columnShowDutiesPayerColumn = new global::System.Data.DataColumn("ShowDutiesPayerColumn", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowDutiesPayerColumn);
                this.columnShowRecipientTaxIDColumn = new global::System.Data.DataColumn("ShowRecipientTaxIDColumn", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowRecipientTaxIDColumn);
                this.columnShowNameColumn = new global::System.Data.DataColumn("ShowNameColumn", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowNameColumn);
                this.columnShowCompanyColumn = new global::System.Data.DataColumn("ShowCompanyColumn", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowCompanyColumn);
                this.columnShowAddress1Column = new global::System.Data.DataColumn("ShowAddress1Column", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowAddress1Column);
                this.columnShowAddress2Column = new global::System.Data.DataColumn("ShowAddress2Column", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowAddress2Column);
                this.columnShowAddress3Column = new global::System.Data.DataColumn("ShowAddress3Column", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowAddress3Column);
                this.columnShowAddress4Column = new global::System.Data.DataColumn("ShowAddress4Column", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowAddress4Column);
                this.columnShowCityColumn = new global::System.Data.DataColumn("ShowCityColumn", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowCityColumn);
                this.columnShowStateColumn = new global::System.Data.DataColumn("ShowStateColumn", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowStateColumn);
                this.columnShowPostalCodeColumn = new global::System.Data.DataColumn("ShowPostalCodeColumn", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowPostalCodeColumn);
                this.columnShowZip4Column = new global::System.Data.DataColumn("ShowZip4Column", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowZip4Column);
                this.columnShowCountryColumn = new global::System.Data.DataColumn("ShowCountryColumn", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowCountryColumn);
                this.columnShowPhoneColumn = new global::System.Data.DataColumn("ShowPhoneColumn", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowPhoneColumn);
                this.columnShowEmailColumn = new global::System.Data.DataColumn("ShowEmailColumn", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowEmailColumn);
                this.columnShowRubberStamp1Column = new global::System.Data.DataColumn("ShowRubberStamp1Column", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowRubberStamp1Column);
                this.columnShowRubberStamp2Column = new global::System.Data.DataColumn("ShowRubberStamp2Column", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowRubberStamp2Column);
                this.columnShowRubberStamp3Column = new global::System.Data.DataColumn("ShowRubberStamp3Column", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowRubberStamp3Column);
                this.columnShowRubberStamp4Column = new global::System.Data.DataColumn("ShowRubberStamp4Column", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowRubberStamp4Column);
                this.columnShowRubberStamp5Column = new global::System.Data.DataColumn("ShowRubberStamp5Column", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowRubberStamp5Column);
                this.columnShowRubberStamp6Column = new global::System.Data.DataColumn("ShowRubberStamp6Column", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowRubberStamp6Column);
                this.columnShowRubberStamp7Column = new global::System.Data.DataColumn("ShowRubberStamp7Column", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowRubberStamp7Column);
                this.columnShowRubberStamp8Column = new global::System.Data.DataColumn("ShowRubberStamp8Column", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowRubberStamp8Column);
                this.columnShowRubberStamp9Column = new global::System.Data.DataColumn("ShowRubberStamp9Column", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowRubberStamp9Column);
                this.columnShowRubberStamp10Column = new global::System.Data.DataColumn("ShowRubberStamp10Column", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowRubberStamp10Column);
                this.columnMailClassDefault = new global::System.Data.DataColumn("MailClassDefault", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMailClassDefault);
                this.columnMailClassIntlDefault = new global::System.Data.DataColumn("MailClassIntlDefault", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMailClassIntlDefault);
                this.columnMailClassConsolidatorDefault = new global::System.Data.DataColumn("MailClassConsolidatorDefault", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMailClassConsolidatorDefault);
                this.columnMailClassIntlConsolidatorDefault = new global::System.Data.DataColumn("MailClassIntlConsolidatorDefault", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMailClassIntlConsolidatorDefault);
                this.columnWeightDefault = new global::System.Data.DataColumn("WeightDefault", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWeightDefault);
                this.columnWeightIntlDefault = new global::System.Data.DataColumn("WeightIntlDefault", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWeightIntlDefault);
                this.columnTrackingDefault = new global::System.Data.DataColumn("TrackingDefault", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTrackingDefault);
                this.columnLengthDefault = new global::System.Data.DataColumn("LengthDefault", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLengthDefault);
                this.columnWidthDefault = new global::System.Data.DataColumn("WidthDefault", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWidthDefault);
                this.columnHeightDefault = new global::System.Data.DataColumn("HeightDefault", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHeightDefault);
                this.columnOpenAndDistributeDefault = new global::System.Data.DataColumn("OpenAndDistributeDefault", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpenAndDistributeDefault);
                this.columnOpenAndDistributeContainerDefault = new global::System.Data.DataColumn("OpenAndDistributeContainerDefault", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpenAndDistributeContainerDefault);
                this.columnOpenAndDistributeMailClassDefault = new global::System.Data.DataColumn("OpenAndDistributeMailClassDefault", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpenAndDistributeMailClassDefault);
                this.columnOpenAndDistributeMailpieceDefault = new global::System.Data.DataColumn("OpenAndDistributeMailpieceDefault", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpenAndDistributeMailpieceDefault);
                this.columnShowPrintedColumn.AllowDBNull = false;
                this.columnShowPrintedColumn.DefaultValue = ((bool)(true));
                this.columnShowOrderNumberColumn.AllowDBNull = false;
                this.columnShowOrderNumberColumn.DefaultValue = ((bool)(true));
                this.columnShowReferenceID2Column.AllowDBNull = false;
                this.columnShowReferenceID2Column.DefaultValue = ((bool)(false));
                this.columnShowReferenceID3Column.AllowDBNull = false;
                this.columnShowReferenceID3Column.DefaultValue = ((bool)(false));
                this.columnShowReferenceID4Column.AllowDBNull = false;
                this.columnShowReferenceID4Column.DefaultValue = ((bool)(false));
                this.columnShowMailClassColumn.AllowDBNull = false;
                this.columnShowMailClassColumn.DefaultValue = ((bool)(true));
                this.columnShowWeightColumn.AllowDBNull = false;
                this.columnShowWeightColumn.DefaultValue = ((bool)(true));
                this.columnShowLargePackageColumn.AllowDBNull = false;
                this.columnShowLargePackageColumn.DefaultValue = ((bool)(false));
                this.columnShowIrregularParcelColumn.AllowDBNull = false;
                this.columnShowIrregularParcelColumn.DefaultValue = ((bool)(false));
                this.columnShowDimensionsColumns.AllowDBNull = false;
                this.columnShowDimensionsColumns.DefaultValue = ((bool)(false));
                this.columnShowTrackingColumn.AllowDBNull = false;
                this.columnShowTrackingColumn.DefaultValue = ((bool)(true));
                this.columnShowInsuranceColumn.AllowDBNull = false;
                this.columnShowInsuranceColumn.DefaultValue = ((bool)(true));
                this.columnShowCodColumn.AllowDBNull = false;
                this.columnShowCodColumn.DefaultValue = ((bool)(true));
                this.columnShowCertifiedColumn.AllowDBNull = false;
                this.columnShowCertifiedColumn.DefaultValue = ((bool)(true));
                this.columnShowReturnReceiptColumn.AllowDBNull = false;
                this.columnShowReturnReceiptColumn.DefaultValue = ((bool)(true));
                this.columnShowHoldForPickupColumn.AllowDBNull = false;
                this.columnShowHoldForPickupColumn.DefaultValue = ((bool)(true));
                this.columnShowOpenAndDistributeColumn.AllowDBNull = false;
                this.columnShowOpenAndDistributeColumn.DefaultValue = ((bool)(false));
                this.columnShowPostageColumn.AllowDBNull = false;
                this.columnShowPostageColumn.DefaultValue = ((bool)(true));
                this.columnShowValueColumn.AllowDBNull = false;
                this.columnShowValueColumn.DefaultValue = ((bool)(true));
                this.columnShowDescriptionColumn.AllowDBNull = false;
                this.columnShowDescriptionColumn.DefaultValue = ((bool)(true));
                this.columnShowDutiesPayerColumn.AllowDBNull = false;
                this.columnShowDutiesPayerColumn.DefaultValue = ((bool)(false));
                this.columnShowRecipientTaxIDColumn.AllowDBNull = false;
                this.columnShowRecipientTaxIDColumn.DefaultValue = ((bool)(false));
                this.columnShowNameColumn.AllowDBNull = false;
                this.columnShowNameColumn.DefaultValue = ((bool)(true));
                this.columnShowCompanyColumn.AllowDBNull = false;
                this.columnShowCompanyColumn.DefaultValue = ((bool)(true));
                this.columnShowAddress1Column.AllowDBNull = false;
                this.columnShowAddress1Column.DefaultValue = ((bool)(true));
                this.columnShowAddress2Column.AllowDBNull = false;
                this.columnShowAddress2Column.DefaultValue = ((bool)(true));
                this.columnShowAddress3Column.AllowDBNull = false;
                this.columnShowAddress3Column.DefaultValue = ((bool)(true));
                this.columnShowAddress4Column.AllowDBNull = false;
                this.columnShowAddress4Column.DefaultValue = ((bool)(true));
                this.columnShowCityColumn.AllowDBNull = false;
                this.columnShowCityColumn.DefaultValue = ((bool)(true));
                this.columnShowStateColumn.AllowDBNull = false;
                this.columnShowStateColumn.DefaultValue = ((bool)(true));
                this.columnShowPostalCodeColumn.AllowDBNull = false;
                this.columnShowPostalCodeColumn.DefaultValue = ((bool)(true));
                this.columnShowZip4Column.AllowDBNull = false;
                this.columnShowZip4Column.DefaultValue = ((bool)(true));
                this.columnShowCountryColumn.AllowDBNull = false;
                this.columnShowCountryColumn.DefaultValue = ((bool)(true));
                this.columnShowPhoneColumn.AllowDBNull = false;
                this.columnShowPhoneColumn.DefaultValue = ((bool)(true));
                this.columnShowEmailColumn.AllowDBNull = false;
                this.columnShowEmailColumn.DefaultValue = ((bool)(true));
                this.columnShowRubberStamp1Column.AllowDBNull = false;
                this.columnShowRubberStamp1Column.DefaultValue = ((bool)(true));
                this.columnShowRubberStamp2Column.AllowDBNull = false;
                this.columnShowRubberStamp2Column.DefaultValue = ((bool)(true));
                this.columnShowRubberStamp3Column.AllowDBNull = false;
                this.columnShowRubberStamp3Column.DefaultValue = ((bool)(true));
                this.columnShowRubberStamp4Column.AllowDBNull = false;
                this.columnShowRubberStamp4Column.DefaultValue = ((bool)(true));
                this.columnShowRubberStamp5Column.AllowDBNull = false;
                this.columnShowRubberStamp5Column.DefaultValue = ((bool)(true));
                this.columnShowRubberStamp6Column.AllowDBNull = false;
                this.columnShowRubberStamp6Column.DefaultValue = ((bool)(true));
                this.columnShowRubberStamp7Column.AllowDBNull = false;
                this.columnShowRubberStamp7Column.DefaultValue = ((bool)(true));
                this.columnShowRubberStamp8Column.AllowDBNull = false;
                this.columnShowRubberStamp8Column.DefaultValue = ((bool)(true));
                this.columnShowRubberStamp9Column.AllowDBNull = false;
                this.columnShowRubberStamp9Column.DefaultValue = ((bool)(true));
                this.columnShowRubberStamp10Column.AllowDBNull = false;
                this.columnShowRubberStamp10Column.DefaultValue = ((bool)(true));
                this.columnMailClassDefault.AllowDBNull = false;
                this.columnMailClassDefault.DefaultValue = ((string)(""));
                this.columnMailClassIntlDefault.AllowDBNull = false;
                this.columnMailClassIntlDefault.DefaultValue = ((string)(""));
                this.columnMailClassConsolidatorDefault.AllowDBNull = false;
                this.columnMailClassConsolidatorDefault.DefaultValue = ((string)(""));
                this.columnMailClassIntlConsolidatorDefault.AllowDBNull = false;
                this.columnMailClassIntlConsolidatorDefault.DefaultValue = ((string)(""));
                this.columnWeightDefault.AllowDBNull = false;
                this.columnWeightDefault.DefaultValue = ((int)(0));
                this.columnWeightIntlDefault.AllowDBNull = false;
                this.columnWeightIntlDefault.DefaultValue = ((int)(0));
                this.columnTrackingDefault.AllowDBNull = false;
                this.columnTrackingDefault.DefaultValue = ((string)(""));
                this.columnLengthDefault.AllowDBNull = false;
                this.columnLengthDefault.DefaultValue = ((string)(""));
                this.columnWidthDefault.AllowDBNull = false;
                this.columnWidthDefault.DefaultValue = ((string)(""));
                this.columnHeightDefault.AllowDBNull = false;
                this.columnHeightDefault.DefaultValue = ((string)(""));
                this.columnOpenAndDistributeDefault.AllowDBNull = false;
                this.columnOpenAndDistributeDefault.DefaultValue = ((bool)(false));
                this.columnOpenAndDistributeContainerDefault.AllowDBNull = false;
                this.columnOpenAndDistributeContainerDefault.DefaultValue = ((string)(""));
                this.columnOpenAndDistributeMailClassDefault.AllowDBNull = false;
                this.columnOpenAndDistributeMailClassDefault.DefaultValue = ((string)(""));
                this.columnOpenAndDistributeMailpieceDefault.AllowDBNull = false;
                this.columnOpenAndDistributeMailpieceDefault.DefaultValue = ((string)(""));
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
            public bool ShowPrintedColumn {
                get {
                    return ((bool)(this[this.tableFields.ShowPrintedColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowPrintedColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowOrderNumberColumn {
                get {
                    return ((bool)(this[this.tableFields.ShowOrderNumberColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowOrderNumberColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowReferenceID2Column {
                get {
                    return ((bool)(this[this.tableFields.ShowReferenceID2ColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowReferenceID2ColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowReferenceID3Column {
                get {
                    return ((bool)(this[this.tableFields.ShowReferenceID3ColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowReferenceID3ColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowReferenceID4Column {
                get {
                    return ((bool)(this[this.tableFields.ShowReferenceID4ColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowReferenceID4ColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowMailClassColumn {
                get {
                    return ((bool)(this[this.tableFields.ShowMailClassColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowMailClassColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowWeightColumn {
                get {
                    return ((bool)(this[this.tableFields.ShowWeightColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowWeightColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowLargePackageColumn {
                get {
                    return ((bool)(this[this.tableFields.ShowLargePackageColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowLargePackageColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowIrregularParcelColumn {
                get {
                    return ((bool)(this[this.tableFields.ShowIrregularParcelColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowIrregularParcelColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowDimensionsColumns {
                get {
                    return ((bool)(this[this.tableFields.ShowDimensionsColumnsColumn]));
                }
                set {
                    this[this.tableFields.ShowDimensionsColumnsColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowTrackingColumn {
                get {
                    return ((bool)(this[this.tableFields.ShowTrackingColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowTrackingColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowInsuranceColumn {
                get {
                    return ((bool)(this[this.tableFields.ShowInsuranceColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowInsuranceColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowCodColumn {
                get {
                    return ((bool)(this[this.tableFields.ShowCodColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowCodColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowCertifiedColumn {
                get {
                    return ((bool)(this[this.tableFields.ShowCertifiedColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowCertifiedColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowReturnReceiptColumn {
                get {
                    return ((bool)(this[this.tableFields.ShowReturnReceiptColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowReturnReceiptColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowHoldForPickupColumn {
                get {
                    return ((bool)(this[this.tableFields.ShowHoldForPickupColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowHoldForPickupColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowOpenAndDistributeColumn {
                get {
                    return ((bool)(this[this.tableFields.ShowOpenAndDistributeColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowOpenAndDistributeColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowPostageColumn {
                get {
                    return ((bool)(this[this.tableFields.ShowPostageColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowPostageColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowValueColumn {
                get {
                    return ((bool)(this[this.tableFields.ShowValueColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowValueColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowDescriptionColumn {
                get {
                    return ((bool)(this[this.tableFields.ShowDescriptionColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowDescriptionColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowDutiesPayerColumn {
                get {
                    return ((bool)(this[this.tableFields.ShowDutiesPayerColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowDutiesPayerColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowRecipientTaxIDColumn {
                get {
                    return ((bool)(this[this.tableFields.ShowRecipientTaxIDColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowRecipientTaxIDColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowNameColumn {
                get {
                    return ((bool)(this[this.tableFields.ShowNameColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowNameColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowCompanyColumn {
                get {
                    return ((bool)(this[this.tableFields.ShowCompanyColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowCompanyColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowAddress1Column {
                get {
                    return ((bool)(this[this.tableFields.ShowAddress1ColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowAddress1ColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowAddress2Column {
                get {
                    return ((bool)(this[this.tableFields.ShowAddress2ColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowAddress2ColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowAddress3Column {
                get {
                    return ((bool)(this[this.tableFields.ShowAddress3ColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowAddress3ColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowAddress4Column {
                get {
                    return ((bool)(this[this.tableFields.ShowAddress4ColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowAddress4ColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowCityColumn {
                get {
                    return ((bool)(this[this.tableFields.ShowCityColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowCityColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowStateColumn {
                get {
                    return ((bool)(this[this.tableFields.ShowStateColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowStateColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowPostalCodeColumn {
                get {
                    return ((bool)(this[this.tableFields.ShowPostalCodeColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowPostalCodeColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowZip4Column {
                get {
                    return ((bool)(this[this.tableFields.ShowZip4ColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowZip4ColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowCountryColumn {
                get {
                    return ((bool)(this[this.tableFields.ShowCountryColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowCountryColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowPhoneColumn {
                get {
                    return ((bool)(this[this.tableFields.ShowPhoneColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowPhoneColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowEmailColumn {
                get {
                    return ((bool)(this[this.tableFields.ShowEmailColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowEmailColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowRubberStamp1Column {
                get {
                    return ((bool)(this[this.tableFields.ShowRubberStamp1ColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowRubberStamp1ColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowRubberStamp2Column {
                get {
                    return ((bool)(this[this.tableFields.ShowRubberStamp2ColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowRubberStamp2ColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowRubberStamp3Column {
                get {
                    return ((bool)(this[this.tableFields.ShowRubberStamp3ColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowRubberStamp3ColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowRubberStamp4Column {
                get {
                    return ((bool)(this[this.tableFields.ShowRubberStamp4ColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowRubberStamp4ColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowRubberStamp5Column {
                get {
                    return ((bool)(this[this.tableFields.ShowRubberStamp5ColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowRubberStamp5ColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowRubberStamp6Column {
                get {
                    return ((bool)(this[this.tableFields.ShowRubberStamp6ColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowRubberStamp6ColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowRubberStamp7Column {
                get {
                    return ((bool)(this[this.tableFields.ShowRubberStamp7ColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowRubberStamp7ColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowRubberStamp8Column {
                get {
                    return ((bool)(this[this.tableFields.ShowRubberStamp8ColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowRubberStamp8ColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowRubberStamp9Column {
                get {
                    return ((bool)(this[this.tableFields.ShowRubberStamp9ColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowRubberStamp9ColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowRubberStamp10Column {
                get {
                    return ((bool)(this[this.tableFields.ShowRubberStamp10ColumnColumn]));
                }
                set {
                    this[this.tableFields.ShowRubberStamp10ColumnColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MailClassDefault {
                get {
                    return ((string)(this[this.tableFields.MailClassDefaultColumn]));
                }
                set {
                    this[this.tableFields.MailClassDefaultColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MailClassIntlDefault {
                get {
                    return ((string)(this[this.tableFields.MailClassIntlDefaultColumn]));
                }
                set {
                    this[this.tableFields.MailClassIntlDefaultColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MailClassConsolidatorDefault {
                get {
                    return ((string)(this[this.tableFields.MailClassConsolidatorDefaultColumn]));
                }
                set {
                    this[this.tableFields.MailClassConsolidatorDefaultColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MailClassIntlConsolidatorDefault {
                get {
                    return ((string)(this[this.tableFields.MailClassIntlConsolidatorDefaultColumn]));
                }
                set {
                    this[this.tableFields.MailClassIntlConsolidatorDefaultColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WeightDefault {
                get {
                    return ((int)(this[this.tableFields.WeightDefaultColumn]));
                }
                set {
                    this[this.tableFields.WeightDefaultColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WeightIntlDefault {
                get {
                    return ((int)(this[this.tableFields.WeightIntlDefaultColumn]));
                }
                set {
                    this[this.tableFields.WeightIntlDefaultColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TrackingDefault {
                get {
                    return ((string)(this[this.tableFields.TrackingDefaultColumn]));
                }
                set {
                    this[this.tableFields.TrackingDefaultColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LengthDefault {
                get {
                    return ((string)(this[this.tableFields.LengthDefaultColumn]));
                }
                set {
                    this[this.tableFields.LengthDefaultColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WidthDefault {
                get {
                    return ((string)(this[this.tableFields.WidthDefaultColumn]));
                }
                set {
                    this[this.tableFields.WidthDefaultColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HeightDefault {
                get {
                    return ((string)(this[this.tableFields.HeightDefaultColumn]));
                }
                set {
                    this[this.tableFields.HeightDefaultColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool OpenAndDistributeDefault {
                get {
                    return ((bool)(this[this.tableFields.OpenAndDistributeDefaultColumn]));
                }
                set {
                    this[this.tableFields.OpenAndDistributeDefaultColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OpenAndDistributeContainerDefault {
                get {
                    return ((string)(this[this.tableFields.OpenAndDistributeContainerDefaultColumn]));
                }
                set {
                    this[this.tableFields.OpenAndDistributeContainerDefaultColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OpenAndDistributeMailClassDefault {
                get {
                    return ((string)(this[this.tableFields.OpenAndDistributeMailClassDefaultColumn]));
                }
                set {
                    this[this.tableFields.OpenAndDistributeMailClassDefaultColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OpenAndDistributeMailpieceDefault {
                get {
                    return ((string)(this[this.tableFields.OpenAndDistributeMailpieceDefaultColumn]));
                }
                set {
                    this[this.tableFields.OpenAndDistributeMailpieceDefaultColumn] = value;
                }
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
