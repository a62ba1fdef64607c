/*
 * Reads a weight from a serial scale and drives the mail-class-dependent parts of the shipping
 * form. ReadWeightronixScale3 sends a weight request, splits the reply into pounds and ounces and
 * hands both to the UI through Invoke. MailClassCB_SelectedIndexChanged is the hub: it stores the
 * new class on orderLookUpRecord, rebuilds the class's service matrix, restores the earlier
 * tracking choice, re-runs the option enabling, rebuilds the weight list and refreshes postage.
 * The Set... helpers each decide one checkbox's enabled state from the selected mail class and the
 * other options, and the batch helpers answer the same question per order from the rate library or
 * the service matrix. bUpdatingPostage, bOKtoChangeWeightCB and orderLookUpRecord are the state
 * shared between these steps.
 */
using System;
using System.Text;

namespace Quatalix.Galaxy {


public partial class Form1 : System.Windows.Forms.Form {

  /// <summary>
  /// Polls the scale once and always returns 0, so callers learn the weight only through
  /// UpdateScaleData. Both UI updates go through Invoke, which runs the delegate on the thread that
  /// owns the form and waits for it to finish.
  /// </summary>
  public int ReadWeightronixScale3() {
    // 4-23-2010: Scale 3



    string scalelb = "";
    string scaleoz = "";
    int idx = 0;

    // Counts polls; the count appears only in the diagnostic line.
    scalecycle++;

    MyComm.FlushFileBuffers();
    MyComm.PurgeComm();
    // request a weight from the scale
    MyComm.Write(WByte);
    MyComm.Write(CRByte);

    AnswerBytes = MyComm.Read(25);
    ByteArray[0] = 32;
    Array.Copy(ByteArray, 0, AnswerBytes, 0, idx);

    System.Text.Encoding ascii = new System.Text.ASCIIEncoding();
    // ASCII decoding turns any byte above 127 into '?', so only plain-text replies parse as
    // expected.
    ScaleResult = ascii.GetString(AnswerBytes);  // read from scale

    if (ScaleResult != null) {
      // 19 characters
      // <STX><STX>3.905 lbs       <CR><LF>
      // 12345678901234567890123456789012345
      // 0        1         2         3

      // parse ScaleResult
      int posLBS = ScaleResult.IndexOf("lb", 0);
      // Two formats are handled. With "3 lb 14.2 oz", "lb" is found at 2, the blank after it at 4
      // and "oz" at 10, so the ounces are the text between 5 and 10, "14.2", reformatted with one
      // decimal. A reply whose "lb" starts at index 0 is not parsed, and both parts stay empty.
      if (posLBS > 0) {
        // For the two-part format this keeps everything before "lb", including any leading control
        // characters and trailing blanks.
        scalelb = ScaleResult.Substring(0, posLBS);
        int posBlank = ScaleResult.IndexOf(" ", posLBS);
        int posOz = ScaleResult.IndexOf("oz", posLBS);

        if (posBlank > 0 && posOz > 0) {
          scaleoz = ScaleResult.Substring(posBlank + 1, posOz - (posBlank + 1)).Trim();

          double doz = (float)(Convert.ToDouble(scaleoz));
          scaleoz = doz.ToString("f1");
        }
        else // some scales don't have blank between digits and oz
        {
          ScaleResult = ScaleResult.Substring(0, posLBS);

          int dotPos = ScaleResult.IndexOf(".", 0);

          if (dotPos > 0) {
            string[] wt = ScaleResult.Split('.');
            scalelb = wt[0].Trim().TrimStart('\u0002').Trim();

            // float.Parse sits outside the try, so a fraction that does not parse throws out of
            // this method. Only the first two pieces of the split are used.
            double doz = (float.Parse("." + wt[1].Trim()) * 16);

            try {
              // If the pound part is not an integer, the catch leaves scalelb as the trimmed text
              // and scaleoz empty, because the ounce assignment comes after the failing
              // conversion.
              int ilb = Convert.ToInt32(scalelb);

              scalelb = ilb.ToString();

              // The 14.48 ounces from the example are passed to Utilities.CeilingDecimal with 1 as
              // the second argument.
              decimal d = Utilities.CeilingDecimal((decimal)doz, 1);
              scaleoz = d.ToString();

            }   // type conversion
            catch { }
          }
        }
      }

      // The UI update runs whether or not "lb" was found; an unparsed reply sends two empty
      // strings.
      DelegateUpdateScaleData sl =
          new DelegateUpdateScaleData(UpdateScaleData);
      object[] oargsdd = { scalelb, scaleoz, true };
      this.Invoke(sl, oargsdd);
    }
    if (ActiveProfile.bScaleDiagnostic) {
      string s1 = "";

      // Produces text such as "C=12 i=0  ScaleData=3.905 lbs   " for the status label.
      s1 = "C=" + scalecycle + " i=" + idx + "  ScaleData=" + ScaleResult.Trim() + "   ";

      DelegateUpdateScaleStatusLBL d;
      d = new DelegateUpdateScaleStatusLBL(UpdateScaleStatusLBL);
      object[] oargs = { s1 };
      this.Invoke(d, oargs);
    }

    GC.Collect();
    return 0;
  }

  /// <summary>
  /// The second argument to SetDataObject keeps the copied address on the clipboard after the
  /// application exits.
  /// </summary>
  private void menuItem9_Click(object sender, System.EventArgs e) {
    // copy to clipboard
    System.Windows.Forms.Clipboard.SetDataObject(AddressTB.Text, true);

  }

  private void menuItem10_Click(object sender, System.EventArgs e) {
    // paste
    System.Windows.Forms.IDataObject Data = System.Windows.Forms.Clipboard.GetDataObject();
    // The address box changes only when the clipboard holds text; any other content is ignored.
    if (Data.GetDataPresent(System.Windows.Forms.DataFormats.Text))
      AddressTB.Text = Data.GetData(System.Windows.Forms.DataFormats.Text).ToString();
  }

