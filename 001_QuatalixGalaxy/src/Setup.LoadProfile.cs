/*
 * Builds the Setup dialog and loads the active profile's settings into its controls. The
 * constructor reads Form1.ActiveProfile, Form1.OutboundAccount, Form1.ReturnLabelAccount and
 * Form1.AppMode, then removes, hides, moves or disables tabs and controls for each AppMode value.
 * It also creates consolidator checkboxes at run time from the account's service lists and fills
 * three data-source lists from plugin types found in the Plugins folder. Order matters throughout:
 * each list is filled before its saved value is looked up, and the mode-specific blocks run after
 * the profile flags are applied, so that their forced unchecks override the profile. The layout
 * path fields below carry full paths beside labels that show only file names.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Reflection;
using System.Diagnostics;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;

using TalleRel.Common;
using TalleRel.Plugins.Interfaces;

namespace Quatalix.Galaxy
{
	/// <summary>
	/// Summary description for Setup.
	/// </summary> 
	public partial class Setup : System.Windows.Forms.Form
	{
		/// <summary>
		/// Full path of the domestic consolidator label layout; ConsolidatorLayoutLB shows only its
		/// file name. The constructor fills it from the profile, or from a default layout file when
		/// the profile value is empty, and leaves it empty in ELS mode or when the account has no
		/// consolidator info.
		/// </summary>
		private string ConsolidatorLayout = string.Empty;
		/// <summary>
		/// Full path of the small international consolidator layout. The constructor fills it by
		/// the same rule as ConsolidatorLayout, with its own default file name.
		/// </summary>
		private string IntlSmallConsolidatorLayout = string.Empty;
		/// <summary>
		/// Full path of the large international consolidator layout, filled by the same rule with a
		/// third default file name.
		/// </summary>
		private string IntlLargeConsolidatorLayout = string.Empty;
		/// <summary>
		/// Caption placed in the multi-line street box before profile values load. The newlines
		/// make one box show the name, company and street prompts on separate lines.
		/// </summary>
		private string returnAddressStreetCaption = "Name" + System.Environment.NewLine + "Company" + System.Environment.NewLine + "Street Address";
		private string returnAddressCityCaption = "City";
		private string returnAddressStateCaption = "State";
		private string returnAddressZipCodeCaption = "ZIP Code";
		private bool bOkayToClose = true;
		private string CanadaReturnPdfDirectory = string.Empty;

		/// <summary>
		/// The passed form is stored in form1. All profile, account and mode data below is read
		/// through Form1.ActiveProfile, Form1.OutboundAccount and Form1.AppMode rather than through
		/// this argument.
		/// </summary>
		public Setup(Form1 form)
		{
			form1 = form; 

			// Raised before any control value is set below. It is not cleared anywhere in this
			// constructor, so it stays true through every assignment that follows.
			bLoadingForm = true;

			// Initial capacity 500 and maximum capacity 1000. Appending past 1000 characters
			// throws ArgumentOutOfRangeException instead of growing the buffer.
			message = new System.Text.StringBuilder(500,1000);

			System.Text.StringBuilder sb = new System.Text.StringBuilder(100,100);

			// Required for Windows Form Designer support
			InitializeComponent();
				
			// Must follow InitializeComponent because ReturnAddressTB is created there. Both fonts
			// copy that box's family and size and differ only in style: italic for the caption
			// text, regular for the user's text.
			captionFont = new Font(ReturnAddressTB.Font, FontStyle.Italic);
			normalTextFont = new Font(ReturnAddressTB.Font, FontStyle.Regular);
				
			// Reused by each FindStringExact lookup in the serial scale, port, baud, flow control,
			// USB scale and insurance sections further down.
			int index = 0;

			// The four caption strings are only placeholders. Later in this constructor the
			// profile's return address values overwrite all four boxes.
			ReturnAddressTB.Text =  returnAddressStreetCaption;
			ReturnCityTB.Text =  returnAddressCityCaption;
			ReturnStateTB.Text =  returnAddressStateCaption;
			ReturnZipCodeTB.Text =  returnAddressZipCodeCaption;
				
			// All four address boxes follow one profile flag, so they are editable only when
			// return labels use the alternate address.
			ReturnAddressTB.Enabled = Form1.ActiveProfile.ReturnLabelsUseAlternateAddress;
			ReturnCityTB.Enabled = Form1.ActiveProfile.ReturnLabelsUseAlternateAddress;
			ReturnStateTB.Enabled = Form1.ActiveProfile.ReturnLabelsUseAlternateAddress;
			ReturnZipCodeTB.Enabled = Form1.ActiveProfile.ReturnLabelsUseAlternateAddress;

			// this label displays a hard coded string representation
			StandardPostCB.Text = new MailClass(MailService.StandardPost, DateTime.Now, string.Empty).ToString();
			// The account flag decides this first. For reseller retail accounts in ELS or Jalvavia
			// mode, the box is evaluated again with IsAllowedMailClass as an extra condition.
			StandardPostCB.Enabled = Form1.OutboundAccount.CanUseStandardPost;

			IntlFirstClassCB.Text = "First-Class Package Intl Service";

			// depending on whether or not the postage-paying account has global consolidator enabled
			// change the label text for the MailClassTab
			if (Form1.OutboundAccount.DomesticConsolidatorInfo!=null || Form1.OutboundAccount.InternationalConsolidatorInfo!=null)
				MailClassTab.Text="USPS Mail Classes";
			else
				MailClassTab.Text="Active Mail Classes";

			// some days of week we don't want to display in a drop-down list of the number of days of logs
			// the user wants to save on the system
			SavePostageLogDaysCB.Items.Clear();
			// The fallback below selects by position, not by value: index 3 is the 30-day entry
			// and index 5 is the 180-day entry. Inserting or removing an entry ahead of them
			// changes what the fallback selects.
			SavePostageLogDaysCB.Items.Add(new DayWeekMonthYearDuration(7));
			SavePostageLogDaysCB.Items.Add(new DayWeekMonthYearDuration(14));
			SavePostageLogDaysCB.Items.Add(new DayWeekMonthYearDuration(21));
			SavePostageLogDaysCB.Items.Add(new DayWeekMonthYearDuration(30));
			SavePostageLogDaysCB.Items.Add(new DayWeekMonthYearDuration(90));
			SavePostageLogDaysCB.Items.Add(new DayWeekMonthYearDuration(180));
			SavePostageLogDaysCB.Items.Add(new DayWeekMonthYearDuration(270));
			SavePostageLogDaysCB.Items.Add(new DayWeekMonthYearDuration(365));
			SavePostageLogDaysCB.Items.Add(new DayWeekMonthYearDuration(730));
			SavePostageLogDaysCB.Items.Add(new DayWeekMonthYearDuration(1095));
			SavePostageLogDaysCB.Items.Add(new DayWeekMonthYearDuration(1825));
			
			bool bFound = false;
			// Linear search for the entry whose Days equals the stored retention. The first match
			// is selected and the loop stops. A stored value that is not one of the eleven listed
			// counts leaves bFound false. For example, 60 has no match, so the mode-based fallback
			// decides.
			IEnumerator enumerator = SavePostageLogDaysCB.Items.GetEnumerator();
			while ( enumerator.MoveNext() )
			{
				if ( ( (DayWeekMonthYearDuration)enumerator.Current ).Days == Form1.PostageLogRetentionDays )
				{
					SavePostageLogDaysCB.SelectedItem = ( DayWeekMonthYearDuration ) enumerator.Current;
					bFound = true;
					break;
				}
			}
			if ( !bFound )
			{
				if (Form1.AppMode == "CNSBP" || Form1.AppMode == "CNSBPCAT")
				{
					SavePostageLogDaysCB.SelectedIndex = 5; //180 days
				}
				else
				{
					SavePostageLogDaysCB.SelectedIndex = 3; //30 days
				}
			}
				
			// Queries the postage log twice each time the dialog opens, once for the readable file
			// size and once for the record count.
			label31.Text = "Current Postage Log file size: " + Form1.PostageLog.GetLogFileSizeString() + " (" + Form1.PostageLog.GetPostageLogRecordCount().ToString() + " entries)";

			// Each removal looks up the page with IndexOf and then indexes TabPages with the
			// result. An absent page gives -1, and the indexer throws ArgumentOutOfRangeException,
			// so these lines need the designer to have added every named page.
			if (Form1.AppMode == "CNSBP" || Form1.AppMode == "CNSBPCAT")
			{
				tabControl1.TabPages.Remove(tabControl1.TabPages[tabControl1.TabPages.IndexOf(MailOrderManagerTab)]);
				tabControl1.TabPages.Remove(tabControl1.TabPages[tabControl1.TabPages.IndexOf(ValreFenTab)]);
				// CNSBP modes remove the consolidator tab here. The consolidator check further
				// down tests IndexOf >= 0 before removing, because the page may already be gone.
				tabControl1.TabPages.Remove(tabControl1.TabPages[tabControl1.TabPages.IndexOf(ConsolidatorLabelTab)]);
			}
			else if (Form1.AppMode == "ODBC" || Form1.AppMode == "ELS")
			{
				tabControl1.TabPages.Remove(tabControl1.TabPages[tabControl1.TabPages.IndexOf(MailOrderManagerTab)]);
				tabControl1.TabPages.Remove(tabControl1.TabPages[tabControl1.TabPages.IndexOf(ValreFenTab)]);
			}
			else if (Form1.AppMode == "Jalvavia")
			{
				tabControl1.TabPages.Remove(tabControl1.TabPages[tabControl1.TabPages.IndexOf(MailOrderManagerTab)]);
				tabControl1.TabPages.Remove(tabControl1.TabPages[tabControl1.TabPages.IndexOf(ValreFenTab)]);
				tabControl1.TabPages.Remove(tabControl1.TabPages[tabControl1.TabPages.IndexOf(MailClassTab)]);

				// Jalvavia keeps the groupBox5 controls visible but disables all except the six
				// listed checkboxes, which stay editable.
				foreach (Control c in groupBox5.Controls) 
				{
					if (c != checkBox3 && c != RefIdMissingWarningCB && c != ClearRefIdCB && c!=ClearAddressCB && c!=ClearPackageDimensionsCB && c!=PrintImmedChkB)
						c.Enabled = false;
				}
				// Only UseDbMailClassValueCB stays enabled in groupBox10 for Jalvavia.
				foreach (Control c in groupBox10.Controls) 
				{
					if (c != UseDbMailClassValueCB) 
						c.Enabled = false;
				}
			}
			else if (Form1.AppMode == "MOM")
			{
				// MOM mode keeps the Mail Order Manager tab and loses only the ValreFen tab.
				tabControl1.TabPages.Remove(tabControl1.TabPages[tabControl1.TabPages.IndexOf(ValreFenTab)]);
			}
			else if (Form1.AppMode == "ValreFen")
			{
				// ValreFen mode drops the data-source and post-back tab and keeps its own ValreFen
				// tab.
				tabControl1.TabPages.Remove(tabControl1.TabPages[tabControl1.TabPages.IndexOf(MailOrderManagerTab)]);
				tabControl1.TabPages.Remove(tabControl1.TabPages[tabControl1.TabPages.IndexOf(DataSourceAndPostBackTab)]);
			}
		
			// Without domestic or international consolidator info, or in Jalvavia mode, the
			// consolidator tab is removed. Otherwise it is laid out below, and its checkbox panel
			// is filled in either case.
			if((Form1.OutboundAccount.DomesticConsolidatorInfo==null && 
				Form1.OutboundAccount.InternationalConsolidatorInfo==null) ||
				Form1.AppMode=="Jalvavia")
			{
				if(tabControl1.TabPages.IndexOf(ConsolidatorLabelTab)>=0)
				{
					tabControl1.TabPages.Remove(tabControl1.TabPages[tabControl1.TabPages.IndexOf(ConsolidatorLabelTab)]);
				}
			}
			else
			{
				// ELS keeps only the checkbox panel, label23 and the select-all button visible.
				// The panel moves up to where the small international layout label sat, label23
				// goes two of its own heights above the panel, and the button moves level with
				// label23. Example: panel Top 100 and label height 13 give label and button Top
				// 74.
				if(Form1.AppMode == "ELS") 
				{
					foreach(Control c in ConsolidatorLabelTab.Controls) 
					{
						if(c != ConsolidatorLabelFlowLayoutPanel && 
							c != label23 &&
							c!= SelectAllConsolidatorButton) 
						{
							c.Visible=false;
						}
					}
					ConsolidatorLabelFlowLayoutPanel.Top=IntlSmallConsolidatorLayoutLB.Top;
					label23.Top=ConsolidatorLabelFlowLayoutPanel.Top-2*label23.Height;
					SelectAllConsolidatorButton.Top=label23.Top;
					
				}
				else
				{
					// The label shows only the file name, and the field keeps the full path. When
					// the profile path is empty and the default layout exists in
					// Form1.DAZzleUserDataDirectory, that file is used. This is done only in the
					// field; the profile itself is not changed here.
					ConsolidatorLayout=Form1.ActiveProfile.ConsolidatorLabelLayout;
					ConsolidatorLayoutLB.Text = System.IO.Path.GetFileName(ConsolidatorLayout);
					if (ConsolidatorLayout.Length == 0
						&& System.IO.File.Exists(Path.Combine(Form1.DAZzleUserDataDirectory, "Zebra Label.lyt")))
					{
						ConsolidatorLayoutLB.Text = "Zebra Label.lyt";
						ConsolidatorLayout = Path.Combine(Form1.DAZzleUserDataDirectory, "Zebra Label.lyt");
					}
					
					// Same rule for the small international layout. A profile path that is
					// non-empty is kept even if the file no longer exists.
					IntlSmallConsolidatorLayout = Form1.ActiveProfile.ConsolidatorLabelIntlSmallLayout;
					IntlSmallConsolidatorLayoutLB.Text = System.IO.Path.GetFileName(IntlSmallConsolidatorLayout);
					if (IntlSmallConsolidatorLayout.Length == 0
						&& System.IO.File.Exists(Path.Combine(Form1.DAZzleUserDataDirectory, "International Label - Small 6x4.lyt")))
					{
						IntlSmallConsolidatorLayoutLB.Text = "International Label - Small 6x4.lyt";
						IntlSmallConsolidatorLayout = Path.Combine(Form1.DAZzleUserDataDirectory, "International Label - Small 6x4.lyt");
					}

					// Same rule for the large international layout, using its own default file
					// name.
					IntlLargeConsolidatorLayout = Form1.ActiveProfile.ConsolidatorLabelIntlLargeLayout;
					IntlLargeConsolidatorLayoutLB.Text = System.IO.Path.GetFileName(IntlLargeConsolidatorLayout);
					if (IntlLargeConsolidatorLayout.Length == 0
						&& System.IO.File.Exists(Path.Combine(Form1.DAZzleUserDataDirectory, "International Label - Large.lyt")))
					{
						IntlLargeConsolidatorLayoutLB.Text = "International Label - Large.lyt";
						IntlLargeConsolidatorLayout = Path.Combine(Form1.DAZzleUserDataDirectory, "International Label - Large.lyt");
					}
				}

				// Per-service domestic checkboxes are built only when domestic info, its service
				// list and the matching consolidator type string are all present. Any other
				// combination, including international-only info, falls to the fixed five-checkbox
				// set in the else branch.
				if (Form1.OutboundAccount.DomesticConsolidatorInfo!=null && 
					Form1.OutboundAccount.DomesticConsolidatorInfo.ConsolidatorServices!=null &&
					Form1.OutboundAccount.DomesticConsolidatorInfo.ConsolidatorType == "DHL")
				{
					//enable domestic consolidator services
					foreach ( Quatalix.Galaxy.AccountInformationService.ConsolidatorService consolService in Form1.OutboundAccount.DomesticConsolidatorInfo.ConsolidatorServices)
					{
						// Each service becomes an auto-sized checkbox in the flow panel. Tag holds
						// ServiceCode, which the switch uses to pick the profile flag, and Text
						// holds the service name.
						CheckBox cbox = new CheckBox();
						cbox.TextAlign  = System.Drawing.ContentAlignment.MiddleLeft;
						cbox.AutoSize=true;

						cbox.Tag = consolService.ServiceCode;
						cbox.Text=consolService.Service;
						ConsolidatorLabelFlowLayoutPanel.Controls.Add(cbox);
						// Maps each known service code to its profile flag. A code with no case
						// leaves the new checkbox unchecked, which is the CheckBox default.
						switch((string)cbox.Tag) 
						{							
							case "DHLGMSMFIRSTCLASSPARCELS":		
								cbox.Checked=Form1.ActiveProfile.bShowConsolidator_DHLGMSMFIRSTCLASSPARCELS;
								break;
							case "DHLGMSMFIRSTCLASSPRODUCT":		
								cbox.Checked=Form1.ActiveProfile.bShowConsolidator_DHLGMSMFIRSTCLASSPRODUCT;
								break;							
							case "DHLGMSMPRIORITYMAIL":
								cbox.Checked=Form1.ActiveProfile.bShowConsolidator_DHLGMSMPRIORITYMAIL;
								break;
							case "DHLGMSMPARCELPLUSGROUND":	
								cbox.Checked=Form1.ActiveProfile.bShowConsolidator_DHLGMSMPARCELPLUSGROUND;
								break;
							case "DHLGMSMPARCELSGROUND":										
								cbox.Checked=Form1.ActiveProfile.bShowConsolidator_DHLGMSMPARCELSGROUND;
								break;
							case "DHLGMSMPARCELSGROUND_Irregular":										
								cbox.Checked=Form1.ActiveProfile.bShowConsolidator_DHLGMSMPARCELSGROUND_Irregular;
								break;
							case "DHLGMSMPARCELSEXPEDITED":										
								cbox.Checked=Form1.ActiveProfile.bShowConsolidator_DHLGMSMPARCELSEXPEDITED;
								break;	
							case "DHLGMSMPARCELSEXPEDITED_Irregular":										
								cbox.Checked=Form1.ActiveProfile.bShowConsolidator_DHLGMSMPARCELSEXPEDITED_Irregular;
								break;
							case "DHLGMSMMEDIAMAILGROUND":					
								cbox.Checked=Form1.ActiveProfile.bShowConsolidator_DHLGMSMMEDIAMAILGROUND;
								break;
							case "DHLGMSMCATALOGBPMGROUND":							
								cbox.Checked=Form1.ActiveProfile.bShowConsolidator_DHLGMSMCATALOGBPMGROUND;
								break;
							case "DHLGMSMCATALOGBPMEXPEDITED":							
								cbox.Checked=Form1.ActiveProfile.bShowConsolidator_DHLGMSMCATALOGBPMEXPEDITED;
								break;
							case "DHLGMSMMARKETINGPARCELGROUND":						
								cbox.Checked=Form1.ActiveProfile.bShowConsolidator_DHLGMSMMARKETINGPARCELGROUND;
								break;
							case "DHLGMSMMARKETINGPARCELEXPEDITED":						
								cbox.Checked=Form1.ActiveProfile.bShowConsolidator_DHLGMSMMARKETINGPARCELEXPEDITED;
								break;
							
							case "DHLGMSMBPMGROUND":								
								cbox.Checked=Form1.ActiveProfile.bShowConsolidator_DHLGMSMBPMGROUND;
								break;

							case "DHLGMSMBPMEXPEDITED":								
								cbox.Checked=Form1.ActiveProfile.bShowConsolidator_DHLGMSMBPMEXPEDITED;
								break;
							case "DHLGMSMPARCELPLUSEXPEDITED":
								cbox.Checked=Form1.ActiveProfile.bShowConsolidator_DHLGMSMPARCELPLUSEXPEDITED;
								break;
							
						}
					}
                         
				}
				else
				{
					// Fixed set of five checkboxes added in this order. Tag holds the same display
					// string as Text, not a service code, so any code reading these Tags must
					// compare against MailClass display strings.
					CheckBox cbox1 = new CheckBox();
					cbox1.TextAlign  = System.Drawing.ContentAlignment.MiddleLeft;
					cbox1.AutoSize=true;
					
					// When no global consolidator support, just show everything
					cbox1.Text=new MailClass(MailService.Consolidator_PARCELSELECT).ToString();
					cbox1.Tag = cbox1.Text;
					cbox1.Checked=Form1.ActiveProfile.bShowConsolidator_PARCELSELECT;
					ConsolidatorLabelFlowLayoutPanel.Controls.Add(cbox1);
					
					cbox1 = new CheckBox();
					cbox1.TextAlign  = System.Drawing.ContentAlignment.MiddleLeft;
					cbox1.AutoSize=true;
					cbox1.Text=new MailClass(MailService.MarketingMail).ToString();
					cbox1.Tag = cbox1.Text;
					cbox1.Checked=Form1.ActiveProfile.bShowConsolidator_STANDARDMAILMARKETING;
					ConsolidatorLabelFlowLayoutPanel.Controls.Add(cbox1);
					
					cbox1 = new CheckBox();
					cbox1.TextAlign  = System.Drawing.ContentAlignment.MiddleLeft;
					cbox1.AutoSize=true;
					cbox1.Text=new MailClass(MailService.Consolidator_LIBRARYMAIL).ToString();
					cbox1.Tag = cbox1.Text;
					cbox1.Checked=Form1.ActiveProfile.bShowConsolidator_LIBRARYMAIL;
					ConsolidatorLabelFlowLayoutPanel.Controls.Add(cbox1);
					
					
					cbox1 = new CheckBox();
					cbox1.TextAlign  = System.Drawing.ContentAlignment.MiddleLeft;
					cbox1.AutoSize=true;
					cbox1.Text=new MailClass(MailService.Consolidator_MEDIAMAIL).ToString();
					cbox1.Tag = cbox1.Text;
					cbox1.Checked=Form1.ActiveProfile.bShowConsolidator_MEDIAMAIL;
					ConsolidatorLabelFlowLayoutPanel.Controls.Add(cbox1);


					cbox1 = new CheckBox();
					cbox1.TextAlign  = System.Drawing.ContentAlignment.MiddleLeft;
					cbox1.AutoSize=true;
					cbox1.Text=new MailClass(MailService.Consolidator_BOUNDPRINTEDMATTER).ToString();
					cbox1.Tag = cbox1.Text;
					cbox1.Checked=Form1.ActiveProfile.bShowConsolidator_BOUNDPRINTEDMATTER;
					ConsolidatorLabelFlowLayoutPanel.Controls.Add(cbox1);

					
				}
			}
			// International services are appended to the same flow panel, after the domestic or
			// fallback boxes. This block runs whether or not the consolidator tab is still
			// present.
			if (Form1.OutboundAccount.InternationalConsolidatorInfo!=null && 
				Form1.OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices!=null &&
				Form1.OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices!=null)
			{
                     
				//enable international consolidator services
				foreach ( Quatalix.Galaxy.AccountInformationService.ConsolidatorService consolService in Form1.OutboundAccount.InternationalConsolidatorInfo.ConsolidatorServices)
				{
					// Built the same way as the domestic boxes: Tag is the service code and Text
					// is the service name.
					CheckBox cbox = new CheckBox();
					cbox.TextAlign  = System.Drawing.ContentAlignment.MiddleLeft;
					cbox.AutoSize=true;
					cbox.Tag = consolService.ServiceCode;
					cbox.Text=consolService.Service;
					ConsolidatorLabelFlowLayoutPanel.Controls.Add(cbox);
					// Codes without a case stay unchecked. Each code checks exactly one profile
					// flag, and CONSINTL through CONSINTL16 map one-to-one onto the Intl through
					// Intl16 flags.
					switch((string)cbox.Tag) 
					{
						case "DHLGMBP":
							cbox.Checked=Form1.ActiveProfile.bShowConsolidator_DHLGM_BUSINESSPRIORITY;
							break;
						case "DHLGMBS":
							cbox.Checked=Form1.ActiveProfile.bShowConsolidator_DHLGM_BUSINESSSTANDARD;
							break;
						case "DHLGMPKPP":
							cbox.Checked=Form1.ActiveProfile.bShowConsolidator_DHLGM_PACKETPRIORITY;
							break;
						case "DHLGMPKPS":
							cbox.Checked=Form1.ActiveProfile.bShowConsolidator_DHLGM_PACKETSTANDARD;
							break;
						case "DHLGMPKIPA":
							cbox.Checked=Form1.ActiveProfile.bShowConsolidator_DHLGM_PACKETIPA;
							break;
						case "DHLGMPKISAL":
							cbox.Checked=Form1.ActiveProfile.bShowConsolidator_DHLGM_PACKETISAL;
							break;
						case "DHLGMPKPPLUS":
							cbox.Checked=Form1.ActiveProfile.bShowConsolidator_DHLGM_PACKETPLUS;
							break;
						case "DHLGMPP":
							// If the service name came back empty, the box text falls back to the
							// string form of MailService.DHLGMPP, so the checkbox never appears
							// without a label.
							if(cbox.Text.Length==0)
								cbox.Text=TalleRel.Common.MailService.DHLGMPP.ToString();
							cbox.Checked=Form1.ActiveProfile.bShowConsolidator_DHLGM_PARCELPRIORITY;
							break;
						case "DHLGMPS":
							cbox.Checked=Form1.ActiveProfile.bShowConsolidator_DHLGM_PARCELSTANDARD;
							break;
						case "DHLGMPDEDDU":
							cbox.Checked=Form1.ActiveProfile.bShowConsolidator_DHLGM_PARCELDIRECTEXPRESSDDU;
							break;
						case "DHLGMPDEDDP":
							cbox.Checked=Form1.ActiveProfile.bShowConsolidator_DHLGM_PARCELDIRECTEXPRESSDDP;
							break;
						case "DHLGMPDPDDU":
							cbox.Checked=Form1.ActiveProfile.bShowConsolidator_DHLGM_PARCELDIRECTPRIORITYDDU;
							break;
						case "DHLGMPDPDDP":
							cbox.Checked=Form1.ActiveProfile.bShowConsolidator_DHLGM_PARCELDIRECTPRIORITYDDP;
							break;
						case "CONSINTL":
							cbox.Checked=Form1.ActiveProfile.bShowConsolidator_Intl;
							break;
						case "CONSINTL1":
							cbox.Checked=Form1.ActiveProfile.bShowConsolidator_Intl1;
							break;
						case "CONSINTL2":
							cbox.Checked=Form1.ActiveProfile.bShowConsolidator_Intl2;
							break;
						case "CONSINTL3":
							cbox.Checked=Form1.ActiveProfile.bShowConsolidator_Intl3;
							break;
						case "CONSINTL4":
							cbox.Checked=Form1.ActiveProfile.bShowConsolidator_Intl4;
							break;
						case "CONSINTL5":
							cbox.Checked=Form1.ActiveProfile.bShowConsolidator_Intl5;
							break;
						case "CONSINTL6":
							cbox.Checked=Form1.ActiveProfile.bShowConsolidator_Intl6;
							break;
						case "CONSINTL7":
							cbox.Checked=Form1.ActiveProfile.bShowConsolidator_Intl7;
							break;
						case "CONSINTL8":
							cbox.Checked=Form1.ActiveProfile.bShowConsolidator_Intl8;
							break;
						case "CONSINTL9":
							cbox.Checked=Form1.ActiveProfile.bShowConsolidator_Intl9;
							break;
						case "CONSINTL10":
							cbox.Checked=Form1.ActiveProfile.bShowConsolidator_Intl10;
							break;
						case "CONSINTL11":
							cbox.Checked=Form1.ActiveProfile.bShowConsolidator_Intl11;
							break;
						case "CONSINTL12":
							cbox.Checked=Form1.ActiveProfile.bShowConsolidator_Intl12;
							break;
						case "CONSINTL13":
							cbox.Checked=Form1.ActiveProfile.bShowConsolidator_Intl13;
							break;
						case "CONSINTL14":
							cbox.Checked=Form1.ActiveProfile.bShowConsolidator_Intl14;
							break;
						case "CONSINTL15":
							cbox.Checked=Form1.ActiveProfile.bShowConsolidator_Intl15;
							break;
						case "CONSINTL16":
							cbox.Checked=Form1.ActiveProfile.bShowConsolidator_Intl16;
							break;
						case "IPA":
							cbox.Checked=Form1.ActiveProfile.bShowConsolidator_IPA;
							break;
						case "ISAL":
							cbox.Checked=Form1.ActiveProfile.bShowConsolidator_ISAL;
							break;
						case "COMMERCIALEPACKET":
							cbox.Checked=Form1.ActiveProfile.bShowConsolidator_CommercialePacket;
							break;
						case "EMI":
							cbox.Checked=Form1.ActiveProfile.bShowConsolidator_EMIPARCEL;
							break;							
						case "PMI":
							cbox.Checked=Form1.ActiveProfile.bShowConsolidator_PMIPARCEL;
							break;
						case "FCMI":
							cbox.Checked=Form1.ActiveProfile.bShowConsolidator_FCMI;
							break;
						case "FCPIS":
							cbox.Checked=Form1.ActiveProfile.bShowConsolidator_FCMIPARCEL;
							break;
					}
				}
                     
			}
			// Selects whichever page is first after the removals above, which varies by mode.
			tabControl1.SelectedIndex = 0;
			if(Form1.AppMode =="ELS" || Form1.AppMode == "Jalvavia")
			{
				// Hides groupBox17 and the close option. PrintF2F8KeysCB takes PrintImmedChkB's
				// old Top before PrintImmedChkB moves into the close checkbox's slot. If the two
				// assignments were swapped, both boxes would land on the same row.
				groupBox17.Visible=false;
				CloseDAZzleAfterPrintCB.Visible=false;
				PrintF2F8KeysCB.Top=PrintImmedChkB.Top;
				PrintImmedChkB.Top=CloseDAZzleAfterPrintCB.Top;
			}

			// Fills USBscalesCB. The selection made just below is repeated later with
			// FindStringExact, and both end on the same entry when the saved name is present or
			// the list is non-empty.
			PopulateUsbScaleList();
				
			if (USBscalesCB.Items.Count>0)
			{
				if (USBscalesCB.Items.Contains(Form1.ActiveProfile.ScaleName))
				{
					USBscalesCB.SelectedIndex=USBscalesCB.Items.IndexOf(Form1.ActiveProfile.ScaleName);
				}
				else
				{
					USBscalesCB.SelectedIndex=0;
				}
			}

			// The three options are stored as their enum description strings, and the saved
			// profile value is matched by exact display text. An unmatched or empty value selects
			// the prompt-for-export-folder entry.
			CanadaReturnPdfOptionCB.Items.Clear();
			CanadaReturnPdfOptionCB.Items.Add(Helper.GetEnumDescription(InternationalReturnsPdfOption.CreateAndStoreInDefaultFolder));
			CanadaReturnPdfOptionCB.Items.Add(Helper.GetEnumDescription(InternationalReturnsPdfOption.CreateAndPromptForExportFolder));
			CanadaReturnPdfOptionCB.Items.Add(Helper.GetEnumDescription(InternationalReturnsPdfOption.CreateAndPromptWithFileSaverForFileNameAndFolder));
			int iIndex = CanadaReturnPdfOptionCB.FindStringExact(Form1.ActiveProfile.CanadaReturnPdfOption);
			CanadaReturnPdfOptionCB.SelectedIndex = iIndex >=0 ? iIndex : CanadaReturnPdfOptionCB.FindStringExact(Helper.GetEnumDescription(InternationalReturnsPdfOption.CreateAndPromptForExportFolder));
			// Tag keeps the full directory path, and the box shows only its last segment. Example:
			// a saved path C:\Returns\Pdf shows "Pdf"; a path ending in a backslash shows an empty
			// box.
			CanadaReturnPdfDirTB.Tag = Form1.ActiveProfile.CanadaReturnPdfDirectory;
			CanadaReturnPdfDirTB.Text = Path.GetFileName(Form1.ActiveProfile.CanadaReturnPdfDirectory);
			// The directory box and its browse button are editable only for the
			// store-in-default-folder option.
			if (CanadaReturnPdfOptionCB.Text == Helper.GetEnumDescription(InternationalReturnsPdfOption.CreateAndStoreInDefaultFolder))
			{
				CanadaReturnPdfDirTB.Enabled = true;
				CanadaReturnPdfDirButton.Enabled = true;
			}
			else
			{
				CanadaReturnPdfDirTB.Enabled = false;
				CanadaReturnPdfDirButton.Enabled = false;
			}

			// Only Enabled changes here. ParcelSelectCB can still be checked later from the
			// profile flag.
			if ( Form1.OutboundAccount.DisableParcelSelect )
			{
				ParcelSelectCB.Enabled = false;
			}


			// Each data source list starts with the DatabaseOrFile entry. This guarantees index 0
			// exists for the fallbacks after the plugin scan.
			OrderLookupDataSourceTypeCB.Items.Clear();
			OrderLookupDataSourceTypeCB.Items.Add( Helper.GetEnumDescription( ShippingDataInterfaceType.DatabaseOrFile ) );

			BatchPrintDataSourceTypeCB.Items.Clear();
			BatchPrintDataSourceTypeCB.Items.Add( Helper.GetEnumDescription( ShippingDataInterfaceType.DatabaseOrFile ) );

			PostBackDataSourceTypeCB.Items.Clear();
			PostBackDataSourceTypeCB.Items.Add( Helper.GetEnumDescription( ShippingDataInterfaceType.DatabaseOrFile ) );

			

			// Every file in the Plugins folder under the startup path is considered.
			// Directory.GetFiles throws DirectoryNotFoundException if the folder is absent, and
			// that call is outside any try. EndsWith(".dll") is case-sensitive, so a file named
			// with ".DLL" is skipped.
			foreach (string s in Directory.GetFiles(Path.Combine(Application.StartupPath,"Plugins")))
			{
				if (s.EndsWith(".dll"))
				{
					Assembly assembly = null;
					try
					{
						// A file that fails to load is set to null and skipped without a message.
						assembly = Assembly.LoadFile(s);
					}
					catch
					{
						assembly = null;
					}
					if (assembly!= null)
					{
						// Only Assembly.LoadFile is guarded. Exceptions from GetTypes, or from
						// constructing a plugin type, leave the constructor.
						foreach (Type type in assembly.GetTypes()) 
						{ 
							// Types are matched by the interface name alone. Each match is created
							// once through its public parameterless constructor, and that same
							// instance is added to every list whose capability flag is true. The
							// lists show it by its display text, which FindStringExact later
							// matches against the saved plugin names.
							if (type.GetInterface("IPluginInterface") != null) 
							{ 
								IPluginInterface plugin = (IPluginInterface)Activator.CreateInstance(type);
								if (plugin.BatchOrderLookupImplemented)
								{
									BatchPrintDataSourceTypeCB.Items.Add(plugin);
								}
								if (plugin.SingleOrderLookupImplemented)
								{
									OrderLookupDataSourceTypeCB.Items.Add(plugin);
								}
								if (plugin.PostBackImplemented)
								{
									PostBackDataSourceTypeCB.Items.Add(plugin);
								}
							}
						}
					}
				}
			}

			// The stored plugin is matched by the item's display text. An unknown or empty name
			// returns -1, and the DatabaseOrFile entry at index 0 is selected instead.
			OrderLookupDataSourceTypeCB.SelectedIndex = OrderLookupDataSourceTypeCB.FindStringExact(Form1.ActiveProfile.OrderLookupShipmentDataPlugin);
			if(OrderLookupDataSourceTypeCB.SelectedIndex<0)
				OrderLookupDataSourceTypeCB.SelectedIndex = 0;
			
			BatchPrintDataSourceTypeCB.SelectedIndex = BatchPrintDataSourceTypeCB.FindStringExact(Form1.ActiveProfile.BatchPrintShipmentDataPlugin);
			if(BatchPrintDataSourceTypeCB.SelectedIndex<0)
				BatchPrintDataSourceTypeCB.SelectedIndex = 0;
			
			PostBackDataSourceTypeCB.SelectedIndex = PostBackDataSourceTypeCB.FindStringExact(Form1.ActiveProfile.PostBackShipmentDataPlugin);
			if(PostBackDataSourceTypeCB.SelectedIndex<0)
				PostBackDataSourceTypeCB.SelectedIndex = 0;
			
			// The international regional-rate boxes are editable when the account's regional-rate
			// discount level is above zero or in CNSBP modes. For reseller retail accounts in ELS
			// or Jalvavia mode, they are recomputed later without the mode term.
			IntlPriorityMailRegAFlatBoxCB.Enabled = (Form1.OutboundAccount.GetPMIRegionalRateBoxesDiscountRateLevel() > 0) || Form1.AppMode == "CNSBP" || Form1.AppMode == "CNSBPCAT";
			IntlPriorityMailRegBFlatBoxCB.Enabled = (Form1.OutboundAccount.GetPMIRegionalRateBoxesDiscountRateLevel() > 0) || Form1.AppMode == "CNSBP" || Form1.AppMode == "CNSBPCAT";

			ActiveMailClassesLabel.Text = "Select mail classes to include in the Mail Class drop-down list.";

			// Resets the wait cursor, if one was set, before the mail class controls are filled.
			Cursor.Current = Cursors.Default;
		
			// ***************
			// POPULATE ACTIVE MAIL CLASSES TREE VIEW
			// ***************
		
			// Display No Mail Class
			if ( Form1.ActiveProfile.bShowNoMailClass )
			{
				// This check and those that follow only set Checked to true. A false profile flag
				// leaves the state the designer gave the box.
				NoMailClassCB.Checked = true;
			}
		
			// Display First-Class Mail Letter
			if ( Form1.ActiveProfile.bShowFirstClassLetter )
			{
				FirstClassLetterCB.Checked = true;
			}
		
			//	Display First-Class Mail Flat
			if ( Form1.ActiveProfile.bShowFirstClassFlat )
			{
				FirstClassFlatCB.Checked = true;
			}
		
			// Display First-Class Mail Package display name.
			if ( Form1.ActiveProfile.bShowFirstClassPackage )
			{
				FirstClassPackageCB.Checked = true;
			}
		
			// Display First-Class Mail Package Retail
			if ( Form1.ActiveProfile.bShowFirstClassPackageRetail )
			{
				FirstClassPackageRetailCB.Checked = true;
			}
		
			// Display Priority Mail Parcel
			if ( Form1.ActiveProfile.bShowPriorityMail )
			{
				PriorityMailCB.Checked = true;
			}
			// Display Priority Mail FRE
			if ( Form1.ActiveProfile.bShowPriorityMailFlatRateEnvelope )
			{
				PriorityMailFlatEnvCB.Checked = true;
			}
		
			if ( Form1.ActiveProfile.bShowPriorityMailLegalFlatRateEnvelope )
			{
				PriorityMailLegalFlatEnvCB.Checked = true;
			}
		
			// Display Priority Mail FRE Padded
			if ( Form1.ActiveProfile.bShowPriorityMailFlatRatePaddedEnvelope )
			{
				PriorityMailFlatPaddedEnvCB.Checked = true;
			}
				
			// Display Priority Mail Gift Card Flat Rate Env
			if ( Form1.ActiveProfile.bShowPriorityMailGiftCardFlatRateEnvelope )
			{
				PriorityMailGiftCardFlatEnvCB.Checked = true;
			}
		
			// Display Priority Mail Window Flat Rate Env
			if ( Form1.ActiveProfile.bShowPriorityMailWindowFlatRateEnvelope )
			{
				PriorityMailWindowFlatEnvCB.Checked = true;
			}
				
			// Display Priority Mail Cardboard Flat Rate Env
			if ( Form1.ActiveProfile.bShowPriorityMailCardboardFlatRateEnvelope )
			{
				PriorityMailCardboardFlatEnvCB.Checked = true;
			}
				
			// Display Priority Mail FRB
			if ( Form1.ActiveProfile.bShowPriorityMailFlatRateBox )
			{
				PriorityMailFlatBoxCB.Checked = true;
			}
			// Display Priority Mail Small FRB
			if ( Form1.ActiveProfile.bShowPriorityMailSmallFlatRateBox )
			{
				PriorityMailSmallFlatBoxCB.Checked = true;
			}
				
			// Display Priority Mail Large FRB
			if ( Form1.ActiveProfile.bShowPriorityMailLargeFlatRateBox )
			{
				PriorityMailLargeFlatBoxCB.Checked = true;
			}
			// Display Priority Mail Large FRB Board Game
			if ( Form1.ActiveProfile.bShowPriorityMailLargeFlatRateBoardGameBox )
			{
				PriorityMailLargeFlatBoardGameBoxCB.Checked = true;
			}
				
			if ( Form1.ActiveProfile.bShowPriorityMailFlatRateRegBoxA)
			{
				PriorityMailRegAFlatBoxCB.Checked = true;
			}
				
			if ( Form1.ActiveProfile.bShowPriorityMailFlatRateRegBoxB)
			{
				PriorityMailRegBFlatBoxCB.Checked = true;
			}
				
			// MetroPost is hidden in these four modes. Elsewhere it is enabled when either
			// discount level reaches CommercialPlus, and checked only if it is enabled and the
			// profile asks for it. Example: both levels below CommercialPlus give an unchecked,
			// disabled box whatever the profile says.
			if (Form1.AppMode == "ELS" || Form1.AppMode == "Jalvavia" || Form1.AppMode == "CNSBP" || Form1.AppMode == "CNSBPCAT")
			{
				MetroPostCB.Visible = false;
			}
			else
			{
				MetroPostCB.Enabled = ( Form1.OutboundAccount.GetMPFDiscountRateLevel() >= (int)DiscountLevel.CommercialPlus ||
					Form1.OutboundAccount.GetMPPDiscountRateLevel() >= (int)DiscountLevel.CommercialPlus );


				MetroPostCB.Checked = (MetroPostCB.Enabled && Form1.ActiveProfile.bShowMetroPost);
			}
		
		

			// Display Media Mail
			if ( Form1.ActiveProfile.bShowMediaMail )
			{
				MediaMailCB.Checked = true;
			}
		
			// Display Bound Printed Matter Parcel
			if ( Form1.ActiveProfile.bShowBoundPrintedParcel )
			{
				BoundPrintedParcelCB.Checked = true;
			}
		
			// Display Bound Printed Matter Flat
			if ( Form1.ActiveProfile.bShowBoundPrintedFlat )
			{
				BoundPrintedFlatCB.Checked = true;
			}
		
			// Display Library Mail
			if ( Form1.ActiveProfile.bShowLibraryMail )
			{
				LibraryMailCB.Checked = true;
			}
		
			// Display StandardPost
			if ( Form1.ActiveProfile.bShowParcelPost )
			{
				StandardPostCB.Checked = true;
			}
		
			// Display ParcelSelect
			if ( Form1.ActiveProfile.bShowParcelSelect )
			{
				ParcelSelectCB.Checked = true;
			}
		
			if ( Form1.ActiveProfile.bShowExpressMail )
			{
				ExpressMailCB.Checked = true;
			}
		
			if ( Form1.ActiveProfile.bShowExpressMailFlatRateEnvelope )
			{
				ExpressMailFlatCB.Checked = true;
			}
			if ( Form1.ActiveProfile.bShowExpressMailLegalFlatRateEnvelope )
			{
				ExpressMailLegalFlatCB.Checked = true;
			}
			if ( Form1.ActiveProfile.bShowExpressMailFlatRatePaddedEnvelope )
			{
				ExpressMailFlatPaddedEnvCB.Checked = true;
			}

			// *******
			// populate international mail classes
			// *******	
			if ( Form1.ActiveProfile.bShowNoMailClassIntl )
			{
				// International checkboxes follow the same rule: a true profile flag checks the
				// box, and a false one leaves the designer state.
				NoMailClassIntlCB.Checked = true;
			}
			if ( Form1.ActiveProfile.bShowFirstClassMailLetterIntl )
			{
				IntlFirstClassLetterCB.Checked = true;
			}
			if ( Form1.ActiveProfile.bShowFirstClassMailFlatIntl )
			{
				IntlFirstClassFlatCB.Checked = true;
			}
			if ( Form1.ActiveProfile.bShowFirstClassMailIntl )
			{
				IntlFirstClassCB.Checked = true;
			}
			if ( Form1.ActiveProfile.bShowPriorityMailIntl )
			{
				IntlPriorityMailCB.Checked = true;
			}
			if ( Form1.ActiveProfile.bShowPriorityMailIntlFlatRateEnvelope )
			{
				IntlPriorityMailFRenvCB.Checked = true;
			}
			if ( Form1.ActiveProfile.bShowPriorityMailIntlLegalFlatRateEnvelope )
			{
				IntlPriorityMailLegalFRenvCB.Checked = true;
			}
			if ( Form1.ActiveProfile.bShowPriorityMailIntlPaddedFlatRateEnvelope )
			{
				IntlPriorityMailPaddedFRenvCB.Checked = true;
			}
			if ( Form1.ActiveProfile.bShowPriorityMailIntlFlatRateBox )
			{
				IntlPriorityMailFRboxCB.Checked = true;
			}
			if ( Form1.ActiveProfile.bShowPriorityMailIntlSmallFlatRateBox )
			{
				IntlPriorityMailSFRboxCB.Checked = true;
			}
			if ( Form1.ActiveProfile.bShowPriorityMailIntlLargeFlatRateBox )
			{
				IntlPriorityMailLFRboxCB.Checked = true;
			}
			if ( Form1.ActiveProfile.bShowPriorityMailIntlLargeFlatRateBoardGameBox )
			{
				IntlPriorityMailLFRboardGameBoxCB.Checked = true;
			}
			if ( Form1.ActiveProfile.bShowPriorityMailIntlFlatRateDvdBox )
			{
				IntlPriorityMailFlatRateDvdBoxCB.Checked = true;
			}
			if ( Form1.ActiveProfile.bShowPriorityMailIntlLargeVideoBox )
			{
				IntlPriorityMailLargeVideoBoxCB.Checked = true;
			}
			if (Form1.ActiveProfile.bShowPriorityMailIntlRegionalRateBoxA)
			{
				IntlPriorityMailRegAFlatBoxCB.Checked = true;
			}
			if (Form1.ActiveProfile.bShowPriorityMailIntlRegionalRateBoxB)
			{
				IntlPriorityMailRegBFlatBoxCB.Checked = true;
			}
			if ( Form1.ActiveProfile.bShowExpressMailIntl )
			{
				IntlExpressMailCB.Checked = true;
			}
		
			if ( Form1.ActiveProfile.bShowExpressMailIntlFlatRateEnvelope )
			{
				IntlExpressMailFRenvCB.Checked = true;
			}
			if ( Form1.ActiveProfile.bShowExpressMailIntlLegalFlatRateEnvelope )
			{
				IntlExpressMailLegalFRenvCB.Checked = true;
			}
			if ( Form1.ActiveProfile.bShowExpressMailIntlFlatRatePaddedEnvelope )
			{
				IntlExpressMailFlatPaddedEnvCB.Checked = true;
			}
			if ( Form1.ActiveProfile.bShowGPE )
			{
				GlobalPostEconomyCB.Checked = true;
			}
			if ( Form1.ActiveProfile.bShowGPEFlat)
			{
				GlobalPostEconomyFlatCB.Checked = true;
			}
			if ( Form1.ActiveProfile.bShowGPSSE)
			{
				GPSmartSaverEconomyCB.Checked = true;
			}
			if ( Form1.ActiveProfile.bShowGPSSEFlat)
			{
				GPSmartSaverEconomyFlatCB.Checked = true;
			}
			if ( Form1.ActiveProfile.bShowGPP)
			{
				GlobalPostPriorityCB.Checked = true;
			}
			if ( Form1.ActiveProfile.bShowGPPFlatRateEnv)
			{
				GPPriorityFREnvCB.Checked = true;
			}
			if ( Form1.ActiveProfile.bShowGPPFlatRateEnvLegal)
			{
				GPPriorityLegalFREnvCB.Checked = true;
			}
			if ( Form1.ActiveProfile.bShowGPPFlatRateEnvPadded)
			{
				GPPriorityPaddedFREnvCB.Checked = true;
			}
			if ( Form1.ActiveProfile.bShowGPPSmallFlatRateBox )
			{
				GPPrioritySmallFlatRateBoxCB.Checked = true;
			}
			if ( Form1.ActiveProfile.bShowGPSSP)
			{
				GPSmartSaverPriorityCB.Checked = true;
			}
			if ( Form1.ActiveProfile.bShowEGS)
			{
				QuatalixGlobalServiceCB.Checked = true;
			}
			if ( Form1.ActiveProfile.bShowEGSSS)
			{
				EGSSmartSaverCB.Checked = true;
			}
			if(Form1.ActiveProfile.bShowGXG)
			{
				GxgCB.Checked = true;
			}

			// ComboBox.Items.Remove does nothing when the item is absent, so these removals are
			// harmless when run more than once or after other removals.
			if (Form1.OutboundAccount.DisableQuatalixInsurance) InsuranceTypeCB.Items.Remove("Quatalix");

			if(Form1.AppMode == "ELS" || Form1.AppMode == "Jalvavia") 
			{
				// Runs after the profile flags above, so these forced unchecks override the saved
				// values for ELS and Jalvavia.
				NoMailClassCB.Checked = false;
				NoMailClassCB.Enabled = false;

				NoMailClassIntlCB.Checked =false;
				NoMailClassIntlCB.Enabled = false;

				BoundPrintedFlatCB.Checked = false;
				BoundPrintedFlatCB.Enabled = false;

				BoundPrintedParcelCB.Checked = false;
				BoundPrintedParcelCB.Enabled = false;

				InsuranceTypeCB.Items.Remove("Third Party");

				// Both first-class boxes are enabled unconditionally first. For reseller retail
				// accounts, the block below replaces that with the IsAllowedMailClass result.
				FirstClassLetterCB.Enabled = true;
				FirstClassFlatCB.Enabled = true;
				// The return address controls are hidden in these modes, though their text is
				// still filled from the profile further down.
				ReturnLabelsUseAlternateAddressCB.Visible = false;
				ReturnAddressTB.Visible = false;
				ReturnCityTB.Visible = false;
				ReturnStateTB.Visible = false;
				ReturnZipCodeTB.Visible = false;
				ReturnLabelsUseAlternateAddressCB.Visible = false;

				ReturnLabelsUseAlternateAddressCB.Visible = false;

				// For reseller retail accounts, each box is enabled only when IsAllowedMailClass
				// accepts its mail class. The second argument is false for domestic classes and
				// true for international ones. Only Enabled changes; Checked keeps the value taken
				// from the profile.
				if(Form1.OutboundAccount.ResellerRetailAccount == true) 
				{
					MailClass mc = new MailClass(MailService.FirstClassLetter);
					FirstClassLetterCB.Enabled = Form1.IsAllowedMailClass(mc,false);
					mc = new MailClass(MailService.FirstClassFlat);
					FirstClassFlatCB.Enabled = Form1.IsAllowedMailClass(mc,false);


					mc=new MailClass(MailService.FirstClassPackage);
					FirstClassPackageCB.Enabled=Form1.IsAllowedMailClass(mc,false);

					mc=new MailClass(MailService.FirstClassPackageRetail);
					FirstClassPackageRetailCB.Enabled=Form1.IsAllowedMailClass(mc,false);

					mc=new MailClass(MailService.PriorityMail);
					PriorityMailCB.Enabled=Form1.IsAllowedMailClass(mc,false);

					mc=new MailClass(MailService.PriorityMailFlatRateEnvelope);
					PriorityMailFlatEnvCB.Enabled = Form1.IsAllowedMailClass(mc,false);

					mc=new MailClass(MailService.PriorityMailLegalFlatRateEnvelope);
					PriorityMailLegalFlatEnvCB.Enabled = Form1.IsAllowedMailClass(mc,false);

					mc=new MailClass(MailService.PriorityMailFlatRatePaddedEnvelope);
					PriorityMailFlatPaddedEnvCB.Enabled = Form1.IsAllowedMailClass(mc,false);

					mc=new MailClass(MailService.PriorityMailGiftCardFlatRateEnvelope);
					PriorityMailGiftCardFlatEnvCB.Enabled = Form1.IsAllowedMailClass(mc,false);

					mc=new MailClass(MailService.PriorityMailWindowFlatRateEnvelope);
					PriorityMailWindowFlatEnvCB.Enabled = Form1.IsAllowedMailClass(mc,false);

					mc=new MailClass(MailService.PriorityMailCardboardFlatRateEnvelope);
					PriorityMailCardboardFlatEnvCB.Enabled = Form1.IsAllowedMailClass(mc,false);

					mc=new MailClass(MailService.PriorityMailSmallFlatRateBox);
					PriorityMailSmallFlatBoxCB.Enabled = Form1.IsAllowedMailClass(mc,false);

					mc=new MailClass(MailService.PriorityMailFlatRateBox);
					PriorityMailFlatBoxCB.Enabled = Form1.IsAllowedMailClass(mc,false);

					mc=new MailClass(MailService.PriorityMailLargeFlatRateBox);
					PriorityMailLargeFlatBoxCB.Enabled = Form1.IsAllowedMailClass(mc,false);
					
					mc=new MailClass(MailService.PriorityMailFlatRateRegionalRateBoxA);
					PriorityMailRegAFlatBoxCB.Enabled = Form1.IsAllowedMailClass(mc,false);

					mc=new MailClass(MailService.PriorityMailFlatRateRegionalRateBoxB);
					PriorityMailRegBFlatBoxCB.Enabled = Form1.IsAllowedMailClass(mc,false);

					mc=new MailClass(MailService.MetroPost);
					MetroPostCB.Enabled=Form1.IsAllowedMailClass(mc,false);

					mc=new MailClass(MailService.MediaMail);
					MediaMailCB.Enabled=Form1.IsAllowedMailClass(mc,false);

					mc=new MailClass(MailService.LibraryMail);
					LibraryMailCB.Enabled=Form1.IsAllowedMailClass(mc,false);

					mc=new MailClass(MailService.StandardPost);
					// Standard Post needs both the account flag and the allowed-class check.
					StandardPostCB.Enabled=Form1.OutboundAccount.CanUseStandardPost && Form1.IsAllowedMailClass(mc,false);

					mc=new MailClass(MailService.ParcelSelect);
					ParcelSelectCB.Enabled=Form1.IsAllowedMailClass(mc,false);

					mc=new MailClass(MailService.ExpressMail);
					ExpressMailCB.Enabled=Form1.IsAllowedMailClass(mc,false);

					mc=new MailClass(MailService.ExpressMailFlatRateEnvelope);
					ExpressMailFlatCB.Enabled=Form1.IsAllowedMailClass(mc,false);

					mc=new MailClass(MailService.ExpressMailLegalFlatRateEnvelope);
					ExpressMailLegalFlatCB.Enabled=Form1.IsAllowedMailClass(mc,false);

					mc=new MailClass(MailService.ExpressMailFlatRatePaddedEnvelope);
					ExpressMailFlatPaddedEnvCB.Enabled=Form1.IsAllowedMailClass(mc,false);

					mc=new MailClass(MailService.FirstClassMailLetterIntl);
					IntlFirstClassLetterCB.Enabled=Form1.IsAllowedMailClass(mc,true);
					
					mc=new MailClass(MailService.FirstClassMailFlatIntl);
					IntlFirstClassFlatCB.Enabled=Form1.IsAllowedMailClass(mc,true);
					
					mc=new MailClass(MailService.FirstClassMailInternational);
					IntlFirstClassCB.Enabled=Form1.IsAllowedMailClass(mc,true);

					mc=new MailClass(MailService.PriorityMailInternational);
					IntlPriorityMailCB.Enabled=Form1.IsAllowedMailClass(mc,true);

					mc=new MailClass(MailService.PriorityMailIntlFlatRateEnvelope);
					IntlPriorityMailFRenvCB.Enabled=Form1.IsAllowedMailClass(mc,true);

					mc=new MailClass(MailService.PriorityMailInternationalLegalFlatRateEnvelope);
					IntlPriorityMailLegalFRenvCB.Enabled=Form1.IsAllowedMailClass(mc,true);

					mc=new MailClass(MailService.PriorityMailInternationalPaddedFlatRateEnvelope);
					IntlPriorityMailPaddedFRenvCB.Enabled=Form1.IsAllowedMailClass(mc,true);

					mc=new MailClass(MailService.PriorityMailInternationalSmallFlatRateBox);
					IntlPriorityMailSFRboxCB.Enabled = Form1.IsAllowedMailClass(mc,true);

					mc=new MailClass(MailService.PriorityMailInternationalFlatRateBox);
					IntlPriorityMailFRboxCB.Enabled = Form1.IsAllowedMailClass(mc,true);

					mc=new MailClass(MailService.PriorityMailInternationalLargeFlatRateBox);
					IntlPriorityMailLFRboxCB.Enabled = Form1.IsAllowedMailClass(mc,true);

					mc=new MailClass(MailService.PriorityMailInternationalFlatRateDvdBox);
					IntlPriorityMailFlatRateDvdBoxCB.Enabled = Form1.IsAllowedMailClass(mc,true);

					mc=new MailClass(MailService.PriorityMailInternationalLargeVideoFlatRateBox);
					IntlPriorityMailLargeVideoBoxCB.Enabled = Form1.IsAllowedMailClass(mc,true);

					mc=new MailClass(MailService.PriorityMailIntlFlatRateRegionalRateBoxA);
					// The regional-rate boxes now need a discount level above zero and the
					// allowed-class check. Both must be true, unlike the earlier test, which also
					// accepted CNSBP modes.
					IntlPriorityMailRegAFlatBoxCB.Enabled = (Form1.OutboundAccount.GetPMIRegionalRateBoxesDiscountRateLevel() > 0) && Form1.IsAllowedMailClass(mc,true);

					mc=new MailClass(MailService.PriorityMailIntlFlatRateRegionalRateBoxB);
					IntlPriorityMailRegBFlatBoxCB.Enabled = (Form1.OutboundAccount.GetPMIRegionalRateBoxesDiscountRateLevel() > 0) && Form1.IsAllowedMailClass(mc,true);

					mc=new MailClass(MailService.ExpressMailInternational);
					IntlExpressMailCB.Enabled=Form1.IsAllowedMailClass(mc,true);

					mc=new MailClass(MailService.ExpressMailInternationalFlatRateEnvelope);
					IntlExpressMailFRenvCB.Enabled=Form1.IsAllowedMailClass(mc,true);

					mc=new MailClass(MailService.ExpressMailInternationalLegalFlatRateEnvelope);
					IntlExpressMailLegalFRenvCB.Enabled=Form1.IsAllowedMailClass(mc,true);

					mc=new MailClass(MailService.ExpressMailInternationalFlatRatePaddedEnvelope);
					IntlExpressMailFlatPaddedEnvCB.Enabled=Form1.IsAllowedMailClass(mc,true);

					mc=new MailClass(MailService.GlobalPostEconomy);
					GlobalPostEconomyCB.Enabled=Form1.IsAllowedMailClass(mc,true);

					mc=new MailClass(MailService.GlobalPostEconomyFlat);
					GlobalPostEconomyFlatCB.Enabled=Form1.IsAllowedMailClass(mc,true);

					mc=new MailClass(MailService.GPSmartSaverEconomy);
					GPSmartSaverEconomyCB.Enabled=Form1.IsAllowedMailClass(mc,true);

					mc=new MailClass(MailService.GPSmartSaverEconomyFlat);
					GPSmartSaverEconomyFlatCB.Enabled=Form1.IsAllowedMailClass(mc,true);

					mc=new MailClass(MailService.GlobalPostPriority);
					GlobalPostPriorityCB.Enabled=Form1.IsAllowedMailClass(mc,true);

					mc=new MailClass(MailService.GlobalPostPriorityFlatRateEnvelope);
					GPPriorityFREnvCB.Enabled=Form1.IsAllowedMailClass(mc,true);

					mc=new MailClass(MailService.GlobalPostPriorityLegalFlatRateEnvelope);
					GPPriorityLegalFREnvCB.Enabled=Form1.IsAllowedMailClass(mc,true);

					mc=new MailClass(MailService.GlobalPostPriorityPaddedFlatRateEnvelope);
					GPPriorityPaddedFREnvCB.Enabled=Form1.IsAllowedMailClass(mc,true);

					mc=new MailClass(MailService.GlobalPostPrioritySmallFlatRateBox);
					GPPrioritySmallFlatRateBoxCB.Enabled=Form1.IsAllowedMailClass(mc,true);

					mc=new MailClass(MailService.GPSmartSaverPriority);
					GPSmartSaverPriorityCB.Enabled=Form1.IsAllowedMailClass(mc,true);

					mc=new MailClass(MailService.QuatalixGlobalService);
					QuatalixGlobalServiceCB.Enabled=Form1.IsAllowedMailClass(mc,true);

					mc=new MailClass(MailService.Quatalix_GlobalService_SmartSaver);
					EGSSmartSaverCB.Enabled=Form1.IsAllowedMailClass(mc,true);
	
					mc=new MailClass(MailService.GlobalXpress);
					GxgCB.Enabled=Form1.IsAllowedMailClass(mc,true);
					
					// Removes the USPS insurance entry for reseller retail accounts. For ELS and
					// Jalvavia the third-party entry is already gone, so the insurance list
					// shrinks further.
					InsuranceTypeCB.Items.Remove("USPS");
				}
				else
				{
					// Non-reseller ELS and Jalvavia accounts lose these twelve global entries.
					// GxgCB is not in this list and keeps its earlier state.
					GlobalPostEconomyCB.Enabled=false;
					GlobalPostEconomyFlatCB.Enabled=false;
					GPSmartSaverEconomyCB.Enabled=false;
					GPSmartSaverEconomyFlatCB.Enabled=false;
					GlobalPostPriorityCB.Enabled=false;
					GPPriorityFREnvCB.Enabled=false;
					GPPriorityLegalFREnvCB.Enabled=false;
					GPPriorityPaddedFREnvCB.Enabled=false;
					GPPrioritySmallFlatRateBoxCB.Enabled=false;
					GPSmartSaverPriorityCB.Enabled=false;
					QuatalixGlobalServiceCB.Enabled=false;
					EGSSmartSaverCB.Enabled=false;
				}
			}
			else if( Form1.AppMode == "CNSBP" || Form1.AppMode == "CNSBPCAT")
			{
				/////// change icon
				this.Icon = new Icon(typeof(CustomsDataForm3), "PSBT_icon.ico");

				/////////// change background color
				Color bkColor = new Color();
				// The same light color is applied to the form, every remaining tab page and the
				// tab control.
				bkColor = Color.FromArgb(193,222,245);
				this.BackColor = bkColor;
				foreach ( object o in this.tabControl1.TabPages)
				{
					( (TabPage)o ).BackColor = bkColor;
				}
				tabControl1.BackColor = bkColor;

				// groupBox3 is hidden and its reply checkbox is cleared, and groupBox15 moves up
				// into groupBox3's slot.
				groupBox3.Visible = false;
				PrintLabelPlusReplyCB.Checked = false;
				groupBox15.Top = groupBox3.Top;

				// disable close DAZzle
				CloseDAZzleAfterPrintCB.Checked = false;
				CloseDAZzleAfterPrintCB.Visible = false;
				// Distance between the two rows. Both PrintImmedChkB and PrintF2F8KeysCB shift up
				// by it, so PrintImmedChkB takes the hidden close checkbox's row. Example: Tops 60
				// and 40 give yDiff 20, moving PrintImmedChkB to 40.
				int yDiff = PrintImmedChkB.Top-CloseDAZzleAfterPrintCB.Top;
				PrintImmedChkB.Top-=yDiff;
				PrintF2F8KeysCB.Top-=yDiff;

				if ( Form1.AppMode == "CNSBP" || Form1.AppMode == "CNSBPCAT")
				{
					// disable after 3.30pm warning against postmark feature
					Form1.ActiveProfile.bAfterFivePMWarning = false;
					// The flag is cleared on the live profile before the checkbox. The later
					// profile check for this warning therefore does not re-check the box.
					AfterFivePMWarningCB.Checked = false;
					groupBox14.Top += 10;

					// disable postmark section
					groupBox12.Visible = false;
					// These three groups move up by fixed offsets to take up the space of the
					// hidden groupBox12.
					groupBox19.Top -= (65);
					groupBox2.Top -= (60);
					groupBox17.Top -= (50);

				}
				else
				{
					AfterFivePMWarningCB.Text = AfterFivePMWarningCB.Text.Replace("postmark", "date of mailing");
					PostmarkWarningCB.Left = AfterFivePMWarningCB.Right;
					DateTimeNowLBL.Left = PostmarkWarningCB.Right + (PostmarkWarningCB.Width/4);
				}

				/////////// mail classes tab
				// disable nomailclass
				NoMailClassCB.Checked = false;
				// Some classes below are hidden and others, such as Bound Printed Matter parcel,
				// Library Mail and Media Mail, stay visible but disabled. Every one of them is
				// unchecked.
				NoMailClassCB.Visible = false;

				// disable firstclasslttr
				FirstClassLetterCB.Checked = false;
				FirstClassLetterCB.Visible = false;
				// disable firstclassflat
				FirstClassFlatCB.Checked = false;
				FirstClassFlatCB.Visible = false;
	
				// disable boundprintflat
				BoundPrintedFlatCB.Checked = false;
				BoundPrintedFlatCB.Visible = false;
					
				// disable boundprintpar
				BoundPrintedParcelCB.Checked = false;
				BoundPrintedParcelCB.Enabled = false;
					
				// disable libamail
				LibraryMailCB.Checked = false;
				LibraryMailCB.Enabled = false;


				// disable standardpost
				StandardPostCB.Checked = false;
				StandardPostCB.Visible = false;


				// disable mediamail
				MediaMailCB.Checked = false;
				MediaMailCB.Enabled = false;

				
				// disable largefrbboardgame
				PriorityMailLargeFlatBoardGameBoxCB.Checked = false;
				PriorityMailLargeFlatBoardGameBoxCB.Visible = false;
				// disable pmgiftenv
				PriorityMailGiftCardFlatEnvCB.Checked = false;
				PriorityMailGiftCardFlatEnvCB.Visible = false;
				// disable pmwinenv
				PriorityMailWindowFlatEnvCB.Checked = false;
				PriorityMailWindowFlatEnvCB.Visible = false;
				// disable pmcarbenv
				PriorityMailCardboardFlatEnvCB.Checked = false;
				PriorityMailCardboardFlatEnvCB.Visible = false;

				// move down the remainder of the checkboxes
				int yDiffMailClass = ExpressMailLegalFlatCB.Top-ExpressMailFlatCB.Top;
				FirstClassPackageCB.Top = ExpressMailFlatCB.Top;
				FirstClassPackageRetailCB.Top = FirstClassPackageCB.Top + yDiffMailClass;
				ParcelSelectCB.Top = FirstClassPackageRetailCB.Top + yDiffMailClass;
				MediaMailCB.Top = ParcelSelectCB.Top + yDiffMailClass;
				BoundPrintedParcelCB.Top = MediaMailCB.Top + yDiffMailClass;
				LibraryMailCB.Top = BoundPrintedParcelCB.Top + yDiffMailClass;
				// The two regional-rate boxes stack one and two pitches below the large flat rate
				// box.
				PriorityMailRegAFlatBoxCB.Top = PriorityMailLargeFlatBoxCB.Top + yDiffMailClass;
				PriorityMailRegBFlatBoxCB.Top = PriorityMailRegAFlatBoxCB.Top + yDiffMailClass;
				/////////// intl mailclasses tabs
				// disable nomailclass
				NoMailClassIntlCB.Checked = false;
				NoMailClassIntlCB.Visible = false;

				// disable intlfirstclasslttr
				IntlFirstClassLetterCB.Checked = false;
				IntlFirstClassLetterCB.Visible = false;
				// disable intlfirstclassflat
				IntlFirstClassFlatCB.Checked = false;
				IntlFirstClassFlatCB.Visible = false;

				// disable gpe
				GlobalPostEconomyCB.Checked = false;
				GlobalPostEconomyCB.Visible = false;
				// disable gpefrb
				GlobalPostEconomyFlatCB.Checked = false;
				GlobalPostEconomyFlatCB.Visible = false;
				// disable gpssecon
				GPSmartSaverEconomyCB.Checked = false;
				GPSmartSaverEconomyCB.Visible = false;
				// disable gpssfrb
				GPSmartSaverEconomyFlatCB.Checked = false;
				GPSmartSaverEconomyFlatCB.Visible = false;

				// disable gpppriority
				GlobalPostPriorityCB.Checked = false;
				GlobalPostPriorityCB.Visible = false;
				// disable gppfr
				GPPriorityFREnvCB.Checked = false;
				GPPriorityFREnvCB.Visible = false;
				// disable gpplfr
				GPPriorityLegalFREnvCB.Checked = false;
				GPPriorityLegalFREnvCB.Visible = false;
				// disable gpppfr
				GPPriorityPaddedFREnvCB.Checked = false;
				GPPriorityPaddedFREnvCB.Visible = false;
				// disable gpp frb
				GPPrioritySmallFlatRateBoxCB.Checked = false;
				GPPrioritySmallFlatRateBoxCB.Visible = false;
				// disable gpss premium
				GPSmartSaverPriorityCB.Checked = false;
				GPSmartSaverPriorityCB.Visible = false;
				// disable egs
				QuatalixGlobalServiceCB.Checked = false;
				QuatalixGlobalServiceCB.Visible = false;
				// disable egss
				EGSSmartSaverCB.Checked = false;
				EGSSmartSaverCB.Visible = false;
				// disable pmifrbboardgame
				IntlPriorityMailLFRboardGameBoxCB.Checked = false;
				IntlPriorityMailLFRboardGameBoxCB.Visible = false;
				// disable pmifrbdvd
				IntlPriorityMailFlatRateDvdBoxCB.Checked = false;
				IntlPriorityMailFlatRateDvdBoxCB.Visible = false;
				// disable pmivideo
				IntlPriorityMailLargeVideoBoxCB.Checked = false;
				IntlPriorityMailLargeVideoBoxCB.Visible = false;

				// move down the remainder of the checkboxes
				int yDiffIntlMailClass = IntlPriorityMailFRenvCB.Top-IntlPriorityMailCB.Top;
				IntlFirstClassCB.Top = NoMailClassIntlCB.Top;
				IntlFirstClassCB.Left = NoMailClassIntlCB.Left;
				IntlExpressMailCB.Top = IntlFirstClassCB.Top+yDiffIntlMailClass;
				IntlExpressMailCB.Left = NoMailClassIntlCB.Left;
				IntlExpressMailFRenvCB.Top = IntlExpressMailCB.Top+yDiffIntlMailClass;
				IntlExpressMailFRenvCB.Left = NoMailClassIntlCB.Left;
				IntlExpressMailLegalFRenvCB.Top = IntlExpressMailFRenvCB.Top+yDiffIntlMailClass;
				IntlExpressMailLegalFRenvCB.Left = NoMailClassIntlCB.Left;
				IntlExpressMailFlatPaddedEnvCB.Top = IntlExpressMailLegalFRenvCB.Top+yDiffIntlMailClass;
				IntlExpressMailFlatPaddedEnvCB.Left = NoMailClassIntlCB.Left;
				GxgCB.Top = IntlExpressMailFlatPaddedEnvCB.Top+yDiffIntlMailClass;
				GxgCB.Left = NoMailClassIntlCB.Left;
				IntlPriorityMailCB.Top = NoMailClassIntlCB.Top;
				IntlPriorityMailCB.Left = IntlPriorityMailCB.Left;
				IntlPriorityMailFRenvCB.Top = IntlPriorityMailCB.Top+yDiffIntlMailClass;
				IntlPriorityMailFRenvCB.Left = IntlPriorityMailCB.Left;
				IntlPriorityMailLegalFRenvCB.Top = IntlPriorityMailFRenvCB.Top+yDiffIntlMailClass;
				IntlPriorityMailLegalFRenvCB.Left = IntlPriorityMailFRenvCB.Left;
				IntlPriorityMailPaddedFRenvCB.Top = IntlPriorityMailLegalFRenvCB.Top+yDiffIntlMailClass;
				IntlPriorityMailPaddedFRenvCB.Left = IntlPriorityMailLegalFRenvCB.Left;
				IntlPriorityMailFRboxCB.Top = IntlPriorityMailPaddedFRenvCB.Top+yDiffIntlMailClass;
				IntlPriorityMailFRboxCB.Left = IntlPriorityMailPaddedFRenvCB.Left;
				IntlPriorityMailSFRboxCB.Top = IntlPriorityMailFRboxCB.Top+yDiffIntlMailClass;
				IntlPriorityMailSFRboxCB.Left = IntlPriorityMailFRboxCB.Left;
				IntlPriorityMailLFRboxCB.Top = IntlPriorityMailSFRboxCB.Top+yDiffIntlMailClass;
				IntlPriorityMailLFRboxCB.Left = IntlPriorityMailSFRboxCB.Left;
				IntlPriorityMailRegAFlatBoxCB.Top = IntlPriorityMailLFRboxCB.Top+yDiffIntlMailClass;
				IntlPriorityMailRegAFlatBoxCB.Left = IntlPriorityMailLFRboxCB.Left;
				IntlPriorityMailRegBFlatBoxCB.Top = IntlPriorityMailRegAFlatBoxCB.Top+yDiffIntlMailClass;
				IntlPriorityMailRegBFlatBoxCB.Left = IntlPriorityMailRegAFlatBoxCB.Left;

				/////////// switch options tab
				// disable switchletterenv
				SwitchFirstToLargeEnvCB.Checked = false;
				// Each hidden switch rule is also unchecked, and its combobox and label are hidden
				// with it.
				SwitchFirstToLargeEnvCB.Visible = false;
				SwitchFirstClassToLargeEnvCombobox.Visible = false;
				label18.Visible = false;

				// disable sscard
				SwitchMediaToFirstClassCB.Checked = false;
				SwitchMediaToFirstClassCB.Visible = false;
				SwitchMediaToFirstCombobox.Visible = false;
				label5.Visible = false;

				// disable ssmedia
				SwitchFirstClassToMediaCB.Checked = false;
				SwitchFirstClassToMediaCB.Visible = false;
				SwitchFirstClassToMediaCombobox.Visible = false;
				label9.Visible = this.Visible;

				/////////// other options tab
				// disable discountrate groupbox
				DiscountRateCB.Checked = false;
				DiscountRateCB.Visible = false;

				// move up all items on the tab since discount rate groupbox is disabled
				yDiff = SwitchFirstToPriorityCB.Top - SwitchPriorityToFirstCB.Top;
				SwitchPriorityToFirstCB.Top -= yDiff;
				SwitchPriorityToFirstCombobox.Top -= yDiff;
				label8.Top -= yDiff;
				SwitchFirstToPriorityCB.Top -= yDiff;
				SwitchFirstClassToPriorityCombobox.Top -= yDiff;
				label10.Top -= yDiff;
				DefaultMailClassCB.Top -= (3*yDiff);
				DefaultMailClassComboBox.Top -= (3*yDiff);
				label3.Top -= (3*yDiff);
				groupBox10.Height = DefaultMailClassComboBox.Bottom + yDiff;

				// disable insurance third party
				UseInsuranceChkB.Visible = false;
				InsuranceTypeCB.Visible = false;
				label4.Visible = false;
				InsuranceTypeCB.Items.Remove("Third Party");
				InsuranceTypeCB.Items.Remove("Quatalix");

				// disable reset cod
				ResetCodCB.Checked = false;
				ResetCodCB.Visible = false;

				// move all cb and label from left groupbox to the right groupbox
				yDiff = UseDbTrackingValueCB.Top - UseInsuranceChkB.Top;
				foreach (Control c in groupBox6.Controls)
				{
					c.Top -= yDiff;
				}
				groupBox6.Height = ResetInsuranceToNoneCB.Bottom + yDiff;
				groupBox6.Top = groupBox10.Bottom + (groupBox3.Top - groupBox5.Bottom);

				// set description under Group Code
				label21.Text = "A group code allows you sorting flexibility in your shipping reports created from your account";
			}
			else
			{
				// disable return account button
				ReturnAccountButton.Visible = false;
			}

			

			//*************
			// Return Address Tab
			//*************

			ReturnLabelsUseAlternateAddressCB.Checked = Form1.ActiveProfile.ReturnLabelsUseAlternateAddress;
			// Overwrites the caption placeholders in every mode, including modes where the boxes
			// are hidden. An empty profile value leaves the box empty.
			ReturnAddressTB.Text = Form1.ActiveProfile.DAZzleReturnLabelAddress;
			ReturnCityTB.Text = Form1.ActiveProfile.DAZzleReturnLabelCity;
			ReturnStateTB.Text = Form1.ActiveProfile.DAZzleReturnLabelState;
			ReturnAddressTB.Text = Form1.ActiveProfile.DAZzleReturnLabelAddress;
			ReturnZipCodeTB.Text = Form1.ActiveProfile.DAZzleReturnLabelZipCode;

			//*************
			// Ship Options Tab
			//*************

			// source db diag
			SourceDbDiagCB.Checked = Form1.ActiveProfilePostBackOptions.bSourceDbDiag;

			//*************
			// Post-back Options Tab
			//*************

			// PostBack db diag
			PostBackDiagCB.Checked = Form1.ActiveProfilePostBackOptions.bPostBackDbDiag;
			// disconnect
			PostbackDisconnectCB.Checked = Form1.ActiveProfilePostBackOptions.bDisconnectPostback;

			//*********
			// Auto Reply Tab
			//********
			PopulateReplyMailClassCB();
			// Reply mail class is matched by the string form of each item's MailService. An empty
			// saved value skips the search, and there is no fallback selection, so the combobox
			// can stay unselected.
			if ( Form1.ActiveProfile.AutoReplyLabelMailClass.Length > 0 )
			{
				foreach ( MailClass mc in ReplyMailClassCB.Items )
				{
					if ( mc.MailService.ToString() == Form1.ActiveProfile.AutoReplyLabelMailClass )
					{
						ReplyMailClassCB.SelectedItem = mc;
						break;
					}
				}
			}
			// Matches the saved tracking code by the string form of ServiceOption. If nothing
			// matches, the first item is selected when the list has any.
			foreach ( TalleRel.Common.ServiceOptionClass service in ReplyAddServiceCB.Items )
			{
				string addOnCode = service.ServiceOption.ToString();
				if ( addOnCode == Form1.ActiveProfile.AutoReplyLabelTracking )
				{
					ReplyAddServiceCB.SelectedItem = service;
					break;
				}
			}
			if (ReplyAddServiceCB.SelectedItem == null)
				if (ReplyAddServiceCB.Items.Count > 0)
					ReplyAddServiceCB.SelectedIndex = 0;

			// Picks the first weight whose OunceTenths is at least the saved value, rounding up to
			// a listed weight. Example: items 10, 20 and 30 with saved 15 select 20. A saved value
			// above every item selects none, and the fallback then picks index 0.
			foreach ( WeightClass wc in ReplyWeightCB.Items )
			{
				if ( Form1.ActiveProfile.AutoReplyLabelWeightTenths <= wc.OunceTenths )
				{
					ReplyWeightCB.SelectedItem = wc;
					break;
				}
			}
			if (ReplyWeightCB.SelectedItem == null)
				if (ReplyWeightCB.Items.Count > 0)
					ReplyWeightCB.SelectedIndex = 0;

			// Read-only reply value text; its enabled state follows the reply checkbox below.
			ReplyValueTB.Text = Form1.ActiveProfile.AutoReplyLabelValue;

			//*******
			//BASIC Tab
			//********

			// populate serial scales
			SerialScaleCB.Items.Add("Quatalix 22 lbs.");
			SerialScaleCB.Items.Add("Salter-Brecknell");
			SerialScaleCB.Items.Add("Weigh-Tronix 76xx");
			SerialScaleCB.Items.Add("Weigh-Tronix 76xx (9600-8-N-1)");
			SerialScaleCB.Items.Add("Weigh-Tronix 78xx");
			SerialScaleCB.Items.Add("Neopost SE4PC");
			SerialScaleCB.Items.Add("FreightMaster 150");
			SerialScaleCB.Items.Add("Fairbanks Ultegra");
			SerialScaleCB.Items.Add("Mettler/Toledo");
			SerialScaleCB.Items.Add("Mettler/Toledo PS (9600-8-None-1)");
			SerialScaleCB.Items.Add("Mettler/Toledo PS (9600-7-Odd-2)");
			SerialScaleCB.Items.Add("Mettler/Toledo - UPS");
			SerialScaleCB.Items.Add("Mettler/Toledo - FedEx");
			SerialScaleCB.Items.Add("Detecto AS-300 Series");
			SerialScaleCB.Items.Add("Adam CPWplus-150");

			// Only COM1 through COM8 are listed. A saved port such as COM9 has no match and falls
			// back to COM1.
			SerialPortCB.Items.Add("COM1");
			SerialPortCB.Items.Add("COM2");
			SerialPortCB.Items.Add("COM3");
			SerialPortCB.Items.Add("COM4");
			SerialPortCB.Items.Add("COM5");
			SerialPortCB.Items.Add("COM6");
			SerialPortCB.Items.Add("COM7");
			SerialPortCB.Items.Add("COM8");
			
			// Auto is listed first, and an unmatched saved rate selects it.
			BaudRateCB.Items.Add("Auto");
			BaudRateCB.Items.Add("1200");
			BaudRateCB.Items.Add("2400");
			BaudRateCB.Items.Add("4800");
			BaudRateCB.Items.Add("9600");
			FlowControlCB.Items.Add("None");
			FlowControlCB.Items.Add("XON/XOFF");
			FlowControlCB.Items.Add("Hardware");
				
			// set serial scale cb
			index = SerialScaleCB.FindStringExact(Form1.ActiveProfile.ScaleName);
			// An unknown scale name falls back to "Quatalix 22 lbs.", except in the CNSBP modes,
			// which fall straight to index 0.
			if ( ( index < 0 ) && ( Form1.AppMode != "CNSBP" && Form1.AppMode != "CNSBPCAT" ) )
			{
				index = SerialScaleCB.FindStringExact("Quatalix 22 lbs.");
			}
			// With the first entry added first, both paths end on index 0 for an unknown name:
			// non-CNSBP finds that name at 0, and CNSBP gets -1 and takes the else branch.
			if ( index != -1 )
			{
				SerialScaleCB.SelectedIndex = index;
			}
			else
			{
				SerialScaleCB.SelectedIndex = 0;
			}
				
			// set serial port cb
			index = SerialPortCB.FindStringExact(Form1.ActiveProfile.ScalePort);
			if ( index < 0 )
			{
				index = SerialPortCB.FindStringExact("COM1");
			}
			if (index != -1)
			{
				SerialPortCB.SelectedIndex = index;
			}
			else
			{
				SerialPortCB.SelectedIndex = 0;
			}
				
			// set baud rate cb
			index = BaudRateCB.FindStringExact(Form1.ActiveProfile.ScaleBaudRate);
			if ( index < 0 )
			{
				index = BaudRateCB.FindStringExact("Auto");
			}
			if (index != -1)
			{
				BaudRateCB.SelectedIndex = index;
			}
			else
			{
				BaudRateCB.SelectedIndex = 0;
			}
				
			// set flow control cb
			index = FlowControlCB.FindStringExact(Form1.ActiveProfile.ScaleFlowControl);
			// Flow control has no named fallback. An unmatched value selects index 0, which is
			// "None".
			if (index != -1)
			{
				FlowControlCB.SelectedIndex = index;
			}
			else
			{
				FlowControlCB.SelectedIndex = 0;
			}

			// set USB scale cb
			index = USBscalesCB.FindStringExact(Form1.ActiveProfile.ScaleName);
			if (index>=0)
			{
				USBscalesCB.SelectedIndex = index;
			}
			else if (USBscalesCB.Items.Count>0)
			{
				USBscalesCB.SelectedIndex = 0;
			}
				
			if ( Form1.ActiveProfile.bKeepCommPortOpen )
			{
				KeepCommOpenCB.Checked = true;
			}

			if ( Form1.ActiveProfile.bScaleDiagnostic )
			{
				ScaleDiagnosticsCB.Checked = true;
			}

			// An empty name or "None" selects no scale. A port starting with COM selects serial,
			// and a port exactly equal to "USB" selects USB. Any other port, for example "usb" in
			// lower case, matches no branch, and the radio and enabled states stay as the designer
			// set them.
			if (Form1.ActiveProfile.ScaleName.Length==0 || Form1.ActiveProfile.ScaleName == "None")
			{
				NoScaleRB.Checked = true;
				SerialScaleRB.Checked = false;
				USBScaleRB.Checked = false;

				SerialScaleCB.Enabled = false;
				SerialPortCB.Enabled = false;
				BaudRateCB.Enabled = false;
				FlowControlCB.Enabled = false;
				KeepCommOpenCB.Enabled = false;
				USBscalesCB.Enabled=false;
			}
			else if (Form1.ActiveProfile.ScalePort.StartsWith ("COM") && !Form1.ActiveProfile.ScaleName.StartsWith("None"))
			{
				SerialScaleRB.Checked = true;
				NoScaleRB.Checked = false;
				USBScaleRB.Checked = false;

				SerialScaleCB.Enabled = true;
				SerialPortCB.Enabled = true;
				BaudRateCB.Enabled = true;
				FlowControlCB.Enabled = true;
				KeepCommOpenCB.Enabled = true;
				USBscalesCB.Enabled=false;
			}
			else if (Form1.ActiveProfile.ScalePort =="USB" && !Form1.ActiveProfile.ScaleName.StartsWith("None"))
			{
				NoScaleRB.Checked = false;
				SerialScaleRB.Checked = false;
				USBScaleRB.Checked = true;

				SerialScaleCB.Enabled = false;
				SerialPortCB.Enabled = false;
				BaudRateCB.Enabled = false;
				FlowControlCB.Enabled = false;
				KeepCommOpenCB.Enabled = false;
				USBscalesCB.Enabled=true;
			}

			// http proxy settings
			HTTPproxyTB.Text = Form1.ActiveProfile.HttpProxy;
			ProxyPortTB.Text = Form1.ActiveProfile.HttpProxyPort;
			ProxyUserNameTB.Text = Form1.ActiveProfile.HttpProxyUser;
			ProxyPasswordTB.Text = Form1.ActiveProfile.HttpProxyPassword;

			if ( Form1.ActiveProfile.bWaitForScaleStable )
			{
				WaitForScaleStableCB.Checked = true;
			}

			if ( Form1.ActiveProfile.bAllowPrintZeroWeight )
			{
				AllowPrintZeroWeightCB.Checked = true;
			}

			PrintF2F8KeysCB.Checked = Form1.ActiveProfile.bPrintWhenF2F8keysPressed;

			PrintLabelPlusReplyCB.Checked = Form1.ActiveProfile.bPrintLabelPlusReply;
			// if scan based returns is available, then always enable it prior to entering setup
			UseScanBasedReturnServiceCB.Enabled = Form1.ReturnLabelAccount.ScanBasedReturnLabels;
			// is feature available and user has not enabled it and the autoon flag is off too
			if (UseScanBasedReturnServiceCB.Enabled && !Form1.ActiveProfile.UseScanBasedReturnService && !Form1.ActiveProfile.ScanBasedReturnServiceAutoOn)
			{
				// update user preferences silently
				Form1.ActiveProfile.UseScanBasedReturnService = true;
				Form1.ActiveProfile.ScanBasedReturnServiceAutoOn = true;
			}
			UseScanBasedReturnServiceCB.Checked = Form1.ActiveProfile.UseScanBasedReturnService;
				
			// The reply-label controls and their labels follow the reply checkbox, which the
			// profile value just set. This runs after the CNSBP block cleared that box, so in
			// CNSBP the profile value decides again.
			ReplyMailClassCB.Enabled = PrintLabelPlusReplyCB.Checked;
			ReplyWeightCB.Enabled = PrintLabelPlusReplyCB.Checked;
			ReplyAddServiceCB.Enabled = PrintLabelPlusReplyCB.Checked;
			ReplyUseInsuranceCBox.Enabled = PrintLabelPlusReplyCB.Checked;
			ReplyValueTB.Enabled = PrintLabelPlusReplyCB.Checked;
			label12.Enabled = PrintLabelPlusReplyCB.Checked;
			label16.Enabled = PrintLabelPlusReplyCB.Checked;
			label17.Enabled = PrintLabelPlusReplyCB.Checked;
			label30.Enabled = PrintLabelPlusReplyCB.Checked;

			// Reply insurance is checked only when the saved flag is set and the box is enabled.
			ReplyUseInsuranceCBox.Checked = ( Form1.ActiveProfile.AutoReplyLabelUseInsurance ) && ReplyUseInsuranceCBox.Enabled;

			UseInsuranceChkB.Checked = Form1.ActiveProfile.bUseInsurance;
				
			// The lookup runs against whatever insurance types survived the removals above. An
			// unmatched type picks the first remaining item, and an empty list disables the
			// insurance checkbox.
			index = InsuranceTypeCB.FindStringExact(Form1.ActiveProfile.InsuranceType);
			if (index >= 0)
			{
				InsuranceTypeCB.SelectedIndex = index;
			}
			else if (InsuranceTypeCB.Items.Count>0)
			{
				InsuranceTypeCB.SelectedIndex = 0;
			}
			else
			{ 
				UseInsuranceChkB.Enabled = false;
			}
			// The type combobox is placed flush to the right edge of the insurance checkbox.
			InsuranceTypeCB.Left = UseInsuranceChkB.Left + UseInsuranceChkB.Width;

			if ( Form1.ActiveProfile.bAllowPrintZeroWeight )
			{
				AllowPrintZeroWeightCB.Checked = true;
			}

			if ( Form1.ActiveProfile.bCloseDatabase )
			{
				CloseDbConnectionCB.Checked = true;
			}

			if ( Form1.ActiveProfile.bClearAddress )
			{
				ClearAddressCB.Checked = true;
			}

			if ( Form1.ActiveProfile.bClearRefId )
			{
				ClearRefIdCB.Checked = true;
			}

			if ( Form1.ActiveProfile.bClearPackageDimensions )
			{
				ClearPackageDimensionsCB.Checked = true;
			}

			// Auto-print customs is offered only in these four modes and is disabled in every
			// other mode.
			if (Form1.AppMode == "ELS" || Form1.AppMode == "Jalvavia" || Form1.AppMode == "CNSBP" || Form1.AppMode == "CNSBPCAT")
			{
				if ( Form1.ActiveProfile.bAutoPrintCustoms )
				{
					AutoPrintCustomsCB.Checked = true;
				}
			}
			else
			{
				AutoPrintCustomsCB.Enabled = false;
			}

			if ( Form1.ActiveProfile.bSignCustoms )
			{
				SignCustomsCB.Checked = true;
			}

			CustomsSignerTB.Text = Form1.ActiveProfile.CustomsSignerName;

			if ( Form1.ActiveProfile.bShowPrintDialog )
			{
				checkBox2.Checked = true;
			}	

			if ( Form1.ActiveProfile.bClientRules )
			{
				ClientRulesCB.Checked = true;
			}
			if ( Form1.ActiveProfile.bPrintCustomsForm )
			{
				CustomsFormCB.Checked = true;
			}
			if ( Form1.ActiveProfile.bPrintCustomsFormApo )
			{
				CustomsFormApoCB.Checked = true;
			}
			if ( Form1.ActiveProfile.bZip4Warnings )
			{
				Zip4WarningsCB.Checked = true;
			}

			if ( Form1.ActiveProfile.bRefIdMissingWarning )
			{
				RefIdMissingWarningCB.Checked = true;
			}

			if ( Form1.ActiveProfile.bRefIdChangedWarning )
			{
				RefIdChangedWarningCB.Checked = true;
			}

			if ( Form1.ActiveProfile.bAfterFivePMWarning )
			{
				AfterFivePMWarningCB.Checked = true;
			}

			// The saved hour is used directly as an item index. A value outside -1 up to the item
			// count minus one throws ArgumentOutOfRangeException.
			PostmarkWarningCB.SelectedIndex = Form1.ActiveProfile.PostmarkDateWarningHour;

			if ( Form1.ActiveProfile.bPrintWithoutRefId )
			{
				PrintWithoutRefIdCB.Checked = true;
			}

			if ( Form1.ActiveProfile.bMakeRefIdsEven )
			{
				MakeRefIdsEvenCB.Checked = true;
			}

			if ( Form1.ActiveProfile.bTrimRefId )
			{
				TrimRefIdCB.Checked = true;
			}

			// Print-immediately is the inverse of the read-pause flag.
			PrintImmedChkB.Checked = !Form1.ActiveProfile.bReadPause;

			if ( Form1.ActiveProfile.bCloseDAZzle )
			{
				CloseDAZzleAfterPrintCB.Checked = true;
			}

			if ( Form1.ActiveProfile.bTestPrint )
			{
				checkBox3.Checked = true;
			} 

			if ( Form1.ActiveProfile.bAllCaps )
			{
				checkBox4.Checked = true;
			} 

			// USE DB MAIL CLASS VALUE AS DEFAULT
			UseDbMailClassValueCB.Checked = Form1.ActiveProfile.bUseDbMailClassValue;

			// USE DB TRACKING VALUE AS DEFAULT
			UseDbTrackingValueCB.Checked = Form1.ActiveProfile.bUseDbTrackingValue;

			// SWITCH PRIORITY TO FIRST CLASS
			SwitchPriorityToFirstCB.Checked = Form1.ActiveProfile.bSwitchPriorityToFirst;
			// SWITCH FIRST CLASS TO PRIORITY
			SwitchFirstToPriorityCB.Checked = Form1.ActiveProfile.bSwitchFirstToPriority;

			// MEDIA TO FIRST-
			SwitchMediaToFirstClassCB.Checked = Form1.ActiveProfile.bSwitchMediaToFirst;
			// FIRST CLASS TO MEDIA
			SwitchFirstClassToMediaCB.Checked = Form1.ActiveProfile.bSwitchFirstToMedia;

			// Switch to Default Mail Class
			DefaultMailClassCB.Checked = Form1.ActiveProfile.bSwitchToDefaultMailClass;

			// Discount Rate Level enabled
			DiscountRateCB.Checked = Form1.ActiveProfile.bDisplayDiscountRate;

			// Switch to larger envelope rate threshold
			SwitchFirstToLargeEnvCB.Checked = Form1.ActiveProfile.bSwitchFirstToLargeEnvelope;

			// The group code box shows the profile's ElsCostCenter value.
			DfltGroupCodeTB.Text = Form1.ActiveProfile.ElsCostCenter;
				
			// set mail class combobox
			SwitchFirstClassToPriorityCombobox.Items.Add(new MailClass(MailService.FirstClassPackage));
			if ( Form1.AppMode != "CNSBP" && Form1.AppMode != "CNSBPCAT")
				SwitchFirstClassToPriorityCombobox.Items.Add(new MailClass(MailService.FirstClassFlat));

			SwitchPriorityToFirstCombobox.Items.Add(new MailClass(MailService.FirstClassPackage));
			if (Form1.AppMode != "CNSBP" && Form1.AppMode != "CNSBPCAT")
				SwitchPriorityToFirstCombobox.Items.Add(new MailClass(MailService.FirstClassFlat));

			SwitchFirstClassToMediaCombobox.Items.Add(new MailClass(MailService.FirstClassPackage));
			if (Form1.AppMode != "CNSBP" && Form1.AppMode != "CNSBPCAT")
				SwitchFirstClassToMediaCombobox.Items.Add(new MailClass(MailService.FirstClassFlat));

			SwitchMediaToFirstCombobox.Items.Add(new MailClass(MailService.FirstClassPackage));
			if (Form1.AppMode != "CNSBP" && Form1.AppMode != "CNSBPCAT")
				SwitchMediaToFirstCombobox.Items.Add(new MailClass(MailService.FirstClassFlat));

			// Do not allow default First-Class Letter as mail class for ELS since there is no database cost code.
			if(Form1.AppMode == "ELS" || Form1.AppMode == "Jalvavia")
			{

			}
			else
			{
				// ELS and Jalvavia get no plain First-Class entry in the default mail class list.
				DefaultMailClassComboBox.Items.Add(new MailClass(MailService.FirstClass));
			}
				
			// The default list starts with plain FirstClass outside ELS and Jalvavia, and with
			// FirstClassLetter in those two modes. That first entry is the fallback selection.
			if (Form1.AppMode != "CNSBP" && Form1.AppMode != "CNSBPCAT")
			{
				DefaultMailClassComboBox.Items.Add(new MailClass(MailService.FirstClassLetter));
				DefaultMailClassComboBox.Items.Add(new MailClass(MailService.FirstClassFlat));
			}
			DefaultMailClassComboBox.Items.Add(new MailClass(MailService.FirstClassPackage));
			DefaultMailClassComboBox.Items.Add(new MailClass(MailService.PriorityMail));
			DefaultMailClassComboBox.Items.Add(new MailClass(MailService.PriorityMailFlatRateEnvelope));
			DefaultMailClassComboBox.Items.Add(new MailClass(MailService.PriorityMailLegalFlatRateEnvelope));
			DefaultMailClassComboBox.Items.Add(new MailClass(MailService.PriorityMailGiftCardFlatRateEnvelope));
			DefaultMailClassComboBox.Items.Add(new MailClass(MailService.PriorityMailWindowFlatRateEnvelope));
			DefaultMailClassComboBox.Items.Add(new MailClass(MailService.PriorityMailCardboardFlatRateEnvelope));
			DefaultMailClassComboBox.Items.Add(new MailClass(MailService.PriorityMailFlatRateBox));
			DefaultMailClassComboBox.Items.Add(new MailClass(MailService.PriorityMailSmallFlatRateBox));
			DefaultMailClassComboBox.Items.Add(new MailClass(MailService.PriorityMailLargeFlatRateBox));
			DefaultMailClassComboBox.Items.Add(new MailClass(MailService.PriorityMailFlatRateRegionalRateBoxA));
			DefaultMailClassComboBox.Items.Add(new MailClass(MailService.PriorityMailFlatRateRegionalRateBoxB));
			DefaultMailClassComboBox.Items.Add(new MailClass(MailService.MetroPost));
			// The padded-envelope class is offered only when the account reports support for it.
			if (Form1.OutboundAccount.GetPMFlatRatePaddedEnvelope())
			{
				DefaultMailClassComboBox.Items.Add(new MailClass(MailService.PriorityMailFlatRatePaddedEnvelope));
			}
			// Exactly one of Standard Post or Parcel Select is offered: Standard Post needs the
			// account flag and a non-CNSBP mode.
			if(Form1.OutboundAccount.CanUseStandardPost && Form1.AppMode != "CNSBP" && Form1.AppMode != "CNSBPCAT")
				DefaultMailClassComboBox.Items.Add(new MailClass(MailService.StandardPost));
			else
				DefaultMailClassComboBox.Items.Add(new MailClass(MailService.ParcelSelect));
			if (Form1.AppMode != "CNSBP" && Form1.AppMode != "CNSBPCAT")
				DefaultMailClassComboBox.Items.Add(new MailClass(MailService.MediaMail));
			// Bound Printed Matter is offered only when Form1.UsingDazzleMode() returns true.
			if (Form1.UsingDazzleMode())
			{
				DefaultMailClassComboBox.Items.Add(new MailClass(MailService.BoundPrintedMatter));
			}
			if (Form1.AppMode != "CNSBP" && Form1.AppMode != "CNSBPCAT")
				DefaultMailClassComboBox.Items.Add(new MailClass(MailService.LibraryMail));
			DefaultMailClassComboBox.Items.Add(new MailClass(MailService.ExpressMail));
			DefaultMailClassComboBox.Items.Add(new MailClass(MailService.ExpressMailFlatRateEnvelope));
			DefaultMailClassComboBox.Items.Add(new MailClass(MailService.ExpressMailLegalFlatRateEnvelope));
			DefaultMailClassComboBox.Items.Add(new MailClass(MailService.ExpressMailFlatRatePaddedEnvelope));
			// International default classes are left out in CNSBP modes.
			if (Form1.AppMode != "CNSBP" && Form1.AppMode != "CNSBPCAT")
			{
				DefaultMailClassComboBox.Items.Add(new MailClass(MailService.GlobalPostEconomy));
				DefaultMailClassComboBox.Items.Add(new MailClass(MailService.GlobalPostEconomyFlat));
				DefaultMailClassComboBox.Items.Add(new MailClass(MailService.GPSmartSaverEconomy));
				DefaultMailClassComboBox.Items.Add(new MailClass(MailService.GPSmartSaverEconomyFlat));
				DefaultMailClassComboBox.Items.Add(new MailClass(MailService.GlobalPostPriority));
				DefaultMailClassComboBox.Items.Add(new MailClass(MailService.GlobalPostPriorityFlatRateEnvelope));
				DefaultMailClassComboBox.Items.Add(new MailClass(MailService.GlobalPostPriorityLegalFlatRateEnvelope));
				DefaultMailClassComboBox.Items.Add(new MailClass(MailService.GlobalPostPriorityPaddedFlatRateEnvelope));
				DefaultMailClassComboBox.Items.Add(new MailClass(MailService.GlobalPostPrioritySmallFlatRateBox));
				DefaultMailClassComboBox.Items.Add(new MailClass(MailService.GPSmartSaverPriority));
				DefaultMailClassComboBox.Items.Add(new MailClass(MailService.QuatalixGlobalService));
				DefaultMailClassComboBox.Items.Add(new MailClass(MailService.Quatalix_GlobalService_SmartSaver));
				DefaultMailClassComboBox.Items.Add(new MailClass(MailService.FirstClassMailIntlFlat));
				DefaultMailClassComboBox.Items.Add(new MailClass(MailService.PriorityMailInternational));
				DefaultMailClassComboBox.Items.Add(new MailClass(MailService.PriorityMailIntlFlatRateEnvelope));
				DefaultMailClassComboBox.Items.Add(new MailClass(MailService.PriorityMailInternationalLegalFlatRateEnvelope));
				DefaultMailClassComboBox.Items.Add(new MailClass(MailService.PriorityMailInternationalFlatRateBox));
				DefaultMailClassComboBox.Items.Add(new MailClass(MailService.ExpressMailInternational));
				DefaultMailClassComboBox.Items.Add(new MailClass(MailService.ExpressMailInternationalFlatRateEnvelope));
				DefaultMailClassComboBox.Items.Add(new MailClass(MailService.ExpressMailInternationalLegalFlatRateEnvelope));
				DefaultMailClassComboBox.Items.Add(new MailClass(MailService.ExpressMailInternationalFlatRatePaddedEnvelope));
			}

			if (Form1.AppMode != "CNSBP" && Form1.AppMode != "CNSBPCAT")
			{
				// Outside CNSBP, FirstClassFlat comes first and becomes the fallback; in CNSBP the
				// only item is FirstClassPackage.
				SwitchFirstClassToLargeEnvCombobox.Items.Add(new MailClass(MailService.FirstClassFlat));
			}
			SwitchFirstClassToLargeEnvCombobox.Items.Add(new MailClass(MailService.FirstClassPackage));

			// SET PRIORITY TO FIRST-
			foreach (MailClass mc in SwitchPriorityToFirstCombobox.Items)
			{
				if (mc.MailService.ToString()==Form1.ActiveProfile.SwitchPriorityToFirstClass)
				{
					SwitchPriorityToFirstCombobox.SelectedItem = mc;
					break;
				}
			}
			if (SwitchPriorityToFirstCombobox.SelectedItem==null)
			{
				SwitchPriorityToFirstCombobox.SelectedItem = SwitchPriorityToFirstCombobox.Items[0];
			}
					
			// SET FIRST TO PRIORITY
			foreach (MailClass mc in SwitchFirstClassToPriorityCombobox.Items)
			{
				if (mc.MailService.ToString()==Form1.ActiveProfile.SwitchFirstClassToPriority)
				{
					SwitchFirstClassToPriorityCombobox.SelectedItem = mc;
					break;
				}
			}
			if (SwitchFirstClassToPriorityCombobox.SelectedItem==null)
			{
				SwitchFirstClassToPriorityCombobox.SelectedItem = SwitchFirstClassToPriorityCombobox.Items[0];
			}
					
			// SET FIRST TO MEDIA
			foreach (MailClass mc in SwitchFirstClassToMediaCombobox.Items)
			{
				if (mc.MailService.ToString()==Form1.ActiveProfile.SwitchFirstClassToMedia)
				{
					SwitchFirstClassToMediaCombobox.SelectedItem = mc;
					break;
				}
			}
			if (SwitchFirstClassToMediaCombobox.SelectedItem==null)
			{
				SwitchFirstClassToMediaCombobox.SelectedItem = SwitchFirstClassToMediaCombobox.Items[0];
			}
					
			// SET MEDIA TO FIRST
			foreach (MailClass mc in SwitchMediaToFirstCombobox.Items)
			{
				if (mc.MailService.ToString()==Form1.ActiveProfile.SwitchMediaToFirstClass)
				{
					SwitchMediaToFirstCombobox.SelectedItem = mc;
					break;
				}
			}
			if (SwitchMediaToFirstCombobox.SelectedItem==null)
			{
				SwitchMediaToFirstCombobox.SelectedItem = SwitchMediaToFirstCombobox.Items[0];
			}

			// SET DEFAULT MAIL CLASS
			foreach (MailClass mc in DefaultMailClassComboBox.Items)
			{
				if (mc.MailService.ToString()==Form1.ActiveProfile.DefaultMailClass)
				{
					DefaultMailClassComboBox.SelectedItem = mc;
					break;
				}
			}
			if (DefaultMailClassComboBox.SelectedItem==null)
			{
				DefaultMailClassComboBox.SelectedItem = DefaultMailClassComboBox.Items[0];
			}
					
			// SET FIRST TO LARGE LETTER MAIL CLASS
			foreach (MailClass mc in SwitchFirstClassToLargeEnvCombobox.Items)
			{
				if (mc.MailService.ToString()==Form1.ActiveProfile.SwitchFirstClassToLrgEnv)
				{
					SwitchFirstClassToLargeEnvCombobox.SelectedItem = mc;
					break;
				}
			}
			if (SwitchFirstClassToLargeEnvCombobox.SelectedItem==null)
			{
				SwitchFirstClassToLargeEnvCombobox.SelectedItem = SwitchFirstClassToLargeEnvCombobox.Items[0];
			}

			// The remaining flags follow the same rule: true checks the box, and false leaves the
			// designer state.
			if ( Form1.ActiveProfile.bDcWithPriority )
			{
				DcWithPriorityCB.Checked = true;
			}

			if ( Form1.ActiveProfile.bDcOffWithOthers )
			{
				DcOffWithOthersCB.Checked = true;
			}

			if ( Form1.ActiveProfile.bMonitorClipboard )
			{
				MonitorClipboardCB.Checked = true;
			}

			PromptForMultipleRecordsCB.Checked = Form1.ActiveProfile.bPromptForMultipleRecords;

			if ( Form1.ActiveProfile.bDisableInsuranceValueZero )
			{
				DisableInsuranceCB.Checked = true;
			}

			if ( Form1.ActiveProfile.bInsuranceThreshold )
			{
				InsuranceThresholdCB.Checked = true;
			}

			// NumericUpDown.Value throws ArgumentOutOfRangeException when the saved amount lies
			// outside the control's Minimum and Maximum.
			InsuranceThresholdUD.Value = (decimal) Form1.ActiveProfile.InsuranceThresholdAmt;
			InsuranceThresholdUD.Left = InsuranceThresholdCB.Left + InsuranceThresholdCB.Width;

			if ( Form1.ActiveProfile.bResetInsuranceToNone )
			{
				ResetInsuranceToNoneCB.Checked = true;
			}

			if ( Form1.ActiveProfile.bResetCod )
			{
				ResetCodCB.Checked = true;
			}

			if ( Form1.ActiveProfile.bResetAllOptServices )
			{
				TurnOffAllOptServicesCB.Checked = true;
			}

			if ( Form1.ActiveProfile.bMomReadDcSc )
			{
				MomReadDcScCkB.Checked = true;
			}

			if ( Form1.AppMode == "MOM" )
			{
				// The table name and colon are removed from the reference column before a
				// case-insensitive comparison. Example: table "orders" with "orders:OrderNo" gives
				// "OrderNo", which selects index 1. Replace removes every occurrence of the
				// prefix, not only the leading one.
				string refId = Form1.SourceDataSourceOrderLookup.DataMap.ReferenceID.Replace(Form1.SourceDataSourceOrderLookup.DataMap.Table + ":", string.Empty);
				if ( refId.ToLower() == "box_id" )
				{
					MomRefIdCB.SelectedIndex = 2;
				}
				else if ( refId.ToLower() == "orderno" )
				{
					MomRefIdCB.SelectedIndex = 1;
				}
				else
				{
					MomRefIdCB.SelectedIndex = 0;
				}
			}
			else if ( Form1.AppMode == "ValreFen" )
			{
				// The settings file is read with IgnoreSchema, and only the first Fields row is
				// used. Any exception, including a threshold outside the up-down's range, is
				// swallowed, which can leave some fields filled and others blank.
				string configFilePath = Form1.AppDataDirectory + "\\ValreFen Settings.xml";
				if ( ( new FileInfo ( configFilePath ) ).Exists )
				{
					// now show sg level out of config file
						
					ValreFenSettings settings = new ValreFenSettings();
					try
					{
						settings.ReadXml(configFilePath, XmlReadMode.IgnoreSchema);
						if (settings.Fields.Rows.Count>0)
						{
							ValreFenSettings.FieldsRow settingsRow = settings.Fields[0];
							UserIdTB.Text = settingsRow.UserName;
							PasswordTB.Text = settingsRow.Password;
							SigConfirmThresholdUD.Value = (decimal) settingsRow.SigConfirmThreshold;
						}
					}
					catch
					{
						// do nothing.
					}
				}
			}
			// Built from two separate Now reads in the current culture's short date and time
			// formats.
			DateTimeNowLBL.Text = "Current Date and Time: "
				+ System.DateTime.Now.ToShortDateString()
				+ " "
				+ System.DateTime.Now.ToShortTimeString();

			// Replace changes every occurrence of the substring "13" in each label, so any other
			// "13" in the designer text would change too.
			label8.Text = label8.Text.Replace("13", "15.99");
			label10.Text = label10.Text.Replace("13", "15.99");
		}
	}

}
