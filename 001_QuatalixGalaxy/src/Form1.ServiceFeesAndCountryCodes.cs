using System;
using System.Drawing.Printing;
using System.Data;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Text;
using System.Web.Services.Protocols;
using TalleRel.Common;
using System.ServiceModel;
using FirebirdSql.Data.FirebirdClient;

namespace Quatalix.Galaxy
{
    public partial class Form1 : Form
    {
         //Have to use DLL for optional service charges--since different settings affect these fees
        public decimal DescribeSelectedServices()    //gets rates from quatalix for all options
        {
            int RateDiscountLevelValue = 0;
            bool ReturningFeeSunday = false;
            decimal SelectedServicesFee = 0M;
            decimal DeclaredValue = 0;
            // Whole ounces from tenths, truncated: 157 tenths gives 15. Zero or negative weight
            // gives 0. This value only feeds GetDiscountLevel; the rate calls get the raw tenths
            // as weightOunceTenths.
            int wholeOunces = (orderLookUpRecord.Weight.OunceTenths > 0) ? orderLookUpRecord.Weight.OunceTenths / 10 : 0;
            int value, weightOunceTenths = orderLookUpRecord.Weight.OunceTenths;

            // Declared value in cents, truncated toward zero: 12.345 becomes 1234. Every rate call
            // below takes amounts in this unit, and a value above about 21 million dollars
            // overflows the int cast.
            value = (int)((decimal)100 * orderLookUpRecord.Value);

            int rateMailClass = orderLookUpRecord.MailClass.GetRateDllMailClass();
            // Mail class 44 is looked up as 46 whenever the order's tracking option is insurance,
            // so every rate below is priced under 46 in that case.
            if (rateMailClass == Rates.RateDll.POSTAGE_CLASS_CRITICAL && orderLookUpRecord.Tracking.ServiceOption == ServiceOption.Insurance)
                rateMailClass = Rates.RateDll.POSTAGE_CLASS_CRITICAL_SIG;

            // The rate calls take the country as a StringBuilder, and each gets this same
            // instance. The 1024 is only the starting capacity, not a limit on the name.
            StringBuilder sCountry = new StringBuilder(orderLookUpRecord.Country.CountryName, 1024);
            if (sCountry.Length == 0)
            {
                // An empty country name is sent to the rate calls as "USA", so a blank address is
                // priced as domestic.
                sCountry.Insert(0, "USA");
            }

            // This is the item shown in the tracking combo. Its Fee is set in the loop below and
            // added to the total near the end, and it is cast without a null check.
            ServiceOptionClass trackingItem = (ServiceOptionClass)TrackingCB.SelectedItem;
            MailClass mailClass = (MailClass)MailClassCB.SelectedItem;

            DateTime   PostMarkDate = PostmarkDatePicker.Value;
              // An option that is checked but disabled is treated as unchecked, so it cannot
              // change the discount level.
              bool OpenAndDistribute = (OpenAndDistributeCB.Checked && OpenAndDistributeCB.Enabled);

            {
                // First pass: work out the fee of every option so the combos can show prices.
                // Second pass, after this block: add up only the options that are enabled and
                // checked.
                foreach (ServiceOptionClass itm in TrackingServiceOptions)
                {
                    if (itm.ServiceOption == ServiceOption.SignatureConfirmation)
                    {
                        // For these services signature confirmation is marked free, and its Fee is
                        // left as it was and not recalculated.
                        if(mailClass.MailService == MailService.GlobalExpressPMI
                            || mailClass.MailService == MailService.GlobalExpressGuaranteedNonDocs
                            || mailClass.MailService == MailService.GlobalExpressGuaranteedDocs
                            || mailClass.MailService == MailService.USPSExpressMailFlatRateBoxes
                            || mailClass.MailService == MailService.USPSExpressMailFlatRateBoxesCanada
                            || mailClass.MailService == MailService.USPSExpressMailFlatRateEnvelope
                            || mailClass.MailService == MailService.USPSExpressMailFlatRateEnvelopeCanada
                            || mailClass.MailService == MailService.USPSExpressMailFlatRateEnvelopeFlatRateEnvelopeCAPPaid1KG
                            || mailClass.MailService == MailService.USPSExpressMailFlatRateEnvelopeFlatRateEnvelopeCAPPaid2KG
                            || mailClass.MailService == MailService.USPSPriorityMail
                            || mailClass.MailService == MailService.USPSPriorityMailFlatRateBoxes
                            || mailClass.MailService == MailService.USPSPriorityMailLargeFlatRateBoxes
                            || mailClass.MailService == MailService.USPSPriorityMailFlatRateEnvelope
                            || mailClass.MailService == MailService.USPSPriorityMailFlatRateEnvelopeCanada
                            || mailClass.MailService == MailService.USPSPriorityMailFlatRateEnvelopeCP1KG
                            || mailClass.MailService == MailService.USPSPriorityMailFlatRateEnvelopeCP2KG)
                        {
                            itm.FreeService = true;
                        }
                        else if(mailClass.MailService == MailService.USPSFirstClass
                            || mailClass.MailService == MailService.USPSPriorityMailSmallFlatRateBox
                            || mailClass.MailService == MailService.USPSPriorityMailFlatRateEnvelopeCanada)
                        {
                            itm.FreeService = true;
                        }
                        else 
                        {
                            // Every GetOptionalServiceRate2015 result in this method is divided by
                            // 1000 to give dollars: 2350 gives 2.35.
                            RateDiscountLevelValue = Rates.RateDll.GetOptionalServiceRate2015( 0x00000200,
                                                                                        rateMailClass,
                                                                                        value,
                                                                                        sCountry,
                                                                                        GetDiscountLevel(mailClass, (decimal)wholeOunces, OpenAndDistribute),
                                                                                        orderLookUpRecord.GetFreeInsuranceThreshold(),
                                                                                        orderLookUpRecord.Zone,
                                                                                        weightOunceTenths,
                                                                                        new StringBuilder(PostMarkDate.ToString("MM/dd/yyyy")) );

                            itm.Fee = ((decimal)RateDiscountLevelValue / 1000);
                        }
                    }
                    else if (itm.ServiceOption == ServiceOption.Insurance)
                    {
                        // Insurance through the profile's USPS type is priced as a difference: the
                        // combined-code fee minus the rate for code 2 alone. Both amounts come
                        // back in the same units, so the result is still in thousandths.
                        if (UseInsuranceCBox.Checked && ActiveProfile.InsuranceType == "USPS")  //good
                        {
                            int dollarBasedInsurance, USPSFee, insuranceFee;
                            uint USPSCode = 0x00002002;

                            /* Note that 0x2000 is what's used to get calculation for calculating difference between 2000 Insurance and Extra 2000 */
                            dollarBasedInsurance = Quatalix.Rates.RateDll.GetOptionalServiceRate2015(2,
                                                                                        rateMailClass,
                                                                                        value,
                                                                                        sCountry,
                                                                                        GetDiscountLevel(mailClass, (decimal)wholeOunces, OpenAndDistribute),
                                                                                        orderLookUpRecord.GetFreeInsuranceThreshold(),
                                                                                        orderLookUpRecord.Zone,
                                                                                        weightOunceTenths, 
                                                                                        new StringBuilder(PostMarkDate.ToString("MM/dd/yyyy")));
                            // Out parameter of the fee call. It is reset so a call that does not
                            // write it leaves 0.
                            USPSFee = 0;
                            Quatalix.Rates.RateDll.GetOptionalServiceFee2015(ref USPSCode,
                                                                                        rateMailClass,
                                                                                        value,
                                                                                        sCountry,
                                                                                        ref USPSFee,
                                                                                        GetDiscountLevel(mailClass, (decimal)wholeOunces, OpenAndDistribute),
                                                                                        orderLookUpRecord.GetFreeInsuranceThreshold(),
                                                                                        orderLookUpRecord.Zone,
                                                                                        weightOunceTenths, 
                                                                                        new StringBuilder(PostMarkDate.ToString("MM/dd/yyyy")));

                            // Worked example: a combined fee of 5150 and a base rate of 2350 give
                            // 2800, which is 2.80 dollars.
                            insuranceFee = USPSFee - dollarBasedInsurance;
                            RateDiscountLevelValue = insuranceFee; 
                        }
                        else
                        {
                            RateDiscountLevelValue = Rates.RateDll.GetOptionalServiceRate2015(0x00002000,
                                                                                        rateMailClass,
                                                                                        value,
                                                                                        sCountry,
                                                                                        GetDiscountLevel(mailClass, (decimal)wholeOunces, OpenAndDistribute),
                                                                                        orderLookUpRecord.GetFreeInsuranceThreshold(),
                                                                                        orderLookUpRecord.Zone,
                                                                                        weightOunceTenths,
                                                                                        new StringBuilder(PostMarkDate.ToString("MM/dd/yyyy")));   //extra 2K$ for global express
                        }
                        // Insurance is always priced at zero for these two envelope services,
                        // whatever the lookups above returned.
                        if (mailClass.MailService == MailService.USPSPriorityMailFlatRateEnvelopeCP1KG 
                            || mailClass.MailService == MailService.USPSPriorityMailFlatRateEnvelopeCP2KG)
                        {
                            RateDiscountLevelValue = 0;
                        }
                        itm.Fee = ((decimal)RateDiscountLevelValue / 1000);

                    }
                }

                // These two are reused for several COD lookups below; each use writes them before
                // it reads them.
                int dollarCodBasedInsurance, USPSCodFee;
                uint USPSCodCode = 0x0000800;

                ////Fees for the Cod Services
                if (CodCB.Enabled)
                {
                    // The COD amount is in cents, the same unit as value. It starts as the
                    // declared value and is used as is when no COD amount was entered.
                    decimal CodTotalAmount = value;
                    if (orderLookUpRecord.CodAmount > 0)
                    {
                        // A COD amount of 25.00 becomes 2500 cents.
                        CodTotalAmount = orderLookUpRecord.CodAmount * 100;

                        // With shipping included, this line replaces the one above; it does not
                        // add to it. COD 25.00 plus postage 7.50 gives 3250 cents.
                        if (orderLookUpRecord.CodOptions.IncludeShipping)
                            CodTotalAmount = (orderLookUpRecord.CodAmount + orderLookUpRecord.MailClass.PostageRate) * 100;

                        // With the COD fee included, the amount collected also has to cover the
                        // fee, and the fee depends on the amount. The fee is therefore looked up
                        // twice: once on the bare amount, then again on the amount plus the first
                        // fee.
                        if (orderLookUpRecord.CodOptions.IncludeCODFee)
                        {
                            dollarCodBasedInsurance = Quatalix.Rates.RateDll.GetOptionalServiceRate2015(0x00000800,
                                                                                        rateMailClass,
                                                                                        (int)CodTotalAmount,
                                                                                        sCountry,
                                                                                        GetDiscountLevel(mailClass, (decimal)wholeOunces, OpenAndDistribute),
                                                                                        orderLookUpRecord.GetFreeInsuranceThreshold(),
                                                                                        orderLookUpRecord.Zone,
                                                                                        weightOunceTenths, 
                                                                                        new StringBuilder(PostMarkDate.ToString("MM/dd/yyyy")));

                            // The rate is in thousandths of a dollar and the amount is in cents,
                            // so dividing by 10 converts. A first fee of 7650 adds 765 cents to
                            // the amount before this second lookup.
                            dollarCodBasedInsurance = Quatalix.Rates.RateDll.GetOptionalServiceRate2015(0x00000800,
                                                                                        rateMailClass,
                                                                                        (int)CodTotalAmount + (dollarCodBasedInsurance/10),
                                                                                        sCountry,
                                                                                        GetDiscountLevel(mailClass, (decimal)wholeOunces, OpenAndDistribute),
                                                                                        orderLookUpRecord.GetFreeInsuranceThreshold(),
                                                                                        orderLookUpRecord.Zone,
                                                                                        weightOunceTenths, 
                                                                                        new StringBuilder(PostMarkDate.ToString("MM/dd/yyyy")));

                            // The final amount includes the second fee. If that fee moved into a
                            // higher band, the amount is not checked again.
                            CodTotalAmount = CodTotalAmount + (dollarCodBasedInsurance / 10);
                        }
                    }

                    ////Retrieve the COD Fee from the USPS
                    if (RegisteredMailCB.Checked && RegisteredMailCB.Enabled)
                    {
                        // COD together with registered mail is priced as the combined-code fee
                        // minus the registered-only rate. The variable name is reused here for the
                        // registered rate.
                        dollarCodBasedInsurance = Quatalix.Rates.RateDll.GetOptionalServiceRate2015(0x00000001,
                                                                                rateMailClass,
                                                                                (int)CodTotalAmount,
                                                                                sCountry,
                                                                                GetDiscountLevel(mailClass, (decimal)wholeOunces, OpenAndDistribute),
                                                                                orderLookUpRecord.GetFreeInsuranceThreshold(),
                                                                                orderLookUpRecord.Zone,
                                                                                weightOunceTenths, 
                                                                                new StringBuilder(PostMarkDate.ToString("MM/dd/yyyy")));

                        // The fee call takes the code by ref, so it is set fresh right before each
                        // call.
                        USPSCodCode = 0x0000801;   //COD + Registered + Delta 1
                        USPSCodFee = 0;
                        Quatalix.Rates.RateDll.GetOptionalServiceFee2015(ref USPSCodCode,
                                                                        rateMailClass,
                                                                        (int)CodTotalAmount,
                                                                        sCountry,
                                                                        ref USPSCodFee,
                                                                        GetDiscountLevel(mailClass, (decimal)wholeOunces, OpenAndDistribute),
                                                                        orderLookUpRecord.GetFreeInsuranceThreshold(),
                                                                        orderLookUpRecord.Zone,
                                                                        weightOunceTenths, 
                                                                        new StringBuilder(PostMarkDate.ToString("MM/dd/yyyy")));

                        // Combined minus registered leaves the COD part only. Registered gets its
                        // own fee further down.
                        RateDiscountLevelValue = USPSCodFee - dollarCodBasedInsurance; 
                    }
                    else
                    {
                        // Without registered mail, the COD fee is the plain COD rate on the amount
                        // worked out above.
                        RateDiscountLevelValue = Quatalix.Rates.RateDll.GetOptionalServiceRate2015( 0x00000800,
                                                                        rateMailClass,
                                                                        (int)CodTotalAmount,
                                                                        sCountry,
                                                                        GetDiscountLevel(mailClass, (decimal)wholeOunces, OpenAndDistribute),
                                                                        orderLookUpRecord.GetFreeInsuranceThreshold(),
                                                                        orderLookUpRecord.Zone,
                                                                        weightOunceTenths, 
                                                                        new StringBuilder(PostMarkDate.ToString("MM/dd/yyyy")));
                    }
                }
                else
                {
                    RateDiscountLevelValue = 0;
                }
                // The same fee is written to every item in the list. The total below reads only
                // item [0].
                foreach (ServiceOptionClass itm in this.CodOption)
                {
                    itm.Fee = ((decimal)RateDiscountLevelValue / 1000);
                }

                
                // From here on, each option's fee is the plain rate for its code on the declared
                // value. A disabled option is set to 0 so the combo does not keep an old price.
                if (RegisteredMailCB.Enabled)
                {
                    RateDiscountLevelValue = Rates.RateDll.GetOptionalServiceRate2015(
                                                                        0x00000001,
                                                                        rateMailClass,
                                                                        value,
                                                                        sCountry,
                                                                        GetDiscountLevel(mailClass, (decimal)wholeOunces, OpenAndDistribute),
                                                                        orderLookUpRecord.GetFreeInsuranceThreshold(),
                                                                        orderLookUpRecord.Zone,
                                                                        weightOunceTenths, 
                                                                        new StringBuilder(PostMarkDate.ToString("MM/dd/yyyy")));
                }
                else
                {
                    RateDiscountLevelValue = 0;
                }
                foreach (ServiceOptionClass itm in this.RegisteredMailOption)
                {
                    itm.Fee = ((decimal)RateDiscountLevelValue / 1000);
                }
                if (CertifiedMailCB.Enabled)
                {
                    RateDiscountLevelValue = Rates.RateDll.GetOptionalServiceRate2015(
                                                                            0x00000004,
                                                                            rateMailClass,
                                                                            value,
                                                                            sCountry,
                                                                            GetDiscountLevel(mailClass, (decimal)wholeOunces, OpenAndDistribute),
                                                                            orderLookUpRecord.GetFreeInsuranceThreshold(),
                                                                            orderLookUpRecord.Zone,
                                                                            weightOunceTenths, 
                                                                            new StringBuilder(PostMarkDate.ToString("MM/dd/yyyy")));
                }
                else
                {
                    RateDiscountLevelValue = 0;
                }
                foreach (ServiceOptionClass itm in this.CertifiedMailOption)
                {
                    itm.Fee = ((decimal)RateDiscountLevelValue / 1000);
                }
                

                ////***Fee for the Return Receipt Service
                if (ReturnReceiptCB.Enabled)
                {
                    RateDiscountLevelValue = Rates.RateDll.GetOptionalServiceRate2015(
                                                                    0x00000080,
                                                                    rateMailClass,
                                                                    value,
                                                                    sCountry,
                                                                    GetDiscountLevel(mailClass, (decimal)wholeOunces, OpenAndDistribute),
                                                                    orderLookUpRecord.GetFreeInsuranceThreshold(),
                                                                    orderLookUpRecord.Zone,
                                                                    weightOunceTenths, 
                                                                    new StringBuilder(PostMarkDate.ToString("MM/dd/yyyy")));
                }
                else
                {
                    RateDiscountLevelValue = 0;
                }
                foreach (ServiceOptionClass itm in this.ReturnReceiptOption)
                {
                    itm.Fee = ((decimal)RateDiscountLevelValue / 1000);
                }

                ////Fee for the 1030am option.
                if (DeliverBy1030CB.Enabled)
                {
                    // When hold for pickup is checked and enabled, the 10:30 delivery fee is
                    // always 0.
                    if (HoldForPickupCB.Checked && HoldForPickupCB.Enabled)
                    {
                        RateDiscountLevelValue = 0;
                    }
                    else
                    {
                        RateDiscountLevelValue = Rates.RateDll.GetOptionalServiceRate2015(
                                                                    0x00100000,
                                                                    rateMailClass,
                                                                    value,
                                                                    sCountry,
                                                                    GetDiscountLevel(mailClass, (decimal)wholeOunces, OpenAndDistribute),
                                                                    orderLookUpRecord.GetFreeInsuranceThreshold(),
                                                                    orderLookUpRecord.Zone,
                                                                    weightOunceTenths, 
                                                                    new StringBuilder(PostMarkDate.ToString("MM/dd/yyyy")));
                    }
                }
                else
                {
                    RateDiscountLevelValue = 0;
                }
                foreach (ServiceOptionClass itm in this.Express1030amDeliveryOption)
                {
                    itm.Fee = ((decimal)RateDiscountLevelValue / 1000);
                }
                
                if (SundayDeliveryCB.Enabled && SundayDeliveryCB.Visible)
                {
                    // Sunday and holiday delivery are looked up with the same code, so they always
                    // get the same fee. The total below adds only one of them.
                    RateDiscountLevelValue = Rates.RateDll.GetOptionalServiceRate2015(
                                                                    0x00008000,
                                                                    rateMailClass,
                                                                    value,
                                                                    sCountry,
                                                                    GetDiscountLevel(mailClass, (decimal)wholeOunces, OpenAndDistribute),
                                                                    orderLookUpRecord.GetFreeInsuranceThreshold(),
                                                                    orderLookUpRecord.Zone,
                                                                    weightOunceTenths, 
                                                                    new StringBuilder(PostMarkDate.ToString("MM/dd/yyyy")));
                }
                else
                {
                    RateDiscountLevelValue = 0;
                }
                foreach (ServiceOptionClass itm in this.ExpressSundayDeliveryOption)
                {
                    itm.Fee = ((decimal)RateDiscountLevelValue / 1000);
                }
                
                if (HolidayDeliveryCB.Enabled && HolidayDeliveryCB.Visible)
                {
                    RateDiscountLevelValue = Rates.RateDll.GetOptionalServiceRate2015(
                                                                    0x00008000,
                                                                    rateMailClass,
                                                                    value,
                                                                    sCountry,
                                                                     GetDiscountLevel(mailClass, (decimal)wholeOunces, OpenAndDistribute),
                                                                    orderLookUpRecord.GetFreeInsuranceThreshold(),
                                                                    orderLookUpRecord.Zone,
                                                                    weightOunceTenths, 
                                                                    new StringBuilder(PostMarkDate.ToString("MM/dd/yyyy")));
                }
                else
                {
                    RateDiscountLevelValue = 0;
                }
                foreach (ServiceOptionClass itm in this.ExpressHolidayDeliveryOption)
                {
                    itm.Fee = ((decimal)RateDiscountLevelValue / 1000);
                }

                // Restricted delivery has no code of its own. It is priced by asking for a
                // combination code that includes a base service, then taking off that base
                // service's price where it is charged separately.
                if (this.RestrictedDeliveryCB.Enabled)
                {
                    // This is the same selected tracking item as trackingItem; it is read in the
                    // last branch below.
                    ServiceOptionClass rdItem = (ServiceOptionClass)TrackingCB.SelectedItem;
                    uint currentMailClass = 0;  //the rate lookup does not take a tracking type argument, instead takes a mail class with services
                    int addServiceCharge = 0;

                    // The order of these tests sets the priority: certified, then registered, then
                    // COD, then USPS profile insurance, then tracking insurance. Only the first
                    // match chooses the combination code.
                    if (CertifiedMailCB.Checked && CertifiedMailCB.Enabled)
                    {
                        currentMailClass = 0x0000000C;

                        // The certified rate is taken off the combined rate because certified is
                        // added on its own in the total.
                        addServiceCharge = Rates.RateDll.GetOptionalServiceRate2015(
                                                                            0x00000004,
                                                                            rateMailClass,
                                                                            value,
                                                                            sCountry,
                                                                            GetDiscountLevel(mailClass, (decimal)wholeOunces, OpenAndDistribute),
                                                                            orderLookUpRecord.GetFreeInsuranceThreshold(),
                                                                            orderLookUpRecord.Zone,
                                                                            weightOunceTenths, 
                                                                            new StringBuilder(PostMarkDate.ToString("MM/dd/yyyy")));
                    }
                    else if (RegisteredMailCB.Checked && RegisteredMailCB.Enabled)
                    {
                        // For registered, COD and profile insurance, addServiceCharge stays 0, so
                        // the whole combined rate is shown as the restricted delivery fee.
                        currentMailClass = 0x00000009;
                    }
                    else if (CodCB.Checked && CodCB.Enabled)
                    {
                        currentMailClass = 0x00000808;
                    }
                    else if (UseInsuranceCBox.Checked && ActiveProfile.InsuranceType == "USPS")
                    {
                        currentMailClass = 0x0000000A;
                    }
                    else if (rdItem.ServiceOption == ServiceOption.Insurance)
                    {
                        currentMailClass = 0x00002008;

                        addServiceCharge =  Rates.RateDll.GetOptionalServiceRate2015(
                                                                            0x00002000,
                                                                            rateMailClass,
                                                                            value,
                                                                            sCountry,
                                                                            GetDiscountLevel(mailClass, (decimal)wholeOunces, OpenAndDistribute),
                                                                            orderLookUpRecord.GetFreeInsuranceThreshold(),
                                                                            orderLookUpRecord.Zone,
                                                                            weightOunceTenths, 
                                                                            new StringBuilder(PostMarkDate.ToString("MM/dd/yyyy")));
                    }

                    // If no base service matched, currentMailClass is still 0, and the rate for
                    // code 0 is used as is.
                    RateDiscountLevelValue = Rates.RateDll.GetOptionalServiceRate2015(currentMailClass,
                                                                        rateMailClass,
                                                                        value,
                                                                        sCountry,
                                                                        GetDiscountLevel(mailClass, (decimal)wholeOunces, OpenAndDistribute),
                                                                        orderLookUpRecord.GetFreeInsuranceThreshold(),
                                                                        orderLookUpRecord.Zone,
                                                                        weightOunceTenths, 
                                                                        new StringBuilder(PostMarkDate.ToString("MM/dd/yyyy")));

                    // Worked example: a combined 9150 minus a certified 3500 gives 5650, which is
                    // 5.65 dollars.
                    RateDiscountLevelValue -= addServiceCharge;
                }
                else
                {
                    RateDiscountLevelValue = 0;
                }
                foreach (ServiceOptionClass itm in this.RestrictedDeliveryOption)
                {
                    itm.Fee = ((decimal)RateDiscountLevelValue / 1000);
                }
            

                if (this.AdultSigReqCB.Enabled)
                {
                    if (CertifiedMailCB.Checked && CertifiedMailCB.Enabled)
                    {
                        // With certified mail, the adult signature fee is the combined certified
                        // and adult signature fee minus the certified rate, so certified is not
                        // counted twice in the total.
                        int certMailService = Rates.RateDll.GetOptionalServiceRate2015(
                                                                            0x00000004,
                                                                            rateMailClass,
                                                                            value,
                                                                            sCountry,
                                                                            GetDiscountLevel(mailClass, (decimal)wholeOunces, OpenAndDistribute),
                                                                            orderLookUpRecord.GetFreeInsuranceThreshold(),
                                                                            orderLookUpRecord.Zone,
                                                                            weightOunceTenths, 
                                                                            new StringBuilder(PostMarkDate.ToString("MM/dd/yyyy")));

                        int certAndAdultSigRate = 0;

                        // This code is passed by ref and set right before the call.
                        uint USPSAdultSigCode = 0x00020004;   //0x00020000 == ADULT + Delta 1 + Delta 2 + CERT
                        Rates.RateDll.GetOptionalServiceFee2015(ref USPSAdultSigCode,
                                                                        rateMailClass,
                                                                        value,
                                                                        sCountry,
                                                                        ref certAndAdultSigRate,
                                                                        GetDiscountLevel(mailClass, (decimal)wholeOunces, OpenAndDistribute),
                                                                        orderLookUpRecord.GetFreeInsuranceThreshold(),
                                                                        orderLookUpRecord.Zone,
                                                                        weightOunceTenths, 
                                                                        new StringBuilder(PostMarkDate.ToString("MM/dd/yyyy")));

                        // Combined 9800 minus certified 3500 gives 6300, which is 6.30 dollars for
                        // adult signature.
                        RateDiscountLevelValue = certAndAdultSigRate - certMailService; 
                    }
                    else
                    {
                        RateDiscountLevelValue = Rates.RateDll.GetOptionalServiceRate2015(
                                                                                0x00020000,
                                                                                rateMailClass,
                                                                                value,
                                                                                sCountry,
                                                                                GetDiscountLevel(mailClass, (decimal)wholeOunces, OpenAndDistribute),
                                                                                orderLookUpRecord.GetFreeInsuranceThreshold(),
                                                                                orderLookUpRecord.Zone,
                                                                                weightOunceTenths, 
                                                                                new StringBuilder(PostMarkDate.ToString("MM/dd/yyyy")));

                    }
                }
                else
                {
                    RateDiscountLevelValue = 0;
                }
                foreach (ServiceOptionClass itm in this.AdultSigReqOption)
                {
                    itm.Fee = ((decimal)RateDiscountLevelValue / 1000);
                }

                if (this.AdultSigRestrictedDelCB.Enabled)
                {
                    if (CertifiedMailCB.Checked && CertifiedMailCB.Enabled)
                    {
                        // Same approach as adult signature: combined certified plus adult
                        // signature restricted delivery, minus the certified rate.
                        int certMailService = Rates.RateDll.GetOptionalServiceRate2015(
                                                                            0x00000004,
                                                                            rateMailClass,
                                                                            value,
                                                                            sCountry,
                                                                            GetDiscountLevel(mailClass, (decimal)wholeOunces, OpenAndDistribute),
                                                                            orderLookUpRecord.GetFreeInsuranceThreshold(),
                                                                            orderLookUpRecord.Zone,
                                                                            weightOunceTenths, 
                                                                            new StringBuilder(PostMarkDate.ToString("MM/dd/yyyy")));

                        int certAndAdultSigResDelRate = 0;
                        uint USPSAdultSigResDelCode = 0x00040004;   //0x00040000 == RD + AS + Delta 1 + Delta 2 + CERT
                        Rates.RateDll.GetOptionalServiceFee2015(ref USPSAdultSigResDelCode,
                                                                        rateMailClass,
                                                                        value,
                                                                        sCountry,
                                                                        ref certAndAdultSigResDelRate,
                                                                        GetDiscountLevel(mailClass, (decimal)wholeOunces, OpenAndDistribute),
                                                                        orderLookUpRecord.GetFreeInsuranceThreshold(),
                                                                        orderLookUpRecord.Zone,
                                                                        weightOunceTenths, 
                                                                        new StringBuilder(PostMarkDate.ToString("MM/dd/yyyy")));

                        RateDiscountLevelValue = certAndAdultSigResDelRate - certMailService; 
                    }
                    else
                    {
                        RateDiscountLevelValue = Rates.RateDll.GetOptionalServiceRate2015(
                                                                        0x00040000,
                                                                        rateMailClass,
                                                                        value,
                                                                        sCountry,
                                                                        GetDiscountLevel(mailClass, (decimal)wholeOunces, OpenAndDistribute),
                                                                        orderLookUpRecord.GetFreeInsuranceThreshold(),
                                                                        orderLookUpRecord.Zone,
                                                                        weightOunceTenths, 
                                                                        new StringBuilder(PostMarkDate.ToString("MM/dd/yyyy")));
                    }
                }
                else
                {
                    RateDiscountLevelValue = 0;
                }
                foreach (ServiceOptionClass itm in this.AdultSigRestrictedDelOption)
                {
                    itm.Fee = ((decimal)RateDiscountLevelValue / 1000);
                }

                if (this.SpecialContentsCB.Enabled)
                {
                    // The special contents type is compared as the enum's name string. Any other
                    // stored text gives a fee of 0.
                    if (ActiveProfile.SpecialContentType == SpecialContentType.CN22.ToString())
                    {
                        RateDiscountLevelValue = Rates.RateDll.GetOptionalServiceRate2015(
                                                                            0x00200000,
                                                                            rateMailClass,
                                                                            value,
                                                                            sCountry,
                                                                            GetDiscountLevel(mailClass, (decimal)wholeOunces, OpenAndDistribute),
                                                                            0,  //CN22 does not need this, CN72 does
                                                                            orderLookUpRecord.Zone,
                                                                            weightOunceTenths, 
                                                                            new StringBuilder(PostMarkDate.ToString("MM/dd/yyyy")));
                    }
                    else if (ActiveProfile.SpecialContentType == SpecialContentType.CN72.ToString())
                    {
                        // Unlike the branch above, this one passes the free insurance threshold.
                        RateDiscountLevelValue = Rates.RateDll.GetOptionalServiceRate2015(
                                                                            0x00800000,
                                                                            rateMailClass,
                                                                            value,
                                                                            sCountry,
                                                                            GetDiscountLevel(mailClass, (decimal)wholeOunces, OpenAndDistribute),
                                                                            orderLookUpRecord.GetFreeInsuranceThreshold(),
                                                                            orderLookUpRecord.Zone,
                                                                            weightOunceTenths, 
                                                                            new StringBuilder(PostMarkDate.ToString("MM/dd/yyyy")));

                    }
                    else
                    {
                        RateDiscountLevelValue = 0;
                    }
                }
                else
                {
                    RateDiscountLevelValue = 0;
                }
                foreach (ServiceOptionClass itm in this.SpecialContentsOption)
                {
                    itm.Fee = ((decimal)RateDiscountLevelValue / 1000);
                }
                
            }

            // The tracking fee is added whenever the combo is enabled, with no checked test. A
            // null selection would throw here.
            if (TrackingCB.Enabled)
            {
                 // For a free service, this adds the Fee that was last set on the item, because
                 // the loop above does not write it.
                 SelectedServicesFee += trackingItem.Fee; 
            }
            //Cod
            if (CodCB.Enabled && CodCB.Checked)
            {
                // Each total below reads item [0]. This assumes every option list has at least one
                // item, or an IndexOutOfRange is thrown.
                SelectedServicesFee += this.CodOption[0].Fee;
            }

            //RegisteredMail
            if (RegisteredMailCB.Enabled && RegisteredMailCB.Checked)
            {
                SelectedServicesFee += this.RegisteredMailOption[0].Fee;
            }
            
            //CertifiedMail
            if (CertifiedMailCB.Enabled && CertifiedMailCB.Checked)
            {
                SelectedServicesFee += this.CertifiedMailOption[0].Fee;
            }
            //ReturnReceipt
            if (ReturnReceiptCB.Enabled && ReturnReceiptCB.Checked)
            {
                SelectedServicesFee += this.ReturnReceiptOption[0].Fee;
            }
            //SpecialContents
            if (SpecialContentsCB.Enabled && SpecialContentsCB.Checked )
            {
                SelectedServicesFee += this.SpecialContentsOption[0].Fee;
            }
            //1030amDelivery
            if (DeliverBy1030CB.Enabled && DeliverBy1030CB.Checked)
            {
                SelectedServicesFee += this.Express1030amDeliveryOption[0].Fee;
            }
            //ExpressSundayDelivery
            if (SundayDeliveryCB.Enabled && SundayDeliveryCB.Visible && SundayDeliveryCB.Checked)
            {
                // This flag stops holiday delivery being added as well, because both use the same
                // lookup code.
                ReturningFeeSunday = true;
                SelectedServicesFee += this.ExpressSundayDeliveryOption[0].Fee;
            }
            //ExpressHolidayDelivery
            if (!ReturningFeeSunday && HolidayDeliveryCB.Enabled && HolidayDeliveryCB.Visible && HolidayDeliveryCB.Checked)
            {
                SelectedServicesFee += this.ExpressHolidayDeliveryOption[0].Fee;
            }
            //RestrictedDelivery
            if (RestrictedDeliveryCB.Enabled && RestrictedDeliveryCB.Checked)
            {
                SelectedServicesFee += this.RestrictedDeliveryOption[0].Fee;
            }
            //AdultSignatureReq
            if (AdultSigReqCB.Enabled && AdultSigReqCB.Checked)
            {
                SelectedServicesFee += this.AdultSigReqOption[0].Fee;
            }
            //Adult Signature and Restricted Delivery
            if (AdultSigRestrictedDelCB.Enabled && AdultSigRestrictedDelCB.Checked)
            {
                SelectedServicesFee += this.AdultSigRestrictedDelOption[0].Fee;
            }

            // The insurance fee comes from the order record, not from the rate lookups above.
            InsuranceOption[0].Fee = orderLookUpRecord.InsuranceFee;
            if (DeclaredValue > orderLookUpRecord.InsuranceMaxValue)
            {
                String.Format("Maximumn insurance value is: {0}", orderLookUpRecord.InsuranceMaxValue.ToString("c0"));
            }

            // This adds insurance a second time when the tracking option is also insurance,
            // because trackingItem.Fee already went into the total.
            if (ActiveProfile.InsuranceType == "USPS" && UseInsuranceCBox.Enabled && UseInsuranceCBox.Checked)
            {
                SelectedServicesFee += orderLookUpRecord.InsuranceFee;
            }

            // Dollars, built from the per-option fees in thousandths divided by 1000.
            return SelectedServicesFee;
        }


