
#pragma warning disable 1591

namespace InternationalReturnShipment {

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute("InternationalReturnShipmentSettings")]
    public partial class InternationalReturnShipmentSettings : global::System.Data.DataSet {

        private FieldsDataTable tableFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public InternationalReturnShipmentSettings() {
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
            InternationalReturnShipmentSettings cln = ((InternationalReturnShipmentSettings)(base.Clone()));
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
            this.DataSetName = "InternationalReturnShipmentSettings";
            this.Namespace = "http://tempuri.org/InternationalReturnShipmentSettings.xsd";
            this.EnforceConstraints = true;
            this.tableFields = new FieldsDataTable();
            base.Tables.Add(this.tableFields);
        }

        public delegate void FieldsRowChangeEventHandler(object sender, FieldsRowChangeEvent e);

        [global::System.Serializable()]
        public partial class FieldsDataTable : global::System.Data.TypedTableBase<FieldsRow> {

            private global::System.Data.DataColumn columnShipmentService;

            private global::System.Data.DataColumn columnInsurance;

            private global::System.Data.DataColumn columnInsuranceValue;

            private global::System.Data.DataColumn columnNotificationOnDelivery;

            private global::System.Data.DataColumn columnNotificationOnException;

            private global::System.Data.DataColumn columnNotificationOnShipment;

            private global::System.Data.DataColumn columnNotificationEmail;

            private global::System.Data.DataColumn columnNonDeliveryInstructions;

            private global::System.Data.DataColumn columnShowShipmentDialog;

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
            public global::System.Data.DataColumn ShipmentServiceColumn {
                get {
                    return this.columnShipmentService;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InsuranceColumn {
                get {
                    return this.columnInsurance;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InsuranceValueColumn {
                get {
                    return this.columnInsuranceValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NotificationOnDeliveryColumn {
                get {
                    return this.columnNotificationOnDelivery;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NotificationOnExceptionColumn {
                get {
                    return this.columnNotificationOnException;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NotificationOnShipmentColumn {
                get {
                    return this.columnNotificationOnShipment;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NotificationEmailColumn {
                get {
                    return this.columnNotificationEmail;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NonDeliveryInstructionsColumn {
                get {
                    return this.columnNonDeliveryInstructions;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowShipmentDialogColumn {
                get {
                    return this.columnShowShipmentDialog;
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
                this.columnShipmentService = base.Columns["ShipmentService"];
                this.columnInsurance = base.Columns["Insurance"];
                this.columnInsuranceValue = base.Columns["InsuranceValue"];
                this.columnNotificationOnDelivery = base.Columns["NotificationOnDelivery"];
                this.columnNotificationOnException = base.Columns["NotificationOnException"];
                this.columnNotificationOnShipment = base.Columns["NotificationOnShipment"];
                this.columnNotificationEmail = base.Columns["NotificationEmail"];
                this.columnNonDeliveryInstructions = base.Columns["NonDeliveryInstructions"];
                this.columnShowShipmentDialog = base.Columns["ShowShipmentDialog"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnShipmentService = new global::System.Data.DataColumn("ShipmentService", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShipmentService);
                this.columnInsurance = new global::System.Data.DataColumn("Insurance", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInsurance);
                this.columnInsuranceValue = new global::System.Data.DataColumn("InsuranceValue", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInsuranceValue);
                this.columnNotificationOnDelivery = new global::System.Data.DataColumn("NotificationOnDelivery", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNotificationOnDelivery);
                this.columnNotificationOnException = new global::System.Data.DataColumn("NotificationOnException", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNotificationOnException);
                this.columnNotificationOnShipment = new global::System.Data.DataColumn("NotificationOnShipment", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNotificationOnShipment);
                this.columnNotificationEmail = new global::System.Data.DataColumn("NotificationEmail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNotificationEmail);
                this.columnNonDeliveryInstructions = new global::System.Data.DataColumn("NonDeliveryInstructions", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNonDeliveryInstructions);
                this.columnShowShipmentDialog = new global::System.Data.DataColumn("ShowShipmentDialog", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowShipmentDialog);
                this.columnShipmentService.AllowDBNull = false;
                this.columnShipmentService.DefaultValue = ((string)(""));
                this.columnInsurance.AllowDBNull = false;
                this.columnInsurance.DefaultValue = ((bool)(false));
                this.columnInsuranceValue.AllowDBNull = false;
                this.columnInsuranceValue.DefaultValue = ((decimal)(0m));
                this.columnNotificationOnDelivery.AllowDBNull = false;
                this.columnNotificationOnDelivery.DefaultValue = ((bool)(false));
                this.columnNotificationOnException.AllowDBNull = false;
                this.columnNotificationOnException.DefaultValue = ((bool)(false));
                this.columnNotificationOnShipment.AllowDBNull = false;
                this.columnNotificationOnShipment.DefaultValue = ((bool)(false));
                this.columnNotificationEmail.AllowDBNull = false;
                this.columnNotificationEmail.DefaultValue = ((string)(""));
                this.columnNonDeliveryInstructions.AllowDBNull = false;
                this.columnNonDeliveryInstructions.DefaultValue = ((string)(""));
                this.columnShowShipmentDialog.AllowDBNull = false;
                this.columnShowShipmentDialog.DefaultValue = ((bool)(true));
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
            public string ShipmentService {
                get {
                    return ((string)(this[this.tableFields.ShipmentServiceColumn]));
                }
                set {
                    this[this.tableFields.ShipmentServiceColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Insurance {
                get {
                    return ((bool)(this[this.tableFields.InsuranceColumn]));
                }
                set {
                    this[this.tableFields.InsuranceColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal InsuranceValue {
                get {
                    return ((decimal)(this[this.tableFields.InsuranceValueColumn]));
                }
                set {
                    this[this.tableFields.InsuranceValueColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool NotificationOnDelivery {
                get {
                    return ((bool)(this[this.tableFields.NotificationOnDeliveryColumn]));
                }
                set {
                    this[this.tableFields.NotificationOnDeliveryColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool NotificationOnException {
                get {
                    return ((bool)(this[this.tableFields.NotificationOnExceptionColumn]));
                }
                set {
                    this[this.tableFields.NotificationOnExceptionColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool NotificationOnShipment {
                get {
                    return ((bool)(this[this.tableFields.NotificationOnShipmentColumn]));
                }
                set {
                    this[this.tableFields.NotificationOnShipmentColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NotificationEmail {
                get {
                    return ((string)(this[this.tableFields.NotificationEmailColumn]));
                }
                set {
                    this[this.tableFields.NotificationEmailColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NonDeliveryInstructions {
                get {
                    return ((string)(this[this.tableFields.NonDeliveryInstructionsColumn]));
                }
                set {
                    this[this.tableFields.NonDeliveryInstructionsColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowShipmentDialog {
                get {
                    return ((bool)(this[this.tableFields.ShowShipmentDialogColumn]));
                }
                set {
                    this[this.tableFields.ShowShipmentDialogColumn] = value;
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
