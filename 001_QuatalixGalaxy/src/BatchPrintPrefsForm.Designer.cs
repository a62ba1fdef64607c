namespace Quatalix.Galaxy
{
    partial class BatchPrintPrefsForm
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
            this.ColumnsCLB = new System.Windows.Forms.CheckedListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.MailClassCB = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.IntlMailClassCB = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.WeightNUD = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.IntlWeightNUD = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.LengthTB = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.WidthTB = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.HeightTB = new System.Windows.Forms.TextBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.CanclButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.WeightNUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IntlWeightNUD)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 13);
            this.label1.Text = "Columns shown:";
            // 
            // ColumnsCLB
            // 
            this.ColumnsCLB.CheckOnClick = true;
            this.ColumnsCLB.FormattingEnabled = true;
            this.ColumnsCLB.Location = new System.Drawing.Point(12, 30);
            this.ColumnsCLB.Name = "ColumnsCLB";
            this.ColumnsCLB.Size = new System.Drawing.Size(220, 259);
            this.ColumnsCLB.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(245, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(124, 13);
            this.label2.Text = "Domestic mail class:";
            // 
            // MailClassCB
            // 
            this.MailClassCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MailClassCB.FormattingEnabled = true;
            this.MailClassCB.Location = new System.Drawing.Point(245, 51);
            this.MailClassCB.Name = "MailClassCB";
            this.MailClassCB.Size = new System.Drawing.Size(303, 21);
            this.MailClassCB.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(245, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(154, 13);
            this.label3.Text = "International mail class:";
            // 
            // IntlMailClassCB
            // 
            this.IntlMailClassCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.IntlMailClassCB.FormattingEnabled = true;
            this.IntlMailClassCB.Location = new System.Drawing.Point(245, 99);
            this.IntlMailClassCB.Name = "IntlMailClassCB";
            this.IntlMailClassCB.Size = new System.Drawing.Size(303, 21);
            this.IntlMailClassCB.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(245, 135);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(130, 13);
            this.label4.Text = "Domestic weight (oz):";
            // 
            // WeightNUD
            // 
            this.WeightNUD.DecimalPlaces = 1;
            this.WeightNUD.Location = new System.Drawing.Point(400, 133);
            this.WeightNUD.Maximum = new decimal(new int[] {
            1120,
            0,
            0,
            0});
            this.WeightNUD.Name = "WeightNUD";
            this.WeightNUD.Size = new System.Drawing.Size(80, 20);
            this.WeightNUD.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(245, 161);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(160, 13);
            this.label5.Text = "International weight (oz):";
            // 
            // IntlWeightNUD
            // 
            this.IntlWeightNUD.DecimalPlaces = 1;
            this.IntlWeightNUD.Location = new System.Drawing.Point(400, 159);
            this.IntlWeightNUD.Maximum = new decimal(new int[] {
            1120,
            0,
            0,
            0});
            this.IntlWeightNUD.Name = "IntlWeightNUD";
            this.IntlWeightNUD.Size = new System.Drawing.Size(80, 20);
            this.IntlWeightNUD.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(245, 197);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(76, 13);
            this.label6.Text = "Length (in):";
            // 
            // LengthTB
            // 
            this.LengthTB.Location = new System.Drawing.Point(400, 194);
            this.LengthTB.Name = "LengthTB";
            this.LengthTB.Size = new System.Drawing.Size(80, 20);
            this.LengthTB.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(245, 223);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 13);
            this.label7.Text = "Width (in):";
            // 
            // WidthTB
            // 
            this.WidthTB.Location = new System.Drawing.Point(400, 220);
            this.WidthTB.Name = "WidthTB";
            this.WidthTB.Size = new System.Drawing.Size(80, 20);
            this.WidthTB.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(245, 249);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(76, 13);
            this.label8.Text = "Height (in):";
            // 
            // HeightTB
            // 
            this.HeightTB.Location = new System.Drawing.Point(400, 246);
            this.HeightTB.Name = "HeightTB";
            this.HeightTB.Size = new System.Drawing.Size(80, 20);
            this.HeightTB.TabIndex = 7;
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(392, 295);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 8;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CanclButton
            // 
            this.CanclButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CanclButton.Location = new System.Drawing.Point(473, 295);
            this.CanclButton.Name = "CanclButton";
            this.CanclButton.Size = new System.Drawing.Size(75, 23);
            this.CanclButton.TabIndex = 9;
            this.CanclButton.Text = "Cancel";
            this.CanclButton.UseVisualStyleBackColor = true;
            // 
            // BatchPrintPrefsForm
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CanclButton;
            this.ClientSize = new System.Drawing.Size(560, 330);
            this.Controls.Add(this.CanclButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.HeightTB);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.WidthTB);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.LengthTB);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.IntlWeightNUD);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.WeightNUD);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.IntlMailClassCB);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.MailClassCB);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ColumnsCLB);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchPrintPrefsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Batch Print Preferences";
            this.Load += new System.EventHandler(this.BatchPrintPrefsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.IntlWeightNUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WeightNUD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckedListBox ColumnsCLB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox MailClassCB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox IntlMailClassCB;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown WeightNUD;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown IntlWeightNUD;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox LengthTB;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox WidthTB;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox HeightTB;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CanclButton;
    }
}
