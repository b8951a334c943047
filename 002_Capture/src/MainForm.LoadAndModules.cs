/*
 * Sets up the main capture window, fills in its optional side-panel modules, and runs timelapse
 * and video recording. The constructor links settings-change events to toolbar controls. Load
 * reads session options, creates the capture manager and starts the camera connection on a
 * background worker. Closing asks whether to save settings, then shuts down cameras, the
 * microscope link and the logger. Each Enable...UI method places its module below whichever
 * earlier module is already in the panel, so the order of calls sets the layout. Timelapse frames
 * are saved by DoTimelapseSave on a timer. Video goes through one encoder that is opened, written
 * and closed under _FrameLock.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Xml.Serialization;
using System.ComponentModel;

using System.Drawing;
using ZENNERIO;
using LogicNP.CryptoLicensing;

using FlyCapture2Managed;
using System.Diagnostics.Eventing;
using System.Drawing.Imaging;

using NiMicNET;
using UserSettings;
using System.Drawing.Drawing2D;
using CaptureUserSettings;
using System.Reflection;

namespace Capture
{
    public partial class MainForm : Form
    {        
        #region Members
        /// <summary>
        /// Auto-reset handle: each Set releases one waiting thread, and the handle then goes back
        /// to unsignalled on its own.
        /// </summary>
        EventWaitHandle FluroSnapFrameToCompositeCompleteEvent = new EventWaitHandle(false, EventResetMode.AutoReset);
        #region Background Subtraction
                
        /// <summary>
        /// Created with the form, but it appears only after EnableBackgroundSubtractionUI adds it
        /// to the side panel and hooks up its buttons.
        /// </summary>
        ctrlBackgroundSubtraction ctrlBackgroundSubtraction = new ctrlBackgroundSubtraction();
        /// <summary>
        /// Holds the flat-field options and the captured reference frame. Its options are loaded
        /// from storage when the module UI is enabled.
        /// </summary>
        FlatFieldCorrectionProcessing _FlatFieldProcess = new FlatFieldCorrectionProcessing();
        #endregion

        #region User Settings
        ctrlUserSettingsModule ctrlUserSettingsModule = new ctrlUserSettingsModule();
        #endregion

        #region Image Comparison
        ctrlImageComparisonModule ctrlImageComparison = new ctrlImageComparisonModule();
        #endregion
        #region Timelapse and Video
        public SessionInfo _sessionInfo { get; set; }       
        /// <summary>
        /// Set once per run by StartTimeLapse. DoTimelapseSave reads it to put every frame of that
        /// run into the same folder.
        /// </summary>
        string m_TimelapseSubfolder = "";
        CtrlTimelapseAndVideo ctrlTimelapseAndVideo = new CtrlTimelapseAndVideo();
        #endregion

        /// <summary>
        /// StartCaptureVideo, AddFrameToVideo and StopCaptureVideo share this lock, so the encoder
        /// is never reconfigured, opened or closed while a frame is being written.
        /// </summary>
        private Object _FrameLock = new Object();  //for locking disposing/updates of frame
        /// <summary>
        /// Shown during startup only when a camera connection is attempted.
        /// </summary>
        private FormProgress FP = new FormProgress();
        private bool m_bRequireRefit = true;
        //display updates
        private volatile bool m_bUpdateDisplay = true;
        /// <summary>
        /// Two slots. btnCaptureBackground_Click reads the slot at 1 minus the display's
        /// back-buffer index.
        /// </summary>
        private ZENNERIO.ImgDisp[] m_ImgDisp = new ZENNERIO.ImgDisp[2];    // display pipeline frames
        /// <summary>
        /// Annotated counterpart of m_ImgDisp. It is read in place of m_ImgDisp while annotating is
        /// on.
        /// </summary>
        private ZENNERIO.ImgDisp[] m_ImgAnnotated = new ZENNERIO.ImgDisp[2];    // display pipeline frames
        /// <summary>
        /// Gates whether FormClosing tries to close the microscope connection.
        /// </summary>
        bool DoNikonMicroscopeConnection = true;
        #endregion

        #region Initialization
        /// <summary>
        /// Order matters here. The settings upgrade and the argument scan come first, then
        /// InitializeComponent, and only after that does any code touch controls or subscribe to
        /// setting changes.
        /// </summary>
        public MainForm()
        {

            // Use the default upgrade property.
            if (UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.UpdateRequired.Value == true)
            {
                // The standard ApplicationSettingsBase upgrade call. It runs only when the
                // UpdateRequired setting is true.
                Properties.Settings.Default.Upgrade();
            }
            // The match is a case-sensitive substring test, so any argument containing
            // IgnoreCamera, such as "-IgnoreCamera", turns the camera connection off.
            foreach (String arg in Environment.GetCommandLineArgs())
            {
                if (arg.Contains("IgnoreCamera"))
                {
                    ignoreCameraConnection = true;
                }
            }
            // Must run before the lines below, which set combo indexes and subscribe handlers that
            // write to designer-created controls.
            InitializeComponent();

            // create display semaphore which protects updates to display frame data, serialise writing and reading
            m_DispSemaphore = new Semaphore(1, 1);
            // create FPS counter used to calculate both framerate and used for display/datagrid
            m_FPSCounter = new FPSCounter();
            // Both display slots are allocated up front, so indexing with 0 or 1 never finds null.
            m_ImgDisp[0] = new ImgDisp();
            m_ImgDisp[1] = new ImgDisp();
            m_ImgAnnotated[0] = new ImgDisp();
            m_ImgAnnotated[1] = new ImgDisp();
            _loadedSessionOptions = new SessionOptions();
            _FlouroCompositor = new FlouroCompositor();
            // Index 0 picks the first mode. This needs the designer to have filled the combo with
            // at least one item.
            comboCameraMode.SelectedIndex = 0;

            // Each Updated handler copies the new setting into its control whenever that setting
            // changes, for example when another user or mode is loaded.
            UserSettings.Settings<CaptureUserSettings.Settings>.Current.CameraConfig.nMonoMode.Updated += () =>
            {
                // Checked only for MODE_MONO. Any other mode value unchecks the box.
                this.cbMonoMode.Checked = (int)UserSettings.Settings<CaptureUserSettings.Settings>.Current.CameraConfig.nMonoMode == (int)CaptureUserSettings.Settings.MONOMODE.MODE_MONO;
            };

            UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.bMirrorX.Updated += () =>
            {
                this.cbMirrorX.Checked = (bool)UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.bMirrorX;
            };

            UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.bMirrorY.Updated += () =>
            {
                this.cbMirrorY.Checked = (bool)UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.bMirrorY;
            };
            UserSettings.Settings<CaptureUserSettings.Settings>.Current.FluoroChannel.FluroChannel.Updated += () =>
            {
                // The setting is cast straight to an index. A value outside the combo's item range
                // makes the SelectedIndex setter throw ArgumentOutOfRangeException.
                this.tsComboChannel.SelectedIndex = (int)UserSettings.Settings<CaptureUserSettings.Settings>.Current.FluoroChannel.FluroChannel;
            };

            UserSettings.Settings<CaptureUserSettings.Settings>.Current.FluoroChannel.FluroDisplayMode.Updated += () =>
            {
                this.tsComboDisplayMode.SelectedIndex = (int)UserSettings.Settings<CaptureUserSettings.Settings>.Current.FluoroChannel.FluroDisplayMode;
            };


            UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.SelectedObjective.Updated += () =>
            {
                this.tsComboMagnification.SelectedIndex = (int)UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.SelectedObjective;
            };

            // The line colour is each user's own: the combo follows a loaded user or mode, and a
            // change in the combo is a change of the settings.
            UserSettings.Settings<CaptureUserSettings.Settings>.Current.Annotations.nAnnotateColorSelection.Updated += () =>
            {
                // Skips the update while the combo has no items, because setting SelectedIndex on
                // an empty combo would throw.
                if (this.tscomboColour.Items.Count > 0)
                    this.tscomboColour.SelectedIndex = UserSettings.Settings<CaptureUserSettings.Settings>.Current.Annotations.nAnnotateColorSelection;
            };
            // Closes the two-way link. When the Updated handler sets the index, this event fires
            // and writes the same value back into the setting.
            this.tscomboColour.SelectedIndexChanged += (s, e) => UserSettings.Settings<CaptureUserSettings.Settings>.Current.Annotations.nAnnotateColorSelection.Value = this.tscomboColour.SelectedIndex;
        }

        /// <summary>
        /// Reads SessionOptions.xml from the executable's folder. It returns false when the folder
        /// is missing or anything throws, such as a missing file or malformed XML, and in that case
        /// the object made in the constructor stays in use.
        /// </summary>
        private bool LoadSessionOptions()
        {
            try
            {
                string path = Path.GetDirectoryName(Application.ExecutablePath);
                // The serializer is built from the runtime type of _loadedSessionOptions, so the
                // constructor must have set that field before this call.
                XmlSerializer mySerializer = new XmlSerializer(_loadedSessionOptions.GetType());
                // To read the file, create a FileStream.
                if (!Directory.Exists(path))
                {
                    return false;
                }
                // The reader is closed even if Deserialize throws.
                using (StreamReader ReadFileStream = new StreamReader(path + @"\SessionOptions.xml"))
                {
                    // Call the Deserialize method and cast to the object type.
                    SessionOptions options = (SessionOptions)mySerializer.Deserialize(ReadFileStream);
                    // Replaced only after Deserialize succeeds, so a failed read leaves the
                    // earlier options untouched.
                    _loadedSessionOptions = options;
                }
            }
            catch (Exception ex)
            {
                // Load failures are only logged, while save failures below are shown to the user.
                EventLogger.LogMsg("Exception caught in ProcessHandler:" + ex.Message, EventLogger.EVENTTYPE.ERROR);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Writes the same SessionOptions.xml that LoadSessionOptions reads. StreamWriter creates
        /// the file or truncates an existing one, so the whole file is replaced on every save.
        /// </summary>
        private bool SaveSessionOptions()
        {
            if (_loadedSessionOptions == null)
            {
                MessageBox.Show("No session data loaded to be saved!");
                return false;
            }
            try
            {
                string path = Path.GetDirectoryName(Application.ExecutablePath);
                XmlSerializer mySerializer = new XmlSerializer(_loadedSessionOptions.GetType());
                if (!Directory.Exists(path))
                {
                    // The executable's folder normally exists. This creates it only if it does
                    // not.
                    Directory.CreateDirectory(path);
                }
                using (StreamWriter WriteFileStream = new StreamWriter(path + @"\SessionOptions.xml"))
                {
                    mySerializer.Serialize(WriteFileStream, _loadedSessionOptions);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("A problem occured whilst attempting to save the session settings:" + ex.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Runs once when the form first loads. It fills controls from settings, loads session
        /// options, creates the capture manager, and then either connects the camera in the
        /// background or refreshes the GUI directly.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            if (UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.nDiagnostics.Value > 0)
            {
                // The logger starts only when diagnostics is above 0.
                EventLogger.StartLogger();
            }

            lblVersion.Text = "v" + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            EventLogger.LogMsg("v" + Assembly.GetExecutingAssembly().GetName().Version.ToString(), EventLogger.EVENTTYPE.INFO);
            if (!ignoreCameraConnection)
            {
                // The progress form is shown only when a camera connection will be attempted.
                FP.Show();
                FP.BringToFront();
            }
            // initialise variables from settings
            m_bMirrorX = UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.bMirrorX.Value;
            // The mirror flags are held in fields while the program runs. DoSaveSettings copies
            // them back into settings before it checks whether anything needs saving.
            m_bMirrorY = UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.bMirrorY.Value;
            cbMirrorX.Checked = m_bMirrorX;
            cbMirrorY.Checked = m_bMirrorY;
            // The scale-units enum value is used directly as the combo index.
            tscomboUnits.SelectedIndex = (int)CurrentObjectiveScaleUnits;
            // Any exception while reading these two settings is swallowed, so loading goes on and
            // the boxes keep their designer text.
            try
            {
                tstbHistogramContrast.Text = UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.nHistContrast.Value.ToString();
                tstbHistogramBright.Text = UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.nHistBrightness.Value.ToString();
            }
            catch { }
            displayPanel.MouseWheelZoom = true;

            

            EventLogger.LogMsg("Try loading session information", EventLogger.EVENTTYPE.INFO);
            // Failing to load session options does not stop startup. Both outcomes are only
            // logged.
            if (LoadSessionOptions())
            {
                EventLogger.LogMsg("Session information successfully loaded", EventLogger.EVENTTYPE.WARN);
            }
            else
            {
                EventLogger.LogMsg("Session information not loaded", EventLogger.EVENTTYPE.WARN);
            }
            EventLogger.LogMsg("Creating Capture Manager...", EventLogger.EVENTTYPE.INFO);
            // set up  device manager

            m_CapMngr = new ZENNERIO.CaptureManager();                                        // create capture manager

            // A failed Create is only logged. m_CapMngr stays assigned, and the rest of Load uses
            // it either way.
            if (m_CapMngr.Create())                                                     // create device manager
            {
                EventLogger.LogMsg("Capture Manager created OK", EventLogger.EVENTTYPE.INFO);
            }
            else
            {
                EventLogger.LogMsg("Capture Manager creation failed", EventLogger.EVENTTYPE.ERROR);
            }
            // The calibration form gets the same manager instance through its static field.
            FormCalibrate.m_CapMngr = m_CapMngr;                                        // copy references
            // begin connection
            if (!ignoreCameraConnection)
            {
                EventLogger.LogMsg("Starting camera connection thread...", EventLogger.EVENTTYPE.INFO);
                // DoWork runs on a thread-pool thread, so the connection does not block the UI.
                // RunWorkerCompleted is raised back on the UI thread because the worker is started
                // from it.
                BackgroundWorker bworker = new BackgroundWorker();
                bworker.DoWork += BGWorkerConnect_DoWork;
                bworker.RunWorkerCompleted += BGWorkerConnect_RunWorkerCompleted;
                bworker.RunWorkerAsync();
                EventLogger.LogMsg("Started camera connection thread ok", EventLogger.EVENTTYPE.INFO);
            }
            else
            {
                // With no camera to connect there is no completion handler to refresh the GUI, so
                // it is refreshed here.
                UpdateGUI();
            }
        }

        /// <summary>
        /// Settings are handled before anything is shut down. Choosing Cancel sets e.Cancel and
        /// returns, leaving cameras, timer and logger running.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The Cancel answer cancels the close.
            if (!DoSaveSettings(true))
            {
                e.Cancel = true;
                return;
            }
           
            EventLogger.LogMsg("MainForm_FormClosing() Closing App...", EventLogger.EVENTTYPE.INFO);
            // Cameras close first, followed by a 100 ms pause before the stats timer is stopped.
            m_CapMngr.CloseAllCameras();
            System.Threading.Thread.Sleep(100);
            timerStatsUpdate.Enabled = false;
            // The microscope is closed only when the connection flag is set and the link reports
            // it is open.
            if(DoNikonMicroscopeConnection){
                if (GallafenNiMic.IsOpen)
                {
                    GallafenNiMic.Close();
                    EventLogger.LogMsg("Microscope closed.", EventLogger.EVENTTYPE.INFO);
                }
            }
           

            EventLogger.LogMsg("Closing App", EventLogger.EVENTTYPE.INFO);
            // The logger stops last so that every earlier shutdown message is recorded.
            EventLogger.StopLogger();
            System.Threading.Thread.Sleep(100);
        }

        /// <summary>
        /// Saves only when settings are dirty. With WarnIfOverwrite the user may choose Yes (save),
        /// No (discard) or Cancel (skip, and false is returned). Without it, dirty settings are
        /// saved silently.
        /// </summary>
        private bool DoSaveSettings(bool WarnIfOverwrite=false)
        {
            // The mirror flags live in fields while the program runs and are copied into settings
            // before the check, so a change to them alone is saved too.
            UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.bMirrorX.Value = m_bMirrorX;
            UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.bMirrorY.Value = m_bMirrorY;
            // MightBeDirty is checked first. Because && short-circuits, AreDirty() is called only
            // when that flag is true.
            if (UserSettings.Settings<CaptureUserSettings.Settings>.MightBeDirty &&
                UserSettings.Settings<CaptureUserSettings.Settings>.AreDirty())
            {
                // Defaults to Yes, so without a warning the switch saves silently. Choosing No
                // matches no case and falls through to return true without saving.
                DialogResult dr = DialogResult.Yes;
                if(WarnIfOverwrite)
                {
                    dr = MessageBox.Show("You have unsaved settings. Do you want to save them before you exit?","Unsaved Settings", MessageBoxButtons.YesNoCancel);
                }
                switch (dr)
                {
                    case DialogResult.Yes:
                        // fix up some settings before saving.
                        UserSettings.Settings<CaptureUserSettings.Settings>.Current.FluoroChannel.FluroDisplayMode.Value = Math.Min(1, UserSettings.Settings<CaptureUserSettings.Settings>.Current.FluoroChannel.FluroDisplayMode.Value);
                        UserSettings.Settings<CaptureUserSettings.Settings>.Current.Save();
                        break;
                    case DialogResult.Cancel:
                        return false;
                }
            }
            return true;
        }
        #endregion
        #region Mouse Functions
        #region Calibration 

        /// <summary>
        /// Ends a metric calibration when the measuring line is finished. It does nothing unless
        /// calibration is active and an overlay exists.
        /// </summary>
        private void displayPanel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (m_bDoMetricCalibration == false)
            {
                return;
            }
            if (m_CalOverlay == null)
            {
                return;
            }

            // In click-start-and-end mode, a mouse-up while the line is still being drawn is
            // ignored, so calibration waits for the closing click.
            if (UserSettings.Settings<CaptureUserSettings.Settings>.Current.Annotations.AnnotateOptionsMeasureMouseMode.Value == (int)AnnotationMouseDrawMode.ClickStartAndEnd)
            {
                if (_AnnotationCurrentlyDrawingLine)
                {
                    return;
                }
            }

            // The calibration flag is cleared before the length is read, so later mouse-ups return
            // at the first check.
            m_bDoMetricCalibration = false;
            this.Cursor = Cursors.Default;
            displayPanel.Cursor = Cursors.Default;

            // The overlay's measured length is passed to the calibration form together with the
            // objective being calibrated.
            double measuredLength = m_CalOverlay.GetLength();
            //now show user metric calibration form
            if (m_FormCalibrationMetric != null)
            {
                //update measured length
                m_FormCalibrationMetric.UpdateObjective(m_ObjectiveBeingCalibrated, measuredLength);
                m_FormCalibrationMetric.Show();
                m_FormCalibrationMetric.WindowState = FormWindowState.Normal;
            }
        }

        #endregion



        #endregion
        #region Background Subtraction
        /// <summary>
        /// Adds the module below the timelapse/video module if it is in the panel, else below the
        /// user-settings module, else below the start/end session panel.
        /// </summary>
        private void EnableBackgroundSubtractionUI()
        {
            splitContainer1.Panel1.Controls.Add(ctrlBackgroundSubtraction);
            if (splitContainer1.Panel1.Controls.Contains(ctrlTimelapseAndVideo))
            {
                // This branch uses a fixed X of 8. The other branches take X from the control
                // above.
                this.ctrlBackgroundSubtraction.Location = new Point(8, ctrlTimelapseAndVideo.Bottom + ctrlTimelapseAndVideo.Margin.Bottom);

            }
            else if (splitContainer1.Panel1.Controls.Contains(ctrlUserSettingsModule))
            {
                ctrlBackgroundSubtraction.Location = new Point(ctrlUserSettingsModule.Location.X, ctrlUserSettingsModule.Bottom + ctrlUserSettingsModule.Margin.Bottom);

            }
            else
            {
                ctrlBackgroundSubtraction.Location = new Point(panelStartEndSession.Location.X, panelStartEndSession.Bottom + panelStartEndSession.Margin.Bottom);
            }
            // Each call adds these handlers again, so a second call would make each click run its
            // handler twice.
            ctrlBackgroundSubtraction.btnCaptureBackground.Click += new EventHandler(btnCaptureBackground_Click);
            ctrlBackgroundSubtraction.btnBackgroundSubtractOptions.Click += new EventHandler(btnBackgroundSubtractOptions_Click);
            ctrlBackgroundSubtraction.cbEnableBackgroundSubtraction.CheckedChanged += new EventHandler(cbEnableBackgroundSubtraction_CheckedChanged);
            // Flat-field options are loaded from storage when the module is first shown.
            _FlatFieldProcess.LoadFlatFieldOptions();

        }

        void btnCaptureBackground_Click(object sender, EventArgs e)
        {
            
            // Picks the slot other than the back buffer. For example, BackBuffer() returning 0
            // gives n = 1.
            int n = 1 - displayPanel.BackBuffer();
            ZENNERIO.ImgDisp imdB;
            if (m_bIsAnnotating)
            {
                // While annotating, the annotated frame is used as the reference source.
                imdB = m_ImgAnnotated[n];
            }
            else
            {
                imdB = m_ImgDisp[n];
            }
            // The controls are enabled only when the capture succeeds. A failed capture leaves
            // them unchanged.
            if (_FlatFieldProcess.CaptureFlatField(imdB))
            {
                ctrlBackgroundSubtraction.btnCaptureBackground.Enabled = true;
                ctrlBackgroundSubtraction.BackgroundSubtractEnabled = true;
                ctrlBackgroundSubtraction.cbEnableBackgroundSubtraction.Enabled = true;                
            }
        }
        
        void btnSnapAndBGSubtract_Click(object sender, EventArgs e)
        {
            displayPanel.BackBuffer();
            throw new NotImplementedException("Not supported");
        }

        void btnBackgroundSubtractOptions_Click(object sender, EventArgs e)
        {
            // The dialog result is not checked. Whatever Options the dialog holds when it closes
            // are copied back and saved.
            FormBackgroundSubtractionOptions obSubOptions = new FormBackgroundSubtractionOptions();
            obSubOptions.Options = _FlatFieldProcess._Options;
            obSubOptions.ShowDialog();
            _FlatFieldProcess._Options = obSubOptions.Options;
            _FlatFieldProcess.SaveFlatFieldOptions(); //save for future runs
        }
        void cbEnableBackgroundSubtraction_CheckedChanged(object sender, EventArgs e)
        {
            // Copies the module's checkbox state into the flag that turns flat-field correction on
            // or off.
            _DoFlatFieldCorrection = ctrlBackgroundSubtraction.BackgroundSubtractEnabled;
        }
        #endregion
        #region User Settings
        private void EnableUserSettingsUI()
        {
            ctrlModeSelector1.Enabled = true;
            // Unlocks the mode selector and makes it editable.
            ctrlModeSelector1.SetEditable();
        }
        private void btnUserSettings_Click(object sender, EventArgs e)
        {
            FormUserSettings settingsForm = new FormUserSettings();
            settingsForm.ShowDialog();
        }

        /// <summary>
        /// Does nothing when there is no device 0. Otherwise it loads the camera's stored parameter
        /// set, refreshes the controls from the camera, and records the set number in settings so
        /// it is saved.
        /// </summary>
        private void LoadCameraSettingsFromFirmware(int UserSet)
        {
            if (m_CapMngr.Device(0) == null)
            {
                return;
            }
            m_CapMngr.Device(0).LoadCamSettings(UserSet);
            UpdateMainFormUIOnSettingsChange();
            UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.ParameterSet.Value = UserSet;
        }
        /// <summary>
        /// Reads back the camera state. iVal is reused, and reset before the auto-exposure read so
        /// a failed read leaves those controls off. Any exception, for example from a missing
        /// device, is swallowed.
        /// </summary>
        private void UpdateMainFormUIOnSettingsChange()
        {
            try
            {
                int iVal = -1;
                if (m_CapMngr.Device(0).GetCamParameter(ZENNERIO.CaptureDevice.VXCAMPARAM.VXCP_AUTOWHITEBALANCE_ACT, ref iVal) == true)
                {
                    // A reading of 1 means auto white balance is active.
                    cbAutoWb.Checked = iVal == 1;
                }
                if (m_CapMngr.Device(0).GetCamParameter(ZENNERIO.CaptureDevice.VXCAMPARAM.VXCP_AUTOEXPOSURETGT_CUR, ref iVal) == true)
                {
                    // TrackBar.Value throws ArgumentOutOfRangeException for a value outside
                    // Minimum..Maximum. The catch below then skips every remaining update in this
                    // method.
                    tbAutoExposureTarget.Value = iVal;
                }
                // The return value is not checked; iVal is reset first, so on failure it is -1 and
                // not the exposure target read above.
                iVal = -1;
                m_CapMngr.Device(0).GetCamParameter(ZENNERIO.CaptureDevice.VXCAMPARAM.VXCP_AUTOEXPOSURETGT_ACT, ref iVal);
                // The target slider, both step buttons and the green label colour are on only when
                // auto exposure reads exactly 1.
                tbAutoExposureTarget.Enabled = iVal == 1 ? true : false;
                btnAEMinus.Enabled = iVal == 1 ? true : false;
                btnAEPlus.Enabled = iVal == 1 ? true : false;
                lblAutoExposureTarget.ForeColor = iVal == 1 ? Color.Green : SystemColors.ControlText;
                cbMonoMode.Checked = UserSettings.Settings<CaptureUserSettings.Settings>.Current.CameraConfig.nMonoMode.Value == (int)CaptureUserSettings.Settings.MONOMODE.MODE_MONO;
            }
            catch { }
        }
        
       
        #endregion
        #region Image Comparison
        /// <summary>
        /// Stacks below the background-subtraction module first, then timelapse/video, then user
        /// settings, and finally the start/end session panel.
        /// </summary>
        private void EnableImageComparisonModuleUI()
        {
            splitContainer1.Panel1.Controls.Add(ctrlImageComparison);
            if (splitContainer1.Panel1.Controls.Contains(ctrlBackgroundSubtraction))
            {
                this.ctrlImageComparison.Location = new Point(8, ctrlBackgroundSubtraction.Bottom + ctrlBackgroundSubtraction.Margin.Bottom);

            }
            else if (splitContainer1.Panel1.Controls.Contains(ctrlTimelapseAndVideo))
            {
                ctrlImageComparison.Location = new Point(8, ctrlTimelapseAndVideo.Bottom + ctrlTimelapseAndVideo.Margin.Bottom);

            }
            else if (splitContainer1.Panel1.Controls.Contains(ctrlUserSettingsModule))
            {
                ctrlImageComparison.Location = new Point(8, ctrlUserSettingsModule.Bottom + ctrlUserSettingsModule.Margin.Bottom);

            }
            else
            {
                ctrlImageComparison.Location = new Point(panelStartEndSession.Location.X, panelStartEndSession.Bottom + panelStartEndSession.Margin.Bottom);
            }
            // Wires the three layout buttons. As with the other modules, a second call would add
            // duplicate handlers.
            ctrlImageComparison.btnImgComparisonOff.Click += new EventHandler(btnImgComparisonOff_Click);
            ctrlImageComparison.btnImgComparisonDual.Click += new EventHandler(btnImgComparisonDual_Click);
            ctrlImageComparison.btnImgComparisonQuad.Click += new EventHandler(btnImgComparisonQuad_Click);


        }

        /// <summary>
        /// Returns to the single display: hides the multi-panel view, fits the main panel, clears
        /// the comparison images and sets the mode before refreshing the GUI.
        /// </summary>
        void btnImgComparisonOff_Click(object sender, EventArgs e)
        {
            dualDisplay1.Visible = false;
            dualDisplay1.Enabled = false;
            displayPanel.Enabled = true;
            displayPanel.Visible = true;
            m_nDisplaymode = ImageComparisonMode.ImageComparisonOff;
            displayPanel.ZoomToFit();
            dualDisplay1.ClearAllImages();
            UpdateGUI();
        }

        void btnImgComparisonDual_Click(object sender, EventArgs e)
        {
            // The dual layout is chosen before the view is shown, so both panels exist when they
            // are fitted and invalidated.
            dualDisplay1.SetDisplayLayout(DualDisplay.DisplayLayout.DualWindow);
           
            displayPanel.Enabled = false;
            displayPanel.Visible = false;

            dualDisplay1.Visible = true;
            dualDisplay1.Enabled = true;
            dualDisplay1.GetDisplayPanel(0).ZoomToFit();
            dualDisplay1.GetDisplayPanel(0).Invalidate();
            dualDisplay1.GetDisplayPanel(1).ZoomToFit();
            dualDisplay1.GetDisplayPanel(1).Invalidate();
            // Panel 1 uses nearest-neighbour scaling, so its pixels appear as sharp blocks when
            // zoomed. Panel 0 keeps its own mode.
            dualDisplay1.GetDisplayPanel(1).InterpolationMode = InterpolationMode.NearestNeighbor;
            dualDisplay1.Invalidate();
            m_nDisplaymode = ImageComparisonMode.ImageComparisonDual;

            UpdateGUI();
        }

        void btnImgComparisonQuad_Click(object sender, EventArgs e)
        {
            displayPanel.Enabled = false;
            displayPanel.Visible = false;
            // Hides the single display and switches the view to four panels.
            dualDisplay1.SetDisplayLayout(DualDisplay.DisplayLayout.QuadWindow);
            dualDisplay1.Visible = true;
            dualDisplay1.Enabled = true;
            dualDisplay1.GetDisplayPanel(0).ZoomToFit();
            dualDisplay1.GetDisplayPanel(0).Invalidate();
            dualDisplay1.GetDisplayPanel(1).InterpolationMode = InterpolationMode.NearestNeighbor;
            dualDisplay1.GetDisplayPanel(1).ZoomToFit();
            dualDisplay1.GetDisplayPanel(1).Invalidate();
            dualDisplay1.GetDisplayPanel(2).InterpolationMode = InterpolationMode.NearestNeighbor;
            dualDisplay1.GetDisplayPanel(2).ZoomToFit();
            dualDisplay1.GetDisplayPanel(2).Invalidate();
            dualDisplay1.GetDisplayPanel(3).InterpolationMode = InterpolationMode.NearestNeighbor;
            dualDisplay1.GetDisplayPanel(3).ZoomToFit();
            dualDisplay1.GetDisplayPanel(3).Invalidate();
            // The mode is set before UpdateGUI so the refresh sees quad mode.
            m_nDisplaymode = ImageComparisonMode.ImageComparisonQuad;
            dualDisplay1.GetDisplayPanel(1).Invalidate(); // make sure they're all refreshed to the same state to begin with
            dualDisplay1.GetDisplayPanel(2).Invalidate();
            dualDisplay1.GetDisplayPanel(3).Invalidate();
            UpdateGUI();
            // Panel 0 is fitted again after UpdateGUI, and its zoom is copied to panels 1 to 3 so
            // all four start at the same scale.
            dualDisplay1.GetDisplayPanel(0).ZoomToFit();
            dualDisplay1.GetDisplayPanel(0).Invalidate();
            dualDisplay1.GetDisplayPanel(1).Zoom = dualDisplay1.GetDisplayPanel(0).Zoom;
            dualDisplay1.GetDisplayPanel(2).Zoom = dualDisplay1.GetDisplayPanel(0).Zoom;
            dualDisplay1.GetDisplayPanel(3).Zoom = dualDisplay1.GetDisplayPanel(0).Zoom;

        }

        #endregion
        #region Timelapse and Video
        /// <summary>
        /// Placed below the user-settings module if it is present, else below the start/end session
        /// panel when that panel is enabled, else below the snapshot button. This test looks at
        /// whether the session panel is enabled, not whether it is in the panel.
        /// </summary>
        private void EnableTimelapseVideoUI()
        {
            splitContainer1.Panel1.Controls.Add(ctrlTimelapseAndVideo);
            if (splitContainer1.Panel1.Controls.Contains(ctrlUserSettingsModule))
            {
                ctrlTimelapseAndVideo.Location = new Point(ctrlUserSettingsModule.Location.X, ctrlUserSettingsModule.Bottom + ctrlUserSettingsModule.Margin.Bottom);

            }
            else if (panelStartEndSession.Enabled == true)
            {
                ctrlTimelapseAndVideo.Location = new Point(panelStartEndSession.Location.X, panelStartEndSession.Bottom + panelStartEndSession.Margin.Bottom);
            }
            else
            {
                ctrlTimelapseAndVideo.Location = new Point(btnSnapshot.Location.X, btnSnapshot.Bottom + btnSnapshot.Margin.Bottom);
            }
            ctrlTimelapseAndVideo.btnCaptureTimelapse.Click += new EventHandler(btnCaptureTimelapse_Click);
            ctrlTimelapseAndVideo.btnCaptureVideo.Click += new EventHandler(btnCaptureVideo_Click);
        }

        void btnCaptureTimelapse_Click(object sender, EventArgs e)
        {
            // The same button both starts and stops a run, depending on the capturing flag.
            if (m_bCapturingTimelapseSequence == true)
            {
                StopTimeLapse();
                return;
            }
            StartTimeLapse();
        }

        private void StopTimeLapse()
        {
            // The flag is cleared before the timer stops, so a tick already queued returns without
            // saving. The 100 ms sleep blocks the UI thread.
            m_bCapturingTimelapseSequence = false;
            timerSeqCapture.Enabled = false;
            Thread.Sleep(100);
            UpdateGUI();
            lblSeqCount.Text = "Timelapse Stopped";
        }

        /// <summary>
        /// The first frame is saved at once, so a run with N repetitions saves N files and the
        /// timer saves the rest. The flag is set before that first save, and the timer starts only
        /// if the run is still on after it.
        /// </summary>
        private void StartTimeLapse()
        {
            lblSeqCount.Text = "Timelapse starting...";
            // Remaining-frame counter. DoTimelapseSave decrements it when stopping after a set
            // number of repetitions.
            m_nSeqFramesToCapture = UserSettings.Settings<CaptureUserSettings.Settings>.Current.SaveOptions.TimeLapse.SeqNumberFiles.Value;
            // Converts seconds to milliseconds, so 5 s gives 5000. An interval below 1 makes the
            // Windows Forms Timer throw ArgumentOutOfRangeException.
            timerSeqCapture.Interval = 1000 * FormSaveOptions.TimeIntervalInSeconds();
            m_TimelapseStart = System.DateTime.Now;
            m_TimelapseDuration = FormSaveOptions.StopIntervalAsTimeSpan();
            //create a folder
            m_TimelapseSubfolder = FileIOTools.SubfolderDateTimeString(m_TimelapseStart);
            FileIOTools.CreateTimelapseFolder(m_TimelapseSubfolder);
            // Frame numbering starts at 1. The number is used both in the file name and in the
            // status text.
            m_nSeqFramesCaptured = 1;
            m_bCapturingTimelapseSequence = true;
            //do first save
            DoTimelapseSave();
            //start timer
            if (m_bCapturingTimelapseSequence)
            {
                timerSeqCapture.Enabled = true;
                UpdateGUI();
            }
        }
        /// <summary>
        /// Builds the status line from the stop condition. DoTimelapseSave calls it before
        /// incrementing the counter, so it shows the number of the frame just saved.
        /// </summary>
        private string TimelapseStatusString()
        {
            string sReturn = "default";
            int stopCondition = UserSettings.Settings<CaptureUserSettings.Settings>.Current.SaveOptions.TimeLapse.StopTimeCondition.Value;

            switch (stopCondition)
            {
                case (int)CaptureUserSettings.Settings.STOPCONDITIONS.STOPAFTER_REPETITIONS:
                    sReturn = String.Format("Timelapse: Captured image {0} of {1}", m_nSeqFramesCaptured, UserSettings.Settings<CaptureUserSettings.Settings>.Current.SaveOptions.TimeLapse.SeqNumberFiles.Value);
                    break;
                case (int)CaptureUserSettings.Settings.STOPCONDITIONS.STOPAFTER_TIMEPERIOD:
                    System.TimeSpan timeSinceStart = DateTime.Now - m_TimelapseStart;
                    if (timeSinceStart.TotalSeconds < 60)
                    {
                        // Under one minute, only whole seconds are shown, for example 42.
                        sReturn = String.Format("Timelapse: Captured image {0} (at {1} seconds elapsed)", m_nSeqFramesCaptured, timeSinceStart.Seconds);
                    }
                    else if (timeSinceStart.TotalMinutes < 60)
                    {
                        // Minutes and seconds are not zero-padded, so 3 minutes 7 seconds shows as
                        // 3:7.
                        sReturn = String.Format("Timelapse: Captured image {0} (at {1}:{2} elapsed)", m_nSeqFramesCaptured, timeSinceStart.Minutes,timeSinceStart.Seconds);
                    }
                    else
                    {
                        // The hours are whole TotalHours, so a run past a day shows e.g. 26:5:0.
                        sReturn = String.Format("Timelapse: Captured image {0} (at {1}:{2}:{3} elapsed)", m_nSeqFramesCaptured, (int)timeSinceStart.TotalHours,timeSinceStart.Minutes, timeSinceStart.Seconds);

                    }
                    break;
                case (int)CaptureUserSettings.Settings.STOPCONDITIONS.STOPAFTER_MANUAL:
                    sReturn = String.Format("Timelapse: Captured image {0}", m_nSeqFramesCaptured);
                    break;
                default:
                    sReturn = String.Format("Timelapse: Captured image {0}", m_nSeqFramesCaptured);
                    break;
            }
            return sReturn;
        }
        void timerSeqCapture_Tick(object sender, EventArgs e)
        {
            // Ignores ticks that arrive after the run has been stopped.
            if (m_bCapturingTimelapseSequence == false)
            {
                return;
            }
            DoTimelapseSave();
        }

        /// <summary>
        /// Saves one frame and then checks the stop condition. It runs once from StartTimeLapse and
        /// then on each timer tick.
        /// </summary>
        private void DoTimelapseSave()
        {
            string capturedfilename = FileIOTools.FormTimelapseSaveString("Timelapse", m_TimelapseSubfolder, m_nSeqFramesCaptured);

            // If the path cannot be verified, the whole run is stopped and reset before the user
            // is told, so no further ticks try to save.
            if (!FileIOTools.VerifySavePath(capturedfilename, true))
            {
                m_nSeqFramesToCapture = 0;
                timerSeqCapture.Enabled = false;
                m_bCapturingTimelapseSequence = false;
                UpdateGUI();
                lblSeqCount.Text = "Timelapse Failed - Check Path is Writable!";
                MessageBox.Show("Something went wrong whilst saving the sequence.  Is the output folder correct?");
                return;
            }
            SaveFile(capturedfilename, false);
            tslblLastSavedFile.ForeColor = SystemColors.ControlText;
            FlashSavedFileName(System.IO.Path.GetDirectoryName(capturedfilename), true);

            lblSeqCount.Text = TimelapseStatusString();
            // Incremented after the status text is set, so the label shows the frame just saved
            // and the next file gets the next number.
            m_nSeqFramesCaptured++;
            bool bEndCondition = false;
            switch (UserSettings.Settings<CaptureUserSettings.Settings>.Current.SaveOptions.TimeLapse.StopTimeCondition.Value)
            {            
                case (int)CaptureUserSettings.Settings.STOPCONDITIONS.STOPAFTER_REPETITIONS:
                    // Worked example: with SeqNumberFiles = 3 the counter starts at 3. The first
                    // save makes it 2, the next tick 1, the next tick 0, which ends the run after
                    // 3 files.
                    m_nSeqFramesToCapture -= 1;
                    if (m_nSeqFramesToCapture <= 0)
                    {
                        bEndCondition = true;
                    }
                    break;
                case (int)CaptureUserSettings.Settings.STOPCONDITIONS.STOPAFTER_TIMEPERIOD:
                    // Checked after each save, so the last file is the first one saved at or after
                    // the duration. With a 10 s interval and a 25 s duration, saves happen at
                    // about 0, 10, 20 and 30 s, which is 4 files.
                    if ((DateTime.Now - m_TimelapseStart) >= m_TimelapseDuration)
                    {
                        bEndCondition = true;
                    }
                    break;
                // Manual runs end only when the button is pressed again or a save path fails.
                case (int)CaptureUserSettings.Settings.STOPCONDITIONS.STOPAFTER_MANUAL:
                    break;
            }
            if (bEndCondition == true)
            {
                timerSeqCapture.Enabled = false;
                m_bCapturingTimelapseSequence = false;
                m_nSeqFramesToCapture = 0;
                UpdateGUI();
                lblSeqCount.Text = "Timelapse Complete";
            }
        }

      
        void btnCaptureVideo_Click(object sender, EventArgs e)
        {
            if (IsCapturingVideo())
            {
                StopCaptureVideo();
                return;
            }
            // The measured live frame rate is rounded and used as the AVI rate; before the first
            // measurement it is 0, which is taken as 1.
            StartCaptureVideo(Math.Max(1, (int)Math.Round(m_FPSCounter.FPS)));
        }
        /// <summary>
        /// The encoder is created once and reused. If creating it or the video folder fails, the
        /// method returns false and no recording starts.
        /// </summary>
        private bool StartCaptureVideo(int frameRate)
        {
            // The encoder is created on first use and kept for later recordings.
            if (m_VideoEncoder == null)
            {
                try
                {
                    m_VideoEncoder = new FlycapVideoEncoder();
                }
                catch
                {
                    return false;
                }

            }
            lblSeqCount.Text = "Video starting...";
            m_VideoStart = System.DateTime.Now;
            string subfolder = FileIOTools.SubfolderDateTimeString(m_VideoStart);

            //update settings in critical section          
            int decimationFactor = Math.Max(1, UserSettings.Settings<CaptureUserSettings.Settings>.Current.SaveOptions.Video.VideoDecimation.Value);            
            int reductionFactor = Math.Max(1,UserSettings.Settings<CaptureUserSettings.Settings>.Current.SaveOptions.Video.VideoReductionFactor.Value);
            string filename;

            // Encoder settings and the file open happen under the frame lock, so AddFrameToVideo
            // cannot write during the change.
            lock(_FrameLock)
            {
                m_VideoEncoder.DecimationFactor = decimationFactor;
                m_VideoEncoder.ReductionFactor = reductionFactor;
                filename = FileIOTools.FormVideoSaveFilename(subfolder);
                // An empty name means no file name could be formed. The method returns false
                // without opening a file and clears the status label.
                if (filename == "")
                {
                    lblSeqCount.Text = "";
                    return false;
                }
                m_VideoEncoder.OpenAVI(FlycapVideoEncoder.AviType.Mjpg, filename, frameRate);
                // The flag is set inside the lock after OpenAVI, so frames are accepted only once
                // the file is open.
                m_bCapturingVideo = true;
            }
            tslblLastSavedFile.ForeColor = SystemColors.ControlText;
            FlashSavedFileName(System.IO.Path.GetDirectoryName(filename), true);
            UpdateGUI();


            return true;

        }
        /// <summary>
        /// The flag is checked outside the lock as a quick exit, and again under the lock before
        /// the write, as StopCaptureVideo may have closed the file meanwhile.
        /// </summary>
        private void AddFrameToVideo(ref ZENNERIO.CaptureDevice.CBDATA frame)
        {            
            if (!m_bCapturingVideo)
            {
                return;
            }
            lock (_FrameLock)
            {
                if (m_bCapturingVideo)
                    m_VideoEncoder.AddFrame(frame.CapImg.nWidth, frame.CapImg.nPitch, frame.CapImg.nHeight, frame.CapImg.nChannels, frame.CapImg.pYData);
            }
        }

        private void StopCaptureVideo()
        {
            // Clearing the flag before taking the lock makes new frames leave at AddFrameToVideo's
            // quick check. The lock then waits for any write in progress to finish before the file
            // is closed.
            m_bCapturingVideo = false;
            lock (_FrameLock)
            {
                m_VideoEncoder.CloseAVI();
            }
            UpdateGUI();
            lblSeqCount.Text = "Video Stopped";
        }
        private bool IsCapturingVideo()
        {
            // The flag is set in StartCaptureVideo and cleared in StopCaptureVideo.
            return m_bCapturingVideo;
        }


        #endregion

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Runs DoLicenseCheck and ignores any exception it throws.
            try
            {
            DoLicenseCheck();
            }
            catch
            { }
        }
    }
}
