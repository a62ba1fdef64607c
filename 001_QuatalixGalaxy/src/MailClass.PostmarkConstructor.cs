/*
 * Builds a mail-class object from a service value, a postmark date and a country: it chooses one
 * rate-table date, then a single switch fills in the service, piece shape, display text, weight
 * unit, flags and, for domestic services, a service matrix. The matrix date comes from the machine
 * clock unless Form1.ForceJan2017Features is set. Scan-based return eligibility for most Priority
 * Mail Express cases also depends on Form1.OutboundAccount and Form1.AppMode. Each case assigns
 * only the fields it lists, so skipped fields keep their earlier values. GetWeights runs last,
 * once every field for the chosen service is in place.
 */
using System;
using TalleRel.Common;

namespace Quatalix.Galaxy
{
	public partial class MailClass
	{
		/// <summary>
		/// The constructor runs in three steps: store the inputs, fix the rate-table date, then run
		/// the per-service switch and call GetWeights. Within the switch, only the StandardPost
		/// case reads the postmark date, and nothing in this constructor reads the country. Apart
		/// from the default branch, every case stores the same MailService value it matched, so the
		/// caller's choice is kept as given.
		/// </summary>
		public MailClass(MailService mailservice, DateTime postmarkdate, string country)
		{
			// These two assignments come before the switch but do not affect it. The StandardPost
			// case compares the postmarkdate parameter itself, not this field.
			_postmarkdate = postmarkdate;
			_country = country;

			// This picks the single rate-table date that every MailClassServiceMatrixClass below
			// is built with. The test uses DateTime.Now, not the postmark date, unless
			// ForceJan2017Features overrides it. Example: with the flag false and the clock
			// earlier than RateDll.PostageRateJan2017, the result is PostageRateJan2016. With the
			// flag true, the result is PostageRateJan2017 whatever the clock reads. Only these two
			// values can result.
			var PostageRateToDate = Form1.ForceJan2017Features || DateTime.Now >= Quatalix.Rates.RateDll.PostageRateJan2017 ? Quatalix.Rates.RateDll.PostageRateJan2017 : Quatalix.Rates.RateDll.PostageRateJan2016;

			// Each case sets its fields directly, with no shared helper. A field a case leaves
			// out, such as _deliverytime in the First-Class cases, MailClassServiceMatrix in the
			// international ones, or _emsonly and _consolidatormailclass in most, is not reset
			// here. It keeps whatever value it held when the constructor body reached the switch.
			// When adding a service, copy a neighbouring case whole so that no field is missed.
			switch (mailservice)
			{
				// FCMail has an empty description, weighs in ounces and sets no delivery time. Its
				// matrix code FC is also used by the First-Class letter, flat, package and retail
				// package cases, by UnknownMailClass, and by three consolidator cases.
				case MailService.FCMail:
					_mailservice = MailService.FCMail;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = string.Empty;
					_weightunit = WeightUnit.Ounces;
					_scanbasedreturnservice_eligible = false;
					_bInternational = false;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("FC", PostageRateToDate);
					break;
				// An explicit UnknownMailClass keeps its own service value and the visible text
				// "No Mail Class". An unrecognised enum value does not come here: it falls to the
				// default branch and is rebuilt as PriorityMail.
				case MailService.UnknownMailClass:
					_mailservice = MailService.UnknownMailClass;
					_mailpieceshape = MailPieceShape.Parcel; //Parcel
					_description = "No Mail Class";
					_weightunit = WeightUnit.Ounces;
					_scanbasedreturnservice_eligible = false;
					_bInternational = false;
					//unknown mail class uses FC
					MailClassServiceMatrix = new MailClassServiceMatrixClass("FC", PostageRateToDate);
					break;
				// The two bound printed cases differ only in shape (FlatEnvelope versus Parcel)
				// and description. Both weigh in pounds, take twotosevendays and use code BB. BB
				// is also the code of the consolidator BPM and catalog BPM cases and
				// Consolidator_BOUNDPRINTEDMATTER.
				case MailService.BoundPrintedMatterFlatRateEnvelope:
					_mailservice = MailService.BoundPrintedMatterFlatRateEnvelope;
					_mailpieceshape = MailPieceShape.FlatEnvelope;
					_description = "Bound Printed Large Envelope (Flat)";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = false;
					_deliverytime = DeliveryTime.twotosevendays;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("BB", PostageRateToDate);
					break;
				case MailService.Bound_Printed_Matter_Parcel:
					_mailservice = MailService.Bound_Printed_Matter_Parcel;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "Bound Printed Parcel";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = false;
					_deliverytime = DeliveryTime.twotosevendays;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("BB", PostageRateToDate);
					break;
				// For Priority Mail Express, scan-based return eligibility is conditional. It is
				// set true only when the outbound account cannot use the SBP commercial construct
				// and AppMode is neither CNSBP nor CNSBPCAT. Otherwise the assignment is skipped,
				// so the flag is not forced false; it keeps its earlier value. Example: AppMode
				// "CNSBPCAT" makes the test false and the flag is left untouched.
				case MailService.ExpressMail://Priority Mail Express
					_mailservice = MailService.ExpressMail;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "Priority Mail Express";
					_weightunit = WeightUnit.Pounds;
					// The AppMode tests are exact, case-sensitive string comparisons, so "cnsbp"
					// would not match "CNSBP". This line also reads a member of
					// Form1.OutboundAccount, so that static account must be set before an Express
					// MailClass is built.
					if (!Form1.OutboundAccount.CanUseSBPCommercialConstruct && Form1.AppMode != "CNSBP" && Form1.AppMode != "CNSBPCAT")
					{
						_scanbasedreturnservice_eligible = true;
					}
					_bInternational = false;
					_deliverytime = DeliveryTime.OneDay;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("EX", PostageRateToDate);
					break;
				// This case uses the same eligibility rule as plain Express. Four domestic Express
				// cases repeat that three-part test verbatim, so a change to the rule has to be
				// made in each of them. Every domestic Express case uses matrix code EX and
				// DeliveryTime.OneDay.
				case MailService.ExpressMailFlatRateEnvelope:
					_mailservice = MailService.ExpressMailFlatRateEnvelope;
					_mailpieceshape = MailPieceShape.FlatRateEnvelope;
					_description = "Priority Mail Express Flat Rate Envelope";
					_weightunit = WeightUnit.Pounds;
					if (!Form1.OutboundAccount.CanUseSBPCommercialConstruct && Form1.AppMode != "CNSBP" && Form1.AppMode != "CNSBPCAT")
					{
						_scanbasedreturnservice_eligible = true;
					}
					_bInternational = false;
					_deliverytime = DeliveryTime.OneDay;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("EX", PostageRateToDate);
					break;
				// The legal flat rate envelope is the one domestic Express case that sets the
				// scan-based flag false outright, with no account or AppMode test.
				case MailService.ExpressMailLegalFlatRateEnvelope:
					_mailservice = MailService.ExpressMailLegalFlatRateEnvelope;
					_mailpieceshape = MailPieceShape.LegalFlatRateEnvelope;
					_description = "Priority Mail Express Legal Flat Rate Envelope";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = false;
					_deliverytime = DeliveryTime.OneDay;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("EX", PostageRateToDate);
					break;
				// The padded envelope follows the conditional rule, like the plain and flat rate
				// envelope cases above.
				case MailService.Express_Mail_Padded_Flat_Rate_Envelope:
					_mailservice = MailService.Express_Mail_Padded_Flat_Rate_Envelope;
					_mailpieceshape = MailPieceShape.PaddedFlatRateEnvelope;
					_description = "Priority Mail Express Flat Rate Padded Envelope";
					_weightunit = WeightUnit.Pounds;
					if (!Form1.OutboundAccount.CanUseSBPCommercialConstruct && Form1.AppMode != "CNSBP" && Form1.AppMode != "CNSBPCAT")
					{
						_scanbasedreturnservice_eligible = true;
					}
					_bInternational = false;
					_deliverytime = DeliveryTime.OneDay;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("EX", PostageRateToDate);
					break;
				// The Express box is given the MediumFlatRateBox shape, which the Priority Mail
				// medium box also uses. Shape alone therefore does not tell these services apart;
				// compare _mailservice instead.
				case MailService.ExpressMailFlatRateBox:
					_mailservice = MailService.ExpressMailFlatRateBox;
					_mailpieceshape = MailPieceShape.MediumFlatRateBox;
					_description = "Priority Mail Express Flat Rate Box";
					_weightunit = WeightUnit.Pounds;
					if (!Form1.OutboundAccount.CanUseSBPCommercialConstruct && Form1.AppMode != "CNSBP" && Form1.AppMode != "CNSBPCAT")
					{
						_scanbasedreturnservice_eligible = true;
					}
					_bInternational = false;
					_deliverytime = DeliveryTime.OneDay;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("EX", PostageRateToDate);
					break;
				// The five Express Intl cases share Custom_Priority_Mail_Express_Intl_Days and
				// always set the scan-based flag false. None of them builds a matrix, so any
				// matrix-based logic elsewhere cannot assume one was created for them here.
				case MailService.ExpressMailInternational://Priority Mail Express Intl
					_mailservice = MailService.ExpressMailInternational;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "Priority Mail Express Intl";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_deliverytime = DeliveryTime.Custom_Priority_Mail_Express_Intl_Days;
					break;
				case MailService.ExpressMailInternationalFlatRateEnvelope:
					_mailservice = MailService.ExpressMailInternationalFlatRateEnvelope;
					_mailpieceshape = MailPieceShape.FlatRateEnvelope;
					_description = "Priority Mail Express Intl Flat Rate Envelope";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_deliverytime = DeliveryTime.Custom_Priority_Mail_Express_Intl_Days;
					break;
				case MailService.ExpressMailInternationalLegalFlatRateEnvelope:
					_mailservice = MailService.ExpressMailInternationalLegalFlatRateEnvelope;
					_mailpieceshape = MailPieceShape.LegalFlatRateEnvelope;
					_description = "Priority Mail Express Intl Legal Flat Rate Envelope";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_deliverytime = DeliveryTime.Custom_Priority_Mail_Express_Intl_Days;
					break;
				case MailService.ExpressMailInternationalPaddedFlatRateEnvelope:
					_mailservice = MailService.ExpressMailInternationalPaddedFlatRateEnvelope;
					_mailpieceshape = MailPieceShape.PaddedFlatRateEnvelope;
					_description = "Priority Mail Express Intl Flat Rate Padded Envelope";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_deliverytime = DeliveryTime.Custom_Priority_Mail_Express_Intl_Days;
					break;
				case MailService.ExpressMailInternationalFlatRateBox:
					_mailservice = MailService.ExpressMailInternationalFlatRateBox;
					_mailpieceshape = MailPieceShape.MediumFlatRateBox;
					_description = "Priority Mail Express Intl Flat Rate Box";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_deliverytime = DeliveryTime.Custom_Priority_Mail_Express_Intl_Days;
					break;
				// _emsonly is set true in this case, the next one and all ten GlobalPost cases,
				// and nowhere else in this constructor. Every other service keeps the value the
				// field held before the switch.
				case MailService.Global_Express_International://Quatalix Global Service
					_mailservice = MailService.Global_Express_International;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "Quatalix Global Service";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_deliverytime = DeliveryTime.Extended_3_12_Business_Days;
					_emsonly = true;
					break;
				// The SmartSaver variant matches the case above in every field except the service
				// value and description.
				case MailService.Global_Express_International_Economy://Quatalix Global SmartSaver Service
					_mailservice = MailService.Global_Express_International_Economy;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "Quatalix Global SmartSaver Service";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_deliverytime = DeliveryTime.Extended_3_12_Business_Days;
					_emsonly = true;
					break;
				// The four GlobalPost Economy cases share Extended_2_8_Weeks. The two Large Env.
				// (Flat) cases switch to the FlatEnvelope shape and weigh in ounces, while the
				// parcel cases stay in pounds.
				case MailService.GlobalPost_Economy_International:
					_mailservice = MailService.GlobalPost_Economy_International;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "GlobalPost Economy Intl";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_deliverytime = DeliveryTime.Extended_2_8_Weeks;
					_emsonly = true;
					break;
				case MailService.GlobalPost_Economy_International_Large_Env_Flat:
					_mailservice = MailService.GlobalPost_Economy_International_Large_Env_Flat;
					_mailpieceshape = MailPieceShape.FlatEnvelope;
					_description = "GlobalPost Economy Intl Large Env. (Flat)";
					_weightunit = WeightUnit.Ounces;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_deliverytime = DeliveryTime.Extended_2_8_Weeks;
					_emsonly = true;
					break;
				case MailService.GlobalPost_Economy_International_SmartSaver:
					_mailservice = MailService.GlobalPost_Economy_International_SmartSaver;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "GlobalPost SmartSaver Economy Intl";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_deliverytime = DeliveryTime.Extended_2_8_Weeks;
					_emsonly = true;
					break;
				case MailService.GlobalPost_Economy_International_SmartSaver_Large_Env_Flat:
					_mailservice = MailService.GlobalPost_Economy_International_SmartSaver_Large_Env_Flat;
					_mailpieceshape = MailPieceShape.FlatEnvelope;
					_description = "GlobalPost SmartSaver Econ Intl Lg. Env. (Flat)";
					_weightunit = WeightUnit.Ounces;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_deliverytime = DeliveryTime.Extended_2_8_Weeks;
					_emsonly = true;
					break;
				// The six GlobalPost Standard cases share Extended_4_14_Business_Days and weigh in
				// pounds. They differ only in shape and description, so the shape set here is the
				// main thing that separates one from another.
				case MailService.GlobalPost_Standard_International:
					_mailservice = MailService.GlobalPost_Standard_International;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "GlobalPost Standard Intl";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_deliverytime = DeliveryTime.Extended_4_14_Business_Days;
					_emsonly = true;
					break;
				case MailService.GlobalPost_Standard_International_Flat_Rate_Envelope:
					_mailservice = MailService.GlobalPost_Standard_International_Flat_Rate_Envelope;
					_mailpieceshape = MailPieceShape.FlatRateEnvelope;
					_description = "GlobalPost Standard Intl Flat Rate Envelope";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_deliverytime = DeliveryTime.Extended_4_14_Business_Days;
					_emsonly = true;
					break;
				case MailService.GlobalPost_Standard_International_Legal_Flat_Rate_Envelope:
					_mailservice = MailService.GlobalPost_Standard_International_Legal_Flat_Rate_Envelope;
					_mailpieceshape = MailPieceShape.LegalFlatRateEnvelope;
					_description = "GlobalPost Standard Intl Legal Flat Rate Envelope";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_deliverytime = DeliveryTime.Extended_4_14_Business_Days;
					_emsonly = true;
					break;
				case MailService.GlobalPost_Standard_International_Padded_Flat_Rate_Envelope:
					_mailservice = MailService.GlobalPost_Standard_International_Padded_Flat_Rate_Envelope;
					_mailpieceshape = MailPieceShape.PaddedFlatRateEnvelope;
					_description = "GlobalPost Standard Intl Flat Rate Padded Envelope";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_deliverytime = DeliveryTime.Extended_4_14_Business_Days;
					_emsonly = true;
					break;
				// This is the only GlobalPost case with the SmallFlatRateBox shape. The Priority
				// Mail small box cases use the same shape.
				case MailService.GlobalPost_Standard_International_Small_Flat_Rate_Box:
					_mailservice = MailService.GlobalPost_Standard_International_Small_Flat_Rate_Box;
					_mailpieceshape = MailPieceShape.SmallFlatRateBox;
					_description = "GlobalPost Standard Intl Small Flat Rate Box";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_deliverytime = DeliveryTime.Extended_4_14_Business_Days;
					_emsonly = true;
					break;
				case MailService.GlobalPost_Standard_International_SmartSaver:
					_mailservice = MailService.GlobalPost_Standard_International_SmartSaver;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "GlobalPost SmartSaver Standard Intl";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_deliverytime = DeliveryTime.Extended_4_14_Business_Days;
					_emsonly = true;
					break;
				// This flat envelope weighs in Pounds, unlike the First-Class letter and package
				// cases, which use Ounces. Code that converts or validates weights should go by
				// _weightunit, not by the class name.
				case MailService.FirstClass://First-Class Large Envelope (Flat)
					_mailservice = MailService.FirstClass;
					_mailpieceshape = MailPieceShape.FlatEnvelope;
					_description = "First-Class Large Envelope (Flat)";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = false;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("FC", PostageRateToDate);
					break;
				case MailService.FirstClassLetter://First-Class Letter
					_mailservice = MailService.FirstClassLetter;
					_mailpieceshape = MailPieceShape.Letter;
					_description = "First-Class Letter";
					_weightunit = WeightUnit.Ounces;
					_scanbasedreturnservice_eligible = false;
					_bInternational = false;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("FC", PostageRateToDate);
					break;
				// The commercial package case is scan-based return eligible. The retail variant
				// below is identical in every other field but sets that flag false.
				case MailService.FirstClassPackage://First-Class Package Service
					_mailservice = MailService.FirstClassPackage;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "First-Class Package Service";
					_weightunit = WeightUnit.Ounces;
					_scanbasedreturnservice_eligible = true;
					_bInternational = false;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("FC", PostageRateToDate);
					break;
				case MailService.FirstClassPackageRetail://First-Class Package Service (retail)
					_mailservice = MailService.FirstClassPackageRetail;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "First-Class Package Service (retail)";
					_weightunit = WeightUnit.Ounces;
					_scanbasedreturnservice_eligible = false;
					_bInternational = false;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("FC", PostageRateToDate);
					break;
				// The four direct First-Class international cases weigh in ounces and set neither
				// a delivery time nor a matrix. Only _bInternational and the shape separate them
				// from the domestic First-Class cases.
				case MailService.FirstClassMailInternationalLetter:
					_mailservice = MailService.FirstClassMailInternationalLetter;
					_mailpieceshape = MailPieceShape.Letter;
					_description = "First-Class Mail Intl Letter";
					_weightunit = WeightUnit.Ounces;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					break;
				case MailService.First_Class_Mail_International_Large_Env_Flat:
					_mailservice = MailService.First_Class_Mail_International_Large_Env_Flat;
					_mailpieceshape = MailPieceShape.FlatEnvelope;
					_description = "First-Class Mail Intl Large Env. (Flat)";
					_weightunit = WeightUnit.Ounces;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					break;
				case MailService.First_Class_Mail_International_Package:
					_mailservice = MailService.First_Class_Mail_International_Package;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "First-Class Mail Intl Package";
					_weightunit = WeightUnit.Ounces;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					break;
				// The package international service shares the Parcel shape and ounces with the
				// First-Class Mail Intl Package case above; the two differ only in service value
				// and description.
				case MailService.FirstClassPackageInternationalService:
					_mailservice = MailService.FirstClassPackageInternationalService;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "First-Class Package Intl Service";
					_weightunit = WeightUnit.Ounces;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					break;
				// Code BL is used only by this case and Consolidator_LIBRARYMAIL, which also share
				// the description "Library Mail". The description text alone therefore does not
				// tell them apart.
				case MailService.LibraryMail:
					_mailservice = MailService.LibraryMail;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "Library Mail";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = false;
					_deliverytime = DeliveryTime.twotosevendays;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("BL", PostageRateToDate);
					break;
				// Global Express Guaranteed gets Extended_1_3_Business_Days, the shortest of the
				// extended international times set here. It is not flagged _emsonly, unlike the
				// Global and GlobalPost services.
				case MailService.GlobalExpressGuaranteed:
					_mailservice = MailService.GlobalExpressGuaranteed;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "Global Express Guaranteed";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_deliverytime = DeliveryTime.Extended_1_3_Business_Days;
					break;
				// Code BS is used by this case, Consolidator_MEDIAMAIL and the consolidator media
				// mail ground case. Two of them carry the same "Media Mail" description.
				case MailService.MediaMail:
					_mailservice = MailService.MediaMail;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "Media Mail";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = false;
					_deliverytime = DeliveryTime.twotosevendays;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("BS", PostageRateToDate);
					break;
				// StandardPost is the only case whose description depends on an input value rather
				// than being fixed.
				case MailService.StandardPost:
					_mailservice = MailService.StandardPost;
					_mailpieceshape = MailPieceShape.Parcel;
					// This compares the postmark date, not the clock. Example: a postmarkdate
					// equal to RateDll.PostageRateJan2016 gives "Retail Ground" because the test
					// is >=, and one tick earlier gives "Standard Post". The matrix date before
					// the switch comes from DateTime.Now, so the two are computed from different
					// inputs.
					if (postmarkdate >= Quatalix.Rates.RateDll.PostageRateJan2016)
					{
						_description = "Retail Ground";
					}
					else
					{
						_description = "Standard Post";
					}
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = false;
					_deliverytime = DeliveryTime.twotosevendays;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("BP", PostageRateToDate);
					break;
				// This case is scan-based return eligible. Consolidator_PARCELSELECT shows the
				// same description and uses the same PS code but sets the flag false.
				case MailService.ParcelSelectGround:
					_mailservice = MailService.ParcelSelectGround;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "Parcel Select Ground";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = true;
					_bInternational = false;
					_deliverytime = DeliveryTime.twotosevendays;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("PS", PostageRateToDate);
					break;
				// Metro Post uses the PM matrix with overnight delivery. It never assigns
				// _scanbasedreturnservice_eligible, so the flag keeps its prior value for this
				// service.
				case MailService.MetroPost://Metro Post
					_mailservice = MailService.MetroPost;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "Metro Post";
					_weightunit = WeightUnit.Pounds;
					_bInternational = false;
					_deliverytime = DeliveryTime.overnight;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("PM", PostageRateToDate);
					break;
				// All thirteen domestic Priority Mail cases use code PM and TwoToThreeDays, but
				// eligibility varies by container. It is true for the parcel, the medium, small
				// and large boxes, regional boxes A and B, and the flat rate and padded envelopes.
				// It is false for the board game box and for the gift card, window, cardboard and
				// legal envelopes.
				case MailService.PriorityMail:
					_mailservice = MailService.PriorityMail;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "Priority Mail";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = true;
					_bInternational = false;
					_deliverytime = DeliveryTime.TwoToThreeDays;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("PM", PostageRateToDate);
					break;
				case MailService.PriorityMailMediumFlatRateBox:
					_mailservice = MailService.PriorityMailMediumFlatRateBox;
					_mailpieceshape = MailPieceShape.MediumFlatRateBox;
					_description = "Priority Mail Medium Flat Rate Box";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = true;
					_bInternational = false;
					_deliverytime = DeliveryTime.TwoToThreeDays;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("PM", PostageRateToDate);
					break;
				case MailService.PriorityMailSmallFlatRateBox:
					_mailservice = MailService.PriorityMailSmallFlatRateBox;
					_mailpieceshape = MailPieceShape.SmallFlatRateBox;
					_description = "Priority Mail Small Flat Rate Box";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = true;
					_bInternational = false;
					_deliverytime = DeliveryTime.TwoToThreeDays;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("PM", PostageRateToDate);
					break;
				case MailService.PriorityMailLargeFlatRateBox:
					_mailservice = MailService.PriorityMailLargeFlatRateBox;
					_mailpieceshape = MailPieceShape.LargeFlatRateBox;
					_description = "Priority Mail Large Flat Rate Box";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = true;
					_bInternational = false;
					_deliverytime = DeliveryTime.TwoToThreeDays;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("PM", PostageRateToDate);
					break;
				// The board game box reuses the LargeFlatRateBox shape of the regular large box.
				// The two differ by service value, description and scan-based eligibility.
				case MailService.PriorityMailLargeFlatRateBoardGameBox:
					_mailservice = MailService.PriorityMailLargeFlatRateBoardGameBox;
					_mailpieceshape = MailPieceShape.LargeFlatRateBox;
					_description = "Priority Mail Large Flat Rate Board Game Box";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = false;
					_deliverytime = DeliveryTime.TwoToThreeDays;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("PM", PostageRateToDate);
					break;
				// Regional boxes A and B are the only domestic cases with the RegionalBoxA and
				// RegionalBoxB shapes. The Priority Mail Intl regional cases reuse them.
				case MailService.PriorityMailRegionalRateBoxA:
					_mailservice = MailService.PriorityMailRegionalRateBoxA;
					_mailpieceshape = MailPieceShape.RegionalBoxA;
					_description = "Priority Mail Regional Rate Box A";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = true;
					_bInternational = false;
					_deliverytime = DeliveryTime.TwoToThreeDays;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("PM", PostageRateToDate);
					break;
				case MailService.PriorityMailRegionalRateBoxB:
					_mailservice = MailService.PriorityMailRegionalRateBoxB;
					_mailpieceshape = MailPieceShape.RegionalBoxB;
					_description = "Priority Mail Regional Rate Box B";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = true;
					_bInternational = false;
					_deliverytime = DeliveryTime.TwoToThreeDays;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("PM", PostageRateToDate);
					break;
				// Critical Mail is the only service with matrix code CM. Both of its cases weigh
				// in ounces and are scan-based eligible, unlike most ounce-based domestic cases.
				case MailService.CriticalMailLetter:
					_mailservice = MailService.CriticalMailLetter;
					_mailpieceshape = MailPieceShape.Letter;
					_description = "Critical Mail Letter";
					_weightunit = WeightUnit.Ounces;
					_scanbasedreturnservice_eligible = true;
					_bInternational = false;
					_deliverytime = DeliveryTime.TwoToThreeDays;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("CM", PostageRateToDate);
					break;
				case MailService.CriticalMailFlat:
					_mailservice = MailService.CriticalMailFlat;
					_mailpieceshape = MailPieceShape.FlatEnvelope;
					_description = "Critical Mail Flat";
					_weightunit = WeightUnit.Ounces;
					_scanbasedreturnservice_eligible = true;
					_bInternational = false;
					_deliverytime = DeliveryTime.TwoToThreeDays;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("CM", PostageRateToDate);
					break;
				case MailService.PriorityMailFlatRateEnvelope:
					_mailservice = MailService.PriorityMailFlatRateEnvelope;
					_mailpieceshape = MailPieceShape.FlatRateEnvelope;
					_description = "Priority Mail Flat Rate Envelope";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = true;
					_bInternational = false;
					_deliverytime = DeliveryTime.TwoToThreeDays;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("PM", PostageRateToDate);
					break;
				// The gift card, window and cardboard envelopes each have a dedicated
				// MailPieceShape value, so weight or size rules that branch on shape can treat
				// them separately from the plain flat rate envelope.
				case MailService.PriorityMailGiftCardFlatRateEnvelope:
					_mailservice = MailService.PriorityMailGiftCardFlatRateEnvelope;
					_mailpieceshape = MailPieceShape.GiftCardFlatRateEnvelope;
					_description = "Priority Mail Gift Card Flat Rate Envelope";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = false;
					_deliverytime = DeliveryTime.TwoToThreeDays;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("PM", PostageRateToDate);
					break;
				case MailService.PriorityMailWindowFlatRateEnvelope:
					_mailservice = MailService.PriorityMailWindowFlatRateEnvelope;
					_mailpieceshape = MailPieceShape.WindowFlatRateEnvelope;
					_description = "Priority Mail Window Flat Rate Envelope";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = false;
					_deliverytime = DeliveryTime.TwoToThreeDays;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("PM", PostageRateToDate);
					break;
				case MailService.PriorityMailCardboardFlatRateEnvelope:
					_mailservice = MailService.PriorityMailCardboardFlatRateEnvelope;
					_mailpieceshape = MailPieceShape.CardboardFlatRateEnvelope;
					_description = "Priority Mail Cardboard Flat Rate Envelope";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = false;
					_deliverytime = DeliveryTime.TwoToThreeDays;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("PM", PostageRateToDate);
					break;
				case MailService.PriorityMailLegalFlatRateEnvelope:
					_mailservice = MailService.PriorityMailLegalFlatRateEnvelope;
					_mailpieceshape = MailPieceShape.LegalFlatRateEnvelope;
					_description = "Priority Mail Legal Flat Rate Envelope";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = false;
					_deliverytime = DeliveryTime.TwoToThreeDays;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("PM", PostageRateToDate);
					break;
				case MailService.PriorityMailPaddedFlatRateEnvelope:
					_mailservice = MailService.PriorityMailPaddedFlatRateEnvelope;
					_mailpieceshape = MailPieceShape.PaddedFlatRateEnvelope;
					_description = "Priority Mail Flat Rate Padded Envelope";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = true;
					_bInternational = false;
					_deliverytime = DeliveryTime.TwoToThreeDays;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("PM", PostageRateToDate);
					break;
				// The thirteen direct Priority Mail Intl cases share Extended_4_14_Business_Days,
				// always set eligibility false and build no matrix. Their shapes mirror the
				// domestic Priority containers, plus the DVD and large video boxes.
				case MailService.PriorityMailInternational:
					_mailservice = MailService.PriorityMailInternational;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "Priority Mail Intl";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_deliverytime = DeliveryTime.Extended_4_14_Business_Days;
					break;
				case MailService.PriorityMailInternationalMediumFlatRateBox:
					_mailservice = MailService.PriorityMailInternationalMediumFlatRateBox;
					_mailpieceshape = MailPieceShape.MediumFlatRateBox;
					_description = "Priority Mail Intl Medium Flat Rate Box";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_deliverytime = DeliveryTime.Extended_4_14_Business_Days;
					break;
				case MailService.PriorityMailInternationalSmallFlatRateBox:
					_mailservice = MailService.PriorityMailInternationalSmallFlatRateBox;
					_mailpieceshape = MailPieceShape.SmallFlatRateBox;
					_description = "Priority Mail Intl Small Flat Rate Box";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_deliverytime = DeliveryTime.Extended_4_14_Business_Days;
					break;
				case MailService.PriorityMailInternationalLargeFlatRateBox:
					_mailservice = MailService.PriorityMailInternationalLargeFlatRateBox;
					_mailpieceshape = MailPieceShape.LargeFlatRateBox;
					_description = "Priority Mail Intl Large Flat Rate Box";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_deliverytime = DeliveryTime.Extended_4_14_Business_Days;
					break;
				// Like its domestic counterpart, the international board game box uses
				// LargeFlatRateBox, so shape does not separate it from
				// PriorityMailInternationalLargeFlatRateBox.
				case MailService.PriorityMailInternationalLargeFlatRateBoardGameBox:
					_mailservice = MailService.PriorityMailInternationalLargeFlatRateBoardGameBox;
					_mailpieceshape = MailPieceShape.LargeFlatRateBox;
					_description = "Priority Mail Intl Board Game Large Flat Rate Box";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_deliverytime = DeliveryTime.Extended_4_14_Business_Days;
					break;
				// DvdFlatRateBox and LargeVideoFlatRateBox are set only in these two international
				// cases.
				case MailService.PriorityMailInternationalDvdFlatRateBox:
					_mailservice = MailService.PriorityMailInternationalDvdFlatRateBox;
					_mailpieceshape = MailPieceShape.DvdFlatRateBox;
					_description = "Priority Mail Intl DVD Flat Rate Box";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_deliverytime = DeliveryTime.Extended_4_14_Business_Days;
					break;
				case MailService.PriorityMailInternationalLargeVideoFlatRateBox:
					_mailservice = MailService.PriorityMailInternationalLargeVideoFlatRateBox;
					_mailpieceshape = MailPieceShape.LargeVideoFlatRateBox;
					_description = "Priority Mail Intl Large Video Flat Rate Box";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_deliverytime = DeliveryTime.Extended_4_14_Business_Days;
					break;
				// The three enum members ending in _1 are used as they stand. Their descriptions
				// carry no suffix, so the text matches the plain container names.
				case MailService.Priority_Mail_International_Flat_Rate_Envelope_1:
					_mailservice = MailService.Priority_Mail_International_Flat_Rate_Envelope_1;
					_mailpieceshape = MailPieceShape.FlatRateEnvelope;
					_description = "Priority Mail Intl Flat Rate Envelope";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_deliverytime = DeliveryTime.Extended_4_14_Business_Days;
					break;
				case MailService.Priority_Mail_International_Legal_Flat_Rate_Envelope_1:
					_mailservice = MailService.Priority_Mail_International_Legal_Flat_Rate_Envelope_1;
					_mailpieceshape = MailPieceShape.LegalFlatRateEnvelope;
					_description = "Priority Mail Intl Legal Flat Rate Envelope";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_deliverytime = DeliveryTime.Extended_4_14_Business_Days;
					break;
				case MailService.Priority_Mail_International_Padded_Flat_Rate_Envelope_1:
					_mailservice = MailService.Priority_Mail_International_Padded_Flat_Rate_Envelope_1;
					_mailpieceshape = MailPieceShape.PaddedFlatRateEnvelope;
					_description = "Priority Mail Intl Padded Flat Rate Envelope";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_deliverytime = DeliveryTime.Extended_4_14_Business_Days;
					break;
				case MailService.PriorityMailInternational_RegionalRateBoxA:
					_mailservice = MailService.PriorityMailInternational_RegionalRateBoxA;
					_mailpieceshape = MailPieceShape.RegionalBoxA;
					_description = "Priority Mail Intl Regional Rate Box A";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_deliverytime = DeliveryTime.Extended_4_14_Business_Days;
					break;
				case MailService.PriorityMailInternational_RegionalRateBoxB:
					_mailservice = MailService.PriorityMailInternational_RegionalRateBoxB;
					_mailpieceshape = MailPieceShape.RegionalBoxB;
					_description = "Priority Mail Intl Regional Rate Box B";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_deliverytime = DeliveryTime.Extended_4_14_Business_Days;
					break;
				// From here on, every case sets _consolidatormailclass true. The domestic ones set
				// no delivery time and take the matrix code of the matching direct service: PS for
				// parcel and parcels, BB for BPM and catalog BPM, S2 for marketing parcel, BS for
				// media mail, PM for priority and FC for first-class. Their scan-based flag is
				// always false.
				case MailService.DHLGMSMPARCELPLUSEXPEDITED:
					_mailservice = MailService.DHLGMSMPARCELPLUSEXPEDITED;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "DHLGM SM Parcel Plus Expedited";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = false;
					_consolidatormailclass = true;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("PS", PostageRateToDate);
					break;
				case MailService.DHLGMSMPARCELPLUSGROUND:
					_mailservice = MailService.DHLGMSMPARCELPLUSGROUND;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "DHLGM SM Parcel Plus Ground";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = false;
					_consolidatormailclass = true;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("PS", PostageRateToDate);
					break;
				case MailService.DHLGMSMBPMEXPEDITED:
					_mailservice = MailService.DHLGMSMBPMEXPEDITED;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "DHLGM SM BPM Expedited";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = false;
					_consolidatormailclass = true;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("BB", PostageRateToDate);
					break;
				case MailService.DHLGMSMBPMGROUND:
					_mailservice = MailService.DHLGMSMBPMGROUND;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "DHLGM SM BPM Ground";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = false;
					_consolidatormailclass = true;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("BB", PostageRateToDate);
					break;
				case MailService.DHLGMSMCATALOGBPMEXPEDITED:
					_mailservice = MailService.DHLGMSMCATALOGBPMEXPEDITED;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "DHLGM SM Catalog BPM Expedited";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = false;
					_consolidatormailclass = true;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("BB", PostageRateToDate);
					break;
				case MailService.DHLGMSMCATALOGBPMGROUND:
					_mailservice = MailService.DHLGMSMCATALOGBPMGROUND;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "DHLGM SM Catalog BPM Ground";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = false;
					_consolidatormailclass = true;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("BB", PostageRateToDate);
					break;
				case MailService.DHLGMSMMARKETINGPARCELEXPEDITED:
					_mailservice = MailService.DHLGMSMMARKETINGPARCELEXPEDITED;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "DHLGM SM Marketing Parcel Expedited";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = false;
					_consolidatormailclass = true;
					// Code S2 is used only by the two marketing parcel cases.
					MailClassServiceMatrix = new MailClassServiceMatrixClass("S2", PostageRateToDate);
					break;
				case MailService.DHLGMSMMARKETINGPARCELGROUND:
					_mailservice = MailService.DHLGMSMMARKETINGPARCELGROUND;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "DHLGM SM Marketing Parcel Ground";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = false;
					_consolidatormailclass = true;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("S2", PostageRateToDate);
					break;
				case MailService.DHLGMSMMEDIAMAILGROUND:
					_mailservice = MailService.DHLGMSMMEDIAMAILGROUND;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "DHLGM SM Media Mail Ground";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = false;
					_consolidatormailclass = true;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("BS", PostageRateToDate);
					break;
				case MailService.DHLGMSMPARCELSEXPEDITED:
					_mailservice = MailService.DHLGMSMPARCELSEXPEDITED;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "DHLGM SM Parcels Expedited";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = false;
					_consolidatormailclass = true;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("PS", PostageRateToDate);
					break;
				// The two Irregular cases are the only services given the NonRectangular shape.
				// Apart from the shape and description, each matches its regular counterpart in
				// every field.
				case MailService.DHLGMSMPARCELSEXPEDITED_Irregular:
					_mailservice = MailService.DHLGMSMPARCELSEXPEDITED_Irregular;
					_mailpieceshape = MailPieceShape.NonRectangular;
					_description = "DHLGM SM Parcels Expedited (Irregular)";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = false;
					_consolidatormailclass = true;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("PS", PostageRateToDate);
					break;
				case MailService.DHLGMSMPARCELSGROUND:
					_mailservice = MailService.DHLGMSMPARCELSGROUND;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "DHLGM SM Parcels Ground";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = false;
					_consolidatormailclass = true;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("PS", PostageRateToDate);
					break;
				case MailService.DHLGMSMPARCELSGROUND_Irregular:
					_mailservice = MailService.DHLGMSMPARCELSGROUND_Irregular;
					_mailpieceshape = MailPieceShape.NonRectangular;
					_description = "DHLGM SM Parcels Ground (Irregular)";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = false;
					_consolidatormailclass = true;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("PS", PostageRateToDate);
					break;
				case MailService.DHLGMSMPRIORITYMAIL:
					_mailservice = MailService.DHLGMSMPRIORITYMAIL;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "DHLGM SM Priority Mail";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = false;
					_consolidatormailclass = true;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("PM", PostageRateToDate);
					break;
				// This first-class consolidator case weighs in pounds, unlike the direct
				// FirstClassPackage case, which uses ounces, even though both use code FC.
				case MailService.DHLGM_SM_First_Class_Package_Service:
					_mailservice = MailService.DHLGM_SM_First_Class_Package_Service;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "DHLGM SM First Class Product";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = false;
					_consolidatormailclass = true;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("FC", PostageRateToDate);
					break;
				case MailService.DHLGMSMFIRSTCLASSPARCELS:
					_mailservice = MailService.DHLGMSMFIRSTCLASSPARCELS;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "DHLGM SM First Class Parcels";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = false;
					_consolidatormailclass = true;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("FC", PostageRateToDate);
					break;
				// The international consolidator cases that follow set _bInternational and a
				// delivery time but no matrix. The delivery time is Extended_2_5Days,
				// Extended_3_7Days or, for the two Direct Express cases, Extended_5_9Days.
				case MailService.DHLGM_Priority:
					_mailservice = MailService.DHLGM_Priority;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "DHLGM Business Priority";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_consolidatormailclass = true;
					_deliverytime = DeliveryTime.Extended_2_5Days;
					break;
				case MailService.DHLGM_Standard:
					_mailservice = MailService.DHLGM_Standard;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "DHLGM Business Standard";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_consolidatormailclass = true;
					_deliverytime = DeliveryTime.Extended_3_7Days;
					break;
				case MailService.DhlgmPacketPriority:
					_mailservice = MailService.DhlgmPacketPriority;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "DHLGM Packet Priority";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_consolidatormailclass = true;
					_deliverytime = DeliveryTime.Extended_2_5Days;
					break;
				case MailService.DhlgmPacketStandard:
					_mailservice = MailService.DhlgmPacketStandard;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "DHLGM Packet Standard";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_consolidatormailclass = true;
					_deliverytime = DeliveryTime.Extended_3_7Days;
					break;
				case MailService.DhlgmPacketIpa:
					_mailservice = MailService.DhlgmPacketIpa;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "DHLGM Packet IPA";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_consolidatormailclass = true;
					_deliverytime = DeliveryTime.Extended_2_5Days;
					break;
				case MailService.DhlgmPacketIsal:
					_mailservice = MailService.DhlgmPacketIsal;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "DHLGM Packet ISAL";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_consolidatormailclass = true;
					_deliverytime = DeliveryTime.Extended_3_7Days;
					break;
				case MailService.DhlgmPacketPlus:
					_mailservice = MailService.DhlgmPacketPlus;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "DHLGM Packet Plus";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_consolidatormailclass = true;
					_deliverytime = DeliveryTime.Extended_2_5Days;
					break;
				case MailService.DhlgmParcelPriority:
					_mailservice = MailService.DhlgmParcelPriority;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "DHLGM Parcel Priority";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_consolidatormailclass = true;
					_deliverytime = DeliveryTime.Extended_2_5Days;
					break;
				case MailService.DhlgmParcelStandard:
					_mailservice = MailService.DhlgmParcelStandard;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "DHLGM Parcel Standard";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_consolidatormailclass = true;
					_deliverytime = DeliveryTime.Extended_2_5Days;
					break;
				// DDU and DDP variants differ only in service value and description. Both Express
				// variants get Extended_5_9Days, and both Priority variants get Extended_2_5Days.
				case MailService.DhlgmParcelDirectExpressDdu:
					_mailservice = MailService.DhlgmParcelDirectExpressDdu;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "DHLGM Parcel Direct Express DDU";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_consolidatormailclass = true;
					_deliverytime = DeliveryTime.Extended_5_9Days;
					break;
				case MailService.DhlgmParcelDirectExpressDdp:
					_mailservice = MailService.DhlgmParcelDirectExpressDdp;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "DHLGM Parcel Direct Express DDP";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_consolidatormailclass = true;
					_deliverytime = DeliveryTime.Extended_5_9Days;
					break;
				case MailService.DhlgmParcelDirectPriorityDdu:
					_mailservice = MailService.DhlgmParcelDirectPriorityDdu;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "DHLGM Parcel Direct Priority DDU";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_consolidatormailclass = true;
					_deliverytime = DeliveryTime.Extended_2_5Days;
					break;
				case MailService.DhlgmParcelDirectPriorityDdp:
					_mailservice = MailService.DhlgmParcelDirectPriorityDdp;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "DHLGM Parcel Direct Priority DDP";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_consolidatormailclass = true;
					_deliverytime = DeliveryTime.Extended_2_5Days;
					break;
				// Consolidator marketing mail weighs in ounces and uses code FC, not the S2 code
				// of the marketing parcel cases above.
				case MailService.Consolidator_Marketing_Mail:
					_mailservice = MailService.Consolidator_Marketing_Mail;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "Marketing Mail";
					_weightunit = WeightUnit.Ounces;
					_scanbasedreturnservice_eligible = false;
					_bInternational = false;
					_consolidatormailclass = true;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("FC", PostageRateToDate);
					break;
				// The library, media, bound printed and parcel select consolidator cases reuse the
				// matrix codes and descriptions of their direct counterparts. Only
				// _consolidatormailclass and _mailservice distinguish them.
				case MailService.Consolidator_LIBRARYMAIL:
					_mailservice = MailService.Consolidator_LIBRARYMAIL;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "Library Mail";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = false;
					_consolidatormailclass = true;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("BL", PostageRateToDate);
					break;
				case MailService.Consolidator_MEDIAMAIL:
					_mailservice = MailService.Consolidator_MEDIAMAIL;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "Media Mail";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = false;
					_consolidatormailclass = true;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("BS", PostageRateToDate);
					break;
				case MailService.Consolidator_BOUNDPRINTEDMATTER:
					_mailservice = MailService.Consolidator_BOUNDPRINTEDMATTER;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "Bound Printed Matter";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = false;
					_consolidatormailclass = true;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("BB", PostageRateToDate);
					break;
				case MailService.Consolidator_PARCELSELECT:
					_mailservice = MailService.Consolidator_PARCELSELECT;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "Parcel Select Ground";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = false;
					_consolidatormailclass = true;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("PS", PostageRateToDate);
					break;
				// The consolidator international cases from here set neither a delivery time nor a
				// matrix. Only the letter and flat cases weigh in ounces.
				case MailService.Consolidator_First_Class_International:
					_mailservice = MailService.Consolidator_First_Class_International;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "First-Class Mail Intl";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_consolidatormailclass = true;
					break;
				case MailService.Consolidator_First_Class_Package_International_Service:
					_mailservice = MailService.Consolidator_First_Class_Package_International_Service;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "First-Class Package Intl Service";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_consolidatormailclass = true;
					break;
				case MailService.Consolidator_First_Class_Mail_International_Letter:
					_mailservice = MailService.Consolidator_First_Class_Mail_International_Letter;
					_mailpieceshape = MailPieceShape.Letter;
					_description = "First-Class Mail Intl Letter";
					_weightunit = WeightUnit.Ounces;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_consolidatormailclass = true;
					break;
				case MailService.Consolidator_First_Class_Mail_International_Large_Env_Flat:
					_mailservice = MailService.Consolidator_First_Class_Mail_International_Large_Env_Flat;
					_mailpieceshape = MailPieceShape.FlatEnvelope;
					_description = "First-Class Mail Intl Flat";
					_weightunit = WeightUnit.Ounces;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_consolidatormailclass = true;
					break;
				case MailService.Consolidator_Priority_Mail_International:
					_mailservice = MailService.Consolidator_Priority_Mail_International;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "Priority Mail Intl";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_consolidatormailclass = true;
					break;
				case MailService.Consolidator_Express_Mail_International:
					_mailservice = MailService.Consolidator_Express_Mail_International;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "Priority Mail Express Intl";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_consolidatormailclass = true;
					break;
				// Despite their names, Consolidator_First_Class and Consolidator_Standard_Post
				// both set _bInternational true and share the description "Consolidator -
				// International". Code that must tell them apart has to compare _mailservice.
				case MailService.Consolidator_First_Class:
					_mailservice = MailService.Consolidator_First_Class;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "Consolidator - International";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_consolidatormailclass = true;
					break;
				case MailService.Consolidator_Standard_Post:
					_mailservice = MailService.Consolidator_Standard_Post;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "Consolidator - International";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_consolidatormailclass = true;
					break;
				case MailService.Consolidator_Parcel_Post:
					_mailservice = MailService.Consolidator_Parcel_Post;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "ISAL";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_consolidatormailclass = true;
					break;
				// The ePacket case never assigns _scanbasedreturnservice_eligible, so that flag
				// keeps its prior value for this service.
				case MailService.Consolidator_Global_ePacket:
					_mailservice = MailService.Consolidator_Global_ePacket;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "Commercial e-Packet";
					_weightunit = WeightUnit.Pounds;
					_bInternational = true;
					_consolidatormailclass = true;
					break;
				case MailService.Consolidator_Priority_International_IPA:
					_mailservice = MailService.Consolidator_Priority_International_IPA;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "IPA";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = false;
					_bInternational = true;
					_consolidatormailclass = true;
					break;
				// Any MailService value without its own case lands here and is rebuilt as
				// PriorityMail. The stored service then differs from the argument passed in, so
				// callers should read the service back rather than assume it. This branch also
				// sets _consolidatormailclass true, which the explicit PriorityMail case does not
				// assign.
				default:
					_mailservice = MailService.PriorityMail;
					_mailpieceshape = MailPieceShape.Parcel;
					_description = "Priority Mail";
					_weightunit = WeightUnit.Pounds;
					_scanbasedreturnservice_eligible = true;
					_bInternational = false;
					_consolidatormailclass = true;
					_deliverytime = DeliveryTime.TwoToThreeDays;
					MailClassServiceMatrix = new MailClassServiceMatrixClass("PM", PostageRateToDate);
					break;
			}

			// GetWeights is called last, after the switch has set the service, shape, weight unit
			// and, where a case builds one, the matrix. Moving it above the switch would run it
			// before any of those assignments.
			GetWeights();
		}
	}
}
