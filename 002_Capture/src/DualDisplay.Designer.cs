namespace Capture
{
    partial class DualDisplay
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DualDisplay));
            this.btnSave2 = new System.Windows.Forms.Button();
            this.btnLoad2 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnLoad3 = new System.Windows.Forms.Button();
            this.btnSave3 = new System.Windows.Forms.Button();
            this.btnLoad4 = new System.Windows.Forms.Button();
            this.btnSave4 = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.displayPanel4 = new ZENNERIO.DisplayPanel();
            this.displayPanel3 = new ZENNERIO.DisplayPanel();
            this.displayPanel1 = new ZENNERIO.DisplayPanel();
            this.displayPanel2 = new ZENNERIO.DisplayPanel();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.thumbNailImageStrip1 = new Capture.ThumbNailImageStrip();
            this.SuspendLayout();
            // 
            // btnSave2
            // 
            this.btnSave2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave2.Enabled = false;
            this.btnSave2.Image = ((System.Drawing.Image)(resources.GetObject("btnSave2.Image")));
            this.btnSave2.Location = new System.Drawing.Point(325, 4);
            this.btnSave2.Name = "btnSave2";
            this.btnSave2.Size = new System.Drawing.Size(35, 38);
            this.btnSave2.TabIndex = 0;
            this.toolTip1.SetToolTip(this.btnSave2, "Save this image as a JPG");
            this.btnSave2.UseVisualStyleBackColor = true;
            this.btnSave2.Click += new System.EventHandler(this.btnSave2_Click);
            // 
            // btnLoad2
            // 
            this.btnLoad2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoad2.Image = ((System.Drawing.Image)(resources.GetObject("btnLoad2.Image")));
            this.btnLoad2.Location = new System.Drawing.Point(290, 4);
            this.btnLoad2.Name = "btnLoad2";
            this.btnLoad2.Size = new System.Drawing.Size(35, 38);
            this.btnLoad2.TabIndex = 1;
            this.toolTip1.SetToolTip(this.btnLoad2, "Load a previously saved image");
            this.btnLoad2.UseVisualStyleBackColor = true;
            this.btnLoad2.Click += new System.EventHandler(this.btnLoad2_Click);
            // 
            // btnLoad3
            // 
            this.btnLoad3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoad3.Image = ((System.Drawing.Image)(resources.GetObject("btnLoad3.Image")));
            this.btnLoad3.Location = new System.Drawing.Point(3, 279);
            this.btnLoad3.Name = "btnLoad3";
            this.btnLoad3.Size = new System.Drawing.Size(35, 38);
            this.btnLoad3.TabIndex = 6;
            this.toolTip1.SetToolTip(this.btnLoad3, "Load a previously saved image");
            this.btnLoad3.UseVisualStyleBackColor = true;
            this.btnLoad3.Click += new System.EventHandler(this.btnLoad3_Click);
            // 
            // btnSave3
            // 
            this.btnSave3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave3.Enabled = false;
            this.btnSave3.Image = ((System.Drawing.Image)(resources.GetObject("btnSave3.Image")));
            this.btnSave3.Location = new System.Drawing.Point(38, 279);
            this.btnSave3.Name = "btnSave3";
            this.btnSave3.Size = new System.Drawing.Size(35, 38);
            this.btnSave3.TabIndex = 5;
            this.toolTip1.SetToolTip(this.btnSave3, "Save this image as a JPG");
            this.btnSave3.UseVisualStyleBackColor = true;
            this.btnSave3.Click += new System.EventHandler(this.btnSave3_Click);
            // 
            // btnLoad4
            // 
            this.btnLoad4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoad4.Image = ((System.Drawing.Image)(resources.GetObject("btnLoad4.Image")));
            this.btnLoad4.Location = new System.Drawing.Point(290, 279);
            this.btnLoad4.Name = "btnLoad4";
            this.btnLoad4.Size = new System.Drawing.Size(35, 38);
            this.btnLoad4.TabIndex = 8;
            this.toolTip1.SetToolTip(this.btnLoad4, "Load a previously saved image");
            this.btnLoad4.UseVisualStyleBackColor = true;
            this.btnLoad4.Click += new System.EventHandler(this.btnLoad4_Click);
            // 
            // btnSave4
            // 
            this.btnSave4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave4.Enabled = false;
            this.btnSave4.Image = ((System.Drawing.Image)(resources.GetObject("btnSave4.Image")));
            this.btnSave4.Location = new System.Drawing.Point(325, 279);
            this.btnSave4.Name = "btnSave4";
            this.btnSave4.Size = new System.Drawing.Size(35, 38);
            this.btnSave4.TabIndex = 7;
            this.toolTip1.SetToolTip(this.btnSave4, "Save this image as a JPG");
            this.btnSave4.UseVisualStyleBackColor = true;
            this.btnSave4.Click += new System.EventHandler(this.btnSave4_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "jpg";
            this.openFileDialog1.FileName = "GallafenSnap";
            this.openFileDialog1.Filter = "JPG Files|*.jpg|Bitmap Files|*.bmp";
            this.openFileDialog1.Title = "Load an Image";
            // 
            // displayPanel4
            // 
            this.displayPanel4.AllowDrop = true;
            this.displayPanel4.AutoPan = false;
            this.displayPanel4.AutoScroll = true;
            this.displayPanel4.AutoSize = false;
            this.displayPanel4.BotRight = new System.Drawing.Point(0, 0);
            this.displayPanel4.GridCellSize = 6;
            this.displayPanel4.GridColorAlternate = System.Drawing.Color.Gainsboro;
            this.displayPanel4.Image = null;
            this.displayPanel4.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            this.displayPanel4.Location = new System.Drawing.Point(290, 279);
            this.displayPanel4.MouseClickZoom = false;
            this.displayPanel4.MouseWheelZoom = false;
            this.displayPanel4.Name = "displayPanel4";
            this.displayPanel4.Size = new System.Drawing.Size(305, 206);
            this.displayPanel4.TabIndex = 3;
            this.displayPanel4.TopLeft = new System.Drawing.Point(0, 0);
            this.displayPanel4.ZoomIncrement = 50;
            this.displayPanel4.DragDrop += new System.Windows.Forms.DragEventHandler(this.displayPanel4_DragDrop);
            this.displayPanel4.DragEnter += new System.Windows.Forms.DragEventHandler(this.displayPanel4_DragEnter);
            this.displayPanel4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.displayPanel4_MouseDown);
            // 
            // displayPanel3
            // 
            this.displayPanel3.AllowDrop = true;
            this.displayPanel3.AutoPan = false;
            this.displayPanel3.AutoScroll = true;
            this.displayPanel3.AutoSize = false;
            this.displayPanel3.BotRight = new System.Drawing.Point(0, 0);
            this.displayPanel3.GridCellSize = 6;
            this.displayPanel3.GridColorAlternate = System.Drawing.Color.Gainsboro;
            this.displayPanel3.Image = null;
            this.displayPanel3.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            this.displayPanel3.Location = new System.Drawing.Point(4, 279);
            this.displayPanel3.MouseClickZoom = false;
            this.displayPanel3.MouseWheelZoom = false;
            this.displayPanel3.Name = "displayPanel3";
            this.displayPanel3.Size = new System.Drawing.Size(279, 206);
            this.displayPanel3.TabIndex = 2;
            this.displayPanel3.TopLeft = new System.Drawing.Point(0, 0);
            this.displayPanel3.ZoomIncrement = 50;
            this.displayPanel3.DragDrop += new System.Windows.Forms.DragEventHandler(this.displayPanel3_DragDrop);
            this.displayPanel3.DragEnter += new System.Windows.Forms.DragEventHandler(this.displayPanel3_DragEnter);
            this.displayPanel3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.displayPanel3_MouseDown);
            // 
            // displayPanel1
            // 
            this.displayPanel1.AutoPan = false;
            this.displayPanel1.AutoScroll = true;
            this.displayPanel1.AutoSize = false;
            this.displayPanel1.BotRight = new System.Drawing.Point(0, 0);
            this.displayPanel1.GridCellSize = 6;
            this.displayPanel1.GridColorAlternate = System.Drawing.Color.Gainsboro;
            this.displayPanel1.Image = null;
            this.displayPanel1.Location = new System.Drawing.Point(4, 4);
            this.displayPanel1.MouseClickZoom = false;
            this.displayPanel1.MouseWheelZoom = false;
            this.displayPanel1.Name = "displayPanel1";
            this.displayPanel1.Size = new System.Drawing.Size(279, 269);
            this.displayPanel1.TabIndex = 0;
            this.displayPanel1.TopLeft = new System.Drawing.Point(0, 0);
            this.displayPanel1.ZoomIncrement = 50;
            // 
            // displayPanel2
            // 
            this.displayPanel2.AllowDrop = true;
            this.displayPanel2.AutoPan = false;
            this.displayPanel2.AutoScroll = true;
            this.displayPanel2.AutoSize = false;
            this.displayPanel2.BotRight = new System.Drawing.Point(0, 0);
            this.displayPanel2.GridCellSize = 6;
            this.displayPanel2.GridColorAlternate = System.Drawing.Color.Gainsboro;
            this.displayPanel2.Image = null;
            this.displayPanel2.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            this.displayPanel2.Location = new System.Drawing.Point(290, 4);
            this.displayPanel2.MouseClickZoom = false;
            this.displayPanel2.MouseWheelZoom = false;
            this.displayPanel2.Name = "displayPanel2";
            this.displayPanel2.Size = new System.Drawing.Size(305, 269);
            this.displayPanel2.TabIndex = 1;
            this.displayPanel2.TopLeft = new System.Drawing.Point(0, 0);
            this.displayPanel2.ZoomIncrement = 50;
            this.displayPanel2.DragDrop += new System.Windows.Forms.DragEventHandler(this.displayPanel2_DragDrop);
            this.displayPanel2.DragEnter += new System.Windows.Forms.DragEventHandler(this.displayPanel2_DragEnter);
            this.displayPanel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.displayPanel2_MouseDown);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileName = "GallafenSnap";
            this.saveFileDialog1.Filter = "JPG Files|*.jpg";
            this.saveFileDialog1.Title = "Save JPG as...";
            // 
            // thumbNailImageStrip1
            // 
            this.thumbNailImageStrip1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.thumbNailImageStrip1.Location = new System.Drawing.Point(4, 492);
            this.thumbNailImageStrip1.Name = "thumbNailImageStrip1";
            this.thumbNailImageStrip1.Size = new System.Drawing.Size(589, 120);
            this.thumbNailImageStrip1.TabIndex = 4;
            // 
            // DualDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.thumbNailImageStrip1);
            this.Controls.Add(this.btnLoad2);
            this.Controls.Add(this.btnSave2);
            this.Controls.Add(this.btnLoad3);
            this.Controls.Add(this.btnSave3);
            this.Controls.Add(this.btnLoad4);
            this.Controls.Add(this.btnSave4);
            this.Controls.Add(this.displayPanel2);
            this.Controls.Add(this.displayPanel1);
            this.Controls.Add(this.displayPanel3);
            this.Controls.Add(this.displayPanel4);
            this.Name = "DualDisplay";
            this.Size = new System.Drawing.Size(603, 614);
            this.Load += new System.EventHandler(this.DualDisplay_Load);
            this.Resize += new System.EventHandler(this.DualDisplay_Resize);
            this.ResumeLayout(false);

        }

        #endregion

        private ZENNERIO.DisplayPanel displayPanel1;
        private ZENNERIO.DisplayPanel displayPanel2;
        private ZENNERIO.DisplayPanel displayPanel3;
        private ZENNERIO.DisplayPanel displayPanel4;
        private ThumbNailImageStrip thumbNailImageStrip1;
        private System.Windows.Forms.Button btnSave2;
        private System.Windows.Forms.Button btnLoad2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Button btnLoad4;
        private System.Windows.Forms.Button btnSave4;
        private System.Windows.Forms.Button btnLoad3;
        private System.Windows.Forms.Button btnSave3;
    }
}
