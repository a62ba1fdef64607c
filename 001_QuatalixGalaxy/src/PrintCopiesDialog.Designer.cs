namespace Quatalix.Galaxy
{
    partial class PrintCopiesDialog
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
            this.MailClassLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.StealthLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.TrackingLabel = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.InsuranceLabel = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.AddressTB = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.QuantityUD = new System.Windows.Forms.NumericUpDown();
            this.ReturnLabelCB = new System.Windows.Forms.CheckBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.CanclButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.QuantityUD)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Mail class:";
            // 
            // MailClassLabel
            // 
            this.MailClassLabel.Location = new System.Drawing.Point(110, 15);
            this.MailClassLabel.Name = "MailClassLabel";
            this.MailClassLabel.Size = new System.Drawing.Size(248, 13);
            this.MailClassLabel.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Stealth postage:";
            // 
            // StealthLabel
            // 
            this.StealthLabel.Location = new System.Drawing.Point(110, 37);
            this.StealthLabel.Name = "StealthLabel";
            this.StealthLabel.Size = new System.Drawing.Size(248, 13);
            this.StealthLabel.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Tracking:";
            // 
            // TrackingLabel
            // 
            this.TrackingLabel.Location = new System.Drawing.Point(110, 59);
            this.TrackingLabel.Name = "TrackingLabel";
            this.TrackingLabel.Size = new System.Drawing.Size(248, 13);
            this.TrackingLabel.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 81);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Insurance:";
            // 
            // InsuranceLabel
            // 
            this.InsuranceLabel.Location = new System.Drawing.Point(110, 81);
            this.InsuranceLabel.Name = "InsuranceLabel";
            this.InsuranceLabel.Size = new System.Drawing.Size(248, 13);
            this.InsuranceLabel.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 103);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Address:";
            // 
            // AddressTB
            // 
            this.AddressTB.Location = new System.Drawing.Point(110, 100);
            this.AddressTB.Multiline = true;
            this.AddressTB.Name = "AddressTB";
            this.AddressTB.ReadOnly = true;
            this.AddressTB.Size = new System.Drawing.Size(238, 70);
            this.AddressTB.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 187);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(102, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Number of copies:";
            // 
            // QuantityUD
            // 
            this.QuantityUD.Location = new System.Drawing.Point(110, 185);
            this.QuantityUD.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.QuantityUD.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.QuantityUD.Name = "QuantityUD";
            this.QuantityUD.Size = new System.Drawing.Size(60, 20);
            this.QuantityUD.TabIndex = 11;
            this.QuantityUD.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ReturnLabelCB
            // 
            this.ReturnLabelCB.AutoSize = true;
            this.ReturnLabelCB.Location = new System.Drawing.Point(12, 215);
            this.ReturnLabelCB.Name = "ReturnLabelCB";
            this.ReturnLabelCB.Size = new System.Drawing.Size(134, 17);
            this.ReturnLabelCB.TabIndex = 12;
            this.ReturnLabelCB.Text = "Print return labels";
            this.ReturnLabelCB.UseVisualStyleBackColor = true;
            // 
            // OkButton
            // 
            this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(192, 265);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 13;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            // 
            // CanclButton
            // 
            this.CanclButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CanclButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CanclButton.Location = new System.Drawing.Point(273, 265);
            this.CanclButton.Name = "CanclButton";
            this.CanclButton.Size = new System.Drawing.Size(75, 23);
            this.CanclButton.TabIndex = 14;
            this.CanclButton.Text = "Cancel";
            this.CanclButton.UseVisualStyleBackColor = true;
            // 
            // PrintCopiesDialog
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CanclButton;
            this.ClientSize = new System.Drawing.Size(360, 300);
            this.Controls.Add(this.CanclButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.ReturnLabelCB);
            this.Controls.Add(this.QuantityUD);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.AddressTB);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.InsuranceLabel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.TrackingLabel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.StealthLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.MailClassLabel);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintCopiesDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print Multiple Copies";
            ((System.ComponentModel.ISupportInitialize)(this.QuantityUD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label MailClassLabel;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label StealthLabel;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label TrackingLabel;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label InsuranceLabel;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox AddressTB;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown QuantityUD;
        private System.Windows.Forms.CheckBox ReturnLabelCB;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CanclButton;
    }
}
