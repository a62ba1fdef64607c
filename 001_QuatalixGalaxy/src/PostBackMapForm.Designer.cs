namespace Quatalix.Galaxy
{
    partial class PostBackMapForm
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
            this.DataSourceLBL = new System.Windows.Forms.Label();
            this.DataSourceButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.TableCB = new System.Windows.Forms.ComboBox();
            this.MapGrid = new System.Windows.Forms.DataGridView();
            this.FieldColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.PoundsCB = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.PostmarkDateFormatTB = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.TransactionDateTimeFormatTB = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SqlStatementTB = new System.Windows.Forms.TextBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.CanclButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.MapGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 13);
            this.label1.Text = "Data source:";
            // 
            // DataSourceLBL
            // 
            this.DataSourceLBL.Location = new System.Drawing.Point(100, 15);
            this.DataSourceLBL.Name = "DataSourceLBL";
            this.DataSourceLBL.Size = new System.Drawing.Size(290, 13);
            this.DataSourceLBL.Text = "(none)";
            // 
            // DataSourceButton
            // 
            this.DataSourceButton.Location = new System.Drawing.Point(402, 10);
            this.DataSourceButton.Name = "DataSourceButton";
            this.DataSourceButton.Size = new System.Drawing.Size(100, 23);
            this.DataSourceButton.TabIndex = 0;
            this.DataSourceButton.Text = "Data Source...";
            this.DataSourceButton.UseVisualStyleBackColor = true;
            this.DataSourceButton.Click += new System.EventHandler(this.DataSourceButton_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.Text = "Table:";
            // 
            // TableCB
            // 
            this.TableCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TableCB.FormattingEnabled = true;
            this.TableCB.Location = new System.Drawing.Point(100, 42);
            this.TableCB.Name = "TableCB";
            this.TableCB.Size = new System.Drawing.Size(290, 21);
            this.TableCB.TabIndex = 1;
            this.TableCB.SelectedIndexChanged += new System.EventHandler(this.TableCB_SelectedIndexChanged);
            // 
            // MapGrid
            // 
            this.MapGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FieldColumn,
            this.ColumnColumn});
            this.MapGrid.AllowUserToAddRows = false;
            this.MapGrid.AllowUserToDeleteRows = false;
            this.MapGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.MapGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.MapGrid.Location = new System.Drawing.Point(12, 75);
            this.MapGrid.Name = "MapGrid";
            this.MapGrid.RowHeadersVisible = false;
            this.MapGrid.Size = new System.Drawing.Size(490, 320);
            this.MapGrid.TabIndex = 2;
            // 
            // FieldColumn
            // 
            this.FieldColumn.HeaderText = "Field";
            this.FieldColumn.Name = "FieldColumn";
            this.FieldColumn.ReadOnly = true;
            this.FieldColumn.Width = 180;
            // 
            // ColumnColumn
            // 
            this.ColumnColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnColumn.HeaderText = "Database column";
            this.ColumnColumn.Name = "ColumnColumn";
            // 
            // PoundsCB
            // 
            this.PoundsCB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.PoundsCB.AutoSize = true;
            this.PoundsCB.Location = new System.Drawing.Point(12, 405);
            this.PoundsCB.Name = "PoundsCB";
            this.PoundsCB.Size = new System.Drawing.Size(128, 17);
            this.PoundsCB.TabIndex = 3;
            this.PoundsCB.Text = "Weight is in pounds";
            this.PoundsCB.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 432);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(112, 13);
            this.label4.Text = "Postmark date format:";
            // 
            // PostmarkDateFormatTB
            // 
            this.PostmarkDateFormatTB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.PostmarkDateFormatTB.Location = new System.Drawing.Point(180, 429);
            this.PostmarkDateFormatTB.Name = "PostmarkDateFormatTB";
            this.PostmarkDateFormatTB.Size = new System.Drawing.Size(150, 20);
            this.PostmarkDateFormatTB.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 458);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 13);
            this.label5.Text = "Transaction date/time format:";
            // 
            // TransactionDateTimeFormatTB
            // 
            this.TransactionDateTimeFormatTB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.TransactionDateTimeFormatTB.Location = new System.Drawing.Point(180, 455);
            this.TransactionDateTimeFormatTB.Name = "TransactionDateTimeFormatTB";
            this.TransactionDateTimeFormatTB.Size = new System.Drawing.Size(150, 20);
            this.TransactionDateTimeFormatTB.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 484);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(140, 13);
            this.label3.Text = "SQL statement (optional):";
            // 
            // SqlStatementTB
            // 
            this.SqlStatementTB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.SqlStatementTB.Location = new System.Drawing.Point(12, 502);
            this.SqlStatementTB.Multiline = true;
            this.SqlStatementTB.Name = "SqlStatementTB";
            this.SqlStatementTB.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.SqlStatementTB.Size = new System.Drawing.Size(490, 50);
            this.SqlStatementTB.TabIndex = 6;
            // 
            // OkButton
            // 
            this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkButton.Location = new System.Drawing.Point(346, 562);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 7;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CanclButton
            // 
            this.CanclButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CanclButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CanclButton.Location = new System.Drawing.Point(427, 562);
            this.CanclButton.Name = "CanclButton";
            this.CanclButton.Size = new System.Drawing.Size(75, 23);
            this.CanclButton.TabIndex = 8;
            this.CanclButton.Text = "Cancel";
            this.CanclButton.UseVisualStyleBackColor = true;
            // 
            // PostBackMapForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CanclButton;
            this.ClientSize = new System.Drawing.Size(520, 597);
            this.Controls.Add(this.CanclButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.SqlStatementTB);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.TransactionDateTimeFormatTB);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.PostmarkDateFormatTB);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.PoundsCB);
            this.Controls.Add(this.MapGrid);
            this.Controls.Add(this.TableCB);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.DataSourceButton);
            this.Controls.Add(this.DataSourceLBL);
            this.Controls.Add(this.label1);
            this.MinimizeBox = false;
            this.Name = "PostBackMapForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Post-Back Data Map";
            this.Load += new System.EventHandler(this.PostBackMapForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.MapGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label DataSourceLBL;
        private System.Windows.Forms.Button DataSourceButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox TableCB;
        private System.Windows.Forms.DataGridView MapGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn FieldColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnColumn;
        private System.Windows.Forms.CheckBox PoundsCB;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox PostmarkDateFormatTB;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox TransactionDateTimeFormatTB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox SqlStatementTB;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CanclButton;
    }
}
