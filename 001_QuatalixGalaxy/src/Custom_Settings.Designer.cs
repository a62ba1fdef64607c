
#pragma warning disable 1591

namespace Quatalix.Galaxy {

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute("Custom_Settings")]
    public partial class Custom_Settings : global::System.Data.DataSet {

        private MainDataTable tableMain;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Custom_Settings() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public MainDataTable Main {
            get {
                return this.tableMain;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            Custom_Settings cln = ((Custom_Settings)(base.Clone()));
            cln.InitVars();
            return cln;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.tableMain = ((MainDataTable)(base.Tables["Main"]));
            if ((this.tableMain != null)) {
                this.tableMain.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "Custom_Settings";
            this.Namespace = "http://tempuri.org/Custom_Settings.xsd";
            this.EnforceConstraints = true;
            this.tableMain = new MainDataTable();
            base.Tables.Add(this.tableMain);
        }

        public delegate void MainRowChangeEventHandler(object sender, MainRowChangeEvent e);

        [global::System.Serializable()]
        public partial class MainDataTable : global::System.Data.TypedTableBase<MainRow> {

            private global::System.Data.DataColumn columnServer;

            private global::System.Data.DataColumn columnUserID;

            private global::System.Data.DataColumn columnPassword;

            private global::System.Data.DataColumn columnInt1;

            public event MainRowChangeEventHandler MainRowChanging;

            public event MainRowChangeEventHandler MainRowChanged;

            public event MainRowChangeEventHandler MainRowDeleting;

            public event MainRowChangeEventHandler MainRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MainDataTable() {
                this.TableName = "Main";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ServerColumn {
                get {
                    return this.columnServer;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UserIDColumn {
                get {
                    return this.columnUserID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PasswordColumn {
                get {
                    return this.columnPassword;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Int1Column {
                get {
                    return this.columnInt1;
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
            public MainRow this[int index] {
                get {
                    return ((MainRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddMainRow(MainRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                MainDataTable cln = ((MainDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new MainDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnServer = base.Columns["Server"];
                this.columnUserID = base.Columns["UserID"];
                this.columnPassword = base.Columns["Password"];
                this.columnInt1 = base.Columns["Int1"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnServer = new global::System.Data.DataColumn("Server", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServer);
                this.columnUserID = new global::System.Data.DataColumn("UserID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.columnPassword = new global::System.Data.DataColumn("Password", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPassword);
                this.columnInt1 = new global::System.Data.DataColumn("Int1", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInt1);
                this.columnServer.AllowDBNull = false;
                this.columnServer.DefaultValue = ((string)(""));
                this.columnUserID.AllowDBNull = false;
                this.columnUserID.DefaultValue = ((string)(""));
                this.columnPassword.AllowDBNull = false;
                this.columnPassword.DefaultValue = ((string)(""));
                this.columnInt1.AllowDBNull = false;
                this.columnInt1.DefaultValue = ((int)(0));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MainRow NewMainRow() {
                return ((MainRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MainRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(MainRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.MainRowChanged != null)) {
                    this.MainRowChanged(this, new MainRowChangeEvent(((MainRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.MainRowChanging != null)) {
                    this.MainRowChanging(this, new MainRowChangeEvent(((MainRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.MainRowDeleted != null)) {
                    this.MainRowDeleted(this, new MainRowChangeEvent(((MainRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.MainRowDeleting != null)) {
                    this.MainRowDeleting(this, new MainRowChangeEvent(((MainRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveMainRow(MainRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class MainRow : global::System.Data.DataRow {

            private MainDataTable tableMain;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MainRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMain = ((MainDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Server {
                get {
                    return ((string)(this[this.tableMain.ServerColumn]));
                }
                set {
                    this[this.tableMain.ServerColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UserID {
                get {
                    return ((string)(this[this.tableMain.UserIDColumn]));
                }
                set {
                    this[this.tableMain.UserIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Password {
                get {
                    return ((string)(this[this.tableMain.PasswordColumn]));
                }
                set {
                    this[this.tableMain.PasswordColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Int1 {
                get {
                    return ((int)(this[this.tableMain.Int1Column]));
                }
                set {
                    this[this.tableMain.Int1Column] = value;
                }
            }
        }

        public class MainRowChangeEvent : global::System.EventArgs {

            private MainRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MainRowChangeEvent(MainRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MainRow Row {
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
