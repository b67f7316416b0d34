using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.Common;
using Xceed.UI;
using Xceed.Editors;
using Xceed.SmartUI;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs;

partial class FileInstitutionCIHI_SDS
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
		this.mibSDSinstitutionNumber = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
		this.lblDaySurgeryInstitutionNumber = new System.Windows.Forms.Label();
		this.mibNACRSDSIndicator = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
		this.mibeCHAPPeerGroup = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
		this.mibFrenchEditFlag = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
		this.mibBedSize = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
		this.mibSecondaryContactEmailAddress = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
		this.mibSecondaryContactPhoneExt = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
		this.mibSecondaryContactPhoneNumber = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
		this.mibSecondaryContactName = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
		this.mibPrimaryContactEmailAddress = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
		this.mibPrimaryContactExt = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
		this.mibPrimaryContactPhoneNumber = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
		this.mibPrimaryContactName = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
		this.mibMailingPostalCode = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
		this.mibMailingProvince = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
		this.mibMailingCity = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
		this.mibMailingStreetAddress2 = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
		this.mibMailingStreetAddress1 = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
		this.mibSitePostalCode = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
		this.mibSiteProvince = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
		this.mibSiteCity = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
		this.mibSiteStreetAddress2 = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
		this.mibSiteStreetAddress1 = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
		this.mibFiscalYear = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
		this.mibReportingFacilityProvinceTerritory = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
		this.lblECHAPPeerGroup = new System.Windows.Forms.Label();
		this.lblNACRSDSIndicator = new System.Windows.Forms.Label();
		this.lblFrenchEditFlag = new System.Windows.Forms.Label();
		this.lblBedSize = new System.Windows.Forms.Label();
		this.lblSecondaryContactEmailAddress = new System.Windows.Forms.Label();
		this.lblSecondaryContactPhoneExtension = new System.Windows.Forms.Label();
		this.lblSecondaryContactPhoneNumber = new System.Windows.Forms.Label();
		this.lblSecondaryContactName = new System.Windows.Forms.Label();
		this.lblPrimaryContactEmailAddress = new System.Windows.Forms.Label();
		this.lblPrimaryContactPhoneExtension = new System.Windows.Forms.Label();
		this.lblPrimaryContactPhoneNumber = new System.Windows.Forms.Label();
		this.lblPrimaryContactName = new System.Windows.Forms.Label();
		this.lblMailingPostalCode = new System.Windows.Forms.Label();
		this.lblMailingprovince = new System.Windows.Forms.Label();
		this.lblMailingCity = new System.Windows.Forms.Label();
		this.lblMailingStreetAddress2 = new System.Windows.Forms.Label();
		this.lblMailingStreetAddress1 = new System.Windows.Forms.Label();
		this.lblSitePostalCode = new System.Windows.Forms.Label();
		this.lblSiteProvince = new System.Windows.Forms.Label();
		this.lblSiteCity = new System.Windows.Forms.Label();
		this.lblSiteStreetAddress2 = new System.Windows.Forms.Label();
		this.lblSiteStreetAddress1 = new System.Windows.Forms.Label();
		this.lblFiscalyear = new System.Windows.Forms.Label();
		this.lblReportingFacilityProvince = new System.Windows.Forms.Label();
		this.winButton2 = new Xceed.Editors.WinButton();
		this.wtxtBatchYear = new Xceed.Editors.WinTextBox();
		this.wcboInstitutionNumber = new Xceed.Editors.WinComboBox();
		this.lblBatchYear = new System.Windows.Forms.Label();
		this.lblInstitutionNumber = new System.Windows.Forms.Label();
		((System.ComponentModel.ISupportInitialize)(this.wtxtBatchYear)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.wcboInstitutionNumber)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.wcboInstitutionNumber.DropDownControl)).BeginInit();
		this.wcboInstitutionNumber.SuspendLayout();
		this.SuspendLayout();
		// 
		// mibSDSinstitutionNumber
		// 
		this.mibSDSinstitutionNumber.BackColor = System.Drawing.SystemColors.Window;
		this.mibSDSinstitutionNumber.InputText = "";
		this.mibSDSinstitutionNumber.Location = new System.Drawing.Point(199, 645);
		this.mibSDSinstitutionNumber.MaintenanceInputProperty = null;
		this.mibSDSinstitutionNumber.Name = "mibSDSinstitutionNumber";
		this.mibSDSinstitutionNumber.Size = new System.Drawing.Size(310, 20);
		this.mibSDSinstitutionNumber.TabIndex = 105;
		this.mibSDSinstitutionNumber.TagText = "";
		this.mibSDSinstitutionNumber.Visible = false;
		// 
		// lblDaySurgeryInstitutionNumber
		// 
		this.lblDaySurgeryInstitutionNumber.AutoSize = true;
		this.lblDaySurgeryInstitutionNumber.Location = new System.Drawing.Point(12, 649);
		this.lblDaySurgeryInstitutionNumber.Name = "lblDaySurgeryInstitutionNumber";
		this.lblDaySurgeryInstitutionNumber.Size = new System.Drawing.Size(155, 13);
		this.lblDaySurgeryInstitutionNumber.TabIndex = 104;
		this.lblDaySurgeryInstitutionNumber.Text = "eCHAP SDS Institution Number";
		this.lblDaySurgeryInstitutionNumber.Visible = false;
		// 
		// mibNACRSDSIndicator
		// 
		this.mibNACRSDSIndicator.BackColor = System.Drawing.SystemColors.Window;
		this.mibNACRSDSIndicator.InputText = "";
		this.mibNACRSDSIndicator.Location = new System.Drawing.Point(200, 626);
		this.mibNACRSDSIndicator.MaintenanceInputProperty = null;
		this.mibNACRSDSIndicator.Name = "mibNACRSDSIndicator";
		this.mibNACRSDSIndicator.Size = new System.Drawing.Size(15, 13);
		this.mibNACRSDSIndicator.TabIndex = 107;
		this.mibNACRSDSIndicator.TagText = "";
		// 
		// mibeCHAPPeerGroup
		// 
		this.mibeCHAPPeerGroup.BackColor = System.Drawing.SystemColors.Window;
		this.mibeCHAPPeerGroup.InputText = "";
		this.mibeCHAPPeerGroup.Location = new System.Drawing.Point(200, 600);
		this.mibeCHAPPeerGroup.MaintenanceInputProperty = null;
		this.mibeCHAPPeerGroup.Name = "mibeCHAPPeerGroup";
		this.mibeCHAPPeerGroup.Size = new System.Drawing.Size(310, 20);
		this.mibeCHAPPeerGroup.TabIndex = 103;
		this.mibeCHAPPeerGroup.TagText = "";
		// 
		// mibFrenchEditFlag
		// 
		this.mibFrenchEditFlag.BackColor = System.Drawing.SystemColors.Window;
		this.mibFrenchEditFlag.InputText = "";
		this.mibFrenchEditFlag.Location = new System.Drawing.Point(200, 581);
		this.mibFrenchEditFlag.MaintenanceInputProperty = null;
		this.mibFrenchEditFlag.Name = "mibFrenchEditFlag";
		this.mibFrenchEditFlag.Size = new System.Drawing.Size(15, 13);
		this.mibFrenchEditFlag.TabIndex = 101;
		this.mibFrenchEditFlag.TagText = "";
		// 
		// mibBedSize
		// 
		this.mibBedSize.BackColor = System.Drawing.SystemColors.Window;
		this.mibBedSize.InputText = "";
		this.mibBedSize.Location = new System.Drawing.Point(200, 555);
		this.mibBedSize.MaintenanceInputProperty = null;
		this.mibBedSize.Name = "mibBedSize";
		this.mibBedSize.Size = new System.Drawing.Size(310, 20);
		this.mibBedSize.TabIndex = 99;
		this.mibBedSize.TagText = "";
		// 
		// mibSecondaryContactEmailAddress
		// 
		this.mibSecondaryContactEmailAddress.BackColor = System.Drawing.SystemColors.Window;
		this.mibSecondaryContactEmailAddress.InputText = "";
		this.mibSecondaryContactEmailAddress.Location = new System.Drawing.Point(200, 529);
		this.mibSecondaryContactEmailAddress.MaintenanceInputProperty = null;
		this.mibSecondaryContactEmailAddress.Name = "mibSecondaryContactEmailAddress";
		this.mibSecondaryContactEmailAddress.Size = new System.Drawing.Size(310, 20);
		this.mibSecondaryContactEmailAddress.TabIndex = 97;
		this.mibSecondaryContactEmailAddress.TagText = "";
		// 
		// mibSecondaryContactPhoneExt
		// 
		this.mibSecondaryContactPhoneExt.BackColor = System.Drawing.SystemColors.Window;
		this.mibSecondaryContactPhoneExt.InputText = "";
		this.mibSecondaryContactPhoneExt.Location = new System.Drawing.Point(200, 503);
		this.mibSecondaryContactPhoneExt.MaintenanceInputProperty = null;
		this.mibSecondaryContactPhoneExt.Name = "mibSecondaryContactPhoneExt";
		this.mibSecondaryContactPhoneExt.Size = new System.Drawing.Size(310, 20);
		this.mibSecondaryContactPhoneExt.TabIndex = 95;
		this.mibSecondaryContactPhoneExt.TagText = "";
		// 
		// mibSecondaryContactPhoneNumber
		// 
		this.mibSecondaryContactPhoneNumber.BackColor = System.Drawing.SystemColors.Window;
		this.mibSecondaryContactPhoneNumber.InputText = "";
		this.mibSecondaryContactPhoneNumber.Location = new System.Drawing.Point(200, 477);
		this.mibSecondaryContactPhoneNumber.MaintenanceInputProperty = null;
		this.mibSecondaryContactPhoneNumber.Name = "mibSecondaryContactPhoneNumber";
		this.mibSecondaryContactPhoneNumber.Size = new System.Drawing.Size(310, 20);
		this.mibSecondaryContactPhoneNumber.TabIndex = 93;
		this.mibSecondaryContactPhoneNumber.TagText = "";
		// 
		// mibSecondaryContactName
		// 
		this.mibSecondaryContactName.BackColor = System.Drawing.SystemColors.Window;
		this.mibSecondaryContactName.InputText = "";
		this.mibSecondaryContactName.Location = new System.Drawing.Point(200, 451);
		this.mibSecondaryContactName.MaintenanceInputProperty = null;
		this.mibSecondaryContactName.Name = "mibSecondaryContactName";
		this.mibSecondaryContactName.Size = new System.Drawing.Size(310, 20);
		this.mibSecondaryContactName.TabIndex = 91;
		this.mibSecondaryContactName.TagText = "";
		// 
		// mibPrimaryContactEmailAddress
		// 
		this.mibPrimaryContactEmailAddress.BackColor = System.Drawing.SystemColors.Window;
		this.mibPrimaryContactEmailAddress.InputText = "";
		this.mibPrimaryContactEmailAddress.Location = new System.Drawing.Point(200, 425);
		this.mibPrimaryContactEmailAddress.MaintenanceInputProperty = null;
		this.mibPrimaryContactEmailAddress.Name = "mibPrimaryContactEmailAddress";
		this.mibPrimaryContactEmailAddress.Size = new System.Drawing.Size(310, 20);
		this.mibPrimaryContactEmailAddress.TabIndex = 89;
		this.mibPrimaryContactEmailAddress.TagText = "";
		// 
		// mibPrimaryContactExt
		// 
		this.mibPrimaryContactExt.BackColor = System.Drawing.SystemColors.Window;
		this.mibPrimaryContactExt.InputText = "";
		this.mibPrimaryContactExt.Location = new System.Drawing.Point(200, 399);
		this.mibPrimaryContactExt.MaintenanceInputProperty = null;
		this.mibPrimaryContactExt.Name = "mibPrimaryContactExt";
		this.mibPrimaryContactExt.Size = new System.Drawing.Size(310, 20);
		this.mibPrimaryContactExt.TabIndex = 87;
		this.mibPrimaryContactExt.TagText = "";
		// 
		// mibPrimaryContactPhoneNumber
		// 
		this.mibPrimaryContactPhoneNumber.BackColor = System.Drawing.SystemColors.Window;
		this.mibPrimaryContactPhoneNumber.InputText = "";
		this.mibPrimaryContactPhoneNumber.Location = new System.Drawing.Point(200, 373);
		this.mibPrimaryContactPhoneNumber.MaintenanceInputProperty = null;
		this.mibPrimaryContactPhoneNumber.Name = "mibPrimaryContactPhoneNumber";
		this.mibPrimaryContactPhoneNumber.Size = new System.Drawing.Size(310, 20);
		this.mibPrimaryContactPhoneNumber.TabIndex = 85;
		this.mibPrimaryContactPhoneNumber.TagText = "";
		// 
		// mibPrimaryContactName
		// 
		this.mibPrimaryContactName.BackColor = System.Drawing.SystemColors.Window;
		this.mibPrimaryContactName.InputText = "";
		this.mibPrimaryContactName.Location = new System.Drawing.Point(200, 347);
		this.mibPrimaryContactName.MaintenanceInputProperty = null;
		this.mibPrimaryContactName.Name = "mibPrimaryContactName";
		this.mibPrimaryContactName.Size = new System.Drawing.Size(310, 20);
		this.mibPrimaryContactName.TabIndex = 83;
		this.mibPrimaryContactName.TagText = "";
		// 
		// mibMailingPostalCode
		// 
		this.mibMailingPostalCode.BackColor = System.Drawing.SystemColors.Window;
		this.mibMailingPostalCode.InputText = "";
		this.mibMailingPostalCode.Location = new System.Drawing.Point(200, 321);
		this.mibMailingPostalCode.MaintenanceInputProperty = null;
		this.mibMailingPostalCode.Name = "mibMailingPostalCode";
		this.mibMailingPostalCode.Size = new System.Drawing.Size(310, 20);
		this.mibMailingPostalCode.TabIndex = 81;
		this.mibMailingPostalCode.TagText = "";
		// 
		// mibMailingProvince
		// 
		this.mibMailingProvince.BackColor = System.Drawing.SystemColors.Window;
		this.mibMailingProvince.InputText = "";
		this.mibMailingProvince.Location = new System.Drawing.Point(200, 295);
		this.mibMailingProvince.MaintenanceInputProperty = null;
		this.mibMailingProvince.Name = "mibMailingProvince";
		this.mibMailingProvince.Size = new System.Drawing.Size(310, 20);
		this.mibMailingProvince.TabIndex = 79;
		this.mibMailingProvince.TagText = "";
		// 
		// mibMailingCity
		// 
		this.mibMailingCity.BackColor = System.Drawing.SystemColors.Window;
		this.mibMailingCity.InputText = "";
		this.mibMailingCity.Location = new System.Drawing.Point(200, 269);
		this.mibMailingCity.MaintenanceInputProperty = null;
		this.mibMailingCity.Name = "mibMailingCity";
		this.mibMailingCity.Size = new System.Drawing.Size(310, 20);
		this.mibMailingCity.TabIndex = 77;
		this.mibMailingCity.TagText = "";
		// 
		// mibMailingStreetAddress2
		// 
		this.mibMailingStreetAddress2.BackColor = System.Drawing.SystemColors.Window;
		this.mibMailingStreetAddress2.InputText = "";
		this.mibMailingStreetAddress2.Location = new System.Drawing.Point(200, 243);
		this.mibMailingStreetAddress2.MaintenanceInputProperty = null;
		this.mibMailingStreetAddress2.Name = "mibMailingStreetAddress2";
		this.mibMailingStreetAddress2.Size = new System.Drawing.Size(310, 20);
		this.mibMailingStreetAddress2.TabIndex = 75;
		this.mibMailingStreetAddress2.TagText = "";
		// 
		// mibMailingStreetAddress1
		// 
		this.mibMailingStreetAddress1.BackColor = System.Drawing.SystemColors.Window;
		this.mibMailingStreetAddress1.InputText = "";
		this.mibMailingStreetAddress1.Location = new System.Drawing.Point(200, 217);
		this.mibMailingStreetAddress1.MaintenanceInputProperty = null;
		this.mibMailingStreetAddress1.Name = "mibMailingStreetAddress1";
		this.mibMailingStreetAddress1.Size = new System.Drawing.Size(310, 20);
		this.mibMailingStreetAddress1.TabIndex = 73;
		this.mibMailingStreetAddress1.TagText = "";
		// 
		// mibSitePostalCode
		// 
		this.mibSitePostalCode.BackColor = System.Drawing.SystemColors.Window;
		this.mibSitePostalCode.InputText = "";
		this.mibSitePostalCode.Location = new System.Drawing.Point(200, 191);
		this.mibSitePostalCode.MaintenanceInputProperty = null;
		this.mibSitePostalCode.Name = "mibSitePostalCode";
		this.mibSitePostalCode.Size = new System.Drawing.Size(310, 20);
		this.mibSitePostalCode.TabIndex = 71;
		this.mibSitePostalCode.TagText = "";
		// 
		// mibSiteProvince
		// 
		this.mibSiteProvince.BackColor = System.Drawing.SystemColors.Window;
		this.mibSiteProvince.InputText = "";
		this.mibSiteProvince.Location = new System.Drawing.Point(200, 165);
		this.mibSiteProvince.MaintenanceInputProperty = null;
		this.mibSiteProvince.Name = "mibSiteProvince";
		this.mibSiteProvince.Size = new System.Drawing.Size(310, 20);
		this.mibSiteProvince.TabIndex = 69;
		this.mibSiteProvince.TagText = "";
		// 
		// mibSiteCity
		// 
		this.mibSiteCity.BackColor = System.Drawing.SystemColors.Window;
		this.mibSiteCity.InputText = "";
		this.mibSiteCity.Location = new System.Drawing.Point(200, 139);
		this.mibSiteCity.MaintenanceInputProperty = null;
		this.mibSiteCity.Name = "mibSiteCity";
		this.mibSiteCity.Size = new System.Drawing.Size(310, 20);
		this.mibSiteCity.TabIndex = 67;
		this.mibSiteCity.TagText = "";
		// 
		// mibSiteStreetAddress2
		// 
		this.mibSiteStreetAddress2.BackColor = System.Drawing.SystemColors.Window;
		this.mibSiteStreetAddress2.InputText = "";
		this.mibSiteStreetAddress2.Location = new System.Drawing.Point(200, 113);
		this.mibSiteStreetAddress2.MaintenanceInputProperty = null;
		this.mibSiteStreetAddress2.Name = "mibSiteStreetAddress2";
		this.mibSiteStreetAddress2.Size = new System.Drawing.Size(310, 20);
		this.mibSiteStreetAddress2.TabIndex = 65;
		this.mibSiteStreetAddress2.TagText = "";
		// 
		// mibSiteStreetAddress1
		// 
		this.mibSiteStreetAddress1.BackColor = System.Drawing.SystemColors.Window;
		this.mibSiteStreetAddress1.InputText = "";
		this.mibSiteStreetAddress1.Location = new System.Drawing.Point(200, 87);
		this.mibSiteStreetAddress1.MaintenanceInputProperty = null;
		this.mibSiteStreetAddress1.Name = "mibSiteStreetAddress1";
		this.mibSiteStreetAddress1.Size = new System.Drawing.Size(310, 20);
		this.mibSiteStreetAddress1.TabIndex = 63;
		this.mibSiteStreetAddress1.TagText = "";
		// 
		// mibFiscalYear
		// 
		this.mibFiscalYear.BackColor = System.Drawing.SystemColors.Window;
		this.mibFiscalYear.InputText = "";
		this.mibFiscalYear.Location = new System.Drawing.Point(200, 61);
		this.mibFiscalYear.MaintenanceInputProperty = null;
		this.mibFiscalYear.Name = "mibFiscalYear";
		this.mibFiscalYear.Size = new System.Drawing.Size(310, 20);
		this.mibFiscalYear.TabIndex = 61;
		this.mibFiscalYear.TagText = "";
		// 
		// mibReportingFacilityProvinceTerritory
		// 
		this.mibReportingFacilityProvinceTerritory.BackColor = System.Drawing.SystemColors.Window;
		this.mibReportingFacilityProvinceTerritory.InputText = "";
		this.mibReportingFacilityProvinceTerritory.Location = new System.Drawing.Point(200, 35);
		this.mibReportingFacilityProvinceTerritory.MaintenanceInputProperty = null;
		this.mibReportingFacilityProvinceTerritory.Name = "mibReportingFacilityProvinceTerritory";
		this.mibReportingFacilityProvinceTerritory.Size = new System.Drawing.Size(310, 20);
		this.mibReportingFacilityProvinceTerritory.TabIndex = 59;
		this.mibReportingFacilityProvinceTerritory.TagText = "";
		// 
		// lblECHAPPeerGroup
		// 
		this.lblECHAPPeerGroup.AutoSize = true;
		this.lblECHAPPeerGroup.Location = new System.Drawing.Point(13, 604);
		this.lblECHAPPeerGroup.Name = "lblECHAPPeerGroup";
		this.lblECHAPPeerGroup.Size = new System.Drawing.Size(99, 13);
		this.lblECHAPPeerGroup.TabIndex = 102;
		this.lblECHAPPeerGroup.Text = "eCHAP Peer Group";
		// 
		// lblNACRSDSIndicator
		// 
		this.lblNACRSDSIndicator.AutoSize = true;
		this.lblNACRSDSIndicator.Location = new System.Drawing.Point(13, 626);
		this.lblNACRSDSIndicator.Name = "lblNACRSDSIndicator";
		this.lblNACRSDSIndicator.Size = new System.Drawing.Size(106, 13);
		this.lblNACRSDSIndicator.TabIndex = 106;
		this.lblNACRSDSIndicator.Text = "NACRS DS Indicator";
		// 
		// lblFrenchEditFlag
		// 
		this.lblFrenchEditFlag.AutoSize = true;
		this.lblFrenchEditFlag.Location = new System.Drawing.Point(13, 581);
		this.lblFrenchEditFlag.Name = "lblFrenchEditFlag";
		this.lblFrenchEditFlag.Size = new System.Drawing.Size(84, 13);
		this.lblFrenchEditFlag.TabIndex = 100;
		this.lblFrenchEditFlag.Text = "French Edit Flag";
		// 
		// lblBedSize
		// 
		this.lblBedSize.AutoSize = true;
		this.lblBedSize.Location = new System.Drawing.Point(13, 559);
		this.lblBedSize.Name = "lblBedSize";
		this.lblBedSize.Size = new System.Drawing.Size(49, 13);
		this.lblBedSize.TabIndex = 98;
		this.lblBedSize.Text = "Bed Size";
		// 
		// lblSecondaryContactEmailAddress
		// 
		this.lblSecondaryContactEmailAddress.AutoSize = true;
		this.lblSecondaryContactEmailAddress.Location = new System.Drawing.Point(13, 533);
		this.lblSecondaryContactEmailAddress.Name = "lblSecondaryContactEmailAddress";
		this.lblSecondaryContactEmailAddress.Size = new System.Drawing.Size(167, 13);
		this.lblSecondaryContactEmailAddress.TabIndex = 96;
		this.lblSecondaryContactEmailAddress.Text = "Secondary Contact Email Address";
		// 
		// lblSecondaryContactPhoneExtension
		// 
		this.lblSecondaryContactPhoneExtension.AutoSize = true;
		this.lblSecondaryContactPhoneExtension.Location = new System.Drawing.Point(13, 507);
		this.lblSecondaryContactPhoneExtension.Name = "lblSecondaryContactPhoneExtension";
		this.lblSecondaryContactPhoneExtension.Size = new System.Drawing.Size(181, 13);
		this.lblSecondaryContactPhoneExtension.TabIndex = 94;
		this.lblSecondaryContactPhoneExtension.Text = "Secondary Contact Phone Extension";
		// 
		// lblSecondaryContactPhoneNumber
		// 
		this.lblSecondaryContactPhoneNumber.AutoSize = true;
		this.lblSecondaryContactPhoneNumber.Location = new System.Drawing.Point(13, 481);
		this.lblSecondaryContactPhoneNumber.Name = "lblSecondaryContactPhoneNumber";
		this.lblSecondaryContactPhoneNumber.Size = new System.Drawing.Size(172, 13);
		this.lblSecondaryContactPhoneNumber.TabIndex = 92;
		this.lblSecondaryContactPhoneNumber.Text = "Secondary Contact Phone Number";
		// 
		// lblSecondaryContactName
		// 
		this.lblSecondaryContactName.AutoSize = true;
		this.lblSecondaryContactName.Location = new System.Drawing.Point(13, 455);
		this.lblSecondaryContactName.Name = "lblSecondaryContactName";
		this.lblSecondaryContactName.Size = new System.Drawing.Size(129, 13);
		this.lblSecondaryContactName.TabIndex = 90;
		this.lblSecondaryContactName.Text = "Secondary Contact Name";
		// 
		// lblPrimaryContactEmailAddress
		// 
		this.lblPrimaryContactEmailAddress.AutoSize = true;
		this.lblPrimaryContactEmailAddress.Location = new System.Drawing.Point(13, 429);
		this.lblPrimaryContactEmailAddress.Name = "lblPrimaryContactEmailAddress";
		this.lblPrimaryContactEmailAddress.Size = new System.Drawing.Size(150, 13);
		this.lblPrimaryContactEmailAddress.TabIndex = 88;
		this.lblPrimaryContactEmailAddress.Text = "Primary Contact Email Address";
		// 
		// lblPrimaryContactPhoneExtension
		// 
		this.lblPrimaryContactPhoneExtension.AutoSize = true;
		this.lblPrimaryContactPhoneExtension.Location = new System.Drawing.Point(13, 403);
		this.lblPrimaryContactPhoneExtension.Name = "lblPrimaryContactPhoneExtension";
		this.lblPrimaryContactPhoneExtension.Size = new System.Drawing.Size(164, 13);
		this.lblPrimaryContactPhoneExtension.TabIndex = 86;
		this.lblPrimaryContactPhoneExtension.Text = "Primary Contact Phone Extension";
		// 
		// lblPrimaryContactPhoneNumber
		// 
		this.lblPrimaryContactPhoneNumber.AutoSize = true;
		this.lblPrimaryContactPhoneNumber.Location = new System.Drawing.Point(13, 377);
		this.lblPrimaryContactPhoneNumber.Name = "lblPrimaryContactPhoneNumber";
		this.lblPrimaryContactPhoneNumber.Size = new System.Drawing.Size(155, 13);
		this.lblPrimaryContactPhoneNumber.TabIndex = 84;
		this.lblPrimaryContactPhoneNumber.Text = "Primary Contact Phone Number";
		// 
		// lblPrimaryContactName
		// 
		this.lblPrimaryContactName.AutoSize = true;
		this.lblPrimaryContactName.Location = new System.Drawing.Point(13, 351);
		this.lblPrimaryContactName.Name = "lblPrimaryContactName";
		this.lblPrimaryContactName.Size = new System.Drawing.Size(112, 13);
		this.lblPrimaryContactName.TabIndex = 82;
		this.lblPrimaryContactName.Text = "Primary Contact Name";
		// 
		// lblMailingPostalCode
		// 
		this.lblMailingPostalCode.AutoSize = true;
		this.lblMailingPostalCode.Location = new System.Drawing.Point(13, 325);
		this.lblMailingPostalCode.Name = "lblMailingPostalCode";
		this.lblMailingPostalCode.Size = new System.Drawing.Size(100, 13);
		this.lblMailingPostalCode.TabIndex = 80;
		this.lblMailingPostalCode.Text = "Mailing Postal Code";
		// 
		// lblMailingprovince
		// 
		this.lblMailingprovince.AutoSize = true;
		this.lblMailingprovince.Location = new System.Drawing.Point(13, 299);
		this.lblMailingprovince.Name = "lblMailingprovince";
		this.lblMailingprovince.Size = new System.Drawing.Size(85, 13);
		this.lblMailingprovince.TabIndex = 78;
		this.lblMailingprovince.Text = "Mailing Province";
		// 
		// lblMailingCity
		// 
		this.lblMailingCity.AutoSize = true;
		this.lblMailingCity.Location = new System.Drawing.Point(13, 273);
		this.lblMailingCity.Name = "lblMailingCity";
		this.lblMailingCity.Size = new System.Drawing.Size(60, 13);
		this.lblMailingCity.TabIndex = 76;
		this.lblMailingCity.Text = "Mailing City";
		// 
		// lblMailingStreetAddress2
		// 
		this.lblMailingStreetAddress2.AutoSize = true;
		this.lblMailingStreetAddress2.Location = new System.Drawing.Point(13, 247);
		this.lblMailingStreetAddress2.Name = "lblMailingStreetAddress2";
		this.lblMailingStreetAddress2.Size = new System.Drawing.Size(121, 13);
		this.lblMailingStreetAddress2.TabIndex = 74;
		this.lblMailingStreetAddress2.Text = "Mailing Street Address 2";
		// 
		// lblMailingStreetAddress1
		// 
		this.lblMailingStreetAddress1.AutoSize = true;
		this.lblMailingStreetAddress1.Location = new System.Drawing.Point(13, 221);
		this.lblMailingStreetAddress1.Name = "lblMailingStreetAddress1";
		this.lblMailingStreetAddress1.Size = new System.Drawing.Size(121, 13);
		this.lblMailingStreetAddress1.TabIndex = 72;
		this.lblMailingStreetAddress1.Text = "Mailing Street Address 1";
		// 
		// lblSitePostalCode
		// 
		this.lblSitePostalCode.AutoSize = true;
		this.lblSitePostalCode.Location = new System.Drawing.Point(13, 195);
		this.lblSitePostalCode.Name = "lblSitePostalCode";
		this.lblSitePostalCode.Size = new System.Drawing.Size(85, 13);
		this.lblSitePostalCode.TabIndex = 70;
		this.lblSitePostalCode.Text = "Site Postal Code";
		// 
		// lblSiteProvince
		// 
		this.lblSiteProvince.AutoSize = true;
		this.lblSiteProvince.Location = new System.Drawing.Point(13, 169);
		this.lblSiteProvince.Name = "lblSiteProvince";
		this.lblSiteProvince.Size = new System.Drawing.Size(70, 13);
		this.lblSiteProvince.TabIndex = 68;
		this.lblSiteProvince.Text = "Site Province";
		// 
		// lblSiteCity
		// 
		this.lblSiteCity.AutoSize = true;
		this.lblSiteCity.Location = new System.Drawing.Point(13, 143);
		this.lblSiteCity.Name = "lblSiteCity";
		this.lblSiteCity.Size = new System.Drawing.Size(45, 13);
		this.lblSiteCity.TabIndex = 66;
		this.lblSiteCity.Text = "Site City";
		// 
		// lblSiteStreetAddress2
		// 
		this.lblSiteStreetAddress2.AutoSize = true;
		this.lblSiteStreetAddress2.Location = new System.Drawing.Point(13, 117);
		this.lblSiteStreetAddress2.Name = "lblSiteStreetAddress2";
		this.lblSiteStreetAddress2.Size = new System.Drawing.Size(106, 13);
		this.lblSiteStreetAddress2.TabIndex = 64;
		this.lblSiteStreetAddress2.Text = "Site Street Address 2";
		// 
		// lblSiteStreetAddress1
		// 
		this.lblSiteStreetAddress1.AutoSize = true;
		this.lblSiteStreetAddress1.Location = new System.Drawing.Point(13, 91);
		this.lblSiteStreetAddress1.Name = "lblSiteStreetAddress1";
		this.lblSiteStreetAddress1.Size = new System.Drawing.Size(106, 13);
		this.lblSiteStreetAddress1.TabIndex = 62;
		this.lblSiteStreetAddress1.Text = "Site Street Address 1";
		// 
		// lblFiscalyear
		// 
		this.lblFiscalyear.AutoSize = true;
		this.lblFiscalyear.Location = new System.Drawing.Point(13, 65);
		this.lblFiscalyear.Name = "lblFiscalyear";
		this.lblFiscalyear.Size = new System.Drawing.Size(59, 13);
		this.lblFiscalyear.TabIndex = 60;
		this.lblFiscalyear.Text = "Fiscal Year";
		// 
		// lblReportingFacilityProvince
		// 
		this.lblReportingFacilityProvince.AutoSize = true;
		this.lblReportingFacilityProvince.Location = new System.Drawing.Point(13, 39);
		this.lblReportingFacilityProvince.Name = "lblReportingFacilityProvince";
		this.lblReportingFacilityProvince.Size = new System.Drawing.Size(176, 13);
		this.lblReportingFacilityProvince.TabIndex = 58;
		this.lblReportingFacilityProvince.Text = "Reporting Facility Province/Territory";
		// 
		// winButton2
		// 
		this.winButton2.BackColor = System.Drawing.SystemColors.Control;
		this.winButton2.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Combo, Xceed.Editors.ButtonImageType.ScrollDown);
		this.winButton2.CanSelect = false;
		this.winButton2.CausesValidation = false;
		this.winButton2.Dock = System.Windows.Forms.DockStyle.Right;
		this.winButton2.ForeColor = System.Drawing.SystemColors.ControlText;
		this.winButton2.Location = new System.Drawing.Point(291, 0);
		this.winButton2.Name = "winButton2";
		this.winButton2.Size = new System.Drawing.Size(17, 18);
		this.winButton2.TabIndex = 1;
		// 
		// wtxtBatchYear
		// 
		this.wtxtBatchYear.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FlatThin;
		this.wtxtBatchYear.DropDownButton = null;
		this.wtxtBatchYear.Location = new System.Drawing.Point(582, 32);
		this.wtxtBatchYear.Name = "wtxtBatchYear";
		this.wtxtBatchYear.Size = new System.Drawing.Size(42, 20);
		this.wtxtBatchYear.TabIndex = 57;
		// 
		// wtxtBatchYear.TextBoxArea
		// 
		this.wtxtBatchYear.TextBoxArea.Name = "";
		this.wtxtBatchYear.TextBoxArea.TabIndex = 0;
		this.wtxtBatchYear.Visible = false;
		// 
		// wcboInstitutionNumber
		// 
		this.wcboInstitutionNumber.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FlatThin;
		this.wcboInstitutionNumber.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
            new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
		this.wcboInstitutionNumber.Controls.Add(this.winButton2);
		this.wcboInstitutionNumber.DropDownButton = this.winButton2;
		this.wcboInstitutionNumber.DropDownControl.TabIndex = 0;
		this.wcboInstitutionNumber.Location = new System.Drawing.Point(200, 9);
		this.wcboInstitutionNumber.Name = "wcboInstitutionNumber";
		this.wcboInstitutionNumber.Size = new System.Drawing.Size(310, 20);
		this.wcboInstitutionNumber.TabIndex = 55;
		// 
		// wcboInstitutionNumber.TextBoxArea
		// 
		this.wcboInstitutionNumber.TextBoxArea.Name = "";
		this.wcboInstitutionNumber.TextBoxArea.TabIndex = 0;
		// 
		// lblBatchYear
		// 
		this.lblBatchYear.AutoSize = true;
		this.lblBatchYear.Location = new System.Drawing.Point(516, 35);
		this.lblBatchYear.Name = "lblBatchYear";
		this.lblBatchYear.Size = new System.Drawing.Size(60, 13);
		this.lblBatchYear.TabIndex = 56;
		this.lblBatchYear.Text = "Batch Year";
		this.lblBatchYear.Visible = false;
		// 
		// lblInstitutionNumber
		// 
		this.lblInstitutionNumber.AutoSize = true;
		this.lblInstitutionNumber.Location = new System.Drawing.Point(13, 13);
		this.lblInstitutionNumber.Name = "lblInstitutionNumber";
		this.lblInstitutionNumber.Size = new System.Drawing.Size(92, 13);
		this.lblInstitutionNumber.TabIndex = 54;
		this.lblInstitutionNumber.Text = "Institution Number";
		// 
		// FileInstitutionCIHI_SDS
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.AutoScroll = true;
		this.Controls.Add(this.mibSDSinstitutionNumber);
		this.Controls.Add(this.lblDaySurgeryInstitutionNumber);
		this.Controls.Add(this.mibNACRSDSIndicator);
		this.Controls.Add(this.mibeCHAPPeerGroup);
		this.Controls.Add(this.mibFrenchEditFlag);
		this.Controls.Add(this.mibBedSize);
		this.Controls.Add(this.mibSecondaryContactEmailAddress);
		this.Controls.Add(this.mibSecondaryContactPhoneExt);
		this.Controls.Add(this.mibSecondaryContactPhoneNumber);
		this.Controls.Add(this.mibSecondaryContactName);
		this.Controls.Add(this.mibPrimaryContactEmailAddress);
		this.Controls.Add(this.mibPrimaryContactExt);
		this.Controls.Add(this.mibPrimaryContactPhoneNumber);
		this.Controls.Add(this.mibPrimaryContactName);
		this.Controls.Add(this.mibMailingPostalCode);
		this.Controls.Add(this.mibMailingProvince);
		this.Controls.Add(this.mibMailingCity);
		this.Controls.Add(this.mibMailingStreetAddress2);
		this.Controls.Add(this.mibMailingStreetAddress1);
		this.Controls.Add(this.mibSitePostalCode);
		this.Controls.Add(this.mibSiteProvince);
		this.Controls.Add(this.mibSiteCity);
		this.Controls.Add(this.mibSiteStreetAddress2);
		this.Controls.Add(this.mibSiteStreetAddress1);
		this.Controls.Add(this.mibFiscalYear);
		this.Controls.Add(this.mibReportingFacilityProvinceTerritory);
		this.Controls.Add(this.lblECHAPPeerGroup);
		this.Controls.Add(this.lblNACRSDSIndicator);
		this.Controls.Add(this.lblFrenchEditFlag);
		this.Controls.Add(this.lblBedSize);
		this.Controls.Add(this.lblSecondaryContactEmailAddress);
		this.Controls.Add(this.lblSecondaryContactPhoneExtension);
		this.Controls.Add(this.lblSecondaryContactPhoneNumber);
		this.Controls.Add(this.lblSecondaryContactName);
		this.Controls.Add(this.lblPrimaryContactEmailAddress);
		this.Controls.Add(this.lblPrimaryContactPhoneExtension);
		this.Controls.Add(this.lblPrimaryContactPhoneNumber);
		this.Controls.Add(this.lblPrimaryContactName);
		this.Controls.Add(this.lblMailingPostalCode);
		this.Controls.Add(this.lblMailingprovince);
		this.Controls.Add(this.lblMailingCity);
		this.Controls.Add(this.lblMailingStreetAddress2);
		this.Controls.Add(this.lblMailingStreetAddress1);
		this.Controls.Add(this.lblSitePostalCode);
		this.Controls.Add(this.lblSiteProvince);
		this.Controls.Add(this.lblSiteCity);
		this.Controls.Add(this.lblSiteStreetAddress2);
		this.Controls.Add(this.lblSiteStreetAddress1);
		this.Controls.Add(this.lblFiscalyear);
		this.Controls.Add(this.lblReportingFacilityProvince);
		this.Controls.Add(this.wtxtBatchYear);
		this.Controls.Add(this.wcboInstitutionNumber);
		this.Controls.Add(this.lblBatchYear);
		this.Controls.Add(this.lblInstitutionNumber);
		this.Name = "FileInstitutionCIHI_SDS";
		this.Size = new System.Drawing.Size(636, 683);
		((System.ComponentModel.ISupportInitialize)(this.wtxtBatchYear)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.wcboInstitutionNumber.DropDownControl)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.wcboInstitutionNumber)).EndInit();
		this.wcboInstitutionNumber.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();

	}

	#endregion

	private MaintenanceInputBox mibSDSinstitutionNumber;
	private System.Windows.Forms.Label lblDaySurgeryInstitutionNumber;
	private MaintenanceInputBox mibNACRSDSIndicator;
	private MaintenanceInputBox mibeCHAPPeerGroup;
	private MaintenanceInputBox mibFrenchEditFlag;
	private MaintenanceInputBox mibBedSize;
	private MaintenanceInputBox mibSecondaryContactEmailAddress;
	private MaintenanceInputBox mibSecondaryContactPhoneExt;
	private MaintenanceInputBox mibSecondaryContactPhoneNumber;
	private MaintenanceInputBox mibSecondaryContactName;
	private MaintenanceInputBox mibPrimaryContactEmailAddress;
	private MaintenanceInputBox mibPrimaryContactExt;
	private MaintenanceInputBox mibPrimaryContactPhoneNumber;
	private MaintenanceInputBox mibPrimaryContactName;
	private MaintenanceInputBox mibMailingPostalCode;
	private MaintenanceInputBox mibMailingProvince;
	private MaintenanceInputBox mibMailingCity;
	private MaintenanceInputBox mibMailingStreetAddress2;
	private MaintenanceInputBox mibMailingStreetAddress1;
	private MaintenanceInputBox mibSitePostalCode;
	private MaintenanceInputBox mibSiteProvince;
	private MaintenanceInputBox mibSiteCity;
	private MaintenanceInputBox mibSiteStreetAddress2;
	private MaintenanceInputBox mibSiteStreetAddress1;
	private MaintenanceInputBox mibFiscalYear;
	private MaintenanceInputBox mibReportingFacilityProvinceTerritory;
	private System.Windows.Forms.Label lblECHAPPeerGroup;
	private System.Windows.Forms.Label lblNACRSDSIndicator;
	private System.Windows.Forms.Label lblFrenchEditFlag;
	private System.Windows.Forms.Label lblBedSize;
	private System.Windows.Forms.Label lblSecondaryContactEmailAddress;
	private System.Windows.Forms.Label lblSecondaryContactPhoneExtension;
	private System.Windows.Forms.Label lblSecondaryContactPhoneNumber;
	private System.Windows.Forms.Label lblSecondaryContactName;
	private System.Windows.Forms.Label lblPrimaryContactEmailAddress;
	private System.Windows.Forms.Label lblPrimaryContactPhoneExtension;
	private System.Windows.Forms.Label lblPrimaryContactPhoneNumber;
	private System.Windows.Forms.Label lblPrimaryContactName;
	private System.Windows.Forms.Label lblMailingPostalCode;
	private System.Windows.Forms.Label lblMailingprovince;
	private System.Windows.Forms.Label lblMailingCity;
	private System.Windows.Forms.Label lblMailingStreetAddress2;
	private System.Windows.Forms.Label lblMailingStreetAddress1;
	private System.Windows.Forms.Label lblSitePostalCode;
	private System.Windows.Forms.Label lblSiteProvince;
	private System.Windows.Forms.Label lblSiteCity;
	private System.Windows.Forms.Label lblSiteStreetAddress2;
	private System.Windows.Forms.Label lblSiteStreetAddress1;
	private System.Windows.Forms.Label lblFiscalyear;
	private System.Windows.Forms.Label lblReportingFacilityProvince;
	private Xceed.Editors.WinButton winButton2;
	private Xceed.Editors.WinTextBox wtxtBatchYear;
	private Xceed.Editors.WinComboBox wcboInstitutionNumber;
	private System.Windows.Forms.Label lblBatchYear;
	private System.Windows.Forms.Label lblInstitutionNumber;
}