        /// <summary>
        /// Waits while still pumping the message loop, so the form stays responsive. Window events,
        /// including other handlers, can run during the wait.
        /// </summary>
        public void Wait(int duration_millisec)
        {
            int startTime = Environment.TickCount;
            do
            {
                System.Windows.Forms.Application.DoEvents();
            }
            while ((startTime + duration_millisec) > Environment.TickCount);
        }

        public static string ReturnCountryNameFromISO3166Code(string countryCode)
        {
            // Input is upper-cased and trimmed first. Null throws. A code that is not found comes
            // back in this normalised form, not as it was given.
            countryCode = countryCode.ToUpper().Trim();
            foreach (Country item in CountryListArray)
            {
                // Plain equality, so the codes in CountryListArray must be stored in upper case to
                // match.
                if (item.CountryCode == countryCode)
                {
                    return item.CountryName;
                }
            }

            return countryCode;
        }

        public static string ReturnISO3166CodeFromCountryName(string countryName)
        {
            // Names are compared upper-cased, so they match only if CountryListArray stores the
            // names in upper case. A name that is not found comes back upper-cased and trimmed.
            countryName = countryName.ToUpper().Trim();
            foreach (Country item in CountryListArray)
            {
                if (item.CountryName == countryName)
                {
                    return item.CountryCode;
                }
            }

            return countryName;
        }

