namespace Quatalix.Galaxy
{
    partial class NewBatchPrintFeaturesForm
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
            this.MessageLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.PluginCB = new System.Windows.Forms.ComboBox();
            this.DoNotRemindCB = new System.Windows.Forms.CheckBox();
            this.SetUpButton = new System.Windows.Forms.Button();
            this.NotNowButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // MessageLabel
            // 
            this.MessageLabel.Location = new System.Drawing.Point(12, 12);
            this.MessageLabel.Name = "MessageLabel";
            this.MessageLabel.Size = new System.Drawing.Size(376, 45);
            this.MessageLabel.TabIndex = 0;
            this.MessageLabel.Text = "Batch Print can retrieve orders directly from your web stores and other order sources through plug-ins. Choose an order source and click Set Up to connect it.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Order source:";
            // 
            // PluginCB
            // 
            this.PluginCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PluginCB.FormattingEnabled = true;
            this.PluginCB.Location = new System.Drawing.Point(100, 65);
            this.PluginCB.Name = "PluginCB";
            this.PluginCB.Size = new System.Drawing.Size(288, 21);
            this.PluginCB.TabIndex = 2;
            // 
            // DoNotRemindCB
            // 
            this.DoNotRemindCB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.DoNotRemindCB.AutoSize = true;
            this.DoNotRemindCB.Location = new System.Drawing.Point(12, 106);
            this.DoNotRemindCB.Name = "DoNotRemindCB";
            this.DoNotRemindCB.Size = new System.Drawing.Size(152, 17);
            this.DoNotRemindCB.TabIndex = 3;
            this.DoNotRemindCB.Text = "Do not remind me again";
            this.DoNotRemindCB.UseVisualStyleBackColor = true;
            // 
            // SetUpButton
            // 
            this.SetUpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SetUpButton.Location = new System.Drawing.Point(232, 102);
            this.SetUpButton.Name = "SetUpButton";
            this.SetUpButton.Size = new System.Drawing.Size(75, 23);
            this.SetUpButton.TabIndex = 4;
            this.SetUpButton.Text = "Set Up...";
            this.SetUpButton.UseVisualStyleBackColor = true;
            this.SetUpButton.Click += new System.EventHandler(this.SetUpButton_Click);
            // 
            // NotNowButton
            // 
            this.NotNowButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.NotNowButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.NotNowButton.Location = new System.Drawing.Point(313, 102);
            this.NotNowButton.Name = "NotNowButton";
            this.NotNowButton.Size = new System.Drawing.Size(75, 23);
            this.NotNowButton.TabIndex = 5;
            this.NotNowButton.Text = "Not Now";
            this.NotNowButton.UseVisualStyleBackColor = true;
            // 
            // NewBatchPrintFeaturesForm
            // 
            this.AcceptButton = this.SetUpButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.NotNowButton;
            this.ClientSize = new System.Drawing.Size(400, 137);
            this.Controls.Add(this.NotNowButton);
            this.Controls.Add(this.SetUpButton);
            this.Controls.Add(this.DoNotRemindCB);
            this.Controls.Add(this.PluginCB);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.MessageLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewBatchPrintFeaturesForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Batch Print";
            this.Load += new System.EventHandler(this.NewBatchPrintFeaturesForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label MessageLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox PluginCB;
        private System.Windows.Forms.CheckBox DoNotRemindCB;
        private System.Windows.Forms.Button SetUpButton;
        private System.Windows.Forms.Button NotNowButton;
    }
}
