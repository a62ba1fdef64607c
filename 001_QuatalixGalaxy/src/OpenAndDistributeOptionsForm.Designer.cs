namespace Quatalix.Galaxy
{
    partial class OpenAndDistributeOptionsForm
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
            this.ContainerCB = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.MailClassEnclosedCB = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.MailpieceEnclosedCB = new System.Windows.Forms.ComboBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.CanclButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Container:";
            // 
            // ContainerCB
            // 
            this.ContainerCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ContainerCB.FormattingEnabled = true;
            this.ContainerCB.Location = new System.Drawing.Point(130, 12);
            this.ContainerCB.Name = "ContainerCB";
            this.ContainerCB.Size = new System.Drawing.Size(250, 21);
            this.ContainerCB.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Mail class enclosed:";
            // 
            // MailClassEnclosedCB
            // 
            this.MailClassEnclosedCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MailClassEnclosedCB.FormattingEnabled = true;
            this.MailClassEnclosedCB.Location = new System.Drawing.Point(130, 39);
            this.MailClassEnclosedCB.Name = "MailClassEnclosedCB";
            this.MailClassEnclosedCB.Size = new System.Drawing.Size(250, 21);
            this.MailClassEnclosedCB.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(106, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Mailpiece enclosed:";
            // 
            // MailpieceEnclosedCB
            // 
            this.MailpieceEnclosedCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MailpieceEnclosedCB.FormattingEnabled = true;
            this.MailpieceEnclosedCB.Location = new System.Drawing.Point(130, 66);
            this.MailpieceEnclosedCB.Name = "MailpieceEnclosedCB";
            this.MailpieceEnclosedCB.Size = new System.Drawing.Size(250, 21);
            this.MailpieceEnclosedCB.TabIndex = 5;
            // 
            // OkButton
            // 
            this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkButton.Location = new System.Drawing.Point(224, 104);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 6;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CanclButton
            // 
            this.CanclButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CanclButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CanclButton.Location = new System.Drawing.Point(305, 104);
            this.CanclButton.Name = "CanclButton";
            this.CanclButton.Size = new System.Drawing.Size(75, 23);
            this.CanclButton.TabIndex = 7;
            this.CanclButton.Text = "Cancel";
            this.CanclButton.UseVisualStyleBackColor = true;
            // 
            // OpenAndDistributeOptionsForm
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CanclButton;
            this.ClientSize = new System.Drawing.Size(392, 139);
            this.Controls.Add(this.CanclButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.MailpieceEnclosedCB);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.MailClassEnclosedCB);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ContainerCB);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OpenAndDistributeOptionsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Open and Distribute Options";
            this.Load += new System.EventHandler(this.OpenAndDistributeOptionsForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox ContainerCB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox MailClassEnclosedCB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox MailpieceEnclosedCB;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CanclButton;
    }
}
