using System.Drawing;
using System.Windows.Forms;

namespace Capture
{
    /// <summary>
    /// A checkbox that shows a green frame while checked, to mark that a flat-field value has been
    /// written.
    /// </summary>
    public class FlatFieldCheckBox : CheckBox
    {
        public FlatFieldCheckBox()
        {
            // UserPaint is needed so that OnPaint runs and can draw over the standard look.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            //This is a special function to paint higlights to show a flatfield value has been written. It overloads the check mark box
            base.OnPaint(pevent);

           
            if (Checked)
            {
                Pen newPen = new Pen(Color.LimeGreen, 3);
                Rectangle clientRect = this.ClientRectangle;
                // A 3-pixel pen inset by 3 keeps the frame inside the client area.
                pevent.Graphics.DrawRectangle(newPen,new Rectangle(clientRect.X+3,clientRect.Y+3,clientRect.Width-7,clientRect.Height-7));
                newPen.Dispose();
            }
            
        }
    }
}
