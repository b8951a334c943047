namespace Capture
{
    partial class FormMicroscopeControl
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

        private void InitializeComponent()
        {
            this.ctrlNiMic1 = new NiMicUserControl.ctrlNiMic();
            this.SuspendLayout();
            // 
            // ctrlNiMic1
            // 
            this.ctrlNiMic1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlNiMic1.Location = new System.Drawing.Point(0, 0);
            this.ctrlNiMic1.Name = "ctrlNiMic1";
            this.ctrlNiMic1.Size = new System.Drawing.Size(223, 110);
            this.ctrlNiMic1.TabIndex = 0;
            // 
            // FormMicroscopeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(223, 110);
            this.Controls.Add(this.ctrlNiMic1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormMicroscopeControl";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Microscope Control";
            this.ResumeLayout(false);

        }

        private NiMicUserControl.ctrlNiMic ctrlNiMic1;
    }
}
