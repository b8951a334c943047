using System.Windows.Forms;

namespace Capture
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Dual and Quad presumably mean two- and four-way comparison layouts.
        /// </summary>
        public enum ImageComparisonMode { ImageComparisonOff, ImageComparisonDual, ImageComparisonQuad }
    }
}
