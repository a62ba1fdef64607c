
#pragma warning disable 1591

namespace Quatalix.Galaxy {

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute("Source_Map_DataSet")]
    public partial class Source_Map_DataSet : global::System.Data.DataSet {

        private MapFieldsDataTable tableMapFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Source_Map_DataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public MapFieldsDataTable MapFields {
            get {
                return this.tableMapFields;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            Source_Map_DataSet cln = ((Source_Map_DataSet)(base.Clone()));
            cln.InitVars();
            return cln;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.tableMapFields = ((MapFieldsDataTable)(base.Tables["MapFields"]));
            if ((this.tableMapFields != null)) {
                this.tableMapFields.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "Source_Map_DataSet";
            this.Namespace = "http://tempuri.org/Source_Map_DataSet.xsd";
            this.EnforceConstraints = true;
            this.tableMapFields = new MapFieldsDataTable();
            base.Tables.Add(this.tableMapFields);
        }

        public delegate void MapFieldsRowChangeEventHandler(object sender, MapFieldsRowChangeEvent e);

        [global::System.Serializable()]
        public partial class MapFieldsDataTable : global::System.Data.TypedTableBase<MapFieldsRow> {

            private global::System.Data.DataColumn columnName;

            private global::System.Data.DataColumn columnDbType;

            private global::System.Data.DataColumn columnType;

            private global::System.Data.DataColumn columnbBatchPrintMap;

            private global::System.Data.DataColumn columnDbConnectionString;

            private global::System.Data.DataColumn columnDbPath;

            private global::System.Data.DataColumn columnDbName;

            private global::System.Data.DataColumn columnFirstOrderRow;

            private global::System.Data.DataColumn columnbHeaderLine;

            private global::System.Data.DataColumn columnbSqlAuthentication;

            private global::System.Data.DataColumn columnUsername;

            private global::System.Data.DataColumn columnPassword;

            private global::System.Data.DataColumn columnDbTable;

            private global::System.Data.DataColumn columnReferenceID;

            private global::System.Data.DataColumn columnReferenceID2;

            private global::System.Data.DataColumn columnReferenceID3;

            private global::System.Data.DataColumn columnReferenceID4;

            private global::System.Data.DataColumn columnMailClassCode;

            private global::System.Data.DataColumn columnTrackingCode;

            private global::System.Data.DataColumn columnFirstName;

            private global::System.Data.DataColumn columnLastName;

            private global::System.Data.DataColumn columnCompany;

            private global::System.Data.DataColumn columnAddress1;

            private global::System.Data.DataColumn columnAddress2;

            private global::System.Data.DataColumn columnAddress3;

            private global::System.Data.DataColumn columnAddress4;

            private global::System.Data.DataColumn columnCity;

            private global::System.Data.DataColumn columnState;

            private global::System.Data.DataColumn columnZipCode;

            private global::System.Data.DataColumn columnCountry;

            private global::System.Data.DataColumn columnPhone;

            private global::System.Data.DataColumn columnEmail;

            private global::System.Data.DataColumn columnReturnAddressFull;

            private global::System.Data.DataColumn columnReturnAddress1;

            private global::System.Data.DataColumn columnReturnAddress2;

            private global::System.Data.DataColumn columnReturnAddress3;

            private global::System.Data.DataColumn columnReturnAddress4;

            private global::System.Data.DataColumn columnReturnAddress5;

            private global::System.Data.DataColumn columnReturnAddress6;

            private global::System.Data.DataColumn columnbCombineReturnAddressLines456;

            private global::System.Data.DataColumn columnMomBoxId;

            private global::System.Data.DataColumn columnMomOrderId;

            private global::System.Data.DataColumn columnMomUsiStatus;

            private global::System.Data.DataColumn columnMomShipDate;

            private global::System.Data.DataColumn columnValue;

            private global::System.Data.DataColumn columnDescription;

            private global::System.Data.DataColumn columnGroupCode;

            private global::System.Data.DataColumn columnPackageLength;

            private global::System.Data.DataColumn columnPackageWidth;

            private global::System.Data.DataColumn columnPackageHeight;

            private global::System.Data.DataColumn columnPackageName;

            private global::System.Data.DataColumn columnRubberStamp1;

            private global::System.Data.DataColumn columnRubberStamp2;

            private global::System.Data.DataColumn columnRubberStamp3;

            private global::System.Data.DataColumn columnRubberStamp4;

            private global::System.Data.DataColumn columnRubberStamp5;

            private global::System.Data.DataColumn columnRubberStamp6;

            private global::System.Data.DataColumn columnRubberStamp7;

            private global::System.Data.DataColumn columnRubberStamp8;

            private global::System.Data.DataColumn columnRubberStamp9;

            private global::System.Data.DataColumn columnRubberStamp10;

            private global::System.Data.DataColumn columnWeight;

            private global::System.Data.DataColumn columnbPounds;

            private global::System.Data.DataColumn columnbUseMyPhone;

            private global::System.Data.DataColumn columnSelectStatement;

            private global::System.Data.DataColumn columnCheckTableSchemaOnly;

            private global::System.Data.DataColumn columnDummyOrderNumber;

            private global::System.Data.DataColumn columnBatchPrintDefaultMailService;

            private global::System.Data.DataColumn columnBatchPrintIntlDefaultMailService;

            private global::System.Data.DataColumn columnBatchPrintDefaultWeight;

            private global::System.Data.DataColumn columnBatchPrintIntlDefaultWeight;

            private global::System.Data.DataColumn columnPartnerID;

            private global::System.Data.DataColumn columnDutiesPayer;

            private global::System.Data.DataColumn columnRecipientTaxID;

            public event MapFieldsRowChangeEventHandler MapFieldsRowChanging;

            public event MapFieldsRowChangeEventHandler MapFieldsRowChanged;

            public event MapFieldsRowChangeEventHandler MapFieldsRowDeleting;

            public event MapFieldsRowChangeEventHandler MapFieldsRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MapFieldsDataTable() {
                this.TableName = "MapFields";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DbTypeColumn {
                get {
                    return this.columnDbType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TypeColumn {
                get {
                    return this.columnType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bBatchPrintMapColumn {
                get {
                    return this.columnbBatchPrintMap;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DbConnectionStringColumn {
                get {
                    return this.columnDbConnectionString;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DbPathColumn {
                get {
                    return this.columnDbPath;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DbNameColumn {
                get {
                    return this.columnDbName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FirstOrderRowColumn {
                get {
                    return this.columnFirstOrderRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bHeaderLineColumn {
                get {
                    return this.columnbHeaderLine;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bSqlAuthenticationColumn {
                get {
                    return this.columnbSqlAuthentication;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UsernameColumn {
                get {
                    return this.columnUsername;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PasswordColumn {
                get {
                    return this.columnPassword;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DbTableColumn {
                get {
                    return this.columnDbTable;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReferenceIDColumn {
                get {
                    return this.columnReferenceID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReferenceID2Column {
                get {
                    return this.columnReferenceID2;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReferenceID3Column {
                get {
                    return this.columnReferenceID3;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReferenceID4Column {
                get {
                    return this.columnReferenceID4;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MailClassCodeColumn {
                get {
                    return this.columnMailClassCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TrackingCodeColumn {
                get {
                    return this.columnTrackingCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FirstNameColumn {
                get {
                    return this.columnFirstName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastNameColumn {
                get {
                    return this.columnLastName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyColumn {
                get {
                    return this.columnCompany;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Address1Column {
                get {
                    return this.columnAddress1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Address2Column {
                get {
                    return this.columnAddress2;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Address3Column {
                get {
                    return this.columnAddress3;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Address4Column {
                get {
                    return this.columnAddress4;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CityColumn {
                get {
                    return this.columnCity;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StateColumn {
                get {
                    return this.columnState;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ZipCodeColumn {
                get {
                    return this.columnZipCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CountryColumn {
                get {
                    return this.columnCountry;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PhoneColumn {
                get {
                    return this.columnPhone;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EmailColumn {
                get {
                    return this.columnEmail;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReturnAddressFullColumn {
                get {
                    return this.columnReturnAddressFull;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReturnAddress1Column {
                get {
                    return this.columnReturnAddress1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReturnAddress2Column {
                get {
                    return this.columnReturnAddress2;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReturnAddress3Column {
                get {
                    return this.columnReturnAddress3;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReturnAddress4Column {
                get {
                    return this.columnReturnAddress4;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReturnAddress5Column {
                get {
                    return this.columnReturnAddress5;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReturnAddress6Column {
                get {
                    return this.columnReturnAddress6;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bCombineReturnAddressLines456Column {
                get {
                    return this.columnbCombineReturnAddressLines456;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MomBoxIdColumn {
                get {
                    return this.columnMomBoxId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MomOrderIdColumn {
                get {
                    return this.columnMomOrderId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MomUsiStatusColumn {
                get {
                    return this.columnMomUsiStatus;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MomShipDateColumn {
                get {
                    return this.columnMomShipDate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValueColumn {
                get {
                    return this.columnValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GroupCodeColumn {
                get {
                    return this.columnGroupCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PackageLengthColumn {
                get {
                    return this.columnPackageLength;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PackageWidthColumn {
                get {
                    return this.columnPackageWidth;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PackageHeightColumn {
                get {
                    return this.columnPackageHeight;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PackageNameColumn {
                get {
                    return this.columnPackageName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RubberStamp1Column {
                get {
                    return this.columnRubberStamp1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RubberStamp2Column {
                get {
                    return this.columnRubberStamp2;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RubberStamp3Column {
                get {
                    return this.columnRubberStamp3;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RubberStamp4Column {
                get {
                    return this.columnRubberStamp4;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RubberStamp5Column {
                get {
                    return this.columnRubberStamp5;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RubberStamp6Column {
                get {
                    return this.columnRubberStamp6;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RubberStamp7Column {
                get {
                    return this.columnRubberStamp7;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RubberStamp8Column {
                get {
                    return this.columnRubberStamp8;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RubberStamp9Column {
                get {
                    return this.columnRubberStamp9;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RubberStamp10Column {
                get {
                    return this.columnRubberStamp10;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WeightColumn {
                get {
                    return this.columnWeight;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bPoundsColumn {
                get {
                    return this.columnbPounds;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bUseMyPhoneColumn {
                get {
                    return this.columnbUseMyPhone;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SelectStatementColumn {
                get {
                    return this.columnSelectStatement;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CheckTableSchemaOnlyColumn {
                get {
                    return this.columnCheckTableSchemaOnly;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DummyOrderNumberColumn {
                get {
                    return this.columnDummyOrderNumber;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BatchPrintDefaultMailServiceColumn {
                get {
                    return this.columnBatchPrintDefaultMailService;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BatchPrintIntlDefaultMailServiceColumn {
                get {
                    return this.columnBatchPrintIntlDefaultMailService;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BatchPrintDefaultWeightColumn {
                get {
                    return this.columnBatchPrintDefaultWeight;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BatchPrintIntlDefaultWeightColumn {
                get {
                    return this.columnBatchPrintIntlDefaultWeight;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PartnerIDColumn {
                get {
                    return this.columnPartnerID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DutiesPayerColumn {
                get {
                    return this.columnDutiesPayer;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RecipientTaxIDColumn {
                get {
                    return this.columnRecipientTaxID;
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
            public MapFieldsRow this[int index] {
                get {
                    return ((MapFieldsRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddMapFieldsRow(MapFieldsRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                MapFieldsDataTable cln = ((MapFieldsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new MapFieldsDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnName = base.Columns["Name"];
                this.columnDbType = base.Columns["DbType"];
                this.columnType = base.Columns["Type"];
                this.columnbBatchPrintMap = base.Columns["bBatchPrintMap"];
                this.columnDbConnectionString = base.Columns["DbConnectionString"];
                this.columnDbPath = base.Columns["DbPath"];
                this.columnDbName = base.Columns["DbName"];
                this.columnFirstOrderRow = base.Columns["FirstOrderRow"];
                this.columnbHeaderLine = base.Columns["bHeaderLine"];
                this.columnbSqlAuthentication = base.Columns["bSqlAuthentication"];
                this.columnUsername = base.Columns["Username"];
                this.columnPassword = base.Columns["Password"];
                this.columnDbTable = base.Columns["DbTable"];
                this.columnReferenceID = base.Columns["ReferenceID"];
                this.columnReferenceID2 = base.Columns["ReferenceID2"];
                this.columnReferenceID3 = base.Columns["ReferenceID3"];
                this.columnReferenceID4 = base.Columns["ReferenceID4"];
                this.columnMailClassCode = base.Columns["MailClassCode"];
                this.columnTrackingCode = base.Columns["TrackingCode"];
                this.columnFirstName = base.Columns["FirstName"];
                this.columnLastName = base.Columns["LastName"];
                this.columnCompany = base.Columns["Company"];
                this.columnAddress1 = base.Columns["Address1"];
                this.columnAddress2 = base.Columns["Address2"];
                this.columnAddress3 = base.Columns["Address3"];
                this.columnAddress4 = base.Columns["Address4"];
                this.columnCity = base.Columns["City"];
                this.columnState = base.Columns["State"];
                this.columnZipCode = base.Columns["ZipCode"];
                this.columnCountry = base.Columns["Country"];
                this.columnPhone = base.Columns["Phone"];
                this.columnEmail = base.Columns["Email"];
                this.columnReturnAddressFull = base.Columns["ReturnAddressFull"];
                this.columnReturnAddress1 = base.Columns["ReturnAddress1"];
                this.columnReturnAddress2 = base.Columns["ReturnAddress2"];
                this.columnReturnAddress3 = base.Columns["ReturnAddress3"];
                this.columnReturnAddress4 = base.Columns["ReturnAddress4"];
                this.columnReturnAddress5 = base.Columns["ReturnAddress5"];
                this.columnReturnAddress6 = base.Columns["ReturnAddress6"];
                this.columnbCombineReturnAddressLines456 = base.Columns["bCombineReturnAddressLines456"];
                this.columnMomBoxId = base.Columns["MomBoxId"];
                this.columnMomOrderId = base.Columns["MomOrderId"];
                this.columnMomUsiStatus = base.Columns["MomUsiStatus"];
                this.columnMomShipDate = base.Columns["MomShipDate"];
                this.columnValue = base.Columns["Value"];
                this.columnDescription = base.Columns["Description"];
                this.columnGroupCode = base.Columns["GroupCode"];
                this.columnPackageLength = base.Columns["PackageLength"];
                this.columnPackageWidth = base.Columns["PackageWidth"];
                this.columnPackageHeight = base.Columns["PackageHeight"];
                this.columnPackageName = base.Columns["PackageName"];
                this.columnRubberStamp1 = base.Columns["RubberStamp1"];
                this.columnRubberStamp2 = base.Columns["RubberStamp2"];
                this.columnRubberStamp3 = base.Columns["RubberStamp3"];
                this.columnRubberStamp4 = base.Columns["RubberStamp4"];
                this.columnRubberStamp5 = base.Columns["RubberStamp5"];
                this.columnRubberStamp6 = base.Columns["RubberStamp6"];
                this.columnRubberStamp7 = base.Columns["RubberStamp7"];
                this.columnRubberStamp8 = base.Columns["RubberStamp8"];
                this.columnRubberStamp9 = base.Columns["RubberStamp9"];
                this.columnRubberStamp10 = base.Columns["RubberStamp10"];
                this.columnWeight = base.Columns["Weight"];
                this.columnbPounds = base.Columns["bPounds"];
                this.columnbUseMyPhone = base.Columns["bUseMyPhone"];
                this.columnSelectStatement = base.Columns["SelectStatement"];
                this.columnCheckTableSchemaOnly = base.Columns["CheckTableSchemaOnly"];
                this.columnDummyOrderNumber = base.Columns["DummyOrderNumber"];
                this.columnBatchPrintDefaultMailService = base.Columns["BatchPrintDefaultMailService"];
                this.columnBatchPrintIntlDefaultMailService = base.Columns["BatchPrintIntlDefaultMailService"];
                this.columnBatchPrintDefaultWeight = base.Columns["BatchPrintDefaultWeight"];
                this.columnBatchPrintIntlDefaultWeight = base.Columns["BatchPrintIntlDefaultWeight"];
                this.columnPartnerID = base.Columns["PartnerID"];
                this.columnDutiesPayer = base.Columns["DutiesPayer"];
                this.columnRecipientTaxID = base.Columns["RecipientTaxID"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnDbType = new global::System.Data.DataColumn("DbType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDbType);
                this.columnType = new global::System.Data.DataColumn("Type", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType);
                this.columnbBatchPrintMap = new global::System.Data.DataColumn("bBatchPrintMap", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbBatchPrintMap);
                this.columnDbConnectionString = new global::System.Data.DataColumn("DbConnectionString", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDbConnectionString);
                this.columnDbPath = new global::System.Data.DataColumn("DbPath", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDbPath);
                this.columnDbName = new global::System.Data.DataColumn("DbName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDbName);
                this.columnFirstOrderRow = new global::System.Data.DataColumn("FirstOrderRow", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFirstOrderRow);
                this.columnbHeaderLine = new global::System.Data.DataColumn("bHeaderLine", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbHeaderLine);
                this.columnbSqlAuthentication = new global::System.Data.DataColumn("bSqlAuthentication", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbSqlAuthentication);
                this.columnUsername = new global::System.Data.DataColumn("Username", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUsername);
                this.columnPassword = new global::System.Data.DataColumn("Password", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPassword);
                this.columnDbTable = new global::System.Data.DataColumn("DbTable", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDbTable);
                this.columnReferenceID = new global::System.Data.DataColumn("ReferenceID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReferenceID);
                this.columnReferenceID2 = new global::System.Data.DataColumn("ReferenceID2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReferenceID2);
                this.columnReferenceID3 = new global::System.Data.DataColumn("ReferenceID3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReferenceID3);
                this.columnReferenceID4 = new global::System.Data.DataColumn("ReferenceID4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReferenceID4);
                this.columnMailClassCode = new global::System.Data.DataColumn("MailClassCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMailClassCode);
                this.columnTrackingCode = new global::System.Data.DataColumn("TrackingCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTrackingCode);
                this.columnFirstName = new global::System.Data.DataColumn("FirstName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFirstName);
                this.columnLastName = new global::System.Data.DataColumn("LastName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastName);
                this.columnCompany = new global::System.Data.DataColumn("Company", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompany);
                this.columnAddress1 = new global::System.Data.DataColumn("Address1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress1);
                this.columnAddress2 = new global::System.Data.DataColumn("Address2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress2);
                this.columnAddress3 = new global::System.Data.DataColumn("Address3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress3);
                this.columnAddress4 = new global::System.Data.DataColumn("Address4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress4);
                this.columnCity = new global::System.Data.DataColumn("City", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCity);
                this.columnState = new global::System.Data.DataColumn("State", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnState);
                this.columnZipCode = new global::System.Data.DataColumn("ZipCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZipCode);
                this.columnCountry = new global::System.Data.DataColumn("Country", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCountry);
                this.columnPhone = new global::System.Data.DataColumn("Phone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPhone);
                this.columnEmail = new global::System.Data.DataColumn("Email", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmail);
                this.columnReturnAddressFull = new global::System.Data.DataColumn("ReturnAddressFull", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReturnAddressFull);
                this.columnReturnAddress1 = new global::System.Data.DataColumn("ReturnAddress1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReturnAddress1);
                this.columnReturnAddress2 = new global::System.Data.DataColumn("ReturnAddress2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReturnAddress2);
                this.columnReturnAddress3 = new global::System.Data.DataColumn("ReturnAddress3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReturnAddress3);
                this.columnReturnAddress4 = new global::System.Data.DataColumn("ReturnAddress4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReturnAddress4);
                this.columnReturnAddress5 = new global::System.Data.DataColumn("ReturnAddress5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReturnAddress5);
                this.columnReturnAddress6 = new global::System.Data.DataColumn("ReturnAddress6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReturnAddress6);
                this.columnbCombineReturnAddressLines456 = new global::System.Data.DataColumn("bCombineReturnAddressLines456", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbCombineReturnAddressLines456);
                this.columnMomBoxId = new global::System.Data.DataColumn("MomBoxId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMomBoxId);
                this.columnMomOrderId = new global::System.Data.DataColumn("MomOrderId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMomOrderId);
                this.columnMomUsiStatus = new global::System.Data.DataColumn("MomUsiStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMomUsiStatus);
                this.columnMomShipDate = new global::System.Data.DataColumn("MomShipDate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMomShipDate);
                this.columnValue = new global::System.Data.DataColumn("Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValue);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnGroupCode = new global::System.Data.DataColumn("GroupCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGroupCode);
                this.columnPackageLength = new global::System.Data.DataColumn("PackageLength", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPackageLength);
                this.columnPackageWidth = new global::System.Data.DataColumn("PackageWidth", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPackageWidth);
                this.columnPackageHeight = new global::System.Data.DataColumn("PackageHeight", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPackageHeight);
                this.columnPackageName = new global::System.Data.DataColumn("PackageName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPackageName);
                this.columnRubberStamp1 = new global::System.Data.DataColumn("RubberStamp1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRubberStamp1);
                this.columnRubberStamp2 = new global::System.Data.DataColumn("RubberStamp2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRubberStamp2);
                this.columnRubberStamp3 = new global::System.Data.DataColumn("RubberStamp3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRubberStamp3);
                this.columnRubberStamp4 = new global::System.Data.DataColumn("RubberStamp4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRubberStamp4);
                this.columnRubberStamp5 = new global::System.Data.DataColumn("RubberStamp5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRubberStamp5);
                this.columnRubberStamp6 = new global::System.Data.DataColumn("RubberStamp6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRubberStamp6);
                this.columnRubberStamp7 = new global::System.Data.DataColumn("RubberStamp7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRubberStamp7);
                this.columnRubberStamp8 = new global::System.Data.DataColumn("RubberStamp8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRubberStamp8);
                this.columnRubberStamp9 = new global::System.Data.DataColumn("RubberStamp9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRubberStamp9);
                this.columnRubberStamp10 = new global::System.Data.DataColumn("RubberStamp10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRubberStamp10);
                this.columnWeight = new global::System.Data.DataColumn("Weight", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWeight);
                this.columnbPounds = new global::System.Data.DataColumn("bPounds", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbPounds);
                this.columnbUseMyPhone = new global::System.Data.DataColumn("bUseMyPhone", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbUseMyPhone);
                this.columnSelectStatement = new global::System.Data.DataColumn("SelectStatement", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSelectStatement);
                this.columnCheckTableSchemaOnly = new global::System.Data.DataColumn("CheckTableSchemaOnly", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCheckTableSchemaOnly);
                this.columnDummyOrderNumber = new global::System.Data.DataColumn("DummyOrderNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDummyOrderNumber);
                this.columnBatchPrintDefaultMailService = new global::System.Data.DataColumn("BatchPrintDefaultMailService", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBatchPrintDefaultMailService);
                this.columnBatchPrintIntlDefaultMailService = new global::System.Data.DataColumn("BatchPrintIntlDefaultMailService", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBatchPrintIntlDefaultMailService);
                this.columnBatchPrintDefaultWeight = new global::System.Data.DataColumn("BatchPrintDefaultWeight", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBatchPrintDefaultWeight);
                this.columnBatchPrintIntlDefaultWeight = new global::System.Data.DataColumn("BatchPrintIntlDefaultWeight", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBatchPrintIntlDefaultWeight);
                this.columnPartnerID = new global::System.Data.DataColumn("PartnerID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPartnerID);
                this.columnDutiesPayer = new global::System.Data.DataColumn("DutiesPayer", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDutiesPayer);
                this.columnRecipientTaxID = new global::System.Data.DataColumn("RecipientTaxID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRecipientTaxID);
                this.columnName.AllowDBNull = false;
                this.columnName.DefaultValue = ((string)(""));
                this.columnDbType.AllowDBNull = false;
                this.columnDbType.DefaultValue = ((string)(""));
                this.columnType.AllowDBNull = false;
                this.columnType.DefaultValue = ((string)(""));
                this.columnbBatchPrintMap.AllowDBNull = false;
                this.columnbBatchPrintMap.DefaultValue = ((bool)(false));
                this.columnDbConnectionString.AllowDBNull = false;
                this.columnDbConnectionString.DefaultValue = ((string)(""));
                this.columnDbPath.AllowDBNull = false;
                this.columnDbPath.DefaultValue = ((string)(""));
                this.columnDbName.AllowDBNull = false;
                this.columnDbName.DefaultValue = ((string)(""));
                this.columnFirstOrderRow.AllowDBNull = false;
                this.columnFirstOrderRow.DefaultValue = ((int)(1));
                this.columnbHeaderLine.AllowDBNull = false;
                this.columnbHeaderLine.DefaultValue = ((bool)(false));
                this.columnbSqlAuthentication.AllowDBNull = false;
                this.columnbSqlAuthentication.DefaultValue = ((bool)(false));
                this.columnUsername.AllowDBNull = false;
                this.columnUsername.DefaultValue = ((string)(""));
                this.columnPassword.AllowDBNull = false;
                this.columnPassword.DefaultValue = ((string)(""));
                this.columnDbTable.AllowDBNull = false;
                this.columnDbTable.DefaultValue = ((string)(""));
                this.columnReferenceID.AllowDBNull = false;
                this.columnReferenceID.DefaultValue = ((string)(""));
                this.columnReferenceID2.AllowDBNull = false;
                this.columnReferenceID2.DefaultValue = ((string)(""));
                this.columnReferenceID3.AllowDBNull = false;
                this.columnReferenceID3.DefaultValue = ((string)(""));
                this.columnReferenceID4.AllowDBNull = false;
                this.columnReferenceID4.DefaultValue = ((string)(""));
                this.columnMailClassCode.AllowDBNull = false;
                this.columnMailClassCode.DefaultValue = ((string)(""));
                this.columnTrackingCode.AllowDBNull = false;
                this.columnTrackingCode.DefaultValue = ((string)(""));
                this.columnFirstName.AllowDBNull = false;
                this.columnFirstName.DefaultValue = ((string)(""));
                this.columnLastName.AllowDBNull = false;
                this.columnLastName.DefaultValue = ((string)(""));
                this.columnCompany.AllowDBNull = false;
                this.columnCompany.DefaultValue = ((string)(""));
                this.columnAddress1.AllowDBNull = false;
                this.columnAddress1.DefaultValue = ((string)(""));
                this.columnAddress2.AllowDBNull = false;
                this.columnAddress2.DefaultValue = ((string)(""));
                this.columnAddress3.AllowDBNull = false;
                this.columnAddress3.DefaultValue = ((string)(""));
                this.columnAddress4.AllowDBNull = false;
                this.columnAddress4.DefaultValue = ((string)(""));
                this.columnCity.AllowDBNull = false;
                this.columnCity.DefaultValue = ((string)(""));
                this.columnState.AllowDBNull = false;
                this.columnState.DefaultValue = ((string)(""));
                this.columnZipCode.AllowDBNull = false;
                this.columnZipCode.DefaultValue = ((string)(""));
                this.columnCountry.AllowDBNull = false;
                this.columnCountry.DefaultValue = ((string)(""));
                this.columnPhone.AllowDBNull = false;
                this.columnPhone.DefaultValue = ((string)(""));
                this.columnEmail.AllowDBNull = false;
                this.columnEmail.DefaultValue = ((string)(""));
                this.columnReturnAddressFull.AllowDBNull = false;
                this.columnReturnAddressFull.DefaultValue = ((string)(""));
                this.columnReturnAddress1.AllowDBNull = false;
                this.columnReturnAddress1.DefaultValue = ((string)(""));
                this.columnReturnAddress2.AllowDBNull = false;
                this.columnReturnAddress2.DefaultValue = ((string)(""));
                this.columnReturnAddress3.AllowDBNull = false;
                this.columnReturnAddress3.DefaultValue = ((string)(""));
                this.columnReturnAddress4.AllowDBNull = false;
                this.columnReturnAddress4.DefaultValue = ((string)(""));
                this.columnReturnAddress5.AllowDBNull = false;
                this.columnReturnAddress5.DefaultValue = ((string)(""));
                this.columnReturnAddress6.AllowDBNull = false;
                this.columnReturnAddress6.DefaultValue = ((string)(""));
                this.columnbCombineReturnAddressLines456.AllowDBNull = false;
                this.columnbCombineReturnAddressLines456.DefaultValue = ((bool)(false));
                this.columnMomBoxId.AllowDBNull = false;
                this.columnMomBoxId.DefaultValue = ((string)(""));
                this.columnMomOrderId.AllowDBNull = false;
                this.columnMomOrderId.DefaultValue = ((string)(""));
                this.columnMomUsiStatus.AllowDBNull = false;
                this.columnMomUsiStatus.DefaultValue = ((string)(""));
                this.columnMomShipDate.AllowDBNull = false;
                this.columnMomShipDate.DefaultValue = ((string)(""));
                this.columnValue.AllowDBNull = false;
                this.columnValue.DefaultValue = ((string)(""));
                this.columnDescription.AllowDBNull = false;
                this.columnDescription.DefaultValue = ((string)(""));
                this.columnGroupCode.AllowDBNull = false;
                this.columnGroupCode.DefaultValue = ((string)(""));
                this.columnPackageLength.AllowDBNull = false;
                this.columnPackageLength.DefaultValue = ((string)(""));
                this.columnPackageWidth.AllowDBNull = false;
                this.columnPackageWidth.DefaultValue = ((string)(""));
                this.columnPackageHeight.AllowDBNull = false;
                this.columnPackageHeight.DefaultValue = ((string)(""));
                this.columnPackageName.AllowDBNull = false;
                this.columnPackageName.DefaultValue = ((string)(""));
                this.columnRubberStamp1.AllowDBNull = false;
                this.columnRubberStamp1.DefaultValue = ((string)(""));
                this.columnRubberStamp2.AllowDBNull = false;
                this.columnRubberStamp2.DefaultValue = ((string)(""));
                this.columnRubberStamp3.AllowDBNull = false;
                this.columnRubberStamp3.DefaultValue = ((string)(""));
                this.columnRubberStamp4.AllowDBNull = false;
                this.columnRubberStamp4.DefaultValue = ((string)(""));
                this.columnRubberStamp5.AllowDBNull = false;
                this.columnRubberStamp5.DefaultValue = ((string)(""));
                this.columnRubberStamp6.AllowDBNull = false;
                this.columnRubberStamp6.DefaultValue = ((string)(""));
                this.columnRubberStamp7.AllowDBNull = false;
                this.columnRubberStamp7.DefaultValue = ((string)(""));
                this.columnRubberStamp8.AllowDBNull = false;
                this.columnRubberStamp8.DefaultValue = ((string)(""));
                this.columnRubberStamp9.AllowDBNull = false;
                this.columnRubberStamp9.DefaultValue = ((string)(""));
                this.columnRubberStamp10.AllowDBNull = false;
                this.columnRubberStamp10.DefaultValue = ((string)(""));
                this.columnWeight.AllowDBNull = false;
                this.columnWeight.DefaultValue = ((string)(""));
                this.columnbPounds.AllowDBNull = false;
                this.columnbPounds.DefaultValue = ((bool)(false));
                this.columnbUseMyPhone.AllowDBNull = false;
                this.columnbUseMyPhone.DefaultValue = ((bool)(false));
                this.columnSelectStatement.AllowDBNull = false;
                this.columnSelectStatement.DefaultValue = ((string)(""));
                this.columnCheckTableSchemaOnly.AllowDBNull = false;
                this.columnCheckTableSchemaOnly.DefaultValue = ((bool)(true));
                this.columnDummyOrderNumber.AllowDBNull = false;
                this.columnDummyOrderNumber.DefaultValue = ((string)(""));
                this.columnBatchPrintDefaultMailService.AllowDBNull = false;
                this.columnBatchPrintDefaultMailService.DefaultValue = ((string)(""));
                this.columnBatchPrintIntlDefaultMailService.AllowDBNull = false;
                this.columnBatchPrintIntlDefaultMailService.DefaultValue = ((string)(""));
                this.columnBatchPrintDefaultWeight.AllowDBNull = false;
                this.columnBatchPrintDefaultWeight.DefaultValue = ((int)(0));
                this.columnBatchPrintIntlDefaultWeight.AllowDBNull = false;
                this.columnBatchPrintIntlDefaultWeight.DefaultValue = ((int)(0));
                this.columnPartnerID.AllowDBNull = false;
                this.columnPartnerID.DefaultValue = ((string)(""));
                this.columnDutiesPayer.AllowDBNull = false;
                this.columnDutiesPayer.DefaultValue = ((string)(""));
                this.columnRecipientTaxID.AllowDBNull = false;
                this.columnRecipientTaxID.DefaultValue = ((string)(""));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MapFieldsRow NewMapFieldsRow() {
                return ((MapFieldsRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MapFieldsRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(MapFieldsRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.MapFieldsRowChanged != null)) {
                    this.MapFieldsRowChanged(this, new MapFieldsRowChangeEvent(((MapFieldsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.MapFieldsRowChanging != null)) {
                    this.MapFieldsRowChanging(this, new MapFieldsRowChangeEvent(((MapFieldsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.MapFieldsRowDeleted != null)) {
                    this.MapFieldsRowDeleted(this, new MapFieldsRowChangeEvent(((MapFieldsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.MapFieldsRowDeleting != null)) {
                    this.MapFieldsRowDeleting(this, new MapFieldsRowChangeEvent(((MapFieldsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveMapFieldsRow(MapFieldsRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class MapFieldsRow : global::System.Data.DataRow {

            private MapFieldsDataTable tableMapFields;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MapFieldsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMapFields = ((MapFieldsDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    return ((string)(this[this.tableMapFields.NameColumn]));
                }
                set {
                    this[this.tableMapFields.NameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DbType {
                get {
                    return ((string)(this[this.tableMapFields.DbTypeColumn]));
                }
                set {
                    this[this.tableMapFields.DbTypeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Type {
                get {
                    return ((string)(this[this.tableMapFields.TypeColumn]));
                }
                set {
                    this[this.tableMapFields.TypeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bBatchPrintMap {
                get {
                    return ((bool)(this[this.tableMapFields.bBatchPrintMapColumn]));
                }
                set {
                    this[this.tableMapFields.bBatchPrintMapColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DbConnectionString {
                get {
                    return ((string)(this[this.tableMapFields.DbConnectionStringColumn]));
                }
                set {
                    this[this.tableMapFields.DbConnectionStringColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DbPath {
                get {
                    return ((string)(this[this.tableMapFields.DbPathColumn]));
                }
                set {
                    this[this.tableMapFields.DbPathColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DbName {
                get {
                    return ((string)(this[this.tableMapFields.DbNameColumn]));
                }
                set {
                    this[this.tableMapFields.DbNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int FirstOrderRow {
                get {
                    return ((int)(this[this.tableMapFields.FirstOrderRowColumn]));
                }
                set {
                    this[this.tableMapFields.FirstOrderRowColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bHeaderLine {
                get {
                    return ((bool)(this[this.tableMapFields.bHeaderLineColumn]));
                }
                set {
                    this[this.tableMapFields.bHeaderLineColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bSqlAuthentication {
                get {
                    return ((bool)(this[this.tableMapFields.bSqlAuthenticationColumn]));
                }
                set {
                    this[this.tableMapFields.bSqlAuthenticationColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Username {
                get {
                    return ((string)(this[this.tableMapFields.UsernameColumn]));
                }
                set {
                    this[this.tableMapFields.UsernameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Password {
                get {
                    return ((string)(this[this.tableMapFields.PasswordColumn]));
                }
                set {
                    this[this.tableMapFields.PasswordColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DbTable {
                get {
                    return ((string)(this[this.tableMapFields.DbTableColumn]));
                }
                set {
                    this[this.tableMapFields.DbTableColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReferenceID {
                get {
                    return ((string)(this[this.tableMapFields.ReferenceIDColumn]));
                }
                set {
                    this[this.tableMapFields.ReferenceIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReferenceID2 {
                get {
                    return ((string)(this[this.tableMapFields.ReferenceID2Column]));
                }
                set {
                    this[this.tableMapFields.ReferenceID2Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReferenceID3 {
                get {
                    return ((string)(this[this.tableMapFields.ReferenceID3Column]));
                }
                set {
                    this[this.tableMapFields.ReferenceID3Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReferenceID4 {
                get {
                    return ((string)(this[this.tableMapFields.ReferenceID4Column]));
                }
                set {
                    this[this.tableMapFields.ReferenceID4Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MailClassCode {
                get {
                    return ((string)(this[this.tableMapFields.MailClassCodeColumn]));
                }
                set {
                    this[this.tableMapFields.MailClassCodeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TrackingCode {
                get {
                    return ((string)(this[this.tableMapFields.TrackingCodeColumn]));
                }
                set {
                    this[this.tableMapFields.TrackingCodeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FirstName {
                get {
                    return ((string)(this[this.tableMapFields.FirstNameColumn]));
                }
                set {
                    this[this.tableMapFields.FirstNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LastName {
                get {
                    return ((string)(this[this.tableMapFields.LastNameColumn]));
                }
                set {
                    this[this.tableMapFields.LastNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Company {
                get {
                    return ((string)(this[this.tableMapFields.CompanyColumn]));
                }
                set {
                    this[this.tableMapFields.CompanyColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Address1 {
                get {
                    return ((string)(this[this.tableMapFields.Address1Column]));
                }
                set {
                    this[this.tableMapFields.Address1Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Address2 {
                get {
                    return ((string)(this[this.tableMapFields.Address2Column]));
                }
                set {
                    this[this.tableMapFields.Address2Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Address3 {
                get {
                    return ((string)(this[this.tableMapFields.Address3Column]));
                }
                set {
                    this[this.tableMapFields.Address3Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Address4 {
                get {
                    return ((string)(this[this.tableMapFields.Address4Column]));
                }
                set {
                    this[this.tableMapFields.Address4Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string City {
                get {
                    return ((string)(this[this.tableMapFields.CityColumn]));
                }
                set {
                    this[this.tableMapFields.CityColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string State {
                get {
                    return ((string)(this[this.tableMapFields.StateColumn]));
                }
                set {
                    this[this.tableMapFields.StateColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ZipCode {
                get {
                    return ((string)(this[this.tableMapFields.ZipCodeColumn]));
                }
                set {
                    this[this.tableMapFields.ZipCodeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Country {
                get {
                    return ((string)(this[this.tableMapFields.CountryColumn]));
                }
                set {
                    this[this.tableMapFields.CountryColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Phone {
                get {
                    return ((string)(this[this.tableMapFields.PhoneColumn]));
                }
                set {
                    this[this.tableMapFields.PhoneColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Email {
                get {
                    return ((string)(this[this.tableMapFields.EmailColumn]));
                }
                set {
                    this[this.tableMapFields.EmailColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReturnAddressFull {
                get {
                    return ((string)(this[this.tableMapFields.ReturnAddressFullColumn]));
                }
                set {
                    this[this.tableMapFields.ReturnAddressFullColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReturnAddress1 {
                get {
                    return ((string)(this[this.tableMapFields.ReturnAddress1Column]));
                }
                set {
                    this[this.tableMapFields.ReturnAddress1Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReturnAddress2 {
                get {
                    return ((string)(this[this.tableMapFields.ReturnAddress2Column]));
                }
                set {
                    this[this.tableMapFields.ReturnAddress2Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReturnAddress3 {
                get {
                    return ((string)(this[this.tableMapFields.ReturnAddress3Column]));
                }
                set {
                    this[this.tableMapFields.ReturnAddress3Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReturnAddress4 {
                get {
                    return ((string)(this[this.tableMapFields.ReturnAddress4Column]));
                }
                set {
                    this[this.tableMapFields.ReturnAddress4Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReturnAddress5 {
                get {
                    return ((string)(this[this.tableMapFields.ReturnAddress5Column]));
                }
                set {
                    this[this.tableMapFields.ReturnAddress5Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReturnAddress6 {
                get {
                    return ((string)(this[this.tableMapFields.ReturnAddress6Column]));
                }
                set {
                    this[this.tableMapFields.ReturnAddress6Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bCombineReturnAddressLines456 {
                get {
                    return ((bool)(this[this.tableMapFields.bCombineReturnAddressLines456Column]));
                }
                set {
                    this[this.tableMapFields.bCombineReturnAddressLines456Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MomBoxId {
                get {
                    return ((string)(this[this.tableMapFields.MomBoxIdColumn]));
                }
                set {
                    this[this.tableMapFields.MomBoxIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MomOrderId {
                get {
                    return ((string)(this[this.tableMapFields.MomOrderIdColumn]));
                }
                set {
                    this[this.tableMapFields.MomOrderIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MomUsiStatus {
                get {
                    return ((string)(this[this.tableMapFields.MomUsiStatusColumn]));
                }
                set {
                    this[this.tableMapFields.MomUsiStatusColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MomShipDate {
                get {
                    return ((string)(this[this.tableMapFields.MomShipDateColumn]));
                }
                set {
                    this[this.tableMapFields.MomShipDateColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Value {
                get {
                    return ((string)(this[this.tableMapFields.ValueColumn]));
                }
                set {
                    this[this.tableMapFields.ValueColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    return ((string)(this[this.tableMapFields.DescriptionColumn]));
                }
                set {
                    this[this.tableMapFields.DescriptionColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string GroupCode {
                get {
                    return ((string)(this[this.tableMapFields.GroupCodeColumn]));
                }
                set {
                    this[this.tableMapFields.GroupCodeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PackageLength {
                get {
                    return ((string)(this[this.tableMapFields.PackageLengthColumn]));
                }
                set {
                    this[this.tableMapFields.PackageLengthColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PackageWidth {
                get {
                    return ((string)(this[this.tableMapFields.PackageWidthColumn]));
                }
                set {
                    this[this.tableMapFields.PackageWidthColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PackageHeight {
                get {
                    return ((string)(this[this.tableMapFields.PackageHeightColumn]));
                }
                set {
                    this[this.tableMapFields.PackageHeightColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PackageName {
                get {
                    return ((string)(this[this.tableMapFields.PackageNameColumn]));
                }
                set {
                    this[this.tableMapFields.PackageNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RubberStamp1 {
                get {
                    return ((string)(this[this.tableMapFields.RubberStamp1Column]));
                }
                set {
                    this[this.tableMapFields.RubberStamp1Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RubberStamp2 {
                get {
                    return ((string)(this[this.tableMapFields.RubberStamp2Column]));
                }
                set {
                    this[this.tableMapFields.RubberStamp2Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RubberStamp3 {
                get {
                    return ((string)(this[this.tableMapFields.RubberStamp3Column]));
                }
                set {
                    this[this.tableMapFields.RubberStamp3Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RubberStamp4 {
                get {
                    return ((string)(this[this.tableMapFields.RubberStamp4Column]));
                }
                set {
                    this[this.tableMapFields.RubberStamp4Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RubberStamp5 {
                get {
                    return ((string)(this[this.tableMapFields.RubberStamp5Column]));
                }
                set {
                    this[this.tableMapFields.RubberStamp5Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RubberStamp6 {
                get {
                    return ((string)(this[this.tableMapFields.RubberStamp6Column]));
                }
                set {
                    this[this.tableMapFields.RubberStamp6Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RubberStamp7 {
                get {
                    return ((string)(this[this.tableMapFields.RubberStamp7Column]));
                }
                set {
                    this[this.tableMapFields.RubberStamp7Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RubberStamp8 {
                get {
                    return ((string)(this[this.tableMapFields.RubberStamp8Column]));
                }
                set {
                    this[this.tableMapFields.RubberStamp8Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RubberStamp9 {
                get {
                    return ((string)(this[this.tableMapFields.RubberStamp9Column]));
                }
                set {
                    this[this.tableMapFields.RubberStamp9Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RubberStamp10 {
                get {
                    return ((string)(this[this.tableMapFields.RubberStamp10Column]));
                }
                set {
                    this[this.tableMapFields.RubberStamp10Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Weight {
                get {
                    return ((string)(this[this.tableMapFields.WeightColumn]));
                }
                set {
                    this[this.tableMapFields.WeightColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bPounds {
                get {
                    return ((bool)(this[this.tableMapFields.bPoundsColumn]));
                }
                set {
                    this[this.tableMapFields.bPoundsColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bUseMyPhone {
                get {
                    return ((bool)(this[this.tableMapFields.bUseMyPhoneColumn]));
                }
                set {
                    this[this.tableMapFields.bUseMyPhoneColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SelectStatement {
                get {
                    return ((string)(this[this.tableMapFields.SelectStatementColumn]));
                }
                set {
                    this[this.tableMapFields.SelectStatementColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool CheckTableSchemaOnly {
                get {
                    return ((bool)(this[this.tableMapFields.CheckTableSchemaOnlyColumn]));
                }
                set {
                    this[this.tableMapFields.CheckTableSchemaOnlyColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DummyOrderNumber {
                get {
                    return ((string)(this[this.tableMapFields.DummyOrderNumberColumn]));
                }
                set {
                    this[this.tableMapFields.DummyOrderNumberColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BatchPrintDefaultMailService {
                get {
                    return ((string)(this[this.tableMapFields.BatchPrintDefaultMailServiceColumn]));
                }
                set {
                    this[this.tableMapFields.BatchPrintDefaultMailServiceColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BatchPrintIntlDefaultMailService {
                get {
                    return ((string)(this[this.tableMapFields.BatchPrintIntlDefaultMailServiceColumn]));
                }
                set {
                    this[this.tableMapFields.BatchPrintIntlDefaultMailServiceColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BatchPrintDefaultWeight {
                get {
                    return ((int)(this[this.tableMapFields.BatchPrintDefaultWeightColumn]));
                }
                set {
                    this[this.tableMapFields.BatchPrintDefaultWeightColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BatchPrintIntlDefaultWeight {
                get {
                    return ((int)(this[this.tableMapFields.BatchPrintIntlDefaultWeightColumn]));
                }
                set {
                    this[this.tableMapFields.BatchPrintIntlDefaultWeightColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PartnerID {
                get {
                    return ((string)(this[this.tableMapFields.PartnerIDColumn]));
                }
                set {
                    this[this.tableMapFields.PartnerIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DutiesPayer {
                get {
                    return ((string)(this[this.tableMapFields.DutiesPayerColumn]));
                }
                set {
                    this[this.tableMapFields.DutiesPayerColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RecipientTaxID {
                get {
                    return ((string)(this[this.tableMapFields.RecipientTaxIDColumn]));
                }
                set {
                    this[this.tableMapFields.RecipientTaxIDColumn] = value;
                }
            }
        }

        public class MapFieldsRowChangeEvent : global::System.EventArgs {

            private MapFieldsRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MapFieldsRowChangeEvent(MapFieldsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MapFieldsRow Row {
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
