namespace Quatalix.Galaxy
{
    partial class OriginZipChooserForm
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
            this.PromptLBL = new System.Windows.Forms.Label();
            this.ZipsLV = new System.Windows.Forms.ListView();
            this.ZipColumn = new System.Windows.Forms.ColumnHeader();
            this.CountColumn = new System.Windows.Forms.ColumnHeader();
            this.OkButton = new System.Windows.Forms.Button();
            this.CanclButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // PromptLBL
            // 
            this.PromptLBL.Location = new System.Drawing.Point(12, 12);
            this.PromptLBL.Name = "PromptLBL";
            this.PromptLBL.Size = new System.Drawing.Size(300, 30);
            this.PromptLBL.TabIndex = 0;
            // 
            // ZipsLV
            // 
            this.ZipsLV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ZipColumn,
            this.CountColumn});
            this.ZipsLV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ZipsLV.FullRowSelect = true;
            this.ZipsLV.HideSelection = false;
            this.ZipsLV.Location = new System.Drawing.Point(12, 48);
            this.ZipsLV.MultiSelect = false;
            this.ZipsLV.Name = "ZipsLV";
            this.ZipsLV.Size = new System.Drawing.Size(300, 150);
            this.ZipsLV.TabIndex = 1;
            this.ZipsLV.UseCompatibleStateImageBehavior = false;
            this.ZipsLV.View = System.Windows.Forms.View.Details;
            this.ZipsLV.DoubleClick += new System.EventHandler(this.ZipsLV_DoubleClick);
            // 
            // ZipColumn
            // 
            this.ZipColumn.Text = "Origin ZIP";
            this.ZipColumn.Width = 150;
            // 
            // CountColumn
            // 
            this.CountColumn.Text = "Packages";
            this.CountColumn.Width = 100;
            // 
            // OkButton
            // 
            this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkButton.Location = new System.Drawing.Point(154, 210);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(77, 24);
            this.OkButton.TabIndex = 2;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CanclButton
            // 
            this.CanclButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CanclButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CanclButton.Location = new System.Drawing.Point(235, 210);
            this.CanclButton.Name = "CanclButton";
            this.CanclButton.Size = new System.Drawing.Size(77, 24);
            this.CanclButton.TabIndex = 3;
            this.CanclButton.Text = "Cancel";
            this.CanclButton.UseVisualStyleBackColor = true;
            // 
            // OriginZipChooserForm
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CanclButton;
            this.ClientSize = new System.Drawing.Size(324, 246);
            this.Controls.Add(this.CanclButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.ZipsLV);
            this.Controls.Add(this.PromptLBL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OriginZipChooserForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Origin ZIP";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label PromptLBL;
        private System.Windows.Forms.ListView ZipsLV;
        private System.Windows.Forms.ColumnHeader ZipColumn;
        private System.Windows.Forms.ColumnHeader CountColumn;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CanclButton;
    }
}
