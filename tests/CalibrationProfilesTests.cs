/*
 * xUnit tests of objective calibration and user profiles, driven through a MainFormHarness and the
 * forms' own handlers, called by name. Objectives are written to their file with SaveObjectives
 * before a harness is built, so the main window loads them at start. Drags on the display panel at
 * 100 % zoom stand in for the user measuring. Profile tests log users in and out through
 * FormUserSettings handlers. They end logged in as DefaultUser, so later tests start from the
 * default profile. The last test reads the day's audit file and the auditer's own reader.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Capture.UserControls;
using UserSettings;
using Xunit;
using ZENNERIO;
using static Capture.Tests.MainFormHarness;
using S = UserSettings.Settings<CaptureUserSettings.Settings>;

namespace Capture.Tests
{
    /// <summary>Objectives and their calibration; user profiles, modes and the audit.</summary>
    public class CalibrationProfilesTests
    {
        /// <summary>
        /// Clearing first keeps objectives left by earlier tests out of the saved file.
        /// </summary>
        static void SaveObjectives(params Objective[] list)
        {
            FormCalibrate.g_SystemObjectives.Clear();
            FormCalibrate.g_SystemObjectives.AddRange(list);
            FormCalibrate.SaveObjectivesList();
        }

        /// <summary>
        /// The third constructor argument takes the inverse of micronsPerPixel: 0.4 passes 2.5 and
        /// 0.2 passes 5. Readers of MicronsPerPixel therefore compare rounded to 9 places.
        /// </summary>
        static Objective Calibrated(string name, double micronsPerPixel) =>
            new Objective(name, 10, 1 / micronsPerPixel) { ScaleBarLength = 50 };

        /// <summary>A left-button drag on the display panel at 100 % zoom, in client pixels.</summary>
        static void Drag(DisplayPanel p, int x0, int x1, int y = 300)
        {
            // At zoom 100 client pixels and image pixels match, so a drag from 300 to 550 measures
            // 250 pixels.
            p.Zoom = 100;
            Call(p, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x0, y, 0));
            // A click with equal ends sends no move event at all, matching a press and release in
            // place.
            if (x1 != x0)
                Call(p, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, x1, y, 0));
            Call(p, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x1, y, 0));
        }

        [Fact]
        public void ObjectiveListComesBackFromItsFileAtStart()
        {
            var ten = Calibrated("10x", 0.4);
            ten.ScaleBarUnits = Overlay.SCALEUNITS.UNITS_MM;
            SaveObjectives(ten, Calibrated("20x", 0.2));
            // The in-memory list is emptied after saving, so the items the window shows can only
            // have come from the file.
            FormCalibrate.g_SystemObjectives.Clear();
            using (var h = new MainFormHarness(true, "m_bAnnotationModule"))
                Ui(() =>
                {
                    var items = h.Control<ToolStripComboBox>("tsComboMagnification").Items.Cast<Objective>().ToArray();
                    Assert.Equal(new[] { "10x", "20x" }, items.Select(o => o.Name));
                    Assert.Equal(new[] { 0.4, 0.2 }, items.Select(o => Math.Round(o.MicronsPerPixel, 9)));
                    Assert.Equal(50f, items[0].ScaleBarLength);
                    // The first objective is the selected one, so its millimetre units become the
                    // form's current units.
                    Assert.Equal(Overlay.SCALEUNITS.UNITS_MM, h.Form.CurrentObjectiveScaleUnits);
                });
        }

        [Fact]
        public void LineDrawnOverAKnownLengthCalibratesTheObjective()
        {
            // A third argument of 1 gives 1 micron per pixel, the value that must survive the drag
            // that measures nothing.
            SaveObjectives(new Objective("10x", 10, 1));
            using (var h = new MainFormHarness(true, "m_bAnnotationModule"))
            {
                var ob = FormCalibrate.g_SystemObjectives[0];
                h.Do("CalibrateObjectiveList");
                var metric = h.Control<FormCalibrateMetric>("m_FormCalibrationMetric");
                var panel = h.Control<DisplayPanel>("displayPanel");
                Ui(() =>
                {
                    ((NumericUpDown)Get(metric, "nudKnownLength")).Value = 100;
                    // Each btnMetric_Click arms one measurement; the second click re-arms it after
                    // the zero-length drag.
                    Call(metric, "btnMetric_Click", null, EventArgs.Empty);
                    Drag(panel, 300, 300);      // a click without a drag measures nothing
                    Assert.Equal(1, ob.MicronsPerPixel);
                    Call(metric, "btnMetric_Click", null, EventArgs.Empty);
                    Drag(panel, 300, 550);
                    metric.Hide();
                });
                // 100 microns over the 250-pixel drag gives 100/250 = 0.4 microns per pixel, and
                // so 2.5 pixels per micron.
                Assert.Equal(0.4, ob.MicronsPerPixel, 9);
                Assert.Equal(2.5, ob.PixelsPerMicron, 9);
                // Reloading from file shows the calibration was written, not only set on the
                // object.
                FormCalibrate.LoadObjectivesList();
                Assert.Equal(0.4, FormCalibrate.g_SystemObjectives[0].MicronsPerPixel, 9);
                // auto mode asked for again while its search runs starts no second search
                Ui(() =>
                {
                    // The flag marks a search as already running. The handler must then return
                    // without creating the auto-calibration overlay, which stays null.
                    Set(h.Form, "m_bDoAutoCalibration", true);
                    Call(h.Form, "CalibrationModeChangeHandler", false, true, ob);
                    Assert.Null(Get(h.Form, "m_CalOverlayAuto"));
                    Set(h.Form, "m_bDoAutoCalibration", false);
                });
            }
        }

        [Fact]
        public void MeasuredLineAndScaleBarFollowTheCalibrationAndUnits()
        {
            SaveObjectives(Calibrated("10x", 0.4));
            using (var h = new MainFormHarness(true, "m_bAnnotationModule"))
            {
                var panel = h.Control<DisplayPanel>("displayPanel");
                var overlays = (System.Collections.IList)Get(panel, "m_Overlays");
                Ui(() =>
                {
                    // The units combo's index is the enum value, so casting selects that unit.
                    h.Control<ToolStripComboBox>("tscomboUnits").SelectedIndex = (int)Overlay.SCALEUNITS.UNITS_MM;
                    h.Control<ToolStripButton>("tsbtnAnnotateDrawLine").Checked = true;
                    Drag(panel, 300, 550);
                    h.Control<ToolStripButton>("tsbtnAnnotateDrawLine").Checked = false;
                    h.Control<ToolStripComboBox>("tscomboUnits").SelectedIndex = (int)Overlay.SCALEUNITS.UNITS_MICRON;
                    h.Control<ToolStripButton>("tsbtnAnnotateScale").Checked = true;
                    Call(h.Form, "tsbtnAnnotateScale_Click", null, EventArgs.Empty);
                });
                var line = overlays.OfType<OverlayLine>().Single();
                Assert.Equal(Overlay.SCALEUNITS.UNITS_MM, line.Units);
                // The 250-pixel line at 0.4 microns per pixel is 100 microns, which is 0.1 mm once
                // divided by 1000.
                Assert.Equal(0.1, line.GetLength() * line.MicronsPerPixel / 1000, 9);
                var bar = overlays.OfType<OverlayScaleBar>().Single();
                Assert.Equal(Overlay.SCALEUNITS.UNITS_MICRON, bar._Units);
                // The 50-micron scale bar at 0.4 microns per pixel is 50/0.4 = 125 pixels long.
                Assert.Equal(125, bar._LengthInMicrons / bar._PixelScaleMicronsPerPix, 9);
            }
        }

        [Fact]
        public void ObjectiveConfirmedOnSaveGivesTheSavedScaleBar()
        {
            SaveObjectives(Calibrated("10x", 0.4), Calibrated("20x", 0.2));
            var dir = TestData.NewFolder();
            using (var h = new MainFormHarness(true, "m_bAnnotationModule"))
                try
                {
                    S.Current.SaveOptions.File.SavePath.Value = dir;
                    S.Current.SaveOptions.File.SaveFormat.Value = 1;
                    S.Current.Main.ConfirmObjectiveOnSave.Value = true;
                    // The snapshot handler shows the confirm dialog because ConfirmObjectiveOnSave
                    // is on. The callback picks the second objective, 20x, and the toolbar must
                    // follow.
                    Assert.True(h.Dialog<ConfirmObjective>("btnSnapshot_Click", d =>
                    {
                        ((ComboBox)Get(d, "cbObjective")).SelectedIndex = 1;
                        Call(d, "btnOK_Click", null, EventArgs.Empty);
                    }));
                    Assert.Equal("20x", Ui(() => h.Control<ToolStripComboBox>("tsComboMagnification").SelectedItem.ToString()));
                    // The bar burnt into the saved image is 50 um at 0.2 um per pixel: the longest dark row near the bottom.
                    using (var bmp = new Bitmap(Directory.GetFiles(dir).Single()))
                    {
                        // For each of the bottom 120 rows it counts the pixels in the first 600
                        // columns whose red and green are below 160; the longest count is the bar.
                        // 50 microns at 0.2 microns per pixel is 250 pixels, and 249 to 253 allows
                        // for its ends.
                        int longest = Enumerable.Range(bmp.Height - 120, 120).Max(y => Enumerable.Range(0, 600)
                            .Count(x => { var c = bmp.GetPixel(x, y); return c.R < 160 && c.G < 160; }));
                        Assert.InRange(longest, 249, 253);
                    }
                }
                finally
                {
                    // Restored in finally, so a failed assertion does not leave later tests asking
                    // for an objective on every save.
                    S.Current.Main.ConfirmObjectiveOnSave.Value = false;
                    S.Current.SaveOptions.File.SaveFormat.Value = 0;
                }
        }

        [Fact]
        public void AddedObjectiveIsUncalibratedAndTheScaleBarRefusesIt()
        {
            // With no objectives file, the added objective is the only one and has never been
            // calibrated.
            File.Delete(Path.Combine(TestData.Root, "Objectives.xml"));
            using (var h = new MainFormHarness(true, "m_bAnnotationModule"))
            {
                Assert.True(h.Dialog<FormCalibrate>("tsbtnSelectObjectives_Click", d => { Call(d, "btnAdd_Click", null, EventArgs.Empty); Call(d, "btnSave_Click", null, EventArgs.Empty); }));
                var refused = Answer(DialogResult.OK);
                Ui(() =>
                {
                    h.Control<ToolStripButton>("tsbtnAnnotateScale").Checked = true;
                    Call(h.Form, "tsbtnAnnotateScale_Click", null, EventArgs.Empty);
                    var magnification = h.Control<ToolStripComboBox>("tsComboMagnification");
                    Assert.True(magnification.Enabled);
                    Assert.Equal(0, ((Objective)magnification.SelectedItem).MicronsPerPixel);
                });
                Assert.True(refused[0]);
                Assert.Null(h.Control<DisplayPanel>("displayPanel").GetFirstOverlayOfType(typeof(OverlayScaleBar)));
            }
        }

        /// <summary>
        /// Optionally creates the user through the dialog's own handler first, then selects the
        /// name and logs in. The closing assertion confirms the settings manager switched to that
        /// user.
        /// </summary>
        static void LogIn(string name, bool create = false)
        {
            var f = new FormUserSettings();
            if (create)
            {
                ((TextBox)Get(f, "txtNewName")).Text = name;
                Call(f, "btnCreate_Click", null, EventArgs.Empty);
            }
            ((ListBox)Get(f, "lbUsers")).SelectedItem = name;
            Call(f, "btnLogIn_Click", null, EventArgs.Empty);
            Assert.Equal(name, S.Manager.CurrentUserName);
        }

        [Fact]
        public void SwitchingUsersShowsEachUsersOwnLineColour()
        {
            using (var h = new MainFormHarness(true, "m_bAnnotationModule", "m_bUserProfileModule"))
            {
                var colour = h.Control<ToolStripComboBox>("tscomboColour");
                Ui(() =>
                {
                    LogIn("alice", create: true);
                    colour.SelectedIndex = 5;
                    // Saving while alice is logged in stores colour index 5 in her profile only.
                    // DefaultUser then shows index 2, and alice gets 5 back on her next log in.
                    Call(h.Form, "DoSaveSettings", false);
                    LogIn("DefaultUser");
                    Assert.Equal(2, colour.SelectedIndex);
                    LogIn("alice");
                    Assert.Equal(5, colour.SelectedIndex);
                    LogIn("DefaultUser");
                });
            }
        }

        [Fact]
        public void ModeSelectorMakesAndChoosesModesKeepingEachOnesValues()
        {
            using (var h = new MainFormHarness(true, "m_bAnnotationModule", "m_bUserProfileModule"))
            {
                var colour = h.Control<ToolStripComboBox>("tscomboColour");
                var modes = (ComboBox)Get(h.Control<ctrlModeSelector>("ctrlModeSelector1"), "cbModes");
                Ui(() =>
                {
                    LogIn("dora", create: true);
                    h.Control<ctrlModeSelector>("ctrlModeSelector1").UpdateModesForCurrentUser();
                    // Choosing the last item creates a mode named Set2 and makes it current, after
                    // the existing Set1.
                    modes.SelectedIndex = modes.Items.Count - 1;    // "Create new mode..."
                    Assert.Equal("Set2", S.Manager.CurrentUserMode);
                    Assert.Equal(new[] { "Set1", "Set2" }, modes.Items.Cast<ModeSelection>().Take(2).Select(m => m.FullName));
                    // Colour 7 is set while Set2 is current. Switching to Set1 shows 2, and
                    // switching back shows 7, so each mode keeps its own values.
                    colour.SelectedIndex = 7;
                    modes.SelectedIndex = 0;
                    Assert.Equal("Set1", S.Manager.CurrentUserMode);
                    Assert.Equal(2, colour.SelectedIndex);
                    modes.SelectedIndex = 1;
                    Assert.Equal(7, colour.SelectedIndex);
                    LogIn("DefaultUser");
                });
            }
        }

        [Fact]
        public void LogInAndOutAreWrittenToTheDaysAudit()
        {
            Ui(() => { LogIn("carol", create: true); LogIn("DefaultUser"); });
            // The audit file is named by today's date under the test data root. Each entry ends
            // with "] user: action", so both the log in and the log out of carol are matched by
            // their endings. The auditer's reader must also list carol for today.
            var lines = File.ReadAllLines(Path.Combine(TestData.Root, "audit", $"audit_{DateTime.Now:yyyy-MM-dd}.txt"));
            Assert.Contains(lines, l => l.EndsWith("] carol: logged in"));
            Assert.Contains(lines, l => l.EndsWith("] carol: logged out"));
            Assert.Contains("carol", (string[])Call(Get(S.Manager, "_auditer"), "ReadLastUserNamesFromAudit", DateTime.Now));
        }
    }
}
