/*
 * Applies the per-order shipping rules of OrderRecord. It switches the mail class by weight, picks
 * a tracking option, merges the address and customs statuses into one ready status, decides
 * whether insurance is offered and at what fee, checks customs data, and looks up a
 * hold-for-pickup post office. All of these read and write the same instance fields, such as
 * m_weight (in tenths of an ounce), m_mailclass, m_value and m_insurancefee, and also read
 * settings from Form1.ActiveProfile and the postage accounts. Some calls depend on order: the
 * Quatalix branch of SetInsuranceEnabled reads the m_insurancefee that GetInsuranceFee stores, so
 * the fee must be computed first. The rate and insurance figures come from Quatalix.Rates.RateDll.
 */
using System;
using System.Text;
using TalleRel.Common;

namespace Quatalix.Galaxy
{
    public partial class OrderRecord
    {

        /// <summary>
        /// Switches MailClass between First Class and Priority by weight, using the active
        /// profile's two switch settings. The First-to-Priority rule is tried first, and the
        /// Priority-to-First rule only when the first rule's conditions fail. Weights are in tenths
        /// of an ounce, so 159 means 15.9 oz and 130 means 13.0 oz. MailClass must already be set,
        /// because only the weight is checked for null. When DomesticMailClasses holds no matching
        /// entry, MailClass is left as it was.
        /// </summary>
        public void DoMailClassByWeightAutomation()
        {
            // With no weight there is nothing to compare against, so the mail class stays as it
            // is.
            if (m_weight == null)
                return;


            // The profile stores the source class as a MailService name, so the current service is
            // compared by its ToString() text, not by enum value.
            if (Form1.ActiveProfile.bSwitchFirstToPriority && MailClass.MailService.ToString() == Form1.ActiveProfile.SwitchFirstClassToPriority)
            {
                if (MailClass.MailService.ToString() == MailService.FirstClass.ToString())
                {
                    // When the source is First Class, the switch happens at 160 tenths (16.0 oz)
                    // and above. At 159 tenths it stays First Class.
                    if (m_weight.OunceTenths > 159)
                    {
                        // Takes the first PriorityMail entry in the domestic list. The break stops
                        // any later duplicate from replacing it.
                        foreach (MailClass mc in Form1.DomesticMailClasses)
                        {
                            if (mc.MailService == MailService.PriorityMail)
                            {
                                MailClass = mc;
                                break;
                            }
                        }

                    }
                }
                else if (m_weight.OunceTenths > 130)  // 130
                {
                    // Any other configured source class switches to Priority at 131 tenths (13.1
                    // oz) or more, which is a lower cap than the First Class case.
                    foreach (MailClass mc in Form1.DomesticMailClasses)
                    {
                        if (mc.MailService == MailService.PriorityMail)
                        {
                            MailClass = mc;
                            break;
                        }
                    }

                }
            }
            else if (Form1.ActiveProfile.bSwitchPriorityToFirst)
            {
                // Only the Priority family qualifies, including the flat-rate envelopes, boxes and
                // pallets. Any other current class leaves this rule doing nothing.
                if (MailClass.MailService == MailService.PriorityMail || MailClass.MailService == MailService.PriorityMailFlatRateEnvelope || MailClass.MailService == MailService.PriorityMailFlatRateBox || MailClass.MailService == MailService.PriorityMailSmallFlatRateBox || MailClass.MailService == MailService.PriorityMailMediumFlatRateBox || MailClass.MailService == MailService.PriorityMailLargeFlatRateBox || MailClass.MailService == MailService.PriorityMailFlatRateLegalEnvelope || MailClass.MailService == MailService.PriorityMailFlatRatePaddedEnvelope || MailClass.MailService == MailService.PriorityMailLargeFlatRateBoardGameBox || MailClass.MailService == MailService.PriorityMailHalfPallet || MailClass.MailService == MailService.PriorityMailFullPallet || MailClass.MailService == MailService.PriorityMailGiftCardFlatRateEnvelope || MailClass.MailService == MailService.PriorityMailSmallFlatRateEnvelope || MailClass.MailService == MailService.PriorityMailWindowFlatRateEnvelope)
                {
                    // When the target is First Class, the 15.9 oz limit applies. Any other target
                    // name falls through to the 13.0 oz rule below.
                    if (Form1.ActiveProfile.SwitchPriorityToFirstClass == MailService.FirstClass.ToString())
                    {
                        // For example, 159 tenths switches to First Class, while 160 tenths stays
                        // on Priority.
                        if (m_weight.OunceTenths <= 159)
                        {
                            foreach (MailClass mc in Form1.DomesticMailClasses)
                            {
                                if (mc.MailService == MailService.FirstClass)
                                {
                                    MailClass = mc;
                                    break;
                                }
                            }

                        }

                    }
                    else if (m_weight.OunceTenths <= 130) //130
                    {
                        // The target is found by comparing each domestic class's service name with
                        // the profile string. If no name matches, nothing changes.
                        foreach (MailClass mc in Form1.DomesticMailClasses)
                        {
                            if (mc.MailService.ToString() == Form1.ActiveProfile.SwitchPriorityToFirstClass)
                            {
                                MailClass = mc;
                                break;
                            }
                        }

                    }
                }

            }
        }

