namespace Quatalix.Galaxy
{
    partial class RequestRefundForm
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
            this.AccountLBL = new System.Windows.Forms.Label();
            this.PicNumbersTB = new System.Windows.Forms.TextBox();
            this.ResultsLV = new System.Windows.Forms.ListView();
            this.PicColumn = new System.Windows.Forms.ColumnHeader();
            this.ApprovedColumn = new System.Windows.Forms.ColumnHeader();
            this.MessageColumn = new System.Windows.Forms.ColumnHeader();
            this.SubmitButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // AccountLBL
            // 
            this.AccountLBL.Location = new System.Drawing.Point(12, 12);
            this.AccountLBL.Name = "AccountLBL";
            this.AccountLBL.Size = new System.Drawing.Size(400, 28);
            this.AccountLBL.TabIndex = 0;
            // 
            // PicNumbersTB
            // 
            this.PicNumbersTB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.PicNumbersTB.Location = new System.Drawing.Point(12, 44);
            this.PicNumbersTB.Multiline = true;
            this.PicNumbersTB.Name = "PicNumbersTB";
            this.PicNumbersTB.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.PicNumbersTB.Size = new System.Drawing.Size(400, 110);
            this.PicNumbersTB.TabIndex = 1;
            // 
            // ResultsLV
            // 
            this.ResultsLV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.PicColumn,
            this.ApprovedColumn,
            this.MessageColumn});
            this.ResultsLV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ResultsLV.FullRowSelect = true;
            this.ResultsLV.Location = new System.Drawing.Point(12, 164);
            this.ResultsLV.Name = "ResultsLV";
            this.ResultsLV.Size = new System.Drawing.Size(400, 130);
            this.ResultsLV.TabIndex = 2;
            this.ResultsLV.UseCompatibleStateImageBehavior = false;
            this.ResultsLV.View = System.Windows.Forms.View.Details;
            // 
            // PicColumn
            // 
            this.PicColumn.Text = "Tracking Number";
            this.PicColumn.Width = 170;
            // 
            // ApprovedColumn
            // 
            this.ApprovedColumn.Text = "Approved";
            this.ApprovedColumn.Width = 70;
            // 
            // MessageColumn
            // 
            this.MessageColumn.Text = "Message";
            this.MessageColumn.Width = 150;
            // 
            // SubmitButton
            // 
            this.SubmitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SubmitButton.Location = new System.Drawing.Point(220, 306);
            this.SubmitButton.Name = "SubmitButton";
            this.SubmitButton.Size = new System.Drawing.Size(105, 24);
            this.SubmitButton.TabIndex = 3;
            this.SubmitButton.Text = "Request Refund";
            this.SubmitButton.UseVisualStyleBackColor = true;
            this.SubmitButton.Click += new System.EventHandler(this.SubmitButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.Location = new System.Drawing.Point(335, 306);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(77, 24);
            this.CloseButton.TabIndex = 4;
            this.CloseButton.Text = "Close";
            this.CloseButton.UseVisualStyleBackColor = true;
            // 
            // RequestRefundForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseButton;
            this.ClientSize = new System.Drawing.Size(424, 342);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.SubmitButton);
            this.Controls.Add(this.ResultsLV);
            this.Controls.Add(this.PicNumbersTB);
            this.Controls.Add(this.AccountLBL);
            this.Name = "RequestRefundForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Refund Request";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label AccountLBL;
        private System.Windows.Forms.TextBox PicNumbersTB;
        private System.Windows.Forms.ListView ResultsLV;
        private System.Windows.Forms.ColumnHeader PicColumn;
        private System.Windows.Forms.ColumnHeader ApprovedColumn;
        private System.Windows.Forms.ColumnHeader MessageColumn;
        private System.Windows.Forms.Button SubmitButton;
        private System.Windows.Forms.Button CloseButton;
    }
}
