namespace NiMicUserControl
{
    partial class ctrlNiMic
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblObjective = new System.Windows.Forms.Label();
            this.comboObjective = new System.Windows.Forms.ComboBox();
            this.lblFilter = new System.Windows.Forms.Label();
            this.comboFilter = new System.Windows.Forms.ComboBox();
            this.lblShutter = new System.Windows.Forms.Label();
            this.comboShutter = new System.Windows.Forms.ComboBox();
            this.lblOpenState = new System.Windows.Forms.Label();
            this.lblLamp = new System.Windows.Forms.Label();
            this.comboLamp = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblObjective
            // 
            this.lblObjective.AutoSize = true;
            this.lblObjective.Location = new System.Drawing.Point(8, 33);
            this.lblObjective.Name = "lblObjective";
            this.lblObjective.Size = new System.Drawing.Size(52, 13);
            this.lblObjective.TabIndex = 0;
            this.lblObjective.Text = "Objective";
            // 
            // comboObjective
            // 
            this.comboObjective.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboObjective.FormattingEnabled = true;
            this.comboObjective.Location = new System.Drawing.Point(66, 30);
            this.comboObjective.Name = "comboObjective";
            this.comboObjective.Size = new System.Drawing.Size(154, 21);
            this.comboObjective.TabIndex = 1;
            this.comboObjective.SelectedIndexChanged += new System.EventHandler(this.comboObjective_SelectedIndexChanged);
            // 
            // lblFilter
            // 
            this.lblFilter.AutoSize = true;
            this.lblFilter.Location = new System.Drawing.Point(31, 60);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(29, 13);
            this.lblFilter.TabIndex = 2;
            this.lblFilter.Text = "Filter";
            // 
            // comboFilter
            // 
            this.comboFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboFilter.FormattingEnabled = true;
            this.comboFilter.Location = new System.Drawing.Point(66, 57);
            this.comboFilter.Name = "comboFilter";
            this.comboFilter.Size = new System.Drawing.Size(154, 21);
            this.comboFilter.TabIndex = 3;
            this.comboFilter.SelectedIndexChanged += new System.EventHandler(this.comboFilter_SelectedIndexChanged);
            // 
            // lblShutter
            // 
            this.lblShutter.AutoSize = true;
            this.lblShutter.Location = new System.Drawing.Point(19, 87);
            this.lblShutter.Name = "lblShutter";
            this.lblShutter.Size = new System.Drawing.Size(41, 13);
            this.lblShutter.TabIndex = 4;
            this.lblShutter.Text = "Shutter";
            // 
            // comboShutter
            // 
            this.comboShutter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboShutter.FormattingEnabled = true;
            this.comboShutter.Location = new System.Drawing.Point(66, 84);
            this.comboShutter.Name = "comboShutter";
            this.comboShutter.Size = new System.Drawing.Size(154, 21);
            this.comboShutter.TabIndex = 5;
            this.comboShutter.SelectedIndexChanged += new System.EventHandler(this.comboShutter_SelectedIndexChanged);
            // 
            // lblOpenState
            // 
            this.lblOpenState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOpenState.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblOpenState.Location = new System.Drawing.Point(0, 0);
            this.lblOpenState.Name = "lblOpenState";
            this.lblOpenState.Size = new System.Drawing.Size(220, 21);
            this.lblOpenState.TabIndex = 6;
            this.lblOpenState.Text = "Microscope connection";
            this.lblOpenState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLamp
            // 
            this.lblLamp.AutoSize = true;
            this.lblLamp.Enabled = false;
            this.lblLamp.Location = new System.Drawing.Point(27, 113);
            this.lblLamp.Name = "lblLamp";
            this.lblLamp.Size = new System.Drawing.Size(33, 13);
            this.lblLamp.TabIndex = 7;
            this.lblLamp.Text = "Lamp";
            this.lblLamp.Visible = false;
            // 
            // comboLamp
            // 
            this.comboLamp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboLamp.Enabled = false;
            this.comboLamp.FormattingEnabled = true;
            this.comboLamp.Location = new System.Drawing.Point(66, 110);
            this.comboLamp.Name = "comboLamp";
            this.comboLamp.Size = new System.Drawing.Size(154, 21);
            this.comboLamp.TabIndex = 8;
            this.comboLamp.Visible = false;
            this.comboLamp.SelectedIndexChanged += new System.EventHandler(this.comboLamp_SelectedIndexChanged);
            // 
            // ctrlNiMic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboLamp);
            this.Controls.Add(this.lblLamp);
            this.Controls.Add(this.lblOpenState);
            this.Controls.Add(this.comboShutter);
            this.Controls.Add(this.lblShutter);
            this.Controls.Add(this.comboFilter);
            this.Controls.Add(this.lblFilter);
            this.Controls.Add(this.comboObjective);
            this.Controls.Add(this.lblObjective);
            this.Name = "ctrlNiMic";
            this.Size = new System.Drawing.Size(223, 110);
            this.Load += new System.EventHandler(this.ctrlNiMic_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblObjective;
        private System.Windows.Forms.ComboBox comboObjective;
        private System.Windows.Forms.Label lblFilter;
        private System.Windows.Forms.ComboBox comboFilter;
        private System.Windows.Forms.Label lblShutter;
        private System.Windows.Forms.ComboBox comboShutter;
        private System.Windows.Forms.Label lblOpenState;
        private System.Windows.Forms.Label lblLamp;
        private System.Windows.Forms.ComboBox comboLamp;
    }
}
