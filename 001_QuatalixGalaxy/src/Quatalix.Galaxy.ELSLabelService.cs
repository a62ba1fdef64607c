/*
 * Defines XML-serializable request and response shapes for status, scan form and refund calls,
 * plus helpers that turn objects into XML and back. A request object is serialized with
 * GetXmlFromObject. GetObjectFromWebService fetches a reply from a URL and deserializes it into
 * the runtime type of the object passed in, raising an exception when the reply's root is an Error
 * element. The web call and GetProxy both read the account, version and proxy settings from static
 * members of Form1, so those must be populated before any call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Xml;
using System.Xml.Serialization;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Holds one label result: the image in several encodings, optional customs form images and the
    /// tracking number.
    /// </summary>
    public class ElsLabelData
    {
        public string ImageFormat;
        public string Base64LabelImage;
        public EwsLabelService.ImageSet Label;
        public EwsLabelService.ImageSet CustomsForm;
        public string ZebraStreamText;
        public byte[] ZebraStreamBytes;
        public string TrackingNumber;
    }

    public class ELSServices
    {
        /// <summary>
        /// Serialized with fields as child elements in declaration order; Test starts as "N" while
        /// the credential and ID fields start empty rather than null.
        /// </summary>
        public class StatusRequest
        {
            public string AccountID = string.Empty;
            public string Test = "N";
            public string PassPhrase = string.Empty;
            /// <summary>
            /// The constructor always creates StatusList, so serialization emits the element even
            /// when no piece IDs are added.
            /// </summary>
            [XmlElement(ElementName = "StatusList")]
            public ELSServices.StatusRequestList StatusList;
            public string TransactionID = string.Empty;
            public string ReferenceID = string.Empty;
            public string FullStatus = string.Empty;

            public StatusRequest()
            {
                this.StatusList = new ELSServices.StatusRequestList();
            }
        }

        public class StatusRequestList
        {
            /// <summary>
            /// Because of XmlElement, each ID becomes a repeated &lt;PieceID&gt; sibling directly
            /// under StatusList, with no extra wrapper element.
            /// </summary>
            [XmlElement(ElementName = "PieceID")]
            public List<string> PieceID { get; set; }

            public StatusRequestList()
            {
                PieceID = new List<string>();
            }
        }

        public class StatusResponse
        {
            public string AccountID = string.Empty;
            public string ErrorMsg = string.Empty;
            public string Test = string.Empty;
            public ELSServices.StatusResponseStatusList StatusList;
        }
        public class StatusResponseStatusList
        {
            /// <summary>
            /// Each returned &lt;PieceID&gt; element maps to one item; two replies for the same ID
            /// stay as two separate items.
            /// </summary>
            [XmlElement("PieceID")]
            public List<StatusResponsePieceIdItem> PieceIdStatusItems { get; set; }

            public StatusResponseStatusList()
            {
                PieceIdStatusItems = new List<StatusResponsePieceIdItem>();
            }
        }
        public class StatusResponsePieceIdItem
        {
            /// <summary>
            /// XmlText puts the element's own text into PieceID, while Status and StatusCode come
            /// from child elements of that same &lt;PieceID&gt; element.
            /// </summary>
            [XmlText]
            public string PieceID = string.Empty;
            public string Status = string.Empty;
            public string StatusCode = string.Empty;
        }

        public class SCANRequest
        {
            public string ImageFormat = string.Empty;
            public string AccountID = string.Empty;
            public string PassPhrase = string.Empty;
            [XmlElement(ElementName = "SCANList")]
            public ELSServices.SCANRequestList SCANList;
            public string FromZipCode = string.Empty;
            public string CostCenter = string.Empty;
            /// <summary>
            /// DPI and Test are serialized with these defaults unless the caller overwrites them.
            /// </summary>
            public string DPI = "300";
            public string Test = "N";

            public SCANRequest()
            {
                this.SCANList = new ELSServices.SCANRequestList();
            }
        }
        public class SCANRequestList
        {
            [XmlElement(ElementName = "PieceID")]
            public List<string> PieceID { get; set; }

            public SCANRequestList()
            {
                PieceID = new List<string>();
            }
        }

        public class SCANResponse
        {
            public string AccountID = string.Empty;
            public string ErrorMsg = string.Empty;
            public string Test = string.Empty;
            public string SubmissionID = string.Empty;
            public string ImageFormat = string.Empty;

            /// <summary>
            /// SCANForm is a string, so any image content arrives as text inside the XML.
            /// </summary>
            public string SCANForm = string.Empty;
        }

        public class RefundRequest
        {
            public string AccountID = string.Empty;
            public string PassPhrase = string.Empty;
            /// <summary>
            /// Unlike the status and scan requests, Test starts empty here, so an unset request
            /// serializes &lt;Test /&gt; rather than "N".
            /// </summary>
            public string Test = string.Empty;
            [XmlElement(ElementName = "RefundList")]
            public ELSServices.RefundRequestList RefundList;
            public RefundRequest()
            {
                this.RefundList = new ELSServices.RefundRequestList();
            }
        }
        public class RefundRequestList
        {
            [XmlElement(ElementName = "PieceID")]
            public List<string> PieceID { get; set; }
            /// <summary>
            /// PieceID and PICNumber serialize as two independent runs of repeated elements, so
            /// their items are not paired by position.
            /// </summary>
            [XmlElement(ElementName = "PICNumber")]
            public List<string> PICNumber { get; set; }
            public RefundRequestList()
            {
                PieceID = new List<string>();
                PICNumber = new List<string>();
            }
        }

        public class RefundResponse
        {
            public string AccountID = string.Empty;
            public string ErrorMsg = string.Empty;
            public string FormNumber = string.Empty;
            public string Test = string.Empty;
            public ELSServices.RefundResponseRefundList RefundList;
        }
        public class RefundResponseRefundList
        {
            /// <summary>
            /// The three lists are matched by element name, so one RefundList can hold a mix of
            /// PICNumber, CustomsID and PieceID results.
            /// </summary>
            [XmlElement("PICNumber")]
            public List<RefundResponsePICNumberRefundItem> PICNumberRefundItems { get; set; }
            [XmlElement("CustomsID")]
            public List<RefundResponseCustomsIdRefundItem> CustomsIdRefundItems { get; set; }
            [XmlElement("PieceID")]
            public List<RefundResponsePieceIdRefundItem> PieceIdRefundItems { get; set; }

            public RefundResponseRefundList()
            {
                PICNumberRefundItems = new List<RefundResponsePICNumberRefundItem>();
                CustomsIdRefundItems = new List<RefundResponseCustomsIdRefundItem>();
                PieceIdRefundItems = new List<RefundResponsePieceIdRefundItem>();
            }
        }
        public class RefundResponsePICNumberRefundItem
        {
            [XmlText]
            public string PICNumber = string.Empty;
            public string IsApproved = string.Empty;
            public string ErrorMsg = string.Empty;
        }
        public class RefundResponseCustomsIdRefundItem
        {
            [XmlText]
            public string CustomsID = string.Empty;
            public string IsApproved = string.Empty;
            public string ErrorMsg = string.Empty;
        }
        public class RefundResponsePieceIdRefundItem
        {
            [XmlText]
            public string PieceID = string.Empty;
            public string IsApproved = string.Empty;
            public string ErrorMsg = string.Empty;
        }



        #region Serialization

        /// <summary>
        /// Deserializes into the given type. On failure it throws a plain Exception carrying the
        /// original message and inner exception, so callers lose the specific exception type.
        /// XmlSerializer usually reports bad XML as an InvalidOperationException whose inner
        /// exception names the position.
        /// </summary>
        public static System.Object GetObjectFromXml(string xml, System.Type type)
        {
            System.Object obj;

            StringReader sr = null;
            try
            {
                sr = new StringReader(xml);
                XmlSerializer serializer = _CreateXmlSerializer(type);
                obj = serializer.Deserialize(sr);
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

            return obj;
        }

        /// <summary>
        /// Only the runtime type of obj is used here: it picks the class the reply is read into,
        /// and the method returns a new instance of that class. Example: passing a StatusResponse
        /// returns a StatusResponse filled from the reply.
        /// </summary>
        public static System.Object GetObjectFromWebService(string url, System.Object obj)
        {
            StringReader sr = null;
            XmlSerializer serializer;

            WebRequest objWebRequest = null;
            WebResponse objWebResponse = null;
            Stream objWebStream = null;
            StreamReader objResponseStreamReader = null;

            try
            {
                objWebRequest = WebRequest.Create(url);
                objWebRequest.ContentType = "application/x-www-form-urlencoded";
                // Timeout is in milliseconds, so 60000 allows 60 seconds before GetResponse fails.
                objWebRequest.Timeout = 60000;

                objWebRequest.Headers.Add("Quatalix-Account", Form1.OutboundAccount.AccountNumber);
                objWebRequest.Headers.Add("Quatalix-Client-Software", "QuatalixPro");
                objWebRequest.Headers.Add("Quatalix-Client-Version", Form1.AppVersion.ToString ());
                // A new GUID is sent with each call, so every request carries a distinct log ID.
                objWebRequest.Headers.Add("Quatalix-Client-LogId", Guid.NewGuid().ToString());
                // A proxy is attached only when a proxy host is configured; an empty HttpProxy
                // leaves the default proxy in place.
                if (Form1.ActiveProfile.HttpProxy.Length > 0)
                {
                    objWebRequest.Proxy = GetProxy();
                }

                objWebResponse = objWebRequest.GetResponse();
                objWebStream = objWebResponse.GetResponseStream();
                objResponseStreamReader = new StreamReader(objWebStream);
                string strResponse = objResponseStreamReader.ReadToEnd();

                XmlDocument doc = new XmlDocument();
                // With no resolver, LoadXml does not fetch DTDs or external entities named in the
                // reply.
                doc.XmlResolver = null;
                doc.LoadXml(strResponse);
                // A root named Error means the reply is not the expected type, so its Description
                // text becomes the exception message instead of going through deserialization.
                if (doc.DocumentElement.Name == "Error")
                {
                    throw new Exception(doc.DocumentElement.SelectSingleNode("Description").InnerText);
                }
                // The reply is parsed twice: once as an XmlDocument to check for Error, then again
                // by the serializer from a fresh reader over the same string.
                sr = new StringReader(strResponse);
                Type type = obj.GetType();
                serializer = _CreateXmlSerializer(type);
                obj = serializer.Deserialize(sr);
            }
            catch (WebException w)
            {
                // WebException and every other failure are rethrown as a plain Exception with only
                // the message, so callers cannot tell network errors from parse errors by type.
                throw new Exception(w.Message);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                // Readers are closed before the stream and the response, and each is checked for
                // null, because an early failure leaves the later ones unassigned.
                if (sr != null)
                {
                    sr.Close();
                    sr = null;
                }
                if (objResponseStreamReader != null)
                {
                    objResponseStreamReader.Close();
                    objResponseStreamReader = null;
                }
                if (objWebStream != null)
                {
                    objWebStream.Close();
                    objWebStream = null;
                }
                if (objWebResponse != null)
                {
                    objWebResponse.Close();
                    objWebResponse = null;
                }
            }

            return obj;
        }

        /// <summary>
        /// Produces a compact fragment for sending as a request. Mapping the empty prefix to the
        /// empty namespace stops the serializer from adding xmlns:xsi and xmlns:xsd attributes, and
        /// OmitXmlDeclaration drops the leading &lt;?xml ...?&gt; line. Example: a SCANRequest
        /// becomes &lt;SCANRequest&gt;&lt;ImageFormat /&gt;... with no header.
        /// </summary>
        public static string GetXmlFromObject(object obj)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            StringWriter sw = null;
            string str;
            try
            {
                sw = new StringWriter();
                sw.NewLine = string.Empty;
                XmlSerializer serializer;
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                ns.Add("", "");
                settings.OmitXmlDeclaration = true;

                XmlWriter writer = XmlWriter.Create(sw, settings);
                serializer = _CreateXmlSerializer(obj.GetType());
                serializer.Serialize(writer, obj, ns);
                str = sw.ToString();
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                    sw = null;
                }
            }

            return str;
        }

        /// <summary>
        /// A new serializer is built for each call; for the XmlSerializer(Type) constructor, the
        /// framework reuses the generated serialization code for the same type.
        /// </summary>
        private static XmlSerializer _CreateXmlSerializer(Type type)
        {
            XmlSerializer serilizer = null;

            serilizer = new XmlSerializer(type);
            return serilizer;
        }

#endregion

        #region Http Proxy

        public static System.Net.WebProxy GetProxy()
        {
            Uri prxyURI = new Uri(Form1.ActiveProfile.HttpProxy + ":" + Form1.ActiveProfile.HttpProxyPort);
            WebProxy prxy = new WebProxy();
            prxy.Address = prxyURI;
            prxy.Credentials = new NetworkCredential(Form1.ActiveProfile.HttpProxyUser, Form1.ActiveProfile.HttpProxyPassword);
            return prxy;
        }

        #endregion
    }

}
