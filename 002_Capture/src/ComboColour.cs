/*
 * A toolstrip drop-down lists six fixed imaging channels, each drawn as a small colour swatch
 * followed by its display name. The constructor switches the inner ComboBox to owner drawing,
 * hooks OnDrawItem and fills Items with ComboChannelItem objects in a fixed order. OnDrawItem
 * paints each entry from the item's colour and name. IndexOf maps a channel value back to that
 * entry's position, giving -1 when the channel is not listed.
 */
using CaptureUserSettings;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Capture
{
    /// <summary>
    ///  This class is used to provide a toolstrip ComboBox which has the  fluoro channels
    ///  and its relevant colours in the dropdown
    /// </summary>
    /// 
    public class ComboColour : ToolStripComboBox
    {
        public ComboColour()
        {
            // DropDownList forbids typed text, so every entry is one of the ComboChannelItem
            // objects added below, which the cast in OnDrawItem relies on.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            // OwnerDrawFixed makes the ComboBox raise DrawItem for each entry instead of drawing
            // plain text, so the swatches appear.
            this.ComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            this.ComboBox.DrawItem += new DrawItemEventHandler(this.OnDrawItem);

            ComboChannelItem LightWhite = new ComboChannelItem();
            LightWhite.C = Color.White;
            LightWhite.Name = "Brightfield";
            LightWhite.ColourName = "Invalid Colour";
            LightWhite.Channel = CaptureUserSettings.FLUOR_CHANNEL.BRIGHTFIELDNEW;
            this.Items.Add(LightWhite);

            ComboChannelItem DIC = new ComboChannelItem();
            DIC.C = Color.LightGray;
            DIC.Name = "Phase DIC";
            DIC.ColourName = "PhaseDIC";
            DIC.Channel = CaptureUserSettings.FLUOR_CHANNEL.PHASEDIC;
            this.Items.Add(DIC);

            ComboChannelItem Orange = new ComboChannelItem();
            Orange.C = Color.Orange;
            Orange.Name = "Orange Channel";
            Orange.ColourName = "Orange";
            Orange.Channel = CaptureUserSettings.FLUOR_CHANNEL.ORANGE;
            this.Items.Add(Orange);

            ComboChannelItem Red = new ComboChannelItem();
            Red.C = Color.Red;
            Red.Name = "Red Channel";
            Red.ColourName = "Red";
            Red.Channel = CaptureUserSettings.FLUOR_CHANNEL.RED;
            this.Items.Add(Red);

            ComboChannelItem Green = new ComboChannelItem();
            Green.C = Color.Green;
            Green.Name = "Green Channel";
            Green.ColourName = "Green";
            Green.Channel = CaptureUserSettings.FLUOR_CHANNEL.GREEN;
            this.Items.Add(Green);

            ComboChannelItem Blue = new ComboChannelItem();
            Blue.C = Color.Blue;
            Blue.Name = "Blue Channel";
            Blue.ColourName = "Blue";
            Blue.Channel = CaptureUserSettings.FLUOR_CHANNEL.BLUE;
            this.Items.Add(Blue);
        }

        protected void OnDrawItem(Object sender, DrawItemEventArgs e)
        {
            // DrawItem can arrive with Index -1, for example when nothing is selected, and
            // indexing Items with it would throw.
            if (e.Index < 0)
            {
                return;
            }

            ComboBox.SuspendLayout();
            ComboChannelItem Item = (ComboChannelItem)(this.Items[e.Index]);

            Brush brush = new SolidBrush(Item.C);
            // The black outline spans x 4 to 24. The fill starts one pixel inside it and is 19 by
            // 10, so the text placed at x 25 begins just past the box.
            e.Graphics.DrawRectangle(Pens.Black, 4, e.Bounds.Top + 1, 20, 11);
            e.Graphics.FillRectangle(brush, 5, e.Bounds.Top + 2, 19, 10);
            brush.Dispose();
            e.Graphics.DrawString(Item.Name, this.Font, Brushes.Black, 25, e.Bounds.Top);
            e.DrawFocusRectangle();

            ComboBox.ResumeLayout();
        }

        /// <summary>
        /// Linear scan in Items order that returns the first matching position. With the
        /// constructor's order, GREEN gives 4 and BRIGHTFIELDNEW gives 0.
        /// </summary>
        public int IndexOf(CaptureUserSettings.FLUOR_CHANNEL chan)
        {
            int i = 0;
            foreach (ComboChannelItem item in Items)
            {
                if (item.Channel == chan)
                    return i;
                i++;
            }
            return -1;
        }
    }
}
