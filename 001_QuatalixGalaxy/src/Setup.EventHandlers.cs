/*
 * Event handlers for the Setup settings form. Many handlers have empty bodies; the working ones
 * keep related controls enabled or selected together, write some choices straight into shared
 * Form1 state (the active profile, its post-back options and the order-lookup data map), and open
 * child dialogs, file pickers or external processes. OK calls SaveData and then closes, while
 * Cancel only closes, so values the handlers have already written into Form1 stay in place either
 * way. Each data-source type combo runs InitializePlugin for a selected plugin and then clicks its
 * Configure button, which opens either a map form or the plugin's own setup dialog and records the
 * outcome in the active profile.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;
using System.Web.UI;
using System.Xml;

using TalleRel.Common;
using TalleRel.AddressBook;
using Microsoft.VisualBasic;


namespace Quatalix.Galaxy
{
   public partial class Setup : Form
   {
      private void SerialPortCB_SelectedIndexChanged(object sender, EventArgs e)
      {
      }

      private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
      {
      }

      private void button2_Click(object sender, EventArgs e)
      {
      }

      private void checkBox1_CheckedChanged(object sender, EventArgs e)
      {
      }

      private void checkBox2_CheckedChanged(object sender, EventArgs e)
      {
      }

      private void label4_Click(object sender, EventArgs e)
      {
      }

      private void ClientCB_SelectedIndexChanged(object sender, EventArgs e)
      {
      }

      private void checkBox3_CheckedChanged(object sender, EventArgs e)
      {
      }

      private void checkBox5_CheckedChanged(object sender, EventArgs e)
      {
      }

      private void Setup_Load(object sender, EventArgs e)
      {
         // Clearing this flag lets InsuranceThresholdUD_ValueChanged keep the threshold checkbox
         // in step with the numeric value. While the flag is not false, value changes leave the
         // checkbox alone.
         bLoadingForm = false;
      }

      private void label10_Click(object sender, EventArgs e)
      {
      }

      private void textBox6_TextChanged(object sender, EventArgs e)
      {
      }

      private void textBox10_TextChanged(object sender, EventArgs e)
      {
      }

      private void SerialScaleCB_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Without this guard, the fallback assignment of SelectedIndex = 0 below would throw on
         // an empty baud-rate list.
         if (this.BaudRateCB.Items.Count > 0)
         {
            // The first matching prefix decides the rate, so the order of the tests matters. The
            // longer variant names are tested before the shorter prefix they share, because the
            // shorter test would otherwise match them first. A name that matches no test falls to
            // the final else and gets 2400.
            string baudRate = string.Empty;

            if (this.SerialScaleCB.Text.StartsWith("Fairbanks"))
            {
               baudRate = "9600";
            }
            else if (this.SerialScaleCB.Text.StartsWith("Mettler/Toledo PS (9600-8-None-1)"))
            {
               baudRate = "9600";
            }
            else if (this.SerialScaleCB.Text.StartsWith("Mettler/Toledo PS (9600-7-Odd-2)"))
            {
               baudRate = "9600";
            }
            else if (this.SerialScaleCB.Text.StartsWith("Mettler/Toledo - FedEx"))
            {
               baudRate = "1200";
            }
            else if (this.SerialScaleCB.Text.StartsWith("Mettler/Toledo - UPS"))
            {
               baudRate = "9600";
            }
            else if (this.SerialScaleCB.Text.StartsWith("Mettler/Toledo"))
            {
               baudRate = "9600";
            }
            else if (this.SerialScaleCB.Text.StartsWith("Weigh-Tronix 76xx"))
            {
               baudRate = "9600";
            }
            else if (this.SerialScaleCB.Text.StartsWith("Weigh-Tronix 76xx (9600-8-N-1)"))
            {
               baudRate = "9600";
            }
            else if (this.SerialScaleCB.Text.StartsWith("Weigh-Tronix 78xx"))
            {
               baudRate = "9600";
            }
            else if (this.SerialScaleCB.Text.StartsWith("Quatalix 22 lbs."))
            {
               baudRate = "2400";
            }
            else if (this.SerialScaleCB.Text.StartsWith("Salter"))
            {
               baudRate = "2400";
            }
            else if (this.SerialScaleCB.Text.StartsWith("Detecto"))
            {
               baudRate = "9600";
            }
            else if (this.SerialScaleCB.Text.StartsWith("FreightMaster 150"))
            {
               baudRate = "9600";
            }
            else if (this.SerialScaleCB.Text.Equals("Adam CPWplus-150"))
            {
               baudRate = "9600";
            }
            else
            {
               baudRate = "2400";
            }

            // FindStringExact returns -1 when no item has this text. For example, if the chosen
            // rate is "1200" and the list holds no "1200" item, the code selects the first item in
            // the list.
            int idx = this.BaudRateCB.FindStringExact(baudRate);

            if (idx != -1)
            {
               this.BaudRateCB.SelectedIndex = idx;
            }
            else
            {
               this.BaudRateCB.SelectedIndex = 0;
            }
         }
      }

      private void tabPage1_Click(object sender, EventArgs e)
      {
      }

      private void textBox11_TextChanged(object sender, EventArgs e)
      {
      }

      private void label17_Click(object sender, EventArgs e)
      {
      }

      private void tabPage5_Click(object sender, EventArgs e)
      {
      }

      private void label24_Click(object sender, EventArgs e)
      {
      }

      private void checkBox8_CheckedChanged(object sender, EventArgs e)
      {
      }

      private void SerialScaleCB_SelectedIndexChanged_1(object sender, EventArgs e)
      {
         // Picking a scale checks the serial radio button. SerialScaleRB_CheckedChanged then
         // enables the serial settings controls.
         this.SerialScaleRB.Checked = true;
      }

      private void comboBox3_SelectedIndexChanged_1(object sender, EventArgs e)
      {
      }

      private void button13_Click(object sender, EventArgs e)
      {
      }

      private void checkBox4_CheckedChanged(object sender, EventArgs e)
      {
      }

      private void label33_Click(object sender, EventArgs e)
      {
      }

      private void label28_Click(object sender, EventArgs e)
      {
      }

      private void LayoutTab_Click(object sender, EventArgs e)
      {
      }

      private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
      {
      }

      private void SQLTab_Click(object sender, EventArgs e)
      {
      }

      private void button9_Click(object sender, EventArgs e)
      {
      }

      private void Setup_Activated(object sender, EventArgs e)
      {
      }

      private void OkButton_Click(object sender, EventArgs e)
      {
         // Saving comes before Close so the values are written while the form is still open.
         // Cancel skips this step, but handlers that write into Form1 directly have already taken
         // effect.
         this.SaveData();
         this.Close();
      }

      private void SerialPortCB_SelectedIndexChanged_1(object sender, EventArgs e)
      {
      }

      private void SerialScaleRB_CheckedChanged(object sender, EventArgs e)
      {
         // All five serial settings are switched on or off together, so they are only editable
         // while the serial scale option is checked.
         if (this.SerialScaleRB.Checked == true)
         {
            this.SerialScaleCB.Enabled = true;
            this.SerialPortCB.Enabled = true;
            this.BaudRateCB.Enabled = true;
            this.FlowControlCB.Enabled = true;
            this.KeepCommOpenCB.Enabled = true;
         }
         else
         {
            this.SerialScaleCB.Enabled = false;
            this.SerialPortCB.Enabled = false;
            this.BaudRateCB.Enabled = false;
            this.FlowControlCB.Enabled = false;
            this.KeepCommOpenCB.Enabled = false;
         }
      }

      private void ScaleDiagnosticsCB_CheckedChanged(object sender, EventArgs e)
      {
      }

      private void USBscalesCB_SelectedIndexChanged(object sender, EventArgs e)
      {
      }

      private void USBscalesCB_Click(object sender, EventArgs e)
      {
         // Clicking a scale-related control selects the radio button that owns it. This ties the
         // scale type to whichever control the user touches.
         this.USBScaleRB.Checked = true;
      }

      private void SerialPortCB_Click(object sender, EventArgs e)
      {
         this.SerialScaleRB.Checked = true;
      }

      private void SerialScaleCB_Click(object sender, EventArgs e)
      {
         this.SerialScaleRB.Checked = true;
      }

      private void CancelButton_Click(object sender, EventArgs e)
      {
         this.Close();
      }

      private void MapDbButton_Click(object sender, EventArgs e)
      {
         // The order-lookup source is shown modally with the form as owner. The map form's result
         // is ignored here.
         SourceMapForm4 frmMap = new SourceMapForm4(Form1.SourceDataSourceOrderLookup, false);
         frmMap.Owner = this;
         frmMap.ShowDialog();
      }

      private void groupBox2_Enter(object sender, EventArgs e)
      {
      }

      private void groupBox5_Enter(object sender, EventArgs e)
      {
      }

      private void IntlDefaultLayoutTB_TextChanged(object sender, EventArgs e)
      {
      }

      private void NoScaleRB_CheckedChanged(object sender, EventArgs e)
      {
      }

      private void USBScaleRB_CheckedChanged(object sender, EventArgs e)
      {
         // The USB scale list is usable only while its radio button is checked.
         if (this.USBScaleRB.Checked == true)
         {
            this.USBscalesCB.Enabled = true;
         }
         else
         {
            this.USBscalesCB.Enabled = false;
         }
      }

      private void MomRefIdCB_SelectedIndexChanged(object sender, EventArgs e)
      {
         // The reference ID takes the form "table:column". When the map has no table name, the
         // code uses "endshare" as the table part.
         string table = Form1.SourceDataSourceOrderLookup.DataMap.Table;

         if (table.Length == 0)
         {
            table = "endshare";
         }

         // Combo indices map to columns as follows: 2 is box_id, 1 is orderno, and anything else,
         // including 0 and -1, is order. button19_Click inverts this same mapping.
         if (this.MomRefIdCB.SelectedIndex == 2)
         {
            Form1.SourceDataSourceOrderLookup.DataMap.ReferenceID = table + ":box_id";

            // Plain, case-sensitive text replacement rewrites the WHERE column. It only matches
            // the exact forms "WHERE col=" and "WHERE [col]=" with no space before "=". For
            // example, "SELECT * FROM t WHERE orderno=?" becomes "... WHERE box_id=?". A statement
            // written in any other form is left unchanged.
            Form1.SourceDataSourceOrderLookup.DataMap.SelectStatement = Form1.SourceDataSourceOrderLookup.DataMap.SelectStatement.Replace("WHERE order=", "WHERE box_id=");
            Form1.SourceDataSourceOrderLookup.DataMap.SelectStatement = Form1.SourceDataSourceOrderLookup.DataMap.SelectStatement.Replace("WHERE orderno=", "WHERE box_id=");
            Form1.SourceDataSourceOrderLookup.DataMap.SelectStatement = Form1.SourceDataSourceOrderLookup.DataMap.SelectStatement.Replace("WHERE [order]=", "WHERE [box_id]=");
            Form1.SourceDataSourceOrderLookup.DataMap.SelectStatement = Form1.SourceDataSourceOrderLookup.DataMap.SelectStatement.Replace("WHERE [orderno]=", "WHERE [box_id]=");
         }
         else if (this.MomRefIdCB.SelectedIndex == 1)
         {
            Form1.SourceDataSourceOrderLookup.DataMap.ReferenceID = table + ":orderno";

            Form1.SourceDataSourceOrderLookup.DataMap.SelectStatement = Form1.SourceDataSourceOrderLookup.DataMap.SelectStatement.Replace("WHERE box_id=", "WHERE orderno=");
            Form1.SourceDataSourceOrderLookup.DataMap.SelectStatement = Form1.SourceDataSourceOrderLookup.DataMap.SelectStatement.Replace("WHERE order=", "WHERE orderno=");
            Form1.SourceDataSourceOrderLookup.DataMap.SelectStatement = Form1.SourceDataSourceOrderLookup.DataMap.SelectStatement.Replace("WHERE [box_id]=", "WHERE [orderno]=");
            Form1.SourceDataSourceOrderLookup.DataMap.SelectStatement = Form1.SourceDataSourceOrderLookup.DataMap.SelectStatement.Replace("WHERE [order]=", "WHERE [orderno]=");
         }
         else
         {
            Form1.SourceDataSourceOrderLookup.DataMap.ReferenceID = table + ":order";

            Form1.SourceDataSourceOrderLookup.DataMap.SelectStatement = Form1.SourceDataSourceOrderLookup.DataMap.SelectStatement.Replace("WHERE box_id=", "WHERE order=");
            Form1.SourceDataSourceOrderLookup.DataMap.SelectStatement = Form1.SourceDataSourceOrderLookup.DataMap.SelectStatement.Replace("WHERE orderno=", "WHERE order=");
            Form1.SourceDataSourceOrderLookup.DataMap.SelectStatement = Form1.SourceDataSourceOrderLookup.DataMap.SelectStatement.Replace("WHERE [box_id]=", "WHERE [order]=");
            Form1.SourceDataSourceOrderLookup.DataMap.SelectStatement = Form1.SourceDataSourceOrderLookup.DataMap.SelectStatement.Replace("WHERE [orderno]=", "WHERE [order]=");
         }

         // The map is saved as soon as the selection changes, so neither OK nor Cancel on this
         // form affects it.
         Form1.SourceDataSourceOrderLookup.DataMap.SaveMap();
      }

      private void button19_Click(object sender, EventArgs e)
      {
         // Only a confirmed warning leads to the wizard, and only an OK from the wizard rebuilds
         // the settings. Cancelling at either step leaves the current preferences as they are.
         if (DialogResult.OK == MessageBox.Show("Are you sure you want to reset preferences, including the database maps, to the default settings?", Form1.AppTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
         {
            MomSetupWizard wizardForm = new MomSetupWizard();
            wizardForm.Owner = this;
            if (DialogResult.OK == wizardForm.ShowDialog())
            {
               Form1.CreateMomSettings3(wizardForm);

               // The "table:" prefix of the rebuilt reference ID is removed to leave the column
               // name. For example, "endshare:orderno" becomes "orderno", which maps to index 1.
               // The case-insensitive comparison below maps any unrecognised column to index 0
               // (order). Setting SelectedIndex raises SelectedIndexChanged only when the index
               // actually changes.
               string referenceID = Form1.SourceDataSourceOrderLookup.DataMap.ReferenceID.Replace(Form1.SourceDataSourceOrderLookup.DataMap.Table + ":", string.Empty);

               if (referenceID.ToLower() == "box_id")
               {
                  this.MomRefIdCB.SelectedIndex = 2;
               }
               else if (referenceID.ToLower() == "orderno")
               {
                  this.MomRefIdCB.SelectedIndex = 1;
               }
               else
               {
                  this.MomRefIdCB.SelectedIndex = 0;
               }
            }
         }
      }

      private void CustomsMapButton_Click(object sender, EventArgs e)
      {
         // The customs map form opens modally and its result is not checked.
         CustomsSourceMapForm customsMapForm = new CustomsSourceMapForm();
         customsMapForm.Owner = this;
         customsMapForm.ShowDialog();
      }

      private void label55_Click(object sender, EventArgs e)
      {
      }

      private void FirstClassLetterCB_CheckedChanged(object sender, EventArgs e)
      {
      }

      private void DisableInsuranceCB_CheckedChanged(object sender, EventArgs e)
      {
      }

      private void PrintF2F8KeysCB_CheckedChanged(object sender, EventArgs e)
      {
         // The checkbox value is written straight into the active profile, so it is kept even if
         // the form is later cancelled.
         Form1.ActiveProfile.bPrintWhenF2F8keysPressed = this.PrintF2F8KeysCB.Checked;
      }

      private void label1_Click(object sender, EventArgs e)
      {
      }

      private void OpenWebPage(string url)
      {
         // UseShellExecute lets the shell open the URL with its default handler rather than
         // treating it as an executable path.
         System.Diagnostics.Process process = new System.Diagnostics.Process();
         process.StartInfo.FileName = url;
         process.StartInfo.UseShellExecute = true;
         process.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
         process.StartInfo.RedirectStandardOutput = false;
         process.StartInfo.Arguments = "";
         try
         {
            process.Start();
         }
         catch
         {
            // On failure the cursor is reset, in case a wait cursor was showing, before the error
            // box appears. DoEvents then lets pending paint messages run.
            this.Cursor = Cursors.Default;
            MessageBox.Show("Could not open the requested web page.", Form1.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Application.DoEvents();
         }
      }

      private void SourceDbDiagCB_CheckedChanged(object sender, EventArgs e)
      {
         // Both diagnostic checkboxes write into the profile's post-back options as soon as they
         // change.
         Form1.ActiveProfilePostBackOptions.bSourceDbDiag = SourceDbDiagCB.Checked;
      }

      private void PostBackDiagCB_CheckedChanged(object sender, EventArgs e)
      {
         Form1.ActiveProfilePostBackOptions.bPostBackDbDiag = PostBackDiagCB.Checked;
      }

      private void AfterFivePMWarningCB_CheckedChanged(object sender, EventArgs e)
      {
         // Toggling the checkbox either way clears the dismissed flag, so the after-five warning
         // can appear again.
         Form1.bAfterFivePMWarningDismissed = false;
      }

      private void PostmarkWarningCB_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Changing the postmark setting re-arms the warning only while the warning checkbox is
         // checked.
         if (this.AfterFivePMWarningCB.Checked)
         {
            Form1.bAfterFivePMWarningDismissed = false;
         }
      }

      private void timer1_Tick(object sender, EventArgs e)
      {
         // Each timer tick refreshes the label using the current culture's short date and short
         // time formats.
         this.DateTimeNowLBL.Text = "Current Date and Time: " + System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToShortTimeString();
      }

      private void button1_Click_1(object sender, EventArgs e)
      {
         SourceMapForm4 frmMap = new SourceMapForm4(Form1.SourceDataSourceBatchPrint, true);
         frmMap.Owner = this;
         frmMap.ShowDialog();
      }

      private void ReplyMailClassCB_SelectedIndexChanged(object sender, EventArgs e)
      {
         // A null mail class means nothing is selected, and in that case both reply lists are left
         // as they are.
         if (ReplyMailClassCB.SelectedItem != null)
         {
            // The current weight and add-on service are captured first because the Items.Clear()
            // calls below drop the combos' selections. A weight of -1 marks "no previous weight".
            int selectedItemOunceTenths = -1;
            WeightClass selectedWeightClass;

            if (ReplyWeightCB.SelectedItem != null)
            {
               selectedWeightClass = (WeightClass)ReplyWeightCB.SelectedItem;
               selectedItemOunceTenths = selectedWeightClass.OunceTenths;
            }

            string sAddServiceString = string.Empty;
            if (ReplyAddServiceCB.SelectedItem != null)
            {
               sAddServiceString = ReplyAddServiceCB.Text;
            }

            MailClass selectedMailClass = (MailClass)ReplyMailClassCB.SelectedItem;

            // Reply insurance can only be changed while the reply-label option is checked.
            ReplyUseInsuranceCBox.Enabled = PrintLabelPlusReplyCB.Checked;
            ReplyWeightCB.Items.Clear();
            // The first entry has 0 tenths. A previous choice of 0 therefore selects this entry
            // again, and weights of 0 from the mail class are skipped so only this one entry has
            // 0.
            ReplyWeightCB.Items.Add(new WeightClass(0, "Same as outgoing label"));

            foreach (WeightClass w in selectedMailClass.Weights)
            {
               if (w.OunceTenths > 0)
               {
                  ReplyWeightCB.Items.Add(new WeightClass(w.OunceTenths, w.DisplayText));
               }
            }

            // When there was no previous weight, the profile's default reply weight is used as the
            // target.
            if (selectedItemOunceTenths < 0)
            {
               selectedItemOunceTenths = Form1.ActiveProfile.AutoReplyLabelWeightTenths;
            }

            // The first weight at or above the target is chosen. For example, a target of 35 with
            // items 0, 10, 20, 40 selects 40. A target larger than every item selects nothing and
            // falls to index 0 below.
            foreach (WeightClass w in ReplyWeightCB.Items)
            {
               if (selectedItemOunceTenths <= w.OunceTenths)
               {
                  ReplyWeightCB.SelectedItem = w;
                  break;
               }
            }

            if (ReplyWeightCB.SelectedItem == null)
            {
               if (ReplyWeightCB.Items.Count > 0)
               {
                  ReplyWeightCB.SelectedIndex = 0;
               }
            }

            this.ReplyAddServiceCB.Items.Clear();

            // A temporary outbound order carrying the selected class is built only to read the
            // tracking options it offers for that class.
            OrderRecord order = new OrderRecord();
            order.RecordType = OrderRecordType.Outbound;
            order.MailClass = selectedMailClass;

            // ServiceOption.Blank stands for "Same as outgoing label" and becomes the fallback at
            // index 0.
            this.ReplyAddServiceCB.Items.Add(new ServiceOptionClass(ServiceOption.Blank, "Same as outgoing label"));

            foreach (ServiceOptionClass service in order.TrackingOptions)
            {
               this.ReplyAddServiceCB.Items.Add(service);
            }

            // The earlier choice is restored by matching its displayed text against each option's
            // ToString. If the service is not offered for the new class, nothing matches and the
            // first entry is used.
            foreach (ServiceOptionClass service in ReplyAddServiceCB.Items)
            {
               if (service.ToString() == sAddServiceString)
               {
                  ReplyAddServiceCB.SelectedItem = service;
                  break;
               }
            }

            if (ReplyAddServiceCB.SelectedItem == null)
            {
               if (ReplyAddServiceCB.Items.Count > 0)
               {
                  ReplyAddServiceCB.SelectedIndex = 0;
               }
            }
         }
      }

      private void PrintLabelPlusReplyCB_CheckedChanged(object sender, EventArgs e)
      {
         // Every reply-label control and its labels follow the main checkbox, so the whole group
         // is enabled or disabled together.
         this.ReplyMailClassCB.Enabled = PrintLabelPlusReplyCB.Checked;
         this.ReplyWeightCB.Enabled = PrintLabelPlusReplyCB.Checked;
         this.ReplyAddServiceCB.Enabled = PrintLabelPlusReplyCB.Checked;
         this.ReplyUseInsuranceCBox.Enabled = PrintLabelPlusReplyCB.Checked;
         // Insurance is checked only when the profile default asks for it and the box is enabled.
         // Unchecking the main option therefore also clears insurance.
         this.ReplyUseInsuranceCBox.Checked = Form1.ActiveProfile.AutoReplyLabelUseInsurance && this.ReplyUseInsuranceCBox.Enabled;
         this.ReplyValueTB.Enabled = PrintLabelPlusReplyCB.Checked;
         this.label12.Enabled = PrintLabelPlusReplyCB.Checked;
         this.label16.Enabled = PrintLabelPlusReplyCB.Checked;
         this.label17.Enabled = PrintLabelPlusReplyCB.Checked;
         this.label30.Enabled = PrintLabelPlusReplyCB.Checked;
      }

      private void button2_Click_1(object sender, EventArgs e)
      {
         // The two listed mode values open the CpmsAccountForm dialog, and every other mode opens
         // ElsAccountForm. Both dialogs reuse this form's icon.
         if (Form1.AppMode == "CNSBP" || Form1.AppMode == "CNSBPCAT")
         {
            CpmsAccountForm frmCpmsAccount = new CpmsAccountForm();
            frmCpmsAccount.Icon = this.Icon;
            frmCpmsAccount.ShowDialog();
         }
         else
         {
            ElsAccountForm elsForm = new ElsAccountForm(true);
            elsForm.Icon = this.Icon;
            elsForm.ShowDialog();
         }
      }

      private void OpenLayoutInDAZzle(String layoutPath)
      {
         try
         {
            string AppDataPath = Form1.AppDataDirectory;
            // One fixed file name is used, so each call overwrites the request from the previous
            // call. File.Delete does not throw when the file is absent.
            string xmlTempFile = Path.Combine(AppDataPath, "OpenLayout.xml");

            File.Delete(xmlTempFile);

            // The request is a single root element whose Layout attribute holds the full layout
            // path, written in code page 1252.
            XmlTextWriter xmlWriter = new XmlTextWriter(xmlTempFile, System.Text.Encoding.GetEncoding(1252));
            xmlWriter.WriteStartDocument();
            xmlWriter.WriteStartElement("DAZzle");
            xmlWriter.WriteAttributeString("Layout", layoutPath);
            xmlWriter.WriteEndElement();
            xmlWriter.Close();

            Process openLayout = new Process();

            // The directory is joined by plain concatenation, so it must end with a path
            // separator.
            openLayout.StartInfo.FileName = Form1.DAZzleExeDirectory + "dazzle.exe";
            // The XML path is quoted so that spaces in the application data path survive as a
            // single argument.
            openLayout.StartInfo.Arguments = "\"" + xmlTempFile + "\"";
            openLayout.StartInfo.WindowStyle = ProcessWindowStyle.Normal;

            Process.Start(openLayout.StartInfo);
         }
         catch (Exception error)
         {
            SLK.Utilities.DetailMessageBox msgBox =
               new SLK.Utilities.DetailMessageBox("An error attempting to open the layout in DAZzle.  ", error.Message, Form1.AppTitle);

            msgBox.Owner = this;
            msgBox.ShowDialog();
         }
      }

      private void ConsolidatorLayoutLB_TextChanged(object sender, EventArgs e)
      {
         // Edit and Clear are available only while a layout name is shown. The Clear handlers
         // empty this label, and that raises this handler again, which disables both buttons.
         EditConsolidatorLayoutButton.Enabled = ConsolidatorLayoutLB.Text.Length > 0;
         ClearConsolidatorLayoutButton.Enabled = ConsolidatorLayoutLB.Text.Length > 0;
      }

      private void IntlSmallConsolidatorLayoutLB_TextChanged(object sender, EventArgs e)
      {
         EditIntlSmallConsolidatorLayoutButton.Enabled = IntlSmallConsolidatorLayoutLB.Text.Length > 0;
         ClearIntlSmallConsolidatorLayoutButton.Enabled = IntlSmallConsolidatorLayoutLB.Text.Length > 0;
      }

      private void IntlLargeConsolidatorLayoutLB_TextChanged(object sender, EventArgs e)
      {
         EditIntlLargeConsolidatorLayoutButton.Enabled = IntlLargeConsolidatorLayoutLB.Text.Length > 0;
         ClearIntlLargeConsolidatorLayoutButton.Enabled = IntlLargeConsolidatorLayoutLB.Text.Length > 0;
      }

      private void InsuranceThresholdUD_ValueChanged(object sender, EventArgs e)
      {
         if (bLoadingForm == false)
         {
            // A threshold above 0 checks the insurance threshold box, and 0 unchecks it. For
            // example, changing 0 to 50 checks it.
            InsuranceThresholdCB.Checked = (InsuranceThresholdUD.Value > 0);
         }
      }

      private void button46_Click(object sender, EventArgs e)
      {
         OpenFileDialog dialog = new OpenFileDialog();

         dialog.InitialDirectory = Form1.DAZzleUserDataDirectory;
         dialog.Filter = "Layout files (*.LYT)|*.LYT";
         dialog.FilterIndex = 2;
         dialog.RestoreDirectory = true;

         // Cancelling the picker keeps the previous layout. The field keeps the full path for
         // Edit, while the label shows only the file name. Setting the label raises its
         // TextChanged handler, which enables the Edit and Clear buttons.
         if (dialog.ShowDialog() == DialogResult.OK)
         {
            this.ConsolidatorLayout = dialog.FileName;
            this.ConsolidatorLayoutLB.Text = Path.GetFileName(ConsolidatorLayout);
         }
      }

      private void BrowseIntlSmallConsolidatorLayoutButton_Click(object sender, EventArgs e)
      {
         OpenFileDialog dialog = new OpenFileDialog();

         dialog.InitialDirectory = Form1.DAZzleUserDataDirectory;
         dialog.Filter = "Layout files (*.LYT)|*.LYT";
         dialog.FilterIndex = 2;
         dialog.RestoreDirectory = true;

         if (dialog.ShowDialog() == DialogResult.OK)
         {
            this.IntlSmallConsolidatorLayout = dialog.FileName;
            this.IntlSmallConsolidatorLayoutLB.Text = Path.GetFileName(IntlSmallConsolidatorLayout);
         }
      }

      private void BrowseIntlLargeConsolidatorLayoutButton_Click(object sender, EventArgs e)
      {
         OpenFileDialog dialog = new OpenFileDialog();

         dialog.InitialDirectory = Form1.DAZzleUserDataDirectory;
         dialog.Filter = "Layout files (*.LYT)|*.LYT";
         dialog.FilterIndex = 2;
         dialog.RestoreDirectory = true;

         if (dialog.ShowDialog() == DialogResult.OK)
         {
            this.IntlLargeConsolidatorLayout = dialog.FileName;
            this.IntlLargeConsolidatorLayoutLB.Text = Path.GetFileName(IntlLargeConsolidatorLayout);
         }
      }

      private void ClearDefaultButton_Click(object sender, EventArgs e)
      {
         // The field and the label are both emptied. The emptied label disables the Edit and Clear
         // buttons through TextChanged.
         this.ConsolidatorLayout = string.Empty;
         this.ConsolidatorLayoutLB.Text = string.Empty;
      }

      private void ClearIntlSmallConsolidatorLayoutButton_Click(object sender, EventArgs e)
      {
         this.IntlSmallConsolidatorLayout = string.Empty;
         this.IntlSmallConsolidatorLayoutLB.Text = string.Empty;
      }

      private void ClearIntlLargeConsolidatorLayoutButton_Click(object sender, EventArgs e)
      {
         this.IntlLargeConsolidatorLayout = string.Empty;
         this.IntlLargeConsolidatorLayoutLB.Text = string.Empty;
      }

      private void EditDefaultButton_Click(object sender, EventArgs e)
      {
         // The full path stored in the field is passed, not the file name shown in the label.
         this.OpenLayoutInDAZzle(ConsolidatorLayout);
      }

      private void EditIntlSmallConsolidatorLayoutButton_Click(object sender, EventArgs e)
      {
         this.OpenLayoutInDAZzle(IntlSmallConsolidatorLayout);
      }

      private void EditIntlLargeConsolidatorLayoutButton_Click(object sender, EventArgs e)
      {
         this.OpenLayoutInDAZzle(IntlLargeConsolidatorLayout);
      }



      private void BatchPrintDataSourceConfigureButton_Click(object sender, EventArgs e)
      {
         // The combo holds either the description text for DatabaseOrFile or plugin objects.
         // Comparing the text decides which kind of item is selected.
         if (BatchPrintDataSourceTypeCB.Text == Helper.GetEnumDescription(ShippingDataInterfaceType.DatabaseOrFile))
         {
            SourceMapForm4 frmMap = new SourceMapForm4(Form1.SourceDataSourceBatchPrint, true);
            frmMap.Owner = this;

            // The type is recorded only when the map form returns OK.
            if (System.Windows.Forms.DialogResult.OK == frmMap.ShowDialog())
            {
               Form1.ActiveProfile.BatchPrintDataSourceType = BatchPrintDataSourceTypeCB.Text;
            }
         }
         else
         {
            // Any item that is not the DatabaseOrFile entry must be a plugin object, or this cast
            // fails.
            TalleRel.Plugins.Interfaces.IPluginInterface pi = (TalleRel.Plugins.Interfaces.IPluginInterface)this.BatchPrintDataSourceTypeCB.SelectedItem;

            // Before its dialog opens, the plugin receives the service URLs, the outbound account
            // credentials and the profile folder AppData\Profiles\<safe name>.
            pi.ServiceUrls = Form1.ServiceUrls;
            pi.DataConnectionName = Form1.ActiveProfile.BatchPrintPluginDataConnectionName;
            pi.AccountNumber = Form1.OutboundAccount.AccountNumber;
            pi.AccountPassword = Form1.OutboundAccount.WebPassword;
            pi.ActiveProfileSettingsPath = System.IO.Path.Combine(System.IO.Path.Combine(Form1.AppDataDirectory, "Profiles"), Form1.ActiveProfile.ProfileSafeName);

            // Cancelling the plugin dialog leaves all four profile values unchanged.
            if (System.Windows.Forms.DialogResult.OK == pi.ShowSetupDialog())
            {
               Form1.ActiveProfile.BatchPrintDataSourceType = pi.ToString(); // plugin class name is used to identify the plugin.
               Form1.ActiveProfile.BatchPrintShipmentDataPlugin = pi.ToString();
               Form1.ActiveProfile.BatchPrintPluginDataConnectionName = pi.DataConnectionName;
               Form1.ActiveProfile.BatchPrintPluginDataConnectionID = pi.DataConnectionID;
            }
         }
      }

      private void PostBackDataSourceConfigureButton_Click(object sender, EventArgs e)
      {
         if (PostBackDataSourceTypeCB.Text == Helper.GetEnumDescription(ShippingDataInterfaceType.DatabaseOrFile))
         {
            // Unlike the other two sources, the post-back map form's result is not checked, and no
            // type is recorded here.
            PostBackMapForm frmMap = new PostBackMapForm(true);
            frmMap.Owner = this;
            frmMap.ShowDialog();
         }
         else
         {
            TalleRel.Plugins.Interfaces.IPluginInterface pi = (TalleRel.Plugins.Interfaces.IPluginInterface)this.PostBackDataSourceTypeCB.SelectedItem;

            pi.ServiceUrls = Form1.ServiceUrls;
            pi.DataConnectionName = Form1.ActiveProfile.PostBackPluginDataConnectionName;
            pi.AccountNumber = Form1.OutboundAccount.AccountNumber;
            pi.AccountPassword = Form1.OutboundAccount.WebPassword;
            pi.ActiveProfileSettingsPath = System.IO.Path.Combine(System.IO.Path.Combine(Form1.AppDataDirectory, "Profiles"), Form1.ActiveProfile.ProfileSafeName);

            if (System.Windows.Forms.DialogResult.OK == pi.ShowSetupDialog())
            {
               Form1.ActiveProfile.PostBackDataSourceType = pi.ToString(); // plugin class name is used to identify the plugin.
               Form1.ActiveProfile.PostBackShipmentDataPlugin = pi.ToString();
               Form1.ActiveProfile.PostBackPluginDataConnectionName = pi.DataConnectionName;
               Form1.ActiveProfile.PostBackPluginDataConnectionID = pi.DataConnectionID;
            }
         }
      }

      private void OrderLookupDataSourceConfigureButton_Click(object sender, EventArgs e)
      {
         if (OrderLookupDataSourceTypeCB.Text == Helper.GetEnumDescription(ShippingDataInterfaceType.DatabaseOrFile))
         {
            // The order-lookup source is shown modally, and its type is recorded only when the
            // form returns OK.
            SourceMapForm4 frmMap = new SourceMapForm4(Form1.SourceDataSourceOrderLookup, false);
            frmMap.Owner = this;

            if (System.Windows.Forms.DialogResult.OK == frmMap.ShowDialog())
            {
               Form1.ActiveProfile.OrderLookupDataSourceType = OrderLookupDataSourceTypeCB.Text;
            }
         }
         else
         {
            // The setup follows the same pattern as batch print, but uses the order-lookup
            // connection name and order-lookup profile fields.
            TalleRel.Plugins.Interfaces.IPluginInterface pi = (TalleRel.Plugins.Interfaces.IPluginInterface)this.OrderLookupDataSourceTypeCB.SelectedItem;

            pi.ServiceUrls = Form1.ServiceUrls;
            pi.DataConnectionName = Form1.ActiveProfile.OrderLookupPluginDataConnectionName;
            pi.AccountNumber = Form1.OutboundAccount.AccountNumber;
            pi.AccountPassword = Form1.OutboundAccount.WebPassword;
            pi.ActiveProfileSettingsPath = System.IO.Path.Combine(System.IO.Path.Combine(Form1.AppDataDirectory, "Profiles"), Form1.ActiveProfile.ProfileSafeName);

            if (System.Windows.Forms.DialogResult.OK == pi.ShowSetupDialog())
            {
               Form1.ActiveProfile.OrderLookupDataSourceType = pi.ToString(); // plugin class name is used to identify the plugin.
               Form1.ActiveProfile.OrderLookupShipmentDataPlugin = pi.ToString();
               Form1.ActiveProfile.OrderLookupPluginDataConnectionName = pi.DataConnectionName;
               Form1.ActiveProfile.OrderLookupPluginDataConnectionID = pi.DataConnectionID;
            }
         }
      }

      private void BatchPrintDataSourceTypeCB_SelectedIndexChanged(object sender, EventArgs e)
      {
         // The combo text is stored at once, before any dialog opens, so it remains even if
         // configuration is later cancelled.
         Form1.ActiveProfile.BatchPrintShipmentDataPlugin = this.BatchPrintDataSourceTypeCB.Text;
         if (this.BatchPrintDataSourceTypeCB.Text != Helper.GetEnumDescription(ShippingDataInterfaceType.DatabaseOrFile))
         {
            TalleRel.Plugins.Interfaces.IPluginInterface pi = (TalleRel.Plugins.Interfaces.IPluginInterface)this.BatchPrintDataSourceTypeCB.SelectedItem;
            // Plugin settings are given the folder "Plugin Settings" under the profile folder.
            // This is one level below the path that the Configure handler passes as
            // ActiveProfileSettingsPath.
            pi.InitializePlugin(Form1.AppDataDirectory + "\\Profiles\\" + Form1.ActiveProfile.ProfileSafeName + "\\Plugin Settings");
         }

         // Every selection change opens configuration straight away by clicking the Configure
         // button in code.
         this.BatchPrintDataSourceConfigureButton.PerformClick();
      }

      private void OrderLookupDataSourceTypeCB_SelectedIndexChanged(object sender, EventArgs e)
      {
         // The order-lookup combo follows the same sequence as batch print: store the text,
         // initialize a plugin if one is selected, then open configuration.
         Form1.ActiveProfile.OrderLookupShipmentDataPlugin = this.OrderLookupDataSourceTypeCB.Text;

         if (this.OrderLookupDataSourceTypeCB.Text != Helper.GetEnumDescription(ShippingDataInterfaceType.DatabaseOrFile))
         {
            TalleRel.Plugins.Interfaces.IPluginInterface pi = (TalleRel.Plugins.Interfaces.IPluginInterface)this.OrderLookupDataSourceTypeCB.SelectedItem;
            pi.InitializePlugin(Form1.AppDataDirectory + "\\Profiles\\" + Form1.ActiveProfile.ProfileSafeName + "\\Plugin Settings");
         }

         this.OrderLookupDataSourceConfigureButton.PerformClick();
      }

      private void PostBackDataSourceTypeCB_SelectedIndexChanged(object sender, EventArgs e)
      {
         // The post-back combo follows the same sequence: store the text, initialize a plugin if
         // one is selected, then open configuration.
         Form1.ActiveProfile.PostBackShipmentDataPlugin = this.PostBackDataSourceTypeCB.Text;
         if (this.PostBackDataSourceTypeCB.Text != Helper.GetEnumDescription(ShippingDataInterfaceType.DatabaseOrFile))
         {
            TalleRel.Plugins.Interfaces.IPluginInterface pi = (TalleRel.Plugins.Interfaces.IPluginInterface)this.PostBackDataSourceTypeCB.SelectedItem;
            pi.InitializePlugin(Form1.AppDataDirectory + "\\Profiles\\" + Form1.ActiveProfile.ProfileSafeName + "\\Plugin Settings");
         }

         this.PostBackDataSourceConfigureButton.PerformClick();
      }
   }
}
