/*
 * Checks that an order's chosen DAZzle label layout suits its mail service, fills in the order's
 * customs lines, and prints label images one page at a time. The two layout checks turn the
 * order's layout path into a numeric code and compare it with lists of allowed layout codes for
 * the order's service. On a mismatch they show a warning dialog and return false; otherwise they
 * return true. Before checking, they refresh .txt copies of DAZzle's Labels.dat and masterl.dat in
 * AppDataDirectory when a file's write time differs from a recorded FileInfo value. The customs
 * methods fill customs rows from the order and from the active profile's saved customs lines, and
 * the print handler steps through label images using the shared elsLabelDataPage counter.
 */
using System;
using System.Data.SqlTypes;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml.Serialization;

using System.Net.Mail;
using Rebex.Net;
using System.Data.OleDb;
using Xceed.Editors;
using TalleRel.Common;
using FirebirdSql.Data.FirebirdClient;
using TalleRel.Plugins.Interfaces;

namespace Quatalix.Galaxy
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        // ========================= LABELS =======================

        private bool CheckDAZzleLayoutType(OrderRecord orderrecord)
        {
            // Returns false after a warning in two cases: a Priority Mail Express order (neither
            // Open and Distribute nor Hold For Pickup) whose layout code is not in the Express
            // list, and a Hold For Pickup order whose code is not in the Hold For Pickup list.
            // Every other service passes unchecked and gets true. The two FileInfo locals hold
            // only the current on-disk state used in the write-time comparison.
            FileInfo FileInfo1 = null;
            FileInfo FileInfo2 = null;

            // The folder is created first because the schema file and the File.Copy calls below
            // write into it, and File.Copy does not create a missing directory.
            if (!Directory.Exists(AppDataDirectory))
            {
                Directory.CreateDirectory(AppDataDirectory);
            }

            // The schema file is written on every call, whether or not either .dat file is copied
            // afterwards.
            WriteLayoutDatFilesSchemaIniFile();
            if (File.Exists(Path.Combine(DAZzleAppDataDirectory, "Labels.dat")))
            {
                FileInfo1 = new FileInfo(Path.Combine(DAZzleAppDataDirectory, "Labels.dat"));
                // A copy happens only when a FileInfo was recorded earlier and its LastWriteTime
                // differs from the file on disk. With no recorded FileInfo, or equal times, the
                // existing Labels.txt is kept. This method never assigns the recorded field, so
                // later calls compare against the same value. Overwrite is true so an existing
                // copy is replaced.
                if (DAZzleLabelsDotdatFileInfo != null && DAZzleLabelsDotdatFileInfo.LastWriteTime != FileInfo1.LastWriteTime)
                {
                    File.Copy(Path.Combine(DAZzleAppDataDirectory, "Labels.dat"), Path.Combine(AppDataDirectory, "Labels.txt"), true);
                }
            }
            // Same refresh rule as for Labels.dat, applied on its own, so either file can be
            // copied without the other.
            if (File.Exists(Path.Combine(DAZzleAppDataDirectory, "masterl.dat")))
            {
                FileInfo2 = new FileInfo(Path.Combine(DAZzleAppDataDirectory, "masterl.dat"));
                if (DAZzleMasterlDotdatFileInfo != null && DAZzleMasterlDotdatFileInfo.LastWriteTime != FileInfo2.LastWriteTime)
                {
                    File.Copy(Path.Combine(DAZzleAppDataDirectory, "masterl.dat"), Path.Combine(AppDataDirectory, "masterl.txt"), true);
                }
            }

            // The code is derived from the layout path once and compared with each list by Code
            // equality. layoutOK stays false until a match is found.
            int ThisDAZzleLayoutCode = ReturnDAZzleLayoutCode(orderrecord.DAZzleLayoutPath);
            bool layoutOK = false;
            // All five Priority Mail Express variants share one rule. Open and Distribute orders
            // skip it. Hold For Pickup orders also skip it and are checked by the Hold For Pickup
            // block below, so an Express Hold For Pickup order is checked only against the Hold
            // For Pickup list.
            if (orderrecord.MailClass.MailService == MailService.PriorityMailExpress
                || orderrecord.MailClass.MailService == MailService.PriorityMailExpressFlatRateEnvelope
                || orderrecord.MailClass.MailService == MailService.PriorityMailExpressFlatRateBox
                || orderrecord.MailClass.MailService == MailService.PriorityMailExpressLegalFlatRateEnvelope
                || orderrecord.MailClass.MailService == MailService.PriorityMailExpressPaddedFlatRateEnvelope)
            {
                if (!orderrecord.OpenAndDistribute && !orderrecord.HoldForPickup)
                {
                    // Runs just before the loop that reads Layouts_EM_ObjectCollection. The loop
                    // stops at the first matching code.
                    GetDAZzle_EM_LayoutCodes();
                    foreach (LayoutObject thisLayout in Layouts_EM_ObjectCollection)
                    {
                        if (ThisDAZzleLayoutCode == thisLayout.Code)
                        {
                            layoutOK = true;
                            break;
                        }
                    }

                    if (layoutOK == false)
                    {
                        // Resets the mouse cursor to the default arrow so the modal warning does
                        // not appear under a busy cursor, then the method returns false to its
                        // caller.
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("Priority Mail Express may only be printed on certain layouts such as:" + Environment.NewLine + Environment.NewLine + "Express Mail Shipping Label" + Environment.NewLine + "Express Label Half Page" + Environment.NewLine + "Zebra Express Mail Shipping Label" + Environment.NewLine + Environment.NewLine + "Please select an Priority Mail Express label layout on the Domestic Layouts tab in " + AppTitle + " preferences.  Also make sure you have set up the layout in DAZzle for your printer.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
            }
            // Runs for any mail service with HoldForPickup set. layoutOK is still false on entry
            // in that case, because the Express block above is skipped whenever HoldForPickup is
            // true.
            if (orderrecord.HoldForPickup)
            {
                GetDAZzle_HFPU_LayoutCodes();
                foreach (LayoutObject thisLayout in Layouts_HFPU_ObjectCollection)
                {
                    if (ThisDAZzleLayoutCode == thisLayout.Code)
                    {
                        layoutOK = true;
                        break;
                    }
                }

                if (layoutOK == false)
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Hold For Pickup may only be printed on special layouts such as:" + Environment.NewLine + Environment.NewLine + "Zebra HFP Label" + Environment.NewLine + Environment.NewLine + "Please select a Hold For Pickup label layout on the Domestic Layouts tab in " + AppTitle + " preferences.  Also make sure you have set up the layout in DAZzle for your printer.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }

            // Reached when no rule applied, or when the list that applied contained the layout
            // code.
            return true;
        }

        /// <summary>
        /// A variant of the layout check with more rules. They sit in an if / else-if chain, so at
        /// most one list is checked per order: Express with Hold For Pickup, Express without Open
        /// and Distribute, Hold For Pickup for other services, First-Class Mail International,
        /// Priority Mail Express International, or Priority Mail International. Unlike
        /// CheckDAZzleLayoutType, it creates the folder and writes the schema file only when a copy
        /// is due.
        /// </summary>
        private bool CheckDAZzleLayoutType_Old(OrderRecord orderrecord)
        {
            FileInfo FileInfo1 = null;
            FileInfo FileInfo2 = null;

            if (File.Exists(Path.Combine(DAZzleAppDataDirectory, "Labels.dat")))
            {
                FileInfo1 = new FileInfo(Path.Combine(DAZzleAppDataDirectory, "Labels.dat"));
            }

            if (File.Exists(Path.Combine(DAZzleAppDataDirectory, "masterl.dat")))
            {
                FileInfo2 = new FileInfo(Path.Combine(DAZzleAppDataDirectory, "masterl.dat"));
            }

            // The copy needs both .dat files and both recorded FileInfo values. If either file has
            // changed, both files are copied again.
            if (FileInfo1 != null && FileInfo2 != null && DAZzleLabelsDotdatFileInfo != null && DAZzleMasterlDotdatFileInfo != null
                && (DAZzleLabelsDotdatFileInfo.LastWriteTime != FileInfo1.LastWriteTime || DAZzleMasterlDotdatFileInfo.LastWriteTime != FileInfo2.LastWriteTime))
            {
                if (!Directory.Exists(AppDataDirectory))
                {
                    Directory.CreateDirectory(AppDataDirectory);
                }

                WriteLayoutDatFilesSchemaIniFile();
                File.Copy(Path.Combine(DAZzleAppDataDirectory, "Labels.dat"), Path.Combine(AppDataDirectory, "Labels.txt"), true);
                File.Copy(Path.Combine(DAZzleAppDataDirectory, "masterl.dat"), Path.Combine(AppDataDirectory, "masterl.txt"), true);
            }

            int ThisDAZzleLayoutCode = ReturnDAZzleLayoutCode(orderrecord.DAZzleLayoutPath);
            bool layoutOK = false;
            // Express orders resolve Hold For Pickup and Open and Distribute inside this block. An
            // Express order marked Open and Distribute without Hold For Pickup passes with no list
            // check.
            if (orderrecord.MailClass.MailService == MailService.PriorityMailExpress
                || orderrecord.MailClass.MailService == MailService.PriorityMailExpressFlatRateEnvelope
                || orderrecord.MailClass.MailService == MailService.PriorityMailExpressFlatRateBox
                || orderrecord.MailClass.MailService == MailService.PriorityMailExpressLegalFlatRateEnvelope
                || orderrecord.MailClass.MailService == MailService.PriorityMailExpressPaddedFlatRateEnvelope)
            {
                if (orderrecord.HoldForPickup)
                {
                    // Express with Hold For Pickup has its own list, separate from the plain Hold
                    // For Pickup list used for other services below.
                    GetDAZzle_ExpressMail_HFPU_LayoutCodes();
                    foreach (LayoutObject thisLayout in Layouts_HFPU_ExpressMail_ObjectCollection)
                    {
                        if (ThisDAZzleLayoutCode == thisLayout.Code)
                        {
                            layoutOK = true;
                            break;
                        }
                    }

                    if (layoutOK == false)
                    {
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("Priority Mail Express with Hold For Pickup may only be printed on special layouts such as:" + Environment.NewLine + Environment.NewLine + "Zebra HFP Express Mail Shipping Label" + Environment.NewLine + Environment.NewLine + "Please select an Priority Mail Express Hold For Pickup label layout on the Domestic Layouts tab in " + AppTitle + " preferences.  Also make sure you have set up the layout in DAZzle for your printer.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
                else if (!orderrecord.OpenAndDistribute)
                {
                    GetDAZzle_EM_LayoutCodes();
                    foreach (LayoutObject thisLayout in Layouts_EM_ObjectCollection)
                    {
                        if (ThisDAZzleLayoutCode == thisLayout.Code)
                        {
                            layoutOK = true;
                            break;
                        }
                    }

                    if (layoutOK == false)
                    {
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("Priority Mail Express may only be printed on certain layouts such as:" + Environment.NewLine + Environment.NewLine + "Express Mail Shipping Label" + Environment.NewLine + "Express Label Half Page" + Environment.NewLine + "Zebra Express Mail Shipping Label" + Environment.NewLine + Environment.NewLine + "Please select an Priority Mail Express label layout on the Domestic Layouts tab in " + AppTitle + " preferences.  Also make sure you have set up the layout in DAZzle for your printer.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                }

            }
            else if (orderrecord.HoldForPickup)
            {
                // Reached only for non-Express services, since the Express block handles its own
                // Hold For Pickup case. An international order with Hold For Pickup is checked
                // against this list and not against the international lists further down.
                GetDAZzle_HFPU_LayoutCodes();
                foreach (LayoutObject thisLayout in Layouts_HFPU_ObjectCollection)
                {
                    if (ThisDAZzleLayoutCode == thisLayout.Code)
                    {
                        layoutOK = true;
                        break;
                    }
                }

                if (layoutOK == false)
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Hold For Pickup may only be printed on special layouts such as:" + Environment.NewLine + Environment.NewLine + "Zebra HFP Label" + Environment.NewLine + Environment.NewLine + "Please select an Hold For Pickup label layout on the Domestic Layouts tab in " + AppTitle + " preferences.  Also make sure you have set up the layout in DAZzle for your printer.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }
            else if (orderrecord.MailClass.MailService == MailService.FirstClassMailInternational || orderrecord.MailClass.MailService == MailService.First_Class_Mail_International_Large)
            {
                // Both First-Class Mail International services share one layout list, whatever the
                // number of customs lines.
                GetDAZzle_FCMI_LayoutCodes();
                foreach (LayoutObject thisLayout in Layouts_FCMI_ObjectCollection)
                {
                    if (ThisDAZzleLayoutCode == thisLayout.Code)
                    {
                        layoutOK = true;
                        break;
                    }
                }

                if (layoutOK == false)
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("First-Class Mail International may only be printed on certain" + Environment.NewLine + "layouts such as:" + Environment.NewLine + Environment.NewLine + "Small First Class Mail International Shipping Label" + Environment.NewLine + "Zebra Small First Class Mail International Shipping Label" + Environment.NewLine + "Zebra Small International Shipping Label" + Environment.NewLine + "Zebra International Mail Shipping Label" + Environment.NewLine + Environment.NewLine + "Please select one of those layouts on the Intl Layouts tab in " + AppTitle + " preferences.  Also make sure you have set up the layout in DAZzle for your printer.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }
            //Express Mail Intl
            else if (orderrecord.MailClass.MailService == MailService.PriorityMailExpress_Int ||
                orderrecord.MailClass.MailService == MailService.PriorityMailExpressFlatRateEnvelope_Int ||
                orderrecord.MailClass.MailService == MailService.PriorityMailExpressFlatRateBox_Int ||
                orderrecord.MailClass.MailService == MailService.PriorityMailExpressLegalFlatRateEnvelope_Int ||
                orderrecord.MailClass.MailService == MailService.PriorityMailExpressPaddedFlatRateEnvelope_Int
                )
            {
                // The five Priority Mail Express International variants share one list, and the
                // number of customs lines does not change which list applies.
                GetDAZzle_EMI_LayoutCodes();
                foreach (LayoutObject thisLayout in LayoutsEMI_ObjectCollection)
                {
                    if (ThisDAZzleLayoutCode == thisLayout.Code)
                    {
                        layoutOK = true;
                        break;
                    }
                }

                if (layoutOK == false)
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Priority Mail Express International may only be printed on certain" + Environment.NewLine + "layouts such as:" + Environment.NewLine + Environment.NewLine + "International Label - Large" + Environment.NewLine + "International Label - Small 6x4 (five or less customs lines)" + Environment.NewLine +
                        "Large International Shipping Label" + Environment.NewLine + "Large Express Mail International Shipping Label" + Environment.NewLine + Environment.NewLine + "Please select one of those layouts on the Intl Layouts tab in " + AppTitle +
                        " preferences.  Also make sure you have set up the layout in DAZzle for your printer.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }
            else if (orderrecord.MailClass.MailService == MailService.PriorityMail_int ||
                orderrecord.MailClass.MailService == MailService.PriorityMail_intFlatRateBox ||
                orderrecord.MailClass.MailService == MailService.PriorityMail_intFlatRateDVDBox ||
                orderrecord.MailClass.MailService == MailService.PriorityMail_intFlatRateLargeVideoBox ||
                orderrecord.MailClass.MailService == MailService.PriorityMail_intFlatRateEnvelope ||
                orderrecord.MailClass.MailService == MailService.PriorityMail_intLargeFlatRateBox ||
                orderrecord.MailClass.MailService == MailService.PriorityMail_intMediumFlatRateBox ||
                orderrecord.MailClass.MailService == MailService.PriorityMail_intSmallFlatRateBox ||
                orderrecord.MailClass.MailService == MailService.PriorityMail_intLargeVideoBox ||
                orderrecord.MailClass.MailService == MailService.PriorityMail_intDVDBox ||
                orderrecord.MailClass.MailService == MailService.PriorityMail_intLegalFlatRateEnvelope ||
                orderrecord.MailClass.MailService == MailService.PriorityMail_intPaddedFlatRateEnvelope ||
                orderrecord.MailClass.MailService == MailService.PriorityMail_intWindowFlatRateEnvelope
                )
            {
                // Both lists are requested before the choice below, so both Get calls run for
                // every Priority Mail International order.
                GetDAZzle_PMI_VAR_FRB_LayoutCodes();
                GetDAZzle_PMI_FRE_LayoutCodes();
                // The variable-weight and flat-rate-box list applies only when there are more than
                // five customs lines and the service is one of the four not excluded here:
                // PriorityMail_int, PriorityMail_intFlatRateBox, PriorityMail_intLargeFlatRateBox
                // or PriorityMail_intMediumFlatRateBox. A medium flat rate box with 7 customs rows
                // is checked against LayoutsPMI_VAR_FRB_ObjectCollection. The same box with 5
                // rows, or a flat rate envelope with 7 rows, is checked against
                // LayoutsPMI_FRE_ObjectCollection.
                if (orderrecord.CustomsDataSet.CustomsDataTable.Rows.Count > 5
                    && orderrecord.MailClass.MailService != MailService.PriorityMail_intFlatRateDVDBox
                    && orderrecord.MailClass.MailService != MailService.PriorityMail_intFlatRateLargeVideoBox
                    && orderrecord.MailClass.MailService != MailService.PriorityMail_intSmallFlatRateBox
                    && orderrecord.MailClass.MailService != MailService.PriorityMail_intFlatRateEnvelope
                    && orderrecord.MailClass.MailService != MailService.PriorityMail_intLargeVideoBox
                    && orderrecord.MailClass.MailService != MailService.PriorityMail_intDVDBox
                    && orderrecord.MailClass.MailService != MailService.PriorityMail_intLegalFlatRateEnvelope
                    && orderrecord.MailClass.MailService != MailService.PriorityMail_intPaddedFlatRateEnvelope
                    && orderrecord.MailClass.MailService != MailService.PriorityMail_intWindowFlatRateEnvelope)
                {
                    foreach (LayoutObject thisLayout in LayoutsPMI_VAR_FRB_ObjectCollection)
                    {
                        if (ThisDAZzleLayoutCode == thisLayout.Code)
                        {
                            layoutOK = true;
                            break;
                        }
                    }

                    if (layoutOK == false)
                    {
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("Priority Mail International variable weight package and Flat Rate Box" + Environment.NewLine + "may only be printed on certain layouts such as:" + Environment.NewLine + Environment.NewLine + "International Label - Large" + Environment.NewLine + "International Label - Small 6x4 (five or less customs lines)" + Environment.NewLine +
                            "Large International Shipping Label" + Environment.NewLine + "Large Priority Mail International Shipping Label" + Environment.NewLine + "Zebra International Mail Shipping Label" + Environment.NewLine + Environment.NewLine + "Please select one of those layouts on the Intl Layouts tab in " + AppTitle +
                            " preferences.  Also make sure you have set up the layout in DAZzle for your printer.   ", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
                else
                {
                    // Every Priority Mail International order not routed above lands here,
                    // including each excluded envelope and box type whatever its line count.
                    foreach (LayoutObject thisLayout in LayoutsPMI_FRE_ObjectCollection)
                    {
                        if (ThisDAZzleLayoutCode == thisLayout.Code)
                        {
                            layoutOK = true;
                            break;
                        }
                    }

                    if (layoutOK == false)
                    {
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("Priority Mail International Flat Rate Envelope, Flat Rate DVD Box, and Large Flat Rate Video Box" + Environment.NewLine + " may only be printed on certain layouts such as:" + Environment.NewLine + Environment.NewLine + "International Label - Small 6x4" + Environment.NewLine + "Small Priority Mail International Shipping Label" + Environment.NewLine +
                            "Zebra Small Priority Mail International Shipping Label" + Environment.NewLine + "Zebra Small International Shipping Label" + Environment.NewLine + "Zebra International Mail Shipping Label" + Environment.NewLine + Environment.NewLine + "Please select one of those layouts on the Intl Layouts tab in " + AppTitle +
                            " preferences.  Also make sure you have set up the layout in DAZzle for your printer.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Makes sure the order's first customs row exists and has a quantity and a country,
        /// filling blanks in row 0 only. Sources run in a fixed order: the order itself when
        /// auto-fill is on, then the profile's first saved customs line when saving is on, then
        /// fixed defaults. A field filled by an earlier source is no longer blank, so earlier
        /// sources win. The casts expect Quantity and Weight to hold int values and Value a
        /// decimal, not DBNull. The record passed in is changed in place and returned.
        /// </summary>
        private OrderRecord PrepareOrderRecordCustoms(OrderRecord orderrecord)
        {
            // With no rows, a row with empty strings and zero numbers is added so every later step
            // can index Rows[0]. Its last argument is the literal "001".
            if (orderrecord.CustomsDataSet.CustomsDataTable.Rows.Count == 0)
            {
                orderrecord.CustomsDataSet.CustomsDataTable.AddCustomsDataTableRow(0, string.Empty, string.Empty, string.Empty, string.Empty, 0, 0, string.Empty, false, "001");
            }

            if (ActiveProfileCustomsOptions.bAutoFillLine1)
            {
                // A field counts as blank when the description is empty or the weight or value is
                // zero. Only blank fields are filled, so data already in the row is kept.
                if (orderrecord.CustomsDataSet.CustomsDataTable.Rows[0]["Description"].ToString().Length == 0)
                {
                    orderrecord.CustomsDataSet.CustomsDataTable.Rows[0]["Description"] = orderrecord.Description;
                }

                if ((int)orderrecord.CustomsDataSet.CustomsDataTable.Rows[0]["Weight"] == 0)
                {
                    // Converts ounce tenths to whole ounces, rounded up, and gives 0 under 10
                    // tenths. For example, 25 tenths gives Math.Ceiling(2.5) = 3, 10 gives 1, and
                    // 9 gives 0. The decimal cast keeps the division from truncating before the
                    // ceiling is taken.
                    orderrecord.CustomsDataSet.CustomsDataTable.Rows[0]["Weight"] = orderrecord.Weight.OunceTenths >= 10 ? (int)Math.Ceiling((decimal)orderrecord.Weight.OunceTenths / 10) : 0;
                }

                if ((decimal)orderrecord.CustomsDataSet.CustomsDataTable.Rows[0]["Value"] == 0)
                {
                    orderrecord.CustomsDataSet.CustomsDataTable.Rows[0]["Value"] = orderrecord.Value;
                }
            }

            if (ActiveProfileCustomsOptions.bSaveCustomsData)
            {
                if ((int)orderrecord.CustomsDataSet.CustomsDataTable.Rows[0]["Quantity"] == 0)
                {
                    int savedQty;
                    // TryParse leaves savedQty at 0 when the saved text is empty or not a number,
                    // so a bad saved quantity stores 0, which the default further down then
                    // replaces with 1.
                    int.TryParse(ActiveProfileCustomsOptions.CustomsQty1, out savedQty);
                    orderrecord.CustomsDataSet.CustomsDataTable.Rows[0]["Quantity"] = savedQty;
                }

                if (orderrecord.CustomsDataSet.CustomsDataTable.Rows[0]["Description"].ToString().Length == 0)
                {
                    orderrecord.CustomsDataSet.CustomsDataTable.Rows[0]["Description"] = ActiveProfileCustomsOptions.CustomsDesc1;
                }

                if ((int)orderrecord.CustomsDataSet.CustomsDataTable.Rows[0]["Weight"] == 0)
                {
                    int savedWeight;
                    int.TryParse(ActiveProfileCustomsOptions.CustomsWeight1, out savedWeight);
                    // Unparseable saved weight text stores 0, so the weight stays blank rather
                    // than failing.
                    orderrecord.CustomsDataSet.CustomsDataTable.Rows[0]["Weight"] = savedWeight;
                }

                if ((decimal)orderrecord.CustomsDataSet.CustomsDataTable.Rows[0]["Value"] == 0)
                {
                    decimal savedValue;
                    // A null saved value is treated as empty. Surrounding whitespace and dollar
                    // signs are removed before parsing, so " $12.50 " becomes 12.50 and
                    // unparseable text stores 0. Parsing follows the current culture.
                    decimal.TryParse((ActiveProfileCustomsOptions.CustomsValue1 ?? string.Empty).Trim().Replace("$", string.Empty), out savedValue);
                    orderrecord.CustomsDataSet.CustomsDataTable.Rows[0]["Value"] = savedValue;
                }

                if (orderrecord.CustomsDataSet.CustomsDataTable.Rows[0]["Country"].ToString().Length == 0)
                {
                    orderrecord.CustomsDataSet.CustomsDataTable.Rows[0]["Country"] = ActiveProfileCustomsOptions.CustomsCountry1;
                }
            }

            // Runs whatever the profile options are, so row 0 never leaves this method with a
            // quantity of 0.
            if ((int)orderrecord.CustomsDataSet.CustomsDataTable.Rows[0]["Quantity"] == 0)
            {
                orderrecord.CustomsDataSet.CustomsDataTable.Rows[0]["Quantity"] = 1;
            }

            if (orderrecord.CustomsDataSet.CustomsDataTable.Rows[0]["Country"].ToString().Length == 0)
            {
                // The literal "United States" is used only when neither the row nor the saved
                // profile line supplied a country.
                orderrecord.CustomsDataSet.CustomsDataTable.Rows[0]["Country"] = "United States";
            }

            return orderrecord;
        }


        private void OrderLookupFillCustomsWithSavedData()
        {

            if (ActiveProfileCustomsOptions.CustomsQty1.Length > 0 || ActiveProfileCustomsOptions.CustomsDesc1.Length > 0 || ActiveProfileCustomsOptions.CustomsValue1.Length > 0 || ActiveProfileCustomsOptions.CustomsWeight1.Length > 0)
            {
                // NewCustomsDataTableRow creates a row with the table's schema without adding it.
                // The row joins the table only at AddCustomsDataTableRow below.
                CustomsDataSet.CustomsDataTableRow drRow = orderLookUpRecord.CustomsDataSet.CustomsDataTable.NewCustomsDataTableRow();
                try
                {
                    drRow["Quantity"] = ActiveProfileCustomsOptions.CustomsQty1;
                }
                catch
                {
                    drRow["Quantity"] = 1;
                }
                drRow["Description"] = ActiveProfileCustomsOptions.CustomsDesc1;
                try
                {
                    // Trimming and removing dollar signs turns " $9.99 " into 9.99 before
                    // conversion. If conversion still fails, the first line takes the order's own
                    // value.
                    drRow["Value"] = ActiveProfileCustomsOptions.CustomsValue1.Trim().Replace("$", string.Empty);
                }
                catch
                {
                    drRow["Value"] = orderLookUpRecord.Value;
                }
                try
                {
                    drRow["Weight"] = ActiveProfileCustomsOptions.CustomsWeight1;
                }
                catch
                {
                    // The weight fallback is the order's ounce tenths divided by 10, without the
                    // Math.Ceiling step PrepareOrderRecordCustoms uses. A zero or negative weight
                    // stores 0.
                    if (orderLookUpRecord.Weight.OunceTenths > 0)
                    {
                        drRow["Weight"] = orderLookUpRecord.Weight.OunceTenths / 10;
                    }
                    else
                    {
                        drRow["Weight"] = 0;
                    }
                }
                // The country is copied as is with no default here. PrepareOrderRecordCustoms
                // fills a blank country only on row 0.
                drRow["Country"] = ActiveProfileCustomsOptions.CustomsCountry1;
                orderLookUpRecord.CustomsDataSet.CustomsDataTable.AddCustomsDataTableRow(drRow);
            }
            if (ActiveProfileCustomsOptions.CustomsQty2.Length > 0 || ActiveProfileCustomsOptions.CustomsDesc2.Length > 0 || ActiveProfileCustomsOptions.CustomsValue2.Length > 0 || ActiveProfileCustomsOptions.CustomsWeight2.Length > 0)
            {
                CustomsDataSet.CustomsDataTableRow drRow = orderLookUpRecord.CustomsDataSet.CustomsDataTable.NewCustomsDataTableRow();
                try
                {
                    drRow["Quantity"] = ActiveProfileCustomsOptions.CustomsQty2;
                }
                catch
                {
                    drRow["Quantity"] = 0;
                }
                drRow["Description"] = ActiveProfileCustomsOptions.CustomsDesc2;
                try
                {
                    drRow["Value"] = ActiveProfileCustomsOptions.CustomsValue2.Trim().Replace("$", string.Empty);
                }
                catch
                {
                    drRow["Value"] = 0;
                }
                try
                {
                    drRow["Weight"] = ActiveProfileCustomsOptions.CustomsWeight2;
                }
                catch
                {
                    drRow["Weight"] = 0;
                }
                drRow["Country"] = ActiveProfileCustomsOptions.CustomsCountry2;
                orderLookUpRecord.CustomsDataSet.CustomsDataTable.AddCustomsDataTableRow(drRow);
            }

            if (ActiveProfileCustomsOptions.CustomsQty3.Length > 0 || ActiveProfileCustomsOptions.CustomsDesc3.Length > 0 || ActiveProfileCustomsOptions.CustomsValue3.Length > 0 || ActiveProfileCustomsOptions.CustomsWeight3.Length > 0)
            {
                CustomsDataSet.CustomsDataTableRow drRow = orderLookUpRecord.CustomsDataSet.CustomsDataTable.NewCustomsDataTableRow();
                try
                {
                    drRow["Quantity"] = ActiveProfileCustomsOptions.CustomsQty3;
                }
                catch
                {
                    drRow["Quantity"] = 0;
                }
                drRow["Description"] = ActiveProfileCustomsOptions.CustomsDesc3;
                try
                {
                    drRow["Value"] = ActiveProfileCustomsOptions.CustomsValue3.Trim().Replace("$", string.Empty);
                }
                catch
                {
                    drRow["Value"] = 0;
                }
                try
                {
                    drRow["Weight"] = ActiveProfileCustomsOptions.CustomsWeight3;
                }
                catch
                {
                    drRow["Weight"] = 0;
                }
                drRow["Country"] = ActiveProfileCustomsOptions.CustomsCountry3;
                orderLookUpRecord.CustomsDataSet.CustomsDataTable.AddCustomsDataTableRow(drRow);
            }
            if (ActiveProfileCustomsOptions.CustomsQty4.Length > 0 || ActiveProfileCustomsOptions.CustomsDesc4.Length > 0 || ActiveProfileCustomsOptions.CustomsValue4.Length > 0 || ActiveProfileCustomsOptions.CustomsWeight4.Length > 0)
            {
                CustomsDataSet.CustomsDataTableRow drRow = orderLookUpRecord.CustomsDataSet.CustomsDataTable.NewCustomsDataTableRow();
                try
                {
                    drRow["Quantity"] = ActiveProfileCustomsOptions.CustomsQty4;
                }
                catch
                {
                    drRow["Quantity"] = 0;
                }
                drRow["Description"] = ActiveProfileCustomsOptions.CustomsDesc4;
                try
                {
                    drRow["Value"] = ActiveProfileCustomsOptions.CustomsValue4.Trim().Replace("$", string.Empty);
                }
                catch
                {
                    drRow["Value"] = 0;
                }
                try
                {
                    drRow["Weight"] = ActiveProfileCustomsOptions.CustomsWeight4;
                }
                catch
                {
                    drRow["Weight"] = 0;
                }
                drRow["Country"] = ActiveProfileCustomsOptions.CustomsCountry4;
                orderLookUpRecord.CustomsDataSet.CustomsDataTable.AddCustomsDataTableRow(drRow);
            }
            if (ActiveProfileCustomsOptions.CustomsQty5.Length > 0 || ActiveProfileCustomsOptions.CustomsDesc5.Length > 0 || ActiveProfileCustomsOptions.CustomsValue5.Length > 0 || ActiveProfileCustomsOptions.CustomsWeight5.Length > 0)
            {
                CustomsDataSet.CustomsDataTableRow drRow = orderLookUpRecord.CustomsDataSet.CustomsDataTable.NewCustomsDataTableRow();
                try
                {
                    drRow["Quantity"] = ActiveProfileCustomsOptions.CustomsQty5;
                }
                catch
                {
                    drRow["Quantity"] = 0;
                }
                drRow["Description"] = ActiveProfileCustomsOptions.CustomsDesc5;
                try
                {
                    drRow["Value"] = ActiveProfileCustomsOptions.CustomsValue5.Trim().Replace("$", string.Empty);
                }
                catch
                {
                    drRow["Value"] = 0;
                }
                try
                {
                    drRow["Weight"] = ActiveProfileCustomsOptions.CustomsWeight5;
                }
                catch
                {
                    drRow["Weight"] = 0;
                }
                drRow["Country"] = ActiveProfileCustomsOptions.CustomsCountry5;
                orderLookUpRecord.CustomsDataSet.CustomsDataTable.AddCustomsDataTableRow(drRow);
            }
        }

        #region Printing

        /// <summary>
        /// PrintPage handler that prints one label image per call. elsLabelDataPage decides whether
        /// more pages follow and is incremented at the end, so it must be zero when a job starts
        /// for printing to begin with the first image.
        /// </summary>
        private void _OnPrintElsLabel(object sender, PrintPageEventArgs ppea)
        {
            Graphics g = ppea.Graphics;

            // The device context is needed for GetDeviceCaps, and it is released at once because
            // the Graphics object cannot draw while its HDC is held. Indexes 112 and 113 request
            // HORZRES and VERTRES, the printable width and height in device pixels.
            IntPtr hdc = g.GetHdc();
            float pageWidth = GetDeviceCaps(hdc, 112 /*HORZRES*/);
            float pageHeight = GetDeviceCaps(hdc, 113 /*VERTRES*/);
            g.ReleaseHdc(hdc);

            float dpiAdjX = 0;
            float dpiAdjY = 0;

            // Adjust printer DPIs to app DPI
            pageWidth /= g.DpiX;
            pageHeight /= g.DpiY;

            float adjustedHeightMargin;

            // PageBounds is in hundredths of an inch and VisibleClipBounds is in the Graphics page
            // unit, which for printing defaults to hundredths of an inch. Dividing the height
            // difference by 100 therefore gives inches, and pageHeight in inches is subtracted.
            // For example, a page height of 1100, a visible height of 1050 and a printable height
            // of 10.5 inches give 0.5 - 10.5 = -10.0.
            adjustedHeightMargin = (((ppea.PageBounds.Height - ppea.Graphics.VisibleClipBounds.Size.Height)) / 100) - pageHeight;

            // Only PNG formats with a label can span pages. With 3 images, pages 0 and 1 set
            // HasMorePages to true and page 2 sets it to false. Every other format prints a single
            // page.
            if ((elsLabelData.ImageFormat == "PNG" || elsLabelData.ImageFormat == "PNGMONOCHROME") && elsLabelData.Label != null)
            {
                ppea.HasMorePages = elsLabelDataPage < elsLabelData.Label.Image.Length - 1;
            }
            else
            {
                ppea.HasMorePages = false;
            }

            // In landscape, the first argument comes from the height margin and the second from
            // the page width. In portrait they come from the page width and height. Each adds 0.25
            // inch.
            if (ppea.PageSettings.Landscape == true)
            {
                _DrawLabelImage(g, (0.25f + adjustedHeightMargin) - dpiAdjX, (0.25f + pageWidth) - dpiAdjY);
            }
            else
            {
                _DrawLabelImage(g, (0.25f + pageWidth) - dpiAdjX, (0.25f + pageHeight) - dpiAdjY);
            }

            // Moves to the next image for the following PrintPage call. HasMorePages was already
            // set from the value before this increment.
            elsLabelDataPage++;
        }
        #endregion
    }
}
