/*
 * Handles a Windows Forms window's scale input, cleanup of old files in the data folders,
 * first-run setup prompts and label-layout lists, all driven by static profile and mode state.
 * StartScaleReader opens a serial or USB scale and hands reading to a background thread, and
 * StopScaleReader shuts that down. The cleanup methods send aged files to the Recycle Bin. The two
 * wizard runners prompt once per reminder through CheckReminder, copy a connection wizard's
 * results into a shared static data source, save it and open a mapping form.
 * WriteLayoutDatFilesSchemaIniFile writes the schema.ini that the three layout readers rely on
 * when they query two text files through ODBC.
 */
namespace Quatalix.Galaxy
{
    using TalleRel.AddressBook;
    using TalleRel.Plugins.Interfaces;
    using JustinIO;
    using LoMaN.IO;
    using Microsoft.VisualBasic.FileIO;
    using Microsoft.Win32.SafeHandles;
    using System;
    using System.Data;
    using System.Data.Odbc;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;

    public partial class Form1 : Form
    {
        /// <summary>
        /// StartScaleReader switches this between the scale page, when a scale is started, and the
        /// CBweight page, when no scale is configured.
        /// </summary>
        private TabControl WeightTabControl;
        /// <summary>
        /// Starts as null and is assigned outside this file. StartScaleReader, the post-back
        /// cleanup, the reminder methods and the wizard runners read its fields without a null
        /// check, so it must be set before they run.
        /// </summary>
        public static GalaxyProfile.FieldsRow ActiveProfile = null;
        private TabPage ScaleTabPage;
        private TabPage CBweightTabPage;
        /// <summary>
        /// Each GetDAZzle_* method replaces its collection with a new one on every call. Items
        /// carry the layout's Code plus 3000 as their id.
        /// </summary>
        public static Layouts_ObjectCollection Layouts_EM_ObjectCollection;
        public static Layouts_ObjectCollection LayoutsEMI_ObjectCollection;
        public static Layouts_ObjectCollection LayoutsPMI_VAR_FRB_ObjectCollection;
        private DataGridViewTextBoxColumn Details;
        /// <summary>
        /// These four data sources start as null. The wizard runners write into them and close them
        /// but never create them, so they must be assigned before a wizard runs.
        /// </summary>
        public static SourceDataSource SourceDataSourceOrderLookup = null;
        public static SourceDataSource SourceDataSourceBatchPrint = null;
        public static PostBackDataSource myPostBackDataSource = null;
        public static CustomsDataSource myCustomsDataSource = null;
        /// <summary>
        /// Scale-reading state shared by StartScaleReader and StopScaleReader. The USB path sets br
        /// and ScaleThread, and StopScaleReader closes whichever of these four are open.
        /// </summary>
        public BinaryReader br;
        private Thread ScaleThread;
        private CommPort MyComm;
        private SerialStream MySerialStream;

        /// <summary>
        /// Returns the native handle as an int. Only the USB branch of StartScaleReader uses it,
        /// wrapping the result in a SafeFileHandle.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint="CreateFile")]
        private static extern int CreateFile(string lpFileName, uint dwDesiredAccess, int dwShareMode, int lpSecurityAttributes, int dwCreationDisposition, int dwFlagsAndAttributes, int hTemplateFile);
        public static string AppMode = string.Empty;
        public static string AppTitle = "Quatalix Professional";
        /// <summary>
        /// Every path in this file is built under this folder: profile subfolders, SCAN Forms,
        /// schema.ini and the ODBC DBQ directory.
        /// </summary>
        public static string AppDataDirectory = (Application.StartupPath + @"\ApplicationData");

        /// <summary>
        /// Each step checks for null or closed state first, so this can be called when nothing is
        /// running or when only part of the reader was set up. The port, stream and reader are
        /// closed before the thread is aborted. The method always ends by resetting the display to
        /// placeholders.
        /// </summary>
        private void StopScaleReader()
        {
            if ((this.MyComm != null) && this.MyComm.Opened)
            {
                this.MyComm.Close();
            }
            if ((this.MySerialStream != null) && !this.MySerialStream.Closed)
            {
                this.MySerialStream.Close();
            }
            if (this.br != null)
            {
                this.br.Close();
            }
            if (this.ScaleThread != null)
            {
                this.ScaleThread.Abort();
            }
            // These are the same placeholder values that StartScaleReader shows when no scale is
            // configured.
            this.UpdateScaleData("---", "--.-", true);
        }

