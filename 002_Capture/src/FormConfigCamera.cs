/*
 * Keeps a capture device's camera parameters, the WinForms controls that show them, and the
 * current channel's stored camera settings in step. Each numeric box is paired with a trackbar.
 * Scrolling a trackbar sets its box, and the box's ValueChanged handler writes the camera in its
 * integer units, moves the trackbar and, for several settings, updates the channel settings.
 * Settings Updated events, channel switches and set loads push stored values back into the
 * controls through the Update methods, which mostly do nothing until the channel's Validity is 1.
 * A one second timer polls the camera for auto exposure and white balance results, and
 * m_bValueAutoChanged keeps polled gains from being written back. Closing stores the controls into
 * the channel settings and, for a modeless form, hides it instead of closing.
 */
using System;
using System.Windows.Forms;
using UserSettings;
using System.Threading.Tasks;
using System.Drawing;
using CaptureUserSettings;

namespace Capture
{
	/// <summary>
	/// Provides user inteface to configure camera properties
	/// </summary>
	public class FormConfigCamera : Form
	{
		/// <summary>
		/// Device the controls read from and write to. It may be null: the handlers and Update
		/// methods that test it return without any camera call, and UI_InitialUpdate and
		/// FormClosing return early.
		/// </summary>
		private ZENNERIO.CaptureDevice m_Device;

		/// <summary>
		/// The values set on the camera that in sensor, frame rate dependent settings, in vx_device.h, such as this one
		/// VXCP_SHUTTER_CUR            = 0x43,  // current shutter time.
		/// The camera may require updates after the frame rate is modified
		/// </summary>
		private int m_nPixClockUpdatesRequired;                 // countdown of times required to update controls after pixel clock is changed

		/// <summary>
		/// Length of one timed auto white balance run in StartShortTermAutoWhiteBalance. After 4000
		/// ms the camera's automatic mode is switched off again.
		/// </summary>
		private const int AUTOWHITEBALANCEDURATION = 4000;      // ms

		#region pulbic bits
		/// <summary>
		/// Constructor
		/// </summary>
		public FormConfigCamera(ZENNERIO.CaptureDevice device, bool bShowFluroControls)
        {
            // InitializeComponent runs before m_Device is assigned, so the null checks in the
            // handlers stop any camera call raised while the designer sets initial values.
            InitializeComponent();
            this.m_Device = device;

            // Ensures exits Monochrome checkbox reflects state of property UI change is not picked up elsewhere
            UserSettings.Settings<CaptureUserSettings.Settings>.Current.CameraConfig.nMonoMode.Updated += OnNMonoModeSettingUpdated;

            // Register for notification settings change of camera settings
            CaptureUserSettings.Settings.CameraSettingsModule.Current.FrameRate.Updated += UpdateFrameRate;
            // Like the frame rate line above, each setting's Updated event is routed to the method
            // that copies that one value into its controls. All of them except the red gain, blue
            // gain and saturation methods return early while SettingsValid is false.
            CaptureUserSettings.Settings.CameraSettingsModule.Current.Exposure.Updated += UpdateExposure;
            CaptureUserSettings.Settings.CameraSettingsModule.Current.AutoExposure.Updated += SetAutoExposureCheckBox;
            CaptureUserSettings.Settings.CameraSettingsModule.Current.AutoExposureTgt.Updated += SetAutoExposureNud;
            CaptureUserSettings.Settings.CameraSettingsModule.Current.Gain.Updated += UpdateGain;
            CaptureUserSettings.Settings.CameraSettingsModule.Current.Gamma.Updated += UpdateGamma;
            CaptureUserSettings.Settings.CameraSettingsModule.Current.HistBrightness.Updated += UpdateHistBrightnessNud;
            CaptureUserSettings.Settings.CameraSettingsModule.Current.HistContrast.Updated += UpdateHistContrastNud;
            CaptureUserSettings.Settings.CameraSettingsModule.Current.RedGain.Updated += UpdateRedGain;
            CaptureUserSettings.Settings.CameraSettingsModule.Current.BlueGain.Updated += UpdateBlueGain;
            CaptureUserSettings.Settings.CameraSettingsModule.Current.Saturation.Updated += UpdateSaturation;
		}
		#endregion

		#region private method bits

		/// <summary>
		/// Determine whether the camera settings used to configure the UI are valid
		/// They will not be if the software defaults have been not been consumed yet
		/// </summary>
		private bool SettingsValid
		{
			// Only exactly 1 counts as valid. The only assignment shown here is in
			// UpdateCurrentCameraSettingsFromUI, which sets 1 after copying the controls.
			get { return CaptureUserSettings.Settings.CameraSettingsModule.Current.Validity.Value == 1; }
		}

		// Do initial update of UI based on camera settings at beginning of use
		// This is called by the containing module when a connection is made or changed
		public void UI_InitialUpdate()
		{
            // Without a device nothing is read, and the panels keep whatever enable state they
            // already had.
            if (m_Device == null)
            {
                return;
            }

            // Frame rate and gamma start disabled for every vendor, and only the two vendor types
            // matched below enable them again.
            panelFrameRate.Enabled = false;
			panelGamma.Enabled = false;

			// UI for Non-USB cameras
			if (m_Device.m_CamInfo.nVendorType == ZENNERIO.VENDOR.VENDOR_IDS)
			{
				panelFrameRate.Enabled = true;
				panelGamma.Enabled = true;
			}
			else if (m_Device.m_CamInfo.nVendorType == ZENNERIO.VENDOR.VENDOR_PTG)
			{
				panelFrameRate.Enabled = true;
				panelGamma.Enabled = true;
				panelAutoTarget.Enabled = true;
				// For this vendor the saturation box drives VXCP_WHITEBALANCE_SAT (see
				// nudSaturationU_ValueChanged), so the designer's colour label is replaced.
				lblSaturation.Text = "Saturation";
			}

			// Update UI
			try
			{
				// Order matters here. The box value is read first, then the camera limits replace
				// the designer range, and the trackbar is positioned last so its Value falls
				// inside its new Minimum/Maximum.
				UpdateFrameRateNUDFromCamera();
				UpdateMinMaxFrameRate();
				UpdateFrameRateTrackbar();

				// Exposure limits are loaded before the current exposure is assigned, so the box
				// range is the camera's range rather than the designer's 0.1 to 60000.
				UpdateMinMaxExposure();
				// Exposure and gain are read back from the camera too, as a loaded set changes them.
				int n = 0;
				// The camera integer is 1000 times the box value, so 12500 becomes 12.5. When the
				// value changes, nudExposureTime_ValueChanged writes it back to the camera unless
				// Auto is checked.
				if (m_Device.GetCamParameter(ZENNERIO.CaptureDevice.VXCAMPARAM.VXCP_EXPOSURE_CUR, ref n)) nudExposureTime.Value = n / 1000m;
				UpdateExposureTrackbar();

				// UpdateGain copies the stored channel gain first. The camera reading then
				// overrides it when available, and both are in tenths (24 becomes 2.4).
				UpdateGain();
				if (m_Device.GetCamParameter(ZENNERIO.CaptureDevice.VXCAMPARAM.VXCP_SENSOR_GAIN, ref n)) nudGain.Value = n / 10m;

				UpdateSaturation();

				UpdateRedGain();

				UpdateBlueGain();

				// Changing the box runs cbGreyScale_CheckedChanged, which sets the colour panels'
				// enable state to match.
				cbGreyScale.Checked = UserSettings.Settings<CaptureUserSettings.Settings>.Current.CameraConfig.nMonoMode.Value == 1;
			}
			catch { }								// all these settings may not be available on all cameras

			// It sits outside the try, so the exposure enable states are set even when a read
			// above threw. Because it runs last, panelAutoTarget ends up following the Auto
			// checkbox, whatever the vendor branch set.
			UpdateUI();                             // restore remainder of the UI objects to defaults 
        }

		/// <summary>
		/// Load fires only before the first showing of an instance. Later showings of a hidden
		/// instance go through VisibleChanged instead.
		/// </summary>
		private void FormConfigCamera_Load(object sender, EventArgs e)
		{
			UI_InitialUpdate();
		}

		private void FormConfigCamera_FormClosing(object sender, FormClosingEventArgs e)
		{
            if (m_Device == null)
            {
                return;
            }

            UpdateCurrentCameraSettingsFromUI();
			// The form is hidden for reuse, keeping this instance and its settings subscriptions.
			// A modal close is let through, as it does not dispose the form and cancelling it
			// leaves the main window disabled under Mono. Settings are stored from the controls
			// first. With no device the close goes ahead and nothing is stored.
			e.Cancel = !Modal;
			this.Hide();
		}

		private void btnDone_Click(object sender, EventArgs e)
		{
			// This causes correct dispose and close behaviour, 
			// and copies primary settings from UI to channel settings
			Close();
		}

        // Read from the UI into the current channel settings module
        // Not propagated to Viewer until Imaging Start button is pressed
        private void UpdateCurrentCameraSettingsFromUI()
        {
            // Each control is scaled to the stored integer units. For example, 25.0 fps becomes
            // 25000, exposure 12.5 becomes 12500, gain 2.4 becomes 24 and gamma 1.5 becomes 150.
            CaptureUserSettings.CameraChannelSettings cci = CaptureUserSettings.Settings.CameraSettingsModule.Current;
            cci.FrameRate.Value = (int)(1000 * nudFrameRate.Value);
            cci.Exposure.Value = (int)(1000 * nudExposureTime.Value);
            cci.Gain.Value = (int)(10 * nudGain.Value);
            cci.Gamma.Value = (int)(100 * nudGamma.Value);
            cci.HistContrast.Value = (int)nudHistContrast.Value;
            cci.HistBrightness.Value = (int)nudHistBrightness.Value;
            cci.AutoExposure.Value = cbAutoExposure.Checked ? 1 : 0;
            cci.AutoExposureTgt.Value = (int)nudAutoTarget.Value ;
            cci.RedGain.Value = (int)nudRedGain.Value;
            cci.BlueGain.Value = (int)nudBlueGain.Value;
            cci.Saturation.Value = (int)nudSaturationU.Value;
            // Set last, so SettingsValid turns true only after every field above holds the
            // controls' values.
            cci.Validity.Value = 1;                       // Settings now valid for this channel
        }

		// Copy current channel settings to UI 
		// This is called by the containing module when a channel switch occurs
		public void ApplyCameraSettingsToUI(int channelIndex)
		{
			// Set the new index to current so that other modules and running software know which settings are being updated
			UserSettings.Settings<CaptureUserSettings.Settings>.Current.CameraSettings.SelectedChannelIndex = channelIndex;

            // Only 0 stops here. Other values that are not 1 pass this check, but each Update call
            // below still needs exactly 1 through SettingsValid.
            if (CaptureUserSettings.Settings.CameraSettingsModule.Current.Validity.Value == 0)
            {
                return;                             // its an invalid channel
            }

			// One exception, such as a stored value outside a box's Minimum/Maximum, skips the
			// remaining updates in this block.
			try
			{
				// Update all the controls on the camera settings config UI, since the user may switch to it.
				UpdateFrameRate();
				UpdateExposure();
				SetAutoExposureCheckBox();
				SetAutoExposureNud();
				UpdateGain();
				UpdateGamma();
				UpdateHistContrastNud();
				UpdateHistBrightnessNud();
				UpdateSaturation();
			}
			catch { }
        }

		// Updates display of Mono checkbox state if setting changed elsewhere in software
		private void OnNMonoModeSettingUpdated()
		{
            // Assigning the value the box already has raises no CheckedChanged, so this cannot
            // start another round through cbGreyScale_CheckedChanged.
            cbGreyScale.Checked = UserSettings.Settings<CaptureUserSettings.Settings>.Current.CameraConfig.nMonoMode.Value == 1;
        }

