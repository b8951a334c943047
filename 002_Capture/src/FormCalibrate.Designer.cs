namespace Capture
{
    partial class FormCalibrate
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
            this.lbObjectives = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nudMagnification = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.nudMicronsPerPixel = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.cbUnits = new System.Windows.Forms.ComboBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudMagnification)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMicronsPerPixel)).BeginInit();
            this.SuspendLayout();
            this.lbObjectives.Location = new System.Drawing.Point(12, 12);
            this.lbObjectives.Size = new System.Drawing.Size(170, 160);
            this.lbObjectives.TabIndex = 0;
            this.lbObjectives.SelectedIndexChanged += new System.EventHandler(this.lbObjectives_SelectedIndexChanged);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(195, 15);
            this.label1.Text = "Name";
            this.txtName.Location = new System.Drawing.Point(300, 12);
            this.txtName.Size = new System.Drawing.Size(140, 20);
            this.txtName.TabIndex = 1;
            this.txtName.TextChanged += new System.EventHandler(this.Field_Changed);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(195, 43);
            this.label2.Text = "Magnification";
            this.nudMagnification.DecimalPlaces = 1;
            this.nudMagnification.Location = new System.Drawing.Point(300, 40);
            this.nudMagnification.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudMagnification.Size = new System.Drawing.Size(140, 20);
            this.nudMagnification.TabIndex = 2;
            this.nudMagnification.ValueChanged += new System.EventHandler(this.Field_Changed);
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(195, 71);
            this.label3.Text = "Microns per pixel";
            this.nudMicronsPerPixel.DecimalPlaces = 5;
            this.nudMicronsPerPixel.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.nudMicronsPerPixel.Location = new System.Drawing.Point(300, 68);
            this.nudMicronsPerPixel.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudMicronsPerPixel.Size = new System.Drawing.Size(140, 20);
            this.nudMicronsPerPixel.TabIndex = 3;
            this.nudMicronsPerPixel.ValueChanged += new System.EventHandler(this.Field_Changed);
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(195, 99);
            this.label4.Text = "Scale bar units";
            this.cbUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnits.Location = new System.Drawing.Point(300, 96);
            this.cbUnits.Size = new System.Drawing.Size(140, 21);
            this.cbUnits.TabIndex = 4;
            this.cbUnits.SelectedIndexChanged += new System.EventHandler(this.Field_Changed);
            this.btnAdd.Location = new System.Drawing.Point(12, 180);
            this.btnAdd.Size = new System.Drawing.Size(80, 23);
            this.btnAdd.TabIndex = 5;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnRemove.Location = new System.Drawing.Point(102, 180);
            this.btnRemove.Size = new System.Drawing.Size(80, 23);
            this.btnRemove.TabIndex = 6;
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            this.btnSave.Location = new System.Drawing.Point(284, 180);
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(365, 180);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(452, 215);
            this.Controls.Add(this.lbObjectives);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nudMagnification);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nudMicronsPerPixel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbUnits);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCalibrate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Objectives";
            ((System.ComponentModel.ISupportInitialize)(this.nudMagnification)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMicronsPerPixel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ListBox lbObjectives;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudMagnification;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudMicronsPerPixel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbUnits;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