        /// <summary>
        /// Each test returns at once, so a code is mapped once and the result is never mapped
        /// again. "AU" gives "AT" even though "AT" is not an input here. Many codes are both an
        /// input and an output of another line, so the tests can't be merged into a chained lookup.
        /// </summary>
        public string ConvertSummitCountryCodesToISO3166(string countryCode)
        {
            //if the country is 3 chars, convert to 2charISO = 3166 standard
            countryCode = countryCode.ToUpper().Trim();
            // The comments name the country each input code stands for in the summit file.
            if (countryCode == "AN") //summit Country Code file code for Andorra
                return "AD"; //iso = 3166 standard code
            if (countryCode == "NT") //summit Country Code file code for Netherlands Antilles
                return "AN"; //iso = 3166 standard code
            if (countryCode == "AY") //summit Country Code file code for Antarctica
                return "AQ"; //iso = 3166 standard code
            if (countryCode == "AQ") //summit Country Code file code for American Samoa
                return "AS"; //iso = 3166 standard code
            if (countryCode == "AU") //summit Country Code file code for Australia
                return "AT"; //iso = 3166 standard code
            if (countryCode == "AS") //summit Country Code file code for Aruba
                return "AU"; //iso = 3166 standard code
            if (countryCode == "AA") //summit Country Code file code for Afghanistan
                return "AW"; //iso = 3166 standard code
            if (countryCode == "AJ") //summit Country Code file code for Azerbaijan
                return "AZ"; //iso = 3166 standard code
            if (countryCode == "BK") //summit Country Code file code for Bosnia and H.
                return "BA"; //iso = 3166 standard code
            if (countryCode == "BG") //summit Country Code file code for Bangladesh
                return "BD"; //iso = 3166 standard code
            if (countryCode == "UV") //summit Country Code file code for Burkina Faso
                return "BF"; //iso = 3166 standard code
            if (countryCode == "BU") //summit Country Code file code for Bulgaria
                return "BG"; //iso = 3166 standard code
            if (countryCode == "BA") //summit Country Code file code for Bahrain
                return "BH"; //iso = 3166 standard code
            if (countryCode == "BY") //summit Country Code file code for Burundi
                return "BI"; //iso = 3166 standard code
            if (countryCode == "BN") //summit Country Code file code for Benin
                return "BJ"; //iso = 3166 standard code
            if (countryCode == "BX") //summit Country Code file code for Brunei
                return "BN"; //iso = 3166 standard code
            if (countryCode == "BL") //summit Country Code file code for Bolivia
                return "BO"; //iso = 3166 standard code
            if (countryCode == "BO") //summit Country Code file code for Belarus
                return "BY"; //iso = 3166 standard code
            if (countryCode == "BH") //summit Country Code file code for Belize
                return "BZ"; //iso = 3166 standard code
            // The three-letter inputs "CAN" and "USA" are handled alongside the two-letter ones.
            if (countryCode == "CAN") //summit Country Code file code for Canada
                return "CA"; //iso = 3166 standard code
            if (countryCode == "CG") //summit Country Code file code for Congo (DRC)
                return "CD"; //iso = 3166 standard code
            if (countryCode == "CT") //summit Country Code file code for C.African Rep.
                return "CF"; //iso = 3166 standard code
            if (countryCode == "CF") //summit Country Code file code for Congo (Rep.)
                return "CG"; //iso = 3166 standard code
            if (countryCode == "SZ") //summit Country Code file code for Switzerland
                return "CH"; //iso = 3166 standard code
            if (countryCode == "CW") //summit Country Code file code for Cook Islands
                return "CK"; //iso = 3166 standard code
            if (countryCode == "CH") //summit Country Code file code for China
                return "CN"; //iso = 3166 standard code
            if (countryCode == "CS") //summit Country Code file code for Costa Rica
                return "CR"; //iso = 3166 standard code
            if (countryCode == "EZ") //summit Country Code file code for Czech Republic
                return "CZ"; //iso = 3166 standard code
            if (countryCode == "GM") //summit Country Code file code for Germany
                return "DE"; //iso = 3166 standard code
            if (countryCode == "DA") //summit Country Code file code for Denmark
                return "DK"; //iso = 3166 standard code
            if (countryCode == "AG") //summit Country Code file code for Algeria
                return "DZ"; //iso = 3166 standard code
            if (countryCode == "EN") //summit Country Code file code for Estonia
                return "EE"; //iso = 3166 standard code
            if (countryCode == "SP") //summit Country Code file code for Spain
                return "ES"; //iso = 3166 standard code
            if (countryCode == "GB") //summit Country Code file code for Gabon
                return "GA"; //iso = 3166 standard code
            if (countryCode == "UK") //summit Country Code file code for United Kingdom
                return "GB"; //iso = 3166 standard code
            if (countryCode == "GG") //summit Country Code file code for Georgia
                return "GE"; //iso = 3166 standard code
            if (countryCode == "FG") //summit Country Code file code for French Guiana
                return "GF"; //iso = 3166 standard code
            if (countryCode == "GA") //summit Country Code file code for Gambia
                return "GM"; //iso = 3166 standard code
            if (countryCode == "GV") //summit Country Code file code for Guinea
                return "GN"; //iso = 3166 standard code
            if (countryCode == "EK") //summit Country Code file code for Equ. Guinea
                return "GQ"; //iso = 3166 standard code
            if (countryCode == "PU") //summit Country Code file code for Guinea-Bissau
                return "GW"; //iso = 3166 standard code
            if (countryCode == "HO") //summit Country Code file code for Honduras
                return "HN"; //iso = 3166 standard code
            if (countryCode == "HA") //summit Country Code file code for Haiti
                return "HT"; //iso = 3166 standard code
            if (countryCode == "EI") //summit Country Code file code for Ireland
                return "IE"; //iso = 3166 standard code
            if (countryCode == "IS") //summit Country Code file code for Israel
                return "IL"; //iso = 3166 standard code
            if (countryCode == "IZ") //summit Country Code file code for Iraq
                return "IQ"; //iso = 3166 standard code
            if (countryCode == "IC") //summit Country Code file code for Iceland
                return "IS"; //iso = 3166 standard code
            if (countryCode == "JA") //summit Country Code file code for Japan
                return "JP"; //iso = 3166 standard code
            if (countryCode == "CB") //summit Country Code file code for Cambodia
                return "KH"; //iso = 3166 standard code
            if (countryCode == "KR") //summit Country Code file code for Kiribati
                return "KI"; //iso = 3166 standard code
            if (countryCode == "CN") //summit Country Code file code for Comoros
                return "KM"; //iso = 3166 standard code
            if (countryCode == "KS") //summit Country Code file code for S Korea
                return "KR"; //iso = 3166 standard code
            if (countryCode == "KU") //summit Country Code file code for Kuwait
                return "KW"; //iso = 3166 standard code
            if (countryCode == "LE") //summit Country Code file code for Lebanon
                return "LB"; //iso = 3166 standard code
            if (countryCode == "CE") //summit Country Code file code for Sri Lanka
                return "LK"; //iso = 3166 standard code
            if (countryCode == "LI") //summit Country Code file code for Liberia
                return "LR"; //iso = 3166 standard code
            if (countryCode == "LT") //summit Country Code file code for Lesotho
                return "LS"; //iso = 3166 standard code
            if (countryCode == "LH") //summit Country Code file code for Lithuania
                return "LT"; //iso = 3166 standard code
            if (countryCode == "LG") //summit Country Code file code for Latvia
                return "LV"; //iso = 3166 standard code
            if (countryCode == "MO") //summit Country Code file code for Morocco
                return "MA"; //iso = 3166 standard code
            if (countryCode == "MN") //summit Country Code file code for Monaco
                return "MC"; //iso = 3166 standard code
            if (countryCode == "MA") //summit Country Code file code for Madagascar
                return "MG"; //iso = 3166 standard code
            if (countryCode == "RM") //summit Country Code file code for Marshall Islands
                return "MH"; //iso = 3166 standard code
            if (countryCode == "MG") //summit Country Code file code for Mongolia
                return "MN"; //iso = 3166 standard code
            if (countryCode == "MC") //summit Country Code file code for Macao
                return "MO"; //iso = 3166 standard code
            if (countryCode == "MP") //summit Country Code file code for Mauritius
                return "MU"; //iso = 3166 standard code
            if (countryCode == "MI") //summit Country Code file code for Malawi
                return "MW"; //iso = 3166 standard code
            if (countryCode == "WA") //summit Country Code file code for Namibia
                return "NA"; //iso = 3166 standard code
            if (countryCode == "NG") //summit Country Code file code for Niger
                return "NE"; //iso = 3166 standard code
            if (countryCode == "NI") //summit Country Code file code for Nigeria
                return "NG"; //iso = 3166 standard code
            if (countryCode == "NU") //summit Country Code file code for Nicaragua
                return "NI"; //iso = 3166 standard code
            if (countryCode == "NE") //summit Country Code file code for Niue
                return "NU"; //iso = 3166 standard code
            if (countryCode == "MU") //summit Country Code file code for Oman
                return "OM"; //iso = 3166 standard code
            if (countryCode == "PM") //summit Country Code file code for Panama
                return "PA"; //iso = 3166 standard code
            if (countryCode == "FP") //summit Country Code file code for French Polynesia
                return "PF"; //iso = 3166 standard code
            if (countryCode == "PP") //summit Country Code file code for Papua New Guinea
                return "PG"; //iso = 3166 standard code
            if (countryCode == "PO") //summit Country Code file code for Portugal
                return "PT"; //iso = 3166 standard code
            if (countryCode == "PS") //summit Country Code file code for Palau
                return "PW"; //iso = 3166 standard code
            if (countryCode == "PA") //summit Country Code file code for Paraguay
                return "PY"; //iso = 3166 standard code
            if (countryCode == "RS") //summit Country Code file code for Russia
                return "RU"; //iso = 3166 standard code
            if (countryCode == "BP") //summit Country Code file code for Solomon Islands
                return "SB"; //iso = 3166 standard code
            if (countryCode == "SE") //summit Country Code file code for Seychelles
                return "SC"; //iso = 3166 standard code
            if (countryCode == "SU") //summit Country Code file code for Sudan
                return "SD"; //iso = 3166 standard code
            if (countryCode == "SW") //summit Country Code file code for Sweden
                return "SE"; //iso = 3166 standard code
            if (countryCode == "SN") //summit Country Code file code for Singapore
                return "SG"; //iso = 3166 standard code
            if (countryCode == "LO") //summit Country Code file code for Slovakia
                return "SK"; //iso = 3166 standard code
            if (countryCode == "SG") //summit Country Code file code for Senegal
                return "SN"; //iso = 3166 standard code
            if (countryCode == "NS") //summit Country Code file code for Suriname
                return "SR"; //iso = 3166 standard code
            if (countryCode == "TP") //summit Country Code file code for Sao Tome
                return "ST"; //iso = 3166 standard code
            if (countryCode == "ES") //summit Country Code file code for El Salvador
                return "SV"; //iso = 3166 standard code
            if (countryCode == "WZ") //summit Country Code file code for Swaziland
                return "SZ"; //iso = 3166 standard code
            if (countryCode == "CD") //summit Country Code file code for Chad
                return "TD"; //iso = 3166 standard code
            if (countryCode == "TO") //summit Country Code file code for Togo
                return "TG"; //iso = 3166 standard code
            if (countryCode == "TI") //summit Country Code file code for Tajikistan
                return "TJ"; //iso = 3166 standard code
            if (countryCode == "TL") //summit Country Code file code for Tokelau
                return "TK"; //iso = 3166 standard code
            if (countryCode == "TX") //summit Country Code file code for Turkmenistan
                return "TM"; //iso = 3166 standard code
            if (countryCode == "TS") //summit Country Code file code for Tunisia
                return "TN"; //iso = 3166 standard code
            if (countryCode == "TN") //summit Country Code file code for Tonga
                return "TO"; //iso = 3166 standard code
            if (countryCode == "TU") //summit Country Code file code for Turkey
                return "TR"; //iso = 3166 standard code
            if (countryCode == "USA") //summit Country Code file code for US
                return "US"; //iso = 3166 standard code
            if (countryCode == "VM") //summit Country Code file code for Virgin Islands (US)
                return "VI"; //iso = 3166 standard code
            if (countryCode == "VI") //summit Country Code file code for Viet Nam
                return "VN"; //iso = 3166 standard code
            if (countryCode == "NH") //summit Country Code file code for Vanuatu
                return "VU"; //iso = 3166 standard code
            if (countryCode == "YM") //summit Country Code file code for Yemen
                return "YE"; //iso = 3166 standard code
            if (countryCode == "YO") //summit Country Code file code for Yugoslavia
                return "YU"; //iso = 3166 standard code
            if (countryCode == "SF") //summit Country Code file code for South Africa
                return "ZA"; //iso = 3166 standard code
            if (countryCode == "ZA") //summit Country Code file code for Zambia
                return "ZM"; //iso = 3166 standard code
            if (countryCode == "ZI") //summit Country Code file code for Zimbabwe
                return "ZW"; //iso = 3166 standard code

            // Codes not listed, including codes that are already correct, come back upper-cased
            // and trimmed.
            return countryCode;
        }

