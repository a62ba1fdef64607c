/*
 * Turns raw weights and the selected mail service into text for display and for two label formats.
 * AddWeightsToMailClass reads each weight as tenths of an ounce, with 160 to the pound, and
 * appends a labelled WeightClass to the shared Weights collection. GetDAZzleMailClass and
 * GetElsMailClassString each test the _mailservice field through a first-match if-else chain and
 * return that format's service code, or an empty string when no branch matches. Both read the
 * clock and a Form1 flag for marketing mail, and both return _consolidatorServiceCode for
 * consolidator services, so that field must be set beforehand.
 */
namespace Quatalix.Galaxy
{
    using TalleRel.Common;

    using System;
    /// <summary>
    /// contains a mailservice property and a weight collection property.
    /// methods for converting to the correct value per service providers
    /// </summary>
    public partial class MailClass {

        /// <summary>
        /// Appends one WeightClass per input value to the Weights collection, keeping the raw value
        /// and pairing it with a readable label. Each value is read as tenths of an ounce. Below
        /// 160, which is one pound, the label shows ounces only. Otherwise it shows whole pounds
        /// plus any leftover ounces. Existing entries are kept, so calling this twice with the same
        /// array adds every weight twice.
        /// </summary>
        private void AddWeightsToMailClass(int[] weights) 
        {
            // Entries are added in array order and duplicates are not filtered. An empty array
            // adds nothing. A null array makes the foreach throw a NullReferenceException before
            // anything is added.
            foreach (var iWeight in weights)
            {
                //just ounces
                if (iWeight < 160)
                {
                    // Decimal division keeps the tenth exactly, so 25 becomes 2.5 and 30 becomes
                    // 3.0. Integer division would drop the fraction.
                    decimal ounces = ((decimal)iWeight) / ((decimal)10);
                    // Subtracting the truncated whole part leaves only the tenths, so a positive
                    // difference means the label needs one decimal place. For example, 2.5 - 2 =
                    // 0.5 takes the first branch and 3.0 - 3 = 0 takes the second.
                    if (ounces - ((int)ounces) > 0)
                    {
                        // For 25 the label is "2.5 oz". The f1 format follows the current culture,
                        // so the decimal separator can be a comma on some systems.
                        this.Weights.Add(new WeightClass(iWeight, ounces.ToString("f1") + " oz"));
                    }
                    else
                    {
                        // Whole values print with no decimal places, so 30 gives "3 oz" rather
                        // than "3.0 oz", and 0 gives "0 oz".
                        this.Weights.Add(new WeightClass(iWeight, ounces.ToString("f0") + " oz"));
                    }
                }
                else
                {
                    //must be more than one lb
                    int pounds = (iWeight / 160);

                    // The integer division above gives whole pounds at 160 tenths each, and the
                    // remainder is the tenths of an ounce left over. With 200, pounds is 1 and the
                    // remainder is 40, so this branch runs. With exactly 160 or 320 the remainder
                    // is 0 and only pounds are shown.
                    if (iWeight > 160 && iWeight % 160 > 0)
                    {
                        // The leftover tenths are scaled to ounces the same way as in the light
                        // case, so a remainder of 45 becomes 4.5 and a remainder of 40 becomes
                        // 4.0.
                        decimal temp = ((decimal)(iWeight % 160)) / ((decimal)10);
                        // This is the same tenths test used for light weights, so the ounce part
                        // gets a decimal place only when it is not whole.
                        if (temp - ((int)temp) > 0)
                        {
                            // For 205 this yields "1 lb 4.5 oz". The pound count uses the default
                            // integer ToString.
                            this.Weights.Add(new WeightClass(iWeight, pounds.ToString() + " lb " + temp.ToString("f1") + " oz"));
                        }
                        else
                        {
                            // For 200 this yields "1 lb 4 oz". For 330, which is 2 pounds with a
                            // remainder of 10, it yields "2 lb 1 oz".
                            this.Weights.Add(new WeightClass(iWeight, pounds.ToString() + " lb " + temp.ToString("f0") + " oz"));
                        }
                    }
                    else
                    {
                        // Reached when the weight is an exact multiple of 160, so 160 gives "1 lb"
                        // and 480 gives "3 lb", with no ounce part.
                        this.Weights.Add(new WeightClass(iWeight, pounds.ToString() + " lb"));
                    }
                }
            }
        }

