/*
 * Shows the given objectives in a drop-down list and reports the chosen position through
 * SelectedIndex. The caller sets SelectedIndex before showing the dialog. OK copies the user's
 * choice back only when one is made, so otherwise the preset index is returned.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Capture
{
    /// <summary>
    /// Asks which objective took the image before it is saved; Cancel keeps the index given.
    /// </summary>
    public partial class ConfirmObjective : Form
    {
        private int _selectedIndex = -1;

        public ConfirmObjective(List<Objective> objectives)
        {
            InitializeComponent();
            cbObjective.Items.AddRange(objectives.ToArray());
        }

        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                _selectedIndex = value;
                // An out-of-range preset clears the box but is still stored, so it comes back
                // unchanged unless the user picks an entry.
                cbObjective.SelectedIndex = value >= 0 && value < cbObjective.Items.Count ? value : -1;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (cbObjective.SelectedIndex >= 0)
                _selectedIndex = cbObjective.SelectedIndex;
            DialogResult = DialogResult.OK;
        }
    }
}
