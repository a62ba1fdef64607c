
#pragma warning disable 1591

namespace ShipTicketPlugin {

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute("ShipRequestSettings")]
    public partial class ShipRequestSettings : global::System.Data.DataSet {

        private FieldsDataTable tableFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ShipRequestSettings() {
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
            ShipRequestSettings cln = ((ShipRequestSettings)(base.Clone()));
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
            this.DataSetName = "ShipRequestSettings";
            this.Namespace = "http://tempuri.org/ShipRequestSettings.xsd";
            this.EnforceConstraints = true;
            this.tableFields = new FieldsDataTable();
            base.Tables.Add(this.tableFields);
        }

        public delegate void FieldsRowChangeEventHandler(object sender, FieldsRowChangeEvent e);

        [global::System.Serializable()]
        public partial class FieldsDataTable : global::System.Data.TypedTableBase<FieldsRow> {

            private global::System.Data.DataColumn columnOrganizationID;

            private global::System.Data.DataColumn columnUseSenderReturnAddress;

            private global::System.Data.DataColumn columnUseSenderEmailAddress;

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
            public global::System.Data.DataColumn OrganizationIDColumn {
                get {
                    return this.columnOrganizationID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UseSenderReturnAddressColumn {
                get {
                    return this.columnUseSenderReturnAddress;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UseSenderEmailAddressColumn {
                get {
                    return this.columnUseSenderEmailAddress;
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
                this.columnOrganizationID = base.Columns["OrganizationID"];
                this.columnUseSenderReturnAddress = base.Columns["UseSenderReturnAddress"];
                this.columnUseSenderEmailAddress = base.Columns["UseSenderEmailAddress"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnOrganizationID = new global::System.Data.DataColumn("OrganizationID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrganizationID);
                this.columnUseSenderReturnAddress = new global::System.Data.DataColumn("UseSenderReturnAddress", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUseSenderReturnAddress);
                this.columnUseSenderEmailAddress = new global::System.Data.DataColumn("UseSenderEmailAddress", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUseSenderEmailAddress);
                this.columnOrganizationID.AllowDBNull = false;
                this.columnOrganizationID.DefaultValue = ((string)(""));
                this.columnUseSenderReturnAddress.AllowDBNull = false;
                this.columnUseSenderReturnAddress.DefaultValue = ((bool)(false));
                this.columnUseSenderEmailAddress.AllowDBNull = false;
                this.columnUseSenderEmailAddress.DefaultValue = ((bool)(false));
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
            public string OrganizationID {
                get {
                    return ((string)(this[this.tableFields.OrganizationIDColumn]));
                }
                set {
                    this[this.tableFields.OrganizationIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool UseSenderReturnAddress {
                get {
                    return ((bool)(this[this.tableFields.UseSenderReturnAddressColumn]));
                }
                set {
                    this[this.tableFields.UseSenderReturnAddressColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool UseSenderEmailAddress {
                get {
                    return ((bool)(this[this.tableFields.UseSenderEmailAddressColumn]));
                }
                set {
                    this[this.tableFields.UseSenderEmailAddressColumn] = value;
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
