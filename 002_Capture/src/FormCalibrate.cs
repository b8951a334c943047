/*
 * Holds the application-wide objective list in g_SystemObjectives, reads it from and writes it to
 * Objectives.xml under the data path, and provides a dialog for editing it. The dialog works on
 * its own copy in _list and mirrors that list item for item in lbObjectives, so the two share
 * indices. ShowSelected copies the chosen objective into the fields, and Field_Changed writes each
 * edited field back to it. Save replaces the system list with the copy and writes the file, while
 * Cancel simply discards the copy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using ZENNERIO;

namespace Capture
{
    /// <summary>
    /// The "Select objectives" dialog; also holds the system objective list and its file.
    /// </summary>
    public partial class FormCalibrate : Form
    {
        public static CaptureManager m_CapMngr;
        public static List<Objective> g_SystemObjectives = new List<Objective>();

        private static readonly XmlSerializer _xml = new XmlSerializer(typeof(List<Objective>));
        private static string FilePath { get { return Path.Combine(Core.Constants.DataPath, "Objectives.xml"); } }

        private readonly List<Objective> _list;
        /// <summary>
        /// True while the code itself sets control values, so the change events this raises are
        /// ignored.
        /// </summary>
        private bool _loading;

        /// <summary>
        /// Reads the list from Objectives.xml; false (and an empty list) when it is absent or unreadable.
        /// </summary>
        public static bool LoadObjectivesList()
        {
            // The list is cleared first, so a missing or unreadable file leaves it empty rather
            // than holding stale entries.
            g_SystemObjectives.Clear();
            if (!File.Exists(FilePath))
                return false;
            try
            {
                using (var s = File.OpenRead(FilePath))
                    g_SystemObjectives.AddRange((List<Objective>)_xml.Deserialize(s));
                return true;
            }
            catch (Exception ex)
            {
                EventLogger.LogMsg("Unable to load objectives: " + ex.Message, EventLogger.EVENTTYPE.ERROR);
                return false;
            }
        }

        public static void SaveObjectivesList()
        {
            try
            {
                // Creates the data folder if needed so the first save can succeed; any failure is
                // only logged, so callers get no result.
                Directory.CreateDirectory(Core.Constants.DataPath);
                using (var s = File.Create(FilePath))
                    _xml.Serialize(s, g_SystemObjectives);
            }
            catch (Exception ex)
            {
                EventLogger.LogMsg("Unable to save objectives: " + ex.Message, EventLogger.EVENTTYPE.ERROR);
            }
        }

        public FormCalibrate(CaptureManager capMngr)
        {
            InitializeComponent();
            foreach (Overlay.SCALEUNITS u in Enum.GetValues(typeof(Overlay.SCALEUNITS)))
                cbUnits.Items.Add(u.ToFriendlyString());
            // The dialog edits a copy, so Cancel leaves the system list as it was.
            var sw = new StringWriter();
            // Round-tripping through XML produces new Objective instances, so edits never reach
            // the objects in the system list.
            _xml.Serialize(sw, g_SystemObjectives);
            _list = (List<Objective>)_xml.Deserialize(new StringReader(sw.ToString()));
            lbObjectives.Items.AddRange(_list.ToArray());
            if (_list.Count > 0)
                lbObjectives.SelectedIndex = 0;
            ShowSelected();
        }

        private Objective Selected { get { return lbObjectives.SelectedItem as Objective; } }

        private void ShowSelected()
        {
            Objective ob = Selected;
            _loading = true;
            // With nothing selected, the fields and Remove are disabled but still show the last
            // values.
            txtName.Enabled = nudMagnification.Enabled = nudMicronsPerPixel.Enabled = cbUnits.Enabled = btnRemove.Enabled = ob != null;
            if (ob != null)
            {
                txtName.Text = ob.Name;
                nudMagnification.SetClamped(ob.Magnification);
                nudMicronsPerPixel.SetClamped(ob.MicronsPerPixel);
                // The enum's integer value is used as the combo index; a value past the listed
                // units leaves the box empty instead of throwing.
                cbUnits.SelectedIndex = (int)ob.ScaleBarUnits < cbUnits.Items.Count ? (int)ob.ScaleBarUnits : -1;
            }
            _loading = false;
        }

        private void lbObjectives_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_loading)
                ShowSelected();
        }

        private void Field_Changed(object sender, EventArgs e)
        {
            Objective ob = Selected;
            if (_loading || ob == null)
                return;
            // Only the edited field is written, so a calibrated value is not rounded to the box.
            if (sender == nudMagnification)
                ob.Magnification = (double)nudMagnification.Value;
            else if (sender == nudMicronsPerPixel)
            {
                ob.MicronsPerPixel = (double)nudMicronsPerPixel.Value;
                // Keeps the reciprocal in step, e.g. 0.25 microns per pixel gives 4 pixels per
                // micron; a value of 0 gives 0 instead of dividing by zero.
                ob.PixelsPerMicron = ob.MicronsPerPixel > 0 ? 1 / ob.MicronsPerPixel : 0;
            }
            else if (sender == cbUnits && cbUnits.SelectedIndex >= 0)
                ob.ScaleBarUnits = (Overlay.SCALEUNITS)cbUnits.SelectedIndex;
            else if (sender == txtName)
            {
                ob.Name = txtName.Text;
                // Reassigning the item makes the list box redraw the new name, and the selection
                // is set again afterwards; _loading keeps the events this raises from reloading
                // the fields while the name is typed.
                _loading = true;
                lbObjectives.Items[lbObjectives.SelectedIndex] = ob;    // redraw the name
                lbObjectives.SelectedItem = ob;
                _loading = false;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Not yet calibrated: 0 microns per pixel, which the scale bar and grid refuse.
            var ob = new Objective("Objective " + (_list.Count + 1), 10, 1) { PixelsPerMicron = 0, MicronsPerPixel = 0 };
            // Appended to both lists so their indices stay aligned; selecting it raises
            // SelectedIndexChanged, which loads it into the fields.
            _list.Add(ob);
            lbObjectives.Items.Add(ob);
            lbObjectives.SelectedItem = ob;
            txtName.Focus();
            txtName.SelectAll();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            int i = lbObjectives.SelectedIndex;
            if (i < 0)
                return;
            _list.RemoveAt(i);
            lbObjectives.Items.RemoveAt(i);
            // Selects the item that took its place, or the new last one, e.g. removing index 2 of
            // 3 selects index 1; an empty list gives -1, which disables the fields.
            lbObjectives.SelectedIndex = Math.Min(i, _list.Count - 1);
            ShowSelected();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The edited objects themselves become the system list, then the file is written and
            // the dialog closes with OK.
            g_SystemObjectives.Clear();
            g_SystemObjectives.AddRange(_list);
            SaveObjectivesList();
            DialogResult = DialogResult.OK;
        }
    }
}
