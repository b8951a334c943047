using System.Windows.Forms;

namespace Capture
{
    /// <summary>
    /// The small "connecting to camera" window shown while the camera connects at start-up.
    /// </summary>
    public partial class FormProgress : Form
    {
        public FormProgress()
        {
            InitializeComponent();
        }
    }
}
