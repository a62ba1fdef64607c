namespace Quatalix.Galaxy
{
    partial class SpecialContentsForm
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
            this.RadioactiveRB = new System.Windows.Forms.RadioButton();
            this.CorrosiveRB = new System.Windows.Forms.RadioButton();
            this.ToxicRB = new System.Windows.Forms.RadioButton();
            this.LithiumRB = new System.Windows.Forms.RadioButton();
            this.OtherRB = new System.Windows.Forms.RadioButton();
            this.OkButton = new System.Windows.Forms.Button();
            this.CanclButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // RadioactiveRB
            // 
            this.RadioactiveRB.AutoSize = true;
            this.RadioactiveRB.Location = new System.Drawing.Point(12, 12);
            this.RadioactiveRB.Name = "RadioactiveRB";
            this.RadioactiveRB.Size = new System.Drawing.Size(146, 17);
            this.RadioactiveRB.TabIndex = 0;
            this.RadioactiveRB.Text = "Radioactive materials";
            this.RadioactiveRB.UseVisualStyleBackColor = true;
            // 
            // CorrosiveRB
            // 
            this.CorrosiveRB.AutoSize = true;
            this.CorrosiveRB.Location = new System.Drawing.Point(12, 35);
            this.CorrosiveRB.Name = "CorrosiveRB";
            this.CorrosiveRB.Size = new System.Drawing.Size(134, 17);
            this.CorrosiveRB.TabIndex = 1;
            this.CorrosiveRB.Text = "Corrosive materials";
            this.CorrosiveRB.UseVisualStyleBackColor = true;
            // 
            // ToxicRB
            // 
            this.ToxicRB.AutoSize = true;
            this.ToxicRB.Location = new System.Drawing.Point(12, 58);
            this.ToxicRB.Name = "ToxicRB";
            this.ToxicRB.Size = new System.Drawing.Size(200, 17);
            this.ToxicRB.TabIndex = 2;
            this.ToxicRB.Text = "Toxic or infectious substances";
            this.ToxicRB.UseVisualStyleBackColor = true;
            // 
            // LithiumRB
            // 
            this.LithiumRB.AutoSize = true;
            this.LithiumRB.Location = new System.Drawing.Point(12, 81);
            this.LithiumRB.Name = "LithiumRB";
            this.LithiumRB.Size = new System.Drawing.Size(122, 17);
            this.LithiumRB.TabIndex = 3;
            this.LithiumRB.Text = "Lithium batteries";
            this.LithiumRB.UseVisualStyleBackColor = true;
            // 
            // OtherRB
            // 
            this.OtherRB.AutoSize = true;
            this.OtherRB.Location = new System.Drawing.Point(12, 104);
            this.OtherRB.Name = "OtherRB";
            this.OtherRB.Size = new System.Drawing.Size(146, 17);
            this.OtherRB.TabIndex = 4;
            this.OtherRB.Text = "Other dangerous goods";
            this.OtherRB.UseVisualStyleBackColor = true;
            // 
            // OkButton
            // 
            this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkButton.Location = new System.Drawing.Point(112, 140);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 5;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CanclButton
            // 
            this.CanclButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CanclButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CanclButton.Location = new System.Drawing.Point(193, 140);
            this.CanclButton.Name = "CanclButton";
            this.CanclButton.Size = new System.Drawing.Size(75, 23);
            this.CanclButton.TabIndex = 6;
            this.CanclButton.Text = "Cancel";
            this.CanclButton.UseVisualStyleBackColor = true;
            // 
            // SpecialContentsForm
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CanclButton;
            this.ClientSize = new System.Drawing.Size(280, 175);
            this.Controls.Add(this.CanclButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.OtherRB);
            this.Controls.Add(this.LithiumRB);
            this.Controls.Add(this.ToxicRB);
            this.Controls.Add(this.CorrosiveRB);
            this.Controls.Add(this.RadioactiveRB);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SpecialContentsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Special Contents";
            this.Load += new System.EventHandler(this.SpecialContentsForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton RadioactiveRB;
        private System.Windows.Forms.RadioButton CorrosiveRB;
        private System.Windows.Forms.RadioButton ToxicRB;
        private System.Windows.Forms.RadioButton LithiumRB;
        private System.Windows.Forms.RadioButton OtherRB;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CanclButton;
    }
}
