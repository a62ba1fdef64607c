/*
 * Converts shipment data between the form's OrderRecord objects and plugin PluginShipmentData
 * objects in both directions, and also fetches ShopGoodwill orders through a web service. The
 * single-record and batch converters store the plugin's automation collections in form fields
 * before assigning codes. CheckGarteBexShippingMethod later reads those fields, picking the batch
 * or single-lookup set by the record's RecordType, so the collections must be stored before the
 * check runs. Along the way several converters set form checkboxes (insurance, certified mail,
 * non-machinable) and may show message boxes. Lookups report their outcome through
 * RetrieveShippingDataReturnCode values.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Runtime;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Collections.Generic;
using TalleRel.Common;
using Quatalix;
using System.ServiceModel;
using TalleRel.AddressBook;
using SLK.Utilities;

namespace Quatalix.Galaxy
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region Shipment processing

        #region Retrieve shipping data methods



        /// <summary>
        /// Builds a new PluginShipmentData from an OrderRecord so a plugin can receive the order.
        /// Decimal values become two-decimal strings, empty recipient lines are packed together
        /// into at most four address lines, and the ZIP+4 suffix is joined to the postal code.
        /// Fields not assigned here keep the defaults of a new PluginShipmentData.
        /// </summary>
        private TalleRel.Plugins.Interfaces.PluginShipmentData GetPluginShipmentDataFromOrderRecord(OrderRecord orderRecord)
        {
            TalleRel.Plugins.Interfaces.PluginShipmentData shipmentData = new TalleRel.Plugins.Interfaces.PluginShipmentData();

            shipmentData.StoreID = orderRecord.StoreId;
            shipmentData.StoreName = orderRecord.StoreName;

            // The "f2" format always gives two decimals using the current culture, so a value of
            // 12.5 becomes "12.50"; the dimensions and postage below use the same format.
            shipmentData.DeclaredValue = orderRecord.Value.ToString("f2");
            shipmentData.Description = orderRecord.Description;
            shipmentData.FromAddress1 = orderRecord.ReturnAddress1;
            shipmentData.FromAddress2 = orderRecord.ReturnAddress2;
            shipmentData.FromAddress3 = orderRecord.ReturnAddress3;
            shipmentData.FromAddress4 = orderRecord.ReturnAddress4;
            shipmentData.FromAddress5 = orderRecord.ReturnAddress5;
            shipmentData.FromAddress6 = orderRecord.ReturnAddress6;
            shipmentData.ToEmail = orderRecord.Email;
            shipmentData.GroupCode = orderRecord.GroupCode;
            shipmentData.Height = orderRecord.PackageHeight.ToString("f2");
            shipmentData.Length = orderRecord.PackageLength.ToString("f2");
            shipmentData.Width = orderRecord.PackageWidth.ToString("f2");
            shipmentData.MailClass = orderRecord.MailClassCode;
            // The plugin's ShippingService gets the service text as it came from the source, not a
            // mapped mail class; MailClass carries the code.
            shipmentData.ShippingService = orderRecord.SourceShippingServiceString;
            shipmentData.PartnerId = orderRecord.PartnerId;
            shipmentData.Postage = orderRecord.FinalPostage.ToString("f2");
            shipmentData.ReferenceId = orderRecord.ReferenceId;
            shipmentData.ReferenceId2 = orderRecord.ReferenceId2;
            shipmentData.ReferenceId3 = orderRecord.ReferenceId3;
            shipmentData.ReferenceId4 = orderRecord.ReferenceId4;
            shipmentData.RubberStamp1 = orderRecord.RubberStamp1;
            shipmentData.RubberStamp2 = orderRecord.RubberStamp2;
            shipmentData.RubberStamp3 = orderRecord.RubberStamp3;
            shipmentData.RubberStamp4 = orderRecord.RubberStamp4;
            shipmentData.RubberStamp5 = orderRecord.RubberStamp5;
            shipmentData.RubberStamp6 = orderRecord.RubberStamp6;
            shipmentData.RubberStamp7 = orderRecord.RubberStamp7;
            shipmentData.RubberStamp8 = orderRecord.RubberStamp8;
            shipmentData.RubberStamp9 = orderRecord.RubberStamp9;
            shipmentData.RubberStamp10 = orderRecord.RubberStamp10;

            // Name, Company and Address1 through Address6 are gathered in that order, skipping
            // empty ones, so blank lines do not leave gaps in the plugin's address.
            List<string> addressLines = new List<string>();
            if (orderRecord.Name.Length > 0) addressLines.Add(orderRecord.Name);
            if (orderRecord.Company.Length > 0) addressLines.Add(orderRecord.Company);
            if (orderRecord.Address1.Length > 0) addressLines.Add(orderRecord.Address1);
            if (orderRecord.Address2.Length > 0) addressLines.Add(orderRecord.Address2);
            if (orderRecord.Address3.Length > 0) addressLines.Add(orderRecord.Address3);
            if (orderRecord.Address4.Length > 0) addressLines.Add(orderRecord.Address4);
            if (orderRecord.Address5.Length > 0) addressLines.Add(orderRecord.Address5);
            if (orderRecord.Address6.Length > 0) addressLines.Add(orderRecord.Address6);

            // Only the first four collected lines are sent. For example, Name "J. Doe", empty
            // Company, Address1 "1 Main St" and Address2 "Apt 2" give ToAddress1 "J. Doe",
            // ToAddress2 "1 Main St", ToAddress3 "Apt 2", and ToAddress4 stays unset. Any lines
            // after the fourth are dropped.
            if (addressLines.Count > 0) shipmentData.ToAddress1 = addressLines[0];
            if (addressLines.Count > 1) shipmentData.ToAddress2 = addressLines[1];
            if (addressLines.Count > 2) shipmentData.ToAddress3 = addressLines[2];
            if (addressLines.Count > 3) shipmentData.ToAddress4 = addressLines[3];

            shipmentData.ToCity = orderRecord.City;
            shipmentData.ToState = orderRecord.State;
            // A non-empty plus-4 part is appended after a hyphen, so "12345" with "6789" gives
            // "12345-6789"; with an empty plus-4 only "12345" is sent.
            shipmentData.ToPostalCode = orderRecord.PostalCode + (orderRecord.PostalCodePlus4.Length > 0 ? "-" + orderRecord.PostalCodePlus4 : string.Empty);
            shipmentData.TrackingType = orderRecord.TrackingCode;

            // Weight is held in tenths of an ounce and is divided by ten to give ounces. A zero or
            // negative value is sent as "0".
            shipmentData.Weight = (orderRecord.Weight.OunceTenths > 0) ? (orderRecord.Weight.OunceTenths / 10).ToString() : "0";
            shipmentData.TrackingNumber = orderRecord.TrackingNumber;
            return shipmentData;
        }

        /// <summary>
        /// Fills the supplied OrderRecord from plugin data for a single order lookup and returns
        /// it. The country text is normalized and matched to the country list, the declared value
        /// and weight are parsed, and mail class and tracking fall back to defaults when the plugin
        /// codes do not resolve. For GarteBex the result is validated, and a failed check returns a
        /// new empty OrderRecord instead of the filled one. The method also sets the insurance and
        /// certified-mail checkboxes as side effects.
        /// </summary>
        private OrderRecord GetOrderRecordFromPluginShipmentData(TalleRel.Plugins.Interfaces.PluginShipmentData pluginshipmentdata, OrderRecord orderRecord)
        {
            orderRecord.OrderDateTime = pluginshipmentdata.OrderDateTime;
            orderRecord.Name = pluginshipmentdata.ToName;
            orderRecord.Address1 = pluginshipmentdata.ToAddress1;
            orderRecord.Address2 = pluginshipmentdata.ToAddress2;
            orderRecord.Address3 = pluginshipmentdata.ToAddress3;
            orderRecord.Address4 = pluginshipmentdata.ToAddress4;
            orderRecord.City = pluginshipmentdata.ToCity;
            orderRecord.State = pluginshipmentdata.ToState;
            orderRecord.PostalCode = pluginshipmentdata.ToPostalCode;

            // The country text is first reduced to a name or code that the rate library
            // understands. Any text starting with "US", "U.S." or "UNITED STATES" becomes "UNITED
            // STATES"; British names and the exact "UK" become "GB"; "RUSSIAN FEDERATION..."
            // becomes "RU". Other text passes through unchanged.
            string countryString = pluginshipmentdata.ToCountry;

            // The test uses StartsWith, so "USA" and "US Virgin..." both count as the United
            // States. Only "UK" is matched exactly.
            if (countryString.ToUpper().Trim().StartsWith("US") || countryString.ToUpper().Trim().StartsWith("U.S.") || countryString.ToUpper().Trim().StartsWith("UNITED STATES"))
            {
                countryString = "UNITED STATES";
            }
            else if (countryString.ToUpper().Trim().StartsWith("GREAT BRITAIN") || countryString.ToUpper().Trim().StartsWith("WALES") ||
                    countryString.ToUpper().Trim().StartsWith("SCOTLAND") || countryString.ToUpper().Trim().StartsWith("UNITED KINGDOM") ||
                    countryString.ToUpper().Trim().StartsWith("ENGLAND") || countryString.ToUpper().Trim().Equals("UK"))
            {
                countryString = "GB";
            }
            else if (countryString.ToUpper().Trim().StartsWith("RUSSIAN FEDERATION"))
            {
                countryString = "RU";
            }

            // The normalized text is placed in the countryCode buffer, which is passed into the
            // rate library and read back afterwards; the other three buffers are output only. Each
            // buffer has a capacity of 512 characters.
            System.Text.StringBuilder countryCode = new System.Text.StringBuilder(countryString, 512);
            System.Text.StringBuilder countryName = new System.Text.StringBuilder(512);
            System.Text.StringBuilder currencyName = new System.Text.StringBuilder(512);
            System.Text.StringBuilder currencyCode = new System.Text.StringBuilder(512);

            // When GetCountryInfo returns 0, whatever it left in the countryCode buffer becomes
            // the string matched below, upper-cased. On any other return the normalized text from
            // above is used as is.
            if (Quatalix.Rates.RateDll.GetCountryInfo(countryCode, countryName, currencyName, currencyCode) == 0)
            {
                countryString = countryCode.ToString().ToUpper();
            }

            // Matching is against CountryName, compared case-insensitively, and the first match
            // wins. If nothing matches, the record keeps whatever Country it already had.
            foreach (Country countryItem in CountryListArray)
            {
                if (countryItem.CountryName.ToUpper() == countryString.ToUpper())
                {
                    orderRecord.Country = countryItem;
                    break;
                }
            }

            // The fallback to the first entry of CountryListArray runs only when the record's
            // current country has an empty code. A record passed in with a country already set
            // keeps that country when no name matches.
            if (orderRecord.Country.CountryCode.Length == 0)
            {
                orderRecord.Country = (Country)CountryListArray[0];
            }


            orderRecord.Phone = pluginshipmentdata.ToPhone;
            orderRecord.Email = pluginshipmentdata.ToEmail;
            orderRecord.ReturnAddress1 = pluginshipmentdata.FromAddress1;
            orderRecord.ReturnAddress2 = pluginshipmentdata.FromAddress2;
            orderRecord.ReturnAddress3 = pluginshipmentdata.FromAddress3;
            orderRecord.ReturnAddress4 = pluginshipmentdata.FromAddress4;
            orderRecord.ReturnAddress5 = pluginshipmentdata.FromAddress5;
            orderRecord.ReturnAddress6 = pluginshipmentdata.FromAddress6;
            orderRecord.FromEmail = pluginshipmentdata.FromEmail;
            orderRecord.RubberStamp1 = pluginshipmentdata.RubberStamp1;
            orderRecord.RubberStamp2 = pluginshipmentdata.RubberStamp2;
            orderRecord.RubberStamp3 = pluginshipmentdata.RubberStamp3;
            orderRecord.RubberStamp4 = pluginshipmentdata.RubberStamp4;
            orderRecord.RubberStamp5 = pluginshipmentdata.RubberStamp5;
            orderRecord.RubberStamp6 = pluginshipmentdata.RubberStamp6;
            orderRecord.RubberStamp7 = pluginshipmentdata.RubberStamp7;
            orderRecord.RubberStamp8 = pluginshipmentdata.RubberStamp8;
            orderRecord.RubberStamp9 = pluginshipmentdata.RubberStamp9;
            orderRecord.RubberStamp10 = pluginshipmentdata.RubberStamp10;
            orderRecord.Description = pluginshipmentdata.Description;
            orderRecord.GroupCode = pluginshipmentdata.GroupCode;

            // An empty DeclaredValue leaves the record's existing Value untouched. A dollar sign
            // is stripped before parsing, so "$12.50" becomes 12.50, and text that still fails to
            // parse sets Value to 0.00.
            if (pluginshipmentdata.DeclaredValue.Length > 0)
            {
                try
                {
                    orderRecord.Value = Convert.ToDecimal(pluginshipmentdata.DeclaredValue.Trim().Replace("$", string.Empty));
                }
                catch
                {
                    orderRecord.Value = 0.00M;
                }
            }

            // The automation collection is stored before MailClassCode is set. The GarteBex check
            // below reads this collection, and the code-to-class lookup probably does as well, so
            // keep this order.
            SourceDataMailClassObjCollection = pluginshipmentdata.SourceDataMailClassAutomationCollection;
            orderRecord.MailClassCode = pluginshipmentdata.MailClass;

            // If MailClass is still null after the code is assigned, a default is chosen by
            // country: "Priority Mail" for US addresses and "Priority Mail Intl" for all others.
            if (orderRecord.MailClass == null)
            {
                string defaultMailClass = string.Empty;

                if (orderRecord.Country.CountryCode == "US")
                {
                    defaultMailClass = "Priority Mail";
                }
                else
                {
                    defaultMailClass = "Priority Mail Intl";
                }

                // The default is found by comparing each available class's display text with the
                // default name. If none matches, MailClass stays null.
                foreach (MailClass mailClassItem in orderRecord.MailClasses)
                {
                    if (mailClassItem.ToString() == defaultMailClass)
                    {
                        orderRecord.MailClass = mailClassItem;
                        break;
                    }
                }
            }

            // As with mail class, the tracking automation collection is stored before TrackingCode
            // is assigned, because the GarteBex check reads this field.
            TrackingOptionAutomationCollection = pluginshipmentdata.SourceDataTrackingAutomationCollection;
            orderRecord.TrackingCode = pluginshipmentdata.TrackingType;

            // When the tracking code does not resolve to an option, the first available tracking
            // option is used. An empty option list leaves Tracking null.
            if (orderRecord.Tracking == null)
            {
                if (orderRecord.TrackingOptions.Count > 0)
                {
                    orderRecord.Tracking = orderRecord.TrackingOptions[0];
                }
            }

            // A weight that is empty or fails to parse leaves unadjustedWeight at 0, so the
            // lightest class that holds 0 tenths is chosen below.
            int unadjustedWeight = 0;
            if (pluginshipmentdata.Weight.Length > 0)
            {
                try
                {
                    // Incoming weight is read in ounces and stored in tenths, so "16"
                    // becomes 160 and "16.5" becomes 165. Any further fraction rounds up.
                    unadjustedWeight = (int)Math.Ceiling(10 * Convert.ToDecimal(pluginshipmentdata.Weight));
                }
                catch
                {
                }
            };

            // The first weight class, in list order, whose capacity in tenths is at least the
            // parsed weight is selected. For example, 165 tenths skips a 160 class and takes a 170
            // class if that comes next. If no class is large enough, Weight is left unchanged.
            foreach (WeightClass weightItem in orderRecord.Weights)
            {
                if (unadjustedWeight <= weightItem.OunceTenths)
                {
                    orderRecord.Weight = weightItem;
                    break;
                }
            }

            // For the ShipRequest and ShipTicket plugins, the insurance box is checked exactly
            // when the declared value is above zero.
            if (ActiveProfile.OrderLookupShipmentDataPlugin == "ShipRequest" || ActiveProfile.OrderLookupShipmentDataPlugin == "ShipTicket")
            {
                UseInsuranceCBox.Checked = (orderRecord.Value > 0.00M);
            }

            // GarteBex records get extra validation and the certified-mail setting. Each failed
            // check shows a warning and replaces the record with a new empty OrderRecord, which is
            // what the caller receives.
            if (ActiveProfile.OrderLookupShipmentDataPlugin == "GarteBex")
            {
                if (!CheckGarteBexShippingMethod(orderRecord))
                {
                    MessageBox.Show("The shipping method for this record (" + orderRecord.MailClassCode + ") is not recognized by " + AppTitle + ".  Please check the record to ensure correct processing.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // The second check below then runs against this new record.
                    orderRecord = new OrderRecord();
                }
                // A record whose class code is "APO" (in any case) must also be flagged as having
                // an APO/FPO address; otherwise it is rejected in the same way.
                if (orderRecord.MailClassCode.ToUpper() == "APO" && !orderRecord.ApoFpo)
                {
                    MessageBox.Show("This record is marked as APO/FPO in GarteBex but doesn't have an APO/FPO address.  Please check the record to ensure correct processing.", AppTitle, MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    orderRecord = new OrderRecord();
                }
                // Certified mail is decided from the plugin's raw MailClass text, not from the
                // resolved record. The box is cleared whenever that text differs or the checkbox
                // is disabled.
                if (pluginshipmentdata.MailClass == "Certified Mail" && CertifiedMailCB.Enabled)
                {
                    CertifiedMailCB.Checked = true;
                }
                else
                {
                    CertifiedMailCB.Checked = false;
                }
            }

            return orderRecord;
        }

        /// <summary>
        /// Builds batch-print records from the plugin rows. Unlike the single-record path, every
        /// default comes from the active profile's batch grid options, and no GarteBex or
        /// insurance checks are run here.
        /// </summary>
        private OrdersList GetOrderRecordListFromPluginShipmentDataList(List<TalleRel.Plugins.Interfaces.PluginShipmentData> pluginShipmentDataList)
        {
            // A new OrderRecord is built for each input row and added in input order, so the
            // returned list has one record per plugin row.
            OrdersList orderRecordList = new OrdersList();

            foreach (TalleRel.Plugins.Interfaces.PluginShipmentData pluginshipmentdata in pluginShipmentDataList)
            {
                OrderRecord orderRecord = new OrderRecord();

                // RecordType is set first because CheckGarteBexShippingMethod uses it to choose
                // between the batch and the single-lookup collections.
                orderRecord.RecordType = OrderRecordType.BatchPrint;
                // Every record in the batch takes its postmark date from the date picker's current
                // value.
                orderRecord.PostmarkDate = PostmarkDatePicker.Value;
                orderRecord.ReferenceId = pluginshipmentdata.ReferenceId;
                orderRecord.MarketplaceName = pluginshipmentdata.MarketplaceName;
                orderRecord.StoreId = pluginshipmentdata.StoreID;
                orderRecord.StoreName = pluginshipmentdata.StoreName;
                orderRecord.OrderDateTime = pluginshipmentdata.OrderDateTime;

                orderRecord.Name = pluginshipmentdata.ToName;
                orderRecord.Address1 = pluginshipmentdata.ToAddress1;
                orderRecord.Address2 = pluginshipmentdata.ToAddress2;
                orderRecord.Address3 = pluginshipmentdata.ToAddress3;
                orderRecord.Address4 = pluginshipmentdata.ToAddress4;
                orderRecord.City = pluginshipmentdata.ToCity;
                orderRecord.State = pluginshipmentdata.ToState;
                orderRecord.PostalCode = pluginshipmentdata.ToPostalCode;

                // Country normalization, the rate-library lookup and the first-entry fallback work
                // the same way as in the single-record converter. Because each record here is new,
                // the fallback applies whenever no country name matches.
                string countryString = pluginshipmentdata.ToCountry;

                if (countryString.ToUpper().Trim().StartsWith("US") || countryString.ToUpper().Trim().StartsWith("U.S.") || countryString.ToUpper().Trim().StartsWith("UNITED STATES"))
                {
                    countryString = "UNITED STATES";
                }
                else if (countryString.ToUpper().Trim().StartsWith("GREAT BRITAIN") || countryString.ToUpper().Trim().StartsWith("WALES") ||
                        countryString.ToUpper().Trim().StartsWith("SCOTLAND") || countryString.ToUpper().Trim().StartsWith("UNITED KINGDOM") ||
                        countryString.ToUpper().Trim().StartsWith("ENGLAND") || countryString.ToUpper().Trim().Equals("UK"))
                {
                    countryString = "GB";
                }
                else if (countryString.ToUpper().Trim().StartsWith("RUSSIAN FEDERATION"))
                {
                    countryString = "RU";
                }

                System.Text.StringBuilder countryCode = new System.Text.StringBuilder(countryString, 512);
                System.Text.StringBuilder countryName = new System.Text.StringBuilder(512);
                System.Text.StringBuilder currencyName = new System.Text.StringBuilder(512);
                System.Text.StringBuilder currencyCode = new System.Text.StringBuilder(512);

                if (Quatalix.Rates.RateDll.GetCountryInfo(countryCode, countryName, currencyName, currencyCode) == 0)
                {
                    countryString = countryCode.ToString().ToUpper();
                }

                foreach (Country countryItem in CountryListArray)
                {
                    if (countryItem.CountryName.ToUpper() == countryString.ToUpper())
                    {
                        orderRecord.Country = countryItem;
                        break;
                    }
                }

                if (orderRecord.Country.CountryCode.Length == 0)
                {
                    orderRecord.Country = (Country)CountryListArray[0];
                }


                orderRecord.Phone = pluginshipmentdata.ToPhone;
                orderRecord.Email = pluginshipmentdata.ToEmail;
                orderRecord.Description = pluginshipmentdata.Description;
                orderRecord.ReturnAddress1 = pluginshipmentdata.FromAddress1;
                orderRecord.ReturnAddress2 = pluginshipmentdata.FromAddress2;
                orderRecord.ReturnAddress3 = pluginshipmentdata.FromAddress3;
                orderRecord.ReturnAddress4 = pluginshipmentdata.FromAddress4;
                orderRecord.ReturnAddress5 = pluginshipmentdata.FromAddress5;
                orderRecord.ReturnAddress6 = pluginshipmentdata.FromAddress6;
                orderRecord.RubberStamp1 = pluginshipmentdata.RubberStamp1;
                orderRecord.RubberStamp2 = pluginshipmentdata.RubberStamp2;
                orderRecord.RubberStamp3 = pluginshipmentdata.RubberStamp3;
                orderRecord.RubberStamp4 = pluginshipmentdata.RubberStamp4;
                orderRecord.RubberStamp5 = pluginshipmentdata.RubberStamp5;
                orderRecord.RubberStamp6 = pluginshipmentdata.RubberStamp6;
                orderRecord.RubberStamp7 = pluginshipmentdata.RubberStamp7;
                orderRecord.RubberStamp8 = pluginshipmentdata.RubberStamp8;
                orderRecord.RubberStamp9 = pluginshipmentdata.RubberStamp9;
                orderRecord.RubberStamp10 = pluginshipmentdata.RubberStamp10;

                // The source's service text is kept on the record, so converting this record back
                // to PluginShipmentData returns the same text.
                orderRecord.SourceShippingServiceString = pluginshipmentdata.ShippingService;

                // The batch mail-class collection is stored in its own field, separate from the
                // single-lookup collection, and is reassigned for every row.
                BatchPrintDataMailClassObjCollection = pluginshipmentdata.SourceDataMailClassAutomationCollection;
                orderRecord.MailClassCode = pluginshipmentdata.MailClass;

                // When the code does not resolve, the default comes from the profile's batch
                // options, US or international, instead of the fixed Priority Mail names used for
                // single lookups.
                if (orderRecord.MailClass == null)
                {
                    string defaultMailClass = string.Empty;

                    if (orderRecord.Country.CountryCode == "US")
                    {
                        defaultMailClass = ActiveProfileBatchPrintGridOptions2.MailClassDefault;
                    }
                    else
                    {
                        defaultMailClass = ActiveProfileBatchPrintGridOptions2.MailClassIntlDefault;
                    }

                    foreach (MailClass mailClassItem in orderRecord.MailClasses)
                    {
                        if (mailClassItem.ToString() == defaultMailClass)
                        {
                            orderRecord.MailClass = mailClassItem;
                            break;
                        }
                    }
                }

                // Weight is parsed and rounded up to tenths of an ounce in the same way as the
                // single-record path; parse errors leave 0.
                int unadjustedWeight = 0;
                if (pluginshipmentdata.Weight.Length > 0)
                {
                    try
                    {
                        unadjustedWeight = (int)Math.Ceiling(10 * Convert.ToDecimal(pluginshipmentdata.Weight));
                    }
                    catch
                    {
                    }
                };

                // A missing or zero weight takes the profile's US or international default. These
                // defaults are stored in tenths and compared directly with OunceTenths, so a
                // default of 160 selects a class of at least 16 oz. A default of zero or less
                // leaves the weight at 0.
                if (unadjustedWeight == 0)
                {
                    if (orderRecord.Country.CountryCode == "US")
                    {
                        if (ActiveProfileBatchPrintGridOptions2.WeightDefault > 0)
                        {
                            unadjustedWeight = ActiveProfileBatchPrintGridOptions2.WeightDefault;
                        }
                        else
                        {
                            unadjustedWeight = 0;
                        }
                    }
                    else
                    {
                        if (ActiveProfileBatchPrintGridOptions2.WeightIntlDefault > 0)
                        {
                            unadjustedWeight = ActiveProfileBatchPrintGridOptions2.WeightIntlDefault;
                        }
                        else
                        {
                            unadjustedWeight = 0;
                        }
                    }
                }

                // The first weight class large enough for the weight is chosen. If none is large
                // enough, the record's weight stays at its initial value.
                foreach (WeightClass weightItem in orderRecord.Weights)
                {
                    if (unadjustedWeight <= weightItem.OunceTenths)
                    {
                        orderRecord.Weight = weightItem;
                        break;
                    }
                }

                // A non-empty tracking default is matched by comparing its text with the display
                // text of a ServiceOptionClass rebuilt from each option's ServiceOption value.
                if (ActiveProfileBatchPrintGridOptions2.TrackingDefault.Length > 0)
                {
                    foreach (ServiceOptionClass trackingOption in orderRecord.TrackingOptions)
                    {
                        if ((new ServiceOptionClass(trackingOption.ServiceOption).ToString()) == ActiveProfileBatchPrintGridOptions2.TrackingDefault)
                        {
                            orderRecord.Tracking = trackingOption;
                            break;
                        }
                    }
                }

                // If the default is empty or matches nothing, the first available tracking option
                // is used, as in the single-record path.
                if (orderRecord.Tracking == null)
                {
                    if (orderRecord.TrackingOptions.Count > 0)
                    {
                        orderRecord.Tracking = orderRecord.TrackingOptions[0];
                    }
                }

                // Package dimensions start at zero on a new record and are filled from the
                // profile's text defaults. A default that fails to parse leaves that dimension at
                // zero; height and width below follow the same rule.
                if (orderRecord.PackageLength == 0.00M)
                {
                    if (ActiveProfileBatchPrintGridOptions2.LengthDefault.Length > 0)
                    {
                        try
                        {
                            orderRecord.PackageLength = Convert.ToDecimal(ActiveProfileBatchPrintGridOptions2.LengthDefault);
                        }
                        catch
                        {
                        }
                    }
                }


                if (orderRecord.PackageHeight == 0.00M)
                {
                    if (ActiveProfileBatchPrintGridOptions2.HeightDefault.Length > 0)
                    {
                        try
                        {
                            orderRecord.PackageHeight = Convert.ToDecimal(ActiveProfileBatchPrintGridOptions2.HeightDefault);
                        }
                        catch
                        {
                        }
                    }
                }

                if (orderRecord.PackageWidth == 0.00M)
                {
                    if (ActiveProfileBatchPrintGridOptions2.WidthDefault.Length > 0)
                    {
                        try
                        {
                            orderRecord.PackageWidth = Convert.ToDecimal(ActiveProfileBatchPrintGridOptions2.WidthDefault);
                        }
                        catch
                        {
                        }
                    }
                }

                // Open and Distribute is enabled only when the profile asks for it, the service
                // matrix allows it, and the class is not one of the three excluded services.
                // A null MailClass leaves Open and Distribute off.
                if (ActiveProfileBatchPrintGridOptions2.OpenAndDistributeDefault &&
                    orderRecord.MailClass != null &&
                    orderRecord.MailClass.MailClassServiceMatrix != null &&
                    orderRecord.MailClass.MailClassServiceMatrix.OpenAndDistribute_Available &&
                    orderRecord.MailClass.MailService != MailService.ExpressMail &&
                    orderRecord.MailClass.MailService != MailService.ExpressMailInternational &&
                    orderRecord.MailClass.MailService != MailService.FirstClassPackageInternationalService)
                {
                    // The container, enclosed mail class and enclosed mailpiece are each set only
                    // when the matching profile default is non-empty. The strings are turned into
                    // values through PMOD before being wrapped in their classes.
                    orderRecord.OpenAndDistribute = true;

                    if (ActiveProfileBatchPrintGridOptions2.OpenAndDistributeContainerDefault.Length > 0)
                    {
                        orderRecord.OpenAndDistributeContainer = new OpenAndDistributeContainerClass(PMOD.TranslateOpenAndDistributeContainerString(ActiveProfileBatchPrintGridOptions2.OpenAndDistributeContainerDefault));
                    }

                    if (ActiveProfileBatchPrintGridOptions2.OpenAndDistributeMailClassDefault.Length > 0)
                    {
                        orderRecord.MailClassEnclosed = new OpenAndDistributeMailClassEnclosedClass(PMOD.TranslateMailClassEnclosedString(ActiveProfileBatchPrintGridOptions2.OpenAndDistributeMailClassDefault));
                    }

                    if (ActiveProfileBatchPrintGridOptions2.OpenAndDistributeMailpieceDefault.Length > 0)
                    {
                        orderRecord.MailpieceEnclosed = new OpenAndDistributeMailpieceEnclosedClass(PMOD.TranslateMailpieceEnclosedString(ActiveProfileBatchPrintGridOptions2.OpenAndDistributeMailpieceDefault));
                    }

                }

                orderRecordList.Add(orderRecord);
            }

            return orderRecordList;
        }

        /// <summary>
        /// Returns true when the record's mail-class code matches a code in the current mail-class
        /// automation collection, or failing that when its tracking code matches a tracking
        /// automation code. It returns false when neither matches.
        /// </summary>
        private bool CheckGarteBexShippingMethod(OrderRecord orderRecord)
        {
            bool garteBexShippingMethodFound = false;

            TalleRel.Common.MailClassAutomationObjectCollection mailClassAutomationCollection;

            // Batch-print records use the batch collections and all other records use the
            // single-lookup collections, so RecordType must be set before this call.
            if (orderRecord.RecordType == OrderRecordType.BatchPrint)
            {
                mailClassAutomationCollection = BatchPrintDataMailClassObjCollection;
            }
            else
            {
                mailClassAutomationCollection = SourceDataMailClassObjCollection;
            }

            // Codes are compared with exact, case-sensitive string equality, and the search stops
            // at the first match.
            foreach (MailClassAutomationObject mailClassAutomationObject in mailClassAutomationCollection)
            {
                if (orderRecord.MailClassCode == mailClassAutomationObject.Code)
                {
                    garteBexShippingMethodFound = true;
                    break;
                }
            }

            // The tracking collections are searched only if no mail-class code matched, so a
            // recognized tracking code alone is enough to pass.
            if (!garteBexShippingMethodFound)
            {
                TalleRel.Common.ServiceOption_ObjectCollection trackingOptionAutomationCollection;

                if (orderRecord.RecordType == OrderRecordType.BatchPrint)
                {
                    trackingOptionAutomationCollection = BatchPrintTrackingOptionAutomationCollection;
                }
                else
                {
                    trackingOptionAutomationCollection = TrackingOptionAutomationCollection;
                }

                foreach (TalleRel.Common.ServiceOptionClass serviceOptionClass in trackingOptionAutomationCollection)
                {
                    if (orderRecord.TrackingCode == serviceOptionClass.AutomationCode)
                    {
                        garteBexShippingMethodFound = true;
                        break;
                    }
                }
            }

            return garteBexShippingMethodFound;
        }

        #endregion

        #region GetShopGoodwillSourceData


        /// <summary>
        /// Looks up a ShopGoodwill order through the seller web service and fills the form's
        /// orderLookUpRecord field with the address, contact details, value, mail class and
        /// tracking. It also sets the insurance and non-machinable checkboxes. The method returns
        /// Success, OrderNotFound when the order number is not an integer, or ProcessingError when
        /// credentials are missing, the service reports a failure, or an exception occurs.
        /// </summary>
        private TalleRel.Plugins.Interfaces.RetrieveShippingDataReturnCode
            GetShopGoodwillSourceData2(string itemNumber)
        {
            int orderNumber = 0;
            System.Text.StringBuilder errorMessage = new System.Text.StringBuilder(1000);

            ShopGoodwillSettings shopGoodwillSettings = new ShopGoodwillSettings();
            ShopGoodwillSettings.FieldsRow shopGoodwillSettingsRow = shopGoodwillSettings.Fields.NewFieldsRow();

            // Credentials come from an XML settings file in the application data directory. A
            // missing file, an unreadable file or a file with no rows leaves the new, unsaved row
            // in place.
            string shopGoodwillSettingsFile = AppDataDirectory + "\\ShopGoodwill Settings.xml";

            System.IO.FileInfo shopGoodwillSettingsFileInfo = new System.IO.FileInfo(shopGoodwillSettingsFile);

            if (shopGoodwillSettingsFileInfo.Exists)
            {
                try
                {
                    // The file is read with IgnoreSchema, so only data that fits the dataset's
                    // existing schema is loaded. Any read error is swallowed and the blank row is
                    // kept.
                    shopGoodwillSettings.ReadXml(shopGoodwillSettingsFile, System.Data.XmlReadMode.IgnoreSchema);

                    if (shopGoodwillSettings.Fields.Rows.Count > 0)
                    {
                        // Only the first row of the settings file is used.
                        shopGoodwillSettingsRow = shopGoodwillSettings.Fields[0];
                    }
                }
                catch
                {
                }
            }

            // Empty credentials stop the lookup before any network call is made, and the user is
            // asked to enter them in Preferences.
            if (shopGoodwillSettingsRow.UserName.Length == 0 || shopGoodwillSettingsRow.Password.Length == 0)
            {
                MessageBox.Show("Please enter your ShopGoodwill user name and password in Preferences.", AppTitle, MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                return TalleRel.Plugins.Interfaces.RetrieveShippingDataReturnCode.ProcessingError;
            }

            try
            {
                // The order number is read from the order-number text box after trimming. Anything
                // that is not a 32-bit integer returns OrderNotFound without showing a message.
                orderNumber = Convert.ToInt32(OrderNumberTB.Text.Trim());
            }
            catch
            {
                return TalleRel.Plugins.Interfaces.RetrieveShippingDataReturnCode.OrderNotFound;
            }

            try
            {
                Quatalix.Galaxy.sgwShippingServices.SellerWebServices shopGoodwillSWS = new Quatalix.Galaxy.sgwShippingServices.SellerWebServices();

                // The configured HTTP proxy is used only when the profile's HttpProxy text is
                // non-empty; otherwise the service's default proxy behaviour applies.
                if (ActiveProfile.HttpProxy.Length > 0) shopGoodwillSWS.Proxy = (System.Net.IWebProxy)GetProxy();

                Quatalix.Galaxy.sgwShippingServices.sgwOrderShipData shopGoodwillSWSOrderShipData = shopGoodwillSWS.GetShipInfo(shopGoodwillSettingsRow.UserName, shopGoodwillSettingsRow.Password, orderNumber);

                Quatalix.Galaxy.sgwShippingServices.sgwOrderShipResultCode shopGoodwillSWSResultCode = shopGoodwillSWSOrderShipData.Result;

                Quatalix.Galaxy.sgwShippingServices.sgwOrderShipInfo shopGoodwillSWSShipData = shopGoodwillSWSOrderShipData.Order_Details;

                // A result code of 1 means the service found the order; any other code goes to the
                // error branch below.
                if (shopGoodwillSWSResultCode.ResultCode == 1)
                {
                    Quatalix.Galaxy.sgwShippingServices.sgwShippingAddress shopGoodwillSWSShipAddress = shopGoodwillSWSShipData.ShippingAddress;

                    // Only one street line is set from the service, so the other address lines of
                    // orderLookUpRecord are not changed here.
                    orderLookUpRecord.Name = shopGoodwillSWSShipAddress.ShippingName;
                    orderLookUpRecord.Address1 = shopGoodwillSWSShipAddress.ShippingAddress;
                    orderLookUpRecord.City = shopGoodwillSWSShipAddress.ShippingCity;
                    orderLookUpRecord.State = shopGoodwillSWSShipAddress.ShippingState;
                    orderLookUpRecord.PostalCode = shopGoodwillSWSShipAddress.ShippingZip;

                    // A non-blank country that does not start with a US form is matched by name
                    // against the country drop-down items. A blank or US-like country selects the
                    // item whose code is "US".
                    if (shopGoodwillSWSShipAddress.ShippingCountry.Trim().Length > 0 &&
                        !(shopGoodwillSWSShipAddress.ShippingCountry.ToUpper().Trim().StartsWith("UNITED STATES") ||
                        shopGoodwillSWSShipAddress.ShippingCountry.ToUpper().Trim().StartsWith("US") ||
                        shopGoodwillSWSShipAddress.ShippingCountry.ToUpper().Trim().StartsWith("U.S.")))
                    {
                        // If no drop-down item has a matching name, the record keeps its current
                        // country.
                        foreach (Country countryItem in CountryCB.Items)
                        {
                            if (countryItem.CountryName.ToUpper() == shopGoodwillSWSShipAddress.ShippingCountry.ToUpper())
                            {
                                orderLookUpRecord.Country = countryItem;
                                break;
                            }
                        }
                    }
                    else
                    {
                        foreach (Country countryItem in CountryCB.Items)
                        {
                            if (countryItem.CountryCode == "US")
                            {
                                orderLookUpRecord.Country = countryItem;
                                break;
                            }
                        }
                    }


                    orderLookUpRecord.Phone = shopGoodwillSWSShipData.BuyerPhone;
                    orderLookUpRecord.Email = shopGoodwillSWSShipData.BuyerEmail;
                    orderLookUpRecord.Value = shopGoodwillSWSShipData.Order_Total;

                    // Insurance is checked whenever the order's AutoInsurance value is above zero
                    // and cleared otherwise.
                    if (shopGoodwillSWSShipData.AutoInsurance > 0)
                    {
                        UseInsuranceCBox.Checked = true;
                    }
                    else
                    {
                        UseInsuranceCBox.Checked = false;
                    }

                    // When a service name is present, the non-machinable box is first cleared and
                    // set again only for "parcel". Service names are compared in lower case, and
                    // any name other than the three shown leaves the mail class unchanged.
                    if (shopGoodwillSWSShipData.ShippingService.Length > 0)
                    {
                        NonMachinableCB.Checked = false;

                        MailClass shippingMailClass = null;

                        if (shopGoodwillSWSShipData.ShippingService.ToLower() == "priority")
                        {
                            shippingMailClass = new MailClass(MailService.PriorityMail);
                        }
                        else if (shopGoodwillSWSShipData.ShippingService.ToLower() == "media")
                        {
                            shippingMailClass = new MailClass(MailService.MediaMail);
                        }
                        else if (shopGoodwillSWSShipData.ShippingService.ToLower() == "parcel")
                        {
                            // Parcel orders use StandardPost when the outbound account allows it
                            // and ParcelPost otherwise.
                            if (OutboundAccount.CanUseStandardPost)
                            {
                                shippingMailClass = new MailClass(MailService.StandardPost);
                            }
                            else
                            {
                                shippingMailClass = new MailClass(MailService.ParcelPost);
                            }

                            NonMachinableCB.Checked = true;
                        }

                        // The matching class is picked from the record's own MailClasses by
                        // MailService, so the record ends up with its own instance instead of the
                        // temporary one built above.
                        if (shippingMailClass != null)
                        {
                            foreach (MailClass mailClassItem in orderLookUpRecord.MailClasses)
                            {
                                if (mailClassItem.MailService == shippingMailClass.MailService)
                                {
                                    orderLookUpRecord.MailClass = mailClassItem;
                                    break;
                                }
                            }
                        }
                    }

                    ServiceOptionClass shippingTracking = null;

                    // A threshold of zero or less leaves tracking unchanged. Otherwise orders
                    // above the threshold get Signature and the rest get DeliveryConfirmation, so
                    // with a threshold of 50 a total of 75.00 gets Signature while exactly 50.00
                    // gets DeliveryConfirmation.
                    if (shopGoodwillSettingsRow.SigConfirmThreshold > 0)
                    {
                        if (shopGoodwillSWSShipData.Order_Total > Convert.ToDecimal(shopGoodwillSettingsRow.SigConfirmThreshold))
                        {
                            shippingTracking = new ServiceOptionClass(ServiceOption.Signature);
                        }
                        else
                        {
                            shippingTracking = new ServiceOptionClass(ServiceOption.DeliveryConfirmation);
                        }

                        if (shippingTracking != null)
                        {
                            foreach (ServiceOptionClass trackingItem in orderLookUpRecord.TrackingOptions)
                            {
                                if (trackingItem.ServiceOption == shippingTracking.ServiceOption)
                                {
                                    orderLookUpRecord.Tracking = trackingItem;
                                    break;
                                }
                            }
                        }
                    }
                }

                else
                {
                    // Two specific server texts are reported as an unknown order ID; any other
                    // failure shows the server's text. Both paths clear the address box and return
                    // ProcessingError.
                    if (shopGoodwillSWSResultCode.ResultText == "Order not found" || shopGoodwillSWSResultCode.ResultText == "Could not retrieve order. Invalid or incomplete Order ID.")
                    {
                        MessageBox.Show("Order ID " + OrderNumberTB.Text.Trim() + " not found!", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        AddressTB.Text = "";
                    }
                    else
                    {
                        MessageBox.Show("An problem occured while looking up the order number. The shopgoodwill.com server says:" + Environment.NewLine +
                            Environment.NewLine + shopGoodwillSWSResultCode.ResultText + Environment.NewLine + Environment.NewLine +
                            "Contact shopgoodwill.com technical support for more information.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        AddressTB.Text = "";
                    }
                    return TalleRel.Plugins.Interfaces.RetrieveShippingDataReturnCode.ProcessingError;
                }
                // Success is returned only after the service reported code 1 and the record and
                // checkboxes were updated.
                return TalleRel.Plugins.Interfaces.RetrieveShippingDataReturnCode.Success;
            }
            catch (System.Exception exc)
            {
                // Any exception thrown while creating or calling the service, or while mapping the
                // response, is shown in a detail dialog owned by this form, and the lookup returns
                // ProcessingError.
                SLK.Utilities.DetailMessageBox messageBox = new SLK.Utilities.DetailMessageBox("An error occured while communicating with the server.", exc.ToString(), AppTitle);
                messageBox.Owner = this;
                messageBox.ShowDialog();
                return TalleRel.Plugins.Interfaces.RetrieveShippingDataReturnCode.ProcessingError;
            }
        }

        #endregion
        #endregion
    }
}
