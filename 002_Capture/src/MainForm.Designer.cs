using System;
using System.Windows.Forms;
namespace Capture
{
    partial class MainForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ctrlModeSelector1 = new Capture.UserControls.ctrlModeSelector();
            this.panelStartEndSession = new System.Windows.Forms.Panel();
            this.btnSessionDone = new System.Windows.Forms.Button();
            this.buttonSessionSnap = new System.Windows.Forms.Button();
            this.btnStartSession = new System.Windows.Forms.Button();
            this.btnCaptureAs = new System.Windows.Forms.Button();
            this.btnConfigureSequence = new System.Windows.Forms.Button();
            this.lblVersion = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnConfigureCamera = new System.Windows.Forms.Button();
            this.btnSnapshot = new System.Windows.Forms.Button();
            this.splitContainerMainDisplay = new System.Windows.Forms.SplitContainer();
            this.toolStripContainerMain = new System.Windows.Forms.ToolStripContainer();
            this.toolStripAnnotationOptions = new System.Windows.Forms.ToolStrip();
            this.tslblOptions = new System.Windows.Forms.ToolStripLabel();
            this.tslblLineColour = new System.Windows.Forms.ToolStripLabel();
            this.tscomboColour1 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.tsComboLine = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripFontOptions = new System.Windows.Forms.ToolStrip();
            this.tlblFontOptions = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.tscomboFontSize = new System.Windows.Forms.ToolStripComboBox();
            this.tsbtnFontBold = new System.Windows.Forms.ToolStripButton();
            this.tstripHistogram = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnContrastDown = new System.Windows.Forms.ToolStripButton();
            this.tstbHistogramContrast = new System.Windows.Forms.ToolStripTextBox();
            this.tsbtnContrastUp = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel13 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnBrightnessDown = new System.Windows.Forms.ToolStripButton();
            this.tstbHistogramBright = new System.Windows.Forms.ToolStripTextBox();
            this.tsbtnBrightnessUp = new System.Windows.Forms.ToolStripButton();
            this.tsbtnHistogramApply = new System.Windows.Forms.ToolStripButton();
            this.toolStripScalebar = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel7 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel9 = new System.Windows.Forms.ToolStripLabel();
            this.tstbScalebarLength = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel10 = new System.Windows.Forms.ToolStripLabel();
            this.tscomboUnits1 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel8 = new System.Windows.Forms.ToolStripLabel();
            this.tscomboScalebarFontSize = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel11 = new System.Windows.Forms.ToolStripLabel();
            this.tscomboScalePlacement = new System.Windows.Forms.ToolStripComboBox();
            this.dualDisplay1 = new DualDisplay();
            this.displayPanel = new ZENNERIO.DisplayPanel();
            this.contextMenuStripDisplay = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemNearestNeighbour = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemBilinear = new System.Windows.Forms.ToolStripMenuItem();
            this.tstripFluorescence = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsComboChannel = new ComboColour();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tsComboDisplayMode = new System.Windows.Forms.ToolStripComboBox();
            this.tsbtnSnapComposite = new System.Windows.Forms.ToolStripButton();
            this.tsbtnClearComposite = new System.Windows.Forms.ToolStripButton();
            this.tsbtnChannelConfigure = new System.Windows.Forms.ToolStripButton();
            this.tstripAnnotation = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.tsbtnAnnotatePause = new Capture.CustomUI.ToolStripButtonWithBorder();
            this.tsbtnSelectObjectives = new System.Windows.Forms.ToolStripButton();
            this.tsComboMagnification = new System.Windows.Forms.ToolStripComboBox();
            this.tscomboUnits = new System.Windows.Forms.ToolStripComboBox();
            this.tsbtnClearLast = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAnnotateClear = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAnnotateLoad = new System.Windows.Forms.ToolStripButton();
            this.tscomboColour = new System.Windows.Forms.ToolStripComboBox();
            this.tsbtnAnnotateDrawLine = new Capture.CustomUI.ToolStripButtonWithBorder();
            this.tsbtnAnnotateArrow = new Capture.CustomUI.ToolStripButtonWithBorder();
            this.tsbtnAnnotateCircle = new Capture.CustomUI.ToolStripButtonWithBorder();
            this.tsbtnAnnotateRectangle = new Capture.CustomUI.ToolStripButtonWithBorder();
            this.tsbtnAnnotateGrid = new Capture.CustomUI.ToolStripButtonWithBorder();
            this.tsbtnAnnotateCount = new Capture.CustomUI.ToolStripButtonWithBorder();
            this.tsbtnAnnotateText = new Capture.CustomUI.ToolStripButtonWithBorder();
            this.tstbAnnotateTextString = new System.Windows.Forms.ToolStripTextBox();
            this.tsbtnAnnotateScale = new Capture.CustomUI.ToolStripButtonWithBorder();
            this.tsbtnAnnotateCalibrate = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAnnotateSave = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAnnotationOptions = new System.Windows.Forms.ToolStripButton();
            this.panelDisplayOptionsControls = new System.Windows.Forms.Panel();
            this.btnShutterOpen = new System.Windows.Forms.Button();
            this.btnShutterClose = new System.Windows.Forms.Button();
            this.cbMirrorY = new System.Windows.Forms.CheckBox();
            this.cbMonoMode = new System.Windows.Forms.CheckBox();
            this.cbAutoWb = new System.Windows.Forms.CheckBox();
            this.btnUnmaximise = new System.Windows.Forms.Button();
            this.imageListFullScreenToggle = new System.Windows.Forms.ImageList(this.components);
            this.panelAutoExposureTarget = new System.Windows.Forms.Panel();
            this.btnAEPlus = new System.Windows.Forms.Button();
            this.btnAEMinus = new System.Windows.Forms.Button();
            this.lblAutoExposureTarget = new System.Windows.Forms.Label();
            this.tbAutoExposureTarget = new System.Windows.Forms.TrackBar();
            this.btnZoomFit = new System.Windows.Forms.Button();
            this.comboCameraMode = new System.Windows.Forms.ComboBox();
            this.cbMirrorX = new System.Windows.Forms.CheckBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.StatusStripLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblSeqCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblStatusResolution = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblStatusFPS = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblStatusErr = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslblLastSavedFile = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslblLastSavedFileName = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslblCurrentUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.timerSeqCapture = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.timerStatsUpdate = new System.Windows.Forms.Timer(this.components);
            this.toolTipAnnotate = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.imageListAnnotate = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelStartEndSession.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMainDisplay)).BeginInit();
            this.splitContainerMainDisplay.Panel1.SuspendLayout();
            this.splitContainerMainDisplay.Panel2.SuspendLayout();
            this.splitContainerMainDisplay.SuspendLayout();
            this.toolStripContainerMain.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainerMain.ContentPanel.SuspendLayout();
            this.toolStripContainerMain.LeftToolStripPanel.SuspendLayout();
            this.toolStripContainerMain.SuspendLayout();
            this.toolStripAnnotationOptions.SuspendLayout();
            this.toolStripFontOptions.SuspendLayout();
            this.tstripHistogram.SuspendLayout();
            this.toolStripScalebar.SuspendLayout();
            this.contextMenuStripDisplay.SuspendLayout();
            this.tstripFluorescence.SuspendLayout();
            this.tstripAnnotation.SuspendLayout();
            this.panelDisplayOptionsControls.SuspendLayout();
            this.panelAutoExposureTarget.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbAutoExposureTarget)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel1.Controls.Add(this.ctrlModeSelector1);
            this.splitContainer1.Panel1.Controls.Add(this.panelStartEndSession);
            this.splitContainer1.Panel1.Controls.Add(this.btnCaptureAs);
            this.splitContainer1.Panel1.Controls.Add(this.btnConfigureSequence);
            this.splitContainer1.Panel1.Controls.Add(this.lblVersion);
            this.splitContainer1.Panel1.Controls.Add(this.pictureBox1);
            this.splitContainer1.Panel1.Controls.Add(this.btnConfigureCamera);
            this.splitContainer1.Panel1.Controls.Add(this.btnSnapshot);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Panel2.Controls.Add(this.splitContainerMainDisplay);
            this.splitContainer1.Size = new System.Drawing.Size(1904, 902);
            this.splitContainer1.SplitterDistance = 193;
            this.splitContainer1.TabIndex = 0;
            // 
            // ctrlModeSelector1
            // 
            this.ctrlModeSelector1.Location = new System.Drawing.Point(8, 59);
            this.ctrlModeSelector1.MaximumSize = new System.Drawing.Size(280, 48);
            this.ctrlModeSelector1.MinimumSize = new System.Drawing.Size(80, 38);
            this.ctrlModeSelector1.Name = "ctrlModeSelector1";
            this.ctrlModeSelector1.Size = new System.Drawing.Size(182, 43);
            this.ctrlModeSelector1.TabIndex = 29;
            // 
            // panelStartEndSession
            // 
            this.panelStartEndSession.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.panelStartEndSession.Controls.Add(this.btnSessionDone);
            this.panelStartEndSession.Controls.Add(this.buttonSessionSnap);
            this.panelStartEndSession.Controls.Add(this.btnStartSession);
            this.panelStartEndSession.Location = new System.Drawing.Point(8, 340);
            this.panelStartEndSession.Name = "panelStartEndSession";
            this.panelStartEndSession.Size = new System.Drawing.Size(176, 187);
            this.panelStartEndSession.TabIndex = 28;
            // 
            // btnSessionDone
            // 
            this.btnSessionDone.BackColor = System.Drawing.Color.White;
            this.btnSessionDone.Enabled = false;
            this.btnSessionDone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSessionDone.Image = ((System.Drawing.Image)(resources.GetObject("btnSessionDone.Image")));
            this.btnSessionDone.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSessionDone.Location = new System.Drawing.Point(0, 127);
            this.btnSessionDone.Name = "btnSessionDone";
            this.btnSessionDone.Padding = new System.Windows.Forms.Padding(10, 0, 36, 0);
            this.btnSessionDone.Size = new System.Drawing.Size(170, 54);
            this.btnSessionDone.TabIndex = 5;
            this.btnSessionDone.Text = "End Session";
            this.btnSessionDone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSessionDone.UseVisualStyleBackColor = false;
            this.btnSessionDone.Click += new System.EventHandler(this.btnSessionDone_Click);
            // 
            // buttonSessionSnap
            // 
            this.buttonSessionSnap.BackColor = System.Drawing.Color.White;
            this.buttonSessionSnap.Enabled = false;
            this.buttonSessionSnap.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSessionSnap.Image = ((System.Drawing.Image)(resources.GetObject("buttonSessionSnap.Image")));
            this.buttonSessionSnap.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSessionSnap.Location = new System.Drawing.Point(0, 67);
            this.buttonSessionSnap.Name = "buttonSessionSnap";
            this.buttonSessionSnap.Padding = new System.Windows.Forms.Padding(10, 0, 26, 0);
            this.buttonSessionSnap.Size = new System.Drawing.Size(170, 54);
            this.buttonSessionSnap.TabIndex = 5;
            this.buttonSessionSnap.Text = "Capture Image";
            this.buttonSessionSnap.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.buttonSessionSnap, "Capture a single image using the sequence location and filename");
            this.buttonSessionSnap.UseVisualStyleBackColor = false;
            this.buttonSessionSnap.Click += new System.EventHandler(this.buttonSessionSnap_Click);
            // 
            // btnStartSession
            // 
            this.btnStartSession.BackColor = System.Drawing.Color.White;
            this.btnStartSession.Enabled = false;
            this.btnStartSession.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStartSession.Image = ((System.Drawing.Image)(resources.GetObject("btnStartSession.Image")));
            this.btnStartSession.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnStartSession.Location = new System.Drawing.Point(0, 7);
            this.btnStartSession.Name = "btnStartSession";
            this.btnStartSession.Padding = new System.Windows.Forms.Padding(10, 0, 35, 0);
            this.btnStartSession.Size = new System.Drawing.Size(170, 54);
            this.btnStartSession.TabIndex = 3;
            this.btnStartSession.Text = "Start Session";
            this.btnStartSession.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.btnStartSession, "Configure the save options");
            this.btnStartSession.UseVisualStyleBackColor = false;
            this.btnStartSession.Click += new System.EventHandler(this.btnStartSession_Click);
            // 
            // btnCaptureAs
            // 
            this.btnCaptureAs.BackColor = System.Drawing.Color.White;
            this.btnCaptureAs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCaptureAs.Enabled = false;
            this.btnCaptureAs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCaptureAs.Image = ((System.Drawing.Image)(resources.GetObject("btnCaptureAs.Image")));
            this.btnCaptureAs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCaptureAs.Location = new System.Drawing.Point(8, 220);
            this.btnCaptureAs.Name = "btnCaptureAs";
            this.btnCaptureAs.Padding = new System.Windows.Forms.Padding(10, 0, 18, 0);
            this.btnCaptureAs.Size = new System.Drawing.Size(170, 54);
            this.btnCaptureAs.TabIndex = 4;
            this.btnCaptureAs.Text = "Save Image As...";
            this.btnCaptureAs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.btnCaptureAs, "Capture a single image and specify the location and filename");
            this.btnCaptureAs.UseVisualStyleBackColor = false;
            this.btnCaptureAs.Click += new System.EventHandler(this.btnCaptureAs_Click);
            // 
            // btnConfigureSequence
            // 
            this.btnConfigureSequence.BackColor = System.Drawing.Color.White;
            this.btnConfigureSequence.Enabled = false;
            this.btnConfigureSequence.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfigureSequence.Image = ((System.Drawing.Image)(resources.GetObject("btnConfigureSequence.Image")));
            this.btnConfigureSequence.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfigureSequence.Location = new System.Drawing.Point(8, 160);
            this.btnConfigureSequence.Name = "btnConfigureSequence";
            this.btnConfigureSequence.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnConfigureSequence.Size = new System.Drawing.Size(170, 54);
            this.btnConfigureSequence.TabIndex = 3;
            this.btnConfigureSequence.Text = "Save Options";
            this.toolTip.SetToolTip(this.btnConfigureSequence, "Configure the save options");
            this.btnConfigureSequence.UseVisualStyleBackColor = false;
            this.btnConfigureSequence.Click += new System.EventHandler(this.btnConfigureSequence_Click);
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(132, 41);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(46, 13);
            this.lblVersion.TabIndex = 7;
            this.lblVersion.Text = "v1.1.0.0";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(8, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(182, 50);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBox1, "Allatec - Click to license");
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // btnConfigureCamera
            // 
            this.btnConfigureCamera.BackColor = System.Drawing.Color.White;
            this.btnConfigureCamera.Enabled = false;
            this.btnConfigureCamera.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfigureCamera.Image = ((System.Drawing.Image)(resources.GetObject("btnConfigureCamera.Image")));
            this.btnConfigureCamera.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfigureCamera.Location = new System.Drawing.Point(8, 100);
            this.btnConfigureCamera.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.btnConfigureCamera.Name = "btnConfigureCamera";
            this.btnConfigureCamera.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnConfigureCamera.Size = new System.Drawing.Size(170, 54);
            this.btnConfigureCamera.TabIndex = 1;
            this.btnConfigureCamera.Text = "Configure Camera";
            this.btnConfigureCamera.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.btnConfigureCamera, "Configure the camera parameters ");
            this.btnConfigureCamera.UseVisualStyleBackColor = false;
            this.btnConfigureCamera.Click += new System.EventHandler(this.btnConfigureCamera_Click);
            // 
            // btnSnapshot
            // 
            this.btnSnapshot.BackColor = System.Drawing.Color.White;
            this.btnSnapshot.Enabled = false;
            this.btnSnapshot.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSnapshot.Image = ((System.Drawing.Image)(resources.GetObject("btnSnapshot.Image")));
            this.btnSnapshot.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSnapshot.Location = new System.Drawing.Point(8, 280);
            this.btnSnapshot.Name = "btnSnapshot";
            this.btnSnapshot.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.btnSnapshot.Size = new System.Drawing.Size(170, 54);
            this.btnSnapshot.TabIndex = 5;
            this.btnSnapshot.Text = "Capture Snapshot";
            this.btnSnapshot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.btnSnapshot, "Capture a single image using the sequence location and filename");
            this.btnSnapshot.UseVisualStyleBackColor = false;
            this.btnSnapshot.Click += new System.EventHandler(this.btnSnapshot_Click);
            // 
            // splitContainerMainDisplay
            // 
            this.splitContainerMainDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMainDisplay.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainerMainDisplay.IsSplitterFixed = true;
            this.splitContainerMainDisplay.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMainDisplay.Name = "splitContainerMainDisplay";
            this.splitContainerMainDisplay.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerMainDisplay.Panel1
            // 
            this.splitContainerMainDisplay.Panel1.Controls.Add(this.toolStripContainerMain);
            // 
            // splitContainerMainDisplay.Panel2
            // 
            this.splitContainerMainDisplay.Panel2.Controls.Add(this.panelDisplayOptionsControls);
            this.splitContainerMainDisplay.Panel2.Controls.Add(this.statusStrip1);
            this.splitContainerMainDisplay.Panel2MinSize = 60;
            this.splitContainerMainDisplay.Size = new System.Drawing.Size(1707, 902);
            this.splitContainerMainDisplay.SplitterDistance = 841;
            this.splitContainerMainDisplay.SplitterWidth = 1;
            this.splitContainerMainDisplay.TabIndex = 30;
            // 
            // toolStripContainerMain
            // 
            // 
            // toolStripContainerMain.BottomToolStripPanel
            // 
            this.toolStripContainerMain.BottomToolStripPanel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.toolStripContainerMain.BottomToolStripPanel.Controls.Add(this.toolStripAnnotationOptions);
            this.toolStripContainerMain.BottomToolStripPanel.Controls.Add(this.toolStripFontOptions);
            this.toolStripContainerMain.BottomToolStripPanel.Controls.Add(this.tstripHistogram);
            this.toolStripContainerMain.BottomToolStripPanel.Controls.Add(this.toolStripScalebar);
            // 
            // toolStripContainerMain.ContentPanel
            // 
            this.toolStripContainerMain.ContentPanel.Controls.Add(this.dualDisplay1);
            this.toolStripContainerMain.ContentPanel.Controls.Add(this.displayPanel);
            this.toolStripContainerMain.ContentPanel.Size = new System.Drawing.Size(1584, 791);
            this.toolStripContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // toolStripContainerMain.LeftToolStripPanel
            // 
            this.toolStripContainerMain.LeftToolStripPanel.Controls.Add(this.tstripFluorescence);
            this.toolStripContainerMain.LeftToolStripPanel.Controls.Add(this.tstripAnnotation);
            this.toolStripContainerMain.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainerMain.Name = "toolStripContainerMain";
            this.toolStripContainerMain.RightToolStripPanelVisible = false;
            this.toolStripContainerMain.Size = new System.Drawing.Size(1707, 841);
            this.toolStripContainerMain.TabIndex = 26;
            this.toolStripContainerMain.Text = "toolStripContainer2";
            this.toolStripContainerMain.TopToolStripPanelVisible = false;
            // 
            // toolStripAnnotationOptions
            // 
            this.toolStripAnnotationOptions.BackColor = System.Drawing.SystemColors.ControlDark;
            this.toolStripAnnotationOptions.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripAnnotationOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslblOptions,
            this.tslblLineColour,
            this.tscomboColour1,
            this.toolStripLabel5,
            this.tsComboLine});
            this.toolStripAnnotationOptions.Location = new System.Drawing.Point(3, 0);
            this.toolStripAnnotationOptions.Name = "toolStripAnnotationOptions";
            this.toolStripAnnotationOptions.Size = new System.Drawing.Size(483, 25);
            this.toolStripAnnotationOptions.TabIndex = 0;
            // 
            // tslblOptions
            // 
            this.tslblOptions.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslblOptions.Name = "tslblOptions";
            this.tslblOptions.Size = new System.Drawing.Size(118, 22);
            this.tslblOptions.Text = "Annotation Options:";
            // 
            // tslblLineColour
            // 
            this.tslblLineColour.Name = "tslblLineColour";
            this.tslblLineColour.Size = new System.Drawing.Size(46, 22);
            this.tslblLineColour.Text = "Colour:";
            // 
            // tscomboColour1
            // 
            this.tscomboColour1.Name = "tscomboColour1";
            this.tscomboColour1.Size = new System.Drawing.Size(118, 25);
            this.tscomboColour1.ToolTipText = "Colour selection for annotations";
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(67, 22);
            this.toolStripLabel5.Text = "Line Width:";
            this.toolStripLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsComboLine
            // 
            this.tsComboLine.Name = "tsComboLine";
            this.tsComboLine.Size = new System.Drawing.Size(118, 25);
            this.tsComboLine.ToolTipText = "Line size selection for annotations";
            // 
            // toolStripFontOptions
            // 
            this.toolStripFontOptions.BackColor = System.Drawing.SystemColors.ControlDark;
            this.toolStripFontOptions.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripFontOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tlblFontOptions,
            this.toolStripLabel4,
            this.tscomboFontSize,
            this.tsbtnFontBold});
            this.toolStripFontOptions.Location = new System.Drawing.Point(486, 0);
            this.toolStripFontOptions.Name = "toolStripFontOptions";
            this.toolStripFontOptions.Size = new System.Drawing.Size(220, 25);
            this.toolStripFontOptions.TabIndex = 1;
            // 
            // tlblFontOptions
            // 
            this.tlblFontOptions.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tlblFontOptions.Name = "tlblFontOptions";
            this.tlblFontOptions.Size = new System.Drawing.Size(81, 22);
            this.tlblFontOptions.Text = "Text Options:";
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(27, 22);
            this.toolStripLabel4.Text = "Size";
            // 
            // tscomboFontSize
            // 
            this.tscomboFontSize.Name = "tscomboFontSize";
            this.tscomboFontSize.Size = new System.Drawing.Size(75, 25);
            this.tscomboFontSize.ToolTipText = "Font size selection for annotations";
            // 
            // tsbtnFontBold
            // 
            this.tsbtnFontBold.CheckOnClick = true;
            this.tsbtnFontBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnFontBold.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbtnFontBold.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnFontBold.Image")));
            this.tsbtnFontBold.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnFontBold.Name = "tsbtnFontBold";
            this.tsbtnFontBold.Size = new System.Drawing.Size(23, 22);
            this.tsbtnFontBold.Text = "B";
            this.tsbtnFontBold.ToolTipText = "Toggle bold font";
            // 
            // tstripHistogram
            // 
            this.tstripHistogram.BackColor = System.Drawing.SystemColors.ControlDark;
            this.tstripHistogram.Dock = System.Windows.Forms.DockStyle.None;
            this.tstripHistogram.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel6,
            this.tsbtnContrastDown,
            this.tstbHistogramContrast,
            this.tsbtnContrastUp,
            this.toolStripLabel13,
            this.tsbtnBrightnessDown,
            this.tstbHistogramBright,
            this.tsbtnBrightnessUp,
            this.tsbtnHistogramApply});
            this.tstripHistogram.Location = new System.Drawing.Point(706, 0);
            this.tstripHistogram.Name = "tstripHistogram";
            this.tstripHistogram.Size = new System.Drawing.Size(398, 25);
            this.tstripHistogram.TabIndex = 3;
            // 
            // toolStripLabel6
            // 
            this.toolStripLabel6.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Size = new System.Drawing.Size(92, 22);
            this.toolStripLabel6.Text = "Contrast Boost:";
            // 
            // tsbtnContrastDown
            // 
            this.tsbtnContrastDown.AutoSize = false;
            this.tsbtnContrastDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnContrastDown.Font = new System.Drawing.Font("Arial Black", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbtnContrastDown.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnContrastDown.Image")));
            this.tsbtnContrastDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnContrastDown.Name = "tsbtnContrastDown";
            this.tsbtnContrastDown.Size = new System.Drawing.Size(18, 22);
            this.tsbtnContrastDown.Text = "-";
            this.tsbtnContrastDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsbtnContrastDown.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tsbtnContrastDown.ToolTipText = "Reduce histogram minimum";
            this.tsbtnContrastDown.Click += new System.EventHandler(this.tsbtnContrastDown_Click);
            // 
            // tstbHistogramContrast
            // 
            this.tstbHistogramContrast.MaxLength = 4;
            this.tstbHistogramContrast.Name = "tstbHistogramContrast";
            this.tstbHistogramContrast.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tstbHistogramContrast.Size = new System.Drawing.Size(32, 25);
            this.tstbHistogramContrast.Text = "0";
            this.tstbHistogramContrast.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tstbHistogramContrast.ToolTipText = "Increase contrast by adjusting the image histogram";
            this.tstbHistogramContrast.Click += new System.EventHandler(this.tstbHistogramContrast_Click);
            this.tstbHistogramContrast.TextChanged += new System.EventHandler(this.tstbHistogramContrast_TextChanged);
            // 
            // tsbtnContrastUp
            // 
            this.tsbtnContrastUp.AutoSize = false;
            this.tsbtnContrastUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnContrastUp.Font = new System.Drawing.Font("Arial Black", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbtnContrastUp.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnContrastUp.Image")));
            this.tsbtnContrastUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnContrastUp.Name = "tsbtnContrastUp";
            this.tsbtnContrastUp.Size = new System.Drawing.Size(18, 22);
            this.tsbtnContrastUp.Text = "+";
            this.tsbtnContrastUp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsbtnContrastUp.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tsbtnContrastUp.ToolTipText = "Increase histogram Minimum";
            this.tsbtnContrastUp.Click += new System.EventHandler(this.tsbtnContrastUp_Click);
            // 
            // toolStripLabel13
            // 
            this.toolStripLabel13.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel13.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.toolStripLabel13.Name = "toolStripLabel13";
            this.toolStripLabel13.Size = new System.Drawing.Size(107, 22);
            this.toolStripLabel13.Text = "Brightness Adjust:";
            // 
            // tsbtnBrightnessDown
            // 
            this.tsbtnBrightnessDown.AutoSize = false;
            this.tsbtnBrightnessDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnBrightnessDown.Font = new System.Drawing.Font("Arial Black", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbtnBrightnessDown.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnBrightnessDown.Image")));
            this.tsbtnBrightnessDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnBrightnessDown.Name = "tsbtnBrightnessDown";
            this.tsbtnBrightnessDown.Size = new System.Drawing.Size(18, 22);
            this.tsbtnBrightnessDown.Text = "-";
            this.tsbtnBrightnessDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsbtnBrightnessDown.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tsbtnBrightnessDown.ToolTipText = "Reduce histogram maximum";
            this.tsbtnBrightnessDown.Click += new System.EventHandler(this.tsbtnBrightnessDown_Click);
            // 
            // tstbHistogramBright
            // 
            this.tstbHistogramBright.MaxLength = 4;
            this.tstbHistogramBright.Name = "tstbHistogramBright";
            this.tstbHistogramBright.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tstbHistogramBright.Size = new System.Drawing.Size(32, 25);
            this.tstbHistogramBright.Text = "0";
            this.tstbHistogramBright.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tstbHistogramBright.ToolTipText = "Increase or decrease the image brightness";
            this.tstbHistogramBright.Click += new System.EventHandler(this.tstbHistogramBright_Click);
            this.tstbHistogramBright.TextChanged += new System.EventHandler(this.tstbHistogramBright_TextChanged);
            // 
            // tsbtnBrightnessUp
            // 
            this.tsbtnBrightnessUp.AutoSize = false;
            this.tsbtnBrightnessUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnBrightnessUp.Font = new System.Drawing.Font("Arial Black", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbtnBrightnessUp.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnBrightnessUp.Image")));
            this.tsbtnBrightnessUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnBrightnessUp.Name = "tsbtnBrightnessUp";
            this.tsbtnBrightnessUp.Size = new System.Drawing.Size(18, 22);
            this.tsbtnBrightnessUp.Text = "+";
            this.tsbtnBrightnessUp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsbtnBrightnessUp.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tsbtnBrightnessUp.ToolTipText = "Increase histogram maximum";
            this.tsbtnBrightnessUp.Click += new System.EventHandler(this.tsbtnBrightnessUp_Click);
            // 
            // tsbtnHistogramApply
            // 
            this.tsbtnHistogramApply.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnHistogramApply.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnHistogramApply.Image")));
            this.tsbtnHistogramApply.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnHistogramApply.Name = "tsbtnHistogramApply";
            this.tsbtnHistogramApply.Size = new System.Drawing.Size(42, 22);
            this.tsbtnHistogramApply.Text = "Apply";
            this.tsbtnHistogramApply.Click += new System.EventHandler(this.tsbtnHistogramApply_Click);
            // 
            // toolStripScalebar
            // 
            this.toolStripScalebar.BackColor = System.Drawing.SystemColors.ControlDark;
            this.toolStripScalebar.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripScalebar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel7,
            this.toolStripLabel9,
            this.tstbScalebarLength,
            this.toolStripLabel10,
            this.tscomboUnits1,
            this.toolStripLabel8,
            this.tscomboScalebarFontSize,
            this.toolStripLabel11,
            this.tscomboScalePlacement});
            this.toolStripScalebar.Location = new System.Drawing.Point(3, 25);
            this.toolStripScalebar.Name = "toolStripScalebar";
            this.toolStripScalebar.Size = new System.Drawing.Size(661, 25);
            this.toolStripScalebar.TabIndex = 2;
            this.toolStripScalebar.Text = "Scale bar";
            // 
            // toolStripLabel7
            // 
            this.toolStripLabel7.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel7.Name = "toolStripLabel7";
            this.toolStripLabel7.Size = new System.Drawing.Size(61, 22);
            this.toolStripLabel7.Text = "Scale Bar:";
            // 
            // toolStripLabel9
            // 
            this.toolStripLabel9.Name = "toolStripLabel9";
            this.toolStripLabel9.Size = new System.Drawing.Size(64, 22);
            this.toolStripLabel9.Text = "Bar Length";
            // 
            // tstbScalebarLength
            // 
            this.tstbScalebarLength.Name = "tstbScalebarLength";
            this.tstbScalebarLength.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tstbScalebarLength.Size = new System.Drawing.Size(48, 25);
            this.tstbScalebarLength.Text = "10";
            // 
            // toolStripLabel10
            // 
            this.toolStripLabel10.Name = "toolStripLabel10";
            this.toolStripLabel10.Size = new System.Drawing.Size(34, 22);
            this.toolStripLabel10.Text = "Units";
            // 
            // tscomboUnits1
            // 
            this.tscomboUnits1.Items.AddRange(new object[] {
            "Micrometers (um)",
            "Millimeters (mm)",
            "Centimeters (cm)"});
            this.tscomboUnits1.Name = "tscomboUnits1";
            this.tscomboUnits1.Size = new System.Drawing.Size(121, 25);
            // 
            // toolStripLabel8
            // 
            this.toolStripLabel8.Name = "toolStripLabel8";
            this.toolStripLabel8.Size = new System.Drawing.Size(54, 22);
            this.toolStripLabel8.Text = "Font Size";
            // 
            // tscomboScalebarFontSize
            // 
            this.tscomboScalebarFontSize.Name = "tscomboScalebarFontSize";
            this.tscomboScalebarFontSize.Size = new System.Drawing.Size(75, 25);
            this.tscomboScalebarFontSize.ToolTipText = "Font size selection for annotations";
            // 
            // toolStripLabel11
            // 
            this.toolStripLabel11.Name = "toolStripLabel11";
            this.toolStripLabel11.Size = new System.Drawing.Size(63, 22);
            this.toolStripLabel11.Text = "Placement";
            // 
            // tscomboScalePlacement
            // 
            this.tscomboScalePlacement.Name = "tscomboScalePlacement";
            this.tscomboScalePlacement.Size = new System.Drawing.Size(121, 25);
            // 
            // dualDisplay1
            // 
            this.dualDisplay1.BackColor = System.Drawing.Color.Silver;
            this.dualDisplay1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dualDisplay1.Location = new System.Drawing.Point(0, 0);
            this.dualDisplay1.Name = "dualDisplay1";
            this.dualDisplay1.Size = new System.Drawing.Size(1584, 791);
            this.dualDisplay1.TabIndex = 0;
            this.dualDisplay1.Visible = false;
            // 
            // displayPanel
            // 
            this.displayPanel.AutoPan = false;
            this.displayPanel.AutoScroll = true;
            this.displayPanel.AutoSize = false;
            this.displayPanel.BackColor = System.Drawing.Color.LightGray;
            this.displayPanel.BotRight = new System.Drawing.Point(0, 0);
            this.displayPanel.ContextMenuStrip = this.contextMenuStripDisplay;
            this.displayPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.displayPanel.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.displayPanel.GridDisplayMode = ZENNERIO.ImageBoxGridDisplayMode.None;
            this.displayPanel.Image = null;
            this.displayPanel.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
            this.displayPanel.Location = new System.Drawing.Point(0, 0);
            this.displayPanel.MouseWheelZoom = false;
            this.displayPanel.Name = "displayPanel";
            this.displayPanel.Size = new System.Drawing.Size(1584, 791);
            this.displayPanel.TabIndex = 2;
            this.displayPanel.TopLeft = new System.Drawing.Point(0, 0);
            this.displayPanel.ZoomIncrement = 25;
            this.displayPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.displayPanel_MouseDown);
            this.displayPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.displayPanel_MouseMove);
            this.displayPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.displayPanel_MouseUp);
            // 
            // contextMenuStripDisplay
            // 
            this.contextMenuStripDisplay.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripSeparator1,
            this.toolStripMenuItemNearestNeighbour,
            this.toolStripMenuItemBilinear});
            this.contextMenuStripDisplay.Name = "contextMenuStripDisplay";
            this.contextMenuStripDisplay.Size = new System.Drawing.Size(170, 76);
            this.contextMenuStripDisplay.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripDisplay_Opening);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(169, 22);
            this.toolStripMenuItem1.Text = "Display Mode:";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(166, 6);
            // 
            // toolStripMenuItemNearestNeighbour
            // 
            this.toolStripMenuItemNearestNeighbour.Name = "toolStripMenuItemNearestNeighbour";
            this.toolStripMenuItemNearestNeighbour.Size = new System.Drawing.Size(169, 22);
            this.toolStripMenuItemNearestNeighbour.Text = "Fastest Rate";
            this.toolStripMenuItemNearestNeighbour.Click += new System.EventHandler(this.toolStripMenuItemNearestNeighbour_Click);
            // 
            // toolStripMenuItemBilinear
            // 
            this.toolStripMenuItemBilinear.Name = "toolStripMenuItemBilinear";
            this.toolStripMenuItemBilinear.Size = new System.Drawing.Size(169, 22);
            this.toolStripMenuItemBilinear.Text = "Prefiltered Quality";
            this.toolStripMenuItemBilinear.Click += new System.EventHandler(this.toolStripMenuItemBilinear_Click);
            // 
            // tstripFluorescence
            // 
            this.tstripFluorescence.Dock = System.Windows.Forms.DockStyle.None;
            this.tstripFluorescence.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tsComboChannel,
            this.toolStripLabel2,
            this.tsComboDisplayMode,
            this.tsbtnSnapComposite,
            this.tsbtnClearComposite,
            this.tsbtnChannelConfigure});
            this.tstripFluorescence.Location = new System.Drawing.Point(0, 3);
            this.tstripFluorescence.Name = "tstripFluorescence";
            this.tstripFluorescence.Size = new System.Drawing.Size(123, 249);
            this.tstripFluorescence.TabIndex = 25;
            this.tstripFluorescence.Text = "tstripFluorescence";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(121, 15);
            this.toolStripLabel1.Text = "Fluorescence Mode";
            // 
            // tsComboChannel
            // 
            this.tsComboChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsComboChannel.Name = "tsComboChannel";
            this.tsComboChannel.Size = new System.Drawing.Size(119, 23);
            this.tsComboChannel.SelectedIndexChanged += new System.EventHandler(this.tsComboChannel_SelectedIndexChanged);
            this.tsComboChannel.Click += new System.EventHandler(this.tsComboChannel_Click);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(121, 15);
            this.toolStripLabel2.Text = "Display Mode";
            this.toolStripLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsComboDisplayMode
            // 
            this.tsComboDisplayMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsComboDisplayMode.Items.AddRange(new object[] {
            "Raw Greyscale",
            "Colourised",
            "Composite"});
            this.tsComboDisplayMode.Name = "tsComboDisplayMode";
            this.tsComboDisplayMode.Size = new System.Drawing.Size(119, 23);
            this.tsComboDisplayMode.SelectedIndexChanged += new System.EventHandler(this.tsComboDisplayMode_SelectedIndexChanged);
            this.tsComboDisplayMode.Click += new System.EventHandler(this.tsComboDisplayMode_Click);
            // 
            // tsbtnSnapComposite
            // 
            this.tsbtnSnapComposite.AutoSize = false;
            this.tsbtnSnapComposite.Enabled = false;
            this.tsbtnSnapComposite.Font = new System.Drawing.Font("Segoe UI", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbtnSnapComposite.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnSnapComposite.Image")));
            this.tsbtnSnapComposite.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbtnSnapComposite.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnSnapComposite.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsbtnSnapComposite.Name = "tsbtnSnapComposite";
            this.tsbtnSnapComposite.Size = new System.Drawing.Size(122, 52);
            this.tsbtnSnapComposite.Text = "Capture";
            this.tsbtnSnapComposite.ToolTipText = "Snap Layer to Composite Image";
            this.tsbtnSnapComposite.Click += new System.EventHandler(this.tsbtnSnapComposite_Click);
            // 
            // tsbtnClearComposite
            // 
            this.tsbtnClearComposite.Enabled = false;
            this.tsbtnClearComposite.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnClearComposite.Image")));
            this.tsbtnClearComposite.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbtnClearComposite.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnClearComposite.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsbtnClearComposite.Name = "tsbtnClearComposite";
            this.tsbtnClearComposite.Size = new System.Drawing.Size(121, 36);
            this.tsbtnClearComposite.Text = "Clear";
            this.tsbtnClearComposite.Click += new System.EventHandler(this.tsbtnClearComposite_Click);
            // 
            // tsbtnChannelConfigure
            // 
            this.tsbtnChannelConfigure.AutoSize = false;
            this.tsbtnChannelConfigure.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnChannelConfigure.Image")));
            this.tsbtnChannelConfigure.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbtnChannelConfigure.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnChannelConfigure.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnChannelConfigure.Name = "tsbtnChannelConfigure";
            this.tsbtnChannelConfigure.Size = new System.Drawing.Size(122, 40);
            this.tsbtnChannelConfigure.Text = "Configure";
            this.tsbtnChannelConfigure.ToolTipText = "Configure channel capture settings";
            this.tsbtnChannelConfigure.Click += new System.EventHandler(this.tsbtnChannelConfigure_Click);
            // 
            // tstripAnnotation
            // 
            this.tstripAnnotation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tstripAnnotation.Dock = System.Windows.Forms.DockStyle.None;
            this.tstripAnnotation.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tstripAnnotation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel3,
            this.tsbtnAnnotatePause,
            this.tsbtnSelectObjectives,
            this.tsComboMagnification,
            this.tscomboUnits,
            this.tsbtnClearLast,
            this.tsbtnAnnotateClear,
            this.tsbtnAnnotateLoad,
            this.tscomboColour,
            this.tsbtnAnnotateDrawLine,
            this.tsbtnAnnotateArrow,
            this.tsbtnAnnotateCircle,
            this.tsbtnAnnotateRectangle,
            this.tsbtnAnnotateGrid,
            this.tsbtnAnnotateCount,
            this.tsbtnAnnotateText,
            this.tstbAnnotateTextString,
            this.tsbtnAnnotateScale,
            this.tsbtnAnnotateCalibrate,
            this.tsbtnAnnotateSave,
            this.tsbtnAnnotationOptions});
            this.tstripAnnotation.Location = new System.Drawing.Point(0, 252);
            this.tstripAnnotation.Name = "tstripAnnotation";
            this.tstripAnnotation.Size = new System.Drawing.Size(110, 539);
            this.tstripAnnotation.TabIndex = 26;
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(108, 15);
            this.toolStripLabel3.Text = "Annotations";
            // 
            // tsbtnAnnotatePause
            // 
            this.tsbtnAnnotatePause.AutoSize = false;
            this.tsbtnAnnotatePause.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tsbtnAnnotatePause.CheckOnClick = true;
            this.tsbtnAnnotatePause.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnAnnotatePause.Image")));
            this.tsbtnAnnotatePause.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAnnotatePause.Name = "tsbtnAnnotatePause";
            this.tsbtnAnnotatePause.Size = new System.Drawing.Size(100, 40);
            this.tsbtnAnnotatePause.Text = "Annotate";
            this.tsbtnAnnotatePause.ToolTipText = "Pauses live video and allows annotation of the current image";
            this.tsbtnAnnotatePause.Click += new System.EventHandler(this.tsbtnAnnotatePause_Click);
            // 
            // tsbtnSelectObjectives
            // 
            this.tsbtnSelectObjectives.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnSelectObjectives.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnSelectObjectives.Image")));
            this.tsbtnSelectObjectives.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSelectObjectives.Name = "tsbtnSelectObjectives";
            this.tsbtnSelectObjectives.Size = new System.Drawing.Size(108, 19);
            this.tsbtnSelectObjectives.Text = "Objectives";
            this.tsbtnSelectObjectives.Click += new System.EventHandler(this.tsbtnSelectObjectives_Click);
            // 
            // tsComboMagnification
            // 
            this.tsComboMagnification.BackColor = System.Drawing.SystemColors.Window;
            this.tsComboMagnification.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsComboMagnification.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsComboMagnification.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tsComboMagnification.Name = "tsComboMagnification";
            this.tsComboMagnification.Size = new System.Drawing.Size(106, 45);
            this.tsComboMagnification.ToolTipText = "Current objective magnification used in scale bars";
            this.tsComboMagnification.SelectedIndexChanged += new System.EventHandler(this.tsComboMagnification_SelectedIndexChanged);
            // 
            // tscomboUnits
            // 
            this.tscomboUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscomboUnits.Items.AddRange(new object[] {
            "Micrometers (um)",
            "Millimeters (mm)",
            "Centimeters (cm)"});
            this.tscomboUnits.Name = "tscomboUnits";
            this.tscomboUnits.Size = new System.Drawing.Size(106, 23);
            this.tscomboUnits.SelectedIndexChanged += new System.EventHandler(this.tscomboUnits_SelectedIndexChanged);
            // 
            // tsbtnClearLast
            // 
            this.tsbtnClearLast.AutoSize = false;
            this.tsbtnClearLast.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tsbtnClearLast.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnClearLast.Image")));
            this.tsbtnClearLast.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbtnClearLast.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnClearLast.Name = "tsbtnClearLast";
            this.tsbtnClearLast.Size = new System.Drawing.Size(100, 36);
            this.tsbtnClearLast.Text = "Undo Last";
            this.tsbtnClearLast.ToolTipText = "Removes the previous annotation";
            this.tsbtnClearLast.Click += new System.EventHandler(this.tsbtnClearLast_Click);
            // 
            // tsbtnAnnotateClear
            // 
            this.tsbtnAnnotateClear.AutoSize = false;
            this.tsbtnAnnotateClear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tsbtnAnnotateClear.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnAnnotateClear.Image")));
            this.tsbtnAnnotateClear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbtnAnnotateClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAnnotateClear.Name = "tsbtnAnnotateClear";
            this.tsbtnAnnotateClear.Size = new System.Drawing.Size(100, 36);
            this.tsbtnAnnotateClear.Text = "Clear All";
            this.tsbtnAnnotateClear.ToolTipText = "Clears all annotations";
            this.tsbtnAnnotateClear.Click += new System.EventHandler(this.tsbtnAnnotateClear_Click);
            // 
            // tsbtnAnnotateLoad
            // 
            this.tsbtnAnnotateLoad.AutoSize = false;
            this.tsbtnAnnotateLoad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tsbtnAnnotateLoad.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnAnnotateLoad.Image")));
            this.tsbtnAnnotateLoad.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbtnAnnotateLoad.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAnnotateLoad.Name = "tsbtnAnnotateLoad";
            this.tsbtnAnnotateLoad.Size = new System.Drawing.Size(100, 36);
            this.tsbtnAnnotateLoad.Text = "Load";
            this.tsbtnAnnotateLoad.ToolTipText = "Loads a previously saved image for annotation";
            this.tsbtnAnnotateLoad.Click += new System.EventHandler(this.tsbtnAnnotateLoad_Click);
            // 
            // tscomboColour
            // 
            this.tscomboColour.Name = "tscomboColour";
            this.tscomboColour.Size = new System.Drawing.Size(106, 23);
            this.tscomboColour.ToolTipText = "Colour selection for annotations";
            // 
            // tsbtnAnnotateDrawLine
            // 
            this.tsbtnAnnotateDrawLine.AutoSize = false;
            this.tsbtnAnnotateDrawLine.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tsbtnAnnotateDrawLine.CheckOnClick = true;
            this.tsbtnAnnotateDrawLine.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnAnnotateDrawLine.Image")));
            this.tsbtnAnnotateDrawLine.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbtnAnnotateDrawLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAnnotateDrawLine.Name = "tsbtnAnnotateDrawLine";
            this.tsbtnAnnotateDrawLine.Size = new System.Drawing.Size(100, 36);
            this.tsbtnAnnotateDrawLine.Text = "Measure";
            this.tsbtnAnnotateDrawLine.ToolTipText = "Draws line on the image with an optional scale";
            this.tsbtnAnnotateDrawLine.Click += new System.EventHandler(this.tsbtnAnnotateDrawLine_Click);
            // 
            // tsbtnAnnotateArrow
            // 
            this.tsbtnAnnotateArrow.AutoSize = false;
            this.tsbtnAnnotateArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tsbtnAnnotateArrow.CheckOnClick = true;
            this.tsbtnAnnotateArrow.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnAnnotateArrow.Image")));
            this.tsbtnAnnotateArrow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbtnAnnotateArrow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAnnotateArrow.Name = "tsbtnAnnotateArrow";
            this.tsbtnAnnotateArrow.Size = new System.Drawing.Size(100, 36);
            this.tsbtnAnnotateArrow.Text = "Arrow";
            this.tsbtnAnnotateArrow.ToolTipText = "Click and drag to draw an arrow";
            this.tsbtnAnnotateArrow.Click += new System.EventHandler(this.tsbtnAnnotateArrow_Click);
            // 
            // tsbtnAnnotateCircle
            // 
            this.tsbtnAnnotateCircle.AutoSize = false;
            this.tsbtnAnnotateCircle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tsbtnAnnotateCircle.CheckOnClick = true;
            this.tsbtnAnnotateCircle.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnAnnotateCircle.Image")));
            this.tsbtnAnnotateCircle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbtnAnnotateCircle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAnnotateCircle.Name = "tsbtnAnnotateCircle";
            this.tsbtnAnnotateCircle.Size = new System.Drawing.Size(100, 36);
            this.tsbtnAnnotateCircle.Text = "Circle";
            this.tsbtnAnnotateCircle.ToolTipText = "Click and drag to draw a circle";
            this.tsbtnAnnotateCircle.Click += new System.EventHandler(this.tsbtnAnnotateCircle_Click);
            // 
            // tsbtnAnnotateRectangle
            // 
            this.tsbtnAnnotateRectangle.AutoSize = false;
            this.tsbtnAnnotateRectangle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tsbtnAnnotateRectangle.CheckOnClick = true;
            this.tsbtnAnnotateRectangle.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnAnnotateRectangle.Image")));
            this.tsbtnAnnotateRectangle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbtnAnnotateRectangle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAnnotateRectangle.Name = "tsbtnAnnotateRectangle";
            this.tsbtnAnnotateRectangle.Size = new System.Drawing.Size(100, 36);
            this.tsbtnAnnotateRectangle.Text = "Rectangle";
            this.tsbtnAnnotateRectangle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsbtnAnnotateRectangle.ToolTipText = "Click and drag a rectangle";
            this.tsbtnAnnotateRectangle.Click += new System.EventHandler(this.tsbtnAnnotateRectangle_Click);
            // 
            // tsbtnAnnotateGrid
            // 
            this.tsbtnAnnotateGrid.AutoSize = false;
            this.tsbtnAnnotateGrid.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tsbtnAnnotateGrid.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnAnnotateGrid.Image")));
            this.tsbtnAnnotateGrid.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbtnAnnotateGrid.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAnnotateGrid.Name = "tsbtnAnnotateGrid";
            this.tsbtnAnnotateGrid.Size = new System.Drawing.Size(100, 36);
            this.tsbtnAnnotateGrid.Text = "Grid";
            this.tsbtnAnnotateGrid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsbtnAnnotateGrid.ToolTipText = "Click to add a grid";
            this.tsbtnAnnotateGrid.Click += new System.EventHandler(this.tsbtnAnnotateGrid_Click);
            // 
            // tsbtnAnnotateCount
            // 
            this.tsbtnAnnotateCount.AutoSize = false;
            this.tsbtnAnnotateCount.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tsbtnAnnotateCount.CheckOnClick = true;
            this.tsbtnAnnotateCount.Enabled = false;
            this.tsbtnAnnotateCount.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnAnnotateCount.Image")));
            this.tsbtnAnnotateCount.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbtnAnnotateCount.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbtnAnnotateCount.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAnnotateCount.Name = "tsbtnAnnotateCount";
            this.tsbtnAnnotateCount.Size = new System.Drawing.Size(100, 36);
            this.tsbtnAnnotateCount.Text = "Count";
            this.tsbtnAnnotateCount.CheckedChanged += new System.EventHandler(this.tsbtnAnnotateCount_CheckedChanged);
            this.tsbtnAnnotateCount.Click += new System.EventHandler(this.tsbtnAnnotateCount_Click);
            // 
            // tsbtnAnnotateText
            // 
            this.tsbtnAnnotateText.AutoSize = false;
            this.tsbtnAnnotateText.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tsbtnAnnotateText.CheckOnClick = true;
            this.tsbtnAnnotateText.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnAnnotateText.Image")));
            this.tsbtnAnnotateText.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbtnAnnotateText.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAnnotateText.Name = "tsbtnAnnotateText";
            this.tsbtnAnnotateText.Size = new System.Drawing.Size(100, 36);
            this.tsbtnAnnotateText.Text = "Text";
            this.tsbtnAnnotateText.ToolTipText = "Adds text to the image";
            this.tsbtnAnnotateText.Click += new System.EventHandler(this.tsbtnAnnotateText_Click);
            // 
            // tstbAnnotateTextString
            // 
            this.tstbAnnotateTextString.Name = "tstbAnnotateTextString";
            this.tstbAnnotateTextString.Size = new System.Drawing.Size(107, 23);
            this.tstbAnnotateTextString.Text = "Text";
            this.tstbAnnotateTextString.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tstbAnnotateTextString.ToolTipText = "Text to be added with text overlay";
            this.tstbAnnotateTextString.Enter += new System.EventHandler(this.tstbAnnotateTextString_Enter);
            this.tstbAnnotateTextString.Click += new System.EventHandler(this.tstbAnnotateTextString_Click);
            // 
            // tsbtnAnnotateScale
            // 
            this.tsbtnAnnotateScale.AutoSize = false;
            this.tsbtnAnnotateScale.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tsbtnAnnotateScale.CheckOnClick = true;
            this.tsbtnAnnotateScale.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnAnnotateScale.Image")));
            this.tsbtnAnnotateScale.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbtnAnnotateScale.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAnnotateScale.Name = "tsbtnAnnotateScale";
            this.tsbtnAnnotateScale.Size = new System.Drawing.Size(100, 36);
            this.tsbtnAnnotateScale.Text = "Scale Bar";
            this.tsbtnAnnotateScale.ToolTipText = "Adds a calibrated scale bar to the image";
            this.tsbtnAnnotateScale.Click += new System.EventHandler(this.tsbtnAnnotateScale_Click);
            // 
            // tsbtnAnnotateCalibrate
            // 
            this.tsbtnAnnotateCalibrate.AutoSize = false;
            this.tsbtnAnnotateCalibrate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tsbtnAnnotateCalibrate.CheckOnClick = true;
            this.tsbtnAnnotateCalibrate.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnAnnotateCalibrate.Image")));
            this.tsbtnAnnotateCalibrate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbtnAnnotateCalibrate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAnnotateCalibrate.Name = "tsbtnAnnotateCalibrate";
            this.tsbtnAnnotateCalibrate.Size = new System.Drawing.Size(100, 36);
            this.tsbtnAnnotateCalibrate.Text = "Calibrate";
            this.tsbtnAnnotateCalibrate.ToolTipText = "Calibrates scale bar";
            this.tsbtnAnnotateCalibrate.Visible = false;
            this.tsbtnAnnotateCalibrate.Click += new System.EventHandler(this.tsbtnAnnotateCalibrate_Click);
            // 
            // tsbtnAnnotateSave
            // 
            this.tsbtnAnnotateSave.AutoSize = false;
            this.tsbtnAnnotateSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tsbtnAnnotateSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnAnnotateSave.Image")));
            this.tsbtnAnnotateSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbtnAnnotateSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAnnotateSave.Name = "tsbtnAnnotateSave";
            this.tsbtnAnnotateSave.Size = new System.Drawing.Size(100, 36);
            this.tsbtnAnnotateSave.Text = "Save";
            this.tsbtnAnnotateSave.ToolTipText = "Saves the annotated image";
            this.tsbtnAnnotateSave.Click += new System.EventHandler(this.tsbtnAnnotateSave_Click);
            // 
            // tsbtnAnnotationOptions
            // 
            this.tsbtnAnnotationOptions.AutoSize = false;
            this.tsbtnAnnotationOptions.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnAnnotationOptions.Image")));
            this.tsbtnAnnotationOptions.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbtnAnnotationOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnAnnotationOptions.Name = "tsbtnAnnotationOptions";
            this.tsbtnAnnotationOptions.Size = new System.Drawing.Size(100, 36);
            this.tsbtnAnnotationOptions.Text = "Options";
            this.tsbtnAnnotationOptions.Click += new System.EventHandler(this.tsbtnAnnotationOptions_Click);
            // 
            // panelDisplayOptionsControls
            // 
            this.panelDisplayOptionsControls.Controls.Add(this.btnShutterOpen);
            this.panelDisplayOptionsControls.Controls.Add(this.btnShutterClose);
            this.panelDisplayOptionsControls.Controls.Add(this.cbMirrorY);
            this.panelDisplayOptionsControls.Controls.Add(this.cbMonoMode);
            this.panelDisplayOptionsControls.Controls.Add(this.cbAutoWb);
            this.panelDisplayOptionsControls.Controls.Add(this.btnUnmaximise);
            this.panelDisplayOptionsControls.Controls.Add(this.panelAutoExposureTarget);
            this.panelDisplayOptionsControls.Controls.Add(this.btnZoomFit);
            this.panelDisplayOptionsControls.Controls.Add(this.comboCameraMode);
            this.panelDisplayOptionsControls.Controls.Add(this.cbMirrorX);
            this.panelDisplayOptionsControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDisplayOptionsControls.Location = new System.Drawing.Point(0, 0);
            this.panelDisplayOptionsControls.Name = "panelDisplayOptionsControls";
            this.panelDisplayOptionsControls.Size = new System.Drawing.Size(1707, 38);
            this.panelDisplayOptionsControls.TabIndex = 30;
            // 
            // btnShutterOpen
            // 
            this.btnShutterOpen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShutterOpen.Enabled = false;
            this.btnShutterOpen.Image = ((System.Drawing.Image)(resources.GetObject("btnShutterOpen.Image")));
            this.btnShutterOpen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnShutterOpen.Location = new System.Drawing.Point(992, 2);
            this.btnShutterOpen.Name = "btnShutterOpen";
            this.btnShutterOpen.Size = new System.Drawing.Size(113, 36);
            this.btnShutterOpen.TabIndex = 32;
            this.btnShutterOpen.Text = "Shutter Open";
            this.btnShutterOpen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.btnShutterOpen, "Open Shutter");
            this.btnShutterOpen.UseVisualStyleBackColor = true;
            this.btnShutterOpen.Click += new System.EventHandler(this.btnShutterOpen_Click);
            // 
            // btnShutterClose
            // 
            this.btnShutterClose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShutterClose.Enabled = false;
            this.btnShutterClose.Image = ((System.Drawing.Image)(resources.GetObject("btnShutterClose.Image")));
            this.btnShutterClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnShutterClose.Location = new System.Drawing.Point(874, 2);
            this.btnShutterClose.Margin = new System.Windows.Forms.Padding(2);
            this.btnShutterClose.Name = "btnShutterClose";
            this.btnShutterClose.Size = new System.Drawing.Size(113, 36);
            this.btnShutterClose.TabIndex = 32;
            this.btnShutterClose.Text = "Shutter Close";
            this.btnShutterClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.btnShutterClose, "Close Shutter");
            this.btnShutterClose.UseVisualStyleBackColor = true;
            this.btnShutterClose.Click += new System.EventHandler(this.btnShutterClose_Click);
            // 
            // cbMirrorY
            // 
            this.cbMirrorY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbMirrorY.Image = ((System.Drawing.Image)(resources.GetObject("cbMirrorY.Image")));
            this.cbMirrorY.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbMirrorY.Location = new System.Drawing.Point(3, 1);
            this.cbMirrorY.Name = "cbMirrorY";
            this.cbMirrorY.Size = new System.Drawing.Size(75, 36);
            this.cbMirrorY.TabIndex = 11;
            this.cbMirrorY.Text = "Flip";
            this.cbMirrorY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbMirrorY.UseVisualStyleBackColor = true;
            this.cbMirrorY.CheckedChanged += new System.EventHandler(this.cbMirrorY_CheckedChanged);
            // 
            // cbMonoMode
            // 
            this.cbMonoMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbMonoMode.Image = ((System.Drawing.Image)(resources.GetObject("cbMonoMode.Image")));
            this.cbMonoMode.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbMonoMode.Location = new System.Drawing.Point(182, 1);
            this.cbMonoMode.Name = "cbMonoMode";
            this.cbMonoMode.Size = new System.Drawing.Size(86, 36);
            this.cbMonoMode.TabIndex = 27;
            this.cbMonoMode.Text = "Mono";
            this.cbMonoMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbMonoMode.UseVisualStyleBackColor = true;
            this.cbMonoMode.CheckedChanged += new System.EventHandler(this.cbMonoMode_CheckedChanged);
            // 
            // cbAutoWb
            // 
            this.cbAutoWb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbAutoWb.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbAutoWb.Image = ((System.Drawing.Image)(resources.GetObject("cbAutoWb.Image")));
            this.cbAutoWb.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbAutoWb.Location = new System.Drawing.Point(1474, 1);
            this.cbAutoWb.Name = "cbAutoWb";
            this.cbAutoWb.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.cbAutoWb.Size = new System.Drawing.Size(135, 34);
            this.cbAutoWb.TabIndex = 28;
            this.cbAutoWb.Text = "White Balance";
            this.cbAutoWb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbAutoWb.UseVisualStyleBackColor = true;
            this.cbAutoWb.CheckedChanged += new System.EventHandler(this.cbAutoWb_CheckedChanged);
            // 
            // btnUnmaximise
            // 
            this.btnUnmaximise.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUnmaximise.ImageIndex = 0;
            this.btnUnmaximise.ImageList = this.imageListFullScreenToggle;
            this.btnUnmaximise.Location = new System.Drawing.Point(1663, 1);
            this.btnUnmaximise.Name = "btnUnmaximise";
            this.btnUnmaximise.Size = new System.Drawing.Size(44, 34);
            this.btnUnmaximise.TabIndex = 24;
            this.toolTip.SetToolTip(this.btnUnmaximise, "Return to windowed mode");
            this.btnUnmaximise.UseVisualStyleBackColor = true;
            this.btnUnmaximise.Click += new System.EventHandler(this.btnUnmaximise_Click);
            // 
            // imageListFullScreenToggle
            // 
            this.imageListFullScreenToggle.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListFullScreenToggle.ImageStream")));
            this.imageListFullScreenToggle.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListFullScreenToggle.Images.SetKeyName(0, "Full screen mode.png");
            this.imageListFullScreenToggle.Images.SetKeyName(1, "Normal mode.png");
            // 
            // panelAutoExposureTarget
            // 
            this.panelAutoExposureTarget.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelAutoExposureTarget.Controls.Add(this.btnAEPlus);
            this.panelAutoExposureTarget.Controls.Add(this.btnAEMinus);
            this.panelAutoExposureTarget.Controls.Add(this.lblAutoExposureTarget);
            this.panelAutoExposureTarget.Controls.Add(this.tbAutoExposureTarget);
            this.panelAutoExposureTarget.Enabled = false;
            this.panelAutoExposureTarget.Location = new System.Drawing.Point(1117, 0);
            this.panelAutoExposureTarget.Name = "panelAutoExposureTarget";
            this.panelAutoExposureTarget.Size = new System.Drawing.Size(355, 38);
            this.panelAutoExposureTarget.TabIndex = 29;
            // 
            // btnAEPlus
            // 
            this.btnAEPlus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAEPlus.Image = ((System.Drawing.Image)(resources.GetObject("btnAEPlus.Image")));
            this.btnAEPlus.Location = new System.Drawing.Point(309, 1);
            this.btnAEPlus.Name = "btnAEPlus";
            this.btnAEPlus.Size = new System.Drawing.Size(42, 36);
            this.btnAEPlus.TabIndex = 31;
            this.btnAEPlus.Text = "+";
            this.btnAEPlus.UseVisualStyleBackColor = true;
            this.btnAEPlus.Click += new System.EventHandler(this.btnAEPlus_Click);
            // 
            // btnAEMinus
            // 
            this.btnAEMinus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAEMinus.Image = ((System.Drawing.Image)(resources.GetObject("btnAEMinus.Image")));
            this.btnAEMinus.Location = new System.Drawing.Point(261, 1);
            this.btnAEMinus.Margin = new System.Windows.Forms.Padding(2);
            this.btnAEMinus.Name = "btnAEMinus";
            this.btnAEMinus.Size = new System.Drawing.Size(42, 36);
            this.btnAEMinus.TabIndex = 30;
            this.btnAEMinus.Text = "-";
            this.btnAEMinus.UseVisualStyleBackColor = true;
            this.btnAEMinus.Click += new System.EventHandler(this.btnAEMinus_Click);
            // 
            // lblAutoExposureTarget
            // 
            this.lblAutoExposureTarget.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAutoExposureTarget.Location = new System.Drawing.Point(0, 0);
            this.lblAutoExposureTarget.Name = "lblAutoExposureTarget";
            this.lblAutoExposureTarget.Size = new System.Drawing.Size(88, 38);
            this.lblAutoExposureTarget.TabIndex = 1;
            this.lblAutoExposureTarget.Text = "Auto Exposure";
            this.lblAutoExposureTarget.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbAutoExposureTarget
            // 
            this.tbAutoExposureTarget.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbAutoExposureTarget.AutoSize = false;
            this.tbAutoExposureTarget.Location = new System.Drawing.Point(85, 1);
            this.tbAutoExposureTarget.Maximum = 255;
            this.tbAutoExposureTarget.Name = "tbAutoExposureTarget";
            this.tbAutoExposureTarget.Size = new System.Drawing.Size(170, 36);
            this.tbAutoExposureTarget.TabIndex = 0;
            this.tbAutoExposureTarget.TickFrequency = 15;
            this.tbAutoExposureTarget.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tbAutoExposureTarget.Value = 128;
            this.tbAutoExposureTarget.Scroll += new System.EventHandler(this.tbAutoExposureTarget_Scroll);
            this.tbAutoExposureTarget.ValueChanged += new System.EventHandler(this.tbAutoExposureTarget_ValueChanged);
            // 
            // btnZoomFit
            // 
            this.btnZoomFit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZoomFit.Location = new System.Drawing.Point(1615, 1);
            this.btnZoomFit.Name = "btnZoomFit";
            this.btnZoomFit.Size = new System.Drawing.Size(42, 34);
            this.btnZoomFit.TabIndex = 23;
            this.btnZoomFit.Text = "Fit";
            this.btnZoomFit.UseVisualStyleBackColor = true;
            this.btnZoomFit.Click += new System.EventHandler(this.btnZoomFit_Click);
            // 
            // comboCameraMode
            // 
            this.comboCameraMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboCameraMode.FormattingEnabled = true;
            this.comboCameraMode.Items.AddRange(new object[] {
            "Full Resolution",
            "Half Resolution (faster)",
            "High Quality (slower)"});
            this.comboCameraMode.Location = new System.Drawing.Point(270, 9);
            this.comboCameraMode.Name = "comboCameraMode";
            this.comboCameraMode.Size = new System.Drawing.Size(121, 21);
            this.comboCameraMode.TabIndex = 11;
            this.comboCameraMode.Visible = false;
            this.comboCameraMode.SelectedIndexChanged += new System.EventHandler(this.comboCameraMode_SelectedIndexChanged);
            // 
            // cbMirrorX
            // 
            this.cbMirrorX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbMirrorX.Image = ((System.Drawing.Image)(resources.GetObject("cbMirrorX.Image")));
            this.cbMirrorX.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbMirrorX.Location = new System.Drawing.Point(89, 1);
            this.cbMirrorX.Name = "cbMirrorX";
            this.cbMirrorX.Size = new System.Drawing.Size(87, 36);
            this.cbMirrorX.TabIndex = 10;
            this.cbMirrorX.Text = "Mirror";
            this.cbMirrorX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbMirrorX.UseVisualStyleBackColor = true;
            this.cbMirrorX.CheckedChanged += new System.EventHandler(this.cbMirrorX_CheckedChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.AutoSize = false;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusStripLabel,
            this.lblSeqCount,
            this.lblStatusResolution,
            this.lblStatusFPS,
            this.lblStatusErr,
            this.tslblLastSavedFile,
            this.tslblLastSavedFileName,
            this.tslblCurrentUser});
            this.statusStrip1.Location = new System.Drawing.Point(0, 38);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1707, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // StatusStripLabel
            // 
            this.StatusStripLabel.Name = "StatusStripLabel";
            this.StatusStripLabel.Size = new System.Drawing.Size(59, 17);
            this.StatusStripLabel.Text = "No Image";
            // 
            // lblSeqCount
            // 
            this.lblSeqCount.Name = "lblSeqCount";
            this.lblSeqCount.Size = new System.Drawing.Size(0, 17);
            // 
            // lblStatusResolution
            // 
            this.lblStatusResolution.Name = "lblStatusResolution";
            this.lblStatusResolution.Size = new System.Drawing.Size(55, 17);
            this.lblStatusResolution.Text = "1024x768";
            // 
            // lblStatusFPS
            // 
            this.lblStatusFPS.Name = "lblStatusFPS";
            this.lblStatusFPS.Size = new System.Drawing.Size(35, 17);
            this.lblStatusFPS.Text = "FPS 0";
            // 
            // lblStatusErr
            // 
            this.lblStatusErr.Name = "lblStatusErr";
            this.lblStatusErr.Size = new System.Drawing.Size(0, 17);
            // 
            // tslblLastSavedFile
            // 
            this.tslblLastSavedFile.Margin = new System.Windows.Forms.Padding(20, 3, 0, 2);
            this.tslblLastSavedFile.Name = "tslblLastSavedFile";
            this.tslblLastSavedFile.Size = new System.Drawing.Size(86, 17);
            this.tslblLastSavedFile.Text = "Last Saved File:";
            // 
            // tslblLastSavedFileName
            // 
            this.tslblLastSavedFileName.IsLink = true;
            this.tslblLastSavedFileName.Name = "tslblLastSavedFileName";
            this.tslblLastSavedFileName.Size = new System.Drawing.Size(0, 17);
            this.tslblLastSavedFileName.Click += new System.EventHandler(this.tslblLastSavedFileName_Click);
            // 
            // tslblCurrentUser
            // 
            this.tslblCurrentUser.Name = "tslblCurrentUser";
            this.tslblCurrentUser.Size = new System.Drawing.Size(33, 17);
            this.tslblCurrentUser.Text = "User:";
            // 
            // toolTip
            // 
            this.toolTip.AutomaticDelay = 300;
            // 
            // timerSeqCapture
            // 
            this.timerSeqCapture.Interval = 1000;
            this.timerSeqCapture.Tick += new System.EventHandler(this.timerSeqCapture_Tick);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "jpg";
            this.saveFileDialog.Filter = "JPEG files|*.jpg|TIFF files|*.tiff";
            this.saveFileDialog.OverwritePrompt = false;
            this.saveFileDialog.Title = "Save a single image";
            // 
            // timerStatsUpdate
            // 
            this.timerStatsUpdate.Interval = 500;
            this.timerStatsUpdate.Tick += new System.EventHandler(this.timerStatsUpdate_Tick);
            // 
            // toolTipAnnotate
            // 
            this.toolTipAnnotate.AutoPopDelay = 5000;
            this.toolTipAnnotate.InitialDelay = 400;
            this.toolTipAnnotate.ReshowDelay = 100;
            this.toolTipAnnotate.ToolTipTitle = "Annotate";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "jpg";
            this.openFileDialog.FileName = "AllatecCapture.jpg";
            this.openFileDialog.Filter = "JPEG files (*.jpg)|*.jpg|TIFF files (*.tif, *.tiff)|*.tif;*.tiff|All Files (*.*)|*" +
    ".*";
            this.openFileDialog.Title = "Load an image file";
            // 
            // imageListAnnotate
            // 
            this.imageListAnnotate.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListAnnotate.ImageStream")));
            this.imageListAnnotate.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListAnnotate.Images.SetKeyName(0, "Start Annotation mode.png");
            this.imageListAnnotate.Images.SetKeyName(1, "Return to live image.png");
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1904, 902);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(1124, 720);
            this.Name = "MainForm";
            this.Text = "   ";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panelStartEndSession.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.splitContainerMainDisplay.Panel1.ResumeLayout(false);
            this.splitContainerMainDisplay.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMainDisplay)).EndInit();
            this.splitContainerMainDisplay.ResumeLayout(false);
            this.toolStripContainerMain.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainerMain.BottomToolStripPanel.PerformLayout();
            this.toolStripContainerMain.ContentPanel.ResumeLayout(false);
            this.toolStripContainerMain.LeftToolStripPanel.ResumeLayout(false);
            this.toolStripContainerMain.LeftToolStripPanel.PerformLayout();
            this.toolStripContainerMain.ResumeLayout(false);
            this.toolStripContainerMain.PerformLayout();
            this.toolStripAnnotationOptions.ResumeLayout(false);
            this.toolStripAnnotationOptions.PerformLayout();
            this.toolStripFontOptions.ResumeLayout(false);
            this.toolStripFontOptions.PerformLayout();
            this.tstripHistogram.ResumeLayout(false);
            this.tstripHistogram.PerformLayout();
            this.toolStripScalebar.ResumeLayout(false);
            this.toolStripScalebar.PerformLayout();
            this.contextMenuStripDisplay.ResumeLayout(false);
            this.tstripFluorescence.ResumeLayout(false);
            this.tstripFluorescence.PerformLayout();
            this.tstripAnnotation.ResumeLayout(false);
            this.tstripAnnotation.PerformLayout();
            this.panelDisplayOptionsControls.ResumeLayout(false);
            this.panelAutoExposureTarget.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbAutoExposureTarget)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
