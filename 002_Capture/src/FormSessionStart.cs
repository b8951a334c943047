/*
 * Runs a dialog that collects a session's user, speciality, sub-speciality, session number and
 * date, plus the look of the session-number overlay. Each selection handler writes one field into
 * _buildingSessionInfo and then calls CheckOk, which enables OK once both names, the session
 * number, the speciality and the sub-speciality are set. The date is built from day digits and
 * month buttons, and TryDate re-parses it after every change. Overlay colour, size and position
 * are read from the user settings in Load and written back in FormClosing. Callers read
 * CompletedSessionInfo and Overlay after the dialog closes.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Capture
{
    public partial class FormSessionStart : Form
    {
        /// <summary>
        /// Assigned only in btnOK_Click, so it stays null when the dialog is cancelled or closed
        /// any other way.
        /// </summary>
        public SessionInfo CompletedSessionInfo { get; private set; }
        private SessionOptions _sessionOptions;
        /// <summary>
        /// Filled one field at a time by the event handlers. A null field means "not chosen yet",
        /// which is what CheckOk tests.
        /// </summary>
        private SessionInfo _buildingSessionInfo;

        /// <summary>
        /// Holds either an abbreviated month name (from the constructor or Today) or a month number
        /// such as "3" (from a month button). TryDate accepts both forms.
        /// </summary>
        private string _buildMonth;
        /// <summary>
        /// Normally two digit characters; BuildDay shifts new digits through it.
        /// </summary>
        private string _buildDay;

        private Process keyboardProc;

        /// <summary>
        /// Set by the radio-button handlers and saved to the user settings as an int when the form
        /// closes.
        /// </summary>
        private SESSIONOVERLAYPOSITION _OverlayPosn;

        /// <summary>
        /// Seeding the day and month with today's values lets the first TryDate call in Load show a
        /// valid date straight away.
        /// </summary>
        public FormSessionStart(SessionOptions sessionOptions)
        {
            _sessionOptions = sessionOptions;
            _buildingSessionInfo = new SessionInfo();
            _buildDay = DateTime.Now.ToString("dd");
            _buildMonth = DateTime.Now.ToString("MMM");

            InitializeComponent();
            tbSessionNum.Focus();
        }

        private void FormSessionStart_Load(object sender, EventArgs e)
        {
            // Shows today's date and fills the session's Date before any button is pressed.
            TryDate();

            // The list box index must match the position in ValidUsersList, because
            // lbPeople_SelectedIndexChanged maps the selected index straight back into that list.
            // The speciality list below depends on the same rule.
            foreach (var user in _sessionOptions.ValidUsersList)
            {
                lbPeople.Items.Add(user.FirstName + " " + user.SecondName);
            }

            foreach (var speciality in _sessionOptions.SpecialitiesList)
            {
                lbSpecialty.Items.Add(speciality.SpecialityName);
            }

            // Setup the colour combo box for picking overlay colours
            comboColour.DrawMode = DrawMode.OwnerDrawFixed;
            // Owner drawing makes each item paint as a colour swatch instead of the Color's text.
            comboColour.DrawItem += ComboBoxColour_DrawItem;
            comboColour.DropDownStyle = ComboBoxStyle.DropDownList;
            comboColour.ItemHeight = 19;

            // The order of the items matters, because the saved setting is an index into this
            // list. Reordering it would change what stored values mean, and DrawItem outlines
            // index 0 (White) on the assumption that it is the white item.
            for (int i = 0; i <= 10; i++)
            {
                switch (i)
                {
                    case 0:
                        comboColour.Items.Add(Color.White);
                        continue;
                    case 1:
                        comboColour.Items.Add(Color.LightGray);
                        continue;
                    case 2:
                        comboColour.Items.Add(Color.DarkGray);
                        continue;
                    case 3:
                        comboColour.Items.Add(Color.DimGray);
                        continue;
                    case 4:
                        comboColour.Items.Add(Color.Black);
                        continue;
                    case 5:
                        comboColour.Items.Add(Color.Red);
                        continue;
                    case 6:
                        comboColour.Items.Add(Color.Green);
                        continue;
                    case 7:
                        comboColour.Items.Add(Color.Blue);
                        continue;
                    case 8:
                        comboColour.Items.Add(Color.Yellow);
                        continue;
                    case 9:
                        comboColour.Items.Add(Color.Magenta);
                        continue;
                    case 10:
                        comboColour.Items.Add(Color.Cyan);
                        continue;
                }
            }

            // Get the saved setting
            try
            {
                // The SelectedIndex setter throws if the saved index is outside the list. The
                // catch then leaves the combo with no selection.
                comboColour.SelectedIndex = UserSettings.Settings<CaptureUserSettings.Settings>.Current.SessionStart.SampleNumOverlayColour.Value;
            }
            catch
            {
                // valid but out of range at most
            }

            // Add the available font sizes to the text size combo box
            comboTextSize.Items.Add(12);
            // The text size is also saved as an index, so these values must keep their order.
            comboTextSize.Items.Add(14);
            comboTextSize.Items.Add(18);
            comboTextSize.Items.Add(24);
            comboTextSize.Items.Add(32);
            comboTextSize.Items.Add(40);
            comboTextSize.Items.Add(48);
            comboTextSize.Items.Add(56);
            comboTextSize.Items.Add(64);
            comboTextSize.Items.Add(72);

            // Get the saved setting
            try
            {
                comboTextSize.SelectedIndex = UserSettings.Settings<CaptureUserSettings.Settings>.Current.SessionStart.SampleNumOverlayFontSizeIndx.Value;
            }
            catch
            {
                // out of range at most
            }

            try
            {
                // Casting an int to the enum does not throw for undefined values.
                // UIUpdateRadioSelection ignores such values, which leaves the designer default
                // (None) checked.
                _OverlayPosn = (SESSIONOVERLAYPOSITION)UserSettings.Settings<CaptureUserSettings.Settings>.Current.SessionStart.SampleNumOverlayPosition.Value;
                UIUpdateRadioSelection(_OverlayPosn);
            }
            catch
            {
                // most likely to be out of range
            }

            tbSessionNum.Focus();
        }

        /// <summary>
        /// Checking a button fires its CheckedChanged handler, and that handler sets _OverlayPosn
        /// again. Values not listed in the switch leave the buttons unchanged.
        /// </summary>
        private void UIUpdateRadioSelection(SESSIONOVERLAYPOSITION newpos)
        {
            switch (newpos)
            {
                case SESSIONOVERLAYPOSITION.NONE:
                    {
                        rbSampleNumNone.Checked = true;
                        return;
                    }
                case SESSIONOVERLAYPOSITION.TOPLEFT:
                    {
                        rbSampleNumTL.Checked = true;
                        return;
                    }
                case SESSIONOVERLAYPOSITION.TOPRIGHT:
                    {
                        rbSampleNumTR.Checked = true;
                        return;
                    }
                case SESSIONOVERLAYPOSITION.BOTTOMLEFT:
                    {
                        rbSampleNumBL.Checked = true;
                        return;
                    }
                case SESSIONOVERLAYPOSITION.BOTTOMRIGHT:
                    {
                        rbSampleNumBR.Checked = true;
                        return;
                    }
            }
        }

        /// <summary>
        /// An index of -1 is drawn when there is no item to draw, so nothing is painted for it. The
        /// swatch is inset 2 px on each side, 1 px at the top and 2 px at the bottom.
        /// </summary>
        private void ComboBoxColour_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;

            Brush myBrush = new SolidBrush((Color)((ComboBox)sender).Items[e.Index]);

            e.Graphics.FillRectangle(myBrush, e.Bounds.X + 2, e.Bounds.Y + 1, e.Bounds.Width - 4, e.Bounds.Height - 3);
            myBrush.Dispose();

            // The black outline keeps the white swatch visible against the white list background.
            if (e.Index == 0)
            {
                e.Graphics.DrawRectangle(Pens.Black, e.Bounds.X + 2, e.Bounds.Y + 1, e.Bounds.Width - 4, e.Bounds.Height - 3);
            }
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// The range checks keep the index valid for SpecialitiesList. Picking a speciality reloads
        /// the sub-speciality list from that speciality's entries.
        /// </summary>
        private void lbSpecialty_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbSpecialty.SelectedIndex < 0) return;

            if (lbSpecialty.SelectedIndex >= _sessionOptions.SpecialitiesList.Count) return;

            try
            {
                var speciality = _sessionOptions.SpecialitiesList[lbSpecialty.SelectedIndex];
                _buildingSessionInfo.Speciality = speciality.SpecialityName;
                lbSubSpecialty.Items.Clear();

                foreach (var subspeciality in speciality.SubSpecialitiesList)
                {
                    lbSubSpecialty.Items.Add(subspeciality);
                }

                CheckOk();
            }
            catch
            {
                // ignored (most likely from not having the mapping find the index)
            }

        }

        private void lbSubSpecialty_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Text is the selected item's text, that is the string form of the sub-speciality
            // added in lbSpecialty_SelectedIndexChanged.
            _buildingSessionInfo.SubSpeciality = lbSubSpecialty.Text;
            CheckOk();
        }

        private void lbPeople_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbPeople.SelectedIndex < 0) return;

            if (lbPeople.SelectedIndex >= _sessionOptions.ValidUsersList.Count) return;

            try
            {
                var user = _sessionOptions.ValidUsersList[lbPeople.SelectedIndex];
                _buildingSessionInfo.FirstName = user.FirstName;
                _buildingSessionInfo.SecondName = user.SecondName;
                CheckOk();

            }
            catch
            {
                // ignored (most likely from not having the mapping find the index)
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // btnOK also has DialogResult OK, so ShowDialog returns OK after this Close.
            CompletedSessionInfo = _buildingSessionInfo;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnDateMonth_Click(object sender, EventArgs e)
        {
            Button senderButton = sender as Button;

            if (senderButton == null) return;

            DateTime tempDate;

            // Parses a button caption such as "MAR" as a current-culture month abbreviation and
            // keeps the month as a number, so "MAR" becomes "3". If the culture's abbreviations
            // differ from the captions, the parse fails and the month is left unchanged.
            if (DateTime.TryParseExact(senderButton.Text, "MMM", CultureInfo.CurrentCulture, DateTimeStyles.None, out tempDate))
            {
                _buildMonth = tempDate.Month.ToString(CultureInfo.InvariantCulture);

                TryDate();
            }
        }

        private void btnDateNum_Click(object sender, EventArgs e)
        {
            Button senderButton = sender as Button;

            if (senderButton == null) return;

            BuildDay(senderButton.Text);
        }

        private void tbSessionNum_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty string is not null, so clearing the box still counts as a session
                // number for CheckOk.
                _buildingSessionInfo.SessionNumber = tbSessionNum.Text;
                CheckOk();

            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Acts as a two-character sliding window. For example, with "05" pressing 2 gives "052"
        /// and then "52" (an invalid day, shown in red). Pressing 1 next gives "521" and then "21".
        /// Any two presses in a row therefore set the day.
        /// </summary>
        private void BuildDay(string number)
        {
            if (_buildDay == null)
            {
                // A null day starts as a zero-padded single digit, so pressing 7 gives "07".
                _buildDay = "0" + number;
                TryDate();
                return;
            }

            _buildDay = (_buildDay.Insert(2, number)).Substring(1, 2);
            TryDate();
        }

        private void TryDate()
        {
            DateTime fullDate;

            // The day and month are parsed day first, whatever the culture's field order, with the
            // current year. The month may be an abbreviated name (set at startup or by Today) or a
            // month number (set by a month button).
            if (DateTime.TryParseExact(_buildDay + "/" + _buildMonth + "/" + DateTime.Now.Year, new[] { "d'/'M'/'yyyy", "d'/'MMM'/'yyyy" }, CultureInfo.CurrentCulture, DateTimeStyles.None, out fullDate))
            {
                // DefaultBackColor is the standard control background, which clears the red shown
                // for an invalid date.
                tbDate.BackColor = DefaultBackColor;

                // Parsing uses the current year, so a day still to come this year is moved back
                // one year. Picking a future day and month therefore means that day last year.
                if (fullDate > DateTime.Now)
                {
                    fullDate = fullDate.AddYears(-1);
                }

                tbDate.Text = fullDate.ToString("dd MMMM yyyy");

                _buildingSessionInfo.Date = fullDate.ToString("dd_MMMM_yyyy");

                CheckOk();
                return;
            }

            // When parsing fails, the raw parts are shown with dashes for missing pieces, on a red
            // background, and OK is not re-checked.
            if (_buildDay != null)
            {
                tbDate.Text = _buildDay;
            }
            else
            {
                tbDate.Text = "-- ";
            }

            if (_buildMonth != null)
            {
                tbDate.Text += "/" + _buildMonth;
            }
            else
            {
                tbDate.Text += "/ - ";
            }

            tbDate.Text += "/" + DateTime.Now.Year;
            tbDate.BackColor = Color.PaleVioletRed;
        }

        /// <summary>
        /// The date is not among the required fields. This method only ever enables OK and never
        /// disables it.
        /// </summary>
        private void CheckOk()
        {
            if (_buildingSessionInfo.FirstName == null) return;

            if (_buildingSessionInfo.SecondName == null) return;

            if (_buildingSessionInfo.SessionNumber == null) return;

            // Keep this one last, because if the user has done the other 3 mandatory fields, ok becomes valid.
            if (_buildingSessionInfo.Speciality == null || _buildingSessionInfo.SubSpeciality == null) return;

            btnOK.Enabled = true;
        }

        private void bntKeyboard_Click(object sender, EventArgs e)
        {
            // Starts the touch keyboard from this fixed path, then returns focus to the
            // session-number box so the keyboard's input goes there.
            string progPath = Path.Combine(@"C:\Program Files\Common Files\Microsoft Shared\ink", "TabTip.exe");
            keyboardProc = Process.Start(progPath);
            tbSessionNum.Focus();
        }

        private void FormSessionStart_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Update the saved settings
            UserSettings.Settings<CaptureUserSettings.Settings>.Current.SessionStart.SampleNumOverlayColour.Value = comboColour.SelectedIndex;
            // SelectedIndex is -1 when nothing is selected, and -1 is what gets stored.
            UserSettings.Settings<CaptureUserSettings.Settings>.Current.SessionStart.SampleNumOverlayFontSizeIndx.Value = comboTextSize.SelectedIndex;
            UserSettings.Settings<CaptureUserSettings.Settings>.Current.SessionStart.SampleNumOverlayPosition.Value = (int)_OverlayPosn;

            // close the on-screen keyboard when the window goes
            var pros = Process.GetProcessesByName("TabTip");
            // Ends every process named TabTip, whether or not this form started it.
            foreach (var p in pros)
            {
                p.Kill();
            }
        }

        private void btnToday_Click(object sender, EventArgs e)
        {
            // Resets the month to an abbreviated name, which TryDate matches with its MMM format.
            _buildDay = DateTime.Now.ToString("dd");
            _buildMonth = DateTime.Now.ToString("MMM");

            TryDate();
        }

        /// <summary>
        /// These handlers run for both the button being checked and the one being unchecked, and
        /// none of them tests Checked. _OverlayPosn therefore holds the value from whichever
        /// handler ran last.
        /// </summary>
        private void rbSampleNumTL_CheckedChanged(object sender, EventArgs e)
        {
            _OverlayPosn = SESSIONOVERLAYPOSITION.TOPLEFT;
        }

        private void rbSampleNumTR_CheckedChanged(object sender, EventArgs e)
        {
            _OverlayPosn = SESSIONOVERLAYPOSITION.TOPRIGHT;
        }

        private void rbSampleNumBL_CheckedChanged(object sender, EventArgs e)
        {
            _OverlayPosn = SESSIONOVERLAYPOSITION.BOTTOMLEFT;
        }

        private void rbSampleNumBR_CheckedChanged(object sender, EventArgs e)
        {
            _OverlayPosn = SESSIONOVERLAYPOSITION.BOTTOMRIGHT;
        }

        private void rbSampleNumNone_CheckedChanged(object sender, EventArgs e)
        {
            _OverlayPosn = SESSIONOVERLAYPOSITION.NONE;
        }

        public SESSIONOVERLAYPOSITION OverlayPosition
        {
            get
            {
                return _OverlayPosn;
            }
            set
            {
                // Updating the radio buttons also fires their handlers, which assign the same
                // position again.
                _OverlayPosn = value;
                UIUpdateRadioSelection(_OverlayPosn);
            }
        }

        public Color OverlayColour
        {
            get
            {
                // Needs a selected item, because SelectedItem is null otherwise and the unboxing
                // cast throws.
                return (Color)comboColour.SelectedItem;
            }
        }
        public int OverlayFontSize
        {
            get
            {
                // Same precondition as OverlayColour: a text size must be selected.
                return (int)comboTextSize.SelectedItem;
            }
        }

        public SESSIONOVERLAYSPEC Overlay
        {
            get
            {
                // Builds a fresh spec on each read. string.Copy needs a non-null session number,
                // so this should be read only after text has been entered, as an enabled OK button
                // requires.
                return new SESSIONOVERLAYSPEC
                {
                    OverlayColor = this.OverlayColour,
                    OverlayFontSize = this.OverlayFontSize,
                    Position = this.OverlayPosition,
                    SessionNumber = string.Copy(_buildingSessionInfo.SessionNumber)
                };
            }
        }
    }
}
