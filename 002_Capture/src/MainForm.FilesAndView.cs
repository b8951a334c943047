/*
 * Saves the displayed image with the chosen objective stored as EXIF text, loads images back for
 * annotation, and handles the main form's zoom, fullscreen, camera mode and annotation toolbar
 * events. A snapshot or annotation save first picks a file name and may confirm the objective and
 * add a scale bar. SaveFile then picks the bitmap to write while holding m_DispSemaphore, and
 * AddExifInfo rewrites the file with the objective text. Loading runs through LoadFile and
 * ReadExifData, and ReadExifData can replace the shared FormCalibrate.g_SystemObjectives list with
 * the objective read from the file. Annotation mode swaps the display panel's two buffers between
 * the live m_ImgDisp pair and the m_ImgAnnotated pair, always between LockImage and ReleaseImage,
 * while m_bIsAnnotating and m_bUpdateDisplay record which pair is shown and whether live frames
 * may redraw.
 */
namespace Capture
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;
    using NiMicUserControl;
    using UserSettings;
    using static ZENNERIO.CaptureDevice;
    using System.Drawing.Imaging;
    using NiMicNET;
    using CaptureUserSettings;

    /// <summary>
    /// Main Form Class - displays live and captured images
    /// </summary>
    public partial class MainForm : Form
    {   
        #region Save Snapshot    
        /// <summary>
        /// Save the last snapshot
        /// </summary>
        private void SaveSnapshot()
        {
            // Display updates stay off while the name is built and the file is written; the flag
            // is set back to true at the end of the method, even when nothing was saved.
            m_bUpdateDisplay = false;

            // The button shows "SAVING..." and stays disabled until the background action at the
            // end re-enables it, about one second after this method returns.
            btnSnapshot.Text = "SAVING...";
            btnSnapshot.Enabled = false;

            // Keeps the value "Unassigned" when the composite is missing or the channel is not
            // recognised; that value is then passed to VerifySavePath like any other name.
            string szFilename = "Unassigned";
                
            // In fluorescence mode the name depends on the display-mode setting: composite mode
            // names the file after the composite, and every other mode names it after the
            // compositor's current channel.
            if(m_bFluorescenceToolsActive)
            {
                // Do Fluorescence saveing ...
                int fluorescenceSaveMode = UserSettings.Settings<CaptureUserSettings.Settings>.Current.FluoroChannel.FluroDisplayMode.Value;

                // Saving composite ?
                if( fluorescenceSaveMode == (int)FLUORO_DISPLAY_MODE.FLUORO_MODE_COMPOSITE)
                {
                    // With no composite image, no name is formed and only a warning is logged, so
                    // szFilename keeps its placeholder.
                    if(_FlouroCompositor.CompositeImage != null)
                    {
                        EventLogger.LogMsg("Saving Composite image...", EventLogger.EVENTTYPE.INFO);
                        // Composite names pass true as the second argument, as the
                        // non-fluorescence path does; single-channel names below pass false.
                        szFilename = FileIOTools.FormSaveString("Composite", true);
                    }
                    else
                        EventLogger.LogMsg("Composite was null - unable to save.", EventLogger.EVENTTYPE.WARN);
                }

                // Saving single channel image
                else
                {
                    EventLogger.LogMsg("Saving Colourised image...", EventLogger.EVENTTYPE.INFO);
                    // Each known channel gives its own prefix to FormSaveString; eight channels
                    // are handled.
                    switch (_FlouroCompositor.CurrentChannel)
                    {
                        case CaptureUserSettings.FLUOR_CHANNEL.BRIGHTFIELDNEW:
                            szFilename = FileIOTools.FormSaveString("BrightField", false);
                            break;
                        case CaptureUserSettings.FLUOR_CHANNEL.RED:
                            szFilename = FileIOTools.FormSaveString("Red", false);
                            break;
                        case CaptureUserSettings.FLUOR_CHANNEL.GREEN:
                            szFilename = FileIOTools.FormSaveString("Green", false);
                            break;
                        case CaptureUserSettings.FLUOR_CHANNEL.BLUE:
                            szFilename = FileIOTools.FormSaveString("Blue", false);
                            break;
                        case CaptureUserSettings.FLUOR_CHANNEL.MAGENTA:
                            szFilename = FileIOTools.FormSaveString("Magenta", false);
                            break;
                        case CaptureUserSettings.FLUOR_CHANNEL.CYAN:
                            szFilename = FileIOTools.FormSaveString("Cyan", false);
                            break;
                        case CaptureUserSettings.FLUOR_CHANNEL.YELLOW:
                            szFilename = FileIOTools.FormSaveString("Yellow", false);
                            break;
                        case CaptureUserSettings.FLUOR_CHANNEL.ORANGE:
                            szFilename = FileIOTools.FormSaveString("Orange", false);
                            break;
                        // An unrecognised channel shows a message box and logs a warning, and the
                        // save carries on with the placeholder name.
                        default:
                            MessageBox.Show("Invalid Fluorescence channel in SaveSnapshot. ");
                            EventLogger.LogMsg("Invalid Fluorescence channel in SaveSnapshot.", EventLogger.EVENTTYPE.WARN);
                            break;
                    }
                }
            } // m_bFluorescenceToolsActive
            // Non-Fluorescence
            else
                szFilename = FileIOTools.FormSaveString("", true);
            

            // Set only by the objective-confirmation step below, and passed to SaveFile as
            // saveWithOverlay.
            bool addScaleBar = false;

            // Confirmation runs only when the setting asks for it and at least one calibrated
            // objective exists. The choice is written back to the magnification combo before
            // saving, so AddExifInfo reads the confirmed objective.
            if (UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.ConfirmObjectiveOnSave.Value && FormCalibrate.g_SystemObjectives.Count > 0)
            {
                // Wait for response from dialog
                ConfirmObjective dlg = new ConfirmObjective(FormCalibrate.g_SystemObjectives);
                // The dialog opens on the objective currently selected in the magnification combo.
                dlg.SelectedIndex = tsComboMagnification.SelectedIndex;
                dlg.ShowDialog();

                tsComboMagnification.SelectedIndex = dlg.SelectedIndex;
                dlg.Dispose();

                // Add the scale bar.
                tsbtnAnnotateScale.Checked = true;
                // Checking the scale button and calling its click handler directly adds the scale
                // bar to the overlay. DoEvents then pumps pending window messages before the
                // overlay is rendered into the saved bitmap.
                tsbtnAnnotateScale_Click(this, new EventArgs());
                Application.DoEvents();
                addScaleBar = true;
            }

            // Perform the save
            if(FileIOTools.VerifySavePath(szFilename, false))
            {
                // While saving, the status label shows the full path and the name label is blank
                // until FlashSavedFileName fills it.
                tslblLastSavedFile.ForeColor = System.Drawing.SystemColors.ControlText;
                tslblLastSavedFile.Text = "Saving " + szFilename;
                tslblLastSavedFileName.Text = "";
                if(SaveFile(szFilename, addScaleBar))
                {
                    tslblLastSavedFile.ForeColor = System.Drawing.SystemColors.ControlText;
                    // On success only the folder of the saved file is shown. On failure the full
                    // path is passed and appears after the error text.
                    FlashSavedFileName(Path.GetDirectoryName(szFilename), true);
                    
                }
                else
                {
                    FlashSavedFileName(szFilename, false);
                }

                // Clear the annotations ONLY if Confirmation is enabled and has been turned on....
                if (UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.ConfirmObjectiveOnSave.Value)
                {
                    // Runs whether or not SaveFile succeeded, so the scale bar added for this save
                    // is removed from the overlay either way.
                    displayPanel.OverlayClear();
                    displayPanel.Invalidate();
                }
            }

            // Re-enable the button
            (new Action(() =>
                {
                    // Runs on a thread-pool thread through the delegate's BeginInvoke, so the
                    // one-second wait does not block the UI. The button is then updated through
                    // btnSnapshot.BeginInvoke, because WinForms controls must be changed on the
                    // thread that owns them.
                    Thread.Sleep(1000);
                    btnSnapshot.BeginInvoke(new Action(() =>
                        {
                            btnSnapshot.Enabled = true;
                            btnSnapshot.Text = "Capture Snapshot";
                        }));
                })).BeginInvoke(null, null);

            // Display updates resume here at once, while the snapshot button is still disabled for
            // about another second.
            this.m_bUpdateDisplay = true;
        }
        #endregion 
        #region Flash Saved File
        /// <summary>
        /// Method to flash text 
        /// </summary>
        /// <param name="szFileSaved"></param>
        /// <param name="SavedOK"></param>
        private void FlashSavedFileName(string szFileSaved, bool SavedOK)
        {            
            // Each branch builds a loop that runs off the UI thread and posts label changes with
            // this.BeginInvoke; the string given to opAsync becomes the argument of every posted
            // call.
            Action<string> opAsync;
            if(SavedOK)
            {
                opAsync = (s) =>
                {
                    // Three green/plain cycles of 200 ms steps: green at 200 ms, plain at 400 ms,
                    // and so on. The flash ends on the plain control colour after about 1.2
                    // seconds, with the name still shown.
                    for (int n = 0; n < 3; ++n)
                    {
                        Thread.Sleep(200);
                        this.BeginInvoke(new Action<string>((szFilename) =>
                        {
                            this.tslblLastSavedFile.BackColor = System.Drawing.Color.LightGreen;
                            this.tslblLastSavedFile.Text = "Saved File: ";
                            this.tslblLastSavedFileName.BackColor = System.Drawing.Color.LightGreen;
                            this.tslblLastSavedFileName.Text = szFilename;
                        }), s);
                        Thread.Sleep(200);
                        this.BeginInvoke(new Action<string>((szFilename) =>
                        {
                            this.tslblLastSavedFile.BackColor = SystemColors.Control;
                            this.tslblLastSavedFile.Text = "Saved File: ";
                            this.tslblLastSavedFileName.BackColor = SystemColors.Control;
                            this.tslblLastSavedFileName.Text = szFilename;
                        }), s);
                    }
                };
            }
            else
            {
                // The error flash uses 250 ms steps, so three red/plain cycles take about 1.5
                // seconds. The path is part of the status text and the name label stays empty.
                opAsync = (s) =>
                {
                    for (int n = 0; n < 3; ++n)
                    {
                        Thread.Sleep(250);
                        this.BeginInvoke(new Action<string>((szFilename) =>
                        {
                            this.tslblLastSavedFile.BackColor = System.Drawing.Color.Red;
                            this.tslblLastSavedFile.Text = "Error Saving File:"+szFilename;
                            this.tslblLastSavedFileName.Text = "";
                        }), s);
                        Thread.Sleep(250);
                        this.BeginInvoke(new Action<string>((szFilename) =>
                        {
                            this.tslblLastSavedFile.BackColor = SystemColors.Control;
                            this.tslblLastSavedFile.Text = "Error Saving File:" + szFilename;
                            this.tslblLastSavedFileName.Text = "";
                        }), s);
                    }
                };
            }
            // Starts the loop asynchronously and returns at once; callers never wait for the
            // flashing to finish.
            opAsync.BeginInvoke(szFileSaved, null, null);
        }
        #endregion              
        #region Load File
        /// <summary>
        /// Load a single file
        /// </summary>
        /// <param name="szFilename"></param>
        /// <returns></returns>
        private bool LoadFile(string szFilename)
        {
            // The annotated buffer pair must already exist; if either check fails, false is
            // returned without a message.
            if( m_ImgAnnotated == null )
                return false;

            if( m_ImgAnnotated[0] == null )
                return false;

            Bitmap temp;
            // A failed load is the only case here that shows a message box.
            if (!FileIOTools.Load(szFilename, out temp))
            {
                MessageBox.Show("Unable to load the selected image file.");
                return false;
            }

            // If the correction reports failure, _DoFlatFieldCorrection is cleared, so later loads
            // skip it; this load still continues with temp.
            if (_DoFlatFieldCorrection)
            {
                if (!_FlatFieldProcess.ApplyFlatFieldCorrection(temp))
                    _DoFlatFieldCorrection = false;
            }

            // Kill the Display from this point on, or we will crash!
            // why, you may ask?
            // Because the displayPanel holds onto a direct reference to the bitmap
            // which we are about to dispose, so whenever displayPanel gets hold of
            // the switch-over, it killed itself in order to stop anything attempting
            // to access the disposed image - therefore we lock the image to stop 
            // this from happening.

            displayPanel.LockImage();

            // Both annotated images are recreated at the loaded image's width and height with 3 as
            // the third argument, then filled with the same pixels, giving two identical buffers.
            m_ImgAnnotated[0].Create(temp.Width, temp.Height, 3);
            m_ImgAnnotated[1].Create(temp.Width, temp.Height, 3);
            m_ImgAnnotated[0].Copy(temp);
            m_ImgAnnotated[1].Copy(temp);
            // The pixels are copied, so nothing holds the loaded bitmap after this.
            temp.Dispose();

            // The pair is assigned crosswise, image 0 to panel buffer 1 and image 1 to buffer 0,
            // in the same order tsbtnAnnotatePause_Click uses.
            displayPanel.SetBuffer(1, m_ImgAnnotated[0].m_Bitmap);
            displayPanel.SetBuffer(0, m_ImgAnnotated[1].m_Bitmap);

            // Releases the lock taken before the buffers were replaced; every buffer swap in this
            // file sits between LockImage and ReleaseImage.
            displayPanel.ReleaseImage();

            // May replace the objective list from the file's EXIF text, unless a camera is
            // connected, in which case ReadExifData returns at once.
            ReadExifData(szFilename);

            return true;
        }
        #endregion
        #region Save File
        /// <summary>
        /// Save a single file
        /// </summary>
        /// <param name="szFilename"></param>
        /// <param name="saveWithOverlay"></param>
        /// <returns></returns>
        private bool SaveFile(string szFilename, bool saveWithOverlay = false)
        {
            // Get the page to save...
            m_DispSemaphore.WaitOne();

            // The panel has buffers 0 and 1, so the front buffer is the one that is not the back
            // buffer: back 0 gives front 1, and back 1 gives front 0. The semaphore taken above is
            // released on each of the three return paths below.
            int frontBuffer = 1 - displayPanel.BackBuffer();
            Bitmap toSave = m_ImgDisp[frontBuffer].m_Bitmap;

            // The bitmap is chosen in layers. The front display buffer is replaced by the
            // composite when fluorescence is licensed, a composite exists and composite display
            // mode is set, and it is replaced again by annotated image 0 while annotating.
            if (this.m_bFluorescenceLicensed)
            {
                // If we are compositing and the active option is compositing, then save that
                if(_FlouroCompositor.CompositeImage != null)
                {
                    // An existing composite is used only in composite display mode; single-channel
                    // modes save the display buffer.
                    if( UserSettings.Settings<CaptureUserSettings.Settings>.Current.FluoroChannel.FluroDisplayMode.Value == (int)FLUORO_DISPLAY_MODE.FLUORO_MODE_COMPOSITE)
                        toSave = _FlouroCompositor.CompositeImage.m_Bitmap;
                }
            }

            if (m_bIsAnnotating && m_ImgAnnotated != null)
            {
                toSave = m_ImgAnnotated[0].m_Bitmap;
                // In annotation mode the overlay shapes are rendered onto annotated image 0 before
                // it is written.
                displayPanel.OverlayRenderToBitmap(toSave);                
            }

            // This is how the objective-confirmation path gets the scale bar into the file even
            // outside annotation mode.
            if (saveWithOverlay)
                displayPanel.OverlayRenderToBitmap(toSave);

            // Only the Jpeg setting writes JPEG; every other save-format value writes TIFF. In
            // both cases the EXIF text is added after the file exists, and an exception from
            // either step releases the semaphore, shows the message and returns false.
            if (UserSettings.Settings<CaptureUserSettings.Settings>.Current.SaveOptions.File.SaveFormat.Value == CaptureUserSettings.Settings.SaveFormat.FileType.Jpeg)
            {
                try
                {
                    FileIOTools.SaveJPG(szFilename, toSave);
                    AddExifInfo(szFilename);
                }
                catch (Exception ex)
                {
                    m_DispSemaphore.Release();
                    MessageBox.Show("Problem saving JPEG. Message:" + ex.Message);
                    return false;
                }
            }
            else
            {
                try
                {
                    FileIOTools.SaveTIFF(szFilename, toSave);
                    AddExifInfo(szFilename);
                }
                catch (Exception ex)
                {
                    m_DispSemaphore.Release();
                    MessageBox.Show("Problem saving TIFF. Message:" + ex.Message);
                    return false;
                }
            }
            
            m_DispSemaphore.Release();
            return true;
        }
        #endregion
        #region Add Exif Info
        /// <summary>
        /// Add EXIF info to saved files.
        /// </summary>
        /// <param name="szFilename"></param>
        private void AddExifInfo(string szFilename)
        {
            // These are the EXIF UserComment and MakerNote tag ids; both receive the same text
            // below.
            const int PropertyTagExifUserComment = 0x9286;
            const int PropertyTagExifMakerNote = 0x927C;
            Encoding textConverter = Encoding.UTF8;
            PropertyItem propItem = null;
            string tmp;
            
            // Grab the selected objective
            Objective objective = (Objective)tsComboMagnification.SelectedItem;

            // With no objective selected, the file is left as written, without EXIF text.
            if (objective == null)
                return;
            
		    // For example, an objective named 40x with 0.25 microns per pixel and magnification 40
		    // gives "Objective=40x Scale=0.25 Magnification=40", the space- and '='-separated form
		    // that ReadExifData parses.
		    tmp = "Objective=" + objective.Name + " Scale=" + objective.MicronsPerPixel 
			    + " Magnification=" + objective.Magnification;

		    Trace.WriteLine("AddExifInfo to "+szFilename);
		    Trace.WriteLine(tmp);

            // Tiff has to be accessed differently as it is readonly...
            string tempTIFF = Path.GetTempPath() + System.Guid.NewGuid().ToString() + Path.GetExtension(szFilename);
            // A GDI+ Bitmap opened from a file keeps that file locked. The image is therefore
            // opened from a copy with a unique temporary name and the same extension, which leaves
            // szFilename free to be overwritten below.
            File.Copy(szFilename, tempTIFF, true);
            using (Bitmap bmp = new Bitmap(tempTIFF))
            {

                try
                {
                    // If the image already has a UserComment, that item is reused and only its
                    // value and length are replaced.
                    propItem = bmp.GetPropertyItem(PropertyTagExifUserComment);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("AddExifInfo " + ex.Message);
                }
		        
                // GetPropertyItem throws when the tag is absent, so propItem stays null. The first
                // existing property item is then reused as a template, or a new one when the image
                // has none (a JPEG saved by libgdiplus).
                if(propItem == null)
                {
                    // Invent one... (e.g. for Tiff)
                    propItem = bmp.PropertyItems.Length > 0 ? bmp.PropertyItems[0] : (PropertyItem)Activator.CreateInstance(typeof(PropertyItem), true);
                    propItem.Id = PropertyTagExifUserComment;
                    // Type 2 is the GDI+ ASCII property type.
                    propItem.Type = 2;
                }
                // The text is encoded as UTF-8 with a trailing zero byte, and Len counts that byte
                // too; ConvertByteArrayToString strips it again when the text is read back.
                propItem.Value = textConverter.GetBytes(tmp + "\0");
                propItem.Len = propItem.Value.Length;
                bmp.SetPropertyItem(propItem);

                // The same PropertyItem object is given the MakerNote id and set a second time, so
                // both tags carry identical bytes.
                propItem.Id = PropertyTagExifMakerNote;
                bmp.SetPropertyItem(propItem);
                // The bitmap loaded from the temporary copy is written back to the original path.
                ZENNERIO.GdiBitmap.Save(bmp, szFilename);
            }
            // The temporary copy is deleted only after the using block has disposed the bitmap
            // that held it open.
            File.Delete(tempTIFF);
        }
        #endregion
        #region Read Exif Data
        /// <summary>
        /// Read the exif object info from the given filename and update the objective list if none exists
        /// </summary>
        /// <param name="fileName"></param>
        private void ReadExifData(string fileName)
        {
            const int PropertyTagExifUserComment = 0x9286;
            PropertyItem propItem = null;
            PropertyItem propItem2 = null;
            string tmp;

            // While a camera is connected, the objective list is never changed by loaded images.
            if(m_CapMngr.IsConnected())
                return;

            // The image is opened directly from fileName and closed by the using block on every
            // path, including the early return.
            using(Bitmap bmp = new Bitmap(fileName))
            {                
                try
                {
                    // Both tags must be present. A missing one makes GetPropertyItem throw, and
                    // the method returns without changing anything. Files written by AddExifInfo
                    // carry both tags with the same text.
                    propItem = bmp.GetPropertyItem(PropertyTagExifUserComment);
                    propItem2 = bmp.GetPropertyItem(0x927C);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("AddExifInfo " + ex.Message);
                    return;
                }

                // The UserComment is only traced; tmp is then overwritten with the MakerNote text,
                // which is the text actually parsed.
                tmp = ConvertByteArrayToString(propItem.Value);
            
                Trace.WriteLine("EXIF Comment = "+tmp);

                tmp = ConvertByteArrayToString(propItem2.Value);

                Trace.WriteLine("EXIF Data = "+tmp);

                // Parse the string...
                string objName = "";
                // Any key missing from the text keeps its default of 1, so text without a Scale
                // entry gives 1.0 as the reciprocal below.
                double objScale = 1;
                double objMagnification = 1;

                // The MakerNote text is split on spaces and then each piece on '='. For example,
                // "Objective=x10 Scale=0.5 Magnification=10" gives a name of x10, a scale of 0.5
                // and a magnification of 10. A piece without '=' matches no key and is skipped.
                string[] myBunchOfData = tmp.Split(new char[]{' '});
                foreach(string s in myBunchOfData)
                {
                    string[] pair = s.Split(new char[]{'='});
                    // Keys are compared exactly and case-sensitively; for example, "scale=0.5"
                    // would not match.
                    if(pair[0] == "Objective")
                        objName = pair[1];

                    if(pair[0] == "Scale")
                        objScale = double.Parse(pair[1]);

                    if(pair[0] == "Magnification")
                        objMagnification = double.Parse(pair[1]);

                }
                Trace.WriteLine("ReadEXIFData");
                Trace.WriteLine("Objective = "+objName+" scale "+objScale+"magnification"+objMagnification);
                
			    // Update the objectives.                
			    Objective newObject = new Objective(objName, objMagnification, 1.0 / objScale);
			    // The objective is built with the reciprocal of the stored scale, so Scale=0.5
			    // gives 2.0. The shared list is then reduced to this single objective before
			    // UpdateObjectiveList(true) refreshes the magnification combo.
			    FormCalibrate.g_SystemObjectives.Clear();
			    FormCalibrate.g_SystemObjectives.Add(newObject);
			    UpdateObjectiveList(true);
            }
        }
        #endregion
        #region Convert Byte Array To String
        /// <summary>
        /// Convert a byte array to a string
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string ConvertByteArrayToString(byte[] value)
        {
            // Zero bytes are dropped and the rest is read as UTF-8, as AddExifInfo writes it.
            // ASCII text reads the same either way.
            return Encoding.UTF8.GetString(value).Replace("\0", "");
        }
        #endregion
        #region MirrorX CheckChanged
        /// <summary>
        /// Mirror the display across the X-Axis
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbMirrorX_CheckedChanged(Object sender, EventArgs e)
        {
            // Only stores the check state in m_bMirrorX; nothing is redrawn here.
            m_bMirrorX = cbMirrorX.Checked;
        }
        #endregion
        #region MirrorY CheckChanged
        /// <summary>
        /// Mirror the display across the Y-Axis
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbMirrorY_CheckedChanged(Object sender, EventArgs e)
        {
            // Only stores the check state in m_bMirrorY; nothing is redrawn here.
            m_bMirrorY = cbMirrorY.Checked;
        }
        #endregion
        #region btnFit Click
        /// <summary>
        /// Zoom to fit the display
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnZoomFit_Click(System.Object sender, System.EventArgs e)
        {
            // Single-image mode zooms the main panel, and comparison modes zoom the dual display.
            // ZoomToFit is called twice in a row on whichever is active, and UpdateGUI then
            // refreshes the controls.
            if(m_nDisplaymode == ImageComparisonMode.ImageComparisonOff)
            {
                this.displayPanel.ZoomToFit();
                this.displayPanel.ZoomToFit();
            }
            else
            {
                this.dualDisplay1.ZoomToFit();
                this.dualDisplay1.ZoomToFit();
            }
            this.UpdateGUI();
        }
        #endregion
        #region btnIn Click
        /// <summary>
        /// Zoom in
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIn_Click(System.Object sender, System.EventArgs e)
        {
            if(m_nDisplaymode == ImageComparisonMode.ImageComparisonOff)
            {
                // Zoom grows by ZoomIncrement percent and is truncated to int. At zoom 90 with an
                // increment of 25, 90 × 1.25 = 112.5, which becomes 112.
                this.displayPanel.Zoom = (int)(this.displayPanel.Zoom * (1f + this.displayPanel.ZoomIncrement / 100f));
            }
            else
            {
                this.dualDisplay1.ZoomIn();
            }
            this.UpdateGUI();
        }
        #endregion
        #region btnOut Click
        /// <summary>
        /// Zoom out
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOut_Click(System.Object sender, System.EventArgs e)
        {
            if(m_nDisplaymode == ImageComparisonMode.ImageComparisonOff)
            {
                // Zooming out divides by the same factor: with an increment of 25, 125 / 1.25 =
                // 100 and 100 / 1.25 = 80, each truncated to int. Comparison mode uses the dual
                // display's own ZoomOut.
                this.displayPanel.Zoom = (int)(this.displayPanel.Zoom / (1f + this.displayPanel.ZoomIncrement / 100f));
            }
            else
            {
                this.dualDisplay1.ZoomOut();
            }
            this.UpdateGUI();
        }
        #endregion
        #region comboCameraMode SelectedIndexChanged
        /// <summary>
        /// Switch camera modes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboCameraMode_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // Can't update during timelapse or video capture 
            if (m_bCapturingTimelapseSequence || m_bCapturingVideo)
                return;
         
            // Nothing to set...
            if(this.m_CapMngr == null)
                return;

            // Stop display, restart later...
            this.m_CapMngr.Device(0).Stop();

            // wait for the semaphore...
            if(this.m_DispSemaphore.WaitOne(1000))
                this.m_DispSemaphore.Release();

            // Before this point device 0 is stopped, and the semaphore wait of up to one second is
            // followed by an immediate release; on a timeout the mode is changed anyway. Combo
            // indexes 0, 1 and 2 set sensor mode values 0, 1 and 7. Any other index leaves the
            // mode as it was but still restarts the grab.
            switch(this.comboCameraMode.SelectedIndex)
            {
                case (0):
                    this.m_CapMngr.Device(0).SetCamParameter(VXCAMPARAM.VXCP_SENSOR_MODE, 0);
                    break;
                case (1):
                    this.m_CapMngr.Device(0).SetCamParameter(VXCAMPARAM.VXCP_SENSOR_MODE, 1);
                    break;
                case (2):
                    this.m_CapMngr.Device(0).SetCamParameter(VXCAMPARAM.VXCP_SENSOR_MODE, 7);
                    break;
                default:
                    break;
            }            

            // After a 25 ms pause, m_bRequireRefit is set before grabbing restarts, and the method
            // then blocks the UI thread for another 100 ms.
            Thread.Sleep(25);
            m_bRequireRefit = true;
            this.m_CapMngr.Device(0).StartGrab();
            Thread.Sleep(100);
        }
        #endregion
        #region tbAutoExposureTarget Scroll
        private void tbAutoExposureTarget_Scroll(object sender, EventArgs e)
        {
            

        }
        #endregion
        #region tbAutoExposureTarget Change
        private void tbAutoExposureTarget_ValueChanged(Object sender, EventArgs e)
        {
            // A null manager or device returns quietly, and any exception from the camera call is
            // caught and discarded. The slider value is passed to the camera unchanged.
            try
            {
                if (this.m_CapMngr == null)
                    return;

                if (this.m_CapMngr.Device(0) == null)
                    return;

                this.m_CapMngr.Device(0).SetCamParameter(VXCAMPARAM.VXCP_AUTOEXPOSURETGT_CUR, tbAutoExposureTarget.Value);
            }
            catch(Exception)
            {
            }
        }
        #endregion
        #region btnFullscreen Click
        /// <summary>
        /// Toggle fullscreen on clicking the maximise button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFullscreen_Click(System.Object sender, System.EventArgs e)
        {
            // Shares ToggleFullscreen with the unmaximise button.
            ToggleFullscreen();
        }
        #endregion
        #region MainForm SizeChanged
        /// <summary>
        /// Display splitter size...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MainForm_SizeChanged(object sender, EventArgs e)
        {
            // Only a Normal window reopens the left panel. Leaving fullscreen through
            // ToggleFullscreen does not change WindowState, so a maximised window stays maximised.
            if (this.WindowState == FormWindowState.Normal)
                splitContainer1.Panel1Collapsed = false;
        }
        #endregion
        #region btnUnmaximise Click
        /// <summary>
        /// Unmaximise button clicked event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUnmaximise_Click(object sender, EventArgs e)
        {
            ToggleFullscreen();
        }
        #endregion
        #region Toggle Fullscreen
        /// <summary>
        /// Switch to fullscreen mode
        /// </summary>
        private void ToggleFullscreen()
        {
            // m_bIsFullScreen decides the direction, and btnUnmaximise shows image 1 in fullscreen
            // and image 0 otherwise. Both directions hide the bottom tool panel and refit both
            // displays to the new area.
            if (this.m_bIsFullScreen)
            {
                this.splitContainer1.Panel1Collapsed = false;
                this.splitContainerMainDisplay.Panel2Collapsed = false;
                this.toolStripContainerMain.LeftToolStripPanelVisible = true;
                this.toolStripContainerMain.BottomToolStripPanelVisible = false;
                this.displayPanel.ZoomToFit();
                this.dualDisplay1.ZoomToFit();
                this.btnUnmaximise.ImageIndex = 0;
                this.m_bIsFullScreen = false;
            }
            else
            {
                this.WindowState = FormWindowState.Maximized;
                this.splitContainer1.Panel1Collapsed = true;				
                this.splitContainerMainDisplay.Panel2Collapsed = true;
                this.toolStripContainerMain.LeftToolStripPanelVisible = false;
                this.toolStripContainerMain.BottomToolStripPanelVisible = false;                

                this.displayPanel.ZoomToFit();
                this.dualDisplay1.ZoomToFit();
                this.btnUnmaximise.ImageIndex = 1;
                this.m_bIsFullScreen = true;
            }
        }
        #endregion
        #region contextMenuStripDisplay Opening
        private void contextMenuStripDisplay_Opening(object sender, CancelEventArgs e)
        {
        }
        #endregion
        #region toolStripMenuItemNearestNeighbour Click
        /// <summary>
        /// Set interpolation method to high speed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemNearestNeighbour_Click(object sender, EventArgs e)
        {
            // Sets the panel's interpolation and stores the same mode in the settings.
            this.displayPanel.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            // The stored code is the System.Drawing.Drawing2D.InterpolationMode value.
            UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.nDisplayQualityMode.Value = (int)System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
        }
        #endregion
        #region toolStripMenuItemBilinear Click
        /// <summary>
        /// Set interpolation method to high quality
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItemBilinear_Click(object sender, EventArgs e)
        {
            // Same as the nearest-neighbour item, but with HighQualityBilinear.
            this.displayPanel.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;            
            UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.nDisplayQualityMode.Value = (int)System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
        }
        #endregion
        #region timerStatsUpdate Tick
        /// <summary>
        /// Timer to pull UI statistics from camera registers
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerStatsUpdate_Tick(object sender, EventArgs e)
        {   
            
            // Only with a fluorescence licence does the status label show the histogram settings,
            // for example "Histogram B:10 - C:20" for brightness 10 and contrast 20. Otherwise
            // each tick does nothing.
            if(m_bFluorescenceLicensed)
            {
                string str = "Histogram B:";
                str += CaptureUserSettings.Settings.CameraSettingsModule.Current.HistBrightness.Value.ToString();
                str += " - C:";
                str += CaptureUserSettings.Settings.CameraSettingsModule.Current.HistContrast.Value.ToString();

                lblStatusErr.Text = str;
            }            
        }
        #endregion
        #region Measurement Tab
        #region Initialise Annotation UI
        /// <summary>
        /// Init annotation UI
        /// </summary>
        void InitAnnotationUI()
        {
            ComboBox c;
            int i;

            // Create line types
            c = tsComboLine.ComboBox;
            // Fixed-height owner-drawn DropDownList combos: ComboBoxLine_DrawItem and
            // ComboBoxColour_DrawItem draw the entries, and the user can only pick existing items.
            c.DrawMode = DrawMode.OwnerDrawFixed;
            c.DrawItem += new DrawItemEventHandler(ComboBoxLine_DrawItem);
            c.DropDownStyle = ComboBoxStyle.DropDownList;
            c.ItemHeight = 15;
            // Nine entries, the integers 1 to 9, so index 0 holds 1.
            for (i = 1; i < 10; ++i)
                c.Items.Add(i);

            c = tscomboColour.ComboBox;
            c.DrawMode = DrawMode.OwnerDrawFixed;
            c.DrawItem += new DrawItemEventHandler(ComboBoxColour_DrawItem);
            c.DropDownStyle = ComboBoxStyle.DropDownList;
            c.ItemHeight = 15;

            // Create rainbow of colours to choose from.
            for (i = 0; i <= 13; ++i)
            {
                // Fourteen colours at indexes 0 to 13: white, black, then RGB steps starting at
                // pure blue (index 2) and running through cyan, green, yellow and red to magenta
                // and beyond.
                switch (i)
                {
                    case 0: c.Items.Add(Color.White); break;
                    case 1: c.Items.Add(Color.Black); break;
                    case 2: c.Items.Add(Color.FromArgb(0, 0, 255)); break;
                    case 3: c.Items.Add(Color.FromArgb(0, 128, 255)); break;
                    case 4: c.Items.Add(Color.FromArgb(0, 255, 255)); break;
                    case 5: c.Items.Add(Color.FromArgb(0, 255, 128)); break;
                    case 6: c.Items.Add(Color.FromArgb(0, 255, 0)); break;
                    case 7: c.Items.Add(Color.FromArgb(128, 255, 0)); break;
                    case 8: c.Items.Add(Color.FromArgb(255, 255, 0)); break;
                    case 9: c.Items.Add(Color.FromArgb(255, 128, 0)); break;
                    case 10: c.Items.Add(Color.FromArgb(255, 0, 0)); break;
                    case 11: c.Items.Add(Color.FromArgb(255, 0, 128)); break;
                    case 12: c.Items.Add(Color.FromArgb(255, 0, 255)); break;
                    case 13: c.Items.Add(Color.FromArgb(128, 0, 255)); break;
                    default: break;
                }
                
            }

            // Initialise font sizes
            tscomboFontSize.Items.Add(12);
            // Ten font sizes from 12 to 72, so index 0 is 12.
            tscomboFontSize.Items.Add(14);
            tscomboFontSize.Items.Add(18);
            tscomboFontSize.Items.Add(24);
            tscomboFontSize.Items.Add(32);
            tscomboFontSize.Items.Add(40);
            tscomboFontSize.Items.Add(48);
            tscomboFontSize.Items.Add(56);
            tscomboFontSize.Items.Add(64);
            tscomboFontSize.Items.Add(72);

            // Update objective list
            UpdateObjectiveList(false);
            
            // Select the settings if they were stored in XML
            try
            {
                // The stored indexes are applied directly, and an out-of-range value makes
                // ComboBox.SelectedIndex throw. The catch then sets defaults (first font size,
                // first line width, colour 2, which is blue, first unit, bold off) and tells the
                // user. Font size and line width are selected only on that path.
                tscomboColour.SelectedIndex = UserSettings.Settings<CaptureUserSettings.Settings>.Current.Annotations.nAnnotateColorSelection.Value;
                tscomboUnits.SelectedIndex = UserSettings.Settings<CaptureUserSettings.Settings>.Current.Annotations.nAnnotateUnitSelection.Value;
            }
            catch
            {   
                // Set some defaults
                tscomboFontSize.SelectedIndex = 0;
                tsComboLine.ComboBox.SelectedIndex = 0;
                tscomboColour.SelectedIndex = 2;
                tscomboUnits.SelectedIndex = 0;
                this.tsbtnFontBold.Checked = false;
                MessageBox.Show("Unable to load Annotation options.");
            }
        }
        #endregion
        #region Disable Annotation Buttons
        /// <summary>
        /// Disable buttons
        /// </summary>
        void DisableAnnotationButtons()
        {
            // The annotation strip, load and pause stay enabled, so an image can still be loaded
            // or annotation mode entered. All drawing tools, the option strips and the histogram
            // strip are disabled, and the tool buttons are unchecked.
            tstripAnnotation.Enabled = true;
            tsbtnAnnotateLoad.Enabled = true;
            tsbtnAnnotateSave.Enabled = false;
            tsbtnAnnotatePause.Enabled = true;
            tsbtnAnnotateArrow.Enabled = false;
            tsbtnAnnotateCircle.Enabled = false;
            tsbtnAnnotateClear.Enabled = false;
            tsbtnClearLast.Enabled = false;
            tsbtnAnnotateDrawLine.Enabled = false;
            tsbtnAnnotateRectangle.Enabled = false;
            tsbtnAnnotateGrid.Enabled = false;
            tsbtnAnnotateScale.Enabled = false;
            tsbtnAnnotateText.Enabled = false;
            tsbtnAnnotateCount.Enabled = false;
            tsbtnAnnotateCount.Checked = false;
            toolStripFontOptions.Enabled = false;
            toolStripAnnotationOptions.Enabled = false;
            toolStripScalebar.Enabled = false;
            this.tstripHistogram.Enabled = false;
            tsbtnAnnotationOptions.Enabled = false;

           
            // uncheck the buttons
            tsbtnAnnotateDrawLine.Checked = false;
            tsbtnAnnotateArrow.Checked = false;
            tsbtnAnnotateCircle.Checked = false;
            tsbtnAnnotateRectangle.Checked = false;
            tsbtnAnnotateGrid.Checked = false;
            tsbtnAnnotateText.Checked = false;
            tsbtnAnnotateCount.Checked = false;
        }
        #endregion
        #region Enable Annotation Buttons
        /// <summary>
        /// Enable buttons
        /// </summary>
        void EnableAnnotationButtons()
        {
            // Enables every control that DisableAnnotationButtons turns off, without changing any
            // checked state.
            tstripAnnotation.Enabled = true;
            tsbtnAnnotateLoad.Enabled = true;
            tsbtnAnnotateSave.Enabled = true;
            tsbtnAnnotatePause.Enabled = true;
            tsbtnAnnotateArrow.Enabled = true;
            tsbtnAnnotateCircle.Enabled = true;
            tsbtnAnnotateClear.Enabled = true;
            tsbtnClearLast.Enabled = true;
            tsbtnAnnotateDrawLine.Enabled = true;
            tsbtnAnnotateRectangle.Enabled = true;
            tsbtnAnnotateGrid.Enabled = true;
            tsbtnAnnotateScale.Enabled = true;
            tsbtnAnnotateText.Enabled = true;
            tsbtnAnnotateCount.Enabled = true;
            toolStripFontOptions.Enabled = true;
            toolStripAnnotationOptions.Enabled = true;
            toolStripScalebar.Enabled = true;
            this.tstripHistogram.Enabled = true;
            tsbtnAnnotationOptions.Enabled = true;
        }
        #endregion
        #region Pause Button Clicked
        /// <summary>
        /// Handle pausing / resuming capture
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnAnnotatePause_Click(object sender, EventArgs e)
        {
            // A checked Pause button means entering annotation mode: live updates stop, the change
            // flag resets, and the current image is frozen into the annotated pair.
            if (tsbtnAnnotatePause.Checked)
            {
                // Clean toolstrip button state
                m_bIsAnnotating = true;
                this.m_bUpdateDisplay = false;
                this._AnnotationHasChangedSinceLastSave = false;
                tsbtnAnnotatePause.Image = imageListAnnotate.Images[1];
                EnableAnnotationButtons();

                // Prevent the display from flickering if saving the buffer interferes with the display
                displayPanel.LockImage();

                // Create annotation buffer...
                if (m_ImgDisp[0].Width() > 0)
                {
                    // Both annotated images take m_ImgDisp[0]'s size and pixels. When that image
                    // has zero width this block is skipped and the panel keeps its current
                    // buffers.
                    m_ImgAnnotated[0].Create(m_ImgDisp[0].Width(), m_ImgDisp[0].Height(), 3);
                    m_ImgAnnotated[1].Create(m_ImgDisp[0].Width(), m_ImgDisp[0].Height(), 3);

                    // Copy in the back buffer so annotations can be loaded/saved in COLOUR MODE
                    m_ImgAnnotated[0].Copy(m_ImgDisp[0]);
                    m_ImgAnnotated[1].Copy(m_ImgDisp[0]);

                    // The stored brightness and contrast stretch is applied to both copies before
                    // they go to the panel.
                    Int32 nContrastStretch = UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.nHistContrast.Value;
                    Int32 nBrightStretch = UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.nHistBrightness.Value;
                    m_ImgAnnotated[0].HistStretch(nBrightStretch, nContrastStretch);
                    m_ImgAnnotated[1].HistStretch(nBrightStretch, nContrastStretch);

                    // Same crosswise order as LoadFile: image 0 to buffer 1, image 1 to buffer 0.
                    displayPanel.SetBuffer(1, m_ImgAnnotated[0].m_Bitmap);
                    displayPanel.SetBuffer(0, m_ImgAnnotated[1].m_Bitmap);

                }

                displayPanel.ReleaseImage();
                UpdateDisplay();
            }
            else
            {
                // An unchecked button means leaving annotation mode, and unsaved changes are asked
                // about first. Yes saves through DoAnnotateImageSave and then carries on, even if
                // that save dialog is cancelled or the save fails.
                if (this._AnnotationHasChangedSinceLastSave)
                {
                    DialogResult result = MessageBox.Show("Action will clear annotations.  Save annotated image before continuing?", "Annotation Module", MessageBoxButtons.YesNoCancel);
                    // Cancel stays paused, so the Pause button is checked again.
                    if (result == System.Windows.Forms.DialogResult.Cancel)
                    { tsbtnAnnotatePause.Checked = true; return; }
                    if (result == System.Windows.Forms.DialogResult.Yes)
                        DoAnnotateImageSave();
                }

                // Clean toolbutton state
                
 
                displayPanel.OverlayClear();
                
                // The overlay is already cleared here, so the live view returns without shapes.
                DisableAnnotationButtons();
                tsbtnAnnotatePause.Image = imageListAnnotate.Images[0];

                m_bIsAnnotating = false;
                m_bUpdateDisplay = true;

                // Prevent the display from flickering if saving the buffer interferes with the display
                displayPanel.LockImage();
                // The live pair is restored in straight order, image 1 to buffer 1 and image 0 to
                // buffer 0.
                displayPanel.SetBuffer(1, m_ImgDisp[1].m_Bitmap);
                displayPanel.SetBuffer(0, m_ImgDisp[0].m_Bitmap);
                displayPanel.ReleaseImage();
            }

            UpdateGUI();
        }
        #endregion
        #region Clear Clicked
        /// <summary>
        /// Clear all overlay annotations
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnAnnotateClear_Click(object sender, EventArgs e)
        {
            // Removes every overlay shape, and Invalidate repaints the panel without them.
            displayPanel.OverlayClear();
            displayPanel.Invalidate();
        }
        #endregion
        #region ClearLast Clicked
        /// <summary>
        /// Clear the last shape to be added to the overlay
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnClearLast_Click(object sender, EventArgs e)
        {
            // Removes only the most recently added shape.
            displayPanel.OverlayClearLast();
            displayPanel.Invalidate();
        }
        #endregion
        #region Load Clicked
        /// <summary>
        /// Load an image for annotation
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnAnnotateLoad_Click(object sender, EventArgs e)
        {

            // The live display is paused while the dialog is open; a cancel turns updates back on
            // and changes nothing else.
            m_bUpdateDisplay = false;

            if (DialogResult.OK != openFileDialog.ShowDialog())
            {
                m_bUpdateDisplay = true;
                return;
            }

            // Annotations are cleared only after a file has been chosen.
            ClearAnnotations();

            bool bWasAnnotating = m_bIsAnnotating;
            // m_bIsAnnotating is set before loading so that a later SaveFile picks annotated image
            // 0, which LoadFile fills. The previous value is kept for a failed load.
            m_bIsAnnotating = true;
            tsbtnAnnotateSave.Enabled = false;
            if (LoadFile(openFileDialog.FileName))
            {
                // On success, live updates stay off, the loaded name becomes the default save name
                // and the window title, and the image is fitted to the panel.
                this.saveFileDialog.FileName = Path.GetFileName(openFileDialog.FileName);
                this.Text = "Gallafen -" + Path.GetFileName(openFileDialog.FileName);

                EnableAnnotationButtons();
                displayPanel.ZoomToFit();
                tsbtnAnnotateSave.Enabled = true;
            }
            else
            {
                // A failed load goes back to the mode it started from: the live view updates
                // again unless an image was already being annotated.
                m_bIsAnnotating = bWasAnnotating;
                m_bUpdateDisplay = !bWasAnnotating;
                tsbtnAnnotateSave.Enabled = bWasAnnotating;
            }
        }
        #endregion
        #region Save Clicked
        /// <summary>
        /// Save the annotated image
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnAnnotateSave_Click(object sender, EventArgs e)
        {
            DoAnnotateImageSave();
        }
        #endregion
        #region Annotated Image Save
        /// <summary>
        /// Handle saving the current display
        /// </summary>
        private void DoAnnotateImageSave()
        {
            // FileDialog.FilterIndex is 1-based while the stored save format starts at 0, so
            // format 0 selects the first filter. After the dialog the choice is stored back with 1
            // subtracted.
            saveFileDialog.FilterIndex = UserSettings.Settings<CaptureUserSettings.Settings>.Current.SaveOptions.File.SaveFormat.Value + 1;
            // A cancelled dialog saves nothing and leaves _AnnotationHasChangedSinceLastSave as it
            // was.
            if (DialogResult.OK != saveFileDialog.ShowDialog())
                return;
            
            bool addScaleBar = false;

            // The same objective confirmation and scale bar step as SaveSnapshot, so SaveFile
            // receives true for saveWithOverlay.
            if (UserSettings.Settings<CaptureUserSettings.Settings>.Current.Main.ConfirmObjectiveOnSave.Value && FormCalibrate.g_SystemObjectives.Count > 0)
            {
                ConfirmObjective dlg = new ConfirmObjective(FormCalibrate.g_SystemObjectives);
                dlg.SelectedIndex = tsComboMagnification.SelectedIndex;
                dlg.ShowDialog();

                tsComboMagnification.SelectedIndex = dlg.SelectedIndex;
                dlg.Dispose();

                // Add the scale bar
                tsbtnAnnotateScale.Checked = true;
                tsbtnAnnotateScale_Click(this, new EventArgs());
                // Since we opened a modal,
                // gotta make sure those pesky display
                // updates are handled...
                Application.DoEvents();
                addScaleBar = true;
            }

            // Save image
            UserSettings.Settings<CaptureUserSettings.Settings>.Current.SaveOptions.File.SaveFormat.Value = saveFileDialog.FilterIndex - 1;
            // The save button is disabled while SaveFile runs and enabled again whatever the
            // result.
            this.tsbtnAnnotateSave.Enabled = false;
            if (SaveFile(saveFileDialog.FileName, addScaleBar))
            {
                this.Text = "Gallafen -" + Path.GetFileName(saveFileDialog.FileName);
                // The changed flag is cleared only when the save succeeded.
                _AnnotationHasChangedSinceLastSave = false;
            }
            this.tsbtnAnnotateSave.Enabled = true;
        }
        #endregion
        #region Line Clicked
        /// <summary>
        /// Adding annotation line selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnAnnotateDrawLine_Click(object sender, EventArgs e)
        {
            // When the click has left the button unchecked, only the cursors go back to default.
            // Otherwise line drawing becomes the only checked tool of the seven, and the panel
            // shows a cross cursor.
            if (!tsbtnAnnotateDrawLine.Checked)
            {
                this.Cursor = Cursors.Default;
                displayPanel.Cursor = Cursors.Default;
            }
            else
            {
                tsbtnAnnotateDrawLine.Checked = true;
                tsbtnAnnotateArrow.Checked = false;
                tsbtnAnnotateCircle.Checked = false;
                tsbtnAnnotateRectangle.Checked = false;
                tsbtnAnnotateGrid.Checked = false;
                tsbtnAnnotateText.Checked = false;
                tsbtnAnnotateCount.Checked = false;
                displayPanel.Cursor = Cursors.Cross;
            }
        }
        #endregion
        #region Arrow Clicked
        /// <summary>
        /// Adding annotation arrow selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnAnnotateArrow_Click(object sender, EventArgs e)
        {
            // Works like the line tool: checking the arrow unchecks the other six tools and sets
            // the cross cursor.
            if (!tsbtnAnnotateArrow.Checked)
            {
                this.Cursor = Cursors.Default;
                displayPanel.Cursor = Cursors.Default;
            }
            else
            {
                tsbtnAnnotateDrawLine.Checked = false;
                tsbtnAnnotateArrow.Checked = true;
                tsbtnAnnotateCircle.Checked = false;
                tsbtnAnnotateRectangle.Checked = false;
                tsbtnAnnotateGrid.Checked = false;
                tsbtnAnnotateText.Checked = false;
                tsbtnAnnotateCount.Checked = false;
                displayPanel.Cursor = Cursors.Cross;
            }
        }        
        #endregion
        #endregion
    }
}
