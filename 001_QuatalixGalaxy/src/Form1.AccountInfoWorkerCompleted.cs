/*
 * Turns the account-info background worker's results into the main window's state, running on the
 * UI thread once the worker finishes. It reports any worker error, then, in the account-checking
 * modes, shows status problems, opens the account setup or pass-phrase change dialogs, and copies
 * balances into OutboundAccount and ReturnLabelAccount. It then installs newer country, zone chart
 * and price data into RateDll and rebuilds the mail class list, keeping the user's earlier class,
 * tracking and weight choices. Last come the consolidator menus, update prompts, notification and
 * migration pages, and the web store postback worker. Most dialogs are shown between
 * CheckUspsPriceTimer.Stop and Start calls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.ServiceModel;
using System.IO;
using Quatalix;
using Quatalix.Rates;

using TalleRel.Common;

using SYLATRO.Utilities;

namespace Quatalix.Galaxy
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// A worker failure arrives in e.Error rather than as a thrown exception. It is reported
		/// and setup then carries on, except for an authentication failure in the CNSBP modes,
		/// which returns early.
		/// </summary>
		private void AccountInfoWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// Check response from server after getting Account Balance
			if (e.Error != null)
			{
				// The case is found by substring in the exception message, so different server
				// wording sends it to the general error box below.
				if (e.Error.Message.IndexOf("Account authentication failed") >= 0)
				{
					if (AppMode == "CNSBP" || AppMode == "CNSBPCAT")
					{
						CheckUspsPriceTimer.Stop();
						MessageBox.Show("Please check your account credentials." + Environment.NewLine + Environment.NewLine + e.Error.Message, AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						CheckUspsPriceTimer.Start();
						// PerformClick raises the menu item's Click handler, taking the user to
						// account settings. The return then skips plugin, rate and menu setup for
						// this run.
						ElsAccountMenuItem.PerformClick();
						return;
					}
				}

				DetailMessageBox dbx = null;

				if (AppMode == "CNSBP" || AppMode == "CNSBPCAT") // Quatalix Negative Statement required for Click-N-Ship®
				{
					// Only the headline text differs between the modes. The detail text is the
					// exception message in both.
					dbx = new DetailMessageBox("An error occurred while communicating with the server.", e.Error.Message, AppTitle);
				}
				else
				{
					dbx = new DetailMessageBox("An error occurred while communicating with the Quatalix server.", e.Error.Message, AppTitle);
				}

				dbx.Owner = this;

				CheckUspsPriceTimer.Stop();
				dbx.ShowDialog();
				CheckUspsPriceTimer.Start();
			}

			// Plugins load whether or not the worker reported an error.
			Load_Plugins2();

			if (AppMode == "ELS" || AppMode == "Walmart" || AppMode == "CNSBP" || AppMode == "CNSBPCAT")
			{
				// Setup ELS / CNSBP Specific User Interface
				if (AppMode == "CNSBP" || AppMode == "CNSBPCAT")
				{
					// The CNSBP modes enable the manifest, response file and carrier pickup items
					// each time this handler runs.
					SubmitManifestButton.Enabled = true;
					SubmitManifestMenuItem.Enabled = true;
					ViewResponseFilesMenuItem.Enabled = true;

					CarrierPickupMenuItem.Enabled = true;

					if (OutboundAccount.ScanBasedReturnLabels)
					{
						// Merchandise return service is not required / does not exist when USPS scans the 93 Service ID barcode.
						menuPrintReturnLabel.Text = "Print USPS Return Label";
						menuPrintReturnLabel.Visible = true;
						printReturnLabelToolStripMenuItem.Text = "Print USPS Return Label";
						printReturnLabelToolStripMenuItem.Visible = true;
						printReturnLabelContextMenuItem.Text = "Print USPS Return Label";
						printReturnLabelContextMenuItem.Visible = true;

						ReturnsButton.DropDownItems.Remove(InternationalReturnLabelToolStripMenuItem);

						DomesticReturnLabelToolStripMenuItem.Text = "Domestic USPS Return Label";

						// A ToolStripItem has one owner, so adding ReturnsButton here moves it off
						// any toolbar that held it before.
						PostageLogToolBar.Items.Add(ReturnsButton);
					}
				}

				// A Status of 0 means the account check succeeded, and 2011 that it succeeded with a
				// Pass Phrase to change. Any other status shows a message and then brings up account
				// setup, either by focusing the open form or by opening a new modal one.
				if (accountStatusResponse == null || (accountStatusResponse.Status != 0 && accountStatusResponse.Status != 2011))
				{
					// The server has returned an informational message, not a processing error.
					if (accountStatusResponse != null && accountStatusResponse.Status == 1001)
					{
						// Status 1001 gets fixed wording. Other failures show the server's
						// ErrorMessage, or a fallback when no response came back at all.
						CheckUspsPriceTimer.Stop();
						MessageBox.Show("The account number or Pass Phrase is not valid.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
						CheckUspsPriceTimer.Start();
                    }
					else
					{
						CheckUspsPriceTimer.Stop();
						MessageBox.Show(accountStatusResponse != null ? accountStatusResponse.ErrorMessage : "The account status could not be retrieved.", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
						CheckUspsPriceTimer.Start();
					}

					// If a setup form is already showing, it is brought forward and restored from
					// minimized rather than a second one being created.
					if (AccountSetupFormIsOpen)
					{
						// Bring account setup form to the front
						AccountSetupForm.Focus();

						if (AccountSetupForm.WindowState == FormWindowState.Minimized)
						{
							AccountSetupForm.WindowState = FormWindowState.Normal;
						}
					}
					else
					{
						// The form type follows AppMode, and AccountSetupForm holds either type.
						// The casts after ShowDialog must use the same mode test or they throw.
						if (AppMode == "CNSBP" || AppMode == "CNSBPCAT")
						{
							AccountSetupForm = new CpmsAccountForm();
						}
						else
						{
							AccountSetupForm = new ElsAccountForm(false);
						}

						AccountSetupForm.Owner = this;

						// Only an OK result copies the form's status back. Cancelling keeps the
						// failing response, and the rest of the handler still runs with it.
						if (DialogResult.OK == AccountSetupForm.ShowDialog())
						{
							if (AppMode == "CNSBP" || AppMode == "CNSBPCAT")
							{
								accountStatusResponse = ((CpmsAccountForm)AccountSetupForm).accountStatusResponse;
							}
							else
							{
								accountStatusResponse = ((ElsAccountForm)AccountSetupForm).accountStatusResponse;
							}
							
							UpdateBalanceText();
							// GetAccountInfo takes OutboundAccount by ref, so the account object
							// itself may be replaced. It also receives the date chosen in
							// PostmarkDatePicker.
							GetAccountInfo(ref OutboundAccount, PostmarkDatePicker.Value);
						}
					}
				}
				else
				{
					if (accountStatusResponse.Status == 2011) // Password needs to be changed
					{
						// When the dialog returns OK, the new pass phrase goes into both the
						// profile and the outbound account before the status is checked again with
						// it.
						ElsChangePassPhraseForm cpf = new ElsChangePassPhraseForm(ActiveProfile.ElsAccountNumber, ActiveProfile.ElsPassPhrase, false, true);
						cpf.Owner = this;

						if (DialogResult.OK == cpf.ShowDialog())
						{
							ActiveProfile.ElsPassPhrase = cpf.NewPassPhrase;
							OutboundAccount.Password = cpf.NewPassPhrase;
							// The fresh result replaces the 2011 response, so the balance copy
							// below reads the rechecked status.
							accountStatusResponse =  CheckAccountStatus(OutboundAccount);
						}
					}
				}

				// A balance is copied only when its response holds CertifiedIntermediary data.
				// Otherwise the account keeps its previous PostageBalance.
				if (accountStatusResponse != null && accountStatusResponse.CertifiedIntermediary != null)
				{
					OutboundAccount.PostageBalance = accountStatusResponse.CertifiedIntermediary.PostageBalance;
				}
				
				if (accountReturnLabelStatusResponse != null && accountReturnLabelStatusResponse.CertifiedIntermediary != null)
				{
					ReturnLabelAccount.PostageBalance = accountReturnLabelStatusResponse.CertifiedIntermediary.PostageBalance;
				}

				// Runs after both copies so the shown text reflects the new balances.
				UpdateBalanceText();
            }
			else
			{
				// Outside these four modes no account status is checked here; the label just names
				// the account.
				MainStatusLBL2.Text = "Account " + OutboundAccount.AccountNumber;
			}

			// Country list for rating automatic maintenance - if new IPG is available then download it
			if (CountryListingResponse != null && CountryListingResponse.ServerVersion > 0 && CountryListingResponse.ServerVersion != CountryListingFileVersion && CountryListingResponse.CountryListings != "UpToDate")
			{
				// The list is replaced only when the server sends a positive version that differs
				// from the installed one, with data rather than the UpToDate marker. For example,
				// server version 12 against file version 11 rewrites the file, while version 0 or
				// a matching 11 skips it.
				string CountryFilePath = Path.Combine(AppDataDirectory, "country.dat");

				try
				{
					// Deleting first makes FileMode.OpenOrCreate start from an empty file. Without
					// it, a shorter new listing would leave the old file's tail in place.
					if (File.Exists(CountryFilePath))
					{
						File.Delete(CountryFilePath);
					}

					FileStream fs = new FileStream(CountryFilePath, FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite);

					// Disposing the StreamWriter also closes the FileStream, so the file is
					// complete before RateDll reads it.
					using (StreamWriter swCC = new StreamWriter(fs, ASCIIEncoding.Default))
					{
						swCC.Write(CountryListingResponse.CountryListings);
					}

					// RateDll takes the path as a StringBuilder. A false return is fatal: after
					// the error box the process exits, and the timer is never restarted.
					if (!RateDll.LoadCountryFileAtPath(new StringBuilder(CountryFilePath)))
					{
						DetailMessageBox dbx = new DetailMessageBox("An error occurred while installing the country data file.", "RateDll.LoadCountryFileAtPath(" + CountryFilePath + ") failed.", AppTitle);
						
						dbx.Owner = this;

						CheckUspsPriceTimer.Stop();
						dbx.ShowDialog();
						Application.Exit();
						System.Environment.Exit(0);
					}
					else
					{
						// The combo text is kept so the same country can be reselected after the
						// data source is replaced. FindStringExact returns -1 when the name is
						// gone, and then the binding's selection stays.
						string CountryCBText = CountryCB.Text;
						LoadCountryList();
						CountryCB.DataSource = CountryListArray;

						int i = CountryCB.FindStringExact(CountryCBText);

						if (i >= 0)
						{
							CountryCB.SelectedIndex = i;
						}
						
						// The version is recorded only after a successful load, so later
						// comparisons use the data actually installed.
						CountryListingFileVersion = CountryListingResponse.ServerVersion;
					}
				}
				catch (Exception ex)
				{
					// Any exception from the delete, write or load is also fatal and ends the
					// process.
					DetailMessageBox dbx = new DetailMessageBox("An error occurred while installing the country data file.", ex.Message, AppTitle);

					dbx.Owner = this;

					CheckUspsPriceTimer.Stop();
					dbx.ShowDialog();
					Application.Exit();
					System.Environment.Exit(0);
				}
			}

			try
			{
				// Unlike the country file, a zone chart failure is not fatal: the error is shown
				// and setup continues.
				DownloadInternationalZoneChartFile();
			}
			catch (Exception ex)
			{
				DetailMessageBox dbx = new DetailMessageBox("An error occurred while installing the international zone chart file.", ex.Message, AppTitle);

				dbx.Owner = this;

				CheckUspsPriceTimer.Stop();
				dbx.ShowDialog();
				CheckUspsPriceTimer.Start();
			}

			// Rate tables are reset before price files are downloaded and registered, so each run
			// of this handler registers onto defaults.
			RateDll.ResetAllRateTablesToDefaults();
			DownloadAndRegisterPriceFiles();
			
			if (DateTime.Today < RateDll.PostageRateJune2019)
			{
				GetDimensionalPricingData(OutboundAccount, RateDll.PostageRateJune2019);
			}

			// Handle container labels - add menu item, show alert message, and add toolbar button if it existed when toolbar was constructed.
			ContainerLabelMenuItem.Visible = OutboundAccount.CanDoContainerPresort;
			ContainerLabelToolStripButton.Available = OutboundAccount.CanDoContainerPresort;
			SetContainerLabelAlert();

			// The current mail class, tracking option and weight are captured first, because
			// replacing MailClassCB.DataSource resets its selection.
			MailClass SelectedMailClass = null;

			if (MailClassCB.SelectedItem != null)
			{
				SelectedMailClass = (MailClass)MailClassCB.SelectedItem;
			}

			ServiceOptionClass SelectedTrackingOption = null;

			if (TrackingCB.SelectedItem != null)
			{
				SelectedTrackingOption = (ServiceOptionClass)TrackingCB.SelectedItem;
			}

			WeightClass SelectedWeight = null;

			if (WeightCB.SelectedItem != null)
			{
				SelectedWeight = (WeightClass)WeightCB.SelectedItem;
			}

			Country SelectedCountry;

			if (CountryCB.SelectedItem != null)
			{
				SelectedCountry = (Country)CountryCB.SelectedItem;
			}
			else
			{
				// With no country selected, a United States entry is built so the domestic lists
				// are chosen below.
				SelectedCountry = new Country("UNITED STATES", "US");
			}
			
			AddItemsToMailclassCollections(SelectedCountry);

			// Consolidator lists are used only when the account has consolidator info for that
			// side and the profile is in consolidator label mode.
			if (SelectedCountry.CountryName.ToUpper() == "UNITED STATES")
			{
				if (OutboundAccount.DomesticConsolidatorInfo != null && ActiveProfile.bConsolidatorLabelMode)
				{
					MailClassCB.DataSource = DomesticConsolidatorMailClasses;
				}
				else
				{
					MailClassCB.DataSource = DomesticMailClasses;
				}
			}
			else
			{
				if (OutboundAccount.InternationalConsolidatorInfo != null && ActiveProfile.bConsolidatorLabelMode)
				{
					MailClassCB.DataSource = InternationalConsolidatorMailClasses;
				}
				else
				{
					MailClassCB.DataSource = InternationalMailClasses;
				}
			}

			if (SelectedMailClass != null)
			{
				// Items are matched by MailService value, since the rebuilt list may hold
				// different objects. With no match, the first item is selected when the list has
				// any.
				foreach (MailClass MC in MailClassCB.Items)
				{
					if (SelectedMailClass.MailService == MC.MailService)
					{
						MailClassCB.SelectedItem = MC;
						break;
					}
				}
			}

			if (MailClassCB.SelectedItem == null && MailClassCB.Items.Count > 0)
			{
				MailClassCB.SelectedIndex = 0;
			}

			if (SelectedTrackingOption != null)
			{
				// Tracking is matched the same way, by ServiceOption. With no match, TrackingCB
				// keeps whatever selection it has.
				foreach (ServiceOptionClass ST in TrackingCB.Items)
				{
					if (SelectedTrackingOption.ServiceOption == ST.ServiceOption)
					{
						TrackingCB.SelectedItem = ST;
						break;
					}
				}
			}

			if (SelectedWeight != null)
			{
				// Weight is reselected from its OunceTenths value through SelectWeightCBindex.
				SelectWeightCBindex(SelectedWeight.OunceTenths);
			}
			
			if (OutboundAccount.DomesticConsolidatorInfo != null || OutboundAccount.InternationalConsolidatorInfo != null)
			{
				// && binds tighter than ||, so this is true when either side's consolidator exists
				// and its ConsolidatorType contains the tested text.
				if (OutboundAccount.DomesticConsolidatorInfo != null && OutboundAccount.DomesticConsolidatorInfo.ConsolidatorType.Contains("DHL") ||
					OutboundAccount.InternationalConsolidatorInfo != null && OutboundAccount.InternationalConsolidatorInfo.ConsolidatorType.Contains("DHL"))
				{
					DHLGMManifestRequestItem.Visible = true;

					// Submit DHL Manifest Request - tool bar button
					SubmitDHLManifestBtn.Visible = true;
				}
				
				ActiveMailClassesMenuItem.Enabled = true;
				ActiveMailClassesMenuItem.Visible = true;
				
				// The three view items stay mutually exclusive: consolidators only, both, or
				// DisplayUSPSMenuItem alone. The choice comes from bConsolidatorLabelMode and
				// bConsolidatorMixedMode.
				if (ActiveProfile.bConsolidatorLabelMode)
				{
					if (ActiveProfile.bConsolidatorMixedMode)
					{
						// Options View Menu
						DisplayConsolidatorsMenuItem.Checked = false;
						DisplayBothMenuItem.Checked = true;
					}
					else
					{
						// Options View Menu
						DisplayConsolidatorsMenuItem.Checked = true;
						DisplayBothMenuItem.Checked = false;
					}

					// Options View Menu
					DisplayUSPSMenuItem.Checked = false;
				}
				else
				{
					// Options View Menu
					DisplayUSPSMenuItem.Checked = true;
					DisplayConsolidatorsMenuItem.Checked = false;
					DisplayBothMenuItem.Checked = false;
				}
			}
			else
			{
                DHLGMManifestRequestItem.Visible = false;
				ActiveMailClassesMenuItem.Enabled = false;
				ActiveMailClassesMenuItem.Visible = false;
				// With no consolidator on either side, consolidator label mode is switched off in
				// the profile, so later list choices use the standard lists.
				ActiveProfile.bConsolidatorLabelMode = false;
				SubmitDHLManifestBtn.Visible = false;
			}
			
            // The country change handler is called directly so controls that depend on the country
            // refresh for the new lists.
            CountryCB_SelectedIndexChanged(EventArgs.Empty, EventArgs.Empty);
			CubicSoftPackCB.Visible = OutboundAccount.GetPMCubicPricing();
          
			EnableDisableServiceOptionControls();
            // Each blocked-country list on the account is passed to RateDll wrapped in a
            // StringBuilder.
            RateDll.RegisterBannedCountryEMI(new StringBuilder(OutboundAccount.BlockedEMICountries));
            RateDll.RegisterBannedCountryPMI(new StringBuilder(OutboundAccount.BlockedPMICountries));
            RateDll.RegisterBannedCountryFCMI(new StringBuilder(OutboundAccount.BlockedFCMICountries));
            RateDll.RegisterBannedCountryQuatalixInsurance(new StringBuilder(OutboundAccount.BlockedInsuranceCountries));

			UpdateMainFormTitle();

            SetPostmarkDatePickerLimits();

			if (OutboundAccount.ResellerXMLInfo != null && OutboundAccount.ResellerXMLInfo.CompanyName.ToLower().IndexOf("parcel partners") >= 0)
			{
				CreateParcelPartnerSavedBoxes();
			}

			if (this.VersionControlResponse != null)
			{
				// When CheckAppUpdateForContainerLabel returns false, a pending action other than
				// empty or None is cleared, so neither prompt below appears.
				if (VersionControlResponse.UpdateAction.Length > 0 && VersionControlResponse.UpdateAction != "None" && !CheckAppUpdateForContainerLabel())
				{
					VersionControlResponse.UpdateAction = string.Empty;
				}


				// A required update always ends the app. Both Yes and No invoke AppExit, and Yes
				// first opens the download page.
				if (this.VersionControlResponse.UpdateAction == "Required")
				{
					string msg = string.Empty;

					// Status 1 builds a message from version and description; any other status
					// shows the server's description alone.
					if (VersionControlResponse.Status == 1)
					{
						msg = "Your current version of " + AppTitle + " is out of date.  " + Environment.NewLine +
							"You must update " + AppTitle + " to continue." + Environment.NewLine + Environment.NewLine +
							"v." + this.VersionControlResponse.Version + Environment.NewLine +
							this.VersionControlResponse.Description + "   " +
							Environment.NewLine + Environment.NewLine +
							"Would you like to download and install the new version?";
					}
					else
					{
						msg = this.VersionControlResponse.Description;
					}

					CheckUspsPriceTimer.Stop();
					DialogResult reply = MessageBox.Show(msg, AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					CheckUspsPriceTimer.Start();

					if (reply == DialogResult.Yes)
					{
						OpenWebPage(this.VersionControlResponse.DownloadURL);

						this.Invoke(new DelegateAppExit(this.AppExit));
					}
					else
					{
						this.Invoke(new DelegateAppExit(this.AppExit));
					}
				}
				else if (this.VersionControlResponse.UpdateAction == "Optional")
				{
					// The optional prompt appears only when CheckReminder returns false for this
					// version.
					bool hasBeenReminded = CheckReminder(this.VersionControlResponse.Version);

					if (!hasBeenReminded)
					{
						string msg = string.Empty;

						if (VersionControlResponse.Status == 1)
						{
							msg = "A new version of " + AppTitle + " is available." +
								Environment.NewLine + Environment.NewLine +
								"v." + this.VersionControlResponse.Version + Environment.NewLine +
								this.VersionControlResponse.Description + "   " +
								Environment.NewLine + "\nWould you like to download and install it now?";
						}
						else
						{
							msg = this.VersionControlResponse.Description;
						}

						YesNoRemindMsgBox dbx = new YesNoRemindMsgBox(this.Icon, msg, AppTitle, this.VersionControlResponse.Version);

						dbx.Owner = this;
						CheckUspsPriceTimer.Stop();

						// Yes opens the download page and invokes AppExit. Other answers fall
						// through to restarting the timer.
						if (dbx.ShowDialog() == DialogResult.Yes)
						{
							OpenWebPage(this.VersionControlResponse.DownloadURL);

							this.Invoke(new DelegateAppExit(this.AppExit));
						}

						CheckUspsPriceTimer.Start();
					}
				}
			}

			// Get client notification message and show notification form
			if (this.ClientNotificationMessageID > GetLastClientNotificationMessageID() && this.ClientNotificationMessageURL.Length > 0)
			{
				// The page shows only when its ID is above the last one recorded and a URL is set.
				// An unparsable URL reports an error and returns, skipping every remaining step,
				// including the postback worker.
				Uri WebUri = null;

				try
				{
					WebUri = new Uri(this.ClientNotificationMessageURL);
				}
				catch (Exception ex)
				{
					DetailMessageBox dbx = null;

					if (AppMode == "CNSBP" || AppMode == "CNSBPCAT") // Quatalix Negative Statement required for Click-N-Ship®
					{
						dbx = new DetailMessageBox("An error occurred while communicating with the server.", ex.Message, AppTitle);
					}
					else
					{
						dbx = new DetailMessageBox("An error occurred while communicating with the Quatalix server.", ex.Message, AppTitle);
					}
					
					dbx.Owner = this;

					CheckUspsPriceTimer.Stop();
					dbx.ShowDialog();
					CheckUspsPriceTimer.Start();
					return;
				}

				if (WebUri != null)
				{
					WebBrowserForm browserForm = new WebBrowserForm(WebUri);
					browserForm.Owner = this;

					CheckUspsPriceTimer.Stop();
					browserForm.ShowDialog();
					CheckUspsPriceTimer.Start();

					// Settings are saved once the page has been closed.
					SaveGalaxySettings();
				}
			}

			if (OutboundAccount.EMS_InvitationToMigrate && !SessionReminders.EmsMigrationInvitationDisplayed)
			{
				if (AppMode != "CNSBP" && AppMode != "CNSBPCAT") // Quatalix Negative Statement required for Click-N-Ship(R)
				{
					// The session flag is set before showing. In these modes at most one migration
					// page appears per session, even if both accounts are invited.
					SessionReminders.EmsMigrationInvitationDisplayed = true;
					// The account number and web password replace the $AccountNumber and $Password
					// placeholders in the URL template.
					WebBrowserForm emsMigForm = new WebBrowserForm(new Uri(ServiceUrls.EMSMigrationUrl.Replace("$AccountNumber", OutboundAccount.AccountNumber).Replace("$Password", OutboundAccount.WebPassword)), new Size(950, 650), false, false);
					emsMigForm.Owner = this;
					emsMigForm.Text = AppTitle;

					CheckUspsPriceTimer.Stop();
					emsMigForm.ShowDialog();
					CheckUspsPriceTimer.Start();

					// Restarting the worker runs this handler again when it finishes. The session
					// flag set above keeps the page from showing a second time.
					if (!this.AccountInfoWorker.IsBusy) // get new mail class availability after dismissing the EMS migration invitation
					{
						this.AccountInfoWorker.RunWorkerAsync();
					}
				}
			}

			if (ReturnLabelAccount.EMS_InvitationToMigrate && !SessionReminders.EmsMigrationInvitationDisplayed)
			{
				if (AppMode != "CNSBP" && AppMode != "CNSBPCAT") // Quatalix Negative Statement required for Click-N-Ship(R)
				{
					SessionReminders.EmsMigrationInvitationDisplayed = true;
					// Same as above for the return label account, in a slightly smaller window.
					WebBrowserForm emsMigForm = new WebBrowserForm(new Uri(ServiceUrls.EMSMigrationUrl.Replace("$AccountNumber", ReturnLabelAccount.AccountNumber).Replace("$Password", ReturnLabelAccount.WebPassword)), new Size(930, 630), false, false);
					emsMigForm.Owner = this;
					emsMigForm.Text = AppTitle;

					CheckUspsPriceTimer.Stop();
					emsMigForm.ShowDialog();
					CheckUspsPriceTimer.Start();

					if (!this.AccountInfoWorker.IsBusy) // get new mail class availability after dismissing the EMS migration invitation
					{
						this.AccountInfoWorker.RunWorkerAsync();
					}
				}
			}

			if(AppMode != "CNSBP" && AppMode != "CNSBPCAT")
			{// Quatalix Negative Statement required for Click-N-Ship®
				if (!SessionReminders.Jan2020PriceChangeDisplayed && !GetJan2020ReminderDismissed())
				{
					// Shown unless the session flag is set or the reminder was dismissed before.
					// The page's DoNotRemindMeAgain choice is then stored and saved.
					WebBrowserForm specialOfferForm = new WebBrowserForm(new Uri(ServiceUrls.SplashScreenUrl), true);
					specialOfferForm.Owner = this;

					CheckUspsPriceTimer.Stop();
					specialOfferForm.ShowDialog();
					CheckUspsPriceTimer.Start();
               
					Jan2020ReminderDismissed = specialOfferForm.DoNotRemindMeAgain;
					SaveGalaxySettings();
				}
			}

			if (OutboundAccount.EMS_AccountMigrated)
			{
				// A migrated account always has stealth postage checked; otherwise the profile
				// setting is used.
				StealthPostageCB.Checked = true;
			}
			else
			{
				StealthPostageCB.Checked = ActiveProfile.bStealthPostage;
			}

			if (OutboundAccount.ResellerRetailAccount && ActiveProfile.InsuranceType == "")
			{
				// The label changes only for reseller retail accounts whose profile has an empty
				// InsuranceType.
				UseInsuranceCBox.Text = "Use Insurance";
			}

			if (!WebStorePostbackStatusWorker.IsBusy)
			{
				// RunWorkerAsync throws InvalidOperationException on a busy BackgroundWorker, so
				// the worker is started only when idle.
				WebStorePostbackStatusWorker.RunWorkerAsync();
			}
		}
	}
}
