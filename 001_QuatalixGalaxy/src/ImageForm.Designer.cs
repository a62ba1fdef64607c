namespace Quatalix.Galaxy
{
    partial class ImageForm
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
            this.ImagePB = new System.Windows.Forms.PictureBox();
            this.LearnMoreLL = new System.Windows.Forms.LinkLabel();
            this.DoNotRemindCB = new System.Windows.Forms.CheckBox();
            this.OkButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ImagePB)).BeginInit();
            this.SuspendLayout();
            // 
            // ImagePB
            // 
            this.ImagePB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ImagePB.Location = new System.Drawing.Point(12, 12);
            this.ImagePB.Name = "ImagePB";
            this.ImagePB.Size = new System.Drawing.Size(560, 400);
            this.ImagePB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ImagePB.TabIndex = 0;
            this.ImagePB.TabStop = false;
            // 
            // LearnMoreLL
            // 
            this.LearnMoreLL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LearnMoreLL.AutoSize = true;
            this.LearnMoreLL.Location = new System.Drawing.Point(12, 424);
            this.LearnMoreLL.Name = "LearnMoreLL";
            this.LearnMoreLL.Size = new System.Drawing.Size(62, 13);
            this.LearnMoreLL.TabIndex = 1;
            this.LearnMoreLL.TabStop = true;
            this.LearnMoreLL.Text = "Learn more...";
            this.LearnMoreLL.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LearnMoreLL_LinkClicked);
            // 
            // DoNotRemindCB
            // 
            this.DoNotRemindCB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.DoNotRemindCB.AutoSize = true;
            this.DoNotRemindCB.Location = new System.Drawing.Point(120, 423);
            this.DoNotRemindCB.Name = "DoNotRemindCB";
            this.DoNotRemindCB.Size = new System.Drawing.Size(156, 17);
            this.DoNotRemindCB.TabIndex = 2;
            this.DoNotRemindCB.Text = "Do not remind me again";
            this.DoNotRemindCB.UseVisualStyleBackColor = true;
            // 
            // OkButton
            // 
            this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(495, 420);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(77, 24);
            this.OkButton.TabIndex = 3;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            // 
            // ImageForm
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.OkButton;
            this.ClientSize = new System.Drawing.Size(584, 456);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.DoNotRemindCB);
            this.Controls.Add(this.LearnMoreLL);
            this.Controls.Add(this.ImagePB);
            this.Name = "ImageForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Image";
            ((System.ComponentModel.ISupportInitialize)(this.ImagePB)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox ImagePB;
        private System.Windows.Forms.LinkLabel LearnMoreLL;
        private System.Windows.Forms.CheckBox DoNotRemindCB;
        private System.Windows.Forms.Button OkButton;
    }
}