        /// <summary>
        /// Returns the full state name from the ISO 3166-2 state provided.
        /// </summary>
        /// <param name="ISO3166_2Code">ISO 3166-2 state code you want to convert</param>
        /// <returns>The full state name as a string or the code passed in if not found</returns>

        private string ReturnStateNameFromISO3166_2Code(string ISO3166_2Code)
        {
            // Any failure returns the code unchanged: a missing driver, a missing file, no
            // matching row (Rows[0] throws), or a null value.
            try
            {
                string s;
               

                
                // The text driver reads ISO3166-2.TXT from the application folder as a table.
                s = "Driver={Microsoft Text Driver (*.txt; *.csv)};DBQ=" + Application.StartupPath + ";Extensions=csv,txt";
                OdbcConnection myConn = new OdbcConnection(s);
                DataTable myDataTable = new DataTable();
                OdbcDataAdapter myDataAdapter = new OdbcDataAdapter();
                string mySQL;
                // The ODBC text driver binds "?" parameters by position; the name given to
                // AddWithValue is not used for matching.
                mySQL = "SELECT [STATE_NAME] FROM [ISO3166-2.TXT] WHERE [3166-2]=?";
                myConn.Open();

                myDataAdapter.SelectCommand = new OdbcCommand(mySQL, myConn);
                myDataAdapter.SelectCommand.Parameters.AddWithValue("@code", ISO3166_2Code);
                myDataAdapter.Fill(myDataTable);
                // When Fill throws, the connection is left open, because the catch does not close
                // it.
                myConn.Close();

                return myDataTable.Rows[0][0].ToString();
            }
            catch
            {
                return ISO3166_2Code;
            }
        }

