/*
 * Connects to a camera on a background worker, then sets up the main window from the licensed
 * modules, and runs the per-frame pipeline that feeds the live display, plus the handlers for
 * configuring, saving and session snapshots. After connecting, the worker registers
 * Capture_Frame_Callback and starts grabbing; RunWorkerCompleted then refreshes licence data,
 * calls InitialUI_Update, and only then sets m_bUpdateDisplay so frames are rendered. Each frame
 * is processed into one of two display buffers in m_ImgDisp (the panel's back buffer), which is
 * then swapped in, and UpdateDisplay is queued on the UI thread. m_bUpdateDisplay is shared by
 * connection and saving to pause rendering, and m_DispSemaphore keeps UpdateDisplay from running
 * while SaveSessionFile draws overlays into the front buffer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using ZENNERIO;
using static ZENNERIO.CaptureDevice;

namespace Capture
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs from BGWorkerConnect_RunWorkerCompleted after the licence info has been refreshed
        /// for the connected camera, so every module check here sees that camera's licence. Most
        /// checks only turn features on; fluorescence and annotation also set their flags and
        /// toolbars explicitly when unlicensed, because Capture_Frame_Callback and the camera
        /// config form read those flags.
        /// </summary>
        private void InitialUI_Update()
        {
            // Without the session module the start/end session panel is both disabled and hidden,
            // so its buttons cannot be reached.
            if (!GallafenLicManager.HasSessionModule())
            {
                panelStartEndSession.Enabled = false;
                panelStartEndSession.Hide();
            }

            if (GallafenLicManager.HasTimelapseVideoModule())
            {
                EnableTimelapseVideoUI();
            }
            if (GallafenLicManager.HasBackgroundSubtractionModule())
            {
                EnableBackgroundSubtractionUI();
            }
            if (GallafenLicManager.HasImageComparisonModule())
            {
                EnableImageComparisonModuleUI();
            }
            if (GallafenLicManager.HasFluorescenceModule())
            {
                EventLogger.LogMsg("HasFluorescenceModule - Setting FluorescenceModule", EventLogger.EVENTTYPE.INFO);
                // This flag decides, in Capture_Frame_Callback, whether histogram stretching and
                // colourising run on each frame, and it is passed to FormConfigCamera when that
                // form is created.
                m_bFluorescenceLicensed = true;
                toolStripContainerMain.LeftToolStripPanelVisible = true;
                tstripFluorescence.Visible = true;
                // The stored channel value is a combo index; its item gives the channel. Any
                // mismatch that throws below is swallowed, which leaves the combos at their
                // defaults.
                try
                {
                    _FlouroCompositor.CurrentChannel = ((ComboChannelItem)tsComboChannel.Items[UserSettings.Settings<CaptureUserSettings.Settings>.Current.FluoroChannel.FluroChannel.Value]).Channel;
                    EventLogger.LogMsg("Setting Display Mode and Channel", EventLogger.EVENTTYPE.INFO);
                    tsComboDisplayMode.SelectedIndex = UserSettings.Settings<CaptureUserSettings.Settings>.Current.FluoroChannel.FluroDisplayMode.Value;
                    tsComboChannel.SelectedIndex = UserSettings.Settings<CaptureUserSettings.Settings>.Current.FluoroChannel.FluroChannel.Value;
                }
                catch
                {
                }
            }
            else
            {
                m_bFluorescenceLicensed = false;
                // Forcing the compositor to BRIGHTFIELDNEW means the microscope filter setting
                // below also uses the brightfield channel when fluorescence is unlicensed.
                _FlouroCompositor.CurrentChannel = CaptureUserSettings.FLUOR_CHANNEL.BRIGHTFIELDNEW;
                tstripFluorescence.Visible = false;
            }

            if (GallafenLicManager.HasAnnotationModule())
            {
                m_bAnnotationLicensed = true;
                toolStripContainerMain.LeftToolStripPanelVisible = true;
                // The bottom tool strip panel ends up hidden whether or not annotation is
                // licensed.
                toolStripContainerMain.BottomToolStripPanelVisible = false;
                System.Diagnostics.Trace.WriteLine("*** SHOW ANNOTATION ***");
                tstripAnnotation.Visible = true;
                // The magnification combo is filled and restored only when the objectives list
                // loads; a saved objective index outside the list throws and is logged as a
                // warning, leaving the combo's selection unchanged.
                if (FormCalibrate.LoadObjectivesList())
                {
                    EventLogger.LogMsg("Calling UpdateObjectiveList", EventLogger.EVENTTYPE.INFO);
                    UpdateObjectiveList(false);
                    try
                    {
                        EventLogger.LogMsg("Setting tsComboMagnification", EventLogger.EVENTTYPE.INFO);
                        tsComboMagnification.SelectedIndex = (int)UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.SelectedObjective;
                    }
                    catch
                    {
                        EventLogger.LogMsg("Unable to set objective.", EventLogger.EVENTTYPE.WARN);
                    }
                }
                InitAnnotationUI();
                // Annotation buttons start disabled; UpdateGUI enables them only while
                // m_bIsAnnotating is set.
                DisableAnnotationButtons();
            }
            else
            {
                System.Diagnostics.Trace.WriteLine("*** HIDE ANNOTATION ***");
                tstripAnnotation.Visible = false;
                toolStripContainerMain.BottomToolStripPanelVisible = false;
                m_bAnnotationLicensed = false;
            }

            if (GallafenLicManager.HasUserSettingsModule())
            {
                EventLogger.LogMsg("Calling EnableUserSettingsUI", EventLogger.EVENTTYPE.INFO);
                EnableUserSettingsUI();
            }

            if (GallafenLicManager.HasMicroscopeModule())
            {
                EventLogger.LogMsg("Try loading microscope...", EventLogger.EVENTTYPE.INFO);
                // A failed connection only shows an error box; startup continues and the shutter
                // buttons keep their designer state.
                if (!NiMicNET.GallafenNiMic.Open())
                {
                    MessageBox.Show("Microscope module is enabled but Gallafen was unable to open the connection.", "Microscope Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    EventLogger.LogMsg("Microscope connected.", EventLogger.EVENTTYPE.INFO);
                    btnShutterClose.Visible = true;
                    btnShutterOpen.Visible = true;
                    btnShutterClose.Enabled = true;
                    btnShutterOpen.Enabled = true;
                    // The filter wheel is set to the current channel's position (5 for brightfield)
                    // and the shutter is closed by clicking its button, so the button's handler
                    // runs exactly as if the user had pressed it.
                    MicroscopeUtil.ChangeFlouroSetting(false, true, _FlouroCompositor.CurrentChannel);
                    btnShutterClose.PerformClick();
                }
            }


            //Apply display quality mode switch
            try { displayPanel.InterpolationMode = (System.Drawing.Drawing2D.InterpolationMode)UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.nDisplayQualityMode.Value; }
            catch { }


            // The config form is created once and bound to device 0. With no devices it stays null
            // and the config button is disabled; btnConfigureCamera_Click tries creating it again
            // later.
            if (m_FormConfig == null)
            {
                EventLogger.LogMsg("Setting m_FormConfig settings", EventLogger.EVENTTYPE.INFO);
                if (m_CapMngr.NumDevices() > 0)
                {
                    m_FormConfig = new FormConfigCamera(m_CapMngr.Device(0), m_bFluorescenceLicensed);
                }
                else
                {
                    btnConfigureCamera.Enabled = false;
                }
            }

            if (m_FormConfig != null)
            {
                // Without the fluorescence licence, the white-light (BRIGHTFIELDNEW) slot is always
                // applied, whatever channel was saved.
                if (m_bFluorescenceLicensed)
                {
                    m_FormConfig.ApplyCameraSettingsToUI((int)_FlouroCompositor.CurrentChannel);
                }
                else
                {
                    m_FormConfig.ApplyCameraSettingsToUI((int)CaptureUserSettings.FLUOR_CHANNEL.BRIGHTFIELDNEW);
                }
            }

            //Set to be in camera mode 0 (we always start the software in this mode)
            try
            {
                // The sensor mode is read from the camera rather than set. Sensor modes 0, 1 and 7
                // map to combo indices 0, 1 and 2; any other mode, for example 3, shows a warning
                // and the combo falls back to index 0. Any exception while reading is logged as an
                // error and leaves the combo as it was.
                int nCamMode = 0;
                m_CapMngr.Device(0).GetCamParameter(VXCAMPARAM.VXCP_SENSOR_MODE, ref nCamMode);
                EventLogger.LogMsg(string.Format("Setting comboCameraMode mode {0} ", nCamMode), EventLogger.EVENTTYPE.INFO);
                switch (nCamMode)
                {
                    case 0: comboCameraMode.SelectedIndex = 0; break;
                    case 1: comboCameraMode.SelectedIndex = 1; break;
                    case 7: comboCameraMode.SelectedIndex = 2; break;
                    default:
                        MessageBox.Show("Unexpected camera mode on start-up.  Camera is in sensor Mode " + nCamMode + " but should be in Mode 0,1 or 7");
                        comboCameraMode.SelectedIndex = 0;
                        break;
                }
            }
            catch (Exception ex)
            {
                EventLogger.LogMsg("Setting camera mode CurrentCamMode threw error: " + ex.Message + " ", EventLogger.EVENTTYPE.ERROR);
            }

            try
            {
                //Deal with auto exposure target slider
                int nValue = 0;
                // The slider takes the camera's current target only when that read succeeds.
                // nValue is then reused for the active flag: a value of exactly 1 enables the
                // slider and both step buttons and colours the label green; anything else disables
                // them and uses the normal text colour.
                if (m_CapMngr.Device(0).GetCamParameter(VXCAMPARAM.VXCP_AUTOEXPOSURETGT_CUR, ref nValue)) { tbAutoExposureTarget.Value = nValue; }
                m_CapMngr.Device(0).GetCamParameter(VXCAMPARAM.VXCP_AUTOEXPOSURETGT_ACT, ref nValue);
                tbAutoExposureTarget.Enabled = (nValue == 1);
                btnAEMinus.Enabled = (nValue == 1);
                btnAEPlus.Enabled = (nValue == 1);
                lblAutoExposureTarget.ForeColor = nValue == 1 ? System.Drawing.Color.Green : System.Drawing.SystemColors.ControlText;
            }
            catch { }
        }

        /// <summary>
        /// Recomputes control states from the mode flags in priority order: annotating, then
        /// timelapse, then video, then live. A disconnected camera is checked after the branches,
        /// so it overrides whatever they enabled.
        /// </summary>
        private void UpdateGUI()
        {
            //Update GUI
            if (_sessionInfo == null)
            {
                btnStartSession.Enabled = true;
            }
            else
            {
                btnStartSession.Enabled = false;
            }

            if (m_bIsAnnotating)
            {
                // While annotating every capture and configuration control is disabled and only
                // the annotation tools are active; the window title is not changed in this branch,
                // so it keeps the previous one.
                btnCaptureAs.Enabled = false;
                btnSnapshot.Enabled = false;
                ctrlTimelapseAndVideo.btnCaptureVideo.Enabled = false;
                ctrlTimelapseAndVideo.btnCaptureTimelapse.Enabled = false;
                btnConfigureCamera.Enabled = false;
                btnConfigureSequence.Enabled = false;
                btnStartSession.Enabled = false;
                comboCameraMode.Enabled = false;
                panelAutoExposureTarget.Enabled = false;
                ctrlImageComparison.Enabled = false;
                ctrlTimelapseAndVideo.Enabled = false;
                this.ctrlBackgroundSubtraction.Enabled = false;
                EnableAnnotationButtons();
            }
            else if (m_bCapturingTimelapseSequence)
            {
                this.Text = "Gallafen - Capturing Timelapse";
                DisableAnnotationButtons();
                btnCaptureAs.Enabled = false;
                btnSnapshot.Enabled = false;
                // During a timelapse the timelapse button stays enabled and is relabelled, so the
                // same button is used to stop the sequence; all other capture and config controls
                // are disabled.
                ctrlTimelapseAndVideo.btnCaptureTimelapse.Enabled = true;
                ctrlTimelapseAndVideo.btnCaptureVideo.Enabled = false;
                ctrlTimelapseAndVideo.btnCaptureTimelapse.Text = "Stop Timelapse";
                btnConfigureCamera.Enabled = false;
                btnConfigureSequence.Enabled = false;
                btnStartSession.Enabled = false;
                comboCameraMode.Enabled = false;
                panelAutoExposureTarget.Enabled = false;
                ctrlImageComparison.Enabled = false;
                ctrlTimelapseAndVideo.Enabled = true;
                this.ctrlBackgroundSubtraction.Enabled = false;
            }
            else if (m_bCapturingVideo)
            {
                this.Text = "Gallafen - Capturing Video";
                DisableAnnotationButtons();
                btnCaptureAs.Enabled = false;
                btnSnapshot.Enabled = false;
                // During video capture only the video button stays usable, relabelled to stop the
                // recording.
                ctrlTimelapseAndVideo.btnCaptureVideo.Enabled = true;
                ctrlTimelapseAndVideo.btnCaptureTimelapse.Enabled = false;
                ctrlTimelapseAndVideo.btnCaptureVideo.Text = "Stop Video";
                btnConfigureCamera.Enabled = false;
                btnConfigureSequence.Enabled = false;
                btnStartSession.Enabled = false;
                comboCameraMode.Enabled = false;
                panelAutoExposureTarget.Enabled = false;
                ctrlImageComparison.Enabled = false;
                ctrlTimelapseAndVideo.Enabled = true;
                this.ctrlBackgroundSubtraction.Enabled = false;
            }
            else
            {
                // Live mode re-enables everything and restores the default labels of both capture
                // buttons that the timelapse and video branches changed.
                this.Text = "Gallafen - Live";
                DisableAnnotationButtons();
                btnCaptureAs.Enabled = true;
                btnSnapshot.Enabled = true;
                btnConfigureCamera.Enabled = true;
                btnConfigureSequence.Enabled = true;
                btnStartSession.Enabled = true;
                ctrlTimelapseAndVideo.btnCaptureVideo.Enabled = true;
                ctrlTimelapseAndVideo.btnCaptureTimelapse.Enabled = true;
                ctrlTimelapseAndVideo.btnCaptureVideo.Text = "Capture Video";
                ctrlTimelapseAndVideo.btnCaptureTimelapse.Text = "Start Timelapse";
                comboCameraMode.Enabled = true;
                panelAutoExposureTarget.Enabled = true;
                ctrlImageComparison.Enabled = true;
                ctrlTimelapseAndVideo.Enabled = true;
                this.ctrlBackgroundSubtraction.Enabled = true;

                // In image comparison mode camera and sequence configuration stay off and the
                // snapshot button is relabelled, since btnSnapshot_Click then sends the click to
                // dualDisplay1.Snap instead of SaveSnapshot.
                if (m_nDisplaymode != ImageComparisonMode.ImageComparisonOff)
                {
                    btnConfigureCamera.Enabled = false;
                    btnConfigureSequence.Enabled = false;
                    btnSnapshot.Text = "Snap Comparison";
                }
                else
                {
                    btnSnapshot.Text = "Capture Snapshot";
                }
            }

            // Applied after the mode branches so that, without a camera, capture controls are off
            // regardless of which branch ran.
            if (!m_CapMngr.IsConnected())
            {
                btnConfigureCamera.Enabled = false;
                btnCaptureAs.Enabled = false;
                ctrlImageComparison.Enabled = false;
                ctrlTimelapseAndVideo.Enabled = false;
                this.ctrlBackgroundSubtraction.Enabled = false;
                panelAutoExposureTarget.Enabled = false;
                btnSnapshot.Enabled = false;
            }

            if (m_CapMngr.IsConnected())
            {
                StatusStripLabel.Text = "Connected";
            }
            else
            {
                StatusStripLabel.Text = "No Camera";
            }



            if (displayPanel != null)
            {
                // The sequence count label is kept only while a timelapse is running, because that
                // is when it shows progress.
                if (!m_bCapturingTimelapseSequence)
                    lblSeqCount.Text = "";
            }

            // The mono checkbox mirrors the saved mono setting, which Capture_Frame_Callback also
            // reads on every frame.
            cbMonoMode.Checked = (UserSettings.Settings<CaptureUserSettings.Settings>.Current.CameraConfig.nMonoMode.Value == (int)CaptureUserSettings.Settings.MONOMODE.MODE_MONO);
        }

        /// <summary>
        /// Shows the licence dialog with the camera serial, or an empty string when no camera is
        /// connected, then reports the licence manager's state after the dialog closes; the
        /// dialog's own result is not used.
        /// </summary>
        private bool DoLicenseCheck()
        {
            FormLicense f = new FormLicense(m_CapMngr.IsConnected() ? m_CapMngr.Device(0).m_CamInfo.vxCamInfo.szCamSerial : "");
            f.ShowDialog();
            if (GallafenLicManager.IsLicensed())
                return true;
            else
                return false;
        }

        #region Camera Connetion

        /// <summary>
        /// Runs on the background worker. It loops until a camera connects or the user cancels the
        /// retry prompt. m_bUpdateDisplay stays false throughout and is set back to true only in
        /// RunWorkerCompleted, after InitialUI_Update.
        /// </summary>
        private void BGWorkerConnect_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            if (m_CapMngr == null)
                return; 

            bool retry = true;//Select a camera to connect to, or retry
            m_bUpdateDisplay = false; //Do not render while connecting to a camera to prevent errors
            
            while (retry)
            {
                //Update the camera list
                EventLogger.LogMsg("Updating camera list.", EventLogger.EVENTTYPE.INFO);
                m_CapMngr.UpdateCameraList();

                // Only a count above one opens the camera selector; with zero or one camera, index
                // 0 is tried, so an empty list leads to a failed ConnectToCamera and the retry
                // prompt.
                int numDevices = m_CapMngr.m_CameraInfos.Count;
                EventLogger.LogMsg("Camera List length:" + numDevices.ToString(), EventLogger.EVENTTYPE.INFO);

                //Determine if we should do camera selection
                int deviceNum = 0;
                if (numDevices > 1)
                {
                    deviceNum = m_CapMngr.DoCamSelector();
                }

                EventLogger.LogMsg("Connecting to camera " + deviceNum.ToString(), EventLogger.EVENTTYPE.INFO);
                //Connect to the camera
                if (m_CapMngr.ConnectToCamera(deviceNum))
                {
                    EventLogger.LogMsg("Connected to camera ok.", EventLogger.EVENTTYPE.INFO);

                    //Start acquiring images
                    EventLogger.LogMsg("Starting acq.", EventLogger.EVENTTYPE.INFO);
                    // The delegate is stored in the m_CB field, so it stays referenced for as long
                    // as the form while the device calls it.
                    m_CB = new ZENNERIO.CaptureDevice.GrabCallbackDelegate(Capture_Frame_Callback);
                    if (!m_CapMngr.Device(0).RegisterGrabCallback(m_CB, this))
                    {
                        EventLogger.LogMsg("RegisterGrabCallback start failed.", EventLogger.EVENTTYPE.WARN);
                    }
                    else
                    {
                        // Camera settings are loaded after the callback is registered and before
                        // grabbing starts.
                        LoadCameraSettingsFromFirmware(1);
                        if (!m_CapMngr.Device(0).StartGrab())
                        {
                            EventLogger.LogMsg("Acquisition start failed.", EventLogger.EVENTTYPE.WARN);
                            MessageBox.Show("Something went wrong whilst trying to start acquisition.");
                        }
                        else
                        {
                            EventLogger.LogMsg("StartGrab returned OK.", EventLogger.EVENTTYPE.INFO);
                        }
                    }
                    // The loop ends once connected, even if registering the callback or starting
                    // the grab failed; those failures are only logged or reported.
                    retry = false;
                }
                else
                {
                    EventLogger.LogMsg("ConnectToCamera returned false.", EventLogger.EVENTTYPE.INFO);
                    retry = false;
                    // Retry loops back and rebuilds the camera list; Cancel ends the worker with
                    // no camera, and RunWorkerCompleted still runs and sets up the disconnected
                    // UI.
                    if (System.Windows.Forms.DialogResult.Retry == System.Windows.Forms.MessageBox.Show("No camera detected.", "Connection Problem", System.Windows.Forms.MessageBoxButtons.RetryCancel))
                    {
                        EventLogger.LogMsg("UserControl selected retry connection....", EventLogger.EVENTTYPE.INFO);
                        retry = true;
                    }
                    else
                    {
                        EventLogger.LogMsg("UserControl selected abort connection....", EventLogger.EVENTTYPE.INFO);
                        retry = false;
                    }
                }
            }
            EventLogger.LogMsg("BGWorkerConnect_DoWork completed.", EventLogger.EVENTTYPE.INFO);
        }

        /// <summary>
        /// Runs on the UI thread after the worker. The order matters: the licence is refreshed with
        /// the camera serial before InitialUI_Update checks modules, and the display is enabled
        /// only after that setup.
        /// </summary>
        private void BGWorkerConnect_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            FP.Hide(); //Hide the waiting FP widget

            // On a worker exception this returns early, so InitialUI_Update never runs and
            // m_bUpdateDisplay stays false, leaving the display frozen.
            if (e.Error != null)
            {
                System.Windows.Forms.MessageBox.Show("Opps. A problem occured during connection:" + e.Error.Message);
                return;
            }

            //Update GUI
            UpdateGUI();

            //Do Licensing business, check and set toolbars accordingly
            GallafenLicManager.RefreshLicInfo(m_CapMngr.IsConnected() ? m_CapMngr.Device(0).m_CamInfo.vxCamInfo.szCamSerial : null);
            // An unlicensed copy must pass DoLicenseCheck or the form closes; an evaluation
            // licence also shows the dialog, but its result is ignored.
            if (!GallafenLicManager.IsLicensed())
            {
                if (!DoLicenseCheck())//This dialog will also allow Gallafen demos
                    this.Close(); //This turns out to be overkill (the display is not ready and the event handler doesnt have access to the form), but i'll leave it here just in case.
            }
            else
            {
                if (GallafenLicManager.IsEvaluationLicense())
                {
                    DoLicenseCheck();
                }
            }

            InitialUI_Update();

            m_bUpdateDisplay = true; //Capture callback has now been registered so we're ready to update the display 

            //Show profile selection dialog
            if (GallafenLicManager.HasUserSettingsModule())
            {
                EventLogger.LogMsg("Showing User and Profile Selection Dialog.", EventLogger.EVENTTYPE.INFO);
                // The profile dialog is modal; once it closes, the current user label and the mode
                // selector are refreshed from the settings manager's chosen user and profile.
                FormUserSettings f = new FormUserSettings();
                f.ShowDialog();
                tslblCurrentUser.Text = "Current User: " + UserSettings.Settings<CaptureUserSettings.Settings>.Manager.CurrentUserName;
                EventLogger.LogMsg("Selected User " + UserSettings.Settings<CaptureUserSettings.Settings>.Manager.CurrentUserName + " with Profile " + UserSettings.Settings<CaptureUserSettings.Settings>.Manager.CurrentUserMode, EventLogger.EVENTTYPE.INFO);
                this.ctrlModeSelector1.UpdateModesForCurrentUser();
            }

        }
        #endregion

        //This delagate allows us to pipe invocation through the main thread
        private delegate void delagateUpdateDisplay();
        /// <summary>
        /// Queued onto the UI thread by Capture_Frame_Callback. WaitOne(0) does not block: if
        /// SaveSessionFile holds the semaphore, this update is skipped rather than delayed. Both
        /// display buffers always have the same size, so buffer 0 gives the resolution whichever
        /// one is showing.
        /// </summary>
        private void UpdateDisplay()
        {
            if (!m_DispSemaphore.WaitOne(0))
                return;

            //Display the current back buffer
            if (m_nDisplaymode == ImageComparisonMode.ImageComparisonOff)
            {
                displayPanel.Invalidate();
            }
            else
            {
                // In comparison mode the first panel of the dual display is the one fed by
                // Capture_Frame_Callback, so it is the one repainted.
                dualDisplay1.GetDisplayPanel(0).Invalidate();
            }
            //Update the status bar
            lblStatusResolution.Text = m_ImgDisp[0].Width().ToString();
            lblStatusResolution.Text += "x" + m_ImgDisp[0].Height().ToString();
            lblStatusFPS.Text = m_FPSCounter.FPS.ToString("F0") + "FPS";

            //Do an extra refit every time we request an image refit
            if (m_bRequireRefit)
            {
                // m_bRequireRefit is a one-shot request: the next update zooms to fit and clears
                // it.
                displayPanel.ZoomToFit();
                m_bRequireRefit = false;
            }
            // Released only on the path that acquired it; the early return above never held the
            // semaphore.
            m_DispSemaphore.Release();
        }

        //Buffer captured from camera
        public void Capture_Frame_Callback(ref CBDATA mStruct)
        {
            int width = mStruct.CapImg.nWidth;
            int height = mStruct.CapImg.nHeight;
            int channels = mStruct.CapImg.nChannels;

            // Frames under 16 pixels in either dimension, such as 8x600, are ignored.
            if ((width < 16) || (height < 16))
                return;

            // Only 1-channel (mono) and 3-channel (RGB) frames are handled; any other channel
            // count matches no case and the frame is dropped.
            switch (channels)
            {
                case 1:
                case 3://RGB or MONO
                    // While connecting or saving, m_bUpdateDisplay is false and the whole frame is
                    // skipped, including video recording and the FPS count.
                    if (!m_bUpdateDisplay) //We dont want to do anything
                        return;

                    ZENNERIO.DisplayPanel dispPanel = displayPanel;
                    if (m_nDisplaymode != ImageComparisonMode.ImageComparisonOff)
                        dispPanel = dualDisplay1.GetDisplayPanel(0);

                    //Do we need to change our buffer sizes
                    if (!m_ImgDisp[0].IsSameSize(width, height, 3 /*RGB*/))
                    {
                        m_ImgDisp[0].Create(width, height, 3 /*RGB*/);
                        m_ImgDisp[1].Create(width, height, 3 /*RGB*/);
                        // Both the single panel and the first dual panel are rebound in either view,
                        // because Create has disposed the old bitmaps.
                        displayPanel.LockImage();
                        displayPanel.SetBuffer(1, m_ImgDisp[1].m_Bitmap);
                        displayPanel.SetBuffer(0, m_ImgDisp[0].m_Bitmap);
                        displayPanel.ReleaseImage();

                        ZENNERIO.DisplayPanel dp1 = dualDisplay1.GetDisplayPanel(0);
                        dp1.LockImage();
                        dp1.SetBuffer(1, m_ImgDisp[1].m_Bitmap);
                        dp1.SetBuffer(0, m_ImgDisp[0].m_Bitmap);
                        dp1.ReleaseImage();
                        // The compositor is resized with the buffers so its frames match the new
                        // resolution.
                        _FlouroCompositor.Create(width, height); //Create fluorescence compositor

                    }

                    // The frame is written into the buffer not on screen, selected by index 0 or
                    // 1, and then swapped in; SaveSessionFile uses 1 minus this index to find the
                    // image currently shown.
                    int nDispTarget = dispPanel.BackBuffer();


                    //Mono Conversion (EARLY AVERAGING)
                    if (UserSettings.Settings<CaptureUserSettings.Settings>.Current.CameraConfig.nMonoMode.Value == (int)CaptureUserSettings.Settings.MONOMODE.MODE_MONO)
                    {
                        // Conversion is done in place on the captured frame, so flat-fielding,
                        // histogram stretching, compositing and video all see the grey data.
                        ImgDisp.ConvertToGrey(ref mStruct);
                    }

                    //Apply Flat fielding
                    if (_DoFlatFieldCorrection)
                    {
                        // Flat-field correction also rewrites the frame in place, using the pitch
                        // for the row stride. A single failure clears _DoFlatFieldCorrection, so
                        // later frames skip correction until something sets the flag again.
                        if (!_FlatFieldProcess.ApplyFlatFieldCorrection(
                             mStruct.CapImg.pYData,
                             mStruct.CapImg.nWidth,
                             mStruct.CapImg.nPitch,
                             mStruct.CapImg.nHeight,
                             mStruct.CapImg.nChannels))
                            _DoFlatFieldCorrection = false; //on error, turn the mode off
                    }

                    //Channel process
                    if (m_bFluorescenceLicensed)
                    {
                        // The brightness/contrast stretch changes the frame itself before any
                        // copy, so with fluorescence licensed it also reaches video frames and
                        // composites.
                        int histBrightness = CaptureUserSettings.Settings.CameraSettingsModule.Current.HistBrightness.Value;
                        int histContrast = CaptureUserSettings.Settings.CameraSettingsModule.Current.HistContrast.Value;
                        ImgDisp.HistStretch(ref mStruct, histBrightness, histContrast);

                        // The frame is copied straight in unless the display mode is colorise and
                        // the fluorescence tools are active; only then does the compositor draw
                        // into the cleared target buffer.
                        if (((UserSettings.Settings<CaptureUserSettings.Settings>.Current.FluoroChannel.FluroDisplayMode.Value != (int)FLUORO_DISPLAY_MODE.FLUORO_MODE_COLORISE)) || !m_bFluorescenceToolsActive)
                        {
                            m_ImgDisp[nDispTarget].Copy(ref mStruct, m_bMirrorX, m_bMirrorY);
                        }
                        else
                        {
                            if (UserSettings.Settings<CaptureUserSettings.Settings>.Current.FluoroChannel.FluroDisplayMode.Value == (int)FLUORO_DISPLAY_MODE.FLUORO_MODE_COLORISE)
                            {
                                m_ImgDisp[nDispTarget].ZeroImage();
                            }
                            _FlouroCompositor.Colorise(mStruct, m_bMirrorX, m_bMirrorY, m_ImgDisp[nDispTarget]);
                        }
                    }
                    else
                    {
                        m_ImgDisp[nDispTarget].Copy(ref mStruct, m_bMirrorX, m_bMirrorY);
                    }



                    // The flag is cleared before compositing so exactly one frame is added per
                    // request; setting the event lets the code waiting on the snap carry on.
                    if (m_bFluorescenceLicensed && m_bFluroSignalSnapFrameToComposite)
                    {
                        m_bFluroSignalSnapFrameToComposite = false;
                        _FlouroCompositor.Composite(mStruct, m_bMirrorX, m_bMirrorY, true);
                        EventLogger.LogMsg("Captured and Completed Composite.", EventLogger.EVENTTYPE.INFO);
                        FluroSnapFrameToCompositeCompleteEvent.Set();
                    }

                    //Display fresh image immediately, do not wait for the X-thread to to do it
                    dispPanel.LockImage();
                    dispPanel.SwapBuffers();
                    dispPanel.ReleaseImage();

                    if (m_bCapturingVideo)
                    {
                        // Video receives the processed frame data, not the colourised display
                        // buffer.
                        AddFrameToVideo(ref mStruct);
                    }
                    //Calculate FPS
                    m_FPSCounter.CaptureEvent();

                    //Trigger an update of the status bar (also update displaying during timelapse caputre)
                    BeginInvoke(new delagateUpdateDisplay(UpdateDisplay)).AsyncWaitHandle.WaitOne(200);// we wait for updatedisplay to finish or the 200ms to elapse

                    break;
            }
        }

        #region Config

        /// <summary>
        /// Ignored while a timelapse or video is running. With the fluorescence tools active, the
        /// form opens with the current channel's settings, and on close the edited settings are
        /// copied into that channel's slot. The main window is refreshed afterwards either way.
        /// </summary>
        private void btnConfigureCamera_Click(object sender, EventArgs e)
        {
            if (m_bCapturingTimelapseSequence || m_bCapturingVideo)
                return;

            //Create form if not already created
            if (m_FormConfig == null && m_CapMngr.NumDevices() > 0)
            {
                m_FormConfig = new FormConfigCamera(m_CapMngr.Device(0), m_bFluorescenceLicensed);
            }
            if (m_FormConfig == null)
                return;

            if (m_bFluorescenceToolsActive)
            {

                m_FormConfig.ApplyCameraSettingsToUI((int)_FlouroCompositor.CurrentChannel);
            }

            // Resetting the window state restores the dialog if it was left minimized or maximized
            // on an earlier showing.
            m_FormConfig.WindowState = FormWindowState.Normal;
            m_FormConfig.ShowDialog();

            if (m_bFluorescenceToolsActive)
            {
                UserSettings.Settings<CaptureUserSettings.Settings>.Current.CameraSettings.CopyCurrentToChannel();
            }

            UpdateMainFormUIOnSettingsChange();
        }

        /// <summary>
        /// Opens the save options dialog; like camera configuration, it is refused while capturing.
        /// </summary>
        private void btnConfigureSequence_Click(object sender, EventArgs e)
        {
            if (m_bCapturingTimelapseSequence || m_bCapturingVideo)
                return;

            FormSaveOptions f = new FormSaveOptions();
            f.ShowDialog();
        }

        /// <summary>
        /// Rendering is paused while the file dialog is open and during the save, and every exit
        /// path turns m_bUpdateDisplay back on.
        /// </summary>
        private void btnCaptureAs_Click(object sender, EventArgs e)
        {

            m_bUpdateDisplay = false;
            saveFileDialog.FileName = UserSettings.Settings<CaptureUserSettings.Settings>.Current.SaveOptions.File.SaveFile.Value;
            saveFileDialog.OverwritePrompt = true;
            // A missing or empty initial directory falls back to the common pictures folder.
            if (!System.IO.Directory.Exists(saveFileDialog.InitialDirectory))
                saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonPictures);
            // The stored save format is 0-based while FilterIndex is 1-based: a stored 0 selects
            // filter 1, and the chosen filter is saved back minus one.
            saveFileDialog.FilterIndex = UserSettings.Settings<CaptureUserSettings.Settings>.Current.SaveOptions.File.SaveFormat.Value + 1;

            if (DialogResult.OK != saveFileDialog.ShowDialog())
            {
                m_bUpdateDisplay = true;
                return;
            }

            //Store save directory
            saveFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(saveFileDialog.FileName);
            //Store save format here
            UserSettings.Settings<CaptureUserSettings.Settings>.Current.SaveOptions.File.SaveFormat.Value = saveFileDialog.FilterIndex - 1;

            btnCaptureAs.Text = "SAVING...";
            btnCaptureAs.Enabled = false; //Turn off any button messages here
            tslblLastSavedFile.ForeColor = System.Drawing.SystemColors.ControlText;
            tslblLastSavedFileName.Text = "";
            tslblLastSavedFile.Text = "Saving " + saveFileDialog.FileName;
            bool done = false;
            // When objectives exist, the user confirms the objective, the scale annotation is
            // switched on through its click handler, and pending messages are processed before
            // saving. done is passed to SaveFile as true only when this confirmation ran.
            if (UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.ConfirmObjectiveOnSave.Value)
            {
                if (FormCalibrate.g_SystemObjectives.Count > 0)
                {
                    ConfirmObjective o = new ConfirmObjective(FormCalibrate.g_SystemObjectives);
                    o.SelectedIndex = tsComboMagnification.SelectedIndex;
                    o.ShowDialog();
                    tsComboMagnification.SelectedIndex = o.SelectedIndex;
                    tsbtnAnnotateScale.Checked = true;
                    tsbtnAnnotateScale_Click(this, new System.EventArgs());
                    Application.DoEvents(); //Evil
                    done = true;
                }
            }


            if (SaveFile(saveFileDialog.FileName, done))
            {
                tslblLastSavedFile.ForeColor = System.Drawing.SystemColors.ControlText;
                // On success the containing folder is flashed; on failure the full file name is
                // shown instead.
                FlashSavedFileName(System.IO.Path.GetDirectoryName(saveFileDialog.FileName), true);
            }
            else
            {
                FlashSavedFileName(saveFileDialog.FileName, false);
            }

            if (UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.ConfirmObjectiveOnSave.Value)
            {
                // Clearing the overlay afterwards removes the scale annotation added for the save
                // whenever confirmation is enabled.
                displayPanel.OverlayClear();
                displayPanel.Invalidate();
            }

            btnCaptureAs.Enabled = true;
            btnCaptureAs.Text = "Save Image As...";
            m_bUpdateDisplay = true;
        }

        private void btnSnapshot_Click(object sender, EventArgs e)
        {
            // In comparison mode the click goes to the dual display's snap instead of saving a
            // file.
            if (m_nDisplaymode == ImageComparisonMode.ImageComparisonOff) //Normal Snapshot
            {
                SaveSnapshot();
            }
            else
            {
                if (m_nDisplaymode != ImageComparisonMode.ImageComparisonOff) //Dual Mode
                {
                    dualDisplay1.Snap();
                }
            }
        }

        /// <summary>
        /// Needs an active session. The snapshot button shows a timestamp, which is saved and put
        /// back after the button has shown SAVING. The file name is built from the session info,
        /// and SaveSessionFile may rebuild it when appending to an existing session.
        /// </summary>
        private void SaveSessionSnapshot()
        {
            if (_sessionInfo == null)
                return;
            //Grab timestamp text from btnCaptureSnapshot
            string szTimestamp = string.Copy(buttonSessionSnap.Text);

            m_bUpdateDisplay = false;
            buttonSessionSnap.Text = "SAVING...";
            buttonSessionSnap.Enabled = false;

            string szSaveFile = "Unassigned";
            if (UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.ConfirmObjectiveOnSave.Value)
            {
                if (FormCalibrate.g_SystemObjectives.Count > 0)
                {
                    ConfirmObjective o = new ConfirmObjective(FormCalibrate.g_SystemObjectives);
                    o.SelectedIndex = tsComboMagnification.SelectedIndex;
                    o.ShowDialog();
                    tsComboMagnification.SelectedIndex = o.SelectedIndex;
                    tsbtnAnnotateScale.Checked = true;
                    tsbtnAnnotateScale_Click(this, new System.EventArgs());
                    Application.DoEvents(); //Evil
                }
            }
            szSaveFile = FileIOTools.FormSaveString(_sessionInfo);

            bool bSaved = SaveSessionFile(szSaveFile);
            // Re-applies the session label after saving so the number on screen reflects the
            // sequence value that SaveSessionFile may have updated.
            ApplySessionAnnotation(_SessionAnnotation);

            buttonSessionSnap.Enabled = true;
            buttonSessionSnap.Text = szTimestamp; //Restore the timestamp past all overlays.
            m_bUpdateDisplay = true;

            tslblLastSavedFile.ForeColor = System.Drawing.SystemColors.ControlText;
            FlashSavedFileName(bSaved ? System.IO.Path.GetDirectoryName(szSaveFile) : szSaveFile, bSaved);

            if (UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.ConfirmObjectiveOnSave.Value)
            {
                // Clearing the overlay removes the scale bar added for confirmation, so the
                // session label is drawn again straight after.
                displayPanel.OverlayClear();
                ApplySessionAnnotation(_SessionAnnotation);
                displayPanel.Invalidate();
            }
        }

        /// <summary>
        /// When the name already exists and the user chooses to append, the sequence number is
        /// taken from the newest file and the name rebuilt; on No the original name is passed on
        /// unchanged. The semaphore is taken with a blocking wait and released on both the success
        /// and failure paths, so UpdateDisplay skips repaints while overlays are drawn and the JPEG
        /// is written.
        /// </summary>
        private bool SaveSessionFile(string szFilename)
        {
            if (System.IO.File.Exists(szFilename))
            {
                if (MessageBox.Show("Session already exists.\nDo you want to append to the existing session?", "Session", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    //Update the sequence number
                    UpdateSessionIndex(szFilename);
                    szFilename = FileIOTools.FormSaveString(_sessionInfo);
                }
            }

            if (!FileIOTools.VerifySavePath(szFilename, false))
                return false;

            m_DispSemaphore.WaitOne();
            // For example, when the back buffer is 0 the shown image is buffer 1. Overlays are
            // drawn straight into that bitmap, so they stay on it until the next frame overwrites
            // the buffer.
            int frontBuffer = 1 - displayPanel.BackBuffer(); //the buffer filled with the display image
            System.Drawing.Bitmap dispBitmap = m_ImgDisp[frontBuffer].m_Bitmap;
            displayPanel.OverlayRenderToBitmap(dispBitmap);

            try
            {
                FileIOTools.SaveJPG(szFilename, dispBitmap);
                AddExifInfo(szFilename);
            }
            catch (Exception e)
            {
                m_DispSemaphore.Release();
                MessageBox.Show("Problem saving JPEG. Message:" + e.Message);
                return false;
            }

            m_DispSemaphore.Release();
            return true;
        }


        /// <summary>
        /// Finds the newest file with the same extension in the target folder and reads the second
        /// underscore-separated part of its name as the last index. For example, a newest file
        /// named S_007_a.jpg gives 7, and the next sequence number becomes 8. No matching files, no
        /// underscore or a non-numeric part all throw, show an error box and leave the sequence
        /// number unchanged.
        /// </summary>
        private void UpdateSessionIndex(string szFilename)
        {
            try
            {
                //Open a directory ifo
                string szDir = System.IO.Path.GetDirectoryName(szFilename);
                string szFileExt = System.IO.Path.GetExtension(szFilename);
                System.IO.DirectoryInfo dInfo = new System.IO.DirectoryInfo(szDir);
                //Get the newest file 
                System.IO.FileInfo latestFileInfo = (from f in dInfo.GetFiles("*" + szFileExt)
                                                     orderby f.LastWriteTime descending
                                                     select f).First();

                System.Diagnostics.Trace.WriteLine("Latest session file is" + latestFileInfo);
                //Split and acquire the index
                int lastIndex = Int32.Parse(latestFileInfo.Name.Split(new char[] { '_' })[1]);
                //Update the seq number settings
                UserSettings.Settings<CaptureUserSettings.Settings>.Current.SaveOptions.File.FileSeqNumber.Value = lastIndex + 1;
            }
            catch (Exception e)
            {
                MessageBox.Show("Failed to determine file index.\n" + e, "Session", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Draws the session label into one corner of the single display. Nothing is drawn when the
        /// position is NONE or the session number is null or empty.
        /// </summary>
        private void ApplySessionAnnotation(SESSIONOVERLAYSPEC spec)
        {
            if (spec.Position == SESSIONOVERLAYPOSITION.NONE)
                return;

            if (spec.SessionNumber == null) return;
            if (spec.SessionNumber.Length == 0) return;

            // The sequence number is zero-padded to three digits, so session S1 with sequence 7
            // gives "S1 #007"; values above 999, such as 1234, print in full.
            string szTime = spec.SessionNumber + " #" + UserSettings.Settings<CaptureUserSettings.Settings>.Current.SaveOptions.File.FileSeqNumber.Value.ToString("D3");

            OverlayText overlayText = new OverlayText(szTime);
            overlayText.Color = spec.OverlayColor;
            overlayText.FontSize = spec.OverlayFontSize;
            System.Drawing.Point timestampPos = new System.Drawing.Point(0, 0);
            try
            {
                //GET TIMESTAMP POS
                Font font = new Font("Arial", overlayText.FontSize, FontStyle.Regular);
                SolidBrush brush = new SolidBrush(overlayText.Color);
                Graphics gfx = this.CreateGraphics();
                // The text is measured with the form's graphics in Arial at the overlay font size,
                // and that size is used to keep the label inside the image.
                SizeF sz = gfx.MeasureString(szTime, font);
                gfx.Dispose();
                font.Dispose();
                brush.Dispose();

                displayPanel.LockImage();
                int imgWidth = displayPanel.Image.Width;
                int imgHeight = displayPanel.Image.Height;
                displayPanel.ReleaseImage();


                // Right and bottom placements subtract the text size and one pixel, so a 1280-wide
                // image with 100-pixel-wide text gives x = 1179. Any other position value keeps
                // (0, 0).
                switch (spec.Position)
                {
                    case SESSIONOVERLAYPOSITION.TOPLEFT:
                        timestampPos = new System.Drawing.Point(0, 0);
                        break;
                    case SESSIONOVERLAYPOSITION.TOPRIGHT:
                        timestampPos = new System.Drawing.Point(imgWidth - 1 - (int)sz.Width, 0);
                        break;
                    case SESSIONOVERLAYPOSITION.BOTTOMLEFT:
                        timestampPos = new System.Drawing.Point(0, imgHeight - 1 - (int)sz.Height);
                        break;
                    case SESSIONOVERLAYPOSITION.BOTTOMRIGHT:
                        timestampPos = new System.Drawing.Point(imgWidth - 1 - (int)sz.Width, imgHeight - 1 - (int)sz.Height);
                        break;
                }

                // Clearing first leaves the session label as the only overlay; an exception before
                // this point leaves the existing overlays as they were.
                displayPanel.OverlayClear();
                displayPanel.OverlayAddPixel(overlayText, timestampPos);
            }
            catch { }
        }
        #endregion
    }
}
