namespace Quatalix.Galaxy
{
    partial class SubmitManifestReminderForm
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
            this.SubmitButton = new System.Windows.Forms.Button();
            this.DontSubmitButton = new System.Windows.Forms.Button();
            this.CanclButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // MessageLBL
            // 
            this.MessageLBL.Location = new System.Drawing.Point(12, 12);
            this.MessageLBL.Name = "MessageLBL";
            this.MessageLBL.Size = new System.Drawing.Size(380, 70);
            this.MessageLBL.TabIndex = 0;
            // 
            // SubmitButton
            // 
            this.SubmitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SubmitButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.SubmitButton.Location = new System.Drawing.Point(86, 94);
            this.SubmitButton.Name = "SubmitButton";
            this.SubmitButton.Size = new System.Drawing.Size(110, 24);
            this.SubmitButton.TabIndex = 1;
            this.SubmitButton.Text = "Submit Manifest";
            this.SubmitButton.UseVisualStyleBackColor = true;
            // 
            // DontSubmitButton
            // 
            this.DontSubmitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.DontSubmitButton.DialogResult = System.Windows.Forms.DialogResult.No;
            this.DontSubmitButton.Location = new System.Drawing.Point(202, 94);
            this.DontSubmitButton.Name = "DontSubmitButton";
            this.DontSubmitButton.Size = new System.Drawing.Size(110, 24);
            this.DontSubmitButton.TabIndex = 2;
            this.DontSubmitButton.Text = "Don't Submit";
            this.DontSubmitButton.UseVisualStyleBackColor = true;
            // 
            // CanclButton
            // 
            this.CanclButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CanclButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CanclButton.Location = new System.Drawing.Point(318, 94);
            this.CanclButton.Name = "CanclButton";
            this.CanclButton.Size = new System.Drawing.Size(77, 24);
            this.CanclButton.TabIndex = 3;
            this.CanclButton.Text = "Cancel";
            this.CanclButton.UseVisualStyleBackColor = true;
            // 
            // SubmitManifestReminderForm
            // 
            this.AcceptButton = this.SubmitButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CanclButton;
            this.ClientSize = new System.Drawing.Size(407, 130);
            this.Controls.Add(this.CanclButton);
            this.Controls.Add(this.DontSubmitButton);
            this.Controls.Add(this.SubmitButton);
            this.Controls.Add(this.MessageLBL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SubmitManifestReminderForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Manifest Reminder";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label MessageLBL;
        private System.Windows.Forms.Button SubmitButton;
        private System.Windows.Forms.Button DontSubmitButton;
        private System.Windows.Forms.Button CanclButton;
    }
}
