namespace Quatalix.Galaxy {
    
    public partial class Form1 : System.Windows.Forms.Form {
        /// <summary>
        /// Builds the label request from the order and profile, buys the label and prints it. It
        /// then logs the postage, updates balances and the web store, and prints any follow-up
        /// forms. Return codes are 0 for printed, 1 for refused or failed with no label, and 2 for
        /// stopped where the user must act or a follow-up step failed. The order record is changed
        /// along the way (weight, dimensions, flags, addresses, tracking).
        /// </summary>
        private int PrintElsLabel(OrderRecord orderrecord, PostageAccount postage_account) {
            // Printing always starts from the first page.
            this.elsLabelDataPage = 0;
            // An empty printer name is checked before any request field is set. The warning and
            // the printer form are both modal, so the profile is read again only after the user
            // closes the dialog. Whatever printer is chosen there is the one used for this label.
            if ((ActiveProfile.ElsPrinterName.Length == 0)) {
                System.Windows.Forms.MessageBox.Show("Please select a printer on the Printer Setup dialog.", AppTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                // The printer form is owned by this form, so it stays above the main window while
                // it is shown modally.
                Quatalix.Galaxy.ElsPrinterForm printerform = new Quatalix.Galaxy.ElsPrinterForm();
                printerform.Owner = this;
                printerform.ShowDialog();
                // The printer dialog may still leave no printer chosen. In that case nothing is
                // requested and 2 is returned.
                if ((ActiveProfile.ElsPrinterName.Length == 0)) {
                    return 2;
                }
            }
            // logtime is taken once, before the service call. RecordLabelStats later receives this
            // start time rather than the time the response arrived, and a recursive retry takes
            // its own new time.
            System.DateTime logtime = System.DateTime.Now;
            // The postage shown before the request is kept as the alternate value.
            orderrecord.AlternatePostage = orderrecord.FinalPostage;
            // Each call, including each recursive retry, creates a new service proxy, request and
            // response, so no field set on an earlier attempt carries over. The response created
            // here is only a placeholder until GetPostageLabel returns.
            Quatalix.Galaxy.EwsLabelService.EwsLabelService quatalix_els = new Quatalix.Galaxy.EwsLabelService.EwsLabelService();
            Quatalix.Galaxy.EwsLabelService.LabelRequest els_request = new Quatalix.Galaxy.EwsLabelService.LabelRequest();
            Quatalix.Galaxy.EwsLabelService.LabelRequestResponse els_response = new Quatalix.Galaxy.EwsLabelService.LabelRequestResponse();
            // The comparison is case-insensitive, so any spelling of the marketplace name selects
            // the MWS profile type.
            if ((orderrecord.MarketplaceName.ToLower() == "amazon")) {
                els_request.ProfileType = "AmazonMWS";
            }
            // A proxy is attached only when the profile names an HTTP proxy. With an empty setting
            // no proxy is assigned here.
            if ((ActiveProfile.HttpProxy.Length > 0)) {
                quatalix_els.Proxy = GetProxy();
            }
                // The service URL is read from the shared ServiceUrls setting on every call, so a
                // change to that setting applies to the next label.
                quatalix_els.Url = Quatalix.Galaxy.Form1.ServiceUrls.LabelServerUrl;
                // The label is billed to the account passed in, which can be the outbound or the
                // return-label account. The balance update after printing finds the account to
                // update by comparing against this AccountID.
                els_request.AccountID = postage_account.AccountNumber;
                // Email-login accounts authenticate with a token, and all others with the pass
                // phrase. Only one of the two is sent.
                if ((postage_account.UserEmailPasswordLogin == true)) {
                    els_request.Token = postage_account.Token;
                }
                else {
                    els_request.PassPhrase = postage_account.Password;
                }
                // Later steps test for the literal "NO" to decide whether to log and update
                // balances.
                els_request.Test = ((ActiveProfile.bTestPrint == true) 
                            ? "YES" : "NO");
                // A partner id stored on the order is sent as the requester. An order without one
                // takes the value from CheckPartnerId.
                if ((orderrecord.PartnerId.Length > 0)) {
                    els_request.RequesterID = orderrecord.PartnerId;
                }
                else {
                    els_request.RequesterID = CheckPartnerId();
                }
                // Strip out invalid characters (ASCII 124)
                if (((AppMode == "CNSBP") 
                            || (AppMode == "CNSBPCAT"))) {
                    // The pipe character is removed from the order itself, so the log and
                    // post-back see the stripped values too.
                    orderrecord.RemovePipeCharacters();
                }
                if ((orderrecord.ReferenceId.Length > 0)) {
                    // A profile customer id overrides the per-order one. Otherwise the reference,
                    // or address line 1 when there is no reference, is cut to 25 characters. The
                    // transaction id uses the same 25-character cut, and the reference id allows
                    // 50.
                    els_request.PartnerCustomerID = ((ActiveProfile.ElsPartnerCustomerID.Length > 0) 
                                ? ActiveProfile.ElsPartnerCustomerID : ((orderrecord.ReferenceId.Length > 25) 
                                    ? orderrecord.ReferenceId.Substring(0, 25) : orderrecord.ReferenceId));
                    els_request.PartnerTransactionID = ((orderrecord.ReferenceId.Length > 25) 
                                ? orderrecord.ReferenceId.Substring(0, 25) : orderrecord.ReferenceId);
                    els_request.ReferenceID = ((orderrecord.ReferenceId.Length > 50) 
                                ? orderrecord.ReferenceId.Substring(0, 50) : orderrecord.ReferenceId);
                }
                else {
                    els_request.PartnerCustomerID = ((ActiveProfile.ElsPartnerCustomerID.Length > 0) 
                                ? ActiveProfile.ElsPartnerCustomerID : ((orderrecord.Address1.Length > 25) 
                                    ? orderrecord.Address1.Substring(0, 25) : orderrecord.Address1));
                    els_request.PartnerTransactionID = ((orderrecord.Address1.Length > 25) 
                                ? orderrecord.Address1.Substring(0, 25) : orderrecord.Address1);
                    els_request.ReferenceID = string.Empty;
                }
                // The three secondary references are each cut to 50 characters, whether or not a
                // primary reference exists.
                els_request.ReferenceID2 = ((orderrecord.ReferenceId2.Length > 50) 
                            ? orderrecord.ReferenceId2.Substring(0, 50) : orderrecord.ReferenceId2);
                els_request.ReferenceID3 = ((orderrecord.ReferenceId3.Length > 50) 
                            ? orderrecord.ReferenceId3.Substring(0, 50) : orderrecord.ReferenceId3);
                els_request.ReferenceID4 = ((orderrecord.ReferenceId4.Length > 50) 
                            ? orderrecord.ReferenceId4.Substring(0, 50) : orderrecord.ReferenceId4);
                // Later checks compare this string with literal values such as "PRIORITYEXPRESS",
                // "Priority", "StandardPost", "GXG" and "firstclassmailinternational", so those
                // checks depend on the text GetElsMailClassString returns.
                els_request.MailClass = orderrecord.MailClass.GetElsMailClassString();
                // Retail pricing is forced only for this international First-Class service. Every
                // other class leaves Pricing unset.
                if ((orderrecord.MailClass.MailService == TalleRel.Common.MailService.FirstClassMailInternational)) {
                    els_request.Pricing = "Retail";
                }
                // A RET return account can only be used for the listed mail classes. Any other
                // class is refused before a request is sent.
                if (((orderrecord.ReplyPostage == true) 
                            && ((ReturnLabelAccount.AccountType == "RET") 
                            && ((els_request.MailClass != "PRIORITYEXPRESS") 
                            && ((els_request.MailClass != "Priority") 
                            && (els_request.MailClass != "StandardPost")))))) {
                    System.Windows.Forms.MessageBox.Show(("This Bill-On-Scan return label account (" 
                                        + (els_request.AccountID + ") can only be used for Priority Mail, Priority Mail Express, Parcel Select Ground or Standard Post labels.")), AppTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    // This refusal happens before the service is called, so nothing is charged and
                    // the caller gets 1.
                    return 1;
                }
                // A scan-based return label is requested only when both the profile and the
                // account allow it.
                if (((orderrecord.ReplyPostage == true) 
                            && ((ActiveProfile.UseScanBasedReturnService == true) 
                            && (postage_account.ScanBasedReturnLabels == true)))) {
                    els_request.PrintScanBasedPaymentLabel = "True";
                }
                Quatalix.Galaxy.EwsLabelService.LabelRequest elsRequest = els_request;
                // Machinable is sent as text, the inverse of the order's NonMachinable flag. An
                // order marked non-machinable sends "FALSE".
                elsRequest.Machinable = orderrecord.NonMachinable == true ? "FALSE" : "TRUE";
                // These classes are always sent as non-presorted entered at "Other". Classes
                // outside all three lists get an empty sort type.
                if ((orderrecord.MailClass.MailService == TalleRel.Common.MailService.ParcelSelectLightWeight)
                            || ((orderrecord.MailClass.MailService == TalleRel.Common.MailService.ParcelSelectDestinationConfined)
                            || ((orderrecord.MailClass.MailService == TalleRel.Common.MailService.Marketing)
                            || ((orderrecord.MailClass.MailService == TalleRel.Common.MailService.LibraryMail)
                            || ((orderrecord.MailClass.MailService == TalleRel.Common.MailService.LibraryMailOutside)
                            || (orderrecord.MailClass.MailService == TalleRel.Common.MailService.MarketingOutside)))))) {
                    els_request.SortType = "Nonpresorted";
                    els_request.EntryFacility = "Other";
                }
                else if ((orderrecord.MailClass.MailService == TalleRel.Common.MailService.ParcelSelectPresortBPM)
                            || (orderrecord.MailClass.MailService == TalleRel.Common.MailService.ParcelSelectPresortStandard)) {
                    // The two presort Parcel Select services are sent as Presorted and, unlike the
                    // first group, leave the entry facility unset.
                    els_request.SortType = "Presorted";
                }
                else if ((orderrecord.MailClass.MailService == TalleRel.Common.MailService.FirstClassMail)
                            || ((orderrecord.MailClass.MailService == TalleRel.Common.MailService.FirstClassMailFlats)
                            || ((orderrecord.MailClass.MailService == TalleRel.Common.MailService.BoundPrintedMatter)
                            || (orderrecord.MailClass.MailService == TalleRel.Common.MailService.BoundPrintedMatterFlats)))) {
                    // Single-piece classes also leave the entry facility unset. Any class in none
                    // of the three lists reaches the empty sort type below.
                    els_request.SortType = "SinglePiece";
                }
                else {
                    els_request.SortType = string.Empty;
                }
                // Batch-printed First-Class Package Service orders are flagged irregular on the
                // order itself, which feeds the shape check below.
                if (((BatchPrintFCPSIrregular == true) 
                            && ((orderrecord.RecordType == TalleRel.Common.OrderRecordType.UseFromMail) 
                            && (orderrecord.MailClass.MailService == TalleRel.Common.MailService.FirstClassPackageService)))) {
                    orderrecord.IrregularParcel = true;
                }
                // The shape starts from the mail class. The Ground-only weight rule, the
                // presort-parcel rule and the irregular-parcel rule then run in that order, and a
                // later rule that matches wins. For example, a presort Marketing parcel of 70
                // tenths marked non-machinable ends as IrregularParcel, and one of 70 tenths that
                // is machinable keeps the mail class shape.
                elsRequest.MailpieceShape = orderrecord.MailClass.GetElsMailpieceShapeString();
                // Ground-only parcels under 3.5 oz (35 tenths) are irregular, and 3.5 oz and up
                // are plain parcels. A zero weight leaves the mail class shape.
                if (((orderrecord.MailClass.MailService == TalleRel.Common.MailService.GroundOnly) 
                            && (orderrecord.Weight.OunceTenths > 0))) {
                    elsRequest.MailpieceShape = ((orderrecord.Weight.OunceTenths < 35) 
                                ? "IrregularParcel" : "Parcel");
                }
                if (((orderrecord.MailClass.MailService == TalleRel.Common.MailService.PresortBoundPrintedMatterParcels) 
                            || (orderrecord.MailClass.MailService == TalleRel.Common.MailService.PresortMarketingParcels))) {
                    // Presort parcels under 6.0 oz (60 tenths), or any that are non-machinable,
                    // are sent as irregular.
                    if ((((orderrecord.Weight.OunceTenths > 0) 
                                && (orderrecord.Weight.OunceTenths < 60)) 
                                || (orderrecord.NonMachinable == true))) {
                        elsRequest.MailpieceShape = "IrregularParcel";
                    }
                }
                if ((orderrecord.IrregularParcel == true)) {
                    // First-Class and Priority irregular parcels are always sent as irregular.
                    // Parcel Select and Priority Mail Express need the June 2019 rate date or the
                    // forced feature flag.
                    if (((orderrecord.MailClass.IsFirstClass == true) 
                                || ((orderrecord.MailClass.IsPriorityMail == true) 
                                || (((orderrecord.MailClass.IsParcelSelect == true) 
                                || (orderrecord.MailClass.IsPriorityExpressMail == true)) 
                                && ((System.DateTime.Today >= Quatalix.Rates.RateDll.PostageRateJune2019) 
                                || (ForceJan2020Features == true)))))) {
                        elsRequest.MailpieceShape = "IrregularParcel";
                    }
                }
                // The package type indicator is set only for cubic soft packs. Every other order
                // leaves it unset.
                if ((orderrecord.CubicSoftPack == true)) {
                    elsRequest.PackageTypeIndicator = "SoftPack";
                }
                // Only the five Priority Mail Express services set the service level, signature
                // waiver, weekend delivery and Sunday/holiday fields. Other classes send none of
                // these.
                if (((orderrecord.MailClass.MailService == TalleRel.Common.MailService.PriorityMailExpress)
                            || ((orderrecord.MailClass.MailService == TalleRel.Common.MailService.PriorityMailExpressFlatRate)
                            || ((orderrecord.MailClass.MailService == TalleRel.Common.MailService.PriorityMailExpressFlatRateEnvelope)
                            || ((orderrecord.MailClass.MailService == TalleRel.Common.MailService.PriorityMailExpressLegalFlatRateEnvelope)
                            || (orderrecord.MailClass.MailService == TalleRel.Common.MailService.PriorityMailExpressPaddedFlatRateEnvelope)))))) {
                    // The service level checks the outbound account type even on return labels.
                    if ((OutboundAccount.AccountType == "RET")) {
                        els_request.ServiceLevel = "NextDay2ndDayPOToAddressee";
                    }
                    if ((orderrecord.RecordType == TalleRel.Common.OrderRecordType.UseFromMail)) {
                        // Batch-printed Priority Mail Express waives the signature in three cases:
                        // when the batch setting asks for it, for Open and Distribute, or for a
                        // scan-based return carrying none of USPS insurance, COD, HFPU or adult
                        // signature. Any other batch order requires a signature.
                        if (((this.BatchPrintPMEwithWaiverOfSignature == true) 
                                    || ((orderrecord.OpenAndDistribute == true) 
                                    || ((orderrecord.ReplyPostage == true) 
                                    && ((ActiveProfile.UseScanBasedReturnService == true) 
                                    && ((OutboundAccount.ScanBasedReturnLabels == true) 
                                    && (((orderrecord.Insurance == false) 
                                    || (ActiveProfile.InsuranceType != "USPS")) 
                                    && ((orderrecord.Cod == false) 
                                    && ((orderrecord.HoldForPickup == false) 
                                    && ((orderrecord.AdultSignatureRequired == false) 
                                    && (orderrecord.AdultSignatureRestrictedDelivery == false))))))))))) {
                            els_request.SignatureWaiver = "TRUE";
                        }
                        else {
                            els_request.SignatureWaiver = "FALSE";
                        }
                    }
                    else if ((orderrecord.OpenAndDistribute == true)) {
                        // Outside batch printing, Open and Distribute always waives the signature,
                        // whatever the order's signature setting is.
                        els_request.SignatureWaiver = "TRUE";
                    }
                    else {
                        // Outside batch printing, the waiver is simply the opposite of the
                        // signature request.
                        els_request.SignatureWaiver = ((orderrecord.SignatureRequired == true) 
                                    ? "FALSE" : "TRUE");
                    }
                    // A dev setting can force Saturday delivery for batch-printed Priority Mail
                    // Express. The setting is upper-cased before the comparison, so "true" in any
                    // case matches. The flag is written to the order, so it stays set if this
                    // method runs again for the same order.
                    if (((orderrecord.RecordType == TalleRel.Common.OrderRecordType.UseFromMail) 
                                && System.String.Equals(CheckDevSetting("BatchPrintPMESaturdayDelivery").ToUpper(), "TRUE"))) {
                        orderrecord.SaturdayDelivery = true;
                    }
                    // The service flag is the inverse of the order setting, so TRUE means no
                    // weekend delivery.
                    els_request.NoWeekendDelivery = ((orderrecord.SaturdayDelivery == true) 
                                ? "FALSE" : "TRUE");
                    // Sunday and holiday together are sent as TRUE, and either one alone is sent
                    // by its name.
                    if (((orderrecord.SundayDelivery == true) 
                                && (orderrecord.HolidayDelivery == true))) {
                        els_request.SundayHolidayDelivery = "TRUE";
                    }
                    else if ((orderrecord.SundayDelivery == true)) {
                        els_request.SundayHolidayDelivery = "SUNDAY";
                    }
                    else if ((orderrecord.HolidayDelivery == true)) {
                        els_request.SundayHolidayDelivery = "HOLIDAY";
                    }
                    else {
                        els_request.SundayHolidayDelivery = "FALSE";
                    }
                }
                if ((orderrecord.MailClass.MailService == TalleRel.Common.MailService.GXG)) {
                    // GXG labels carry the tracking numbers from the GXG wizard's earlier
                    // response, so that response must already exist.
                    els_request.GXGFedexTrackingNumber = this.gxgWizard.gxggetlabelresponse.FedExBarcodeNumber;
                    els_request.GXGUSPSTrackingNumber = this.gxgWizard.gxggetlabelresponse.USPSBarcodeNumber;
                }
                // A zero weight becomes 1.0 oz (10 tenths) on the order when the profile allows
                // it. Otherwise the label is refused with return code 1.
                if ((orderrecord.Weight.OunceTenths == 0)) {
                    if ((ActiveProfile.bAllowPrintZeroWeight == true)) {
                        // Because the 10 tenths are written into the order, the request weight
                        // below, the postage log and any recursive retry all see 1.0 oz instead of
                        // zero.
                        orderrecord.Weight.OunceTenths = 10;
                    }
                    else {
                        System.Windows.Forms.MessageBox.Show((
                                            "The label for Order Number " 
                                            + (orderrecord.ReferenceId.ToString() + " cannot be printed because the package weight is zero.")), AppTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        return 1;
                    }
                }
                // Weight is held in tenths of an ounce. The decimal cast keeps the fraction, so 35
                // tenths becomes 3.5 oz rather than 3 oz from integer division.
                els_request.WeightOz = ((double)((decimal)(orderrecord.Weight.OunceTenths) / 10));
                // The date advance is derived from the form's postmark picker. The COD fee lookup
                // below uses the order's PostmarkDate instead, so the two can differ.
                els_request.DateAdvance = this.GetDateAdvance(this.PostmarkDatePicker.Value);
                // NoDate passes the dev setting text through unchanged.
                els_request.NoDate = CheckDevSetting("NoPostmarkDate");
                // A parcel with some dimensions has each missing side set to 1. For example, 10 x
                // 0 x 4 becomes 10 x 1 x 4. A parcel with none gets 12 x 12 x 12 unless it is a
                // DHL GM international class. Non-parcels always get 12 x 12 x 12.
                if ((orderrecord.MailClass.MailPieceShape == TalleRel.Common.MailPieceShape.Parcel)) {
                    bool dimensionsExist = ((orderrecord.PackageHeight > 0)
                                || ((orderrecord.PackageLength > 0)
                                || (orderrecord.PackageWidth > 0)));
                    if ((dimensionsExist == true)) {
                        if ((orderrecord.PackageHeight == 0)) {
                            orderrecord.PackageHeight = 1;
                        }
                        if ((orderrecord.PackageLength == 0)) {
                            orderrecord.PackageLength = 1;
                        }
                        if ((orderrecord.PackageWidth == 0)) {
                            orderrecord.PackageWidth = 1;
                        }
                    }
                    else if ((this.IsDHLGMIntlMailclass(orderrecord.MailClass) == false)) {
                        // A parcel whose class IsDHLGMIntlMailclass accepts keeps its zero
                        // dimensions when none were entered. Those zeros still go into the request
                        // below unless the class is Regional Rate Box C.
                        orderrecord.PackageHeight = 12;
                        orderrecord.PackageLength = 12;
                        orderrecord.PackageWidth = 12;
                    }
                }
                else {
                    // Non-parcels have any entered dimensions overwritten with 12 on the order
                    // itself. The log and the optional dimensions-in-description text therefore
                    // show 12 x 12 x 12 as well.
                    orderrecord.PackageHeight = 12;
                    orderrecord.PackageLength = 12;
                    orderrecord.PackageWidth = 12;
                }
                // Regional Rate Box C requests omit dimensions entirely.
                if (((orderrecord.MailClass.MailService != TalleRel.Common.MailService.RegionalRateBoxC)
                            && (orderrecord.MailClass.MailService != TalleRel.Common.MailService.International_RegionalRateBoxC))) {
                    // Invalid dimension errors were being thrown when dimensions didn't exist, but weren't needed (FRB and Regional Rate boxes)
                    els_request.MailpieceDimensions = new Quatalix.Galaxy.EwsLabelService.Dimensions();
                    // The integer order dimensions are widened to double for the request. These
                    // are the values already defaulted above, so a parcel with only a length of 10
                    // sends 1 x 10 x 1.
                    els_request.MailpieceDimensions.Height = ((double)(orderrecord.PackageHeight));
                    els_request.MailpieceDimensions.Length = ((double)(orderrecord.PackageLength));
                    els_request.MailpieceDimensions.Width = ((double)(orderrecord.PackageWidth));
                }
                // Address validation by the service is always requested off.
                els_request.ValidateAddress = "FALSE";
                // A new SpecialServices object is created, and every flag the code does not set
                // below stays null.
                els_request.Services = new Quatalix.Galaxy.EwsLabelService.SpecialServices();
                if (((orderrecord.MailClass.MailService == TalleRel.Common.MailService.Express)
                            || (orderrecord.MailClass.ConsolidatorMailClass == true))) {
                    // Express and consolidator classes always send ON or OFF. Other classes send
                    // null when tracking is off, which leaves the field out of the request.
                    els_request.Services.DeliveryConfirmation = ((orderrecord.Tracking.ServiceOption
                                    == TalleRel.Common.ServiceOption.Delivery) ? "ON" : "OFF");
                }
                else {
                    els_request.Services.DeliveryConfirmation = ((orderrecord.Tracking.ServiceOption
                                    == TalleRel.Common.ServiceOption.DeliveryConfirmation) ? "ON" : null );
                }
                // Signature confirmation is sent ON or OFF for every class. Delivery confirmation,
                // by contrast, depends on the class.
                els_request.Services.SignatureConfirmation = ((orderrecord.Tracking.ServiceOption
                                == TalleRel.Common.ServiceOption.Signature) ? "ON" : "OFF");
                els_request.Services.RegisteredMail = ((orderrecord.RegisteredMail == true) 
                            ? "ON" : "OFF");
                els_request.Services.CertifiedMail = ((orderrecord.CertifiedMail == true) 
                            ? "ON" : "OFF");
                els_request.Services.ReturnReceipt = ((orderrecord.ReturnReceipt == true) 
                            ? "ON" : "OFF");
                els_request.Services.COD = ((orderrecord.Cod == true) 
                            ? "ON" : "OFF");
                els_request.Services.RestrictedDelivery = ((orderrecord.RestrictedDelivery == true) 
                            ? "ON" : "OFF");
                els_request.Services.AdultSignature = ((orderrecord.AdultSignatureRequired == true) 
                            ? "ON" : "OFF");
                els_request.Services.AdultSignatureRestrictedDelivery = ((orderrecord.AdultSignatureRestrictedDelivery == true) 
                            ? "ON" : "OFF");
                // Morning delivery needs both the availability flag and the user's choice. If
                // either one is false, OFF is sent.
                els_request.Services.AMDelivery = (((orderrecord.DeliverBy1030am_Available == true) 
                                && (orderrecord.DeliverBy1030am == true)) 
                            ? "ON" : "OFF");
                // USPS insurance is requested only for accounts that are not EMS-migrated, outside
                // Jalvavia mode, and without a discount level. Otherwise insurance falls back to
                // OFF even when the order asks for it.
                if ((orderrecord.Insurance == true)) {
                    // When the profile's insurance type is the app's own provider, its upper-case
                    // name is sent, and the account, mode and discount checks in the next branch
                    // are skipped.
                    if ((ActiveProfile.InsuranceType == "Quatalix")) {
                        els_request.Services.InsuredMail = "QUATALIX";
                    }
                    else if (((ActiveProfile.InsuranceType == "USPS") 
                                && ((postage_account.EMS_AccountMigrated == false) 
                                && ((AppMode != "Jalvavia") 
                                && (MaxDiscountLevel < 0))))) {
                        els_request.Services.InsuredMail = "ON";
                    }
                    else {
                        els_request.Services.InsuredMail = "OFF";
                    }
                }
                else {
                    els_request.Services.InsuredMail = "OFF";
                    // Only uninsured orders get an explicit zero value. Insured orders get a value
                    // further down.
                    els_request.InsuredValue = "0";
                }
                // Account settings force stealth first, then the global classes do. USPS insurance
                // forbids stealth. Only after those does the checkbox decide.
                if (((postage_account.EMS_AccountMigrated == true) 
                            || ((AppMode == "Jalvavia") 
                            || (MaxDiscountLevel >= 0)))) {
                    els_request.Stealth = "TRUE";
                }
                else if (((orderrecord.MailClass.MailService == TalleRel.Common.MailService.GlobalExpressGuaranteed)
                            || ((orderrecord.MailClass.MailService == TalleRel.Common.MailService.GlobalExpressGuaranteedDocument)
                            || (Quatalix.Galaxy.MailClass.IsGlobalPost(orderrecord.MailClass.MailService) == true)))) {
                    els_request.Stealth = "TRUE";
                }
                else if ((els_request.Services.InsuredMail == "ON")) {
                    // USPS insurance only reaches ON after passing the account, mode and discount
                    // checks above, so stealth is forced off for it.
                    els_request.Stealth = "FALSE";
                }
                else {
                    Quatalix.Galaxy.EwsLabelService.LabelRequest elsRequest1 = els_request;
                    elsRequest1.Stealth = this.StealthPostageCB.Checked == true ? "TRUE" : "FALSE";
                }
                // The order's group code wins. Otherwise the return or outbound profile cost
                // center is used, cut to 50 characters.
                if ((orderrecord.GroupCode.Length > 0)) {
                    els_request.CostCenterAlphaNumeric = ((orderrecord.GroupCode.Length > 50) 
                                ? orderrecord.GroupCode.Substring(0, 50) : orderrecord.GroupCode);
                }
                else if ((orderrecord.ReplyPostage == true)) {
                    els_request.CostCenterAlphaNumeric = ((ActiveProfile.ElsReturnLabelCostCenter.Length > 50) 
                                ? ActiveProfile.ElsReturnLabelCostCenter.Substring(0, 50) : ActiveProfile.ElsReturnLabelCostCenter);
                }
                else {
                    els_request.CostCenterAlphaNumeric = ((ActiveProfile.ElsCostCenter.Length > 50) 
                                ? ActiveProfile.ElsCostCenter.Substring(0, 50) : ActiveProfile.ElsCostCenter);
                }
                // Reseller retail accounts must send a cost center, so an empty one becomes "0".
                if (((OutboundAccount.ResellerRetailAccount == true) 
                            && (els_request.CostCenterAlphaNumeric.Length == 0))) {
                    els_request.CostCenterAlphaNumeric = "0";
                }
                // Each rubber stamp line is cut to 50 characters on its own.
                els_request.RubberStamp1 = ((orderrecord.RubberStamp1.Length > 50) 
                            ? orderrecord.RubberStamp1.Substring(0, 50) : orderrecord.RubberStamp1);
                els_request.RubberStamp2 = ((orderrecord.RubberStamp2.Length > 50) 
                            ? orderrecord.RubberStamp2.Substring(0, 50) : orderrecord.RubberStamp2);
                els_request.RubberStamp3 = ((orderrecord.RubberStamp3.Length > 50) 
                            ? orderrecord.RubberStamp3.Substring(0, 50) : orderrecord.RubberStamp3);
                // Value is the order's decimal value narrowed to float. The registered-mail step
                // below can replace it.
                els_request.Value = ((float)(orderrecord.Value));
                // Insured value is sent with two decimals. For example, 25.5 becomes "25.50".
                if ((els_request.Services.InsuredMail != "OFF")) {
                    els_request.InsuredValue = orderrecord.Value.ToString("f2");
                }
                // Registered mail carries the full value separately. The general value is sent as
                // 0 when the value is 99999 or more.
                if ((els_request.Services.RegisteredMail == "ON")) {
                    // The registered value keeps the full amount as double, while the general
                    // value is capped. For example, 120000 sends RegisteredMailValue 120000 with
                    // Value 0, and 500 sends 500 in both.
                    els_request.RegisteredMailValue = ((double)(orderrecord.Value));
                    els_request.Value = ((float)((orderrecord.Value < 99999) ? orderrecord.Value : ((decimal)(0))));
                }
                // The COD block settles the amount to collect and then attaches a 3816 options
                // object. Every path that reaches the request assignment has set cod_amount,
                // because the path where both amounts are zero returns first.
                if ((els_request.Services.COD == "ON")) {
                    // CodAmount
                    decimal cod_amount;
                    // With no COD amount, the package value is collected. If both are zero the
                    // label is refused with return code 1.
                    if ((orderrecord.CodAmount == 0)) {
                        if ((orderrecord.Value == 0)) {
                            if (((orderrecord.CodAmount == 0) 
                                        && (orderrecord.Value == 0))) {
                                System.Windows.Forms.MessageBox.Show("You must enter a package value to print a COD label", AppTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            }
                            return 1;
                        }
                        else {
                            // When only a package value is given, it is collected as is. The
                            // include-shipping and include-fee options below are not applied on
                            // this path.
                            cod_amount = orderrecord.Value;
                        }
                    }
                    else {
                        cod_amount = orderrecord.CodAmount;
                        // Shipping is added before the COD fee, so the fee is priced on amount
                        // plus postage.
                        if ((orderrecord.CodOptions.IncludeShipping == true)) {
                            cod_amount = (cod_amount + orderrecord.MailClass.PostageRate);
                        }
                        if ((orderrecord.CodOptions.IncludeCODFee == true)) {
                            // The same fixed optional-service code goes into both fee lookups
                            // below.
                            int optional_service = 2048;
                            int rate_llibrary_mail_class = orderrecord.MailClass.GetRateDllMailClass();
                            // The rate library takes the amount in cents, truncated toward zero.
                            // For example, 12.345 becomes 1234.
                            int pkg_amount = ((int)((cod_amount * 100)));
                            // The rate library takes the country name as a StringBuilder, and a
                            // new one is built for each call.
                            System.Text.StringBuilder country_name = new System.Text.StringBuilder(orderrecord.Country.CountryName);
                            // OunceTenths / 10 is integer division, so the discount lookup sees
                            // whole ounces only. For example, 25 tenths becomes 2.
                            int discount_level = GetDiscountLevel(orderrecord.MailClass, ((decimal)(((orderrecord.Weight.OunceTenths > 0) 
                                                    ? (orderrecord.Weight.OunceTenths / 10) : 0))), orderrecord.OpenAndDistribute);
                            int free_insurance = orderrecord.GetFreeInsuranceThreshold();
                            int int_zone = orderrecord.Zone;
                            int weight_ounce_tenths = orderrecord.Weight.OunceTenths;
                            // The postmark date from the order, not from the picker, is passed to
                            // the rate library as text in MM/dd/yyyy form.
                            System.DateTime postmarkDate = orderrecord.PostmarkDate;                        
                            // The COD fee depends on the amount collected, so it is estimated
                            // twice. The first call prices the bare amount. The second prices the
                            // amount with the first fee added, and that second fee is what gets
                            // added to cod_amount.
                            int codFee = Quatalix.Rates.RateDll.GetOptionalServiceRate2015(
                                        ((uint)(optional_service)), rate_llibrary_mail_class, 
                                        pkg_amount, country_name, discount_level, free_insurance, int_zone, weight_ounce_tenths, 
                                        new System.Text.StringBuilder(postmarkDate.ToString("MM/dd/yyyy")));
                            // Apart from the package amount, every argument of the second lookup
                            // is recomputed from the same order fields, so it matches the first
                            // call.
                            int optional_service2 = 2048;
                            int rate_llibrary_mail_class2 = orderrecord.MailClass.GetRateDllMailClass();
                            // codFee / 1000 is integer division on an int, so only whole
                            // dollars of the first fee estimate are added before converting to
                            // cents. For example, 1250 becomes 1, and an amount of 20.00 gives (20
                            // + 1) * 100 = 2100.
                            int pkg_amount2 = ((int)(((cod_amount + (codFee / 1000)) 
                                            * 100)));
                            System.Text.StringBuilder country_name2 = new System.Text.StringBuilder(orderrecord.Country.CountryName);
                            int discount_level2 = GetDiscountLevel(orderrecord.MailClass, (decimal)((orderrecord.Weight.OunceTenths > 0) 
                                            ? (orderrecord.Weight.OunceTenths / 10) : 0), orderrecord.OpenAndDistribute);
                            int free_insurance2 = orderrecord.GetFreeInsuranceThreshold();
                            int int_zone2 = orderrecord.Zone;
                            int weight_ounce_tenths2 = orderrecord.Weight.OunceTenths;
                            postmarkDate = orderrecord.PostmarkDate;
                            codFee = Quatalix.Rates.RateDll.GetOptionalServiceRate2015(
                                        ((uint)(optional_service2)), rate_llibrary_mail_class2, 
                                        pkg_amount2, country_name2, discount_level2, free_insurance2, int_zone2, weight_ounce_tenths2, 
                                        new System.Text.StringBuilder(postmarkDate.ToString("MM/dd/yyyy")));
                            // The decimal cast comes before the division, so the fee keeps its
                            // fraction here: 1250 becomes 1.25. cod_amount is then the collected
                            // amount plus that fee.
                            cod_amount = (cod_amount + ((decimal)(codFee)) 
                                        / 1000);
                        }
                    }
                    // The amount is sent as a double and includes any shipping and fee added
                    // above. For example, 20.00 plus a second-call fee of 1320 gives 21.32.
                    els_request.CODAmount = ((double)(cod_amount));
                    // One 3816 object is filled by whichever branch below applies, and it is
                    // attached to the request at the end of the COD block.
                    Quatalix.Galaxy.EwsLabelService.Cod3816 cod3816 = new Quatalix.Galaxy.EwsLabelService.Cod3816();
                    // With COD forced together with HFPU, only the remit fields are sent once the
                    // January 2017 rate date is reached. Before that date the full 3816 options
                    // below are sent.
                    if (ForceCODwithHFPU)
                    {
                        if (ForceJan2017Features || System.DateTime.Now >= Quatalix.Rates.RateDll.PostageRateJan2017)
                        {
                            // In this branch only the remit fields are set. The page option,
                            // return address and endorsement stay unset.
                            if (orderrecord.CodOptions.RemitPME)
                            {
                                cod3816.PMExpressReturn = "TRUE";
                                cod3816.USPSCA = orderrecord.CodOptions.USPSCA.ToString();
                            }
                            else
                            {
                                cod3816.PMExpressReturn = "FALSE";
                                cod3816.USPSCA = string.Empty;
                            }
                        }
                        else
                        {
                            // AS3816 is the inverse of Print4Pages. Choosing four pages sends
                            // "FALSE".
                            if (!orderrecord.CodOptions.Print4Pages)
                            {
                                cod3816.AS3816 = "TRUE";
                            }
                            else
                            {
                                cod3816.AS3816 = "FALSE";
                            }

                            if (orderrecord.CodOptions.RemitPME)
                            {
                                cod3816.PMExpressReturn = "TRUE";
                                cod3816.USPSCA = orderrecord.CodOptions.USPSCA.ToString();
                            }
                            else
                            {
                                cod3816.PMExpressReturn = "FALSE";
                                cod3816.USPSCA = string.Empty;
                            }

                            if (orderrecord.CodOptions.UseReturnAddress == true)
                            {
                                // A COD return address needs a name or company, plus address 1,
                                // city, state and ZIP. Otherwise the option is cleared on the
                                // order, which later lets the DAZzle return address be used.
                                if (((orderrecord.CodOptions.ReturnName.Length > 0) 
                                            || (orderrecord.CodOptions.ReturnCompany.Length > 0))
                                            && ((orderrecord.CodOptions.ReturnAddress1.Length > 0) 
                                            && ((orderrecord.CodOptions.ReturnCity.Length > 0) 
                                            && ((orderrecord.CodOptions.ReturnState.Length > 0) 
                                            && (orderrecord.CodOptions.ReturnZIP.Length > 0)))))
                                {
                                    cod3816.ReturnName = orderrecord.CodOptions.ReturnName;
                                    cod3816.ReturnCompany = orderrecord.CodOptions.ReturnCompany;
                                    cod3816.ReturnAddress1 = orderrecord.CodOptions.ReturnAddress1;
                                    cod3816.ReturnAddress2 = orderrecord.CodOptions.ReturnAddress2;
                                    cod3816.ReturnCity = orderrecord.CodOptions.ReturnCity;
                                    cod3816.ReturnState = orderrecord.CodOptions.ReturnState;
                                    cod3816.ReturnPostalCode = orderrecord.CodOptions.ReturnZIP;
                                }
                                else
                                {
                                    orderrecord.CodOptions.UseReturnAddress = false;
                                }
                            }
                            if (orderrecord.CodOptions.PrintEndorsement == true)
                            {
                                // The endorsement text comes from CodOptions, which receives the
                                // whole order.
                                cod3816.OptionalEndorsement = orderrecord.CodOptions.GetEndorsement(orderrecord);
                            }
                        }                        
                    }
                    else
                    {
                        // Without ForceCODwithHFPU, the full set of 3816 options is always sent,
                        // following the same rules as the branch before the rate date.
                        if (!orderrecord.CodOptions.Print4Pages)
                        {
                            cod3816.AS3816 = "TRUE";
                        }
                        else
                        {
                            cod3816.AS3816 = "FALSE";
                        }

                        if (orderrecord.CodOptions.RemitPME)
                        {
                            cod3816.PMExpressReturn = "TRUE";
                            cod3816.USPSCA = orderrecord.CodOptions.USPSCA.ToString();
                        }
                        else
                        {
                            cod3816.PMExpressReturn = "FALSE";
                            cod3816.USPSCA = string.Empty;
                        }

                        if (orderrecord.CodOptions.UseReturnAddress == true)
                        {
                            if (((orderrecord.CodOptions.ReturnName.Length > 0) 
                                        || (orderrecord.CodOptions.ReturnCompany.Length > 0))
                                        && ((orderrecord.CodOptions.ReturnAddress1.Length > 0) 
                                        && ((orderrecord.CodOptions.ReturnCity.Length > 0) 
                                        && ((orderrecord.CodOptions.ReturnState.Length > 0) 
                                        && (orderrecord.CodOptions.ReturnZIP.Length > 0)))))
                            {
                                cod3816.ReturnName = orderrecord.CodOptions.ReturnName;
                                cod3816.ReturnCompany = orderrecord.CodOptions.ReturnCompany;
                                cod3816.ReturnAddress1 = orderrecord.CodOptions.ReturnAddress1;
                                cod3816.ReturnAddress2 = orderrecord.CodOptions.ReturnAddress2;
                                cod3816.ReturnCity = orderrecord.CodOptions.ReturnCity;
                                cod3816.ReturnState = orderrecord.CodOptions.ReturnState;
                                cod3816.ReturnPostalCode = orderrecord.CodOptions.ReturnZIP;
                            }
                            else
                            {
                                orderrecord.CodOptions.UseReturnAddress = false;
                            }
                        }
                        if (orderrecord.CodOptions.PrintEndorsement == true)
                        {
                            cod3816.OptionalEndorsement = orderrecord.CodOptions.GetEndorsement(orderrecord);
                        }
                    }
                    // The 3816 object is attached only when COD is ON. Other labels send no
                    // COD3816.
                    els_request.COD3816 = cod3816;
                }
                // Each listed special content type maps to one request value. Types not listed
                // here leave SpecialContents unset.
                if ((orderrecord.SpecialContentsType == TalleRel.Common.SpecialContentType.Perishable)) {
                    els_request.SpecialContents = "Perishable";
                }
                else if ((orderrecord.SpecialContentsType == TalleRel.Common.SpecialContentType.Fragile)) {
                    els_request.SpecialContents = "Fragile";
                }
                else if ((orderrecord.SpecialContentsType == TalleRel.Common.SpecialContentType.Ashes)) {
                    els_request.SpecialContents = "CrematedRemains";
                }
                else if ((orderrecord.SpecialContentsType == TalleRel.Common.SpecialContentType.Haz)) {
                    els_request.SpecialContents = "HazMat";
                }
                else if ((orderrecord.SpecialContentsType == TalleRel.Common.SpecialContentType.Livestock)) {
                    els_request.SpecialContents = "LiveAnimals";
                }
                else if ((orderrecord.SpecialContentsType == TalleRel.Common.SpecialContentType.Chickens)) {
                    // The second livestock type also turns on the live animal surcharge.
                    els_request.SpecialContents = "LiveAnimals";
                    els_request.LiveAnimalSurcharge = "TRUE";
                }
                // Hazmat details are sent only when a description exists.
                if (((orderrecord.SpecialContentsType == TalleRel.Common.SpecialContentType.Haz) 
                            && (orderrecord.HazMatDescription.Length > 0))) {
                    els_request.HazardousMaterial = new Quatalix.Galaxy.EwsLabelService.HazMat();
                    els_request.HazardousMaterial.HazMatDescription = orderrecord.HazMatDescription;
                    els_request.HazardousMaterial.HazMatPhone = orderrecord.HazMatPhone;
                }
                // The request description is cut to 50 characters. For GXG it can be replaced
                // later by the first customs item's name.
                els_request.Description = ((orderrecord.Description.Length > 50) 
                            ? orderrecord.Description.Substring(0, 50) : orderrecord.Description);
                // Ship date and time come from the local clock at build time, not from the
                // postmark picker.
                els_request.ShipDate = System.DateTime.Now.ToString("MM/dd/yyyy");
                // The ship time uses a 12-hour clock with an AM/PM suffix.
                els_request.ShipTime = System.DateTime.Now.ToString("hh:mm tt");
                if (((orderrecord.MailClass.MailService == TalleRel.Common.MailService.GlobalExpressGuaranteed)
                            || ((orderrecord.MailClass.MailService == TalleRel.Common.MailService.GlobalExpressGuaranteedDocument)
                            || (Quatalix.Galaxy.MailClass.IsGlobalPost(orderrecord.MailClass.MailService) == true)))) {
                    // The global classes ask the service to return the postage price.
                    els_request.ResponseOptions = new Quatalix.Galaxy.EwsLabelService.ResponseOptions();
                    els_request.ResponseOptions.PostagePrice = "true";
                }
                // The label size starts from the profile, and the label-type branches below can
                // override it.
                els_request.LabelSize = ActiveProfile.ElsLabelSize;
                // print_sheet_printer is set by the label-type branches. It later decides which
                // printer the PrintDocument uses, which resolution is requested and whether the
                // profile rotation applies.
                bool print_sheet_printer = false;
                // The first matching branch sets the label type: consolidator, then international,
                // then RET account, then APO/FPO, then collect, then the default. Consolidator
                // labels are always sent without postage.
                if ((orderrecord.MailClass.ConsolidatorMailClass == true)) {
                    els_request.PrintConsolidatorLabel = "true";
                    els_request.IncludePostage = "FALSE";
                    // International consolidator labels carry an integrated customs form, and the
                    // form type then decides size, rotation and printer.
                    if ((orderrecord.MailClass.International == true)) {
                        els_request.ToCountryCode = orderrecord.CountryCode;
                        els_request.LabelType = "International";
                        els_request.LabelSubtype = "Integrated";
                        if ((this.IsDHLGMIntlMailclass(orderrecord.MailClass) == true)) {
                            // The classes that IsDHLGMIntlMailclass accepts print 4x6 with no
                            // rotation, whatever customs form is chosen.
                            els_request.LabelSize = "4x6";
                            els_request.ImageRotation = "None";
                        }
                        else if ((orderrecord.CustomsFormType.FormType == TalleRel.Common.CustomsFormTypeOption.Form2976)) {
                            // In the consolidator branch, a 2976 form on the label printer keeps
                            // the profile size and is only rotated. The non-consolidator branch
                            // below also switches it to 4x6c.
                            if ((ActiveProfile.ElsPrintAllCP72onSheetPrinter == true)) {
                                print_sheet_printer = true;
                            }
                            else {
                                els_request.ImageRotation = "Rotate90";
                            }
                        }
                        else if ((orderrecord.CustomsFormType.FormType == TalleRel.Common.CustomsFormTypeOption.Form2976a)) {
                            // The order's 2976a form maps to the service name "Form2976", and its
                            // 2976b form maps to "Form2976A", so the names are one step apart.
                            els_request.IntegratedFormType = "Form2976";
                            els_request.ImageRotation = "Rotate90";
                        }
                        else if ((orderrecord.CustomsFormType.FormType == TalleRel.Common.CustomsFormTypeOption.Form2976b)) {
                            els_request.IntegratedFormType = "Form2976A";
                            // More than five customs rows do not fit the integrated 2976A, so they
                            // go to the sheet printer. The profile can also send all CP72 forms
                            // there.
                            if (((orderrecord.CustomsDataSet.CustomsDataTable.Rows.Count > 5) 
                                        || (ActiveProfile.ElsPrintAllCP72onSheetPrinter == true))) {
                                print_sheet_printer = true;
                            }
                            else {
                                els_request.LabelSize = "4x6c";
                                els_request.ImageRotation = "Rotate90";
                            }
                        }
                    }
                    else {
                        // Domestic consolidator labels are always Default at 4x6.
                        els_request.LabelType = "Default";
                        els_request.LabelSize = "4x6";
                    }
                }
                else if ((orderrecord.MailClass.International == true)) {
                    // International labels start as Integrated. The branches below change the
                    // subtype, size, rotation or printer according to the class and the customs
                    // form.
                    els_request.ToCountryCode = orderrecord.CountryCode;
                    els_request.LabelType = "International";
                    els_request.LabelSubtype = "Integrated";
                    // FormNone turns off the integrated customs form for international labels.
                    if ((orderrecord.CustomsFormType.FormType == TalleRel.Common.CustomsFormTypeOption.FormNone)) {
                        els_request.LabelSubtype = "None";
                    }
                    else if ((orderrecord.MailClass.MailService == TalleRel.Common.MailService.GXG)) {
                        // GXG goes to the sheet printer and keeps the Integrated subtype.
                        print_sheet_printer = true;
                    }
                    else if ((Quatalix.Galaxy.MailClass.IsGlobalPost(orderrecord.MailClass.MailService) == true)) {
                        // Clearing the subtype also keeps these labels out of the 4x8
                        // integrated-rotation step and the integrated image-format rule further
                        // down.
                        els_request.LabelSubtype = null;
                        els_request.LabelSize = "4x6";
                    }
                    else if (((orderrecord.MailClass.MailService == TalleRel.Common.MailService.GlobalExpressGuaranteed)
                                || (orderrecord.MailClass.MailService == TalleRel.Common.MailService.GlobalExpressGuaranteedDocument))) {
                        els_request.LabelSubtype = null;
                        els_request.LabelSize = "4x6";
                    }
                    else if ((orderrecord.CustomsFormType.FormType == TalleRel.Common.CustomsFormTypeOption.Form2976)) {
                        if ((ActiveProfile.ElsPrintAllCP72onSheetPrinter == true)) {
                            print_sheet_printer = true;
                        }
                        else {
                            els_request.LabelSize = "4x6c";
                            els_request.ImageRotation = "Rotate90";
                        }
                    }
                    else if ((orderrecord.CustomsFormType.FormType == TalleRel.Common.CustomsFormTypeOption.Form2976a)) {
                        els_request.IntegratedFormType = "Form2976";
                        els_request.ImageRotation = "Rotate90";
                    }
                    else if ((orderrecord.CustomsFormType.FormType == TalleRel.Common.CustomsFormTypeOption.Form2976b)) {
                        els_request.IntegratedFormType = "Form2976A";
                        if (((orderrecord.CustomsDataSet.CustomsDataTable.Rows.Count > 5) 
                                    || (ActiveProfile.ElsPrintAllCP72onSheetPrinter == true))) {
                            print_sheet_printer = true;
                        }
                        else {
                            els_request.LabelSize = "4x6c";
                            els_request.ImageRotation = "Rotate90";
                        }
                    }
                    // A 4x8 profile size overrides the sizes chosen above for international
                    // labels.
                    if ((ActiveProfile.ElsLabelSize.Equals("4x8") == true)) {
                        els_request.LabelSize = ActiveProfile.ElsLabelSize;
                    }
                }
                else if ((((orderrecord.ReplyPostage == true) 
                                && (ReturnLabelAccount.AccountType == "RET")) 
                            || ((orderrecord.ReplyPostage == false) 
                            && (OutboundAccount.AccountType == "RET")))) {
                    // RET is detected per direction: reply orders check the return-label account
                    // and outbound orders check the outbound account. The address swap and the PO
                    // ZIP rules later use the same test.
                    els_request.LabelType = "Default";
                    // RET accounts get expedited-return labels except for Priority Mail Express
                    // classes.
                    if (((orderrecord.MailClass.MailService != TalleRel.Common.MailService.PriorityMailExpressFlatRate)
                                && ((orderrecord.MailClass.MailService != TalleRel.Common.MailService.PriorityMailExpressPaddedFlatRateEnvelope)
                                && ((orderrecord.MailClass.MailService != TalleRel.Common.MailService.PriorityMailExpressFlatRateEnvelope)
                                && ((orderrecord.MailClass.MailService != TalleRel.Common.MailService.PriorityMailExpressLegalFlatRateEnvelope)
                                && (orderrecord.MailClass.MailService != TalleRel.Common.MailService.PriorityMailExpress)))))) {
                        els_request.LabelSubtype = "ExpeditedReturn";
                    }
                    // RET labels always print 4x6, whatever the profile size is.
                    els_request.LabelSize = "4x6";
                }
                else if (((orderrecord.ApoFpo == true) 
                            && ((orderrecord.eMSRlabel == false) 
                            && (orderrecord.OpenAndDistribute == false)))) {
                    // APO/FPO pieces are sent as domestic labels with an integrated customs form.
                    // eMSR and Open and Distribute orders skip this branch and fall to the later
                    // ones.
                    els_request.LabelType = "Domestic";
                    els_request.LabelSubtype = "Integrated";
                    // A 2976 form here is rotated unless the profile sends all CP72 forms to the
                    // sheet printer.
                    if ((orderrecord.CustomsFormType.FormType == TalleRel.Common.CustomsFormTypeOption.Form2976)) {
                        if ((ActiveProfile.ElsPrintAllCP72onSheetPrinter == true)) {
                            print_sheet_printer = true;
                        }
                        else {
                            els_request.ImageRotation = "Rotate90";
                        }
                    }
                    if ((orderrecord.CustomsFormType.FormType == TalleRel.Common.CustomsFormTypeOption.Form2976a)) {
                        els_request.IntegratedFormType = "Form2976";
                        els_request.ImageRotation = "Rotate90";
                    }
                    else if ((orderrecord.CustomsFormType.FormType == TalleRel.Common.CustomsFormTypeOption.Form2976b)) {
                        // On APO/FPO, a 2976B with five or fewer rows is downgraded to 2976A on
                        // the order itself, so later steps see the new form type.
                        if ((orderrecord.CustomsDataSet.CustomsDataTable.Rows.Count > 5)) {
                            if ((ActiveProfile.ElsPrintAllCP72onSheetPrinter == true)) {
                                print_sheet_printer = true;
                            }
                            else {
                                els_request.ImageRotation = "Rotate90";
                                els_request.IntegratedFormType = "Form2976A";
                            }
                        }
                        else {
                            orderrecord.CustomsFormType.FormType = TalleRel.Common.CustomsFormTypeOption.Form2976a;
                            els_request.IntegratedFormType = "Form2976";
                            els_request.ImageRotation = "Rotate90";
                        }
                    }
                    if ((ActiveProfile.ElsLabelSize.Equals("4x8") == true)) {
                        els_request.LabelSize = ActiveProfile.ElsLabelSize;
                    }
                }
                else if ((orderrecord.MailClass.MailService == TalleRel.Common.MailService.Collect)) {
                    // Collect labels use the destination-confirm label type.
                    els_request.LabelType = "DestinationConfirm";
                    els_request.ImageRotation = "Rotate90";
                    // Collect labels print envelope-size on the sheet printer.
                    els_request.LabelSize = "EnvelopeSize10";
                    print_sheet_printer = true;
                }
                else {
                    els_request.LabelType = "Default";
                    // A 6x4 profile prints Priority Mail Express as 4x6. 6x4 labels and Media Mail
                    // are rotated.
                    if ((ActiveProfile.ElsLabelSize == "6x4")) {
                        if (((orderrecord.MailClass.MailService == TalleRel.Common.MailService.PriorityMailExpressFlatRate)
                                    || ((orderrecord.MailClass.MailService == TalleRel.Common.MailService.PriorityMailExpressPaddedFlatRateEnvelope)
                                    || ((orderrecord.MailClass.MailService == TalleRel.Common.MailService.PriorityMailExpressFlatRateEnvelope)
                                    || ((orderrecord.MailClass.MailService == TalleRel.Common.MailService.PriorityMailExpressLegalFlatRateEnvelope)
                                    || (orderrecord.MailClass.MailService == TalleRel.Common.MailService.PriorityMailExpress)))))) {
                            els_request.LabelSize = "4x6";
                        }
                        else {
                            els_request.LabelSize = ActiveProfile.ElsLabelSize;
                        }
                    }
                    else {
                        els_request.LabelSize = ActiveProfile.ElsLabelSize;
                    }
                    if (((els_request.LabelSize == "6x4") 
                                || (orderrecord.MailClass.MailService == TalleRel.Common.MailService.MediaMail))) {
                        els_request.ImageRotation = "Rotate90";
                    }
                    if ((orderrecord.MailClass.MailService == TalleRel.Common.MailService.FirstClassFlat)) {
                        // First-Class flats always go to the sheet printer.
                        print_sheet_printer = true;
                    }
                }
                // eMSR labels leave type and subtype to the service, so the format check below
                // falls to PNGMONOCHROME.
                if ((orderrecord.eMSRlabel == true)) {
                    els_request.LabelType = null;
                    els_request.LabelSubtype = null;
                }
                // The profile image format applies only to default labels and to international
                // integrated 2976 labels, with plain PNG sent as monochrome. All other labels are
                // PNG monochrome.
                if (((els_request.LabelType == "Default") 
                            || ((els_request.LabelType == "International") 
                            && ((els_request.LabelSubtype == "Integrated") 
                            && (els_request.IntegratedFormType == "Form2976"))))) {
                    els_request.ImageFormat = ((ActiveProfile.ElsImageFormat == "PNG") 
                                ? "PNGMONOCHROME" : ActiveProfile.ElsImageFormat);
                }
                else {
                    els_request.ImageFormat = "PNGMONOCHROME";
                }
                // Content type and explanation are filled even for domestic orders, but they have
                // no effect unless customsInfo is attached in the international or APO/FPO block
                // below.
                Quatalix.Galaxy.EwsLabelService.CustomsInfo customsInfo = new Quatalix.Galaxy.EwsLabelService.CustomsInfo();
                string contents_explanation = string.Empty;
                if (orderrecord.CustomsContentTypes != null)
                {
                    // Several content types are sent as "Other", with their values (or the order
                    // explanation for "Other") joined by commas and cut to 25 characters.
                    if ((orderrecord.CustomsContentTypes.Count > 1))
                    {
                        // The values are joined in list order. For example, a type with value A
                        // followed by an Other entry with explanation E gives "A,E", and that text
                        // is then cut to 25 characters.
                        foreach (CustomsContentTypeClass customscontenttype in orderrecord.CustomsContentTypes)
                        {
                            if ((customscontenttype.ContentType == TalleRel.Common.CustomsContentTypeOption.Other))
                            {
                                contents_explanation = contents_explanation + ((contents_explanation.Length > 0)
                                                ? "," : string.Empty) + orderrecord.CustomsContentExplanation;
                            }
                            else
                            {
                                contents_explanation = contents_explanation + ((contents_explanation.Length > 0)
                                                ? "," : string.Empty) + customscontenttype.GetElsXmlValue();
                            }
                        }
                        // The combined entry is sent under the Other content type's own value.
                        customsInfo.ContentsType = new CustomsContentTypeClass(TalleRel.Common.CustomsContentTypeOption.Other).GetElsXmlValue();
                        customsInfo.ContentsExplanation = ((contents_explanation.Length > 25) 
                                    ? contents_explanation.Substring(0, 25) : contents_explanation);
                    }
                    else if ((orderrecord.CustomsContentTypes.Count == 1))
                    {
                        // A single type is sent as itself. An Other type takes the order's
                        // explanation, and any other type repeats its own value as the
                        // explanation.
                        CustomsContentTypeClass customscontenttype = orderrecord.CustomsContentTypes[0];
                        customsInfo.ContentsType = customscontenttype.GetElsXmlValue();
                        if ((customscontenttype.ContentType == TalleRel.Common.CustomsContentTypeOption.Other))
                        {
                            customsInfo.ContentsExplanation = ((orderrecord.CustomsContentExplanation.Length > 25) 
                                        ? orderrecord.CustomsContentExplanation.Substring(0, 25) : orderrecord.CustomsContentExplanation);
                        }
                        else
                        {
                            customsInfo.ContentsExplanation = customscontenttype.GetElsXmlValue();
                        }
                    }
                }

                // The recipient tax id is sent only for these international classes and for GXG
                // below.
                if (((orderrecord.MailClass.MailService == TalleRel.Common.MailService.InternationalPriorityAirmail)
                            || ((orderrecord.MailClass.MailService == TalleRel.Common.MailService.InternationalSurfaceAirLift)
                            || ((orderrecord.MailClass.MailService == TalleRel.Common.MailService.InternationalFlatRateLegalEnvelope)
                            || (orderrecord.MailClass.MailService == TalleRel.Common.MailService.International_FlatRateSmallBox))))) {
                    customsInfo.RecipientTaxID = orderrecord.CustomsTaxID;
                }
                // The non-delivery option comes from the profile's customs settings and is the
                // same for every order.
                customsInfo.NonDeliveryOption = ActiveProfileCustomsOptions.CustomsNonDeliveryType;
                // These customs numbers and references pass from the order uncut.
                customsInfo.EelPfc = orderrecord.CustomsAesItnExemption;
                customsInfo.LicenseNumber = orderrecord.CustomsLicenseNumber;
                customsInfo.CertificateNumber = orderrecord.CustomsCertificateNumber;
                customsInfo.InvoiceNumber = orderrecord.CustomsInvoiceNumber;
                customsInfo.SendersCustomsReference = orderrecord.CustomsSendersCustomsReference;
                customsInfo.ImportersCustomsReference = orderrecord.CustomsImportersCustomsReference;
                // Any comment text makes the restriction type Other and is sent as the restriction
                // comments. Without comments the type is None and no comments are sent.
                if ((orderrecord.CustomsComments.Length > 0))
                {
                    customsInfo.RestrictionType = "Other";
                    customsInfo.RestrictionComments = orderrecord.CustomsComments;
                }
                else
                {
                    customsInfo.RestrictionType = "None";
                }
                if (((orderrecord.MailClass.MailService == TalleRel.Common.MailService.GlobalExpressGuaranteed)
                            || (orderrecord.MailClass.MailService == TalleRel.Common.MailService.GlobalExpressGuaranteedDocument)))
                {
                    customsInfo.RecipientTaxID = orderrecord.CustomsTaxID;
                    // When the country supports neither DDP nor DDU, the recipient pays, and this
                    // is written to the order. With no payer chosen, the merchant pays.
                    if (((orderrecord.Country.CountryInfo != null)
                                && ((orderrecord.Country.CountryInfo.EGSDDPSupported == false)
                                && (orderrecord.Country.CountryInfo.EGSDDUSupported == false))))
                    {
                        orderrecord.CustomsDDPPayer = "Recipient";
                    }
                    customsInfo.DDPPayer = ((orderrecord.CustomsDDPPayer.Length > 0)
                                ? orderrecord.CustomsDDPPayer : "Merchant");
                    // The non-payment option is always Return for these two classes.
                    customsInfo.DDPNonPaymentOption = "Return";
                }
                // The senders-copy flag is sent for every label, domestic ones included.
                els_request.CustomsSendersCopy = orderrecord.CustomsPrintSendersCopy == true ? "TRUE" : "FALSE";
                {
                    // The signer block after this if runs for every label, not only international
                    // or APO/FPO ones.
                    if ((orderrecord.MailClass.International == true) || (orderrecord.ApoFpo))
                    {
                        // Customs items are built only for international or APO/FPO pieces with
                        // rows, and never for the international documents classes. CustomsInfo is
                        // attached only inside this block.
                        if (((orderrecord.CustomsDataSet.CustomsDataTable.Rows.Count > 0)
                                    && ((orderrecord.MailClass.MailService != TalleRel.Common.MailService.InternationalDocuments)
                                    && (orderrecord.MailClass.MailService != TalleRel.Common.MailService.InternationalDocumentsFlat))))
                        {
                            int customsitemcount = 0;
                            // The total is a decimal but only ever receives whole int weights, so
                            // it can equal 16 exactly in the check further down.
                            decimal customsitemtotalweight = 0;
                            foreach (Quatalix.Galaxy.CustomsDataSet.CustomsDataTableRow row in orderrecord.CustomsDataSet.CustomsDataTable.Rows)
                            {
                                // Items are counted when they have description, weight and
                                // value, as the loop below takes them (a zero quantity is sent as
                                // 1). The array is sized from this count.
                                if (((row["Description"].ToString().Trim().Length > 0)
                                            && (((int)(row["Weight"]) > 0)
                                            && ((decimal)(row["Value"]) > 0))))
                                {
                                    customsitemcount++;
                                    // Item weights are summed as whole units, and that sum is
                                    // compared against 16 further down.
                                    customsitemtotalweight += (int)(row["Weight"]);
                                }
                            }
                            // When rows exist but none pass the test, no items array is created,
                            // yet customsInfo is still attached to the request below.
                            if ((customsitemcount > 0))
                            {
                                customsInfo.CustomsItems = new Quatalix.Galaxy.EwsLabelService.CustomsItem[customsitemcount];
                                int customsitemindex = 0;
                                foreach (Quatalix.Galaxy.CustomsDataSet.CustomsDataTableRow row in orderrecord.CustomsDataSet.CustomsDataTable.Rows)
                                {
                                    if (((row["Description"].ToString().Trim().Length > 0)
                                                && (((int)(row["Weight"]) > 0) && ((decimal)(row["Value"]) > 0))))
                                    {
                                        // These defaults are written into the row, so the order's
                                        // customs table keeps quantity 1 and the default country
                                        // after the label is printed.
                                        if (((int)(row["Quantity"]) == 0))
                                        {
                                            row["Quantity"] = 1;
                                        }
                                        if ((row["Country"].ToString().Trim().Length == 0))
                                        {
                                            row["Country"] = "UNITED STATES";
                                        }
                                        // customsitemindex advances only for rows that pass the
                                        // same test as the counting loop, so it stays within the
                                        // array built from that count.
                                        customsInfo.CustomsItems[customsitemindex] = new Quatalix.Galaxy.EwsLabelService.CustomsItem();
                                        string description = row["Description"].ToString();
                                        customsInfo.CustomsItems[customsitemindex].Description = ((description.Length > 50) 
                                                        ? description.Substring(0, 50) : description);
                                        string htscode = row["HtsCode"].ToString();
                                        // The tariff number is cut to its first 6 characters.
                                        customsInfo.CustomsItems[customsitemindex].HSTariffNumber = ((htscode.Length > 6) 
                                                        ? htscode.Substring(0, 6) : htscode);
                                        // DHL consolidator labels need an item code, so "001" is
                                        // used when the row has none. Codes are cut to 20
                                        // characters.
                                        if (((els_request.PrintConsolidatorLabel == "true") 
                                                    && ((OutboundAccount.InternationalConsolidatorInfo != null) 
                                                    && (OutboundAccount.InternationalConsolidatorInfo.ConsolidatorType.ToUpper() == "DHL"))))
                                        {
                                            string itemcode = row["DHLItemCode"].ToString();
                                            if ((itemcode.Length == 0))
                                            {
                                                itemcode = "001";
                                            }
                                            customsInfo.CustomsItems[customsitemindex].ItemCode = ((itemcode.Length > 20) 
                                                            ? itemcode.Substring(0, 20) : itemcode);
                                        }
                                        customsInfo.CustomsItems[customsitemindex].Quantity = ((int)(row["Quantity"]));
                                        // If the weight conversion throws, the item is sent with
                                        // weight 1.
                                        try
                                        {
                                            customsInfo.CustomsItems[customsitemindex].Weight = System.Convert.ToDecimal(((int)(row["Weight"])));
                                        }
                                        catch
                                        {
                                            customsInfo.CustomsItems[customsitemindex].Weight = 1;
                                        }
                                        if (((orderrecord.MailClass.MailService == TalleRel.Common.MailService.PriorityMailInternational)
                                                    && (orderrecord.IsOnlyDocCustomsType() == true)))
                                        {
                                            // For Priority Mail International documents-only
                                            // shipments, exactly 16.0 oz (160 tenths) is lowered
                                            // to 15.9 oz. The request weight is recomputed because
                                            // WeightOz was already set above. This changes the
                                            // stored order weight too.
                                            if ((orderrecord.Weight.OunceTenths == 160))
                                            {
                                                orderrecord.Weight.OunceTenths = 159;
                                                els_request.WeightOz = ((double)((decimal)(orderrecord.Weight.OunceTenths) 
                                                                / 10));
                                            }
                                            // This keeps the first customs item consistent with
                                            // the lowered package weight. It applies only when the
                                            // counted item weights total 16 and the package is now
                                            // 159 tenths, and then the first item drops from 16 to
                                            // 15.9.
                                            if (((customsitemindex == 0) && ((customsitemtotalweight == 16) 
                                                        && (orderrecord.Weight.OunceTenths == 159))))
                                            {
                                                customsInfo.CustomsItems[customsitemindex].Weight -= ((decimal)(0.10));
                                            }
                                        }
                                        if (((orderrecord.MailClass.MailService == TalleRel.Common.MailService.RegionalRateBoxC)
                                                    || (orderrecord.MailClass.MailService == TalleRel.Common.MailService.International_RegionalRateBoxC)))
                                        {
                                            // A Regional Rate Box C customs item weighing exactly
                                            // 18 is sent as 17.6. Any other weight passes through
                                            // unchanged.
                                            if ((customsInfo.CustomsItems[customsitemindex].Weight == 18))
                                            {
                                                customsInfo.CustomsItems[customsitemindex].Weight = ((decimal)(17.6));
                                            }
                                        }
                                        // The item value comes from the row as a decimal. The
                                        // country of origin is the ISO 3166 code looked up from
                                        // the row's country name, which can be the default written
                                        // above.
                                        customsInfo.CustomsItems[customsitemindex].Value = ((decimal)(row["Value"]));
                                        customsInfo.CustomsItems[customsitemindex].CountryOfOrigin = ReturnISO3166CodeFromCountryName(row["Country"].ToString());
                                        // Set CustomsInfo.CustomsItems.ProductFamilyCode for GXG
                                        if (((orderrecord.MailClass.MailService == TalleRel.Common.MailService.GlobalExpressGuaranteed)
                                                    || (orderrecord.MailClass.MailService == TalleRel.Common.MailService.GlobalExpressGuaranteedDocument)))
                                        {
                                            // The row's item name is looked up in the class's code
                                            // list, and the first match wins.
                                            System.Collections.ArrayList itemCodeList = orderrecord.MailClass.GetEGSItemCodeList();
                                            string itemName = row["EGSItemCode"].ToString();
                                            string itemCode = string.Empty;
                                            foreach (ItemCodeName item in itemCodeList)
                                            {
                                                if (item.ItemName == itemName)
                                                {
                                                    itemCode = item.ItemCode;
                                                    break;
                                                }
                                            }
                                            // The GXG product family is the first 3 characters of
                                            // the code matched by item name. When no name matches,
                                            // it is empty.
                                            customsInfo.CustomsItems[customsitemindex].ProductFamilyCode = (itemCode.Length > 3) ? itemCode.Substring(0, 3) : itemCode;
                                            if (customsitemindex == 0)
                                            {
                                                // For GXG, the first item's name replaces the
                                                // request description.
                                                els_request.Description = itemName;
                                            }
                                        }
                                        // The index counts only items that passed the filter, so
                                        // the first item of the array is the first valid row.
                                        customsitemindex++;
                                    }
                                }
                            }
                            els_request.CustomsInfo = customsInfo;
                        }
                    }
                    if ((orderrecord.CustomsSignerName.Length > 0))
                    {
                        els_request.CustomsCertify = "TRUE";
                        // The signer name is cut to 47 characters. No signer means the form is not
                        // certified.
                        els_request.CustomsSigner = ((orderrecord.CustomsSignerName.Length > 47) 
                                    ? orderrecord.CustomsSignerName.Substring(0, 47) : orderrecord.CustomsSignerName);
                    }
                    else
                    {
                        els_request.CustomsCertify = "FALSE";
                        els_request.CustomsSigner = string.Empty;
                    }
                    if (((AppMode == "CNSBP") 
                                || (AppMode == "CNSBPCAT")))
                    {
                        // CNSBP modes mark the order as eVS. The permit depends on reply postage.
                        orderrecord.eVSlabel = true;
                        els_request.eVSOptions = new Quatalix.Galaxy.EwsLabelService.eVSOptions();
                        els_request.eVSOptions.PermitNumber = ((orderrecord.ReplyPostage == true) 
                                    ? postage_account.CpmsReturnsPermit : postage_account.CpmsPermit);
                        els_request.eVSOptions.eVSMailerId = postage_account.CpmsMID;
                    }
                    // fix the 1-address/ 2-address dilemma
                    if (((orderrecord.ReturnAddress2.Length > 0) 
                                && (orderrecord.ReturnAddress1.Length == 0)))
                    {
                        orderrecord.ReturnAddress1 = ((ActiveProfile.ElsFromCompany.Length > 0) 
                                    ? ActiveProfile.ElsFromCompany : ActiveProfile.ElsFromName);
                    }
                    else if (((orderrecord.ReturnAddress1.Length > 0) 
                                && (orderrecord.ReturnAddress2.Length == 0)))
                    {
                        orderrecord.ReturnAddress2 = ActiveProfile.ElsReturnAddress1;
                        orderrecord.ReturnAddress3 = ActiveProfile.ElsReturnAddress2;
                        orderrecord.ReturnAddress4 = ActiveProfile.ElsFromCity;
                        orderrecord.ReturnAddress5 = ActiveProfile.ElsFromState;
                        orderrecord.ReturnAddress6 = ActiveProfile.ElsFromPostalCode;
                    }
                    {
                        // The order's return address is used only when lines 1, 2, 4, 5 and 6 are
                        // all present, with line 3 optional. Otherwise the outbound or
                        // return-label profile address is used.
                        if (((orderrecord.ReturnAddress1.Length > 0) 
                                    && ((orderrecord.ReturnAddress2.Length > 0) 
                                    && ((orderrecord.ReturnAddress4.Length > 0) 
                                    && ((orderrecord.ReturnAddress5.Length > 0) 
                                    && (orderrecord.ReturnAddress6.Length > 0))))))
                        {
                            els_request.FromName = orderrecord.ReturnAddress1.Trim();
                            if ((els_request.FromName.Length > 47))
                            {
                                els_request.FromName = els_request.FromName.Substring(0, 47);
                            }
                            els_request.ReturnAddress1 = orderrecord.ReturnAddress2.Trim();
                            if ((els_request.ReturnAddress1.Length > 47))
                            {
                                els_request.ReturnAddress1 = els_request.ReturnAddress1.Substring(0, 47);
                            }
                            els_request.ReturnAddress2 = orderrecord.ReturnAddress3.Trim();
                            if ((els_request.ReturnAddress2.Length > 47))
                            {
                                els_request.ReturnAddress2 = els_request.ReturnAddress2.Substring(0, 47);
                            }
                            els_request.FromCity = orderrecord.ReturnAddress4.Trim();
                            if ((els_request.FromCity.Length > 50))
                            {
                                els_request.FromCity = els_request.FromCity.Substring(0, 50);
                            }
                            els_request.FromState = orderrecord.ReturnAddress5.Trim();
                            if ((els_request.FromState.Length > 25))
                            {
                                els_request.FromState = els_request.FromState.Substring(0, 25);
                            }
                            // The trimmed postal code is cut to 5 characters before dashes and
                            // spaces are removed. So "12345-6789" gives "12345", and the cut
                            // happens before the separator matters.
                            string zipdotfour = ((orderrecord.ReturnAddress6.Trim().Length > 5) 
                                        ? orderrecord.ReturnAddress6.Trim().Substring(0, 5) : orderrecord.ReturnAddress6.Trim());
                            zipdotfour = zipdotfour.Replace("-", string.Empty).Replace("—", string.Empty).Replace(
                                            "–", string.Empty).Replace(" ", string.Empty);
                            els_request.FromPostalCode = zipdotfour;
                            if ((els_request.FromPostalCode.Length > 10))
                            {
                                els_request.FromPostalCode = els_request.FromPostalCode.Substring(0, 10);
                            }
                            // A ZIP+4 is taken only from an unseparated 9-character code.
                            // "123456789" gives "6789", while "12345-6789" (10 characters) gives
                            // no add-on.
                            string addonzipdotfour = ((orderrecord.ReturnAddress6.Trim().Length == 9) 
                                        ? orderrecord.ReturnAddress6.Trim().Substring(5) : string.Empty);
                            els_request.FromZIP4 = addonzipdotfour;
                            if ((els_request.FromZIP4.Length > 4))
                            {
                                els_request.FromZIP4 = els_request.FromZIP4.Substring(0, 4);
                            }
                        }
                        else
                        {
                            // The profile fallback chooses return-label or outbound fields by the
                            // reply flag. Each field is cut to its width: 47 for name, company and
                            // street lines, 50 for city, 25 for state, 10 for postal code and 4
                            // for ZIP+4.
                            els_request.FromName = ((orderrecord.ReplyPostage == true) 
                                        ? ActiveProfile.ElsReturnLabelFromName : ActiveProfile.ElsFromName);
                            if ((els_request.FromName.Length > 47))
                            {
                                els_request.FromName = els_request.FromName.Substring(0, 47);
                            }
                            els_request.FromCompany = ((orderrecord.ReplyPostage == true) 
                                        ? ActiveProfile.ElsReturnLabelFromCompany : ActiveProfile.ElsFromCompany);
                            if ((els_request.FromCompany.Length > 47))
                            {
                                els_request.FromCompany = els_request.FromCompany.Substring(0, 47);
                            }
                            els_request.ReturnAddress1 = ((orderrecord.ReplyPostage == true) 
                                        ? ActiveProfile.ElsReturnLabelReturnAddress1 : ActiveProfile.ElsReturnAddress1);
                            if ((els_request.ReturnAddress1.Length > 47))
                            {
                                els_request.ReturnAddress1 = els_request.ReturnAddress1.Substring(0, 47);
                            }
                            els_request.ReturnAddress2 = ((orderrecord.ReplyPostage == true) 
                                        ? ActiveProfile.ElsReturnLabelReturnAddress2 : ActiveProfile.ElsReturnAddress2);
                            if ((els_request.ReturnAddress2.Length > 47))
                            {
                                els_request.ReturnAddress2 = els_request.ReturnAddress2.Substring(0, 47);
                            }
                            els_request.ReturnAddress3 = ((orderrecord.ReplyPostage == true) 
                                        ? ActiveProfile.ElsReturnLabelReturnAddress3 : ActiveProfile.ElsReturnAddress3);
                            if ((els_request.ReturnAddress3.Length > 47))
                            {
                                els_request.ReturnAddress3 = els_request.ReturnAddress3.Substring(0, 47);
                            }
                            els_request.ReturnAddress4 = ((orderrecord.ReplyPostage == true) 
                                        ? ActiveProfile.ElsReturnLabelReturnAddress4 : ActiveProfile.ElsReturnAddress4);
                            if ((els_request.ReturnAddress4.Length > 47))
                            {
                                els_request.ReturnAddress4 = els_request.ReturnAddress4.Substring(0, 47);
                            }
                            els_request.FromCity = ((orderrecord.ReplyPostage == true) 
                                        ? ActiveProfile.ElsReturnLabelFromCity : ActiveProfile.ElsFromCity);
                            if ((els_request.FromCity.Length > 50))
                            {
                                els_request.FromCity = els_request.FromCity.Substring(0, 50);
                            }
                            els_request.FromState = ((orderrecord.ReplyPostage == true) 
                                        ? ActiveProfile.ElsReturnLabelFromState : ActiveProfile.ElsFromState);
                            if ((els_request.FromState.Length > 25))
                            {
                                els_request.FromState = els_request.FromState.Substring(0, 25);
                            }
                            els_request.FromPostalCode = ((orderrecord.ReplyPostage == true) 
                                        ? ActiveProfile.ElsReturnLabelFromPostalCode : ActiveProfile.ElsFromPostalCode);
                            if ((els_request.FromPostalCode.Length > 10))
                            {
                                els_request.FromPostalCode = els_request.FromPostalCode.Substring(0, 10);
                            }
                            els_request.FromZIP4 = ((orderrecord.ReplyPostage == true) 
                                        ? ActiveProfile.ElsReturnLabelFromZIP4 : ActiveProfile.ElsFromZIP4);
                            if ((els_request.FromZIP4.Length > 4))
                            {
                                els_request.FromZIP4 = els_request.FromZIP4.Substring(0, 4);
                            }
                        }
                        // A state longer than 2 characters is converted to its 2-letter code.
                        if ((els_request.FromState.Trim().Length > 2))
                        {
                            els_request.FromState = Utilities.ConvertStateTo2CharacterCode(els_request.FromState);
                        }
                        // In DAZzle mode, a COD label without its own return address takes the
                        // DAZzle return address when sender name or line 1 is empty.
                        if (((UsingDazzleMode() == true) 
                                    && ((els_request.Services.COD == "ON") 
                                    && (orderrecord.CodOptions.UseReturnAddress == false))))
                        {
                            if (((els_request.ReturnAddress1.Length == 0) 
                                        || (els_request.FromName.Length == 0)))
                            {
                                this.GetDAZzleReturnAddress(els_request);
                            }
                        }
                        // The sender phone always comes from the profile, even when the order's
                        // return address was used above, and it is cut to 10 characters.
                        els_request.FromPhone = ((orderrecord.ReplyPostage == true) 
                                    ? ActiveProfile.ElsReturnLabelFromPhone : ActiveProfile.ElsFromPhone);
                        if ((els_request.FromPhone.Length > 10))
                        {
                            els_request.FromPhone = els_request.FromPhone.Substring(0, 10);
                        }
                        if ((orderrecord.FromEmail.Length > 0))
                        {
                            els_request.FromEMail = orderrecord.FromEmail;
                        }
                        else
                        {
                            // The order's sender email wins, and otherwise the profile email for
                            // outbound or return is used. It is cut to 64 characters.
                            els_request.FromEMail = ((orderrecord.ReplyPostage == true) 
                                        ? ActiveProfile.ElsReturnLabelFromEMail : ActiveProfile.ElsFromEMail);
                        }
                        if ((els_request.FromEMail.Length > 64))
                        {
                            els_request.FromEMail = els_request.FromEMail.Substring(0, 64);
                        }
                        // The PO ZIP starts as the account's mailing ZIP. The reply and RET rules
                        // further down can replace it with a post-swap sender or recipient postal
                        // code.
                        els_request.POZipCode = postage_account.MailingZipCode;
                        // Only the 5-digit part of the mailing ZIP is sent.
                        if ((els_request.POZipCode.Length > 5))
                        {
                            els_request.POZipCode = els_request.POZipCode.Substring(0, 5);
                        }
                        {
                            // Recipient name, company and address lines are all cut to 47
                            // characters.
                            int low_name_width_factor = (47);
                            els_request.ToName = ((orderrecord.Name.Length > low_name_width_factor) 
                                        ? orderrecord.Name.Substring(0, low_name_width_factor) : orderrecord.Name);
                            els_request.ToCompany = ((orderrecord.Company.Length > low_name_width_factor) 
                                        ? orderrecord.Company.Substring(0, low_name_width_factor) : orderrecord.Company);
                            els_request.ToAddress1 = ((orderrecord.Address1.Length > low_name_width_factor) 
                                        ? orderrecord.Address1.Substring(0, low_name_width_factor) : orderrecord.Address1);
                            els_request.ToAddress2 = ((orderrecord.Address2.Length > low_name_width_factor) 
                                        ? orderrecord.Address2.Substring(0, low_name_width_factor) : orderrecord.Address2);
                            els_request.ToAddress3 = ((orderrecord.Address3.Length > low_name_width_factor) 
                                        ? orderrecord.Address3.Substring(0, low_name_width_factor) : orderrecord.Address3);
                            els_request.ToAddress4 = ((orderrecord.Address4.Length > low_name_width_factor) 
                                        ? orderrecord.Address4.Substring(0, low_name_width_factor) : orderrecord.Address4);
                            // international destination formatting
                            {
                                // The compaction runs for any non-empty country code other than
                                // US, whether or not the mail class is international.
                                if (((orderrecord.Country.CountryCode.Length > 0) && (orderrecord.Country.CountryCode != "US")))
                                {
                                    // International addresses are compacted to the non-empty
                                    // lines, in this order: name, company, address 1 to 4. The To
                                    // fields are blanked and then refilled from that list below.
                                    System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
                                    if (els_request.ToName.Length > 0)
                                    {
                                        list.Add(els_request.ToName);
                                    }
                                    if (els_request.ToCompany.Length > 0)
                                    {
                                        list.Add(els_request.ToCompany);
                                    }
                                    if (els_request.ToAddress1.Length > 0)
                                    {
                                        list.Add(els_request.ToAddress1);
                                    }
                                    if (els_request.ToAddress2.Length > 0)
                                    {
                                        list.Add(els_request.ToAddress2);
                                    }
                                    if (els_request.ToAddress3.Length > 0)
                                    {
                                        list.Add(els_request.ToAddress3);
                                    }
                                    if (els_request.ToAddress4.Length > 0)
                                    {
                                        list.Add(els_request.ToAddress4);
                                    }
                                    els_request.ToName = string.Empty;
                                    els_request.ToCompany = string.Empty;
                                    els_request.ToAddress1 = string.Empty;
                                    els_request.ToAddress3 = string.Empty;
                                    els_request.ToAddress4 = string.Empty;
                                    // More than four lines above the city cannot be sent, so the
                                    // label is refused with return code 1 before any charge.
                                    if (list.Count > 4)
                                    {
                                        System.Windows.Forms.MessageBox.Show("International addresses are limited to 4 lines above the City line.", AppTitle,
                                                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                                        return 1;
                                    }
                                    // With exactly four lines, each goes to its own field. With
                                    // one to three lines, company is left empty and the lines fill
                                    // name, address 1 and address 2. For example, {"A", "B"} gives
                                    // ToName = "A", ToAddress1 = "B".
                                    if (list.Count == 4)
                                    {
                                        els_request.ToName = list[0];
                                        els_request.ToCompany = list[1];
                                        els_request.ToAddress1 = list[2];
                                        els_request.ToAddress2 = list[3];
                                    }
                                    else if (list.Count > 0)
                                    {
                                        els_request.ToName = list[0];
                                        els_request.ToAddress1 = (list.Count >= 2) ? list[1] : string.Empty;
                                        els_request.ToAddress2 = (list.Count >= 3) ? list[2] : string.Empty;
                                    }
                                }
                                // The city is cut to 50 characters for every destination.
                                els_request.ToCity = ((orderrecord.City.Length > 50) 
                                            ? orderrecord.City.Substring(0, 50) : orderrecord.City);
                                // Canadian DHL GM addresses use the province code. Other
                                // international states are cut to 25 characters, and domestic ones
                                // to 2.
                                if ((orderrecord.Country.CountryCode == "CA") 
                                            && (this.IsDHLGMIntlMailclass(orderrecord.MailClass) == true))
                                {
                                    els_request.ToState = GetCanadaProvinceCode(orderrecord.State);
                                }
                                else if ((orderrecord.MailClass.International == true))
                                {
                                    els_request.ToState = ((orderrecord.State.Length > 25) 
                                                ? orderrecord.State.Substring(0, 25) : orderrecord.State);
                                }
                                else
                                {
                                    els_request.ToState = ((orderrecord.State.Length > 2) 
                                                ? orderrecord.State.Substring(0, 2) : orderrecord.State);
                                }
                                // adjust 5-digit zip field length for international destinations
                                int high_zipcode_width_factor = 5;
                                // Domestic postal codes keep 5 characters, and all others up to
                                // 15.
                                if ((orderrecord.Country.CountryCode != "US"))
                                {
                                    high_zipcode_width_factor = 15;
                                }
                                els_request.ToPostalCode = ((orderrecord.PostalCode.Length > high_zipcode_width_factor) 
                                            ? orderrecord.PostalCode.Substring(0, high_zipcode_width_factor) : orderrecord.PostalCode);
                                // ZIP+4, delivery point and carrier route are cut to 4, 2 and 5
                                // characters.
                                els_request.ToZIP4 = ((orderrecord.PostalCodePlus4.Length > 4) 
                                            ? orderrecord.PostalCodePlus4.Substring(0, 4) : orderrecord.PostalCodePlus4);
                                els_request.ToDeliveryPoint = ((orderrecord.DeliveryPoint.Length > 2) 
                                            ? orderrecord.DeliveryPoint.Substring(0, 2) : orderrecord.DeliveryPoint);
                                els_request.ToCarrierRoute = ((orderrecord.CarrierRoute.Length > 5) 
                                            ? orderrecord.CarrierRoute.Substring(0, 5) : orderrecord.CarrierRoute);
                                // The country name is cut to 50 characters, the country code
                                // passes through, and the recipient email is cut to 64.
                                els_request.ToCountry = ((orderrecord.Country.CountryName.Length > 50) 
                                            ? orderrecord.Country.CountryName.Substring(0, 50) : orderrecord.Country.CountryName);
                                els_request.ToCountryCode = orderrecord.Country.CountryCode;
                                els_request.ToEMail = ((orderrecord.Email.Length > 64) 
                                            ? orderrecord.Email.Substring(0, 64) : orderrecord.Email);
                                // A reply label with no recipient phone uses the sender phone, and
                                // this is written to the order.
                                if (((orderrecord.Phone.Length == 0) 
                                            && (orderrecord.ReplyPostage == true)))
                                {
                                    orderrecord.Phone = els_request.FromPhone;
                                }
                                // can't enforce 10-digit NANP on international calls
                                if ((orderrecord.MailClass.International == true))
                                {
                                    els_request.ToPhone = ((orderrecord.Phone.Length > 30) 
                                                ? orderrecord.Phone.Substring(0, 30) : orderrecord.Phone);
                                }
                                else
                                {
                                    els_request.ToPhone = ((orderrecord.Phone.Length > 10) 
                                                ? orderrecord.Phone.Substring(0, 10) : orderrecord.Phone);
                                }
                                // flip return to sender fields
                                {
                                    // The swap has to run after every From and To field is final.
                                    // For RET accounts and eMSR labels the order's address becomes
                                    // the sender, and the profile's address becomes the recipient.
                                    if ((((orderrecord.ReplyPostage == true) 
                                                    && (ReturnLabelAccount.AccountType == "RET")) 
                                                || (((orderrecord.ReplyPostage == false) 
                                                    && (OutboundAccount.AccountType == "RET")) 
                                                || (orderrecord.eMSRlabel == true))))
                                    {
                                        // A single StringBuilder serves as the swap buffer, and
                                        // setting Length to 0 clears it between fields. Name,
                                        // company, the four street lines, city, state, postal code
                                        // and ZIP+4 are each exchanged with their counterparts,
                                        // with ReturnAddress1 to 4 paired to ToAddress1 to 4.
                                        System.Text.StringBuilder temp = new System.Text.StringBuilder();
                                        temp.Insert(0, els_request.FromName);
                                        els_request.FromName = els_request.ToName;
                                        els_request.ToName = temp.ToString();
                                        temp.Length = 0;
                                        temp.Insert(0, els_request.FromCompany);
                                        els_request.FromCompany = els_request.ToCompany;
                                        els_request.ToCompany = temp.ToString();
                                        temp.Length = 0;
                                        temp.Insert(0, els_request.ReturnAddress1);
                                        els_request.ReturnAddress1 = els_request.ToAddress1;
                                        els_request.ToAddress1 = temp.ToString();
                                        temp.Length = 0;
                                        temp.Insert(0, els_request.ReturnAddress2);
                                        els_request.ReturnAddress2 = els_request.ToAddress2;
                                        els_request.ToAddress2 = temp.ToString();
                                        temp.Length = 0;
                                        temp.Insert(0, els_request.ReturnAddress3);
                                        els_request.ReturnAddress3 = els_request.ToAddress3;
                                        els_request.ToAddress3 = temp.ToString();
                                        temp.Length = 0;
                                        temp.Insert(0, els_request.ReturnAddress4);
                                        els_request.ReturnAddress4 = els_request.ToAddress4;
                                        els_request.ToAddress4 = temp.ToString();
                                        temp.Length = 0;
                                        temp.Insert(0, els_request.FromCity);
                                        els_request.FromCity = els_request.ToCity;
                                        els_request.ToCity = temp.ToString();
                                        temp.Length = 0;
                                        temp.Insert(0, els_request.FromState);
                                        els_request.FromState = els_request.ToState;
                                        els_request.ToState = temp.ToString();
                                        temp.Length = 0;
                                        temp.Insert(0, els_request.FromPostalCode);
                                        els_request.FromPostalCode = els_request.ToPostalCode;
                                        els_request.ToPostalCode = temp.ToString();
                                        temp.Length = 0;
                                        temp.Insert(0, els_request.FromZIP4);
                                        els_request.FromZIP4 = els_request.ToZIP4;
                                        els_request.ToZIP4 = temp.ToString();
                                        temp.Length = 0;
                                        // After the swap, ToPhone holds the customer's number. If
                                        // it does not clean down to exactly 10 digits, the sender
                                        // phone is reused for both sides. Otherwise the cleaned
                                        // customer number becomes FromPhone.
                                        string customerPhone = Utilities.CleanNumberString(els_request.ToPhone);
                                        // enforce 10-digit NANP on reverse of (To) country = US
                                        if ((customerPhone.Length != 10))
                                        {
                                            els_request.ToPhone = els_request.FromPhone;
                                        }
                                        else
                                        {
                                            temp.Insert(0, els_request.FromPhone);
                                            els_request.FromPhone = customerPhone;
                                            els_request.ToPhone = temp.ToString();
                                            temp.Length = 0;
                                        }
                                        // Emails are swapped on every path, whatever happened with
                                        // the phone.
                                        temp.Insert(0, els_request.FromEMail);
                                        els_request.FromEMail = els_request.ToEMail;
                                        els_request.ToEMail = temp.ToString();
                                        temp.Length = 0;

                                        // Get Attn and Address 1 in the right place when tweaking the country to US
                                        if (els_request.FromName.Length == 0 && els_request.FromCompany.Length == 0)
                                        {
                                            els_request.FromName = els_request.ReturnAddress1;
                                            els_request.ReturnAddress1 = els_request.ReturnAddress2;
                                            els_request.ReturnAddress2 = els_request.ReturnAddress3;
                                            els_request.ReturnAddress3 = els_request.ReturnAddress4;
                                            els_request.ReturnAddress4 = string.Empty;
                                            if (els_request.ReturnAddress1 == string.Empty)
                                            {
                                                els_request.ReturnAddress1 = els_request.FromName;
                                            }
                                        }
                                    }
                                }
                                // The hold-for-pickup facility fields come from the order's chosen
                                // post office. The email and SMS contacts are the order's own
                                // email and phone, not the possibly swapped request fields.
                                if ((orderrecord.HoldForPickup == true))
                                {
                                    els_request.Services.HoldForPickup = "ON";
                                    els_request.HfpFacilityID = orderrecord.PostOffice.FacilityID;
                                    els_request.HfpFacilityName = orderrecord.PostOffice.Name;
                                    els_request.HfpFacilityAddress1 = orderrecord.PostOffice.Address1;
                                    els_request.HfpFacilityCity = orderrecord.PostOffice.City;
                                    els_request.HfpFacilityState = orderrecord.PostOffice.State;
                                    els_request.HfpFacilityPostalCode = orderrecord.PostOffice.Zip5;
                                    els_request.HfpFacilityZIP4 = orderrecord.PostOffice.ZipPlus4;
                                    els_request.HfpEmailAddress = orderrecord.Email;
                                    els_request.HfpSMS = orderrecord.Phone;
                                    // When a hold-for-pickup label also carries COD, delivery
                                    // confirmation is switched off even if it was requested above.
                                    if (els_request.Services.COD == "ON")
                                    {
                                        els_request.Services.DeliveryConfirmation = "OFF";
                                    }
                                }
                                else
                                {
                                    els_request.Services.HoldForPickup = "OFF";
                                }
                                // additional changes to the label request for BoC
                                {
                                    // Open and Distribute runs after the service flags and HFPU
                                    // are set, and nulls them all. Only OpenAndDistribute stays
                                    // on, and label type and size are forced to Default/4x6.
                                    if ((orderrecord.OpenAndDistribute == true))
                                    {
                                        els_request.LabelType = "Default";
                                        els_request.LabelSize = "4x6";
                                        els_request.Services.AdultSignature = null;
                                        els_request.Services.AdultSignatureRestrictedDelivery = null;
                                        els_request.Services.CertifiedMail = null;
                                        els_request.Services.COD = null;
                                        els_request.Services.DeliveryConfirmation = null;
                                        els_request.Services.ElectronicReturnReceipt = null;
                                        els_request.Services.HoldForPickup = null;
                                        els_request.Services.InsuredMail = null;
                                        els_request.Services.MailClassOnly = null;
                                        els_request.Services.MerchandiseReturnService = null;
                                        els_request.Services.RegisteredMail = null;
                                        els_request.Services.RestrictedDelivery = null;
                                        els_request.Services.ReturnReceipt = null;
                                        els_request.Services.SignatureConfirmation = null;
                                        els_request.Services.SignatureService = null;
                                        els_request.Services.OpenAndDistribute = "ON";
                                        // can't combine Open & Distribute with any other services (besides Priority Express Mail)
                                        if (((orderrecord.OpenAndDistributeContainer.Container != TalleRel.Common.OpenAndDistributeContainer.None) 
                                                    && (orderrecord.OpenAndDistributeContainer.Container != TalleRel.Common.OpenAndDistributeContainer.MailingTube)))
                                        {
                                            // Any container other than none or a mailing tube
                                            // replaces the mail piece shape with the container's
                                            // service string. Otherwise the shape set earlier
                                            // stays.
                                            els_request.MailpieceShape = orderrecord.OpenAndDistributeContainer.ElsOpenAndDistributeContainerString;
                                        }
                                        if (orderrecord.MailClassEnclosed.MailClassEnclosed != TalleRel.Common.OpenAndDistributeMailClassEnclosed.None)
                                        {
                                            // PMOD combines the enclosed mail class and mail piece
                                            // into one service string.
                                            els_request.OpenAndDistributeMailClassEnclosed = Quatalix.Galaxy.PMOD.GetElsMailClassEnclosedString(
                                                        orderrecord.MailClassEnclosed.MailClassEnclosed, orderrecord.MailpieceEnclosed.MailpieceEnclosed);
                                        }
                                        // Pieces under 80 oz are marked for tray handling. 80.0 oz
                                        // and heavier are not.
                                        if ((els_request.WeightOz < 80))
                                        {
                                            els_request.OpenAndDistributeTray = "True";
                                        }
                                        else
                                        {
                                            els_request.OpenAndDistributeTray = "False";
                                        }
                                        // The facility type comes from the first word of the
                                        // recipient name, then the company, then address 1,
                                        // whichever has words. For example, "NDC Chicago Hub"
                                        // gives type "NDC" and name "Chicago Hub". The type is set
                                        // only when the first word has 3 characters, but the name
                                        // is built from the remaining words in any case.
                                        string[] terminals = els_request.ToName.Split(" ".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
                                        if ((terminals.Length == 0))
                                        {
                                            terminals = els_request.ToCompany.Split(" ".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
                                        }
                                        if ((terminals.Length == 0))
                                        {
                                            terminals = els_request.ToAddress1.Split(" ".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
                                        }
                                        if ((terminals.Length > 0) && terminals[0].ToString().Length == 3)
                                        {
                                            els_request.OpenAndDistributeFacilityType = terminals[0].ToString().ToUpper();
                                        }
                                        if ((terminals.Length > 1))
                                        {
                                            // The facility name starts unset, and in C#
                                            // concatenating null with a string gives that string,
                                            // so the first word begins cleanly. The trailing space
                                            // is trimmed after the loop and the result is cut to
                                            // 50 characters.
                                            for (int i = 1; (i < terminals.Length); i++)
                                            {
                                                els_request.OpenAndDistributeFacilityName = els_request.OpenAndDistributeFacilityName + terminals[i] + " ";
                                            }
                                            els_request.OpenAndDistributeFacilityName = els_request.OpenAndDistributeFacilityName.Trim();
                                            els_request.OpenAndDistributeFacilityName = ((els_request.OpenAndDistributeFacilityName.Length > 50) 
                                                            ? els_request.OpenAndDistributeFacilityName.Substring(0, 50) : els_request.OpenAndDistributeFacilityName);
                                        }
                                    }
                                    // changes to the label request for eMSR labels
                                    {
                                        // An eMSR label replaces the recipient with the permit
                                        // facility read from the PSR permit file. It also sends no
                                        // postage and turns the listed extra services off. This
                                        // runs after the address swap, so the To fields set here
                                        // are final.
                                        if ((orderrecord.eMSRlabel == true))
                                        {
                                            els_request.Services.MerchandiseReturnService = "ON";
                                            // The permit file sits under the app data directory.
                                            // Each CheckCustomSetting call passes a key name, an
                                            // empty default and this path.
                                            string mrsPermitFile = (AppDataDirectory + "\\PSR\\MRSPermit.xml");
                                            els_request.ImageRotation = "Rotate90";
                                            els_request.IncludePostage = "FALSE";
                                            els_request.MRSPermitNo = CheckCustomSetting("MRSPermitNo", string.Empty, mrsPermitFile);
                                            els_request.MRSPermitFirm = CheckCustomSetting("MRSPermitFirm", string.Empty, mrsPermitFile);
                                            els_request.MRSPermitStreet = CheckCustomSetting("MRSPermitStreet", string.Empty, mrsPermitFile);
                                            els_request.MRSPermitCityStateZIP = CheckCustomSetting("MRSPermitCityStateZIP", string.Empty, mrsPermitFile);
                                            els_request.ToName = string.Empty;
                                            els_request.ToCompany = CheckCustomSetting("MRSToFacilty", string.Empty, mrsPermitFile);
                                            els_request.ToAddress1 = CheckCustomSetting("MRSToAddress1", string.Empty, mrsPermitFile);
                                            els_request.ToAddress2 = string.Empty;
                                            els_request.ToAddress3 = string.Empty;
                                            els_request.ToAddress4 = string.Empty;
                                            els_request.ToCity = CheckCustomSetting("MRSToCity", string.Empty, mrsPermitFile);
                                            els_request.ToState = CheckCustomSetting("MRSToState", string.Empty, mrsPermitFile);
                                            els_request.ToPostalCode = CheckCustomSetting("MRSToZipCode", string.Empty, mrsPermitFile);
                                            els_request.ToZIP4 = CheckCustomSetting("MRSToZip4", string.Empty, mrsPermitFile);
                                            // The order's reference id is sent as the RMA number,
                                            // even when it is empty.
                                            els_request.MRSRMANumber = orderrecord.ReferenceId;
                                            els_request.Services.CertifiedMail = "OFF";
                                            els_request.Services.COD = "OFF";
                                            els_request.Services.ElectronicReturnReceipt = "OFF";
                                            els_request.Services.HoldForPickup = "OFF";
                                            els_request.Services.RegisteredMail = "OFF";
                                            els_request.Services.RestrictedDelivery = "OFF";
                                            els_request.Services.ReturnReceipt = "OFF";
                                            els_request.Services.SignatureConfirmation = "OFF";
                                        }
                                        else
                                        {
                                            // Labels that are not eMSR send the merchandise return
                                            // service as OFF.
                                            els_request.Services.MerchandiseReturnService = "OFF";
                                        }
                                        // For reply postage, the PO ZIP follows the account type.
                                        // With a scan-based return it is left as the mailing ZIP.
                                        // With a RET account it is the sender's (post-swap) ZIP.
                                        // Otherwise ReplyPostage is TRUE and the recipient's ZIP
                                        // is used.
                                        if ((orderrecord.ReplyPostage == true))
                                        {
                                            if ((ActiveProfile.UseScanBasedReturnService == true) 
                                                        && (postage_account.ScanBasedReturnLabels == true))
                                            {
                                                els_request.ReplyPostage = "FALSE";
                                            }
                                            else if ((ReturnLabelAccount.AccountType == "RET"))
                                            {
                                                els_request.ReplyPostage = "FALSE";
                                                els_request.POZipCode = els_request.FromPostalCode;
                                            }
                                            else
                                            {
                                                els_request.ReplyPostage = "TRUE";
                                                els_request.POZipCode = els_request.ToPostalCode;
                                            }
                                        }
                                        else if ((OutboundAccount.AccountType == "RET"))
                                        {
                                            // Outbound RET labels also use the post-swap sender
                                            // postal code, which after the swap is the order's
                                            // recipient code.
                                            els_request.POZipCode = els_request.FromPostalCode;
                                        }
                                        {
                                            {
                                                // The dimensions replace the order description only
                                                // after the request has been built. The label
                                                // request keeps its own description, and only the
                                                // logged and posted-back order carries, for example,
                                                // "12.00 x 8.00 x 4.00".
                                                string[] pause_for_label = (DimensionsInDescription) 
                                                            ? new string[] {orderrecord.PackageLength.ToString("f2"), " x ", orderrecord.PackageWidth.ToString("f2"), " x ", orderrecord.PackageHeight.ToString("f2")} : null;
                                                if (DimensionsInDescription) orderrecord.Description = string.Concat(pause_for_label);
                                                // pd1 is created before the service call because its
                                                // printer's default resolution decides
                                                // ImageResolution below. The same document later
                                                // prints the label and the commercial invoice.
                                                System.Drawing.Printing.PrintDocument pd1 = new System.Drawing.Printing.PrintDocument();
                                                if (print_sheet_printer == true)
                                                {
                                                    pd1.PrinterSettings.PrinterName = ActiveProfile.ElsSheetPrinterName;
                                                }
                                                else
                                                {
                                                    pd1.PrinterSettings.PrinterName = ActiveProfile.ElsPrinterName;
                                                }
                                                // StandardPrintController prints without showing the
                                                // print progress dialog.
                                                pd1.PrintController = new System.Drawing.Printing.StandardPrintController();
                                                // 203 dpi is requested only for EPL2/ZPLII output
                                                // going to the label printer when that printer
                                                // reports 203 dpi. Sheet-printer output and all
                                                // image formats get 300.
                                                if (((print_sheet_printer == true) 
                                                            || ((els_request.ImageFormat != "EPL2") 
                                                            && ((els_request.ImageFormat != "ZPLII") 
                                                            && (pd1.DefaultPageSettings.PrinterResolution.X != 203)))))
                                                {
                                                    els_request.ImageResolution = "300";
                                                }
                                                else
                                                {
                                                    els_request.ImageResolution = "203";
                                                }
                                                // clean up customs forms printing on 4x8 stock
                                                if (((els_request.LabelSize != null) 
                                                            && (((els_request.LabelSize.Equals("4x8") == true) 
                                                            && (els_request.LabelSubtype == "Integrated")))))
                                                {
                                                    // The current rotation and a 180-degree turn are
                                                    // combined through ElsImageRotationClass.Add, and
                                                    // the merged string replaces the request rotation.
                                                    Quatalix.Galaxy.ElsImageRotationClass merge_rotate = new Quatalix.Galaxy.ElsImageRotationClass(els_request.ImageRotation);
                                                    Quatalix.Galaxy.ElsImageRotationClass orig_180_rotate = new Quatalix.Galaxy.ElsImageRotationClass("Rotate180");
                                                    merge_rotate.Add(orig_180_rotate.ImageRotation);
                                                    els_request.ImageRotation = merge_rotate.ElsLabelRotationString;
                                                }
                                                // user-specified print orientation
                                                if (((print_sheet_printer == false) 
                                                            && ((ActiveProfile.ElsImageRotation.Length > 0) 
                                                            && (ActiveProfile.ElsImageRotation != new Quatalix.Galaxy.ElsImageRotationClass(TalleRel.Common.ElsImageRotation.None).ToString()))))
                                                {
                                                    // The profile rotation is merged the same way, after
                                                    // the 4x8 step, so both turns add up. It applies
                                                    // only to output for the label printer.
                                                    Quatalix.Galaxy.ElsImageRotationClass merge_rotate = new Quatalix.Galaxy.ElsImageRotationClass(els_request.ImageRotation);
                                                    Quatalix.Galaxy.ElsImageRotationClass orig_180_rotate = new Quatalix.Galaxy.ElsImageRotationClass(ActiveProfile.ElsImageRotation);
                                                    merge_rotate.Add(orig_180_rotate.ImageRotation);
                                                    els_request.ImageRotation = merge_rotate.ElsLabelRotationString;
                                                }
                                                // The proxy's MailClass is set from the request's
                                                // mail class before the call.
                                                quatalix_els.MailClass = els_request.MailClass;
                                                
                                                try
                                                {
                                                    // cache the label request
                                                    string xml = XmlHelper.GetXmlFromObject(els_request);
                                                    // The request and response are cached under fixed
                                                    // file names, so each call overwrites the last. A
                                                    // failed delete is ignored, and the StreamWriter
                                                    // then overwrites the file.
                                                    if (System.IO.File.Exists(AppDataDirectory + "\\ELS Label Request.xml"))
                                                    {
                                                        try
                                                        {
                                                            System.IO.File.Delete(AppDataDirectory + "\\ELS Label Request.xml");
                                                        }
                                                        catch
                                                        {
                                                        }
                                                    }
                                                    using (System.IO.StreamWriter request_writer = new System.IO.StreamWriter(AppDataDirectory + "\\ELS Label Request.xml"))
                                                    {
                                                        request_writer.Write(xml);
                                                    }
                                                    // submit the request
                                                    els_response = quatalix_els.GetPostageLabel(els_request);
                                                    // The counter is bumped as soon as the service
                                                    // answers, before the status is checked, so failed
                                                    // requests are counted too.
                                                    RecordLabelStats(logtime, 1); // Automation Counter
                                                    // cache the label response
                                                    xml = XmlHelper.GetXmlFromObject(els_response);
                                                    if (System.IO.File.Exists(AppDataDirectory + "\\ELS Label Response.xml"))
                                                    {
                                                        try
                                                        {
                                                            System.IO.File.Delete(AppDataDirectory + "\\ELS Label Response.xml");
                                                        }
                                                        catch
                                                        {
                                                        }
                                                    }
                                                    using (System.IO.StreamWriter response_writer = new System.IO.StreamWriter(AppDataDirectory + "\\ELS Label Response.xml"))
                                                    {
                                                        response_writer.Write(xml);
                                                    }
                                                }
                                                catch ( System.Exception ue)
                                                {
                                                    // Any exception from building the XML, writing the
                                                    // cache or calling the service lands here. The
                                                    // return code 1 means nothing was charged.
                                                    System.Windows.Forms.MessageBox.Show((("The label could not be printed and your account was not charged for the postage."
                                                                        + (System.Environment.NewLine + System.Environment.NewLine)) 
                                                                        + ("Details:" 
                                                                        + (System.Environment.NewLine + ue.Message))), AppTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                                    return 1;
                                                }
                                                // Any non-zero status, or no response at all, leads
                                                // into the branches below. Each branch either calls
                                                // this method again or returns 1 or 2.
                                                if (((els_response == null) 
                                                            || (els_response.Status != 0)))
                                                {
                                                    // For this status the account is re-checked. The
                                                    // method retries itself only if a token is now
                                                    // present, which means a repeated status will
                                                    // recurse again each time a token comes back.
                                                    if ((els_response.Status == 12687))
                                                    {
                                                        accountStatusResponse = CheckAccountStatus(postage_account);
                                                        if (postage_account.Token.Length > 0) // valid verified token retrieved
                                                        {
                                                            return this.PrintElsLabel(orderrecord, postage_account);
                                                        }
                                                        else
                                                        {
                                                            return 2;
                                                        }
                                                    }
                                                    else if ((els_response.Status == 63022) || (els_response.Status == 63033))
                                                    {
                                                        // For these two statuses the service's own error
                                                        // text is shown and 2 is returned.
                                                        System.Windows.Forms.MessageBox.Show(els_response.ErrorMessage, AppTitle,
                                                                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                                        return 2;
                                                    }
                                                    else if ((els_response.Status == 5506 && AppMode != "CNSBP" && AppMode != "CNSBPCAT"))
                                                    {
                                                        // Outside the CNSBP modes, two statuses show fixed
                                                        // messages about account limits and return 2. In
                                                        // those modes they fall through to the generic
                                                        // message below.
                                                        System.Windows.Forms.MessageBox.Show("As a security protection measure, you are restricted from creating " 
                                                                                + "certain high-value shipping labels. Please call Quatalix Support at (800) 555-0199 x130 to chat with one "
                                                                                + "of our agents. After we ask a few security questions, we can enable your account for these types of labels.",
                                                                                AppTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                                        return 2;
                                                    }
                                                    else if ((els_response.Status == 5507 && AppMode != "CNSBP" && AppMode != "CNSBPCAT"))
                                                    {
                                                        System.Windows.Forms.MessageBox.Show("As a security protection measure, you are limited to the amount of postage that you can print in a "
                                                                                + "24-hour period. Please call Quatalix Support at (800) 555-0199 x130 to chat with one "
                                                                                + "of our agents. After we ask a few security questions, we can remove the limits on your account.",
                                                                                AppTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                                        return 2;
                                                    }
                                                    else if (((els_response.Status == 11301) 
                                                                && ((orderrecord.ApoFpo == true) 
                                                                && (orderrecord.Tracking.ServiceOption == TalleRel.Common.ServiceOption.Delivery))))
                                                    {
                                                        // The cursor is reset to the default before the
                                                        // prompt is shown.
                                                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                                                        bool go_ahead_print = true;
                                                        // Once the user has saved this reminder, the prompt
                                                        // is skipped and printing goes ahead.
                                                        if ((this.CheckReminder("APOFPO USPS Tracking") == false))
                                                        {
                                                            YesNoRemindMsgBox msgBox = new YesNoRemindMsgBox(this.Icon, ("A scan confirming final delivery is not available at " 
                                                                                + ("this APO/FPO/DPO site due to technical limitations." 
                                                                                + (System.Environment.NewLine 
                                                                                + ("However other in-process tracking events will be reported while the package is in the United States." 
                                                                                + (System.Environment.NewLine + (System.Environment.NewLine + "Would you like to continue printing the label?")))))), AppTitle, "APOFPO USPS Tracking");
                                                            msgBox.Owner = this;
                                                            if ((msgBox.ShowDialog() != System.Windows.Forms.DialogResult.Yes))
                                                            {
                                                                go_ahead_print = false;
                                                            }
                                                        }
                                                        // The retry drops tracking from the order and
                                                        // rebuilds the whole request. If the user declines,
                                                        // control falls through to the checks below and
                                                        // returns 1.
                                                        if ((go_ahead_print == true))
                                                        {
                                                            orderrecord.Tracking = new TalleRel.Common.ServiceOptionClass(TalleRel.Common.ServiceOption.None);
                                                            return this.PrintElsLabel(orderrecord, postage_account);
                                                        }
                                                    }
                                                    else if ((els_response.ErrorMessage != null))
                                                    {
                                                        // The generic failure message appears only when no
                                                        // branch above matched and the service returned
                                                        // error text.
                                                        System.Windows.Forms.MessageBox.Show(((("The label for Order Number " 
                                                                                + (orderrecord.ReferenceId.ToString() + " could not be printed and your account was not charged for the postage.")) 
                                                                                + (System.Environment.NewLine + System.Environment.NewLine)) 
                                                                                + ("Details:" 
                                                                                + (System.Environment.NewLine + els_response.ErrorMessage))), AppTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                                    }
                                                    
                                                    // The funds prompt appears after any error message
                                                    // above and can refresh the balance in the
                                                    // background. The label itself is still not printed,
                                                    // and the method returns 1.
                                                    if ((els_response.Status == 12503 && AppMode != "Jalvavia" && HideBuyPostageFeature == false) )
                                                    {
                                                        // insufficient funds, prompt user to purchase more postage
                                                        Quatalix.Galaxy.BuyPostage bank_funds = new Quatalix.Galaxy.BuyPostage(0, this.PostagePurchaseLimit,
                                                                        OutboundAccount, ReturnLabelAccount);
                                                        bank_funds.Icon = this.Icon;
                                                        bank_funds.Owner = this;
                                                        if (((System.Windows.Forms.DialogResult.OK == bank_funds.ShowDialog()) 
                                                        && (this.AccountInfoWorker.IsBusy == false)))
                                                        {
                                                            // The account refresh starts only when the purchase
                                                            // dialog returns OK and the worker is idle, so a
                                                            // refresh already running is not started again.
                                                            this.AccountInfoWorker.RunWorkerAsync();
                                                        }
                                                    }
                                                    if ((els_response.Status == 60521))
                                                    {
                                                        // The placeholders in the terms URL are filled with
                                                        // the account number and web password before the
                                                        // page opens.
                                                        this.OpenWebPage(Quatalix.Galaxy.Form1.ServiceUrls.WebSiteTermsAndConditionsUrl.Replace(
                                                                        "$AccountNumber", postage_account.AccountNumber).Replace("$Password", postage_account.WebPassword));
                                                    }
                                                    // Every failed status that neither retried nor
                                                    // returned 2 ends here with 1.
                                                    return 1;
                                                }
                                                else
                                                {
                                                    if ((this.PsrCustomFeatures == true))
                                                    {
                                                        // The tracking number is shown and put on the
                                                        // clipboard only when the PSR features are on.
                                                        this.PsrStatusLbl.Text = "Last Tracking Number: " + els_response.TrackingNumber;
                                                        System.Windows.Forms.Clipboard.SetText(els_response.TrackingNumber);
                                                    }
                                                    // write XML file for post-back and logging
                                                    string xmlFile = XmlFolder + "\\" + this.DateTimeStampFileName() + ".xml";
                                                    // Each item in a multi-item order gets its own
                                                    // post-back file named from a time stamp. The 100 ms
                                                    // wait keeps the names apart. The list and grid are
                                                    // cleared afterwards, and the tracking number is not
                                                    // copied back to the order on this path.
                                                    if ((this.MultiItemProcessing == true))
                                                    {
                                                        // create separate XML files for each item in a multi item list due to template merge special customization.
                                                        foreach (OrderRecord orderrecord1 in multiItemOrderProcessingForm.OrderRecords)
                                                        {
                                                            Wait(100);
                                                            xmlFile = XmlFolder + "\\" + DateTimeStampFileName() + ".xml";
                                                            ElsWritePostBackRecord(orderrecord1, els_response, els_request.AccountID, xmlFile);
                                                        }
                                                        multiItemOrderProcessingForm.OrderRecords.Clear();
                                                        multiItemOrderProcessingForm.dataGridView1.Rows.Clear();
                                                        multiItemOrderProcessingForm.VA_Hospital_IEN= string.Empty;
                                                    }
                                                    else
                                                    {
                                                        // In the single-order path the post-back file is
                                                        // written first, and the tracking number is stored
                                                        // on the order afterwards.
                                                        ElsWritePostBackRecord(orderrecord, els_response, els_request.AccountID, xmlFile);
                                                        orderrecord.TrackingNumber = els_response.TrackingNumber;
                                                    }
                                                    // Only live labels are written to the postage log.
                                                    // Test labels skip it, along with the balance update
                                                    // below.
                                                    if (els_request.Test == "NO")
                                                    {
                                                        if (AppMode == "CNSBP" || AppMode == "CNSBPCAT")
                                                        {
                                                            // In CNSBP modes a live label marks that a manifest
                                                            // is now needed.
                                                            PrintedLabelNeedManifest = true;
                                                        }

                                                        // A failure to log is reported but does not stop
                                                        // printing, because postage has already been bought
                                                        // at this point.
                                                        try
                                                        {
                                                            // The log row records the request, the response, the
                                                            // post-back file and whether the sheet printer was
                                                            // chosen.
                                                            PostageLog.AddNewPostagePrintRow(orderrecord, els_request, els_response, postage_account, xmlFile,
                                                                            print_sheet_printer);
                                                        }
                                                        catch (System.Exception xe)
                                                        {
                                                            this.Cursor = System.Windows.Forms.Cursors.Default;
                                                            SYLATRO.Utilities.DetailMessageBox detailmsgbox = new SYLATRO.Utilities.DetailMessageBox(("An error occurred while saving the record to the postage log."), xe.Message, AppTitle);
                                                            detailmsgbox.Owner = this;
                                                            detailmsgbox.ShowDialog();
                                                        }
                                                    }
                                                    // update the batch print source database for the RawOrder
                                                    if ((orderrecord.StoreId.Length > 0) 
                                                                && (DisableWebStorePostBack == false))
                                                    {
                                                        // The shipment data is built from the order after
                                                        // its tracking number was stored, except in the
                                                        // multi-item path, which does not store it.
                                                        TalleRel.Plugins.Interfaces.PluginShipmentData shipment_data = new TalleRel.Plugins.Interfaces.PluginShipmentData();
                                                        shipment_data = this.GetPluginShipmentDataFromOrderRecord(orderrecord);
                                                        if ((ActiveProfile.BatchPrintDataSourceType.Length > 0) 
                                                                    && ((ActiveProfile.BatchPrintDataSourceType != Helper.GetEnumDescription(TalleRel.Common.ShippingDataInterfaceType.None)) 
                                                                    && (BatchPrintShipmentDataPlugin != null)))
                                                        {
                                                            // Reply labels are never posted back through either
                                                            // plugin.
                                                            if ((orderrecord.ReplyPostage == false))
                                                            {
                                                                // A plugin failure is reported and the code carries
                                                                // on. shipment_data keeps the values built before
                                                                // the call, and those are what reach the postage
                                                                // log.
                                                                try
                                                                {
                                                                    shipment_data = BatchPrintShipmentDataPlugin.SetShipmentData(shipment_data);
                                                                }
                                                                catch (System.Exception ioe)
                                                                {
                                                                    this.Cursor = System.Windows.Forms.Cursors.Default;
                                                                    SYLATRO.Utilities.DetailMessageBox detailmsgbox = new SYLATRO.Utilities.DetailMessageBox("An error occurred while updating the web store. The label for your order has been printed, but the order status and tracking number" 
                                                                                        + (System.Environment.NewLine + "could not be automatically posted. You will need to manually update this order in your Web Store."), (ioe.InnerException != null && ioe.InnerException.Message.Length > 0) ? ioe.InnerException.Message : ioe.Message, AppTitle);
                                                                    detailmsgbox.Owner = this;
                                                                    detailmsgbox.ShowDialog();
                                                                }
                                                                // update the post-back status of the postage log
                                                                try
                                                                {
                                                                    PostageLog.UpdateWebStorePostBackStatus(shipment_data.ReferenceId, shipment_data.TrackingNumber, shipment_data.Status, shipment_data.ErrorMessage);
                                                                }
                                                                catch (System.Exception py)
                                                                {
                                                                    this.Cursor = System.Windows.Forms.Cursors.Default;
                                                                    SYLATRO.Utilities.DetailMessageBox detailmsgbox = new SYLATRO.Utilities.DetailMessageBox(("The postage log could not be updated with the web store post-back status."), py.ToString(), AppTitle);
                                                                    detailmsgbox.Owner = this;
                                                                    detailmsgbox.ShowDialog();
                                                                }
                                                                foreach (System.Windows.Forms.DataGridViewRow dgrow in PostageLogDataGridView.Rows)
                                                                {
                                                                    // The visible grid row is matched on the shipping
                                                                    // transaction type, a positive store id and the same
                                                                    // tracking number. A status of 2 marks a failed
                                                                    // update, with its message cut to 150 characters.
                                                                    if (dgrow.Cells["STORE_ID"].Value.ToString().Length > 0 
                                                                                && (((int)(dgrow.Cells["STORE_ID"].Value) > 0) 
                                                                                && ((int)(dgrow.Cells["TRANSACTION_TYPE"].Value) == (int)TalleRel.Common.PostageTransactionType.PostagePrint 
                                                                                && (dgrow.Cells["TRACKING_ID"].Value.ToString().Length > 0 && dgrow.Cells["TRACKING_ID"].Value.ToString() == shipment_data.TrackingNumber))))
                                                                    {
                                                                        dgrow.Cells["WEBSTORE_POSTBACK_STATUS"].Value = shipment_data.Status;
                                                                        if ((shipment_data.Status == 2))
                                                                        {
                                                                            dgrow.Cells["StatusText"].Value = "Web store update failed";
                                                                            dgrow.Cells["ERROR_MESSAGE"].Value = ((shipment_data.ErrorMessage.Length > 150) ? shipment_data.ErrorMessage.Substring(0, 150) : shipment_data.ErrorMessage);
                                                                        }
                                                                        break;
                                                                    }
                                                                }
                                                                // The detail pane is refreshed for whichever grid
                                                                // row is current, which need not be the row just
                                                                // updated.
                                                                if ((PostageLogDataGridView.CurrentRow != null))
                                                                {
                                                                    this.ShowPostageLogItemDetail(PostageLogDataGridView.CurrentRow.Index);
                                                                }
                                                                // update all of the records associated with the Amazon MarketPlaceId for this shipment
                                                                foreach (string sibling in orderrecord.ShipTogetherIdList)
                                                                {
                                                                    shipment_data = new TalleRel.Plugins.Interfaces.PluginShipmentData();
                                                                    shipment_data = this.GetPluginShipmentDataFromOrderRecord(orderrecord);
                                                                    shipment_data.ReferenceId = sibling;
                                                                    try
                                                                    {
                                                                        BatchPrintShipmentDataPlugin.SetShipmentData(shipment_data);
                                                                    }
                                                                    catch (System.Exception ioe)
                                                                    {
                                                                        this.Cursor = System.Windows.Forms.Cursors.Default;
                                                                        SYLATRO.Utilities.DetailMessageBox detailmsgbox = new SYLATRO.Utilities.DetailMessageBox("An error occurred while updating the web store. The label for your order has been printed, but the order status and tracking number" 
                                                                                    + (System.Environment.NewLine + "could not be automatically posted. You will need to manually update this order in your Web Store."), (ioe.InnerException != null && ioe.InnerException.Message.Length > 0) ? ioe.InnerException.Message : ioe.Message, AppTitle);
                                                                        detailmsgbox.Owner = this;
                                                                        detailmsgbox.ShowDialog();
                                                                        break;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        // OrderLookup update only to start with
                                                        else if ((ActiveProfile.OrderLookupDataSourceType.Length > 0 
                                                                    && ((ActiveProfile.OrderLookupDataSourceType != Helper.GetEnumDescription(TalleRel.Common.ShippingDataInterfaceType.None)) 
                                                                    && ((OrderLookupShipmentDataPlugin != null) 
                                                                    && (orderrecord.ReplyPostage == false)))))
                                                        {
                                                            try
                                                            {
                                                                // This path posts the shipment data built from the
                                                                // order and does not keep a returned result.
                                                                OrderLookupShipmentDataPlugin.SetShipmentData(shipment_data);
                                                            }
                                                            catch (System.Exception oe)
                                                            {
                                                                this.Cursor = System.Windows.Forms.Cursors.Default;
                                                                SYLATRO.Utilities.DetailMessageBox detailmsgbox = new SYLATRO.Utilities.DetailMessageBox("An error occurred while updating the web store. The label for your order has been printed, but the order status and tracking number" 
                                                                                    + (System.Environment.NewLine + "could not be automatically posted. You will need to manually update this order in your Web Store."), (oe.InnerException != null && oe.InnerException.Message.Length > 0) ? oe.InnerException.Message : oe.Message, AppTitle);
                                                                detailmsgbox.Owner = this;
                                                                detailmsgbox.ShowDialog();
                                                            }
                                                        }
                                                    }
                                                    // A fixed balance of zero or more overrides the
                                                    // balance reported by the service. Jalvavia mode
                                                    // always reports zero balance and zero postage.
                                                    if (FixedPostageBalance >= 0)
                                                    {
                                                        els_response.PostageBalance = FixedPostageBalance;
                                                    }
                                                    else if (AppMode == "Jalvavia")
                                                    {
                                                        els_response.PostageBalance = 0;
                                                    }
                                                    if (AppMode == "Jalvavia")
                                                    {
                                                        els_response.FinalPostage = 0;
                                                    }
                                                    if ((els_request.Test == "NO"))
                                                    {
                                                        // The new balance goes to whichever loaded account
                                                        // matches the request's account id, compared against
                                                        // the trimmed account number.
                                                        if ((els_request.AccountID == OutboundAccount.AccountNumber.Trim())) 
                                                        {                                                            
                                                            // An account id matching neither loaded account
                                                            // leaves both balances unchanged, but the balance
                                                            // text is still refreshed.
                                                            OutboundAccount.PostageBalance = els_response.PostageBalance;
                                                        }
                                                        else if ((els_request.AccountID == ReturnLabelAccount.AccountNumber.Trim())) 
                                                        {
                                                            ReturnLabelAccount.PostageBalance = els_response.PostageBalance;
                                                        }
                                                        this.UpdateBalanceText();
                                                    }
                                                    // A new ElsLabelData replaces the previous label, so
                                                    // the print steps below work only with this
                                                    // response.
                                                    this.elsLabelData = new ElsLabelData();
                                                    this.elsLabelData.ImageFormat = els_request.ImageFormat;
                                                    if ((els_response.Status == 0))
                                                    {
                                                        this.elsLabelData.Base64LabelImage = els_response.Base64LabelImage;
                                                        this.elsLabelData.Label = els_response.Label;
                                                        this.elsLabelData.CustomsForm = els_response.CustomsForm;
                                                        if ((this.elsLabelData.ImageFormat == "EPL2") 
                                                                    || (this.elsLabelData.ImageFormat == "ZPLII"))
                                                        {
                                                            // Thermal output comes either as a single base64
                                                            // image or as the first image of the Label element.
                                                            // The bytes go to the printer raw.
                                                            if ((this.elsLabelData.Base64LabelImage != null))
                                                            {
                                                                this.elsLabelData.ZebraStreamBytes = System.Convert.FromBase64String(this.elsLabelData.Base64LabelImage);
                                                            }
                                                            else if (this.elsLabelData.Label != null)
                                                            {
                                                                if (!(this.elsLabelData.Label.Image.Length == 0))
                                                                {
                                                                    this.elsLabelData.ZebraStreamBytes = System.Convert.FromBase64String(
                                                                                    this.elsLabelData.Label.Image[0].Value);
                                                                }
                                                            }

                                                            // The text copy maps each byte to one char, so the
                                                            // printer commands are kept byte for byte.
                                                            foreach (byte onebyte in this.elsLabelData.ZebraStreamBytes)
                                                            {
                                                                this.elsLabelData.ZebraStreamText = (this.elsLabelData.ZebraStreamText + System.Convert.ToChar(onebyte));
                                                            }

                                                        }
                                                        else
                                                        {
                                                            this.elsLabelData.ZebraStreamBytes = null;
                                                            this.elsLabelData.ZebraStreamText = null;
                                                        }
                                                        if (((this.elsLabelData.ImageFormat == "EPL2") 
                                                                    || (this.elsLabelData.ImageFormat == "ZPLII")))
                                                        {
                                                            // Thermal bytes always go to the profile's label
                                                            // printer, even when print_sheet_printer was set
                                                            // above.
                                                            PrinterHelper.SendBytesToPrinter(ActiveProfile.ElsPrinterName, this.elsLabelData.ZebraStreamBytes);
                                                        }
                                                        else
                                                        {
                                                            if (((this.PsrCustomFeatures == true) 
                                                                        && ((orderrecord.eMSRlabel == true) 
                                                                        && (this.PsrEmailCBox.Checked == true))))
                                                            {
                                                                // An emailed eMSR label returns here. It skips
                                                                // printing, container alerts, the return receipt and
                                                                // the commercial invoice. A failed email returns 2.
                                                                if ((this.PsrEmailLabel(els_request, els_response) == false))
                                                                {
                                                                    return 2;
                                                                }
                                                                else
                                                                {
                                                                    return 0;
                                                                }
                                                            }
                                                            // The document name shown in the print queue
                                                            // includes the order reference.
                                                            pd1.DocumentName = AppTitle + " - order number " + orderrecord.ReferenceId;
                                                            pd1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this._OnPrintElsLabel);
                                                            // Print runs with the StandardPrintController set
                                                            // earlier and raises PrintPage once for each page
                                                            // until the handler reports no more pages.
                                                            pd1.Print();
                                                        }
                                                        // Container presort labels raise the container alert
                                                        // every time. The first-print dialog appears until
                                                        // the user turns it off.
                                                        if ((postage_account.IsContainerPresort(orderrecord.MailClass.MailService) == true))
                                                        {
                                                            this.SetContainerLabelAlert();
                                                            if ((this.CheckReminder("GAP First Print") == false))
                                                            {
                                                                Quatalix.Galaxy.GAPpostprintDialog dlg = new Quatalix.Galaxy.GAPpostprintDialog();
                                                                dlg.Owner = this;
                                                                dlg.ShowDialog();
                                                                if ((dlg.DoNotShowAgain == true))
                                                                {
                                                                    this.SaveReminder("GAP First Print", true);
                                                                }
                                                            }
                                                        }
                                                        // The return receipt (3811) is printed only for
                                                        // hold-for-pickup labels when both a PACT number and
                                                        // a printer are configured. Its text uses the final,
                                                        // post-swap recipient fields.
                                                        if (((orderrecord.HoldForPickup == true) 
                                                                    && ((ExpressMailHfpuPactNumber.Length > 0) 
                                                                    && (ExpressMailHfpuPrinter.Length > 0))))
                                                        {
                                                            ExpressMailHfpuReturnReceiptText1 = string.Empty;
                                                            if ((els_request.ToName.Trim().Length > 0))
                                                            {
                                                                ExpressMailHfpuReturnReceiptText1 = (ExpressMailHfpuReturnReceiptText1 + (els_request.ToName + System.Environment.NewLine));
                                                            }
                                                            if ((els_request.ToCompany.Trim().Length > 0))
                                                            {
                                                                ExpressMailHfpuReturnReceiptText1 = (ExpressMailHfpuReturnReceiptText1 + (els_request.ToCompany + System.Environment.NewLine));
                                                            }
                                                            if ((els_request.ToAddress1.Trim().Length > 0))
                                                            {
                                                                ExpressMailHfpuReturnReceiptText1 = (ExpressMailHfpuReturnReceiptText1 + (els_request.ToAddress1 + System.Environment.NewLine));
                                                            }
                                                            if ((els_request.ToAddress2.Trim().Length > 0))
                                                            {
                                                                ExpressMailHfpuReturnReceiptText1 = (ExpressMailHfpuReturnReceiptText1 + (els_request.ToAddress2 + System.Environment.NewLine));
                                                            }
                                                            if ((els_request.ToAddress3.Trim().Length > 0))
                                                            {
                                                                ExpressMailHfpuReturnReceiptText1 = (ExpressMailHfpuReturnReceiptText1 + (els_request.ToAddress3 + System.Environment.NewLine));
                                                            }
                                                            if ((els_request.ToAddress4.Trim().Length > 0))
                                                            {
                                                                ExpressMailHfpuReturnReceiptText1 = (ExpressMailHfpuReturnReceiptText1 + (els_request.ToAddress4 + System.Environment.NewLine));
                                                            }
                                                            // The last line is city, state and postal code
                                                            // separated by spaces, with a dash and ZIP+4 added
                                                            // when present. Two blank lines then come before the
                                                            // PACT line.
                                                            ExpressMailHfpuReturnReceiptText1 = (ExpressMailHfpuReturnReceiptText1 + (els_request.ToCity + (" " + (els_request.ToState + (" " + els_request.ToPostalCode)))));
                                                            if ((els_request.ToZIP4.Trim().Length > 0))
                                                            {
                                                                ExpressMailHfpuReturnReceiptText1 = (ExpressMailHfpuReturnReceiptText1 + ("-" + els_request.ToZIP4));
                                                            }
                                                            ExpressMailHfpuReturnReceiptText1 = (ExpressMailHfpuReturnReceiptText1 + System.Environment.NewLine);
                                                            ExpressMailHfpuReturnReceiptText1 = (ExpressMailHfpuReturnReceiptText1 + System.Environment.NewLine);
                                                            ExpressMailHfpuReturnReceiptText1 = (ExpressMailHfpuReturnReceiptText1 + ("PACT Eligibility #: " + ExpressMailHfpuPactNumber));
                                                            // The article number on the receipt is the PIC
                                                            // returned by the service.
                                                            ExpressMailHfpuReturnReceiptText2 = ("Article #: " + els_response.PIC);
                                                            try
                                                            {
                                                                PrintExpressMailHfpu3811Label();
                                                            }
                                                            catch (System.Exception boe)
                                                            {
                                                                System.Windows.Forms.MessageBox.Show((("The label for the Return Receipt (USPS form 3811) could not be printed."
                                                                                + (System.Environment.NewLine 
                                                                                + (System.Environment.NewLine + "Details:"))) 
                                                                                + (System.Environment.NewLine + boe.Message)), AppTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                                                // At this point the label has been printed and
                                                                // charged, but a failed receipt still returns 2.
                                                                return 2;
                                                            }
                                                        }
                                                        // The commercial invoice reuses the same print
                                                        // document, with the label page handler swapped for
                                                        // the invoice handler. The page counter is reset so
                                                        // the invoice starts at its first page.
                                                        if (((els_request.MailClass == "GXG") && (gxgWizard.gxggetlabelresponse.CIImage.Length > 0)))
                                                        {
                                                            this.elsLabelDataPage = 0;
                                                            pd1.PrintPage -= new System.Drawing.Printing.PrintPageEventHandler(this._OnPrintElsLabel);
                                                            pd1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this._OnPrintCommercialInvoice);
                                                            pd1.Print();
                                                            // After the invoice prints, elsLabelData holds the
                                                            // four joined invoice page images in place of the
                                                            // label image.
                                                            this.elsLabelData.Base64LabelImage = gxgWizard.gxggetlabelresponse.CIImage + gxgWizard.gxggetlabelresponse.CIImagePage2 + gxgWizard.gxggetlabelresponse.CIImagePage3 + gxgWizard.gxggetlabelresponse.CIImagePage4;
                                                            this.elsLabelData.Label = els_response.Label;
                                                        }

                                                        // The explanatory image appears only for First-Class
                                                        // International flats with non-document contents on
                                                        // reseller retail accounts, postmarked on or after
                                                        // the January 2018 rate date, and only until the
                                                        // reminder is dismissed.
                                                        if (els_request.MailClass.ToLower() == "firstclassmailinternational"
                                                                    && els_request.MailpieceShape.ToLower() == "flat"
                                                                    && orderrecord.HasNonDocCustomsTypes()
                                                                    && postage_account.ResellerRetailAccount == true
                                                                    && orderrecord.PostmarkDate >= Quatalix.Rates.RateDll.PostageRateJan2018
                                                                    && this.CheckReminder("First-Class International Flat Label") == false)
                                                        {
                                                            ImageForm imageForm = new ImageForm("Your First-Class International Flat Label", true, ServiceUrls.FirstClassIntlFlatNonDocPostPrintImageUrl, ServiceUrls.FirstClassIntlFlatNonDocLearnMoreUrl);
                                                            imageForm.Owner = this;
                                                            imageForm.ShowDialog();
                                                            // The reminder is saved with the form's checkbox
                                                            // state, so the image keeps appearing until the user
                                                            // ticks it.
                                                            SaveReminder("First-Class International Flat Label", imageForm.DoNotRemindMeAgain);
                                                        }
                                                        // 0 means the label was bought and printed, even if
                                                        // logging, the store post-back or a reminder step
                                                        // showed an error.
                                                        return 0;
                                                    }
                                                    // A response that got past the error check with a
                                                    // non-zero status cannot reach here, because the
                                                    // error check returns first. This return covers the
                                                    // remaining path.
                                                    return 1;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
        }
    }
}
