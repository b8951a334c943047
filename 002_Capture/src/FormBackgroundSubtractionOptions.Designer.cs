namespace Capture
{
    partial class FormBackgroundSubtractionOptions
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblLPFAlpha = new System.Windows.Forms.Label();
            this.nudLPFAlpha = new System.Windows.Forms.NumericUpDown();
            this.lblMaxGain = new System.Windows.Forms.Label();
            this.nudMaxGain = new System.Windows.Forms.NumericUpDown();
            this.lblMinGain = new System.Windows.Forms.Label();
            this.nudMinGain = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudLPFAlpha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinGain)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLPFAlpha
            // 
            this.lblLPFAlpha.AutoSize = true;
            this.lblLPFAlpha.Location = new System.Drawing.Point(12, 14);
            this.lblLPFAlpha.Name = "lblLPFAlpha";
            this.lblLPFAlpha.Text = "Smoothing (LPF alpha)";
            // 
            // nudLPFAlpha
            // 
            this.nudLPFAlpha.DecimalPlaces = 2;
            this.nudLPFAlpha.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.nudLPFAlpha.Location = new System.Drawing.Point(172, 12);
            this.nudLPFAlpha.Maximum = new decimal(new int[] { 99, 0, 0, 131072 });
            this.nudLPFAlpha.Name = "nudLPFAlpha";
            this.nudLPFAlpha.Size = new System.Drawing.Size(70, 20);
            // 
            // lblMaxGain
            // 
            this.lblMaxGain.AutoSize = true;
            this.lblMaxGain.Location = new System.Drawing.Point(12, 40);
            this.lblMaxGain.Name = "lblMaxGain";
            this.lblMaxGain.Text = "Maximum gain correction";
            // 
            // nudMaxGain
            // 
            this.nudMaxGain.DecimalPlaces = 1;
            this.nudMaxGain.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.nudMaxGain.Location = new System.Drawing.Point(172, 38);
            this.nudMaxGain.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudMaxGain.Name = "nudMaxGain";
            this.nudMaxGain.Size = new System.Drawing.Size(70, 20);
            // 
            // lblMinGain
            // 
            this.lblMinGain.AutoSize = true;
            this.lblMinGain.Location = new System.Drawing.Point(12, 66);
            this.lblMinGain.Name = "lblMinGain";
            this.lblMinGain.Text = "Minimum gain correction";
            // 
            // nudMinGain
            // 
            this.nudMinGain.DecimalPlaces = 2;
            this.nudMinGain.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.nudMinGain.Location = new System.Drawing.Point(172, 64);
            this.nudMinGain.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudMinGain.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            this.nudMinGain.Name = "nudMinGain";
            this.nudMinGain.Size = new System.Drawing.Size(70, 20);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(86, 98);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(167, 98);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // FormBackgroundSubtractionOptions
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(254, 133);
            this.Controls.Add(this.lblLPFAlpha);
            this.Controls.Add(this.nudLPFAlpha);
            this.Controls.Add(this.lblMaxGain);
            this.Controls.Add(this.nudMaxGain);
            this.Controls.Add(this.lblMinGain);
            this.Controls.Add(this.nudMinGain);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBackgroundSubtractionOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Background Subtraction Options";
            ((System.ComponentModel.ISupportInitialize)(this.nudLPFAlpha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinGain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblLPFAlpha;
        private System.Windows.Forms.NumericUpDown nudLPFAlpha;
        private System.Windows.Forms.Label lblMaxGain;
        private System.Windows.Forms.NumericUpDown nudMaxGain;
        private System.Windows.Forms.Label lblMinGain;
        private System.Windows.Forms.NumericUpDown nudMinGain;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
