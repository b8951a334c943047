using System;
using System.Runtime.InteropServices;
using System.Threading;
using CameraStandIn;

namespace ZENNERIO
{
    /// <summary>
    /// One connected camera: maps the VX parameters onto the driver's properties and runs the grab
    /// thread that hands each frame to the registered callback.
    /// </summary>
    public class CaptureDevice
    {
        public enum VXCAPRETCODE { VXCAP_OK = 0, VXCAP_ERROR }

        public enum VXCAMPARAM
        {
            VXCP_EXPOSURE_CUR, VXCP_EXPOSURE_MIN, VXCP_EXPOSURE_MAX,           // µs
            VXCP_FRAMERATE_CUR, VXCP_FRAMERATE_MIN, VXCP_FRAMERATE_MAX,        // 0.1 fps
            VXCP_SENSOR_GAIN, VXCP_SENSOR_GAMMA, VXCP_SENSOR_MODE,             // gain x10, gamma x100, mode 0/1/7
            VXCP_AUTOEXPOSURETGT_CUR, VXCP_AUTOEXPOSURETGT_ACT,
            VXCP_AUTOWHITEBALANCE_ACT, VXCP_AUTOWHITEBALANCE_RED, VXCP_AUTOWHITEBALANCE_BLU,
            VXCP_WHITEBALANCEONCE_ACT, VXCP_WHITEBALANCE_SAT, VXCP_WHITEBALANCE_U, VXCP_WHITEBALANCE_V
        }

        public struct CAPIMG
        {
            public IntPtr pYData;
            public int nWidth, nHeight, nPitch, nChannels;
        }

        public struct CBDATA
        {
            public CAPIMG CapImg;
        }

        public struct VXCAMINFO
        {
            public string szCamSerial;
        }

        public struct CAMINFO
        {
            public VENDOR nVendorType;
            public VXCAMINFO vxCamInfo;
        }

        public delegate void GrabCallbackDelegate(ref CBDATA data);

        public CAMINFO m_CamInfo;
        private readonly Camera m_Cam;
        private GrabCallbackDelegate m_CB;
        private Thread m_Thread;
        private volatile bool m_bGrab;

        internal CaptureDevice(Camera cam)
        {
            m_Cam = cam;
            m_CamInfo = Info(cam);
        }

        internal static CAMINFO Info(Camera cam)
        {
            CAMINFO info = new CAMINFO();
            info.nVendorType = (VENDOR)Math.Max(0, Array.IndexOf(new[] { "", "IDS", "AVT", "DALSA", "Point Grey" }, cam.Vendor));
            info.vxCamInfo.szCamSerial = cam.Serial;
            return info;
        }

        /// <summary>Driver property, factor from its unit to the VX unit, and value kind (0 current, 1 min, 2 max, -1 none).</summary>
        private static (Property prop, float unit, int kind) Map(VXCAMPARAM p)
        {
            switch (p)
            {
                case VXCAMPARAM.VXCP_EXPOSURE_CUR: return (Property.Shutter, 1000, 0);
                case VXCAMPARAM.VXCP_EXPOSURE_MIN: return (Property.Shutter, 1000, 1);
                case VXCAMPARAM.VXCP_EXPOSURE_MAX: return (Property.Shutter, 1000, 2);
                case VXCAMPARAM.VXCP_FRAMERATE_CUR: return (Property.FrameRate, 10, 0);
                case VXCAMPARAM.VXCP_FRAMERATE_MIN: return (Property.FrameRate, 10, 1);
                case VXCAMPARAM.VXCP_FRAMERATE_MAX: return (Property.FrameRate, 10, 2);
                case VXCAMPARAM.VXCP_SENSOR_GAIN: return (Property.Gain, 10, 0);
                case VXCAMPARAM.VXCP_SENSOR_GAMMA: return (Property.Gamma, 100, 0);
                case VXCAMPARAM.VXCP_SENSOR_MODE: return (Property.Mode, 1, 0);
                case VXCAMPARAM.VXCP_AUTOEXPOSURETGT_CUR: return (Property.ExposureTarget, 1, 0);
                case VXCAMPARAM.VXCP_AUTOEXPOSURETGT_ACT: return (Property.AutoExposure, 1, 0);
                case VXCAMPARAM.VXCP_AUTOWHITEBALANCE_ACT: return (Property.AutoWhiteBalance, 1, 0);
                case VXCAMPARAM.VXCP_AUTOWHITEBALANCE_RED: return (Property.WhiteBalanceRed, 1, 0);
                case VXCAMPARAM.VXCP_AUTOWHITEBALANCE_BLU: return (Property.WhiteBalanceBlue, 1, 0);
                case VXCAMPARAM.VXCP_WHITEBALANCE_SAT: return (Property.Saturation, 1, 0);
                default: return (Property.Saturation, 0, -1);   // one-push is an action; U/V do not exist on this camera
            }
        }

