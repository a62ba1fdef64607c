/*
 * Picks a delivery time for a mail class by reading a static string setting on Form1 and mapping
 * its value to a DeliveryTime. Only the "PM" and "EX" class codes read a setting, each its own,
 * and anything unmatched yields the caller's default.
 */
using TalleRel.Common;

namespace Quatalix.Galaxy
{
    public partial class MailClass
    {
        #region Properties


        #endregion Properties

        /// <summary>
        /// mailCategory is dereferenced without a check. The DbMailClass comparison is
        /// case-sensitive, so "pm" takes the default branch.
        /// </summary>
        public static DeliveryTime DetermineDeliveryDays(MailClassServiceMatrixClass mailCategory, DeliveryTime defaultDeliveryTime)
        {
            DeliveryTime returnValue;

            if (mailCategory.DbMailClass == "PM")
            {
                // Only "1", "2" and "3" change the result; empty, "0", null or other text such as
                // "4" return defaultDeliveryTime.
                switch (Form1.PriorityEstimatedDeliveryDays)
                {
                    case "":
                        returnValue = defaultDeliveryTime;
                        break;

                    case "0":
                        returnValue = defaultDeliveryTime;
                        break;

                    case "1":
                        returnValue = DeliveryTime.TwoDays;
                        break;

                    case "2":
                        returnValue = DeliveryTime.Four_Days;
                        break;

                    case "3":
                        returnValue = DeliveryTime.Seven_Days;
                        break;

                    default:
                        returnValue = defaultDeliveryTime;
                        break;
                }
            }
            else if (mailCategory.DbMailClass == "EX")
            {
                // This switch has no "3" case, so "3" returns defaultDeliveryTime here.
                switch (Form1.PriorityExpressEstimatedDeliveryDays)
                {
                    case "":
                        returnValue = defaultDeliveryTime;
                        break;

                    case "0":
                        returnValue = defaultDeliveryTime;
                        break;

                    case "1":
                        returnValue = DeliveryTime.TwoDays;
                        break;

                    case "2":
                        returnValue = DeliveryTime.Four_Days;
                        break;

                    default:
                        returnValue = defaultDeliveryTime;
                        break;
                }
            }
            else
            {
                // All other class codes ignore both settings.
                returnValue = defaultDeliveryTime;
            }

            return returnValue;
        }
    }
}
