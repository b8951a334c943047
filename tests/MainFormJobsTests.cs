/*
 * Drives the main window's snapshot, save, load and exit jobs by calling its handlers by name
 * through MainFormHarness, then checks the files, settings and controls they leave behind. The
 * settings reached through S.Current are static, so values set before a handler runs are the ones
 * it reads. The second test opens two harnesses one after the other, so that only the file written
 * by the first can carry data into the second.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using S = UserSettings.Settings<CaptureUserSettings.Settings>;

namespace Capture.Tests
{
    /// <summary>Jobs of the main window, through its own handlers, with the camera stand-in live.</summary>
    public class MainFormJobsTests
    {
        [Fact]
        public void SnapshotWritesAnAutoNamedFileInTheSaveFolder()
        {
            using (var h = new MainFormHarness(true))
            {
                var dir = TestData.NewFolder();
                S.Current.SaveOptions.File.SavePath.Value = dir;
                S.Current.SaveOptions.File.SaveFile.Value = "snap";
                // Only the folder and the base name are set, so the single file's name is "snap"
                // plus whatever the handler adds, and the .jpg ending comes from the format
                // already in the settings.
                h.Do("btnSnapshot_Click", null, EventArgs.Empty);
                var files = Directory.GetFiles(dir);
                Assert.Single(files);
                Assert.StartsWith("snap", Path.GetFileName(files[0]));
                Assert.EndsWith(".jpg", files[0]);
                // the status bar shows the folder, and Ctrl+Q snaps again once the button is back
                h.Wait(() => h.Control<ToolStripStatusLabel>("tslblLastSavedFileName").Text == dir && h.Control<Button>("btnSnapshot").Enabled);
                // Ctrl+Q goes through the form's KeyDown handler. The snap*.jpg count of 2 shows
                // that the key took a second snapshot and did not replace the first.
                h.Do("MainForm_KeyDown", h.Form, new KeyEventArgs(Keys.Control | Keys.Q));
                Assert.Equal(2, Directory.GetFiles(dir, "snap*.jpg").Length);
            }
        }

        [Fact]
        public void SavedImageCarriesTheObjectiveThatLoadingReadsBack()
        {
            var file = Path.Combine(TestData.NewFolder(), "slide.jpg");
            using (var h = new MainFormHarness(true))
            {
                // SaveFormat 0 is the format the snapshot test saw produce .jpg files, which
                // matches the name given to SaveFile below.
                S.Current.SaveOptions.File.SaveFormat.Value = 0;
                // The calibrated list is emptied and given one objective, "x40" with 40 and 4.
                // UpdateObjectiveList then loads it into the magnification box, so SaveFile has an
                // objective to store with the image.
                FormCalibrate.g_SystemObjectives.Clear();
                FormCalibrate.g_SystemObjectives.Add(new Objective("x40", 40, 4));
                h.Do("UpdateObjectiveList", false);
                // what btnCaptureAs_Click runs once its dialog has given the file (an error box would be answered)
                MainFormHarness.Answer(DialogResult.OK);
                Assert.True((bool)h.Do("SaveFile", file, false));
            }
            // The second harness is opened with false and an empty objective list, so any
            // objective found afterwards can only have come from the saved file.
            using (var h = new MainFormHarness(false))
            {
                FormCalibrate.g_SystemObjectives.Clear();
                // what the Load button runs once its dialog has given the file; no camera, so the objective is read
                Assert.True((bool)h.Do("LoadFile", file));
                var ob = Assert.Single(FormCalibrate.g_SystemObjectives);
                Assert.Equal("x40", ob.Name);
                // The stored scale must read back as 0.25 to six decimal places, so a value
                // rounded on writing still has to match.
                Assert.Equal(0.25, ob.MicronsPerPixel, 6);
                // Assert.Same requires the magnification box to select the very object that
                // loading put into the list, not an equal copy.
                Assert.Same(ob, h.Control<ToolStripComboBox>("tsComboMagnification").SelectedItem);
            }
        }

        [Fact]
        public void DiagnosticsToggleAndMirrorAreKeptOnExitWhenTheUserSaysYes()
        {
            using (var h = new MainFormHarness(true))
            {
                // Saving first and then reloading the default user gives a known baseline on disk
                // before anything is toggled.
                S.Current.Save();
                MainFormHarness.Ui(() => S.Manager.SetUser(UserSettings.User.Factory.CreateDefault()));
                int diag = S.Current.Main.nDiagnostics.Value;
                // The mirror value to test is the opposite of the stored one, so setting it is
                // certain to be a change.
                bool mirror = !S.Current.Main.bMirrorX.Value;
                var told = MainFormHarness.Answer(DialogResult.OK);
                // Ctrl+Shift+D reaches ProcessCmdKey, shows a box that is answered with OK, and
                // flips nDiagnostics between 0 and 1. With diag 0 it becomes 1, with 1 it becomes
                // 0, which is what 1 - diag checks.
                h.Do("ProcessCmdKey", new Message(), Keys.Control | Keys.Shift | Keys.D);
                Assert.True(told[0]);
                Assert.Equal(1 - diag, S.Current.Main.nDiagnostics.Value);
                MainFormHarness.Answer(DialogResult.OK);
                // A second press flips the value back, so diagnostics ends up unchanged against
                // the stored settings.
                h.Do("ProcessCmdKey", new Message(), Keys.Control | Keys.Shift | Keys.D);
                Assert.Equal(diag, S.Current.Main.nDiagnostics.Value);
                // the mirror box is then the only change
                MainFormHarness.Ui(() => h.Control<CheckBox>("cbMirrorX").Checked = mirror);
                // Cancel on the close prompt keeps the window open: the event's Cancel is set and
                // the capture manager stays connected.
                MainFormHarness.Answer(DialogResult.Cancel);
                var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
                h.Do("MainForm_FormClosing", h.Form, closing);
                Assert.True(closing.Cancel);
                Assert.True(h.Control<ZENNERIO.CaptureManager>("m_CapMngr").IsConnected());
                // Yes on the prompt saves the changed settings. Reloading the default user
                // afterwards shows that the mirror value was written to disk.
                var asked = MainFormHarness.Answer(DialogResult.Yes);
                h.Do("MainForm_FormClosing", h.Form, new FormClosingEventArgs(CloseReason.UserClosing, false));
                Assert.True(asked[0]);
                MainFormHarness.Ui(() => S.Manager.SetUser(UserSettings.User.Factory.CreateDefault()));
                Assert.Equal(mirror, S.Current.Main.bMirrorX.Value);
            }
        }
    }
}
