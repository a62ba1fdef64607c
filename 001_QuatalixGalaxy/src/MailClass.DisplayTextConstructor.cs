/*
 * Builds a mail class from a chosen service and the text shown for it. It sets the piece's shape,
 * description, weight unit, domestic or international flag, delivery-time category, scan-based
 * return eligibility and EMS-only flag through one long if/else chain keyed on the service.
 * Exactly one branch runs, and a service with no branch of its own falls through to Priority Mail
 * parcel defaults, which replace the service passed in. Four domestic Express branches also read
 * the outbound account and application mode held as static members of Form1 before marking
 * scan-based return eligible. The field initializers here run before the constructor body, and the
 * body ends by calling GetWeights once every branch-specific field has been set.
 */
namespace Quatalix.Galaxy
{
    using TalleRel.Common;
    using System;
    using System.Collections;
    using System.Windows.Forms;

    public partial class MailClass
    {
        /// <summary>
        /// Country for this mail class. It starts as string.Empty rather than null, and no branch
        /// of the constructor body below assigns it, so it holds that empty value when the chain
        /// finishes.
        /// </summary>
        private string _country = string.Empty;
        /// <summary>
        /// Free-text delivery time, kept apart from the _deliverytime enum that the branches below
        /// set. It starts empty, and no branch fills it in from the chosen enum value, so the text
        /// and the enum are not kept in step by this constructor.
        /// </summary>
        private string _deliverytimetext = string.Empty;
        /// <summary>
        /// Consolidator service code, initialized to an empty string. No branch in the chain
        /// touches it, so every service leaves the constructor body with this field still empty.
        /// </summary>
        private string _consolidatorServiceCode = string.Empty;
        /// <summary>
        /// This untyped list is created by the field initializer, which C# runs before the
        /// constructor body. That order means the list already exists, empty, when GetWeights is
        /// called on the constructor's last line. Because it is an ArrayList, its items come back
        /// as object and need a cast when read.
        /// </summary>
        private System.Collections.ArrayList _weights = new ArrayList();
        /// <summary>
        /// Postmark date taken from DateTime.Today, which is the local date with its time part at
        /// midnight, captured once when the instance is created. An instance created at 23:59 and
        /// still in use after midnight keeps the earlier date until this field is reassigned.
        /// </summary>
        private System.DateTime _postmarkdate = System.DateTime.Today;