  /// <summary>
  /// Sends the menu command to whichever verify-address button belongs to the selected tab; any
  /// other tab does nothing.
  /// </summary>
  private void menuItem12_Click(object sender, System.EventArgs e) {
    if (MainTabControl.SelectedTab == tabOrderLookupPage) {
      if (VerifyAddressBtn.Enabled) {
        VerifyAddressBtn.PerformClick();
      }
    }
    else if (MainTabControl.SelectedTab == tabBatchPrintPage) {
      if (VerifyAddressButton.Enabled) {
        VerifyAddressButton.PerformClick();
      }
    }
  }

  /// <summary>
  /// Selects the first list entry whose OunceTenths is at least the given weight, so the list must
  /// be in ascending order. With entries 10, 20, 30 and weight 15, the entry 20 is chosen. Weight 0
  /// or an empty list returns and leaves the selection untouched.
  /// </summary>
  private void SelectWeightCBindex(int weight) {
    // weights are saved through the SessionForm

    if (WeightCB.Items.Count <= 0 || weight == 0)
      return;  // nothing to do

    foreach (WeightClass Weight in WeightCB.Items) {
      if (weight <= Weight.OunceTenths) {
        WeightCB.SelectedItem = Weight;
        break;
      }
    }
    // Falls back to the first entry when nothing matched and nothing was selected before, for
    // example when the weight is above every entry right after the list was rebuilt.
    if (WeightCB.SelectedItem == null) WeightCB.SelectedIndex = 0;

  }
  /// <summary>
  /// Stacks the enabled option checkboxes and their links without gaps and numbers their tab order.
  /// The first group gets tab indexes 1 to 13 and the second 14 to 24. Each group restarts its
  /// vertical position at one spacing unit.
  /// </summary>
  private void ArrangeOptionalServiceControls(TalleRel.Common.MailService mailService) {
    System.Collections.Generic.List<System.Windows.Forms.Control> ControlArray = new System.Collections.Generic.List<System.Windows.Forms.Control>();
    ControlArray.Add(this.StealthPostageCB);
    ControlArray.Add(this.NonMachinableCB);
    ControlArray.Add(this.OversizeCB);
    ControlArray.Add(this.BalloonCB);
    ControlArray.Add(this.CodCB);
    ControlArray.Add(this.CollectOnDeliveryLinkLabel);
    ControlArray.Add(this.HoldForPickupCB);
    ControlArray.Add(this.OpenAndDistributeCB);
    ControlArray.Add(this.OpenAndDistributeOptionsLinkLabel);
    ControlArray.Add(this.SpecialContentsCB);
    ControlArray.Add(this.SpecialContentsLinkLabel);
    ControlArray.Add(this.DHLHazMatCB);
    ControlArray.Add(this.DHLHazMatLinkLabel);

    int SelectedItemCount = 1;
    int currentTabIndex = 1;
    foreach (System.Windows.Forms.Control S in ControlArray) {
      bool bStealthForced = false;
      // Runs only for the first control, the stealth checkbox. For the two consolidator express
      // classes and global-post classes, stealth is checked and its Visible and TabStop are left
      // as they were instead of following Enabled. The cast requires MailClassCB to have a
      // MailClass selected.
      if (currentTabIndex == 1) {
        if (((Quatalix.Galaxy.MailClass)(this.MailClassCB.SelectedItem)).MailService == TalleRel.Common.MailService.ConsolidatorPmExpress ||
            ((Quatalix.Galaxy.MailClass)(this.MailClassCB.SelectedItem)).MailService == TalleRel.Common.MailService.ConsolidatorPmExpressSP ||
            Quatalix.Galaxy.MailClass.IsGlobalPost(((Quatalix.Galaxy.MailClass)(this.MailClassCB.SelectedItem)).MailService)) {
          StealthPostageCB.Checked = true; // turn on stealth for these mail classes
          bStealthForced = true;
        }
      }

      if (!bStealthForced) {
        S.Visible = S.Enabled;
        S.TabStop = S.Enabled;
      }
      S.TabIndex = currentTabIndex;
      currentTabIndex++;

      // Only visible controls take a row: with a spacing of 20, the first visible control sits at
      // 20 and the second at 40, whatever was hidden between them.
      if (S.Visible == true) {
        S.Top = (SelectedItemCount * this.OptionalServicesCheckboxVerticalSpacing);
        SelectedItemCount++;
      }
    }

    // The row count restarts for the second group while currentTabIndex keeps counting from 14.
    SelectedItemCount = 1;
    ControlArray.Clear();
    ControlArray.Add(RegisteredMailCB);
    ControlArray.Add(CertifiedMailCB);
    ControlArray.Add(ReturnReceiptCB);
    ControlArray.Add(SignatureRequiredCB);
    ControlArray.Add(DeliverBy1030CB);
    ControlArray.Add(SaturdayDeliveryCB);
    ControlArray.Add(SundayDeliveryCB);
    ControlArray.Add(HolidayDeliveryCB);
    ControlArray.Add(RestrictedDeliveryCB);
    ControlArray.Add(AdultSigReqCB);
    ControlArray.Add(AdultSigRestrictedDelCB);

    foreach (System.Windows.Forms.Control iControl in ControlArray) {
      iControl.Visible = iControl.Enabled;
      iControl.TabStop = iControl.Enabled;
      iControl.TabIndex = currentTabIndex;
      currentTabIndex++;

      if (iControl.Visible == true) {
        iControl.Top = (SelectedItemCount * this.OptionalServicesCheckboxVerticalSpacing);
        SelectedItemCount++;
      }
    }
  }

