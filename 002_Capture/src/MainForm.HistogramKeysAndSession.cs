using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Diagnostics;

using ZENNERIO;
using static ZENNERIO.Overlay;
using System.Runtime.InteropServices;
using FlyCapture2Managed;
using UserSettings;
using NiMicNET;

namespace Capture
{
    public partial class MainForm : Form
    {
        #region User Settings In GUI

        /// <summary>
        /// Histogram contrast text box has been changed
        /// </summary>
        private void tstbHistogramContrast_TextChanged(object sender, EventArgs e)
        {
            int contrast;
            if (int.TryParse(tstbHistogramContrast.Text, out contrast))
            {
                // A value that is out of range or not a number leaves the previous setting
                // unchanged and only turns the box red.
                if (contrast >= 0 && contrast <= 128)
                {
                    UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.nHistContrast.Value = contrast;
                    tstbHistogramContrast.BackColor = SystemColors.Window;
                }
                else
                {
                    tstbHistogramContrast.BackColor = Color.OrangeRed;
                }
            }
            else
            {
                // Red alert - not a number
                tstbHistogramContrast.BackColor = Color.OrangeRed;
            }
        }

        /// <summary>
        /// Histogram brightness text box has been changed
        /// </summary>
        private void tstbHistogramBright_TextChanged(object sender, EventArgs e)
        {
            int brightness;
            if (int.TryParse(tstbHistogramBright.Text, out brightness))
            {
                if (brightness >= -128 && brightness <= 128)
                {
                    UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.nHistBrightness.Value = brightness;
                    tstbHistogramBright.BackColor = SystemColors.Window;

                }
                else
                {
                    tstbHistogramBright.BackColor = Color.OrangeRed;
                }
            }
            else
            {
                // Red alert - not a number
                tstbHistogramBright.BackColor = Color.OrangeRed;
            }
                
        }

        #endregion
        #region Histogram Functions

        /// <summary>
        /// Button has been clicked (duh)
        /// </summary>
        private void tsbtnHistogramApply_Click(object sender, EventArgs e)
        {
            DoHistogramApply();
        }
        
