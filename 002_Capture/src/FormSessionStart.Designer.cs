namespace Capture
{
    partial class FormSessionStart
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSessionStart));
            this.tbSessionNum = new System.Windows.Forms.TextBox();
            this.lbPeople = new System.Windows.Forms.ListBox();
            this.lbSpecialty = new System.Windows.Forms.ListBox();
            this.lbSubSpecialty = new System.Windows.Forms.ListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.bntKeyboard = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnDateOct = new System.Windows.Forms.Button();
            this.btnDateMar = new System.Windows.Forms.Button();
            this.btnDateJun = new System.Windows.Forms.Button();
            this.btnDateAug = new System.Windows.Forms.Button();
            this.btnDateSep = new System.Windows.Forms.Button();
            this.btnDateJul = new System.Windows.Forms.Button();
            this.btnDateDec = new System.Windows.Forms.Button();
            this.btnDateMay = new System.Windows.Forms.Button();
            this.btnDateApr = new System.Windows.Forms.Button();
            this.btnDateFeb = new System.Windows.Forms.Button();
            this.btnDateJan = new System.Windows.Forms.Button();
            this.btnDateNov = new System.Windows.Forms.Button();
            this.btnDate0 = new System.Windows.Forms.Button();
            this.btnDate3 = new System.Windows.Forms.Button();
            this.btnDate2 = new System.Windows.Forms.Button();
            this.btnDate1 = new System.Windows.Forms.Button();
            this.btnDate6 = new System.Windows.Forms.Button();
            this.btnDate5 = new System.Windows.Forms.Button();
            this.btnDate4 = new System.Windows.Forms.Button();
            this.btnDate9 = new System.Windows.Forms.Button();
            this.btnDate8 = new System.Windows.Forms.Button();
            this.btnDate7 = new System.Windows.Forms.Button();
            this.tbDate = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnToday = new System.Windows.Forms.Button();
            this.rbSampleNumNone = new System.Windows.Forms.RadioButton();
            this.rbSampleNumBR = new System.Windows.Forms.RadioButton();
            this.rbSampleNumBL = new System.Windows.Forms.RadioButton();
            this.rbSampleNumTR = new System.Windows.Forms.RadioButton();
            this.rbSampleNumTL = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.comboTextSize = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboColour = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbSessionNum
            // 
            this.tbSessionNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSessionNum.Location = new System.Drawing.Point(6, 28);
            this.tbSessionNum.Name = "tbSessionNum";
            this.tbSessionNum.Size = new System.Drawing.Size(207, 29);
            this.tbSessionNum.TabIndex = 0;
            this.tbSessionNum.TextChanged += new System.EventHandler(this.tbSessionNum_TextChanged);
            // 
            // lbPeople
            // 
            this.lbPeople.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPeople.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPeople.FormattingEnabled = true;
            this.lbPeople.IntegralHeight = false;
            this.lbPeople.ItemHeight = 24;
            this.lbPeople.Location = new System.Drawing.Point(6, 26);
            this.lbPeople.Name = "lbPeople";
            this.lbPeople.Size = new System.Drawing.Size(228, 542);
            this.lbPeople.TabIndex = 3;
            this.lbPeople.SelectedIndexChanged += new System.EventHandler(this.lbPeople_SelectedIndexChanged);
            // 
            // lbSpecialty
            // 
            this.lbSpecialty.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSpecialty.FormattingEnabled = true;
            this.lbSpecialty.ItemHeight = 24;
            this.lbSpecialty.Location = new System.Drawing.Point(6, 26);
            this.lbSpecialty.Name = "lbSpecialty";
            this.lbSpecialty.Size = new System.Drawing.Size(359, 244);
            this.lbSpecialty.TabIndex = 1;
            this.lbSpecialty.SelectedIndexChanged += new System.EventHandler(this.lbSpecialty_SelectedIndexChanged);
            // 
            // lbSubSpecialty
            // 
            this.lbSubSpecialty.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSubSpecialty.FormattingEnabled = true;
            this.lbSubSpecialty.ItemHeight = 24;
            this.lbSubSpecialty.Location = new System.Drawing.Point(6, 277);
            this.lbSubSpecialty.Name = "lbSubSpecialty";
            this.lbSubSpecialty.Size = new System.Drawing.Size(359, 292);
            this.lbSubSpecialty.TabIndex = 2;
            this.lbSubSpecialty.SelectedIndexChanged += new System.EventHandler(this.lbSubSpecialty_SelectedIndexChanged);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Enabled = false;
            this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.Location = new System.Drawing.Point(984, 525);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(106, 58);
            this.btnOK.TabIndex = 51;
            this.btnOK.Text = "OK";
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(872, 525);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(106, 58);
            this.btnCancel.TabIndex = 50;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbSessionNum);
            this.groupBox1.Controls.Add(this.bntKeyboard);
            this.groupBox1.Location = new System.Drawing.Point(866, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(224, 132);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Session Number";
            // 
            // bntKeyboard
            // 
            this.bntKeyboard.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bntKeyboard.Location = new System.Drawing.Point(6, 78);
            this.bntKeyboard.Name = "bntKeyboard";
            this.bntKeyboard.Size = new System.Drawing.Size(207, 41);
            this.bntKeyboard.TabIndex = 31;
            this.bntKeyboard.Text = "On Screen Keyboard";
            this.bntKeyboard.UseVisualStyleBackColor = true;
            this.bntKeyboard.Click += new System.EventHandler(this.bntKeyboard_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lbPeople);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(390, 13);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(240, 575);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "User";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lbSpecialty);
            this.groupBox3.Controls.Add(this.lbSubSpecialty);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(12, 13);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(372, 575);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Speciality";
            // 
            // btnDateOct
            // 
            this.btnDateOct.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDateOct.Location = new System.Drawing.Point(6, 527);
            this.btnDateOct.Name = "btnDateOct";
            this.btnDateOct.Size = new System.Drawing.Size(65, 40);
            this.btnDateOct.TabIndex = 7;
            this.btnDateOct.Text = "OCT";
            this.btnDateOct.UseVisualStyleBackColor = true;
            this.btnDateOct.Click += new System.EventHandler(this.btnDateMonth_Click);
            // 
            // btnDateMar
            // 
            this.btnDateMar.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDateMar.Location = new System.Drawing.Point(148, 389);
            this.btnDateMar.Name = "btnDateMar";
            this.btnDateMar.Size = new System.Drawing.Size(65, 40);
            this.btnDateMar.TabIndex = 8;
            this.btnDateMar.Text = "MAR";
            this.btnDateMar.UseVisualStyleBackColor = true;
            this.btnDateMar.Click += new System.EventHandler(this.btnDateMonth_Click);
            // 
            // btnDateJun
            // 
            this.btnDateJun.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDateJun.Location = new System.Drawing.Point(148, 435);
            this.btnDateJun.Name = "btnDateJun";
            this.btnDateJun.Size = new System.Drawing.Size(65, 40);
            this.btnDateJun.TabIndex = 9;
            this.btnDateJun.Text = "JUN";
            this.btnDateJun.UseVisualStyleBackColor = true;
            this.btnDateJun.Click += new System.EventHandler(this.btnDateMonth_Click);
            // 
            // btnDateAug
            // 
            this.btnDateAug.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDateAug.Location = new System.Drawing.Point(77, 481);
            this.btnDateAug.Name = "btnDateAug";
            this.btnDateAug.Size = new System.Drawing.Size(65, 40);
            this.btnDateAug.TabIndex = 10;
            this.btnDateAug.Text = "AUG";
            this.btnDateAug.UseVisualStyleBackColor = true;
            this.btnDateAug.Click += new System.EventHandler(this.btnDateMonth_Click);
            // 
            // btnDateSep
            // 
            this.btnDateSep.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDateSep.Location = new System.Drawing.Point(148, 481);
            this.btnDateSep.Name = "btnDateSep";
            this.btnDateSep.Size = new System.Drawing.Size(65, 40);
            this.btnDateSep.TabIndex = 11;
            this.btnDateSep.Text = "SEP";
            this.btnDateSep.UseVisualStyleBackColor = true;
            this.btnDateSep.Click += new System.EventHandler(this.btnDateMonth_Click);
            // 
            // btnDateJul
            // 
            this.btnDateJul.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDateJul.Location = new System.Drawing.Point(6, 481);
            this.btnDateJul.Name = "btnDateJul";
            this.btnDateJul.Size = new System.Drawing.Size(65, 40);
            this.btnDateJul.TabIndex = 12;
            this.btnDateJul.Text = "JUL";
            this.btnDateJul.UseVisualStyleBackColor = true;
            this.btnDateJul.Click += new System.EventHandler(this.btnDateMonth_Click);
            // 
            // btnDateDec
            // 
            this.btnDateDec.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDateDec.Location = new System.Drawing.Point(148, 527);
            this.btnDateDec.Name = "btnDateDec";
            this.btnDateDec.Size = new System.Drawing.Size(65, 40);
            this.btnDateDec.TabIndex = 13;
            this.btnDateDec.Text = "DEC";
            this.btnDateDec.UseVisualStyleBackColor = true;
            this.btnDateDec.Click += new System.EventHandler(this.btnDateMonth_Click);
            // 
            // btnDateMay
            // 
            this.btnDateMay.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDateMay.Location = new System.Drawing.Point(77, 435);
            this.btnDateMay.Name = "btnDateMay";
            this.btnDateMay.Size = new System.Drawing.Size(65, 40);
            this.btnDateMay.TabIndex = 14;
            this.btnDateMay.Text = "MAY";
            this.btnDateMay.UseVisualStyleBackColor = true;
            this.btnDateMay.Click += new System.EventHandler(this.btnDateMonth_Click);
            // 
            // btnDateApr
            // 
            this.btnDateApr.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDateApr.Location = new System.Drawing.Point(6, 435);
            this.btnDateApr.Name = "btnDateApr";
            this.btnDateApr.Size = new System.Drawing.Size(65, 40);
            this.btnDateApr.TabIndex = 15;
            this.btnDateApr.Text = "APR";
            this.btnDateApr.UseVisualStyleBackColor = true;
            this.btnDateApr.Click += new System.EventHandler(this.btnDateMonth_Click);
            // 
            // btnDateFeb
            // 
            this.btnDateFeb.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDateFeb.Location = new System.Drawing.Point(77, 389);
            this.btnDateFeb.Name = "btnDateFeb";
            this.btnDateFeb.Size = new System.Drawing.Size(65, 40);
            this.btnDateFeb.TabIndex = 16;
            this.btnDateFeb.Text = "FEB";
            this.btnDateFeb.UseVisualStyleBackColor = true;
            this.btnDateFeb.Click += new System.EventHandler(this.btnDateMonth_Click);
            // 
            // btnDateJan
            // 
            this.btnDateJan.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDateJan.Location = new System.Drawing.Point(6, 389);
            this.btnDateJan.Name = "btnDateJan";
            this.btnDateJan.Size = new System.Drawing.Size(65, 40);
            this.btnDateJan.TabIndex = 17;
            this.btnDateJan.Text = "JAN";
            this.btnDateJan.UseVisualStyleBackColor = true;
            this.btnDateJan.Click += new System.EventHandler(this.btnDateMonth_Click);
            // 
            // btnDateNov
            // 
            this.btnDateNov.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDateNov.Location = new System.Drawing.Point(77, 527);
            this.btnDateNov.Name = "btnDateNov";
            this.btnDateNov.Size = new System.Drawing.Size(65, 40);
            this.btnDateNov.TabIndex = 18;
            this.btnDateNov.Text = "NOV";
            this.btnDateNov.UseVisualStyleBackColor = true;
            this.btnDateNov.Click += new System.EventHandler(this.btnDateMonth_Click);
            // 
            // btnDate0
            // 
            this.btnDate0.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDate0.Location = new System.Drawing.Point(77, 324);
            this.btnDate0.Name = "btnDate0";
            this.btnDate0.Size = new System.Drawing.Size(65, 40);
            this.btnDate0.TabIndex = 6;
            this.btnDate0.Text = "0";
            this.btnDate0.UseVisualStyleBackColor = true;
            this.btnDate0.Click += new System.EventHandler(this.btnDateNum_Click);
            // 
            // btnDate3
            // 
            this.btnDate3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDate3.Location = new System.Drawing.Point(148, 277);
            this.btnDate3.Name = "btnDate3";
            this.btnDate3.Size = new System.Drawing.Size(65, 40);
            this.btnDate3.TabIndex = 24;
            this.btnDate3.Text = "3";
            this.btnDate3.UseVisualStyleBackColor = true;
            this.btnDate3.Click += new System.EventHandler(this.btnDateNum_Click);
            // 
            // btnDate2
            // 
            this.btnDate2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDate2.Location = new System.Drawing.Point(77, 277);
            this.btnDate2.Name = "btnDate2";
            this.btnDate2.Size = new System.Drawing.Size(65, 40);
            this.btnDate2.TabIndex = 26;
            this.btnDate2.Text = "2";
            this.btnDate2.UseVisualStyleBackColor = true;
            this.btnDate2.Click += new System.EventHandler(this.btnDateNum_Click);
            // 
            // btnDate1
            // 
            this.btnDate1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDate1.Location = new System.Drawing.Point(6, 277);
            this.btnDate1.Name = "btnDate1";
            this.btnDate1.Size = new System.Drawing.Size(65, 40);
            this.btnDate1.TabIndex = 28;
            this.btnDate1.Text = "1";
            this.btnDate1.UseVisualStyleBackColor = true;
            this.btnDate1.Click += new System.EventHandler(this.btnDateNum_Click);
            // 
            // btnDate6
            // 
            this.btnDate6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDate6.Location = new System.Drawing.Point(148, 231);
            this.btnDate6.Name = "btnDate6";
            this.btnDate6.Size = new System.Drawing.Size(65, 40);
            this.btnDate6.TabIndex = 27;
            this.btnDate6.Text = "6";
            this.btnDate6.UseVisualStyleBackColor = true;
            this.btnDate6.Click += new System.EventHandler(this.btnDateNum_Click);
            // 
            // btnDate5
            // 
            this.btnDate5.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDate5.Location = new System.Drawing.Point(77, 231);
            this.btnDate5.Name = "btnDate5";
            this.btnDate5.Size = new System.Drawing.Size(65, 40);
            this.btnDate5.TabIndex = 20;
            this.btnDate5.Text = "5";
            this.btnDate5.UseVisualStyleBackColor = true;
            this.btnDate5.Click += new System.EventHandler(this.btnDateNum_Click);
            // 
            // btnDate4
            // 
            this.btnDate4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDate4.Location = new System.Drawing.Point(6, 231);
            this.btnDate4.Name = "btnDate4";
            this.btnDate4.Size = new System.Drawing.Size(65, 40);
            this.btnDate4.TabIndex = 19;
            this.btnDate4.Text = "4";
            this.btnDate4.UseVisualStyleBackColor = true;
            this.btnDate4.Click += new System.EventHandler(this.btnDateNum_Click);
            // 
            // btnDate9
            // 
            this.btnDate9.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDate9.Location = new System.Drawing.Point(148, 185);
            this.btnDate9.Name = "btnDate9";
            this.btnDate9.Size = new System.Drawing.Size(65, 40);
            this.btnDate9.TabIndex = 21;
            this.btnDate9.Text = "9";
            this.btnDate9.UseVisualStyleBackColor = true;
            this.btnDate9.Click += new System.EventHandler(this.btnDateNum_Click);
            // 
            // btnDate8
            // 
            this.btnDate8.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDate8.Location = new System.Drawing.Point(77, 185);
            this.btnDate8.Name = "btnDate8";
            this.btnDate8.Size = new System.Drawing.Size(65, 40);
            this.btnDate8.TabIndex = 23;
            this.btnDate8.Text = "8";
            this.btnDate8.UseVisualStyleBackColor = true;
            this.btnDate8.Click += new System.EventHandler(this.btnDateNum_Click);
            // 
            // btnDate7
            // 
            this.btnDate7.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDate7.Location = new System.Drawing.Point(6, 185);
            this.btnDate7.Name = "btnDate7";
            this.btnDate7.Size = new System.Drawing.Size(65, 40);
            this.btnDate7.TabIndex = 22;
            this.btnDate7.Text = "7";
            this.btnDate7.UseVisualStyleBackColor = true;
            this.btnDate7.Click += new System.EventHandler(this.btnDateNum_Click);
            // 
            // tbDate
            // 
            this.tbDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDate.Location = new System.Drawing.Point(6, 33);
            this.tbDate.Name = "tbDate";
            this.tbDate.Size = new System.Drawing.Size(207, 29);
            this.tbDate.TabIndex = 4;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnToday);
            this.groupBox4.Controls.Add(this.btnDateOct);
            this.groupBox4.Controls.Add(this.tbDate);
            this.groupBox4.Controls.Add(this.btnDateNov);
            this.groupBox4.Controls.Add(this.btnDate0);
            this.groupBox4.Controls.Add(this.btnDateJan);
            this.groupBox4.Controls.Add(this.btnDate3);
            this.groupBox4.Controls.Add(this.btnDateFeb);
            this.groupBox4.Controls.Add(this.btnDate2);
            this.groupBox4.Controls.Add(this.btnDateApr);
            this.groupBox4.Controls.Add(this.btnDate1);
            this.groupBox4.Controls.Add(this.btnDateMay);
            this.groupBox4.Controls.Add(this.btnDate6);
            this.groupBox4.Controls.Add(this.btnDateDec);
            this.groupBox4.Controls.Add(this.btnDate5);
            this.groupBox4.Controls.Add(this.btnDateJul);
            this.groupBox4.Controls.Add(this.btnDate4);
            this.groupBox4.Controls.Add(this.btnDateSep);
            this.groupBox4.Controls.Add(this.btnDate9);
            this.groupBox4.Controls.Add(this.btnDateAug);
            this.groupBox4.Controls.Add(this.btnDate8);
            this.groupBox4.Controls.Add(this.btnDateJun);
            this.groupBox4.Controls.Add(this.btnDate7);
            this.groupBox4.Controls.Add(this.btnDateMar);
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(636, 13);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(224, 575);
            this.groupBox4.TabIndex = 30;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Date";
            // 
            // btnToday
            // 
            this.btnToday.Location = new System.Drawing.Point(6, 80);
            this.btnToday.Name = "btnToday";
            this.btnToday.Size = new System.Drawing.Size(207, 41);
            this.btnToday.TabIndex = 5;
            this.btnToday.Text = "Today";
            this.btnToday.UseVisualStyleBackColor = true;
            this.btnToday.Click += new System.EventHandler(this.btnToday_Click);
            // 
            // rbSampleNumNone
            // 
            this.rbSampleNumNone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbSampleNumNone.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbSampleNumNone.Checked = true;
            this.rbSampleNumNone.Location = new System.Drawing.Point(6, 106);
            this.rbSampleNumNone.Name = "rbSampleNumNone";
            this.rbSampleNumNone.Size = new System.Drawing.Size(212, 35);
            this.rbSampleNumNone.TabIndex = 16;
            this.rbSampleNumNone.TabStop = true;
            this.rbSampleNumNone.Text = "None";
            this.rbSampleNumNone.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbSampleNumNone.UseVisualStyleBackColor = true;
            this.rbSampleNumNone.CheckedChanged += new System.EventHandler(this.rbSampleNumNone_CheckedChanged);
            // 
            // rbSampleNumBR
            // 
            this.rbSampleNumBR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbSampleNumBR.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbSampleNumBR.Image = ((System.Drawing.Image)(resources.GetObject("rbSampleNumBR.Image")));
            this.rbSampleNumBR.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbSampleNumBR.Location = new System.Drawing.Point(113, 60);
            this.rbSampleNumBR.Name = "rbSampleNumBR";
            this.rbSampleNumBR.Size = new System.Drawing.Size(106, 40);
            this.rbSampleNumBR.TabIndex = 3;
            this.rbSampleNumBR.Text = "Bottom Right";
            this.rbSampleNumBR.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbSampleNumBR.UseVisualStyleBackColor = true;
            this.rbSampleNumBR.CheckedChanged += new System.EventHandler(this.rbSampleNumBR_CheckedChanged);
            // 
            // rbSampleNumBL
            // 
            this.rbSampleNumBL.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbSampleNumBL.Image = ((System.Drawing.Image)(resources.GetObject("rbSampleNumBL.Image")));
            this.rbSampleNumBL.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbSampleNumBL.Location = new System.Drawing.Point(6, 60);
            this.rbSampleNumBL.Name = "rbSampleNumBL";
            this.rbSampleNumBL.Size = new System.Drawing.Size(106, 40);
            this.rbSampleNumBL.TabIndex = 2;
            this.rbSampleNumBL.Text = "Bottom Left";
            this.rbSampleNumBL.UseVisualStyleBackColor = true;
            this.rbSampleNumBL.CheckedChanged += new System.EventHandler(this.rbSampleNumBL_CheckedChanged);
            // 
            // rbSampleNumTR
            // 
            this.rbSampleNumTR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rbSampleNumTR.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbSampleNumTR.Image = ((System.Drawing.Image)(resources.GetObject("rbSampleNumTR.Image")));
            this.rbSampleNumTR.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rbSampleNumTR.Location = new System.Drawing.Point(113, 19);
            this.rbSampleNumTR.Name = "rbSampleNumTR";
            this.rbSampleNumTR.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.rbSampleNumTR.Size = new System.Drawing.Size(106, 40);
            this.rbSampleNumTR.TabIndex = 1;
            this.rbSampleNumTR.Text = "Top Right";
            this.rbSampleNumTR.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbSampleNumTR.UseVisualStyleBackColor = true;
            this.rbSampleNumTR.CheckedChanged += new System.EventHandler(this.rbSampleNumTR_CheckedChanged);
            // 
            // rbSampleNumTL
            // 
            this.rbSampleNumTL.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbSampleNumTL.Image = ((System.Drawing.Image)(resources.GetObject("rbSampleNumTL.Image")));
            this.rbSampleNumTL.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rbSampleNumTL.Location = new System.Drawing.Point(6, 19);
            this.rbSampleNumTL.Name = "rbSampleNumTL";
            this.rbSampleNumTL.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.rbSampleNumTL.Size = new System.Drawing.Size(106, 40);
            this.rbSampleNumTL.TabIndex = 0;
            this.rbSampleNumTL.Text = "Top Left";
            this.rbSampleNumTL.UseVisualStyleBackColor = true;
            this.rbSampleNumTL.CheckedChanged += new System.EventHandler(this.rbSampleNumTL_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.comboTextSize);
            this.groupBox5.Controls.Add(this.label2);
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Controls.Add(this.comboColour);
            this.groupBox5.Controls.Add(this.rbSampleNumNone);
            this.groupBox5.Controls.Add(this.rbSampleNumTL);
            this.groupBox5.Controls.Add(this.rbSampleNumBR);
            this.groupBox5.Controls.Add(this.rbSampleNumTR);
            this.groupBox5.Controls.Add(this.rbSampleNumBL);
            this.groupBox5.Location = new System.Drawing.Point(866, 153);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(224, 224);
            this.groupBox5.TabIndex = 53;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Session Number Overlay";
            // 
            // comboTextSize
            // 
            this.comboTextSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboTextSize.FormattingEnabled = true;
            this.comboTextSize.Location = new System.Drawing.Point(86, 188);
            this.comboTextSize.Name = "comboTextSize";
            this.comboTextSize.Size = new System.Drawing.Size(132, 21);
            this.comboTextSize.TabIndex = 20;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(29, 191);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 19;
            this.label2.Text = "Text Size";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 160);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = "Text Colour";
            // 
            // comboColour
            // 
            this.comboColour.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboColour.FormattingEnabled = true;
            this.comboColour.Location = new System.Drawing.Point(86, 156);
            this.comboColour.Name = "comboColour";
            this.comboColour.Size = new System.Drawing.Size(132, 21);
            this.comboColour.TabIndex = 17;
            // 
            // FormSessionStart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1099, 595);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormSessionStart";
            this.Text = "Session info";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSessionStart_FormClosing);
            this.Load += new System.EventHandler(this.FormSessionStart_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TextBox tbSessionNum;
        private System.Windows.Forms.ListBox lbPeople;
        private System.Windows.Forms.ListBox lbSpecialty;
        private System.Windows.Forms.ListBox lbSubSpecialty;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnDateOct;
        private System.Windows.Forms.Button btnDateMar;
        private System.Windows.Forms.Button btnDateJun;
        private System.Windows.Forms.Button btnDateAug;
        private System.Windows.Forms.Button btnDateSep;
        private System.Windows.Forms.Button btnDateJul;
        private System.Windows.Forms.Button btnDateDec;
        private System.Windows.Forms.Button btnDateMay;
        private System.Windows.Forms.Button btnDateApr;
        private System.Windows.Forms.Button btnDateFeb;
        private System.Windows.Forms.Button btnDateJan;
        private System.Windows.Forms.Button btnDateNov;
        private System.Windows.Forms.Button btnDate0;
        private System.Windows.Forms.Button btnDate3;
        private System.Windows.Forms.Button btnDate2;
        private System.Windows.Forms.Button btnDate1;
        private System.Windows.Forms.Button btnDate6;
        private System.Windows.Forms.Button btnDate5;
        private System.Windows.Forms.Button btnDate4;
        private System.Windows.Forms.Button btnDate9;
        private System.Windows.Forms.Button btnDate8;
        private System.Windows.Forms.Button btnDate7;
        private System.Windows.Forms.TextBox tbDate;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button bntKeyboard;
        private System.Windows.Forms.Button btnToday;
        private System.Windows.Forms.RadioButton rbSampleNumNone;
        private System.Windows.Forms.RadioButton rbSampleNumBR;
        private System.Windows.Forms.RadioButton rbSampleNumBL;
        private System.Windows.Forms.RadioButton rbSampleNumTR;
        private System.Windows.Forms.RadioButton rbSampleNumTL;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.ComboBox comboTextSize;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboColour;
    }
}
