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
        UnknownResponse
    }
}