		private void UpdateRedGain()
		{
			// There is no SettingsValid check or clamping here. A stored gain outside the box
			// range (0 to 300 from the designer, raised by UpdateWhiteBalanceFromCamera) throws to
			// the caller.
			nudRedGain.Value = (int)CaptureUserSettings.Settings.CameraSettingsModule.Current.RedGain;
        }

		private void UpdateBlueGain()
		{
			nudBlueGain.Value = (int)CaptureUserSettings.Settings.CameraSettingsModule.Current.BlueGain;
		}

		private void UpdateSaturation()
        {
            try
			{
                // Wrapped locally, so a stored saturation outside the box's 0 to 200 range is
                // dropped without affecting the caller.
                nudSaturationU.Value = (int)CaptureUserSettings.Settings.CameraSettingsModule.Current.Saturation;
            }
            catch { }
        }

        private void UpdateHistBrightnessNud()
		{
            if (!SettingsValid) { return; }
            // Stored values use the box's own 0 to 255 scale and are copied without scaling. The
            // box's ValueChanged then moves the trackbar.
            nudHistBrightness.Value = CaptureUserSettings.Settings.CameraSettingsModule.Current.HistBrightness.Value;
		}

		private void UpdateHistContrastNud()
		{
            if (!SettingsValid) { return; }
            nudHistContrast.Value = CaptureUserSettings.Settings.CameraSettingsModule.Current.HistContrast.Value;
		}

		private void UpdateGamma()
		{
            if (!SettingsValid) 
            {
                return;
            }

			if (CaptureUserSettings.Settings.CameraSettingsModule.Current.Gamma.Value > 0)
			{
				// Stored gamma is in hundredths. For example, 150 gives a box value of 1.5 and a
				// trackbar position of 15, inside the designer's 0.7 to 2.2 and 7 to 22 ranges. A
				// value of zero or less leaves the controls as they are.
				nudGamma.Value = (decimal)(0.01f* CaptureUserSettings.Settings.CameraSettingsModule.Current.Gamma.Value);
				tbGamma.Value = (int)(0.1f* CaptureUserSettings.Settings.CameraSettingsModule.Current.Gamma.Value);
            }
        }

		private void UpdateGain()
		{
            if (!SettingsValid) { return; }

            // Gain is in tenths: 24 puts the trackbar at 24 and the box at 2.4. Negative stored
            // values are skipped.
            if (CaptureUserSettings.Settings.CameraSettingsModule.Current.Gain.Value >= 0)
			{
				tbGain.Value = CaptureUserSettings.Settings.CameraSettingsModule.Current.Gain.Value;
				nudGain.Value = CaptureUserSettings.Settings.CameraSettingsModule.Current.Gain.Value / 10.0m;
            }
        }

		private void SetAutoExposureNud()
		{
            if (!SettingsValid) { return; }
            nudAutoTarget.Value = CaptureUserSettings.Settings.CameraSettingsModule.Current.AutoExposureTgt.Value;
		}

		private void SetAutoExposureCheckBox()
		{
            if (!SettingsValid) { return; }
			// Any stored value other than 1 leaves the box unchecked. A change runs
			// cbAutoExposure_CheckedChanged, which switches the camera's auto mode to match.
			cbAutoExposure.Checked = CaptureUserSettings.Settings.CameraSettingsModule.Current.AutoExposure.Value == 1;
		}

		private void UpdateExposure()
		{
            if (!SettingsValid) { return; }

            if ( CaptureUserSettings.Settings.CameraSettingsModule.Current.Exposure.Value > 0)
			{
				// Stored exposure is 1000 times the box value, so 12500 becomes 12.5. It is then
				// clamped into the box's current range, which UpdateMinMaxExposure may have set
				// from the camera.
				decimal exposure = (decimal)Math.Round(CaptureUserSettings.Settings.CameraSettingsModule.Current.Exposure.Value / 1000.0, 2);
				nudExposureTime.Value = Math.Min(nudExposureTime.Maximum, Math.Max(nudExposureTime.Minimum, exposure));
				UpdateExposureTrackbar();
            }
        }

		private void UpdateFrameRate()
		{
            if (!SettingsValid) { return; }
            if (CaptureUserSettings.Settings.CameraSettingsModule.Current.FrameRate.Value > 0)
			{
				// Stored frame rate is 1000 times fps, so 25000 becomes 25.0, clamped into the box
				// range. The box change then writes the camera through nudFrameRate_ValueChanged
				// at fps times 10.
				decimal fr=(decimal)Math.Round(CaptureUserSettings.Settings.CameraSettingsModule.Current.FrameRate.Value / 1000.0, 2);
				nudFrameRate.Value = Math.Max(nudFrameRate.Minimum, Math.Min(nudFrameRate.Maximum,fr ));
				UpdateMinMaxExposure();                     //frame rate needs update before allowing new max exposure an min frame rate
            }
        }

		// This sets enable state and visibility of the Auto controls 
		// This is determined by various flags
		private void UpdateUI()
		{
			// Auto exposure hands the exposure value to the camera and enables the brightness
			// target, and manual mode does the reverse. The checkbox itself stays enabled either
			// way.
			if (cbAutoExposure.Checked)
			{
				panelExposure.Enabled = false;
				panelAutoTarget.Enabled = true;
				cbAutoExposure.Enabled = true;
			}
			else
			{
				panelExposure.Enabled = true;
				panelAutoTarget.Enabled = false;
				cbAutoExposure.Enabled = true;
			}

			// Mono is only switched on here, never off, so a box the user checked is left alone
			// when the stored flag is 0.
			if (UserSettings.Settings<CaptureUserSettings.Settings>.Current.CameraConfig.nMonoMode.Value == 1)
			{
				cbGreyScale.Checked = true;
			}
		}

		/// <summary>
		///  Called when the Timer fires.
		/// </summary>
		private void timerUpdate_Tick(object sender, EventArgs e)
		{
            // The designer enables this timer at 1000 ms, so it ticks even while the form is
            // hidden. Each tick does nothing until a device is set.
            if (m_Device == null)
            {
                return;
            }

            // Update Exposure Control from camera if use wants Auto Exposure
            // Use Nud to Update Exposure Trackbar
            if (cbAutoExposure.Checked)
            {
                try
                {
                    int n = 0;
                    if (m_Device.GetCamParameter(ZENNERIO.CaptureDevice.VXCAMPARAM.VXCP_EXPOSURE_CUR, ref n))
                    {
                        m_bValueAutoChanged = true;                     // to prevent camera parameter updated by retrieved camera paramater value
                        // The camera reading is 1000 times the box value; for example, 12346
                        // becomes 12.35 after rounding to two places. nudExposureTime_ValueChanged
                        // returns early while Auto is checked, so the polled value is not sent
                        // back.
                        nudExposureTime.Value = decimal.Round((decimal)(n / 1000.0), 2);
                        UpdateExposureTrackbar();
                        m_bValueAutoChanged = false;
                    }
                }
                catch { }   //  Camera auto exposure probably not supported e.g. by Point Grey
            }

            // Update White balance automatically when Auto White Balance selected
            UpdateWhiteBalanceFromCamera();
            // Update Frame Rate controls to reflect effect of changed pixel clock triggered by exposure changes
            if (m_nPixClockUpdatesRequired > 0)
            {
                // While the countdown is positive, each tick rereads the camera frame rate into
                // the box and lowers the count by one. tbFrameRate_Scroll clears it to 0.
                UpdateFrameRateNUDFromCamera();
                m_nPixClockUpdatesRequired--;
            }
        }

		/// <summary>
		/// Updates all the White Balance display values from the camera settings
		/// </summary>
        private void UpdateWhiteBalanceFromCamera()
		{
			int n = 0;
			try
			{
                // Red and blue are read independently, so a failed or throwing read leaves only
                // that colour's controls unchanged.
                if (m_Device.GetCamParameter(ZENNERIO.CaptureDevice.VXCAMPARAM.VXCP_AUTOWHITEBALANCE_RED, ref n))
                {
                    // The flag brackets the assignments below so that nudRedGain_ValueChanged
                    // returns before writing the polled value to the camera or the channel
                    // settings.
                    m_bValueAutoChanged = true;
                    // The limits are raised first, because assigning a NumericUpDown or TrackBar Value
                    // above its Maximum throws.
                    if (n > nudRedGain.Maximum)
                    {
                        nudRedGain.Maximum = n;
                        tbRedGain.Maximum = n;
                    }
                    nudRedGain.Value = n;
                    tbRedGain.Value = n;
                    m_bValueAutoChanged = false;
                }
            }
			catch{}

			try
			{
				if (m_Device.GetCamParameter(ZENNERIO.CaptureDevice.VXCAMPARAM.VXCP_AUTOWHITEBALANCE_BLU, ref n))
				{
					// Same sequence as red. n is reused, but the blue controls change only when
					// this second read returns true.
					m_bValueAutoChanged = true;
					if (n > nudBlueGain.Maximum)
					{
						nudBlueGain.Maximum = n;
						tbBlueGain.Maximum = n;
					}
					nudBlueGain.Value = n;
					tbBlueGain.Value = n;
					m_bValueAutoChanged = false;
				}
			}
            catch { }
        }

		/// <summary>
		/// User changed tbFrameRate.  Change material Numeric Up/Down control
		/// </summary>
		private void UpdateFrameRateNUD()
		{
			try
			{
				// The trackbar holds tenths of fps, so 253 becomes 25.3. The box change then
				// writes the camera.
				nudFrameRate.Value = decimal.Round((decimal)(tbFrameRate.Value / 10.0), 1);
			}
			catch { }
        }

		/// <summary>
		/// The camera frame rate is in tenths of fps, so 253 gives 25.3. Any exception, including a
		/// value outside the box range, leaves the box unchanged.
		/// </summary>
		private void UpdateFrameRateNUDFromCamera()
		{
			try
			{
				// Frame rate can be set by the camera to one multiples of 0.15344 fps
				int nFrameRate=0;
				m_Device.GetCamParameter(ZENNERIO.CaptureDevice.VXCAMPARAM.VXCP_FRAMERATE_CUR, ref nFrameRate);
				nudFrameRate.Value = decimal.Round((decimal)(nFrameRate / 10.0), 1);
			}
			catch { }
        }

		/// <summary>
		/// Uses Frame Rate NUD value to update GUI control
		/// </summary>
		private void UpdateFrameRateTrackbar()
		{
			try
			{
				// A box value of 25.3 becomes position 253. A position outside the trackbar range
				// throws, is ignored, and leaves the trackbar where it was.
				tbFrameRate.Value = (int)(10 * Math.Round(nudFrameRate.Value, 1));
			}
			catch { }
        }

		/// <summary>
		/// Camera limits are in tenths of fps. For example, min 10 and max 600 give a box range of
		/// 1.0 to 60.0, a trackbar range of 10 to 600 and TickFrequency ceil(590 / 20) = 30, about
		/// twenty ticks across.
		/// </summary>
		private void UpdateMinMaxFrameRate()
		{
            if (m_Device == null)
            {
                return;
            }

            int n = 0;
			try
			{
				if (m_Device.GetCamParameter(ZENNERIO.CaptureDevice.VXCAMPARAM.VXCP_FRAMERATE_MIN, ref n))
				{
					// Raising the minimum above the current box value moves the value up to it,
					// which runs nudFrameRate_ValueChanged and writes the camera.
					nudFrameRate.Minimum = decimal.Round((decimal)(n / 10.0), 1);
					lblFrameRateMin.Text = nudFrameRate.Minimum.ToString()+" fps";
					tbFrameRate.Minimum = (int)(10 * nudFrameRate.Minimum);
				}
			}
			catch
			{
				// Only an exception resets the minimum to 0. A false return leaves the previous
				// limit in place.
				nudFrameRate.Minimum = 0;
				tbFrameRate.Minimum = 0;
				lblFrameRateMin.Text = "Min";
			}

			try
			{
				if (m_Device.GetCamParameter(ZENNERIO.CaptureDevice.VXCAMPARAM.VXCP_FRAMERATE_MAX, ref n))
				{
					nudFrameRate.Maximum = decimal.Round((decimal)(n / 10.0), 1);
					lblFrameRateMax.Text = nudFrameRate.Maximum.ToString()+" fps";
                    tbFrameRate.Maximum = (int)(10 * nudFrameRate.Maximum);
                    tbFrameRate.TickFrequency = (int)Math.Ceiling((tbFrameRate.Maximum-tbFrameRate.Minimum) / 20.0);
                }
			}
			catch
			{
				// On an exception only the label changes. The box and trackbar maximum keep their
				// previous values.
				lblFrameRateMax.Text = "Max";
			}
		}

