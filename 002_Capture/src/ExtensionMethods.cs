/*
 * Extension helpers that give overlay scale units readable names and set NumericUpDown values
 * within the control's range.
 */
using System;

namespace Capture
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// Units without an entry here fall back to the enum member's own name.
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

        /// <summary>
        /// Sets the value clamped to the control's range; NaN gives the minimum.
        /// </summary>
        public static void SetClamped(this System.Windows.Forms.NumericUpDown n, double v)
        {
            // With Minimum 0 and Maximum 10, a value of 12.5 sets 10 and −3 sets 0; clamping is
            // done in double before converting to decimal.
            n.Value = double.IsNaN(v) ? n.Minimum : (decimal)Math.Max((double)n.Minimum, Math.Min((double)n.Maximum, v));
        }
    }
}
