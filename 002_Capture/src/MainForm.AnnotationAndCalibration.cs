/*
 * Handles the main form's toolbar and dialogs for annotations, the measurement grid, glyph
 * counting, objective calibration and saving the annotated image. The drawing tools are toggle
 * buttons. Checking one unchecks the others and gives the display panel a cross cursor.
 * Calibration goes through the static system objective list and a reusable metric calibration
 * window. In automatic mode, a background worker searches the first annotated image for a circular
 * target and sends its diameter back to that window. Scale bar properties read from the objective
 * selected in the magnification box and fall back to user settings when none is selected. Saving
 * draws the overlays onto a display bitmap while the display semaphore is held.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;

using System.Text.RegularExpressions;

using FlyCapture2Managed;
using ZENNERIO;


using UserSettings;
using CaptureUserSettings;

namespace Capture
{
	public partial class MainForm : Form
	{
        private void tsbtnAnnotateCircle_Click(object sender, EventArgs e)
        {
            // When the click leaves the button unchecked, the tool is switched off. Both cursors
            // return to default and the other tools are left as they are.
            if (!tsbtnAnnotateCircle.Checked)
            {
                Cursor = Cursors.Default;
                displayPanel.Cursor = Cursors.Default;
                return;
            }

            // The drawing tools are mutually exclusive, so every other tool is cleared here. The
            // scale and options buttons are not part of this set.
            tsbtnAnnotateDrawLine.Checked = false;
            tsbtnAnnotateArrow.Checked = false;
            tsbtnAnnotateCircle.Checked = true;
            tsbtnAnnotateRectangle.Checked = false;
            tsbtnAnnotateGrid.Checked = false;
            tsbtnAnnotateText.Checked = false;
            tsbtnAnnotateCount.Checked = false;

            // The cross cursor on the panel shows that the next press there uses this tool.
            displayPanel.Cursor = Cursors.Cross;
        }

        private void tsbtnAnnotateRectangle_Click(object sender, EventArgs e)
        {
            // Same toggle pattern as the circle tool: unchecked means the tool is off and the
            // cursors go back to default.
            if (!tsbtnAnnotateRectangle.Checked)
            {
                Cursor = Cursors.Default;
                displayPanel.Cursor = Cursors.Default;
                return;
            }

            // Clears every other drawing tool so that the rectangle is the only active one.
            tsbtnAnnotateDrawLine.Checked = false;
            tsbtnAnnotateArrow.Checked = false;
            tsbtnAnnotateCircle.Checked = false;
            tsbtnAnnotateRectangle.Checked = true;
            tsbtnAnnotateGrid.Checked = false;
            tsbtnAnnotateText.Checked = false;
            tsbtnAnnotateCount.Checked = false;

            displayPanel.Cursor = Cursors.Cross;
        }

        /// <summary>
        /// The grid is a one-shot action, not a toggle. It adds a grid overlay centred on the image
        /// at once, so the button is unchecked and the cursors are reset first.
        /// </summary>
        private void tsbtnAnnotateGrid_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
            displayPanel.Cursor = Cursors.Default;
            tsbtnAnnotateGrid.Checked = false;

            // The grid needs a calibrated scale. An objective with zero microns per pixel would
            // divide by zero below, so it is refused with a message.
            Objective CurrentObjective = (Objective)tsComboMagnification.SelectedItem;
            if (CurrentObjective == null || CurrentObjective.MicronsPerPixel == 0)
            {
                MessageBox.Show("This objective is not calibrated - please calibrate before adding grid.");
                return;
            }

			// The grid square size is converted to microns to match MicronsPerPixel. Millimetres
			// are multiplied by 1000 and centimetres by 10000; any other unit leaves the value
			// unchanged.
			double dGridUnitsWidth = CurrentObjective.GridSquareSize;
            if (CurrentObjective.GridUnits == Overlay.SCALEUNITS.UNITS_MM)
                dGridUnitsWidth *= 1000;
            if (CurrentObjective.GridUnits == Overlay.SCALEUNITS.UNITS_CM)
                dGridUnitsWidth *= 10000f;
            // Cell size in pixels. Example: a 0.5 mm square becomes 500 microns, and at 2.5
            // microns per pixel that gives 200 pixel cells.
            double dCellSize = (dGridUnitsWidth) / CurrentObjective.MicronsPerPixel;
            
			// Cells narrower than 2 pixels are refused, and the user is directed to that
			// objective's grid settings.
			if (dCellSize < 2)
			{
				MessageBox.Show("The grid size is too dense to display for this objective.  Please adjust the grid settings for this objective.");
				return;
			}
          
            var grid = new OverlayGrid(dCellSize);
            grid.Color = GetSelectedColor();
			// The line thickness is always odd: a stored selection of 0, 1 or 2 gives 1, 3 or 5
			// pixels.
			grid.Thickness = UserSettings.Settings<CaptureUserSettings.Settings>.Current.Annotations.GridLineThicknessSelection.Value * 2 + 1;

            // The centre is taken in image pixels from the displayed image's width and height.
            var cptScreenCentre = new Point(displayPanel.Image.Width / 2, displayPanel.Image.Height / 2);
	
            // Half the grid extent in pixels, truncated to an int. Example: 4 squares of 200
            // pixels give 400, so on a 640 pixel wide image the left edge lands at 320 - 400 =
            // -80.
            int nHalfWidth = (int)(CurrentObjective.GridSquaresX * dCellSize / 2);
            int nHalfHeight = (int)(CurrentObjective.GridSquaresY * dCellSize / 2);

			// Calculate the bounds to check if within current screen:
			Point pt1 = new Point(cptScreenCentre.X - nHalfWidth, cptScreenCentre.Y - nHalfHeight);

			// Only the top-left corner is checked. Because the grid is centred, a negative corner
			// means it overflows on both opposite sides. The user can cancel, or accept a grid
			// that extends past the image.
			if ((pt1.X < 0) || (pt1.Y < 0))
				if (DialogResult.Cancel == MessageBox.Show("The grid extends outside the image bounds - continue?", "Confirm Grid Calibration", System.Windows.Forms.MessageBoxButtons.OKCancel))
					return;

            // The full size is computed from the unrounded product, so it can differ by a pixel
            // from twice the truncated half sizes.
            Size szGrid = new Size((int)(CurrentObjective.GridSquaresX * dCellSize), (int)(CurrentObjective.GridSquaresY * dCellSize));

			displayPanel.OverlayAdd(grid, pt1, szGrid);
            // Sets the unsaved-changes flag, which SaveAnnotatedFile clears only after a
            // successful write.
            _AnnotationHasChangedSinceLastSave = true;
            displayPanel.Refresh();
        }

        private void tsbtnAnnotateText_Click(object sender, EventArgs e)
        {
            // The text tool follows the same toggle pattern as the shape tools.
            if (!tsbtnAnnotateText.Checked)
            {
                Cursor = Cursors.Default;
                displayPanel.Cursor = Cursors.Default;
                return;
            }

            tsbtnAnnotateDrawLine.Checked = false;
            tsbtnAnnotateArrow.Checked = false;
            tsbtnAnnotateCircle.Checked = false;
            tsbtnAnnotateRectangle.Checked = false;
            tsbtnAnnotateGrid.Checked = false;
            tsbtnAnnotateText.Checked = true;
            tsbtnAnnotateCount.Checked = false;

            displayPanel.Cursor = Cursors.Cross;
        }

        /// <summary>
        /// The scale bar button clears the drawing tools, although it is not itself one of the
        /// exclusive set. It then needs at least one objective in the magnification box before a
        /// bar can be placed.
        /// </summary>
        private void tsbtnAnnotateScale_Click(object sender, EventArgs e)
        {
            if (!tsbtnAnnotateScale.Checked)
            {
                Cursor = Cursors.Default;
                displayPanel.Cursor = Cursors.Default;
                return;
            }

            tsbtnAnnotateDrawLine.Checked = false;
            tsbtnAnnotateArrow.Checked = false;
            tsbtnAnnotateCircle.Checked = false;
            tsbtnAnnotateRectangle.Checked = false;
            tsbtnAnnotateGrid.Checked = false;
            tsbtnAnnotateText.Checked = false;
            tsbtnAnnotateCount.Checked = false;

            displayPanel.Cursor = Cursors.Cross;

            // An empty magnification box means there is no calibration to size a bar with. The
            // user can start the calibration flow, and the click ends here either way.
            if (tsComboMagnification.Items.Count == 0)
            {
                DialogResult dlg = MessageBox.Show("Calibration required before a scale bar can be added.", "Calibrate?", MessageBoxButtons.YesNo);
                if (dlg == DialogResult.Yes)
                    CalibrateObjectiveList();
                return;
            }

            // With CUSTOM placement, the scale bar is placed by the user. Otherwise a synthetic
            // right click at 0,0 is sent to the mouse handler to place it.
            if (CurrentScaleBarPlacement == Overlay.PLACEMENT.CUSTOM)
            {
                // The form shows the No cursor while the panel keeps the cross.
                Cursor = Cursors.No;
                displayPanel.Cursor = Cursors.Cross;
                return;
            }

            // The sender is null on this path, so the mouse handler cannot rely on its sender
            // argument when called from here.
            displayPanel_MouseDown(null, new MouseEventArgs(MouseButtons.Right, 0, 0, 0, 0));
        }

        private void tstbAnnotateTextString_Enter(object sender, EventArgs e)
        {
            // SelectAll is queued with BeginInvoke so it runs after the focus change and the click
            // that caused it have been processed. Called directly, the click would place the caret
            // and undo the selection.
            BeginInvoke(new Action(() => tstbAnnotateTextString.SelectAll()));
        }

        private void tstbAnnotateTextString_Click(object sender, EventArgs e)
        {
        }

        private void tsbtnAnnotateCount_Click(object sender, EventArgs e)
        {
        }

		/// <summary>
		/// Checking the count tool creates a new floating options window each time and links it to
		/// the glyph results overlay.
		/// </summary>
		private void tsbtnAnnotateCount_CheckedChanged(object sender, EventArgs e)
		{
			//If you uncheck it while the dialog is open, the dialog will close.
			if (!tsbtnAnnotateCount.Checked)
			{
				//Close the form
				if (_FormAnnotateCountGlyphs != null)
				{
					// Closing raises FormClosing. Its handler unchecks the button only while it is
					// still checked, and here it is already unchecked.
					_FormAnnotateCountGlyphs.Close();
                    
				}
          
			}
			else
			{


				// Every other drawing tool is cleared; the count button itself already holds the
				// checked state that raised this event.
				tsbtnAnnotateDrawLine.Checked = false;
				tsbtnAnnotateArrow.Checked = false;
				tsbtnAnnotateCircle.Checked = false;
				tsbtnAnnotateRectangle.Checked = false;
				tsbtnAnnotateGrid.Checked = false;
                tsbtnAnnotateText.Checked = false;

				//Create our form
				_FormAnnotateCountGlyphs = new FormAnnotateCountOptions();
				// TopMost keeps the options window above the main form while the user works on the
				// image.
				_FormAnnotateCountGlyphs.TopMost = true;
                _FormAnnotateCountGlyphs.Size = new Size(472, 141);
                _FormAnnotateCountGlyphs.Show();

				_FormAnnotateCountGlyphs.Location = new Point(splitContainerMainDisplay.Panel2.ClientRectangle.Left, splitContainerMainDisplay.Panel2.ClientRectangle.Top);

				//Add a event handler when the form closes so we can be sure to enable the menu item
				_FormAnnotateCountGlyphs.FormClosing += new FormClosingEventHandler(FormAnnotateCountOptions_FormClosing);
				// Option changes in the window are pushed to GlyphOptionsChangedEventHandler,
				// which adds, updates or removes the results overlay.
				_FormAnnotateCountGlyphs.GlyphOptionsChanged += GlyphOptionsChangedEventHandler;

				//Find any result overlay with glyph counts
				Overlay FirstResultOverlay = displayPanel.GetFirstOverlayOfType(typeof(OverlayGlyphResults));
				// Only the first overlay of the results type is touched.
				if (FirstResultOverlay != null)
				{
                
					//update existing - we know we'll found updated counts because the current form is open.
					var ov = (OverlayGlyphResults)FirstResultOverlay;

					// Counts, glyph colours and box colour are all taken from the newly opened
					// window, so the existing table matches its current state.
					ov.UpdateResultsTable(_FormAnnotateCountGlyphs.GetGlyphCounts());
					ov.UpdateGlyphColours(_FormAnnotateCountGlyphs.GetGlyphColors());
					ov.Color = _FormAnnotateCountGlyphs.GetBoxColor();  
					displayPanel.Refresh();
				}
				else
				{
					//Create a new results table
					if (UserSettings.Settings<CaptureUserSettings.Settings>.Current.Annotations.ShowOverlayGlyphResults.Value == true)
					{
						OverlayGlyphResults newOV = new OverlayGlyphResults();
						newOV.UpdateGlyphColours(_FormAnnotateCountGlyphs.GetGlyphColors());
						newOV.Color = _FormAnnotateCountGlyphs.GetBoxColor();
						displayPanel.OverlayAdd(newOV, new Point(30, 30));
						displayPanel.Refresh();
					}
				}   
			}

          
		}

		/// <summary>
		/// Callback from the count options window. ShowResults decides whether the results overlay
		/// exists: true creates or updates it, and false removes it. With no overlay and
		/// ShowResults false, nothing happens.
		/// </summary>
		private void GlyphOptionsChangedEventHandler(int[] NewCounts, Color[] NewColours, bool ShowResults, System.Drawing.Color GridColor)
		{
			Overlay FirstResultOverlay = displayPanel.GetFirstOverlayOfType(typeof(OverlayGlyphResults));
			if (FirstResultOverlay != null)
			{
				//update existing overlay
				if (ShowResults == true)
				{
					var ov = (OverlayGlyphResults)FirstResultOverlay;

					// An existing overlay takes the counts, colours and box colour passed in with
					// the event.
					ov.UpdateResultsTable(NewCounts);

					ov.UpdateGlyphColours(NewColours);
					ov.Color = GridColor;
					displayPanel.Refresh();
				}
				else
				{
					displayPanel.OverlayRemove(FirstResultOverlay);
					displayPanel.Refresh();
				}
			}
			else
			{
				if (ShowResults == true)
				{
					//Create a new results table
					var newOV = new OverlayGlyphResults();
					// A new overlay reads its colours and counts from the _FormAnnotateCountGlyphs
					// field, not from the arguments, so that field must refer to the open window
					// when this runs.
					newOV.UpdateGlyphColours(_FormAnnotateCountGlyphs.GetGlyphColors());
					newOV.UpdateResultsTable(_FormAnnotateCountGlyphs.GetGlyphCounts());
					newOV.Color = GridColor;
					displayPanel.OverlayAdd(newOV, new Point(30, 30));
					displayPanel.Refresh();
				}
			}
		}

		private void FormAnnotateCountOptions_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Keeps the button in step with the window. Closing the window directly unchecks the
			// count tool, which runs the unchecked branch of tsbtnAnnotateCount_CheckedChanged.
			if (tsbtnAnnotateCount.Checked == true)
			{
				tsbtnAnnotateCount.Checked = false;
				return;
			}

		}

        private void tsbtnAnnotationOptions_Click(object sender, EventArgs e)
        {
            // Each click builds a new modeless options window for the selected objective. It is
            // owned by this form and placed where the last one was when it closed.
            dlgAnnotationOptions = new FormAnnotationOptions(this, CurrentObjective);
            dlgAnnotationOptions.FormClosing += new FormClosingEventHandler(DlgAnnotationOptions_FormClosing);
            dlgAnnotationOptions.Location = UserSettings.Settings<CaptureUserSettings.Settings>.Current.Annotations.ptAnnotationOptionsLocation.Value;
            dlgAnnotationOptions.Show(this);
        }

        private void DlgAnnotationOptions_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stores the window position in user settings so the next tsbtnAnnotationOptions_Click
            // reopens it in the same place.
            if (dlgAnnotationOptions != null)
            {
                //Save the position for the form
                UserSettings.Settings<CaptureUserSettings.Settings>.Current.Annotations.ptAnnotationOptionsLocation.Value = dlgAnnotationOptions.Location;
            }

            //The form can get disposed when the application closes _before_ DlgAnnotationOptions_FormClosing is called
            try
            {
               
                // The magnification box is re-enabled whenever this handler runs.
                tsComboMagnification.Enabled = true;

                if (dlgAnnotationOptions != null)
                {
                    // Detaching the handler and clearing the field means a later close event for
                    // the same window skips the position save above.
                    dlgAnnotationOptions.FormClosing -= new FormClosingEventHandler(DlgAnnotationOptions_FormClosing);
                    dlgAnnotationOptions = null;
                }
            }
            catch
            {
                // key item has been disposed
            }
        }

        private void tsbtnAnnotateCalibrate_Click(object sender, EventArgs e)
        {
            // The calibrate button goes straight into the shared flow in CalibrateObjectiveList.
            CalibrateObjectiveList();
        }


        private void tsbtnSelectObjectives_Click(object sender, EventArgs e)
        {
            // Objective selection is modal. The magnification box is rebuilt afterwards from the
            // static system objective list, whatever the dialog returned.
            FormCalibrate dlg = new FormCalibrate(m_CapMngr);
            dlg.ShowDialog();

            UpdateObjectiveList();
        }


        /// <summary>
        /// Entry point for calibration, also reached from the scale bar button. With no system
        /// objectives, the user picks some in a modal dialog first, and the flow stops if there are
        /// still none.
        /// </summary>
        public void CalibrateObjectiveList()
        {
            if (FormCalibrate.g_SystemObjectives.Count == 0)
            {
                FormCalibrate dlg = new FormCalibrate(m_CapMngr); 
                dlg.ShowDialog();
                if (FormCalibrate.g_SystemObjectives.Count == 0)
                    return;
            }

            // The magnification box is refreshed before the metric window is shown, so both are
            // filled from the same system list.
            UpdateObjectiveList();

            // The metric calibration window is created once and reused. It gets
            // CalibrationModeChangeHandler to start manual or automatic calibration, and
            // ClearAnnotations to remove all overlays.
            if (m_FormCalibrationMetric == null)
            {
                m_FormCalibrationMetric = new FormCalibrateMetric(CalibrationModeChangeHandler, ClearAnnotations,
                    m_CapMngr);
            }

            // The window's own objective list is refreshed on every call, including when the
            // window is reused.
            m_FormCalibrationMetric.UpdateObjectiveList();
            m_FormCalibrationMetric.Show();
            m_FormCalibrationMetric.BringToFront();
            
            
        }


        
        private void ClearAnnotations()
        {
            // Removes every overlay, then invalidates so that the cleared image repaints.
            displayPanel.OverlayClear();
        	displayPanel.Invalidate();
        }


       

        /// <summary>
        /// Every call first resets both calibration modes and the target objective, so manual and
        /// automatic modes are mutually exclusive. A request for auto mode while an auto search is
        /// running is ignored, so its running flag is not cleared under it.
        /// </summary>
        private void CalibrationModeChangeHandler(bool bManual, bool bAuto, Objective ObjectiveBeingCalibrated)
        {
            if (bAuto && m_bDoAutoCalibration)
                return;//already running

            // The cross cursor is set for every call that gets past the guard, including one with
            // neither mode set, which only cancels calibration.
            Cursor = Cursors.Cross;
            displayPanel.Cursor = Cursors.Cross;

            m_bDoMetricCalibration = false;
            m_bDoAutoCalibration = false;
            m_ObjectiveBeingCalibrated = null;

            if (bManual)
            {
                // Manual mode only sets its flag and the target objective and then returns; no
                // search is started.
                m_bDoMetricCalibration = true;
                Cursor = Cursors.No;
                displayPanel.Cursor = Cursors.Cross;
                m_ObjectiveBeingCalibrated = ObjectiveBeingCalibrated;
                return;
            }
        
            if (bAuto)
            {
                // The target objective is stored before the search starts so that
                // BGWorkerCalibrate_RunWorkerCompleted can report the result against it.
                m_ObjectiveBeingCalibrated = ObjectiveBeingCalibrated;
                StartAutoCalibration();
                return;
            }
        }

       
        /// <summary>
        /// Sets up and launches the automatic circle search. The running flag is set first, so a
        /// second call during a search returns at once. The flag is cleared only in
        /// BGWorkerCalibrate_RunWorkerCompleted.
        /// </summary>
        private void StartAutoCalibration()
        {
            if (m_bDoAutoCalibration)
                return;//already running

            m_bDoAutoCalibration = true;

            m_bUpdateDisplay = true;
            // All existing overlays are removed and replaced by two circles. One shows each radius
            // being tried; the other tracks the best circle found so far.
            displayPanel.OverlayClear();
            
            m_CalOverlayAuto = new OverlayCircle();
            // The progress circle starts at 320,240 and the best circle at 0,0; the worker moves
            // both as the search runs.
            displayPanel.OverlayAdd(m_CalOverlayAuto, new Point(320, 240));
            m_CalOverlayAutoBest = new OverlayCircle();
            displayPanel.OverlayAdd(m_CalOverlayAutoBest, new Point(0, 0));

            Cursor = Cursors.WaitCursor;
            displayPanel.Cursor = Cursors.WaitCursor;

            // The calibrator is created once and kept, but Init is given the first annotated image
            // on every run.
            if (m_MetricCalibrator == null)
                m_MetricCalibrator = new AutoCalibrate();
            m_MetricCalibrator.Init(m_ImgAnnotated[0]);

            // A new BackgroundWorker is made for each run. It is started from the UI thread, so
            // its completion handler runs back on the UI thread, where cursors and forms can be
            // changed.
            BackgroundWorker bgWorkerCalibrate = new BackgroundWorker();
            bgWorkerCalibrate.DoWork += BGWorkerCalibrate_DoWork;
            bgWorkerCalibrate.RunWorkerCompleted += BGWorkerCalibrate_RunWorkerCompleted;
            bgWorkerCalibrate.RunWorkerAsync();
        }


        /// <summary>
        /// Runs on a worker thread. The overlay objects that the UI thread paints are written under
        /// the display's image lock, and the display is invalidated on the UI thread.
        /// </summary>
        void BGWorkerCalibrate_DoWork(object sender, DoWorkEventArgs e)
        {
            // With no calibrator the result is false, which the completion handler reports as a
            // failure.
            if (m_MetricCalibrator == null)
            {
                e.Result = false;
                return;
            }

            // The image size comes from the same first annotated image that was passed to Init.
            int nWidth = m_ImgAnnotated[0].Width();
            int nHeight = m_ImgAnnotated[0].Height();
            int halfWidth = nWidth / 2;
            int halfHeight = nHeight / 2;

            // Coarse pass: radii grow from 10 pixels up to 80% of half the height. The step widens
            // as the radius grows and is capped at 10. Example: the step is 2 for radii 10 to 19,
            // 3 for 20 to 29, and 10 from 90 upward; a 480 pixel high image stops below 192.
            int view = 1;
            // A quality of 0 means no circle has been found yet, and any find with a higher
            // quality replaces it.
            m_MetricCalibrator.FinalBestCircle.Q = 0;
            for (int i = 10; i < (int)(halfHeight * 0.8); i += view)
            {
                view = Math.Min(10, 1 + (i / 10));
                // Centres are searched only in the inner region, one eighth of the width and
                // height in from each edge. Example: on a 640 by 480 image, x runs from 80 to 560
                // and y from 60 to 420.
                if (m_MetricCalibrator.FindCircle(i, nWidth / 8, nWidth - nWidth / 8,
                    nHeight / 8, nHeight - nHeight / 8))
                {
                    // The coarse pass keeps a new circle only when its quality is strictly higher,
                    // so a tie keeps the smaller radius found first. The best circle is drawn in
                    // yellow.
                    if (m_MetricCalibrator.BestCircle.Q > m_MetricCalibrator.FinalBestCircle.Q)
                    {
                        m_MetricCalibrator.FinalBestCircle = m_MetricCalibrator.BestCircle;
                        // Overlay fields are written under the panel's image lock because the UI
                        // thread reads them while painting.
                        displayPanel.LockImage();
                        m_CalOverlayAutoBest.R = m_MetricCalibrator.BestCircle.Radius;
                        m_CalOverlayAutoBest.Color = Color.Yellow;
                        m_CalOverlayAutoBest.Location = new Point(m_MetricCalibrator.FinalBestCircle.X, m_MetricCalibrator.FinalBestCircle.Y);
                        displayPanel.ReleaseImage();

                    }
                }
                else
                {
                    // When no circle is found at this radius, the red progress circle is drawn at
                    // the image centre with the radius just tried.
                    displayPanel.LockImage();
                    m_CalOverlayAuto.R = i;
                    m_CalOverlayAuto.Color = Color.Red;
                    m_CalOverlayAuto.Location = new Point(halfWidth, halfHeight);
                    displayPanel.ReleaseImage();
                }

                // Invalidate is queued to the UI thread with BeginInvoke, so the worker does not
                // wait for the repaint.
                displayPanel.BeginInvoke(new Action(displayPanel.Invalidate));
            }

            // If no circle was found at any radius, the result is a failure.
            if (m_MetricCalibrator.FinalBestCircle.Q == 0)
            {
                e.Result = false;
                return;
            }

            // Fine pass: radii within 5% of the coarse best, with centres up to 10 pixels away
            // from it. Example: a best radius of 100 tries radii 95 to 104.
            int beginRadius = (int)(m_MetricCalibrator.FinalBestCircle.Radius * 0.95);
            int endRadius = (int)(m_MetricCalibrator.FinalBestCircle.Radius * 1.05);


            int cX = m_MetricCalibrator.FinalBestCircle.X;
            int cY = m_MetricCalibrator.FinalBestCircle.Y;
            for (int i = beginRadius; i < endRadius; i++)
            {
                if (m_MetricCalibrator.FindCircleFine(i, cX - 10, cX + 10, cY - 10, cY + 10))
                {
                    // Here a tie also replaces the best, so among equal qualities the last radius
                    // tried wins. The best circle turns light green.
                    if (m_MetricCalibrator.BestCircle.Q >= m_MetricCalibrator.FinalBestCircle.Q)
                    {
                        m_MetricCalibrator.FinalBestCircle = m_MetricCalibrator.BestCircle;
                        displayPanel.LockImage();
                        m_CalOverlayAutoBest.R = m_MetricCalibrator.FinalBestCircle.Radius;
                        m_CalOverlayAutoBest.Color = Color.LightGreen;
                        m_CalOverlayAutoBest.Location = new Point(m_MetricCalibrator.FinalBestCircle.X, m_MetricCalibrator.FinalBestCircle.Y);
                        displayPanel.ReleaseImage();
                        displayPanel.BeginInvoke(new Action(displayPanel.Invalidate));
                    }

                }
            }

            // True means a coarse circle was found; the fine pass may leave it unchanged.
            e.Result = true;
        }


        /// <summary>
        /// Runs on the UI thread after the worker finishes. It clears the running flag, so a new
        /// automatic calibration can start, and restores the cursors.
        /// </summary>
        void BGWorkerCalibrate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            m_bUpdateDisplay = false;
            Cursor = Cursors.Default;
            displayPanel.Cursor = Cursors.Default;

            m_bDoAutoCalibration = false;

            // On failure the message is shown, and the metric window is still shown again below,
            // but without an updated objective.
            if (!(bool)e.Result)
            {
                MessageBox.Show("Auto calibration failed.  Unable to find a strong circular target.");
            }

            CIRCLE final = m_MetricCalibrator.FinalBestCircle;
            // The diameter is twice the final radius; for example, a radius of 100 gives 200
            // pixels. It is handed to the metric window together with the objective that was being
            // calibrated.
            double DiameterInPixels = 2 * final.Radius;
            if (m_FormCalibrationMetric != null)
            {
                if ((bool)e.Result)
                    m_FormCalibrationMetric.UpdateObjectiveAuto(m_ObjectiveBeingCalibrated, DiameterInPixels);
                // The metric window is shown and restored from minimized whether or not the search
                // succeeded.
                m_FormCalibrationMetric.Show();
                m_FormCalibrationMetric.WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// Rebuilds the magnification box from the static system objective list. When the camera
        /// manager is not connected it does nothing, unless fromFile is true.
        /// </summary>
        public void UpdateObjectiveList(bool fromFile = false)
        {
            if (m_CapMngr.IsConnected() == false && !fromFile)
                return;

            try
            {
                tsComboMagnification.Items.Clear();

                if (FormCalibrate.g_SystemObjectives.Count > 0)
                {
                    foreach (Objective ob in FormCalibrate.g_SystemObjectives)
                    {
                        tsComboMagnification.Items.Add(ob);
                    }
                    // The first objective becomes selected, which replaces any earlier selection.
                    tsComboMagnification.SelectedIndex = 0;
                    tsComboMagnification.Enabled = true;
                }
                else
                {
                    // With no objectives the magnification box and the scale bar button are
                    // disabled.
                    tsComboMagnification.Enabled = false;
                    // The populated branch above only enables the magnification box; the scale bar
                    // button's enabled state is not changed there.
                    tsbtnAnnotateScale.Enabled = false;
                }
            }
            catch
            {

            }
        }

        
        
        //---------------------------------------------------------------------

       
     

        private bool SaveAnnotatedFile(string szFilename)
        {
            // The path is checked before the display lock is taken, so a refused path returns
            // false without waiting on the semaphore.
            if(!FileIOTools.VerifySavePath(szFilename, false))
			{
				return false;
			}

            // After this point the semaphore has to be released on every exit; each catch below
            // releases it before showing its message.
            m_DispSemaphore.WaitOne();  // Lock the display.
            Int32 nOld = displayPanel.BackBuffer();
            // The BackBuffer index is flipped between 0 and 1 to pick the other of the two display
            // images. That bitmap receives the overlays and is the one saved.
            Int32 nOther = 1 - nOld;
            var bmpDisplay = m_ImgDisp[nOther].m_Bitmap;
            
			displayPanel.OverlayRenderToBitmap(bmpDisplay);

			// JPEG is written when it is the chosen format; every other format value falls through
			// to TIFF.
			int saveformat = UserSettings.Settings<CaptureUserSettings.Settings>.Current.SaveOptions.File.SaveFormat.Value;
			if (saveformat == CaptureUserSettings.Settings.SaveFormat.FileType.Jpeg)
			{
				try
				{
                    FileIOTools.SaveJPG(szFilename, bmpDisplay);
				}
				catch(Exception e)
				{
					m_DispSemaphore.Release();
					MessageBox.Show("Problem saving JPEG. Message:" + e.Message);
					return false;
				}
			}
			else 
			{
				try
				{
					FileIOTools.SaveTIFF(szFilename, bmpDisplay);
				}
				catch (Exception e)
				{
					m_DispSemaphore.Release();
					MessageBox.Show("Problem saving TIFF. Message:" + e.Message);
					return false;
				}
			}
            
            m_DispSemaphore.Release();

            // The unsaved-changes flag is cleared only after a successful write, so failed saves
            // leave it set.
            _AnnotationHasChangedSinceLastSave = false;
            return true;
        }

        /// <summary>
        /// Font boldness, line width and font size pass straight through to user settings, unlike
        /// the scale bar properties below, which are stored per objective.
        /// </summary>
        public bool IsFontBold
        {
            get { return UserSettings.Settings<CaptureUserSettings.Settings>.Current.Annotations.bAnnotateFontBold.Value;}
            set { UserSettings.Settings<CaptureUserSettings.Settings>.Current.Annotations.bAnnotateFontBold.Value = value;}
        }

		public int SelectedLineWidth
		{
            get { return UserSettings.Settings<CaptureUserSettings.Settings>.Current.Annotations.nAnnotateLineSizeSelection.Value;}
            set { UserSettings.Settings<CaptureUserSettings.Settings>.Current.Annotations.nAnnotateLineSizeSelection.Value = value;}
		}

		public int SelectedFontSize
		{
            get { return UserSettings.Settings<CaptureUserSettings.Settings>.Current.Annotations.nAnnotateFontSizeSelection.Value;}
            set { UserSettings.Settings<CaptureUserSettings.Settings>.Current.Annotations.nAnnotateFontSizeSelection.Value = value;}
		}

        //---------------------------------------------------------------------
        // Methods used to retrieve and save settings relating to the scale bar

        public float CurrentScaleBarLength
        {
            get
            {
                // Scale bar settings live on the objective selected in the magnification box, with
                // user settings as the fallback when nothing is selected.
                Objective CurrentObjective = (Objective)tsComboMagnification.SelectedItem;
                if (CurrentObjective != null)
                    return CurrentObjective.ScaleBarLength;
                return UserSettings.Settings<CaptureUserSettings.Settings>.Current.Annotations.annotateScaleBarLength.Value;
            }
            set
            {
                // The setter writes the objective and saves the whole objective list. It then also
                // stores the value in user settings, so the fallback follows the latest choice.
                Objective CurrentObjective = (Objective)tsComboMagnification.SelectedItem;
                if (CurrentObjective != null)
                {
                    CurrentObjective.ScaleBarLength = value;
                    FormCalibrate.SaveObjectivesList();
                }
                UserSettings.Settings<CaptureUserSettings.Settings>.Current.Annotations.annotateScaleBarLength.Value = value;
            }
        }

        public Overlay.PLACEMENT CurrentScaleBarPlacement
        {
            get
            {
                // Same objective-first pattern as the length. The user setting stores the
                // placement as the enum's integer value.
                Objective CurrentObjective = (Objective)tsComboMagnification.SelectedItem;
                if (CurrentObjective == null)
                    return (Overlay.PLACEMENT)UserSettings.Settings<CaptureUserSettings.Settings>.Current.Annotations.nAnnotateScalePlacement.Value;
                return CurrentObjective.ScaleBarPlacement;
            }
            set
            {
                Objective CurrentObjective = (Objective)tsComboMagnification.SelectedItem;
                if (CurrentObjective != null)
                {
                    CurrentObjective.ScaleBarPlacement = value;
                    FormCalibrate.SaveObjectivesList();
                }
                UserSettings.Settings<CaptureUserSettings.Settings>.Current.Annotations.nAnnotateScalePlacement.Value = (int)value;
            }
        }

        public Overlay.SCALEUNITS CurrentObjectiveScaleUnits
        {
            get
            {
                Objective CurrentObjective = (Objective)tsComboMagnification.SelectedItem;
                if (CurrentObjective != null)
                    return CurrentObjective.ScaleBarUnits;
                return (Overlay.SCALEUNITS)UserSettings.Settings<CaptureUserSettings.Settings>.Current.Annotations.nAnnotateUnitSelection.Value;
            }
            set
            {
                // Besides the objective and the settings, the units combo is kept in step. The
                // enum value is used as its index, so the combo's item order must match the enum.
                Objective CurrentObjective = (Objective)tsComboMagnification.SelectedItem;
                if (CurrentObjective != null)
                {
                    CurrentObjective.ScaleBarUnits = value;
                    FormCalibrate.SaveObjectivesList();
                }

                UserSettings.Settings<CaptureUserSettings.Settings>.Current.Annotations.nAnnotateUnitSelection.Value = (int)value;//save
                
                // The index is set only when it differs, so a change that came from the combo
                // itself is not applied again.
                if (tscomboUnits.SelectedIndex != (int)value)
                    tscomboUnits.SelectedIndex = (int)value;
            }
        }

        public Objective CurrentObjective
        {
            get
            {
                // The magnification box's selected item is the single source for the current
                // objective, so this getter returns null when nothing is selected.
                return (Objective)tsComboMagnification.SelectedItem;
            }
	        set
	        {
                // A null value is ignored and the current selection is kept.
                if (value == null)
                    return;

                try
                {
                    tsComboMagnification.SelectedItem = value;
                    // The index that results from the selection is saved to user settings.
                    // Exceptions from either step are logged, not rethrown.
                    UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.SelectedObjective.Value = tsComboMagnification.SelectedIndex;
                }
                catch (Exception excSetItem)
                {
                    EventLogger.LogMsg("Set CurrentObjective threw:" + excSetItem.Message, EventLogger.EVENTTYPE.ERROR);
                }
       	
	        }
        }

        public bool ScaleBarShowText
        {
            get
            {
                // ScaleBarShowText, ScaleBarShowBackground and ScaleBarInvertColours all follow
                // the objective-first pattern, and each setter saves the objective list.
                Objective CurrentObjective = (Objective)tsComboMagnification.SelectedItem;
                if (CurrentObjective == null)
                    return UserSettings.Settings<CaptureUserSettings.Settings>.Current.Annotations.nAnnotateScaleShowText.Value;
                return CurrentObjective.ScaleBarShowText;
            }
            set
            {
                Objective CurrentObjective = (Objective)tsComboMagnification.SelectedItem;
                if (CurrentObjective != null)
                {
                    CurrentObjective.ScaleBarShowText = value;
                    FormCalibrate.SaveObjectivesList();
                }
                UserSettings.Settings<CaptureUserSettings.Settings>.Current.Annotations.nAnnotateScaleShowText.Value = value;
            }
        }

        public bool ScaleBarShowBackground
        {
            get
            {
                Objective CurrentObjective = (Objective)tsComboMagnification.SelectedItem;
                if (CurrentObjective == null)
                    return UserSettings.Settings<CaptureUserSettings.Settings>.Current.Annotations.nAnnotateScaleShowBackground.Value;
                return CurrentObjective.ScaleBarShowBackground;
            }
            set
            {
                Objective CurrentObjective = (Objective)tsComboMagnification.SelectedItem;
                if (CurrentObjective != null)
                {
                    CurrentObjective.ScaleBarShowBackground = value;
                    FormCalibrate.SaveObjectivesList();
                }
                UserSettings.Settings<CaptureUserSettings.Settings>.Current.Annotations.nAnnotateScaleShowBackground.Value = value;
            }
        }

        public bool ScaleBarInvertColours
        {
            get
            {
                Objective CurrentObjective = (Objective)tsComboMagnification.SelectedItem;
                if (CurrentObjective == null)
                    return UserSettings.Settings<CaptureUserSettings.Settings>.Current.Annotations.nAnnotateScaleInvertColours.Value;
                return CurrentObjective.ScaleBarInvertColours;
            }
            set
            {
                Objective CurrentObjective = (Objective)tsComboMagnification.SelectedItem;
                if (CurrentObjective != null)
                {
                    CurrentObjective.ScaleBarInvertColours = value;
                    FormCalibrate.SaveObjectivesList();
                }
                UserSettings.Settings<CaptureUserSettings.Settings>.Current.Annotations.nAnnotateScaleInvertColours.Value = value;
            }
        }

        public Color GetSelectedColor()
		{
			ComboBox cmbColour = tscomboColour.ComboBox;
			// When nothing is selected, index 2 is selected first, so this getter can change the
			// combo's state. The items must be Color values for the cast to succeed.
			if (cmbColour.SelectedIndex == -1)
				cmbColour.SelectedIndex = 2;	
			return (Color)cmbColour.SelectedItem;
		}

        public int ScaleBarFontSize
        {
            get 
            { 
                // The scale bar font size is a single user setting, not a per-objective one.
                return UserSettings.Settings<CaptureUserSettings.Settings>.Current.Annotations.nAnnotateScaleFontSizeSelection.Value;
            }
            set 
            { 
                UserSettings.Settings<CaptureUserSettings.Settings>.Current.Annotations.nAnnotateScaleFontSizeSelection.Value = value; 
            }
        }

        //---------------------------------------------------------------------
        // Methods used to set up the toolbar comboboxes


        private void ComboBoxLine_DrawItem(object sender, DrawItemEventArgs e)
        {
            // An index of -1 is passed for an empty box or no item and draws nothing.
            if (e.Index < 0)
                return;

            ComboBox wndLine = (ComboBox)sender;

            int n = 1;
            try
            {
                // The item is the line width in pixels; any item that is not a boxed int falls
                // back to 1.
                n = (int)wndLine.Items[e.Index];
            }
            catch { }
            // A horizontal line of that width through the vertical middle of the item shows the
            // choice.
            Point ptLine1 = new Point(e.Bounds.X + 3, e.Bounds.Y + e.Bounds.Height / 2);
            Point ptLine2 = new Point(e.Bounds.Width - 3, e.Bounds.Y + e.Bounds.Height / 2);
            using (Pen pen = new Pen(Color.Black, n))
                e.Graphics.DrawLine(pen, ptLine1, ptLine2);
            e.DrawFocusRectangle();
        }


        private void ComboBoxColour_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
                return;

            ComboBox wndColour = (ComboBox)sender;

            // The item must be a Color. Its swatch is inset 2 pixels at the sides, and the brush
            // is disposed right after filling.
            Brush brushColour = new SolidBrush((Color)wndColour.Items[e.Index]);

            e.Graphics.FillRectangle(brushColour, e.Bounds.X + 2, e.Bounds.Y + 1, e.Bounds.Width - 4, e.Bounds.Height - 3);
            brushColour.Dispose();
            // Only the first colour, white, gets a black outline.
            if (e.Index == 0)
                e.Graphics.DrawRectangle(Pens.Black, e.Bounds.X + 2, e.Bounds.Y + 1, e.Bounds.Width - 4, e.Bounds.Height - 3);
            e.DrawFocusRectangle();
        }




        private void tsbtnContrastDown_Click(object sender, EventArgs e)
        {
            // Contrast moves by 1 and is clamped to 0..128. The text box shows the new value
            // before DoHistogramApply runs.
            UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.nHistContrast.Value = Math.Max(0, UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.nHistContrast.Value - 1);
            tstbHistogramContrast.Text = UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.nHistContrast.Value.ToString();
            DoHistogramApply();
        }

        private void tsbtnContrastUp_Click(object sender, EventArgs e)
        {
            UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.nHistContrast.Value = Math.Min(128, UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.nHistContrast.Value + 1);
            tstbHistogramContrast.Text = UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.nHistContrast.Value.ToString();
            DoHistogramApply();
        }

        private void tsbtnBrightnessDown_Click(object sender, EventArgs e)
        {
            // Brightness is clamped to -128..128, so a press at either limit leaves the value
            // unchanged but still reapplies the histogram.
            UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.nHistBrightness.Value = Math.Max(-128, UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.nHistBrightness.Value - 1);
            tstbHistogramBright.Text = UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.nHistBrightness.Value.ToString();
            DoHistogramApply();
        }

        private void tsbtnBrightnessUp_Click(object sender, EventArgs e)
        {
            UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.nHistBrightness.Value = Math.Min(128, UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.nHistBrightness.Value + 1);
            tstbHistogramBright.Text = UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.nHistBrightness.Value.ToString();
            DoHistogramApply();
        }
	}
}
