/*
 * Models one postage mail class as a set of properties (service, piece shape, delivery time,
 * description, rate and flags), plus checks that sort MailService values into first-class,
 * priority, express, media, parcel select and library groups. Some setters do more than store a
 * value. Setting PostmarkDate, DocumentsOnly or Country re-runs GetWeights, and setting
 * PostageRate or NonMachinable calls OnMailClassChanged, so each assignment triggers that work
 * again even when the value is unchanged. NonMachinable also rewrites Description, so Description
 * must already hold a string.
 */
using System;
using System.Collections;
using Quatalix.Rates;

namespace Quatalix.Galaxy
{
    public partial class MailClass
    {
        /// <summary>
        /// Three distinct integer codes, 0 to 2, one for each rate tier named here.
        /// </summary>
        public const int POSTAGE_RATES_RETAIL = 0;
        public const int POSTAGE_RATES_COMMERCIAL_BASE = 1;
        public const int POSTAGE_RATES_COMMERCIAL_PLUS = 2;

        TalleRel.Common.MailService _mailservice;
        TalleRel.Common.MailPieceShape _mailpieceshape;
        string _description;
        string _displaytext;
        bool _bNonMachinable;
        TalleRel.Common.WeightUnit _weightunit;
        bool _bInternational;
        TalleRel.Common.DeliveryTime _deliverytime;
        bool _scanbasedreturnservice_eligible;
        bool _consolidatormailclass;
        decimal _postageRate;

        private MailClasses_ObjectCollection parent;
        bool _emsonly;
        public MailClassServiceMatrixClass MailClassServiceMatrix;
        bool _documentsOnly;

        /// <summary>
        /// Each assignment calls GetWeights, even when the date is unchanged, so the weights follow
        /// the postmark date.
        /// </summary>
        public DateTime PostmarkDate { get { return _postmarkdate; } set { _postmarkdate = value; GetWeights(); } }

        public bool DocumentsOnly
        {
            get { return _documentsOnly; }
            set
            {
                // The flag is stored before GetWeights runs, so the recalculation sees the new
                // value.
                _documentsOnly = value;
                GetWeights();
            }
        }

        /// <summary>
        /// True only for the one-day, three-day and USDestiny_1_3_Days_MD delivery times and the
        /// estimates DetermineDeliveryDays gives; every other delivery time reports false.
        /// </summary>
        public bool UpdatedDeliveryEstimate
        {
            get
            {
                // Six delivery times return true here: OneDay, TwoDays, ThreeDays, Four_Days,
                // Seven_Days and USDestiny_1_3_Days_MD. Any other value falls through to false.
                if (_deliverytime == TalleRel.Common.DeliveryTime.OneDay
                    || _deliverytime == TalleRel.Common.DeliveryTime.ThreeDays
                    || _deliverytime == TalleRel.Common.DeliveryTime.USDestiny_1_3_Days_MD
                    || _deliverytime == TalleRel.Common.DeliveryTime.TwoDays
                    || _deliverytime == TalleRel.Common.DeliveryTime.Four_Days
                    || _deliverytime == TalleRel.Common.DeliveryTime.Seven_Days
                    )
                    return true;

                return false;
            }
        }

        public TalleRel.Common.MailService MailService { get { return _mailservice; } set { _mailservice = value; } }
        public TalleRel.Common.MailPieceShape MailPieceShape { get { return _mailpieceshape; } set { _mailpieceshape = value; } }
        public ArrayList Weights { get { return _weights; } set { _weights = value; } }

        public bool ConsolidatorMailClass { get { return _consolidatormailclass; } }

        public string ConsolidatorServiceCode { get { return _consolidatorServiceCode; } set { _consolidatorServiceCode = value; } }

        public bool ScanBasedReturnServiceEligible { get { return _scanbasedreturnservice_eligible; } set { _scanbasedreturnservice_eligible = value; } }
        public TalleRel.Common.DeliveryTime DeliveryTime { get { return _deliverytime; } set { _deliverytime = value; } }
        public String DeliveryTimeText { get { return _deliverytimetext; } set { _deliverytimetext = value; } }
        public String Country { get { return _country; } set { _country = value; GetWeights(); } }

        /// <summary>
        /// Setting the rate calls OnMailClassChanged every time, even when the value is the same.
        /// </summary>
        public decimal PostageRate { get { return _postageRate; } set { _postageRate = value; OnMailClassChanged(); } }

