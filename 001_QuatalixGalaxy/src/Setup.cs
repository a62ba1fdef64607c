/*
 * Declares the fields of the Setup settings dialog, a Windows Forms form. There is one field per
 * control, across tab pages for mail classes and their options, scale, network proxy, printing,
 * consolidator label layouts, data source and post-back, Mail Order Manager and other options. A
 * few helper fields and a private const sit alongside them. The class is partial, so every other
 * declaration of Setup shares these fields directly. Two private kernel32 imports give the class
 * access to INI-format profile files.
 */
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TalleRel.Plugins.Interfaces;
using System.Runtime.InteropServices;
using USBSharpNS;
using System.Security.Cryptography;
using System.Web.Services;
using System.Web;


namespace Quatalix.Galaxy
{
	public partial class Setup : Form
	{
		/// <summary>
		/// Public compile-time constant. C# copies a const's value into each assembly that
		/// references it when that assembly is built, so a new value here reaches those assemblies
		/// only after they are rebuilt.
		/// </summary>
		public const int MAY2007_RATES = 5;
		private CheckBox FirstClassPackageCB;
		private CheckBox FirstClassFlatCB;
		private CheckBox ClearPackageDimensionsCB;
		private Label label5;
		private ComboBox SwitchMediaToFirstCombobox;
		private CheckBox SwitchMediaToFirstClassCB;
		private Label label9;
		private ComboBox SwitchFirstClassToMediaCombobox;
		private CheckBox SwitchFirstClassToMediaCB;
		private GroupBox groupBox5;
		private GroupBox groupBox10;
		private GroupBox groupBox6;
		private CheckBox UseInsuranceChkB;
		private ComboBox InsuranceTypeCB;
		private Label label4;
		private CheckBox PrintWithoutRefIdCB;
		private CheckBox RefIdMissingWarningCB;
		private CheckBox checkBox2;
		private CheckBox MonitorClipboardCB;
		private CheckBox ClientRulesCB;
		private CheckBox MakeRefIdsEvenCB;
		private CheckBox TrimRefIdCB;
		private CheckBox PrintImmedChkB;
		private GroupBox groupBox14;
		private GroupBox groupBox12;
		private GroupBox groupBox13;
		private CheckBox checkBox4;
		private CheckBox Zip4WarningsCB;
		private GroupBox groupBox15;
		// Customs form options
		private CheckBox CustomsFormApoCB;
		private Label label11;
		private TextBox CustomsSignerTB;
		private CheckBox AutoPrintCustomsCB;
		private CheckBox CustomsFormCB;
		private CheckBox SignCustomsCB;
		private Label ActiveMailClassesLabel;
		private Label label3;
		private ComboBox DefaultMailClassComboBox;
		private CheckBox DefaultMailClassCB;
		private CheckBox PriorityMailLargeFlatBoxCB;
		private CheckBox IntlPriorityMailLFRboxCB;
		private CheckBox PrintF2F8KeysCB;
		private CheckBox NoMailClassIntlCB;
		private CheckBox IntlFirstClassLetterCB;
		private CheckBox IntlFirstClassFlatCB;
		// Scale options
		private ComboBox BaudRateCB;
		private Label label6;
		private CheckBox DiscountRateCB;
		private Label label8;
		private ComboBox SwitchPriorityToFirstCombobox;
		private Label label10;
		private ComboBox SwitchFirstClassToPriorityCombobox;
		private TabPage ShopGoodwillTab;
		private GroupBox groupBox8;
		/// <summary>
		/// The only control field declared public, so code outside this class can read or set it
		/// directly. A NumericUpDown's Value is a decimal that must stay between Minimum and
		/// Maximum, and assigning a value outside that range throws ArgumentOutOfRangeException.
		/// </summary>
		public NumericUpDown SigConfirmThresholdUD;
		private Label label13;
		private GroupBox groupBox11;
		private TextBox UserIdTB;
		private TextBox PasswordTB;
		private Label label14;
		private Label label15;
		private CheckBox BoundPrintedFlatCB;
		private CheckBox PromptForMultipleRecordsCB;
		private Label DateTimeNowLBL;
		/// <summary>
		/// Resolves to System.Windows.Forms.Timer, so its Tick events are raised on the UI thread
		/// and may update controls such as these labels without Invoke.
		/// </summary>
		private Timer timer1;
		private CheckBox IntlPriorityMailSFRboxCB;
		private CheckBox PriorityMailSmallFlatBoxCB;
		private CheckBox ResetCodCB;
		private CheckBox UseDbTrackingValueCB;
		private CheckBox PriorityMailFlatPaddedEnvCB;
		private CheckBox ParcelSelectCB;
		private CheckBox PrintLabelPlusReplyCB;
		private Label label16;
		private Label label12;
		private ComboBox ReplyWeightCB;
		private ComboBox ReplyMailClassCB;
		private Button ReturnAccountButton;
		private CheckBox ExpressMailLegalFlatCB;
		private CheckBox PriorityMailLegalFlatEnvCB;
		private CheckBox PriorityMailRegAFlatBoxCB;
		private CheckBox PriorityMailRegBFlatBoxCB;
		private CheckBox IntlPriorityMailLegalFRenvCB;
		private CheckBox IntlExpressMailLegalFRenvCB;
		private CheckBox PriorityMailCardboardFlatEnvCB;
		private CheckBox PriorityMailWindowFlatEnvCB;
		private CheckBox PriorityMailGiftCardFlatEnvCB;
		private Label label17;
		private ComboBox ReplyAddServiceCB;
		private CheckBox IntlPriorityMailFlatRateDvdBoxCB;
		private CheckBox IntlPriorityMailLargeVideoBoxCB;
		private CheckBox IntlPriorityMailPaddedFRenvCB;
		private CheckBox PriorityMailLargeFlatBoardGameBoxCB;
		private CheckBox IntlPriorityMailLFRboardGameBoxCB;
		private CheckBox FirstClassPackageRetailCB;
		private CheckBox GxgCB;
		private Label label18;
		private ComboBox SwitchFirstClassToLargeEnvCombobox;
		private CheckBox SwitchFirstToLargeEnvCB;
		private GroupBox groupBox17;
		private Label label20;
		private TextBox DfltGroupCodeTB;
		private Label label19;
		private Label label21;
		private CheckBox IntlExpressMailFlatPaddedEnvCB;
		private CheckBox ExpressMailFlatPaddedEnvCB;
		private TabPage ConsolidatorLabelTab;
		private FlowLayoutPanel ConsolidatorLabelFlowLayoutPanel;
		private Label ConsolidatorLayoutLB;
		private Button EditConsolidatorLayoutButton;
		private Button ClearConsolidatorLayoutButton;
		private Button BrowseConsolidatorLayoutButton;
		private Label label22;
		private Label label23;
		private Label IntlLargeConsolidatorLayoutLB;
		private Button EditIntlLargeConsolidatorLayoutButton;
		private Label IntlSmallConsolidatorLayoutLB;
		private Button EditIntlSmallConsolidatorLayoutButton;
		private Button ClearIntlLargeConsolidatorLayoutButton;
		private Button ClearIntlSmallConsolidatorLayoutButton;
		private Button BrowseIntlLargeConsolidatorLayoutButton;
		private Button BrowseIntlSmallConsolidatorLayoutButton;
		private Label label26;
		private Label label24;
		private TabPage DataSourceAndPostBackTab;
		private GroupBox groupBox16;
		private Label label27;
		private Label label25;
		private ComboBox BatchPrintDataSourceTypeCB;
		private ComboBox OrderLookupDataSourceTypeCB;
		private Button BatchPrintDataSourceConfigureButton;
		private Button OrderLookupDataSourceConfigureButton;
		private GroupBox groupBox18;
		private CheckBox CloseDbConnectionCB;
		private Button CustomsMapButton;
		private CheckBox SourceDbDiagCB;
		private CheckBox PostbackDisconnectCB;
		private CheckBox PostBackDiagCB;
		private GroupBox groupBox2;
		private Button button1;
		private Label label28;
		private ComboBox PostBackDataSourceTypeCB;
		private Button PostBackDataSourceConfigureButton;
		private CheckBox IntlPriorityMailRegBFlatBoxCB;
		private CheckBox IntlPriorityMailRegAFlatBoxCB;
		private CheckBox ReturnLabelsUseAlternateAddressCB;
		private TextBox ReturnZipCodeTB;
		private TextBox ReturnStateTB;
		private TextBox ReturnCityTB;
		private TextBox ReturnAddressTB;
		private CheckBox UseScanBasedReturnServiceCB;
		private TextBox ReplyValueTB;
		private Label label30;
		private CheckBox ReplyUseInsuranceCBox;
		private GroupBox groupBox3;
		private CheckBox MetroPostCB;
		private Button CanadaReturnPdfDirButton;
		private TextBox CanadaReturnPdfDirTB;
		private Label label29;
		private ComboBox CanadaReturnPdfOptionCB;
		private Button button2;
		private GroupBox groupBox19;
		private Label label32;
		private ComboBox SavePostageLogDaysCB;
		private Label label31;
		private Button button3;
		private CheckBox TurnOffAllOptServicesCB;
		private CheckBox QuatalixGlobalServiceCB;
		private Button SelectAllConsolidatorButton;
		private CheckBox GlobalPostPriorityCB;
		private CheckBox GlobalPostEconomyCB;
		private CheckBox GlobalPostEconomyFlatCB;
		private CheckBox GPPrioritySmallFlatRateBoxCB;
		private CheckBox GPPriorityPaddedFREnvCB;
		private CheckBox GPPriorityLegalFREnvCB;
		private CheckBox GPPriorityFREnvCB;
		private CheckBox GPSmartSaverEconomyFlatCB;
		private CheckBox GPSmartSaverEconomyCB;
		private CheckBox GPSmartSaverPriorityCB;
		private CheckBox EGSSmartSaverCB;
		/// <summary>
		/// A StringBuilder kept as a field rather than a local, so text appended to it persists
		/// across method calls until it is cleared or replaced.
		/// </summary>
		private StringBuilder message;
		private TabControl tabControl1;
		private TabPage PrintingOptionsTab;
		private TabPage Scaletab;
		private ToolTip toolTip1;
		private Button OkButton;
		private Label label47;
		private Label label48;
		/// <summary>
		/// Proxy settings are plain TextBoxes, so the port is entered as text rather than a number.
		/// Whether ProxyPasswordTB masks its input depends on its PasswordChar or
		/// UseSystemPasswordChar setting.
		/// </summary>
		private TextBox HTTPproxyTB;
		private TextBox ProxyPortTB;
		private TextBox ProxyUserNameTB;
		private TextBox ProxyPasswordTB;
		private Label label49;
		private Label label50;
		private Label label51;
		private ComboBox USBscalesCB;
		/// <summary>
		/// WinForms radio buttons that share a parent container uncheck one another automatically
		/// while AutoCheck is on. Placed that way, at most one of these three can be checked at a
		/// time.
		/// </summary>
		private RadioButton NoScaleRB;
		private RadioButton SerialScaleRB;
		private RadioButton USBScaleRB;
		private Label label52;
		private TabPage NetworkTab;
		private GroupBox groupBox1;
		private CheckBox KeepCommOpenCB;
		private TabPage MailClassTab;
		private GroupBox groupBox4;
		private CheckBox FirstClassLetterCB;
		private CheckBox PriorityMailCB;
		private CheckBox PriorityMailFlatEnvCB;
		private CheckBox PriorityMailFlatBoxCB;
		private CheckBox StandardPostCB;
		private CheckBox MediaMailCB;
		private CheckBox ExpressMailCB;
		private CheckBox ExpressMailFlatCB;
		private CheckBox CloseDAZzleAfterPrintCB;
		private CheckBox checkBox3;
		private GroupBox groupBox7;
		private GroupBox groupBox9;
		private CheckBox ClearAddressCB;
		private CheckBox ScaleDiagnosticsCB;
		private CheckBox BoundPrintedParcelCB;
		private CheckBox NoMailClassCB;
		private Button CanclButton;
		private CheckBox ClearRefIdCB;
		private TabPage MailClassOptionsTab;
		private Label label1;
		private Label label2;
		/// <summary>
		/// Serial scale settings are held in ComboBoxes. Each box's DropDownStyle decides whether
		/// the user may type free text or only pick listed items.
		/// </summary>
		private ComboBox SerialScaleCB;
		private ComboBox SerialPortCB;
		private ComboBox FlowControlCB;
		private CheckBox DcWithPriorityCB;
		private CheckBox DcOffWithOthersCB;
		private CheckBox DisableInsuranceCB;
		private CheckBox SwitchFirstToPriorityCB;
		private CheckBox SwitchPriorityToFirstCB;
		private CheckBox InsuranceThresholdCB;
		/// <summary>
		/// A NumericUpDown like SigConfirmThresholdUD, but private. Its decimal Value is likewise
		/// held between Minimum and Maximum.
		/// </summary>
		private NumericUpDown InsuranceThresholdUD;
		private CheckBox UseDbMailClassValueCB;
		// Mail Order Manager
		private TabPage MailOrderManagerTab;
		private CheckBox MomReadDcScCkB;
		private Button button19;
		private ComboBox MomRefIdCB;
		private Label label7;

