/*
 * Writes the Mail Order Manager setup chosen in a setup wizard into the application's saved
 * configuration, and reads per-name batch print grid options from the registry. CreateMomSettings3
 * first deletes any saved source, batch print and post-back map folders whose map already uses the
 * wizard's data source name. It then points the active profile at that name and builds and saves
 * three data source objects against the endshare table. Finally it rebuilds the post-back and
 * source mail class code folders and their in-memory collections. All of this goes through static
 * members of Form1 that both this file and other Form1 code use.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using TalleRel.Common;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using Object = System.Object;
using TalleRel.AddressBook;
using Microsoft.Win32;
using TalleRel.Plugins.Interfaces;
using Xceed.Grid;
using Xceed.Grid.Editors;
using System.Xml.Xsl;
using System.Xml.Schema;
using System.Xml.XPath;

namespace Quatalix.Galaxy
{
	public partial class Form1 : System.Windows.Forms.Form
	{

        #region Create the Mail Order Manager configurations 

        /// <summary>
        /// Runs in a fixed order: remove old maps with the same name, set profile flags, save the
        /// post-back source, save the order lookup source, save the batch print source, then
        /// rebuild both mail class code folders. The code folders are placed beside the XmlFilePath
        /// of the saved maps, so they come after the Save calls. Calling it twice with one
        /// DataSourceName first removes the maps from the first call.
        /// </summary>
        public static void CreateMomSettings3(MomSetupWizard momwiz)
            {
			// One try covers all three cleanup passes. Any exception, such as an unreadable Data
			// Map.xml, silently ends the remaining cleanup. Setup then continues with the profile
			// and map writing below.
			try{
				// The folder is created when missing, so GetDirectories has a directory to list on
				// a fresh install and returns an empty array instead of throwing.
				if(!Directory.Exists(AppDataDirectory + "\\Source Data Maps\\"))
				{
					Directory.CreateDirectory(AppDataDirectory + "\\Source Data Maps\\");
				}
				
				// Each subfolder holds one saved source map, read from its Data Map.xml.
				string[] SourceDirectories = Directory.GetDirectories(AppDataDirectory + "\\Source Data Maps\\");
				
				foreach(string SourceDirectory in SourceDirectories)
				{ 
					Source_Map_DataSet Source = new Source_Map_DataSet();
					Source_Map_DataSet.MapFieldsRow Source_record = Source.MapFields.NewMapFieldsRow();
					// Folders with no Data Map.xml, or whose map has no MapFields rows, are left
					// untouched.
					if(File.Exists(SourceDirectory + "\\Data Map.xml"))
					{
						// IgnoreSchema loads the data into the typed dataset's existing tables and
						// skips any inline schema in the file.
						Source.ReadXml(SourceDirectory + "\\Data Map.xml", XmlReadMode.IgnoreSchema);
						if(Source.MapFields.Rows.Count > 0)
						{
							Source_record = Source.MapFields[0];
							
							// Only the first MapFields row's Name is compared. The == test is
							// case-sensitive, so a map named "mom" is not removed when the wizard
							// name is "MOM". Deleting with true removes the whole folder with
							// everything in it.
							if(Source_record.Name == momwiz.DataSourceName)
								Directory.Delete(SourceDirectory,true);
						}
					}
				}  
				
				// This is the same cleanup as above, applied to the batch print map folders.
				if(!Directory.Exists(AppDataDirectory + "\\Batch Print Data Maps\\"))
				{
					Directory.CreateDirectory(AppDataDirectory + "\\Batch Print Data Maps\\");
				}
				
				SourceDirectories = Directory.GetDirectories(AppDataDirectory + "\\Batch Print Data Maps\\");
				
				foreach(string SourceDirectory in SourceDirectories)
				{ 
					Source_Map_DataSet Source = new Source_Map_DataSet();
					Source_Map_DataSet.MapFieldsRow Source_record = Source.MapFields.NewMapFieldsRow();
					if(File.Exists(SourceDirectory + "\\Data Map.xml"))
					{
						Source.ReadXml(SourceDirectory + "\\Data Map.xml", XmlReadMode.IgnoreSchema);
						if(Source.MapFields.Rows.Count > 0)
						{
							Source_record = Source.MapFields[0];
							
							if(Source_record.Name == momwiz.DataSourceName)
								Directory.Delete(SourceDirectory,true);
						}
					}
				}	
				
				  
				// Post-back folders are read with Post_Back_Map_DataSet, because their Data
				// Map.xml uses that dataset's layout rather than the source map layout.
				if(!Directory.Exists(AppDataDirectory + "\\Post-Back Data Maps\\"))
				{
					Directory.CreateDirectory(AppDataDirectory + "\\Post-Back Data Maps\\");
				}
				
				SourceDirectories = Directory.GetDirectories(AppDataDirectory + "\\Post-Back Data Maps\\");
				
				foreach(string SourceDirectory in SourceDirectories)
				{ 
					Post_Back_Map_DataSet Source = new Post_Back_Map_DataSet();
					Post_Back_Map_DataSet.MapFieldsRow Source_record = Source.MapFields.NewMapFieldsRow();
					if(File.Exists(SourceDirectory + "\\Data Map.xml"))
					{
						Source.ReadXml(SourceDirectory + "\\Data Map.xml", XmlReadMode.IgnoreSchema);
						if(Source.MapFields.Rows.Count > 0)
						{
							Source_record = Source.MapFields[0];
							
							if(Source_record.Name == momwiz.DataSourceName)
								Directory.Delete(SourceDirectory,true);
						}
					}
				}	
				} 
				catch{}
				
			// The source, batch print and post-back names in the active profile all point at the
			// wizard's data source. These are the same names the maps saved below carry.
			ActiveProfile.bClearRefId = true;
			ActiveProfile.SourceDSN = momwiz.DataSourceName;
			ActiveProfile.BatchPrintDSN = momwiz.DataSourceName;
			ActiveProfile.bMomReadDcSc = false;
            ActiveProfile.PostBackDSN = momwiz.DataSourceName;
            // Post-back is switched on automatically. Together with bRefreshBatchPrintList, this
            // sets the profile up for the batch print and post-back flow built below.
            ActiveProfilePostBackOptions.bAutoPostBack = true;
            ActiveProfile.bShippingListVisible = true;
            ActiveProfile.bUseDbMailClassValue = false;
            ActiveProfile.bRefreshBatchPrintList = true;
			// This resets the batch print window to 800 by 360, replacing any size stored earlier.
			ActiveProfileBatchPrintOptions.Height = 360;
			ActiveProfileBatchPrintOptions.Width = 800;
			
			

			// A new object replaces any post-back source held in the static field. It gets the
			// connection details copied from the wizard.
			myPostBackDataSource = new PostBackDataSource();
			myPostBackDataSource.Name = momwiz.DataSourceName;
			myPostBackDataSource.Type = momwiz.Type;
			myPostBackDataSource.DbPath  = momwiz.DatabasePath;
			myPostBackDataSource.DbName = momwiz.DatabaseName;   
			myPostBackDataSource.DbType  = momwiz.DatabaseType;
			myPostBackDataSource.DbConnectionString = momwiz.ConnectionString;
			myPostBackDataSource.Username  = momwiz.Username;
			myPostBackDataSource.Password  = momwiz.Password;
			myPostBackDataSource.bSqlAuthentication  = momwiz.bSqlAuthentication ;
			// The weight is handled in pounds, matching the source maps, which also set bPounds.
			myPostBackDataSource.DataMap.bPounds = true;

			// The $-tokens are placeholders in the statement text. Only the ship date quoting
			// varies: if DbType contains "Visual FoxPro", the result has
			// ",ship_date=$PostmarkDate"; any other DbType gives ",ship_date='$PostmarkDate'". The
			// update marks the box row with usi_status 'S', which takes it out of the batch print
			// query below, since that query selects only 'R' rows.
			myPostBackDataSource.DataMap.SqlStatement = "UPDATE endshare SET ship_via='$MailClass',charges=$Postage"+(myPostBackDataSource.DbType.IndexOf("Visual FoxPro") >=0 ? ",ship_date=$PostmarkDate" : ",ship_date='$PostmarkDate'") + ",trackingno='$TrackingNumber',bill_weigh=$Weight,usi_status='S',delconfirm=$MomDelConfirm,sign_reqd=$MomSigReqd,oversize=$MomOversize1,oversize2=$MomOversize2 WHERE box_id=$MomBoxID";
			
			
			// The post-back source is saved here, before its DataMap.XmlFilePath is used below to
			// place the post-back mail class code folder.
			myPostBackDataSource.Save();

			
			// This source looks up a single order by number, against the same database and table
			// as the post-back source.
			SourceDataSourceOrderLookup = new SourceDataSource();
			SourceDataSourceOrderLookup.Name = momwiz.DataSourceName;
			SourceDataSourceOrderLookup.Type = momwiz.Type;
			SourceDataSourceOrderLookup.DbPath  = momwiz.DatabasePath;
			SourceDataSourceOrderLookup.DbName = momwiz.DatabaseName;   
			SourceDataSourceOrderLookup.DbType  = momwiz.DatabaseType;
			SourceDataSourceOrderLookup.DbConnectionString = momwiz.ConnectionString;
			SourceDataSourceOrderLookup.Username  = momwiz.Username;
			SourceDataSourceOrderLookup.Password  = momwiz.Password;
			SourceDataSourceOrderLookup.bSqlAuthentication  = momwiz.bSqlAuthentication ;
			SourceDataSourceOrderLookup.DataMap.SelectStatement = string.Empty;  
			SourceDataSourceOrderLookup.DataMap.Table = "endshare";
			// A MomType of 1 uses the "order" and "value" columns. Every other MomType value uses
			// "orderno" and "nvalue". The reference id and the order id map to the same column.
			if (momwiz.MomType == 1)
			{
			SourceDataSourceOrderLookup.DataMap.ReferenceID = "order";
			SourceDataSourceOrderLookup.DataMap.MomOrderId = "order";
			SourceDataSourceOrderLookup.DataMap.Value = "value";
			}
            else
			{
			SourceDataSourceOrderLookup.DataMap.ReferenceID = "orderno";
			SourceDataSourceOrderLookup.DataMap.MomOrderId = "orderno";
			SourceDataSourceOrderLookup.DataMap.Value = "nvalue";
			}
			// These column names are the same for both MomType layouts.
			SourceDataSourceOrderLookup.DataMap.MomBoxId = "box_id";
			SourceDataSourceOrderLookup.DataMap.MailClassCode = "ship_via";
			SourceDataSourceOrderLookup.DataMap.Weight = "bill_weigh";
			SourceDataSourceOrderLookup.DataMap.bPounds = true; 
			SourceDataSourceOrderLookup.DataMap.Address1 = "saddr1";
			SourceDataSourceOrderLookup.DataMap.Address2 = "saddr2";
			SourceDataSourceOrderLookup.DataMap.City = "scity";
			SourceDataSourceOrderLookup.DataMap.State = "sstate";
			SourceDataSourceOrderLookup.DataMap.Company = "scompany"; 
			SourceDataSourceOrderLookup.DataMap.Country = "scountry";
			SourceDataSourceOrderLookup.DataMap.Email  = "semail";
			SourceDataSourceOrderLookup.DataMap.Phone= "sphone1";
			SourceDataSourceOrderLookup.DataMap.LastName = "sname"; 
			SourceDataSourceOrderLookup.DataMap.bUseMyPhone  = true;
			SourceDataSourceOrderLookup.DataMap.ZipCode= "szipcode";
			SourceDataSourceOrderLookup.DataMap.MomUsiStatus = "usi_status";
			SourceDataSourceOrderLookup.DataMap.MomShipDate = "ship_date";

			// The statement is built from the mapped names above, so it always follows them. For
			// MomType 1 it starts "SELECT order,box_id,value,ship_via,bill_weigh,..." and ends
			// "FROM endshare WHERE order=$ORDERNUMBER", with $ORDERNUMBER left as a placeholder.
			SourceDataSourceOrderLookup.DataMap.SelectStatement = "SELECT "+ SourceDataSourceOrderLookup.DataMap.MomOrderId+
				","+SourceDataSourceOrderLookup.DataMap.MomBoxId+
				","+SourceDataSourceOrderLookup.DataMap.Value+
				","+SourceDataSourceOrderLookup.DataMap.MailClassCode+
				","+SourceDataSourceOrderLookup.DataMap.Weight+
				","+SourceDataSourceOrderLookup.DataMap.Address1+
				","+SourceDataSourceOrderLookup.DataMap.Address2+
				","+SourceDataSourceOrderLookup.DataMap.City+
				","+SourceDataSourceOrderLookup.DataMap.State+
				","+SourceDataSourceOrderLookup.DataMap.Company+
				","+SourceDataSourceOrderLookup.DataMap.Country+
				","+SourceDataSourceOrderLookup.DataMap.Email+
				","+SourceDataSourceOrderLookup.DataMap.Phone+
				","+SourceDataSourceOrderLookup.DataMap.LastName+
				","+SourceDataSourceOrderLookup.DataMap.ZipCode+
				","+SourceDataSourceOrderLookup.DataMap. MomUsiStatus+
				","+SourceDataSourceOrderLookup.DataMap.MomShipDate+
				" FROM "+SourceDataSourceOrderLookup.DataMap.Table+
				" WHERE "+SourceDataSourceOrderLookup.DataMap.MomOrderId+"=$ORDERNUMBER";
			// The order lookup source is saved here, and its XmlFilePath later places the source
			// mail class code folder.
			SourceDataSourceOrderLookup.Save();

			// The batch print source uses the same connection and column mapping as the order
			// lookup. bBatchPrintMap marks it as a batch print map instead of an order lookup map.
			SourceDataSourceBatchPrint = new SourceDataSource();
			SourceDataSourceBatchPrint.bBatchPrintMap = true;
			SourceDataSourceBatchPrint.Name = momwiz.DataSourceName;
			SourceDataSourceBatchPrint.Type = momwiz.Type;
			SourceDataSourceBatchPrint.DbPath  = momwiz.DatabasePath;
			SourceDataSourceBatchPrint.DbName = momwiz.DatabaseName;   
			SourceDataSourceBatchPrint.DbType  = momwiz.DatabaseType;
			SourceDataSourceBatchPrint.DbConnectionString = momwiz.ConnectionString;
			SourceDataSourceBatchPrint.Username  = momwiz.Username;
			SourceDataSourceBatchPrint.Password  = momwiz.Password;
			SourceDataSourceBatchPrint.bSqlAuthentication  = momwiz.bSqlAuthentication ;
			SourceDataSourceBatchPrint.DataMap.SelectStatement = string.Empty;  
			SourceDataSourceBatchPrint.DataMap.Table = "endshare";
			if (momwiz.MomType == 1)
			{
			SourceDataSourceBatchPrint.DataMap.ReferenceID = "order";
			SourceDataSourceBatchPrint.DataMap.MomOrderId = "order";
			SourceDataSourceBatchPrint.DataMap.Value = "value";
			}
            else
			{
			SourceDataSourceBatchPrint.DataMap.ReferenceID = "orderno";
			SourceDataSourceBatchPrint.DataMap.MomOrderId = "orderno";
			SourceDataSourceBatchPrint.DataMap.Value = "nvalue";
			}
			SourceDataSourceBatchPrint.DataMap.MomBoxId = "box_id";
			SourceDataSourceBatchPrint.DataMap.MailClassCode = "ship_via";
			SourceDataSourceBatchPrint.DataMap.Weight = "bill_weigh";
			SourceDataSourceBatchPrint.DataMap.bPounds = true; 
			SourceDataSourceBatchPrint.DataMap.Address1 = "saddr1";
			SourceDataSourceBatchPrint.DataMap.Address2 = "saddr2";
			SourceDataSourceBatchPrint.DataMap.City = "scity";
			SourceDataSourceBatchPrint.DataMap.State = "sstate";
			SourceDataSourceBatchPrint.DataMap.Company = "scompany"; 
			SourceDataSourceBatchPrint.DataMap.Country = "scountry";
			SourceDataSourceBatchPrint.DataMap.Email  = "semail";
			SourceDataSourceBatchPrint.DataMap.Phone= "sphone1";
			SourceDataSourceBatchPrint.DataMap.LastName = "sname"; 
			SourceDataSourceBatchPrint.DataMap.bUseMyPhone  = true;
			SourceDataSourceBatchPrint.DataMap.ZipCode= "szipcode";
			SourceDataSourceBatchPrint.DataMap.MomUsiStatus = "usi_status";
			SourceDataSourceBatchPrint.DataMap.MomShipDate = "ship_date";

			// Besides the mapped columns, this adds delconfirm, sign_reqd, oversize, oversize2,
			// cod and collect. It selects every row whose usi_status is 'R' rather than one order.
			// For MomType 2 it begins "SELECT orderno,box_id,nvalue,...".
			SourceDataSourceBatchPrint.DataMap.SelectStatement = "SELECT "+ SourceDataSourceBatchPrint.DataMap.MomOrderId+
				","+SourceDataSourceBatchPrint.DataMap.MomBoxId+
				","+SourceDataSourceBatchPrint.DataMap.Value+
				","+SourceDataSourceBatchPrint.DataMap.MailClassCode+
				","+SourceDataSourceBatchPrint.DataMap.Weight+
				","+SourceDataSourceBatchPrint.DataMap.Address1+
				","+SourceDataSourceBatchPrint.DataMap.Address2+
				","+SourceDataSourceBatchPrint.DataMap.City+
				","+SourceDataSourceBatchPrint.DataMap.State+
				","+SourceDataSourceBatchPrint.DataMap.Company+
				","+SourceDataSourceBatchPrint.DataMap.Country+
				","+SourceDataSourceBatchPrint.DataMap.Email+
				","+SourceDataSourceBatchPrint.DataMap.Phone+
				","+SourceDataSourceBatchPrint.DataMap.LastName+
				","+SourceDataSourceBatchPrint.DataMap.ZipCode+
				","+SourceDataSourceBatchPrint.DataMap. MomUsiStatus+
				","+SourceDataSourceBatchPrint.DataMap.MomShipDate+
				",delconfirm,sign_reqd,oversize,oversize2,cod,collect FROM "+SourceDataSourceBatchPrint.DataMap.Table+
				" WHERE usi_status='R'";
			SourceDataSourceBatchPrint.Save();


            // Post Back Data Mail Class Codes
            string sPostbackMailClassPath = Path.GetDirectoryName(myPostBackDataSource.DataMap.XmlFilePath) + "\\Post-Back Data Mail Class Codes\\";
            // The folder is deleted and recreated so that no code file from an earlier setup
            // survives next to the six written below.
            if (Directory.Exists(sPostbackMailClassPath))
				Directory.Delete(sPostbackMailClassPath, true);
			Directory.CreateDirectory(sPostbackMailClassPath);
            
            // A fresh collection replaces the previous one. After this method it holds exactly the
            // six codes EM, FC, MM, PM, PP and PPN, in that order.
            PostBackDataMailClassObjCollection = new MailClassAutomationObjectCollection();

			// Express Mail
			_Post_Back_Mail_Class_Code EMCodesDataSet = new _Post_Back_Mail_Class_Code();
			_Post_Back_Mail_Class_Code.FieldsRow EMCodesRow = EMCodesDataSet.Fields.NewFieldsRow();

			// Each code gets its own dataset holding one row, which pairs the code letters with
			// the MailClass text. This row is written out as a separate file.
			EMCodesRow.MailClassCode = "EM";
			EMCodesRow.MailClass = new MailClass(MailService.ExpressMail).ToString();
			EMCodesDataSet.Fields.AddFieldsRow(EMCodesRow);
			// The file name comes from CreateMailClassCodeSafeName, called with the folder path
			// just before each write. Each write creates its own file in that folder.
			EMCodesDataSet.WriteXml(sPostbackMailClassPath + CreateMailClassCodeSafeName(sPostbackMailClassPath),XmlWriteMode.IgnoreSchema);
			// The same code and MailClass pair is also kept in memory, so the collection matches
			// the files just written.
			MailClassAutomationObject EMmailClassAutomationObject = new MailClassAutomationObject(EMCodesRow.MailClassCode, EMCodesRow.MailClass);
			PostBackDataMailClassObjCollection.Add(EMmailClassAutomationObject);

			// First CLass
			_Post_Back_Mail_Class_Code FCCodesDataSet = new _Post_Back_Mail_Class_Code();
			_Post_Back_Mail_Class_Code.FieldsRow FCCodesRow = FCCodesDataSet.Fields.NewFieldsRow();

			FCCodesRow.MailClassCode = "FC";
			FCCodesRow.MailClass = new MailClass(MailService.First).ToString();
			FCCodesDataSet.Fields.AddFieldsRow(FCCodesRow);
			FCCodesDataSet.WriteXml(sPostbackMailClassPath + CreateMailClassCodeSafeName(sPostbackMailClassPath),XmlWriteMode.IgnoreSchema);
			MailClassAutomationObject FCCodesmailClassAutomationObject = new MailClassAutomationObject(FCCodesRow.MailClassCode, FCCodesRow.MailClass);
			PostBackDataMailClassObjCollection.Add(FCCodesmailClassAutomationObject);
			
			
			// MediaMail
			_Post_Back_Mail_Class_Code MMCodesDataSet = new _Post_Back_Mail_Class_Code();
			_Post_Back_Mail_Class_Code.FieldsRow MMCodesRow = MMCodesDataSet.Fields.NewFieldsRow();

			MMCodesRow.MailClassCode = "MM";
			MMCodesRow.MailClass = new MailClass(MailService.MediaMail).ToString();
			MMCodesDataSet.Fields.AddFieldsRow(MMCodesRow);
			MMCodesDataSet.WriteXml(sPostbackMailClassPath + CreateMailClassCodeSafeName(sPostbackMailClassPath),XmlWriteMode.IgnoreSchema);
			MailClassAutomationObject MMmailClassAutomationObject = new MailClassAutomationObject(MMCodesRow.MailClassCode, MMCodesRow.MailClass);
			PostBackDataMailClassObjCollection.Add(MMmailClassAutomationObject);

			// Priority
			_Post_Back_Mail_Class_Code PMCodesDataSet = new _Post_Back_Mail_Class_Code();
			_Post_Back_Mail_Class_Code.FieldsRow PMCodesRow = PMCodesDataSet.Fields.NewFieldsRow();

			PMCodesRow.MailClassCode = "PM";
			PMCodesRow.MailClass = new MailClass(MailService.Priority).ToString();
			PMCodesDataSet.Fields.AddFieldsRow(PMCodesRow);
			PMCodesDataSet.WriteXml(sPostbackMailClassPath + CreateMailClassCodeSafeName(sPostbackMailClassPath),XmlWriteMode.IgnoreSchema);
			MailClassAutomationObject PMmailClassAutomationObject = new MailClassAutomationObject(PMCodesRow.MailClassCode, PMCodesRow.MailClass);
			PostBackDataMailClassObjCollection.Add(PMmailClassAutomationObject);

			// Parcel Post
			_Post_Back_Mail_Class_Code PPCodesDataSet = new _Post_Back_Mail_Class_Code();
			_Post_Back_Mail_Class_Code.FieldsRow PPCodesRow = PPCodesDataSet.Fields.NewFieldsRow();

			PPCodesRow.MailClassCode = "PP";
			PPCodesRow.MailClass = new MailClass(MailService.ParcelPost).ToString();
			PPCodesDataSet.Fields.AddFieldsRow(PPCodesRow);
			PPCodesDataSet.WriteXml(sPostbackMailClassPath + CreateMailClassCodeSafeName(sPostbackMailClassPath),XmlWriteMode.IgnoreSchema);
			MailClassAutomationObject PPmailClassAutomationObject = new MailClassAutomationObject(PPCodesRow.MailClassCode, PPCodesRow.MailClass);
			PostBackDataMailClassObjCollection.Add(PPmailClassAutomationObject);
	
			// Parcel Post - Non-Machineable
			_Post_Back_Mail_Class_Code PPNCodesDataSet = new _Post_Back_Mail_Class_Code();
			_Post_Back_Mail_Class_Code.FieldsRow PPNCodesRow = PPNCodesDataSet.Fields.NewFieldsRow();

			PPNCodesRow.MailClassCode = "PPN";
			// PPN uses the Parcel Post service with NonMachinable set. Its stored MailClass text
			// is produced by ToString after that flag is set, so PP and PPN can map to different
			// text.
			MailClass mailClassTemp = new MailClass(MailService.ParcelPost);
			mailClassTemp.NonMachinable = true;
			PPNCodesRow.MailClass = mailClassTemp.ToString();
			PPNCodesDataSet.Fields.AddFieldsRow(PPNCodesRow);
			PPNCodesDataSet.WriteXml(sPostbackMailClassPath + CreateMailClassCodeSafeName(sPostbackMailClassPath),XmlWriteMode.IgnoreSchema);
			MailClassAutomationObject PPNmailClassAutomationObject = new MailClassAutomationObject(PPNCodesRow.MailClassCode, PPNCodesRow.MailClass);
			PostBackDataMailClassObjCollection.Add(PPNmailClassAutomationObject);
            // Source DB Data Mail Class Codes
            string sSourceDataMailClassPath = Path.GetDirectoryName(SourceDataSourceOrderLookup.DataMap.XmlFilePath) + "\\Source Data Mail Class Codes\\";
			// As with the post-back folder, the folder is cleared and recreated before the six
			// files are written.
			if (Directory.Exists(sSourceDataMailClassPath))
				Directory.Delete(sSourceDataMailClassPath, true);
			Directory.CreateDirectory(sSourceDataMailClassPath);
            
			// This collection is rebuilt with the same six codes and MailClass values as the
			// post-back collection, in the same order.
			SourceDataMailClassObjCollection = new MailClassAutomationObjectCollection();

			// Express Mail
			EMCodesDataSet = new _Post_Back_Mail_Class_Code();
			EMCodesRow = EMCodesDataSet.Fields.NewFieldsRow();

			EMCodesRow.MailClassCode = "EM";
			EMCodesRow.MailClass = new MailClass(MailService.ExpressMail).ToString();
			EMCodesDataSet.Fields.AddFieldsRow(EMCodesRow);
			EMCodesDataSet.WriteXml(sSourceDataMailClassPath + CreateMailClassCodeSafeName(sSourceDataMailClassPath),XmlWriteMode.IgnoreSchema);
			EMmailClassAutomationObject = new MailClassAutomationObject(EMCodesRow.MailClassCode, EMCodesRow.MailClass);
			SourceDataMailClassObjCollection.Add(EMmailClassAutomationObject);

			// First CLass
			FCCodesDataSet = new _Post_Back_Mail_Class_Code();
			FCCodesRow = FCCodesDataSet.Fields.NewFieldsRow();

			FCCodesRow.MailClassCode = "FC";
			FCCodesRow.MailClass = new MailClass(MailService.First).ToString();
			FCCodesDataSet.Fields.AddFieldsRow(FCCodesRow);
			FCCodesDataSet.WriteXml(sSourceDataMailClassPath + CreateMailClassCodeSafeName(sSourceDataMailClassPath),XmlWriteMode.IgnoreSchema);
			FCCodesmailClassAutomationObject = new MailClassAutomationObject(FCCodesRow.MailClassCode, FCCodesRow.MailClass);
			SourceDataMailClassObjCollection.Add(FCCodesmailClassAutomationObject);

			// MediaMail
			MMCodesDataSet = new _Post_Back_Mail_Class_Code();
			MMCodesRow = MMCodesDataSet.Fields.NewFieldsRow();

			MMCodesRow.MailClassCode = "MM";
			MMCodesRow.MailClass = new MailClass(MailService.MediaMail).ToString();
			MMCodesDataSet.Fields.AddFieldsRow(MMCodesRow);
			MMCodesDataSet.WriteXml(sSourceDataMailClassPath + CreateMailClassCodeSafeName(sSourceDataMailClassPath),XmlWriteMode.IgnoreSchema);
			MMmailClassAutomationObject = new MailClassAutomationObject(MMCodesRow.MailClassCode, MMCodesRow.MailClass);
			SourceDataMailClassObjCollection.Add(MMmailClassAutomationObject);

			// Priority
			PMCodesDataSet = new _Post_Back_Mail_Class_Code();
			PMCodesRow = PMCodesDataSet.Fields.NewFieldsRow();

			PMCodesRow.MailClassCode = "PM";
			PMCodesRow.MailClass = new MailClass(MailService.Priority).ToString();
			PMCodesDataSet.Fields.AddFieldsRow(PMCodesRow);
			PMCodesDataSet.WriteXml(sSourceDataMailClassPath + CreateMailClassCodeSafeName(sSourceDataMailClassPath),XmlWriteMode.IgnoreSchema);
			PMmailClassAutomationObject = new MailClassAutomationObject(PMCodesRow.MailClassCode, PMCodesRow.MailClass);
			SourceDataMailClassObjCollection.Add(PMmailClassAutomationObject);

			// Parcel Post
			PPCodesDataSet = new _Post_Back_Mail_Class_Code();
			PPCodesRow = PPCodesDataSet.Fields.NewFieldsRow();

			PPCodesRow.MailClassCode = "PP";
			PPCodesRow.MailClass = new MailClass(MailService.ParcelPost).ToString();
			PPCodesDataSet.Fields.AddFieldsRow(PPCodesRow);
			PPCodesDataSet.WriteXml(sSourceDataMailClassPath + CreateMailClassCodeSafeName(sSourceDataMailClassPath),XmlWriteMode.IgnoreSchema);
			PPmailClassAutomationObject = new MailClassAutomationObject(PPCodesRow.MailClassCode, PPCodesRow.MailClass);
			SourceDataMailClassObjCollection.Add(PPmailClassAutomationObject);
	
			// Parcel Post - Non-Machineable
			PPNCodesDataSet = new _Post_Back_Mail_Class_Code();
			PPNCodesRow = PPNCodesDataSet.Fields.NewFieldsRow();

			PPNCodesRow.MailClassCode = "PPN";
			mailClassTemp = new MailClass(MailService.ParcelPost);
			mailClassTemp.NonMachinable = true;
			PPNCodesRow.MailClass = mailClassTemp.ToString();
			PPNCodesDataSet.Fields.AddFieldsRow(PPNCodesRow);
			PPNCodesDataSet.WriteXml(sSourceDataMailClassPath + CreateMailClassCodeSafeName(sSourceDataMailClassPath),XmlWriteMode.IgnoreSchema);
			PPNmailClassAutomationObject = new MailClassAutomationObject(PPNCodesRow.MailClassCode, PPNCodesRow.MailClass);
			SourceDataMailClassObjCollection.Add(PPNmailClassAutomationObject);
		}
		
		#endregion
		
		

		#region QuatalixStandard

		/// <summary>
		/// Fills the given row from the current user's registry and returns that same row. Height
		/// and Width come from the shared Batch Print key, so every RegKeyName gets the same size.
		/// The select statement, the sort and the column widths come from subkeys named after
		/// RegKeyName. Values that are missing take the defaults: 400 by 648, empty strings, and
		/// width 60.
		/// </summary>
		private Batch_Print_Options.FieldsRow ConvertBatchPrintOptionsFromRegistry(Batch_Print_Options.FieldsRow batchprintoptions,string RegKeyName)
		{
			RegistryKey BaseKey, SubKey;

			BaseKey = Registry.CurrentUser;

			// CreateSubKey opens the key if it exists and creates it if not. A RegKeyName that was
			// never saved therefore leaves empty keys behind and yields every default.
			SubKey = BaseKey.CreateSubKey("Software\\Envelope Manager\\Galaxy\\Batch Print");	

			// The (int) casts need values stored as numbers. A value stored as text would make the
			// cast throw InvalidCastException.
			batchprintoptions.Height = (int)SubKey.GetValue("Height",400);
			batchprintoptions.Width = (int)SubKey.GetValue("Width",648);

			// RegKeyName is added straight into the path, so a name containing a backslash would
			// point to a deeper key.
			SubKey = BaseKey.CreateSubKey("Software\\Envelope Manager\\Galaxy\\Batch Print\\" + RegKeyName);

			// The (string) casts need values stored as text. The default "" means an empty
			// statement and an empty sort when nothing is stored.
			batchprintoptions.BatchPrintSelectStatement = (string)SubKey.GetValue("Batch Print Select Statement","");
			batchprintoptions.Sort = (string)SubKey.GetValue("Sort","");

			// Column0 through Column50, fifty-one widths in all, are read from this Columns
			// subkey. Each one falls back to 60 when its value is absent.
			SubKey = BaseKey.CreateSubKey("Software\\Envelope Manager\\Galaxy\\Batch Print\\" + RegKeyName + "\\Batch Print Columns");

			batchprintoptions.Column0 = (int)SubKey.GetValue("C0",60);
			batchprintoptions.Column1 = (int)SubKey.GetValue("C1",60);
			batchprintoptions.Column2 = (int)SubKey.GetValue("C2",60);
			batchprintoptions.Column3 = (int)SubKey.GetValue("C3",60);
			batchprintoptions.Column4 = (int)SubKey.GetValue("C4",60);
			batchprintoptions.Column5 = (int)SubKey.GetValue("C5",60);
			batchprintoptions.Column6 = (int)SubKey.GetValue("C6",60);
			batchprintoptions.Column7 = (int)SubKey.GetValue("C7",60);
			batchprintoptions.Column8 = (int)SubKey.GetValue("C8",60);
			batchprintoptions.Column9 = (int)SubKey.GetValue("C9",60);
			batchprintoptions.Column10 = (int)SubKey.GetValue("C01",60);
			batchprintoptions.Column11 = (int)SubKey.GetValue("C11",60);
			batchprintoptions.Column12 = (int)SubKey.GetValue("C12",60);
			batchprintoptions.Column13 = (int)SubKey.GetValue("C13",60);
			batchprintoptions.Column14 = (int)SubKey.GetValue("C14",60);
			batchprintoptions.Column15 = (int)SubKey.GetValue("C15",60);
			batchprintoptions.Column16 = (int)SubKey.GetValue("C16",60);
			batchprintoptions.Column17 = (int)SubKey.GetValue("C17",60);
			batchprintoptions.Column18 = (int)SubKey.GetValue("C18",60);
			batchprintoptions.Column19 = (int)SubKey.GetValue("C19",60);
            batchprintoptions.Column20 = (int)SubKey.GetValue("C20",60);

			batchprintoptions.Column21 = (int)SubKey.GetValue("C21",60);
			batchprintoptions.Column22 = (int)SubKey.GetValue("C22",60);
			batchprintoptions.Column23 = (int)SubKey.GetValue("C23",60);
			batchprintoptions.Column24 = (int)SubKey.GetValue("C24",60);
			batchprintoptions.Column25 = (int)SubKey.GetValue("C25",60);
			batchprintoptions.Column26 = (int)SubKey.GetValue("C26",60);
			batchprintoptions.Column27 = (int)SubKey.GetValue("C27",60);
			batchprintoptions.Column28 = (int)SubKey.GetValue("C28",60);
			batchprintoptions.Column29 = (int)SubKey.GetValue("C29",60);
			batchprintoptions.Column30 = (int)SubKey.GetValue("C30",60);

			batchprintoptions.Column31 = (int)SubKey.GetValue("C31",60);
			batchprintoptions.Column32 = (int)SubKey.GetValue("C32",60);
			batchprintoptions.Column33 = (int)SubKey.GetValue("C33",60);
			batchprintoptions.Column34 = (int)SubKey.GetValue("C34",60);
			batchprintoptions.Column35 = (int)SubKey.GetValue("C35",60);
			batchprintoptions.Column36 = (int)SubKey.GetValue("C36",60);
			batchprintoptions.Column37 = (int)SubKey.GetValue("C37",60);
			batchprintoptions.Column38 = (int)SubKey.GetValue("C38",60);
			batchprintoptions.Column39 = (int)SubKey.GetValue("C39",60);
			batchprintoptions.Column40 = (int)SubKey.GetValue("C40",60);

			batchprintoptions.Column41 = (int)SubKey.GetValue("C41",60);
			batchprintoptions.Column42 = (int)SubKey.GetValue("C42",60);
			batchprintoptions.Column43 = (int)SubKey.GetValue("C43",60);
			batchprintoptions.Column44 = (int)SubKey.GetValue("C44",60);
			batchprintoptions.Column45 = (int)SubKey.GetValue("C45",60);
			batchprintoptions.Column46 = (int)SubKey.GetValue("C46",60);
			batchprintoptions.Column47 = (int)SubKey.GetValue("C47",60);
			batchprintoptions.Column48 = (int)SubKey.GetValue("C48",60);
			batchprintoptions.Column49 = (int)SubKey.GetValue("C49",60);
			batchprintoptions.Column50 = (int)SubKey.GetValue("C50",60);
			
			// The row passed in is changed in place and returned, so the caller's reference and
			// the returned value are the same object.
			return batchprintoptions;

		}
		#endregion

    }
}
