namespace Capture
{
    partial class CtrlTimelapseAndVideo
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
            this.btnCaptureTimelapse = new System.Windows.Forms.Button();
            this.btnCaptureVideo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnCaptureTimelapse
            // 
            this.btnCaptureTimelapse.Location = new System.Drawing.Point(3, 3);
            this.btnCaptureTimelapse.Name = "btnCaptureTimelapse";
            this.btnCaptureTimelapse.Size = new System.Drawing.Size(170, 40);
            this.btnCaptureTimelapse.Text = "Start Timelapse";
            // 
            // btnCaptureVideo
            // 
            this.btnCaptureVideo.Location = new System.Drawing.Point(3, 49);
            this.btnCaptureVideo.Name = "btnCaptureVideo";
            this.btnCaptureVideo.Size = new System.Drawing.Size(170, 40);
            this.btnCaptureVideo.Text = "Capture Video";
            // 
            // CtrlTimelapseAndVideo
            // 
            this.Controls.Add(this.btnCaptureTimelapse);
            this.Controls.Add(this.btnCaptureVideo);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Name = "CtrlTimelapseAndVideo";
            this.Size = new System.Drawing.Size(176, 92);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Button btnCaptureTimelapse;
        public System.Windows.Forms.Button btnCaptureVideo;
    }
}
