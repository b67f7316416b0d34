namespace LORLANIX.WinRecs {
    partial class FC_DAD_CIHI_Institution {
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.lblInstNum = new System.Windows.Forms.Label();
            this.lblBatchYear = new System.Windows.Forms.Label();
            this.lblSiteAddress2 = new System.Windows.Forms.Label();
            this.lblSiteAddress1 = new System.Windows.Forms.Label();
            this.lblFrenchFlag = new System.Windows.Forms.Label();
            this.lblSitePostal = new System.Windows.Forms.Label();
            this.lblReportProvince = new System.Windows.Forms.Label();
            this.cboSiteProvince = new System.Windows.Forms.ComboBox();
            this.chkFrecnhFlag = new System.Windows.Forms.CheckBox();
            this.cboInstNum = new System.Windows.Forms.ComboBox();
            this.txtBatchYear = new System.Windows.Forms.TextBox();
            this.cboReportProvince = new System.Windows.Forms.ComboBox();
            this.txtSiteAddress1 = new System.Windows.Forms.TextBox();
            this.txtSiteAddress2 = new System.Windows.Forms.TextBox();
            this.chkDSFlag = new System.Windows.Forms.CheckBox();
            this.lblDSFlag = new System.Windows.Forms.Label();
            this.txtSitePostal = new System.Windows.Forms.TextBox();
            this.txtSiteCity = new System.Windows.Forms.TextBox();
            this.lblSiteProvince = new System.Windows.Forms.Label();
            this.lblSiteCity = new System.Windows.Forms.Label();
            this.txtMailPostal = new System.Windows.Forms.TextBox();
            this.txtMailCity = new System.Windows.Forms.TextBox();
            this.lblMailProvince = new System.Windows.Forms.Label();
            this.lblMailCity = new System.Windows.Forms.Label();
            this.txtMailAddress2 = new System.Windows.Forms.TextBox();
            this.txtMailAddress1 = new System.Windows.Forms.TextBox();
            this.cboMailProvince = new System.Windows.Forms.ComboBox();
            this.lblMailPostal = new System.Windows.Forms.Label();
            this.lblMailAddress2 = new System.Windows.Forms.Label();
            this.lblMailAddress1 = new System.Windows.Forms.Label();
            this.txtContactEMailP = new System.Windows.Forms.TextBox();
            this.lblContactEMailP = new System.Windows.Forms.Label();
            this.txtContactExtP = new System.Windows.Forms.TextBox();
            this.txtContactPhoneP = new System.Windows.Forms.TextBox();
            this.lblContactExtP = new System.Windows.Forms.Label();
            this.lblContactPhoneP = new System.Windows.Forms.Label();
            this.txtContactNameP = new System.Windows.Forms.TextBox();
            this.lblContactNameP = new System.Windows.Forms.Label();
            this.txtContactEMailS = new System.Windows.Forms.TextBox();
            this.lblContactEMailS = new System.Windows.Forms.Label();
            this.txtContactExtS = new System.Windows.Forms.TextBox();
            this.txtContactPhoneS = new System.Windows.Forms.TextBox();
            this.lblContactExtS = new System.Windows.Forms.Label();
            this.lblContactPhoneS = new System.Windows.Forms.Label();
            this.txtContactNameS = new System.Windows.Forms.TextBox();
            this.lblContactNameS = new System.Windows.Forms.Label();
            this.txtBedSize = new System.Windows.Forms.TextBox();
            this.lblBedSize = new System.Windows.Forms.Label();
            this.lblEChapGroup = new System.Windows.Forms.Label();
            this.cboEChapGroup = new System.Windows.Forms.ComboBox();
            this.txtEChapInstNum = new System.Windows.Forms.TextBox();
            this.lblEChapInstNum = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblInstNum
            // 
            this.lblInstNum.AutoSize = true;
            this.lblInstNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstNum.Location = new System.Drawing.Point(0, 12);
            this.lblInstNum.Name = "lblInstNum";
            this.lblInstNum.Size = new System.Drawing.Size(110, 13);
            this.lblInstNum.TabIndex = 0;
            this.lblInstNum.Text = "Institution Number";
            // 
            // lblBatchYear
            // 
            this.lblBatchYear.AutoSize = true;
            this.lblBatchYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBatchYear.Location = new System.Drawing.Point(3, 66);
            this.lblBatchYear.Name = "lblBatchYear";
            this.lblBatchYear.Size = new System.Drawing.Size(70, 13);
            this.lblBatchYear.TabIndex = 4;
            this.lblBatchYear.Text = "Fiscal Year";
            // 
            // lblSiteAddress2
            // 
            this.lblSiteAddress2.AutoSize = true;
            this.lblSiteAddress2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSiteAddress2.Location = new System.Drawing.Point(3, 118);
            this.lblSiteAddress2.Name = "lblSiteAddress2";
            this.lblSiteAddress2.Size = new System.Drawing.Size(127, 13);
            this.lblSiteAddress2.TabIndex = 8;
            this.lblSiteAddress2.Text = "Site Street Address 2";
            // 
            // lblSiteAddress1
            // 
            this.lblSiteAddress1.AutoSize = true;
            this.lblSiteAddress1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSiteAddress1.Location = new System.Drawing.Point(3, 92);
            this.lblSiteAddress1.Name = "lblSiteAddress1";
            this.lblSiteAddress1.Size = new System.Drawing.Size(127, 13);
            this.lblSiteAddress1.TabIndex = 6;
            this.lblSiteAddress1.Text = "Site Street Address 1";
            // 
            // lblFrenchFlag
            // 
            this.lblFrenchFlag.AutoSize = true;
            this.lblFrenchFlag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrenchFlag.Location = new System.Drawing.Point(3, 585);
            this.lblFrenchFlag.Name = "lblFrenchFlag";
            this.lblFrenchFlag.Size = new System.Drawing.Size(100, 13);
            this.lblFrenchFlag.TabIndex = 44;
            this.lblFrenchFlag.Text = "French Edit Flag";
            // 
            // lblSitePostal
            // 
            this.lblSitePostal.AutoSize = true;
            this.lblSitePostal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSitePostal.Location = new System.Drawing.Point(3, 197);
            this.lblSitePostal.Name = "lblSitePostal";
            this.lblSitePostal.Size = new System.Drawing.Size(101, 13);
            this.lblSitePostal.TabIndex = 14;
            this.lblSitePostal.Text = "Site Postal Code";
            // 
            // lblReportProvince
            // 
            this.lblReportProvince.AutoSize = true;
            this.lblReportProvince.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReportProvince.Location = new System.Drawing.Point(3, 39);
            this.lblReportProvince.Name = "lblReportProvince";
            this.lblReportProvince.Size = new System.Drawing.Size(213, 13);
            this.lblReportProvince.TabIndex = 2;
            this.lblReportProvince.Text = "Reporting Facility Province/Territory";
            // 
            // cboSiteProvince
            // 
            this.cboSiteProvince.FormattingEnabled = true;
            this.cboSiteProvince.Location = new System.Drawing.Point(222, 166);
            this.cboSiteProvince.Name = "cboSiteProvince";
            this.cboSiteProvince.Size = new System.Drawing.Size(322, 21);
            this.cboSiteProvince.TabIndex = 13;
            // 
            // chkFrecnhFlag
            // 
            this.chkFrecnhFlag.AutoSize = true;
            this.chkFrecnhFlag.Location = new System.Drawing.Point(222, 584);
            this.chkFrecnhFlag.Name = "chkFrecnhFlag";
            this.chkFrecnhFlag.Size = new System.Drawing.Size(15, 14);
            this.chkFrecnhFlag.TabIndex = 45;
            this.chkFrecnhFlag.UseVisualStyleBackColor = true;
            // 
            // cboInstNum
            // 
            this.cboInstNum.FormattingEnabled = true;
            this.cboInstNum.Location = new System.Drawing.Point(222, 8);
            this.cboInstNum.Name = "cboInstNum";
            this.cboInstNum.Size = new System.Drawing.Size(322, 21);
            this.cboInstNum.TabIndex = 1;
            // 
            // txtBatchYear
            // 
            this.txtBatchYear.Location = new System.Drawing.Point(222, 62);
            this.txtBatchYear.Name = "txtBatchYear";
            this.txtBatchYear.Size = new System.Drawing.Size(46, 20);
            this.txtBatchYear.TabIndex = 5;
            // 
            // cboReportProvince
            // 
            this.cboReportProvince.FormattingEnabled = true;
            this.cboReportProvince.Location = new System.Drawing.Point(222, 35);
            this.cboReportProvince.Name = "cboReportProvince";
            this.cboReportProvince.Size = new System.Drawing.Size(322, 21);
            this.cboReportProvince.TabIndex = 3;
            // 
            // txtSiteAddress1
            // 
            this.txtSiteAddress1.Location = new System.Drawing.Point(222, 88);
            this.txtSiteAddress1.Name = "txtSiteAddress1";
            this.txtSiteAddress1.Size = new System.Drawing.Size(322, 20);
            this.txtSiteAddress1.TabIndex = 7;
            // 
            // txtSiteAddress2
            // 
            this.txtSiteAddress2.Location = new System.Drawing.Point(222, 114);
            this.txtSiteAddress2.Name = "txtSiteAddress2";
            this.txtSiteAddress2.Size = new System.Drawing.Size(322, 20);
            this.txtSiteAddress2.TabIndex = 9;
            // 
            // chkDSFlag
            // 
            this.chkDSFlag.AutoSize = true;
            this.chkDSFlag.Location = new System.Drawing.Point(222, 657);
            this.chkDSFlag.Name = "chkDSFlag";
            this.chkDSFlag.Size = new System.Drawing.Size(15, 14);
            this.chkDSFlag.TabIndex = 51;
            this.chkDSFlag.UseVisualStyleBackColor = true;
            // 
            // lblDSFlag
            // 
            this.lblDSFlag.AutoSize = true;
            this.lblDSFlag.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDSFlag.Location = new System.Drawing.Point(3, 658);
            this.lblDSFlag.Name = "lblDSFlag";
            this.lblDSFlag.Size = new System.Drawing.Size(124, 13);
            this.lblDSFlag.TabIndex = 50;
            this.lblDSFlag.Text = "NACRS DS Indicator";
            // 
            // txtSitePostal
            // 
            this.txtSitePostal.Location = new System.Drawing.Point(222, 193);
            this.txtSitePostal.Name = "txtSitePostal";
            this.txtSitePostal.Size = new System.Drawing.Size(53, 20);
            this.txtSitePostal.TabIndex = 15;
            // 
            // txtSiteCity
            // 
            this.txtSiteCity.Location = new System.Drawing.Point(222, 140);
            this.txtSiteCity.Name = "txtSiteCity";
            this.txtSiteCity.Size = new System.Drawing.Size(231, 20);
            this.txtSiteCity.TabIndex = 11;
            // 
            // lblSiteProvince
            // 
            this.lblSiteProvince.AutoSize = true;
            this.lblSiteProvince.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSiteProvince.Location = new System.Drawing.Point(3, 170);
            this.lblSiteProvince.Name = "lblSiteProvince";
            this.lblSiteProvince.Size = new System.Drawing.Size(83, 13);
            this.lblSiteProvince.TabIndex = 12;
            this.lblSiteProvince.Text = "Site Province";
            // 
            // lblSiteCity
            // 
            this.lblSiteCity.AutoSize = true;
            this.lblSiteCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSiteCity.Location = new System.Drawing.Point(3, 144);
            this.lblSiteCity.Name = "lblSiteCity";
            this.lblSiteCity.Size = new System.Drawing.Size(54, 13);
            this.lblSiteCity.TabIndex = 10;
            this.lblSiteCity.Text = "Site City";
            // 
            // txtMailPostal
            // 
            this.txtMailPostal.Location = new System.Drawing.Point(222, 324);
            this.txtMailPostal.Name = "txtMailPostal";
            this.txtMailPostal.Size = new System.Drawing.Size(53, 20);
            this.txtMailPostal.TabIndex = 25;
            // 
            // txtMailCity
            // 
            this.txtMailCity.Location = new System.Drawing.Point(222, 271);
            this.txtMailCity.Name = "txtMailCity";
            this.txtMailCity.Size = new System.Drawing.Size(231, 20);
            this.txtMailCity.TabIndex = 21;
            // 
            // lblMailProvince
            // 
            this.lblMailProvince.AutoSize = true;
            this.lblMailProvince.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMailProvince.Location = new System.Drawing.Point(3, 301);
            this.lblMailProvince.Name = "lblMailProvince";
            this.lblMailProvince.Size = new System.Drawing.Size(101, 13);
            this.lblMailProvince.TabIndex = 22;
            this.lblMailProvince.Text = "Mailing Province";
            // 
            // lblMailCity
            // 
            this.lblMailCity.AutoSize = true;
            this.lblMailCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMailCity.Location = new System.Drawing.Point(3, 275);
            this.lblMailCity.Name = "lblMailCity";
            this.lblMailCity.Size = new System.Drawing.Size(72, 13);
            this.lblMailCity.TabIndex = 20;
            this.lblMailCity.Text = "Mailing City";
            // 
            // txtMailAddress2
            // 
            this.txtMailAddress2.Location = new System.Drawing.Point(222, 245);
            this.txtMailAddress2.Name = "txtMailAddress2";
            this.txtMailAddress2.Size = new System.Drawing.Size(322, 20);
            this.txtMailAddress2.TabIndex = 19;
            // 
            // txtMailAddress1
            // 
            this.txtMailAddress1.Location = new System.Drawing.Point(222, 219);
            this.txtMailAddress1.Name = "txtMailAddress1";
            this.txtMailAddress1.Size = new System.Drawing.Size(322, 20);
            this.txtMailAddress1.TabIndex = 17;
            // 
            // cboMailProvince
            // 
            this.cboMailProvince.FormattingEnabled = true;
            this.cboMailProvince.Location = new System.Drawing.Point(222, 297);
            this.cboMailProvince.Name = "cboMailProvince";
            this.cboMailProvince.Size = new System.Drawing.Size(322, 21);
            this.cboMailProvince.TabIndex = 23;
            // 
            // lblMailPostal
            // 
            this.lblMailPostal.AutoSize = true;
            this.lblMailPostal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMailPostal.Location = new System.Drawing.Point(3, 328);
            this.lblMailPostal.Name = "lblMailPostal";
            this.lblMailPostal.Size = new System.Drawing.Size(119, 13);
            this.lblMailPostal.TabIndex = 24;
            this.lblMailPostal.Text = "Mailing Postal Code";
            // 
            // lblMailAddress2
            // 
            this.lblMailAddress2.AutoSize = true;
            this.lblMailAddress2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMailAddress2.Location = new System.Drawing.Point(3, 249);
            this.lblMailAddress2.Name = "lblMailAddress2";
            this.lblMailAddress2.Size = new System.Drawing.Size(145, 13);
            this.lblMailAddress2.TabIndex = 18;
            this.lblMailAddress2.Text = "Mailing Street Address 2";
            // 
            // lblMailAddress1
            // 
            this.lblMailAddress1.AutoSize = true;
            this.lblMailAddress1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMailAddress1.Location = new System.Drawing.Point(3, 223);
            this.lblMailAddress1.Name = "lblMailAddress1";
            this.lblMailAddress1.Size = new System.Drawing.Size(145, 13);
            this.lblMailAddress1.TabIndex = 16;
            this.lblMailAddress1.Text = "Mailing Street Address 1";
            // 
            // txtContactEMailP
            // 
            this.txtContactEMailP.Location = new System.Drawing.Point(222, 428);
            this.txtContactEMailP.Name = "txtContactEMailP";
            this.txtContactEMailP.Size = new System.Drawing.Size(322, 20);
            this.txtContactEMailP.TabIndex = 33;
            // 
            // lblContactEMailP
            // 
            this.lblContactEMailP.AutoSize = true;
            this.lblContactEMailP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContactEMailP.Location = new System.Drawing.Point(3, 432);
            this.lblContactEMailP.Name = "lblContactEMailP";
            this.lblContactEMailP.Size = new System.Drawing.Size(179, 13);
            this.lblContactEMailP.TabIndex = 32;
            this.lblContactEMailP.Text = "Primary Contact Email Address";
            // 
            // txtContactExtP
            // 
            this.txtContactExtP.Location = new System.Drawing.Point(222, 402);
            this.txtContactExtP.Name = "txtContactExtP";
            this.txtContactExtP.Size = new System.Drawing.Size(53, 20);
            this.txtContactExtP.TabIndex = 31;
            // 
            // txtContactPhoneP
            // 
            this.txtContactPhoneP.Location = new System.Drawing.Point(222, 376);
            this.txtContactPhoneP.Name = "txtContactPhoneP";
            this.txtContactPhoneP.Size = new System.Drawing.Size(79, 20);
            this.txtContactPhoneP.TabIndex = 29;
            // 
            // lblContactExtP
            // 
            this.lblContactExtP.AutoSize = true;
            this.lblContactExtP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContactExtP.Location = new System.Drawing.Point(3, 406);
            this.lblContactExtP.Name = "lblContactExtP";
            this.lblContactExtP.Size = new System.Drawing.Size(195, 13);
            this.lblContactExtP.TabIndex = 30;
            this.lblContactExtP.Text = "Primary Contact Phone Extension";
            // 
            // lblContactPhoneP
            // 
            this.lblContactPhoneP.AutoSize = true;
            this.lblContactPhoneP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContactPhoneP.Location = new System.Drawing.Point(3, 380);
            this.lblContactPhoneP.Name = "lblContactPhoneP";
            this.lblContactPhoneP.Size = new System.Drawing.Size(183, 13);
            this.lblContactPhoneP.TabIndex = 28;
            this.lblContactPhoneP.Text = "Primary Contact Phone Number";
            // 
            // txtContactNameP
            // 
            this.txtContactNameP.Location = new System.Drawing.Point(222, 350);
            this.txtContactNameP.Name = "txtContactNameP";
            this.txtContactNameP.Size = new System.Drawing.Size(231, 20);
            this.txtContactNameP.TabIndex = 27;
            // 
            // lblContactNameP
            // 
            this.lblContactNameP.AutoSize = true;
            this.lblContactNameP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContactNameP.Location = new System.Drawing.Point(3, 354);
            this.lblContactNameP.Name = "lblContactNameP";
            this.lblContactNameP.Size = new System.Drawing.Size(132, 13);
            this.lblContactNameP.TabIndex = 26;
            this.lblContactNameP.Text = "Primary Contact Name";
            // 
            // txtContactEMailS
            // 
            this.txtContactEMailS.Location = new System.Drawing.Point(222, 532);
            this.txtContactEMailS.Name = "txtContactEMailS";
            this.txtContactEMailS.Size = new System.Drawing.Size(322, 20);
            this.txtContactEMailS.TabIndex = 41;
            // 
            // lblContactEMailS
            // 
            this.lblContactEMailS.AutoSize = true;
            this.lblContactEMailS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContactEMailS.Location = new System.Drawing.Point(3, 536);
            this.lblContactEMailS.Name = "lblContactEMailS";
            this.lblContactEMailS.Size = new System.Drawing.Size(198, 13);
            this.lblContactEMailS.TabIndex = 40;
            this.lblContactEMailS.Text = "Secondary Contact Email Address";
            // 
            // txtContactExtS
            // 
            this.txtContactExtS.Location = new System.Drawing.Point(222, 506);
            this.txtContactExtS.Name = "txtContactExtS";
            this.txtContactExtS.Size = new System.Drawing.Size(53, 20);
            this.txtContactExtS.TabIndex = 39;
            // 
            // txtContactPhoneS
            // 
            this.txtContactPhoneS.Location = new System.Drawing.Point(222, 480);
            this.txtContactPhoneS.Name = "txtContactPhoneS";
            this.txtContactPhoneS.Size = new System.Drawing.Size(79, 20);
            this.txtContactPhoneS.TabIndex = 37;
            // 
            // lblContactExtS
            // 
            this.lblContactExtS.AutoSize = true;
            this.lblContactExtS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContactExtS.Location = new System.Drawing.Point(3, 510);
            this.lblContactExtS.Name = "lblContactExtS";
            this.lblContactExtS.Size = new System.Drawing.Size(214, 13);
            this.lblContactExtS.TabIndex = 38;
            this.lblContactExtS.Text = "Secondary Contact Phone Extension";
            // 
            // lblContactPhoneS
            // 
            this.lblContactPhoneS.AutoSize = true;
            this.lblContactPhoneS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContactPhoneS.Location = new System.Drawing.Point(3, 484);
            this.lblContactPhoneS.Name = "lblContactPhoneS";
            this.lblContactPhoneS.Size = new System.Drawing.Size(202, 13);
            this.lblContactPhoneS.TabIndex = 36;
            this.lblContactPhoneS.Text = "Secondary Contact Phone Number";
            // 
            // txtContactNameS
            // 
            this.txtContactNameS.Location = new System.Drawing.Point(222, 454);
            this.txtContactNameS.Name = "txtContactNameS";
            this.txtContactNameS.Size = new System.Drawing.Size(231, 20);
            this.txtContactNameS.TabIndex = 35;
            // 
            // lblContactNameS
            // 
            this.lblContactNameS.AutoSize = true;
            this.lblContactNameS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContactNameS.Location = new System.Drawing.Point(3, 458);
            this.lblContactNameS.Name = "lblContactNameS";
            this.lblContactNameS.Size = new System.Drawing.Size(151, 13);
            this.lblContactNameS.TabIndex = 34;
            this.lblContactNameS.Text = "Secondary Contact Name";
            // 
            // txtBedSize
            // 
            this.txtBedSize.Location = new System.Drawing.Point(222, 558);
            this.txtBedSize.Name = "txtBedSize";
            this.txtBedSize.Size = new System.Drawing.Size(37, 20);
            this.txtBedSize.TabIndex = 43;
            // 
            // lblBedSize
            // 
            this.lblBedSize.AutoSize = true;
            this.lblBedSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBedSize.Location = new System.Drawing.Point(3, 562);
            this.lblBedSize.Name = "lblBedSize";
            this.lblBedSize.Size = new System.Drawing.Size(57, 13);
            this.lblBedSize.TabIndex = 42;
            this.lblBedSize.Text = "Bed Size";
            // 
            // lblEChapGroup
            // 
            this.lblEChapGroup.AutoSize = true;
            this.lblEChapGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEChapGroup.Location = new System.Drawing.Point(3, 608);
            this.lblEChapGroup.Name = "lblEChapGroup";
            this.lblEChapGroup.Size = new System.Drawing.Size(115, 13);
            this.lblEChapGroup.TabIndex = 46;
            this.lblEChapGroup.Text = "eCHAP Peer Group";
            // 
            // cboEChapGroup
            // 
            this.cboEChapGroup.FormattingEnabled = true;
            this.cboEChapGroup.Location = new System.Drawing.Point(222, 604);
            this.cboEChapGroup.Name = "cboEChapGroup";
            this.cboEChapGroup.Size = new System.Drawing.Size(322, 21);
            this.cboEChapGroup.TabIndex = 47;
            // 
            // txtEChapInstNum
            // 
            this.txtEChapInstNum.Location = new System.Drawing.Point(222, 631);
            this.txtEChapInstNum.Name = "txtEChapInstNum";
            this.txtEChapInstNum.Size = new System.Drawing.Size(46, 20);
            this.txtEChapInstNum.TabIndex = 49;
            // 
            // lblEChapInstNum
            // 
            this.lblEChapInstNum.AutoSize = true;
            this.lblEChapInstNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEChapInstNum.Location = new System.Drawing.Point(3, 635);
            this.lblEChapInstNum.Name = "lblEChapInstNum";
            this.lblEChapInstNum.Size = new System.Drawing.Size(183, 13);
            this.lblEChapInstNum.TabIndex = 48;
            this.lblEChapInstNum.Text = "eCHAP SDS Institution Number";
            // 
            // FC_DAD_CIHI_Institution
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.txtEChapInstNum);
            this.Controls.Add(this.lblEChapInstNum);
            this.Controls.Add(this.lblEChapGroup);
            this.Controls.Add(this.cboEChapGroup);
            this.Controls.Add(this.txtBedSize);
            this.Controls.Add(this.lblBedSize);
            this.Controls.Add(this.txtContactEMailS);
            this.Controls.Add(this.lblContactEMailS);
            this.Controls.Add(this.txtContactExtS);
            this.Controls.Add(this.txtContactPhoneS);
            this.Controls.Add(this.lblContactExtS);
            this.Controls.Add(this.lblContactPhoneS);
            this.Controls.Add(this.txtContactNameS);
            this.Controls.Add(this.lblContactNameS);
            this.Controls.Add(this.txtContactEMailP);
            this.Controls.Add(this.lblContactEMailP);
            this.Controls.Add(this.txtContactExtP);
            this.Controls.Add(this.txtContactPhoneP);
            this.Controls.Add(this.lblContactExtP);
            this.Controls.Add(this.lblContactPhoneP);
            this.Controls.Add(this.txtContactNameP);
            this.Controls.Add(this.lblContactNameP);
            this.Controls.Add(this.txtMailPostal);
            this.Controls.Add(this.txtMailCity);
            this.Controls.Add(this.lblMailProvince);
            this.Controls.Add(this.lblMailCity);
            this.Controls.Add(this.txtMailAddress2);
            this.Controls.Add(this.txtMailAddress1);
            this.Controls.Add(this.cboMailProvince);
            this.Controls.Add(this.lblMailPostal);
            this.Controls.Add(this.lblMailAddress2);
            this.Controls.Add(this.lblMailAddress1);
            this.Controls.Add(this.txtSitePostal);
            this.Controls.Add(this.txtSiteCity);
            this.Controls.Add(this.lblSiteProvince);
            this.Controls.Add(this.lblSiteCity);
            this.Controls.Add(this.chkDSFlag);
            this.Controls.Add(this.lblDSFlag);
            this.Controls.Add(this.txtSiteAddress2);
            this.Controls.Add(this.txtSiteAddress1);
            this.Controls.Add(this.cboReportProvince);
            this.Controls.Add(this.txtBatchYear);
            this.Controls.Add(this.cboInstNum);
            this.Controls.Add(this.chkFrecnhFlag);
            this.Controls.Add(this.cboSiteProvince);
            this.Controls.Add(this.lblReportProvince);
            this.Controls.Add(this.lblSitePostal);
            this.Controls.Add(this.lblFrenchFlag);
            this.Controls.Add(this.lblSiteAddress2);
            this.Controls.Add(this.lblSiteAddress1);
            this.Controls.Add(this.lblBatchYear);
            this.Controls.Add(this.lblInstNum);
            this.Name = "FC_DAD_CIHI_Institution";
            this.Size = new System.Drawing.Size(583, 685);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblInstNum;
        private System.Windows.Forms.Label lblBatchYear;
        private System.Windows.Forms.Label lblSiteAddress2;
        private System.Windows.Forms.Label lblSiteAddress1;
        private System.Windows.Forms.Label lblFrenchFlag;
        private System.Windows.Forms.Label lblSitePostal;
        private System.Windows.Forms.Label lblReportProvince;
        private System.Windows.Forms.ComboBox cboSiteProvince;
        private System.Windows.Forms.CheckBox chkFrecnhFlag;
        private System.Windows.Forms.ComboBox cboInstNum;
        private System.Windows.Forms.TextBox txtBatchYear;
        private System.Windows.Forms.ComboBox cboReportProvince;
        private System.Windows.Forms.TextBox txtSiteAddress1;
        private System.Windows.Forms.TextBox txtSiteAddress2;
        private System.Windows.Forms.CheckBox chkDSFlag;
        private System.Windows.Forms.Label lblDSFlag;
        private System.Windows.Forms.TextBox txtSitePostal;
        private System.Windows.Forms.TextBox txtSiteCity;
        private System.Windows.Forms.Label lblSiteProvince;
        private System.Windows.Forms.Label lblSiteCity;
        private System.Windows.Forms.TextBox txtMailPostal;
        private System.Windows.Forms.TextBox txtMailCity;
        private System.Windows.Forms.Label lblMailProvince;
        private System.Windows.Forms.Label lblMailCity;
        private System.Windows.Forms.TextBox txtMailAddress2;
        private System.Windows.Forms.TextBox txtMailAddress1;
        private System.Windows.Forms.ComboBox cboMailProvince;
        private System.Windows.Forms.Label lblMailPostal;
        private System.Windows.Forms.Label lblMailAddress2;
        private System.Windows.Forms.Label lblMailAddress1;
        private System.Windows.Forms.TextBox txtContactEMailP;
        private System.Windows.Forms.Label lblContactEMailP;
        private System.Windows.Forms.TextBox txtContactExtP;
        private System.Windows.Forms.TextBox txtContactPhoneP;
        private System.Windows.Forms.Label lblContactExtP;
        private System.Windows.Forms.Label lblContactPhoneP;
        private System.Windows.Forms.TextBox txtContactNameP;
        private System.Windows.Forms.Label lblContactNameP;
        private System.Windows.Forms.TextBox txtContactEMailS;
        private System.Windows.Forms.Label lblContactEMailS;
        private System.Windows.Forms.TextBox txtContactExtS;
        private System.Windows.Forms.TextBox txtContactPhoneS;
        private System.Windows.Forms.Label lblContactExtS;
        private System.Windows.Forms.Label lblContactPhoneS;
        private System.Windows.Forms.TextBox txtContactNameS;
        private System.Windows.Forms.Label lblContactNameS;
        private System.Windows.Forms.TextBox txtBedSize;
        private System.Windows.Forms.Label lblBedSize;
        private System.Windows.Forms.Label lblEChapGroup;
        private System.Windows.Forms.ComboBox cboEChapGroup;
        private System.Windows.Forms.TextBox txtEChapInstNum;
        private System.Windows.Forms.Label lblEChapInstNum;
    }
}
