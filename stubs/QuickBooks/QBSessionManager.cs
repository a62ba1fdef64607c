// Stand-in for QuickBooks Desktop (the host program), as the plug-in reaches it through QBFC13's
// QBSessionManager: it answers the plug-in's message sets from a local company file (XML, see
// company.xml beside this file). It implements the plug-in's own QBFC13Lib interfaces, so it is
// compiled into QuickBooksPlugin.dll, as an embedded interop assembly would be.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace QBFC13Lib
{
    /// <summary>
    /// A session runs OpenConnection, BeginSession, DoRequests, EndSession and CloseConnection in
    /// that order; this stub enforces only that OpenConnection comes before BeginSession and
    /// BeginSession before DoRequests.
    /// </summary>
    public class QBSessionManager
    {
        /// <summary>
        /// The company file "open in QuickBooks": used when BeginSession is given no file name.
        /// </summary>
        public const string CompanyFileVariable = "QUICKBOOKS_COMPANY_FILE";

        // The stand-in reads every request the same way, whatever version the set was made for.
        private static readonly string[] SupportedQBXMLVersions = { "1.0", "1.1", "2.0", "3.0", "4.0", "5.0", "6.0", "7.0", "8.0", "9.0", "10.0", "11.0", "12.0", "13.0" };

        private bool connected;
        private string companyFile;
        private XDocument company;

        /// <summary>
        /// The application ID and name are ignored and the call always succeeds, unlike QuickBooks,
        /// which fails when it cannot connect.
        /// </summary>
        public void OpenConnection(string appID, string appName)
        {
            connected = true;
        }

        public void BeginSession(string qbFile, ENOpenMode openMode)
        {
            if (!connected)
            {
                throw new COMException("OpenConnection must be called before BeginSession.");
            }
            string path = string.IsNullOrEmpty(qbFile) ? Environment.GetEnvironmentVariable(CompanyFileVariable) : qbFile;
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                throw new COMException("Could not start QuickBooks. No company file at \"" + path + "\" (name one to BeginSession or in " + CompanyFileVariable + ").");
            }
            companyFile = Path.GetFullPath(path);
            company = XDocument.Load(companyFile);
        }

        public string GetCurrentCompanyFileName()
        {
            return companyFile;
        }

        /// <summary>
        /// The country and qbXML version are ignored here, unlike QBFC, which builds the request
        /// for that country edition and version.
        /// </summary>
        public IMsgSetRequest CreateMsgSetRequest(string country, short majorVersion, short minorVersion)
        {
            return new MsgSetRequest();
        }

        /// <summary>
        /// Answers the requests in order; an error stops the rest (roeStop). Modifications are
        /// written back to the company file.
        /// </summary>
        public IMsgSetResponse DoRequests(IMsgSetRequest request)
        {
            if (company == null)
            {
                throw new COMException("BeginSession must be called before DoRequests.");
            }
            List<IResponse> responses = new List<IResponse>();
            bool changed = false;
            foreach (IQBBase rq in ((MsgSetRequest)request).Requests)
            {
                Response response = Do(rq, ref changed);
                responses.Add(response);
                // Here the rest of the set always stops after the first error, whatever OnError
                // says; QBFC also offers continuing or rolling back.
                if (response.StatusSeverity == "Error")
                {
                    break;
                }
            }
            if (changed)
            {
                company.Save(companyFile);
            }
            return new MsgSetResponse(responses);
        }

        public void EndSession()
        {
            company = null;
        }

        public void CloseConnection()
        {
            connected = false;
        }

        private Response Do(IQBBase rq, ref bool changed)
        {
            switch (rq)
            {
                case HostQuery _:
                    return Response.Ok(new HostRet(SupportedQBXMLVersions));
                case CustomerQuery q:
                    List<XElement> customers = Find("CustomerRet", "ListID", q.ListIDs);
                    if (customers.Count == 0)
                    {
                        return Response.NotFound("CustomerRet", q.ListIDs);
                    }
                    return Response.Ok(new CustomerRetList(customers.Select(c => (ICustomerRet)new CustomerRet(c))));
                case TxnQuery q:
                    List<XElement> txns = Find(q.Kind.Element, "RefNumber", q.RefNumbers);
                    if (txns.Count == 0)
                    {
                        return Response.NotFound(q.Kind.Element, q.RefNumbers);
                    }
                    return Response.Ok(q.Kind.MakeRetList(txns, q.IncludeLines.Value));
                case TxnMod m:
                    return Modify(m, ref changed);
            }
            throw new NotSupportedException(rq.GetType().Name);
        }

        private List<XElement> Find(string element, string key, BSTRList values)
        {
            return company.Root.Elements(element).Where(e => values.Count == 0 || values.Contains((string)e.Element(key))).ToList();
        }

        /// <summary>
        /// Once a line is listed, the transaction keeps exactly the listed lines: an existing
        /// TxnLineID keeps that line, "-1" adds a new one; a Desc given replaces the line's.
        /// </summary>
        private Response Modify(TxnMod mod, ref bool changed)
        {
            string txnID = mod.TxnID.GetValue();
            XElement txn = company.Root.Elements(mod.Kind.Element).FirstOrDefault(e => (string)e.Element("TxnID") == txnID);
            if (txn == null)
            {
                return Response.Error(3000, "The given object ID \"" + txnID + "\" in the field \"TxnID\" is invalid.");
            }
            string editSequence = mod.EditSequence.GetValue();
            if ((string)txn.Element("EditSequence") != editSequence)
            {
                return Response.Error(3200, "The provided edit sequence \"" + editSequence + "\" is out-of-date.");
            }
            if (mod.Lines.Count > 0)
            {
                List<XElement> lines = new List<XElement>();
                foreach (LineMod line in mod.Lines)
                {
                    string txnLineID = line.TxnLineID.GetValue();
                    XElement kept;
                    if (txnLineID == "-1")
                    {
                        kept = new XElement(mod.Kind.LineElement, new XElement("TxnLineID", NewID()));
                    }
                    else
                    {
                        kept = txn.Elements(mod.Kind.LineElement).FirstOrDefault(l => (string)l.Element("TxnLineID") == txnLineID);
                        if (kept == null)
                        {
                            return Response.Error(3000, "The given object ID \"" + txnLineID + "\" in the field \"TxnLineID\" is invalid.");
                        }
                        kept = new XElement(kept);
                    }
                    if (line.Desc.GetValue() != null)
                    {
                        kept.SetElementValue("Desc", line.Desc.GetValue());
                    }
                    lines.Add(kept);
                }
                txn.Elements(mod.Kind.LineElement).Remove();
                txn.Add(lines);
            }
            txn.SetElementValue("EditSequence", DateTime.UtcNow.Ticks.ToString());
            changed = true;
            return Response.Ok(mod.Kind.MakeRet(txn));
        }

        private static string NewID()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant() + "-" + DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }
    }
}
