/*
 * Checks the installed version against the update service and keeps delivery-time estimates for
 * the domestic mail classes current. CheckForUpdates posts an XML description of the app and
 * account, then either forces an exit when the installed version is below the server's minimum or
 * offers an optional update. GetDeliveryEstimates sets default Priority and Express times, redraws
 * the mail class list and starts a background lookup. That worker defers to the account worker,
 * fetches commitment times and applies them only if the ZIP entry is unchanged. Its completion
 * handler redraws the list again.
 */
namespace Quatalix.Galaxy
{
   using System;
   using System.ComponentModel;
   using System.Data;
   using System.Diagnostics;
   using System.Drawing;
   using System.IO;
   using System.Net;
   using System.Text;
   using System.Threading;
   using System.Windows.Forms;
   using System.Xml;
   using TalleRel.Common;

   /// <summary>
   /// The galaxy form
   /// </summary>
   public partial class Form1: Form
   {
      #region AppControl

      /// <summary>
      /// Returns true only when an optional newer version exists; returns false when already
      /// current, when the proxy or server call fails, and on the mandatory path, which exits the
      /// app instead.
      /// </summary>
      bool CheckForUpdates(bool checkReminder)
      {
         var versionDoc = new XmlDocument();
         Version checkedVersion, minimumVersion;
         bool newVersionExists = false;

         var fileVersionInfo = FileVersionInfo.GetVersionInfo(Path.GetDirectoryName(Application.ExecutablePath) +  "\\ratedll.dll");

         var versionCheckUrl = ServiceUrls.CheckAppVersionUrl;
         // The XML is built by concatenation in the order AppName, AppVersion, OS, OSVersion,
         // optional Misc, then the closing tag.
         var data = string.Format("inputString=<VersionControl><AccountNumber>{0}</AccountNumber>", OutboundAccount.AccountNumber);

         if (AppMode == "MOM")
         {
            data += "<AppName>Galaxy Ship v5 (MOM)</AppName>";
         }
         else if (AppMode == "ValreFen")
         {
            data += "<AppName>Galaxy Ship v5 (ValreFen)</AppName>";
         }
         else if (AppMode == "Jalvavia")
         {
            data += "<AppName>Galaxy Ship v5 (Jalvavia)</AppName>";
         }
         else
         {
            // Any mode not listed above reports the plain app name.
            data += "<AppName>Galaxy Ship v5</AppName>";
         }

         data += "<AppVersion>" + AppVersion.ToString() + "</AppVersion>" +
            "<OS>" + Environment.OSVersion.Platform.ToString() + "</OS>" +
            "<OSVersion>" + Environment.OSVersion.Version.ToString() + "</OSVersion>";

         // Only MOM and ValreFen send a Misc element; Jalvavia and other modes omit it.
         if (AppMode == "MOM") 
         {
            data +=  "<Misc>MOM version</Misc>";
         }
         else if (AppMode == "ValreFen")
         {
            data +=  "<Misc>ValreFen version</Misc>";
         }

         data += "</VersionControl>";

         var req = WebRequest.Create(versionCheckUrl);
         req.Method = "POST";
         req.ContentType = "application/x-www-form-urlencoded";
         // Thirty second timeout. A failed request, like a failed parse, lands in the catch below
         // and its warning box.
         req.Timeout = 30000;

         // A proxy that cannot be attached ends the check before any request is sent, refocusing
         // the form and reporting no update.
         if (ActiveProfile.HttpProxy != "")
         {
            if (!this.AttachHttpProxy(req))
            {
               this.Invoke(new DelegateMainFormFocus(this.ThisFocus));
               return false;
            }
         }

         var encoding = new ASCIIEncoding();
         // ContentLength is taken from the encoded bytes so it matches exactly what is written to
         // the request stream.
         byte[] bytes = encoding.GetBytes(data);
         req.ContentLength = bytes.Length;
         try
         {
            using (var requestStream = req.GetRequestStream())
            {
               requestStream.Write(bytes, 0, bytes.Length);
            }

            using (WebResponse response = req.GetResponse())
            {
               StreamReader sr = new StreamReader(response.GetResponseStream());
               versionDoc.Load(sr);
            }

            XmlNode root = versionDoc.DocumentElement;
            root.SelectSingleNode("Product");
            var currentVersionNode = root.SelectSingleNode("CurrentVersion");
            var minimumVersionNode = root.SelectSingleNode("MinimumVersion");
            root.SelectSingleNode("Alerts");

            // A missing node or a version string that Version cannot parse throws here and ends in
            // the catch's connection warning, the same as a network failure.
            checkedVersion = new Version(currentVersionNode["Version"].InnerXml);
            minimumVersion = new Version(minimumVersionNode["Version"].InnerXml);

            // For example, with a minimum of 5.2 and 5.1 installed, this branch is mandatory:
            // after Yes opens the download page, or after No, the app exits either way.
            if (minimumVersion > AppVersion)
            {
               this.Invoke(new DelegateHideMainForm(this.HideMainForm));

               var usrRet = MessageBox.Show("Your current version of " + AppTitle + " is out of date.  " +
                  Environment.NewLine + "You must update " + AppTitle + " to continue." +
                  Environment.NewLine + Environment.NewLine + "v." + checkedVersion.ToString() + Environment.NewLine +
                  currentVersionNode["Description"].InnerXml + "   " + Environment.NewLine + Environment.NewLine +
                  "Would you like to download and install the new version?", AppTitle,
                  MessageBoxButtons.YesNo, MessageBoxIcon.Question);

               if (usrRet == DialogResult.Yes)
               {
                  OpenWebPage(currentVersionNode["DownloadURL"].InnerXml);
                  this.Invoke(new DelegateAppExit(this.AppExit));
               }
               else
               {
                  this.Invoke(new DelegateAppExit(this.AppExit));
               }
            }
            else if (checkedVersion > AppVersion)
            {
               // Only Program, not Problem Info, follow reminder rules.
               newVersionExists = true;

               var getNewVersion = false;
               // When reminders are checked, CheckReminder returning true suppresses the dialog
               // below.
               if (checkReminder == true)
               {
                  getNewVersion = CheckReminder(checkedVersion.ToString());
               }

               var userPrompt = true;

               // check for silent approved version update
               if (currentVersionNode["UserPrompt"] != null)
               {
                  // UserPrompt stays true when the node is absent, and a value other than TRUE
                  // makes the update silent unless reminders are not being checked. For example,
                  // checkReminder true with UserPrompt FALSE shows no dialog, yet the method still
                  // returns true.
                  userPrompt = currentVersionNode["UserPrompt"].InnerText.Equals("TRUE", StringComparison.CurrentCultureIgnoreCase) ? true : false;
                  if (checkReminder == false)
                     userPrompt = true;
               }

               if (getNewVersion == false)
               {
                  if (userPrompt == true)
                  {
                     var updateMsgBox = new YesNoRemindMsgBox(Icon, "A new version of "
                        + AppTitle + " is available." + Environment.NewLine + Environment.NewLine
                        + "v." + checkedVersion.ToString() + Environment.NewLine
                        + currentVersionNode["Description"].InnerXml + "   "
                        + Environment.NewLine + "\nWould you like to download and install it now?",
                        AppTitle, checkedVersion.ToString());
                     updateMsgBox.Owner = this;
                     // Only Yes opens the download page and exits; any other result keeps the app
                     // running.
                     if (updateMsgBox.ShowDialog() == DialogResult.Yes)
                     {
                        OpenWebPage(currentVersionNode["DownloadURL"].InnerXml);
                        this.Invoke(new DelegateAppExit(this.AppExit));
                     }
                  }
               }
            }
         }
         catch
         {
            MessageBox.Show(AppTitle + " couldn't communicate with the server to check for updates.\nPlease check your internet connection.", AppTitle,
               MessageBoxButtons.OK, MessageBoxIcon.Warning);
            this.Invoke(new DelegateMainFormFocus(this.ThisFocus));
            return false;
         }

         return newVersionExists;
      }

