/*
 * Moves the server address, port and code mappings between the caller and the dialog in three
 * stages. The constructor stores the passed values and fills the tracking option drop-down, and
 * Load copies them into the text boxes and turns each stored XML file into a grid row. The OK
 * handler checks the address and port, rewrites both folders from the grid rows, and only then
 * commits the trimmed values. ServerAddress and ServerPort are the state these stages share with
 * the caller.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Windows.Forms;
using TalleRel.Common;
using Quatalix.Galaxy;

namespace DormeLia
{
    /// <summary>
    /// Setup of the GarteBex plug-in: the address and port of the GarteBex server, and the code
    /// mappings the plug-in reads from its settings folder (one XML file per code in "Source Data
    /// Mail Class Codes" and "Tracking Service Codes"). Nothing is written unless OK is clicked; the
    /// plug-in then reads ServerAddress and ServerPort and reloads the mappings.
    /// </summary>
    public partial class SetupForm : Form
    {
        /// <summary>
        /// Set once in the constructor; Load and the OK handler both join it with the two subfolder
        /// names.
        /// </summary>
        private string SettingsFolderPath;

        /// <summary>
        /// These fields are both input and output: the constructor seeds them, Load shows them, and
        /// only a successful OK overwrites them, so after Cancel they still hold the values passed
        /// in.
        /// </summary>
        public string ServerAddress = string.Empty;
        public string ServerPort = string.Empty;

        public SetupForm(string serverAddress, string serverPort, string settingsFolderPath)
        {
            InitializeComponent();
            ServerAddress = serverAddress;
            ServerPort = serverPort;
            SettingsFolderPath = settingsFolderPath;

            // The plug-in matches a file's TrackingOption against the text of a service option.
            foreach (ServiceOption option in Enum.GetValues(typeof(ServiceOption)))
            {
                // The Contains check keeps each text only once in the drop-down, even when several
                // enum values give the same text.
                string text = new ServiceOptionClass(option).ToString();
                if (!string.IsNullOrEmpty(text) && !TrackingOptionColumn.Items.Contains(text))
                {
                    TrackingOptionColumn.Items.Add(text);
                }
            }
        }

        private void SetupForm_Load(object sender, EventArgs e)
        {
            ServerAddressTB.Text = ServerAddress;
            ServerPortTB.Text = ServerPort;

            // Each XML file adds at most one grid row, built from its first Fields row; files with
            // no rows are skipped, and a missing folder leaves the grid empty.
            string dir = Path.Combine(SettingsFolderPath, "Source Data Mail Class Codes");
            if (Directory.Exists(dir))
            {
                foreach (string fileName in Directory.GetFiles(dir, "*.xml"))
                {
                    _Post_Back_Mail_Class_Code codes = new _Post_Back_Mail_Class_Code();
                    // IgnoreSchema ignores any inline schema and reads the data into the typed
                    // dataset's existing tables.
                    codes.ReadXml(fileName, XmlReadMode.IgnoreSchema);
                    if (codes.Fields.Rows.Count > 0)
                    {
                        MailClassGrid.Rows.Add(codes.Fields[0].MailClassCode, codes.Fields[0].MailClass);
                    }
                }
            }

            dir = Path.Combine(SettingsFolderPath, "Tracking Service Codes");
            if (Directory.Exists(dir))
            {
                foreach (string fileName in Directory.GetFiles(dir, "*.xml"))
                {
                    Tracking_Option_Automation_Code codes = new Tracking_Option_Automation_Code();
                    codes.ReadXml(fileName, XmlReadMode.IgnoreSchema);
                    if (codes.Fields.Rows.Count > 0)
                    {
                        // A stored option the list does not hold is kept as it is.
                        if (!TrackingOptionColumn.Items.Contains(codes.Fields[0].TrackingOption))
                        {
                            TrackingOptionColumn.Items.Add(codes.Fields[0].TrackingOption);
                        }
                        TrackingGrid.Rows.Add(codes.Fields[0].TrackingOptionCode, codes.Fields[0].TrackingOption);
                    }
                }
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // The plug-in parses both when it connects.
            IPAddress address;
            int port;
            if (!IPAddress.TryParse(ServerAddressTB.Text.Trim(), out address) || !int.TryParse(ServerPortTB.Text.Trim(), out port))
            {
                MessageBox.Show("Please enter the IP address and port number of the GarteBex server.", Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            try
            {
                // The folder is emptied first, so removed or edited rows leave no old files
                // behind. Blank rows are skipped without using a number: rows with codes A, blank
                // and B give files "Mail Class Code 001.xml" and "Mail Class Code 002.xml".
                string dir = ClearFolder(Path.Combine(SettingsFolderPath, "Source Data Mail Class Codes"));
                int i = 1;
                foreach (DataGridViewRow row in MailClassGrid.Rows)
                {
                    if (row.IsNewRow || CellText(row, 0).Length == 0)
                    {
                        continue;
                    }
                    _Post_Back_Mail_Class_Code codes = new _Post_Back_Mail_Class_Code();
                    _Post_Back_Mail_Class_Code.FieldsRow fields = codes.Fields.NewFieldsRow();
                    fields.MailClassCode = CellText(row, 0);
                    fields.MailClass = CellText(row, 1);
                    codes.Fields.AddFieldsRow(fields);
                    codes.WriteXml(Path.Combine(dir, "Mail Class Code " + (i++).ToString("d3") + ".xml"), XmlWriteMode.IgnoreSchema);
                }

                dir = ClearFolder(Path.Combine(SettingsFolderPath, "Tracking Service Codes"));
                i = 1;
                foreach (DataGridViewRow row in TrackingGrid.Rows)
                {
                    if (row.IsNewRow || CellText(row, 0).Length == 0)
                    {
                        continue;
                    }
                    Tracking_Option_Automation_Code codes = new Tracking_Option_Automation_Code();
                    Tracking_Option_Automation_Code.FieldsRow fields = codes.Fields.NewFieldsRow();
                    fields.TrackingOptionCode = CellText(row, 0);
                    fields.TrackingOption = CellText(row, 1);
                    codes.Fields.AddFieldsRow(fields);
                    codes.WriteXml(Path.Combine(dir, "Tracking Service Code " + (i++).ToString("d3") + ".xml"), XmlWriteMode.IgnoreSchema);
                }
            }
            catch (Exception ex)
            {
                // A failure while clearing or writing returns before ServerAddress, ServerPort and
                // DialogResult change, so the dialog stays open.
                MessageBox.Show("Unable to save the code mappings." + Environment.NewLine + Environment.NewLine + "Details:" + Environment.NewLine + ex.ToString(), Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            ServerAddress = ServerAddressTB.Text.Trim();
            ServerPort = ServerPortTB.Text.Trim();
            // The OK button carries no DialogResult of its own, so this line is the only way the
            // dialog closes with OK.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The folder holds exactly the listed codes afterwards, so its old files are removed.
        /// </summary>
        private static string ClearFolder(string dir)
        {
            // Creating the folder lets a first save succeed; only *.xml files are deleted, and any
            // other files in the folder stay.
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            foreach (string fileName in Directory.GetFiles(dir, "*.xml"))
            {
                File.Delete(fileName);
            }
            return dir;
        }

        private static string CellText(DataGridViewRow row, int column)
        {
            object value = row.Cells[column].Value;
            // A cell that was never edited holds null and becomes an empty string; other values
            // are trimmed, so a Code of only spaces counts as blank and its row is skipped.
            return (value == null) ? string.Empty : value.ToString().Trim();
        }
    }
}