  /// <summary>
  /// Returns at once while bUpdatingPostage is set; this handler sets that flag itself while it
  /// rebuilds the weight list further down.
  /// </summary>
  private void MailClassCB_SelectedIndexChanged(object sender, System.EventArgs e) {
    if (bUpdatingPostage)
      return;

    // If no weight is selected, 1 tenth of an ounce is kept, so the rebuilt list selects its first
    // entry of at least 1.
    int savedWeight = 1;
    // Held false for the rest of the update and set back to true once tracking and service options
    // have been resolved.
    bOKtoExpandForm = false;
    orderLookUpRecord.DAZzleLayoutPath = string.Empty;

    if (ValueTB.Text.Replace("$", "").Trim().Length > 0) {
      try {
        Convert.ToSingle(ValueTB.Text.Replace("$", "").Trim());
      }
      catch (Exception) { }
    }
    if (bOKtoChangeWeightCB) {
      if (WeightCB.SelectedItem != null) {
        Quatalix.Galaxy.WeightClass wtclass = (Quatalix.Galaxy.WeightClass)WeightCB.SelectedItem;
        savedWeight = wtclass.OunceTenths;
      }
    }

    Quatalix.Galaxy.MailClass MailClass = (Quatalix.Galaxy.MailClass)MailClassCB.SelectedItem;

    // Selecting the first item ensures TrackingOption is non-null whenever the tracking list has
    // items.
    if (TrackingCB.SelectedItem == null && TrackingCB.Items.Count > 0) {
      TrackingCB.SelectedIndex = 0;
    }
    TalleRel.Common.ServiceOptionClass TrackingOption = (TalleRel.Common.ServiceOptionClass)TrackingCB.SelectedItem;
    // An empty Country is used so that country.CountryName can still be read when rebuilding
    // weights.
    Country country;
    if (CountryCB.SelectedItem != null)
      country = (Country)CountryCB.SelectedItem;
    else
      country = new Country();

    // The option is remembered only while tracking is user-selectable; it is restored after the
    // new class's tracking list is built.
    if (TrackingCB.Enabled && TrackingOption != null)
      LastTrackingOption = TrackingOption.ServiceOption;

    if (orderLookUpRecord != null)
      orderLookUpRecord.MailClass = MailClass; // first assign mailclass to orderRecord so it can get mailclassservicematrix


    // The length, height and width boxes are enabled only for the classes listed here; every other
    // class disables all three.
    if (MailClass.MailService == TalleRel.Common.MailService.BoundPrintedIPP ||
      MailClass.MailService == TalleRel.Common.MailService.BoundPrinted ||
      MailClass.MailService == TalleRel.Common.MailService.ExpressMail ||
      MailClass.MailService == TalleRel.Common.MailService.MediaBulkCoverPresort ||
      MailClass.MailService == TalleRel.Common.MailService.FirstClassInternationalFlatRateEnvelope ||
      MailClass.MailService == TalleRel.Common.MailService.LibraryMail ||
      MailClass.MailService == TalleRel.Common.MailService.StdPostcards ||
      MailClass.MailService == TalleRel.Common.MailService.Library ||
      MailClass.MailService == TalleRel.Common.MailService.Bound ||
      MailClass.MailService == TalleRel.Common.MailService.ParcelSelect ||
      MailClass.MailService == TalleRel.Common.MailService.ParcelPost ||
      MailClass.MailService == TalleRel.Common.MailService.OpenAndDistribute ||
      MailClass.MailService == TalleRel.Common.MailService.Priority ||
      MailClass.MailService == TalleRel.Common.MailService.Periodicals ||

      MailClass.MailService == TalleRel.Common.MailService.ConsolidatorPmExpress ||
      MailClass.MailService == TalleRel.Common.MailService.ConsolidatorPmExpressSP ||

      MailClass.MailService == TalleRel.Common.MailService.ConsolidatorGmExpress ||
      MailClass.MailService == TalleRel.Common.MailService.ConsolidatorGmExpressFRE ||
      MailClass.MailService == TalleRel.Common.MailService.ConsolidatorGmPriorityFRE ||
      MailClass.MailService == TalleRel.Common.MailService.ConsolidatorFirst ||
      MailClass.MailService == TalleRel.Common.MailService.ConsolidatorGlobalNonPost ||
      IsDHLGMDomesticMailclass(MailClass) || IsDHLGMIntlMailclass(MailClass)) {

      MailpieceLengthTB.Enabled = true;
      MailpieceHeightTB.Enabled = true;
      MailpieceWidthTB.Enabled = true;
    }
    else {
      MailpieceLengthTB.Enabled = false;
      MailpieceHeightTB.Enabled = false;
      MailpieceWidthTB.Enabled = false;
    }

    // Printing many copies is turned off for the two consolidator express classes and for
    // global-post classes.
    printManyCopiesToolStripMenuItem.Enabled = ((MailClass.MailService != TalleRel.Common.MailService.ConsolidatorPmExpress)
    && (MailClass.MailService != TalleRel.Common.MailService.ConsolidatorPmExpressSP)
    && !Quatalix.Galaxy.MailClass.IsGlobalPost(MailClass.MailService)
    );



    ExpressMailCommitmentLBL.Visible = false;




    // Uses the newer rate-table date once the clock has reached it, or when ForceJan2017Features
    // is set; otherwise uses the older one. Every matrix built below uses this date.
    DateTime postageDate = (ForceJan2017Features || (DateTime.Now >= Quatalix.Rates.RateDll.PostageRateJan2017))
      ? Quatalix.Rates.RateDll.PostageRateJan2017 : Quatalix.Rates.RateDll.PostageRateJan2016;


    // Each branch replaces the class's service matrix with one built from the code string shown
    // and postageDate. FirstClass and any class not named in a branch keep the matrix they already
    // have.
    if (MailClass.MailService == TalleRel.Common.MailService.FirstClass) {
      // service matrix stays as it is
    }
    else if (MailClass.MailService == TalleRel.Common.MailService.FirstClassInternational ||
      MailClass.MailService == TalleRel.Common.MailService.FirstClassInternationalLarge ||
      MailClass.MailService == TalleRel.Common.MailService.FirstClassInternationalFlatRateEnvelope ||
      MailClass.MailService == TalleRel.Common.MailService.FirstClassInternationalPostcards) {
      MailClass.MailClassServiceMatrix = new MailClassServiceMatrixClass("FC", postageDate);
    }
    else if (MailClass.MailService == TalleRel.Common.MailService.Priority) {
      MailClass.MailClassServiceMatrix = new MailClassServiceMatrixClass("PM", postageDate);
    }
    else if (MailClass.MailService == TalleRel.Common.MailService.OpenAndDistribute) {
      MailClass.MailClassServiceMatrix = new MailClassServiceMatrixClass("PM", postageDate);
      // The options link is shown for this class. The final else branch hides it only for classes
      // outside its exclusion list, so excluded classes keep whatever visibility the link had.
      OpenAndDistributeOptionsLinkLabel.Visible = true;
    }
    else if (MailClass.MailService == TalleRel.Common.MailService.PriorityUpgrade ||
      MailClass.MailService == TalleRel.Common.MailService.PriorityFlatRateEnvelope ||
      MailClass.MailService == TalleRel.Common.MailService.PriorityKeys ||
      MailClass.MailService == TalleRel.Common.MailService.PriorityFlatRatePaddedEnvelope ||
      MailClass.MailService == TalleRel.Common.MailService.PriorityPreprinted ||
      MailClass.MailService == TalleRel.Common.MailService.PriorityApoFpoPreprinted ||


      MailClass.MailService == TalleRel.Common.MailService.PriorityMailInternational ||
      MailClass.MailService == TalleRel.Common.MailService.PriorityMailIntlFlatRateEnvelope ||
      MailClass.MailService == TalleRel.Common.MailService.PriorityMailIntlLargeFRB ||
      MailClass.MailService == TalleRel.Common.MailService.PriorityMailIntlMediumFRB ||
      MailClass.MailService == TalleRel.Common.MailService.PriorityMailIntlSmallFRB ||
      MailClass.MailService == TalleRel.Common.MailService.GPriority ||
      MailClass.MailService == TalleRel.Common.MailService.GPriorityFRE) {
      MailClass.MailClassServiceMatrix = new MailClassServiceMatrixClass("PM", postageDate);
    }
    else if (MailClass.MailService == TalleRel.Common.MailService.ParcelSelect) {
      MailClass.MailClassServiceMatrix = new MailClassServiceMatrixClass("BP", postageDate);
    }
    else if (MailClass.MailService == TalleRel.Common.MailService.ParcelPost) {
      MailClass.MailClassServiceMatrix = new MailClassServiceMatrixClass("PS", postageDate);
    }
    else if (MailClass.MailService == TalleRel.Common.MailService.Bound) {
      MailClass.MailClassServiceMatrix = new MailClassServiceMatrixClass("BS", postageDate);
    }
    else if (MailClass.MailService == TalleRel.Common.MailService.BoundPrinted ||
      MailClass.MailService == TalleRel.Common.MailService.BoundPrintedIPP) {
      MailClass.MailClassServiceMatrix = new MailClassServiceMatrixClass("BS", postageDate);
    }
    else if (MailClass.MailService == TalleRel.Common.MailService.Library) {
      MailClass.MailClassServiceMatrix = new MailClassServiceMatrixClass("BL", postageDate);
    }
    else if (MailClass.MailService == TalleRel.Common.MailService.ExpressMail ||
      MailClass.MailService == TalleRel.Common.MailService.ExpressFlatRateEnvelope ||
      MailClass.MailService == TalleRel.Common.MailService.ExpressFlatRateBoxMedSmall ||
      MailClass.MailService == TalleRel.Common.MailService.ExpressAPOFPO ||
      MailClass.MailService == TalleRel.Common.MailService.ExpressFlatRateBoxLarge) {
      ExpressMailCommitmentLBL.Visible = true;
      MailClass.MailClassServiceMatrix = new MailClassServiceMatrixClass("EX", postageDate);
      // Express classes with USPS-type insurance get Signature Required forced on and checked
      // here, before the general option pass runs.
      if (UseInsuranceCBox.Checked && ActiveProfile.InsuranceType == "USPS") {
        SignatureRequiredCB.Enabled = true;
        SignatureRequiredCB.Checked = true;
      }
    }
    else if (MailClass.MailService != TalleRel.Common.MailService.First &&
      MailClass.MailService != TalleRel.Common.MailService.MediaMail &&
      MailClass.MailService != TalleRel.Common.MailService.LibraryMail &&
      MailClass.MailService != TalleRel.Common.MailService.StdPostcards &&
      MailClass.MailService != TalleRel.Common.MailService.Periodicals &&
      MailClass.MailService != TalleRel.Common.MailService.FCPostcards &&
      MailClass.MailService != TalleRel.Common.MailService.FCLargeEnvelope &&
      MailClass.MailService != TalleRel.Common.MailService.FCAcctLargeEnvelope &&
      MailClass.MailService != TalleRel.Common.MailService.FCLargePostcards &&
      MailClass.MailService != TalleRel.Common.MailService.FCIrregular &&
      MailClass.MailService != TalleRel.Common.MailService.PSIPP &&
      MailClass.MailService != TalleRel.Common.MailService.ParcelSelectLW &&
      MailClass.MailService != TalleRel.Common.MailService.ParcelSelectPSDDU &&
      MailClass.MailService != TalleRel.Common.MailService.ParcelSelectPSSCF &&
      MailClass.MailService != TalleRel.Common.MailService.ParcelSelectSCF &&
      MailClass.MailService != TalleRel.Common.MailService.ParcelSelectNDC &&
      MailClass.MailService != TalleRel.Common.MailService.ParcelSelectDDU &&
      MailClass.MailService != TalleRel.Common.MailService.MediaBulkCoverPresort &&
      MailClass.MailService != TalleRel.Common.MailService.LibraryBulkCoverPresort &&
      MailClass.MailService != TalleRel.Common.MailService.CommercialHandwritten &&
      MailClass.MailService != TalleRel.Common.MailService.TransBVault &&
      MailClass.MailService != TalleRel.Common.MailService.FromTransBoxerD) {
      OpenAndDistributeOptionsLinkLabel.Visible = false;
    }

    // This first pass sets the option controls for the new class before the tracking list is
    // rebuilt from the record.
    EnableDisableServiceOptionControls();
    PopulateTrackingCB(orderLookUpRecord.TrackingOptions);
    //populate tracking option now based on previous selection
    if (TrackingCB.Enabled) {
      // Keeps the earlier tracking option if the new class offers it; otherwise the record keeps
      // the tracking the class assigned.
      foreach (TalleRel.Common.ServiceOptionClass Option in orderLookUpRecord.TrackingOptions) {
        // KEEP OPTION ENABLED BY MAILCLASS ACROSS MAILCLASS CHANGES
        if (Option.ServiceOption == LastTrackingOption) {
          orderLookUpRecord.Tracking = Option; // sets tracking enable check checkbox
          break;
        }
      }
    }

    // Runs after the remembered option is restored, so whatever it sets on the record is what the
    // combo box shows next.
    orderLookUpRecord.DoTrackingByMailClassAutomation();

    // Update GUI for the Tracking Mail class selection

    SelectTrackingCbItem(orderLookUpRecord.Tracking);

    // The option controls are evaluated again now that the tracking choice is final.
    EnableDisableServiceOptionControls();

    bOKtoExpandForm = true;
    if (bOKtoChangeWeightCB) {
      // keep the same weight when mailclass changes
      bUpdatingPostage = true;

      // mailclass and MailClass are the same selected item; the country name is stored on it
      // before its weights are copied.
      Quatalix.Galaxy.MailClass mailclass = (Quatalix.Galaxy.MailClass)MailClassCB.SelectedItem;

      mailclass.Country = country.CountryName;
      WeightCB.Items.Clear();
      foreach (Quatalix.Galaxy.WeightClass Weight in MailClass.Weights) {
        // Copies are added, so the combo box items are separate objects from the class's own
        // weight list.
        WeightCB.Items.Add(new Quatalix.Galaxy.WeightClass(Weight.OunceTenths, Weight.DisplayText));
      }

      // Restores the nearest weight at or above the one selected before the class changed.
      SelectWeightCBindex(savedWeight);

      bUpdatingPostage = false;
    }
    OrderLookupGetWeight();
    // An APO/FPO record triggers address verification right away, before postage is refreshed.
    if (orderLookUpRecord.ApoFpo)  // check if PO Box, APO, FPO
    {
      VerifyAddressBtn.PerformClick();
      // if APO/FPO, don't deselected decideOption becasue Address will be changed in VerifyAddress button
    }

    // Postage is recalculated last, after class, tracking, options and weight are all settled.
    UpdatePostageDisplay();

  }
  private void SetPostmarkDatePickerLimits() {
    // User can pick from 7(PostmarkDateMaxAdvance) days in advance
    // but not in the past.
    PostmarkDatePicker.MinDate = DateTime.Today;
    // The picker allows dates from today to PostmarkDateMaxAdvance days ahead, computed from the
    // current day each time this is called.
    PostmarkDatePicker.MaxDate = DateTime.Today.AddDays(Quatalix.Galaxy.Form1.PostmarkDateMaxAdvance);
  }

