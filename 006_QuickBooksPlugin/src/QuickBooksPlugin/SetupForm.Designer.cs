namespace QuickBooksPlugin
{
    partial class SetupForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.QuickBooksFileTB = new System.Windows.Forms.TextBox();
            this.SearchForGB = new System.Windows.Forms.GroupBox();
            this.InvoiceRB = new System.Windows.Forms.RadioButton();
            this.SalesReceiptRB = new System.Windows.Forms.RadioButton();
            this.SalesOrderRB = new System.Windows.Forms.RadioButton();
            this.PostBackGB = new System.Windows.Forms.GroupBox();
            this.ShippingDateCHKBX = new System.Windows.Forms.CheckBox();
            this.TrackingNumberCHKBX = new System.Windows.Forms.CheckBox();
            this.PostageAmtCHKBX = new System.Windows.Forms.CheckBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.CanclButton = new System.Windows.Forms.Button();
            this.SearchForGB.SuspendLayout();
            this.PostBackGB.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(117, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "QuickBooks company file:";
            // 
            // QuickBooksFileTB
            // 
            this.QuickBooksFileTB.Location = new System.Drawing.Point(15, 31);
            this.QuickBooksFileTB.Name = "QuickBooksFileTB";
            this.QuickBooksFileTB.Size = new System.Drawing.Size(346, 20);
            this.QuickBooksFileTB.TabIndex = 1;
            // 
            // SearchForGB
            // 
            this.SearchForGB.Controls.Add(this.InvoiceRB);
            this.SearchForGB.Controls.Add(this.SalesReceiptRB);
            this.SearchForGB.Controls.Add(this.SalesOrderRB);
            this.SearchForGB.Location = new System.Drawing.Point(15, 61);
            this.SearchForGB.Name = "SearchForGB";
            this.SearchForGB.Size = new System.Drawing.Size(165, 95);
            this.SearchForGB.TabIndex = 2;
            this.SearchForGB.TabStop = false;
            this.SearchForGB.Text = "Look up orders by";
            // 
            // InvoiceRB
            // 
            this.InvoiceRB.AutoSize = true;
            this.InvoiceRB.Location = new System.Drawing.Point(12, 20);
            this.InvoiceRB.Name = "InvoiceRB";
            this.InvoiceRB.Size = new System.Drawing.Size(60, 17);
            this.InvoiceRB.TabIndex = 0;
            this.InvoiceRB.TabStop = true;
            this.InvoiceRB.Text = "Invoice";
            this.InvoiceRB.UseVisualStyleBackColor = true;
            // 
            // SalesReceiptRB
            // 
            this.SalesReceiptRB.AutoSize = true;
            this.SalesReceiptRB.Location = new System.Drawing.Point(12, 43);
            this.SalesReceiptRB.Name = "SalesReceiptRB";
            this.SalesReceiptRB.Size = new System.Drawing.Size(90, 17);
            this.SalesReceiptRB.TabIndex = 1;
            this.SalesReceiptRB.TabStop = true;
            this.SalesReceiptRB.Text = "Sales Receipt";
            this.SalesReceiptRB.UseVisualStyleBackColor = true;
            // 
            // SalesOrderRB
            // 
            this.SalesOrderRB.AutoSize = true;
            this.SalesOrderRB.Location = new System.Drawing.Point(12, 66);
            this.SalesOrderRB.Name = "SalesOrderRB";
            this.SalesOrderRB.Size = new System.Drawing.Size(80, 17);
            this.SalesOrderRB.TabIndex = 2;
            this.SalesOrderRB.TabStop = true;
            this.SalesOrderRB.Text = "Sales Order";
            this.SalesOrderRB.UseVisualStyleBackColor = true;
            // 
            // PostBackGB
            // 
            this.PostBackGB.Controls.Add(this.ShippingDateCHKBX);
            this.PostBackGB.Controls.Add(this.TrackingNumberCHKBX);
            this.PostBackGB.Controls.Add(this.PostageAmtCHKBX);
            this.PostBackGB.Location = new System.Drawing.Point(196, 61);
            this.PostBackGB.Name = "PostBackGB";
            this.PostBackGB.Size = new System.Drawing.Size(165, 95);
            this.PostBackGB.TabIndex = 3;
            this.PostBackGB.TabStop = false;
            this.PostBackGB.Text = "Post back";
            // 
            // ShippingDateCHKBX
            // 
            this.ShippingDateCHKBX.AutoSize = true;
            this.ShippingDateCHKBX.Location = new System.Drawing.Point(12, 20);
            this.ShippingDateCHKBX.Name = "ShippingDateCHKBX";
            this.ShippingDateCHKBX.Size = new System.Drawing.Size(92, 17);
            this.ShippingDateCHKBX.TabIndex = 0;
            this.ShippingDateCHKBX.Text = "Shipping date";
            this.ShippingDateCHKBX.UseVisualStyleBackColor = true;
            // 
            // TrackingNumberCHKBX
            // 
            this.TrackingNumberCHKBX.AutoSize = true;
            this.TrackingNumberCHKBX.Location = new System.Drawing.Point(12, 43);
            this.TrackingNumberCHKBX.Name = "TrackingNumberCHKBX";
            this.TrackingNumberCHKBX.Size = new System.Drawing.Size(105, 17);
            this.TrackingNumberCHKBX.TabIndex = 1;
            this.TrackingNumberCHKBX.Text = "Tracking number";
            this.TrackingNumberCHKBX.UseVisualStyleBackColor = true;
            // 
            // PostageAmtCHKBX
            // 
            this.PostageAmtCHKBX.AutoSize = true;
            this.PostageAmtCHKBX.Location = new System.Drawing.Point(12, 66);
            this.PostageAmtCHKBX.Name = "PostageAmtCHKBX";
            this.PostageAmtCHKBX.Size = new System.Drawing.Size(103, 17);
            this.PostageAmtCHKBX.TabIndex = 2;
            this.PostageAmtCHKBX.Text = "Postage amount";
            this.PostageAmtCHKBX.UseVisualStyleBackColor = true;
            // 
            // OkButton
            // 
            this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(201, 172);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(77, 24);
            this.OkButton.TabIndex = 4;
            this.OkButton.Text = "OK";
            // 
            // CanclButton
            // 
            this.CanclButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CanclButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CanclButton.Location = new System.Drawing.Point(284, 172);
            this.CanclButton.Name = "CanclButton";
            this.CanclButton.Size = new System.Drawing.Size(77, 24);
            this.CanclButton.TabIndex = 5;
            this.CanclButton.Text = "Cancel";
            // 
            // SetupForm
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CanclButton;
            this.ClientSize = new System.Drawing.Size(373, 208);
            this.Controls.Add(this.CanclButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.PostBackGB);
            this.Controls.Add(this.SearchForGB);
            this.Controls.Add(this.QuickBooksFileTB);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetupForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "QuickBooks (Desktop) Setup";
            this.SearchForGB.ResumeLayout(false);
            this.SearchForGB.PerformLayout();
            this.PostBackGB.ResumeLayout(false);
            this.PostBackGB.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox QuickBooksFileTB;
        private System.Windows.Forms.GroupBox SearchForGB;
        private System.Windows.Forms.RadioButton InvoiceRB;
        private System.Windows.Forms.RadioButton SalesReceiptRB;
        private System.Windows.Forms.RadioButton SalesOrderRB;
        private System.Windows.Forms.GroupBox PostBackGB;
        private System.Windows.Forms.CheckBox ShippingDateCHKBX;
        private System.Windows.Forms.CheckBox TrackingNumberCHKBX;
        private System.Windows.Forms.CheckBox PostageAmtCHKBX;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CanclButton;
    }
}
