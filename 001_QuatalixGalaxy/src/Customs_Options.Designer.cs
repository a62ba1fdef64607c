
#pragma warning disable 1591

namespace Quatalix.Galaxy {

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute("Customs_Options")]
    public partial class Customs_Options : global::System.Data.DataSet {

        private FieldsDataTable tableFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Customs_Options() {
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
            Customs_Options cln = ((Customs_Options)(base.Clone()));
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
            this.DataSetName = "Customs_Options";
            this.Namespace = "http://tempuri.org/Customs_Options.xsd";
            this.EnforceConstraints = true;
            this.tableFields = new FieldsDataTable();
            base.Tables.Add(this.tableFields);
        }

        public delegate void FieldsRowChangeEventHandler(object sender, FieldsRowChangeEvent e);

        [global::System.Serializable()]
        public partial class FieldsDataTable : global::System.Data.TypedTableBase<FieldsRow> {

            private global::System.Data.DataColumn columnProfileName;

            private global::System.Data.DataColumn columnProfileSafeName;

            private global::System.Data.DataColumn columnContentsType;

            private global::System.Data.DataColumn columnContentsExplanation;

            private global::System.Data.DataColumn columnbAutoFillLine1;

            private global::System.Data.DataColumn columnbSaveCustomsData;

            private global::System.Data.DataColumn columnbPrintSendersCopy;

            private global::System.Data.DataColumn columnCustomsQty1;

            private global::System.Data.DataColumn columnCustomsDesc1;

            private global::System.Data.DataColumn columnCustomsWeight1;

            private global::System.Data.DataColumn columnCustomsValue1;

            private global::System.Data.DataColumn columnCustomsCountry1;

            private global::System.Data.DataColumn columnCustomsGxgItemType1;

            private global::System.Data.DataColumn columnCustomsEGSCode1;

            private global::System.Data.DataColumn columnCustomsQty2;

            private global::System.Data.DataColumn columnCustomsDesc2;

            private global::System.Data.DataColumn columnCustomsWeight2;

            private global::System.Data.DataColumn columnCustomsValue2;

            private global::System.Data.DataColumn columnCustomsCountry2;

            private global::System.Data.DataColumn columnCustomsGxgItemType2;

            private global::System.Data.DataColumn columnCustomsEGSCode2;

            private global::System.Data.DataColumn columnCustomsQty3;

            private global::System.Data.DataColumn columnCustomsDesc3;

            private global::System.Data.DataColumn columnCustomsWeight3;

            private global::System.Data.DataColumn columnCustomsValue3;

            private global::System.Data.DataColumn columnCustomsCountry3;

            private global::System.Data.DataColumn columnCustomsGxgItemType3;

            private global::System.Data.DataColumn columnCustomsEGSCode3;

            private global::System.Data.DataColumn columnCustomsQty4;

            private global::System.Data.DataColumn columnCustomsDesc4;

            private global::System.Data.DataColumn columnCustomsWeight4;

            private global::System.Data.DataColumn columnCustomsValue4;

            private global::System.Data.DataColumn columnCustomsCountry4;

            private global::System.Data.DataColumn columnCustomsGxgItemType4;

            private global::System.Data.DataColumn columnCustomsEGSCode4;

            private global::System.Data.DataColumn columnCustomsQty5;

            private global::System.Data.DataColumn columnCustomsDesc5;

            private global::System.Data.DataColumn columnCustomsWeight5;

            private global::System.Data.DataColumn columnCustomsValue5;

            private global::System.Data.DataColumn columnCustomsCountry5;

            private global::System.Data.DataColumn columnCustomsGxgItemType5;

            private global::System.Data.DataColumn columnCustomsEGSCode5;

            private global::System.Data.DataColumn columnCustomsNonDeliveryType;

            private global::System.Data.DataColumn columnCustomsNonDeliveryAddr1;

            private global::System.Data.DataColumn columnCustomsNonDeliveryAddr2;

            private global::System.Data.DataColumn columnCustomsNonDeliveryAddr3;

            private global::System.Data.DataColumn columnCustomsNonDeliveryAddr4;

            private global::System.Data.DataColumn columnCustomsTaxID;

            private global::System.Data.DataColumn columnAesItnExemption;

            private global::System.Data.DataColumn columnLicenseNumber;

            private global::System.Data.DataColumn columnCertificateNumber;

            private global::System.Data.DataColumn columnInvoiceNumber;

            private global::System.Data.DataColumn columnSendersCustomsReference;

            private global::System.Data.DataColumn columnImportersCustomsReference;

            private global::System.Data.DataColumn columnComments;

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
            public global::System.Data.DataColumn ContentsTypeColumn {
                get {
                    return this.columnContentsType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ContentsExplanationColumn {
                get {
                    return this.columnContentsExplanation;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bAutoFillLine1Column {
                get {
                    return this.columnbAutoFillLine1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bSaveCustomsDataColumn {
                get {
                    return this.columnbSaveCustomsData;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bPrintSendersCopyColumn {
                get {
                    return this.columnbPrintSendersCopy;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsQty1Column {
                get {
                    return this.columnCustomsQty1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsDesc1Column {
                get {
                    return this.columnCustomsDesc1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsWeight1Column {
                get {
                    return this.columnCustomsWeight1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsValue1Column {
                get {
                    return this.columnCustomsValue1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsCountry1Column {
                get {
                    return this.columnCustomsCountry1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsGxgItemType1Column {
                get {
                    return this.columnCustomsGxgItemType1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsEGSCode1Column {
                get {
                    return this.columnCustomsEGSCode1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsQty2Column {
                get {
                    return this.columnCustomsQty2;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsDesc2Column {
                get {
                    return this.columnCustomsDesc2;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsWeight2Column {
                get {
                    return this.columnCustomsWeight2;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsValue2Column {
                get {
                    return this.columnCustomsValue2;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsCountry2Column {
                get {
                    return this.columnCustomsCountry2;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsGxgItemType2Column {
                get {
                    return this.columnCustomsGxgItemType2;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsEGSCode2Column {
                get {
                    return this.columnCustomsEGSCode2;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsQty3Column {
                get {
                    return this.columnCustomsQty3;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsDesc3Column {
                get {
                    return this.columnCustomsDesc3;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsWeight3Column {
                get {
                    return this.columnCustomsWeight3;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsValue3Column {
                get {
                    return this.columnCustomsValue3;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsCountry3Column {
                get {
                    return this.columnCustomsCountry3;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsGxgItemType3Column {
                get {
                    return this.columnCustomsGxgItemType3;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsEGSCode3Column {
                get {
                    return this.columnCustomsEGSCode3;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsQty4Column {
                get {
                    return this.columnCustomsQty4;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsDesc4Column {
                get {
                    return this.columnCustomsDesc4;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsWeight4Column {
                get {
                    return this.columnCustomsWeight4;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsValue4Column {
                get {
                    return this.columnCustomsValue4;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsCountry4Column {
                get {
                    return this.columnCustomsCountry4;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsGxgItemType4Column {
                get {
                    return this.columnCustomsGxgItemType4;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsEGSCode4Column {
                get {
                    return this.columnCustomsEGSCode4;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsQty5Column {
                get {
                    return this.columnCustomsQty5;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsDesc5Column {
                get {
                    return this.columnCustomsDesc5;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsWeight5Column {
                get {
                    return this.columnCustomsWeight5;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsValue5Column {
                get {
                    return this.columnCustomsValue5;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsCountry5Column {
                get {
                    return this.columnCustomsCountry5;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsGxgItemType5Column {
                get {
                    return this.columnCustomsGxgItemType5;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsEGSCode5Column {
                get {
                    return this.columnCustomsEGSCode5;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsNonDeliveryTypeColumn {
                get {
                    return this.columnCustomsNonDeliveryType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsNonDeliveryAddr1Column {
                get {
                    return this.columnCustomsNonDeliveryAddr1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsNonDeliveryAddr2Column {
                get {
                    return this.columnCustomsNonDeliveryAddr2;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsNonDeliveryAddr3Column {
                get {
                    return this.columnCustomsNonDeliveryAddr3;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsNonDeliveryAddr4Column {
                get {
                    return this.columnCustomsNonDeliveryAddr4;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomsTaxIDColumn {
                get {
                    return this.columnCustomsTaxID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AesItnExemptionColumn {
                get {
                    return this.columnAesItnExemption;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LicenseNumberColumn {
                get {
                    return this.columnLicenseNumber;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CertificateNumberColumn {
                get {
                    return this.columnCertificateNumber;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvoiceNumberColumn {
                get {
                    return this.columnInvoiceNumber;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SendersCustomsReferenceColumn {
                get {
                    return this.columnSendersCustomsReference;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ImportersCustomsReferenceColumn {
                get {
                    return this.columnImportersCustomsReference;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CommentsColumn {
                get {
                    return this.columnComments;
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
                this.columnProfileName = base.Columns["ProfileName"];
                this.columnProfileSafeName = base.Columns["ProfileSafeName"];
                this.columnContentsType = base.Columns["ContentsType"];
                this.columnContentsExplanation = base.Columns["ContentsExplanation"];
                this.columnbAutoFillLine1 = base.Columns["bAutoFillLine1"];
                this.columnbSaveCustomsData = base.Columns["bSaveCustomsData"];
                this.columnbPrintSendersCopy = base.Columns["bPrintSendersCopy"];
                this.columnCustomsQty1 = base.Columns["CustomsQty1"];
                this.columnCustomsDesc1 = base.Columns["CustomsDesc1"];
                this.columnCustomsWeight1 = base.Columns["CustomsWeight1"];
                this.columnCustomsValue1 = base.Columns["CustomsValue1"];
                this.columnCustomsCountry1 = base.Columns["CustomsCountry1"];
                this.columnCustomsGxgItemType1 = base.Columns["CustomsGxgItemType1"];
                this.columnCustomsEGSCode1 = base.Columns["CustomsEGSCode1"];
                this.columnCustomsQty2 = base.Columns["CustomsQty2"];
                this.columnCustomsDesc2 = base.Columns["CustomsDesc2"];
                this.columnCustomsWeight2 = base.Columns["CustomsWeight2"];
                this.columnCustomsValue2 = base.Columns["CustomsValue2"];
                this.columnCustomsCountry2 = base.Columns["CustomsCountry2"];
                this.columnCustomsGxgItemType2 = base.Columns["CustomsGxgItemType2"];
                this.columnCustomsEGSCode2 = base.Columns["CustomsEGSCode2"];
                this.columnCustomsQty3 = base.Columns["CustomsQty3"];
                this.columnCustomsDesc3 = base.Columns["CustomsDesc3"];
                this.columnCustomsWeight3 = base.Columns["CustomsWeight3"];
                this.columnCustomsValue3 = base.Columns["CustomsValue3"];
                this.columnCustomsCountry3 = base.Columns["CustomsCountry3"];
                this.columnCustomsGxgItemType3 = base.Columns["CustomsGxgItemType3"];
                this.columnCustomsEGSCode3 = base.Columns["CustomsEGSCode3"];
                this.columnCustomsQty4 = base.Columns["CustomsQty4"];
                this.columnCustomsDesc4 = base.Columns["CustomsDesc4"];
                this.columnCustomsWeight4 = base.Columns["CustomsWeight4"];
                this.columnCustomsValue4 = base.Columns["CustomsValue4"];
                this.columnCustomsCountry4 = base.Columns["CustomsCountry4"];
                this.columnCustomsGxgItemType4 = base.Columns["CustomsGxgItemType4"];
                this.columnCustomsEGSCode4 = base.Columns["CustomsEGSCode4"];
                this.columnCustomsQty5 = base.Columns["CustomsQty5"];
                this.columnCustomsDesc5 = base.Columns["CustomsDesc5"];
                this.columnCustomsWeight5 = base.Columns["CustomsWeight5"];
                this.columnCustomsValue5 = base.Columns["CustomsValue5"];
                this.columnCustomsCountry5 = base.Columns["CustomsCountry5"];
                this.columnCustomsGxgItemType5 = base.Columns["CustomsGxgItemType5"];
                this.columnCustomsEGSCode5 = base.Columns["CustomsEGSCode5"];
                this.columnCustomsNonDeliveryType = base.Columns["CustomsNonDeliveryType"];
                this.columnCustomsNonDeliveryAddr1 = base.Columns["CustomsNonDeliveryAddr1"];
                this.columnCustomsNonDeliveryAddr2 = base.Columns["CustomsNonDeliveryAddr2"];
                this.columnCustomsNonDeliveryAddr3 = base.Columns["CustomsNonDeliveryAddr3"];
                this.columnCustomsNonDeliveryAddr4 = base.Columns["CustomsNonDeliveryAddr4"];
                this.columnCustomsTaxID = base.Columns["CustomsTaxID"];
                this.columnAesItnExemption = base.Columns["AesItnExemption"];
                this.columnLicenseNumber = base.Columns["LicenseNumber"];
                this.columnCertificateNumber = base.Columns["CertificateNumber"];
                this.columnInvoiceNumber = base.Columns["InvoiceNumber"];
                this.columnSendersCustomsReference = base.Columns["SendersCustomsReference"];
                this.columnImportersCustomsReference = base.Columns["ImportersCustomsReference"];
                this.columnComments = base.Columns["Comments"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnProfileName = new global::System.Data.DataColumn("ProfileName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileName);
                this.columnProfileSafeName = new global::System.Data.DataColumn("ProfileSafeName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileSafeName);
                this.columnContentsType = new global::System.Data.DataColumn("ContentsType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnContentsType);
                this.columnContentsExplanation = new global::System.Data.DataColumn("ContentsExplanation", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnContentsExplanation);
                this.columnbAutoFillLine1 = new global::System.Data.DataColumn("bAutoFillLine1", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbAutoFillLine1);
                this.columnbSaveCustomsData = new global::System.Data.DataColumn("bSaveCustomsData", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbSaveCustomsData);
                this.columnbPrintSendersCopy = new global::System.Data.DataColumn("bPrintSendersCopy", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbPrintSendersCopy);
                this.columnCustomsQty1 = new global::System.Data.DataColumn("CustomsQty1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsQty1);
                this.columnCustomsDesc1 = new global::System.Data.DataColumn("CustomsDesc1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsDesc1);
                this.columnCustomsWeight1 = new global::System.Data.DataColumn("CustomsWeight1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsWeight1);
                this.columnCustomsValue1 = new global::System.Data.DataColumn("CustomsValue1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsValue1);
                this.columnCustomsCountry1 = new global::System.Data.DataColumn("CustomsCountry1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsCountry1);
                this.columnCustomsGxgItemType1 = new global::System.Data.DataColumn("CustomsGxgItemType1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsGxgItemType1);
                this.columnCustomsEGSCode1 = new global::System.Data.DataColumn("CustomsEGSCode1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsEGSCode1);
                this.columnCustomsQty2 = new global::System.Data.DataColumn("CustomsQty2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsQty2);
                this.columnCustomsDesc2 = new global::System.Data.DataColumn("CustomsDesc2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsDesc2);
                this.columnCustomsWeight2 = new global::System.Data.DataColumn("CustomsWeight2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsWeight2);
                this.columnCustomsValue2 = new global::System.Data.DataColumn("CustomsValue2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsValue2);
                this.columnCustomsCountry2 = new global::System.Data.DataColumn("CustomsCountry2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsCountry2);
                this.columnCustomsGxgItemType2 = new global::System.Data.DataColumn("CustomsGxgItemType2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsGxgItemType2);
                this.columnCustomsEGSCode2 = new global::System.Data.DataColumn("CustomsEGSCode2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsEGSCode2);
                this.columnCustomsQty3 = new global::System.Data.DataColumn("CustomsQty3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsQty3);
                this.columnCustomsDesc3 = new global::System.Data.DataColumn("CustomsDesc3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsDesc3);
                this.columnCustomsWeight3 = new global::System.Data.DataColumn("CustomsWeight3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsWeight3);
                this.columnCustomsValue3 = new global::System.Data.DataColumn("CustomsValue3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsValue3);
                this.columnCustomsCountry3 = new global::System.Data.DataColumn("CustomsCountry3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsCountry3);
                this.columnCustomsGxgItemType3 = new global::System.Data.DataColumn("CustomsGxgItemType3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsGxgItemType3);
                this.columnCustomsEGSCode3 = new global::System.Data.DataColumn("CustomsEGSCode3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsEGSCode3);
                this.columnCustomsQty4 = new global::System.Data.DataColumn("CustomsQty4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsQty4);
                this.columnCustomsDesc4 = new global::System.Data.DataColumn("CustomsDesc4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsDesc4);
                this.columnCustomsWeight4 = new global::System.Data.DataColumn("CustomsWeight4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsWeight4);
                this.columnCustomsValue4 = new global::System.Data.DataColumn("CustomsValue4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsValue4);
                this.columnCustomsCountry4 = new global::System.Data.DataColumn("CustomsCountry4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsCountry4);
                this.columnCustomsGxgItemType4 = new global::System.Data.DataColumn("CustomsGxgItemType4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsGxgItemType4);
                this.columnCustomsEGSCode4 = new global::System.Data.DataColumn("CustomsEGSCode4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsEGSCode4);
                this.columnCustomsQty5 = new global::System.Data.DataColumn("CustomsQty5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsQty5);
                this.columnCustomsDesc5 = new global::System.Data.DataColumn("CustomsDesc5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsDesc5);
                this.columnCustomsWeight5 = new global::System.Data.DataColumn("CustomsWeight5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsWeight5);
                this.columnCustomsValue5 = new global::System.Data.DataColumn("CustomsValue5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsValue5);
                this.columnCustomsCountry5 = new global::System.Data.DataColumn("CustomsCountry5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsCountry5);
                this.columnCustomsGxgItemType5 = new global::System.Data.DataColumn("CustomsGxgItemType5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsGxgItemType5);
                this.columnCustomsEGSCode5 = new global::System.Data.DataColumn("CustomsEGSCode5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsEGSCode5);
                this.columnCustomsNonDeliveryType = new global::System.Data.DataColumn("CustomsNonDeliveryType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsNonDeliveryType);
                this.columnCustomsNonDeliveryAddr1 = new global::System.Data.DataColumn("CustomsNonDeliveryAddr1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsNonDeliveryAddr1);
                this.columnCustomsNonDeliveryAddr2 = new global::System.Data.DataColumn("CustomsNonDeliveryAddr2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsNonDeliveryAddr2);
                this.columnCustomsNonDeliveryAddr3 = new global::System.Data.DataColumn("CustomsNonDeliveryAddr3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsNonDeliveryAddr3);
                this.columnCustomsNonDeliveryAddr4 = new global::System.Data.DataColumn("CustomsNonDeliveryAddr4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsNonDeliveryAddr4);
                this.columnCustomsTaxID = new global::System.Data.DataColumn("CustomsTaxID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomsTaxID);
                this.columnAesItnExemption = new global::System.Data.DataColumn("AesItnExemption", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAesItnExemption);
                this.columnLicenseNumber = new global::System.Data.DataColumn("LicenseNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLicenseNumber);
                this.columnCertificateNumber = new global::System.Data.DataColumn("CertificateNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCertificateNumber);
                this.columnInvoiceNumber = new global::System.Data.DataColumn("InvoiceNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvoiceNumber);
                this.columnSendersCustomsReference = new global::System.Data.DataColumn("SendersCustomsReference", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSendersCustomsReference);
                this.columnImportersCustomsReference = new global::System.Data.DataColumn("ImportersCustomsReference", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnImportersCustomsReference);
                this.columnComments = new global::System.Data.DataColumn("Comments", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComments);
                this.columnProfileName.AllowDBNull = false;
                this.columnProfileName.DefaultValue = ((string)(""));
                this.columnProfileSafeName.AllowDBNull = false;
                this.columnProfileSafeName.DefaultValue = ((string)(""));
                this.columnContentsType.AllowDBNull = false;
                this.columnContentsType.DefaultValue = ((string)(""));
                this.columnContentsExplanation.AllowDBNull = false;
                this.columnContentsExplanation.DefaultValue = ((string)(""));
                this.columnbAutoFillLine1.AllowDBNull = false;
                this.columnbAutoFillLine1.DefaultValue = ((bool)(false));
                this.columnbSaveCustomsData.AllowDBNull = false;
                this.columnbSaveCustomsData.DefaultValue = ((bool)(false));
                this.columnbPrintSendersCopy.AllowDBNull = false;
                this.columnbPrintSendersCopy.DefaultValue = ((bool)(false));
                this.columnCustomsQty1.AllowDBNull = false;
                this.columnCustomsQty1.DefaultValue = ((string)(""));
                this.columnCustomsDesc1.AllowDBNull = false;
                this.columnCustomsDesc1.DefaultValue = ((string)(""));
                this.columnCustomsWeight1.AllowDBNull = false;
                this.columnCustomsWeight1.DefaultValue = ((string)(""));
                this.columnCustomsValue1.AllowDBNull = false;
                this.columnCustomsValue1.DefaultValue = ((string)(""));
                this.columnCustomsCountry1.AllowDBNull = false;
                this.columnCustomsCountry1.DefaultValue = ((string)(""));
                this.columnCustomsGxgItemType1.AllowDBNull = false;
                this.columnCustomsGxgItemType1.DefaultValue = ((string)(""));
                this.columnCustomsEGSCode1.AllowDBNull = false;
                this.columnCustomsEGSCode1.DefaultValue = ((string)(""));
                this.columnCustomsQty2.AllowDBNull = false;
                this.columnCustomsQty2.DefaultValue = ((string)(""));
                this.columnCustomsDesc2.AllowDBNull = false;
                this.columnCustomsDesc2.DefaultValue = ((string)(""));
                this.columnCustomsWeight2.AllowDBNull = false;
                this.columnCustomsWeight2.DefaultValue = ((string)(""));
                this.columnCustomsValue2.AllowDBNull = false;
                this.columnCustomsValue2.DefaultValue = ((string)(""));
                this.columnCustomsCountry2.AllowDBNull = false;
                this.columnCustomsCountry2.DefaultValue = ((string)(""));
                this.columnCustomsGxgItemType2.AllowDBNull = false;
                this.columnCustomsGxgItemType2.DefaultValue = ((string)(""));
                this.columnCustomsEGSCode2.AllowDBNull = false;
                this.columnCustomsEGSCode2.DefaultValue = ((string)(""));
                this.columnCustomsQty3.AllowDBNull = false;
                this.columnCustomsQty3.DefaultValue = ((string)(""));
                this.columnCustomsDesc3.AllowDBNull = false;
                this.columnCustomsDesc3.DefaultValue = ((string)(""));
                this.columnCustomsWeight3.AllowDBNull = false;
                this.columnCustomsWeight3.DefaultValue = ((string)(""));
                this.columnCustomsValue3.AllowDBNull = false;
                this.columnCustomsValue3.DefaultValue = ((string)(""));
                this.columnCustomsCountry3.AllowDBNull = false;
                this.columnCustomsCountry3.DefaultValue = ((string)(""));
                this.columnCustomsGxgItemType3.AllowDBNull = false;
                this.columnCustomsGxgItemType3.DefaultValue = ((string)(""));
                this.columnCustomsEGSCode3.AllowDBNull = false;
                this.columnCustomsEGSCode3.DefaultValue = ((string)(""));
                this.columnCustomsQty4.AllowDBNull = false;
                this.columnCustomsQty4.DefaultValue = ((string)(""));
                this.columnCustomsDesc4.AllowDBNull = false;
                this.columnCustomsDesc4.DefaultValue = ((string)(""));
                this.columnCustomsWeight4.AllowDBNull = false;
                this.columnCustomsWeight4.DefaultValue = ((string)(""));
                this.columnCustomsValue4.AllowDBNull = false;
                this.columnCustomsValue4.DefaultValue = ((string)(""));
                this.columnCustomsCountry4.AllowDBNull = false;
                this.columnCustomsCountry4.DefaultValue = ((string)(""));
                this.columnCustomsGxgItemType4.AllowDBNull = false;
                this.columnCustomsGxgItemType4.DefaultValue = ((string)(""));
                this.columnCustomsEGSCode4.AllowDBNull = false;
                this.columnCustomsEGSCode4.DefaultValue = ((string)(""));
                this.columnCustomsQty5.AllowDBNull = false;
                this.columnCustomsQty5.DefaultValue = ((string)(""));
                this.columnCustomsDesc5.AllowDBNull = false;
                this.columnCustomsDesc5.DefaultValue = ((string)(""));
                this.columnCustomsWeight5.AllowDBNull = false;
                this.columnCustomsWeight5.DefaultValue = ((string)(""));
                this.columnCustomsValue5.AllowDBNull = false;
                this.columnCustomsValue5.DefaultValue = ((string)(""));
                this.columnCustomsCountry5.AllowDBNull = false;
                this.columnCustomsCountry5.DefaultValue = ((string)(""));
                this.columnCustomsGxgItemType5.AllowDBNull = false;
                this.columnCustomsGxgItemType5.DefaultValue = ((string)(""));
                this.columnCustomsEGSCode5.AllowDBNull = false;
                this.columnCustomsEGSCode5.DefaultValue = ((string)(""));
                this.columnCustomsNonDeliveryType.AllowDBNull = false;
                this.columnCustomsNonDeliveryType.DefaultValue = ((string)(""));
                this.columnCustomsNonDeliveryAddr1.AllowDBNull = false;
                this.columnCustomsNonDeliveryAddr1.DefaultValue = ((string)(""));
                this.columnCustomsNonDeliveryAddr2.AllowDBNull = false;
                this.columnCustomsNonDeliveryAddr2.DefaultValue = ((string)(""));
                this.columnCustomsNonDeliveryAddr3.AllowDBNull = false;
                this.columnCustomsNonDeliveryAddr3.DefaultValue = ((string)(""));
                this.columnCustomsNonDeliveryAddr4.AllowDBNull = false;
                this.columnCustomsNonDeliveryAddr4.DefaultValue = ((string)(""));
                this.columnCustomsTaxID.AllowDBNull = false;
                this.columnCustomsTaxID.DefaultValue = ((string)(""));
                this.columnAesItnExemption.AllowDBNull = false;
                this.columnAesItnExemption.DefaultValue = ((string)(""));
                this.columnLicenseNumber.AllowDBNull = false;
                this.columnLicenseNumber.DefaultValue = ((string)(""));
                this.columnCertificateNumber.AllowDBNull = false;
                this.columnCertificateNumber.DefaultValue = ((string)(""));
                this.columnInvoiceNumber.AllowDBNull = false;
                this.columnInvoiceNumber.DefaultValue = ((string)(""));
                this.columnSendersCustomsReference.AllowDBNull = false;
                this.columnSendersCustomsReference.DefaultValue = ((string)(""));
                this.columnImportersCustomsReference.AllowDBNull = false;
                this.columnImportersCustomsReference.DefaultValue = ((string)(""));
                this.columnComments.AllowDBNull = false;
                this.columnComments.DefaultValue = ((string)(""));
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
            public string ContentsType {
                get {
                    return ((string)(this[this.tableFields.ContentsTypeColumn]));
                }
                set {
                    this[this.tableFields.ContentsTypeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ContentsExplanation {
                get {
                    return ((string)(this[this.tableFields.ContentsExplanationColumn]));
                }
                set {
                    this[this.tableFields.ContentsExplanationColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bAutoFillLine1 {
                get {
                    return ((bool)(this[this.tableFields.bAutoFillLine1Column]));
                }
                set {
                    this[this.tableFields.bAutoFillLine1Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bSaveCustomsData {
                get {
                    return ((bool)(this[this.tableFields.bSaveCustomsDataColumn]));
                }
                set {
                    this[this.tableFields.bSaveCustomsDataColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bPrintSendersCopy {
                get {
                    return ((bool)(this[this.tableFields.bPrintSendersCopyColumn]));
                }
                set {
                    this[this.tableFields.bPrintSendersCopyColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsQty1 {
                get {
                    return ((string)(this[this.tableFields.CustomsQty1Column]));
                }
                set {
                    this[this.tableFields.CustomsQty1Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsDesc1 {
                get {
                    return ((string)(this[this.tableFields.CustomsDesc1Column]));
                }
                set {
                    this[this.tableFields.CustomsDesc1Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsWeight1 {
                get {
                    return ((string)(this[this.tableFields.CustomsWeight1Column]));
                }
                set {
                    this[this.tableFields.CustomsWeight1Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsValue1 {
                get {
                    return ((string)(this[this.tableFields.CustomsValue1Column]));
                }
                set {
                    this[this.tableFields.CustomsValue1Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsCountry1 {
                get {
                    return ((string)(this[this.tableFields.CustomsCountry1Column]));
                }
                set {
                    this[this.tableFields.CustomsCountry1Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsGxgItemType1 {
                get {
                    return ((string)(this[this.tableFields.CustomsGxgItemType1Column]));
                }
                set {
                    this[this.tableFields.CustomsGxgItemType1Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsEGSCode1 {
                get {
                    return ((string)(this[this.tableFields.CustomsEGSCode1Column]));
                }
                set {
                    this[this.tableFields.CustomsEGSCode1Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsQty2 {
                get {
                    return ((string)(this[this.tableFields.CustomsQty2Column]));
                }
                set {
                    this[this.tableFields.CustomsQty2Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsDesc2 {
                get {
                    return ((string)(this[this.tableFields.CustomsDesc2Column]));
                }
                set {
                    this[this.tableFields.CustomsDesc2Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsWeight2 {
                get {
                    return ((string)(this[this.tableFields.CustomsWeight2Column]));
                }
                set {
                    this[this.tableFields.CustomsWeight2Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsValue2 {
                get {
                    return ((string)(this[this.tableFields.CustomsValue2Column]));
                }
                set {
                    this[this.tableFields.CustomsValue2Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsCountry2 {
                get {
                    return ((string)(this[this.tableFields.CustomsCountry2Column]));
                }
                set {
                    this[this.tableFields.CustomsCountry2Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsGxgItemType2 {
                get {
                    return ((string)(this[this.tableFields.CustomsGxgItemType2Column]));
                }
                set {
                    this[this.tableFields.CustomsGxgItemType2Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsEGSCode2 {
                get {
                    return ((string)(this[this.tableFields.CustomsEGSCode2Column]));
                }
                set {
                    this[this.tableFields.CustomsEGSCode2Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsQty3 {
                get {
                    return ((string)(this[this.tableFields.CustomsQty3Column]));
                }
                set {
                    this[this.tableFields.CustomsQty3Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsDesc3 {
                get {
                    return ((string)(this[this.tableFields.CustomsDesc3Column]));
                }
                set {
                    this[this.tableFields.CustomsDesc3Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsWeight3 {
                get {
                    return ((string)(this[this.tableFields.CustomsWeight3Column]));
                }
                set {
                    this[this.tableFields.CustomsWeight3Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsValue3 {
                get {
                    return ((string)(this[this.tableFields.CustomsValue3Column]));
                }
                set {
                    this[this.tableFields.CustomsValue3Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsCountry3 {
                get {
                    return ((string)(this[this.tableFields.CustomsCountry3Column]));
                }
                set {
                    this[this.tableFields.CustomsCountry3Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsGxgItemType3 {
                get {
                    return ((string)(this[this.tableFields.CustomsGxgItemType3Column]));
                }
                set {
                    this[this.tableFields.CustomsGxgItemType3Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsEGSCode3 {
                get {
                    return ((string)(this[this.tableFields.CustomsEGSCode3Column]));
                }
                set {
                    this[this.tableFields.CustomsEGSCode3Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsQty4 {
                get {
                    return ((string)(this[this.tableFields.CustomsQty4Column]));
                }
                set {
                    this[this.tableFields.CustomsQty4Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsDesc4 {
                get {
                    return ((string)(this[this.tableFields.CustomsDesc4Column]));
                }
                set {
                    this[this.tableFields.CustomsDesc4Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsWeight4 {
                get {
                    return ((string)(this[this.tableFields.CustomsWeight4Column]));
                }
                set {
                    this[this.tableFields.CustomsWeight4Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsValue4 {
                get {
                    return ((string)(this[this.tableFields.CustomsValue4Column]));
                }
                set {
                    this[this.tableFields.CustomsValue4Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsCountry4 {
                get {
                    return ((string)(this[this.tableFields.CustomsCountry4Column]));
                }
                set {
                    this[this.tableFields.CustomsCountry4Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsGxgItemType4 {
                get {
                    return ((string)(this[this.tableFields.CustomsGxgItemType4Column]));
                }
                set {
                    this[this.tableFields.CustomsGxgItemType4Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsEGSCode4 {
                get {
                    return ((string)(this[this.tableFields.CustomsEGSCode4Column]));
                }
                set {
                    this[this.tableFields.CustomsEGSCode4Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsQty5 {
                get {
                    return ((string)(this[this.tableFields.CustomsQty5Column]));
                }
                set {
                    this[this.tableFields.CustomsQty5Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsDesc5 {
                get {
                    return ((string)(this[this.tableFields.CustomsDesc5Column]));
                }
                set {
                    this[this.tableFields.CustomsDesc5Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsWeight5 {
                get {
                    return ((string)(this[this.tableFields.CustomsWeight5Column]));
                }
                set {
                    this[this.tableFields.CustomsWeight5Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsValue5 {
                get {
                    return ((string)(this[this.tableFields.CustomsValue5Column]));
                }
                set {
                    this[this.tableFields.CustomsValue5Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsCountry5 {
                get {
                    return ((string)(this[this.tableFields.CustomsCountry5Column]));
                }
                set {
                    this[this.tableFields.CustomsCountry5Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsGxgItemType5 {
                get {
                    return ((string)(this[this.tableFields.CustomsGxgItemType5Column]));
                }
                set {
                    this[this.tableFields.CustomsGxgItemType5Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsEGSCode5 {
                get {
                    return ((string)(this[this.tableFields.CustomsEGSCode5Column]));
                }
                set {
                    this[this.tableFields.CustomsEGSCode5Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsNonDeliveryType {
                get {
                    return ((string)(this[this.tableFields.CustomsNonDeliveryTypeColumn]));
                }
                set {
                    this[this.tableFields.CustomsNonDeliveryTypeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsNonDeliveryAddr1 {
                get {
                    return ((string)(this[this.tableFields.CustomsNonDeliveryAddr1Column]));
                }
                set {
                    this[this.tableFields.CustomsNonDeliveryAddr1Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsNonDeliveryAddr2 {
                get {
                    return ((string)(this[this.tableFields.CustomsNonDeliveryAddr2Column]));
                }
                set {
                    this[this.tableFields.CustomsNonDeliveryAddr2Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsNonDeliveryAddr3 {
                get {
                    return ((string)(this[this.tableFields.CustomsNonDeliveryAddr3Column]));
                }
                set {
                    this[this.tableFields.CustomsNonDeliveryAddr3Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsNonDeliveryAddr4 {
                get {
                    return ((string)(this[this.tableFields.CustomsNonDeliveryAddr4Column]));
                }
                set {
                    this[this.tableFields.CustomsNonDeliveryAddr4Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomsTaxID {
                get {
                    return ((string)(this[this.tableFields.CustomsTaxIDColumn]));
                }
                set {
                    this[this.tableFields.CustomsTaxIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AesItnExemption {
                get {
                    return ((string)(this[this.tableFields.AesItnExemptionColumn]));
                }
                set {
                    this[this.tableFields.AesItnExemptionColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LicenseNumber {
                get {
                    return ((string)(this[this.tableFields.LicenseNumberColumn]));
                }
                set {
                    this[this.tableFields.LicenseNumberColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CertificateNumber {
                get {
                    return ((string)(this[this.tableFields.CertificateNumberColumn]));
                }
                set {
                    this[this.tableFields.CertificateNumberColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvoiceNumber {
                get {
                    return ((string)(this[this.tableFields.InvoiceNumberColumn]));
                }
                set {
                    this[this.tableFields.InvoiceNumberColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SendersCustomsReference {
                get {
                    return ((string)(this[this.tableFields.SendersCustomsReferenceColumn]));
                }
                set {
                    this[this.tableFields.SendersCustomsReferenceColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ImportersCustomsReference {
                get {
                    return ((string)(this[this.tableFields.ImportersCustomsReferenceColumn]));
                }
                set {
                    this[this.tableFields.ImportersCustomsReferenceColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Comments {
                get {
                    return ((string)(this[this.tableFields.CommentsColumn]));
                }
                set {
                    this[this.tableFields.CommentsColumn] = value;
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
