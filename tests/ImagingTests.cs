/*
 * Exercises the ZENNERIO imaging classes directly and, where the main window is involved, through
 * MainFormHarness. Picture and PictureFile make known images in memory or on disk, Pixel reads raw
 * bytes from an ImgDisp buffer, and Load replays the annotation load path. The tests cover overlay
 * drawing into a bitmap, fit-to-window zoom, the length label for each unit, circle finding by
 * AutoCalibrate, and grey conversion and histogram stretch applied in place to a frame buffer.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Xunit;
using ZENNERIO;
using S = UserSettings.Settings<CaptureUserSettings.Settings>;

namespace Capture.Tests
{
    /// <summary>The ZENNERIO imaging library: overlays, measuring, auto calibration, native pixel functions.</summary>
    public class ImagingTests
    {
        static unsafe byte[] Pixel(ImgDisp img, int x, int y)
        {
            // Reads the first three bytes at (x, y), which are blue, green and red; the image
            // needs at least three channels.
            byte* p = img.GetDataPtr(x, y);
            return new[] { p[0], p[1], p[2] };
        }

        static ImgDisp Picture(int w, int h, Action<Graphics> draw)
        {
            using (var bmp = new Bitmap(w, h, PixelFormat.Format32bppArgb))
            {
                using (var g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.Black);
                    draw(g);
                }
                var img = new ImgDisp();
                // Three channels. Copy brings the drawn ARGB bitmap into this buffer; the bitmap
                // is then disposed and only the ImgDisp is returned.
                img.Create(w, h, 3);
                img.Copy(bmp);
                return img;
            }
        }

        [Fact]
        public void OverlayRenderToBitmapBurnsTheLineIntoTheImageBuffer()
        {
            var img = Picture(60, 40, g => { });
            var panel = new DisplayPanel();
            var line = new OverlayLine { Color = Color.Red, Thickness = 3 };
            // The line runs from (10, 20) to (50, 20) and is 3 pixels thick. The checks hit its
            // middle and a point just inside its start, then a point 10 pixels below and one past
            // its end, which must stay black.
            panel.OverlayAdd(line, new Point(10, 20));
            line.MovePoint(1, new Point(50, 20));
            panel.OverlayRenderToBitmap(img.m_Bitmap);
            Assert.Equal(new byte[] { 0, 0, 255 }, Pixel(img, 30, 20));   // BGR
            Assert.Equal(new byte[] { 0, 0, 255 }, Pixel(img, 12, 20));
            Assert.Equal(new byte[] { 0, 0, 0 }, Pixel(img, 30, 30));
            Assert.Equal(new byte[] { 0, 0, 0 }, Pixel(img, 55, 20));
        }

        /// <summary>Writes a picture file of one colour; Mono loads a PNG written from 32-bit ARGB as 32-bit.</summary>
        static string PictureFile(int w, int h, Color c)
        {
            // A new GUID name on each call keeps files from different tests apart.
            string path = System.IO.Path.Combine(TestData.Root, Guid.NewGuid().ToString("N") + ".png");
            using (var bmp = new Bitmap(w, h, PixelFormat.Format32bppArgb))
            {
                using (var g = Graphics.FromImage(bmp))
                    g.Clear(c);
                bmp.Save(path, ImageFormat.Png);
            }
            return path;
        }

        /// <summary>What the annotation Load button does once its dialog has given a file.</summary>
        static DisplayPanel Load(MainFormHarness h, string path)
        {
            // Both flags are set before LoadFile because this helper calls LoadFile without going
            // through the button handler.
            MainFormHarness.Set(h.Form, "m_bUpdateDisplay", false);
            MainFormHarness.Set(h.Form, "m_bIsAnnotating", true);
            Assert.True((bool)h.Do("LoadFile", path));
            var panel = h.Control<DisplayPanel>("displayPanel");
            MainFormHarness.Ui(() => panel.ZoomToFit());
            return panel;
        }

        [Fact]
        public void LoadedPictureShowsInTheMainPanelAndFits()
        {
            using (var h = new MainFormHarness(true, "m_bAnnotationModule"))
            {
                var panel = Load(h, PictureFile(400, 300, Color.FromArgb(10, 20, 30)));
                // The shown bitmap's Tag holds the ImgDisp behind it, which must be one of the
                // form's annotated images. FromArgb(10, 20, 30) reads back as bytes 30, 20, 10.
                var shown = (ImgDisp)((Bitmap)panel.Image).Tag;
                Assert.Contains(shown, (ImgDisp[])MainFormHarness.Get(h.Form, "m_ImgAnnotated"));
                Assert.Equal(new byte[] { 30, 20, 10 }, Pixel(shown, 200, 150));
                int z = panel.Zoom;
                // Zoom z is a percentage. For an 800 x 500 panel, z 166 gives 664 x 498, which
                // fits, while 168 gives 504 rows, which does not. z + 1 may still fit, since only
                // two percent more must overfill.
                Assert.True(400 * z / 100 <= panel.Width && 300 * z / 100 <= panel.Height, "zoom " + z + " overfills " + panel.Size);
                Assert.True(400 * (z + 2) / 100 > panel.Width || 300 * (z + 2) / 100 > panel.Height, "zoom " + z + " underfills " + panel.Size);
            }
        }

        /// <summary>
        /// A line drawn with the mouse in the main window is labelled with its length in the
        /// objective's unit at that unit's precision: compared with the expected text drawn alone.
        /// </summary>
        [Fact]
        public void MeasureLineShowsItsLengthInTheObjectivesUnit()
        {
            using (var h = new MainFormHarness(true, "m_bAnnotationModule"))
            {
                S.Current.Annotations.AnnotateOptionsPrecisionMicrons.Value = 1;
                S.Current.Annotations.AnnotateOptionsPrecisionMillimeters.Value = 3;
                S.Current.Annotations.AnnotateOptionsPrecisionCentimeters.Value = 2;
                var panel = Load(h, PictureFile(300, 100, Color.Black));
                // 240 pixels at 25 µm are 6000 µm, 6 mm or 0.6 cm, written with the 1, 3 and 2
                // decimals set above.
                var cases = new[] { (Overlay.SCALEUNITS.UNITS_MICRON, "6000.0 µm"), (Overlay.SCALEUNITS.UNITS_MM, "6.000 mm"), (Overlay.SCALEUNITS.UNITS_CM, "0.60 cm") };
                foreach (var (units, text) in cases)
                    MainFormHarness.Ui(() =>
                    {
                        var mag = h.Control<ToolStripComboBox>("tsComboMagnification");
                        // Only this objective is listed, so selecting index 0 sets the scale used
                        // for the line.
                        mag.Items.Clear();
                        mag.Items.Add(new Objective("x10", 10, 0.04) { ScaleBarUnits = units }); // 25 µm a pixel
                        mag.SelectedIndex = 0;
                        h.Control<ToolStripButton>("tsbtnAnnotateDrawLine").Checked = true;
                        panel.OverlayClear();
                        panel.Zoom = 100;
                        // At zoom 100, subtracting the image position under the panel's top-left
                        // makes the mouse events land on image points (20, 40) and (260, 40).
                        Point o = panel.GetPixelCoord(0, 0);
                        foreach (var (m, x) in new[] { ("OnMouseDown", 20), ("OnMouseMove", 260), ("OnMouseUp", 260) })
                            MainFormHarness.Call(panel, m, new MouseEventArgs(MouseButtons.Left, 1, x - o.X, 40 - o.Y, 0));
                        var line = (OverlayLine)panel.GetFirstOverlayOfType(typeof(OverlayLine));
                        Assert.Equal(240, line.GetLength());

                        var expected = new DisplayPanel();
                        // The same text, colour and size is drawn alone at (144, 44). Rows from 44
                        // down, below the line at row 40, must match the measured render pixel for
                        // pixel.
                        expected.OverlayAdd(new OverlayText(text) { Color = line.Color, FontSize = line.FontSize }, new Point(144, 44));
                        Bitmap a = new Bitmap(300, 100), b = new Bitmap(300, 100);
                        panel.OverlayRenderToBitmap(a);
                        expected.OverlayRenderToBitmap(b);
                        int differ = 0;
                        for (int y = 44; y < 100; y++)
                            for (int x = 0; x < 300; x++)
                                if (a.GetPixel(x, y) != b.GetPixel(x, y)) differ++;
                        Assert.True(differ == 0, units + ": label is not \"" + text + "\"");
                    });
            }
        }

        [Fact]
        public void AutoCalibrateFindsADrawnCircle()
        {
            var img = Picture(100, 90, g =>
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                // A white disc centred at (47, 42) with radius 25 and an anti-aliased edge.
                g.FillEllipse(Brushes.White, 47 - 25, 42 - 25, 50, 50);
            });
            var ac = new AutoCalibrate();
            ac.Init(img);
            CIRCLE best = new CIRCLE();
            for (int r = 10; r < 36; r += 3) // coarse, then fine about the best, as the calibration worker does
                if (ac.FindCircle(r, 12, 88, 11, 79) && ac.BestCircle.Q > best.Q)
                    best = ac.BestCircle;
            // The fine pass tries 0.95 to 1.05 of the coarse radius within 10 pixels of its
            // centre: a coarse 25 gives radii 23 to 26. Using >= lets a later radius replace an
            // equal best.
            for (int r = (int)(best.Radius * 0.95); r < best.Radius * 1.05; r++)
                if (ac.FindCircleFine(r, best.X - 10, best.X + 10, best.Y - 10, best.Y + 10) && ac.BestCircle.Q >= best.Q)
                    best = ac.BestCircle;
            // The centre must be within one pixel, and the radius within one, of the drawn disc.
            Assert.InRange(best.X, 46, 48);
            Assert.InRange(best.Y, 41, 43);
            Assert.InRange(best.Radius, 24.0, 26.0);

            // No circle is found on an all-black picture.
            ac.Init(Picture(100, 90, g => { }));
            Assert.False(ac.FindCircle(25, 12, 88, 11, 79));
        }

        /// <summary>The live frame's mono and histogram-stretch steps, through the native stand-in.</summary>
        [Fact]
        public unsafe void GreyConversionAndHistStretchChangeTheFrameInPlace()
        {
            var img = new ImgDisp();
            img.Create(3, 2, 3); // pitch 12: rows are padded
            // Three BGR pixels, pure blue, pure red and (40, 117, 195), written into both rows.
            byte[] bgr = { 255, 0, 0, 0, 0, 255, 40, 117, 195 };
            for (int y = 0; y < 2; y++)
                for (int i = 0; i < 9; i++)
                    img.GetDataPtr(y)[i] = bgr[i];
            // The callback data points at the ImgDisp buffer itself, so both calls below change
            // img in place.
            var cb = new CaptureDevice.CBDATA { CapImg = new CaptureDevice.CAPIMG { pYData = (IntPtr)img.GetDataPtr(), nWidth = 3, nHeight = 2, nPitch = img.Pitch(), nChannels = 3 } };

            ImgDisp.ConvertToGrey(ref cb);
            // Blue 255 gives .114 * 255 = 29, and red 255 gives .299 * 255 = 76.
            Assert.Equal(new byte[] { 29, 29, 29 }, Pixel(img, 0, 1));
            Assert.Equal(new byte[] { 76, 76, 76 }, Pixel(img, 1, 1));
            Assert.Equal(new byte[] { 132, 132, 132 }, Pixel(img, 2, 1)); // .114*40 + .587*117 + .299*195

            // Only row 1 is refilled with colour; row 0 keeps its grey values and is not checked.
            for (int i = 0; i < 9; i++)
                img.GetDataPtr(1)[i] = bgr[i];
            ImgDisp.HistStretch(ref cb, 10, 50); // grey levels 40..195 become 0..255
            // The middle byte 117 becomes (117 - 40) * 255 / 155 = 126.7, read as 126. Values
            // outside 40..195 clamp, so 255 stays 255 and 0 stays 0.
            Assert.Equal(new byte[] { 0, 126, 255 }, Pixel(img, 2, 1));
            Assert.Equal(new byte[] { 255, 0, 0 }, Pixel(img, 0, 1));
        }
    }
}
