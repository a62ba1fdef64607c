/*
 * Computes an order's postage and the fees for its extra services, stores the totals on the
 * record, and fills in a rate for each offered mail class. It turns the record's weight, package
 * dimensions and declared value into the integer units the rate library takes. It then runs an
 * international or a domestic base-rate lookup, chosen by destination country. Next it adds fees
 * for the chosen tracking option, registered, certified, restricted delivery, return receipt, COD,
 * adult signature and insurance. Library amounts are in thousandths and are divided by 1000 when
 * stored. A flag stops a nested call from running while a calculation is in progress.
 */
using Quatalix;
using Quatalix.Rates;
using TalleRel.AddressBook;
using TalleRel.Common;
using TalleRel.Plugins.Interfaces;
using System;
using System.Text;

namespace Quatalix.Galaxy
{
	public partial class OrderRecord
	{
		/// <summary>
		/// These are bit flags passed to the rate library as option lists. Each single option is a
		/// distinct power of two.
		/// </summary>
		private const uint RateOptionRegisteredMail = 1;
		private const uint RateOptionInsuredMail = 2;
		private const uint RateOptionCertified = 4;
		private const uint RateOptionRestrictedDelivery = 8;
		private const uint RateOptionReturnReceipt = 128;
		private const uint RateOptionDeliveryConfirmation = 512;
		private const uint RateOptionCollectOnDelivery = 2048;
		/// <summary>
		/// Each combined value is the OR of two single flags: 2049 = 2048|1, 8194 = 8192|2, 131076
		/// = 131072|4, 262148 = 262144|4. The library prices the pair as one option.
		/// </summary>
		private const uint RateOptionRegisteredMailWithCollectOnDelivery = 2049;
		private const uint RateOptionGroundTrackingAdult = 8192;
		private const uint RateOptionGroundTrackingAdultInsured = 8194;
		private const uint RateOptionAdultSignatureRequired = 131072;
		private const uint RateOptionCertifiedWithAdultSignatureRequired = 131076;
		private const uint RateOptionAdultSignatureRestrictedDelivery = 262144;
		private const uint RateOptionCertifiedWithAdultSignatureRestrictedDelivery = 262148;

