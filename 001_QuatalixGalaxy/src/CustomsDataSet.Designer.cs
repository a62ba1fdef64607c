
#pragma warning disable 1591

namespace Quatalix.Galaxy {

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute("CustomsDataSet")]
    public partial class CustomsDataSet : global::System.Data.DataSet {

        private CustomsDataTableDataTable tableCustomsDataTable;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public CustomsDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CustomsDataTableDataTable CustomsDataTable {
            get {
                return this.tableCustomsDataTable;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            CustomsDataSet cln = ((CustomsDataSet)(base.Clone()));
            cln.InitVars();
            return cln;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.tableCustomsDataTable = ((CustomsDataTableDataTable)(base.Tables["CustomsDataTable"]));
            if ((this.tableCustomsDataTable != null)) {
                this.tableCustomsDataTable.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "CustomsDataSet";
            this.Namespace = "http://tempuri.org/CustomsDataSet.xsd";
            this.EnforceConstraints = true;
            this.tableCustomsDataTable = new CustomsDataTableDataTable();
            base.Tables.Add(this.tableCustomsDataTable);
        }

        public delegate void CustomsDataTableRowChangeEventHandler(object sender, CustomsDataTableRowChangeEvent e);

        [global::System.Serializable()]
        public partial class CustomsDataTableDataTable : global::System.Data.TypedTableBase<CustomsDataTableRow> {

            private global::System.Data.DataColumn columnQuantity;

            private global::System.Data.DataColumn columnGXGItemType;

            private global::System.Data.DataColumn columnEGSItemCode;

            private global::System.Data.DataColumn columnDescription;

            private global::System.Data.DataColumn columnHtsCode;

            private global::System.Data.DataColumn columnWeight;

            private global::System.Data.DataColumn columnValue;

            private global::System.Data.DataColumn columnCountry;

            private global::System.Data.DataColumn columnIsCompleteLine;

            private global::System.Data.DataColumn columnDHLItemCode;

            public event CustomsDataTableRowChangeEventHandler CustomsDataTableRowChanging;

            public event CustomsDataTableRowChangeEventHandler CustomsDataTableRowChanged;

            public event CustomsDataTableRowChangeEventHandler CustomsDataTableRowDeleting;

            public event CustomsDataTableRowChangeEventHandler CustomsDataTableRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CustomsDataTableDataTable() {
                this.TableName = "CustomsDataTable";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QuantityColumn {
                get {
                    return this.columnQuantity;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GXGItemTypeColumn {
                get {
                    return this.columnGXGItemType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EGSItemCodeColumn {
                get {
                    return this.columnEGSItemCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HtsCodeColumn {
                get {
                    return this.columnHtsCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WeightColumn {
                get {
                    return this.columnWeight;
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
            public global::System.Data.DataColumn IsCompleteLineColumn {
                get {
                    return this.columnIsCompleteLine;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DHLItemCodeColumn {
                get {
                    return this.columnDHLItemCode;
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
            public CustomsDataTableRow this[int index] {
                get {
                    return ((CustomsDataTableRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddCustomsDataTableRow(CustomsDataTableRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CustomsDataTableRow AddCustomsDataTableRow(int Quantity, string GXGItemType, string EGSItemCode, string Description, string HtsCode, int Weight, decimal Value, string Country, bool IsCompleteLine, string DHLItemCode) {
                CustomsDataTableRow rowCustomsDataTableRow = ((CustomsDataTableRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        Quantity,
                        GXGItemType,
                        EGSItemCode,
                        Description,
                        HtsCode,
                        Weight,
                        Value,
                        Country,
                        IsCompleteLine,
                        DHLItemCode};
                rowCustomsDataTableRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowCustomsDataTableRow);
                return rowCustomsDataTableRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                CustomsDataTableDataTable cln = ((CustomsDataTableDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CustomsDataTableDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnQuantity = base.Columns["Quantity"];
                this.columnGXGItemType = base.Columns["GXGItemType"];
                this.columnEGSItemCode = base.Columns["EGSItemCode"];
                this.columnDescription = base.Columns["Description"];
                this.columnHtsCode = base.Columns["HtsCode"];
                this.columnWeight = base.Columns["Weight"];
                this.columnValue = base.Columns["Value"];
                this.columnCountry = base.Columns["Country"];
                this.columnIsCompleteLine = base.Columns["IsCompleteLine"];
                this.columnDHLItemCode = base.Columns["DHLItemCode"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnQuantity = new global::System.Data.DataColumn("Quantity", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQuantity);
                this.columnGXGItemType = new global::System.Data.DataColumn("GXGItemType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGXGItemType);
                this.columnEGSItemCode = new global::System.Data.DataColumn("EGSItemCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEGSItemCode);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnHtsCode = new global::System.Data.DataColumn("HtsCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHtsCode);
                this.columnWeight = new global::System.Data.DataColumn("Weight", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWeight);
                this.columnValue = new global::System.Data.DataColumn("Value", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValue);
                this.columnCountry = new global::System.Data.DataColumn("Country", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCountry);
                this.columnIsCompleteLine = new global::System.Data.DataColumn("IsCompleteLine", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsCompleteLine);
                this.columnDHLItemCode = new global::System.Data.DataColumn("DHLItemCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDHLItemCode);
                this.columnQuantity.AllowDBNull = false;
                this.columnQuantity.DefaultValue = ((int)(0));
                this.columnGXGItemType.AllowDBNull = false;
                this.columnGXGItemType.DefaultValue = ((string)(""));
                this.columnEGSItemCode.AllowDBNull = false;
                this.columnEGSItemCode.DefaultValue = ((string)(""));
                this.columnDescription.AllowDBNull = false;
                this.columnDescription.DefaultValue = ((string)(""));
                this.columnHtsCode.AllowDBNull = false;
                this.columnHtsCode.DefaultValue = ((string)(""));
                this.columnWeight.AllowDBNull = false;
                this.columnWeight.DefaultValue = ((int)(0));
                this.columnValue.AllowDBNull = false;
                this.columnValue.DefaultValue = ((decimal)(0m));
                this.columnCountry.AllowDBNull = false;
                this.columnCountry.DefaultValue = ((string)(""));
                this.columnIsCompleteLine.AllowDBNull = false;
                this.columnIsCompleteLine.DefaultValue = ((bool)(false));
                this.columnDHLItemCode.AllowDBNull = false;
                this.columnDHLItemCode.DefaultValue = ((string)(""));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CustomsDataTableRow NewCustomsDataTableRow() {
                return ((CustomsDataTableRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CustomsDataTableRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(CustomsDataTableRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CustomsDataTableRowChanged != null)) {
                    this.CustomsDataTableRowChanged(this, new CustomsDataTableRowChangeEvent(((CustomsDataTableRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CustomsDataTableRowChanging != null)) {
                    this.CustomsDataTableRowChanging(this, new CustomsDataTableRowChangeEvent(((CustomsDataTableRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CustomsDataTableRowDeleted != null)) {
                    this.CustomsDataTableRowDeleted(this, new CustomsDataTableRowChangeEvent(((CustomsDataTableRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CustomsDataTableRowDeleting != null)) {
                    this.CustomsDataTableRowDeleting(this, new CustomsDataTableRowChangeEvent(((CustomsDataTableRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveCustomsDataTableRow(CustomsDataTableRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class CustomsDataTableRow : global::System.Data.DataRow {

            private CustomsDataTableDataTable tableCustomsDataTable;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CustomsDataTableRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCustomsDataTable = ((CustomsDataTableDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Quantity {
                get {
                    return ((int)(this[this.tableCustomsDataTable.QuantityColumn]));
                }
                set {
                    this[this.tableCustomsDataTable.QuantityColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string GXGItemType {
                get {
                    return ((string)(this[this.tableCustomsDataTable.GXGItemTypeColumn]));
                }
                set {
                    this[this.tableCustomsDataTable.GXGItemTypeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EGSItemCode {
                get {
                    return ((string)(this[this.tableCustomsDataTable.EGSItemCodeColumn]));
                }
                set {
                    this[this.tableCustomsDataTable.EGSItemCodeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    return ((string)(this[this.tableCustomsDataTable.DescriptionColumn]));
                }
                set {
                    this[this.tableCustomsDataTable.DescriptionColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HtsCode {
                get {
                    return ((string)(this[this.tableCustomsDataTable.HtsCodeColumn]));
                }
                set {
                    this[this.tableCustomsDataTable.HtsCodeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Weight {
                get {
                    return ((int)(this[this.tableCustomsDataTable.WeightColumn]));
                }
                set {
                    this[this.tableCustomsDataTable.WeightColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Value {
                get {
                    return ((decimal)(this[this.tableCustomsDataTable.ValueColumn]));
                }
                set {
                    this[this.tableCustomsDataTable.ValueColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Country {
                get {
                    return ((string)(this[this.tableCustomsDataTable.CountryColumn]));
                }
                set {
                    this[this.tableCustomsDataTable.CountryColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompleteLine {
                get {
                    return ((bool)(this[this.tableCustomsDataTable.IsCompleteLineColumn]));
                }
                set {
                    this[this.tableCustomsDataTable.IsCompleteLineColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DHLItemCode {
                get {
                    return ((string)(this[this.tableCustomsDataTable.DHLItemCodeColumn]));
                }
                set {
                    this[this.tableCustomsDataTable.DHLItemCodeColumn] = value;
                }
            }
        }

        public class CustomsDataTableRowChangeEvent : global::System.EventArgs {

            private CustomsDataTableRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CustomsDataTableRowChangeEvent(CustomsDataTableRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CustomsDataTableRow Row {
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