  private void SetInsuranceCbChoices() {
    UseInsuranceCBox.Enabled = orderLookUpRecord.InsuranceEnabled;
  }

  /// <summary>
  /// Tracking becomes selectable only if the list offers one of the three options checked here;
  /// each later test can only turn it off again. Checked certified, adult-signature, or COD plus
  /// hold-for-pickup lock it, and so do the listed consolidator classes.
  /// </summary>
  private void SetTrackingCbEnabled() {
    bool bTrackingVisible = false;

    foreach (TalleRel.Common.ServiceOptionClass Option in TrackingCB.Items) {
      if (Option.ServiceOption == TalleRel.Common.ServiceOption.DeliveryConfirmation ||
      Option.ServiceOption == TalleRel.Common.ServiceOption.SignatureConfirmation ||
      Option.ServiceOption == TalleRel.Common.ServiceOption.GSTrackedInsured) {
        bTrackingVisible = true;
        break;
      }
    }

    if ((CertifiedMailCB.Enabled && CertifiedMailCB.Checked) ||
      (AdultSigReqCB.Enabled && AdultSigReqCB.Checked) ||
      (AdultSigRestrictedDelCB.Enabled && AdultSigRestrictedDelCB.Checked))
      bTrackingVisible = false;

    if (CodCB.Enabled && CodCB.Checked && HoldForPickupCB.Enabled && HoldForPickupCB.Checked) {
      // tracking should be on and locked for Easy Return
      bTrackingVisible = false; // so it is not selectable and will be invisible
    }

    if (MailClassCB.SelectedItem != null) {
      Quatalix.Galaxy.MailClass mail = (Quatalix.Galaxy.MailClass)MailClassCB.SelectedItem;
      if ((mail.International && mail.ConsolidatorMailClass) || IsDHLGMIntlMailclass(mail)) {
        // For these international classes the tracking selection is also cleared, not just
        // disabled.
        TrackingCB.SelectedIndex = -1;
        bTrackingVisible = false;
      }
      else if (mail.MailService == TalleRel.Common.MailService.ConsolidatorPmExpress ||
        mail.MailService == TalleRel.Common.MailService.ConsolidatorPmExpressSP ||
        mail.MailService == TalleRel.Common.MailService.ConsolidatorGmExpress ||
        mail.MailService == TalleRel.Common.MailService.ConsolidatorGmDirect ||
        mail.MailService == TalleRel.Common.MailService.ConsolidatorGmExpressFRE ||
        mail.MailService == TalleRel.Common.MailService.ConsolidatorGmPriority) {
        bTrackingVisible = false;
      }
    }

    TrackingCB.Enabled = bTrackingVisible;
  }