        /// <summary>
        /// Apply the histogram stretch
        /// </summary>
        public void DoHistogramApply()
        {
            this.Cursor = Cursors.WaitCursor;
            // Every return after this lock must call ReleaseImage.
            displayPanel.LockImage();

            // the source image
            if (m_ImgDisp[0].Width() == 0)
            {
                displayPanel.ReleaseImage();
                this.Cursor = Cursors.Default;
                return;
            }

            if (m_ImgAnnotated[0].Width() == 0)
            {
                displayPanel.ReleaseImage();
                this.Cursor = Cursors.Default;
                return;
            }

            // Both annotated buffers are refilled from the unstretched source each time. Pressing
            // Apply twice therefore gives the same result as pressing it once, and the stretches
            // never stack.
            m_ImgAnnotated[0].Copy(m_ImgDisp[0]);
            m_ImgAnnotated[1].Copy(m_ImgDisp[0]);

            // The text boxes only store values inside their ranges: contrast 0 to 128, brightness
            // -128 to 128.
            int nContrast = UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.nHistContrast.Value;
            int nBrightness = UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.nHistBrightness.Value;
            m_ImgAnnotated[0].HistStretch(nBrightness, nContrast);
            m_ImgAnnotated[1].HistStretch(nBrightness, nContrast);
            // The buffers cross over here: annotated[0] goes to display buffer 1, and annotated[1]
            // goes to buffer 0.
            displayPanel.SetBuffer(1, m_ImgAnnotated[0].m_Bitmap);
            displayPanel.SetBuffer(0, m_ImgAnnotated[1].m_Bitmap);

            displayPanel.ReleaseImage();
            UpdateDisplay();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Histogram contrast textbox get focus and allow contrast to get overwritten
        /// </summary>
        private void tstbHistogramContrast_Click(object sender, EventArgs e)
        {
            // Deferring the call lets the click finish first, so the selection is made after the
            // click has been handled.
            this.BeginInvoke((Action)(() =>
            {
                tstbHistogramContrast.Focus();
                tstbHistogramContrast.SelectAll();
            }));
        }

        /// <summary>
        /// Histogram brightness textbox get focus and allow bright to get overwritten
        /// </summary>
        private void tstbHistogramBright_Click(object sender, EventArgs e)
        {
            this.BeginInvoke((Action)(() =>
            {
                tstbHistogramBright.Focus();
                tstbHistogramBright.SelectAll();
            }));
        }
        #endregion Histogram Functions
        #region Overrides From Form


        /// <summary>
        /// a very nice hook into the steering wheel, intercepting key commands
        /// can do a lot more with this, and pass to other handlers by flagging the return value
        /// true - handled
        /// false - pass to others
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // save settings
            if (keyData == (Keys.Control | Keys.T))
            {
                var formsaveoptions = new FormSaveOptions();
                formsaveoptions.ShowDialog(this);
                formsaveoptions.Dispose();
            }


            // microscope control window
            if (keyData == (Keys.Control | Keys.M))
            {
                var formmicroscope = new FormMicroscopeControl();
                formmicroscope.ShowDialog(this);
                formmicroscope.Dispose();
            }

            // toggle diagnostics
            if (keyData == (Keys.Control | Keys.Shift | Keys.D))
            {
                // Only the values 0 and 1 are toggled; any other stored value is left alone. The
                // change takes effect after a restart.
                if (UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.nDiagnostics.Value == 0)
                {
                    Settings<CaptureUserSettings.Settings>.Current.Main.nDiagnostics.Value = 1;
                    MessageBox.Show("Diagnostics enabled.  Restart application.");
                }
                else if (UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.nDiagnostics.Value == 1)
                {
                    Settings<CaptureUserSettings.Settings>.Current.Main.nDiagnostics.Value = 0;
                    MessageBox.Show("Diagnostics disabled.  Restart application.");
                }
            }

            //cancel active overlay
            if (keyData == Keys.Escape)
            {
                if (m_bDoMetricCalibration)
                {
                    m_bDoMetricCalibration = false;
                    this.Cursor = Cursors.Default;
                    displayPanel.Cursor = Cursors.Default;
                }
                if (m_bDoAutoCalibration)
                {
                    m_bDoAutoCalibration = false;
                    this.Cursor = Cursors.Default;
                }

                displayPanel.OverlayCancel();
            }

            //delete current overlay item
            if (keyData == Keys.Delete)
            {
                // Only remove an overlay item when the display has focus, so Delete in other
                // controls leaves overlays alone.
                if (displayPanel.Focused)
                {
                    displayPanel.OverlayRemoveCurrent();
                    displayPanel.Invalidate();
                }
            }

            // This never returns true, so even keys handled above still go to base processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Key down event
        /// </summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            //Q - snap full res image
            if (e.Control && e.KeyCode == Keys.Q)
            {
                // The snapshot button is disabled during a session, so Ctrl+Q is blocked too, and
                // it only snaps in Live mode.
                if (btnSnapshot.Enabled == false) return;

                // Snap if enabled
                if (m_nDisplaymode == ImageComparisonMode.ImageComparisonOff)
                {
                    SaveSnapshot();
                }
            }

            if (e.KeyCode == Keys.Escape)
            {
                // Escape is also handled in ProcessCmdKey, which cancels calibration and the
                // active overlay. This handler only leaves full screen.
                if (this.m_bIsFullScreen == true) // escape while in full screen will exit fullscreen
                {
                    ToggleFullscreen();
                }
            }
        }
        #endregion
        #region Camera Settings Handler


        /// <summary>
        /// Mono Mode value changed
        /// </summary>
        private void cbMonoMode_CheckedChanged(object sender, EventArgs e)
        {
            CaptureUserSettings.Settings.Current.CameraConfig.nMonoMode.Value = cbMonoMode.Checked ? (int)CaptureUserSettings.Settings.MONOMODE.MODE_MONO : (int)CaptureUserSettings.Settings.MONOMODE.MODE_COLOUR;
        }

        /// <summary>
        /// Auto wb changed
        /// </summary>
        private async void cbAutoWb_CheckedChanged(object sender, EventArgs e)
        {
            // With no camera attached, nothing is sent and the box stays checked without turning
            // green.
            if (m_CapMngr.NumDevices() == 0)
            {
                return;
            }

            if (cbAutoWb.Checked)
            {
                await this.StartShortTermAutoWhiteBalance();
            }
            else
            {
                m_CapMngr.Device(0).SetCamParameter(CaptureDevice.VXCAMPARAM.VXCP_AUTOWHITEBALANCE_ACT, 0);
                cbAutoWb.BackColor = SystemColors.Control;
            }

        }


