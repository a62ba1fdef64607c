/*
 * Handles several Form1 jobs that share the form's state: turning a returned express-mail
 * commitment XML document into a message, reacting when the web-store postback worker finishes,
 * finding Hold For Pickup facilities, building proxy settings, and reading local lookup files.
 * After the postback worker runs, failed rows in the postage log grid are marked, and the user may
 * cancel those rows in the grid and through PostageLog. The facility lookup calls the USPS web
 * tool, geocodes the order and each facility with the Yahoo service, and sorts the facilities. A
 * failed geocode sets yahooApiError, and while that flag is set every later facility lookup skips
 * the distance step. The COD and value handlers keep orderLookUpRecord, ActiveProfile and the
 * service option controls in step.
 */
using System.Drawing;
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Web.Services.Protocols;
using System.Threading;
using System.Text;
using System.Xml;
using System.Net;
using System.Data.SqlClient;
using System.Transactions;
using TalleRel.AddressBook;
using TalleRel.Plugins.Interfaces;
using TalleRel.Common;
using SLK.Utilities;



namespace Quatalix.Galaxy
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Async worker event after Express Mail Commitment XML has been returned from URL
		/// </summary>
		private void ExpressMailCommitmentInfoWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// These stay empty when their element is missing, so the message header then shows
			// blanks in place of the date or address.
			string date_shipped = string.Empty;
			string city = string.Empty;
			string state = string.Empty;
			string zipcode = string.Empty;
			// location_list holds the formatted location strings already used, so a location that
			// appears under more than one Commitment is shown only for the first one.
			// commitment_text holds the matching message blocks in the same order.
			ArrayList location_list = new ArrayList();
			ArrayList commitment_text = new ArrayList();

			// The cursor is reset before any check, so it is restored on every exit, including the
			// early return on an error response.
			ExpressMailCommitmentLBL.Cursor = Cursors.Default;

			// If the express mail info returned data
			if (ExpressMailCommitmentResponse != null && ExpressMailCommitmentResponse.InnerXml.Length > 0)
			{
				// The XmlDocument indexer looks at the document's own children, so this is true
				// only when the root element itself is named Error.
				if (ExpressMailCommitmentResponse["Error"] != null)
				{
					// The text uses the date from the picker, not any date from the response.
					System.Windows.Forms.MessageBox.Show("No delivery information is available for a package sent " + PostmarkDatePicker.Value.ToShortDateString() + ".  Information may be available for other postmark dates.",
									"Priority Mail Express Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
					return;
				}

				// Walk the tree
				XmlNode currNode = ExpressMailCommitmentResponse.DocumentElement;

				string commitment_item = string.Empty;
				// Only the root's direct children are read. Unknown element names are ignored.
				foreach (XmlNode node in currNode)
				{
					if (node.Name == "Date")
					{
						// The value is read through currNode["Date"], which returns the first
						// element of that name, so a repeated element would give the first value
						// each time.
						date_shipped = currNode["Date"].InnerText;
					}
					else if (node.Name == "DestinationCity")
					{
						city = currNode["DestinationCity"].InnerText;
					}
					else if (node.Name == "DestinationState")
					{
						state = currNode["DestinationState"].InnerText;
					}
					else if (node.Name == "DestinationZIP")
					{
						zipcode = currNode["DestinationZIP"].InnerText;
					}
					else if (node.Name == "Commitment")
					{
						// Each Location under a Commitment must contain Facility, Street, City,
						// State, Zip and CutOff. The Commitment itself must contain CommitmentName
						// and CommitmentTime. If one is missing, the lookup returns null and the
						// exception leaves this handler.
						foreach (XmlNode item_node in node)
						{
							if (item_node.Name == "Location")
							{
								string location_item = item_node["Facility"].InnerText + ", " + item_node["Street"].InnerText + ", " + item_node["City"].InnerText +
											", " + item_node["State"].InnerText + ", " + item_node["Zip"].InnerText;
								// ArrayList.IndexOf compares with Equals, so strings are compared
								// by value.
								if (location_list.IndexOf(location_item) < 0)
								{
									location_list.Add(location_item);
									// Example block: "Next Day delivery by 12:00 PM." then "Drop
									// off by 5:00 PM at:" then "Main Post Office, 1 Main St,
									// Springfield, IL, 62701", each on its own line.
									commitment_item = node["CommitmentName"].InnerText + " delivery by " + node["CommitmentTime"].InnerText +
												"." + System.Environment.NewLine +
												"Drop off by " + item_node["CutOff"].InnerText + " at:" + System.Environment.NewLine +
												item_node["Facility"].InnerText + ", " + item_node["Street"].InnerText + ", " + item_node["City"].InnerText +
												", " + item_node["State"].InnerText + ", " + item_node["Zip"].InnerText;
									commitment_text.Add(commitment_item);
								}
							}
						}
					}
				}

				// The field is cleared first so text from an earlier lookup is never carried over.
				this.ExpressMailCommitmentInfo = string.Empty;
				string prior_item = string.Empty;
				foreach (string item in commitment_text)
				{
					// Only consecutive identical blocks are skipped. Each block is followed by a
					// blank line.
					if (item != prior_item)
					{
						this.ExpressMailCommitmentInfo += item + System.Environment.NewLine + System.Environment.NewLine;
					}
					prior_item = item;
				}
				// Trim removes the final pair of newlines, and the Length test below can then see
				// an empty result.
				this.ExpressMailCommitmentInfo = this.ExpressMailCommitmentInfo.Trim();

				// If no Location was found, no message appears at all.
				if (this.ExpressMailCommitmentInfo.Length > 0)
				{
					// Example header: "For Priority Mail Express sent 03/04 to Springfield, IL
					// 62701 the USPS commits to:", followed by a blank line and the blocks.
					this.ExpressMailCommitmentInfo = "For Priority Mail Express sent " + date_shipped + " to " + city + ", " + state + " " + zipcode + " the USPS commits to:" +
						System.Environment.NewLine +
						System.Environment.NewLine +
						this.ExpressMailCommitmentInfo;

					System.Windows.Forms.MessageBox.Show(ExpressMailCommitmentInfo,
						"Priority Mail Express Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				}
			}
		} // end ExpressMailCommitmentInfoWorker_RunWorkerCompleted

		private void ExpressMailCommitmentLBL_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			this.GetExpressMailCommitmentInfo();
		}

		private void WebStorePostbackStatusWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			// Invoke runs CheckWebStorePostBackStatus on the UI thread and blocks the worker until
			// it ends. An exception thrown there is rethrown here and reaches RunWorkerCompleted
			// as e.Error.
			this.Invoke(new DelegateCheckWebStorePostBackStatus(this.CheckWebStorePostBackStatus));			
		}

		private void WebStorePostbackStatusWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// If web service call failed notify user unless exception is for not owned or dialog has been shown
			if ((e.Error != null) && (e.Error.Message.IndexOf("PostbackNotOwned") < 0) && (!Form1.bWebStorePostbackStatusErrorDialogShown))
			{
				// The static flag is set before the dialog so only one error dialog is shown. This
				// branch leaves it set, which also blocks the reminder prompt further down.
				Form1.bWebStorePostbackStatusErrorDialogShown = true;
				// The inner exception's message is preferred as the detail text when it is present
				// and not empty.
				SLK.Utilities.DetailMessageBox detail_dialog = new SLK.Utilities.DetailMessageBox("An error occurred while attempting to post back shipment data to the web store.", 
					e.Error.InnerException != null && e.Error.InnerException.Message.Length > 0 ? e.Error.InnerException.Message : e.Error.Message, AppTitle);
				detail_dialog.Owner = this;
				detail_dialog.ShowDialog();
			}

			// If the user has selected a row refresh row detail
			if (this.PostageLogDataGridView.CurrentRow != null)
			{
				// The detail pane is redrawn because the postback may have changed the selected
				// row's status.
				this.ShowPostageLogItemDetail(this.PostageLogDataGridView.CurrentRow.Index);
			}

			// Look for unposted web store shipments, show message if some records found
			bool unposted_data_found = false;
			foreach (DataGridViewRow gridrow in this.PostageLogDataGridView.Rows)
			{
				// The DBNull test must come first, because casting DBNull to int would throw.
				// Status 2 is the value this code labels as a failed update.
				if ((gridrow.Cells["WEBSTORE_POSTBACK_STATUS"].Value != DBNull.Value) && ((int)gridrow.Cells["WEBSTORE_POSTBACK_STATUS"].Value == 2))
				{
					gridrow.Cells["StatusText"].Value = "Web store update failed";
					// Every failed row gets the status text, but only rows not already cancelled
					// with "Y" count toward showing the prompt.
					if ((gridrow.Cells["WEBSTORE_POSTBACK_CANCELLED"].Value == DBNull.Value) || (gridrow.Cells["WEBSTORE_POSTBACK_CANCELLED"].Value.ToString() != "Y"))
					{
						unposted_data_found = true;
					}
				}
			}

			// The prompt is skipped while the error dialog flag is set.
			if (unposted_data_found && (!Form1.bWebStorePostbackStatusErrorDialogShown))
			{
				// Switch to the postage log tab if it is not selected
				if (this.MainTabControl.SelectedTab != this.tabPostageLogPage)
				{
					this.MainTabControl.SelectTab(this.tabPostageLogPage);
				}

				// The reminder dialog is shown only when CheckReminder returns false for this key.
				if (!CheckReminder("Webstore Post-Back Failed"))
				{
					string msg = "Web store shipment status and tracking information could not be updated for some orders due to an API service failure or data error.  " + System.Environment.NewLine +
						System.Environment.NewLine +
						"Update your web store by:" +
						System.Environment.NewLine +
						System.Environment.NewLine +
						"Copying the tracking numbers from the Postage Log to the eBay or Amazon website" +
						System.Environment.NewLine +
						"--OR--" +
						System.Environment.NewLine +
						"Right-clicking on the Postage Log records and selecting 'Retry web store shipment data update'";

					DoNotRemindMeAgainDialog reminderForm = 
						new DoNotRemindMeAgainDialog(this.Icon, msg, AppTitle, "Webstore Post-Back Failed");
					
					// The flag is held while the modal dialog is open and cleared afterwards. A
					// completion that runs during the dialog's message loop therefore shows
					// neither the error dialog nor a second reminder.
					Form1.bWebStorePostbackStatusErrorDialogShown = true;
					reminderForm.ShowDialog();
					Form1.bWebStorePostbackStatusErrorDialogShown = false;

					// If user checked 'do not show' mark the failed records as cancelled
					if (reminderForm.DoNotRemindMeAgain == true)
					{
						// Every status-2 row is cancelled, including rows already marked "Y". The
						// change is saved through PostageLog by reference and tracking ID, and the
						// grid cells are updated too, so the next pass does not count these rows.
						foreach (DataGridViewRow gridrow in this.PostageLogDataGridView.Rows)
						{
							if ((gridrow.Cells["WEBSTORE_POSTBACK_STATUS"].Value != DBNull.Value) && ((int)gridrow.Cells["WEBSTORE_POSTBACK_STATUS"].Value == 2))
							{
								Form1.PostageLog.UpdateWebStorePostBackCancelledStatus(gridrow.Cells["REFERENCE_ID1"].Value.ToString(), gridrow.Cells["TRACKING_ID"].Value.ToString(), true);
								gridrow.Cells["StatusText"].Value = string.Empty;
								gridrow.Cells["WEBSTORE_POSTBACK_CANCELLED"].Value = "Y";
							}
						}
					}
				} // end if (!CheckReminder("Webstore Post-Back Failed"))
			} // end if (unposted_data_found && (!Form1.bWebStorePostbackStatusErrorDialogShown))
		}

		#region Mailer Service Availability routines

		/// <summary>
		/// Executes USPS Web Tool to obtain nearby Hold For Pickup Express Mail service locations 
		/// </summary>
		/// <param name="byZipcode">Search by zip code or by city/state</param>
		private void GetEmHfpuLocations(ref OrderRecord orderrecord, bool byZipcode)
		{
			// Execute USPS Web Tool URL
			string uspsurl = @"http://production.shippingapis.com/ShippingAPI.dll?HFPFacilityInfo&XML=";
			// AppMode selects which of the two credential pairs goes into the request.
			if ((Form1.AppMode == "CNSBP") || (Form1.AppMode == "CNSBPCAT"))
			{
				uspsurl += @"<HFPFacilityInfoRequest USERID=""USPS_WEBTOOLS_USERID_A"" PASSWORD=""USPS_WEBTOOLS_PASSWORD_A"">";
			}
			else
			{
				uspsurl += @"<HFPFacilityInfoRequest USERID=""USPS_WEBTOOLS_USERID_B"" PASSWORD=""USPS_WEBTOOLS_PASSWORD_B"">";
			}

			// A ZIP search sends empty city and state, and a city/state search sends an empty ZIP.
			if (byZipcode)
			{
				uspsurl += @"<PickupCity>" + string.Empty + @"</PickupCity><PickupState>" + string.Empty + @"</PickupState><PickupZIP>" + orderrecord.PostalCode + @"</PickupZIP>";
			}
			else
			{
				uspsurl += @"<PickupCity>" + orderrecord.City + @"</PickupCity><PickupState>" + orderrecord.State + @"</PickupState><PickupZIP>" + string.Empty + @"</PickupZIP>";
			}

			uspsurl += @"<PickupZIP4>" + string.Empty + @"</PickupZIP4><Service/></HFPFacilityInfoRequest>";

			// A null XmlResolver stops Load from fetching any external resources named in the
			// response.
			XmlDocument xdoc = new XmlDocument();
			xdoc.XmlResolver = null;

			try
			{
				WebRequest request;
				request = System.Net.WebRequest.Create(uspsurl);
				request.ContentType = "application/x-www-form-urlencoded";
				// 30000 ms gives each call a 30 second timeout.
				request.Timeout = 30000;
				// Include Quatalix version for statistics
				request.Headers.Add("Quatalix-Account", Form1.OutboundAccount.AccountNumber);
				request.Headers.Add("Quatalix-Client-Software", "QuatalixPro");
				request.Headers.Add("Quatalix-Client-Version", Form1.AppVersion.ToString());
				request.Headers.Add("Quatalix-Client-LogId", System.Guid.NewGuid().ToString());

				// Attach http proxy information if required
				if (ActiveProfile.HttpProxy != "")
				{
					AttachHttpProxy(request);
				}

				// Execute USPS web call
				WebResponse response;
				// GetResponse throws on network or HTTP failure. The empty catch at the end of
				// this method then ends the lookup quietly, and any facilities already added stay
				// in PostOfficeOptions.
				response = request.GetResponse();
				using (response)
				{
					Stream stream = response.GetResponseStream();
					xdoc.Load(stream);
				}

				// If USPS returns an error element return; 
				// A facility list Xpath lookup can also be used to check error status
				if (xdoc["Error"] != null)
				{
					// This is the same root-level Error test as in the commitment handler, and it
					// leaves orderrecord unchanged.
					return;
				}

				XmlNode currNode = xdoc.DocumentElement;

				foreach (XmlNode node in currNode)
				{
					// Each Facility must contain all seven elements read below. A missing one
					// throws and ends the loop through the outer catch.
					if (node.Name == "Facility")
					{
						// Get the list of entr facility codes.
						PostOffice postoffice = new PostOffice();
						postoffice.FacilityID = node["FacilityID"].InnerText;
						postoffice.Name = node["FacilityName"].InnerText;
						postoffice.Address1 = node["FacilityAddress"].InnerText;
						postoffice.City = node["FacilityCity"].InnerText;
						postoffice.State = node["FacilityState"].InnerText;
						postoffice.Zip5 = node["FacilityZIP"].InnerText;
						postoffice.ZipPlus4 = node["FacilityZIP4"].InnerText;
						// Facilities are appended and the list is not cleared here, so calling
						// this twice for one record adds entries again.
						orderrecord.PostOfficeOptions.Add(postoffice);
					}
				}

				// If the list contains records
				if (orderrecord.PostOfficeOptions.Count >= 1)
				{
					// If the Yahoo API returned data calculate the distance from this address to the postoffice
					if (!this.yahooApiError)
					{
						// Build the address for the yahoo geocode lookup
						string address = string.Empty;
						// Only one address line is used, preferring Address3, then Address2, then
						// Address1. Example: "12 Main St,Springfield+IL+62701".
						if (orderrecord.Address3.Length > 0)
						{
							address += orderrecord.Address3 + ",";
						}
						else if (orderrecord.Address2.Length > 0)
						{
							address += orderrecord.Address2 + ",";
						}
						else if (orderrecord.Address1.Length > 0)
						{
							address += orderrecord.Address1 + ",";
						}
						address += orderrecord.City + "+" + orderrecord.State + "+" + orderrecord.PostalCode;
						// GetYahooGeocode sets yahooApiError on failure, which is why the flag is
						// tested again before distances are computed.
						Location destination_location = this.GetYahooGeocode(address);

						// Stop calculating distance if Yahoo API error
						if (!this.yahooApiError)
						{
							foreach (PostOffice postoffice in orderrecord.PostOfficeOptions)
							{
								string postoffice_address = string.Empty;
								if (postoffice.Address3.Length > 0)
								{
									postoffice_address += postoffice.Address3 + ",";
								}
								else if (postoffice.Address2.Length > 0)
								{
									postoffice_address += postoffice.Address2 + ",";
								}
								else if (postoffice.Address1.Length > 0)
								{
									postoffice_address += postoffice.Address1 + ",";
								}
								postoffice_address += postoffice.City + "+" + postoffice.State + "+" + postoffice.Zip5;

								// Get the geocode for the postoffice
								Location postoffice_location = this.GetYahooGeocode(postoffice_address);

								// Calculate the distance
								postoffice.Distance = Utilities.CalculateDistance(destination_location.Latitude, destination_location.Longitude, postoffice_location.Latitude, postoffice_location.Longitude);

								// Give Yahoo a move between calls to avoid too many concurrent connections
								this.Wait(250);
							}

							// Order the list by closeness to the address
							orderrecord.PostOfficeOptions.Sort();
						}
					}

					// Assign the first facility object to the orderrecord

					orderrecord.PostOffice = (PostOffice)orderrecord.PostOfficeOptions[0];
				}
			}
			catch 
			{
			}
		}

		/// <summary>
		/// Google Maps Directions API call returning driving distance
		/// https://developers.google.com/maps/documentation/directions/#UnitSystems
		/// </summary>
		private int GetGoogleMapsDistance(OrderRecord orderrecord, PostOffice postoffice)
		{
			// Default the return value to the maximum
			int minimum_distance = int.MaxValue;

			// Execute Google Maps Diretions URL
			string uspsurl = @"http://maps.googleapis.com/maps/api/directions/xml?origin=";

			// Add from address
			uspsurl += orderrecord.Address1.Length > 0 ? orderrecord.Address1 + "," : String.Empty;
			uspsurl += orderrecord.Address2.Length > 0 ? orderrecord.Address2 + "," : String.Empty;
			uspsurl += orderrecord.Address3.Length > 0 ? orderrecord.Address3 + "," : String.Empty;
			// All non-empty address lines are joined with commas, then city, state and ZIP are
			// joined with spaces. Example: "12 Main St,Springfield IL 62701".
			uspsurl += orderrecord.City + " " + orderrecord.State + " " + orderrecord.PostalCode;

			uspsurl += "&destination=";

			// Add to address
			uspsurl += postoffice.Address1.Length > 0 ? postoffice.Address1 + "," : String.Empty;
			uspsurl += postoffice.Address2.Length > 0 ? postoffice.Address2 + "," : String.Empty;
			uspsurl += postoffice.Address3.Length > 0 ? postoffice.Address3 + "," : String.Empty;
			// Only the destination includes Address4.
			uspsurl += postoffice.Address4.Length > 0 ? postoffice.Address4 + "," : String.Empty;
			uspsurl +=  postoffice.City + " " + postoffice.State + " " + postoffice.Zip5;

			uspsurl += "&sensor=false";


			XmlDocument xdoc = new XmlDocument();
			xdoc.XmlResolver = null;

			try
			{
				WebRequest request;
				request = System.Net.WebRequest.Create(uspsurl);
				request.ContentType = "application/x-www-form-urlencoded";
				request.Timeout = 30000;

				// Attach http proxy information if required
				if (ActiveProfile.HttpProxy != "")
				{
					AttachHttpProxy(request);
				}

				// Execute Google Maps web call
				WebResponse response;
				response = request.GetResponse();
				using (response)
				{
					Stream stream = response.GetResponseStream();
					xdoc.Load(stream);
				}

				XmlNode xn_root = xdoc.DocumentElement;

				// If an error occurred while trying to connect to Google Maps
				if ((xn_root["status"] == null) || (xn_root["status"].InnerText != "OK"))
				{
					// int.MaxValue is the result for any failure, so a caller comparing results
					// will rank a failed lookup as the farthest.
					return minimum_distance;
				}

				// Only the first route and its first leg are read. If either is missing, the
				// exception is caught and int.MaxValue is returned.
				XmlNode route = xn_root.SelectSingleNode("route");
				XmlNode leg = route.SelectSingleNode("leg");
				XmlNode distance = leg.SelectSingleNode("distance");

				// The Directions API gives this distance value in metres.
				minimum_distance = Convert.ToInt32(distance["value"].InnerText);
			}
			catch
			{
				return minimum_distance;
			}
			return minimum_distance;
		}

		/// <summary>
		/// Looks up the latitude and longitude of an address with the Yahoo geocode service
		/// http://developer.yahoo.com/geo/placefinder/guide/requests.html
		/// http://developer.yahoo.com/geo/placefinder/guide/responses.html
		/// </summary>
		private Location GetYahooGeocode(string address)
		{
			Location location = new Location();

			// The address is placed into the query string as given.
			string geourl = @"http://where.yahooapis.com/geocode?q=" + address + "&flags=C&appid=YAHOO_APP_ID";

			XmlDocument xdoc = new XmlDocument();
			xdoc.XmlResolver = null;

			try
			{
				WebRequest request;
				request = System.Net.WebRequest.Create(geourl);
				request.ContentType = "application/x-www-form-urlencoded";
				request.Timeout = 30000;
				if (ActiveProfile.HttpProxy != "")
				{
					AttachHttpProxy(request);
				}
				WebResponse response;
				response = request.GetResponse();
				using (response)
				{
					Stream stream = response.GetResponseStream();
					xdoc.Load(stream);
				}

				XmlNode xn_root = xdoc.DocumentElement;

				// If an error occurred while trying to connect to Yahoo
				if ((xn_root["Error"] == null) || (xn_root["Error"].InnerText != "0"))
				{
					// The flag is never cleared in this method, so after one failure every later
					// facility lookup skips geocoding and keeps the USPS order, as the warning
					// says.
					this.yahooApiError = true;
					MessageBox.Show("Unable to get location details needed to refine the Priority Mail Express Hold for Pickup facility list. The first facility returned by the USPS Web Tools function will be used for the remaining records. That facilty may not be the closest to the recipient.",
						Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					// The returned Location keeps its default coordinates.
					return location;
				}

				// Only the first Result is used.
				XmlNode xn_results = xn_root.SelectSingleNode("Result");
				location.Latitude = Convert.ToDouble(xn_results["latitude"].InnerText);
				location.Longitude = Convert.ToDouble(xn_results["longitude"].InnerText);
			}
			catch
			{
				this.yahooApiError = true;
				MessageBox.Show("Unable to get location details needed to refine the Priority Mail Express Hold for Pickup facility list. The first facility returned by the USPS Web Tools function will be used for the remaining records. That facilty may not be the closest to the recipient.",
					Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return location;
			}
			return location;
		}

		/// <summary>
		/// Create a proxy object and attach it to the request
		/// </summary>
		private bool AttachHttpProxy(WebRequest request)
		{
			System.Uri proxyURI = new Uri(ActiveProfile.HttpProxy + ":" + ActiveProfile.HttpProxyPort);
			System.Net.WebProxy proxyObject = new WebProxy();
			proxyObject.Address = proxyURI;
			proxyObject.Credentials = new NetworkCredential(ActiveProfile.HttpProxyUser, ActiveProfile.HttpProxyPassword);

			try
			{
				// Only the assignment is guarded. The callers in this code ignore the bool that is
				// returned.
				request.Proxy = proxyObject;
			}
			catch(Exception ex)
			{
				DetailMessageBox detailDialog = new DetailMessageBox("Unable to connect to proxy server.", ex.ToString(), Form1.AppTitle);
				detailDialog.Owner = this;
				detailDialog.ShowDialog();
				System.GC.Collect();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Get the internet proxy address
		/// </summary>
		public static WebProxy GetProxy()
		{
			// This static version has no error handling, so a bad proxy setting throws to the
			// caller.
			System.Uri proxyURI = new Uri(ActiveProfile.HttpProxy + ":" + ActiveProfile.HttpProxyPort);
			System.Net.WebProxy proxyObject = new WebProxy();
			proxyObject.Address = proxyURI;
			proxyObject.Credentials = new NetworkCredential(ActiveProfile.HttpProxyUser, ActiveProfile.HttpProxyPassword);

			return proxyObject;
		}

		/// <summary>
		/// Used for XP environment only...
		/// </summary>
		private Rebex.Net.Proxy GetWebProxyXP()
		{
			// When no proxy is set, or it is "Default", this default-constructed object is
			// returned unchanged.
			Rebex.Net.Proxy proxyObject = new Rebex.Net.Proxy();

			try
			{
				if ((ActiveProfile.HttpProxy.Length > 0) && (ActiveProfile.HttpProxy != "Default"))
				{
					int port_proxy = 0;
					try
					{
						// A port that cannot be parsed becomes 0.
						port_proxy = Convert.ToInt32(ActiveProfile.HttpProxyPort);
					}
					catch
					{
						port_proxy = 0;
					}
					// This creates an HTTP CONNECT proxy that uses the profile's user name and
					// password.
					proxyObject = new Rebex.Net.Proxy(Rebex.Net.ProxyType.HttpConnect, ActiveProfile.HttpProxy, port_proxy);
					proxyObject.Credentials = new NetworkCredential(ActiveProfile.HttpProxyUser, ActiveProfile.HttpProxyPassword);
				}
			}
			catch (Exception ex)
			{
				DetailMessageBox dialog = new DetailMessageBox("Could not read proxy server settings.", ex.Message, Form1.AppTitle, true);
				dialog.Owner = this;
				dialog.ShowDialog();
			}
			return proxyObject;
		}
		#endregion

		#region For MOM only.. used to spit out country.datafile codes
		private string GetCountryNameMOM(string CodeToFind)
		{
			// Look up the code in the country file and return its name
			// If we did not find one, just return the input string

			StreamReader TheReader;
			string[] CountryRecord;

			StringBuilder buff = new StringBuilder(5, 10);

			SLK.Utilities.DetailMessageBox dialog;
			
			// An empty code skips the file and is returned as it is.
			if (CodeToFind.Length > 0)
			{
				// Open the file and look for the code
				string path_n_name = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\momcountry.csv";
				try
				{
					// If the file cannot be opened, the user sees a dialog and the method returns
					// "" instead of the code.
					TheReader = File.OpenText(path_n_name);
				}
				catch(Exception ex)
				{
					dialog = new SLK.Utilities.DetailMessageBox("File " + System.IO.Path.GetFileName(path_n_name) + " was not found or could not be opened!", ex.ToString(), AppTitle);
					dialog.Owner = this;
					dialog.ShowDialog();
					return "";
				}

				string TextLine = " ";
				while (TextLine != null)
				{
					TextLine = TheReader.ReadLine();
					if (TextLine == null) break;						// End of file

					// Quotes are removed before splitting, so quoted fields compare as bare text.
					TextLine = RemoveQuotes(TextLine);

					// Each line is tab-separated, with the code in column 0 and the name in column
					// 1. Example: "\"US\"\t\"United States\"" matches "US" and returns "UNITED
					// STATES". A matching line with no tab throws on column 1.
					CountryRecord = TextLine.Split('\t');

					// An empty first column ends the search, and the input code is returned.
					if (CountryRecord[0].Length == 0)
						break;								// Last Line was empty  Shouldnt happen, but just to be sure...

					// buff has a maximum capacity of 10, so a code longer than 10 characters
					// throws here. That exception is not caught.
					buff.Length = 0;
					buff.Insert(0,CountryRecord[0].Trim());

					if (buff.ToString() == CodeToFind)
					{
						TheReader.Close();
						return CountryRecord[1].Trim().ToUpper();
					}
				}

				TheReader.Close();
			}

			return CodeToFind;
		}
		private string RemoveQuotes(string Input)
		{
			// The maximum capacity of 1000 means a line longer than 1000 characters throws.
			StringBuilder buff = new StringBuilder(Input.Length, 1000);
			buff.Insert(0,Input);

			buff.Replace("\"","");

			return buff.ToString();
		}
		#endregion

		#region DAZzle PrintForms routines
		private int ReturnDAZzleLayoutCode(string layout_path)
		{
			try
			{
				using (StreamReader reader = new StreamReader(layout_path))
				{
					string text = string.Empty;
					while ((text = reader.ReadLine()) != null)
					{
						// Only the first line starting with "TypeOption1=" decides the result.
						if (text.StartsWith("TypeOption1="))
						{
							// 12 is the length of "TypeOption1=", so this is the text after the
							// equals sign.
							string s_type_opt1 = text.Substring(12);
							int form_type = Convert.ToInt32(s_type_opt1);
							// Values below 3000 are shifted up by 3000. For example, 5 gives 3005
							// and 3010 stays 3010.
							if (form_type < 3000)
							{
								return 3000 + form_type;
							}
							return form_type;
						}
					}
				}
			}
			catch
			{
				// A file that cannot be read or a value that is not a number gives 0, and so does
				// a file with no matching line.
				return 0;
			}
			return 0;
		}
		#endregion

		private void CollectOnDeliveryLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			CollectOnDeliveryForm1 COD = new CollectOnDeliveryForm1();

			OrderRecord po = null;
			COD.Owner = this;
			COD.OrderRecord = orderLookUpRecord;
			GetCodOptionsFromProfile(COD.OrderRecord);
			COD.SetCODAmount();
			// On any result other than OK, the checkbox, profile and postage display are left as
			// they were.
			if (COD.ShowDialog() != DialogResult.OK) return;

			po = COD.OrderRecord;

			// If the box was unchecked, setting Checked raises CodCB_CheckedChanged, which applies
			// COD to the record and refreshes the service controls.
			CodCB.Checked = true;
			orderLookUpRecord.CodOptions = po.CodOptions;
			orderLookUpRecord.CodAmount = po.CodAmount;
			// With no declared value, the COD amount becomes the value. It is shown as currency
			// (25 shows as "$25.00" in a US culture), and insurance is unchecked.
			if (orderLookUpRecord.Value == 0)
			{
				orderLookUpRecord.Value = po.CodAmount;
				ValueTB.Text = po.CodAmount.ToString("c2");
				UseInsuranceCBox.Checked = false;
			}

			// The chosen COD options are written back to the active profile.
			SetCodOptionsInProfile(po);

			// Turn on COD for partial entry
			ActiveProfile.bCOD = true;

			UpdatePostageDisplay();
		}

		/// <summary>
		/// COD as a service option
		/// </summary>
		private void CodCB_CheckedChanged(object sender, System.EventArgs e)
		{
			// Changes made before initialization finishes are ignored.
			if (initialize_done)
			{
				decimal decValue = 0;
				try
				{
					// "$" is removed before parsing. Text that cannot be parsed leaves decValue at
					// 0.
					decValue = Convert.ToDecimal(ValueTB.Text.Replace("$", "").Trim());
				}
				catch
				{
				}
				// COD can be turned on without a COD amount only when the value is above 0 and at
				// most 1,000,000. For example, "$0.00" is refused.
				if (CodCB.Checked && orderLookUpRecord.CodAmount == 0)
					if (decValue <= 0 || decValue > 1000000)
					{
						MessageBox.Show("Enter a package value to enable COD", AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
						// The handler is detached while the box is unchecked, so this handler does
						// not run again for that change.
						CodCB.CheckedChanged -= new System.EventHandler(this.CodCB_CheckedChanged);
						CodCB.Checked = false;
						CodCB.CheckedChanged += new System.EventHandler(this.CodCB_CheckedChanged);
						ValueTB.Focus();
						ValueTB.SelectAll();
						return;
					}

				if (ForceCODwithHFPU)
				{
					// The COD/Hold For Pickup rule applies from the rate date onward, or at any
					// time when ForceJan2017Features is set.
					if (DateTime.Now >= Quatalix.Rates.RateDll.PostageRateJan2017 || ForceJan2017Features)
					{
						// This notice only informs the user. This method does not set Hold For
						// Pickup itself.
						if (CodCB.Checked && !HoldForPickupCB.Checked)
						{
							if (!CheckReminder("COD requires HFPU"))
							{
								DoNotRemindMeAgainDialog doNotRemindMeForm =
									new DoNotRemindMeAgainDialog(this.Icon, "Hold For Pickup is required for COD shipments. Hold For Pickup will be turned on.", Form1.AppTitle, "COD requires HFPU");
								doNotRemindMeForm.ShowDialog();
							}
						}
					}
				}

				this.Cursor = Cursors.WaitCursor;
				// A disabled box counts as off even if it is checked.
				orderLookUpRecord.Cod = CodCB.Checked && CodCB.Enabled;
				this.Cursor = Cursors.Default;

				if (ForceCODwithHFPU)
				{
					if (DateTime.Now >= Quatalix.Rates.RateDll.PostageRateJan2017 || ForceJan2017Features)
					{
						// If COD is still on but the record ended up without hold for pickup, COD
						// is turned back off on the box and on the record.
						if (orderLookUpRecord.Cod && !orderLookUpRecord.HoldForPickup)
						{
							// The handler is detached again so unchecking the box and clearing the
							// record do not start this handler a second time.
							CodCB.CheckedChanged -= new System.EventHandler(this.CodCB_CheckedChanged);
							CodCB.Checked = false;
							orderLookUpRecord.Cod = false;
							CodCB.CheckedChanged += new System.EventHandler(this.CodCB_CheckedChanged);
							if (!CheckReminder("No HFPU facility"))
							{
								DoNotRemindMeAgainDialog doNotRemindMeForm =
									new DoNotRemindMeAgainDialog(this.Icon, "No Hold for Pickup facility found for this address. COD and Hold For Pickup will be turned off.", Form1.AppTitle, "No HFPU facility");
								doNotRemindMeForm.ShowDialog();
							}
						}
					}
				}

				if (ForceCODwithHFPU)
				{
					if (DateTime.Now >= Quatalix.Rates.RateDll.PostageRateJan2017 || ForceJan2017Features)
					{
						// The Hold For Pickup box is set to match the record without running its
						// own handler.
						HoldForPickupCB.CheckedChanged -= new System.EventHandler(this.HoldForPickupCB_CheckedChanged);
						HoldForPickupCB.Checked = orderLookUpRecord.HoldForPickup;
						HoldForPickupCB.CheckedChanged += new System.EventHandler(this.HoldForPickupCB_CheckedChanged);
					}
				}

				// The selected item is assumed to be a MailClass and not null. Only
				// MailClassServiceMatrix is checked for null.
				MailClass mc = (MailClass)MailClassCB.SelectedItem;
				if (mc.MailClassServiceMatrix != null)
				{
					// The COD flag is copied to the combo box's MailClass and to the record's
					// MailClass.
					mc.MailClassServiceMatrix.COD = this.CodCB.Checked;
					orderLookUpRecord.MailClass.MailClassServiceMatrix.COD = this.CodCB.Checked;
				}

				// USPS insurance is unchecked and disabled while COD is on.
				if (CodCB.Checked && ActiveProfile.InsuranceType == "USPS")
				{
					UseInsuranceCBox.Checked = false;
					UseInsuranceCBox.Enabled = false;
				}

				if (CodCB.Checked)
				{
					// For these services, turning on COD turns on Signature Required and enables
					// its box.
					if (mc.MailService == MailService.ExpressMail ||
						mc.MailService == MailService.ExpressMailInternational ||
						mc.MailService == MailService.FirstClassMail ||
						mc.MailService == MailService.PriorityMail ||
						mc.MailService == MailService.Package
						)
					{
						SignatureRequiredCB.Enabled = true;
						SignatureRequiredCB.Checked = true;
					}
				}

				// The refresh runs in this order: tracking choices, then postage, then which
				// service controls are enabled.
				PopulateTrackingCB(orderLookUpRecord.TrackingOptions);
				this.UpdatePostageDisplay();

				EnableDisableServiceOptionControls();
			}
		}

		/// <summary>
		/// U.s. Customs forms help
		/// </summary>
		private void menuItem16_Click_2(object sender, System.EventArgs e)
		{
			// This opens a fixed USPS customs help page through OpenWebPage.
			OpenWebPage("https://hdusps.esecurecare.net/cgi-bin/hdusps.cfg/php/enduser/std_adp.php?p_faqid=6690&p_created=1106684153&p_sid=1l4jpTji&p_accessibility=0&p_lva=6690&p_sp=cF9zcmNoPTEmcF9zb3J0X2J5PSZwX2dyaWRzb3J0PSZwX3Jvd19jbnQ9NTkmcF9wcm9kcz0wJnBfY2F0cz0mcF9wdj0mcF9jdj0mcF9zZWFyY2hfdHlwZT1hbnN3ZXJzLnNlYXJjaF9ubCZwX3BhZ2U9MSZwX3NlYXJjaF90ZXh0PWN1c3RvbXM*&p_li=&p_topview=1");
		}

		/// <summary>
		/// U.s. Customs forms
		/// </summary>
		private void menuItem19_Click(object sender, System.EventArgs e)
		{
			// This opens the USPS customs forms site.
			OpenWebPage("https://webapps.usps.com/customsforms/");
		}

		/// <summary>
		/// Insurance value
		/// </summary>
		private void ValueTB2_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The text is cleaned by Utilities.CleanNumberString before it is converted.
				decimal value = Convert.ToDecimal(Utilities.CleanNumberString(this.ValueTB.Text));
				// A value above 21,474,836 is reset to 0. For example, 30000000 becomes "$0.00".
				// Writing Text raises this handler again, and that second pass sees 0.
				if (value > 21474836m)
				{
					value = 0;
					ValueTB.Text = value.ToString("C2");
				}
				orderLookUpRecord.Value = value;
			}
			catch
			{
				// Text that cannot be parsed sets the record's value to 0 but leaves the typed
				// text as it is.
				orderLookUpRecord.Value = 0;
			}

			// Update profile class value
			ActiveProfile.InsuranceAmount = ValueTB.Text.Trim();
			// The profile keeps the raw text. Whether the insurance box is enabled follows the
			// record's InsuranceEnabled.
			UseInsuranceCBox.Enabled = orderLookUpRecord.InsuranceEnabled;

			if (ActiveProfile.bInsuranceThreshold && UseInsuranceCBox.Enabled)
			{
				// The threshold test is strictly greater than. With a threshold of 100, a value of
				// 100 stays unchecked and 100.01 is checked.
				this.UseInsuranceCBox.Checked = (orderLookUpRecord.Value > ActiveProfile.InsuranceThresholdAmt);
			}
			// The record is insured only when the box is both checked and enabled.
			orderLookUpRecord.Insurance = UseInsuranceCBox.Checked && UseInsuranceCBox.Enabled;

			if (ActiveProfile.InsuranceType == "USPS")
			{
				// Above 500 the label gains the signature note. For example, 600 gives "USPS
				// Insurance (sig. service included)" and 500 keeps the plain label.
				int limit = 500;
				string label = "USPS Insurance";
				if (orderLookUpRecord.Value > limit)
				{
					label += " (sig. service included)";
				}

				foreach (ServiceOptionClass option in InsuranceOption)
				{
					option.Description = label;
				}
			}
			if (this.UseInsuranceCBox.Checked && ActiveProfile.InsuranceType == "USPS")
			{
				// Country names are compared in upper case, so letter case does not matter.
				if (orderLookUpRecord.Country.CountryName.ToUpper() == "LEBANON" || orderLookUpRecord.Country.CountryName.ToUpper() == "CAMEROON")
				{
					MessageBox.Show("USPS shipping insurance is not available to the selected country.", Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					this.UseInsuranceCBox.Checked = false;
				}
			}

			MailClass mc = (MailClass)MailClassCB.SelectedItem;
			// Service option controls are updated only when a mail class is selected.
			if (mc != null)
			{
				// Update Service Availability		
				EnableDisableServiceOptionControls();
			}

			PopulateTrackingCB(orderLookUpRecord.TrackingOptions);
			this.UpdatePostageDisplay();
			// The status label shows the enum description of the record's address status.
			this.AddressStatusLBL0.Text = Helper.GetEnumDescription(orderLookUpRecord.Status.Status);
		}
	}
}
