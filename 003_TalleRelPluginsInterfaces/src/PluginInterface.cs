// PluginInterface.cs
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using TalleRel.Common;

namespace TalleRel.Plugins.Interfaces
{
    /// <summary>
    /// describes values returned when retrieving shipping data
    /// </summary>
    public enum RetrieveShippingDataReturnCode { Success, UserCancel, NoDataFound, ConnectionError, NotImplemented, Error, Failed, GeneralFailure, NoMatch, NotAuthorized, OrderNotFound, ProcessingError, RecordNotFound, NoRecord = NoDataFound };

    /// <summary>
    /// A plugin sets the three Implemented flags to say which calls the host may use; a call whose
    /// flag is false has no promised behaviour.
    /// </summary>
    public interface IPluginInterface
    {
        #region Plugin servce methods

        /// <summary>
        /// indicates if single order lookup is implemented
        /// </summary>
        bool SingleOrderLookupImplemented { get; }
        /// <summary>
        /// indicates if batch order lookup is implemented
        /// </summary>
        bool BatchOrderLookupImplemented { get; }
        /// <summary>
        /// indicates if PostBack services are implemented
        /// </summary>
        bool PostBackImplemented { get; }
        /// <summary>
        /// unique ID for plugin
        /// </summary>
        string PluginID { get; }
        /// <summary>
        /// name of the data connection
        /// </summary>
        string DataConnectionName { get; set; }
        /// <summary>
        /// GUID ID of data connection
        /// </summary>
        string DataConnectionID { get; set; }
        /// <summary>
        /// set by host program to give host program URLs to use in WebBrowser to configure a marketplace
        /// </summary>
        ServiceUrlsClass ServiceUrls { get; set; }
        /// <summary>
        /// for plugins that need an account number supplied by administrative support
        /// </summary>
        string AccountNumber { get; set; }
        /// <summary>
        /// for plugins that need an account password supplied by administrative support
        /// </summary>
        string AccountPassword { get; set; }
        /// <summary>
        /// webproxy used for web communications
        /// </summary>
        WebProxy WebProxy { get; set; }
        /// <summary>
        /// url or path of the main app
        /// </summary>
        string AppTitle { get; set; }
        /// <summary>
        /// path to location where profile settings are stored
        /// </summary>
        string ActiveProfileSettingsPath { get; set; }
        #endregion
        #region plugin lifecycle methods
        /// <summary>
        /// perform initialization task on plugin
        /// <param name="appdatadirectory">folder of some local file</param>
        /// </summary>
        void InitializePlugin(string appdatadirectory);
        /// <summary>
        /// called to show a form for the plugin and let it save results into properties for persistence
        /// </summary>
        DialogResult ShowSetupDialog();

        #endregion
        #region plugin methods

        /// <summary>
        /// called to retrieve shipping data from one of the plugins
        /// </summary>
        /// <param name="pluginshipmentdata">shipment record to fill out</param>
        /// <returns>plugin shipment data</returns>
        PluginShipmentData GetShipmentData(PluginShipmentData pluginshipmentdata);

        /// <summary>
        /// get a list of shipments including shipment data
        /// </summary>
        /// <returns>list of plugin data shipments</returns>
        List<PluginShipmentData> GetBatchShipmentData();


        /// <summary>
        /// set the shipping data from an object
        /// </summary>
        /// <param name="pluginshipmentdata">source data</param>
        /// <returns>data from shipping object</returns>
        PluginShipmentData SetShipmentData(PluginShipmentData pluginshipmentdata);

        /// <summary>
        /// called when a shipment has failed to process
        /// </summary>
        /// <param name="webStoreId">identifies the batch in the third party source</param>
        /// <param name="orderID">order id in the marketplace system</param>
        /// <param name="trackingID">tracking number in the shipping system</param>
        void MarkAsUnShipped(string webStoreId, string orderID, string trackingID);

        /// <summary>
        /// called to get a list of shipments waiting for updates from a window service
        /// </summary>
        /// <param name="orderIds">list of order IDs for which a plugin status record is needed as result</param>
        List<PluginShipmentData> GetPostBackStatus(List<string> orderIds);

        /// <summary>
        /// Takes a shipment record and returns a record, following the same in-and-out pattern as
        /// GetShipmentData and SetShipmentData.
        /// </summary>
        PluginShipmentData DeletePendingPostBack(PluginShipmentData pluginshipmentdata);
        #endregion
    }
}
