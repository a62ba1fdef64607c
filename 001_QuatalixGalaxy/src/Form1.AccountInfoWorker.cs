/*
 * Background work that refreshes the outbound and return-label account details, then the country
 * listing and release updates. The outbound account is checked and loaded only when its number is
 * long enough. The result of that load decides whether the return-label account is fetched
 * separately or copied from the outbound one. Saved profile account numbers are overwritten to
 * match what was returned.
 */
namespace Quatalix.Galaxy
{
   using System.ComponentModel;

   public partial class Form1
   {
      private void AccountInfoWorker_DoWork(object sender, DoWorkEventArgs e)
      {
         bool accountInfoOK = false;
         // Shorter numbers skip all account calls; for example, a five-character number leaves
         // accountInfoOK false, so the return label copies the outbound account below.
         if (OutboundAccount.AccountNumber.Length >= 6)
         {
            if (AppMode == "CNSBP" || AppMode == "CNSBPCAT")
            {
               // In these two modes the stored credentials are blanked and the account is passed
               // by reference, so CPMSAuthenticate can supply replacements before the status
               // check.
               OutboundAccount.AccountNumber = string.Empty;
               OutboundAccount.Password = string.Empty;
               OutboundAccount.UserLoginEmail = string.Empty;
               OutboundAccount.UserLoginPassword = string.Empty;
               this.CPMSAuthenticate(ref OutboundAccount);
            }

            accountStatusResponse = CheckAccountStatus(OutboundAccount);
            if (accountStatusResponse.CertifiedIntermediary != null)
            {
               // The status response's reference ID is stored as the web password before the
               // account info request is made.
               OutboundAccount.WebPassword = accountStatusResponse.CertifiedIntermediary.ReferenceID;
            }

            accountInfoOK = this.GetAccountInfo(ref OutboundAccount, PostmarkDatePicker.Value);

            if (ActiveProfile.ElsAccountNumber.Length > 0)
            {
               // check for a mismatch between the 2
               if (ActiveProfile.ElsAccountNumber != OutboundAccount.AccountNumber)
               {
                  ActiveProfile.ElsAccountNumber = OutboundAccount.AccountNumber;
               }
            }

            GetZoneChart();
         }

         // A separate return account is loaded only when the outbound load succeeded and the
         // numbers differ; matching numbers or a failed load fall through to the copy.
         if (accountInfoOK && ReturnLabelAccount.AccountNumber != OutboundAccount.AccountNumber)
         {
            accountReturnLabelStatusResponse = CheckAccountStatus(ReturnLabelAccount);
            if (accountReturnLabelStatusResponse.CertifiedIntermediary != null)
            {
               ReturnLabelAccount.WebPassword = accountReturnLabelStatusResponse.CertifiedIntermediary.ReferenceID;
            }

            GetReturnAccountInfo(ref ReturnLabelAccount);

            if (ActiveProfile.ElsReturnLabelAccountNumber.Length > 0)
            {
               // check for a mismatch between the 2
               if (ActiveProfile.ElsReturnLabelAccountNumber != ReturnLabelAccount.AccountNumber)
               {
                  ActiveProfile.ElsReturnLabelAccountNumber = ReturnLabelAccount.AccountNumber;
               }
            }
         }
         else
         {
            // Use the outbound account for the return label as well
            ReturnLabelAccount.Copy(OutboundAccount);
         }

         int maxTags = 6;
         if (bUpdateCountryListingFile)
         {
            // Set to zero to force a cache miss in order download the 
            // latest file.
            CountryListingFileVersion = 0;
         }

         CountryListingResponse = CheckCountryFile(CountryListingFileVersion, maxTags);

         Quatalix.Galaxy.XmlHelper.GetXmlFromObject(CountryListingResponse);

        // Check for updates
        this.CheckForReleaseManagerUpdates();
      }
   }
}