        public bool GetCamParameter(VXCAMPARAM param, ref int value)
        {
            if (param == VXCAMPARAM.VXCP_WHITEBALANCEONCE_ACT)
            {
                value = 0;                                      // one-push completes at once
                return true;
            }
            var (prop, unit, kind) = Map(param);
            if (kind < 0)
                return false;
            m_Cam.GetRange(prop, out float lo, out float hi);
            value = (int)Math.Round(unit * (kind == 1 ? lo : kind == 2 ? hi : m_Cam.Get(prop)));
            return true;
        }

        public bool SetCamParameter(VXCAMPARAM param, int value)
        {
            if (param == VXCAMPARAM.VXCP_WHITEBALANCEONCE_ACT)
            {
                if (value != 0)
                    m_Cam.OnePushWhiteBalance();
                return true;
            }
            var (prop, unit, kind) = Map(param);
            return kind == 0 && m_Cam.Set(prop, value / unit);
        }

        /// <summary>User sets 1 and 2 live in the camera's memory.</summary>
        public bool LoadCamSettings(int set) => m_Cam.LoadUserSet(set);

        public bool SaveCamSettings(int set) => m_Cam.SaveUserSet(set);

        public bool RegisterGrabCallback(GrabCallbackDelegate callback, object owner)
        {
            m_CB = callback;
            return callback != null;
        }

        public bool StartGrab()
        {
            if (m_CB == null)
                return false;
            if (m_Thread != null)
                return true;
            m_bGrab = true;
            m_Thread = new Thread(GrabLoop) { IsBackground = true, Name = "Grab " + m_CamInfo.vxCamInfo.szCamSerial };
            m_Thread.Start();
            return true;
        }

        public void Stop()
        {
            m_bGrab = false;
            m_Thread?.Join();
            m_Thread = null;
        }

        /// <summary>Fills a pinned, writable BGR buffer (rows 4-byte aligned) per frame and calls the callback.</summary>
        private void GrabLoop()
        {
            byte[] buf = null;
            GCHandle pin = default(GCHandle);
            CBDATA data = new CBDATA();
            while (m_bGrab)
            {
                int w = m_Cam.Width, h = m_Cam.Height, pitch = (w * 3 + 3) & ~3;
                if (buf == null || data.CapImg.nWidth != w || data.CapImg.nHeight != h)
                {
                    if (buf != null)
                        pin.Free();
                    buf = new byte[pitch * h];
                    pin = GCHandle.Alloc(buf, GCHandleType.Pinned);
                }
                if (!m_Cam.ReadFrame(buf, w, h, pitch))
                    continue;
                data.CapImg = new CAPIMG { pYData = pin.AddrOfPinnedObject(), nWidth = w, nHeight = h, nPitch = pitch, nChannels = 3 };
                m_CB(ref data);
            }
            if (buf != null)
                pin.Free();
        }
    }
}
