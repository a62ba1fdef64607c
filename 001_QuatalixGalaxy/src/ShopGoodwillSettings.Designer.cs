
#pragma warning disable 1591

namespace Quatalix.Galaxy {

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute("ShopGoodwillSettings")]
    public partial class ShopGoodwillSettings : global::System.Data.DataSet {

        private FieldsDataTable tableFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ShopGoodwillSettings() {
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
            ShopGoodwillSettings cln = ((ShopGoodwillSettings)(base.Clone()));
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
            this.DataSetName = "ShopGoodwillSettings";
            this.Namespace = "http://tempuri.org/ShopGoodwillSettings.xsd";
            this.EnforceConstraints = true;
            this.tableFields = new FieldsDataTable();
            base.Tables.Add(this.tableFields);
        }

        public delegate void FieldsRowChangeEventHandler(object sender, FieldsRowChangeEvent e);

        [global::System.Serializable()]
        public partial class FieldsDataTable : global::System.Data.TypedTableBase<FieldsRow> {

            private global::System.Data.DataColumn columnUserName;

            private global::System.Data.DataColumn columnPassword;

            private global::System.Data.DataColumn columnSigConfirmThreshold;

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
            public global::System.Data.DataColumn UserNameColumn {
                get {
                    return this.columnUserName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PasswordColumn {
                get {
                    return this.columnPassword;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SigConfirmThresholdColumn {
                get {
                    return this.columnSigConfirmThreshold;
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
                this.columnUserName = base.Columns["UserName"];
                this.columnPassword = base.Columns["Password"];
                this.columnSigConfirmThreshold = base.Columns["SigConfirmThreshold"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnUserName = new global::System.Data.DataColumn("UserName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserName);
                this.columnPassword = new global::System.Data.DataColumn("Password", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPassword);
                this.columnSigConfirmThreshold = new global::System.Data.DataColumn("SigConfirmThreshold", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSigConfirmThreshold);
                this.columnUserName.AllowDBNull = false;
                this.columnUserName.DefaultValue = ((string)(""));
                this.columnPassword.AllowDBNull = false;
                this.columnPassword.DefaultValue = ((string)(""));
                this.columnSigConfirmThreshold.AllowDBNull = false;
                this.columnSigConfirmThreshold.DefaultValue = ((int)(0));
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
            public string UserName {
                get {
                    return ((string)(this[this.tableFields.UserNameColumn]));
                }
                set {
                    this[this.tableFields.UserNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Password {
                get {
                    return ((string)(this[this.tableFields.PasswordColumn]));
                }
                set {
                    this[this.tableFields.PasswordColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SigConfirmThreshold {
                get {
                    return ((int)(this[this.tableFields.SigConfirmThresholdColumn]));
                }
                set {
                    this[this.tableFields.SigConfirmThresholdColumn] = value;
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

namespace Quatalix.Galaxy.DataSets {

    /// <summary>
    ///Setup.SaveData.cs names this DataSet DataSets.ShopGoodwillSettings, Form1.PluginShipmentData.cs and Form1.ShopGoodwillAndDataMapCodes.cs
    ///name it ShopGoodwillSettings: both names stand for the same DataSet and the same settings file.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ShopGoodwillSettings : global::Quatalix.Galaxy.ShopGoodwillSettings {
    }
}
