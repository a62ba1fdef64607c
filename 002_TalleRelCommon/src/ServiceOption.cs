namespace TalleRel.Common
{
    public enum ServiceOption
    {
        /// <summary>
        /// Empty (0) is the default and is distinct from None (1). Declaration order fixes each
        /// member's numeric value.
        /// </summary>
        Empty,
        None,
        DeliveryConfirmation,
        SignatureConfirmation,
        ExpressMailTracking,
        DestinationConfirm,
        InsuranceQuatalix,
        InsuranceUSPS,
        InsuranceThirdParty,
        StealthPostage,
        NonMachinable,
        Oversize,
        BalloonRate,
        COD,
        RegisteredMail,
        CertifiedMail,
        ReturnReceipt,
        SignatureWaiver,
        Express1030amDelivery,
        ExpressSaturdayDelivery,
        ExpressSundayDelivery,
        ExpressHolidayDelivery,
        RestrictedDelivery,
        HoldForPickup,
        AdultSignatureRequired,
        AdultSignatureRestrictedDelivery,
        DeliveryConfirmationIntl,
        QuatalixTracking,
        SpecialContents,
        InsuranceCanadaPost,
    };
}