        /// <summary>
        /// Picks one of three paths from ActiveProfile. A ScalePort starting with "COM" uses the
        /// serial thread. The exact value "USB" opens the device file and starts MonitorUSBScale.
        /// Anything else, or a ScaleName starting with "None", shows placeholders.
        /// PreviousScaleName is set to the scale name only when a reader starts and is cleared on
        /// failure or when no scale is configured.
        /// </summary>
        private void StartScaleReader()
        {
            // Example: ScalePort "COM3" with ScaleName "Model X" takes this branch, while "USB"
            // with the same name falls to the next test, and "COM3" with "None" goes to the final
            // else.
            if ((ActiveProfile.ScalePort.StartsWith("COM") && !ActiveProfile.ScaleName.StartsWith("None")))
            {
                ActiveProfile.bStopScale = false;
                this.Refresh();
                // The form repaints before the one-second Wait, so the UI is current while the
                // thread start is delayed.
                this.Wait(1000);
                this.StartSerialScaleThread();
                this.WeightTabControl.SelectedTab = this.ScaleTabPage;
                this.PreviousScaleName = ActiveProfile.ScaleName;
            }
            else if (((ActiveProfile.ScalePort == "USB") && !ActiveProfile.ScaleName.StartsWith("None")))
            {
                ActiveProfile.bStopScale = false;
                string usbScalePath = this.GetUsbScalePath(ActiveProfile.ScaleName);
                // When ScaleName is empty and no path is found, neither inner branch runs. Nothing
                // starts and no message appears, yet bStopScale has already been cleared.
                if (((ActiveProfile.ScaleName.Length > 0) && (usbScalePath.Length == 0)))
                {
                    ActiveProfile.ScaleName = string.Empty;
                    MessageBox.Show(("USB scale cannot be detected" + Environment.NewLine + Environment.NewLine + "1. Verify that the USB cable is connected between the scale and PC." + Environment.NewLine + "2. Cycle the power on the scale." + Environment.NewLine + "3. Select Edit > Preference, and select the Scale tab." + Environment.NewLine + "4. Verify the selection of your scale."), Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if ((usbScalePath.Length > 0))
                {
                    try
                    {
                        // The path comes from GetUsbScalePath, and fixed access, share and
                        // creation values are passed straight to the Win32 call. Any exception
                        // from here through Start lands in the catch below.
                        int num = CreateFile(usbScalePath, 3221225472, 3, 0, 3, 0, 0);
                        SafeFileHandle handle = new SafeFileHandle(((IntPtr) num), false);
                        // The stream is read-only with a 6-byte buffer, and MonitorUSBScale reads
                        // it through br on the new thread.
                        FileStream input = new FileStream(handle, FileAccess.Read, 6);
                        this.br = new BinaryReader(input);
                        this.ScaleThread = new Thread(new ThreadStart(this.MonitorUSBScale));
                        // As a background thread it does not keep the process alive at exit. The
                        // apartment state has to be set before Start.
                        this.ScaleThread.IsBackground = true;
                        this.ScaleThread.SetApartmentState(ApartmentState.STA);
                        this.ScaleThread.Start();
                        this.WeightTabControl.SelectedTab = this.ScaleTabPage;
                        this.PreviousScaleName = ActiveProfile.ScaleName;
                    }
                    catch
                    {
                        // Both names are cleared so the profile does not keep a scale that could
                        // not be opened, and the next start sees no previous scale.
                        ActiveProfile.ScaleName = string.Empty;
                        this.PreviousScaleName = string.Empty;
                        MessageBox.Show(("USB scale cannot be detected" + Environment.NewLine + Environment.NewLine + "1. Verify that the USB cable is connected between the scale and PC." + Environment.NewLine + "2. Cycle the power on the scale." + Environment.NewLine + "3. Select Edit > Preference, and select the Scale tab." + Environment.NewLine + "4. Verify the selection of your scale."), Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
            else
            {
                // No usable scale is configured, so placeholder readings are shown and the manual
                // weight page is selected.
                this.UpdateScaleData("---", "--.-", true);
                this.WeightTabControl.SelectedTab = this.CBweightTabPage;
                this.PreviousScaleName = string.Empty;
            }
        }

        /// <summary>
        /// Cleans three post-back folders under the active profile, each only if it exists, and
        /// sends files to the Recycle Bin rather than deleting them outright. A wait cursor covers
        /// the whole run and is reset on both the normal and the error path.
        /// </summary>
        private void CleanUpOldPostBackFiles()
        {
            string path = string.Empty;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                path = (AppDataDirectory + @"\Profiles\" + ActiveProfile.ProfileSafeName + @"\Post-Back Records");
                if (Directory.Exists(path))
                {
                    string[] files = Directory.GetFiles(path);
                    // The prompt appears only when the top folder holds more than 500 files in
                    // total, old or new. Example: with 501 files of which 10 are old, the user is
                    // asked and only those 10 are moved; with 400 old files, nothing happens here.
                    if ((files.Length > 500) && (DialogResult.Yes == MessageBox.Show("There are a large number of transaction records older than 30 days. Would you like to move them to the Recycle Bin now (recommended)? " + Environment.NewLine + Environment.NewLine + "It may take a few minutes to process the files.", Form1.AppTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question)))
                    {
                        foreach (string str2 in files)
                        {
                            FileInfo info = new FileInfo(str2);
                            // A file written on 15 January becomes eligible once the current time
                            // passes 15 February at the same time of day.
                            if (info.LastWriteTime.AddMonths(1) < DateTime.Now)
                            {
                                FileSystem.DeleteFile(str2, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
                            }
                        }
                    }
                }
                // The Done folder gets no prompt and no file-count threshold, and it uses a 7-day
                // age. Example: a file last written on the 1st at noon is moved once it is past
                // noon on the 8th.
                path = (AppDataDirectory + @"\Profiles\" + ActiveProfile.ProfileSafeName + @"\Post-Back Records\Done");
                if (Directory.Exists(path))
                {
                    string[] strArray2 = Directory.GetFiles(path);
                    foreach (string str3 in strArray2)
                    {
                        FileInfo info2 = new FileInfo(str3);
                        if (info2.LastWriteTime.AddDays(7.0) < DateTime.Now)
                        {
                            FileSystem.DeleteFile(str3, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
                        }
                    }
                }
                // The nested Done\Done folder follows the same 7-day rule without a prompt.
                path = (AppDataDirectory + @"\Profiles\" + ActiveProfile.ProfileSafeName + @"\Post-Back Records\Done\Done");
                if (Directory.Exists(path))
                {
                    string[] strArray3 = Directory.GetFiles(path);
                    foreach (string str4 in strArray3)
                    {
                        FileInfo info3 = new FileInfo(str4);
                        if (info3.LastWriteTime.AddDays(7.0) < DateTime.Now)
                        {
                            FileSystem.DeleteFile(str4, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Any exception ends the whole cleanup, so folders after the failing one are
                // skipped. The cursor is reset before the modal dialog so the user can work with
                // it.
                Cursor.Current = Cursors.Default;
                new SYLATRO.Utilities.DetailMessageBox("An error occurred while cleaning up post-back records.", exception.ToString(), AppTitle) { Owner = this }.ShowDialog();
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Moves files older than the 10-day limit in the SCAN Forms folder to the Recycle Bin,
        /// creating the folder if it is missing. Unlike the post-back cleanup, it never prompts and
        /// does not set a wait cursor.
        /// </summary>
        private void CleanUpOldScanForms()
        {
            int days = 10;
            try
            {
                string path = System.IO.Path.Combine(AppDataDirectory, "SCAN Forms");
                if (!Directory.Exists(path))
                {
                    // A newly created folder is empty, so a first run ends with nothing to delete.
                    Directory.CreateDirectory(path);
                }
                string[] files = Directory.GetFiles(path);
                foreach (string str2 in files)
                {
                    FileInfo info = new FileInfo(str2);
                    // With days = 10, a file last written on the 1st at 09:00 is moved once it is
                    // past 09:00 on the 11th.
                    if (info.LastWriteTime.AddDays((double) days) < DateTime.Now)
                    {
                        FileSystem.DeleteFile(str2, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
                    }
                }
            }
            catch (Exception exception)
            {
                Cursor.Current = Cursors.Default;
                // The error wording depends on AppMode: the two CNSBP modes say Manifest forms,
                // and every other mode says SCAN forms.
                new SYLATRO.Utilities.DetailMessageBox(((AppMode == "CNSBP") || (AppMode == "CNSBPCAT") ? "An error occurred while cleaning up the old Manifest forms." : "An error occurred while cleaning up the old SCAN forms."), exception.Message, AppTitle).ShowDialog();
            }
        }

        /// <summary>
        /// Does different work depending on AppMode. In "MOM" mode it runs the setup wizard and
        /// then persists its results. In the ODBC-style modes it offers the source-data connection
        /// wizard once per reminder. Any other AppMode does nothing.
        /// </summary>
        private void RunSourceMapWizard()
        {
            if (AppMode == "MOM")
            {
                MomSetupWizard wizard = new MomSetupWizard {
                    Owner = this
                };
                if (DialogResult.OK == wizard.ShowDialog())
                {
                    // Settings are built from the wizard first, then the profile and its option
                    // sets are saved, and only after that are the open connections closed.
                    CreateMomSettings3(wizard);
                    this.SaveGalaxyProfile();
                    this.SaveGalaxyProfilePostBackOptions();
                    SaveGalaxyProfileCustomsOptions();
                    SaveGalaxyProfileBatchPrintOptions();
                    // Each close runs in its own try with an empty catch. A failure in one,
                    // including a null data source, is discarded and does not stop the remaining
                    // closes.
                    try
                    {
                        SourceDataSourceOrderLookup.CloseDbConnection();
                    }
                    catch
                    {
                    }
                    try
                    {
                        SourceDataSourceBatchPrint.CloseDbConnection();
                    }
                    catch
                    {
                    }
                    try
                    {
                        myPostBackDataSource.CloseDbConnection();
                    }
                    catch
                    {
                    }
                    try
                    {
                        myCustomsDataSource.CloseDbConnection();
                    }
                    catch
                    {
                    }
                }
            }
            else if (((AppMode == "ODBC") || (AppMode == "ELS")) || ((AppMode == "Walmart") || ((AppMode == "CNSBP") || (AppMode == "CNSBPCAT"))))
            {
                // CheckReminder returns true only when a stored reminder named exactly "Source
                // data setup" is marked dismissed. The same string is passed to YesNoRemindMsgBox,
                // so both must stay identical.
                if (!this.CheckReminder("Source data setup"))
                {
                    YesNoRemindMsgBox msgBox = new YesNoRemindMsgBox(base.Icon, AppTitle + " can retrieve shipping addresses and other data" + Environment.NewLine + "from your database server or data file." + Environment.NewLine + Environment.NewLine + "Would you like to set up the source data connections now?", AppTitle, "Source data setup") {
                        Owner = this
                    };
                    if (msgBox.ShowDialog() == DialogResult.Yes)
                    {
                        NewOLEdbWizard wizard2 = new NewOLEdbWizard(true, false, AppDataDirectory + @"\Source Data Maps\") {
                            Owner = this
                        };
                        // The wizard must return OK and a name that is not blank after trimming. A
                        // whitespace-only name leaves SourceDataSourceOrderLookup unchanged.
                        if ((DialogResult.OK == wizard2.ShowDialog()) && (wizard2.DataSourceName.Trim().Length > 0))
                        {
                            // Nine wizard values are copied into the shared data source before
                            // Save, and the profile then records the saved Name as its SourceDSN.
                            SourceDataSourceOrderLookup.Name = wizard2.DataSourceName;
                            SourceDataSourceOrderLookup.Type = wizard2.DataSourceType;
                            SourceDataSourceOrderLookup.DbPath = wizard2.DatabasePath;
                            SourceDataSourceOrderLookup.DbName = wizard2.DatabaseName;
                            SourceDataSourceOrderLookup.DbType = wizard2.DataBaseType;
                            SourceDataSourceOrderLookup.DbConnectionString = wizard2.ConnectionString;
                            SourceDataSourceOrderLookup.Username = wizard2.Username;
                            SourceDataSourceOrderLookup.Password = wizard2.Password;
                            SourceDataSourceOrderLookup.bSqlAuthentication = wizard2.bSqlAuthentication;
                            SourceDataSourceOrderLookup.Save();
                            ActiveProfile.SourceDSN = SourceDataSourceOrderLookup.Name;
                            SourceMapForm4 form = new SourceMapForm4(SourceDataSourceOrderLookup, false) {
                                Owner = this
                            };
                            if (form.ShowDialog() == DialogResult.OK)
                            {
                                // Only when the mapping form returns OK is the data source
                                // reloaded, followed by the batch print options, so they pick up
                                // the new mapping.
                                SourceDataSourceOrderLookup.Load();
                                LoadBatchPrintOptions();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same flow as the source-data branch of RunSourceMapWizard, with the
        /// "Post-back setup" reminder, true for the wizard's second flag and the Post-Back Data
        /// Maps folder. It does not check AppMode. The result is written into myPostBackDataSource
        /// and the profile's PostBackDSN.
        /// </summary>
        public void RunPostBackMapWizard()
        {
            if (!this.CheckReminder("Post-back setup"))
            {
                YesNoRemindMsgBox msgBox = new YesNoRemindMsgBox(base.Icon, AppTitle + " can post back or write updated shipment data, such as " + Environment.NewLine + "tracking numbers, to your database server or data file." + Environment.NewLine + Environment.NewLine + "Would you like to set up the post-back connections now?", AppTitle, "Post-back setup") {
                    Owner = this
                };
                if (msgBox.ShowDialog() == DialogResult.Yes)
                {
                    NewOLEdbWizard wizard2 = new NewOLEdbWizard(true, true, AppDataDirectory + @"\Post-Back Data Maps\") {
                        Owner = this
                    };
                    if ((DialogResult.OK == wizard2.ShowDialog()) && (wizard2.DataSourceName.Trim().Length > 0))
                    {
                        myPostBackDataSource.Name = wizard2.DataSourceName;
                        myPostBackDataSource.Type = wizard2.DataSourceType;
                        myPostBackDataSource.DbPath = wizard2.DatabasePath;
                        myPostBackDataSource.DbName = wizard2.DatabaseName;
                        myPostBackDataSource.DbType = wizard2.DataBaseType;
                        myPostBackDataSource.DbConnectionString = wizard2.ConnectionString;
                        myPostBackDataSource.Username = wizard2.Username;
                        myPostBackDataSource.Password = wizard2.Password;
                        myPostBackDataSource.bSqlAuthentication = wizard2.bSqlAuthentication;
                        myPostBackDataSource.Save();
                        ActiveProfile.PostBackDSN = myPostBackDataSource.Name;
                        PostBackMapForm form = new PostBackMapForm(true) {
                            Owner = this
                        };
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            // This runs only after the mapping form returns OK. Cancelling keeps
                            // the saved connection but leaves it unreloaded.
                            myPostBackDataSource.Load();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores one reminder per XML file in the profile's Reminders folder, creating the folder
        /// if needed. It updates the first file whose first row has this name, or writes a new
        /// single-row file when none matches. Any error is reported in a message box and not
        /// rethrown.
        /// </summary>
        private void SaveReminder(string reminderName, bool dismissed)
        {
            try
            {
                bool flag = false;
                string path = AppDataDirectory + @"\Profiles\" + ActiveProfile.ProfileSafeName + @"\Reminders";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                string[] files = Directory.GetFiles(path, "*.xml");
                foreach (string str2 in files)
                {
                    Reminder reminder = new Reminder();
                    reminder.ReadXml(str2, XmlReadMode.IgnoreSchema);
                    // The name match is exact and case-sensitive, and files with no rows are
                    // skipped.
                    if ((reminder.Fields.Rows.Count > 0) && (reminder.Fields[0].Name == reminderName))
                    {
                        reminder.Fields[0].bDismissed = dismissed;
                        reminder.WriteXml(str2, XmlWriteMode.IgnoreSchema);
                        flag = true;
                        // Stopping at the first match means that if two files share a name, only
                        // the one listed first by GetFiles is updated.
                        break;
                    }
                }
                if (!flag)
                {
                    Reminder reminder2 = new Reminder();
                    Reminder.FieldsRow row = reminder2.Fields.NewFieldsRow();
                    row.Name = reminderName;
                    row.bDismissed = dismissed;
                    reminder2.Fields.AddFieldsRow(row);
                    // CreateReminderSafeName receives the folder path to choose the new file's
                    // name.
                    string filename = path + @"\" + CreateReminderSafeName(path);
                    reminder2.WriteXml(filename, XmlWriteMode.IgnoreSchema);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("Unable to save reminder values.\n\nDetails:\n" + exception.ToString(), AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Reads the dismissed flag of the first reminder file in GetFiles order whose first row
        /// matches ReminderName, using the same matching rule as SaveReminder.
        /// </summary>
        private bool CheckReminder(string ReminderName)
        {
            // The result stays false when there is no matching file or reading fails, so callers
            // show their prompt in those cases.
            bool bDismissed = false;
            try
            {
                string path = AppDataDirectory + @"\Profiles\" + ActiveProfile.ProfileSafeName + @"\Reminders";
                if (!Directory.Exists(path))
                {
                    // Merely checking a reminder creates the profile's Reminders folder as a side
                    // effect.
                    Directory.CreateDirectory(path);
                }
                string[] files = Directory.GetFiles(path, "*.xml");
                foreach (string str2 in files)
                {
                    Reminder reminder = new Reminder();
                    reminder.ReadXml(str2, XmlReadMode.IgnoreSchema);
                    if ((reminder.Fields.Rows.Count > 0) && (reminder.Fields[0].Name == ReminderName))
                    {
                        bDismissed = reminder.Fields[0].bDismissed;
                        break;
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("Unable to load reminder values." + Environment.NewLine + Environment.NewLine + "Details:" + Environment.NewLine + exception.ToString(), AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return bDismissed;
        }

        /// <summary>
        /// The text ODBC driver reads column definitions from schema.ini in the DBQ folder. This
        /// file supplies the Code, Name and LABELCODE columns that the GetDAZzle_* methods index,
        /// so it has to be written before they run.
        /// </summary>
        private void WriteLayoutDatFilesSchemaIniFile()
        {
            if (File.Exists(AppDataDirectory + @"\schema.ini"))
            {
                try
                {
                    // A failed delete is ignored, because the StreamWriter below creates or
                    // overwrites the file anyway.
                    File.Delete(AppDataDirectory + @"\schema.ini");
                }
                catch
                {
                }
            }
            StreamWriter writer = new StreamWriter(AppDataDirectory + @"\schema.ini");
            // ColNameHeader=FALSE means the first line of Labels.txt is data and the column names
            // come only from these COL entries.
            writer.WriteLine("[Labels.txt]");
            writer.WriteLine("ColNameHeader=FALSE");
            writer.WriteLine("Format=TabDelimited");
            // Code is declared Integer, which lets the readers cast row["Code"] straight to int.
            // Name is COL2, and COL21 is named LABELCODE for the filters.
            writer.WriteLine("COL1=\"Code\" Integer");
            writer.WriteLine("COL2=\"Name\" Char Width 255");
            writer.WriteLine("COL3=\"COL3\" Char Width 255");
            writer.WriteLine("COL4=\"COL4\" Char Width 255");
            writer.WriteLine("COL5=\"COL5\" Char Width 255");
            writer.WriteLine("COL6=\"COL6\" Char Width 255");
            writer.WriteLine("COL7=\"COL7\" Char Width 255");
            writer.WriteLine("COL8=\"COL8\" Char Width 255");
            writer.WriteLine("COL9=\"COL9\" Char Width 255");
            writer.WriteLine("COL10=\"COL10\" Char Width 255");
            writer.WriteLine("COL11=\"COL11\" Char Width 255");
            writer.WriteLine("COL12=\"COL12\" Char Width 255");
            writer.WriteLine("COL13=\"COL13\" Char Width 255");
            writer.WriteLine("COL14=\"COL14\" Char Width 255");
            writer.WriteLine("COL15=\"COL15\" Char Width 255");
            writer.WriteLine("COL16=\"COL16\" Char Width 255");
            writer.WriteLine("COL17=\"COL17\" Char Width 255");
            writer.WriteLine("COL18=\"COL18\" Char Width 255");
            writer.WriteLine("COL19=\"COL19\" Char Width 255");
            writer.WriteLine("COL20=\"COL20\" Char Width 255");
            writer.WriteLine("COL21=\"LABELCODE\" Char Width 255");
            writer.WriteLine("COL22=\"COL22\" Char Width 255");
            // masterl.txt is pipe-delimited rather than tab-delimited but gets the same 22 column
            // names and types, so its rows fit the same DataTable columns.
            writer.WriteLine("[masterl.txt]");
            writer.WriteLine("ColNameHeader=FALSE");
            writer.WriteLine("Format=Delimited(|)");
            writer.WriteLine("COL1=\"Code\" Integer");
            writer.WriteLine("COL2=\"Name\" Char Width 255");
            writer.WriteLine("COL3=\"COL3\" Char Width 255");
            writer.WriteLine("COL4=\"COL4\" Char Width 255");
            writer.WriteLine("COL5=\"COL5\" Char Width 255");
            writer.WriteLine("COL6=\"COL6\" Char Width 255");
            writer.WriteLine("COL7=\"COL7\" Char Width 255");
            writer.WriteLine("COL8=\"COL8\" Char Width 255");
            writer.WriteLine("COL9=\"COL9\" Char Width 255");
            writer.WriteLine("COL10=\"COL10\" Char Width 255");
            writer.WriteLine("COL11=\"COL11\" Char Width 255");
            writer.WriteLine("COL12=\"COL12\" Char Width 255");
            writer.WriteLine("COL13=\"COL13\" Char Width 255");
            writer.WriteLine("COL14=\"COL14\" Char Width 255");
            writer.WriteLine("COL15=\"COL15\" Char Width 255");
            writer.WriteLine("COL16=\"COL16\" Char Width 255");
            writer.WriteLine("COL17=\"COL17\" Char Width 255");
            writer.WriteLine("COL18=\"COL18\" Char Width 255");
            writer.WriteLine("COL19=\"COL19\" Char Width 255");
            writer.WriteLine("COL20=\"COL20\" Char Width 255");
            writer.WriteLine("COL21=\"LABELCODE\" Char Width 255");
            writer.WriteLine("COL22=\"COL22\" Char Width 255");
            writer.Close();
        }

        /// <summary>
        /// Builds Layouts_EM_ObjectCollection from both Labels.txt and masterl.txt, keeping rows
        /// whose LABELCODE is 102, 112, 110 or 111. The shared adapter and table are reused for the
        /// second file.
        /// </summary>
        private void GetDAZzle_EM_LayoutCodes()
        {
            Layouts_EM_ObjectCollection = new Layouts_ObjectCollection();
            // DBQ names the folder rather than a file, and the text driver treats each .txt file
            // in it as a table, which is why the queries name files.
            string connectionString = "Driver={Microsoft Text Driver (*.txt; *.csv)};DBQ=" + AppDataDirectory + ";Extensions=txt;";
            OdbcConnection selectConnection = new OdbcConnection(connectionString);
            DataTable dt = new DataTable();
            OdbcDataAdapter adapter = new OdbcDataAdapter();
            string query = "SELECT * FROM LABELS.TXT";
            adapter.SelectCommand = new OdbcCommand(query, selectConnection);
            try
            {
                adapter.Fill(dt);
            }
            catch (Exception exception)
            {
                // If the first read fails, the method returns before any item is added, leaving
                // the new collection empty.
                Cursor.Current = Cursors.Default;
                new SYLATRO.Utilities.DetailMessageBox("An error occurred while building a list of Priority Mail Express label layouts. ", "Connection String: " + connectionString + Environment.NewLine + Environment.NewLine + exception.ToString(), AppTitle) { Owner = this }.ShowDialog();
                return;
            }
            foreach (DataRow row in dt.Rows)
            {
                // LABELCODE is compared as text, so only exact string forms match. A value of
                // "102" is kept, while "0102" or one with spaces is not.
                if ((row["LABELCODE"].ToString().Equals("102") || row["LABELCODE"].ToString().Equals("112")) || (row["LABELCODE"].ToString().Equals("110") || row["LABELCODE"].ToString().Equals("111")))
                {
                    // The id is 0xbb8 (3000) plus Code, so a row with Code 12 becomes layout 3012.
                    LayoutObject item = new LayoutObject(0xbb8 + ((int) row["Code"]), (string) row["Name"]);
                    Layouts_EM_ObjectCollection.Add(item);
                }
            }
            query = "SELECT * FROM MASTERL.TXT";
            adapter.SelectCommand = new OdbcCommand(query, selectConnection);
            // Clear removes the first file's rows but keeps the columns, and the second Fill adds
            // rows that line up because schema.ini gives both files the same columns.
            dt.Clear();
            try
            {
                adapter.Fill(dt);
            }
            catch (Exception exception2)
            {
                Cursor.Current = Cursors.Default;
                new SYLATRO.Utilities.DetailMessageBox("An error occurred while building a list of Priority Mail Express label layouts. ", "Connection String: " + connectionString + Environment.NewLine + Environment.NewLine + exception2.ToString(), AppTitle) { Owner = this }.ShowDialog();
                // If the second read fails, the collection keeps the items already added from
                // Labels.txt.
                return;
            }
            foreach (DataRow row2 in dt.Rows)
            {
                if ((row2["LABELCODE"].ToString().Equals("102") || row2["LABELCODE"].ToString().Equals("112")) || (row2["LABELCODE"].ToString().Equals("110") || row2["LABELCODE"].ToString().Equals("111")))
                {
                    LayoutObject item = new LayoutObject(0xbb8 + ((int) row2["Code"]), (string) row2["Name"]);
                    Layouts_EM_ObjectCollection.Add(item);
                }
            }
        }

        /// <summary>
        /// Works the same way as GetDAZzle_EM_LayoutCodes, but fills LayoutsEMI_ObjectCollection
        /// and keeps only rows whose LABELCODE is "108".
        /// </summary>
        private void GetDAZzle_EMI_LayoutCodes()
        {
            LayoutsEMI_ObjectCollection = new Layouts_ObjectCollection();
            string connectionString = "Driver={Microsoft Text Driver (*.txt; *.csv)};DBQ=" + AppDataDirectory + ";Extensions=txt";
            OdbcConnection selectConnection = new OdbcConnection(connectionString);
            DataTable dt = new DataTable();
            OdbcDataAdapter adapter = new OdbcDataAdapter();
            string query = "SELECT * FROM LABELS.TXT";
            adapter.SelectCommand = new OdbcCommand(query, selectConnection);
            try
            {
                adapter.Fill(dt);
            }
            catch (Exception exception)
            {
                Cursor.Current = Cursors.Default;
                new SYLATRO.Utilities.DetailMessageBox("An error occurred while building a list of Priority Mail Express International label layouts. ", "Connection String: " + connectionString + Environment.NewLine + Environment.NewLine + exception.ToString(), AppTitle) { Owner = this }.ShowDialog();
                return;
            }
            foreach (DataRow row in dt.Rows)
            {
                if (row["LABELCODE"].ToString().Equals("108"))
                {
                    // With the same 3000 offset, a row with Code 7 becomes layout 3007.
                    LayoutObject item = new LayoutObject(0xbb8 + ((int) row["Code"]), (string) row["Name"]);
                    LayoutsEMI_ObjectCollection.Add(item);
                }
            }
            query = "SELECT * FROM MASTERL.TXT";
            adapter.SelectCommand = new OdbcCommand(query, selectConnection);
            // The table is emptied of rows but keeps its columns before the second file is read.
            dt.Clear();
            try
            {
                adapter.Fill(dt);
            }
            catch (Exception exception2)
            {
                Cursor.Current = Cursors.Default;
                new SYLATRO.Utilities.DetailMessageBox("An error occurred while building a list of Priority Mail Express International label layouts. ", "Connection String: " + connectionString + Environment.NewLine + Environment.NewLine + exception2.ToString(), AppTitle) { Owner = this }.ShowDialog();
                return;
            }
            foreach (DataRow row2 in dt.Rows)
            {
                if (row2["LABELCODE"].ToString().Equals("108"))
                {
                    LayoutObject item = new LayoutObject(0xbb8 + ((int) row2["Code"]), (string) row2["Name"]);
                    LayoutsEMI_ObjectCollection.Add(item);
                }
            }
        }

        /// <summary>
        /// Works the same way as the other two readers, but fills
        /// LayoutsPMI_VAR_FRB_ObjectCollection with rows whose LABELCODE is "104" or "108".
        /// </summary>
        private void GetDAZzle_PMI_VAR_FRB_LayoutCodes()
        {
            LayoutsPMI_VAR_FRB_ObjectCollection = new Layouts_ObjectCollection();
            string connectionString = "Driver={Microsoft Text Driver (*.txt; *.csv)};DBQ=" + AppDataDirectory + ";Extensions=txt";
            OdbcConnection selectConnection = new OdbcConnection(connectionString);
            DataTable dt = new DataTable();
            OdbcDataAdapter adapter = new OdbcDataAdapter();
            string query = "SELECT * FROM LABELS.TXT";
            adapter.SelectCommand = new OdbcCommand(query, selectConnection);
            try
            {
                adapter.Fill(dt);
            }
            catch (Exception exception)
            {
                Cursor.Current = Cursors.Default;
                new SYLATRO.Utilities.DetailMessageBox("An error occurred while building a list of Priority Mail International label layouts. ", "Connection String: " + connectionString + Environment.NewLine + Environment.NewLine + exception.ToString(), AppTitle) { Owner = this }.ShowDialog();
                return;
            }
            foreach (DataRow row in dt.Rows)
            {
                // Because "108" also passes the EMI filter, a layout with that code appears in
                // both LayoutsEMI_ObjectCollection and this collection.
                if (row["LABELCODE"].ToString().Equals("104") || row["LABELCODE"].ToString().Equals("108"))
                {
                    LayoutObject item = new LayoutObject(0xbb8 + ((int) row["Code"]), (string) row["Name"]);
                    LayoutsPMI_VAR_FRB_ObjectCollection.Add(item);
                }
            }
            query = "SELECT * FROM MASTERL.TXT";
            adapter.SelectCommand = new OdbcCommand(query, selectConnection);
            dt.Clear();
            try
            {
                adapter.Fill(dt);
            }
            catch (Exception exception2)
            {
                Cursor.Current = Cursors.Default;
                new SYLATRO.Utilities.DetailMessageBox("An error occurred while building a list of Priority Mail International label layouts. ", "Connection String: " + connectionString + Environment.NewLine + Environment.NewLine + exception2.ToString(), AppTitle) { Owner = this }.ShowDialog();
                return;
            }
            foreach (DataRow row2 in dt.Rows)
            {
                if (row2["LABELCODE"].ToString().Equals("104") || row2["LABELCODE"].ToString().Equals("108"))
                {
                    // Ids use the same 3000 offset as the other readers, so a Code 25 row becomes
                    // 3025 in every collection that keeps it.
                    LayoutObject item = new LayoutObject(0xbb8 + ((int) row2["Code"]), (string) row2["Name"]);
                    LayoutsPMI_VAR_FRB_ObjectCollection.Add(item);
                }
            }
        }
    }
}
