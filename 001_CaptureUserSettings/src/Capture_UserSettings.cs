using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using UserSettings;
using System.Drawing;

namespace CaptureUserSettings
{
  /// <summary>
  /// All user settings for the Capture module
  /// </summary>
  public partial class Settings : Settings<Settings>, ISettings<Settings>
  {
    /// <summary>
    /// Points are stored as "X,Y" text, for example (50, 50) becomes "50,50" and reads back as the
    /// same Point.
    /// </summary>
    static Settings()
    {
      Setting<Point>
        .CustomSerialiser = p => string.Join(",", new[] { p.X, p.Y });

      Setting<Point>
        .CustomDeserialiser =
          s =>
          {
            // Expects exactly two comma-separated integers; fewer parts throw
            // IndexOutOfRangeException and non-numeric parts throw FormatException from int.Parse.
            var values = s.Split(',');
            return new Point
            {
              X = int.Parse(values[0]),
              Y = int.Parse(values[1])
            };
          };
    }

    /// <summary>
    /// Main options panel
    /// </summary>

    [XmlElement]
    public MainModule Main { get; set; } = new MainModule();

    /// <summary>
    /// Odds and ends
    /// </summary>

    [XmlElement]
    public AnnotationsModule Annotations { get; set; } = new AnnotationsModule();

    [XmlElement]
    public SaveOptionsModule SaveOptions { get; set; } = new SaveOptionsModule();

    [XmlElement]
    public FluoroChannelModule FluoroChannel { get; set; } = new FluoroChannelModule();

    [XmlElement]
    public CompositeConfigModule CompositeConfig { get; set; } = new CompositeConfigModule();

    [XmlElement]
    public SessionStartModule SessionStart { get; set; } = new SessionStartModule();

    [XmlElement]
    public CameraConfigModule CameraConfig { get; set; } = new CameraConfigModule();

    [XmlElement]
    public CameraSettingsModule CameraSettings { get; set; } = new CameraSettingsModule();

    #region Capture

    /*****************        Capture options panel         ******************/

    /*****************        Annotation options panel       *****************/

    public class AnnotationsModule
    {
      [XmlElement]
      public Setting<int> nAnnotateFontSizeSelection { get; set; } = new Setting<int>(12);


      [XmlElement]
      public Setting<int> nAnnotateLineSizeSelection { get; set; } = new Setting<int>(1);


      [XmlElement]
      public Setting<int> nAnnotateColorSelection { get; set; } = new Setting<int>(2);

      [XmlElement]
      public Setting<int> nAnnotateScaleStyleSelection { get; set; } = new Setting<int>(0);

      [XmlElement]
      public Setting<int> nAnnotateUnitSelection { get; set; } = new Setting<int>(0);
      [XmlElement]
      public Setting<bool> bAnnotateFontBold { get; set; } = new Setting<bool>(false);

      [XmlElement]
      public Setting<float> annotateScaleBarLength { get; set; } = new Setting<float>(100);

      [XmlElement]
      public Setting<int> nAnnotateScaleFontSizeSelection { get; set; } = new Setting<int>(12);

      [XmlElement]
      public Setting<int> nAnnotateScalePlacement { get; set; } = new Setting<int>(0);

      [XmlElement]
      public Setting<int> AnnotateOptionsPrecisionMicrons { get; set; } = new Setting<int>(0);
      [XmlElement]
      public Setting<int> AnnotateOptionsPrecisionMillimeters { get; set; } = new Setting<int>(1);
      [XmlElement]
      public Setting<int> AnnotateOptionsPrecisionCentimeters { get; set; } = new Setting<int>(2);

      [XmlElement]
      public Setting<int> AnnotateOptionsGlyphBoxColourIndex { get; set; } = new Setting<int>(1);

      [XmlElement]
      public Setting<Point> ptAnnotationOptionsLocation { get; set; } = new Setting<Point>(new Point(50, 50));

      [XmlElement]
      public Setting<bool> nAnnotateScaleInvertColours { get; set; } = new Setting<bool>(false);

      [XmlElement]
      public Setting<bool> nAnnotateScaleShowText { get; set; } = new Setting<bool>(true);

      [XmlElement]
      public Setting<bool> nAnnotateScaleShowBackground { get; set; } = new Setting<bool>(true);

      [XmlElement]
      public Setting<int> GridLineSpacing { get; set; } = new Setting<int>(1);

      [XmlElement]
      public Setting<int> GridLineUnit { get; set; } = new Setting<int>(1);

      [XmlElement]
      public Setting<int> GridLineThicknessSelection { get; set; } = new Setting<int>(0);

      [XmlElement]
      public Setting<int> GridSquaresX { get; set; } = new Setting<int>(10);

