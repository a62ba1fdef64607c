/*
 * Delivery status of a postage transaction, numbered explicitly from 1 to 6. No member holds 0, so
 * a default or uninitialized field holds a value that names no status. NoStatusInformation's text
 * is empty.
 */
using System;
using System.ComponentModel;

namespace TalleRel.Common
{
    public enum PostageTransactionStatus
    {
        [Description("Undelivered")]
        Undelivered = 1,
        [Description("Delivery Exception")]
        DeliveryException = 2,
        [Description("Delivered")]
        Delivered = 3,
        [Description("Refund Requested")]
        RefundRequested = 4,
        [Description("")]
        NoStatusInformation = 5,
        [Description("Not Found")]
        NotFound = 6
    }
}
