namespace Capture
{
    partial class FormConfigComposite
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfigComposite));
            this.gbAutoOptions = new System.Windows.Forms.GroupBox();
            this.gbAutochannels = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cbAutoBlue = new System.Windows.Forms.CheckBox();
            this.cbAutoRed = new System.Windows.Forms.CheckBox();
            this.cbAutoOrange = new System.Windows.Forms.CheckBox();
            this.cbAutogreen = new System.Windows.Forms.CheckBox();
            this.cbAutoBrightfield = new System.Windows.Forms.CheckBox();
            this.cbAutoswitchchannelconfirm = new System.Windows.Forms.CheckBox();
            this.cbAutoswitchchannels = new System.Windows.Forms.CheckBox();
            this.cbAutosavechannelimages = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnAccept = new System.Windows.Forms.Button();
            this.gbAutoOptions.SuspendLayout();
            this.gbAutochannels.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbAutoOptions
            // 
            this.gbAutoOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbAutoOptions.Controls.Add(this.gbAutochannels);
            this.gbAutoOptions.Controls.Add(this.cbAutoswitchchannelconfirm);
            this.gbAutoOptions.Controls.Add(this.cbAutoswitchchannels);
            this.gbAutoOptions.Controls.Add(this.cbAutosavechannelimages);
            this.gbAutoOptions.Location = new System.Drawing.Point(12, 12);
            this.gbAutoOptions.Name = "gbAutoOptions";
            this.gbAutoOptions.Size = new System.Drawing.Size(238, 231);
            this.gbAutoOptions.TabIndex = 2;
            this.gbAutoOptions.TabStop = false;
            this.gbAutoOptions.Text = "Auto Composite Options";
            // 
            // gbAutochannels
            // 
            this.gbAutochannels.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbAutochannels.Controls.Add(this.tableLayoutPanel1);
            this.gbAutochannels.Controls.Add(this.cbAutoBrightfield);
            this.gbAutochannels.Enabled = false;
            this.gbAutochannels.Location = new System.Drawing.Point(6, 113);
            this.gbAutochannels.Name = "gbAutochannels";
            this.gbAutochannels.Size = new System.Drawing.Size(227, 111);
            this.gbAutochannels.TabIndex = 3;
            this.gbAutochannels.TabStop = false;
            this.gbAutochannels.Text = "Active Auto Channels";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.cbAutoBlue, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.cbAutoRed, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbAutoOrange, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbAutogreen, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 20);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(215, 57);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // cbAutoBlue
            // 
            this.cbAutoBlue.BackColor = System.Drawing.Color.RoyalBlue;
            this.cbAutoBlue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbAutoBlue.Location = new System.Drawing.Point(110, 31);
            this.cbAutoBlue.Name = "cbAutoBlue";
            this.cbAutoBlue.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbAutoBlue.Size = new System.Drawing.Size(102, 23);
            this.cbAutoBlue.TabIndex = 2;
            this.cbAutoBlue.Text = "Blue";
            this.cbAutoBlue.UseVisualStyleBackColor = false;
            this.cbAutoBlue.CheckedChanged += new System.EventHandler(this.cbAutoBlue_CheckedChanged);
            // 
            // cbAutoRed
            // 
            this.cbAutoRed.BackColor = System.Drawing.Color.Red;
            this.cbAutoRed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbAutoRed.Location = new System.Drawing.Point(110, 3);
            this.cbAutoRed.Name = "cbAutoRed";
            this.cbAutoRed.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbAutoRed.Size = new System.Drawing.Size(102, 22);
            this.cbAutoRed.TabIndex = 0;
            this.cbAutoRed.Text = "Red";
            this.cbAutoRed.UseVisualStyleBackColor = false;
            this.cbAutoRed.CheckedChanged += new System.EventHandler(this.cbAutoRed_CheckedChanged);
            // 
            // cbAutoOrange
            // 
            this.cbAutoOrange.BackColor = System.Drawing.Color.Orange;
            this.cbAutoOrange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbAutoOrange.Location = new System.Drawing.Point(3, 3);
            this.cbAutoOrange.Name = "cbAutoOrange";
            this.cbAutoOrange.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbAutoOrange.Size = new System.Drawing.Size(101, 22);
            this.cbAutoOrange.TabIndex = 5;
            this.cbAutoOrange.Text = "Orange";
            this.cbAutoOrange.UseVisualStyleBackColor = false;
            this.cbAutoOrange.CheckedChanged += new System.EventHandler(this.cbAutoOrange_CheckedChanged);
            // 
            // cbAutogreen
            // 
            this.cbAutogreen.BackColor = System.Drawing.Color.Green;
            this.cbAutogreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbAutogreen.Location = new System.Drawing.Point(3, 31);
            this.cbAutogreen.Name = "cbAutogreen";
            this.cbAutogreen.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbAutogreen.Size = new System.Drawing.Size(101, 23);
            this.cbAutogreen.TabIndex = 1;
            this.cbAutogreen.Text = "Green";
            this.cbAutogreen.UseVisualStyleBackColor = false;
            this.cbAutogreen.CheckedChanged += new System.EventHandler(this.cbAutogreen_CheckedChanged);
            // 
            // cbAutoBrightfield
            // 
            this.cbAutoBrightfield.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbAutoBrightfield.BackColor = System.Drawing.Color.DarkGray;
            this.cbAutoBrightfield.Location = new System.Drawing.Point(9, 80);
            this.cbAutoBrightfield.Name = "cbAutoBrightfield";
            this.cbAutoBrightfield.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbAutoBrightfield.Size = new System.Drawing.Size(209, 22);
            this.cbAutoBrightfield.TabIndex = 3;
            this.cbAutoBrightfield.Text = "BrightField";
            this.cbAutoBrightfield.UseVisualStyleBackColor = false;
            this.cbAutoBrightfield.CheckedChanged += new System.EventHandler(this.cbAutoBrightfield_CheckedChanged);
            // 
            // cbAutoswitchchannelconfirm
            // 
            this.cbAutoswitchchannelconfirm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbAutoswitchchannelconfirm.AutoSize = true;
            this.cbAutoswitchchannelconfirm.Location = new System.Drawing.Point(48, 76);
            this.cbAutoswitchchannelconfirm.Name = "cbAutoswitchchannelconfirm";
            this.cbAutoswitchchannelconfirm.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbAutoswitchchannelconfirm.Size = new System.Drawing.Size(149, 17);
            this.cbAutoswitchchannelconfirm.TabIndex = 2;
            this.cbAutoswitchchannelconfirm.Text = "Ask user to confirm switch";
            this.cbAutoswitchchannelconfirm.UseVisualStyleBackColor = true;
            this.cbAutoswitchchannelconfirm.CheckedChanged += new System.EventHandler(this.cbAutoswitchchannelconfirm_CheckedChanged);
            // 
            // cbAutoswitchchannels
            // 
            this.cbAutoswitchchannels.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbAutoswitchchannels.AutoSize = true;
            this.cbAutoswitchchannels.Location = new System.Drawing.Point(70, 53);
            this.cbAutoswitchchannels.Name = "cbAutoswitchchannels";
            this.cbAutoswitchchannels.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbAutoswitchchannels.Size = new System.Drawing.Size(127, 17);
            this.cbAutoswitchchannels.TabIndex = 1;
            this.cbAutoswitchchannels.Text = "Auto switch channels";
            this.toolTip1.SetToolTip(this.cbAutoswitchchannels, "When selected, channel will switch after capture");
            this.cbAutoswitchchannels.UseVisualStyleBackColor = true;
            this.cbAutoswitchchannels.CheckedChanged += new System.EventHandler(this.cbAutoswitchchannels_CheckedChanged);
            // 
            // cbAutosavechannelimages
            // 
            this.cbAutosavechannelimages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbAutosavechannelimages.AutoSize = true;
            this.cbAutosavechannelimages.Location = new System.Drawing.Point(46, 30);
            this.cbAutosavechannelimages.Name = "cbAutosavechannelimages";
            this.cbAutosavechannelimages.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbAutosavechannelimages.Size = new System.Drawing.Size(151, 17);
            this.cbAutosavechannelimages.TabIndex = 0;
            this.cbAutosavechannelimages.Text = "Auto save channel images";
            this.cbAutosavechannelimages.UseVisualStyleBackColor = true;
            this.cbAutosavechannelimages.CheckedChanged += new System.EventHandler(this.cbAutosavechannelimages_CheckedChanged);
            // 
            // btnAccept
            // 
            this.btnAccept.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAccept.Location = new System.Drawing.Point(12, 249);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(238, 45);
            this.btnAccept.TabIndex = 4;
            this.btnAccept.Text = "Done";
            this.btnAccept.UseVisualStyleBackColor = true;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // FormConfigComposite
            // 
            this.AcceptButton = this.btnAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(257, 306);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.gbAutoOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(373, 414);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(273, 345);
            this.Name = "FormConfigComposite";
            this.Text = "Composite Options";
            this.Load += new System.EventHandler(this.FormConfigComposite_Load);
            this.gbAutoOptions.ResumeLayout(false);
            this.gbAutoOptions.PerformLayout();
            this.gbAutochannels.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbAutoOptions;
        private System.Windows.Forms.CheckBox cbAutoswitchchannelconfirm;
        private System.Windows.Forms.CheckBox cbAutoswitchchannels;
        private System.Windows.Forms.CheckBox cbAutosavechannelimages;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox gbAutochannels;
        private System.Windows.Forms.CheckBox cbAutogreen;
        private System.Windows.Forms.CheckBox cbAutoRed;
        private System.Windows.Forms.CheckBox cbAutoBrightfield;
        private System.Windows.Forms.CheckBox cbAutoBlue;
        private System.Windows.Forms.Button btnAccept;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckBox cbAutoOrange;
    }
}
