/*
 * Exercises the licensed modules of the main window by calling its handlers through
 * MainFormHarness, each harness opened with the module field that the test needs. Timelapse runs
 * are stepped by calling the tick handler directly rather than waiting for the timer, and the
 * results are read as files on disk and status texts. Flat-field correction is created alone by
 * reflection and run on a synthetic vignetted frame, with no window involved. SaveFormat lives in
 * the shared settings, so tests that rely on it either set it or put it back to 0.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using S = UserSettings.Settings<CaptureUserSettings.Settings>;
using STOP = CaptureUserSettings.Settings.STOPCONDITIONS;

namespace Capture.Tests
{
    /// <summary>Licensed modules of the main window: timelapse, save options, flat-field correction, image comparison.</summary>
    public class ModulesTests
    {
        /// <summary>
        /// Lists every file under a folder, subfolders included, as bare names sorted by name, so a
        /// numbered sequence compares in order whatever order the file system returns.
        /// </summary>
        static string[] Files(string dir) => Directory.GetFiles(dir, "*", SearchOption.AllDirectories).Select(Path.GetFileName).OrderBy(n => n).ToArray();

        [Fact]
        public void TimelapseStopsByItselfAfterTheCountAndAfterTheTime()
        {
            // The harness is opened with m_bTimelapseVideoModule passed, the module that owns the
            // timelapse and video buttons used below.
            using (var h = new MainFormHarness(true, "m_bTimelapseVideoModule"))
            {
                var tl = S.Current.SaveOptions.TimeLapse;
                S.Current.SaveOptions.File.SavePath.Value = TestData.NewFolder();
                // An interval of 1 with unit 0 gives the 1000 ms timer interval checked further
                // down.
                tl.SeqTimeInterval.Value = 1;
                tl.SeqTimeUnit.Value = 0;
                var timer = h.Control<System.Windows.Forms.Timer>("timerSeqCapture");

                // a first save that meets the stop condition ends the run, and its text stays
                tl.StopTimeCondition.Value = (int)STOP.STOPAFTER_REPETITIONS;
                tl.SeqNumberFiles.Value = 1;
                // Each run gets a fresh TimelapsePath, so the file count sees only that run's
                // frames.
                tl.TimelapsePath.Value = TestData.NewFolder();
                h.Do("btnCaptureTimelapse_Click", null, EventArgs.Empty);
                Assert.False(timer.Enabled);
                Assert.Single(Files(tl.TimelapsePath.Value));
                Assert.Equal("Timelapse Complete", h.Control<ToolStripStatusLabel>("lblSeqCount").Text);

                // With a count of 3, the click saves the first frame and starts the timer. The
                // first tick saves the second frame and the next saves the third and stops the
                // timer. A tick with the timer off adds nothing, so exactly Timelapse0001 to
                // Timelapse0003 exist.
                tl.SeqNumberFiles.Value = 3;
                tl.TimelapsePath.Value = TestData.NewFolder();
                h.Do("btnCaptureTimelapse_Click", null, EventArgs.Empty);
                Assert.True(timer.Enabled);
                Assert.Equal(1000, timer.Interval);
                h.Do("timerSeqCapture_Tick", null, EventArgs.Empty);
                Assert.True(timer.Enabled);
                h.Do("timerSeqCapture_Tick", null, EventArgs.Empty);
                Assert.False(timer.Enabled);
                h.Do("timerSeqCapture_Tick", null, EventArgs.Empty);
                Assert.Equal(new[] { "Timelapse0001.jpg", "Timelapse0002.jpg", "Timelapse0003.jpg" }, Files(tl.TimelapsePath.Value));

                // The run now stops after 1 second (unit 0). The click saves one frame, and a tick
                // inside the second saves another and keeps the timer running. After the sleep,
                // the next tick saves a third frame and stops the timer, giving three files.
                tl.StopTimeCondition.Value = (int)STOP.STOPAFTER_TIMEPERIOD;
                tl.StopTimeInterval.Value = 1;
                tl.StopTimeUnit.Value = 0;
                tl.TimelapsePath.Value = TestData.NewFolder();
                h.Do("btnCaptureTimelapse_Click", null, EventArgs.Empty);
                h.Do("timerSeqCapture_Tick", null, EventArgs.Empty);
                Assert.True(timer.Enabled);
                // Sleeping 1100 ms carries the run about 100 ms past its 1 s limit, so the next
                // tick is certain to find the time used up.
                Thread.Sleep(1100);
                h.Do("timerSeqCapture_Tick", null, EventArgs.Empty);
                Assert.False(timer.Enabled);
                Assert.Equal(3, Files(tl.TimelapsePath.Value).Length);
            }
        }

        [Fact]
        public void CaptureVideoFromTheFirstSecondUntilPressedAgain()
        {
            using (var h = new MainFormHarness(true, "m_bTimelapseVideoModule"))
            {
                var video = S.Current.SaveOptions.Video;
                var status = h.Control<ToolStripStatusLabel>("lblSeqCount");
                // Recording into this path does not start. One message box is answered,
                // IsCapturingVideo stays false and the status text stays empty.
                video.VideoPath.Value = "/proc/gallafen";
                var answered = MainFormHarness.Answer(DialogResult.OK);
                h.Do("btnCaptureVideo_Click", null, EventArgs.Empty);
                Assert.True(answered[0]);
                Assert.False((bool)h.Do("IsCapturingVideo"));
                Assert.Equal("", status.Text);

                video.VideoPath.Value = TestData.NewFolder();
                // A new FPSCounter is placed in m_FPSCounter on the UI thread before recording
                // starts.
                MainFormHarness.Ui(() => MainFormHarness.Set(h.Form, "m_FPSCounter", new FPSCounter()));
                h.Do("btnCaptureVideo_Click", null, EventArgs.Empty);
                Assert.True((bool)h.Do("IsCapturingVideo"));
                // Pumping messages for 500 ms on the UI thread lets frames reach the recording
                // between the two presses.
                MainFormHarness.Ui(() => MainFormHarness.Pump(500));
                h.Do("btnCaptureVideo_Click", null, EventArgs.Empty);
                Assert.Equal("Video Stopped", status.Text);
                // Exactly one .avi file must exist, and its first four bytes must be "RIFF", the
                // container header that AVI files begin with.
                var avi = File.ReadAllBytes(Assert.Single(Directory.GetFiles(video.VideoPath.Value, "*.avi")));
                Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(avi, 0, 4));
            }
        }

        [Fact]
        public void SaveOptionsFromConfigureSequenceAreUsedByTheNextSnapshot()
        {
            using (var h = new MainFormHarness(true))
            {
                var dir = TestData.NewFolder();
                try
                {
                    // The callback fills the save options dialog with the folder, the base name
                    // "slide" and format index 1, then clicks OK. The dialog returns true when it
                    // is closed that way.
                    Assert.True(h.Dialog<FormSaveOptions>("btnConfigureSequence_Click", d =>
                    {
                        ((TextBox)MainFormHarness.Get(d, "tbSavePath")).Text = dir;
                        ((TextBox)MainFormHarness.Get(d, "tbFileName")).Text = "slide";
                        ((ComboBox)MainFormHarness.Get(d, "cbFormat")).SelectedIndex = 1;
                        ((Button)MainFormHarness.Get(d, "btnOK")).PerformClick();
                    }));
                    // The next snapshot takes those options: its name starts with "slide" and ends
                    // in .tiff for format index 1.
                    h.Do("btnSnapshot_Click", null, EventArgs.Empty);
                    var file = Assert.Single(Directory.GetFiles(dir));
                    Assert.StartsWith("slide", Path.GetFileName(file));
                    Assert.EndsWith(".tiff", file);
                    var head = File.ReadAllBytes(file);
                    // A TIFF begins with the byte-order mark II or MM, so two equal first bytes
                    // that are 'I' or 'M' show that the content is TIFF and not just the name.
                    Assert.True(head[0] == head[1] && (head[0] == 'I' || head[0] == 'M'), "not a TIFF");
                }
                finally
                {
                    // The format is put back to 0 even when an assertion fails, because the
                    // settings outlive this test.
                    S.Current.SaveOptions.File.SaveFormat.Value = 0;
                }
            }
        }

        [Fact]
        public unsafe void FlatFieldCorrectionFlattensAVignettedFrame()
        {
            // The 160×120 frame is built in place with three channels per pixel.
            const int W = 160, H = 120;
            // Grey falls off with squared distance from the centre (80, 60), divided by the
            // corner's squared distance 80² + 60² = 10000. At the centre this gives 200, and at
            // corner (0, 0) it gives 200 - 100·10000/10000 = 100.
            ZENNERIO.ImgDisp Vignetted()
            {
                var img = new ZENNERIO.ImgDisp();
                img.Create(W, H, 3);
                for (int y = 0; y < H; y++)
                {
                    byte* p = img.GetDataPtr(y);
                    for (int x = 0; x < W; x++, p += 3)
                        p[0] = p[1] = p[2] = (byte)(200 - 100 * ((x - W / 2.0) * (x - W / 2.0) + (y - H / 2.0) * (y - H / 2.0)) / (W * W / 4.0 + H * H / 4.0));
                }
                return img;
            }
            // The processing class is created by its type name from MainForm's assembly, so no
            // window is needed.
            var ffc = Activator.CreateInstance(typeof(MainForm).Assembly.GetType("Capture.FlatFieldCorrectionProcessing"));
            // One vignetted frame becomes the flat field. A second, identical frame is then
            // corrected in place through the IntPtr overload, which takes width, pitch, height and
            // 3 channels.
            Assert.True((bool)MainFormHarness.Call(ffc, "CaptureFlatField", Vignetted()));
            var frame = Vignetted();
            var apply = ffc.GetType().GetMethod("ApplyFlatFieldCorrection", new[] { typeof(IntPtr), typeof(int), typeof(int), typeof(int), typeof(int) });
            Assert.True((bool)apply.Invoke(ffc, new object[] { (IntPtr)frame.GetDataPtr(), W, frame.Pitch(), H, 3 }));
            // 200 at the centre and 100 at the corners before; the smoothed gain map leaves the edge rows short
            for (int y = 16; y < H - 16; y++)
                for (int x = 16; x < W - 16; x++)
                    Assert.InRange(frame.GetDataPtr(x, y)[1], 185, 210);

            // the average behind the gain limits samples the whole width: black left half, 200 right
            for (int y = 0; y < H; y++)
                for (int x = 0; x < W; x++)
                    frame.GetDataPtr(x, y)[0] = (byte)(x < W / 2 ? 0 : 200);
            // Over the whole width, channel 0 averages (80·0 + 80·200) / 160 = 100, which is the
            // first value ImageAverage returns.
            Assert.Equal(100f, ((float[])MainFormHarness.Call(ffc, "ImageAverage", frame, 4))[0]);
        }

        [Fact]
        public void DualAndQuadSwitchTheComparisonViewAndSnapshotsGoToItsPanels()
        {
            using (var h = new MainFormHarness(true, "m_bImgComparisonModule"))
            {
                var dd = h.Control<DualDisplay>("dualDisplay1");
                // The panel helper reads a display panel's image on the UI thread.
                Func<int, Image> panel = n => MainFormHarness.Ui(() => dd.GetDisplayPanel(n).Image);
                // Dual mode shows the comparison view, hides the single display panel and keeps
                // panel 2 hidden.
                h.Do("btnImgComparisonDual_Click", null, EventArgs.Empty);
                Assert.True(dd.Visible);
                Assert.False(h.Control<ZENNERIO.DisplayPanel>("displayPanel").Visible);
                Assert.False(dd.GetDisplayPanel(2).Visible);
                // In dual mode the snapshot lands in panel 1, whose pixel at (600, 480) must have
                // green between 120 and 135.
                h.Do("btnSnapshot_Click", null, EventArgs.Empty);
                var first = panel(1);
                Assert.InRange(MainFormHarness.Ui(() => ((Bitmap)first).GetPixel(600, 480)).G, 120, 135);

                // Quad mode shows panel 2. The next snapshot replaces panel 1's image and leaves
                // panel 2 with an image too.
                h.Do("btnImgComparisonQuad_Click", null, EventArgs.Empty);
                Assert.True(dd.GetDisplayPanel(2).Visible);
                h.Do("btnSnapshot_Click", null, EventArgs.Empty);
                Assert.NotSame(first, panel(1));
                Assert.NotNull(panel(2));

                // a panel saved with TIFF chosen
                S.Current.SaveOptions.File.SaveFormat.Value = 1;
                // The assignment inside the call also points SavePath at the new folder.
                var file = Path.Combine(S.Current.SaveOptions.File.SavePath.Value = TestData.NewFolder(), "panel.tiff");
                var second = panel(2);
                // The comparison view's own SaveFile writes panel 2's bitmap. The file is reopened
                // inside a using block so it is released, and its RawFormat must be TIFF.
                Assert.True(MainFormHarness.Ui(() => (bool)MainFormHarness.Call(dd, "SaveFile", file, (Bitmap)second)));
                Assert.Equal(ImageFormat.Tiff, MainFormHarness.Ui(() => { using (var t = Image.FromFile(file)) return t.RawFormat; }));

                // back to dual, panel 3 goes to the strip; a click on its thumbnail swaps it into panel 2
                h.Do("btnImgComparisonDual_Click", null, EventArgs.Empty);
                var shown = panel(1);
                var thumbs = (PictureBox[])MainFormHarness.Get(MainFormHarness.Get(dd, "thumbNailImageStrip1"), "m_PBoxes");
                // OnClick is invoked directly on the first thumbnail; the check is that the image
                // returned for panel 1 is no longer the one shown before the click.
                MainFormHarness.Ui(() => MainFormHarness.Call(thumbs[0], "OnClick", EventArgs.Empty));
                Assert.NotSame(shown, panel(1));

                // Turning comparison off hides the view and leaves panel 1 with no image.
                h.Do("btnImgComparisonOff_Click", null, EventArgs.Empty);
                Assert.False(dd.Visible);
                Assert.Null(panel(1));
            }
        }
    }
}
