namespace Capture
{
    partial class ctrlImageComparisonModule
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
            this.lblImageComparison = new System.Windows.Forms.Label();
            this.btnImgComparisonOff = new System.Windows.Forms.Button();
            this.btnImgComparisonDual = new System.Windows.Forms.Button();
            this.btnImgComparisonQuad = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblImageComparison
            // 
            this.lblImageComparison.AutoSize = true;
            this.lblImageComparison.Location = new System.Drawing.Point(3, 3);
            this.lblImageComparison.Name = "lblImageComparison";
            this.lblImageComparison.Text = "Image Comparison";
            // 
            // btnImgComparisonOff
            // 
            this.btnImgComparisonOff.Location = new System.Drawing.Point(3, 22);
            this.btnImgComparisonOff.Name = "btnImgComparisonOff";
            this.btnImgComparisonOff.Size = new System.Drawing.Size(54, 36);
            this.btnImgComparisonOff.Text = "Off";
            // 
            // btnImgComparisonDual
            // 
            this.btnImgComparisonDual.Location = new System.Drawing.Point(61, 22);
            this.btnImgComparisonDual.Name = "btnImgComparisonDual";
            this.btnImgComparisonDual.Size = new System.Drawing.Size(54, 36);
            this.btnImgComparisonDual.Text = "Dual";
            // 
            // btnImgComparisonQuad
            // 
            this.btnImgComparisonQuad.Location = new System.Drawing.Point(119, 22);
            this.btnImgComparisonQuad.Name = "btnImgComparisonQuad";
            this.btnImgComparisonQuad.Size = new System.Drawing.Size(54, 36);
            this.btnImgComparisonQuad.Text = "Quad";
            // 
            // ctrlImageComparisonModule
            // 
            this.Controls.Add(this.lblImageComparison);
            this.Controls.Add(this.btnImgComparisonOff);
            this.Controls.Add(this.btnImgComparisonDual);
            this.Controls.Add(this.btnImgComparisonQuad);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Name = "ctrlImageComparisonModule";
            this.Size = new System.Drawing.Size(176, 61);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblImageComparison;
        public System.Windows.Forms.Button btnImgComparisonOff;
        public System.Windows.Forms.Button btnImgComparisonDual;
        public System.Windows.Forms.Button btnImgComparisonQuad;
    }
}
