/*
 * Lets the user choose how fluorescence images are displayed and saved. Load selects each combo
 * box entry from the stored mode index, and each SelectedIndexChanged handler writes the chosen
 * index straight back to the shared settings. The stored values are positions in the combo lists,
 * so reordering the designer items changes what a saved value means.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace Capture
{
    public partial class FormConfigFluoroChannel : Form
    {
        private int m_nChannel;
        private ZENNERIO.CaptureDevice m_Device;

        public FormConfigFluoroChannel(int channel, ZENNERIO.CaptureDevice device)
        {
            m_nChannel = channel;

            m_Device = device;

            InitializeComponent();
        }

        private void FormConfigFluoroChannel_Load(object sender, EventArgs e)
        {
            try
            {
                // An index outside 0..2 makes the SelectedIndex setter throw. For example, a
                // stored save mode of 4 sends control to the catch, which resets both boxes to 0,
                // including the display box that had already loaded correctly.
                comboDisplayOption.SelectedIndex = UserSettings.Settings<CaptureUserSettings.Settings>.Current.FluoroChannel.FluroDisplayMode.Value;
                comboSaveOption.SelectedIndex = UserSettings.Settings<CaptureUserSettings.Settings>.Current.FluoroChannel.FluroSaveMode.Value;
            }
            catch
            {
                comboDisplayOption.SelectedIndex = 0; //default value
                comboSaveOption.SelectedIndex = 0; //default
            }
        }
        private void comboDisplayOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            UserSettings.Settings<CaptureUserSettings.Settings>.Current.FluoroChannel.FluroDisplayMode.Value = this.comboDisplayOption.SelectedIndex;
        }

        private void comboSaveOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            UserSettings.Settings<CaptureUserSettings.Settings>.Current.FluoroChannel.FluroSaveMode.Value = this.comboSaveOption.SelectedIndex;
        }

    }
}
