// Stand-in GarteBex server: listens on 127.0.0.1 and answers the GarteBex plug-in's (007) XML
// COMMAND messages from the orders in a data file. ADDRESS sends back the order with the given
// Batch_Barcode; POST records the tracking number in that order and saves the file.
//   GarteBexServer.exe --port <port> [--data <orders.xml>]
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml;

namespace GarteBexServer
{
    class Program
    {
        // The order elements a reply carries, in the names the plug-in's ResponseData reads.
        static readonly string[] ResponseFields = { "Batch_Location", "Patient_Name", "Patient_Address", "Patient_Email",
            "Acquisition_Cost", "ControlledSubstance", "Refrigerated", "Expedited" };

        static int Main(string[] args)
        {
            int port = 0;
            string dataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "orders.xml");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port")
                    port = int.Parse(args[i + 1]);
                else if (args[i] == "--data")
                    dataFile = Path.GetFullPath(args[i + 1]);
            }
            if (port <= 0)
            {
                Console.Error.WriteLine("usage: GarteBexServer.exe --port <port> [--data <orders.xml>]");
                return 1;
            }

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("GarteBex stand-in server on 127.0.0.1:{0}, orders in {1}", port, dataFile);

            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    try
                    {
                        Serve(client.GetStream(), dataFile);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("error: " + ex.Message);
                    }
                }
            }
        }

        static void Serve(NetworkStream stream, string dataFile)
        {
            // The plug-in sends one <XML> element and a newline, then waits for a reply ending in
            // </XML>, all as ASCII. The newline is read too: closing with unread bytes would reset
            // the connection and could drop the reply before the plug-in has read it.
            StringBuilder sb = new StringBuilder();
            byte[] buffer = new byte[2048];
            while (!RequestComplete(sb.ToString()))
            {
                int n = stream.Read(buffer, 0, buffer.Length);
                if (n <= 0)
                    break;
                sb.Append(Encoding.ASCII.GetString(buffer, 0, n));
            }

            XmlDocument request = new XmlDocument();
            request.LoadXml(sb.ToString());
            string function = Text(request.DocumentElement, "Message_Function");
            string barcode = Text(request.DocumentElement, "Batch_Barcode");

            XmlDocument orders = new XmlDocument();
            orders.PreserveWhitespace = true;
            orders.Load(dataFile);
            XmlElement order = null;
            foreach (XmlElement candidate in orders.DocumentElement.SelectNodes("Order"))
            {
                if (Text(candidate, "Batch_Barcode") == barcode)
                {
                    order = candidate;
                    break;
                }
            }

            string status;
            if (Text(request.DocumentElement, "Message_Type") != "COMMAND")
                status = "ERROR: unknown Message_Type " + Text(request.DocumentElement, "Message_Type");
            else if (function != "ADDRESS" && function != "POST")
                status = "ERROR: unknown Message_Function " + function;
            else if (order == null)
                status = "ERROR: Batch_Barcode " + barcode + " not found";
            else
                status = "SUCCESS";

            if (status == "SUCCESS" && function == "POST")
            {
                XmlElement tracking = order["Tracking_Number"];
                if (tracking == null)
                    tracking = (XmlElement)order.AppendChild(orders.CreateElement("Tracking_Number"));
                tracking.InnerText = Text(request.DocumentElement, "Tracking_Number");
                XmlWriterSettings fileSettings = new XmlWriterSettings();
                fileSettings.OmitXmlDeclaration = true;
                fileSettings.Encoding = new UTF8Encoding(false);
                using (XmlWriter writer = XmlWriter.Create(dataFile, fileSettings))
                    orders.Save(writer);
            }

            StringBuilder reply = new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            using (XmlWriter w = XmlWriter.Create(reply, settings))
            {
                w.WriteStartElement("XML");
                w.WriteStartElement("Response");
                w.WriteElementString("ResponseToMsgID", Text(request.DocumentElement, "Message_ID"));
                w.WriteElementString("Status", status);
                if (status == "SUCCESS" && function == "ADDRESS")
                {
                    foreach (string name in ResponseFields)
                    {
                        if (order[name] != null)
                            order[name].WriteTo(w);
                    }
                }
                w.WriteEndElement();
                w.WriteElementString("Message_Time", DateTime.Now.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss\\Z"));
                w.WriteElementString("Message_Type", "RESPONSE");
                w.WriteElementString("Message_Function", function);
                w.WriteElementString("Message_ID", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss:ff"));
                w.WriteElementString("Batch_Barcode", barcode);
                w.WriteEndElement();
            }

            byte[] data = Encoding.ASCII.GetBytes(reply.ToString());
            stream.Write(data, 0, data.Length);
            Console.WriteLine("{0} {1}: {2}", function, barcode, status);
        }

        static bool RequestComplete(string text)
        {
            int end = text.IndexOf("</XML>", StringComparison.Ordinal);
            return end >= 0 && text.IndexOf('\n', end) >= 0;
        }

        static string Text(XmlElement parent, string name)
        {
            XmlElement e = parent[name];
            return e == null ? string.Empty : e.InnerText;
        }
    }
}
