/*
 * Declares COM interfaces from the QBFC13 type library so .NET code can build a batch of requests
 * and read the results. A caller appends query or modify requests to IMsgSetRequest and fills each
 * returned object through typed value wrappers (IQBIDType, IQBStringType, IQBBoolType) by calling
 * SetValue. It then reads IMsgSetResponse.ResponseList, where each IResponse.Detail is an IQBBase
 * to cast to the matching list, such as ISalesOrderRetList. The Ret types expose TxnID,
 * EditSequence and TxnLineID with the same wrapper types the Mod types take, so values read by a
 * query can be set on a modify request. [ComImport], [Guid] and [TypeIdentifier] make each
 * interface type-equivalent, by GUID, to the same-GUID type in any other assembly that embeds
 * these types.
 */
using System;
using System.Runtime.InteropServices;
namespace QBFC13Lib
{
	// 5E7E44AA-5357-49C8-8446-210C88414161
	[ComImport()]
	[Guid("5E7E44AA-5357-49C8-8446-210C88414161")]
	[TypeIdentifier()]
	public interface IMsgSetRequest
	{
		IAttributesRqSet Attributes
		{
			// The DispId is the dispatch ID that IDispatch callers use to reach this member. It
			// must match the type library, or a late-bound call reaches a different member.
			[DispId(1)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(2)]
		void ClearRequests();

		/// <summary>
		/// Each Append method returns the new request as a typed object to fill through its
		/// properties. Its [return: MarshalAs(UnmanagedType.Interface)] hands the COM interface
		/// pointer back wrapped in a runtime callable wrapper.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(28)]
		ISalesReceiptQuery AppendSalesReceiptQueryRq();

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(35)]
		ISalesOrderMod AppendSalesOrderModRq();

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(67)]
		IInvoiceMod AppendInvoiceModRq();

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(74)]
		ISalesOrderQuery AppendSalesOrderQueryRq();

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(87)]
		IInvoiceQuery AppendInvoiceQueryRq();

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(115)]
		ISalesReceiptMod AppendSalesReceiptModRq();

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(127)]
		ICustomerQuery AppendCustomerQueryRq();

		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(216)]
		IHostQuery AppendHostQueryRq();
	}

	// 4F74BE28-06EC-40EB-96CA-2BCE0AB5388D
	[TypeIdentifier]
	[Guid("4F74BE28-06EC-40EB-96CA-2BCE0AB5388D")]
	[ComImport()]
	public interface IMsgSetResponse
	{
		/// <summary>
		/// GetAt on this list yields one IResponse. Its StatusCode, StatusSeverity and
		/// StatusMessage describe the outcome, and Detail carries any returned records.
		/// </summary>
		IResponseList ResponseList
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(2)]
			get;
		}
	}

	// DF330120-953C-4813-BAEC-F65DDBBFEB5B
	[TypeIdentifier()]
	[ComImport()]
	[Guid("DF330120-953C-4813-BAEC-F65DDBBFEB5B")]
	public interface IORCustomerListQuery : IQBBase
	{
		/// <summary>
		/// Each OR interface wraps an either/or choice. This one exposes only the branch that
		/// filters by a list of ListID strings.
		/// </summary>
		IBSTRList ListIDList
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(4)]
			get;
		}
	}

	// DF330213-953C-4813-BAEC-F65DDBBFEB5B
	[TypeIdentifier]
	[Guid("DF330213-953C-4813-BAEC-F65DDBBFEB5B")]
	[ComImport()]
	public interface IORInvoiceLineMod : IQBBase
	{
		IInvoiceLineMod InvoiceLineMod
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(4)]
			get;
		}
	}

	// DF331050-953C-4813-BAEC-F65DDBBFEB5B
	[Guid("DF331050-953C-4813-BAEC-F65DDBBFEB5B")]
	[TypeIdentifier()]
	[ComImport()]
	public interface IORInvoiceLineModList : IQBBase
	{
		/// <summary>
		/// Append adds one line entry and returns its OR wrapper, whose InvoiceLineMod property
		/// then gives access to that line's fields.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(6)]
		IORInvoiceLineMod Append();
	}

	// DF330422-953C-4813-BAEC-F65DDBBFEB5B
	[ComImport()]
	[TypeIdentifier()]
	[Guid("DF330422-953C-4813-BAEC-F65DDBBFEB5B")]
	public interface IORInvoiceLineRet : IQBBase
	{
		IInvoiceLineRet InvoiceLineRet
		{
			[DispId(4)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}

	// DF331152-953C-4813-BAEC-F65DDBBFEB5B
	[TypeIdentifier()]
	[ComImport()]
	[Guid("DF331152-953C-4813-BAEC-F65DDBBFEB5B")]
	public interface IORInvoiceLineRetList : IQBBase
	{
		/// <summary>
		/// Used together with Count to walk returned invoice lines. Each item is an OR wrapper, and
		/// its InvoiceLineRet property holds the line itself.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(4)]
		IORInvoiceLineRet GetAt(int index);

		int Count
		{
			[DispId(5)]
			get;
		}
	}

	// DF330223-953C-4813-BAEC-F65DDBBFEB5B
	[TypeIdentifier()]
	[ComImport()]
	[Guid("DF330223-953C-4813-BAEC-F65DDBBFEB5B")]
	public interface IORInvoiceQuery : IQBBase
	{
		/// <summary>
		/// This is the branch that filters invoices by reference number, a list of BSTR strings.
		/// </summary>
		IBSTRList RefNumberList
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(5)]
			get;
		}
	}

	// DF330232-953C-4813-BAEC-F65DDBBFEB5B
	[TypeIdentifier()]
	[ComImport()]
	[Guid("DF330232-953C-4813-BAEC-F65DDBBFEB5B")]
	public interface IORSalesOrderLineMod : IQBBase
	{
		ISalesOrderLineMod SalesOrderLineMod
		{
			[DispId(4)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}

	// DF331072-953C-4813-BAEC-F65DDBBFEB5B
	[ComImport()]
	[Guid("DF331072-953C-4813-BAEC-F65DDBBFEB5B")]
	[TypeIdentifier()]
	public interface IORSalesOrderLineModList : IQBBase
	{
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(6)]
		IORSalesOrderLineMod Append();
	}

	// DF330427-953C-4813-BAEC-F65DDBBFEB5B
	[ComImport()]
	[TypeIdentifier()]
	[Guid("DF330427-953C-4813-BAEC-F65DDBBFEB5B")]
	public interface IORSalesOrderLineRet : IQBBase
	{
		ISalesOrderLineRet SalesOrderLineRet
		{
			[DispId(4)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}

	// DF331023-953C-4813-BAEC-F65DDBBFEB5B
	[TypeIdentifier()]
	[Guid("DF331023-953C-4813-BAEC-F65DDBBFEB5B")]
	[ComImport()]
	public interface IORSalesOrderLineRetList : IQBBase
	{
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IORSalesOrderLineRet GetAt(int index);

		int Count
		{
			[DispId(5)]
			get;
		}
	}

	// DF330237-953C-4813-BAEC-F65DDBBFEB5B
	[TypeIdentifier()]
	[Guid("DF330237-953C-4813-BAEC-F65DDBBFEB5B")]
	[ComImport()]
	public interface IORSalesReceiptLineMod : IQBBase
	{
		ISalesReceiptLineMod SalesReceiptLineMod
		{
			[DispId(4)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}

	// DF331100-953C-4813-BAEC-F65DDBBFEB5B
	[ComImport()]
	[TypeIdentifier()]
	[Guid("DF331100-953C-4813-BAEC-F65DDBBFEB5B")]
	public interface IORSalesReceiptLineModList : IQBBase
	{
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(6)]
		IORSalesReceiptLineMod Append();
	}

	// DF330428-953C-4813-BAEC-F65DDBBFEB5B
	[ComImport()]
	[TypeIdentifier()]
	[Guid("DF330428-953C-4813-BAEC-F65DDBBFEB5B")]
	public interface IORSalesReceiptLineRet : IQBBase
	{
		ISalesReceiptLineRet SalesReceiptLineRet
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(4)]
			get;
		}
	}

	// DF331116-953C-4813-BAEC-F65DDBBFEB5B
	[ComImport()]
	[TypeIdentifier()]
	[Guid("DF331116-953C-4813-BAEC-F65DDBBFEB5B")]
	public interface IORSalesReceiptLineRetList : IQBBase
	{
		[DispId(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IORSalesReceiptLineRet GetAt(int index);

		int Count
		{
			[DispId(5)]
			get;
		}
	}

	// DF330234-953C-4813-BAEC-F65DDBBFEB5B
	[ComImport()]
	[Guid("DF330234-953C-4813-BAEC-F65DDBBFEB5B")]
	[TypeIdentifier()]
	public interface IORTxnNoAccountQuery : IQBBase
	{
		IBSTRList RefNumberList
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(5)]
			get;
		}
	}

	// DF330229-953C-4813-BAEC-F65DDBBFEB5B
	[Guid("DF330229-953C-4813-BAEC-F65DDBBFEB5B")]
	[TypeIdentifier()]
	[ComImport()]
	public interface IORTxnQuery : IQBBase
	{
		IBSTRList RefNumberList
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(5)]
			get;
		}
	}

	// 80771AA1-3C1B-4288-A52B-123FC735A11A
	[Guid("80771AA1-3C1B-4288-A52B-123FC735A11A")]
	[ComImport()]
	[TypeIdentifier()]
	public interface IQBBaseRef : IQBBase
	{
		/// <summary>
		/// ListID refers to a list entry by its ID. ISalesOrderRet.CustomerRef uses this type to
		/// name the order's customer.
		/// </summary>
		IQBIDType ListID
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(4)]
			get;
		}
	}

	// 49F6520C-9BA9-48F0-8B0B-F28C451DAEEE
	[ComImport()]
	[TypeIdentifier()]
	[Guid("49F6520C-9BA9-48F0-8B0B-F28C451DAEEE")]
	public interface IQBBoolType : IBasicPropertyType
	{
		/// <summary>
		/// This is the wrapper behind IncludeLineItems on both the sales order query and the sales
		/// receipt query.
		/// </summary>
		[DispId(5)]
		void SetValue(bool val);
	}

	// 63F3DC98-5F0C-41F4-9AF4-5BB928729C89
	[ComImport()]
	[Guid("63F3DC98-5F0C-41F4-9AF4-5BB928729C89")]
	[TypeIdentifier()]
	public interface IQBIDType : IBasicPropertyType
	{
		/// <summary>
		/// Both methods marshal the value as a BSTR, the COM string type. A TxnID or TxnLineID read
		/// with GetValue can therefore go straight into a Mod object's SetValue.
		/// </summary>
		[DispId(5)]
		void SetValue([MarshalAs(UnmanagedType.BStr)] string val);

		[DispId(6)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetValue();
	}

	// AB6669C8-5AE2-4EAF-A0E1-060E1422AE8E
	[TypeIdentifier()]
	[Guid("AB6669C8-5AE2-4EAF-A0E1-060E1422AE8E")]
	[ComImport()]
	public interface IQBStringType : IBasicPropertyType
	{
		[DispId(5)]
		void SetValue([MarshalAs(UnmanagedType.BStr)] string val);

		[DispId(6)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetValue();
	}

	// E6B8B892-9537-4FEB-A75E-1B0C9095A7BE
	[TypeIdentifier()]
	[ComImport()]
	[Guid("E6B8B892-9537-4FEB-A75E-1B0C9095A7BE")]
	public interface IResponse
	{
		int StatusCode
		{
			[DispId(1)]
			get;
		}

		string StatusSeverity
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(2)]
			get;
		}

		string StatusMessage
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(3)]
			get;
		}

		/// <summary>
		/// Detail is typed only as IQBBase, so the caller must cast it to the list interface that
		/// matches the request. Casting to an interface the wrapped COM object does not implement
		/// throws InvalidCastException.
		/// </summary>
		IQBBase Detail
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(4)]
			get;
		}
	}

	// E324CBA9-DB3A-47A0-8AA5-CA6B898E28F8
	[Guid("E324CBA9-DB3A-47A0-8AA5-CA6B898E28F8")]
	[TypeIdentifier()]
	[ComImport()]
	public interface IResponseList
	{
		/// <summary>
		/// Picks one response out of the set, one for each appended request.
		/// </summary>
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IResponse GetAt(int index);
	}

	// DF330942-953C-4813-BAEC-F65DDBBFEB5B
	[TypeIdentifier()]
	[Guid("DF330942-953C-4813-BAEC-F65DDBBFEB5B")]
	[ComImport()]
	public interface ISalesOrderLineMod : IQBBase
	{
		/// <summary>
		/// TxnLineID has the same type as ISalesOrderLineRet.TxnLineID, so a line ID read from a
		/// query can pick the existing line. Desc takes a string through IQBStringType.
		/// </summary>
		IQBIDType TxnLineID
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(4)]
			get;
		}

		IQBStringType Desc
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(6)]
			get;
		}
	}

	// DF330968-953C-4813-BAEC-F65DDBBFEB5B
	[TypeIdentifier()]
	[Guid("DF330968-953C-4813-BAEC-F65DDBBFEB5B")]
	[ComImport()]
	public interface ISalesOrderLineRet : IQBBase
	{
		IQBIDType TxnLineID
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(4)]
			get;
		}
	}

	// DF330961-953C-4813-BAEC-F65DDBBFEB5B
	[ComImport()]
	[TypeIdentifier()]
	[Guid("DF330961-953C-4813-BAEC-F65DDBBFEB5B")]
	public interface ISalesOrderMod : IQBBase
	{
		/// <summary>
		/// TxnID and EditSequence mirror the same properties on ISalesOrderRet. They can be filled
		/// from a prior query result before the modify request is sent.
		/// </summary>
		IQBIDType TxnID
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(4)]
			get;
		}

		IQBStringType EditSequence
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(5)]
			get;
		}

		/// <summary>
		/// Line changes are added here through Append, one OR wrapper per line.
		/// </summary>
		IORSalesOrderLineModList ORSalesOrderLineModList
		{
			[DispId(30)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}

	// DF330235-953C-4813-BAEC-F65DDBBFEB5B
	[TypeIdentifier()]
	[ComImport()]
	[Guid("DF330235-953C-4813-BAEC-F65DDBBFEB5B")]
	public interface ISalesOrderQuery : IQBBase
	{
		/// <summary>
		/// Sales order queries filter through IORTxnNoAccountQuery, while sales receipt queries use
		/// IORTxnQuery. Both expose RefNumberList under the same dispatch ID.
		/// </summary>
		IORTxnNoAccountQuery ORTxnNoAccountQuery
		{
			[DispId(7)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		IQBBoolType IncludeLineItems
		{
			[DispId(8)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}

	// DF330990-953C-4813-BAEC-F65DDBBFEB5B
	[ComImport()]
	[TypeIdentifier()]
	[Guid("DF330990-953C-4813-BAEC-F65DDBBFEB5B")]
	public interface ISalesOrderRet : IQBBase
	{
		IQBIDType TxnID
		{
			[DispId(4)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		IQBStringType EditSequence
		{
			[DispId(7)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// CustomerRef points to the customer entry through the ListID that IQBBaseRef exposes.
		/// </summary>
		IQBBaseRef CustomerRef
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(9)]
			get;
		}

		IAddress BillAddress
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(14)]
			get;
		}

		IAddress ShipAddress
		{
			[DispId(16)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// This list is how the order's lines come back. Each entry reaches an ISalesOrderLineRet
		/// through its OR wrapper.
		/// </summary>
		IORSalesOrderLineRetList ORSalesOrderLineRetList
		{
			[DispId(44)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}

	// DF331015-953C-4813-BAEC-F65DDBBFEB5B
	[TypeIdentifier()]
	[Guid("DF331015-953C-4813-BAEC-F65DDBBFEB5B")]
	[ComImport()]
	public interface ISalesOrderRetList : IQBBase
	{
		/// <summary>
		/// Together with Count, this indexes the orders returned in a response Detail.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(4)]
		ISalesOrderRet GetAt(int index);

		int Count
		{
			[DispId(5)]
			get;
		}
	}

	// DF330922-953C-4813-BAEC-F65DDBBFEB5B
	[Guid("DF330922-953C-4813-BAEC-F65DDBBFEB5B")]
	[TypeIdentifier()]
	[ComImport()]
	public interface ISalesReceiptLineMod : IQBBase
	{
		IQBIDType TxnLineID
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(4)]
			get;
		}

		IQBStringType Desc
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(6)]
			get;
		}
	}

	// DF330943-953C-4813-BAEC-F65DDBBFEB5B
	[TypeIdentifier()]
	[Guid("DF330943-953C-4813-BAEC-F65DDBBFEB5B")]
	[ComImport()]
	public interface ISalesReceiptLineRet : IQBBase
	{
		IQBIDType TxnLineID
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(4)]
			get;
		}
	}

	// DF330603-953C-4813-BAEC-F65DDBBFEB5B
	[TypeIdentifier()]
	[ComImport()]
	[Guid("DF330603-953C-4813-BAEC-F65DDBBFEB5B")]
	public interface ISalesReceiptMod : IQBBase
	{
		/// <summary>
		/// TxnID, EditSequence and the line list at dispatch ID 31 follow the same shape as
		/// ISalesOrderMod, so one update routine can treat both kinds alike.
		/// </summary>
		IQBIDType TxnID
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(4)]
			get;
		}

		IQBStringType EditSequence
		{
			[DispId(5)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		IORSalesReceiptLineModList ORSalesReceiptLineModList
		{
			[DispId(31)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}

	// DF330238-953C-4813-BAEC-F65DDBBFEB5B
	[TypeIdentifier()]
	[Guid("DF330238-953C-4813-BAEC-F65DDBBFEB5B")]
	[ComImport()]
	public interface ISalesReceiptQuery : IQBBase
	{
		/// <summary>
		/// RefNumberList under this property narrows the receipts returned. IncludeLineItems asks
		/// for line data to be included with them.
		/// </summary>
		IORTxnQuery ORTxnQuery
		{
			[DispId(7)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		IQBBoolType IncludeLineItems
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(8)]
			get;
		}
	}

	// DF331083-953C-4813-BAEC-F65DDBBFEB5B
	[ComImport()]
	[TypeIdentifier()]
	[Guid("DF331083-953C-4813-BAEC-F65DDBBFEB5B")]
	public interface ISalesReceiptRetList : IQBBase
	{
		/// <summary>
		/// Together with Count, this indexes the receipts found in a sales receipt query's Detail.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(4)]
		ISalesReceiptRet GetAt(int index);

		int Count
		{
			[DispId(5)]
			get;
		}
	}
}
