namespace Quatalix.Galaxy
{
    partial class BatchPrintEditorForm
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
            this.MailClassCB = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.WeightCB = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.LengthTB = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.WidthTB = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.HeightTB = new System.Windows.Forms.TextBox();
            this.LargePackageCB = new System.Windows.Forms.CheckBox();
            this.IrregularParcelCB = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.TrackingCB = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.ValueTB = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.DescriptionTB = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.ReferenceId2TB = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.ReferenceId3TB = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.ReferenceId4TB = new System.Windows.Forms.TextBox();
            this.InsuranceCB = new System.Windows.Forms.CheckBox();
            this.CodCB = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.CodAmountTB = new System.Windows.Forms.TextBox();
            this.HfpuCB = new System.Windows.Forms.CheckBox();
            this.OpenAndDistributeCB = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.ContainerCB = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.MailClassEnclosedCB = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.MailpieceEnclosedCB = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.CustomsFormTypeCB = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.CustomsContentsCB = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.CustomsExplanationTB = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.CustomsQuantityTB = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.CustomsWeightTB = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.CustomsValueTB = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.CustomsDescriptionTB = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.CustomsCountryTB = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.CustomsItemCodeTB = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.RubberStamp1TB = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.RubberStamp2TB = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.RubberStamp3TB = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.RubberStamp4TB = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.RubberStamp5TB = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.RubberStamp6TB = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.RubberStamp7TB = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.RubberStamp8TB = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.RubberStamp9TB = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.RubberStamp10TB = new System.Windows.Forms.TextBox();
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
            this.label1.Text = "Mail class:";
            // 
            // MailClassCB
            // 
            this.MailClassCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MailClassCB.FormattingEnabled = true;
            this.MailClassCB.Location = new System.Drawing.Point(107, 12);
            this.MailClassCB.Name = "MailClassCB";
            this.MailClassCB.Size = new System.Drawing.Size(150, 21);
            this.MailClassCB.TabIndex = 0;
            this.MailClassCB.SelectedIndexChanged += new System.EventHandler(this.MailClassCB_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.Text = "Weight:";
            // 
            // WeightCB
            // 
            this.WeightCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.WeightCB.FormattingEnabled = true;
            this.WeightCB.Location = new System.Drawing.Point(107, 38);
            this.WeightCB.Name = "WeightCB";
            this.WeightCB.Size = new System.Drawing.Size(150, 21);
            this.WeightCB.TabIndex = 1;
            this.WeightCB.Tag = "WeightChange";
            this.WeightCB.SelectedIndexChanged += new System.EventHandler(this.Field_Changed);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 13);
            this.label3.Text = "Length (in):";
            // 
            // LengthTB
            // 
            this.LengthTB.Location = new System.Drawing.Point(107, 64);
            this.LengthTB.Name = "LengthTB";
            this.LengthTB.Size = new System.Drawing.Size(150, 20);
            this.LengthTB.TabIndex = 2;
            this.LengthTB.Tag = "DimensionsChange";
            this.LengthTB.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 93);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 13);
            this.label4.Text = "Width (in):";
            // 
            // WidthTB
            // 
            this.WidthTB.Location = new System.Drawing.Point(107, 90);
            this.WidthTB.Name = "WidthTB";
            this.WidthTB.Size = new System.Drawing.Size(150, 20);
            this.WidthTB.TabIndex = 3;
            this.WidthTB.Tag = "DimensionsChange";
            this.WidthTB.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 119);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 13);
            this.label5.Text = "Height (in):";
            // 
            // HeightTB
            // 
            this.HeightTB.Location = new System.Drawing.Point(107, 116);
            this.HeightTB.Name = "HeightTB";
            this.HeightTB.Size = new System.Drawing.Size(150, 20);
            this.HeightTB.TabIndex = 4;
            this.HeightTB.Tag = "DimensionsChange";
            this.HeightTB.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // LargePackageCB
            // 
            this.LargePackageCB.AutoSize = true;
            this.LargePackageCB.Location = new System.Drawing.Point(107, 144);
            this.LargePackageCB.Name = "LargePackageCB";
            this.LargePackageCB.Size = new System.Drawing.Size(150, 17);
            this.LargePackageCB.TabIndex = 5;
            this.LargePackageCB.Tag = "LargePackageChange";
            this.LargePackageCB.Text = "Large package";
            this.LargePackageCB.UseVisualStyleBackColor = true;
            this.LargePackageCB.CheckedChanged += new System.EventHandler(this.Field_Changed);
            // 
            // IrregularParcelCB
            // 
            this.IrregularParcelCB.AutoSize = true;
            this.IrregularParcelCB.Location = new System.Drawing.Point(107, 170);
            this.IrregularParcelCB.Name = "IrregularParcelCB";
            this.IrregularParcelCB.Size = new System.Drawing.Size(150, 17);
            this.IrregularParcelCB.TabIndex = 6;
            this.IrregularParcelCB.Tag = "IrregularParcelChange";
            this.IrregularParcelCB.Text = "Irregular parcel";
            this.IrregularParcelCB.UseVisualStyleBackColor = true;
            this.IrregularParcelCB.CheckedChanged += new System.EventHandler(this.Field_Changed);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 197);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(58, 13);
            this.label6.Text = "Tracking:";
            // 
            // TrackingCB
            // 
            this.TrackingCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TrackingCB.FormattingEnabled = true;
            this.TrackingCB.Location = new System.Drawing.Point(107, 194);
            this.TrackingCB.Name = "TrackingCB";
            this.TrackingCB.Size = new System.Drawing.Size(150, 21);
            this.TrackingCB.TabIndex = 7;
            this.TrackingCB.Tag = "TrackingChange";
            this.TrackingCB.SelectedIndexChanged += new System.EventHandler(this.Field_Changed);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 223);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(64, 13);
            this.label7.Text = "Value ($):";
            // 
            // ValueTB
            // 
            this.ValueTB.Location = new System.Drawing.Point(107, 220);
            this.ValueTB.Name = "ValueTB";
            this.ValueTB.Size = new System.Drawing.Size(150, 20);
            this.ValueTB.TabIndex = 8;
            this.ValueTB.Tag = "ValueChange";
            this.ValueTB.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 249);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(76, 13);
            this.label8.Text = "Description:";
            // 
            // DescriptionTB
            // 
            this.DescriptionTB.Location = new System.Drawing.Point(107, 246);
            this.DescriptionTB.Name = "DescriptionTB";
            this.DescriptionTB.Size = new System.Drawing.Size(150, 20);
            this.DescriptionTB.TabIndex = 9;
            this.DescriptionTB.Tag = "DescriptionChange";
            this.DescriptionTB.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 275);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(94, 13);
            this.label9.Text = "Reference ID 2:";
            // 
            // ReferenceId2TB
            // 
            this.ReferenceId2TB.Location = new System.Drawing.Point(107, 272);
            this.ReferenceId2TB.Name = "ReferenceId2TB";
            this.ReferenceId2TB.Size = new System.Drawing.Size(150, 20);
            this.ReferenceId2TB.TabIndex = 10;
            this.ReferenceId2TB.Tag = "ReferenceId2Change";
            this.ReferenceId2TB.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 301);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(94, 13);
            this.label10.Text = "Reference ID 3:";
            // 
            // ReferenceId3TB
            // 
            this.ReferenceId3TB.Location = new System.Drawing.Point(107, 298);
            this.ReferenceId3TB.Name = "ReferenceId3TB";
            this.ReferenceId3TB.Size = new System.Drawing.Size(150, 20);
            this.ReferenceId3TB.TabIndex = 11;
            this.ReferenceId3TB.Tag = "ReferenceId3Change";
            this.ReferenceId3TB.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 327);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(94, 13);
            this.label11.Text = "Reference ID 4:";
            // 
            // ReferenceId4TB
            // 
            this.ReferenceId4TB.Location = new System.Drawing.Point(107, 324);
            this.ReferenceId4TB.Name = "ReferenceId4TB";
            this.ReferenceId4TB.Size = new System.Drawing.Size(150, 20);
            this.ReferenceId4TB.TabIndex = 12;
            this.ReferenceId4TB.Tag = "ReferenceId4Change";
            this.ReferenceId4TB.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // InsuranceCB
            // 
            this.InsuranceCB.AutoSize = true;
            this.InsuranceCB.Location = new System.Drawing.Point(107, 352);
            this.InsuranceCB.Name = "InsuranceCB";
            this.InsuranceCB.Size = new System.Drawing.Size(150, 17);
            this.InsuranceCB.TabIndex = 13;
            this.InsuranceCB.Text = "Insurance";
            this.InsuranceCB.UseVisualStyleBackColor = true;
            // 
            // CodCB
            // 
            this.CodCB.AutoSize = true;
            this.CodCB.Location = new System.Drawing.Point(107, 378);
            this.CodCB.Name = "CodCB";
            this.CodCB.Size = new System.Drawing.Size(150, 17);
            this.CodCB.TabIndex = 14;
            this.CodCB.Tag = "CodChange";
            this.CodCB.Text = "COD";
            this.CodCB.UseVisualStyleBackColor = true;
            this.CodCB.CheckedChanged += new System.EventHandler(this.Field_Changed);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 405);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(94, 13);
            this.label12.Text = "COD amount ($):";
            // 
            // CodAmountTB
            // 
            this.CodAmountTB.Location = new System.Drawing.Point(107, 402);
            this.CodAmountTB.Name = "CodAmountTB";
            this.CodAmountTB.Size = new System.Drawing.Size(150, 20);
            this.CodAmountTB.TabIndex = 15;
            this.CodAmountTB.Tag = "CodChange";
            this.CodAmountTB.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // HfpuCB
            // 
            this.HfpuCB.AutoSize = true;
            this.HfpuCB.Location = new System.Drawing.Point(107, 430);
            this.HfpuCB.Name = "HfpuCB";
            this.HfpuCB.Size = new System.Drawing.Size(150, 17);
            this.HfpuCB.TabIndex = 16;
            this.HfpuCB.Tag = "HfpuChange";
            this.HfpuCB.Text = "Hold for pickup";
            this.HfpuCB.UseVisualStyleBackColor = true;
            this.HfpuCB.CheckedChanged += new System.EventHandler(this.Field_Changed);
            // 
            // OpenAndDistributeCB
            // 
            this.OpenAndDistributeCB.AutoSize = true;
            this.OpenAndDistributeCB.Location = new System.Drawing.Point(392, 14);
            this.OpenAndDistributeCB.Name = "OpenAndDistributeCB";
            this.OpenAndDistributeCB.Size = new System.Drawing.Size(150, 17);
            this.OpenAndDistributeCB.TabIndex = 17;
            this.OpenAndDistributeCB.Tag = "OpenAndDistributeChange";
            this.OpenAndDistributeCB.Text = "Open and distribute";
            this.OpenAndDistributeCB.UseVisualStyleBackColor = true;
            this.OpenAndDistributeCB.CheckedChanged += new System.EventHandler(this.Field_Changed);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(272, 41);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(64, 13);
            this.label13.Text = "Container:";
            // 
            // ContainerCB
            // 
            this.ContainerCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ContainerCB.FormattingEnabled = true;
            this.ContainerCB.Location = new System.Drawing.Point(392, 38);
            this.ContainerCB.Name = "ContainerCB";
            this.ContainerCB.Size = new System.Drawing.Size(150, 21);
            this.ContainerCB.TabIndex = 18;
            this.ContainerCB.Tag = "OpenAndDistributeContainerChange";
            this.ContainerCB.SelectedIndexChanged += new System.EventHandler(this.Field_Changed);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(272, 67);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(124, 13);
            this.label14.Text = "Mail class enclosed:";
            // 
            // MailClassEnclosedCB
            // 
            this.MailClassEnclosedCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MailClassEnclosedCB.FormattingEnabled = true;
            this.MailClassEnclosedCB.Location = new System.Drawing.Point(392, 64);
            this.MailClassEnclosedCB.Name = "MailClassEnclosedCB";
            this.MailClassEnclosedCB.Size = new System.Drawing.Size(150, 21);
            this.MailClassEnclosedCB.TabIndex = 19;
            this.MailClassEnclosedCB.Tag = "OpenAndDistributeMailClassChange";
            this.MailClassEnclosedCB.SelectedIndexChanged += new System.EventHandler(this.Field_Changed);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(272, 93);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(118, 13);
            this.label15.Text = "Mailpiece enclosed:";
            // 
            // MailpieceEnclosedCB
            // 
            this.MailpieceEnclosedCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MailpieceEnclosedCB.FormattingEnabled = true;
            this.MailpieceEnclosedCB.Location = new System.Drawing.Point(392, 90);
            this.MailpieceEnclosedCB.Name = "MailpieceEnclosedCB";
            this.MailpieceEnclosedCB.Size = new System.Drawing.Size(150, 21);
            this.MailpieceEnclosedCB.TabIndex = 20;
            this.MailpieceEnclosedCB.Tag = "OpenAndDistributeMailpieceChange";
            this.MailpieceEnclosedCB.SelectedIndexChanged += new System.EventHandler(this.Field_Changed);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(272, 119);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(82, 13);
            this.label16.Text = "Customs form:";
            // 
            // CustomsFormTypeCB
            // 
            this.CustomsFormTypeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CustomsFormTypeCB.FormattingEnabled = true;
            this.CustomsFormTypeCB.Location = new System.Drawing.Point(392, 116);
            this.CustomsFormTypeCB.Name = "CustomsFormTypeCB";
            this.CustomsFormTypeCB.Size = new System.Drawing.Size(150, 21);
            this.CustomsFormTypeCB.TabIndex = 21;
            this.CustomsFormTypeCB.Tag = "CustomsFormTypeChange";
            this.CustomsFormTypeCB.SelectedIndexChanged += new System.EventHandler(this.Field_Changed);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(272, 145);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(58, 13);
            this.label17.Text = "Contents:";
            // 
            // CustomsContentsCB
            // 
            this.CustomsContentsCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CustomsContentsCB.FormattingEnabled = true;
            this.CustomsContentsCB.Location = new System.Drawing.Point(392, 142);
            this.CustomsContentsCB.Name = "CustomsContentsCB";
            this.CustomsContentsCB.Size = new System.Drawing.Size(150, 21);
            this.CustomsContentsCB.TabIndex = 22;
            this.CustomsContentsCB.Tag = "CustomsContentsChange";
            this.CustomsContentsCB.SelectedIndexChanged += new System.EventHandler(this.Field_Changed);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(272, 171);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(76, 13);
            this.label18.Text = "Explanation:";
            // 
            // CustomsExplanationTB
            // 
            this.CustomsExplanationTB.Location = new System.Drawing.Point(392, 168);
            this.CustomsExplanationTB.Name = "CustomsExplanationTB";
            this.CustomsExplanationTB.Size = new System.Drawing.Size(150, 20);
            this.CustomsExplanationTB.TabIndex = 23;
            this.CustomsExplanationTB.Tag = "CustomsContentsChange";
            this.CustomsExplanationTB.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(272, 197);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(88, 13);
            this.label19.Text = "Item quantity:";
            // 
            // CustomsQuantityTB
            // 
            this.CustomsQuantityTB.Location = new System.Drawing.Point(392, 194);
            this.CustomsQuantityTB.Name = "CustomsQuantityTB";
            this.CustomsQuantityTB.Size = new System.Drawing.Size(150, 20);
            this.CustomsQuantityTB.TabIndex = 24;
            this.CustomsQuantityTB.Tag = "CustomsL1QuantityChange";
            this.CustomsQuantityTB.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(272, 223);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(106, 13);
            this.label20.Text = "Item weight (oz):";
            // 
            // CustomsWeightTB
            // 
            this.CustomsWeightTB.Location = new System.Drawing.Point(392, 220);
            this.CustomsWeightTB.Name = "CustomsWeightTB";
            this.CustomsWeightTB.Size = new System.Drawing.Size(150, 20);
            this.CustomsWeightTB.TabIndex = 25;
            this.CustomsWeightTB.Tag = "CustomsL1WeightChange";
            this.CustomsWeightTB.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(272, 249);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(94, 13);
            this.label21.Text = "Item value ($):";
            // 
            // CustomsValueTB
            // 
            this.CustomsValueTB.Location = new System.Drawing.Point(392, 246);
            this.CustomsValueTB.Name = "CustomsValueTB";
            this.CustomsValueTB.Size = new System.Drawing.Size(150, 20);
            this.CustomsValueTB.TabIndex = 26;
            this.CustomsValueTB.Tag = "CustomsL1ValueChange";
            this.CustomsValueTB.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(272, 275);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(106, 13);
            this.label22.Text = "Item description:";
            // 
            // CustomsDescriptionTB
            // 
            this.CustomsDescriptionTB.Location = new System.Drawing.Point(392, 272);
            this.CustomsDescriptionTB.Name = "CustomsDescriptionTB";
            this.CustomsDescriptionTB.Size = new System.Drawing.Size(150, 20);
            this.CustomsDescriptionTB.TabIndex = 27;
            this.CustomsDescriptionTB.Tag = "CustomsL1DescriptionChange";
            this.CustomsDescriptionTB.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(272, 301);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(82, 13);
            this.label23.Text = "Item country:";
            // 
            // CustomsCountryTB
            // 
            this.CustomsCountryTB.Location = new System.Drawing.Point(392, 298);
            this.CustomsCountryTB.Name = "CustomsCountryTB";
            this.CustomsCountryTB.Size = new System.Drawing.Size(150, 20);
            this.CustomsCountryTB.TabIndex = 28;
            this.CustomsCountryTB.Tag = "CustomsL1CountryChange";
            this.CustomsCountryTB.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(272, 327);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(64, 13);
            this.label24.Text = "Item code:";
            // 
            // CustomsItemCodeTB
            // 
            this.CustomsItemCodeTB.Location = new System.Drawing.Point(392, 324);
            this.CustomsItemCodeTB.Name = "CustomsItemCodeTB";
            this.CustomsItemCodeTB.Size = new System.Drawing.Size(150, 20);
            this.CustomsItemCodeTB.TabIndex = 29;
            this.CustomsItemCodeTB.Tag = "CustomsL1EGSItemCodeChange";
            this.CustomsItemCodeTB.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(550, 15);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(94, 13);
            this.label25.Text = "Rubber stamp 1:";
            // 
            // RubberStamp1TB
            // 
            this.RubberStamp1TB.Location = new System.Drawing.Point(642, 12);
            this.RubberStamp1TB.Name = "RubberStamp1TB";
            this.RubberStamp1TB.Size = new System.Drawing.Size(150, 20);
            this.RubberStamp1TB.TabIndex = 30;
            this.RubberStamp1TB.Tag = "RubberStamp1Change";
            this.RubberStamp1TB.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(550, 41);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(94, 13);
            this.label26.Text = "Rubber stamp 2:";
            // 
            // RubberStamp2TB
            // 
            this.RubberStamp2TB.Location = new System.Drawing.Point(642, 38);
            this.RubberStamp2TB.Name = "RubberStamp2TB";
            this.RubberStamp2TB.Size = new System.Drawing.Size(150, 20);
            this.RubberStamp2TB.TabIndex = 31;
            this.RubberStamp2TB.Tag = "RubberStamp2Change";
            this.RubberStamp2TB.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(550, 67);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(94, 13);
            this.label27.Text = "Rubber stamp 3:";
            // 
            // RubberStamp3TB
            // 
            this.RubberStamp3TB.Location = new System.Drawing.Point(642, 64);
            this.RubberStamp3TB.Name = "RubberStamp3TB";
            this.RubberStamp3TB.Size = new System.Drawing.Size(150, 20);
            this.RubberStamp3TB.TabIndex = 32;
            this.RubberStamp3TB.Tag = "RubberStamp3Change";
            this.RubberStamp3TB.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(550, 93);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(94, 13);
            this.label28.Text = "Rubber stamp 4:";
            // 
            // RubberStamp4TB
            // 
            this.RubberStamp4TB.Location = new System.Drawing.Point(642, 90);
            this.RubberStamp4TB.Name = "RubberStamp4TB";
            this.RubberStamp4TB.Size = new System.Drawing.Size(150, 20);
            this.RubberStamp4TB.TabIndex = 33;
            this.RubberStamp4TB.Tag = "RubberStamp4Change";
            this.RubberStamp4TB.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(550, 119);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(94, 13);
            this.label29.Text = "Rubber stamp 5:";
            // 
            // RubberStamp5TB
            // 
            this.RubberStamp5TB.Location = new System.Drawing.Point(642, 116);
            this.RubberStamp5TB.Name = "RubberStamp5TB";
            this.RubberStamp5TB.Size = new System.Drawing.Size(150, 20);
            this.RubberStamp5TB.TabIndex = 34;
            this.RubberStamp5TB.Tag = "RubberStamp5Change";
            this.RubberStamp5TB.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(550, 145);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(94, 13);
            this.label30.Text = "Rubber stamp 6:";
            // 
            // RubberStamp6TB
            // 
            this.RubberStamp6TB.Location = new System.Drawing.Point(642, 142);
            this.RubberStamp6TB.Name = "RubberStamp6TB";
            this.RubberStamp6TB.Size = new System.Drawing.Size(150, 20);
            this.RubberStamp6TB.TabIndex = 35;
            this.RubberStamp6TB.Tag = "RubberStamp6Change";
            this.RubberStamp6TB.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(550, 171);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(94, 13);
            this.label31.Text = "Rubber stamp 7:";
            // 
            // RubberStamp7TB
            // 
            this.RubberStamp7TB.Location = new System.Drawing.Point(642, 168);
            this.RubberStamp7TB.Name = "RubberStamp7TB";
            this.RubberStamp7TB.Size = new System.Drawing.Size(150, 20);
            this.RubberStamp7TB.TabIndex = 36;
            this.RubberStamp7TB.Tag = "RubberStamp7Change";
            this.RubberStamp7TB.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(550, 197);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(94, 13);
            this.label32.Text = "Rubber stamp 8:";
            // 
            // RubberStamp8TB
            // 
            this.RubberStamp8TB.Location = new System.Drawing.Point(642, 194);
            this.RubberStamp8TB.Name = "RubberStamp8TB";
            this.RubberStamp8TB.Size = new System.Drawing.Size(150, 20);
            this.RubberStamp8TB.TabIndex = 37;
            this.RubberStamp8TB.Tag = "RubberStamp8Change";
            this.RubberStamp8TB.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(550, 223);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(94, 13);
            this.label33.Text = "Rubber stamp 9:";
            // 
            // RubberStamp9TB
            // 
            this.RubberStamp9TB.Location = new System.Drawing.Point(642, 220);
            this.RubberStamp9TB.Name = "RubberStamp9TB";
            this.RubberStamp9TB.Size = new System.Drawing.Size(150, 20);
            this.RubberStamp9TB.TabIndex = 38;
            this.RubberStamp9TB.Tag = "RubberStamp9Change";
            this.RubberStamp9TB.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(550, 249);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(100, 13);
            this.label34.Text = "Rubber stamp 10:";
            // 
            // RubberStamp10TB
            // 
            this.RubberStamp10TB.Location = new System.Drawing.Point(642, 246);
            this.RubberStamp10TB.Name = "RubberStamp10TB";
            this.RubberStamp10TB.Size = new System.Drawing.Size(150, 20);
            this.RubberStamp10TB.TabIndex = 39;
            this.RubberStamp10TB.Tag = "RubberStamp10Change";
            this.RubberStamp10TB.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(636, 470);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 40;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CanclButton
            // 
            this.CanclButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CanclButton.Location = new System.Drawing.Point(717, 470);
            this.CanclButton.Name = "CanclButton";
            this.CanclButton.Size = new System.Drawing.Size(75, 23);
            this.CanclButton.TabIndex = 41;
            this.CanclButton.Text = "Cancel";
            this.CanclButton.UseVisualStyleBackColor = true;
            // 
            // BatchPrintEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CanclButton;
            this.ClientSize = new System.Drawing.Size(804, 505);
            this.Controls.Add(this.CanclButton);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.RubberStamp10TB);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.RubberStamp9TB);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.RubberStamp8TB);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.RubberStamp7TB);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.RubberStamp6TB);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.RubberStamp5TB);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.RubberStamp4TB);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.RubberStamp3TB);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.RubberStamp2TB);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.RubberStamp1TB);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.CustomsItemCodeTB);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.CustomsCountryTB);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.CustomsDescriptionTB);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.CustomsValueTB);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.CustomsWeightTB);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.CustomsQuantityTB);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.CustomsExplanationTB);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.CustomsContentsCB);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.CustomsFormTypeCB);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.MailpieceEnclosedCB);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.MailClassEnclosedCB);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.ContainerCB);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.OpenAndDistributeCB);
            this.Controls.Add(this.HfpuCB);
            this.Controls.Add(this.CodAmountTB);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.CodCB);
            this.Controls.Add(this.InsuranceCB);
            this.Controls.Add(this.ReferenceId4TB);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.ReferenceId3TB);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.ReferenceId2TB);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.DescriptionTB);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.ValueTB);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.TrackingCB);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.IrregularParcelCB);
            this.Controls.Add(this.LargePackageCB);
            this.Controls.Add(this.HeightTB);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.WidthTB);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.LengthTB);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.WeightCB);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.MailClassCB);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchPrintEditorForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Selected Orders";
            this.Load += new System.EventHandler(this.BatchPrintEditorForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox MailClassCB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox WeightCB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox LengthTB;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox WidthTB;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox HeightTB;
        private System.Windows.Forms.CheckBox LargePackageCB;
        private System.Windows.Forms.CheckBox IrregularParcelCB;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox TrackingCB;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox ValueTB;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox DescriptionTB;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox ReferenceId2TB;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox ReferenceId3TB;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox ReferenceId4TB;
        private System.Windows.Forms.CheckBox InsuranceCB;
        private System.Windows.Forms.CheckBox CodCB;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox CodAmountTB;
        private System.Windows.Forms.CheckBox HfpuCB;
        private System.Windows.Forms.CheckBox OpenAndDistributeCB;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox ContainerCB;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox MailClassEnclosedCB;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox MailpieceEnclosedCB;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox CustomsFormTypeCB;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox CustomsContentsCB;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox CustomsExplanationTB;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox CustomsQuantityTB;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox CustomsWeightTB;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox CustomsValueTB;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox CustomsDescriptionTB;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox CustomsCountryTB;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox CustomsItemCodeTB;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox RubberStamp1TB;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox RubberStamp2TB;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox RubberStamp3TB;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox RubberStamp4TB;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox RubberStamp5TB;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox RubberStamp6TB;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox RubberStamp7TB;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox RubberStamp8TB;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox RubberStamp9TB;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox RubberStamp10TB;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CanclButton;
    }
}
