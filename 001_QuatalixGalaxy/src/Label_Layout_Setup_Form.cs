/*
 * Lets the user pick a DAZzle layout file (*.LYT) for each kind of label and stores the chosen
 * paths in the active profile. The static Layouts table drives both directions. Load adds one grid
 * row per entry in table order, and OK writes row i back to the profile column named in entry i,
 * so grid rows must stay in table order. Browse and Clear act on the current row, and a
 * double-click on a cell goes through Browse. Edits stay in the grid until OK writes them.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Edits the label layout files the active profile uses for each kind of label (the *Layout
    /// columns read by OrderRecord.GetDAZzleLayoutPath). The paths are written to the profile only
    /// on OK; the caller then refreshes the layout of the orders in the list.
    /// </summary>
    public partial class Label_Layout_Setup_Form : Form
    {
        /// <summary>
        /// Label shown in the grid and the profile column that holds its layout file. The
        /// consolidator layouts are set in Setup.
        /// </summary>
        private static readonly string[,] Layouts = new string[,]
        {
            { "Default label", "DefaultLayout" },
            { "No mail class", "NoneLayout" },
            { "Reply label", "ReplyLayout" },
            { "First-Class", "FirstClassLayout" },
            { "First-Class envelope", "FirstClassEnvLayout" },
            { "Priority Mail", "PriorityLayout" },
            { "Parcel Post", "ParcelPostLayout" },
            { "Media Mail", "MediaMailLayout" },
            { "Bound Printed Matter", "BoundPrintedLayout" },
            { "Library Mail", "LibraryMailLayout" },
            { "Express Mail", "ExpressLayout" },
            { "Hold for Pickup", "HfpuLayout" },
            { "Open and Distribute", "OpenAndDistributeLayout" },
            { "APO/FPO with customs form", "ApoFpoFiveOrLessCustomsLayout" },
            { "First-Class Mail International envelope", "FirstClassIntlEnvLayout" },
            { "First-Class International, no customs form", "FirstClassIntlNoCustomsLayout" },
            { "International with customs form", "IntlFiveOrLessCustomsLayout" },
        };

        public Label_Layout_Setup_Form()
        {
            InitializeComponent();
        }

        private void Label_Layout_Setup_Form_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < Layouts.GetLength(0); i++)
            {
                // The second cell holds the profile value as text, and the row index equals the
                // table index, which OK depends on.
                LayoutsGrid.Rows.Add(Layouts[i, 0], Form1.ActiveProfile[Layouts[i, 1]].ToString());
            }
        }

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            if (LayoutsGrid.CurrentRow == null)
            {
                return;
            }
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.InitialDirectory = Form1.DAZzleUserDataDirectory;
            dialog.Filter = "Layout files (*.LYT)|*.LYT";
            dialog.RestoreDirectory = true;
            string current = (string)LayoutsGrid.CurrentRow.Cells[LayoutColumn.Index].Value;
            // An empty path leaves the dialog's file name blank. Otherwise only the file name is
            // prefilled, and the folder starts at the DAZzle user data directory.
            if (current.Length > 0)
            {
                dialog.FileName = Path.GetFileName(current);
            }
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The dialog returns the full path, so the cell keeps the folder as well as the
                // file name.
                LayoutsGrid.CurrentRow.Cells[LayoutColumn.Index].Value = dialog.FileName;
            }
        }

        private void ClearButton_Click(object sender, EventArgs e)
        {
            if (LayoutsGrid.CurrentRow != null)
            {
                // An empty string is stored rather than null, so OK writes an empty path for this
                // label.
                LayoutsGrid.CurrentRow.Cells[LayoutColumn.Index].Value = string.Empty;
            }
        }

        private void LayoutsGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header gives row index -1 and is ignored.
            if (e.RowIndex >= 0)
            {
                BrowseButton.PerformClick();
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < Layouts.GetLength(0); i++)
            {
                // Row i is read back into the column named by table entry i, matching the order
                // used in Load.
                Form1.ActiveProfile[Layouts[i, 1]] = (string)LayoutsGrid.Rows[i].Cells[LayoutColumn.Index].Value;
            }
        }
    }
}
