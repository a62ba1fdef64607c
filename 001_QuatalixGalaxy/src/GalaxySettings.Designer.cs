
#pragma warning disable 1591

namespace Quatalix.Galaxy {

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute("GalaxySettings")]
    public partial class GalaxySettings : global::System.Data.DataSet {

        private FieldsDataTable tableFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public GalaxySettings() {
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
            GalaxySettings cln = ((GalaxySettings)(base.Clone()));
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
            this.DataSetName = "GalaxySettings";
            this.Namespace = "http://tempuri.org/GalaxySettings.xsd";
            this.EnforceConstraints = true;
            this.tableFields = new FieldsDataTable();
            base.Tables.Add(this.tableFields);
        }

        public delegate void FieldsRowChangeEventHandler(object sender, FieldsRowChangeEvent e);

        [global::System.Serializable()]
        public partial class FieldsDataTable : global::System.Data.TypedTableBase<FieldsRow> {

            private global::System.Data.DataColumn columnCurrentProfileName;

            private global::System.Data.DataColumn columnLabelPrinter;

            private global::System.Data.DataColumn columnSheetPrinter;

            private global::System.Data.DataColumn columnLastClientNotificationMessageID;

            private global::System.Data.DataColumn columnCountryListingFileVersion;

            private global::System.Data.DataColumn columnIntlZoneChartFileVersion;

            private global::System.Data.DataColumn columnPostageLogAcctBalanceColumnUpdated;

            private global::System.Data.DataColumn columnSubmitManifestReminderDismissed;

            private global::System.Data.DataColumn columnPostageLogReturnLabelTypeColumnUpdated;

            private global::System.Data.DataColumn columnPostageLogCodAmountColumnUpdated;

            private global::System.Data.DataColumn columnWebstoreFeatureReminderDismissed;

            private global::System.Data.DataColumn columnCanadaReturnsReminderDismissed;

            private global::System.Data.DataColumn columnJan2020ReminderDismissed;

            private global::System.Data.DataColumn columnPostageLogRetentionDays;

            private global::System.Data.DataColumn columnJan2016CountryFileResetDone;

            private global::System.Data.DataColumn columnAmazonRedactStartDate;

            private global::System.Data.DataColumn columnStartPositionX;

            private global::System.Data.DataColumn columnStartPositionY;

            private global::System.Data.DataColumn columnStartFormWidth;

            private global::System.Data.DataColumn columnStartFormHeight;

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
            public global::System.Data.DataColumn CurrentProfileNameColumn {
                get {
                    return this.columnCurrentProfileName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LabelPrinterColumn {
                get {
                    return this.columnLabelPrinter;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SheetPrinterColumn {
                get {
                    return this.columnSheetPrinter;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastClientNotificationMessageIDColumn {
                get {
                    return this.columnLastClientNotificationMessageID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CountryListingFileVersionColumn {
                get {
                    return this.columnCountryListingFileVersion;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IntlZoneChartFileVersionColumn {
                get {
                    return this.columnIntlZoneChartFileVersion;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PostageLogAcctBalanceColumnUpdatedColumn {
                get {
                    return this.columnPostageLogAcctBalanceColumnUpdated;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SubmitManifestReminderDismissedColumn {
                get {
                    return this.columnSubmitManifestReminderDismissed;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PostageLogReturnLabelTypeColumnUpdatedColumn {
                get {
                    return this.columnPostageLogReturnLabelTypeColumnUpdated;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PostageLogCodAmountColumnUpdatedColumn {
                get {
                    return this.columnPostageLogCodAmountColumnUpdated;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WebstoreFeatureReminderDismissedColumn {
                get {
                    return this.columnWebstoreFeatureReminderDismissed;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CanadaReturnsReminderDismissedColumn {
                get {
                    return this.columnCanadaReturnsReminderDismissed;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Jan2020ReminderDismissedColumn {
                get {
                    return this.columnJan2020ReminderDismissed;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PostageLogRetentionDaysColumn {
                get {
                    return this.columnPostageLogRetentionDays;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Jan2016CountryFileResetDoneColumn {
                get {
                    return this.columnJan2016CountryFileResetDone;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AmazonRedactStartDateColumn {
                get {
                    return this.columnAmazonRedactStartDate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StartPositionXColumn {
                get {
                    return this.columnStartPositionX;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StartPositionYColumn {
                get {
                    return this.columnStartPositionY;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StartFormWidthColumn {
                get {
                    return this.columnStartFormWidth;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StartFormHeightColumn {
                get {
                    return this.columnStartFormHeight;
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
                this.columnCurrentProfileName = base.Columns["CurrentProfileName"];
                this.columnLabelPrinter = base.Columns["LabelPrinter"];
                this.columnSheetPrinter = base.Columns["SheetPrinter"];
                this.columnLastClientNotificationMessageID = base.Columns["LastClientNotificationMessageID"];
                this.columnCountryListingFileVersion = base.Columns["CountryListingFileVersion"];
                this.columnIntlZoneChartFileVersion = base.Columns["IntlZoneChartFileVersion"];
                this.columnPostageLogAcctBalanceColumnUpdated = base.Columns["PostageLogAcctBalanceColumnUpdated"];
                this.columnSubmitManifestReminderDismissed = base.Columns["SubmitManifestReminderDismissed"];
                this.columnPostageLogReturnLabelTypeColumnUpdated = base.Columns["PostageLogReturnLabelTypeColumnUpdated"];
                this.columnPostageLogCodAmountColumnUpdated = base.Columns["PostageLogCodAmountColumnUpdated"];
                this.columnWebstoreFeatureReminderDismissed = base.Columns["WebstoreFeatureReminderDismissed"];
                this.columnCanadaReturnsReminderDismissed = base.Columns["CanadaReturnsReminderDismissed"];
                this.columnJan2020ReminderDismissed = base.Columns["Jan2020ReminderDismissed"];
                this.columnPostageLogRetentionDays = base.Columns["PostageLogRetentionDays"];
                this.columnJan2016CountryFileResetDone = base.Columns["Jan2016CountryFileResetDone"];
                this.columnAmazonRedactStartDate = base.Columns["AmazonRedactStartDate"];
                this.columnStartPositionX = base.Columns["StartPositionX"];
                this.columnStartPositionY = base.Columns["StartPositionY"];
                this.columnStartFormWidth = base.Columns["StartFormWidth"];
                this.columnStartFormHeight = base.Columns["StartFormHeight"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnCurrentProfileName = new global::System.Data.DataColumn("CurrentProfileName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCurrentProfileName);
                this.columnLabelPrinter = new global::System.Data.DataColumn("LabelPrinter", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLabelPrinter);
                this.columnSheetPrinter = new global::System.Data.DataColumn("SheetPrinter", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSheetPrinter);
                this.columnLastClientNotificationMessageID = new global::System.Data.DataColumn("LastClientNotificationMessageID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastClientNotificationMessageID);
                this.columnCountryListingFileVersion = new global::System.Data.DataColumn("CountryListingFileVersion", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCountryListingFileVersion);
                this.columnIntlZoneChartFileVersion = new global::System.Data.DataColumn("IntlZoneChartFileVersion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIntlZoneChartFileVersion);
                this.columnPostageLogAcctBalanceColumnUpdated = new global::System.Data.DataColumn("PostageLogAcctBalanceColumnUpdated", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPostageLogAcctBalanceColumnUpdated);
                this.columnSubmitManifestReminderDismissed = new global::System.Data.DataColumn("SubmitManifestReminderDismissed", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSubmitManifestReminderDismissed);
                this.columnPostageLogReturnLabelTypeColumnUpdated = new global::System.Data.DataColumn("PostageLogReturnLabelTypeColumnUpdated", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPostageLogReturnLabelTypeColumnUpdated);
                this.columnPostageLogCodAmountColumnUpdated = new global::System.Data.DataColumn("PostageLogCodAmountColumnUpdated", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPostageLogCodAmountColumnUpdated);
                this.columnWebstoreFeatureReminderDismissed = new global::System.Data.DataColumn("WebstoreFeatureReminderDismissed", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWebstoreFeatureReminderDismissed);
                this.columnCanadaReturnsReminderDismissed = new global::System.Data.DataColumn("CanadaReturnsReminderDismissed", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCanadaReturnsReminderDismissed);
                this.columnJan2020ReminderDismissed = new global::System.Data.DataColumn("Jan2020ReminderDismissed", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJan2020ReminderDismissed);
                this.columnPostageLogRetentionDays = new global::System.Data.DataColumn("PostageLogRetentionDays", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPostageLogRetentionDays);
                this.columnJan2016CountryFileResetDone = new global::System.Data.DataColumn("Jan2016CountryFileResetDone", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJan2016CountryFileResetDone);
                this.columnAmazonRedactStartDate = new global::System.Data.DataColumn("AmazonRedactStartDate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAmazonRedactStartDate);
                this.columnStartPositionX = new global::System.Data.DataColumn("StartPositionX", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStartPositionX);
                this.columnStartPositionY = new global::System.Data.DataColumn("StartPositionY", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStartPositionY);
                this.columnStartFormWidth = new global::System.Data.DataColumn("StartFormWidth", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStartFormWidth);
                this.columnStartFormHeight = new global::System.Data.DataColumn("StartFormHeight", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStartFormHeight);
                this.columnCurrentProfileName.AllowDBNull = false;
                this.columnCurrentProfileName.DefaultValue = ((string)(""));
                this.columnLabelPrinter.AllowDBNull = false;
                this.columnLabelPrinter.DefaultValue = ((string)(""));
                this.columnSheetPrinter.AllowDBNull = false;
                this.columnSheetPrinter.DefaultValue = ((string)(""));
                this.columnLastClientNotificationMessageID.AllowDBNull = false;
                this.columnLastClientNotificationMessageID.DefaultValue = ((int)(0));
                this.columnCountryListingFileVersion.AllowDBNull = false;
                this.columnCountryListingFileVersion.DefaultValue = ((int)(0));
                this.columnIntlZoneChartFileVersion.AllowDBNull = false;
                this.columnIntlZoneChartFileVersion.DefaultValue = ((string)(""));
                this.columnPostageLogAcctBalanceColumnUpdated.AllowDBNull = false;
                this.columnPostageLogAcctBalanceColumnUpdated.DefaultValue = ((bool)(false));
                this.columnSubmitManifestReminderDismissed.AllowDBNull = false;
                this.columnSubmitManifestReminderDismissed.DefaultValue = ((bool)(false));
                this.columnPostageLogReturnLabelTypeColumnUpdated.AllowDBNull = false;
                this.columnPostageLogReturnLabelTypeColumnUpdated.DefaultValue = ((bool)(false));
                this.columnPostageLogCodAmountColumnUpdated.AllowDBNull = false;
                this.columnPostageLogCodAmountColumnUpdated.DefaultValue = ((bool)(false));
                this.columnWebstoreFeatureReminderDismissed.AllowDBNull = false;
                this.columnWebstoreFeatureReminderDismissed.DefaultValue = ((bool)(false));
                this.columnCanadaReturnsReminderDismissed.AllowDBNull = false;
                this.columnCanadaReturnsReminderDismissed.DefaultValue = ((bool)(false));
                this.columnJan2020ReminderDismissed.AllowDBNull = false;
                this.columnJan2020ReminderDismissed.DefaultValue = ((bool)(false));
                this.columnPostageLogRetentionDays.AllowDBNull = false;
                this.columnPostageLogRetentionDays.DefaultValue = ((int)(30));
                this.columnJan2016CountryFileResetDone.AllowDBNull = false;
                this.columnJan2016CountryFileResetDone.DefaultValue = ((bool)(false));
                this.columnAmazonRedactStartDate.AllowDBNull = false;
                this.columnAmazonRedactStartDate.DefaultValue = ((string)(""));
                this.columnStartPositionX.AllowDBNull = false;
                this.columnStartPositionX.DefaultValue = ((int)(0));
                this.columnStartPositionY.AllowDBNull = false;
                this.columnStartPositionY.DefaultValue = ((int)(0));
                this.columnStartFormWidth.AllowDBNull = false;
                this.columnStartFormWidth.DefaultValue = ((int)(0));
                this.columnStartFormHeight.AllowDBNull = false;
                this.columnStartFormHeight.DefaultValue = ((int)(0));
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
            public string CurrentProfileName {
                get {
                    return ((string)(this[this.tableFields.CurrentProfileNameColumn]));
                }
                set {
                    this[this.tableFields.CurrentProfileNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LabelPrinter {
                get {
                    return ((string)(this[this.tableFields.LabelPrinterColumn]));
                }
                set {
                    this[this.tableFields.LabelPrinterColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SheetPrinter {
                get {
                    return ((string)(this[this.tableFields.SheetPrinterColumn]));
                }
                set {
                    this[this.tableFields.SheetPrinterColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LastClientNotificationMessageID {
                get {
                    return ((int)(this[this.tableFields.LastClientNotificationMessageIDColumn]));
                }
                set {
                    this[this.tableFields.LastClientNotificationMessageIDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CountryListingFileVersion {
                get {
                    return ((int)(this[this.tableFields.CountryListingFileVersionColumn]));
                }
                set {
                    this[this.tableFields.CountryListingFileVersionColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IntlZoneChartFileVersion {
                get {
                    return ((string)(this[this.tableFields.IntlZoneChartFileVersionColumn]));
                }
                set {
                    this[this.tableFields.IntlZoneChartFileVersionColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool PostageLogAcctBalanceColumnUpdated {
                get {
                    return ((bool)(this[this.tableFields.PostageLogAcctBalanceColumnUpdatedColumn]));
                }
                set {
                    this[this.tableFields.PostageLogAcctBalanceColumnUpdatedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SubmitManifestReminderDismissed {
                get {
                    return ((bool)(this[this.tableFields.SubmitManifestReminderDismissedColumn]));
                }
                set {
                    this[this.tableFields.SubmitManifestReminderDismissedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool PostageLogReturnLabelTypeColumnUpdated {
                get {
                    return ((bool)(this[this.tableFields.PostageLogReturnLabelTypeColumnUpdatedColumn]));
                }
                set {
                    this[this.tableFields.PostageLogReturnLabelTypeColumnUpdatedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool PostageLogCodAmountColumnUpdated {
                get {
                    return ((bool)(this[this.tableFields.PostageLogCodAmountColumnUpdatedColumn]));
                }
                set {
                    this[this.tableFields.PostageLogCodAmountColumnUpdatedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool WebstoreFeatureReminderDismissed {
                get {
                    return ((bool)(this[this.tableFields.WebstoreFeatureReminderDismissedColumn]));
                }
                set {
                    this[this.tableFields.WebstoreFeatureReminderDismissedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool CanadaReturnsReminderDismissed {
                get {
                    return ((bool)(this[this.tableFields.CanadaReturnsReminderDismissedColumn]));
                }
                set {
                    this[this.tableFields.CanadaReturnsReminderDismissedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Jan2020ReminderDismissed {
                get {
                    return ((bool)(this[this.tableFields.Jan2020ReminderDismissedColumn]));
                }
                set {
                    this[this.tableFields.Jan2020ReminderDismissedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PostageLogRetentionDays {
                get {
                    return ((int)(this[this.tableFields.PostageLogRetentionDaysColumn]));
                }
                set {
                    this[this.tableFields.PostageLogRetentionDaysColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Jan2016CountryFileResetDone {
                get {
                    return ((bool)(this[this.tableFields.Jan2016CountryFileResetDoneColumn]));
                }
                set {
                    this[this.tableFields.Jan2016CountryFileResetDoneColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AmazonRedactStartDate {
                get {
                    return ((string)(this[this.tableFields.AmazonRedactStartDateColumn]));
                }
                set {
                    this[this.tableFields.AmazonRedactStartDateColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StartPositionX {
                get {
                    return ((int)(this[this.tableFields.StartPositionXColumn]));
                }
                set {
                    this[this.tableFields.StartPositionXColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StartPositionY {
                get {
                    return ((int)(this[this.tableFields.StartPositionYColumn]));
                }
                set {
                    this[this.tableFields.StartPositionYColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StartFormWidth {
                get {
                    return ((int)(this[this.tableFields.StartFormWidthColumn]));
                }
                set {
                    this[this.tableFields.StartFormWidthColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StartFormHeight {
                get {
                    return ((int)(this[this.tableFields.StartFormHeightColumn]));
                }
                set {
                    this[this.tableFields.StartFormHeightColumn] = value;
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
