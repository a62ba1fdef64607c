namespace Quatalix.Galaxy
{
    /// <summary>
    /// Addresses of the USPS Web Tools API (ShippingAPI.dll), used for Global Express Guaranteed
    /// voids and Express Mail commitments. Callers append "?API=...&amp;XML=..." or post those
    /// arguments.
    /// </summary>
    public static class GXGUrls
    {
        public static string ProductionSSL = "https://secure.shippingapis.com/ShippingAPI.dll";
        public static string ProductionNonSSL = "http://production.shippingapis.com/ShippingAPI.dll";
        public static string StagingSSL = "https://stg-secure.shippingapis.com/ShippingAPI.dll";
        public static string StagingNonSSL = "http://stg-production.shippingapis.com/ShippingAPI.dll";
    }
}
