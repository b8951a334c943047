/*
 * Tests the licence manager, the AVI encoder and the microscope driver wrapper. The licence
 * manager and the encoder are looked up by name in MainForm's assembly and driven by reflection.
 * The AVI file is checked by walking its RIFF structure with FourCC and decoding the first frame.
 * The driver tests call GallafenNiMic directly or through the main window, and close it before and
 * after because its open state is shared across tests.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using NiMicNET;
using Xunit;

namespace Capture.Tests
{
    public class LicenceVideoMicroscopeTests
    {
        /// <summary>
        /// Types are looked up by full name at run time; after a rename, Lic is null and the tests
        /// fail on first use.
        /// </summary>
        static readonly Assembly App = typeof(MainForm).Assembly;
        static readonly Type Lic = App.GetType("Capture.GallafenLicManager");

        /// <summary>
        /// Invokes a static method of the licence manager by name, passing null as the target.
        /// </summary>
        static object L(string method, params object[] args) => Lic.GetMethod(method).Invoke(null, args);

        [Fact]
        public void RefusedLicenceLeavesTheProgramUnlicensed()
        {
            string code = MainFormHarness.Ui(() =>
            {
                using (var f = new FormLicense("STANDIN0001"))
                    return ((TextBox)MainFormHarness.Get(f, "txtCameraCode")).Text;
            });
            // The licence form must show, as the camera code, the Base64 of the ASCII text
            // 1000NIDN.
            Assert.Equal(Convert.ToBase64String(Encoding.ASCII.GetBytes("1000NIDN")), code);

            MainFormHarness.License("m_bLicensed");
            L("RefreshLicInfo", "STANDIN0001");
            var file = Path.Combine(TestData.Root, "user.lic");
            File.WriteAllText(file, "not a licence");
            // An unreadable licence file is refused and leaves the program neither licensed nor on
            // evaluation.
            Assert.False((bool)L("LoadLic", file));
            Assert.False((bool)L("IsLicensed"));
            Assert.False((bool)L("IsEvaluationLicense"));
            // Every public method whose name starts with Has is invoked with no target and no
            // arguments, so each must be static and parameterless, and each must report false.
            foreach (var has in Lic.GetMethods().Where(m => m.Name.StartsWith("Has")))
                Assert.False((bool)has.Invoke(null, null), has.Name);
        }

        static int FourCC(byte[] b, string id, int from = 0)
        {
            // Returns the first offset at or after from where the four ASCII characters equal id,
            // or else fails the test.
            for (int i = from; i < b.Length - 4; i++)
                if (Encoding.ASCII.GetString(b, i, 4) == id)
                    return i;
            throw new Xunit.Sdk.XunitException(id + " not found");
        }

        [Fact]
        public void AviWrittenFromKnownFramesReadsBackWithTheirSizeAndCount()
        {
            var t = App.GetType("Capture.FlycapVideoEncoder");
            // The encoder is created through its non-public constructor.
            var enc = Activator.CreateInstance(t, true);
            MainFormHarness.Set(enc, "DecimationFactor", 2);
            MainFormHarness.Set(enc, "ReductionFactor", 2);
            var file = Path.Combine(TestData.Root, "known.avi");
            MainFormHarness.Call(enc, "OpenAVI", Enum.Parse(t.GetNestedType("AviType"), "Mjpg"), file, 10f);
            var add = t.GetMethod("AddFrame", new[] { typeof(int), typeof(int), typeof(int), typeof(int), typeof(IntPtr) });
            var frame = new byte[64 * 3 * 48];
            for (int i = 0; i < frame.Length; i += 3) { frame[i] = 50; frame[i + 1] = 100; frame[i + 2] = 200; }
            // The frame is pinned so its address stays fixed while AddFrame reads it, and freed
            // once all six frames are added.
            var pin = GCHandle.Alloc(frame, GCHandleType.Pinned);
            for (int i = 0; i < 6; i++)
                Assert.True((bool)add.Invoke(enc, new object[] { 64, 64 * 3, 48, 3, pin.AddrOfPinnedObject() }));
            pin.Free();
            MainFormHarness.Call(enc, "CloseAVI");

            var b = File.ReadAllBytes(file);
            Assert.Equal("RIFF", Encoding.ASCII.GetString(b, 0, 4));
            Assert.Equal("AVI ", Encoding.ASCII.GetString(b, 8, 4));
            // avih data begins 8 bytes after its tag, past the chunk size. In the AVI main header,
            // offset 16 holds the total frame count, and 32 and 36 the width and height. Each idx1
            // entry is 16 bytes.
            int avih = FourCC(b, "avih") + 8, idx = FourCC(b, "idx1"), movi = FourCC(b, "movi");
            Assert.Equal(3, BitConverter.ToInt32(b, avih + 16));                  // every second frame kept
            Assert.Equal(3, BitConverter.ToInt32(b, idx + 4) / 16);
            Assert.Equal(28, BitConverter.ToInt32(b, avih + 32));                 // halved, width a multiple of 4
            Assert.Equal(23, BitConverter.ToInt32(b, avih + 36));
            // The first index entry's offset, 8 bytes into its data, counts from the movi tag. The
            // chunk's size follows its tag, and its image data starts 8 bytes in.
            int chunk = movi + BitConverter.ToInt32(b, idx + 16);
            using (var bmp = new Bitmap(new MemoryStream(b, chunk + 8, BitConverter.ToInt32(b, chunk + 4))))
            {
                Assert.Equal(new Size(28, 23), bmp.Size);
                var c = bmp.GetPixel(14, 11);
                // Bytes were written as 50, 100, 200 in blue, green, red order, so the decoded
                // colour must be near red 200, green 100, blue 50.
                Assert.True(Math.Abs(c.R - 200) < 12 && Math.Abs(c.G - 100) < 12 && Math.Abs(c.B - 50) < 12, c.ToString());
            }
        }

        [Fact]
        public void NiMicSetAndGetRoundTripThroughTheDriver()
        {
            GallafenNiMic.Close();
            // Open succeeds once and is refused while the driver is already open.
            Assert.True(GallafenNiMic.Open());
            Assert.False(GallafenNiMic.Open());
            Assert.True(GallafenNiMic.SetFilterWheel(3));
            Assert.True(GallafenNiMic.SetFilterShutter(GallafenNiMic.LampStateOpen));
            Assert.True(GallafenNiMic.SetObjective(4));
            Assert.True(GallafenNiMic.SetLamp(1));
            // Wheel 7 and shutter 2 are refused and leave the earlier values in place, as the
            // reads below show.
            Assert.False(GallafenNiMic.SetFilterWheel(7));
            Assert.False(GallafenNiMic.SetFilterShutter(2));
            Assert.Equal(3UL, GallafenNiMic.GetFilterWheel());
            Assert.Equal(1UL, GallafenNiMic.GetFilterShutter());
            Assert.Equal(4UL, GallafenNiMic.GetObjective());
            Assert.Equal(1UL, GallafenNiMic.GetLamp());
            GallafenNiMic.Close();
            // Once the driver is closed, setting fails and getting returns 0.
            Assert.False(GallafenNiMic.SetFilterWheel(2));
            Assert.Equal(0UL, GallafenNiMic.GetFilterWheel());
        }

        [Fact]
        public void ShutterButtonsAndChannelChangeDriveTheMicroscope()
        {
            GallafenNiMic.Close();
            using (var h = new MainFormHarness(true, "m_bMicroscopeModule", "m_bFluorescenceModule"))
            {
                // Opening the window with the microscope module opens the driver, with the wheel
                // at 5 and the shutter closed.
                Assert.True(GallafenNiMic.IsOpen);
                Assert.Equal(5UL, GallafenNiMic.GetFilterWheel());
                Assert.Equal(0UL, GallafenNiMic.GetFilterShutter());
                h.Do("btnShutterOpen_Click", null, EventArgs.Empty);
                Assert.Equal(1UL, GallafenNiMic.GetFilterShutter());
                h.Do("btnShutterClose_Click", null, EventArgs.Empty);
                Assert.Equal(0UL, GallafenNiMic.GetFilterShutter());
                var combo = h.Control<ComboColour>("tsComboChannel");
                // Choosing the blue channel moves the wheel to 1, and selecting an added 100x
                // objective sets objective 6.
                MainFormHarness.Ui(() => combo.SelectedIndex = combo.Items.Cast<ComboChannelItem>().ToList().FindIndex(c => c.Channel == CaptureUserSettings.FLUOR_CHANNEL.BLUE));
                Assert.Equal(1UL, GallafenNiMic.GetFilterWheel());
                var mag = h.Control<ToolStripComboBox>("tsComboMagnification");
                MainFormHarness.Ui(() => { mag.Items.Add(new Objective("100x", 100, 40)); mag.SelectedIndex = mag.Items.Count - 1; });
                Assert.Equal(6UL, GallafenNiMic.GetObjective());
            }
            // Closed so that the next test starts with the driver closed.
            GallafenNiMic.Close();
        }
    }
}
