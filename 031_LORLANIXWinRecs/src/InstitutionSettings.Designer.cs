using LORLANIX.WinRecs.EditEngineControls;
namespace LORLANIX.WinRecs
{
    partial class InstitutionSettings
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSiteNumber = new System.Windows.Forms.Label();
            this.lblLockDownDate = new System.Windows.Forms.Label();
            this.lblNewChartPrefix = new System.Windows.Forms.Label();
            this.lblAutoGenEncounterNum = new System.Windows.Forms.Label();
            this.lblEnableSearchAudit = new System.Windows.Forms.Label();
            this.lblStartwithEncoutnerNumber = new System.Windows.Forms.Label();
            this.mibCIHISiteNumber = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibLockDownDate = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibNewChartPrefix = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibAutoGenerateEncounterNo = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibOverlookCIHIEdits = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibStartwithEncounterNum = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibWorkSheet_old = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblWorksheet = new System.Windows.Forms.Label();
            this.mibWorkSheet = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibInterventionCopy = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblInterventionCopy = new System.Windows.Forms.Label();
            this.mibWorksheetCJRR = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblWorksheetCJRR = new System.Windows.Forms.Label();
            this.mibCostRIW = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblCostRIW = new System.Windows.Forms.Label();
            this.lblAutoProject12 = new System.Windows.Forms.Label();
            this.mibAutoProject12 = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblCopyAssessment = new System.Windows.Forms.Label();
            this.mibCopyAssessment = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibNextAssessDateDays = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblNextAssessDateDays = new System.Windows.Forms.Label();
            this.mibFormatAA1 = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblFormatAA1 = new System.Windows.Forms.Label();
            this.mibDDateShortStay = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblDDateShortStay = new System.Windows.Forms.Label();
            this.mibAssessDateDays = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblAssessDateDays = new System.Windows.Forms.Label();
            this.mibHL7OSave = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblHL7OSave = new System.Windows.Forms.Label();
            this.mibNoDefaultDischDAD = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblNoDefaultDischDAD = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblSiteNumber
            // 
            this.lblSiteNumber.AutoSize = true;
            this.lblSiteNumber.Location = new System.Drawing.Point(11, 23);
            this.lblSiteNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSiteNumber.Name = "lblSiteNumber";
            this.lblSiteNumber.Size = new System.Drawing.Size(99, 15);
            this.lblSiteNumber.TabIndex = 0;
            this.lblSiteNumber.Text = "CIHI Site Number";
            // 
            // lblLockDownDate
            // 
            this.lblLockDownDate.AutoSize = true;
            this.lblLockDownDate.Location = new System.Drawing.Point(11, 63);
            this.lblLockDownDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLockDownDate.Name = "lblLockDownDate";
            this.lblLockDownDate.Size = new System.Drawing.Size(96, 15);
            this.lblLockDownDate.TabIndex = 2;
            this.lblLockDownDate.Text = "Lock Down Date ";
            // 
            // lblNewChartPrefix
            // 
            this.lblNewChartPrefix.AutoSize = true;
            this.lblNewChartPrefix.Location = new System.Drawing.Point(11, 98);
            this.lblNewChartPrefix.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNewChartPrefix.Name = "lblNewChartPrefix";
            this.lblNewChartPrefix.Size = new System.Drawing.Size(95, 15);
            this.lblNewChartPrefix.TabIndex = 4;
            this.lblNewChartPrefix.Text = "New Chart Prefix";
            // 
            // lblAutoGenEncounterNum
            // 
            this.lblAutoGenEncounterNum.AutoSize = true;
            this.lblAutoGenEncounterNum.Location = new System.Drawing.Point(11, 128);
            this.lblAutoGenEncounterNum.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAutoGenEncounterNum.Name = "lblAutoGenEncounterNum";
            this.lblAutoGenEncounterNum.Size = new System.Drawing.Size(169, 15);
            this.lblAutoGenEncounterNum.TabIndex = 6;
            this.lblAutoGenEncounterNum.Text = "Auto-Generate Encounter No.?";
            // 
            // lblEnableSearchAudit
            // 
            this.lblEnableSearchAudit.AutoSize = true;
            this.lblEnableSearchAudit.Location = new System.Drawing.Point(11, 287);
            this.lblEnableSearchAudit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEnableSearchAudit.Name = "lblEnableSearchAudit";
            this.lblEnableSearchAudit.Size = new System.Drawing.Size(109, 15);
            this.lblEnableSearchAudit.TabIndex = 17;
            this.lblEnableSearchAudit.Text = "Overlook CIHI Edits";
            // 
            // lblStartwithEncoutnerNumber
            // 
            this.lblStartwithEncoutnerNumber.AutoSize = true;
            this.lblStartwithEncoutnerNumber.Location = new System.Drawing.Point(11, 159);
            this.lblStartwithEncoutnerNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStartwithEncoutnerNumber.Name = "lblStartwithEncoutnerNumber";
            this.lblStartwithEncoutnerNumber.Size = new System.Drawing.Size(161, 15);
            this.lblStartwithEncoutnerNumber.TabIndex = 8;
            this.lblStartwithEncoutnerNumber.Text = "Start with Encounter Number";
            // 
            // mibCIHISiteNumber
            // 
            this.mibCIHISiteNumber.BackColor = System.Drawing.SystemColors.Window;
            this.mibCIHISiteNumber.InputText = "";
            this.mibCIHISiteNumber.Location = new System.Drawing.Point(257, 21);
            this.mibCIHISiteNumber.MaintenanceInputProperty = null;
            this.mibCIHISiteNumber.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibCIHISiteNumber.MaxLength = 0;
            this.mibCIHISiteNumber.Name = "mibCIHISiteNumber";
            this.mibCIHISiteNumber.Size = new System.Drawing.Size(201, 23);
            this.mibCIHISiteNumber.TabIndex = 1;
            this.mibCIHISiteNumber.TagText = "";
            // 
            // mibLockDownDate
            // 
            this.mibLockDownDate.BackColor = System.Drawing.SystemColors.Window;
            this.mibLockDownDate.InputText = "";
            this.mibLockDownDate.Location = new System.Drawing.Point(257, 55);
            this.mibLockDownDate.MaintenanceInputProperty = null;
            this.mibLockDownDate.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibLockDownDate.MaxLength = 0;
            this.mibLockDownDate.Name = "mibLockDownDate";
            this.mibLockDownDate.Size = new System.Drawing.Size(201, 23);
            this.mibLockDownDate.TabIndex = 3;
            this.mibLockDownDate.TagText = "";
            // 
            // mibNewChartPrefix
            // 
            this.mibNewChartPrefix.BackColor = System.Drawing.SystemColors.Window;
            this.mibNewChartPrefix.InputText = "";
            this.mibNewChartPrefix.Location = new System.Drawing.Point(257, 91);
            this.mibNewChartPrefix.MaintenanceInputProperty = null;
            this.mibNewChartPrefix.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibNewChartPrefix.MaxLength = 0;
            this.mibNewChartPrefix.Name = "mibNewChartPrefix";
            this.mibNewChartPrefix.Size = new System.Drawing.Size(201, 23);
            this.mibNewChartPrefix.TabIndex = 5;
            this.mibNewChartPrefix.TagText = "";
            // 
            // mibAutoGenerateEncounterNo
            // 
            this.mibAutoGenerateEncounterNo.BackColor = System.Drawing.SystemColors.Window;
            this.mibAutoGenerateEncounterNo.InputText = "";
            this.mibAutoGenerateEncounterNo.Location = new System.Drawing.Point(257, 126);
            this.mibAutoGenerateEncounterNo.MaintenanceInputProperty = null;
            this.mibAutoGenerateEncounterNo.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibAutoGenerateEncounterNo.MaxLength = 0;
            this.mibAutoGenerateEncounterNo.Name = "mibAutoGenerateEncounterNo";
            this.mibAutoGenerateEncounterNo.Size = new System.Drawing.Size(18, 15);
            this.mibAutoGenerateEncounterNo.TabIndex = 7;
            this.mibAutoGenerateEncounterNo.TagText = "";
            // 
            // mibOverlookCIHIEdits
            // 
            this.mibOverlookCIHIEdits.BackColor = System.Drawing.SystemColors.Window;
            this.mibOverlookCIHIEdits.InputText = "";
            this.mibOverlookCIHIEdits.Location = new System.Drawing.Point(257, 284);
            this.mibOverlookCIHIEdits.MaintenanceInputProperty = null;
            this.mibOverlookCIHIEdits.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibOverlookCIHIEdits.MaxLength = 0;
            this.mibOverlookCIHIEdits.Name = "mibOverlookCIHIEdits";
            this.mibOverlookCIHIEdits.Size = new System.Drawing.Size(18, 15);
            this.mibOverlookCIHIEdits.TabIndex = 18;
            this.mibOverlookCIHIEdits.TagText = "";
            // 
            // mibStartwithEncounterNum
            // 
            this.mibStartwithEncounterNum.BackColor = System.Drawing.SystemColors.Window;
            this.mibStartwithEncounterNum.InputText = "";
            this.mibStartwithEncounterNum.Location = new System.Drawing.Point(257, 153);
            this.mibStartwithEncounterNum.MaintenanceInputProperty = null;
            this.mibStartwithEncounterNum.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibStartwithEncounterNum.MaxLength = 0;
            this.mibStartwithEncounterNum.Name = "mibStartwithEncounterNum";
            this.mibStartwithEncounterNum.Size = new System.Drawing.Size(201, 23);
            this.mibStartwithEncounterNum.TabIndex = 9;
            this.mibStartwithEncounterNum.TagText = "";
            // 
            // mibWorkSheet_old
            // 
            this.mibWorkSheet_old.BackColor = System.Drawing.SystemColors.Window;
            this.mibWorkSheet_old.InputText = "";
            this.mibWorkSheet_old.Location = new System.Drawing.Point(281, 188);
            this.mibWorkSheet_old.MaintenanceInputProperty = null;
            this.mibWorkSheet_old.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibWorkSheet_old.MaxLength = 0;
            this.mibWorkSheet_old.Name = "mibWorkSheet_old";
            this.mibWorkSheet_old.Size = new System.Drawing.Size(177, 23);
            this.mibWorkSheet_old.TabIndex = 12;
            this.mibWorkSheet_old.TagText = "";
            this.mibWorkSheet_old.Visible = false;
            // 
            // lblWorksheet
            // 
            this.lblWorksheet.AutoSize = true;
            this.lblWorksheet.Location = new System.Drawing.Point(11, 195);
            this.lblWorksheet.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWorksheet.Name = "lblWorksheet";
            this.lblWorksheet.Size = new System.Drawing.Size(165, 15);
            this.lblWorksheet.TabIndex = 10;
            this.lblWorksheet.Text = "Use Patient Service Worksheet";
            // 
            // mibWorkSheet
            // 
            this.mibWorkSheet.BackColor = System.Drawing.SystemColors.Window;
            this.mibWorkSheet.InputText = "";
            this.mibWorkSheet.Location = new System.Drawing.Point(257, 192);
            this.mibWorkSheet.MaintenanceInputProperty = null;
            this.mibWorkSheet.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibWorkSheet.MaxLength = 0;
            this.mibWorkSheet.Name = "mibWorkSheet";
            this.mibWorkSheet.Size = new System.Drawing.Size(18, 15);
            this.mibWorkSheet.TabIndex = 11;
            this.mibWorkSheet.TagText = "";
            // 
            // mibInterventionCopy
            // 
            this.mibInterventionCopy.BackColor = System.Drawing.SystemColors.Window;
            this.mibInterventionCopy.InputText = "";
            this.mibInterventionCopy.Location = new System.Drawing.Point(257, 250);
            this.mibInterventionCopy.MaintenanceInputProperty = null;
            this.mibInterventionCopy.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibInterventionCopy.MaxLength = 0;
            this.mibInterventionCopy.Name = "mibInterventionCopy";
            this.mibInterventionCopy.Size = new System.Drawing.Size(18, 15);
            this.mibInterventionCopy.TabIndex = 16;
            this.mibInterventionCopy.TagText = "";
            // 
            // lblInterventionCopy
            // 
            this.lblInterventionCopy.AutoSize = true;
            this.lblInterventionCopy.Location = new System.Drawing.Point(11, 254);
            this.lblInterventionCopy.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInterventionCopy.Name = "lblInterventionCopy";
            this.lblInterventionCopy.Size = new System.Drawing.Size(179, 15);
            this.lblInterventionCopy.TabIndex = 15;
            this.lblInterventionCopy.Text = "Enable Intervention Copy Button";
            // 
            // mibWorksheetCJRR
            // 
            this.mibWorksheetCJRR.BackColor = System.Drawing.SystemColors.Window;
            this.mibWorksheetCJRR.InputText = "";
            this.mibWorksheetCJRR.Location = new System.Drawing.Point(257, 224);
            this.mibWorksheetCJRR.MaintenanceInputProperty = null;
            this.mibWorksheetCJRR.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibWorksheetCJRR.MaxLength = 0;
            this.mibWorksheetCJRR.Name = "mibWorksheetCJRR";
            this.mibWorksheetCJRR.Size = new System.Drawing.Size(18, 15);
            this.mibWorksheetCJRR.TabIndex = 14;
            this.mibWorksheetCJRR.TagText = "";
            // 
            // lblWorksheetCJRR
            // 
            this.lblWorksheetCJRR.AutoSize = true;
            this.lblWorksheetCJRR.Location = new System.Drawing.Point(11, 226);
            this.lblWorksheetCJRR.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWorksheetCJRR.Name = "lblWorksheetCJRR";
            this.lblWorksheetCJRR.Size = new System.Drawing.Size(114, 15);
            this.lblWorksheetCJRR.TabIndex = 13;
            this.lblWorksheetCJRR.Text = "Use CJRR Worksheet";
            // 
            // mibCostRIW
            // 
            this.mibCostRIW.BackColor = System.Drawing.SystemColors.Window;
            this.mibCostRIW.InputText = "";
            this.mibCostRIW.Location = new System.Drawing.Point(257, 310);
            this.mibCostRIW.MaintenanceInputProperty = null;
            this.mibCostRIW.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibCostRIW.MaxLength = 0;
            this.mibCostRIW.Name = "mibCostRIW";
            this.mibCostRIW.Size = new System.Drawing.Size(201, 23);
            this.mibCostRIW.TabIndex = 20;
            this.mibCostRIW.TagText = "";
            // 
            // lblCostRIW
            // 
            this.lblCostRIW.AutoSize = true;
            this.lblCostRIW.Location = new System.Drawing.Point(11, 317);
            this.lblCostRIW.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCostRIW.Name = "lblCostRIW";
            this.lblCostRIW.Size = new System.Drawing.Size(75, 15);
            this.lblCostRIW.TabIndex = 19;
            this.lblCostRIW.Text = "Cost per RIW";
            // 
            // lblAutoProject12
            // 
            this.lblAutoProject12.AutoSize = true;
            this.lblAutoProject12.Location = new System.Drawing.Point(11, 353);
            this.lblAutoProject12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAutoProject12.Name = "lblAutoProject12";
            this.lblAutoProject12.Size = new System.Drawing.Size(173, 15);
            this.lblAutoProject12.TabIndex = 21;
            this.lblAutoProject12.Text = "Auto populate Project 12 [DAD]";
            // 
            // mibAutoProject12
            // 
            this.mibAutoProject12.BackColor = System.Drawing.SystemColors.Window;
            this.mibAutoProject12.InputText = "";
            this.mibAutoProject12.Location = new System.Drawing.Point(257, 346);
            this.mibAutoProject12.MaintenanceInputProperty = null;
            this.mibAutoProject12.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibAutoProject12.MaxLength = 0;
            this.mibAutoProject12.Name = "mibAutoProject12";
            this.mibAutoProject12.Size = new System.Drawing.Size(410, 23);
            this.mibAutoProject12.TabIndex = 22;
            this.mibAutoProject12.TagText = "";
            // 
            // lblCopyAssessment
            // 
            this.lblCopyAssessment.AutoSize = true;
            this.lblCopyAssessment.Location = new System.Drawing.Point(11, 384);
            this.lblCopyAssessment.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCopyAssessment.Name = "lblCopyAssessment";
            this.lblCopyAssessment.Size = new System.Drawing.Size(190, 15);
            this.lblCopyAssessment.TabIndex = 23;
            this.lblCopyAssessment.Text = "Copy Data from Latest Assessment";
            // 
            // mibCopyAssessment
            // 
            this.mibCopyAssessment.BackColor = System.Drawing.SystemColors.Window;
            this.mibCopyAssessment.InputText = "";
            this.mibCopyAssessment.Location = new System.Drawing.Point(257, 381);
            this.mibCopyAssessment.MaintenanceInputProperty = null;
            this.mibCopyAssessment.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibCopyAssessment.MaxLength = 0;
            this.mibCopyAssessment.Name = "mibCopyAssessment";
            this.mibCopyAssessment.Size = new System.Drawing.Size(410, 23);
            this.mibCopyAssessment.TabIndex = 24;
            this.mibCopyAssessment.TagText = "";
            // 
            // mibNextAssessDateDays
            // 
            this.mibNextAssessDateDays.BackColor = System.Drawing.SystemColors.Window;
            this.mibNextAssessDateDays.InputText = "";
            this.mibNextAssessDateDays.Location = new System.Drawing.Point(257, 484);
            this.mibNextAssessDateDays.MaintenanceInputProperty = null;
            this.mibNextAssessDateDays.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibNextAssessDateDays.MaxLength = 0;
            this.mibNextAssessDateDays.Name = "mibNextAssessDateDays";
            this.mibNextAssessDateDays.Size = new System.Drawing.Size(201, 23);
            this.mibNextAssessDateDays.TabIndex = 30;
            this.mibNextAssessDateDays.TagText = "";
            // 
            // lblNextAssessDateDays
            // 
            this.lblNextAssessDateDays.AutoSize = true;
            this.lblNextAssessDateDays.Location = new System.Drawing.Point(11, 488);
            this.lblNextAssessDateDays.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNextAssessDateDays.Name = "lblNextAssessDateDays";
            this.lblNextAssessDateDays.Size = new System.Drawing.Size(208, 15);
            this.lblNextAssessDateDays.TabIndex = 29;
            this.lblNextAssessDateDays.Text = "Days to Add for Next Assessment Date";
            // 
            // mibFormatAA1
            // 
            this.mibFormatAA1.BackColor = System.Drawing.SystemColors.Window;
            this.mibFormatAA1.InputText = "";
            this.mibFormatAA1.Location = new System.Drawing.Point(257, 519);
            this.mibFormatAA1.MaintenanceInputProperty = null;
            this.mibFormatAA1.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibFormatAA1.MaxLength = 0;
            this.mibFormatAA1.Name = "mibFormatAA1";
            this.mibFormatAA1.Size = new System.Drawing.Size(410, 23);
            this.mibFormatAA1.TabIndex = 32;
            this.mibFormatAA1.TagText = "";
            // 
            // lblFormatAA1
            // 
            this.lblFormatAA1.AutoSize = true;
            this.lblFormatAA1.Location = new System.Drawing.Point(11, 524);
            this.lblFormatAA1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFormatAA1.Name = "lblFormatAA1";
            this.lblFormatAA1.Size = new System.Drawing.Size(136, 15);
            this.lblFormatAA1.TabIndex = 31;
            this.lblFormatAA1.Text = "Format URI(AA1) [CCRS]";
            // 
            // mibDDateShortStay
            // 
            this.mibDDateShortStay.BackColor = System.Drawing.SystemColors.Window;
            this.mibDDateShortStay.InputText = "";
            this.mibDDateShortStay.Location = new System.Drawing.Point(257, 414);
            this.mibDDateShortStay.MaintenanceInputProperty = null;
            this.mibDDateShortStay.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibDDateShortStay.MaxLength = 0;
            this.mibDDateShortStay.Name = "mibDDateShortStay";
            this.mibDDateShortStay.Size = new System.Drawing.Size(18, 23);
            this.mibDDateShortStay.TabIndex = 26;
            this.mibDDateShortStay.TagText = "";
            // 
            // lblDDateShortStay
            // 
            this.lblDDateShortStay.AutoSize = true;
            this.lblDDateShortStay.Location = new System.Drawing.Point(11, 418);
            this.lblDDateShortStay.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDDateShortStay.Name = "lblDDateShortStay";
            this.lblDDateShortStay.Size = new System.Drawing.Size(227, 15);
            this.lblDDateShortStay.TabIndex = 25;
            this.lblDDateShortStay.Text = "Use Disch Date  for Short Stay Assessment";
            // 
            // mibAssessDateDays
            // 
            this.mibAssessDateDays.BackColor = System.Drawing.SystemColors.Window;
            this.mibAssessDateDays.InputText = "";
            this.mibAssessDateDays.Location = new System.Drawing.Point(257, 449);
            this.mibAssessDateDays.MaintenanceInputProperty = null;
            this.mibAssessDateDays.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibAssessDateDays.MaxLength = 0;
            this.mibAssessDateDays.Name = "mibAssessDateDays";
            this.mibAssessDateDays.Size = new System.Drawing.Size(201, 23);
            this.mibAssessDateDays.TabIndex = 28;
            this.mibAssessDateDays.TagText = "";
            // 
            // lblAssessDateDays
            // 
            this.lblAssessDateDays.AutoSize = true;
            this.lblAssessDateDays.Location = new System.Drawing.Point(11, 453);
            this.lblAssessDateDays.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAssessDateDays.Name = "lblAssessDateDays";
            this.lblAssessDateDays.Size = new System.Drawing.Size(209, 15);
            this.lblAssessDateDays.TabIndex = 27;
            this.lblAssessDateDays.Text = "Days to Add for First Assessment Date ";
            // 
            // mibHL7OSave
            // 
            this.mibHL7OSave.BackColor = System.Drawing.SystemColors.Window;
            this.mibHL7OSave.InputText = "";
            this.mibHL7OSave.Location = new System.Drawing.Point(257, 581);
            this.mibHL7OSave.MaintenanceInputProperty = null;
            this.mibHL7OSave.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibHL7OSave.MaxLength = 0;
            this.mibHL7OSave.Name = "mibHL7OSave";
            this.mibHL7OSave.Size = new System.Drawing.Size(18, 15);
            this.mibHL7OSave.TabIndex = 36;
            this.mibHL7OSave.TagText = "";
            // 
            // lblHL7OSave
            // 
            this.lblHL7OSave.AutoSize = true;
            this.lblHL7OSave.Location = new System.Drawing.Point(11, 583);
            this.lblHL7OSave.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHL7OSave.Name = "lblHL7OSave";
            this.lblHL7OSave.Size = new System.Drawing.Size(173, 15);
            this.lblHL7OSave.TabIndex = 35;
            this.lblHL7OSave.Text = "HL7 Out on verified record save";
            // 
            // mibNoDefaultDischDAD
            // 
            this.mibNoDefaultDischDAD.BackColor = System.Drawing.SystemColors.Window;
            this.mibNoDefaultDischDAD.InputText = "";
            this.mibNoDefaultDischDAD.Location = new System.Drawing.Point(257, 554);
            this.mibNoDefaultDischDAD.MaintenanceInputProperty = null;
            this.mibNoDefaultDischDAD.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibNoDefaultDischDAD.MaxLength = 0;
            this.mibNoDefaultDischDAD.Name = "mibNoDefaultDischDAD";
            this.mibNoDefaultDischDAD.Size = new System.Drawing.Size(18, 15);
            this.mibNoDefaultDischDAD.TabIndex = 34;
            this.mibNoDefaultDischDAD.TagText = "";
            // 
            // lblNoDefaultDischDAD
            // 
            this.lblNoDefaultDischDAD.AutoSize = true;
            this.lblNoDefaultDischDAD.Location = new System.Drawing.Point(11, 556);
            this.lblNoDefaultDischDAD.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNoDefaultDischDAD.Name = "lblNoDefaultDischDAD";
            this.lblNoDefaultDischDAD.Size = new System.Drawing.Size(219, 15);
            this.lblNoDefaultDischDAD.TabIndex = 33;
            this.lblNoDefaultDischDAD.Text = "Suppress Disch Date Default for Stillbirth";
            // 
            // InstitutionSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.mibNoDefaultDischDAD);
            this.Controls.Add(this.lblNoDefaultDischDAD);
            this.Controls.Add(this.mibHL7OSave);
            this.Controls.Add(this.lblHL7OSave);
            this.Controls.Add(this.mibAssessDateDays);
            this.Controls.Add(this.lblAssessDateDays);
            this.Controls.Add(this.mibDDateShortStay);
            this.Controls.Add(this.lblDDateShortStay);
            this.Controls.Add(this.mibFormatAA1);
            this.Controls.Add(this.lblFormatAA1);
            this.Controls.Add(this.mibNextAssessDateDays);
            this.Controls.Add(this.lblNextAssessDateDays);
            this.Controls.Add(this.mibCopyAssessment);
            this.Controls.Add(this.lblCopyAssessment);
            this.Controls.Add(this.mibAutoProject12);
            this.Controls.Add(this.lblAutoProject12);
            this.Controls.Add(this.mibCostRIW);
            this.Controls.Add(this.lblCostRIW);
            this.Controls.Add(this.mibWorksheetCJRR);
            this.Controls.Add(this.lblWorksheetCJRR);
            this.Controls.Add(this.mibInterventionCopy);
            this.Controls.Add(this.lblInterventionCopy);
            this.Controls.Add(this.mibWorkSheet);
            this.Controls.Add(this.lblWorksheet);
            this.Controls.Add(this.mibStartwithEncounterNum);
            this.Controls.Add(this.mibOverlookCIHIEdits);
            this.Controls.Add(this.mibAutoGenerateEncounterNo);
            this.Controls.Add(this.mibNewChartPrefix);
            this.Controls.Add(this.mibLockDownDate);
            this.Controls.Add(this.mibCIHISiteNumber);
            this.Controls.Add(this.lblStartwithEncoutnerNumber);
            this.Controls.Add(this.lblEnableSearchAudit);
            this.Controls.Add(this.lblAutoGenEncounterNum);
            this.Controls.Add(this.lblNewChartPrefix);
            this.Controls.Add(this.lblLockDownDate);
            this.Controls.Add(this.lblSiteNumber);
            this.Controls.Add(this.mibWorkSheet_old);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "InstitutionSettings";
            this.Size = new System.Drawing.Size(715, 623);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSiteNumber;
        private System.Windows.Forms.Label lblLockDownDate;
        private System.Windows.Forms.Label lblNewChartPrefix;
        private System.Windows.Forms.Label lblAutoGenEncounterNum;
        private MaintenanceInputBox mibCIHISiteNumber;
        private MaintenanceInputBox mibLockDownDate;
        private MaintenanceInputBox mibNewChartPrefix;
        private MaintenanceInputBox mibAutoGenerateEncounterNo;
        private System.Windows.Forms.Label lblEnableSearchAudit;
        private System.Windows.Forms.Label lblStartwithEncoutnerNumber;
        private MaintenanceInputBox mibOverlookCIHIEdits;
        private MaintenanceInputBox mibStartwithEncounterNum;
        private MaintenanceInputBox mibWorkSheet_old;
        private System.Windows.Forms.Label lblWorksheet;
        private MaintenanceInputBox mibWorkSheet;
        private MaintenanceInputBox mibInterventionCopy;
        private System.Windows.Forms.Label lblInterventionCopy;
        private MaintenanceInputBox mibWorksheetCJRR;
        private System.Windows.Forms.Label lblWorksheetCJRR;
        private MaintenanceInputBox mibCostRIW;
        private System.Windows.Forms.Label lblCostRIW;
        private System.Windows.Forms.Label lblAutoProject12;
        private MaintenanceInputBox mibAutoProject12;
        private System.Windows.Forms.Label lblCopyAssessment;
        private MaintenanceInputBox mibCopyAssessment;
        private MaintenanceInputBox mibNextAssessDateDays;
        private System.Windows.Forms.Label lblNextAssessDateDays;
        private MaintenanceInputBox mibFormatAA1;
        private System.Windows.Forms.Label lblFormatAA1;
        private MaintenanceInputBox mibDDateShortStay;
        private System.Windows.Forms.Label lblDDateShortStay;
        private MaintenanceInputBox mibAssessDateDays;
        private System.Windows.Forms.Label lblAssessDateDays;
        private MaintenanceInputBox mibHL7OSave;
        private System.Windows.Forms.Label lblHL7OSave;
        private MaintenanceInputBox mibNoDefaultDischDAD;
        private System.Windows.Forms.Label lblNoDefaultDischDAD;
    }
}
