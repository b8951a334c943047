namespace Capture
{
    partial class FormLicense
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
            this.lblCameraCodeCaption = new System.Windows.Forms.Label();
            this.txtCameraCode = new System.Windows.Forms.TextBox();
            this.lblCompanyCaption = new System.Windows.Forms.Label();
            this.lblCompany = new System.Windows.Forms.Label();
            this.lblLicTypeCaption = new System.Windows.Forms.Label();
            this.lblLicType = new System.Windows.Forms.Label();
            this.btnOpenLicense = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCameraCodeCaption
            // 
            this.lblCameraCodeCaption.AutoSize = true;
            this.lblCameraCodeCaption.Location = new System.Drawing.Point(12, 15);
            this.lblCameraCodeCaption.Name = "lblCameraCodeCaption";
            this.lblCameraCodeCaption.Size = new System.Drawing.Size(71, 13);
            this.lblCameraCodeCaption.TabIndex = 0;
            this.lblCameraCodeCaption.Text = "Camera code:";
            // 
            // txtCameraCode
            // 
            this.txtCameraCode.Location = new System.Drawing.Point(100, 12);
            this.txtCameraCode.Name = "txtCameraCode";
            this.txtCameraCode.ReadOnly = true;
            this.txtCameraCode.Size = new System.Drawing.Size(220, 20);
            this.txtCameraCode.TabIndex = 1;
            // 
            // lblCompanyCaption
            // 
            this.lblCompanyCaption.AutoSize = true;
            this.lblCompanyCaption.Location = new System.Drawing.Point(12, 44);
            this.lblCompanyCaption.Name = "lblCompanyCaption";
            this.lblCompanyCaption.Size = new System.Drawing.Size(54, 13);
            this.lblCompanyCaption.TabIndex = 2;
            this.lblCompanyCaption.Text = "Company:";
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = true;
            this.lblCompany.Location = new System.Drawing.Point(100, 44);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(0, 13);
            this.lblCompany.TabIndex = 3;
            // 
            // lblLicTypeCaption
            // 
            this.lblLicTypeCaption.AutoSize = true;
            this.lblLicTypeCaption.Location = new System.Drawing.Point(12, 68);
            this.lblLicTypeCaption.Name = "lblLicTypeCaption";
            this.lblLicTypeCaption.Size = new System.Drawing.Size(70, 13);
            this.lblLicTypeCaption.TabIndex = 4;
            this.lblLicTypeCaption.Text = "License type:";
            // 
            // lblLicType
            // 
            this.lblLicType.AutoSize = true;
            this.lblLicType.Location = new System.Drawing.Point(100, 68);
            this.lblLicType.Name = "lblLicType";
            this.lblLicType.Size = new System.Drawing.Size(0, 13);
            this.lblLicType.TabIndex = 5;
            // 
            // btnOpenLicense
            // 
            this.btnOpenLicense.Location = new System.Drawing.Point(12, 96);
            this.btnOpenLicense.Name = "btnOpenLicense";
            this.btnOpenLicense.Size = new System.Drawing.Size(130, 23);
            this.btnOpenLicense.TabIndex = 6;
            this.btnOpenLicense.Text = "Open License File...";
            this.btnOpenLicense.UseVisualStyleBackColor = true;
            this.btnOpenLicense.Click += new System.EventHandler(this.btnOpenLicense_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(245, 96);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // FormLicense
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(332, 131);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOpenLicense);
            this.Controls.Add(this.lblLicType);
            this.Controls.Add(this.lblLicTypeCaption);
            this.Controls.Add(this.lblCompany);
            this.Controls.Add(this.lblCompanyCaption);
            this.Controls.Add(this.txtCameraCode);
            this.Controls.Add(this.lblCameraCodeCaption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLicense";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "License";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblCameraCodeCaption;
        private System.Windows.Forms.TextBox txtCameraCode;
        private System.Windows.Forms.Label lblCompanyCaption;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.Label lblLicTypeCaption;
        private System.Windows.Forms.Label lblLicType;
        private System.Windows.Forms.Button btnOpenLicense;
        private System.Windows.Forms.Button btnClose;
    }
}
