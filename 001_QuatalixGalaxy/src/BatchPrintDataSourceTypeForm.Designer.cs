namespace Quatalix.Galaxy
{
    partial class BatchPrintDataSourceTypeForm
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
            this.SourceTypeCB = new System.Windows.Forms.ComboBox();
            this.SetUpButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.CanclButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(178, 13);
            this.label1.Text = "Batch print orders come from:";
            // 
            // SourceTypeCB
            // 
            this.SourceTypeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SourceTypeCB.FormattingEnabled = true;
            this.SourceTypeCB.Location = new System.Drawing.Point(12, 34);
            this.SourceTypeCB.Name = "SourceTypeCB";
            this.SourceTypeCB.Size = new System.Drawing.Size(295, 21);
            this.SourceTypeCB.TabIndex = 0;
            // 
            // SetUpButton
            // 
            this.SetUpButton.Location = new System.Drawing.Point(313, 32);
            this.SetUpButton.Name = "SetUpButton";
            this.SetUpButton.Size = new System.Drawing.Size(75, 23);
            this.SetUpButton.TabIndex = 1;
            this.SetUpButton.Text = "Set Up...";
            this.SetUpButton.UseVisualStyleBackColor = true;
            this.SetUpButton.Click += new System.EventHandler(this.SetUpButton_Click);
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(232, 75);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 2;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CanclButton
            // 
            this.CanclButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CanclButton.Location = new System.Drawing.Point(313, 75);
            this.CanclButton.Name = "CanclButton";
            this.CanclButton.Size = new System.Drawing.Size(75, 23);
            this.CanclButton.TabIndex = 3;
            this.CanclButton.Text = "Cancel";
            this.CanclButton.UseVisualStyleBackColor = true;
            // 
            // BatchPrintDataSourceTypeForm
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CanclButton;
            this.ClientSize = new System.Drawing.Size(400, 110);
            this.Controls.Add(this.CanclButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.SetUpButton);
            this.Controls.Add(this.SourceTypeCB);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchPrintDataSourceTypeForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Batch Print Data Source";
            this.Load += new System.EventHandler(this.BatchPrintDataSourceTypeForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox SourceTypeCB;
        private System.Windows.Forms.Button SetUpButton;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CanclButton;
    }
}
