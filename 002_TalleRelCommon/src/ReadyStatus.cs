/*
 * Readiness and address-verification outcomes for a shipment. Members are numbered in declaration
 * order from CustomsDataOk at 0 to ZPSPackageWontFitInMailbox at 126, and aliases that reuse
 * earlier numbers follow them. Each of the first 31 members (0 to 30) carries a
 * DescriptionAttribute, but later members only sometimes do. Every alias points either into that
 * first block or at Success (108), and each repeats its target's text, so the attribute reads the
 * same whichever name a value resolves to. Many members with similar names are distinct values, so
 * each check must name the exact member it means.
 */
using System;
using System.ComponentModel;

namespace TalleRel.Common
{
    public enum ReadyStatus
    {
        /// <summary>
        /// Being 0, this is the value of any default or uninitialized ReadyStatus. A field never
        /// set therefore reads "Customs Data OK".
        /// </summary>
        [Description("Customs Data OK")]
        CustomsDataOk,

        [Description("Package value is zero")]
        PackageValueZero,

        [Description("Package weight is zero")]
        PackageWeightZero,

        [Description("Dimensions Required")]
        PackageDimensionsInvalid,

        [Description("Package weight is less than total customs weight")]
        PackageVsCustomsWeightMismatch,

        [Description("Package value is less than total customs value")]
        PackageVsCustomsValueMismatch,

        [Description("Incomplete customs line")]
        CustomsLineIncomplete,

        /// <summary>
        /// The $400 figure exists only in this text; the enum itself holds no limit.
        /// </summary>
        [Description("CN22 value over $400")]
        CN22over400dollars,

        [Description("Unverified address")]
        UnverifiedAddress,

        [Description("International address")]
        InternationalAddress,

        [Description("International address (unverified)")]
        InternationalAddressEGS,

        [Description("International shipping not available")]
        InternationalBlocked,

        [Description("International multiple matched")]
        IntlMultipleMatches,

        [Description("Invalid country")]
        InvalidCountry,

        [Description("Invalid Content Type: selected mail class can only be used to send documents")]
        FirstClassIntlLetterFlatInvalidContentType,

        /// <summary>
        /// The 15.994 oz figure, like the $400 one above, is text only and holds no limit.
        /// </summary>
        [Description("Invalid Content Type: documents weight cannot exceed 15.994 oz.")]
        FirstClassIntlFlatDocsWeightExceeded,

        [Description("Communication error")]
        CommunicationError,

        [Description("Invalid address")]
        InvalidAddress,

        [Description("Invalid ZIP code")]
        InvalidZipCode,

        [Description("Invalid postal code")]
        InvalidPostalCode,

        [Description("Invalid state code")]
        InvalidStateCode,

        [Description("Invalid city")]
        InvalidCity,

        [Description("Address not found")]
        AddressNotFound,

        [Description("Multiple address matches")]
        MultipleMatches,

        /// <summary>
        /// MultipleMatchesPrintable (24) shows the same text as MultipleMatches (23), so the text
        /// alone cannot tell which value a status holds.
        /// </summary>
        [Description("Multiple address matches")]
        MultipleMatchesPrintable,

        [Description("Could not match street address")]
        CityStateZipOnly,

        [Description("Non-deliverable street address")]
        NonDeliverableStreetAddress,

        [Description("The street address does not exist")]
        StreetAddressDoesNotExist,

        [Description("Precise address match")]
        PreciseAddressMatch,

        [Description("Default address match")]
        DefaultAddressMatch,

