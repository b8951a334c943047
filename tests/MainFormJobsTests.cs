using System;
using System.IO;
using System.Linq;
using Xunit;
using S = UserSettings.Settings<CaptureUserSettings.Settings>;

namespace Capture.Tests
{
    /// <summary>Jobs of the main window, through its own handlers, with the camera stand-in live.</summary>
    public class MainFormJobsTests
    {
        static string NewFolder()
        {
            var dir = Path.Combine(TestData.Root, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void SnapshotWritesAnAutoNamedFileInTheSaveFolder()
        {
            using (var h = new MainFormHarness(true))
            {
                var dir = NewFolder();
                S.Current.SaveOptions.File.SavePath.Value = dir;
                S.Current.SaveOptions.File.SaveFile.Value = "snap";
                h.Do("btnSnapshot_Click", null, EventArgs.Empty);
                var files = Directory.GetFiles(dir);
                Assert.Single(files);
                Assert.StartsWith("snap", Path.GetFileName(files[0]));
                Assert.EndsWith(".jpg", files[0]);
            }
        }
    }
}