		private void btnMaxFrameRate_Click(object sender, EventArgs e)
		{
			// Limits are refreshed first, so the jump uses the camera's current maximum, which the
			// exposure setting may have changed.
			UpdateMinMaxFrameRate();
			nudFrameRate.Value = nudFrameRate.Maximum;
		}

		/// <summary>
		/// Exposure in ms must be a multiple of the camera row time for some USB cameras.
		/// If exposure is changed frame rate can vary even if set explicitly
		/// Frame rate has just been changed explicitly, and camera should
		/// update former to the maximum frame rate for this exposure
		/// Therefore update frame rate control when exposure is changed
		/// </summary>
		private void nudExposureTime_ValueChanged(object sender, EventArgs e)
		{
            if (m_Device == null)
            {
                return;
            }

            // Ignore programmatic response to camera's response to changing framerate using trackbar
            if (cbAutoExposure.Checked)
            {
                return;
            }

            // USB3.0 Caoscilence  changes increment depending on value see ThorLabs C1242 user guide p39
            if (nudExposureTime.Value>=100)
            {
                // Steps are 1 from 100 upward and 0.1 below that, and the designer shows one
                // decimal place.
                nudExposureTime.Increment = 1;
            }
            else
            {
                nudExposureTime.Increment = (decimal)0.1;
            }

            // Camera units are 1000 times the box value, so 12.5 becomes 12500.
            int n = (int)(1000.0f * (float)nudExposureTime.Value);
            m_Device.SetCamParameter(ZENNERIO.CaptureDevice.VXCAMPARAM.VXCP_EXPOSURE_CUR,n);

			UpdateExposureTrackbar();
			// Frame rate limits are reread from the camera after the exposure write, so they
			// reflect the new exposure.
			UpdateMinMaxFrameRate();
			UpdateFrameRateTrackbar();       // since setting exposure can reduce the maximum frame rate
		}

		private void tbExposure_Scroll(object sender, EventArgs e)
		{
			UpdateExposureNUD();
        }

		/// <summary>
		/// User changed trackbarExposure.  Change material Numeric Up/Down control
		/// </summary>
		private void UpdateExposureNUD()
		{
			try
			{
				// The trackbar holds tenths, so position 125 becomes 12.5. A result outside the
				// box range throws and is ignored.
				nudExposureTime.Value = (decimal)Math.Round(((double)tbExposure.Value / 10.0), 2);
			}
			catch { }
        }

		/// <summary>
		/// Retrieve camera min and max and check against NUD values and set trackbar accordingly
		///
		/// </summary>
		private void UpdateMinMaxExposure()
		{
            if (m_Device == null)
            {
                return;
            }

            int n=1000;
            try
			{
				if (m_Device.GetCamParameter(ZENNERIO.CaptureDevice.VXCAMPARAM.VXCP_EXPOSURE_MAX, ref n))
				{
					// Camera limits are 1000 times the box value, so 33330 gives a maximum of
					// 33.33.
					nudExposureTime.Maximum = decimal.Round((decimal)(n / 1000.0), 2);

				}
				if (m_Device.GetCamParameter(ZENNERIO.CaptureDevice.VXCAMPARAM.VXCP_EXPOSURE_MIN, ref n))
				{
					nudExposureTime.Minimum = decimal.Round((decimal)(n / 1000.0), 2);
				}
				else
				{
					nudExposureTime.Minimum = 0;
				}
			}
			catch
			{
				// On an exception the box falls back to a range of 0 to 40.
				nudExposureTime.Maximum = 40;
				nudExposureTime.Minimum = 0;
			}
			try
			{
				// Above 1000 the trackbar runs from 10000 (1000 on the box) to ten times the
				// maximum. For example, a maximum of 2000 gives 10000 to 20000 with a tick every
				// (20000 - 10000) / 50 = 200. Box values below 1000 then have no trackbar
				// position.
				if (nudExposureTime.Maximum > 1000)
				{
					tbExposure.Maximum = (int)(10*nudExposureTime.Maximum);
					tbExposure.Minimum = 10000;
					tbExposure.TickFrequency = (int)((tbExposure.Maximum-tbExposure.Minimum)/ 50.0);
					lblExposureMax.Text = nudExposureTime.Maximum.ToString("F0") + " ms";
                    lblExposureMin.Text = "1000 ms";
                }
                else
                {
                    // In this case the maximum is truncated. For example, 33.33 becomes 33, so
                    // positions run from 1 (box minimum 0.1) to 330, TickFrequency is (330 - 1) /
                    // 50 truncated to 6, and the label shows 33 ms.
                    int nTickMax=(int)Math.Min(1000m, nudExposureTime.Maximum);
                    tbExposure.Maximum = 10 * nTickMax;
					tbExposure.Minimum = (int)(10 * nudExposureTime.Minimum);
					tbExposure.TickFrequency = (int)((tbExposure.Maximum - tbExposure.Minimum) / 50.0);
					lblExposureMax.Text = (nTickMax).ToString("F0") + " ms";
                    lblExposureMin.Text = nudExposureTime.Minimum.ToString("F1") + " ms";
                }
			}
			catch { }

			// Repositioned after the new range is set, so the trackbar matches the box.
			UpdateExposureTrackbar();
		}

		/// <summary>
		/// Uses Exposure Time NUD value to update GUI control
		/// </summary>
		private void UpdateExposureTrackbar()
		{
            if (m_Device == null)
            {
                return;
            }
            try
            {
                // In either range the position is ten times the box value, so 12.5 gives 125. When
                // that falls outside the trackbar range, the throw is caught and the limit labels
                // are set to 40 ms and 0 ms.
                if (nudExposureTime.Maximum > 1000)
                {
                    tbExposure.Value = (int)(nudExposureTime.Value * 10);
                }
                else
                {
                    tbExposure.Value = (int)(nudExposureTime.Value * 10);
                }
            }
			catch
			{
				lblExposureMax.Text = "40 ms";
				lblExposureMin.Text = "0 ms";
			}
		}

		private void btnMaxExposure_Click(object sender, EventArgs e)
		{
            if (m_Device == null)
            {
                return;
            }

            // Ignored under auto exposure, where the camera sets the value.
            if (cbAutoExposure.Checked)
            {
                return;
            }

            int n = 1000;
            if (m_Device.GetCamParameter(ZENNERIO.CaptureDevice.VXCAMPARAM.VXCP_EXPOSURE_MAX, ref n))
            {
                // The unrounded camera maximum becomes the box limit before the value is set to it
                // rounded to two places. For example, 40000 gives 40.0 for both.
                nudExposureTime.Maximum = (decimal)(n / 1000.0);
                nudExposureTime.Value = decimal.Round((decimal)(n / 1000.0), 2);
            }
		}

		private void cbAutoExposure_CheckedChanged(object sender, EventArgs e)
		{
            if (m_Device == null)
            {
                return;
            }

            // Writes 1 or 0 to VXCP_AUTOEXPOSURETGT_ACT to match the box. UpdateUI then swaps
            // which exposure panel is enabled.
            if (cbAutoExposure.Checked)
            {
                m_Device.SetCamParameter(ZENNERIO.CaptureDevice.VXCAMPARAM.VXCP_AUTOEXPOSURETGT_ACT, 1);
            }
            else
            {
                m_Device.SetCamParameter(ZENNERIO.CaptureDevice.VXCAMPARAM.VXCP_AUTOEXPOSURETGT_ACT, 0);
            }
            UpdateUI();
        }

		private void nudAutoTarget_ValueChanged(object sender, EventArgs e)
		{
            if (m_Device == null)
            {
                return;
            }

            // The target is an integer from 0 to 255 (the designer range), written unscaled to the
            // camera and mirrored on the trackbar.
            int n = (int)nudAutoTarget.Value;
            m_Device.SetCamParameter(ZENNERIO.CaptureDevice.VXCAMPARAM.VXCP_AUTOEXPOSURETGT_CUR, n);
			tbAutoTarget.Value = n;
		}

		private void tbAutoTarget_Scroll(object sender, EventArgs e)
		{
			nudAutoTarget.Value = tbAutoTarget.Value;
        }

		private void btnWhiteBalance_Click(object sender, EventArgs e)
		{
            if (m_Device == null)
            {
                return;
            }

            // VXCP_WHITEBALANCEONCE_ACT is a no op on IDS
            m_Device.SetCamParameter(ZENNERIO.CaptureDevice.VXCAMPARAM.VXCP_WHITEBALANCEONCE_ACT, 1);
            // Reads the red and blue gains right after the one-shot request. The timer keeps
            // rereading them each second after that.
            UpdateWhiteBalanceFromCamera();
        }

		/// <summary>
		/// True only while polled values are being pushed into the controls. The red and blue gain
		/// handlers return while it is set.
		/// </summary>
		bool m_bValueAutoChanged;                           // to allow opperations bypass changing camera paramater


		/// <summary>
		/// Checking starts a timed run. Unchecking, whether by the user or at the end of that run,
		/// turns the camera's automatic balance off, enables manual red and blue gain again, and
		/// reloads both gains from the camera.
		/// </summary>
		private async void cbAutoWhiteBalance_CheckedChanged(object sender, EventArgs e)
		{
            if (m_Device == null)
            {
                return;
            }

            if (cbAutoWhiteBalance.Checked)
            {
                await StartShortTermAutoWhiteBalance();
            }
            else
            {
                m_Device.SetCamParameter(ZENNERIO.CaptureDevice.VXCAMPARAM.VXCP_AUTOWHITEBALANCE_ACT, 0);
                // Show that User should determine levels manually
                panelBlueGain.Enabled = true;
                panelRedGain.Enabled = true;
                UpdateWhiteBalanceFromCamera();                                 // retrieve values from camera
                cbAutoWhiteBalance.BackColor = System.Drawing.SystemColors.Control;
			}
		}

		/// <summary>
		/// Set white balance to auto and left enabled for AWB_DURATION
		/// </summary>
        private async Task StartShortTermAutoWhiteBalance()
		{
            if (m_Device == null)
            {
                return;
            }

            // Camera auto balance runs while the red and blue panels are locked. During the delay
            // the timer keeps copying the camera's gains into the boxes under m_bValueAutoChanged.
            m_Device.SetCamParameter(ZENNERIO.CaptureDevice.VXCAMPARAM.VXCP_AUTOWHITEBALANCE_ACT, 1);
            // Show that user shouldn't change these levels while the white balance is active
            panelBlueGain.Enabled = false;
            panelRedGain.Enabled = false;
            cbAutoWhiteBalance.BackColor = Color.Green;             // background color the same as Grey Scale check box.  Indicate whirte balancing in progress

			// The await hands control back to the message loop for 4000 ms and resumes on the UI
			// thread, so the control changes that follow run on that thread.
			await Task.Delay(AUTOWHITEBALANCEDURATION);

            // This automatically renders panels as enabled again
            cbAutoWhiteBalance.Checked = false;

            // copy the final auto white balance values to the persisted deisplay white balance values
            CaptureUserSettings.Settings.CameraSettingsModule.Current.RedGain.Value = (int)nudRedGain.Value;
            // The box values stored here were just read by the unchecking handler above, so the
            // channel keeps the camera's final balance.
            CaptureUserSettings.Settings.CameraSettingsModule.Current.BlueGain.Value = (int)nudBlueGain.Value;
        }