      [XmlElement]
      public Setting<int> GridSquaresY { get; set; } = new Setting<int>(10);

      [XmlElement]
      public Setting<int> ScaleBarLineWidthSelection { get; set; } = new Setting<int>(0);

      [XmlElement]
      public Setting<bool> ShowOverlayGlyphResults { get; set; } = new Setting<bool>(false);

      [XmlElement]
      public Setting<int> AnnotateOptionsMeasureMouseMode { get; set; } = new Setting<int>(0);

      /// <summary>
      /// Four marker slots with starting colour indexes 10, 6, 2 and 4; each other GlyphOption
      /// value keeps its class default.
      /// </summary>
      [XmlArray]
      // Stores settings for the quantity measurement markers
      public GlyphOption[] GlyphSettings { get; set; } = new[]{

            new GlyphOption {SelectedColourIndex = new Setting<int>(10)},
            new GlyphOption {SelectedColourIndex = new Setting<int>( 6)},
            new GlyphOption {SelectedColourIndex = new Setting<int>( 2)},
            new GlyphOption {SelectedColourIndex = new Setting<int>( 4)}
          };

    }

    /*****************    Fluorescence Channel options panel       *****************/
    public class FluoroChannelModule
    {
      [XmlElement]
      public Setting<int> FluroChannel { get; set; } = new Setting<int>(0);
      [XmlElement]
      public Setting<int> FluroDisplayMode { get; set; } = new Setting<int>(0); //File variable  FluroDisplayMode


      [XmlElement]
      public Setting<int> FluroSaveMode { get; set; } = new Setting<int>(0);  //File variable  FluroSaveMode = 0
    }

    /*****************   Capture: Saving: Composite config options panel       *****************/
    public class CompositeConfigModule
    {
      [XmlElement]
      public Setting<bool> nCompositeAutosave { get; set; } = new Setting<bool>(false);


      [XmlElement]
      public Setting<bool> nCompositeAutoSwitch { get; set; } = new Setting<bool>(false);
      [XmlElement]
      public Setting<bool> nCompositeAutoSwitchPrompt { get; set; } = new Setting<bool>(false);
      [XmlElement]
      public Setting<bool> nCompositeAutoSwitchOrange { get; set; } = new Setting<bool>(false);
      [XmlElement]
      public Setting<bool> nCompositeAutoSwitchRed { get; set; } = new Setting<bool>(false);
      [XmlElement]
      public Setting<bool> nCompositeAutoSwitchGreen { get; set; } = new Setting<bool>(false);
      [XmlElement]
      public Setting<bool> nCompositeAutoSwitchBlue { get; set; } = new Setting<bool>(false);
      [XmlElement]
      public Setting<bool> nCompositeAutoSwitchBF { get; set; } = new Setting<bool>(false);
    }

    public class SessionStartModule
    {
      [XmlElement]
      public Setting<int> SampleNumOverlayColour { get; set; } = new Setting<int>(0);
      [XmlElement]
      public Setting<int> SampleNumOverlayFontSizeIndx { get; set; } = new Setting<int>(2);

      [XmlElement]
      public Setting<int> SampleNumOverlayPosition { get; set; } = new Setting<int>(0);

    }

    /*****************   Capture: Mono options panel       *****************/
    public class CameraConfigModule
    {
      /// <summary>
      /// This is config setting, camera mode mono (BW)  or colour
      /// </summary>
      [XmlElement]
      public Setting<int> nMonoMode { get; set; } = new Setting<int>(0);
    }

    /*****************   Capture: Camera Settings panel  *****************/
    public class CameraSettingsModule : ISettings<CameraSettingsModule>
    {
      /// <summary>
      /// Null means no channel has been made current yet, so the next assignment of any index,
      /// including 0, runs MakeChannelCurrent.
      /// </summary>
      int? __currentChannelIndex;

      /// <summary>
      /// Order 2 puts the index after the channel array in the XML; on load the channels are filled
      /// first, so the switch copies loaded values rather than defaults.
      /// </summary>
      [XmlElement(Order = 2)]
      public int SelectedChannelIndex
      {
        // Reads as channel 0 while unset, so SelectedChannelSettings always has an index to use.
        get { return __currentChannelIndex ?? 0; }

        // Assigning the index already held does nothing, so Current is not overwritten from the
        // channel slot again.
        set { if (__currentChannelIndex != value) MakeChannelCurrent(value); }
      }

      [XmlArray(Order = 1)]
      public CameraChannelSettings[] ChannelSettings { get; set; }
      
      [XmlIgnore]
      public bool IsCurrent { get; set; }

      /// <summary>
      /// One shared instance for the whole process, holding the values the camera is working with;
      /// every settings object copies into or out of it.
      /// </summary>
      public static readonly CameraChannelSettings Current = new CameraChannelSettings();