        public string DisplayText { get { return _displaytext; } set { _displaytext = value; } }
        public string Description { get { return _description; } set { _description = value; } }

        public bool NonMachinable
        {
            get { return _bNonMachinable; }
            set
            {
                _bNonMachinable = value;
                // _description must be non-null at this point, because both branches call string
                // methods on it.
                if (_bNonMachinable)
                {
                    // The check looks for the text without its closing parenthesis, so setting
                    // true twice leaves "Parcel (non-machinable)" as it is instead of appending
                    // the suffix again.
                    if (_description.IndexOf(" (non-machinable") < 0)
                        _description += " (non-machinable)";
                }
                else
                {
                    // Only the exact suffix " (non-machinable)" is removed. For example, "Parcel
                    // (non-machinable)" becomes "Parcel".
                    _description = _description.Replace(" (non-machinable)", "");
                }
                OnMailClassChanged();
            }
        }

        /// <summary>
        /// There is no setter, so the unit can only be assigned inside the class.
        /// </summary>
        public TalleRel.Common.WeightUnit WeightUnit { get { return _weightunit; } }
        public bool International { get { return _bInternational; } set { _bInternational = value; } }
        public bool EmsOnly { get { return _emsonly; } set { _emsonly = value; } }

        /// <summary>
        /// Internal, so only this assembly can link a class to its owning collection.
        /// </summary>
        internal MailClasses_ObjectCollection Parent { get { return parent; } set { parent = value; } }

        public bool IsFirstClass
        {
            // Four service values count as first class, including the international one and both
            // package-service variants.
            get { return (MailService == TalleRel.Common.MailService.FirstClass || MailService == TalleRel.Common.MailService.FirstClassMailInternational || MailService == TalleRel.Common.MailService.FirstClassPackageServiceHigh || MailService == TalleRel.Common.MailService.FirstClassPackageServiceLow); }
        }

        public bool IsPriorityMail
        {
            // Fourteen service values count here, including international, EMS and economy
            // variants. None of them is among the five values IsPriorityExpressMail checks, so no
            // service is both.
            get { return (MailService == TalleRel.Common.MailService.Priority 
                || MailService == TalleRel.Common.MailService.USPriority
                || MailService == TalleRel.Common.MailService.EMS
                || MailService == TalleRel.Common.MailService.EMS_COD
                || MailService == TalleRel.Common.MailService.PMOD_HP
                || MailService == TalleRel.Common.MailService.PMOD_PA
                || MailService == TalleRel.Common.MailService.FCMI
                || MailService == TalleRel.Common.MailService.IntlEconomy
                || MailService == TalleRel.Common.MailService.PMI
                || MailService == TalleRel.Common.MailService.PMOD
                || MailService == TalleRel.Common.MailService.USEconomy
                || MailService == TalleRel.Common.MailService.PME
                || MailService == TalleRel.Common.MailService.USEconomyHP
                || MailService == TalleRel.Common.MailService.USEconomyPA); 
            }
        }
        public bool IsPriorityExpressMail
        {
            get { return (MailService == TalleRel.Common.MailService.PMIExpress 
                || MailService == TalleRel.Common.MailService.PMODHP_Express 
                || MailService == TalleRel.Common.MailService.USPriorityExpress 
                || MailService == TalleRel.Common.MailService.PMExpress 
                || MailService == TalleRel.Common.MailService.PMODPA_Express); 
            }
        }

        public bool IsMediaMail { get { return (MailService == TalleRel.Common.MailService.MediaMail); } }
        public bool IsParcelSelect { get { return (MailService == TalleRel.Common.MailService.ParcelSelect); } }
        public bool IsLibraryMail { get { return (MailService == TalleRel.Common.MailService.LibraryMail); } }

        /// <summary>
        /// The rate date is PostageRateJan2017 when Form1.ForceJan2017Features is set or the
        /// current local time has reached that date. Otherwise it is PostageRateJan2016. The date
        /// is passed with an empty string to the three-argument constructor.
        /// </summary>
        public MailClass(TalleRel.Common.MailService mailservice) : this(mailservice, (Form1.ForceJan2017Features || (DateTime.Now >= RateDll.PostageRateJan2017)) ? RateDll.PostageRateJan2017 : RateDll.PostageRateJan2016 , string.Empty) { }

    }
}
