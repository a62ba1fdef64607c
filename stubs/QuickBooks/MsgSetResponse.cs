// Stand-in for QuickBooks Desktop (the host program), as the plug-in reaches it through QBFC13:
// the responses QBSessionManager.DoRequests hands back, with the records read from the company
// file (each a copy taken when the request was answered).
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace QBFC13Lib
{
    internal class MsgSetResponse : IMsgSetResponse
    {
        internal MsgSetResponse(IEnumerable<IResponse> responses) { ResponseList = new ResponseList(responses); }

        public IResponseList ResponseList { get; }
    }

    internal class Response : IResponse
    {
        private Response(int statusCode, string statusSeverity, string statusMessage, IQBBase detail)
        {
            StatusCode = statusCode;
            StatusSeverity = statusSeverity;
            StatusMessage = statusMessage;
            Detail = detail;
        }

        internal static Response Ok(IQBBase detail) { return new Response(0, "Info", "Status OK", detail); }

        // A query whose filter matches no record.
        internal static Response NotFound(string element, BSTRList values)
        {
            // Code 500 and severity Warn match what QuickBooks gives for a query that matches
            // nothing, but this message text is the stub's own, not the wording QuickBooks uses.
            return new Response(500, "Warn", "No " + element + " in the company file matches \"" + string.Join("\", \"", values.Items) + "\".", null);
        }

        internal static Response Error(int statusCode, string statusMessage) { return new Response(statusCode, "Error", statusMessage, null); }

        public int StatusCode { get; }
        public string StatusSeverity { get; }
        public string StatusMessage { get; }
        public IQBBase Detail { get; }
    }

    internal class RetList<T>
    {
        internal readonly List<T> Items;

        internal RetList(IEnumerable<T> items) { Items = new List<T>(items); }

        public T GetAt(int index) { return Items[index]; }
        public int Count { get { return Items.Count; } }
    }

    internal class ResponseList : RetList<IResponse>, IResponseList
    {
        internal ResponseList(IEnumerable<IResponse> responses) : base(responses) { }
    }

    internal class BSTRList : RetList<string>, IBSTRList
    {
        internal BSTRList() : base(new string[0]) { }
        internal BSTRList(IEnumerable<string> items) : base(items) { }

        public void Add(string val) { Items.Add(val); }
        internal bool Contains(string val) { return Items.Contains(val); }
    }

    /// <summary>
    /// Only the supported qbXML versions are filled in; the real QBFC host record also gives the
    /// product name and version numbers.
    /// </summary>
    internal class HostRet : IHostRet
    {
        internal HostRet(IEnumerable<string> versions) { SupportedQBXMLVersionList = new BSTRList(versions); }

        public IBSTRList SupportedQBXMLVersionList { get; }
    }

    internal class CustomerRet : ICustomerRet
    {
        /// <summary>
        /// Only Email is read; the real QBFC customer record has many more fields, such as name and
        /// list ID.
        /// </summary>
        internal CustomerRet(XElement e) { Email = QBValue.From<QBStringType>(e, "Email"); }

        public IQBStringType Email { get; }
    }

    internal class CustomerRetList : RetList<ICustomerRet>, ICustomerRetList
    {
        internal CustomerRetList(IEnumerable<ICustomerRet> rets) : base(rets) { }
    }

    internal class QBBaseRef : IQBBaseRef
    {
        internal static QBBaseRef From(XElement parent, string name)
        {
            XElement e = parent.Element(name);
            return e == null ? null : new QBBaseRef { ListID = QBValue.From<QBIDType>(e, "ListID") };
        }

        public IQBIDType ListID { get; private set; }
    }

    /// <summary>
    /// Addr5 and Note, which the real QBFC address has, are not read here.
    /// </summary>
    internal class Address : IAddress
    {
        internal static Address From(XElement parent, string name)
        {
            XElement e = parent.Element(name);
            return e == null ? null : new Address(e);
        }

        private Address(XElement e)
        {
            Addr1 = QBValue.From<QBStringType>(e, "Addr1");
            Addr2 = QBValue.From<QBStringType>(e, "Addr2");
            Addr3 = QBValue.From<QBStringType>(e, "Addr3");
            Addr4 = QBValue.From<QBStringType>(e, "Addr4");
            City = QBValue.From<QBStringType>(e, "City");
            State = QBValue.From<QBStringType>(e, "State");
            PostalCode = QBValue.From<QBStringType>(e, "PostalCode");
            Country = QBValue.From<QBStringType>(e, "Country");
        }

        public IQBStringType Addr1 { get; }
        public IQBStringType Addr2 { get; }
        public IQBStringType Addr3 { get; }
        public IQBStringType Addr4 { get; }
        public IQBStringType City { get; }
        public IQBStringType State { get; }
        public IQBStringType PostalCode { get; }
        public IQBStringType Country { get; }
    }

    /// <summary>
    /// A transaction record. Its lines are there only when the query asked for them and the
    /// record has any, otherwise the line list is null.
    /// </summary>
    internal class TxnRet : IQBBase
    {
        /// <summary>
        /// Only these five fields are read; a real QBFC transaction record also has dates, amounts
        /// and many more.
        /// </summary>
        protected TxnRet(XElement e)
        {
            TxnID = QBValue.From<QBIDType>(e, "TxnID");
            EditSequence = QBValue.From<QBStringType>(e, "EditSequence");
            CustomerRef = QBBaseRef.From(e, "CustomerRef");
            BillAddress = Address.From(e, "BillAddress");
            ShipAddress = Address.From(e, "ShipAddress");
        }

        public IQBIDType TxnID { get; }
        public IQBStringType EditSequence { get; }
        public IQBBaseRef CustomerRef { get; }
        public IAddress BillAddress { get; }
        public IAddress ShipAddress { get; }

        protected static List<XElement> Lines(XElement e, string lineElement, bool includeLines)
        {
            List<XElement> lines = e.Elements(lineElement).ToList();
            return includeLines && lines.Count > 0 ? lines : null;
        }
    }

    internal class LineRet
    {
        /// <summary>
        /// Only the line ID is read; real QBFC line records also give item, quantity, rate and
        /// amount.
        /// </summary>
        protected LineRet(XElement e) { TxnLineID = QBValue.From<QBIDType>(e, "TxnLineID"); }

        public IQBIDType TxnLineID { get; }
    }

    internal class InvoiceRet : TxnRet, IInvoiceRet
    {
        internal InvoiceRet(XElement e, bool includeLines) : base(e)
        {
            List<XElement> lines = Lines(e, "InvoiceLineRet", includeLines);
            if (lines != null)
            {
                ORInvoiceLineRetList = new InvoiceLineRetList(lines.Select(l => (IORInvoiceLineRet)new InvoiceLineRet(l)));
            }
        }

        public IORInvoiceLineRetList ORInvoiceLineRetList { get; }
    }

    internal class InvoiceRetList : RetList<IInvoiceRet>, IInvoiceRetList
    {
        internal InvoiceRetList(IEnumerable<TxnRet> rets) : base(rets.Cast<IInvoiceRet>()) { }
    }

    internal class InvoiceLineRet : LineRet, IORInvoiceLineRet, IInvoiceLineRet
    {
        internal InvoiceLineRet(XElement e) : base(e) { }
        IInvoiceLineRet IORInvoiceLineRet.InvoiceLineRet { get { return this; } }
    }

    internal class InvoiceLineRetList : RetList<IORInvoiceLineRet>, IORInvoiceLineRetList
    {
        internal InvoiceLineRetList(IEnumerable<IORInvoiceLineRet> lines) : base(lines) { }
    }

    internal class SalesReceiptRet : TxnRet, ISalesReceiptRet
    {
        internal SalesReceiptRet(XElement e, bool includeLines) : base(e)
        {
            List<XElement> lines = Lines(e, "SalesReceiptLineRet", includeLines);
            if (lines != null)
            {
                ORSalesReceiptLineRetList = new SalesReceiptLineRetList(lines.Select(l => (IORSalesReceiptLineRet)new SalesReceiptLineRet(l)));
            }
        }

        public IORSalesReceiptLineRetList ORSalesReceiptLineRetList { get; }
    }

    internal class SalesReceiptRetList : RetList<ISalesReceiptRet>, ISalesReceiptRetList
    {
        internal SalesReceiptRetList(IEnumerable<TxnRet> rets) : base(rets.Cast<ISalesReceiptRet>()) { }
    }

    internal class SalesReceiptLineRet : LineRet, IORSalesReceiptLineRet, ISalesReceiptLineRet
    {
        internal SalesReceiptLineRet(XElement e) : base(e) { }
        ISalesReceiptLineRet IORSalesReceiptLineRet.SalesReceiptLineRet { get { return this; } }
    }

    internal class SalesReceiptLineRetList : RetList<IORSalesReceiptLineRet>, IORSalesReceiptLineRetList
    {
        internal SalesReceiptLineRetList(IEnumerable<IORSalesReceiptLineRet> lines) : base(lines) { }
    }

    internal class SalesOrderRet : TxnRet, ISalesOrderRet
    {
        internal SalesOrderRet(XElement e, bool includeLines) : base(e)
        {
            List<XElement> lines = Lines(e, "SalesOrderLineRet", includeLines);
            if (lines != null)
            {
                ORSalesOrderLineRetList = new SalesOrderLineRetList(lines.Select(l => (IORSalesOrderLineRet)new SalesOrderLineRet(l)));
            }
        }

        public IORSalesOrderLineRetList ORSalesOrderLineRetList { get; }
    }

    internal class SalesOrderRetList : RetList<ISalesOrderRet>, ISalesOrderRetList
    {
        internal SalesOrderRetList(IEnumerable<TxnRet> rets) : base(rets.Cast<ISalesOrderRet>()) { }
    }

    internal class SalesOrderLineRet : LineRet, IORSalesOrderLineRet, ISalesOrderLineRet
    {
        internal SalesOrderLineRet(XElement e) : base(e) { }
        ISalesOrderLineRet IORSalesOrderLineRet.SalesOrderLineRet { get { return this; } }
    }

    internal class SalesOrderLineRetList : RetList<IORSalesOrderLineRet>, IORSalesOrderLineRetList
    {
        internal SalesOrderLineRetList(IEnumerable<IORSalesOrderLineRet> lines) : base(lines) { }
    }
}
