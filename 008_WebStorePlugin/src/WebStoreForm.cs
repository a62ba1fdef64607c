using System;
using System.Windows.Forms;

namespace WebStorePlugin
{
    /// <summary>
    /// Shows the Web Store Manager page in a browser window. Done closes it with OK, and the caller
    /// then reloads its store list. When a page the manager opens carries a NewStoreName query
    /// value (the store just added), NewStoreName holds it, so the caller can select that store.
    /// </summary>
    public partial class WebStoreForm : Form
    {
        public string NewStoreName = string.Empty;
        private string Url;
        private bool showUrl = true;

        public WebStoreForm(string url)
        {
            InitializeComponent();
            Url = url;
        }

        /// <summary>
        /// Shows or hides the address box above the page.
        /// </summary>
        public bool ShowUrl
        {
            get { return showUrl; }
            set
            {
                showUrl = value;
                UrlTB.Visible = value;
            }
        }

        private void WebStoreForm_Load(object sender, EventArgs e)
        {
            UrlTB.Text = Url;
            WebBrowser1.Navigate(Url);
        }

        private void WebBrowser1_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            UrlTB.Text = e.Url.ToString();

            string query = e.Url.Query.TrimStart('?');
            foreach (string pair in query.Split('&'))
            {
                if (pair.StartsWith("NewStoreName=", StringComparison.OrdinalIgnoreCase))
                {
                    NewStoreName = Uri.UnescapeDataString(pair.Substring("NewStoreName=".Length).Replace('+', ' '));
                }
            }
        }
    }
}
