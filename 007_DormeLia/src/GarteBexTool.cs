/*
 * Fetches the shipping address for one order from a TCP server and posts tracking numbers back to
 * it, both through the plugin interface. GetShipmentData and SetShipmentData build a
 * GarteBexRequest. DoTcpIpComm serializes it to XML, sends it over a socket, waits while Receive
 * and ReceiveCallback gather the reply up to the closing </XML> tag, and deserializes it into a
 * GarteBexResponse. The server address and port come from a settings file that InitializePlugin
 * reads and SaveSettings writes, and two loaders fill the mail class and tracking option mappings
 * from XML files in subfolders. The reply text, receive error and completion event are instance
 * state shared by the calling thread and the socket callback, so exchanges on one instance must
 * not overlap. InitializePlugin has to run first, because every file path is built from the
 * settings folder it sets.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;
using TalleRel;
using TalleRel.Common;
using TalleRel.Plugins;
using Quatalix.Galaxy;
using System.Net;
using System.Net.Sockets;
using System.Data;
using TalleRel.Plugins.Interfaces;
using DormeLia;
using System.Threading;

namespace DormeLia
{
    public class GarteBexTool : IPluginInterface
    {
        // The main class that does all the heavy lifting of data querying, processing and shipping.  It never has UI
        // functionality, this is so the Plugin stays as light as possible for batch and pipeline processing.
        // The class also implements the PluginTool Interface.

        #region Private Members

        private string pluginSettingsFolderPath = String.Empty;
        /// <summary>
        /// Reply text written by ReceiveCallback and read by DoTcpIpComm after receiveDone is
        /// signalled.
        /// </summary>
        string responseStr = String.Empty;
        /// <summary>
        /// Exception caught on the callback thread, kept here so DoTcpIpComm can raise it on the
        /// calling thread after the wait.
        /// </summary>
        private Exception receiveError = null;
        // ManualResetEvent instances signal completion.
        private ManualResetEvent connectDone =
            new ManualResetEvent(false);
        private ManualResetEvent sendDone =
            new ManualResetEvent(false);
        /// <summary>
        /// Set by ReceiveCallback when the reply is complete, when the server closes, or when a
        /// read fails; DoTcpIpComm resets it and blocks on it.
        /// </summary>
        private ManualResetEvent receiveDone =
            new ManualResetEvent(false);

        private WebProxy _webproxy = null;

        /// <summary>
        /// Address and port are held as text, as typed in SetupForm and stored in the settings
        /// file, and are parsed only when a request is sent. Both stay empty until InitializePlugin
        /// or the setup dialog fills them.
        /// </summary>
        private  String serverIPaddress = String.Empty; 
        private  String serverPort = String.Empty; 
        #endregion

        #region Properties

        // Basic Plugin properties such as Name, DB Connection.  These are stored in xml files in the plug-in subdirectory.
        // Proerties common across plugins are required.
        
        private string _dataConnectionName = String.Empty;
        private string _dataConnectionID = String.Empty;
        private TalleRel.Common.ServiceUrlsClass _serviceUrls = new TalleRel.Common.ServiceUrlsClass();
        private string _accountNumber = String.Empty;
        private string _accountPassword = String.Empty;
        private string _appTitle = String.Empty;
        private string _activeProfileSettingsPath = String.Empty;
        /// <summary>
        /// Rebuilt by LoadSourceDataMapMailClassCodes and attached to each result of
        /// GetShipmentData.
        /// </summary>
        private MailClassAutomationObjectCollection SourceDataMailClassObjCollection = new MailClassAutomationObjectCollection();
        /// <summary>
        /// Rebuilt by LoadSourceDataMapTrackingServiceCodes and attached to each result of
        /// GetShipmentData.
        /// </summary>
        private ServiceOption_ObjectCollection TrackingOptionAutomationCollection = new ServiceOption_ObjectCollection("Tracking");

        /// <summary>
        /// Single-order lookup and post-back are served by GetShipmentData and SetShipmentData.
        /// Batch lookup is not, which is why GetBatchShipmentData only returns an error entry.
        /// </summary>
        public bool SingleOrderLookupImplemented
        {
            get
            {
                return true;
            }
        }

        public bool BatchOrderLookupImplemented
        {
            get
            {
                return false;
            }
        }

        public bool PostBackImplemented
        {
            get
            {
                return true;
            }
        }

        public string PluginID
        {
            get { return "GarteBex"; }
        }
        public string DataConnectionID
        {
            get { return _dataConnectionID; }
            set { _dataConnectionID = value; }
        }
        public string DataConnectionName
        {
            get { return _dataConnectionName; }
            set { _dataConnectionName = value; }
        }
        public ServiceUrlsClass ServiceUrls
        { 
            get { return _serviceUrls; } 
            set { _serviceUrls = value; } 
        }    
        public WebProxy WebProxy
        {
            get { return _webproxy; }
            set { _webproxy = value; }
        }
        public string AccountNumber
        {
            get { return _accountNumber; }
            set { _accountNumber = value; }
        }
        public string AccountPassword
        {
            get { return _accountPassword; }
            set { _accountPassword = value; }
        }
        public string AppTitle
        {
            get { return _appTitle; }
            set { _appTitle = value; }
        }
        public string ActiveProfileSettingsPath
        {
            get { return _activeProfileSettingsPath; }
            set { _activeProfileSettingsPath = value; }
        }

        #endregion

        #region Public Methods
        
        public override string ToString()
        {
            return "GarteBex";
        }

        /// <summary>
        /// Opens the setup form with the current address, port and folder. Only on OK are the new
        /// values taken, written to the settings file and the mapping collections reloaded from
        /// disk; Cancel leaves everything as it was.
        /// </summary>
        public DialogResult ShowSetupDialog()
        {           
            // Shows Setup form for this plugin and sets properties based on action
            SetupForm sf = new SetupForm(serverIPaddress, serverPort, pluginSettingsFolderPath);
            DialogResult dr = sf.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // Set path based on what user entered into the SetupForm
                serverIPaddress = sf.ServerAddress;
                serverPort = sf.ServerPort;

                // Save the settings for next time the tool is activated
                SaveSettings();
                LoadSourceDataMapMailClassCodes();
                LoadSourceDataMapTrackingServiceCodes();
            }
            return dr;
        }

        /// <summary>
        /// Looks up one order with an ADDRESS command and maps the reply onto a new
        /// PluginShipmentData. A failed exchange does not throw here. DoTcpIpComm returns a
        /// response whose Status starts with ERROR, so the result gets ErrorInProcessing and
        /// otherwise empty fields, because the ResponseData constructor fills the name and address
        /// parts with empty strings.
        /// </summary>
        public PluginShipmentData GetShipmentData(PluginShipmentData pluginshipmentdata)
        {
            GarteBexRequest request = new GarteBexRequest();
            // Batch_Barcode carries at most 20 characters, so a longer ReferenceId is cut to its
            // first 20; a 25-character id loses its last five.
            request.Batch_Barcode = pluginshipmentdata.ReferenceId.Length > 20 ? pluginshipmentdata.ReferenceId.Substring(0, 20) : pluginshipmentdata.ReferenceId;
            request.Message_Type = "COMMAND";
            request.Message_Function = "ADDRESS";
            // Message_ID is local time text, and Message_Time is the same moment in UTC with a
            // trailing Z; 14:05 local at UTC+1 gives a time part of 13:05:00Z.
            request.Message_ID = System.DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss:ff");
            request.Message_Time = System.DateTime.Now.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss\\Z");

            GarteBexResponse response = new GarteBexResponse();
            response = DoTcpIpComm(request);

            //Setup a variable to hold a returned value.
            PluginShipmentData shipmentdata = new PluginShipmentData();

            // Only the exact, case-sensitive text SUCCESS counts as success. Any other status,
            // including the ERROR text from a failed exchange, maps to ErrorInProcessing.
            if (response.Response.Status == "SUCCESS")
            {
                shipmentdata.Status = (int)PluginNotificationTypes.PostageStatus.PostageSuccess;
            }
            else
            {
                shipmentdata.Status = (int)PluginNotificationTypes.PostageStatus.ErrorInProcessing;
            }

            // The parts are joined with single spaces whether or not they are empty, so First Ann,
            // no middle name and Last Lee give "Ann  Lee" with two spaces.
            string name = response.Response.PatientName.First + " " + response.Response.PatientName.Middle + " " + response.Response.PatientName.Last;

            shipmentdata.ToName = name;

            //check for semicolon delimited address data and separate
            // if it exists. Otherwise, just set the data...
            if (response.Response.PatientAddress.Street.IndexOf(";") >= 0)
            {
                //sort the data
                string[] address = response.Response.PatientAddress.Street.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);

                if (address.Length > 0)
                    shipmentdata.ToAddress1 = address[0];

                if (address.Length > 1)
                    shipmentdata.ToAddress2 = address[1];

                if (address.Length > 2)
                    shipmentdata.ToAddress3 = address[2];
            }
            else 
            {
                // A street without semicolons goes whole into the first address line, and the
                // second and third lines are not set.
                shipmentdata.ToAddress1 = response.Response.PatientAddress.Street;
            }

            shipmentdata.ToCity = response.Response.PatientAddress.City;
            shipmentdata.ToState = response.Response.PatientAddress.State;
            shipmentdata.ToPostalCode = response.Response.PatientAddress.Zip;
            shipmentdata.ToEmail = response.Response.Patient_Email;

            // add options
            List<string> Options = new List<string>();

            // Each non-blank field adds one line. Controlled, refrigerated and expedited read YES
            // only for Y in any case; any other non-blank value, such as N or yes, reads NO.
            if (response.Response.Acquisition_Cost.Trim().Length > 0)
                Options.Add(string.Format("Acquisition Cost: {0}", response.Response.Acquisition_Cost));

            if (response.Response.ControlledSubstance.Trim().Length > 0)
                Options.Add(string.Format("Controlled Substance: {0}", String.Equals(response.Response.ControlledSubstance, "Y", StringComparison.CurrentCultureIgnoreCase) ?
                    "YES" : "NO"));

            if (response.Response.Refrigerated.Trim().Length > 0)
                Options.Add(string.Format("Refrigerated: {0}", String.Equals(response.Response.Refrigerated, "Y", StringComparison.CurrentCultureIgnoreCase) ? "YES" : "NO"));

            if (response.Response.Expedited.Trim().Length > 0)
                Options.Add(string.Format("Expedited: {0}", String.Equals(response.Response.Expedited, "Y", StringComparison.CurrentCultureIgnoreCase) ? "YES" : "NO"));

            // Lines fill RubberStamp6 to RubberStamp9 in order with no gaps, so a blank
            // acquisition cost moves the controlled substance line into RubberStamp6. There are at
            // most four options, so none is dropped.
            if (Options.Count > 0)
                shipmentdata.RubberStamp6 = Options[0];

            if (Options.Count > 1)
                shipmentdata.RubberStamp7 = Options[1];

            if (Options.Count > 2)
                shipmentdata.RubberStamp8 = Options[2];

            if (Options.Count > 3)
                shipmentdata.RubberStamp9 = Options[3];
            
            // Batch_Location feeds both the mail class and the tracking type, and the mapping
            // collections loaded from the settings subfolders are handed along with the data.
            shipmentdata.MailClass = response.Response.Batch_Location;
            shipmentdata.TrackingType = response.Response.Batch_Location;
            shipmentdata.SourceDataMailClassAutomationCollection = SourceDataMailClassObjCollection;
            shipmentdata.SourceDataTrackingAutomationCollection = this.TrackingOptionAutomationCollection;

            return shipmentdata;
        }

        /// <summary>
        /// Batch lookup is not offered, so this returns one entry flagged ErrorInConfiguration
        /// without contacting the server.
        /// </summary>
        public List<PluginShipmentData> GetBatchShipmentData()
        {
            List<PluginShipmentData> shipmentdata = new List<PluginShipmentData>();

            PluginShipmentData newshipmentdata = new PluginShipmentData();
            newshipmentdata.Status = (int)PluginNotificationTypes.PostageStatus.ErrorInConfiguration;
            shipmentdata.Add(newshipmentdata);


            return shipmentdata;
        }

        /// <summary>
        /// Posts the tracking number for one order with a POST command. Unlike GetShipmentData, a
        /// non-SUCCESS status is thrown as an Exception whose message is the status text; for a
        /// failed exchange that is the ERROR text built in DoTcpIpComm. On success only Status is
        /// set on the returned data.
        /// </summary>
        public PluginShipmentData SetShipmentData(PluginShipmentData pluginshipmentdata)
        {
            GarteBexRequest request = new GarteBexRequest();
            request.Batch_Barcode = pluginshipmentdata.ReferenceId.Length > 20 ? pluginshipmentdata.ReferenceId.Substring(0, 20) : pluginshipmentdata.ReferenceId;
            request.Message_Type = "COMMAND";
            request.Message_Function = "POST";
            request.Message_ID = System.DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss:ff");
            request.Message_Time = System.DateTime.Now.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss\\Z");

            request.Tracking_Number = pluginshipmentdata.TrackingNumber;

            GarteBexResponse response = new GarteBexResponse();
            response = DoTcpIpComm(request);

            //Setup a variable to hold a returned value.
            PluginShipmentData shipmentdata = new PluginShipmentData();

            if (response.Response.Status == "SUCCESS")
            {
                shipmentdata.Status = (int)PluginNotificationTypes.PostageStatus.PostageSuccess;
            }
            else
            {
                throw new Exception(response.Response.Status);
            }

            return shipmentdata;
        }

        /// <summary>
        /// Runs one request and reply exchange: serialize, end with a newline, log, send as ASCII,
        /// collect the reply asynchronously, then deserialize. Connect, send, receive and timeout
        /// failures come back as a response with an ERROR status rather than an exception. An
        /// unparsable address or port, or reply XML that cannot be deserialized, is thrown to the
        /// caller instead, because those steps run outside the try.
        /// </summary>
        private GarteBexResponse DoTcpIpComm(GarteBexRequest request)
        {
            GarteBexResponse response = new GarteBexResponse();

            // Serialize this into a string
            string requestXML = GetXmlFromObject(request);
            requestXML += Environment.NewLine; 

            #region Log request data

            // Each call overwrites the request log in the settings folder, so it holds only the
            // latest request. ASCII encoding turns any non-ASCII character into a question mark,
            // both here and on the wire.
            using (FileStream requestFile = new FileStream(Path.Combine(this.pluginSettingsFolderPath, "GarteBex Request.xml"), FileMode.Create))
            {
                Byte[] requestfileinfo = System.Text.Encoding.ASCII.GetBytes(requestXML);
                using (BinaryWriter bw = new BinaryWriter(requestFile))
                {
                    bw.Write(requestfileinfo);
                    bw.Close();
                }
            }

            #endregion

            // Create a TCPClient object at the IP and port number of server.
            // send query and get back response message

            Socket client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            // The setting must be a literal IP address, since a host name makes IPAddress.Parse
            // throw; the port text must parse as an integer.
            IPAddress ipAddress = IPAddress.Parse(serverIPaddress);
            int port = int.Parse(serverPort);

            IPEndPoint remoteEP = new IPEndPoint(ipAddress, port);

            try // for sending and receiving tcp/ip data to/from the server
            {
                client.Connect(remoteEP);

                if (client.Connected)
                {
                    Byte[] sendData = System.Text.Encoding.ASCII.GetBytes(requestXML);
                    client.Send(sendData, 0, sendData.Length, 0);
                
                    // Both are cleared before the receive starts, so a reply or error from an
                    // earlier call cannot leak into this one.
                    responseStr = String.Empty;
                    receiveError = null;
                    
                    // The event is reset before the receive starts, so a Set left over from the
                    // previous call cannot release WaitOne early. A server that sends no complete
                    // reply within 30 seconds gives an error status.
                    receiveDone.Reset();
                    Receive(client);
                    if (!receiveDone.WaitOne(30000))
                        throw new Exception("No reply from the server within 30 seconds");
                    // A failure inside the callback is rethrown here so it takes the same ERROR
                    // path as connect and send failures, with the original exception as the inner
                    // exception.
                    if (receiveError != null)
                        throw new Exception("ReceiveCallback event error", receiveError);

                }
            }
            #region catch exception
            catch (Exception ex)
            {
                // A fresh ResponseData leaves every field except Status empty. Status holds ERROR,
                // the message, a newline and the inner exception's text, which is empty when there
                // is none.
                response.Response = new ResponseData();
                response.Response.Status = "ERROR: " + ex.Message + Environment.NewLine + ex.InnerException;

                return response;
            }
            #endregion
            finally
            {
                // The socket is closed on every path, including the early return from the catch.
                client.Close();
            }
            #region Log response data

            // The reply log is overwritten like the request log, and it is written before parsing,
            // so a reply that fails to deserialize can still be inspected.
            using (FileStream responseFile = new FileStream(Path.Combine(this.pluginSettingsFolderPath, "GarteBex Response.xml"), FileMode.Create))
            {
                Byte[] responseFileInfo = System.Text.Encoding.ASCII.GetBytes(responseStr);
                using (BinaryWriter bw = new BinaryWriter(responseFile))
                {
                    bw.Write(responseFileInfo);
                    bw.Close();
                }
            }

            // The reply's root element must be named XML with no namespace to match
            // GarteBexResponse. XmlSerializer ignores unknown elements, and missing ones keep
            // their empty defaults.
            response = (GarteBexResponse)GetObjectFromXml(responseStr, response.GetType());

            #endregion

            return response;

        }

        /// <summary>
        /// Starts the first asynchronous read into a new StateObject; later reads are chained from
        /// ReceiveCallback. This method returns at once so DoTcpIpComm can wait on receiveDone.
        /// </summary>
        private void Receive(Socket client)
        {
            try
            {
                StateObject state = new StateObject();
                state.workSocket = client;
                client.BeginReceive(state.buffer, 0, StateObject.BufferSize, 0, new AsyncCallback(ReceiveCallback), state);
            }
            catch (Exception e)
            {
                throw new Exception("Receive event error", e.InnerException);
            }
        }

        /// <summary>
        /// Runs on a worker thread for each completed read. Text accumulates in state.sb until it
        /// contains &lt;/XML&gt;, the closing root tag. Each check scans the whole text, so a tag
        /// split across two 2048-byte reads is still found.
        /// </summary>
        private void ReceiveCallback(IAsyncResult ar)
        {
            try
            {
                StateObject state = (StateObject)ar.AsyncState;
                Socket client = state.workSocket;

                int bytesread = client.EndReceive(ar);

                if (bytesread > 0)
                {
                    state.sb.Append(Encoding.ASCII.GetString(state.buffer, 0, bytesread));
                    // When the tag is found, the whole accumulated text becomes the reply,
                    // including anything after the tag in the same read.
                    if (state.sb.ToString().Contains("</XML>"))
                    {
                        responseStr = state.sb.ToString();
                        receiveDone.Set();
                    }
                    else
                    {
                        // The reply is not complete yet, so the same state and buffer are reused
                        // for the next read.
                        client.BeginReceive(state.buffer, 0, StateObject.BufferSize, 0, new AsyncCallback(ReceiveCallback), state);
                    }
                }
                else
                {
                    // Zero bytes means the server closed the connection. Text received so far is
                    // kept only when it is longer than one character.
                    if (state.sb.Length > 1)                    
                        responseStr = state.sb.ToString();
                    receiveDone.Set();
                }
            }
            catch (Exception e)
            {
                // Errors cannot propagate from this thread, so they are stored and the event is
                // set to wake the waiting caller.
                receiveError = e;
                receiveDone.Set();
            }
        }

        /// <summary>
        /// Sets up the settings folder under the given directory and loads the server address and
        /// port. A settings file lying directly in the data directory is moved into the folder when
        /// the folder has none. If no file exists, one with an empty row is written, and the
        /// address and port stay empty until the setup dialog saves them.
        /// </summary>
        public void InitializePlugin(string plugInDataDirectory)
        {
            // Init local settings and in memory datasets.
            GarteBexSettings settings = new GarteBexSettings();

            pluginSettingsFolderPath = Path.Combine(plugInDataDirectory, "GarteBex");
            if (!Directory.Exists(pluginSettingsFolderPath))
            {
                Directory.CreateDirectory(pluginSettingsFolderPath);
            }
            
            string pluginSettingsFileName = Path.Combine(this.pluginSettingsFolderPath, "GarteBex.xml");

            // Move the settings file into the plugin folder if it exists in the old location.
            if (!File.Exists(pluginSettingsFileName) && File.Exists(Path.Combine(plugInDataDirectory, "GarteBex.xml")))
            {
                File.Move(Path.Combine(plugInDataDirectory, "GarteBex.xml"), Path.Combine(this.pluginSettingsFolderPath, "GarteBex.xml"));
            }

            FileInfo fi = new FileInfo(pluginSettingsFileName);
            if (fi.Exists)
            {
                try
                {
                    settings.ReadXml(pluginSettingsFileName, XmlReadMode.IgnoreSchema);
                }
                catch (Exception ex)
                {
                    // Read errors are rethrown with the same message and inner exception, so the
                    // caller of InitializePlugin sees the failure.
                    throw new Exception(ex.Message, ex.InnerException);
                }

                // Only the first row is used; a file with no rows leaves the address and port as
                // they were.
                if (settings.Fields.Rows.Count > 0)
                {
                    GarteBexSettings.FieldsRow activeSettings = settings.Fields[0];
                    serverIPaddress = activeSettings.ServerIPaddress;
                    serverPort = activeSettings.ServerPort;
                }
                LoadSourceDataMapMailClassCodes();
                LoadSourceDataMapTrackingServiceCodes();
            }
            else
            {
                GarteBexSettings.FieldsRow newSettings = settings.Fields.NewFieldsRow();
                settings.Fields.AddFieldsRow(newSettings);
                settings.WriteXml(pluginSettingsFileName, XmlWriteMode.IgnoreSchema);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Writes a new settings file with one row holding the current address and port, replacing
        /// the whole file.
        /// </summary>
        private void SaveSettings()
        {
            // Persist all settings to the directory

            GarteBexSettings settings = new GarteBexSettings();
            if (!Directory.Exists(pluginSettingsFolderPath))
            {
                Directory.CreateDirectory(pluginSettingsFolderPath);
            }
            string pluginSettingsFileName = Path.Combine(this.pluginSettingsFolderPath, "GarteBex.xml");

            try
            {
                GarteBexSettings.FieldsRow activeSettings = settings.Fields.NewFieldsRow();
                activeSettings.ServerIPaddress = serverIPaddress;
                activeSettings.ServerPort = serverPort;

                settings.Fields.AddFieldsRow(activeSettings);
                settings.WriteXml(pluginSettingsFileName, XmlWriteMode.IgnoreSchema);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Rebuilds the mail class list from every *.xml file in its subfolder, creating the folder
        /// when it is missing. Only the first row of each file counts, giving one code-to-class
        /// pair per file. The list is cleared first so a reload after setup does not duplicate
        /// entries. A failing file ends the loop, keeps the pairs read so far and shows an error
        /// box rather than throwing.
        /// </summary>
        private void LoadSourceDataMapMailClassCodes()
        {
            // Load Mail Class mapping from xml files in the Source Data Mail Class Codes subdirectory.
            string dir = Path.Combine(this.pluginSettingsFolderPath, "Source Data Mail Class Codes");
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            try
            {
                // clear existing data
                SourceDataMailClassObjCollection.Clear();

                // get the files...
                string[] filenames = Directory.GetFiles(dir, "*.xml");
                foreach (string filename in filenames)
                {
                    Quatalix.Galaxy._Post_Back_Mail_Class_Code settingdataset = new Quatalix.Galaxy._Post_Back_Mail_Class_Code();
                    settingdataset.ReadXml(filename, XmlReadMode.IgnoreSchema);
                    if (settingdataset.Fields.Rows.Count > 0)
                    {
                        MailClassAutomationObject newobj = new MailClassAutomationObject(settingdataset.Fields[0].MailClassCode, settingdataset.Fields[0].MailClass);
                        this.SourceDataMailClassObjCollection.Add(newobj);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to load mail class codes." + Environment.NewLine + Environment.NewLine + "Details:" + Environment.NewLine + ex.ToString(), Quatalix.Galaxy.Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Follows the same pattern for tracking options. Each file's TrackingOption text is
        /// compared with the ToString of four known options, and a match yields that option
        /// carrying the file's code. Text that matches none still adds an entry, as
        /// ServiceOption.None with the code.
        /// </summary>
        private void LoadSourceDataMapTrackingServiceCodes()
        {
            // Load Tracking Service Code mapping from xml files in the Tracking Service Codes subdirectory.
            string dir = Path.Combine(this.pluginSettingsFolderPath, "Tracking Service Codes");
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            try
            {
                // clear existing data
                this.TrackingOptionAutomationCollection.Clear();

                // get the files...
                string[] filenames = Directory.GetFiles(dir, "*.xml");
                foreach (string filename in filenames)
                {
                    Quatalix.Galaxy.Tracking_Option_Automation_Code settingdataset = new Quatalix.Galaxy.Tracking_Option_Automation_Code();
                    settingdataset.ReadXml(filename, XmlReadMode.IgnoreSchema);
                    if (settingdataset.Fields.Rows.Count > 0)
                    {
                        TalleRel.Common.ServiceOptionClass serviceoption;
                        if (settingdataset.Fields[0].TrackingOption == new ServiceOptionClass(ServiceOption.USPSUSPSTrackingRequired).ToString())
                        {
                            serviceoption = new ServiceOptionClass(ServiceOption.USPSUSPSTrackingRequired);
                            serviceoption.AutomationCode = settingdataset.Fields[0].TrackingOptionCode;
                        }
                        else if (settingdataset.Fields[0].TrackingOption == new ServiceOptionClass(ServiceOption.DeliveryConfirmation).ToString())
                        {
                            serviceoption = new ServiceOptionClass(ServiceOption.DeliveryConfirmation);
                            serviceoption.AutomationCode = settingdataset.Fields[0].TrackingOptionCode;
                        }
                        else if (settingdataset.Fields[0].TrackingOption == new ServiceOptionClass(ServiceOption.SignatureConfirmation).ToString())
                        {
                            serviceoption = new ServiceOptionClass(ServiceOption.SignatureConfirmation);
                            serviceoption.AutomationCode = settingdataset.Fields[0].TrackingOptionCode;
                        }
                        else if (settingdataset.Fields[0].TrackingOption == new ServiceOptionClass(ServiceOption.InsuranceAutomation).ToString())
                        {
                            serviceoption = new ServiceOptionClass(ServiceOption.InsuranceAutomation);
                            serviceoption.AutomationCode = settingdataset.Fields[0].TrackingOptionCode;
                        }
                        else
                        {
                            serviceoption = new TalleRel.Common.ServiceOptionClass(ServiceOption.None);
                            serviceoption.AutomationCode = settingdataset.Fields[0].TrackingOptionCode;
                        }
                        this.TrackingOptionAutomationCollection.Add(serviceoption);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to load mail class codes." + Environment.NewLine + Environment.NewLine + "Details:" + Environment.NewLine + ex.ToString(), Quatalix.Galaxy.Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Does nothing and sends nothing to the server.
        /// </summary>
        public void MarkAsUnShipped(string WebStoreId, string OrderID, string TrackingID)
        {
        }

        /// <summary>
        /// Returns an empty list without contacting the server.
        /// </summary>
        public List<PluginShipmentData> GetPostBackStatus(List<string> orderIds)
        {
            // Dummy code
            return new List<PluginShipmentData>();
        }

        /// <summary>
        /// Returns a new, unfilled PluginShipmentData without contacting the server.
        /// </summary>
        public PluginShipmentData DeletePendingPostBack(PluginShipmentData pluginShipmentData)
        {
            // Dummy code
            return new PluginShipmentData();
        }

        /// <summary>
        /// Handles GetXmlFromObject calls
        /// </summary>
        /// <param name="obj">Source object to serialize</param>
        /// <returns>Serialized string</returns>
        public static string GetXmlFromObject(object obj)
        {
            // The XML declaration is omitted, and the empty prefix mapping keeps xmlns attributes
            // off the root. A request therefore comes out as
            // <XML><Message_Time>…</Message_Time>…</XML>, with elements in field order.
            string returnval;
            var xws = new System.Xml.XmlWriterSettings();

            StringWriter sw = null;
            try
            {
                sw = new StringWriter();
                sw.NewLine = String.Empty;

                XmlSerializer xs;
                //This is added in order to remove the NameSpace stuff that shows up on the node.
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                ns.Add("", "");
                xws.OmitXmlDeclaration = true;

                XmlWriter writer = XmlWriter.Create(sw, xws);
                xs = _CreateXmlSerializer(obj.GetType());
                xs.Serialize(writer, obj, ns);

                returnval = sw.ToString();
            }
            finally
            {
                // Explicitly close stringwriter
                if (sw != null)
                {
                    sw.Close();
                    sw = null;
                }
            }

            return returnval;
        }

        /// <summary>
        /// Creates an XML serializer.
        /// </summary>
        /// <param name="type">Type that should be serialized</param>
        /// <returns>XmlSerializer instance</returns>
        private static XmlSerializer _CreateXmlSerializer(Type type)
        {
            // A new serializer is built on every call; none is cached.
            XmlSerializer ser = null;
            ser = new XmlSerializer(type);

            return ser;
        }

        /// <summary>
        /// Serializes xml back into an object to pass into the internal shipping code.
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static object GetObjectFromXml(string xml, Type type)
        {
            // Parse errors are rethrown with the original message and inner exception. An empty
            // string fails here because there is no root element.
            StringReader sr = null;
            object returnval;
            try
            {
                sr = new StringReader(xml);

                XmlSerializer ser = _CreateXmlSerializer(type);

                returnval = ser.Deserialize(sr);

            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                    sr = null;
                }
            }
            return returnval;
        }

        #endregion
    }

    /// <summary>
    /// Per-read state for ReceiveCallback. buffer takes each chunk of up to 2048 bytes and is
    /// reused, sb keeps the decoded text across all chunks of one reply, and workSocket lets the
    /// callback start the next read.
    /// </summary>
    public class StateObject
    {
        // Size of receive buffer.
        public const int BufferSize = 2048;

        // Receive buffer.
        public byte[] buffer = new byte[BufferSize];

        // Received data string.
        public StringBuilder sb = new StringBuilder();

        // Client socket.
        public Socket workSocket = null;
    }

    /// <summary>
    /// Root element XML with no namespace; the fields become child elements in this order.
    /// </summary>
    [XmlRootAttribute(ElementName = "XML", Namespace = "")]
    public class GarteBexRequest
    {
        // Message Info Node
        public string Message_Time = string.Empty;
        public string Message_Type = string.Empty;
        public string Message_Function = string.Empty;
        public string Message_ID = string.Empty;
        public string Batch_Barcode = string.Empty;

        /// <summary>
        /// Only SetShipmentData fills this, so ADDRESS requests send it as an empty element; a null
        /// value would be written as a nil element rather than left out.
        /// </summary>
        [System.Xml.Serialization.XmlElement(IsNullable=true)]
        public string Tracking_Number = string.Empty;

    }

    /// <summary>
    /// Uses the same root name as the request, which makes &lt;/XML&gt; the end marker
    /// ReceiveCallback waits for.
    /// </summary>
    [XmlRootAttribute(ElementName = "XML", Namespace = "")]
    public class GarteBexResponse
    {
        /// <summary>
        /// Read from the Response child element of the reply.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "Response", Type = typeof(ResponseData), IsNullable = false)]
        public ResponseData Response = null;
        
        // Message Info Node
        public string Message_Time = string.Empty;
        public string Message_Type = string.Empty;
        public string Message_Function = string.Empty;
        public string Message_ID = string.Empty;
        public string Batch_Barcode = string.Empty;

        /// <summary>
        /// Response always starts non-null, so callers can read Response.Status even when the reply
        /// had no Response element.
        /// </summary>
        public GarteBexResponse()
        {
            this.Response = new ResponseData();    
        }
    }

    /// <summary>
    /// Body of a reply. Field names match element names, except that PatientName and PatientAddress
    /// read Patient_Name and Patient_Address.
    /// </summary>
    public class ResponseData
    {
        [System.Xml.Serialization.XmlElement(ElementName = "Patient_Name", Type = typeof(Patient_Name), IsNullable = false)]
        public Patient_Name PatientName = null;
        [System.Xml.Serialization.XmlElement(ElementName = "Patient_Address", Type = typeof(Patient_Address), IsNullable = false)]
        public Patient_Address PatientAddress = null;
        
        public string ResponseToMsgID = string.Empty;
        public string Status = string.Empty;
        public string Batch_Location = string.Empty;
        public string Patient_Email = string.Empty;
        public string Acquisition_Cost = string.Empty;
        public string ControlledSubstance = string.Empty;
        public string Refrigerated = string.Empty;
        public string Expedited = string.Empty;

        /// <summary>
        /// The name and address parts start filled, so GetShipmentData can join and split their
        /// strings without null checks when those elements are absent.
        /// </summary>
        public ResponseData()
        {
            this.PatientName = new Patient_Name();
            this.PatientAddress = new Patient_Address();    
        }
    }
    /// <summary>
    /// Every part starts empty, so a missing element yields an empty string rather than null.
    /// </summary>
    public class Patient_Name
    {
        public string Last = string.Empty;
        public string First = string.Empty;
        public string Middle = string.Empty;
    }

    /// <summary>
    /// Every part starts empty; Street may hold several address lines separated by semicolons,
    /// which GetShipmentData splits.
    /// </summary>
    public class Patient_Address
    {
        public string Street = string.Empty;
        public string City = string.Empty;
        public string State = string.Empty;
        public string Zip = string.Empty;
    }
}
