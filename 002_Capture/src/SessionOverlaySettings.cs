/*
 * Bundles the settings for a session overlay: corner position, colour, font size and session
 * number text.
 */
using System.Drawing;

namespace Capture
{
    public enum SESSIONOVERLAYPOSITION
    {
        /// <summary>
        /// NONE is first, so it is the default of a new SESSIONOVERLAYPOSITION.
        /// </summary>
        NONE,TOPLEFT, TOPRIGHT, BOTTOMLEFT, BOTTOMRIGHT
    }

    public struct SESSIONOVERLAYSPEC
    {
        public SESSIONOVERLAYPOSITION Position;
        public Color OverlayColor;
        public int OverlayFontSize;
        public string SessionNumber;
    }
}
