namespace Quatalix.Galaxy
{
    partial class SCANform
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.itemsGroupBox = new System.Windows.Forms.GroupBox();
            this.PostageLogItemsRB = new System.Windows.Forms.RadioButton();
            this.AllItemsRB = new System.Windows.Forms.RadioButton();
            this.FilteredItemsRB = new System.Windows.Forms.RadioButton();
            this.searchZipLabel = new System.Windows.Forms.Label();
            this.SearchZipTB = new System.Windows.Forms.TextBox();
            this.groupCodeLabel = new System.Windows.Forms.Label();
            this.GroupCodeTB = new System.Windows.Forms.TextBox();
            this.addressGroupBox = new System.Windows.Forms.GroupBox();
            this.UseAccountAddressRB = new System.Windows.Forms.RadioButton();
            this.UseSpecifiedAddressRB = new System.Windows.Forms.RadioButton();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.itemsGroupBox.SuspendLayout();
            this.addressGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // itemsGroupBox
            // 
            this.itemsGroupBox.Controls.Add(this.PostageLogItemsRB);
            this.itemsGroupBox.Controls.Add(this.AllItemsRB);
            this.itemsGroupBox.Controls.Add(this.FilteredItemsRB);
            this.itemsGroupBox.Controls.Add(this.searchZipLabel);
            this.itemsGroupBox.Controls.Add(this.SearchZipTB);
            this.itemsGroupBox.Controls.Add(this.groupCodeLabel);
            this.itemsGroupBox.Controls.Add(this.GroupCodeTB);
            this.itemsGroupBox.Location = new System.Drawing.Point(12, 12);
            this.itemsGroupBox.Name = "itemsGroupBox";
            this.itemsGroupBox.Size = new System.Drawing.Size(360, 150);
            this.itemsGroupBox.TabIndex = 0;
            this.itemsGroupBox.TabStop = false;
            this.itemsGroupBox.Text = "Pieces on the SCAN form";
            // 
            // PostageLogItemsRB
            // 
            this.PostageLogItemsRB.Location = new System.Drawing.Point(12, 22);
            this.PostageLogItemsRB.Name = "PostageLogItemsRB";
            this.PostageLogItemsRB.Size = new System.Drawing.Size(330, 20);
            this.PostageLogItemsRB.TabIndex = 0;
            this.PostageLogItemsRB.Text = "Items selected in the postage log";
            // 
            // AllItemsRB
            // 
            this.AllItemsRB.Location = new System.Drawing.Point(12, 46);
            this.AllItemsRB.Name = "AllItemsRB";
            this.AllItemsRB.Size = new System.Drawing.Size(330, 20);
            this.AllItemsRB.TabIndex = 1;
            this.AllItemsRB.Text = "All items not yet on a SCAN form";
            // 
            // FilteredItemsRB
            // 
            this.FilteredItemsRB.Location = new System.Drawing.Point(12, 70);
            this.FilteredItemsRB.Name = "FilteredItemsRB";
            this.FilteredItemsRB.Size = new System.Drawing.Size(330, 20);
            this.FilteredItemsRB.TabIndex = 2;
            this.FilteredItemsRB.Text = "Items of this ZIP code and group code";
            this.FilteredItemsRB.CheckedChanged += new System.EventHandler(this.FilteredItemsRB_CheckedChanged);
            // 
            // searchZipLabel
            // 
            this.searchZipLabel.Location = new System.Drawing.Point(30, 96);
            this.searchZipLabel.Name = "searchZipLabel";
            this.searchZipLabel.Size = new System.Drawing.Size(90, 20);
            this.searchZipLabel.Text = "ZIP code:";
            // 
            // SearchZipTB
            // 
            this.SearchZipTB.Enabled = false;
            this.SearchZipTB.Location = new System.Drawing.Point(130, 94);
            this.SearchZipTB.Name = "SearchZipTB";
            this.SearchZipTB.Size = new System.Drawing.Size(100, 20);
            this.SearchZipTB.TabIndex = 3;
            // 
            // groupCodeLabel
            // 
            this.groupCodeLabel.Location = new System.Drawing.Point(30, 122);
            this.groupCodeLabel.Name = "groupCodeLabel";
            this.groupCodeLabel.Size = new System.Drawing.Size(90, 20);
            this.groupCodeLabel.Text = "Group code:";
            // 
            // GroupCodeTB
            // 
            this.GroupCodeTB.Enabled = false;
            this.GroupCodeTB.Location = new System.Drawing.Point(130, 120);
            this.GroupCodeTB.Name = "GroupCodeTB";
            this.GroupCodeTB.Size = new System.Drawing.Size(100, 20);
            this.GroupCodeTB.TabIndex = 4;
            // 
            // addressGroupBox
            // 
            this.addressGroupBox.Controls.Add(this.UseAccountAddressRB);
            this.addressGroupBox.Controls.Add(this.UseSpecifiedAddressRB);
            this.addressGroupBox.Location = new System.Drawing.Point(12, 170);
            this.addressGroupBox.Name = "addressGroupBox";
            this.addressGroupBox.Size = new System.Drawing.Size(360, 74);
            this.addressGroupBox.TabIndex = 1;
            this.addressGroupBox.TabStop = false;
            this.addressGroupBox.Text = "From address";
            // 
            // UseAccountAddressRB
            // 
            this.UseAccountAddressRB.Checked = true;
            this.UseAccountAddressRB.Location = new System.Drawing.Point(12, 22);
            this.UseAccountAddressRB.Name = "UseAccountAddressRB";
            this.UseAccountAddressRB.Size = new System.Drawing.Size(330, 20);
            this.UseAccountAddressRB.TabIndex = 0;
            this.UseAccountAddressRB.TabStop = true;
            this.UseAccountAddressRB.Text = "The account's address";
            // 
            // UseSpecifiedAddressRB
            // 
            this.UseSpecifiedAddressRB.Location = new System.Drawing.Point(12, 46);
            this.UseSpecifiedAddressRB.Name = "UseSpecifiedAddressRB";
            this.UseSpecifiedAddressRB.Size = new System.Drawing.Size(330, 20);
            this.UseSpecifiedAddressRB.TabIndex = 1;
            this.UseSpecifiedAddressRB.Text = "The SCAN form address of the profile";
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(216, 254);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(297, 254);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            // 
            // SCANform
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(384, 289);
            this.Controls.Add(this.itemsGroupBox);
            this.Controls.Add(this.addressGroupBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SCANform";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SCAN Form";
            this.itemsGroupBox.ResumeLayout(false);
            this.itemsGroupBox.PerformLayout();
            this.addressGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox itemsGroupBox;
        public System.Windows.Forms.RadioButton PostageLogItemsRB;
        public System.Windows.Forms.RadioButton AllItemsRB;
        public System.Windows.Forms.RadioButton FilteredItemsRB;
        private System.Windows.Forms.Label searchZipLabel;
        private System.Windows.Forms.TextBox SearchZipTB;
        private System.Windows.Forms.Label groupCodeLabel;
        private System.Windows.Forms.TextBox GroupCodeTB;
        private System.Windows.Forms.GroupBox addressGroupBox;
        private System.Windows.Forms.RadioButton UseAccountAddressRB;
        public System.Windows.Forms.RadioButton UseSpecifiedAddressRB;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
