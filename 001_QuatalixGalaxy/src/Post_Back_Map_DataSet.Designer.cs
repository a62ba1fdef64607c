
#pragma warning disable 1591

namespace Quatalix.Galaxy {

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute("Post_Back_Map_DataSet")]
    public partial class Post_Back_Map_DataSet : global::System.Data.DataSet {

        private MapFieldsDataTable tableMapFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Post_Back_Map_DataSet() {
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
            Post_Back_Map_DataSet cln = ((Post_Back_Map_DataSet)(base.Clone()));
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
            this.DataSetName = "Post_Back_Map_DataSet";
            this.Namespace = "http://tempuri.org/Post_Back_Map_DataSet.xsd";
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

            private global::System.Data.DataColumn columnDbConnectionString;

            private global::System.Data.DataColumn columnDbPath;

            private global::System.Data.DataColumn columnDbName;

            private global::System.Data.DataColumn columnbHeaderLine;

            private global::System.Data.DataColumn columnbSqlAuthentication;

            private global::System.Data.DataColumn columnUsername;

            private global::System.Data.DataColumn columnPassword;

            private global::System.Data.DataColumn columnDbTable;

            private global::System.Data.DataColumn columnReferenceID;

            private global::System.Data.DataColumn columnMomOrderID;

            private global::System.Data.DataColumn columnMailClass;

            private global::System.Data.DataColumn columnGroupCode;

            private global::System.Data.DataColumn columnPostage;

            private global::System.Data.DataColumn columnPostmarkDate;

            private global::System.Data.DataColumn columnPostmarkDateFormat;

            private global::System.Data.DataColumn columnTransactionDateTime;

            private global::System.Data.DataColumn columnTransactionDateTimeFormat;

            private global::System.Data.DataColumn columnTransactionID;

            private global::System.Data.DataColumn columnTrackingNumber;

            private global::System.Data.DataColumn columnValue;

            private global::System.Data.DataColumn columnInsuranceFee;

            private global::System.Data.DataColumn columnDescription;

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

            private global::System.Data.DataColumn columnWeightOz;

            private global::System.Data.DataColumn columnActualWeight;

            private global::System.Data.DataColumn columnbPounds;

            private global::System.Data.DataColumn columnXmlSource;

            private global::System.Data.DataColumn columnTaxDutyAmount;

            private global::System.Data.DataColumn columnStatus;

            private global::System.Data.DataColumn columnToName;

            private global::System.Data.DataColumn columnToCompany;

            private global::System.Data.DataColumn columnAddress1;

            private global::System.Data.DataColumn columnAddress2;

            private global::System.Data.DataColumn columnAddress3;

            private global::System.Data.DataColumn columnAddress4;

            private global::System.Data.DataColumn columnAddress5;

            private global::System.Data.DataColumn columnAddress6;

            private global::System.Data.DataColumn columnCity;

            private global::System.Data.DataColumn columnState;

            private global::System.Data.DataColumn columnZipCode;

            private global::System.Data.DataColumn columnCountry;

            private global::System.Data.DataColumn columnPackageHeight;

            private global::System.Data.DataColumn columnPackageLength;

            private global::System.Data.DataColumn columnPackageWidth;

            private global::System.Data.DataColumn columnSqlStatement;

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
            public global::System.Data.DataColumn MomOrderIDColumn {
                get {
                    return this.columnMomOrderID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MailClassColumn {
                get {
                    return this.columnMailClass;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GroupCodeColumn {
                get {
                    return this.columnGroupCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PostageColumn {
                get {
                    return this.columnPostage;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PostmarkDateColumn {
                get {
                    return this.columnPostmarkDate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PostmarkDateFormatColumn {
                get {
                    return this.columnPostmarkDateFormat;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TransactionDateTimeColumn {
                get {
                    return this.columnTransactionDateTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TransactionDateTimeFormatColumn {
                get {
                    return this.columnTransactionDateTimeFormat;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TransactionIDColumn {
                get {
                    return this.columnTransactionID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TrackingNumberColumn {
                get {
                    return this.columnTrackingNumber;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValueColumn {
                get {
                    return this.columnValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InsuranceFeeColumn {
                get {
                    return this.columnInsuranceFee;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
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
            public global::System.Data.DataColumn WeightOzColumn {
                get {
                    return this.columnWeightOz;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ActualWeightColumn {
                get {
                    return this.columnActualWeight;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bPoundsColumn {
                get {
                    return this.columnbPounds;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn XmlSourceColumn {
                get {
                    return this.columnXmlSource;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TaxDutyAmountColumn {
                get {
                    return this.columnTaxDutyAmount;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ToNameColumn {
                get {
                    return this.columnToName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ToCompanyColumn {
                get {
                    return this.columnToCompany;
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
            public global::System.Data.DataColumn Address5Column {
                get {
                    return this.columnAddress5;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Address6Column {
                get {
                    return this.columnAddress6;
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
            public global::System.Data.DataColumn PackageHeightColumn {
                get {
                    return this.columnPackageHeight;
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
            public global::System.Data.DataColumn SqlStatementColumn {
                get {
                    return this.columnSqlStatement;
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
                this.columnDbConnectionString = base.Columns["DbConnectionString"];
                this.columnDbPath = base.Columns["DbPath"];
                this.columnDbName = base.Columns["DbName"];
                this.columnbHeaderLine = base.Columns["bHeaderLine"];
                this.columnbSqlAuthentication = base.Columns["bSqlAuthentication"];
                this.columnUsername = base.Columns["Username"];
                this.columnPassword = base.Columns["Password"];
                this.columnDbTable = base.Columns["DbTable"];
                this.columnReferenceID = base.Columns["ReferenceID"];
                this.columnMomOrderID = base.Columns["MomOrderID"];
                this.columnMailClass = base.Columns["MailClass"];
                this.columnGroupCode = base.Columns["GroupCode"];
                this.columnPostage = base.Columns["Postage"];
                this.columnPostmarkDate = base.Columns["PostmarkDate"];
                this.columnPostmarkDateFormat = base.Columns["PostmarkDateFormat"];
                this.columnTransactionDateTime = base.Columns["TransactionDateTime"];
                this.columnTransactionDateTimeFormat = base.Columns["TransactionDateTimeFormat"];
                this.columnTransactionID = base.Columns["TransactionID"];
                this.columnTrackingNumber = base.Columns["TrackingNumber"];
                this.columnValue = base.Columns["Value"];
                this.columnInsuranceFee = base.Columns["InsuranceFee"];
                this.columnDescription = base.Columns["Description"];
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
                this.columnWeightOz = base.Columns["WeightOz"];
                this.columnActualWeight = base.Columns["ActualWeight"];
                this.columnbPounds = base.Columns["bPounds"];
                this.columnXmlSource = base.Columns["XmlSource"];
                this.columnTaxDutyAmount = base.Columns["TaxDutyAmount"];
                this.columnStatus = base.Columns["Status"];
                this.columnToName = base.Columns["ToName"];
                this.columnToCompany = base.Columns["ToCompany"];
                this.columnAddress1 = base.Columns["Address1"];
                this.columnAddress2 = base.Columns["Address2"];
                this.columnAddress3 = base.Columns["Address3"];
                this.columnAddress4 = base.Columns["Address4"];
                this.columnAddress5 = base.Columns["Address5"];
                this.columnAddress6 = base.Columns["Address6"];
                this.columnCity = base.Columns["City"];
                this.columnState = base.Columns["State"];
                this.columnZipCode = base.Columns["ZipCode"];
                this.columnCountry = base.Columns["Country"];
                this.columnPackageHeight = base.Columns["PackageHeight"];
                this.columnPackageLength = base.Columns["PackageLength"];
                this.columnPackageWidth = base.Columns["PackageWidth"];
                this.columnSqlStatement = base.Columns["SqlStatement"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnDbType = new global::System.Data.DataColumn("DbType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDbType);
                this.columnType = new global::System.Data.DataColumn("Type", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType);
                this.columnDbConnectionString = new global::System.Data.DataColumn("DbConnectionString", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDbConnectionString);
                this.columnDbPath = new global::System.Data.DataColumn("DbPath", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDbPath);
                this.columnDbName = new global::System.Data.DataColumn("DbName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDbName);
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
                this.columnMomOrderID = new global::System.Data.DataColumn("MomOrderID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMomOrderID);
                this.columnMailClass = new global::System.Data.DataColumn("MailClass", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMailClass);
                this.columnGroupCode = new global::System.Data.DataColumn("GroupCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGroupCode);
                this.columnPostage = new global::System.Data.DataColumn("Postage", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPostage);
                this.columnPostmarkDate = new global::System.Data.DataColumn("PostmarkDate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPostmarkDate);
                this.columnPostmarkDateFormat = new global::System.Data.DataColumn("PostmarkDateFormat", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPostmarkDateFormat);
                this.columnTransactionDateTime = new global::System.Data.DataColumn("TransactionDateTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTransactionDateTime);
                this.columnTransactionDateTimeFormat = new global::System.Data.DataColumn("TransactionDateTimeFormat", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTransactionDateTimeFormat);
                this.columnTransactionID = new global::System.Data.DataColumn("TransactionID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTransactionID);
                this.columnTrackingNumber = new global::System.Data.DataColumn("TrackingNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTrackingNumber);
                this.columnValue = new global::System.Data.DataColumn("Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValue);
                this.columnInsuranceFee = new global::System.Data.DataColumn("InsuranceFee", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInsuranceFee);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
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
                this.columnWeightOz = new global::System.Data.DataColumn("WeightOz", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWeightOz);
                this.columnActualWeight = new global::System.Data.DataColumn("ActualWeight", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActualWeight);
                this.columnbPounds = new global::System.Data.DataColumn("bPounds", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbPounds);
                this.columnXmlSource = new global::System.Data.DataColumn("XmlSource", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnXmlSource);
                this.columnTaxDutyAmount = new global::System.Data.DataColumn("TaxDutyAmount", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaxDutyAmount);
                this.columnStatus = new global::System.Data.DataColumn("Status", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatus);
                this.columnToName = new global::System.Data.DataColumn("ToName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnToName);
                this.columnToCompany = new global::System.Data.DataColumn("ToCompany", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnToCompany);
                this.columnAddress1 = new global::System.Data.DataColumn("Address1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress1);
                this.columnAddress2 = new global::System.Data.DataColumn("Address2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress2);
                this.columnAddress3 = new global::System.Data.DataColumn("Address3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress3);
                this.columnAddress4 = new global::System.Data.DataColumn("Address4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress4);
                this.columnAddress5 = new global::System.Data.DataColumn("Address5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress5);
                this.columnAddress6 = new global::System.Data.DataColumn("Address6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress6);
                this.columnCity = new global::System.Data.DataColumn("City", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCity);
                this.columnState = new global::System.Data.DataColumn("State", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnState);
                this.columnZipCode = new global::System.Data.DataColumn("ZipCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZipCode);
                this.columnCountry = new global::System.Data.DataColumn("Country", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCountry);
                this.columnPackageHeight = new global::System.Data.DataColumn("PackageHeight", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPackageHeight);
                this.columnPackageLength = new global::System.Data.DataColumn("PackageLength", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPackageLength);
                this.columnPackageWidth = new global::System.Data.DataColumn("PackageWidth", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPackageWidth);
                this.columnSqlStatement = new global::System.Data.DataColumn("SqlStatement", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSqlStatement);
                this.columnName.AllowDBNull = false;
                this.columnName.DefaultValue = ((string)(""));
                this.columnDbType.AllowDBNull = false;
                this.columnDbType.DefaultValue = ((string)(""));
                this.columnType.AllowDBNull = false;
                this.columnType.DefaultValue = ((string)(""));
                this.columnDbConnectionString.AllowDBNull = false;
                this.columnDbConnectionString.DefaultValue = ((string)(""));
                this.columnDbPath.AllowDBNull = false;
                this.columnDbPath.DefaultValue = ((string)(""));
                this.columnDbName.AllowDBNull = false;
                this.columnDbName.DefaultValue = ((string)(""));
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
                this.columnMomOrderID.AllowDBNull = false;
                this.columnMomOrderID.DefaultValue = ((string)(""));
                this.columnMailClass.AllowDBNull = false;
                this.columnMailClass.DefaultValue = ((string)(""));
                this.columnGroupCode.AllowDBNull = false;
                this.columnGroupCode.DefaultValue = ((string)(""));
                this.columnPostage.AllowDBNull = false;
                this.columnPostage.DefaultValue = ((string)(""));
                this.columnPostmarkDate.AllowDBNull = false;
                this.columnPostmarkDate.DefaultValue = ((string)(""));
                this.columnPostmarkDateFormat.AllowDBNull = false;
                this.columnPostmarkDateFormat.DefaultValue = ((string)(""));
                this.columnTransactionDateTime.AllowDBNull = false;
                this.columnTransactionDateTime.DefaultValue = ((string)(""));
                this.columnTransactionDateTimeFormat.AllowDBNull = false;
                this.columnTransactionDateTimeFormat.DefaultValue = ((string)(""));
                this.columnTransactionID.AllowDBNull = false;
                this.columnTransactionID.DefaultValue = ((string)(""));
                this.columnTrackingNumber.AllowDBNull = false;
                this.columnTrackingNumber.DefaultValue = ((string)(""));
                this.columnValue.AllowDBNull = false;
                this.columnValue.DefaultValue = ((string)(""));
                this.columnInsuranceFee.AllowDBNull = false;
                this.columnInsuranceFee.DefaultValue = ((string)(""));
                this.columnDescription.AllowDBNull = false;
                this.columnDescription.DefaultValue = ((string)(""));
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
                this.columnWeightOz.AllowDBNull = false;
                this.columnWeightOz.DefaultValue = ((string)(""));
                this.columnActualWeight.AllowDBNull = false;
                this.columnActualWeight.DefaultValue = ((string)(""));
                this.columnbPounds.AllowDBNull = false;
                this.columnbPounds.DefaultValue = ((bool)(false));
                this.columnXmlSource.AllowDBNull = false;
                this.columnXmlSource.DefaultValue = ((string)(""));
                this.columnTaxDutyAmount.AllowDBNull = false;
                this.columnTaxDutyAmount.DefaultValue = ((string)(""));
                this.columnStatus.AllowDBNull = false;
                this.columnStatus.DefaultValue = ((string)(""));
                this.columnToName.AllowDBNull = false;
                this.columnToName.DefaultValue = ((string)(""));
                this.columnToCompany.AllowDBNull = false;
                this.columnToCompany.DefaultValue = ((string)(""));
                this.columnAddress1.AllowDBNull = false;
                this.columnAddress1.DefaultValue = ((string)(""));
                this.columnAddress2.AllowDBNull = false;
                this.columnAddress2.DefaultValue = ((string)(""));
                this.columnAddress3.AllowDBNull = false;
                this.columnAddress3.DefaultValue = ((string)(""));
                this.columnAddress4.AllowDBNull = false;
                this.columnAddress4.DefaultValue = ((string)(""));
                this.columnAddress5.AllowDBNull = false;
                this.columnAddress5.DefaultValue = ((string)(""));
                this.columnAddress6.AllowDBNull = false;
                this.columnAddress6.DefaultValue = ((string)(""));
                this.columnCity.AllowDBNull = false;
                this.columnCity.DefaultValue = ((string)(""));
                this.columnState.AllowDBNull = false;
                this.columnState.DefaultValue = ((string)(""));
                this.columnZipCode.AllowDBNull = false;
                this.columnZipCode.DefaultValue = ((string)(""));
                this.columnCountry.AllowDBNull = false;
                this.columnCountry.DefaultValue = ((string)(""));
                this.columnPackageHeight.AllowDBNull = false;
                this.columnPackageHeight.DefaultValue = ((string)(""));
                this.columnPackageLength.AllowDBNull = false;
                this.columnPackageLength.DefaultValue = ((string)(""));
                this.columnPackageWidth.AllowDBNull = false;
                this.columnPackageWidth.DefaultValue = ((string)(""));
                this.columnSqlStatement.AllowDBNull = false;
                this.columnSqlStatement.DefaultValue = ((string)(""));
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
            public string MomOrderID {
                get {
                    return ((string)(this[this.tableMapFields.MomOrderIDColumn]));
                }
                set {
                    this[this.tableMapFields.MomOrderIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MailClass {
                get {
                    return ((string)(this[this.tableMapFields.MailClassColumn]));
                }
                set {
                    this[this.tableMapFields.MailClassColumn] = value;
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
            public string Postage {
                get {
                    return ((string)(this[this.tableMapFields.PostageColumn]));
                }
                set {
                    this[this.tableMapFields.PostageColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PostmarkDate {
                get {
                    return ((string)(this[this.tableMapFields.PostmarkDateColumn]));
                }
                set {
                    this[this.tableMapFields.PostmarkDateColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PostmarkDateFormat {
                get {
                    return ((string)(this[this.tableMapFields.PostmarkDateFormatColumn]));
                }
                set {
                    this[this.tableMapFields.PostmarkDateFormatColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TransactionDateTime {
                get {
                    return ((string)(this[this.tableMapFields.TransactionDateTimeColumn]));
                }
                set {
                    this[this.tableMapFields.TransactionDateTimeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TransactionDateTimeFormat {
                get {
                    return ((string)(this[this.tableMapFields.TransactionDateTimeFormatColumn]));
                }
                set {
                    this[this.tableMapFields.TransactionDateTimeFormatColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TransactionID {
                get {
                    return ((string)(this[this.tableMapFields.TransactionIDColumn]));
                }
                set {
                    this[this.tableMapFields.TransactionIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TrackingNumber {
                get {
                    return ((string)(this[this.tableMapFields.TrackingNumberColumn]));
                }
                set {
                    this[this.tableMapFields.TrackingNumberColumn] = value;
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
            public string InsuranceFee {
                get {
                    return ((string)(this[this.tableMapFields.InsuranceFeeColumn]));
                }
                set {
                    this[this.tableMapFields.InsuranceFeeColumn] = value;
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
            public string WeightOz {
                get {
                    return ((string)(this[this.tableMapFields.WeightOzColumn]));
                }
                set {
                    this[this.tableMapFields.WeightOzColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ActualWeight {
                get {
                    return ((string)(this[this.tableMapFields.ActualWeightColumn]));
                }
                set {
                    this[this.tableMapFields.ActualWeightColumn] = value;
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
            public string XmlSource {
                get {
                    return ((string)(this[this.tableMapFields.XmlSourceColumn]));
                }
                set {
                    this[this.tableMapFields.XmlSourceColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TaxDutyAmount {
                get {
                    return ((string)(this[this.tableMapFields.TaxDutyAmountColumn]));
                }
                set {
                    this[this.tableMapFields.TaxDutyAmountColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Status {
                get {
                    return ((string)(this[this.tableMapFields.StatusColumn]));
                }
                set {
                    this[this.tableMapFields.StatusColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ToName {
                get {
                    return ((string)(this[this.tableMapFields.ToNameColumn]));
                }
                set {
                    this[this.tableMapFields.ToNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ToCompany {
                get {
                    return ((string)(this[this.tableMapFields.ToCompanyColumn]));
                }
                set {
                    this[this.tableMapFields.ToCompanyColumn] = value;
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
            public string Address5 {
                get {
                    return ((string)(this[this.tableMapFields.Address5Column]));
                }
                set {
                    this[this.tableMapFields.Address5Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Address6 {
                get {
                    return ((string)(this[this.tableMapFields.Address6Column]));
                }
                set {
                    this[this.tableMapFields.Address6Column] = value;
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
            public string PackageHeight {
                get {
                    return ((string)(this[this.tableMapFields.PackageHeightColumn]));
                }
                set {
                    this[this.tableMapFields.PackageHeightColumn] = value;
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
            public string SqlStatement {
                get {
                    return ((string)(this[this.tableMapFields.SqlStatementColumn]));
                }
                set {
                    this[this.tableMapFields.SqlStatementColumn] = value;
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
