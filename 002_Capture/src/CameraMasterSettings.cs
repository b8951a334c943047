/*
 * Holds one camera's integer adjustments as public fields with default values, in a shape
 * XmlSerializer can write out and read back.
 */
namespace Capture
{
    public class CameraMasterSettings
    {
        public int Validity;
        public int FrameRate;
        public int Exposure;
        public int Gain;
        public int HistTop;
        public int HistBot;
        public int Gamma;
        public int MonoMode;
        public int AutoExposure;
        public int AutoExposureTgt;

        /// <summary>
        /// XmlSerializer runs this constructor before filling fields, so fields absent from a saved
        /// file keep these defaults.
        /// </summary>
        public CameraMasterSettings()
        {
            Validity = 0;
            FrameRate = 10;
            Exposure = 0;
            Gain = 0;
            HistTop = 255;
            HistBot = 0;
            Gamma = 100;
            MonoMode = 0;
            AutoExposure = 0;
            AutoExposureTgt = 128;
        }

    }
}
