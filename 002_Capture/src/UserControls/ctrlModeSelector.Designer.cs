namespace Capture.UserControls
{
    partial class ctrlModeSelector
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
            this.label1 = new System.Windows.Forms.Label();
            this.cbModes = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Text = "Mode";
            this.cbModes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbModes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbModes.Enabled = false;
            this.cbModes.Location = new System.Drawing.Point(3, 16);
            this.cbModes.Size = new System.Drawing.Size(176, 21);
            this.cbModes.TabIndex = 0;
            this.cbModes.SelectedIndexChanged += new System.EventHandler(this.cbModes_SelectedIndexChanged);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbModes);
            this.Name = "ctrlModeSelector";
            this.Size = new System.Drawing.Size(182, 43);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbModes;
    }
}
