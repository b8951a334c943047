/*
 * Controls a microscope through the static NiMicNET.GallafenNiMic library using drop-down lists.
 * On load, the control opens the shared connection unless one is already open and shows the result
 * in the status label. It then fills each list and selects its first item. Each later selection is
 * sent to the library only while the connection is open, and a failed call shows a message box.
 */
using System;
using System.Windows.Forms;

namespace NiMicUserControl
{
    public partial class ctrlNiMic : UserControl
    {
        public ctrlNiMic()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Open runs only when no connection exists yet, because of the short-circuit. The lists
        /// are filled even if Open fails, but the handlers then send nothing.
        /// </summary>
        private void ctrlNiMic_Load(object sender, EventArgs e)
        {
            // Open a connection.
            if (!NiMicNET.GallafenNiMic.IsOpen && false == NiMicNET.GallafenNiMic.Open())
            {
                lblOpenState.Text = "Microscope disconnected.";
                MessageBox.Show("Unable to Open Microscope connection.");
            }
            else
            {
                lblOpenState.Text = "Microscope connected.";
            }

            // Populate the options.
            comboObjective.Items.Add("1x");
            // The item's position decides the value sent: the objective at index i goes out as i +
            // 1, so "4x" is 2 and "Blank" is 6. Reordering the items changes what the device
            // receives.
            comboObjective.Items.Add("4x");
            comboObjective.Items.Add("10x");
            comboObjective.Items.Add("20x");
            comboObjective.Items.Add("40x");
            comboObjective.Items.Add("Blank");

            comboFilter.Items.Add("Blue");
            comboFilter.Items.Add("Green");
            comboFilter.Items.Add("Red");
            comboFilter.Items.Add("Far Red");
            comboFilter.Items.Add("Brightfield");

            comboShutter.Items.Add("Closed");
            comboShutter.Items.Add("Open");

            comboLamp.Items.Add("Off");
            comboLamp.Items.Add("On");

            // Default indices.
            comboObjective.SelectedIndex = 0;
            // Each list moves from index -1 to 0 and raises its SelectedIndexChanged, so an open
            // connection is sent objective 1, filter 1 and shutter 0 at load.
            comboFilter.SelectedIndex = 0;
            comboShutter.SelectedIndex = 0;
            comboLamp.SelectedIndex = 0;
        }

        // When the objective changes.
        private void comboObjective_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (NiMicNET.GallafenNiMic.IsOpen)
            {
                if (false == NiMicNET.GallafenNiMic.SetObjective((ulong)(comboObjective.SelectedIndex + 1)))
                {
                    MessageBox.Show("Unable to set objective.  Library returned an error.");
                }
            }
        }

        private void comboFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (NiMicNET.GallafenNiMic.IsOpen)
            {
                if (false == NiMicNET.GallafenNiMic.SetFilterWheel((ulong)(comboFilter.SelectedIndex + 1)))
                {
                    MessageBox.Show("Unable to set Filter wheel.  Library returned an error.");
                }
            }
        }

        private void comboShutter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (NiMicNET.GallafenNiMic.IsOpen)
            {
                // The shutter index is sent unchanged, not plus one: Closed is 0 and Open is 1.
                if (false == NiMicNET.GallafenNiMic.SetFilterShutter((ulong)comboShutter.SelectedIndex))
                {
                    MessageBox.Show("Unable to set Filter shutter.  Library returned an error.");
                }
            }
        }

        /// <summary>
        /// Lamp selections make no library call.
        /// </summary>
        private void comboLamp_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
