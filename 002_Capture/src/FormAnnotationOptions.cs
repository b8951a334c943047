/*
 * Shows and edits annotation, scale bar, grid, histogram and measurement options, pushing each
 * change out as soon as a control changes. On Load, InitAnnotationUI fills the combo boxes and
 * selects values read from the shared Settings<CaptureUserSettings.Settings>.Current store, from
 * the main form, or from the objective passed in. If a read fails, the whole block falls back to
 * fixed defaults. Each change handler then writes straight back: some to MainForm properties, some
 * to settings, and the grid handlers to settings and also to the objective when one is given.
 * Because the handlers are attached before Load, every selection made during initialisation writes
 * its value back too.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using UserSettings;
using CaptureUserSettings;
using static ZENNERIO.Overlay;

namespace Capture {

    public partial class FormAnnotationOptions : Form {

        /// <summary>
        /// Receives most live changes and is dereferenced by most handlers, so it must not be null.
        /// </summary>
        MainForm                _mainForm;
        /// <summary>
        /// May be null. Then the grid values are read from settings only, and written back to
        /// settings only.
        /// </summary>
        Objective               _ObjectiveToConfigure;



        /// <summary>
        /// The designer code sets starting values such as the grid counts before it attaches their
        /// change handlers, so those starting values raise no handler call here.
        /// </summary>
        public FormAnnotationOptions(MainForm mainForm, Objective Obj ) {
            _mainForm = mainForm;
            _ObjectiveToConfigure = Obj;
            InitializeComponent();
        }


        /// <summary>
        /// Initialisation runs here rather than in the constructor. By now every change handler is
        /// attached, so each value selected in InitAnnotationUI is immediately pushed back to
        /// MainForm or to settings.
        /// </summary>
        private void FormAnnotationOptions_Load(object sender, EventArgs e) {

            InitAnnotationUI();
        }

        private void InitAnnotationUI() {

            // Both line boxes get the odd widths 1,3,...,19 (ten items) and an ItemHeight of 22,
            // which overrides the designer's 21.
            MakeLineWidthComboBox(cbLineWidth, 20);
            MakeLineWidthComboBox(comboBoxLineWidthScaleBar, 20);

            //Initialise the items in the font size combo box
            cbFontSize.Items.Add(12);
            cbFontSize.Items.Add(14);
            cbFontSize.Items.Add(18);
            cbFontSize.Items.Add(24);
            cbFontSize.Items.Add(32);
            cbFontSize.Items.Add(40);
            cbFontSize.Items.Add(48);
            cbFontSize.Items.Add(56);
            cbFontSize.Items.Add(64);
            cbFontSize.Items.Add(72);
            cbFontSize.Items.Add(96);
            cbFontSize.Items.Add(120);
            cbFontSize.Items.Add(152);
            cbFontSize.Items.Add(184);
            cbFontSize.Items.Add(216);
            cbFontSize.Items.Add(248);

            // The order must follow the SCALEUNITS numbering, because SelectedIndex and the enum
            // are cast into each other when loading and when saving the grid unit.
            comboGridLineUnit.Items.AddRange(new object[] {
                SCALEUNITS.UNITS_MICRON.ToFriendlyString(),
                SCALEUNITS.UNITS_MM.ToFriendlyString(),
                SCALEUNITS.UNITS_CM.ToFriendlyString() });

            //Initialise the ui for the currently selected annotation
            try {
                // This is a stored index, not a width. Valid values are 0 to 9 for the ten items.
                comboBoxLineWidthScaleBar.SelectedIndex =
                    Settings<CaptureUserSettings.Settings>.Current.Annotations.ScaleBarLineWidthSelection.Value;

                cbScalebarUnits.SelectedIndex = 
                    Settings<CaptureUserSettings.Settings>.Current.Annotations.nAnnotateUnitSelection.Value;

                // SelectedItem is matched by value against the boxed ints added above, so the
                // stored size must be one of those listed sizes to be selected.
                cbFontSize.SelectedItem =
                    Settings<CaptureUserSettings.Settings>.Current.Annotations.nAnnotateFontSizeSelection.Value;

                cbLineWidth.SelectedItem =
                    Settings<CaptureUserSettings.Settings>.Current.Annotations.nAnnotateLineSizeSelection.Value;

                chkBold.Checked = Settings<CaptureUserSettings.Settings>.Current.Annotations.bAnnotateFontBold.Value;
            }
            catch {
                // Index 0 gives a 1 px line, a 12 pt font and micrometers. Each assignment also
                // fires its handler, so these defaults reach MainForm.
                comboBoxLineWidthScaleBar.SelectedIndex = 0;
                cbFontSize.SelectedIndex = 0;
                cbLineWidth.SelectedIndex = 0;
                cbScalebarUnits.SelectedIndex = 0;
                chkBold.Checked         = false;
            }

            //Initialise the scale bar controls
            cbScalebarFontSize.Items.Add(12);
            cbScalebarFontSize.Items.Add(14);
            cbScalebarFontSize.Items.Add(18);
            cbScalebarFontSize.Items.Add(24);
            cbScalebarFontSize.Items.Add(32);
            cbScalebarFontSize.Items.Add(40);
            cbScalebarFontSize.Items.Add(48);
            cbScalebarFontSize.Items.Add(56);
            cbScalebarFontSize.Items.Add(64);
            cbScalebarFontSize.Items.Add(72);
            cbScalebarFontSize.Items.Add(96);
            cbScalebarFontSize.Items.Add(120);
            cbScalebarFontSize.Items.Add(152);
            cbScalebarFontSize.Items.Add(184);

            // The placement handler casts SelectedIndex to PLACEMENT, so this order must match the
            // enum's numbering.
            cbScalebarPlacement.Items.Add(PLACEMENT.TOP_LEFT);
            cbScalebarPlacement.Items.Add(PLACEMENT.TOP_RIGHT);
            cbScalebarPlacement.Items.Add(PLACEMENT.BOTTOM_LEFT);
            cbScalebarPlacement.Items.Add(PLACEMENT.BOTTOM_RIGHT);
            cbScalebarPlacement.Items.Add(PLACEMENT.CUSTOM);

            //Init the ui for the scale bar
            try {
                // Setting Text fires tbScalebarLength_TextChanged, which parses the text and
                // writes the same length back to the main form.
                tbScalebarLength.Text = _mainForm.CurrentScaleBarLength.ToString();
                cbScalebarFontSize.SelectedItem = _mainForm.ScaleBarFontSize;
                cbScalebarPlacement.SelectedIndex = Settings<CaptureUserSettings.Settings>.Current.Annotations.nAnnotateScalePlacement.Value;
            }
            catch {
                // The fallback is placement index 0, a length of 100 and font index 3, which is
                // 24.
                cbScalebarPlacement.SelectedIndex = 0;
                tbScalebarLength.Text = "100";
                cbScalebarFontSize.SelectedIndex = 3;
            }

            // There is no reset in this catch. If a read throws partway, the remaining checkboxes
            // keep their designer state, which is unchecked.
            try {
                //Init the histogram UI
                tbHistogramContrast.Text = Settings<CaptureUserSettings.Settings>.Current.Main.nHistContrast.Value.ToString();
                tbHistogramBright.Text = Settings<CaptureUserSettings.Settings>.Current.Main.nHistBrightness.Value.ToString();

                //Set the annotation scale bar display
                cbInvertColours.Checked = _mainForm.ScaleBarInvertColours;
                cbShowBackground.Checked = _mainForm.ScaleBarShowBackground;
                cbShowText.Checked = _mainForm.ScaleBarShowText;
                cbConfirmObjectiveOnSave.Checked = Settings<CaptureUserSettings.Settings>.Current.Main.ConfirmObjectiveOnSave.Value;
            }
            catch { } //fail silently

            // NumericUpDown throws when Value is set outside its Minimum to Maximum range, here 1
            // to 10000. For example, a stored spacing of 0 jumps to the catch, and the handlers
            // then write the defaults into the settings and the objective.
            try {
                
                //Set grid line UI
                comboGridLineThickness.SelectedIndex = 
                    Settings<CaptureUserSettings.Settings>.Current.Annotations.GridLineThicknessSelection.Value;

                // When an objective is given, its grid values take precedence over the global
                // settings.
                if(_ObjectiveToConfigure != null) {
                    nudGridLineSpacing.Value = _ObjectiveToConfigure.GridSquareSize;
                    comboGridLineUnit.SelectedIndex = (int)_ObjectiveToConfigure.GridUnits;
                    nudGridSquaresX.Value = _ObjectiveToConfigure.GridSquaresX;
                    nudGridSquaresY.Value = _ObjectiveToConfigure.GridSquaresY;
                }
                else {
                    nudGridLineSpacing.Value =
                        Settings<CaptureUserSettings.Settings>.Current.Annotations.GridLineSpacing.Value;
                    comboGridLineUnit.SelectedIndex =
                        Settings<CaptureUserSettings.Settings>.Current.Annotations.GridLineUnit.Value;
                    nudGridSquaresX.Value =
                        Settings<CaptureUserSettings.Settings>.Current.Annotations.GridSquaresX.Value;
                    nudGridSquaresY.Value =
                        Settings<CaptureUserSettings.Settings>.Current.Annotations.GridSquaresY.Value;
                }
            }
            catch {
                //Defaults:
                //Spacing = 1
                //Unit = mm
                //Num Squares = 10x10
                //Thickness = 3
                nudGridLineSpacing.Value = 1;
                // Thickness index 1 selects 3 in the designer's list 1,3,5,...,19.
                comboGridLineUnit.SelectedIndex = (int)SCALEUNITS.UNITS_MM;
                nudGridSquaresX.Value = 10;
                nudGridSquaresY.Value = 10;
                comboGridLineThickness.SelectedIndex = 1;
            }

            // These controls accept 0 to 3 decimal places. A stored value above 3 throws, and the
            // later controls keep their designer values (0, 1 and 2).
            try {
                
                //Measurement
                nudMeasurementPrecisionMicrons.Value =
                    Settings<CaptureUserSettings.Settings>.Current.Annotations.AnnotateOptionsPrecisionMicrons.Value;
                nudMeasurementPrecisionMilli.Value =
                    Settings<CaptureUserSettings.Settings>.Current.Annotations.AnnotateOptionsPrecisionMillimeters.Value;
                nudMeasurementPrecisionCenti.Value =
                    Settings<CaptureUserSettings.Settings>.Current.Annotations.AnnotateOptionsPrecisionCentimeters.Value;
            }
            catch { }

            //Level the mouse click mode
            rbClickDrag.Checked =
                Settings<CaptureUserSettings.Settings>.Current.Annotations.AnnotateOptionsMeasureMouseMode.Value == (int)AnnotationMouseDrawMode.ClickAndDrag;
            rbClickTwice.Checked =
                Settings<CaptureUserSettings.Settings>.Current.Annotations.AnnotateOptionsMeasureMouseMode.Value == (int)AnnotationMouseDrawMode.ClickStartAndEnd;
        }

        /// <summary>
        /// Every change was already applied by its handler, so closing needs no save step.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) {


            Close();
        }

        /// <summary>
        /// Draws each width item as a horizontal black line of that many pixels, centred vertically
        /// in the item's bounds.
        /// </summary>
        private void ComboBoxLine_DrawItem(object sender, DrawItemEventArgs e) {
            
            // An index of -1 is drawn when the box has no selection, and there is nothing to draw
            // for it.
            if (e.Index < 0) return;

            ComboBox cb = (ComboBox)sender;


            int lineThickness = 1;

            // The items are boxed ints added by MakeLineWidthComboBox. If the unboxing fails, the
            // line is drawn 1 px thick.
            try {
                lineThickness = (int)cb.Items[e.Index];
            }
            catch { }
            
            // The line runs from 3 px inside the left edge to 3 px short of the width. With height
            // 22 the midpoint is Y + 11, which leaves room for the 19 px item.
            Point p1 = new Point(e.Bounds.X + 3, e.Bounds.Y + (e.Bounds.Height / 2));
            Point p2 = new Point(e.Bounds.Width - 3, e.Bounds.Y + (e.Bounds.Height / 2));

            using (Pen pen = new Pen(Color.Black, lineThickness))
                e.Graphics.DrawLine(pen, p1, p2);
            e.DrawFocusRectangle();
        }

        private void btnCalibrate_Click(object sender, EventArgs e) {
            _mainForm.CalibrateObjectiveList();
        }

        private void cbLineWidth_SelectedIndexChanged(object sender, EventArgs e) {
            // The unboxing cast relies on the items being ints, as MakeLineWidthComboBox adds
            // them.
            _mainForm.SelectedLineWidth = (int)cbLineWidth.SelectedItem;
        }

        private void cbFontSize_SelectedIndexChanged(object sender, EventArgs e) {
            _mainForm.SelectedFontSize = (int)cbFontSize.SelectedItem;
        }

        private void chkBold_CheckedChanged(object sender, EventArgs e) {
            _mainForm.IsFontBold = chkBold.Checked;
        }

        private void tbScalebarLength_TextChanged(object sender, EventArgs e) {
            
            // A cleared box, as when typing a new value, shows no error box.
            if (tbScalebarLength.Text.Length == 0) return;
            try {
                // This runs on every keystroke. Typing a partial number that does not parse shows
                // the error box straight away and leaves the main form's length as it was.
                _mainForm.CurrentScaleBarLength = float.Parse(tbScalebarLength.Text);
            }
            catch (Exception) {
                MessageBox.Show("Invalid Scale Bar Length Entered", "Scale Bar", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cbScalebarUnits_SelectedIndexChanged(object sender, EventArgs e) {
            // The designer's item order (micrometers, millimeters, centimeters) maps straight onto
            // SCALEUNITS by index.
            _mainForm.CurrentObjectiveScaleUnits = (SCALEUNITS)cbScalebarUnits.SelectedIndex;
        }



        private void cbScalebarFontSize_SelectedIndexChanged(object sender, EventArgs e) {
            _mainForm.ScaleBarFontSize = (int)cbScalebarFontSize.SelectedItem;
        }

        private void cbScalebarPlacement_SelectedIndexChanged(object sender, EventArgs e) {
            _mainForm.CurrentScaleBarPlacement = (PLACEMENT)cbScalebarPlacement.SelectedIndex;
        }

        private void comboBoxLineWidthScaleBar_SelectedIndexChanged(object sender, EventArgs e) {
            // This stores the index, not the width. Index i draws width 2i+1, so index 2 is 5 px.
            Settings<CaptureUserSettings.Settings>.Current.Annotations.ScaleBarLineWidthSelection.Value
                = comboBoxLineWidthScaleBar.SelectedIndex;
        }

        private void btnContrastDown_Click(object sender, EventArgs e) {
            // Contrast is clamped to 0..128, so pressing minus at 0 stays at 0. Setting the text
            // re-runs tbHistogramContrast_TextChanged, which stores the same value and clears any
            // error colour before the histogram is reapplied.
            Settings<CaptureUserSettings.Settings>.Current.Main.nHistContrast.Value =  Math.Max(0, Settings<CaptureUserSettings.Settings>.Current.Main.nHistContrast.Value - 1); 
            tbHistogramContrast.Text = Settings<CaptureUserSettings.Settings>.Current.Main.nHistContrast.Value.ToString();
            _mainForm.DoHistogramApply();
        }

        private void btnContrastUp_Click(object sender, EventArgs e) {
            Settings<CaptureUserSettings.Settings>.Current.Main.nHistContrast.Value = Math.Min(128, Settings<CaptureUserSettings.Settings>.Current.Main.nHistContrast.Value + 1); 
            tbHistogramContrast.Text = Settings<CaptureUserSettings.Settings>.Current.Main.nHistContrast.Value.ToString();
            _mainForm.DoHistogramApply();
        }

        private void btnBrightnessDown_Click(object sender, EventArgs e) {
            // Brightness is clamped to -128..128, the same range the text box accepts.
            Settings<CaptureUserSettings.Settings>.Current.Main.nHistBrightness.Value = Math.Max(-128, Settings<CaptureUserSettings.Settings>.Current.Main.nHistBrightness.Value - 1); 
            tbHistogramBright.Text = Settings<CaptureUserSettings.Settings>.Current.Main.nHistBrightness.Value.ToString();
            _mainForm.DoHistogramApply();
        }

        private void btnBrightnessUp_Click(object sender, EventArgs e) {
            Settings<CaptureUserSettings.Settings>.Current.Main.nHistBrightness.Value = Math.Min(128, Settings<CaptureUserSettings.Settings>.Current.Main.nHistBrightness.Value + 1); 
            tbHistogramBright.Text = Settings<CaptureUserSettings.Settings>.Current.Main.nHistBrightness.Value.ToString();
            _mainForm.DoHistogramApply();
        }

        /// <summary>
        /// Validates typed contrast against 0..128, the same range the buttons clamp to. For
        /// example, "200" or "abc" turns the box orange red and leaves the stored contrast
        /// unchanged. It stores the value but does not reapply the histogram; Apply or a button
        /// press does that.
        /// </summary>
        private void tbHistogramContrast_TextChanged(object sender, EventArgs e) {

            int inp = 0;

            if (!int.TryParse(tbHistogramContrast.Text, out inp)) {
                tbHistogramContrast.BackColor = Color.OrangeRed;
            }
            else {

                //invalid input
                if (inp < 0 || inp > 128) {
                    tbHistogramContrast.BackColor = Color.OrangeRed;
                }
                else {
                    Settings<CaptureUserSettings.Settings>.Current.Main.nHistContrast.Value = inp;
                    tbHistogramContrast.BackColor = SystemColors.Window;
                }
            }
        }

        private void tbHistogramBright_TextChanged(object sender, EventArgs e) {

            // TryParse always assigns its out argument, so this starting value never reaches the
            // setting.
            int inp = 255;

            if (!int.TryParse(tbHistogramBright.Text, out inp)) {
                tbHistogramBright.BackColor = Color.OrangeRed;
            }
            else {

                //invalid input
                if (inp < -128 || inp > 128) {
                    tbHistogramBright.BackColor = Color.OrangeRed;
                }
                else {
                    Settings<CaptureUserSettings.Settings>.Current.Main.nHistBrightness.Value = inp;
                    tbHistogramBright.BackColor = SystemColors.Window;
                }
            }
        }


        /// <summary>
        /// Reapplies the histogram using whatever contrast and brightness the settings now hold,
        /// for example after typing valid values.
        /// </summary>
        private void btnContrastApply_Click(object sender, EventArgs e) {
            _mainForm.DoHistogramApply();
        }

        private void cbInvertColours_CheckedChanged(object sender, EventArgs e) {
            _mainForm.ScaleBarInvertColours = cbInvertColours.Checked;
        }

        private void cbShowBackground_CheckedChanged(object sender, EventArgs e) {
            _mainForm.ScaleBarShowBackground = cbShowBackground.Checked;
        }

        private void cbShowText_CheckedChanged(object sender, EventArgs e) {
            _mainForm.ScaleBarShowText = cbShowText.Checked;
        }

        private void cbConfirmObjectiveOnSave_CheckedChanged(object sender, EventArgs e) {
            Settings<CaptureUserSettings.Settings>.Current.Main.ConfirmObjectiveOnSave.Value
                = cbConfirmObjectiveOnSave.Checked;
        }

        /// <summary>
        /// The control's default of zero decimal places keeps Value whole, and its Minimum of 1
        /// keeps the stored spacing at 1 or more.
        /// </summary>
        private void nudGridLineSpacing_ValueChanged(object sender, EventArgs e) {

            Settings<CaptureUserSettings.Settings>.Current.Annotations.GridLineSpacing.Value
                = (int)nudGridLineSpacing.Value;

            if(_ObjectiveToConfigure != null) {
                _ObjectiveToConfigure.GridSquareSize = (int)nudGridLineSpacing.Value;
            }
        }

        private void comboGridLineUnit_SelectedIndexChanged(object sender, EventArgs e) {
            // The index is stored as an int in settings and cast to SCALEUNITS for the objective,
            // using the order from InitAnnotationUI.
            Settings<CaptureUserSettings.Settings>.Current.Annotations.GridLineUnit.Value
                = comboGridLineUnit.SelectedIndex;

            if(_ObjectiveToConfigure != null) {
                _ObjectiveToConfigure.GridUnits = (SCALEUNITS)comboGridLineUnit.SelectedIndex;
            }
        }

        /// <summary>
        /// The X and Y counts are saved separately, so a 10 by 20 grid stores 10 here and 20 in the
        /// Y handler.
        /// </summary>
        private void nudGridSquaresX_ValueChanged(object sender, EventArgs e) {
            Settings<CaptureUserSettings.Settings>.Current.Annotations.GridSquaresX.Value
                = (int)nudGridSquaresX.Value;

            if (_ObjectiveToConfigure != null) {
                _ObjectiveToConfigure.GridSquaresX = (int)nudGridSquaresX.Value;
            }
        }

        private void nudGridSquaresY_ValueChanged(object sender, EventArgs e) {
            Settings<CaptureUserSettings.Settings>.Current.Annotations.GridSquaresY.Value
                = (int)nudGridSquaresY.Value;

            if(_ObjectiveToConfigure != null) {
                _ObjectiveToConfigure.GridSquaresY = (int)nudGridSquaresY.Value;
            }
        }

        private void comboGridLineThickness_SelectedIndexChanged(object sender, EventArgs e) {
            // This stores the index. For example, index 1 stands for the 3 px entry in the
            // designer's list.
            Settings<CaptureUserSettings.Settings>.Current.Annotations.GridLineThicknessSelection.Value
                = comboGridLineThickness.SelectedIndex;
        }

        /// <summary>
        /// Each unit keeps its own number of decimal places, from 0 to 3, as the control limits it.
        /// </summary>
        private void nudMeasurementPrecisionMicrons_ValueChanged(object sender, EventArgs e) {
            Settings<CaptureUserSettings.Settings>.Current.Annotations.AnnotateOptionsPrecisionMicrons.Value
                = (int)nudMeasurementPrecisionMicrons.Value;
        }

        private void nudMeasurementPrecisionMilli_ValueChanged(object sender, EventArgs e) {
            Settings<CaptureUserSettings.Settings>.Current.Annotations.AnnotateOptionsPrecisionMillimeters.Value
                = (int)nudMeasurementPrecisionMilli.Value;
        }

        private void nudMeasurementPrecisionCenti_ValueChanged(object sender, EventArgs e) {
            Settings<CaptureUserSettings.Settings>.Current.Annotations.AnnotateOptionsPrecisionCentimeters.Value
                = (int)nudMeasurementPrecisionCenti.Value;
        }

        /// <summary>
        /// Sets up a combo box to draw its items as lines and fills it with odd widths below
        /// MaxLineThickness. For 20, i runs 1,3,...,19, which gives ten items and an ItemHeight of
        /// 22. Each call adds items and attaches DrawItem again, so it must run only once per box.
        /// </summary>
        private void MakeLineWidthComboBox(ComboBox cb, int MaxLineThickness) {

            cb.DrawMode = DrawMode.OwnerDrawFixed;   //Maks the widths show in the combo box
            cb.DrawItem += this.ComboBoxLine_DrawItem;
            cb.DropDownStyle = ComboBoxStyle.DropDownList;
            cb.ItemHeight = MaxLineThickness + 2;

            for (int i = 1; i < MaxLineThickness; i += 2) {
                cb.Items.Add(i);
            }
        }

        private void rbClickDrag_CheckedChanged(object sender, EventArgs e) {
            // CheckedChanged also fires when the button is unchecked as its partner is checked.
            // The guard makes sure only the newly checked button writes the mode.
            if (rbClickDrag.Checked)
                Settings<CaptureUserSettings.Settings>.Current.Annotations.AnnotateOptionsMeasureMouseMode.Value
                    = (int)AnnotationMouseDrawMode.ClickAndDrag;
        }

        private void rbClickTwice_CheckedChanged(object sender, EventArgs e) {
            if (rbClickTwice.Checked)
                Settings<CaptureUserSettings.Settings>.Current.Annotations.AnnotateOptionsMeasureMouseMode.Value
                    = (int)AnnotationMouseDrawMode.ClickStartAndEnd;
        }
    }
}
