/*
 * Declares plain data types used by the capture code: a colour-channel combo entry, fluorescence
 * display modes, annotation mouse-drawing modes, vendor identifiers and a circle with an integer
 * centre, a double radius and a Q value.
 */
using Capture;
using System.Windows.Forms;

namespace Capture
{
    public struct ComboChannelItem
    {
        public System.Drawing.Color C;
        public string Name;
        public string ColourName;
        public CaptureUserSettings.FLUOR_CHANNEL Channel;
    }

    public enum FLUORO_DISPLAY_MODE { FLUORO_MODE_RAWGREY, FLUORO_MODE_COLORISE, FLUORO_MODE_COMPOSITE };

    public enum AnnotationMouseDrawMode { ClickAndDrag, ClickStartAndEnd };

}
namespace ZENNERIO
{
    public enum VENDOR
    {
        VENDOR_NONE,
        VENDOR_IDS,
        VENDOR_AVT,
        VENDOR_DALSA,
        VENDOR_PTG
    };
    public struct CIRCLE
    {
        public int X, Y;
        public double Radius;
        public double Q;
    };
}
