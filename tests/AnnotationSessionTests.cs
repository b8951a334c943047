/*
 * xUnit tests that drive the main window's annotation and session modules through a
 * MainFormHarness. Private handlers and fields are reached by name with Call, Get and Set. Work
 * that touches controls runs inside Ui. Message boxes are answered ahead of time with Answer,
 * whose returned flag shows whether one was asked. Settings are set through S.Current before the
 * handler that reads them runs. Each test then checks the form's state, and the saved image file
 * where there is one.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using S = UserSettings.Settings<CaptureUserSettings.Settings>;
using static Capture.Tests.MainFormHarness;

namespace Capture.Tests
{
    /// <summary>The annotation and session modules of the main window, through its own handlers.</summary>
    public class AnnotationSessionTests
    {
        /// <summary>
        /// Builds the handler name from ev, so "MouseDown" calls OnMouseDown, and passes a
        /// left-button, single-click event at client point x,y. No real input is needed.
        /// </summary>
        static void Mouse(Control c, string ev, int x, int y) => Call(c, "On" + ev, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));

        [Fact]
        public void ShapeDrawnOnThePausedImageIsSavedBurnedInAndLiveComesBack()
        {
            using (var h = new MainFormHarness(true, "m_bAnnotationModule"))
            {
                var file = Path.Combine(TestData.NewFolder(), "annotated.jpg");
                S.Current.SaveOptions.File.SaveFormat.Value = 0;
                var pause = h.Control<ToolStripButton>("tsbtnAnnotatePause");
                var panel = h.Control<ZENNERIO.DisplayPanel>("displayPanel");
                Ui(() =>
                {
                    // Pausing first makes the shape be drawn on the frozen image rather than the
                    // live one.
                    pause.PerformClick();
                    panel.Zoom = 100;
                    h.Control<ToolStripComboBox>("tscomboColour").SelectedIndex = 1; // black
                    h.Form.SelectedLineWidth = 9;
                    // The rectangle spans image pixels 100 to 500 across and 100 to 400 down,
                    // drawn black with line width 9.
                    h.Control<ToolStripButton>("tsbtnAnnotateRectangle").PerformClick();
                    var o = panel.GetPixelCoord(0, 0); // at zoom 100, minus the client point of pixel 0,0
                    Mouse(panel, "MouseDown", 100 - o.X, 100 - o.Y);
                    Mouse(panel, "MouseMove", 500 - o.X, 400 - o.Y);
                    Mouse(panel, "MouseUp", 500 - o.X, 400 - o.Y);
                });
                // Finishing the drag leaves the form annotating, which is what makes the later
                // return to live ask about saving.
                Assert.True((bool)Get(h.Form, "m_bIsAnnotating"));
                // going back to live asks about the unsaved annotation; Cancel stays paused
                var asked = Answer(DialogResult.Cancel);
                Ui(() => { pause.PerformClick(); Pump(50); });
                // The flag from Answer proves the question was shown, and the still-checked button
                // proves Cancel kept the image paused.
                Assert.True(asked[0]);
                Assert.True(pause.Checked);
                // what the Save button runs once its dialog has given the file
                Assert.True((bool)h.Do("SaveFile", file, false));
                using (var saved = new Bitmap(file))
                {
                    // x 300 lies between the rectangle's left and right edges 100 and 500, and y
                    // 100 is its top edge, so with a 9-pixel line this pixel is inside the stroke.
                    // A sum under 150 across the three channels demands a near-black pixel,
                    // proving the shape was burned in.
                    var c = saved.GetPixel(300, 100); // on the top edge
                    Assert.True(c.R + c.G + c.B < 150, c.ToString());
                }
                // Answering No this time lets the click return to live; the checks after it
                // require that annotating has ended and no overlay is left on the panel.
                Answer(DialogResult.No);
                Ui(() => { pause.PerformClick(); Pump(50); });
                Assert.False((bool)Get(h.Form, "m_bIsAnnotating"));
                Assert.Null(panel.GetFirstOverlayOfType(typeof(ZENNERIO.Overlay)));
            }
        }

        /// <summary>Stored choices the options window does not list fall back to microns and a 24 pt scale bar.</summary>
        [Fact]
        public void AnnotationOptionsFallBackFromUnlistedStoredChoices()
        {
            using (var h = new MainFormHarness(true, "m_bAnnotationModule"))
            {
                // These stored selections are read when the options handler runs. Closing its
                // dialog on the UI thread is enough for the form's units and scale bar font size
                // to take the fallback values.
                S.Current.Annotations.nAnnotateUnitSelection.Value = 7;
                S.Current.Annotations.nAnnotateScaleFontSizeSelection.Value = 13;
                S.Current.Annotations.nAnnotateScalePlacement.Value = 9;
                h.Do("tsbtnAnnotationOptions_Click", null, EventArgs.Empty);
                Ui(() => ((Form)Get(h.Form, "dlgAnnotationOptions")).Close());
                Assert.Equal(ZENNERIO.Overlay.SCALEUNITS.UNITS_MICRON, h.Form.CurrentObjectiveScaleUnits);
                Assert.Equal(24, h.Form.ScaleBarFontSize);
            }
        }

        [Fact]
        public void SessionSnapsGoToTheSessionFolderWithTheNumberBurnedIn()
        {
            using (var h = new MainFormHarness(true, "m_bSessionModule"))
            {
                // With CreateSpecialityDirectory on, the snap lands in a speciality folder and
                // then a session number folder under the save path, here dir/Histology/H117.
                var dir = TestData.NewFolder();
                S.Current.SaveOptions.File.SavePath.Value = dir;
                S.Current.SaveOptions.File.CreateSpecialityDirectory.Value = true;
                var options = new SessionOptions();
                options.ValidUsersList.Add(new User { FirstName = "Ann", SecondName = "Smith" });
                options.SpecialitiesList.Add(new Speciality { SpecialityName = "Histology" });
                options.SpecialitiesList[0].SubSpecialitiesList.Add("Biopsy");
                Ui(() =>
                {
                    // the dialog's own handlers, then what btnStartSession_Click does with its result,
                    // in a culture that reads dates month first
                    var culture = Thread.CurrentThread.CurrentCulture;
                    // The culture is put back right after btnOK_Click, so only the dialog's date
                    // handling sees en-US.
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                    var d = new FormSessionStart(options);
                    Call(d, "FormSessionStart_Load", d, EventArgs.Empty);
                    ((ListBox)Get(d, "lbPeople")).SelectedIndex = 0;
                    ((ListBox)Get(d, "lbSpecialty")).SelectedIndex = 0;
                    ((ListBox)Get(d, "lbSubSpecialty")).SelectedIndex = 0;
                    ((TextBox)Get(d, "tbSessionNum")).Text = "H117";
                    // Clicking Mar, then 0, then 7 enters day 07 of March. That is why the file
                    // name must start with "H117_001_07_March_" after the session number and the
                    // first snap's 001.
                    foreach (var b in new[] { "btnDateMar", "btnDate0", "btnDate7" })
                        Call(d, b == "btnDateMar" ? "btnDateMonth_Click" : "btnDateNum_Click", Get(d, b), EventArgs.Empty);
                    ((RadioButton)Get(d, "rbSampleNumBR")).Checked = true;
                    ((ComboBox)Get(d, "comboColour")).SelectedIndex = 5; // red
                    // The overlay is read before OK and then handed to the form, because the form
                    // only receives the finished session info from the dialog.
                    var overlay = d.Overlay;
                    Call(d, "btnOK_Click", d, EventArgs.Empty);
                    Thread.CurrentThread.CurrentCulture = culture;
                    h.Form._sessionInfo = d.CompletedSessionInfo;
                    Call(h.Form, "SessionStarted");
                    Set(h.Form, "_SessionAnnotation", overlay);
                    Call(h.Form, "ApplySessionAnnotation", overlay);
                });
                // While a session runs the ordinary snapshot button is disabled.
                Assert.False(h.Control<Button>("btnSnapshot").Enabled);
                h.Do("buttonSessionSnap_Click", null, EventArgs.Empty);
                var file = Assert.Single(Directory.GetFiles(Path.Combine(dir, "Histology", "H117")));
                Assert.StartsWith("H117_001_07_March_", Path.GetFileName(file));
                Assert.EndsWith("_Ann_Smith_Histology_Biopsy.jpg", file);
                using (var saved = new Bitmap(file))
                {
                    int red = 0;
                    // Samples every second pixel of the lower right quarter, so a W by H image
                    // gives about W/4 times H/8 reads. It counts strongly red ones, the colour
                    // chosen for the burned-in number. More than 20 shows the text is there.
                    for (int y = saved.Height * 3 / 4; y < saved.Height; y += 2)
                        for (int x = saved.Width / 2; x < saved.Width; x += 2)
                        {
                            var c = saved.GetPixel(x, y);
                            if (c.R > 180 && c.G < 90 && c.B < 90) red++;
                        }
                    Assert.True(red > 20, "red text pixels: " + red);
                }
                // a snap that cannot be written is not shown as saved
                S.Current.SaveOptions.File.SavePath.Value = "/proc/gallafen";
                Answer(DialogResult.OK);
                h.Do("buttonSessionSnap_Click", null, EventArgs.Empty);
                h.Wait(() => h.Control<ToolStripStatusLabel>("tslblLastSavedFile").Text.StartsWith("Error Saving File"));
                // Ending the session restores the snapshot button and disables the session snap
                // button.
                h.Do("btnSessionDone_Click", null, EventArgs.Empty);
                Assert.True(h.Control<Button>("btnSnapshot").Enabled);
                Assert.False(h.Control<Button>("buttonSessionSnap").Enabled);
            }
        }
    }
}
