namespace InternationalReturnShipment
{
    partial class InternationalReturnShipmentForm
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
            this.AddressPanel = new System.Windows.Forms.Panel();
            this.ButtonPanel = new System.Windows.Forms.Panel();
            this.OptionsPanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.FromTB = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ToTB = new System.Windows.Forms.TextBox();
            this.WeightLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ServiceCB = new System.Windows.Forms.ComboBox();
            this.InsuranceCB = new System.Windows.Forms.CheckBox();
            this.InsuranceValueTB = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.NotificationEmailTB = new System.Windows.Forms.TextBox();
            this.NotifyShipmentCB = new System.Windows.Forms.CheckBox();
            this.NotifyExceptionCB = new System.Windows.Forms.CheckBox();
            this.NotifyDeliveryCB = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.NonDeliveryCB = new System.Windows.Forms.ComboBox();
            this.ShowDialogCB = new System.Windows.Forms.CheckBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.CanclButton = new System.Windows.Forms.Button();
            this.AddressPanel.SuspendLayout();
            this.ButtonPanel.SuspendLayout();
            this.OptionsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // AddressPanel
            // 
            this.AddressPanel.Controls.Add(this.label1);
            this.AddressPanel.Controls.Add(this.FromTB);
            this.AddressPanel.Controls.Add(this.label2);
            this.AddressPanel.Controls.Add(this.ToTB);
            this.AddressPanel.Controls.Add(this.WeightLabel);
            this.AddressPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.AddressPanel.Location = new System.Drawing.Point(0, 0);
            this.AddressPanel.Name = "AddressPanel";
            this.AddressPanel.Size = new System.Drawing.Size(440, 110);
            this.AddressPanel.TabIndex = 0;
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.OkButton);
            this.ButtonPanel.Controls.Add(this.CanclButton);
            this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ButtonPanel.Location = new System.Drawing.Point(0, 285);
            this.ButtonPanel.Name = "ButtonPanel";
            this.ButtonPanel.Size = new System.Drawing.Size(440, 40);
            this.ButtonPanel.TabIndex = 1;
            // 
            // OptionsPanel
            // 
            this.OptionsPanel.Controls.Add(this.label3);
            this.OptionsPanel.Controls.Add(this.ServiceCB);
            this.OptionsPanel.Controls.Add(this.InsuranceCB);
            this.OptionsPanel.Controls.Add(this.InsuranceValueTB);
            this.OptionsPanel.Controls.Add(this.label4);
            this.OptionsPanel.Controls.Add(this.NotificationEmailTB);
            this.OptionsPanel.Controls.Add(this.NotifyShipmentCB);
            this.OptionsPanel.Controls.Add(this.NotifyExceptionCB);
            this.OptionsPanel.Controls.Add(this.NotifyDeliveryCB);
            this.OptionsPanel.Controls.Add(this.label5);
            this.OptionsPanel.Controls.Add(this.NonDeliveryCB);
            this.OptionsPanel.Controls.Add(this.ShowDialogCB);
            this.OptionsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OptionsPanel.Location = new System.Drawing.Point(0, 110);
            this.OptionsPanel.Name = "OptionsPanel";
            this.OptionsPanel.Size = new System.Drawing.Size(440, 175);
            this.OptionsPanel.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Return from:";
            // 
            // FromTB
            // 
            this.FromTB.Location = new System.Drawing.Point(12, 25);
            this.FromTB.Multiline = true;
            this.FromTB.Name = "FromTB";
            this.FromTB.ReadOnly = true;
            this.FromTB.Size = new System.Drawing.Size(200, 60);
            this.FromTB.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(228, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Return to:";
            // 
            // ToTB
            // 
            this.ToTB.Location = new System.Drawing.Point(228, 25);
            this.ToTB.Multiline = true;
            this.ToTB.Name = "ToTB";
            this.ToTB.ReadOnly = true;
            this.ToTB.Size = new System.Drawing.Size(200, 60);
            this.ToTB.TabIndex = 3;
            // 
            // WeightLabel
            // 
            this.WeightLabel.Location = new System.Drawing.Point(12, 91);
            this.WeightLabel.Name = "WeightLabel";
            this.WeightLabel.Size = new System.Drawing.Size(416, 13);
            this.WeightLabel.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Service:";
            // 
            // ServiceCB
            // 
            this.ServiceCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ServiceCB.FormattingEnabled = true;
            this.ServiceCB.Location = new System.Drawing.Point(120, 9);
            this.ServiceCB.Name = "ServiceCB";
            this.ServiceCB.Size = new System.Drawing.Size(308, 21);
            this.ServiceCB.TabIndex = 1;
            // 
            // InsuranceCB
            // 
            this.InsuranceCB.AutoSize = true;
            this.InsuranceCB.Location = new System.Drawing.Point(12, 40);
            this.InsuranceCB.Name = "InsuranceCB";
            this.InsuranceCB.Size = new System.Drawing.Size(92, 17);
            this.InsuranceCB.TabIndex = 2;
            this.InsuranceCB.Text = "Insure for $";
            this.InsuranceCB.UseVisualStyleBackColor = true;
            // 
            // InsuranceValueTB
            // 
            this.InsuranceValueTB.Location = new System.Drawing.Point(120, 38);
            this.InsuranceValueTB.Name = "InsuranceValueTB";
            this.InsuranceValueTB.Size = new System.Drawing.Size(80, 20);
            this.InsuranceValueTB.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Notify by email:";
            // 
            // NotificationEmailTB
            // 
            this.NotificationEmailTB.Location = new System.Drawing.Point(120, 65);
            this.NotificationEmailTB.Name = "NotificationEmailTB";
            this.NotificationEmailTB.Size = new System.Drawing.Size(308, 20);
            this.NotificationEmailTB.TabIndex = 5;
            // 
            // NotifyShipmentCB
            // 
            this.NotifyShipmentCB.AutoSize = true;
            this.NotifyShipmentCB.Location = new System.Drawing.Point(120, 91);
            this.NotifyShipmentCB.Name = "NotifyShipmentCB";
            this.NotifyShipmentCB.Size = new System.Drawing.Size(86, 17);
            this.NotifyShipmentCB.TabIndex = 6;
            this.NotifyShipmentCB.Text = "On shipment";
            this.NotifyShipmentCB.UseVisualStyleBackColor = true;
            // 
            // NotifyExceptionCB
            // 
            this.NotifyExceptionCB.AutoSize = true;
            this.NotifyExceptionCB.Location = new System.Drawing.Point(220, 91);
            this.NotifyExceptionCB.Name = "NotifyExceptionCB";
            this.NotifyExceptionCB.Size = new System.Drawing.Size(92, 17);
            this.NotifyExceptionCB.TabIndex = 7;
            this.NotifyExceptionCB.Text = "On exception";
            this.NotifyExceptionCB.UseVisualStyleBackColor = true;
            // 
            // NotifyDeliveryCB
            // 
            this.NotifyDeliveryCB.AutoSize = true;
            this.NotifyDeliveryCB.Location = new System.Drawing.Point(320, 91);
            this.NotifyDeliveryCB.Name = "NotifyDeliveryCB";
            this.NotifyDeliveryCB.Size = new System.Drawing.Size(86, 17);
            this.NotifyDeliveryCB.TabIndex = 8;
            this.NotifyDeliveryCB.Text = "On delivery";
            this.NotifyDeliveryCB.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 121);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(102, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "If undeliverable:";
            // 
            // NonDeliveryCB
            // 
            this.NonDeliveryCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.NonDeliveryCB.FormattingEnabled = true;
            this.NonDeliveryCB.Items.AddRange(new object[] {
            "Return to sender",
            "Abandon"});
            this.NonDeliveryCB.Location = new System.Drawing.Point(120, 118);
            this.NonDeliveryCB.Name = "NonDeliveryCB";
            this.NonDeliveryCB.Size = new System.Drawing.Size(180, 21);
            this.NonDeliveryCB.TabIndex = 10;
            // 
            // ShowDialogCB
            // 
            this.ShowDialogCB.AutoSize = true;
            this.ShowDialogCB.Location = new System.Drawing.Point(12, 148);
            this.ShowDialogCB.Name = "ShowDialogCB";
            this.ShowDialogCB.Size = new System.Drawing.Size(332, 17);
            this.ShowDialogCB.TabIndex = 11;
            this.ShowDialogCB.Text = "Show this window before each return label is created";
            this.ShowDialogCB.UseVisualStyleBackColor = true;
            // 
            // OkButton
            // 
            this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkButton.Location = new System.Drawing.Point(272, 8);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 0;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CanclButton
            // 
            this.CanclButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CanclButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CanclButton.Location = new System.Drawing.Point(353, 8);
            this.CanclButton.Name = "CanclButton";
            this.CanclButton.Size = new System.Drawing.Size(75, 23);
            this.CanclButton.TabIndex = 1;
            this.CanclButton.Text = "Cancel";
            this.CanclButton.UseVisualStyleBackColor = true;
            // 
            // InternationalReturnShipmentForm
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CanclButton;
            this.ClientSize = new System.Drawing.Size(440, 325);
            this.Controls.Add(this.OptionsPanel);
            this.Controls.Add(this.ButtonPanel);
            this.Controls.Add(this.AddressPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InternationalReturnShipmentForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Return Shipment";
            this.Load += new System.EventHandler(this.InternationalReturnShipmentForm_Load);
            this.AddressPanel.ResumeLayout(false);
            this.AddressPanel.PerformLayout();
            this.ButtonPanel.ResumeLayout(false);
            this.ButtonPanel.PerformLayout();
            this.OptionsPanel.ResumeLayout(false);
            this.OptionsPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel AddressPanel;
        private System.Windows.Forms.Panel ButtonPanel;
        private System.Windows.Forms.Panel OptionsPanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox FromTB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox ToTB;
        private System.Windows.Forms.Label WeightLabel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox ServiceCB;
        private System.Windows.Forms.CheckBox InsuranceCB;
        private System.Windows.Forms.TextBox InsuranceValueTB;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox NotificationEmailTB;
        private System.Windows.Forms.CheckBox NotifyShipmentCB;
        private System.Windows.Forms.CheckBox NotifyExceptionCB;
        private System.Windows.Forms.CheckBox NotifyDeliveryCB;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox NonDeliveryCB;
        private System.Windows.Forms.CheckBox ShowDialogCB;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CanclButton;
    }
}
