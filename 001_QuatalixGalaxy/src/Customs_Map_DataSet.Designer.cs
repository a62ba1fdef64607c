
#pragma warning disable 1591

namespace Quatalix.Galaxy {

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute("Customs_Map_DataSet")]
    public partial class Customs_Map_DataSet : global::System.Data.DataSet {

        private MapFieldsDataTable tableMapFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Customs_Map_DataSet() {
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
            Customs_Map_DataSet cln = ((Customs_Map_DataSet)(base.Clone()));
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
            this.DataSetName = "Customs_Map_DataSet";
            this.Namespace = "http://tempuri.org/Customs_Map_DataSet.xsd";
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

            private global::System.Data.DataColumn columnGalaxyReferenceIdSource;

            private global::System.Data.DataColumn columnReferenceID;

            private global::System.Data.DataColumn columnFormType;

            private global::System.Data.DataColumn columnContentsType;

            private global::System.Data.DataColumn columnQuantity;

            private global::System.Data.DataColumn columnItemCode;

            private global::System.Data.DataColumn columnDescription;

            private global::System.Data.DataColumn columnWeight;

            private global::System.Data.DataColumn columnbPounds;

            private global::System.Data.DataColumn columnValue;

            private global::System.Data.DataColumn columnCountry;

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
            public global::System.Data.DataColumn GalaxyReferenceIdSourceColumn {
                get {
                    return this.columnGalaxyReferenceIdSource;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReferenceIDColumn {
                get {
                    return this.columnReferenceID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FormTypeColumn {
                get {
                    return this.columnFormType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ContentsTypeColumn {
                get {
                    return this.columnContentsType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QuantityColumn {
                get {
                    return this.columnQuantity;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ItemCodeColumn {
                get {
                    return this.columnItemCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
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
            public global::System.Data.DataColumn ValueColumn {
                get {
                    return this.columnValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CountryColumn {
                get {
                    return this.columnCountry;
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
                this.columnGalaxyReferenceIdSource = base.Columns["GalaxyReferenceIdSource"];
                this.columnReferenceID = base.Columns["ReferenceID"];
                this.columnFormType = base.Columns["FormType"];
                this.columnContentsType = base.Columns["ContentsType"];
                this.columnQuantity = base.Columns["Quantity"];
                this.columnItemCode = base.Columns["ItemCode"];
                this.columnDescription = base.Columns["Description"];
                this.columnWeight = base.Columns["Weight"];
                this.columnbPounds = base.Columns["bPounds"];
                this.columnValue = base.Columns["Value"];
                this.columnCountry = base.Columns["Country"];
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
                this.columnGalaxyReferenceIdSource = new global::System.Data.DataColumn("GalaxyReferenceIdSource", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGalaxyReferenceIdSource);
                this.columnReferenceID = new global::System.Data.DataColumn("ReferenceID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReferenceID);
                this.columnFormType = new global::System.Data.DataColumn("FormType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFormType);
                this.columnContentsType = new global::System.Data.DataColumn("ContentsType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnContentsType);
                this.columnQuantity = new global::System.Data.DataColumn("Quantity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQuantity);
                this.columnItemCode = new global::System.Data.DataColumn("ItemCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItemCode);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnWeight = new global::System.Data.DataColumn("Weight", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWeight);
                this.columnbPounds = new global::System.Data.DataColumn("bPounds", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbPounds);
                this.columnValue = new global::System.Data.DataColumn("Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValue);
                this.columnCountry = new global::System.Data.DataColumn("Country", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCountry);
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
                this.columnGalaxyReferenceIdSource.AllowDBNull = false;
                this.columnGalaxyReferenceIdSource.DefaultValue = ((string)(""));
                this.columnReferenceID.AllowDBNull = false;
                this.columnReferenceID.DefaultValue = ((string)(""));
                this.columnFormType.AllowDBNull = false;
                this.columnFormType.DefaultValue = ((string)(""));
                this.columnContentsType.AllowDBNull = false;
                this.columnContentsType.DefaultValue = ((string)(""));
                this.columnQuantity.AllowDBNull = false;
                this.columnQuantity.DefaultValue = ((string)(""));
                this.columnItemCode.AllowDBNull = false;
                this.columnItemCode.DefaultValue = ((string)(""));
                this.columnDescription.AllowDBNull = false;
                this.columnDescription.DefaultValue = ((string)(""));
                this.columnWeight.AllowDBNull = false;
                this.columnWeight.DefaultValue = ((string)(""));
                this.columnbPounds.AllowDBNull = false;
                this.columnbPounds.DefaultValue = ((bool)(false));
                this.columnValue.AllowDBNull = false;
                this.columnValue.DefaultValue = ((string)(""));
                this.columnCountry.AllowDBNull = false;
                this.columnCountry.DefaultValue = ((string)(""));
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
            public string GalaxyReferenceIdSource {
                get {
                    return ((string)(this[this.tableMapFields.GalaxyReferenceIdSourceColumn]));
                }
                set {
                    this[this.tableMapFields.GalaxyReferenceIdSourceColumn] = value;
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
            public string FormType {
                get {
                    return ((string)(this[this.tableMapFields.FormTypeColumn]));
                }
                set {
                    this[this.tableMapFields.FormTypeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ContentsType {
                get {
                    return ((string)(this[this.tableMapFields.ContentsTypeColumn]));
                }
                set {
                    this[this.tableMapFields.ContentsTypeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Quantity {
                get {
                    return ((string)(this[this.tableMapFields.QuantityColumn]));
                }
                set {
                    this[this.tableMapFields.QuantityColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ItemCode {
                get {
                    return ((string)(this[this.tableMapFields.ItemCodeColumn]));
                }
                set {
                    this[this.tableMapFields.ItemCodeColumn] = value;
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
            public string Value {
                get {
                    return ((string)(this[this.tableMapFields.ValueColumn]));
                }
                set {
                    this[this.tableMapFields.ValueColumn] = value;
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
