/*
 * Holds default camera values for one capture channel, each serialized as an XML element.
 * Contrast, brightness and frame rate carry an IntMinMaxValidator that clamps values into a fixed
 * range.
 */
using UserSettings;
using System.Xml.Serialization;

namespace CaptureUserSettings
{
  #region Per-channel settings. These value types are CAMERA specific

  public class CameraChannelSettings
  {
    [XmlElement]
    public Setting<int> AutoExposure { get; set; } = new Setting<int>(1);

    [XmlElement]
    public Setting<int> Validity { get; set; } = new Setting<int>(0);

    [XmlElement]
    public Setting<int> Exposure { get; set; } = new Setting<int>(1000);

    [XmlElement]
    public Setting<int> Gain { get; set; } = new Setting<int>(1);
    /// <summary>
    /// IntMinMaxValidator clamps with Math.Min(max, Math.Max(min, value)), so 300 becomes 255 and
    /// -5 becomes 0.
    /// </summary>
    [XmlElement]
    public Setting<int> HistContrast { get; set; } = new Setting<int>(0, new IntMinMaxValidator(0, 255));
    [XmlElement]
    public Setting<int> HistBrightness { get; set; } = new Setting<int>(0, new IntMinMaxValidator(0, 255));
    [XmlElement]
    public Setting<int> Gamma { get; set; } = new Setting<int>(100);

    /// <summary>
    /// The default of 1000 sits on the lower bound; 500 clamps to 1000 and 30000 clamps to 25000.
    /// </summary>
    [XmlElement]
    public Setting<int> FrameRate { get; set; } = new Setting<int>(1000, new IntMinMaxValidator(1000, 25000));

    [XmlElement]
    public Setting<int> AutoExposureTgt { get; set; } = new Setting<int>(228);
    [XmlElement]
    public Setting<int> RedGain { get; set; } = new Setting<int>(210);
    [XmlElement]
    public Setting<int> BlueGain { get; set; } = new Setting<int>(272);
    [XmlElement]
    public Setting<int> Saturation { get; set; } = new Setting<int>(125);
  }

  #endregion
}
