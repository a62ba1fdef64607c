/*
 * Part of the main form that draws label, commercial invoice, SCAN form and manifest images onto
 * printed pages, and signs postage accounts in through web services. Each PrintPage handler reads
 * the printer's physical offsets, uses a page counter to decide whether another page follows,
 * calls its matching draw method and then advances the counter, so a print job starts at whatever
 * value that counter holds. The draw methods either decode a base64 image into a bitmap or draw
 * raw EPL2 or ZPLII text, and they wrap any failure in an ApplicationException. The login methods
 * show a progress message through Invoke, restore the previous status text in a finally block, and
 * copy a token or credentials back onto the PostageAccount. The remaining helpers escape XML text,
 * format weights, and pump window messages while they wait for a scale or an output file.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Text;
using System.Xml.Serialization;
using System.Data.SqlTypes;
using FirebirdSql.Data.FirebirdClient;
using System.IO;
using System.ServiceModel;
using System.Threading;
using System.Web;
using Rebex.Net;

using System.Collections.Generic;
using Xceed.Grid;
using Xceed.Grid.Editors;
using System.CodeDom.Compiler;
using System.CodeDom;


using TalleRel.Plugins.Interfaces;
using TalleRel.AddressBook;
using TalleRel.Plugins;
using TalleRel.Common;

using Quatalix.Galaxy.GetCountryRulesByVersionService;

namespace Quatalix.Galaxy
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		#region Label printing methods
		/// <summary>
		/// Draws one page of the label held in elsLabelData. For EPL2 or ZPLII the raw printer text
		/// is drawn in 9-point Arial at the given offsets. Every other format is decoded from
		/// base64 and drawn from the page origin by _DrawImageAtItsSize, so the offsets only affect
		/// the text branch. A single Base64LabelImage takes precedence over the per-page
		/// Label.Image entries, which are indexed by elsLabelDataPage.
		/// </summary>
		private void _DrawLabelImage(System.Drawing.Graphics grfx, System.Single printerPhysicalMarginLeft, System.Single printerPhysicalMarginTop)
		{
			try
			{
				System.Single    boxXOffset = printerPhysicalMarginLeft;
				System.Single    boxYOffset = printerPhysicalMarginTop;

				if ((elsLabelData.ImageFormat == "EPL2") || (elsLabelData.ImageFormat == "ZPLII"))
				{
					grfx.DrawString(elsLabelData.ZebraStreamText, new System.Drawing.Font("Arial", 9), new SolidBrush(Color.Black), boxXOffset, boxYOffset);
				}
				else
				{
					System.Drawing.Bitmap	 bitmap     = null;

					byte[]                    labelBytes = null;

					// When both sources are null, labelBytes stays null, the MemoryStream
					// constructor throws, and the catch below wraps that exception.
					if (elsLabelData.Base64LabelImage != null)
					{
						labelBytes = Convert.FromBase64String(elsLabelData.Base64LabelImage);
					}
					else if (elsLabelData.Label != null)
					{
						labelBytes = Convert.FromBase64String(elsLabelData.Label.Image[elsLabelDataPage].Value);
					}

					System.IO.MemoryStream    ms = new MemoryStream(labelBytes);
					// The stream is closed only after the bitmap is disposed, because an image
					// loaded with Image.FromStream needs its stream for as long as the image is in
					// use.
					bitmap = (System.Drawing.Bitmap)System.Drawing.Image.FromStream(ms);

					_DrawImageAtItsSize(grfx, bitmap);

					bitmap.Dispose();
					bitmap = null;

					ms.Close();
					ms = null;
				}
			}
			catch(Exception exPaint)
			{
				// Any failure, such as bad base64 or unreadable image data, surfaces as an
				// ApplicationException that keeps the original as its inner exception.
				throw new System.ApplicationException("Error in DoPage", exPaint);
			}

		}

		// Draws the image at its size from its resolution, in points (Mono draws an image at one
		// page unit a pixel, and prints a hundredth of an inch as a point).
		private static void _DrawImageAtItsSize(System.Drawing.Graphics grfx, System.Drawing.Bitmap bitmap)
		{
			// The page unit is switched to points for the destination rectangle and then restored,
			// so the caller's Graphics keeps its own unit. Example: a 1200 by 1800 pixel bitmap at
			// 300 dots per inch gives 1200 * 72 / 300 = 288 by 432 points, which is 4 by 6 inches.
			GraphicsUnit pageUnit = grfx.PageUnit;
			grfx.PageUnit = GraphicsUnit.Point;
			grfx.DrawImage(bitmap,
				new RectangleF(0.0f, 0.0f, bitmap.Width * 72f / bitmap.HorizontalResolution, bitmap.Height * 72f / bitmap.VerticalResolution),
				new RectangleF(0, 0, bitmap.Width, bitmap.Height),
				GraphicsUnit.Pixel);
			grfx.PageUnit = pageUnit;
		}

		/// <summary>
		/// Draws one commercial invoice page from the label response held by gxgWizard and picks
		/// the base64 image by elsLabelDataPage: 0 selects CIImage, and 1 to 3 select the page 2 to
		/// page 4 properties. Any other page value leaves labelBytes null, so the MemoryStream
		/// constructor throws and the catch wraps the exception.
		/// </summary>
		private void _DrawCommercialInvoiceImage(System.Drawing.Graphics grfx,
			System.Single printerPhysicalMarginLeft, System.Single printerPhysicalMarginTop)
		{
			try
			{
				byte[] labelBytes = null;

				switch (elsLabelDataPage) 
				{
					case 0:
						labelBytes = Convert.FromBase64String(gxgWizard.gxggetlabelresponse.CIImage);
						break;
					case 1:
						labelBytes = Convert.FromBase64String(gxgWizard.gxggetlabelresponse.CIImagePage2);
						break;
					case 2:
						labelBytes = Convert.FromBase64String(gxgWizard.gxggetlabelresponse.CIImagePage3);
						break;
					case 3:
						labelBytes = Convert.FromBase64String(gxgWizard.gxggetlabelresponse.CIImagePage4);
						break;
				}

				System.IO.MemoryStream ms = new MemoryStream(labelBytes);
				System.Drawing.Bitmap bitmap = (System.Drawing.Bitmap)System.Drawing.Image.FromStream(ms);

				grfx.DrawImage(bitmap,
					0.0f, 0.0f,
					new RectangleF(0, 0, bitmap.Width, bitmap.Height),
					GraphicsUnit.Pixel);

				bitmap.Dispose();
				bitmap = null;

				ms.Close();
				ms = null;
			}
			catch(Exception exPaint)
			{
				throw new System.ApplicationException("Error in DoPage", exPaint);
			}

		}

		/// <summary>
		/// PrintPage handler for the commercial invoice. Starting from a counter of 0, it prints
		/// four pages: pages 0, 1 and 2 set HasMorePages and page 3 clears it. The counter is
		/// advanced after each draw.
		/// </summary>
		private void _OnPrintCommercialInvoice(object sender, PrintPageEventArgs ppea)
		{
			System.Single	offsetX, offsetY;
			System.Single	printerPhysicalMarginTop, printerPhysicalMarginLeft;
			System.Single	landscapeMarginTop;

			IntPtr		hdc;
			System.Drawing.Graphics g = ppea.Graphics;

			// The device context is held only long enough to read the physical offsets and is
			// released before any drawing, because a Graphics cannot draw while its HDC is taken.
			hdc = g.GetHdc();

			printerPhysicalMarginLeft	= Form1.GetDeviceCaps(hdc, 112); // PHYSICALOFFSETX
			printerPhysicalMarginTop	= Form1.GetDeviceCaps(hdc, 113); // PHYSICALOFFSETY

			g.ReleaseHdc(hdc);

			// Convert to inches for calcs then manipulation of margins
			printerPhysicalMarginLeft	/= ppea.Graphics.DpiX;
			// Each offset, given in device pixels, is divided by the DPI on its own axis: 75
			// pixels at 600 dots per inch becomes 0.125 inch.
			printerPhysicalMarginTop	/= ppea.Graphics.DpiY;

			// We must account for the NonPrintingBorder -----------
			offsetY	= (ppea.PageBounds.Height - g.VisibleClipBounds.Size.Height) / 100.0f;

			// With both heights in hundredths of an inch, dividing by 100 gives inches. A page
			// height of 1100 and a visible height of 1067 give 0.33 inch, and with a physical top
			// offset of 0.125 the landscape margin is 0.205 inch.
			landscapeMarginTop = offsetY - printerPhysicalMarginTop;

			// Since our page units are not inches we need to offset these in inches
			offsetX = 0;
			offsetY = 0;

			if (elsLabelDataPage < 3) // There's a single page for most of the world, but served up in 4 image formats and multi-pages for US
			{
				ppea.HasMorePages = true;
			}
			else 
			{
				ppea.HasMorePages = false;
			}

			// Both offsets are zero at this point, so the subtractions leave the 0.25-inch base
			// plus the margins. In landscape the arguments are swapped: the landscape top margin
			// is passed as x and the physical left margin as y.
			if (ppea.PageSettings.Landscape) 
			{
				_DrawCommercialInvoiceImage(g, 
					(0.25f + landscapeMarginTop ) - offsetY, // x
					(0.25f + printerPhysicalMarginLeft) - offsetX);// y
			}
			else 
			{
				_DrawCommercialInvoiceImage(g, 
					(0.25f + printerPhysicalMarginLeft) - offsetX,
					(0.25f + printerPhysicalMarginTop ) - offsetY);
			}

			// The counter advances only after a successful draw, because an exception from drawing
			// leaves the handler before this line.
			elsLabelDataPage++;
		}

		/// <summary>
		/// Follows the same path as _DrawLabelImage but uses scanLabelData and scanLabelDataPage.
		/// The difference is that the decoded bitmap's resolution is set to 300 dots per inch
		/// before drawing, so _DrawImageAtItsSize sizes each image by that value rather than by the
		/// resolution stored in the file.
		/// </summary>
		private void _DrawSCANformImage(System.Drawing.Graphics grfx,
			System.Single printerPhysicalMarginLeft, System.Single printerPhysicalMarginTop)
		{
			try
			{
				System.Single boxXOffset = printerPhysicalMarginLeft;
				System.Single boxYOffset = printerPhysicalMarginTop;

				if ((scanLabelData.ImageFormat == "EPL2") || (scanLabelData.ImageFormat == "ZPLII"))
				{
					grfx.DrawString(scanLabelData.ZebraStreamText, new System.Drawing.Font("Arial", 9), new SolidBrush(Color.Black), boxXOffset, boxYOffset);
				}
				else
				{
					System.Drawing.Bitmap bitmap = null;

					byte[] labelBytes = null;

					if (scanLabelData.Base64LabelImage != null)
					{
						labelBytes = Convert.FromBase64String(scanLabelData.Base64LabelImage);
					}
					else if (scanLabelData.Label != null)
					{
						labelBytes = Convert.FromBase64String(scanLabelData.Label.Image[scanLabelDataPage].Value);
					}

					System.IO.MemoryStream ms = new MemoryStream(labelBytes);
					bitmap = (System.Drawing.Bitmap)System.Drawing.Image.FromStream(ms);
					bitmap.SetResolution(300.0f, 300.0f);

					_DrawImageAtItsSize(grfx, bitmap);

					bitmap.Dispose();
					bitmap = null;

					ms.Close();
					ms = null;
				}
			}
			catch(Exception exPaint)
			{
				throw new System.ApplicationException("Error in DoPage", exPaint);
			}

		}

		/// <summary>
		/// PrintPage handler for the SCAN form. Only a label with ImageFormat empty or PNG and
		/// Label set can span pages: with three images, pages 0 and 1 set HasMorePages and page 2
		/// clears it. Text formats, or a label given only as Base64LabelImage, print as a single
		/// page.
		/// </summary>
		private void _OnPrintSCANform(object sender, PrintPageEventArgs ppea)
		{
			System.Single	offsetX, offsetY;
			System.Single	printerPhysicalMarginTop, printerPhysicalMarginLeft;
			System.Single	landscapeMarginTop;

			IntPtr		hdc;
			System.Drawing.Graphics g = ppea.Graphics;

			hdc = g.GetHdc();

			printerPhysicalMarginLeft	= Form1.GetDeviceCaps(hdc, 112); // PHYSICALOFFSETX
			printerPhysicalMarginTop	= Form1.GetDeviceCaps(hdc, 113); // PHYSICALOFFSETY

			g.ReleaseHdc(hdc);

			// Convert to inches for calcs then manipulation of margins
			printerPhysicalMarginLeft	/= ppea.Graphics.DpiX;
			printerPhysicalMarginTop	/= ppea.Graphics.DpiY;

			// We must account for the NonPrintingBorder -----------
			offsetY	= (ppea.PageBounds.Height - g.VisibleClipBounds.Size.Height) / 100.0f;

			landscapeMarginTop = offsetY - printerPhysicalMarginTop;

			// Since our page units are not inches we need to offset these in inches
			offsetX = 0;
			offsetY = 0;

			if ((scanLabelData.ImageFormat == "" || scanLabelData.ImageFormat == "PNG") && scanLabelData.Label != null)
			{
				if (scanLabelDataPage < (scanLabelData.Label.Image.Length -1))
				{
					ppea.HasMorePages = true;
				}
				else 
				{
					ppea.HasMorePages = false;
				}
			}
			else
			{
				ppea.HasMorePages = false;
			}

			if (ppea.PageSettings.Landscape) 
			{
				_DrawSCANformImage(g, 
					(0.25f + landscapeMarginTop ) - offsetY, // x
					(0.25f + printerPhysicalMarginLeft) - offsetX);// y
			}
			else 
			{
				_DrawSCANformImage(g, 
					(0.25f + printerPhysicalMarginLeft) - offsetX,
					(0.25f + printerPhysicalMarginTop ) - offsetY);
			}

			// Advanced after drawing, so the next call reads the next entry of Label.Image.
			scanLabelDataPage++;
		}

		/// <summary>
		/// Draws the manifest image at dhlManifest.ImageIndex from dhlManifest.Images, starting at
		/// the page origin. An index past the end of Images throws IndexOutOfRangeException, which
		/// the catch wraps like any other failure.
		/// </summary>
		private void _DrawDHLecManifestImage(System.Drawing.Graphics grfx,
			System.Single printerPhysicalMarginLeft, System.Single printerPhysicalMarginTop)
		{
			try
			{
				byte[] labelBytes = null;
				labelBytes = Convert.FromBase64String(dhlManifest.Images[dhlManifest.ImageIndex]);

				System.IO.MemoryStream ms = new MemoryStream(labelBytes);
				System.Drawing.Bitmap bitmap = (System.Drawing.Bitmap)System.Drawing.Image.FromStream(ms);
				// The resolution is overwritten to 75 dots per inch, replacing whatever resolution
				// the decoded image carried.
				bitmap.SetResolution(75.0f, 75.0f);

				grfx.DrawImage(bitmap,
					0.0f, 0.0f,
					new RectangleF(0, 0, bitmap.Width, bitmap.Height),
					GraphicsUnit.Pixel);

				bitmap.Dispose();
				bitmap = null;

				ms.Close();
				ms = null;
			}
			catch(Exception exPaint)
			{
				throw new System.ApplicationException("Error in DoPage", exPaint);
			}

		}

		/// <summary>
		/// PrintPage handler for the manifest. Paging follows dhlManifest.ImageIndex rather than a
		/// form field. More pages are signalled only when the format is empty or PNG, Images is
		/// set, and the index is before the last image.
		/// </summary>
		private void _OnPrintDHLecManifest(object sender, PrintPageEventArgs ppea)
		{
			System.Single	offsetX, offsetY;
			System.Single	printerPhysicalMarginTop, printerPhysicalMarginLeft;
			System.Single	landscapeMarginTop;

			// We must account for the NonPrintingBorder -----------
			IntPtr		hdc;
			System.Drawing.Graphics g = ppea.Graphics;

			hdc = g.GetHdc();

			printerPhysicalMarginLeft	= Form1.GetDeviceCaps(hdc, 112); // PHYSICALOFFSETX
			printerPhysicalMarginTop	= Form1.GetDeviceCaps(hdc, 113); // PHYSICALOFFSETY

			g.ReleaseHdc(hdc);

			// Convert to inches for calcs then manipulation of margins
			printerPhysicalMarginLeft	/= ppea.Graphics.DpiX;
			printerPhysicalMarginTop	/= ppea.Graphics.DpiY;

			offsetY	= (ppea.PageBounds.Height - g.VisibleClipBounds.Size.Height) / 100.0f;

			landscapeMarginTop = offsetY - printerPhysicalMarginTop;

			offsetX = 0;
			offsetY = 0;

			if ((dhlManifest.ImageFormat == "" || dhlManifest.ImageFormat == "PNG") && dhlManifest.Images != null)
			{
				if (dhlManifest.ImageIndex < (dhlManifest.Images.Length -1))
				{
					ppea.HasMorePages = true;
				}
				else 
				{
					ppea.HasMorePages = false;
				}
			}
			else
			{
				ppea.HasMorePages = false;
			}

			if (ppea.PageSettings.Landscape) 
			{
				_DrawDHLecManifestImage(g, 
					(0.25f + landscapeMarginTop ) - offsetY, // x
					(0.25f + printerPhysicalMarginLeft) - offsetX);// y
			}
			else 
			{
				_DrawDHLecManifestImage(g, 
					(0.25f + printerPhysicalMarginLeft) - offsetX,
					(0.25f + printerPhysicalMarginTop ) - offsetY);
			}

			// ImageIndex lives on dhlManifest, so the manifest object carries the page position
			// from one PrintPage call to the next.
			dhlManifest.ImageIndex ++;
		}

		#endregion//Label printing methods

		#region AccountInfoMethods
		/// <summary>
		/// Asks the label service for the account's status and returns its response. The account is
		/// identified by AccountID. It authenticates with a token fetched first through
		/// GetElsLoginToken when UserEmailPasswordLogin is set; otherwise it sends the stored
		/// password as PassPhrase.
		/// </summary>
		private EwsLabelService.AccountStatusResponse CheckAccountStatus(PostageAccount postageaccount)
		{
			Quatalix.Galaxy.EwsLabelService.EwsLabelService labelService		= new Quatalix.Galaxy.EwsLabelService.EwsLabelService();
			labelService.Url												= ServiceUrls.LabelServerUrl;

			// The service timeout is in milliseconds, so 3600000 allows one hour.
			labelService.Timeout											= 3600000;

			Quatalix.Galaxy.EwsLabelService.AccountStatusRequest    acctstatusreq    = new Quatalix.Galaxy.EwsLabelService.AccountStatusRequest();
			Quatalix.Galaxy.EwsLabelService.AccountStatusResponse    acctstatusresp    = new Quatalix.Galaxy.EwsLabelService.AccountStatusResponse();

			acctstatusreq.CertifiedIntermediary = new Quatalix.Galaxy.EwsLabelService.CertifiedIntermediary();
			acctstatusreq.CertifiedIntermediary.AccountID			= postageaccount.AccountNumber;

			if(postageaccount.UserEmailPasswordLogin)
			{
				GetElsLoginToken(ref postageaccount);
				acctstatusreq.CertifiedIntermediary.Token			= postageaccount.Token;
			}
			else
			{
				acctstatusreq.CertifiedIntermediary.PassPhrase		= postageaccount.Password;
			}

			acctstatusreq.RequesterID								= CheckPartnerId();

			acctstatusreq.RequestID									= postageaccount.AccountNumber;

			// The current status text is saved so the finally block can restore it whether or not
			// the call succeeds. The progress text is set through Invoke, which runs
			// UpdateMainStatusLBL on the form's thread and waits for it to finish.
			string originalStatus									= this.MainStatusLBL2.Text;
			base.Invoke(new DelegateUpdateMainStatusLBL(this.UpdateMainStatusLBL), new object[] { "Checking account status..." });

			try
			{
				acctstatusresp = labelService.GetAccountStatus(acctstatusreq);
			}
			catch (Exception ex) 
			{
				// Only the original exception's message is carried over, as part of the new
				// exception's text.
				throw new System.Exception("Account authentication failed: could not check account status."+ Environment.NewLine + Environment.NewLine + "Details: " + Environment.NewLine + ex.Message);
			}
			finally
			{
				this.Invoke(new DelegateUpdateMainStatusLBL(this.UpdateMainStatusLBL), new object[] { originalStatus });
			}

			// A FixedPostageBalance of zero or more replaces the balance the server returned; a
			// negative value keeps the server's balance.
			if (Form1.FixedPostageBalance >= 0)
			{
				acctstatusresp.CertifiedIntermediary.PostageBalance = Form1.FixedPostageBalance;
			}
			return acctstatusresp;
		}

		/// <summary>
		/// Gets a login token from the account information service and stores it in
		/// postageaccount.Token; CheckAccountStatus calls it before sending a token-based request.
		/// It throws when the call fails, and also when the result has no token, in which case the
		/// server's ErrorMessage is included.
		/// </summary>
		private void GetElsLoginToken(ref PostageAccount postageaccount)
		{
			Quatalix.Galaxy.AccountInformationService.AccountInformationService    accountReq    = new Quatalix.Galaxy.AccountInformationService.AccountInformationService();

			accountReq.Url														= ServiceUrls.AccountInformationUrl;
			accountReq.Timeout													= 3600000;
			accountReq.QuatalixAccount											= postageaccount;

			// The client type sent is the application title, with two exceptions: a title
			// containing the checked word, or an AppMode of CNSBP or CNSBPCAT, maps to a fixed
			// client-type string. The title check is tested first and wins.
			string clientType													= AppTitle;

			if(AppTitle.IndexOf("Jalvavia") >= 0)
			{
				clientType														= "Quatalix Professional";
			}
			else if(AppMode == "CNSBP" || AppMode == "CNSBPCAT")
			{
				clientType														= "CNS BPro";
			}

			string clientMacString												= string.Empty;
			
			// The MAC lookup is optional: any failure sends an empty MAC instead of stopping the
			// login.
			try
			{
				clientMacString													= Utilities.GetMacAddress();

			}
			catch
			{
				clientMacString													= string.Empty;
			}

			Quatalix.Galaxy.AccountInformationService.AccountAndContractInformationRequest	accountAndContractInformationRequest	= new Quatalix.Galaxy.AccountInformationService.AccountAndContractInformationRequest();
			Quatalix.Galaxy.AccountInformationService.AccountAndContractInformationResult	accountAndContractInformationResult		= new Quatalix.Galaxy.AccountInformationService.AccountAndContractInformationResult();

			accountAndContractInformationRequest.AccountNumber					= postageaccount.AccountNumber;
			accountAndContractInformationRequest.LastMessageID					= ClientNotificationMessageID.ToString();
			accountAndContractInformationRequest.ActivityDate					= this.PostmarkDatePicker.Value.ToString("MM/dd/yyyy");
			accountAndContractInformationRequest.ClientVersion					= Form1.AppVersion.ToString();
			accountAndContractInformationRequest.ClientType						= clientType;
			accountAndContractInformationRequest.ClientOS						= Utilities.GetClientOS();
			accountAndContractInformationRequest.MAC							= clientMacString;
			// Sent as TRUE while bAccountInformationChecked is false and as FALSE once it is true,
			// because the boolean's text is upper-cased.
			accountAndContractInformationRequest.TrackClientVersion				= (bAccountInformationChecked == false).ToString().ToUpper();

			string originalStatus												= this.MainStatusLBL2.Text;
			base.Invoke(new DelegateUpdateMainStatusLBL(this.UpdateMainStatusLBL), new object[] { "Getting login token..." });

			try
			{
				accountAndContractInformationResult								= accountReq.AccountAndContractInformation(accountAndContractInformationRequest);
			}
			catch (Exception ex)
			{
				string exceptionMessage											= "Could not get account login token: ";

				// The message is matched case-insensitively, and the branches are tried in order,
				// so a message containing both server phrases reports server unavailable. Error
				// code 103 maps to a suspension notice. Any other message is appended, cut to its
				// first 1024 characters.
				if (ex.Message.ToLower().IndexOf("server unavailable") >= 0)
				{
					exceptionMessage											+= "server unavailable.";
				}
				else if (ex.Message.ToLower().IndexOf("server error") >= 0)
				{
					exceptionMessage											+= "server error.";
				}
				else if (ex.Message.ToLower().IndexOf("error code of 103") >= 0)
				{
					//We wouldn't normally send this exception to the client, but in CounterPro they need to know if the account has been suspended.
					exceptionMessage											+= Environment.NewLine + "The account has been suspended on the eVS Cloud Server.";
				}
				else
				{
					exceptionMessage											+= Environment.NewLine + ((ex.Message.Length > 1024) ? ex.Message.Substring(0, 1024): ex.Message);
				}
				throw new Exception(exceptionMessage);
			}
			finally
			{
				this.Invoke(new DelegateUpdateMainStatusLBL(this.UpdateMainStatusLBL), new object[] { originalStatus });
			}

			// A call that returns without a token is treated as a failed login, and
			// postageaccount.Token is left unchanged.
			if (accountAndContractInformationResult.Token == null)
			{
				throw new Exception("Account authentication failed: could not get account token." + 
					System.Environment.NewLine + System.Environment.NewLine + "Details: " + System.Environment.NewLine + accountAndContractInformationResult.ErrorMessage);
			}

			postageaccount.Token								= accountAndContractInformationResult.Token;
		}

		/// <summary>
		/// Authenticates CPMS credentials and, on success, fills the account number, login password
		/// and login email of postageAccount from the service's reply. All five OutboundAccount
		/// CPMS fields must be non-empty; otherwise it throws before any network call.
		/// </summary>
		public void CPMSAuthenticate(ref PostageAccount postageAccount)
		{
			if (OutboundAccount.CpmsUserName.Length == 0 || OutboundAccount.CpmsPassword.Length == 0 || OutboundAccount.CpmsCRID.Length == 0 || OutboundAccount.CpmsMID.Length == 0 || OutboundAccount.CpmsPermit.Length == 0)
			{
				throw new System.Exception("Account authentication failed: could not check the credentials."+ System.Environment.NewLine + System.Environment.NewLine + "Details: " + System.Environment.NewLine + "Incomplete user information provided.");
			}
			// The binding uses transport security with no client credential. The received message
			// size and the string content quota are both raised to 9553600.
			WSHttpBinding postageServiceReqBinding = new WSHttpBinding(SecurityMode.Transport);
			postageServiceReqBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
			postageServiceReqBinding.MaxReceivedMessageSize = 9553600;
			postageServiceReqBinding.ReaderQuotas.MaxStringContentLength = 9553600;

			#region NoPassPhrase
			postageServiceReqBinding.Security.Message.ClientCredentialType = MessageCredentialType.None;
			postageServiceReqBinding.Security.Message.EstablishSecurityContext = false;

			Quatalix.Galaxy.CPMSService.CPMSAuthenticationServiceClient postageServiceClient = new Quatalix.Galaxy.CPMSService.CPMSAuthenticationServiceClient(postageServiceReqBinding, new EndpointAddress(ServiceUrls.CPMSAuthenticationServiceUrl));

			Quatalix.Galaxy.CPMSService.PostageUserAuthData postageUserAuthData = new Quatalix.Galaxy.CPMSService.PostageUserAuthData();
			#endregion

			string originalStatus													= this.MainStatusLBL2.Text;
			base.Invoke(new DelegateUpdateMainStatusLBL(this.UpdateMainStatusLBL), new object[] { "Checking account credentials..." });

			try
			{
				// Only a FaultException carrying the service's Error detail is turned into an
				// authentication message. Other exceptions, such as a communication failure,
				// propagate unchanged, and the finally block still restores the status text.
				postageUserAuthData = postageServiceClient.Authenticate(postageAccount.CpmsUserName, postageAccount.CpmsPassword, postageAccount.CpmsCRID, postageAccount.CpmsPermit, postageAccount.CpmsMID, Utilities.GetMacAddress());
			}
			catch (System.ServiceModel.FaultException<Quatalix.Galaxy.CPMSService.Error> e)
			{
				//set error message
				Quatalix.Galaxy.CPMSService.Error serverError = e.Detail;
				throw new System.Exception("Account authentication failed: could not check account credentials."+ System.Environment.NewLine + System.Environment.NewLine + "Details: " + System.Environment.NewLine + e.Detail.Message);
			}
			finally
			{
				this.Invoke(new DelegateUpdateMainStatusLBL(this.UpdateMainStatusLBL), new object[] { originalStatus });
			}

			// AccountId is converted to its string form to become the account number.
			postageAccount.AccountNumber		= postageUserAuthData.AccountId.ToString();
			postageAccount.UserLoginPassword	= postageUserAuthData.Password;
			postageAccount.UserLoginEmail		= postageUserAuthData.Username;
		}
		#endregion//AccountInfoMethods

		#region ValidationMethods
		/// <summary>
		/// Asks the country rules service for the rules matching the client version and format,
		/// passing a fixed string as the second argument. The response is returned as received, and
		/// any exception goes to the caller.
		/// </summary>
		private CountryListingResponse CheckCountryFile(Int32 clientVersion, Int32 format)
		{
			QuatalixAccountInformation countryLabelService    = new QuatalixAccountInformation();
			countryLabelService.Url															= Form1.ServiceUrls.GetCountryRulesUrl;

			return countryLabelService.GetCountryRulesByVersion(clientVersion, "apple", format);
		}
		#endregion

		#region OtherMethods
		/// <summary>
		/// Has the signature of a RemoteCertificateValidationCallback and accepts a server
		/// certificate only when sslPolicyErrors reports no error of any kind.
		/// </summary>
		private bool _ValidateServerCertificate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
		{
			bool	x	= false;

			// check for no errors
			if (System.Net.Security.SslPolicyErrors.None == sslPolicyErrors)
				x	= true;

			return x;
		}

		/// <summary>
		/// Writes fileContents to filepath, replacing any existing file. A failed delete is
		/// ignored; the StreamWriter, which overwrites an existing file, is then the step that
		/// either succeeds or throws.
		/// </summary>
		private void SaveDebugFile(string fileContents, string filepath)
		{
			if (File.Exists(filepath))
			{
				try
				{
					File.Delete(filepath);
				}
				catch {}
			}

			using (System.IO.StreamWriter writer = new System.IO.StreamWriter(filepath))
			{
				writer.Write(fileContents);
			}
		}

		private void EscapeXmlSpecialChars(ref string input)
		{
			// The ampersand must be replaced first. If it ran after the other replacements, the
			// "&" inside "&lt;" and the other entities would be escaped again.
			input			= input.Replace("&", "&amp;");
			input			= input.Replace("<", "&lt;");
			input			= input.Replace(">", "&gt;");
			input			= input.Replace("'", "&apos;");
			input			= input.Replace("\"", "&quot;");

			// Undoes the double escape made when the input already held "&amp;". For example "a
			// &amp; b" becomes "a &amp;amp; b" after the first pass and is turned back to "a &amp;
			// b" here. An input that really meant a literal "&amp;amp;" is folded the same way.
			input			= input.Replace("&amp;amp;", "&amp;");
		}

		private void UnescapeXmlSpecialChars(ref string input)
		{
			// "&amp;" is turned back first, so a text like "&amp;lt;" becomes "&lt;" and then "<".
			// The escape pass cannot produce that text from a plain input.
			input			= input.Replace("&amp;", "&");
			input			= input.Replace("&lt;", "<");
			input			= input.Replace("&gt;", ">");
			input			= input.Replace("&apos;", "'");
			input			= input.Replace("&quot;", "\"");
		}

		private void LowercaseEscapedXmlSpecialChars(ref string input)
		{
			// Replace is case-sensitive here, so only the all-uppercase forms are matched and
			// mixed case such as &Amp; is left as it is.
			input			= input.Replace("&AMP;", "&amp;");
			input			= input.Replace("&LT;", "&lt;");
			input			= input.Replace("&GT;", "&gt;");
			input			= input.Replace("&APOS;", "&apos;");
			input			= input.Replace("&QUOT;", "&quot;");

			// Uppercase "&AMP;AMP;" is first turned into "&amp;AMP;", which this line does not
			// match. Only an already lowercase "&amp;amp;" is folded.
			input			= input.Replace("&amp;amp;", "&amp;");
		}

		/// <summary>
		/// Formats an ounce weight as pounds and ounces. For example, 40 ounces gives 2 lbs 8.0 oz,
		/// 16 gives 1 lb 0.0 oz, and 10 gives 10.0 oz with no pound part. Zero or negative input
		/// returns 0 oz. with a trailing period, which the other results lack.
		/// </summary>
		private string GetWeightString(decimal ounces)
		{
			// pound formatting

			if (ounces <= 0)
			{
				return "0 oz.";
			}

			string  weight					= string.Empty;
			// The cast truncates, so 31.5 ounces gives 1 pound, and the modulo below keeps the
			// remainder of 15.5.
			Int32	pounds					= (Int32)(ounces / 16);

			if (pounds > 0)
			{
				ounces						= ounces % 16;
				weight						= pounds.ToString() + ((pounds > 1) ? " lbs " : " lb ");
			}

			weight							= weight + ounces.ToString("f1") + " oz";
			return weight;
		}

		/// <summary>
		/// Polls ActiveProfile.bScaleStable for up to 30 seconds and pumps window messages with
		/// DoEvents on each pass so event handlers can update that flag. When the scale is stable
		/// it calls Wait(10), clears the status text, enables the print button and returns 1. On
		/// timeout it clears the status text and returns 0 without enabling the button.
		/// </summary>
		private Int32 WaitForScaleStable()
		{
			System.DateTime waitUntil = System.DateTime.Now;
			// wait no more than 30 seconds for scale stability
			do
			{
				System.Windows.Forms.Application.DoEvents();
				if (true == ActiveProfile.bScaleStable)
				{
					this.Wait(10);
					MainStatusLBL2.Text = "";
					PrintButton.Enabled = true;
					return 1;
				}
			} while (waitUntil.AddSeconds(30.0) >= System.DateTime.Now);

			MainStatusLBL2.Text = "";
			return 0;
		}

		/// <summary>
		/// Waits for the XML output file at FilePath to be complete and falls back to a dialog if
		/// it is not. While bXmlWritten is false, the file is checked at most once per elapsed
		/// second for five seconds. It counts as ready when it exists and can be opened with
		/// FileShare.None, which fails while another process still holds it open. waitSeconds is
		/// passed on to DazzlePrintWaitForm.
		/// </summary>
		private bool WaitForXmlOutputfile(string FilePath, Int32 waitSeconds)
		{
			// Wait up to 5 seconds for the XML output file to be written.
			// If it isn't, show dialog box so user can
			// fix any printer problems or cancel the print

			System.DateTime start						= System.DateTime.Now;
			System.DateTime waitUntil					= start.AddSeconds((double)5);
			int waitCount								= ((int)1);
			do
			{
				System.Windows.Forms.Application.DoEvents();

				if ((false == bXmlWritten ) && (System.DateTime.Now >= start.AddSeconds(waitCount)))
				{
					waitCount++;
					
					if (System.IO.File.Exists(FilePath))
					{
						// then we must wait until we can open the file exclusively

						// have to test exclusive open to tell if now printable
						try 
						{
							System.IO.Stream  s  = System.IO.File.Open(FilePath,
								System.IO.FileMode.Open,                // so it doesn't create one
								System.IO.FileAccess.Read,
								System.IO.FileShare.None);              // exclusive

							s.Close();
							bXmlWritten		= true;

							return true;
						} 
						catch 
						{
							// continue jumps to the loop condition, so a locked file is retried on
							// a later second until the five seconds run out.
							continue; // possible that the processing engine currently has the file open
						}
					}
				}
			} while (waitUntil >= System.DateTime.Now);

			DazzlePrintWaitForm	dpwaitForm		= new DazzlePrintWaitForm();
			dpwaitForm.Owner					= this;
			dpwaitForm.WaitSeconds				= waitSeconds;
			dpwaitForm.FilePath					= FilePath;
			// After the wait window ends, Cancel with bStopWaiting set marks a batch print error
			// and returns false, and Cancel without it returns true. Any other result marks a
			// batch print error but still returns true.
			DialogResult result = dpwaitForm.ShowDialog();
			if (DialogResult.Cancel == result)
			{
				if (dpwaitForm.bStopWaiting)
				{
					bBatchPrintError			= true;
					return false;
				}
				else
				{
					return true;
				}
			}
			else
			{
				bBatchPrintError				= true;
				return true;
			}
		}

		/// <summary>
		/// Sets bXmlWritten on a Created or Changed event; other change types leave the flag as it
		/// is. The non-short-circuit | evaluates both comparisons and gives the same result as ||.
		/// </summary>
		private void XMLPrintWatcher_Changed(object sender, System.IO.FileSystemEventArgs e)
		{
			if (e.ChangeType== System.IO.WatcherChangeTypes.Created | e.ChangeType== System.IO.WatcherChangeTypes.Changed)
			{
				bXmlWritten=true;
			}

		}

		/// <summary>
		/// Clears Result, then copies into it the text between the first &lt;XMLKey&gt; and the
		/// first &lt;/XMLKey&gt; in XMLSource. Example: for &lt;Header&gt;abc&lt;/Header&gt; with
		/// key Header, start is 8 and the end tag index is 11, so the three characters abc are
		/// copied. Result stays empty when the end tag is absent or does not follow the start, and
		/// the method returns true in every case.
		/// </summary>
		private bool GetXMLItem(string XMLSource, string XMLKey, System.Text.StringBuilder Result)
		{
			// Expect format:   <WagProcessor>
			//                      <Header></Header>
			//                      <Trailer></Trailer>
			//                  </WagProcessor>
			Result.Remove(0, Result.Length);
			int start,len;
			string XMLKeyBegin = "<" + XMLKey + ">";
			string XMLKeyEnd = "</" + XMLKey + ">";
			start = XMLSource.IndexOf(XMLKeyBegin) + XMLKeyBegin.Length;
			// len holds the end tag's index, not a length; the number of characters copied is len
			// - start.
			len = XMLSource.IndexOf(XMLKeyEnd);
			if ((len > 0) && (start > 0) && (len - start > 0))
			{
				Result.Append(XMLSource.Substring(start, len - start));
			}

			return true;
		}
		#endregion//Other methods

	}
}
