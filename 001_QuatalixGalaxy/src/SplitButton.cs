using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// A button with a drop-down part on its right edge. Clicking the main part clicks the button
    /// (as PerformClick does); clicking the arrow part opens the button's ContextMenuStrip below
    /// the button instead. Without a menu it is a plain button.
    /// </summary>
    public class SplitButton : Button
    {
        private const int SplitWidth = 18;
        private bool m_menuclick = false;

        public SplitButton()
        {
        }

        private bool IsInSplitArea(Point location)
        {
            return ContextMenuStrip != null && location.X >= Width - SplitWidth;
        }

        private void ShowMenu()
        {
            ContextMenuStrip.Show(this, new Point(0, Height));
        }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            m_menuclick = mevent.Button == MouseButtons.Left && IsInSplitArea(mevent.Location);
            if (m_menuclick)
            {
                ShowMenu();
                return;
            }
            base.OnMouseDown(mevent);
        }

        protected override void OnClick(EventArgs e)
        {
            // A press on the arrow part opened the menu; it is not a click of the button.
            if (m_menuclick)
            {
                m_menuclick = false;
                return;
            }
            base.OnClick(e);
        }

        protected override void OnKeyDown(KeyEventArgs kevent)
        {
            // Alt+Down opens the menu from the keyboard.
            if (ContextMenuStrip != null && kevent.KeyCode == Keys.Down && kevent.Alt)
            {
                ShowMenu();
                kevent.Handled = true;
                return;
            }
            base.OnKeyDown(kevent);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (ContextMenuStrip == null) return;

            Graphics g = pevent.Graphics;
            int left = Width - SplitWidth;
            // The separator between the two parts.
            g.DrawLine(SystemPens.ButtonShadow, left, 4, left, Height - 5);
            g.DrawLine(SystemPens.ButtonHighlight, left + 1, 4, left + 1, Height - 5);

            // The arrow.
            int middleX = left + SplitWidth / 2 + 1;
            int middleY = Height / 2;
            Point[] arrow =
            {
                new Point(middleX - 4, middleY - 2),
                new Point(middleX + 4, middleY - 2),
                new Point(middleX, middleY + 2)
            };
            using (Brush brush = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
            {
                g.FillPolygon(brush, arrow);
            }
        }
    }
}
