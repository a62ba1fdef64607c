/*
 * Prints a small two-line return-receipt label on a named label printer, and writes an XML
 * post-back record for a label request and its result. PrintExpressMailHfpu3811Label builds a
 * PrintDocument, finds and caches a paper size whose name begins with "30334", and leaves the
 * drawing to printDocReturnReceipt_PrintPage. That handler refuses to draw unless the page size
 * and margins match exact values, then draws two configured texts with a rule between them.
 * ElsWritePostBackRecord writes order fields, service flags, customs lines and the label response
 * into one Package element, first copying the weight into any configured rubber-stamp slot so the
 * later rubber-stamp elements carry it. The address boxes show grey placeholder captions while
 * empty, and SaveLastServiceOptions stores the current mail class and tracking choice in the
 * active profile.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml;

using TalleRel.Common;
using Quatalix.Galaxy.EwsLabelService;

namespace Quatalix.Galaxy
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region Code relating to Printing of Express Mail HFP Dymo label
        /// <summary>
        /// Returns true when Print completes and false when it throws. A missing printer name is
        /// thrown straight to the caller, because that check sits outside the try block. Any
        /// exception raised inside printDocReturnReceipt_PrintPage, including its page-geometry
        /// check, comes out of pd.Print and ends in the message box below.
        /// </summary>
        private bool PrintExpressMailHfpu3811Label()
        {
            if ( ExpressMailHfpuPrinter.Length == 0 )
            {
                throw ( new Exception( "Printer name missing" ) );
            }
            // A new PrintDocument is made on every call, so the PrintPage handler attached below
            // is subscribed once per print job.
            System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
 			pd.PrinterSettings.PrinterName = ExpressMailHfpuPrinter;
            pd.DefaultPageSettings.Landscape = false;

            // DymoPaperSize keeps its value between calls. The first call scans the printer's
            // paper list, and later calls reuse the cached size without scanning again.
            if ( DymoPaperSize == null )
            {
                DymoPaperSize = new PaperSize();
            }
            if ( DymoPaperSize.PaperName.Length == 0 )
            {
                // Takes the first paper whose name starts with "30334". With no match the cached
                // name stays empty, so the next call scans again. This job then keeps the
                // printer's default paper, which the PrintPage check rejects with "The paper size
                // could not be set."
                foreach ( System.Drawing.Printing.PaperSize paperSize in pd.PrinterSettings.PaperSizes )
                {
                    if ( paperSize.PaperName.StartsWith( "30334" ) )
                    {
                        pd.DefaultPageSettings.PaperSize = paperSize;
                        DymoPaperSize = paperSize;
                        break;
                    }
                }
            }
            else
            {
                pd.DefaultPageSettings.PaperSize = DymoPaperSize;
            }
            
            //  Specify StandardPrintController for printing.
			pd.PrintController = new System.Drawing.Printing.StandardPrintController();
			
            //  Do the actual print
			
            try
            {
                // The handler must be attached before Print, because Print raises PrintPage while
                // the call is still running.
                pd.PrintPage += new PrintPageEventHandler( this.printDocReturnReceipt_PrintPage );
                pd.Print();
            }
            catch ( Exception e )
            {
                // Puts back the default cursor, which printDocReturnReceipt_PrintPage may have
                // left as the wait cursor if it threw partway through drawing.
                this.Cursor = Cursors.Default;
                MessageBox.Show( "A problem occured while attempting to print:" + Environment.NewLine + e.Message , Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error );
                return ( false );
            }
            return ( true );
        }


        /// <summary>
        /// Draws the label only when the page matches a fixed geometry. Every mismatch is collected
        /// into one message and thrown, so PrintExpressMailHfpu3811Label reports them all at once.
        /// Text1 goes at the top left. Text2 sits on a bottom row placed from the page height and
        /// Text2's own measured height, with a thin rule drawn just above it.
        /// </summary>
        private void printDocReturnReceipt_PrintPage ( object sender, PrintPageEventArgs e )
        {
            float leftMargin = 0;
            float topMargin = 0;
            string errorMessage = String.Empty;

            Font smallerFont = new System.Drawing.Font( "Arial", 8, FontStyle.Regular );
            Font descriptionFont = new System.Drawing.Font( "Arial", 9, FontStyle.Regular );
            // labelFont starts as the 9-point font and drops to the 8-point font only for Text1,
            // and only when Text1 measures too tall. Text2 always uses 9 point.
            Font labelFont = descriptionFont;

            System.Drawing.StringFormat sf = new StringFormat();

            // The checks run in this order: paper name, bounds, margins. Each adds its own line,
            // separated by newlines, so a page wrong in all three gives a three-line message.
            if ( e.PageSettings.PaperSize.PaperName.StartsWith( "30334" ) == false )
            {
                errorMessage = "The paper size could not be set.";
            }
            // PageSettings.Bounds is in hundredths of an inch, so the page must be exactly 2.25
            // inches wide by 1.25 inches tall. Any other size is rejected rather than scaled.
            if ( e.PageSettings.Bounds.Height != 125 || e.PageSettings.Bounds.Width != 225 )
            {
                if ( errorMessage.Length > 0 )
                {
                    errorMessage += Environment.NewLine;
                }
                errorMessage += "The printer bounds are not correct.";
            }
            // Margins are also in hundredths of an inch, and all four must be 100. The drawing
            // below ignores the margins and places text from the page origin.
            if ( e.PageSettings.Margins.Left != 100
                || e.PageSettings.Margins.Right != 100
                || e.PageSettings.Margins.Bottom != 100
                || e.PageSettings.Margins.Top != 100
                )
            {
                if ( errorMessage.Length > 0 )
                {
                    errorMessage += Environment.NewLine;
                }
                errorMessage += "The printer margins are not correct.";
            }
            if ( errorMessage.Length > 0 )
            {
                throw ( new Exception( errorMessage ) );
            }
            // The wait cursor is set only after every check has passed; the last line of this
            // handler resets it.
            Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // These offsets are in inches, matching the Inch page unit set below: 0.02 from the
            // left and 0.05 from the top.
            leftMargin = 0F + 0.02F;
            topMargin = 0.0F + 0.05F;

            //	Use the Graphics object which is part of the PrintPageEventArgs.
            Graphics g = e.Graphics;
            // Saves the graphics state so that the unit and rendering settings changed here are
            // undone by the Restore at the end.
            GraphicsState state = e.Graphics.Save();
            // From here on, every coordinate, pen width and MeasureString result is in inches.
            // That is why the height limit and line width below are fractions.
            g.PageUnit = GraphicsUnit.Inch;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            // NoWrap keeps each line of text on one line, so long text is clipped at the page edge
            // instead of wrapping.
            sf.FormatFlags = StringFormatFlags.NoWrap;

            // Text1 is measured with the 9-point font, and if it would be taller than 1.1 inches
            // it is drawn in the 8-point font instead. Only the font changes, so text that is
            // still too tall can run past the bottom.
            SizeF sizeF = g.MeasureString( ExpressMailHfpuReturnReceiptText1, descriptionFont );
            if ( sizeF.Height > 1.1 )
            {
                labelFont = smallerFont;
            }
            g.DrawString( ExpressMailHfpuReturnReceiptText1, labelFont, Brushes.Black, leftMargin, topMargin, sf );

            sizeF = g.MeasureString( ExpressMailHfpuReturnReceiptText2, descriptionFont );
            // The bounds height is turned into inches, then 1.6 times Text2's height is
            // subtracted. Example: a height of 125 gives 1.25 inches; if Text2 measures 0.15 inch,
            // the row starts at 1.25 - 0.24 = 1.01 inches, and the rule below is drawn at 0.96.
            float bottomRowMargin = (float)((e.PageSettings.Bounds.Height / 100.0) - (1.6 * sizeF.Height) );
            // The 0.015 pen width is in inches, and the rule sits 0.05 inch above the top of the
            // bottom row.
            g.DrawLine( new Pen( Brushes.Black, 0.015F ), e.PageSettings.Bounds.Left, bottomRowMargin - 0.05F, e.PageSettings.Bounds.Right, bottomRowMargin - 0.05F );
            g.DrawString( ExpressMailHfpuReturnReceiptText2, descriptionFont, Brushes.Black, leftMargin, bottomRowMargin, sf );

            // Puts back the unit and rendering modes saved before drawing.
            g.Restore( state );
            GC.Collect();
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
        #endregion


        /// <summary>
        /// This does not save all fields of the orderrecord
        /// but just the needed ones
        /// </summary>
        /// <param name="orderrecord"></param>
        /// <param name="labelrequestresponse"></param>
        /// <param name="acctNumber"></param>
        /// <param name="xmlFile"></param>
        private void ElsWritePostBackRecord( OrderRecord orderrecord, LabelRequestResponse labelrequestresponse, string acctNumber, string xmlFile )
        {
            // Writes one DAZzle root holding one Package element to xmlFile as UTF-8, replacing
            // any file already there. The order record is read throughout but is also changed: its
            // rubber-stamp fields may receive the weight before they are written out. Elements
            // appear in call order, so a new field goes in at the point where it should appear.
            XmlTextWriter xmlw = new XmlTextWriter( xmlFile, System.Text.Encoding.UTF8 );
            xmlw.WriteStartDocument();
            xmlw.WriteStartElement( "DAZzle" );
            xmlw.WriteAttributeString( "Start", "Printing" );
            // The Test attribute takes the active profile's test-print flag at the moment of
            // writing.
            xmlw.WriteAttributeString( "Test", ActiveProfile.bTestPrint ? "Yes" : "No" );
            xmlw.WriteStartElement( "Package" );
            xmlw.WriteElementString( "AccountNumber", acctNumber );

            xmlw.WriteElementString( "MailClass", orderrecord.MailClass.GetDAZzleMailClass() );
            xmlw.WriteElementString( "PackageType", orderrecord.MailClass.GetDAZzleMailShape() );
            // Dimensions are written with two decimals, and Depth takes its value from
            // PackageHeight.
            xmlw.WriteElementString( "Width", orderrecord.PackageWidth.ToString( "f2" ) );
            xmlw.WriteElementString( "Length", orderrecord.PackageLength.ToString( "f2" ) );
            xmlw.WriteElementString( "Depth", orderrecord.PackageHeight.ToString( "f2" ) );

            // These flags are written as "TRUE"/"FALSE", while the Services attributes below use
            // "ON"/"OFF"; each element keeps its own spelling.
            xmlw.WriteElementString( "BalloonRate", orderrecord.BalloonRate? "TRUE" : "FALSE"  );
            xmlw.WriteElementString( "NonMachinable", orderrecord.NonMachinable ? "TRUE" : "FALSE" );
            xmlw.WriteElementString( "OversizeRate", orderrecord.Oversize ? "TRUE" : "FALSE" );
            
            // The delivery options are written as attributes of one element for every record,
            // whatever the mail class.
            xmlw.WriteStartElement( "PriorityMailExpressDeliveryOptions" );
            //  For Priority Mail Express
            xmlw.WriteAttributeString( "SignatureRequired", orderrecord.SignatureRequired ? "TRUE" : "FALSE" );
            xmlw.WriteAttributeString( "SaturdayDelivery", orderrecord.SaturdayDelivery ? "TRUE" : "FALSE" );
            xmlw.WriteAttributeString( "SundayDelivery", orderrecord.SundayDelivery ? "TRUE" : "FALSE" );
            xmlw.WriteAttributeString( "HolidayDelivery", orderrecord.HolidayDelivery ? "TRUE" : "FALSE" );
            xmlw.WriteAttributeString( "PriorityMailExpress1030", orderrecord.DeliverBy1030am ? "TRUE" : "FALSE" );
            xmlw.WriteEndElement();

            // bool.ToString gives "True" or "False", so ToUpper produces the same "TRUE"/"FALSE"
            // form as the flags above. Stealth comes from the form's checkbox, not from the order
            // record.
            xmlw.WriteElementString( "Stealth", this.StealthPostageCB.Checked.ToString().ToUpper() );
            xmlw.WriteElementString( "ReplyPostage", orderrecord.ReplyPostage.ToString().ToUpper() );

            xmlw.WriteStartElement( "Services" );
            // DelConf and DelConfElectronic both turn USPS tracking on. Only SigConf turns on
            // signature confirmation, so at most one of the two is ON.
            xmlw.WriteAttributeString( "USPSTracking", orderrecord.Tracking.ServiceOption == ServiceOption.DelConf || orderrecord.Tracking.ServiceOption == ServiceOption.DelConfElectronic ? "ON" : "OFF" );
            xmlw.WriteAttributeString( "SignatureConfirmation", orderrecord.Tracking.ServiceOption == ServiceOption.SigConf ? "ON" : "OFF" );
            xmlw.WriteAttributeString( "RegisteredMail", orderrecord.RegisteredMail ? "ON" : "OFF" );
            xmlw.WriteAttributeString( "CertifiedMail", orderrecord.CertifiedMail ? "ON" : "OFF" );
            xmlw.WriteAttributeString( "ReturnReceipt", orderrecord.ReturnReceipt ? "ON" : "OFF" );
            xmlw.WriteAttributeString( "RestrictedDelivery", orderrecord.RestrictedDelivery ? "ON" : "OFF" );
            xmlw.WriteAttributeString( "COD", orderrecord.Cod ? "ON" : "OFF" );
            // Insurance is sent only when the order both requests it and has it enabled. The
            // profile's insurance type maps "Quatalix" to "Quatalix", "USPS" to "ON" and "Third
            // Party" to "UPIC". Any other type leaves "OFF", even though the fee element below is
            // still written.
            string insuranceType = "OFF";
            bool shouldSendInsurance = orderrecord.Insurance && orderrecord.InsuranceEnabled;
            if ( shouldSendInsurance )
            {
                if ( ActiveProfile.InsuranceType == "Quatalix" )
                {
                    insuranceType = "Quatalix";
                }
                else if ( ActiveProfile.InsuranceType == "USPS" )
                {
                    insuranceType = "ON";
                }
                else if ( ActiveProfile.InsuranceType == "Third Party" )
                {
                    insuranceType = "UPIC";
                }
            }
            xmlw.WriteAttributeString( "InsuredMail", insuranceType );
            xmlw.WriteEndElement();

            // The fee is written with two decimals whenever shouldSendInsurance is true, whatever
            // InsuredMail became.
            if ( shouldSendInsurance )
            {
                xmlw.WriteElementString( "InsuranceFee", orderrecord.InsuranceFee.ToString( "f2" ) );
            }
            xmlw.WriteElementString( "ReferenceID", orderrecord.ReferenceId );
            xmlw.WriteElementString( "ReferenceID2", orderrecord.ReferenceId2 );
            xmlw.WriteElementString( "ReferenceID3", orderrecord.ReferenceId3 );
            xmlw.WriteElementString( "ReferenceID4", orderrecord.ReferenceId4 );

            // The MOM order and box IDs are written only in MOM app mode.
            if ( Form1.AppMode == "MOM" )
            {
                xmlw.WriteElementString( "MomOrderID", orderrecord.MomOrderId );
                xmlw.WriteElementString( "MomBoxID", orderrecord.MomBoxId );
            }

            xmlw.WriteElementString( "MarketplaceName", orderrecord.MarketplaceName );
            xmlw.WriteElementString( "StoreId", orderrecord.StoreId );
            xmlw.WriteElementString( "StoreName", orderrecord.StoreName );

            // The ID list is turned into XML separately and inserted with WriteRaw, which writes
            // it without escaping, so it must already be well-formed. An empty list writes no
            // ShipTogether element at all.
            if ( orderrecord.ShipTogetherIdList.Count > 0 )
            {
                string shipTogetherXml = XmlHelper.GetXmlFromObject( orderrecord.ShipTogetherIdList );
                xmlw.WriteStartElement( "ShipTogether" );
                xmlw.WriteRaw( shipTogetherXml );
                xmlw.WriteEndElement();
            }

            xmlw.WriteElementString( "ToName", orderrecord.Name);
            xmlw.WriteElementString( "ToCompany", orderrecord.Company );
            xmlw.WriteElementString( "ToAddress1", orderrecord.Address1 );
            xmlw.WriteElementString( "ToAddress2", orderrecord.Address2 );
            xmlw.WriteElementString( "ToAddress3", orderrecord.Address3 );
            xmlw.WriteElementString( "ToAddress4", orderrecord.Address4 );
            xmlw.WriteElementString( "ToCity", orderrecord.City );
            xmlw.WriteElementString( "ToState", orderrecord.State );
            xmlw.WriteElementString( "ToPostalCode", orderrecord.PostalCode );
            xmlw.WriteElementString( "ToCountry", orderrecord.Country.CountryName );
            xmlw.WriteElementString( "ToZIP4", orderrecord.PostalCodePlus4 );
            xmlw.WriteElementString( "ToDeliveryPoint", orderrecord.DeliveryPoint );
            xmlw.WriteElementString( "ToReturnCode", orderrecord.DazReturnCode.ToString() );

            xmlw.WriteElementString( "ReturnAddress1", orderrecord.ReturnAddress1 );
            xmlw.WriteElementString( "ReturnAddress2", orderrecord.ReturnAddress2 );
            xmlw.WriteElementString( "ReturnAddress3", orderrecord.ReturnAddress3 );
            xmlw.WriteElementString( "ReturnAddress4", orderrecord.ReturnAddress4 );
            xmlw.WriteElementString( "ReturnAddress5", orderrecord.ReturnAddress5 );
            xmlw.WriteElementString( "ReturnAddress6", orderrecord.ReturnAddress6 );

            xmlw.WriteElementString( "Value", orderrecord.Value.ToString( "f2" ) );
            xmlw.WriteElementString( "Description", orderrecord.Description );
            xmlw.WriteElementString( "CostCenter", orderrecord.GroupCode );
            xmlw.WriteElementString( "ToEMail", orderrecord.Email );
            xmlw.WriteElementString( "ToPhone", orderrecord.Phone);

            // Weight is stored in tenths of an ounce. Dividing as a decimal keeps the fraction, so
            // 125 tenths is written as "12.5".
            xmlw.WriteElementString( "WeightOz", ((decimal)orderrecord.Weight.OunceTenths / 10).ToString( "f1" ) );
            decimal weightUsed = 0.0M;
            // The actual weight is used when it is positive; otherwise the rated weight is used.
            // Example: ActualOunceTenths 0 with OunceTenths 80 writes "8.0" as ActualWeight, and
            // GetWeightString gets the same 8.0 for the text form.
            weightUsed = ( orderrecord.Weight.ActualOunceTenths > 0 ? orderrecord.Weight.ActualOunceTenths : orderrecord.Weight.OunceTenths );
            string actualWeightFieldValue = ( ( weightUsed / 10 ) ).ToString( "f1" );
            string actualWeightTextFieldValue = GetWeightString((weightUsed / 10));
            xmlw.WriteElementString( "ActualWeight", actualWeightFieldValue );
            xmlw.WriteElementString( "ActualWeightText", actualWeightTextFieldValue );
            // The configured field name picks which rubber-stamp slot on the order receives the
            // weight; a name that matches none of the ten slots writes nothing.
            if ( this.ActualWeightNumberFieldName.Length > 0 )
            {
                if ( this.ActualWeightNumberFieldName == "RubberStamp1" )
                {
                    orderrecord.RubberStamp1 = actualWeightFieldValue;
                }
                else if ( this.ActualWeightNumberFieldName == "RubberStamp2" )
                {
                    orderrecord.RubberStamp2 = actualWeightFieldValue;
                }
                else if ( this.ActualWeightNumberFieldName == "RubberStamp3" )
                {
                    orderrecord.RubberStamp3 = actualWeightFieldValue;
                }
                else if ( this.ActualWeightNumberFieldName == "RubberStamp4" )
                {
                    orderrecord.RubberStamp4 = actualWeightFieldValue;
                }
                else if ( this.ActualWeightNumberFieldName == "RubberStamp5" )
                {
                    orderrecord.RubberStamp5 = actualWeightFieldValue;
                }
                else if ( this.ActualWeightNumberFieldName == "RubberStamp6" )
                {
                    orderrecord.RubberStamp6 = actualWeightFieldValue;
                }
                else if ( this.ActualWeightNumberFieldName == "RubberStamp7" )
                {
                    orderrecord.RubberStamp7 = actualWeightFieldValue;
                }
                else if ( this.ActualWeightNumberFieldName == "RubberStamp8" )
                {
                    orderrecord.RubberStamp8 = actualWeightFieldValue;
                }
                else if ( this.ActualWeightNumberFieldName == "RubberStamp9" )
                {
                    orderrecord.RubberStamp9 = actualWeightFieldValue;
                }
                else if ( this.ActualWeightNumberFieldName == "RubberStamp10" )
                {
                    orderrecord.RubberStamp10 = actualWeightFieldValue;
                }
            }
            // This runs after the numeric copy, so if both field names point to the same slot, the
            // text form overwrites the number.
            if ( this.ActualWeightTextFieldName.Length > 0 )
            {
                if ( this.ActualWeightTextFieldName == "RubberStamp1" )
                {
                    orderrecord.RubberStamp1 = actualWeightTextFieldValue;
                }
                else if ( this.ActualWeightTextFieldName == "RubberStamp2" )
                {
                    orderrecord.RubberStamp2 = actualWeightTextFieldValue;
                }
                else if ( this.ActualWeightTextFieldName == "RubberStamp3" )
                {
                    orderrecord.RubberStamp3 = actualWeightTextFieldValue;
                }
                else if ( this.ActualWeightTextFieldName == "RubberStamp4" )
                {
                    orderrecord.RubberStamp4 = actualWeightTextFieldValue;
                }
                else if ( this.ActualWeightTextFieldName == "RubberStamp5" )
                {
                    orderrecord.RubberStamp5 = actualWeightTextFieldValue;
                }
                else if ( this.ActualWeightTextFieldName == "RubberStamp6" )
                {
                    orderrecord.RubberStamp6 = actualWeightTextFieldValue;
                }
                else if ( this.ActualWeightTextFieldName == "RubberStamp7" )
                {
                    orderrecord.RubberStamp7 = actualWeightTextFieldValue;
                }
                else if ( this.ActualWeightTextFieldName == "RubberStamp8" )
                {
                    orderrecord.RubberStamp8 = actualWeightTextFieldValue;
                }
                else if ( this.ActualWeightTextFieldName == "RubberStamp9" )
                {
                    orderrecord.RubberStamp9 = actualWeightTextFieldValue;
                }
                else if ( this.ActualWeightTextFieldName == "RubberStamp10" )
                {
                    orderrecord.RubberStamp10 = actualWeightTextFieldValue;
                }
            }
            xmlw.WriteElementString( "CustomsFormType", orderrecord.CustomsFormType.GetDAZzleXmlValue() );
            // Builds a comma-separated list of content types, where an Other entry adds the
            // order's free-text explanation instead of a type code. Two entries give
            // "first,second" with no leading or trailing comma. A null list leaves the element
            // empty, and the whole list is upper-cased when written.
            string contentsElementValueForDAZzle = string.Empty;
            if ( orderrecord.CustomsContentTypes != null )
            {
                foreach ( CustomsContentTypeClass customsContentTypeClass in orderrecord.CustomsContentTypes )
                {
                    if ( customsContentTypeClass.ContentType == CustomsContentTypeOption.Other )
                    {
                        contentsElementValueForDAZzle += ( ( contentsElementValueForDAZzle.Length > 0 ) ? "," : string.Empty ) + orderrecord.CustomsContentExplanation;
                    }
                    else
                    {
                        contentsElementValueForDAZzle += ( ( contentsElementValueForDAZzle.Length > 0 ) ? "," : string.Empty ) + customsContentTypeClass.GetElsXmlValue();
                    }
                }
            }

            xmlw.WriteElementString( "ContentsType", contentsElementValueForDAZzle.ToUpper() );

            //  Create Write elements for products
            int lineNum = 1;
            // Each customs row becomes six elements suffixed with its line number starting at 1,
            // such as CustomsQuantity1 through CustomsCountry1. After row 30, lineNum reaches 31
            // and the loop stops, so at most 30 rows are written and any later rows are dropped.
            foreach ( DataRow customsDataRow in orderrecord.CustomsDataSet.CustomsDataTable.Rows )
            {
                xmlw.WriteElementString( "CustomsQuantity" + lineNum, customsDataRow["Quantity"].ToString() );
                xmlw.WriteElementString( "CustomsDescription" + lineNum, customsDataRow["Description"].ToString() );
                xmlw.WriteElementString( "CustomsHTS" + lineNum, customsDataRow["HtsCode"].ToString() );
                xmlw.WriteElementString( "CustomsWeight" + lineNum, customsDataRow["Weight"].ToString() );
                // The Value column is unboxed straight to decimal, so it must hold a decimal. Any
                // other stored type, DBNull included, throws here and stops the file partway.
                xmlw.WriteElementString( "CustomsValue" + lineNum, ( ( decimal )customsDataRow["Value"] ).ToString( "f2" ) );
                xmlw.WriteElementString( "CustomsCountry" + lineNum, customsDataRow["Country"].ToString() );
                lineNum++;
                if ( lineNum > 30 )
                {
                    break;
                }
            }

            // A non-empty signer name certifies the customs form. Otherwise CustomsCertify is
            // "False" and the signer element is still written, but empty.
            if ( orderrecord.CustomsSignerName.Length > 0 )
            {
                xmlw.WriteElementString( "CustomsCertify", "True");
                xmlw.WriteElementString( "CustomsSigner", orderrecord.CustomsSignerName);
            }
            else
            {
                xmlw.WriteElementString( "CustomsCertify", "False" );
                xmlw.WriteElementString( "CustomsSigner", string.Empty );
            }

            //  Write code for rubber stamp print fields
            xmlw.WriteElementString( "RubberStamp1", orderrecord.RubberStamp1 );
            xmlw.WriteElementString( "RubberStamp2", orderrecord.RubberStamp2 );
            xmlw.WriteElementString( "RubberStamp3", orderrecord.RubberStamp3 );
            xmlw.WriteElementString( "RubberStamp4", orderrecord.RubberStamp4 );
            xmlw.WriteElementString( "RubberStamp5", orderrecord.RubberStamp5 );
            xmlw.WriteElementString( "RubberStamp6", orderrecord.RubberStamp6 );
            // With alternate postage post-back on, slot 7 carries the order's final postage with
            // two decimals instead of its stamp text. This also replaces any weight copied into
            // RubberStamp7 above.
            if ( Form1.AlternatePostagePostback == false )
            {
				xmlw.WriteElementString( "RubberStamp7", orderrecord.RubberStamp7 );
            }
            else
            {
                xmlw.WriteElementString( "RubberStamp7", orderrecord.FinalPostage.ToString( "f2" ) );
            }
            xmlw.WriteElementString( "RubberStamp8", orderrecord.RubberStamp8 );
            xmlw.WriteElementString( "RubberStamp9", orderrecord.RubberStamp9 );
            xmlw.WriteElementString( "RubberStamp10", orderrecord.RubberStamp10 );

            // A response status of 0 is written as "Success"; every other value, negatives
            // included, is written as "Rejected".
            xmlw.WriteElementString( "Status", labelrequestresponse.Status == 0 ? "Success" : "Rejected" );
            xmlw.WriteElementString( "TransactionID", labelrequestresponse.TransactionID.ToString() );
            xmlw.WriteElementString( "PIC", labelrequestresponse.TrackingNumber );

            xmlw.WriteElementString( "PostmarkDate", labelrequestresponse.PostmarkDate );
            xmlw.WriteElementString( "TransactionDateTime", labelrequestresponse.TransactionDateTime );
            // Normally the response postage is written. In alternate mode, a response postage that
            // formats as "0.00", such as 0 or 0.004, is replaced by the order's AlternatePostage,
            // also with two decimals.
            if ( Form1.AlternatePostagePostback == false )
            {
	            xmlw.WriteElementString( "FinalPostage", labelrequestresponse.FinalPostage.ToString( "f2" ) );
            }
            else
            {
                decimal webResponsePostage = labelrequestresponse.FinalPostage;
                if (webResponsePostage.ToString("f2") == "0.00")
                {
					xmlw.WriteElementString("FinalPostage", orderrecord.AlternatePostage.ToString("f2"));
                }
                else
                {
					xmlw.WriteElementString( "FinalPostage", labelrequestresponse.FinalPostage.ToString( "f2" ) );
                }
            }
            // The DDP rate and payer are written only when the response carries a price and the
            // order uses one of the two DDP services.
            if ( labelrequestresponse.PostagePrice != null )
            {
				if ( orderrecord.MailClass.MailService == MailService.PriorityMailInternationalDdp ||
					orderrecord.MailClass.MailService == MailService.PriorityMailInternationalNonDocumentDdp )
				{
					xmlw.WriteElementString( "DdpRate", labelrequestresponse.PostagePrice.DdpRate.ToString( "f2" ) );
					xmlw.WriteElementString( "DdpPayer", orderrecord.CustomsDDPPayer );
				}
            }
            xmlw.WriteEndElement();    // package
            xmlw.WriteEndElement();    // DAZzle
            xmlw.WriteEndDocument();
            xmlw.Flush();

            // The file stays open until Close releases it.
            xmlw.Close();
        }

        /// <summary>
        /// Runs when an address box loses focus. An empty box gets its placeholder caption, and the
        /// state and ZIP captions depend on whether the country box reads exactly "UNITED STATES".
        /// A box showing its caption is greyed. Any other text brings back normal styling and marks
        /// the address for lookup, which happens only for the two DDP services and only once all
        /// four boxes hold real text.
        /// </summary>
        private void AddressTB_Leave( object sender, EventArgs e )
        {
            TextBox AddressTB = sender as TextBox;
            bool lookUpAddressRecord = false;
            // Whitespace-only text counts as empty and is replaced by the caption.
            if ( AddressTB.Text.Trim().Length == 0 )
            {
                if ( AddressTB == this.AddressTB )
                {
                    AddressTB.Text = addressStreetCaption;
                }
                else if ( AddressTB == this.CityTB )
                {
                    AddressTB.Text = addressCityCaption;
                }
                else if ( AddressTB == this.StateTB )
                {
                    if ( this.CountryCB.Text == "UNITED STATES" )
                    {
                        AddressTB.Text = addressStateCaption;
                    }
                    else
                    {
                        AddressTB.Text = addressProvinceCaption;
                    }
                }
                else if ( AddressTB == this.ZipCodeTB )
                {
                    if ( this.CountryCB.Text == "UNITED STATES" )
                    {
                        AddressTB.Text = addressZipCodeCaption;
                    }
                    else
                    {
                        AddressTB.Text = addressPostalCodeCaption;
                    }
                }
            }
            // && binds tighter than ||, so each line pairs one box with its own captions. For
            // example, a state box holding the ZIP caption counts as real text.
            if ( AddressTB == this.AddressTB && ( AddressTB.Text == addressStreetCaption )
                    || AddressTB == this.CityTB && ( AddressTB.Text == addressCityCaption )
                    || AddressTB == this.StateTB && ( ( AddressTB.Text == addressStateCaption ) || ( AddressTB.Text == addressProvinceCaption ) )
                    || AddressTB == this.ZipCodeTB && ( ( AddressTB.Text == addressZipCodeCaption ) || ( AddressTB.Text == addressPostalCodeCaption ) ) )
            {
                AddressTB.Font = captionFont;
                AddressTB.ForeColor = Color.DarkGray;
            }
            else
            {
                AddressTB.Font = normalTextFont;
                AddressTB.ForeColor = SystemColors.WindowText;
                lookUpAddressRecord = true;
            }
            if ( lookUpAddressRecord )
            {
                MailClass selectedMailClass = null;
                if ( MailClassCB.SelectedItem != null )
                {
                    selectedMailClass = (MailClass)MailClassCB.SelectedItem;
                }
                if ( selectedMailClass != null )
                {
                    if ( selectedMailClass.MailService == MailService.PriorityMailInternationalDdp ||
                         selectedMailClass.MailService == MailService.PriorityMailInternationalNonDocumentDdp )
                    {
                        // Any box still showing a caption blocks the lookup, so the copy and
                        // postage refresh wait until street, city, state and ZIP are all filled.
                        // The address is copied into the lookup record first, and only then is the
                        // postage display refreshed.
                        if ( ( this.AddressTB.Text != addressStreetCaption ) && ( CityTB.Text != addressCityCaption )
                            && ( StateTB.Text != addressStateCaption ) && ( StateTB.Text != addressProvinceCaption )
                            && ( ZipCodeTB.Text != addressPostalCodeCaption ) && ( ZipCodeTB.Text != addressZipCodeCaption ) )
                        {
                            CopyAddressIntoOrderLookUpRecord( false );
                            UpdatePostageDisplay();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the selected mail class in one of three profile slots. International classes are
        /// checked first; next comes the consolidator slot, when domestic consolidator info exists
        /// and consolidator label mode is on; anything else goes to domestic. Tracking has only
        /// international and domestic slots, so a consolidator selection stores its tracking in the
        /// domestic slot. Nothing is saved when no mail class is selected, tracking is skipped when
        /// none is selected, and values are stored as enum names.
        /// </summary>
        private void SaveLastServiceOptions ()
        {
            if ( MailClassCB.SelectedItem != null )
            {
                MailClass mailClass = (MailClass)MailClassCB.SelectedItem;
                if ( mailClass.International == true )
                {
                    ActiveProfile.LastIntlMailClass = mailClass.MailService.ToString();
                }
                else if ( OutboundAccount.DomesticConsolidatorInfo != null && Form1.ActiveProfile.bConsolidatorLabelMode )
                {
                    ActiveProfile.LastConsolidatorMailClass = mailClass.MailService.ToString();
                }
                else
                {
                    ActiveProfile.LastDomesticMailClass = mailClass.MailService.ToString();
                }
                if ( TrackingCB.SelectedItem != null )
                {
                    ServiceOptionClass serviceOption = (ServiceOptionClass)TrackingCB.SelectedItem;
                    if ( mailClass.International == true )
                    {
                        ActiveProfile.LastIntlTracking = serviceOption.ServiceOption.ToString();
                    }
                    else
                    {
                        ActiveProfile.LastDomesticTracking = serviceOption.ServiceOption.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Runs when an address box gets focus. A placeholder caption is cleared so typing starts
        /// in an empty box, and the box switches to normal styling even if it already held real
        /// text.
        /// </summary>
        private void AddressTB_Enter( object sender, EventArgs e )
        {
            TextBox AddressTB = sender as TextBox;
            if ( AddressTB == this.AddressTB && ( AddressTB.Text == addressStreetCaption )
                    || AddressTB == this.CityTB && ( AddressTB.Text == addressCityCaption )
                    || AddressTB == this.StateTB && ( ( AddressTB.Text == addressStateCaption ) || ( AddressTB.Text == addressProvinceCaption ) )
                    || AddressTB == this.ZipCodeTB && ( ( AddressTB.Text == addressZipCodeCaption ) || ( AddressTB.Text == addressPostalCodeCaption ) ) )
            {
                AddressTB.Text = String.Empty;
            }
            AddressTB.Font = normalTextFont;
            AddressTB.ForeColor = SystemColors.WindowText;
            MailClass mailClass = null;
            if ( MailClassCB.SelectedItem != null )
            {
                mailClass = (MailClass)MailClassCB.SelectedItem;
            }
            // For Priority Mail International, the state and ZIP boxes are capped at the GXG data
            // limits; any other class, or no selection, removes the cap. MaxLength limits further
            // typing but does not shorten text already in the box.
            if ( AddressTB == StateTB )
            {
                if ( mailClass != null && mailClass.MailService == MailService.PriorityMailInternational ) // US To Intl
                {
                    AddressTB.MaxLength = GXGdataLimits.ToProvinceMaxLength;
                }
                else
                {
                    AddressTB.MaxLength = int.MaxValue;
                }
            }
            else if ( AddressTB == ZipCodeTB )
            {
                if ( mailClass != null && mailClass.MailService == MailService.PriorityMailInternational ) // US To Intl
                {
                    AddressTB.MaxLength = GXGdataLimits.ToPostalCodeMaxLength;
                }
                else
                {
                    AddressTB.MaxLength = int.MaxValue;
                }
            }
        }
    }
}
