/*
 * Builds the full paths that captured stills, session images, timelapse frames and AVI recordings
 * are written to, using folders, base names and flags read from the shared current settings. It
 * also writes bitmaps as JPEG or TIFF after converting them with ZENNERIO.GdiBitmap.ToArgb. The
 * session path builders share the settings' file sequence number: CreateSessionDirectory resets it
 * to 1 and FormSaveString(SessionInfo) consumes and increments it. Calling CreateSessionDirectory
 * first therefore numbers a session's images from 001. Several folder checks report problems in
 * message boxes and return false or an empty string.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.Drawing.Imaging;

using UserSettings;
using CaptureUserSettings;

namespace Capture
{
    public class FileIOTools
    {

        /// <summary>
        /// Any failure to construct the bitmap from the file is returned as false with BMP set to
        /// null, so callers test the result rather than catch.
        /// </summary>
        public static bool Load(String szFilename,out Bitmap BMP)
        {
            try
            {
                BMP = new Bitmap(szFilename);
            }
            catch
            {
                BMP = null;
                return false;
            }
            return true;
        }
        public static void SaveTIFF(String szFilename, Bitmap BMP)
        {
            // The bitmap is converted to ARGB first and the result is written with the TIFF
            // encoder to the path exactly as given.
            ZENNERIO.GdiBitmap.ToArgb(BMP).Save(szFilename, ImageFormat.Tiff);
        }
 
        public static void SaveJPG(String szFilename, Bitmap BMP)
        {
            // The JPEG quality comes from the JPGQuality setting and is cast to long for the
            // quality encoder parameter, which goes into the single slot at index 0.
            ImageCodecInfo encoder = GetEncoder(ImageFormat.Jpeg);
            System.Drawing.Imaging.Encoder qualityencoder = System.Drawing.Imaging.Encoder.Quality;
        
            EncoderParameters parameters = new EncoderParameters(1);
            EncoderParameter quality = new EncoderParameter(qualityencoder,
                (long)Settings<CaptureUserSettings.Settings>.Current.SaveOptions.File.JPGQuality.Value);
            parameters.Param[0] = quality;
            ZENNERIO.GdiBitmap.ToArgb(BMP).Save(szFilename, encoder,parameters);
        }
        /// <summary>
        /// Only the configured save folder is checked, not the folder part of szFile. An existing
        /// file yields true only if the user answers Yes to the overwrite prompt.
        /// IgnoreExistingFile set to true skips the file test entirely.
        /// </summary>
        public static bool VerifySavePath(String szFile,bool IgnoreExistingFile)
        {
            if (!System.IO.Directory.Exists(Settings<CaptureUserSettings.Settings>.Current.SaveOptions.File.SavePath.Value))
            {
                MessageBox.Show("The specified output folder for saving files does not exist.  Unable to save.");
                return false;
            }
            if (!IgnoreExistingFile)
            {
                if (System.IO.File.Exists(szFile))
                {
                    if (DialogResult.Yes != MessageBox.Show("File (" + szFile + ") exists.  Overwrite?", "File Exists",
                        MessageBoxButtons.YesNo))
                        return false;
                    else
                        return true;

                }
            }
            return true;
        }
        /// <summary>
        /// The name is SavePath, a separator, the SaveFile base name, an optional timestamp, an
        /// optional three-digit sequence, an optional " desc" and the extension. For example, path
        /// C:\Img, base "cap", date off, sequence on at 7, desc "left" and format 0 give
        /// C:\Img\cap007 left.jpg. The stored sequence advances only when autoIncrementSeq is true,
        /// so a false call previews a name without using up its number.
        /// </summary>
        public static String FormSaveString(String szDesc,bool autoIncrementSeq )
        {
            String szReturn = Settings<CaptureUserSettings.Settings>.Current.SaveOptions.File.SavePath.Value;
            szReturn += Path.DirectorySeparatorChar; // GDI+ saves take the path as it is, with no IOMAP
            szReturn += Settings<CaptureUserSettings.Settings>.Current.SaveOptions.File.SaveFile.Value;
            if (Settings<CaptureUserSettings.Settings>.Current.SaveOptions.File.AppendDateAndTime.Value==true)
            {
                // The timestamp follows the base name with no separator and resolves to the
                // second, so two saves in one second with the sequence off get the same name.
                szReturn += DateTime.Now.ToString("ddMMyyyy_HHmmss");
            }
            if( Settings<CaptureUserSettings.Settings>.Current.SaveOptions.File.AppendSeqNumber.Value)
            {

                // D3 pads to at least three digits; values above 999 just grow longer, such as
                // 1000.
                szReturn += Settings<CaptureUserSettings.Settings>.Current.SaveOptions.File.FileSeqNumber.Value.ToString("D3");
                if (autoIncrementSeq == true)
                    Settings<CaptureUserSettings.Settings>.Current.SaveOptions.File.FileSeqNumber.Value++;
          
            }
            // A null description adds nothing, while an empty string still adds a trailing space.
            if (szDesc != null)
            {
                szReturn += " ";
                szReturn += szDesc;
            }
            // SaveFormat 0 selects .jpg and every other value gives .tiff.
            if (Settings<CaptureUserSettings.Settings>.Current.SaveOptions.File.SaveFormat.Value == 0)
                szReturn += ".jpg";
            else
                szReturn += ".tiff";
                
       
            return( szReturn );

        }



        /// <summary>
        /// The folder is SavePath, then Speciality when that setting is on, then SessionNumber. The
        /// file name joins the session number, sequence, date, both names, speciality and
        /// sub-speciality with underscores. Unlike the other overload, it always increments the
        /// sequence and always ends in .jpg, whatever SaveFormat holds.
        /// </summary>
        public static String FormSaveString( SessionInfo info)
        {
            String szReturn = Settings<CaptureUserSettings.Settings>.Current.SaveOptions.File.SavePath.Value;
            if (Settings<CaptureUserSettings.Settings>.Current.SaveOptions.File.CreateSpecialityDirectory.Value)
            {
                // The specialty folder
                szReturn = Path.Combine(Settings<CaptureUserSettings.Settings>.Current.SaveOptions.File.SavePath.Value, info.Speciality);

            }
            // Now the session folder
            szReturn = Path.Combine(szReturn, info.SessionNumber);
            szReturn += Path.DirectorySeparatorChar;

            // The file

            {
                szReturn += info.SessionNumber;
                szReturn += "_";

                szReturn += Settings<CaptureUserSettings.Settings>.Current.SaveOptions.File.FileSeqNumber.Value.ToString("D3");
                Settings<CaptureUserSettings.Settings>.Current.SaveOptions.File.FileSeqNumber.Value++;
            }
            // The session date is the text the session form builds, such as 07_March_2026.
            szReturn += "_" + info.Date.ToString();
            szReturn += "_" + info.FirstName + "_" + info.SecondName;

            szReturn += "_" + info.Speciality;
            szReturn += "_" + info.SubSpeciality;

            szReturn += ".jpg";
            
            return (szReturn);
        }
        /// <summary>
        /// The folder is TimelapsePath and Subfolder joined by a backslash. CreateDirectory also
        /// makes missing parents and accepts an existing folder, so only real failures return
        /// false, after a message box.
        /// </summary>
        public static bool CreateTimelapseFolder(String Subfolder)
        {
            String Path = Settings<CaptureUserSettings.Settings>.Current.SaveOptions.TimeLapse.TimelapsePath.Value;
            Path += "\\";
            Path += Subfolder;
          
            try
            {
                if (!System.IO.Directory.CreateDirectory(Path).Exists)
                    return false;
            }
            catch (Exception x)
            {
                MessageBox.Show("Problem creating timelapse folder :" + x.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Creates the video folder if it is absent and returns folder\VideoFilename.avi. An empty
        /// string means the folder could not be created, so check for it before recording.
        /// </summary>
        public static String FormVideoSaveFilename(String VideoFilename)
        {
            String Path = Settings<CaptureUserSettings.Settings>.Current.SaveOptions.Video.VideoPath.Value;
            try
            {
                if (!System.IO.Directory.Exists(Path))
                    System.IO.Directory.CreateDirectory(Path);
            }
            catch (Exception x)
            {
                MessageBox.Show("Problem creating video folder :" + x.Message);
                return "";
            }
         
            Path += "\\";
            Path += VideoFilename;
            Path +=".avi";

            return Path;
        }
        /// <summary>
        /// Every field is zero-padded and no colons are used. A start at 9:05:03 on day 4 of month
        /// 2 gives Date-&lt;year&gt;-02-04 Time-09-05-03.
        /// </summary>
        public static String SubfolderDateTimeString(DateTime startTime)
        {
            return (String.Format("Date-{0}-{1:D2}-{2:D2}" + " " + "Time-{3:D2}-{4:D2}-{5:D2}",startTime.Year, startTime.Month, startTime.Day, startTime.Hour, startTime.Minute, startTime.Second));
        }
        /// <summary>
        /// The frame number is padded to four digits, so frame 12 with base "tl" becomes tl0012
        /// plus the extension chosen by SaveFormat. Subfolder should match the one given to
        /// CreateTimelapseFolder.
        /// </summary>
        public static String FormTimelapseSaveString(String TimelapseFilename, String Subfolder, int FileNumber)
        {
            String szReturn = Settings<CaptureUserSettings.Settings>.Current.SaveOptions.TimeLapse.TimelapsePath.Value;
            szReturn += Path.DirectorySeparatorChar;
            szReturn += Subfolder;
           szReturn += Path.DirectorySeparatorChar;
            szReturn+=TimelapseFilename ;
     

            szReturn += FileNumber.ToString("D4");
            if (Settings<CaptureUserSettings.Settings>.Current.SaveOptions.File.SaveFormat.Value == 0)
                szReturn += ".jpg";
            else
                szReturn += ".tiff";


            return (szReturn);
        }
        /// <summary>
        /// Returns the first codec whose FormatID equals the format's GUID, or null when none
        /// matches. SaveJPG passes the result straight to Save.
        /// </summary>
        private static ImageCodecInfo GetEncoder(ImageFormat format)
        {
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageDecoders();
            foreach (ImageCodecInfo codec in codecs)
            {
                if (codec.FormatID == format.Guid)
                {
                    return codec;
                }
            }
            return null;
        }



        /// <summary>
        /// The sequence number is reset to 1 before any folder work. When the speciality setting is
        /// on, that folder is created first, and if it does not report as existing, its path is
        /// returned without a session folder. Otherwise the session folder path is returned after
        /// creation.
        /// </summary>
        public static String CreateSessionDirectory(SessionInfo Info)
        {
            Settings<CaptureUserSettings.Settings>.Current.SaveOptions.File.FileSeqNumber.Value = 1;

            String szPath = Settings<CaptureUserSettings.Settings>.Current.SaveOptions.File.SavePath.Value;
            if (Settings<CaptureUserSettings.Settings>.Current.SaveOptions.File.CreateSpecialityDirectory.Value)
            {
                // Create a specialty folder if it doesnt exist
                szPath = Path.Combine(Settings<CaptureUserSettings.Settings>.Current.SaveOptions.File.SavePath.Value, Info.Speciality);

                if (!System.IO.Directory.CreateDirectory(szPath).Exists)
                    return szPath;
            }
            szPath = Path.Combine(szPath, Info.SessionNumber);

            // Now Create the session directory
            System.IO.Directory.CreateDirectory(szPath);
            return szPath;
        }
    }
}