        /// <summary>
        /// Picks the Tracking option from m_trackingoptions based on the mail class and the
        /// profile's delivery-confirmation flags. The else-if chain is ordered, so the first rule
        /// that matches wins. Each rule takes the first option of the wanted ServiceOption, and
        /// Tracking stays unchanged when no such option exists. Consolidator mail classes and a
        /// null MailClass are skipped entirely.
        /// </summary>
        public void DoTrackingByMailClassAutomation()
        {
            if (MailClass == null)
                return; 

            if (!MailClass.ConsolidatorMailClass)
            {
                // The presence of a Signature option is worked out up front, because the second
                // rule depends on it.
                bool hasSignature = false;
                foreach (ServiceOptionClass so in m_trackingoptions)
                {
                    if (so.ServiceOption == ServiceOption.Signature)
                    {
                        hasSignature = true;
                        break;
                    }
                }
                // Likewise, PriorityExpressRestricted gates the last rule, which applies only to
                // the AirExpress international services.
                bool hasPriorityExpressRestricted = false;
                foreach (ServiceOptionClass so in m_trackingoptions)
                {
                    if (so.ServiceOption == ServiceOption.PriorityExpressRestricted)
                    {
                        hasPriorityExpressRestricted = true;
                        break;
                    }
                }

                // When bDcWithPriority is set, the listed domestic services (Parcel Post, First
                // Class, the Priority family and Parcel Select Ground) get
                // DeliveryConfirmationForPriorityMail.
                if (Form1.ActiveProfile.bDcWithPriority && (
                    MailClass.MailService == MailService.ParcelPost ||
                    MailClass.MailService == MailService.FirstClass ||
                    MailClass.MailService == MailService.FirstClassParcel ||
                    MailClass.MailService == MailService.PriorityMail ||
                    MailClass.MailService == MailService.PriorityMailFlatRateEnvelope ||
                    MailClass.MailService == MailService.PriorityMailFlatRateBox ||
                    MailClass.MailService == MailService.PriorityMailSmallFlatRateBox ||
                    MailClass.MailService == MailService.PriorityMailMediumFlatRateBox ||
                    MailClass.MailService == MailService.PriorityMailLargeFlatRateBox ||
                    MailClass.MailService == MailService.PriorityMailFlatRateLegalEnvelope ||
                    MailClass.MailService == MailService.PriorityMailFlatRatePaddedEnvelope ||
                    MailClass.MailService == MailService.PriorityMailLargeFlatRateBoardGameBox ||
                    MailClass.MailService == MailService.PriorityMailHalfPallet ||
                    MailClass.MailService == MailService.PriorityMailFullPallet ||
                    MailClass.MailService == MailService.PriorityMailGiftCardFlatRateEnvelope ||
                    MailClass.MailService == MailService.PriorityMailSmallFlatRateEnvelope ||
                    MailClass.MailService == MailService.PriorityMailWindowFlatRateEnvelope ||
                    MailClass.MailService == MailService.ParcelSelectGround
                ))
                {
                    foreach (ServiceOptionClass so in m_trackingoptions)
                    {
                        if (so.ServiceOption == ServiceOption.DeliveryConfirmationForPriorityMail)
                        {
                            Tracking = so;
                            break;
                        }
                    }
                }
                else if (Form1.ActiveProfile.bDcWithPriority && hasSignature)
                {
                    // This is reached only when bDcWithPriority is set but the class is not in
                    // that list. A Signature option is known to exist here, because hasSignature
                    // gated this branch.
                    foreach (ServiceOptionClass so in m_trackingoptions)
                    {
                        if (so.ServiceOption == ServiceOption.Signature)
                        {
                            Tracking = so;
                            break;
                        }
                    }
                }
                else if (Form1.ActiveProfile.bDcOffWithOthers)
                {
                    // bDcOffWithOthers selects NoService and comes before the Express rule. So
                    // with this flag on, Express classes also get NoService, unless the Signature
                    // rule above matched first.
                    foreach (ServiceOptionClass so in m_trackingoptions)
                    {
                        if (so.ServiceOption == ServiceOption.NoService)
                        {
                            Tracking = so;
                            break;
                        }
                    }
                }
                else if (MailClass.MailService == MailService.ExpressMail ||
                    MailClass.MailService == MailService.ExpressMailFlatRateEnvelope ||
                    MailClass.MailService == MailService.ExpressMailFlatRateBox ||
                    MailClass.MailService == MailService.ExpressMailFlatRatePaddedEnvelope ||
                    MailClass.MailService == MailService.ExpressMailLegalFlatRateEnvelope ||
                    MailClass.MailService == MailService.ExpressMailInternational ||
                    MailClass.MailService == MailService.ExpressMailInternationalMediumFlatRateBox ||
                    MailClass.MailService == MailService.ExpressMailInternationalFlatRatePaddedEnvelope ||
                    MailClass.MailService == MailService.ExpressMailInternationalLegalFlatRateEnvelope ||
                    MailClass.MailService == MailService.ExpressMailInternationalFlatRateEnvelope)
                {
                    // Express classes, domestic and international, get UspsTracking only when none
                    // of the profile rules above applied.
                    foreach (ServiceOptionClass so in m_trackingoptions)
                    {
                        if (so.ServiceOption == ServiceOption.UspsTracking)
                        {
                            Tracking = so;
                            break;
                        }
                    }
                }
                else if (hasPriorityExpressRestricted)
                {
                    // Even with the restricted option present, only the two AirExpress
                    // international services take it. Any other class keeps its current Tracking.
                    if (MailClass.MailService == MailService.AirExpressInternationalStandard || MailClass.MailService == MailService.AirExpressInternationalFlatRateEnvelope)
                    {
                        foreach (ServiceOptionClass so in m_trackingoptions)
                        {
                            if (so.ServiceOption == ServiceOption.PriorityExpressRestricted)
                            {
                                Tracking = so;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets m_status, the order's overall ready status, by combining the address status
        /// (m_status_daz) with the customs status (m_status_customs). The comparisons build new
        /// ReadyStatusClass instances, so they depend on that class's == and != operators comparing
        /// the status value.
        /// </summary>
        public void SetStatus()
        {
            // A zero or negative weight blocks printing unless the profile allows zero-weight
            // labels. A null weight skips this test.
            if (Form1.ActiveProfile.bAllowPrintZeroWeight == false && m_weight != null && m_weight.OunceTenths <= 0)
            {
                m_status = new ReadyStatusClass(ReadyStatus.WeightInvalid);
                return;
            }

            // A bad or questionable address takes priority over a Printed status, but a customs
            // problem outranks the address problem.
            if (m_status_daz == new ReadyStatusClass(ReadyStatus.AddressInvalid) || m_status_daz == new ReadyStatusClass(ReadyStatus.AddressQuestionable))
            {
                if (m_status_customs != new ReadyStatusClass(ReadyStatus.Ready))
                    m_status = m_status_customs;
                else
                {
                    // With customs Ready, an order already marked Printed keeps that status, and
                    // any other order takes the address status.
                    if (m_status != new ReadyStatusClass(ReadyStatus.Printed))
                        m_status = m_status_daz;
                }
            }
            else
            {
                // For APO/FPO addresses, the address status is used directly unless it is one of
                // the five APO or residential problem statuses. Note that this path can overwrite
                // Printed.
                if (m_apofpo)
                {
                    // Any status outside these five, such as Ready, goes straight into m_status.
                    if (m_status_daz != new ReadyStatusClass(ReadyStatus.InvalidApo) && m_status_daz != new ReadyStatusClass(ReadyStatus.NoStateApo) && m_status_daz != new ReadyStatusClass(ReadyStatus.StateApoZipMismatch) && m_status_daz != new ReadyStatusClass(ReadyStatus.NoResidential) && m_status_daz != new ReadyStatusClass(ReadyStatus.ResidentialCmra))
                    {
                        m_status = m_status_daz;
                    }

                    else
                    {
                        // With one of those problem statuses, an international order whose customs
                        // status is not Ready reports the customs status instead.
                        if (m_orderrecordtype == OrderRecordType.INTERNATIONAL && m_status_customs != new ReadyStatusClass(ReadyStatus.Ready))
                            m_status = m_status_customs;
                        else
                            m_status = m_status_daz;
                    }

                }
                else
                {
                    // For a good non-APO address the customs status is not consulted. Printed is
                    // kept, and otherwise the address status is copied.
                    if (m_status != new ReadyStatusClass(ReadyStatus.Printed))
                        m_status = m_status_daz;
                }
            }
        }


        /// <summary>
        /// Decides m_insuranceenabled under USPS insurance. It asks the rate DLL for the maximum
        /// insurable value and then walks an ordered chain of disqualifying conditions, where the
        /// first one that matches sets the flag. The dates are passed as MM/dd/yyyy strings inside
        /// StringBuilder objects.
        /// </summary>
        private void SetUspsInsuranceEnabled()
        {
            // Without a mail class or country, the flag is left unchanged.
            if (m_mailclass == null || m_country == null)
            {
                return;
            }

            int mailclass = m_mailclass.GetRateDllMailClass();
            int mailpieceshape = m_mailclass.GetRateDllMailpieceShape();

            // The "from" date is today, unless Form1 forces the newer rate features, in which case
            // the rate DLL's fixed rate-change date is used.
            StringBuilder fromdate = new StringBuilder(Form1.ForceJan2017Features ? Quatalix.Rates.RateDll.PostageRateJan2017.ToString("MM/dd/yyyy") : DateTime.Now.ToString("MM/dd/yyyy"));
            StringBuilder todate = new StringBuilder(m_postmarkdate.ToString("MM/dd/yyyy"));
            StringBuilder destinationcountry = new StringBuilder(m_country.CountryName);

            // Weight is passed in ounces, so 35 tenths becomes 3.5. A zero, negative or missing
            // weight is passed as 0.
            int discountlevel = GetDiscountLevel(m_mailclass, (m_weight != null && m_weight.OunceTenths > 0) ? (decimal)m_weight.OunceTenths / 10 : 0);

            // The discount level, the destination country and both dates feed the lookup. The
            // final false argument is passed as is.
            int maxinsurance = Quatalix.Rates.RateDll.GetMaxUSPSInsurance2017(mailclass,
                destinationcountry,
                discountlevel,
                todate,
                fromdate,
                mailpieceshape,
                false);
            if (maxinsurance > 0)
            {
                // Integer division truncates the result, so 5000 becomes 50 and 150 becomes 1.
                // Zero or negative results are kept unchanged, and then any positive declared
                // value exceeds them and disables insurance below.
                maxinsurance = maxinsurance / 100;
            }

            if (m_value == 0)
            {
                m_insuranceenabled = false;
            }
            else if (m_value > maxinsurance)
            {
                m_insuranceenabled = false;
            }
            else if (GetFreeInsuranceThreshold() > 0 && m_insurancefee == 0)
            {
                // When the account gives free insurance for this class and no fee was computed,
                // insurance is enabled before the certified, COD and registered checks. So those
                // flags do not disable it in this case.
                m_insuranceenabled = true;
            }
            else if (m_certifiedmail)
            {
                m_insuranceenabled = false;
            }
            else if (m_cod)
            {
                m_insuranceenabled = false;
            }
            else if (m_registeredmail)
            {
                m_insuranceenabled = false;
            }
            else if (Country.CountryName.ToUpper() == "CAMEROON")
            {
                // Country names are compared upper-cased, so the check ignores case. These two
                // named destinations always disable USPS insurance.
                m_insuranceenabled = false;
            }
            else if (Country.CountryName.ToUpper() == "LEBANON")
            {
                m_insuranceenabled = false;
            }
            else if (m_country.CountryCode.Length > 0 && m_country.CountryCode != "US")
            {
                // Other foreign destinations ask the rate DLL whether the optional service is
                // available. The service code 2 matches the one that GetInsuranceFee passes to
                // GetOptionalServiceRate2015.
                m_insuranceenabled = Quatalix.Rates.RateDll.GetOptionalServiceAvailability2017(2, mailclass, mailpieceshape, destinationcountry, todate, fromdate);
            }
            else
            {
                // Domestic orders, and orders whose country code is empty, are enabled.
                m_insuranceenabled = true;
            }

        }

        /// <summary>
        /// Sets m_insuranceenabled from the declared value, the mail class and the profile's
        /// InsuranceType string, which is matched exactly against "USPS", "Quatalix" or "Third
        /// Party". Earlier conditions win. A value above InsuranceMaxValue, a consolidator DHL GM
        /// international class, or open-and-distribute each disable insurance before the type is
        /// considered. Any other type string enables it.
        /// </summary>
        private void SetInsuranceEnabled()
        {
            if (m_value > this.InsuranceMaxValue)
            {
                m_insuranceenabled = false;
            }
            else if (m_mailclass != null && m_mailclass.ConsolidatorMailClass && this.IsDHLGMIntlMailclass(m_mailclass))
            {
                m_insuranceenabled = false;
            }
            else if (m_openanddistribute)
            {
                m_insuranceenabled = false;
            }
            else if (Form1.ActiveProfile.InsuranceType == "USPS")
            {
                // GlobalPost services never get USPS insurance. Every other class goes through the
                // full USPS rules.
                if (m_mailclass != null && (Quatalix.Galaxy.MailClass.IsGlobalPost(m_mailclass.MailService)))
                {
                    m_insuranceenabled = false;
                }
                else
                {
                    SetUspsInsuranceEnabled();
                }
            }
            else if (Form1.ActiveProfile.InsuranceType == "Quatalix")
            {
                // Quatalix insurance starts enabled and is then turned off by any account
                // restriction that applies.
                m_insuranceenabled = true;
                if (Form1.OutboundAccount.DisableQuatalixInsurance)
                {
                    m_insuranceenabled = false;
                }
                else
                {
                    // This reads the fee stored by GetInsuranceFee, so that method must run first.
                    // A zero fee, which includes the over-limit case, disables insurance.
                    if (m_insurancefee == 0)
                    {
                        m_insuranceenabled = false;
                    }
                    // The country code is looked up in the account's blocked list, and a code
                    // found there disables insurance.
                    if (Form1.OutboundAccount.BlockedInsuranceCountries.IndexOf(this.Country.CountryCode) >= 0)
                    {
                        m_insuranceenabled = false;
                    }
                }
            }
            else if (Form1.ActiveProfile.InsuranceType == "Third Party")
            {
                // Third-party insurance only needs a positive declared value.
                m_insuranceenabled = m_value > 0;
            }
            else
            {
                m_insuranceenabled = true;
            }
        }


        /// <summary>
        /// Computes m_insurancefee in dollars from the rate DLL for Quatalix or USPS insurance. It
        /// returns 0 when there is no mail class, when the value is over the limit, for other
        /// insurance types, or when the DLL returns zero or less. For USPS insurance a weight is
        /// also required, and without one the fee stays 0.
        /// </summary>
        private void GetInsuranceFee()
        {
            if (m_mailclass != null)
            {
                int insurancefee = 0;

                // An over-limit value leaves the fee at 0, which in turn disables Quatalix
                // insurance in SetInsuranceEnabled.
                if (m_value > InsuranceMaxValue)
                {
                    insurancefee = 0;
                }
                else
                {
                    int mailclass = m_mailclass.GetRateDllMailClass();
                    // The insured value goes to the DLL in hundredths, truncated by the int cast.
                    // For example, 12.345 becomes 1234.
                    int insuredvalue = (int)(100 * m_value);
                    StringBuilder destinationcountry = new StringBuilder(this.Country.CountryName);

                    if (Form1.ActiveProfile.InsuranceType == "Quatalix")
                    {
                        // The Quatalix fee depends on whether the class counts as a tracked rate,
                        // on the APO flag, and on the postmark date. The chart ID comes from
                        // GetPostageAccount, so reply-postage orders use the return-label
                        // account's chart.
                        bool trackingSupportedQuatalixMC = Utilities.IsTrackedQuatalixInsuranceRate(this);

                        insurancefee = Quatalix.Rates.RateDll.GetQuatalixInsuranceFee2018(mailclass, insuredvalue, 30,
                            trackingSupportedQuatalixMC, this.ApoFpo, destinationcountry, new StringBuilder(m_postmarkdate.ToString("MM/dd/yyyy")), 
                            this.GetPostageAccount().InsuranceChartID);
                    }
                    else if (Form1.ActiveProfile.InsuranceType == "USPS" && m_weight != null)
                    {
                        // The discount level gets the weight in ounces, while the rate call gets
                        // the raw tenths, the zone and the free-insurance threshold in hundredths.
                        insurancefee = Quatalix.Rates.RateDll.GetOptionalServiceRate2015
                            (2, mailclass, insuredvalue, destinationcountry,
                            this.GetDiscountLevel(m_mailclass, m_weight.OunceTenths > 0 ? (decimal)m_weight.OunceTenths / 10 : 0),
                            this.GetFreeInsuranceThreshold(), m_zone, m_weight.OunceTenths, 
                            new StringBuilder(this.PostmarkDate.ToString("MM/dd/yyyy")));
                    }
                }

                // The DLL result is divided by 1000, so a return of 2350 stores a fee of 2.35.
                if (insurancefee > 0)
                    m_insurancefee = (decimal)insurancefee / 1000;
                else
                    m_insurancefee = 0;
            }
            else
            {
                m_insurancefee = 0;
            }
        }


        /// <summary>
        /// Returns the outbound account's free insurance amount for the current service group,
        /// times 100 and truncated to an int. For example, 50.00 returns 5000. Services outside the
        /// First Class, Priority and three Express cases, and a null mail class, return 0.
        /// </summary>
        public int GetFreeInsuranceThreshold()
        {
            if (m_mailclass == null)
                return 0;

            int threshold = 0;
            MailService ms = m_mailclass.MailService;
            if (ms == MailService.FirstClass)
            {
                threshold = (int)(100 * Form1.OutboundAccount.GetFreeInsuranceFCPS());
            }
            else if (ms == MailService.PriorityMail ||
                ms == MailService.PriorityMailFlatRateEnvelope ||
                ms == MailService.PriorityMailFullPallet ||
                ms == MailService.PriorityMailGiftCardFlatRateEnvelope ||
                ms == MailService.PriorityMailSmallFlatRateEnvelope ||
                ms == MailService.PriorityMailFlatRateLegalEnvelope ||
                ms == MailService.PriorityMailFlatRateBox ||
                ms == MailService.PriorityMailMediumFlatRateBox ||
                ms == MailService.PriorityMailFlatRatePaddedEnvelope ||
                ms == MailService.PriorityMailLargeFlatRateBox ||
                ms == MailService.PriorityMailHalfPallet ||
                ms == MailService.PriorityMailLargeFlatRateBoardGameBox ||
                ms == MailService.PriorityMailSmallFlatRateBox ||
                ms == MailService.PriorityMailWindowFlatRateEnvelope)
            {
                // Priority splits by mail piece shape. Flat-type shapes (large envelope, other
                // flat, tube, legal, card and letter) use the flats amount.
                if (m_mailclass.MailPieceShape == MailPieceShape.LargeEnvelope ||
                    m_mailclass.MailPieceShape == MailPieceShape.OtherFlat ||
                    m_mailclass.MailPieceShape == MailPieceShape.TubeOrRoll ||
                    m_mailclass.MailPieceShape == MailPieceShape.Legal ||
                    m_mailclass.MailPieceShape == MailPieceShape.Card ||
                    m_mailclass.MailPieceShape == MailPieceShape.Letter)
                {
                    threshold = (int)(100 * Form1.OutboundAccount.GetFreeInsurancePMFlats());
                }
                else if (m_mailclass.MailPieceShape == MailPieceShape.UspsRegionalRateBoxA ||
                    m_mailclass.MailPieceShape == MailPieceShape.UspsRegionalRateBoxB ||
                    m_mailclass.MailPieceShape == MailPieceShape.UspsRegionalRateBoxC)
                {
                    // The three regional rate box shapes have their own amount.
                    threshold = (int)(100 * Form1.OutboundAccount.GetFreeInsurancePMRRBs());
                }
                else
                {
                    // Every other Priority shape, including the flat-rate boxes, uses the parcels
                    // amount.
                    threshold = (int)(100 * Form1.OutboundAccount.GetFreeInsurancePMParcels());
                }
            }
            else if (ms == MailService.ExpressMail)
            {
                // Plain ExpressMail uses the Express parcels amount.
                threshold = (int)(100 * Form1.OutboundAccount.GetFreeInsurancePMEParcels());
            }
            else if (ms == MailService.ExpressMailFlatRateEnvelope ||
                ms == MailService.ExpressMailFlatRatePaddedEnvelope)
            {
                // Only these two Express flat-rate envelopes use the Express flats amount. Other
                // Express services fall through to 0.
                threshold = (int)(100 * Form1.OutboundAccount.GetFreeInsurancePMEFlats());
            }

            return threshold;
        }


        /// <summary>
        /// Returns the highest insurable declared value for the profile's insurance type.
        /// Country-specific limits come from Country.CountryInfo, and only when MailClass, Country
        /// and CountryInfo are all present. A service with no country-specific rule gets the
        /// general UspsInsuranceLimit or QuatalixInsuranceLimit. The fallback for an unknown
        /// insurance type is the Quatalix limit.
        /// </summary>
        private decimal GetInsuranceValueLimit()
        {
            if (Form1.ActiveProfile.InsuranceType == "USPS")
            {
                if (MailClass != null && Country != null && Country.CountryInfo != null)
                {
                    if (MailClass.MailService == MailService.PriorityMailInternational ||
                        MailClass.MailService == MailService.PriorityMailIntlFlatRateEnvelope ||
                        MailClass.MailService == MailService.PriorityMailInternationalSmallFlatRateBox ||
                        MailClass.MailService == MailService.PriorityMailInternationalMediumFlatRateBox ||
                        MailClass.MailService == MailService.PriorityMailInternationalLargeFlatRateBox ||
                        MailClass.MailService == MailService.PriorityMailInternationalFlatRateLegalEnvelope ||
                        MailClass.MailService == MailService.PriorityMailInternationalFlatRatePaddedEnvelope ||
                        MailClass.MailService == MailService.PriorityMailInternationalGiftCardFlatRateEnvelope ||
                        MailClass.MailService == MailService.PriorityMailIntlSmallFlatRateEnvelope ||
                        MailClass.MailService == MailService.PriorityMailInternationalWindowFlatRateEnvelope ||
                        MailClass.MailService == MailService.PMFirstClassInternational ||
                        MailClass.MailService == MailService.PriorityMailInternationalLargeFlatRateBoardGameBox ||
                        MailClass.MailService == MailService.PriorityMailInternationalDvdFlatRateBox)
                    {
                        // The Priority Mail International family uses the country's PMI cap.
                        return Country.CountryInfo.PMIInsuranceMaxValue;
                    }
                    else if (MailClass.MailService == MailService.ExpressMailInternational ||
                        MailClass.MailService == MailService.ExpressMailInternationalFlatRateEnvelope ||
                        MailClass.MailService == MailService.ExpressMailInternationalMediumFlatRateBox ||
                        MailClass.MailService == MailService.ExpressMailInternationalLegalFlatRateEnvelope ||
                        MailClass.MailService == MailService.ExpressMailInternationalFlatRatePaddedEnvelope)
                    {
                        // The Express Mail International family uses the country's EMI cap.
                        return Country.CountryInfo.EMIInsuranceMaxValue;
                    }
                    else
                        return UspsInsuranceLimit;
                }
                else
                    return UspsInsuranceLimit;
            }
            else if (Form1.ActiveProfile.InsuranceType == "Quatalix")
            {
                if (MailClass != null && Country != null && Country.CountryInfo != null)
                {
                    if (MailClass.MailService == MailService.AirExpressInternationalStandard)
                    {
                        // For these global services, an unavailable country returns 0. Any
                        // positive declared value then exceeds the limit.
                        if (Country.CountryInfo.EGSInsuranceAvailable)
                            return Country.CountryInfo.EGSInsuranceMaxValue;
                        else
                            return 0;
                    }
                    else if (MailClass.MailService == MailService.AirExpressInternationalFlatRateEnvelope)
                    {
                        if (Country.CountryInfo.EGSSSInsuranceAvailable)
                            return Country.CountryInfo.EGSSSInsuranceMaxValue;
                        else
                            return 0;
                    }
                    else if (MailClass.MailService == MailService.StandardGlobalInternationalEconomy ||
                        MailClass.MailService == MailService.StandardGlobalInternationalEconomyNotReceipt)
                    {
                        // Both Economy variants, with and without the receipt suffix, share the
                        // GPE availability flag and limit.
                        if (Country.CountryInfo.GPEInsurance)
                            return Country.CountryInfo.GPEInsuranceMaxValue;
                        else
                            return 0;
                    }
                    else if (MailClass.MailService == MailService.StandardGlobalInternationalEconomyFlatRateEnvelope ||
                         MailClass.MailService == MailService.StandardGlobalInternationalEconomyFlatRateEnvelopeNotReceipt)
                    {
                        if (Country.CountryInfo.GPSSEInsurance)
                            return Country.CountryInfo.GPSSEInsuranceMaxValue;
                        else
                            return 0;
                    }
                    else if (MailClass.MailService == MailService.StandardGlobalInternationalPrioity ||
                        MailClass.MailService == MailService.StandardGlobalInternationalPigsProducts ||
                        MailClass.MailService == MailService.StandardGlobalInternationalPigsProductsChem ||
                        MailClass.MailService == MailService.StandardGlobalInternationalPriorityPigsProductsSfb ||
                        MailClass.MailService == MailService.StandardGlobalInternationalPriorityPigsProductsChemSfb)
                    {
                        // The Priority service and the four PigsProducts variants all share the
                        // GPP flag and limit.
                        if (Country.CountryInfo.GPPInsurance)
                            return Country.CountryInfo.GPPInsuranceMaxValue;
                        else
                            return 0;
                    }
                    else if (MailClass.MailService == MailService.StandardGlobalInternationalPrioityFlatRateEnvelope)
                    {
                        if (Country.CountryInfo.GPSSPInsurance)
                            return Country.CountryInfo.GPSSPInsuranceMaxValue;
                        else
                            return 0;
                    }
                    else
                        return QuatalixInsuranceLimit;
                }
                else
                    return QuatalixInsuranceLimit;
            }
            else
                return QuatalixInsuranceLimit;
        }

        /// <summary>
        /// True when any customs content type is neither Documents nor Gift. An empty list returns
        /// false, so gifts and documents alone never count as non-document content.
        /// </summary>
        public bool HasNonDocCustomsTypes()
        {
            foreach (CustomsContentTypeClass cct in m_customscontenttypes)
            {
                if (cct.ContentType != CustomsContentTypeOption.Documents && cct.ContentType != CustomsContentTypeOption.Gift)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// True only for exactly one entry, and that entry must be Documents. Two Documents entries
        /// return false. It also writes the result into m_mailclass.DocumentsOnly, so m_mailclass
        /// must be non-null.
        /// </summary>
        public bool IsOnlyDocCustomsType()
        {
            bool docsOnly = (m_customscontenttypes.Count == 1) && (m_customscontenttypes[0].ContentType == CustomsContentTypeOption.Documents);
            m_mailclass.DocumentsOnly = docsOnly;
            return docsOnly;
        }

        /// <summary>
        /// Sets StatusCustoms by running an ordered chain of checks, where the first failing rule
        /// decides the status. The declared weight and value are compared with the customs item
        /// totals, and each item row is then checked. The totals are computed once up front. The
        /// item weight total is in whole ounces, so it is multiplied by 10 before being compared
        /// with m_weight's tenths.
        /// </summary>
        public void CheckCustomsData()
        {
            int customsWeight = GetCustomsWeightTotal();
            decimal customsValue = GetCustomsValueTotal();

            // Orders that need no customs form are Ready at once, and none of the later checks
            // apply.
            if (m_customsformtype.Equals(new CustomsFormTypeClass(CustomsFormTypeOption.None)))
            {
                StatusCustoms = new ReadyStatusClass(ReadyStatus.Ready);
            }
            else if (m_value == 0M)
            {
                // A declared value of exactly zero is reported before any weight problem.
                StatusCustoms = new ReadyStatusClass(ReadyStatus.ValueRequired);
            }
            else if (m_weight != null && m_weight.OunceTenths == 0)
            {
                // Only an exact weight of zero is caught here. A null weight skips this check and
                // the later weight checks.
                StatusCustoms = new ReadyStatusClass(ReadyStatus.WeightInvalid);
            }
            else if (m_mailclass.MailService == MailService.FirstClassMailInternational && HasNonDocCustomsTypes())
            {
                // First Class Mail International accepts only documents and gifts.
                StatusCustoms = new ReadyStatusClass(ReadyStatus.FirstClassNonDoc);
            }
            else if (m_mailclass.MailService == MailService.FirstClassPackageIntl && !GetPostageAccount().ResellerRetailAccount && HasNonDocCustomsTypes())
            {
                // The package service applies the same rule, except for reseller retail accounts.
                StatusCustoms = new ReadyStatusClass(ReadyStatus.FirstClassNonDoc);
            }
            else if (m_mailclass.MailService == MailService.FirstClassPackageIntl &&
                m_weight != null && m_weight.OunceTenths > 160 && IsOnlyDocCustomsType())
            {
                // Documents-only packages over 160 tenths (16.0 oz) are rejected.
                // IsOnlyDocCustomsType runs only when the first two conditions hold, so
                // DocumentsOnly is updated only then.
                StatusCustoms = new ReadyStatusClass(ReadyStatus.FirstClassParcelDocOver15oz);
            }
            else if (m_value > 400M && m_customsformtype.FormType == CustomsFormTypeOption.CN22 &&
                (m_mailclass.MailService == MailService.FirstClassMailInternationalLetter ||
                m_mailclass.MailService == MailService.FirstClassMailInternationalLargeEnvelope ||
                m_mailclass.MailService == MailService.FirstClassPackageIntl ||
                m_mailclass.MailService == MailService.FirstClassMailInternational ||
                m_mailclass.MailService == MailService.PriorityMailIntlFlatRateEnvelope ||
                m_mailclass.MailService == MailService.PriorityMailInternationalSmallFlatRateBox ||
                m_mailclass.MailService == MailService.PriorityMailInternationalFlatRateLegalEnvelope ||
                m_mailclass.MailService == MailService.PriorityMailInternationalFlatRatePaddedEnvelope))
            {
                // A CN22 form with a declared value above 400 is rejected for the listed First
                // Class and small Priority flat-rate international services.
                StatusCustoms = new ReadyStatusClass(ReadyStatus.ValueOverLimitForm);
            }
            else if (m_weight != null &&
            (m_mailclass.MailService != MailService.FirstClassPackageIntl || m_weight.OunceTenths != 159) &&
            m_weight.OunceTenths < (customsWeight * 10))
            {
                // The declared weight must cover the item total. For example, items totalling 12
                // oz need at least 120 tenths. A FirstClassPackageIntl order at exactly 159 tenths
                // is exempt.
                StatusCustoms = new ReadyStatusClass(ReadyStatus.WeightTooLow);
            }
            else if (m_value < customsValue)
            {
                // The declared value must be at least the sum of the item values.
                StatusCustoms = new ReadyStatusClass(ReadyStatus.ValueTooLow);
            }
            else if (CustomsFormType.FormType == CustomsFormTypeOption.None)
            {
                StatusCustoms = new ReadyStatusClass(ReadyStatus.Ready);
            }

            else
            {
                // A CN22 form checks at most 3 rows and other forms check 30. Rows beyond the cap
                // are not examined.
                int maxitems;

                if (CustomsFormType.FormType == CustomsFormTypeOption.CN22)
                    maxitems = 3;
                else
                    maxitems = 30;

                bool missingdata = false;
                int counter1 = 0;
                // Rows that are entirely blank (empty description, zero weight and zero value) are
                // skipped but still count toward the cap.
                foreach (System.Data.DataRow dr in CustomsDataSet.CustomsDataTable.Rows)
                {

                    if (counter1 >= maxitems)
                        break;

                    if (dr["Description"].ToString().Trim().Length > 0 || (int)dr["Weight"] > 0 || (decimal)dr["Value"] > 0M)
                    {
                        // Missing quantity and country are filled with defaults and written back
                        // into the data row. So only an empty description, a weight of zero or
                        // less, or a value of zero or less can still fail the row.
                        if ((int)dr["Quantity"] <= 0)
                            dr["Quantity"] = 1;

                        if (dr["Country"].ToString().Trim().Length == 0)
                            dr["Country"] = "UNITED STATES";

                        if ((int)dr["Quantity"] <= 0 ||
                            dr["Description"].ToString().Trim().Length == 0 ||
                            (int)dr["Weight"] <= 0 ||
                            (decimal)dr["Value"] <= 0M ||
                            dr["Country"].ToString().Trim().Length == 0)
                        {
                            // For example, a row with description "Book", weight 0 and value 5
                            // stops the scan as missing data.
                            missingdata = true;
                            break;
                        }

                    }
                    counter1++;

                }

                if (missingdata)
                {
                    StatusCustoms = new ReadyStatusClass(ReadyStatus.CustomsMissingData);
                }
                else
                {
                    StatusCustoms = new ReadyStatusClass(ReadyStatus.Ready);
                }
            }
        }


        public void CheckHoldForPickup()
        {
        }


        /// <summary>
        /// Looks up a hold-for-pickup post office through the HfpuFacilityFinder web service. An
        /// unverified address is verified first. The address, the 5-digit ZIP and a service name
        /// string are sent. On success, the returned facility is added to m_postofficeoptions and
        /// selected. Options are appended and never cleared here, so a facility found on an earlier
        /// call still counts in the final empty-list check.
        /// </summary>
        public void GetHoldForPickupFacility()
        {
            if (Status.Status == ReadyStatus.AddressNotVerified)
            {
                // When Form1.HatcheryCustomFeatures is set, verification is followed by stamping
                // RubberStamp8 with the zone.
                Dial_a_Zip.VerifyAddress(this, false, Form1.ActiveProfile.bAllCaps, false);
                if (Form1.HatcheryCustomFeatures)
                    RubberStamp8 = "Zone " + this.Zone.ToString();
            }

            // The error flag is reset so that only this call's failure is reported.
            this.m_holdforpickuperror = false;

            Quatalix.Galaxy.HfpuFaciltyFinderService.HfpuFacilityFinder ws =
                new Quatalix.Galaxy.HfpuFaciltyFinderService.HfpuFacilityFinder();
            Quatalix.Galaxy.HfpuFaciltyFinderService.HfpuFacilityRequest request =
                new Quatalix.Galaxy.HfpuFaciltyFinderService.HfpuFacilityRequest();
            Quatalix.Galaxy.HfpuFaciltyFinderService.HfpuFacilityResponse response =
                new Quatalix.Galaxy.HfpuFaciltyFinderService.HfpuFacilityResponse();

            // The proxy is set only when the profile configures one.
            if (Form1.ActiveProfile.HttpProxy.Length > 0)
                ws.Proxy = Form1.GetProxy();

            ws.Url = Form1.ServiceUrls.HfpuFacilityFinderUrl;

            request.Address1 = Address1;
            request.Address2 = Address2;
            request.Address3 = Address3;
            request.City = City;
            request.State = State;
            // A ZIP+4 such as "12345-6789" is cut to "12345". Shorter values are sent as they are.
            request.ZipCode = PostalCode.Length >= 5 ? PostalCode.Substring(0, 5) : PostalCode;

            // The service maps to one of four strings. Anything that is not First Class, Priority
            // or Parcel Select Ground is sent as "Express".
            if (MailClass.MailService == MailService.FirstClass)
                request.MailClass = "First Class";
            else if (MailClass.MailService == MailService.PriorityMail ||
                MailClass.MailService == MailService.PriorityMailFlatRateEnvelope ||
                MailClass.MailService == MailService.PriorityMailFlatRateBox ||
                MailClass.MailService == MailService.PriorityMailSmallFlatRateBox ||
                MailClass.MailService == MailService.PriorityMailMediumFlatRateBox ||
                MailClass.MailService == MailService.PriorityMailLargeFlatRateBox ||
                MailClass.MailService == MailService.PriorityMailFlatRateLegalEnvelope ||
                MailClass.MailService == MailService.PriorityMailFlatRatePaddedEnvelope ||
                MailClass.MailService == MailService.PriorityMailGiftCardFlatRateEnvelope ||
                MailClass.MailService == MailService.PriorityMailSmallFlatRateEnvelope ||
                MailClass.MailService == MailService.PriorityMailWindowFlatRateEnvelope ||
                MailClass.MailService == MailService.PriorityMailLargeFlatRateBoardGameBox ||
                MailClass.MailService == MailService.PriorityMailHalfPallet ||
                MailClass.MailService == MailService.PriorityMailFullPallet)
                request.MailClass = "Priority";
            else if (MailClass.MailService == MailService.ParcelSelectGround)
                request.MailClass = "Parcel Select";
            else
                request.MailClass = "Express";

            try
            {
                response = ws.GetHfpuFacility(request);

                // Only status 0 adds a facility. A non-zero status adds nothing and does not set
                // the error flag.
                if (response.Status == 0)
                {
                    PostOffice po = new PostOffice();
                    po.FacilityID = response.FacilityID;
                    po.Name = response.Name;
                    po.Address1 = response.Address1;
                    po.Address2 = response.Address2;
                    po.Address3 = response.Address3;
                    po.City = response.City;
                    po.State = response.State;
                    po.Zip5 = response.ZipCode;
                    po.ZipPlus4 = response.ZipPlus4;
                    m_postofficeoptions.Add(po);
                    m_postoffice = po;
                }
            }
            catch
            {
                // Any exception from the call marks an error and turns hold-for-pickup off.
                m_holdforpickuperror = true;
                m_holdforpickup = false;
            }

            // With no facility on record, hold-for-pickup is turned off.
            if (m_postofficeoptions.Count == 0)
            {
                m_holdforpickup = false;
                if (Form1.ForceCODwithHFPU)
                {
                    // When Form1.ForceCODwithHFPU is set, COD is also cleared, but only from the
                    // rate DLL's rate-change date onward or when newer rate features are forced.
                    if (System.DateTime.Now >= Quatalix.Rates.RateDll.PostageRateJan2017 || Form1.ForceJan2017Features)
                    {
                        if (m_cod)
                        {
                            m_cod = false;
                        }
                    }
                }
            }


        }

        /// <summary>
        /// Reply-postage orders use the return-label account, and all others use the outbound
        /// account.
        /// </summary>
        public PostageAccount GetPostageAccount()
        {
            if (m_replypostage)
                return Form1.ReturnLabelAccount;
            else
                return Form1.OutboundAccount;
        }

        /// <summary>
        /// Every record returns the same hash. This is consistent with Equals, but it puts all
        /// records in one bucket, so hash-based collections end up comparing records one by one.
        /// </summary>
        public override int GetHashCode()
        {
            return 1;
        }

        /// <summary>
        /// Two records are equal when their ReferenceId, Name, Address1, City, State and PostalCode
        /// all match, even if other fields such as the mail class or weight differ. Null and
        /// objects of other types return false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            OrderRecord or = obj as OrderRecord;
            if (or == null)
                return false;

            return (this.ReferenceId == or.ReferenceId && this.Name == or.Name && this.Address1 == or.Address1
                    && this.City == or.City && this.State == or.State && this.PostalCode == or.PostalCode);
        }
    }
}
