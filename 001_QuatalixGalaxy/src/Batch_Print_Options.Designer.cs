
#pragma warning disable 1591

namespace Quatalix.Galaxy {

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlRootAttribute("Batch_Print_Options")]
    public partial class Batch_Print_Options : global::System.Data.DataSet {

        private FieldsDataTable tableFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Batch_Print_Options() {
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
            Batch_Print_Options cln = ((Batch_Print_Options)(base.Clone()));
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
            this.DataSetName = "Batch_Print_Options";
            this.Namespace = "http://tempuri.org/Batch_Print_Options.xsd";
            this.EnforceConstraints = true;
            this.tableFields = new FieldsDataTable();
            base.Tables.Add(this.tableFields);
        }

        public delegate void FieldsRowChangeEventHandler(object sender, FieldsRowChangeEvent e);

        [global::System.Serializable()]
        public partial class FieldsDataTable : global::System.Data.TypedTableBase<FieldsRow> {

            private global::System.Data.DataColumn columnName;

            private global::System.Data.DataColumn columnHeight;

            private global::System.Data.DataColumn columnWidth;

            private global::System.Data.DataColumn columnBatchPrintSelectStatement;

            private global::System.Data.DataColumn columnSort;

            private global::System.Data.DataColumn columnColumn0;

            private global::System.Data.DataColumn columnColumn1;

            private global::System.Data.DataColumn columnColumn2;

            private global::System.Data.DataColumn columnColumn3;

            private global::System.Data.DataColumn columnColumn4;

            private global::System.Data.DataColumn columnColumn5;

            private global::System.Data.DataColumn columnColumn6;

            private global::System.Data.DataColumn columnColumn7;

            private global::System.Data.DataColumn columnColumn8;

            private global::System.Data.DataColumn columnColumn9;

            private global::System.Data.DataColumn columnColumn10;

            private global::System.Data.DataColumn columnColumn11;

            private global::System.Data.DataColumn columnColumn12;

            private global::System.Data.DataColumn columnColumn13;

            private global::System.Data.DataColumn columnColumn14;

            private global::System.Data.DataColumn columnColumn15;

            private global::System.Data.DataColumn columnColumn16;

            private global::System.Data.DataColumn columnColumn17;

            private global::System.Data.DataColumn columnColumn18;

            private global::System.Data.DataColumn columnColumn19;

            private global::System.Data.DataColumn columnColumn20;

            private global::System.Data.DataColumn columnColumn21;

            private global::System.Data.DataColumn columnColumn22;

            private global::System.Data.DataColumn columnColumn23;

            private global::System.Data.DataColumn columnColumn24;

            private global::System.Data.DataColumn columnColumn25;

            private global::System.Data.DataColumn columnColumn26;

            private global::System.Data.DataColumn columnColumn27;

            private global::System.Data.DataColumn columnColumn28;

            private global::System.Data.DataColumn columnColumn29;

            private global::System.Data.DataColumn columnColumn30;

            private global::System.Data.DataColumn columnColumn31;

            private global::System.Data.DataColumn columnColumn32;

            private global::System.Data.DataColumn columnColumn33;

            private global::System.Data.DataColumn columnColumn34;

            private global::System.Data.DataColumn columnColumn35;

            private global::System.Data.DataColumn columnColumn36;

            private global::System.Data.DataColumn columnColumn37;

            private global::System.Data.DataColumn columnColumn38;

            private global::System.Data.DataColumn columnColumn39;

            private global::System.Data.DataColumn columnColumn40;

            private global::System.Data.DataColumn columnColumn41;

            private global::System.Data.DataColumn columnColumn42;

            private global::System.Data.DataColumn columnColumn43;

            private global::System.Data.DataColumn columnColumn44;

            private global::System.Data.DataColumn columnColumn45;

            private global::System.Data.DataColumn columnColumn46;

            private global::System.Data.DataColumn columnColumn47;

            private global::System.Data.DataColumn columnColumn48;

            private global::System.Data.DataColumn columnColumn49;

            private global::System.Data.DataColumn columnColumn50;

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
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HeightColumn {
                get {
                    return this.columnHeight;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WidthColumn {
                get {
                    return this.columnWidth;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BatchPrintSelectStatementColumn {
                get {
                    return this.columnBatchPrintSelectStatement;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SortColumn {
                get {
                    return this.columnSort;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column0Column {
                get {
                    return this.columnColumn0;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column1Column {
                get {
                    return this.columnColumn1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column2Column {
                get {
                    return this.columnColumn2;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column3Column {
                get {
                    return this.columnColumn3;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column4Column {
                get {
                    return this.columnColumn4;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column5Column {
                get {
                    return this.columnColumn5;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column6Column {
                get {
                    return this.columnColumn6;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column7Column {
                get {
                    return this.columnColumn7;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column8Column {
                get {
                    return this.columnColumn8;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column9Column {
                get {
                    return this.columnColumn9;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column10Column {
                get {
                    return this.columnColumn10;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column11Column {
                get {
                    return this.columnColumn11;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column12Column {
                get {
                    return this.columnColumn12;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column13Column {
                get {
                    return this.columnColumn13;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column14Column {
                get {
                    return this.columnColumn14;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column15Column {
                get {
                    return this.columnColumn15;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column16Column {
                get {
                    return this.columnColumn16;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column17Column {
                get {
                    return this.columnColumn17;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column18Column {
                get {
                    return this.columnColumn18;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column19Column {
                get {
                    return this.columnColumn19;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column20Column {
                get {
                    return this.columnColumn20;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column21Column {
                get {
                    return this.columnColumn21;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column22Column {
                get {
                    return this.columnColumn22;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column23Column {
                get {
                    return this.columnColumn23;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column24Column {
                get {
                    return this.columnColumn24;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column25Column {
                get {
                    return this.columnColumn25;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column26Column {
                get {
                    return this.columnColumn26;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column27Column {
                get {
                    return this.columnColumn27;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column28Column {
                get {
                    return this.columnColumn28;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column29Column {
                get {
                    return this.columnColumn29;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column30Column {
                get {
                    return this.columnColumn30;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column31Column {
                get {
                    return this.columnColumn31;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column32Column {
                get {
                    return this.columnColumn32;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column33Column {
                get {
                    return this.columnColumn33;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column34Column {
                get {
                    return this.columnColumn34;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column35Column {
                get {
                    return this.columnColumn35;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column36Column {
                get {
                    return this.columnColumn36;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column37Column {
                get {
                    return this.columnColumn37;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column38Column {
                get {
                    return this.columnColumn38;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column39Column {
                get {
                    return this.columnColumn39;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column40Column {
                get {
                    return this.columnColumn40;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column41Column {
                get {
                    return this.columnColumn41;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column42Column {
                get {
                    return this.columnColumn42;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column43Column {
                get {
                    return this.columnColumn43;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column44Column {
                get {
                    return this.columnColumn44;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column45Column {
                get {
                    return this.columnColumn45;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column46Column {
                get {
                    return this.columnColumn46;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column47Column {
                get {
                    return this.columnColumn47;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column48Column {
                get {
                    return this.columnColumn48;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column49Column {
                get {
                    return this.columnColumn49;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Column50Column {
                get {
                    return this.columnColumn50;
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
                this.columnName = base.Columns["Name"];
                this.columnHeight = base.Columns["Height"];
                this.columnWidth = base.Columns["Width"];
                this.columnBatchPrintSelectStatement = base.Columns["BatchPrintSelectStatement"];
                this.columnSort = base.Columns["Sort"];
                this.columnColumn0 = base.Columns["Column0"];
                this.columnColumn1 = base.Columns["Column1"];
                this.columnColumn2 = base.Columns["Column2"];
                this.columnColumn3 = base.Columns["Column3"];
                this.columnColumn4 = base.Columns["Column4"];
                this.columnColumn5 = base.Columns["Column5"];
                this.columnColumn6 = base.Columns["Column6"];
                this.columnColumn7 = base.Columns["Column7"];
                this.columnColumn8 = base.Columns["Column8"];
                this.columnColumn9 = base.Columns["Column9"];
                this.columnColumn10 = base.Columns["Column10"];
                this.columnColumn11 = base.Columns["Column11"];
                this.columnColumn12 = base.Columns["Column12"];
                this.columnColumn13 = base.Columns["Column13"];
                this.columnColumn14 = base.Columns["Column14"];
                this.columnColumn15 = base.Columns["Column15"];
                this.columnColumn16 = base.Columns["Column16"];
                this.columnColumn17 = base.Columns["Column17"];
                this.columnColumn18 = base.Columns["Column18"];
                this.columnColumn19 = base.Columns["Column19"];
                this.columnColumn20 = base.Columns["Column20"];
                this.columnColumn21 = base.Columns["Column21"];
                this.columnColumn22 = base.Columns["Column22"];
                this.columnColumn23 = base.Columns["Column23"];
                this.columnColumn24 = base.Columns["Column24"];
                this.columnColumn25 = base.Columns["Column25"];
                this.columnColumn26 = base.Columns["Column26"];
                this.columnColumn27 = base.Columns["Column27"];
                this.columnColumn28 = base.Columns["Column28"];
                this.columnColumn29 = base.Columns["Column29"];
                this.columnColumn30 = base.Columns["Column30"];
                this.columnColumn31 = base.Columns["Column31"];
                this.columnColumn32 = base.Columns["Column32"];
                this.columnColumn33 = base.Columns["Column33"];
                this.columnColumn34 = base.Columns["Column34"];
                this.columnColumn35 = base.Columns["Column35"];
                this.columnColumn36 = base.Columns["Column36"];
                this.columnColumn37 = base.Columns["Column37"];
                this.columnColumn38 = base.Columns["Column38"];
                this.columnColumn39 = base.Columns["Column39"];
                this.columnColumn40 = base.Columns["Column40"];
                this.columnColumn41 = base.Columns["Column41"];
                this.columnColumn42 = base.Columns["Column42"];
                this.columnColumn43 = base.Columns["Column43"];
                this.columnColumn44 = base.Columns["Column44"];
                this.columnColumn45 = base.Columns["Column45"];
                this.columnColumn46 = base.Columns["Column46"];
                this.columnColumn47 = base.Columns["Column47"];
                this.columnColumn48 = base.Columns["Column48"];
                this.columnColumn49 = base.Columns["Column49"];
                this.columnColumn50 = base.Columns["Column50"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnHeight = new global::System.Data.DataColumn("Height", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHeight);
                this.columnWidth = new global::System.Data.DataColumn("Width", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWidth);
                this.columnBatchPrintSelectStatement = new global::System.Data.DataColumn("BatchPrintSelectStatement", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBatchPrintSelectStatement);
                this.columnSort = new global::System.Data.DataColumn("Sort", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSort);
                this.columnColumn0 = new global::System.Data.DataColumn("Column0", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn0);
                this.columnColumn1 = new global::System.Data.DataColumn("Column1", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn1);
                this.columnColumn2 = new global::System.Data.DataColumn("Column2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn2);
                this.columnColumn3 = new global::System.Data.DataColumn("Column3", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn3);
                this.columnColumn4 = new global::System.Data.DataColumn("Column4", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn4);
                this.columnColumn5 = new global::System.Data.DataColumn("Column5", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn5);
                this.columnColumn6 = new global::System.Data.DataColumn("Column6", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn6);
                this.columnColumn7 = new global::System.Data.DataColumn("Column7", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn7);
                this.columnColumn8 = new global::System.Data.DataColumn("Column8", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn8);
                this.columnColumn9 = new global::System.Data.DataColumn("Column9", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn9);
                this.columnColumn10 = new global::System.Data.DataColumn("Column10", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn10);
                this.columnColumn11 = new global::System.Data.DataColumn("Column11", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn11);
                this.columnColumn12 = new global::System.Data.DataColumn("Column12", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn12);
                this.columnColumn13 = new global::System.Data.DataColumn("Column13", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn13);
                this.columnColumn14 = new global::System.Data.DataColumn("Column14", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn14);
                this.columnColumn15 = new global::System.Data.DataColumn("Column15", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn15);
                this.columnColumn16 = new global::System.Data.DataColumn("Column16", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn16);
                this.columnColumn17 = new global::System.Data.DataColumn("Column17", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn17);
                this.columnColumn18 = new global::System.Data.DataColumn("Column18", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn18);
                this.columnColumn19 = new global::System.Data.DataColumn("Column19", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn19);
                this.columnColumn20 = new global::System.Data.DataColumn("Column20", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn20);
                this.columnColumn21 = new global::System.Data.DataColumn("Column21", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn21);
                this.columnColumn22 = new global::System.Data.DataColumn("Column22", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn22);
                this.columnColumn23 = new global::System.Data.DataColumn("Column23", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn23);
                this.columnColumn24 = new global::System.Data.DataColumn("Column24", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn24);
                this.columnColumn25 = new global::System.Data.DataColumn("Column25", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn25);
                this.columnColumn26 = new global::System.Data.DataColumn("Column26", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn26);
                this.columnColumn27 = new global::System.Data.DataColumn("Column27", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn27);
                this.columnColumn28 = new global::System.Data.DataColumn("Column28", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn28);
                this.columnColumn29 = new global::System.Data.DataColumn("Column29", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn29);
                this.columnColumn30 = new global::System.Data.DataColumn("Column30", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn30);
                this.columnColumn31 = new global::System.Data.DataColumn("Column31", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn31);
                this.columnColumn32 = new global::System.Data.DataColumn("Column32", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn32);
                this.columnColumn33 = new global::System.Data.DataColumn("Column33", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn33);
                this.columnColumn34 = new global::System.Data.DataColumn("Column34", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn34);
                this.columnColumn35 = new global::System.Data.DataColumn("Column35", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn35);
                this.columnColumn36 = new global::System.Data.DataColumn("Column36", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn36);
                this.columnColumn37 = new global::System.Data.DataColumn("Column37", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn37);
                this.columnColumn38 = new global::System.Data.DataColumn("Column38", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn38);
                this.columnColumn39 = new global::System.Data.DataColumn("Column39", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn39);
                this.columnColumn40 = new global::System.Data.DataColumn("Column40", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn40);
                this.columnColumn41 = new global::System.Data.DataColumn("Column41", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn41);
                this.columnColumn42 = new global::System.Data.DataColumn("Column42", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn42);
                this.columnColumn43 = new global::System.Data.DataColumn("Column43", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn43);
                this.columnColumn44 = new global::System.Data.DataColumn("Column44", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn44);
                this.columnColumn45 = new global::System.Data.DataColumn("Column45", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn45);
                this.columnColumn46 = new global::System.Data.DataColumn("Column46", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn46);
                this.columnColumn47 = new global::System.Data.DataColumn("Column47", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn47);
                this.columnColumn48 = new global::System.Data.DataColumn("Column48", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn48);
                this.columnColumn49 = new global::System.Data.DataColumn("Column49", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn49);
                this.columnColumn50 = new global::System.Data.DataColumn("Column50", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn50);
                this.columnName.AllowDBNull = false;
                this.columnName.DefaultValue = ((string)(""));
                this.columnHeight.AllowDBNull = false;
                this.columnHeight.DefaultValue = ((int)(400));
                this.columnWidth.AllowDBNull = false;
                this.columnWidth.DefaultValue = ((int)(648));
                this.columnBatchPrintSelectStatement.AllowDBNull = false;
                this.columnBatchPrintSelectStatement.DefaultValue = ((string)(""));
                this.columnSort.AllowDBNull = false;
                this.columnSort.DefaultValue = ((string)(""));
                this.columnColumn0.AllowDBNull = false;
                this.columnColumn0.DefaultValue = ((int)(60));
                this.columnColumn1.AllowDBNull = false;
                this.columnColumn1.DefaultValue = ((int)(60));
                this.columnColumn2.AllowDBNull = false;
                this.columnColumn2.DefaultValue = ((int)(60));
                this.columnColumn3.AllowDBNull = false;
                this.columnColumn3.DefaultValue = ((int)(60));
                this.columnColumn4.AllowDBNull = false;
                this.columnColumn4.DefaultValue = ((int)(60));
                this.columnColumn5.AllowDBNull = false;
                this.columnColumn5.DefaultValue = ((int)(60));
                this.columnColumn6.AllowDBNull = false;
                this.columnColumn6.DefaultValue = ((int)(60));
                this.columnColumn7.AllowDBNull = false;
                this.columnColumn7.DefaultValue = ((int)(60));
                this.columnColumn8.AllowDBNull = false;
                this.columnColumn8.DefaultValue = ((int)(60));
                this.columnColumn9.AllowDBNull = false;
                this.columnColumn9.DefaultValue = ((int)(60));
                this.columnColumn10.AllowDBNull = false;
                this.columnColumn10.DefaultValue = ((int)(60));
                this.columnColumn11.AllowDBNull = false;
                this.columnColumn11.DefaultValue = ((int)(60));
                this.columnColumn12.AllowDBNull = false;
                this.columnColumn12.DefaultValue = ((int)(60));
                this.columnColumn13.AllowDBNull = false;
                this.columnColumn13.DefaultValue = ((int)(60));
                this.columnColumn14.AllowDBNull = false;
                this.columnColumn14.DefaultValue = ((int)(60));
                this.columnColumn15.AllowDBNull = false;
                this.columnColumn15.DefaultValue = ((int)(60));
                this.columnColumn16.AllowDBNull = false;
                this.columnColumn16.DefaultValue = ((int)(60));
                this.columnColumn17.AllowDBNull = false;
                this.columnColumn17.DefaultValue = ((int)(60));
                this.columnColumn18.AllowDBNull = false;
                this.columnColumn18.DefaultValue = ((int)(60));
                this.columnColumn19.AllowDBNull = false;
                this.columnColumn19.DefaultValue = ((int)(60));
                this.columnColumn20.AllowDBNull = false;
                this.columnColumn20.DefaultValue = ((int)(60));
                this.columnColumn21.AllowDBNull = false;
                this.columnColumn21.DefaultValue = ((int)(60));
                this.columnColumn22.AllowDBNull = false;
                this.columnColumn22.DefaultValue = ((int)(60));
                this.columnColumn23.AllowDBNull = false;
                this.columnColumn23.DefaultValue = ((int)(60));
                this.columnColumn24.AllowDBNull = false;
                this.columnColumn24.DefaultValue = ((int)(60));
                this.columnColumn25.AllowDBNull = false;
                this.columnColumn25.DefaultValue = ((int)(60));
                this.columnColumn26.AllowDBNull = false;
                this.columnColumn26.DefaultValue = ((int)(60));
                this.columnColumn27.AllowDBNull = false;
                this.columnColumn27.DefaultValue = ((int)(60));
                this.columnColumn28.AllowDBNull = false;
                this.columnColumn28.DefaultValue = ((int)(60));
                this.columnColumn29.AllowDBNull = false;
                this.columnColumn29.DefaultValue = ((int)(60));
                this.columnColumn30.AllowDBNull = false;
                this.columnColumn30.DefaultValue = ((int)(60));
                this.columnColumn31.AllowDBNull = false;
                this.columnColumn31.DefaultValue = ((int)(60));
                this.columnColumn32.AllowDBNull = false;
                this.columnColumn32.DefaultValue = ((int)(60));
                this.columnColumn33.AllowDBNull = false;
                this.columnColumn33.DefaultValue = ((int)(60));
                this.columnColumn34.AllowDBNull = false;
                this.columnColumn34.DefaultValue = ((int)(60));
                this.columnColumn35.AllowDBNull = false;
                this.columnColumn35.DefaultValue = ((int)(60));
                this.columnColumn36.AllowDBNull = false;
                this.columnColumn36.DefaultValue = ((int)(60));
                this.columnColumn37.AllowDBNull = false;
                this.columnColumn37.DefaultValue = ((int)(60));
                this.columnColumn38.AllowDBNull = false;
                this.columnColumn38.DefaultValue = ((int)(60));
                this.columnColumn39.AllowDBNull = false;
                this.columnColumn39.DefaultValue = ((int)(60));
                this.columnColumn40.AllowDBNull = false;
                this.columnColumn40.DefaultValue = ((int)(60));
                this.columnColumn41.AllowDBNull = false;
                this.columnColumn41.DefaultValue = ((int)(60));
                this.columnColumn42.AllowDBNull = false;
                this.columnColumn42.DefaultValue = ((int)(60));
                this.columnColumn43.AllowDBNull = false;
                this.columnColumn43.DefaultValue = ((int)(60));
                this.columnColumn44.AllowDBNull = false;
                this.columnColumn44.DefaultValue = ((int)(60));
                this.columnColumn45.AllowDBNull = false;
                this.columnColumn45.DefaultValue = ((int)(60));
                this.columnColumn46.AllowDBNull = false;
                this.columnColumn46.DefaultValue = ((int)(60));
                this.columnColumn47.AllowDBNull = false;
                this.columnColumn47.DefaultValue = ((int)(60));
                this.columnColumn48.AllowDBNull = false;
                this.columnColumn48.DefaultValue = ((int)(60));
                this.columnColumn49.AllowDBNull = false;
                this.columnColumn49.DefaultValue = ((int)(60));
                this.columnColumn50.AllowDBNull = false;
                this.columnColumn50.DefaultValue = ((int)(60));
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
            public string Name {
                get {
                    return ((string)(this[this.tableFields.NameColumn]));
                }
                set {
                    this[this.tableFields.NameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Height {
                get {
                    return ((int)(this[this.tableFields.HeightColumn]));
                }
                set {
                    this[this.tableFields.HeightColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Width {
                get {
                    return ((int)(this[this.tableFields.WidthColumn]));
                }
                set {
                    this[this.tableFields.WidthColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BatchPrintSelectStatement {
                get {
                    return ((string)(this[this.tableFields.BatchPrintSelectStatementColumn]));
                }
                set {
                    this[this.tableFields.BatchPrintSelectStatementColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Sort {
                get {
                    return ((string)(this[this.tableFields.SortColumn]));
                }
                set {
                    this[this.tableFields.SortColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column0 {
                get {
                    return ((int)(this[this.tableFields.Column0Column]));
                }
                set {
                    this[this.tableFields.Column0Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column1 {
                get {
                    return ((int)(this[this.tableFields.Column1Column]));
                }
                set {
                    this[this.tableFields.Column1Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column2 {
                get {
                    return ((int)(this[this.tableFields.Column2Column]));
                }
                set {
                    this[this.tableFields.Column2Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column3 {
                get {
                    return ((int)(this[this.tableFields.Column3Column]));
                }
                set {
                    this[this.tableFields.Column3Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column4 {
                get {
                    return ((int)(this[this.tableFields.Column4Column]));
                }
                set {
                    this[this.tableFields.Column4Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column5 {
                get {
                    return ((int)(this[this.tableFields.Column5Column]));
                }
                set {
                    this[this.tableFields.Column5Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column6 {
                get {
                    return ((int)(this[this.tableFields.Column6Column]));
                }
                set {
                    this[this.tableFields.Column6Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column7 {
                get {
                    return ((int)(this[this.tableFields.Column7Column]));
                }
                set {
                    this[this.tableFields.Column7Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column8 {
                get {
                    return ((int)(this[this.tableFields.Column8Column]));
                }
                set {
                    this[this.tableFields.Column8Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column9 {
                get {
                    return ((int)(this[this.tableFields.Column9Column]));
                }
                set {
                    this[this.tableFields.Column9Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column10 {
                get {
                    return ((int)(this[this.tableFields.Column10Column]));
                }
                set {
                    this[this.tableFields.Column10Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column11 {
                get {
                    return ((int)(this[this.tableFields.Column11Column]));
                }
                set {
                    this[this.tableFields.Column11Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column12 {
                get {
                    return ((int)(this[this.tableFields.Column12Column]));
                }
                set {
                    this[this.tableFields.Column12Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column13 {
                get {
                    return ((int)(this[this.tableFields.Column13Column]));
                }
                set {
                    this[this.tableFields.Column13Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column14 {
                get {
                    return ((int)(this[this.tableFields.Column14Column]));
                }
                set {
                    this[this.tableFields.Column14Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column15 {
                get {
                    return ((int)(this[this.tableFields.Column15Column]));
                }
                set {
                    this[this.tableFields.Column15Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column16 {
                get {
                    return ((int)(this[this.tableFields.Column16Column]));
                }
                set {
                    this[this.tableFields.Column16Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column17 {
                get {
                    return ((int)(this[this.tableFields.Column17Column]));
                }
                set {
                    this[this.tableFields.Column17Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column18 {
                get {
                    return ((int)(this[this.tableFields.Column18Column]));
                }
                set {
                    this[this.tableFields.Column18Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column19 {
                get {
                    return ((int)(this[this.tableFields.Column19Column]));
                }
                set {
                    this[this.tableFields.Column19Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column20 {
                get {
                    return ((int)(this[this.tableFields.Column20Column]));
                }
                set {
                    this[this.tableFields.Column20Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column21 {
                get {
                    return ((int)(this[this.tableFields.Column21Column]));
                }
                set {
                    this[this.tableFields.Column21Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column22 {
                get {
                    return ((int)(this[this.tableFields.Column22Column]));
                }
                set {
                    this[this.tableFields.Column22Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column23 {
                get {
                    return ((int)(this[this.tableFields.Column23Column]));
                }
                set {
                    this[this.tableFields.Column23Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column24 {
                get {
                    return ((int)(this[this.tableFields.Column24Column]));
                }
                set {
                    this[this.tableFields.Column24Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column25 {
                get {
                    return ((int)(this[this.tableFields.Column25Column]));
                }
                set {
                    this[this.tableFields.Column25Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column26 {
                get {
                    return ((int)(this[this.tableFields.Column26Column]));
                }
                set {
                    this[this.tableFields.Column26Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column27 {
                get {
                    return ((int)(this[this.tableFields.Column27Column]));
                }
                set {
                    this[this.tableFields.Column27Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column28 {
                get {
                    return ((int)(this[this.tableFields.Column28Column]));
                }
                set {
                    this[this.tableFields.Column28Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column29 {
                get {
                    return ((int)(this[this.tableFields.Column29Column]));
                }
                set {
                    this[this.tableFields.Column29Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column30 {
                get {
                    return ((int)(this[this.tableFields.Column30Column]));
                }
                set {
                    this[this.tableFields.Column30Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column31 {
                get {
                    return ((int)(this[this.tableFields.Column31Column]));
                }
                set {
                    this[this.tableFields.Column31Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column32 {
                get {
                    return ((int)(this[this.tableFields.Column32Column]));
                }
                set {
                    this[this.tableFields.Column32Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column33 {
                get {
                    return ((int)(this[this.tableFields.Column33Column]));
                }
                set {
                    this[this.tableFields.Column33Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column34 {
                get {
                    return ((int)(this[this.tableFields.Column34Column]));
                }
                set {
                    this[this.tableFields.Column34Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column35 {
                get {
                    return ((int)(this[this.tableFields.Column35Column]));
                }
                set {
                    this[this.tableFields.Column35Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column36 {
                get {
                    return ((int)(this[this.tableFields.Column36Column]));
                }
                set {
                    this[this.tableFields.Column36Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column37 {
                get {
                    return ((int)(this[this.tableFields.Column37Column]));
                }
                set {
                    this[this.tableFields.Column37Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column38 {
                get {
                    return ((int)(this[this.tableFields.Column38Column]));
                }
                set {
                    this[this.tableFields.Column38Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column39 {
                get {
                    return ((int)(this[this.tableFields.Column39Column]));
                }
                set {
                    this[this.tableFields.Column39Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column40 {
                get {
                    return ((int)(this[this.tableFields.Column40Column]));
                }
                set {
                    this[this.tableFields.Column40Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column41 {
                get {
                    return ((int)(this[this.tableFields.Column41Column]));
                }
                set {
                    this[this.tableFields.Column41Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column42 {
                get {
                    return ((int)(this[this.tableFields.Column42Column]));
                }
                set {
                    this[this.tableFields.Column42Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column43 {
                get {
                    return ((int)(this[this.tableFields.Column43Column]));
                }
                set {
                    this[this.tableFields.Column43Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column44 {
                get {
                    return ((int)(this[this.tableFields.Column44Column]));
                }
                set {
                    this[this.tableFields.Column44Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column45 {
                get {
                    return ((int)(this[this.tableFields.Column45Column]));
                }
                set {
                    this[this.tableFields.Column45Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column46 {
                get {
                    return ((int)(this[this.tableFields.Column46Column]));
                }
                set {
                    this[this.tableFields.Column46Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column47 {
                get {
                    return ((int)(this[this.tableFields.Column47Column]));
                }
                set {
                    this[this.tableFields.Column47Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column48 {
                get {
                    return ((int)(this[this.tableFields.Column48Column]));
                }
                set {
                    this[this.tableFields.Column48Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column49 {
                get {
                    return ((int)(this[this.tableFields.Column49Column]));
                }
                set {
                    this[this.tableFields.Column49Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Column50 {
                get {
                    return ((int)(this[this.tableFields.Column50Column]));
                }
                set {
                    this[this.tableFields.Column50Column] = value;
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
