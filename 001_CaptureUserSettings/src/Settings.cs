using System.Xml.Serialization;
using UserSettings;

namespace CaptureUserSettings
{
  public partial class Settings
  {
    bool _isCurrent;

    /// <summary>
    /// Setting this also marks the camera settings module, which decides whether a channel switch
    /// pushes values into the shared Current object.
    /// </summary>
    [XmlIgnore]
    public bool IsCurrent
    {
      get { return _isCurrent; }

      set
      {
        _isCurrent = value;
        CameraSettings.IsCurrent = value;
      }
    }

    /// <summary>
    /// Copies the shared live camera values into the selected channel slot before writing, so the
    /// saved file holds the values now in use for that channel.
    /// </summary>
    protected override void OnBeforeSave()
    {
      // When a biologist saves settings to their own file the camera hardware is not involved.
      // We ensure that this settings object contains only the current channel settings.

      Helper.CopySettings(
        CameraSettingsModule.Current,
        CameraSettings.ChannelSettings[CameraSettings.SelectedChannelIndex]);
    }

    public void OnPrePopulateCurrentSettings() =>
      CameraSettings.OnPrePopulateCurrentSettings();

    public void OnPostPopulateCurrentSettings(Settings sourceSettings) =>
      CameraSettings.OnPostPopulateCurrentSettings(sourceSettings.CameraSettings);
  }
}
