/*
 * Saves the active shipping profile and its separate option sets as XML files, and fills empty
 * label-layout slots of the active profile with layout files found on disk. SaveGalaxyProfile
 * copies the current form controls into ActiveProfile and then writes the Galaxy_Profile data set.
 * The post-back, customs and batch-print savers each write their own data set the same way,
 * creating the target folder first. Each saver returns without writing when its profile name or
 * data source is missing or blank. The two layout initializers assign a slot only when the
 * candidate file exists, so a missing file leaves the earlier value in place.
 */
#region Using Directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using System.Net.Cache;
using System.Web;
using System.Xml.Serialization;
using System.Security.Principal;
using System.ServiceModel;
using Microsoft.Win32;

using System.Security.Cryptography;
using Microsoft.Win32.SafeHandles;
using System.Security.Cryptography.X509Certificates;

using Quatalix;
using TalleRel.AddressBook;


using TalleRel.Plugins.Interfaces;
using System.Collections.Generic;

#endregion

namespace Quatalix.Galaxy
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		#region Get GalaxyProfile User Info

		//This method saves the profile information to disk.
		void SaveGalaxyProfile()
		{
			// With an empty safe name the folder would be the Profiles folder itself, so nothing
			// is saved. This early return also skips all the control copying below, leaving
			// ActiveProfile untouched.
			if (ActiveProfile.ProfileSafeName.Length == 0)
				return;

			// When no mail class is selected, the mail-class and tracking fields keep their
			// previous values, but every field after this block is still refreshed.
			if (MailClassCB.SelectedItem != null)
			{
				MailClass selectedMC = (MailClass) MailClassCB.SelectedItem;

				// International and domestic selections go to separate last-used slots, so saving
				// one kind never overwrites the remembered choice of the other.
				if (selectedMC.International == true)
				{
					// The consolidator slot is written only when consolidator info exists,
					// consolidator mode is on and the selection equals the value already stored
					// there. In every other case the selection goes to LastIntlMailClass.
					if (OutboundAccount.InternationalConsolidatorInfo != null && ActiveProfile.bConsolidatorLabelMode &&
						selectedMC.MailService.ToString() == ActiveProfile.LastInternationalConsolidatorMailClass)
						ActiveProfile.LastInternationalConsolidatorMailClass = selectedMC.MailService.ToString();
					else
						ActiveProfile.LastIntlMailClass = selectedMC.MailService.ToString();
				}
				else
				{
					// In consolidator mode the consolidator slot records the selection; every
					// other case updates the last domestic class.
					if (OutboundAccount.DomesticConsolidatorInfo != null && ActiveProfile.bConsolidatorLabelMode)
						ActiveProfile.LastConsolidatorMailClass = selectedMC.MailService.ToString();
					else
						ActiveProfile.LastDomesticMailClass = selectedMC.MailService.ToString();
				}
				// MailClass always receives the current selection, whichever last-used slot was
				// updated above.
				ActiveProfile.MailClass = selectedMC.MailService.ToString();

				#region Tracking
				// Tracking is saved only inside the mail-class block, so it is left unchanged when
				// no mail class is selected.
				if (TrackingCB.SelectedItem != null)
				{
					TalleRel.Common.ServiceOptionClass selectedTR = (TalleRel.Common.ServiceOptionClass) TrackingCB.SelectedItem;

					// The tracking choice is filed under the same international or domestic split
					// as the mail class it was saved with.
					if (selectedMC.International == true)
						ActiveProfile.LastIntlTracking = selectedTR.ServiceOption.ToString();
					else
						ActiveProfile.LastDomesticTracking = selectedTR.ServiceOption.ToString();
					
					ActiveProfile.Tracking = selectedTR.ServiceOption.ToString();
				}
				else
				{
					// With no tracking option selected, all three tracking fields are cleared,
					// including the slot for the other kind of mail. None of them keeps an older
					// option.
					ActiveProfile.Tracking = String.Empty;
					ActiveProfile.LastDomesticTracking = String.Empty;
					ActiveProfile.LastIntlTracking = String.Empty;
				}
				#endregion Tracking
			}

			ActiveProfile.MainTabIndex = MainTabControl.SelectedIndex;
			ActiveProfile.AddressBookID = AddressBook.SelectedBookID;

			ActiveProfile.DescriptionValue = this.DescriptionTB.Text;

			ActiveProfile.GroupCodeValue = this.GroupCodeTB.Text;

			ActiveProfile.RubberStamp1Value = RubberStamp1TB.Text;
			ActiveProfile.RubberStamp2Value = RubberStamp2TB.Text;
			ActiveProfile.RubberStamp3Value = RubberStamp3TB.Text;
			ActiveProfile.RubberStamp4Value = RubberStamp4TB.Text;
			ActiveProfile.RubberStamp5Value = RubberStamp5TB.Text;
			ActiveProfile.RubberStamp6Value = RubberStamp6TB.Text;
			ActiveProfile.RubberStamp7Value = RubberStamp7TB.Text;
			ActiveProfile.RubberStamp8Value = RubberStamp8TB.Text;
			ActiveProfile.RubberStamp9Value = RubberStamp9TB.Text;
			ActiveProfile.RubberStamp10Value = RubberStamp10TB.Text;

			// The insurance amount is stored as the raw text of ValueTB without parsing, so
			// whatever text is typed there is saved as is.
			ActiveProfile.bUseInsurance = UseInsuranceCBox.Checked;
			ActiveProfile.InsuranceAmount = this.ValueTB.Text;

			// Each checkbox state is copied straight to its matching profile flag. No rules
			// between options, such as one service requiring another, are applied here.
			ActiveProfile.bStealthPostage = StealthPostageCB.Checked;
			ActiveProfile.bNonMachinable = NonMachinableCB.Checked;
			ActiveProfile.bSignatureRequired = SignatureRequiredCB.Checked;
			ActiveProfile.bDeliverBy1030am = DeliverBy1030CB.Checked;
			ActiveProfile.bSaturdayDelivery = SaturdayDeliveryCB.Checked;
			ActiveProfile.bSundayDelivery = SundayDeliveryCB.Checked;
			ActiveProfile.bHolidayDelivery = HolidayDeliveryCB.Checked;
			ActiveProfile.bIrregularParcel = IrregParcelCB.Checked;
			ActiveProfile.bOversizeRate = OversizeCB.Checked;
			ActiveProfile.bBalloonRate = BalloonCB.Checked;
			ActiveProfile.bRegisteredMail = RegisteredMailCB.Checked;
			ActiveProfile.bHoldForPickup = HoldForPickupCB.Checked;
			ActiveProfile.bOpenAndDistribute = OpenAndDistributeCB.Checked;
			ActiveProfile.bCOD = CodCB.Checked;
			ActiveProfile.bCertifiedMail = CertifiedMailCB.Checked;
			ActiveProfile.bReturnReceipt = ReturnReceiptCB.Checked;
			ActiveProfile.bRestrictedDelivery = RestrictedDeliveryCB.Checked;
			ActiveProfile.bAdultSigRequired = AdultSigReqCB.Checked;
			ActiveProfile.bAdultSigRestrictedDelivery = AdultSigRestrictedDelCB.Checked;

			// The cast yields null when nothing is selected, and Ounces is then stored as "0".
			// Otherwise Ounces holds OunceTenths as text: a selection with OunceTenths 35 stores
			// "35", not an ounce count.
			WeightClass wgtClass = (WeightClass) WeightCB.SelectedItem;
			if(wgtClass != null)
				ActiveProfile.Ounces = wgtClass.OunceTenths.ToString();
			else
				ActiveProfile.Ounces = "0";
			// The mailpiece dimensions are stored as unparsed text from their text boxes.
			ActiveProfile.MailpieceHeight = MailpieceHeightTB.Text;
			ActiveProfile.MailpieceLength = MailpieceLengthTB.Text;
			ActiveProfile.MailpieceThickness = MailpieceWidthTB.Text;

			// Each DSN name is overwritten only when its data source object exists. A null source
			// keeps the name already stored in the profile.
			if (Form1.SourceDataSourceOrderLookup != null )
				ActiveProfile.SourceDSN = Form1.SourceDataSourceOrderLookup.Name;
			if (Form1.SourceDataSourceBatchPrint != null)
				ActiveProfile.BatchPrintDSN = Form1.SourceDataSourceBatchPrint.Name;
			if (Form1.myPostBackDataSource != null)
				ActiveProfile.PostBackDSN = Form1.myPostBackDataSource.Name;

			ActiveProfile.PayOnUseReturns = ReturnLabelAccount.ScanBasedReturnLabels;

			// Example: with AppDataDirectory C:\Data and safe name Shop1, the folder is
			// C:\Data\Profiles\Shop1. The folder must exist before WriteXml runs, because writing
			// to a missing folder throws DirectoryNotFoundException.
			string	sIdentifier = Form1.AppDataDirectory + "\\Profiles\\"+ ActiveProfile.ProfileSafeName;
			if(Directory.Exists(sIdentifier) == false)
				Directory.CreateDirectory(sIdentifier);

			// Both files get the same content. IgnoreSchema writes only the data rows, with no
			// inline XSD.
			Galaxy_Profile.WriteXml(sIdentifier + "\\Settings.xml", XmlWriteMode.IgnoreSchema);
			Galaxy_Profile.WriteXml(sIdentifier + "\\Settings1.xml", XmlWriteMode.IgnoreSchema);
		}

		/// <summary>
		/// Writes the post-back option data set to a subfolder of the named profile. Like
		/// SaveGalaxyProfile, it writes nothing when the safe name is empty.
		/// </summary>
		void SaveGalaxyProfilePostBackOptions()
		{
			if (ActiveProfilePostBackOptions.ProfileSafeName.Length == 0)
				return;

			string sIdentifier = Form1.AppDataDirectory + "\\Profiles\\" + ActiveProfilePostBackOptions.ProfileSafeName + "\\Post-Back Options";

			if (Directory.Exists(sIdentifier) == false)
				Directory.CreateDirectory(sIdentifier);

			Galaxy_Profile_PostBackOptions.WriteXml(sIdentifier + "\\Settings.xml", XmlWriteMode.IgnoreSchema);
		}
		// Increasing accessibility on this befriended method, to enable resaving of Dazzle.
		public static void SaveGalaxyProfileCustomsOptions()
		{
			// Because the method is static, it can use only static state:
			// ActiveProfileCustomsOptions for the name and Galaxy_Profile_CustomsOptions for the
			// data. An empty name skips the save.
			if (ActiveProfileCustomsOptions.ProfileSafeName.Length == 0)
				return;
           
			string sIdentifier = Form1.AppDataDirectory + "\\Profiles\\" + ActiveProfileCustomsOptions.ProfileSafeName + "\\Customs Options";

			if (Directory.Exists(sIdentifier) == false)
				Directory.CreateDirectory(sIdentifier);

			Galaxy_Profile_CustomsOptions.WriteXml(sIdentifier + "\\Settings.xml", XmlWriteMode.IgnoreSchema);
		}

		// Increasing accessibility on this befriended method, to enable resaving of Dazzle.
		public static void SaveGalaxyProfileBatchPrintOptions()
		{
			// Test that setting up the datasource is successful.
			if (Form1.SourceDataSourceOrderLookup == null)
				return;

			// Test for a blank ShippingList Data source.  Don't save to My Documents\\Quatalix\\(blank)\\Shipping List Settings.xml
			if (Form1.SourceDataSourceOrderLookup.XmlFilePath.Length == 0)
				return;

			// Copies the lookup source's Name into the options row so that the saved XML carries
			// the source it belongs to.
			ActiveProfileBatchPrintOptions.Name = Form1.SourceDataSourceOrderLookup.Name;

			// We can't save a table that has no records, so let's put one here. (This will produce no filter as a result.)
			if (Form1.Galaxy_Profile_BatchPrintOptions.Fields.Count == 0)
			{
				// AddFieldsRow adds the ActiveProfileBatchPrintOptions row itself, so the Name set
				// just above is part of the written data.
				Form1.Galaxy_Profile_BatchPrintOptions.Fields.AddFieldsRow(Form1.ActiveProfileBatchPrintOptions);
			}

			// Unlike the other savers, this file goes beside the data source's own XML file, not
			// under the profile folder. Example: XmlFilePath C:\Lists\orders.xml gives
			// C:\Lists\Shipping List Settings.xml.
			string sFilePath = Path.GetDirectoryName(Form1.SourceDataSourceOrderLookup.XmlFilePath);

			if (Directory.Exists(sFilePath) == false)
				Directory.CreateDirectory(sFilePath);

			Form1.Galaxy_Profile_BatchPrintOptions.WriteXml(sFilePath + "\\Shipping List Settings.xml", XmlWriteMode.IgnoreSchema);
		}

		#endregion Get GalaxyProfile User Info

		#region Layout Defaults by Driver Folder

		private void InitializeDefaultLayouts(string driverForLabelPrinter)
		{
			// Only the slots tested here start the fill. HfpuLayout, OpenAndDistributeLayout and
			// IntlFiveOrLessCustomsLayout are assigned below but never tested, so they are
			// refreshed only when a tested slot is empty. Inside the block, each assignment
			// depends only on the file existing, so slots that already hold a value can be
			// overwritten as well.
			if (ActiveProfile.DefaultLayout.Length == 0 ||
				ActiveProfile.FirstClassEnvLayout.Length == 0 ||
				ActiveProfile.FirstClassLayout.Length == 0 ||
				ActiveProfile.PriorityLayout.Length == 0 ||
				ActiveProfile.ParcelPostLayout.Length == 0 ||
				ActiveProfile.MediaMailLayout.Length == 0 ||
				ActiveProfile.BoundPrintedLayout.Length == 0 ||
				ActiveProfile.LibraryMailLayout.Length == 0 ||
				ActiveProfile.ExpressLayout.Length == 0 ||
				ActiveProfile.NoneLayout.Length == 0 ||
				ActiveProfile.ReplyLayout.Length == 0 ||
				ActiveProfile.ApoFpoFiveOrLessCustomsLayout.Length == 0 ||
				ActiveProfile.ApoFpoFiveOrLessCustomsLayout.Length == 0 ||
				ActiveProfile.FirstClassIntlNoCustomsLayout.Length == 0)
			{
				// Candidate paths are built once from DAZzleUserDataDirectory. Each is checked
				// with File.Exists before use, so a missing file never replaces an existing value.
				string	sTestFolder = DAZzleUserDataDirectory;
				string	BulkMailLayout = Path.Combine(sTestFolder,"Zebra Label.lyt");
				string	HoldForPkupLayout = Path.Combine(sTestFolder,"Hold For Pickup label.lyt");
				string	OpenDistributeLayout = Path.Combine(sTestFolder,"Open and Distribute Label.lyt");
				string	ApoCustomsLayout = Path.Combine(sTestFolder,"APO and US Territory Label - Small 6x4.lyt");
				string	ApoNoCustomsLayout = Path.Combine(sTestFolder,"APO FPO Mail Shipping Label.lyt");
				string	FirstClassNoCustomsLayout = Path.Combine(sTestFolder,"Envelope.lyt");
				string	FirstClassCustomsLayout = Path.Combine(sTestFolder,"International Label - Small 6x4.lyt");
				string	FlatRateLayout = Path.Combine(sTestFolder,"Small Priority Class Mail International Shipping Label.lyt");

				// An empty driver string takes this branch too, but the inner test gives it the
				// other small default layout. Example: "" selects the second file, while "Not 4XL"
				// selects the first.
				if (driverForLabelPrinter.Length == 0 || driverForLabelPrinter == "Not 4XL")
				{
					string DymoLayout, ClickNShipLayout, NotFourXLExpLayout;
					if (driverForLabelPrinter == "Not 4XL")
					{
						DymoLayout = Path.Combine(DAZzleUserDataDirectory, @"Dymo 30387 Label with Large DC.lyt");
						if (File.Exists(DymoLayout))
							ActiveProfile.DefaultLayout = DymoLayout;
					}
					else
					{
						ClickNShipLayout = Path.Combine(DAZzleUserDataDirectory, @"Click n Ship Label.lyt");
						if (File.Exists(ClickNShipLayout))
							ActiveProfile.DefaultLayout = ClickNShipLayout;
					}

					NotFourXLExpLayout = Path.Combine(DAZzleUserDataDirectory, @"Express Label Half Page.lyt");
					if (File.Exists(NotFourXLExpLayout))
						ActiveProfile.ExpressLayout = NotFourXLExpLayout;
				}
				else if (driverForLabelPrinter == "4XL" || driverForLabelPrinter == "Zebra")
				{
					// Both large-label drivers set a default layout and an express layout. Only
					// the file names differ.
					if (driverForLabelPrinter == "4XL")
					{
						string DymoLayout = Path.Combine(DAZzleUserDataDirectory, @"Dymo4XL Label.lyt");
						string ExpressNow = Path.Combine(DAZzleUserDataDirectory, @"Dymo4XL Express Mail Shipping Label.lyt");

						if (File.Exists(DymoLayout))
							ActiveProfile.DefaultLayout = DymoLayout;
						if (File.Exists(ExpressNow))
							ActiveProfile.ExpressLayout = ExpressNow;
					}
					else
					{
						string QuatalixLayout = Path.Combine(DAZzleUserDataDirectory, @"Zebra Label.lyt");
						string ExpressNow = Path.Combine(DAZzleUserDataDirectory, @"Zebra Express Mail Shipping Label.lyt");

						if (File.Exists(QuatalixLayout))
							ActiveProfile.DefaultLayout = QuatalixLayout;
						if (File.Exists(ExpressNow))
							ActiveProfile.ExpressLayout = ExpressNow;
					}
				}

				// The shared fallback is used only when DefaultLayout is still empty after the
				// driver branches. An unrecognised driver string skips both branches and relies on
				// this fallback alone.
				if (ActiveProfile.DefaultLayout.Length == 0 && File.Exists(BulkMailLayout))
				{
					ActiveProfile.DefaultLayout = BulkMailLayout;
				}
				if (File.Exists(HoldForPkupLayout))
				{
					ActiveProfile.HfpuLayout = HoldForPkupLayout;
				}
				if (File.Exists(OpenDistributeLayout))
				{
					ActiveProfile.OpenAndDistributeLayout = OpenDistributeLayout;
				}
				if (File.Exists(FirstClassNoCustomsLayout))
				{
					ActiveProfile.FirstClassIntlNoCustomsLayout = FirstClassNoCustomsLayout;
				}
				// The first-class customs layout takes precedence. The flat-rate layout is used
				// only when the first file is missing, and if neither exists the slot is left
				// unchanged.
				if (File.Exists(FirstClassCustomsLayout))
				{
					ActiveProfile.IntlFiveOrLessCustomsLayout = FirstClassCustomsLayout;
				}
				else if (File.Exists(FlatRateLayout))
				{
				    ActiveProfile.IntlFiveOrLessCustomsLayout = FlatRateLayout;
				}
				// The customs variant is preferred. The no-customs APO layout fills the slot only
				// when the customs file is missing.
				if (File.Exists(ApoCustomsLayout))
				{
					ActiveProfile.ApoFpoFiveOrLessCustomsLayout = ApoCustomsLayout;
				}
				else
				{
					if (File.Exists(ApoNoCustomsLayout))
					{
						ActiveProfile.ApoFpoFiveOrLessCustomsLayout = ApoNoCustomsLayout;
					}
				}
			}
		}

		/// <summary>
		/// This method attempts to set the default label layouts according to the
		/// driver for the label printer.   We need to know if the checkbox for
		/// "USE 4XL..." is checked or not and set the "Default Label size" layout
		/// accordingly.   4XL users should see a large layout and non-4XL users
		/// get a small layout.
		/// 
		/// If the string passed to this method is blank, we'll default to non-4XL 
		/// </summary>
		private void InitializeDefaultLayouts_Old(string driverForLabelPrinter)
		{
			// Unlike InitializeDefaultLayouts, the test also covers the international slots
			// (IntlDefaultLayout, FirstClassIntlLayout, PriorityMailIntlLayout and others). Each
			// driver branch also assigns its own first-class and flat-rate international layouts
			// instead of shared fallbacks.
			if (ActiveProfile.DefaultLayout.Length == 0 ||
				ActiveProfile.FirstClassEnvLayout.Length == 0 ||
				ActiveProfile.FirstClassLayout.Length == 0 ||
				ActiveProfile.PriorityLayout.Length == 0 ||
				ActiveProfile.ParcelPostLayout.Length == 0 ||
				ActiveProfile.MediaMailLayout.Length == 0 ||
				ActiveProfile.BoundPrintedLayout.Length == 0 ||
				ActiveProfile.LibraryMailLayout.Length == 0 ||
				ActiveProfile.ExpressLayout.Length == 0 ||
				ActiveProfile.NoneLayout.Length == 0 ||
				ActiveProfile.ReplyLayout.Length == 0 ||
				ActiveProfile.ApoFpoFiveOrLessCustomsLayout.Length == 0 ||
				ActiveProfile.IntlDefaultLayout.Length == 0 ||
				ActiveProfile.FirstClassIntlLayout.Length == 0 ||
				ActiveProfile.PriorityMailIntlLayout.Length == 0 ||
				ActiveProfile.PriorityMailIntlFlatRateEnvelopeLayout.Length == 0 ||
				ActiveProfile.PMIFREnvFCMI400Layout.Length == 0 ||
				ActiveProfile.ExpressMailIntlLayout.Length == 0)
			{
				string	ApoFpoFiveOrLessCustomsLayoutFileName;
				string	PriorityMailIntlLayoutFileName;
				string	ExpressMailIntlLayoutFileName;

				string	sTestFolder = DAZzleUserDataDirectory;
				// These three paths do not depend on the driver. They are applied after the driver
				// branches, so they are set for every driver value when the files exist.
				ApoFpoFiveOrLessCustomsLayoutFileName = Path.Combine(sTestFolder, @"APO FPO Mail Shipping Label.lyt");
				PriorityMailIntlLayoutFileName = Path.Combine(sTestFolder, @"Large Priority Mail International Shipping Label.lyt");
				ExpressMailIntlLayoutFileName = Path.Combine(sTestFolder, @"Large Express Mail International Shipping Label.lyt");


				// As in InitializeDefaultLayouts, an empty driver string shares this branch with
				// the non-large value and differs only in the default layout it picks.
				if (driverForLabelPrinter.Length == 0 || driverForLabelPrinter == "Not 4XL" )
				{
					string DymoLayout, ClickNShipLayout, NotFourXLExpLayout, NotFourXLIntlSmall, 
						NotFourXLIntlFlatRateEnv;
					if (driverForLabelPrinter == "Not 4XL")
					{
						DymoLayout = Path.Combine(DAZzleUserDataDirectory, @"Dymo 30387 Label with Large DC.lyt");
						if (File.Exists(DymoLayout))
							ActiveProfile.DefaultLayout = DymoLayout;
					}
					else
					{
						ClickNShipLayout = Path.Combine(DAZzleUserDataDirectory, @"Click n Ship Label.lyt");
						if (File.Exists(ClickNShipLayout))
							ActiveProfile.DefaultLayout = ClickNShipLayout;
					}

					NotFourXLExpLayout = Path.Combine(DAZzleUserDataDirectory, @"Express Label Half Page.lyt");
					if (File.Exists(NotFourXLExpLayout))
						ActiveProfile.ExpressLayout = NotFourXLExpLayout;
					// The small-label branch fills the first-class international and flat-rate
					// envelope slots from the small variants of these layouts.
					NotFourXLIntlSmall = Path.Combine(DAZzleUserDataDirectory, @"Small First Class Mail International Shipping Label.lyt");
					if (File.Exists(NotFourXLIntlSmall))
						ActiveProfile.FirstClassIntlLayout = NotFourXLIntlSmall;
					NotFourXLIntlFlatRateEnv = Path.Combine(DAZzleUserDataDirectory, @"Small Priority Mail International Shipping Label.lyt");
					if (File.Exists(NotFourXLIntlFlatRateEnv))
						ActiveProfile.PriorityMailIntlFlatRateEnvelopeLayout = NotFourXLIntlFlatRateEnv;
				}
				else if (driverForLabelPrinter == "4XL" || driverForLabelPrinter == "Zebra")
				{
					string DymoLayout;
					if (driverForLabelPrinter == "4XL")
					{
						DymoLayout = Path.Combine(DAZzleUserDataDirectory, @"Dymo4XL Label.lyt");
						string ExpressNow = Path.Combine(DAZzleUserDataDirectory, @"Dymo4XL Express Mail Shipping Label.lyt");
						string FirstClassIntl = Path.Combine(DAZzleUserDataDirectory, @"Dymo4XL Small First Class Mail International Shipping Label.lyt");
						string FlatRateNow = Path.Combine(DAZzleUserDataDirectory, @"Dymo4XL Small Priority Mail International Shipping Label.lyt");

						// Adding Default layouts for the #4XL Label.
						if (File.Exists(DymoLayout))
							ActiveProfile.DefaultLayout = DymoLayout;
						if (File.Exists(ExpressNow))
							ActiveProfile.ExpressLayout = ExpressNow; 
						if (File.Exists(FirstClassIntl))
							ActiveProfile.FirstClassIntlLayout = FirstClassIntl; 
						if (File.Exists(FlatRateNow))
							ActiveProfile.PriorityMailIntlFlatRateEnvelopeLayout = FlatRateNow; 
					}
					else
					{
						string QuatalixLayout = Path.Combine(DAZzleUserDataDirectory, @"Zebra Label.lyt");
						string ExpressNow = Path.Combine(DAZzleUserDataDirectory, @"Zebra Express Mail Shipping Label.lyt");
						string FirstClassIntl = Path.Combine(DAZzleUserDataDirectory, @"Zebra Small First Class Mail International Shipping Label.lyt");
						string FlatRateNow = Path.Combine(DAZzleUserDataDirectory, @"Zebra Small Priority Mail International Shipping Label.lyt");

						if (File.Exists(QuatalixLayout))
							ActiveProfile.DefaultLayout = QuatalixLayout;
						if (File.Exists(ExpressNow))
							ActiveProfile.ExpressLayout = ExpressNow; 
						if (File.Exists(FirstClassIntl))
							ActiveProfile.FirstClassIntlLayout = FirstClassIntl; 
						if (File.Exists(FlatRateNow))
							ActiveProfile.PriorityMailIntlFlatRateEnvelopeLayout = FlatRateNow; 
					}
				}

				// No fallback applies here: each of these three slots changes only when its single
				// candidate file exists.
				if (File.Exists(ApoFpoFiveOrLessCustomsLayoutFileName))
					ActiveProfile.ApoFpoFiveOrLessCustomsLayout = ApoFpoFiveOrLessCustomsLayoutFileName;

				if (File.Exists(PriorityMailIntlLayoutFileName))
					ActiveProfile.PriorityMailIntlLayout = PriorityMailIntlLayoutFileName;

				if (File.Exists(ExpressMailIntlLayoutFileName))
					ActiveProfile.ExpressMailIntlLayout = ExpressMailIntlLayoutFileName;
             }
		}

        #endregion Layout Defaults by Driver Folder
       
	}
}
