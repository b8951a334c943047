/*
 * A ComboBox lists odd line widths and draws each entry as a black horizontal line of that width.
 * Setting MaxLineThickness clamps the value, sets the item height to fit and rebuilds the list.
 * DrawItemLine reads each integer item back as the pen width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Capture
{
    /// <summary>
    ///  This class is used to provide a combobox to change the linethickness.  Mainly
    ///  used for the Overlay options line thickness.
    /// </summary>
    class ComboLineThickness : ComboBox
    {
        /// <summary>
        /// The default maximum of 20 gives the items 1, 3, 5 up to 19.
        /// </summary>
        public ComboLineThickness() : this(20)
        {
        }

        protected int _MaxLineThickness = 20;

        public ComboLineThickness(int MaxLineThicknessSelection)
        {
            MaxLineThickness = MaxLineThicknessSelection;

            this.DrawMode = DrawMode.OwnerDrawFixed;

            DrawItem += new DrawItemEventHandler(DrawItemLine);

            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public int MaxLineThickness
        {
            get
            {
                return _MaxLineThickness; 
            }
            set
            {
                // The value is clamped to 1..50. For example, 60 becomes 50, giving ItemHeight 52
                // and items 1 to 49. A value of 0 becomes 1, which leaves the list empty because
                // the loop needs i < 1.
                _MaxLineThickness = Math.Min(50, Math.Max(1, value));
                ItemHeight = MaxLineThickness + 2;
                Items.Clear();
                for (int i = 1; i<MaxLineThickness; i+=2)
                {
                    Items.Add(i);
                }
            }
        }

        private void DrawItemLine(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            ComboBox cb = (ComboBox)sender;
            int LineT = 1;
            
            try
            {
                // If the item is not a boxed int, the cast fails and the pen width stays at 1.
                LineT = (int)(cb.Items[e.Index]);
            }
            catch { }
            
            e.DrawBackground();
            
            Point p1 = new Point(e.Bounds.X + 3, e.Bounds.Y + (e.Bounds.Height / 2));
            Point p2 = new Point(e.Bounds.Width - 3, e.Bounds.Y + e.Bounds.Height / 2);
            using (Pen pen = new Pen(Color.Black, LineT))
                e.Graphics.DrawLine(pen, p1, p2);
            e.DrawFocusRectangle();
        }
    }
}
