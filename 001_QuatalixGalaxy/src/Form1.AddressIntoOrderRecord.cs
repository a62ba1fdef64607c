/*
 * Reads and checks the address data used to print postage labels and customs forms, working on the
 * form's shared orderLookUpRecord and on new OrderRecord objects. CheckDAZzleSenderInfo checks
 * that the sender settings stored in the current user's registry are all filled in, and
 * CheckGxgData checks the fields of orderLookUpRecord against GXGdataLimits.
 * CopyAddressIntoOrderLookUpRecord fills those same fields from the text boxes, then moves lines
 * between Name, Company and the six address slots. GetReturnLabelToAddress builds a separate
 * return-label record from one of four sources. Both it and its helper ParseCityStateZip split the
 * last address line into city, state and postal code.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;
using Rebex.Net;
using Microsoft.Win32;
using TalleRel.Common;
using TalleRel.Plugins.Interfaces;
using System.Data.Odbc;
using System.Security.Principal;



namespace Quatalix.Galaxy
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns true only when all seven sender values under the VPM key are non-empty. A value
        /// that is absent makes GetValue return null, so ToString throws and the catch shows an
        /// error. The values read before the failure keep their text, while the failing one and
        /// those after it stay empty. The empty check below therefore also fails, and the user sees
        /// a second message before false is returned.
        /// </summary>
        private bool CheckDAZzleSenderInfo()
        {
            Microsoft.Win32.RegistryKey regkey;
            // Empty defaults let the length test below work even when the registry read stops
            // partway.
            string strDAZDCName = "";
            string strDAZDCStreet = "";
            string strDAZDCCity = "";
            string strDAZDCState = "";
            string strDAZDCZIPCode = "";
            string strDAZDCPhone = "";
            string strDAZOriginZIP = "";

            regkey = Microsoft.Win32.Registry.CurrentUser;
            try
            {
                // CreateSubKey opens the key if it exists and creates it if it does not. A missing
                // key therefore surfaces as missing values rather than as a missing key.
                regkey = regkey.CreateSubKey("Software\\Envelope Manager\\VPM");
                strDAZDCName = regkey.GetValue("DCName").ToString();
                strDAZDCStreet = regkey.GetValue("DCStreet").ToString();
                strDAZDCCity = regkey.GetValue("DCCity").ToString();
                strDAZDCState = regkey.GetValue("DCState").ToString();
                strDAZDCZIPCode = regkey.GetValue("DCZIPCode").ToString();
                strDAZDCPhone = regkey.GetValue("DCPhone").ToString();
                strDAZOriginZIP = regkey.GetValue("OriginZIP").ToString();

            }
            catch
            {
                MessageBox.Show("An error occurred while reading the DAZzle sender information registry values.   ", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // One empty value is enough to refuse. The user is sent to the dialog where the sender
            // fields are entered.
            if ((strDAZDCName.Length == 0) || (strDAZDCStreet.Length == 0) || (strDAZDCCity.Length == 0) || (strDAZDCState.Length == 0) ||
                (strDAZDCZIPCode.Length == 0) || (strDAZDCPhone.Length == 0) || (strDAZOriginZIP.Length == 0))
            {
                MessageBox.Show("DAZzle does not have all the information it needs to print customs forms. Please complete the Sender Information on the Postage Options dialog   " + Environment.NewLine +
                    "(DAZzle Postage menu, Options), then try printing again.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Validates the recipient fields already copied into orderLookUpRecord and throws an
        /// Exception whose message is meant for the user at the first rule that fails. It returns
        /// normally only when every rule passes. State and postal code may be empty, since only
        /// their maximum lengths are checked, but the city must be present.
        /// </summary>
        private void CheckGxgData()
        {
            if (orderLookUpRecord.Name.Length == 0)
            {
                throw new Exception(AppTitle + " could not parse the recipient's name.  Please try reformatting the address.");
            }
            // Always true here, because an empty name has already thrown. With RemoveEmptyEntries,
            // " Ann   Lee " gives two pieces and passes, while "Madonna" gives one and throws.
            if (orderLookUpRecord.Name.Length > 0)
            {
                if ((orderLookUpRecord.Name.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries)).Length < 2)
                {
                    throw new Exception("Global Express Guaranteed requires first and last recipient names separated by a space.");
                }
            }
            if (orderLookUpRecord.Address1.Length > GXGdataLimits.ToAddressMaxLength)
            {
                throw new Exception("Global Express Guaranteed limits the address line 1 length to " + GXGdataLimits.ToAddressMaxLength + " characters." + Environment.NewLine + Environment.NewLine + orderLookUpRecord.Address1);
            }
            if (orderLookUpRecord.Address2.Length > GXGdataLimits.ToAddressMaxLength)
            {
                throw new Exception("Global Express Guaranteed limits the address line 2 length to " + GXGdataLimits.ToAddressMaxLength + " characters." + Environment.NewLine + Environment.NewLine + orderLookUpRecord.Address2);
            }
            if (orderLookUpRecord.Address3.Length > GXGdataLimits.ToAddressMaxLength)
            {
                throw new Exception("Global Express Guaranteed limits the address line 3 length to " + GXGdataLimits.ToAddressMaxLength + " characters." + Environment.NewLine + Environment.NewLine + orderLookUpRecord.Address3);
            }
            if (orderLookUpRecord.City.Length == 0)
            {
                throw new Exception("Global Express Guaranteed requires a city name (entered in the City text box).");
            }
            if (orderLookUpRecord.State.Length > GXGdataLimits.ToProvinceMaxLength)
            {
                throw new Exception("Global Express Guaranteed limits the province name length to " + GXGdataLimits.ToProvinceMaxLength + " characters.");
            }
            if (orderLookUpRecord.PostalCode.Length > GXGdataLimits.ToPostalCodeMaxLength)
            {
                throw new Exception("Global Express Guaranteed limits the postal code length to " + GXGdataLimits.ToPostalCodeMaxLength + " characters.");
            }
            return;
        }
 
        /// <summary>
        /// Copies the address text boxes into orderLookUpRecord and returns the number of non-blank
        /// lines in the street box. A return of 0 means a warning was shown and the record was not
        /// touched. Only the first six lines are stored, but the count includes any lines past six.
        /// Name and Company are cleared and then filled only by the line-moving rules below.
        /// </summary>
        private int CopyAddressIntoOrderLookUpRecord(bool bSaveStatus)
        {

            string strName = String.Empty;
            string strCompany = String.Empty;
            string strAddress1 = String.Empty;
            string strAddress2 = String.Empty;
            string strAddress3 = String.Empty;
            string strAddress4 = String.Empty;
            string strAddress5 = String.Empty;
            string strAddress6 = String.Empty;

            // The caption text shown as a placeholder counts as an empty box.
            string strAddress = (AddressTB.Text == addressStreetCaption) ?
                                 String.Empty : AddressTB.Text.Trim();
            // On Windows the split characters are '\r' and '\n', and RemoveEmptyEntries drops the
            // empty piece between them. A CRLF therefore gives one line break, and blank lines
            // vanish. A line of spaces survives the split and becomes an empty slot after the Trim
            // below.
            string[] aryAddress = strAddress.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            if (aryAddress.Length < 1)
            {
                MessageBox.Show("The street address must be at least one line.", AppTitle,
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Exits before any field is assigned, so the existing record stays as it was.
                return aryAddress.Length;
            }
            if (aryAddress.Length > 0)
            {
                strAddress1 = aryAddress[0].Trim();
            }
            if (aryAddress.Length > 1)
            {
                strAddress2 = aryAddress[1].Trim();
            }
            if (aryAddress.Length > 2)
            {
                strAddress3 = aryAddress[2].Trim();
            }
            if (aryAddress.Length > 3)
            {
                strAddress4 = aryAddress[3].Trim();
            }
            if (aryAddress.Length > 4)
            {
                strAddress5 = aryAddress[4].Trim();
            }
            if (aryAddress.Length > 5)
            {
                strAddress6 = aryAddress[5].Trim();
            }

            // Save status.
            int iDazReturnCode = orderLookUpRecord.DazReturnCode;
            // New status objects are built from the current values before any field is assigned.
            // They are written back at the end only when bSaveStatus is true.
            ReadyStatusClass DAZzleStatus = new ReadyStatusClass(orderLookUpRecord.StatusDaz.Status);
            ReadyStatusClass Status = new ReadyStatusClass(orderLookUpRecord.Status.Status);

            // strName and strCompany are never changed above, so this always clears Name and
            // Company.
            orderLookUpRecord.Name = strName;
            orderLookUpRecord.Company = strCompany;
            orderLookUpRecord.Address1 = strAddress1;
            orderLookUpRecord.Address2 = strAddress2;
            orderLookUpRecord.Address3 = strAddress3;
            orderLookUpRecord.Address4 = strAddress4;
            orderLookUpRecord.Address5 = strAddress5;
            orderLookUpRecord.Address6 = strAddress6;

            orderLookUpRecord.City = (CityTB.Text == addressCityCaption) ?
                                       String.Empty : CityTB.Text.Trim();
            orderLookUpRecord.State = (StateTB.Text == addressStateCaption || StateTB.Text == addressProvinceCaption) ?
                                        String.Empty : StateTB.Text.Trim();
            orderLookUpRecord.PostalCode = (ZipCodeTB.Text == addressPostalCodeCaption || ZipCodeTB.Text == addressZipCodeCaption) ?
                                             String.Empty : ZipCodeTB.Text.Trim();
            // The country is replaced only for an international mail class with a selection;
            // otherwise the record keeps its current Country.
            if (CountryCB.SelectedItem != null && orderLookUpRecord.MailClass.International == true)
            {
                Country country = (Country)CountryCB.SelectedItem;
                orderLookUpRecord.Country = country;
            }

            // Name is always empty at this point. If there are at least two lines and the first
            // line is not the original company, that first line becomes the name. Example: "Ann
            // Lee", "12 Main St", "Apt 4" gives Name "Ann Lee", Address1 "12 Main St" and an empty
            // Address2, which the step at 206 fills with "Apt 4".
            if (orderLookUpRecord.Name.Length == 0 && orderLookUpRecord.Address1.Length > 0 && orderLookUpRecord.Address2.Length > 0 &&
                String.Equals(orderLookUpRecord.Address1, orderLookUpRecord.OriginalCompany, StringComparison.CurrentCultureIgnoreCase) == false)
            {
                orderLookUpRecord.Name = orderLookUpRecord.Address1;
                orderLookUpRecord.Address1 = orderLookUpRecord.Address2;
                orderLookUpRecord.Address2 = String.Empty;
            }
            // A case-insensitive match with the name the order came with moves that line into Name
            // and pulls each later line up one slot. This can replace a name set by the step
            // above.
            if (String.Equals(orderLookUpRecord.Address1, orderLookUpRecord.OriginalName, StringComparison.CurrentCultureIgnoreCase) == true)
            {
                orderLookUpRecord.Name = orderLookUpRecord.Address1;
                orderLookUpRecord.Address1 = orderLookUpRecord.Address2;
                orderLookUpRecord.Address2 = orderLookUpRecord.Address3;
                orderLookUpRecord.Address3 = orderLookUpRecord.Address4;
                orderLookUpRecord.Address4 = orderLookUpRecord.Address5;
                orderLookUpRecord.Address5 = orderLookUpRecord.Address6;
                orderLookUpRecord.Address6 = String.Empty;
            }
            // Same as the step above for the company: a line matching the original company becomes
            // Company and is removed from the address lines.
            if (String.Equals(orderLookUpRecord.Address1, orderLookUpRecord.OriginalCompany, StringComparison.CurrentCultureIgnoreCase) == true)
            {
                orderLookUpRecord.Company = orderLookUpRecord.Address1;
                orderLookUpRecord.Address1 = orderLookUpRecord.Address2;
                orderLookUpRecord.Address2 = orderLookUpRecord.Address3;
                orderLookUpRecord.Address3 = orderLookUpRecord.Address4;
                orderLookUpRecord.Address4 = orderLookUpRecord.Address5;
                orderLookUpRecord.Address5 = orderLookUpRecord.Address6;
                orderLookUpRecord.Address6 = String.Empty;
            }
            // These five checks run in order. Each one pulls every later line up one slot when the
            // slot it checks is blank after trimming, which removes gaps left by whitespace-only
            // lines and by the moves above.
            if (orderLookUpRecord.Address1.Trim().Length == 0)
            {
                orderLookUpRecord.Address1 = orderLookUpRecord.Address2;
                orderLookUpRecord.Address2 = orderLookUpRecord.Address3;
                orderLookUpRecord.Address3 = orderLookUpRecord.Address4;
                orderLookUpRecord.Address4 = orderLookUpRecord.Address5;
                orderLookUpRecord.Address5 = orderLookUpRecord.Address6;
                orderLookUpRecord.Address6 = String.Empty;
            }
            if (orderLookUpRecord.Address2.Trim().Length == 0)
            {
                orderLookUpRecord.Address2 = orderLookUpRecord.Address3;
                orderLookUpRecord.Address3 = orderLookUpRecord.Address4;
                orderLookUpRecord.Address4 = orderLookUpRecord.Address5;
                orderLookUpRecord.Address5 = orderLookUpRecord.Address6;
                orderLookUpRecord.Address6 = String.Empty;
            }
            if (orderLookUpRecord.Address3.Trim().Length == 0)
            {
                orderLookUpRecord.Address3 = orderLookUpRecord.Address4;
                orderLookUpRecord.Address4 = orderLookUpRecord.Address5;
                orderLookUpRecord.Address5 = orderLookUpRecord.Address6;
                orderLookUpRecord.Address6 = String.Empty;
            }
            if (orderLookUpRecord.Address4.Trim().Length == 0)
            {
                orderLookUpRecord.Address4 = orderLookUpRecord.Address5;
                orderLookUpRecord.Address5 = orderLookUpRecord.Address6;
                orderLookUpRecord.Address6 = String.Empty;
            }
            if (orderLookUpRecord.Address5.Trim().Length == 0)
            {
                orderLookUpRecord.Address5 = orderLookUpRecord.Address6;
                orderLookUpRecord.Address6 = String.Empty;
            }

            // Covers input where the rule at 170 was skipped because Address2 was blank then.
            // Example: "Ann", "   ", "12 Main St" skips that rule, and the compaction then makes
            // "12 Main St" Address2. This step then sets Name to "Ann".
            if (orderLookUpRecord.Name.Length == 0 && orderLookUpRecord.Company.Length == 0 && orderLookUpRecord.Address1.Length > 0 && orderLookUpRecord.Address2.Length > 0)
            {
                orderLookUpRecord.Name = orderLookUpRecord.Address1;
                orderLookUpRecord.Address1 = orderLookUpRecord.Address2;
                orderLookUpRecord.Address2 = orderLookUpRecord.Address3;
                orderLookUpRecord.Address3 = orderLookUpRecord.Address4;
                orderLookUpRecord.Address4 = orderLookUpRecord.Address5;
                orderLookUpRecord.Address5 = orderLookUpRecord.Address6;
                orderLookUpRecord.Address6 = String.Empty;
            }

            // With false, the status fields keep whatever values they hold after the assignments
            // above instead of the snapshot.
            if (bSaveStatus == true)
            {
                orderLookUpRecord.DazReturnCode = iDazReturnCode;
                orderLookUpRecord.StatusDaz = DAZzleStatus;
                orderLookUpRecord.Status = Status;
            }
            // The status label is refreshed on every successful call, whether or not status was
            // restored.
            AddressStatusLBL0.Text = Helper.GetEnumDescription(orderLookUpRecord.Status.Status);
            return aryAddress.Length;
        }

        /// <summary>
        /// Builds a new OrderRecord for the return label and only reads orderrecord. Sources are
        /// tried in this order: the profile's alternate address in ODBC or MOM mode, then three or
        /// more separate return lines, then the full return address text, then the
        /// ReturnLabelAccount sender fields. Email and phone always come from ReturnLabelAccount.
        /// </summary>
        private OrderRecord GetReturnLabelToAddress(OrderRecord orderrecord)
        {
            OrderRecord returnlabel = new OrderRecord();
            string strReturnLabelAddress;
            string[] aryLines;

            if ((AppMode == "ODBC" || AppMode == "MOM") && ActiveProfile.ReturnLabelsUseAlternateAddress)
            {
                strReturnLabelAddress = ActiveProfile.DAZzleReturnLabelAddress;
                // The city line is appended only when city, state and ZIP are all set, in the
                // "City, ST 12345" form that ParseCityStateZip splits back apart. Otherwise the
                // street text is used alone, and its own last line is parsed as city, state and
                // ZIP.
                if (ActiveProfile.DAZzleReturnLabelCity.Trim().Length > 0 && ActiveProfile.DAZzleReturnLabelState.Trim().Length > 0 && ActiveProfile.DAZzleReturnLabelZipCode.Trim().Length > 0)
                {
                    strReturnLabelAddress = strReturnLabelAddress + Environment.NewLine + ActiveProfile.DAZzleReturnLabelCity + ", " + ActiveProfile.DAZzleReturnLabelState + " " + ActiveProfile.DAZzleReturnLabelZipCode;
                    
                }
                // Blank lines are dropped. Up to six lines are kept and any extra lines are
                // ignored.
                aryLines = strReturnLabelAddress.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                if (aryLines.Length > 0)
                {
                    returnlabel.Address1 = aryLines[0];
                }
                else
                {
                    returnlabel.Address1 = String.Empty;
                }

                if (aryLines.Length > 1)
                {
                    returnlabel.Address2 = aryLines[1];
                }
                else
                {
                    returnlabel.Address2 = String.Empty;
                }
                if (aryLines.Length > 2)
                {
                    returnlabel.Address3 = aryLines[2];
                }
                else
                {
                    returnlabel.Address3 = String.Empty;
                }
                if (aryLines.Length > 3)
                {
                    returnlabel.Address4 = aryLines[3];
                }
                else
                {
                    returnlabel.Address4 = String.Empty;
                }
                if (aryLines.Length > 4)
                {
                    returnlabel.Address5 = aryLines[4];
                }
                else
                {
                    returnlabel.Address5 = String.Empty;
                }
                if (aryLines.Length > 5)
                {
                    returnlabel.Address6 = aryLines[5];
                }
                else
                {
                    returnlabel.Address6 = String.Empty;
                }
                ParseCityStateZip(ref returnlabel);
            }
            else if (orderrecord.ReturnAddress1.Length > 0 && orderrecord.ReturnAddress2.Length > 0 && orderrecord.ReturnAddress3.Length > 0)
            {
                // Used only when the first three separate return lines are all non-empty. The last
                // non-empty line among them is then taken as the city line.
                returnlabel.Address1 = orderrecord.ReturnAddress1;
                returnlabel.Address2 = orderrecord.ReturnAddress2;
                returnlabel.Address3 = orderrecord.ReturnAddress3;
                returnlabel.Address4 = orderrecord.ReturnAddress4;
                returnlabel.Address5 = orderrecord.ReturnAddress5;
                returnlabel.Address6 = orderrecord.ReturnAddress6;
                ParseCityStateZip(ref returnlabel);
            }
            else
            {
                if (orderrecord.ReturnAddressFull.Length > 0)
                {
                    // Same split-and-parse steps as the alternate-address branch, applied to the
                    // single multi-line return address.
                    aryLines = orderrecord.ReturnAddressFull.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                    if (aryLines.Length > 0)
                    {
                        returnlabel.Address1 = aryLines[0];
                    }
                    else
                    {
                        returnlabel.Address1 = String.Empty;
                    }
                    if (aryLines.Length > 1)
                    {
                        returnlabel.Address2 = aryLines[1];
                    }
                    else
                    {
                        returnlabel.Address2 = String.Empty;
                    }
                    if (aryLines.Length > 2)
                    {
                        returnlabel.Address3 = aryLines[2];
                    }
                    else
                    {
                        returnlabel.Address3 = String.Empty;
                    }
                    if (aryLines.Length > 3)
                    {
                        returnlabel.Address4 = aryLines[3];
                    }
                    else
                    {
                        returnlabel.Address4 = String.Empty;
                    }
                    if (aryLines.Length > 4)
                    {
                        returnlabel.Address5 = aryLines[4];
                    }
                    else
                    {
                        returnlabel.Address5 = String.Empty;
                    }
                    if (aryLines.Length > 5)
                    {
                        returnlabel.Address6 = aryLines[5];
                    }
                    else
                    {
                        returnlabel.Address6 = String.Empty;
                    }

                    ParseCityStateZip(ref returnlabel);
                }
                else
                {
                    // The account fields are copied directly, and city, state and ZIP are parsed
                    // from the lines only if all three are empty in the account.
                    returnlabel.Name = ReturnLabelAccount.FromName;
                    returnlabel.Company = ReturnLabelAccount.FromCompany;
                    returnlabel.Address1 = ReturnLabelAccount.FromAddress1;
                    returnlabel.Address2 = ReturnLabelAccount.FromAddress2;
                    returnlabel.Address3 = ReturnLabelAccount.FromAddress3;
                    returnlabel.Address4 = ReturnLabelAccount.FromAddress4;
                    returnlabel.City = ReturnLabelAccount.FromCity;
                    returnlabel.State = ReturnLabelAccount.FromState;
                    returnlabel.PostalCode = ReturnLabelAccount.FromZipCode;
                    returnlabel.PostalCodePlus4 = ReturnLabelAccount.FromZipPlus4;
                    returnlabel.Email=ReturnLabelAccount.FromEmail;
                    returnlabel.Phone=ReturnLabelAccount.FromPhone;

                    if (ReturnLabelAccount.FromCity.Length == 0 && ReturnLabelAccount.FromState.Length == 0 && ReturnLabelAccount.FromZipCode.Length == 0)
                    {
                        ParseCityStateZip(ref returnlabel);
                    }
                }
            }

            // Overwrites email and phone for every branch, including the values just copied in the
            // account branch.
            returnlabel.Email = ReturnLabelAccount.FromEmail;
            returnlabel.Phone = ReturnLabelAccount.FromPhone;

            // With neither name nor company, and at least two lines left after parsing, the first
            // line is taken as the name. This is the same rule CopyAddressIntoOrderLookUpRecord
            // applies at its end.
            if (returnlabel.Name.Length == 0 && returnlabel.Company.Length == 0 && returnlabel.Address1.Length > 0 && returnlabel.Address2.Length > 0)
            {
                returnlabel.Name = returnlabel.Address1;
                returnlabel.Address1 = returnlabel.Address2;
                returnlabel.Address2 = returnlabel.Address3;
                returnlabel.Address3 = returnlabel.Address4;
                returnlabel.Address4 = returnlabel.Address5;
                returnlabel.Address5 = returnlabel.Address6;
                returnlabel.Address6 = String.Empty;
            }
            return returnlabel;
        }

        /// <summary>
        /// Removes the last non-empty line among Address6 to Address3, or else Address2 even if it
        /// is empty, and parses it. Address1 is never used. Tokens are split on spaces: the last
        /// becomes PostalCode, the one before it becomes State, and the rest joined by single
        /// spaces become City. Commas are trimmed from the ends of every token. Example:
        /// "Springfield, IL 62701-1234" gives City "Springfield", State "IL" and PostalCode
        /// "62701-1234". Fields with no matching token keep their previous values.
        /// </summary>
        private void ParseCityStateZip(ref OrderRecord order)
        {
            // Assume the city, state and zip are on the last address line.

            string strCityStateZip = String.Empty;
            if (order.Address6.Length > 0)
            {
                strCityStateZip = order.Address6;
                order.Address6 = String.Empty;
            }
            else if (order.Address5.Length > 0)
            {
                strCityStateZip = order.Address5;
                order.Address5 = String.Empty;
            }
            else if (order.Address4.Length > 0)
            {
                strCityStateZip = order.Address4;
                order.Address4 = String.Empty;
            }
            else if (order.Address3.Length > 0)
            {
                strCityStateZip = order.Address3;
                order.Address3 = String.Empty;
            }
            else
            {
                strCityStateZip = order.Address2;
                order.Address2 = String.Empty;
            }

            // An empty line, for example when only Address1 was filled, clears the chosen slot and
            // changes nothing else.
            if (strCityStateZip.Length > 0)
            {
                string[] aryPieces = strCityStateZip.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                if (aryPieces.Length > 0)
                {
                    order.PostalCode = aryPieces[(aryPieces.Length) - 1].Trim(",".ToCharArray());
                }
                if (aryPieces.Length > 1)
                {
                    order.State = aryPieces[(aryPieces.Length) - 2].Trim(",".ToCharArray());
                }
                if (aryPieces.Length > 2)
                {
                    string strCity = String.Empty;
                    // Runs over every token except the last two, so "New York, NY 10001" gives
                    // City "New York".
                    for (int i = 0; i <= ((aryPieces.Length) - 3); i++)
                    {
                        strCity = strCity + aryPieces[i].Trim(",".ToCharArray()) + " ";
                    }
                    order.City = strCity.Trim();
                }
            }
        }
    }
}
