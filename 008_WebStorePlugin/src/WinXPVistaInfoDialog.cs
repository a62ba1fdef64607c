using System;
using System.Drawing;
using System.Windows.Forms;

namespace WebStorePlugin
{
    /// <summary>
    /// Tells the user that the Web Store Manager opens in the web browser. The caller stores
    /// DontShowAgainCHKBX as the "XP Vista Webstore" reminder after OK.
    /// </summary>
    public partial class WinXPVistaInfoDialog : Form
    {
        public WinXPVistaInfoDialog(string appTitle)
        {
            InitializeComponent();
            Text = appTitle;
            IconPictureBox.Image = SystemIcons.Information.ToBitmap();
            MessageLabel.Text = "The Web Store Manager will open in your web browser." + Environment.NewLine + Environment.NewLine +
                "When you have added your web store there, return to " + appTitle + " and select the store.";
        }
    }
}
