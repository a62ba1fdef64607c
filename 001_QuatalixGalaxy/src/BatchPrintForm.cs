using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// The shipping list: the orders of the order lookup data source, read with the batch print
    /// select statement of Form1.ActiveProfileBatchPrintOptions (or every row of the map's table).
    /// Double-clicking an order looks it up in the main window. The window size, sort and column
    /// widths are kept in the same options.
    /// </summary>
    public partial class BatchPrintForm : Form
    {
        private Form1 MainForm;
        private Batch_Print_Options.FieldsRow Options;

        public BatchPrintForm(Form1 mainForm)
        {
            InitializeComponent();
            MainForm = mainForm;
            Options = Form1.ActiveProfileBatchPrintOptions;
            // The main window reuses this window while it is open
            MainForm.bShippingListFormOpen = true;
            FormClosed += (sender, e) => MainForm.bShippingListFormOpen = false;
        }

        private void BatchPrintForm_Load(object sender, EventArgs e)
        {
            if (Options != null && Options.Width > 0 && Options.Height > 0)
            {
                Size = new Size(Options.Width, Options.Height);
            }
            FillList();
        }

        private void FillList()
        {
            SourceDataSource source = Form1.SourceDataSourceOrderLookup;
            string query = string.Empty;
            if (Options != null && Options.BatchPrintSelectStatement.Length > 0)
            {
                query = Options.BatchPrintSelectStatement;
            }
            else if (source != null && source.DataMap.Table.Length > 0)
            {
                query = "SELECT * FROM " + Utilities.BracketSqlTerm(source.DbType, source.DataMap.Table);
            }
            if (query.Length == 0)
            {
                StatusLBL.Text = "The order lookup data map names no table.";
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            // A spreadsheet read through Excel gives all its rows only to a batch request.
            bool batchRequest = source.BatchRequest;
            source.BatchRequest = true;
            DataTable orders = source.ExecuteQuery(query);
            source.BatchRequest = batchRequest;
            if (Form1.ActiveProfile.bCloseDatabase)
            {
                source.CloseDbConnection();
            }
            Cursor.Current = Cursors.Default;

            OrdersGrid.DataSource = orders;
            if (orders == null)
            {
                StatusLBL.Text = "The orders could not be read.";
                return;
            }

            if (Options != null)
            {
                try
                {
                    orders.DefaultView.Sort = Options.Sort;
                }
                catch (IndexOutOfRangeException)
                {
                    // The saved sort names a column the list no longer has.
                }
                for (int i = 0; i < OrdersGrid.Columns.Count && i <= 50; i++)
                {
                    int width = (int)Options["Column" + i];
                    if (width > 0)
                    {
                        OrdersGrid.Columns[i].Width = width;
                    }
                }
            }
            StatusLBL.Text = orders.Rows.Count + ((orders.Rows.Count == 1) ? " order" : " orders");
        }

        private void RefreshButton_Click(object sender, EventArgs e)
        {
            FillList();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void LookUpButton_Click(object sender, EventArgs e)
        {
            if (OrdersGrid.CurrentRow != null)
            {
                LookUpOrder(OrdersGrid.CurrentRow);
            }
        }

        private void OrdersGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                LookUpOrder(OrdersGrid.Rows[e.RowIndex]);
            }
        }

        /// <summary>
        /// Puts the order number (the map's ReferenceID column, else the first column) into the
        /// main window's order box and runs its lookup.
        /// </summary>
        private void LookUpOrder(DataGridViewRow row)
        {
            string column = Form1.SourceDataSourceOrderLookup.DataMap.ReferenceID.Replace(Form1.SourceDataSourceOrderLookup.DataMap.Table + ":", string.Empty);
            object value = OrdersGrid.Columns.Contains(column) ? row.Cells[column].Value : row.Cells[0].Value;

            Control[] orderBox = MainForm.Controls.Find("OrderNumberTB", true);
            Control[] processButton = MainForm.Controls.Find("ProcessButton", true);
            if (orderBox.Length == 0 || processButton.Length == 0)
            {
                return;
            }
            orderBox[0].Text = Convert.ToString(value).Trim();
            MainForm.Activate();
            MainForm.ActiveControl = orderBox[0];
            ((Button)processButton[0]).PerformClick();
        }

        private void BatchPrintForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Options == null)
            {
                return;
            }
            Options.Width = Width;
            Options.Height = Height;
            DataTable orders = OrdersGrid.DataSource as DataTable;
            if (orders != null)
            {
                Options.Sort = orders.DefaultView.Sort;
            }
            for (int i = 0; i < OrdersGrid.Columns.Count && i <= 50; i++)
            {
                Options["Column" + i] = OrdersGrid.Columns[i].Width;
            }
            Form1.SaveGalaxyProfileBatchPrintOptions();
        }
    }
}
