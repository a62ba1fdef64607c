namespace Quatalix.Galaxy
{
    partial class CustomsDataForm3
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
            this.FormTypeCB = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ContentTypeCB = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ExplanationTB = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.LinesGrid = new System.Windows.Forms.DataGridView();
            this.QuantityColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DescriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HtsCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WeightColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CountryColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OkButton = new System.Windows.Forms.Button();
            this.CanclButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.LinesGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 13);
            this.label1.Text = "Customs form:";
            // 
            // FormTypeCB
            // 
            this.FormTypeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FormTypeCB.FormattingEnabled = true;
            this.FormTypeCB.Location = new System.Drawing.Point(120, 12);
            this.FormTypeCB.Name = "FormTypeCB";
            this.FormTypeCB.Size = new System.Drawing.Size(200, 21);
            this.FormTypeCB.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.Text = "Contents:";
            // 
            // ContentTypeCB
            // 
            this.ContentTypeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ContentTypeCB.FormattingEnabled = true;
            this.ContentTypeCB.Location = new System.Drawing.Point(120, 39);
            this.ContentTypeCB.Name = "ContentTypeCB";
            this.ContentTypeCB.Size = new System.Drawing.Size(200, 21);
            this.ContentTypeCB.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 13);
            this.label3.Text = "Explanation:";
            // 
            // ExplanationTB
            // 
            this.ExplanationTB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ExplanationTB.Location = new System.Drawing.Point(120, 66);
            this.ExplanationTB.Name = "ExplanationTB";
            this.ExplanationTB.Size = new System.Drawing.Size(468, 20);
            this.ExplanationTB.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 13);
            this.label4.Text = "Items:";
            // 
            // LinesGrid
            // 
            this.LinesGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.QuantityColumn,
            this.DescriptionColumn,
            this.HtsCodeColumn,
            this.WeightColumn,
            this.ValueColumn,
            this.CountryColumn});
            this.LinesGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.LinesGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.LinesGrid.Location = new System.Drawing.Point(12, 114);
            this.LinesGrid.Name = "LinesGrid";
            this.LinesGrid.Size = new System.Drawing.Size(576, 201);
            this.LinesGrid.TabIndex = 3;
            // 
            // QuantityColumn
            // 
            this.QuantityColumn.DataPropertyName = "Quantity";
            this.QuantityColumn.HeaderText = "Quantity";
            this.QuantityColumn.Name = "QuantityColumn";
            this.QuantityColumn.Width = 60;
            // 
            // DescriptionColumn
            // 
            this.DescriptionColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.DescriptionColumn.DataPropertyName = "Description";
            this.DescriptionColumn.HeaderText = "Description";
            this.DescriptionColumn.Name = "DescriptionColumn";
            // 
            // HtsCodeColumn
            // 
            this.HtsCodeColumn.DataPropertyName = "HtsCode";
            this.HtsCodeColumn.HeaderText = "HTS code";
            this.HtsCodeColumn.Name = "HtsCodeColumn";
            this.HtsCodeColumn.Width = 80;
            // 
            // WeightColumn
            // 
            this.WeightColumn.DataPropertyName = "Weight";
            this.WeightColumn.HeaderText = "Weight (oz)";
            this.WeightColumn.Name = "WeightColumn";
            this.WeightColumn.Width = 70;
            // 
            // ValueColumn
            // 
            this.ValueColumn.DataPropertyName = "Value";
            this.ValueColumn.HeaderText = "Value ($)";
            this.ValueColumn.Name = "ValueColumn";
            this.ValueColumn.Width = 70;
            // 
            // CountryColumn
            // 
            this.CountryColumn.DataPropertyName = "Country";
            this.CountryColumn.HeaderText = "Country of origin";
            this.CountryColumn.Name = "CountryColumn";
            this.CountryColumn.Width = 110;
            // 
            // OkButton
            // 
            this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkButton.Location = new System.Drawing.Point(432, 325);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 4;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CanclButton
            // 
            this.CanclButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CanclButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CanclButton.Location = new System.Drawing.Point(513, 325);
            this.CanclButton.Name = "CanclButton";
            this.CanclButton.Size = new System.Drawing.Size(75, 23);
            this.CanclButton.TabIndex = 5;
            this.CanclButton.Text = "Cancel";
            this.CanclButton.UseVisualStyleBackColor = true;
            // 
            // CustomsDataForm3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CanclButton;
            this.ClientSize = new System.Drawing.Size(600, 360);
            this.Controls.Add(this.CanclButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.LinesGrid);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ExplanationTB);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ContentTypeCB);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.FormTypeCB);
            this.Controls.Add(this.label1);
            this.MinimizeBox = false;
            this.Name = "CustomsDataForm3";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Customs Information";
            this.Load += new System.EventHandler(this.CustomsDataForm3_Load);
            ((System.ComponentModel.ISupportInitialize)(this.LinesGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox FormTypeCB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox ContentTypeCB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox ExplanationTB;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridView LinesGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn QuantityColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DescriptionColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn HtsCodeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn WeightColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValueColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn CountryColumn;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CanclButton;
    }
}
