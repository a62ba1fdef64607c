using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Shows a web page (notices, offers, the account migration page) in a WebBrowser control,
    /// optionally with a "Do not remind me again" box that the caller reads after the dialog
    /// closes.
    /// </summary>
    public partial class WebBrowserForm : Form
    {
        public bool DoNotRemindMeAgain
        {
            get { return DoNotRemindCB.Checked; }
        }

        public WebBrowserForm(Uri url)
            : this(url, false)
        {
        }

        public WebBrowserForm(Uri url, bool showDoNotRemind)
        {
            InitializeComponent();
            Text = Form1.AppTitle;
            DoNotRemindCB.Visible = showDoNotRemind;
            Browser.Url = url;
        }

        public WebBrowserForm(Uri url, Size size, bool showDoNotRemind, bool scrollBarsEnabled)
            : this(url, showDoNotRemind)
        {
            Size = size;
            Browser.ScrollBarsEnabled = scrollBarsEnabled;
        }
    }
}