  /// <summary>
  /// Oversize is always disabled and unchecked, whatever the mail class.
  /// </summary>
  private void SetOversizedEnabled() {
    // now never enabled
    OversizeCB.Enabled = false;
    OversizeCB.Checked = false;
  }

  /// <summary>
  /// Balloon pricing is always disabled and unchecked.
  /// </summary>
  private void SetBalloonRateEnabled() {
    // not enabled for Vision 2
    BalloonCB.Enabled = false;
    BalloonCB.Checked = false;
  }

  /// <summary>
  /// Casts the selection without a null check, so a mail class must be selected and the record must
  /// have a weight.
  /// </summary>
  private void SetNonMachinableEnabled() {
    Quatalix.Galaxy.MailClass mail = (Quatalix.Galaxy.MailClass)MailClassCB.SelectedItem;
    int ot = orderLookUpRecord.Weight.ActualOunceTenths;

    if (mail.MailService == TalleRel.Common.MailService.FirstClassInternationalLarge ||
      mail.MailService == TalleRel.Common.MailService.First)
      NonMachinableCB.Enabled = true;
    else if (mail.MailService == TalleRel.Common.MailService.GlobalPostalServices ||
      mail.MailService == TalleRel.Common.MailService.GlobalPostalServicesNC) {
      // Weight is in tenths of an ounce, so 60 means 6.0 oz: at 59 the box stays disabled, at 60
      // it is enabled.
      NonMachinableCB.Enabled = (ot >= 60);
    }
    else
      NonMachinableCB.Enabled = false;
  }

