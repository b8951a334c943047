using System;

namespace Capture
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// Gives a readable label for a scale unit; units without a case fall back to the enum
        /// member name.
        /// </summary>
        public static String ToFriendlyString(this ZENNERIO.Overlay.SCALEUNITS e)
        {
            switch (e)
            {
                case ZENNERIO.Overlay.SCALEUNITS.UNITS_CM:
                    return "Centimeters (cm)";
                case ZENNERIO.Overlay.SCALEUNITS.UNITS_MM:
                    return "Millimeters (mm)";
                case ZENNERIO.Overlay.SCALEUNITS.UNITS_MICRON:
                    return "Micrometers (um)";
                default:
                    return e.ToString();
            }
        }
    }
}