      /// <summary>
      /// Sets the default Priority and Express delivery times and starts
      /// the delivery time commitment lookup.
      /// </summary>
      void GetDeliveryEstimates()
      {
         MailClasses_ObjectCollection mailClassinformation;

         // Consolidator classes are used only in mixed mode and when loaded, otherwise the
         // domestic list; the worker repeats the same choice so both update the same objects.
         if (ActiveProfile.bConsolidatorMixedMode && DomesticConsolidatorMailClasses != null)
         {
            mailClassinformation = DomesticConsolidatorMailClasses;
         }
         else
         {
            mailClassinformation = DomesticMailClasses;
         }

         foreach (MailClass mailClass in mailClassinformation)
         {
            // Classes without a service matrix or with other class codes keep their current
            // delivery time.
            if (mailClass.MailClassServiceMatrix != null && mailClass.MailClassServiceMatrix.DbMailClass == "PM")
            {
               mailClass.DeliveryTime = TalleRel.Common.DeliveryTime.Priority;
            }
            else if (mailClass.MailClassServiceMatrix != null && mailClass.MailClassServiceMatrix.DbMailClass == "EX")
            {
               mailClass.DeliveryTime = TalleRel.Common.DeliveryTime.Express;
            }
         }

         // Invalidate forces a repaint so the defaults show before the lookup finishes.
         MailClassCB.Invalidate();

         // RunWorkerAsync throws if the worker is already running, so a busy worker means this
         // call relies on the lookup already in progress.
         if (!DeliveryTimeCommitmentInfoWorker.IsBusy)
         {
            DeliveryTimeCommitmentInfoWorker.RunWorkerAsync();
         }
      }

