namespace QBFC13Lib
{
	// The rest of the QBFC13 types the plug-in uses, with the members it calls, as plain interfaces
	// (no [ComImport]); the interfaces in QBFC13.cs derive from IQBBase and IBasicPropertyType here.

	public interface IQBBase
	{
	}

	public interface IBasicPropertyType
	{
	}

	public enum ENOpenMode
	{
		omDontCare
	}

	public enum ENRqOnError
	{
		roeStop
	}

	public interface IAttributesRqSet
	{
		/// <summary>
		/// What happens after a request in the set fails: roeStop leaves the later requests undone.
		/// </summary>
		ENRqOnError OnError
		{
			set;
		}
	}

	public interface IBSTRList
	{
		void Add(string val);

		string GetAt(int index);

		int Count
		{
			get;
		}
	}

	public interface IAddress : IQBBase
	{
		IQBStringType Addr1
		{
			get;
		}

		IQBStringType Addr2
		{
			get;
		}

		IQBStringType Addr3
		{
			get;
		}

		IQBStringType Addr4
		{
			get;
		}

		IQBStringType City
		{
			get;
		}

		IQBStringType State
		{
			get;
		}

		IQBStringType PostalCode
		{
			get;
		}

		IQBStringType Country
		{
			get;
		}
	}

	public interface IInvoiceQuery : IQBBase
	{
		/// <summary>
		/// Only one branch of this OR filter may be set; use RefNumberList to search by invoice
		/// number.
		/// </summary>
		IORInvoiceQuery ORInvoiceQuery
		{
			get;
		}

		/// <summary>
		/// Set to true, or ORInvoiceLineRetList comes back absent.
		/// </summary>
		IQBBoolType IncludeLineItems
		{
			get;
		}
	}

	public interface IInvoiceRetList : IQBBase
	{
		IInvoiceRet GetAt(int index);

		int Count
		{
			get;
		}
	}

	public interface IInvoiceRet : IQBBase
	{
		IQBIDType TxnID
		{
			get;
		}

		/// <summary>
		/// Pass this into IInvoiceMod.EditSequence together with TxnID.
		/// </summary>
		IQBStringType EditSequence
		{
			get;
		}

		IQBBaseRef CustomerRef
		{
			get;
		}

		IAddress BillAddress
		{
			get;
		}

		IAddress ShipAddress
		{
			get;
		}

		IORInvoiceLineRetList ORInvoiceLineRetList
		{
			get;
		}
	}

	public interface IInvoiceLineRet : IQBBase
	{
		IQBIDType TxnLineID
		{
			get;
		}
	}

	public interface IInvoiceMod : IQBBase
	{
		IQBIDType TxnID
		{
			get;
		}

		IQBStringType EditSequence
		{
			get;
		}

		/// <summary>
		/// Once any line is appended here, existing lines left out of the list are removed from the
		/// invoice.
		/// </summary>
		IORInvoiceLineModList ORInvoiceLineModList
		{
			get;
		}
	}

	public interface IInvoiceLineMod : IQBBase
	{
		/// <summary>
		/// An existing line's TxnLineID keeps that line; "-1" adds a new one.
		/// </summary>
		IQBIDType TxnLineID
		{
			get;
		}

		IQBStringType Desc
		{
			get;
		}
	}

	public interface ICustomerQuery : IQBBase
	{
		IORCustomerListQuery ORCustomerListQuery
		{
			get;
		}
	}

	public interface ICustomerRetList : IQBBase
	{
		ICustomerRet GetAt(int index);

		int Count
		{
			get;
		}
	}

	public interface ICustomerRet : IQBBase
	{
		IQBStringType Email
		{
			get;
		}
	}

	public interface ISalesReceiptRet : IQBBase
	{
		IQBIDType TxnID
		{
			get;
		}

		IQBStringType EditSequence
		{
			get;
		}

		IQBBaseRef CustomerRef
		{
			get;
		}

		IAddress BillAddress
		{
			get;
		}

		IAddress ShipAddress
		{
			get;
		}

		IORSalesReceiptLineRetList ORSalesReceiptLineRetList
		{
			get;
		}
	}

	public interface IHostQuery : IQBBase
	{
	}

	public interface IHostRet : IQBBase
	{
		/// <summary>
		/// The qbXML versions the running QuickBooks accepts, as strings such as "13.0".
		/// </summary>
		IBSTRList SupportedQBXMLVersionList
		{
			get;
		}
	}
}
