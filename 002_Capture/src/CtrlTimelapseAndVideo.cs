using System.Windows.Forms;

namespace Capture
{
    /// <summary>
    /// Timelapse and video module panel; MainForm wires both buttons and sets their text and state.
    /// </summary>
    public partial class CtrlTimelapseAndVideo : UserControl
    {
        public CtrlTimelapseAndVideo()
        {
            InitializeComponent();
        }
    }
}
