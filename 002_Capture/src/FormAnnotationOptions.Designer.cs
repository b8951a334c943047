namespace Capture {
    
    partial class FormAnnotationOptions {
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.btnOK = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cbLineWidth = new System.Windows.Forms.ComboBox();
            this.lblFontSize = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkBold = new System.Windows.Forms.CheckBox();
            this.cbFontSize = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnContrastApply = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnBrightnessUp = new System.Windows.Forms.Button();
            this.btnBrightnessDown = new System.Windows.Forms.Button();
            this.tbHistogramBright = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnContrastUp = new System.Windows.Forms.Button();
            this.btnContrastDown = new System.Windows.Forms.Button();
            this.tbHistogramContrast = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lblLineWidthScaleBar = new System.Windows.Forms.Label();
            this.comboBoxLineWidthScaleBar = new System.Windows.Forms.ComboBox();
            this.cbConfirmObjectiveOnSave = new System.Windows.Forms.CheckBox();
            this.cbInvertColours = new System.Windows.Forms.CheckBox();
            this.cbShowBackground = new System.Windows.Forms.CheckBox();
            this.cbShowText = new System.Windows.Forms.CheckBox();
            this.cbScalebarUnits = new System.Windows.Forms.ComboBox();
            this.btnCalibrate = new System.Windows.Forms.Button();
            this.cbScalebarPlacement = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbScalebarLength = new System.Windows.Forms.TextBox();
            this.cbScalebarFontSize = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.gbGridLines = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.nudGridSquaresY = new System.Windows.Forms.NumericUpDown();
            this.nudGridSquaresX = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.comboGridLineUnit = new System.Windows.Forms.ComboBox();
            this.lblGridSize = new System.Windows.Forms.Label();
            this.nudGridLineSpacing = new System.Windows.Forms.NumericUpDown();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.gbDecimalPoints = new System.Windows.Forms.GroupBox();
            this.lbdecimalplaces3 = new System.Windows.Forms.Label();
            this.lblCentimeters = new System.Windows.Forms.Label();
            this.nudMeasurementPrecisionCenti = new System.Windows.Forms.NumericUpDown();
            this.lbdecimalplaces2 = new System.Windows.Forms.Label();
            this.lblMillimeters = new System.Windows.Forms.Label();
            this.nudMeasurementPrecisionMilli = new System.Windows.Forms.NumericUpDown();
            this.lbdecimalplaces1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblMicrometers = new System.Windows.Forms.Label();
            this.nudMeasurementPrecisionMicrons = new System.Windows.Forms.NumericUpDown();
            this.gbMouseClickMode = new System.Windows.Forms.GroupBox();
            this.rbClickDrag = new System.Windows.Forms.RadioButton();
            this.rbClickTwice = new System.Windows.Forms.RadioButton();
            this.comboGridLineThickness = new Capture.ComboLineThickness();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gbGridLines.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudGridSquaresY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGridSquaresX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGridLineSpacing)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.gbDecimalPoints.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMeasurementPrecisionCenti)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMeasurementPrecisionMilli)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMeasurementPrecisionMicrons)).BeginInit();
            this.gbMouseClickMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(214, 315);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(84, 31);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "Close";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Line Width";
            // 
            // cbLineWidth
            // 
            this.cbLineWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbLineWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLineWidth.FormattingEnabled = true;
            this.cbLineWidth.ItemHeight = 21;
            this.cbLineWidth.Location = new System.Drawing.Point(76, 19);
            this.cbLineWidth.Name = "cbLineWidth";
            this.cbLineWidth.Size = new System.Drawing.Size(196, 27);
            this.cbLineWidth.TabIndex = 15;
            this.cbLineWidth.SelectedIndexChanged += new System.EventHandler(this.cbLineWidth_SelectedIndexChanged);
            // 
            // lblFontSize
            // 
            this.lblFontSize.AutoSize = true;
            this.lblFontSize.Location = new System.Drawing.Point(6, 27);
            this.lblFontSize.Name = "lblFontSize";
            this.lblFontSize.Size = new System.Drawing.Size(51, 13);
            this.lblFontSize.TabIndex = 16;
            this.lblFontSize.Text = "Font Size";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.chkBold);
            this.groupBox1.Controls.Add(this.cbFontSize);
            this.groupBox1.Controls.Add(this.lblFontSize);
            this.groupBox1.Location = new System.Drawing.Point(6, 102);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(278, 100);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Text Options";
            // 
            // chkBold
            // 
            this.chkBold.AutoSize = true;
            this.chkBold.Location = new System.Drawing.Point(9, 51);
            this.chkBold.Name = "chkBold";
            this.chkBold.Size = new System.Drawing.Size(47, 17);
            this.chkBold.TabIndex = 18;
            this.chkBold.Text = "Bold";
            this.chkBold.UseVisualStyleBackColor = true;
            this.chkBold.CheckedChanged += new System.EventHandler(this.chkBold_CheckedChanged);
            // 
            // cbFontSize
            // 
            this.cbFontSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFontSize.FormattingEnabled = true;
            this.cbFontSize.Location = new System.Drawing.Point(75, 24);
            this.cbFontSize.Name = "cbFontSize";
            this.cbFontSize.Size = new System.Drawing.Size(196, 21);
            this.cbFontSize.TabIndex = 18;
            this.cbFontSize.SelectedIndexChanged += new System.EventHandler(this.cbFontSize_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnContrastApply);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.btnBrightnessUp);
            this.groupBox2.Controls.Add(this.btnBrightnessDown);
            this.groupBox2.Controls.Add(this.tbHistogramBright);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.btnContrastUp);
            this.groupBox2.Controls.Add(this.btnContrastDown);
            this.groupBox2.Controls.Add(this.tbHistogramContrast);
            this.groupBox2.Location = new System.Drawing.Point(6, 208);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(271, 100);
            this.groupBox2.TabIndex = 18;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Histogram";
            this.groupBox2.Visible = false;
            // 
            // btnContrastApply
            // 
            this.btnContrastApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnContrastApply.Location = new System.Drawing.Point(196, 77);
            this.btnContrastApply.Name = "btnContrastApply";
            this.btnContrastApply.Size = new System.Drawing.Size(75, 23);
            this.btnContrastApply.TabIndex = 22;
            this.btnContrastApply.Text = "Apply";
            this.btnContrastApply.UseVisualStyleBackColor = true;
            this.btnContrastApply.Click += new System.EventHandler(this.btnContrastApply_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "Brightness";
            // 
            // btnBrightnessUp
            // 
            this.btnBrightnessUp.Location = new System.Drawing.Point(211, 45);
            this.btnBrightnessUp.Name = "btnBrightnessUp";
            this.btnBrightnessUp.Size = new System.Drawing.Size(22, 23);
            this.btnBrightnessUp.TabIndex = 20;
            this.btnBrightnessUp.Text = "+";
            this.btnBrightnessUp.UseVisualStyleBackColor = true;
            this.btnBrightnessUp.Click += new System.EventHandler(this.btnBrightnessUp_Click);
            // 
            // btnBrightnessDown
            // 
            this.btnBrightnessDown.Location = new System.Drawing.Point(75, 45);
            this.btnBrightnessDown.Name = "btnBrightnessDown";
            this.btnBrightnessDown.Size = new System.Drawing.Size(22, 23);
            this.btnBrightnessDown.TabIndex = 19;
            this.btnBrightnessDown.Text = "-";
            this.btnBrightnessDown.UseVisualStyleBackColor = true;
            this.btnBrightnessDown.Click += new System.EventHandler(this.btnBrightnessDown_Click);
            // 
            // tbHistogramBright
            // 
            this.tbHistogramBright.Location = new System.Drawing.Point(103, 48);
            this.tbHistogramBright.Name = "tbHistogramBright";
            this.tbHistogramBright.Size = new System.Drawing.Size(102, 20);
            this.tbHistogramBright.TabIndex = 18;
            this.tbHistogramBright.TextChanged += new System.EventHandler(this.tbHistogramBright_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 13);
            this.label3.TabIndex = 17;
            this.label3.Text = "Boost";
            // 
            // btnContrastUp
            // 
            this.btnContrastUp.Location = new System.Drawing.Point(211, 19);
            this.btnContrastUp.Name = "btnContrastUp";
            this.btnContrastUp.Size = new System.Drawing.Size(22, 23);
            this.btnContrastUp.TabIndex = 2;
            this.btnContrastUp.Text = "+";
            this.btnContrastUp.UseVisualStyleBackColor = true;
            this.btnContrastUp.Click += new System.EventHandler(this.btnContrastUp_Click);
            // 
            // btnContrastDown
            // 
            this.btnContrastDown.Location = new System.Drawing.Point(75, 19);
            this.btnContrastDown.Name = "btnContrastDown";
            this.btnContrastDown.Size = new System.Drawing.Size(22, 23);
            this.btnContrastDown.TabIndex = 1;
            this.btnContrastDown.Text = "-";
            this.btnContrastDown.UseVisualStyleBackColor = true;
            this.btnContrastDown.Click += new System.EventHandler(this.btnContrastDown_Click);
            // 
            // tbHistogramContrast
            // 
            this.tbHistogramContrast.Location = new System.Drawing.Point(103, 22);
            this.tbHistogramContrast.Name = "tbHistogramContrast";
            this.tbHistogramContrast.Size = new System.Drawing.Size(102, 20);
            this.tbHistogramContrast.TabIndex = 0;
            this.tbHistogramContrast.TextChanged += new System.EventHandler(this.tbHistogramContrast_TextChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.cbLineWidth);
            this.groupBox4.Location = new System.Drawing.Point(6, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(278, 90);
            this.groupBox4.TabIndex = 20;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "General";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Location = new System.Drawing.Point(4, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(298, 301);
            this.tabControl1.TabIndex = 21;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(290, 275);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Annotation";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.lblLineWidthScaleBar);
            this.tabPage2.Controls.Add(this.comboBoxLineWidthScaleBar);
            this.tabPage2.Controls.Add(this.cbConfirmObjectiveOnSave);
            this.tabPage2.Controls.Add(this.cbInvertColours);
            this.tabPage2.Controls.Add(this.cbShowBackground);
            this.tabPage2.Controls.Add(this.cbShowText);
            this.tabPage2.Controls.Add(this.cbScalebarUnits);
            this.tabPage2.Controls.Add(this.btnCalibrate);
            this.tabPage2.Controls.Add(this.cbScalebarPlacement);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.tbScalebarLength);
            this.tabPage2.Controls.Add(this.cbScalebarFontSize);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(290, 275);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Scale Bar";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // lblLineWidthScaleBar
            // 
            this.lblLineWidthScaleBar.AutoSize = true;
            this.lblLineWidthScaleBar.Location = new System.Drawing.Point(9, 104);
            this.lblLineWidthScaleBar.Name = "lblLineWidthScaleBar";
            this.lblLineWidthScaleBar.Size = new System.Drawing.Size(58, 13);
            this.lblLineWidthScaleBar.TabIndex = 29;
            this.lblLineWidthScaleBar.Text = "Line Width";
            // 
            // comboBoxLineWidthScaleBar
            // 
            this.comboBoxLineWidthScaleBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxLineWidthScaleBar.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxLineWidthScaleBar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLineWidthScaleBar.FormattingEnabled = true;
            this.comboBoxLineWidthScaleBar.ItemHeight = 21;
            this.comboBoxLineWidthScaleBar.Location = new System.Drawing.Point(78, 97);
            this.comboBoxLineWidthScaleBar.Name = "comboBoxLineWidthScaleBar";
            this.comboBoxLineWidthScaleBar.Size = new System.Drawing.Size(200, 27);
            this.comboBoxLineWidthScaleBar.TabIndex = 30;
            this.comboBoxLineWidthScaleBar.SelectedIndexChanged += new System.EventHandler(this.comboBoxLineWidthScaleBar_SelectedIndexChanged);
            // 
            // cbConfirmObjectiveOnSave
            // 
            this.cbConfirmObjectiveOnSave.AutoSize = true;
            this.cbConfirmObjectiveOnSave.Location = new System.Drawing.Point(12, 213);
            this.cbConfirmObjectiveOnSave.Name = "cbConfirmObjectiveOnSave";
            this.cbConfirmObjectiveOnSave.Size = new System.Drawing.Size(154, 17);
            this.cbConfirmObjectiveOnSave.TabIndex = 28;
            this.cbConfirmObjectiveOnSave.Text = "Confirm Objective On Save";
            this.cbConfirmObjectiveOnSave.UseVisualStyleBackColor = true;
            this.cbConfirmObjectiveOnSave.CheckedChanged += new System.EventHandler(this.cbConfirmObjectiveOnSave_CheckedChanged);
            // 
            // cbInvertColours
            // 
            this.cbInvertColours.AutoSize = true;
            this.cbInvertColours.Location = new System.Drawing.Point(12, 190);
            this.cbInvertColours.Name = "cbInvertColours";
            this.cbInvertColours.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbInvertColours.Size = new System.Drawing.Size(91, 17);
            this.cbInvertColours.TabIndex = 27;
            this.cbInvertColours.Text = "Invert Colours";
            this.cbInvertColours.UseVisualStyleBackColor = true;
            this.cbInvertColours.CheckedChanged += new System.EventHandler(this.cbInvertColours_CheckedChanged);
            // 
            // cbShowBackground
            // 
            this.cbShowBackground.AutoSize = true;
            this.cbShowBackground.Location = new System.Drawing.Point(12, 167);
            this.cbShowBackground.Name = "cbShowBackground";
            this.cbShowBackground.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbShowBackground.Size = new System.Drawing.Size(114, 17);
            this.cbShowBackground.TabIndex = 26;
            this.cbShowBackground.Text = "Show Background";
            this.cbShowBackground.UseVisualStyleBackColor = true;
            this.cbShowBackground.CheckedChanged += new System.EventHandler(this.cbShowBackground_CheckedChanged);
            // 
            // cbShowText
            // 
            this.cbShowText.AutoSize = true;
            this.cbShowText.Location = new System.Drawing.Point(12, 144);
            this.cbShowText.Name = "cbShowText";
            this.cbShowText.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbShowText.Size = new System.Drawing.Size(77, 17);
            this.cbShowText.TabIndex = 25;
            this.cbShowText.Text = "Show Text";
            this.cbShowText.UseVisualStyleBackColor = true;
            this.cbShowText.CheckedChanged += new System.EventHandler(this.cbShowText_CheckedChanged);
            // 
            // cbScalebarUnits
            // 
            this.cbScalebarUnits.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbScalebarUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbScalebarUnits.FormattingEnabled = true;
            this.cbScalebarUnits.Items.AddRange(new object[] {
            "Micrometers (um)",
            "Millimeters (mm)",
            "Centimeters (cm)"});
            this.cbScalebarUnits.Location = new System.Drawing.Point(159, 17);
            this.cbScalebarUnits.Name = "cbScalebarUnits";
            this.cbScalebarUnits.Size = new System.Drawing.Size(119, 21);
            this.cbScalebarUnits.TabIndex = 24;
            this.cbScalebarUnits.SelectedIndexChanged += new System.EventHandler(this.cbScalebarUnits_SelectedIndexChanged);
            // 
            // btnCalibrate
            // 
            this.btnCalibrate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCalibrate.Location = new System.Drawing.Point(195, 240);
            this.btnCalibrate.Name = "btnCalibrate";
            this.btnCalibrate.Size = new System.Drawing.Size(75, 23);
            this.btnCalibrate.TabIndex = 23;
            this.btnCalibrate.Text = "Calibrate";
            this.btnCalibrate.UseVisualStyleBackColor = true;
            this.btnCalibrate.Click += new System.EventHandler(this.btnCalibrate_Click);
            // 
            // cbScalebarPlacement
            // 
            this.cbScalebarPlacement.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbScalebarPlacement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbScalebarPlacement.FormattingEnabled = true;
            this.cbScalebarPlacement.Location = new System.Drawing.Point(78, 70);
            this.cbScalebarPlacement.Name = "cbScalebarPlacement";
            this.cbScalebarPlacement.Size = new System.Drawing.Size(200, 21);
            this.cbScalebarPlacement.TabIndex = 22;
            this.cbScalebarPlacement.SelectedIndexChanged += new System.EventHandler(this.cbScalebarPlacement_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 13);
            this.label4.TabIndex = 18;
            this.label4.Text = "Length";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 73);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 13);
            this.label6.TabIndex = 21;
            this.label6.Text = "Placement";
            // 
            // tbScalebarLength
            // 
            this.tbScalebarLength.Location = new System.Drawing.Point(78, 18);
            this.tbScalebarLength.Name = "tbScalebarLength";
            this.tbScalebarLength.Size = new System.Drawing.Size(75, 20);
            this.tbScalebarLength.TabIndex = 18;
            this.tbScalebarLength.TextChanged += new System.EventHandler(this.tbScalebarLength_TextChanged);
            // 
            // cbScalebarFontSize
            // 
            this.cbScalebarFontSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbScalebarFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbScalebarFontSize.FormattingEnabled = true;
            this.cbScalebarFontSize.Location = new System.Drawing.Point(78, 44);
            this.cbScalebarFontSize.Name = "cbScalebarFontSize";
            this.cbScalebarFontSize.Size = new System.Drawing.Size(200, 21);
            this.cbScalebarFontSize.TabIndex = 20;
            this.cbScalebarFontSize.SelectedIndexChanged += new System.EventHandler(this.cbScalebarFontSize_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 47);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 13);
            this.label5.TabIndex = 19;
            this.label5.Text = "Font Size";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox3);
            this.tabPage3.Controls.Add(this.gbGridLines);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(290, 275);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Grid";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.comboGridLineThickness);
            this.groupBox3.Location = new System.Drawing.Point(4, 121);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(280, 74);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Grid Appearance";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 32);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 13);
            this.label7.TabIndex = 31;
            this.label7.Text = "Line Width";
            // 
            // gbGridLines
            // 
            this.gbGridLines.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbGridLines.Controls.Add(this.label11);
            this.gbGridLines.Controls.Add(this.label10);
            this.gbGridLines.Controls.Add(this.nudGridSquaresY);
            this.gbGridLines.Controls.Add(this.nudGridSquaresX);
            this.gbGridLines.Controls.Add(this.label9);
            this.gbGridLines.Controls.Add(this.comboGridLineUnit);
            this.gbGridLines.Controls.Add(this.lblGridSize);
            this.gbGridLines.Controls.Add(this.nudGridLineSpacing);
            this.gbGridLines.Location = new System.Drawing.Point(3, 6);
            this.gbGridLines.Name = "gbGridLines";
            this.gbGridLines.Size = new System.Drawing.Size(281, 109);
            this.gbGridLines.TabIndex = 3;
            this.gbGridLines.TabStop = false;
            this.gbGridLines.Text = "Grid Lines";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(212, 66);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(44, 13);
            this.label11.TabIndex = 7;
            this.label11.Text = "squares";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(134, 66);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(12, 13);
            this.label10.TabIndex = 6;
            this.label10.Text = "x";
            // 
            // nudGridSquaresY
            // 
            this.nudGridSquaresY.Location = new System.Drawing.Point(149, 64);
            this.nudGridSquaresY.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudGridSquaresY.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudGridSquaresY.Name = "nudGridSquaresY";
            this.nudGridSquaresY.Size = new System.Drawing.Size(57, 20);
            this.nudGridSquaresY.TabIndex = 5;
            this.nudGridSquaresY.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudGridSquaresY.ValueChanged += new System.EventHandler(this.nudGridSquaresY_ValueChanged);
            // 
            // nudGridSquaresX
            // 
            this.nudGridSquaresX.Location = new System.Drawing.Point(71, 64);
            this.nudGridSquaresX.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudGridSquaresX.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudGridSquaresX.Name = "nudGridSquaresX";
            this.nudGridSquaresX.Size = new System.Drawing.Size(57, 20);
            this.nudGridSquaresX.TabIndex = 4;
            this.nudGridSquaresX.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudGridSquaresX.ValueChanged += new System.EventHandler(this.nudGridSquaresX_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(36, 66);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(26, 13);
            this.label9.TabIndex = 3;
            this.label9.Text = "Grid";
            // 
            // comboGridLineUnit
            // 
            this.comboGridLineUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboGridLineUnit.FormattingEnabled = true;
            this.comboGridLineUnit.Location = new System.Drawing.Point(134, 25);
            this.comboGridLineUnit.Name = "comboGridLineUnit";
            this.comboGridLineUnit.Size = new System.Drawing.Size(141, 21);
            this.comboGridLineUnit.TabIndex = 2;
            this.comboGridLineUnit.SelectedIndexChanged += new System.EventHandler(this.comboGridLineUnit_SelectedIndexChanged);
            // 
            // lblGridSize
            // 
            this.lblGridSize.AutoSize = true;
            this.lblGridSize.Location = new System.Drawing.Point(16, 28);
            this.lblGridSize.Name = "lblGridSize";
            this.lblGridSize.Size = new System.Drawing.Size(46, 13);
            this.lblGridSize.TabIndex = 0;
            this.lblGridSize.Text = "Spacing";
            // 
            // nudGridLineSpacing
            // 
            this.nudGridLineSpacing.Location = new System.Drawing.Point(71, 25);
            this.nudGridLineSpacing.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudGridLineSpacing.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudGridLineSpacing.Name = "nudGridLineSpacing";
            this.nudGridLineSpacing.Size = new System.Drawing.Size(57, 20);
            this.nudGridLineSpacing.TabIndex = 1;
            this.nudGridLineSpacing.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudGridLineSpacing.ValueChanged += new System.EventHandler(this.nudGridLineSpacing_ValueChanged);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.gbMouseClickMode);
            this.tabPage4.Controls.Add(this.gbDecimalPoints);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(290, 275);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Measurements";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // gbDecimalPoints
            // 
            this.gbDecimalPoints.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbDecimalPoints.Controls.Add(this.lbdecimalplaces3);
            this.gbDecimalPoints.Controls.Add(this.lblCentimeters);
            this.gbDecimalPoints.Controls.Add(this.nudMeasurementPrecisionCenti);
            this.gbDecimalPoints.Controls.Add(this.lbdecimalplaces2);
            this.gbDecimalPoints.Controls.Add(this.lblMillimeters);
            this.gbDecimalPoints.Controls.Add(this.nudMeasurementPrecisionMilli);
            this.gbDecimalPoints.Controls.Add(this.lbdecimalplaces1);
            this.gbDecimalPoints.Controls.Add(this.label8);
            this.gbDecimalPoints.Controls.Add(this.lblMicrometers);
            this.gbDecimalPoints.Controls.Add(this.nudMeasurementPrecisionMicrons);
            this.gbDecimalPoints.Location = new System.Drawing.Point(4, 4);
            this.gbDecimalPoints.Name = "gbDecimalPoints";
            this.gbDecimalPoints.Size = new System.Drawing.Size(279, 123);
            this.gbDecimalPoints.TabIndex = 0;
            this.gbDecimalPoints.TabStop = false;
            this.gbDecimalPoints.Text = "Display Precision";
            // 
            // lbdecimalplaces3
            // 
            this.lbdecimalplaces3.AutoSize = true;
            this.lbdecimalplaces3.Location = new System.Drawing.Point(162, 85);
            this.lbdecimalplaces3.Name = "lbdecimalplaces3";
            this.lbdecimalplaces3.Size = new System.Drawing.Size(77, 13);
            this.lbdecimalplaces3.TabIndex = 9;
            this.lbdecimalplaces3.Text = "decimal places";
            // 
            // lblCentimeters
            // 
            this.lblCentimeters.AutoSize = true;
            this.lblCentimeters.Location = new System.Drawing.Point(23, 85);
            this.lblCentimeters.Name = "lblCentimeters";
            this.lblCentimeters.Size = new System.Drawing.Size(61, 13);
            this.lblCentimeters.TabIndex = 8;
            this.lblCentimeters.Text = "centimeters";
            // 
            // nudMeasurementPrecisionCenti
            // 
            this.nudMeasurementPrecisionCenti.Location = new System.Drawing.Point(98, 83);
            this.nudMeasurementPrecisionCenti.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudMeasurementPrecisionCenti.Name = "nudMeasurementPrecisionCenti";
            this.nudMeasurementPrecisionCenti.Size = new System.Drawing.Size(58, 20);
            this.nudMeasurementPrecisionCenti.TabIndex = 7;
            this.nudMeasurementPrecisionCenti.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudMeasurementPrecisionCenti.ValueChanged += new System.EventHandler(this.nudMeasurementPrecisionCenti_ValueChanged);
            // 
            // lbdecimalplaces2
            // 
            this.lbdecimalplaces2.AutoSize = true;
            this.lbdecimalplaces2.Location = new System.Drawing.Point(162, 57);
            this.lbdecimalplaces2.Name = "lbdecimalplaces2";
            this.lbdecimalplaces2.Size = new System.Drawing.Size(77, 13);
            this.lbdecimalplaces2.TabIndex = 6;
            this.lbdecimalplaces2.Text = "decimal places";
            // 
            // lblMillimeters
            // 
            this.lblMillimeters.AutoSize = true;
            this.lblMillimeters.Location = new System.Drawing.Point(23, 57);
            this.lblMillimeters.Name = "lblMillimeters";
            this.lblMillimeters.Size = new System.Drawing.Size(54, 13);
            this.lblMillimeters.TabIndex = 5;
            this.lblMillimeters.Text = "millimeters";
            // 
            // nudMeasurementPrecisionMilli
            // 
            this.nudMeasurementPrecisionMilli.Location = new System.Drawing.Point(98, 55);
            this.nudMeasurementPrecisionMilli.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudMeasurementPrecisionMilli.Name = "nudMeasurementPrecisionMilli";
            this.nudMeasurementPrecisionMilli.Size = new System.Drawing.Size(58, 20);
            this.nudMeasurementPrecisionMilli.TabIndex = 4;
            this.nudMeasurementPrecisionMilli.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMeasurementPrecisionMilli.ValueChanged += new System.EventHandler(this.nudMeasurementPrecisionMilli_ValueChanged);
            // 
            // lbdecimalplaces1
            // 
            this.lbdecimalplaces1.AutoSize = true;
            this.lbdecimalplaces1.Location = new System.Drawing.Point(162, 29);
            this.lbdecimalplaces1.Name = "lbdecimalplaces1";
            this.lbdecimalplaces1.Size = new System.Drawing.Size(77, 13);
            this.lbdecimalplaces1.TabIndex = 3;
            this.lbdecimalplaces1.Text = "decimal places";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(184, 29);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(0, 13);
            this.label8.TabIndex = 2;
            // 
            // lblMicrometers
            // 
            this.lblMicrometers.AutoSize = true;
            this.lblMicrometers.Location = new System.Drawing.Point(23, 29);
            this.lblMicrometers.Name = "lblMicrometers";
            this.lblMicrometers.Size = new System.Drawing.Size(63, 13);
            this.lblMicrometers.TabIndex = 1;
            this.lblMicrometers.Text = "micrometers";
            // 
            // nudMeasurementPrecisionMicrons
            // 
            this.nudMeasurementPrecisionMicrons.Location = new System.Drawing.Point(98, 27);
            this.nudMeasurementPrecisionMicrons.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudMeasurementPrecisionMicrons.Name = "nudMeasurementPrecisionMicrons";
            this.nudMeasurementPrecisionMicrons.Size = new System.Drawing.Size(58, 20);
            this.nudMeasurementPrecisionMicrons.TabIndex = 0;
            this.nudMeasurementPrecisionMicrons.ValueChanged += new System.EventHandler(this.nudMeasurementPrecisionMicrons_ValueChanged);
            // 
            // gbMouseClickMode
            // 
            this.gbMouseClickMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbMouseClickMode.Controls.Add(this.rbClickTwice);
            this.gbMouseClickMode.Controls.Add(this.rbClickDrag);
            this.gbMouseClickMode.Location = new System.Drawing.Point(4, 133);
            this.gbMouseClickMode.Name = "gbMouseClickMode";
            this.gbMouseClickMode.Size = new System.Drawing.Size(280, 76);
            this.gbMouseClickMode.TabIndex = 1;
            this.gbMouseClickMode.TabStop = false;
            this.gbMouseClickMode.Text = "Measure Click mode";
            // 
            // rbClickDrag
            // 
            this.rbClickDrag.AutoSize = true;
            this.rbClickDrag.Checked = true;
            this.rbClickDrag.Location = new System.Drawing.Point(23, 35);
            this.rbClickDrag.Name = "rbClickDrag";
            this.rbClickDrag.Size = new System.Drawing.Size(95, 17);
            this.rbClickDrag.TabIndex = 0;
            this.rbClickDrag.TabStop = true;
            this.rbClickDrag.Text = "Click and Drag";
            this.rbClickDrag.UseVisualStyleBackColor = true;
            this.rbClickDrag.CheckedChanged += new System.EventHandler(this.rbClickDrag_CheckedChanged);
            // 
            // rbClickTwice
            // 
            this.rbClickTwice.AutoSize = true;
            this.rbClickTwice.Location = new System.Drawing.Point(130, 35);
            this.rbClickTwice.Name = "rbClickTwice";
            this.rbClickTwice.Size = new System.Drawing.Size(116, 17);
            this.rbClickTwice.TabIndex = 1;
            this.rbClickTwice.Text = "Click Start and End";
            this.rbClickTwice.UseVisualStyleBackColor = true;
            this.rbClickTwice.CheckedChanged += new System.EventHandler(this.rbClickTwice_CheckedChanged);
            // 
            // comboGridLineThickness
            // 
            this.comboGridLineThickness.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboGridLineThickness.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboGridLineThickness.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboGridLineThickness.FormattingEnabled = true;
            this.comboGridLineThickness.ItemHeight = 22;
            this.comboGridLineThickness.Items.AddRange(new object[] {
            1,
            3,
            5,
            7,
            9,
            11,
            13,
            15,
            17,
            19});
            this.comboGridLineThickness.Location = new System.Drawing.Point(76, 25);
            this.comboGridLineThickness.MaxLineThickness = 20;
            this.comboGridLineThickness.Name = "comboGridLineThickness";
            this.comboGridLineThickness.Size = new System.Drawing.Size(199, 28);
            this.comboGridLineThickness.TabIndex = 32;
            this.comboGridLineThickness.SelectedIndexChanged += new System.EventHandler(this.comboGridLineThickness_SelectedIndexChanged);
            // 
            // FormAnnotationOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 358);
            this.ControlBox = false;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormAnnotationOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Annotation Options";
            this.Load += new System.EventHandler(this.FormAnnotationOptions_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.gbGridLines.ResumeLayout(false);
            this.gbGridLines.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudGridSquaresY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGridSquaresX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGridLineSpacing)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.gbDecimalPoints.ResumeLayout(false);
            this.gbDecimalPoints.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMeasurementPrecisionCenti)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMeasurementPrecisionMilli)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMeasurementPrecisionMicrons)).EndInit();
            this.gbMouseClickMode.ResumeLayout(false);
            this.gbMouseClickMode.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbLineWidth;
        private System.Windows.Forms.Label lblFontSize;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cbFontSize;
        private System.Windows.Forms.CheckBox chkBold;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnContrastDown;
        private System.Windows.Forms.TextBox tbHistogramContrast;
        private System.Windows.Forms.Button btnContrastUp;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnCalibrate;
        private System.Windows.Forms.ComboBox cbScalebarPlacement;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbScalebarFontSize;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbScalebarLength;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbScalebarUnits;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnBrightnessUp;
        private System.Windows.Forms.Button btnBrightnessDown;
        private System.Windows.Forms.TextBox tbHistogramBright;
        private System.Windows.Forms.Button btnContrastApply;
        private System.Windows.Forms.CheckBox cbInvertColours;
        private System.Windows.Forms.CheckBox cbShowBackground;
        private System.Windows.Forms.CheckBox cbShowText;
        private System.Windows.Forms.CheckBox cbConfirmObjectiveOnSave;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.NumericUpDown nudGridLineSpacing;
        private System.Windows.Forms.Label lblGridSize;
        private System.Windows.Forms.ComboBox comboGridLineUnit;
        private System.Windows.Forms.GroupBox gbGridLines;
        private System.Windows.Forms.Label lblLineWidthScaleBar;
        private System.Windows.Forms.ComboBox comboBoxLineWidthScaleBar;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.GroupBox gbDecimalPoints;
        private System.Windows.Forms.Label lbdecimalplaces3;
        private System.Windows.Forms.Label lblCentimeters;
        private System.Windows.Forms.NumericUpDown nudMeasurementPrecisionCenti;
        private System.Windows.Forms.Label lbdecimalplaces2;
        private System.Windows.Forms.Label lblMillimeters;
        private System.Windows.Forms.NumericUpDown nudMeasurementPrecisionMilli;
        private System.Windows.Forms.Label lbdecimalplaces1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblMicrometers;
        private System.Windows.Forms.NumericUpDown nudMeasurementPrecisionMicrons;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label7;
        private ComboLineThickness comboGridLineThickness;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown nudGridSquaresY;
        private System.Windows.Forms.NumericUpDown nudGridSquaresX;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox gbMouseClickMode;
        private System.Windows.Forms.RadioButton rbClickTwice;
        private System.Windows.Forms.RadioButton rbClickDrag;
    }
}
