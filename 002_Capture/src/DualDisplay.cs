/*
 * Manages a row or grid of image panels above a thumbnail strip: Snap copies displayPanel1's image
 * into the comparison panels, and panels 2 to 4 can also be loaded from disk, saved, swapped or
 * dragged onto one another. InsertImage, SwapImages and the drag-drop handlers share one position
 * numbering: 2, 3 and 4 are displayPanel2 to displayPanel4, 5 and up are thumbnail (position − 5),
 * and 0 and 1 are refused. Inserting pushes images along the visible panels, and the image that
 * falls off the end goes to the strip; swaps exchange copies between a source position and a
 * panel. m_Layout decides whether panels 3 and 4 take part, and UpdateLayout reads it to size the
 * panels, so it must be set before UpdateLayout runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZENNERIO;
using System.Drawing.Imaging;
using UserSettings;
using CaptureUserSettings;

namespace Capture
{
    public partial class DualDisplay : UserControl
    {

        /// <summary>
        /// DualWindow shows panels 1 and 2 side by side at full height; QuadWindow adds panels 3
        /// and 4 as a second row, each row at half height.
        /// </summary>
        public enum DisplayLayout { DualWindow, QuadWindow };
        /// <summary>
        /// Starts as DualWindow, the enum's first value, until SetDisplayLayout changes it;
        /// InsertImage, the zoom methods and UpdateLayout all branch on it.
        /// </summary>
        private DisplayLayout m_Layout;

        public DualDisplay()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once the control is loaded: panels are sized for the current layout, and thumbnail
        /// clicks are routed to ThumbClickHandler.
        /// </summary>
        private void DualDisplay_Load(object sender, EventArgs e)
        {
            UpdateLayout();
            thumbNailImageStrip1.ThumbClickHander = ThumbClickHandler;
        }

        public void SetDisplayLayout(DisplayLayout layout)
        {

            // On leaving quad layout, the images in panels 3 and 4 are moved onto the thumbnail
            // strip before the panels are hidden.
            if (m_Layout == DisplayLayout.QuadWindow && layout == DisplayLayout.DualWindow)
            {
                // Position 5 goes straight to the thumbnail strip, so both images are added there
                // without shifting panel 2.
                InsertImage((Bitmap)displayPanel3.Image, 5);
                InsertImage((Bitmap)displayPanel4.Image, 5);
                displayPanel3.Image = null;
                displayPanel4.Image = null;
            }

            // Stored before UpdateLayout below, which reads it to choose the panel heights.
            m_Layout = layout;

            if (layout == DisplayLayout.DualWindow)
            {
                displayPanel3.Visible = false;
                displayPanel4.Visible = false;
                btnLoad3.Visible = false;
                btnSave3.Visible = false;
                btnLoad4.Visible = false;
                btnSave4.Visible = false;
            }
            else
            {
                displayPanel3.Visible = true;
                displayPanel4.Visible = true;
                btnLoad3.Visible = true;
                btnSave3.Visible = true;
                btnLoad4.Visible = true;
                btnSave4.Visible = true;
            }

            UpdateLayout();
        }

        /// <summary>
        /// The index here is zero-based (0 is displayPanel1, 3 is displayPanel4), unlike the
        /// position numbers of InsertImage and SwapImages, where panel 2 is position 2; any other
        /// value falls back to displayPanel1.
        /// </summary>
        public DisplayPanel GetDisplayPanel(int n)
        {
            switch (n)
            {
                case 0:
                    {
                        return this.displayPanel1;
                    }
                case 1:
                    {
                        return this.displayPanel2;
                    }
                case 2:
                    {
                        return this.displayPanel3;
                    }
                case 3:
                    {
                        return this.displayPanel4;
                    }
            }
            return this.displayPanel1;
        }

        /// <summary>
        /// LockImage and ReleaseImage bracket the read of panel 1's image, and the converted result
        /// is wrapped in a new Bitmap before the lock is released; the snapshot then enters at
        /// position 2 and pushes the other panels along.
        /// </summary>
        public void Snap()
        {
            displayPanel1.LockImage();
            Bitmap bmpSnap = new Bitmap(GdiBitmap.ToArgb((Bitmap)displayPanel1.Image));
            displayPanel1.ReleaseImage();
            InsertImage(bmpSnap, 2);
        }

        /// <summary>
        /// Panel 1 is left as it is; only panels 2 to 4 and the thumbnail strip are emptied.
        /// </summary>
        public void ClearAllImages()
        {
            displayPanel2.Image = null;
            displayPanel3.Image = null;
            displayPanel4.Image = null;
            displayPanel2.Invalidate();
            displayPanel3.Invalidate();
            displayPanel4.Invalidate();
            thumbNailImageStrip1.ClearAllImages();
        }

        /// <summary>
        /// Handle any type of image swap and validate that it is valid
        /// </summary>
        /// <param name="PosnSrc"></param>
        /// <param name="PosnDst"></param>
        void SwapImages(int PosnSrc, int PosnDst)
        {
            if (PosnSrc < 2)
                return;

            if (PosnDst < 2)
                return;

            if (PosnSrc == PosnDst)  //self-swap
                return;

            // Panels 2 to 4 are read by position; anything from 5 up is a thumbnail, e.g. position
            // 7 reads thumbnail 2.
            Bitmap bmpSrc;

            switch (PosnSrc)
            {
                case 0:
                case 1:
                    {
                        return;
                    }
                case 2:
                    {
                        bmpSrc = (Bitmap)displayPanel2.Image;
                        break;
                    }
                case 3:
                    {
                        bmpSrc = (Bitmap)displayPanel3.Image;
                        break;
                    }
                case 4:
                    {
                        bmpSrc = (Bitmap)displayPanel4.Image;
                        break;
                    }
                default:
                    {
                        bmpSrc = thumbNailImageStrip1.GetPicBoxImage(PosnSrc - 5);
                        break;
                    }
            }

            // Only panels can receive: a thumbnail position as destination returns here before
            // anything changes. TempBmp keeps a copy of what the destination held (null if it was
            // empty), and the destination then gets a copy of the source.
            Bitmap TempBmp;

            switch (PosnDst)
            {
                default:
                    {
                        return;
                    }
                case 2:
                    {
                        TempBmp = displayPanel2.Image != null ? new Bitmap((Bitmap)displayPanel2.Image) : null;
                        displayPanel2.Image = new Bitmap(bmpSrc);
                        displayPanel2.Invalidate();
                        break;
                    }
                case 3:
                    {
                        TempBmp = displayPanel3.Image != null ? new Bitmap((Bitmap)displayPanel3.Image) : null;
                        displayPanel3.Image = new Bitmap(bmpSrc);
                        displayPanel3.Invalidate();
                        break;
                    }
                case 4:
                    {
                        TempBmp = displayPanel4.Image != null ? new Bitmap((Bitmap)displayPanel4.Image) : null;
                        displayPanel4.Image = new Bitmap(bmpSrc);
                        displayPanel4.Invalidate();
                        break;
                    }
            }

            // The source slot receives the destination's old image, completing the exchange. A
            // thumbnail source gets it through SetPicBoxImage, so clicking thumbnail 0 while panel
            // 2 is empty moves the image up and leaves thumbnail 0 holding null.
            switch (PosnSrc)
            {
                case 0:
                case 1:
                    {
                        return;
                    }
                case 2:
                    {
                        displayPanel2.Image = TempBmp;
                        displayPanel2.Invalidate();
                        break;
                    }
                case 3:
                    {
                        displayPanel3.Image = TempBmp;
                        displayPanel3.Invalidate();
                        break;
                    }
                case 4:
                    {
                        displayPanel4.Image = TempBmp;
                        displayPanel4.Invalidate();
                        break;
                    }
                default:
                    {
                        thumbNailImageStrip1.SetPicBoxImage(PosnSrc - 5, TempBmp);
                        break;
                    }
            }
        }

        /// <summary>
        /// Insert an image at one of the top 3 positions (2,3,4) and move the others along to fill
        /// Position 5 adds the image straight to the thumbnail strip
        /// </summary>
        /// <param name="BmpNew"></param>
        /// <param name="nPosition"></param>
        public void InsertImage(Bitmap BmpNew, int nPosition)
        {
            // Positions outside 2 to 5 are ignored.
            if (nPosition < 2 || nPosition > 5)
                return;

            if (nPosition == 5)
            {
                thumbNailImageStrip1.Snap(BmpNew);
                return;
            }

            // The last visible panel (4 in quad layout, 2 in dual) is about to be overwritten or
            // shifted out, so its image goes to the strip first.
            if (m_Layout == DisplayLayout.QuadWindow)
            {
                if (displayPanel4.Image != null)
                    thumbNailImageStrip1.Snap((Bitmap)displayPanel4.Image);
            }
            else
            {
                if (displayPanel2.Image != null)
                    thumbNailImageStrip1.Snap((Bitmap)displayPanel2.Image);
            }


            // The shift runs from the far end: panel 3 is copied into 4 before panel 2 is copied
            // into 3; in the other order, panel 2's image would land in both. With A, B and C in
            // panels 2 to 4, inserting N at 2 gives N, A, B with C on the strip, and inserting N
            // at 3 gives A, N, B. Dual layout has no shift, only the push of panel 2 to the strip.
            if (m_Layout == DisplayLayout.QuadWindow)
            {
                if (nPosition < 4)
                {
                    if (displayPanel3.Image != null)
                    {
                        displayPanel4.Image = new Bitmap(displayPanel3.Image);
                        btnLoad4.Enabled = true;
                        btnSave4.Enabled = true;
                    }
                }

                if (nPosition < 3)
                {
                    if (displayPanel2.Image != null)
                    {
                        displayPanel3.Image = new Bitmap(displayPanel2.Image);
                        btnLoad3.Enabled = true;
                        btnSave3.Enabled = true;
                    }
                }
            }

            // The new bitmap is stored as given, not copied, and that panel's load and save
            // buttons are enabled.
            switch (nPosition)
            {
                default:
                    {
                        return;
                    }
                case 2:
                    {
                        displayPanel2.Image = BmpNew;
                        btnLoad2.Enabled = true;
                        btnSave2.Enabled = true;
                        break;
                    }

                case 3:
                    {
                        displayPanel3.Image = BmpNew;
                        btnLoad3.Enabled = true;
                        btnSave3.Enabled = true;
                        break;
                    }

                case 4:
                    {
                        displayPanel4.Image = BmpNew;
                        btnLoad4.Enabled = true;
                        btnSave4.Enabled = true;
                        break;
                    }
            }

            // Panels 2 to 4 take panel 1's zoom, so an inserted image shows at the same scale as
            // the source panel.
            displayPanel2.Zoom = displayPanel1.Zoom;
            displayPanel3.Zoom = displayPanel1.Zoom;
            displayPanel4.Zoom = displayPanel1.Zoom;

            displayPanel2.Invalidate();
            displayPanel3.Invalidate();
            displayPanel4.Invalidate();
        }

        /// <summary>
        /// Panels 3 and 4 are fitted only in quad layout; when hidden they keep their zoom.
        /// </summary>
        public void ZoomToFit()
        {
            displayPanel1.ZoomToFit();
            displayPanel2.ZoomToFit();
            if (m_Layout == DisplayLayout.QuadWindow)
            {
                displayPanel3.ZoomToFit();
                displayPanel4.ZoomToFit();
            }
        }

        /// <summary>
        /// Zoom steps by a factor of 1.25 and is truncated to int: 100 becomes 125, and ZoomOut
        /// takes 125 back to 100, but a zoom of 3 stays 3 because 3.75 truncates.
        /// </summary>
        public void ZoomIn()
        {
            displayPanel1.Zoom = (int)(displayPanel1.Zoom * 1.25f);
            displayPanel2.Zoom = (int)(displayPanel2.Zoom * 1.25f);
            if (m_Layout == DisplayLayout.QuadWindow)
            {
                displayPanel3.Zoom = (int)(displayPanel3.Zoom * 1.25f);
                displayPanel4.Zoom = (int)(displayPanel4.Zoom * 1.25f);
            }
            Invalidate();
        }

        public void ZoomOut()
        {
            displayPanel1.Zoom = (int)(displayPanel1.Zoom / 1.25f);
            displayPanel2.Zoom = (int)(displayPanel2.Zoom / 1.25f);
            if (m_Layout == DisplayLayout.QuadWindow)
            {
                displayPanel3.Zoom = (int)(displayPanel3.Zoom / 1.25f);
                displayPanel4.Zoom = (int)(displayPanel4.Zoom / 1.25f);
            }
            Invalidate();
        }

        /// <summary>
        /// Every resize lays the panels out again for the current layout.
        /// </summary>
        private void DualDisplay_Resize(object sender, EventArgs e)
        {
            UpdateLayout();
        }

        /// <summary>
        /// Lays the panels out in a 2-column grid with a 1-pixel gap (w) above the thumbnail strip
        /// (height h). The strip is not moved here; the designer anchors it to the bottom, left and
        /// right. With a 603 × 614 control and a 120-pixel strip: panelWidth = (603 − 3) / 2 = 300,
        /// the dual height is 614 − 122 = 492, and the quad height is (614 − 123) / 2 = 245, giving
        /// a second row at pTop = 247.
        /// </summary>
        private void UpdateLayout()
        {

            int w = 1;
            int h = thumbNailImageStrip1.Height;

            Size sz = this.Size;
            int panelWidth = (sz.Width - 3 * w) / 2;
            int panelHeight = (sz.Height - (h + 2 * w));
            // This reads displayPanel1's X before panel 1 is moved to x = 1 below; once it sits
            // there, pLeft = 1 + 300 + 1 = 302.
            int pLeft = displayPanel1.Location.X + panelWidth + w;
            int pTop = w + panelHeight + w;

            if (m_Layout == DisplayLayout.QuadWindow)
            {
                panelHeight = (sz.Height - (h + 3 * w)) / 2;
                pTop = w + panelHeight + w;
            }

            Point Pt = new Point(w, w);
            Size Szt = new Size(panelWidth, panelHeight);

            displayPanel1.Location = Pt;
            displayPanel1.Size = Szt;

            Pt = new Point(pLeft, w);
            Szt = new Size(panelWidth, panelHeight);
            displayPanel2.Location = Pt;
            displayPanel2.Size = Szt;

            //icons to save/load image as jpg/bmp
            btnLoad2.Location = new Point(pLeft + w + 2, w + 4);
            // The save button sits beside the load button, offset by the load button's width, in
            // the panel's top-left corner; panels 3 and 4 follow the same pattern below.
            btnSave2.Location = new Point(pLeft + w + btnLoad2.Width + 4, w + 4);

            // Panels 3 and 4 are only repositioned in quad layout; in dual layout they are hidden
            // and keep their last bounds.
            if (m_Layout == DisplayLayout.QuadWindow)
            {
                Pt = new Point(w, pTop);
                Szt = new Size(panelWidth, panelHeight);
                displayPanel3.Location = Pt;
                displayPanel3.Size = Szt;

                //icons to save/load image as jpg/bmp
                btnLoad3.Location = new Point(w + 2, pTop + 4);
                btnSave3.Location = new Point(w + btnLoad3.Width + 4, pTop + 4);

                Pt = new Point(pLeft, pTop);
                Szt = new Size(panelWidth, panelHeight);
                displayPanel4.Location = Pt;
                displayPanel4.Size = Szt;

                //icons to save/load image as jpg/bmp
                btnLoad4.Location = new Point(pLeft + w + 2, pTop + 4);
                btnSave4.Location = new Point(pLeft + w + btnLoad4.Width + 4, pTop + 4);
            }
        }

        /// <summary>
        /// Thumbnail n is position n + 5; an empty thumbnail is ignored, and any other is swapped
        /// with panel 2.
        /// </summary>
        private void ThumbClickHandler(int nThumb)
        {
            if (thumbNailImageStrip1.GetPicBoxImage(nThumb) == null)
                return;
            SwapImages(nThumb + 5, 2);
        }

        /// <summary>
        /// Only drags carrying an int position are accepted, as Copy; any other data shows as a
        /// no-drop.
        /// </summary>
        private void displayPanel2_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(int)))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void displayPanel3_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(int)))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void displayPanel4_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(int)))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// The int payload is taken as the source position, and SwapImages rejects positions below
        /// 2 and drops onto the panel itself.
        /// </summary>
        private void displayPanel2_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(int)))
            {
                int PosnSrc = (int)(e.Data.GetData(typeof(int)));

                SwapImages(PosnSrc, 2);
            }
            else
                e.Effect = DragDropEffects.None;
        }

        private void displayPanel3_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(int)))
            {
                int PosnSrc = (int)(e.Data.GetData(typeof(int)));

                SwapImages(PosnSrc, 3);
            }
            else
                e.Effect = DragDropEffects.None;
        }

        private void displayPanel4_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(int)))
            {
                int PosnSrc = (int)(e.Data.GetData(typeof(int)));

                SwapImages(PosnSrc, 4);
            }
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// A drag starts only from a panel that has an image, and carries that panel's own position
        /// (2) as an int, so dropping it on panel 3 or 4 swaps the two panels. DoDragDrop does not
        /// return until the drag ends.
        /// </summary>
        private void displayPanel2_MouseDown(object sender, MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (displayPanel2.Image == null)
                return;

            displayPanel2.DoDragDrop(2, DragDropEffects.Copy);
        }

        private void displayPanel3_MouseDown(object sender, MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (displayPanel3.Image == null)
                return;

            displayPanel3.DoDragDrop(3, DragDropEffects.Copy);
        }

        private void displayPanel4_MouseDown(object sender, MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (displayPanel4.Image == null)
                return;

            displayPanel4.DoDragDrop(4, DragDropEffects.Copy);
        }

        /// <summary>
        /// A copy of the file's image is returned, so the file is closed again at once and can be
        /// saved over.
        /// </summary>
        private static Bitmap LoadCopy(string szFilename)
        {
            using (Bitmap BmpFile = new Bitmap(szFilename))
                return new Bitmap(BmpFile);
        }

        /// <summary>
        /// The loaded image replaces panel 2's directly, without pushing anything to the strip, and
        /// is zoomed to fit rather than matched to panel 1's zoom.
        /// </summary>
        private void btnLoad2_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Bitmap BmpIn = LoadCopy(openFileDialog1.FileName);
                displayPanel2.Image = BmpIn;
                displayPanel2.ZoomToFit();
                displayPanel2.Invalidate();
            }
        }

        /// <summary>
        /// Nothing happens if the dialog is cancelled; otherwise panel 2's current image goes
        /// through SaveFile.
        /// </summary>
        private void btnSave2_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                SaveFile(saveFileDialog1.FileName, (Bitmap)displayPanel2.Image);
            }
        }

        private void btnLoad3_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Bitmap BmpIn = LoadCopy(openFileDialog1.FileName);
                displayPanel3.Image = BmpIn;
                displayPanel3.ZoomToFit();
                displayPanel3.Invalidate();
            }
        }

        private void btnSave3_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                SaveFile(saveFileDialog1.FileName, (Bitmap)displayPanel3.Image);
            }
        }

        private void btnLoad4_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Bitmap BmpIn = LoadCopy(openFileDialog1.FileName);
                displayPanel4.Image = BmpIn;
                displayPanel4.ZoomToFit();
                displayPanel4.Invalidate();
            }
        }

        private void btnSave4_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                SaveFile(saveFileDialog1.FileName, (Bitmap)displayPanel4.Image);
            }
        }

        /// <summary>
        /// Returns false when the path check fails or the JPEG or TIFF write throws; the exception message
        /// is shown to the user, not rethrown.
        /// </summary>
        private bool SaveFile(string szFilename, Bitmap bmp)
        {

            if (!FileIOTools.VerifySavePath(szFilename, false))
                return false;

            // The format comes from the current user settings, not from the extension of the
            // chosen file name.
            if (UserSettings.Settings<CaptureUserSettings.Settings>.Current.SaveOptions.File.SaveFormat.Value == CaptureUserSettings.Settings.SaveFormat.FileType.Jpeg)
            {

                try
                {
                    FileIOTools.SaveJPG(szFilename, bmp);

                }
                catch (Exception ex)
                {
                    MessageBox.Show("Problem saving JPEG. Message:" + ex.Message);
                    return false;
                }
            }
            else
            {
                try
                {
                    FileIOTools.SaveTIFF(szFilename, bmp);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Problem saving TIFF. Message:" + ex.Message);
                    return false;
                }
            }

            return true;
        }
    }
}