  /// <summary>
  /// Always enabled, whatever the mail class.
  /// </summary>
  private void SetIrregParcelEnabled() {
    IrregParcelCB.Enabled = true;
  }

  private void SetStealthEnabled() {
    // In these two app modes stealth is disabled before anything else is checked; its checked
    // state is left as it was.
    if (AppMode == "CNSBP" || AppMode == "CNSBPCAT")
    {
      StealthPostageCB.Enabled = false;
      return;
    }

    Quatalix.Galaxy.MailClass mailclass = (Quatalix.Galaxy.MailClass)MailClassCB.SelectedItem;
    TalleRel.Common.ServiceOptionClass Tracking = (TalleRel.Common.ServiceOptionClass)TrackingCB.SelectedItem;


    // Without both a mail class and a tracking selection, nothing changes.
    if (mailclass == null || Tracking == null) return;


    decimal value = 0;
    try {
      // "$25.00" becomes 25; text that does not parse leaves the value at 0, which skips the
      // insurance test below.
      value = Convert.ToDecimal(ValueTB.Text.Replace("$", "").Trim());
    }
    catch { }

    // Meter type 2 forces stealth on and locks it, ahead of every mail-class rule.
    if (OutboundAccount.MeterType == 2) {
      // Use Stealth for Meter listbilling account
      StealthPostageCB.Checked = true;
      StealthPostageCB.Enabled = false;
      return;
    }

    // Stealth starts as allowed for non-consolidator classes other than the two excluded here. It
    // is then denied by registered mail with return receipt, by COD unless the account allows it,
    // or by USPS-type insurance on a positive value.
    bool stealth = mailclass.MailService != TalleRel.Common.MailService.FirstClassInternationalLarge && !mailclass.ConsolidatorMailClass &&
                     mailclass.MailService != TalleRel.Common.MailService.FirstClass;
    if (stealth) {
      if ((RegisteredMailCB.Enabled && RegisteredMailCB.Checked && ReturnReceiptCB.Enabled && ReturnReceiptCB.Checked) ||
          (CodCB.Enabled && CodCB.Checked && !OutboundAccount.AllowStealthForCOD) ||
          (value > 0 && UseInsuranceCBox.Enabled && UseInsuranceCBox.Checked && ActiveProfile.InsuranceType == "USPS"))
        stealth = false;
    }
    // Disabling does not uncheck the box, so a previous check survives.
    StealthPostageCB.Enabled = stealth;
    // These classes get stealth checked whether or not the box was just enabled.
    if ((mailclass.MailService == TalleRel.Common.MailService.ConsolidatorPmExpress ||
      mailclass.MailService == TalleRel.Common.MailService.ConsolidatorPmExpressSP ||
      Quatalix.Galaxy.MailClass.IsGlobalPost(mailclass.MailService)))
      StealthPostageCB.Checked = true;  // Default on for Consolidator for now
  }