        /// <summary>
        /// check for mailservice and return the string value expected by DAZzle for this service
        /// </summary>
        public string GetDAZzleMailClass()
        {
            // Holds the code returned by the five ExpressMailInternational branches and by the
            // InternationalPriorityMailExpress branch, so editing this one string changes all six
            // results.
            string intlPriority = "INTLPRIORITYEXPRESS";
            // Shared by the five ExpressMail envelope branches (embossed, stamped card, stamped,
            // Tyvek and Tyvek flat rate), so their results change together.
            string priorityExpress = "PRIORITYEXPRESS";
            // Branches are tested top to bottom and the first equal value returns, so a value
            // listed twice would only ever reach its first branch. MailService.None gets an
            // explicit named code, which callers can tell apart from the empty string returned for
            // values that have no branch.
            if (this._mailservice == MailService.None)
            {
                return "NONE";
            }
            else if (this._mailservice == MailService.ExpressMailHoldforPickup)
            {               
                // This branch and the next three ExpressMail branches (hold for pickup and the
                // flat rate, large flat rate and small flat rate packages) all produce the same
                // code.
                return "FIRST";
            }
            else if (this._mailservice == MailService.ExpressMailFlatRatePackage)
            {
                return "FIRST";
            }            
            else if (this._mailservice == MailService.ExpressMailLargeFlatRatePackage)
            {
                return "FIRST";
            }
            else if (this._mailservice == MailService.ExpressMailSmallFlatRatePackage)
            {
                return "FIRST";
            }
            else if (this._mailservice == MailService.PriorityMail)
            {
                // This branch and the thirteen Priority Mail variants after it, covering flat rate
                // packages, envelopes and regional rate boxes, all collapse to one code. The
                // package type is therefore not carried in this string.
                return "PRIORITY";
            }
            else if (this._mailservice == MailService.PriorityMailFlatRatePackage)
            {
                return "PRIORITY";
            }
            else if (this._mailservice == MailService.PriorityMailSmallFlatRatePackage)
            {
                return "PRIORITY";
            }
            else if (this._mailservice == MailService.PriorityMailMediumFlatRatePackage)
            {
                return "PRIORITY";
            }
            else if (this._mailservice == MailService.PriorityMailLargeFlatRatePackage)
            {
                return "PRIORITY";
            }
            else if (this._mailservice == MailService.PriorityMailFlatRate)
            {
                return "PRIORITY";
            }
            else if (this._mailservice == MailService.PriorityMailSmallFlatRate)
            {
                return "PRIORITY";
            }
            else if (this._mailservice == MailService.PriorityMailMediumFlatRate)
            {
                return "PRIORITY";
            }
            else if (this._mailservice == MailService.PriorityMailFlatRateEnvelope)
            {
                return "PRIORITY";
            }
            else if (this._mailservice == MailService.PriorityMailLargeFlatRate)
            {
                return "PRIORITY";
            }
            else if (this._mailservice == MailService.PriorityMailLegalFlatRateEnvelope)
            {
                return "PRIORITY";
            }
            else if (this._mailservice == MailService.PriorityMailPaddedFlatRateEnvelope)
            {
                return "PRIORITY";
            }
            else if (this._mailservice == MailService.PriorityMailRegionalRateBoxA)
            {
                return "PRIORITY";
            }
            else if (this._mailservice == MailService.PriorityMailRegionalRateBoxB)
            {
                return "PRIORITY";
            }
            else if (this._mailservice == MailService.MetroPost)
            {
                return "METROPOST";
            }
            else if (this._mailservice == MailService.CriticalMail)
            {
                // CriticalMail and, in the next branch,
                // PriorityMailExpressFlatRateEnvelopeInternational both produce the critical mail
                // code.
                return "CRITICALMAIL";
            }
            else if (this._mailservice == MailService.PriorityMailExpressFlatRateEnvelopeInternational)
            {
                return "CRITICALMAIL";
            }
            else if (this._mailservice == MailService.RetailGround)
            {
                // RetailGround, ParcelSelect, MediaMail, LibraryMail and BoundPrintedMatter each
                // map to their own code. Their commercial versions further down reuse these same
                // strings.
                return "RETAILGROUND";
            }
            else if (this._mailservice == MailService.ParcelSelect)
            {
                return "PARCELSELECT";
            }
            else if (this._mailservice == MailService.MediaMail)
            {
                return "MEDIAMAIL";
            }
            else if (this._mailservice == MailService.LibraryMail)
            {
                return "LIBRARYMAIL";
            }
            else if (this._mailservice == MailService.BoundPrintedMatter)
            {
                return "BOUNDPRINTEDMATTER";
            }
            else if (this._mailservice == MailService.BoundPrintedMatterFlatRateEnvelope)
            {
                // The flat rate envelope variant shares the bound printed matter code, so no
                // separate envelope marker reaches the output.
                return "BOUNDPRINTEDMATTER";
            }
            else if (this._mailservice == MailService.ExpressMailPostageEmbossedEnvelope)
            {
                return priorityExpress;
            }
            else if (this._mailservice == MailService.ExpressMailPostageStampedCardEnvelope)
            {
                return priorityExpress;
            }
            else if (this._mailservice == MailService.ExpressMailPostageStampedEnvelope)
            {
                return priorityExpress;
            }
            else if (this._mailservice == MailService.ExpressMailUspsTyvekEnvelope)
            {
                return priorityExpress;
            }
            else if (this._mailservice == MailService.ExpressMailTyvekFlatRateEnvelope)
            {
                return priorityExpress;
            }
            else if (this._mailservice == MailService.FirstClassMail)
            {
                // FirstClassMail is mapped to the international first class code. This is the same
                // value returned by the three FirstClassMailInternational variants below and by
                // the four InternationalFirstClass branches near the end.
                return "INTLFIRST";
            }
            else if (this._mailservice == MailService.FirstClassMailInternational)
            {
                return "INTLFIRST";
            }
            else if (this._mailservice == MailService.FirstClassMailInternationalFlatRateEnvelope)
            {
                return "INTLFIRST";
            }
            else if (this._mailservice == MailService.FirstClassMailInternationalLargeEnvelope)
            {
                return "INTLFIRST";
            }
            else if (this._mailservice == MailService.PriorityMailInternational)
            {
                // This branch and the next twelve international Priority variants (flat rate
                // boxes, envelopes, rectangular and nonrectangular) share one code.
                // InternationalPriorityService near the end returns it too.
                return "INTLPRIORITY";
            }
            else if (this._mailservice == MailService.PriorityMailInternationalFlatRateBoxesInternational)
            {
                return "INTLPRIORITY";
            }
            else if (this._mailservice == MailService.PriorityMailIntlFlatRateEnvelope)
            {
                return "INTLPRIORITY";
            }
            else if (this._mailservice == MailService.PriorityMailInternationalLargeFlatRateBoxesInternational)
            {
                return "INTLPRIORITY";
            }
            else if (this._mailservice == MailService.PriorityMailInternationalMediumFlatRateBoxesInternational)
            {
                return "INTLPRIORITY";
            }
            else if (this._mailservice == MailService.PriorityMailInternationalSmallFlatRateBoxesInternational)
            {
                return "INTLPRIORITY";
            }
            else if (this._mailservice == MailService.PriorityMailInternationalFlatRateBoxInternational)
            {
                return "INTLPRIORITY";
            }
            else if (this._mailservice == MailService.PriorityMailInternationalLargeFlatRateBoxInternational)
            {
                return "INTLPRIORITY";
            }
            else if (this._mailservice == MailService.PriorityMailInternationalMediumFlatRateBoxInternational)
            {
                return "INTLPRIORITY";
            }
            else if (this._mailservice == MailService.PriorityMailInternationalSmallFlatRateBoxInternational)
            {
                return "INTLPRIORITY";
            }
            else if (this._mailservice == MailService.PriorityMailInternationalFlatRateEnvelopeInternational)
            {
                return "INTLPRIORITY";
            }
            else if (this._mailservice == MailService.PriorityMailInternationalRectangularInternational)
            {
                return "INTLPRIORITY";
            }
            else if (this._mailservice == MailService.PriorityMailInternationalNonrectangularInternational)
            {
                return "INTLPRIORITY";
            }
            else if (this._mailservice == MailService.ExpressMailInternational)
            {
                // The five ExpressMailInternational variants return the shared local defined at
                // the top, so the envelope and box types are not distinguished.
                return intlPriority;
            }
            else if (this._mailservice == MailService.ExpressMailInternationalFlatRateEnvelope)
            {
                return intlPriority;
            }
            else if (this._mailservice == MailService.ExpressMailInternationalLegalFlatRateEnvelope)
            {
                return intlPriority;
            }
            else if (this._mailservice == MailService.ExpressMailInternationalPaddedFlatRateEnvelope)
            {
                return intlPriority;
            }
            else if (this._mailservice == MailService.ExpressMailInternationalFlatRateBox)
            {
                return intlPriority;
            }
            else if (this._mailservice == MailService.QuatalixGlobalService)
            {
                // The two Quatalix global services map to separate codes, one for the plain
                // service and one for SmartSaver.
                return "QUATALIXGLOBALSERVICE";
            }
            else if (this._mailservice == MailService.Quatalix_GlobalService_SmartSaver)
            {
                return "QUATALIXGLOBALSERVICESMARTSAVER";
            }
            else if (this._mailservice == MailService.GlobalPostEconomy)
            {
                // GlobalPost economy services collapse by family: each IpaIsal variant shares the
                // code of its base economy or SmartSaver economy service.
                return "GLOBALPOSTECONOMY";
            }
            else if (this._mailservice == MailService.GlobalPostEconomyIpaIsal)
            {
                return "GLOBALPOSTECONOMY";
            }
            else if (this._mailservice == MailService.GlobalPostSmartSaverEconomy)
            {
                return "GLOBALPOSTSMARTSAVERECONOMY";
            }
            else if (this._mailservice == MailService.GlobalPostSmartSaverEconomyIpaIsal)
            {
                return "GLOBALPOSTSMARTSAVERECONOMY";
            }
            else if (this._mailservice == MailService.GlobalPostPriority)
            {
                // The five GlobalPostPriority variants share one code, including the alternate,
                // signature and insurance ones, so those options are not expressed through this
                // string. SmartSaver priority stays separate.
                return "GLOBALPOSTPRIORITY";
            }
            else if (this._mailservice == MailService.GlobalPostPriorityAlternate)
            {
                return "GLOBALPOSTPRIORITY";
            }
            else if (this._mailservice == MailService.GlobalPostPriorityWithSignature)
            {
                return "GLOBALPOSTPRIORITY";
            }
            else if (this._mailservice == MailService.GlobalPostPriorityWithInsurance)
            {
                return "GLOBALPOSTPRIORITY";
            }
            else if (this._mailservice == MailService.GlobalPostPriorityWithSignatureAndInsurance)
            {
                return "GLOBALPOSTPRIORITY";
            }
            else if (this._mailservice == MailService.GlobalPostSmartSaverPriority)
            {
                return "GLOBALPOSTSMARTSAVERPRIORITY";
            }
            else if (this._mailservice == MailService.DHLGlobalMailBPMExpedited)
            {
                // The DHLGlobalMail services from here to the first-class and priority mail
                // entries map one to one to DHLGMSM codes, keeping ground and expedited apart.
                return "DHLGMSMBPMEXPEDITED";
            }
            else if (this._mailservice == MailService.DHLGlobalMailBPMGround)
            {
                return "DHLGMSMBPMGROUND";
            }
            else if (this._mailservice == MailService.DHLGlobalMailCatalogBPMExpedited)
            {
                return "DHLGMSMCATALOGBPMEXPEDITED";
            }
            else if (this._mailservice == MailService.DHLGlobalMailCatalogBPMGround)
            {
                return "DHLGMSMCATALOGBPMGROUND";
            }
            else if (this._mailservice == MailService.DHLGlobalMailMarketingParcelExpedited)
            {
                return "DHLGMSMMARKETINGPARCELEXPEDITED";
            }
            else if (this._mailservice == MailService.DHLGlobalMailMarketingParcelGround)
            {
                return "DHLGMSMMARKETINGPARCELGROUND";
            }
            else if (this._mailservice == MailService.DHLGlobalMailMediaMail)
            {
                return "DHLGMSMMEDIAMAILGROUND";
            }
            else if (this._mailservice == MailService.DHLGlobalMailParcelPlusExpedited)
            {
                return "DHLGMSMPARCELPLUSEXPEDITED";
            }
            else if (this._mailservice == MailService.DHLGlobalMailParcelPlusGround)
            {
                return "DHLGMSMPARCELPLUSGROUND";
            }
            else if (this._mailservice == MailService.DHLGlobalMailParcelsExpedited)
            {
                return "DHLGMSMPARCELSEXPEDITED";
            }
            else if (this._mailservice == MailService.DHLGlobalMailParcelsExpeditedMax)
            {
                // ParcelsExpeditedMax reuses the plain expedited parcels code, and
                // ParcelsGroundPlus below likewise reuses the plain ground code.
                return "DHLGMSMPARCELSEXPEDITED";
            }
            else if (this._mailservice == MailService.DHLGlobalMailParcelsGround)
            {
                return "DHLGMSMPARCELSGROUND";
            }
            else if (this._mailservice == MailService.DHLGlobalMailParcelsGroundPlus)
            {
                return "DHLGMSMPARCELSGROUND";
            }
            else if (this._mailservice == MailService.DHLGlobalMailFirstClassParcels)
            {
                return "DHLGMSMFIRSTCLASSPARCELS";
            }
            else if (this._mailservice == MailService.DHLGlobalMailFirstClassProduct)
            {
                return "DHLGMSMFIRSTCLASSPRODUCT";
            }
            else if (this._mailservice == MailService.DHLGlobalMailPriorityMail)
            {
                return "DHLGMSMPRIORITYMAIL";
            }
            else if (this._mailservice == MailService.DHLGlobalMailBusinessPriority)
            {
                // From here the DHLGlobalMail business, packet, parcel and parcel direct services
                // use short DHLGM codes. DDU and DDP variants each keep their own code.
                return "DHLGMBP";
            }
            else if (this._mailservice == MailService.DHLGlobalMailBPMPriority)
            {
                return "DHLGMBS";
            }
            else if (this._mailservice == MailService.DHLGlobalMailPacketPriority)
            {
                return "DHLGMPKPP";
            }
            else if (this._mailservice == MailService.DHLGlobalMailPacketStandard)
            {
                return "DHLGMPKPS";
            }
            else if (this._mailservice == MailService.DHLGlobalMailPacketIPA)
            {
                return "DHLGMPKIPA";
            }
            else if (this._mailservice == MailService.DHLGlobalMailPacketISAL)
            {
                return "DHLGMPKISAL";
            }
            else if (this._mailservice == MailService.DHLGlobalMailPacketPlus)
            {
                return "DHLGMPKPPLUS";
            }
            else if (this._mailservice == MailService.DHLGlobalMailParcelPriority)
            {
                return "DHLGMPP";
            }
            else if (this._mailservice == MailService.DHLGlobalMailParcelStandard)
            {
                return "DHLGMPS";
            }
            else if (this._mailservice == MailService.DHLGlobalMailParcelDirectExpressDDU)
            {
                return "DHLGMPDEDDU";
            }
            else if (this._mailservice == MailService.DHLGlobalMailParcelDirectExpressDDP)
            {
                return "DHLGMPDEDDP";
            }
            else if (this._mailservice == MailService.DHLGlobalMailParcelDirectPriorityDDU)
            {
                return "DHLGMPDPDDU";
            }
            else if (this._mailservice == MailService.DHLGlobalMailParcelDirectPriorityDDP)
            {
                return "DHLGMPDPDDP";
            }
            else if (this._mailservice == MailService.STANDARDMAILMARKETING)
            {
                // The marketing mail code depends on time. The newer code is returned once the
                // local clock reaches the cutover value held in Rates.RateDll, or whenever the
                // Form1 force flag is true. DateTime.Now is read on every call, so the same object
                // can return different codes before and after the cutover.
                if (System.DateTime.Now >= Rates.RateDll.PostageRateJan2017 ||
                    Form1.ForceJan2017Features)
                {
                    return "USPSMARKETINGMAIL";
                }
                // Before the cutover, and with the force flag off, the older code is kept.
                return "STANDARDMAILMARKETING";
            }
            else if (this._mailservice == MailService.LibraryMailCommercial)
            {
                // The commercial Library, Media, Bound Printed Matter and Parcel Select variants
                // reuse the retail codes exactly, so this value cannot tell retail from
                // commercial.
                return "LIBRARYMAIL";
            }
            else if (this._mailservice == MailService.MediaMailCommercial)
            {
                return "MEDIAMAIL";
            }
            else if (this._mailservice == MailService.BoundPrintedMatterCommercial)
            {
                return "BOUNDPRINTEDMATTER";
            }
            else if (this._mailservice == MailService.ParcelSelectCommercial)
            {
                return "PARCELSELECT";
            }
            else if (this._mailservice == MailService.InternationalPriorityAirService)
            {
                // IPA and ISAL services pass through under their short codes.
                return "IPA";
            }
            else if (this._mailservice == MailService.InternationalSurfaceAirliftService)
            {
                return "ISAL";
            }
            else if (this._mailservice == MailService.CommercialEpackage)
            {
                // CommercialEpackage and CommercialPlus return fixed literals. Only Consolidator
                // takes its code from instance state.
                return "COMMERCIALEPACKET";
            }
            else if (this._mailservice == MailService.CommercialPlus)
            {
                return "CONSINTL";
            }
            else if (this._mailservice == MailService.Consolidator)
            {
                // Consolidator is the only branch in this method whose result comes from a field
                // instead of a literal. The output is whatever _consolidatorServiceCode holds at
                // call time, so it must be assigned before this method runs.
                return this._consolidatorServiceCode;
            }
            else if (this._mailservice == MailService.InternationalFirstClassLetter)
            {
                // The four InternationalFirstClass values reuse the international first class code
                // listed above.
                return "INTLFIRST";
            }
            else if (this._mailservice == MailService.IntlFirstClassPackage)
            {
                return "INTLFIRST";
            }
            else if (this._mailservice == MailService.InternationalFirstClassLargeEnvelope)
            {
                return "INTLFIRST";
            }
            else if (this._mailservice == MailService.InternationalFirstClassParcel)
            {
                return "INTLFIRST";
            }
            else if (this._mailservice == MailService.InternationalPriorityMailExpress)
            {
                // Uses the same international express local as the ExpressMailInternational
                // branches.
                return intlPriority;
            }
            else if (this._mailservice == MailService.InternationalPriorityService)
            {
                // InternationalPriorityService joins the international Priority group.
                return "INTLPRIORITY";
            }
            // Any value without a branch yields an empty string rather than an exception.
            return string.Empty;
        }

