using System.Collections.Generic;
using System.Windows.Forms;
using CameraStandIn;

namespace ZENNERIO
{
    /// <summary>
    /// Lists the attached cameras and holds the connected one as device 0.
    /// </summary>
    public class CaptureManager
    {
        public List<CaptureDevice.CAMINFO> m_CameraInfos = new List<CaptureDevice.CAMINFO>();
        private readonly List<CaptureDevice> m_Devices = new List<CaptureDevice>();

        /// <summary>The stand-in driver needs no set-up; the caller lists the cameras before connecting.</summary>
        public bool Create() => true;

        public void UpdateCameraList()
        {
            m_CameraInfos.Clear();
            for (int i = 0; i < Camera.Count; i++)
                m_CameraInfos.Add(CaptureDevice.Info(Camera.Open(i)));
        }

        /// <summary>Asks the user which of the listed cameras to use; returns its index.</summary>
        public int DoCamSelector()
        {
            if (m_CameraInfos.Count < 2)
                return 0;
            using (Form form = new Form { Text = "Select Camera", Width = 300, Height = 200, StartPosition = FormStartPosition.CenterScreen })
            {
                ListBox list = new ListBox { Dock = DockStyle.Fill };
                foreach (CaptureDevice.CAMINFO info in m_CameraInfos)
                    list.Items.Add(info.nVendorType + " " + info.vxCamInfo.szCamSerial);
                list.SelectedIndex = 0;
                Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                form.Controls.Add(list);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                form.ShowDialog();
                return list.SelectedIndex;
            }
        }

        public bool ConnectToCamera(int index)
        {
            CloseAllCameras();
            Camera cam = Camera.Open(index);
            if (cam == null)
                return false;
            m_Devices.Add(new CaptureDevice(cam));
            return true;
        }

        public bool IsConnected() => m_Devices.Count > 0;

        public int NumDevices() => m_Devices.Count;

        public CaptureDevice Device(int index) => index >= 0 && index < m_Devices.Count ? m_Devices[index] : null;

        public void CloseAllCameras()
        {
            foreach (CaptureDevice device in m_Devices)
                device.Stop();
            m_Devices.Clear();
        }
    }
}
