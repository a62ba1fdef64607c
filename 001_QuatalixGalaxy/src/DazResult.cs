/*
 * Lists the possible results of an address check, numbered 0 through 15. Each member has a
 * Description attribute that holds its readable label, so code that reads the attribute gets that
 * text and not the member name.
 */
using System.ComponentModel;
namespace Quatalix.Galaxy
{
    public enum DazResult
    {
        [Description("")]
        Blank = 0,
        [Description("Unverified Address")]
        UnverifiedAddress = 1,
        [Description("International Address")]
        InternationalAddress = 2,
        [Description("Communication Error")]
        CommunicationError = 3,
        [Description("Invalid Address")]
        InvalidAddress = 4,
        [Description("Invalid ZIP Code")]
        InvalidZipCode = 5,
        [Description("Invalid State Code")]
        InvalidStateCode = 6,
        [Description("Invalid City")]
        InvalidCity = 7,
        [Description("Address Not Found")]
        AddressNotFound = 8,
        [Description("Multiple Matches, Too Ambiguous")]
        MultipleMatches = 9,
        /// <summary>
        /// This label differs from the member name, so the text a user sees and the identifier in
        /// code do not match for this value.
        /// </summary>
        [Description("Could Not Match Street Address")]
        CityStateZipOnly = 10,
        [Description("Non-Deliverable Street Address")]
        NonDeliverableStreetAddress = 11,
        [Description("The Street Address Does Not Exist")]
        StreetAddressDoesNotExist = 12,
        [Description("Precise Address Match")]
        PreciseAddressMatch = 13,
        [Description("Default Address Match")]
        DefaultAddressMatch = 14,
        /// <summary>
        /// Highest defined value. Casting any integer outside 0 to 15 to this enum still succeeds,
        /// but the result matches no member.
        /// </summary>
        [Description("Unknown Address Verification Server Response")]
        UnknownResponse = 15,
    }
}
