/*
 * Lets the user edit several selected orders at once by changing one copied order and recording
 * which fields were touched. The constructor copies the first selected row that carries an
 * OrderRecord. The Load handler fills every control from that copy while bLoading is set, so
 * filling raises no flags. After loading, the change handlers set the public flags, and a mail
 * class change also rebuilds the weight and tracking lists. OkButton_Click writes only the flagged
 * controls back into OrderRecord, makes sure a first customs line exists, and returns OK so the
 * caller can read the flags together with the record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TalleRel.Common;
using Xceed.Grid;
using Xceed.Grid.Collections;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Edits the selected batch print orders together. The editor works on a copy of the first
    /// selected order, so its lists (mail classes, weights, tracking, customs forms) are those of
    /// an order of the batch. Each field edited sets its ...Change flag; Form1 copies only the
    /// flagged fields of OrderRecord into every selected order when the dialog returns OK.
    /// </summary>
    public partial class BatchPrintEditorForm : Form
    {
        /// <summary>
        /// The working record: it starts as a new OrderRecord and the constructor copies the first
        /// usable selected order into it. If no selected row is a DataRow holding an OrderRecord,
        /// it stays the default new record and every list shown comes from that.
        /// </summary>
        public OrderRecord OrderRecord = new OrderRecord();

        /// <summary>
        /// Field_Changed sets these flags by name through reflection, using the control's Tag
        /// string. A flag therefore has to stay a public field whose name matches its control's Tag
        /// exactly; otherwise GetField finds nothing and the SetValue call fails.
        /// </summary>
        public bool MailClassChange;
        public bool WeightChange;
        public bool DimensionsChange;
        public bool LargePackageChange;
        public bool IrregularParcelChange;
        public bool TrackingChange;
        public bool ValueChange;
        public bool DescriptionChange;
        public bool ReferenceId2Change;
        public bool ReferenceId3Change;
        public bool ReferenceId4Change;
        public bool CodChange;
        public bool HfpuChange;
        public bool OpenAndDistributeChange;
        public bool OpenAndDistributeContainerChange;
        public bool OpenAndDistributeMailClassChange;
        public bool OpenAndDistributeMailpieceChange;
        public bool CustomsFormTypeChange;
        public bool CustomsContentsChange;
        public bool CustomsL1QuantityChange;
        public bool CustomsL1WeightChange;
        public bool CustomsL1ValueChange;
        public bool CustomsL1DescriptionChange;
        public bool CustomsL1CountryChange;
        public bool CustomsL1EGSItemCodeChange;
        public bool RubberStamp1Change;
        public bool RubberStamp2Change;
        public bool RubberStamp3Change;
        public bool RubberStamp4Change;
        public bool RubberStamp5Change;
        public bool RubberStamp6Change;
        public bool RubberStamp7Change;
        public bool RubberStamp8Change;
        public bool RubberStamp9Change;
        public bool RubberStamp10Change;

        /// <summary>Set while the controls are filled, so filling them flags nothing.</summary>
        private bool bLoading = true;

        /// <summary>
        /// Only DataRow rows are considered, and their SourceObject must be an OrderRecord; any
        /// other row is skipped. The values are copied into this form's own record, so the object
        /// edited here is never one of the selected orders.
        /// </summary>
        public BatchPrintEditorForm(SelectedRowList selectedRows)
        {
            InitializeComponent();
            foreach (Row row in selectedRows)
            {
                OrderRecord order = (row is DataRow) ? ((DataRow)row).SourceObject as OrderRecord : null;
                if (order != null)
                {
                    OrderRecord.Copy(order);
                    // Stop at the first match: that one order supplies both the starting values
                    // and the option lists for the whole batch.
                    break;
                }
            }
        }

        private void BatchPrintEditorForm_Load(object sender, EventArgs e)
        {
            foreach (MailClass mailClass in OrderRecord.MailClasses)
            {
                MailClassCB.Items.Add(mailClass);
            }
            // Setting SelectedItem raises MailClassCB_SelectedIndexChanged, but bLoading is still
            // true, so no flag is set and the lists are not filled twice.
            MailClassCB.SelectedItem = OrderRecord.MailClass;
            // Fills the weight and tracking lists for the class just selected, and reselects the
            // record's current weight and tracking where they appear in those lists.
            FillWeightsAndTracking();

            LengthTB.Text = OrderRecord.PackageLength.ToString("f2");
            WidthTB.Text = OrderRecord.PackageWidth.ToString("f2");
            HeightTB.Text = OrderRecord.PackageHeight.ToString("f2");
            LargePackageCB.Checked = OrderRecord.LargePackage;
            IrregularParcelCB.Checked = OrderRecord.IrregularParcel;
            ValueTB.Text = OrderRecord.Value.ToString("f2");
            DescriptionTB.Text = OrderRecord.Description;
            ReferenceId2TB.Text = OrderRecord.ReferenceId2;
            ReferenceId3TB.Text = OrderRecord.ReferenceId3;
            ReferenceId4TB.Text = OrderRecord.ReferenceId4;
            // The check box is enabled only when the order allows insurance; OkButton_Click reads
            // it back under that same condition.
            InsuranceCB.Enabled = OrderRecord.InsuranceEnabled;
            InsuranceCB.Checked = OrderRecord.Insurance;
            CodCB.Checked = OrderRecord.Cod;
            CodAmountTB.Text = OrderRecord.CodAmount.ToString("f2");
            HfpuCB.Checked = OrderRecord.HoldForPickup;

            OpenAndDistributeCB.Checked = OrderRecord.OpenAndDistribute;
            // Each enum value is wrapped in its display class. Distinct drops repeated values,
            // because GetValues lists a number once for each member that shares it.
            foreach (OpenAndDistributeContainer container in Enum.GetValues(typeof(OpenAndDistributeContainer)).Cast<OpenAndDistributeContainer>().Distinct())
            {
                ContainerCB.Items.Add(new OpenAndDistributeContainerClass(container));
            }
            ContainerCB.SelectedItem = OrderRecord.OpenAndDistributeContainer;
            foreach (OpenAndDistributeMailClassEnclosed mailClass in Enum.GetValues(typeof(OpenAndDistributeMailClassEnclosed)).Cast<OpenAndDistributeMailClassEnclosed>().Distinct())
            {
                MailClassEnclosedCB.Items.Add(new OpenAndDistributeMailClassEnclosedClass(mailClass));
            }
            MailClassEnclosedCB.SelectedItem = OrderRecord.MailClassEnclosed;
            foreach (OpenAndDistributeMailpieceEnclosed mailpiece in Enum.GetValues(typeof(OpenAndDistributeMailpieceEnclosed)))
            {
                MailpieceEnclosedCB.Items.Add(new OpenAndDistributeMailpieceEnclosedClass(mailpiece));
            }
            MailpieceEnclosedCB.SelectedItem = OrderRecord.MailpieceEnclosed;

            foreach (CustomsFormTypeClass formType in OrderRecord.CustomsFormTypes)
            {
                CustomsFormTypeCB.Items.Add(formType);
            }
            CustomsFormTypeCB.SelectedItem = OrderRecord.CustomsFormType;
            foreach (CustomsContentTypeOption option in Enum.GetValues(typeof(CustomsContentTypeOption)))
            {
                CustomsContentTypeClass contentType = new CustomsContentTypeClass(option);
                // Content types whose display text is empty are left out of the list.
                if (contentType.ToString().Length > 0)
                {
                    CustomsContentsCB.Items.Add(contentType);
                }
            }
            // Only the first content type is shown. If it is edited, OK replaces the whole list
            // with at most this one entry.
            if (OrderRecord.CustomsContentTypes.Count > 0)
            {
                CustomsContentsCB.SelectedItem = OrderRecord.CustomsContentTypes[0];
            }
            CustomsExplanationTB.Text = OrderRecord.CustomsContentExplanation;
            // Only the first customs line is shown; its boxes stay empty when the record has no
            // lines.
            if (OrderRecord.CustomsDataSet.CustomsDataTable.Rows.Count > 0)
            {
                CustomsDataSet.CustomsDataTableRow line = OrderRecord.CustomsDataSet.CustomsDataTable[0];
                CustomsQuantityTB.Text = line.Quantity.ToString();
                CustomsWeightTB.Text = line.Weight.ToString();
                CustomsValueTB.Text = line.Value.ToString("f2");
                CustomsDescriptionTB.Text = line.Description;
                CustomsCountryTB.Text = line.Country;
                CustomsItemCodeTB.Text = line.EGSItemCode;
            }

            RubberStamp1TB.Text = OrderRecord.RubberStamp1;
            RubberStamp2TB.Text = OrderRecord.RubberStamp2;
            RubberStamp3TB.Text = OrderRecord.RubberStamp3;
            RubberStamp4TB.Text = OrderRecord.RubberStamp4;
            RubberStamp5TB.Text = OrderRecord.RubberStamp5;
            RubberStamp6TB.Text = OrderRecord.RubberStamp6;
            RubberStamp7TB.Text = OrderRecord.RubberStamp7;
            RubberStamp8TB.Text = OrderRecord.RubberStamp8;
            RubberStamp9TB.Text = OrderRecord.RubberStamp9;
            RubberStamp10TB.Text = OrderRecord.RubberStamp10;

            // The guard is cleared last, so only the user's edits from this point on set flags.
            bLoading = false;
        }

        /// <summary>
        /// The weights and tracking options belong to the mail class, so they are listed again
        /// whenever it changes.
        /// </summary>
        private void FillWeightsAndTracking()
        {
            // This runs both during Load (guard already true) and after a mail class change (guard
            // false). The guard is forced on so that clearing and reselecting the lists does not
            // set WeightChange or TrackingChange. The old value is then restored so Load's guard
            // is kept and a later call does not leave the form stuck in loading mode.
            bool loading = bLoading;
            bLoading = true;
            WeightCB.Items.Clear();
            foreach (WeightClass weight in OrderRecord.Weights)
            {
                WeightCB.Items.Add(weight);
                // The old weight is reselected only if the new list has an entry with the same
                // OunceTenths, for example 25 in both lists. Otherwise Clear leaves the box with
                // no selection.
                if (OrderRecord.Weight != null && weight.OunceTenths == OrderRecord.Weight.OunceTenths)
                {
                    WeightCB.SelectedItem = weight;
                }
            }
            TrackingCB.Items.Clear();
            foreach (TalleRel.Common.ServiceOptionClass tracking in OrderRecord.TrackingOptions)
            {
                TrackingCB.Items.Add(tracking);
                // Tracking is matched the same way, by ServiceOption, so a value the new class
                // does not offer is left unselected.
                if (OrderRecord.Tracking != null && tracking.ServiceOption == OrderRecord.Tracking.ServiceOption)
                {
                    TrackingCB.SelectedItem = tracking;
                }
            }
            bLoading = loading;
        }

        /// <summary>
        /// The class is stored on the record before the lists are refilled, because
        /// FillWeightsAndTracking reads Weights and TrackingOptions from OrderRecord. A null
        /// selection is ignored.
        /// </summary>
        private void MailClassCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bLoading && MailClassCB.SelectedItem != null)
            {
                MailClassChange = true;
                OrderRecord.MailClass = (MailClass)MailClassCB.SelectedItem;
                FillWeightsAndTracking();
            }
        }

        /// <summary>
        /// Every other field: its Tag names the flag its edits set.
        /// </summary>
        private void Field_Changed(object sender, EventArgs e)
        {
            if (!bLoading)
            {
                // For example, a control whose Tag is "ValueChange" sets ValueChange to true. The
                // lookup uses the form's runtime type, and the Tag has to be a string.
                GetType().GetField((string)((Control)sender).Tag).SetValue(this, true);
            }
        }

        /// <summary>
        /// Every dollar sign and the surrounding blanks are removed, then the text is parsed with
        /// the current culture. Text that does not parse gives 0: " $12.50 " gives 12.50, while ""
        /// or "abc" gives 0.
        /// </summary>
        private static decimal ToDecimal(string text)
        {
            decimal value;
            return decimal.TryParse(text.Replace("$", string.Empty).Trim(), out value) ? value : 0M;
        }

        /// <summary>
        /// Only flagged controls are written back. Unflagged fields keep the first order's values
        /// in OrderRecord, and the caller skips them because of their flags.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            // The list-backed fields also need a selection; a flag with no item selected leaves
            // the record's value unchanged.
            if (WeightChange && WeightCB.SelectedItem != null) { OrderRecord.Weight = (WeightClass)WeightCB.SelectedItem; }
            if (DimensionsChange)
            {
                // One flag covers all three dimensions, so all three are written together even if
                // only one box was edited.
                OrderRecord.PackageLength = ToDecimal(LengthTB.Text);
                OrderRecord.PackageWidth = ToDecimal(WidthTB.Text);
                OrderRecord.PackageHeight = ToDecimal(HeightTB.Text);
            }
            if (LargePackageChange) { OrderRecord.LargePackage = LargePackageCB.Checked; }
            if (IrregularParcelChange) { OrderRecord.IrregularParcel = IrregularParcelCB.Checked; }
            if (TrackingChange && TrackingCB.SelectedItem != null) { OrderRecord.Tracking = (TalleRel.Common.ServiceOptionClass)TrackingCB.SelectedItem; }
            if (ValueChange) { OrderRecord.Value = ToDecimal(ValueTB.Text); }
            if (DescriptionChange) { OrderRecord.Description = DescriptionTB.Text; }
            if (ReferenceId2Change) { OrderRecord.ReferenceId2 = ReferenceId2TB.Text; }
            if (ReferenceId3Change) { OrderRecord.ReferenceId3 = ReferenceId3TB.Text; }
            if (ReferenceId4Change) { OrderRecord.ReferenceId4 = ReferenceId4TB.Text; }
            // Form1 takes the insurance choice whenever insurance can be had, edited or not.
            if (OrderRecord.InsuranceEnabled) { OrderRecord.Insurance = InsuranceCB.Checked; }
            if (CodChange)
            {
                OrderRecord.Cod = CodCB.Checked;
                // The COD check box and the COD amount share CodChange and are always written as a
                // pair.
                OrderRecord.CodAmount = ToDecimal(CodAmountTB.Text);
            }
            if (HfpuChange) { OrderRecord.HoldForPickup = HfpuCB.Checked; }
            if (OpenAndDistributeChange) { OrderRecord.OpenAndDistribute = OpenAndDistributeCB.Checked; }
            if (OpenAndDistributeContainerChange && ContainerCB.SelectedItem != null) { OrderRecord.OpenAndDistributeContainer = (OpenAndDistributeContainerClass)ContainerCB.SelectedItem; }
            if (OpenAndDistributeMailClassChange && MailClassEnclosedCB.SelectedItem != null) { OrderRecord.MailClassEnclosed = (OpenAndDistributeMailClassEnclosedClass)MailClassEnclosedCB.SelectedItem; }
            if (OpenAndDistributeMailpieceChange && MailpieceEnclosedCB.SelectedItem != null) { OrderRecord.MailpieceEnclosed = (OpenAndDistributeMailpieceEnclosedClass)MailpieceEnclosedCB.SelectedItem; }
            if (CustomsFormTypeChange && CustomsFormTypeCB.SelectedItem != null) { OrderRecord.CustomsFormType = (CustomsFormTypeClass)CustomsFormTypeCB.SelectedItem; }
            if (CustomsContentsChange)
            {
                // A new list replaces the old one, so the first order's other content types are
                // dropped. The explanation is written under the same flag.
                OrderRecord.CustomsContentTypes = new List<CustomsContentTypeClass>();
                if (CustomsContentsCB.SelectedItem != null)
                {
                    OrderRecord.CustomsContentTypes.Add((CustomsContentTypeClass)CustomsContentsCB.SelectedItem);
                }
                OrderRecord.CustomsContentExplanation = CustomsExplanationTB.Text;
            }

            // Form1 copies the first customs line from here, so the line has to exist.
            CustomsDataSet.CustomsDataTableDataTable lines = OrderRecord.CustomsDataSet.CustomsDataTable;
            if (lines.Rows.Count == 0)
            {
                // The added row takes the table's default column values before any edited field is
                // written into it.
                lines.AddCustomsDataTableRow(lines.NewCustomsDataTableRow());
            }
            // Quantity and weight are parsed as decimals and then cast to int, which truncates
            // toward zero: "2.9" becomes 2 and "$3" becomes 3.
            if (CustomsL1QuantityChange) { lines[0].Quantity = (int)ToDecimal(CustomsQuantityTB.Text); }
            if (CustomsL1WeightChange) { lines[0].Weight = (int)ToDecimal(CustomsWeightTB.Text); }
            if (CustomsL1ValueChange) { lines[0].Value = ToDecimal(CustomsValueTB.Text); }
            if (CustomsL1DescriptionChange) { lines[0].Description = CustomsDescriptionTB.Text; }
            if (CustomsL1CountryChange) { lines[0].Country = CustomsCountryTB.Text; }
            if (CustomsL1EGSItemCodeChange) { lines[0].EGSItemCode = CustomsItemCodeTB.Text; }

            // The rubber stamp lines are written only where their own flag is set, each
            // independent of the others.
            if (RubberStamp1Change) { OrderRecord.RubberStamp1 = RubberStamp1TB.Text; }
            if (RubberStamp2Change) { OrderRecord.RubberStamp2 = RubberStamp2TB.Text; }
            if (RubberStamp3Change) { OrderRecord.RubberStamp3 = RubberStamp3TB.Text; }
            if (RubberStamp4Change) { OrderRecord.RubberStamp4 = RubberStamp4TB.Text; }
            if (RubberStamp5Change) { OrderRecord.RubberStamp5 = RubberStamp5TB.Text; }
            if (RubberStamp6Change) { OrderRecord.RubberStamp6 = RubberStamp6TB.Text; }
            if (RubberStamp7Change) { OrderRecord.RubberStamp7 = RubberStamp7TB.Text; }
            if (RubberStamp8Change) { OrderRecord.RubberStamp8 = RubberStamp8TB.Text; }
            if (RubberStamp9Change) { OrderRecord.RubberStamp9 = RubberStamp9TB.Text; }
            if (RubberStamp10Change) { OrderRecord.RubberStamp10 = RubberStamp10TB.Text; }

            // Returning OK is the caller's signal to apply the flagged fields; for a dialog opened
            // with ShowDialog it also closes the form.
            DialogResult = DialogResult.OK;
        }
    }
}
