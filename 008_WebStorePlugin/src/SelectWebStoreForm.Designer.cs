namespace WebStorePlugin
{
    partial class SelectWebStoreForm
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.StoresCB = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.OkButton = new System.Windows.Forms.Button();
            this.CanclButton = new System.Windows.Forms.Button();
            this.WebStoreManagerButton = new System.Windows.Forms.Button();
            this.AddNewButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // StoresCB
            // 
            this.StoresCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StoresCB.FormattingEnabled = true;
            this.StoresCB.Location = new System.Drawing.Point(62, 68);
            this.StoresCB.Name = "StoresCB";
            this.StoresCB.Size = new System.Drawing.Size(234, 21);
            this.StoresCB.TabIndex = 0;
            this.StoresCB.SelectedIndexChanged += new System.EventHandler(this.StoresCB_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(32, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(264, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Select or add a new web store to complete your setup.";
            // 
            // OkButton
            // 
            this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(201, 172);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(77, 24);
            this.OkButton.TabIndex = 6;
            this.OkButton.Text = "OK";
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CanclButton
            // 
            this.CanclButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CanclButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CanclButton.Location = new System.Drawing.Point(284, 172);
            this.CanclButton.Name = "CanclButton";
            this.CanclButton.Size = new System.Drawing.Size(77, 24);
            this.CanclButton.TabIndex = 8;
            this.CanclButton.Text = "Cancel";
            // 
            // WebStoreManagerButton
            // 
            this.WebStoreManagerButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.WebStoreManagerButton.Location = new System.Drawing.Point(12, 172);
            this.WebStoreManagerButton.Name = "WebStoreManagerButton";
            this.WebStoreManagerButton.Size = new System.Drawing.Size(126, 24);
            this.WebStoreManagerButton.TabIndex = 4;
            this.WebStoreManagerButton.Text = "Web Store Manager...";
            this.WebStoreManagerButton.UseVisualStyleBackColor = true;
            this.WebStoreManagerButton.Click += new System.EventHandler(this.WebStoreManagerButton_Click);
            // 
            // AddNewButton
            // 
            this.AddNewButton.Location = new System.Drawing.Point(221, 95);
            this.AddNewButton.Name = "AddNewButton";
            this.AddNewButton.Size = new System.Drawing.Size(75, 23);
            this.AddNewButton.TabIndex = 2;
            this.AddNewButton.Text = "Add New...";
            this.AddNewButton.UseVisualStyleBackColor = true;
            this.AddNewButton.Click += new System.EventHandler(this.WebStoreManagerButton_Click);
            // 
            // SelectWebStoreForm
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CanclButton;
            this.ClientSize = new System.Drawing.Size(373, 208);
            this.Controls.Add(this.AddNewButton);
            this.Controls.Add(this.WebStoreManagerButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.CanclButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.StoresCB);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectWebStoreForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Web Store";
            this.Load += new System.EventHandler(this.SelectWebStoreForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox StoresCB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CanclButton;
        private System.Windows.Forms.Button WebStoreManagerButton;
        private System.Windows.Forms.Button AddNewButton;
    }
}