        /// <summary>
        /// Set the camera to auto white balance for 5 seconds
        /// </summary>
        private async Task StartShortTermAutoWhiteBalance()
        {
            if (m_CapMngr.NumDevices() != 0)
            {
                m_CapMngr.Device(0).SetCamParameter(CaptureDevice.VXCAMPARAM.VXCP_AUTOWHITEBALANCE_ACT, 1);
            }

            cbAutoWb.BackColor = Color.Green;

            // Unchecking the box raises CheckedChanged again, and that handler sends 0 to the
            // camera and restores the colour. If the user has already unchecked it, this
            // assignment changes nothing and no second event fires.
            await Task.Delay(AUTOWHITEBALANCEDURATION);

            cbAutoWb.Checked = false;
        }

        /// <summary>
        /// Image Display Mode dropdown was clicked (chosen)
        /// </summary>
        private void tsComboChannel_Click(object sender, EventArgs e)
        {
        }

        #endregion

        private void btnAEPlus_Click(object sender, EventArgs e)
        {
            // Setting a TrackBar Value outside Minimum to Maximum throws, so clamp it here.
            tbAutoExposureTarget.Value = Math.Min(tbAutoExposureTarget.Maximum, tbAutoExposureTarget.Value + 1);
        }

        private void btnAEMinus_Click(object sender, EventArgs e)
        {
            tbAutoExposureTarget.Value = Math.Max(tbAutoExposureTarget.Minimum, tbAutoExposureTarget.Value - 1);
        }

        private void tsbtnScaleBarOptions_Click(object sender, EventArgs e)
        {
            // Only one options dialog can be open at a time. Its field is cleared on close, so the
            // next click creates a new one at the saved location.
            if (dlgScaleBarOptions == null)
            {
                dlgScaleBarOptions = new FormAnnotationOptions(this, CurrentObjective);
                dlgScaleBarOptions.FormClosing += new FormClosingEventHandler(DlgScaleBarOptions_FormClosing);
                dlgScaleBarOptions.Location = UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.ptScaleBarOptionsLocation.Value;
                dlgScaleBarOptions.Show(this);
            }
        }

        /// <summary>
        /// ScaleBar Options form closing
        /// </summary>
        private void DlgScaleBarOptions_FormClosing(object sender, FormClosingEventArgs e)
        {
            UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.ptScaleBarOptionsLocation.Value = dlgScaleBarOptions.Location;
            // A new delegate for the same method and target compares equal, so this removes the
            // handler added when the dialog opened.
            dlgScaleBarOptions.FormClosing -= new FormClosingEventHandler(DlgScaleBarOptions_FormClosing);
            dlgScaleBarOptions = null;
        }

        /// <summary>
        /// Units dropdown list has changed
        /// </summary>
        private void tscomboUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The SelectedIndex is cast directly to SCALEUNITS, so the list order must match the
            // enum values.
            this.CurrentObjectiveScaleUnits = (SCALEUNITS)this.tscomboUnits.SelectedIndex;
        }

        #region SnapshotOptions
        private void tslblLastSavedFileName_Click(object sender, EventArgs e)
        {
            // Opens the last saved file with the program the shell associates with it. The
            // label is empty before a save and after a failed one.
            if (tslblLastSavedFileName.Text != "")
                Process.Start(tslblLastSavedFileName.Text);
        }
        #endregion

        #region Objective/Scalebar


        /// <summary>
        /// Magnification dropdown list has been changed (differently worded)
        /// </summary>
        private void tsComboMagnification_SelectedIndexChanged(object sender, EventArgs e)
        {
            //get the magnification and set the scale bar
            Objective obj = (Objective)this.tsComboMagnification.SelectedItem;

            // SelectedItem is null when nothing is selected. In that case the scale bar, objective
            // and saved index are left unchanged.
            if (obj != null)
            {
                this.CurrentScaleBarLength = obj.ScaleBarLength;
                this.CurrentScaleBarPlacement = obj.ScaleBarPlacement;
                this.CurrentObjectiveScaleUnits = obj.ScaleBarUnits;
                MicroscopeUtil.ChangeMicroscopeObjective(obj);
                // The index is stored rather than the object, so the list order must stay stable
                // between runs.
                UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.SelectedObjective.Value = this.tsComboMagnification.SelectedIndex;
            }
        }

