using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using SYLATRO.Utilities;

namespace Quatalix.Galaxy
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public partial class Form1 : Form
	{
		/// <summary>
		/// Sets the printing options specific to Jalvavia custom configuration type.
		/// </summary>
		private void DoJalvaviaConfiguration() 
		{
			/// These "stealth" settings persist in profile.

			ActiveProfile.bStealthPostage				= true;
			// These two settings are written to the profile on every call, so they apply again
			// whenever the profile is loaded.
			ActiveProfile.bDisplayDiscountRate			= false;

			/// These "stealth" settings DO NOT persist in profile.

			groupBox11.Height = groupBox4.Bottom - groupBox11.Top;
			// This menu item's visibility and the groupBox11 resize above are only UI state. They
			// must be redone each time the configuration is applied.
			ElsBuyPostageItem.Visible = false;
			// This block runs once per profile. Once bJalvaviaInitialConfigDone is saved as true,
			// the user can change these six options later and this method will not overwrite them.
			if (!ActiveProfile.bJalvaviaInitialConfigDone) 
			{
				ActiveProfile.bTestPrint					= true;
				ActiveProfile.bRefIdMissingWarning			= true;
				ActiveProfile.bClearRefId					= true;
				ActiveProfile.bClearAddress					= true;
				ActiveProfile.bClearPackageDimensions		= true;
				ActiveProfile.bUseDbMailClassValue			= true;
				ActiveProfile.bJalvaviaInitialConfigDone		= true;
			}

			// Everything from here down is forced on every call, overriding any choice the user
			// saved in the profile.
			ActiveProfile.bPrintWithoutRefId				= false;
			ActiveProfile.bShowPrintDialog					= false;
			ActiveProfile.bWaitForScaleStable				= false;
			ActiveProfile.bAllowPrintZeroWeight				= false;
			ActiveProfile.bCloseDAZzle						= false;
			ActiveProfile.bPrintWhenF2F8keysPressed			= false;
			ActiveProfile.bPrintLabelPlusReply				= false;
			ActiveProfile.bSwitchFirstToLargeEnvelope		= false;
			ActiveProfile.bSwitchFirstToMedia				= false;
			ActiveProfile.bSwitchFirstToPriority			= false;
			ActiveProfile.bSwitchMediaToFirst				= false;
			ActiveProfile.bSwitchPriorityToFirst			= false;
			ActiveProfile.bSwitchToDefaultMailClass			= false;
			// Of the mail class visibility flags set in this method, Priority Mail is the only one
			// left true, so it is the only class offered.
			ActiveProfile.bShowPriorityMail					= true;
			ActiveProfile.bShowBoundPrintedFlat				= false;
			ActiveProfile.bShowBoundPrintedParcel			= false;
			ActiveProfile.bShowConsolidator_BOUNDPRINTEDMATTER = false;								
			ActiveProfile.bShowConsolidator_DHLGMSMBPMEXPEDITED = false;
			ActiveProfile.bShowConsolidator_DHLGMSMBPMGROUND = false;
			ActiveProfile.bShowConsolidator_DHLGMSMCATALOGBPMEXPEDITED = false;
			ActiveProfile.bShowConsolidator_DHLGMSMCATALOGBPMGROUND = false;
			ActiveProfile.bShowConsolidator_DHLGMSMMARKETINGPARCELEXPEDITED = false;
			ActiveProfile.bShowConsolidator_DHLGMSMMARKETINGPARCELGROUND = false;
			ActiveProfile.bShowConsolidator_DHLGMSMMEDIAMAILGROUND = false;
			ActiveProfile.bShowConsolidator_DHLGMSMPARCELPLUSEXPEDITED = false;
			ActiveProfile.bShowConsolidator_DHLGMSMPARCELPLUSGROUND = false;
			ActiveProfile.bShowConsolidator_DHLGMSMPARCELSEXPEDITED = false;
			ActiveProfile.bShowConsolidator_DHLGMSMPARCELSEXPEDITED_Irregular = false;
			ActiveProfile.bShowConsolidator_DHLGMSMPARCELSGROUND = false;
			ActiveProfile.bShowConsolidator_DHLGMSMPARCELSGROUND_Irregular = false;
			ActiveProfile.bShowConsolidator_DHLGMSMFIRSTCLASSPARCELS = false;
			ActiveProfile.bShowConsolidator_DHLGMSMFIRSTCLASSPRODUCT = false;
			ActiveProfile.bShowConsolidator_DHLGMSMPRIORITYMAIL = false;
			ActiveProfile.bShowConsolidator_DHLGM_BUSINESSPRIORITY = false;
			ActiveProfile.bShowConsolidator_DHLGM_BUSINESSSTANDARD = false;
			ActiveProfile.bShowConsolidator_DHLGM_PACKETPRIORITY = false;
			ActiveProfile.bShowConsolidator_DHLGM_PACKETSTANDARD = false;
			ActiveProfile.bShowConsolidator_DHLGM_PACKETIPA = false;
			ActiveProfile.bShowConsolidator_DHLGM_PACKETISAL = false;
			ActiveProfile.bShowConsolidator_DHLGM_PACKETPLUS = false;
			ActiveProfile.bShowConsolidator_DHLGM_PARCELPRIORITY = false;
			ActiveProfile.bShowConsolidator_DHLGM_PARCELSTANDARD = false;
			ActiveProfile.bShowConsolidator_DHLGM_PARCELDIRECTEXPRESSDDU = false;
			ActiveProfile.bShowConsolidator_DHLGM_PARCELDIRECTEXPRESSDDP = false;
			ActiveProfile.bShowConsolidator_DHLGM_PARCELDIRECTPRIORITYDDU = false;
			ActiveProfile.bShowConsolidator_DHLGM_PARCELDIRECTPRIORITYDDP = false;
			ActiveProfile.bShowConsolidator_LIBRARYMAIL = false;
			ActiveProfile.bShowConsolidator_MEDIAMAIL = false;
			ActiveProfile.bShowConsolidator_PARCELSELECT = false;
			ActiveProfile.bShowConsolidator_STANDARDMAILMARKETING = false;
			ActiveProfile.bShowCriticalMailFlat				= false;
			ActiveProfile.bShowCriticalMailLetter			= false;
			ActiveProfile.bShowExpressMail					= false;
			ActiveProfile.bShowExpressMailCardboardFlatRateEnvelope = false;
			ActiveProfile.bShowExpressMailFlatRateBox		= false;
			ActiveProfile.bShowExpressMailFlatRateEnvelope	= false;
			ActiveProfile.bShowExpressMailFlatRatePaddedEnvelope = false;
			ActiveProfile.bShowExpressMailGiftCardFlatRateEnvelope = false;
			ActiveProfile.bShowExpressMailIntl				= false;
			ActiveProfile.bShowExpressMailIntlFlatRateBox	= false;
			ActiveProfile.bShowExpressMailIntlFlatRateEnvelope = false;
			ActiveProfile.bShowExpressMailIntlFlatRatePaddedEnvelope = false;
			ActiveProfile.bShowExpressMailIntlLegalFlatRateEnvelope = false;
			ActiveProfile.bShowExpressMailLegalFlatRateEnvelope = false;
			ActiveProfile.bShowExpressMailWindowFlatRateEnvelope = false;
			ActiveProfile.bShowFirstClassFlat				= false;
			ActiveProfile.bShowFirstClassLetter				= false;
			ActiveProfile.bShowFirstClassMailFlatIntl		= false;
			ActiveProfile.bShowFirstClassMailIntl			= false;
			ActiveProfile.bShowFirstClassMailLetterIntl		= false;
			ActiveProfile.bShowFirstClassPackage			= false;
			ActiveProfile.bShowFirstClassPackageRetail		= false;
			ActiveProfile.bShowGPE							= false;
			ActiveProfile.bShowGPP							= false;
			ActiveProfile.bShowEGS							= false;
			ActiveProfile.bShowGXG							= false;
			ActiveProfile.bShowLibraryMail					= false;
			ActiveProfile.bShowMediaMail					= false;
			ActiveProfile.bShowNoMailClass					= false;
			ActiveProfile.bShowNoMailClassIntl				= false;
			ActiveProfile.bShowParcelPost					= false;
			ActiveProfile.bShowParcelSelect					= false;
			ActiveProfile.bShowPriorityMailCardboardFlatRateEnvelope = false;
			ActiveProfile.bShowPriorityMailFlatRateBox		= false;
			ActiveProfile.bShowPriorityMailFlatRateEnvelope	= false;
			ActiveProfile.bShowPriorityMailFlatRatePaddedEnvelope = false;
			ActiveProfile.bShowPriorityMailFlatRateRegBoxA	= false;
			ActiveProfile.bShowPriorityMailFlatRateRegBoxB	= false;
			ActiveProfile.bShowPriorityMailGiftCardFlatRateEnvelope = false;
			ActiveProfile.bShowPriorityMailIntl				= false;
			ActiveProfile.bShowPriorityMailIntlFlatRateBox	= false;
			ActiveProfile.bShowPriorityMailIntlFlatRateDvdBox = false;
			ActiveProfile.bShowPriorityMailIntlFlatRateEnvelope = false;
			ActiveProfile.bShowPriorityMailIntlLargeFlatRateBoardGameBox = false;
			ActiveProfile.bShowPriorityMailIntlLargeFlatRateBox = false;
			ActiveProfile.bShowPriorityMailIntlLargeVideoBox = false;
			ActiveProfile.bShowPriorityMailIntlLegalFlatRateEnvelope = false;
			ActiveProfile.bShowPriorityMailIntlPaddedFlatRateEnvelope = false;
			ActiveProfile.bShowPriorityMailIntlSmallFlatRateBox = false;
			ActiveProfile.bShowPriorityMailLargeFlatRateBoardGameBox = false;
			ActiveProfile.bShowPriorityMailLargeFlatRateBox	= false;
			ActiveProfile.bShowPriorityMailLegalFlatRateEnvelope = false;
			ActiveProfile.bShowPriorityMailSmallFlatRateBox	= false;
			ActiveProfile.bShowPriorityMailWindowFlatRateEnvelope = false;
			ActiveProfile.bShowMetroPost					= false;
		}

		/// <summary>
		/// Retrieves the DAZzle program folder, and the DAZzle userdata 
		/// folder.
		/// </summary>
		/// <remarks>
		/// Used primarily to determine the complete location and filenames 
		/// when retrieving info from the FileMoveLog.txt file.
		/// </remarks>
		private void GetDAZzleDirectoryPaths()
		{
			// This defaults to "NO" so that a missing HKLM key or value is treated as not Vista
			// compliant, which leads to the mix-mode branch below.
			string stVistaCompliant ="NO";
			
			try
			{
				// This stays empty unless the HKLM value VistaCompliant is exactly "YES" and
				// ShareMode is set. An empty value selects the mix-mode branch.
				String sType = String.Empty;

				// get this key first since we need to know the value for DAZzle Vista compliancy.
				RegistryKey rk = Registry.LocalMachine.OpenSubKey("Software\\Envelope Manager\\DAZzle");

				// get the vista value from registry.
				if (rk != null)
				{
					// The comparison below is case sensitive, so a value such as "Yes" counts as
					// not compliant.
					stVistaCompliant = rk.GetValue("VistaCompliant", "NO").ToString();	
				
					// if vista compliant, get share mode (if share is private)
					if (stVistaCompliant == "YES")
						sType = rk.GetValue("ShareMode",String.Empty).ToString();
				}

				// read the Exe Directory regardless of scenario.
				rk = Registry.CurrentUser.OpenSubKey("Software\\Envelope Manager\\DAZzle\\Preferences");

				// If the Preferences key is missing, DAZzleExeDirectory keeps its previous value.
				if (rk != null)
				{
					DAZzleExeDirectory = rk.GetValue("DAZzleDirectory", "").ToString();

					// Every directory field ends with a backslash so that a file name can be
					// appended directly. An empty value stays empty rather than becoming a bare
					// backslash.
					if (DAZzleExeDirectory.Length > 0 && !DAZzleExeDirectory.EndsWith(@"\"))
						DAZzleExeDirectory += @"\";
				}

				// if share is shared, fetch from HKLM.
				if (sType =="Shared")
				{
					// Shared mode reads both data folders from machine-wide settings. A missing
					// key raises an exception, which the catch below reports.
					rk = Registry.LocalMachine.OpenSubKey("Software\\Envelope Manager\\DAZzle");

					if (rk != null)
					{
						DAZzleAppDataDirectory = rk.GetValue("AppDataDirectory", String.Empty).ToString();
						
						if (DAZzleAppDataDirectory.Length > 0 && !DAZzleAppDataDirectory.EndsWith(@"\"))
							DAZzleAppDataDirectory += @"\";

						DAZzleUserDataDirectory = rk.GetValue("UserDataDirectory", String.Empty).ToString();

						if (DAZzleUserDataDirectory.Length > 0 && !DAZzleUserDataDirectory.EndsWith(@"\"))
							DAZzleUserDataDirectory += @"\";
					}
					else
						// Exception if cannot read registry for DAZzle Directories from that part.
						throw new Exception();
				}

				// if share is private, fetch from HKCU.
				else if (sType == "Private")
				{
					rk = Registry.CurrentUser.OpenSubKey("Software\\Envelope Manager\\DAZzle\\Preferences");

					if (rk != null)
					{
						// In private mode, HKCU keeps its own VistaCompliant flag. If that flag is
						// not "YES", neither data directory is assigned, and both keep whatever
						// values they had before.
						string sVistaComp =	rk.GetValue("VistaCompliant", "NO").ToString();

						// since DAZzle is vista compliant in this share.
						if (sVistaComp == "YES")
						{
							DAZzleAppDataDirectory = rk.GetValue("AppDataDirectory", String.Empty).ToString();

							if (DAZzleAppDataDirectory.Length > 0 && !DAZzleAppDataDirectory.EndsWith(@"\"))
								DAZzleAppDataDirectory += @"\";

							DAZzleUserDataDirectory = rk.GetValue("UserDataDirectory", String.Empty).ToString();

							if (DAZzleUserDataDirectory.Length > 0 && !DAZzleUserDataDirectory.EndsWith(@"\"))
								DAZzleUserDataDirectory += @"\";
						}
					}
					else
						// Exception if cannot read registry for DAZzle Directories from that part.
						throw new Exception();
				}

				// fetch from share type not defined (mix-mode), get from HKCU
				else
				{
					// Mix mode is used when ShareMode is missing, unrecognised, or compliance is
					// off.
					rk = Registry.CurrentUser.OpenSubKey("Software\\Envelope Manager\\DAZzle\\Preferences");

					if (rk != null)
					{
						// Mix mode has no separate data folder. The program folder from
						// DazzleDirectory serves as both the app data folder and the user data
						// folder.
						DAZzleAppDataDirectory = rk.GetValue("DazzleDirectory", String.Empty).ToString();

						if (DAZzleAppDataDirectory.Length > 0 && !DAZzleAppDataDirectory.EndsWith(@"\"))
							DAZzleAppDataDirectory += @"\";

						// same as DAZzleAppDataDirectory.
						DAZzleUserDataDirectory = DAZzleAppDataDirectory;
					}
					else
						// Exception if cannot read registry for DAZzle Directories from that part.
						throw new Exception();
				}
				
			}
			
			// Exception if for any reasons, we cannot read the DAZzle directories.
			catch (Exception ex)
			{
				// Failures are reported to the user and not rethrown. Any directory fields
				// assigned before the failure keep their new values, and the rest keep their old
				// ones.
				DetailMessageBox dmb = new DetailMessageBox("An error while reading DAZzle data directory registry values.", ex.Message, AppTitle);
				dmb.Owner = this;
				dmb.ShowDialog();
			}
		}

		/// <summary>
		/// Fixed Vista compliant directories and paths when changing DAZzle
		/// from non-Vista to Vista.
		/// </summary>
		/// <remarks>
		/// This is to avoid the need to reselect layout files when the user
		/// decides to switch to VISTA Compliant directories.
		/// </remarks>
		/// <returns>true or false; identifying if error read</returns>
		private bool FixSavedLayoutPaths ()
		{
			// Fetch the DV Vista compliant value read from the registry.
			string stVistaCompliant = String.Empty;

			// fetch radio button value from DAZzle registry key.
			try
			{
				// Any registry exception makes this method return false before the profile's
				// compliance value is touched.
				RegistryKey rk = Registry.LocalMachine.OpenSubKey("Software\\Envelope Manager\\DAZzle");

				if (rk != null)
				{
					// The default here is empty, not "NO" as in GetDAZzleDirectoryPaths. A missing
					// value is still stored in the profile at the end of this method.
					stVistaCompliant = rk.GetValue("VistaCompliant", String.Empty).ToString();	
				}
			}
			catch
			{
				// silently exit.
				return false;
			}

			// check if value of default radio in DV is different from the vista compliancy information we saved in the profile.
			// if so, you might need update first.
			if (stVistaCompliant == "YES" && stVistaCompliant != ActiveProfile.DAZzleVistaCompliant)
			{
				// retrieve the DAZzle directories.
				GetDAZzleDirectoryPaths ();

				// The paths are only repaired on a switch to "YES" that the profile has not yet
				// recorded. A switch away from "YES" only updates the stored value.
				string[] arrFileMoveLog;

				// If the log cannot be read, the method returns before updating
				// DAZzleVistaCompliant. The profile still differs from the registry, so the repair
				// is attempted again on the next call.
				try
				{
					// read all contents of the FileMoveLog.txt stored in DAZzleUserDataDirectory, and store in a string array.
					StreamReader sr = new StreamReader(Path.Combine(DAZzleUserDataDirectory, "FileMoveLog.txt"));
					// The log is read from the user data folder just resolved above. If that
					// folder is empty, Path.Combine yields a bare "FileMoveLog.txt" relative to
					// the current directory.
					string FileMoveLog;

					using (sr)
					{
						FileMoveLog = sr.ReadToEnd();
						// The text is split on Environment.NewLine, which is CRLF on Windows.
						// Blank lines are dropped, so an empty file gives an empty array.
						arrFileMoveLog = FileMoveLog.Split(new string [] {Environment.NewLine}, StringSplitOptions.RemoveEmptyEntries);
					}
				}
				catch
				{
					// silently exits without updating the paths specified in the currently selected profile.
					return false;
				}

				// if status of string array is > 0 lines (no lines if if filelogmove.txt is empty.
				if (arrFileMoveLog.Length > 0)
				{
					// loop through each line.
					foreach (string stLine in arrFileMoveLog)
					{
						// determine matching path from arrFileMoveLog, on each related layout path settings found in the profile, and if length > 0
						// will update filename of the layout path based on FileMoveLog.txt.

						if (stLine.Contains(ActiveProfile.DefaultLayout) && ActiveProfile.DefaultLayout.Length > 0)
							ActiveProfile.DefaultLayout = GetNewPathFromFileMoveLog (stLine, ActiveProfile.DefaultLayout);
						
						// Each layout is checked independently on every line. The Length check is
						// needed because every string contains the empty string, so an unset
						// layout would otherwise be looked up on every line. Contains is only a
						// prefilter; the helper applies a line only when its old path equals the
						// layout exactly.
						if (stLine.Contains(ActiveProfile.ExpressLayout) && ActiveProfile.ExpressLayout.Length > 0)
							ActiveProfile.ExpressLayout = GetNewPathFromFileMoveLog (stLine, ActiveProfile.ExpressLayout);

						if (stLine.Contains(ActiveProfile.ExpressMailIntlLayout) && ActiveProfile.ExpressMailIntlLayout.Length > 0)
							ActiveProfile.ExpressMailIntlLayout = GetNewPathFromFileMoveLog (stLine, ActiveProfile.ExpressMailIntlLayout);

						if (stLine.Contains(ActiveProfile.FirstClassEnvLayout) && ActiveProfile.FirstClassEnvLayout.Length > 0)
							ActiveProfile.FirstClassEnvLayout = GetNewPathFromFileMoveLog (stLine, ActiveProfile.FirstClassEnvLayout);

						if (stLine.Contains(ActiveProfile.FirstClassIntlLayout) && ActiveProfile.FirstClassIntlLayout.Length > 0)
							ActiveProfile.FirstClassIntlLayout = GetNewPathFromFileMoveLog (stLine, ActiveProfile.FirstClassIntlLayout);

						if (stLine.Contains(ActiveProfile.FirstClassLayout) && ActiveProfile.FirstClassLayout.Length > 0)
							ActiveProfile.FirstClassLayout = GetNewPathFromFileMoveLog (stLine, ActiveProfile.FirstClassLayout);

						if (stLine.Contains(ActiveProfile.IntlAirLetterLayout) && ActiveProfile.IntlAirLetterLayout.Length > 0)
							ActiveProfile.IntlAirLetterLayout = GetNewPathFromFileMoveLog (stLine, ActiveProfile.IntlAirLetterLayout);

						if (stLine.Contains(ActiveProfile.IntlAirParcelLayout) && ActiveProfile.IntlAirParcelLayout.Length > 0)
							ActiveProfile.IntlAirParcelLayout = GetNewPathFromFileMoveLog (stLine, ActiveProfile.IntlAirParcelLayout);

						if (stLine.Contains(ActiveProfile.IntlDefaultLayout) && ActiveProfile.IntlDefaultLayout.Length > 0)
							ActiveProfile.IntlDefaultLayout = GetNewPathFromFileMoveLog (stLine, ActiveProfile.IntlDefaultLayout);

						if (stLine.Contains(ActiveProfile.IntlGEMLayout) && ActiveProfile.IntlGEMLayout.Length > 0)
							ActiveProfile.IntlGEMLayout = GetNewPathFromFileMoveLog (stLine, ActiveProfile.IntlGEMLayout);

						if (stLine.Contains(ActiveProfile.IntlGPMLayout) && ActiveProfile.IntlGPMLayout.Length > 0)
							ActiveProfile.IntlGPMLayout = GetNewPathFromFileMoveLog (stLine, ActiveProfile.IntlGPMLayout);

						if (stLine.Contains(ActiveProfile.IntlGPMsmallLayout) && ActiveProfile.IntlGPMsmallLayout.Length > 0)
							ActiveProfile.IntlGPMsmallLayout = GetNewPathFromFileMoveLog (stLine, ActiveProfile.IntlGPMsmallLayout);
						
						if (stLine.Contains(ActiveProfile.IntlGXGLayout) && ActiveProfile.IntlGXGLayout.Length > 0)
							ActiveProfile.IntlGXGLayout = GetNewPathFromFileMoveLog (stLine, ActiveProfile.IntlGXGLayout);

						if (stLine.Contains(ActiveProfile.IntlLetterLayout) && ActiveProfile.IntlLetterLayout.Length > 0)
							ActiveProfile.IntlLetterLayout = GetNewPathFromFileMoveLog (stLine, ActiveProfile.IntlLetterLayout);

						if (stLine.Contains(ActiveProfile.IntlParcelLayout) && ActiveProfile.IntlParcelLayout.Length > 0)
							ActiveProfile.IntlParcelLayout = GetNewPathFromFileMoveLog (stLine, ActiveProfile.IntlParcelLayout);

						if (stLine.Contains(ActiveProfile.LibraryMailLayout) && ActiveProfile.LibraryMailLayout.Length > 0)
							ActiveProfile.LibraryMailLayout = GetNewPathFromFileMoveLog (stLine, ActiveProfile.LibraryMailLayout);

						if (stLine.Contains(ActiveProfile.MediaMailLayout) && ActiveProfile.MediaMailLayout.Length > 0)
							ActiveProfile.MediaMailLayout = GetNewPathFromFileMoveLog (stLine, ActiveProfile.MediaMailLayout);

						if (stLine.Contains(ActiveProfile.NoneLayout) && ActiveProfile.NoneLayout.Length > 0)
							ActiveProfile.NoneLayout = GetNewPathFromFileMoveLog (stLine, ActiveProfile.NoneLayout);

						if (stLine.Contains(ActiveProfile.ParcelPostLayout) && ActiveProfile.ParcelPostLayout.Length > 0)
							ActiveProfile.ParcelPostLayout = GetNewPathFromFileMoveLog (stLine, ActiveProfile.ParcelPostLayout);

						if (stLine.Contains(ActiveProfile.PriorityLayout) && ActiveProfile.PriorityLayout.Length > 0)
							ActiveProfile.PriorityLayout = GetNewPathFromFileMoveLog (stLine, ActiveProfile.PriorityLayout);

						if (stLine.Contains(ActiveProfile.PriorityMailIntlFlatRateEnvelopeLayout) && ActiveProfile.PriorityMailIntlFlatRateEnvelopeLayout.Length > 0)
							ActiveProfile.PriorityMailIntlFlatRateEnvelopeLayout = GetNewPathFromFileMoveLog (stLine, ActiveProfile.PriorityMailIntlFlatRateEnvelopeLayout);

						if (stLine.Contains(ActiveProfile.PriorityMailIntlLayout) && ActiveProfile.PriorityMailIntlLayout.Length > 0)
							ActiveProfile.PriorityMailIntlLayout = GetNewPathFromFileMoveLog (stLine, ActiveProfile.PriorityMailIntlLayout);
					}
				}
			}
			
			// update Vista compliancy setting in profile.
			ActiveProfile.DAZzleVistaCompliant = stVistaCompliant;

			// This returns true whenever the registry read succeeds, whether or not any layout
			// path was changed.
			return true;
		}

		
		/// <summary>
		/// Parses each line found in FileMoveLog.txt for the old filename to new filename path matches for the specified layout path.
		/// </summary>
		/// <param name="fileline">Line of text found in FileMoveLog.txt to be parsed.</param>
		/// <param name="layoutpath">Stored filepath of the layout selected.</param>
		/// <returns>The new path for the layout selected.</returns>
		private string GetNewPathFromFileMoveLog (string fileline, string layoutpath)
		{
			// Any parse failure returns the layout path unchanged, so a malformed log line can
			// never clear a saved layout.
			try
			{
				// splits a line of the form "old-filepath->new-filepath" into its old and new paths.
				string [] arrFileMoveLog = fileline.Split(new string [] {"->"}, StringSplitOptions.None);
				
				// if matches found in both lines (i.e arrFileMoveLog[0] == layoutpath), return the value at arrFileMoveLog[1], which is the new
				// path.
				if (arrFileMoveLog.Length == 2 && arrFileMoveLog[0] == layoutpath)
					return arrFileMoveLog[1];
			}
			catch
			{
				// silently exits if for any reason the line could not be parsed, and will return the layoutpath as is (no changes).
				return layoutpath;
			}
		
			// if a match was not found, simply returns the layout path and use the filename stored in the profile as is.
			return layoutpath;
		}
	}
}
