/*
 * Sorts free-form address lines into kinds with regular expressions, and asks a web API whether
 * Express Mail to the order's ZIP code is committed by 10:30 AM, caching the answer for 30 minutes
 * in the m_deliverby1030am_previous fields. CheckExpressMail1030amDeliveryAvailability decides
 * whether a request is needed and reads the reply; GetExpressMailCommitment builds and sends it,
 * attaching the profile's proxy when one is set. Also totals the weight and value of the filled
 * customs rows, and picks the account discount level for a mail class, capped by
 * Form1.MaxDiscountLevel.
 */
using System;
using System.Net;
using System.Xml;
using System.Text.RegularExpressions;
using System.IO;

using TalleRel.Common;

namespace Quatalix.Galaxy
{
    public partial class OrderRecord
    {
        /// <summary>
        /// Matches case-insensitively against the start of the line. For example "123 Main St"
        /// matches through the leading digits followed by a space and another character, and a
        /// first word holding a digit also matches.
        /// </summary>
        private Boolean IsStreetAddressLine(String addrline)
        {
            Regex r = new Regex(@"\b(^\d\s[0-z]|^[\d-\d]+\s[0-z]|^[\d\s\d/\d]+\s[0-z]|^\w*\d\w*)+", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            return r.IsMatch(addrline);
        }

        /// <summary>
        /// True only when the line begins with "Post Office ", "PO " or "P.O. ", in any case. "POB
        /// 12" or "Box 12" do not match.
        /// </summary>
        private Boolean IsPOBoxLine(String addrline)
        {
            Regex r = new Regex(@"\b(?:^Post\sOffice\s|^PO\s|^P\.O\.\s)\b", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            return r.IsMatch(addrline);
        }

        /// <summary>
        /// Matches a line that begins with "c/o" or "ATTN", optionally followed by any one
        /// character, then whitespace, so "Attn: Sales" and "C/O Jane" both match.
        /// </summary>
        private Boolean IsSpecialAddressLine(String addrline)
        {
            Regex r = new Regex(@"\b(?:^c/o.?\s|^ATTN.?\s)\b", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            return r.IsMatch(addrline);
        }

        /// <summary>
        /// Most alternatives must cover the whole line: a unit word and its value ("Apt 4", "Suite
        /// 200", "Unit B"), a "#" number, or a bare number such as "12". Others only look at one
        /// end, such as a line ending in " Floor" or "Lobby".
        /// </summary>
        private Boolean IsAptOrUnitOrSuiteAddressLine(String addrline)
        {
            Regex r = new Regex(@"(?:^Apartment\s+.+$|^Apt\.?\s+.+$|^Suite\s+.+$|^Ste\.?\s+.+$|^Unit\s+.+$|^Building\s+.+$|^BLDG\.?\s+.+$|^Floor\s\w+$|^FL\.?\s\w+$|\sFloor\.?$|\sFL\.?$|^Lot\s+.+$|^Slip\s+.+$|^Space\s+.+$|^SPC\s+.+$|^Stop\s+.+$|^Trailer\s+.+$|^TRLR\s+.+$|^Hang(a|e)r\s+.+$|^HNGR\s+.+$|^Pier\s+.+$|^Room\s+.+$|^RM\.?\s+.+$|^Department\s+.+$|^DEPT\.?\s+.+$|Department\.?$|DEPT\.?$|^Basement\s+.+$|^BSMT\.?\s+.+$|^Lobby|^LBBY|Lobby$|LBBY$|^Upper|^UPPR|^Lower|^LOWR|^Front|^FRNT|^Side|^Rear|^Penthouse|^PH$|Basement$|BSMT$|^#\w+$|^#\s+.+$|^\d+$)",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            return r.IsMatch(addrline);
        }

        /// <summary>
        /// Builds the proxy from the profile's host and port joined by a colon, with the profile's
        /// user and password as credentials. Returns false only when assigning it to the request
        /// throws; GetExpressMailCommitment ignores the result.
        /// </summary>
        private Boolean AttachHttpProxy(WebRequest request)
        {
            Uri proxy = new Uri(Form1.ActiveProfile.HttpProxy + ":" + Form1.ActiveProfile.HttpProxyPort);
            WebProxy wp = new WebProxy();

            wp.Address = proxy;
            wp.Credentials = new NetworkCredential(Form1.ActiveProfile.HttpProxyUser, 
                Form1.ActiveProfile.HttpProxyPassword);

            try
            {
                request.Proxy = wp;
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        private XmlDocument GetExpressMailCommitment()
        {
            XmlDocument xmldoc = new XmlDocument();
            // The staging endpoint is used when the label server URL names the staging host;
            // otherwise production. The comparison is done in lower case.
            String url = Form1.ServiceUrls.LabelServerUrl.ToLower().IndexOf("dev.staging-host.example") >= 0 ?
                GXGUrls.StagingSSL : GXGUrls.ProductionSSL;
            url += "?API=ExpressMailCommitment&XML=";
            // ELS and Jalvavia modes send the profile's post office ZIP; every other mode sends
            // Form1.OriginZip. CheckExpressMail1030amDeliveryAvailability makes the same choice,
            // so its cache comparison sees the same value.
            String originzip = Form1.AppMode == "ELS" || Form1.AppMode == "Jalvavia" ? Form1.ActiveProfile.ElsPOZipCode : Form1.OriginZip;
            String xmlorigin = System.Security.SecurityElement.Escape(originzip ?? "");
            // Only the first five characters of the postal code are sent, so "12345-6789" becomes
            // "12345". Both ZIPs are XML-escaped here and the whole request is URL-escaped later.
            String xmldestination = System.Security.SecurityElement.Escape(m_postalcode.Length > 5 ? m_postalcode.Substring(0, 5) : m_postalcode);
            String xmlrequest;

            // The two modes differ only in the USERID and PASSWORD attributes; the rest of the
            // request is the same.
            if (Form1.AppMode == "CNSBP" || Form1.AppMode == "CNSBPCAT")
                xmlrequest = "<ExpressMailCommitmentRequest USERID=\"CNSBP_USERID_PLACEHOLDER\" PASSWORD=\"CNSBP_PASSWORD_PLACEHOLDER\"><OriginZIP>" +
                    xmlorigin +
                    "</OriginZIP><DestinationZIP>" + xmldestination + "</DestinationZIP><Date>" +
                    m_postmarkdate.ToString("MM/dd/yyyy") +
                    "</Date></ExpressMailCommitmentRequest>";
            else
                xmlrequest = "<ExpressMailCommitmentRequest USERID=\"USERID_PLACEHOLDER\" PASSWORD=\"PASSWORD_PLACEHOLDER\"><OriginZIP>" +
                    xmlorigin +
                    "</OriginZIP><DestinationZIP>" + xmldestination + "</DestinationZIP><Date>" +
                    m_postmarkdate.ToString("MM/dd/yyyy") +
                    "</Date></ExpressMailCommitmentRequest>";

            // The XML travels as the XML query parameter, so it must be percent-escaped to survive
            // characters such as "<" and spaces.
            url += Uri.EscapeDataString(xmlrequest);

            WebRequest request = WebRequest.Create(url);
            request.ContentType = "application/x-www-form-urlencoded";
            // Thirty seconds; a timeout or network failure throws out of this method, and the
            // caller then treats 10:30 AM delivery as unavailable.
            request.Timeout = 30000;

            if (Form1.ActiveProfile.HttpProxy != "")
            {
                AttachHttpProxy(request);
            }

            WebResponse response = request.GetResponse();
            Stream s = response.GetResponseStream();

            xmldoc.Load(s);

            // The cache key is recorded only after the reply loads, so a failed request leaves the
            // previous key in place. The destination is truncated exactly as in the request so
            // later comparisons match.
            m_deliverby1030am_previous_requesttime = DateTime.Now;
            m_deliverby1030am_previous_originzip = originzip;
            m_deliverby1030am_previous_destinationzip = m_postalcode.Length > 5 ? m_postalcode.Substring(0, 5) : m_postalcode;
            m_deliverby1030am_previous_postmarkdate = m_postmarkdate;

            return xmldoc;
        }

        /// <summary>
        /// Sets m_deliverby1030am_available. Services outside the five Express Mail variants get
        /// false without any request.
        /// </summary>
        private void CheckExpressMail1030amDeliveryAvailability()
        {
            MailService ms = m_mailclass.MailService;

            if (ms != MailService.ExpressMail && ms != MailService.ExpressMailAPCUPaymentAccepted &&
                ms != MailService.ExpressMailAPOAPFOUSPSReceptacle &&
                ms != MailService.ExpressMailAvailableForPurchaseAPCUPaymentAccepted &&
                ms != MailService.ExpressMailWindowServicePOBoxOnly)
            {
                m_deliverby1030am_available = false;

                return;
            }

            String originzip = Form1.AppMode == "ELS" || Form1.AppMode == "Jalvavia" ? Form1.ActiveProfile.ElsPOZipCode : Form1.OriginZip;
            TimeSpan cachetimeout = new TimeSpan(0, 30, 0);

            // A cached answer is reused, by returning without touching
            // m_deliverby1030am_available, only when origin, five-digit destination and a set
            // postmark date all equal the last request and that request is under 30 minutes old. A
            // postmark date of DateTime.MinValue always forces a new request.
            if (originzip == m_deliverby1030am_previous_originzip)
            {
                if ((m_postalcode.Length > 5 ? m_postalcode.Substring(0, 5) : m_postalcode) == m_deliverby1030am_previous_destinationzip)
                {
                    if (m_postmarkdate != DateTime.MinValue && m_postmarkdate == m_deliverby1030am_previous_postmarkdate)
                    {
                        if (DateTime.Now.Subtract(m_deliverby1030am_previous_requesttime) < cachetimeout)
                        {
                            return;
                        }
                    }
                }
            }

            XmlDocument xmldoc = new XmlDocument();

            // Any failure becomes an empty document, which falls through to false below.
            try
            {
                xmldoc = GetExpressMailCommitment();
            }
            catch
            {
                xmldoc = new XmlDocument();
            }

            if (xmldoc != null && xmldoc.InnerXml.Length > 0)
            {
                // An error reply has Error as its root element; it means no commitment.
                if (xmldoc["Error"] != null)
                {
                    m_deliverby1030am_available = false;

                    return;
                }

                XmlNode root = xmldoc.DocumentElement;

                // Available when any Commitment child's CommitmentTime text contains "10:30 AM".
                // The inner loop re-reads the same CommitmentTime for each child node, so the
                // outcome does not depend on that node.
                foreach (XmlNode _node in root)
                {
                    if (_node.Name == "Commitment")
                    {
                        foreach (XmlNode node in _node)
                        {
                            if (_node["CommitmentTime"].InnerText.IndexOf("10:30 AM") >= 0)
                            {
                                m_deliverby1030am_available = true;

                                return;
                            }
                        }
                    }
                }
            }

            m_deliverby1030am_available = false;
        }

        /// <summary>
        /// Sums the Weight column of rows that have any quantity, description, weight or value.
        /// Blank rows still count toward the row limit.
        /// </summary>
        private int GetCustomsWeightTotal()
        {
            /* return weight in ounces */
            int weight = 0;
            // A CP72 form reads only its first 3 rows, any other form type its first 30. With CP72
            // and row weights 4, 0 (blank) and 6 plus a fourth row of 5, the total is 10.
            int barcoderows = CustomsFormType.FormType == CustomsFormTypeOption.CP72 ? 3 : 30;
            int i = 0;

            foreach (System.Data.DataRow row in CustomsDataSet.CustomsDataTable.Rows)
            {
                if (i >= barcoderows)
                    break;

                if ((int)row["Quantity"] > 0 || row["Description"].ToString().Trim().Length > 0 || (int)row["Weight"] > 0 ||
                    (decimal)row["Value"] > 0)
                {
                    weight += (int)row["Weight"];
                }

                i++;
            }

            return weight;
        }

        /// <summary>
        /// Sums Value over the same filled rows and the same 3 or 30 row limit as the weight
        /// totals, so the two stay consistent for one form.
        /// </summary>
        public decimal GetCustomsValueTotal()
        {
            decimal value = 0;
            int barcoderows = CustomsFormType.FormType == CustomsFormTypeOption.CP72 ? 3 : 30;
            int i = 0;

            foreach (System.Data.DataRow row in CustomsDataSet.CustomsDataTable.Rows)
            {
                if (i >= barcoderows)
                    break;

                if ((int)row["Quantity"] > 0 || row["Description"].ToString().Trim().Length > 0 || (int)row["Weight"] > 0 ||
                    (decimal)row["Value"] > 0)
                {
                    value += (decimal)row["Value"];
                }

                i++;
            }

            return value;
        }

        /// <summary>
        /// The same filled rows and limit as GetCustomsWeightTotal, with each whole-ounce weight
        /// times ten; row weights 4 and 6 give 100.
        /// </summary>
        public int GetCustomsWeightTenthsTotal()
        {
            /* return weight in tenths of an ounce */
            int weight = 0;
            int barcoderows = CustomsFormType.FormType == CustomsFormTypeOption.CP72 ? 3 : 30;
            int i = 0;

            foreach (System.Data.DataRow row in CustomsDataSet.CustomsDataTable.Rows)
            {
                if (i >= barcoderows)
                    break;

                if ((int)row["Quantity"] > 0 || row["Description"].ToString().Trim().Length > 0 || (int)row["Weight"] > 0 ||
                    (decimal)row["Value"] > 0)
                {
                    weight += ((int)row["Weight"])*10;
                }

                i++;
            }

            return weight;
        }

        /// <summary>
        /// Without tracking the level is 0. Otherwise the account's level is chosen by mail
        /// service, and for Express and Priority Mail also by open and distribute or by piece
        /// shape, then capped below.
        /// </summary>
        private int GetDiscountLevel(MailClass mailclass, decimal weightoz)
        {
            if (m_tracking == null)
            {
                return 0;
            }

            int discountlevel = 1; // default for non-discounted/non-tracking mail classes

            if (mailclass.MailService == MailService.Priority ||
                mailclass.MailService == MailService.FirstClass ||
                mailclass.MailService == MailService.ParcelPost)
            {
                // These three services are fixed at level 0 rather than read from the account.
                discountlevel = 0;
            }
            // Determine discount levels for discounted mail classes
            else if (mailclass.MailService == MailService.Machinable)
            {
                discountlevel = Form1.OutboundAccount.GetFCPDiscountRateLevel();
            }
            else if (mailclass.MailService == MailService.Retail)
            {
                discountlevel = Form1.OutboundAccount.GetMPPDiscountRateLevel();
            }
            else if (mailclass.MailService == MailService.ExpressMail || 
                mailclass.MailService == MailService.ExpressMailAPCUPaymentAccepted ||
                mailclass.MailService == MailService.ExpressMailAPOAPFOUSPSReceptacle ||
                mailclass.MailService == MailService.ExpressMailAvailableForPurchaseAPCUPaymentAccepted ||
                mailclass.MailService == MailService.ExpressMailWindowServicePOBoxOnly)
            {
                // Open and distribute takes precedence over the piece shape for Express Mail.
                if (m_openanddistribute == true)
                {
                    discountlevel = Form1.OutboundAccount.GetEMODDiscountRateLevel();
                }
                else if (mailclass.MailPieceShape == MailPieceShape.Flat ||
                    mailclass.MailPieceShape == MailPieceShape.FlatRateEnvelope ||
                    mailclass.MailPieceShape == MailPieceShape.FlatRateLegalEnvelope ||
                    mailclass.MailPieceShape == MailPieceShape.FlatRatePaddedEnvelope ||
                    mailclass.MailPieceShape == MailPieceShape.Pallet ||
                    mailclass.MailPieceShape == MailPieceShape.SmallFlatRateEnvelope)
                {
                    discountlevel = Form1.OutboundAccount.GetEMFlatsDiscountRateLevel();
                }
                else
                {
                    discountlevel = Form1.OutboundAccount.GetEMParcelDiscountRateLevel();
                }
            }
            else if (mailclass.MailService == MailService.StandardPost)
            {
                discountlevel = Form1.OutboundAccount.GetParcelSelectDiscountRateLevel();
            }
            else if (mailclass.MailService == MailService.Priority_Flat ||
                mailclass.MailService == MailService.Priority_FlatRateBubbleMailer ||
                mailclass.MailService == MailService.Priority_FlatRateChristmasBox ||
                mailclass.MailService == MailService.Priority_FlatRateCubicBox ||
                mailclass.MailService == MailService.PriorityFlatRateEnvelope ||
                mailclass.MailService == MailService.Priority_FlatRateLegalEnvelope ||
                mailclass.MailService == MailService.PriorityFlatRatePaddedEnvelope ||
                mailclass.MailService == MailService.Priority_FlatRateWindowedEnvelope ||
                mailclass.MailService == MailService.Priority_RegionalRateBoxA ||
                mailclass.MailService == MailService.Priority_RegionalRateBoxB ||
                mailclass.MailService == MailService.Priority_RegionalRateBoxC ||
                mailclass.MailService == MailService.PrioritySmallFlatRateBox ||
                mailclass.MailService == MailService.Priority_SmallFlatRateEnvelope ||
                mailclass.MailService == MailService.Priority_Small_FlatRateVariableShapedBox)
            {
                // Flat shapes, the regional rate boxes and all other shapes each read a separate
                // account level.
                if (mailclass.MailPieceShape == MailPieceShape.Flat ||
                    mailclass.MailPieceShape == MailPieceShape.FlatRateEnvelope ||
                    mailclass.MailPieceShape == MailPieceShape.FlatRateLegalEnvelope ||
                    mailclass.MailPieceShape == MailPieceShape.FlatRatePaddedEnvelope ||
                    mailclass.MailPieceShape == MailPieceShape.Pallet ||
                    mailclass.MailPieceShape == MailPieceShape.SmallFlatRateEnvelope)
                {
                    discountlevel = Form1.OutboundAccount.GetPMFlatsDiscountRateLevel();
                }
                else if (mailclass.MailPieceShape == MailPieceShape.RegionalRateBoxA ||
                    mailclass.MailPieceShape == MailPieceShape.RegionalRateBoxB ||
                    mailclass.MailPieceShape == MailPieceShape.RegionalRateBoxC)
                {
                    discountlevel = Form1.OutboundAccount.GetPMRegionalRateBoxesDiscountRateLevel();
                }
                else
                {
                    discountlevel = Form1.OutboundAccount.GetPMParcelDiscountRateLevel();
                }
            }
            else if (mailclass.MailService == MailService.PriorityMailInternational ||
                mailclass.MailService == MailService.FirstClassMailInternational ||
                mailclass.MailService == MailService.FirstClassMailInternationalPostcard)
            {
                // PriorityMailInternational is caught here, so it gets level 0 and never reaches
                // the GetPMIDiscountRateLevel branch further down.
                discountlevel = 0;
            }
            else if (mailclass.MailService == MailService.FirstClassPackageInternationalService)
            {
                discountlevel = Form1.OutboundAccount.GetFCPISDiscountRateLevel();
            }
            else if (mailclass.MailService == MailService.ExpressMailInternational ||
                mailclass.MailService == MailService.ExpressMailInternationalFlatRateEnvelope ||
                mailclass.MailService == MailService.ExpressMailInternationalFlatRateLegalEnvelope ||
                mailclass.MailService == MailService.ExpressMailInternationalFlatRatePaddedEnvelope ||
                mailclass.MailService == MailService.ExpressMailInternationalFlatRateParcel)
            {
                discountlevel = Form1.OutboundAccount.GetEMIDiscountRateLevel();
            }
            else if (mailclass.MailService == MailService.PriorityMailInternational ||
                mailclass.MailService == MailService.FlatRateBubbleMailer ||
                mailclass.MailService == MailService.FlatRateChristmasBox ||
                mailclass.MailService == MailService.FlatRateEnvelope ||
                mailclass.MailService == MailService.FlatRateLegalEnvelope ||
                mailclass.MailService == MailService.FlatRatePaddedEnvelope ||
                mailclass.MailService == MailService.FlatRateWindowedEnvelope ||
                mailclass.MailService == MailService.SmallFlatRateBox ||
                mailclass.MailService == MailService.SmallFlatRateEnvelope ||
                mailclass.MailService == MailService.Small_FlatRateVariableShapedBox)
            {
                discountlevel = Form1.OutboundAccount.GetPMIDiscountRateLevel();
            }
            else if (mailclass.MailService == MailService.RegionalRateBoxA ||
                mailclass.MailService == MailService.RegionalRateBoxB ||
                mailclass.MailService == MailService.RegionalRateBoxC)
            {
                discountlevel = Form1.OutboundAccount.GetPMIRegionalRateBoxesDiscountRateLevel();
            }
            else if (mailclass.MailService == MailService.FirstClassPackageInternationalService_GXG)
            {
                discountlevel = Form1.OutboundAccount.GetGXGDiscountLevel();
            }
            else if (mailclass.MailService == MailService.ExpressGuaranteeService)
            {
                discountlevel = Form1.OutboundAccount.GetEGSDiscountRateLevel();
            }
            else if (mailclass.MailService == MailService.ExpressGuaranteeSameSuccessService)
            {
                discountlevel = Form1.OutboundAccount.GetEGSSSDiscountRateLevel();
            }
            else if (mailclass.MailService == MailService.ExpressGuaranteePlusService ||
                mailclass.MailService == MailService.ExpressGuaranteePlusNetDaysService)
            {
                discountlevel = Form1.OutboundAccount.GetGPEDiscountRateLevel();
            }
            else if (mailclass.MailService == MailService.ExpressGuaranteePlusSameSuccessService ||
                mailclass.MailService == MailService.ExpressGuaranteePlusSameSuccessNetDaysService)
            {
                discountlevel = Form1.OutboundAccount.GetGPSSEDiscountRateLevel();
            }
            else if (mailclass.MailService == MailService.ExpressGuaranteePlusService_GPX ||
                mailclass.MailService == MailService.ExpressGuaranteePlusSameSuccessService_GPX ||
                mailclass.MailService == MailService.ExpressMailService_GPX ||
                mailclass.MailService == MailService.ExpressGuaranteePlusNetDaysService_GPX ||
                mailclass.MailService == MailService.ExpressGuaranteePlusSameSuccessNetDaysService_GPX)
            {
                discountlevel = Form1.OutboundAccount.GetGPPDiscountRateLevel();
            }
            else if (mailclass.MailService == MailService.ExpressGuaranteePlusService_GXG)
            {
                discountlevel = Form1.OutboundAccount.GetGPSSPDiscountRateLevel();
            }
            else
            {
                // Services not listed above get level 1, the same value the variable started with.
                discountlevel = 1;
            }

            // Enforce maximum discount level.

            if (Form1.MaxDiscountLevel == 0)
            {
                // With a maximum of 0, Machinable pieces over 13 ounces return 1 straight away,
                // before the cap; at 13 ounces or less they fall through to the cap and get at
                // most 0.
                if (mailclass.MailService == MailService.Machinable)
                {
                    if (weightoz > 13)
                        return 1;
                }
            }

            // A negative maximum means no cap. Otherwise the level is clipped: account level 3
            // with a maximum of 2 returns 2, and level 1 with a maximum of 2 returns 1.
            if (Form1.MaxDiscountLevel >= 0)
            {
                if (discountlevel <= Form1.MaxDiscountLevel)
                {
                    return discountlevel;
                }
                else
                {
                    return Form1.MaxDiscountLevel;
                }
            }

            return discountlevel;
        }

    }
}
