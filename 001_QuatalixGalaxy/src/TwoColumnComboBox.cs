/*
 * Shows a drop-down list of MailClass items with up to three columns per row: the description on
 * the left, an optional delivery-time text, and the postage rate right-aligned. Each time the list
 * opens, GetTextWidths measures every item and stores the widest description and the widest full
 * row in fields. OnDropDown uses the full width to size the list, and OnDrawItem uses the
 * description width to line up the delivery-time column. The closed edit area is drawn
 * differently, with an enum-based delivery description on the right. Every item must be a
 * MailClass, because both methods cast to it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using TalleRel.Common;

namespace Quatalix.Galaxy
{
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(TwoColumnComboBox), "ComboBMP.bmp")]
    [Designer(typeof(System.Windows.Forms.Design.ControlDesigner))]
    public class TwoColumnComboBox : ComboBox
    {
        private float maxMailClassDescriptionTextWidth;
        private float maxMailClassFullTextWidth;
        private string spacerStringForSizeMeasurement = "xx";
        private bool _showDeliveryTime = true;

        public TwoColumnComboBox()
        {
            // Owner drawing routes each row through OnDrawItem, and DropDownList stops the user
            // from typing free text.
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
            if (DropDownWidth < Width)
            {
                DropDownWidth = Width;
            }
        }                

        /// <summary>
        /// When false, the delivery-time column is neither drawn nor counted in the width. Changing
        /// it triggers no remeasure or repaint, so it takes effect at the next draw or drop-down.
        /// </summary>
        public bool ShowDeliveryTime
        {
            get
            {
                return _showDeliveryTime;
            }
            set
            {                
                _showDeliveryTime = value;
            }
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
        }

        protected override void OnDropDown(EventArgs e)
        {
            // Widths are recomputed on every open, so changes to Items are reflected. The list is
            // never narrower than the control. For example, with Width 200 and a measured row of
            // 250.7, DropDownWidth becomes 250.
            base.OnDropDown(e);
            GetTextWidths();
            if ((int)maxMailClassFullTextWidth < Width)
            {
                DropDownWidth = Width;
            }
            else
            {
                DropDownWidth = (int)maxMailClassFullTextWidth;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
        }

        protected override void OnTextUpdate(EventArgs e)
        {
            base.OnTextUpdate(e);
        }

        protected override void OnDisplayMemberChanged(EventArgs e)
        {
            base.OnDisplayMemberChanged(e);
        }
        
        protected override void OnValueMemberChanged(EventArgs e)
        {
            base.OnValueMemberChanged(e);
        }


        protected override void OnDrawItem(DrawItemEventArgs e)
        {            
            e.DrawBackground();
            if (e.Index >= 0)
            {                
                // Without the ComboBoxEdit flag, the row belongs to the open list rather than the
                // closed selection box.
                if ((e.State & DrawItemState.ComboBoxEdit) != DrawItemState.ComboBoxEdit)
                {                    
                    MailClass mailClass = (MailClass)Items[e.Index];

                    TextRenderer.DrawText(e.Graphics, mailClass.Description, e.Font, e.Bounds, e.ForeColor);

                    // With a rate of zero or less, only the description is shown, matching how
                    // GetTextWidths measures such items.
                    if (mailClass.PostageRate > 0 )
                    {
                        if (mailClass.DeliveryTime != DeliveryTime.Undefined && _showDeliveryTime)
                        {
                            SizeF spacerSize = e.Graphics.MeasureString(spacerStringForSizeMeasurement, Font);
                            // Every row uses the same x offset, the widest description plus one
                            // spacer, so the delivery times form an aligned second column.
                            Rectangle rectTimeText = new Rectangle((int)(maxMailClassDescriptionTextWidth + spacerSize.Width), e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);

                            TextRenderer.DrawText(e.Graphics, mailClass.DeliveryTimeText, e.Font,
                                rectTimeText, e.ForeColor);
                        }                        

                        // The static Form1.HidePostageAmount flag hides the rate here, but
                        // GetTextWidths still reserves its width.
                        if (!Form1.HidePostageAmount)
                        {
                            // The "c2" format gives currency with two decimals in the current
                            // culture, right-aligned across the whole row.
                            TextRenderer.DrawText(e.Graphics, mailClass.PostageRate.ToString("c2"), e.Font,
                                e.Bounds, e.ForeColor, TextFormatFlags.Right);
                        }
                    }

                }
                else
                {
                    MailClass mailClass = (MailClass)Items[e.Index];

                    TextRenderer.DrawText(e.Graphics, mailClass.Description, e.Font, e.Bounds, e.ForeColor);

                    // The edit area shows delivery text only when UpdatedDeliveryEstimate is set.
                    // It uses the enum description rather than DeliveryTimeText.
                    TextRenderer.DrawText(e.Graphics, mailClass.UpdatedDeliveryEstimate ? Helper.GetEnumDescription(mailClass.DeliveryTime) : "",
                        e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Right);
                }

                e.DrawFocusRectangle();                
            }
        }

        /// <summary>
        /// A single pass takes the maximum of each column over all items. The conditions mirror
        /// OnDrawItem, so columns that are never drawn add zero.
        /// </summary>
        private void GetTextWidths()
        {
            maxMailClassDescriptionTextWidth = 0;
            maxMailClassFullTextWidth = 0;

            float maxDeliveryTimeTextWidth = 0;
            float maxSpacerTextWidth = 0;
            float maxPostageRateTextWidth = 0;
            Graphics graphics = CreateGraphics();

            foreach (MailClass mailClass in Items)
            {
                SizeF stringDescriptionSize = graphics.MeasureString(mailClass.Description, this.Font);
                if (stringDescriptionSize.Width > maxMailClassDescriptionTextWidth)
                {
                    maxMailClassDescriptionTextWidth = stringDescriptionSize.Width;
                }

                SizeF stringDeliveryTimeSize;
                if (mailClass.DeliveryTime != DeliveryTime.Undefined && _showDeliveryTime && mailClass.PostageRate > 0)
                {
                    stringDeliveryTimeSize = graphics.MeasureString(mailClass.DeliveryTimeText, this.Font);
                }
                else
                {
                    stringDeliveryTimeSize = new SizeF(0, 0);
                }
                if (stringDeliveryTimeSize.Width > maxDeliveryTimeTextWidth)
                {
                    maxDeliveryTimeTextWidth = stringDeliveryTimeSize.Width;
                }

                SizeF stringPostageRateSize;
                if (mailClass.PostageRate > 0)
                { 
                    stringPostageRateSize = graphics.MeasureString(mailClass.PostageRate.ToString("c2"), this.Font);
                }
                else
                {
                    stringPostageRateSize = new SizeF(0, 0);
                }                
                if (stringPostageRateSize.Width > maxPostageRateTextWidth)
                {
                    maxPostageRateTextWidth = stringPostageRateSize.Width;
                }

                SizeF stringSpacerSizeSize;
                // The spacer counts only for items that show a delivery time, so without any
                // delivery column no gaps are added.
                if (stringDeliveryTimeSize.Width > 0)
                {
                    stringSpacerSizeSize = graphics.MeasureString(spacerStringForSizeMeasurement, this.Font);
                }
                else
                {
                    stringSpacerSizeSize = new SizeF(0, 0);
                }
                if (stringSpacerSizeSize.Width > maxSpacerTextWidth)
                {
                    maxSpacerTextWidth = stringSpacerSizeSize.Width;
                }
            }

            // Spacers sit on both sides of the delivery column. For example, 120 + 10 + 60 + 10 +
            // 50 gives 250. With no delivery times, both spacers and the delivery width are 0,
            // giving 170.
            float fltMailTypeWidth = maxMailClassDescriptionTextWidth + maxSpacerTextWidth + maxDeliveryTimeTextWidth + maxSpacerTextWidth + maxPostageRateTextWidth;
            // Both fields were reset to 0 above, so this assigns the total whenever it is
            // positive.
            if (maxMailClassFullTextWidth < fltMailTypeWidth)
            {
                maxMailClassFullTextWidth = fltMailTypeWidth;
            }
        }
        
        
    }
}