        #endregion

        #region LiveSession Functions

        /// <summary>
        /// Open the settings file choice and load up 
        /// </summary>
        private void btnStartSession_Click(object sender, EventArgs e)
        {
            FormSessionStart dlgMain;
            dlgMain = new FormSessionStart(_loadedSessionOptions);
            if (dlgMain.ShowDialog() == DialogResult.OK)
            {
                // A null result after OK is treated the same as a cancel.
                if (dlgMain.CompletedSessionInfo != null)
                {
                    // _sessionInfo must be set before SessionStarted, because the directory is
                    // created from it.
                    _sessionInfo = dlgMain.CompletedSessionInfo;
                    SessionStarted();

                    _SessionAnnotation = dlgMain.Overlay;
                    ApplySessionAnnotation(_SessionAnnotation);
                }
            }
        }

        /// <summary>
        /// Setup GUI and file system for incoming data
        /// </summary>
        public void SessionStarted()
        {
            try
            {
                FileIOTools.CreateSessionDirectory(_sessionInfo);
            }
            catch (Exception zEx)
            {
                // If the directory cannot be created, the buttons stay in their non-session state.
                MessageBox.Show("Unable to create save directory: " + zEx.Message);
                return;
            }


            // Disable annotation features
            this.tsbtnAnnotateSave.Enabled = false;
            this.tsbtnAnnotatePause.Enabled = false;

            // Enable session buttons, disable snap buttons
            this.buttonSessionSnap.Enabled = true;
            this.btnSessionDone.Enabled = true;
            // While a session runs, normal snapshots and Capture As are unavailable, so saving
            // goes only through the session snap.
            this.btnStartSession.Enabled = false;
            this.btnSnapshot.Enabled = false;
            this.btnCaptureAs.Enabled = false;
        }

        /// <summary>
        /// Session snap button clicked
        /// </summary>
        private void buttonSessionSnap_Click(object sender, EventArgs e)
        {
            SaveSessionSnapshot();
        }

        /// <summary>
        /// Session done button clicked, clear settings
        /// </summary>
        private void btnSessionDone_Click(object sender, EventArgs e)
        {
            // This undoes the button states set by SessionStarted and clears the last-saved
            // labels.
            this.tsbtnAnnotatePause.Enabled = true;

            this.btnSnapshot.Enabled = true;
            this.btnCaptureAs.Enabled = true;
            this.btnStartSession.Enabled = true;
            this.tsbtnAnnotateSave.Enabled = true;

            this.btnSessionDone.Enabled = false;
            this.buttonSessionSnap.Enabled = false;

            this.tslblLastSavedFile.Text = "";
            this.tslblLastSavedFileName.Text = "";

            _sessionInfo = null;

            // Clear the annotation
            _SessionAnnotation.Position = SESSIONOVERLAYPOSITION.NONE;
            displayPanel.OverlayClear();
        }



        #endregion

        #region Filter

        /// <summary>
        /// Filter wheel close button
        /// </summary>
        private void btnShutterClose_Click(object sender, EventArgs e)
        {
            // The highlighted button shows the last command sent, not a state read back from the
            // hardware.
            GallafenNiMic.SetFilterShutter(GallafenNiMic.LampStateClosed);
            btnShutterClose.BackColor = Color.LightGreen;
            btnShutterOpen.BackColor = SystemColors.Control;
        }

        /// <summary>
        /// Filter wheel open button
        /// </summary>
        private void btnShutterOpen_Click(object sender, EventArgs e)
        {
            GallafenNiMic.SetFilterShutter(GallafenNiMic.LampStateOpen);
            btnShutterOpen.BackColor = Color.LightGreen;
            btnShutterClose.BackColor = SystemColors.Control;
        }

        #endregion


        private void tsComboDisplayMode_Click(object sender, EventArgs e)
        {
        }

        #region Absolutely essential forms stuff

        /// <summary>
        /// Visual Studio's IDisposable.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
