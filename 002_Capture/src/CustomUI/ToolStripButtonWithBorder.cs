using System.Drawing;
using System.Windows.Forms;

namespace Capture.CustomUI
{
    /// <summary>
    /// A ToolStripButton that draws a border while Checked, so the active annotation tool stands out.
    /// </summary>
    public class ToolStripButtonWithBorder : ToolStripButton
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Checked)
            {
                using (Pen pen = new Pen(SystemColors.Highlight, 2))
                {
                    e.Graphics.DrawRectangle(pen, 1, 1, Width - 3, Height - 3);
                }
            }
        }
    }
}
