namespace Quatalix.Galaxy
{
    partial class ElsChangePassPhraseForm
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
            this.MessageLBL = new System.Windows.Forms.Label();
            this.CurrentPassPhraseLBL = new System.Windows.Forms.Label();
            this.CurrentPassPhraseTB = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.NewPassPhraseTB = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ConfirmPassPhraseTB = new System.Windows.Forms.TextBox();
            this.OkButton = new System.Windows.Forms.Button();
            this.CanclButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // MessageLBL
            // 
            this.MessageLBL.Location = new System.Drawing.Point(12, 12);
            this.MessageLBL.Name = "MessageLBL";
            this.MessageLBL.Size = new System.Drawing.Size(338, 30);
            this.MessageLBL.TabIndex = 1;
            // 
            // CurrentPassPhraseLBL
            // 
            this.CurrentPassPhraseLBL.AutoSize = true;
            this.CurrentPassPhraseLBL.Location = new System.Drawing.Point(12, 51);
            this.CurrentPassPhraseLBL.Name = "CurrentPassPhraseLBL";
            this.CurrentPassPhraseLBL.Size = new System.Drawing.Size(114, 13);
            this.CurrentPassPhraseLBL.TabIndex = 2;
            this.CurrentPassPhraseLBL.Text = "Current Pass Phrase:";
            // 
            // CurrentPassPhraseTB
            // 
            this.CurrentPassPhraseTB.Location = new System.Drawing.Point(150, 48);
            this.CurrentPassPhraseTB.Name = "CurrentPassPhraseTB";
            this.CurrentPassPhraseTB.Size = new System.Drawing.Size(200, 20);
            this.CurrentPassPhraseTB.TabIndex = 3;
            this.CurrentPassPhraseTB.UseSystemPasswordChar = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "New Pass Phrase:";
            // 
            // NewPassPhraseTB
            // 
            this.NewPassPhraseTB.Location = new System.Drawing.Point(150, 76);
            this.NewPassPhraseTB.Name = "NewPassPhraseTB";
            this.NewPassPhraseTB.Size = new System.Drawing.Size(200, 20);
            this.NewPassPhraseTB.TabIndex = 5;
            this.NewPassPhraseTB.UseSystemPasswordChar = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 107);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(138, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Confirm new Pass Phrase:";
            // 
            // ConfirmPassPhraseTB
            // 
            this.ConfirmPassPhraseTB.Location = new System.Drawing.Point(150, 104);
            this.ConfirmPassPhraseTB.Name = "ConfirmPassPhraseTB";
            this.ConfirmPassPhraseTB.Size = new System.Drawing.Size(200, 20);
            this.ConfirmPassPhraseTB.TabIndex = 7;
            this.ConfirmPassPhraseTB.UseSystemPasswordChar = true;
            // 
            // OkButton
            // 
            this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OkButton.Location = new System.Drawing.Point(192, 142);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(77, 24);
            this.OkButton.TabIndex = 8;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CanclButton
            // 
            this.CanclButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CanclButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CanclButton.Location = new System.Drawing.Point(273, 142);
            this.CanclButton.Name = "CanclButton";
            this.CanclButton.Size = new System.Drawing.Size(77, 24);
            this.CanclButton.TabIndex = 9;
            this.CanclButton.Text = "Cancel";
            this.CanclButton.UseVisualStyleBackColor = true;
            // 
            // ElsChangePassPhraseForm
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CanclButton;
            this.ClientSize = new System.Drawing.Size(362, 178);
            this.Controls.Add(this.CanclButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.ConfirmPassPhraseTB);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.NewPassPhraseTB);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.CurrentPassPhraseTB);
            this.Controls.Add(this.CurrentPassPhraseLBL);
            this.Controls.Add(this.MessageLBL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ElsChangePassPhraseForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Change Pass Phrase";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label MessageLBL;
        private System.Windows.Forms.Label CurrentPassPhraseLBL;
        private System.Windows.Forms.TextBox CurrentPassPhraseTB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox NewPassPhraseTB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox ConfirmPassPhraseTB;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CanclButton;
    }
}
