namespace Quatalix.Galaxy
{
    partial class PassPhraseInputForm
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
            this.PassPhraseLBL = new System.Windows.Forms.Label();
            this.PassPhraseTB = new System.Windows.Forms.TextBox();
            this.UserLoginEmailLBL = new System.Windows.Forms.Label();
            this.UserLoginEmailTB = new System.Windows.Forms.TextBox();
            this.UserLoginPasswordLBL = new System.Windows.Forms.Label();
            this.UserLoginPasswordTB = new System.Windows.Forms.TextBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.CanclButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // PromptLBL
            // 
            this.PromptLBL.Location = new System.Drawing.Point(12, 12);
            this.PromptLBL.Name = "PromptLBL";
            this.PromptLBL.Size = new System.Drawing.Size(338, 42);
            this.PromptLBL.TabIndex = 0;
            // 
            // PassPhraseLBL
            // 
            this.PassPhraseLBL.AutoSize = true;
            this.PassPhraseLBL.Location = new System.Drawing.Point(12, 66);
            this.PassPhraseLBL.Name = "PassPhraseLBL";
            this.PassPhraseLBL.Size = new System.Drawing.Size(66, 13);
            this.PassPhraseLBL.TabIndex = 1;
            this.PassPhraseLBL.Text = "Pass Phrase:";
            // 
            // PassPhraseTB
            // 
            this.PassPhraseTB.Location = new System.Drawing.Point(140, 63);
            this.PassPhraseTB.Name = "PassPhraseTB";
            this.PassPhraseTB.Size = new System.Drawing.Size(210, 20);
            this.PassPhraseTB.TabIndex = 2;
            this.PassPhraseTB.UseSystemPasswordChar = true;
            // 
            // UserLoginEmailLBL
            // 
            this.UserLoginEmailLBL.AutoSize = true;
            this.UserLoginEmailLBL.Location = new System.Drawing.Point(12, 66);
            this.UserLoginEmailLBL.Name = "UserLoginEmailLBL";
            this.UserLoginEmailLBL.Size = new System.Drawing.Size(102, 13);
            this.UserLoginEmailLBL.TabIndex = 3;
            this.UserLoginEmailLBL.Text = "User name (email):";
            // 
            // UserLoginEmailTB
            // 
            this.UserLoginEmailTB.Location = new System.Drawing.Point(140, 63);
            this.UserLoginEmailTB.Name = "UserLoginEmailTB";
            this.UserLoginEmailTB.Size = new System.Drawing.Size(210, 20);
            this.UserLoginEmailTB.TabIndex = 4;
            // 
            // UserLoginPasswordLBL
            // 
            this.UserLoginPasswordLBL.AutoSize = true;
            this.UserLoginPasswordLBL.Location = new System.Drawing.Point(12, 94);
            this.UserLoginPasswordLBL.Name = "UserLoginPasswordLBL";
            this.UserLoginPasswordLBL.Size = new System.Drawing.Size(48, 13);
            this.UserLoginPasswordLBL.TabIndex = 5;
            this.UserLoginPasswordLBL.Text = "Password:";
            // 
            // UserLoginPasswordTB
            // 
            this.UserLoginPasswordTB.Location = new System.Drawing.Point(140, 91);
            this.UserLoginPasswordTB.Name = "UserLoginPasswordTB";
            this.UserLoginPasswordTB.Size = new System.Drawing.Size(210, 20);
            this.UserLoginPasswordTB.TabIndex = 6;
            this.UserLoginPasswordTB.UseSystemPasswordChar = true;
            // 
            // OkButton
            // 
            this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkButton.Location = new System.Drawing.Point(192, 130);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(77, 24);
            this.OkButton.TabIndex = 7;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CanclButton
            // 
            this.CanclButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CanclButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CanclButton.Location = new System.Drawing.Point(273, 130);
            this.CanclButton.Name = "CanclButton";
            this.CanclButton.Size = new System.Drawing.Size(77, 24);
            this.CanclButton.TabIndex = 8;
            this.CanclButton.Text = "Cancel";
            this.CanclButton.UseVisualStyleBackColor = true;
            // 
            // PassPhraseInputForm
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CanclButton;
            this.ClientSize = new System.Drawing.Size(362, 166);
            this.Controls.Add(this.CanclButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.UserLoginPasswordTB);
            this.Controls.Add(this.UserLoginPasswordLBL);
            this.Controls.Add(this.UserLoginEmailTB);
            this.Controls.Add(this.UserLoginEmailLBL);
            this.Controls.Add(this.PassPhraseTB);
            this.Controls.Add(this.PassPhraseLBL);
            this.Controls.Add(this.PromptLBL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PassPhraseInputForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Account";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label PromptLBL;
        private System.Windows.Forms.Label PassPhraseLBL;
        public System.Windows.Forms.TextBox PassPhraseTB;
        private System.Windows.Forms.Label UserLoginEmailLBL;
        public System.Windows.Forms.TextBox UserLoginEmailTB;
        private System.Windows.Forms.Label UserLoginPasswordLBL;
        public System.Windows.Forms.TextBox UserLoginPasswordTB;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CanclButton;
    }
}
