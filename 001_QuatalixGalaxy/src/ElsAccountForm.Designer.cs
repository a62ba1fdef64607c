namespace Quatalix.Galaxy
{
    partial class ElsAccountForm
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
            this.EnvironmentCB = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.AccountNumberTB = new System.Windows.Forms.TextBox();
            this.PassPhraseLoginRB = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.PassPhraseTB = new System.Windows.Forms.TextBox();
            this.EmailLoginRB = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.UserLoginEmailTB = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.UserLoginPasswordTB = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ZipCodeTB = new System.Windows.Forms.TextBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.CanclButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Server:";
            // 
            // EnvironmentCB
            // 
            this.EnvironmentCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EnvironmentCB.FormattingEnabled = true;
            this.EnvironmentCB.Location = new System.Drawing.Point(130, 12);
            this.EnvironmentCB.Name = "EnvironmentCB";
            this.EnvironmentCB.Size = new System.Drawing.Size(220, 21);
            this.EnvironmentCB.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Account number:";
            // 
            // AccountNumberTB
            // 
            this.AccountNumberTB.Location = new System.Drawing.Point(130, 42);
            this.AccountNumberTB.Name = "AccountNumberTB";
            this.AccountNumberTB.Size = new System.Drawing.Size(220, 20);
            this.AccountNumberTB.TabIndex = 3;
            // 
            // PassPhraseLoginRB
            // 
            this.PassPhraseLoginRB.AutoSize = true;
            this.PassPhraseLoginRB.Location = new System.Drawing.Point(12, 74);
            this.PassPhraseLoginRB.Name = "PassPhraseLoginRB";
            this.PassPhraseLoginRB.Size = new System.Drawing.Size(158, 17);
            this.PassPhraseLoginRB.TabIndex = 4;
            this.PassPhraseLoginRB.TabStop = true;
            this.PassPhraseLoginRB.Text = "Log in with the Pass Phrase";
            this.PassPhraseLoginRB.UseVisualStyleBackColor = true;
            this.PassPhraseLoginRB.CheckedChanged += new System.EventHandler(this.LoginRB_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 101);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Pass Phrase:";
            // 
            // PassPhraseTB
            // 
            this.PassPhraseTB.Location = new System.Drawing.Point(130, 98);
            this.PassPhraseTB.Name = "PassPhraseTB";
            this.PassPhraseTB.Size = new System.Drawing.Size(220, 20);
            this.PassPhraseTB.TabIndex = 6;
            this.PassPhraseTB.UseSystemPasswordChar = true;
            // 
            // EmailLoginRB
            // 
            this.EmailLoginRB.AutoSize = true;
            this.EmailLoginRB.Location = new System.Drawing.Point(12, 129);
            this.EmailLoginRB.Name = "EmailLoginRB";
            this.EmailLoginRB.Size = new System.Drawing.Size(196, 17);
            this.EmailLoginRB.TabIndex = 7;
            this.EmailLoginRB.TabStop = true;
            this.EmailLoginRB.Text = "Log in with user name and password";
            this.EmailLoginRB.UseVisualStyleBackColor = true;
            this.EmailLoginRB.CheckedChanged += new System.EventHandler(this.LoginRB_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(30, 156);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "User name (email):";
            // 
            // UserLoginEmailTB
            // 
            this.UserLoginEmailTB.Location = new System.Drawing.Point(130, 153);
            this.UserLoginEmailTB.Name = "UserLoginEmailTB";
            this.UserLoginEmailTB.Size = new System.Drawing.Size(220, 20);
            this.UserLoginEmailTB.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(30, 182);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Password:";
            // 
            // UserLoginPasswordTB
            // 
            this.UserLoginPasswordTB.Location = new System.Drawing.Point(130, 179);
            this.UserLoginPasswordTB.Name = "UserLoginPasswordTB";
            this.UserLoginPasswordTB.Size = new System.Drawing.Size(220, 20);
            this.UserLoginPasswordTB.TabIndex = 11;
            this.UserLoginPasswordTB.UseSystemPasswordChar = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 211);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "ZIP code:";
            // 
            // ZipCodeTB
            // 
            this.ZipCodeTB.Location = new System.Drawing.Point(130, 208);
            this.ZipCodeTB.MaxLength = 10;
            this.ZipCodeTB.Name = "ZipCodeTB";
            this.ZipCodeTB.Size = new System.Drawing.Size(80, 20);
            this.ZipCodeTB.TabIndex = 15;
            // 
            // OkButton
            // 
            this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkButton.Location = new System.Drawing.Point(192, 246);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(77, 24);
            this.OkButton.TabIndex = 12;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CanclButton
            // 
            this.CanclButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CanclButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CanclButton.Location = new System.Drawing.Point(273, 246);
            this.CanclButton.Name = "CanclButton";
            this.CanclButton.Size = new System.Drawing.Size(77, 24);
            this.CanclButton.TabIndex = 13;
            this.CanclButton.Text = "Cancel";
            this.CanclButton.UseVisualStyleBackColor = true;
            // 
            // ElsAccountForm
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CanclButton;
            this.ClientSize = new System.Drawing.Size(362, 282);
            this.Controls.Add(this.CanclButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.ZipCodeTB);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.UserLoginPasswordTB);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.UserLoginEmailTB);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.EmailLoginRB);
            this.Controls.Add(this.PassPhraseTB);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.PassPhraseLoginRB);
            this.Controls.Add(this.AccountNumberTB);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.EnvironmentCB);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ElsAccountForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Account";
            this.Load += new System.EventHandler(this.ElsAccountForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ElsAccountForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox EnvironmentCB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox AccountNumberTB;
        private System.Windows.Forms.RadioButton PassPhraseLoginRB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox PassPhraseTB;
        private System.Windows.Forms.RadioButton EmailLoginRB;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox UserLoginEmailTB;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox UserLoginPasswordTB;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox ZipCodeTB;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CanclButton;
    }
}
