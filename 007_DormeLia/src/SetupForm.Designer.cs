namespace DormeLia
{
    partial class SetupForm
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
            this.ServerAddressTB = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ServerPortTB = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.MailClassGrid = new System.Windows.Forms.DataGridView();
            this.MailClassCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MailClassColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label4 = new System.Windows.Forms.Label();
            this.TrackingGrid = new System.Windows.Forms.DataGridView();
            this.TrackingCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TrackingOptionColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.OkButton = new System.Windows.Forms.Button();
            this.CanclButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.MailClassGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrackingGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(108, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Server IP address:";
            // 
            // ServerAddressTB
            // 
            this.ServerAddressTB.Location = new System.Drawing.Point(120, 12);
            this.ServerAddressTB.Name = "ServerAddressTB";
            this.ServerAddressTB.Size = new System.Drawing.Size(150, 20);
            this.ServerAddressTB.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(290, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Port:";
            // 
            // ServerPortTB
            // 
            this.ServerPortTB.Location = new System.Drawing.Point(325, 12);
            this.ServerPortTB.Name = "ServerPortTB";
            this.ServerPortTB.Size = new System.Drawing.Size(60, 20);
            this.ServerPortTB.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(102, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Mail class codes:";
            // 
            // MailClassGrid
            // 
            this.MailClassGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.MailClassGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MailClassCodeColumn,
            this.MailClassColumn});
            this.MailClassGrid.Location = new System.Drawing.Point(12, 62);
            this.MailClassGrid.Name = "MailClassGrid";
            this.MailClassGrid.RowHeadersWidth = 24;
            this.MailClassGrid.Size = new System.Drawing.Size(436, 140);
            this.MailClassGrid.TabIndex = 5;
            // 
            // MailClassCodeColumn
            // 
            this.MailClassCodeColumn.HeaderText = "Code";
            this.MailClassCodeColumn.Name = "MailClassCodeColumn";
            this.MailClassCodeColumn.Width = 100;
            // 
            // MailClassColumn
            // 
            this.MailClassColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.MailClassColumn.HeaderText = "Mail class";
            this.MailClassColumn.Name = "MailClassColumn";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 212);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(138, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Tracking service codes:";
            // 
            // TrackingGrid
            // 
            this.TrackingGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.TrackingGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TrackingCodeColumn,
            this.TrackingOptionColumn});
            this.TrackingGrid.Location = new System.Drawing.Point(12, 229);
            this.TrackingGrid.Name = "TrackingGrid";
            this.TrackingGrid.RowHeadersWidth = 24;
            this.TrackingGrid.Size = new System.Drawing.Size(436, 140);
            this.TrackingGrid.TabIndex = 7;
            // 
            // TrackingCodeColumn
            // 
            this.TrackingCodeColumn.HeaderText = "Code";
            this.TrackingCodeColumn.Name = "TrackingCodeColumn";
            this.TrackingCodeColumn.Width = 100;
            // 
            // TrackingOptionColumn
            // 
            this.TrackingOptionColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.TrackingOptionColumn.HeaderText = "Tracking option";
            this.TrackingOptionColumn.Name = "TrackingOptionColumn";
            // 
            // OkButton
            // 
            this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkButton.Location = new System.Drawing.Point(292, 385);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 8;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CanclButton
            // 
            this.CanclButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CanclButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CanclButton.Location = new System.Drawing.Point(373, 385);
            this.CanclButton.Name = "CanclButton";
            this.CanclButton.Size = new System.Drawing.Size(75, 23);
            this.CanclButton.TabIndex = 9;
            this.CanclButton.Text = "Cancel";
            this.CanclButton.UseVisualStyleBackColor = true;
            // 
            // SetupForm
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CanclButton;
            this.ClientSize = new System.Drawing.Size(460, 420);
            this.Controls.Add(this.CanclButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.TrackingGrid);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.MailClassGrid);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ServerPortTB);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ServerAddressTB);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetupForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GarteBex Setup";
            this.Load += new System.EventHandler(this.SetupForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.MailClassGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrackingGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox ServerAddressTB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox ServerPortTB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridView MailClassGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn MailClassCodeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn MailClassColumn;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridView TrackingGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn TrackingCodeColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn TrackingOptionColumn;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CanclButton;
    }
}
