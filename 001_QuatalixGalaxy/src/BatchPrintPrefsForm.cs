using System;
using System.Data;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Edits the batch print preferences of the profile (Form1.ActiveProfileBatchPrintGridOptions2):
    /// the columns the batch print grid shows, and the mail class, weight and dimensions an order
    /// gets when its data gives none. Form1 saves them and rebuilds the grid when the dialog
    /// returns OK.
    /// </summary>
    public partial class BatchPrintPrefsForm : Form
    {
        private Batch_Print_Grid_Options.FieldsRow Options;

        public BatchPrintPrefsForm()
        {
            InitializeComponent();
            Options = Form1.ActiveProfileBatchPrintGridOptions2;
        }

        private void BatchPrintPrefsForm_Load(object sender, EventArgs e)
        {
            // One line for each Show...Column option of the row.
            foreach (DataColumn column in Options.Table.Columns)
            {
                if (column.ColumnName.StartsWith("Show") && column.DataType == typeof(bool))
                {
                    ColumnsCLB.Items.Add(column.ColumnName, (bool)Options[column]);
                }
            }

            FillMailClasses(MailClassCB, Form1.DomesticMailClasses, Options.MailClassDefault);
            FillMailClasses(IntlMailClassCB, Form1.InternationalMailClasses, Options.MailClassIntlDefault);
            // The weights are kept in tenths of an ounce.
            WeightNUD.Value = Math.Min(WeightNUD.Maximum, Options.WeightDefault / 10M);
            IntlWeightNUD.Value = Math.Min(IntlWeightNUD.Maximum, Options.WeightIntlDefault / 10M);
            LengthTB.Text = Options.LengthDefault;
            WidthTB.Text = Options.WidthDefault;
            HeightTB.Text = Options.HeightDefault;
        }

        /// <summary>
        /// A mail class is stored by its text, so the list holds the texts, with a blank for none.
        /// </summary>
        private void FillMailClasses(ComboBox combo, MailClasses_ObjectCollection mailClasses, string current)
        {
            combo.Items.Add(string.Empty);
            if (mailClasses != null)
            {
                foreach (MailClass mailClass in mailClasses)
                {
                    combo.Items.Add(mailClass.ToString());
                }
            }
            if (!combo.Items.Contains(current))
            {
                combo.Items.Add(current);
            }
            combo.SelectedItem = current;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < ColumnsCLB.Items.Count; i++)
            {
                Options[(string)ColumnsCLB.Items[i]] = ColumnsCLB.GetItemChecked(i);
            }
            Options.MailClassDefault = MailClassCB.Text;
            Options.MailClassIntlDefault = IntlMailClassCB.Text;
            Options.WeightDefault = (int)(WeightNUD.Value * 10);
            Options.WeightIntlDefault = (int)(IntlWeightNUD.Value * 10);
            Options.LengthDefault = LengthTB.Text.Trim();
            Options.WidthDefault = WidthTB.Text.Trim();
            Options.HeightDefault = HeightTB.Text.Trim();
            DialogResult = DialogResult.OK;
        }
    }
}
