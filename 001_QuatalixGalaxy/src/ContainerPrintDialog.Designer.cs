namespace Quatalix.Galaxy
{
    partial class ContainerPrintDialog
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
            this.PackagesLBL = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.PrinterCB = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.LabelSizeCB = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.QuantityNUD = new System.Windows.Forms.NumericUpDown();
            this.OkButton = new System.Windows.Forms.Button();
            this.CanclButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.QuantityNUD)).BeginInit();
            this.SuspendLayout();
            // 
            // PackagesLBL
            // 
            this.PackagesLBL.Location = new System.Drawing.Point(12, 12);
            this.PackagesLBL.Name = "PackagesLBL";
            this.PackagesLBL.Size = new System.Drawing.Size(340, 30);
            this.PackagesLBL.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Printer:";
            // 
            // PrinterCB
            // 
            this.PrinterCB.FormattingEnabled = true;
            this.PrinterCB.Location = new System.Drawing.Point(110, 48);
            this.PrinterCB.Name = "PrinterCB";
            this.PrinterCB.Size = new System.Drawing.Size(240, 21);
            this.PrinterCB.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Label size:";
            // 
            // LabelSizeCB
            // 
            this.LabelSizeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LabelSizeCB.FormattingEnabled = true;
            this.LabelSizeCB.Location = new System.Drawing.Point(110, 76);
            this.LabelSizeCB.Name = "LabelSizeCB";
            this.LabelSizeCB.Size = new System.Drawing.Size(240, 21);
            this.LabelSizeCB.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 107);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Number of labels:";
            // 
            // QuantityNUD
            // 
            this.QuantityNUD.Location = new System.Drawing.Point(110, 105);
            this.QuantityNUD.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.QuantityNUD.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.QuantityNUD.Name = "QuantityNUD";
            this.QuantityNUD.Size = new System.Drawing.Size(60, 20);
            this.QuantityNUD.TabIndex = 6;
            this.QuantityNUD.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // OkButton
            // 
            this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkButton.Location = new System.Drawing.Point(192, 144);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(77, 24);
            this.OkButton.TabIndex = 7;
            this.OkButton.Text = "Print";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CanclButton
            // 
            this.CanclButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CanclButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CanclButton.Location = new System.Drawing.Point(273, 144);
            this.CanclButton.Name = "CanclButton";
            this.CanclButton.Size = new System.Drawing.Size(77, 24);
            this.CanclButton.TabIndex = 8;
            this.CanclButton.Text = "Cancel";
            this.CanclButton.UseVisualStyleBackColor = true;
            // 
            // ContainerPrintDialog
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CanclButton;
            this.ClientSize = new System.Drawing.Size(362, 180);
            this.Controls.Add(this.CanclButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.QuantityNUD);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.LabelSizeCB);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.PrinterCB);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.PackagesLBL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ContainerPrintDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Container Label";
            ((System.ComponentModel.ISupportInitialize)(this.QuantityNUD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label PackagesLBL;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox PrinterCB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox LabelSizeCB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown QuantityNUD;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CanclButton;
    }
}
