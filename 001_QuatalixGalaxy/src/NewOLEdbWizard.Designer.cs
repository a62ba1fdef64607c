namespace Quatalix.Galaxy
{
    partial class NewOLEdbWizard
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
            this.OdbcRB = new System.Windows.Forms.RadioButton();
            this.DsnCB = new System.Windows.Forms.ComboBox();
            this.FileRB = new System.Windows.Forms.RadioButton();
            this.FileTB = new System.Windows.Forms.TextBox();
            this.BrowseButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.NameTB = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.UsernameTB = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.PasswordTB = new System.Windows.Forms.TextBox();
            this.SqlAuthenticationCB = new System.Windows.Forms.CheckBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.CanclButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // OdbcRB
            // 
            this.OdbcRB.AutoSize = true;
            this.OdbcRB.Location = new System.Drawing.Point(12, 15);
            this.OdbcRB.Name = "OdbcRB";
            this.OdbcRB.Size = new System.Drawing.Size(117, 17);
            this.OdbcRB.TabIndex = 0;
            this.OdbcRB.TabStop = true;
            this.OdbcRB.Text = "ODBC data source:";
            this.OdbcRB.UseVisualStyleBackColor = true;
            this.OdbcRB.CheckedChanged += new System.EventHandler(this.OdbcRB_CheckedChanged);
            // 
            // DsnCB
            // 
            this.DsnCB.FormattingEnabled = true;
            this.DsnCB.Location = new System.Drawing.Point(150, 12);
            this.DsnCB.Name = "DsnCB";
            this.DsnCB.Size = new System.Drawing.Size(250, 21);
            this.DsnCB.TabIndex = 1;
            // 
            // FileRB
            // 
            this.FileRB.AutoSize = true;
            this.FileRB.Location = new System.Drawing.Point(12, 50);
            this.FileRB.Name = "FileRB";
            this.FileRB.Size = new System.Drawing.Size(128, 17);
            this.FileRB.TabIndex = 2;
            this.FileRB.Text = "Database or text file:";
            this.FileRB.UseVisualStyleBackColor = true;
            // 
            // FileTB
            // 
            this.FileTB.Location = new System.Drawing.Point(150, 47);
            this.FileTB.Name = "FileTB";
            this.FileTB.Size = new System.Drawing.Size(169, 20);
            this.FileTB.TabIndex = 3;
            // 
            // BrowseButton
            // 
            this.BrowseButton.Location = new System.Drawing.Point(325, 45);
            this.BrowseButton.Name = "BrowseButton";
            this.BrowseButton.Size = new System.Drawing.Size(75, 23);
            this.BrowseButton.TabIndex = 4;
            this.BrowseButton.Text = "Browse...";
            this.BrowseButton.UseVisualStyleBackColor = true;
            this.BrowseButton.Click += new System.EventHandler(this.BrowseButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.Text = "Name:";
            // 
            // NameTB
            // 
            this.NameTB.Location = new System.Drawing.Point(150, 77);
            this.NameTB.Name = "NameTB";
            this.NameTB.Size = new System.Drawing.Size(250, 20);
            this.NameTB.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 120);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 13);
            this.label2.Text = "User name:";
            // 
            // UsernameTB
            // 
            this.UsernameTB.Location = new System.Drawing.Point(150, 117);
            this.UsernameTB.Name = "UsernameTB";
            this.UsernameTB.Size = new System.Drawing.Size(250, 20);
            this.UsernameTB.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 146);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.Text = "Password:";
            // 
            // PasswordTB
            // 
            this.PasswordTB.Location = new System.Drawing.Point(150, 143);
            this.PasswordTB.Name = "PasswordTB";
            this.PasswordTB.Size = new System.Drawing.Size(250, 20);
            this.PasswordTB.TabIndex = 7;
            this.PasswordTB.UseSystemPasswordChar = true;
            // 
            // SqlAuthenticationCB
            // 
            this.SqlAuthenticationCB.AutoSize = true;
            this.SqlAuthenticationCB.Location = new System.Drawing.Point(150, 172);
            this.SqlAuthenticationCB.Name = "SqlAuthenticationCB";
            this.SqlAuthenticationCB.Size = new System.Drawing.Size(168, 17);
            this.SqlAuthenticationCB.TabIndex = 8;
            this.SqlAuthenticationCB.Text = "Use SQL Server authentication";
            this.SqlAuthenticationCB.UseVisualStyleBackColor = true;
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(244, 220);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 9;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CanclButton
            // 
            this.CanclButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CanclButton.Location = new System.Drawing.Point(325, 220);
            this.CanclButton.Name = "CanclButton";
            this.CanclButton.Size = new System.Drawing.Size(75, 23);
            this.CanclButton.TabIndex = 10;
            this.CanclButton.Text = "Cancel";
            this.CanclButton.UseVisualStyleBackColor = true;
            // 
            // NewOLEdbWizard
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CanclButton;
            this.ClientSize = new System.Drawing.Size(420, 260);
            this.Controls.Add(this.CanclButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.SqlAuthenticationCB);
            this.Controls.Add(this.PasswordTB);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.UsernameTB);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.NameTB);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BrowseButton);
            this.Controls.Add(this.FileTB);
            this.Controls.Add(this.FileRB);
            this.Controls.Add(this.DsnCB);
            this.Controls.Add(this.OdbcRB);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewOLEdbWizard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Data Source";
            this.Load += new System.EventHandler(this.NewOLEdbWizard_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton OdbcRB;
        private System.Windows.Forms.ComboBox DsnCB;
        private System.Windows.Forms.RadioButton FileRB;
        private System.Windows.Forms.TextBox FileTB;
        private System.Windows.Forms.Button BrowseButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox NameTB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox UsernameTB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox PasswordTB;
        private System.Windows.Forms.CheckBox SqlAuthenticationCB;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CanclButton;
    }
}
