/*
 * Sets up drop-down cell editors on OrdersGrid for the tracking, open-and-distribute, customs
 * form, customs content and customs country columns, plus a button column for customs. Each
 * Configure method builds a ComboBoxEditor that allows picks only, binds it to one column, and
 * hooks that column's ActivatingControl and DeactivatingControl events. On activation a handler
 * refills the combo, either from the row's OrderRecord or from fixed values, and selects the
 * current value where it can. For the tracking, container and customs form columns, a
 * SelectedValueChanged handler is attached only while the editor is active and writes each pick
 * straight to the OrderRecord. On deactivation the handlers commit the row, detach that handler,
 * and for several columns fill in a default when the record value is still null.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using TalleRel.Common;
using Xceed.Grid;
using Xceed.Grid.Editors;
using Xceed.Grid.Viewers;
using Xceed.Editors;
using Microsoft.Win32;
using System.Web.Services.Description;

namespace Quatalix.Galaxy
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Builds the Tracking column's editor so the user can only pick from the list: the text
		/// area is read-only and free text is off. Its single column holds ServiceOptionClass
		/// values, and ValueMember points at that column. Each call adds another pair of handlers,
		/// so it should run once per grid setup.
		/// </summary>
		private void ConfigureTrackingColumnEditor()
		{
			ComboBoxEditor cbe = new ComboBoxEditor();
			WinComboBox wcb = cbe.TemplateControl;
			wcb.TextBoxArea.ReadOnly = true;
			wcb.AllowFreeText = false;
			wcb.Columns.Add(new ColumnInfo("Tracking", typeof(ServiceOptionClass)));
			cbe.ValueMember = "Tracking";
			this.OrdersGrid.Columns["Tracking"].CellEditorManager = cbe;
			this.OrdersGrid.Columns["Tracking"].CellEditorManager.ActivatingControl +=
				new CellEditorEventHandler(TrackingCell_ActivatingControl);
			this.OrdersGrid.Columns["Tracking"].CellEditorManager.DeactivatingControl +=
				new CellEditorEventHandler(TrackingCell_DeactivatingControl);
		}

		/// <summary>
		/// Fills the combo with the row's own TrackingOptions each time a Tracking cell starts
		/// editing. It also remembers the cell's prior value, so DeactivatingControl can restore an
		/// equivalent option if the record's Tracking ends up null.
		/// </summary>
		private void TrackingCell_ActivatingControl(object sender, CellEditorEventArgs e)
		{
			// Cleared first so that a value left from an earlier cell, or from an activation with
			// no DataCell, is never reused.
			this.BatchPrintTrackingSelection = null;

			DataCell cell = e.Cell as DataCell;
			if (cell != null)
			{
				//Store the value of the cell that is being edited in case it is not changed.
				this.BatchPrintTrackingSelection = (ServiceOptionClass)cell.Value;

				WinComboBox wcb = (WinComboBox)(e.Control);
				// Attached here and removed in TrackingCell_DeactivatingControl; while it is
				// attached, every change of selection is written to the record at once.
				wcb.SelectedValueChanged += new EventHandler(TrackingCellCB_SelectedValueChanged);
				DataRow dr = (DataRow)cell.ParentRow;
				// Commits any pending edit on the row before its OrderRecord is read.
				dr.EndEdit();
				OrderRecord or = (OrderRecord)dr.SourceObject;
				// Cleared because the control may still hold items from a previous activation on
				// another row.
				wcb.Items.Clear();
				// Sizing the drop-down to the option count shows every option without scrolling;
				// for example, 3 options give 3 visible rows.
				wcb.MaxDropDownItems = or.TrackingOptions.Count;
				foreach (ServiceOptionClass tracking in or.TrackingOptions)
				{
					wcb.Items.Add(tracking);
				}
			}
		}

		/// <summary>
		/// Writes the picked ServiceOptionClass to the OrderRecord of the grid's current row. The
		/// event carries no cell, so it relies on the current row being the row whose Tracking cell
		/// is being edited.
		/// </summary>
		private void TrackingCellCB_SelectedValueChanged(object sender, EventArgs e)
		{
			DataRow dr = (DataRow)OrdersGrid.CurrentRow;
			if (dr != null)
			{
				//Modify to properly commit started edit if the user changes the combobox value.
				//This will force the grid to set the control's value to the data item.  See CQ 021374
				dr.EndEdit();
				OrderRecord or = (OrderRecord)dr.SourceObject;
				WinComboBox wcb = (WinComboBox)sender;
				// The cast expects the selected value to be one of the ServiceOptionClass items
				// added during activation.
				or.Tracking = (ServiceOptionClass)(wcb.SelectedValue);
			}
		}

		/// <summary>
		/// Runs when the Tracking editor closes. It gives the record a non-null Tracking where it
		/// can, and it detaches the selection handler so that later changes to the control do not
		/// write to this record.
		/// </summary>
		private void TrackingCell_DeactivatingControl(object sender, CellEditorEventArgs e)
		{
			DataCell cell = e.Cell as DataCell;
			if (cell != null)
			{
				DataRow dr = (DataRow)cell.ParentRow;
				dr.EndEdit();
				OrderRecord or = (OrderRecord)dr.SourceObject;
				// A null Tracking means no option was committed during this edit, so the code
				// falls back to the saved prior value or, failing that, to the first option.
				if (or.Tracking == null) // Batch print selection change was not changed
				{
					if (this.BatchPrintTrackingSelection != null)
					{
						// Matches by ServiceOption rather than by reference, so the record gets
						// the instance from its current TrackingOptions list. For example, a saved
						// value with ServiceOption S and options [A, B], where B.ServiceOption
						// equals S, sets Tracking to B. If nothing matches, Tracking stays null.
						foreach (ServiceOptionClass tracking in or.TrackingOptions)
						{
							if (this.BatchPrintTrackingSelection.ServiceOption == tracking.ServiceOption)
							{
								or.Tracking = tracking;
								break;
							}
						}
					}
					else
					{
						// With no prior value, the first option becomes the default; this requires
						// TrackingOptions to hold at least one entry.
						or.Tracking = or.TrackingOptions[0];
					}
				}

				WinComboBox wcb = (WinComboBox)e.Control;
				// Removing a newly created delegate works because delegates for the same method on
				// the same target compare equal, so this undoes the subscription made on
				// activation.
				wcb.SelectedValueChanged -= new EventHandler(TrackingCellCB_SelectedValueChanged);
			}
		}

		/// <summary>
		/// Uses the same pick-only combo setup as the Tracking column, bound to
		/// OpenAndDistributeContainerClass values.
		/// </summary>
		private void ConfigureOpenAndDistributeContainerColumnEditor()
		{
			ComboBoxEditor cbe = new ComboBoxEditor();
			WinComboBox wcb = cbe.TemplateControl;
			wcb.TextBoxArea.ReadOnly = true;
			wcb.AllowFreeText = false;
			wcb.Columns.Add(new ColumnInfo("OpenAndDistributeContainer", typeof(OpenAndDistributeContainerClass)));
			cbe.ValueMember = "OpenAndDistributeContainer";
			this.OrdersGrid.Columns["OpenAndDistributeContainer"].CellEditorManager = cbe;

			this.OrdersGrid.Columns["OpenAndDistributeContainer"].CellEditorManager.ActivatingControl +=
				new CellEditorEventHandler(OpenAndDistributeContainerCell_ActivatingControl);
			this.OrdersGrid.Columns["OpenAndDistributeContainer"].CellEditorManager.DeactivatingControl +=
				new CellEditorEventHandler(OpenAndDistributeContainerCell_DeactivatingControl);
		}

		/// <summary>
		/// Builds the container choices from fixed values rather than a per-record list. The list
		/// always starts with None and ends with the paperless MLOC option. The four flat-rate
		/// options go between them only when GetPMODDiscountRateLevel() is above 1 and the order's
		/// mail service is PRIORITY_EXPRESS, so the list holds either 2 or 6 items.
		/// </summary>
		private void OpenAndDistributeContainerCell_ActivatingControl(object sender, CellEditorEventArgs e)
		{
			DataCell cell = e.Cell as DataCell;
			if (cell != null)
			{
				WinComboBox wcb = (WinComboBox)(e.Control);
				// Attached before the selection is set below, so setting SelectedIndex during
				// activation can already raise it and write the selection to the record.
				wcb.SelectedValueChanged += new EventHandler(OpenAndDistributeContainerCellCB_SelectedValueChanged);
				DataRow dr = (DataRow)cell.ParentRow;
				dr.EndEdit();
				OrderRecord or = (OrderRecord)dr.SourceObject;
				wcb.Items.Clear();
				wcb.Items.Add(new OpenAndDistributeContainerClass(OpenAndDistributeContainer.None));

				if (OutboundAccount.GetPMODDiscountRateLevel() > 1)
				{
					if (or.MailClass.MailService == MailService.PRIORITY_EXPRESS)
					{
						wcb.Items.Add(new OpenAndDistributeContainerClass(OpenAndDistributeContainer.ExpressMailFlatRateEnvelope));
						wcb.Items.Add(new OpenAndDistributeContainerClass(OpenAndDistributeContainer.FlatRateEnvelopeTrayOrCarrierPouch));
						wcb.Items.Add(new OpenAndDistributeContainerClass(OpenAndDistributeContainer.FlatRateEnvelopeCarrierPouch));
						wcb.Items.Add(new OpenAndDistributeContainerClass(OpenAndDistributeContainer.FlatRateEnvelopeTrayForMarketingMail));
					}
				}
				wcb.Items.Add(new OpenAndDistributeContainerClass(OpenAndDistributeContainer.ContainerHandledAsPaperLessMLOC));
				wcb.MaxDropDownItems = wcb.Items.Count;

				// Finds the item whose text matches the record's current value. A negative result
				// means the value is not in this list, for example a flat-rate container when the
				// rate level is 1 or below; the selection then falls back to index 0, which is
				// None.
				int index = wcb.Find(or.OpenAndDistributeContainer.ToString());
				if (index >= 0)
				{
					wcb.SelectedIndex = index;
				}
				else
				{
					wcb.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// Works like TrackingCellCB_SelectedValueChanged for the container column, writing the
		/// selected OpenAndDistributeContainerClass to the current row's record.
		/// </summary>
		private void OpenAndDistributeContainerCellCB_SelectedValueChanged(object sender, EventArgs e)
		{
			DataRow dr = (DataRow)OrdersGrid.CurrentRow;
			if (dr != null)
			{
				//Modify to properly commit started edit if the user changes the combobox value.
				//This will force the grid to set the control's value to the data item.  See CQ 021374
				dr.EndEdit();
				OrderRecord or = (OrderRecord)dr.SourceObject;
				WinComboBox wcb = (WinComboBox)sender;
				OpenAndDistributeContainerClass oaddc = (OpenAndDistributeContainerClass)(wcb.SelectedValue);
				or.OpenAndDistributeContainer = oaddc;
			}
		}

		/// <summary>
		/// Commits the row and detaches the selection handler; unlike the Tracking column, no
		/// default is filled in here.
		/// </summary>
		private void OpenAndDistributeContainerCell_DeactivatingControl(object sender, CellEditorEventArgs e)
		{
			DataCell cell = e.Cell as DataCell;
			if (cell != null)
			{
				DataRow dr = (DataRow)cell.ParentRow;
				dr.EndEdit();
				OrderRecord or = (OrderRecord)dr.SourceObject;

				WinComboBox wcb = (WinComboBox)(e.Control);
				wcb.SelectedValueChanged -= new EventHandler(OpenAndDistributeContainerCellCB_SelectedValueChanged);
			}
		}

		/// <summary>
		/// Pick-only combo for the MailClassEnclosed column, holding
		/// OpenAndDistributeMailClassEnclosedClass values.
		/// </summary>
		private void ConfigureOpenAndDistributeMailClassEnclosedColumnEditor()
		{
			ComboBoxEditor cbe = new ComboBoxEditor();
			WinComboBox wcb = cbe.TemplateControl;
			wcb.TextBoxArea.ReadOnly = true;
			wcb.AllowFreeText = false;
			wcb.Columns.Add(new ColumnInfo("MailClassEnclosed", typeof(OpenAndDistributeMailClassEnclosedClass)));
			cbe.ValueMember = "MailClassEnclosed";
			this.OrdersGrid.Columns["MailClassEnclosed"].CellEditorManager = cbe;

			this.OrdersGrid.Columns["MailClassEnclosed"].CellEditorManager.ActivatingControl +=
				new CellEditorEventHandler(OpenAndDistributeMailClassEnclosedCell_ActivatingControl);
			this.OrdersGrid.Columns["MailClassEnclosed"].CellEditorManager.DeactivatingControl +=
				new CellEditorEventHandler(OpenAndDistributeMailClassEnclosedCell_DeactivatingControl);
		}

		/// <summary>
		/// Offers the same seven enclosure choices on every row, with NoEnclosures first, and
		/// selects the record's current value, or NoEnclosures when that value is not found. No
		/// SelectedValueChanged handler is attached for this column, so nothing here writes the
		/// choice to the OrderRecord directly.
		/// </summary>
		private void OpenAndDistributeMailClassEnclosedCell_ActivatingControl(object sender, CellEditorEventArgs e)
		{
			DataCell cell = e.Cell as DataCell;
			if (cell != null)
			{
				WinComboBox wcb = (WinComboBox)(e.Control);
				DataRow dr = (DataRow)cell.ParentRow;
				dr.EndEdit();
				OrderRecord or = (OrderRecord)dr.SourceObject;
				wcb.Items.Clear();
				wcb.Items.Add(new OpenAndDistributeMailClassEnclosedClass(OpenAndDistributeMailClassEnclosed.NoEnclosures));
				wcb.Items.Add(new OpenAndDistributeMailClassEnclosedClass(OpenAndDistributeMailClassEnclosed.First_ClassMail_LetterorFlatSize));
				wcb.Items.Add(new OpenAndDistributeMailClassEnclosedClass(OpenAndDistributeMailClassEnclosed.First_ClassMail_LargeEnvelopeorPackage));
				wcb.Items.Add(new OpenAndDistributeMailClassEnclosedClass(OpenAndDistributeMailClassEnclosed.PriorityMail));
				wcb.Items.Add(new OpenAndDistributeMailClassEnclosedClass(OpenAndDistributeMailClassEnclosed.PriorityMailFlatRateEnvelope));
				wcb.Items.Add(new OpenAndDistributeMailClassEnclosedClass(OpenAndDistributeMailClassEnclosed.PriorityMailSmallFlatRateBox));
				wcb.Items.Add(new OpenAndDistributeMailClassEnclosedClass(OpenAndDistributeMailClassEnclosed.PriorityMailMediumFlatRateBox));
				wcb.MaxDropDownItems = wcb.Items.Count;

				int index = wcb.Find(or.MailClassEnclosed.ToString());
				if (index >= 0)
				{
					wcb.SelectedIndex = index;
				}
				else
				{
					wcb.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// Only commits the row's pending edit when the editor closes; there is no handler to
		/// detach and no default to fill.
		/// </summary>
		private void OpenAndDistributeMailClassEnclosedCell_DeactivatingControl(object sender, CellEditorEventArgs e)
		{
			DataCell cell = e.Cell as DataCell;
			if (cell != null)
			{
				DataRow dr = (DataRow)cell.ParentRow;
				dr.EndEdit();
				OrderRecord or = (OrderRecord)dr.SourceObject;
			}
		}

		/// <summary>
		/// Pick-only combo for the MailpieceEnclosed column, holding
		/// OpenAndDistributeMailpieceEnclosedClass values.
		/// </summary>
		private void ConfigureOpenAndDistributeMailpieceEnclosedColumnEditor()
		{
			ComboBoxEditor cbe = new ComboBoxEditor();
			WinComboBox wcb = cbe.TemplateControl;
			wcb.TextBoxArea.ReadOnly = true;
			wcb.AllowFreeText = false;
			wcb.Columns.Add(new ColumnInfo("MailpieceEnclosed", typeof(OpenAndDistributeMailpieceEnclosedClass)));
			cbe.ValueMember = "MailpieceEnclosed";
			this.OrdersGrid.Columns["MailpieceEnclosed"].CellEditorManager = cbe;

			this.OrdersGrid.Columns["MailpieceEnclosed"].CellEditorManager.ActivatingControl +=
				new CellEditorEventHandler(OpenAndDistributeMailpieceEnclosedCell_ActivatingControl);
			this.OrdersGrid.Columns["MailpieceEnclosed"].CellEditorManager.DeactivatingControl +=
				new CellEditorEventHandler(OpenAndDistributeMailpieceEnclosedCell_DeactivatingControl);
		}

		/// <summary>
		/// Follows the mail class enclosed pattern with six fixed choices, None first; a record
		/// value that is not in the list falls back to None at index 0. No selection handler is
		/// attached.
		/// </summary>
		private void OpenAndDistributeMailpieceEnclosedCell_ActivatingControl(object sender, CellEditorEventArgs e)
		{
			DataCell cell = e.Cell as DataCell;
			if (cell != null)
			{
				WinComboBox wcb = (WinComboBox)(e.Control);
				DataRow dr = (DataRow)cell.ParentRow;
				dr.EndEdit();
				OrderRecord or = (OrderRecord)dr.SourceObject;
				wcb.Items.Clear();
				wcb.Items.Add(new OpenAndDistributeMailpieceEnclosedClass(OpenAndDistributeMailpieceEnclosed.None));
				wcb.Items.Add(new OpenAndDistributeMailpieceEnclosedClass(OpenAndDistributeMailpieceEnclosed.FirstClassMailLetterorFlatSize));
				wcb.Items.Add(new OpenAndDistributeMailpieceEnclosedClass(OpenAndDistributeMailpieceEnclosed.FirstClassMailLargeEnvelopeorPackage));
				wcb.Items.Add(new OpenAndDistributeMailpieceEnclosedClass(OpenAndDistributeMailpieceEnclosed.PriorityMail));
				wcb.Items.Add(new OpenAndDistributeMailpieceEnclosedClass(OpenAndDistributeMailpieceEnclosed.ExpressMail));
				wcb.Items.Add(new OpenAndDistributeMailpieceEnclosedClass(OpenAndDistributeMailpieceEnclosed.ParcelPost));
				wcb.MaxDropDownItems = wcb.Items.Count;

				int index = wcb.Find(or.MailpieceEnclosed.ToString());
				if (index >= 0)
				{
					wcb.SelectedIndex = index;
				}
				else
				{
					wcb.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// Commits the row's pending edit; as with the mail class enclosed column, there is no
		/// handler to remove.
		/// </summary>
		private void OpenAndDistributeMailpieceEnclosedCell_DeactivatingControl(object sender, CellEditorEventArgs e)
		{
			DataCell cell = e.Cell as DataCell;
			if (cell != null)
			{
				DataRow dr = (DataRow)cell.ParentRow;
				dr.EndEdit();
				OrderRecord or = (OrderRecord)dr.SourceObject;
			}
		}

		/// <summary>
		/// Pick-only combo for the CustomsFormType column, holding CustomsFormTypeClass values.
		/// </summary>
		private void ConfigureCustomsFormTypeColumnEditor()
		{
			ComboBoxEditor cbe = new ComboBoxEditor();
			WinComboBox wcb = cbe.TemplateControl;
			wcb.TextBoxArea.ReadOnly = true;
			wcb.AllowFreeText = false;
			wcb.Columns.Add(new ColumnInfo("CustomsFormType", typeof(CustomsFormTypeClass)));
			cbe.ValueMember = "CustomsFormType";
			this.OrdersGrid.Columns["CustomsFormType"].CellEditorManager = cbe;
			this.OrdersGrid.Columns["CustomsFormType"].CellEditorManager.ActivatingControl +=
				new CellEditorEventHandler(CustomsFormTypeCell_ActivatingControl);
			this.OrdersGrid.Columns["CustomsFormType"].CellEditorManager.DeactivatingControl +=
				new CellEditorEventHandler(CustomsFormTypeCell_DeactivatingControl);
		}

		/// <summary>
		/// Fills the combo from the record's CustomsFormTypes and attaches the handler that writes
		/// each pick to CustomsFormType; no item is preselected here.
		/// </summary>
		private void CustomsFormTypeCell_ActivatingControl(object sender, CellEditorEventArgs e)
		{
			DataCell cell = e.Cell as DataCell;
			if (cell != null)
			{
				WinComboBox wcb = (WinComboBox)(e.Control);
				wcb.SelectedValueChanged += new EventHandler(CustomsFormTypeCellCB_SelectedValueChanged);
				DataRow dr = (DataRow)cell.ParentRow;
				dr.EndEdit();
				OrderRecord or = (OrderRecord)dr.SourceObject;
				wcb.Items.Clear();
				wcb.MaxDropDownItems = or.CustomsFormTypes.Count;
				foreach (CustomsFormTypeClass customsFormType in or.CustomsFormTypes)
				{
					wcb.Items.Add(customsFormType);
				}
			}
		}

		/// <summary>
		/// Writes the selected CustomsFormTypeClass to the current row's record, relying on the
		/// current row being the one being edited.
		/// </summary>
		private void CustomsFormTypeCellCB_SelectedValueChanged(object sender, EventArgs e)
		{
			DataRow dr = (DataRow)OrdersGrid.CurrentRow;
			if (dr != null)
			{
				//Modify to properly commit started edit if the user changes the combobox value.
				//This will force the grid to set the control's value to the data item.  See CQ 021374
				dr.EndEdit();
				OrderRecord or = (OrderRecord)dr.SourceObject;
				WinComboBox wcb = (WinComboBox)sender;
				or.CustomsFormType = (CustomsFormTypeClass)(wcb.SelectedValue);
			}
		}

		/// <summary>
		/// Detaches the selection handler before committing the row, then sets CustomsFormType to
		/// the first entry of CustomsFormTypes if it is still null. That default requires the list
		/// to be non-empty.
		/// </summary>
		private void CustomsFormTypeCell_DeactivatingControl(object sender, CellEditorEventArgs e)
		{
			DataCell cell = e.Cell as DataCell;
			if (cell != null)
			{
				WinComboBox wcb = (WinComboBox)(e.Control);
				wcb.SelectedValueChanged -= new EventHandler(CustomsFormTypeCellCB_SelectedValueChanged);
				DataRow dr = (DataRow)cell.ParentRow;
				dr.EndEdit();
				OrderRecord or = (OrderRecord)dr.SourceObject;
				if (or.CustomsFormType == null) // Customs Form Type was not changed
				{
					or.CustomsFormType = (CustomsFormTypeClass)(or.CustomsFormTypes[0]);
				}
			}
		}

		/// <summary>
		/// Pick-only combo for the CustomsContentType column, holding CustomsContentTypeClass
		/// values.
		/// </summary>
		private void ConfigureCustomsContentTypeColumnEditor()
		{
			ComboBoxEditor cbe = new ComboBoxEditor();
			WinComboBox wcb = cbe.TemplateControl;
			wcb.TextBoxArea.ReadOnly = true;
			wcb.AllowFreeText = false;
			wcb.Columns.Add(new ColumnInfo("CustomsContentType", typeof(CustomsContentTypeClass)));
			cbe.ValueMember = "CustomsContentType";
			this.OrdersGrid.Columns["CustomsContentType"].CellEditorManager = cbe;
			this.OrdersGrid.Columns["CustomsContentType"].CellEditorManager.ActivatingControl +=
				new CellEditorEventHandler(CustomsContentTypeCell_ActivatingControl);
			this.OrdersGrid.Columns["CustomsContentType"].CellEditorManager.DeactivatingControl +=
				new CellEditorEventHandler(CustomsContentTypeCell_DeactivatingControl);
		}

		/// <summary>
		/// Unlike the other activation handlers, this one takes the row from OrdersGrid.CurrentRow
		/// rather than from the event's cell, and it does not commit the row first. It fills the
		/// combo from the record's CustomsContentTypes and attaches no selection handler.
		/// </summary>
		private void CustomsContentTypeCell_ActivatingControl(object sender, CellEditorEventArgs e)
		{
			WinComboBox wcb = (WinComboBox)(e.Control);
			DataRow dr = (DataRow)OrdersGrid.CurrentRow;
			OrderRecord or = (OrderRecord)dr.SourceObject;
			wcb.Items.Clear();
			wcb.MaxDropDownItems = or.CustomsContentTypes.Count;
			foreach (CustomsContentTypeClass customsContent in or.CustomsContentTypes)
			{
				wcb.Items.Add(customsContent);
			}
			// This later assignment is the one that holds, so at most 5 rows show at a time; for
			// example, 8 content types scroll within a 5-row drop-down.
			wcb.MaxDropDownItems = 5;
		}

		/// <summary>
		/// Sets CustomsContentType to the first entry of CustomsContentTypes when the record still
		/// has none, using the grid's current row as the activation handler does.
		/// </summary>
		private void CustomsContentTypeCell_DeactivatingControl(object sender, CellEditorEventArgs e)
		{
			DataRow dr = (DataRow)OrdersGrid.CurrentRow;
			OrderRecord or = (OrderRecord)dr.SourceObject;
			if (or.CustomsContentType == null) // Customs Content Type was not changed
			{
				or.CustomsContentType = (CustomsContentTypeClass)(or.CustomsContentTypes[0]);
			}
		}

		/// <summary>
		/// Gives each of the five CustomsCountry columns its own pick-only string combo. All five
		/// share one activation handler and one deactivation handler, and both read the edited
		/// column through the event's cell.
		/// </summary>
		private void ConfigureCustomsCountryColumnEditor()
		{
			//Customs country one
			ComboBoxEditor cbe = new ComboBoxEditor();
			WinComboBox wcb = cbe.TemplateControl;
			wcb.TextBoxArea.ReadOnly = true;
			wcb.AllowFreeText = false;
			wcb.Columns.Add(new ColumnInfo("CustomsCountry1", typeof(string)));
			cbe.ValueMember = "CustomsCountry1";
			this.OrdersGrid.Columns["CustomsCountry1"].CellEditorManager = cbe;
			this.OrdersGrid.Columns["CustomsCountry1"].CellEditorManager.ActivatingControl += new CellEditorEventHandler(CustomsCountryCell_ActivatingControl);
			this.OrdersGrid.Columns["CustomsCountry1"].CellEditorManager.DeactivatingControl +=
				new CellEditorEventHandler(CustomsCountryCell_DeactivatingControl);
			//Customs country two
			cbe = new ComboBoxEditor();
			wcb = cbe.TemplateControl;
			wcb.TextBoxArea.ReadOnly = true;
			wcb.AllowFreeText = false;
			wcb.Columns.Add(new ColumnInfo("CustomsCountry2", typeof(string)));
			cbe.ValueMember = "CustomsCountry2";
			this.OrdersGrid.Columns["CustomsCountry2"].CellEditorManager = cbe;
			this.OrdersGrid.Columns["CustomsCountry2"].CellEditorManager.ActivatingControl += new CellEditorEventHandler(CustomsCountryCell_ActivatingControl);
			this.OrdersGrid.Columns["CustomsCountry2"].CellEditorManager.DeactivatingControl +=
				new CellEditorEventHandler(CustomsCountryCell_DeactivatingControl);
			//Customs country three
			cbe = new ComboBoxEditor();
			wcb = cbe.TemplateControl;
			wcb.TextBoxArea.ReadOnly = true;
			wcb.AllowFreeText = false;
			wcb.Columns.Add(new ColumnInfo("CustomsCountry3", typeof(string)));
			cbe.ValueMember = "CustomsCountry3";
			this.OrdersGrid.Columns["CustomsCountry3"].CellEditorManager = cbe;
			this.OrdersGrid.Columns["CustomsCountry3"].CellEditorManager.ActivatingControl += new CellEditorEventHandler(CustomsCountryCell_ActivatingControl);
			this.OrdersGrid.Columns["CustomsCountry3"].CellEditorManager.DeactivatingControl +=
				new CellEditorEventHandler(CustomsCountryCell_DeactivatingControl);
			//Customs country four
			cbe = new ComboBoxEditor();
			wcb = cbe.TemplateControl;
			wcb.TextBoxArea.ReadOnly = true;
			wcb.AllowFreeText = false;
			wcb.Columns.Add(new ColumnInfo("CustomsCountry4", typeof(string)));
			cbe.ValueMember = "CustomsCountry4";
			this.OrdersGrid.Columns["CustomsCountry4"].CellEditorManager = cbe;
			this.OrdersGrid.Columns["CustomsCountry4"].CellEditorManager.ActivatingControl += new CellEditorEventHandler(CustomsCountryCell_ActivatingControl);
			this.OrdersGrid.Columns["CustomsCountry4"].CellEditorManager.DeactivatingControl +=
				new CellEditorEventHandler(CustomsCountryCell_DeactivatingControl);
			//Customs country five
			cbe = new ComboBoxEditor();
			wcb = cbe.TemplateControl;
			wcb.TextBoxArea.ReadOnly = true;
			wcb.AllowFreeText = false;
			wcb.Columns.Add(new ColumnInfo("CustomsCountry5", typeof(string)));
			cbe.ValueMember = "CustomsCountry5";
			this.OrdersGrid.Columns["CustomsCountry5"].CellEditorManager = cbe;
			this.OrdersGrid.Columns["CustomsCountry5"].CellEditorManager.ActivatingControl += new CellEditorEventHandler(CustomsCountryCell_ActivatingControl);
			this.OrdersGrid.Columns["CustomsCountry5"].CellEditorManager.DeactivatingControl +=
				new CellEditorEventHandler(CustomsCountryCell_DeactivatingControl);
		}

		/// <summary>
		/// Builds an alphabetical list of country names from Form1.CountryListArray with UNITED
		/// STATES added, then selects the cell's current text if it is in the list. The drop-down
		/// shows 10 rows at a time.
		/// </summary>
		private void CustomsCountryCell_ActivatingControl(object sender, CellEditorEventArgs e)
		{
			WinComboBox wcb = (WinComboBox)(e.Control);
			wcb.MaxDropDownItems = 10;
			ArrayList countries = new ArrayList();

			// Reserves index 0 so that it can be overwritten after the loop.
			countries.Add("  ");// placeholder
			foreach (Country country in Form1.CountryListArray)
			{
				countries.Add(country.CountryName);
			}

			// The placeholder is replaced before sorting, so UNITED STATES lands in its
			// alphabetical place. For example, [placeholder, CANADA, MEXICO] becomes [UNITED
			// STATES, CANADA, MEXICO] and then [CANADA, MEXICO, UNITED STATES].
			countries[0] = "UNITED STATES";// replace placeholder
			countries.Sort();

			foreach (string country in countries)
			{
				wcb.Items.Add(country);
			}
			Cell cell = e.Cell;
			// Find matches on the cell's text; when nothing matches, no index is set and the
			// selection is left as it was.
			int index = wcb.Find(cell.Value.ToString());
			if (index >= 0)
			{
				wcb.SelectedIndex = index;
			}
		}

		/// <summary>
		/// When the editor closes with no selected item, the cell is given UNITED STATES as a
		/// default; otherwise the cell keeps whatever the editor committed.
		/// </summary>
		private void CustomsCountryCell_DeactivatingControl(object sender, CellEditorEventArgs e)
		{
			Cell cell = e.Cell;
			WinComboBox wcb = (WinComboBox)(e.Control);
			if (wcb.SelectedItem == null)
			{
				cell.Value = "UNITED STATES";
			}
		}

		/// <summary>
		/// Turns the Customs Editor column into a clickable button column. One WinButton serves as
		/// the template for both the editor and the viewer, and clicks go to
		/// CustomsButtonEditorCell_Click. Each call adds another Click handler to the row template,
		/// so it should run once.
		/// </summary>
		private void ConfigureCustomsButtonEditor()
		{
			//Create the WinButton with the ButtonType you want for the ButtonEditor.
			WinButton button = new WinButton("Customs");
			button.ButtonType = new ButtonType((ButtonBackgroundImageType)7, (ButtonImageType)45);

			//Set the CellEditor to the WinButton.
			//The second and third parameters dictate that the button will 'click' on the first mouse down and the button will
			//appear in 3D fashion while pressed.
			this.OrdersGrid.Columns["Customs Editor"].CellEditorManager = new CellEditorManager(button, "", true, true);

			//Unfortunately the WinButton does not currently have a valid Appearance Style so in this example we have to manually set
			//the CellViewer to wear the button as well.
			this.OrdersGrid.Columns["Customs Editor"].CellViewerManager = new CellViewerManager(button, "");

			//Since we have set the CellEditor and CellViewer to contain WinButtons, we need to set ReadOnly to true since the WinButton
			//does not have a Text Property.
			this.OrdersGrid.Columns["Customs Editor"].ReadOnly = true;

			//We use the Click event to determine when the button has been clicked (which with all button interaction with grid editors
			//corresponds to when the Down-Up click is performed on the button)  We use the selected row when the event is fired to determine which row
			//has had its button clicked.
			this.OrdersGrid.DataRowTemplate.Cells["Customs Editor"].Click += new EventHandler(CustomsButtonEditorCell_Click);
		}
	}
}
