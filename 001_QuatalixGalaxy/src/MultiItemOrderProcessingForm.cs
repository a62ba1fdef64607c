using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Lists the items of a multi-item order while they are looked up one by one; the label is
    /// printed once for all of them. Form1 adds each looked-up order with AddItem, and reads and
    /// clears OrderRecords, dataGridView1 and VA_Hospital_IEN (the patient number of the first
    /// item, which every later item must match). Closing the window stops multi-item processing
    /// through Form1, which asks first when items are listed.
    /// </summary>
    public partial class MultiItemOrderProcessingForm : Form
    {
        public List<OrderRecord> OrderRecords = new List<OrderRecord>();
        public string VA_Hospital_IEN = string.Empty;

        private Form1 mainForm;

        public MultiItemOrderProcessingForm(Form1 form1)
        {
            InitializeComponent();
            mainForm = form1;
            Owner = form1;
            Icon = form1.Icon;
        }

        public void AddItem(OrderRecord orderRecord)
        {
            // The first item sets the patient number of the order.
            if (OrderRecords.Count == 0)
            {
                VA_Hospital_IEN = orderRecord.ReferenceId2;
            }
            OrderRecords.Add(orderRecord);
            dataGridView1.Rows.Add(orderRecord.ReferenceId, orderRecord.Name, orderRecord.ReferenceId2);
            if (!Visible)
            {
                Show();
            }
        }

        private void MultiItemOrderProcessingForm_Load(object sender, EventArgs e)
        {
            Size = new System.Drawing.Size(Form1.ActiveProfile.MultiItemOrderFormWidth, Form1.ActiveProfile.MultiItemOrderFormHeight);
        }

        private void MultiItemOrderProcessingForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While processing is on, the close box hands over to Form1, which clears and closes
            // this form itself (with processing already off) or keeps it if the user says No.
            if (e.CloseReason == CloseReason.UserClosing && mainForm.MultiItemProcessing)
            {
                e.Cancel = true;
                BeginInvoke(new MethodInvoker(delegate { mainForm.MultiItemProcessing = false; }));
                return;
            }
            Form1.ActiveProfile.MultiItemOrderFormWidth = Width;
            Form1.ActiveProfile.MultiItemOrderFormHeight = Height;
        }
    }
}