        /// <summary>
        /// Returns the number of days between today and the postmark date passed in.
        /// </summary>
        /// <param name="PostMarkDate"> POstmark date to convert</param>
        /// <returns> an int representing the number of days between today and the postmark date passed in.</returns>
        private int GetDateAdvance(DateTime PostMarkDate)
        {
            TimeSpan t = new TimeSpan();
            

            // Today is midnight, so a postmark time within the same day is dropped. Today at 23:00
            // gives 0 days, and a postmark 3 days ahead at 15:00 gives 3.
            t = PostMarkDate.Subtract(DateTime.Today);

            // A postmark before today gives a negative number. Days counts whole days only and
            // ignores the hours.
            return t.Days;
        }


        /// <summary>
        /// Returns the number of days between today and the postmark date passed in, but Sundays are not counted
        /// </summary>
        /// <param name="PostMarkDate">Postmark date to convert</param>
        /// <returns>an int representing the number of days between today and the postmark date passed, but Sundays are not counted</returns>
        private int GetUSPSDays(DateTime PostMarkDate)
        {
            int days = 0;
            //loop from today to the postmarkdate, adding afterward
            for (DateTime currentDate = DateTime.Today; currentDate < PostMarkDate.Date; currentDate = currentDate.AddDays(1))
            {
                if (currentDate.DayOfWeek != DayOfWeek.Sunday)
                    days++;
                //printing over 10 doesn't get them anything, so no need to run this loop past 10
                if (days > 10)
                    break;
            }
            return days;
        }


        //Encrypt or Decrypt using an xor algorithm
        private string EncryptDecrypt(string text, string key)
        {          
            // Null text or key throws here. An empty text or key comes back unchanged.
            if(text.Length == 0 || key.Length == 0)     //just return what was passed in if it's empty
                return text;

            char[] outText = new char[text.Length];
            for (int i = 0; i < outText.Length; ++i)
            {
                // The key repeats along the text. With key "AB", character 0 uses 'A' and
                // character 2 uses 'A' again. 'A' (65) xor 'B' (66) gives 3.
                outText[i] = (char)(text[i] ^ key[i % key.Length]); //xor magic
                // A zero result only happens when the text character equals the key character.
                // That character is then kept as it is; applying the same key again xors it back
                // to zero and keeps it again, so running this twice still returns the original
                // text.
                if (outText[i] == 0)     //Null chars break strings, so we fix it
                    outText[i] = text[i];   //if the char becomes null, just return the input char
            }
            return new string(outText);
        }
   }               
}
