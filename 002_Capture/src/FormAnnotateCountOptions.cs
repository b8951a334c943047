using System;
using System.Drawing;
using System.Windows.Forms;
using ZENNERIO;
using System.Linq;
using UserSettings;
using CaptureUserSettings;

namespace Capture
{
    public partial class FormAnnotateCountOptions : Form
    {
        public delegate void GlyphOptionsChangedEventHandler(int[] NewCounts, Color[] NewColours, bool ShowResults, Color GridColor);

        public event GlyphOptionsChangedEventHandler GlyphOptionsChanged;

        private Label[] lblCounts = new Label[NUMBER_OF_GLYPHS];
        private Label[] lblRatios = new Label[NUMBER_OF_GLYPHS];
        /// <summary>
        /// Must stay equal to the four radio buttons, the label arrays and the length of
        /// GlyphSettings; LoadGlyphOptions checks the last one.
        /// </summary>
        public static int NUMBER_OF_GLYPHS = 4;

        public FormAnnotateCountOptions()
        {
            InitializeComponent();

            // Order must match the radio Tags, so label g shows glyph g.
            lblCounts = new Label[] { lblG1Count, lblG2Count, lblG3Count, lblG4Count };
            lblRatios = new Label[] { lblG1Percent, lblG2Percent, lblG3Percent, lblG4Percent };

            // Reset the glyph counter
            ResetGlyphCount();

            // Assumes GlyphSettings holds NUMBER_OF_GLYPHS non-null entries. No handler is
            // attached yet, so the reset above raises no event.
            UpdateCounterUI();
        }

        private void FormAnnotateCountOptions_Load(object sender, EventArgs e)
        {
            // Default to at least one option being checked
            radioButton1.Checked = true;

            // Configure comboboxes with colour ramp connection 
            ConfigureColourSelectionCombo(this.tscomboGlyphColour);

            // Configure the grid colour combobox
            ConfigureColourSelectionCombo(this.tscomboBoxGridColour);

            // Configure the comboboxes with the glyph settings we may have saved this session
            if (!LoadGlyphOptions())
            {
                // load the default settings
               this.tscomboGlyphColour.SelectedIndex = Settings<Settings>.Current.Annotations.GlyphSettings[0].SelectedColourIndex;
            }
            else
            {
                // Set the radio button colors to that of the glyphs
                try
                {
                    this.radioButton1.BackColor = (Color)tscomboGlyphColour.Items[Settings<Settings>.Current.Annotations.GlyphSettings[0].SelectedColourIndex];
                    this.radioButton2.BackColor = (Color)tscomboGlyphColour.Items[Settings<Settings>.Current.Annotations.GlyphSettings[1].SelectedColourIndex];
                    this.radioButton3.BackColor = (Color)tscomboGlyphColour.Items[Settings<Settings>.Current.Annotations.GlyphSettings[2].SelectedColourIndex];
                    this.radioButton4.BackColor = (Color)tscomboGlyphColour.Items[Settings<Settings>.Current.Annotations.GlyphSettings[3].SelectedColourIndex];

                    // Setup the gui elements
                    this.tscomboGlyphColour.SelectedIndex = Settings<Settings>.Current.Annotations.GlyphSettings[0].SelectedColourIndex;
                    // NumericUpDown throws if the saved size is outside its range (minimum 6,
                    // default maximum 100). The catch below then skips the number checkbox and
                    // selects colour 0.
                    this.nudGlyphSize.Value = Settings<Settings>.Current.Annotations.GlyphSettings[0].GlyphSize;
                    this.cbGlyphDisplayNumber.Checked = Settings<Settings>.Current.Annotations.GlyphSettings[0].NumberDecorated;
                }
                catch
                {
                    // Reached when a saved colour index is past the 14 palette entries or a saved
                    // size is out of range. Setting the index fires
                    // tscomboGlyphColour_SelectedIndexChanged, which writes 0 into the checked
                    // glyph's settings.
                    this.tscomboGlyphColour.SelectedIndex = 0;
                }
                
            }

            // Configure the checkbox for showing the glyph results box
            cbAddResultsBox.Checked = Settings<Settings>.Current.Annotations.ShowOverlayGlyphResults.Value;

            // Configure combobox for changing the grid overlay colour
            this.tscomboBoxGridColour.SelectedIndex = Settings<Settings>.Current.Annotations.AnnotateOptionsGlyphBoxColourIndex.Value;
        }

