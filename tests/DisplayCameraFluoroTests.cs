/*
 * Opens the main window through MainFormHarness and checks its display, camera and fluorescence
 * controls by what reaches the screen, the camera, the settings and the microscope driver. Form
 * handlers are invoked by name through h.Do, h.Dialog and Call, and private fields are read with
 * Get. Px, Cam and CompositorChannel turn the displayed picture, a camera parameter and the
 * compositor's channel into values to assert on. Screen checks poll with h.Wait because frames
 * arrive asynchronously. Tests that change the microscope, the camera or shared settings put them
 * back, or close the driver, before they end.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CaptureUserSettings;
using CH = CaptureUserSettings.FLUOR_CHANNEL;
using NiMicNET;
using Xunit;
using ZENNERIO;
using static Capture.Tests.MainFormHarness;
using P = ZENNERIO.CaptureDevice.VXCAMPARAM;
using S = UserSettings.Settings<CaptureUserSettings.Settings>;

namespace Capture.Tests
{
    /// <summary>
    /// Display, camera and fluorescence jobs of the main window, with the camera stand-in live. Its
    /// picture is red on the left, blue on the right and greener downwards.
    /// </summary>
    public class DisplayCameraFluoroTests
    {
        /// <summary>A pixel of the picture on screen; call on the UI thread.</summary>
        static Color Px(DisplayPanel dp, int x, int y)
        {
            // The image is locked before dp.Image is read and released in finally after the pixel
            // is taken. ToArgb may return img itself, so only a separate copy is disposed.
            dp.LockImage();
            Bitmap img = (Bitmap)dp.Image, argb = GdiBitmap.ToArgb(img);
            try { return argb.GetPixel(x, y); }
            finally { if (argb != img) argb.Dispose(); dp.ReleaseImage(); }
        }

        static int Cam(MainFormHarness h, P p)
        {
            // The result of GetCamParameter is ignored, so a failed read returns 0.
            int v = 0;
            h.Control<CaptureManager>("m_CapMngr").Device(0).GetCamParameter(p, ref v);
            return v;
        }

        static CH CompositorChannel(MainFormHarness h)
        {
            object c = Get(h.Form, "_FlouroCompositor");
            // _FlouroCompositor and its CurrentChannel property are reached by reflection, so a
            // rename breaks this at run time rather than at compile time.
            return (CH)c.GetType().GetProperty("CurrentChannel").GetValue(c);
        }

        [Fact]
        public void ChosenChannelComesBackAfterTheSettingsAreSavedAndReloaded()
        {
            // Closed first so that the harness opens the driver itself and the wheel position
            // comes only from what the form sets.
            GallafenNiMic.Close();
            Ui(() => S.Manager.SetUser(UserSettings.User.Factory.CreateDefault()));
            try
            {
                using (var h = new MainFormHarness(true, "m_bFluorescenceModule", "m_bMicroscopeModule"))
                {
                    var channel = h.Control<ComboColour>("tsComboChannel");
                    // Index 0 puts the filter wheel at 5. Index 3 both stores 3 in the
                    // fluorescence channel setting and moves the wheel to 3.
                    Ui(() => channel.SelectedIndex = 0);
                    Assert.Equal(5ul, GallafenNiMic.GetFilterWheel());
                    Ui(() => channel.SelectedIndex = 3);
                    Assert.Equal(3, S.Current.FluoroChannel.FluroChannel.Value);
                    Assert.Equal(3ul, GallafenNiMic.GetFilterWheel());
                    // The second window must read back what is saved here.
                    h.Do("DoSaveSettings", false);
                }
                GallafenNiMic.Close();
                Ui(() =>
                {
                    // The in-memory value is put back to 0 and the default user set again, so a 3
                    // seen by the next window can only come from the saved settings.
                    S.Current.FluoroChannel.FluroChannel.Value = 0;
                    S.Manager.SetUser(UserSettings.User.Factory.CreateDefault());
                });
                using (var h = new MainFormHarness(true, "m_bFluorescenceModule", "m_bMicroscopeModule"))
                {
                    // On start-up, index 3 is expected to put CH.RED in the compositor and to
                    // drive the wheel to 3 again.
                    Assert.Equal(3, h.Control<ComboColour>("tsComboChannel").SelectedIndex);
                    Assert.Equal(CH.RED, CompositorChannel(h));
                    Assert.Equal(3ul, GallafenNiMic.GetFilterWheel());
                }
            }
            finally { GallafenNiMic.Close(); }
        }

        [Fact]
        public void DisplayMirrorsZoomsGoesFullScreenAndBackAndSetsInterpolation()
        {
            using (var h = new MainFormHarness(true))
            {
                var dp = h.Control<DisplayPanel>("displayPanel");
                CheckBox mx = h.Control<CheckBox>("cbMirrorX"), my = h.Control<CheckBox>("cbMirrorY");
                Ui(() => mx.Checked = my.Checked = false);
                // Unmirrored, pixel (10, 10) is red and low in green. Mirroring X brings the blue
                // side there; mirroring Y as well brings the green bottom there.
                h.Wait(() => Px(dp, 10, 10) is var p && p.R > p.B && p.G < 64);
                Ui(() => mx.Checked = true);
                h.Wait(() => Px(dp, 10, 10) is var p && p.B > p.R && p.G < 64);
                Ui(() => my.Checked = true);
                h.Wait(() => Px(dp, 10, 10) is var p && p.B > p.R && p.G > 192);

                h.Do("btnZoomFit_Click", null, EventArgs.Empty);
                int fit = dp.Zoom;
                // A wheel delta of 120 at (100, 100) zooms in from the fitted zoom, and the second
                // fit must give exactly the first fit's value.
                Ui(() => Call(dp, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 100, 100, 120)));
                Assert.True(dp.Zoom > fit);
                h.Do("btnZoomFit_Click", null, EventArgs.Empty);
                Assert.Equal(fit, dp.Zoom);

                var split = h.Control<SplitContainer>("splitContainer1");
                // Escape when not in full screen must leave it off. btnUnmaximise enters full
                // screen and collapses the left panel, and Escape then restores both.
                h.Do("MainForm_KeyDown", h.Form, new KeyEventArgs(Keys.Escape));
                Assert.False((bool)Get(h.Form, "m_bIsFullScreen"));
                h.Do("btnUnmaximise_Click", null, EventArgs.Empty);
                Assert.True((bool)Get(h.Form, "m_bIsFullScreen"));
                Assert.True(split.Panel1Collapsed);
                h.Do("MainForm_KeyDown", h.Form, new KeyEventArgs(Keys.Escape));
                Assert.False((bool)Get(h.Form, "m_bIsFullScreen"));
                Assert.False(split.Panel1Collapsed);

                h.Do("toolStripMenuItemNearestNeighbour_Click", null, EventArgs.Empty);
                Assert.Equal(InterpolationMode.NearestNeighbor, dp.InterpolationMode);
                // Nearest-neighbour is stored as display quality mode 5, and high-quality bilinear
                // as 6.
                Assert.Equal(5, S.Current.Main.nDisplayQualityMode.Value);
                h.Do("toolStripMenuItemBilinear_Click", null, EventArgs.Empty);
                Assert.Equal(InterpolationMode.HighQualityBilinear, dp.InterpolationMode);
                Assert.Equal(6, S.Current.Main.nDisplayQualityMode.Value);
                // Mirroring is cleared so that the window is left unflipped.
                Ui(() => mx.Checked = my.Checked = false);
            }
        }

        [Fact]
        public void CameraControlsOnTheMainWindowReachTheCamera()
        {
            using (var h = new MainFormHarness(true))
            {
                var dp = h.Control<DisplayPanel>("displayPanel");
                var dev = h.Control<CaptureManager>("m_CapMngr").Device(0);
                try
                {
                    var mono = h.Control<CheckBox>("cbMonoMode");
                    // Mono mode stores 1 in nMonoMode and makes pixel (650, 110) grey; clearing it
                    // brings colour back there.
                    Ui(() => mono.Checked = true);
                    Assert.Equal(1, S.Current.CameraConfig.nMonoMode.Value);
                    h.Wait(() => Px(dp, 650, 110) is var p && p.R == p.G && p.G == p.B);
                    Ui(() => mono.Checked = false);
                    h.Wait(() => Px(dp, 650, 110) is var p && p.R != p.G);

                    Assert.True(h.Dialog<FormConfigCamera>("btnConfigureCamera_Click", f =>
                    {
                        var gain = (NumericUpDown)Get(f, "nudGain");
                        // Gain 6 goes to set 1 and 12 to set 2. Loading set 1 puts 60 on the
                        // camera and 6 back in the box, so the camera value is ten times the box
                        // value.
                        gain.Value = 6;
                        Call(f, "btnSaveSet1_Click", null, EventArgs.Empty);
                        gain.Value = 12;
                        Call(f, "btnSaveSet2_Click", null, EventArgs.Empty);
                        Call(f, "btnLoadSet1_Click", null, EventArgs.Empty);
                        Assert.Equal(60, Cam(h, P.VXCP_SENSOR_GAIN));
                        Assert.Equal(6m, gain.Value);
                        Call(f, "btnLoadSet2_Click", null, EventArgs.Empty);
                        Assert.Equal(120, Cam(h, P.VXCP_SENSOR_GAIN));
                        ((CheckBox)Get(f, "cbAutoExposure")).Checked = true;
                        // each number box's whole range is taken by its trackbar
                        var hist = (NumericUpDown)Get(f, "nudHistBrightness");
                        hist.Value = hist.Maximum;
                        hist.Value = 0;
                        var gamma = (NumericUpDown)Get(f, "nudGamma");
                        gamma.Value = gamma.Minimum;
                        // The gamma box's minimum is expected to put tbGamma at 7.
                        Assert.Equal(7, ((TrackBar)Get(f, "tbGamma")).Value);
                        gamma.Value = 1;
                        // a camera white balance above the trackbar's 300
                        dev.SetCamParameter(P.VXCP_AUTOWHITEBALANCE_RED, 400);
                        // The trackbar must take the camera's 400 rather than cap it, and
                        // m_bValueAutoChanged must be false once the update has run.
                        Call(f, "UpdateWhiteBalanceFromCamera");
                        Assert.Equal(400, ((TrackBar)Get(f, "tbRedGain")).Value);
                        Assert.False((bool)Get(f, "m_bValueAutoChanged"));
                    }));
                    // After the dialog closes, the main form is enabled again and the stored gain
                    // is 120, from set 2, the last set loaded.
                    Assert.True(h.Form.Enabled);
                    Assert.Equal(120, Settings.CameraSettingsModule.Current.Gain.Value);

                    var tb = h.Control<TrackBar>("tbAutoExposureTarget");
                    Assert.True(tb.Enabled);
                    // Each plus or minus click moves the auto-exposure target by one: 200 + 1 + 1
                    // - 1 = 201. At the trackbar's maximum, a plus click leaves the camera at 255.
                    Ui(() => tb.Value = 200);
                    h.Do("btnAEPlus_Click", null, EventArgs.Empty);
                    h.Do("btnAEPlus_Click", null, EventArgs.Empty);
                    h.Do("btnAEMinus_Click", null, EventArgs.Empty);
                    Assert.Equal(201, Cam(h, P.VXCP_AUTOEXPOSURETGT_CUR));
                    Ui(() => tb.Value = tb.Maximum);
                    h.Do("btnAEPlus_Click", null, EventArgs.Empty);
                    Assert.Equal(255, Cam(h, P.VXCP_AUTOEXPOSURETGT_CUR));

                    var wb = h.Control<CheckBox>("cbAutoWb");
                    var clock = Stopwatch.StartNew();
                    // Turning on auto white balance sets the camera flag and colours the box
                    // green. The box then clears itself between 4.9 and 8 seconds later, after
                    // which the flag reads 0.
                    Ui(() => wb.Checked = true);
                    Assert.Equal(1, Cam(h, P.VXCP_AUTOWHITEBALANCE_ACT));
                    Assert.Equal(Color.Green, wb.BackColor);
                    h.Wait(() => !wb.Checked);
                    Assert.InRange(clock.ElapsedMilliseconds, 4900, 8000);
                    Assert.Equal(0, Cam(h, P.VXCP_AUTOWHITEBALANCE_ACT));
                }
                finally
                {
                    // Auto exposure, the target flag, exposure and gain are reset to fixed values
                    // so that later tests start from the same camera state.
                    Ui(() => Settings.CameraSettingsModule.Current.AutoExposure.Value = 0);
                    dev.SetCamParameter(P.VXCP_AUTOEXPOSURETGT_ACT, 0);
                    dev.SetCamParameter(P.VXCP_EXPOSURE_CUR, 10000);
                    dev.SetCamParameter(P.VXCP_SENSOR_GAIN, 0);
                }
            }
        }

        [Fact]
        public void FluorescenceChannelsDisplayModesAndComposite()
        {
            // Per-channel camera settings are written before the window opens: red exposure 4000,
            // green and blue 10000, auto exposure off, and each slot marked valid.
            foreach (var (c, exposure) in new[] { (CH.RED, 4000), (CH.GREEN, 10000), (CH.BLUE, 10000) })
            {
                var slot = S.Current.CameraSettings.ChannelSettings[(int)c];
                slot.Exposure.Value = exposure;
                slot.AutoExposure.Value = 0;
                slot.FrameRate.Value = 25000;
                slot.Validity.Value = 1;
            }
            // Snapped images go to a fresh folder under the name comp, so the files counted later
            // come only from this test.
            var dir = TestData.NewFolder();
            S.Current.SaveOptions.File.SavePath.Value = dir;
            S.Current.SaveOptions.File.SaveFile.Value = "comp";
            using (var h = new MainFormHarness(true, "m_bFluorescenceModule"))
            {
                var dp = h.Control<DisplayPanel>("displayPanel");
                var channel = h.Control<ComboColour>("tsComboChannel");
                var mode = h.Control<ToolStripComboBox>("tsComboDisplayMode");
                var button = h.Control<Button>("btnConfigureCamera");
                Ui(() => channel.SelectedIndex = 0);
                // With the first combo entry chosen, the composite configuration must not succeed;
                // it does once a colour channel is chosen below.
                Assert.False(h.Dialog<FormConfigComposite>("tsbtnChannelConfigure_Click", f => { }));

                // Choosing a channel relabels the configure button and loads that channel's
                // exposure onto the camera.
                Ui(() => channel.SelectedIndex = channel.IndexOf(CH.RED));
                Assert.Equal("Configure Red", button.Text);
                Assert.Equal(4000, Cam(h, P.VXCP_EXPOSURE_CUR));
                Ui(() => channel.SelectedIndex = channel.IndexOf(CH.GREEN));
                Assert.Equal("Configure Green", button.Text);
                Assert.Equal(10000, Cam(h, P.VXCP_EXPOSURE_CUR));

                Ui(() => mode.SelectedIndex = (int)FLUORO_DISPLAY_MODE.FLUORO_MODE_COLORISE);
                // Colorise shows only green at (650, 110), while raw grey gives red and blue
                // values there as well.
                h.Wait(() => Px(dp, 650, 110) is var p && p.R == 0 && p.B == 0 && p.G > 0);
                Ui(() => mode.SelectedIndex = (int)FLUORO_DISPLAY_MODE.FLUORO_MODE_RAWGREY);
                h.Wait(() => Px(dp, 650, 110) is var p && p.R > 0 && p.B > 0);

                Assert.True(h.Dialog<FormConfigComposite>("tsbtnChannelConfigure_Click", f =>
                {
                    // Auto-save and auto-switch are turned on and confirmation off, leaving only
                    // green and blue in the switching sequence.
                    foreach (var cb in new[] { "cbAutosavechannelimages", "cbAutoswitchchannels", "cbAutogreen", "cbAutoBlue" })
                        ((CheckBox)Get(f, cb)).Checked = true;
                    foreach (var cb in new[] { "cbAutoswitchchannelconfirm", "cbAutoRed", "cbAutoOrange", "cbAutoBrightfield" })
                        ((CheckBox)Get(f, cb)).Checked = false;
                }));
                Assert.True(S.Current.CompositeConfig.nCompositeAutoSwitchBlue.Value);

                // With green current, the first snap moves the compositor to blue. The second
                // snap, on blue, ends the sequence and switches the display to composite.
                h.Do("tsbtnSnapComposite_Click", null, EventArgs.Empty);
                Assert.Equal(CH.BLUE, CompositorChannel(h));
                h.Do("tsbtnSnapComposite_Click", null, EventArgs.Empty);
                Assert.Equal((int)FLUORO_DISPLAY_MODE.FLUORO_MODE_COMPOSITE, mode.SelectedIndex);
                var names = Directory.GetFiles(dir).Select(Path.GetFileNameWithoutExtension).ToArray();
                // Three files are saved, their last words Blue, Composite and Green.
                Assert.Equal(new[] { "Blue", "Composite", "Green" }, names.Select(n => n.Split(' ').Last()).OrderBy(n => n));
                Color both = Ui(() => Px(dp, 650, 110));
                // With only green and blue in the composite, the pixel has no red and equal green
                // and blue.
                Assert.True(both.R == 0 && both.G > 0 && both.G == both.B, both.ToString());

                // Clearing returns to raw grey and to green, the first channel of the sequence.
                h.Do("tsbtnClearComposite_Click", null, EventArgs.Empty);
                Assert.Equal((int)FLUORO_DISPLAY_MODE.FLUORO_MODE_RAWGREY, mode.SelectedIndex);
                Assert.Equal(CH.GREEN, CompositorChannel(h));

                // Without auto-switch, a snap shows green alone and saves one more file, four in
                // all.
                S.Current.CompositeConfig.nCompositeAutoSwitch.Value = false;
                h.Do("tsbtnSnapComposite_Click", null, EventArgs.Empty);
                Color green = Ui(() => Px(dp, 650, 110));
                Assert.True(green.R == 0 && green.G > 0 && green.B == 0, green.ToString());
                Assert.Equal(4, Directory.GetFiles(dir).Length);
            }
        }
    }
}
