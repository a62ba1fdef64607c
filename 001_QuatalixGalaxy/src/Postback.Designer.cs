namespace Quatalix.Galaxy
{
    partial class Postback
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
            this.label2 = new System.Windows.Forms.Label();
            this.RecordsLB = new System.Windows.Forms.ListBox();
            this.StatusLBL = new System.Windows.Forms.Label();
            this.SetUpButton = new System.Windows.Forms.Button();
            this.PostBackButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(136, 13);
            this.label1.Text = "Post-back data source:";
            // 
            // DataSourceLBL
            // 
            this.DataSourceLBL.Location = new System.Drawing.Point(140, 15);
            this.DataSourceLBL.Name = "DataSourceLBL";
            this.DataSourceLBL.Size = new System.Drawing.Size(232, 13);
            this.DataSourceLBL.Text = "(none)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 13);
            this.label2.Text = "Records waiting:";
            // 
            // RecordsLB
            // 
            this.RecordsLB.FormattingEnabled = true;
            this.RecordsLB.Location = new System.Drawing.Point(12, 58);
            this.RecordsLB.Name = "RecordsLB";
            this.RecordsLB.Size = new System.Drawing.Size(360, 160);
            this.RecordsLB.TabIndex = 0;
            // 
            // StatusLBL
            // 
            this.StatusLBL.Location = new System.Drawing.Point(12, 225);
            this.StatusLBL.Name = "StatusLBL";
            this.StatusLBL.Size = new System.Drawing.Size(360, 13);
            // 
            // SetUpButton
            // 
            this.SetUpButton.Location = new System.Drawing.Point(12, 250);
            this.SetUpButton.Name = "SetUpButton";
            this.SetUpButton.Size = new System.Drawing.Size(75, 23);
            this.SetUpButton.TabIndex = 1;
            this.SetUpButton.Text = "Set Up...";
            this.SetUpButton.UseVisualStyleBackColor = true;
            this.SetUpButton.Click += new System.EventHandler(this.SetUpButton_Click);
            // 
            // PostBackButton
            // 
            this.PostBackButton.Location = new System.Drawing.Point(216, 250);
            this.PostBackButton.Name = "PostBackButton";
            this.PostBackButton.Size = new System.Drawing.Size(75, 23);
            this.PostBackButton.TabIndex = 2;
            this.PostBackButton.Text = "Post Back";
            this.PostBackButton.UseVisualStyleBackColor = true;
            this.PostBackButton.Click += new System.EventHandler(this.PostBackButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.Location = new System.Drawing.Point(297, 250);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(75, 23);
            this.CloseButton.TabIndex = 3;
            this.CloseButton.Text = "Close";
            this.CloseButton.UseVisualStyleBackColor = true;
            // 
            // Postback
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseButton;
            this.ClientSize = new System.Drawing.Size(384, 285);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.PostBackButton);
            this.Controls.Add(this.SetUpButton);
            this.Controls.Add(this.StatusLBL);
            this.Controls.Add(this.RecordsLB);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.DataSourceLBL);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Postback";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Post-Back";
            this.Load += new System.EventHandler(this.Postback_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label DataSourceLBL;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox RecordsLB;
        private System.Windows.Forms.Label StatusLBL;
        private System.Windows.Forms.Button SetUpButton;
        private System.Windows.Forms.Button PostBackButton;
        private System.Windows.Forms.Button CloseButton;
    }
}
