using System.Windows.Forms;

namespace Capture
{
    /// <summary>
    /// Hosts the microscope control (Ctrl+M in the main form).
    /// </summary>
    public partial class FormMicroscopeControl : Form
    {
        public FormMicroscopeControl()
        {
            InitializeComponent();
        }
    }
}
