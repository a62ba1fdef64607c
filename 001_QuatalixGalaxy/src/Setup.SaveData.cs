/*
 * Copies the values of the setup form's controls into the shared settings objects
 * Form1.ActiveProfile and Form1.ActiveProfilePostBackOptions, which other code reads after this
 * method returns. SaveData works top to bottom in one pass: log retention, a return address check,
 * print and warning options, reply label defaults, mail class switch targets, proxy and scale
 * settings, visible mail services, and finally the consolidator label flags, which are rebuilt
 * from the checkboxes in a flow panel. Two app modes add their own steps, and one of them also
 * writes a separate XML settings file. A failed return address check is reported only through
 * bOkayToClose; the method keeps copying settings afterwards.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Data.Odbc;

using TalleRel.Common;



namespace Quatalix.Galaxy
{
    partial class Setup
    {

        // ----------------------------------------------
        private void SaveData()
        {
            //-------------------------------------
            if (SavePostageLogDaysCB.SelectedItem != null)
            {
                // The cast assumes every item in this combo box is a DayWeekMonthYearDuration; any
                // other item type throws InvalidCastException. Only the resolved day count is
                // kept, not the chosen item.
                DayWeekMonthYearDuration selection = (DayWeekMonthYearDuration)SavePostageLogDaysCB.SelectedItem;
                Form1.PostageLogRetentionDays = selection.Days;
            }
            else
            {
                // With nothing selected, the retention falls back to a default that depends on the
                // app mode. For example, AppMode "CNSBPCAT" gives 90 days and any other mode gives
                // 30. The string comparison is case-sensitive, so "cnsbp" gets 30.
                if (Form1.AppMode == "CNSBP" ||
                    Form1.AppMode == "CNSBPCAT")
                { Form1.PostageLogRetentionDays = 90; }
                else
                { Form1.PostageLogRetentionDays = 30; }
            }

            // The return address fields are checked only when the alternate return address is
            // turned on; with it off, blank fields are accepted and still copied below.
            if (ReturnLabelsUseAlternateAddressCB.Checked)
            {
                // Each field is trimmed before its length is tested, so a field holding only
                // spaces, such as "   ", counts as empty and fails the check.
                if (ReturnAddressTB.Text.Trim().Length == 0 ||
                    ReturnCityTB.Text.Trim().Length == 0 ||
                    ReturnStateTB.Text.Trim().Length == 0 ||
                    ReturnZipCodeTB.Text.Trim().Length == 0)
                {
                    // The message box is modal, so the tab switch and focus change below happen
                    // only after the user dismisses it.
                    MessageBox.Show("Please provide a complete return address", Form1.AppTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // The tab holding the return address fields is brought forward first, so the
                    // Focus call on the next line lands on a control the user can see.
                    tabControl1.SelectTab(PrintingOptionsTab);
                    ReturnAddressTB.Focus();
                    // Only bOkayToClose signals the failure; the method does not return here, so
                    // every setting below, including the incomplete address, is still copied into
                    // the profile.
                    bOkayToClose = false;
                }
            }

            //	Print Options
            Form1.ActiveProfile.bCloseDAZzle = CloseDAZzleAfterPrintCB.Checked;
            // Each assignment here overwrites one profile field with the current state of its
            // checkbox or text box, whether or not the user changed it during this session.
            Form1.ActiveProfile.bClearAddress = ClearAddressCB.Checked;
            Form1.ActiveProfile.bCloseDatabase = CloseDbConnectionCB.Checked;
            Form1.ActiveProfile.bAutoPrintCustoms = AutoPrintCustomsCB.Checked;
            Form1.ActiveProfile.bSignCustoms = SignCustomsCB.Checked;
            Form1.ActiveProfile.CustomsSignerName = CustomsSignerTB.Text;
            Form1.ActiveProfile.bClearRefId = ClearRefIdCB.Checked;
            Form1.ActiveProfile.bClearPackageDimensions = ClearPackageDimensionsCB.Checked;
            // The generically named checkBox2, checkBox3 and checkBox4 map to the print dialog,
            // test print and all caps options; these lines are the only link between those
            // controls and their settings.
            Form1.ActiveProfile.bShowPrintDialog = checkBox2.Checked;
            // The stored flag is the inverse of the checkbox: checking "print immediately" saves
            // bReadPause as false, and clearing it saves true.
            Form1.ActiveProfile.bReadPause = !PrintImmedChkB.Checked;
            Form1.ActiveProfile.bClientRules = ClientRulesCB.Checked;
            Form1.ActiveProfile.bTestPrint = checkBox3.Checked;
            Form1.ActiveProfile.bAllCaps = checkBox4.Checked;
            // These two diagnostic flags go to ActiveProfilePostBackOptions, a separate object
            // from ActiveProfile, so code that reads them must look there.
            Form1.ActiveProfilePostBackOptions.bSourceDbDiag = SourceDbDiagCB.Checked;   
            Form1.ActiveProfilePostBackOptions.bPostBackDbDiag = PostBackDiagCB.Checked;
            Form1.ActiveProfile.bPrintCustomsForm = CustomsFormCB.Checked;
            Form1.ActiveProfile.bPrintCustomsFormApo = CustomsFormApoCB.Checked;

	        Form1.ActiveProfile.bZip4Warnings = Zip4WarningsCB.Checked;
	        Form1.ActiveProfile.bAfterFivePMWarning = AfterFivePMWarningCB.Checked;
	        // The hour is the combo box's SelectedIndex, so the stored value is the item's
	        // position in the list, and it is -1 when nothing is selected.
	        Form1.ActiveProfile.PostmarkDateWarningHour = PostmarkWarningCB.SelectedIndex;
            Form1.ActiveProfile.bRefIdMissingWarning = RefIdMissingWarningCB.Checked;
	        Form1.ActiveProfile.bRefIdChangedWarning = RefIdChangedWarningCB.Checked;
	        Form1.ActiveProfile.bPrintWithoutRefId = PrintWithoutRefIdCB.Checked;
	        Form1.ActiveProfile.bMakeRefIdsEven = MakeRefIdsEvenCB.Checked;
	        Form1.ActiveProfile.bTrimRefId = TrimRefIdCB.Checked;
	        Form1.ActiveProfile.bWaitForScaleStable = WaitForScaleStableCB.Checked;
	        Form1.ActiveProfile.bAllowPrintZeroWeight = AllowPrintZeroWeightCB.Checked;
	        Form1.ActiveProfile.bUseInsurance = UseInsuranceChkB.Checked;
	        // The insurance type is saved as the combo box's display text, a plain string, rather
	        // than as an item object.
	        Form1.ActiveProfile.InsuranceType = InsuranceTypeCB.Text;

            
            // These scale, mail class switching and key options are copied straight from their
            // checkboxes with no dependency between them.
            Form1.ActiveProfile.bScaleDiagnostic = ScaleDiagnosticsCB.Checked;
            Form1.ActiveProfile.bKeepCommPortOpen = KeepCommOpenCB.Checked;
            Form1.ActiveProfile.bSwitchPriorityToFirst = SwitchPriorityToFirstCB.Checked;
            Form1.ActiveProfile.bUseDbMailClassValue = UseDbMailClassValueCB.Checked;
	        Form1.ActiveProfile.bUseDbTrackingValue = UseDbTrackingValueCB.Checked;
            Form1.ActiveProfile.bDisplayDiscountRate = DiscountRateCB.Checked;
            Form1.ActiveProfile.bSwitchFirstToPriority = SwitchFirstToPriorityCB.Checked;
            Form1.ActiveProfile.bSwitchFirstToMedia = SwitchFirstClassToMediaCB.Checked;
            Form1.ActiveProfile.bSwitchMediaToFirst = SwitchMediaToFirstClassCB.Checked;
            Form1.ActiveProfile.bSwitchToDefaultMailClass = DefaultMailClassCB.Checked;
            Form1.ActiveProfile.bPrintWhenF2F8keysPressed = PrintF2F8KeysCB.Checked;

            // The return service and Canada PDF settings are saved together; the PDF option is
            // stored as display text.
            Form1.ActiveProfile.UseScanBasedReturnService = UseScanBasedReturnServiceCB.Checked;            
            Form1.ActiveProfile.bPrintLabelPlusReply = PrintLabelPlusReplyCB.Checked;
            Form1.ActiveProfile.CanadaReturnPdfOption = CanadaReturnPdfOptionCB.Text;
            // The directory comes from the text box's Tag, not its Text, so whatever path was last
            // put in the Tag is what gets saved. Tag must be non-null here, or ToString throws
            // NullReferenceException.
            Form1.ActiveProfile.CanadaReturnPdfDirectory = CanadaReturnPdfDirTB.Tag.ToString();
            
            Form1.ActiveProfile.bSwitchFirstToLargeEnvelope = SwitchFirstToLargeEnvCB.Checked;
	        // The alternate address flag and the address fields are saved in every case, even when
	        // the check near the top of this method failed.
	        Form1.ActiveProfile.ReturnLabelsUseAlternateAddress = ReturnLabelsUseAlternateAddressCB.Checked;
	        Form1.ActiveProfile.DAZzleReturnLabelAddress = ReturnAddressTB.Text;
            Form1.ActiveProfile.DAZzleReturnLabelCity = ReturnCityTB.Text;
            Form1.ActiveProfile.DAZzleReturnLabelState = ReturnStateTB.Text;				
	        Form1.ActiveProfile.DAZzleReturnLabelAddress = ReturnAddressTB.Text;
            // Zip code is saved as raw text with no format check beyond the non-empty test
            // earlier.
            Form1.ActiveProfile.DAZzleReturnLabelZipCode = ReturnZipCodeTB.Text;	

            // The text of DfltGroupCodeTB is stored in the ElsCostCenter field of the profile.
            Form1.ActiveProfile.ElsCostCenter = DfltGroupCodeTB.Text;     

//          Reply settings
            Form1.ActiveProfilePostBackOptions.bDisconnectPostback = PostbackDisconnectCB.Checked;            

            // This variable is reused below for the reply label class and then for each mail class
            // switch combo box, so it holds the last class read.
            MailClass selectedMailClass;
            if (ReplyMailClassCB.SelectedItem != null)
            {
                selectedMailClass = (MailClass)ReplyMailClassCB.SelectedItem;
                // The mail class is stored as the enum member's name via ToString, not as a
                // number.
                Form1.ActiveProfile.AutoReplyLabelMailClass = selectedMailClass.MailService.ToString();
            }
            else
            {
                // With no reply mail class selected, the stored default is the name of
                // MailService.Package.
                Form1.ActiveProfile.AutoReplyLabelMailClass = MailService.Package.ToString();
            }

	        if (ReplyWeightCB.SelectedItem != null)
            {
                WeightClass selectedWeight = (WeightClass)ReplyWeightCB.SelectedItem;
                // The reply weight is kept in tenths of an ounce as OunceTenths reports it.
                Form1.ActiveProfile.AutoReplyLabelWeightTenths = selectedWeight.OunceTenths;
            }
            else
            {
                // -1 marks "no reply weight chosen"; code that reads AutoReplyLabelWeightTenths
                // needs to treat negative values as unset.
                Form1.ActiveProfile.AutoReplyLabelWeightTenths = -1;
            }

            if (ReplyAddServiceCB.SelectedItem != null)
            {                
                ServiceOptionClass selectedSvcOpt = (ServiceOptionClass)ReplyAddServiceCB.SelectedItem;
                // As with the mail class, the service option is stored as its enum name.
                Form1.ActiveProfile.AutoReplyLabelTracking = selectedSvcOpt.ServiceOption.ToString();
            }
            else
            {
                // With nothing selected, the tracking option is stored as the name of
                // ServiceOption.None.
                Form1.ActiveProfile.AutoReplyLabelTracking = ServiceOption.None.ToString();
            }

	        // Insurance on reply labels is saved as on only when the box is both checked and
	        // enabled; a checked but disabled box saves false.
	        Form1.ActiveProfile.AutoReplyLabelUseInsurance = ReplyUseInsuranceCBox.Checked && ReplyUseInsuranceCBox.Enabled;
	        // The insured value is stored as raw text; it is not parsed or checked as a number
	        // here.
	        Form1.ActiveProfile.AutoReplyLabelValue = ReplyValueTB.Text;


//	        More print option 
	        selectedMailClass = (MailClass)SwitchPriorityToFirstCombobox.SelectedItem;
            // Unlike the reply combo boxes above, these switch target combo boxes are read with no
            // null check. Each must have a selection when SaveData runs, or the MailService access
            // throws NullReferenceException.
            Form1.ActiveProfile.SwitchPriorityToFirstClass = selectedMailClass.MailService.ToString();

            selectedMailClass = (MailClass)SwitchFirstClassToPriorityCombobox.SelectedItem;
	        Form1.ActiveProfile.SwitchFirstClassToPriority = selectedMailClass.MailService.ToString();

            selectedMailClass = (MailClass)SwitchMediaToFirstCombobox.SelectedItem;
            // Each switch target is stored as an enum name string, in the same form as
            // AutoReplyLabelMailClass.
            Form1.ActiveProfile.SwitchMediaToFirstClass = selectedMailClass.MailService.ToString();

            selectedMailClass = (MailClass)SwitchFirstClassToMediaCombobox.SelectedItem;
            Form1.ActiveProfile.SwitchFirstClassToMedia = selectedMailClass.MailService.ToString();

            selectedMailClass = (MailClass)DefaultMailClassComboBox.SelectedItem;
            // The default mail class target follows the same rule: a selection is required and its
            // MailService name is what gets stored.
            Form1.ActiveProfile.DefaultMailClass = selectedMailClass.MailService.ToString();

	        selectedMailClass = (MailClass)SwitchFirstClassToLargeEnvCombobox.SelectedItem;
            // The last switch target, for large envelopes, also needs a selected item for the same
            // reason.
            Form1.ActiveProfile.SwitchFirstClassToLrgEnv = selectedMailClass.MailService.ToString();

            // These two flags are saved independently; nothing here keeps them consistent with
            // each other.
            Form1.ActiveProfile.bDcWithPriority = DcWithPriorityCB.Checked;
            Form1.ActiveProfile.bDcOffWithOthers = DcOffWithOthersCB.Checked;

            // Clipboard monitoring and the multiple record prompt are plain checkbox copies.
            Form1.ActiveProfile.bMonitorClipboard = MonitorClipboardCB.Checked;
            Form1.ActiveProfile.bPromptForMultipleRecords = PromptForMultipleRecordsCB.Checked;				
            // These insurance and optional service reset flags are stored as is; this method does
            // not act on them.
            Form1.ActiveProfile.bDisableInsuranceValueZero = DisableInsuranceCB.Checked;
	        Form1.ActiveProfile.bResetInsuranceToNone = ResetInsuranceToNoneCB.Checked;

            Form1.ActiveProfile.bResetAllOptServices = TurnOffAllOptServicesCB.Checked;
            Form1.ActiveProfile.bResetCod = ResetCodCB.Checked;

	        Form1.ActiveProfile.bInsuranceThreshold = InsuranceThresholdCB.Checked;
	        // NumericUpDown.Value is a decimal, and the int cast truncates toward zero, so 49.99
	        // is stored as 49 and -0.5 as 0.
	        Form1.ActiveProfile.InsuranceThresholdAmt = (int)InsuranceThresholdUD.Value;
																													
            //----- Settings specific to MOM and Shop Goodwill integration	
	        if (Form1.AppMode == "MOM")
	        {
                // This flag is saved only in the "MOM" app mode; in other modes the profile keeps
                // whatever value it already had.
                Form1.ActiveProfile.bMomReadDcSc = MomReadDcScCkB.Checked;
	        }
	        else if (Form1.AppMode == "ShopGoodwill")
	        {
		        // A new dataset with a single new row is built on every save, so the file written
		        // below holds only the current values, not any earlier rows.
		        DataSets.ShopGoodwillSettings settings = new DataSets.ShopGoodwillSettings();

                DataSets.ShopGoodwillSettings.FieldsRow datarow = settings.Fields.NewFieldsRow();
                // The path is built by string concatenation with a backslash, so AppDataDirectory
                // is assumed not to end in a separator already.
                string settingsFilePath = Form1.AppDataDirectory + "\\ShopGoodwill Settings.xml";

		        try
                {
		            datarow.UserName = UserIdTB.Text;
                    datarow.Password = PasswordTB.Text;
                    // The threshold is truncated to an int in the same way as
                    // InsuranceThresholdAmt above.
                    datarow.SigConfirmThreshold = (int)SigConfirmThresholdUD.Value;

                    settings.Fields.AddFieldsRow(datarow);
                    // WriteXml replaces any existing file at this path. IgnoreSchema writes only
                    // the data rows, with no inline schema.
                    settings.WriteXml(settingsFilePath, XmlWriteMode.IgnoreSchema);
                }
                catch (Exception ex)
                {
			        // Any failure while filling the row or writing the file, such as a missing
			        // directory or a file that is in use, is shown with the exception details in a
			        // dialog owned by this form.
			        SLK.Utilities.DetailMessageBox emsg = new SLK.Utilities.DetailMessageBox("An error occurred while saving ShopGoodwill preferences.",
				        ex.ToString(), Form1.AppTitle);
			        emsg.Owner = this;
			        emsg.ShowDialog();
			        // Close starts closing the form, but execution continues after the catch
			        // block, so the proxy, scale and service settings below are still copied.
			        Close();
		        }           

		    }				


	        //--------------------------------------
            Form1.ActiveProfile.HttpProxy = HTTPproxyTB.Text;
            // The proxy port is kept as text; it is not parsed or range-checked here.
            Form1.ActiveProfile.HttpProxyPort = ProxyPortTB.Text; ;
            Form1.ActiveProfile.HttpProxyUser = ProxyUserNameTB.Text;
            Form1.ActiveProfile.HttpProxyPassword = ProxyPasswordTB.Text;

            // Choosing a USB scale with an empty scale name is treated as choosing no scale: the
            // No Scale radio button is checked before the scale settings are read.
            if( USBScaleRB.Checked && USBscalesCB.Text == "" )
            {
                NoScaleRB.Checked = true;
            }
            
            // The branches are tested in order with No Scale first, so the fallback set just above
            // takes effect no matter what state USBScaleRB is left in.
            if (NoScaleRB.Checked)
            {
                // After this block ScalePort holds an empty string, and the baud rate and flow
                // control are cleared, so no serial settings remain from an earlier configuration.
                Form1.ActiveProfile.ScaleName = "None";
                Form1.ActiveProfile.ScalePort = "None";
                Form1.ActiveProfile.ScalePort = "";
                Form1.ActiveProfile.ScaleBaudRate = "";
                Form1.ActiveProfile.ScaleFlowControl = "";
            }
            else
                if (SerialScaleRB.Checked)
                {
                    // A serial scale saves all four values from the combo boxes' display text.
                    Form1.ActiveProfile.ScaleName = SerialScaleCB.Text;
                    Form1.ActiveProfile.ScalePort = SerialPortCB.Text;
                    Form1.ActiveProfile.ScaleBaudRate = BaudRateCB.Text;
                    Form1.ActiveProfile.ScaleFlowControl = FlowControlCB.Text;
                }
                else
                    if (USBScaleRB.Checked)
                    {
                        // A USB scale saves the literal "USB" as its port and clears the
                        // serial-only settings.
                        Form1.ActiveProfile.ScaleName = USBscalesCB.Text;
                        Form1.ActiveProfile.ScalePort = "USB";
                        Form1.ActiveProfile.ScaleBaudRate = "";
                        Form1.ActiveProfile.ScaleFlowControl = "";
                    }
                   
//          Services
            Form1.ActiveProfile.bShowNoMailClass = NoMailClassCB.Checked;
            // Each service flag controls whether that mail class is offered elsewhere in the
            // program, one flag per checkbox.
            Form1.ActiveProfile.bShowFirstClassLetter = FirstClassLetterCB.Checked;
            Form1.ActiveProfile.bShowFirstClassFlat = FirstClassFlatCB.Checked;
            Form1.ActiveProfile.bShowFirstClassPackage = FirstClassPackageCB.Checked;
            Form1.ActiveProfile.bShowFirstClassPackageRetail = FirstClassPackageRetailCB.Checked;

            Form1.ActiveProfile.bShowPriorityMail = PriorityMailCB.Checked;
            Form1.ActiveProfile.bShowPriorityMailFlatRateEnvelope = PriorityMailFlatEnvCB.Checked;
            Form1.ActiveProfile.bShowPriorityMailLegalFlatRateEnvelope = PriorityMailLegalFlatEnvCB.Checked;
            Form1.ActiveProfile.bShowPriorityMailFlatRatePaddedEnvelope = PriorityMailFlatPaddedEnvCB.Checked;

            Form1.ActiveProfile.bShowPriorityMailGiftCardFlatRateEnvelope = PriorityMailGiftCardFlatEnvCB.Checked;
            Form1.ActiveProfile.bShowPriorityMailWindowFlatRateEnvelope = PriorityMailWindowFlatEnvCB.Checked;
            Form1.ActiveProfile.bShowPriorityMailCardboardFlatRateEnvelope = PriorityMailCardboardFlatEnvCB.Checked;
            Form1.ActiveProfile.bShowPriorityMailFlatRateBox = PriorityMailFlatBoxCB.Checked;
            Form1.ActiveProfile.bShowPriorityMailSmallFlatRateBox = PriorityMailSmallFlatBoxCB.Checked;
            Form1.ActiveProfile.bShowPriorityMailLargeFlatRateBox = PriorityMailLargeFlatBoxCB.Checked;
            Form1.ActiveProfile.bShowPriorityMailLargeFlatRateBoardGameBox = PriorityMailLargeFlatBoardGameBoxCB.Checked;
            Form1.ActiveProfile.bShowPriorityMailFlatRateRegBoxA = PriorityMailRegAFlatBoxCB.Checked;
            Form1.ActiveProfile.bShowPriorityMailFlatRateRegBoxB = PriorityMailRegBFlatBoxCB.Checked;

            Form1.ActiveProfile.bShowMetroPost = MetroPostCB.Checked;
            Form1.ActiveProfile.bShowParcelPost = StandardPostCB.Checked;
            // Parcel Select is saved as shown only when its checkbox is both checked and enabled;
            // a checked but disabled box saves false.
            Form1.ActiveProfile.bShowParcelSelect = ParcelSelectCB.Checked && ParcelSelectCB.Enabled; 
            Form1.ActiveProfile.bShowMediaMail = MediaMailCB.Checked;
            Form1.ActiveProfile.bShowBoundPrintedParcel = BoundPrintedParcelCB.Checked;
            Form1.ActiveProfile.bShowBoundPrintedFlat = BoundPrintedFlatCB.Checked;
            Form1.ActiveProfile.bShowLibraryMail = LibraryMailCB.Checked;                                    
            Form1.ActiveProfile.bShowExpressMail = ExpressMailCB.Checked;
            Form1.ActiveProfile.bShowExpressMailFlatRateEnvelope = ExpressMailFlatCB.Checked;
            Form1.ActiveProfile.bShowExpressMailLegalFlatRateEnvelope = ExpressMailLegalFlatCB.Checked;
            Form1.ActiveProfile.bShowExpressMailFlatRatePaddedEnvelope = ExpressMailFlatPaddedEnvCB.Checked;

            // International service flags follow the same one-checkbox-per-flag pattern as the
            // domestic ones above.
            Form1.ActiveProfile.bShowNoMailClassIntl = NoMailClassIntlCB.Checked;
            Form1.ActiveProfile.bShowFirstClassMailLetterIntl = IntlFirstClassLetterCB.Checked;
            Form1.ActiveProfile.bShowFirstClassMailFlatIntl = IntlFirstClassFlatCB.Checked;
            Form1.ActiveProfile.bShowFirstClassMailIntl = IntlFirstClassCB.Checked;			
            Form1.ActiveProfile.bShowPriorityMailIntl = IntlPriorityMailCB.Checked;
            Form1.ActiveProfile.bShowPriorityMailIntlFlatRateEnvelope = IntlPriorityMailFRenvCB.Checked;
            Form1.ActiveProfile.bShowPriorityMailIntlLegalFlatRateEnvelope = IntlPriorityMailLegalFRenvCB.Checked;
            Form1.ActiveProfile.bShowPriorityMailIntlPaddedFlatRateEnvelope = IntlPriorityMailPaddedFRenvCB.Checked;
            Form1.ActiveProfile.bShowPriorityMailIntlFlatRateBox = IntlPriorityMailFRboxCB.Checked;
            Form1.ActiveProfile.bShowPriorityMailIntlSmallFlatRateBox = IntlPriorityMailSFRboxCB.Checked;
            Form1.ActiveProfile.bShowPriorityMailIntlLargeFlatRateBox = IntlPriorityMailLFRboxCB.Checked;
            Form1.ActiveProfile.bShowPriorityMailIntlLargeFlatRateBoardGameBox = IntlPriorityMailLFRboardGameBoxCB.Checked;
            Form1.ActiveProfile.bShowPriorityMailIntlFlatRateDvdBox = IntlPriorityMailFlatRateDvdBoxCB.Checked;
            Form1.ActiveProfile.bShowPriorityMailIntlLargeVideoBox = IntlPriorityMailLargeVideoBoxCB.Checked;            
            Form1.ActiveProfile.bShowPriorityMailIntlRegionalRateBoxA = IntlPriorityMailRegAFlatBoxCB.Checked;
            Form1.ActiveProfile.bShowPriorityMailIntlRegionalRateBoxB = IntlPriorityMailRegBFlatBoxCB.Checked;            
            Form1.ActiveProfile.bShowExpressMailIntl = IntlExpressMailCB.Checked;
            Form1.ActiveProfile.bShowExpressMailIntlFlatRateEnvelope = IntlExpressMailFRenvCB.Checked;
            Form1.ActiveProfile.bShowExpressMailIntlLegalFlatRateEnvelope = IntlExpressMailLegalFRenvCB.Checked;
            Form1.ActiveProfile.bShowExpressMailIntlFlatRatePaddedEnvelope = IntlExpressMailFlatPaddedEnvCB.Checked;

            // These global service flags are plain checkbox copies with no enabled or visible
            // condition.
            Form1.ActiveProfile.bShowGPE = GlobalPostEconomyCB.Checked;
            Form1.ActiveProfile.bShowGPEFlat = GlobalPostEconomyFlatCB.Checked;            
            Form1.ActiveProfile.bShowGPSSE = GPSmartSaverEconomyCB.Checked;
            Form1.ActiveProfile.bShowGPSSEFlat = GPSmartSaverEconomyFlatCB.Checked;
            Form1.ActiveProfile.bShowGPP = GlobalPostPriorityCB.Checked;
            Form1.ActiveProfile.bShowGPPFlatRateEnv = GPPriorityFREnvCB.Checked;
            Form1.ActiveProfile.bShowGPPFlatRateEnvLegal = GPPriorityLegalFREnvCB.Checked;
            Form1.ActiveProfile.bShowGPPFlatRateEnvPadded = GPPriorityPaddedFREnvCB.Checked;
            Form1.ActiveProfile.bShowGPPSmallFlatRateBox = GPPrioritySmallFlatRateBoxCB.Checked;
            Form1.ActiveProfile.bShowGPSSP = GPSmartSaverPriorityCB.Checked;            

            Form1.ActiveProfile.bShowEGS = QuatalixGlobalServiceCB.Checked;
            Form1.ActiveProfile.bShowEGSSS = EGSSmartSaverCB.Checked;
            // This flag requires the checkbox to be checked, enabled and visible all at once; a
            // checked box that is hidden or disabled saves false.
            Form1.ActiveProfile.bShowGXG = GxgCB.Checked && GxgCB.Enabled && GxgCB.Visible;

            // The consolidator flags are touched only when the panel holds at least one control;
            // with an empty panel every consolidator flag and layout keeps its earlier value.
            if (ConsolidatorLabelFlowLayoutPanel.Controls.Count > 0)
            {
                // Every flag listed here is cleared first, so any flag whose checkbox is not in
                // the panel ends up false after the loop below.
                Form1.ActiveProfile.bShowConsolidator_DHLGMSMFIRSTCLASSPARCELS = false;
                Form1.ActiveProfile.bShowConsolidator_DHLGMSMFIRSTCLASSPRODUCT = false;
                Form1.ActiveProfile.bShowConsolidator_DHLGMSMPRIORITYMAIL = false;
                Form1.ActiveProfile.bShowConsolidator_DHLGMSMPARCELPLUSGROUND = false;
                Form1.ActiveProfile.bShowConsolidator_DHLGMSMPARCELSGROUND = false;
                Form1.ActiveProfile.bShowConsolidator_DHLGMSMPARCELSGROUND_Irregular = false;
                Form1.ActiveProfile.bShowConsolidator_DHLGMSMPARCELSEXPEDITED = false;
                Form1.ActiveProfile.bShowConsolidator_DHLGMSMPARCELSEXPEDITED_Irregular = false;
                Form1.ActiveProfile.bShowConsolidator_DHLGMSMMEDIAMAILGROUND = false;
                Form1.ActiveProfile.bShowConsolidator_DHLGMSMCATALOGBPMGROUND = false;
                Form1.ActiveProfile.bShowConsolidator_DHLGMSMCATALOGBPMEXPEDITED = false;
                Form1.ActiveProfile.bShowConsolidator_DHLGMSMMARKETINGPARCELGROUND = false;
                Form1.ActiveProfile.bShowConsolidator_DHLGMSMMARKETINGPARCELEXPEDITED = false;
                Form1.ActiveProfile.bShowConsolidator_DHLGMSMBPMGROUND = false;
                Form1.ActiveProfile.bShowConsolidator_DHLGMSMBPMEXPEDITED = false;
                Form1.ActiveProfile.bShowConsolidator_DHLGMSMPARCELPLUSEXPEDITED = false;
                Form1.ActiveProfile.bShowConsolidator_DHLGM_BUSINESSPRIORITY = false;
                Form1.ActiveProfile.bShowConsolidator_DHLGM_BUSINESSSTANDARD = false;
                Form1.ActiveProfile.bShowConsolidator_DHLGM_PACKETPRIORITY = false;
                Form1.ActiveProfile.bShowConsolidator_DHLGM_PACKETSTANDARD = false;
                Form1.ActiveProfile.bShowConsolidator_DHLGM_PACKETIPA = false;
                Form1.ActiveProfile.bShowConsolidator_DHLGM_PACKETISAL = false;
                Form1.ActiveProfile.bShowConsolidator_DHLGM_PACKETPLUS = false;
                Form1.ActiveProfile.bShowConsolidator_DHLGM_PARCELPRIORITY = false;
                Form1.ActiveProfile.bShowConsolidator_DHLGM_PARCELSTANDARD = false;
                Form1.ActiveProfile.bShowConsolidator_DHLGM_PARCELDIRECTEXPRESSDDU = false;
                Form1.ActiveProfile.bShowConsolidator_DHLGM_PARCELDIRECTEXPRESSDDP = false;
                Form1.ActiveProfile.bShowConsolidator_DHLGM_PARCELDIRECTPRIORITYDDU = false;
                Form1.ActiveProfile.bShowConsolidator_DHLGM_PARCELDIRECTPRIORITYDDP = false;

                // The international consolidator flags get the same reset before the loop.
                Form1.ActiveProfile.bShowConsolidator_Intl = false;
                Form1.ActiveProfile.bShowConsolidator_Intl1 = false;
                Form1.ActiveProfile.bShowConsolidator_Intl2 = false;
                Form1.ActiveProfile.bShowConsolidator_Intl3 = false;
                Form1.ActiveProfile.bShowConsolidator_Intl4 = false;
                Form1.ActiveProfile.bShowConsolidator_Intl5 = false;
                Form1.ActiveProfile.bShowConsolidator_Intl6 = false;
                Form1.ActiveProfile.bShowConsolidator_Intl7 = false;
                Form1.ActiveProfile.bShowConsolidator_Intl8 = false;
                Form1.ActiveProfile.bShowConsolidator_Intl9 = false;
                Form1.ActiveProfile.bShowConsolidator_Intl10 = false;
                Form1.ActiveProfile.bShowConsolidator_Intl11 = false;
                Form1.ActiveProfile.bShowConsolidator_Intl12 = false;
                Form1.ActiveProfile.bShowConsolidator_Intl13 = false;
                Form1.ActiveProfile.bShowConsolidator_Intl14 = false;
                Form1.ActiveProfile.bShowConsolidator_Intl15 = false;
                Form1.ActiveProfile.bShowConsolidator_Intl16 = false;
                Form1.ActiveProfile.bShowConsolidator_ISAL = false;
                Form1.ActiveProfile.bShowConsolidator_IPA = false;
                Form1.ActiveProfile.bShowConsolidator_FCMI = false;
                Form1.ActiveProfile.bShowConsolidator_FCMIPARCEL = false;
                Form1.ActiveProfile.bShowConsolidator_FCMIFLAT = false;
                Form1.ActiveProfile.bShowConsolidator_FCMILETTER = false;
                Form1.ActiveProfile.bShowConsolidator_PMIPARCEL = false;
                Form1.ActiveProfile.bShowConsolidator_EMIPARCEL = false;

                // In "ELS" mode the consolidator label layouts are neither filled in with defaults
                // nor saved to the profile.
                if (Form1.AppMode != "ELS")
                { 
                    // An empty layout path is filled with the default file name from the user data
                    // directory, but only if that file exists; otherwise the path stays empty. The
                    // label on the form is updated to match.
                    if (ConsolidatorLayout.Length == 0 && File.Exists(Path.Combine(Form1.DAZzleUserDataDirectory, "Zebra Label.lyt")))
                    {
                        ConsolidatorLayoutLB.Text = "Zebra Label.lyt";
                        ConsolidatorLayout = Path.Combine(Form1.DAZzleUserDataDirectory, "Zebra Label.lyt");
                    }

                    // The same default rule applies to the small international layout.
                    if (IntlSmallConsolidatorLayout.Length == 0 && File.Exists(Path.Combine(Form1.DAZzleUserDataDirectory, "International Label - Small 6x4.lyt")))
                    {
                        IntlSmallConsolidatorLayoutLB.Text = "International Label - Small 6x4.lyt";
                        IntlSmallConsolidatorLayout = Path.Combine(Form1.DAZzleUserDataDirectory, "International Label - Small 6x4.lyt");
                    }

                    // The same default rule applies to the large international layout.
                    if (IntlLargeConsolidatorLayout.Length == 0 && File.Exists(Path.Combine(Form1.DAZzleUserDataDirectory, "International Label - Large.lyt")))
                    {
                        IntlLargeConsolidatorLayoutLB.Text = "International Label - Large.lyt";
                        IntlLargeConsolidatorLayout = Path.Combine(Form1.DAZzleUserDataDirectory, "International Label - Large.lyt");
                    }

                    // The three layout paths are copied after the defaults are applied, so a
                    // default picked up above is saved in the same call.
                    Form1.ActiveProfile.ConsolidatorLabelLayout = ConsolidatorLayout;
                    Form1.ActiveProfile.ConsolidatorLabelIntlSmallLayout = IntlSmallConsolidatorLayout;
                    Form1.ActiveProfile.ConsolidatorLabelIntlLargeLayout = IntlLargeConsolidatorLayout; 
                }

                CheckBox chkbox;
                // Each control in the panel is checked once. A checkbox's Tag string identifies
                // which profile flag it sets.
                foreach (Control ctrl in ConsolidatorLabelFlowLayoutPanel.Controls)
                {
                    // Controls that are not checkboxes, such as labels, are skipped.
                    if (ctrl is CheckBox)
                    {
                        chkbox = (CheckBox)ctrl;
            
                        // USPS MI

                        if (chkbox.Tag.ToString() == "DHLGMSMFIRSTCLASSPARCELS")
                        {
                            // Tags are compared case-sensitively in an else-if chain, so only the
                            // first matching branch runs for each checkbox. Every checkbox needs a
                            // non-null Tag, or ToString throws. If two checkboxes share a tag, the
                            // one later in the panel sets the flag.
                            Form1.ActiveProfile.bShowConsolidator_DHLGMSMFIRSTCLASSPARCELS = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "DHLGMSMFIRSTCLASSPRODUCT")
                        {
                            Form1.ActiveProfile.bShowConsolidator_DHLGMSMFIRSTCLASSPRODUCT = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "DHLGMSMPRIORITYMAIL")
                        {
                            Form1.ActiveProfile.bShowConsolidator_DHLGMSMPRIORITYMAIL = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "DHLGMSMPARCELPLUSGROUND")
                        {
                            Form1.ActiveProfile.bShowConsolidator_DHLGMSMPARCELPLUSGROUND = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "DHLGMSMPARCELSGROUND")
                        {
                            Form1.ActiveProfile.bShowConsolidator_DHLGMSMPARCELSGROUND = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "DHLGMSMPARCELSGROUND_Irregular")
                        {
                            Form1.ActiveProfile.bShowConsolidator_DHLGMSMPARCELSGROUND_Irregular = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "DHLGMSMPARCELSEXPEDITED")
                        {
                            Form1.ActiveProfile.bShowConsolidator_DHLGMSMPARCELSEXPEDITED = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "DHLGMSMPARCELSEXPEDITED_Irregular")
                        {
                            Form1.ActiveProfile.bShowConsolidator_DHLGMSMPARCELSEXPEDITED_Irregular = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "DHLGMSMMEDIAMAILGROUND")
                        {
                            Form1.ActiveProfile.bShowConsolidator_DHLGMSMMEDIAMAILGROUND = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "DHLGMSMCATALOGBPMGROUND")
                        {
                            Form1.ActiveProfile.bShowConsolidator_DHLGMSMCATALOGBPMGROUND = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "DHLGMSMCATALOGBPMEXPEDITED")
                        {
                            Form1.ActiveProfile.bShowConsolidator_DHLGMSMCATALOGBPMEXPEDITED = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "DHLGMSMMARKETINGPARCELGROUND")
                        {
                            Form1.ActiveProfile.bShowConsolidator_DHLGMSMMARKETINGPARCELGROUND = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "DHLGMSMMARKETINGPARCELEXPEDITED")
                        {
                            Form1.ActiveProfile.bShowConsolidator_DHLGMSMMARKETINGPARCELEXPEDITED = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "DHLGMSMBPMGROUND")
                        {
                            Form1.ActiveProfile.bShowConsolidator_DHLGMSMBPMGROUND = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "DHLGMSMBPMEXPEDITED")
                        {
                            Form1.ActiveProfile.bShowConsolidator_DHLGMSMBPMEXPEDITED = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "DHLGMSMPARCELPLUSEXPEDITED")
                        {
                            Form1.ActiveProfile.bShowConsolidator_DHLGMSMPARCELPLUSEXPEDITED = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "DHLGMBP")
                        {
                            // These short tag codes each map to one consolidator service flag; the
                            // mapping exists only in this chain.
                            Form1.ActiveProfile.bShowConsolidator_DHLGM_BUSINESSPRIORITY = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "DHLGMBS")
                        {
                            Form1.ActiveProfile.bShowConsolidator_DHLGM_BUSINESSSTANDARD = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "DHLGMPKPP")
                        {
                            Form1.ActiveProfile.bShowConsolidator_DHLGM_PACKETPRIORITY = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "DHLGMPKPS")
                        {
                            Form1.ActiveProfile.bShowConsolidator_DHLGM_PACKETSTANDARD = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "DHLGMPKIPA")
                        {
                            Form1.ActiveProfile.bShowConsolidator_DHLGM_PACKETIPA = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "DHLGMPKISAL")
                        {
                            Form1.ActiveProfile.bShowConsolidator_DHLGM_PACKETISAL = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "DHLGMPKPPLUS")
                        {
                            Form1.ActiveProfile.bShowConsolidator_DHLGM_PACKETPLUS = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "DHLGMPP")
                        {
                            Form1.ActiveProfile.bShowConsolidator_DHLGM_PARCELPRIORITY = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "DHLGMPS")
                        {
                            Form1.ActiveProfile.bShowConsolidator_DHLGM_PARCELSTANDARD = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "DHLGMPDEDDU")
                        {
                            Form1.ActiveProfile.bShowConsolidator_DHLGM_PARCELDIRECTEXPRESSDDU = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "DHLGMPDEDDP")
                        {
                            Form1.ActiveProfile.bShowConsolidator_DHLGM_PARCELDIRECTEXPRESSDDP = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "DHLGMPDPDDU")
                        {
                            Form1.ActiveProfile.bShowConsolidator_DHLGM_PARCELDIRECTPRIORITYDDU = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "DHLGMPDPDDP")
                        {
                            Form1.ActiveProfile.bShowConsolidator_DHLGM_PARCELDIRECTPRIORITYDDP = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == new MailClass(MailService.ParcelSelect).ToString())
                        {
                            // These tags are compared with the ToString of a new MailClass built
                            // for each test. The five flags set in this group are not in the reset
                            // list above, so they keep their earlier value when no matching
                            // checkbox is present.
                            Form1.ActiveProfile.bShowConsolidator_PARCELSELECT = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == new MailClass(MailService.StandardMail).ToString())
                        {
                            Form1.ActiveProfile.bShowConsolidator_STANDARDMAILMARKETING = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == new MailClass(MailService.LibraryMail).ToString())
                        {
                            Form1.ActiveProfile.bShowConsolidator_LIBRARYMAIL = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == new MailClass(MailService.MediaMail).ToString())
                        {
                            Form1.ActiveProfile.bShowConsolidator_MEDIAMAIL = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == new MailClass(MailService.PrintedMatter).ToString())
                        {
                            Form1.ActiveProfile.bShowConsolidator_BOUNDPRINTEDMATTER = chkbox.Checked;
                        }

                        //USPS International
                        else if (chkbox.Tag.ToString() == "CONSINTL")
                        {
                            // International consolidator checkboxes use the tags "CONSINTL"
                            // through "CONSINTL16", each mapped to the flag with the same number.
                            Form1.ActiveProfile.bShowConsolidator_Intl = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "CONSINTL1")
                        {
                            Form1.ActiveProfile.bShowConsolidator_Intl1 = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "CONSINTL2")
                        {
                            Form1.ActiveProfile.bShowConsolidator_Intl2 = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "CONSINTL3")
                        {
                            Form1.ActiveProfile.bShowConsolidator_Intl3 = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "CONSINTL4")
                        {
                            Form1.ActiveProfile.bShowConsolidator_Intl4 = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "CONSINTL5")
                        {
                            Form1.ActiveProfile.bShowConsolidator_Intl5 = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "CONSINTL6")
                        {
                            Form1.ActiveProfile.bShowConsolidator_Intl6 = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "CONSINTL7")
                        {
                            Form1.ActiveProfile.bShowConsolidator_Intl7 = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "CONSINTL8")
                        {
                            Form1.ActiveProfile.bShowConsolidator_Intl8 = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "CONSINTL9")
                        {
                            Form1.ActiveProfile.bShowConsolidator_Intl9 = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "CONSINTL10")
                        {
                            Form1.ActiveProfile.bShowConsolidator_Intl10 = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "CONSINTL11")
                        {
                            Form1.ActiveProfile.bShowConsolidator_Intl11 = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "CONSINTL12")
                        {
                            Form1.ActiveProfile.bShowConsolidator_Intl12 = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "CONSINTL13")
                        {
                            Form1.ActiveProfile.bShowConsolidator_Intl13 = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "CONSINTL14")
                        {
                            Form1.ActiveProfile.bShowConsolidator_Intl14 = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "CONSINTL15")
                        {
                            Form1.ActiveProfile.bShowConsolidator_Intl15 = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "CONSINTL16")
                        {
                            Form1.ActiveProfile.bShowConsolidator_Intl16 = chkbox.Checked;
                        }

                        else if (chkbox.Tag.ToString() == "IPA")
                        {
                            // The IPA and ISAL flags are reset above and then set here when their
                            // checkboxes are present.
                            Form1.ActiveProfile.bShowConsolidator_IPA = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "ISAL")
                        {
                            Form1.ActiveProfile.bShowConsolidator_ISAL = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "COMMERCIALEPACKET")
                        {
                            // bShowConsolidator_CommercialePacket is not in the reset list either,
                            // so without a matching checkbox it keeps its earlier value.
                            Form1.ActiveProfile.bShowConsolidator_CommercialePacket = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "FCPIS")
                        {
                            // The tag "FCPIS" sets the FCMIPARCEL flag, so the tag text and the
                            // flag name differ.
                            Form1.ActiveProfile.bShowConsolidator_FCMIPARCEL = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "FCMI")
                        {
                            // One "FCMI" checkbox drives three flags at once, so the FCMI, flat
                            // and letter flags always end up equal when that checkbox is present.
                            Form1.ActiveProfile.bShowConsolidator_FCMI = chkbox.Checked;
                            Form1.ActiveProfile.bShowConsolidator_FCMIFLAT = chkbox.Checked;
                            Form1.ActiveProfile.bShowConsolidator_FCMILETTER = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "PMI")
                        {
                            Form1.ActiveProfile.bShowConsolidator_PMIPARCEL = chkbox.Checked;
                        }
                        else if (chkbox.Tag.ToString() == "EMI")
                        {
                            // A checkbox whose tag matches none of the branches changes no flag.
                            Form1.ActiveProfile.bShowConsolidator_EMIPARCEL = chkbox.Checked;
                        }
                    }
                }
            }

        }  
    }
}
