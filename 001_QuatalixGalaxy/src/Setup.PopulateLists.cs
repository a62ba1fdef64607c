using System.Collections;
using System.Windows.Forms;
using TalleRel.Common;
using USBSharpNS;

namespace Quatalix.Galaxy
{
	public partial class Setup : Form
	{
		/// <summary>
		/// Fills the reply-label mail class list with the domestic mail classes a return label can
		/// use. The first entry, "Same as outgoing label", carries MailService.Empty: the value Form1
		/// reads as "keep the outbound mail class". With the scan-based return service checked, only
		/// the classes eligible for it are listed. A class chosen before a refill stays chosen while
		/// it is still listed, otherwise the first entry is chosen. The first fill leaves no
		/// selection, so the constructor can select the profile's class.
		/// </summary>
		private void PopulateReplyMailClassCB()
		{
			MailClass previous = (MailClass)ReplyMailClassCB.SelectedItem;

			ReplyMailClassCB.Items.Clear();

			// The weights of the outgoing label are not known here, so this entry offers none of
			// its own; the weight list then holds only its "Same as outgoing label" entry.
			MailClass sameAsOutgoing = new MailClass(MailService.Empty, "Same as outgoing label");
			sameAsOutgoing.MailService = MailService.Empty;
			sameAsOutgoing.Weights.Clear();
			ReplyMailClassCB.Items.Add(sameAsOutgoing);

			// The same domestic classes, and the same mode and account rules, as the default mail
			// class list.
			ArrayList replyClasses = new ArrayList();
			if (Form1.AppMode != "CNSBP" && Form1.AppMode != "CNSBPCAT")
			{
				replyClasses.Add(new MailClass(MailService.FirstClassLetter));
				replyClasses.Add(new MailClass(MailService.FirstClassFlat));
			}
			replyClasses.Add(new MailClass(MailService.FirstClassPackage));
			replyClasses.Add(new MailClass(MailService.PriorityMail));
			replyClasses.Add(new MailClass(MailService.PriorityMailFlatRateEnvelope));
			replyClasses.Add(new MailClass(MailService.PriorityMailLegalFlatRateEnvelope));
			replyClasses.Add(new MailClass(MailService.PriorityMailGiftCardFlatRateEnvelope));
			replyClasses.Add(new MailClass(MailService.PriorityMailWindowFlatRateEnvelope));
			replyClasses.Add(new MailClass(MailService.PriorityMailCardboardFlatRateEnvelope));
			replyClasses.Add(new MailClass(MailService.PriorityMailFlatRateBox));
			replyClasses.Add(new MailClass(MailService.PriorityMailSmallFlatRateBox));
			replyClasses.Add(new MailClass(MailService.PriorityMailLargeFlatRateBox));
			replyClasses.Add(new MailClass(MailService.PriorityMailFlatRateRegionalRateBoxA));
			replyClasses.Add(new MailClass(MailService.PriorityMailFlatRateRegionalRateBoxB));
			if (Form1.OutboundAccount.GetPMFlatRatePaddedEnvelope())
			{
				replyClasses.Add(new MailClass(MailService.PriorityMailFlatRatePaddedEnvelope));
			}
			if (Form1.OutboundAccount.CanUseStandardPost && Form1.AppMode != "CNSBP" && Form1.AppMode != "CNSBPCAT")
				replyClasses.Add(new MailClass(MailService.StandardPost));
			else
				replyClasses.Add(new MailClass(MailService.ParcelSelect));
			if (Form1.AppMode != "CNSBP" && Form1.AppMode != "CNSBPCAT")
				replyClasses.Add(new MailClass(MailService.MediaMail));
			if (Form1.UsingDazzleMode())
			{
				replyClasses.Add(new MailClass(MailService.BoundPrintedMatter));
			}
			if (Form1.AppMode != "CNSBP" && Form1.AppMode != "CNSBPCAT")
				replyClasses.Add(new MailClass(MailService.LibraryMail));
			replyClasses.Add(new MailClass(MailService.ExpressMail));
			replyClasses.Add(new MailClass(MailService.ExpressMailFlatRateEnvelope));
			replyClasses.Add(new MailClass(MailService.ExpressMailLegalFlatRateEnvelope));
			replyClasses.Add(new MailClass(MailService.ExpressMailFlatRatePaddedEnvelope));

			foreach (MailClass mc in replyClasses)
			{
				if (UseScanBasedReturnServiceCB.Checked && !mc.ScanBasedReturnServiceEligible)
				{
					continue;
				}
				ReplyMailClassCB.Items.Add(mc);
			}

			if (previous != null)
			{
				foreach (MailClass mc in ReplyMailClassCB.Items)
				{
					if (mc.MailService == previous.MailService)
					{
						ReplyMailClassCB.SelectedItem = mc;
						break;
					}
				}
				if (ReplyMailClassCB.SelectedItem == null)
				{
					ReplyMailClassCB.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// Fills the USB scale list with the USB HID devices found. Each is named by manufacturer
		/// and model joined by one space, the form Form1.GetUsbScalePath matches the saved scale
		/// name against. A device that shows more than one interface is listed once.
		/// </summary>
		private void PopulateUsbScaleList()
		{
			USBscalesCB.Items.Clear();

			myUSB = new USBSharp();
			myUSB.CT_HidGuid();
			myUSB.CT_SetupDiGetClassDevs();

			// Same walk as Form1.GetUsbScalePath: enumeration returns 0 past the last device, and
			// the first detail call only reports the buffer size the second one needs.
			int LastDevice = -1;
			int MemberIndex = 0;
			int Required = 0;
			int DetailLength = 0;
			while (LastDevice != 0)
			{
				LastDevice = myUSB.CT_SetupDiEnumDeviceInterfaces(MemberIndex);
				DetailLength = 0;
				myUSB.CT_SetupDiGetDeviceInterfaceDetail(ref Required, DetailLength);
				DetailLength = Required;
				myUSB.CT_SetupDiGetDeviceInterfaceDetailx(ref Required, DetailLength);

				if (myUSB.DevicePathName != "" & LastDevice == 1)
				{
					string scaleName = myUSB.Manufacturer + " " + myUSB.Model;
					if (!USBscalesCB.Items.Contains(scaleName))
					{
						USBscalesCB.Items.Add(scaleName);
					}
				}
				MemberIndex = MemberIndex + 1;
			}
		}
	}
}
