/*
 * Button handler that saves the setup data first, then closes the form.
 */
using System;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    public partial class Setup : Form
    {
        private void button1_Click(object sender, EventArgs e)
        {
            this.SaveData();
            base.Close();
        }
    }
}
