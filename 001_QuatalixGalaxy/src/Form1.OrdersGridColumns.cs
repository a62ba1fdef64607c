/*
 * Configures the orders grid's columns in four ordered stages. First it gives known fields display
 * titles, number formats and fitted widths. Next it restores each column's saved width, sort
 * direction and position from the rows of ActiveProfileBatchPrintGridOptions1, then inserts
 * columns that have no saved row next to a fixed anchor column. Last it sets visibility from the
 * flags on ActiveProfileBatchPrintGridOptions2, the AppMode string, consolidator label mode and
 * whether a batch-print data source is configured. The order matters: saved widths overwrite
 * fitted ones, anchored placement reads positions left by earlier steps, and visibility is decided
 * last without regard to any saved row.
 */
using System.Data;
using System.Windows.Forms;
using Xceed.Grid.Editors;
using Xceed.Grid;
using TalleRel.Common;
using DataRow = System.Data.DataRow;
namespace Quatalix.Galaxy;
public partial class Form1 : Form
{
	/// <summary>
	/// Works only on columns the grid already holds; it adds or removes none, and changes titles,
	/// format specifiers, widths, sort directions, visible indexes and visibility.
	/// </summary>
	private void SetupOrdersGridColumns()
	{
		// TrackingNumber, OrderDateTime, StoreName and SourceShippingServiceString are shown at
		// the end only when all three parts hold: the profile names a data source type, that type
		// differs from the description string of ShippingDataInterfaceType.Unknown, and
		// BatchPrintShipmentDataPlugin is not null. Example: an empty BatchPrintDataSourceType
		// gives false whatever the plugin.
		bool showSourceColumns = ActiveProfile.BatchPrintDataSourceType.Length > 0 && ActiveProfile.BatchPrintDataSourceType != Helper.GetEnumDescription(ShippingDataInterfaceType.Unknown) && BatchPrintShipmentDataPlugin != null;
		// Title and format are chosen by FieldName; a field name not listed keeps its existing
		// title and format, but every column still gets a width at the end of this loop body.
		foreach (Column column in OrdersGrid.Columns)
		{
			// The first five checks are separate if statements and the else-if chain starts at
			// MomBoxId; since each field name equals at most one literal, a column still matches
			// at most one title branch.
			if (column.FieldName == "ReferenceId")
			{
				// ReferenceId is titled as the order number, and its visibility later follows
				// ShowOrderNumberColumn.
				column.Title = "Order Number";
			}
			if (column.FieldName == "ReferenceId2")
			{
				column.Title = "Reference ID 2";
			}
			if (column.FieldName == "ReferenceId3")
			{
				column.Title = "Reference ID 3";
			}
			if (column.FieldName == "ReferenceId4")
			{
				column.Title = "Reference ID 4";
			}
			if (column.FieldName == "MomOrderId")
			{
				column.Title = "MOM Order Number";
			}
			if (column.FieldName == "MomBoxId")
			{
				column.Title = "Box ID";
			}
			else if (column.FieldName == "DazResultDescription")
			{
				column.Title = "Address Verification";
			}
			else if (column.FieldName == "FinalPostage")
			{
				column.Title = "Postage";
				// As a .NET numeric format string, "c" uses the culture's default currency
				// decimals, while the later currency columns use "c2" to fix two decimals.
				column.FormatSpecifier = "c";
			}
			else if (column.FieldName == "MailClass")
			{
				column.Title = "Mail Class";
			}
			else if (column.FieldName == "PackageLength")
			{
				column.Title = "Length";
				// "f2" shows dimensions as fixed-point with two decimals, so 12.5 renders as
				// 12.50.
				column.FormatSpecifier = "f2";
			}
			else if (column.FieldName == "PackageWidth")
			{
				column.Title = "Width";
				column.FormatSpecifier = "f2";
			}
			else if (column.FieldName == "PackageHeight")
			{
				column.Title = "Height";
				column.FormatSpecifier = "f2";
			}
			else if (column.FieldName == "LargePackage")
			{
				column.Title = "Large Package";
			}
			else if (column.FieldName == "IrregularParcel")
			{
				column.Title = "Irregular Parcel";
			}
			else if (column.FieldName == "PostOffice")
			{
				column.Title = "Post Office";
			}
			else if (column.FieldName == "Cod")
			{
				column.Title = "COD";
			}
			else if (column.FieldName == "CodAmount")
			{
				column.Title = "COD Amount";
				column.FormatSpecifier = "c2";
			}
			else if (column.FieldName == "CertifiedMail")
			{
				column.Title = "Certified Mail";
			}
			else if (column.FieldName == "ReturnReceipt")
			{
				column.Title = "Return Receipt";
			}
			else if (column.FieldName == "OpenAndDistribute")
			{
				column.Title = "Open&Distribute";
			}
			else if (column.FieldName == "OpenAndDistributeContainer")
			{
				column.Title = "Open&Distribute Container";
			}
			else if (column.FieldName == "MailClassEnclosed")
			{
				column.Title = "Mail Class Enclosed";
			}
			else if (column.FieldName == "MailpieceEnclosed")
			{
				column.Title = "Mailpiece Enclosed";
			}
			else if (column.FieldName == "Value")
			{
				// Value keeps whatever title it already has and only receives the two-decimal
				// currency format.
				column.FormatSpecifier = "c2";
			}
			else if (column.FieldName == "Address1")
			{
				column.Title = "Address 1";
			}
			else if (column.FieldName == "Address2")
			{
				column.Title = "Address 2";
			}
			else if (column.FieldName == "Address3")
			{
				column.Title = "Address 3";
			}
			else if (column.FieldName == "Address4")
			{
				column.Title = "Address 4";
			}
			else if (column.FieldName == "PostalCode")
			{
				column.Title = "Postal Code";
			}
			else if (column.FieldName == "PostalCodePlus4")
			{
				column.Title = "Zip+4";
			}
			else if (column.FieldName == "CustomsFormType")
			{
				column.Title = "Customs Form";
			}
			else if (column.FieldName == "CustomsContentType")
			{
				column.Title = "Content Type";
			}
			else if (column.FieldName == "CustomsQty1")
			{
				column.Title = "Customs Quantity 1";
			}
			else if (column.FieldName == "CustomsDescription1")
			{
				column.Title = "Customs Description 1";
			}
			else if (column.FieldName == "CustomsWeight1")
			{
				column.Title = "Customs Weight 1";
			}
			else if (column.FieldName == "CustomsValue1")
			{
				column.Title = "Customs Value 1";
				column.FormatSpecifier = "c2";
			}
			else if (column.FieldName == "CustomsCountry1")
			{
				column.Title = "Customs Country 1";
			}
			else if (column.FieldName == "CustomsQty2")
			{
				column.Title = "Customs Quantity 2";
			}
			else if (column.FieldName == "CustomsDescription2")
			{
				column.Title = "Customs Description 2";
			}
			else if (column.FieldName == "CustomsWeight2")
			{
				column.Title = "Customs Weight 2";
			}
			else if (column.FieldName == "CustomsValue2")
			{
				column.Title = "Customs Value 2";
				column.FormatSpecifier = "c2";
			}
			else if (column.FieldName == "CustomsCountry2")
			{
				column.Title = "Customs Country 2";
			}
			else if (column.FieldName == "CustomsQty3")
			{
				column.Title = "Customs Quantity 3";
			}
			else if (column.FieldName == "CustomsDescription3")
			{
				column.Title = "Customs Description 3";
			}
			else if (column.FieldName == "CustomsWeight3")
			{
				column.Title = "Customs Weight 3";
			}
			else if (column.FieldName == "CustomsValue3")
			{
				column.Title = "Customs Value 3";
				column.FormatSpecifier = "c2";
			}
			else if (column.FieldName == "CustomsCountry3")
			{
				column.Title = "Customs Country 3";
			}
			else if (column.FieldName == "CustomsQty4")
			{
				column.Title = "Customs Quantity 4";
			}
			else if (column.FieldName == "CustomsDescription4")
			{
				column.Title = "Customs Description 4";
			}
			else if (column.FieldName == "CustomsWeight4")
			{
				column.Title = "Customs Weight 4";
			}
			else if (column.FieldName == "CustomsValue4")
			{
				column.Title = "Customs Value 4";
				column.FormatSpecifier = "c2";
			}
			else if (column.FieldName == "CustomsCountry4")
			{
				column.Title = "Customs Country 4";
			}
			else if (column.FieldName == "CustomsQty5")
			{
				column.Title = "Customs Quantity 5";
			}
			else if (column.FieldName == "CustomsDescription5")
			{
				column.Title = "Customs Description 5";
			}
			else if (column.FieldName == "CustomsWeight5")
			{
				column.Title = "Customs Weight 5";
			}
			else if (column.FieldName == "CustomsValue5")
			{
				column.Title = "Customs Value 5";
				column.FormatSpecifier = "c2";
			}
			else if (column.FieldName == "CustomsCountry5")
			{
				column.Title = "Customs Country 5";
			}
			else if (column.FieldName == "TrackingNumber")
			{
				column.Title = "Tracking ID";
			}
			else if (column.FieldName == "OrderDateTime")
			{
				column.Title = "Order Date/Time";
			}
			else if (column.FieldName == "StoreName")
			{
				column.Title = "Store Name";
			}
			else if (column.FieldName == "CustomsDDPPayer")
			{
				column.Title = "Duties Payer";
			}
			else if (column.FieldName == "CustomsTaxID")
			{
				column.Title = "Recipient Tax ID";
			}
			// Widths set here are only defaults; a saved Width in the options rows replaces them
			// in the restore loop below. MailClass is pinned at 120 among the combo-box columns.
			if (column.CellEditorManager is ComboBoxEditor)
			{
				if (column.FieldName == "MailClass")
				{
					column.Width = 120;
				}
				else
				{
					// Other combo-box columns get the fitted content width plus the system
					// vertical scroll bar width plus 2 pixels; for example a fitted 80 with a
					// 17-pixel scroll bar gives 99.
					column.Width = column.GetFittedWidth() + SystemInformation.VerticalScrollBarWidth + 2;
				}
			}
			else
			{
				// Columns without a combo-box editor are sized exactly to their fitted width.
				column.Width = column.GetFittedWidth();
			}
		}
		// In these two modes the option flags themselves are cleared, so the visibility stage
		// below reads false for COD, certified, return receipt, hold-for-pickup and rubber stamps
		// 6 to 10. Any later reader of the options object also sees false.
		if (AppMode == "CNSBP" || AppMode == "CNSBPCAT")
		{
			ActiveProfileBatchPrintGridOptions2.ShowCodColumn = false;
			ActiveProfileBatchPrintGridOptions2.ShowCertifiedColumn = false;
			ActiveProfileBatchPrintGridOptions2.ShowReturnReceiptColumn = false;
			ActiveProfileBatchPrintGridOptions2.ShowHoldForPickupColumn = false;
			ActiveProfileBatchPrintGridOptions2.ShowRubberStamp6Column = false;
			ActiveProfileBatchPrintGridOptions2.ShowRubberStamp7Column = false;
			ActiveProfileBatchPrintGridOptions2.ShowRubberStamp8Column = false;
			ActiveProfileBatchPrintGridOptions2.ShowRubberStamp9Column = false;
			ActiveProfileBatchPrintGridOptions2.ShowRubberStamp10Column = false;
		}
		// Each flag records that the restore loop found a saved row for a column the anchoring
		// stage would otherwise reposition; a flag left false lets that stage place the column
		// itself.
		bool dimensionsSaved = false;
		bool largePackageSaved = false;
		bool irregularParcelSaved = false;
		bool referenceId2Saved = false;
		bool referenceId3Saved = false;
		bool openAndDistributeSaved = false;
		bool referenceId4Saved = false;
		bool storeNameSaved = false;
		bool orderDateTimeSaved = false;
		bool trackingNumberSaved = false;
		bool sourceServiceSaved = false;
		bool dutiesPayerSaved = false;
		bool recipientTaxIdSaved = false;
		// Each row is read for Name, Width, Sort and VisibleIndex, and Name is used as the grid's
		// column key. Rows naming no existing grid column are skipped before any cast is
		// attempted.
		foreach (DataRow row in ActiveProfileBatchPrintGridOptions1.Rows)
		{
			if (OrdersGrid.Columns[(string)row["Name"]] == null)
			{
				continue;
			}
			// Any exception here, for instance from a cast of a value that is not an int or
			// SortDirection, is swallowed. The remaining steps for that row, including the
			// saved-flag checks, then don't run, so the column counts as unsaved and may be
			// repositioned below.
			try
			{
				if (row["Width"] != null)
				{
					// A saved Width replaces the fitted width computed in the first loop.
					OrdersGrid.Columns[(string)row["Name"]].Width = (int)row["Width"];
				}
				if (row["Sort"] != null)
				{
					// The stored Sort value is cast directly to the grid's SortDirection enum.
					OrdersGrid.Columns[(string)row["Name"]].SortDirection = (SortDirection)row["Sort"];
				}
				if (row["VisibleIndex"] != null)
				{
					OrdersGrid.Columns[(string)row["Name"]].VisibleIndex = (int)row["VisibleIndex"];
				}
				// These flags are set only when the matching Show option is on. The dimension flag
				// is keyed to the PackageLength row alone, though it governs placement of all
				// three dimension columns.
				if (ActiveProfileBatchPrintGridOptions2.ShowOpenAndDistributeColumn && (string)row["Name"] == "OpenAndDistribute")
				{
					openAndDistributeSaved = true;
				}
				if (ActiveProfileBatchPrintGridOptions2.ShowDimensionsColumns && (string)row["Name"] == "PackageLength")
				{
					dimensionsSaved = true;
				}
				if (ActiveProfileBatchPrintGridOptions2.ShowLargePackageColumn && (string)row["Name"] == "LargePackage")
				{
					largePackageSaved = true;
				}
				if (ActiveProfileBatchPrintGridOptions2.ShowIrregularParcelColumn && (string)row["Name"] == "IrregularParcel")
				{
					irregularParcelSaved = true;
				}
				if (ActiveProfileBatchPrintGridOptions2.ShowReferenceID2Column && (string)row["Name"] == "ReferenceId2")
				{
					referenceId2Saved = true;
				}
				if (ActiveProfileBatchPrintGridOptions2.ShowReferenceID3Column && (string)row["Name"] == "ReferenceId3")
				{
					referenceId3Saved = true;
				}
				if (ActiveProfileBatchPrintGridOptions2.ShowReferenceID4Column && (string)row["Name"] == "ReferenceId4")
				{
					referenceId4Saved = true;
				}
				// These four columns are flagged whenever a row exists, with no Show option check;
				// their visibility comes from showSourceColumns rather than an option flag.
				if ((string)row["Name"] == "StoreName")
				{
					storeNameSaved = true;
				}
				if ((string)row["Name"] == "SourceShippingServiceString")
				{
					sourceServiceSaved = true;
				}
				if ((string)row["Name"] == "OrderDateTime")
				{
					orderDateTimeSaved = true;
				}
				if ((string)row["Name"] == "TrackingNumber")
				{
					trackingNumberSaved = true;
				}
				if (ActiveProfileBatchPrintGridOptions2.ShowDutiesPayerColumn && (string)row["Name"] == "CustomsDDPPayer")
				{
					dutiesPayerSaved = true;
				}
				if (ActiveProfileBatchPrintGridOptions2.ShowRecipientTaxIDColumn && (string)row["Name"] == "CustomsTaxID")
				{
					recipientTaxIdSaved = true;
				}
			}
			catch
			{
			}
		}
		// When the OpenAndDistribute column should show but has no saved row, it takes the visible
		// index FinalPostage currently has. With no FinalPostage column the anchor stays -1 and
		// the column keeps its index.
		if (ActiveProfileBatchPrintGridOptions2.ShowOpenAndDistributeColumn && !openAndDistributeSaved)
		{
			int anchorIndex = -1;
			foreach (Column column in OrdersGrid.Columns)
			{
				if (column.FieldName == "FinalPostage")
				{
					anchorIndex = column.VisibleIndex;
					break;
				}
			}
			if (anchorIndex >= 0)
			{
				OrdersGrid.Columns["OpenAndDistribute"].VisibleIndex = anchorIndex;
			}
		}
		// Runs whenever the OpenAndDistribute column exists, even when it will be hidden or its
		// position was restored: every column after it moves up by 4 and its three companion
		// columns take the next three indexes. Example: OpenAndDistribute at 5, a column at 6 goes
		// to 10, and OpenAndDistributeContainer, MailClassEnclosed and MailpieceEnclosed get 6, 7
		// and 8.
		if (OrdersGrid.Columns["OpenAndDistribute"] != null)
		{
			foreach (Column column in OrdersGrid.Columns)
			{
				if (column.VisibleIndex > OrdersGrid.Columns["OpenAndDistribute"].VisibleIndex)
				{
					column.VisibleIndex += 4;
				}
			}
			OrdersGrid.Columns["OpenAndDistributeContainer"].VisibleIndex = OrdersGrid.Columns["OpenAndDistribute"].VisibleIndex + 1;
			OrdersGrid.Columns["MailClassEnclosed"].VisibleIndex = OrdersGrid.Columns["OpenAndDistribute"].VisibleIndex + 2;
			OrdersGrid.Columns["MailpieceEnclosed"].VisibleIndex = OrdersGrid.Columns["OpenAndDistribute"].VisibleIndex + 3;
		}
		// Insertion pattern used by the reference ID steps: find the anchor's visible index, shift
		// every column strictly after it up by one, then put the new column right after the
		// anchor. Example: ReferenceId at 2, columns at 3 and 4 move to 4 and 5, and ReferenceId2
		// takes 3.
		if (ActiveProfileBatchPrintGridOptions2.ShowReferenceID2Column && !referenceId2Saved)
		{
			int anchorIndex = -1;
			foreach (Column column in OrdersGrid.Columns)
			{
				if (column.FieldName == "ReferenceId")
				{
					anchorIndex = column.VisibleIndex;
					break;
				}
			}
			// The test is > 0, so an anchor at index 0 is treated the same as a missing one and
			// nothing moves.
			if (anchorIndex > 0)
			{
				foreach (Column column in OrdersGrid.Columns)
				{
					if (column.VisibleIndex > anchorIndex)
					{
						column.VisibleIndex++;
					}
				}
				OrdersGrid.Columns["ReferenceId2"].VisibleIndex = anchorIndex + 1;
			}
		}
		// ReferenceId3 is anchored on ReferenceId2, which may just have been inserted above, and
		// falls back to ReferenceId when no column has that field name. The reference steps must
		// therefore run in 2, 3, 4 order.
		if (ActiveProfileBatchPrintGridOptions2.ShowReferenceID3Column && !referenceId3Saved)
		{
			int anchorIndex = -1;
			foreach (Column column in OrdersGrid.Columns)
			{
				if (column.FieldName == "ReferenceId2")
				{
					anchorIndex = column.VisibleIndex;
					break;
				}
			}
			if (anchorIndex < 0)
			{
				foreach (Column column in OrdersGrid.Columns)
				{
					if (column.FieldName == "ReferenceId")
					{
						anchorIndex = column.VisibleIndex;
						break;
					}
				}
			}
			if (anchorIndex > 0)
			{
				foreach (Column column in OrdersGrid.Columns)
				{
					if (column.VisibleIndex > anchorIndex)
					{
						column.VisibleIndex++;
					}
				}
				OrdersGrid.Columns["ReferenceId3"].VisibleIndex = anchorIndex + 1;
			}
		}
		// ReferenceId4 tries ReferenceId3, then ReferenceId2, then ReferenceId, taking the first
		// column found.
		if (ActiveProfileBatchPrintGridOptions2.ShowReferenceID4Column && !referenceId4Saved)
		{
			int anchorIndex = -1;
			foreach (Column column in OrdersGrid.Columns)
			{
				if (column.FieldName == "ReferenceId3")
				{
					anchorIndex = column.VisibleIndex;
					break;
				}
			}
			if (anchorIndex < 0)
			{
				foreach (Column column in OrdersGrid.Columns)
				{
					if (column.FieldName == "ReferenceId2")
					{
						anchorIndex = column.VisibleIndex;
						break;
					}
				}
			}
			if (anchorIndex < 0)
			{
				foreach (Column column in OrdersGrid.Columns)
				{
					if (column.FieldName == "ReferenceId")
					{
						anchorIndex = column.VisibleIndex;
						break;
					}
				}
			}
			if (anchorIndex > 0)
			{
				foreach (Column column in OrdersGrid.Columns)
				{
					if (column.VisibleIndex > anchorIndex)
					{
						column.VisibleIndex++;
					}
				}
				OrdersGrid.Columns["ReferenceId4"].VisibleIndex = anchorIndex + 1;
			}
		}
		// StoreName is anchored on Printed. Unlike the reference ID steps, an anchor at index 0 is
		// accepted and the shift uses >=, which includes the anchor column itself.
		if (!storeNameSaved)
		{
			int anchorIndex = -1;
			foreach (Column column in OrdersGrid.Columns)
			{
				if (column.FieldName == "Printed")
				{
					anchorIndex = column.VisibleIndex;
					break;
				}
			}
			if (anchorIndex >= 0)
			{
				foreach (Column column in OrdersGrid.Columns)
				{
					if (column.VisibleIndex >= anchorIndex)
					{
						column.VisibleIndex++;
					}
				}
				OrdersGrid.Columns["StoreName"].VisibleIndex = anchorIndex + 1;
			}
		}
		// OrderDateTime is anchored on StoreName, so it reads the index the step above may just
		// have set; swapping these two steps changes where OrderDateTime lands.
		if (!orderDateTimeSaved)
		{
			int anchorIndex = -1;
			foreach (Column column in OrdersGrid.Columns)
			{
				if (column.FieldName == "StoreName")
				{
					anchorIndex = column.VisibleIndex;
					break;
				}
			}
			if (anchorIndex >= 0)
			{
				foreach (Column column in OrdersGrid.Columns)
				{
					if (column.VisibleIndex >= anchorIndex)
					{
						column.VisibleIndex++;
					}
				}
				OrdersGrid.Columns["OrderDateTime"].VisibleIndex = anchorIndex + 1;
			}
		}
		// TrackingNumber follows the Tracking column, with the same >= shift as StoreName.
		if (!trackingNumberSaved)
		{
			int anchorIndex = -1;
			foreach (Column column in OrdersGrid.Columns)
			{
				if (column.FieldName == "Tracking")
				{
					anchorIndex = column.VisibleIndex;
					break;
				}
			}
			if (anchorIndex >= 0)
			{
				foreach (Column column in OrdersGrid.Columns)
				{
					if (column.VisibleIndex >= anchorIndex)
					{
						column.VisibleIndex++;
					}
				}
				OrdersGrid.Columns["TrackingNumber"].VisibleIndex = anchorIndex + 1;
			}
		}
		// SourceShippingServiceString follows MailClass, with the same >= shift.
		if (!sourceServiceSaved)
		{
			int anchorIndex = -1;
			foreach (Column column in OrdersGrid.Columns)
			{
				if (column.FieldName == "MailClass")
				{
					anchorIndex = column.VisibleIndex;
					break;
				}
			}
			if (anchorIndex >= 0)
			{
				foreach (Column column in OrdersGrid.Columns)
				{
					if (column.VisibleIndex >= anchorIndex)
					{
						column.VisibleIndex++;
					}
				}
				OrdersGrid.Columns["SourceShippingServiceString"].VisibleIndex = anchorIndex + 1;
			}
		}
		if (ActiveProfileBatchPrintGridOptions2.ShowReferenceID2Column && !referenceId2Saved)
		{
			int anchorIndex = -1;
			foreach (Column column in OrdersGrid.Columns)
			{
				if (column.FieldName == "Cod")
				{
					anchorIndex = column.VisibleIndex;
					break;
				}
			}
			if (anchorIndex > 0)
			{
				foreach (Column column in OrdersGrid.Columns)
				{
					if (column.VisibleIndex > anchorIndex)
					{
						column.VisibleIndex++;
					}
				}
				OrdersGrid.Columns["CodAmount"].VisibleIndex = anchorIndex + 1;
			}
		}
		// The duties payer column goes after Description. Later columns shift even when the grid
		// has no CustomsDDPPayer column; only the final assignment is skipped then.
		if (ActiveProfileBatchPrintGridOptions2.ShowDutiesPayerColumn && !dutiesPayerSaved)
		{
			int anchorIndex = -1;
			foreach (Column column in OrdersGrid.Columns)
			{
				if (column.FieldName == "Description")
				{
					anchorIndex = column.VisibleIndex;
					break;
				}
			}
			if (anchorIndex > 0)
			{
				foreach (Column column in OrdersGrid.Columns)
				{
					if (column.VisibleIndex > anchorIndex)
					{
						column.VisibleIndex++;
					}
				}
				if (OrdersGrid.Columns["CustomsDDPPayer"] != null)
				{
					OrdersGrid.Columns["CustomsDDPPayer"].VisibleIndex = anchorIndex + 1;
				}
			}
		}
		// The recipient tax ID column goes after CustomsDDPPayer, so it depends on the duties
		// payer step above having already placed that column.
		if (ActiveProfileBatchPrintGridOptions2.ShowRecipientTaxIDColumn && !recipientTaxIdSaved)
		{
			int anchorIndex = -1;
			foreach (Column column in OrdersGrid.Columns)
			{
				if (column.FieldName == "CustomsDDPPayer")
				{
					anchorIndex = column.VisibleIndex;
					break;
				}
			}
			if (anchorIndex > 0)
			{
				foreach (Column column in OrdersGrid.Columns)
				{
					if (column.VisibleIndex > anchorIndex)
					{
						column.VisibleIndex++;
					}
				}
				if (OrdersGrid.Columns["CustomsTaxID"] != null)
				{
					OrdersGrid.Columns["CustomsTaxID"].VisibleIndex = anchorIndex + 1;
				}
			}
		}
		// Each dimension column is given the Weight column's current visible index in turn, and a
		// negative index on Weight falls back to 0. Example: Weight at 7 puts PackageLength,
		// PackageWidth and PackageHeight each at 7.
		if (ActiveProfileBatchPrintGridOptions2.ShowDimensionsColumns && !dimensionsSaved)
		{
			int weightIndex = 0;
			if (OrdersGrid.Columns["Weight"].VisibleIndex >= 0)
			{
				weightIndex = OrdersGrid.Columns["Weight"].VisibleIndex;
			}
			OrdersGrid.Columns["PackageLength"].VisibleIndex = weightIndex;
			OrdersGrid.Columns["PackageWidth"].VisibleIndex = weightIndex;
			OrdersGrid.Columns["PackageHeight"].VisibleIndex = weightIndex;
		}
		// Irregular parcel and large package use the same Weight-based placement, each only when
		// shown and not restored from a saved row.
		if (ActiveProfileBatchPrintGridOptions2.ShowIrregularParcelColumn && !irregularParcelSaved)
		{
			int weightIndex = 0;
			if (OrdersGrid.Columns["Weight"].VisibleIndex >= 0)
			{
				weightIndex = OrdersGrid.Columns["Weight"].VisibleIndex;
			}
			OrdersGrid.Columns["IrregularParcel"].VisibleIndex = weightIndex;
		}
		if (ActiveProfileBatchPrintGridOptions2.ShowLargePackageColumn && !largePackageSaved)
		{
			int weightIndex = 0;
			if (OrdersGrid.Columns["Weight"].VisibleIndex >= 0)
			{
				weightIndex = OrdersGrid.Columns["Weight"].VisibleIndex;
			}
			OrdersGrid.Columns["LargePackage"].VisibleIndex = weightIndex;
		}
		// With no columns at all, the whole visibility stage is skipped.
		if (OrdersGrid.Columns.Count <= 0)
		{
			return;
		}
		// From here on, visibility comes only from options and modes; saved layout rows never
		// affect it. Most columns follow one Show flag of ActiveProfileBatchPrintGridOptions2 and
		// are touched only when the grid has a column of that name.
		if (OrdersGrid.Columns["Printed"] != null)
		{
			OrdersGrid.Columns["Printed"].Visible = ActiveProfileBatchPrintGridOptions2.ShowPrintedColumn;
		}
		if (OrdersGrid.Columns["ReferenceId"] != null)
		{
			OrdersGrid.Columns["ReferenceId"].Visible = ActiveProfileBatchPrintGridOptions2.ShowOrderNumberColumn;
		}
		if (OrdersGrid.Columns["ReferenceId2"] != null)
		{
			OrdersGrid.Columns["ReferenceId2"].Visible = ActiveProfileBatchPrintGridOptions2.ShowReferenceID2Column;
		}
		if (OrdersGrid.Columns["ReferenceId3"] != null)
		{
			OrdersGrid.Columns["ReferenceId3"].Visible = ActiveProfileBatchPrintGridOptions2.ShowReferenceID3Column;
		}
		if (OrdersGrid.Columns["ReferenceId4"] != null)
		{
			OrdersGrid.Columns["ReferenceId4"].Visible = ActiveProfileBatchPrintGridOptions2.ShowReferenceID4Column;
		}
		if (OrdersGrid.Columns["MomOrderId"] != null)
		{
			// The MOM order and box columns are shown only when AppMode is exactly "MOM",
			// independent of any option flag.
			OrdersGrid.Columns["MomOrderId"].Visible = AppMode == "MOM";
		}
		if (OrdersGrid.Columns["MomBoxId"] != null)
		{
			OrdersGrid.Columns["MomBoxId"].Visible = AppMode == "MOM";
		}
		if (OrdersGrid.Columns["MailClass"] != null)
		{
			OrdersGrid.Columns["MailClass"].Visible = ActiveProfileBatchPrintGridOptions2.ShowMailClassColumn;
		}
		if (OrdersGrid.Columns["Weight"] != null)
		{
			OrdersGrid.Columns["Weight"].Visible = ActiveProfileBatchPrintGridOptions2.ShowWeightColumn;
		}
		if (OrdersGrid.Columns["LargePackage"] != null)
		{
			OrdersGrid.Columns["LargePackage"].Visible = ActiveProfileBatchPrintGridOptions2.ShowLargePackageColumn;
		}
		if (OrdersGrid.Columns["IrregularParcel"] != null)
		{
			OrdersGrid.Columns["IrregularParcel"].Visible = ActiveProfileBatchPrintGridOptions2.ShowIrregularParcelColumn;
		}
		if (OrdersGrid.Columns["PackageLength"] != null)
		{
			OrdersGrid.Columns["PackageLength"].Visible = ActiveProfileBatchPrintGridOptions2.ShowDimensionsColumns;
		}
		if (OrdersGrid.Columns["PackageWidth"] != null)
		{
			OrdersGrid.Columns["PackageWidth"].Visible = ActiveProfileBatchPrintGridOptions2.ShowDimensionsColumns;
		}
		if (OrdersGrid.Columns["PackageHeight"] != null)
		{
			OrdersGrid.Columns["PackageHeight"].Visible = ActiveProfileBatchPrintGridOptions2.ShowDimensionsColumns;
		}
		if (OrdersGrid.Columns["Tracking"] != null)
		{
			OrdersGrid.Columns["Tracking"].Visible = ActiveProfileBatchPrintGridOptions2.ShowTrackingColumn;
		}
		if (OrdersGrid.Columns["Insurance"] != null)
		{
			// In consolidator label mode the insurance, COD, certified, return receipt,
			// hold-for-pickup and open-and-distribute columns are hidden even when their options
			// are on.
			OrdersGrid.Columns["Insurance"].Visible = ActiveProfileBatchPrintGridOptions2.ShowInsuranceColumn && !ActiveProfile.bConsolidatorLabelMode;
		}
		if (OrdersGrid.Columns["Cod"] != null)
		{
			OrdersGrid.Columns["Cod"].Visible = ActiveProfileBatchPrintGridOptions2.ShowCodColumn && !ActiveProfile.bConsolidatorLabelMode;
			// CodAmount follows the same flag and mode test as Cod.
			OrdersGrid.Columns["CodAmount"].Visible = ActiveProfileBatchPrintGridOptions2.ShowCodColumn && !ActiveProfile.bConsolidatorLabelMode;
		}
		if (OrdersGrid.Columns["CertifiedMail"] != null)
		{
			OrdersGrid.Columns["CertifiedMail"].Visible = ActiveProfileBatchPrintGridOptions2.ShowCertifiedColumn && !ActiveProfile.bConsolidatorLabelMode;
		}
		if (OrdersGrid.Columns["ReturnReceipt"] != null)
		{
			OrdersGrid.Columns["ReturnReceipt"].Visible = ActiveProfileBatchPrintGridOptions2.ShowReturnReceiptColumn && !ActiveProfile.bConsolidatorLabelMode;
		}
		if (OrdersGrid.Columns["HoldForPickup"] != null)
		{
			OrdersGrid.Columns["HoldForPickup"].Visible = ActiveProfileBatchPrintGridOptions2.ShowHoldForPickupColumn && !ActiveProfile.bConsolidatorLabelMode;
			// PostOffice is tied to the hold-for-pickup flag rather than a flag of its own.
			OrdersGrid.Columns["PostOffice"].Visible = ActiveProfileBatchPrintGridOptions2.ShowHoldForPickupColumn && !ActiveProfile.bConsolidatorLabelMode;
		}
		if (OrdersGrid.Columns["OpenAndDistribute"] != null)
		{
			OrdersGrid.Columns["OpenAndDistribute"].Visible = ActiveProfileBatchPrintGridOptions2.ShowOpenAndDistributeColumn && !ActiveProfile.bConsolidatorLabelMode;
			// The three companion columns follow the OpenAndDistribute flag as one group, matching
			// how they were placed together above.
			OrdersGrid.Columns["OpenAndDistributeContainer"].Visible = ActiveProfileBatchPrintGridOptions2.ShowOpenAndDistributeColumn && !ActiveProfile.bConsolidatorLabelMode;
			OrdersGrid.Columns["MailClassEnclosed"].Visible = ActiveProfileBatchPrintGridOptions2.ShowOpenAndDistributeColumn && !ActiveProfile.bConsolidatorLabelMode;
			OrdersGrid.Columns["MailpieceEnclosed"].Visible = ActiveProfileBatchPrintGridOptions2.ShowOpenAndDistributeColumn && !ActiveProfile.bConsolidatorLabelMode;
		}
		if (OrdersGrid.Columns["FinalPostage"] != null)
		{
			OrdersGrid.Columns["FinalPostage"].Visible = ActiveProfileBatchPrintGridOptions2.ShowPostageColumn;
		}
		// HidePostageAmount overrides ShowPostageColumn: when set, postage is hidden whatever the
		// option says. It must run after the option assignment above, or the option would win.
		if (HidePostageAmount)
		{
			OrdersGrid.Columns["FinalPostage"].Visible = false;
		}
		if (OrdersGrid.Columns["Value"] != null)
		{
			OrdersGrid.Columns["Value"].Visible = ActiveProfileBatchPrintGridOptions2.ShowValueColumn;
		}
		if (OrdersGrid.Columns["Description"] != null)
		{
			OrdersGrid.Columns["Description"].Visible = ActiveProfileBatchPrintGridOptions2.ShowDescriptionColumn;
		}
		// The duties payer and recipient tax ID columns follow their own options, while the other
		// customs columns below are always hidden.
		if (OrdersGrid.Columns["CustomsDDPPayer"] != null)
		{
			OrdersGrid.Columns["CustomsDDPPayer"].Visible = ActiveProfileBatchPrintGridOptions2.ShowDutiesPayerColumn;
		}
		if (OrdersGrid.Columns["CustomsTaxID"] != null)
		{
			OrdersGrid.Columns["CustomsTaxID"].Visible = ActiveProfileBatchPrintGridOptions2.ShowRecipientTaxIDColumn;
		}
		// Customs form, content type and the five sets of quantity, description, value, weight and
		// country columns are hidden unconditionally, so no option can show them here.
		if (OrdersGrid.Columns["CustomsFormType"] != null)
		{
			OrdersGrid.Columns["CustomsFormType"].Visible = false;
		}
		if (OrdersGrid.Columns["CustomsContentType"] != null)
		{
			OrdersGrid.Columns["CustomsContentType"].Visible = false;
		}
		if (OrdersGrid.Columns["CustomsQty1"] != null)
		{
			OrdersGrid.Columns["CustomsQty1"].Visible = false;
		}
		if (OrdersGrid.Columns["CustomsDescription1"] != null)
		{
			OrdersGrid.Columns["CustomsDescription1"].Visible = false;
		}
		if (OrdersGrid.Columns["CustomsValue1"] != null)
		{
			OrdersGrid.Columns["CustomsValue1"].Visible = false;
		}
		if (OrdersGrid.Columns["CustomsWeight1"] != null)
		{
			OrdersGrid.Columns["CustomsWeight1"].Visible = false;
		}
		if (OrdersGrid.Columns["CustomsCountry1"] != null)
		{
			OrdersGrid.Columns["CustomsCountry1"].Visible = false;
		}
		if (OrdersGrid.Columns["CustomsQty2"] != null)
		{
			OrdersGrid.Columns["CustomsQty2"].Visible = false;
		}
		if (OrdersGrid.Columns["CustomsDescription2"] != null)
		{
			OrdersGrid.Columns["CustomsDescription2"].Visible = false;
		}
		if (OrdersGrid.Columns["CustomsValue2"] != null)
		{
			OrdersGrid.Columns["CustomsValue2"].Visible = false;
		}
		if (OrdersGrid.Columns["CustomsWeight2"] != null)
		{
			OrdersGrid.Columns["CustomsWeight2"].Visible = false;
		}
		if (OrdersGrid.Columns["CustomsCountry2"] != null)
		{
			OrdersGrid.Columns["CustomsCountry2"].Visible = false;
		}
		if (OrdersGrid.Columns["CustomsQty3"] != null)
		{
			OrdersGrid.Columns["CustomsQty3"].Visible = false;
		}
		if (OrdersGrid.Columns["CustomsDescription3"] != null)
		{
			OrdersGrid.Columns["CustomsDescription3"].Visible = false;
		}
		if (OrdersGrid.Columns["CustomsValue3"] != null)
		{
			OrdersGrid.Columns["CustomsValue3"].Visible = false;
		}
		if (OrdersGrid.Columns["CustomsWeight3"] != null)
		{
			OrdersGrid.Columns["CustomsWeight3"].Visible = false;
		}
		if (OrdersGrid.Columns["CustomsCountry3"] != null)
		{
			OrdersGrid.Columns["CustomsCountry3"].Visible = false;
		}
		if (OrdersGrid.Columns["CustomsQty4"] != null)
		{
			OrdersGrid.Columns["CustomsQty4"].Visible = false;
		}
		if (OrdersGrid.Columns["CustomsDescription4"] != null)
		{
			OrdersGrid.Columns["CustomsDescription4"].Visible = false;
		}
		if (OrdersGrid.Columns["CustomsValue4"] != null)
		{
			OrdersGrid.Columns["CustomsValue4"].Visible = false;
		}
		if (OrdersGrid.Columns["CustomsWeight4"] != null)
		{
			OrdersGrid.Columns["CustomsWeight4"].Visible = false;
		}
		if (OrdersGrid.Columns["CustomsCountry4"] != null)
		{
			OrdersGrid.Columns["CustomsCountry4"].Visible = false;
		}
		if (OrdersGrid.Columns["CustomsQty5"] != null)
		{
			OrdersGrid.Columns["CustomsQty5"].Visible = false;
		}
		if (OrdersGrid.Columns["CustomsDescription5"] != null)
		{
			OrdersGrid.Columns["CustomsDescription5"].Visible = false;
		}
		if (OrdersGrid.Columns["CustomsValue5"] != null)
		{
			OrdersGrid.Columns["CustomsValue5"].Visible = false;
		}
		if (OrdersGrid.Columns["CustomsWeight5"] != null)
		{
			OrdersGrid.Columns["CustomsWeight5"].Visible = false;
		}
		if (OrdersGrid.Columns["CustomsCountry5"] != null)
		{
			OrdersGrid.Columns["CustomsCountry5"].Visible = false;
		}
		// Name, company, address, contact and rubber stamp 1 to 5 columns each map directly to one
		// Show flag.
		if (OrdersGrid.Columns["Name"] != null)
		{
			OrdersGrid.Columns["Name"].Visible = ActiveProfileBatchPrintGridOptions2.ShowNameColumn;
		}
		if (OrdersGrid.Columns["Company"] != null)
		{
			OrdersGrid.Columns["Company"].Visible = ActiveProfileBatchPrintGridOptions2.ShowCompanyColumn;
		}
		if (OrdersGrid.Columns["Address1"] != null)
		{
			OrdersGrid.Columns["Address1"].Visible = ActiveProfileBatchPrintGridOptions2.ShowAddress1Column;
		}
		if (OrdersGrid.Columns["Address2"] != null)
		{
			OrdersGrid.Columns["Address2"].Visible = ActiveProfileBatchPrintGridOptions2.ShowAddress2Column;
		}
		if (OrdersGrid.Columns["Address3"] != null)
		{
			OrdersGrid.Columns["Address3"].Visible = ActiveProfileBatchPrintGridOptions2.ShowAddress3Column;
		}
		if (OrdersGrid.Columns["Address4"] != null)
		{
			OrdersGrid.Columns["Address4"].Visible = ActiveProfileBatchPrintGridOptions2.ShowAddress4Column;
		}
		if (OrdersGrid.Columns["City"] != null)
		{
			OrdersGrid.Columns["City"].Visible = ActiveProfileBatchPrintGridOptions2.ShowCityColumn;
		}
		if (OrdersGrid.Columns["State"] != null)
		{
			OrdersGrid.Columns["State"].Visible = ActiveProfileBatchPrintGridOptions2.ShowStateColumn;
		}
		if (OrdersGrid.Columns["PostalCode"] != null)
		{
			OrdersGrid.Columns["PostalCode"].Visible = ActiveProfileBatchPrintGridOptions2.ShowPostalCodeColumn;
		}
		if (OrdersGrid.Columns["PostalCodePlus4"] != null)
		{
			OrdersGrid.Columns["PostalCodePlus4"].Visible = ActiveProfileBatchPrintGridOptions2.ShowZip4Column;
		}
		if (OrdersGrid.Columns["Country"] != null)
		{
			OrdersGrid.Columns["Country"].Visible = ActiveProfileBatchPrintGridOptions2.ShowCountryColumn;
		}
		if (OrdersGrid.Columns["Phone"] != null)
		{
			OrdersGrid.Columns["Phone"].Visible = ActiveProfileBatchPrintGridOptions2.ShowPhoneColumn;
		}
		if (OrdersGrid.Columns["Email"] != null)
		{
			OrdersGrid.Columns["Email"].Visible = ActiveProfileBatchPrintGridOptions2.ShowEmailColumn;
		}
		if (OrdersGrid.Columns["RubberStamp1"] != null)
		{
			OrdersGrid.Columns["RubberStamp1"].Visible = ActiveProfileBatchPrintGridOptions2.ShowRubberStamp1Column;
		}
		if (OrdersGrid.Columns["RubberStamp2"] != null)
		{
			OrdersGrid.Columns["RubberStamp2"].Visible = ActiveProfileBatchPrintGridOptions2.ShowRubberStamp2Column;
		}
		if (OrdersGrid.Columns["RubberStamp3"] != null)
		{
			OrdersGrid.Columns["RubberStamp3"].Visible = ActiveProfileBatchPrintGridOptions2.ShowRubberStamp3Column;
		}
		if (OrdersGrid.Columns["RubberStamp4"] != null)
		{
			OrdersGrid.Columns["RubberStamp4"].Visible = ActiveProfileBatchPrintGridOptions2.ShowRubberStamp4Column;
		}
		if (OrdersGrid.Columns["RubberStamp5"] != null)
		{
			OrdersGrid.Columns["RubberStamp5"].Visible = ActiveProfileBatchPrintGridOptions2.ShowRubberStamp5Column;
		}
		if (OrdersGrid.Columns["RubberStamp6"] != null)
		{
			// Rubber stamps 6 to 10 test AppMode as well as their flags, so in CNSBP and CNSBPCAT
			// modes they stay hidden.
			OrdersGrid.Columns["RubberStamp6"].Visible = AppMode != "CNSBP" && AppMode != "CNSBPCAT" && ActiveProfileBatchPrintGridOptions2.ShowRubberStamp6Column;
		}
		if (OrdersGrid.Columns["RubberStamp7"] != null)
		{
			OrdersGrid.Columns["RubberStamp7"].Visible = AppMode != "CNSBP" && AppMode != "CNSBPCAT" && ActiveProfileBatchPrintGridOptions2.ShowRubberStamp7Column;
		}
		if (OrdersGrid.Columns["RubberStamp8"] != null)
		{
			OrdersGrid.Columns["RubberStamp8"].Visible = AppMode != "CNSBP" && AppMode != "CNSBPCAT" && ActiveProfileBatchPrintGridOptions2.ShowRubberStamp8Column;
		}
		if (OrdersGrid.Columns["RubberStamp9"] != null)
		{
			OrdersGrid.Columns["RubberStamp9"].Visible = AppMode != "CNSBP" && AppMode != "CNSBPCAT" && ActiveProfileBatchPrintGridOptions2.ShowRubberStamp9Column;
		}
		if (OrdersGrid.Columns["RubberStamp10"] != null)
		{
			OrdersGrid.Columns["RubberStamp10"].Visible = AppMode != "CNSBP" && AppMode != "CNSBPCAT" && ActiveProfileBatchPrintGridOptions2.ShowRubberStamp10Column;
		}
		if (OrdersGrid.Columns["TrackingNumber"] != null)
		{
			// The four source columns share showSourceColumns from the top of the method, so they
			// appear or disappear together, independent of any Show option or saved layout.
			OrdersGrid.Columns["TrackingNumber"].Visible = showSourceColumns;
		}
		if (OrdersGrid.Columns["OrderDateTime"] != null)
		{
			OrdersGrid.Columns["OrderDateTime"].Visible = showSourceColumns;
		}
		if (OrdersGrid.Columns["StoreName"] != null)
		{
			OrdersGrid.Columns["StoreName"].Visible = showSourceColumns;
		}
		if (OrdersGrid.Columns["SourceShippingServiceString"] != null)
		{
			OrdersGrid.Columns["SourceShippingServiceString"].Visible = showSourceColumns;
		}
	}
}
