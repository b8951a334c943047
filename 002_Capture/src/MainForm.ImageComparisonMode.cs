/*
 * Declares three comparison modes: off, dual view and quad view.
 */
using System.Windows.Forms;

namespace Capture
{
    public partial class MainForm : Form
    {
        public enum ImageComparisonMode { ImageComparisonOff, ImageComparisonDual, ImageComparisonQuad }
    }
}
