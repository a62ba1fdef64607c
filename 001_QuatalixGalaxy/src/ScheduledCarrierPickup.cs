/*
 * Carries the details of one scheduled carrier pickup as public fields: the contact address,
 * pickup date and package location, instructions, package counts by mail class, and an estimated
 * weight in pounds. Strings start empty and numbers start at zero.
 */
using System;

namespace Quatalix.Galaxy
{
    public class ScheduledCarrierPickup
    {
        public string ConfirmationNumber = String.Empty;
        public string AddressFirstName = String.Empty;
        public string AddressLastName = String.Empty;
        public string AddressStreet = String.Empty;
        public string AddressCompany = String.Empty;
        public string AddressCity = String.Empty;
        public string AddressState = String.Empty;
        public string AddressZip5 = String.Empty;
        public string AddressZip4 = String.Empty;
        public string AddressEmail = String.Empty;
        public string AddressPhone = String.Empty;
        public string PickupDate = String.Empty;
        public string PackageLocation = String.Empty;
        public string SpecialInstructions = String.Empty;
        public int ExpressMailCount = 0;
        public int PriorityMailCount = 0;
        public int InternationalCount = 0;
        public int OtherPackagesCount = 0;
        public double EstimatedWeightLb = 0;

        /// <summary>
        /// Joins PickupDate and ConfirmationNumber as the date followed by the number in
        /// parentheses; with both still empty, the result is " ()".
        /// </summary>
        public override string ToString()
        {
            return PickupDate + " (" + ConfirmationNumber + ")";
        }
    }
}
