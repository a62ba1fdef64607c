namespace Quatalix.Galaxy
{
    partial class SelectDataSourceForm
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
            this.OrderLookupCB = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.BatchPrintCB = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.CustomsCB = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.PostBackCB = new System.Windows.Forms.ComboBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.CanclButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 13);
            this.label1.Text = "Order lookup:";
            // 
            // OrderLookupCB
            // 
            this.OrderLookupCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OrderLookupCB.FormattingEnabled = true;
            this.OrderLookupCB.Location = new System.Drawing.Point(110, 12);
            this.OrderLookupCB.Name = "OrderLookupCB";
            this.OrderLookupCB.Size = new System.Drawing.Size(278, 21);
            this.OrderLookupCB.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 13);
            this.label2.Text = "Batch print:";
            // 
            // BatchPrintCB
            // 
            this.BatchPrintCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BatchPrintCB.FormattingEnabled = true;
            this.BatchPrintCB.Location = new System.Drawing.Point(110, 39);
            this.BatchPrintCB.Name = "BatchPrintCB";
            this.BatchPrintCB.Size = new System.Drawing.Size(278, 21);
            this.BatchPrintCB.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 13);
            this.label3.Text = "Customs:";
            // 
            // CustomsCB
            // 
            this.CustomsCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CustomsCB.FormattingEnabled = true;
            this.CustomsCB.Location = new System.Drawing.Point(110, 66);
            this.CustomsCB.Name = "CustomsCB";
            this.CustomsCB.Size = new System.Drawing.Size(278, 21);
            this.CustomsCB.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 13);
            this.label4.Text = "Post-back:";
            // 
            // PostBackCB
            // 
            this.PostBackCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PostBackCB.FormattingEnabled = true;
            this.PostBackCB.Location = new System.Drawing.Point(110, 93);
            this.PostBackCB.Name = "PostBackCB";
            this.PostBackCB.Size = new System.Drawing.Size(278, 21);
            this.PostBackCB.TabIndex = 3;
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(232, 135);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 4;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CanclButton
            // 
            this.CanclButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CanclButton.Location = new System.Drawing.Point(313, 135);
            this.CanclButton.Name = "CanclButton";
            this.CanclButton.Size = new System.Drawing.Size(75, 23);
            this.CanclButton.TabIndex = 5;
            this.CanclButton.Text = "Cancel";
            this.CanclButton.UseVisualStyleBackColor = true;
            // 
            // SelectDataSourceForm
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CanclButton;
            this.ClientSize = new System.Drawing.Size(400, 170);
            this.Controls.Add(this.CanclButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.PostBackCB);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.CustomsCB);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.BatchPrintCB);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.OrderLookupCB);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectDataSourceForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Data Maps";
            this.Load += new System.EventHandler(this.SelectDataSourceForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox OrderLookupCB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox BatchPrintCB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox CustomsCB;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox PostBackCB;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CanclButton;
    }
}
