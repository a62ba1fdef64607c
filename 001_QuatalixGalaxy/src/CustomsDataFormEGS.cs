using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TalleRel.Common;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Edits the customs declaration of a Global Express Guaranteed or flat-rate envelope order,
    /// whose items also carry an item code and item type: the kind of contents and the item lines
    /// (the order's CustomsDataSet). The form type is the service's own. The edits go to a copy of
    /// the order, orderRecord, which the caller copies back when the dialog returns OK.
    /// </summary>
    public partial class CustomsDataFormEGS : Form
    {
        public OrderRecord orderRecord = new OrderRecord();

        public CustomsDataFormEGS(OrderRecord order)
        {
            InitializeComponent();
            orderRecord.Copy(order);
        }

        private void CustomsDataFormEGS_Load(object sender, EventArgs e)
        {
            foreach (CustomsContentTypeOption option in Enum.GetValues(typeof(CustomsContentTypeOption)))
            {
                CustomsContentTypeClass contentType = new CustomsContentTypeClass(option);
                // Only the kinds of contents that have a name are offered.
                if (contentType.ToString().Length > 0)
                {
                    ContentTypeCB.Items.Add(contentType);
                    if (orderRecord.CustomsContentTypes.Count > 0 && orderRecord.CustomsContentTypes[0].ContentType == option)
                    {
                        ContentTypeCB.SelectedItem = contentType;
                    }
                }
            }
            ExplanationTB.Text = orderRecord.CustomsContentExplanation;

            LinesGrid.AutoGenerateColumns = false;
            LinesGrid.DataSource = orderRecord.CustomsDataSet.CustomsDataTable;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            LinesGrid.EndEdit();
            BindingContext[LinesGrid.DataSource].EndCurrentEdit();

            if (ContentTypeCB.SelectedItem != null)
            {
                // A new list, so the order the copy came from keeps its own.
                orderRecord.CustomsContentType = (CustomsContentTypeClass)ContentTypeCB.SelectedItem;
                orderRecord.CustomsContentTypes = new List<CustomsContentTypeClass> { (CustomsContentTypeClass)ContentTypeCB.SelectedItem };
            }
            orderRecord.CustomsContentExplanation = ExplanationTB.Text.Trim();
            orderRecord.CustomsDataSet = orderRecord.CustomsDataSet;
            orderRecord.CheckCustomsData();
            DialogResult = DialogResult.OK;
        }
    }
}
