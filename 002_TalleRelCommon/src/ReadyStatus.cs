using System;
using System.ComponentModel;

namespace TalleRel.Common
{
    /// <summary>
    /// Results of customs, weight, value and address checks. CustomsDataOk is 0, so a default value
    /// reads as passing.
    /// </summary>
    public enum ReadyStatus
    {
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
        /// The 400 in the member name and in the text is a dollar limit. Keep both in step if the
        /// limit changes.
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
        /// 15.994 oz is just under one pound (16 oz). The text states the document weight limit.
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
        /// Shares its text with MultipleMatches, so the two cannot be told apart by description.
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
        /// Last member. Add new statuses after it so that existing numbers stay unchanged.
        /// </summary>
        [Description("Unknown address verification server response")]
        UnknownResponse,
        AddressHasBeenObjectNotified,
        AddressHasBeenObjectNotifiedCR,
        AddressInvalid,
        AddressNotVerified,
        AddressOrPOBox,
        AddressQuestionable,
        Address_and_plus4,
        Address_verified_correct,
        Ambiguous,
        ApoFpoCheckRequiredForFirstClassMail,
        BypassVerification,
        Cannot_Deliver,
        CityStateZipWeakMatch,
        City_not_correct,
        Corrected,
        CorrectedAddress,
        CorrectedAndNonStandardizedAddress,
        CustomsMissingData,
        DAZNoNetwork,
        DAZ_error,
        DefaultMatch,
        Directional_not_correct,
        Empty,
        Error,
        FOUR_TIER_BOX,
        FirstClassMailIntlDocumentRequired,
        FirstClassMailIntlRestricted,
        FirstClassNonDoc,
        FirstClassParcelDocOver15oz,
        FixMe,
        FixMeHighlighted,
        FullyValid,
        GoodAddress,
        GoodForInt,
        INTERNATIONAL_NOT_VALIDPOST,
        INTERNATIONAL_ZONE,
        INVALID_COUNTRY_CODE,
        INVALID_INTERNATION_MAILCLASS,
        Invalid,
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
        Multiple_cities_match,
        NONE,
        NoAddressFound,
        NoPostalCodeFound,
        NoResidential,
        NoStateApo,
        NonDeliverable,
        NonStandardizedAddress,
        Non_existent_house_number,
        NotVerified,
        OrderShipped,
        PMExpressInsuranceFeeNotSupported,
        PackageSizeNotSpecified,
        PostalCodeFound,
        Printed,
        PureVerifyValid,
        QuatalixDiscount,
        Ready,
        ReadyForPostage,
        ReadyForPostageCrid,
        ReadyForPostageWithWarning,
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
        Street_city_not_found,
        Street_not_found,
        Success,
        URBCorrected,
        URBCorrectedAndNonStandardized,
        Undefined,
        UndeliverableStreetAddress,
        Urbanization_not_correct,
        Valid,
        ValueOverLimitForm,
        ValueRequired,
        ValueTooLow,
        Verified,
        VerifiedCityStateZipCodeValue,
        VerifyAlreadyInProgress,
        WEIGHT_IS_ZERO,
        WEIGHT_TOO_HEAVY,
        WaitForEntryOut_Daz,
        Waiting,
        Warning,
        WarningCustomsForm,
        WarningCustomsFormWeightLimit,
        WarningRDI,
        WeightInvalid,
        WeightTooLow,
        ZIP_based_and_single,
        ZPSMailpieceWontFitInMailbox,
        ZPSPackageWontFitInMailbox
    }
}
