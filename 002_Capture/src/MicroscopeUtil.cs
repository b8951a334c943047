/*
 * Static helpers drive a microscope through GallafenNiMic. One sets the filter wheel position for
 * a fluorescence channel, and the other sets the objective position for an objective's
 * magnification. Each call returns without action unless GallafenLicManager reports the microscope
 * module and GallafenNiMic is open.
 */
using CaptureUserSettings;
using NiMicNET;
using System.Windows.Forms;

namespace Capture
{
    static class MicroscopeUtil
    {
        public static void ChangeFlouroSetting(bool LampOn, bool ShutterOpen, CaptureUserSettings.FLUOR_CHANNEL Channel)
        {
            if (!GallafenLicManager.HasMicroscopeModule()) return;
            if (!GallafenNiMic.IsOpen)
                return;
            // Blue, green, red and orange map to wheel positions 1 to 4. Phase DIC, brightfield
            // and any other channel all share position 5.
            switch (Channel)
            {                
                case CaptureUserSettings.FLUOR_CHANNEL.BLUE:
                    GallafenNiMic.SetFilterWheel(1);
                    break;
                case CaptureUserSettings.FLUOR_CHANNEL.GREEN:
                    GallafenNiMic.SetFilterWheel(2);
                    break;
                case CaptureUserSettings.FLUOR_CHANNEL.RED:
                    GallafenNiMic.SetFilterWheel(3);
                    break;
                case CaptureUserSettings.FLUOR_CHANNEL.ORANGE:
                    GallafenNiMic.SetFilterWheel(4);
                    break;
                case CaptureUserSettings.FLUOR_CHANNEL.PHASEDIC:
                    GallafenNiMic.SetFilterWheel(5);
                    break;
                case CaptureUserSettings.FLUOR_CHANNEL.BRIGHTFIELDNEW:
                    GallafenNiMic.SetFilterWheel(5);
                    break;
                default:
                    GallafenNiMic.SetFilterWheel(5);
                    break;
            }
        }

        public static void ChangeMicroscopeObjective(Objective Obj)
        {
            if (!GallafenLicManager.HasMicroscopeModule()) return;
            if (!GallafenNiMic.IsOpen)
                return;
            // The cast to int drops any fraction, so a magnification of 10.5 selects position 3.
            // Values not listed, such as 60, match no case and leave the objective unchanged.
            switch ((int)Obj.Magnification)
            {
                case 1:
                    GallafenNiMic.SetObjective(1);
                    break;
                case 4:
                    GallafenNiMic.SetObjective(2);
                    break;
                case 10:
                    GallafenNiMic.SetObjective(3);
                    break;
                case 20:
                    GallafenNiMic.SetObjective(4);
                    break;
                case 40:
                    GallafenNiMic.SetObjective(5);
                    break;
                case 100:
                    GallafenNiMic.SetObjective(6);
                    break;

            }
        }
    }
}
