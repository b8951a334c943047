/*
 * Keeps two camera settings records and stores them as one XML file in a subfolder of the common
 * application data folder. The constructor fills both slots with defaults and then calls
 * LoadSettings, so a missing or unreadable file leaves the defaults in place. SaveSettings writes
 * the whole array back and creates the folder if needed. Both methods return false on failure
 * instead of throwing.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace Capture
{
    internal class CameraSettings
    {        
        /// <summary>
        /// Always two slots; loading replaces entries but never resizes the array.
        /// </summary>
        public CameraMasterSettings[] _SettingsArray = new CameraMasterSettings[2];

        public CameraSettings()
        {
            for (int i = 0; i < _SettingsArray.Length; i++)
            {
                _SettingsArray[i] = new CameraMasterSettings();
            }
            // The result is ignored; on failure both slots simply keep their defaults.
            LoadSettings();
        }

        public bool LoadSettings()
        {
            try
            {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(_SettingsArray.GetType());

                string filepath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Allatec";

                // No folder means nothing has been saved yet, so it returns before any slot
                // changes.
                if (!Directory.Exists(filepath))
                {
                    return false;
                }

                CameraMasterSettings[] TempArray;

                using (StreamReader reader = new StreamReader(filepath + "\\CameraSetSettings.xml"))
                {
                    TempArray = (CameraMasterSettings[])serializer.Deserialize(reader);
                }

                // Copies only the overlapping entries: a file with three records fills both slots
                // and drops the third, while a file with one record replaces only slot 0.
                for (int i = 0; i < Math.Min(TempArray.Length, _SettingsArray.Length); i++)
                {
                    _SettingsArray[i] = TempArray[i];
                }
            }
            catch
            {
                // Any exception, such as a missing file or malformed XML, is swallowed and
                // reported only as false.
                return false;
            }
            return true;
        }

        public bool SaveSettings()
        {
            try
            {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(_SettingsArray.GetType());

                string filepath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Allatec";

                if (!Directory.Exists(filepath))
                {
                    Directory.CreateDirectory(filepath);
                }

                // Replaces any existing file with the current array.
                StreamWriter streamwriter = new StreamWriter(filepath + "\\CameraSetSettings.xml");

                serializer.Serialize(streamwriter, _SettingsArray);

                streamwriter.Close();
            }
            catch (System.Exception e)
            {
                // Only a save failure reaches the user; load failures stay silent.
                MessageBox.Show("A problem occured whilst attempting to save the camera settings:" + e.Message);
                return false;
            }

            return true;
        }
    }
}