  /// <summary>
  /// Enables adult signature by class group. The Priority group is blocked by checked
  /// open-and-distribute, COD, registered, return receipt or restricted delivery. International
  /// express is always allowed, and domestic express is blocked by open-and-distribute, COD or
  /// return receipt. Parcel post is blocked only by COD, and every other class is disabled.
  /// </summary>
  private void SetAdultSignatureOption() {
    bool bEnable = true;
    Quatalix.Galaxy.MailClass mc = (Quatalix.Galaxy.MailClass)MailClassCB.SelectedItem;
    if (mc == null)
      return;

    bool b1 = ((mc.MailService == TalleRel.Common.MailService.OpenAndDistribute) ||
      (mc.MailService == TalleRel.Common.MailService.PriorityMailInternational) ||
      (mc.MailService == TalleRel.Common.MailService.PriorityMailIntlFlatRateEnvelope) ||
      (mc.MailService == TalleRel.Common.MailService.PriorityMailIntlLargeFRB) ||
      (mc.MailService == TalleRel.Common.MailService.PriorityMailIntlMediumFRB) ||
      (mc.MailService == TalleRel.Common.MailService.PriorityMailIntlSmallFRB) ||
      (mc.MailService == TalleRel.Common.MailService.GPriority) ||
      (mc.MailService == TalleRel.Common.MailService.GPriorityFRE) ||
      (mc.MailService == TalleRel.Common.MailService.PriorityUpgrade) ||
      (mc.MailService == TalleRel.Common.MailService.PriorityFlatRateEnvelope) ||
      (mc.MailService == TalleRel.Common.MailService.PriorityKeys) ||
      (mc.MailService == TalleRel.Common.MailService.PriorityFlatRatePaddedEnvelope) ||
      (mc.MailService == TalleRel.Common.MailService.PriorityPreprinted) ||
      (mc.MailService == TalleRel.Common.MailService.PriorityApoFpoPreprinted));


    bool b2 = ((mc.MailService == TalleRel.Common.MailService.ExpressMailInternational) ||
      (mc.MailService == TalleRel.Common.MailService.ExpressMailInternationalFlatRateEnvelope));


    bool b3 = ((mc.MailService == TalleRel.Common.MailService.ExpressMail) ||
      (mc.MailService == TalleRel.Common.MailService.ExpressFlatRateEnvelope) ||
      (mc.MailService == TalleRel.Common.MailService.ExpressFlatRateBoxMedSmall) ||
      (mc.MailService == TalleRel.Common.MailService.ExpressAPOFPO) ||
      (mc.MailService == TalleRel.Common.MailService.ExpressFlatRateBoxLarge));


    bool b4 = ((mc.MailService == TalleRel.Common.MailService.ParcelPost));  // 1 entry

    // These flags mean "enabled and checked", which is what blocks adult signature below.
    bool bOaDisabled = (OpenAndDistributeCB.Enabled && OpenAndDistributeCB.Checked);

    bool bCodDisabled = (CodCB.Enabled && CodCB.Checked);

    bool bRegMailDisabled = (RegisteredMailCB.Enabled && RegisteredMailCB.Checked);
    bool bRrDisabled = (ReturnReceiptCB.Enabled && ReturnReceiptCB.Checked);
    bool bRestDelDisabled = (RestrictedDeliveryCB.Enabled && RestrictedDeliveryCB.Checked);


    if (b1) {
      if (bOaDisabled || bCodDisabled
      || bRegMailDisabled || bRrDisabled || bRestDelDisabled)
        bEnable = false;
      else
        bEnable = true;
    }
    else if (b2)
      bEnable = true;
    else if (b3) {
      if (bOaDisabled || bCodDisabled || bRrDisabled)
        bEnable = false;
      else
        bEnable = true;
    }
    else if (b4) {
      if (bCodDisabled)
        bEnable = false;
      else
        bEnable = true;
    }
    else
      bEnable = false;


    AdultSigReqCB.Enabled = bEnable;
    // The restricted variant always follows the plain adult-signature box. Neither box is
    // unchecked when disabled.
    AdultSigRestrictedDelCB.Enabled = AdultSigReqCB.Enabled;
  }//SetAdultSignatureOption
  private void SetCubicSoftPackVisible() {
    // a customer needed flag to use cubic and softpack flags
    bool bvisible = false;
    // The checkbox shows only for accounts with cubic pricing and the OpenAndDistribute class, and
    // only while that class's own checkbox is not both checked and enabled.
    if (OutboundAccount.GetPMCubicPricing()) {
      if (MailClassCB.SelectedItem == null)
        bvisible = false;

      Quatalix.Galaxy.MailClass mc = (Quatalix.Galaxy.MailClass)MailClassCB.SelectedItem;
      if (mc != null && mc.MailService == TalleRel.Common.MailService.OpenAndDistribute) {
        if (!(OpenAndDistributeCB.Checked && OpenAndDistributeCB.Enabled)) // added this 0n 7-24-12
          bvisible = true;
      }
      else
        bvisible = false;
    }
    else
      bvisible = false;

    this.CubicSoftPackCB.Visible = bvisible;
  }

  /// <summary>
  /// Certified is refused outright when the order carries USPS-type insurance. International orders
  /// ask the rate library with the class and shape codes, country name, postmark date and a price
  /// date. Domestic orders read the class's service matrix, and a missing matrix means unavailable.
  /// </summary>
  private bool EnableCertifiedMailBatchCB(OrderRecord orderrecord) {
    if (orderrecord.Insurance && ActiveProfile.InsuranceType == "USPS") {  // uninsured and certified are mutually exclusive
      return false;
    }

    if (orderrecord.MailClass.International) {
      int rateMailClass = orderrecord.MailClass.GetRateDllMailClass();
      int rateShape = orderrecord.MailClass.GetRateDllMailpieceShape();
      DateTime dt2 = PostmarkDatePicker.Value;
      // The price date is the newer rate date when forced, otherwise today. The "/" in the format
      // is replaced by the current culture's date separator.
      System.Text.StringBuilder priceDate = new StringBuilder(ForceJan2017Features ? Quatalix.Rates.RateDll.PostageRateJan2017.ToString("MM/dd/yyyy") : DateTime.Now.ToString("MM/dd/yyyy"));
      // In the two CNSBP modes the && stops before the library call and the answer is false.
      bool result = AppMode != "CNSBP" && AppMode != "CNSBPCAT" &&
        Quatalix.Rates.RateDll.GetOptionalServiceAvailability2017((uint)4, rateMailClass, rateShape, new StringBuilder(orderrecord.Country.CountryName), new StringBuilder(dt2.ToString("MM/dd/yyyy")), priceDate);

      return result;
    }
    else
      return orderrecord.MailClass.MailClassServiceMatrix != null ? orderrecord.MailClass.MailClassServiceMatrix.CertifiedMail_Available : false;
  }

