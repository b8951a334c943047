/*
 * Shows a horizontal row of picture boxes that act as a history of snapped bitmaps, with the
 * newest at the left. Load fixes the box count once from the control's aspect ratio, and
 * UpdateLayout places and sizes the boxes again whenever the control is resized. Snap pushes a
 * copy of each new bitmap into box 0 and shifts the older copies one box to the right. Clicking a
 * box reports its index through ThumbClickHander, and pressing on a filled box starts a copy drag.
 * Until Load has run, the box array is null, so each public image method returns early or returns
 * null.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace Capture
{
    /// <summary>
    /// Control displays a row of stripped images
    /// </summary>
    public class ThumbNailImageStrip : UserControl
    {
        /// <summary>
        /// Created in Load, so it is null before then; index 0 holds the newest snap and higher
        /// indices hold older ones.
        /// </summary>
        private System.Windows.Forms.PictureBox[] m_PBoxes; // pic boxes to display
        private int m_nNumberOfThumbs = 1; // how many thumbs fit on strip
        public delegate void ThumbClickedHandler(int nThumbIndex); // delegate
        /// <summary>
        /// The host assigns this public field; PictureBox_Click calls it with the clicked box's
        /// array index, and nothing is called while it is null.
        /// </summary>
        public ThumbClickedHandler ThumbClickHander; // handler
        
        /// <summary>
        /// Drag state written by PictureBox_MouseDown: the index of the pressed box, and a DragSize
        /// rectangle centred on the press point.
        /// </summary>
        private int indexOfPBoxUnderMouseToDrop;
        private Rectangle dragBoxFromMouseDown;

        #region Constructors, Initialize exes and loading
        public ThumbNailImageStrip()
        {
            InitializeComponent();
        }
        private void ThumbNailImageStrip_Load(object sender, EventArgs e)
        {
            // initialize pboxes
            // Four boxes at 4:3 fit across the strip, so the count is width*3/(height*4). At the
            // default 960x160 that is 2880/640 = 4. The count is fixed here; later resizes only
            // rescale the boxes.
            m_nNumberOfThumbs = (3 * Width) / (4 * Height);
            m_PBoxes = new PictureBox[m_nNumberOfThumbs];
            for (int i = 0; i < m_PBoxes.Length; i++)
            {
                m_PBoxes[i] = new PictureBox();
            }
            UpdateLayout();

            // initialize pboxes
            for (int i = 0; i < m_PBoxes.Length; i++)
            {
                m_PBoxes[i].Name = "Thumbnail " + i.ToString();
                m_PBoxes[i].Visible = true;
                m_PBoxes[i].BringToFront();
                m_PBoxes[i].BackColor = Color.Gainsboro;
                // Both handlers find the box by searching m_PBoxes for the sender, so every box
                // must stay in the array.
                m_PBoxes[i].MouseDown += new MouseEventHandler(this.PictureBox_MouseDown);
                m_PBoxes[i].Click += new EventHandler(this.PictureBox_Click);
                m_PBoxes[i].BorderStyle = BorderStyle.Fixed3D;
                m_PBoxes[i].SizeMode = PictureBoxSizeMode.Zoom;
                // add to panel
                this.Controls.Add(m_PBoxes[i]);
            }
            UpdateLayout();

            // do invalidate
            this.Invalidate();
        }
        /// <summary>
        /// This only rescales the boxes; the box count set in Load does not change.
        /// </summary>
        private void ThumbNailImageStrip_SizeChanged(object sender, EventArgs e)
        {
            UpdateLayout();
        }
        #endregion

        #region Rearrange layouts

        private void UpdateLayout()
        {
            if (m_PBoxes == null)
            {
                return;
            }


            int nBetw = 1; // border size

            // width of each thumb
            float width = (float)(Width - (nBetw * (m_nNumberOfThumbs+1))) / (float)m_nNumberOfThumbs;
            int nHeight  = (int)((3f * width) / 4f) - (2 * nBetw); // make  4:3 ratio
            // Continuing the example, 4:3 gives (int)179.06 - 2 = 177, which is capped to 160 - 2
            // = 158, so short strips get boxes wider than 4:3.
            nHeight = Math.Min(Height-(2 * nBetw), nHeight); // dont let the thumb get bigger than this window height
            

            for (int i = 0; i < m_PBoxes.Length; i++)
            {
           
                // The x position uses the unrounded float width plus the gap, so rounding errors
                // do not add up across boxes; boxes 0 to 3 land at x = 0, 239, 479 and 719.
                Point loc =  new Point((int)(i * (width+nBetw)), nBetw);
                Size siz = new Size((int)width, nHeight);
             

                    m_PBoxes[i].Location = loc;
                    m_PBoxes[i].Size = siz;
            }
        }
        #endregion

        #region Interface for snap and clear

        /// <summary>
        /// Snap a bitmap from the main channel
        /// </summary>
        public void Snap(Bitmap NewBmp)
        {
            // sanity check
            if (NewBmp == null)
            {
                return;
            }
            if (m_PBoxes == null)
            {
                return;
            }

            // rearrange pictures
            try
            {
                // Walks from the right end down to box 1 so that each box copies its left
                // neighbour before that neighbour is overwritten; with images A, B, C, D the
                // result is A, A, B, C before box 0 is replaced. Empty source boxes are skipped.
                for (int i = m_PBoxes.Length-1; i > 0; i--)
                {
                    if (m_PBoxes[i-1].Image != null)
                    {
                        // Copy the bitmap so that no two boxes share one bitmap instance; the
                        // replaced one is the box's own copy and is disposed.
                        Image old = m_PBoxes[i].Image;
                        m_PBoxes[i].Image = new Bitmap(m_PBoxes[i-1].Image);
                        if (old != null)
                            old.Dispose();
                    }
                }
                // new image
                Image oldFirst = this.m_PBoxes[0].Image;
                // Box 0 gets its own copy, so the caller keeps ownership of NewBmp.
                this.m_PBoxes[0].Image = new Bitmap(NewBmp);
                if (oldFirst != null)
                    oldFirst.Dispose();
            }
            catch
            {
            }
            
        }
        public Bitmap GetPicBoxImage(int nThumb)
        {
            if (m_PBoxes == null)
            {
                return null;
            }

            if (nThumb < 0 || nThumb >= m_PBoxes.Length)
            {
                return null;
            }

            // Returns the box's own bitmap, not a copy; a later Snap can dispose this instance
            // when it replaces the box's image.
            return (Bitmap)m_PBoxes[nThumb].Image;
        }
        public void SetPicBoxImage(int nThumb, Bitmap newbmp)
        {
            if (m_PBoxes == null)
            {
                return;
            }

            if (nThumb < 0 || nThumb >= m_PBoxes.Length)
            {
                return;
            }

            // Stores the given instance itself, so Snap may later dispose it when this box is
            // overwritten.
            m_PBoxes[nThumb].Image = newbmp;
        }

        /// <summary>
        /// Clear all the thumbs
        /// </summary>
        public void ClearAllImages()
        {
            if (m_PBoxes == null)
            {
                return;
            }
            for (int i = 0; i < m_PBoxes.Length; i++)
            {
                // An emptied box is not copied from by Snap's shift, and PictureBox_MouseDown
                // starts no drag from it, until it holds an image again.
                this.m_PBoxes[i].Image = null;
            }
        }
        #endregion

        #region Private events
        private void PictureBox_Click(object sender, EventArgs e)
        {
            // sanity check
            if (m_PBoxes == null)
            {
                return;
            }
            
            PictureBox p = (PictureBox)sender;    
            if (ThumbClickHander != null)
            {
                for (int i = 0; i < m_PBoxes.Length; i++)
                {
                    // Reference comparison maps the sender back to its index, where 0 is the
                    // newest snap.
                    if (m_PBoxes[i].Equals(p))
                    {
                        ThumbClickHander(i); // call event
                        break;
                    }
                }
            }
          }

        private void PictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Size dragSize = SystemInformation.DragSize;
            for (int i = 0; i < m_PBoxes.Length; i++)
            {
                if (m_PBoxes[i].Equals(sender))
                {
                    // An empty box cannot be dragged, so the drag state is cleared instead.
                    if (m_PBoxes[i].Image == null)
                    {
                        indexOfPBoxUnderMouseToDrop = 0;
                        dragBoxFromMouseDown = Rectangle.Empty;
                        return;
                    }

                    // from http://msdn.microsoft.com/en-us/library/system.windows.forms.control.dodragdrop.aspx
                    // Remember the point where the mouse down occurred. The DragSize indicates
                    // the size that the mouse can move before a drag event should be started.                
                    indexOfPBoxUnderMouseToDrop = i;
                    dragBoxFromMouseDown = new Rectangle(
                                           new Point(e.X - (dragSize.Width / 2),
                                                     e.Y - (dragSize.Height / 2)),
                                           dragSize);
                    // Starts a Copy drag whose data is the integer i + 5; DoDragDrop does not
                    // return until the drop completes or is cancelled.
                    m_PBoxes[i].DoDragDrop(i + 5, DragDropEffects.Copy);
                }
                else
                {
                    // Reset the drag rectangle
                    indexOfPBoxUnderMouseToDrop = 0;
                    dragBoxFromMouseDown = Rectangle.Empty;
                }
            }
        }
        #endregion

        /// <summary>
        /// components is only ever set to null in this code, so in practice only base.Dispose runs,
        /// which also disposes the picture boxes held in Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Sets the default size and hooks up the Load and SizeChanged handlers, which create the
        /// boxes and lay them out.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ThumbNailImageStrip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ThumbNailImageStrip";
            this.Size = new System.Drawing.Size(960, 160);
            this.Load += new System.EventHandler(this.ThumbNailImageStrip_Load);
            this.SizeChanged += new System.EventHandler(this.ThumbNailImageStrip_SizeChanged);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
