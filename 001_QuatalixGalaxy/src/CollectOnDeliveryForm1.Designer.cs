namespace Quatalix.Galaxy
{
    partial class CollectOnDeliveryForm1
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
            this.AmountTB = new System.Windows.Forms.TextBox();
            this.IncludeShippingCB = new System.Windows.Forms.CheckBox();
            this.IncludeCODFeeCB = new System.Windows.Forms.CheckBox();
            this.RemitPMECB = new System.Windows.Forms.CheckBox();
            this.USPSCATB = new System.Windows.Forms.TextBox();
            this.PrintEndorsementCB = new System.Windows.Forms.CheckBox();
            this.EndorsementCB = new System.Windows.Forms.ComboBox();
            this.PrintCODAmountCB = new System.Windows.Forms.CheckBox();
            this.Print4PagesCB = new System.Windows.Forms.CheckBox();
            this.UseReturnAddressCB = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ReturnNameTB = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ReturnCompanyTB = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ReturnAddress1TB = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ReturnAddress2TB = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ReturnCityTB = new System.Windows.Forms.TextBox();
            this.ReturnStateTB = new System.Windows.Forms.TextBox();
            this.ReturnZIPTB = new System.Windows.Forms.TextBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.CanclButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "COD amount:";
            // 
            // AmountTB
            // 
            this.AmountTB.Location = new System.Drawing.Point(110, 12);
            this.AmountTB.Name = "AmountTB";
            this.AmountTB.Size = new System.Drawing.Size(90, 20);
            this.AmountTB.TabIndex = 1;
            // 
            // IncludeShippingCB
            // 
            this.IncludeShippingCB.AutoSize = true;
            this.IncludeShippingCB.Location = new System.Drawing.Point(12, 42);
            this.IncludeShippingCB.Name = "IncludeShippingCB";
            this.IncludeShippingCB.Size = new System.Drawing.Size(218, 17);
            this.IncludeShippingCB.TabIndex = 2;
            this.IncludeShippingCB.Text = "Add the postage to the COD amount";
            this.IncludeShippingCB.UseVisualStyleBackColor = true;
            // 
            // IncludeCODFeeCB
            // 
            this.IncludeCODFeeCB.AutoSize = true;
            this.IncludeCODFeeCB.Location = new System.Drawing.Point(12, 65);
            this.IncludeCODFeeCB.Name = "IncludeCODFeeCB";
            this.IncludeCODFeeCB.Size = new System.Drawing.Size(218, 17);
            this.IncludeCODFeeCB.TabIndex = 3;
            this.IncludeCODFeeCB.Text = "Add the COD fee to the COD amount";
            this.IncludeCODFeeCB.UseVisualStyleBackColor = true;
            // 
            // RemitPMECB
            // 
            this.RemitPMECB.AutoSize = true;
            this.RemitPMECB.Location = new System.Drawing.Point(12, 88);
            this.RemitPMECB.Name = "RemitPMECB";
            this.RemitPMECB.Size = new System.Drawing.Size(278, 17);
            this.RemitPMECB.TabIndex = 4;
            this.RemitPMECB.Text = "Remit by Priority Mail Express, USPSCA no.:";
            this.RemitPMECB.UseVisualStyleBackColor = true;
            // 
            // USPSCATB
            // 
            this.USPSCATB.Location = new System.Drawing.Point(330, 86);
            this.USPSCATB.Name = "USPSCATB";
            this.USPSCATB.Size = new System.Drawing.Size(78, 20);
            this.USPSCATB.TabIndex = 5;
            // 
            // PrintEndorsementCB
            // 
            this.PrintEndorsementCB.AutoSize = true;
            this.PrintEndorsementCB.Location = new System.Drawing.Point(12, 113);
            this.PrintEndorsementCB.Name = "PrintEndorsementCB";
            this.PrintEndorsementCB.Size = new System.Drawing.Size(128, 17);
            this.PrintEndorsementCB.TabIndex = 6;
            this.PrintEndorsementCB.Text = "Print endorsement:";
            this.PrintEndorsementCB.UseVisualStyleBackColor = true;
            // 
            // EndorsementCB
            // 
            this.EndorsementCB.FormattingEnabled = true;
            this.EndorsementCB.Items.AddRange(new object[] {
            "Reference ID 2",
            "Reference ID 3",
            "Reference ID 4",
            "Description",
            "Group Code",
            "Rubber Stamp 1",
            "Rubber Stamp 2",
            "Rubber Stamp 3",
            "Rubber Stamp 4",
            "Rubber Stamp 5",
            "Rubber Stamp 6",
            "Rubber Stamp 7",
            "Rubber Stamp 8",
            "Rubber Stamp 9",
            "Rubber Stamp 10"});
            this.EndorsementCB.Location = new System.Drawing.Point(150, 111);
            this.EndorsementCB.Name = "EndorsementCB";
            this.EndorsementCB.Size = new System.Drawing.Size(258, 21);
            this.EndorsementCB.TabIndex = 7;
            // 
            // PrintCODAmountCB
            // 
            this.PrintCODAmountCB.AutoSize = true;
            this.PrintCODAmountCB.Location = new System.Drawing.Point(12, 138);
            this.PrintCODAmountCB.Name = "PrintCODAmountCB";
            this.PrintCODAmountCB.Size = new System.Drawing.Size(218, 17);
            this.PrintCODAmountCB.TabIndex = 8;
            this.PrintCODAmountCB.Text = "Print the COD amount on the label";
            this.PrintCODAmountCB.UseVisualStyleBackColor = true;
            // 
            // Print4PagesCB
            // 
            this.Print4PagesCB.AutoSize = true;
            this.Print4PagesCB.Location = new System.Drawing.Point(12, 161);
            this.Print4PagesCB.Name = "Print4PagesCB";
            this.Print4PagesCB.Size = new System.Drawing.Size(236, 17);
            this.Print4PagesCB.TabIndex = 9;
            this.Print4PagesCB.Text = "Print all four pages of the COD form";
            this.Print4PagesCB.UseVisualStyleBackColor = true;
            // 
            // UseReturnAddressCB
            // 
            this.UseReturnAddressCB.AutoSize = true;
            this.UseReturnAddressCB.Location = new System.Drawing.Point(12, 189);
            this.UseReturnAddressCB.Name = "UseReturnAddressCB";
            this.UseReturnAddressCB.Size = new System.Drawing.Size(236, 17);
            this.UseReturnAddressCB.TabIndex = 10;
            this.UseReturnAddressCB.Text = "Send the remittance to this address:";
            this.UseReturnAddressCB.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 217);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Name:";
            // 
            // ReturnNameTB
            // 
            this.ReturnNameTB.Location = new System.Drawing.Point(110, 214);
            this.ReturnNameTB.Name = "ReturnNameTB";
            this.ReturnNameTB.Size = new System.Drawing.Size(298, 20);
            this.ReturnNameTB.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 243);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Company:";
            // 
            // ReturnCompanyTB
            // 
            this.ReturnCompanyTB.Location = new System.Drawing.Point(110, 240);
            this.ReturnCompanyTB.Name = "ReturnCompanyTB";
            this.ReturnCompanyTB.Size = new System.Drawing.Size(298, 20);
            this.ReturnCompanyTB.TabIndex = 14;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(30, 269);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "Address 1:";
            // 
            // ReturnAddress1TB
            // 
            this.ReturnAddress1TB.Location = new System.Drawing.Point(110, 266);
            this.ReturnAddress1TB.Name = "ReturnAddress1TB";
            this.ReturnAddress1TB.Size = new System.Drawing.Size(298, 20);
            this.ReturnAddress1TB.TabIndex = 16;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(30, 295);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 13);
            this.label5.TabIndex = 17;
            this.label5.Text = "Address 2:";
            // 
            // ReturnAddress2TB
            // 
            this.ReturnAddress2TB.Location = new System.Drawing.Point(110, 292);
            this.ReturnAddress2TB.Name = "ReturnAddress2TB";
            this.ReturnAddress2TB.Size = new System.Drawing.Size(298, 20);
            this.ReturnAddress2TB.TabIndex = 18;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(30, 321);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(102, 13);
            this.label6.TabIndex = 19;
            this.label6.Text = "City, state, ZIP:";
            // 
            // ReturnCityTB
            // 
            this.ReturnCityTB.Location = new System.Drawing.Point(110, 318);
            this.ReturnCityTB.Name = "ReturnCityTB";
            this.ReturnCityTB.Size = new System.Drawing.Size(150, 20);
            this.ReturnCityTB.TabIndex = 20;
            // 
            // ReturnStateTB
            // 
            this.ReturnStateTB.Location = new System.Drawing.Point(266, 318);
            this.ReturnStateTB.Name = "ReturnStateTB";
            this.ReturnStateTB.Size = new System.Drawing.Size(40, 20);
            this.ReturnStateTB.TabIndex = 21;
            // 
            // ReturnZIPTB
            // 
            this.ReturnZIPTB.Location = new System.Drawing.Point(312, 318);
            this.ReturnZIPTB.Name = "ReturnZIPTB";
            this.ReturnZIPTB.Size = new System.Drawing.Size(96, 20);
            this.ReturnZIPTB.TabIndex = 22;
            // 
            // OkButton
            // 
            this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkButton.Location = new System.Drawing.Point(252, 360);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 23;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CanclButton
            // 
            this.CanclButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CanclButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CanclButton.Location = new System.Drawing.Point(333, 360);
            this.CanclButton.Name = "CanclButton";
            this.CanclButton.Size = new System.Drawing.Size(75, 23);
            this.CanclButton.TabIndex = 24;
            this.CanclButton.Text = "Cancel";
            this.CanclButton.UseVisualStyleBackColor = true;
            // 
            // CollectOnDeliveryForm1
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CanclButton;
            this.ClientSize = new System.Drawing.Size(420, 395);
            this.Controls.Add(this.CanclButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.ReturnZIPTB);
            this.Controls.Add(this.ReturnStateTB);
            this.Controls.Add(this.ReturnCityTB);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.ReturnAddress2TB);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.ReturnAddress1TB);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ReturnCompanyTB);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ReturnNameTB);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.UseReturnAddressCB);
            this.Controls.Add(this.Print4PagesCB);
            this.Controls.Add(this.PrintCODAmountCB);
            this.Controls.Add(this.EndorsementCB);
            this.Controls.Add(this.PrintEndorsementCB);
            this.Controls.Add(this.USPSCATB);
            this.Controls.Add(this.RemitPMECB);
            this.Controls.Add(this.IncludeCODFeeCB);
            this.Controls.Add(this.IncludeShippingCB);
            this.Controls.Add(this.AmountTB);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CollectOnDeliveryForm1";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Collect on Delivery";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox AmountTB;
        private System.Windows.Forms.CheckBox IncludeShippingCB;
        private System.Windows.Forms.CheckBox IncludeCODFeeCB;
        private System.Windows.Forms.CheckBox RemitPMECB;
        private System.Windows.Forms.TextBox USPSCATB;
        private System.Windows.Forms.CheckBox PrintEndorsementCB;
        private System.Windows.Forms.ComboBox EndorsementCB;
        private System.Windows.Forms.CheckBox PrintCODAmountCB;
        private System.Windows.Forms.CheckBox Print4PagesCB;
        private System.Windows.Forms.CheckBox UseReturnAddressCB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox ReturnNameTB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox ReturnCompanyTB;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox ReturnAddress1TB;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox ReturnAddress2TB;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox ReturnCityTB;
        private System.Windows.Forms.TextBox ReturnStateTB;
        private System.Windows.Forms.TextBox ReturnZIPTB;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CanclButton;
    }
}
