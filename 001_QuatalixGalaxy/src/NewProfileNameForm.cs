using System;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Asks for the name of a new profile. The caller reads NameTB after OK.
    /// </summary>
    public partial class NewProfileNameForm : Form
    {
        public NewProfileNameForm()
        {
            InitializeComponent();
        }
    }
}
