namespace Quatalix.Galaxy
{
    partial class BuyPostage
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
            this.AccountCB = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.AmountNUD = new System.Windows.Forms.NumericUpDown();
            this.LimitLBL = new System.Windows.Forms.Label();
            this.BuyButton = new System.Windows.Forms.Button();
            this.CanclButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.AmountNUD)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Account:";
            // 
            // AccountCB
            // 
            this.AccountCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AccountCB.FormattingEnabled = true;
            this.AccountCB.Location = new System.Drawing.Point(110, 12);
            this.AccountCB.Name = "AccountCB";
            this.AccountCB.Size = new System.Drawing.Size(160, 21);
            this.AccountCB.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Amount:";
            // 
            // AmountNUD
            // 
            this.AmountNUD.DecimalPlaces = 2;
            this.AmountNUD.Location = new System.Drawing.Point(110, 41);
            this.AmountNUD.Name = "AmountNUD";
            this.AmountNUD.Size = new System.Drawing.Size(100, 20);
            this.AmountNUD.TabIndex = 3;
            this.AmountNUD.ThousandsSeparator = true;
            // 
            // LimitLBL
            // 
            this.LimitLBL.Location = new System.Drawing.Point(12, 72);
            this.LimitLBL.Name = "LimitLBL";
            this.LimitLBL.Size = new System.Drawing.Size(258, 13);
            this.LimitLBL.TabIndex = 4;
            // 
            // BuyButton
            // 
            this.BuyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BuyButton.Location = new System.Drawing.Point(116, 100);
            this.BuyButton.Name = "BuyButton";
            this.BuyButton.Size = new System.Drawing.Size(77, 24);
            this.BuyButton.TabIndex = 5;
            this.BuyButton.Text = "Buy";
            this.BuyButton.UseVisualStyleBackColor = true;
            this.BuyButton.Click += new System.EventHandler(this.BuyButton_Click);
            // 
            // CanclButton
            // 
            this.CanclButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CanclButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CanclButton.Location = new System.Drawing.Point(197, 100);
            this.CanclButton.Name = "CanclButton";
            this.CanclButton.Size = new System.Drawing.Size(77, 24);
            this.CanclButton.TabIndex = 6;
            this.CanclButton.Text = "Cancel";
            this.CanclButton.UseVisualStyleBackColor = true;
            // 
            // BuyPostage
            // 
            this.AcceptButton = this.BuyButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CanclButton;
            this.ClientSize = new System.Drawing.Size(286, 136);
            this.Controls.Add(this.CanclButton);
            this.Controls.Add(this.BuyButton);
            this.Controls.Add(this.LimitLBL);
            this.Controls.Add(this.AmountNUD);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.AccountCB);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BuyPostage";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Buy Postage";
            ((System.ComponentModel.ISupportInitialize)(this.AmountNUD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox AccountCB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown AmountNUD;
        private System.Windows.Forms.Label LimitLBL;
        private System.Windows.Forms.Button BuyButton;
        private System.Windows.Forms.Button CanclButton;
    }
}
