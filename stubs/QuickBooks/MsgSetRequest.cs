// Stand-in for QuickBooks Desktop (the host program), as the plug-in reaches it through QBFC13:
// the message set and the requests the plug-in appends to it and fills in, which
// QBSessionManager.DoRequests answers.
using System.Collections.Generic;
using System.Xml.Linq;

namespace QBFC13Lib
{
    internal class MsgSetRequest : IMsgSetRequest
    {
        internal readonly List<IQBBase> Requests = new List<IQBBase>();

        public IAttributesRqSet Attributes { get; } = new AttributesRqSet();

        public void ClearRequests()
        {
            Requests.Clear();
        }

        private T Append<T>(T rq) where T : IQBBase
        {
            Requests.Add(rq);
            return rq;
        }

        public ISalesReceiptQuery AppendSalesReceiptQueryRq() { return Append(new SalesReceiptQuery()); }
        public ISalesOrderMod AppendSalesOrderModRq() { return Append(new SalesOrderMod()); }
        public IInvoiceMod AppendInvoiceModRq() { return Append(new InvoiceMod()); }
        public ISalesOrderQuery AppendSalesOrderQueryRq() { return Append(new SalesOrderQuery()); }
        public IInvoiceQuery AppendInvoiceQueryRq() { return Append(new InvoiceQuery()); }
        public ISalesReceiptMod AppendSalesReceiptModRq() { return Append(new SalesReceiptMod()); }
        public ICustomerQuery AppendCustomerQueryRq() { return Append(new CustomerQuery()); }
        public IHostQuery AppendHostQueryRq() { return Append(new HostQuery()); }
    }

    internal class AttributesRqSet : IAttributesRqSet
    {
        public ENRqOnError OnError { get; set; }
    }

    internal class QBValue
    {
        internal string Value;

        public void SetValue(string val) { Value = val; }
        public string GetValue() { return Value; }

        // A field of a record read from the company file: null where the record has no such element.
        internal static T From<T>(XElement parent, string name) where T : QBValue, new()
        {
            XElement e = parent.Element(name);
            return e == null ? null : new T { Value = e.Value };
        }
    }

    internal class QBStringType : QBValue, IQBStringType { }
    internal class QBIDType : QBValue, IQBIDType { }

    /// <summary>
    /// This stub's boolean field can only be set; the QBFC13 boolean type can also read its value
    /// back with GetValue.
    /// </summary>
    internal class QBBoolType : IQBBoolType
    {
        internal bool Value;

        public void SetValue(bool val) { Value = val; }
    }

    /// <summary>
    /// One kind of transaction in the company file: its record and line element names, and how
    /// its records are handed back.
    /// </summary>
    internal class TxnKind
    {
        internal static readonly TxnKind Invoice = new TxnKind("InvoiceRet", "InvoiceLineRet",
            (e, lines) => new InvoiceRet(e, lines), rets => new InvoiceRetList(rets));
        internal static readonly TxnKind SalesReceipt = new TxnKind("SalesReceiptRet", "SalesReceiptLineRet",
            (e, lines) => new SalesReceiptRet(e, lines), rets => new SalesReceiptRetList(rets));
        internal static readonly TxnKind SalesOrder = new TxnKind("SalesOrderRet", "SalesOrderLineRet",
            (e, lines) => new SalesOrderRet(e, lines), rets => new SalesOrderRetList(rets));

        internal readonly string Element;
        internal readonly string LineElement;
        private readonly System.Func<XElement, bool, TxnRet> makeRet;
        private readonly System.Func<IEnumerable<TxnRet>, IQBBase> makeRetList;

        private TxnKind(string element, string lineElement, System.Func<XElement, bool, TxnRet> makeRet, System.Func<IEnumerable<TxnRet>, IQBBase> makeRetList)
        {
            Element = element;
            LineElement = lineElement;
            this.makeRet = makeRet;
            this.makeRetList = makeRetList;
        }

        internal IQBBase MakeRet(XElement txn)
        {
            return makeRet(txn, true);
        }

        internal IQBBase MakeRetList(IEnumerable<XElement> txns, bool includeLines)
        {
            List<TxnRet> rets = new List<TxnRet>();
            foreach (XElement txn in txns)
            {
                rets.Add(makeRet(txn, includeLines));
            }
            return makeRetList(rets);
        }
    }

