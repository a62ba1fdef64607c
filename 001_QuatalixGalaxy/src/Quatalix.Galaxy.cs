/*
 * Entry point and helpers for a Windows Forms window. Main starts the form only when no other
 * instance in the session holds the named mutex. The helpers refill combo boxes while trying to
 * keep the current selection. Two counters total elapsed seconds per verified address and per
 * label.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using TalleRel.Common;

namespace Quatalix.Galaxy
{
    public partial class Form1 : Form
    {
        [STAThread]
        private static void Main()
        {
            bool createdNew;
            // The "Local\\" prefix limits the mutex to the current session. A second launch gets
            // createdNew false and returns without showing a form.
            Mutex instanceMutex = new Mutex(true, "Local\\" + Application.ProductName, out createdNew);
            if (createdNew)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Form1());
                // Run blocks until the form closes, so the mutex stays held for the window's whole
                // lifetime.
                instanceMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Reselects the previous text when it is still listed. Otherwise it selects the first
        /// item. Example: text "B" with new items {"A","C"} gives no match, so "A" at index 0 is
        /// selected.
        /// </summary>
        private void SetComboBoxItems(ComboBox cb, string[] cbItems)
        {
            string currentText = cb.Text;
            cb.Items.Clear();
            cb.Items.AddRange(cbItems);
            int index = cb.FindStringExact(currentText);
            if (index == -1)
            {
                index = cb.FindStringExact(cbItems[0]);
            }
            if (index == -1)
            {
                index = 0;
            }
            if (index >= 0)
            {
                cb.SelectedIndex = index;
            }
        }

        /// <summary>
        /// With a null argument it falls back to the first entry. With a non-null argument it
        /// matches by ServiceOption rather than by reference.
        /// </summary>
        private void SelectTrackingCbItem(ServiceOptionClass serviceOptionClass)
        {
            if (serviceOptionClass != null)
            {
                foreach (ServiceOptionClass item in TrackingCB.Items)
                {
                    if (item.ServiceOption == serviceOptionClass.ServiceOption)
                    {
                        TrackingCB.SelectedItem = item;
                        break;
                    }
                }
            }
            else if (TrackingCB.Items.Count > 0)
            {
                TrackingCB.SelectedIndex = 0;
            }
        }

        private void PopulateTrackingCB(ServiceOption_ObjectCollection trackingOptions)
        {
            try
            {
                // The selection is captured before the list is rebuilt, so it can be restored by
                // ServiceOption afterwards.
                ServiceOptionClass selected = (ServiceOptionClass)TrackingCB.SelectedItem;
                TrackingServiceOptions.Clear();
                foreach (ServiceOptionClass option in trackingOptions)
                {
                    TrackingServiceOptions.Add(new ServiceOptionClass(option.ServiceOption, option.FreeService));
                }
                foreach (ServiceOptionClass item in TrackingCB.Items)
                {
                    if (item.ServiceOption == selected.ServiceOption)
                    {
                        TrackingCB.SelectedItem = item;
                        break;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception in the rebuild or reselection lands here and clears the
                // postage-updating flag.
                bUpdatingPostage = false;
            }
        }

        private void RecordDazStats(DateTime starttime)
        {
            VerifiedAddressCount++;
            TimeSpan elapsed = new TimeSpan(DateTime.Now.Ticks - starttime.Ticks);
            // This adds the elapsed seconds to a running total, not a rate. Example: 2 s 345 ms
            // adds 2 + 0.345 = 2.345.
            VerifiedAddressSpeed = VerifiedAddressSpeed + (decimal)(long)elapsed.TotalSeconds + (decimal)elapsed.Milliseconds / 1000m;
        }

        private void RecordLabelStats(DateTime starttime, int labelcount)
        {
            // Zero or negative counts record nothing, leaving both totals unchanged.
            if (labelcount > 0)
            {
                LabelTransactionCount += labelcount;
                TimeSpan elapsed = new TimeSpan(DateTime.Now.Ticks - starttime.Ticks);
                LabelTransactionSpeed = LabelTransactionSpeed + (decimal)(long)elapsed.TotalSeconds + (decimal)elapsed.Milliseconds / 1000m;
            }
        }
    }
}
