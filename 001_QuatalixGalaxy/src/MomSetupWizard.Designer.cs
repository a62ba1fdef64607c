namespace Quatalix.Galaxy
{
    partial class MomSetupWizard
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
            this.DsnCB = new System.Windows.Forms.ComboBox();
            this.NewVersionRB = new System.Windows.Forms.RadioButton();
            this.OldVersionRB = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.UsernameTB = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.PasswordTB = new System.Windows.Forms.TextBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.CanclButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 13);
            this.label1.Text = "ODBC data source:";
            // 
            // DsnCB
            // 
            this.DsnCB.FormattingEnabled = true;
            this.DsnCB.Location = new System.Drawing.Point(130, 12);
            this.DsnCB.Name = "DsnCB";
            this.DsnCB.Size = new System.Drawing.Size(258, 21);
            this.DsnCB.TabIndex = 0;
            // 
            // NewVersionRB
            // 
            this.NewVersionRB.AutoSize = true;
            this.NewVersionRB.Location = new System.Drawing.Point(130, 42);
            this.NewVersionRB.Name = "NewVersionRB";
            this.NewVersionRB.Size = new System.Drawing.Size(200, 17);
            this.NewVersionRB.TabIndex = 1;
            this.NewVersionRB.TabStop = true;
            this.NewVersionRB.Text = "Orders are keyed by \"order\" (newer)";
            this.NewVersionRB.UseVisualStyleBackColor = true;
            // 
            // OldVersionRB
            // 
            this.OldVersionRB.AutoSize = true;
            this.OldVersionRB.Location = new System.Drawing.Point(130, 65);
            this.OldVersionRB.Name = "OldVersionRB";
            this.OldVersionRB.Size = new System.Drawing.Size(200, 17);
            this.OldVersionRB.TabIndex = 2;
            this.OldVersionRB.Text = "Orders are keyed by \"orderno\" (older)";
            this.OldVersionRB.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 97);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 13);
            this.label2.Text = "User name:";
            // 
            // UsernameTB
            // 
            this.UsernameTB.Location = new System.Drawing.Point(130, 94);
            this.UsernameTB.Name = "UsernameTB";
            this.UsernameTB.Size = new System.Drawing.Size(258, 20);
            this.UsernameTB.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 123);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.Text = "Password:";
            // 
            // PasswordTB
            // 
            this.PasswordTB.Location = new System.Drawing.Point(130, 120);
            this.PasswordTB.Name = "PasswordTB";
            this.PasswordTB.Size = new System.Drawing.Size(258, 20);
            this.PasswordTB.TabIndex = 4;
            this.PasswordTB.UseSystemPasswordChar = true;
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(232, 165);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 5;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CanclButton
            // 
            this.CanclButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CanclButton.Location = new System.Drawing.Point(313, 165);
            this.CanclButton.Name = "CanclButton";
            this.CanclButton.Size = new System.Drawing.Size(75, 23);
            this.CanclButton.TabIndex = 6;
            this.CanclButton.Text = "Cancel";
            this.CanclButton.UseVisualStyleBackColor = true;
            // 
            // MomSetupWizard
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CanclButton;
            this.ClientSize = new System.Drawing.Size(400, 200);
            this.Controls.Add(this.CanclButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.PasswordTB);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.UsernameTB);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.OldVersionRB);
            this.Controls.Add(this.NewVersionRB);
            this.Controls.Add(this.DsnCB);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MomSetupWizard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Mail Order Manager Setup";
            this.Load += new System.EventHandler(this.MomSetupWizard_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox DsnCB;
        private System.Windows.Forms.RadioButton NewVersionRB;
        private System.Windows.Forms.RadioButton OldVersionRB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox UsernameTB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox PasswordTB;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CanclButton;
    }
}
