// Stand-in for the vendor's web services for this project: a local server that answers the calls
// of the program (001) and its plug-ins (005 ShipTicket, 008 WebStore) on 127.0.0.1 only.
//   mono ServiceStandIn.exe [--port 8085] [--data <folder>]
// SOAP calls (asmx SOAP 1.1, and plain SOAP 1.1/1.2 for the WCF services) are told apart by the
// name of the body's operation element; the plain HTTP calls by their path. Requests are handled
// one at a time.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace ServiceStandIn
{
    /// <summary>A SOAP fault: Code and text, with an optional detail element.</summary>
    public class SoapFault : Exception
    {
        public readonly XElement Detail;
        public readonly string Action;
        public SoapFault(string message, XElement detail = null, string action = null) : base(message) { Detail = detail; Action = action; }
    }

    public class Reply
    {
        public int Status = 200;
        public string Type = "text/xml; charset=utf-8";
        public string Text = "";
        public Dictionary<string, string> Headers = new Dictionary<string, string>();
        public Reply(string text, string type = null, int status = 200) { Text = text; if (type != null) Type = type; Status = status; }
    }

    /// <summary>The operation element of a SOAP request, with its envelope and headers.</summary>
    public class SoapCall
    {
        public XNamespace Env;
        public XElement Header;
        public XElement Op;
        public string Name => Op.Name.LocalName;
        public XNamespace Ns => Op.Name.Namespace;
        /// <summary>The first child of the operation element (the wrapped request object).</summary>
        public XElement Param => Op.Elements().FirstOrDefault();
        public string WsaAction => Header == null ? null : (string)Header.Elements().FirstOrDefault(e => e.Name.LocalName == "Action");
        public string MessageId => Header == null ? null : (string)Header.Elements().FirstOrDefault(e => e.Name.LocalName == "MessageID");
    }

    public static class Program
    {
        static readonly XNamespace Soap11 = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Soap12 = "http://www.w3.org/2003/05/soap-envelope";
        static readonly XNamespace Wsa = "http://www.w3.org/2005/08/addressing";

        public static int Main(string[] args)
        {
            int port = 8085;
            string data = "data";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--data") data = args[i + 1];
                else { Console.Error.WriteLine("usage: ServiceStandIn.exe [--port 8085] [--data <folder>]"); return 2; }
            }
            if (!Directory.Exists(data)) { Console.Error.WriteLine("data folder not found: " + data); return 2; }
            var services = new Services(new Store(Path.GetFullPath(data)));
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("ServiceStandIn listening on http://127.0.0.1:" + port + "/ with data in " + Path.GetFullPath(data));
            while (listener.IsListening)
            {
                HttpListenerContext c = listener.GetContext();
                Reply reply;
                try
                {
                    reply = Handle(services, c.Request);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                    reply = new Reply(ex.Message, "text/plain; charset=utf-8", 500);
                }
                Send(c.Response, reply);
            }
            return 0;
        }

        static void Send(HttpListenerResponse response, Reply reply)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(reply.Text ?? "");
            response.StatusCode = reply.Status;
            response.ContentType = reply.Type;
            foreach (var h in reply.Headers) response.Headers[h.Key] = h.Value;
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        static Reply Handle(Services services, HttpListenerRequest request)
        {
            string body;
            using (var r = new StreamReader(request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
            Console.WriteLine(request.HttpMethod + " " + request.RawUrl.Split('?')[0]);
            string trimmed = body.TrimStart();
            if (trimmed.StartsWith("<") && trimmed.Contains("Envelope"))
                return HandleSoap(services, body);
            return services.Http(request, body);
        }

        static Reply HandleSoap(Services services, string body)
        {
            XDocument doc = XDocument.Parse(body);
            var call = new SoapCall { Env = doc.Root.Name.Namespace, Header = doc.Root.Element(doc.Root.Name.Namespace + "Header") };
            call.Op = doc.Root.Element(call.Env + "Body").Elements().First();
            string type = call.Env == Soap12 ? "application/soap+xml; charset=utf-8" : "text/xml; charset=utf-8";
            try
            {
                XElement result = services.Soap(call);
                return new Reply(Envelope(call, call.WsaAction == null ? null : call.WsaAction + "Response", result), type);
            }
            catch (SoapFault f)
            {
                XElement fault;
                if (call.Env == Soap12)
                    fault = new XElement(Soap12 + "Fault",
                        new XElement(Soap12 + "Code", new XElement(Soap12 + "Value", "s:" + (f.Detail == null ? "Receiver" : "Sender"))),
                        new XElement(Soap12 + "Reason", new XElement(Soap12 + "Text", new XAttribute(XNamespace.Xml + "lang", "en-US"), f.Message)),
                        f.Detail == null ? null : new XElement(Soap12 + "Detail", f.Detail));
                else
                    fault = new XElement(Soap11 + "Fault",
                        new XElement("faultcode", "s:" + (f.Detail == null ? "Server" : "Client")),
                        new XElement("faultstring", f.Message),
                        f.Detail == null ? null : new XElement("detail", f.Detail));
                string action = f.Action ?? "http://www.w3.org/2005/08/addressing/soap/fault";
                return new Reply(Envelope(call, call.WsaAction == null ? null : action, fault), type, 500);
            }
        }

        /// <summary>The reply envelope, in the request's SOAP version, with WS-Addressing headers when the request had them.</summary>
        static string Envelope(SoapCall call, string replyAction, XElement body)
        {
            var env = new XElement(call.Env + "Envelope", new XAttribute(XNamespace.Xmlns + "s", call.Env.NamespaceName),
                new XAttribute(XNamespace.Xmlns + "xsi", "http://www.w3.org/2001/XMLSchema-instance"),
                new XAttribute(XNamespace.Xmlns + "xsd", "http://www.w3.org/2001/XMLSchema"));
            if (replyAction != null)
                env.Add(new XElement(call.Env + "Header",
                    new XElement(Wsa + "Action", new XAttribute(call.Env + "mustUnderstand", "1"), replyAction),
                    call.MessageId == null ? null : new XElement(Wsa + "RelatesTo", call.MessageId)));
            env.Add(new XElement(call.Env + "Body", body));
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + env.ToString(SaveOptions.DisableFormatting);
        }
    }
}
