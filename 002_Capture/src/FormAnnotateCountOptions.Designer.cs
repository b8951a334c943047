namespace Capture
{
    partial class FormAnnotateCountOptions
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAnnotateCountOptions));
            this.panelGlyph = new System.Windows.Forms.Panel();
            this.tableLayoutPanelGlyph = new System.Windows.Forms.TableLayoutPanel();
            this.lblG4Percent = new System.Windows.Forms.Label();
            this.lblG3Percent = new System.Windows.Forms.Label();
            this.lblG2Percent = new System.Windows.Forms.Label();
            this.lblG1Percent = new System.Windows.Forms.Label();
            this.lblG4Count = new System.Windows.Forms.Label();
            this.lblG3Count = new System.Windows.Forms.Label();
            this.lblG2Count = new System.Windows.Forms.Label();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.lblG1Count = new System.Windows.Forms.Label();
            this.tscomboGlyphColour = new System.Windows.Forms.ComboBox();
            this.tscomboBoxGridColour = new System.Windows.Forms.ComboBox();
            this.nudGlyphSize = new System.Windows.Forms.NumericUpDown();
            this.lblColour = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.cbGlyphDisplayNumber = new System.Windows.Forms.CheckBox();
            this.cbAddResultsBox = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panelGlyph.SuspendLayout();
            this.tableLayoutPanelGlyph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudGlyphSize)).BeginInit();
            this.SuspendLayout();
            // 
            // panelGlyph
            // 
            this.panelGlyph.Controls.Add(this.tableLayoutPanelGlyph);
            this.panelGlyph.Location = new System.Drawing.Point(3, 3);
            this.panelGlyph.Name = "panelGlyph";
            this.panelGlyph.Size = new System.Drawing.Size(202, 88);
            this.panelGlyph.TabIndex = 0;
            // 
            // tableLayoutPanelGlyph
            // 
            this.tableLayoutPanelGlyph.ColumnCount = 4;
            this.tableLayoutPanelGlyph.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelGlyph.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelGlyph.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelGlyph.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelGlyph.Controls.Add(this.lblG4Percent, 3, 2);
            this.tableLayoutPanelGlyph.Controls.Add(this.lblG3Percent, 2, 2);
            this.tableLayoutPanelGlyph.Controls.Add(this.lblG2Percent, 1, 2);
            this.tableLayoutPanelGlyph.Controls.Add(this.lblG1Percent, 0, 2);
            this.tableLayoutPanelGlyph.Controls.Add(this.lblG4Count, 3, 1);
            this.tableLayoutPanelGlyph.Controls.Add(this.lblG3Count, 2, 1);
            this.tableLayoutPanelGlyph.Controls.Add(this.lblG2Count, 1, 1);
            this.tableLayoutPanelGlyph.Controls.Add(this.radioButton4, 3, 0);
            this.tableLayoutPanelGlyph.Controls.Add(this.radioButton1, 0, 0);
            this.tableLayoutPanelGlyph.Controls.Add(this.radioButton3, 2, 0);
            this.tableLayoutPanelGlyph.Controls.Add(this.radioButton2, 1, 0);
            this.tableLayoutPanelGlyph.Controls.Add(this.lblG1Count, 0, 1);
            this.tableLayoutPanelGlyph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelGlyph.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelGlyph.Name = "tableLayoutPanelGlyph";
            this.tableLayoutPanelGlyph.RowCount = 3;
            this.tableLayoutPanelGlyph.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelGlyph.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelGlyph.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelGlyph.Size = new System.Drawing.Size(202, 88);
            this.tableLayoutPanelGlyph.TabIndex = 6;
            // 
            // lblG4Percent
            // 
            this.lblG4Percent.AutoSize = true;
            this.lblG4Percent.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblG4Percent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblG4Percent.Location = new System.Drawing.Point(153, 66);
            this.lblG4Percent.Name = "lblG4Percent";
            this.lblG4Percent.Size = new System.Drawing.Size(46, 22);
            this.lblG4Percent.TabIndex = 11;
            this.lblG4Percent.Text = "100.0%";
            this.lblG4Percent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblG3Percent
            // 
            this.lblG3Percent.AutoSize = true;
            this.lblG3Percent.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblG3Percent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblG3Percent.Location = new System.Drawing.Point(103, 66);
            this.lblG3Percent.Name = "lblG3Percent";
            this.lblG3Percent.Size = new System.Drawing.Size(44, 22);
            this.lblG3Percent.TabIndex = 10;
            this.lblG3Percent.Text = "0%";
            this.lblG3Percent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblG2Percent
            // 
            this.lblG2Percent.AutoSize = true;
            this.lblG2Percent.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblG2Percent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblG2Percent.Location = new System.Drawing.Point(53, 66);
            this.lblG2Percent.Name = "lblG2Percent";
            this.lblG2Percent.Size = new System.Drawing.Size(44, 22);
            this.lblG2Percent.TabIndex = 9;
            this.lblG2Percent.Text = "0%";
            this.lblG2Percent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblG1Percent
            // 
            this.lblG1Percent.AutoSize = true;
            this.lblG1Percent.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblG1Percent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblG1Percent.Location = new System.Drawing.Point(3, 66);
            this.lblG1Percent.Name = "lblG1Percent";
            this.lblG1Percent.Size = new System.Drawing.Size(44, 22);
            this.lblG1Percent.TabIndex = 8;
            this.lblG1Percent.Text = "0%";
            this.lblG1Percent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblG4Count
            // 
            this.lblG4Count.AutoSize = true;
            this.lblG4Count.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblG4Count.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblG4Count.Location = new System.Drawing.Point(153, 44);
            this.lblG4Count.Name = "lblG4Count";
            this.lblG4Count.Size = new System.Drawing.Size(46, 22);
            this.lblG4Count.TabIndex = 7;
            this.lblG4Count.Text = "0";
            this.lblG4Count.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblG3Count
            // 
            this.lblG3Count.AutoSize = true;
            this.lblG3Count.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblG3Count.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblG3Count.Location = new System.Drawing.Point(103, 44);
            this.lblG3Count.Name = "lblG3Count";
            this.lblG3Count.Size = new System.Drawing.Size(44, 22);
            this.lblG3Count.TabIndex = 6;
            this.lblG3Count.Text = "0";
            this.lblG3Count.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblG2Count
            // 
            this.lblG2Count.AutoSize = true;
            this.lblG2Count.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblG2Count.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblG2Count.Location = new System.Drawing.Point(53, 44);
            this.lblG2Count.Name = "lblG2Count";
            this.lblG2Count.Size = new System.Drawing.Size(44, 22);
            this.lblG2Count.TabIndex = 5;
            this.lblG2Count.Text = "0";
            this.lblG2Count.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radioButton4
            // 
            this.radioButton4.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton4.BackColor = System.Drawing.Color.Yellow;
            this.radioButton4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButton4.Image = ((System.Drawing.Image)(resources.GetObject("radioButton4.Image")));
            this.radioButton4.Location = new System.Drawing.Point(153, 3);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(46, 38);
            this.radioButton4.TabIndex = 3;
            this.radioButton4.Tag = "3";
            this.radioButton4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton4.UseVisualStyleBackColor = false;
            this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton1.BackColor = System.Drawing.Color.Red;
            this.radioButton1.Checked = true;
            this.radioButton1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButton1.Image = ((System.Drawing.Image)(resources.GetObject("radioButton1.Image")));
            this.radioButton1.Location = new System.Drawing.Point(3, 3);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(44, 38);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Tag = "0";
            this.radioButton1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton1.UseVisualStyleBackColor = false;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton3
            // 
            this.radioButton3.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton3.BackColor = System.Drawing.Color.RoyalBlue;
            this.radioButton3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButton3.Image = ((System.Drawing.Image)(resources.GetObject("radioButton3.Image")));
            this.radioButton3.Location = new System.Drawing.Point(103, 3);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(44, 38);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.Tag = "2";
            this.radioButton3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton3.UseVisualStyleBackColor = false;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton2.BackColor = System.Drawing.Color.Green;
            this.radioButton2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioButton2.Image = ((System.Drawing.Image)(resources.GetObject("radioButton2.Image")));
            this.radioButton2.Location = new System.Drawing.Point(53, 3);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(44, 38);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Tag = "1";
            this.radioButton2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton2.UseVisualStyleBackColor = false;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // lblG1Count
            // 
            this.lblG1Count.AutoSize = true;
            this.lblG1Count.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblG1Count.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblG1Count.Location = new System.Drawing.Point(3, 44);
            this.lblG1Count.Name = "lblG1Count";
            this.lblG1Count.Size = new System.Drawing.Size(44, 22);
            this.lblG1Count.TabIndex = 4;
            this.lblG1Count.Text = "0";
            this.lblG1Count.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tscomboGlyphColour
            // 
            this.tscomboGlyphColour.FormattingEnabled = true;
            this.tscomboGlyphColour.ItemHeight = 13;
            this.tscomboGlyphColour.Location = new System.Drawing.Point(250, 14);
            this.tscomboGlyphColour.Name = "tscomboGlyphColour";
            this.tscomboGlyphColour.Size = new System.Drawing.Size(34, 21);
            this.tscomboGlyphColour.TabIndex = 1;
            this.tscomboGlyphColour.SelectedIndexChanged += new System.EventHandler(this.tscomboGlyphColour_SelectedIndexChanged);
            // 
            // tscomboBoxGridColour
            // 
            this.tscomboBoxGridColour.FormattingEnabled = true;
            this.tscomboBoxGridColour.ItemHeight = 13;
            this.tscomboBoxGridColour.Location = new System.Drawing.Point(411, 14);
            this.tscomboBoxGridColour.Name = "tscomboBoxGridColour";
            this.tscomboBoxGridColour.Size = new System.Drawing.Size(34, 21);
            this.tscomboBoxGridColour.TabIndex = 7;
            this.tscomboBoxGridColour.SelectedIndexChanged += new System.EventHandler(this.tscomboBoxGridColour_SelectedIndexChanged);
            // 
            // nudGlyphSize
            // 
            this.nudGlyphSize.Location = new System.Drawing.Point(325, 15);
            this.nudGlyphSize.Minimum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.nudGlyphSize.Name = "nudGlyphSize";
            this.nudGlyphSize.Size = new System.Drawing.Size(42, 20);
            this.nudGlyphSize.TabIndex = 2;
            this.nudGlyphSize.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudGlyphSize.ValueChanged += new System.EventHandler(this.nudGlyphSize_ValueChanged);
            // 
            // lblColour
            // 
            this.lblColour.AutoSize = true;
            this.lblColour.Location = new System.Drawing.Point(211, 18);
            this.lblColour.Name = "lblColour";
            this.lblColour.Size = new System.Drawing.Size(37, 13);
            this.lblColour.TabIndex = 3;
            this.lblColour.Text = "Colour";
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Location = new System.Drawing.Point(298, 18);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(27, 13);
            this.lblSize.TabIndex = 4;
            this.lblSize.Text = "Size";
            // 
            // cbGlyphDisplayNumber
            // 
            this.cbGlyphDisplayNumber.AutoSize = true;
            this.cbGlyphDisplayNumber.Location = new System.Drawing.Point(236, 43);
            this.cbGlyphDisplayNumber.Name = "cbGlyphDisplayNumber";
            this.cbGlyphDisplayNumber.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbGlyphDisplayNumber.Size = new System.Drawing.Size(131, 17);
            this.cbGlyphDisplayNumber.TabIndex = 5;
            this.cbGlyphDisplayNumber.Text = "Add number on glyphs";
            this.cbGlyphDisplayNumber.UseVisualStyleBackColor = true;
            this.cbGlyphDisplayNumber.CheckedChanged += new System.EventHandler(this.cbGlyphDisplayNumber_CheckedChanged);
            // 
            // cbAddResultsBox
            // 
            this.cbAddResultsBox.AutoSize = true;
            this.cbAddResultsBox.Location = new System.Drawing.Point(269, 66);
            this.cbAddResultsBox.Name = "cbAddResultsBox";
            this.cbAddResultsBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbAddResultsBox.Size = new System.Drawing.Size(98, 17);
            this.cbAddResultsBox.TabIndex = 6;
            this.cbAddResultsBox.Text = "Add results box";
            this.cbAddResultsBox.UseVisualStyleBackColor = true;
            this.cbAddResultsBox.CheckedChanged += new System.EventHandler(this.cbAddResultsBox_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(383, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Grid";
            // 
            // FormAnnotateCountOptions
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(456, 102);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tscomboBoxGridColour);
            this.Controls.Add(this.cbAddResultsBox);
            this.Controls.Add(this.cbGlyphDisplayNumber);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.lblColour);
            this.Controls.Add(this.nudGlyphSize);
            this.Controls.Add(this.tscomboGlyphColour);
            this.Controls.Add(this.panelGlyph);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(380, 132);
            this.Name = "FormAnnotateCountOptions";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Counter Annotation Tool";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAnnotateCountOptions_FormClosing);
            this.Load += new System.EventHandler(this.FormAnnotateCountOptions_Load);
            this.panelGlyph.ResumeLayout(false);
            this.tableLayoutPanelGlyph.ResumeLayout(false);
            this.tableLayoutPanelGlyph.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudGlyphSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panelGlyph;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.ComboBox tscomboGlyphColour;
        private System.Windows.Forms.ComboBox tscomboBoxGridColour;
        private System.Windows.Forms.NumericUpDown nudGlyphSize;
        private System.Windows.Forms.Label lblColour;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.CheckBox cbGlyphDisplayNumber;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelGlyph;
        private System.Windows.Forms.Label lblG4Percent;
        private System.Windows.Forms.Label lblG3Percent;
        private System.Windows.Forms.Label lblG2Percent;
        private System.Windows.Forms.Label lblG1Percent;
        private System.Windows.Forms.Label lblG4Count;
        private System.Windows.Forms.Label lblG3Count;
        private System.Windows.Forms.Label lblG2Count;
        private System.Windows.Forms.Label lblG1Count;
        private System.Windows.Forms.CheckBox cbAddResultsBox;
        private System.Windows.Forms.Label label1;
    }
}
