using System.Windows.Forms;

namespace Capture
{
    /// <summary>
    /// Image comparison module panel: single live view, dual or quad comparison (wired by MainForm).
    /// </summary>
    public partial class ctrlImageComparisonModule : UserControl
    {
        public ctrlImageComparisonModule()
        {
            InitializeComponent();
        }
    }
}
