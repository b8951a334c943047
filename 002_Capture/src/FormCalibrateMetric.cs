/*
 * Lets the user pick an objective from the shared objective list and start a manual or automatic
 * calibration through the mode-change callback, minimising itself while the main form measures.
 * The main form then calls UpdateObjective or UpdateObjectiveAuto with a pixel length. SetScale
 * turns the known length into both scale factors on that objective, saves the list and shows the
 * result. A close by the user only hides the form and resets the mode.
 */
using System;
using System.Windows.Forms;
using ZENNERIO;

namespace Capture
{
    /// <summary>
    /// Modeless calibration dialog: the main form measures a drawn line (metric) or finds the
    /// calibration circle (auto) and hands the pixel length back to UpdateObjective/UpdateObjectiveAuto.
    /// </summary>
    public partial class FormCalibrateMetric : Form
    {
        /// <summary>
        /// Called as (manual, auto, objective). The call (false, false, null) leaves calibration
        /// mode.
        /// </summary>
        private readonly Action<bool, bool, Objective> _modeChange;
        private readonly Action _clearAnnotations;

        public FormCalibrateMetric(Action<bool, bool, Objective> modeChange, Action clearAnnotations, CaptureManager capMngr)
        {
            _modeChange = modeChange;
            _clearAnnotations = clearAnnotations;
            InitializeComponent();
        }

        public void UpdateObjectiveList()
        {
            // The old selection is restored by reference after the refill. If that objective is no
            // longer listed, the first one is selected instead.
            object old = cbObjective.SelectedItem;
            cbObjective.Items.Clear();
            cbObjective.Items.AddRange(FormCalibrate.g_SystemObjectives.ToArray());
            cbObjective.SelectedItem = old;
            if (cbObjective.SelectedIndex < 0 && cbObjective.Items.Count > 0)
                cbObjective.SelectedIndex = 0;
        }

        /// <summary>
        /// pixels is the length of the line drawn across the known length.
        /// </summary>
        public void UpdateObjective(Objective objective, double pixels)
        {
            SetScale(objective, pixels);
        }

        /// <summary>
        /// pixels is the diameter of the calibration circle found.
        /// </summary>
        public void UpdateObjectiveAuto(Objective objective, double pixels)
        {
            SetScale(objective, pixels);
        }

        private void SetScale(Objective objective, double pixels)
        {
            // A zero-length measurement or a missing objective leaves the objective's scale
            // unchanged.
            if (objective == null || pixels <= 0)
            {
                lblResult.Text = "Nothing was measured.";
                return;
            }
            // Example: a known length of 100 microns over 250 pixels gives 0.4 microns per pixel
            // and 2.5 pixels per micron.
            double microns = (double)nudKnownLength.Value;
            objective.MicronsPerPixel = microns / pixels;
            objective.PixelsPerMicron = pixels / microns;
            FormCalibrate.SaveObjectivesList();
            cbObjective.SelectedItem = objective;
            // ShowScale is called directly because selecting the already selected objective raises
            // no SelectedIndexChanged.
            ShowScale();
            lblResult.Text = string.Format("{0:0.#} pixels = {1} um", pixels, microns);
        }

        private void ShowScale()
        {
            var ob = cbObjective.SelectedItem as Objective;
            lblScale.Text = ob == null ? "" : string.Format("{0:0.#####} um per pixel", ob.MicronsPerPixel);
        }

        private void cbObjective_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowScale();
        }

        private void btnMetric_Click(object sender, EventArgs e)
        {
            var ob = cbObjective.SelectedItem as Objective;
            if (ob == null)
                return;
            // Only the metric path clears annotations here, so the user draws the line on an empty
            // display.
            _clearAnnotations();
            lblResult.Text = "Draw a line across the known length.";
            _modeChange(true, false, ob);
            WindowState = FormWindowState.Minimized;
        }

        private void btnAuto_Click(object sender, EventArgs e)
        {
            var ob = cbObjective.SelectedItem as Objective;
            if (ob == null)
                return;
            lblResult.Text = "Searching for the calibration circle...";
            WindowState = FormWindowState.Minimized;
            _modeChange(false, true, ob);
        }

        private void FormCalibrateMetric_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The main form keeps and re-shows this instance, so closing only hides it and
            // leaves calibration mode.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Other close reasons, such as application exit, are not cancelled, so the form
                // can really close then.
                e.Cancel = true;
                Hide();
                _modeChange(false, false, null);
            }
        }
    }
}