        /// <summary>
        /// The palette order is the meaning of every stored colour index. Both combos get the same
        /// list, so an index saved from either can be looked up in either. Call once per combo; a
        /// second call would add the items and the DrawItem handler again.
        /// </summary>
        private ComboBox ConfigureColourSelectionCombo(ComboBox cb)
        {
            // Configure drawmode and colour ramp button
            cb.DrawMode = DrawMode.OwnerDrawFixed;
            cb.DrawItem += new DrawItemEventHandler(ComboBoxColour_DrawItem);
            cb.DropDownStyle = ComboBoxStyle.DropDownList;
            // Overrides the designer's 13 now that items are owner-drawn.
            cb.ItemHeight = 15;

            // Add colours to combobox
            for (int i = 0; i <= 13; ++i)
            {
                switch (i)
                {
                    case 0: // white
                        cb.Items.Add(Color.White);
                        break;
                    case 1: // black
                        cb.Items.Add(Color.Black);
                        break;
                    case 2: // blue
                        cb.Items.Add(Color.FromArgb(0, 0, 255));
                        break;
                    case 3: // skyblue
                        cb.Items.Add(Color.FromArgb(0, 128, 255));
                        break;
                    case 4: // cyan
                        cb.Items.Add(Color.FromArgb(0, 255, 255));
                        break;
                    case 5: //spring green
                        cb.Items.Add(Color.FromArgb(0, 255, 128));
                        break;
                    case 6: // green
                        cb.Items.Add(Color.FromArgb(0, 255, 0));
                        break;
                    case 7: // chartreuse
                        cb.Items.Add(Color.FromArgb(128, 255, 0));
                        break;
                    case 8: // yellow
                        cb.Items.Add(Color.FromArgb(255, 255, 0));
                        break;
                    case 9: // gold
                        cb.Items.Add(Color.FromArgb(255, 128, 0));
                        break;
                    case 10: // red
                        cb.Items.Add(Color.FromArgb(255, 0, 0));
                        break;
                    case 11: // red-violet
                        cb.Items.Add(Color.FromArgb(255, 0, 128));
                        break;
                    case 12: // magenta
                        cb.Items.Add(Color.FromArgb(255, 0, 255));
                        break;
                    case 13: // violet
                        cb.Items.Add(Color.FromArgb(128, 0, 255));
                        break;
                }
            }

            // Return the combobox
            return cb;
        }

        private void FormAnnotateCountOptions_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        /// <summary>
        /// Items must be Color values. Index is -1 when there is nothing to draw.
        /// </summary>
        private void ComboBoxColour_DrawItem(object sender, DrawItemEventArgs e)
        {
            // If this item doesn't exist, leave
            if (e.Index < 0)
                return;

            // Create a brush based on color of the item
            Brush brush = new SolidBrush((Color)((ComboBox)sender).Items[e.Index]);

            // fill the datawindow rect.
            e.Graphics.FillRectangle(brush, e.Bounds.X + 2, e.Bounds.Y + 1,
                e.Bounds.Width - 4, e.Bounds.Height - 3);
            brush.Dispose();

            // paint a frame around the first item
            if (e.Index == 0)
            {
                // Item 0 is white; the black frame keeps its swatch visible.
                e.Graphics.DrawRectangle(Pens.Black, e.Bounds.X + 2, e.Bounds.Y + 1,
                  e.Bounds.Width - 4, e.Bounds.Height - 3);
            }

            // Draw focus for outline, if its got focus
            e.DrawFocusRectangle();
        }

        public bool SaveGlyphOptions()
        {
            return true;
        }

