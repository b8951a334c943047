namespace Capture
{
    partial class ctrlBackgroundSubtraction
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.btnCaptureBackground = new System.Windows.Forms.Button();
            this.cbEnableBackgroundSubtraction = new Capture.FlatFieldCheckBox();
            this.btnBackgroundSubtractOptions = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnCaptureBackground
            // 
            this.btnCaptureBackground.Location = new System.Drawing.Point(3, 3);
            this.btnCaptureBackground.Name = "btnCaptureBackground";
            this.btnCaptureBackground.Size = new System.Drawing.Size(170, 40);
            this.btnCaptureBackground.Text = "Capture Background";
            // 
            // cbEnableBackgroundSubtraction
            // 
            this.cbEnableBackgroundSubtraction.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbEnableBackgroundSubtraction.Enabled = false;
            this.cbEnableBackgroundSubtraction.Location = new System.Drawing.Point(3, 49);
            this.cbEnableBackgroundSubtraction.Name = "cbEnableBackgroundSubtraction";
            this.cbEnableBackgroundSubtraction.Size = new System.Drawing.Size(170, 40);
            this.cbEnableBackgroundSubtraction.Text = "Subtract Background";
            this.cbEnableBackgroundSubtraction.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnBackgroundSubtractOptions
            // 
            this.btnBackgroundSubtractOptions.Location = new System.Drawing.Point(3, 95);
            this.btnBackgroundSubtractOptions.Name = "btnBackgroundSubtractOptions";
            this.btnBackgroundSubtractOptions.Size = new System.Drawing.Size(170, 30);
            this.btnBackgroundSubtractOptions.Text = "Background Options";
            // 
            // ctrlBackgroundSubtraction
            // 
            this.Controls.Add(this.btnCaptureBackground);
            this.Controls.Add(this.cbEnableBackgroundSubtraction);
            this.Controls.Add(this.btnBackgroundSubtractOptions);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Name = "ctrlBackgroundSubtraction";
            this.Size = new System.Drawing.Size(176, 128);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Button btnCaptureBackground;
        public Capture.FlatFieldCheckBox cbEnableBackgroundSubtraction;
        public System.Windows.Forms.Button btnBackgroundSubtractOptions;
    }
}
