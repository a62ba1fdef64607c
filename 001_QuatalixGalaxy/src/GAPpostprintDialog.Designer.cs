namespace Quatalix.Galaxy
{
    partial class GAPpostprintDialog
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
            this.DoNotShowAgainCB = new System.Windows.Forms.CheckBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // MessageLBL
            // 
            this.MessageLBL.Location = new System.Drawing.Point(12, 12);
            this.MessageLBL.Name = "MessageLBL";
            this.MessageLBL.Size = new System.Drawing.Size(380, 70);
            this.MessageLBL.TabIndex = 0;
            // 
            // DoNotShowAgainCB
            // 
            this.DoNotShowAgainCB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.DoNotShowAgainCB.AutoSize = true;
            this.DoNotShowAgainCB.Location = new System.Drawing.Point(12, 97);
            this.DoNotShowAgainCB.Name = "DoNotShowAgainCB";
            this.DoNotShowAgainCB.Size = new System.Drawing.Size(152, 17);
            this.DoNotShowAgainCB.TabIndex = 1;
            this.DoNotShowAgainCB.Text = "Do not show this again";
            this.DoNotShowAgainCB.UseVisualStyleBackColor = true;
            // 
            // OkButton
            // 
            this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(318, 94);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(77, 24);
            this.OkButton.TabIndex = 2;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            // 
            // GAPpostprintDialog
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.OkButton;
            this.ClientSize = new System.Drawing.Size(407, 130);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.DoNotShowAgainCB);
            this.Controls.Add(this.MessageLBL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GAPpostprintDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Global Advantage";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label MessageLBL;
        private System.Windows.Forms.CheckBox DoNotShowAgainCB;
        private System.Windows.Forms.Button OkButton;
    }
}
