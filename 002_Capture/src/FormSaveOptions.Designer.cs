namespace Capture
{
    partial class FormSaveOptions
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
            this.gbFile = new System.Windows.Forms.GroupBox();
            this.lblSavePath = new System.Windows.Forms.Label();
            this.tbSavePath = new System.Windows.Forms.TextBox();
            this.btnBrowseSave = new System.Windows.Forms.Button();
            this.lblFileName = new System.Windows.Forms.Label();
            this.tbFileName = new System.Windows.Forms.TextBox();
            this.cbAppendDateTime = new System.Windows.Forms.CheckBox();
            this.cbAppendSeqNumber = new System.Windows.Forms.CheckBox();
            this.lblFormat = new System.Windows.Forms.Label();
            this.cbFormat = new System.Windows.Forms.ComboBox();
            this.lblJpgQuality = new System.Windows.Forms.Label();
            this.nudJpgQuality = new System.Windows.Forms.NumericUpDown();
            this.gbTimelapse = new System.Windows.Forms.GroupBox();
            this.lblTimelapsePath = new System.Windows.Forms.Label();
            this.tbTimelapsePath = new System.Windows.Forms.TextBox();
            this.btnBrowseTimelapse = new System.Windows.Forms.Button();
            this.lblInterval = new System.Windows.Forms.Label();
            this.nudInterval = new System.Windows.Forms.NumericUpDown();
            this.cbIntervalUnit = new System.Windows.Forms.ComboBox();
            this.lblStop = new System.Windows.Forms.Label();
            this.cbStopCondition = new System.Windows.Forms.ComboBox();
            this.lblStopFiles = new System.Windows.Forms.Label();
            this.nudStopFiles = new System.Windows.Forms.NumericUpDown();
            this.lblStopTime = new System.Windows.Forms.Label();
            this.nudStopTime = new System.Windows.Forms.NumericUpDown();
            this.cbStopUnit = new System.Windows.Forms.ComboBox();
            this.gbVideo = new System.Windows.Forms.GroupBox();
            this.lblVideoPath = new System.Windows.Forms.Label();
            this.tbVideoPath = new System.Windows.Forms.TextBox();
            this.btnBrowseVideo = new System.Windows.Forms.Button();
            this.lblDecimation = new System.Windows.Forms.Label();
            this.nudDecimation = new System.Windows.Forms.NumericUpDown();
            this.lblReduction = new System.Windows.Forms.Label();
            this.cbReduction = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.gbFile.SuspendLayout();
            this.gbTimelapse.SuspendLayout();
            this.gbVideo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudJpgQuality)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStopFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStopTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDecimation)).BeginInit();
            this.SuspendLayout();
            // 
            // gbFile
            // 
            this.gbFile.Controls.Add(this.lblSavePath);
            this.gbFile.Controls.Add(this.tbSavePath);
            this.gbFile.Controls.Add(this.btnBrowseSave);
            this.gbFile.Controls.Add(this.lblFileName);
            this.gbFile.Controls.Add(this.tbFileName);
            this.gbFile.Controls.Add(this.cbAppendDateTime);
            this.gbFile.Controls.Add(this.cbAppendSeqNumber);
            this.gbFile.Controls.Add(this.lblFormat);
            this.gbFile.Controls.Add(this.cbFormat);
            this.gbFile.Controls.Add(this.lblJpgQuality);
            this.gbFile.Controls.Add(this.nudJpgQuality);
            this.gbFile.Location = new System.Drawing.Point(12, 12);
            this.gbFile.Name = "gbFile";
            this.gbFile.Size = new System.Drawing.Size(376, 158);
            this.gbFile.TabStop = false;
            this.gbFile.Text = "Images";
            // 
            // lblSavePath
            // 
            this.lblSavePath.AutoSize = true;
            this.lblSavePath.Location = new System.Drawing.Point(8, 25);
            this.lblSavePath.Name = "lblSavePath";
            this.lblSavePath.Text = "Folder";
            // 
            // tbSavePath
            // 
            this.tbSavePath.Location = new System.Drawing.Point(100, 22);
            this.tbSavePath.Name = "tbSavePath";
            this.tbSavePath.Size = new System.Drawing.Size(228, 20);
            // 
            // btnBrowseSave
            // 
            this.btnBrowseSave.Location = new System.Drawing.Point(334, 21);
            this.btnBrowseSave.Name = "btnBrowseSave";
            this.btnBrowseSave.Size = new System.Drawing.Size(34, 22);
            this.btnBrowseSave.Text = "...";
            this.btnBrowseSave.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(8, 51);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Text = "File name";
            // 
            // tbFileName
            // 
            this.tbFileName.Location = new System.Drawing.Point(100, 48);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.Size = new System.Drawing.Size(268, 20);
            // 
            // cbAppendDateTime
            // 
            this.cbAppendDateTime.AutoSize = true;
            this.cbAppendDateTime.Location = new System.Drawing.Point(100, 74);
            this.cbAppendDateTime.Name = "cbAppendDateTime";
            this.cbAppendDateTime.Text = "Append date and time";
            // 
            // cbAppendSeqNumber
            // 
            this.cbAppendSeqNumber.AutoSize = true;
            this.cbAppendSeqNumber.Location = new System.Drawing.Point(100, 96);
            this.cbAppendSeqNumber.Name = "cbAppendSeqNumber";
            this.cbAppendSeqNumber.Text = "Append sequence number";
            // 
            // lblFormat
            // 
            this.lblFormat.AutoSize = true;
            this.lblFormat.Location = new System.Drawing.Point(8, 127);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Text = "Format";
            // 
            // cbFormat
            // 
            this.cbFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFormat.Items.AddRange(new object[] { "JPEG", "TIFF" });
            this.cbFormat.Location = new System.Drawing.Point(100, 124);
            this.cbFormat.Name = "cbFormat";
            this.cbFormat.Size = new System.Drawing.Size(80, 21);
            this.cbFormat.SelectedIndexChanged += new System.EventHandler(this.cbFormat_SelectedIndexChanged);
            // 
            // lblJpgQuality
            // 
            this.lblJpgQuality.AutoSize = true;
            this.lblJpgQuality.Location = new System.Drawing.Point(196, 127);
            this.lblJpgQuality.Name = "lblJpgQuality";
            this.lblJpgQuality.Text = "JPEG quality";
            // 
            // nudJpgQuality
            // 
            this.nudJpgQuality.Location = new System.Drawing.Point(300, 125);
            this.nudJpgQuality.Name = "nudJpgQuality";
            this.nudJpgQuality.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudJpgQuality.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudJpgQuality.Size = new System.Drawing.Size(68, 20);
            // 
            // gbTimelapse
            // 
            this.gbTimelapse.Controls.Add(this.lblTimelapsePath);
            this.gbTimelapse.Controls.Add(this.tbTimelapsePath);
            this.gbTimelapse.Controls.Add(this.btnBrowseTimelapse);
            this.gbTimelapse.Controls.Add(this.lblInterval);
            this.gbTimelapse.Controls.Add(this.nudInterval);
            this.gbTimelapse.Controls.Add(this.cbIntervalUnit);
            this.gbTimelapse.Controls.Add(this.lblStop);
            this.gbTimelapse.Controls.Add(this.cbStopCondition);
            this.gbTimelapse.Controls.Add(this.lblStopFiles);
            this.gbTimelapse.Controls.Add(this.nudStopFiles);
            this.gbTimelapse.Controls.Add(this.lblStopTime);
            this.gbTimelapse.Controls.Add(this.nudStopTime);
            this.gbTimelapse.Controls.Add(this.cbStopUnit);
            this.gbTimelapse.Location = new System.Drawing.Point(12, 176);
            this.gbTimelapse.Name = "gbTimelapse";
            this.gbTimelapse.Size = new System.Drawing.Size(376, 134);
            this.gbTimelapse.TabStop = false;
            this.gbTimelapse.Text = "Timelapse";
            // 
            // lblTimelapsePath
            // 
            this.lblTimelapsePath.AutoSize = true;
            this.lblTimelapsePath.Location = new System.Drawing.Point(8, 25);
            this.lblTimelapsePath.Name = "lblTimelapsePath";
            this.lblTimelapsePath.Text = "Folder";
            // 
            // tbTimelapsePath
            // 
            this.tbTimelapsePath.Location = new System.Drawing.Point(100, 22);
            this.tbTimelapsePath.Name = "tbTimelapsePath";
            this.tbTimelapsePath.Size = new System.Drawing.Size(228, 20);
            // 
            // btnBrowseTimelapse
            // 
            this.btnBrowseTimelapse.Location = new System.Drawing.Point(334, 21);
            this.btnBrowseTimelapse.Name = "btnBrowseTimelapse";
            this.btnBrowseTimelapse.Size = new System.Drawing.Size(34, 22);
            this.btnBrowseTimelapse.Text = "...";
            this.btnBrowseTimelapse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblInterval
            // 
            this.lblInterval.AutoSize = true;
            this.lblInterval.Location = new System.Drawing.Point(8, 51);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Text = "Interval";
            // 
            // nudInterval
            // 
            this.nudInterval.Location = new System.Drawing.Point(100, 49);
            this.nudInterval.Name = "nudInterval";
            this.nudInterval.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.nudInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudInterval.Size = new System.Drawing.Size(68, 20);
            // 
            // cbIntervalUnit
            // 
            this.cbIntervalUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIntervalUnit.Items.AddRange(new object[] { "seconds", "minutes", "hours" });
            this.cbIntervalUnit.Location = new System.Drawing.Point(174, 48);
            this.cbIntervalUnit.Name = "cbIntervalUnit";
            this.cbIntervalUnit.Size = new System.Drawing.Size(80, 21);
            // 
            // lblStop
            // 
            this.lblStop.AutoSize = true;
            this.lblStop.Location = new System.Drawing.Point(8, 78);
            this.lblStop.Name = "lblStop";
            this.lblStop.Text = "Stop";
            // 
            // cbStopCondition
            // 
            this.cbStopCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStopCondition.Items.AddRange(new object[] { "After a number of files", "After a time period", "Manually" });
            this.cbStopCondition.Location = new System.Drawing.Point(100, 75);
            this.cbStopCondition.Name = "cbStopCondition";
            this.cbStopCondition.Size = new System.Drawing.Size(160, 21);
            this.cbStopCondition.SelectedIndexChanged += new System.EventHandler(this.cbStopCondition_SelectedIndexChanged);
            // 
            // lblStopFiles
            // 
            this.lblStopFiles.AutoSize = true;
            this.lblStopFiles.Location = new System.Drawing.Point(8, 105);
            this.lblStopFiles.Name = "lblStopFiles";
            this.lblStopFiles.Text = "Files";
            // 
            // nudStopFiles
            // 
            this.nudStopFiles.Location = new System.Drawing.Point(100, 103);
            this.nudStopFiles.Name = "nudStopFiles";
            this.nudStopFiles.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudStopFiles.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudStopFiles.Size = new System.Drawing.Size(68, 20);
            // 
            // lblStopTime
            // 
            this.lblStopTime.AutoSize = true;
            this.lblStopTime.Location = new System.Drawing.Point(196, 105);
            this.lblStopTime.Name = "lblStopTime";
            this.lblStopTime.Text = "Time";
            // 
            // nudStopTime
            // 
            this.nudStopTime.Location = new System.Drawing.Point(232, 103);
            this.nudStopTime.Name = "nudStopTime";
            this.nudStopTime.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudStopTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudStopTime.Size = new System.Drawing.Size(60, 20);
            // 
            // cbStopUnit
            // 
            this.cbStopUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStopUnit.Items.AddRange(new object[] { "seconds", "minutes", "hours" });
            this.cbStopUnit.Location = new System.Drawing.Point(298, 102);
            this.cbStopUnit.Name = "cbStopUnit";
            this.cbStopUnit.Size = new System.Drawing.Size(70, 21);
            // 
            // gbVideo
            // 
            this.gbVideo.Controls.Add(this.lblVideoPath);
            this.gbVideo.Controls.Add(this.tbVideoPath);
            this.gbVideo.Controls.Add(this.btnBrowseVideo);
            this.gbVideo.Controls.Add(this.lblDecimation);
            this.gbVideo.Controls.Add(this.nudDecimation);
            this.gbVideo.Controls.Add(this.lblReduction);
            this.gbVideo.Controls.Add(this.cbReduction);
            this.gbVideo.Location = new System.Drawing.Point(12, 316);
            this.gbVideo.Name = "gbVideo";
            this.gbVideo.Size = new System.Drawing.Size(376, 104);
            this.gbVideo.TabStop = false;
            this.gbVideo.Text = "Video";
            // 
            // lblVideoPath
            // 
            this.lblVideoPath.AutoSize = true;
            this.lblVideoPath.Location = new System.Drawing.Point(8, 25);
            this.lblVideoPath.Name = "lblVideoPath";
            this.lblVideoPath.Text = "Folder";
            // 
            // tbVideoPath
            // 
            this.tbVideoPath.Location = new System.Drawing.Point(100, 22);
            this.tbVideoPath.Name = "tbVideoPath";
            this.tbVideoPath.Size = new System.Drawing.Size(228, 20);
            // 
            // btnBrowseVideo
            // 
            this.btnBrowseVideo.Location = new System.Drawing.Point(334, 21);
            this.btnBrowseVideo.Name = "btnBrowseVideo";
            this.btnBrowseVideo.Size = new System.Drawing.Size(34, 22);
            this.btnBrowseVideo.Text = "...";
            this.btnBrowseVideo.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblDecimation
            // 
            this.lblDecimation.AutoSize = true;
            this.lblDecimation.Location = new System.Drawing.Point(8, 51);
            this.lblDecimation.Name = "lblDecimation";
            this.lblDecimation.Text = "Record every Nth frame";
            // 
            // nudDecimation
            // 
            this.nudDecimation.Location = new System.Drawing.Point(150, 49);
            this.nudDecimation.Name = "nudDecimation";
            this.nudDecimation.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudDecimation.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudDecimation.Size = new System.Drawing.Size(60, 20);
            // 
            // lblReduction
            // 
            this.lblReduction.AutoSize = true;
            this.lblReduction.Location = new System.Drawing.Point(8, 78);
            this.lblReduction.Name = "lblReduction";
            this.lblReduction.Text = "Size reduction factor";
            // 
            // cbReduction
            // 
            this.cbReduction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReduction.Items.AddRange(new object[] { "1", "2", "4", "8" });
            this.cbReduction.Location = new System.Drawing.Point(150, 75);
            this.cbReduction.Name = "cbReduction";
            this.cbReduction.Size = new System.Drawing.Size(60, 21);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(232, 430);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(313, 430);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // FormSaveOptions
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(400, 465);
            this.Controls.Add(this.gbFile);
            this.Controls.Add(this.gbTimelapse);
            this.Controls.Add(this.gbVideo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSaveOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Save Options";
            this.gbFile.ResumeLayout(false);
            this.gbFile.PerformLayout();
            this.gbTimelapse.ResumeLayout(false);
            this.gbTimelapse.PerformLayout();
            this.gbVideo.ResumeLayout(false);
            this.gbVideo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudJpgQuality)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStopFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStopTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDecimation)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbFile;
        private System.Windows.Forms.Label lblSavePath;
        private System.Windows.Forms.TextBox tbSavePath;
        private System.Windows.Forms.Button btnBrowseSave;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.TextBox tbFileName;
        private System.Windows.Forms.CheckBox cbAppendDateTime;
        private System.Windows.Forms.CheckBox cbAppendSeqNumber;
        private System.Windows.Forms.Label lblFormat;
        private System.Windows.Forms.ComboBox cbFormat;
        private System.Windows.Forms.Label lblJpgQuality;
        private System.Windows.Forms.NumericUpDown nudJpgQuality;
        private System.Windows.Forms.GroupBox gbTimelapse;
        private System.Windows.Forms.Label lblTimelapsePath;
        private System.Windows.Forms.TextBox tbTimelapsePath;
        private System.Windows.Forms.Button btnBrowseTimelapse;
        private System.Windows.Forms.Label lblInterval;
        private System.Windows.Forms.NumericUpDown nudInterval;
        private System.Windows.Forms.ComboBox cbIntervalUnit;
        private System.Windows.Forms.Label lblStop;
        private System.Windows.Forms.ComboBox cbStopCondition;
        private System.Windows.Forms.Label lblStopFiles;
        private System.Windows.Forms.NumericUpDown nudStopFiles;
        private System.Windows.Forms.Label lblStopTime;
        private System.Windows.Forms.NumericUpDown nudStopTime;
        private System.Windows.Forms.ComboBox cbStopUnit;
        private System.Windows.Forms.GroupBox gbVideo;
        private System.Windows.Forms.Label lblVideoPath;
        private System.Windows.Forms.TextBox tbVideoPath;
        private System.Windows.Forms.Button btnBrowseVideo;
        private System.Windows.Forms.Label lblDecimation;
        private System.Windows.Forms.NumericUpDown nudDecimation;
        private System.Windows.Forms.Label lblReduction;
        private System.Windows.Forms.ComboBox cbReduction;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
    }
}
