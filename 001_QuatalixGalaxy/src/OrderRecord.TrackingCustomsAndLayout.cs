/*
 * Works out order settings that depend on the selected mail class and the active profile: the
 * tracking and signature options with a default pick, the ready status from package dimensions,
 * customs field values and content types, and the label layout path. Each method reads order
 * fields and static settings on Form1, then writes its results back into order fields. Callers
 * should therefore set the mail class, country, insurance and COD flags before rebuilding options.
 * GetTrackingOptions and GetDAZzleLayoutPath test their conditions top to bottom, and the first
 * matching branch decides the result. List-change events are passed up to the containing orders
 * list.
 */
namespace Quatalix.Galaxy
{
	using System;
	using System.Windows.Forms;

	using TalleRel.Common;

	public partial class OrderRecord
	{
		/// <summary>
		/// Rebuilds the tracking option list from scratch for the current mail class. It then
		/// strips signature confirmation where insurance or COD applies, and picks the first
		/// remaining entry when nothing is selected yet. m_tracking is only replaced when it is
		/// null or held the removed signature option, so any other earlier choice survives the
		/// rebuild.
		/// </summary>
		private void GetTrackingOptions()
		{
			// Without a mail class nothing is touched, and the previous list and selection stay as
			// they were.
			if (m_mailclass != null)
			{
				m_trackingoptions.Clear();
				// Consolidator classes are handled apart from the mail-service chain below.
				// International ones offer only None. Domestic ones offer None and Tracking, plus
				// signature confirmation for the listed services. Example: a domestic consolidator
				// on the media-mail service yields None, Tracking, SignatureConfirmation, and a
				// null selection becomes None.
				if (m_mailclass.ConsolidatorMailClass)
				{
					if (m_mailclass.International)
					{
						m_trackingoptions.Add(new ServiceOptionClass(ServiceOption.None));
					}
					else
					{
						m_trackingoptions.Add(new ServiceOptionClass(ServiceOption.None));
						m_trackingoptions.Add(new ServiceOptionClass(ServiceOption.TrackingOption));
						if (m_mailclass.MailService == MailService.USPSCStandardPost ||
							m_mailclass.MailService == MailService.USPSCStdPBPU ||
							m_mailclass.MailService == MailService.USPSCLibraryMail ||
							m_mailclass.MailService == MailService.USPSCLibMailPBPU ||
							m_mailclass.MailService == MailService.USPSCMediaMail ||
							m_mailclass.MailService == MailService.USPSCMedMailBPU ||
							m_mailclass.MailService == MailService.USPSCBdPrinted ||
							m_mailclass.MailService == MailService.USPSCBdPrintPBPU ||
							m_mailclass.MailService == MailService.USPSCFCMFlat ||
							m_mailclass.MailService == MailService.USPSCFCMLetter)
						{
							m_trackingoptions.Add(new ServiceOptionClass(ServiceOption.SignatureConfirmation));
						}
					}
				}
				else if (m_mailclass.MailService == MailService.USPSExpressMailInternational ||
						 m_mailclass.MailService == MailService.USPSPriorityInternational ||
						 m_mailclass.MailService == MailService.USPSFirstClassMailInternational ||
						 m_mailclass.MailService == MailService.USPSExpressMailIntlFlaRate ||
						 m_mailclass.MailService == MailService.None ||
						 m_mailclass.MailService == MailService.USPSExpressMailIntlFlaRateBxs ||
						 m_mailclass.MailService == MailService.USPSPMIntlFlatRateBoxes ||
						 m_mailclass.MailService == MailService.USPSPMIntlFlatRateEnvs ||
						 m_mailclass.MailService == MailService.USPSPMIntlFlatRateLegal ||
						 m_mailclass.MailService == MailService.USPSPMIntlFlatRatePad ||
						 m_mailclass.MailService == MailService.USPSFCMInternationalLarge ||
						 m_mailclass.MailService == MailService.USPSFCMInternationalMedium ||
						 m_mailclass.MailService == MailService.USPSPMIntlFlatRateWindowEnvs ||
						 m_mailclass.MailService == MailService.USPSExIntlPPFRB ||
						 m_mailclass.MailService == MailService.USPSExIntlPPFRBL ||
						 m_mailclass.MailService == MailService.USPSExpressMailIntlChPML ||
						 m_mailclass.MailService == MailService.USPSExpressMailIntlChFLRB ||
						 m_mailclass.MailService == MailService.USPSExMailIntlChPMFLRB ||
						 m_mailclass.MailService == MailService.USPSExpressMailIntlCh ||
						 (Form1.AppMode != "ELS" && (m_mailclass.MailService == MailService.USPSFirstClassMail ||
													 m_mailclass.MailService == MailService.USPSFirstClass)))
				{
					m_trackingoptions.Add(new ServiceOptionClass(ServiceOption.TrackingOption));
					// Only a destination other than US asks the rate library, so a US country code
					// keeps the single Tracking entry.
					if (m_country.CountryCode != "US")
					{
						// The call passes a fixed flag, the rate-library mail class and shape, the
						// destination code, the postmark date and today's date, with both dates
						// formatted MM/dd/yyyy. A true result replaces the options.
						if (Quatalix.Rates.RateDll.GetOptionalServiceAvailability2017(512u,
							m_mailclass.GetRateDllMailClass(),
							m_mailclass.GetRateDllMailpieceShape(),
							new System.Text.StringBuilder(m_country.CountryCode),
							new System.Text.StringBuilder(m_postmarkdate.ToString("MM/dd/yyyy")),
							new System.Text.StringBuilder(DateTime.Now.ToString("MM/dd/yyyy"))))
						{
							// Clearing drops the Tracking entry added just above, so the list ends
							// with one certificate-of-mailing entry marked free.
							m_trackingoptions.Clear();
							ServiceOptionClass soc = new ServiceOptionClass(ServiceOption.InternationalCertificateOfMailing);
							soc.FreeService = true;
							m_trackingoptions.Add(soc);
						}
					}
				}
				else if (m_mailclass.MailService == MailService.USPSOnlineMerchandiseReturn ||
						 m_mailclass.MailService == MailService.USPSOnlineMerchandiseReturnBPU ||
						 m_mailclass.MailService == MailService.USPSOnlineMerchandiseReturnEA ||
						 m_mailclass.MailService == MailService.USPSCrossBorderReturn)
				{
					// Return services end with a single None entry marked free.
					m_trackingoptions.Clear();
					ServiceOptionClass soprint = new ServiceOptionClass(ServiceOption.None);
					soprint.FreeService = true;
					m_trackingoptions.Add(soprint);
				}
				else if (m_mailclass.MailService == MailService.FedEx1DayFreight ||
						 m_mailclass.MailService == MailService.FedEx2DayFreight ||
						 m_mailclass.MailService == MailService.FedEx3DayFreight ||
						 m_mailclass.MailService == MailService.FedExEconomyFreight ||
						 m_mailclass.MailService == MailService.FedExGround ||
						 m_mailclass.MailService == MailService.FedExHomeDelivery)
				{
					// These freight and ground services get a single certificate-of-mailing entry
					// marked free, the same result as the true rate-library case above.
					m_trackingoptions.Clear();
					ServiceOptionClass socprint = new ServiceOptionClass(ServiceOption.InternationalCertificateOfMailing);
					socprint.FreeService = true;
					m_trackingoptions.Add(socprint);
				}
				else if (m_mailclass.MailService == MailService.USPSGlobalExpressNonDocs ||
						 m_mailclass.MailService == MailService.USPSGlobalExpressNonDocsNonRec)
				{
					// These two services offer only the Endorse option.
					m_trackingoptions.Clear();
					m_trackingoptions.Add(new ServiceOptionClass(ServiceOption.Endorse));
				}
				else if (m_mailclass.MailService == MailService.USPSPriorityFlatRateBox ||
						 m_mailclass.MailService == MailService.USPSPriorityRegionalRateEnvelopeBoxA ||
						 m_mailclass.MailService == MailService.USPSPriorityRegionalRateEnvelopeBoxC ||
						 m_mailclass.MailService == MailService.USPSPriorityPadFlatRateEnvelope ||
						 m_mailclass.MailService == MailService.USPSPriorityWindowFlatRateEnvelope)
				{
					// Flat and regional rate Priority pieces offer Tracking, plus signature
					// confirmation unless m_apofpo is set.
					m_trackingoptions.Add(new ServiceOptionClass(ServiceOption.TrackingOption));
					if (!m_apofpo)
					{
						m_trackingoptions.Add(new ServiceOptionClass(ServiceOption.SignatureConfirmation));
					}
				}
				else if (m_mailclass.MailService == MailService.USPSExpressMail ||
						 m_mailclass.MailService == MailService.USPSExpressMailSunday ||
						 m_mailclass.MailService == MailService.USPSExpressMailSundayHoliday ||
						 m_mailclass.MailService == MailService.USPSExpressMailSundayHolidayBPU ||
						 m_mailclass.MailService == MailService.USPSExpressMailSundayHolidayOnDemand ||
						 m_mailclass.MailService == MailService.USPSGuaranteedNextAfternoon ||
						 m_mailclass.MailService == MailService.USPSBigAndHeavyOvernight ||
						 m_mailclass.MailService == MailService.USPSGuaranteedMilitary ||
						 m_mailclass.MailService == MailService.USPSBigAndHeavyForeign ||
						 m_mailclass.MailService == MailService.USPSFourHourDelivery)
				{
					// The express and guaranteed services end with CertifiedMail as their only
					// entry.
					m_trackingoptions.Add(new ServiceOptionClass(ServiceOption.CertifiedMail));
				}
				else if (m_mailclass.MailService == MailService.USPSParcelPostEA)
				{
					m_trackingoptions.Add(new ServiceOptionClass(ServiceOption.TrackingOption));
					if (!m_apofpo)
					{
						m_trackingoptions.Add(new ServiceOptionClass(ServiceOption.SignatureConfirmation));
					}
				}
				else
				{
					// In "ELS" and "Jalvavia" modes, First-Class offers only the
					// signature-confirmation option bound to the scan form. In "ELS" mode the
					// international branch above excludes First-Class, so it lands here. In
					// "Jalvavia" mode that branch catches First-Class first, so this test is false
					// for it there.
					if ((Form1.AppMode == "ELS" || Form1.AppMode == "Jalvavia") &&
						(m_mailclass.MailService == MailService.USPSFirstClassMail ||
						 m_mailclass.MailService == MailService.USPSFirstClass))
					{
						m_trackingoptions.Add(new ServiceOptionClass(ServiceOption.SignatureConfirmationDCScanForm));
					}
					else if (m_mailclass.MailService != MailService.ConsolidatorMailClass)
					{
						// Any other service except the consolidator placeholder gets the default
						// pair: Tracking, plus signature confirmation unless m_apofpo is set.
						m_trackingoptions.Add(new ServiceOptionClass(ServiceOption.TrackingOption));
						if (!m_apofpo)
						{
							m_trackingoptions.Add(new ServiceOptionClass(ServiceOption.SignatureConfirmation));
						}
					}
					else
					{
						// Reached when the service value is ConsolidatorMailClass but the mail
						// class's ConsolidatorMailClass flag is false; it gets None and Tracking.
						m_trackingoptions.Add(new ServiceOptionClass(ServiceOption.None));
						m_trackingoptions.Add(new ServiceOptionClass(ServiceOption.TrackingOption));
					}
				}

				// The test is strictly greater than, so an insured value of 500 keeps signature
				// confirmation and 501 removes it. All three conditions must hold, including the
				// profile's insurance type equal to the literal checked.
				const int minInsuredValueForSigreqFree = 500; // over $500 insured then signature is free
				if (m_insurance && m_value > minInsuredValueForSigreqFree && Form1.ActiveProfile.InsuranceType == "USPS")
				{
					m_trackingoptions.RemoveOption(ServiceOption.SignatureConfirmation);
					// A selection of the removed option falls back to the first remaining entry.
					// An unset m_tracking is left for the default selection further down.
					if (m_tracking != null && m_tracking.ServiceOption == ServiceOption.SignatureConfirmation && m_trackingoptions.Count > 0)
					{
						m_tracking = m_trackingoptions[0];
					}
				}
				// COD removes signature confirmation on its own, whatever the insured value. A
				// selection that held it gets the same first-entry fallback.
				if (m_cod)
				{
					m_trackingoptions.RemoveOption(ServiceOption.SignatureConfirmation);
					if (m_tracking != null && m_tracking.ServiceOption == ServiceOption.SignatureConfirmation && m_trackingoptions.Count > 0)
					{
						m_tracking = m_trackingoptions[0];
					}
				}
				// The default pick is the first entry, so branch order decides it. For example,
				// the default domestic pair selects Tracking and a domestic consolidator list
				// selects None.
				if (m_tracking == null && m_trackingoptions.Count > 0)
				{
					m_tracking = m_trackingoptions[0];
				}
			}
		}