		/// <summary>
		/// Container for non-visual components. Disposing it disposes each component added to it,
		/// which is how components such as a Timer or ToolTip can be released together with the
		/// form.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private CheckBox ResetInsuranceToNoneCB;
		private CheckBox LibraryMailCB;
		private TabPage OtherOptionsTab;
		private ComboBox PostmarkWarningCB;
		private CheckBox AfterFivePMWarningCB;
		private CheckBox RefIdChangedWarningCB;
		private CheckBox WaitForScaleStableCB;
		private USBSharp myUSB;
		private CheckBox AllowPrintZeroWeightCB;
		private CheckBox IntlPriorityMailFRboxCB;
		private CheckBox IntlPriorityMailFRenvCB;
		private CheckBox IntlExpressMailCB;
		private CheckBox IntlPriorityMailCB;
		private CheckBox IntlFirstClassCB;
		private CheckBox IntlExpressMailFRenvCB;
		/// <summary>
		/// Has no access modifier, so it is private. It starts false and is the only non-constant
		/// field here with an initializer.
		/// </summary>
		bool bLoadingForm = false;

		/// <summary>
		/// Font objects hold unmanaged GDI+ resources and implement IDisposable. Fonts kept in
		/// these fields keep those resources until Dispose is called or a finalizer runs.
		/// </summary>
		private Font captionFont;
		private Font normalTextFont;

		/// <summary>
		/// Reference to a Form1 instance. As a field, it is reachable from every method of this
		/// class without being passed as an argument.
		/// </summary>
		private Form1 form1;

		/// <summary>
		/// Win32 profile functions imported from kernel32 under their own entry names.
		/// WritePrivateProfileString stores val under key in the bracketed section of the INI file
		/// at filePath, creating the file, section or key as needed; a null val removes the key and
		/// a null key removes the whole section. GetPrivateProfileString copies the value into
		/// retVal, or def when the key is absent, and returns the number of characters copied.
		/// retVal must hold at least size characters, and longer values are truncated. Without a
		/// full path, Windows looks for the file in the Windows directory.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("kernel32",
			 EntryPoint = "WritePrivateProfileString")]
		private static extern long WritePrivateProfileString(string section,
		  string key, string val, string filePath);


		// The private profile string retrieval function.

		[System.Runtime.InteropServices.DllImport("kernel32",
		  EntryPoint = "GetPrivateProfileString")]
		private static extern int GetPrivateProfileString(string section,
		  string key, string def, StringBuilder retVal,
		  int size, string filePath);
	}
}
