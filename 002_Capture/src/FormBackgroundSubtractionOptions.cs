using System;
using System.Windows.Forms;

namespace Capture
{
    /// <summary>
    /// Edits the flat-field options. OK replaces Options with the edited values; Cancel leaves the
    /// object that was passed in untouched. The caller saves them.
    /// </summary>
    public partial class FormBackgroundSubtractionOptions : Form
    {
        private FlatFieldOptions _options = new FlatFieldOptions();

        public FormBackgroundSubtractionOptions()
        {
            InitializeComponent();
            Options = _options;
        }

        public FlatFieldOptions Options
        {
            get { return _options; }
            set
            {
                _options = value;
                SetValue(nudLPFAlpha, value.LPF_alpha);
                SetValue(nudMaxGain, value.MAXIMAGEGAINCORRECTION);
                SetValue(nudMinGain, value.MINIMAGEGAINCORRECTION);
            }
        }

        private static void SetValue(NumericUpDown nud, float value)
        {
            nud.Value = Math.Min(nud.Maximum, Math.Max(nud.Minimum, (decimal)value));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            _options = new FlatFieldOptions
            {
                LPF_alpha = (float)nudLPFAlpha.Value,
                MAXIMAGEGAINCORRECTION = (float)nudMaxGain.Value,
                MINIMAGEGAINCORRECTION = (float)nudMinGain.Value
            };
        }
    }
}
