namespace Quatalix.Galaxy
{
    /// <summary>
    /// The USPS Web Tools user ID sent as USERID with Global Express Guaranteed requests. No real
    /// ID ships with the program: it carries the same placeholder as the program's other Web
    /// Tools requests.
    /// </summary>
    public static class GXGUserCredentials
    {
        public static string ID = "USERID_PLACEHOLDER";
    }
}
