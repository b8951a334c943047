/*
 * Edits the composite capture options kept in the shared Current settings object. Load copies each
 * stored flag into its checkbox, and each CheckedChanged handler writes its checkbox straight back
 * to the same setting, so a change applies as soon as it is clicked. Because InitializeComponent
 * attaches the handlers before Load runs, the assignments in Load also fire them and echo the
 * loaded values back. The channel group box is enabled only while auto switching is on, and Done
 * only closes the window.
 */
using System;
using System.Windows.Forms;

namespace Capture
{
    public partial class FormConfigComposite : Form
    {
        public FormConfigComposite()
        {
            InitializeComponent();
        }

        private void FormConfigComposite_Load(object sender, EventArgs e)
        {
            // If any read throws, the checkboxes not yet reached keep their designer state
            // (unchecked, with the channel group disabled), while those already assigned keep
            // their loaded values.
            try
            {
                cbAutosavechannelimages.Checked = UserSettings.Settings<CaptureUserSettings.Settings>
                                                               .Current.CompositeConfig.nCompositeAutosave.Value;
                cbAutoswitchchannels.Checked = UserSettings.Settings<CaptureUserSettings.Settings>
                                                               .Current.CompositeConfig.nCompositeAutoSwitch.Value;
                cbAutoswitchchannelconfirm.Checked = UserSettings.Settings<CaptureUserSettings.Settings>
                                                                 .Current.CompositeConfig.nCompositeAutoSwitchPrompt.Value;

                // The per-channel flags are loaded even while their group is disabled, so they
                // show their saved state again when auto switching is turned back on.
                cbAutoRed.Checked=UserSettings.Settings<CaptureUserSettings.Settings>
                                                               .Current.CompositeConfig.nCompositeAutoSwitchRed.Value;
                cbAutogreen.Checked=UserSettings.Settings<CaptureUserSettings.Settings>
                                                               .Current.CompositeConfig.nCompositeAutoSwitchGreen.Value;
                cbAutoBlue.Checked=UserSettings.Settings<CaptureUserSettings.Settings>
                                                               .Current.CompositeConfig.nCompositeAutoSwitchBlue.Value;
                cbAutoOrange.Checked=UserSettings.Settings<CaptureUserSettings.Settings>
                                                               .Current.CompositeConfig.nCompositeAutoSwitchOrange.Value;
                cbAutoBrightfield.Checked=UserSettings.Settings<CaptureUserSettings.Settings>
                                                               .Current.CompositeConfig.nCompositeAutoSwitchBF.Value;

                // This mirrors the rule in cbAutoswitchchannels_CheckedChanged, and it is needed
                // here as well because that handler fires only when Checked actually changes. For
                // example, a stored false leaves the box unchecked, no event fires, and the group
                // keeps its designer state.
                gbAutochannels.Enabled = UserSettings.Settings<CaptureUserSettings.Settings>
                                                               .Current.CompositeConfig.nCompositeAutoSwitch.Value;
            }
            catch{} //couldn't read settings? Use defaults.
        }




        /// <summary>
        /// Each handler writes to the shared settings at once, and no path restores the earlier
        /// values if the user changes their mind.
        /// </summary>
        private void cbAutosavechannelimages_CheckedChanged(object sender, EventArgs e)
        {
            UserSettings.Settings<CaptureUserSettings.Settings>.Current.CompositeConfig.nCompositeAutosave.Value = cbAutosavechannelimages.Checked;
        }

        /// <summary>
        /// Besides storing the flag, this enables or disables the channel group to match, reading
        /// the value back from the setting it just wrote.
        /// </summary>
        private void cbAutoswitchchannels_CheckedChanged(object sender, EventArgs e)
        {
            UserSettings.Settings<CaptureUserSettings.Settings>.Current.CompositeConfig.nCompositeAutoSwitch.Value = cbAutoswitchchannels.Checked;
            gbAutochannels.Enabled = UserSettings.Settings<CaptureUserSettings.Settings>.Current.CompositeConfig.nCompositeAutoSwitch.Value;
        }

        private void cbAutoswitchchannelconfirm_CheckedChanged(object sender, EventArgs e)
        {
            UserSettings.Settings<CaptureUserSettings.Settings>.Current.CompositeConfig.nCompositeAutoSwitchPrompt.Value = cbAutoswitchchannelconfirm.Checked;
        }

        private void cbAutogreen_CheckedChanged(object sender, EventArgs e)
        {
            UserSettings.Settings<CaptureUserSettings.Settings>.Current.CompositeConfig.nCompositeAutoSwitchGreen.Value = cbAutogreen.Checked;
        }

        private void cbAutoRed_CheckedChanged(object sender, EventArgs e)
        {
            UserSettings.Settings<CaptureUserSettings.Settings>.Current.CompositeConfig.nCompositeAutoSwitchRed.Value = cbAutoRed.Checked;
        }

        private void cbAutoBlue_CheckedChanged(object sender, EventArgs e)
        {
            UserSettings.Settings<CaptureUserSettings.Settings>.Current.CompositeConfig.nCompositeAutoSwitchBlue.Value = cbAutoBlue.Checked;
        }

        private void cbAutoOrange_CheckedChanged(object sender, EventArgs e)
        {
            UserSettings.Settings<CaptureUserSettings.Settings>.Current.CompositeConfig.nCompositeAutoSwitchOrange.Value = cbAutoOrange.Checked;
        }

        private void cbAutoBrightfield_CheckedChanged(object sender, EventArgs e)
        {
            UserSettings.Settings<CaptureUserSettings.Settings>.Current.CompositeConfig.nCompositeAutoSwitchBF.Value = cbAutoBrightfield.Checked;
        }

        /// <summary>
        /// Closing is all Done needs to do, because every option was already stored by its checkbox
        /// handler.
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            this.Close();
        }


    }
}