        /// <summary>
        /// check for mailservice and return the string value expected by ELS for this service
        /// </summary>
        public string GetElsMailClassString()
        {
            // This local has the same name as in GetDAZzleMailClass but a different value, and
            // each method keeps its own copy, so editing one method leaves the other unchanged. It
            // is used by the five ExpressMailInternational branches and by
            // InternationalPriorityMailExpress.
            string intlPriority = "PRIORITYMAILEXPRESSINTERNATIONAL";
            // Same text as in GetDAZzleMailClass, but a separate local. Here it is shared by ten
            // ExpressMail branches.
            string priorityExpress = "PRIORITYEXPRESS";
            // This chain has no MailService.None branch, so None falls through to the empty string
            // at the end, whereas GetDAZzleMailClass returns a named code for it. Codes here are
            // mostly mixed case, but several commercial and DHL codes are upper case.
            if (this._mailservice == MailService.ExpressMailHoldforPickup)
            {
                // The four ExpressMail package and hold-for-pickup values map to the same code as
                // the first class packages below.
                return "First";
            }
            else if (this._mailservice == MailService.ExpressMailFlatRatePackage)
            {
                return "First";
            }
            else if (this._mailservice == MailService.ExpressMailLargeFlatRatePackage)
            {
                return "First";
            }
            else if (this._mailservice == MailService.ExpressMailSmallFlatRatePackage)
            {
                return "First";
            }
            else if (this._mailservice == MailService.FirstClassPackage
                || this._mailservice == MailService.FirstClassPackageRetail)
            {
                // FirstClassPackage and FirstClassPackageRetail are tested only in this method.
                // GetDAZzleMailClass has no branch for them and returns an empty string.
                return "First";
            }
            else if (this._mailservice == MailService.PriorityMail
                || this._mailservice == MailService.PriorityMailGiftCardFlatRateEnvelope
                || this._mailservice == MailService.PriorityMailWindowFlatRateEnvelope
                || this._mailservice == MailService.PriorityMailCardboardFlatRateEnvelope
                || this._mailservice == MailService.PriorityMailSmallFlatRateBox
                || this._mailservice == MailService.PriorityMailMediumFlatRateBox
                || this._mailservice == MailService.PriorityMailLargeFlatRateBox
                || this._mailservice == MailService.PriorityMailLargeFlatRateBoardGameBox)
            {
                // Plain Priority Mail and seven envelope and box variants share one code. The
                // thirteen single-value branches after it return the same string.
                return "Priority";
            }
            else if (this._mailservice == MailService.PriorityMailFlatRatePackage)
            {
                return "Priority";
            }
            else if (this._mailservice == MailService.PriorityMailSmallFlatRatePackage)
            {
                return "Priority";
            }
            else if (this._mailservice == MailService.PriorityMailMediumFlatRatePackage)
            {
                return "Priority";
            }
            else if (this._mailservice == MailService.PriorityMailLargeFlatRatePackage)
            {
                return "Priority";
            }
            else if (this._mailservice == MailService.PriorityMailFlatRate)
            {
                return "Priority";
            }
            else if (this._mailservice == MailService.PriorityMailSmallFlatRate)
            {
                return "Priority";
            }
            else if (this._mailservice == MailService.PriorityMailMediumFlatRate)
            {
                return "Priority";
            }
            else if (this._mailservice == MailService.PriorityMailFlatRateEnvelope)
            {
                return "Priority";
            }
            else if (this._mailservice == MailService.PriorityMailLargeFlatRate)
            {
                return "Priority";
            }
            else if (this._mailservice == MailService.PriorityMailLegalFlatRateEnvelope)
            {
                return "Priority";
            }
            else if (this._mailservice == MailService.PriorityMailPaddedFlatRateEnvelope)
            {
                return "Priority";
            }
            else if (this._mailservice == MailService.PriorityMailRegionalRateBoxA)
            {
                return "Priority";
            }
            else if (this._mailservice == MailService.PriorityMailRegionalRateBoxB)
            {
                return "Priority";
            }
            else if (this._mailservice == MailService.CriticalMail
                || this._mailservice == MailService.CriticalMailLetter
                || this._mailservice == MailService.CriticalMailFlat)
            {
                // The letter and flat critical mail variants join CriticalMail here. The next
                // branch maps PriorityMailExpressFlatRateEnvelopeInternational to the same code,
                // as GetDAZzleMailClass does.
                return "CriticalMail";
            }
            else if (this._mailservice == MailService.PriorityMailExpressFlatRateEnvelopeInternational)
            {
                return "CriticalMail";
            }
            else if (this._mailservice == MailService.RetailGround)
            {
                // Retail ground, Parcel Select, Media Mail and Library Mail use mixed-case codes
                // here, while their commercial counterparts further down return upper-case
                // strings.
                return "RetailGround";
            }
            else if (this._mailservice == MailService.ParcelSelect)
            {
                return "ParcelSelect";
            }
            else if (this._mailservice == MailService.MediaMail)
            {
                return "MediaMail";
            }
            else if (this._mailservice == MailService.LibraryMail)
            {
                return "LibraryMail";
            }
            else if (this._mailservice == MailService.ExpressMailPostageEmbossedEnvelope
                || this._mailservice == MailService.ExpressMail
                || this._mailservice == MailService.ExpressMailFlatRateEnvelope
                || this._mailservice == MailService.ExpressMailLegalFlatRateEnvelope
                || this._mailservice == MailService.Express_Mail_Padded_Flat_Rate_Envelope
                || this._mailservice == MailService.ExpressMailFlatRateBox)
            {
                // This group and the four envelope branches after it make up the ten ExpressMail
                // values that return the shared express local. The group includes plain
                // ExpressMail and four flat rate envelope and box types that GetDAZzleMailClass
                // does not test.
                return priorityExpress;
            }
            else if (this._mailservice == MailService.ExpressMailPostageStampedCardEnvelope)
            {
                return priorityExpress;
            }
            else if (this._mailservice == MailService.ExpressMailPostageStampedEnvelope)
            {
                return priorityExpress;
            }
            else if (this._mailservice == MailService.ExpressMailUspsTyvekEnvelope)
            {
                return priorityExpress;
            }
            else if (this._mailservice == MailService.ExpressMailTyvekFlatRateEnvelope)
            {
                return priorityExpress;
            }
            else if (this._mailservice == MailService.FirstClassMail)
            {
                // FirstClassMail gets its own code here, whereas GetDAZzleMailClass gives it the
                // international first class code.
                return "FirstClassPackageInternationalService";
            }
            else if (this._mailservice == MailService.FirstClassMailInternational || this._mailservice == MailService.FirstClassMailInternationalLetter)
            {
                // FirstClassMailInternational and its letter form share one code with the flat
                // rate envelope and large envelope variants below and with the four
                // InternationalFirstClass branches near the end.
                return "FirstClassMailInternational";
            }
            else if (this._mailservice == MailService.FirstClassMailInternationalFlatRateEnvelope)
            {
                return "FirstClassMailInternational";
            }
            else if (this._mailservice == MailService.FirstClassMailInternationalLargeEnvelope)
            {
                return "FirstClassMailInternational";
            }
            else if (this._mailservice == MailService.PriorityMailInternational
                || this._mailservice == MailService.PriorityMailInternationalLargeFlatRateBoardGameBox
                || this._mailservice == MailService.PriorityMailInternationalDvdFlatRateBox
                || this._mailservice == MailService.PriorityMailInternationalLargeVideoFlatRateBox
                || this._mailservice == MailService.Priority_Mail_International_Legal_Flat_Rate_Envelope_1
                || this._mailservice == MailService.Priority_Mail_International_Padded_Flat_Rate_Envelope_1
                || this._mailservice == MailService.PriorityMailInternational_RegionalRateBoxA
                || this._mailservice == MailService.PriorityMailInternational_RegionalRateBoxB)
            {
                // Plain Priority Mail International and seven board game, DVD, video, legal,
                // padded and regional rate variants share one code. The twelve single-value
                // branches after it and InternationalPriorityService return the same code.
                return "PriorityMailInternational";
            }
            else if (this._mailservice == MailService.PriorityMailInternationalFlatRateBoxesInternational)
            {
                return "PriorityMailInternational";
            }
            else if (this._mailservice == MailService.PriorityMailIntlFlatRateEnvelope)
            {
                return "PriorityMailInternational";
            }
            else if (this._mailservice == MailService.PriorityMailInternationalLargeFlatRateBoxesInternational)
            {
                return "PriorityMailInternational";
            }
            else if (this._mailservice == MailService.PriorityMailInternationalMediumFlatRateBoxesInternational)
            {
                return "PriorityMailInternational";
            }
            else if (this._mailservice == MailService.PriorityMailInternationalSmallFlatRateBoxesInternational)
            {
                return "PriorityMailInternational";
            }
            else if (this._mailservice == MailService.PriorityMailInternationalFlatRateBoxInternational)
            {
                return "PriorityMailInternational";
            }
            else if (this._mailservice == MailService.PriorityMailInternationalLargeFlatRateBoxInternational)
            {
                return "PriorityMailInternational";
            }
            else if (this._mailservice == MailService.PriorityMailInternationalMediumFlatRateBoxInternational)
            {
                return "PriorityMailInternational";
            }
            else if (this._mailservice == MailService.PriorityMailInternationalSmallFlatRateBoxInternational)
            {
                return "PriorityMailInternational";
            }
            else if (this._mailservice == MailService.PriorityMailInternationalFlatRateEnvelopeInternational)
            {
                return "PriorityMailInternational";
            }
            else if (this._mailservice == MailService.PriorityMailInternationalRectangularInternational)
            {
                return "PriorityMailInternational";
            }
            else if (this._mailservice == MailService.PriorityMailInternationalNonrectangularInternational)
            {
                return "PriorityMailInternational";
            }
            else if (this._mailservice == MailService.ExpressMailInternational)
            {
                // The five ExpressMailInternational values return the express international local
                // declared at the top of this method.
                return intlPriority;
            }
            else if (this._mailservice == MailService.ExpressMailInternationalFlatRateEnvelope)
            {
                return intlPriority;
            }
            else if (this._mailservice == MailService.ExpressMailInternationalLegalFlatRateEnvelope)
            {
                return intlPriority;
            }
            else if (this._mailservice == MailService.ExpressMailInternationalPaddedFlatRateEnvelope)
            {
                return intlPriority;
            }
            else if (this._mailservice == MailService.ExpressMailInternationalFlatRateBox)
            {
                return intlPriority;
            }
            else if (this._mailservice == MailService.QuatalixGlobalService)
            {
                // The Quatalix global services use spelled-out codes. The SmartSaver code places
                // "Service" at the end rather than after "Global".
                return "QuatalixGlobalService";
            }
            else if (this._mailservice == MailService.Quatalix_GlobalService_SmartSaver)
            {
                return "QuatalixGlobalSmartSaverService";
            }
            else if (this._mailservice == MailService.GlobalPostEconomy
                || this._mailservice == MailService.GlobalPostEconomyFlat)
            {
                // The Flat and IpaIsal variants of the GlobalPost economy services fold into their
                // base economy or SmartSaver economy code.
                return "GlobalPostEconomy";
            }
            else if (this._mailservice == MailService.GlobalPostEconomyIpaIsal)
            {
                return "GlobalPostEconomy";
            }
            else if (this._mailservice == MailService.GlobalPostSmartSaverEconomy
                || this._mailservice == MailService.GlobalPostSmartSaverEconomyFlat)
            {
                return "GlobalPostSmartSaverEconomy";
            }
            else if (this._mailservice == MailService.GlobalPostSmartSaverEconomyIpaIsal)
            {
                return "GlobalPostSmartSaverEconomy";
            }
            else if (this._mailservice == MailService.GlobalPostPriority
                || this._mailservice == MailService.GPPriorityFlatRateEnv
                || this._mailservice == MailService.GPPriorityLegalFlatRateEnv
                || this._mailservice == MailService.GPPriorityFlatRatePaddedEnv
                || this._mailservice == MailService.GPPrioritySmallFlatRateBox)
            {
                // One code covers GlobalPost priority, its four flat rate envelope and box
                // variants, and the alternate, signature and insurance variants that follow.
                // SmartSaver priority stays separate.
                return "GlobalPostPriority";
            }
            else if (this._mailservice == MailService.GlobalPostPriorityAlternate)
            {
                return "GlobalPostPriority";
            }
            else if (this._mailservice == MailService.GlobalPostPriorityWithSignature)
            {
                return "GlobalPostPriority";
            }
            else if (this._mailservice == MailService.GlobalPostPriorityWithInsurance)
            {
                return "GlobalPostPriority";
            }
            else if (this._mailservice == MailService.GlobalPostPriorityWithSignatureAndInsurance)
            {
                return "GlobalPostPriority";
            }
            else if (this._mailservice == MailService.GlobalPostSmartSaverPriority)
            {
                return "GlobalPostSmartSaverPriority";
            }
            else if (this._mailservice == MailService.GxGInternational)
            {
                // GxGInternational appears only in this method. GetDAZzleMailClass returns an
                // empty string for it.
                return "GXG";
            }
            else if (this._mailservice == MailService.DHLGlobalMailBPMExpedited)
            {
                // These DHLGMSM codes are the same strings that GetDAZzleMailClass returns.
                return "DHLGMSMBPMEXPEDITED";
            }
            else if (this._mailservice == MailService.DHLGlobalMailBPMGround)
            {
                return "DHLGMSMBPMGROUND";
            }
            else if (this._mailservice == MailService.DHLGlobalMailCatalogBPMExpedited)
            {
                return "DHLGMSMCATALOGBPMEXPEDITED";
            }
            else if (this._mailservice == MailService.DHLGlobalMailCatalogBPMGround)
            {
                return "DHLGMSMCATALOGBPMGROUND";
            }
            else if (this._mailservice == MailService.DHLGlobalMailMarketingParcelExpedited)
            {
                return "DHLGMSMMARKETINGPARCELEXPEDITED";
            }
            else if (this._mailservice == MailService.DHLGlobalMailMarketingParcelGround)
            {
                return "DHLGMSMMARKETINGPARCELGROUND";
            }
            else if (this._mailservice == MailService.DHLGlobalMailMediaMail)
            {
                return "DHLGMSMMEDIAMAILGROUND";
            }
            else if (this._mailservice == MailService.DHLGlobalMailParcelPlusExpedited)
            {
                return "DHLGMSMPARCELPLUSEXPEDITED";
            }
            else if (this._mailservice == MailService.DHLGlobalMailParcelPlusGround)
            {
                return "DHLGMSMPARCELPLUSGROUND";
            }
            else if (this._mailservice == MailService.DHLGlobalMailParcelsExpedited
                || this._mailservice == MailService.DHLGMSMPARCELSEXPEDITED_Irregular)
            {
                // The irregular expedited and ground variants, along with ExpeditedMax and
                // GroundPlus, fold into the plain parcels codes.
                return "DHLGMSMPARCELSEXPEDITED";
            }
            else if (this._mailservice == MailService.DHLGlobalMailParcelsExpeditedMax)
            {
                return "DHLGMSMPARCELSEXPEDITED";
            }
            else if (this._mailservice == MailService.DHLGlobalMailParcelsGround
                || this._mailservice == MailService.DHLGMSMPARCELSGROUND_Irregular)
            {
                return "DHLGMSMPARCELSGROUND";
            }
            else if (this._mailservice == MailService.DHLGlobalMailParcelsGroundPlus)
            {
                return "DHLGMSMPARCELSGROUND";
            }
            else if (this._mailservice == MailService.DHLGlobalMailFirstClassParcels)
            {
                return "DHLGMSMFIRSTCLASSPARCELS";
            }
            else if (this._mailservice == MailService.DHLGlobalMailFirstClassProduct)
            {
                return "DHLGMSMFIRSTCLASSPRODUCT";
            }
            else if (this._mailservice == MailService.DHLGlobalMailPriorityMail)
            {
                return "DHLGMSMPRIORITYMAIL";
            }
            else if (this._mailservice == MailService.DHLGlobalMailBusinessPriority)
            {
                // GetDAZzleMailClass uses short DHLGM codes for the business, packet, parcel and
                // parcel direct services, but this method returns longer spelled-out names for
                // them.
                return "DHLGMBusinessPriority";
            }
            else if (this._mailservice == MailService.DHLGlobalMailBPMPriority
                || this._mailservice == MailService.DhlgmBusinessStandard)
            {
                // DHLGlobalMailBPMPriority and DhlgmBusinessStandard share the business standard
                // code. DhlgmBusinessStandard has no branch in GetDAZzleMailClass.
                return "DHLGMBusinessStandard";
            }
            else if (this._mailservice == MailService.DHLGlobalMailPacketPriority)
            {
                return "DHLGMPacketPriority";
            }
            else if (this._mailservice == MailService.DHLGlobalMailPacketStandard)
            {
                return "DHLGMPacketStandard";
            }
            else if (this._mailservice == MailService.DHLGlobalMailPacketIPA)
            {
                return "DHLGMPacketIPA";
            }
            else if (this._mailservice == MailService.DHLGlobalMailPacketISAL)
            {
                return "DHLGMPacketISAL";
            }
            else if (this._mailservice == MailService.DHLGlobalMailPacketPlus)
            {
                return "DHLGMPacketPlus";
            }
            else if (this._mailservice == MailService.DHLGlobalMailParcelPriority)
            {
                return "DHLGMParcelPriority";
            }
            else if (this._mailservice == MailService.DHLGlobalMailParcelStandard)
            {
                return "DHLGMParcelStandard";
            }
            else if (this._mailservice == MailService.DHLGlobalMailParcelDirectExpressDDU)
            {
                return "DHLGMParcelDirectExpressDDU";
            }
            else if (this._mailservice == MailService.DHLGlobalMailParcelDirectExpressDDP)
            {
                return "DHLGMParcelDirectExpressDDP";
            }
            else if (this._mailservice == MailService.DHLGlobalMailParcelDirectPriorityDDU)
            {
                return "DHLGMParcelDirectPriorityDDU";
            }
            else if (this._mailservice == MailService.DHLGlobalMailParcelDirectPriorityDDP)
            {
                return "DHLGMParcelDirectPriorityDDP";
            }
            else if (this._mailservice == MailService.STANDARDMAILMARKETING)
            {
                // This is the same time and flag test as in GetDAZzleMailClass. Both methods
                // switch marketing-mail codes together, unless the clock passes the cutover
                // between the two calls.
                if (System.DateTime.Now >= Rates.RateDll.PostageRateJan2017 ||
                    Form1.ForceJan2017Features)
                {
                    return "MarketingMail";
                }
                // Before the cutover, and with the force flag off, the older standard mail code is
                // returned.
                return "STANDARDMAIL";
            }
            else if (this._mailservice == MailService.LibraryMailCommercial)
            {
                // The commercial Library, Media, Bound Printed Matter and Parcel Select variants
                // return the same upper-case strings as GetDAZzleMailClass, not the mixed-case
                // retail codes above.
                return "LIBRARYMAIL";
            }
            else if (this._mailservice == MailService.MediaMailCommercial)
            {
                return "MEDIAMAIL";
            }
            else if (this._mailservice == MailService.BoundPrintedMatterCommercial)
            {
                return "BOUNDPRINTEDMATTER";
            }
            else if (this._mailservice == MailService.ParcelSelectCommercial)
            {
                return "PARCELSELECT";
            }
            else if (this._mailservice == MailService.InternationalPriorityAirService)
            {
                // The IPA, ISAL, CommercialEpackage and CommercialPlus codes are identical to
                // those GetDAZzleMailClass returns.
                return "IPA";
            }
            else if (this._mailservice == MailService.InternationalSurfaceAirliftService)
            {
                return "ISAL";
            }
            else if (this._mailservice == MailService.CommercialEpackage)
            {
                return "COMMERCIALEPACKET";
            }
            else if (this._mailservice == MailService.CommercialPlus)
            {
                return "CONSINTL";
            }
            else if (this._mailservice == MailService.Consolidator
                || this._mailservice == MailService.FCMIParcel
                || this._mailservice == MailService.FCMIFlat
                || this._mailservice == MailService.FCMILetter
                || this._mailservice == MailService.PMIParcel
                || this._mailservice == MailService.EMIParcel)
            {
                // Besides Consolidator, the FCMI parcel, flat and letter values and the PMI and
                // EMI parcel values take their code from _consolidatorServiceCode, so all six
                // depend on that field being set first. GetDAZzleMailClass routes only
                // Consolidator this way.
                return this._consolidatorServiceCode;
            }
            else if (this._mailservice == MailService.InternationalFirstClassLetter)
            {
                // The four InternationalFirstClass values reuse the first class international
                // code.
                return "FirstClassMailInternational";
            }
            else if (this._mailservice == MailService.IntlFirstClassPackage)
            {
                return "FirstClassMailInternational";
            }
            else if (this._mailservice == MailService.InternationalFirstClassLargeEnvelope)
            {
                return "FirstClassMailInternational";
            }
            else if (this._mailservice == MailService.InternationalFirstClassParcel)
            {
                return "FirstClassMailInternational";
            }
            else if (this._mailservice == MailService.InternationalPriorityMailExpress)
            {
                // Shares the express international local with the ExpressMailInternational
                // branches.
                return intlPriority;
            }
            else if (this._mailservice == MailService.InternationalPriorityService)
            {
                // InternationalPriorityService joins the Priority Mail International group.
                return "PriorityMailInternational";
            }
            // Values without a branch, including MailService.None, end here with an empty string
            // rather than an exception.
            return string.Empty;
        }
    }
}