		/// <summary>
		/// Sets m_status from the package dimensions. For the two IPostParcelOptional content types
		/// on Priority, Priority Express or the ParcelPostEA service, any zero dimension sets
		/// WaitForEntryOut_Daz and returns early. Otherwise a large package needs all three
		/// dimensions positive to take its status from m_status_daz, and other packages always copy
		/// m_status_daz.
		/// </summary>
		private void CheckDimensions()
		{
			// Only exact zero counts here; the large-package test below treats negative values as
			// missing too.
			if (m_packageheight == 0M || m_packagelength == 0M || m_packagewidth == 0M)
			{
				if (SpecialContentsType == SpecialContentType.IPostParcelOptionalCN || SpecialContentsType == SpecialContentType.IPostParcelOptionalVOD)
				{
					if (IsPriorityMail || IsPriorityExpressMail || this.MailClass.MailService == MailService.USPSParcelPostEA)
					{
						m_status = new ReadyStatusClass(ReadyStatus.WaitForEntryOut_Daz);
						return;
					}
				}
			}
			if (m_largepackage)
			{
				if (m_packagelength > 0 && m_packagewidth > 0 && m_packageheight > 0)
				{
					// A new ReadyStatusClass is built from m_status_daz's status, so m_status is a
					// separate object.
					m_status = new ReadyStatusClass(m_status_daz.Status);
				}
				else 
				{
					// Example: length 10, width 5, height 0 on a large package ends here in
					// WaitForEntryOut_Daz.
					m_status = new ReadyStatusClass(ReadyStatus.WaitForEntryOut_Daz);
				}
			} 
			else
			{
				m_status = new ReadyStatusClass(m_status_daz.Status);
			}
		}

