/*
 * Holds the service-option, delivery-option and customs properties of an order record. Most
 * setters store the value, then recompute whatever depends on it: the mail class and weight
 * selection, tracking options, insurance fee, customs status or layout path, and usually postage
 * through CalculatePostage. They then raise an ItemChanged notification with the record's index in
 * m_containingList, so a bound list can redraw that row. The options are linked. Express services
 * force m_signaturerequired on when insurance, COD, return receipt or hold for pickup is set.
 * Under the COD-with-hold-for-pickup rule, COD drives HoldForPickup. The two adult signature
 * options switch each other off. Within a setter, state changes come first, postage next and the
 * notification last, so listeners read final values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Quatalix.Rates;
using TalleRel.Common;

namespace Quatalix.Galaxy
{
    public partial class OrderRecord
    {
        /// <summary>
        /// Changing the postmark date can change which mail classes, tracking options and weight
        /// brackets apply. The setter rebuilds the selection and tries to keep the user's previous
        /// service, tracking option and weight.
        /// </summary>
        public DateTime PostmarkDate
        {
            get { return m_postmarkdate; }
            set
            {
                // The field is stored first because the next block reads the new date back through
                // this.PostmarkDate.
                m_postmarkdate = value;
                // Pushes the current country and new date into the selected mail class before the
                // class list is rebuilt.
                if (m_mailclass != null)
                {
                    m_mailclass.Country = this.Country.CountryName;
                    m_mailclass.PostmarkDate = this.PostmarkDate;
                }
                // The rebuild runs only when a mail class was already selected. Otherwise the
                // setter goes straight to postage, the express check and the notification.
                if (m_mailclass != null)
                {
                    // The old class is kept here because m_mailclass is cleared below, and its
                    // MailService is the key for finding the matching entry in the rebuilt list.
                    MailClass oldmc;
                    oldmc = m_mailclass;

                    // With no current tracking option, a NoService option is used for comparison,
                    // so the later loop selects the NoService entry if the new list has one.
                    TalleRel.Common.ServiceOptionClass oldso = null;
                    if (m_tracking != null)
                    {
                        oldso = m_tracking;
                    }
                    else
                    {
                        oldso = new TalleRel.Common.ServiceOptionClass(TalleRel.Common.ServiceOption.NoService);
                    }

                    // Weight is in tenths of an ounce. For example, 35 means 3.5 oz. It is saved
                    // so the nearest bracket in the new weight list can be chosen.
                    int oldweight = 0;
                    oldweight = m_weight.OunceTenths;

                    // m_mailclass is cleared so the fallback below can tell whether the search
                    // found a match. BuildMailClassList refills the list the loops search.
                    m_mailclass = null;
                    BuildMailClassList();
                    // A consolidator class is matched on both MailService and
                    // ConsolidatorServiceCode. A non-consolidator class is matched on MailService
                    // alone, and the first match wins.
                    if (oldmc.ConsolidatorMailClass)
                    {
                        foreach (MailClass mc in MailClasses)
                        {
                            if (mc.MailService == oldmc.MailService && mc.ConsolidatorServiceCode == oldmc.ConsolidatorServiceCode)
                            {
                                m_mailclass = mc;
                                m_weights = m_mailclass.Weights;
                                break;
                            }
                        }
                    }
                    else
                    {
                        foreach (MailClass mc in MailClasses)
                        {
                            if (mc.MailService == oldmc.MailService)
                            {
                                m_mailclass = mc;
                                m_weights = m_mailclass.Weights;
                                break;
                            }
                        }
                    }
                    // With no match, the first class in the rebuilt list is taken. If that list is
                    // empty, m_mailclass stays null and m_weights keeps its previous contents.
                    if (m_mailclass == null)
                    {
                        if (m_mailclasses.Count > 0)
                        {
                            m_mailclass = (MailClass)m_mailclasses[0];
                            m_weights = m_mailclass.Weights;
                        }
                    }

                    // m_tracking is not reset before this search. When no option matches, it keeps
                    // its previous object, and the first-option fallback below applies only when
                    // it is null.
                    foreach (TalleRel.Common.ServiceOptionClass so in m_trackingoptions)
                    {
                        if (oldso.ServiceOption == so.ServiceOption)
                        {
                            m_tracking = so;
                            break;
                        }
                    }
                    if (m_tracking == null)
                    {
                        if (m_trackingoptions.Count > 0)
                        {
                            m_tracking = (TalleRel.Common.ServiceOptionClass)m_trackingoptions[0];
                        }
                    }

                    // Takes the first entry in m_weights whose OunceTenths is at least the old
                    // weight. With entries 16, 32 and 48 and an old weight of 35, the result is
                    // 48. The chosen bracket is copied into a new WeightClass rather than shared.
                    bool found = false;
                    foreach (WeightClass wc in m_weights)
                    {
                        if (oldweight <= wc.OunceTenths)
                        {
                            m_weight = new WeightClass(wc.OunceTenths, wc.DisplayText);
                            found = true;
                            break;
                        }
                    }
                    // If the old weight is above every entry, the first entry of m_weights is used
                    // instead.
                    if (m_weight == null || !found)
                    {
                        m_weight = new WeightClass(((WeightClass)m_weights[0]).OunceTenths, ((WeightClass)m_weights[0]).DisplayText);
                    }
                }
                // Postage is recalculated for the new date whether or not the mail class rebuild
                // ran.
                CalculatePostage();
                // The 10:30 am check runs only with a real date (not MinValue), a non-empty postal
                // code, a selected mail class and one of the listed express services.
                if (m_postmarkdate != DateTime.MinValue && m_postalcode.Length > 0 && this.MailClass != null)
                {
                    if ((this.MailClass.MailService == TalleRel.Common.MailService.ExpressMail) ||//29
                        (this.MailClass.MailService == TalleRel.Common.MailService.ExpressMailInternational) || //32
                        (this.MailClass.MailService == TalleRel.Common.MailService.ExpressMailPADFlatRateEnvelope) || //30
                        (this.MailClass.MailService == TalleRel.Common.MailService.ExpressMailInternationalFlatRate) || //33
                        (this.MailClass.MailService == TalleRel.Common.MailService.ExpressMailPADFlatRateEnvelopeCompressable))//31
                    {
                        CheckExpressMail1030amDeliveryAvailability();
                    }
                }
                // IndexOf(this) gives the record's row position, so listeners refresh just this
                // row. The same pattern closes most setters below.
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// A plain flag: it only notifies and does not touch postage.
        /// </summary>
        public bool Printed
        {
            get { return m_printed; }
            set
            {
                m_printed = value;
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// A plain flag: it only notifies and does not touch postage.
        /// </summary>
        public bool Ready
        {
            get { return m_ready; }
            set
            {
                m_ready = value;
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// Stored without notification, so a bound list does not refresh when it changes.
        /// </summary>
        public string CleanseAddressHash
        {
            get { return m_cleanseaddresshash; }
            set { m_cleanseaddresshash = value; }
        }

        /// <summary>
        /// Sets the combined status directly. The StatusDaz and StatusCustoms setters below
        /// recompute it through SetStatus.
        /// </summary>
        public ReadyStatusClass Status
        {
            get { return m_status; }
            set
            {
                m_status = value;
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// SetStatus runs after the field is stored, so the combined status reflects the new value.
        /// International contacts also get their customs data rechecked whenever this status
        /// changes.
        /// </summary>
        public ReadyStatusClass StatusDaz
        {
            get { return m_status_daz; }
            set
            {
                m_status_daz = value;
                SetStatus();
                if (m_orderrecordtype == TalleRel.Common.OrderRecordType.InternationalContact)
                {
                    CheckCustomsData();
                }
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// As with StatusDaz, SetStatus recombines the statuses after the customs part changes,
        /// before the row is notified.
        /// </summary>
        public ReadyStatusClass StatusCustoms
        {
            get { return m_status_customs; }
            set
            {
                m_status_customs = value;
                SetStatus();
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// Turning insurance on with a USPS insurance type and an express service forces signature
        /// required on. Turning it off does not clear that flag.
        /// </summary>
        public bool Insurance
        {
            get { return m_insurance; }
            set
            {
                m_insurance = value;
                if (m_insurance)
                {
                    if (Form1.ActiveProfile.InsuranceType == "USPS")
                    {
                        if ((m_mailclass != null) && (
                            (m_mailclass.MailService == TalleRel.Common.MailService.ExpressMail) ||//29
                        (m_mailclass.MailService == TalleRel.Common.MailService.ExpressMailInternational) || //32
                        (m_mailclass.MailService == TalleRel.Common.MailService.ExpressMailPADFlatRateEnvelope) || //30
                        (m_mailclass.MailService == TalleRel.Common.MailService.ExpressMailInternationalFlatRate) || //33
                        (m_mailclass.MailService == TalleRel.Common.MailService.ExpressMailPADFlatRateEnvelopeCompressable)))//31
                        {
                            m_signaturerequired = true;
                        }
                    }
                }
                // Tracking options are refreshed first because their availability can depend on
                // insurance.
                GetTrackingOptions();
                // ReturnReceiptEnabled reads m_insurance for international classes, so it must be
                // evaluated after the field is set. A return receipt that is no longer allowed is
                // switched off through its setter, which recalculates postage itself.
                if (!ReturnReceiptEnabled)
                {
                    ReturnReceipt = false;
                }
                CalculatePostage();
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// Stored and notified only. Postage is not recalculated here.
        /// </summary>
        public decimal InsuranceFee
        {
            get { return m_insurancefee; }
            set
            {
                m_insurancefee = value;
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// Availability of insurance, set from outside (the Cod setter calls SetInsuranceEnabled).
        /// Storing it does not change m_insurance.
        /// </summary>
        public bool InsuranceEnabled
        {
            get { return m_insuranceenabled; }
            set
            {
                m_insuranceenabled = value;
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// Read-only and recomputed on every read from GetInsuranceValueLimit, so it follows the
        /// current mail class and options.
        /// </summary>
        public decimal InsuranceMaxValue
        {
            get
            {
                return GetInsuranceValueLimit();
            }
        }

        /// <summary>
        /// Rate-affecting flags like this one recalculate postage before notifying, so the
        /// refreshed row already shows the new amount.
        /// </summary>
        public bool NonMachinable
        {
            get { return m_nonmachinable; }
            set
            {
                m_nonmachinable = value;
                CalculatePostage();
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// Same pattern as NonMachinable: store, recalculate postage, then notify.
        /// </summary>
        public bool BalloonRate
        {
            get { return m_balloonrate; }
            set
            {
                m_balloonrate = value;
                CalculatePostage();
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// Same pattern as NonMachinable: store, recalculate postage, then notify.
        /// </summary>
        public bool Oversize
        {
            get { return m_oversize; }
            set
            {
                m_oversize = value;
                CalculatePostage();
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// Same pattern as NonMachinable: store, recalculate postage, then notify.
        /// </summary>
        public bool IrregularParcel
        {
            get { return m_irregularparcel; }
            set
            {
                m_irregularparcel = value;
                CalculatePostage();
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// When the outbound account cannot do COD, the passed value is ignored and COD is forced
        /// off. Insurance, tracking and postage are still recomputed either way.
        /// </summary>
        public bool Cod
        {
            get { return m_cod; }
            set 
            {
                if (Form1.OutboundAccount.CanDoCOD)
                {
                    m_cod = value;

                    // This branch reads m_mailclass.MailService, so a mail class is expected to be
                    // selected when COD is turned on.
                    if (m_cod)
                    {
                        if ((m_mailclass.MailService == TalleRel.Common.MailService.ExpressMail) ||//29
                            (m_mailclass.MailService == TalleRel.Common.MailService.ExpressMailInternational) || //32
                            (m_mailclass.MailService == TalleRel.Common.MailService.ExpressMailPADFlatRateEnvelope) || //30
                            (m_mailclass.MailService == TalleRel.Common.MailService.ExpressMailInternationalFlatRate) || //33
                            (m_mailclass.MailService == TalleRel.Common.MailService.ExpressMailPADFlatRateEnvelopeCompressable))//31
                        {
                            m_signaturerequired = true;
                        }
                    }

                    // Under the forced COD-with-hold-for-pickup rule, once past the RateDll cutoff
                    // or with the forcing flag on Form1, hold for pickup follows COD. m_cod is
                    // stored first so the HoldForPickup setter sees the new value. For example,
                    // COD true gives HoldForPickup true. COD false passes false, which that setter
                    // accepts because m_cod is already false.
                    if (Form1.ForceCODwithHFPU)
                    {
                        if (DateTime.Now >= Quatalix.Rates.RateDll.PostageRateJan2017 || Form1.ForceJan2017Features)
                        {
                            HoldForPickup = m_cod;
                        }
                    }
                }
                else
                {
                    m_cod = false;
                }

                // The insurance fee and insurance availability depend on COD, so they are
                // recomputed after m_cod changes and before tracking options and postage.
                GetInsuranceFee();
                SetInsuranceEnabled();

                GetTrackingOptions();

                CalculatePostage();
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// The getter combines account capability, the selected mail class and the rule gates. The
        /// stored m_codenabled is returned only when none of those rules already decide false. The
        /// setter stores it without notification.
        /// </summary>
        public bool CodEnabled
        {
            get
            {
                if (Form1.OutboundAccount.CanDoCOD)
                {
                    if (m_mailclass == null)
                    {
                        return false;
                    }
                    // Under the forced rule, the parcel family of services cannot take COD at all.
                    if (Form1.ForceCODwithHFPU)
                    {
                        if (DateTime.Now >= Quatalix.Rates.RateDll.PostageRateJan2017 || Form1.ForceJan2017Features)
                        {
                            if (m_mailclass.MailService == TalleRel.Common.MailService.ParcelPost || //3
                                m_mailclass.MailService == TalleRel.Common.MailService.ParcelSelect || //26
                                m_mailclass.MailService == TalleRel.Common.MailService.ParcelSelectLightWeight || //25
                                m_mailclass.MailService == TalleRel.Common.MailService.ParcelReturnService || //27
                                m_mailclass.MailService == TalleRel.Common.MailService.ParcelReturnServiceStandard) //28
                            {
                                return false;
                            }
                        }
                    }
                    // The two parcel return services are excluded from COD whether or not the rule
                    // is active.
                    if (m_mailclass.MailService == TalleRel.Common.MailService.ParcelReturnService || //27
                        m_mailclass.MailService == TalleRel.Common.MailService.ParcelReturnServiceStandard) //28
                    {
                        return false;
                    }
                    return m_codenabled;
                }
                return false;
            }
            set {m_codenabled = value;}
        }

        /// <summary>
        /// The amount is stored and notified only. It does not feed into postage here.
        /// </summary>
        public decimal CodAmount
        {
            get { return m_codamount; }
            set
            {
                m_codamount = value;
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// Replaces the COD option object as a whole and notifies.
        /// </summary>
        public CODClass CodOptions
        {
            get { return m_codoptions; }
            set
            {
                m_codoptions = value;
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// A plain flag with notification only.
        /// </summary>
        public bool SignatureWaiver
        {
            get { return m_signaturewaiver; }
            set
            {
                m_signaturewaiver = value;
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// The express rules in other setters write m_signaturerequired directly, bypassing this
        /// setter. Those changes raise no notification of their own, but they are followed by their
        /// setter's notification.
        /// </summary>
        public bool SignatureRequired
        {
            get { return m_signaturerequired; }
            set
            {
                m_signaturerequired = value;
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// A plain flag with notification only. Postage is not recalculated.
        /// </summary>
        public bool SaturdayDelivery
        {
            get { return m_saturdaydelivery; }
            set
            {
                m_saturdaydelivery = value;
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// The value is accepted only while 10:30 am delivery is marked available. Otherwise it is
        /// forced to false. Postage is recalculated in both cases.
        /// </summary>
        public bool DeliverBy1030am
        {
            get { return m_deliverby1030am; }
            set
            {
                if (m_deliverby1030am_available)
                {
                    m_deliverby1030am = value;
                }
                else
                {
                    m_deliverby1030am = false;
                }
                CalculatePostage();
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// Changing availability does not clear an already-set m_deliverby1030am or recalculate
        /// postage. Only the DeliverBy1030am setter checks it.
        /// </summary>
        public bool DeliverBy1030am_Available
        {
            get { return m_deliverby1030am_available; }
            set
            {
                m_deliverby1030am_available = value;
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// A plain flag with notification only.
        /// </summary>
        public bool SundayDelivery
        {
            get { return m_sundaydelivery; }
            set
            {
                m_sundaydelivery = value;
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// A plain flag with notification only.
        /// </summary>
        public bool HolidayDelivery
        {
            get { return m_holidaydelivery; }
            set
            {
                m_holidaydelivery = value;
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// Tracking options are refreshed before postage because restricted delivery can change
        /// which ones apply.
        /// </summary>
        public bool RestrictedDelivery
        {
            get { return m_restricteddelivery; }
            set
            {
                m_restricteddelivery = value;
                GetTrackingOptions();
                CalculatePostage();

                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// Adult signature and adult signature restricted delivery exclude each other. Setting this
        /// one to true sets the other to false through its setter. That nested call does not
        /// recurse, because its false branch does nothing, but it does recalculate postage and
        /// notify once more.
        /// </summary>
        public bool AdultSignatureRequired
        {
            get { return m_adultsignaturerequired; }
            set
            {
                m_adultsignaturerequired = value;
                if (m_adultsignaturerequired)
                {
                    AdultSignatureRestrictedDelivery = false;
                }
                   
                CalculatePostage();
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// This is the mirror of AdultSignatureRequired. Setting it true clears the other option
        /// through its setter, so postage is recalculated twice and the row is notified twice.
        /// </summary>
        public bool AdultSignatureRestrictedDelivery
        {
            get { return m_adultsignaturerestricteddelivery; }
            set
            {
                
                m_adultsignaturerestricteddelivery = value;
                if (m_adultsignaturerestricteddelivery)
                {
                    AdultSignatureRequired = false;
                }
                
                CalculatePostage();
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// A plain flag with notification only.
        /// </summary>
        public bool ReplyPostage
        {
            get { return m_replypostage; }
            set
            {
                m_replypostage = value;
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// When RegisteredMailEnabled is false, the requested value is ignored and registered mail
        /// is turned off.
        /// </summary>
        public bool RegisteredMail
        {
            get { return m_registeredmail; }
            set
            {
                if (!RegisteredMailEnabled)
                {
                    m_registeredmail = false;
                }
                else
                {
                    m_registeredmail = value;
                }
                CalculatePostage();
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// Computed on every read. It is true unless the rule gate is active and the selected mail
        /// class is itself RegisteredMail. With no mail class, or before the gate, it stays true.
        /// </summary>
        public bool RegisteredMailEnabled
        {
            get
            {
                bool reg = true;
                if (DateTime.Now >= RateDll.PostageRateJan2017 || Form1.ForceJan2017Features)
                {
                    if (m_mailclass != null)
                    {
                        if (m_mailclass.MailService == TalleRel.Common.MailService.RegisteredMail)
                        {
                            reg = false;
                        }
                    }
                }
                return reg;
            }
        }

        /// <summary>
        /// Stored without checking CertifiedMailEnabled, then postage is recalculated.
        /// </summary>
        public bool CertifiedMail
        {
            get { return m_certifiedmail; }
            set
            {
                m_certifiedmail = value;
                CalculatePostage();
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// Unlike RegisteredMailEnabled, this is a stored value set from outside, not computed.
        /// </summary>
        public bool CertifiedMailEnabled
        {
            get
            {
                return m_certifiedmailenabled;
            }
            set
            {
                m_certifiedmailenabled = value;
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// As with insurance and COD, turning return receipt on for an express service forces
        /// signature required on. This branch reads m_mailclass directly.
        /// </summary>
        public bool ReturnReceipt
        {
            get { return m_returnreceipt; }
            set
            {
                m_returnreceipt = value;
                if (m_returnreceipt)
                {
                    if ((m_mailclass.MailService == TalleRel.Common.MailService.ExpressMail) ||//29
                        (m_mailclass.MailService == TalleRel.Common.MailService.ExpressMailInternational) || //32
                        (m_mailclass.MailService == TalleRel.Common.MailService.ExpressMailPADFlatRateEnvelope) || //30
                        (m_mailclass.MailService == TalleRel.Common.MailService.ExpressMailInternationalFlatRate) || //33
                        (m_mailclass.MailService == TalleRel.Common.MailService.ExpressMailPADFlatRateEnvelopeCompressable))//31
                    {
                        m_signaturerequired = true;
                    }
                }
                CalculatePostage();
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// The getter computes availability and caches it in m_returnreceiptenabled. With no mail
        /// class it returns false without touching the cache.
        /// </summary>
        public bool ReturnReceiptEnabled
        {
            get
            {
                if (m_mailclass == null)
                {
                    return false;
                }
                if (m_mailclass.International)
                {
                    // International classes ask RateDll using the mail class and mailpiece shape
                    // codes taken from the selected class.
                    int mcid = m_mailclass.GetRateDllMailClass();
                    int msid = m_mailclass.GetRateDllMailpieceShape();

                    // The reference date is today, or the RateDll cutoff date when the forcing
                    // flag is on. The record's own postmark date is passed separately.
                    StringBuilder postmarkdate;
                    if (!Form1.ForceJan2017Features)
                    {
                        postmarkdate = new StringBuilder(DateTime.Now.ToString("MM/dd/yyyy"));
                    }
                    else
                    {
                        postmarkdate = new StringBuilder(RateDll.PostageRateJan2017.ToString("MM/dd/yyyy"));
                    }
                    // The cache is reset first, so if the conditions below fail, the result is
                    // false.
                    m_returnreceiptenabled = false;

                    // RateDll is consulted only outside the two listed AppMode values, for a class
                    // other than USPSTrackingInternational, and when registered mail is on or USPS
                    // insurance is chosen. The Insurance setter relies on this.
                    if ((Form1.AppMode != "CNSBP") && (Form1.AppMode != "CNSBPCAT") &&
                        m_mailclass.MailService != TalleRel.Common.MailService.USPSTrackingInternational &&
                        (
                        (m_registeredmail) ||
                        ((m_insurance) && (Form1.ActiveProfile.InsuranceType == "USPS"))
                        )
                    )
                    {
                        m_returnreceiptenabled = RateDll.GetOptionalServiceAvailability2017((uint)TalleRel.Common.ServiceOption.ReturnReceipt, 
                                                                                            mcid,
                                                                                            msid,
                                                                                            new StringBuilder(m_country.CountryName),
                                                                                            new StringBuilder(PostmarkDate.ToString("MM/dd/yyyy")),
                                                                                            postmarkdate);
                    }
                }
                else
                {
                    // For domestic classes, the service matrix is probed twice: once with
                    // DeliveryConfirmation off and once with it on. Return receipt counts as
                    // enabled if either case allows it. For example, false without and true with
                    // gives true.
                    if (m_mailclass.MailClassServiceMatrix != null)
                    {
                        bool dcon = m_mailclass.MailClassServiceMatrix.DeliveryConfirmation;
                        m_mailclass.MailClassServiceMatrix.DeliveryConfirmation = false;
                        m_returnreceiptenabled = m_mailclass.MailClassServiceMatrix.ReturnReceipt_Available;
                        m_mailclass.MailClassServiceMatrix.DeliveryConfirmation = true;
                        m_returnreceiptenabled = m_returnreceiptenabled || m_mailclass.MailClassServiceMatrix.ReturnReceipt_Available;
                        // The matrix's original DeliveryConfirmation value is restored, so the
                        // probe leaves the shared matrix as it found it.
                        m_mailclass.MailClassServiceMatrix.DeliveryConfirmation = dcon;
                    }
                    else
                    {
                        // With no service matrix, the result is false and the cached value is left
                        // as it was.
                        return false;
                    }
                }
                return m_returnreceiptenabled;
            }
            // The setter only seeds the cache. Any read that reaches the computing branches
            // overwrites it.
            set
            {
                m_returnreceiptenabled = value;
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// A label flag with notification only.
        /// </summary>
        public bool eMSRlabel
        {
            get { return m_emsrlabel; }
            set
            {
                m_emsrlabel = value;
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// A label flag with notification only.
        /// </summary>
        public bool eVSlabel
        {
            get { return m_evslabel; }
            set
            {
                m_evslabel = value;
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// The final value is decided first, then the pickup state is rebuilt from scratch.
        /// Military contacts skip the facility lookup.
        /// </summary>
        public bool HoldForPickup
        {
            get { return m_holdforpickup; }
            set
            {
                // Under the forced COD with hold for pickup rule from Jan 2017, an item with COD
                // cannot drop hold for pickup: if COD is on, hold for pickup is turned or kept on
                // regardless of the value passed.
                if (Form1.ForceCODwithHFPU)
                {
                    if (DateTime.Now >= Quatalix.Rates.RateDll.PostageRateJan2017 || Form1.ForceJan2017Features)
                    {
                        if (m_cod)
                        {
                            m_holdforpickup = true;
                        }
                        else
                        {
                            m_holdforpickup = value;
                        }
                    }
                    else
                    {
                        m_holdforpickup = value;
                    }
                }
                else
                {
                    m_holdforpickup = value;
                }
                // The post office and its options are cleared on every set, even when the value is
                // unchanged, so any earlier facility choice is dropped.
                m_postoffice = new PostOffice();
                m_postofficeoptions.Clear();
                if (m_holdforpickup && m_orderrecordtype != TalleRel.Common.OrderRecordType.MilitaryContact)
                {
                    GetHoldForPickupFacility();
                }

                // Hold for pickup on an express service forces signature required, as the other
                // express options do. m_mailclass is read without a null check.
                if (m_holdforpickup)
                {
                    if ((m_mailclass.MailService == TalleRel.Common.MailService.ExpressMail) || //29
                        (m_mailclass.MailService == TalleRel.Common.MailService.ExpressMailInternational) ||//32
                        (m_mailclass.MailService == TalleRel.Common.MailService.ExpressMailPADFlatRateEnvelope) ||//30
                        (m_mailclass.MailService == TalleRel.Common.MailService.ExpressMailInternationalFlatRate) ||//33
                        (m_mailclass.MailService == TalleRel.Common.MailService.ExpressMailPADFlatRateEnvelopeCompressable))//31
                    {
                        m_signaturerequired = true;
                    }
                }

                // The layout path is refreshed only in DAZzle mode, because hold for pickup can
                // change which layout applies.
                if (Form1.UsingDazzleMode())
                {
                    GetDAZzleLayoutPath();
                }
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// Availability is stored and notified. It is not checked by the HoldForPickup setter.
        /// </summary>
        public bool HoldForPickupEnabled
        {
            get { return m_holdforpickupenabled; }
            set
            {
                m_holdforpickupenabled = value;
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// An error flag set from outside and only notified here.
        /// </summary>
        public bool HoldForPickupError
        {
            get { return m_holdforpickuperror; }
            set
            {
                m_holdforpickuperror = value;
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// Refreshes the layout path and postage but raises no list notification.
        /// </summary>
        public bool OpenAndDistribute
        {
            get { return m_openanddistribute; }
            set
            {
                m_openanddistribute = value;
                GetDAZzleLayoutPath();
                CalculatePostage();
            }
        }

        /// <summary>
        /// Replacing the container recalculates postage but raises no notification.
        /// </summary>
        public OpenAndDistributeContainerClass OpenAndDistributeContainer
        {
            get { return m_openanddistributecontainer; }
            set
            {
                m_openanddistributecontainer = value;
                CalculatePostage();
            }
        }

        /// <summary>
        /// A plain stored value. Nothing is recalculated.
        /// </summary>
        public OpenAndDistributeMailClassEnclosedClass MailClassEnclosed
        {
            get { return m_mailclassenclosed; }
            set
            {
                m_mailclassenclosed = value;
            }
        }

        /// <summary>
        /// A plain stored value. Nothing is recalculated.
        /// </summary>
        public OpenAndDistributeMailpieceEnclosedClass MailpieceEnclosed
        {
            get { return m_mailpieceenclosed; }
            set
            {
                m_mailpieceenclosed = value;
            }
        }

        /// <summary>
        /// Normally filled by GetDAZzleLayoutPath, which several setters here call, but it can be
        /// overwritten directly.
        /// </summary>
        public string DAZzleLayoutPath
        {
            get { return m_dazzlelayoutpath; }
            set { m_dazzlelayoutpath = value; }
        }

        /// <summary>
        /// A plain stored string with no validation or notification.
        /// </summary>
        public string HazMatDescription
        {
            get { return m_hazmatdescription; }
            set { m_hazmatdescription = value; }
        }

        public string HazMatPhone
        {
            get { return m_hazmatphone; }
            set { m_hazmatphone = value; }
        }

        /// <summary>
        /// Dimensions are checked before postage is recalculated, so the rate uses any limits the
        /// new contents type brings. No notification is raised.
        /// </summary>
        public TalleRel.Common.SpecialContentType SpecialContentsType
        {
            get { return m_specialcontentstype; }
            set
            {
                m_specialcontentstype = value;
                CheckDimensions();
                CalculatePostage();
            }
        }

        /// <summary>
        /// Customs data is rechecked for the new form type. In DAZzle mode the layout path is
        /// refreshed too, since the form type can change the layout.
        /// </summary>
        public CustomsFormTypeClass CustomsFormType
        {
            get { return m_customsformtype; }
            set
            {
                m_customsformtype = value;
                CheckCustomsData();
                if (Form1.UsingDazzleMode())
                {
                    GetDAZzleLayoutPath();
                }
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// Replaces the whole list reference. The current CustomsFormType is not checked against
        /// the new list.
        /// </summary>
        public ArrayList CustomsFormTypes
        {
            get { return m_customsformtypes; }
            set
            {
                m_customsformtypes = value;
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// Stored and notified. Unlike CustomsFormType, customs data is not rechecked here.
        /// </summary>
        public CustomsContentTypeClass CustomsContentType
        {
            get { return m_customscontenttype; }
            set 
            { 
                m_customscontenttype = value; 
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// The mail class is marked documents-only exactly when the list has one entry and it is
        /// Documents. A list of [Documents] gives true. [Documents, another type] gives false, and
        /// so does an empty list. A mail class must already be selected.
        /// </summary>
        public List<CustomsContentTypeClass> CustomsContentTypes
        {
            get { return m_customscontenttypes; }
            set 
            { 
                m_customscontenttypes = value;
                if (m_customscontenttypes.Count == 1)
                {
                    if (m_customscontenttypes[0].ContentType == TalleRel.Common.CustomsContentTypeOption.Documents)
                    {
                        m_mailclass.DocumentsOnly = true;
                    }
                    else
                    {
                        m_mailclass.DocumentsOnly = false;
                    }
                }
                else
                {
                    m_mailclass.DocumentsOnly = false;
                }
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// The customs text fields from here on are stored without validation, customs recheck or
        /// notification.
        /// </summary>
        public string CustomsContentExplanation
        {
            get { return m_customscontentexplanation; }
            set { m_customscontentexplanation = value; }
        }

        public string CustomsAesItnExemption
        {
            get { return m_customsaesitnexemption; }
            set { m_customsaesitnexemption = value; }
        }

        /// <summary>
        /// Unlike most customs strings, the tax ID notifies the bound list when set.
        /// </summary>
        public string CustomsTaxID
        {
            get { return m_customstaxid; }
            set 
            { 
                m_customstaxid = value;
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// The DDP payer also notifies when set. The non-payment option below does not.
        /// </summary>
        public string CustomsDDPPayer
        {
            get { return m_customsddppayer; }
            set 
            { 
                m_customsddppayer = value;
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        public string CustomsDDPNonPaymentOption
        {
            get { return m_customsddpnonpayment; }
            set { m_customsddpnonpayment = value; }
        }

        public string CustomsLicenseNumber
        {
            get { return m_customslicensenumber; }
            set { m_customslicensenumber = value; }
        }

        public string CustomsCertificateNumber
        {
            get { return m_customscertificatenumber; }
            set { m_customscertificatenumber = value; }
        }

        public string CustomsInvoiceNumber
        {
            get { return m_customsinvoicenumber; }
            set { m_customsinvoicenumber = value; }
        }

        public string CustomsSendersCustomsReference
        {
            get { return m_customssenderscustomsreference; }
            set { m_customssenderscustomsreference = value; }
        }

        public string CustomsImportersCustomsReference
        {
            get { return m_customsimporterscustomsreference; }
            set { m_customsimporterscustomsreference = value; }
        }

        public string CustomsComments
        {
            get { return m_customscomments; }
            set { m_customscomments = value; }
        }

        /// <summary>
        /// Stored only. It is not part of CheckCustomsData or the notification.
        /// </summary>
        public bool CustomsPrintSendersCopy
        {
            get { return m_customsprintsenderscopy; }
            set { m_customsprintsenderscopy = value; }
        }

        public string CustomsSignerName
        {
            get { return m_customssignername; }
            set { m_customssignername = value; }
        }

        /// <summary>
        /// The layout path is refreshed on every set, not only in DAZzle mode as CustomsFormType
        /// does.
        /// </summary>
        public CustomsDataSet CustomsDataSet
        {
            get { return m_customsdataset; }
            set 
            {
                m_customsdataset = value;
                GetDAZzleLayoutPath();
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// Each numbered customs line field (quantity, description, weight, value, country) reruns
        /// CheckCustomsData, so the customs status follows every edit before the row is notified.
        /// </summary>
        public int CustomsQty1
        {
            get { return m_customsqty1; }
            set 
            {
                m_customsqty1 = value;
                CheckCustomsData();
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        public string CustomsDescription1
        {
            get { return m_customsdescription1; }
            set
            {
                m_customsdescription1 = value;
                CheckCustomsData();
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// The customs line weight is an int and is kept separately from the record's m_weight.
        /// </summary>
        public int CustomsWeight1
        {
            get { return m_customsweight1; }
            set
            {
                m_customsweight1 = value;
                CheckCustomsData();
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        public decimal CustomsValue1
        {
            get { return m_customsvalue1; }
            set
            {
                m_customsvalue1 = value;
                CheckCustomsData();
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        public string CustomsCountry1
        {
            get { return m_customscountry1; }
            set
            {
                m_customscountry1 = value;
                CheckCustomsData();
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }

        /// <summary>
        /// The second customs line follows the same store, recheck and notify pattern as the first.
        /// </summary>
        public int CustomsQty2
        {
            get { return m_customsqty2; }
            set
            {
                m_customsqty2 = value;
                CheckCustomsData();
                if (m_containingList != null)
                {
                    InvokeListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, m_containingList.IndexOf(this)));
                }
            }
        }
    }
}
