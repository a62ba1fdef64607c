/*
 * Loads and saves the program's settings as XML files. Some files sit directly under
 * AppDataDirectory, some in a per-profile folder, and some beside the order lookup or batch print
 * data file. Most loaders clear a typed table, read the file with the schema ignored, and point an
 * Active* field at row 0. When the file is missing, unreadable or empty, they add a fresh default
 * row instead, so that field is always set afterwards. Savers build new rows or tables from the
 * live window, splitters and grid columns and write them back, reporting failures in a
 * DetailMessageBox. Grid column layouts travel as DataTables through XmlSerializer and are matched
 * back to columns by name.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Data;
using System.Drawing;

#region Quatalix Using Directives

using TalleRel.Plugins.Interfaces;
using TalleRel.Common;
using TalleRel.AddressBook;
using SLK.Utilities;
using Rebex.Net;
using System.ServiceModel.Security;

#endregion

namespace Quatalix.Galaxy
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		#region Public and Private Methods

		/// <summary>
		/// Clears seven service flags on the active profile in memory only; nothing here writes
		/// them to disk, so they persist only if the profile is saved later.
		/// </summary>
		private void DisableCNSBPservices()
		{
			ActiveProfile.bShowPriorityMailLargeFlatRateBoardGameBox = false;
			ActiveProfile.bShowPriorityMailGiftCardFlatRateEnvelope = false;
			ActiveProfile.bShowPriorityMailWindowFlatRateEnvelope = false;
			ActiveProfile.bShowPriorityMailCardboardFlatRateEnvelope = false;

			ActiveProfile.bShowPriorityMailIntlLargeVideoBox = false;
			ActiveProfile.bShowPriorityMailIntlFlatRateDvdBox = false;
			ActiveProfile.bShowPriorityMailIntlLargeFlatRateBoardGameBox = false;
		}

		/// <summary>
		/// Returns true only when a row ends up at index 0 after a read attempt. The file is
		/// expected at AppDataDirectory\Profiles\&lt;ProfileSafeName&gt;\Post-Back
		/// Options\Settings.xml.
		/// </summary>
		private bool LoadPostBackOptions(string ProfileSafeName)
		{
			string XMLPath = AppDataDirectory + "\\Profiles\\" + ProfileSafeName + "\\Post-Back Options\\" + "Settings.xml";
			// Clearing first means rows from a previously loaded profile cannot survive into this
			// one, and the Rows.Count test below sees only this file's rows.
			Galaxy_Profile_PostBackOptions.Fields.Clear();

			if (new FileInfo(XMLPath).Exists) {
				try {
					// IgnoreSchema reads only data that fits the typed table's existing columns;
					// elements with no matching column are dropped.
					Galaxy_Profile_PostBackOptions.ReadXml(XMLPath, XmlReadMode.IgnoreSchema);
				} catch (Exception ex) {
					// Fallback after a failed read: a default row is added before the dialog, so
					// the count test below is then positive and the method still returns true. It
					// uses row 0, which is this fallback row unless the failed read had already
					// added rows.
					ActiveProfilePostBackOptions = Galaxy_Profile_PostBackOptions.Fields.NewFieldsRow();
					Galaxy_Profile_PostBackOptions.Fields.AddFieldsRow(ActiveProfilePostBackOptions);

					Cursor.Current = Cursors.Default;
					DetailMessageBox expansionMessageBox = new DetailMessageBox(AppTitle + " could not read the post-back options.", ex.ToString(), AppTitle);
					expansionMessageBox.Owner = this;
					expansionMessageBox.ShowDialog();
				}

				if (Galaxy_Profile_PostBackOptions.Fields.Rows.Count > 0) {
					ActiveProfilePostBackOptions = Galaxy_Profile_PostBackOptions.Fields[0];
					// New or loaded rows can hold DBNull in columns the file lacked; the
					// null-fixing pass turns those into typed defaults before any code reads them
					// through the typed properties.
					ActiveProfilePostBackOptionsFixNulls();
					// The safe name is stamped onto the row rather than trusted from the file, so
					// a profile folder copied under another name still reports its own name.
					ActiveProfilePostBackOptions.ProfileSafeName = ProfileSafeName;

					return true;
				} else {
					// File existed but held no Fields rows, for example an empty root element; a
					// default row is used and the method falls through to return false.
					ActiveProfilePostBackOptions = Galaxy_Profile_PostBackOptions.Fields.NewFieldsRow();
					Galaxy_Profile_PostBackOptions.Fields.AddFieldsRow(ActiveProfilePostBackOptions);
				}
			} else {
				ActiveProfilePostBackOptions = Galaxy_Profile_PostBackOptions.Fields.NewFieldsRow();
				Galaxy_Profile_PostBackOptions.Fields.AddFieldsRow(ActiveProfilePostBackOptions);
			}

			// Returns false whenever no file was found or it held no rows. The active row is then
			// a new row with the defaults, naming the profile so that it is saved.
			ActiveProfilePostBackOptions.ProfileSafeName = ProfileSafeName;
			return false;
		}

		/// <summary>
		/// Same load pattern as the post-back options, for Profiles\&lt;ProfileSafeName&gt;\Customs
		/// Options\Settings.xml, filling ActiveProfileCustomsOptions. Returns false when defaults
		/// had to be created.
		/// </summary>
		private bool LoadCustomsOptions(string ProfileSafeName)
		{
			string XMLPath = AppDataDirectory + "\\Profiles\\" + ProfileSafeName + "\\Customs Options\\" + "Settings.xml";
			Galaxy_Profile_CustomsOptions.Fields.Clear();

			if (new FileInfo(XMLPath).Exists) {
				try {
					Galaxy_Profile_CustomsOptions.ReadXml(XMLPath, XmlReadMode.IgnoreSchema);
				} catch (Exception ex) {
					// A default row is added before the dialog, so the count test below succeeds
					// and a read error still yields true with a usable row.
					ActiveProfileCustomsOptions = Galaxy_Profile_CustomsOptions.Fields.NewFieldsRow();
					Galaxy_Profile_CustomsOptions.Fields.AddFieldsRow(ActiveProfileCustomsOptions);

					Cursor.Current = Cursors.Default;
					DetailMessageBox expansionMessageBox = new DetailMessageBox(AppTitle + " could not read the settings for this profile.", ex.ToString(), AppTitle);
					expansionMessageBox.Owner = this;
					expansionMessageBox.ShowDialog();
				}

				if (Galaxy_Profile_CustomsOptions.Fields.Rows.Count > 0) {
					ActiveProfileCustomsOptions = Galaxy_Profile_CustomsOptions.Fields[0];
					// Must run after the row is chosen and before ProfileSafeName is set, because
					// it works on Rows[0] of this table.
					ActiveProfileCustomsOptionsFixNulls();
					ActiveProfileCustomsOptions.ProfileSafeName = ProfileSafeName;

					return true;
				} else {
					ActiveProfileCustomsOptions = Galaxy_Profile_CustomsOptions.Fields.NewFieldsRow();
					Galaxy_Profile_CustomsOptions.Fields.AddFieldsRow(ActiveProfileCustomsOptions);
				}
			} else {
				ActiveProfileCustomsOptions = Galaxy_Profile_CustomsOptions.Fields.NewFieldsRow();
				Galaxy_Profile_CustomsOptions.Fields.AddFieldsRow(ActiveProfileCustomsOptions);
			}

			ActiveProfileCustomsOptions.ProfileSafeName = ProfileSafeName;
			return false;
		}

		/// <summary>
		/// Static, so it reads the static order-lookup source and shows its error dialog without an
		/// owner window. Settings live in "Shipping List Settings.xml" in the same folder as that
		/// source's XML file. Returns false when there is no source, no path, no usable row, or any
		/// exception. Unlike the profile loaders, it neither fixes nulls nor stamps a profile name.
		/// </summary>
		public static bool LoadBatchPrintOptions()
		{
			// Without a source or a path there is no folder to look in, so nothing is cleared and
			// the previous ActiveProfileBatchPrintOptions stays as it was.
			if (SourceDataSourceOrderLookup == null)
				return false;

			if (SourceDataSourceOrderLookup.XmlFilePath.Length == 0)
				return false;

			try {
				// GetDirectoryName drops the file name. For C:\Data\Orders.xml the result is
				// C:\Data\Shipping List Settings.xml.
				string XMLPath = Path.GetDirectoryName(SourceDataSourceOrderLookup.XmlFilePath) + "\\" + "Shipping List Settings.xml";
				Galaxy_Profile_BatchPrintOptions.Fields.Clear();

				if (new FileInfo(XMLPath).Exists) {
					try {
						Galaxy_Profile_BatchPrintOptions.ReadXml(XMLPath, XmlReadMode.IgnoreSchema);
					} catch (Exception ex) {
						ActiveProfileBatchPrintOptions = Galaxy_Profile_BatchPrintOptions.Fields.NewFieldsRow();
						Galaxy_Profile_BatchPrintOptions.Fields.AddFieldsRow(ActiveProfileBatchPrintOptions);

						Cursor.Current = Cursors.Default;
						DetailMessageBox expansionMessageBox = new DetailMessageBox(AppTitle + " could not read the batch print settings.", ex.ToString(), AppTitle);
						expansionMessageBox.ShowDialog();
					}
					// After a read error the fallback row added in the catch makes this count
					// positive, so the method returns true in that case as well.
					if (Galaxy_Profile_BatchPrintOptions.Fields.Rows.Count > 0) {
						ActiveProfileBatchPrintOptions = Galaxy_Profile_BatchPrintOptions.Fields[0];

						return true;
					} else {
						ActiveProfileBatchPrintOptions = Galaxy_Profile_BatchPrintOptions.Fields.NewFieldsRow();
						Galaxy_Profile_BatchPrintOptions.Fields.AddFieldsRow(ActiveProfileBatchPrintOptions);
					}
				} else {
					ActiveProfileBatchPrintOptions = Galaxy_Profile_BatchPrintOptions.Fields.NewFieldsRow();
					Galaxy_Profile_BatchPrintOptions.Fields.AddFieldsRow(ActiveProfileBatchPrintOptions);
				}

				return false;
			} catch {
				return false;
			}
		}

		/// <summary>
		/// Restores the postage log splitter from "Postage Log Settings.xml". Then, only if that
		/// file exists, it applies saved column widths and order from "Postage Log Column
		/// Settings.xml". Any exception in either step lands in the outer catch and is shown,
		/// leaving the grid partly adjusted.
		/// </summary>
		private void LoadPostageLogSettings()
		{
			string XMLPath = System.IO.Path.Combine(AppDataDirectory, "Postage Log Settings.xml");

			Postage_Log_Settings postageLogSettings = new Postage_Log_Settings();
			try {
				if (new FileInfo(XMLPath).Exists) {
					try {
						postageLogSettings.ReadXml(XMLPath, System.Data.XmlReadMode.IgnoreSchema);
					} catch (Exception ex) {
						Cursor.Current = Cursors.Default;
						DetailMessageBox expansionMessageBox = new DetailMessageBox(AppTitle + " could not read the postage log settings.", ex.ToString(), AppTitle);
						expansionMessageBox.Owner = this;
						expansionMessageBox.ShowDialog();
						// Returning here skips the column settings file too, even if it is
						// readable.
						return;
					}
					if (postageLogSettings.Fields.Rows.Count > 0) {
						Postage_Log_Settings.FieldsRow frow = postageLogSettings.Fields.NewFieldsRow();
						frow = postageLogSettings.Fields[0];
						// The stored distance is assigned as is; a value the splitter rejects
						// throws and is reported by the outer catch.
						PostageLogSplitContainer.SplitterDistance = frow.SplitterPosition;
					}

					// Open postage log column settings
					XMLPath = System.IO.Path.Combine(AppDataDirectory, "Postage Log Column Settings.xml");
					if (System.IO.File.Exists(XMLPath)) {
						System.IO.FileStream fstream = new System.IO.FileStream(XMLPath, System.IO.FileMode.OpenOrCreate);
						System.IO.TextReader reader = new System.IO.StreamReader(fstream);
						System.Data.DataTable dataTable = new System.Data.DataTable();
						System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(System.Data.DataTable));
						// The file holds a DataTable serialized by SavePostageLogSettings, with
						// one row per grid column carrying Name, Width, Visible and DisplayIndex.
						dataTable = (System.Data.DataTable)serializer.Deserialize(reader);
						reader.Close();

						bool foundMailerId = false;
						bool foundOutReturn = false;
						foreach (DataRow thisRow in dataTable.Rows) {
							// Saved names that no longer match a grid column are skipped, so
							// columns removed from the grid do not break loading.
							if (PostageLogDataGridView.Columns[((string)thisRow["Name"])] != null) {
								// These two flags record whether the saved layout already knew
								// MAILER_ID and OUT_RETURN. If a flag stays false, the file
								// predates that column, and the column is placed by the code after
								// the loop.
								if (PostageLogDataGridView.Columns[((string)thisRow["Name"])].Name == "MAILER_ID") {
									foundMailerId = true;
								}
								if ((string)thisRow["Name"] == "OUT_RETURN") {
									foundOutReturn = true;
								}

								// PID is always forced hidden, whatever width or order was saved
								// for it.
								if ((string)thisRow["Name"] == "PID") {
									PostageLogDataGridView.Columns[((string)thisRow["Name"])].Visible = false;
								} else {
									// Only Width and DisplayIndex are applied from each row, and
									// each only if the saved table has that column. A file lacking
									// either still loads. The saved Visible value is not read
									// here.
									if (thisRow.Table.Columns.Contains("Width")) {
										PostageLogDataGridView.Columns[((string)thisRow["Name"])].Width = (int)thisRow["Width"];
									}
									if (thisRow.Table.Columns.Contains("DisplayIndex")) {
										PostageLogDataGridView.Columns[((string)thisRow["Name"])].DisplayIndex = (int)thisRow["DisplayIndex"];
									}
								}
							}
						}
						// Places MAILER_ID just before POSTAGE_AMOUNT when the saved layout lacked
						// it. With POSTAGE_AMOUNT at display index 5, MAILER_ID is set to 4. The >
						// 0 test keeps the target from going below 0.
						if (!foundMailerId && PostageLogDataGridView.Columns["POSTAGE_AMOUNT"].DisplayIndex > 0) {
							PostageLogDataGridView.Columns["MAILER_ID"].DisplayIndex = PostageLogDataGridView.Columns["POSTAGE_AMOUNT"].DisplayIndex - 1;
						}
						if (!foundOutReturn) {
							// Stays -1 if no POSTAGE_AMOUNT column is found, in which case
							// OUT_RETURN is left where it is.
							int startIndex = -1;
							foreach (DataGridViewColumn column in PostageLogDataGridView.Columns) {
								if (column.Name == "POSTAGE_AMOUNT") {
									startIndex = column.DisplayIndex;
									break;
								}
							}

							if (startIndex >= 0) {
								// OUT_RETURN is moved to just after POSTAGE_AMOUNT. Columns
								// between that point and OUT_RETURN's display index, as read at
								// the moment of each comparison, are pushed one place right. With
								// POSTAGE_AMOUNT at 3, OUT_RETURN goes to 4.
								foreach (DataGridViewColumn column in PostageLogDataGridView.Columns) {
									if (column.Name == "OUT_RETURN") {
										column.DisplayIndex = startIndex + 1;
									} else if (column.DisplayIndex > startIndex && column.DisplayIndex < PostageLogDataGridView.Columns["OUT_RETURN"].DisplayIndex) {
										column.DisplayIndex += 1;
									}
								}
							}
						}
					}
				}

			} catch (Exception ex) {
				Cursor.Current = Cursors.Default;
				DetailMessageBox expansionMessageBox = new DetailMessageBox(AppTitle + " could not read the postage log settings.", ex.ToString(), AppTitle);
				expansionMessageBox.Owner = this;
				expansionMessageBox.ShowDialog();
			}
		}

		/// <summary>
		/// Restores only the address book splitter distance from "Address Book Settings.xml" in
		/// AppDataDirectory. A missing file leaves the splitter as designed. A read error is shown
		/// and ends the method.
		/// </summary>
		private void LoadAddressBookSettings()
		{
			string XMLPath = System.IO.Path.Combine(AppDataDirectory, "Address Book Settings.xml");

			AddressBookSettings addressBookSettings = new AddressBookSettings();
			AddressBookSettings.FieldsRow frow;
			try {
				if (new FileInfo(XMLPath).Exists) {
					try {
						((DataSet)addressBookSettings).ReadXml(XMLPath, System.Data.XmlReadMode.IgnoreSchema);
					} catch (Exception ex) {
						Cursor.Current = Cursors.Default;
						DetailMessageBox expansionMessageBox = new DetailMessageBox(AppTitle + " could not read the address book settings.", ex.ToString(), AppTitle);
						expansionMessageBox.Owner = this;
						expansionMessageBox.ShowDialog();
						return;
					}

					if (((DataTable)addressBookSettings.Fields).Rows.Count > 0) {
						frow = addressBookSettings.Fields.NewFieldsRow();
						frow = addressBookSettings.Fields[0];
						// Only row 0 is used; an empty Fields table leaves the splitter untouched.
						AddressBookSplitContainer.SplitterDistance = frow.SplitterPosition;
					}
				}
			} catch (Exception ex) {
				// Catches failures outside the read itself, such as a splitter distance the
				// container rejects.
				Cursor.Current = Cursors.Default;
				DetailMessageBox expansionMessageBox = new DetailMessageBox(AppTitle + " could not read the address book settings.", ex.ToString(), AppTitle);
				expansionMessageBox.Owner = this;
				expansionMessageBox.ShowDialog();
			}
		}

		/// <summary>
		/// Replaces DBNull in row 0 of Galaxy_Profile.Fields with a default per column type: "" for
		/// string, false for bool, 0 for int and double, and a space for char. Columns of any other
		/// type keep DBNull. Row 0 must exist, or the indexer throws before the per-column try is
		/// reached.
		/// </summary>
		private void ActiveProfileFixNulls()
		{
			foreach (DataColumn fieldColumn in Galaxy_Profile.Fields.Columns) {
				if ((Galaxy_Profile.Fields.Rows[0][fieldColumn.ColumnName].GetType() == typeof(DBNull))) {
					// A failure on one column, for example one that refuses the value, is
					// swallowed so the remaining columns are still filled.
					try {
						if ((fieldColumn.DataType == typeof(string))) {
							Galaxy_Profile.Fields.Rows[0][fieldColumn.ColumnName] = "";
						} else if ((fieldColumn.DataType == typeof(bool))) {
							Galaxy_Profile.Fields.Rows[0][fieldColumn.ColumnName] = false;
						} else if ((fieldColumn.DataType == typeof(int))) {
							Galaxy_Profile.Fields.Rows[0][fieldColumn.ColumnName] = 0;
						} else if ((fieldColumn.DataType == typeof(double))) {
							Galaxy_Profile.Fields.Rows[0][fieldColumn.ColumnName] = 0;
						} else if ((fieldColumn.DataType == typeof(char))) {
							Galaxy_Profile.Fields.Rows[0][fieldColumn.ColumnName] = ' ';
						}
					} catch {
					}
				}
			}
		}

		/// <summary>
		/// Same DBNull replacement as ActiveProfileFixNulls, applied to row 0 of the post-back
		/// options table that LoadPostBackOptions has just selected.
		/// </summary>
		private void ActiveProfilePostBackOptionsFixNulls()
		{
			foreach (DataColumn fieldColumn in Galaxy_Profile_PostBackOptions.Fields.Columns) {
				if ((Galaxy_Profile_PostBackOptions.Fields.Rows[0][fieldColumn.ColumnName].GetType() == typeof(DBNull))) {
					try {
						if ((fieldColumn.DataType == typeof(string))) {
							Galaxy_Profile_PostBackOptions.Fields.Rows[0][fieldColumn.ColumnName] = "";
						} else if ((fieldColumn.DataType == typeof(bool))) {
							Galaxy_Profile_PostBackOptions.Fields.Rows[0][fieldColumn.ColumnName] = false;
						} else if ((fieldColumn.DataType == typeof(int))) {
							Galaxy_Profile_PostBackOptions.Fields.Rows[0][fieldColumn.ColumnName] = 0;
						} else if ((fieldColumn.DataType == typeof(double))) {
							Galaxy_Profile_PostBackOptions.Fields.Rows[0][fieldColumn.ColumnName] = 0;
						} else if ((fieldColumn.DataType == typeof(char))) {
							Galaxy_Profile_PostBackOptions.Fields.Rows[0][fieldColumn.ColumnName] = ' ';
						}
					} catch {
					}
				}
			}
		}

		/// <summary>
		/// Same DBNull replacement, applied to row 0 of the customs options table.
		/// LoadCustomsOptions calls it once the active row is chosen.
		/// </summary>
		private void ActiveProfileCustomsOptionsFixNulls()
		{
			foreach (DataColumn fieldColumn in Galaxy_Profile_CustomsOptions.Fields.Columns) {
				if ((Galaxy_Profile_CustomsOptions.Fields.Rows[0][fieldColumn.ColumnName].GetType() == typeof(DBNull))) {
					try {
						if ((fieldColumn.DataType == typeof(string))) {
							Galaxy_Profile_CustomsOptions.Fields.Rows[0][fieldColumn.ColumnName] = "";
						} else if ((fieldColumn.DataType == typeof(bool))) {
							Galaxy_Profile_CustomsOptions.Fields.Rows[0][fieldColumn.ColumnName] = false;
						} else if ((fieldColumn.DataType == typeof(int))) {
							Galaxy_Profile_CustomsOptions.Fields.Rows[0][fieldColumn.ColumnName] = 0;
						} else if ((fieldColumn.DataType == typeof(double))) {
							Galaxy_Profile_CustomsOptions.Fields.Rows[0][fieldColumn.ColumnName] = 0;
						} else if ((fieldColumn.DataType == typeof(char))) {
							Galaxy_Profile_CustomsOptions.Fields.Rows[0][fieldColumn.ColumnName] = ' ';
						}
					} catch {
					}
				}
			}
		}

		/// <summary>
		/// Same DBNull replacement, applied to row 0 of the batch print options table. It needs at
		/// least one row in that table.
		/// </summary>
		private void ActiveProfileBatchPrintOptionsFixNulls()
		{
			foreach (DataColumn fieldColumn in Galaxy_Profile_BatchPrintOptions.Fields.Columns) {
				if ((Galaxy_Profile_BatchPrintOptions.Fields.Rows[0][fieldColumn.ColumnName].GetType() == typeof(DBNull))) {
					try {
						if ((fieldColumn.DataType == typeof(string))) {
							Galaxy_Profile_BatchPrintOptions.Fields.Rows[0][fieldColumn.ColumnName] = "";
						} else if ((fieldColumn.DataType == typeof(bool))) {
							Galaxy_Profile_BatchPrintOptions.Fields.Rows[0][fieldColumn.ColumnName] = false;
						} else if ((fieldColumn.DataType == typeof(int))) {
							Galaxy_Profile_BatchPrintOptions.Fields.Rows[0][fieldColumn.ColumnName] = 0;
						} else if ((fieldColumn.DataType == typeof(double))) {
							Galaxy_Profile_BatchPrintOptions.Fields.Rows[0][fieldColumn.ColumnName] = 0;
						} else if ((fieldColumn.DataType == typeof(char))) {
							Galaxy_Profile_BatchPrintOptions.Fields.Rows[0][fieldColumn.ColumnName] = ' ';
						}
					} catch {
					}
				}
			}
		}

		/// <summary>
		/// Loads the batch print grid layout for a profile. "Grid Settings 1.xml" holds a
		/// serialized DataTable of columns, and "Grid Settings 2.xml" is a typed Fields table whose
		/// row 0 becomes ActiveProfileBatchPrintGridOptions2. The guard tests the active profile's
		/// name, while the folder path is built from the parameter.
		/// </summary>
		private void LoadOrdersGridSettings2(string profilesafename)
		{
			if (ActiveProfile.ProfileSafeName.Length > 0) {
				string profileFolder = AppDataDirectory + "\\Profiles\\" + profilesafename;
				if (!System.IO.Directory.Exists(profileFolder)) {
					// Creating the folder here means the later save methods can write into it
					// without checking again.
					System.IO.Directory.CreateDirectory(profileFolder);
				}

				XmlSerializer serializer = new XmlSerializer(typeof(DataTable));
				string myXMLpath = System.IO.Path.Combine(profileFolder, "Grid Settings 1.xml");
				if (System.IO.File.Exists(myXMLpath)) {
					System.IO.FileStream fstream = new System.IO.FileStream(myXMLpath, System.IO.FileMode.OpenOrCreate);
					System.IO.TextReader reader = new System.IO.StreamReader(fstream);

					try {
						// On success this replaces the whole table in
						// ActiveProfileBatchPrintGridOptions1. SaveOrdersGridSettings2 later
						// rebuilds the same field from the live grid.
						ActiveProfileBatchPrintGridOptions1 = (DataTable)serializer.Deserialize(reader);
					} catch (InvalidOperationException err) {
						DetailMessageBox expansionMessageBox = new DetailMessageBox("The batch print grid settings could not be loaded.", err.Message, AppTitle);
						expansionMessageBox.Owner = this;
						expansionMessageBox.ShowDialog();
						// A malformed Grid Settings 1 ends the method here, so Grid Settings 2 is
						// not loaded and ActiveProfileBatchPrintGridOptions2 keeps its previous
						// value.
						return;
					}

					reader.Close();
				}

				try {
					string ordersgridsettings2 = System.IO.Path.Combine(profileFolder, "Grid Settings 2.xml");
					Galaxy_Profile_BatchPrintGridOptions.Fields.Clear();
					if (new FileInfo(ordersgridsettings2).Exists) {
						try {
							Galaxy_Profile_BatchPrintGridOptions.ReadXml(ordersgridsettings2, XmlReadMode.IgnoreSchema);
						} catch (Exception ex) {
							// The fallback row is added before the dialog; the count test below
							// then picks row 0, so ActiveProfileBatchPrintGridOptions2 is non-null
							// after any read failure.
							ActiveProfileBatchPrintGridOptions2 = Galaxy_Profile_BatchPrintGridOptions.Fields.NewFieldsRow();
							Galaxy_Profile_BatchPrintGridOptions.Fields.AddFieldsRow(ActiveProfileBatchPrintGridOptions2);

							Cursor.Current = Cursors.Default;
							DetailMessageBox expansionMessageBox = new DetailMessageBox(AppTitle + " could not read the batch print settings.", ex.ToString(), AppTitle);
							expansionMessageBox.Owner = this;
							expansionMessageBox.ShowDialog();
						}

						if (Galaxy_Profile_BatchPrintGridOptions.Fields.Rows.Count > 0) {
							ActiveProfileBatchPrintGridOptions2 = Galaxy_Profile_BatchPrintGridOptions.Fields[0];
						} else {
							ActiveProfileBatchPrintGridOptions2 = Galaxy_Profile_BatchPrintGridOptions.Fields.NewFieldsRow();
							Galaxy_Profile_BatchPrintGridOptions.Fields.AddFieldsRow(ActiveProfileBatchPrintGridOptions2);
						}
					} else {
						ActiveProfileBatchPrintGridOptions2 = Galaxy_Profile_BatchPrintGridOptions.Fields.NewFieldsRow();
						Galaxy_Profile_BatchPrintGridOptions.Fields.AddFieldsRow(ActiveProfileBatchPrintGridOptions2);
					}
				} catch (Exception ex1) {
					// Outer fallback for errors outside the inner read, such as a bad path. A
					// default row is still added so later saves have a row to write.
					ActiveProfileBatchPrintGridOptions2 = Galaxy_Profile_BatchPrintGridOptions.Fields.NewFieldsRow();
					Galaxy_Profile_BatchPrintGridOptions.Fields.AddFieldsRow(ActiveProfileBatchPrintGridOptions2);

					Cursor.Current = Cursors.Default;
					DetailMessageBox expansionMessageBox = new DetailMessageBox(AppTitle + " could not read the batch print settings.", ex1.ToString(), AppTitle);
					expansionMessageBox.Owner = this;
					expansionMessageBox.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Writes the program-wide settings as one Fields row: current profile, printers, reminder
		/// and column-update flags, data file versions, and window placement. It has no catch, so a
		/// write failure propagates to the caller.
		/// </summary>
		private void SaveGalaxySettings()
		{
			GalaxySettings galaxySettings = new GalaxySettings();
			GalaxySettings.FieldsRow frow = galaxySettings.Fields.NewFieldsRow();

			frow.CurrentProfileName = ActiveProfile.ProfileName;

			// An empty active printer name falls back to smallLabelPrinter, and the sheet printer
			// below to largeLabelPrinter, so the file never stores an empty printer when those
			// fields are set.
			if (GetActiveGalaxyLabelPrinter().Length > 0) {
				frow.LabelPrinter = GetActiveGalaxyLabelPrinter();
			} else {
				frow.LabelPrinter = smallLabelPrinter;
			}

			if (GetActiveGalaxySheetPrinter().Length > 0) {
				frow.SheetPrinter = GetActiveGalaxySheetPrinter();
			} else {
				frow.SheetPrinter = largeLabelPrinter;
			}

			frow.LastClientNotificationMessageID = ClientNotificationMessageID;

			// Updated when Country Listing file is updated
			frow.CountryListingFileVersion = CountryListingFileVersion;

			// Updated when Intl Zone Chart file is updated
			frow.IntlZoneChartFileVersion = InternationalZoneChartFileVersion;

			frow.PostageLogAcctBalanceColumnUpdated = postageLogAcctBalanceColumnUpdated;

			frow.SubmitManifestReminderDismissed = SubmitManifestReminderDismissed;
			frow.PostageLogReturnLabelTypeColumnUpdated = postageLogReturnLabelTypeColumnUpdated;
			frow.PostageLogCodAmountColumnUpdated = postageLogCodAmountColumnUpdated;
			frow.WebstoreFeatureReminderDismissed = WebstoreFeatureReminderDismissed;
			frow.CanadaReturnsReminderDismissed = CanadaReturnsReminderDismissed;
			frow.Jan2020ReminderDismissed = Jan2020ReminderDismissed;

			frow.PostageLogRetentionDays = PostageLogRetentionDays;

			// Stored as the inverse of the pending update flag: true once no country listing
			// update is pending.
			frow.Jan2016CountryFileResetDone = !bUpdateCountryListingFile;
			// When the start date is empty, the column is left at its default instead of being
			// written as an empty string.
			if (AmazonRedactStartDate.Length > 0) {
				frow.AmazonRedactStartDate = AmazonRedactStartDate;
			}

			// Save the window location and size
			frow.StartPositionX = this.Location.X;
			frow.StartPositionY = this.Location.Y;
			if (WindowState == FormWindowState.Maximized) {
				// int.MaxValue in both size fields marks a maximized window instead of a real
				// size. The position above is still saved.
				frow.StartFormWidth = int.MaxValue;
				frow.StartFormHeight = int.MaxValue;
			} else {
				frow.StartFormWidth = this.Size.Width;
				frow.StartFormHeight = this.Size.Height;
			}

			galaxySettings.Fields.AddFieldsRow(frow);

			string myXMLpath = AppDataDirectory + "\\Settings.xml";
			// The same data is written to Settings.xml and then Settings1.xml. A failure on the
			// first write throws before the second file is touched.
			galaxySettings.WriteXml(myXMLpath, XmlWriteMode.IgnoreSchema);

			myXMLpath = AppDataDirectory + "\\Settings1.xml";
			galaxySettings.WriteXml(myXMLpath, XmlWriteMode.IgnoreSchema);
		}

		/// <summary>
		/// Saves the OrdersGrid column layout as "Grid Settings.xml" beside the batch print source
		/// file. Each row records FieldName, width, sort direction, visibility and visible index.
		/// Nothing is written when the grid has no columns or the source has no path.
		/// </summary>
		private void SaveOrdersGridSettings()
		{
			if (OrdersGrid.Columns.Count > 0 && SourceDataSourceBatchPrint.XmlFilePath.Length > 0) {
				System.Data.DataTable dt = new System.Data.DataTable("Grid Settings");
				dt.Columns.Add("Name", typeof(string));
				dt.Columns.Add("Width", typeof(int));
				dt.Columns.Add("Sort", typeof(Xceed.Grid.SortDirection));
				dt.Columns.Add("Visible", typeof(bool));
				dt.Columns.Add("VisibleIndex", typeof(int));
				System.Data.DataRow dr;
				foreach (Xceed.Grid.Column column in OrdersGrid.Columns) {
					dr = dt.NewRow();
					// FieldName is stored, not the column's own name, so a reader must match on
					// the bound field name.
					dr["Name"] = column.FieldName;
					dr["Width"] = column.Width;
					dr["Sort"] = column.SortDirection;
					dr["Visible"] = column.Visible;
					dr["VisibleIndex"] = column.VisibleIndex;
					dt.Rows.Add(dr);
				}

				try {
					string myXMLpath = System.IO.Path.GetDirectoryName(SourceDataSourceBatchPrint.XmlFilePath) + "\\" + "Grid Settings.xml";
					XmlSerializer serializer = new XmlSerializer(typeof(DataTable));
					TextWriter writer = new StreamWriter(myXMLpath);
					serializer.Serialize(writer, dt);
					writer.Close();
				} catch (Exception err) {
					DetailMessageBox expansionMessageBox = new DetailMessageBox("The batch print grid settings could not be saved.", err.Message, AppTitle);
					expansionMessageBox.Owner = this;
					expansionMessageBox.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Profile-scoped counterpart of SaveOrdersGridSettings. It rebuilds
		/// ActiveProfileBatchPrintGridOptions1 from OrdersGrid and writes it to "Grid Settings
		/// 1.xml". It then writes the Grid Settings 2 table, both into the active profile's folder.
		/// It does nothing when there is no active profile name.
		/// </summary>
		private void SaveOrdersGridSettings2()
		{
			if (ActiveProfile.ProfileSafeName.Length == 0)
				return;

			string profileFolder = AppDataDirectory + "\\Profiles\\" + ActiveProfile.ProfileSafeName;
			if (!System.IO.Directory.Exists(profileFolder)) {
				System.IO.Directory.CreateDirectory(profileFolder);
			}

			if (OrdersGrid.Columns.Count > 0 && ActiveProfile.ProfileSafeName.Length > 0) {
				// Replacing the field keeps the in-memory layout equal to what was just written,
				// matching what LoadOrdersGridSettings2 would read back.
				ActiveProfileBatchPrintGridOptions1 = new System.Data.DataTable("Grid Settings");
				ActiveProfileBatchPrintGridOptions1.Columns.Add("Name", typeof(string));
				ActiveProfileBatchPrintGridOptions1.Columns.Add("Width", typeof(int));
				ActiveProfileBatchPrintGridOptions1.Columns.Add("Sort", typeof(Xceed.Grid.SortDirection));
				ActiveProfileBatchPrintGridOptions1.Columns.Add("Visible", typeof(bool));
				ActiveProfileBatchPrintGridOptions1.Columns.Add("VisibleIndex", typeof(int));
				System.Data.DataRow dr;
				foreach (Xceed.Grid.Column column in OrdersGrid.Columns) {
					dr = ActiveProfileBatchPrintGridOptions1.NewRow();
					dr["Name"] = column.FieldName;
					dr["Width"] = column.Width;
					dr["Sort"] = column.SortDirection;
					dr["Visible"] = column.Visible;
					dr["VisibleIndex"] = column.VisibleIndex;
					ActiveProfileBatchPrintGridOptions1.Rows.Add(dr);
				}

				try {
					XmlSerializer serializer = new XmlSerializer(typeof(DataTable));
					// Each of the two writes has its own catch, so a failure on Grid Settings 1
					// still lets Grid Settings 2 be attempted.
					TextWriter writer = new StreamWriter(System.IO.Path.Combine(profileFolder, "Grid Settings 1.xml"));
					serializer.Serialize(writer, ActiveProfileBatchPrintGridOptions1);
					writer.Close();
				} catch (Exception err) {
					DetailMessageBox expansionMessageBox = new DetailMessageBox("The batch print grid settings could not be saved.", err.Message, AppTitle);
					expansionMessageBox.Owner = this;
					expansionMessageBox.ShowDialog();
				}
			}

			if (ActiveProfile.ProfileSafeName.Length > 0) {
				try {
					// If the table was emptied since loading, the active row is put back so the
					// file is not written without a Fields row.
					if (Galaxy_Profile_BatchPrintGridOptions.Fields.Count == 0) {
						Galaxy_Profile_BatchPrintGridOptions.Fields.AddFieldsRow(ActiveProfileBatchPrintGridOptions2);
					}
					Galaxy_Profile_BatchPrintGridOptions.WriteXml(System.IO.Path.Combine(profileFolder, "Grid Settings 2.xml"), XmlWriteMode.IgnoreSchema);
				} catch (Exception err) {
					DetailMessageBox expansionMessageBox = new DetailMessageBox("The batch print grid settings could not be saved.", err.Message, AppTitle);
					expansionMessageBox.Owner = this;
					expansionMessageBox.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Saves the postage log splitter and, when the grid has columns, one row per column with
		/// Name, Width, Visible and DisplayIndex. LoadPostageLogSettings reads these files back.
		/// Both writes share one try, so a failure on the splitter file skips the column file.
		/// </summary>
		private void SavePostageLogSettings()
		{
			try {
				Postage_Log_Settings postageLogSettings = new Postage_Log_Settings();
				Postage_Log_Settings.FieldsRow frow = postageLogSettings.Fields.NewFieldsRow();
				frow.SplitterPosition = PostageLogSplitContainer.SplitterDistance;

				postageLogSettings.Fields.AddFieldsRow(frow);

				string myXMLpath = System.IO.Path.Combine(AppDataDirectory, "Postage Log Settings.xml");
				postageLogSettings.WriteXml(myXMLpath, System.Data.XmlWriteMode.IgnoreSchema);

				// Save Postage Log column settings
				if (PostageLogDataGridView.Columns.Count > 0) {
					System.Data.DataTable dt = new System.Data.DataTable("Postage Log Settings");
					dt.Columns.Add("Name", typeof(string));
					dt.Columns.Add("Width", typeof(int));
					dt.Columns.Add("Visible", typeof(bool));
					dt.Columns.Add("DisplayIndex", typeof(int));

					System.Data.DataRow dr;
					foreach (DataGridViewColumn column in PostageLogDataGridView.Columns) {
						dr = dt.NewRow();
						// Name is the DataGridView column name, the key LoadPostageLogSettings
						// uses to find the column again.
						dr["Name"] = column.Name;
						dr["Width"] = column.Width;
						dr["Visible"] = column.Visible;
						dr["DisplayIndex"] = column.DisplayIndex;
						dt.Rows.Add(dr);
					}

					System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(System.Data.DataTable));
					System.IO.TextWriter writer = new System.IO.StreamWriter(System.IO.Path.Combine(AppDataDirectory, "Postage Log Column Settings.xml"));
					serializer.Serialize(writer, dt);
					writer.Close();
				}
			} catch (Exception err) {
				DetailMessageBox expansionMessageBox = new DetailMessageBox("The postage log settings could not be saved.", err.Message, AppTitle);
				expansionMessageBox.Owner = this;
				expansionMessageBox.ShowDialog();
			}
		}

		/// <summary>
		/// Writes the address book splitter distance as a single Fields row to "Address Book
		/// Settings.xml", the file LoadAddressBookSettings reads. An existing file is replaced and
		/// errors are shown rather than thrown.
		/// </summary>
		private void SaveAddressBookSettings()
		{
			try {
				AddressBookSettings addressBookSettings = new AddressBookSettings();
				AddressBookSettings.FieldsRow frow = addressBookSettings.Fields.NewFieldsRow();
				frow.SplitterPosition = AddressBookSplitContainer.SplitterDistance;

				addressBookSettings.Fields.AddFieldsRow(frow);

				string myXMLpath = System.IO.Path.Combine(AppDataDirectory, "Address Book Settings.xml");
				((DataSet)addressBookSettings).WriteXml(myXMLpath, System.Data.XmlWriteMode.IgnoreSchema);
			} catch (Exception err) {
				DetailMessageBox expansionMessageBox = new DetailMessageBox("The address book settings could not be saved.", err.Message, AppTitle);
				expansionMessageBox.Owner = this;
				expansionMessageBox.ShowDialog();
			}
		}

		#endregion

	}
}
