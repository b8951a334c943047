// Stand-in for the microscope camera (a Point Grey camera behind its driver); not the real device.
// It lists one camera and makes each frame from the picture named by GALLAFEN_CAMERA_PICTURE
// (or a generated gradient with a grid), scaled by shutter, gain, white balance, gamma and saturation.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace CameraStandIn
{
    /// <summary>Shutter in ms, frame rate in fps, gain in dB, white balance 256 = 1.0, saturation in %, modes 0, 1, 7.</summary>
    public enum Property { Shutter, FrameRate, Gain, Gamma, WhiteBalanceRed, WhiteBalanceBlue, Saturation, ExposureTarget, AutoExposure, AutoWhiteBalance, Mode }

    public class Camera
    {
        const float RefShutter = 10;
        static readonly float[] Lo = { 0.01f, 1, 0, 0.1f, 0, 0, 0, 0, 0, 0, 0 };
        static readonly float[] Hi = { 1000, 30, 24, 4, 1023, 1023, 200, 255, 1, 1, 7 };
        static readonly float[] Default = { 10, 25, 0, 1, 256, 256, 100, 128, 0, 0, 0 };
        static readonly Camera[] s_Cams = { new Camera("STANDIN0001", "Point Grey") };

        readonly float[] m_Val = (float[])Default.Clone();
        readonly float[][] m_Sets = { Default, (float[])Default.Clone(), (float[])Default.Clone() };
        readonly Stopwatch m_Clock = Stopwatch.StartNew();
        readonly object m_Lock = new object();
        byte[] m_Base;
        int m_BaseW, m_BaseH;
        double m_Next, m_MeanB, m_MeanG, m_MeanR;

        Camera(string serial, string vendor) { Serial = serial; Vendor = vendor; }

        public string Serial { get; }
        public string Vendor { get; }
        public static int Count => s_Cams.Length;
        /// <summary>Each open reads GALLAFEN_CAMERA_PICTURE afresh.</summary>
        public static Camera Open(int index)
        {
            if (index < 0 || index >= s_Cams.Length)
                return null;
            lock (s_Cams[index].m_Lock)
                s_Cams[index].m_Base = null;
            return s_Cams[index];
        }
        public int Width => m_Val[(int)Property.Mode] == 1 ? 640 : 1280;
        public int Height => m_Val[(int)Property.Mode] == 1 ? 480 : 960;

        public float Get(Property p) => m_Val[(int)p];

        public void GetRange(Property p, out float lo, out float hi)
        {
            lo = Lo[(int)p];
            hi = p == Property.Shutter ? 1000 / m_Val[(int)Property.FrameRate]
               : p == Property.FrameRate ? Math.Min(Hi[(int)p], 1000 / m_Val[(int)Property.Shutter]) : Hi[(int)p];
        }

        public bool Set(Property p, float value)
        {
            if (p == Property.Mode && value != 0 && value != 1 && value != 7)
                return false;
            GetRange(p, out float lo, out float hi);
            lock (m_Lock)
                m_Val[(int)p] = Math.Max(lo, Math.Min(hi, value));
            return true;
        }

        /// <summary>Grey-world white balance of the current picture.</summary>
        public void OnePushWhiteBalance()
        {
            lock (m_Lock)
            {
                LoadPicture();
                Set(Property.WhiteBalanceRed, (float)(256 * m_MeanG / Math.Max(1, m_MeanR)));
                Set(Property.WhiteBalanceBlue, (float)(256 * m_MeanG / Math.Max(1, m_MeanB)));
            }
        }

        public bool SaveUserSet(int set)
        {
            if (set < 1 || set >= m_Sets.Length) return false;
            lock (m_Lock) m_Sets[set] = (float[])m_Val.Clone();
            return true;
        }

        public bool LoadUserSet(int set)
        {
            if (set < 0 || set >= m_Sets.Length) return false;
            lock (m_Lock) Array.Copy(m_Sets[set], m_Val, m_Val.Length);
            return true;
        }

        /// <summary>Waits for the next frame at the set frame rate and writes it as 24-bit BGR rows.</summary>
        public bool ReadFrame(byte[] dst, int width, int height, int pitch)
        {
            double now = m_Clock.Elapsed.TotalMilliseconds;
            m_Next = Math.Max(m_Next + 1000 / m_Val[(int)Property.FrameRate], now);
            Thread.Sleep((int)(m_Next - now));
            lock (m_Lock)
            {
                if (width != Width || height != Height || dst.Length < pitch * height)
                    return false;
                LoadPicture();
                double k = m_Val[(int)Property.Shutter] / RefShutter * Math.Pow(10, m_Val[(int)Property.Gain] / 20);
                double[] scale = { k * m_Val[(int)Property.WhiteBalanceBlue] / 256, k, k * m_Val[(int)Property.WhiteBalanceRed] / 256 };
                byte[] lut = new byte[768];
                for (int c = 0; c < 3; c++)
                    for (int i = 0; i < 256; i++)
                        lut[c * 256 + i] = (byte)(255 * Math.Pow(Math.Min(1, i * scale[c] / 255), 1 / m_Val[(int)Property.Gamma]));
                int sat = (int)m_Val[(int)Property.Saturation];
                long sum = 0;
                for (int y = 0; y < height; y++)
                    for (int x = 0, s = y * width * 3, d = y * pitch; x < width; x++, s += 3, d += 3)
                    {
                        int b = lut[m_Base[s]], g = lut[256 + m_Base[s + 1]], r = lut[512 + m_Base[s + 2]], m = (b + g + r) / 3;
                        dst[d] = Clamp(m + (b - m) * sat / 100);
                        dst[d + 1] = Clamp(m + (g - m) * sat / 100);
                        dst[d + 2] = Clamp(m + (r - m) * sat / 100);
                        sum += m;
                    }
                if (m_Val[(int)Property.AutoExposure] != 0)
                {
                    double ratio = m_Val[(int)Property.ExposureTarget] / Math.Max(1.0, (double)sum / (width * height));
                    Set(Property.Shutter, m_Val[(int)Property.Shutter] * (float)Math.Sqrt(Math.Max(0.25, Math.Min(4, ratio))));
                }
                if (m_Val[(int)Property.AutoWhiteBalance] != 0)
                    OnePushWhiteBalance();
            }
            return true;
        }

        static byte Clamp(int v) => (byte)(v < 0 ? 0 : v > 255 ? 255 : v);

        void LoadPicture()
        {
            int w = Width, h = Height;
            if (m_Base != null && m_BaseW == w && m_BaseH == h)
                return;
            byte[] img = new byte[w * h * 3];
            string file = Environment.GetEnvironmentVariable("GALLAFEN_CAMERA_PICTURE");
            if (!string.IsNullOrEmpty(file) && File.Exists(file))
                using (Bitmap src = new Bitmap(file))
                using (Bitmap bmp = new Bitmap(w, h, PixelFormat.Format24bppRgb))
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                        g.DrawImage(src, 0, 0, w, h);
                    BitmapData bd = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                    for (int y = 0; y < h; y++)
                        Marshal.Copy(bd.Scan0 + y * bd.Stride, img, y * w * 3, w * 3);
                    bmp.UnlockBits(bd);
                }
            else
                for (int y = 0, i = 0; y < h; y++)
                    for (int x = 0; x < w; x++, i += 3)
                    {
                        bool grid = x % 64 == 0 || y % 64 == 0;
                        img[i] = grid ? (byte)255 : (byte)(x * 255 / w);
                        img[i + 1] = grid ? (byte)255 : (byte)(y * 255 / h);
                        img[i + 2] = grid ? (byte)255 : (byte)(255 - x * 255 / w);
                    }
            long[] sum = new long[3];
            for (int i = 0; i < img.Length; i++)
                sum[i % 3] += img[i];
            m_MeanB = (double)sum[0] / (w * h);
            m_MeanG = (double)sum[1] / (w * h);
            m_MeanR = (double)sum[2] / (w * h);
            m_Base = img;
            m_BaseW = w;
            m_BaseH = h;
        }
    }
}
