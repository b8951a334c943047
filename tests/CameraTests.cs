/*
 * Drives one camera through CaptureManager the way the main window does, and checks what the grab
 * callback receives. Connect brings up camera 0 with settings set 0, registers OnFrame and then
 * starts grabbing. Next arms OnFrame through the shared m_Want countdown and blocks on m_Got until
 * a frame has been copied into m_Frame, along with its width, height and pitch. Each test closes
 * all cameras in a finally block so that the next one can connect again.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;
using ZENNERIO;
using P = ZENNERIO.CaptureDevice.VXCAMPARAM;

namespace Capture.Tests
{
    /// <summary>The camera as MainForm joins it: list, connect, register the grab callback, grab.</summary>
    public class CameraTests
    {
        /// <summary>
        /// Countdown written by Next on the test thread and decremented by OnFrame on the grab
        /// thread; zero means no frame is wanted.
        /// </summary>
        volatile int m_Want;
        byte[] m_Frame;
        int m_W, m_H, m_Pitch;
        readonly ManualResetEventSlim m_Got = new ManualResetEventSlim();

        /// <summary>
        /// With m_Want at 2, the first frame only lowers it to 1 and the second lowers it to 0 and
        /// is copied. Later frames find 0 and are dropped, so m_Frame stays as the test read it.
        /// </summary>
        void OnFrame(ref CaptureDevice.CBDATA data)
        {
            if (m_Want == 0 || --m_Want > 0)
                return;
            var img = data.CapImg;
            m_W = img.nWidth; m_H = img.nHeight; m_Pitch = img.nPitch;
            // The buffer is pitch times height bytes, row padding included, so a pixel is found at
            // row * m_Pitch + column * 3.
            m_Frame = new byte[img.nPitch * img.nHeight];
            Marshal.Copy(img.pYData, m_Frame, 0, m_Frame.Length);
            m_Got.Set();
        }

        /// <summary>The second frame from now, so none begun before the call is taken.</summary>
        byte[] Next()
        {
            // Reset comes before arming. If m_Want were armed first, a frame could Set the event
            // before Reset cleared it, and the wait would then time out.
            m_Got.Reset();
            m_Want = 2;
            Assert.True(m_Got.Wait(5000), "no frame reached the callback");
            return m_Frame;
        }

        CaptureManager Connect()
        {
            var mgr = new CaptureManager();
            Assert.True(mgr.Create());
            mgr.UpdateCameraList();
            Assert.NotEmpty(mgr.m_CameraInfos);
            Assert.True(mgr.ConnectToCamera(0));
            mgr.Device(0).LoadCamSettings(0);
            // The callback is registered before StartGrab so that the first grabbed frame already
            // reaches OnFrame.
            Assert.True(mgr.Device(0).RegisterGrabCallback(OnFrame, this));
            Assert.True(mgr.Device(0).StartGrab());
            return mgr;
        }

        /// <summary>
        /// Samples every 101st byte, f.Length / 101 samples in all: a 1010-byte frame gives bytes
        /// 0, 101, ..., 909. Because 101 is not a multiple of 3, the samples rotate through the
        /// three colour bytes.
        /// </summary>
        double Mean(byte[] f) => Enumerable.Range(0, f.Length / 101).Average(i => (double)f[i * 101]);

        [Fact]
        public void FrameReachesTheCallbackWithThePicturesPixels()
        {
            var file = Path.Combine(TestData.Root, "picture.png");
            Color[] quad = { Color.FromArgb(90, 60, 30), Color.FromArgb(60, 30, 90), Color.FromArgb(30, 90, 60), Color.FromArgb(120, 120, 120) };
            using (var bmp = new Bitmap(4, 4))
            {
                for (int y = 0; y < 4; y++)
                    for (int x = 0; x < 4; x++)
                        bmp.SetPixel(x, y, quad[y / 2 * 2 + x / 2]);
                bmp.Save(file);
            }
            var mgr = Connect();
            Next();                                         // the device has read a picture already
            mgr.CloseAllCameras();
            // Set only after the first connection is closed and before the next Connect, so the
            // new session's frames come from this file.
            Environment.SetEnvironmentVariable("GALLAFEN_CAMERA_PICTURE", file);
            mgr = Connect();
            try
            {
                var f = Next();
                for (int q = 0; q < 4; q++)
                {
                    // Centre of quadrant q. For a 640 x 480 frame and q 3, the row is 120 + 240 =
                    // 360 and the column 160 + 320 = 480, so at = 360 * m_Pitch + 1440. The bytes
                    // follow in blue, green, red order, and each must be within 3 of the drawn
                    // colour.
                    int at = (m_H / 4 + q / 2 * m_H / 2) * m_Pitch + (m_W / 4 + q % 2 * m_W / 2) * 3;
                    Assert.InRange(f[at], quad[q].B - 3, quad[q].B + 3);
                    Assert.InRange(f[at + 1], quad[q].G - 3, quad[q].G + 3);
                    Assert.InRange(f[at + 2], quad[q].R - 3, quad[q].R + 3);
                }
            }
            finally
            {
                mgr.CloseAllCameras();
                // Cleared so that connections in other tests do not pick up this picture.
                Environment.SetEnvironmentVariable("GALLAFEN_CAMERA_PICTURE", null);
            }
        }

        [Fact]
        public void ExposureSetOnTheDeviceReadsBackAndBrightensTheNextFrame()
        {
            var mgr = Connect();
            try
            {
                var dev = mgr.Device(0);
                double before = Mean(Next());
                Assert.True(dev.SetCamParameter(P.VXCP_EXPOSURE_CUR, 20000));
                int n = 0;
                Assert.True(dev.GetCamParameter(P.VXCP_EXPOSURE_CUR, ref n));
                Assert.Equal(20000, n);
                // Next takes the second frame after the change, and its sampled mean must rise by
                // more than 20 levels.
                Assert.True(Mean(Next()) > before + 20);
            }
            finally { mgr.CloseAllCameras(); }
        }

        [Fact]
        public void SettingsSet1SavedAndLoadedRestoresTheValues()
        {
            var mgr = Connect();
            var dev = mgr.Device(0);
            try
            {
                dev.SetCamParameter(P.VXCP_EXPOSURE_CUR, 25000);
                dev.SetCamParameter(P.VXCP_SENSOR_GAIN, 60);
                Assert.True(dev.SaveCamSettings(1));
                dev.SetCamParameter(P.VXCP_EXPOSURE_CUR, 5000);
                dev.SetCamParameter(P.VXCP_SENSOR_GAIN, 0);
                Assert.True(dev.LoadCamSettings(1));
                int exposure = 0, gain = 0;
                dev.GetCamParameter(P.VXCP_EXPOSURE_CUR, ref exposure);
                dev.GetCamParameter(P.VXCP_SENSOR_GAIN, ref gain);
                Assert.Equal(25000, exposure);
                Assert.Equal(60, gain);
            }
            finally
            {
                // Set 1 is overwritten with set 0's values so that the test's 25000 and 60 are not
                // left saved there.
                dev.LoadCamSettings(0);
                dev.SaveCamSettings(1);
                mgr.CloseAllCameras();
            }
        }
    }
}
