namespace Quatalix.Galaxy
{
	partial class Setup
	{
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
			this.components = new System.ComponentModel.Container();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.PrintingOptionsTab = new System.Windows.Forms.TabPage();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.CloseDAZzleAfterPrintCB = new System.Windows.Forms.CheckBox();
			this.PrintImmedChkB = new System.Windows.Forms.CheckBox();
			this.PrintF2F8KeysCB = new System.Windows.Forms.CheckBox();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.checkBox3 = new System.Windows.Forms.CheckBox();
			this.checkBox4 = new System.Windows.Forms.CheckBox();
			this.ClearAddressCB = new System.Windows.Forms.CheckBox();
			this.ClearRefIdCB = new System.Windows.Forms.CheckBox();
			this.ClearPackageDimensionsCB = new System.Windows.Forms.CheckBox();
			this.PrintWithoutRefIdCB = new System.Windows.Forms.CheckBox();
			this.RefIdMissingWarningCB = new System.Windows.Forms.CheckBox();
			this.MakeRefIdsEvenCB = new System.Windows.Forms.CheckBox();
			this.TrimRefIdCB = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.PrintLabelPlusReplyCB = new System.Windows.Forms.CheckBox();
			this.UseScanBasedReturnServiceCB = new System.Windows.Forms.CheckBox();
			this.label12 = new System.Windows.Forms.Label();
			this.ReplyMailClassCB = new System.Windows.Forms.ComboBox();
			this.label16 = new System.Windows.Forms.Label();
			this.ReplyWeightCB = new System.Windows.Forms.ComboBox();
			this.label17 = new System.Windows.Forms.Label();
			this.ReplyAddServiceCB = new System.Windows.Forms.ComboBox();
			this.ReplyUseInsuranceCBox = new System.Windows.Forms.CheckBox();
			this.label30 = new System.Windows.Forms.Label();
			this.ReplyValueTB = new System.Windows.Forms.TextBox();
			this.ReturnAccountButton = new System.Windows.Forms.Button();
			this.groupBox15 = new System.Windows.Forms.GroupBox();
			this.CustomsFormCB = new System.Windows.Forms.CheckBox();
			this.CustomsFormApoCB = new System.Windows.Forms.CheckBox();
			this.AutoPrintCustomsCB = new System.Windows.Forms.CheckBox();
			this.SignCustomsCB = new System.Windows.Forms.CheckBox();
			this.label11 = new System.Windows.Forms.Label();
			this.CustomsSignerTB = new System.Windows.Forms.TextBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.ReturnLabelsUseAlternateAddressCB = new System.Windows.Forms.CheckBox();
			this.ReturnAddressTB = new System.Windows.Forms.TextBox();
			this.ReturnCityTB = new System.Windows.Forms.TextBox();
			this.ReturnStateTB = new System.Windows.Forms.TextBox();
			this.ReturnZipCodeTB = new System.Windows.Forms.TextBox();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.label29 = new System.Windows.Forms.Label();
			this.CanadaReturnPdfOptionCB = new System.Windows.Forms.ComboBox();
			this.CanadaReturnPdfDirTB = new System.Windows.Forms.TextBox();
			this.CanadaReturnPdfDirButton = new System.Windows.Forms.Button();
			this.MailClassTab = new System.Windows.Forms.TabPage();
			this.ActiveMailClassesLabel = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.NoMailClassCB = new System.Windows.Forms.CheckBox();
			this.FirstClassLetterCB = new System.Windows.Forms.CheckBox();
			this.FirstClassFlatCB = new System.Windows.Forms.CheckBox();
			this.FirstClassPackageCB = new System.Windows.Forms.CheckBox();
			this.FirstClassPackageRetailCB = new System.Windows.Forms.CheckBox();
			this.StandardPostCB = new System.Windows.Forms.CheckBox();
			this.ParcelSelectCB = new System.Windows.Forms.CheckBox();
			this.MediaMailCB = new System.Windows.Forms.CheckBox();
			this.BoundPrintedParcelCB = new System.Windows.Forms.CheckBox();
			this.BoundPrintedFlatCB = new System.Windows.Forms.CheckBox();
			this.LibraryMailCB = new System.Windows.Forms.CheckBox();
			this.MetroPostCB = new System.Windows.Forms.CheckBox();
			this.PriorityMailCB = new System.Windows.Forms.CheckBox();
			this.PriorityMailFlatEnvCB = new System.Windows.Forms.CheckBox();
			this.PriorityMailLegalFlatEnvCB = new System.Windows.Forms.CheckBox();
			this.PriorityMailFlatPaddedEnvCB = new System.Windows.Forms.CheckBox();
			this.PriorityMailGiftCardFlatEnvCB = new System.Windows.Forms.CheckBox();
			this.PriorityMailWindowFlatEnvCB = new System.Windows.Forms.CheckBox();
			this.PriorityMailCardboardFlatEnvCB = new System.Windows.Forms.CheckBox();
			this.PriorityMailFlatBoxCB = new System.Windows.Forms.CheckBox();
			this.PriorityMailSmallFlatBoxCB = new System.Windows.Forms.CheckBox();
			this.PriorityMailLargeFlatBoxCB = new System.Windows.Forms.CheckBox();
			this.PriorityMailLargeFlatBoardGameBoxCB = new System.Windows.Forms.CheckBox();
			this.PriorityMailRegAFlatBoxCB = new System.Windows.Forms.CheckBox();
			this.PriorityMailRegBFlatBoxCB = new System.Windows.Forms.CheckBox();
			this.ExpressMailCB = new System.Windows.Forms.CheckBox();
			this.ExpressMailFlatCB = new System.Windows.Forms.CheckBox();
			this.ExpressMailLegalFlatCB = new System.Windows.Forms.CheckBox();
			this.ExpressMailFlatPaddedEnvCB = new System.Windows.Forms.CheckBox();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.NoMailClassIntlCB = new System.Windows.Forms.CheckBox();
			this.IntlFirstClassLetterCB = new System.Windows.Forms.CheckBox();
			this.IntlFirstClassFlatCB = new System.Windows.Forms.CheckBox();
			this.IntlFirstClassCB = new System.Windows.Forms.CheckBox();
			this.IntlExpressMailCB = new System.Windows.Forms.CheckBox();
			this.IntlExpressMailFRenvCB = new System.Windows.Forms.CheckBox();
			this.IntlExpressMailLegalFRenvCB = new System.Windows.Forms.CheckBox();
			this.IntlExpressMailFlatPaddedEnvCB = new System.Windows.Forms.CheckBox();
			this.GxgCB = new System.Windows.Forms.CheckBox();
			this.IntlPriorityMailCB = new System.Windows.Forms.CheckBox();
			this.IntlPriorityMailFRenvCB = new System.Windows.Forms.CheckBox();
			this.IntlPriorityMailLegalFRenvCB = new System.Windows.Forms.CheckBox();
			this.IntlPriorityMailPaddedFRenvCB = new System.Windows.Forms.CheckBox();
			this.IntlPriorityMailFRboxCB = new System.Windows.Forms.CheckBox();
			this.IntlPriorityMailSFRboxCB = new System.Windows.Forms.CheckBox();
			this.IntlPriorityMailLFRboxCB = new System.Windows.Forms.CheckBox();
			this.IntlPriorityMailLFRboardGameBoxCB = new System.Windows.Forms.CheckBox();
			this.IntlPriorityMailFlatRateDvdBoxCB = new System.Windows.Forms.CheckBox();
			this.IntlPriorityMailLargeVideoBoxCB = new System.Windows.Forms.CheckBox();
			this.IntlPriorityMailRegAFlatBoxCB = new System.Windows.Forms.CheckBox();
			this.IntlPriorityMailRegBFlatBoxCB = new System.Windows.Forms.CheckBox();
			this.GlobalPostEconomyCB = new System.Windows.Forms.CheckBox();
			this.GlobalPostEconomyFlatCB = new System.Windows.Forms.CheckBox();
			this.GPSmartSaverEconomyCB = new System.Windows.Forms.CheckBox();
			this.GPSmartSaverEconomyFlatCB = new System.Windows.Forms.CheckBox();
			this.GlobalPostPriorityCB = new System.Windows.Forms.CheckBox();
			this.GPPriorityFREnvCB = new System.Windows.Forms.CheckBox();
			this.GPPriorityLegalFREnvCB = new System.Windows.Forms.CheckBox();
			this.GPPriorityPaddedFREnvCB = new System.Windows.Forms.CheckBox();
			this.GPPrioritySmallFlatRateBoxCB = new System.Windows.Forms.CheckBox();
			this.GPSmartSaverPriorityCB = new System.Windows.Forms.CheckBox();
			this.QuatalixGlobalServiceCB = new System.Windows.Forms.CheckBox();
			this.EGSSmartSaverCB = new System.Windows.Forms.CheckBox();
			this.MailClassOptionsTab = new System.Windows.Forms.TabPage();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.UseDbMailClassValueCB = new System.Windows.Forms.CheckBox();
			this.DiscountRateCB = new System.Windows.Forms.CheckBox();
			this.SwitchPriorityToFirstCB = new System.Windows.Forms.CheckBox();
			this.SwitchPriorityToFirstCombobox = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.SwitchFirstToPriorityCB = new System.Windows.Forms.CheckBox();
			this.SwitchFirstClassToPriorityCombobox = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.SwitchFirstToLargeEnvCB = new System.Windows.Forms.CheckBox();
			this.SwitchFirstClassToLargeEnvCombobox = new System.Windows.Forms.ComboBox();
			this.label18 = new System.Windows.Forms.Label();
			this.SwitchMediaToFirstClassCB = new System.Windows.Forms.CheckBox();
			this.SwitchMediaToFirstCombobox = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.SwitchFirstClassToMediaCB = new System.Windows.Forms.CheckBox();
			this.SwitchFirstClassToMediaCombobox = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.DefaultMailClassCB = new System.Windows.Forms.CheckBox();
			this.DefaultMailClassComboBox = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.UseInsuranceChkB = new System.Windows.Forms.CheckBox();
			this.InsuranceTypeCB = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.UseDbTrackingValueCB = new System.Windows.Forms.CheckBox();
			this.DisableInsuranceCB = new System.Windows.Forms.CheckBox();
			this.InsuranceThresholdCB = new System.Windows.Forms.CheckBox();
			this.InsuranceThresholdUD = new System.Windows.Forms.NumericUpDown();
			this.DcWithPriorityCB = new System.Windows.Forms.CheckBox();
			this.DcOffWithOthersCB = new System.Windows.Forms.CheckBox();
			this.TurnOffAllOptServicesCB = new System.Windows.Forms.CheckBox();
			this.ResetCodCB = new System.Windows.Forms.CheckBox();
			this.ResetInsuranceToNoneCB = new System.Windows.Forms.CheckBox();
			this.Scaletab = new System.Windows.Forms.TabPage();
			this.NoScaleRB = new System.Windows.Forms.RadioButton();
			this.SerialScaleRB = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.SerialScaleCB = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.SerialPortCB = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.BaudRateCB = new System.Windows.Forms.ComboBox();
			this.label52 = new System.Windows.Forms.Label();
			this.FlowControlCB = new System.Windows.Forms.ComboBox();
			this.KeepCommOpenCB = new System.Windows.Forms.CheckBox();
			this.USBScaleRB = new System.Windows.Forms.RadioButton();
			this.USBscalesCB = new System.Windows.Forms.ComboBox();
			this.WaitForScaleStableCB = new System.Windows.Forms.CheckBox();
			this.AllowPrintZeroWeightCB = new System.Windows.Forms.CheckBox();
			this.ScaleDiagnosticsCB = new System.Windows.Forms.CheckBox();
			this.DataSourceAndPostBackTab = new System.Windows.Forms.TabPage();
			this.groupBox16 = new System.Windows.Forms.GroupBox();
			this.label25 = new System.Windows.Forms.Label();
			this.OrderLookupDataSourceTypeCB = new System.Windows.Forms.ComboBox();
			this.OrderLookupDataSourceConfigureButton = new System.Windows.Forms.Button();
			this.label27 = new System.Windows.Forms.Label();
			this.BatchPrintDataSourceTypeCB = new System.Windows.Forms.ComboBox();
			this.BatchPrintDataSourceConfigureButton = new System.Windows.Forms.Button();
			this.label28 = new System.Windows.Forms.Label();
			this.PostBackDataSourceTypeCB = new System.Windows.Forms.ComboBox();
			this.PostBackDataSourceConfigureButton = new System.Windows.Forms.Button();
			this.groupBox18 = new System.Windows.Forms.GroupBox();
			this.CloseDbConnectionCB = new System.Windows.Forms.CheckBox();
			this.SourceDbDiagCB = new System.Windows.Forms.CheckBox();
			this.PostBackDiagCB = new System.Windows.Forms.CheckBox();
			this.PostbackDisconnectCB = new System.Windows.Forms.CheckBox();
			this.CustomsMapButton = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.ConsolidatorLabelTab = new System.Windows.Forms.TabPage();
			this.label22 = new System.Windows.Forms.Label();
			this.ConsolidatorLayoutLB = new System.Windows.Forms.Label();
			this.BrowseConsolidatorLayoutButton = new System.Windows.Forms.Button();
			this.EditConsolidatorLayoutButton = new System.Windows.Forms.Button();
			this.ClearConsolidatorLayoutButton = new System.Windows.Forms.Button();
			this.label24 = new System.Windows.Forms.Label();
			this.IntlSmallConsolidatorLayoutLB = new System.Windows.Forms.Label();
			this.BrowseIntlSmallConsolidatorLayoutButton = new System.Windows.Forms.Button();
			this.EditIntlSmallConsolidatorLayoutButton = new System.Windows.Forms.Button();
			this.ClearIntlSmallConsolidatorLayoutButton = new System.Windows.Forms.Button();
			this.label26 = new System.Windows.Forms.Label();
			this.IntlLargeConsolidatorLayoutLB = new System.Windows.Forms.Label();
			this.BrowseIntlLargeConsolidatorLayoutButton = new System.Windows.Forms.Button();
			this.EditIntlLargeConsolidatorLayoutButton = new System.Windows.Forms.Button();
			this.ClearIntlLargeConsolidatorLayoutButton = new System.Windows.Forms.Button();
			this.label23 = new System.Windows.Forms.Label();
			this.SelectAllConsolidatorButton = new System.Windows.Forms.Button();
			this.ConsolidatorLabelFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.OtherOptionsTab = new System.Windows.Forms.TabPage();
			this.groupBox14 = new System.Windows.Forms.GroupBox();
			this.MonitorClipboardCB = new System.Windows.Forms.CheckBox();
			this.PromptForMultipleRecordsCB = new System.Windows.Forms.CheckBox();
			this.ClientRulesCB = new System.Windows.Forms.CheckBox();
			this.Zip4WarningsCB = new System.Windows.Forms.CheckBox();
			this.RefIdChangedWarningCB = new System.Windows.Forms.CheckBox();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.AfterFivePMWarningCB = new System.Windows.Forms.CheckBox();
			this.PostmarkWarningCB = new System.Windows.Forms.ComboBox();
			this.DateTimeNowLBL = new System.Windows.Forms.Label();
			this.groupBox19 = new System.Windows.Forms.GroupBox();
			this.label32 = new System.Windows.Forms.Label();
			this.SavePostageLogDaysCB = new System.Windows.Forms.ComboBox();
			this.button3 = new System.Windows.Forms.Button();
			this.label31 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.button1 = new System.Windows.Forms.Button();
			this.groupBox17 = new System.Windows.Forms.GroupBox();
			this.label20 = new System.Windows.Forms.Label();
			this.DfltGroupCodeTB = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.NetworkTab = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label47 = new System.Windows.Forms.Label();
			this.HTTPproxyTB = new System.Windows.Forms.TextBox();
			this.label48 = new System.Windows.Forms.Label();
			this.ProxyPortTB = new System.Windows.Forms.TextBox();
			this.label49 = new System.Windows.Forms.Label();
			this.ProxyUserNameTB = new System.Windows.Forms.TextBox();
			this.label50 = new System.Windows.Forms.Label();
			this.ProxyPasswordTB = new System.Windows.Forms.TextBox();
			this.label51 = new System.Windows.Forms.Label();
			this.MailOrderManagerTab = new System.Windows.Forms.TabPage();
			this.MomReadDcScCkB = new System.Windows.Forms.CheckBox();
			this.label7 = new System.Windows.Forms.Label();
			this.MomRefIdCB = new System.Windows.Forms.ComboBox();
			this.button19 = new System.Windows.Forms.Button();
			this.ValreFenTab = new System.Windows.Forms.TabPage();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.label14 = new System.Windows.Forms.Label();
			this.UserIdTB = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.PasswordTB = new System.Windows.Forms.TextBox();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.label13 = new System.Windows.Forms.Label();
			this.SigConfirmThresholdUD = new System.Windows.Forms.NumericUpDown();
			this.ShopGoodwillTab = new System.Windows.Forms.TabPage();
			this.OkButton = new System.Windows.Forms.Button();
			this.CanclButton = new System.Windows.Forms.Button();
			this.tabControl1.SuspendLayout();
			this.PrintingOptionsTab.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox15.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.MailClassTab.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox13.SuspendLayout();
			this.MailClassOptionsTab.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.Scaletab.SuspendLayout();
			this.DataSourceAndPostBackTab.SuspendLayout();
			this.groupBox16.SuspendLayout();
			this.groupBox18.SuspendLayout();
			this.ConsolidatorLabelTab.SuspendLayout();
			this.ConsolidatorLabelFlowLayoutPanel.SuspendLayout();
			this.OtherOptionsTab.SuspendLayout();
			this.groupBox14.SuspendLayout();
			this.groupBox12.SuspendLayout();
			this.groupBox19.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox17.SuspendLayout();
			this.NetworkTab.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.MailOrderManagerTab.SuspendLayout();
			this.ValreFenTab.SuspendLayout();
			this.groupBox11.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.ShopGoodwillTab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.InsuranceThresholdUD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SigConfirmThresholdUD)).BeginInit();
			this.SuspendLayout();
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.PrintingOptionsTab);
			this.tabControl1.Controls.Add(this.MailClassTab);
			this.tabControl1.Controls.Add(this.MailClassOptionsTab);
			this.tabControl1.Controls.Add(this.Scaletab);
			this.tabControl1.Controls.Add(this.DataSourceAndPostBackTab);
			this.tabControl1.Controls.Add(this.ConsolidatorLabelTab);
			this.tabControl1.Controls.Add(this.OtherOptionsTab);
			this.tabControl1.Controls.Add(this.NetworkTab);
			this.tabControl1.Controls.Add(this.MailOrderManagerTab);
			this.tabControl1.Controls.Add(this.ValreFenTab);
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top) | (System.Windows.Forms.AnchorStyles.Bottom) | (System.Windows.Forms.AnchorStyles.Left) | (System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Location = new System.Drawing.Point(8, 8);
			this.tabControl1.Multiline = true;
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(864, 612);
			this.tabControl1.TabIndex = 0;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// PrintingOptionsTab
			// 
			this.PrintingOptionsTab.Controls.Add(this.groupBox5);
			this.PrintingOptionsTab.Controls.Add(this.groupBox3);
			this.PrintingOptionsTab.Controls.Add(this.groupBox15);
			this.PrintingOptionsTab.Controls.Add(this.groupBox7);
			this.PrintingOptionsTab.Controls.Add(this.groupBox9);
			this.PrintingOptionsTab.Location = new System.Drawing.Point(4, 22);
			this.PrintingOptionsTab.Name = "PrintingOptionsTab";
			this.PrintingOptionsTab.Padding = new System.Windows.Forms.Padding(3);
			this.PrintingOptionsTab.Size = new System.Drawing.Size(856, 586);
			this.PrintingOptionsTab.TabIndex = 0;
			this.PrintingOptionsTab.Text = "Printing and Customs";
			this.PrintingOptionsTab.UseVisualStyleBackColor = true;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.CloseDAZzleAfterPrintCB);
			this.groupBox5.Controls.Add(this.PrintImmedChkB);
			this.groupBox5.Controls.Add(this.PrintF2F8KeysCB);
			this.groupBox5.Controls.Add(this.checkBox2);
			this.groupBox5.Controls.Add(this.checkBox3);
			this.groupBox5.Controls.Add(this.checkBox4);
			this.groupBox5.Controls.Add(this.ClearAddressCB);
			this.groupBox5.Controls.Add(this.ClearRefIdCB);
			this.groupBox5.Controls.Add(this.ClearPackageDimensionsCB);
			this.groupBox5.Controls.Add(this.PrintWithoutRefIdCB);
			this.groupBox5.Controls.Add(this.RefIdMissingWarningCB);
			this.groupBox5.Controls.Add(this.MakeRefIdsEvenCB);
			this.groupBox5.Controls.Add(this.TrimRefIdCB);
			this.groupBox5.Location = new System.Drawing.Point(6, 6);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(844, 178);
			this.groupBox5.TabIndex = 0;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Printing";
			this.groupBox5.Enter += new System.EventHandler(this.groupBox5_Enter);
			// 
			// CloseDAZzleAfterPrintCB
			// 
			this.CloseDAZzleAfterPrintCB.AutoSize = true;
			this.CloseDAZzleAfterPrintCB.Location = new System.Drawing.Point(12, 20);
			this.CloseDAZzleAfterPrintCB.Name = "CloseDAZzleAfterPrintCB";
			this.CloseDAZzleAfterPrintCB.Size = new System.Drawing.Size(181, 17);
			this.CloseDAZzleAfterPrintCB.TabIndex = 0;
			this.CloseDAZzleAfterPrintCB.Text = "Close DAZzle after printing";
			this.CloseDAZzleAfterPrintCB.UseVisualStyleBackColor = true;
			// 
			// PrintImmedChkB
			// 
			this.PrintImmedChkB.AutoSize = true;
			this.PrintImmedChkB.Location = new System.Drawing.Point(12, 42);
			this.PrintImmedChkB.Name = "PrintImmedChkB";
			this.PrintImmedChkB.Size = new System.Drawing.Size(259, 17);
			this.PrintImmedChkB.TabIndex = 1;
			this.PrintImmedChkB.Text = "Print immediately after the order lookup";
			this.PrintImmedChkB.UseVisualStyleBackColor = true;
			this.toolTip1.SetToolTip(this.PrintImmedChkB, "Prints the label as soon as an order lookup finds a good address.");
			// 
			// PrintF2F8KeysCB
			// 
			this.PrintF2F8KeysCB.AutoSize = true;
			this.PrintF2F8KeysCB.Location = new System.Drawing.Point(12, 64);
			this.PrintF2F8KeysCB.Name = "PrintF2F8KeysCB";
			this.PrintF2F8KeysCB.Size = new System.Drawing.Size(223, 17);
			this.PrintF2F8KeysCB.TabIndex = 2;
			this.PrintF2F8KeysCB.Text = "Print when an F2-F8 key is pressed";
			this.PrintF2F8KeysCB.UseVisualStyleBackColor = true;
			this.toolTip1.SetToolTip(this.PrintF2F8KeysCB, "Print the label when one of the keys F2 to F8 is pressed.");
			this.PrintF2F8KeysCB.CheckedChanged += new System.EventHandler(this.PrintF2F8KeysCB_CheckedChanged);
			// 
			// checkBox2
			// 
			this.checkBox2.AutoSize = true;
			this.checkBox2.Location = new System.Drawing.Point(12, 86);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(241, 17);
			this.checkBox2.TabIndex = 3;
			this.checkBox2.Text = "Show the print dialog before printing";
			this.checkBox2.UseVisualStyleBackColor = true;
			this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
			// 
			// checkBox3
			// 
			this.checkBox3.AutoSize = true;
			this.checkBox3.Location = new System.Drawing.Point(12, 108);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.Size = new System.Drawing.Size(199, 17);
			this.checkBox3.TabIndex = 4;
			this.checkBox3.Text = "Print test labels (no postage)";
			this.checkBox3.UseVisualStyleBackColor = true;
			this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
			// 
			// checkBox4
			// 
			this.checkBox4.AutoSize = true;
			this.checkBox4.Location = new System.Drawing.Point(12, 130);
			this.checkBox4.Name = "checkBox4";
			this.checkBox4.Size = new System.Drawing.Size(223, 17);
			this.checkBox4.TabIndex = 5;
			this.checkBox4.Text = "Print addresses in capital letters";
			this.checkBox4.UseVisualStyleBackColor = true;
			this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
			// 
			// ClearAddressCB
			// 
			this.ClearAddressCB.AutoSize = true;
			this.ClearAddressCB.Location = new System.Drawing.Point(430, 20);
			this.ClearAddressCB.Name = "ClearAddressCB";
			this.ClearAddressCB.Size = new System.Drawing.Size(211, 17);
			this.ClearAddressCB.TabIndex = 6;
			this.ClearAddressCB.Text = "Clear the address after printing";
			this.ClearAddressCB.UseVisualStyleBackColor = true;
			// 
			// ClearRefIdCB
			// 
			this.ClearRefIdCB.AutoSize = true;
			this.ClearRefIdCB.Location = new System.Drawing.Point(430, 42);
			this.ClearRefIdCB.Name = "ClearRefIdCB";
			this.ClearRefIdCB.Size = new System.Drawing.Size(241, 17);
			this.ClearRefIdCB.TabIndex = 7;
			this.ClearRefIdCB.Text = "Clear the reference ID after printing";
			this.ClearRefIdCB.UseVisualStyleBackColor = true;
			// 
			// ClearPackageDimensionsCB
			// 
			this.ClearPackageDimensionsCB.AutoSize = true;
			this.ClearPackageDimensionsCB.Location = new System.Drawing.Point(430, 64);
			this.ClearPackageDimensionsCB.Name = "ClearPackageDimensionsCB";
			this.ClearPackageDimensionsCB.Size = new System.Drawing.Size(277, 17);
			this.ClearPackageDimensionsCB.TabIndex = 8;
			this.ClearPackageDimensionsCB.Text = "Clear the package dimensions after printing";
			this.ClearPackageDimensionsCB.UseVisualStyleBackColor = true;
			// 
			// PrintWithoutRefIdCB
			// 
			this.PrintWithoutRefIdCB.AutoSize = true;
			this.PrintWithoutRefIdCB.Location = new System.Drawing.Point(430, 86);
			this.PrintWithoutRefIdCB.Name = "PrintWithoutRefIdCB";
			this.PrintWithoutRefIdCB.Size = new System.Drawing.Size(241, 17);
			this.PrintWithoutRefIdCB.TabIndex = 9;
			this.PrintWithoutRefIdCB.Text = "Allow printing without a reference ID";
			this.PrintWithoutRefIdCB.UseVisualStyleBackColor = true;
			// 
			// RefIdMissingWarningCB
			// 
			this.RefIdMissingWarningCB.AutoSize = true;
			this.RefIdMissingWarningCB.Location = new System.Drawing.Point(430, 108);
			this.RefIdMissingWarningCB.Name = "RefIdMissingWarningCB";
			this.RefIdMissingWarningCB.Size = new System.Drawing.Size(241, 17);
			this.RefIdMissingWarningCB.TabIndex = 10;
			this.RefIdMissingWarningCB.Text = "Warn when the reference ID is missing";
			this.RefIdMissingWarningCB.UseVisualStyleBackColor = true;
			// 
			// MakeRefIdsEvenCB
			// 
			this.MakeRefIdsEvenCB.AutoSize = true;
			this.MakeRefIdsEvenCB.Location = new System.Drawing.Point(430, 130);
			this.MakeRefIdsEvenCB.Name = "MakeRefIdsEvenCB";
			this.MakeRefIdsEvenCB.Size = new System.Drawing.Size(301, 17);
			this.MakeRefIdsEvenCB.TabIndex = 11;
			this.MakeRefIdsEvenCB.Text = "Make reference IDs an even number of characters";
			this.MakeRefIdsEvenCB.UseVisualStyleBackColor = true;
			// 
			// TrimRefIdCB
			// 
			this.TrimRefIdCB.AutoSize = true;
			this.TrimRefIdCB.Location = new System.Drawing.Point(430, 152);
			this.TrimRefIdCB.Name = "TrimRefIdCB";
			this.TrimRefIdCB.Size = new System.Drawing.Size(199, 17);
			this.TrimRefIdCB.TabIndex = 12;
			this.TrimRefIdCB.Text = "Trim spaces from reference IDs";
			this.TrimRefIdCB.UseVisualStyleBackColor = true;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.PrintLabelPlusReplyCB);
			this.groupBox3.Controls.Add(this.UseScanBasedReturnServiceCB);
			this.groupBox3.Controls.Add(this.label12);
			this.groupBox3.Controls.Add(this.ReplyMailClassCB);
			this.groupBox3.Controls.Add(this.label16);
			this.groupBox3.Controls.Add(this.ReplyWeightCB);
			this.groupBox3.Controls.Add(this.label17);
			this.groupBox3.Controls.Add(this.ReplyAddServiceCB);
			this.groupBox3.Controls.Add(this.ReplyUseInsuranceCBox);
			this.groupBox3.Controls.Add(this.label30);
			this.groupBox3.Controls.Add(this.ReplyValueTB);
			this.groupBox3.Controls.Add(this.ReturnAccountButton);
			this.groupBox3.Location = new System.Drawing.Point(6, 190);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(420, 180);
			this.groupBox3.TabIndex = 1;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Return label";
			// 
			// PrintLabelPlusReplyCB
			// 
			this.PrintLabelPlusReplyCB.AutoSize = true;
			this.PrintLabelPlusReplyCB.Location = new System.Drawing.Point(12, 20);
			this.PrintLabelPlusReplyCB.Name = "PrintLabelPlusReplyCB";
			this.PrintLabelPlusReplyCB.Size = new System.Drawing.Size(253, 17);
			this.PrintLabelPlusReplyCB.TabIndex = 0;
			this.PrintLabelPlusReplyCB.Text = "Print return label after shipping label";
			this.PrintLabelPlusReplyCB.UseVisualStyleBackColor = true;
			this.PrintLabelPlusReplyCB.CheckedChanged += new System.EventHandler(this.PrintLabelPlusReplyCB_CheckedChanged);
			// 
			// UseScanBasedReturnServiceCB
			// 
			this.UseScanBasedReturnServiceCB.AutoSize = true;
			this.UseScanBasedReturnServiceCB.Location = new System.Drawing.Point(12, 42);
			this.UseScanBasedReturnServiceCB.Name = "UseScanBasedReturnServiceCB";
			this.UseScanBasedReturnServiceCB.Size = new System.Drawing.Size(217, 17);
			this.UseScanBasedReturnServiceCB.TabIndex = 1;
			this.UseScanBasedReturnServiceCB.Text = "Use the Pay-on-Use return service";
			this.UseScanBasedReturnServiceCB.UseVisualStyleBackColor = true;
			this.toolTip1.SetToolTip(this.UseScanBasedReturnServiceCB, "Return labels are paid for only when they are used.");
			this.UseScanBasedReturnServiceCB.CheckedChanged += new System.EventHandler(this.UseScanBasedReturnServiceCB_CheckedChanged);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(12, 71);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(69, 13);
			this.label12.TabIndex = 2;
			this.label12.Text = "Mail class:";
			// 
			// ReplyMailClassCB
			// 
			this.ReplyMailClassCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ReplyMailClassCB.FormattingEnabled = true;
			this.ReplyMailClassCB.Location = new System.Drawing.Point(110, 68);
			this.ReplyMailClassCB.Name = "ReplyMailClassCB";
			this.ReplyMailClassCB.Size = new System.Drawing.Size(298, 21);
			this.ReplyMailClassCB.TabIndex = 3;
			this.ReplyMailClassCB.SelectedIndexChanged += new System.EventHandler(this.ReplyMailClassCB_SelectedIndexChanged);
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(12, 98);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(45, 13);
			this.label16.TabIndex = 4;
			this.label16.Text = "Weight:";
			// 
			// ReplyWeightCB
			// 
			this.ReplyWeightCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ReplyWeightCB.FormattingEnabled = true;
			this.ReplyWeightCB.Location = new System.Drawing.Point(110, 95);
			this.ReplyWeightCB.Name = "ReplyWeightCB";
			this.ReplyWeightCB.Size = new System.Drawing.Size(298, 21);
			this.ReplyWeightCB.TabIndex = 5;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(12, 125);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(87, 13);
			this.label17.TabIndex = 6;
			this.label17.Text = "Extra service:";
			this.label17.Click += new System.EventHandler(this.label17_Click);
			// 
			// ReplyAddServiceCB
			// 
			this.ReplyAddServiceCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ReplyAddServiceCB.FormattingEnabled = true;
			this.ReplyAddServiceCB.Location = new System.Drawing.Point(110, 122);
			this.ReplyAddServiceCB.Name = "ReplyAddServiceCB";
			this.ReplyAddServiceCB.Size = new System.Drawing.Size(298, 21);
			this.ReplyAddServiceCB.TabIndex = 7;
			// 
			// ReplyUseInsuranceCBox
			// 
			this.ReplyUseInsuranceCBox.AutoSize = true;
			this.ReplyUseInsuranceCBox.Location = new System.Drawing.Point(12, 151);
			this.ReplyUseInsuranceCBox.Name = "ReplyUseInsuranceCBox";
			this.ReplyUseInsuranceCBox.Size = new System.Drawing.Size(55, 17);
			this.ReplyUseInsuranceCBox.TabIndex = 8;
			this.ReplyUseInsuranceCBox.Text = "Insure";
			this.ReplyUseInsuranceCBox.UseVisualStyleBackColor = true;
			this.ReplyUseInsuranceCBox.CheckedChanged += new System.EventHandler(this.ReplyUseInsuranceCBox_CheckedChanged);
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(110, 153);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(39, 13);
			this.label30.TabIndex = 9;
			this.label30.Text = "Value:";
			// 
			// ReplyValueTB
			// 
			this.ReplyValueTB.Location = new System.Drawing.Point(155, 149);
			this.ReplyValueTB.Name = "ReplyValueTB";
			this.ReplyValueTB.Size = new System.Drawing.Size(90, 20);
			this.ReplyValueTB.TabIndex = 10;
			this.ReplyValueTB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ReplyValueTB_KeyPress);
			this.ReplyValueTB.Validating += new System.ComponentModel.CancelEventHandler(this.ReplyValueTB_Validating);
			// 
			// ReturnAccountButton
			// 
			this.ReturnAccountButton.Location = new System.Drawing.Point(283, 147);
			this.ReturnAccountButton.Name = "ReturnAccountButton";
			this.ReturnAccountButton.Size = new System.Drawing.Size(125, 23);
			this.ReturnAccountButton.TabIndex = 11;
			this.ReturnAccountButton.Text = "Return Account...";
			this.ReturnAccountButton.UseVisualStyleBackColor = true;
			this.ReturnAccountButton.Click += new System.EventHandler(this.button2_Click_1);
			// 
			// groupBox15
			// 
			this.groupBox15.Controls.Add(this.CustomsFormCB);
			this.groupBox15.Controls.Add(this.CustomsFormApoCB);
			this.groupBox15.Controls.Add(this.AutoPrintCustomsCB);
			this.groupBox15.Controls.Add(this.SignCustomsCB);
			this.groupBox15.Controls.Add(this.label11);
			this.groupBox15.Controls.Add(this.CustomsSignerTB);
			this.groupBox15.Location = new System.Drawing.Point(6, 376);
			this.groupBox15.Name = "groupBox15";
			this.groupBox15.Size = new System.Drawing.Size(420, 142);
			this.groupBox15.TabIndex = 2;
			this.groupBox15.TabStop = false;
			this.groupBox15.Text = "Customs forms";
			// 
			// CustomsFormCB
			// 
			this.CustomsFormCB.AutoSize = true;
			this.CustomsFormCB.Location = new System.Drawing.Point(12, 20);
			this.CustomsFormCB.Name = "CustomsFormCB";
			this.CustomsFormCB.Size = new System.Drawing.Size(283, 17);
			this.CustomsFormCB.TabIndex = 0;
			this.CustomsFormCB.Text = "Print customs forms for international labels";
			this.CustomsFormCB.UseVisualStyleBackColor = true;
			// 
			// CustomsFormApoCB
			// 
			this.CustomsFormApoCB.AutoSize = true;
			this.CustomsFormApoCB.Location = new System.Drawing.Point(12, 42);
			this.CustomsFormApoCB.Name = "CustomsFormApoCB";
			this.CustomsFormApoCB.Size = new System.Drawing.Size(271, 17);
			this.CustomsFormApoCB.TabIndex = 1;
			this.CustomsFormApoCB.Text = "Print customs forms for APO/FPO/DPO labels";
			this.CustomsFormApoCB.UseVisualStyleBackColor = true;
			// 
			// AutoPrintCustomsCB
			// 
			this.AutoPrintCustomsCB.AutoSize = true;
			this.AutoPrintCustomsCB.Location = new System.Drawing.Point(12, 64);
			this.AutoPrintCustomsCB.Name = "AutoPrintCustomsCB";
			this.AutoPrintCustomsCB.Size = new System.Drawing.Size(217, 17);
			this.AutoPrintCustomsCB.TabIndex = 2;
			this.AutoPrintCustomsCB.Text = "Print customs forms automatically";
			this.AutoPrintCustomsCB.UseVisualStyleBackColor = true;
			// 
			// SignCustomsCB
			// 
			this.SignCustomsCB.AutoSize = true;
			this.SignCustomsCB.Location = new System.Drawing.Point(12, 86);
			this.SignCustomsCB.Name = "SignCustomsCB";
			this.SignCustomsCB.Size = new System.Drawing.Size(127, 17);
			this.SignCustomsCB.TabIndex = 3;
			this.SignCustomsCB.Text = "Sign customs forms";
			this.SignCustomsCB.UseVisualStyleBackColor = true;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(30, 114);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(75, 13);
			this.label11.TabIndex = 4;
			this.label11.Text = "Signer name:";
			// 
			// CustomsSignerTB
			// 
			this.CustomsSignerTB.Location = new System.Drawing.Point(110, 111);
			this.CustomsSignerTB.Name = "CustomsSignerTB";
			this.CustomsSignerTB.Size = new System.Drawing.Size(298, 20);
			this.CustomsSignerTB.TabIndex = 5;
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.ReturnLabelsUseAlternateAddressCB);
			this.groupBox7.Controls.Add(this.ReturnAddressTB);
			this.groupBox7.Controls.Add(this.ReturnCityTB);
			this.groupBox7.Controls.Add(this.ReturnStateTB);
			this.groupBox7.Controls.Add(this.ReturnZipCodeTB);
			this.groupBox7.Location = new System.Drawing.Point(432, 190);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(418, 128);
			this.groupBox7.TabIndex = 3;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Return address";
			// 
			// ReturnLabelsUseAlternateAddressCB
			// 
			this.ReturnLabelsUseAlternateAddressCB.AutoSize = true;
			this.ReturnLabelsUseAlternateAddressCB.Location = new System.Drawing.Point(12, 20);
			this.ReturnLabelsUseAlternateAddressCB.Name = "ReturnLabelsUseAlternateAddressCB";
			this.ReturnLabelsUseAlternateAddressCB.Size = new System.Drawing.Size(259, 17);
			this.ReturnLabelsUseAlternateAddressCB.TabIndex = 0;
			this.ReturnLabelsUseAlternateAddressCB.Text = "Use this return address on return labels";
			this.ReturnLabelsUseAlternateAddressCB.UseVisualStyleBackColor = true;
			this.ReturnLabelsUseAlternateAddressCB.CheckedChanged += new System.EventHandler(this.ReturnLabelsUseAlternateAddressCB_CheckedChanged);
			// 
			// ReturnAddressTB
			// 
			this.ReturnAddressTB.AcceptsReturn = true;
			this.ReturnAddressTB.Location = new System.Drawing.Point(12, 42);
			this.ReturnAddressTB.Multiline = true;
			this.ReturnAddressTB.Name = "ReturnAddressTB";
			this.ReturnAddressTB.Size = new System.Drawing.Size(394, 48);
			this.ReturnAddressTB.TabIndex = 1;
			this.ReturnAddressTB.TextChanged += new System.EventHandler(this.AddressTextBox_TextChanged);
			this.ReturnAddressTB.Enter += new System.EventHandler(this.AddressTB_Enter);
			this.ReturnAddressTB.Leave += new System.EventHandler(this.AddressTB_Leave);
			// 
			// ReturnCityTB
			// 
			this.ReturnCityTB.Location = new System.Drawing.Point(12, 96);
			this.ReturnCityTB.Name = "ReturnCityTB";
			this.ReturnCityTB.Size = new System.Drawing.Size(200, 20);
			this.ReturnCityTB.TabIndex = 2;
			this.ReturnCityTB.TextChanged += new System.EventHandler(this.AddressTextBox_TextChanged);
			this.ReturnCityTB.Enter += new System.EventHandler(this.AddressTB_Enter);
			this.ReturnCityTB.Leave += new System.EventHandler(this.AddressTB_Leave);
			// 
			// ReturnStateTB
			// 
			this.ReturnStateTB.Location = new System.Drawing.Point(218, 96);
			this.ReturnStateTB.Name = "ReturnStateTB";
			this.ReturnStateTB.Size = new System.Drawing.Size(60, 20);
			this.ReturnStateTB.TabIndex = 3;
			this.ReturnStateTB.TextChanged += new System.EventHandler(this.AddressTextBox_TextChanged);
			this.ReturnStateTB.Enter += new System.EventHandler(this.AddressTB_Enter);
			this.ReturnStateTB.Leave += new System.EventHandler(this.AddressTB_Leave);
			// 
			// ReturnZipCodeTB
			// 
			this.ReturnZipCodeTB.Location = new System.Drawing.Point(284, 96);
			this.ReturnZipCodeTB.Name = "ReturnZipCodeTB";
			this.ReturnZipCodeTB.Size = new System.Drawing.Size(122, 20);
			this.ReturnZipCodeTB.TabIndex = 4;
			this.ReturnZipCodeTB.TextChanged += new System.EventHandler(this.AddressTextBox_TextChanged);
			this.ReturnZipCodeTB.Enter += new System.EventHandler(this.AddressTB_Enter);
			this.ReturnZipCodeTB.Leave += new System.EventHandler(this.AddressTB_Leave);
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.label29);
			this.groupBox9.Controls.Add(this.CanadaReturnPdfOptionCB);
			this.groupBox9.Controls.Add(this.CanadaReturnPdfDirTB);
			this.groupBox9.Controls.Add(this.CanadaReturnPdfDirButton);
			this.groupBox9.Location = new System.Drawing.Point(432, 324);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(418, 84);
			this.groupBox9.TabIndex = 4;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "Canada and France returns";
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(12, 25);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(105, 13);
			this.label29.TabIndex = 0;
			this.label29.Text = "Return label PDF:";
			this.label29.Click += new System.EventHandler(this.label29_Click);
			// 
			// CanadaReturnPdfOptionCB
			// 
			this.CanadaReturnPdfOptionCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CanadaReturnPdfOptionCB.FormattingEnabled = true;
			this.CanadaReturnPdfOptionCB.Location = new System.Drawing.Point(120, 22);
			this.CanadaReturnPdfOptionCB.Name = "CanadaReturnPdfOptionCB";
			this.CanadaReturnPdfOptionCB.Size = new System.Drawing.Size(286, 21);
			this.CanadaReturnPdfOptionCB.TabIndex = 1;
			this.CanadaReturnPdfOptionCB.SelectedIndexChanged += new System.EventHandler(this.CanadaReturnPdfOptionCB_SelectedIndexChanged);
			// 
			// CanadaReturnPdfDirTB
			// 
			this.CanadaReturnPdfDirTB.Location = new System.Drawing.Point(120, 51);
			this.CanadaReturnPdfDirTB.Name = "CanadaReturnPdfDirTB";
			this.CanadaReturnPdfDirTB.ReadOnly = true;
			this.CanadaReturnPdfDirTB.Size = new System.Drawing.Size(200, 20);
			this.CanadaReturnPdfDirTB.TabIndex = 2;
			this.CanadaReturnPdfDirTB.TextChanged += new System.EventHandler(this.CanadaReturnPdfDirTB_TextChanged);
			// 
			// CanadaReturnPdfDirButton
			// 
			this.CanadaReturnPdfDirButton.Location = new System.Drawing.Point(326, 49);
			this.CanadaReturnPdfDirButton.Name = "CanadaReturnPdfDirButton";
			this.CanadaReturnPdfDirButton.Size = new System.Drawing.Size(80, 23);
			this.CanadaReturnPdfDirButton.TabIndex = 3;
			this.CanadaReturnPdfDirButton.Text = "Browse...";
			this.CanadaReturnPdfDirButton.UseVisualStyleBackColor = true;
			this.CanadaReturnPdfDirButton.Click += new System.EventHandler(this.CanadaReturnPdfDirButton_Click);
			// 
			// MailClassTab
			// 
			this.MailClassTab.Controls.Add(this.ActiveMailClassesLabel);
			this.MailClassTab.Controls.Add(this.groupBox4);
			this.MailClassTab.Controls.Add(this.groupBox13);
			this.MailClassTab.Location = new System.Drawing.Point(4, 22);
			this.MailClassTab.Name = "MailClassTab";
			this.MailClassTab.Padding = new System.Windows.Forms.Padding(3);
			this.MailClassTab.Size = new System.Drawing.Size(856, 586);
			this.MailClassTab.TabIndex = 1;
			this.MailClassTab.Text = "Active Mail Classes";
			this.MailClassTab.UseVisualStyleBackColor = true;
			// 
			// ActiveMailClassesLabel
			// 
			this.ActiveMailClassesLabel.Location = new System.Drawing.Point(6, 8);
			this.ActiveMailClassesLabel.Name = "ActiveMailClassesLabel";
			this.ActiveMailClassesLabel.Size = new System.Drawing.Size(844, 16);
			this.ActiveMailClassesLabel.TabIndex = 0;
			this.ActiveMailClassesLabel.Text = "Select mail classes to include in the Mail Class drop-down list.";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.NoMailClassCB);
			this.groupBox4.Controls.Add(this.FirstClassLetterCB);
			this.groupBox4.Controls.Add(this.FirstClassFlatCB);
			this.groupBox4.Controls.Add(this.FirstClassPackageCB);
			this.groupBox4.Controls.Add(this.FirstClassPackageRetailCB);
			this.groupBox4.Controls.Add(this.StandardPostCB);
			this.groupBox4.Controls.Add(this.ParcelSelectCB);
			this.groupBox4.Controls.Add(this.MediaMailCB);
			this.groupBox4.Controls.Add(this.BoundPrintedParcelCB);
			this.groupBox4.Controls.Add(this.BoundPrintedFlatCB);
			this.groupBox4.Controls.Add(this.LibraryMailCB);
			this.groupBox4.Controls.Add(this.MetroPostCB);
			this.groupBox4.Controls.Add(this.PriorityMailCB);
			this.groupBox4.Controls.Add(this.PriorityMailFlatEnvCB);
			this.groupBox4.Controls.Add(this.PriorityMailLegalFlatEnvCB);
			this.groupBox4.Controls.Add(this.PriorityMailFlatPaddedEnvCB);
			this.groupBox4.Controls.Add(this.PriorityMailGiftCardFlatEnvCB);
			this.groupBox4.Controls.Add(this.PriorityMailWindowFlatEnvCB);
			this.groupBox4.Controls.Add(this.PriorityMailCardboardFlatEnvCB);
			this.groupBox4.Controls.Add(this.PriorityMailFlatBoxCB);
			this.groupBox4.Controls.Add(this.PriorityMailSmallFlatBoxCB);
			this.groupBox4.Controls.Add(this.PriorityMailLargeFlatBoxCB);
			this.groupBox4.Controls.Add(this.PriorityMailLargeFlatBoardGameBoxCB);
			this.groupBox4.Controls.Add(this.PriorityMailRegAFlatBoxCB);
			this.groupBox4.Controls.Add(this.PriorityMailRegBFlatBoxCB);
			this.groupBox4.Controls.Add(this.ExpressMailCB);
			this.groupBox4.Controls.Add(this.ExpressMailFlatCB);
			this.groupBox4.Controls.Add(this.ExpressMailLegalFlatCB);
			this.groupBox4.Controls.Add(this.ExpressMailFlatPaddedEnvCB);
			this.groupBox4.Location = new System.Drawing.Point(6, 28);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(844, 262);
			this.groupBox4.TabIndex = 1;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Domestic";
			// 
			// NoMailClassCB
			// 
			this.NoMailClassCB.AutoSize = true;
			this.NoMailClassCB.Location = new System.Drawing.Point(12, 18);
			this.NoMailClassCB.Name = "NoMailClassCB";
			this.NoMailClassCB.Size = new System.Drawing.Size(97, 17);
			this.NoMailClassCB.TabIndex = 0;
			this.NoMailClassCB.Text = "No Mail Class";
			this.NoMailClassCB.UseVisualStyleBackColor = true;
			// 
			// FirstClassLetterCB
			// 
			this.FirstClassLetterCB.AutoSize = true;
			this.FirstClassLetterCB.Location = new System.Drawing.Point(12, 36);
			this.FirstClassLetterCB.Name = "FirstClassLetterCB";
			this.FirstClassLetterCB.Size = new System.Drawing.Size(157, 17);
			this.FirstClassLetterCB.TabIndex = 1;
			this.FirstClassLetterCB.Text = "First-Class Mail Letter";
			this.FirstClassLetterCB.UseVisualStyleBackColor = true;
			this.FirstClassLetterCB.CheckedChanged += new System.EventHandler(this.FirstClassLetterCB_CheckedChanged);
			// 
			// FirstClassFlatCB
			// 
			this.FirstClassFlatCB.AutoSize = true;
			this.FirstClassFlatCB.Location = new System.Drawing.Point(12, 54);
			this.FirstClassFlatCB.Name = "FirstClassFlatCB";
			this.FirstClassFlatCB.Size = new System.Drawing.Size(205, 17);
			this.FirstClassFlatCB.TabIndex = 2;
			this.FirstClassFlatCB.Text = "First-Class Mail Large Envelope";
			this.FirstClassFlatCB.UseVisualStyleBackColor = true;
			// 
			// FirstClassPackageCB
			// 
			this.FirstClassPackageCB.AutoSize = true;
			this.FirstClassPackageCB.Location = new System.Drawing.Point(12, 72);
			this.FirstClassPackageCB.Name = "FirstClassPackageCB";
			this.FirstClassPackageCB.Size = new System.Drawing.Size(181, 17);
			this.FirstClassPackageCB.TabIndex = 3;
			this.FirstClassPackageCB.Text = "First-Class Package Service";
			this.FirstClassPackageCB.UseVisualStyleBackColor = true;
			// 
			// FirstClassPackageRetailCB
			// 
			this.FirstClassPackageRetailCB.AutoSize = true;
			this.FirstClassPackageRetailCB.Location = new System.Drawing.Point(12, 90);
			this.FirstClassPackageRetailCB.Name = "FirstClassPackageRetailCB";
			this.FirstClassPackageRetailCB.Size = new System.Drawing.Size(187, 17);
			this.FirstClassPackageRetailCB.TabIndex = 4;
			this.FirstClassPackageRetailCB.Text = "First-Class Package (Retail)";
			this.FirstClassPackageRetailCB.UseVisualStyleBackColor = true;
			// 
			// StandardPostCB
			// 
			this.StandardPostCB.AutoSize = true;
			this.StandardPostCB.Location = new System.Drawing.Point(12, 108);
			this.StandardPostCB.Name = "StandardPostCB";
			this.StandardPostCB.Size = new System.Drawing.Size(97, 17);
			this.StandardPostCB.TabIndex = 5;
			this.StandardPostCB.Text = "Standard Post";
			this.StandardPostCB.UseVisualStyleBackColor = true;
			// 
			// ParcelSelectCB
			// 
			this.ParcelSelectCB.AutoSize = true;
			this.ParcelSelectCB.Location = new System.Drawing.Point(12, 126);
			this.ParcelSelectCB.Name = "ParcelSelectCB";
			this.ParcelSelectCB.Size = new System.Drawing.Size(139, 17);
			this.ParcelSelectCB.TabIndex = 6;
			this.ParcelSelectCB.Text = "Parcel Select Ground";
			this.ParcelSelectCB.UseVisualStyleBackColor = true;
			// 
			// MediaMailCB
			// 
			this.MediaMailCB.AutoSize = true;
			this.MediaMailCB.Location = new System.Drawing.Point(12, 144);
			this.MediaMailCB.Name = "MediaMailCB";
			this.MediaMailCB.Size = new System.Drawing.Size(79, 17);
			this.MediaMailCB.TabIndex = 7;
			this.MediaMailCB.Text = "Media Mail";
			this.MediaMailCB.UseVisualStyleBackColor = true;
			// 
			// BoundPrintedParcelCB
			// 
			this.BoundPrintedParcelCB.AutoSize = true;
			this.BoundPrintedParcelCB.Location = new System.Drawing.Point(12, 162);
			this.BoundPrintedParcelCB.Name = "BoundPrintedParcelCB";
			this.BoundPrintedParcelCB.Size = new System.Drawing.Size(181, 17);
			this.BoundPrintedParcelCB.TabIndex = 8;
			this.BoundPrintedParcelCB.Text = "Bound Printed Matter Parcel";
			this.BoundPrintedParcelCB.UseVisualStyleBackColor = true;
			// 
			// BoundPrintedFlatCB
			// 
			this.BoundPrintedFlatCB.AutoSize = true;
			this.BoundPrintedFlatCB.Location = new System.Drawing.Point(12, 180);
			this.BoundPrintedFlatCB.Name = "BoundPrintedFlatCB";
			this.BoundPrintedFlatCB.Size = new System.Drawing.Size(229, 17);
			this.BoundPrintedFlatCB.TabIndex = 9;
			this.BoundPrintedFlatCB.Text = "Bound Printed Matter Large Envelope";
			this.BoundPrintedFlatCB.UseVisualStyleBackColor = true;
			// 
			// LibraryMailCB
			// 
			this.LibraryMailCB.AutoSize = true;
			this.LibraryMailCB.Location = new System.Drawing.Point(12, 198);
			this.LibraryMailCB.Name = "LibraryMailCB";
			this.LibraryMailCB.Size = new System.Drawing.Size(91, 17);
			this.LibraryMailCB.TabIndex = 10;
			this.LibraryMailCB.Text = "Library Mail";
			this.LibraryMailCB.UseVisualStyleBackColor = true;
			// 
			// MetroPostCB
			// 
			this.MetroPostCB.AutoSize = true;
			this.MetroPostCB.Location = new System.Drawing.Point(12, 216);
			this.MetroPostCB.Name = "MetroPostCB";
			this.MetroPostCB.Size = new System.Drawing.Size(73, 17);
			this.MetroPostCB.TabIndex = 11;
			this.MetroPostCB.Text = "MetroPost";
			this.MetroPostCB.UseVisualStyleBackColor = true;
			// 
			// PriorityMailCB
			// 
			this.PriorityMailCB.AutoSize = true;
			this.PriorityMailCB.Location = new System.Drawing.Point(292, 18);
			this.PriorityMailCB.Name = "PriorityMailCB";
			this.PriorityMailCB.Size = new System.Drawing.Size(97, 17);
			this.PriorityMailCB.TabIndex = 12;
			this.PriorityMailCB.Text = "Priority Mail";
			this.PriorityMailCB.UseVisualStyleBackColor = true;
			// 
			// PriorityMailFlatEnvCB
			// 
			this.PriorityMailFlatEnvCB.AutoSize = true;
			this.PriorityMailFlatEnvCB.Location = new System.Drawing.Point(292, 36);
			this.PriorityMailFlatEnvCB.Name = "PriorityMailFlatEnvCB";
			this.PriorityMailFlatEnvCB.Size = new System.Drawing.Size(211, 17);
			this.PriorityMailFlatEnvCB.TabIndex = 13;
			this.PriorityMailFlatEnvCB.Text = "Priority Mail Flat Rate Envelope";
			this.PriorityMailFlatEnvCB.UseVisualStyleBackColor = true;
			// 
			// PriorityMailLegalFlatEnvCB
			// 
			this.PriorityMailLegalFlatEnvCB.AutoSize = true;
			this.PriorityMailLegalFlatEnvCB.Location = new System.Drawing.Point(292, 54);
			this.PriorityMailLegalFlatEnvCB.Name = "PriorityMailLegalFlatEnvCB";
			this.PriorityMailLegalFlatEnvCB.Size = new System.Drawing.Size(247, 17);
			this.PriorityMailLegalFlatEnvCB.TabIndex = 14;
			this.PriorityMailLegalFlatEnvCB.Text = "Priority Mail Legal Flat Rate Envelope";
			this.PriorityMailLegalFlatEnvCB.UseVisualStyleBackColor = true;
			// 
			// PriorityMailFlatPaddedEnvCB
			// 
			this.PriorityMailFlatPaddedEnvCB.AutoSize = true;
			this.PriorityMailFlatPaddedEnvCB.Location = new System.Drawing.Point(292, 72);
			this.PriorityMailFlatPaddedEnvCB.Name = "PriorityMailFlatPaddedEnvCB";
			this.PriorityMailFlatPaddedEnvCB.Size = new System.Drawing.Size(253, 17);
			this.PriorityMailFlatPaddedEnvCB.TabIndex = 15;
			this.PriorityMailFlatPaddedEnvCB.Text = "Priority Mail Padded Flat Rate Envelope";
			this.PriorityMailFlatPaddedEnvCB.UseVisualStyleBackColor = true;
			// 
			// PriorityMailGiftCardFlatEnvCB
			// 
			this.PriorityMailGiftCardFlatEnvCB.AutoSize = true;
			this.PriorityMailGiftCardFlatEnvCB.Location = new System.Drawing.Point(292, 90);
			this.PriorityMailGiftCardFlatEnvCB.Name = "PriorityMailGiftCardFlatEnvCB";
			this.PriorityMailGiftCardFlatEnvCB.Size = new System.Drawing.Size(271, 17);
			this.PriorityMailGiftCardFlatEnvCB.TabIndex = 16;
			this.PriorityMailGiftCardFlatEnvCB.Text = "Priority Mail Gift Card Flat Rate Envelope";
			this.PriorityMailGiftCardFlatEnvCB.UseVisualStyleBackColor = true;
			// 
			// PriorityMailWindowFlatEnvCB
			// 
			this.PriorityMailWindowFlatEnvCB.AutoSize = true;
			this.PriorityMailWindowFlatEnvCB.Location = new System.Drawing.Point(292, 108);
			this.PriorityMailWindowFlatEnvCB.Name = "PriorityMailWindowFlatEnvCB";
			this.PriorityMailWindowFlatEnvCB.Size = new System.Drawing.Size(253, 17);
			this.PriorityMailWindowFlatEnvCB.TabIndex = 17;
			this.PriorityMailWindowFlatEnvCB.Text = "Priority Mail Window Flat Rate Envelope";
			this.PriorityMailWindowFlatEnvCB.UseVisualStyleBackColor = true;
			// 
			// PriorityMailCardboardFlatEnvCB
			// 
			this.PriorityMailCardboardFlatEnvCB.AutoSize = true;
			this.PriorityMailCardboardFlatEnvCB.Location = new System.Drawing.Point(292, 126);
			this.PriorityMailCardboardFlatEnvCB.Name = "PriorityMailCardboardFlatEnvCB";
			this.PriorityMailCardboardFlatEnvCB.Size = new System.Drawing.Size(271, 17);
			this.PriorityMailCardboardFlatEnvCB.TabIndex = 18;
			this.PriorityMailCardboardFlatEnvCB.Text = "Priority Mail Cardboard Flat Rate Envelope";
			this.PriorityMailCardboardFlatEnvCB.UseVisualStyleBackColor = true;
			// 
			// PriorityMailFlatBoxCB
			// 
			this.PriorityMailFlatBoxCB.AutoSize = true;
			this.PriorityMailFlatBoxCB.Location = new System.Drawing.Point(292, 144);
			this.PriorityMailFlatBoxCB.Name = "PriorityMailFlatBoxCB";
			this.PriorityMailFlatBoxCB.Size = new System.Drawing.Size(223, 17);
			this.PriorityMailFlatBoxCB.TabIndex = 19;
			this.PriorityMailFlatBoxCB.Text = "Priority Mail Medium Flat Rate Box";
			this.PriorityMailFlatBoxCB.UseVisualStyleBackColor = true;
			// 
			// PriorityMailSmallFlatBoxCB
			// 
			this.PriorityMailSmallFlatBoxCB.AutoSize = true;
			this.PriorityMailSmallFlatBoxCB.Location = new System.Drawing.Point(292, 162);
			this.PriorityMailSmallFlatBoxCB.Name = "PriorityMailSmallFlatBoxCB";
			this.PriorityMailSmallFlatBoxCB.Size = new System.Drawing.Size(217, 17);
			this.PriorityMailSmallFlatBoxCB.TabIndex = 20;
			this.PriorityMailSmallFlatBoxCB.Text = "Priority Mail Small Flat Rate Box";
			this.PriorityMailSmallFlatBoxCB.UseVisualStyleBackColor = true;
			// 
			// PriorityMailLargeFlatBoxCB
			// 
			this.PriorityMailLargeFlatBoxCB.AutoSize = true;
			this.PriorityMailLargeFlatBoxCB.Location = new System.Drawing.Point(292, 180);
			this.PriorityMailLargeFlatBoxCB.Name = "PriorityMailLargeFlatBoxCB";
			this.PriorityMailLargeFlatBoxCB.Size = new System.Drawing.Size(217, 17);
			this.PriorityMailLargeFlatBoxCB.TabIndex = 21;
			this.PriorityMailLargeFlatBoxCB.Text = "Priority Mail Large Flat Rate Box";
			this.PriorityMailLargeFlatBoxCB.UseVisualStyleBackColor = true;
			// 
			// PriorityMailLargeFlatBoardGameBoxCB
			// 
			this.PriorityMailLargeFlatBoardGameBoxCB.AutoSize = true;
			this.PriorityMailLargeFlatBoardGameBoxCB.Location = new System.Drawing.Point(292, 198);
			this.PriorityMailLargeFlatBoardGameBoxCB.Name = "PriorityMailLargeFlatBoardGameBoxCB";
			this.PriorityMailLargeFlatBoardGameBoxCB.Size = new System.Drawing.Size(283, 17);
			this.PriorityMailLargeFlatBoardGameBoxCB.TabIndex = 22;
			this.PriorityMailLargeFlatBoardGameBoxCB.Text = "Priority Mail Large Flat Rate Board Game Box";
			this.PriorityMailLargeFlatBoardGameBoxCB.UseVisualStyleBackColor = true;
			// 
			// PriorityMailRegAFlatBoxCB
			// 
			this.PriorityMailRegAFlatBoxCB.AutoSize = true;
			this.PriorityMailRegAFlatBoxCB.Location = new System.Drawing.Point(292, 216);
			this.PriorityMailRegAFlatBoxCB.Name = "PriorityMailRegAFlatBoxCB";
			this.PriorityMailRegAFlatBoxCB.Size = new System.Drawing.Size(217, 17);
			this.PriorityMailRegAFlatBoxCB.TabIndex = 23;
			this.PriorityMailRegAFlatBoxCB.Text = "Priority Mail Regional Rate Box A";
			this.PriorityMailRegAFlatBoxCB.UseVisualStyleBackColor = true;
			// 
			// PriorityMailRegBFlatBoxCB
			// 
			this.PriorityMailRegBFlatBoxCB.AutoSize = true;
			this.PriorityMailRegBFlatBoxCB.Location = new System.Drawing.Point(292, 234);
			this.PriorityMailRegBFlatBoxCB.Name = "PriorityMailRegBFlatBoxCB";
			this.PriorityMailRegBFlatBoxCB.Size = new System.Drawing.Size(217, 17);
			this.PriorityMailRegBFlatBoxCB.TabIndex = 24;
			this.PriorityMailRegBFlatBoxCB.Text = "Priority Mail Regional Rate Box B";
			this.PriorityMailRegBFlatBoxCB.UseVisualStyleBackColor = true;
			// 
			// ExpressMailCB
			// 
			this.ExpressMailCB.AutoSize = true;
			this.ExpressMailCB.Location = new System.Drawing.Point(572, 18);
			this.ExpressMailCB.Name = "ExpressMailCB";
			this.ExpressMailCB.Size = new System.Drawing.Size(145, 17);
			this.ExpressMailCB.TabIndex = 25;
			this.ExpressMailCB.Text = "Priority Mail Express";
			this.ExpressMailCB.UseVisualStyleBackColor = true;
			// 
			// ExpressMailFlatCB
			// 
			this.ExpressMailFlatCB.AutoSize = true;
			this.ExpressMailFlatCB.Location = new System.Drawing.Point(572, 36);
			this.ExpressMailFlatCB.Name = "ExpressMailFlatCB";
			this.ExpressMailFlatCB.Size = new System.Drawing.Size(259, 17);
			this.ExpressMailFlatCB.TabIndex = 26;
			this.ExpressMailFlatCB.Text = "Priority Mail Express Flat Rate Envelope";
			this.ExpressMailFlatCB.UseVisualStyleBackColor = true;
			// 
			// ExpressMailLegalFlatCB
			// 
			this.ExpressMailLegalFlatCB.AutoSize = true;
			this.ExpressMailLegalFlatCB.Location = new System.Drawing.Point(572, 54);
			this.ExpressMailLegalFlatCB.Name = "ExpressMailLegalFlatCB";
			this.ExpressMailLegalFlatCB.Size = new System.Drawing.Size(253, 17);
			this.ExpressMailLegalFlatCB.TabIndex = 27;
			this.ExpressMailLegalFlatCB.Text = "Priority Mail Express Legal FR Envelope";
			this.ExpressMailLegalFlatCB.UseVisualStyleBackColor = true;
			// 
			// ExpressMailFlatPaddedEnvCB
			// 
			this.ExpressMailFlatPaddedEnvCB.AutoSize = true;
			this.ExpressMailFlatPaddedEnvCB.Location = new System.Drawing.Point(572, 72);
			this.ExpressMailFlatPaddedEnvCB.Name = "ExpressMailFlatPaddedEnvCB";
			this.ExpressMailFlatPaddedEnvCB.Size = new System.Drawing.Size(259, 17);
			this.ExpressMailFlatPaddedEnvCB.TabIndex = 28;
			this.ExpressMailFlatPaddedEnvCB.Text = "Priority Mail Express Padded FR Envelope";
			this.ExpressMailFlatPaddedEnvCB.UseVisualStyleBackColor = true;
			// 
			// groupBox13
			// 
			this.groupBox13.Controls.Add(this.NoMailClassIntlCB);
			this.groupBox13.Controls.Add(this.IntlFirstClassLetterCB);
			this.groupBox13.Controls.Add(this.IntlFirstClassFlatCB);
			this.groupBox13.Controls.Add(this.IntlFirstClassCB);
			this.groupBox13.Controls.Add(this.IntlExpressMailCB);
			this.groupBox13.Controls.Add(this.IntlExpressMailFRenvCB);
			this.groupBox13.Controls.Add(this.IntlExpressMailLegalFRenvCB);
			this.groupBox13.Controls.Add(this.IntlExpressMailFlatPaddedEnvCB);
			this.groupBox13.Controls.Add(this.GxgCB);
			this.groupBox13.Controls.Add(this.IntlPriorityMailCB);
			this.groupBox13.Controls.Add(this.IntlPriorityMailFRenvCB);
			this.groupBox13.Controls.Add(this.IntlPriorityMailLegalFRenvCB);
			this.groupBox13.Controls.Add(this.IntlPriorityMailPaddedFRenvCB);
			this.groupBox13.Controls.Add(this.IntlPriorityMailFRboxCB);
			this.groupBox13.Controls.Add(this.IntlPriorityMailSFRboxCB);
			this.groupBox13.Controls.Add(this.IntlPriorityMailLFRboxCB);
			this.groupBox13.Controls.Add(this.IntlPriorityMailLFRboardGameBoxCB);
			this.groupBox13.Controls.Add(this.IntlPriorityMailFlatRateDvdBoxCB);
			this.groupBox13.Controls.Add(this.IntlPriorityMailLargeVideoBoxCB);
			this.groupBox13.Controls.Add(this.IntlPriorityMailRegAFlatBoxCB);
			this.groupBox13.Controls.Add(this.IntlPriorityMailRegBFlatBoxCB);
			this.groupBox13.Controls.Add(this.GlobalPostEconomyCB);
			this.groupBox13.Controls.Add(this.GlobalPostEconomyFlatCB);
			this.groupBox13.Controls.Add(this.GPSmartSaverEconomyCB);
			this.groupBox13.Controls.Add(this.GPSmartSaverEconomyFlatCB);
			this.groupBox13.Controls.Add(this.GlobalPostPriorityCB);
			this.groupBox13.Controls.Add(this.GPPriorityFREnvCB);
			this.groupBox13.Controls.Add(this.GPPriorityLegalFREnvCB);
			this.groupBox13.Controls.Add(this.GPPriorityPaddedFREnvCB);
			this.groupBox13.Controls.Add(this.GPPrioritySmallFlatRateBoxCB);
			this.groupBox13.Controls.Add(this.GPSmartSaverPriorityCB);
			this.groupBox13.Controls.Add(this.QuatalixGlobalServiceCB);
			this.groupBox13.Controls.Add(this.EGSSmartSaverCB);
			this.groupBox13.Location = new System.Drawing.Point(6, 296);
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.Size = new System.Drawing.Size(844, 244);
			this.groupBox13.TabIndex = 2;
			this.groupBox13.TabStop = false;
			this.groupBox13.Text = "International";
			// 
			// NoMailClassIntlCB
			// 
			this.NoMailClassIntlCB.AutoSize = true;
			this.NoMailClassIntlCB.Location = new System.Drawing.Point(12, 18);
			this.NoMailClassIntlCB.Name = "NoMailClassIntlCB";
			this.NoMailClassIntlCB.Size = new System.Drawing.Size(97, 17);
			this.NoMailClassIntlCB.TabIndex = 0;
			this.NoMailClassIntlCB.Text = "No Mail Class";
			this.NoMailClassIntlCB.UseVisualStyleBackColor = true;
			// 
			// IntlFirstClassLetterCB
			// 
			this.IntlFirstClassLetterCB.AutoSize = true;
			this.IntlFirstClassLetterCB.Location = new System.Drawing.Point(12, 36);
			this.IntlFirstClassLetterCB.Name = "IntlFirstClassLetterCB";
			this.IntlFirstClassLetterCB.Size = new System.Drawing.Size(187, 17);
			this.IntlFirstClassLetterCB.TabIndex = 1;
			this.IntlFirstClassLetterCB.Text = "First-Class Mail Intl Letter";
			this.IntlFirstClassLetterCB.UseVisualStyleBackColor = true;
			this.IntlFirstClassLetterCB.CheckedChanged += new System.EventHandler(this.IntlFirstClassLetterCB_CheckedChanged);
			// 
			// IntlFirstClassFlatCB
			// 
			this.IntlFirstClassFlatCB.AutoSize = true;
			this.IntlFirstClassFlatCB.Location = new System.Drawing.Point(12, 54);
			this.IntlFirstClassFlatCB.Name = "IntlFirstClassFlatCB";
			this.IntlFirstClassFlatCB.Size = new System.Drawing.Size(235, 17);
			this.IntlFirstClassFlatCB.TabIndex = 2;
			this.IntlFirstClassFlatCB.Text = "First-Class Mail Intl Large Envelope";
			this.IntlFirstClassFlatCB.UseVisualStyleBackColor = true;
			this.IntlFirstClassFlatCB.CheckedChanged += new System.EventHandler(this.IntlFirstClassFlatCB_CheckedChanged);
			// 
			// IntlFirstClassCB
			// 
			this.IntlFirstClassCB.AutoSize = true;
			this.IntlFirstClassCB.Location = new System.Drawing.Point(12, 72);
			this.IntlFirstClassCB.Name = "IntlFirstClassCB";
			this.IntlFirstClassCB.Size = new System.Drawing.Size(211, 17);
			this.IntlFirstClassCB.TabIndex = 3;
			this.IntlFirstClassCB.Text = "First-Class Package Intl Service";
			this.IntlFirstClassCB.UseVisualStyleBackColor = true;
			this.IntlFirstClassCB.CheckedChanged += new System.EventHandler(this.IntlFirstClassCB_CheckedChanged);
			// 
			// IntlExpressMailCB
			// 
			this.IntlExpressMailCB.AutoSize = true;
			this.IntlExpressMailCB.Location = new System.Drawing.Point(12, 90);
			this.IntlExpressMailCB.Name = "IntlExpressMailCB";
			this.IntlExpressMailCB.Size = new System.Drawing.Size(175, 17);
			this.IntlExpressMailCB.TabIndex = 4;
			this.IntlExpressMailCB.Text = "Priority Mail Express Intl";
			this.IntlExpressMailCB.UseVisualStyleBackColor = true;
			this.IntlExpressMailCB.CheckedChanged += new System.EventHandler(this.IntlExpressMailCB_CheckedChanged);
			// 
			// IntlExpressMailFRenvCB
			// 
			this.IntlExpressMailFRenvCB.AutoSize = true;
			this.IntlExpressMailFRenvCB.Location = new System.Drawing.Point(12, 108);
			this.IntlExpressMailFRenvCB.Name = "IntlExpressMailFRenvCB";
			this.IntlExpressMailFRenvCB.Size = new System.Drawing.Size(247, 17);
			this.IntlExpressMailFRenvCB.TabIndex = 5;
			this.IntlExpressMailFRenvCB.Text = "Priority Mail Express Intl FR Envelope";
			this.IntlExpressMailFRenvCB.UseVisualStyleBackColor = true;
			this.IntlExpressMailFRenvCB.CheckedChanged += new System.EventHandler(this.IntlExpressMailFRenvCB_CheckedChanged);
			// 
			// IntlExpressMailLegalFRenvCB
			// 
			this.IntlExpressMailLegalFRenvCB.AutoSize = true;
			this.IntlExpressMailLegalFRenvCB.Location = new System.Drawing.Point(12, 126);
			this.IntlExpressMailLegalFRenvCB.Name = "IntlExpressMailLegalFRenvCB";
			this.IntlExpressMailLegalFRenvCB.Size = new System.Drawing.Size(259, 17);
			this.IntlExpressMailLegalFRenvCB.TabIndex = 6;
			this.IntlExpressMailLegalFRenvCB.Text = "Priority Mail Express Intl Legal FR Env.";
			this.IntlExpressMailLegalFRenvCB.UseVisualStyleBackColor = true;
			this.IntlExpressMailLegalFRenvCB.CheckedChanged += new System.EventHandler(this.IntlExpressMailLegalFRenvCB_CheckedChanged);
			// 
			// IntlExpressMailFlatPaddedEnvCB
			// 
			this.IntlExpressMailFlatPaddedEnvCB.AutoSize = true;
			this.IntlExpressMailFlatPaddedEnvCB.Location = new System.Drawing.Point(12, 144);
			this.IntlExpressMailFlatPaddedEnvCB.Name = "IntlExpressMailFlatPaddedEnvCB";
			this.IntlExpressMailFlatPaddedEnvCB.Size = new System.Drawing.Size(265, 17);
			this.IntlExpressMailFlatPaddedEnvCB.TabIndex = 7;
			this.IntlExpressMailFlatPaddedEnvCB.Text = "Priority Mail Express Intl Padded FR Env.";
			this.IntlExpressMailFlatPaddedEnvCB.UseVisualStyleBackColor = true;
			this.IntlExpressMailFlatPaddedEnvCB.CheckedChanged += new System.EventHandler(this.IntlExpressMailFlatPaddedEnvCB_CheckedChanged);
			// 
			// GxgCB
			// 
			this.GxgCB.AutoSize = true;
			this.GxgCB.Location = new System.Drawing.Point(12, 162);
			this.GxgCB.Name = "GxgCB";
			this.GxgCB.Size = new System.Drawing.Size(169, 17);
			this.GxgCB.TabIndex = 8;
			this.GxgCB.Text = "Global Express Guaranteed";
			this.GxgCB.UseVisualStyleBackColor = true;
			// 
			// IntlPriorityMailCB
			// 
			this.IntlPriorityMailCB.AutoSize = true;
			this.IntlPriorityMailCB.Location = new System.Drawing.Point(292, 18);
			this.IntlPriorityMailCB.Name = "IntlPriorityMailCB";
			this.IntlPriorityMailCB.Size = new System.Drawing.Size(127, 17);
			this.IntlPriorityMailCB.TabIndex = 9;
			this.IntlPriorityMailCB.Text = "Priority Mail Intl";
			this.IntlPriorityMailCB.UseVisualStyleBackColor = true;
			// 
			// IntlPriorityMailFRenvCB
			// 
			this.IntlPriorityMailFRenvCB.AutoSize = true;
			this.IntlPriorityMailFRenvCB.Location = new System.Drawing.Point(292, 36);
			this.IntlPriorityMailFRenvCB.Name = "IntlPriorityMailFRenvCB";
			this.IntlPriorityMailFRenvCB.Size = new System.Drawing.Size(241, 17);
			this.IntlPriorityMailFRenvCB.TabIndex = 10;
			this.IntlPriorityMailFRenvCB.Text = "Priority Mail Intl Flat Rate Envelope";
			this.IntlPriorityMailFRenvCB.UseVisualStyleBackColor = true;
			// 
			// IntlPriorityMailLegalFRenvCB
			// 
			this.IntlPriorityMailLegalFRenvCB.AutoSize = true;
			this.IntlPriorityMailLegalFRenvCB.Location = new System.Drawing.Point(292, 54);
			this.IntlPriorityMailLegalFRenvCB.Name = "IntlPriorityMailLegalFRenvCB";
			this.IntlPriorityMailLegalFRenvCB.Size = new System.Drawing.Size(235, 17);
			this.IntlPriorityMailLegalFRenvCB.TabIndex = 11;
			this.IntlPriorityMailLegalFRenvCB.Text = "Priority Mail Intl Legal FR Envelope";
			this.IntlPriorityMailLegalFRenvCB.UseVisualStyleBackColor = true;
			// 
			// IntlPriorityMailPaddedFRenvCB
			// 
			this.IntlPriorityMailPaddedFRenvCB.AutoSize = true;
			this.IntlPriorityMailPaddedFRenvCB.Location = new System.Drawing.Point(292, 72);
			this.IntlPriorityMailPaddedFRenvCB.Name = "IntlPriorityMailPaddedFRenvCB";
			this.IntlPriorityMailPaddedFRenvCB.Size = new System.Drawing.Size(241, 17);
			this.IntlPriorityMailPaddedFRenvCB.TabIndex = 12;
			this.IntlPriorityMailPaddedFRenvCB.Text = "Priority Mail Intl Padded FR Envelope";
			this.IntlPriorityMailPaddedFRenvCB.UseVisualStyleBackColor = true;
			// 
			// IntlPriorityMailFRboxCB
			// 
			this.IntlPriorityMailFRboxCB.AutoSize = true;
			this.IntlPriorityMailFRboxCB.Location = new System.Drawing.Point(292, 90);
			this.IntlPriorityMailFRboxCB.Name = "IntlPriorityMailFRboxCB";
			this.IntlPriorityMailFRboxCB.Size = new System.Drawing.Size(253, 17);
			this.IntlPriorityMailFRboxCB.TabIndex = 13;
			this.IntlPriorityMailFRboxCB.Text = "Priority Mail Intl Medium Flat Rate Box";
			this.IntlPriorityMailFRboxCB.UseVisualStyleBackColor = true;
			// 
			// IntlPriorityMailSFRboxCB
			// 
			this.IntlPriorityMailSFRboxCB.AutoSize = true;
			this.IntlPriorityMailSFRboxCB.Location = new System.Drawing.Point(292, 108);
			this.IntlPriorityMailSFRboxCB.Name = "IntlPriorityMailSFRboxCB";
			this.IntlPriorityMailSFRboxCB.Size = new System.Drawing.Size(247, 17);
			this.IntlPriorityMailSFRboxCB.TabIndex = 14;
			this.IntlPriorityMailSFRboxCB.Text = "Priority Mail Intl Small Flat Rate Box";
			this.IntlPriorityMailSFRboxCB.UseVisualStyleBackColor = true;
			// 
			// IntlPriorityMailLFRboxCB
			// 
			this.IntlPriorityMailLFRboxCB.AutoSize = true;
			this.IntlPriorityMailLFRboxCB.Location = new System.Drawing.Point(292, 126);
			this.IntlPriorityMailLFRboxCB.Name = "IntlPriorityMailLFRboxCB";
			this.IntlPriorityMailLFRboxCB.Size = new System.Drawing.Size(247, 17);
			this.IntlPriorityMailLFRboxCB.TabIndex = 15;
			this.IntlPriorityMailLFRboxCB.Text = "Priority Mail Intl Large Flat Rate Box";
			this.IntlPriorityMailLFRboxCB.UseVisualStyleBackColor = true;
			// 
			// IntlPriorityMailLFRboardGameBoxCB
			// 
			this.IntlPriorityMailLFRboardGameBoxCB.AutoSize = true;
			this.IntlPriorityMailLFRboardGameBoxCB.Location = new System.Drawing.Point(292, 144);
			this.IntlPriorityMailLFRboardGameBoxCB.Name = "IntlPriorityMailLFRboardGameBoxCB";
			this.IntlPriorityMailLFRboardGameBoxCB.Size = new System.Drawing.Size(217, 17);
			this.IntlPriorityMailLFRboardGameBoxCB.TabIndex = 16;
			this.IntlPriorityMailLFRboardGameBoxCB.Text = "Priority Mail Intl Board Game Box";
			this.IntlPriorityMailLFRboardGameBoxCB.UseVisualStyleBackColor = true;
			// 
			// IntlPriorityMailFlatRateDvdBoxCB
			// 
			this.IntlPriorityMailFlatRateDvdBoxCB.AutoSize = true;
			this.IntlPriorityMailFlatRateDvdBoxCB.Location = new System.Drawing.Point(292, 162);
			this.IntlPriorityMailFlatRateDvdBoxCB.Name = "IntlPriorityMailFlatRateDvdBoxCB";
			this.IntlPriorityMailFlatRateDvdBoxCB.Size = new System.Drawing.Size(235, 17);
			this.IntlPriorityMailFlatRateDvdBoxCB.TabIndex = 17;
			this.IntlPriorityMailFlatRateDvdBoxCB.Text = "Priority Mail Intl Flat Rate DVD Box";
			this.IntlPriorityMailFlatRateDvdBoxCB.UseVisualStyleBackColor = true;
			// 
			// IntlPriorityMailLargeVideoBoxCB
			// 
			this.IntlPriorityMailLargeVideoBoxCB.AutoSize = true;
			this.IntlPriorityMailLargeVideoBoxCB.Location = new System.Drawing.Point(292, 180);
			this.IntlPriorityMailLargeVideoBoxCB.Name = "IntlPriorityMailLargeVideoBoxCB";
			this.IntlPriorityMailLargeVideoBoxCB.Size = new System.Drawing.Size(223, 17);
			this.IntlPriorityMailLargeVideoBoxCB.TabIndex = 18;
			this.IntlPriorityMailLargeVideoBoxCB.Text = "Priority Mail Intl Large Video Box";
			this.IntlPriorityMailLargeVideoBoxCB.UseVisualStyleBackColor = true;
			// 
			// IntlPriorityMailRegAFlatBoxCB
			// 
			this.IntlPriorityMailRegAFlatBoxCB.AutoSize = true;
			this.IntlPriorityMailRegAFlatBoxCB.Location = new System.Drawing.Point(292, 198);
			this.IntlPriorityMailRegAFlatBoxCB.Name = "IntlPriorityMailRegAFlatBoxCB";
			this.IntlPriorityMailRegAFlatBoxCB.Size = new System.Drawing.Size(247, 17);
			this.IntlPriorityMailRegAFlatBoxCB.TabIndex = 19;
			this.IntlPriorityMailRegAFlatBoxCB.Text = "Priority Mail Intl Regional Rate Box A";
			this.IntlPriorityMailRegAFlatBoxCB.UseVisualStyleBackColor = true;
			// 
			// IntlPriorityMailRegBFlatBoxCB
			// 
			this.IntlPriorityMailRegBFlatBoxCB.AutoSize = true;
			this.IntlPriorityMailRegBFlatBoxCB.Location = new System.Drawing.Point(292, 216);
			this.IntlPriorityMailRegBFlatBoxCB.Name = "IntlPriorityMailRegBFlatBoxCB";
			this.IntlPriorityMailRegBFlatBoxCB.Size = new System.Drawing.Size(247, 17);
			this.IntlPriorityMailRegBFlatBoxCB.TabIndex = 20;
			this.IntlPriorityMailRegBFlatBoxCB.Text = "Priority Mail Intl Regional Rate Box B";
			this.IntlPriorityMailRegBFlatBoxCB.UseVisualStyleBackColor = true;
			// 
			// GlobalPostEconomyCB
			// 
			this.GlobalPostEconomyCB.AutoSize = true;
			this.GlobalPostEconomyCB.Location = new System.Drawing.Point(572, 18);
			this.GlobalPostEconomyCB.Name = "GlobalPostEconomyCB";
			this.GlobalPostEconomyCB.Size = new System.Drawing.Size(127, 17);
			this.GlobalPostEconomyCB.TabIndex = 21;
			this.GlobalPostEconomyCB.Text = "GlobalPost Economy";
			this.GlobalPostEconomyCB.UseVisualStyleBackColor = true;
			this.GlobalPostEconomyCB.CheckedChanged += new System.EventHandler(this.GlobalPostEconomyCB_CheckedChanged);
			// 
			// GlobalPostEconomyFlatCB
			// 
			this.GlobalPostEconomyFlatCB.AutoSize = true;
			this.GlobalPostEconomyFlatCB.Location = new System.Drawing.Point(572, 36);
			this.GlobalPostEconomyFlatCB.Name = "GlobalPostEconomyFlatCB";
			this.GlobalPostEconomyFlatCB.Size = new System.Drawing.Size(157, 17);
			this.GlobalPostEconomyFlatCB.TabIndex = 22;
			this.GlobalPostEconomyFlatCB.Text = "GlobalPost Economy Flat";
			this.GlobalPostEconomyFlatCB.UseVisualStyleBackColor = true;
			this.GlobalPostEconomyFlatCB.CheckedChanged += new System.EventHandler(this.GlobalPostEconomyFlatCB_CheckedChanged);
			// 
			// GPSmartSaverEconomyCB
			// 
			this.GPSmartSaverEconomyCB.AutoSize = true;
			this.GPSmartSaverEconomyCB.Location = new System.Drawing.Point(572, 54);
			this.GPSmartSaverEconomyCB.Name = "GPSmartSaverEconomyCB";
			this.GPSmartSaverEconomyCB.Size = new System.Drawing.Size(193, 17);
			this.GPSmartSaverEconomyCB.TabIndex = 23;
			this.GPSmartSaverEconomyCB.Text = "GlobalPost SmartSaver Economy";
			this.GPSmartSaverEconomyCB.UseVisualStyleBackColor = true;
			// 
			// GPSmartSaverEconomyFlatCB
			// 
			this.GPSmartSaverEconomyFlatCB.AutoSize = true;
			this.GPSmartSaverEconomyFlatCB.Location = new System.Drawing.Point(572, 72);
			this.GPSmartSaverEconomyFlatCB.Name = "GPSmartSaverEconomyFlatCB";
			this.GPSmartSaverEconomyFlatCB.Size = new System.Drawing.Size(223, 17);
			this.GPSmartSaverEconomyFlatCB.TabIndex = 24;
			this.GPSmartSaverEconomyFlatCB.Text = "GlobalPost SmartSaver Economy Flat";
			this.GPSmartSaverEconomyFlatCB.UseVisualStyleBackColor = true;
			// 
			// GlobalPostPriorityCB
			// 
			this.GlobalPostPriorityCB.AutoSize = true;
			this.GlobalPostPriorityCB.Location = new System.Drawing.Point(572, 90);
			this.GlobalPostPriorityCB.Name = "GlobalPostPriorityCB";
			this.GlobalPostPriorityCB.Size = new System.Drawing.Size(133, 17);
			this.GlobalPostPriorityCB.TabIndex = 25;
			this.GlobalPostPriorityCB.Text = "GlobalPost Priority";
			this.GlobalPostPriorityCB.UseVisualStyleBackColor = true;
			this.GlobalPostPriorityCB.CheckedChanged += new System.EventHandler(this.GlobalPostPriorityCB_CheckedChanged);
			// 
			// GPPriorityFREnvCB
			// 
			this.GPPriorityFREnvCB.AutoSize = true;
			this.GPPriorityFREnvCB.Location = new System.Drawing.Point(572, 108);
			this.GPPriorityFREnvCB.Name = "GPPriorityFREnvCB";
			this.GPPriorityFREnvCB.Size = new System.Drawing.Size(205, 17);
			this.GPPriorityFREnvCB.TabIndex = 26;
			this.GPPriorityFREnvCB.Text = "GlobalPost Priority FR Envelope";
			this.GPPriorityFREnvCB.UseVisualStyleBackColor = true;
			// 
			// GPPriorityLegalFREnvCB
			// 
			this.GPPriorityLegalFREnvCB.AutoSize = true;
			this.GPPriorityLegalFREnvCB.Location = new System.Drawing.Point(572, 126);
			this.GPPriorityLegalFREnvCB.Name = "GPPriorityLegalFREnvCB";
			this.GPPriorityLegalFREnvCB.Size = new System.Drawing.Size(241, 17);
			this.GPPriorityLegalFREnvCB.TabIndex = 27;
			this.GPPriorityLegalFREnvCB.Text = "GlobalPost Priority Legal FR Envelope";
			this.GPPriorityLegalFREnvCB.UseVisualStyleBackColor = true;
			// 
			// GPPriorityPaddedFREnvCB
			// 
			this.GPPriorityPaddedFREnvCB.AutoSize = true;
			this.GPPriorityPaddedFREnvCB.Location = new System.Drawing.Point(572, 144);
			this.GPPriorityPaddedFREnvCB.Name = "GPPriorityPaddedFREnvCB";
			this.GPPriorityPaddedFREnvCB.Size = new System.Drawing.Size(247, 17);
			this.GPPriorityPaddedFREnvCB.TabIndex = 28;
			this.GPPriorityPaddedFREnvCB.Text = "GlobalPost Priority Padded FR Envelope";
			this.GPPriorityPaddedFREnvCB.UseVisualStyleBackColor = true;
			// 
			// GPPrioritySmallFlatRateBoxCB
			// 
			this.GPPrioritySmallFlatRateBoxCB.AutoSize = true;
			this.GPPrioritySmallFlatRateBoxCB.Location = new System.Drawing.Point(572, 162);
			this.GPPrioritySmallFlatRateBoxCB.Name = "GPPrioritySmallFlatRateBoxCB";
			this.GPPrioritySmallFlatRateBoxCB.Size = new System.Drawing.Size(211, 17);
			this.GPPrioritySmallFlatRateBoxCB.TabIndex = 29;
			this.GPPrioritySmallFlatRateBoxCB.Text = "GlobalPost Priority Small FR Box";
			this.GPPrioritySmallFlatRateBoxCB.UseVisualStyleBackColor = true;
			// 
			// GPSmartSaverPriorityCB
			// 
			this.GPSmartSaverPriorityCB.AutoSize = true;
			this.GPSmartSaverPriorityCB.Location = new System.Drawing.Point(572, 180);
			this.GPSmartSaverPriorityCB.Name = "GPSmartSaverPriorityCB";
			this.GPSmartSaverPriorityCB.Size = new System.Drawing.Size(199, 17);
			this.GPSmartSaverPriorityCB.TabIndex = 30;
			this.GPSmartSaverPriorityCB.Text = "GlobalPost SmartSaver Priority";
			this.GPSmartSaverPriorityCB.UseVisualStyleBackColor = true;
			// 
			// QuatalixGlobalServiceCB
			// 
			this.QuatalixGlobalServiceCB.AutoSize = true;
			this.QuatalixGlobalServiceCB.Location = new System.Drawing.Point(572, 198);
			this.QuatalixGlobalServiceCB.Name = "QuatalixGlobalServiceCB";
			this.QuatalixGlobalServiceCB.Size = new System.Drawing.Size(157, 17);
			this.QuatalixGlobalServiceCB.TabIndex = 31;
			this.QuatalixGlobalServiceCB.Text = "Quatalix Global Service";
			this.QuatalixGlobalServiceCB.UseVisualStyleBackColor = true;
			this.QuatalixGlobalServiceCB.CheckedChanged += new System.EventHandler(this.QuatalixGlobalServiceCB_CheckedChanged);
			// 
			// EGSSmartSaverCB
			// 
			this.EGSSmartSaverCB.AutoSize = true;
			this.EGSSmartSaverCB.Location = new System.Drawing.Point(572, 216);
			this.EGSSmartSaverCB.Name = "EGSSmartSaverCB";
			this.EGSSmartSaverCB.Size = new System.Drawing.Size(223, 17);
			this.EGSSmartSaverCB.TabIndex = 32;
			this.EGSSmartSaverCB.Text = "Quatalix Global Service SmartSaver";
			this.EGSSmartSaverCB.UseVisualStyleBackColor = true;
			// 
			// MailClassOptionsTab
			// 
			this.MailClassOptionsTab.Controls.Add(this.groupBox10);
			this.MailClassOptionsTab.Controls.Add(this.groupBox6);
			this.MailClassOptionsTab.Location = new System.Drawing.Point(4, 22);
			this.MailClassOptionsTab.Name = "MailClassOptionsTab";
			this.MailClassOptionsTab.Padding = new System.Windows.Forms.Padding(3);
			this.MailClassOptionsTab.Size = new System.Drawing.Size(856, 586);
			this.MailClassOptionsTab.TabIndex = 2;
			this.MailClassOptionsTab.Text = "Mail Classes and Services";
			this.MailClassOptionsTab.UseVisualStyleBackColor = true;
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add(this.UseDbMailClassValueCB);
			this.groupBox10.Controls.Add(this.DiscountRateCB);
			this.groupBox10.Controls.Add(this.SwitchPriorityToFirstCB);
			this.groupBox10.Controls.Add(this.SwitchPriorityToFirstCombobox);
			this.groupBox10.Controls.Add(this.label8);
			this.groupBox10.Controls.Add(this.SwitchFirstToPriorityCB);
			this.groupBox10.Controls.Add(this.SwitchFirstClassToPriorityCombobox);
			this.groupBox10.Controls.Add(this.label10);
			this.groupBox10.Controls.Add(this.SwitchFirstToLargeEnvCB);
			this.groupBox10.Controls.Add(this.SwitchFirstClassToLargeEnvCombobox);
			this.groupBox10.Controls.Add(this.label18);
			this.groupBox10.Controls.Add(this.SwitchMediaToFirstClassCB);
			this.groupBox10.Controls.Add(this.SwitchMediaToFirstCombobox);
			this.groupBox10.Controls.Add(this.label5);
			this.groupBox10.Controls.Add(this.SwitchFirstClassToMediaCB);
			this.groupBox10.Controls.Add(this.SwitchFirstClassToMediaCombobox);
			this.groupBox10.Controls.Add(this.label9);
			this.groupBox10.Controls.Add(this.DefaultMailClassCB);
			this.groupBox10.Controls.Add(this.DefaultMailClassComboBox);
			this.groupBox10.Controls.Add(this.label3);
			this.groupBox10.Location = new System.Drawing.Point(6, 6);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new System.Drawing.Size(844, 240);
			this.groupBox10.TabIndex = 0;
			this.groupBox10.TabStop = false;
			this.groupBox10.Text = "Mail class";
			// 
			// UseDbMailClassValueCB
			// 
			this.UseDbMailClassValueCB.AutoSize = true;
			this.UseDbMailClassValueCB.Location = new System.Drawing.Point(12, 22);
			this.UseDbMailClassValueCB.Name = "UseDbMailClassValueCB";
			this.UseDbMailClassValueCB.Size = new System.Drawing.Size(325, 17);
			this.UseDbMailClassValueCB.TabIndex = 0;
			this.UseDbMailClassValueCB.Text = "Use the mail class from the database as the default";
			this.UseDbMailClassValueCB.UseVisualStyleBackColor = true;
			// 
			// DiscountRateCB
			// 
			this.DiscountRateCB.AutoSize = true;
			this.DiscountRateCB.Location = new System.Drawing.Point(12, 49);
			this.DiscountRateCB.Name = "DiscountRateCB";
			this.DiscountRateCB.Size = new System.Drawing.Size(253, 17);
			this.DiscountRateCB.TabIndex = 1;
			this.DiscountRateCB.Text = "Show postage at the discount rate level";
			this.DiscountRateCB.UseVisualStyleBackColor = true;
			// 
			// SwitchPriorityToFirstCB
			// 
			this.SwitchPriorityToFirstCB.AutoSize = true;
			this.SwitchPriorityToFirstCB.Location = new System.Drawing.Point(12, 76);
			this.SwitchPriorityToFirstCB.Name = "SwitchPriorityToFirstCB";
			this.SwitchPriorityToFirstCB.Size = new System.Drawing.Size(157, 17);
			this.SwitchPriorityToFirstCB.TabIndex = 2;
			this.SwitchPriorityToFirstCB.Text = "Switch Priority Mail to";
			this.SwitchPriorityToFirstCB.UseVisualStyleBackColor = true;
			// 
			// SwitchPriorityToFirstCombobox
			// 
			this.SwitchPriorityToFirstCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SwitchPriorityToFirstCombobox.FormattingEnabled = true;
			this.SwitchPriorityToFirstCombobox.Location = new System.Drawing.Point(250, 74);
			this.SwitchPriorityToFirstCombobox.Name = "SwitchPriorityToFirstCombobox";
			this.SwitchPriorityToFirstCombobox.Size = new System.Drawing.Size(260, 21);
			this.SwitchPriorityToFirstCombobox.TabIndex = 3;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(518, 77);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(201, 13);
			this.label8.TabIndex = 4;
			this.label8.Text = "when the weight is 13 oz. or less";
			// 
			// SwitchFirstToPriorityCB
			// 
			this.SwitchFirstToPriorityCB.AutoSize = true;
			this.SwitchFirstToPriorityCB.Location = new System.Drawing.Point(12, 103);
			this.SwitchFirstToPriorityCB.Name = "SwitchFirstToPriorityCB";
			this.SwitchFirstToPriorityCB.Size = new System.Drawing.Size(55, 17);
			this.SwitchFirstToPriorityCB.TabIndex = 5;
			this.SwitchFirstToPriorityCB.Text = "Switch";
			this.SwitchFirstToPriorityCB.UseVisualStyleBackColor = true;
			// 
			// SwitchFirstClassToPriorityCombobox
			// 
			this.SwitchFirstClassToPriorityCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SwitchFirstClassToPriorityCombobox.FormattingEnabled = true;
			this.SwitchFirstClassToPriorityCombobox.Location = new System.Drawing.Point(250, 101);
			this.SwitchFirstClassToPriorityCombobox.Name = "SwitchFirstClassToPriorityCombobox";
			this.SwitchFirstClassToPriorityCombobox.Size = new System.Drawing.Size(260, 21);
			this.SwitchFirstClassToPriorityCombobox.TabIndex = 6;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(518, 104);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(285, 13);
			this.label10.TabIndex = 7;
			this.label10.Text = "to Priority Mail when the weight is over 13 oz.";
			this.label10.Click += new System.EventHandler(this.label10_Click);
			// 
			// SwitchFirstToLargeEnvCB
			// 
			this.SwitchFirstToLargeEnvCB.AutoSize = true;
			this.SwitchFirstToLargeEnvCB.Location = new System.Drawing.Point(12, 130);
			this.SwitchFirstToLargeEnvCB.Name = "SwitchFirstToLargeEnvCB";
			this.SwitchFirstToLargeEnvCB.Size = new System.Drawing.Size(217, 17);
			this.SwitchFirstToLargeEnvCB.TabIndex = 8;
			this.SwitchFirstToLargeEnvCB.Text = "Switch First-Class Mail Letter to";
			this.SwitchFirstToLargeEnvCB.UseVisualStyleBackColor = true;
			// 
			// SwitchFirstClassToLargeEnvCombobox
			// 
			this.SwitchFirstClassToLargeEnvCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SwitchFirstClassToLargeEnvCombobox.FormattingEnabled = true;
			this.SwitchFirstClassToLargeEnvCombobox.Location = new System.Drawing.Point(250, 128);
			this.SwitchFirstClassToLargeEnvCombobox.Name = "SwitchFirstClassToLargeEnvCombobox";
			this.SwitchFirstClassToLargeEnvCombobox.Size = new System.Drawing.Size(260, 21);
			this.SwitchFirstClassToLargeEnvCombobox.TabIndex = 9;
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(518, 131);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(249, 13);
			this.label18.TabIndex = 10;
			this.label18.Text = "when the letter is too heavy or too large";
			// 
			// SwitchMediaToFirstClassCB
			// 
			this.SwitchMediaToFirstClassCB.AutoSize = true;
			this.SwitchMediaToFirstClassCB.Location = new System.Drawing.Point(12, 157);
			this.SwitchMediaToFirstClassCB.Name = "SwitchMediaToFirstClassCB";
			this.SwitchMediaToFirstClassCB.Size = new System.Drawing.Size(139, 17);
			this.SwitchMediaToFirstClassCB.TabIndex = 11;
			this.SwitchMediaToFirstClassCB.Text = "Switch Media Mail to";
			this.SwitchMediaToFirstClassCB.UseVisualStyleBackColor = true;
			// 
			// SwitchMediaToFirstCombobox
			// 
			this.SwitchMediaToFirstCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SwitchMediaToFirstCombobox.FormattingEnabled = true;
			this.SwitchMediaToFirstCombobox.Location = new System.Drawing.Point(250, 155);
			this.SwitchMediaToFirstCombobox.Name = "SwitchMediaToFirstCombobox";
			this.SwitchMediaToFirstCombobox.Size = new System.Drawing.Size(260, 21);
			this.SwitchMediaToFirstCombobox.TabIndex = 12;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(518, 158);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(111, 13);
			this.label5.TabIndex = 13;
			this.label5.Text = "when it costs less";
			// 
			// SwitchFirstClassToMediaCB
			// 
			this.SwitchFirstClassToMediaCB.AutoSize = true;
			this.SwitchFirstClassToMediaCB.Location = new System.Drawing.Point(12, 184);
			this.SwitchFirstClassToMediaCB.Name = "SwitchFirstClassToMediaCB";
			this.SwitchFirstClassToMediaCB.Size = new System.Drawing.Size(55, 17);
			this.SwitchFirstClassToMediaCB.TabIndex = 14;
			this.SwitchFirstClassToMediaCB.Text = "Switch";
			this.SwitchFirstClassToMediaCB.UseVisualStyleBackColor = true;
			// 
			// SwitchFirstClassToMediaCombobox
			// 
			this.SwitchFirstClassToMediaCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SwitchFirstClassToMediaCombobox.FormattingEnabled = true;
			this.SwitchFirstClassToMediaCombobox.Location = new System.Drawing.Point(250, 182);
			this.SwitchFirstClassToMediaCombobox.Name = "SwitchFirstClassToMediaCombobox";
			this.SwitchFirstClassToMediaCombobox.Size = new System.Drawing.Size(260, 21);
			this.SwitchFirstClassToMediaCombobox.TabIndex = 15;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(518, 185);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(195, 13);
			this.label9.TabIndex = 16;
			this.label9.Text = "to Media Mail when it costs less";
			// 
			// DefaultMailClassCB
			// 
			this.DefaultMailClassCB.AutoSize = true;
			this.DefaultMailClassCB.Location = new System.Drawing.Point(12, 211);
			this.DefaultMailClassCB.Name = "DefaultMailClassCB";
			this.DefaultMailClassCB.Size = new System.Drawing.Size(217, 17);
			this.DefaultMailClassCB.TabIndex = 17;
			this.DefaultMailClassCB.Text = "After each label print, switch to";
			this.DefaultMailClassCB.UseVisualStyleBackColor = true;
			// 
			// DefaultMailClassComboBox
			// 
			this.DefaultMailClassComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.DefaultMailClassComboBox.FormattingEnabled = true;
			this.DefaultMailClassComboBox.Location = new System.Drawing.Point(250, 209);
			this.DefaultMailClassComboBox.Name = "DefaultMailClassComboBox";
			this.DefaultMailClassComboBox.Size = new System.Drawing.Size(260, 21);
			this.DefaultMailClassComboBox.TabIndex = 18;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(518, 212);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(147, 13);
			this.label3.TabIndex = 19;
			this.label3.Text = "(the default mail class)";
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.UseInsuranceChkB);
			this.groupBox6.Controls.Add(this.InsuranceTypeCB);
			this.groupBox6.Controls.Add(this.label4);
			this.groupBox6.Controls.Add(this.UseDbTrackingValueCB);
			this.groupBox6.Controls.Add(this.DisableInsuranceCB);
			this.groupBox6.Controls.Add(this.InsuranceThresholdCB);
			this.groupBox6.Controls.Add(this.InsuranceThresholdUD);
			this.groupBox6.Controls.Add(this.DcWithPriorityCB);
			this.groupBox6.Controls.Add(this.DcOffWithOthersCB);
			this.groupBox6.Controls.Add(this.TurnOffAllOptServicesCB);
			this.groupBox6.Controls.Add(this.ResetCodCB);
			this.groupBox6.Controls.Add(this.ResetInsuranceToNoneCB);
			this.groupBox6.Location = new System.Drawing.Point(6, 252);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(844, 240);
			this.groupBox6.TabIndex = 1;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Insurance and services";
			// 
			// UseInsuranceChkB
			// 
			this.UseInsuranceChkB.AutoSize = true;
			this.UseInsuranceChkB.Location = new System.Drawing.Point(12, 22);
			this.UseInsuranceChkB.Name = "UseInsuranceChkB";
			this.UseInsuranceChkB.Size = new System.Drawing.Size(103, 17);
			this.UseInsuranceChkB.TabIndex = 0;
			this.UseInsuranceChkB.Text = "Use insurance:";
			this.UseInsuranceChkB.UseVisualStyleBackColor = true;
			// 
			// InsuranceTypeCB
			// 
			this.InsuranceTypeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.InsuranceTypeCB.FormattingEnabled = true;
			this.InsuranceTypeCB.Items.AddRange(new object[] {
			"Quatalix",
			"USPS",
			"Third Party"});
			this.InsuranceTypeCB.Location = new System.Drawing.Point(120, 20);
			this.InsuranceTypeCB.Name = "InsuranceTypeCB";
			this.InsuranceTypeCB.Size = new System.Drawing.Size(120, 21);
			this.InsuranceTypeCB.TabIndex = 1;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(260, 23);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(201, 13);
			this.label4.TabIndex = 2;
			this.label4.Text = "insurance provider for new labels";
			this.label4.Click += new System.EventHandler(this.label4_Click);
			// 
			// UseDbTrackingValueCB
			// 
			this.UseDbTrackingValueCB.AutoSize = true;
			this.UseDbTrackingValueCB.Location = new System.Drawing.Point(12, 46);
			this.UseDbTrackingValueCB.Name = "UseDbTrackingValueCB";
			this.UseDbTrackingValueCB.Size = new System.Drawing.Size(361, 17);
			this.UseDbTrackingValueCB.TabIndex = 3;
			this.UseDbTrackingValueCB.Text = "Use the tracking service from the database as the default";
			this.UseDbTrackingValueCB.UseVisualStyleBackColor = true;
			// 
			// DisableInsuranceCB
			// 
			this.DisableInsuranceCB.AutoSize = true;
			this.DisableInsuranceCB.Location = new System.Drawing.Point(12, 70);
			this.DisableInsuranceCB.Name = "DisableInsuranceCB";
			this.DisableInsuranceCB.Size = new System.Drawing.Size(265, 17);
			this.DisableInsuranceCB.TabIndex = 4;
			this.DisableInsuranceCB.Text = "Turn off insurance when the value is zero";
			this.DisableInsuranceCB.UseVisualStyleBackColor = true;
			this.DisableInsuranceCB.CheckedChanged += new System.EventHandler(this.DisableInsuranceCB_CheckedChanged);
			// 
			// InsuranceThresholdCB
			// 
			this.InsuranceThresholdCB.AutoSize = true;
			this.InsuranceThresholdCB.Location = new System.Drawing.Point(12, 94);
			this.InsuranceThresholdCB.Name = "InsuranceThresholdCB";
			this.InsuranceThresholdCB.Size = new System.Drawing.Size(271, 17);
			this.InsuranceThresholdCB.TabIndex = 5;
			this.InsuranceThresholdCB.Text = "Turn on insurance when the value is over $";
			this.InsuranceThresholdCB.UseVisualStyleBackColor = true;
			// 
			// InsuranceThresholdUD
			// 
			this.InsuranceThresholdUD.Location = new System.Drawing.Point(290, 92);
			this.InsuranceThresholdUD.Maximum = new decimal(new int[] {
				100000,
				0,
				0,
				0});
			this.InsuranceThresholdUD.Name = "InsuranceThresholdUD";
			this.InsuranceThresholdUD.Size = new System.Drawing.Size(80, 20);
			this.InsuranceThresholdUD.TabIndex = 6;
			this.InsuranceThresholdUD.ValueChanged += new System.EventHandler(this.InsuranceThresholdUD_ValueChanged);
			// 
			// DcWithPriorityCB
			// 
			this.DcWithPriorityCB.AutoSize = true;
			this.DcWithPriorityCB.Location = new System.Drawing.Point(12, 118);
			this.DcWithPriorityCB.Name = "DcWithPriorityCB";
			this.DcWithPriorityCB.Size = new System.Drawing.Size(295, 17);
			this.DcWithPriorityCB.TabIndex = 7;
			this.DcWithPriorityCB.Text = "Select Delivery Confirmation for Priority Mail";
			this.DcWithPriorityCB.UseVisualStyleBackColor = true;
			// 
			// DcOffWithOthersCB
			// 
			this.DcOffWithOthersCB.AutoSize = true;
			this.DcOffWithOthersCB.Location = new System.Drawing.Point(12, 142);
			this.DcOffWithOthersCB.Name = "DcOffWithOthersCB";
			this.DcOffWithOthersCB.Size = new System.Drawing.Size(337, 17);
			this.DcOffWithOthersCB.TabIndex = 8;
			this.DcOffWithOthersCB.Text = "Turn off Delivery Confirmation for other mail classes";
			this.DcOffWithOthersCB.UseVisualStyleBackColor = true;
			// 
			// TurnOffAllOptServicesCB
			// 
			this.TurnOffAllOptServicesCB.AutoSize = true;
			this.TurnOffAllOptServicesCB.Location = new System.Drawing.Point(12, 166);
			this.TurnOffAllOptServicesCB.Name = "TurnOffAllOptServicesCB";
			this.TurnOffAllOptServicesCB.Size = new System.Drawing.Size(337, 17);
			this.TurnOffAllOptServicesCB.TabIndex = 9;
			this.TurnOffAllOptServicesCB.Text = "Turn off all optional services after each label print";
			this.TurnOffAllOptServicesCB.UseVisualStyleBackColor = true;
			// 
			// ResetCodCB
			// 
			this.ResetCodCB.AutoSize = true;
			this.ResetCodCB.Location = new System.Drawing.Point(12, 190);
			this.ResetCodCB.Name = "ResetCodCB";
			this.ResetCodCB.Size = new System.Drawing.Size(229, 17);
			this.ResetCodCB.TabIndex = 10;
			this.ResetCodCB.Text = "Turn off COD after each label print";
			this.ResetCodCB.UseVisualStyleBackColor = true;
			this.ResetCodCB.CheckedChanged += new System.EventHandler(this.ResetCodCB_CheckedChanged);
			// 
			// ResetInsuranceToNoneCB
			// 
			this.ResetInsuranceToNoneCB.AutoSize = true;
			this.ResetInsuranceToNoneCB.Location = new System.Drawing.Point(12, 214);
			this.ResetInsuranceToNoneCB.Name = "ResetInsuranceToNoneCB";
			this.ResetInsuranceToNoneCB.Size = new System.Drawing.Size(295, 17);
			this.ResetInsuranceToNoneCB.TabIndex = 11;
			this.ResetInsuranceToNoneCB.Text = "Reset insurance to none after each label print";
			this.ResetInsuranceToNoneCB.UseVisualStyleBackColor = true;
			// 
			// Scaletab
			// 
			this.Scaletab.Controls.Add(this.NoScaleRB);
			this.Scaletab.Controls.Add(this.SerialScaleRB);
			this.Scaletab.Controls.Add(this.label1);
			this.Scaletab.Controls.Add(this.SerialScaleCB);
			this.Scaletab.Controls.Add(this.label2);
			this.Scaletab.Controls.Add(this.SerialPortCB);
			this.Scaletab.Controls.Add(this.label6);
			this.Scaletab.Controls.Add(this.BaudRateCB);
			this.Scaletab.Controls.Add(this.label52);
			this.Scaletab.Controls.Add(this.FlowControlCB);
			this.Scaletab.Controls.Add(this.KeepCommOpenCB);
			this.Scaletab.Controls.Add(this.USBScaleRB);
			this.Scaletab.Controls.Add(this.USBscalesCB);
			this.Scaletab.Controls.Add(this.WaitForScaleStableCB);
			this.Scaletab.Controls.Add(this.AllowPrintZeroWeightCB);
			this.Scaletab.Controls.Add(this.ScaleDiagnosticsCB);
			this.Scaletab.Location = new System.Drawing.Point(4, 22);
			this.Scaletab.Name = "Scaletab";
			this.Scaletab.Padding = new System.Windows.Forms.Padding(3);
			this.Scaletab.Size = new System.Drawing.Size(856, 586);
			this.Scaletab.TabIndex = 3;
			this.Scaletab.Text = "Scale";
			this.Scaletab.UseVisualStyleBackColor = true;
			// 
			// NoScaleRB
			// 
			this.NoScaleRB.AutoSize = true;
			this.NoScaleRB.Checked = true;
			this.NoScaleRB.Location = new System.Drawing.Point(12, 12);
			this.NoScaleRB.Name = "NoScaleRB";
			this.NoScaleRB.Size = new System.Drawing.Size(67, 17);
			this.NoScaleRB.TabIndex = 0;
			this.NoScaleRB.TabStop = true;
			this.NoScaleRB.Text = "No scale";
			this.NoScaleRB.UseVisualStyleBackColor = true;
			this.NoScaleRB.CheckedChanged += new System.EventHandler(this.NoScaleRB_CheckedChanged);
			// 
			// SerialScaleRB
			// 
			this.SerialScaleRB.AutoSize = true;
			this.SerialScaleRB.Location = new System.Drawing.Point(12, 38);
			this.SerialScaleRB.Name = "SerialScaleRB";
			this.SerialScaleRB.Size = new System.Drawing.Size(91, 17);
			this.SerialScaleRB.TabIndex = 1;
			this.SerialScaleRB.TabStop = true;
			this.SerialScaleRB.Text = "Serial scale";
			this.SerialScaleRB.UseVisualStyleBackColor = true;
			this.SerialScaleRB.CheckedChanged += new System.EventHandler(this.SerialScaleRB_CheckedChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(36, 67);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(39, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Scale:";
			this.label1.Click += new System.EventHandler(this.label1_Click);
			// 
			// SerialScaleCB
			// 
			this.SerialScaleCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SerialScaleCB.Enabled = false;
			this.SerialScaleCB.FormattingEnabled = true;
			this.SerialScaleCB.Location = new System.Drawing.Point(130, 64);
			this.SerialScaleCB.Name = "SerialScaleCB";
			this.SerialScaleCB.Size = new System.Drawing.Size(260, 21);
			this.SerialScaleCB.TabIndex = 3;
			this.SerialScaleCB.SelectedIndexChanged += new System.EventHandler(this.SerialScaleCB_SelectedIndexChanged);
			this.SerialScaleCB.Click += new System.EventHandler(this.SerialScaleCB_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(36, 94);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(33, 13);
			this.label2.TabIndex = 4;
			this.label2.Text = "Port:";
			// 
			// SerialPortCB
			// 
			this.SerialPortCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SerialPortCB.Enabled = false;
			this.SerialPortCB.FormattingEnabled = true;
			this.SerialPortCB.Location = new System.Drawing.Point(130, 91);
			this.SerialPortCB.Name = "SerialPortCB";
			this.SerialPortCB.Size = new System.Drawing.Size(120, 21);
			this.SerialPortCB.TabIndex = 5;
			this.SerialPortCB.SelectedIndexChanged += new System.EventHandler(this.SerialPortCB_SelectedIndexChanged);
			this.SerialPortCB.Click += new System.EventHandler(this.SerialPortCB_Click);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(36, 121);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(63, 13);
			this.label6.TabIndex = 6;
			this.label6.Text = "Baud rate:";
			// 
			// BaudRateCB
			// 
			this.BaudRateCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.BaudRateCB.Enabled = false;
			this.BaudRateCB.FormattingEnabled = true;
			this.BaudRateCB.Location = new System.Drawing.Point(130, 118);
			this.BaudRateCB.Name = "BaudRateCB";
			this.BaudRateCB.Size = new System.Drawing.Size(120, 21);
			this.BaudRateCB.TabIndex = 7;
			// 
			// label52
			// 
			this.label52.AutoSize = true;
			this.label52.Location = new System.Drawing.Point(36, 148);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(81, 13);
			this.label52.TabIndex = 8;
			this.label52.Text = "Flow control:";
			// 
			// FlowControlCB
			// 
			this.FlowControlCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.FlowControlCB.Enabled = false;
			this.FlowControlCB.FormattingEnabled = true;
			this.FlowControlCB.Location = new System.Drawing.Point(130, 145);
			this.FlowControlCB.Name = "FlowControlCB";
			this.FlowControlCB.Size = new System.Drawing.Size(120, 21);
			this.FlowControlCB.TabIndex = 9;
			// 
			// KeepCommOpenCB
			// 
			this.KeepCommOpenCB.AutoSize = true;
			this.KeepCommOpenCB.Enabled = false;
			this.KeepCommOpenCB.Location = new System.Drawing.Point(36, 174);
			this.KeepCommOpenCB.Name = "KeepCommOpenCB";
			this.KeepCommOpenCB.Size = new System.Drawing.Size(169, 17);
			this.KeepCommOpenCB.TabIndex = 10;
			this.KeepCommOpenCB.Text = "Keep the serial port open";
			this.KeepCommOpenCB.UseVisualStyleBackColor = true;
			this.toolTip1.SetToolTip(this.KeepCommOpenCB, "Keeps the serial port open between readings instead of opening it for each reading.");
			// 
			// USBScaleRB
			// 
			this.USBScaleRB.AutoSize = true;
			this.USBScaleRB.Location = new System.Drawing.Point(12, 204);
			this.USBScaleRB.Name = "USBScaleRB";
			this.USBScaleRB.Size = new System.Drawing.Size(73, 17);
			this.USBScaleRB.TabIndex = 11;
			this.USBScaleRB.TabStop = true;
			this.USBScaleRB.Text = "USB scale";
			this.USBScaleRB.UseVisualStyleBackColor = true;
			this.USBScaleRB.CheckedChanged += new System.EventHandler(this.USBScaleRB_CheckedChanged);
			// 
			// USBscalesCB
			// 
			this.USBscalesCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.USBscalesCB.Enabled = false;
			this.USBscalesCB.FormattingEnabled = true;
			this.USBscalesCB.Location = new System.Drawing.Point(36, 228);
			this.USBscalesCB.Name = "USBscalesCB";
			this.USBscalesCB.Size = new System.Drawing.Size(354, 21);
			this.USBscalesCB.TabIndex = 12;
			this.USBscalesCB.SelectedIndexChanged += new System.EventHandler(this.USBscalesCB_SelectedIndexChanged);
			this.USBscalesCB.Click += new System.EventHandler(this.USBscalesCB_Click);
			// 
			// WaitForScaleStableCB
			// 
			this.WaitForScaleStableCB.AutoSize = true;
			this.WaitForScaleStableCB.Location = new System.Drawing.Point(12, 270);
			this.WaitForScaleStableCB.Name = "WaitForScaleStableCB";
			this.WaitForScaleStableCB.Size = new System.Drawing.Size(313, 17);
			this.WaitForScaleStableCB.TabIndex = 13;
			this.WaitForScaleStableCB.Text = "Wait for a stable weight before reading the scale";
			this.WaitForScaleStableCB.UseVisualStyleBackColor = true;
			// 
			// AllowPrintZeroWeightCB
			// 
			this.AllowPrintZeroWeightCB.AutoSize = true;
			this.AllowPrintZeroWeightCB.Location = new System.Drawing.Point(12, 294);
			this.AllowPrintZeroWeightCB.Name = "AllowPrintZeroWeightCB";
			this.AllowPrintZeroWeightCB.Size = new System.Drawing.Size(217, 17);
			this.AllowPrintZeroWeightCB.TabIndex = 14;
			this.AllowPrintZeroWeightCB.Text = "Allow printing with a zero weight";
			this.AllowPrintZeroWeightCB.UseVisualStyleBackColor = true;
			// 
			// ScaleDiagnosticsCB
			// 
			this.ScaleDiagnosticsCB.AutoSize = true;
			this.ScaleDiagnosticsCB.Location = new System.Drawing.Point(12, 318);
			this.ScaleDiagnosticsCB.Name = "ScaleDiagnosticsCB";
			this.ScaleDiagnosticsCB.Size = new System.Drawing.Size(301, 17);
			this.ScaleDiagnosticsCB.TabIndex = 15;
			this.ScaleDiagnosticsCB.Text = "Scale diagnostics (log the scale communication)";
			this.ScaleDiagnosticsCB.UseVisualStyleBackColor = true;
			this.ScaleDiagnosticsCB.CheckedChanged += new System.EventHandler(this.ScaleDiagnosticsCB_CheckedChanged);
			// 
			// DataSourceAndPostBackTab
			// 
			this.DataSourceAndPostBackTab.Controls.Add(this.groupBox16);
			this.DataSourceAndPostBackTab.Controls.Add(this.groupBox18);
			this.DataSourceAndPostBackTab.Location = new System.Drawing.Point(4, 22);
			this.DataSourceAndPostBackTab.Name = "DataSourceAndPostBackTab";
			this.DataSourceAndPostBackTab.Padding = new System.Windows.Forms.Padding(3);
			this.DataSourceAndPostBackTab.Size = new System.Drawing.Size(856, 586);
			this.DataSourceAndPostBackTab.TabIndex = 4;
			this.DataSourceAndPostBackTab.Text = "Data Sources";
			this.DataSourceAndPostBackTab.UseVisualStyleBackColor = true;
			// 
			// groupBox16
			// 
			this.groupBox16.Controls.Add(this.label25);
			this.groupBox16.Controls.Add(this.OrderLookupDataSourceTypeCB);
			this.groupBox16.Controls.Add(this.OrderLookupDataSourceConfigureButton);
			this.groupBox16.Controls.Add(this.label27);
			this.groupBox16.Controls.Add(this.BatchPrintDataSourceTypeCB);
			this.groupBox16.Controls.Add(this.BatchPrintDataSourceConfigureButton);
			this.groupBox16.Controls.Add(this.label28);
			this.groupBox16.Controls.Add(this.PostBackDataSourceTypeCB);
			this.groupBox16.Controls.Add(this.PostBackDataSourceConfigureButton);
			this.groupBox16.Location = new System.Drawing.Point(6, 6);
			this.groupBox16.Name = "groupBox16";
			this.groupBox16.Size = new System.Drawing.Size(844, 112);
			this.groupBox16.TabIndex = 0;
			this.groupBox16.TabStop = false;
			this.groupBox16.Text = "Data sources";
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(12, 25);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(81, 13);
			this.label25.TabIndex = 0;
			this.label25.Text = "Order lookup:";
			// 
			// OrderLookupDataSourceTypeCB
			// 
			this.OrderLookupDataSourceTypeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.OrderLookupDataSourceTypeCB.FormattingEnabled = true;
			this.OrderLookupDataSourceTypeCB.Location = new System.Drawing.Point(120, 22);
			this.OrderLookupDataSourceTypeCB.Name = "OrderLookupDataSourceTypeCB";
			this.OrderLookupDataSourceTypeCB.Size = new System.Drawing.Size(400, 21);
			this.OrderLookupDataSourceTypeCB.TabIndex = 1;
			this.OrderLookupDataSourceTypeCB.SelectedIndexChanged += new System.EventHandler(this.OrderLookupDataSourceTypeCB_SelectedIndexChanged);
			// 
			// OrderLookupDataSourceConfigureButton
			// 
			this.OrderLookupDataSourceConfigureButton.Location = new System.Drawing.Point(528, 21);
			this.OrderLookupDataSourceConfigureButton.Name = "OrderLookupDataSourceConfigureButton";
			this.OrderLookupDataSourceConfigureButton.Size = new System.Drawing.Size(100, 23);
			this.OrderLookupDataSourceConfigureButton.TabIndex = 2;
			this.OrderLookupDataSourceConfigureButton.Text = "Configure...";
			this.OrderLookupDataSourceConfigureButton.UseVisualStyleBackColor = true;
			this.OrderLookupDataSourceConfigureButton.Click += new System.EventHandler(this.OrderLookupDataSourceConfigureButton_Click);
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(12, 54);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(75, 13);
			this.label27.TabIndex = 3;
			this.label27.Text = "Batch print:";
			// 
			// BatchPrintDataSourceTypeCB
			// 
			this.BatchPrintDataSourceTypeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.BatchPrintDataSourceTypeCB.FormattingEnabled = true;
			this.BatchPrintDataSourceTypeCB.Location = new System.Drawing.Point(120, 51);
			this.BatchPrintDataSourceTypeCB.Name = "BatchPrintDataSourceTypeCB";
			this.BatchPrintDataSourceTypeCB.Size = new System.Drawing.Size(400, 21);
			this.BatchPrintDataSourceTypeCB.TabIndex = 4;
			this.BatchPrintDataSourceTypeCB.SelectedIndexChanged += new System.EventHandler(this.BatchPrintDataSourceTypeCB_SelectedIndexChanged);
			// 
			// BatchPrintDataSourceConfigureButton
			// 
			this.BatchPrintDataSourceConfigureButton.Location = new System.Drawing.Point(528, 50);
			this.BatchPrintDataSourceConfigureButton.Name = "BatchPrintDataSourceConfigureButton";
			this.BatchPrintDataSourceConfigureButton.Size = new System.Drawing.Size(100, 23);
			this.BatchPrintDataSourceConfigureButton.TabIndex = 5;
			this.BatchPrintDataSourceConfigureButton.Text = "Configure...";
			this.BatchPrintDataSourceConfigureButton.UseVisualStyleBackColor = true;
			this.BatchPrintDataSourceConfigureButton.Click += new System.EventHandler(this.BatchPrintDataSourceConfigureButton_Click);
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(12, 83);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(63, 13);
			this.label28.TabIndex = 6;
			this.label28.Text = "Post-back:";
			this.label28.Click += new System.EventHandler(this.label28_Click);
			// 
			// PostBackDataSourceTypeCB
			// 
			this.PostBackDataSourceTypeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PostBackDataSourceTypeCB.FormattingEnabled = true;
			this.PostBackDataSourceTypeCB.Location = new System.Drawing.Point(120, 80);
			this.PostBackDataSourceTypeCB.Name = "PostBackDataSourceTypeCB";
			this.PostBackDataSourceTypeCB.Size = new System.Drawing.Size(400, 21);
			this.PostBackDataSourceTypeCB.TabIndex = 7;
			this.PostBackDataSourceTypeCB.SelectedIndexChanged += new System.EventHandler(this.PostBackDataSourceTypeCB_SelectedIndexChanged);
			// 
			// PostBackDataSourceConfigureButton
			// 
			this.PostBackDataSourceConfigureButton.Location = new System.Drawing.Point(528, 79);
			this.PostBackDataSourceConfigureButton.Name = "PostBackDataSourceConfigureButton";
			this.PostBackDataSourceConfigureButton.Size = new System.Drawing.Size(100, 23);
			this.PostBackDataSourceConfigureButton.TabIndex = 8;
			this.PostBackDataSourceConfigureButton.Text = "Configure...";
			this.PostBackDataSourceConfigureButton.UseVisualStyleBackColor = true;
			this.PostBackDataSourceConfigureButton.Click += new System.EventHandler(this.PostBackDataSourceConfigureButton_Click);
			// 
			// groupBox18
			// 
			this.groupBox18.Controls.Add(this.CloseDbConnectionCB);
			this.groupBox18.Controls.Add(this.SourceDbDiagCB);
			this.groupBox18.Controls.Add(this.PostBackDiagCB);
			this.groupBox18.Controls.Add(this.PostbackDisconnectCB);
			this.groupBox18.Controls.Add(this.CustomsMapButton);
			this.groupBox18.Controls.Add(this.button2);
			this.groupBox18.Location = new System.Drawing.Point(6, 124);
			this.groupBox18.Name = "groupBox18";
			this.groupBox18.Size = new System.Drawing.Size(844, 142);
			this.groupBox18.TabIndex = 1;
			this.groupBox18.TabStop = false;
			this.groupBox18.Text = "Database options";
			// 
			// CloseDbConnectionCB
			// 
			this.CloseDbConnectionCB.AutoSize = true;
			this.CloseDbConnectionCB.Location = new System.Drawing.Point(12, 20);
			this.CloseDbConnectionCB.Name = "CloseDbConnectionCB";
			this.CloseDbConnectionCB.Size = new System.Drawing.Size(337, 17);
			this.CloseDbConnectionCB.TabIndex = 0;
			this.CloseDbConnectionCB.Text = "Close the database connection after each order lookup";
			this.CloseDbConnectionCB.UseVisualStyleBackColor = true;
			// 
			// SourceDbDiagCB
			// 
			this.SourceDbDiagCB.AutoSize = true;
			this.SourceDbDiagCB.Location = new System.Drawing.Point(12, 42);
			this.SourceDbDiagCB.Name = "SourceDbDiagCB";
			this.SourceDbDiagCB.Size = new System.Drawing.Size(217, 17);
			this.SourceDbDiagCB.TabIndex = 1;
			this.SourceDbDiagCB.Text = "Order lookup database diagnostics";
			this.SourceDbDiagCB.UseVisualStyleBackColor = true;
			this.SourceDbDiagCB.CheckedChanged += new System.EventHandler(this.SourceDbDiagCB_CheckedChanged);
			// 
			// PostBackDiagCB
			// 
			this.PostBackDiagCB.AutoSize = true;
			this.PostBackDiagCB.Location = new System.Drawing.Point(12, 64);
			this.PostBackDiagCB.Name = "PostBackDiagCB";
			this.PostBackDiagCB.Size = new System.Drawing.Size(199, 17);
			this.PostBackDiagCB.TabIndex = 2;
			this.PostBackDiagCB.Text = "Post-back database diagnostics";
			this.PostBackDiagCB.UseVisualStyleBackColor = true;
			this.PostBackDiagCB.CheckedChanged += new System.EventHandler(this.PostBackDiagCB_CheckedChanged);
			// 
			// PostbackDisconnectCB
			// 
			this.PostbackDisconnectCB.AutoSize = true;
			this.PostbackDisconnectCB.Location = new System.Drawing.Point(12, 86);
			this.PostbackDisconnectCB.Name = "PostbackDisconnectCB";
			this.PostbackDisconnectCB.Size = new System.Drawing.Size(373, 17);
			this.PostbackDisconnectCB.TabIndex = 3;
			this.PostbackDisconnectCB.Text = "Disconnect from the post-back database after each post-back";
			this.PostbackDisconnectCB.UseVisualStyleBackColor = true;
			// 
			// CustomsMapButton
			// 
			this.CustomsMapButton.Location = new System.Drawing.Point(12, 110);
			this.CustomsMapButton.Name = "CustomsMapButton";
			this.CustomsMapButton.Size = new System.Drawing.Size(150, 23);
			this.CustomsMapButton.TabIndex = 4;
			this.CustomsMapButton.Text = "Customs Data Map...";
			this.CustomsMapButton.UseVisualStyleBackColor = true;
			this.CustomsMapButton.Click += new System.EventHandler(this.CustomsMapButton_Click);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(168, 110);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(150, 23);
			this.button2.TabIndex = 5;
			this.button2.Text = "Post-back Options...";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click_2);
			// 
			// ConsolidatorLabelTab
			// 
			this.ConsolidatorLabelTab.Controls.Add(this.label22);
			this.ConsolidatorLabelTab.Controls.Add(this.ConsolidatorLayoutLB);
			this.ConsolidatorLabelTab.Controls.Add(this.BrowseConsolidatorLayoutButton);
			this.ConsolidatorLabelTab.Controls.Add(this.EditConsolidatorLayoutButton);
			this.ConsolidatorLabelTab.Controls.Add(this.ClearConsolidatorLayoutButton);
			this.ConsolidatorLabelTab.Controls.Add(this.label24);
			this.ConsolidatorLabelTab.Controls.Add(this.IntlSmallConsolidatorLayoutLB);
			this.ConsolidatorLabelTab.Controls.Add(this.BrowseIntlSmallConsolidatorLayoutButton);
			this.ConsolidatorLabelTab.Controls.Add(this.EditIntlSmallConsolidatorLayoutButton);
			this.ConsolidatorLabelTab.Controls.Add(this.ClearIntlSmallConsolidatorLayoutButton);
			this.ConsolidatorLabelTab.Controls.Add(this.label26);
			this.ConsolidatorLabelTab.Controls.Add(this.IntlLargeConsolidatorLayoutLB);
			this.ConsolidatorLabelTab.Controls.Add(this.BrowseIntlLargeConsolidatorLayoutButton);
			this.ConsolidatorLabelTab.Controls.Add(this.EditIntlLargeConsolidatorLayoutButton);
			this.ConsolidatorLabelTab.Controls.Add(this.ClearIntlLargeConsolidatorLayoutButton);
			this.ConsolidatorLabelTab.Controls.Add(this.label23);
			this.ConsolidatorLabelTab.Controls.Add(this.SelectAllConsolidatorButton);
			this.ConsolidatorLabelTab.Controls.Add(this.ConsolidatorLabelFlowLayoutPanel);
			this.ConsolidatorLabelTab.Location = new System.Drawing.Point(4, 22);
			this.ConsolidatorLabelTab.Name = "ConsolidatorLabelTab";
			this.ConsolidatorLabelTab.Padding = new System.Windows.Forms.Padding(3);
			this.ConsolidatorLabelTab.Size = new System.Drawing.Size(856, 586);
			this.ConsolidatorLabelTab.TabIndex = 5;
			this.ConsolidatorLabelTab.Text = "Consolidator Labels";
			this.ConsolidatorLabelTab.UseVisualStyleBackColor = true;
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(12, 16);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(135, 13);
			this.label22.TabIndex = 0;
			this.label22.Text = "Domestic label layout:";
			// 
			// ConsolidatorLayoutLB
			// 
			this.ConsolidatorLayoutLB.AutoEllipsis = true;
			this.ConsolidatorLayoutLB.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ConsolidatorLayoutLB.Location = new System.Drawing.Point(230, 12);
			this.ConsolidatorLayoutLB.Name = "ConsolidatorLayoutLB";
			this.ConsolidatorLayoutLB.Size = new System.Drawing.Size(350, 21);
			this.ConsolidatorLayoutLB.TabIndex = 1;
			this.ConsolidatorLayoutLB.Text = "";
			this.ConsolidatorLayoutLB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ConsolidatorLayoutLB.TextChanged += new System.EventHandler(this.ConsolidatorLayoutLB_TextChanged);
			// 
			// BrowseConsolidatorLayoutButton
			// 
			this.BrowseConsolidatorLayoutButton.Location = new System.Drawing.Point(588, 11);
			this.BrowseConsolidatorLayoutButton.Name = "BrowseConsolidatorLayoutButton";
			this.BrowseConsolidatorLayoutButton.Size = new System.Drawing.Size(80, 23);
			this.BrowseConsolidatorLayoutButton.TabIndex = 2;
			this.BrowseConsolidatorLayoutButton.Text = "Browse...";
			this.BrowseConsolidatorLayoutButton.UseVisualStyleBackColor = true;
			this.BrowseConsolidatorLayoutButton.Click += new System.EventHandler(this.button46_Click);
			// 
			// EditConsolidatorLayoutButton
			// 
			this.EditConsolidatorLayoutButton.Enabled = false;
			this.EditConsolidatorLayoutButton.Location = new System.Drawing.Point(674, 11);
			this.EditConsolidatorLayoutButton.Name = "EditConsolidatorLayoutButton";
			this.EditConsolidatorLayoutButton.Size = new System.Drawing.Size(80, 23);
			this.EditConsolidatorLayoutButton.TabIndex = 3;
			this.EditConsolidatorLayoutButton.Text = "Edit...";
			this.EditConsolidatorLayoutButton.UseVisualStyleBackColor = true;
			this.EditConsolidatorLayoutButton.Click += new System.EventHandler(this.EditDefaultButton_Click);
			// 
			// ClearConsolidatorLayoutButton
			// 
			this.ClearConsolidatorLayoutButton.Enabled = false;
			this.ClearConsolidatorLayoutButton.Location = new System.Drawing.Point(760, 11);
			this.ClearConsolidatorLayoutButton.Name = "ClearConsolidatorLayoutButton";
			this.ClearConsolidatorLayoutButton.Size = new System.Drawing.Size(80, 23);
			this.ClearConsolidatorLayoutButton.TabIndex = 4;
			this.ClearConsolidatorLayoutButton.Text = "Clear";
			this.ClearConsolidatorLayoutButton.UseVisualStyleBackColor = true;
			this.ClearConsolidatorLayoutButton.Click += new System.EventHandler(this.ClearDefaultButton_Click);
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(12, 46);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(201, 13);
			this.label24.TabIndex = 5;
			this.label24.Text = "International small label layout:";
			this.label24.Click += new System.EventHandler(this.label24_Click);
			// 
			// IntlSmallConsolidatorLayoutLB
			// 
			this.IntlSmallConsolidatorLayoutLB.AutoEllipsis = true;
			this.IntlSmallConsolidatorLayoutLB.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.IntlSmallConsolidatorLayoutLB.Location = new System.Drawing.Point(230, 42);
			this.IntlSmallConsolidatorLayoutLB.Name = "IntlSmallConsolidatorLayoutLB";
			this.IntlSmallConsolidatorLayoutLB.Size = new System.Drawing.Size(350, 21);
			this.IntlSmallConsolidatorLayoutLB.TabIndex = 6;
			this.IntlSmallConsolidatorLayoutLB.Text = "";
			this.IntlSmallConsolidatorLayoutLB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.IntlSmallConsolidatorLayoutLB.TextChanged += new System.EventHandler(this.IntlSmallConsolidatorLayoutLB_TextChanged);
			// 
			// BrowseIntlSmallConsolidatorLayoutButton
			// 
			this.BrowseIntlSmallConsolidatorLayoutButton.Location = new System.Drawing.Point(588, 41);
			this.BrowseIntlSmallConsolidatorLayoutButton.Name = "BrowseIntlSmallConsolidatorLayoutButton";
			this.BrowseIntlSmallConsolidatorLayoutButton.Size = new System.Drawing.Size(80, 23);
			this.BrowseIntlSmallConsolidatorLayoutButton.TabIndex = 7;
			this.BrowseIntlSmallConsolidatorLayoutButton.Text = "Browse...";
			this.BrowseIntlSmallConsolidatorLayoutButton.UseVisualStyleBackColor = true;
			this.BrowseIntlSmallConsolidatorLayoutButton.Click += new System.EventHandler(this.BrowseIntlSmallConsolidatorLayoutButton_Click);
			// 
			// EditIntlSmallConsolidatorLayoutButton
			// 
			this.EditIntlSmallConsolidatorLayoutButton.Enabled = false;
			this.EditIntlSmallConsolidatorLayoutButton.Location = new System.Drawing.Point(674, 41);
			this.EditIntlSmallConsolidatorLayoutButton.Name = "EditIntlSmallConsolidatorLayoutButton";
			this.EditIntlSmallConsolidatorLayoutButton.Size = new System.Drawing.Size(80, 23);
			this.EditIntlSmallConsolidatorLayoutButton.TabIndex = 8;
			this.EditIntlSmallConsolidatorLayoutButton.Text = "Edit...";
			this.EditIntlSmallConsolidatorLayoutButton.UseVisualStyleBackColor = true;
			this.EditIntlSmallConsolidatorLayoutButton.Click += new System.EventHandler(this.EditIntlSmallConsolidatorLayoutButton_Click);
			// 
			// ClearIntlSmallConsolidatorLayoutButton
			// 
			this.ClearIntlSmallConsolidatorLayoutButton.Enabled = false;
			this.ClearIntlSmallConsolidatorLayoutButton.Location = new System.Drawing.Point(760, 41);
			this.ClearIntlSmallConsolidatorLayoutButton.Name = "ClearIntlSmallConsolidatorLayoutButton";
			this.ClearIntlSmallConsolidatorLayoutButton.Size = new System.Drawing.Size(80, 23);
			this.ClearIntlSmallConsolidatorLayoutButton.TabIndex = 9;
			this.ClearIntlSmallConsolidatorLayoutButton.Text = "Clear";
			this.ClearIntlSmallConsolidatorLayoutButton.UseVisualStyleBackColor = true;
			this.ClearIntlSmallConsolidatorLayoutButton.Click += new System.EventHandler(this.ClearIntlSmallConsolidatorLayoutButton_Click);
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(12, 76);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(201, 13);
			this.label26.TabIndex = 10;
			this.label26.Text = "International large label layout:";
			// 
			// IntlLargeConsolidatorLayoutLB
			// 
			this.IntlLargeConsolidatorLayoutLB.AutoEllipsis = true;
			this.IntlLargeConsolidatorLayoutLB.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.IntlLargeConsolidatorLayoutLB.Location = new System.Drawing.Point(230, 72);
			this.IntlLargeConsolidatorLayoutLB.Name = "IntlLargeConsolidatorLayoutLB";
			this.IntlLargeConsolidatorLayoutLB.Size = new System.Drawing.Size(350, 21);
			this.IntlLargeConsolidatorLayoutLB.TabIndex = 11;
			this.IntlLargeConsolidatorLayoutLB.Text = "";
			this.IntlLargeConsolidatorLayoutLB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.IntlLargeConsolidatorLayoutLB.TextChanged += new System.EventHandler(this.IntlLargeConsolidatorLayoutLB_TextChanged);
			// 
			// BrowseIntlLargeConsolidatorLayoutButton
			// 
			this.BrowseIntlLargeConsolidatorLayoutButton.Location = new System.Drawing.Point(588, 71);
			this.BrowseIntlLargeConsolidatorLayoutButton.Name = "BrowseIntlLargeConsolidatorLayoutButton";
			this.BrowseIntlLargeConsolidatorLayoutButton.Size = new System.Drawing.Size(80, 23);
			this.BrowseIntlLargeConsolidatorLayoutButton.TabIndex = 12;
			this.BrowseIntlLargeConsolidatorLayoutButton.Text = "Browse...";
			this.BrowseIntlLargeConsolidatorLayoutButton.UseVisualStyleBackColor = true;
			this.BrowseIntlLargeConsolidatorLayoutButton.Click += new System.EventHandler(this.BrowseIntlLargeConsolidatorLayoutButton_Click);
			// 
			// EditIntlLargeConsolidatorLayoutButton
			// 
			this.EditIntlLargeConsolidatorLayoutButton.Enabled = false;
			this.EditIntlLargeConsolidatorLayoutButton.Location = new System.Drawing.Point(674, 71);
			this.EditIntlLargeConsolidatorLayoutButton.Name = "EditIntlLargeConsolidatorLayoutButton";
			this.EditIntlLargeConsolidatorLayoutButton.Size = new System.Drawing.Size(80, 23);
			this.EditIntlLargeConsolidatorLayoutButton.TabIndex = 13;
			this.EditIntlLargeConsolidatorLayoutButton.Text = "Edit...";
			this.EditIntlLargeConsolidatorLayoutButton.UseVisualStyleBackColor = true;
			this.EditIntlLargeConsolidatorLayoutButton.Click += new System.EventHandler(this.EditIntlLargeConsolidatorLayoutButton_Click);
			// 
			// ClearIntlLargeConsolidatorLayoutButton
			// 
			this.ClearIntlLargeConsolidatorLayoutButton.Enabled = false;
			this.ClearIntlLargeConsolidatorLayoutButton.Location = new System.Drawing.Point(760, 71);
			this.ClearIntlLargeConsolidatorLayoutButton.Name = "ClearIntlLargeConsolidatorLayoutButton";
			this.ClearIntlLargeConsolidatorLayoutButton.Size = new System.Drawing.Size(80, 23);
			this.ClearIntlLargeConsolidatorLayoutButton.TabIndex = 14;
			this.ClearIntlLargeConsolidatorLayoutButton.Text = "Clear";
			this.ClearIntlLargeConsolidatorLayoutButton.UseVisualStyleBackColor = true;
			this.ClearIntlLargeConsolidatorLayoutButton.Click += new System.EventHandler(this.ClearIntlLargeConsolidatorLayoutButton_Click);
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(12, 112);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(339, 13);
			this.label23.TabIndex = 15;
			this.label23.Text = "Show these consolidator services in the Mail Class list:";
			// 
			// SelectAllConsolidatorButton
			// 
			this.SelectAllConsolidatorButton.Location = new System.Drawing.Point(760, 106);
			this.SelectAllConsolidatorButton.Name = "SelectAllConsolidatorButton";
			this.SelectAllConsolidatorButton.Size = new System.Drawing.Size(80, 23);
			this.SelectAllConsolidatorButton.TabIndex = 16;
			this.SelectAllConsolidatorButton.Text = "Select All";
			this.SelectAllConsolidatorButton.UseVisualStyleBackColor = true;
			this.SelectAllConsolidatorButton.Click += new System.EventHandler(this.SelectAllConsolidatorButton_Click);
			// 
			// ConsolidatorLabelFlowLayoutPanel
			// 
			this.ConsolidatorLabelFlowLayoutPanel.AutoScroll = true;
			this.ConsolidatorLabelFlowLayoutPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ConsolidatorLabelFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.ConsolidatorLabelFlowLayoutPanel.Location = new System.Drawing.Point(12, 136);
			this.ConsolidatorLabelFlowLayoutPanel.Name = "ConsolidatorLabelFlowLayoutPanel";
			this.ConsolidatorLabelFlowLayoutPanel.Size = new System.Drawing.Size(828, 414);
			this.ConsolidatorLabelFlowLayoutPanel.TabIndex = 17;
			// 
			// OtherOptionsTab
			// 
			this.OtherOptionsTab.Controls.Add(this.groupBox14);
			this.OtherOptionsTab.Controls.Add(this.groupBox12);
			this.OtherOptionsTab.Controls.Add(this.groupBox19);
			this.OtherOptionsTab.Controls.Add(this.groupBox2);
			this.OtherOptionsTab.Controls.Add(this.groupBox17);
			this.OtherOptionsTab.Location = new System.Drawing.Point(4, 22);
			this.OtherOptionsTab.Name = "OtherOptionsTab";
			this.OtherOptionsTab.Padding = new System.Windows.Forms.Padding(3);
			this.OtherOptionsTab.Size = new System.Drawing.Size(856, 586);
			this.OtherOptionsTab.TabIndex = 6;
			this.OtherOptionsTab.Text = "Other Options";
			this.OtherOptionsTab.UseVisualStyleBackColor = true;
			// 
			// groupBox14
			// 
			this.groupBox14.Controls.Add(this.MonitorClipboardCB);
			this.groupBox14.Controls.Add(this.PromptForMultipleRecordsCB);
			this.groupBox14.Controls.Add(this.ClientRulesCB);
			this.groupBox14.Controls.Add(this.Zip4WarningsCB);
			this.groupBox14.Controls.Add(this.RefIdChangedWarningCB);
			this.groupBox14.Location = new System.Drawing.Point(6, 6);
			this.groupBox14.Name = "groupBox14";
			this.groupBox14.Size = new System.Drawing.Size(844, 90);
			this.groupBox14.TabIndex = 0;
			this.groupBox14.TabStop = false;
			this.groupBox14.Text = "Order lookup and warnings";
			// 
			// MonitorClipboardCB
			// 
			this.MonitorClipboardCB.AutoSize = true;
			this.MonitorClipboardCB.Location = new System.Drawing.Point(12, 20);
			this.MonitorClipboardCB.Name = "MonitorClipboardCB";
			this.MonitorClipboardCB.Size = new System.Drawing.Size(253, 17);
			this.MonitorClipboardCB.TabIndex = 0;
			this.MonitorClipboardCB.Text = "Monitor the clipboard for reference IDs";
			this.MonitorClipboardCB.UseVisualStyleBackColor = true;
			// 
			// PromptForMultipleRecordsCB
			// 
			this.PromptForMultipleRecordsCB.AutoSize = true;
			this.PromptForMultipleRecordsCB.Location = new System.Drawing.Point(12, 42);
			this.PromptForMultipleRecordsCB.Name = "PromptForMultipleRecordsCB";
			this.PromptForMultipleRecordsCB.Size = new System.Drawing.Size(295, 17);
			this.PromptForMultipleRecordsCB.TabIndex = 1;
			this.PromptForMultipleRecordsCB.Text = "Ask which record to use when several are found";
			this.PromptForMultipleRecordsCB.UseVisualStyleBackColor = true;
			// 
			// ClientRulesCB
			// 
			this.ClientRulesCB.AutoSize = true;
			this.ClientRulesCB.Location = new System.Drawing.Point(12, 64);
			this.ClientRulesCB.Name = "ClientRulesCB";
			this.ClientRulesCB.Size = new System.Drawing.Size(271, 17);
			this.ClientRulesCB.TabIndex = 2;
			this.ClientRulesCB.Text = "Apply the client rules to looked-up orders";
			this.ClientRulesCB.UseVisualStyleBackColor = true;
			// 
			// Zip4WarningsCB
			// 
			this.Zip4WarningsCB.AutoSize = true;
			this.Zip4WarningsCB.Location = new System.Drawing.Point(430, 20);
			this.Zip4WarningsCB.Name = "Zip4WarningsCB";
			this.Zip4WarningsCB.Size = new System.Drawing.Size(133, 17);
			this.Zip4WarningsCB.TabIndex = 3;
			this.Zip4WarningsCB.Text = "Show ZIP+4 warnings";
			this.Zip4WarningsCB.UseVisualStyleBackColor = true;
			// 
			// RefIdChangedWarningCB
			// 
			this.RefIdChangedWarningCB.AutoSize = true;
			this.RefIdChangedWarningCB.Location = new System.Drawing.Point(430, 42);
			this.RefIdChangedWarningCB.Name = "RefIdChangedWarningCB";
			this.RefIdChangedWarningCB.Size = new System.Drawing.Size(247, 17);
			this.RefIdChangedWarningCB.TabIndex = 4;
			this.RefIdChangedWarningCB.Text = "Warn when the reference ID has changed";
			this.RefIdChangedWarningCB.UseVisualStyleBackColor = true;
			// 
			// groupBox12
			// 
			this.groupBox12.Controls.Add(this.AfterFivePMWarningCB);
			this.groupBox12.Controls.Add(this.PostmarkWarningCB);
			this.groupBox12.Controls.Add(this.DateTimeNowLBL);
			this.groupBox12.Location = new System.Drawing.Point(6, 104);
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.Size = new System.Drawing.Size(844, 72);
			this.groupBox12.TabIndex = 1;
			this.groupBox12.TabStop = false;
			this.groupBox12.Text = "Postmark date";
			// 
			// AfterFivePMWarningCB
			// 
			this.AfterFivePMWarningCB.AutoSize = true;
			this.AfterFivePMWarningCB.Location = new System.Drawing.Point(12, 26);
			this.AfterFivePMWarningCB.Name = "AfterFivePMWarningCB";
			this.AfterFivePMWarningCB.Size = new System.Drawing.Size(307, 17);
			this.AfterFivePMWarningCB.TabIndex = 0;
			this.AfterFivePMWarningCB.Text = "Warn about the postmark date when printing after";
			this.AfterFivePMWarningCB.UseVisualStyleBackColor = true;
			this.AfterFivePMWarningCB.CheckedChanged += new System.EventHandler(this.AfterFivePMWarningCB_CheckedChanged);
			// 
			// PostmarkWarningCB
			// 
			this.PostmarkWarningCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PostmarkWarningCB.FormattingEnabled = true;
			this.PostmarkWarningCB.Items.AddRange(new object[] {
			"12:00 AM",
			"1:00 AM",
			"2:00 AM",
			"3:00 AM",
			"4:00 AM",
			"5:00 AM",
			"6:00 AM",
			"7:00 AM",
			"8:00 AM",
			"9:00 AM",
			"10:00 AM",
			"11:00 AM",
			"12:00 PM",
			"1:00 PM",
			"2:00 PM",
			"3:00 PM",
			"4:00 PM",
			"5:00 PM",
			"6:00 PM",
			"7:00 PM",
			"8:00 PM",
			"9:00 PM",
			"10:00 PM",
			"11:00 PM"});
			this.PostmarkWarningCB.Location = new System.Drawing.Point(320, 24);
			this.PostmarkWarningCB.Name = "PostmarkWarningCB";
			this.PostmarkWarningCB.Size = new System.Drawing.Size(100, 21);
			this.PostmarkWarningCB.TabIndex = 1;
			this.PostmarkWarningCB.SelectedIndexChanged += new System.EventHandler(this.PostmarkWarningCB_SelectedIndexChanged);
			// 
			// DateTimeNowLBL
			// 
			this.DateTimeNowLBL.AutoSize = true;
			this.DateTimeNowLBL.Location = new System.Drawing.Point(440, 28);
			this.DateTimeNowLBL.Name = "DateTimeNowLBL";
			this.DateTimeNowLBL.Size = new System.Drawing.Size(135, 13);
			this.DateTimeNowLBL.TabIndex = 2;
			this.DateTimeNowLBL.Text = "Current Date and Time:";
			// 
			// groupBox19
			// 
			this.groupBox19.Controls.Add(this.label32);
			this.groupBox19.Controls.Add(this.SavePostageLogDaysCB);
			this.groupBox19.Controls.Add(this.button3);
			this.groupBox19.Controls.Add(this.label31);
			this.groupBox19.Location = new System.Drawing.Point(6, 184);
			this.groupBox19.Name = "groupBox19";
			this.groupBox19.Size = new System.Drawing.Size(844, 80);
			this.groupBox19.TabIndex = 2;
			this.groupBox19.TabStop = false;
			this.groupBox19.Text = "Postage log";
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(12, 25);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(177, 13);
			this.label32.TabIndex = 0;
			this.label32.Text = "Keep postage log entries for:";
			// 
			// SavePostageLogDaysCB
			// 
			this.SavePostageLogDaysCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SavePostageLogDaysCB.FormattingEnabled = true;
			this.SavePostageLogDaysCB.Location = new System.Drawing.Point(200, 22);
			this.SavePostageLogDaysCB.Name = "SavePostageLogDaysCB";
			this.SavePostageLogDaysCB.Size = new System.Drawing.Size(150, 21);
			this.SavePostageLogDaysCB.TabIndex = 1;
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(700, 20);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(130, 23);
			this.button3.TabIndex = 2;
			this.button3.Text = "Backup / Restore...";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(12, 54);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(183, 13);
			this.label31.TabIndex = 3;
			this.label31.Text = "Current Postage Log file size:";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.button1);
			this.groupBox2.Location = new System.Drawing.Point(6, 272);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(844, 56);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Confirmation dialogs";
			this.groupBox2.Enter += new System.EventHandler(this.groupBox2_Enter);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(12, 20);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(240, 23);
			this.button1.TabIndex = 0;
			this.button1.Text = "Re-enable All Confirmation Dialogs";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click_2);
			// 
			// groupBox17
			// 
			this.groupBox17.Controls.Add(this.label20);
			this.groupBox17.Controls.Add(this.DfltGroupCodeTB);
			this.groupBox17.Controls.Add(this.label19);
			this.groupBox17.Controls.Add(this.label21);
			this.groupBox17.Location = new System.Drawing.Point(6, 336);
			this.groupBox17.Name = "groupBox17";
			this.groupBox17.Size = new System.Drawing.Size(844, 96);
			this.groupBox17.TabIndex = 4;
			this.groupBox17.TabStop = false;
			this.groupBox17.Text = "Group code";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(12, 25);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(117, 13);
			this.label20.TabIndex = 0;
			this.label20.Text = "Default group code:";
			// 
			// DfltGroupCodeTB
			// 
			this.DfltGroupCodeTB.Location = new System.Drawing.Point(140, 22);
			this.DfltGroupCodeTB.Name = "DfltGroupCodeTB";
			this.DfltGroupCodeTB.Size = new System.Drawing.Size(200, 20);
			this.DfltGroupCodeTB.TabIndex = 1;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(350, 25);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(153, 13);
			this.label19.TabIndex = 2;
			this.label19.Text = "(used for each new label)";
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(12, 52);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(820, 32);
			this.label21.TabIndex = 3;
			this.label21.Text = "A group code lets you sort the shipping reports of your account.";
			// 
			// NetworkTab
			// 
			this.NetworkTab.Controls.Add(this.groupBox1);
			this.NetworkTab.Location = new System.Drawing.Point(4, 22);
			this.NetworkTab.Name = "NetworkTab";
			this.NetworkTab.Padding = new System.Windows.Forms.Padding(3);
			this.NetworkTab.Size = new System.Drawing.Size(856, 586);
			this.NetworkTab.TabIndex = 7;
			this.NetworkTab.Text = "Network";
			this.NetworkTab.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label47);
			this.groupBox1.Controls.Add(this.HTTPproxyTB);
			this.groupBox1.Controls.Add(this.label48);
			this.groupBox1.Controls.Add(this.ProxyPortTB);
			this.groupBox1.Controls.Add(this.label49);
			this.groupBox1.Controls.Add(this.ProxyUserNameTB);
			this.groupBox1.Controls.Add(this.label50);
			this.groupBox1.Controls.Add(this.ProxyPasswordTB);
			this.groupBox1.Controls.Add(this.label51);
			this.groupBox1.Location = new System.Drawing.Point(6, 6);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(844, 160);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "HTTP proxy";
			// 
			// label47
			// 
			this.label47.AutoSize = true;
			this.label47.Location = new System.Drawing.Point(12, 25);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(81, 13);
			this.label47.TabIndex = 0;
			this.label47.Text = "Proxy server:";
			// 
			// HTTPproxyTB
			// 
			this.HTTPproxyTB.Location = new System.Drawing.Point(120, 22);
			this.HTTPproxyTB.Name = "HTTPproxyTB";
			this.HTTPproxyTB.Size = new System.Drawing.Size(300, 20);
			this.HTTPproxyTB.TabIndex = 1;
			// 
			// label48
			// 
			this.label48.AutoSize = true;
			this.label48.Location = new System.Drawing.Point(12, 52);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(33, 13);
			this.label48.TabIndex = 2;
			this.label48.Text = "Port:";
			// 
			// ProxyPortTB
			// 
			this.ProxyPortTB.Location = new System.Drawing.Point(120, 49);
			this.ProxyPortTB.Name = "ProxyPortTB";
			this.ProxyPortTB.Size = new System.Drawing.Size(80, 20);
			this.ProxyPortTB.TabIndex = 3;
			// 
			// label49
			// 
			this.label49.AutoSize = true;
			this.label49.Location = new System.Drawing.Point(12, 79);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(63, 13);
			this.label49.TabIndex = 4;
			this.label49.Text = "User name:";
			// 
			// ProxyUserNameTB
			// 
			this.ProxyUserNameTB.Location = new System.Drawing.Point(120, 76);
			this.ProxyUserNameTB.Name = "ProxyUserNameTB";
			this.ProxyUserNameTB.Size = new System.Drawing.Size(200, 20);
			this.ProxyUserNameTB.TabIndex = 5;
			// 
			// label50
			// 
			this.label50.AutoSize = true;
			this.label50.Location = new System.Drawing.Point(12, 106);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(57, 13);
			this.label50.TabIndex = 6;
			this.label50.Text = "Password:";
			// 
			// ProxyPasswordTB
			// 
			this.ProxyPasswordTB.Location = new System.Drawing.Point(120, 103);
			this.ProxyPasswordTB.Name = "ProxyPasswordTB";
			this.ProxyPasswordTB.PasswordChar = '*';
			this.ProxyPasswordTB.Size = new System.Drawing.Size(200, 20);
			this.ProxyPasswordTB.TabIndex = 7;
			// 
			// label51
			// 
			this.label51.AutoSize = true;
			this.label51.Location = new System.Drawing.Point(12, 134);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(393, 13);
			this.label51.TabIndex = 8;
			this.label51.Text = "Leave the proxy server empty to connect to the Internet directly.";
			// 
			// MailOrderManagerTab
			// 
			this.MailOrderManagerTab.Controls.Add(this.MomReadDcScCkB);
			this.MailOrderManagerTab.Controls.Add(this.label7);
			this.MailOrderManagerTab.Controls.Add(this.MomRefIdCB);
			this.MailOrderManagerTab.Controls.Add(this.button19);
			this.MailOrderManagerTab.Location = new System.Drawing.Point(4, 22);
			this.MailOrderManagerTab.Name = "MailOrderManagerTab";
			this.MailOrderManagerTab.Padding = new System.Windows.Forms.Padding(3);
			this.MailOrderManagerTab.Size = new System.Drawing.Size(856, 586);
			this.MailOrderManagerTab.TabIndex = 8;
			this.MailOrderManagerTab.Text = "Mail Order Manager";
			this.MailOrderManagerTab.UseVisualStyleBackColor = true;
			// 
			// MomReadDcScCkB
			// 
			this.MomReadDcScCkB.AutoSize = true;
			this.MomReadDcScCkB.Location = new System.Drawing.Point(12, 14);
			this.MomReadDcScCkB.Name = "MomReadDcScCkB";
			this.MomReadDcScCkB.Size = new System.Drawing.Size(349, 17);
			this.MomReadDcScCkB.TabIndex = 0;
			this.MomReadDcScCkB.Text = "Read delivery and signature confirmation from the order";
			this.MomReadDcScCkB.UseVisualStyleBackColor = true;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(12, 45);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(117, 13);
			this.label7.TabIndex = 1;
			this.label7.Text = "Reference ID field:";
			// 
			// MomRefIdCB
			// 
			this.MomRefIdCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.MomRefIdCB.FormattingEnabled = true;
			this.MomRefIdCB.Items.AddRange(new object[] {
			"order",
			"orderno",
			"box_id"});
			this.MomRefIdCB.Location = new System.Drawing.Point(140, 42);
			this.MomRefIdCB.Name = "MomRefIdCB";
			this.MomRefIdCB.Size = new System.Drawing.Size(160, 21);
			this.MomRefIdCB.TabIndex = 2;
			this.MomRefIdCB.SelectedIndexChanged += new System.EventHandler(this.MomRefIdCB_SelectedIndexChanged);
			// 
			// button19
			// 
			this.button19.Location = new System.Drawing.Point(12, 76);
			this.button19.Name = "button19";
			this.button19.Size = new System.Drawing.Size(220, 23);
			this.button19.TabIndex = 3;
			this.button19.Text = "Reset Preferences to Defaults...";
			this.button19.UseVisualStyleBackColor = true;
			this.button19.Click += new System.EventHandler(this.button19_Click);
			// 
			// ValreFenTab
			// 
			this.ValreFenTab.Controls.Add(this.groupBox11);
			this.ValreFenTab.Controls.Add(this.groupBox8);
			this.ValreFenTab.Location = new System.Drawing.Point(4, 22);
			this.ValreFenTab.Name = "ValreFenTab";
			this.ValreFenTab.Padding = new System.Windows.Forms.Padding(3);
			this.ValreFenTab.Size = new System.Drawing.Size(856, 586);
			this.ValreFenTab.TabIndex = 9;
			this.ValreFenTab.Text = "ValreFen";
			this.ValreFenTab.UseVisualStyleBackColor = true;
			// 
			// groupBox11
			// 
			this.groupBox11.Controls.Add(this.label14);
			this.groupBox11.Controls.Add(this.UserIdTB);
			this.groupBox11.Controls.Add(this.label15);
			this.groupBox11.Controls.Add(this.PasswordTB);
			this.groupBox11.Location = new System.Drawing.Point(6, 6);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Size = new System.Drawing.Size(420, 84);
			this.groupBox11.TabIndex = 0;
			this.groupBox11.TabStop = false;
			this.groupBox11.Text = "ValreFen account";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(12, 25);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(51, 13);
			this.label14.TabIndex = 0;
			this.label14.Text = "User ID:";
			// 
			// UserIdTB
			// 
			this.UserIdTB.Location = new System.Drawing.Point(100, 22);
			this.UserIdTB.Name = "UserIdTB";
			this.UserIdTB.Size = new System.Drawing.Size(300, 20);
			this.UserIdTB.TabIndex = 1;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(12, 52);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(57, 13);
			this.label15.TabIndex = 2;
			this.label15.Text = "Password:";
			// 
			// PasswordTB
			// 
			this.PasswordTB.Location = new System.Drawing.Point(100, 49);
			this.PasswordTB.Name = "PasswordTB";
			this.PasswordTB.PasswordChar = '*';
			this.PasswordTB.Size = new System.Drawing.Size(300, 20);
			this.PasswordTB.TabIndex = 3;
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.label13);
			this.groupBox8.Controls.Add(this.SigConfirmThresholdUD);
			this.groupBox8.Location = new System.Drawing.Point(6, 96);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(420, 56);
			this.groupBox8.TabIndex = 1;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Signature confirmation";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(12, 25);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(261, 13);
			this.label13.TabIndex = 0;
			this.label13.Text = "Add signature confirmation to orders over $";
			// 
			// SigConfirmThresholdUD
			// 
			this.SigConfirmThresholdUD.Location = new System.Drawing.Point(300, 22);
			this.SigConfirmThresholdUD.Maximum = new decimal(new int[] {
				100000,
				0,
				0,
				0});
			this.SigConfirmThresholdUD.Name = "SigConfirmThresholdUD";
			this.SigConfirmThresholdUD.Size = new System.Drawing.Size(100, 20);
			this.SigConfirmThresholdUD.TabIndex = 1;
			// 
			// ShopGoodwillTab
			// 
			this.ShopGoodwillTab.Location = new System.Drawing.Point(4, 22);
			this.ShopGoodwillTab.Name = "ShopGoodwillTab";
			this.ShopGoodwillTab.Padding = new System.Windows.Forms.Padding(3);
			this.ShopGoodwillTab.Size = new System.Drawing.Size(856, 586);
			this.ShopGoodwillTab.TabIndex = 0;
			this.ShopGoodwillTab.Text = "ShopGoodwill";
			this.ShopGoodwillTab.UseVisualStyleBackColor = true;
			// 
			// OkButton
			// 
			this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom) | (System.Windows.Forms.AnchorStyles.Right)));
			this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OkButton.Location = new System.Drawing.Point(706, 626);
			this.OkButton.Name = "OkButton";
			this.OkButton.Size = new System.Drawing.Size(80, 23);
			this.OkButton.TabIndex = 1;
			this.OkButton.Text = "OK";
			this.OkButton.UseVisualStyleBackColor = true;
			this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
			// 
			// CanclButton
			// 
			this.CanclButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom) | (System.Windows.Forms.AnchorStyles.Right)));
			this.CanclButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CanclButton.Location = new System.Drawing.Point(792, 626);
			this.CanclButton.Name = "CanclButton";
			this.CanclButton.Size = new System.Drawing.Size(80, 23);
			this.CanclButton.TabIndex = 2;
			this.CanclButton.Text = "Cancel";
			this.CanclButton.UseVisualStyleBackColor = true;
			this.CanclButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// Setup
			// 
			this.AcceptButton = this.OkButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CanclButton;
			this.ClientSize = new System.Drawing.Size(880, 660);
			this.Controls.Add(this.CanclButton);
			this.Controls.Add(this.OkButton);
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Setup";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Preferences";
			this.Activated += new System.EventHandler(this.Setup_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Setup_FormClosing);
			this.Load += new System.EventHandler(this.Setup_Load);
			this.tabControl1.ResumeLayout(false);
			this.PrintingOptionsTab.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox15.ResumeLayout(false);
			this.groupBox15.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.groupBox9.ResumeLayout(false);
			this.groupBox9.PerformLayout();
			this.MailClassTab.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox13.ResumeLayout(false);
			this.groupBox13.PerformLayout();
			this.MailClassOptionsTab.ResumeLayout(false);
			this.groupBox10.ResumeLayout(false);
			this.groupBox10.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.Scaletab.ResumeLayout(false);
			this.Scaletab.PerformLayout();
			this.DataSourceAndPostBackTab.ResumeLayout(false);
			this.groupBox16.ResumeLayout(false);
			this.groupBox16.PerformLayout();
			this.groupBox18.ResumeLayout(false);
			this.groupBox18.PerformLayout();
			this.ConsolidatorLabelTab.ResumeLayout(false);
			this.ConsolidatorLabelTab.PerformLayout();
			this.ConsolidatorLabelFlowLayoutPanel.ResumeLayout(false);
			this.OtherOptionsTab.ResumeLayout(false);
			this.groupBox14.ResumeLayout(false);
			this.groupBox14.PerformLayout();
			this.groupBox12.ResumeLayout(false);
			this.groupBox12.PerformLayout();
			this.groupBox19.ResumeLayout(false);
			this.groupBox19.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox17.ResumeLayout(false);
			this.groupBox17.PerformLayout();
			this.NetworkTab.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.MailOrderManagerTab.ResumeLayout(false);
			this.MailOrderManagerTab.PerformLayout();
			this.ValreFenTab.ResumeLayout(false);
			this.groupBox11.ResumeLayout(false);
			this.groupBox11.PerformLayout();
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			this.ShopGoodwillTab.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.InsuranceThresholdUD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SigConfirmThresholdUD)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TabPage ValreFenTab;
	}
}