		private void cbGreyScale_CheckedChanged(object sender, EventArgs e)
		{
            // Mono locks the colour controls: red gain, blue gain, saturation and auto white
            // balance are disabled, and 1 or 0 is stored in the shared mono setting.
            if (cbGreyScale.Checked)
			{
                cbGreyScale.BackColor = System.Drawing.Color.Green;            // indicates is conversion from colour signal to fluorescence signal is in effect
				UserSettings.Settings<CaptureUserSettings.Settings>.Current.CameraConfig.nMonoMode.Value = 1;
                panelBlueGain.Enabled = false;
				panelRedGain.Enabled = false;
				panelSaturation.Enabled = false;
				cbAutoWhiteBalance.Enabled = false;
            }
			else
			{
                cbGreyScale.BackColor = System.Drawing.SystemColors.Control;
				UserSettings.Settings<CaptureUserSettings.Settings>.Current.CameraConfig.nMonoMode.Value = 0;
                panelBlueGain.Enabled = true;
				panelRedGain.Enabled = true;
				panelSaturation.Enabled = true;
				cbAutoWhiteBalance.Enabled = true;
            }
        }

		private void nudRedGain_ValueChanged(object sender, EventArgs e)
        {
            if (m_Device == null)
            {
                return;
            }

            if (m_bValueAutoChanged)
            {
                return;
            }

            // The value goes unscaled to the camera's red balance, the trackbar and the channel's
            // RedGain.
            m_Device.SetCamParameter(ZENNERIO.CaptureDevice.VXCAMPARAM.VXCP_AUTOWHITEBALANCE_RED, (int)nudRedGain.Value);
			tbRedGain.Value = (int)nudRedGain.Value;
			CaptureUserSettings.Settings.CameraSettingsModule.Current.RedGain.Value = (int)nudRedGain.Value;
        }

		private void nudBlueGain_ValueChanged(object sender, EventArgs e)
        {
            if (m_Device == null)
            {
                return;
            }

            if (m_bValueAutoChanged)
            {
                return;
            }
            // Same path as red, for the blue balance.
            m_Device.SetCamParameter(ZENNERIO.CaptureDevice.VXCAMPARAM.VXCP_AUTOWHITEBALANCE_BLU,(int)nudBlueGain.Value);
			tbBlueGain.Value = (int)nudBlueGain.Value;
			CaptureUserSettings.Settings.CameraSettingsModule.Current.BlueGain.Value = (int)nudBlueGain.Value;
		}

		private void tbRedGain_Scroll(object sender, EventArgs e)
		{
			nudRedGain.Value = tbRedGain.Value;
		}

		private void tbBlueGain_Scroll(object sender, EventArgs e)
		{
            nudBlueGain.Value = tbBlueGain.Value;
        }

		private void nudHistContrast_ValueChanged(object sender, EventArgs e)
		{
            if (m_Device == null)
            {
                return;
            }

            // Histogram values go only to the trackbar and the channel settings, never to the
            // camera.
            tbHistContrast.Value = (int)nudHistContrast.Value;
            if (CaptureUserSettings.Settings.CameraSettingsModule.Current != null)
            {
				CaptureUserSettings.Settings.CameraSettingsModule.Current.HistContrast.Value = (int)nudHistContrast.Value;
            }
        }

		private void tbHistContrast_Scroll(object sender, EventArgs e)
		{
			nudHistContrast.Value = tbHistContrast.Value;
        }

        private void nudHistBrightness_ValueChanged(object sender, EventArgs e)
        {
            if (m_Device == null)
            {
                return;
            }

            tbHistBrightness.Value = (int)nudHistBrightness.Value;
            if (CaptureUserSettings.Settings.CameraSettingsModule.Current != null)
            {
            	CaptureUserSettings.Settings.CameraSettingsModule.Current.HistBrightness.Value = (int)nudHistBrightness.Value;
            }
        }

        private void tbHistBrightness_Scroll(object sender, EventArgs e)
        {
            nudHistBrightness.Value = tbHistBrightness.Value;
        }

		private void labelZero_Click(object sender, EventArgs e)
        {
            // Clicking the 0 label resets contrast. When a device is set, the box change also
            // stores 0 in the channel settings.
            nudHistContrast.Value = 0;
            tbHistContrast.Value = 0;
        }

		private void nudSaturationU_ValueChanged(object sender, EventArgs e)
		{
            if (m_Device == null)
            {
                return;
            }

            // Stored unscaled in the channel settings before the camera write.
            CaptureUserSettings.Settings.CameraSettingsModule.Current.Saturation.Value = (int)nudSaturationU.Value;
            if (m_Device.m_CamInfo.nVendorType == ZENNERIO.VENDOR.VENDOR_PTG || m_Device.m_CamInfo.nVendorType == ZENNERIO.VENDOR.VENDOR_AVT)
            {
                // Uses C1242 
                // PARAMETER_DEFINITION  PtgCamParamDefs[]             = {
                //{_VXCP_SATURATION,               "SATURATION",              VX_INT, 0,  VXCP_SATURATION,              0,      200,    100,    NULL,   NULL},
                m_Device.SetCamParameter(ZENNERIO.CaptureDevice.VXCAMPARAM.VXCP_WHITEBALANCE_SAT, (int)nudSaturationU.Value);
            }
            else
            {
                // Other vendors take saturation as a U/V pair: U is fixed at 100 and V gets the
                // box value.
                m_Device.SetCamParameter(ZENNERIO.CaptureDevice.VXCAMPARAM.VXCP_WHITEBALANCE_U, 100);
                m_Device.SetCamParameter(ZENNERIO.CaptureDevice.VXCAMPARAM.VXCP_WHITEBALANCE_V, (int)nudSaturationU.Value);
            }
            tbSaturationU.Value = (int)nudSaturationU.Value;
        }

		private void tbSaturationU_Scroll(object sender, EventArgs e)
		{
			nudSaturationU.Value = tbSaturationU.Value;
		}

		private void nudGain_ValueChanged(object sender, EventArgs e)
		{
            if (m_Device == null)
            {
                return;
            }
            // The camera, trackbar and settings all get tenths, so 2.4 becomes 24.
            m_Device.SetCamParameter(ZENNERIO.CaptureDevice.VXCAMPARAM.VXCP_SENSOR_GAIN, (int)(nudGain.Value * 10));
			tbGain.Value = (int)(nudGain.Value * 10);

            if (CaptureUserSettings.Settings.CameraSettingsModule.Current != null)
            {
            	CaptureUserSettings.Settings.CameraSettingsModule.Current.Gain.Value = (int)(nudGain.Value * 10);
            }

            // Zero gain shows the (Off) label.
            if (nudGain.Value == 0)
            {
                lblGainOff.Visible = true;
            }
            else
            {
                lblGainOff.Visible = false;
            }
        }

		private void tbGain_Scroll(object sender, EventArgs e)
		{
			// Position 24 becomes 2.4.
			nudGain.Value = (decimal)(tbGain.Value / 10.0);
		}

		private void nudGamma_ValueChanged(object sender, EventArgs e)
		{
            if (m_Device == null)
            {
                return;
            }

            // The camera and settings take hundredths (2.2 becomes 220), while the trackbar takes
            // tenths (22).
            m_Device.SetCamParameter(ZENNERIO.CaptureDevice.VXCAMPARAM.VXCP_SENSOR_GAMMA, (int)(100 * nudGamma.Value));
			tbGamma.Value = (int)(10*nudGamma.Value);

			if (CaptureUserSettings.Settings.CameraSettingsModule.Current != null)
			{
				CaptureUserSettings.Settings.CameraSettingsModule.Current.Gamma.Value = (int)(100 * nudGamma.Value);
			}

			// Trackbar position 10, which is gamma 1.0, shows the (Off) label.
			if (tbGamma.Value == 10)
			{
				lblGammaOff.Visible = true;
			}
			else
			{
				lblGammaOff.Visible = false;
			}
		}

		private void tbGamma_Scroll(object sender, EventArgs e)
		{
			// Position 7 becomes 0.7.
			nudGamma.Value = (decimal)(0.1*tbGamma.Value);
		}

		private void btnLoadSet1_Click(object sender, EventArgs e)
		{
			m_Device.LoadCamSettings(1);                                  // settings file set 1 has plausible settings
			UI_InitialUpdate();                                                 // Update UI with settings
		}

		// Development setting as default
		private void btnSaveSet1_Click(object sender, EventArgs e)
		{
            m_Device.SaveCamSettings(1);                                  // settings file set 1 has plausible settings
		}

		// Load Default Settings
		private void btnLoadSet2_Click(object sender, EventArgs e)
		{
			m_Device.LoadCamSettings(2);                                   // Default settings file 
			UI_InitialUpdate();                                                 // Update UI with settings
		}

		// UNdo button
		private void btnSaveSet2_Click(object sender, EventArgs e)
		{
            m_Device.SaveCamSettings(2);                                   // UndoTest settings file 
		}

		private void FormConfigCamera_VisibleChanged(object sender, EventArgs e)
		{
            // Runs on every show and hide, but only showing does any work.
            if (Visible)
			{
				// Prevents Mono checkbox state getting re-set, e.g in restoring frame rate after convert to mono
                if (UserSettings.Settings<CaptureUserSettings.Settings>.Current.CameraConfig.nMonoMode.Value == 1)
				{
					cbGreyScale.Checked = true;
				}
				try
				{
					// If the camera still reports automatic balance on and the box was unchecked,
					// checking it raises CheckedChanged. That starts a fresh timed run, which
					// later switches the balance off.
					int nVal = -1;
					// Check status of AWB in case it was left running last time 
					if (m_Device != null && m_Device.GetCamParameter(ZENNERIO.CaptureDevice.VXCAMPARAM.VXCP_AUTOWHITEBALANCE_ACT, ref nVal))
					{
						// make sure the control user doesn't start fiddling while AWB is in action
						cbAutoWhiteBalance.Checked = nVal == 1;
					}
				}
				catch { }
            }
        }

        private void cbFluorescenceMode_CheckedChanged(object sender, EventArgs e)
        {
        }

		private void tbFrameRate_Scroll(object sender, EventArgs e)
		{
			m_nPixClockUpdatesRequired = 0;             // frame rate value will not be changed
			UpdateFrameRateNUD();                       // stay in sync
        }

