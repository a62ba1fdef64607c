
#pragma warning disable 1591

namespace Quatalix.Galaxy {

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute("Post_Back_Options")]
    public partial class Post_Back_Options : global::System.Data.DataSet {

        private FieldsDataTable tableFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Post_Back_Options() {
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
            Post_Back_Options cln = ((Post_Back_Options)(base.Clone()));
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
            this.DataSetName = "Post_Back_Options";
            this.Namespace = "http://tempuri.org/Post_Back_Options.xsd";
            this.EnforceConstraints = true;
            this.tableFields = new FieldsDataTable();
            base.Tables.Add(this.tableFields);
        }

        public delegate void FieldsRowChangeEventHandler(object sender, FieldsRowChangeEvent e);

        [global::System.Serializable()]
        public partial class FieldsDataTable : global::System.Data.TypedTableBase<FieldsRow> {

            private global::System.Data.DataColumn columnProfileName;

            private global::System.Data.DataColumn columnProfileSafeName;

            private global::System.Data.DataColumn columnbAutoPostBack;

            private global::System.Data.DataColumn columnbSourceDbDiag;

            private global::System.Data.DataColumn columnbPostBackDbDiag;

            private global::System.Data.DataColumn columnbDisconnectPostback;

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
            public global::System.Data.DataColumn bAutoPostBackColumn {
                get {
                    return this.columnbAutoPostBack;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bSourceDbDiagColumn {
                get {
                    return this.columnbSourceDbDiag;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bPostBackDbDiagColumn {
                get {
                    return this.columnbPostBackDbDiag;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bDisconnectPostbackColumn {
                get {
                    return this.columnbDisconnectPostback;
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
                this.columnbAutoPostBack = base.Columns["bAutoPostBack"];
                this.columnbSourceDbDiag = base.Columns["bSourceDbDiag"];
                this.columnbPostBackDbDiag = base.Columns["bPostBackDbDiag"];
                this.columnbDisconnectPostback = base.Columns["bDisconnectPostback"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnProfileName = new global::System.Data.DataColumn("ProfileName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileName);
                this.columnProfileSafeName = new global::System.Data.DataColumn("ProfileSafeName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileSafeName);
                this.columnbAutoPostBack = new global::System.Data.DataColumn("bAutoPostBack", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbAutoPostBack);
                this.columnbSourceDbDiag = new global::System.Data.DataColumn("bSourceDbDiag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbSourceDbDiag);
                this.columnbPostBackDbDiag = new global::System.Data.DataColumn("bPostBackDbDiag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbPostBackDbDiag);
                this.columnbDisconnectPostback = new global::System.Data.DataColumn("bDisconnectPostback", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbDisconnectPostback);
                this.columnProfileName.AllowDBNull = false;
                this.columnProfileName.DefaultValue = ((string)(""));
                this.columnProfileSafeName.AllowDBNull = false;
                this.columnProfileSafeName.DefaultValue = ((string)(""));
                this.columnbAutoPostBack.AllowDBNull = false;
                this.columnbAutoPostBack.DefaultValue = ((bool)(false));
                this.columnbSourceDbDiag.AllowDBNull = false;
                this.columnbSourceDbDiag.DefaultValue = ((bool)(false));
                this.columnbPostBackDbDiag.AllowDBNull = false;
                this.columnbPostBackDbDiag.DefaultValue = ((bool)(false));
                this.columnbDisconnectPostback.AllowDBNull = false;
                this.columnbDisconnectPostback.DefaultValue = ((bool)(false));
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
            public bool bAutoPostBack {
                get {
                    return ((bool)(this[this.tableFields.bAutoPostBackColumn]));
                }
                set {
                    this[this.tableFields.bAutoPostBackColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bSourceDbDiag {
                get {
                    return ((bool)(this[this.tableFields.bSourceDbDiagColumn]));
                }
                set {
                    this[this.tableFields.bSourceDbDiagColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bPostBackDbDiag {
                get {
                    return ((bool)(this[this.tableFields.bPostBackDbDiagColumn]));
                }
                set {
                    this[this.tableFields.bPostBackDbDiagColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool bDisconnectPostback {
                get {
                    return ((bool)(this[this.tableFields.bDisconnectPostbackColumn]));
                }
                set {
                    this[this.tableFields.bDisconnectPostbackColumn] = value;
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
