/*
 * Edits three Open and Distribute settings of the active profile in a dialog. The constructor
 * fills each combo box with wrapper objects for a fixed set of enum values. Load, which runs after
 * the constructor, selects the entries that match the strings stored in the profile. Only the OK
 * handler writes the selections back to Form1.ActiveProfile and closes the form with
 * DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using TalleRel.Common;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Chooses the profile's Open and Distribute container, mail class enclosed and mailpiece
    /// enclosed for the main window's labels. The lists hold the choices the profile's readers
    /// (PMOD.TranslateOpenAndDistributeContainerString, TranslateMailClassEnclosedString and
    /// TranslateMailpieceEnclosedString) take back; OK saves them to the profile as their
    /// descriptions.
    /// </summary>
    public partial class OpenAndDistributeOptionsForm : Form
    {
        public OpenAndDistributeOptionsForm()
        {
            InitializeComponent();
            // The array order sets the order of the drop-down entries; the same holds for the two
            // lists below.
            foreach (OpenAndDistributeContainer container in new[] { OpenAndDistributeContainer.HalfTrayBox, OpenAndDistributeContainer.FullTrayBox,
                OpenAndDistributeContainer.OneThirdTray, OpenAndDistributeContainer.Sack, OpenAndDistributeContainer.EmptySack, OpenAndDistributeContainer.Box })
            {
                ContainerCB.Items.Add(new OpenAndDistributeContainerClass(container));
            }
            foreach (OpenAndDistributeMailClassEnclosed mailClass in new[] { OpenAndDistributeMailClassEnclosed.First, OpenAndDistributeMailClassEnclosed.PeriodicalsNews,
                OpenAndDistributeMailClassEnclosed.Periodicals, OpenAndDistributeMailClassEnclosed.PackageServices, OpenAndDistributeMailClassEnclosed.PackageServicesParcelSelect,
                OpenAndDistributeMailClassEnclosed.PackageServicesBPMLibraryMedia, OpenAndDistributeMailClassEnclosed.StandardMail })
            {
                MailClassEnclosedCB.Items.Add(new OpenAndDistributeMailClassEnclosedClass(mailClass));
            }
            foreach (OpenAndDistributeMailpieceEnclosed mailpiece in new[] { OpenAndDistributeMailpieceEnclosed.Flats, OpenAndDistributeMailpieceEnclosed.IrregularParcels,
                OpenAndDistributeMailpieceEnclosed.Letters, OpenAndDistributeMailpieceEnclosed.MachinableParcels, OpenAndDistributeMailpieceEnclosed.NonMachinableParcels,
                OpenAndDistributeMailpieceEnclosed.BCL })
            {
                MailpieceEnclosedCB.Items.Add(new OpenAndDistributeMailpieceEnclosedClass(mailpiece));
            }
        }

        private void OpenAndDistributeOptionsForm_Load(object sender, EventArgs e)
        {
            // Setting SelectedItem to a new wrapper selects the list entry that Equals it, so the
            // constructor must have filled Items before Load runs.
            ContainerCB.SelectedItem = new OpenAndDistributeContainerClass(PMOD.TranslateOpenAndDistributeContainerString(Form1.ActiveProfile.OpenAndDistributeContainer));
            MailClassEnclosedCB.SelectedItem = new OpenAndDistributeMailClassEnclosedClass(PMOD.TranslateMailClassEnclosedString(Form1.ActiveProfile.OpenAndDistributeMailClassEnclosed));
            MailpieceEnclosedCB.SelectedItem = new OpenAndDistributeMailpieceEnclosedClass(PMOD.TranslateMailpieceEnclosedString(Form1.ActiveProfile.OpenAndDistributeMailpieceEnclosed));
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // Each choice is stored as the string its wrapper's ToString gives, and the Load
            // handler later turns that string back into an enum value.
            Form1.ActiveProfile.OpenAndDistributeContainer = ContainerCB.SelectedItem.ToString();
            Form1.ActiveProfile.OpenAndDistributeMailClassEnclosed = MailClassEnclosedCB.SelectedItem.ToString();
            Form1.ActiveProfile.OpenAndDistributeMailpieceEnclosed = MailpieceEnclosedCB.SelectedItem.ToString();
            // Setting DialogResult closes a dialog shown with ShowDialog and returns OK to its
            // caller.
            DialogResult = DialogResult.OK;
        }
    }
}
