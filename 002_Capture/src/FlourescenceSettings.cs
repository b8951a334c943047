/*
 * Stores one settings record per fluorescence channel, indexed by FLUOR_CHANNEL values, and saves
 * or loads them as their own XML file in the same folder the camera settings use. The array length
 * comes from FLUOR_CHANNEL.TOTAL_CHANNELS, so inserting an enum member before it grows the array.
 * Unlike CameraSettings, the constructor does not load, so the caller must call LoadSettings for
 * saved values to replace the defaults.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace Capture
{
    public class CameraChannelSettings
    {
        public int Validity;
        public int Exposure;
        public int Gain;
        public int HistContrast;
        public int HistBrightness;
        public int Gamma;
        public int FrameRate;
        public int AutoExposure;
        public int AutoExposureTgt;

        /// <summary>
        /// XmlSerializer runs this constructor before filling fields, so fields missing from the
        /// file keep these defaults.
        /// </summary>
        public CameraChannelSettings()
        {
            Validity = 0;
            Exposure = 0;
            Gain = 0;
            HistContrast = 0;
            HistBrightness = 0;
            Gamma = 100;
            FrameRate = 0;
            AutoExposure = 0;
            AutoExposureTgt = 128;
        }

    }

    internal class FluorescenceSettings
    {
        /// <summary>
        /// Ten slots, BLUE through DISABLED; a channel's slot is found by casting its FLUOR_CHANNEL
        /// value to int, for example RED gives 2.
        /// </summary>
        public CameraChannelSettings[] ChannelSettings = new CameraChannelSettings[(int)FLUOR_CHANNEL.TOTAL_CHANNELS];
        
        
        
        public FluorescenceSettings()
        {
            // Every slot gets a default record, so no entry is null even if loading never happens.
            for (int i = 0; i < ChannelSettings.Length; i++)
            {
                ChannelSettings[i] = new CameraChannelSettings();                
            }            
        }

        public bool LoadSettings()
        {
            try
            {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(ChannelSettings.GetType());

                string filepath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Allatec";

                // Returns before touching any slot, so the defaults remain.
                if (!Directory.Exists(filepath))
                {
                    return false;
                }

                CameraChannelSettings[] TempArray;

                using (StreamReader reader = new StreamReader(filepath + "\\ChannelSettings.xml"))
                {
                    TempArray = (CameraChannelSettings[])serializer.Deserialize(reader);
                }

                // A file written with fewer channels fills only its leading slots and the later
                // channels keep their defaults; extra records in the file are dropped.
                for (int i = 0; i < Math.Min(TempArray.Length, ChannelSettings.Length); i++)
                {
                    ChannelSettings[i] = TempArray[i];
                }
            }
            catch
            {
                // Any read or parse error is swallowed and reported only as false.
                return false;
            }

            return true;
        }

        public bool SaveSettings()
        {
            try
            {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(ChannelSettings.GetType());

                string filepath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Allatec";

                if (!Directory.Exists(filepath))
                {
                    Directory.CreateDirectory(filepath);
                }

                // Replaces any existing channel file with the current array.
                StreamWriter streamwriter = new StreamWriter(filepath + "\\ChannelSettings.xml");

                serializer.Serialize(streamwriter, ChannelSettings);

                streamwriter.Close();
            }
            catch (System.Exception e)
            {
                // Save failures are shown to the user, then reported to the caller as false.
                MessageBox.Show("A problem occured whilst attempting to save the channel settings:" + e.Message);
                return false;
            }

            return true;

        }
    
    
    
    }
}