      private void DeliveryTimeCommitmentInfoWorker_DoWork(object sender, DoWorkEventArgs e)
      {
         // check to see if the AccountInfoWorker is also running
         // it needs to complete before the DeliveryEstimates one starts
         if (AccountInfoWorker.IsBusy)
         {
            // Waits once for 2.5 seconds; if the account worker is still busy, the estimates are
            // dropped without retry until GetDeliveryEstimates runs again.
            Thread.Sleep(2500);
            if (AccountInfoWorker.IsBusy)
            {
               return;
            }
         }

         // The ZIP text is captured before the slow commitment requests so the result can be
         // discarded if the user edits it meanwhile; a failed read falls back to empty.
         var curZip = string.Empty;
         try
         {
            curZip = this.ZipCodeTB.Text;
         }
         catch
         {
            curZip = "";
         }

         // Priority
         PriorityEstimatedDeliveryDays = DeliveryTimeRequest.GetCommitmentTime("Priority");

         // Express
         PriorityExpressEstimatedDeliveryDays = DeliveryTimeRequest.GetCommitmentTime("Express");

         // For example, a ZIP captured as 10001 but changed to 94105 during the lookups skips the
         // update, as does a box still showing its caption text.
         if (curZip == this.ZipCodeTB.Text && this.ZipCodeTB.Text != this.addressZipCodeCaption)
         {
            MailClasses_ObjectCollection mailClassinformation;

            if (ActiveProfile.bConsolidatorMixedMode && DomesticConsolidatorMailClasses != null)
            {
               mailClassinformation = DomesticConsolidatorMailClasses;
            }
            else
            {
               mailClassinformation = DomesticMailClasses;
            }

            foreach (MailClass mailClass in mailClassinformation)
            {
               // check for valid matrix entries
               if (mailClass.MailClassServiceMatrix != null && mailClass.MailClassServiceMatrix.DbMailClass == "PM")
               {
                  // DetermineDeliveryDays receives the class's service matrix together with the
                  // matching Priority or Express default.
                  mailClass.DeliveryTime = MailClass.DetermineDeliveryDays(mailClass.MailClassServiceMatrix, TalleRel.Common.DeliveryTime.Priority);
               }
               else if (mailClass.MailClassServiceMatrix != null && mailClass.MailClassServiceMatrix.DbMailClass == "EX")
               {
                  mailClass.DeliveryTime = MailClass.DetermineDeliveryDays(mailClass.MailClassServiceMatrix, TalleRel.Common.DeliveryTime.Express);
               }
            }
         }
      }

      private void DeliveryTimeCommitmentInfoWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
      {
         // Runs after the lookup, repainting the combo so any updated delivery times appear.
         MailClassCB.Invalidate();
      }

      #endregion
   }
}
