using System;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Edits the profile's post-back option: whether shipment data is posted back automatically
    /// after printing (Post_Back_Options.bAutoPostBack). The value is kept only on OK.
    /// </summary>
    public partial class PostBackDialogOptions : Form
    {
        public PostBackDialogOptions()
        {
            InitializeComponent();
        }

        private void PostBackDialogOptions_Load(object sender, EventArgs e)
        {
            AutoPostBackCB.Checked = Form1.ActiveProfilePostBackOptions.bAutoPostBack;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            Form1.ActiveProfilePostBackOptions.bAutoPostBack = AutoPostBackCB.Checked;
        }
    }
}
