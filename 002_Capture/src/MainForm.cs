/*
 * Handles the fluorescence and annotation parts of the main capture form. When the user picks a
 * channel, the form persists the choice, switches the compositor and the camera settings form to
 * that channel, and enables or disables the composite tools. Snapping a composite sets a volatile
 * flag and then blocks on FluroSnapFrameToCompositeCompleteEvent until the frame is taken. In
 * auto-switch mode it then steps to the next enabled channel, or ends on the composite view. Mouse
 * handlers on the display panel build overlay objects from the checked annotation tool and the
 * toolbar options. The click-start-and-end line mode spans a mouse-down, the following mouse moves
 * and a second mouse-down.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;
using System.Timers;
using ZENNERIO;
using System.Xml.Serialization;
using Capture.CustomUI;

namespace Capture
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Passed to the FormConfigCamera constructor when the camera settings form is first
        /// created for a fluorescence channel.
        /// </summary>
        private bool m_bFluorescenceLicensed;

        // flag for operations that should only be performed on the F1 (mRGB) camera
        private bool m_bFluorescenceToolsActive;

        // flag for signalling camera callback to grab current image for compositing
        volatile bool m_bFluroSignalSnapFrameToComposite;

        // time to wait for compositing completion before timing out (in ms).
        private const int MAXWAITFORNEXTFRAME = 5000;


        // Vars for image capture and stream control
        private int m_nVideoFramesCaptured;

        // for controlling image sequence capture
        private int m_nSeqFramesToCapture;
        private int m_nSeqFramesCaptured;

        private bool m_bCapturingTimelapseSequence;
        private DateTime m_TimelapseStart;
        private TimeSpan m_TimelapseDuration;

        // for controlling video capture
        private volatile bool m_bCapturingVideo;
        private DateTime m_VideoStart;

        // reference to the video encoder
        private FlycapVideoEncoder m_VideoEncoder;

        private bool m_bAnnotationLicensed;
        // annotation objects
        private bool _AnnotationCurrentlyDrawingLine;
        /// <summary>
        /// The measurement line held between the first and second click in click-start-and-end
        /// mode. Mouse moves drag its second point, and it is null whenever no line is being drawn.
        /// </summary>
        private ZENNERIO.OverlayLine _AnnotationCurrentLine;
        private bool _DoFlatFieldCorrection;
        private FormAnnotationOptions dlgAnnotationOptions;
        private FormAnnotationOptions dlgScaleBarOptions;
        private ZENNERIO.CaptureManager m_CapMngr;
        private ZENNERIO.CaptureDevice.GrabCallbackDelegate m_CB;

        FPSCounter m_FPSCounter;

        bool m_bMirrorX = false, m_bMirrorY = false;
        bool m_bIsFullScreen;		// Controls full screen operation
        const int AUTOWHITEBALANCEDURATION = 5000;

        // Image display mode (normal or A|B comparison)
        private ImageComparisonMode m_nDisplaymode = ImageComparisonMode.ImageComparisonOff;

        // switch to draw image overlays (scalebar, rect, etc)
        private bool m_bIsAnnotating;

        // Calibration-related objects
        private bool m_bDoMetricCalibration;
        private bool m_bDoAutoCalibration;

        // flag set when annotation has changed and not saved yet
        private bool _AnnotationHasChangedSinceLastSave;

        // lines used in calibration form
        private ZENNERIO.OverlayLine m_CalOverlay;
        private ZENNERIO.OverlayCircle m_CalOverlayAuto, m_CalOverlayAutoBest;

        // current objective being calibrated
        private Objective m_ObjectiveBeingCalibrated;

        // metric calibration form
        private FormCalibrateMetric m_FormCalibrationMetric;

        // auto calibration form
        private ZENNERIO.AutoCalibrate m_MetricCalibrator;

        // Calibration glyphs and flouro
        private FormAnnotateCountOptions _FormAnnotateCountGlyphs;
        /// <summary>
        /// Holds the current channel and the accumulated composite bitmap. The channel handler
        /// writes CurrentChannel, and the clear button wipes the image through ClearImage.
        /// </summary>
        private FlouroCompositor _FlouroCompositor;
        private Semaphore m_DispSemaphore;
        /// <summary>
        /// Created on the first switch to a fluorescence channel and reused afterwards, so it can
        /// be null until then.
        /// </summary>
        private FormConfigCamera m_FormConfig;

        // Session Annotations
        private SESSIONOVERLAYSPEC _SessionAnnotation;
        private SessionOptions _loadedSessionOptions;
        private bool ignoreCameraConnection;
        private const ulong FILTERWHEELSTARTUPPOS = 5;

        private System.ComponentModel.IContainer components;
        private SplitContainer splitContainer1;
        private Button btnSnapshot;
        private ZENNERIO.DisplayPanel displayPanel;
        private Button btnConfigureSequence;
        private ToolTip toolTip;
        private CheckBox cbMirrorY;
        private CheckBox cbMirrorX;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel StatusStripLabel;
        private Button btnConfigureCamera;
        private PictureBox pictureBox1;
        private Label lblVersion;
        private Button btnZoomFit;
        private System.Windows.Forms.Timer timerSeqCapture;
        private ToolStripStatusLabel lblSeqCount;
        private ToolStripStatusLabel lblStatusResolution;
        private ToolStripStatusLabel lblStatusFPS;
        private ComboBox comboCameraMode;
        private Button btnUnmaximise;
        private SaveFileDialog saveFileDialog;
        private Button btnCaptureAs;
        private ImageList imageListFullScreenToggle;
        private ContextMenuStrip contextMenuStripDisplay;
        private ToolStripMenuItem toolStripMenuItemNearestNeighbour;
        private ToolStripMenuItem toolStripMenuItemBilinear;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator1;
        private DualDisplay dualDisplay1;
        /// <summary>
        /// Index 0 is the white light entry, which several handlers test directly. IndexOf maps a
        /// FLUOR_CHANNEL value to its position in this combo.
        /// </summary>
        private ComboColour tsComboChannel;
        private ToolStrip tstripFluorescence;
        private ToolStripContainer toolStripContainerMain;
        private ToolStripButton tsbtnChannelConfigure;
        private ToolStripLabel toolStripLabel1;
        private ToolStripLabel toolStripLabel2;
        /// <summary>
        /// Its SelectedIndex is compared with and set from FLUORO_DISPLAY_MODE values cast to int,
        /// so the item order must match that enum.
        /// </summary>
        private ToolStripComboBox tsComboDisplayMode;
        private System.Windows.Forms.Timer timerStatsUpdate;
        private ToolStripStatusLabel lblStatusErr;
        private ToolStripButton tsbtnSnapComposite;
        private ToolStripButton tsbtnClearComposite;
        private ToolStrip tstripAnnotation;
        private ToolStripLabel toolStripLabel3;
        private ToolStripButtonWithBorder tsbtnAnnotateArrow;
        private ToolStripButtonWithBorder tsbtnAnnotatePause;
        private ToolStripButtonWithBorder tsbtnAnnotateDrawLine;
        private ToolStripButtonWithBorder tsbtnAnnotateRectangle;
        private ToolStripButtonWithBorder tsbtnAnnotateCircle;
        private ToolStripButtonWithBorder tsbtnAnnotateText;
        private ToolStripButtonWithBorder tsbtnAnnotateGrid;
        private ToolStripButtonWithBorder tsbtnAnnotateCount;
        private ToolStripButtonWithBorder tsbtnAnnotateScale;
        private ToolStripButton tsbtnAnnotateLoad;
        private ToolStripButton tsbtnAnnotateSave;
        private ToolStripButton tsbtnAnnotationOptions;
        private ToolStripButton tsbtnAnnotateCalibrate;
        private ToolStripButton tsbtnAnnotateClear;
        private ToolStripTextBox tstbAnnotateTextString;
        private ToolStrip toolStripAnnotationOptions;
        private ToolTip toolTipAnnotate;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripComboBox tsComboLine;
        private ToolStripLabel toolStripLabel5;
        private ToolStripComboBox tscomboColour1;
        private OpenFileDialog openFileDialog;
        private ToolStripLabel tslblOptions;
        private ToolStripLabel tslblLineColour;
        private ToolStrip toolStripFontOptions;
        private ToolStripLabel tlblFontOptions;
        private ToolStripLabel toolStripLabel4;
        private ToolStripComboBox tscomboFontSize;
        private ToolStripButton tsbtnFontBold;
        private ToolStrip toolStripScalebar;
        private ToolStripLabel toolStripLabel7;
        private ToolStripLabel toolStripLabel9;
        private ToolStripComboBox tscomboUnits1;
        private ToolStripTextBox tstbScalebarLength;
        private ToolStripLabel toolStripLabel10;
        private ImageList imageListAnnotate;
        private ToolStripLabel toolStripLabel8;
        private ToolStripComboBox tscomboScalebarFontSize;
        private ToolStripLabel toolStripLabel11;
        private ToolStripComboBox tscomboScalePlacement;
        /// <summary>
        /// Items are Objective instances. The selected one supplies the microns-per-pixel scale for
        /// measurement lines and scale bars.
        /// </summary>
        private ToolStripComboBox tsComboMagnification;
        private ToolStripButton tsbtnSelectObjectives;
        private ToolStripButton tsbtnClearLast;
        private ToolStrip tstripHistogram;
        private ToolStripLabel toolStripLabel6;
        private ToolStripTextBox tstbHistogramContrast;
        private ToolStripLabel toolStripLabel13;
        private ToolStripTextBox tstbHistogramBright;
        private ToolStripButton tsbtnHistogramApply;
        private ToolStripButton tsbtnContrastDown;
        private ToolStripButton tsbtnContrastUp;
        private ToolStripButton tsbtnBrightnessDown;
        private ToolStripButton tsbtnBrightnessUp;
        private CheckBox cbMonoMode;
        private CheckBox cbAutoWb;
        private Panel panelAutoExposureTarget;
        private TrackBar tbAutoExposureTarget;
        private Label lblAutoExposureTarget;
        private SplitContainer splitContainerMainDisplay;
        private Panel panelDisplayOptionsControls;
        private ToolStripStatusLabel tslblLastSavedFile;
        private Button btnAEPlus;
        private Button btnAEMinus;
        private ToolStripComboBox tscomboColour;
        private ToolStripComboBox tscomboUnits;
        private ToolStripStatusLabel tslblLastSavedFileName;
        private Panel panelStartEndSession;
        private Button btnSessionDone;
        private Button buttonSessionSnap;
        private Button btnStartSession;
        private UserControls.ctrlModeSelector ctrlModeSelector1;
        private ToolStripStatusLabel tslblCurrentUser;
        private Button btnShutterOpen;
        private Button btnShutterClose;

        #region Fluorescence Section

        // set the currently active channel. FYI never directly switch channels, this is done on my changing visibility of tstrip buttons.
        // The name of each tstrip button corresponds to the channel type.
        private void tsComboChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // save
            UserSettings.Settings<CaptureUserSettings.Settings>.Current.FluoroChannel.FluroChannel.Value = tsComboChannel.SelectedIndex;

            // toggle wideview settings
            if (tsComboChannel.SelectedIndex == 0)
            {
                // White light mode
                tsComboDisplayMode.Enabled = false;
                // Puts back the generic label, because the fluorescence branch renames this button
                // after the selected colour.
                btnConfigureCamera.Text = "Configure Camera";
                // disable FMode overlay configurations
                m_bFluorescenceToolsActive = false;
                // set to view normal
                _FlouroCompositor.CurrentChannel = CaptureUserSettings.FLUOR_CHANNEL.BRIGHTFIELDNEW;

                // The composite tools are only meaningful for fluorescence channels. The
                // fluorescence branch below enables both buttons again.
                tsbtnClearComposite.Enabled = false;
                tsbtnSnapComposite.Enabled = false;

                // Within this method the form is only created in the fluorescence branch, so it
                // may still be null if white light is chosen first.
                if (m_FormConfig != null)
                {
                    // Passes the channel enum value as the settings slot, so white light gets its
                    // own slot in the same way the fluorescence channels do.
                    m_FormConfig.ApplyCameraSettingsToUI((int)_FlouroCompositor.CurrentChannel);
                }

                // change the wideview setting
                MicroscopeUtil.ChangeFlouroSetting(false, true, _FlouroCompositor.CurrentChannel);
            }
            else
            {
                // Fluorescence mode
                // Turn on new time update
                timerStatsUpdate.Enabled = true;
                // The display mode combo is only usable on fluorescence channels.
                tsComboDisplayMode.Enabled = true;
                // Assumes every entry other than white light is a ComboChannelItem carrying its
                // FLUOR_CHANNEL.
                _FlouroCompositor.CurrentChannel = ((ComboChannelItem)tsComboChannel.SelectedItem).Channel;

                // Don't support composite for instant switching, switch to left pane only mode
                if (tsComboDisplayMode.SelectedIndex == (int)FLUORO_DISPLAY_MODE.FLUORO_MODE_COMPOSITE)
                {
                    // Assigning the index runs the display mode handler, which saves raw grey as
                    // the mode and puts the live buffers back on the display.
                    tsComboDisplayMode.SelectedIndex = (int)FLUORO_DISPLAY_MODE.FLUORO_MODE_RAWGREY;
                }

                // Lazily builds the settings form for capture device 0. Later channel changes
                // reuse the same instance.
                if (m_FormConfig == null)
                {
                    // Device 0 is the only device this handler configures.
                    m_FormConfig = new FormConfigCamera(m_CapMngr.Device(0),m_bFluorescenceLicensed);
                }
                // Example: with the green entry selected, the button reads "Configure " followed
                // by that item's ColourName.
                btnConfigureCamera.Text = "Configure " + ((ComboChannelItem)tsComboChannel.SelectedItem).ColourName;
                // The channel enum value is passed as the settings index, so each channel,
                // white light (BRIGHTFIELDNEW) included, has its own slot.
                m_FormConfig.ApplyCameraSettingsToUI((int)_FlouroCompositor.CurrentChannel);

                // flag for camera callback to act on fluorescence configurations
                m_bFluorescenceToolsActive = true;

                // Switching to any fluorescence channel enables both composite buttons. A later
                // display mode change can disable them again.
                tsbtnClearComposite.Enabled = true;
                tsbtnSnapComposite.Enabled = true;
                // toggle application of settings to fluorescence mode
                MicroscopeUtil.ChangeFlouroSetting(true, true, _FlouroCompositor.CurrentChannel);

            }		// end if WHITE_LIGHT else FLUORESCENCE
        }


        #region Composite Display

        /// <summary>
        /// Tells the user to change the filter cube after a channel has been snapped in auto-switch
        /// mode. It only does so when the prompt setting is on, and the modal box blocks the switch
        /// until it is dismissed.
        /// </summary>
        private void AutoSwitchPrompt()
        {
            // With the prompt setting off, nothing is shown and the switch goes ahead at once.
            if (UserSettings.Settings<CaptureUserSettings.Settings>.Current.CompositeConfig.nCompositeAutoSwitchPrompt.Value)
            {
                // The wording depends on whether the channel image was also autosaved.
                if (UserSettings.Settings<CaptureUserSettings.Settings>.Current.CompositeConfig.nCompositeAutosave.Value)
                {
                    MessageBox.Show("Colour snapped and image saved - Please switch cube on microscope ready for next channel");
                }
                else
                {
                    MessageBox.Show("Colour snapped - Please switch cube on microscope ready for next channel");
                }
            }

        }

        // snap frame for composite.
        private bool WaitForNextCompositeImageToBeCaptured()
        {
            // signal camera callback to copy current frame
            m_bFluroSignalSnapFrameToComposite = true;
            // wait for completion event, or timeout after MAXWAITFORNEXTFRAME ms

            EventLogger.LogMsg("FluroSnapFrameToCompositeCompleteEvent - Waiting for frame to composite...", EventLogger.EVENTTYPE.INFO);

            // WaitOne blocks the calling UI thread for up to MAXWAITFORNEXTFRAME (5000 ms). It
            // returns false if the event is not signalled within that time.
            if (!this.FluroSnapFrameToCompositeCompleteEvent.WaitOne(MAXWAITFORNEXTFRAME))
            {
                // Withdraws the request so that a frame arriving after the timeout is not copied
                // into the composite unasked.
                m_bFluroSignalSnapFrameToComposite = false;

                EventLogger.LogMsg("FluroSnapFrameToCompositeCompleteEvent - timed out waiting for frame.", EventLogger.EVENTTYPE.WARN);


                // Callers treat false as a failed snap and leave without saving or switching
                // channels.
                return false;
            }

            EventLogger.LogMsg("FluroSnapFrameToCompositeCompleteEvent - signalled ok.", EventLogger.EVENTTYPE.INFO);

            return true;
        }

        /// <summary>
        /// Snaps the current frame into the composite. In auto-switch mode it also autosaves the
        /// snap and moves to the next enabled channel, or to the composite view once no enabled
        /// channel follows. In manual mode it shows the composite view, waits for the frame and
        /// optionally autosaves.
        /// </summary>
        private void tsbtnSnapComposite_Click(object sender, EventArgs e)
        {
            // Enabled even if the snap then times out, because the composite may already hold
            // earlier channels.
            tsbtnClearComposite.Enabled = true;

            // look at option selection for capturing
            if (UserSettings.Settings<CaptureUserSettings.Settings>.Current.CompositeConfig.nCompositeAutoSwitch.Value)
            {
                // since channel change gets triggered by displaymode change, perform in the following order

                // capture and save the current channel
                // remove the current channel
                // switch to the 'next chanel', which is one of the options

                // (if any other options are configureid besides fix) then this will cycle like
                // A->B->C->D->A->B->C ...

                // capture the snapshot
                EventLogger.LogMsg("WaitForNextCompositeImageToBeCaptured - Channel Capture", EventLogger.EVENTTYPE.INFO);
                // A timeout stops the whole sequence: nothing is saved and the channel stays where
                // it is.
                if (!WaitForNextCompositeImageToBeCaptured())
                {
                    EventLogger.LogMsg("WaitForNextCompositeImageToBeCaptured - returned false. Will not continue tsbtnSnapComposite_Click func.", EventLogger.EVENTTYPE.WARN);
                    return;		// get out.
                }

                // autosave the snapped channel
                if (UserSettings.Settings<CaptureUserSettings.Settings>.Current.CompositeConfig.nCompositeAutosave.Value)
                {
                    EventLogger.LogMsg("Autosaving current snapshot.", EventLogger.EVENTTYPE.INFO);
                    // Saves the channel image before the channel switch below changes what is on
                    // display.
                    SaveSnapshot();
                }

                // Fixed cycle order: brightfield, orange, red, green, blue. Each position pairs
                // with the setting at the same index in activeChecks.
                CaptureUserSettings.FLUOR_CHANNEL[] activeChannels = {
                    CaptureUserSettings.FLUOR_CHANNEL.BRIGHTFIELDNEW,
                    CaptureUserSettings.FLUOR_CHANNEL.ORANGE,
                    CaptureUserSettings.FLUOR_CHANNEL.RED,
                    CaptureUserSettings.FLUOR_CHANNEL.GREEN,
                    CaptureUserSettings.FLUOR_CHANNEL.BLUE
                };

                // Each flag says whether its channel, at the matching index in activeChannels,
                // takes part in the auto-switch cycle.
                bool[] activeChecks = {
                    UserSettings.Settings<CaptureUserSettings.Settings>.Current.CompositeConfig.nCompositeAutoSwitchBF.Value,
                    UserSettings.Settings<CaptureUserSettings.Settings>.Current.CompositeConfig.nCompositeAutoSwitchOrange.Value,
                    UserSettings.Settings<CaptureUserSettings.Settings>.Current.CompositeConfig.nCompositeAutoSwitchRed.Value,
                    UserSettings.Settings<CaptureUserSettings.Settings>.Current.CompositeConfig.nCompositeAutoSwitchGreen.Value,
                    UserSettings.Settings<CaptureUserSettings.Settings>.Current.CompositeConfig.nCompositeAutoSwitchBlue.Value
                 };

                // auto switch to next channel in configured order
                if (UserSettings.Settings<CaptureUserSettings.Settings>.Current.CompositeConfig.nCompositeAutoSwitch.Value)
                {
                    


                    // Stays false when no enabled channel follows the current one, which sends the
                    // flow to the composite below.
                    bool switched = false;

                    // Stops before the last entry, because blue has no later channel to move to.
                    // With blue selected the loop finds no match and the composite path runs.
                    for (int i = 0; i < activeChannels.Length - 1; i++)
                    {
                        // Finds the position of the channel shown now, so the search for a
                        // successor can start just after it.
                        CaptureUserSettings.FLUOR_CHANNEL currChannel = activeChannels[i];

                        // Compares combo positions rather than channels, so IndexOf must find
                        // every channel listed in activeChannels.
                        if (tsComboChannel.SelectedIndex == tsComboChannel.IndexOf(currChannel))
                        {
                            // Takes the first enabled channel after the current one. Example:
                            // current orange (i = 1), red off, green on; j = 2 is skipped and j =
                            // 3 selects green.
                            for (int j = i + 1; j < activeChannels.Length; j++)
                            {
                                if (activeChecks[j])
                                {
                                    // The prompt comes before the switch, so the user changes the
                                    // cube while the snapped channel is still shown.
                                    AutoSwitchPrompt();

                                    // set the current channel
                                    tsComboChannel.SelectedIndex = tsComboChannel.IndexOf(activeChannels[j]);
                                    // Setting SelectedIndex above runs the channel handler, which
                                    // applies the new channel's camera and microscope settings.
                                    switched = true;
                                    // Only one step per snap; the next click snaps the newly
                                    // selected channel.
                                    break;
                                }
                            }
                        }

                        // Leaves the outer loop as soon as a switch has happened, so one click
                        // never advances two channels.
                        if (switched)
                        {
                            // Without this break, later outer iterations would compare against the
                            // channel just selected and could switch again.
                            break;
                        }
                    }

                    // if we get through the entire array then we must be at the end of the list and so the composite
                    // is complete, for now switch to composite and autosave the composite.
                    // also check that there is at least one true
                    if (!switched)
                    {
                        // Reached when the current channel is the last enabled one, or when none
                        // of the later channels is enabled.
                        EventLogger.LogMsg("Autoswitching to composite...", EventLogger.EVENTTYPE.INFO);

                        // Setting the index fires tsComboDisplayMode_SelectedIndexChanged. That
                        // puts the composite bitmap in both display buffers and disables the snap
                        // button. The last channel is already in the composite, so no frame is
                        // waited for here: a second snap would add that channel twice.
                        tsComboDisplayMode.SelectedIndex = (int)FLUORO_DISPLAY_MODE.FLUORO_MODE_COMPOSITE;

                        // autosave the snapped channel
                        if (UserSettings.Settings<CaptureUserSettings.Settings>.Current.CompositeConfig.nCompositeAutosave.Value)
                        {
                            EventLogger.LogMsg("Autosaving FLUORO_MODE_COMPOSITE...", EventLogger.EVENTTYPE.INFO);
                            // Saves whatever the display mode handler has just placed in the
                            // display buffers, which is the composite bitmap.
                            SaveSnapshot();
                        }
                    }
                }
            }
            // no auto functions
            else
            {
                // capture the snapshot
                tsComboDisplayMode.SelectedIndex = (int)FLUORO_DISPLAY_MODE.FLUORO_MODE_COMPOSITE;

                // In manual mode the composite view is shown first and the frame is then snapped
                // into it. The display mode handler also disables the snap button, which stays off
                // until a later display mode or channel change turns it on.
                EventLogger.LogMsg("WaitForNextCompositeImageToBeCaptured - Mode is FLUORO_MODE_COMPOSITE.", EventLogger.EVENTTYPE.INFO);
                // On timeout the view stays on composite and nothing is saved.
                if (!WaitForNextCompositeImageToBeCaptured())
                {
                    EventLogger.LogMsg("WaitForNextCompositeImageToBeCaptured - returned false. Will not continue tsbtnSnapComposite_Click func.", EventLogger.EVENTTYPE.WARN);
                    return;     // get out.
                }

                // autosave the snapped channel
                if (UserSettings.Settings<CaptureUserSettings.Settings>.Current.CompositeConfig.nCompositeAutosave.Value)
                {
                    // Autosave here runs with the composite already on display.
                    SaveSnapshot();
                }
            }

        }


        /// <summary>
        /// Empties the composite, goes back to the single raw grey view and, in auto-switch mode,
        /// selects the first enabled channel of the snap cycle. With no channel enabled, the
        /// current channel is kept.
        /// </summary>
        private void tsbtnClearComposite_Click(object sender, EventArgs e)
        {
            // clear the images
            this._FlouroCompositor.ClearImage();

            // set back to singe view 
            tsComboDisplayMode.SelectedIndex = (int)FLUORO_DISPLAY_MODE.FLUORO_MODE_RAWGREY;

            // configure what the next colour displayed will be after the composite is cleared
            if ((bool)UserSettings.Settings<CaptureUserSettings.Settings>.Current.CompositeConfig.nCompositeAutoSwitch)
            {
                // Checked in the same order as the snap cycle (brightfield, orange, red, green,
                // blue), so the next round starts from the earliest enabled channel.
                if ((bool)UserSettings.Settings<CaptureUserSettings.Settings>.Current.CompositeConfig.nCompositeAutoSwitchBF)
                {
                    tsComboChannel.SelectedIndex = tsComboChannel.IndexOf(CaptureUserSettings.FLUOR_CHANNEL.BRIGHTFIELDNEW);
                }
                else if ((bool)UserSettings.Settings<CaptureUserSettings.Settings>.Current.CompositeConfig.nCompositeAutoSwitchOrange)
                {
                    tsComboChannel.SelectedIndex = tsComboChannel.IndexOf(CaptureUserSettings.FLUOR_CHANNEL.ORANGE);
                }
                else if ((bool)UserSettings.Settings<CaptureUserSettings.Settings>.Current.CompositeConfig.nCompositeAutoSwitchRed)
                {
                    tsComboChannel.SelectedIndex = tsComboChannel.IndexOf(CaptureUserSettings.FLUOR_CHANNEL.RED);
                }
                else if ((bool)UserSettings.Settings<CaptureUserSettings.Settings>.Current.CompositeConfig.nCompositeAutoSwitchGreen)
                {
                    tsComboChannel.SelectedIndex = tsComboChannel.IndexOf(CaptureUserSettings.FLUOR_CHANNEL.GREEN);
                }
                else if ((bool)UserSettings.Settings<CaptureUserSettings.Settings>.Current.CompositeConfig.nCompositeAutoSwitchBlue)
                {
                    tsComboChannel.SelectedIndex = tsComboChannel.IndexOf(CaptureUserSettings.FLUOR_CHANNEL.BLUE);
                }
            }

            // Done last because selecting a fluorescence channel above enables this button again
            // through the channel handler.
            tsbtnClearComposite.Enabled = false;
        }

        /// <summary>
        /// Persists the chosen display mode and points both display buffers at either the composite
        /// bitmap or the live images. Other handlers trigger it by assigning SelectedIndex.
        /// </summary>
        private void tsComboDisplayMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The saved value is read back below, so the conditions test the stored setting rather
            // than the combo itself.
            UserSettings.Settings<CaptureUserSettings.Settings>.Current.FluoroChannel.FluroDisplayMode.Value = tsComboDisplayMode.SelectedIndex;

            // disable snap composite if on composite and display is in image vs image comparison mode
            if (UserSettings.Settings<CaptureUserSettings.Settings>.Current.FluoroChannel.FluroDisplayMode.Value == (int)FLUORO_DISPLAY_MODE.FLUORO_MODE_RAWGREY
                || UserSettings.Settings<CaptureUserSettings.Settings>.Current.FluoroChannel.FluroDisplayMode.Value == (int)FLUORO_DISPLAY_MODE.FLUORO_MODE_COLORISE)
            {
                // Snapping is only allowed while viewing a single channel (raw grey or colourise).
                // Composite and any other mode disable it.
                tsbtnSnapComposite.Enabled = true;
            }
            else
            {
                tsbtnSnapComposite.Enabled = false;
            }

            // In composite mode both panes show the same bitmap. Every other mode restores
            // m_ImgDisp[1] and m_ImgDisp[0].
            if (UserSettings.Settings<CaptureUserSettings.Settings>.Current.FluoroChannel.FluroDisplayMode.Value == (int)FLUORO_DISPLAY_MODE.FLUORO_MODE_COMPOSITE)
            {
                // update both displays
                displayPanel.LockImage();
                // The buffer swaps sit between LockImage and ReleaseImage. Any new SetBuffer calls
                // belong inside that pair.
                displayPanel.SetBuffer(1, _FlouroCompositor.CompositeImage.m_Bitmap);
                displayPanel.SetBuffer(0, _FlouroCompositor.CompositeImage.m_Bitmap);
                displayPanel.ReleaseImage();

                // Clearing is offered whenever the composite is on view.
                tsbtnClearComposite.Enabled = true;
            }
            else
            {
                // just when switching out of composite
                tsbtnClearComposite.Enabled = false;

                // just update main window
                displayPanel.LockImage();
                // Points the panes back at the live display images held in m_ImgDisp.
                displayPanel.SetBuffer(1, m_ImgDisp[1].m_Bitmap);
                displayPanel.SetBuffer(0, m_ImgDisp[0].m_Bitmap);
                displayPanel.ReleaseImage();
            }
        }

        /// <summary>
        /// Opens the composite configuration dialog modally, but not for white light.
        /// </summary>
        private void tsbtnChannelConfigure_Click(object sender, EventArgs e)
        {
            if (tsComboChannel.SelectedIndex == 0)
            {
                // Index 0 is the white light entry.
                return;			// white light option selected, composite config form not valid		
            }

            FormConfigComposite dlg = new FormConfigComposite();
            dlg.ShowDialog();
            // ShowDialog does not dispose the form, so it is disposed here after it closes.
            dlg.Dispose();
        }
        #endregion		// end of composite display		


        #endregion

        #region Annotation Handler
        /// <summary>
        /// Turns a click on the display into the overlay for each checked annotation tool. The
        /// checks are independent ifs, so every checked tool acts on the same click. The order
        /// matters: a drag in progress stops everything, measurement lines come before the hit
        /// test, and a hit on an existing overlay stops all later tools.
        /// </summary>
        private void displayPanel_MouseDown(object sender, MouseEventArgs e)
        {
            // if the displaypanel has an overlay already being dragged then skip the addition of any new overlays
            if (displayPanel.IsOverlayDragging)
            {
                // A click during a drag must not add overlays on top of the one being moved.
                return;
            }
            // In click-start-and-end mode the first click lands here and starts a line. In other
            // modes the drawing flag is never set, so each click adds a new line.
            if (this.tsbtnAnnotateDrawLine.Checked && !_AnnotationCurrentlyDrawingLine)
            {
                this.tsbtnAnnotateDrawLine.BackColor = SystemColors.Control;

                OverlayLine obj = new OverlayLine();
                obj.Color = GetSelectedColor();
                obj.Thickness = SelectedLineWidth;
                obj.FontSize = SelectedFontSize;
                // Without a selected objective, MicronsPerPixel keeps the line's default and only
                // the unit settings below apply.
                if (tsComboMagnification.Items.Count > 0)
                {
                    Objective objective = (Objective)tsComboMagnification.SelectedItem;
                    if (objective != null)
                        obj.MicronsPerPixel = objective.MicronsPerPixel;
                }

                // Each unit reads its own precision setting and shows the scaled length instead of
                // the pixel length. Any other unit value leaves the line's defaults.
                switch (this.CurrentObjectiveScaleUnits)
                {
                    case Overlay.SCALEUNITS.UNITS_MICRON:
                        obj.Units = Overlay.SCALEUNITS.UNITS_MICRON;
                        obj.NumericDecimalPlaces = UserSettings.Settings<CaptureUserSettings.Settings>.Current.Annotations.AnnotateOptionsPrecisionMicrons.Value;
                        obj.bShowLengthScaled = true;
                        obj.bShowLengthPix = false;
                        break;
                    case Overlay.SCALEUNITS.UNITS_MM:
                        obj.Units = Overlay.SCALEUNITS.UNITS_MM;
                        obj.NumericDecimalPlaces = UserSettings.Settings<CaptureUserSettings.Settings>.Current.Annotations.AnnotateOptionsPrecisionMillimeters.Value;
                        obj.bShowLengthScaled = true;
                        obj.bShowLengthPix = false;
                        break;
                    case Overlay.SCALEUNITS.UNITS_CM:
                        obj.Units = Overlay.SCALEUNITS.UNITS_CM;
                        obj.NumericDecimalPlaces = UserSettings.Settings<CaptureUserSettings.Settings>.Current.Annotations.AnnotateOptionsPrecisionCentimeters.Value;
                        obj.bShowLengthScaled = true;
                        obj.bShowLengthPix = false;
                        break;
                }

                // Added before the hit test below, so a measurement line can start on top of an
                // existing overlay.
                displayPanel.OverlayAdd(obj, e, true);

                _AnnotationHasChangedSinceLastSave = true;      // has changed

                // Only this mode keeps the line open after the click; mouse moves then drag its
                // end point.
                if (UserSettings.Settings<CaptureUserSettings.Settings>.Current.Annotations.AnnotateOptionsMeasureMouseMode.Value == (int)AnnotationMouseDrawMode.ClickStartAndEnd)
                {
                    _AnnotationCurrentlyDrawingLine = true;     // drawing a new one now
                    _AnnotationCurrentLine = obj;
                }
            }
            else if (this.tsbtnAnnotateDrawLine.Checked && _AnnotationCurrentlyDrawingLine)
            {
                // Second click: the line keeps the end point set by the last mouse move, and the
                // drawing state is cleared.
                _AnnotationCurrentlyDrawingLine = false;
                _AnnotationCurrentLine = null;
            }

            // if this click hits a line to be dragged, skip the addition of all further overlays
            if (displayPanel.OverlayHitTest(e))
            {
                // A hit means the click is taken as the start of a drag, so no arrow, shape, text,
                // count, calibration line or scale bar is added.
                return;
            }


            // The arrow, circle and rectangle tools take only colour and thickness from the
            // toolbar.
            if (this.tsbtnAnnotateArrow.Checked)
            {
                this.tsbtnAnnotateArrow.BackColor = SystemColors.Control;

                Overlay obj = new OverlayArrow();
                obj.Color = GetSelectedColor();
                obj.Thickness = SelectedLineWidth;

                displayPanel.OverlayAdd(obj, e, true);

                _AnnotationHasChangedSinceLastSave = true;      // has changed
            }

            if (this.tsbtnAnnotateCircle.Checked)
            {
                this.tsbtnAnnotateCircle.BackColor = SystemColors.Control;

                Overlay obj = new OverlayCircle();
                obj.Color = GetSelectedColor();
                obj.Thickness = SelectedLineWidth;


                displayPanel.OverlayAdd(obj, e, true);

                _AnnotationHasChangedSinceLastSave = true;      // has changed
            }

            if (this.tsbtnAnnotateRectangle.Checked)
            {
                this.tsbtnAnnotateRectangle.BackColor = SystemColors.Control;

                Overlay obj = new OverlayRectangle();
                obj.Color = GetSelectedColor();
                obj.Thickness = SelectedLineWidth;

                displayPanel.OverlayAdd(obj, e, true);

                _AnnotationHasChangedSinceLastSave = true;      // has changed
            }

            if (this.tsbtnAnnotateGrid.Checked)
            {
                throw new NotImplementedException("Grids are no longer manually drawn.");
            }

            // Each count click adds one to the selected glyph's tally and places a glyph marker at
            // the mouse.
            if (this.tsbtnAnnotateCount.Checked)
            {
                // Without the glyph options form the method returns here, which also skips the
                // text, calibration and scale bar steps below.
                if (_FormAnnotateCountGlyphs == null)
                {
                    return;
                }

                _FormAnnotateCountGlyphs.IncremementSelectedGlyphCount();

                // Draw results
                Overlay obj = _FormAnnotateCountGlyphs.GetGlyphOverlay();
                displayPanel.OverlayAdd(obj, e, true);

                // Update table results only if there is one
                OverlayGlyphResults result = (OverlayGlyphResults)displayPanel.GetFirstOverlayOfType(typeof(OverlayGlyphResults));

                if (null != result)
                {
                    // The table is refreshed with every count, and its colour follows the box
                    // colour chosen in the glyph form.
                    result.UpdateResultsTable(_FormAnnotateCountGlyphs.GetGlyphCounts());
                    result.Color = _FormAnnotateCountGlyphs.GetBoxColor();
                }


                _AnnotationHasChangedSinceLastSave = true;      // has changed


            }

            if (this.tsbtnAnnotateText.Checked)
            {
                this.tsbtnAnnotateText.BackColor = SystemColors.Control;

                // Uses the text box content at click time, so each text overlay keeps the string
                // that was current when it was placed.
                OverlayText obj = new OverlayText(tstbAnnotateTextString.Text);
                obj.Color = GetSelectedColor();
                obj.Thickness = SelectedLineWidth;
                obj.FontSize = SelectedFontSize;
                obj.Bold = IsFontBold;

                displayPanel.OverlayAdd(obj, e, true);

                _AnnotationHasChangedSinceLastSave = true;      // has changed
            }

            // While metric calibration is on, every click starts a new measuring line. Its pixel
            // length is shown so that it can be related to a known distance.
            if (m_bDoMetricCalibration)
            {
                // start tracking calibration line
                m_CalOverlay = new OverlayLine();
                // The line is deleted on mouse up, so every calibration measurement starts from a
                // fresh drag.
                m_CalOverlay.AutoDeleteOnMouseUp = true;      // want user to drag out new line
                m_CalOverlay.Color = Color.White;
                m_CalOverlay.Thickness = 3;
                m_CalOverlay.bShowLengthPix = true;
                displayPanel.OverlayAdd(m_CalOverlay, e, true);
            }

            // The scale bar tool works once per click: the button is unchecked and the cursor
            // reset before any validation, so a rejected attempt needs the button pressed again.
            if (this.tsbtnAnnotateScale.Checked)
            {
                this.tsbtnAnnotateScale.Checked = false;
                this.Cursor = System.Windows.Forms.Cursors.Default;

                // must have something in combo to look up by. calibrate
                if (this.tsComboMagnification.Items.Count == 0 || this.tsComboMagnification.SelectedItem == null)
                {
                    // With no objective to read a scale from, the click opens calibration of the
                    // objective list instead of placing a bar.
                    CalibrateObjectiveList();
                    return;
                }

                OverlayScaleBar objScalebar = new OverlayScaleBar();
                // The number as entered, in the currently selected units; it is converted to
                // microns below.
                float lenNumericValue = this.CurrentScaleBarLength;                                  // the value entered by the user of the length.
                Objective mic = (Objective)this.tsComboMagnification.SelectedItem;
                objScalebar._PixelScaleMicronsPerPix = mic.MicronsPerPixel;                               // calibration microns per pixel
                objScalebar._ShowText = this.ScaleBarShowText;
                objScalebar._Background = this.ScaleBarShowBackground;
                objScalebar._InvertColours = this.ScaleBarInvertColours;
                // TOP_LEFT = 0 .. BOTTOM_RIGHT = 3, CUSTOM = 4 (placed at the mouse)
                objScalebar._Placement = this.CurrentScaleBarPlacement;
                // Sizes the bar against whichever buffer is being shown: the annotated image while
                // annotating, otherwise the live display image.
                ImgDisp shown = m_bIsAnnotating ? m_ImgAnnotated[0] : m_ImgDisp[0]; // the live view has no annotation buffer
                objScalebar._ImageSize = new Point(shown.Width(), shown.Height());
                // units selected UNITS_MICRON = 0, UNITS_MM = 1, UNITS_CM = 2 (see Overlay.cs)
                switch (this.CurrentObjectiveScaleUnits)
                {
                    case Overlay.SCALEUNITS.UNITS_MICRON:
                        objScalebar._Units = Overlay.SCALEUNITS.UNITS_MICRON;
                        objScalebar._LengthInMicrons = lenNumericValue;
                        break;
                    case Overlay.SCALEUNITS.UNITS_MM:
                        objScalebar._Units = Overlay.SCALEUNITS.UNITS_MM;
                        // Example: 0.5 mm gives 500 microns.
                        objScalebar._LengthInMicrons = lenNumericValue * 1000;
                        break;
                    case Overlay.SCALEUNITS.UNITS_CM:
                        objScalebar._Units = Overlay.SCALEUNITS.UNITS_CM;
                        // Example: 0.2 cm gives 2000 microns.
                        objScalebar._LengthInMicrons = lenNumericValue * 10000;
                        break;
                }

                // catch case with no pixel scale set - scalebar is not calibrated
                if (objScalebar._PixelScaleMicronsPerPix == 0)
                {
                    MessageBox.Show("This objective is not calibrated - please calibrate before adding scale bar.");
                    return;
                }

                // example representation:
                //          |-------| <- here user has entered a scale value such that
                //                       the calibrated size is < 5 pixels
                //   |...|------------....| <- calibrated values are floored so need
                //                           @ least 10 pixels - 5 for round up in bar, 5 for round down in ticks
                //             pixel size: 5.23 -> 5 total size
                //                  1               2    1            < - depending on which is longer
                //             |.......|---|.......|    |.......|
                // tic size:   5.23    10.46 5.23       5.23  5.23
                // total flored pixels = 5 + 10 + 5 = 20.
                if ((objScalebar._LengthInMicrons / objScalebar._PixelScaleMicronsPerPix) < 10)
                {
                    MessageBox.Show("Scale bar is too short to display!");
                    return;
                }

                objScalebar.Color = Color.Black;
                // Always odd: a setting of 0 gives 1, 1 gives 3 and 2 gives 5.
                objScalebar.Thickness = (UserSettings.Settings<CaptureUserSettings.Settings>.Current.Annotations.ScaleBarLineWidthSelection.Value * 2) + 1;
                objScalebar.FontSize = ScaleBarFontSize;

                // place on the lower, not active display
                displayPanel.OverlayAdd(objScalebar, e, this.CurrentScaleBarPlacement == Overlay.PLACEMENT.CUSTOM ? true : false);
                // Forces a repaint so the new bar appears at once, including bars placed at a
                // fixed corner rather than at the mouse.
                displayPanel.Invalidate();

                _AnnotationHasChangedSinceLastSave = true;      // has changed
            }

        }
        #endregion

        #region Handlers for dragging overlays over display panel

        /// <summary>
        /// Drags the end of the open measurement line to follow the mouse, but only in
        /// click-start-and-end mode.
        /// </summary>
        private void displayPanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (UserSettings.Settings<CaptureUserSettings.Settings>.Current.Annotations.AnnotateOptionsMeasureMouseMode.Value != (int)AnnotationMouseDrawMode.ClickStartAndEnd)
            {
                // In other mouse modes, line dragging is left to the display panel.
                return;
            }

            // Both fields are set together on the first click and cleared together on the second,
            // so a mouse move outside that span does nothing.
            if (this._AnnotationCurrentlyDrawingLine && this._AnnotationCurrentLine != null)
            {
                // Point 1 is the end of the line. GetPixelCoord converts the panel coordinates of
                // the mouse into image pixel coordinates.
                this._AnnotationCurrentLine.MovePoint(1, displayPanel.GetPixelCoord(e.X, e.Y));
            }
        }
        #endregion
    }
}
