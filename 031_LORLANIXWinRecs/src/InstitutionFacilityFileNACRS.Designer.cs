using LORLANIX.WinRecs.EditEngineControls;
namespace LORLANIX.WinRecs
{
    partial class InstitutionFacilityFileNACRS
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Xceed.Editors.WinTextBox wtxtSiteNumber;
        private System.Windows.Forms.Label lblSiteNumber;
        private System.Windows.Forms.Label lblReportingFacilityProvince;
        private System.Windows.Forms.Label lblFacilityName;
        private System.Windows.Forms.Label lblFacilitySiteName;
        private System.Windows.Forms.Label lblStreet;
        private System.Windows.Forms.Label lblSiteCity;
        private System.Windows.Forms.Label lblSitePostalCode;
        private System.Windows.Forms.Label lblAmbulatory1stContactName;
        private System.Windows.Forms.Label lblAmbulatory1stContactPhoneNumber;
        private System.Windows.Forms.Label lblAmbulatory1stContactPhoneExtension;
        private System.Windows.Forms.Label lblAmbulatory1stContactEmailAddress;
        private System.Windows.Forms.Label lblAmbulatory2ndContactName;
        private System.Windows.Forms.Label lblAmbulatory2ndContactPhoneNumber;
        private System.Windows.Forms.Label lblAmbulatory2ndContactPhoneExtension;
        private System.Windows.Forms.Label lblAmbulatory2ndContactEmailAddress;
        private System.Windows.Forms.Label lblSurgicalDayNightCareFlag;
        private System.Windows.Forms.Label lblEmergencyFlag;
        private System.Windows.Forms.Label lblReportingLevelCode;
        private System.Windows.Forms.Label lblAmbulatoryCareFaxNumber;
        private System.Windows.Forms.Label lblOncologyFlag;
        private System.Windows.Forms.Label lblRenalDialysisFlag;
        private System.Windows.Forms.Label lblCardiacCatheterizationFlag;
        private System.Windows.Forms.Label lblOtherAmbulatoryCareFlag;
        private System.Windows.Forms.Label lblAcuteCareNumber;
        private MaintenanceInputBox mibSiteCity;
        private MaintenanceInputBox mibOtherAmbulatoryCareFlag;
        private MaintenanceInputBox mibReportingLevelCode;
        private MaintenanceInputBox mibCardiacCatheterizationFlag;
        private MaintenanceInputBox mibRenalDialysisFlag;
        private MaintenanceInputBox mibOncologyFlag;
        private MaintenanceInputBox mibSurgicalDayNightCareFlag;
        private MaintenanceInputBox mibEmergencyFlag;
        private MaintenanceInputBox mibCareFaxNumber;
        private MaintenanceInputBox mibSecondContactEmail;
        private MaintenanceInputBox mibSecondContactExt;
        private MaintenanceInputBox mibSecondContactNumber;
        private MaintenanceInputBox mibSecondContactName;
        private MaintenanceInputBox mibFirstContactEmail;
        private MaintenanceInputBox mibFirstContactExt;
        private MaintenanceInputBox mibFirstContactNumber;
        private MaintenanceInputBox mibFirstContactName;
        private MaintenanceInputBox mibPostalCode;
        private MaintenanceInputBox mibStreet;
        private MaintenanceInputBox mibFacilitySiteName;
        private MaintenanceInputBox mibAcuteCareNumber;
        private MaintenanceInputBox mibFacilityName;
        private MaintenanceInputBox mibReportingFacilityProvince;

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
            this.lblReportingFacilityProvince = new System.Windows.Forms.Label();
            this.lblFacilityName = new System.Windows.Forms.Label();
            this.lblFacilitySiteName = new System.Windows.Forms.Label();
            this.lblStreet = new System.Windows.Forms.Label();
            this.lblSiteCity = new System.Windows.Forms.Label();
            this.lblSitePostalCode = new System.Windows.Forms.Label();
            this.lblAmbulatory1stContactName = new System.Windows.Forms.Label();
            this.lblAmbulatory1stContactPhoneNumber = new System.Windows.Forms.Label();
            this.lblAmbulatory1stContactPhoneExtension = new System.Windows.Forms.Label();
            this.lblAmbulatory1stContactEmailAddress = new System.Windows.Forms.Label();
            this.lblAmbulatory2ndContactName = new System.Windows.Forms.Label();
            this.lblAmbulatory2ndContactPhoneNumber = new System.Windows.Forms.Label();
            this.lblAmbulatory2ndContactPhoneExtension = new System.Windows.Forms.Label();
            this.lblAmbulatory2ndContactEmailAddress = new System.Windows.Forms.Label();
            this.lblSurgicalDayNightCareFlag = new System.Windows.Forms.Label();
            this.lblEmergencyFlag = new System.Windows.Forms.Label();
            this.lblReportingLevelCode = new System.Windows.Forms.Label();
            this.lblAmbulatoryCareFaxNumber = new System.Windows.Forms.Label();
            this.lblOncologyFlag = new System.Windows.Forms.Label();
            this.lblRenalDialysisFlag = new System.Windows.Forms.Label();
            this.lblCardiacCatheterizationFlag = new System.Windows.Forms.Label();
            this.lblOtherAmbulatoryCareFlag = new System.Windows.Forms.Label();
            this.lblAcuteCareNumber = new System.Windows.Forms.Label();
            this.mibReportingFacilityProvince = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibFacilityName = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibAcuteCareNumber = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibFacilitySiteName = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibStreet = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibPostalCode = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibFirstContactName = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibFirstContactNumber = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibFirstContactExt = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibFirstContactEmail = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibSecondContactName = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibSecondContactNumber = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibSecondContactExt = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibSecondContactEmail = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibCareFaxNumber = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibEmergencyFlag = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibSurgicalDayNightCareFlag = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibOncologyFlag = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibRenalDialysisFlag = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibCardiacCatheterizationFlag = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibReportingLevelCode = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibOtherAmbulatoryCareFlag = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibSiteCity = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.SuspendLayout();
            // 
            // lblReportingFacilityProvince
            // 
            this.lblReportingFacilityProvince.AutoSize = true;
            this.lblReportingFacilityProvince.Location = new System.Drawing.Point(24, 49);
            this.lblReportingFacilityProvince.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblReportingFacilityProvince.Name = "lblReportingFacilityProvince";
            this.lblReportingFacilityProvince.Size = new System.Drawing.Size(256, 20);
            this.lblReportingFacilityProvince.TabIndex = 0;
            this.lblReportingFacilityProvince.Text = "Reporting Facility Province/Territory";
            // 
            // lblFacilityName
            // 
            this.lblFacilityName.AutoSize = true;
            this.lblFacilityName.Location = new System.Drawing.Point(26, 126);
            this.lblFacilityName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFacilityName.Name = "lblFacilityName";
            this.lblFacilityName.Size = new System.Drawing.Size(103, 20);
            this.lblFacilityName.TabIndex = 4;
            this.lblFacilityName.Text = "Facility Name";
            // 
            // lblFacilitySiteName
            // 
            this.lblFacilitySiteName.AutoSize = true;
            this.lblFacilitySiteName.Location = new System.Drawing.Point(26, 166);
            this.lblFacilitySiteName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFacilitySiteName.Name = "lblFacilitySiteName";
            this.lblFacilitySiteName.Size = new System.Drawing.Size(135, 20);
            this.lblFacilitySiteName.TabIndex = 6;
            this.lblFacilitySiteName.Text = "Facility Site Name";
            // 
            // lblStreet
            // 
            this.lblStreet.AutoSize = true;
            this.lblStreet.Location = new System.Drawing.Point(26, 206);
            this.lblStreet.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStreet.Name = "lblStreet";
            this.lblStreet.Size = new System.Drawing.Size(53, 20);
            this.lblStreet.TabIndex = 8;
            this.lblStreet.Text = "Street";
            // 
            // lblSiteCity
            // 
            this.lblSiteCity.AutoSize = true;
            this.lblSiteCity.Location = new System.Drawing.Point(26, 246);
            this.lblSiteCity.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSiteCity.Name = "lblSiteCity";
            this.lblSiteCity.Size = new System.Drawing.Size(67, 20);
            this.lblSiteCity.TabIndex = 10;
            this.lblSiteCity.Text = "Site City";
            // 
            // lblSitePostalCode
            // 
            this.lblSitePostalCode.AutoSize = true;
            this.lblSitePostalCode.Location = new System.Drawing.Point(26, 286);
            this.lblSitePostalCode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSitePostalCode.Name = "lblSitePostalCode";
            this.lblSitePostalCode.Size = new System.Drawing.Size(95, 20);
            this.lblSitePostalCode.TabIndex = 12;
            this.lblSitePostalCode.Text = "Postal Code";
            // 
            // lblAmbulatory1stContactName
            // 
            this.lblAmbulatory1stContactName.AutoSize = true;
            this.lblAmbulatory1stContactName.Location = new System.Drawing.Point(26, 326);
            this.lblAmbulatory1stContactName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAmbulatory1stContactName.Name = "lblAmbulatory1stContactName";
            this.lblAmbulatory1stContactName.Size = new System.Drawing.Size(221, 20);
            this.lblAmbulatory1stContactName.TabIndex = 14;
            this.lblAmbulatory1stContactName.Text = "Ambulatory 1st Contact Name";
            // 
            // lblAmbulatory1stContactPhoneNumber
            // 
            this.lblAmbulatory1stContactPhoneNumber.AutoSize = true;
            this.lblAmbulatory1stContactPhoneNumber.Location = new System.Drawing.Point(26, 366);
            this.lblAmbulatory1stContactPhoneNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAmbulatory1stContactPhoneNumber.Name = "lblAmbulatory1stContactPhoneNumber";
            this.lblAmbulatory1stContactPhoneNumber.Size = new System.Drawing.Size(235, 20);
            this.lblAmbulatory1stContactPhoneNumber.TabIndex = 16;
            this.lblAmbulatory1stContactPhoneNumber.Text = "Ambulatory 1st Contact Number";
            // 
            // lblAmbulatory1stContactPhoneExtension
            // 
            this.lblAmbulatory1stContactPhoneExtension.AutoSize = true;
            this.lblAmbulatory1stContactPhoneExtension.Location = new System.Drawing.Point(26, 406);
            this.lblAmbulatory1stContactPhoneExtension.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAmbulatory1stContactPhoneExtension.Name = "lblAmbulatory1stContactPhoneExtension";
            this.lblAmbulatory1stContactPhoneExtension.Size = new System.Drawing.Size(249, 20);
            this.lblAmbulatory1stContactPhoneExtension.TabIndex = 18;
            this.lblAmbulatory1stContactPhoneExtension.Text = "Ambulatory 1st Contact Extension";
            // 
            // lblAmbulatory1stContactEmailAddress
            // 
            this.lblAmbulatory1stContactEmailAddress.AutoSize = true;
            this.lblAmbulatory1stContactEmailAddress.Location = new System.Drawing.Point(26, 446);
            this.lblAmbulatory1stContactEmailAddress.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAmbulatory1stContactEmailAddress.Name = "lblAmbulatory1stContactEmailAddress";
            this.lblAmbulatory1stContactEmailAddress.Size = new System.Drawing.Size(218, 20);
            this.lblAmbulatory1stContactEmailAddress.TabIndex = 20;
            this.lblAmbulatory1stContactEmailAddress.Text = "Ambulatory 1st Contact Email";
            // 
            // lblAmbulatory2ndContactName
            // 
            this.lblAmbulatory2ndContactName.AutoSize = true;
            this.lblAmbulatory2ndContactName.Location = new System.Drawing.Point(26, 486);
            this.lblAmbulatory2ndContactName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAmbulatory2ndContactName.Name = "lblAmbulatory2ndContactName";
            this.lblAmbulatory2ndContactName.Size = new System.Drawing.Size(226, 20);
            this.lblAmbulatory2ndContactName.TabIndex = 22;
            this.lblAmbulatory2ndContactName.Text = "Ambulatory 2nd Contact Name";
            // 
            // lblAmbulatory2ndContactPhoneNumber
            // 
            this.lblAmbulatory2ndContactPhoneNumber.AutoSize = true;
            this.lblAmbulatory2ndContactPhoneNumber.Location = new System.Drawing.Point(26, 526);
            this.lblAmbulatory2ndContactPhoneNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAmbulatory2ndContactPhoneNumber.Name = "lblAmbulatory2ndContactPhoneNumber";
            this.lblAmbulatory2ndContactPhoneNumber.Size = new System.Drawing.Size(240, 20);
            this.lblAmbulatory2ndContactPhoneNumber.TabIndex = 24;
            this.lblAmbulatory2ndContactPhoneNumber.Text = "Ambulatory 2nd Contact Number";
            // 
            // lblAmbulatory2ndContactPhoneExtension
            // 
            this.lblAmbulatory2ndContactPhoneExtension.AutoSize = true;
            this.lblAmbulatory2ndContactPhoneExtension.Location = new System.Drawing.Point(26, 566);
            this.lblAmbulatory2ndContactPhoneExtension.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAmbulatory2ndContactPhoneExtension.Name = "lblAmbulatory2ndContactPhoneExtension";
            this.lblAmbulatory2ndContactPhoneExtension.Size = new System.Drawing.Size(254, 20);
            this.lblAmbulatory2ndContactPhoneExtension.TabIndex = 26;
            this.lblAmbulatory2ndContactPhoneExtension.Text = "Ambulatory 2nd Contact Extension";
            // 
            // lblAmbulatory2ndContactEmailAddress
            // 
            this.lblAmbulatory2ndContactEmailAddress.AutoSize = true;
            this.lblAmbulatory2ndContactEmailAddress.Location = new System.Drawing.Point(26, 606);
            this.lblAmbulatory2ndContactEmailAddress.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAmbulatory2ndContactEmailAddress.Name = "lblAmbulatory2ndContactEmailAddress";
            this.lblAmbulatory2ndContactEmailAddress.Size = new System.Drawing.Size(223, 20);
            this.lblAmbulatory2ndContactEmailAddress.TabIndex = 28;
            this.lblAmbulatory2ndContactEmailAddress.Text = "Ambulatory 2nd Contact Email";
            // 
            // lblSurgicalDayNightCareFlag
            // 
            this.lblSurgicalDayNightCareFlag.AutoSize = true;
            this.lblSurgicalDayNightCareFlag.Location = new System.Drawing.Point(26, 709);
            this.lblSurgicalDayNightCareFlag.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSurgicalDayNightCareFlag.Name = "lblSurgicalDayNightCareFlag";
            this.lblSurgicalDayNightCareFlag.Size = new System.Drawing.Size(212, 20);
            this.lblSurgicalDayNightCareFlag.TabIndex = 34;
            this.lblSurgicalDayNightCareFlag.Text = "Surgical Day/Night Care Flag";
            // 
            // lblEmergencyFlag
            // 
            this.lblEmergencyFlag.AutoSize = true;
            this.lblEmergencyFlag.Location = new System.Drawing.Point(26, 680);
            this.lblEmergencyFlag.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEmergencyFlag.Name = "lblEmergencyFlag";
            this.lblEmergencyFlag.Size = new System.Drawing.Size(124, 20);
            this.lblEmergencyFlag.TabIndex = 32;
            this.lblEmergencyFlag.Text = "Emergency Flag";
            // 
            // lblReportingLevelCode
            // 
            this.lblReportingLevelCode.AutoSize = true;
            this.lblReportingLevelCode.Location = new System.Drawing.Point(26, 832);
            this.lblReportingLevelCode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblReportingLevelCode.Name = "lblReportingLevelCode";
            this.lblReportingLevelCode.Size = new System.Drawing.Size(162, 20);
            this.lblReportingLevelCode.TabIndex = 42;
            this.lblReportingLevelCode.Text = "Reporting Level Code";
            // 
            // lblAmbulatoryCareFaxNumber
            // 
            this.lblAmbulatoryCareFaxNumber.AutoSize = true;
            this.lblAmbulatoryCareFaxNumber.Location = new System.Drawing.Point(26, 646);
            this.lblAmbulatoryCareFaxNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAmbulatoryCareFaxNumber.Name = "lblAmbulatoryCareFaxNumber";
            this.lblAmbulatoryCareFaxNumber.Size = new System.Drawing.Size(217, 20);
            this.lblAmbulatoryCareFaxNumber.TabIndex = 30;
            this.lblAmbulatoryCareFaxNumber.Text = "Ambulatory Care Fax Number";
            // 
            // lblOncologyFlag
            // 
            this.lblOncologyFlag.AutoSize = true;
            this.lblOncologyFlag.Location = new System.Drawing.Point(26, 738);
            this.lblOncologyFlag.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOncologyFlag.Name = "lblOncologyFlag";
            this.lblOncologyFlag.Size = new System.Drawing.Size(110, 20);
            this.lblOncologyFlag.TabIndex = 36;
            this.lblOncologyFlag.Text = "Oncology Flag";
            // 
            // lblRenalDialysisFlag
            // 
            this.lblRenalDialysisFlag.AutoSize = true;
            this.lblRenalDialysisFlag.Location = new System.Drawing.Point(26, 768);
            this.lblRenalDialysisFlag.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRenalDialysisFlag.Name = "lblRenalDialysisFlag";
            this.lblRenalDialysisFlag.Size = new System.Drawing.Size(143, 20);
            this.lblRenalDialysisFlag.TabIndex = 38;
            this.lblRenalDialysisFlag.Text = "Renal Dialysis Flag";
            // 
            // lblCardiacCatheterizationFlag
            // 
            this.lblCardiacCatheterizationFlag.AutoSize = true;
            this.lblCardiacCatheterizationFlag.Location = new System.Drawing.Point(26, 797);
            this.lblCardiacCatheterizationFlag.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCardiacCatheterizationFlag.Name = "lblCardiacCatheterizationFlag";
            this.lblCardiacCatheterizationFlag.Size = new System.Drawing.Size(210, 20);
            this.lblCardiacCatheterizationFlag.TabIndex = 40;
            this.lblCardiacCatheterizationFlag.Text = "Cardiac Catheterization Flag";
            // 
            // lblOtherAmbulatoryCareFlag
            // 
            this.lblOtherAmbulatoryCareFlag.AutoSize = true;
            this.lblOtherAmbulatoryCareFlag.Location = new System.Drawing.Point(26, 866);
            this.lblOtherAmbulatoryCareFlag.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOtherAmbulatoryCareFlag.Name = "lblOtherAmbulatoryCareFlag";
            this.lblOtherAmbulatoryCareFlag.Size = new System.Drawing.Size(206, 20);
            this.lblOtherAmbulatoryCareFlag.TabIndex = 44;
            this.lblOtherAmbulatoryCareFlag.Text = "Other Ambulatory Care Flag";
            // 
            // lblAcuteCareNumber
            // 
            this.lblAcuteCareNumber.AutoSize = true;
            this.lblAcuteCareNumber.Location = new System.Drawing.Point(26, 86);
            this.lblAcuteCareNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAcuteCareNumber.Name = "lblAcuteCareNumber";
            this.lblAcuteCareNumber.Size = new System.Drawing.Size(149, 20);
            this.lblAcuteCareNumber.TabIndex = 2;
            this.lblAcuteCareNumber.Text = "Acute Care Number";
            // 
            // mibReportingFacilityProvince
            // 
            this.mibReportingFacilityProvince.BackColor = System.Drawing.SystemColors.Window;
            this.mibReportingFacilityProvince.InputText = "";
            this.mibReportingFacilityProvince.Location = new System.Drawing.Point(297, 43);
            this.mibReportingFacilityProvince.MaintenanceInputProperty = null;
            this.mibReportingFacilityProvince.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibReportingFacilityProvince.MaxLength = 0;
            this.mibReportingFacilityProvince.Name = "mibReportingFacilityProvince";
            this.mibReportingFacilityProvince.Size = new System.Drawing.Size(258, 31);
            this.mibReportingFacilityProvince.TabIndex = 1;
            this.mibReportingFacilityProvince.TagText = "";
            // 
            // mibFacilityName
            // 
            this.mibFacilityName.BackColor = System.Drawing.SystemColors.Window;
            this.mibFacilityName.InputText = "";
            this.mibFacilityName.Location = new System.Drawing.Point(297, 120);
            this.mibFacilityName.MaintenanceInputProperty = null;
            this.mibFacilityName.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibFacilityName.MaxLength = 0;
            this.mibFacilityName.Name = "mibFacilityName";
            this.mibFacilityName.Size = new System.Drawing.Size(258, 31);
            this.mibFacilityName.TabIndex = 5;
            this.mibFacilityName.TagText = "";
            // 
            // mibAcuteCareNumber
            // 
            this.mibAcuteCareNumber.BackColor = System.Drawing.SystemColors.Window;
            this.mibAcuteCareNumber.InputText = "";
            this.mibAcuteCareNumber.Location = new System.Drawing.Point(297, 80);
            this.mibAcuteCareNumber.MaintenanceInputProperty = null;
            this.mibAcuteCareNumber.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibAcuteCareNumber.MaxLength = 0;
            this.mibAcuteCareNumber.Name = "mibAcuteCareNumber";
            this.mibAcuteCareNumber.Size = new System.Drawing.Size(258, 31);
            this.mibAcuteCareNumber.TabIndex = 3;
            this.mibAcuteCareNumber.TagText = "";
            // 
            // mibFacilitySiteName
            // 
            this.mibFacilitySiteName.BackColor = System.Drawing.SystemColors.Window;
            this.mibFacilitySiteName.InputText = "";
            this.mibFacilitySiteName.Location = new System.Drawing.Point(297, 160);
            this.mibFacilitySiteName.MaintenanceInputProperty = null;
            this.mibFacilitySiteName.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibFacilitySiteName.MaxLength = 0;
            this.mibFacilitySiteName.Name = "mibFacilitySiteName";
            this.mibFacilitySiteName.Size = new System.Drawing.Size(258, 31);
            this.mibFacilitySiteName.TabIndex = 7;
            this.mibFacilitySiteName.TagText = "";
            // 
            // mibStreet
            // 
            this.mibStreet.BackColor = System.Drawing.SystemColors.Window;
            this.mibStreet.InputText = "";
            this.mibStreet.Location = new System.Drawing.Point(297, 200);
            this.mibStreet.MaintenanceInputProperty = null;
            this.mibStreet.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibStreet.MaxLength = 0;
            this.mibStreet.Name = "mibStreet";
            this.mibStreet.Size = new System.Drawing.Size(258, 31);
            this.mibStreet.TabIndex = 9;
            this.mibStreet.TagText = "";
            // 
            // mibPostalCode
            // 
            this.mibPostalCode.BackColor = System.Drawing.SystemColors.Window;
            this.mibPostalCode.InputText = "";
            this.mibPostalCode.Location = new System.Drawing.Point(297, 280);
            this.mibPostalCode.MaintenanceInputProperty = null;
            this.mibPostalCode.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibPostalCode.MaxLength = 0;
            this.mibPostalCode.Name = "mibPostalCode";
            this.mibPostalCode.Size = new System.Drawing.Size(258, 31);
            this.mibPostalCode.TabIndex = 13;
            this.mibPostalCode.TagText = "";
            // 
            // mibFirstContactName
            // 
            this.mibFirstContactName.BackColor = System.Drawing.SystemColors.Window;
            this.mibFirstContactName.InputText = "";
            this.mibFirstContactName.Location = new System.Drawing.Point(297, 320);
            this.mibFirstContactName.MaintenanceInputProperty = null;
            this.mibFirstContactName.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibFirstContactName.MaxLength = 0;
            this.mibFirstContactName.Name = "mibFirstContactName";
            this.mibFirstContactName.Size = new System.Drawing.Size(258, 31);
            this.mibFirstContactName.TabIndex = 15;
            this.mibFirstContactName.TagText = "";
            // 
            // mibFirstContactNumber
            // 
            this.mibFirstContactNumber.BackColor = System.Drawing.SystemColors.Window;
            this.mibFirstContactNumber.InputText = "";
            this.mibFirstContactNumber.Location = new System.Drawing.Point(297, 360);
            this.mibFirstContactNumber.MaintenanceInputProperty = null;
            this.mibFirstContactNumber.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibFirstContactNumber.MaxLength = 0;
            this.mibFirstContactNumber.Name = "mibFirstContactNumber";
            this.mibFirstContactNumber.Size = new System.Drawing.Size(258, 31);
            this.mibFirstContactNumber.TabIndex = 17;
            this.mibFirstContactNumber.TagText = "";
            // 
            // mibFirstContactExt
            // 
            this.mibFirstContactExt.BackColor = System.Drawing.SystemColors.Window;
            this.mibFirstContactExt.InputText = "";
            this.mibFirstContactExt.Location = new System.Drawing.Point(297, 400);
            this.mibFirstContactExt.MaintenanceInputProperty = null;
            this.mibFirstContactExt.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibFirstContactExt.MaxLength = 0;
            this.mibFirstContactExt.Name = "mibFirstContactExt";
            this.mibFirstContactExt.Size = new System.Drawing.Size(258, 31);
            this.mibFirstContactExt.TabIndex = 19;
            this.mibFirstContactExt.TagText = "";
            // 
            // mibFirstContactEmail
            // 
            this.mibFirstContactEmail.BackColor = System.Drawing.SystemColors.Window;
            this.mibFirstContactEmail.InputText = "";
            this.mibFirstContactEmail.Location = new System.Drawing.Point(297, 440);
            this.mibFirstContactEmail.MaintenanceInputProperty = null;
            this.mibFirstContactEmail.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibFirstContactEmail.MaxLength = 0;
            this.mibFirstContactEmail.Name = "mibFirstContactEmail";
            this.mibFirstContactEmail.Size = new System.Drawing.Size(258, 31);
            this.mibFirstContactEmail.TabIndex = 21;
            this.mibFirstContactEmail.TagText = "";
            // 
            // mibSecondContactName
            // 
            this.mibSecondContactName.BackColor = System.Drawing.SystemColors.Window;
            this.mibSecondContactName.InputText = "";
            this.mibSecondContactName.Location = new System.Drawing.Point(297, 480);
            this.mibSecondContactName.MaintenanceInputProperty = null;
            this.mibSecondContactName.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibSecondContactName.MaxLength = 0;
            this.mibSecondContactName.Name = "mibSecondContactName";
            this.mibSecondContactName.Size = new System.Drawing.Size(258, 31);
            this.mibSecondContactName.TabIndex = 23;
            this.mibSecondContactName.TagText = "";
            // 
            // mibSecondContactNumber
            // 
            this.mibSecondContactNumber.BackColor = System.Drawing.SystemColors.Window;
            this.mibSecondContactNumber.InputText = "";
            this.mibSecondContactNumber.Location = new System.Drawing.Point(297, 520);
            this.mibSecondContactNumber.MaintenanceInputProperty = null;
            this.mibSecondContactNumber.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibSecondContactNumber.MaxLength = 0;
            this.mibSecondContactNumber.Name = "mibSecondContactNumber";
            this.mibSecondContactNumber.Size = new System.Drawing.Size(258, 31);
            this.mibSecondContactNumber.TabIndex = 25;
            this.mibSecondContactNumber.TagText = "";
            // 
            // mibSecondContactExt
            // 
            this.mibSecondContactExt.BackColor = System.Drawing.SystemColors.Window;
            this.mibSecondContactExt.InputText = "";
            this.mibSecondContactExt.Location = new System.Drawing.Point(297, 560);
            this.mibSecondContactExt.MaintenanceInputProperty = null;
            this.mibSecondContactExt.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibSecondContactExt.MaxLength = 0;
            this.mibSecondContactExt.Name = "mibSecondContactExt";
            this.mibSecondContactExt.Size = new System.Drawing.Size(258, 31);
            this.mibSecondContactExt.TabIndex = 27;
            this.mibSecondContactExt.TagText = "";
            // 
            // mibSecondContactEmail
            // 
            this.mibSecondContactEmail.BackColor = System.Drawing.SystemColors.Window;
            this.mibSecondContactEmail.InputText = "";
            this.mibSecondContactEmail.Location = new System.Drawing.Point(297, 600);
            this.mibSecondContactEmail.MaintenanceInputProperty = null;
            this.mibSecondContactEmail.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibSecondContactEmail.MaxLength = 0;
            this.mibSecondContactEmail.Name = "mibSecondContactEmail";
            this.mibSecondContactEmail.Size = new System.Drawing.Size(258, 31);
            this.mibSecondContactEmail.TabIndex = 29;
            this.mibSecondContactEmail.TagText = "";
            // 
            // mibCareFaxNumber
            // 
            this.mibCareFaxNumber.BackColor = System.Drawing.SystemColors.Window;
            this.mibCareFaxNumber.InputText = "";
            this.mibCareFaxNumber.Location = new System.Drawing.Point(297, 640);
            this.mibCareFaxNumber.MaintenanceInputProperty = null;
            this.mibCareFaxNumber.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibCareFaxNumber.MaxLength = 0;
            this.mibCareFaxNumber.Name = "mibCareFaxNumber";
            this.mibCareFaxNumber.Size = new System.Drawing.Size(258, 31);
            this.mibCareFaxNumber.TabIndex = 31;
            this.mibCareFaxNumber.TagText = "";
            // 
            // mibEmergencyFlag
            // 
            this.mibEmergencyFlag.BackColor = System.Drawing.SystemColors.Window;
            this.mibEmergencyFlag.InputText = "";
            this.mibEmergencyFlag.Location = new System.Drawing.Point(297, 680);
            this.mibEmergencyFlag.MaintenanceInputProperty = null;
            this.mibEmergencyFlag.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibEmergencyFlag.MaxLength = 0;
            this.mibEmergencyFlag.Name = "mibEmergencyFlag";
            this.mibEmergencyFlag.Size = new System.Drawing.Size(22, 20);
            this.mibEmergencyFlag.TabIndex = 33;
            this.mibEmergencyFlag.TagText = "";
            // 
            // mibSurgicalDayNightCareFlag
            // 
            this.mibSurgicalDayNightCareFlag.BackColor = System.Drawing.SystemColors.Window;
            this.mibSurgicalDayNightCareFlag.InputText = "";
            this.mibSurgicalDayNightCareFlag.Location = new System.Drawing.Point(297, 709);
            this.mibSurgicalDayNightCareFlag.MaintenanceInputProperty = null;
            this.mibSurgicalDayNightCareFlag.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibSurgicalDayNightCareFlag.MaxLength = 0;
            this.mibSurgicalDayNightCareFlag.Name = "mibSurgicalDayNightCareFlag";
            this.mibSurgicalDayNightCareFlag.Size = new System.Drawing.Size(22, 20);
            this.mibSurgicalDayNightCareFlag.TabIndex = 35;
            this.mibSurgicalDayNightCareFlag.TagText = "";
            // 
            // mibOncologyFlag
            // 
            this.mibOncologyFlag.BackColor = System.Drawing.SystemColors.Window;
            this.mibOncologyFlag.InputText = "";
            this.mibOncologyFlag.Location = new System.Drawing.Point(297, 738);
            this.mibOncologyFlag.MaintenanceInputProperty = null;
            this.mibOncologyFlag.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibOncologyFlag.MaxLength = 0;
            this.mibOncologyFlag.Name = "mibOncologyFlag";
            this.mibOncologyFlag.Size = new System.Drawing.Size(22, 20);
            this.mibOncologyFlag.TabIndex = 37;
            this.mibOncologyFlag.TagText = "";
            // 
            // mibRenalDialysisFlag
            // 
            this.mibRenalDialysisFlag.BackColor = System.Drawing.SystemColors.Window;
            this.mibRenalDialysisFlag.InputText = "";
            this.mibRenalDialysisFlag.Location = new System.Drawing.Point(297, 768);
            this.mibRenalDialysisFlag.MaintenanceInputProperty = null;
            this.mibRenalDialysisFlag.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibRenalDialysisFlag.MaxLength = 0;
            this.mibRenalDialysisFlag.Name = "mibRenalDialysisFlag";
            this.mibRenalDialysisFlag.Size = new System.Drawing.Size(22, 20);
            this.mibRenalDialysisFlag.TabIndex = 39;
            this.mibRenalDialysisFlag.TagText = "";
            // 
            // mibCardiacCatheterizationFlag
            // 
            this.mibCardiacCatheterizationFlag.BackColor = System.Drawing.SystemColors.Window;
            this.mibCardiacCatheterizationFlag.InputText = "";
            this.mibCardiacCatheterizationFlag.Location = new System.Drawing.Point(297, 797);
            this.mibCardiacCatheterizationFlag.MaintenanceInputProperty = null;
            this.mibCardiacCatheterizationFlag.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibCardiacCatheterizationFlag.MaxLength = 0;
            this.mibCardiacCatheterizationFlag.Name = "mibCardiacCatheterizationFlag";
            this.mibCardiacCatheterizationFlag.Size = new System.Drawing.Size(22, 20);
            this.mibCardiacCatheterizationFlag.TabIndex = 41;
            this.mibCardiacCatheterizationFlag.TagText = "";
            // 
            // mibReportingLevelCode
            // 
            this.mibReportingLevelCode.BackColor = System.Drawing.SystemColors.Window;
            this.mibReportingLevelCode.InputText = "";
            this.mibReportingLevelCode.Location = new System.Drawing.Point(297, 826);
            this.mibReportingLevelCode.MaintenanceInputProperty = null;
            this.mibReportingLevelCode.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibReportingLevelCode.MaxLength = 0;
            this.mibReportingLevelCode.Name = "mibReportingLevelCode";
            this.mibReportingLevelCode.Size = new System.Drawing.Size(258, 31);
            this.mibReportingLevelCode.TabIndex = 43;
            this.mibReportingLevelCode.TagText = "";
            // 
            // mibOtherAmbulatoryCareFlag
            // 
            this.mibOtherAmbulatoryCareFlag.BackColor = System.Drawing.SystemColors.Window;
            this.mibOtherAmbulatoryCareFlag.InputText = "";
            this.mibOtherAmbulatoryCareFlag.Location = new System.Drawing.Point(297, 866);
            this.mibOtherAmbulatoryCareFlag.MaintenanceInputProperty = null;
            this.mibOtherAmbulatoryCareFlag.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibOtherAmbulatoryCareFlag.MaxLength = 0;
            this.mibOtherAmbulatoryCareFlag.Name = "mibOtherAmbulatoryCareFlag";
            this.mibOtherAmbulatoryCareFlag.Size = new System.Drawing.Size(22, 20);
            this.mibOtherAmbulatoryCareFlag.TabIndex = 45;
            this.mibOtherAmbulatoryCareFlag.TagText = "";
            // 
            // mibSiteCity
            // 
            this.mibSiteCity.BackColor = System.Drawing.SystemColors.Window;
            this.mibSiteCity.InputText = "";
            this.mibSiteCity.Location = new System.Drawing.Point(297, 240);
            this.mibSiteCity.MaintenanceInputProperty = null;
            this.mibSiteCity.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibSiteCity.MaxLength = 0;
            this.mibSiteCity.Name = "mibSiteCity";
            this.mibSiteCity.Size = new System.Drawing.Size(258, 31);
            this.mibSiteCity.TabIndex = 11;
            this.mibSiteCity.TagText = "";
            // 
            // InstitutionFacilityFileNACRS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.mibSiteCity);
            this.Controls.Add(this.mibOtherAmbulatoryCareFlag);
            this.Controls.Add(this.mibReportingLevelCode);
            this.Controls.Add(this.mibCardiacCatheterizationFlag);
            this.Controls.Add(this.mibRenalDialysisFlag);
            this.Controls.Add(this.mibOncologyFlag);
            this.Controls.Add(this.mibSurgicalDayNightCareFlag);
            this.Controls.Add(this.mibEmergencyFlag);
            this.Controls.Add(this.mibCareFaxNumber);
            this.Controls.Add(this.mibSecondContactEmail);
            this.Controls.Add(this.mibSecondContactExt);
            this.Controls.Add(this.mibSecondContactNumber);
            this.Controls.Add(this.mibSecondContactName);
            this.Controls.Add(this.mibFirstContactEmail);
            this.Controls.Add(this.mibFirstContactExt);
            this.Controls.Add(this.mibFirstContactNumber);
            this.Controls.Add(this.mibFirstContactName);
            this.Controls.Add(this.mibPostalCode);
            this.Controls.Add(this.mibStreet);
            this.Controls.Add(this.mibFacilitySiteName);
            this.Controls.Add(this.mibAcuteCareNumber);
            this.Controls.Add(this.mibFacilityName);
            this.Controls.Add(this.mibReportingFacilityProvince);
            this.Controls.Add(this.lblAcuteCareNumber);
            this.Controls.Add(this.lblOtherAmbulatoryCareFlag);
            this.Controls.Add(this.lblCardiacCatheterizationFlag);
            this.Controls.Add(this.lblRenalDialysisFlag);
            this.Controls.Add(this.lblOncologyFlag);
            this.Controls.Add(this.lblAmbulatoryCareFaxNumber);
            this.Controls.Add(this.lblReportingLevelCode);
            this.Controls.Add(this.lblSurgicalDayNightCareFlag);
            this.Controls.Add(this.lblEmergencyFlag);
            this.Controls.Add(this.lblAmbulatory2ndContactEmailAddress);
            this.Controls.Add(this.lblAmbulatory2ndContactPhoneExtension);
            this.Controls.Add(this.lblAmbulatory2ndContactPhoneNumber);
            this.Controls.Add(this.lblAmbulatory2ndContactName);
            this.Controls.Add(this.lblAmbulatory1stContactEmailAddress);
            this.Controls.Add(this.lblAmbulatory1stContactPhoneExtension);
            this.Controls.Add(this.lblAmbulatory1stContactPhoneNumber);
            this.Controls.Add(this.lblAmbulatory1stContactName);
            this.Controls.Add(this.lblSitePostalCode);
            this.Controls.Add(this.lblSiteCity);
            this.Controls.Add(this.lblStreet);
            this.Controls.Add(this.lblFacilitySiteName);
            this.Controls.Add(this.lblFacilityName);
            this.Controls.Add(this.lblReportingFacilityProvince);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "InstitutionFacilityFileNACRS";
            this.Size = new System.Drawing.Size(626, 931);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
