/*
 * Builds one Package element of the label XML from an order record, mixing the order's own fields
 * with settings from the active profile, the outbound and return-label accounts and form controls.
 * The writer works in a single pass, and it changes the order as it goes. It may swap the mail
 * class and weight, overwrite the description, return addresses, tracking option, Saturday
 * delivery flag and rubber stamps, and edit customs rows in place. Those edits must come before
 * the elements that read them. A menu handler resets the lookup order from the current form
 * selections.
 */
namespace Quatalix.Galaxy
{
	using System;
	using System.Data;
	using System.Drawing.Printing;
	using System.ServiceModel;
	using System.Text;
	using System.Windows.Forms;
	using System.Xml;
	using System.Web;
	using System.Web.Services;
	using System.Web.Services.Protocols;

	using Quatalix.Rates;
	using TalleRel;
	using TalleRel.AddressBook;
	using TalleRel.Common;
	using TalleRel.Plugins;
	using TalleRel.Plugins.Interfaces;
	using FirebirdSql.Data.FirebirdClient;
	using Rebex.Net;
	using Xceed.Grid;
	using Xceed.Editors;

	public partial class Form1 : Form
	{
        #region DAZzle XML of Package

        /// <summary>
        /// Writes a complete Package element from start tag to end tag, except when a COD order has
        /// no amount and no value. In that case it shows a message, closes Package early and
        /// returns. The caller's order object keeps every change made here.
        /// </summary>
        private void WriteDAZzlePackageXml(XmlTextWriter xw, OrderRecord order)
        {
            if (order.MailClass.MailService == MailService.NspsPriorityMail || order.MailClass.MailService == MailService.NspsFirstClass)
            {
                // Light Priority Mail and First-Class orders are moved onto a consolidator mail
                // class. The check reads the billed OunceTenths, for example 45 (written later as
                // 4.5). From 60 upward the class stays unchanged.
                if (order.Weight.OunceTenths < 60)
                {
                    if (order.MailClass.MailService == MailService.NspsPriorityMail)
                    {
                        foreach (MailClass mailClass in DomesticConsolidatorMailClasses)
                        {
                            if (mailClass.MailService == MailService.SmPriorityComm)
                            {
                                // The weight is read from the order being written.
                                int value = order.Weight.ActualOunceTenths > 0 ? order.Weight.ActualOunceTenths : order.Weight.OunceTenths;
                                // The mail class is replaced before the weight table is searched,
                                // so the search runs over the new class's Weights. All later
                                // ConsolidatorMailClass checks and mail class strings also see the
                                // new class.
                                order.MailClass = mailClass;
                                foreach (WeightClass weight in order.MailClass.Weights)
                                {
                                    // Picks the first weight class in list order whose OunceTenths
                                    // is at least the order's weight. With a weight of 45 and
                                    // entries 40, 50 and 60, it picks 50. If no entry is big
                                    // enough, the order keeps its old weight object.
                                    if (value <= weight.OunceTenths)
                                    {
                                        order.Weight = weight;
                                        break;
                                    }

                                }
                                // Stops after the first matching consolidator class. If the list
                                // has no matching class, the order is left untouched.
                                break;
                            }
                        }
                    }
                    else if (order.MailClass.MailService == MailService.NspsFirstClass)
                    {
                        // Same substitution as the Priority branch, but for First-Class. It looks
                        // for the NspsFirstClassComm class and does the same first-fit weight
                        // search.
                        foreach (MailClass mailClass in DomesticConsolidatorMailClasses)
                        {
                            if (mailClass.MailService == MailService.NspsFirstClassComm)
                            {
                                int value = order.Weight.ActualOunceTenths > 0 ? order.Weight.ActualOunceTenths : order.Weight.OunceTenths;
                                order.MailClass = mailClass;
                                foreach (WeightClass weight in order.MailClass.Weights)
                                {
                                    if (value <= weight.OunceTenths)
                                    {
                                        order.Weight = weight;
                                        break;
                                    }

                                }
                                break;
                            }
                        }

                    }
                
                }
            }

            // When enabled, replaces the description with the package size as length x width x
            // height to two decimals, for example "10.00 x 6.50 x 4.00". That text is what the
            // Description element gets later.
            if (DimensionsInDescription) order.Description = order.PackageLength.ToString("f2") + " x " + order.PackageWidth.ToString("f2") + " x " + order.PackageHeight.ToString("f2");

            // For a document-only Parcel Post order at exactly 160 tenths, the weight is lowered
            // to 159. The customs loop below checks for this 159 value and takes one off a customs
            // row weight to match.
            if (order.MailClass.MailService == MailService.NspsParcelPost && order.IsOnlyDocCustomsType() && order.Weight.OunceTenths == 160) order.Weight.OunceTenths = 159;

            // Everything from here to the final WriteEndElement goes inside Package. The writer
            // must stay balanced, including on the early COD return.
            xw.WriteStartElement("Package");

            xw.WriteElementString("AccountNumber", OutboundAccount.AccountNumber);
            xw.WriteElementString("MarketplaceName", order.MarketplaceName);
            xw.WriteElementString("StoreId", order.StoreId);
            xw.WriteElementString("StoreName", order.StoreName);
			// IsWebStoreOrder is written only when the order has a store id. Otherwise the element
			// is left out, not written as FALSE.
			if(order.StoreId.Length > 0) xw.WriteElementString("IsWebStoreOrder", "TRUE");
			// The mail class string comes from the class that may have been substituted above.
			// Exactly one PackageType follows. Flat-rate envelopes use the padded-envelope shape.
			// Open-and-distribute orders with a defined container use that container's string.
			// Irregular parcels get NONRECTPARCEL, and anything else uses the mail class shape.
			xw.WriteElementString("MailClass", order.MailClass.GetDAZzleMailClass());
            // 5.6 MODIFICATIONS BEGIN
            if (order.MailClass.ConsolidatorMailClass) xw.WriteElementString("ConsolidatorMailClassDescription", order.MailClass.Description);
			// 5.6 MODIFICATIONS END
			if(order.MailClass.MailService == MailService.NspsFlatRateEnvelope)
				xw.WriteElementString("PackageType", new MailClass(MailService.NspsPriorityMailPaddedEnvelope).GetDAZzleMailShape());
            // 6.4 MODIFICATIONS BEGIN
            else if (order.OpenAndDistribute && order.OpenAndDistributeContainer.Container != OpenAndDistributeContainer.Undefined)
                xw.WriteElementString("PackageType", order.OpenAndDistributeContainer.DAZzleOpenAndDistributeContainerString);
            // 6.4 MODIFICATIONS END
            // RMC MODIFICATIONS BEGIN
            else if (order.IrregularParcel)
                xw.WriteElementString("PackageType", "NONRECTPARCEL");
            // RMC MODIFICATIONS END
            // 5.6 MODIFICATIONS BEGIN
            else
			    xw.WriteElementString("PackageType", order.MailClass.GetDAZzleMailShape());
			// 5.6 MODIFICATIONS END
			if(order.MailClass.MailService == MailService.NspsRetailGround) // Retail
				xw.WriteElementString("RetailIndicator", "TRUE");
            // 5.6 MODIFICATIONS BEGIN
            if (order.MailClass.ConsolidatorMailClass) xw.WriteElementString("IsConsolidatorLabel", "TRUE");
			// 5.6 MODIFICATIONS END
			if(order.SpecialContentsType != SpecialContentType.None)
			{
				// The element opens for any special content type other than None. If the type is
				// not one of the six names listed, the element is written empty.
				xw.WriteStartElement("SpecialContents");
				// 5.8 MODIFICATIONS BEGIN
				if (order.SpecialContentsType == SpecialContentType.LiveAnimalsDayOldPoultry)
					xw.WriteString("LiveAnimalsDayOldPoultry");
				else if (order.SpecialContentsType == SpecialContentType.Perishable)
					xw.WriteString("Perishable");
				else if (order.SpecialContentsType == SpecialContentType.Fragile)
					xw.WriteString("Fragile");
				else if (order.SpecialContentsType == SpecialContentType.CrematedRemains)
					xw.WriteString("CrematedRemains");
				else if (order.SpecialContentsType == SpecialContentType.HazMat)
					xw.WriteString("HazMat");
				else if (order.SpecialContentsType == SpecialContentType.LiveAnimals)
					xw.WriteString("LiveAnimals");
				// 5.8 MODIFICATIONS END
				xw.WriteEndElement();
			}
			// The package height is written under the Depth element name.
			xw.WriteElementString("Width", order.PackageWidth.ToString("f2"));
			xw.WriteElementString("Length", order.PackageLength.ToString("f2"));
			xw.WriteElementString("Depth", order.PackageHeight.ToString("f2"));
            string cubic = String.Empty;
            // SOFTPACK needs the order to be cubic and the soft-pack checkbox to be both checked
            // and visible. A cubic order failing that gets RECTANGULAR, and a non-cubic order gets
            // an empty CubicIndicator.
            if( order.Cubic && CubicSoftPackCB.Checked && CubicSoftPackCB.Visible)
				cubic = "SOFTPACK";
			else if(order.Cubic)
				cubic = "RECTANGULAR";
			xw.WriteElementString("CubicIndicator", cubic);
			
			// The date advance is worked out from the form's postmark picker, not from the order's
			// PostmarkDate.
			int dateAdvance = GetDateAdvance(PostmarkDatePicker.Value);
			xw.WriteElementString("DateAdvance", dateAdvance.ToString());
			xw.WriteElementString("BalloonRate", order.BalloonRate ? "TRUE" : "FALSE");
			xw.WriteElementString("NonMachinable", order.NonMachinable ? "TRUE" : "FALSE");
			xw.WriteElementString("OversizeRate", order.Oversize ? "TRUE" : "FALSE");
			// 6.4 MODIFICATIONS BEGIN
			xw.WriteStartElement("PriorityMailExpressDeliveryOptions");
            // Batch orders decide the signature flag from settings and order conditions. Single
            // orders follow their own SignatureRequired flag, unless they are open-and-distribute.
            if (order.RecordType == OrderRecordType.BatchProcess)
            {
                // A developer setting can force Saturday delivery for every batch order. This
                // changes the order itself, and the SaturdayDelivery attribute below reflects it.
                if (System.String.Equals(CheckDevSetting("BatchPrintPMESaturdayDelivery").ToUpper(), "TRUE"))
                {
                    order.SaturdayDelivery = true;
                }

                // A batch signature is waived in any of these cases: the waiver setting is on, the
                // order is open-and-distribute, or it is a reply-postage order that qualifies for
                // scan-based returns. To qualify it needs the profile and account scan-based
                // flags, no USPS insurance, no COD, no hold for pickup and no adult signature of
                // either kind.
                if (BatchPrintPMEwithWaiverOfSignature || order.OpenAndDistribute || (order.ReplyPostage && ActiveProfile.UseScanBasedReturnService && OutboundAccount.ScanBasedReturnLabels && (!order.Insurance || ActiveProfile.InsuranceType != "USPS") && !order.Cod && !order.HoldForPickup && !order.AdultSignatureRequired && !order.AdultSignatureRestrictedDelivery))
                {
                    xw.WriteAttributeString("SignatureRequired", "FALSE");
                }
                else
                {
                    xw.WriteAttributeString("SignatureRequired", "TRUE");
                }
            }
            else 
            {
                // Open-and-distribute orders always send FALSE here, whatever the order's own
                // signature flag says.
                if (order.OpenAndDistribute)
                {
                    xw.WriteAttributeString("SignatureRequired", "FALSE");
                }
                else
                {
                    xw.WriteAttributeString("SignatureRequired",  order.SignatureRequired ? "TRUE" : "FALSE");
                }
            }
            
			// Attributes have to be written before any child content of
			// PriorityMailExpressDeliveryOptions, so all of them come straight after the start
			// tag.
			xw.WriteAttributeString("SaturdayDelivery", order.SaturdayDelivery ? "TRUE" : "FALSE");
			xw.WriteAttributeString("SundayDelivery", order.SundayDelivery ? "TRUE" : "FALSE");
			xw.WriteAttributeString("HolidayDelivery", order.HolidayDelivery ? "TRUE" : "FALSE");
			xw.WriteAttributeString("PriorityMailExpress1030", order.DeliverBy1030am ? "TRUE" : "FALSE");
			// Closes the delivery-options element. Stealth is written next: it is TRUE for a
			// migrated account, otherwise the checkbox state uppercased to TRUE or FALSE.
			xw.WriteEndElement();
			// 6.4 MODIFICATIONS END
			// 6.4 MODIFICATIONS BEGIN
            xw.WriteElementString("Stealth", OutboundAccount.EMS_AccountMigrated ? "TRUE" : StealthPostageCB.Checked.ToString().ToUpper());
			// 6.4 MODIFICATIONS END
			if(order.ReplyPostage)
			{
                // 6.4 MODIFICATIONS BEGIN
                if (ActiveProfile.ReturnLabelsUseAlternateAddress == true)
                {
                    // The alternate return address is the profile's address text. City, state and
                    // ZIP are added as one more line only when all three are non-blank.
                    string returnLabelAddress = ActiveProfile.DAZzleReturnLabelAddress;
                    if (ActiveProfile.DAZzleReturnLabelCity.Trim().Length > 0
                        && ActiveProfile.DAZzleReturnLabelState.Trim().Length > 0
                        && ActiveProfile.DAZzleReturnLabelZipCode.Trim().Length > 0)
                    {
                        // For example, city A, state B and ZIP 12345 add the line "A, B 12345".
                        returnLabelAddress += Environment.NewLine + ActiveProfile.DAZzleReturnLabelCity + ", " + ActiveProfile.DAZzleReturnLabelState + " " + ActiveProfile.DAZzleReturnLabelZipCode;
                    }

                    // Splitting on each newline character with empty entries removed means a CR LF
                    // pair does not leave blank lines.
                    string[] aReturnAddressLines = returnLabelAddress.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    // Up to six lines replace the order's return address fields. Unused fields are
                    // cleared, and lines past the sixth are dropped.
                    if (aReturnAddressLines.Length > 0) order.ReturnAddress1 = aReturnAddressLines[0]; else order.ReturnAddress1 = String.Empty;
                    if (aReturnAddressLines.Length > 1) order.ReturnAddress2 = aReturnAddressLines[1]; else order.ReturnAddress2 = String.Empty;
                    if (aReturnAddressLines.Length > 2) order.ReturnAddress3 = aReturnAddressLines[2]; else order.ReturnAddress3 = String.Empty;
                    if (aReturnAddressLines.Length > 3) order.ReturnAddress4 = aReturnAddressLines[3]; else order.ReturnAddress4 = String.Empty;
                    if (aReturnAddressLines.Length > 4) order.ReturnAddress5 = aReturnAddressLines[4]; else order.ReturnAddress5 = String.Empty;
                    if (aReturnAddressLines.Length > 5) order.ReturnAddress6 = aReturnAddressLines[5]; else order.ReturnAddress6 = String.Empty;
                }
                

                // Scan-based return labels need both the profile option and the return-label
                // account flag. Otherwise plain reply postage is sent.
                if (ActiveProfile.UseScanBasedReturnService && ReturnLabelAccount.ScanBasedReturnLabels)
				{
					xw.WriteElementString("ReplyPostage", "FALSE");
					xw.WriteElementString("PrintScanBasedReturnLabel", "TRUE");

                    // Registered, certified, insured and COD mail classes are forced to
                    // UniqueIdTracking. This happens before the Services element, which reads
                    // ServiceOption.
                    if (order.MailClass.MailService == MailService.NspsRegisteredMail ||
                        order.MailClass.MailService == MailService.NspsRegisteredMailCOD || 
                        order.MailClass.MailService == MailService.NspsRegisteredMailRD || 
                        order.MailClass.MailService == MailService.NspsRegisteredMailRDCOD ||
                        order.MailClass.MailService == MailService.NspsCertifiedMail ||
                        order.MailClass.MailService == MailService.NspsInsuredMail ||
                        order.MailClass.MailService == MailService.NspsCODMail)
                    {
                        order.Tracking.ServiceOption = ServiceOption.UniqueIdTracking;
                    }
                    else if (order.Tracking.ServiceOption == ServiceOption.UniqueIdTracking)
                    {
                        // Other classes cannot keep UniqueIdTracking on a scan-based return, so it
                        // is turned into SignatureConfirmation.
                        order.Tracking.ServiceOption = ServiceOption.SignatureConfirmation;
                    }
				}
				else
				{
					// Without scan-based returns, the reply postage label is requested directly.
					xw.WriteElementString("ReplyPostage", "TRUE");
					xw.WriteElementString("PrintScanBasedReturnLabel", "FALSE");
				}
			}
            else
            {
                // RMC MODIFICATIONS BEGIN
                if (OutboundAccount.AccountType == "RET")
                {
                    // Even a non-reply order is sent as reply postage when the outbound account
                    // type is RET.
                    xw.WriteElementString("ReplyPostage", "TRUE");
                    xw.WriteElementString("PrintScanBasedReturnLabel", "FALSE");
                }
                else
                {
                    xw.WriteElementString("ReplyPostage", "FALSE");
                    xw.WriteElementString("PrintScanBasedReturnLabel", "FALSE");
                }
            }
            
            // RMC MODIFICATIONS END
            xw.WriteStartElement("Services");

            // 5.6 MODIFICATIONS BEGIN
            if (order.MailClass.MailService == MailService.NspsFirstClassMail || order.MailClass.ConsolidatorMailClass)
            {
            // 5.6 MODIFICATIONS END
				xw.WriteAttributeString("USPSTracking", order.Tracking.ServiceOption == ServiceOption.SignatureConfirmation ? "ON" : "OFF");
			}
			else
            {
				// Which tracking option means ON depends on the class. First-Class Mail and
				// consolidator classes check SignatureConfirmation, and all other classes check
				// DeliveryConfirmation.
				xw.WriteAttributeString("USPSTracking", order.Tracking.ServiceOption == ServiceOption.DeliveryConfirmation ? "ON" : "OFF");
			}

			// SignatureConfirmation is ON only for the SignatureConfirmationService option, which
			// is a different value from the one checked for tracking.
			xw.WriteAttributeString("SignatureConfirmation", order.Tracking.ServiceOption == ServiceOption.SignatureConfirmationService ? "ON" : "OFF");
			xw.WriteAttributeString("RegisteredMail", order.RegisteredMail ? "ON" : "OFF");
            // SCM MODIFICATIONS BEGIN
			xw.WriteAttributeString("CertifiedMail", order.CertifiedMail ? "ON" : "OFF");
			xw.WriteAttributeString("ReturnReceipt", order.ReturnReceipt ? "ON" : "OFF");
			xw.WriteAttributeString("AdultSignatureRequired", order.AdultSignatureRequired ? "ON" : "OFF");
			xw.WriteAttributeString("AdultSignatureRestricted", order.AdultSignatureRestrictedDelivery ? "ON" : "OFF");
			xw.WriteAttributeString("RestrictedDelivery", order.RestrictedDelivery ? "ON" : "OFF");
            // SCM MODIFICATIONS END
			xw.WriteAttributeString("COD", order.Cod ? "ON" : "OFF");
			// Stays OFF unless the order has insurance and insurance is enabled.
			string insurance = "OFF";
			
			// Set as soon as insurance is enabled. A profile insurance type outside the three
			// known names leaves InsuredMail OFF but still writes InsuranceFee.
			bool insuranceApplies = false;
			//BATCH MODIFICATIONS BEGIN
			if (order.Insurance && order.InsuranceEnabled)
			{
				insuranceApplies = true;
				// Maps the profile type to the insurance value: Quatalix stays Quatalix, USPS
				// becomes ON, and Third Party becomes UPIC.
				if (ActiveProfile.InsuranceType == "Quatalix")
					insurance = "Quatalix";
				else if (ActiveProfile.InsuranceType == "USPS")
					insurance = "ON";
				else if (ActiveProfile.InsuranceType == "Third Party")
					insurance = "UPIC";
			}
			//BATCH MODIFICATIONS END
			xw.WriteAttributeString("InsuredMail", insurance);
			// Closes Services. It holds only attributes, so this must come before the sibling
			// elements that follow.
			xw.WriteEndElement();
			// The fee is written to two decimals, for example 3.5 becomes "3.50".
			if(insuranceApplies) xw.WriteElementString("InsuranceFee", order.InsuranceFee.ToString("f2"));
			// 6.4 MODIFICATIONS BEGIN
			if (order.HoldForPickup)
			{
                // SCM MODIFICATIONS BEGIN
				xw.WriteElementString("HoldForPickup", "TRUE");
				// Hold-for-pickup details come from the order's chosen post office. The recipient
				// phone is also sent as ToSMS.
				xw.WriteElementString("HFPFacilityID", order.PostOffice.FacilityID);
				xw.WriteElementString("HFPFacilityName", order.PostOffice.Name);
				xw.WriteElementString("HFPFacilityAddress", order.PostOffice.Address1);
				xw.WriteElementString("HFPFacilityCity", order.PostOffice.City);
				xw.WriteElementString("HFPFacilityState", order.PostOffice.State);
				xw.WriteElementString("HFPFacilityZip5", order.PostOffice.Zip5);
				xw.WriteElementString("HFPFacilityZip4", order.PostOffice.ZipPlus4);
				// 6.4 MODIFICATIONS BEGIN
				xw.WriteElementString("ToSMS", order.Phone);
                // SCM MODIFICATIONS END
				// 6.4 MODIFICATIONS END
			}
			// 6.4 MODIFICATIONS END
			// 6.4 MODIFICATIONS BEGIN
			if(order.OpenAndDistribute)
			{
				xw.WriteElementString("OpenAndDistribute", "TRUE");
				// The enclosed mail class string is built from both the enclosed mail class and
				// the enclosed mailpiece.
				xw.WriteElementString("MailClassEnclosed", PMOD.GetElsMailClassEnclosedString(order.MailClassEnclosed.MailClassEnclosed, order.MailpieceEnclosed.MailpieceEnclosed));
			}
			// 6.4 MODIFICATIONS END
			xw.WriteElementString("ReferenceID", order.ReferenceId);
			// MOM MODIFICATIONS BEGIN
			if (AppMode == "MOM")
			{
				// MOM order and box ids are written only when the app runs in MOM mode.
				xw.WriteElementString("MomOrderID", order.MomOrderId);
				xw.WriteElementString("MomBoxID", order.MomBoxId);
			}
			// MOM MODIFICATIONS END
			// 6.4 MODIFICATIONS BEGIN
			if(order.ShipTogetherIdList.Count > 0)
			{
				// The serialized id list is inserted with WriteRaw, so the writer copies it as-is
				// into ShipTogether without escaping it.
				string shipTogetherXml = XmlHelper.GetXmlFromObject(order.ShipTogetherIdList);
				xw.WriteStartElement("ShipTogether");
				xw.WriteRaw(shipTogetherXml);
				xw.WriteEndElement();
			}
			// 6.4 MODIFICATIONS END
			xw.WriteElementString("ToName", order.Name);
			xw.WriteElementString("ToCompany", order.Company);
			xw.WriteElementString("ToAddress1", order.Address1);
			xw.WriteElementString("ToAddress2", order.Address2);
			xw.WriteElementString("ToAddress3", order.Address3);
			xw.WriteElementString("ToAddress4", order.Address4);
			xw.WriteElementString("ToAddress5", order.Address5);
			xw.WriteElementString("ToAddress6", order.Address6);
			xw.WriteElementString("ToCity", order.City);
			xw.WriteElementString("ToState", order.State);
			xw.WriteElementString("ToPostalCode", order.PostalCode);
			// The country is written by its name.
			xw.WriteElementString("ToCountry", order.Country.CountryName);
			xw.WriteElementString("ToZIP4", order.PostalCodePlus4);
			xw.WriteElementString("ToDeliveryPoint", order.DeliveryPoint);
			xw.WriteElementString("ToCarrierRoute", order.CarrierRoute);
			// The return code is written through ToString.
			xw.WriteElementString("ToReturnCode", order.DazReturnCode.ToString());
			// 6.4 MODIFICATIONS BEGIN
			xw.WriteElementString("ReturnAddress1",  order.ReturnAddress1);
			// These carry the alternate profile address when it replaced the order's lines above.
			// Otherwise they carry the order's own values.
			xw.WriteElementString("ReturnAddress2",  order.ReturnAddress2);
			xw.WriteElementString("ReturnAddress3",  order.ReturnAddress3);
			xw.WriteElementString("ReturnAddress4",  order.ReturnAddress4);
			xw.WriteElementString("ReturnAddress5",  order.ReturnAddress5);
			xw.WriteElementString("ReturnAddress6",  order.ReturnAddress6);
			// 6.4 MODIFICATIONS END

            if (order.Cod)
            {
                // For COD orders the Value element carries the amount to collect, not the declared
                // value.
                decimal packageCODValue = new decimal();
                // A COD with neither an amount nor a value shows an error and returns early.
                // Nothing after this point is written for the package, apart from the closing
                // Package element.
                if (order.CodAmount == 0 && order.Value == 0)
                {
                    MessageBox.Show("You must enter a package value to print a COD label", Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    xw.WriteEndElement();
                    return;
                }
                else
                {
                    // With no COD amount, the declared value is used on its own, with no shipping
                    // or fee added.
                    if (order.CodAmount == 0)
                    {
                        packageCODValue = order.Value;
                    }
                    else
                    {
                        packageCODValue = order.CodAmount;
                        // IncludeShipping adds the mail class postage rate to the COD amount.
                        if (order.CodOptions.IncludeShipping)
                        {
                            packageCODValue += order.MailClass.PostageRate;
                        }

                        if (order.CodOptions.IncludeCODFee)
                        {
                            // The rate call takes cents as an int. For example, 100.00 is passed
                            // as 10000, and Decimal.ToInt32 drops any fraction. The discount
                            // weight is whole units from integer division, so 45 tenths becomes 4.
                            int fee = RateDll.GetOptionalServiceRate2015(RateDll.OS_COD, order.MailClass.GetRateDllMailClass(), Decimal.ToInt32(packageCODValue * 100), new StringBuilder(order.Country.CountryName), GetDiscountLevel(order.MailClass, order.Weight.OunceTenths > 0 ? order.Weight.OunceTenths / 10 : 0, order.OpenAndDistribute), order.GetFreeInsuranceThreshold(), order.Zone, order.Weight.OunceTenths, new StringBuilder(order.PostmarkDate.ToString("MM/dd/yyyy")));
                            // because rounding is weird, recalculate COD fee based on new package value
                            fee = RateDll.GetOptionalServiceRate2015(RateDll.OS_COD, order.MailClass.GetRateDllMailClass(), Decimal.ToInt32((packageCODValue + (decimal)fee / 1000) * 100), new StringBuilder(order.Country.CountryName), GetDiscountLevel(order.MailClass, order.Weight.OunceTenths > 0 ? order.Weight.OunceTenths / 10 : 0, order.OpenAndDistribute), order.GetFreeInsuranceThreshold(), order.Zone, order.Weight.OunceTenths, new StringBuilder(order.PostmarkDate.ToString("MM/dd/yyyy")));
                            // The fee returned by the rate call is divided by 1000. The second
                            // call was priced on the value plus the first fee, so a first fee of
                            // 2350 gives 100.00 + 2.35, sent as 10235, and the second fee is the
                            // one added.
                            packageCODValue += (decimal)fee / 1000;
                        }
                    }
                    // Written to two decimals. For example, 100 plus a fee of 2400 gives "102.40".
                    xw.WriteElementString("Value", packageCODValue.ToString("f2"));
                }
            }
            else
            {
                // Non-COD orders send the declared value unchanged.
                xw.WriteElementString("Value", order.Value.ToString("f2"));
            }

			// This may be the dimension text set at the start.
			xw.WriteElementString("Description", order.Description);
            // The cost center is capped at eight characters, so "WAREHOUSE1" becomes "WAREHOUS".
            xw.WriteElementString("CostCenter", order.GroupCode.Length > 8 ? order.GroupCode.Substring(0, 8) : order.GroupCode);
			xw.WriteElementString("ToEMail", order.Email);
			xw.WriteElementString("ToPhone", order.Phone);
			// The billed weight goes out in tenths divided by 10 with one decimal. After a
			// first-fit swap it is the chosen weight class, not the scale weight.
			xw.WriteElementString("WeightOz", ((decimal)order.Weight.OunceTenths / 10).ToString("f1"));
			decimal actualOunceTenths = new decimal();
			// The actual weight prefers ActualOunceTenths when it is positive, falling back to the
			// billed tenths. For example, an actual weight of 43 gives "4.3".
			actualOunceTenths = (decimal)(order.Weight.ActualOunceTenths > 0 ? order.Weight.ActualOunceTenths : order.Weight.OunceTenths);
			string actualWeightNumber = (actualOunceTenths / 10).ToString("f1");
			string actualWeightText = GetWeightString(actualOunceTenths / 10);
			xw.WriteElementString("ActualWeight", actualWeightNumber);
			xw.WriteElementString("ActualWeightText", actualWeightText);

            //Try and write to configured rubberstamp field, otherwise we can just keep going since weight is displayed on label
            if (ActualWeightNumberFieldName.Length > 0)
            {
                // The configured field name picks which stamp on the order gets the
                // weight. If both names point at the same stamp, the weight text assignment below
                // runs later and wins.
                if (ActualWeightNumberFieldName == "RubberStamp1") order.RubberStamp1 = actualWeightNumber;
                else if (ActualWeightNumberFieldName == "RubberStamp2") order.RubberStamp2 = actualWeightNumber;
                else if (ActualWeightNumberFieldName == "RubberStamp3") order.RubberStamp3 = actualWeightNumber;
                else if (ActualWeightNumberFieldName == "RubberStamp4") order.RubberStamp4 = actualWeightNumber;
                else if (ActualWeightNumberFieldName == "RubberStamp5") order.RubberStamp5 = actualWeightNumber;
                else if (ActualWeightNumberFieldName == "RubberStamp6") order.RubberStamp6 = actualWeightNumber;
                else if (ActualWeightNumberFieldName == "RubberStamp7") order.RubberStamp7 = actualWeightNumber;
                else if (ActualWeightNumberFieldName == "RubberStamp8") order.RubberStamp8 = actualWeightNumber;
                else if (ActualWeightNumberFieldName == "RubberStamp9") order.RubberStamp9 = actualWeightNumber;
                else if (ActualWeightNumberFieldName == "RubberStamp10") order.RubberStamp10 = actualWeightNumber;
            }

            // A configured name outside RubberStamp1 to RubberStamp10 leaves every stamp
            // unchanged. The stamps changed here are written out near the end of Package.
            if (ActualWeightTextFieldName.Length > 0)
            {
                if (ActualWeightTextFieldName == "RubberStamp1") order.RubberStamp1 = actualWeightText;
                else if (ActualWeightTextFieldName == "RubberStamp2") order.RubberStamp2 = actualWeightText;
                else if (ActualWeightTextFieldName == "RubberStamp3") order.RubberStamp3 = actualWeightText;
                else if (ActualWeightTextFieldName == "RubberStamp4") order.RubberStamp4 = actualWeightText;
                else if (ActualWeightTextFieldName == "RubberStamp5") order.RubberStamp5 = actualWeightText;
                else if (ActualWeightTextFieldName == "RubberStamp6") order.RubberStamp6 = actualWeightText;
                else if (ActualWeightTextFieldName == "RubberStamp7") order.RubberStamp7 = actualWeightText;
                else if (ActualWeightTextFieldName == "RubberStamp8") order.RubberStamp8 = actualWeightText;
                else if (ActualWeightTextFieldName == "RubberStamp9") order.RubberStamp9 = actualWeightText;
                else if (ActualWeightTextFieldName == "RubberStamp10") order.RubberStamp10 = actualWeightText;
            }

			// 5.8 MODIFICATIONS BEGIN
			if(order.CustomsFormType.FormType != CustomsFormTypeOption.None)
				xw.WriteElementString("CustomsFormType", order.CustomsFormType.GetDAZzleXmlValue());
			// Content types are joined with commas, and an Other entry contributes the order's
			// explanation text in its place. A null list gives an empty ContentsType.
			string customsContentsTypeList = string.Empty;
			if(order.CustomsContentTypes != null)
			{
				foreach(CustomsContentTypeClass customsContentType in order.CustomsContentTypes)
				{
					if(customsContentType.ContentType == CustomsContentTypeOption.Other)
						customsContentsTypeList = customsContentsTypeList + (customsContentsTypeList.Length > 0 ? "," : string.Empty) + order.CustomsContentExplanation;
					else
						customsContentsTypeList = customsContentsTypeList + (customsContentsTypeList.Length > 0 ? "," : string.Empty) + customsContentType.GetDAZzleXmlValue();
				}
			}
			// The joined list is capped at 120 characters, which can cut a value in the middle.
			xw.WriteElementString("ContentsType", customsContentsTypeList.Length > 120 ? customsContentsTypeList.Substring(0, 120) : customsContentsTypeList);
			// 5.8 MODIFICATIONS END
			xw.WriteElementString("AesItnExemption", order.CustomsAesItnExemption);
			xw.WriteElementString("LicenseNo", order.CustomsLicenseNumber);
			xw.WriteElementString("CertificateNo", order.CustomsCertificateNumber);
			xw.WriteElementString("InvoiceNo", order.CustomsInvoiceNumber);
			// RMC MODIFICATIONS BEGIN
			xw.WriteElementString("SendersCustomsReference", order.CustomsSendersCustomsReference);
			xw.WriteElementString("ImportersCustomsReference", order.CustomsImportersCustomsReference);
			xw.WriteElementString("Comments", order.CustomsComments);
			// A bool's ToString gives True or False, so uppercasing yields TRUE or FALSE.
			xw.WriteElementString("CustomsSendersCopy", order.CustomsPrintSendersCopy.ToString().ToUpper());
			// RMC MODIFICATIONS END
			// 5.8 MODIFICATIONS BEGIN
			int packageWeight = 0;
			// Adds up the Weight column over all customs rows, including rows skipped below. Every
			// row's Weight must hold an int, or the cast throws.
			foreach (System.Data.DataRow dr in order.CustomsDataSet.CustomsDataTable.Rows) packageWeight += (int)dr["Weight"];
			// The counter numbers only the rows that get written. Skipped rows do not leave gaps,
			// so the elements run Customs…1, Customs…2 and so on.
			int count = 1;
			// 5.8 MODIFICATIONS END
			foreach (System.Data.DataRow customsRecord in order.CustomsDataSet.CustomsDataTable.Rows)
			{
				// 5.8 MODIFICATIONS BEGIN
				if (count == 1 && packageWeight == 16 && order.MailClass.MailService == MailService.NspsParcelPost && order.IsOnlyDocCustomsType() && order.Weight.OunceTenths == 159) customsRecord["Weight"] = (int)customsRecord["Weight"] - 1;
				// 5.8 MODIFICATIONS END
				if(customsRecord["Description"].ToString().Trim().Length > 0 && (int)customsRecord["Weight"] > 0 && (decimal)customsRecord["Value"] > 0)
				{
					// A valid row with quantity 0 is saved back as 1, and a blank country is saved
					// back as UNITED STATES. Both edits change the order's customs table.
					if((int)customsRecord["Quantity"] == 0) customsRecord["Quantity"] = 1;
					if(customsRecord["Country"].ToString().Trim().Length == 0) customsRecord["Country"] = "UNITED STATES";
					// A row is written only if it has a non-blank description, a positive weight
					// and a positive value.
					xw.WriteElementString("CustomsQuantity" + count, customsRecord["Quantity"].ToString());
					xw.WriteElementString("CustomsDescription" + count, customsRecord["Description"].ToString());
					xw.WriteElementString("CustomsHTS" + count, customsRecord["HtsCode"].ToString());
					xw.WriteElementString("CustomsWeight" + count, customsRecord["Weight"].ToString());
					xw.WriteElementString("CustomsValue" + count, ((decimal)customsRecord["Value"]).ToString("f2"));
					xw.WriteElementString("CustomsCountry" + count, customsRecord["Country"].ToString());
					count ++;
				}
			}

            //Writing customs signer to DAZzle
            if (order.CustomsSignerName.Length > 0)
            {
                // The customs signer flag is written as True or False, in a different letter case
                // from the other flags.
                xw.WriteElementString("CustomsCertify", "True");
                xw.WriteElementString("CustomsSigner", order.CustomsSignerName);
            }
            else
            {
                xw.WriteElementString("CustomsCertify", "False");
                xw.WriteElementString("CustomsSigner", "");
            }

            //Writing Non-delivery options to DAZzle
            string ifNonDeliverable = string.Empty;
            string nonDelAddress1 = string.Empty;
            string nonDelAddress2 = string.Empty;
            string nonDelAddress3 = string.Empty;
            string nonDelAddress4 = string.Empty;

            // The non-delivery option and its four address lines come from the active profile's
            // customs options, trimmed.
            ifNonDeliverable = ActiveProfileCustomsOptions.CustomsNonDeliveryType.Trim();

            nonDelAddress1 = ActiveProfileCustomsOptions.CustomsNonDeliveryAddr1.Trim();
            nonDelAddress2 = ActiveProfileCustomsOptions.CustomsNonDeliveryAddr2.Trim();
            nonDelAddress3 = ActiveProfileCustomsOptions.CustomsNonDeliveryAddr3.Trim();
            nonDelAddress4 = ActiveProfileCustomsOptions.CustomsNonDeliveryAddr4.Trim();

            // The next three steps pull later address lines up into empty earlier ones. For
            // example, "", "A", "", "B" becomes "A", "B", "", "".
            if (nonDelAddress3.Length == 0)
            {
                nonDelAddress3 = nonDelAddress4;
                nonDelAddress4 = string.Empty;
            }

            if (nonDelAddress2.Length == 0)
            {
                if (nonDelAddress3.Length > 0)
                {
                    nonDelAddress2 = nonDelAddress3;
                    nonDelAddress3 = nonDelAddress4;
                    nonDelAddress4 = string.Empty;
                }
                else
                {
                    nonDelAddress2 = nonDelAddress4;
                    nonDelAddress4 = string.Empty;
                }
            }

            // A blank first line makes every remaining line shift up by one.
            if (nonDelAddress1.Length == 0)
            {
                nonDelAddress1 = nonDelAddress2;
                nonDelAddress2 = nonDelAddress3;
                nonDelAddress3 = nonDelAddress4;
                nonDelAddress4 = string.Empty;
            }

            // The International element carries only attributes.
            xw.WriteStartElement("International");
            xw.WriteAttributeString("IfNonDeliverable", ifNonDeliverable);
            xw.WriteAttributeString("Address1", nonDelAddress1);
            xw.WriteAttributeString("Address2", nonDelAddress2);
            xw.WriteAttributeString("Address3", nonDelAddress3);
            xw.WriteAttributeString("Address4", nonDelAddress4);
            xw.WriteEndElement();

			// 6.4 MODIFICATIONS BEGIN
			xw.WriteElementString("RubberStamp1", order.RubberStamp1);
			// The stamp values may include the actual weight strings set above. The RubberStamp90
			// element after them always carries the insurance fee to two decimals, whether
			// insurance applies or not.
			xw.WriteElementString("RubberStamp2", order.RubberStamp2);
			xw.WriteElementString("RubberStamp3", order.RubberStamp3);
			xw.WriteElementString("RubberStamp4", order.RubberStamp4);
			xw.WriteElementString("RubberStamp5", order.RubberStamp5);
			xw.WriteElementString("RubberStamp6", order.RubberStamp6);
			xw.WriteElementString("RubberStamp7", order.RubberStamp7);
			xw.WriteElementString("RubberStamp8", order.RubberStamp8);
			xw.WriteElementString("RubberStamp9", order.RubberStamp9);
			xw.WriteElementString("RubberStamp10", order.RubberStamp10);
			// 6.4 MODIFICATIONS END

			//RMC MODIFICATIONS BEGIN
			xw.WriteElementString("RubberStamp90", order.InsuranceFee.ToString("f2"));
			//RMC MODIFICATIONS END

			xw.WriteEndElement();
        }

        #endregion

        #region Misc App Event Handlers

        private void MailClassCB_DataSourceChanged(object sender, EventArgs e)
        {
        }

        private void menuItem20_Click_1(object sender, EventArgs e)
        {
            // Starts a fresh single-order lookup record and drops the previous one.
            orderLookUpRecord = new OrderRecord();
            orderLookUpRecord.RecordType = OrderRecordType.SingleOrder;
            orderLookUpRecord.PostmarkDate = PostmarkDatePicker.Value;
            if (MailClassCB.SelectedItem != null)
            {
                // The mail class comes from the combo's current selection. If nothing is selected,
                // it falls back to a flat-rate envelope class.
                orderLookUpRecord.MailClass = (MailClass)MailClassCB.SelectedItem;
            }
            else
            {
                orderLookUpRecord.MailClass = new MailClass(MailService.NspsFlatRateEnvelope);
            }

            // Moves focus to the process button, then empties the order number box and the other
            // form controls.
            ProcessButton.Focus();
            OrderNumberTB.Clear();

            ClearControls();

        }

        #endregion
	}
}
