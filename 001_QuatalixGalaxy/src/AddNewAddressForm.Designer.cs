namespace Quatalix.Galaxy
{
    partial class AddNewAddressForm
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
            this.FirstNameTB = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.LastNameTB = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.CompanyTB = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.Address1TB = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.Address2TB = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.Address3TB = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.Address4TB = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.CityTB = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.StateTB = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.ZipCodeTB = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.CountryTB = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.PhoneTB = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.EmailTB = new System.Windows.Forms.TextBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.CanclButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.Text = "First name:";
            // 
            // FirstNameTB
            // 
            this.FirstNameTB.Location = new System.Drawing.Point(90, 12);
            this.FirstNameTB.Name = "FirstNameTB";
            this.FirstNameTB.Size = new System.Drawing.Size(258, 20);
            this.FirstNameTB.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 13);
            this.label2.Text = "Last name:";
            // 
            // LastNameTB
            // 
            this.LastNameTB.Location = new System.Drawing.Point(90, 38);
            this.LastNameTB.Name = "LastNameTB";
            this.LastNameTB.Size = new System.Drawing.Size(258, 20);
            this.LastNameTB.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 13);
            this.label3.Text = "Company:";
            // 
            // CompanyTB
            // 
            this.CompanyTB.Location = new System.Drawing.Point(90, 64);
            this.CompanyTB.Name = "CompanyTB";
            this.CompanyTB.Size = new System.Drawing.Size(258, 20);
            this.CompanyTB.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 93);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 13);
            this.label4.Text = "Address 1:";
            // 
            // Address1TB
            // 
            this.Address1TB.Location = new System.Drawing.Point(90, 90);
            this.Address1TB.Name = "Address1TB";
            this.Address1TB.Size = new System.Drawing.Size(258, 20);
            this.Address1TB.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 119);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 13);
            this.label5.Text = "Address 2:";
            // 
            // Address2TB
            // 
            this.Address2TB.Location = new System.Drawing.Point(90, 116);
            this.Address2TB.Name = "Address2TB";
            this.Address2TB.Size = new System.Drawing.Size(258, 20);
            this.Address2TB.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 145);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(64, 13);
            this.label6.Text = "Address 3:";
            // 
            // Address3TB
            // 
            this.Address3TB.Location = new System.Drawing.Point(90, 142);
            this.Address3TB.Name = "Address3TB";
            this.Address3TB.Size = new System.Drawing.Size(258, 20);
            this.Address3TB.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 171);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(64, 13);
            this.label7.Text = "Address 4:";
            // 
            // Address4TB
            // 
            this.Address4TB.Location = new System.Drawing.Point(90, 168);
            this.Address4TB.Name = "Address4TB";
            this.Address4TB.Size = new System.Drawing.Size(258, 20);
            this.Address4TB.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 197);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(34, 13);
            this.label8.Text = "City:";
            // 
            // CityTB
            // 
            this.CityTB.Location = new System.Drawing.Point(90, 194);
            this.CityTB.Name = "CityTB";
            this.CityTB.Size = new System.Drawing.Size(258, 20);
            this.CityTB.TabIndex = 7;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 223);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 13);
            this.label9.Text = "State:";
            // 
            // StateTB
            // 
            this.StateTB.Location = new System.Drawing.Point(90, 220);
            this.StateTB.Name = "StateTB";
            this.StateTB.Size = new System.Drawing.Size(258, 20);
            this.StateTB.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 249);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(58, 13);
            this.label10.Text = "ZIP code:";
            // 
            // ZipCodeTB
            // 
            this.ZipCodeTB.Location = new System.Drawing.Point(90, 246);
            this.ZipCodeTB.Name = "ZipCodeTB";
            this.ZipCodeTB.Size = new System.Drawing.Size(258, 20);
            this.ZipCodeTB.TabIndex = 9;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 275);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(52, 13);
            this.label11.Text = "Country:";
            // 
            // CountryTB
            // 
            this.CountryTB.Location = new System.Drawing.Point(90, 272);
            this.CountryTB.Name = "CountryTB";
            this.CountryTB.Size = new System.Drawing.Size(258, 20);
            this.CountryTB.TabIndex = 10;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 301);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(40, 13);
            this.label12.Text = "Phone:";
            // 
            // PhoneTB
            // 
            this.PhoneTB.Location = new System.Drawing.Point(90, 298);
            this.PhoneTB.Name = "PhoneTB";
            this.PhoneTB.Size = new System.Drawing.Size(258, 20);
            this.PhoneTB.TabIndex = 11;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 327);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(40, 13);
            this.label13.Text = "Email:";
            // 
            // EmailTB
            // 
            this.EmailTB.Location = new System.Drawing.Point(90, 324);
            this.EmailTB.Name = "EmailTB";
            this.EmailTB.Size = new System.Drawing.Size(258, 20);
            this.EmailTB.TabIndex = 12;
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(192, 365);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 13;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CanclButton
            // 
            this.CanclButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CanclButton.Location = new System.Drawing.Point(273, 365);
            this.CanclButton.Name = "CanclButton";
            this.CanclButton.Size = new System.Drawing.Size(75, 23);
            this.CanclButton.TabIndex = 14;
            this.CanclButton.Text = "Cancel";
            this.CanclButton.UseVisualStyleBackColor = true;
            // 
            // AddNewAddressForm
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CanclButton;
            this.ClientSize = new System.Drawing.Size(360, 400);
            this.Controls.Add(this.CanclButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.EmailTB);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.PhoneTB);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.CountryTB);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.ZipCodeTB);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.StateTB);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.CityTB);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.Address4TB);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.Address3TB);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.Address2TB);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.Address1TB);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.CompanyTB);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.LastNameTB);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.FirstNameTB);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddNewAddressForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Address";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox FirstNameTB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox LastNameTB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox CompanyTB;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox Address1TB;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox Address2TB;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox Address3TB;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox Address4TB;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox CityTB;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox StateTB;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox ZipCodeTB;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox CountryTB;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox PhoneTB;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox EmailTB;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CanclButton;
    }
}
