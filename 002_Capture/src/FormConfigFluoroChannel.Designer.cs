namespace Capture
{
    partial class FormConfigFluoroChannel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfigFluoroChannel));
            this.label1 = new System.Windows.Forms.Label();
            this.comboSaveOption = new System.Windows.Forms.ComboBox();
            this.gbGlobalSettings = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboDisplayOption = new System.Windows.Forms.ComboBox();
            this.gbGlobalSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(149, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Save Fluorescence images as";
            // 
            // comboSaveOption
            // 
            this.comboSaveOption.FormattingEnabled = true;
            this.comboSaveOption.Items.AddRange(new object[] {
            "Colour",
            "Greyscale",
            "Colour & Greyscale"});
            this.comboSaveOption.Location = new System.Drawing.Point(171, 46);
            this.comboSaveOption.Name = "comboSaveOption";
            this.comboSaveOption.Size = new System.Drawing.Size(192, 21);
            this.comboSaveOption.TabIndex = 1;
            this.comboSaveOption.SelectedIndexChanged += new System.EventHandler(this.comboSaveOption_SelectedIndexChanged);
            // 
            // gbGlobalSettings
            // 
            this.gbGlobalSettings.Controls.Add(this.label3);
            this.gbGlobalSettings.Controls.Add(this.comboDisplayOption);
            this.gbGlobalSettings.Controls.Add(this.label1);
            this.gbGlobalSettings.Controls.Add(this.comboSaveOption);
            this.gbGlobalSettings.Location = new System.Drawing.Point(12, 10);
            this.gbGlobalSettings.Name = "gbGlobalSettings";
            this.gbGlobalSettings.Size = new System.Drawing.Size(378, 83);
            this.gbGlobalSettings.TabIndex = 24;
            this.gbGlobalSettings.TabStop = false;
            this.gbGlobalSettings.Text = "Global Fluorescence Settings";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(158, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Display Fluorescence images as";
            // 
            // comboDisplayOption
            // 
            this.comboDisplayOption.FormattingEnabled = true;
            this.comboDisplayOption.Items.AddRange(new object[] {
            "Normal Greyscale",
            "Coloured Channel",
            "Combined Overlay"});
            this.comboDisplayOption.Location = new System.Drawing.Point(171, 21);
            this.comboDisplayOption.Name = "comboDisplayOption";
            this.comboDisplayOption.Size = new System.Drawing.Size(192, 21);
            this.comboDisplayOption.TabIndex = 3;
            this.comboDisplayOption.SelectedIndexChanged += new System.EventHandler(this.comboDisplayOption_SelectedIndexChanged);
            // 
            // FormConfigFluoroChannel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(395, 101);
            this.Controls.Add(this.gbGlobalSettings);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(420, 140);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 140);
            this.Name = "FormConfigFluoroChannel";
            this.Text = "Configure Fluorescence Options";
            this.Load += new System.EventHandler(this.FormConfigFluoroChannel_Load);
            this.gbGlobalSettings.ResumeLayout(false);
            this.gbGlobalSettings.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboSaveOption;
        private System.Windows.Forms.GroupBox gbGlobalSettings;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboDisplayOption;
    }
}
