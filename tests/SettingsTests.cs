/*
 * Checks the settings store behind S: the default files created on first use, saving and
 * reloading, range clamping, dirty tracking, values kept per user and per mode, and how user
 * passwords are stored. All tests share the files under TestData.Root and the static S.Current, so
 * reloads read back whatever earlier calls wrote there.
 */
using System.IO;
using UserSettings;
using Xunit;
using S = UserSettings.Settings<CaptureUserSettings.Settings>;

namespace Capture.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void DefaultFilesAreCreatedOnFirstUse()
        {
            // The default user's folder holds one settings file for Set1 and one for Set2, and
            // meta_settings.xml sits at the root.
            var dir = Path.Combine(TestData.Root, "user_settings", "DefaultUser");
            Assert.True(File.Exists(Path.Combine(dir, "Set1_settings.xml")));
            Assert.True(File.Exists(Path.Combine(dir, "Set2_settings.xml")));
            Assert.True(File.Exists(Path.Combine(TestData.Root, "meta_settings.xml")));

            // An empty meta file loads without throwing and leaves no recent user names, so
            // GetRecentUsernames returns null rather than an empty list.
            File.WriteAllText(Path.Combine(TestData.Root, "meta_settings.xml"), "");
            MainFormHarness.Call(S.Manager, "LoadMetaSettings");
            Assert.Null(S.Manager.GetRecentUsernames());
        }

        [Fact]
        public void SavedValueIsReadBackOnNextLoad()
        {
            S.Current.SaveOptions.File.SaveFile.Value = "slide42";
            S.Current.Save();
            // The value is changed after saving and before SetUser reloads, so reading "slide42"
            // proves the reload came from disk and not from memory.
            S.Current.SaveOptions.File.SaveFile.Value = "changed";
            S.Manager.SetUser(UserSettings.User.Factory.CreateDefault());
            Assert.Equal("slide42", S.Current.SaveOptions.File.SaveFile.Value);
        }

        [Fact]
        public void ValidatorClampsOutOfRangeValue()
        {
            var cs = S.Current.CameraSettings.ChannelSettings[0];
            // HistContrast is held to 0–255: 300 is clamped to 255 and -5 to 0.
            cs.HistContrast.Value = 300;
            Assert.Equal(255, cs.HistContrast.Value);
            cs.HistContrast.Value = -5;
            Assert.Equal(0, cs.HistContrast.Value);
        }

        [Fact]
        public void DirtyTrackingReportsAChange()
        {
            // The test expects a clean start, so it relies on no unsaved change having been left
            // behind.
            Assert.False(S.MightBeDirty);
            S.Current.Main.bMirrorX.Value = !S.Current.Main.bMirrorX.Value;
            Assert.True(S.MightBeDirty);
            Assert.True(S.AreDirty());
        }

        [Fact]
        public void SwitchingUserOrModeLoadsItsOwnValues()
        {
            // A second user saves JPGQuality 55. The default user in mode Set2 reads 90 and
            // switching back reads 55 again, so each user and mode keeps its own file.
            var bob = UserSettings.User.Factory.Create("bob", "");
            UserStorageManager.Save(bob);
            S.Manager.SetUser(bob);
            S.Current.SaveOptions.File.JPGQuality.Value = 55;
            S.Current.Save();

            S.Manager.SetUser(UserSettings.User.Factory.CreateDefault(), "Set2");
            Assert.Equal(90, S.Current.SaveOptions.File.JPGQuality.Value);
            Assert.Equal("Set2", S.Manager.CurrentUserMode);

            S.Manager.SetUser(bob);
            Assert.Equal(55, S.Current.SaveOptions.File.JPGQuality.Value);
            Assert.Equal("bob", S.Manager.CurrentUserName);
        }

        [Fact]
        public void UserPasswordIsKeptHashedAndChecked()
        {
            UserStorageManager.Save(UserSettings.User.Factory.Create("erin", "secret"));
            // The saved user file must not contain the password text as given.
            Assert.DoesNotContain("secret", File.ReadAllText(Path.Combine(TestData.Root, "users", "erin.xml")));
            Assert.True(UserStorageManager.TryGetUser("erin", out var erin) && erin.IsPassword("secret") && !erin.IsPassword("wrong"));

            // A user file whose Password element holds plain text is still accepted, and the check
            // matches against that text.
            File.WriteAllText(Path.Combine(TestData.Root, "users", "dave.xml"), "<User><Name>dave</Name><Password>old</Password></User>");
            Assert.True(UserStorageManager.TryGetUser("dave", out var dave) && dave.IsPassword("old"));
        }
    }
}