		/// <summary>
		/// Resets the customs form type list to a single Unknown entry. The selection is set to a
		/// separate Unknown instance, not the object held in the list.
		/// </summary>
		public void GetCustomsFormTypeOptions()
		{
			m_customsformtypes.Clear();
			m_customsformtypes.Add(new CustomsFormTypeClass(CustomsFormTypeOption.Unknown));
			m_customsformtype = new CustomsFormTypeClass(CustomsFormTypeOption.Unknown);
		}

		// set customs values based on active profile
		private void PrepareCustomsData()
		{
			// With no customs options on the active profile, every customs field on the order
			// keeps its current value.
			if (Form1.ActiveProfileCustomsOptions != null)
			{
				m_customsprintsenderscopy = Form1.ActiveProfileCustomsOptions.bPrintSendersCopy;
				m_customsaesitnexemption = Form1.ActiveProfileCustomsOptions.AesItnExemption;
				// The tax ID is copied only when the profile saves customs data; otherwise the
				// order keeps the one it has.
				if (Form1.ActiveProfileCustomsOptions.bSaveCustomsData)
				{
					m_customstaxid = Form1.ActiveProfileCustomsOptions.CustomsTaxID;
				}
				m_customslicensenumber = Form1.ActiveProfileCustomsOptions.LicenseNumber;
				m_customscertificatenumber = Form1.ActiveProfileCustomsOptions.CertificateNumber;
				m_customsinvoicenumber = Form1.ActiveProfileCustomsOptions.InvoiceNumber;
				m_customsimporterscustomsreference = Form1.ActiveProfileCustomsOptions.ImportersCustomsReference;
				m_customssenderscustomsreference = Form1.ActiveProfileCustomsOptions.SendersCustomsReference;
				m_customsaesitnexemption = Form1.ActiveProfileCustomsOptions.AesItnExemption;
				m_customscomments = Form1.ActiveProfileCustomsOptions.Comments;
				m_customssignername = Form1.ActiveProfile.CustomsSignerName;
				m_customscontentexplanation = Form1.ActiveProfileCustomsOptions.ContentsExplanation;
				// Content types come from case-sensitive substring searches in the profile's
				// ContentsType string. Each keyword adds at most one entry, in the fixed order
				// below. For example, "GIFT,DOCUMENTS" yields Gift then Documents, and
				// "COMMERCIALSAMPLE" still matches SAMPLE.
				m_customscontenttypes.Clear();
				if (Form1.ActiveProfileCustomsOptions.ContentsType.IndexOf("SAMPLE") >= 0)
				{
					m_customscontenttypes.Add(new CustomsContentTypeClass(CustomsContentTypeOption.CommercialSample));
				}
				if (Form1.ActiveProfileCustomsOptions.ContentsType.IndexOf("GIFT") >= 0)
				{
					m_customscontenttypes.Add(new CustomsContentTypeClass(CustomsContentTypeOption.Gift));
				}
				if (Form1.ActiveProfileCustomsOptions.ContentsType.IndexOf("DOCUMENTS") >= 0)
				{
					m_customscontenttypes.Add(new CustomsContentTypeClass(CustomsContentTypeOption.Documents));
				}
				if (Form1.ActiveProfileCustomsOptions.ContentsType.IndexOf("MERCHANDISE") >= 0)
				{
					m_customscontenttypes.Add(new CustomsContentTypeClass(CustomsContentTypeOption.Merchandise));
				}
				if (Form1.ActiveProfileCustomsOptions.ContentsType.IndexOf("RETURNEDGOODS") >= 0)
				{
					m_customscontenttypes.Add(new CustomsContentTypeClass(CustomsContentTypeOption.ReturnedGoods));
				}
				if (Form1.ActiveProfileCustomsOptions.ContentsType.IndexOf("DANGEROUSGOODS") >= 0)
				{
					m_customscontenttypes.Add(new CustomsContentTypeClass(CustomsContentTypeOption.DangerousGoods));
				}
				if (Form1.ActiveProfileCustomsOptions.ContentsType.IndexOf("HUMANITARIANDONATIONS") >= 0)
				{
					m_customscontenttypes.Add(new CustomsContentTypeClass(CustomsContentTypeOption.HumanitarianDonations));
				}
				// A profile containing "OTHER" adds Other.
				if (Form1.ActiveProfileCustomsOptions.ContentsType.IndexOf("OTHER") >= 0)
				{
					m_customscontenttypes.Add(new CustomsContentTypeClass(CustomsContentTypeOption.Other));
				}
			}
		}

