using System;
using System.Linq;
using System.Windows.Forms;
using UserSettings;
using S = UserSettings.Settings<CaptureUserSettings.Settings>;

namespace Capture.UserControls
{
    /// <summary>
    /// Lists the current user's modes; picking one loads it, "create new" copies the current one.
    /// </summary>
    public partial class ctrlModeSelector : UserControl
    {
        private readonly ModeSelection _createNew = new ModeSelection("Create new mode...", "", ModeSelection.ModeSelectionType.CreateNew);
        private bool _updating;

        public ctrlModeSelector()
        {
            InitializeComponent();
        }

        public void SetEditable()
        {
            cbModes.Enabled = true;
        }

        public void UpdateModesForCurrentUser()
        {
            _updating = true;
            cbModes.Items.Clear();
            foreach (string mode in S.Manager.GetModesForCurrentUser().OrderBy(m => m))
                cbModes.Items.Add(new ModeSelection(mode, mode, ModeSelection.ModeSelectionType.UserMode));
            cbModes.Items.Add(_createNew);
            string current = S.Manager.CurrentUserMode;
            cbModes.SelectedItem = new ModeSelection(current, current, ModeSelection.ModeSelectionType.UserMode);
            _updating = false;
        }

        private void cbModes_SelectedIndexChanged(object sender, EventArgs e)
        {
            var mode = cbModes.SelectedItem as ModeSelection;
            UserSettings.User user;
            if (_updating || mode == null || mode.FullName == S.Manager.CurrentUserMode
                || !UserStorageManager.TryGetUser(S.Manager.CurrentUserName, out user))
                return;
            // The mode being left keeps its changes.
            if (S.MightBeDirty && S.AreDirty())
                S.Current.Save();
            if (mode == _createNew)
            {
                // The new mode starts as a copy of the current one and takes the current values
                // when the settings are next saved.
                string[] modes = S.Manager.GetModesForCurrentUser();
                int n = modes.Length;
                string name;
                do name = "Set" + ++n; while (modes.Contains(name));
                S.Manager.CreateModeCopy(user, name, S.Manager.CurrentUserMode);
                S.Manager.SetModeName(name);
            }
            else
                S.Manager.SetUser(user, mode.FullName);
            UpdateModesForCurrentUser();
        }
    }
}
