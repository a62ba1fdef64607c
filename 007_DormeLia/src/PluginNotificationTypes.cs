using System;
using TalleRel.Plugins.Interfaces;

namespace DormeLia
{
    /// <summary>
    /// The status values this plug-in puts into PluginShipmentData.Status. The host reads that
    /// number as a RetrieveShippingDataReturnCode, so each value is the host code it stands for.
    /// </summary>
    public class PluginNotificationTypes
    {
        public enum PostageStatus
        {
            PostageSuccess = (int)RetrieveShippingDataReturnCode.Success,
            ErrorInProcessing = (int)RetrieveShippingDataReturnCode.Error,
            ErrorInConfiguration = (int)RetrieveShippingDataReturnCode.NotImplemented
        }
    }
}