		/// <summary>
		/// Rebuilds only the content-type list with the same keyword matching as PrepareCustomsData
		/// and leaves the other customs fields alone. With no profile customs options, the list is
		/// left unchanged.
		/// </summary>
		private void GetCustomsContentTypeOptions()
		{
			if (Form1.ActiveProfileCustomsOptions != null)
			{
				m_customscontenttypes.Clear();
				if (Form1.ActiveProfileCustomsOptions.ContentsType.IndexOf("SAMPLE") >= 0)
				{
					m_customscontenttypes.Add(new CustomsContentTypeClass(CustomsContentTypeOption.CommercialSample));
				}
				if (Form1.ActiveProfileCustomsOptions.ContentsType.IndexOf("GIFT") >= 0)
				{
					m_customscontenttypes.Add(new CustomsContentTypeClass(CustomsContentTypeOption.Gift));
				}
				if (Form1.ActiveProfileCustomsOptions.ContentsType.IndexOf("DOCUMENTS") >= 0)
				{
					m_customscontenttypes.Add(new CustomsContentTypeClass(CustomsContentTypeOption.Documents));
				}
				if (Form1.ActiveProfileCustomsOptions.ContentsType.IndexOf("MERCHANDISE") >= 0)
				{
					m_customscontenttypes.Add(new CustomsContentTypeClass(CustomsContentTypeOption.Merchandise));
				}
				if (Form1.ActiveProfileCustomsOptions.ContentsType.IndexOf("RETURNEDGOODS") >= 0)
				{
					m_customscontenttypes.Add(new CustomsContentTypeClass(CustomsContentTypeOption.ReturnedGoods));
				}
				if (Form1.ActiveProfileCustomsOptions.ContentsType.IndexOf("DANGEROUSGOODS") >= 0)
				{
					m_customscontenttypes.Add(new CustomsContentTypeClass(CustomsContentTypeOption.DangerousGoods));
				}
				if (Form1.ActiveProfileCustomsOptions.ContentsType.IndexOf("HUMANITARIANDONATIONS") >= 0)
				{
					m_customscontenttypes.Add(new CustomsContentTypeClass(CustomsContentTypeOption.HumanitarianDonations));
				}
				if (Form1.ActiveProfileCustomsOptions.ContentsType.IndexOf("OTHER") >= 0)
				{
					m_customscontenttypes.Add(new CustomsContentTypeClass(CustomsContentTypeOption.Other));
				}
			}
		}