  /// <summary>
  /// Same rules as the certified check, with its own service value and the COD flag of the matrix.
  /// </summary>
  private bool EnableCodBatchCB(OrderRecord orderrecord) {
    if (orderrecord.Insurance && ActiveProfile.InsuranceType == "USPS") {
      return false;
    }

    if (orderrecord.MailClass.International) {
      int rateMailClass = orderrecord.MailClass.GetRateDllMailClass();
      int rateShape = orderrecord.MailClass.GetRateDllMailpieceShape();
      DateTime dt2 = PostmarkDatePicker.Value;
      System.Text.StringBuilder priceDate = new StringBuilder(ForceJan2017Features ? Quatalix.Rates.RateDll.PostageRateJan2017.ToString("MM/dd/yyyy") : DateTime.Now.ToString("MM/dd/yyyy"));
      bool result = AppMode != "CNSBP" && AppMode != "CNSBPCAT" &&
        Quatalix.Rates.RateDll.GetOptionalServiceAvailability2017((uint)2048, rateMailClass, rateShape, new StringBuilder(orderrecord.Country.CountryName), new StringBuilder(dt2.ToString("MM/dd/yyyy")), priceDate);

      return result;

    }
    else
      return orderrecord.MailClass.MailClassServiceMatrix != null ? orderrecord.MailClass.MailClassServiceMatrix.COD_Available : false;
  }

  /// <summary>
  /// Unlike the other two checks there is no insurance test. For international orders return
  /// receipt also requires registered mail on the record, and that is tested before the library
  /// call.
  /// </summary>
  private bool EnableReturnReceiptBatchCB(OrderRecord orderrecord) {
    if (orderrecord.MailClass.International) {
      int rateMailClass = orderrecord.MailClass.GetRateDllMailClass();
      int rateShape = orderrecord.MailClass.GetRateDllMailpieceShape();
      DateTime dt2 = PostmarkDatePicker.Value;
      System.Text.StringBuilder priceDate = new StringBuilder(ForceJan2017Features ? Quatalix.Rates.RateDll.PostageRateJan2017.ToString("MM/dd/yyyy") : DateTime.Now.ToString("MM/dd/yyyy"));
      bool result = AppMode != "CNSBP" && AppMode != "CNSBPCAT" && orderrecord.RegisteredMail &&
        Quatalix.Rates.RateDll.GetOptionalServiceAvailability2017((uint)128, rateMailClass, rateShape, new StringBuilder(orderrecord.Country.CountryName), new StringBuilder(dt2.ToString("MM/dd/yyyy")), priceDate);

      return result;

    }
    else
      return orderrecord.MailClass.MailClassServiceMatrix != null ? orderrecord.MailClass.MailClassServiceMatrix.ReturnReceipt_Available : false;
  }


  /// <summary>
  /// Mixed-cases each space-separated word and appends a space after every word, so "MAIN ST" gives
  /// "Main St " with a trailing blank. Consecutive spaces give empty words that are kept.
  /// </summary>
  private string StringToMixedCase(string Input, bool bstateline) {
    // StringToMixedCase changes string's case to mixed case
    int i;
    // The builder cannot grow past the input length plus 10. The output is the input length plus
    // one, plus one for each "LENFANT" turned into "L'Enfant", and going past that limit makes
    // Append throw.
    System.Text.StringBuilder Result = new System.Text.StringBuilder(Input.Length, Input.Length + 10);
    string[] words = Input.Split(' ');

    for (i = 0; i < words.GetLength(0); i++) {
      Result.Append(WordToMixedCase(words[i], bstateline));
      Result.Append(" ");
    }

    return Result.ToString();
  } // StringToMixedCase

  /// <summary>
  /// Returns a word unchanged if it is one of the listed abbreviations, or any two-letter word when
  /// bstateline is true; an empty word comes back empty. Matches are exact and case-sensitive, so
  /// "apo" is not kept.
  /// </summary>
  private string WordToMixedCase(string Input, bool bstateline) {
    // WordToMixedCase The first letter of the title will be capitalized
    char[] Array = new char[Input.Length];
    char[] TempChar = new char[Input.Length];
    int i;

    if (Input.Length == 2) {
      if (bstateline == true)
        return (Input);
    }

    if (Input.CompareTo("APO") == 0) return (Input);
    if (Input.CompareTo("FPO") == 0) return (Input);
    if (Input.CompareTo("PSC") == 0) return (Input);
    if (Input.CompareTo("PO") == 0) return (Input);
    if (Input.CompareTo("CMR") == 0) return (Input);
    if (Input.CompareTo("USPS") == 0) return (Input);
    if (Input.CompareTo("US") == 0) return (Input);
    if (Input.CompareTo("NE") == 0) return (Input);
    if (Input.CompareTo("SE") == 0) return (Input);
    if (Input.CompareTo("NW") == 0) return (Input);
    if (Input.CompareTo("SW") == 0) return (Input);
    if (Input.CompareTo("TIC") == 0) return (Input);
    if (Input.CompareTo("PSI") == 0) return (Input);
    if (Input.CompareTo("IBM") == 0) return (Input);

    if (Input.CompareTo("LENFANT") == 0) return ("L'Enfant");

    // The first character is copied unchanged, not upper-cased, and the rest are lower-cased:
    // "MAIN" gives "Main" but "mAIN" gives "main". Digits pass through unchanged.
    TempChar = Input.ToCharArray();

    for (i = 0; i < Input.Length; i++) {
      if (i == 0) Array[i] = TempChar[i];
      else Array[i] = char.ToLower(TempChar[i]);
    }
    return new string(Array);
  }
  /// <summary>
  /// Drops only the '0' characters before the first other character: "00120" gives "120", "000" and
  /// "" give "", and " 01" is unchanged because the blank stops the stripping.
  /// </summary>
  private string StripLeadingZeros(string Input) {
    // strips leading zeros
    char[] Array = new char[Input.Length];
    char[] TempChar = new char[Input.Length];

    int i, k;
    bool done = false;

    TempChar = Input.ToCharArray();
    k = 0;

    for (i = 0; i < Input.Length; i++) {

      if (done) {
        Array[k] = TempChar[i];
        k++;
      }
      else {
        if (TempChar[i] == '0') {
          // no copy zero

        }
        else {
          done = true;
          Array[k] = TempChar[i];
          k++;
        }
      }
    }
    // k counts the characters kept, so only that prefix of the oversized buffer becomes the
    // result.
    return new string(Array, 0, k);
  }



}
}
