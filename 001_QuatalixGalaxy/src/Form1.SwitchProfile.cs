/*
 * Switches the main form to the profile with the given name, reloading that profile's settings and
 * rebuilding the per-profile state from it: service URLs, postage accounts, data sources, mail
 * class lists, option controls and background work. All the work happens inside the one loop
 * iteration that matches the name. ActiveProfile is the shared state that every later step reads.
 * Several steps depend on order: open connections are closed before their data sources are
 * replaced, the current combo selections are captured before the mail class lists are rebuilt, and
 * bOKtoExpandForm stays false while controls are filled. If account credentials are missing, modal
 * account dialogs can open partway through the switch.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Data.SqlClient;
using System.ServiceModel;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Diagnostics;
using System.ServiceModel.Channels;
using System.Data;
using System.Security.Cryptography;
using TalleRel.Common;
using TalleRel.Plugins.Interfaces;
using Microsoft.Win32;

namespace Quatalix.Galaxy
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		#region Functions for Changing Active Profile

		/// <summary>
		/// The name match is an exact, case-sensitive comparison with ProfileName. If no item
		/// matches, the title is still reset and menuShippingList stays disabled, because it is
		/// only re-enabled inside the matching branch.
		/// </summary>
		private void SwitchProfile(string profilename)
		{

			// The key is opened before the argument checks and is read twice later: for the Owner
			// value before the source map wizard runs, and for the test-print notice near the end.
			// A null key means neither of those checks can pass.
			Microsoft.Win32.RegistryKey myRegistryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Envelope Manager\vpm");

			// A null or empty name returns before the title or any control is touched.
			if (profilename == null) { return; }
			if (profilename.Length == 0) { return; }

			this.Text = AppTitleBarText;

			// The shipping list menu stays disabled for the whole switch and is re-enabled once
			// the new data sources and mail classes are in place.
			menuShippingList.Enabled = false;
			string ActiveAcctNum = ActiveProfile.ElsAccountNumber;
			string oldActiveReturnLabelAccountNum = ActiveProfile.ElsReturnLabelAccountNumber;

			foreach (GsProfile tempProfile in ProfileCB.Items)
			{

				// Only the first item whose name matches is handled, because the iteration ends
				// with a break.
				if (tempProfile.ProfileName == profilename)
				{
					ProfileCB.SelectedItem = tempProfile;
					// Every later step reads ActiveProfile after this load, so the load has to
					// come before them.
					LoadGalaxyProfile(tempProfile.ProfileSafeName);

					// The CNSBP modes turn off their own services here. The other named mode sets
					// its own application title, which later feeds the window caption.
					if (AppMode == "CNSBP" || AppMode == "CNSBPCAT")
					{ DisableCNSBPservices(); }
					else if (AppMode == "Walmart")
					{
						AppTitle = "Quatalix Professional for Walmart";
						DoJalvaviaConfiguration();
					}
					// These per-profile option loads all use the safe name, which is the same name
					// used to build the profile folder paths further down.
					LoadPostBackOptions(tempProfile.ProfileSafeName);
					LoadCustomsOptions(tempProfile.ProfileSafeName);
					LoadOrdersGridSettings2(tempProfile.ProfileSafeName);

					// Fresh mail class collections for the source, batch print and post-back maps
					// are created before the Load...MailClassCodes calls below fill them, so codes
					// from the previous profile do not carry over.
					SourceDataMailClassObjCollection = new MailClassAutomationObjectCollection();
					BatchPrintDataMailClassObjCollection = new MailClassAutomationObjectCollection();
					PostBackDataMailClassObjCollection = new MailClassAutomationObjectCollection();

					// Both tracking collections are rebuilt under the same label and are filled
					// later by LoadSourceDataMapTrackingOptionCodes and
					// LoadBatchPrintTrackingOptionCodes.
					TrackingOptionAutomationCollection = new ServiceOption_ObjectCollection("Tracking Option Automation");
					BatchPrintTrackingOptionAutomationCollection = new ServiceOption_ObjectCollection("Tracking Option Automation");
					LoadPackageSizes();

					// When a profile locks its preferences, both the preferences menu and the
					// batch print setup button are disabled.
					PreferencesMenuItem.Enabled = !ActiveProfile.bLockPreferences;
					BatchPrintSetUpButton.Enabled = !ActiveProfile.bLockPreferences;

					// The process-wide default proxy is used, with the logged-on user's
					// credentials, only when the profile has no HttpProxy of its own. A non-empty
					// HttpProxy leaves the global selection unchanged here.
					if (ActiveProfile.HttpProxy.Length == 0)
					{
						System.Net.GlobalProxySelection.Select = WebProxy.GetDefaultProxy();
						GlobalProxySelection.Select.Credentials = System.Net.CredentialCache.DefaultCredentials;
					}

					// In this mode, a profile still on the default environment can be moved to a
					// local environment file. This only happens when the Environments folder has
					// files and the VPM registry Server value is set to a host other than the one
					// compared below.
					if (UsingDazzleMode())
					{
						string EnvironmentFilesPath = System.IO.Path.Combine(AppDataDirectory, @"Environments");

						if (!System.IO.Directory.Exists(EnvironmentFilesPath))
						{
							System.IO.Directory.CreateDirectory(EnvironmentFilesPath);
						}

						// The folder is created first, so GetFiles can be called safely and
						// returns an empty array on a fresh install, which skips the redirect.
						string[] EnvironmentFiles = System.IO.Directory.GetFiles(EnvironmentFilesPath);

						if (EnvironmentFiles.Length > 0)
						{
							string regKeyServer = string.Empty;
							RegistryKey myRegistryKeyVPM = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Envelope Manager\VPM");
							if (myRegistryKeyVPM != null)
							{
								// The VPM key can be there without a Server value (the DAZzle sender
								// check creates it), which counts as no server.
								regKeyServer = myRegistryKeyVPM.GetValue("Server", string.Empty).ToString();
							}
							// An empty Server value, whether the key is missing or the value is
							// missing, leaves the environment unchanged.
							if (regKeyServer.Length > 0)
							{
								// The host comparison uses the current culture and ignores case.
								if (!string.Equals(regKeyServer, "www.postage.example", StringComparison.CurrentCultureIgnoreCase))
								{
									// Only an empty or "Production" environment is replaced, so an
									// environment the user chose explicitly is kept.
									if (ActiveProfile.ServerEnvironment.Length == 0 || ActiveProfile.ServerEnvironment == "Production")
									{
										string devFileInitial = string.Empty;
										// The first file name containing "dev" (case-insensitive)
										// wins once ".xml" is removed. For example, with
										// Staging.xml and Dev2.xml the environment becomes "Dev2".
										foreach (string tempEnvironmentFile in EnvironmentFiles)
										{
											string environmentName = System.IO.Path.GetFileName(tempEnvironmentFile);
											environmentName = environmentName.Replace(".xml", string.Empty);
											if ((environmentName.ToLower().IndexOf("dev") >= 0))
											{
												devFileInitial = environmentName;
												break;
											}
										}
										if (devFileInitial.Length > 0)
										{
											ActiveProfile.ServerEnvironment = devFileInitial;
										}
										else
										{
											// If no file name contains "dev", the first entry
											// returned by GetFiles is used as it is.
											ActiveProfile.ServerEnvironment = EnvironmentFiles[0];
										}
									}
								}
							}
						}
					}

					// The default environment gets a new ServiceUrlsClass, and its EnvironmentName
					// is written back to the profile, so the profile no longer holds an empty
					// value. The two CNSBP modes then point it at their production or catalog
					// server. Any other name is loaded by LoadServerEnvironment.
					if (ActiveProfile.ServerEnvironment.Length == 0 || ActiveProfile.ServerEnvironment == "Production")
					{
						ServiceUrls = new ServiceUrlsClass();
						ServiceUrls.AppVersion = AppVersion;
						ActiveProfile.ServerEnvironment = ServiceUrls.EnvironmentName;

						if (AppMode == "CNSBP")
						{
							ServiceUrls.UseCNSBPProdServer();
						}
						else if (AppMode == "CNSBPCAT")
						{
							ServiceUrls.UseCNSBPCatServer();
						}
					}
					else
					{
						LoadServerEnvironment(ActiveProfile.ServerEnvironment);
					}

					// An open shipping list form is closed, since its contents belong to the
					// outgoing profile.
					if (bShippingListFormOpen)
					{
						batchPrintForm.Close();
					}

					// Each existing data source has its open connection closed before the field is
					// replaced by a new object further down. Sources that are null or not open are
					// skipped.
					if (SourceDataSourceOrderLookup != null)
					{
						if (SourceDataSourceOrderLookup.GetDbConnectionState() == System.Data.ConnectionState.Open)
						{
							SourceDataSourceOrderLookup.CloseDbConnection();
						}
					}
					if (SourceDataSourceBatchPrint != null)
					{
						if (SourceDataSourceBatchPrint.GetDbConnectionState() == System.Data.ConnectionState.Open)
						{
							SourceDataSourceBatchPrint.CloseDbConnection();
						}
					}

					if (myPostBackDataSource != null)
					{
						if (myPostBackDataSource.GetDbConnectionState() == System.Data.ConnectionState.Open)
						{
							myPostBackDataSource.CloseDbConnection();
						}
					}

					if (myCustomsDataSource != null)
					{
						if (myCustomsDataSource.GetDbConnectionState() == System.Data.ConnectionState.Open)
						{
							myCustomsDataSource.CloseDbConnection();
						}
					}

					// Account setup, return-label defaults and the postage account objects are
					// built only in these four modes.
					if (AppMode == "ELS" || AppMode == "Walmart" || AppMode == "CNSBP" || AppMode == "CNSBPCAT")
					{
						if (AppMode == "CNSBP" || AppMode == "CNSBPCAT")
						{
							// A CNSBP profile counts as configured only when all eight fields are
							// non-empty. If any one of them is blank, the account form opens.
							if (
								(ActiveProfile.CpmsAcctUserName.Length == 0) ||
								(ActiveProfile.CpmsAcctPassword.Length == 0) ||
								(ActiveProfile.CpmsAcctPermit.Length == 0) ||
								(ActiveProfile.CpmsAcctCRID.Length == 0) ||
								(ActiveProfile.CpmsAcctMID.Length == 0) ||
								(ActiveProfile.ElsAccountNumber.Length == 0) ||
								(ActiveProfile.ElsUserLoginEmail.Length == 0) ||
								(ActiveProfile.ElsUserLoginPassword.Length == 0)
								)
							{
								// The order lookup tab is shown, and its index stored in the
								// profile, before the dialog opens.
								MainTabControl.SelectedTab = tabOrderLookupPage;
								ActiveProfile.MainTabIndex = 0;

								// If the account form is already open, it is brought forward and
								// restored from minimized instead of a second form being created.
								if (AccountSetupFormIsOpen == true)
								{
									AccountSetupForm.Focus();
									if (AccountSetupForm.WindowState != FormWindowState.Minimized)
									{ }
									else
									{ AccountSetupForm.WindowState = FormWindowState.Normal; }
								}
								else
								{
									AccountSetupForm = new CpmsAccountForm();
									AccountSetupForm.Owner = this;
									// On OK, the service URLs are worked out again from the
									// environment as it stands after the dialog, and then the
									// profile is saved. Cancel leaves the URLs and the profile
									// file as they were.
									if (DialogResult.OK == AccountSetupForm.ShowDialog(this))
									{
										if (ActiveProfile.ServerEnvironment.Length == 0 || ActiveProfile.ServerEnvironment == "Production")
										{
											ServiceUrls = new ServiceUrlsClass();
											ServiceUrls.AppVersion = AppVersion;
											ActiveProfile.ServerEnvironment = ServiceUrls.EnvironmentName;

											if (AppMode == "CNSBP")
											{
												ServiceUrls.UseCNSBPProdServer();
											}
											else if (AppMode == "CNSBPCAT")
											{
												ServiceUrls.UseCNSBPCatServer();
											}
										}
										else
										{
											LoadServerEnvironment(ActiveProfile.ServerEnvironment);
										}

										SaveGalaxyProfile();
									}
								}
							}
						}

						// The ELS login check depends on the login style. Email login needs an
						// account number, email and password. Passphrase login needs an account
						// number and passphrase. For example, email login with a blank password
						// opens the welcome and account dialogs.
						if (AppMode == "ELS" || AppMode == "Walmart")
						{
							if ((ActiveProfile.ElsUserEmailPasswordLogin && (ActiveProfile.ElsAccountNumber.Length == 0 || ActiveProfile.ElsUserLoginEmail.Length == 0 || ActiveProfile.ElsUserLoginPassword.Length == 0)) ||
								(!ActiveProfile.ElsUserEmailPasswordLogin && (ActiveProfile.ElsAccountNumber.Length == 0 || ActiveProfile.ElsPassPhrase.Length == 0)))
							{
								MainTabControl.SelectedTab = tabOrderLookupPage;
								ActiveProfile.MainTabIndex = 0;
								// The welcome dialog is modal and always comes before the account
								// form.
								WelcomeDialog wd = new WelcomeDialog();
								wd.Owner = this;
								wd.Icon = Icon;
								wd.ShowDialog();

								ElsAccountForm elsAccount = new ElsAccountForm(false);
								elsAccount.Owner = this;

								// The profile is not saved on this path, unlike on the CNSBP path;
								// only the service URLs are refreshed.
								if (DialogResult.OK == elsAccount.ShowDialog())
								{
									if (ActiveProfile.ServerEnvironment.Length == 0 || ActiveProfile.ServerEnvironment == "Production")
									{
										ServiceUrls = new ServiceUrlsClass();
										ServiceUrls.AppVersion = AppVersion;
										ActiveProfile.ServerEnvironment = ServiceUrls.EnvironmentName;

										if (AppMode == "CNSBP")
										{
											ServiceUrls.UseCNSBPProdServer();
										}
										else if (AppMode == "CNSBPCAT")
										{
											ServiceUrls.UseCNSBPCatServer();
										}
									}
									else
									{
										LoadServerEnvironment(ActiveProfile.ServerEnvironment);
									}

								}
							}
						}

						// The account menu follows the same preferences lock as the menus disabled
						// above.
						ElsAccountMenuItem.Enabled = !ActiveProfile.bLockPreferences;

						//if return label account number is empty, copy outbound
						if (ActiveProfile.ElsReturnLabelAccountNumber.Length == 0 || AppMode == "CNSBP" || AppMode == "CNSBPCAT")
						{
							// When the return-label account number is empty, or always in the
							// CNSBP modes, every return-label field is overwritten with the
							// matching outbound value, so the return account mirrors the outbound
							// one.
							ActiveProfile.ElsReturnLabelAccountNumber = ActiveProfile.ElsAccountNumber;
							ActiveProfile.ElsReturnLabelPassPhrase = ActiveProfile.ElsPassPhrase;
							ActiveProfile.ElsReturnLabelCostCenter = ActiveProfile.ElsCostCenter;
							ActiveProfile.ElsReturnLabelFromName = ActiveProfile.ElsFromName;
							ActiveProfile.ElsReturnLabelFromCompany = ActiveProfile.ElsFromCompany;
							ActiveProfile.ElsReturnLabelReturnAddress1 = ActiveProfile.ElsReturnAddress1;
							ActiveProfile.ElsReturnLabelReturnAddress2 = ActiveProfile.ElsReturnAddress2;
							ActiveProfile.ElsReturnLabelReturnAddress3 = ActiveProfile.ElsReturnAddress3;
							ActiveProfile.ElsReturnLabelReturnAddress4 = ActiveProfile.ElsReturnAddress4;
							ActiveProfile.ElsReturnLabelFromCity = ActiveProfile.ElsFromCity;
							ActiveProfile.ElsReturnLabelFromState = ActiveProfile.ElsFromState;
							ActiveProfile.ElsReturnLabelFromPostalCode = ActiveProfile.ElsFromPostalCode;
							ActiveProfile.ElsReturnLabelFromZIP4 = ActiveProfile.ElsFromZIP4;
							ActiveProfile.ElsReturnLabelFromPhone = ActiveProfile.ElsFromPhone;
							ActiveProfile.ElsReturnLabelFromEMail = ActiveProfile.ElsFromEMail;
							ActiveProfile.ElsReturnLabelPOZipCode = ActiveProfile.ElsPOZipCode;
						}

						// The outbound account is rebuilt from the outbound ELS and Cpms fields of
						// the profile each time the profile is switched.
						OutboundAccount = new PostageAccount();
						OutboundAccount.AccountNumber = ActiveProfile.ElsAccountNumber;
						OutboundAccount.CpmsUserName = ActiveProfile.CpmsAcctUserName;
						OutboundAccount.CpmsPassword = ActiveProfile.CpmsAcctPassword;
						OutboundAccount.CpmsCRID = ActiveProfile.CpmsAcctCRID;
						OutboundAccount.CpmsPermit = ActiveProfile.CpmsAcctPermit;
						OutboundAccount.CpmsReturnsPermit = ActiveProfile.CpmsAcctReturnsPermit;
						OutboundAccount.CpmsMID = ActiveProfile.CpmsAcctMID;
						OutboundAccount.Password = ActiveProfile.ElsPassPhrase;
						OutboundAccount.UserLoginEmail = ActiveProfile.ElsUserLoginEmail;
						OutboundAccount.UserLoginPassword = ActiveProfile.ElsUserLoginPassword;
						OutboundAccount.UserEmailPasswordLogin = ActiveProfile.ElsUserEmailPasswordLogin;
						OutboundAccount.CostCenter = ActiveProfile.ElsCostCenter;
						OutboundAccount.MailingZipCode = ActiveProfile.ElsPOZipCode;
						OutboundAccount.FromName = ActiveProfile.ElsFromName;
						OutboundAccount.FromCompany = ActiveProfile.ElsFromCompany;
						OutboundAccount.FromAddress1 = ActiveProfile.ElsReturnAddress1;
						OutboundAccount.FromAddress2 = ActiveProfile.ElsReturnAddress2;
						OutboundAccount.FromAddress3 = ActiveProfile.ElsReturnAddress3;
						OutboundAccount.FromAddress4 = ActiveProfile.ElsReturnAddress4;
						OutboundAccount.FromCity = ActiveProfile.ElsFromCity;
						OutboundAccount.FromState = ActiveProfile.ElsFromState;
						OutboundAccount.FromZipCode = ActiveProfile.ElsFromPostalCode;
						OutboundAccount.FromZipPlus4 = ActiveProfile.ElsFromZIP4;
						OutboundAccount.FromPhone = ActiveProfile.ElsFromPhone;
						OutboundAccount.FromEmail = ActiveProfile.ElsFromEMail;

						// The return-label account takes its number, passphrase, login and cost
						// center from the return-label fields, but its Cpms credentials, mailing
						// ZIP and from-address come from the outbound fields.
						ReturnLabelAccount = new PostageAccount();
						ReturnLabelAccount.AccountNumber = ActiveProfile.ElsReturnLabelAccountNumber;
						ReturnLabelAccount.CpmsUserName = ActiveProfile.CpmsAcctUserName;
						ReturnLabelAccount.CpmsPassword = ActiveProfile.CpmsAcctPassword;
						ReturnLabelAccount.CpmsCRID = ActiveProfile.CpmsAcctCRID;
						ReturnLabelAccount.CpmsPermit = ActiveProfile.CpmsAcctPermit;
						ReturnLabelAccount.CpmsReturnsPermit = ActiveProfile.CpmsAcctReturnsPermit;
						ReturnLabelAccount.Password = ActiveProfile.ElsReturnLabelPassPhrase;
						ReturnLabelAccount.UserLoginEmail = ActiveProfile.ElsReturnLabelUserLoginEmail;
						ReturnLabelAccount.UserLoginPassword = ActiveProfile.ElsReturnLabelUserLoginPassword;
						ReturnLabelAccount.UserEmailPasswordLogin = ActiveProfile.ElsReturnLabelUserEmailPasswordLogin;
						ReturnLabelAccount.CostCenter = ActiveProfile.ElsReturnLabelCostCenter;
						ReturnLabelAccount.MailingZipCode = ActiveProfile.ElsPOZipCode;
						ReturnLabelAccount.FromName = ActiveProfile.ElsFromName;
						ReturnLabelAccount.FromCompany = ActiveProfile.ElsFromCompany;
						ReturnLabelAccount.FromAddress1 = ActiveProfile.ElsReturnAddress1;
						ReturnLabelAccount.FromAddress2 = ActiveProfile.ElsReturnAddress2;
						ReturnLabelAccount.FromAddress3 = ActiveProfile.ElsReturnAddress3;
						ReturnLabelAccount.FromAddress4 = ActiveProfile.ElsReturnAddress4;
						ReturnLabelAccount.FromCity = ActiveProfile.ElsFromCity;
						ReturnLabelAccount.FromState = ActiveProfile.ElsFromState;
						ReturnLabelAccount.FromZipCode = ActiveProfile.ElsFromPostalCode;
						ReturnLabelAccount.FromZipPlus4 = ActiveProfile.ElsFromZIP4;
						ReturnLabelAccount.FromPhone = ActiveProfile.ElsFromPhone;
						ReturnLabelAccount.FromEmail = ActiveProfile.ElsFromEMail;

						// SerialNumber follows the outbound account number.
						SerialNumber = OutboundAccount.AccountNumber;
					}

					// The pay-on-use setting is applied outside the mode block, using whichever
					// ReturnLabelAccount object is current.
					ReturnLabelAccount.ScanBasedReturnLabels = ActiveProfile.PayOnUseReturns;

					// The international return shipment object is rooted at
					// AppDataDirectory\Profiles\<safe name>.
					string InternationalShipmentPath = System.IO.Path.Combine(AppDataDirectory, @"Profiles");
					InternationalShipmentPath = System.IO.Path.Combine(InternationalShipmentPath, ActiveProfile.ProfileSafeName);
					InternationalReturnLabel = new InternationalReturnShipment.InternationalReturnShipment(
						InternationalShipmentPath);

					// Plugins are loaded again after the accounts and environment are set up, and
					// before the order lookup source is decided, since that decision reads
					// OrderLookupShipmentDataPlugin.
					Load_Plugins2();

					// The account info refresh only starts after initialization is complete, and
					// never while a previous run is still busy.
					if ((initialize_done == true) && !AccountInfoWorker.IsBusy)
					{
						AccountInfoWorker.RunWorkerAsync();
					}

					// A new order lookup source is always created. The mapping wizard runs only
					// when there is no plugin and no DSN, in one of the listed modes. In every
					// other case the source loads by SourceDSN, even when that is empty.
					SourceDataSourceOrderLookup = new SourceDataSource();
					if ((ActiveProfile.OrderLookupShipmentDataPlugin == null) && (ActiveProfile.SourceDSN.Length == 0) &&
						(AppMode == "ODBC" || AppMode == "MOM" || AppMode == "ELS" || AppMode == "Walmart" || AppMode == "CNSBP" || AppMode == "CNSBPCAT"))
					{
						if (UsingDazzleMode())
						{
							// In this mode the wizard is held back on the first run. After that,
							// it runs only when the VPM key exists and its Owner value is longer
							// than two characters.
							if (!bFirstTime)
							{
								if (myRegistryKey != null)
								{
									if (myRegistryKey.GetValue("Owner").ToString().Length > 2)
									{
										//Do nothing unless it's not first time and the user is a known VPM user
										RunSourceMapWizard();
									}
								}
							}
						}
						else
						{
							RunSourceMapWizard();
						}
					}
					else
					{
						SourceDataSourceOrderLookup.Name = ActiveProfile.SourceDSN;
						SourceDataSourceOrderLookup.Load();
					}

					// Rows are deselected and the grid's data source, grouping, sorting and
					// columns are cleared, so the next load builds its columns from the new
					// profile's map.
					foreach (Xceed.Grid.Row ordersGridRow in OrdersGrid.DataRows)
					{
						ordersGridRow.IsSelected = false;
					}
					OrdersGrid.DataSource = null;
					OrdersGrid.GroupTemplates.Clear();
					OrdersGrid.SortedColumns.Clear();
					OrdersGrid.Columns.Clear();

					SourceDataSourceBatchPrint = new SourceDataSource();
					// The batch print flag is set before any Load call, and the source is loaded
					// only when the profile names a batch print DSN.
					SourceDataSourceBatchPrint.bBatchPrintMap = true;
					if (ActiveProfile.BatchPrintDSN.Length > 0)
					{
						SourceDataSourceBatchPrint.Name = ActiveProfile.BatchPrintDSN;
						SourceDataSourceBatchPrint.Load();
					}

					// The post-back source always loads, even with an empty DSN name. The customs
					// source only loads when a DSN is set.
					myPostBackDataSource = new PostBackDataSource();
					myPostBackDataSource.Name = ActiveProfile.PostBackDSN;
					myPostBackDataSource.Load();

					myCustomsDataSource = new CustomsDataSource();
					if (ActiveProfile.CustomsDSN.Length > 0)
					{
						myCustomsDataSource = new CustomsDataSource();
						myCustomsDataSource.Name = ActiveProfile.CustomsDSN;
						myCustomsDataSource.Load();
					}

					// These loads come after the data sources are rebuilt and fill the collections
					// created near the top.
					LoadBatchPrintOptions();

					LoadSourceDataMapMailClassCodes();

					LoadBatchPrintDataMapMailClassCodes();

					LoadPostBackDataMapMailClassCodes();

					LoadSourceDataMapTrackingOptionCodes();

					LoadBatchPrintTrackingOptionCodes();

					ShowHideOpenFileMenu();
					ShowHideSelectDataSourceMenu();

					// The post-back folder is AppDataDirectory\Profiles\<safe name>\Post-Back
					// Records, with a Done subfolder. Both are created if they are missing.
					XmlFolder = AppDataDirectory + @"\Profiles\" + ActiveProfile.ProfileSafeName + @"\" + @"Post-Back Records";
					if (!System.IO.Directory.Exists(XmlFolder))
					{
						System.IO.Directory.CreateDirectory(XmlFolder);
					}
					if (!System.IO.Directory.Exists(XmlFolder + @"\Done\"))
					{
						System.IO.Directory.CreateDirectory(XmlFolder + @"\Done\");
					}

					// The CNSBP modes always use USPS insurance, whatever the profile stores. Any
					// insurance type other than the three names below leaves InsuranceOption[0]
					// unchanged.
					if (AppMode == "CNSBP" || AppMode == "CNSBPCAT")
					{
						ActiveProfile.InsuranceType = "USPS";
					}
					if (ActiveProfile.InsuranceType == "Quatalix")
					{
						InsuranceOption[0].ServiceOption = ServiceOption.Insurance;
					}
					else if (ActiveProfile.InsuranceType == "USPS")
					{
						InsuranceOption[0].ServiceOption = ServiceOption.USPSInsurance;
					}
					else if (ActiveProfile.InsuranceType == "Third Party")
					{
						InsuranceOption[0].ServiceOption = ServiceOption.BasePremium;
					}


					// When no country is selected, the mail class collections are built for the
					// United States.
					Country SelectedCountry;
					if (CountryCB.SelectedItem != null)
					{
						SelectedCountry = (Country)CountryCB.SelectedItem;
					}
					else
					{
						SelectedCountry = new Country(@"UNITED STATES", @"US");
					}

					AddItemsToMailclassCollections(SelectedCountry);

					// Unless the flag is set, the order being edited is dropped: a blank record
					// dated from the postmark picker replaces it and the controls are cleared.
					// Otherwise the current record is kept.
					if (ActiveProfileNameInRubberStamp10 == false)
					{
						orderLookUpRecord = new OrderRecord();
						orderLookUpRecord.RecordType = OrderRecordType.None;
						orderLookUpRecord.PostmarkDate = PostmarkDatePicker.Value;
						ClearControls();
					}

					// The current mail class and tracking selections are captured before the combo
					// box is refilled, so they can be chosen again afterwards.
					MailClass oldMailClass = (MailClass)MailClassCB.SelectedItem;
					ServiceOptionClass oldTracking = null;
					if (TrackingCB.SelectedItem != null)
					{
						oldTracking = (ServiceOptionClass)TrackingCB.SelectedItem;
					}

					// With no previous selection, the domestic list is used. The order record gets
					// one new MailClass per domestic service.
					if (oldMailClass == null)
					{
						SetMailClassCbDomestic();
						if ((orderLookUpRecord != null) && (DomesticMailClasses != null))
						{
							orderLookUpRecord.MailClasses.Clear();
							foreach (MailClass tempmc in DomesticMailClasses)
							{
								orderLookUpRecord.MailClasses.Add(new MailClass(tempmc.MailService));
							}
						}
					}
					else
					{
						// A previous international class keeps the international list. Otherwise
						// the domestic list is reloaded.
						if (oldMailClass.International == true)
						{
							SetMailClassCbInternational();
							if ((orderLookUpRecord != null) && (InternationalMailClasses != null))
							{
								orderLookUpRecord.MailClasses.Clear();
								foreach (MailClass tempmc in InternationalMailClasses)
								{
									orderLookUpRecord.MailClasses.Add(new MailClass(tempmc.MailService));
								}
							}
							if (orderLookUpRecord != null)
							{ orderLookUpRecord.MailClasses = InternationalMailClasses; }
						}
						else
						{
							SetMailClassCbDomestic();
							if ((orderLookUpRecord != null) && (DomesticMailClasses != null))
							{
								orderLookUpRecord.MailClasses.Clear();
								foreach (MailClass tempmc in DomesticMailClasses)
								{
									orderLookUpRecord.MailClasses.Add(new MailClass(tempmc.MailService));
								}
							}
						}
						// The previous selections are found again by MailService and ServiceOption
						// value rather than by object reference. If a class or option is not
						// offered by the new lists, the combo keeps whatever the refill selected.
						foreach (MailClass tempmc in MailClassCB.Items)
						{
							if (tempmc.MailService == oldMailClass.MailService)
							{
								MailClassCB.SelectedItem = tempmc;
								break;
							}
						}
						foreach (ServiceOptionClass tempTracking in TrackingCB.Items)
						{
							if (oldTracking != null)
							{
								if (tempTracking.ServiceOption == oldTracking.ServiceOption)
								{
									TrackingCB.SelectedItem = tempTracking;
									break;
								}
							}
						}
					}

					// The selection is read again after the restore, because it may differ from
					// the one captured above.
					oldMailClass = (MailClass)MailClassCB.SelectedItem;

					if (oldMailClass != null)
					{
						// The commitment label is shown only for the five Express Mail services
						// listed, and is hidden when nothing is selected.
						if (oldMailClass.MailService == MailService.ExpressMail ||
							oldMailClass.MailService == MailService.ExpressMailBoxService ||
							oldMailClass.MailService == MailService.ExpressMailFlatRate ||
							oldMailClass.MailService == MailService.ExpressMailFlatRateEnvelope ||
							oldMailClass.MailService == MailService.ExpressMailFlatRateLegal)
						{ ExpressMailCommitmentLBL.Visible = true; }
						else
						{ ExpressMailCommitmentLBL.Visible = false; }
					}
					else
					{
						ExpressMailCommitmentLBL.Visible = false;
					}


					// The order record picks up the final mail class and tracking, but only where
					// the combos have a selection.
					if (orderLookUpRecord != null)
					{
						if (MailClassCB.SelectedItem != null)
						{ orderLookUpRecord.MailClass = (MailClass)MailClassCB.SelectedItem; }

						if (TrackingCB.SelectedItem != null)
						{ orderLookUpRecord.Tracking = (ServiceOptionClass)TrackingCB.SelectedItem; }
					}

					menuShippingList.Enabled = true;
					// bOKtoExpandForm stays false while the profile values below are written into
					// the controls, and is set back to true once the address book is bound.
					bOKtoExpandForm = false;
					// A non-numeric Ounces value falls back to index 1. For example, "8" selects
					// index 8 and "abc" selects index 1. The finally block applies the index
					// either way.
					int ouncesIndex = 0;
					try
					{ ouncesIndex = System.Convert.ToInt32(ActiveProfile.Ounces); }
					catch
					{ ouncesIndex = 1; }
					finally
					{ SelectWeightCBindex(System.Convert.ToInt32(ouncesIndex)); }

					// A scale name that is empty or starts with "None" shows the combo-box weight
					// tab. Any other name shows the scale tab.
					if (ActiveProfile.ScaleName.Length > 0 && !ActiveProfile.ScaleName.StartsWith("None"))
					{ WeightTabControl.SelectedTab = ScaleTabPage; }
					else
					{ WeightTabControl.SelectedTab = CBweightTabPage; }

					MailpieceHeightTB.Text = ActiveProfile.MailpieceHeight;
					MailpieceLengthTB.Text = ActiveProfile.MailpieceLength;
					MailpieceWidthTB.Text = ActiveProfile.MailpieceThickness;

					TestPrintChkB.Checked = ActiveProfile.bTestPrint;
					SignatureRequiredCB.Checked = ActiveProfile.bSignatureRequired;
					DeliverBy1030CB.Checked = ActiveProfile.bDeliverBy1030am;
					SaturdayDeliveryCB.Checked = ActiveProfile.bSaturdayDelivery;
					SundayDeliveryCB.Checked = ActiveProfile.bSundayDelivery;
					HolidayDeliveryCB.Checked = ActiveProfile.bHolidayDelivery;
					NonMachinableCB.Checked = ActiveProfile.bNonMachinable;
					OversizeCB.Checked = ActiveProfile.bOversizeRate;
					BalloonCB.Checked = ActiveProfile.bBalloonRate;
					IrregParcelCB.Checked = ActiveProfile.bIrregularParcel;
					CodCB.Checked = ActiveProfile.bCOD;
					RegisteredMailCB.Checked = ActiveProfile.bRegisteredMail;
					HoldForPickupCB.Checked = ActiveProfile.bHoldForPickup;
					OpenAndDistributeCB.Checked = ActiveProfile.bOpenAndDistribute;

					// A special content type equal to the name of SpecialContentType.None leaves
					// the box unchecked, whatever bSpecialContents holds.
					if (ActiveProfile.SpecialContentType == SpecialContentType.None.ToString())
					{ SpecialContentsCB.Checked = false; }
					else
					{ SpecialContentsCB.Checked = ActiveProfile.bSpecialContents; }


					// The hazmat box is checked only when both a description and a phone number
					// are present.
					DHLHazMatCB.Checked = (ActiveProfile.HazMatDescription.Length > 0 && ActiveProfile.HazMatPhone.Length > 0);

					CertifiedMailCB.Checked = ActiveProfile.bCertifiedMail;
					ReturnReceiptCB.Checked = ActiveProfile.bReturnReceipt;

					RestrictedDeliveryCB.Checked = ActiveProfile.bRestrictedDelivery;
					AdultSigReqCB.Checked = ActiveProfile.bAdultSigRequired;
					AdultSigRestrictedDelCB.Checked = ActiveProfile.bAdultSigRestrictedDelivery;

					UseInsuranceCBox.Checked = ActiveProfile.bUseInsurance;
					// The caption names the active insurance type, for example "Use USPS
					// Insurance". The billing label appears only for the "Quatalix" type.
					UseInsuranceCBox.Text = "Use " + ActiveProfile.InsuranceType + " Insurance";

					if (ActiveProfile.InsuranceType == "Quatalix")
					{
						InsuranceBillingLabel.Visible = true;
					}
					else
					{
						InsuranceBillingLabel.Visible = false;
					}

					ValueTB.Text = ActiveProfile.InsuranceAmount;
					// A stored amount of "$25.40" is stripped to 25.40 and shown in whole currency
					// units, for example "$25" under a US culture. Text that cannot be parsed is
					// left as loaded.
					if (ValueTB.Text != "")
					{
						try
						{
							System.Double valueS = System.Convert.ToSingle(ValueTB.Text.Replace("$", "").Trim());
							ValueTB.Text = valueS.ToString("c0");
						}
						catch
						{ }
					}

					DescriptionTB.Text = ActiveProfile.DescriptionValue;
					GroupCodeTB.Text = ActiveProfile.GroupCodeValue;
					RubberStamp1TB.Text = ActiveProfile.RubberStamp1Value;
					RubberStamp2TB.Text = ActiveProfile.RubberStamp2Value;
					RubberStamp3TB.Text = ActiveProfile.RubberStamp3Value;
					RubberStamp4TB.Text = ActiveProfile.RubberStamp4Value;
					RubberStamp5TB.Text = ActiveProfile.RubberStamp5Value;
					RubberStamp6TB.Text = ActiveProfile.RubberStamp6Value;
					RubberStamp7TB.Text = ActiveProfile.RubberStamp7Value;
					RubberStamp8TB.Text = ActiveProfile.RubberStamp8Value;
					RubberStamp9TB.Text = ActiveProfile.RubberStamp9Value;
					RubberStamp10TB.Text = ActiveProfile.RubberStamp10Value;

					// A custom title text wins, then the order lookup DSN name if that is enabled,
					// and otherwise the standard title update. For example, a title text of "Dock"
					// gives "<AppTitle> (Dock)".
					if (ActiveProfile.TitleBarText.Length > 0)
					{ this.Text = AppTitle + " (" + ActiveProfile.TitleBarText + @")"; }
					else if (ActiveProfile.bShowDsnName == true)
					{ this.Text = AppTitle + " (DSN: " + SourceDataSourceOrderLookup.Name + @")"; }
					else
					{ UpdateMainFormTitle(); }

					// The address book is matched by comparing item values with the profile's
					// AddressBookID as a string. If nothing matches, the first book is chosen when
					// any exist.
					foreach (System.Web.UI.WebControls.ListItem TempAddressBook in ddlAddressBook.Items)
					{
						if (TempAddressBook.Value == ActiveProfile.AddressBookID.ToString())
						{
							ddlAddressBook.SelectedItem = TempAddressBook;
							break;
						}
					}

					if (ddlAddressBook.SelectedItem == null)
					{
						if (ddlAddressBook.Items.Count > 0)
						{
							ddlAddressBook.SelectedIndex = 0;
						}
					}

					AddressBookDataGridView.DataSource = AddressBook.AddressBookDataTable;

					bOKtoExpandForm = true;

					// The scale reader restarts when no previous scale name is recorded or the
					// profile names a different scale. Otherwise the running reader is left alone.
					if ((PreviousScaleName.Length == 0) || (PreviousScaleName != ActiveProfile.ScaleName))
					{
						StopScaleReader();
						StartScaleReader();
					}

					// Post-back file cleanup starts only if it is not already running.
					if (!this.PostBackFileCleanUpWorker.IsBusy)
					{
						PostBackFileCleanUpWorker.RunWorkerAsync();
					}

					// The settings warning is shown only when more than one profile exists, so the
					// user is asked to confirm the selected one. The flag is cleared so the
					// warning is given at most once.
					if (bAltXMLSetting)
					{
						string settingsWarning = "";
						int profileCount = 1;
						profileCount = HowManyProfiles();
						if (profileCount > 1)
						{
							settingsWarning = AppTitle + " could not read the initial settings file. Please confirm that the correct profile is selected.";
							System.Windows.Forms.MessageBox.Show(settingsWarning, AppTitle, MessageBoxButtons.OK);
						}

						bAltXMLSetting = false;
					}

					AnalyticsReportProfileChange();

					// The reminder check covers the profile default mail class, the auto-reply
					// label class and both batch print defaults. Each matching area adds its own
					// bullet to the message.
					if (ActiveProfile.DefaultMailClass == MailService.FirstClass.ToString() ||
								ActiveProfile.DefaultMailClass == MailService.FirstClassFlat.ToString() ||
								ActiveProfile.DefaultMailClass == MailService.ExpressMailFlatRateLegal.ToString() ||
								ActiveProfile.DefaultMailClass == MailService.AmazonSmartpost.ToString() ||
								ActiveProfile.DefaultMailClass == MailService.BoundPrintedMatter.ToString() ||
								ActiveProfile.DefaultMailClass == MailService.StandardMail.ToString() ||
								ActiveProfile.AutoReplyLabelMailClass == MailService.FirstClassFlat.ToString() ||
								ActiveProfile.AutoReplyLabelMailClass == MailService.FirstClass.ToString() ||
								ActiveProfile.AutoReplyLabelMailClass == MailService.ExpressMailFlatRateLegal.ToString() ||
								ActiveProfile.AutoReplyLabelMailClass == MailService.BoundPrintedMatter.ToString() ||
								ActiveProfileBatchPrintGridOptions2.MailClassDefault == new MailClass(MailService.ExpressMailFlatRateLegal).ToString() ||
								ActiveProfileBatchPrintGridOptions2.MailClassIntlDefault == new MailClass(MailService.AmazonSmartpost).ToString())
					{
						// The reminder key is checked first. Once the user suppresses it through
						// the dialog, the reminder is no longer shown.
						if (!CheckReminder("Jan 2016 Discontinued Mail Classes"))
						{
							String discontinuedMailClassReminderStr = @"Some saved preferences are using mail classes that are discontinued by the USPS effective Jan. 17, 2016. Please check these settings and select another mail class." + Environment.NewLine;
							if (ActiveProfile.DefaultMailClass == MailService.FirstClass.ToString() || ActiveProfile.DefaultMailClass == MailService.FirstClassFlat.ToString() || ActiveProfile.DefaultMailClass == MailService.ExpressMailFlatRateLegal.ToString() || ActiveProfile.DefaultMailClass == MailService.AmazonSmartpost.ToString() || ActiveProfile.DefaultMailClass == MailService.BoundPrintedMatter.ToString() || ActiveProfile.DefaultMailClass == MailService.StandardMail.ToString())
							{
								discontinuedMailClassReminderStr += Environment.NewLine + Environment.NewLine + "•    In Preferences on the Mail Classe and Services Tab: Switch to Mail Class after each label print.";
							}
							if (ActiveProfile.AutoReplyLabelMailClass == MailService.FirstClassFlat.ToString() || ActiveProfile.AutoReplyLabelMailClass == MailService.FirstClass.ToString() || ActiveProfile.AutoReplyLabelMailClass == MailService.ExpressMailFlatRateLegal.ToString() || ActiveProfile.AutoReplyLabelMailClass == MailService.BoundPrintedMatter.ToString())
							{
								discontinuedMailClassReminderStr += Environment.NewLine + Environment.NewLine + "•    In Preferences on the Printing and Customs tab: Print return label after shipping label.";
							}
							if (ActiveProfileBatchPrintGridOptions2.MailClassDefault == new MailClass(MailService.ExpressMailFlatRateLegal).ToString())
							{
								discontinuedMailClassReminderStr += Environment.NewLine + Environment.NewLine + "•    In Batch Print Preferences on the Service Defaults tab: domestic mail class default.";
							}
							if (ActiveProfileBatchPrintGridOptions2.MailClassIntlDefault == new MailClass(MailService.AmazonSmartpost).ToString())
							{
								discontinuedMailClassReminderStr += Environment.NewLine + Environment.NewLine + "•    In Batch Print Preferences on the Service Defaults tab: international mail class default.";
							}
							DoNotRemindMeAgainDialog dsf = new DoNotRemindMeAgainDialog(this.Icon, discontinuedMailClassReminderStr, AppTitle, "Jan 2016 Discontinued Mail Classes");
							dsf.ShowDialog();
						}
					}

					// The registry key's presence stands in for the check, and the test-print
					// notice also requires a non-blank SerialNumber value under it.
					bool bCADErunning = (myRegistryKey != null);

					if (ActiveProfile.bTestPrint == true && bCADErunning == true && myRegistryKey.GetValue("SerialNumber", "").ToString().Trim().Length > 0)
					{
						MessageBox.Show(
							"The Test Print option is currently enabled." + Environment.NewLine + "\n" +
							"When you have finished testing you can turn off the Test Print option in Preferences.  "
							, AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
					}

					// Leaves the loop once the matching profile has been applied, so any later
					// items with the same name are ignored.
					break;
				}
			}
		}
		#endregion
	}
}
