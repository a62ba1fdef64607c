/*
 * Results of posting a shipment back to a web store; Pending is 0 and the default.
 */
namespace TalleRel.Common
{
    public enum WebStorePostbackStatus
    {
        Pending,
        Success,
        Cancel,
        UserCancelled
    };
}