        private void CalculatePostage()
		{
			// A call made while a calculation is running returns at once and changes nothing. The
			// flag is set next and cleared on each normal return path.
			if (bCalculatingPostage)
			{
				return ;
			}
			bCalculatingPostage = true;
			int discountLevel = 0;
			int basePostage = 0;
			// Package dimensions are held in hundredths, rounded up. For example, 4.251 becomes
			// 426.
			int PackageLengthInHundress = 0;
			int PackageWidthInHundress = 0;
			int PackageHeightInHundress = 0;
			bool Cubic;
			bool zoneing;
			bool bOversize = false;
			bool IsMachinable = true;
			bool bBalloon = false;
			bool isDDU = false;
			int container = 0;
			int RateDLLMailClass = 0;
			int RateDLLMailpieceShape = 0;
			StringBuilder sbErrorMessage = new StringBuilder(1000);
			StringBuilder DestinationPostalCode;
			// Without weight, mail class, tracking and country nothing can be rated. The flag is
			// cleared here so later calls can still run.
			if (m_weight == null || m_mailclass == null || m_tracking == null || m_country == null)
			{
				bCalculatingPostage = false;
				return ;
			}
			IsMachinable = !m_nonmachinable;
			// If a dimension conversion throws, the exception is swallowed and that dimension
			// stays 0 for the rate lookups.
			try
			{
				PackageHeightInHundress = (int) Math.Ceiling((decimal) 100 * m_packageheight);
			}
			catch
			{
			}
			try
			{
				PackageLengthInHundress = (int) Math.Ceiling((decimal) 100 * m_packagelength);
			}
			catch
			{
			}
			try
			{
				PackageWidthInHundress = (int) Math.Ceiling((decimal) 100 * m_packagewidth);
			}
			catch
			{
			}
			RateDLLMailClass = m_mailclass.GetRateDllMailClass();
			// A CRITICAL class with ground tracking adult selected is rated as CRITICAL_SIG. The
			// tracking-options loop below then zeroes that option's fee for this class.
			if (RateDLLMailClass == RateDll.POSTAGE_CLASS_CRITICAL && m_tracking != null && m_tracking.ServiceOption == ServiceOption.eServiceOptionGroundTrackingAdult)
			{
				RateDLLMailClass = RateDll.POSTAGE_CLASS_CRITICAL_SIG;
			}
			RateDLLMailpieceShape = m_mailclass.GetRateDllMailpieceShape();
			// The soft-pack shape is applied first, so the irregular-parcel check below overrides
			// it for the four listed services.
			if (m_cubicsoftpack)
			{
				RateDLLMailpieceShape = RateDll.SHAPE_SOFT_PACK;
			}
			if (m_mailclass.MailService == TalleRel.Common.MailService.eMailserviceGroundAdvantage || m_mailclass.MailService == TalleRel.Common.MailService.eMailserviceMediaMailParcelpost || m_mailclass.MailService == TalleRel.Common.MailService.eMailserviceGroundCommercial || m_mailclass.MailService == TalleRel.Common.MailService.eMailserviceParcelSelectGround)
			{
				if (m_irregularparcel)
				{
					RateDLLMailpieceShape = RateDll.SHAPE_IREG_PARCEL;
				}
			}
			// The country is uppercased and trimmed so it matches the "USA" and "UNITED STATES"
			// comparisons. A blank country counts as domestic.
			StringBuilder DestinationCountryUpper = new StringBuilder(m_country.CountryName.ToUpper().Trim(), 1024);
			if (DestinationCountryUpper.Length == 0)
			{
				DestinationCountryUpper.Insert(0, "USA");
			}
			StringBuilder DestinationState1 = new StringBuilder(m_state);
			DestinationPostalCode = new StringBuilder(m_postalcode.ToString());
			// Open-and-distribute applies only to Priority or Express rectangular parcels when the
			// matching account discount level is above 1. A container code replaces the shape only
			// when it is positive, and isDDU goes to the domestic lookup.
			if (m_openanddistribute)
			{
				if (RateDLLMailClass == RateDll.POSTAGE_CLASS_PRIORITY && RateDLLMailpieceShape == RateDll.SHAPE_RECT_PARCEL && Form1.OutboundAccount.GetPMODDiscountRateLevel() > 1 || RateDLLMailClass == RateDll.POSTAGE_CLASS_EXPRESS && RateDLLMailpieceShape == RateDll.SHAPE_RECT_PARCEL && Form1.OutboundAccount.GetPMEODDiscountRateLevel() > 1)
				{
					isDDU = PMOD.IsDDU(this);
					container = PMOD.GetRateDllContainer(OpenAndDistributeContainer, this.MailClass.MailService);
					if (container > 0)
					{
						RateDLLMailpieceShape = container;
					}
				}
			}
			DateTime RateDate = m_postmarkdate;
			// Before the PostageRateJan2016 date is reached, a listed service with a postmark on
			// or after that date is rated at the current date instead. RateDate feeds only the
			// international lookup; the domestic call uses m_postmarkdate.
			if (DateTime.Now < Quatalix.Rates.RateDll.PostageRateJan2016)
			{
				if (RateDate >= Quatalix.Rates.RateDll.PostageRateJan2016)
				{
					if (m_mailclass.MailService == TalleRel.Common.MailService.eMailserviceParcelSelect || m_mailclass.MailService == TalleRel.Common.MailService.eMailserviceParcelSelect_NonMachinable || m_mailclass.MailService == TalleRel.Common.MailService.eMailserviceParcelSelect_MachinableLarge || m_mailclass.MailService == TalleRel.Common.MailService.eMailserviceParcelSelect_IrregularParcel || m_mailclass.MailService == TalleRel.Common.MailService.eMailserviceRetail_Ground || m_mailclass.MailService == TalleRel.Common.MailService.eMailserviceMediaMail || m_mailclass.MailService == TalleRel.Common.MailService.eMailserviceLibraryMail || m_mailclass.MailService == TalleRel.Common.MailService.eMailserviceLibraryMailBPM || m_mailclass.MailService == TalleRel.Common.MailService.eMailserviceLibraryMailBPM_MachinableLarge || m_mailclass.MailService == TalleRel.Common.MailService.eMailserviceLibraryMailBPM_IrregularParcel || m_mailclass.MailService == TalleRel.Common.MailService.eMailserviceLibraryMailBPM_Oversize || m_mailclass.MailService == TalleRel.Common.MailService.eMailserviceParcelSelect_Oversize)
					{
						RateDate = DateTime.Now;
					}
				}
			}
			// This holds tenths of an ounce: 25 means 2.5 oz. When zero weights
			// may print, the first positive weight in Weights stands in, so a rate can still be
			// found.
			int weightOunceTenths = m_weight.OunceTenths;
			if (weightOunceTenths == 0 && Form1.ActiveProfile.bAllowPrintZeroWeight)
			{
				foreach (WeightClass weight in Weights)
				{
					if (weight.OunceTenths > 0)
					{
						weightOunceTenths = weight.OunceTenths;
						break;
					}
				}
			}
			// weightOunces is the weight in ounces and feeds only the discount-level lookup. It is 0 when
			// no positive weight was found.
			decimal weightOunces = weightOunceTenths > 0 ? weightOunceTenths / new decimal(10) : new decimal(0);
			// With discount display off, level 0 is passed. In both cases the library may change
			// the level through ref.
			if (Form1.ActiveProfile.bDisplayDiscountRate)
			{
				discountLevel = GetDiscountLevel(m_mailclass, weightOunces);
			}
			else
			{
				discountLevel = 0;
			}
			// Any country other than these two names takes the international path. A zero mail
			// class or zero weight skips both lookups and leaves basePostage at 0.
			if (RateDLLMailClass != 0 && weightOunceTenths != 0 && DestinationCountryUpper.ToString() != "USA" && DestinationCountryUpper.ToString() != "UNITED STATES")
			{
				int orig_zone;
				orig_zone = -1;
				if (RateDLLMailClass == RateDll.POSTAGE_CLASS_INTL_EGS || RateDLLMailClass == RateDll.POSTAGE_CLASS_INTL_EGSSS)
				{
					// Only the two EGS classes get an origin zone from the zone chart. All others
					// pass -1.
					orig_zone = Form1.ZoneChart.GetZone("33126", false);
				}
				// basePostage receives the base postage in thousandths. weightOunceTenths, IsMachinable
				// and discountLevel are passed by ref and may be changed by the library. The
				// sender ZIP is the mailing ZIP when set, or else the from ZIP.
				RateDll.GetIntlRate2018(DestinationCountryUpper, RateDLLMailClass, RateDLLMailpieceShape, ref weightOunceTenths, PackageHeightInHundress, PackageWidthInHundress, PackageLengthInHundress, ref IsMachinable, ref discountLevel, ref basePostage, sbErrorMessage, orig_zone, DestinationPostalCode, new StringBuilder((Form1.OutboundAccount.MailingZipCode.Length > 0 ? Form1.OutboundAccount.MailingZipCode : Form1.OutboundAccount.FromZipCode)), new StringBuilder(RateDate.ToString("MM/dd/yyyy")), !HasNonDocCustomsTypes());
			}
			else if (RateDLLMailClass != 0 && weightOunceTenths != 0 && m_postalcode.Length > 0)
			{
				if (DestinationCountryUpper.ToString() == "USA" || DestinationCountryUpper.ToString() == "UNITED STATES")
				{
					Cubic = Form1.OutboundAccount.GetPMCubicPricing();
					// Zoned rating is turned off only in the two named app modes. Cubic starts
					// from the account setting, and the library's result is kept in m_cubic.
					zoneing = Form1.AppMode != "CNSBP" && Form1.AppMode != "CNSBPCAT";
					RateDll.GetDomesticRate2016(RateDLLMailClass, RateDLLMailpieceShape, m_zone, false, ref weightOunceTenths, PackageHeightInHundress, PackageWidthInHundress, PackageLengthInHundress, ref bOversize, ref IsMachinable, ref bBalloon, ref basePostage, sbErrorMessage, DestinationState1, false, ref discountLevel, ref Cubic, isDDU, Form1.OutboundAccount.RateShop, Form1.OutboundAccount.MeterType, new StringBuilder(m_postmarkdate.ToString("MM/dd/yyyy")), zoneing);
					m_cubic = Cubic;
				}
			}
			// Postage-chart records also copy the base rate, without service fees, to the mail
			// class. For example, 8450 becomes 8.45.
			if (RecordType == OrderRecordType.ePostageChart)
			{
				if (basePostage == 0)
				{
					MailClass.PostageRate = new decimal(0);
				}
				else
				{
					MailClass.PostageRate = (decimal) basePostage / new decimal(1000);
				}
			}
			// For non-consolidator classes, each tracking option's fee and free flag are
			// refreshed. The list can then show current prices before one is selected below.
			if (!m_mailclass.ConsolidatorMailClass)
			{
				foreach (ServiceOptionClass i in TrackingOptions)
				{
					// Signature confirmation is shown as paid with no fee.
					if (i.ServiceOption == ServiceOption.eServiceOptionSignatureConfirmation)
					{
						i.FreeService = false;
						i.Fee = 0;
					}
					else if (i.ServiceOption == ServiceOption.eServiceOptionDelivery)
					{
						// Delivery confirmation is marked free for these services, but its fee is
						// still looked up and stored.
						if (m_mailclass.MailService == TalleRel.Common.MailService.eMailserviceFirstClass || m_mailclass.MailService == TalleRel.Common.MailService.eMailserviceMediaMailParcelpost || m_mailclass.MailService == TalleRel.Common.MailService.eMailservicePriority || m_mailclass.MailService == TalleRel.Common.MailService.eMailserviceFirstClassLargeEnvelope || m_mailclass.MailService == TalleRel.Common.MailService.eMailserviceMetro || m_mailclass.MailService == TalleRel.Common.MailService.eMailserviceFirstClass_NonMachinable || m_mailclass.MailService == TalleRel.Common.MailService.eMailserviceFirstClass_IrregularParcel || m_mailclass.MailService == TalleRel.Common.MailService.eMailserviceFirstClass_MachinableLarge || m_mailclass.MailService == TalleRel.Common.MailService.eMailserviceFirstClass_PostcardPresort || m_mailclass.MailService == TalleRel.Common.MailService.eMailservicePriority_IrregularParcel || m_mailclass.MailService == TalleRel.Common.MailService.eMailservicePriority_MachinableLarge || m_mailclass.MailService == TalleRel.Common.MailService.eMailservicePriority_Postcard || m_mailclass.MailService == TalleRel.Common.MailService.eMailservicePriority_SmallFlatRateBox || m_mailclass.MailService == TalleRel.Common.MailService.eMailservicePriority_FlatRateEnvelope || m_mailclass.MailService == TalleRel.Common.MailService.eMailservicePriority_FlatRateEnvelope_Legal || m_mailclass.MailService == TalleRel.Common.MailService.eMailserviceGroundCommercial || m_mailclass.MailService == TalleRel.Common.MailService.eMailserviceStandardPost || m_mailclass.MailService == TalleRel.Common.MailService.eMailserviceStandardPostPresort)
						{
							i.FreeService = true;
						}
						else if (m_mailclass.MailService == TalleRel.Common.MailService.eMailserviceGroundAdvantage || m_mailclass.MailService == TalleRel.Common.MailService.eMailserviceGroundCommercialTracked || m_mailclass.MailService == TalleRel.Common.MailService.eMailserviceGroundCommercial)
						{
							i.FreeService = true;
						}
						else
						{
							i.FreeService = false;
						}
						// The declared value is passed in cents, truncated. For example, 12.345
						// becomes 1234.
						int deliveryFee = Quatalix.Rates.RateDll.GetOptionalServiceRate2015(RateOptionDeliveryConfirmation, RateDLLMailClass, (int)((decimal) 100 * m_value), DestinationCountryUpper, GetDiscountLevel(m_mailclass, weightOunces), GetFreeInsuranceThreshold(), m_zone, m_weight.OunceTenths, new StringBuilder(m_postmarkdate.ToString("MM/dd/yyyy")));
						i.Fee = deliveryFee > 0 ? (decimal) deliveryFee / new decimal(1000) : new decimal(0);
					}
					else if (i.ServiceOption == ServiceOption.eServiceOptionGroundTrackingAdult)
					{
						i.FreeService = false;
						int adultSigTrackingDiscountLevel = GetDiscountLevel(m_mailclass, weightOunces);
						decimal value = (decimal)100 * m_value;
						int valueInt = (int)value;
						int freeInsuranceThreshold = GetFreeInsuranceThreshold();
						int adultSigTrackingFee = Quatalix.Rates.RateDll.GetOptionalServiceRate2015(RateOptionGroundTrackingAdult, RateDLLMailClass, valueInt, DestinationCountryUpper, adultSigTrackingDiscountLevel, freeInsuranceThreshold, m_zone, m_weight.OunceTenths, new StringBuilder(m_postmarkdate.ToString("MM/dd/yyyy")));
						i.Fee = (adultSigTrackingFee > 0 ? (decimal)adultSigTrackingFee / new decimal(1000) : new decimal(0));
						// Under CRITICAL_SIG the adult-tracking charge is part of the class rate,
						// so the option shows no separate fee.
						if (RateDLLMailClass == RateDll.POSTAGE_CLASS_CRITICAL_SIG)
						{
							i.FreeService = false;
							i.Fee = 0;
						}
					}
				}
			}
			// The first option matching the requested service becomes the selected Tracking. If
			// none matches, Tracking is left as it was.
			foreach (ServiceOptionClass i in TrackingOptions)
			{
				if (m_tracking.ServiceOption == i.ServiceOption)
				{
					Tracking = i;
					break;
				}
			}
			int packageSpecialServicesFee = 0;
			// From here on, domestic lookups for optional services get an empty country string.
			// "UNITED STATES" is not cleared.
			if (DestinationCountryUpper.ToString() == "USA")
			{
				DestinationCountryUpper.Length = 0;
			}
			if (m_tracking != null && m_tracking.ServiceOption == ServiceOption.eServiceOptionDelivery)
			{
				packageSpecialServicesFee = Quatalix.Rates.RateDll.GetOptionalServiceRate2015(RateOptionDeliveryConfirmation, RateDLLMailClass, (int)((decimal) 100 * m_value), DestinationCountryUpper, GetDiscountLevel(m_mailclass, weightOunces), GetFreeInsuranceThreshold(), m_zone, m_weight.OunceTenths, new StringBuilder(m_postmarkdate.ToString("MM/dd/yyyy")));
			}
			else if (m_tracking != null && m_tracking.ServiceOption == ServiceOption.eServiceOptionGroundTrackingAdult)
			{
				// With USPS insurance, the combined adult-tracking-plus-insured rate is fetched
				// and the insured rate is taken away. Only the tracking share stays here, because
				// insurance is added separately below.
				if (m_insurance && Form1.ActiveProfile.InsuranceType == "USPS")
				{
					packageSpecialServicesFee = Quatalix.Rates.RateDll.GetOptionalServiceRate2015(RateOptionGroundTrackingAdultInsured, RateDLLMailClass, (int)((decimal) 100 * m_value), DestinationCountryUpper, GetDiscountLevel(m_mailclass, weightOunces), GetFreeInsuranceThreshold(), m_zone, m_weight.OunceTenths, new StringBuilder(m_postmarkdate.ToString("MM/dd/yyyy")));
					packageSpecialServicesFee = packageSpecialServicesFee - Quatalix.Rates.RateDll.GetOptionalServiceRate2015(RateOptionInsuredMail, RateDLLMailClass, (int)((decimal) 100 * m_value), DestinationCountryUpper, GetDiscountLevel(m_mailclass, weightOunces), GetFreeInsuranceThreshold(), m_zone, m_weight.OunceTenths, new StringBuilder(m_postmarkdate.ToString("MM/dd/yyyy")));
				}
				else
				{
					packageSpecialServicesFee = Quatalix.Rates.RateDll.GetOptionalServiceRate2015(RateOptionGroundTrackingAdult, RateDLLMailClass, (int)((decimal) 100 * m_value), DestinationCountryUpper, GetDiscountLevel(m_mailclass, weightOunces), GetFreeInsuranceThreshold(), m_zone, m_weight.OunceTenths, new StringBuilder(m_postmarkdate.ToString("MM/dd/yyyy")));
				}
				// For the two StandardPost services, the adult-tracking fee is dropped.
				if (m_mailclass.MailService == TalleRel.Common.MailService.eMailserviceStandardPostPresort || m_mailclass.MailService == TalleRel.Common.MailService.eMailserviceStandardPost)
				{
					packageSpecialServicesFee = 0;
				}
			}
			// Each selected extra service adds its fee in thousandths to the same total that is
			// later added to basePostage.
			if (!m_mailclass.ConsolidatorMailClass)
			{
				if (m_registeredmail)
				{
					packageSpecialServicesFee = packageSpecialServicesFee + Quatalix.Rates.RateDll.GetOptionalServiceRate2015(RateOptionRegisteredMail, RateDLLMailClass, (int)((decimal) 100 * m_value), DestinationCountryUpper, GetDiscountLevel(m_mailclass, weightOunces), GetFreeInsuranceThreshold(), m_zone, m_weight.OunceTenths, new StringBuilder(m_postmarkdate.ToString("MM/dd/yyyy")));
				}
				if (m_restricteddelivery)
				{
					packageSpecialServicesFee = packageSpecialServicesFee + Quatalix.Rates.RateDll.GetOptionalServiceRate2015(RateOptionRestrictedDelivery, RateDLLMailClass, (int)((decimal) 100 * m_value), DestinationCountryUpper, GetDiscountLevel(m_mailclass, weightOunces), GetFreeInsuranceThreshold(), m_zone, m_weight.OunceTenths, new StringBuilder(m_postmarkdate.ToString("MM/dd/yyyy")));
				}
				if (m_certifiedmail)
				{
					packageSpecialServicesFee = packageSpecialServicesFee + Quatalix.Rates.RateDll.GetOptionalServiceRate2015(RateOptionCertified, RateDLLMailClass, (int)((decimal) 100 * m_value), DestinationCountryUpper, GetDiscountLevel(m_mailclass, weightOunces), GetFreeInsuranceThreshold(), m_zone, m_weight.OunceTenths, new StringBuilder(m_postmarkdate.ToString("MM/dd/yyyy")));
				}
				if (m_returnreceipt)
				{
					packageSpecialServicesFee = packageSpecialServicesFee + Quatalix.Rates.RateDll.GetOptionalServiceRate2015(RateOptionReturnReceipt, RateDLLMailClass, (int)((decimal) 100 * m_value), DestinationCountryUpper, GetDiscountLevel(m_mailclass, weightOunces), GetFreeInsuranceThreshold(), m_zone, m_weight.OunceTenths, new StringBuilder(m_postmarkdate.ToString("MM/dd/yyyy")));
				}
				if (m_cod)
				{
					// Registered was already added above, so the combined registered-with-COD fee
					// is added and the registered fee taken off. For example, 1500 + (2200 − 1500)
					// = 2200.
					if (m_registeredmail)
					{
						int registeredOptionalServiceRate = Quatalix.Rates.RateDll.GetOptionalServiceRate2015(RateOptionRegisteredMail, RateDLLMailClass, (int)((decimal)100 * m_value), DestinationCountryUpper, GetDiscountLevel(m_mailclass, weightOunces), GetFreeInsuranceThreshold(), m_zone, m_weight.OunceTenths, new StringBuilder(m_postmarkdate.ToString("MM/dd/yyyy")));
						uint optionListRLABD = RateOptionRegisteredMailWithCollectOnDelivery;
						int registeredCODFee = 0;
						Quatalix.Rates.RateDll.GetOptionalServiceFee2015(ref optionListRLABD, RateDLLMailClass, (int)((decimal)100 * m_value), DestinationCountryUpper, ref registeredCODFee, GetDiscountLevel(m_mailclass, weightOunces), GetFreeInsuranceThreshold(), m_zone, m_weight.OunceTenths, new StringBuilder(m_postmarkdate.ToString("MM/dd/yyyy")));
						packageSpecialServicesFee = packageSpecialServicesFee + registeredCODFee - registeredOptionalServiceRate;
					}
					else
					{
						packageSpecialServicesFee = packageSpecialServicesFee + Quatalix.Rates.RateDll.GetOptionalServiceRate2015(RateOptionCollectOnDelivery, RateDLLMailClass, (int)((decimal) 100 * m_value), DestinationCountryUpper, GetDiscountLevel(m_mailclass, weightOunces), GetFreeInsuranceThreshold(), m_zone, m_weight.OunceTenths, new StringBuilder(m_postmarkdate.ToString("MM/dd/yyyy")));
					}
				}
                if (m_adultsignaturerequired)
                {
                    // The certified fee was already added above, so the combined
                    // certified-with-adult-signature fee replaces it by adding the combined fee
                    // and subtracting the certified fee.
                    if (m_certifiedmail)
                    {
                        int certifiedOptionalServiceRate = Quatalix.Rates.RateDll.GetOptionalServiceRate2015(RateOptionCertified, RateDLLMailClass, (int)((decimal)100 * m_value), DestinationCountryUpper, GetDiscountLevel(m_mailclass, weightOunces), GetFreeInsuranceThreshold(), m_zone, m_weight.OunceTenths, new StringBuilder(m_postmarkdate.ToString("MM/dd/yyyy")));
                        uint optionListARD = RateOptionCertifiedWithAdultSignatureRequired;
                        int certifiedAdultSignatureFee = 0;
                        Quatalix.Rates.RateDll.GetOptionalServiceFee2015(ref optionListARD, RateDLLMailClass, (int)((decimal)100 * m_value), DestinationCountryUpper, ref certifiedAdultSignatureFee, GetDiscountLevel(m_mailclass, weightOunces), GetFreeInsuranceThreshold(), m_zone, m_weight.OunceTenths, new StringBuilder(m_postmarkdate.ToString("MM/dd/yyyy")));
                        packageSpecialServicesFee = packageSpecialServicesFee + certifiedAdultSignatureFee - certifiedOptionalServiceRate;
                    }
                    else
                    {
                        packageSpecialServicesFee = packageSpecialServicesFee + Quatalix.Rates.RateDll.GetOptionalServiceRate2015(RateOptionAdultSignatureRequired, RateDLLMailClass, (int)((decimal)100 * m_value), DestinationCountryUpper, GetDiscountLevel(m_mailclass, weightOunces), GetFreeInsuranceThreshold(), m_zone, m_weight.OunceTenths, new StringBuilder(m_postmarkdate.ToString("MM/dd/yyyy")));
                    }
                }
                if (m_adultsignaturerestricteddelivery)
                {
                    // This is the same replacement as above, using the combined
                    // certified-with-adult-signature-restricted-delivery fee.
                    if (m_certifiedmail)
                    {
                        int certifiedOptionalServiceRate = Quatalix.Rates.RateDll.GetOptionalServiceRate2015(RateOptionCertified, RateDLLMailClass, (int)((decimal)100 * m_value), DestinationCountryUpper, GetDiscountLevel(m_mailclass, weightOunces), GetFreeInsuranceThreshold(), m_zone, m_weight.OunceTenths, new StringBuilder(m_postmarkdate.ToString("MM/dd/yyyy")));
                        uint optionListARDRD = RateOptionCertifiedWithAdultSignatureRestrictedDelivery;
                        int certifiedAdultSignatureRestrictedFee = 0;
                        Quatalix.Rates.RateDll.GetOptionalServiceFee2015(ref optionListARDRD, RateDLLMailClass, (int)((decimal)100 * m_value), DestinationCountryUpper, ref certifiedAdultSignatureRestrictedFee, GetDiscountLevel(m_mailclass, weightOunces), GetFreeInsuranceThreshold(), m_zone, m_weight.OunceTenths, new StringBuilder(m_postmarkdate.ToString("MM/dd/yyyy")));
                        packageSpecialServicesFee = packageSpecialServicesFee + certifiedAdultSignatureRestrictedFee - certifiedOptionalServiceRate;
                    }
                    else
                    {
                        packageSpecialServicesFee = packageSpecialServicesFee + Quatalix.Rates.RateDll.GetOptionalServiceRate2015(RateOptionAdultSignatureRestrictedDelivery, RateDLLMailClass, (int)((decimal)100 * m_value), DestinationCountryUpper, GetDiscountLevel(m_mailclass, weightOunces), GetFreeInsuranceThreshold(), m_zone, m_weight.OunceTenths, new StringBuilder(m_postmarkdate.ToString("MM/dd/yyyy")));
                    }
                }
            }
            int insurancePackageSpecialServicesFee = 0;
			
			// Insurance lookups take the record's original country name, not the uppercased
			// builder that may have been cleared above.
			StringBuilder defCountry = new StringBuilder(this.Country.CountryName);

			// The Quatalix insurance fee is stored in m_insurancefee only. It is not added to the
			// final postage here.
			if (Form1.ActiveProfile.InsuranceType == "Quatalix")
            {
				bool trackedInsurance = Utilities.IsTrackedQuatalixInsuranceRate(this);
                insurancePackageSpecialServicesFee = RateDll.GetQuatalixInsuranceFee2018(RateDLLMailClass, (int)((decimal)100 * m_value), 30, trackedInsurance, this.ApoFpo, defCountry, new StringBuilder(m_postmarkdate.ToString("MM/dd/yyyy")), GetPostageAccount().InsuranceChartID);
			}
            else if(Form1.ActiveProfile.InsuranceType == "USPS")
            {
				insurancePackageSpecialServicesFee = RateDll.GetOptionalServiceRate2015(RateOptionInsuredMail, RateDLLMailClass, (int)((decimal)100 * m_value), defCountry, GetDiscountLevel(m_mailclass, weightOunces), GetFreeInsuranceThreshold(), m_zone, m_weight.OunceTenths, new StringBuilder(m_postmarkdate.ToString("MM/dd/yyyy")));
				// The USPS insurance fee always goes into m_insurancefee. It is added to the
				// postage only when insurance is selected and the fee is positive.
				if (Insurance && insurancePackageSpecialServicesFee > 0)
				{
					packageSpecialServicesFee += insurancePackageSpecialServicesFee;
				}
			}
			
			m_insurancefee = insurancePackageSpecialServicesFee > 0 ? (decimal)insurancePackageSpecialServicesFee / new decimal(1000) : new decimal(0);
            SetInsuranceEnabled();
            // A zero base rate means no rate was found, so the final postage is 0 even when
            // service fees exist. Otherwise, for example, (8450 + 2200) / 1000 = 10.65.
            if (basePostage == 0)
			{
				m_finalpostage = new decimal(0);
			}
			else
			{
				m_finalpostage = (decimal) (basePostage + packageSpecialServicesFee) / new decimal(1000);
			}
			// Each offered mail class gets a base rate, with no service fees, stored in its
			// PostageRate. The loop reuses the dimensions, machinable flag and destination worked
			// out above.
			foreach (MailClass mailclass in m_mailclasses)
			{
				RateDLLMailClass = mailclass.GetRateDllMailClass();
				RateDLLMailpieceShape = mailclass.GetRateDllMailpieceShape();
				if (mailclass.MailService == TalleRel.Common.MailService.eMailserviceGroundAdvantage || mailclass.MailService == TalleRel.Common.MailService.eMailserviceMediaMailParcelpost || mailclass.MailService == TalleRel.Common.MailService.eMailserviceGroundCommercial || mailclass.MailService == TalleRel.Common.MailService.eMailserviceParcelSelectGround)
				{
					if (m_irregularparcel)
					{
						RateDLLMailpieceShape = RateDll.SHAPE_IREG_PARCEL;
					}
				}
				// The weight is reset to the record's own weight, without the zero-weight
				// fallback. A zero weight therefore gives that class a rate of 0.
				weightOunceTenths = m_weight.OunceTenths;
				if (Form1.ActiveProfile.bDisplayDiscountRate)
				{
					discountLevel = GetDiscountLevel(m_mailclass, weightOunces);
				}
				else
				{
					discountLevel = 0;
				}
				// The country builder is restored to "USA" after it was cleared for the domestic
				// service-fee lookups.
				if (DestinationCountryUpper.Length == 0)
				{
					DestinationCountryUpper.Insert(0, "USA");
				}
				// The rate is reset each time so a class whose lookup is skipped gets 0, not the
				// previous class's rate.
				basePostage = 0;
				// Inside this loop, the open-and-distribute container applies only to Priority
				// rectangular parcels.
				if (RateDLLMailClass == RateDll.POSTAGE_CLASS_PRIORITY && RateDLLMailpieceShape == RateDll.SHAPE_RECT_PARCEL && m_openanddistribute && Form1.OutboundAccount.GetPMODDiscountRateLevel() >1)
				{
					isDDU = PMOD.IsDDU(this);
					container = PMOD.GetRateDllContainer(OpenAndDistributeContainer, this.MailClass.MailService);
					if (container > 0)
					{
						RateDLLMailpieceShape = container;
					}
				}
				if (RateDLLMailClass != 0 && weightOunceTenths != 0 && DestinationCountryUpper.ToString() != "USA" && DestinationCountryUpper.ToString() != "UNITED STATES")
				{
					int orig_zone2;
					orig_zone2 = -1;
					if (RateDLLMailClass == RateDll.POSTAGE_CLASS_INTL_EGS || RateDLLMailClass == RateDll.POSTAGE_CLASS_INTL_EGSSS)
					{
						orig_zone2 = Form1.ZoneChart.GetZone("33126", false);
					}
					RateDll.GetIntlRate2018(DestinationCountryUpper, RateDLLMailClass, RateDLLMailpieceShape, ref weightOunceTenths, PackageHeightInHundress, PackageWidthInHundress, PackageLengthInHundress, ref IsMachinable, ref discountLevel, ref basePostage, sbErrorMessage, orig_zone2, DestinationPostalCode, new StringBuilder((Form1.OutboundAccount.MailingZipCode.Length > 0 ? Form1.OutboundAccount.MailingZipCode : Form1.OutboundAccount.FromZipCode)), new StringBuilder(RateDate.ToString("MM/dd/yyyy")), !HasNonDocCustomsTypes());
				}
				else if (RateDLLMailClass != 0 && weightOunceTenths != 0 && m_postalcode.Length > 0)
				{
					if (DestinationCountryUpper.ToString() == "USA" || DestinationCountryUpper.ToString() == "UNITED STATES")
					{
						Cubic = Form1.OutboundAccount.GetPMCubicPricing();
						zoneing = Form1.AppMode != "CNSBP" && Form1.AppMode != "CNSBPCAT";
						RateDll.GetDomesticRate2016(RateDLLMailClass, RateDLLMailpieceShape, m_zone, false, ref weightOunceTenths, PackageHeightInHundress, PackageWidthInHundress, PackageLengthInHundress, ref bOversize, ref IsMachinable, ref bBalloon, ref basePostage, sbErrorMessage, DestinationState1, false, ref discountLevel, ref Cubic, isDDU, Form1.OutboundAccount.RateShop, Form1.OutboundAccount.MeterType, new StringBuilder(m_postmarkdate.ToString("MM/dd/yyyy")), zoneing);
					}
				}
				mailclass.PostageRate = (decimal) basePostage / new decimal(1000);
			}
			// The guard is released so the next change can trigger a new calculation.
			bCalculatingPostage = false;
		}
    }
}