        /// <summary>
        /// UnknownResponse is 30, the last member of the described block that the aliases point
        /// into.
        /// </summary>
        [Description("Unknown address verification server response")]
        UnknownResponse,
        /// <summary>
        /// The members from here run 31 to 126 in order. Inserting any member above the aliases
        /// shifts every later number, so any stored value would then name another status.
        /// </summary>
        AddressHasBeenObjectNotified,
        AddressHasBeenObjectNotifiedCR,
        AddressInvalid,
        AddressOrPOBox,
        Ambiguous,
        ApoFpoCheckRequiredForFirstClassMail,
        [Description("Verification bypassed")]
        BypassVerification,
        CityStateZipWeakMatch,
        Corrected,
        CorrectedAddress,
        CorrectedAndNonStandardizedAddress,
        DefaultMatch,
        [Description("Invalid street direction")]
        Directional_not_correct,
        [Description("Incomplete address")]
        Empty,
        Error,
        FOUR_TIER_BOX,
        FirstClassMailIntlDocumentRequired,
        FirstClassMailIntlRestricted,
        [Description("Address changed, not verified")]
        FixMe,
        [Description("Postal code required")]
        FixMeHighlighted,
        [Description("Address accepted without verification")]
        GoodAddress,
        INTERNATIONAL_NOT_VALIDPOST,
        INTERNATIONAL_ZONE,
        INVALID_COUNTRY_CODE,
        INVALID_INTERNATION_MAILCLASS,
        InvalidApo,
        InvalidContentsRestriction,
        InvalidDeliveryAndCityStateZip,
        InvalidWeightForFirstClassInternational,
        LabelPrinted,
        MatchedToCMRA,
        MatchedToCMRAFirm,
        Missing,
        MissingHighriseApt,
        MultipleMatch,
        MultipleMatchAndNonStandardizedAddress,
        MultipleUnitMatch,
        MultipleUnitMatchAndNonStandardizedAddress,
        [Description("Multiple city matches")]
        Multiple_cities_match,
        /// <summary>
        /// NONE is 70 and is distinct from Undefined (111). The zero value is CustomsDataOk.
        /// </summary>
        NONE,
        [Description("No postal code")]
        NoPostalCodeFound,
        NoResidential,
        NoStateApo,
        NonDeliverable,
        NonStandardizedAddress,
        /// <summary>
        /// NotVerified (76) is separate from UnverifiedAddress (8) and from its alias
        /// AddressNotVerified, so a test for one does not catch the others.
        /// </summary>
        NotVerified,
        OrderShipped,
        PMExpressInsuranceFeeNotSupported,
        [Description("Postal code entered")]
        PostalCodeFound,
        Printed,
        PureVerifyValid,
        QuatalixDiscount,
        Ready,
        ReadyForPostage,
        ReadyForPostageCrid,
        ReadyForPostageWithWarning,
        [Description("Required fields entered")]
        RequiredFieldsEntered,
        ResidentialCmra,
        StateApoZipMismatch,
        Status_InvalidSuggestion,
        Status_QueueForDazzle,
        Status_ReviewRequired_AmbiguousAddress,
        Status_ReviewRequired_ConflictingCityState,
        Status_ReviewRequired_CrossServerMatch,
        Status_ReviewRequired_CrossServerMultipleMatches,
        Status_ReviewRequired_CustomerCorrection,
        Status_ReviewRequired_DefaultAddress,
        Status_ReviewRequired_InsufficientData,
        Status_ReviewRequired_MultipleMatches,
        Status_ReviewRequired_RestrictedContent,
        Status_ReviewRequired_STDC_MultipleMatches,
        StreetAddressIncludesNonDeliverable,
        StreetAndCityStateZipChanged,
        StreetAndCityStateZipChangedStreetChangedtoFitNDeliverable,
        StreetChanged,
        StreetChangedtoFitNDeliverable,
        [Description("Could not match street address or city")]
        Street_city_not_found,
        [Description("Verified address")]
        Success,
        URBCorrected,
        URBCorrectedAndNonStandardized,
        Undefined,
        UndeliverableStreetAddress,
        [Description("Invalid urbanization")]
        Urbanization_not_correct,
        Verified,
        VerifiedCityStateZipCodeValue,
        VerifyAlreadyInProgress,
        WEIGHT_IS_ZERO,
        WEIGHT_TOO_HEAVY,
        Waiting,
        Warning,
        WarningCustomsForm,
        WarningCustomsFormWeightLimit,
        WarningRDI,
        [Description("ZIP Code match only")]
        ZIP_based_and_single,
        ZPSMailpieceWontFitInMailbox,
        ZPSPackageWontFitInMailbox,
        // The statuses address verification gives, and those the main window and the batch grid
        // test a verified address by, under the names of the statuses they stand for
        [Description("Verified address")]
        Address_and_plus4 = Success,
        [Description("Verified address")]
        Address_verified_correct = Success,
        [Description("Verified address")]
        FullyValid = Success,
        [Description("Verified address")]
        Valid = Success,
        [Description("Unverified address")]
        AddressNotVerified = UnverifiedAddress,
        [Description("Address not found")]
        NoAddressFound = AddressNotFound,
        /// <summary>
        /// Invalid equals InvalidAddress (17), while AddressInvalid (33) is a separate value.
        /// </summary>
        [Description("Invalid address")]
        Invalid = InvalidAddress,
        [Description("Invalid city")]
        City_not_correct = InvalidCity,
        [Description("Could not match street address")]
        Street_not_found = CityStateZipOnly,
        [Description("The street address does not exist")]
        Non_existent_house_number = StreetAddressDoesNotExist,
        [Description("Non-deliverable street address")]
        Cannot_Deliver = NonDeliverableStreetAddress,
        [Description("Communication error")]
        DAZNoNetwork = CommunicationError,
        [Description("Unknown address verification server response")]
        DAZ_error = UnknownResponse,
        // and the order and customs statuses that stand for one of the first statuses
        [Description("Package value is zero")]
        ValueRequired = PackageValueZero,
        [Description("Package weight is zero")]
        WeightInvalid = PackageWeightZero,
        /// <summary>
        /// WaitForEntryOut_Daz and PackageSizeNotSpecified are both 3, the value of
        /// PackageDimensionsInvalid.
        /// </summary>
        [Description("Dimensions Required")]
        WaitForEntryOut_Daz = PackageDimensionsInvalid,
        [Description("Dimensions Required")]
        PackageSizeNotSpecified = PackageDimensionsInvalid,
        [Description("Package weight is less than total customs weight")]
        WeightTooLow = PackageVsCustomsWeightMismatch,
        [Description("Package value is less than total customs value")]
        ValueTooLow = PackageVsCustomsValueMismatch,
        [Description("Incomplete customs line")]
        CustomsMissingData = CustomsLineIncomplete,
        [Description("CN22 value over $400")]
        ValueOverLimitForm = CN22over400dollars,
        [Description("International address")]
        GoodForInt = InternationalAddress,
        [Description("International address (unverified)")]
        AddressQuestionable = InternationalAddressEGS,
        [Description("Invalid Content Type: selected mail class can only be used to send documents")]
        FirstClassNonDoc = FirstClassIntlLetterFlatInvalidContentType,
        /// <summary>
        /// A member appended after this alias (15) would be numbered 16 and would silently equal
        /// CommunicationError.
        /// </summary>
        [Description("Invalid Content Type: documents weight cannot exceed 15.994 oz.")]
        FirstClassParcelDocOver15oz = FirstClassIntlFlatDocsWeightExceeded
    }
}
