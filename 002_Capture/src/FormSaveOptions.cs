/*
 * Loads the current user's save settings into the dialog's controls, and on OK writes every
 * control back into the same settings object; Cancel writes nothing. Stored unit codes map to list
 * indexes 0 seconds, 1 minutes, 2 hours. The static helpers turn the stored timelapse interval and
 * stop period into seconds.
 */
using System;
using System.Windows.Forms;

namespace Capture
{
    /// <summary>
    /// Edits the image, timelapse and video save settings. OK writes them to the current user
    /// settings; Cancel discards the edits.
    /// </summary>
    public partial class FormSaveOptions : Form
    {
        /// <summary>
        /// Read anew on every access and never cached in the form.
        /// </summary>
        private static CaptureUserSettings.Settings.SaveOptionsModule Options
        {
            get { return UserSettings.Settings<CaptureUserSettings.Settings>.Current.SaveOptions; }
        }

        public FormSaveOptions()
        {
            InitializeComponent();
            var o = Options;
            tbSavePath.Text = o.File.SavePath.Value;
            tbFileName.Text = o.File.SaveFile.Value;
            cbAppendDateTime.Checked = o.File.AppendDateAndTime.Value;
            cbAppendSeqNumber.Checked = o.File.AppendSeqNumber.Value;
            // Any format other than JPEG selects index 1. Setting the index fires
            // cbFormat_SelectedIndexChanged, which enables the quality box only for JPEG.
            cbFormat.SelectedIndex = o.File.SaveFormat.Value == CaptureUserSettings.Settings.SaveFormat.FileType.Jpeg ? 0 : 1;
            nudJpgQuality.SetClamped(o.File.JPGQuality.Value);
            tbTimelapsePath.Text = o.TimeLapse.TimelapsePath.Value;
            nudInterval.SetClamped(o.TimeLapse.SeqTimeInterval.Value);
            cbIntervalUnit.SelectedIndex = Unit(o.TimeLapse.SeqTimeUnit.Value);
            // Clamped to 0..2 so an out-of-range stored value still selects an entry; 5 becomes 2,
            // Manually.
            cbStopCondition.SelectedIndex = Math.Min(2, Math.Max(0, o.TimeLapse.StopTimeCondition.Value));
            nudStopFiles.SetClamped(o.TimeLapse.SeqNumberFiles.Value);
            nudStopTime.SetClamped(o.TimeLapse.StopTimeInterval.Value);
            cbStopUnit.SelectedIndex = Unit(o.TimeLapse.StopTimeUnit.Value);
            tbVideoPath.Text = o.Video.VideoPath.Value;
            nudDecimation.SetClamped(o.Video.VideoDecimation.Value);
            // Looks the factor up as text among 1, 2, 4, 8; a value such as 3 gives -1 and falls
            // back to index 0.
            cbReduction.SelectedIndex = Math.Max(0, cbReduction.Items.IndexOf(o.Video.VideoReductionFactor.Value.ToString()));
        }

        /// <summary>
        /// The timelapse interval in seconds (SeqTimeUnit: 0 = seconds, 1 = minutes, 2 = hours).
        /// </summary>
        public static int TimeIntervalInSeconds()
        {
            // Interval 5 with unit 1 gives 5 * 60 = 300; an unknown unit counts as seconds.
            return Options.TimeLapse.SeqTimeInterval.Value * UnitSeconds(Options.TimeLapse.SeqTimeUnit.Value);
        }

        /// <summary>
        /// The period after which a timed timelapse stops (StopTimeInterval in StopTimeUnit).
        /// </summary>
        public static TimeSpan StopIntervalAsTimeSpan()
        {
            // Multiplied as double, so the product cannot overflow int; 2 with unit 2 gives 7200
            // seconds.
            return TimeSpan.FromSeconds((double)Options.TimeLapse.StopTimeInterval.Value * UnitSeconds(Options.TimeLapse.StopTimeUnit.Value));
        }

        private static int Unit(int unit)
        {
            return unit == 1 || unit == 2 ? unit : 0;
        }

        private static int UnitSeconds(int unit)
        {
            return unit == 2 ? 3600 : unit == 1 ? 60 : 1;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // One handler serves all three browse buttons; any sender other than the timelapse or
            // video button edits the image folder.
            TextBox tb = sender == btnBrowseTimelapse ? tbTimelapsePath : sender == btnBrowseVideo ? tbVideoPath : tbSavePath;
            folderBrowserDialog.SelectedPath = tb.Text;
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
                tb.Text = folderBrowserDialog.SelectedPath;
        }

        private void cbFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            nudJpgQuality.Enabled = cbFormat.SelectedIndex == 0;
        }

        private void cbStopCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            nudStopFiles.Enabled = cbStopCondition.SelectedIndex == (int)CaptureUserSettings.Settings.STOPCONDITIONS.STOPAFTER_REPETITIONS;
            // The time value and its unit are enabled together; Manually disables both inputs.
            nudStopTime.Enabled = cbStopUnit.Enabled = cbStopCondition.SelectedIndex == (int)CaptureUserSettings.Settings.STOPCONDITIONS.STOPAFTER_TIMEPERIOD;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            var o = Options;
            o.File.SavePath.Value = tbSavePath.Text;
            o.File.SaveFile.Value = tbFileName.Text;
            o.File.AppendDateAndTime.Value = cbAppendDateTime.Checked;
            o.File.AppendSeqNumber.Value = cbAppendSeqNumber.Checked;
            // Stores the index itself, while the constructor compares with FileType.Jpeg, so list
            // order must match those values.
            o.File.SaveFormat.Value = cbFormat.SelectedIndex;
            o.File.JPGQuality.Value = (int)nudJpgQuality.Value;
            o.TimeLapse.TimelapsePath.Value = tbTimelapsePath.Text;
            o.TimeLapse.SeqTimeInterval.Value = (int)nudInterval.Value;
            o.TimeLapse.SeqTimeUnit.Value = cbIntervalUnit.SelectedIndex;
            o.TimeLapse.StopTimeCondition.Value = cbStopCondition.SelectedIndex;
            o.TimeLapse.SeqNumberFiles.Value = (int)nudStopFiles.Value;
            o.TimeLapse.StopTimeInterval.Value = (int)nudStopTime.Value;
            o.TimeLapse.StopTimeUnit.Value = cbStopUnit.SelectedIndex;
            o.Video.VideoPath.Value = tbVideoPath.Text;
            o.Video.VideoDecimation.Value = (int)nudDecimation.Value;
            // SelectedItem is set because the constructor always selects an entry and a drop-down
            // list cannot be cleared.
            o.Video.VideoReductionFactor.Value = int.Parse((string)cbReduction.SelectedItem);
        }
    }
}
