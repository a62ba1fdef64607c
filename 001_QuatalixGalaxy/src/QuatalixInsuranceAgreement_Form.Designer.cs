namespace Quatalix.Galaxy
{
    partial class QuatalixInsuranceAgreement_Form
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
            this.MessageLBL = new System.Windows.Forms.Label();
            this.ViewAgreementButton = new System.Windows.Forms.Button();
            this.AcceptedButton = new System.Windows.Forms.Button();
            this.CanclButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // MessageLBL
            // 
            this.MessageLBL.Location = new System.Drawing.Point(12, 12);
            this.MessageLBL.Name = "MessageLBL";
            this.MessageLBL.Size = new System.Drawing.Size(400, 70);
            this.MessageLBL.TabIndex = 0;
            // 
            // ViewAgreementButton
            // 
            this.ViewAgreementButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ViewAgreementButton.Location = new System.Drawing.Point(12, 94);
            this.ViewAgreementButton.Name = "ViewAgreementButton";
            this.ViewAgreementButton.Size = new System.Drawing.Size(110, 24);
            this.ViewAgreementButton.TabIndex = 1;
            this.ViewAgreementButton.Text = "View Agreement...";
            this.ViewAgreementButton.UseVisualStyleBackColor = true;
            this.ViewAgreementButton.Click += new System.EventHandler(this.ViewAgreementButton_Click);
            // 
            // AcceptedButton
            // 
            this.AcceptedButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.AcceptedButton.Location = new System.Drawing.Point(210, 94);
            this.AcceptedButton.Name = "AcceptedButton";
            this.AcceptedButton.Size = new System.Drawing.Size(110, 24);
            this.AcceptedButton.TabIndex = 2;
            this.AcceptedButton.Text = "I Have Accepted";
            this.AcceptedButton.UseVisualStyleBackColor = true;
            this.AcceptedButton.Click += new System.EventHandler(this.AcceptedButton_Click);
            // 
            // CanclButton
            // 
            this.CanclButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CanclButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CanclButton.Location = new System.Drawing.Point(326, 94);
            this.CanclButton.Name = "CanclButton";
            this.CanclButton.Size = new System.Drawing.Size(86, 24);
            this.CanclButton.TabIndex = 3;
            this.CanclButton.Text = "Cancel";
            this.CanclButton.UseVisualStyleBackColor = true;
            // 
            // QuatalixInsuranceAgreement_Form
            // 
            this.AcceptButton = this.AcceptedButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CanclButton;
            this.ClientSize = new System.Drawing.Size(424, 130);
            this.Controls.Add(this.CanclButton);
            this.Controls.Add(this.AcceptedButton);
            this.Controls.Add(this.ViewAgreementButton);
            this.Controls.Add(this.MessageLBL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QuatalixInsuranceAgreement_Form";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Quatalix Insurance Agreement";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label MessageLBL;
        private System.Windows.Forms.Button ViewAgreementButton;
        private System.Windows.Forms.Button AcceptedButton;
        private System.Windows.Forms.Button CanclButton;
    }
}
