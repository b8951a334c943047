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
                nudLPFAlpha.SetClamped(value.LPF_alpha);
                nudMaxGain.SetClamped(value.MAXIMAGEGAINCORRECTION);
                nudMinGain.SetClamped(value.MINIMAGEGAINCORRECTION);
            }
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
