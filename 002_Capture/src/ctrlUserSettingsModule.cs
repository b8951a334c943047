using System.Windows.Forms;

namespace Capture
{
    /// <summary>
    /// User settings module panel. MainForm only reads its layout (Location, Bottom, Margin) to
    /// stack the other module panels; it holds no controls of its own.
    /// </summary>
    public partial class ctrlUserSettingsModule : UserControl
    {
        public ctrlUserSettingsModule()
        {
            InitializeComponent();
        }
    }
}
