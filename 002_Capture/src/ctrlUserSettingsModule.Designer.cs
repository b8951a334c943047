namespace Capture
{
    partial class ctrlUserSettingsModule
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
            this.SuspendLayout();
            // 
            // ctrlUserSettingsModule
            // 
            this.Name = "ctrlUserSettingsModule";
            this.Size = new System.Drawing.Size(176, 48);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