      /// <summary>
      /// Throws if the index is negative or not below TOTAL_CHANNELS, since the array has exactly
      /// that many slots.
      /// </summary>
      CameraChannelSettings SelectedChannelSettings => ChannelSettings[SelectedChannelIndex];

      public CameraSettingsModule()
      {
        // One slot per FLUOR_CHANNEL value before TOTAL_CHANNELS, ten in all, each starting with
        // its own defaults.
        ChannelSettings = new CameraChannelSettings[(int)FLUOR_CHANNEL.TOTAL_CHANNELS];

        for (int i = 0; i < (int)FLUOR_CHANNEL.TOTAL_CHANNELS; ++i)
          ChannelSettings[i] = new CameraChannelSettings();
      }

      /// <summary>
      /// Store all current camera settings into the currently selected channel settings.
      /// </summary>

      public void CopyCurrentToChannel() =>
        // When a biologist saves settings to their own file the camera hardware is not involved.
        // We ensure that those settings contain only the current channel settings.

        Helper.CopySettings(Current, SelectedChannelSettings);

      /// <summary>
      /// Clears the index so the later assignment in OnPostPopulateCurrentSettings counts as a
      /// change even when the source has the same index.
      /// </summary>
      public void OnPrePopulateCurrentSettings() =>
        __currentChannelIndex = null;

      /// <summary>
      /// Run after the channel array has been filled from the source; assigning the index is what
      /// triggers the copy into Current.
      /// </summary>
      public void OnPostPopulateCurrentSettings(Settings.CameraSettingsModule sourceSettings) =>
        SelectedChannelIndex = sourceSettings.SelectedChannelIndex;

      /// <summary>
      /// Copy the camera settings of the specified channel into the current channel settings.
      /// </summary>
      /// <param name="ChannelIndex"></param>

      void MakeChannelCurrent(int ChannelIndex)
      {
        __currentChannelIndex = ChannelIndex;

        // Only the settings object marked current may overwrite the shared live values; other
        // instances just record the index.
        if (IsCurrent)
          // The camera settings hold the current channel settings, don't involve the user settings.

          Helper.CopySettings(SelectedChannelSettings, Current);
      }
    }

    /*****************        File options panel         *****************/
    //Options for file name and save path
    public class SaveOptionsModule
    {
      /// <summary>
      /// Options for file name and save path
      /// </summary>
      public class FileModule
      {
        [UserSettings.Description("Current path to save files into")]
        [XmlElement]
        public Setting<string> SavePath { get; set; } = new Setting<string>("C:\\");

        [XmlElement]
        public Setting<string> SaveFile { get; set; } = new Setting<string>("AllatecCapture");

        [XmlElement]
        public Setting<int> FileSeqNumber { get; set; } = new Setting<int>(0);

        [XmlElement]
        public Setting<bool> AppendSeqNumber { get; set; } = new Setting<bool>(true);

        [XmlElement]
        public Setting<bool> AppendDateAndTime { get; set; } = new Setting<bool>(false);

        [XmlElement]
        public Setting<int> SaveFormat { get; set; } = new Setting<int>(0); //jpg =0 , bmp=1, raw=2

        [XmlElement]
        public Setting<int> JPGQuality { get; set; } = new Setting<int>(90); //jpg quality set to default of 90 % 

        [XmlElement]
        public Setting<bool> CreateSpecialityDirectory { get; set; } = new Setting<bool>(false);

      } //End of class FileModule
      /// <summary>
      /// New Timelapse module 
      /// </summary>
      public class TimeLapseModule
      {
        [XmlElement]
        public Setting<string> TimelapsePath { get; set; } = new Setting<string>("C:\\");

        //These are the settings for timelapse captures, new implementation created 15/03/19
        [UserSettings.Description("Total number of files to capture in a sequence")]
        [XmlElement]
        public Setting<int> SeqNumberFiles { get; set; } = new Setting<int>(100);

        [UserSettings.Description("Time interval between sequence captures in seconds")]
        [XmlElement]
        public Setting<int> SeqTimeInterval { get; set; } = new Setting<int>(60); //Time interval between sequence captures in seconds

        [XmlElement]
        public Setting<int> SeqTimeUnit { get; set; } = new Setting<int>(0); //Time increments 0 =seconds ; 1= minutes; 2 =hrs

        [XmlElement]
        public Setting<int> StopTimeUnit { get; set; } = new Setting<int>(0); //Stop time units - 0 = seconds 1 = mins; 2 = hrs

        [XmlElement]
        public Setting<int> StopTimeInterval { get; set; } = new Setting<int>(60); //Stop interval in seconds units

        [XmlElement]
        public Setting<int> StopTimeCondition { get; set; } = new Setting<int>(0); //Stop time condition 0 = file number ; 1 = time
      }