    // The reference-number filter of a transaction query (one branch of its OR filter).
    internal class RefNumberFilter : IORInvoiceQuery, IORTxnQuery, IORTxnNoAccountQuery
    {
        internal readonly BSTRList RefNumbers = new BSTRList();

        public IBSTRList RefNumberList { get { return RefNumbers; } }
    }

    internal class TxnQuery : IQBBase
    {
        internal readonly TxnKind Kind;
        internal readonly RefNumberFilter Filter = new RefNumberFilter();
        internal readonly QBBoolType IncludeLines = new QBBoolType();

        protected TxnQuery(TxnKind kind) { Kind = kind; }

        internal BSTRList RefNumbers { get { return Filter.RefNumbers; } }
        public IQBBoolType IncludeLineItems { get { return IncludeLines; } }
    }

    internal class InvoiceQuery : TxnQuery, IInvoiceQuery
    {
        internal InvoiceQuery() : base(TxnKind.Invoice) { }
        public IORInvoiceQuery ORInvoiceQuery { get { return Filter; } }
    }

    internal class SalesReceiptQuery : TxnQuery, ISalesReceiptQuery
    {
        internal SalesReceiptQuery() : base(TxnKind.SalesReceipt) { }
        public IORTxnQuery ORTxnQuery { get { return Filter; } }
    }

    internal class SalesOrderQuery : TxnQuery, ISalesOrderQuery
    {
        internal SalesOrderQuery() : base(TxnKind.SalesOrder) { }
        public IORTxnNoAccountQuery ORTxnNoAccountQuery { get { return Filter; } }
    }

    internal class CustomerQuery : ICustomerQuery, IORCustomerListQuery
    {
        internal readonly BSTRList ListIDs = new BSTRList();

        public IORCustomerListQuery ORCustomerListQuery { get { return this; } }
        public IBSTRList ListIDList { get { return ListIDs; } }
    }

    internal class HostQuery : IHostQuery { }

    /// <summary>
    /// A transaction modify request; it is also its own line list, whose Append adds a line.
    /// </summary>
    internal class TxnMod : IQBBase
    {
        internal readonly TxnKind Kind;
        internal readonly List<LineMod> Lines = new List<LineMod>();

        protected TxnMod(TxnKind kind) { Kind = kind; }

        public IQBIDType TxnID { get; } = new QBIDType();
        public IQBStringType EditSequence { get; } = new QBStringType();

        protected T Add<T>(T line) where T : LineMod
        {
            Lines.Add(line);
            return line;
        }
    }

    internal class LineMod
    {
        public IQBIDType TxnLineID { get; } = new QBIDType();
        public IQBStringType Desc { get; } = new QBStringType();
    }

    internal class InvoiceMod : TxnMod, IInvoiceMod, IORInvoiceLineModList
    {
        internal InvoiceMod() : base(TxnKind.Invoice) { }
        public IORInvoiceLineModList ORInvoiceLineModList { get { return this; } }
        public IORInvoiceLineMod Append() { return Add(new InvoiceLineMod()); }
    }

    internal class InvoiceLineMod : LineMod, IORInvoiceLineMod, IInvoiceLineMod
    {
        IInvoiceLineMod IORInvoiceLineMod.InvoiceLineMod { get { return this; } }
    }

    internal class SalesReceiptMod : TxnMod, ISalesReceiptMod, IORSalesReceiptLineModList
    {
        internal SalesReceiptMod() : base(TxnKind.SalesReceipt) { }
        public IORSalesReceiptLineModList ORSalesReceiptLineModList { get { return this; } }
        public IORSalesReceiptLineMod Append() { return Add(new SalesReceiptLineMod()); }
    }

    internal class SalesReceiptLineMod : LineMod, IORSalesReceiptLineMod, ISalesReceiptLineMod
    {
        ISalesReceiptLineMod IORSalesReceiptLineMod.SalesReceiptLineMod { get { return this; } }
    }

    internal class SalesOrderMod : TxnMod, ISalesOrderMod, IORSalesOrderLineModList
    {
        internal SalesOrderMod() : base(TxnKind.SalesOrder) { }
        public IORSalesOrderLineModList ORSalesOrderLineModList { get { return this; } }
        public IORSalesOrderLineMod Append() { return Add(new SalesOrderLineMod()); }
    }

    internal class SalesOrderLineMod : LineMod, IORSalesOrderLineMod, ISalesOrderLineMod
    {
        ISalesOrderLineMod IORSalesOrderLineMod.SalesOrderLineMod { get { return this; } }
    }
}
