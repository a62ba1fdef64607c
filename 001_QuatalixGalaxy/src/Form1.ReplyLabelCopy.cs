using System;
using System.Web;
using System.Windows.Forms;
using TalleRel.Common;
using FirebirdSql.Data.FirebirdClient;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Xceed.Editors;
using Xceed.Grid;

namespace Quatalix.Galaxy
{
	public partial class Form1 : System.Windows.Forms.Form
	{

//------------------ Code for Insurance Checkbox on PostageCalcTab ------------------

		private void StealthPostageCB2_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			//Let the calc tab have its way with the Insurance checkbox on the Packaging tab
			StealthPostageCB.Checked = StealthPostageCB2.Checked;
			
			//Enable or disable insurance on each active order accordingly
			foreach (Xceed.Grid.DataRow row in OrdersGrid.DataRows) {
				OrderRecord orderrecord = (OrderRecord)row.SourceObject;
				
				if (ActiveProfile.InsuranceType == "USPS") {
					// Insurance is turned off for Express or Priority mail, when stealth postage
					// is enabled and checked, or when the value is over UspsInsuranceLimit.
					// Otherwise it is turned on. Profiles with any other insurance type are left
					// unchanged.
					if ((orderrecord.MailClass.MailService == MailService.Express || orderrecord.MailClass.MailService == MailService.Priority) || ((StealthPostageCB2.Enabled && StealthPostageCB2.Checked) || (orderrecord.Value > UspsInsuranceLimit))) {
						orderrecord.InsuranceEnabled = false;
					} else {
						orderrecord.InsuranceEnabled = true;
					}
				}
			}
		}
//------------------ Reply Tab Code ------------------
		
		private OrderRecord CopyOrderRecordAsReplyLabel(OrderRecord orderrecord)
		{
			// This changes the passed record in place and returns that same object, so the
			// caller's order is modified too, not a copy.
			orderrecord.ReplyPostage = true;
			// The tracking and weight are saved before the mail class changes, because a new class
			// can offer different tracking and weight options.
			ServiceOption CurrentTracking = orderrecord.Tracking.ServiceOption;
			int CurrentWeightOzTenths = orderrecord.Weight.OunceTenths;
			//mailclass
			if (ActiveProfile.AutoReplyLabelMailClass.Length > 0 && ActiveProfile.AutoReplyLabelMailClass.IndexOf("Empty", 0) < 0) {
				//use it on the next label
				foreach (MailClass mailclass in orderrecord.MailClasses) {
					if (Convert.ToString(mailclass.MailService) == ActiveProfile.AutoReplyLabelMailClass) {
						orderrecord.MailClass = mailclass;
						break;
					}
				}
			}

			//tracking
			if (ActiveProfile.AutoReplyLabelTracking.Length > 0 && ActiveProfile.AutoReplyLabelTracking.IndexOf("Empty", 0) < 0) {
				//use it on the next label
				foreach (ServiceOptionClass trackingOption in orderrecord.TrackingOptions) {
					if (Convert.ToString(trackingOption.ServiceOption) == ActiveProfile.AutoReplyLabelTracking) {
						orderrecord.Tracking = trackingOption;
						break;
					}
				}
			} else {
				//retain the current tracking
				bool found = false;
				foreach (ServiceOptionClass trackingOption in orderrecord.TrackingOptions) {
					if (CurrentTracking == trackingOption.ServiceOption) {
						found = true;
						// A new option is built from the saved value instead of reusing the old
						// object.
						orderrecord.Tracking = new ServiceOptionClass(CurrentTracking);
						break;
					}
				}
				//if the current option isn't available choose the first one
				if (! found && orderrecord.TrackingOptions.Count > 0) {
					orderrecord.Tracking = orderrecord.TrackingOptions[0];
				}
			}
			//weight
			int newWeightOzTenths = CurrentWeightOzTenths;
			// A profile weight of zero or less keeps the order's current weight.
			if (ActiveProfile.AutoReplyLabelWeightTenths > 0) {
				newWeightOzTenths = ActiveProfile.AutoReplyLabelWeightTenths;
			}
			// Picks the first weight step that is at least the target. If no step is that large,
			// the old weight stays, even if it isn't valid for the new class.
			foreach (WeightClass newweight in orderrecord.MailClass.Weights) {
				if (newWeightOzTenths <= newweight.OunceTenths) {
					orderrecord.Weight = newweight;
					break;
				}
			}
			
			//insurance
			orderrecord.Insurance = ActiveProfile.AutoReplyLabelUseInsurance;
			
			//value - reset if exist
		    decimal currentValue = orderrecord.Value;
			if (ActiveProfile.AutoReplyLabelValue.Length > 0) {
			    try {
			        orderrecord.Value = Convert.ToDecimal(Utilities.CleanNumberString(ActiveProfile.AutoReplyLabelValue));
			    } catch (Exception) {
			        // If the profile value can't be converted, the order keeps its current value.
			        orderrecord.Value = currentValue;
			    }
			}
			
			return orderrecord;
		}

//----------------Batch Print code

		private void BatchPrintButton_Click(System.Object sender, System.EventArgs e)
		{
			//****batch print
			BatchPrintLabels();
		}
	}
}
