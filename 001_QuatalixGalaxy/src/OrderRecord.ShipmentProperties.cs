/*
 * Holds the shipment-related properties of an order record: destination country, return address
 * lines, rubber stamps, package size and weight, mail class and tracking. Nearly every setter
 * stores its value and then, if the record belongs to a containing list, raises an ItemChanged
 * event carrying the record's index so a bound grid redraws that row. Some setters cascade.
 * Country rebuilds the mail class list and picks a class; assigning MailClass replaces the weight
 * table, restores tracking, and recomputes discount, customs, insurance, postage, dimensions and
 * status. The setters share m_status_daz, m_weight, m_weights, m_tracking, m_trackingoptions and
 * m_mailclasses, so the order of calls inside each setter decides what each later step sees.
 */
namespace Quatalix.Galaxy
{
	using System;


	using System.Runtime.CompilerServices;

	using Microsoft.VisualBasic;


	using System.ComponentModel;



	using System.Windows.Forms;

	using System.Data.SqlClient;

	using System.Collections;


	using System.Data.OleDb;






	using Microsoft.Win32;



	using System.Diagnostics.CodeAnalysis;

	using TalleRel.Common;

	public partial class OrderRecord {
		
		/// <summary>
		/// Changing the country keeps the user's current mail class if the rebuilt list offers it.
		/// Otherwise it picks a default, re-snaps the weight, and recalculates status, insurance
		/// and postage.
		/// </summary>
		public Country Country {
			get {
				return this.m_country;
			}
			set {
				this.m_country = value;

				// Both values are read before BuildMailClassList and before MailClass is assigned.
				// Assigning MailClass replaces Weights, which re-snaps m_weight, so the weight
				// loop further down works from this original figure.
				MailClass mc = MailClass;
				int ounces = Weight.OunceTenths;
				
				MailClass matchingMailClass = null;

				BuildMailClassList();

				// Consolidator classes must match on both MailService and ConsolidatorServiceCode,
				// because one service can appear several times under different consolidator codes.
				// Other classes match on MailService alone. In both cases the first match in list
				// order wins.
				if (mc != null) {
					if (mc.ConsolidatorMailClass) {
						foreach (MailClass mailClass in MailClasses) {
							if (mailClass.MailService == mc.MailService && mailClass.ConsolidatorServiceCode == mc.ConsolidatorServiceCode) {
								matchingMailClass = mailClass;
								break;
							}
						}
					} else {
						foreach (MailClass mailClass in MailClasses) {
							if (mailClass.MailService == mc.MailService) {
								matchingMailClass = mailClass;
								break;
							}
						}
					}
				}
				
				// A country code that is non-empty and not "US" is treated as international. An
				// empty code falls into the domestic branch. The ready status is reset here,
				// before any mail class is chosen, so the MailClass setter and the ParcelSelect
				// check below start from a known value.
				if ((m_country.CountryCode.Length > 0) && (m_country.CountryCode != "US")) {
					m_status_daz = new ReadyStatusClass(TalleRel.Common.ReadyStatus.RequiredFieldsEntered);
					if (matchingMailClass == null) {
						string mailClassName = string.Empty;
						// The fallback name is chosen in priority order. GalaxyOrder records use
						// the profile's last international class. In consolidator label mode with
						// a consolidator list loaded, the consolidator default is used. Countries
						// whose CountryInfo reports GPPAvailable get "GlobalPostPriority".
						// Everything else gets the profile's international default.
						if ((RecordType == TalleRel.Common.OrderRecordType.GalaxyOrder) && (Form1.ActiveProfile.LastIntlMailClass.Length > 0)) {
							mailClassName = Form1.ActiveProfile.LastIntlMailClass;
						} else if (((Form1.InternationalConsolidatorMailClasses != null) && Form1.ActiveProfile.bConsolidatorLabelMode)) {
							mailClassName = Form1.ActiveProfileBatchPrintGridOptions2.MailClassIntlConsolidatorDefault;
						} else if((m_country.CountryInfo != null && m_country.CountryInfo.GPPAvailable)){
							mailClassName = "GlobalPostPriority";
						} else {
							mailClassName = Form1.ActiveProfileBatchPrintGridOptions2.MailClassIntlDefault;
						}
						// A name can match either a class's display text (ToString) or its
						// MailService enum name, so profile values stored in either form are
						// found.
						foreach (MailClass mailClass in MailClasses) {
							if (mailClass.ToString() == mailClassName || mailClass.MailService.ToString() == mailClassName) {
								matchingMailClass = mailClass;
								break;
							}
						}
					}
				} else {
					m_status_daz = new ReadyStatusClass(TalleRel.Common.ReadyStatus.AddressNotVerified);
					if (matchingMailClass == null) {
						string mailClassName = string.Empty;
						// The domestic fallback follows the same priority as the international
						// one, but has no GlobalPostPriority case.
						if ((RecordType == TalleRel.Common.OrderRecordType.GalaxyOrder) && (Form1.ActiveProfile.LastDomesticMailClass.Length > 0)) {
							mailClassName = Form1.ActiveProfile.LastDomesticMailClass;
						} else if ((Form1.DomesticConsolidatorMailClasses != null) && Form1.ActiveProfile.bConsolidatorLabelMode) {
							mailClassName = Form1.ActiveProfileBatchPrintGridOptions2.MailClassConsolidatorDefault;
						} else {
							mailClassName = Form1.ActiveProfileBatchPrintGridOptions2.MailClassDefault;
						}
						foreach (MailClass mailClass in MailClasses) {
							if (mailClass.ToString() == mailClassName || mailClass.MailService.ToString() == mailClassName) {
								matchingMailClass = mailClass;
								break;
							}
						}
					}
				}

				// If no class matched, this second pass compares only ToString against the profile
				// defaults. Domestic records use the consolidator default when consolidator label
				// mode is on.
				if (matchingMailClass != null) {
					MailClass = matchingMailClass;
				} else {
					if ((m_country.CountryCode.Length > 0) && (m_country.CountryCode != "US")) {
						foreach (MailClass mailClass in MailClasses) {
							if (mailClass.ToString() == Form1.ActiveProfileBatchPrintGridOptions2.MailClassIntlDefault) {
								MailClass = mailClass;
								break;
							}
						}
					} else if (Form1.ActiveProfile.bConsolidatorLabelMode) {
						foreach (MailClass mailClass in MailClasses) {
							if (mailClass.ToString() == Form1.ActiveProfileBatchPrintGridOptions2.MailClassConsolidatorDefault) {
								MailClass = mailClass;
								break;
							}
						}
					} else {
						foreach (MailClass mailClass in MailClasses) {
							if (mailClass.ToString() == Form1.ActiveProfileBatchPrintGridOptions2.MailClassDefault) {
								MailClass = mailClass;
								break;
							}
						}
					}
					// MailClass still holds the previous selection when no loop matched. So this
					// last fallback, the first entry of MailClasses, is reached only when there
					// was no class before. It relies on MailClasses holding at least one entry.
					if (MailClass == null) {
						MailClass = MailClasses[0];
					}
				}

				// Only an international record can be in RequiredFieldsEntered at this point. If
				// it ends up on ParcelSelect or ParcelSelectLightWeight, it is advanced to
				// PostalCodeFound.
				if (m_status_daz.Status == TalleRel.Common.ReadyStatus.RequiredFieldsEntered) {
					if (MailClass.MailService == TalleRel.Common.MailService.ParcelSelect || MailClass.MailService == TalleRel.Common.MailService.ParcelSelectLightWeight) {
						m_status_daz = new ReadyStatusClass(TalleRel.Common.ReadyStatus.PostalCodeFound);
					}
				}

				// Snaps the original weight up to the first table entry at least as heavy. With
				// ounces 35 and entries 10, 20, 40, m_weight becomes 40. A weight heavier than
				// every entry falls back to entry 0. The field is written directly rather than
				// through Weight, so the follow-up calls below are made explicitly.
				bool bWeightFound = false;
				foreach (WeightClass weight in m_weights) {
					if (ounces <= weight.OunceTenths) {
						this.m_weight = new WeightClass(weight.OunceTenths, weight.DisplayText);
						bWeightFound = true;
						break;
					}
				}
				if ((this.m_weight == null) || !bWeightFound) {
					this.m_weight = new WeightClass(((WeightClass)(this.m_weights[0])).OunceTenths, ((WeightClass)(this.m_weights[0])).DisplayText);
				}
				
				// These run only after country, mail class and weight are all final, because
				// status, insurance and postage each depend on all three.
				SetStatus();
				GetInsuranceFee();
				SetInsuranceEnabled();
				CalculatePostage();
				// m_containingList is null for a record that is not in a list; then no event is
				// raised. IndexOf supplies the row number the grid needs to redraw.
				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		/// <summary>
		/// This is a plain string, separate from Country.CountryCode, which is what the mail class
		/// logic reads. Setting it triggers no recalculation and no grid notification.
		/// </summary>
		public string CountryCode {
			get {
				return m_countrycode;
			}
			set {
				m_countrycode = value;
			}
		}
		
		public string Phone {
			get {
				return m_phone;
			}
			set {
				m_phone = value;

				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		public string Email {
			get {
				return m_email;
			}
			set {
				m_email = value;

				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		public string FromEmail {
			get {
				return m_fromemail;
			}
			set {
				m_fromemail = value;

				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		/// <summary>
		/// ReturnAddress1 to ReturnAddress6 and ReturnAddressFull are stored independently. No
		/// setter derives one from the others, so a caller changing lines must also set
		/// ReturnAddressFull if it should match.
		/// </summary>
		public string ReturnAddress1 {
			get {
				return m_returnaddress1;
			}
			set {
				m_returnaddress1 = value;

				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		public string ReturnAddress2 {
			get {
				return m_returnaddress2;
			}
			set {
				m_returnaddress2 = value;

				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		public string ReturnAddress3 {
			get {
				return m_returnaddress3;
			}
			set {
				m_returnaddress3 = value;

				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		public string ReturnAddress4 {
			get {
				return m_returnaddress4;
			}
			set {
				m_returnaddress4 = value;

				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		public string ReturnAddress5 {
			get {
				return m_returnaddress5;
			}
			set {
				m_returnaddress5 = value;

				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		public string ReturnAddress6 {
			get {
				return m_returnaddress6;
			}
			set {
				m_returnaddress6 = value;

				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		public string ReturnAddressFull {
			get {
				return m_returnaddressfull;
			}
			set {
				m_returnaddressfull = value;

				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		/// <summary>
		/// Any amount above 21474836 is stored as 0, not capped. For example, 30000000 becomes 0,
		/// while 21474836 is kept as is. After storing, the setter refreshes customs options and
		/// checks, hold-for-pickup (skipped for GalaxyPlugin records), the DAZzle layout in DAZzle
		/// mode, insurance and tracking options.
		/// </summary>
		public decimal Value {
			get {
				return m_value;
			}
			set {
				if (value > 21474836) {
					m_value = 0;
				} else {
					m_value = value;
				}

				GetCustomsFormTypeOptions();
				CheckCustomsData();

				if (this.RecordType != TalleRel.Common.OrderRecordType.GalaxyPlugin) {
					CheckHoldForPickup();
				}
				
				if (Form1.UsingDazzleMode()) {
					GetDAZzleLayoutPath();
				}
				
				GetInsuranceFee();
				SetInsuranceEnabled();
				GetTrackingOptions();
				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		/// <summary>
		/// Maps an automation code to a mail class. The code is looked up in the batch-print
		/// collection for GalaxyBatchPrint records and in the source collection for all others. If
		/// the code matches nothing, MailClass is left unchanged, but CheckDimensions still runs.
		/// </summary>
		public string MailClassCode {
			get {
				return m_mailclasscode;
			}
			set {
				m_mailclasscode = value;

				TalleRel.Common.MailClassAutomationObjectCollection mailClasses;
				
				if (this.RecordType == TalleRel.Common.OrderRecordType.GalaxyBatchPrint) {
					mailClasses = Form1.BatchPrintDataMailClassObjCollection;
				} else {
					mailClasses = Form1.SourceDataMailClassObjCollection;
				}
				
				foreach (TalleRel.Common.MailClassAutomationObject mailClassObjectEntry in mailClasses) {
					if (m_mailclasscode == mailClassObjectEntry.Code) {
						string mailClassName = mailClassObjectEntry.MailClass;
						
						if (mailClassName.StartsWith("Standard Post")) {
							// m_nonmachinable is updated only for names starting with "Standard
							// Post". For example, "Standard Post (non-machinable)" sets it to true
							// and the name becomes "Standard Post". Any other name leaves the flag
							// at its previous value.
							m_nonmachinable = (mailClassName.IndexOf("(non-machinable") >= 0);
							mailClassName = "Standard Post";
						}
						
						mailClassName = Utilities.TranslateOldMailclassStrings(mailClassName);
						
						// Unlike the Country setter, this test is an exact comparison with "US",
						// so an empty country code goes to the international branch here.
						if (this.m_country.CountryCode == "US") {
							foreach (MailClass mc in this.m_mailclasses) {
								// Non-consolidator classes are compared by the display name of a
								// fresh MailClass built from their service. Consolidator classes
								// are compared by their Description, since several can share one
								// service.
								string currentMC = new MailClass(mc.MailService).ToString();
								if (mc.ConsolidatorMailClass) {
									currentMC = mc.Description;
								}
								if (currentMC == mailClassName) {
									MailClass = mc;
									break;
								}
							}
						} else {
							foreach (MailClass mc in this.m_mailclasses) {
								string currentMC = new MailClass(mc.MailService).ToString();
								if (mc.ConsolidatorMailClass) {
									currentMC = mc.Description;
								}
								if (currentMC == mailClassName) {
									// For batch-print records on an international route,
									// GlobalExpressGuaranteed is skipped even when its name
									// matches. The search then continues to any later class with
									// the same name.
									if ((RecordType != TalleRel.Common.OrderRecordType.GalaxyBatchPrint) || (mc.MailService != MailService.GlobalExpressGuaranteed)) {
										MailClass = mc;
										break;
									}
								}
							}
						}
						
						// Stops after the first automation entry whose code matches, so later
						// entries with a duplicate code are never consulted.
						break;
					}
				}

				CheckDimensions();
				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		/// <summary>
		/// Looks the automation code up in the batch-print or the general collection, depending on
		/// RecordType. The match is accepted only if this record's current tracking options include
		/// the same ServiceOption.
		/// </summary>
		public string TrackingCode {
			get {
				return m_trackingcode;
			}
			set {
				m_trackingcode = value;
				
				bool setById = false;
				
				TalleRel.Common.ServiceOption_ObjectCollection trackingAutomationCollection;
				
				if (this.RecordType == TalleRel.Common.OrderRecordType.GalaxyBatchPrint) {
					trackingAutomationCollection = Form1.BatchPrintTrackingOptionAutomationCollection;
				} else {
					trackingAutomationCollection = Form1.TrackingOptionAutomationCollection;
				}
				
				// m_tracking is set to the option object from the automation collection, not the
				// matching entry of m_trackingoptions. It is written to the field directly, so the
				// hold-for-pickup check and postage calculation in the Tracking setter do not run
				// here. The outer loop stops at the first code match even when that option is
				// unavailable.
				foreach (TalleRel.Common.ServiceOptionClass trackingOption in trackingAutomationCollection) {
					if (m_trackingcode == trackingOption.AutomationCode) {
						foreach (TalleRel.Common.ServiceOptionClass availableOption in this.m_trackingoptions) {
							if (availableOption.ServiceOption == trackingOption.ServiceOption) {
								m_tracking = trackingOption;
								setById = true;
								break;
							}
						}
						break;
					}
				}
				
				// if our tracking code didn't match, or it matched a tracking OPTION that this order record can't do with the current MAIL CLASS, Try mapping by mail class
				// for short, what this says is if we can't find a tracking code match, OR if we can but we're violating the bUseDbTrackingValue "don't change the 
				// tracking automation code once it's entered" rule, then do the mail-class-based assignment of tracking codes.
				if(!setById || (setById && 
					(m_tracking.ServiceOption == TalleRel.Common.ServiceOption.DeliveryConfirmation ||  m_tracking.ServiceOption==TalleRel.Common.ServiceOption.SignatureConfirmation) &&
				   !Form1.ActiveProfile.bUseDbTrackingValue)) {					
					DoTrackingByMailClassAutomation();
				}	

				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		/// <summary>
		/// GroupCode, Description and the other plain setters below only store the value and notify
		/// the grid. Nothing else is recalculated.
		/// </summary>
		public string GroupCode {
			get {
				return m_groupcode;
			}
			set {
				m_groupcode = value;

				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		public string Description {
			get {
				return m_description;
			}
			set {
				m_description = value;

				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		/// <summary>
		/// The MailClass setter overwrites m_discountlevel through GetDiscountLevel, so a value set
		/// here lasts only until the mail class next changes.
		/// </summary>
		public int DiscountLevel {
			get {
				return m_discountlevel;
			}
			set {
				m_discountlevel = value;

				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		/// <summary>
		/// RubberStamp1 to RubberStamp10 and RubberStamp90 are independent text fields. Each only
		/// stores its value and notifies the grid.
		/// </summary>
		public string RubberStamp1 {
			get {
				return m_rubberstamp1;
			}
			set {
				m_rubberstamp1 = value;

				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		public string RubberStamp2 {
			get {
				return m_rubberstamp2;
			}
			set {
				m_rubberstamp2 = value;
				
				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		public string RubberStamp3 {
			get {
				return m_rubberstamp3;
			}
			set {
				m_rubberstamp3 = value;
				
				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		public string RubberStamp4 {
			get {
				return m_rubberstamp4;
			}
			set {
				m_rubberstamp4 = value;

				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		public string RubberStamp5 {
			get {
				return m_rubberstamp5;
			}
			set {
				m_rubberstamp5 = value;
				
				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		public string RubberStamp6 {
			get {
				return m_rubberstamp6;
			}
			set {
				m_rubberstamp6 = value;
				
				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		public string RubberStamp7 {
			get {
				return m_rubberstamp7;
			}
			set {
				m_rubberstamp7 = value;
				
				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		public string RubberStamp8 {
			get {
				return m_rubberstamp8;
			}
			set {
				m_rubberstamp8 = value;
				
				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		public string RubberStamp9 {
			get {
				return m_rubberstamp9;
			}
			set {
				m_rubberstamp9 = value;
				
				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		public string RubberStamp10 {
			get {
				return m_rubberstamp10;
			}
			set {
				m_rubberstamp10 = value;
				
				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		public string RubberStamp90 {
			get {
				return m_rubberstamp90;
			}
			set {
				m_rubberstamp90 = value;
				
				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		public string PartnerId {
			get {
				return m_partnerid;
			}
			set {
				m_partnerid = value;

				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		/// <summary>
		/// Each dimension setter runs CheckDimensions and then CalculatePostage, so postage is
		/// computed after the dimension check for the new size. LargePackage runs only
		/// CheckDimensions, and the two cubic flags run neither.
		/// </summary>
		public decimal PackageLength {
			get {
				return m_packagelength;
			}
			set {
				m_packagelength = value;
				
				CheckDimensions();
				CalculatePostage();
				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		public decimal PackageWidth {
			get {
				return m_packagewidth;
			}
			set {
				m_packagewidth = value;

				CheckDimensions();
				CalculatePostage();
				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		public decimal PackageHeight {
			get {
				return m_packageheight;
			}
			set {
				m_packageheight = value;

				CheckDimensions();
				CalculatePostage();
				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		public bool LargePackage {
			get {
				return m_largepackage;
			}
			set {
				m_largepackage = value;
				
				CheckDimensions();
				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		public bool Cubic {
			get {
				return m_cubic;
			}
			set {
				m_cubic = value;

				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		public bool CubicSoftPack {
			get {
				return m_cubicsoftpack;
			}
			set {
				m_cubicsoftpack = value;

				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		/// <summary>
		/// This integer is stored separately. It is not linked to Weight or m_weight by any setter
		/// here.
		/// </summary>
		public int WeightTenthsOz {
			get {
				return m_weighttenthsoz;
			}
			set {
				m_weighttenthsoz = value;

				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		/// <summary>
		/// Unlike Country and Weights, this stores the given WeightClass without snapping it to the
		/// weight table. The MailClass setter reads m_weight.OunceTenths, so m_weight must be
		/// non-null whenever a mail class is assigned.
		/// </summary>
		public WeightClass Weight {
			get {
				return m_weight;
			}
			set {
				m_weight = value;

				SetStatus();
				// Customs form options are refreshed on a weight change only for APO/FPO records.
				// Customs data is rechecked for every record.
				if (this.ApoFpo) {
					GetCustomsFormTypeOptions();
				}
				CheckCustomsData();
				
				// For batch-print records, the mail class may be re-picked by weight before
				// postage is calculated, so the postage figure reflects that pick.
				if (RecordType == TalleRel.Common.OrderRecordType.GalaxyBatchPrint) {
					DoMailClassByWeightAutomation();
				}
				
				CalculatePostage();
				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		/// <summary>
		/// True when a mail class is set and its service is one of the listed Priority variants,
		/// which include consolidator, two-day and flat-rate forms. False when there is no mail
		/// class.
		/// </summary>
		public bool IsPriorityMail {
			get {
				return ((this.m_mailclass != null) && ((this.m_mailclass.MailService == TalleRel.Common.MailService.Priority) || (this.m_mailclass.MailService == TalleRel.Common.MailService.CMMPriority) || (this.m_mailclass.MailService == TalleRel.Common.MailService.GEMPriorityMail) || (this.m_mailclass.MailService == TalleRel.Common.MailService.GEMPriorityMailFlatRate) || (this.m_mailclass.MailService == TalleRel.Common.MailService.CMMPriorityFlatRateBox) || (this.m_mailclass.MailService == TalleRel.Common.MailService.CMM2DayPriorityFlatRateBox) || (this.m_mailclass.MailService == TalleRel.Common.MailService.CMM2DayPriority) || (this.m_mailclass.MailService == TalleRel.Common.MailService.SAP2DayPriority) || (this.m_mailclass.MailService == TalleRel.Common.MailService.GEM2DayPriorityMail) || (this.m_mailclass.MailService == TalleRel.Common.MailService.CMM2DayPriorityFlatRateEnvelope) || (this.m_mailclass.MailService == TalleRel.Common.MailService.CMM2DayPriorityFlatRateEnvelope) || (this.m_mailclass.MailService == TalleRel.Common.MailService.MIMPriorityMail) || (this.m_mailclass.MailService == TalleRel.Common.MailService.CMMPriorityFlatRateEnvelope) || (this.m_mailclass.MailService == TalleRel.Common.MailService.GEMPriorityMailCF) || (this.m_mailclass.MailService == TalleRel.Common.MailService.CMMPriorityFlatRateSmallBox)));
			}
		}
		
		/// <summary>
		/// Covers the five Priority Mail Express services. The MailClass setter tests the same five
		/// inline before its 10:30 delivery check.
		/// </summary>
		public bool IsPriorityExpressMail {
			get {
				return ((this.m_mailclass != null) && ((this.m_mailclass.MailService == TalleRel.Common.MailService.PriorityMailExpress) || (this.m_mailclass.MailService == TalleRel.Common.MailService.PriorityMailExpressBox) || (this.m_mailclass.MailService == TalleRel.Common.MailService.PriorityMailExpressBoxLargeFlatRate) || (this.m_mailclass.MailService == TalleRel.Common.MailService.PriorityMailExpressBoxSmallFlatRate) || (this.m_mailclass.MailService == TalleRel.Common.MailService.PriorityMailExpressEnvelope)));
			}
		}

		/// <summary>
		/// True for FirstClass and FCPresortFlat, and false when no mail class is set.
		/// </summary>
		public bool IsFCPS {
			get {
				return ((this.m_mailclass != null) && ((this.m_mailclass.MailService == TalleRel.Common.MailService.FirstClass) || (this.m_mailclass.MailService == TalleRel.Common.MailService.FCPresortFlat)));
			}
		}
		
		/// <summary>
		/// Assigning null stores it and returns at once, so no recalculation and no grid
		/// notification take place. Any other class sets off the full chain below. Each step reads
		/// state left by the steps before it.
		/// </summary>
		public MailClass MailClass {
			get {
				return m_mailclass;
			}
			set {
				m_mailclass = value;
				if (m_mailclass == null) {
					return;
				}

				// Writes this record's country name into the MailClass object itself, which is the
				// same instance held in MailClasses.
				m_mailclass.Country = this.Country.CountryName;

				// Goes through the Weights setter, which replaces the weight table and snaps
				// m_weight to it, before the discount level reads m_weight below.
				Weights = m_mailclass.Weights;
				// DocumentsOnly is true only when there is exactly one customs content type and it
				// is Documents. m_customscontenttypes must be non-null.
				m_mailclass.DocumentsOnly = (m_customscontenttypes.Count == 1) && (m_customscontenttypes[0].ContentType == TalleRel.Common.CustomsContentTypeOption.Documents);
				
				// To run Dazzle, have to have a filled postal code AND country.
				if (m_mailclass.MailService == TalleRel.Common.MailService.ParcelSelect || m_mailclass.MailService == TalleRel.Common.MailService.ParcelSelectLightWeight) {
					// For ParcelSelect services, a postal code shorter than three characters in a
					// country that requires one sets NoPostalCodeFound. For example, "12" fails
					// while "123" passes. Otherwise only RequiredFieldsEntered is promoted to
					// PostalCodeFound, and any other status is left alone.
					if ((m_postalcode.Length < 3) && PostalCodeRequired(m_mailclass.Country)) {
						m_status_daz = new ReadyStatusClass(TalleRel.Common.ReadyStatus.NoPostalCodeFound);
					} else if(m_status_daz.Status == TalleRel.Common.ReadyStatus.RequiredFieldsEntered) {
						m_status_daz = new ReadyStatusClass(TalleRel.Common.ReadyStatus.PostalCodeFound);
					}
				} else {
					// Any other service moves both postal-code statuses back to
					// RequiredFieldsEntered and clears the customs tax ID. So a tax ID survives a
					// class change only when the new class is a ParcelSelect service.
					if (m_status_daz.Status == TalleRel.Common.ReadyStatus.PostalCodeFound) {
						m_status_daz = new ReadyStatusClass(TalleRel.Common.ReadyStatus.RequiredFieldsEntered);
					}
					
					if (m_status_daz.Status == TalleRel.Common.ReadyStatus.NoPostalCodeFound) {
						m_status_daz = new ReadyStatusClass(TalleRel.Common.ReadyStatus.RequiredFieldsEntered);
					}

					m_customstaxid = string.Empty;
				}
				
				// Only the ServiceOption of the old tracking choice is kept, because
				// GetTrackingOptions rebuilds m_trackingoptions for the new class and the old
				// object may not be in it.
				TalleRel.Common.ServiceOptionClass trackingBackup = null;
				
				if (m_tracking != null) {
					trackingBackup = new TalleRel.Common.ServiceOptionClass(m_tracking.ServiceOption);
				}
				
				GetTrackingOptions();
				
				// Default to no tracking, in case *restoring* no tracking fails.
				m_tracking = m_trackingoptions[0];
				
				// If the new list offers the same ServiceOption, that list entry is used.
				// Otherwise the entry-0 default stays.
				if (trackingBackup != null) {
					foreach (TalleRel.Common.ServiceOptionClass availableOption in this.m_trackingoptions) {
						if (availableOption.ServiceOption == trackingBackup.ServiceOption) {
							m_tracking = availableOption;
							break;
						}
					}
				}
				
				// If no valid tracking option detected AND a tracking option exists (ensures countries with FIDs, with m_trackingoptions = null have it skipped(can't call Count on null)), take the first tracking option found, so it isn't blank.
				if ((RecordType == TalleRel.Common.OrderRecordType.GalaxyBatchPrint) && (m_tracking == null) && (m_trackingoptions != null) && (m_trackingoptions.Count > 0)) {
					m_tracking = m_trackingoptions[0];
				}

				// Weight is passed in ounces: OunceTenths 25 gives 2.5. A weight of zero or less
				// passes 0.
				m_discountlevel = GetDiscountLevel(m_mailclass, (m_weight.OunceTenths > 0)?((decimal)(m_weight.OunceTenths)/10):0);

				GetCustomsFormTypeOptions();
				
				if (Form1.UsingDazzleMode()) {
					GetDAZzleLayoutPath();
				}
				
				// Tracking automation runs after the restore above, so it starts from the restored
				// or default option.
				DoTrackingByMailClassAutomation();
				
				if (this.RecordType != TalleRel.Common.OrderRecordType.GalaxyPlugin) {
					CheckHoldForPickup();
				}
				
				GetInsuranceFee();
				SetInsuranceEnabled();

				// The 10:30 delivery availability check runs only when a postal code is present
				// and the service is one of the five Priority Mail Express variants.
				if (this.m_postalcode.Length > 0 && this.MailClass != null) {
					if (this.MailClass.MailService == MailService.PriorityMailExpress || this.MailClass.MailService == MailService.PriorityMailExpressBox ||this.MailClass.MailService == MailService.PriorityMailExpressEnvelope ||this.MailClass.MailService == MailService.PriorityMailExpressBoxLargeFlatRate||this.MailClass.MailService == MailService.PriorityMailExpressBoxSmallFlatRate) {
						CheckExpressMail1030amDeliveryAvailability();
					}
				}
				
				// Customs, postage, dimensions and status come last because they depend on the
				// class, weight, tracking and insurance settled above.
				CheckCustomsData();
				CalculatePostage();
				
				CheckDimensions();
				
				SetStatus();
				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		/// <summary>
		/// A plain string field. Setting it notifies no grid and recalculates nothing.
		/// </summary>
		public string SourceShippingServiceString {
			get {
				return m_sourceshippingservicestring;
			}
			set {
				m_sourceshippingservicestring = value;
			}
		}
		
		/// <summary>
		/// The new option is not checked against TrackingOptions. Hold-for-pickup is rechecked
		/// (skipped for GalaxyPlugin records), and postage is recomputed.
		/// </summary>
		public TalleRel.Common.ServiceOptionClass Tracking {
			get {
				return m_tracking;
			}
			set {
				m_tracking = value;
				if (this.RecordType != TalleRel.Common.OrderRecordType.GalaxyPlugin) {
					CheckHoldForPickup();
				}
				CalculatePostage();
				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		/// <summary>
		/// Every class in the new collection has its PostageRate reset to 0, so no rate left over
		/// from an earlier calculation is shown. The value must be non-null because the loop
		/// enumerates it.
		/// </summary>
		public MailClasses_ObjectCollection MailClasses {
			get {
				return m_mailclasses;
			}
			set {
				m_mailclasses = value;
				
				foreach (MailClass mailClass in m_mailclasses) {
					mailClass.PostageRate = 0;
				}

				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		/// <summary>
		/// Replacing the options list does not revalidate m_tracking against it.
		/// </summary>
		public TalleRel.Common.ServiceOption_ObjectCollection TrackingOptions {
			get {
				return m_trackingoptions;
			}
			set {
				m_trackingoptions = value;

				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		public string TrackingNumber {
			get {
				return m_trackingnumber;
			}
			set {
				m_trackingnumber = value;

				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
		
		/// <summary>
		/// Replaces the weight table and snaps the current weight to it. m_weight is written
		/// directly, not through Weight, so no status or postage recalculation happens here. The
		/// MailClass setter, which calls this, makes those calls itself later.
		/// </summary>
		public ArrayList Weights {
			get {
				return m_weights;
			}
			set {
				//make sure to update other things associated with our object...in this case, also update their Weight object.
				m_weights = value;
				// With a current weight and a non-empty table, the weight moves up to the first
				// entry at least as heavy. For example, 12 tenths with entries 0, 16, 32 becomes
				// 16. A weight heavier than every entry falls back to entry 0.
				if ((m_weight != null) && (m_weights != null) && (m_weights.Count > 0)) {
				bool bWeightFound = false;
				foreach (WeightClass weight in m_weights) {
					if (m_weight.OunceTenths <= weight.OunceTenths) {
						m_weight = new WeightClass(weight.OunceTenths, weight.DisplayText);
						bWeightFound = true;
						break;
					}
				}
				if ((m_weight == null) || !bWeightFound) {
					m_weight = new WeightClass(((WeightClass)(m_weights[0])).OunceTenths, ((WeightClass)(m_weights[0])).DisplayText);
					}
				} else if (m_weights.Count > 0) {
					// With no current weight, the first entry above zero is taken. If every entry
					// is zero or less, m_weight stays as it was.
					foreach (WeightClass weight in m_weights) {
						if (weight.OunceTenths > 0) {
							m_weight = new WeightClass(weight.OunceTenths, weight.DisplayText);
							break;
						}
					}
				}

				if (this.m_containingList != null) {
					// Notify the grid that our data has changed.
					ListChangedEventArgs listChangedEvent = new ListChangedEventArgs(ListChangedType.ItemChanged, this.m_containingList.IndexOf(this));
					this.InvokeListChanged(listChangedEvent);
				}
			}
		}
	}
}
