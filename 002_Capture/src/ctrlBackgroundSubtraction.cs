using System.Windows.Forms;

namespace Capture
{
    /// <summary>
    /// Background (flat-field) subtraction module panel. The enable box stays disabled until
    /// MainForm has captured a background.
    /// </summary>
    public partial class ctrlBackgroundSubtraction : UserControl
    {
        public ctrlBackgroundSubtraction()
        {
            InitializeComponent();
        }

        public bool BackgroundSubtractEnabled
        {
            get { return cbEnableBackgroundSubtraction.Checked; }
            set { cbEnableBackgroundSubtraction.Checked = value; }
        }
    }
}