		/// <summary>
		/// Returns true only for the thirteen consolidator service codes listed. The comparison is
		/// exact and case-sensitive, so a lower-case code returns false.
		/// </summary>
		private bool IsDHLGMIntlMailclass(MailClass mailclass)
		{
			if (mailclass.ConsolidatorServiceCode == "DHLGMBP" ||
				mailclass.ConsolidatorServiceCode == "DHLGMBS" ||
				mailclass.ConsolidatorServiceCode == "DHLGMPKPP" ||
				mailclass.ConsolidatorServiceCode == "DHLGMPKPS" ||
				mailclass.ConsolidatorServiceCode == "DHLGMPKIPA" ||
				mailclass.ConsolidatorServiceCode == "DHLGMPKISAL" ||
				mailclass.ConsolidatorServiceCode == "DHLGMPKPPLUS" ||
				mailclass.ConsolidatorServiceCode == "DHLGMPP" ||
				mailclass.ConsolidatorServiceCode == "DHLGMPS" ||
				mailclass.ConsolidatorServiceCode == "DHLGMPDEDDU" ||
				mailclass.ConsolidatorServiceCode == "DHLGMPDEDDP" ||
				mailclass.ConsolidatorServiceCode == "DHLGMPDPDDU" ||
				mailclass.ConsolidatorServiceCode == "DHLGMPDPDDP")
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Upper-cases the name before comparing, so "Brazil" and "brazil" both return true and
		/// every other name returns false.
		/// </summary>
		private bool PostalCodeRequired(string country)
		{
			if (country.ToUpper() == "BRAZIL")
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Picks m_dazzlelayoutpath from the active profile, testing branches top to bottom so the
		/// first match wins. The serial-number overrides beat every mail-class rule, and the
		/// APO/FPO, open-and-distribute, hold-for-pickup and reply cases beat the per-service
		/// layouts. An empty result falls back to the default layout, and the final value is
		/// trimmed.
		/// </summary>
		public void GetDAZzleLayoutPath()
		{
			// Without a mail class the previous layout path is kept.
			if (m_mailclass == null)
			{
				return;
			}

			// For the two serial numbers checked here, the trimmed rubber-stamp field becomes the
			// layout path. This needs client rules on and a non-empty field.
			if (String.Equals(Form1.SerialNumber, "553621", StringComparison.OrdinalIgnoreCase) && m_rubberstamp4.Length > 0 && Form1.ActiveProfile.bClientRules)
			{
				m_dazzlelayoutpath = m_rubberstamp4.Trim();
			}
			else if (String.Equals(Form1.SerialNumber, "676184", StringComparison.OrdinalIgnoreCase) && m_rubberstamp5.Length > 0 && Form1.ActiveProfile.bClientRules)
			{
				m_dazzlelayoutpath = m_rubberstamp5.Trim();
			}
			else if (m_mailclass.ConsolidatorMailClass)
			{
				if (m_mailclass.International)
				{
					// The customs row count decides the size: 5 or fewer rows take the small
					// international layout, 6 or more the large one.
					if (CustomsDataSet.CustomsDataTable.Rows.Count <= 5)
					{
						m_dazzlelayoutpath = Form1.ActiveProfile.ConsolidatorLabelIntlSmallLayout;
					}
					else
					{
						m_dazzlelayoutpath = Form1.ActiveProfile.ConsolidatorLabelIntlLargeLayout;
					}
				}
				else
				{
					m_dazzlelayoutpath = Form1.ActiveProfile.ConsolidatorLabelLayout;
				}
			}
			else if (ApoFpo && Form1.ActiveProfile.ApoFpoFiveOrLessCustomsLayout.Length > 0)
			{
				m_dazzlelayoutpath = Form1.ActiveProfile.ApoFpoFiveOrLessCustomsLayout;
			}
			else if (m_openanddistribute)
			{
				m_dazzlelayoutpath = Form1.ActiveProfile.OpenAndDistributeLayout;
			}
			else if (m_holdforpickup)
			{
				m_dazzlelayoutpath = Form1.ActiveProfile.HfpuLayout;
			}
			else if (m_replypostage && !m_mailclass.International && Form1.ActiveProfile.ReplyLayout.Length > 0)
			{
				m_dazzlelayoutpath = Form1.ActiveProfile.ReplyLayout;
			}
			else if (m_mailclass.MailService == MailService.None)
			{
				m_dazzlelayoutpath = Form1.ActiveProfile.NoneLayout;
			}
			else if (m_mailclass.MailService == MailService.USPSFirstClassMail)
			{
				m_dazzlelayoutpath = Form1.ActiveProfile.FirstClassEnvLayout;
			}
			else if (m_mailclass.MailService == MailService.USPSFirstClassMailInternational)
			{
				m_dazzlelayoutpath = Form1.ActiveProfile.FirstClassIntlEnvLayout;
			}
			else if (m_mailclass.MailService == MailService.USPSFirstClass ||
				     m_mailclass.MailService == MailService.USPSFirstClassMailEA ||
				     m_mailclass.MailService == MailService.USPSFirstClassEDoc)
			{
				m_dazzlelayoutpath = Form1.ActiveProfile.FirstClassLayout;
			}
			else if (m_mailclass.MailService == MailService.USPSPriorityEA ||
					 m_mailclass.MailService == MailService.USPSPriorityEDoc ||
					 m_mailclass.MailService == MailService.USPSPriorityCubic ||
					 m_mailclass.MailService == MailService.USPSPriorityNonPresortFlat ||
					 m_mailclass.MailService == MailService.USPSPriorityCubicNonPresort ||
					 m_mailclass.MailService == MailService.USPSPriorityMetered ||
					 m_mailclass.MailService == MailService.USPSPriorityStampTab ||
					 m_mailclass.MailService == MailService.USPSPriorityStampEnvelope ||
					 m_mailclass.MailService == MailService.USPSPriorityPresortFlat ||
					 m_mailclass.MailService == MailService.USPSPriorityFlatRateEnvelope ||
					 m_mailclass.MailService == MailService.USPSPriorityFlatRateBox ||
					 m_mailclass.MailService == MailService.USPSPriorityRegionalRateEnvelopeBoxA ||
					 m_mailclass.MailService == MailService.USPSPriorityRegionalRateEnvelopeBoxB
					 )
			{
				m_dazzlelayoutpath = Form1.ActiveProfile.PriorityLayout;
			}
			else if (m_mailclass.MailService == MailService.USPSPriority)
			{ 
				m_dazzlelayoutpath = Form1.ActiveProfile.PriorityLayout;
			}
			else if (m_mailclass.MailService == MailService.USPSParcelPost)
			{
				m_dazzlelayoutpath = Form1.ActiveProfile.ParcelPostLayout;
			}
			else if (m_mailclass.MailService == MailService.USPSParcelPostEA)
			{
				m_dazzlelayoutpath = Form1.ActiveProfile.ParcelPostLayout;
			}
			else if (m_mailclass.MailService == MailService.USPSMediaMail)
			{
				m_dazzlelayoutpath = Form1.ActiveProfile.MediaMailLayout;
			}
			else if (m_mailclass.MailService == MailService.USPSBdPrinted ||
					 m_mailclass.MailService == MailService.USPSBdPrintedEA)
			{
				m_dazzlelayoutpath = Form1.ActiveProfile.BoundPrintedLayout;
			}
			else if (m_mailclass.MailService == MailService.USPSLibraryMail)
			{
				m_dazzlelayoutpath = Form1.ActiveProfile.LibraryMailLayout;
			}
			else if (m_mailclass.MailService == MailService.USPSExpressMail ||
					 m_mailclass.MailService == MailService.USPSExpressMailSunday ||
					 m_mailclass.MailService == MailService.USPSExpressMailSundayHoliday ||
					 m_mailclass.MailService == MailService.USPSExpressMailSundayHolidayBPU ||
					 m_mailclass.MailService == MailService.USPSExpressMailSundayHolidayOnDemand)
			{
				m_dazzlelayoutpath = Form1.ActiveProfile.ExpressLayout;
			}
			else if (m_mailclass.MailService == MailService.USPSFirstClassMailInternational ||
					 m_mailclass.MailService == MailService.USPSPriorityInternational)
			{
				// A customs form type of None takes the no-customs layout. Otherwise the mail
				// class's International flag chooses between the international and default
				// layouts.
				if (m_customsformtype.FormType == CustomsFormTypeOption.None)
				{
					m_dazzlelayoutpath = Form1.ActiveProfile.FirstClassIntlNoCustomsLayout;
				}
				else
				{
					if (m_mailclass.International)
					{
						m_dazzlelayoutpath = Form1.ActiveProfile.IntlFiveOrLessCustomsLayout;
					}
					else
					{
						m_dazzlelayoutpath = Form1.ActiveProfile.DefaultLayout;
					}
				}
			}
			else
			{
				if (m_mailclass.International)
				{
					m_dazzlelayoutpath = Form1.ActiveProfile.IntlFiveOrLessCustomsLayout;
				}
				else
				{
					m_dazzlelayoutpath = Form1.ActiveProfile.DefaultLayout;
				}
			}

			// Any branch that produced an empty string falls back to DefaultLayout. For example,
			// hold-for-pickup with an empty HfpuLayout ends with the default layout.
			if (m_dazzlelayoutpath != null && m_dazzlelayoutpath.Length == 0)
			{
				m_dazzlelayoutpath = Form1.ActiveProfile.DefaultLayout;
			}

			m_dazzlelayoutpath = m_dazzlelayoutpath.Trim();
		}

		/// <summary>
		/// Forwards a list-change event to the containing list. m_containingList must be an
		/// OrdersList, or the cast throws InvalidCastException.
		/// </summary>
		protected virtual void InvokeListChanged(System.ComponentModel.ListChangedEventArgs e)
		{
			((OrdersList)m_containingList).InvokeOnListChanged(e);
		}
	}
}
