namespace Capture
{
    partial class FormCalibrateMetric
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
            this.label1 = new System.Windows.Forms.Label();
            this.cbObjective = new System.Windows.Forms.ComboBox();
            this.lblScale = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.nudKnownLength = new System.Windows.Forms.NumericUpDown();
            this.btnMetric = new System.Windows.Forms.Button();
            this.btnAuto = new System.Windows.Forms.Button();
            this.lblResult = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudKnownLength)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "Objective";
            this.cbObjective.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbObjective.Location = new System.Drawing.Point(130, 12);
            this.cbObjective.Size = new System.Drawing.Size(160, 21);
            this.cbObjective.TabIndex = 0;
            this.cbObjective.SelectedIndexChanged += new System.EventHandler(this.cbObjective_SelectedIndexChanged);
            this.lblScale.AutoSize = true;
            this.lblScale.Location = new System.Drawing.Point(130, 38);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 63);
            this.label2.Text = "Known length (um)";
            this.nudKnownLength.DecimalPlaces = 2;
            this.nudKnownLength.Location = new System.Drawing.Point(130, 60);
            this.nudKnownLength.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.nudKnownLength.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            this.nudKnownLength.Size = new System.Drawing.Size(160, 20);
            this.nudKnownLength.TabIndex = 1;
            this.nudKnownLength.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.btnMetric.Location = new System.Drawing.Point(12, 92);
            this.btnMetric.Size = new System.Drawing.Size(135, 23);
            this.btnMetric.TabIndex = 2;
            this.btnMetric.Text = "Draw Line";
            this.btnMetric.Click += new System.EventHandler(this.btnMetric_Click);
            this.btnAuto.Location = new System.Drawing.Point(155, 92);
            this.btnAuto.Size = new System.Drawing.Size(135, 23);
            this.btnAuto.TabIndex = 3;
            this.btnAuto.Text = "Find Circle (Auto)";
            this.btnAuto.Click += new System.EventHandler(this.btnAuto_Click);
            this.lblResult.AutoSize = true;
            this.lblResult.Location = new System.Drawing.Point(12, 125);
            this.ClientSize = new System.Drawing.Size(302, 150);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbObjective);
            this.Controls.Add(this.lblScale);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nudKnownLength);
            this.Controls.Add(this.btnMetric);
            this.Controls.Add(this.btnAuto);
            this.Controls.Add(this.lblResult);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormCalibrateMetric";
            this.Text = "Calibrate Objective";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCalibrateMetric_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.nudKnownLength)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbObjective;
        private System.Windows.Forms.Label lblScale;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudKnownLength;
        private System.Windows.Forms.Button btnMetric;
        private System.Windows.Forms.Button btnAuto;
        private System.Windows.Forms.Label lblResult;
    }
}