        /// <summary>
        /// Most branches assign the same set of members: service, shape, description, weight unit,
        /// scan-based return flag and international flag, and usually delivery time. Where a branch
        /// skips a member, that member keeps whatever value it held before the body ran. The
        /// skipped cases are noted at the branches below.
        /// </summary>
        public MailClass(TalleRel.Common.MailService mailservice, string displaytext)
        {
            // The parameter is stored before the chain is tested. Each matching branch writes the
            // same value again, and only the final else replaces it. As a result, an unlisted
            // service ends up stored as PriorityMail rather than as the value passed in.
            this._mailservice = mailservice;
            // Stored exactly as given, with no trimming or check. A null or empty display text is
            // kept as is, and whichever branch runs also assigns it to _description, so the two
            // fields start equal.
            this._displaytext = displaytext;
            // The enum comparisons run top to bottom, and the first match wins. The service
            // decides every later field, so a new service needs its own branch here. Without one,
            // it silently receives the PriorityMail defaults from the final else.
            if (mailservice == MailService.MediaMail)
            {
                // Media Mail uses a parcel shape weighed in pounds and is domestic with no
                // scan-based return. This branch assigns no delivery time, so _deliverytime keeps
                // its value from before the body ran.
                this._mailservice = TalleRel.Common.MailService.MediaMail;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.Parcel;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Pounds;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = false;
            }
            else if (mailservice == MailService.LibraryMail)
            {
                // Library Mail matches the Media Mail branch field for field. It also leaves
                // _deliverytime unassigned.
                this._mailservice = TalleRel.Common.MailService.LibraryMail;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.Parcel;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Pounds;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = false;
            }
            else if (mailservice == MailService.CriticalMailService)
            {
                // Critical Mail pairs the Flat shape with ounce weights and the Two_Eight_Day
                // delivery category. It never sets scan-based return eligible.
                this._mailservice = TalleRel.Common.MailService.CriticalMailService;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.Flat;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = false;
                this._deliverytime = TalleRel.Common.DeliveryTime.Two_Eight_Day;
            }
            else if (mailservice == MailService.PriorityMailOpenAndDistribute)
            {
                // Open and Distribute uses a parcel in ounces with Two_Eight_Day delivery. Keys
                // and Ids, Commercial Plus, Cubic and Commercial below use the same settings.
                // Among that group, only Priority Mail Commercial sets scan-based return eligible.
                this._mailservice = TalleRel.Common.MailService.PriorityMailOpenAndDistribute;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.Parcel;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = false;
                this._deliverytime = TalleRel.Common.DeliveryTime.Two_Eight_Day;
            }
            else if (mailservice == MailService.ExpressMail)
            {
                // The domestic Express branches all use ounces and the TwoDays delivery category.
                // They differ in shape and in whether scan-based return is decided by the account
                // and mode test or is simply set to false.
                this._mailservice = TalleRel.Common.MailService.ExpressMail;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.Parcel;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                // All three tests must pass for eligibility: the outbound account must not allow
                // the SBP commercial construct, and AppMode must be neither "CNSBP" nor
                // "CNSBPCAT". For example, with the account flag false and AppMode "CNSBP", the
                // second test fails and the flag is not assigned. The string checks are
                // case-sensitive ordinal comparisons, so "cnsbp" would not match. The account is
                // read first, so Form1.OutboundAccount must be non-null or this line throws.
                if ((!Form1.OutboundAccount.CanUseSBPCommercialConstruct && (Form1.AppMode != "CNSBP")) && (Form1.AppMode != "CNSBPCAT"))
                {
                    // When the test fails, nothing is assigned, so the flag is not forced to
                    // false. It keeps whatever the field held before the body ran, which for a
                    // bool field without an initializer is false.
                    this._scanbasedreturnservice_eligible = true;
                }
                // This stays false whatever the account or mode is, because the account test above
                // governs only scan-based return.
                this._bInternational = false;
                this._deliverytime = TalleRel.Common.DeliveryTime.TwoDays;
            }
            else if (mailservice == MailService.ExpressMailFlatRateEnvelope)
            {
                // This flat-rate-envelope form of Express applies the same account and mode test
                // as plain Express Mail, with the FlatRateEnvelope shape and TwoDays delivery.
                this._mailservice = TalleRel.Common.MailService.ExpressMailFlatRateEnvelope;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.FlatRateEnvelope;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                if ((!Form1.OutboundAccount.CanUseSBPCommercialConstruct && (Form1.AppMode != "CNSBP")) && (Form1.AppMode != "CNSBPCAT"))
                {
                    this._scanbasedreturnservice_eligible = true;
                }
                this._bInternational = false;
                this._deliverytime = TalleRel.Common.DeliveryTime.TwoDays;
            }
            else if (mailservice == MailService.ExpressMailFlatRateWindowEnvelope)
            {
                // The window envelope is the one domestic Express variant that sets scan-based
                // return to false outright. It does not read the account or the application mode
                // at all.
                this._mailservice = TalleRel.Common.MailService.ExpressMailFlatRateWindowEnvelope;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.FlatRateWindowEnvelope;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = false;
                this._deliverytime = TalleRel.Common.DeliveryTime.TwoDays;
            }
            else if (mailservice == MailService.ExpressMailFlatRateCardboardEnvelope)
            {
                // The cardboard envelope applies the same three-part account and mode test as
                // plain Express Mail before allowing scan-based return.
                this._mailservice = TalleRel.Common.MailService.ExpressMailFlatRateCardboardEnvelope;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.FlatRateCardboardEnvelope;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                if ((!Form1.OutboundAccount.CanUseSBPCommercialConstruct && (Form1.AppMode != "CNSBP")) && (Form1.AppMode != "CNSBPCAT"))
                {
                    this._scanbasedreturnservice_eligible = true;
                }
                this._bInternational = false;
                this._deliverytime = TalleRel.Common.DeliveryTime.TwoDays;
            }
            else if (mailservice == MailService.ExpressMailSmallFlatRateEnvelope)
            {
                // The small flat rate envelope is the fourth domestic Express branch that uses the
                // account and mode test. Like the others, it leaves the flag unassigned when the
                // test fails.
                this._mailservice = TalleRel.Common.MailService.ExpressMailSmallFlatRateEnvelope;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.SmallFlatRateEnvelope;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                if ((!Form1.OutboundAccount.CanUseSBPCommercialConstruct && (Form1.AppMode != "CNSBP")) && (Form1.AppMode != "CNSBPCAT"))
                {
                    this._scanbasedreturnservice_eligible = true;
                }
                this._bInternational = false;
                this._deliverytime = TalleRel.Common.DeliveryTime.TwoDays;
            }
            else if (mailservice == MailService.ExpressMailInternational)
            {
                // Five international Express branches, from here through the small flat rate
                // envelope, share the international flag, ounces, ThreeToFiveDays delivery and no
                // scan-based return. They differ only in shape. None of them assigns _emsonly,
                // unlike the Global Express Guaranteed branches that follow.
                this._mailservice = TalleRel.Common.MailService.ExpressMailInternational;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.Parcel;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = true;
                // ThreeToFiveDays appears only in these five international Express branches.
                this._deliverytime = TalleRel.Common.DeliveryTime.ThreeToFiveDays;
            }
            else if (mailservice == MailService.ExpressMailInternationalFlatRateEnvelope)
            {
                this._mailservice = TalleRel.Common.MailService.ExpressMailInternationalFlatRateEnvelope;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.FlatRateEnvelope;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = true;
                this._deliverytime = TalleRel.Common.DeliveryTime.ThreeToFiveDays;
            }
            else if (mailservice == MailService.ExpressMailIntlFlatRateWindowEnvelope)
            {
                this._mailservice = TalleRel.Common.MailService.ExpressMailIntlFlatRateWindowEnvelope;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.FlatRateWindowEnvelope;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = true;
                this._deliverytime = TalleRel.Common.DeliveryTime.ThreeToFiveDays;
            }
            else if (mailservice == MailService.ExpressMailIntlFlatRateCardboardEnvelope)
            {
                this._mailservice = TalleRel.Common.MailService.ExpressMailIntlFlatRateCardboardEnvelope;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.FlatRateCardboardEnvelope;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = true;
                this._deliverytime = TalleRel.Common.DeliveryTime.ThreeToFiveDays;
            }
            else if (mailservice == MailService.ExpressMailIntlSmallFlatRateEnvelope)
            {
                this._mailservice = TalleRel.Common.MailService.ExpressMailIntlSmallFlatRateEnvelope;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.SmallFlatRateEnvelope;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = true;
                this._deliverytime = TalleRel.Common.DeliveryTime.ThreeToFiveDays;
            }
            else if (mailservice == MailService.GlobalExpressGuaranteed)
            {
                // Global Express Guaranteed and its non-document form are the only branches that
                // use the One_Three_Day_Guaranteed category. Both are parcels weighed in ounces
                // and are international.
                this._mailservice = TalleRel.Common.MailService.GlobalExpressGuaranteed;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.Parcel;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = true;
                this._deliverytime = TalleRel.Common.DeliveryTime.One_Three_Day_Guaranteed;
                // No branch in the chain sets _emsonly to false. Branches that skip it leave its
                // earlier value in place, so only branches like this one change it.
                this._emsonly = true;
            }
            else if (mailservice == MailService.GlobalExpressGuaranteedNonDocument)
            {
                this._mailservice = TalleRel.Common.MailService.GlobalExpressGuaranteedNonDocument;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.Parcel;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = true;
                this._deliverytime = TalleRel.Common.DeliveryTime.One_Three_Day_Guaranteed;
                this._emsonly = true;
            }
            else if (mailservice == MailService.InternationalSurfaceAirLift)
            {
                // The surface air lift parcel and letter branches differ only in shape: Parcel
                // here, and Flat for the letter form below. Both are international and weighed in
                // ounces.
                this._mailservice = TalleRel.Common.MailService.InternationalSurfaceAirLift;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.Parcel;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = true;
                // These surface and air branches use ContactQuatalix as their delivery time
                // instead of a day range, and they set _emsonly to true.
                this._deliverytime = TalleRel.Common.DeliveryTime.ContactQuatalix;
                this._emsonly = true;
            }
            else if (mailservice == MailService.InternationalSurfaceAirLiftLetter)
            {
                this._mailservice = TalleRel.Common.MailService.InternationalSurfaceAirLiftLetter;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.Flat;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = true;
                this._deliverytime = TalleRel.Common.DeliveryTime.ContactQuatalix;
                this._emsonly = true;
            }
            else if (mailservice == MailService.InternationalPriorityAirmail)
            {
                // Priority airmail repeats the surface air lift pattern, with a parcel here and a
                // Flat letter next. Both use the same ContactQuatalix delivery and set _emsonly
                // true.
                this._mailservice = TalleRel.Common.MailService.InternationalPriorityAirmail;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.Parcel;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = true;
                this._deliverytime = TalleRel.Common.DeliveryTime.ContactQuatalix;
                this._emsonly = true;
            }
            else if (mailservice == MailService.InternationalPriorityAirmailLetter)
            {
                this._mailservice = TalleRel.Common.MailService.InternationalPriorityAirmailLetter;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.Flat;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = true;
                this._deliverytime = TalleRel.Common.DeliveryTime.ContactQuatalix;
                this._emsonly = true;
            }
            else if (mailservice == MailService.PriorityMailIntlCommercial)
            {
                // Six Priority Mail International Commercial branches follow, ending with
                // Commercial Plus. They share ounces, the international flag, Four_Five_Day
                // delivery, no scan-based return and _emsonly true, and differ only in shape. The
                // non-commercial Priority Mail International branches further down use the same
                // delivery category but leave _emsonly unassigned.
                this._mailservice = TalleRel.Common.MailService.PriorityMailIntlCommercial;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.Parcel;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = true;
                this._deliverytime = TalleRel.Common.DeliveryTime.Four_Five_Day;
                this._emsonly = true;
            }
            else if (mailservice == MailService.PriorityMailIntlCommercialFlatRateEnvelope)
            {
                this._mailservice = TalleRel.Common.MailService.PriorityMailIntlCommercialFlatRateEnvelope;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.FlatRateEnvelope;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = true;
                this._deliverytime = TalleRel.Common.DeliveryTime.Four_Five_Day;
                this._emsonly = true;
            }
            else if (mailservice == MailService.PriorityMailIntlCommercialFlatRateWindowEnvelope)
            {
                this._mailservice = TalleRel.Common.MailService.PriorityMailIntlCommercialFlatRateWindowEnvelope;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.FlatRateWindowEnvelope;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = true;
                this._deliverytime = TalleRel.Common.DeliveryTime.Four_Five_Day;
                this._emsonly = true;
            }
            else if (mailservice == MailService.PriorityMailIntlCommercialFlatRateCardboardEnvelope)
            {
                this._mailservice = TalleRel.Common.MailService.PriorityMailIntlCommercialFlatRateCardboardEnvelope;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.FlatRateCardboardEnvelope;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = true;
                this._deliverytime = TalleRel.Common.DeliveryTime.Four_Five_Day;
                this._emsonly = true;
            }
            else if (mailservice == MailService.PriorityMailIntlCommercialSmallFlatRateBox)
            {
                this._mailservice = TalleRel.Common.MailService.PriorityMailIntlCommercialSmallFlatRateBox;
                // This small flat rate box form is the only commercial international branch with a
                // box shape. The other five are a parcel or one of the envelope shapes.
                this._mailpieceshape = TalleRel.Common.MailPieceShape.SmallFlatRateBox;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = true;
                this._deliverytime = TalleRel.Common.DeliveryTime.Four_Five_Day;
                this._emsonly = true;
            }
            else if (mailservice == MailService.PriorityMailIntlCommercialPlus)
            {
                this._mailservice = TalleRel.Common.MailService.PriorityMailIntlCommercialPlus;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.Parcel;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = true;
                this._deliverytime = TalleRel.Common.DeliveryTime.Four_Five_Day;
                this._emsonly = true;
            }
            else if (mailservice == MailService.FirstClassMailFlat)
            {
                // First-Class Mail Flat is domestic with OneToThreeDays delivery and is weighed in
                // ounces. The First-Class letter, parcel and package branches right after it use
                // pounds instead.
                this._mailservice = TalleRel.Common.MailService.FirstClassMailFlat;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.Flat;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = false;
                this._deliverytime = TalleRel.Common.DeliveryTime.OneToThreeDays;
            }
            else if (mailservice == MailService.FirstClassMailLetter)
            {
                this._mailservice = TalleRel.Common.MailService.FirstClassMailLetter;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.Letter;
                this._description = displaytext;
                // The letter form switches to pounds even though the Flat form just above uses
                // ounces. Code that reads the weight must check _weightunit rather than assume one
                // unit for First-Class.
                this._weightunit = TalleRel.Common.WeightUnit.Pounds;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = false;
                this._deliverytime = TalleRel.Common.DeliveryTime.OneToThreeDays;
            }
            else if (mailservice == MailService.FirstClassMailParcel)
            {
                this._mailservice = TalleRel.Common.MailService.FirstClassMailParcel;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.Parcel;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Pounds;
                // First-Class Mail Parcel is the only First-Class branch, domestic or
                // international, that sets scan-based return eligible to true.
                this._scanbasedreturnservice_eligible = true;
                this._bInternational = false;
                this._deliverytime = TalleRel.Common.DeliveryTime.OneToThreeDays;
            }
            else if (mailservice == MailService.FirstClassPackageService)
            {
                this._mailservice = TalleRel.Common.MailService.FirstClassPackageService;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.Parcel;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Pounds;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = false;
                this._deliverytime = TalleRel.Common.DeliveryTime.OneToThreeDays;
            }
            else if (mailservice == MailService.FirstClassMailInternationalLetter)
            {
                // Four First-Class international branches, from this letter through the package,
                // set the international flag and pounds but assign no delivery time. Each one
                // leaves _deliverytime at its earlier value.
                this._mailservice = TalleRel.Common.MailService.FirstClassMailInternationalLetter;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.Letter;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Pounds;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = true;
            }
            else if (mailservice == MailService.FirstClassMailIntlFlat)
            {
                this._mailservice = TalleRel.Common.MailService.FirstClassMailIntlFlat;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.Flat;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Pounds;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = true;
            }
            else if (mailservice == MailService.FirstClassMailIntlParcel)
            {
                this._mailservice = TalleRel.Common.MailService.FirstClassMailIntlParcel;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.Parcel;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Pounds;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = true;
            }
            else if (mailservice == MailService.FirstClassPackageIntl)
            {
                this._mailservice = TalleRel.Common.MailService.FirstClassPackageIntl;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.Parcel;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Pounds;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = true;
            }
            else if (mailservice == MailService.PriorityMailKeysAndIds)
            {
                // Keys and Ids is a domestic parcel in ounces with Two_Eight_Day delivery and
                // scan-based return set to false.
                this._mailservice = TalleRel.Common.MailService.PriorityMailKeysAndIds;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.Parcel;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = false;
                this._deliverytime = TalleRel.Common.DeliveryTime.Two_Eight_Day;
            }
            else if (mailservice == MailService.FirstClassPackageIntlCommercial)
            {
                // Unlike the other First-Class international branches, this commercial one is
                // weighed in ounces. It is also the only branch that uses the Varies delivery
                // category.
                this._mailservice = TalleRel.Common.MailService.FirstClassPackageIntlCommercial;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.Parcel;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = true;
                this._deliverytime = TalleRel.Common.DeliveryTime.Varies;
            }
            else if (mailservice == MailService.PriorityMailCommercialPlus)
            {
                this._mailservice = TalleRel.Common.MailService.PriorityMailCommercialPlus;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.Parcel;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = false;
                this._deliverytime = TalleRel.Common.DeliveryTime.Two_Eight_Day;
            }
            else if (mailservice == MailService.PriorityMailCubic)
            {
                this._mailservice = TalleRel.Common.MailService.PriorityMailCubic;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.Parcel;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = false;
                this._deliverytime = TalleRel.Common.DeliveryTime.Two_Eight_Day;
            }
            else if (mailservice == MailService.PriorityMailCommercial)
            {
                this._mailservice = TalleRel.Common.MailService.PriorityMailCommercial;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.Parcel;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                // Priority Mail Commercial is the one Two_Eight_Day Priority branch that sets
                // scan-based return to true. Open and Distribute, Keys and Ids, Commercial Plus
                // and Cubic all set it false.
                this._scanbasedreturnservice_eligible = true;
                this._bInternational = false;
                this._deliverytime = TalleRel.Common.DeliveryTime.Two_Eight_Day;
            }
            else if (mailservice == MailService.ParcelSelect)
            {
                // Parcel Select is one of two branches that never assign the scan-based return
                // flag; the other is the legal flat rate envelope. Its delivery category,
                // TwoToNineDays, is used by no other branch.
                this._mailservice = TalleRel.Common.MailService.ParcelSelect;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.Parcel;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._bInternational = false;
                this._deliverytime = TalleRel.Common.DeliveryTime.TwoToNineDays;
            }
            else if (mailservice == MailService.PriorityMail)
            {
                // The domestic Priority branches from here down use OneToThreeDays. Scan-based
                // return is set false for the large box and the padded, gift card and window
                // envelopes, and left unassigned for the legal envelope. It is set true for the
                // plain, small and medium box, letter, flat, regional rate, flat rate and
                // cardboard forms.
                this._mailservice = TalleRel.Common.MailService.PriorityMail;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.Parcel;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = true;
                this._bInternational = false;
                this._deliverytime = TalleRel.Common.DeliveryTime.OneToThreeDays;
            }
            else if (mailservice == MailService.PriorityMailSmallFlatRateEnvelope)
            {
                this._mailservice = TalleRel.Common.MailService.PriorityMailSmallFlatRateEnvelope;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.SmallFlatRateEnvelope;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = true;
                this._bInternational = false;
                this._deliverytime = TalleRel.Common.DeliveryTime.OneToThreeDays;
            }
            else if (mailservice == MailService.PriorityMailSmallFlatRateBox)
            {
                this._mailservice = TalleRel.Common.MailService.PriorityMailSmallFlatRateBox;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.SmallFlatRateBox;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = true;
                this._bInternational = false;
                this._deliverytime = TalleRel.Common.DeliveryTime.OneToThreeDays;
            }
            else if (mailservice == MailService.PriorityMailMediumFlatRateBox)
            {
                this._mailservice = TalleRel.Common.MailService.PriorityMailMediumFlatRateBox;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.MediumFlatRateBox;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = true;
                this._bInternational = false;
                this._deliverytime = TalleRel.Common.DeliveryTime.OneToThreeDays;
            }
            else if (mailservice == MailService.PriorityMailLargeFlatRateBox)
            {
                this._mailservice = TalleRel.Common.MailService.PriorityMailLargeFlatRateBox;
                // The large flat rate box is the only domestic Priority box that turns scan-based
                // return off. The small and medium boxes above set it on.
                this._mailpieceshape = TalleRel.Common.MailPieceShape.LargeFlatRateBox;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = false;
                this._deliverytime = TalleRel.Common.DeliveryTime.OneToThreeDays;
            }
            else if (mailservice == MailService.PriorityMailLetter)
            {
                // Priority Mail letter and Priority Mail flat are the only Priority branches
                // weighed in pounds. Every other Priority branch, including the final fallback,
                // uses ounces.
                this._mailservice = TalleRel.Common.MailService.PriorityMailLetter;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.Letter;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Pounds;
                this._scanbasedreturnservice_eligible = true;
                this._bInternational = false;
                this._deliverytime = TalleRel.Common.DeliveryTime.OneToThreeDays;
            }
            else if (mailservice == MailService.PriorityMailFlat)
            {
                this._mailservice = TalleRel.Common.MailService.PriorityMailFlat;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.Flat;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Pounds;
                this._scanbasedreturnservice_eligible = true;
                this._bInternational = false;
                this._deliverytime = TalleRel.Common.DeliveryTime.OneToThreeDays;
            }
            else if (mailservice == MailService.PriorityMailRegionalRateBoxA)
            {
                // Domestic regional rate boxes A, B and C each map to the matching RegionalRateBox
                // shape and set scan-based return true. Their international counterparts near the
                // end set it false.
                this._mailservice = TalleRel.Common.MailService.PriorityMailRegionalRateBoxA;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.RegionalRateBoxA;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = true;
                this._bInternational = false;
                this._deliverytime = TalleRel.Common.DeliveryTime.OneToThreeDays;
            }
            else if (mailservice == MailService.PriorityMailRegionalRateBoxB)
            {
                this._mailservice = TalleRel.Common.MailService.PriorityMailRegionalRateBoxB;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.RegionalRateBoxB;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = true;
                this._bInternational = false;
                this._deliverytime = TalleRel.Common.DeliveryTime.OneToThreeDays;
            }
            else if (mailservice == MailService.PriorityMailRegionalRateBoxC)
            {
                this._mailservice = TalleRel.Common.MailService.PriorityMailRegionalRateBoxC;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.RegionalRateBoxC;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = true;
                this._bInternational = false;
                this._deliverytime = TalleRel.Common.DeliveryTime.OneToThreeDays;
            }
            else if (mailservice == MailService.PriorityMailFlatRateEnvelope)
            {
                this._mailservice = TalleRel.Common.MailService.PriorityMailFlatRateEnvelope;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.FlatRateEnvelope;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = true;
                this._bInternational = false;
                this._deliverytime = TalleRel.Common.DeliveryTime.OneToThreeDays;
            }
            else if (mailservice == MailService.PriorityMailFlatRateLegalEnvelope)
            {
                // This branch assigns no value to the scan-based return flag, so the flag keeps
                // whatever it held before the body ran. The padded envelope just below sets it
                // false explicitly.
                this._mailservice = TalleRel.Common.MailService.PriorityMailFlatRateLegalEnvelope;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.FlatRateLegalEnvelope;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._bInternational = false;
                this._deliverytime = TalleRel.Common.DeliveryTime.OneToThreeDays;
            }
            else if (mailservice == MailService.PriorityMailFlatRatePaddedEnvelope)
            {
                this._mailservice = TalleRel.Common.MailService.PriorityMailFlatRatePaddedEnvelope;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.FlatRatePaddedEnvelope;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = false;
                this._deliverytime = TalleRel.Common.DeliveryTime.OneToThreeDays;
            }
            else if (mailservice == MailService.PriorityMailFlatRateGiftCardEnvelope)
            {
                this._mailservice = TalleRel.Common.MailService.PriorityMailFlatRateGiftCardEnvelope;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.FlatRateGiftCardEnvelope;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = false;
                this._deliverytime = TalleRel.Common.DeliveryTime.OneToThreeDays;
            }
            else if (mailservice == MailService.PriorityMailFlatRateWindowEnvelope)
            {
                this._mailservice = TalleRel.Common.MailService.PriorityMailFlatRateWindowEnvelope;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.FlatRateWindowEnvelope;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = false;
                this._deliverytime = TalleRel.Common.DeliveryTime.OneToThreeDays;
            }
            else if (mailservice == MailService.PriorityMailFlatRateCardboardEnvelope)
            {
                this._mailservice = TalleRel.Common.MailService.PriorityMailFlatRateCardboardEnvelope;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.FlatRateCardboardEnvelope;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = true;
                this._bInternational = false;
                this._deliverytime = TalleRel.Common.DeliveryTime.OneToThreeDays;
            }
            else if (mailservice == MailService.PriorityMailInternational)
            {
                // Thirteen branches, from here through regional rate box C, cover non-commercial
                // Priority Mail International. They share ounces, the international flag,
                // Four_Five_Day delivery and no scan-based return. They leave _emsonly unassigned
                // and differ only in shape.
                this._mailservice = TalleRel.Common.MailService.PriorityMailInternational;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.Parcel;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = true;
                this._deliverytime = TalleRel.Common.DeliveryTime.Four_Five_Day;
            }
            else if (mailservice == MailService.PriorityMailIntlSmallFlatRateEnvelope)
            {
                this._mailservice = TalleRel.Common.MailService.PriorityMailIntlSmallFlatRateEnvelope;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.SmallFlatRateEnvelope;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = true;
                this._deliverytime = TalleRel.Common.DeliveryTime.Four_Five_Day;
            }
            else if (mailservice == MailService.PriorityMailInternationalSmallFlatRateBox)
            {
                this._mailservice = TalleRel.Common.MailService.PriorityMailInternationalSmallFlatRateBox;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.SmallFlatRateBox;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = true;
                this._deliverytime = TalleRel.Common.DeliveryTime.Four_Five_Day;
            }
            else if (mailservice == MailService.PriorityMailInternationalMediumFlatRateBox)
            {
                this._mailservice = TalleRel.Common.MailService.PriorityMailInternationalMediumFlatRateBox;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.MediumFlatRateBox;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = true;
                this._deliverytime = TalleRel.Common.DeliveryTime.Four_Five_Day;
            }
            else if (mailservice == MailService.PriorityMailInternationalLargeFlatRateBox)
            {
                this._mailservice = TalleRel.Common.MailService.PriorityMailInternationalLargeFlatRateBox;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.LargeFlatRateBox;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = true;
                this._deliverytime = TalleRel.Common.DeliveryTime.Four_Five_Day;
            }
            else if (mailservice == MailService.PriorityMailInternationalDvdFlatRateBox)
            {
                this._mailservice = TalleRel.Common.MailService.PriorityMailInternationalDvdFlatRateBox;
                // The DVD shape here and the large video shape in the next branch each appear in
                // only one branch of the whole chain.
                this._mailpieceshape = TalleRel.Common.MailPieceShape.DvdFlatRateBox;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = true;
                this._deliverytime = TalleRel.Common.DeliveryTime.Four_Five_Day;
            }
            else if (mailservice == MailService.PriorityMailInternationalLargeVideoFlatRateBox)
            {
                this._mailservice = TalleRel.Common.MailService.PriorityMailInternationalLargeVideoFlatRateBox;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.LargeVideoFlatRateBox;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = true;
                this._deliverytime = TalleRel.Common.DeliveryTime.Four_Five_Day;
            }
            else if (mailservice == MailService.PriorityMailIntlFlatRateEnvelope)
            {
                this._mailservice = TalleRel.Common.MailService.PriorityMailIntlFlatRateEnvelope;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.FlatRateEnvelope;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = true;
                this._deliverytime = TalleRel.Common.DeliveryTime.Four_Five_Day;
            }
            else if (mailservice == MailService.PriorityMailIntlFlatRateWindowEnvelope)
            {
                this._mailservice = TalleRel.Common.MailService.PriorityMailIntlFlatRateWindowEnvelope;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.FlatRateWindowEnvelope;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = true;
                this._deliverytime = TalleRel.Common.DeliveryTime.Four_Five_Day;
            }
            else if (mailservice == MailService.PriorityMailIntlFlatRateCardboardEnvelope)
            {
                this._mailservice = TalleRel.Common.MailService.PriorityMailIntlFlatRateCardboardEnvelope;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.FlatRateCardboardEnvelope;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = true;
                this._deliverytime = TalleRel.Common.DeliveryTime.Four_Five_Day;
            }
            else if (mailservice == MailService.PriorityMailInternational_RegionalRateBoxA)
            {
                // The international regional rate boxes reuse the domestic RegionalRateBoxA, B and
                // C shapes. Here they are paired with the international flag and Four_Five_Day
                // delivery instead of OneToThreeDays.
                this._mailservice = TalleRel.Common.MailService.PriorityMailInternational_RegionalRateBoxA;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.RegionalRateBoxA;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = true;
                this._deliverytime = TalleRel.Common.DeliveryTime.Four_Five_Day;
            }
            else if (mailservice == MailService.PriorityMailInternational_RegionalRateBoxB)
            {
                this._mailservice = TalleRel.Common.MailService.PriorityMailInternational_RegionalRateBoxB;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.RegionalRateBoxB;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = true;
                this._deliverytime = TalleRel.Common.DeliveryTime.Four_Five_Day;
            }
            else if (mailservice == MailService.PriorityMailIntlRegionalRateBoxC)
            {
                // This branch tests PriorityMailIntlRegionalRateBoxC, while the two before it use
                // the PriorityMailInternational_ prefix. The enum members must be matched by their
                // exact names when extending this group.
                this._mailservice = TalleRel.Common.MailService.PriorityMailIntlRegionalRateBoxC;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.RegionalRateBoxC;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = false;
                this._bInternational = true;
                this._deliverytime = TalleRel.Common.DeliveryTime.Four_Five_Day;
            }
            else
            {
                // This is the fallback for any service not matched above. It overwrites
                // _mailservice with PriorityMail, so the caller gets a domestic Priority Mail
                // parcel in ounces with scan-based return and OneToThreeDays delivery.
                // _displaytext and _description still hold the caller's text. For example, a
                // service added to the enum but not to this chain would be stored as PriorityMail
                // under its own label.
                this._mailservice = TalleRel.Common.MailService.PriorityMail;
                this._mailpieceshape = TalleRel.Common.MailPieceShape.Parcel;
                this._description = displaytext;
                this._weightunit = TalleRel.Common.WeightUnit.Ounces;
                this._scanbasedreturnservice_eligible = true;
                this._bInternational = false;
                this._deliverytime = TalleRel.Common.DeliveryTime.OneToThreeDays;
            }
            // This call runs last, after exactly one branch has set the shape, unit, flags and
            // delivery time, and after the field initializers created _weights. Moving it above
            // the chain would run it before those branch-specific values are in place.
            this.GetWeights();
        }
    }
}
