using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Calls the USPS Web Tools API and reads its XML answer into an object.
    /// </summary>
    public static class GXGXmlHelper
    {
        /// <summary>
        /// Posts methodAndArgs ("API=name&amp;XML=&lt;request/&gt;", the XML not yet encoded) to
        /// url as a form and reads the answer into an object of the same type as response. An
        /// &lt;Error&gt; answer is thrown as an exception carrying its Description.
        /// </summary>
        public static object GetObjectFromWebService(string url, string methodAndArgs, object response)
        {
            if (response == null) throw new ArgumentNullException("response");

            string body = methodAndArgs ?? string.Empty;
            int xmlStart = body.IndexOf("XML=", StringComparison.Ordinal);
            if (xmlStart >= 0)
            {
                xmlStart += "XML=".Length;
                body = body.Substring(0, xmlStart) + Uri.EscapeDataString(body.Substring(xmlStart));
            }
            byte[] bytes = Encoding.UTF8.GetBytes(body);

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = bytes.Length;
            request.Timeout = 30000;
            if (Form1.ActiveProfile != null && Form1.ActiveProfile.HttpProxy.Length > 0)
            {
                // The profile's proxy, as the program's other web requests use it.
                WebProxy proxy = new WebProxy();
                proxy.Address = new Uri(Form1.ActiveProfile.HttpProxy + ":" + Form1.ActiveProfile.HttpProxyPort);
                proxy.Credentials = new NetworkCredential(Form1.ActiveProfile.HttpProxyUser, Form1.ActiveProfile.HttpProxyPassword);
                request.Proxy = proxy;
            }
            using (Stream requestStream = request.GetRequestStream())
            {
                requestStream.Write(bytes, 0, bytes.Length);
            }

            string answer;
            using (WebResponse webResponse = request.GetResponse())
            using (StreamReader reader = new StreamReader(webResponse.GetResponseStream()))
            {
                answer = reader.ReadToEnd();
            }

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(answer);
            if (doc.DocumentElement != null && doc.DocumentElement.Name == "Error")
            {
                XmlNode description = doc.DocumentElement["Description"];
                throw new Exception(description != null ? description.InnerText.Trim() : answer);
            }
            return XmlHelper.GetObjectFromXml(doc.OuterXml, response.GetType());
        }
    }
}