      public class VideoModule
      {
        [XmlElement]
        public Setting<string> VideoPath { get; set; } = new Setting<string>("C:\\");

        [XmlElement]
        public Setting<int> VideoDecimation { get; set; } = new Setting<int>(1); //Every how many frames to record

        [XmlElement]
        public Setting<int> VideoReductionFactor { get; set; } = new Setting<int>(2); //Default size reduction
      } //End of video saving

      [XmlElement]
      public FileModule File { get; set; } = new FileModule();

      [XmlElement]
      public TimeLapseModule TimeLapse { get; set; } = new TimeLapseModule();

      [XmlElement]
      public VideoModule Video { get; set; } = new VideoModule();
    }

    /// <summary>
    /// The Point settings here use the "X,Y" text format set up in the static constructor.
    /// </summary>
    [Serializable]
    public class MainModule
    {
      [XmlElement]
      public Setting<bool> UpdateRequired { get; set; } = new Setting<bool>(true);


      [XmlElement]
      public Setting<bool> bMirrorX { get; set; } = new Setting<bool>(false);

      [XmlElement]
      public Setting<bool> bMirrorY { get; set; } = new Setting<bool>(false);

      //The following section is not in the options dialog panels, but are saved with settings (16/10/2018)
      [XmlElement]
      public Setting<int> nDisplayQualityMode { get; set; } = new Setting<int>(0);

      [XmlElement]
      public Setting<int> nDiagnostics { get; set; } = new Setting<int>(1);

      [XmlElement]
      public Setting<int> nHistContrast { get; set; } = new Setting<int>(0); // Not used
      [XmlElement]
      public Setting<int> nHistBrightness { get; set; } = new Setting<int>(0); // Not used  

      [XmlElement]
      public Setting<Point> ptScaleBarOptionsLocation { get; set; } = new Setting<Point>(new Point(0, 0));

      [XmlElement]
      public Setting<int> ParameterSet { get; set; } = new Setting<int>(0);

      [XmlElement]
      public Setting<bool> ConfirmObjectiveOnSave { get; set; } = new Setting<bool>(false); //This checkbox relates to whether a popup appears if want to save objective info (could've been moved to config file)

      [XmlElement]
      public Setting<int> SelectedObjective { get; set; } = new Setting<int>(0); // This settings relates to the last saved objective
    } //This closes the main options panel

    public enum MONOMODE { MODE_COLOUR, MODE_MONO }

    /// <summary>Values of SaveOptions.TimeLapse.StopTimeCondition.</summary>
    public enum STOPCONDITIONS { STOPAFTER_REPETITIONS, STOPAFTER_TIMEPERIOD, STOPAFTER_MANUAL }

    /// <summary>Values of SaveOptions.File.SaveFormat (0 JPEG, else TIFF).</summary>
    public static class SaveFormat { public static class FileType { public const int Jpeg = 0; } }

    #endregion




  }

  public class GlyphOption
  {
    public Setting<int> SelectedColourIndex { get; set; } = new Setting<int>(10);
    public Setting<int> GlyphSize { get; set; } = new Setting<int>(10);
    public Setting<bool> NumberDecorated { get; set; } = new Setting<bool>(false);
    public Setting<int> CurrentCount { get; set; } = new Setting<int>(0);
  }

  /// <summary>
  /// TOTAL_CHANNELS must stay last, because its value is the number of channels and sizes the
  /// per-channel array.
  /// </summary>
  public enum FLUOR_CHANNEL //  All possible channel settings, but only the available channels are actually used and stored in the array
  {
    BLUE = 0,
    GREEN,
    RED,
    MAGENTA,
    CYAN,
    YELLOW,
    ORANGE,
    GREY,
    PHASEDIC,
    BRIGHTFIELDNEW,
    TOTAL_CHANNELS
  }


  /// <summary>
  /// Clamps rather than rejects, for example with 0 to 255, -5 becomes 0 and 300 becomes 255.
  /// </summary>
  internal class IntMinMaxValidator : IValueValidator<int>
  {
    readonly int _min, _max;

    public IntMinMaxValidator(int min, int max) { _min = min; _max = max; }

    /// <summary>
    /// If min is greater than max the result is always max.
    /// </summary>
    public int Validate(int value) { return Math.Min(_max, Math.Max(_min, value)); }
  }

  /// <summary>
  /// Same clamping as IntMinMaxValidator, for double values.
  /// </summary>
  internal class DoubleMinMaxValidator : IValueValidator<double>
  {
    readonly double _min, _max;

    public DoubleMinMaxValidator(double min, double max) { _min = min; _max = max; }

    public double Validate(double value) { return Math.Min(_max, Math.Max(_min, value)); }
  }
}