		private void nudFrameRate_ValueChanged(object sender, EventArgs e)
		{
            if (m_Device==null)
			{
				return;
			}

			// The camera takes tenths of fps, so 25.0 becomes 250. Exposure limits are reread
			// afterwards because the frame rate bounds the exposure range, and the trackbar
			// follows the box.
			int n = (int)(10 * nudFrameRate.Value);
			m_Device.SetCamParameter(ZENNERIO.CaptureDevice.VXCAMPARAM.VXCP_FRAMERATE_CUR, n);
			UpdateMinMaxExposure();
			UpdateFrameRateTrackbar();
        }
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Owns toolTip1 and timerUpdate, and is disposed in Dispose, which also stops the timer.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown nudAutoTarget;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown nudExposureTime;
		private System.Windows.Forms.CheckBox cbAutoExposure;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.GroupBox gbWhitebalance;
		private System.Windows.Forms.NumericUpDown nudBlueGain;
		private System.Windows.Forms.NumericUpDown nudRedGain;
		private System.Windows.Forms.Timer timerUpdate;
		private System.Windows.Forms.NumericUpDown nudSaturationU;
		private System.Windows.Forms.Label lblExposureMin;
		private System.Windows.Forms.Label lblExposureMax;
		private System.Windows.Forms.TrackBar tbExposure;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TrackBar tbAutoTarget;
		private System.Windows.Forms.Panel panelExposure;
		private System.Windows.Forms.Panel panelAutoTarget;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Panel panelBlueGain;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TrackBar tbBlueGain;
		private System.Windows.Forms.Panel panelRedGain;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TrackBar tbRedGain;
		private System.Windows.Forms.Panel panelSaturation;
		private System.Windows.Forms.Label lblSaturation;
		private System.Windows.Forms.TrackBar tbSaturationU;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Panel panelGamma;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.NumericUpDown nudGamma;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.TrackBar tbGamma;
		private System.Windows.Forms.Panel panelGain;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.TrackBar tbGain;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.NumericUpDown nudGain;
		private System.Windows.Forms.Label lblGainOff;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label lblGammaOff;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.CheckBox cbAutoWhiteBalance;
		private System.Windows.Forms.CheckBox cbGreyScale;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.GroupBox gbExposure;
		private System.Windows.Forms.GroupBox gbSensorGain;
		private System.Windows.Forms.Button btnDone;
		private System.Windows.Forms.Button btnLoadSet1, btnSaveSet1, btnLoadSet2, btnSaveSet2;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabImage;
		private System.Windows.Forms.TabPage tabWhiteBalance;
		private System.Windows.Forms.GroupBox gbFrameRate;
		private System.Windows.Forms.Panel panelFrameRate;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.NumericUpDown nudFrameRate;
		private System.Windows.Forms.Label lblFrameRateMax;
		private System.Windows.Forms.Label lblFrameRateMin;
		private System.Windows.Forms.TrackBar tbFrameRate;
		private System.Windows.Forms.GroupBox gbHistogram;
		private System.Windows.Forms.Panel panelBrightness;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.NumericUpDown nudHistContrast;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label labelZero;
		private System.Windows.Forms.TrackBar tbHistContrast;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.NumericUpDown nudHistBrightness;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.TrackBar tbHistBrightness;
		private System.Windows.Forms.CheckBox cbFluorescenceMode;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and wires every handler. The ranges set here (exposure 0.1 to 60000
		/// starting at 10, frame rate 0 to 300 starting at 25, gain 0 to 24, gamma 0.7 to 2.2, red
		/// and blue 0 to 300, saturation 0 to 200, auto target 0 to 255 starting at 128) are
		/// starting limits, and UpdateMinMaxExposure and UpdateMinMaxFrameRate later replace those
		/// for exposure and frame rate. It also enables the 1000 ms timer that drives
		/// timerUpdate_Tick.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfigCamera));
			this.label4 = new System.Windows.Forms.Label();
			this.nudAutoTarget = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.nudExposureTime = new System.Windows.Forms.NumericUpDown();
			this.cbAutoExposure = new System.Windows.Forms.CheckBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.nudRedGain = new System.Windows.Forms.NumericUpDown();
			this.tbGamma = new System.Windows.Forms.TrackBar();
			this.tbGain = new System.Windows.Forms.TrackBar();
			this.nudFrameRate = new System.Windows.Forms.NumericUpDown();
			this.tbHistContrast = new System.Windows.Forms.TrackBar();
			this.tbHistBrightness = new System.Windows.Forms.TrackBar();
			this.nudBlueGain = new System.Windows.Forms.NumericUpDown();
			this.gbWhitebalance = new System.Windows.Forms.GroupBox();
			this.panelRedGain = new System.Windows.Forms.Panel();
			this.label20 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.tbRedGain = new System.Windows.Forms.TrackBar();
			this.cbGreyScale = new System.Windows.Forms.CheckBox();
			this.panelBlueGain = new System.Windows.Forms.Panel();
			this.label22 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.tbBlueGain = new System.Windows.Forms.TrackBar();
			this.panelSaturation = new System.Windows.Forms.Panel();
			this.label24 = new System.Windows.Forms.Label();
			this.lblSaturation = new System.Windows.Forms.Label();
			this.nudSaturationU = new System.Windows.Forms.NumericUpDown();
			this.label16 = new System.Windows.Forms.Label();
			this.tbSaturationU = new System.Windows.Forms.TrackBar();
			this.cbAutoWhiteBalance = new System.Windows.Forms.CheckBox();
			this.timerUpdate = new System.Windows.Forms.Timer(this.components);
			this.panelAutoTarget = new System.Windows.Forms.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.tbAutoTarget = new System.Windows.Forms.TrackBar();
			this.panelExposure = new System.Windows.Forms.Panel();
			this.lblExposureMax = new System.Windows.Forms.Label();
			this.lblExposureMin = new System.Windows.Forms.Label();
			this.tbExposure = new System.Windows.Forms.TrackBar();
			this.panelGamma = new System.Windows.Forms.Panel();
			this.lblGammaOff = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.nudGamma = new System.Windows.Forms.NumericUpDown();
			this.label29 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.panelGain = new System.Windows.Forms.Panel();
			this.lblGainOff = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.nudGain = new System.Windows.Forms.NumericUpDown();
			this.gbExposure = new System.Windows.Forms.GroupBox();
			this.gbSensorGain = new System.Windows.Forms.GroupBox();
			this.btnDone = new System.Windows.Forms.Button();
			this.btnLoadSet1 = new System.Windows.Forms.Button();
			this.btnSaveSet1 = new System.Windows.Forms.Button();
			this.btnLoadSet2 = new System.Windows.Forms.Button();
			this.btnSaveSet2 = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabImage = new System.Windows.Forms.TabPage();
			this.gbFrameRate = new System.Windows.Forms.GroupBox();
			this.panelFrameRate = new System.Windows.Forms.Panel();
			this.label5 = new System.Windows.Forms.Label();
			this.lblFrameRateMax = new System.Windows.Forms.Label();
			this.lblFrameRateMin = new System.Windows.Forms.Label();
			this.tbFrameRate = new System.Windows.Forms.TrackBar();
			this.tabWhiteBalance = new System.Windows.Forms.TabPage();
			this.gbHistogram = new System.Windows.Forms.GroupBox();
			this.panelBrightness = new System.Windows.Forms.Panel();
			this.label27 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.nudHistContrast = new System.Windows.Forms.NumericUpDown();
			this.label26 = new System.Windows.Forms.Label();
			this.labelZero = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label31 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.nudHistBrightness = new System.Windows.Forms.NumericUpDown();
			this.label33 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.cbFluorescenceMode = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.nudAutoTarget)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudExposureTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudRedGain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbGamma)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbGain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudFrameRate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbHistContrast)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbHistBrightness)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudBlueGain)).BeginInit();
			this.gbWhitebalance.SuspendLayout();
			this.panelRedGain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbRedGain)).BeginInit();
			this.panelBlueGain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbBlueGain)).BeginInit();
			this.panelSaturation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudSaturationU)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSaturationU)).BeginInit();
			this.panelAutoTarget.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbAutoTarget)).BeginInit();
			this.panelExposure.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbExposure)).BeginInit();
			this.panelGamma.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudGamma)).BeginInit();
			this.panelGain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudGain)).BeginInit();
			this.gbExposure.SuspendLayout();
			this.gbSensorGain.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabImage.SuspendLayout();
			this.gbFrameRate.SuspendLayout();
			this.panelFrameRate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbFrameRate)).BeginInit();
			this.tabWhiteBalance.SuspendLayout();
			this.gbHistogram.SuspendLayout();
			this.panelBrightness.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudHistContrast)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudHistBrightness)).BeginInit();
			this.SuspendLayout();
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(3, 24);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(63, 13);
			this.label4.TabIndex = 7;
			this.label4.Text = "Auto Target";
			// 
			// nudAutoTarget
			// 
			this.nudAutoTarget.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.nudAutoTarget.Location = new System.Drawing.Point(277, 12);
			this.nudAutoTarget.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.nudAutoTarget.Name = "nudAutoTarget";
			this.nudAutoTarget.Size = new System.Drawing.Size(64, 20);
			this.nudAutoTarget.TabIndex = 9;
			this.toolTip1.SetToolTip(this.nudAutoTarget, "Brightness reference target for image");
			this.nudAutoTarget.Value = new decimal(new int[] { 128, 0, 0, 0 });
			this.nudAutoTarget.ValueChanged += new System.EventHandler(this.nudAutoTarget_ValueChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(7, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(51, 13);
			this.label2.TabIndex = 4;
			this.label2.Text = "Exposure";
			// 
			// nudExposureTime
			// 
			this.nudExposureTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.nudExposureTime.DecimalPlaces = 1;
			this.nudExposureTime.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.nudExposureTime.Location = new System.Drawing.Point(277, 11);
			this.nudExposureTime.Maximum = new decimal(new int[] { 60000, 0, 0, 0 });
			this.nudExposureTime.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
			this.nudExposureTime.Name = "nudExposureTime";
			this.nudExposureTime.Size = new System.Drawing.Size(64, 20);
			this.nudExposureTime.TabIndex = 6;
			this.toolTip1.SetToolTip(this.nudExposureTime, "Exposure time in microseconds");
			this.nudExposureTime.Value = new decimal(new int[] { 10, 0, 0, 0 });
			this.nudExposureTime.ValueChanged += new System.EventHandler(this.nudExposureTime_ValueChanged);
			// 
			// cbAutoExposure
			// 
			this.cbAutoExposure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cbAutoExposure.AutoSize = true;
			this.cbAutoExposure.Location = new System.Drawing.Point(294, 57);
			this.cbAutoExposure.Name = "cbAutoExposure";
			this.cbAutoExposure.Size = new System.Drawing.Size(48, 17);
			this.cbAutoExposure.TabIndex = 7;
			this.cbAutoExposure.Text = "Auto";
			this.toolTip1.SetToolTip(this.cbAutoExposure, "Enable automatic exposure control");
			this.cbAutoExposure.UseVisualStyleBackColor = true;
			this.cbAutoExposure.CheckedChanged += new System.EventHandler(this.cbAutoExposure_CheckedChanged);
			// 
			// nudRedGain
			// 
			this.nudRedGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.nudRedGain.Location = new System.Drawing.Point(288, 12);
			this.nudRedGain.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
			this.nudRedGain.Name = "nudRedGain";
			this.nudRedGain.Size = new System.Drawing.Size(64, 20);
			this.nudRedGain.TabIndex = 6;
			this.toolTip1.SetToolTip(this.nudRedGain, "Gain on Green Channel");
			this.nudRedGain.ValueChanged += new System.EventHandler(this.nudRedGain_ValueChanged);
			// 
			// tbGamma
			// 
			this.tbGamma.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tbGamma.BackColor = System.Drawing.SystemColors.Control;
			this.tbGamma.LargeChange = 1;
			this.tbGamma.Location = new System.Drawing.Point(70, 3);
			this.tbGamma.Maximum = 22;
			this.tbGamma.Minimum = 7;
			this.tbGamma.Name = "tbGamma";
			this.tbGamma.Size = new System.Drawing.Size(207, 45);
			this.tbGamma.TabIndex = 5;
			this.tbGamma.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.toolTip1.SetToolTip(this.tbGamma, "Sets sensor gamma correction if available");
			this.tbGamma.Value = 10;
			this.tbGamma.Scroll += new System.EventHandler(this.tbGamma_Scroll);
			// 
			// tbGain
			// 
			this.tbGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tbGain.BackColor = System.Drawing.SystemColors.Control;
			this.tbGain.Location = new System.Drawing.Point(70, 3);
			this.tbGain.Maximum = 240;
			this.tbGain.Name = "tbGain";
			this.tbGain.Size = new System.Drawing.Size(207, 45);
			this.tbGain.TabIndex = 1;
			this.tbGain.TickFrequency = 5;
			this.tbGain.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.toolTip1.SetToolTip(this.tbGain, "Sets the sensor gain.  May introduce noise.");
			this.tbGain.Scroll += new System.EventHandler(this.tbGain_Scroll);
			// 
			// nudFrameRate
			// 
			this.nudFrameRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.nudFrameRate.DecimalPlaces = 1;
			this.nudFrameRate.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.nudFrameRate.Location = new System.Drawing.Point(284, 10);
			this.nudFrameRate.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
			this.nudFrameRate.Name = "nudFrameRate";
			this.nudFrameRate.Size = new System.Drawing.Size(64, 20);
			this.nudFrameRate.TabIndex = 2;
			this.toolTip1.SetToolTip(this.nudFrameRate, "Frame rate of camera (USB only)");
			this.nudFrameRate.Value = new decimal(new int[] { 25, 0, 0, 0 });
			this.nudFrameRate.ValueChanged += new System.EventHandler(this.nudFrameRate_ValueChanged);
			// 
			// tbHistContrast
			// 
			this.tbHistContrast.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tbHistContrast.BackColor = System.Drawing.SystemColors.Control;
			this.tbHistContrast.Location = new System.Drawing.Point(70, 3);
			this.tbHistContrast.Maximum = 255;
			this.tbHistContrast.Name = "tbHistContrast";
			this.tbHistContrast.Size = new System.Drawing.Size(199, 45);
			this.tbHistContrast.TabIndex = 3;
			this.tbHistContrast.TickFrequency = 10;
			this.tbHistContrast.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.toolTip1.SetToolTip(this.tbHistContrast, "Stretches all grey levels below this level into the full range.  ");
			this.tbHistContrast.Scroll += new System.EventHandler(this.tbHistContrast_Scroll);
			// 
			// tbHistBrightness
			// 
			this.tbHistBrightness.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tbHistBrightness.BackColor = System.Drawing.SystemColors.Control;
			this.tbHistBrightness.Location = new System.Drawing.Point(70, 3);
			this.tbHistBrightness.Maximum = 255;
			this.tbHistBrightness.Name = "tbHistBrightness";
			this.tbHistBrightness.Size = new System.Drawing.Size(199, 45);
			this.tbHistBrightness.TabIndex = 3;
			this.tbHistBrightness.TickFrequency = 10;
			this.tbHistBrightness.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.toolTip1.SetToolTip(this.tbHistBrightness, "Stretches all greylevels below this value to black");
			this.tbHistBrightness.Scroll += new System.EventHandler(this.tbHistBrightness_Scroll);
			// 
			// nudBlueGain
			// 
			this.nudBlueGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.nudBlueGain.Location = new System.Drawing.Point(288, 11);
			this.nudBlueGain.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
			this.nudBlueGain.Name = "nudBlueGain";
			this.nudBlueGain.Size = new System.Drawing.Size(64, 20);
			this.nudBlueGain.TabIndex = 8;
			this.nudBlueGain.ValueChanged += new System.EventHandler(this.nudBlueGain_ValueChanged);
			// 
			// gbWhitebalance
			// 
			this.gbWhitebalance.Controls.Add(this.panelRedGain);
			this.gbWhitebalance.Controls.Add(this.cbGreyScale);
			this.gbWhitebalance.Controls.Add(this.panelBlueGain);
			this.gbWhitebalance.Controls.Add(this.panelSaturation);
			this.gbWhitebalance.Controls.Add(this.cbAutoWhiteBalance);
			this.gbWhitebalance.Location = new System.Drawing.Point(6, 13);
			this.gbWhitebalance.Name = "gbWhitebalance";
			this.gbWhitebalance.Size = new System.Drawing.Size(391, 246);
			this.gbWhitebalance.TabIndex = 1;
			this.gbWhitebalance.TabStop = false;
			this.gbWhitebalance.Text = "Sensor White Balance";
			// 
			// panelRedGain
			// 
			this.panelRedGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panelRedGain.Controls.Add(this.label20);
			this.panelRedGain.Controls.Add(this.label17);
			this.panelRedGain.Controls.Add(this.label14);
			this.panelRedGain.Controls.Add(this.tbRedGain);
			this.panelRedGain.Controls.Add(this.nudRedGain);
			this.panelRedGain.Location = new System.Drawing.Point(12, 28);
			this.panelRedGain.Name = "panelRedGain";
			this.panelRedGain.Size = new System.Drawing.Size(367, 49);
			this.panelRedGain.TabIndex = 21;
			// 
			// label20
			// 
			this.label20.BackColor = System.Drawing.Color.Red;
			this.label20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label20.Location = new System.Drawing.Point(403, 14);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(16, 16);
			this.label20.TabIndex = 16;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(7, 15);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(52, 13);
			this.label17.TabIndex = 10;
			this.label17.Text = "Red Gain";
			// 
			// label14
			// 
			this.label14.BackColor = System.Drawing.Color.DarkRed;
			this.label14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label14.Location = new System.Drawing.Point(71, 14);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(16, 16);
			this.label14.TabIndex = 15;
			// 
			// tbRedGain
			// 
			this.tbRedGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tbRedGain.BackColor = System.Drawing.SystemColors.Control;
			this.tbRedGain.Location = new System.Drawing.Point(79, 2);
			this.tbRedGain.Maximum = 300;
			this.tbRedGain.Name = "tbRedGain";
			this.tbRedGain.Size = new System.Drawing.Size(199, 45);
			this.tbRedGain.TabIndex = 1;
			this.tbRedGain.TickFrequency = 10;
			this.tbRedGain.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.tbRedGain.Value = 1;
			this.tbRedGain.Scroll += new System.EventHandler(this.tbRedGain_Scroll);
			// 
			// cbGreyScale
			// 
			this.cbGreyScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cbGreyScale.Appearance = System.Windows.Forms.Appearance.Button;
			this.cbGreyScale.Location = new System.Drawing.Point(200, 188);
			this.cbGreyScale.Name = "cbGreyScale";
			this.cbGreyScale.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.cbGreyScale.Size = new System.Drawing.Size(153, 48);
			this.cbGreyScale.TabIndex = 5;
			this.cbGreyScale.Text = "Convert to Mono";
			this.cbGreyScale.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cbGreyScale.UseVisualStyleBackColor = true;
			this.cbGreyScale.CheckedChanged += new System.EventHandler(this.cbGreyScale_CheckedChanged);
			// 
			// panelBlueGain
			// 
			this.panelBlueGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panelBlueGain.Controls.Add(this.label22);
			this.panelBlueGain.Controls.Add(this.label7);
			this.panelBlueGain.Controls.Add(this.label8);
			this.panelBlueGain.Controls.Add(this.tbBlueGain);
			this.panelBlueGain.Controls.Add(this.nudBlueGain);
			this.panelBlueGain.Location = new System.Drawing.Point(12, 81);
			this.panelBlueGain.Name = "panelBlueGain";
			this.panelBlueGain.Size = new System.Drawing.Size(367, 49);
			this.panelBlueGain.TabIndex = 23;
			// 
			// label22
			// 
			this.label22.BackColor = System.Drawing.Color.RoyalBlue;
			this.label22.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label22.Location = new System.Drawing.Point(403, 15);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(16, 16);
			this.label22.TabIndex = 23;
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.DarkBlue;
			this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label7.Location = new System.Drawing.Point(71, 14);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(16, 16);
			this.label7.TabIndex = 22;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(8, 15);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(53, 13);
			this.label8.TabIndex = 10;
			this.label8.Text = "Blue Gain";
			// 
			// tbBlueGain
			// 
			this.tbBlueGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tbBlueGain.BackColor = System.Drawing.SystemColors.Control;
			this.tbBlueGain.Location = new System.Drawing.Point(79, 2);
			this.tbBlueGain.Maximum = 300;
			this.tbBlueGain.Name = "tbBlueGain";
			this.tbBlueGain.Size = new System.Drawing.Size(199, 45);
			this.tbBlueGain.TabIndex = 3;
			this.tbBlueGain.TickFrequency = 10;
			this.tbBlueGain.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.tbBlueGain.Value = 1;
			this.tbBlueGain.Scroll += new System.EventHandler(this.tbBlueGain_Scroll);
			// 
			// panelSaturation
			// 
			this.panelSaturation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panelSaturation.Controls.Add(this.label24);
			this.panelSaturation.Controls.Add(this.lblSaturation);
			this.panelSaturation.Controls.Add(this.nudSaturationU);
			this.panelSaturation.Controls.Add(this.label16);
			this.panelSaturation.Controls.Add(this.tbSaturationU);
			this.panelSaturation.Location = new System.Drawing.Point(12, 134);
			this.panelSaturation.Name = "panelSaturation";
			this.panelSaturation.Size = new System.Drawing.Size(367, 49);
			this.panelSaturation.TabIndex = 23;
			// 
			// label24
			// 
			this.label24.BackColor = System.Drawing.Color.DarkGray;
			this.label24.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label24.Location = new System.Drawing.Point(70, 15);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(16, 16);
			this.label24.TabIndex = 16;
			// 
			// lblSaturation
			// 
			this.lblSaturation.Location = new System.Drawing.Point(3, 15);
			this.lblSaturation.Name = "lblSaturation";
			this.lblSaturation.Size = new System.Drawing.Size(62, 16);
			this.lblSaturation.TabIndex = 10;
			this.lblSaturation.Text = "Red";
			this.lblSaturation.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// nudSaturationU
			// 
			this.nudSaturationU.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.nudSaturationU.Location = new System.Drawing.Point(288, 13);
			this.nudSaturationU.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
			this.nudSaturationU.Name = "nudSaturationU";
			this.nudSaturationU.Size = new System.Drawing.Size(64, 20);
			this.nudSaturationU.TabIndex = 10;
			this.nudSaturationU.ValueChanged += new System.EventHandler(this.nudSaturationU_ValueChanged);
			// 
			// label16
			// 
			this.label16.BackColor = System.Drawing.Color.Red;
			this.label16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label16.Location = new System.Drawing.Point(403, 15);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(16, 16);
			this.label16.TabIndex = 15;
			// 
			// tbSaturationU
			// 
			this.tbSaturationU.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tbSaturationU.BackColor = System.Drawing.SystemColors.Control;
			this.tbSaturationU.Location = new System.Drawing.Point(79, 2);
			this.tbSaturationU.Maximum = 200;
			this.tbSaturationU.Name = "tbSaturationU";
			this.tbSaturationU.Size = new System.Drawing.Size(199, 45);
			this.tbSaturationU.TabIndex = 5;
			this.tbSaturationU.TickFrequency = 10;
			this.tbSaturationU.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.tbSaturationU.Value = 100;
			this.tbSaturationU.Scroll += new System.EventHandler(this.tbSaturationU_Scroll);
			// 
			// cbAutoWhiteBalance
			// 
			this.cbAutoWhiteBalance.Appearance = System.Windows.Forms.Appearance.Button;
			this.cbAutoWhiteBalance.Location = new System.Drawing.Point(39, 188);
			this.cbAutoWhiteBalance.Name = "cbAutoWhiteBalance";
			this.cbAutoWhiteBalance.Size = new System.Drawing.Size(153, 48);
			this.cbAutoWhiteBalance.TabIndex = 4;
			this.cbAutoWhiteBalance.Text = "Auto White Balance";
			this.cbAutoWhiteBalance.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cbAutoWhiteBalance.UseVisualStyleBackColor = true;
			this.cbAutoWhiteBalance.CheckedChanged += new System.EventHandler(this.cbAutoWhiteBalance_CheckedChanged);
			// 
			// timerUpdate
			// 
			this.timerUpdate.Enabled = true;
			this.timerUpdate.Interval = 1000;
			this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);
			// 
			// panelAutoTarget
			// 
			this.panelAutoTarget.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panelAutoTarget.Controls.Add(this.label6);
			this.panelAutoTarget.Controls.Add(this.label4);
			this.panelAutoTarget.Controls.Add(this.nudAutoTarget);
			this.panelAutoTarget.Controls.Add(this.label1);
			this.panelAutoTarget.Controls.Add(this.label9);
			this.panelAutoTarget.Controls.Add(this.tbAutoTarget);
			this.panelAutoTarget.Location = new System.Drawing.Point(12, 95);
			this.panelAutoTarget.Name = "panelAutoTarget";
			this.panelAutoTarget.Size = new System.Drawing.Size(365, 64);
			this.panelAutoTarget.TabIndex = 23;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(9, 9);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(51, 13);
			this.label6.TabIndex = 21;
			this.label6.Text = "Exposure";
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Location = new System.Drawing.Point(204, 41);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 13);
			this.label1.TabIndex = 15;
			this.label1.Text = "Lighter";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(72, 41);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(39, 13);
			this.label9.TabIndex = 19;
			this.label9.Text = "Darker";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbAutoTarget
			// 
			this.tbAutoTarget.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tbAutoTarget.BackColor = System.Drawing.SystemColors.Control;
			this.tbAutoTarget.Location = new System.Drawing.Point(70, 4);
			this.tbAutoTarget.Maximum = 255;
			this.tbAutoTarget.Name = "tbAutoTarget";
			this.tbAutoTarget.Size = new System.Drawing.Size(199, 45);
			this.tbAutoTarget.TabIndex = 8;
			this.tbAutoTarget.TickFrequency = 16;
			this.tbAutoTarget.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.tbAutoTarget.Value = 128;
			this.tbAutoTarget.Scroll += new System.EventHandler(this.tbAutoTarget_Scroll);
			// 
			// panelExposure
			// 
			this.panelExposure.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panelExposure.Controls.Add(this.label2);
			this.panelExposure.Controls.Add(this.nudExposureTime);
			this.panelExposure.Controls.Add(this.lblExposureMax);
			this.panelExposure.Controls.Add(this.lblExposureMin);
			this.panelExposure.Controls.Add(this.tbExposure);
			this.panelExposure.Location = new System.Drawing.Point(12, 19);
			this.panelExposure.Name = "panelExposure";
			this.panelExposure.Size = new System.Drawing.Size(365, 70);
			this.panelExposure.TabIndex = 22;
			// 
			// lblExposureMax
			// 
			this.lblExposureMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblExposureMax.Location = new System.Drawing.Point(169, 40);
			this.lblExposureMax.Name = "lblExposureMax";
			this.lblExposureMax.Size = new System.Drawing.Size(100, 13);
			this.lblExposureMax.TabIndex = 15;
			this.lblExposureMax.Text = "1000 ms";
			this.lblExposureMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblExposureMin
			// 
			this.lblExposureMin.AutoSize = true;
			this.lblExposureMin.Location = new System.Drawing.Point(72, 40);
			this.lblExposureMin.Name = "lblExposureMin";
			this.lblExposureMin.Size = new System.Drawing.Size(29, 13);
			this.lblExposureMin.TabIndex = 19;
			this.lblExposureMin.Text = "0 ms";
			this.lblExposureMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbExposure
			// 
			this.tbExposure.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tbExposure.BackColor = System.Drawing.SystemColors.Control;
			this.tbExposure.Location = new System.Drawing.Point(70, 3);
			this.tbExposure.Maximum = 500;
			this.tbExposure.Name = "tbExposure";
			this.tbExposure.Size = new System.Drawing.Size(199, 45);
			this.tbExposure.TabIndex = 5;
			this.tbExposure.TickFrequency = 10;
			this.tbExposure.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.tbExposure.Value = 1;
			this.tbExposure.Scroll += new System.EventHandler(this.tbExposure_Scroll);
			// 
			// panelGamma
			// 
			this.panelGamma.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panelGamma.Controls.Add(this.lblGammaOff);
			this.panelGamma.Controls.Add(this.label36);
			this.panelGamma.Controls.Add(this.label35);
			this.panelGamma.Controls.Add(this.label28);
			this.panelGamma.Controls.Add(this.nudGamma);
			this.panelGamma.Controls.Add(this.label29);
			this.panelGamma.Controls.Add(this.label30);
			this.panelGamma.Controls.Add(this.tbGamma);
			this.panelGamma.Location = new System.Drawing.Point(12, 100);
			this.panelGamma.Name = "panelGamma";
			this.panelGamma.Size = new System.Drawing.Size(373, 70);
			this.panelGamma.TabIndex = 29;
			// 
			// lblGammaOff
			// 
			this.lblGammaOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblGammaOff.AutoSize = true;
			this.lblGammaOff.BackColor = System.Drawing.SystemColors.Window;
			this.lblGammaOff.Location = new System.Drawing.Point(305, 13);
			this.lblGammaOff.Name = "lblGammaOff";
			this.lblGammaOff.Size = new System.Drawing.Size(27, 13);
			this.lblGammaOff.TabIndex = 22;
			this.lblGammaOff.Text = "(Off)";
			this.lblGammaOff.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(107, 53);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(27, 13);
			this.label36.TabIndex = 21;
			this.label36.Text = "(Off)";
			this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(109, 40);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(22, 13);
			this.label35.TabIndex = 20;
			this.label35.Text = "1.0";
			this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(21, 17);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(43, 13);
			this.label28.TabIndex = 4;
			this.label28.Text = "Gamma";
			// 
			// nudGamma
			// 
			this.nudGamma.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.nudGamma.DecimalPlaces = 1;
			this.nudGamma.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.nudGamma.Location = new System.Drawing.Point(285, 11);
			this.nudGamma.Maximum = new decimal(new int[] { 22, 0, 0, 65536 });
			this.nudGamma.Minimum = new decimal(new int[] { 7, 0, 0, 65536 });
			this.nudGamma.Name = "nudGamma";
			this.nudGamma.Size = new System.Drawing.Size(64, 20);
			this.nudGamma.TabIndex = 6;
			this.nudGamma.Value = new decimal(new int[] { 10, 0, 0, 65536 });
			this.nudGamma.ValueChanged += new System.EventHandler(this.nudGamma_ValueChanged);
			// 
			// label29
			// 
			this.label29.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label29.Location = new System.Drawing.Point(244, 40);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(33, 13);
			this.label29.TabIndex = 15;
			this.label29.Text = "2.2";
			this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(72, 40);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(22, 13);
			this.label30.TabIndex = 19;
			this.label30.Text = "0.7";
			this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// panelGain
			// 
			this.panelGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panelGain.Controls.Add(this.lblGainOff);
			this.panelGain.Controls.Add(this.label19);
			this.panelGain.Controls.Add(this.label23);
			this.panelGain.Controls.Add(this.tbGain);
			this.panelGain.Controls.Add(this.label15);
			this.panelGain.Controls.Add(this.nudGain);
			this.panelGain.Location = new System.Drawing.Point(12, 24);
			this.panelGain.Name = "panelGain";
			this.panelGain.Size = new System.Drawing.Size(373, 70);
			this.panelGain.TabIndex = 28;
			// 
			// lblGainOff
			// 
			this.lblGainOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblGainOff.AutoSize = true;
			this.lblGainOff.BackColor = System.Drawing.SystemColors.Window;
			this.lblGainOff.Location = new System.Drawing.Point(305, 14);
			this.lblGainOff.Name = "lblGainOff";
			this.lblGainOff.Size = new System.Drawing.Size(27, 13);
			this.lblGainOff.TabIndex = 20;
			this.lblGainOff.Text = "(Off)";
			this.lblGainOff.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label19
			// 
			this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label19.Location = new System.Drawing.Point(248, 40);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(29, 13);
			this.label19.TabIndex = 15;
			this.label19.Text = "Max";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(72, 40);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(21, 13);
			this.label23.TabIndex = 19;
			this.label23.Text = "Off";
			this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(3, 18);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(65, 13);
			this.label15.TabIndex = 4;
			this.label15.Text = "Sensor Gain";
			// 
			// nudGain
			// 
			this.nudGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.nudGain.DecimalPlaces = 1;
			this.nudGain.Location = new System.Drawing.Point(285, 11);
			this.nudGain.Maximum = new decimal(new int[] { 24, 0, 0, 0 });
			this.nudGain.Name = "nudGain";
			this.nudGain.Size = new System.Drawing.Size(64, 20);
			this.nudGain.TabIndex = 2;
			this.nudGain.ValueChanged += new System.EventHandler(this.nudGain_ValueChanged);
			// 
			// gbExposure
			// 
			this.gbExposure.Controls.Add(this.cbAutoExposure);
			this.gbExposure.Controls.Add(this.panelAutoTarget);
			this.gbExposure.Controls.Add(this.panelExposure);
			this.gbExposure.Location = new System.Drawing.Point(3, 103);
			this.gbExposure.Name = "gbExposure";
			this.gbExposure.Size = new System.Drawing.Size(391, 168);
			this.gbExposure.TabIndex = 25;
			this.gbExposure.TabStop = false;
			this.gbExposure.Text = "Exposure";
			// 
			// gbSensorGain
			// 
			this.gbSensorGain.Controls.Add(this.panelGamma);
			this.gbSensorGain.Controls.Add(this.panelGain);
			this.gbSensorGain.Location = new System.Drawing.Point(3, 277);
			this.gbSensorGain.Name = "gbSensorGain";
			this.gbSensorGain.Size = new System.Drawing.Size(391, 188);
			this.gbSensorGain.TabIndex = 26;
			this.gbSensorGain.TabStop = false;
			this.gbSensorGain.Text = "Sensor Gain";
			// 
			// btnLoadSet1
			// 
			this.btnLoadSet1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnLoadSet1.Location = new System.Drawing.Point(12, 512);
			this.btnLoadSet1.Name = "btnLoadSet1";
			this.btnLoadSet1.Size = new System.Drawing.Size(62, 23);
			this.btnLoadSet1.Text = "Load Set 1";
			this.btnLoadSet1.Click += new System.EventHandler(this.btnLoadSet1_Click);
			// 
			// btnSaveSet1
			// 
			this.btnSaveSet1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSaveSet1.Location = new System.Drawing.Point(75, 512);
			this.btnSaveSet1.Name = "btnSaveSet1";
			this.btnSaveSet1.Size = new System.Drawing.Size(62, 23);
			this.btnSaveSet1.Text = "Save Set 1";
			this.btnSaveSet1.Click += new System.EventHandler(this.btnSaveSet1_Click);
			// 
			// btnLoadSet2
			// 
			this.btnLoadSet2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnLoadSet2.Location = new System.Drawing.Point(138, 512);
			this.btnLoadSet2.Name = "btnLoadSet2";
			this.btnLoadSet2.Size = new System.Drawing.Size(62, 23);
			this.btnLoadSet2.Text = "Load Set 2";
			this.btnLoadSet2.Click += new System.EventHandler(this.btnLoadSet2_Click);
			// 
			// btnSaveSet2
			// 
			this.btnSaveSet2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSaveSet2.Location = new System.Drawing.Point(201, 512);
			this.btnSaveSet2.Name = "btnSaveSet2";
			this.btnSaveSet2.Size = new System.Drawing.Size(62, 23);
			this.btnSaveSet2.Text = "Save Set 2";
			this.btnSaveSet2.Click += new System.EventHandler(this.btnSaveSet2_Click);
			// 
			// btnDone
			// 
			this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDone.Location = new System.Drawing.Point(275, 512);
			this.btnDone.Name = "btnDone";
			this.btnDone.Size = new System.Drawing.Size(153, 48);
			this.btnDone.TabIndex = 31;
			this.btnDone.Text = "Close";
			this.btnDone.UseVisualStyleBackColor = true;
			this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabImage);
			this.tabControl1.Controls.Add(this.tabWhiteBalance);
			this.tabControl1.Location = new System.Drawing.Point(12, 12);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(415, 494);
			this.tabControl1.TabIndex = 32;
			// 
			// tabImage
			// 
			this.tabImage.Controls.Add(this.gbFrameRate);
			this.tabImage.Controls.Add(this.gbExposure);
			this.tabImage.Controls.Add(this.gbSensorGain);
			this.tabImage.Location = new System.Drawing.Point(4, 22);
			this.tabImage.Name = "tabImage";
			this.tabImage.Size = new System.Drawing.Size(407, 468);
			this.tabImage.TabIndex = 3;
			this.tabImage.Text = "Camera";
			this.tabImage.UseVisualStyleBackColor = true;
			// 
			// gbFrameRate
			// 
			this.gbFrameRate.Controls.Add(this.panelFrameRate);
			this.gbFrameRate.Location = new System.Drawing.Point(3, 6);
			this.gbFrameRate.Name = "gbFrameRate";
			this.gbFrameRate.Size = new System.Drawing.Size(391, 91);
			this.gbFrameRate.TabIndex = 30;
			this.gbFrameRate.TabStop = false;
			this.gbFrameRate.Text = "Frame Rate";
			// 
			// panelFrameRate
			// 
			this.panelFrameRate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panelFrameRate.Controls.Add(this.label5);
			this.panelFrameRate.Controls.Add(this.nudFrameRate);
			this.panelFrameRate.Controls.Add(this.lblFrameRateMax);
			this.panelFrameRate.Controls.Add(this.lblFrameRateMin);
			this.panelFrameRate.Controls.Add(this.tbFrameRate);
			this.panelFrameRate.Location = new System.Drawing.Point(7, 19);
			this.panelFrameRate.Name = "panelFrameRate";
			this.panelFrameRate.Size = new System.Drawing.Size(372, 59);
			this.panelFrameRate.TabIndex = 20;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(4, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(62, 13);
			this.label5.TabIndex = 10;
			this.label5.Text = "Frame Rate";
			// 
			// lblFrameRateMax
			// 
			this.lblFrameRateMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblFrameRateMax.Location = new System.Drawing.Point(212, 40);
			this.lblFrameRateMax.Name = "lblFrameRateMax";
			this.lblFrameRateMax.Size = new System.Drawing.Size(64, 13);
			this.lblFrameRateMax.TabIndex = 11;
			this.lblFrameRateMax.Text = "10 FPS";
			this.lblFrameRateMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblFrameRateMin
			// 
			this.lblFrameRateMin.AutoSize = true;
			this.lblFrameRateMin.Location = new System.Drawing.Point(72, 40);
			this.lblFrameRateMin.Name = "lblFrameRateMin";
			this.lblFrameRateMin.Size = new System.Drawing.Size(27, 13);
			this.lblFrameRateMin.TabIndex = 17;
			this.lblFrameRateMin.Text = "FPS";
			this.lblFrameRateMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbFrameRate
			// 
			this.tbFrameRate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tbFrameRate.BackColor = System.Drawing.SystemColors.Control;
			this.tbFrameRate.Location = new System.Drawing.Point(70, 2);
			this.tbFrameRate.Maximum = 100;
			this.tbFrameRate.Name = "tbFrameRate";
			this.tbFrameRate.Size = new System.Drawing.Size(206, 45);
			this.tbFrameRate.TabIndex = 1;
			this.tbFrameRate.TickFrequency = 5;
			this.tbFrameRate.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.tbFrameRate.Value = 1;
			this.tbFrameRate.Scroll += new System.EventHandler(this.tbFrameRate_Scroll);
			// 
			// tabWhiteBalance
			// 
			this.tabWhiteBalance.Controls.Add(this.gbHistogram);
			this.tabWhiteBalance.Controls.Add(this.gbWhitebalance);
			this.tabWhiteBalance.Location = new System.Drawing.Point(4, 22);
			this.tabWhiteBalance.Name = "tabWhiteBalance";
			this.tabWhiteBalance.Padding = new System.Windows.Forms.Padding(3);
			this.tabWhiteBalance.Size = new System.Drawing.Size(407, 468);
			this.tabWhiteBalance.TabIndex = 1;
			this.tabWhiteBalance.Text = "White Balance";
			this.tabWhiteBalance.UseVisualStyleBackColor = true;
			// 
			// gbHistogram
			// 
			this.gbHistogram.Controls.Add(this.panelBrightness);
			this.gbHistogram.Controls.Add(this.panel2);
			this.gbHistogram.Location = new System.Drawing.Point(6, 265);
			this.gbHistogram.Name = "gbHistogram";
			this.gbHistogram.Size = new System.Drawing.Size(391, 174);
			this.gbHistogram.TabIndex = 29;
			this.gbHistogram.TabStop = false;
			this.gbHistogram.Text = "Histogram Stretch";
			// 
			// panelBrightness
			// 
			this.panelBrightness.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panelBrightness.Controls.Add(this.label27);
			this.panelBrightness.Controls.Add(this.label25);
			this.panelBrightness.Controls.Add(this.nudHistContrast);
			this.panelBrightness.Controls.Add(this.label26);
			this.panelBrightness.Controls.Add(this.labelZero);
			this.panelBrightness.Controls.Add(this.tbHistContrast);
			this.panelBrightness.Location = new System.Drawing.Point(12, 19);
			this.panelBrightness.Name = "panelBrightness";
			this.panelBrightness.Size = new System.Drawing.Size(365, 70);
			this.panelBrightness.TabIndex = 26;
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(23, 35);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(34, 13);
			this.label27.TabIndex = 20;
			this.label27.Text = "Boost";
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(16, 17);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(46, 13);
			this.label25.TabIndex = 4;
			this.label25.Text = "Contrast";
			// 
			// nudHistContrast
			// 
			this.nudHistContrast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.nudHistContrast.Location = new System.Drawing.Point(277, 11);
			this.nudHistContrast.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.nudHistContrast.Name = "nudHistContrast";
			this.nudHistContrast.Size = new System.Drawing.Size(64, 20);
			this.nudHistContrast.TabIndex = 4;
			this.nudHistContrast.ValueChanged += new System.EventHandler(this.nudHistContrast_ValueChanged);
			// 
			// label26
			// 
			this.label26.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label26.Location = new System.Drawing.Point(233, 40);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(36, 13);
			this.label26.TabIndex = 15;
			this.label26.Text = "255";
			this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelZero
			// 
			this.labelZero.AutoSize = true;
			this.labelZero.Location = new System.Drawing.Point(75, 40);
			this.labelZero.Name = "labelZero";
			this.labelZero.Size = new System.Drawing.Size(13, 13);
			this.labelZero.TabIndex = 19;
			this.labelZero.Text = "0";
			this.labelZero.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// panel2
			// 
			this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.panel2.Controls.Add(this.label31);
			this.panel2.Controls.Add(this.label32);
			this.panel2.Controls.Add(this.nudHistBrightness);
			this.panel2.Controls.Add(this.label33);
			this.panel2.Controls.Add(this.label34);
			this.panel2.Controls.Add(this.tbHistBrightness);
			this.panel2.Location = new System.Drawing.Point(12, 95);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(365, 70);
			this.panel2.TabIndex = 27;
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(17, 35);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(34, 13);
			this.label31.TabIndex = 20;
			this.label31.Text = "Boost";
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(11, 17);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(56, 13);
			this.label32.TabIndex = 4;
			this.label32.Text = "Brightness";
			// 
			// nudHistBrightness
			// 
			this.nudHistBrightness.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.nudHistBrightness.Location = new System.Drawing.Point(277, 11);
			this.nudHistBrightness.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.nudHistBrightness.Name = "nudHistBrightness";
			this.nudHistBrightness.Size = new System.Drawing.Size(64, 20);
			this.nudHistBrightness.TabIndex = 4;
			this.nudHistBrightness.ValueChanged += new System.EventHandler(this.nudHistBrightness_ValueChanged);
			// 
			// label33
			// 
			this.label33.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label33.Location = new System.Drawing.Point(233, 40);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(36, 13);
			this.label33.TabIndex = 15;
			this.label33.Text = "255";
			this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(75, 40);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(13, 13);
			this.label34.TabIndex = 19;
			this.label34.Text = "0";
			this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbFluorescenceMode
			// 
			this.cbFluorescenceMode.Appearance = System.Windows.Forms.Appearance.Button;
			this.cbFluorescenceMode.Enabled = false;
			this.cbFluorescenceMode.Location = new System.Drawing.Point(39, 23);
			this.cbFluorescenceMode.Name = "cbFluorescenceMode";
			this.cbFluorescenceMode.Size = new System.Drawing.Size(153, 48);
			this.cbFluorescenceMode.TabIndex = 11;
			this.cbFluorescenceMode.Text = "Fluorescence Mode";
			this.cbFluorescenceMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cbFluorescenceMode.UseVisualStyleBackColor = true;
			this.cbFluorescenceMode.CheckedChanged += new System.EventHandler(this.cbFluorescenceMode_CheckedChanged);
			// 
			// FormConfigCamera
			// 
			this.AcceptButton = this.btnDone;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(440, 572);
			this.ControlBox = false;
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.btnDone);
			this.Controls.Add(this.btnLoadSet1);
			this.Controls.Add(this.btnSaveSet1);
			this.Controls.Add(this.btnLoadSet2);
			this.Controls.Add(this.btnSaveSet2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(1100, 1024);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(200, 400);
			this.Name = "FormConfigCamera";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Configure Camera";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormConfigCamera_FormClosing);
			this.Load += new System.EventHandler(this.FormConfigCamera_Load);
			this.VisibleChanged += new System.EventHandler(this.FormConfigCamera_VisibleChanged);
			((System.ComponentModel.ISupportInitialize)(this.nudAutoTarget)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudExposureTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudRedGain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbGamma)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbGain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudFrameRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbHistContrast)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbHistBrightness)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudBlueGain)).EndInit();
			this.gbWhitebalance.ResumeLayout(false);
			this.panelRedGain.ResumeLayout(false);
			this.panelRedGain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbRedGain)).EndInit();
			this.panelBlueGain.ResumeLayout(false);
			this.panelBlueGain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbBlueGain)).EndInit();
			this.panelSaturation.ResumeLayout(false);
			this.panelSaturation.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudSaturationU)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSaturationU)).EndInit();
			this.panelAutoTarget.ResumeLayout(false);
			this.panelAutoTarget.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbAutoTarget)).EndInit();
			this.panelExposure.ResumeLayout(false);
			this.panelExposure.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbExposure)).EndInit();
			this.panelGamma.ResumeLayout(false);
			this.panelGamma.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudGamma)).EndInit();
			this.panelGain.ResumeLayout(false);
			this.panelGain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudGain)).EndInit();
			this.gbExposure.ResumeLayout(false);
			this.gbExposure.PerformLayout();
			this.gbSensorGain.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabImage.ResumeLayout(false);
			this.gbFrameRate.ResumeLayout(false);
			this.panelFrameRate.ResumeLayout(false);
			this.panelFrameRate.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbFrameRate)).EndInit();
			this.tabWhiteBalance.ResumeLayout(false);
			this.gbHistogram.ResumeLayout(false);
			this.panelBrightness.ResumeLayout(false);
			this.panelBrightness.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudHistContrast)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudHistBrightness)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