        /// <summary>
        /// Fails when the settings hold a different number of glyphs than NUMBER_OF_GLYPHS or
        /// cannot be read. On success the counts are zeroed, so counts start from zero each time
        /// the form loads.
        /// </summary>
        public bool LoadGlyphOptions()
        {         
            try
            {
                if (Settings<Settings>.Current.Annotations.GlyphSettings.Length != FormAnnotateCountOptions.NUMBER_OF_GLYPHS)
                {
                    return false;
                }

                ResetGlyphCount();
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Radio buttons in one container check each other out, so at most one is returned. Returns
        /// null when none is checked.
        /// </summary>
        private System.Windows.Forms.RadioButton GetCheckedRadio()
        {
            // Find the checked glyph radio button
            try
            {
                foreach (System.Windows.Forms.RadioButton item in tableLayoutPanelGlyph.Controls.OfType<System.Windows.Forms.RadioButton>())
                {
                    if (item != null)
                    {
                        if (item.Checked)
                        {
                            return item;
                        }
                    }
                }
            }
            catch
            {
                return null;
            }

            return null;
        }

        private int GetCheckedGlyphIndex()
        {
            RadioButton checkedButton = GetCheckedRadio();

            if (checkedButton == null)
                return -1;

            // Tag must be a string "0" to "3". It is both the index into GlyphSettings and the
            // marker style.
            return (int.Parse((String)checkedButton.Tag));
        }

        private void tscomboGlyphColour_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Find the checked glyph radio button
            RadioButton checkedButton = GetCheckedRadio();

            if (checkedButton == null)
                return;

            // Its found, so set the colours and properties of the uid
            System.Windows.Forms.ComboBox cb = (System.Windows.Forms.ComboBox)sender;

            try
            {
                // SelectedItem is null at index -1; the cast then throws and is swallowed.
                checkedButton.BackColor = (Color)tscomboGlyphColour.SelectedItem;

                // Save the selected index and properties to the settings
                int index = int.Parse((String)checkedButton.Tag);
                Settings<Settings>.Current.Annotations.GlyphSettings[index].SelectedColourIndex.Value = cb.SelectedIndex;

                NotifyOptionsChanged();
            }
            catch
            {

            }
        }

        private void tscomboBoxGridColour_SelectedIndexChanged(object sender, EventArgs e)
        {
            Settings<Settings>.Current.Annotations.AnnotateOptionsGlyphBoxColourIndex.Value = tscomboBoxGridColour.SelectedIndex;
            NotifyOptionsChanged();
        }

        /// <summary>
        /// The size is only stored. It takes effect on the next GetGlyphOverlay call and raises no
        /// change event.
        /// </summary>
        private void nudGlyphSize_ValueChanged(object sender, EventArgs e)
        {
            // Find the checked glyph radio button
            RadioButton checkedButton = GetCheckedRadio();

            if (checkedButton == null)
                return;

            try
            {
                // Save the new selected value of the nud
                int index = int.Parse((String)checkedButton.Tag);
                Settings<Settings>.Current.Annotations.GlyphSettings[index].GlyphSize.Value = (int)nudGlyphSize.Value;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Only stored, like the size, with no change event.
        /// </summary>
        private void cbGlyphDisplayNumber_CheckedChanged(object sender, EventArgs e)
        {
            // Find the checked glyph radio button
            RadioButton checkedButton = GetCheckedRadio();

            if (checkedButton == null)
                return;

            try
            {
                // Save the new selected value of decorating on the glyph
                int index = int.Parse((String)checkedButton.Tag);
                Settings<Settings>.Current.Annotations.GlyphSettings[index].NumberDecorated.Value = cbGlyphDisplayNumber.Checked;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Fires for the button losing the check as well as the one gaining it, and each time loads
        /// the sender's settings. Setting these controls re-enters their change handlers, which
        /// write the values to whichever button is checked at that moment.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Theres been a radio button selected, so update the GUI to match the selected glyph from UserSettings
            try
            {
                System.Windows.Forms.RadioButton rb = (System.Windows.Forms.RadioButton)sender;

                // Update the GUI elements
                tscomboGlyphColour.SelectedIndex = Settings<Settings>.Current.Annotations.GlyphSettings[int.Parse((String)rb.Tag)].SelectedColourIndex;
                nudGlyphSize.Value = Settings<Settings>.Current.Annotations.GlyphSettings[int.Parse((String)rb.Tag)].GlyphSize;
                cbGlyphDisplayNumber.Checked = Settings<Settings>.Current.Annotations.GlyphSettings[int.Parse((String)rb.Tag)].NumberDecorated;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Only entry 0 is checked for null, and the loop assumes four entries. This does not
        /// refresh the count labels; the constructor runs UpdateCounterUI afterwards.
        /// </summary>
        public void ResetGlyphCount()
        {
            // Check if the user settings glyphs exist - if the user settings don't exist, then obviously nothing else does
            if (Settings<Settings>.Current.Annotations.GlyphSettings == null)
                return;

            if (Settings<Settings>.Current.Annotations.GlyphSettings[0] == null)
                return;

            // If we're here, the settings exist, so reset them
            for (int g = 0; g < NUMBER_OF_GLYPHS; g++)
            {
                Settings<Settings>.Current.Annotations.GlyphSettings[g].CurrentCount.Value = 0;
            }

            // Update the listview to reflect the resetting
            NotifyOptionsChanged();
        }

        public void IncremementSelectedGlyphCount()
        {
            // Find the checked glyph radio button
            RadioButton checkedButton = GetCheckedRadio();

            if (checkedButton == null)
                return;

            try
            {
                // update the GUI textboxes
                int index = int.Parse((String)checkedButton.Tag);
                Settings<Settings>.Current.Annotations.GlyphSettings[index].CurrentCount.Value++;
                // Labels are refreshed before listeners are told, so both show the new count.
                UpdateCounterUI();
                NotifyOptionsChanged();
            }
            catch
            {

            }
        }

        private void NotifyOptionsChanged()
        {
            // Fire event to update overlays AND update listview
            if (GlyphOptionsChanged != null)
            {
                // Unboxing SelectedItem throws if the grid combo has no selection, so a subscriber
                // must not be attached before Load sets it. Counts and colours arrive as null when
                // the glyph settings are missing.
                GlyphOptionsChanged(GetGlyphCounts(), GetGlyphColors(), cbAddResultsBox.Checked, (Color)tscomboBoxGridColour.SelectedItem);
            }
        }

        /// <summary>
        /// Returns a new array each call, or null when the glyph settings are missing.
        /// </summary>
        public int[] GetGlyphCounts()
        {
            // Check if the user settings glyphs exist - if the user settings don't exist, then obviously nothing else does
            if (Settings<Settings>.Current.Annotations.GlyphSettings == null)
                return null;

            if (Settings<Settings>.Current.Annotations.GlyphSettings[0] == null)
                return null;

            // Ok, if we're here, then the check above tells us that usersettings exist, so get the counts
            int[] outCounts = new int[NUMBER_OF_GLYPHS];

            for (int g = 0; g < NUMBER_OF_GLYPHS; g++)
            {
                outCounts[g] = Settings<Settings>.Current.Annotations.GlyphSettings[g].CurrentCount;
            }

            return outCounts;                   
        }

        public Color[] GetGlyphColors()
        {
            // Check if the user settings glyphs exist - if the user settings don't exist, then obviously nothing else does
            if (Settings<Settings>.Current.Annotations.GlyphSettings == null)
                return null;

            if (Settings<Settings>.Current.Annotations.GlyphSettings[0] == null)
                return null;

            // Ok, if we're here, then the check above tells us that usersettings exist, so get the colours
            Color[] outColours = new Color[NUMBER_OF_GLYPHS];

            // Read the colours of each glyph
            for (int g = 0; g < NUMBER_OF_GLYPHS; g++)
            {
                // Looks up indices saved from the glyph combo; this works because both combos hold
                // the same palette.
                outColours[g] = (Color)tscomboGlyphColour.Items[Settings<Settings>.Current.Annotations.GlyphSettings[g].SelectedColourIndex];
            }

            return outColours;
        }

        public Color GetBoxColor()
        {
            // Throws if the saved grid index is outside the palette.
            return (Color)tscomboBoxGridColour.Items[Settings<Settings>.Current.Annotations.AnnotateOptionsGlyphBoxColourIndex.Value];
        }

        public void UpdateCounterUI()
        {
            // Count the total individual counts
            int totalCount = 0;
            for (int g = 0; g < NUMBER_OF_GLYPHS; g++)
            {
                totalCount = totalCount + Settings<Settings>.Current.Annotations.GlyphSettings[g].CurrentCount;
                lblCounts[g].Text = Settings<Settings>.Current.Annotations.GlyphSettings[g].CurrentCount + "";
            }

            // Find each glyphs rough percent of the total count
            if (totalCount > 0)
            {
                for (int g = 0; g < NUMBER_OF_GLYPHS; g++)
                {
                    // Example: counts 3, 1, 0, 0 give a total of 4 and show 75.0%, 25.0%, 0.0%,
                    // 0.0%. The decimal separator follows the current culture.
                    float f = 100.0f * Settings<Settings>.Current.Annotations.GlyphSettings[g].CurrentCount / totalCount;
                     lblRatios[g].Text = String.Format("{0:F1}%", f);
               }
            }else
            {
                // With no counts, float 0/0 would give NaN, so a dash is shown instead.
                for (int g = 0; g < NUMBER_OF_GLYPHS; g++)
                {
                    lblRatios[g].Text = "-";
                }
            }
        }

        internal Overlay GetGlyphOverlay()
        {
            
            OverlayGlyph glyph = new OverlayGlyph();

            // Find the checked glyph radio button
            int checkedIndex = GetCheckedGlyphIndex();

            // With no marker selected, a default glyph is returned with nothing set from the
            // settings.
            if (checkedIndex == -1)
                return glyph;

            // Grab selected glyph in optionGUI and update the glyph we wish to write to the image
            glyph.Color = (Color)tscomboGlyphColour.Items[Settings<Settings>.Current.Annotations.GlyphSettings[checkedIndex].SelectedColourIndex];
            glyph.Size = new Size(Settings<Settings>.Current.Annotations.GlyphSettings[checkedIndex].GlyphSize, Settings<Settings>.Current.Annotations.GlyphSettings[checkedIndex].GlyphSize);
            // The font follows the marker but never goes below 10; size 20 gives 14, size 12 gives
            // 8, which is raised to 10.
            glyph.FontSize = Math.Max(10, (int)(0.7 * Settings<Settings>.Current.Annotations.GlyphSettings[checkedIndex].GlyphSize));
            // Relies on GlyphStyle's numeric values matching the radio Tags 0-3; reordering either
            // changes which marker is drawn.
            glyph.Style = (OverlayGlyph.GlyphStyle)checkedIndex;

            
            // Markers under size 10 get the thinner line: 2 instead of 3.
            if (Settings<Settings>.Current.Annotations.GlyphSettings[checkedIndex].GlyphSize < 10)
                glyph.Thickness = 2.0f;
            else
                glyph.Thickness = 3.0f;
            
            // If its selected, the selected glpyh should render out the number as well, otherwise leave the number blank
            if (Settings<Settings>.Current.Annotations.GlyphSettings[checkedIndex].NumberDecorated)
            {                
                // The label is the count at the moment this is called, so the caller's order
                // relative to IncremementSelectedGlyphCount decides the number shown. -1 means no
                // number.
                glyph.GlyphNumber = Settings<Settings>.Current.Annotations.GlyphSettings[checkedIndex].CurrentCount;
            }
            else
            {
                glyph.GlyphNumber = -1;
            }

            return glyph;
        }

        private void cbAddResultsBox_CheckedChanged(object sender, EventArgs e)
        {
            Settings<Settings>.Current.Annotations.ShowOverlayGlyphResults.Value = cbAddResultsBox.Checked;
            NotifyOptionsChanged();
        }   
   }
}
