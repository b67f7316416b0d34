using LORLANIX.WinRecs.EditEngineControls;
#nullable disable

namespace LORLANIX.WinRecs
{
    partial class UserFilePaths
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
            lblFolioICD = new System.Windows.Forms.Label();
            mibFolioICD = new MaintenanceInputBox();
            mibFolioCCI = new MaintenanceInputBox();
            lblFolioCCI = new System.Windows.Forms.Label();
            mibReportExport = new MaintenanceInputBox();
            lblReportExportFolder = new System.Windows.Forms.Label();
            mibReportCJRR = new MaintenanceInputBox();
            lblReportCJRR = new System.Windows.Forms.Label();
            mibReportCPI = new MaintenanceInputBox();
            lblReportCPI = new System.Windows.Forms.Label();
            mibReportDAD = new MaintenanceInputBox();
            lblReportDAD = new System.Windows.Forms.Label();
            mibReportSDS = new MaintenanceInputBox();
            lblReportSDS = new System.Windows.Forms.Label();
            mibReportNACRS = new MaintenanceInputBox();
            lblReportNACRS = new System.Windows.Forms.Label();
            mibReportVALREFEN = new MaintenanceInputBox();
            lblReportVALREFEN = new System.Windows.Forms.Label();
            mibReportCCRS = new MaintenanceInputBox();
            lblReportCCRS = new System.Windows.Forms.Label();
            mibReportMHRS = new MaintenanceInputBox();
            lblReportMHRS = new System.Windows.Forms.Label();
            mibReportDEF = new MaintenanceInputBox();
            lblReportDEF = new System.Windows.Forms.Label();
            mibReportLOC = new MaintenanceInputBox();
            lblReportLOC = new System.Windows.Forms.Label();
            mibReportROI = new MaintenanceInputBox();
            lblReportROI = new System.Windows.Forms.Label();
            mibReportVH = new MaintenanceInputBox();
            lblReportVH = new System.Windows.Forms.Label();
            mibReportOCAN = new MaintenanceInputBox();
            lblReportOCAN = new System.Windows.Forms.Label();
            mibReportIRRS = new MaintenanceInputBox();
            lblReportIRRS = new System.Windows.Forms.Label();
            btnMoreICD = new System.Windows.Forms.Button();
            btnMoreCCI = new System.Windows.Forms.Button();
            btnReportExport = new System.Windows.Forms.Button();
            btnReportFolderCJRR = new System.Windows.Forms.Button();
            btnReportFolderCPI = new System.Windows.Forms.Button();
            btnReportFolderDAD = new System.Windows.Forms.Button();
            btnReportFolderSDS = new System.Windows.Forms.Button();
            btnReportFolderNACRS = new System.Windows.Forms.Button();
            btnReportFolderVALREFEN = new System.Windows.Forms.Button();
            btnReportFolderCCRS = new System.Windows.Forms.Button();
            btnReportFolderMHRS = new System.Windows.Forms.Button();
            btnReportFolderDEF = new System.Windows.Forms.Button();
            btnReportFolderLOC = new System.Windows.Forms.Button();
            btnReportFolderROI = new System.Windows.Forms.Button();
            btnReportFolderVH = new System.Windows.Forms.Button();
            btnReportFolderOCAN = new System.Windows.Forms.Button();
            btnReportFolderIRRS = new System.Windows.Forms.Button();
            btnReportFolderZENVAFEN = new System.Windows.Forms.Button();
            mibReportZENVAFEN = new MaintenanceInputBox();
            lblReportZENVAFEN = new System.Windows.Forms.Label();
            base.SuspendLayout();
            // 
            // lblFolioICD
            // 
            lblFolioICD.AutoSize = true;
            lblFolioICD.Location = new System.Drawing.Point(12, 19);
            lblFolioICD.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblFolioICD.Name = "lblFolioICD";
            lblFolioICD.Size = new System.Drawing.Size(107, 15);
            lblFolioICD.TabIndex = 1;
            lblFolioICD.Text = "Folio ICD10 CA File";
            // 
            // mibFolioICD
            // 
            mibFolioICD.BackColor = System.Drawing.SystemColors.Window;
            mibFolioICD.InputText = "";
            mibFolioICD.Location = new System.Drawing.Point(140, 15);
            mibFolioICD.MaintenanceInputProperty = null;
            mibFolioICD.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            mibFolioICD.MaxLength = 0;
            mibFolioICD.Name = "mibFolioICD";
            mibFolioICD.Size = new System.Drawing.Size(337, 23);
            mibFolioICD.TabIndex = 45;
            mibFolioICD.TagText = "";
            // 
            // mibFolioCCI
            // 
            mibFolioCCI.BackColor = System.Drawing.SystemColors.Window;
            mibFolioCCI.InputText = "";
            mibFolioCCI.Location = new System.Drawing.Point(140, 45);
            mibFolioCCI.MaintenanceInputProperty = null;
            mibFolioCCI.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            mibFolioCCI.MaxLength = 0;
            mibFolioCCI.Name = "mibFolioCCI";
            mibFolioCCI.Size = new System.Drawing.Size(337, 23);
            mibFolioCCI.TabIndex = 48;
            mibFolioCCI.TagText = "";
            // 
            // lblFolioCCI
            // 
            lblFolioCCI.AutoSize = true;
            lblFolioCCI.Location = new System.Drawing.Point(12, 49);
            lblFolioCCI.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblFolioCCI.Name = "lblFolioCCI";
            lblFolioCCI.Size = new System.Drawing.Size(110, 15);
            lblFolioCCI.TabIndex = 47;
            lblFolioCCI.Text = "Folio ICD10 CCI File";
            // 
            // mibReportExport
            // 
            mibReportExport.BackColor = System.Drawing.SystemColors.Window;
            mibReportExport.InputText = "";
            mibReportExport.Location = new System.Drawing.Point(140, 75);
            mibReportExport.MaintenanceInputProperty = null;
            mibReportExport.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            mibReportExport.MaxLength = 0;
            mibReportExport.Name = "mibReportExport";
            mibReportExport.Size = new System.Drawing.Size(337, 23);
            mibReportExport.TabIndex = 50;
            mibReportExport.TagText = "";
            // 
            // lblReportExportFolder
            // 
            lblReportExportFolder.AutoSize = true;
            lblReportExportFolder.Location = new System.Drawing.Point(12, 79);
            lblReportExportFolder.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblReportExportFolder.Name = "lblReportExportFolder";
            lblReportExportFolder.Size = new System.Drawing.Size(114, 15);
            lblReportExportFolder.TabIndex = 49;
            lblReportExportFolder.Text = "Report Export Folder";
            // 
            // mibReportCJRR
            // 
            mibReportCJRR.BackColor = System.Drawing.SystemColors.Window;
            mibReportCJRR.InputText = "";
            mibReportCJRR.Location = new System.Drawing.Point(140, 105);
            mibReportCJRR.MaintenanceInputProperty = null;
            mibReportCJRR.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            mibReportCJRR.MaxLength = 0;
            mibReportCJRR.Name = "mibReportCJRR";
            mibReportCJRR.Size = new System.Drawing.Size(337, 23);
            mibReportCJRR.TabIndex = 98;
            mibReportCJRR.TagText = "";
            mibReportCJRR.Visible = false;
            // 
            // lblReportCJRR
            // 
            lblReportCJRR.AutoSize = true;
            lblReportCJRR.Location = new System.Drawing.Point(12, 109);
            lblReportCJRR.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblReportCJRR.Name = "lblReportCJRR";
            lblReportCJRR.Size = new System.Drawing.Size(107, 15);
            lblReportCJRR.TabIndex = 51;
            lblReportCJRR.Text = "CJRR Report Folder";
            lblReportCJRR.Visible = false;
            // 
            // mibReportCPI
            // 
            mibReportCPI.BackColor = System.Drawing.SystemColors.Window;
            mibReportCPI.InputText = "";
            mibReportCPI.Location = new System.Drawing.Point(140, 135);
            mibReportCPI.MaintenanceInputProperty = null;
            mibReportCPI.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            mibReportCPI.MaxLength = 0;
            mibReportCPI.Name = "mibReportCPI";
            mibReportCPI.Size = new System.Drawing.Size(337, 23);
            mibReportCPI.TabIndex = 54;
            mibReportCPI.TagText = "";
            mibReportCPI.Visible = false;
            // 
            // lblReportCPI
            // 
            lblReportCPI.AutoSize = true;
            lblReportCPI.Location = new System.Drawing.Point(12, 139);
            lblReportCPI.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblReportCPI.Name = "lblReportCPI";
            lblReportCPI.Size = new System.Drawing.Size(99, 15);
            lblReportCPI.TabIndex = 53;
            lblReportCPI.Text = "CPI Report Folder";
            lblReportCPI.Visible = false;
            // 
            // mibReportDAD
            // 
            mibReportDAD.BackColor = System.Drawing.SystemColors.Window;
            mibReportDAD.InputText = "";
            mibReportDAD.Location = new System.Drawing.Point(140, 165);
            mibReportDAD.MaintenanceInputProperty = null;
            mibReportDAD.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            mibReportDAD.MaxLength = 0;
            mibReportDAD.Name = "mibReportDAD";
            mibReportDAD.Size = new System.Drawing.Size(337, 23);
            mibReportDAD.TabIndex = 59;
            mibReportDAD.TagText = "";
            mibReportDAD.Visible = false;
            // 
            // lblReportDAD
            // 
            lblReportDAD.AutoSize = true;
            lblReportDAD.Location = new System.Drawing.Point(12, 169);
            lblReportDAD.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblReportDAD.Name = "lblReportDAD";
            lblReportDAD.Size = new System.Drawing.Size(105, 15);
            lblReportDAD.TabIndex = 55;
            lblReportDAD.Text = "DAD Report Folder";
            lblReportDAD.Visible = false;
            // 
            // mibReportSDS
            // 
            mibReportSDS.BackColor = System.Drawing.SystemColors.Window;
            mibReportSDS.InputText = "";
            mibReportSDS.Location = new System.Drawing.Point(140, 195);
            mibReportSDS.MaintenanceInputProperty = null;
            mibReportSDS.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            mibReportSDS.MaxLength = 0;
            mibReportSDS.Name = "mibReportSDS";
            mibReportSDS.Size = new System.Drawing.Size(337, 23);
            mibReportSDS.TabIndex = 60;
            mibReportSDS.TagText = "";
            mibReportSDS.Visible = false;
            // 
            // lblReportSDS
            // 
            lblReportSDS.AutoSize = true;
            lblReportSDS.Location = new System.Drawing.Point(12, 199);
            lblReportSDS.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblReportSDS.Name = "lblReportSDS";
            lblReportSDS.Size = new System.Drawing.Size(101, 15);
            lblReportSDS.TabIndex = 57;
            lblReportSDS.Text = "SDS Report Folder";
            lblReportSDS.Visible = false;
            // 
            // mibReportNACRS
            // 
            mibReportNACRS.BackColor = System.Drawing.SystemColors.Window;
            mibReportNACRS.InputText = "";
            mibReportNACRS.Location = new System.Drawing.Point(140, 225);
            mibReportNACRS.MaintenanceInputProperty = null;
            mibReportNACRS.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            mibReportNACRS.MaxLength = 0;
            mibReportNACRS.Name = "mibReportNACRS";
            mibReportNACRS.Size = new System.Drawing.Size(337, 23);
            mibReportNACRS.TabIndex = 61;
            mibReportNACRS.TagText = "";
            mibReportNACRS.Visible = false;
            // 
            // lblReportNACRS
            // 
            lblReportNACRS.AutoSize = true;
            lblReportNACRS.Location = new System.Drawing.Point(12, 229);
            lblReportNACRS.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblReportNACRS.Name = "lblReportNACRS";
            lblReportNACRS.Size = new System.Drawing.Size(119, 15);
            lblReportNACRS.TabIndex = 59;
            lblReportNACRS.Text = "NACRS Report Folder";
            lblReportNACRS.Visible = false;
            // 
            // mibReportVALREFEN
            // 
            mibReportVALREFEN.BackColor = System.Drawing.SystemColors.Window;
            mibReportVALREFEN.InputText = "";
            mibReportVALREFEN.Location = new System.Drawing.Point(140, 255);
            mibReportVALREFEN.MaintenanceInputProperty = null;
            mibReportVALREFEN.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            mibReportVALREFEN.MaxLength = 0;
            mibReportVALREFEN.Name = "mibReportVALREFEN";
            mibReportVALREFEN.Size = new System.Drawing.Size(337, 23);
            mibReportVALREFEN.TabIndex = 63;
            mibReportVALREFEN.TagText = "";
            mibReportVALREFEN.Visible = false;
            // 
            // lblReportVALREFEN
            // 
            lblReportVALREFEN.AutoSize = true;
            lblReportVALREFEN.Location = new System.Drawing.Point(12, 259);
            lblReportVALREFEN.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblReportVALREFEN.Name = "lblReportVALREFEN";
            lblReportVALREFEN.Size = new System.Drawing.Size(103, 15);
            lblReportVALREFEN.TabIndex = 61;
            lblReportVALREFEN.Text = "VALREFEN Report Folder";
            lblReportVALREFEN.Visible = false;
            // 
            // mibReportCCRS
            // 
            mibReportCCRS.BackColor = System.Drawing.SystemColors.Window;
            mibReportCCRS.InputText = "";
            mibReportCCRS.Location = new System.Drawing.Point(140, 285);
            mibReportCCRS.MaintenanceInputProperty = null;
            mibReportCCRS.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            mibReportCCRS.MaxLength = 0;
            mibReportCCRS.Name = "mibReportCCRS";
            mibReportCCRS.Size = new System.Drawing.Size(337, 23);
            mibReportCCRS.TabIndex = 64;
            mibReportCCRS.TagText = "";
            mibReportCCRS.Visible = false;
            // 
            // lblReportCCRS
            // 
            lblReportCCRS.AutoSize = true;
            lblReportCCRS.Location = new System.Drawing.Point(12, 289);
            lblReportCCRS.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblReportCCRS.Name = "lblReportCCRS";
            lblReportCCRS.Size = new System.Drawing.Size(110, 15);
            lblReportCCRS.TabIndex = 63;
            lblReportCCRS.Text = "CCRS Report Folder";
            lblReportCCRS.Visible = false;
            // 
            // mibReportMHRS
            // 
            mibReportMHRS.BackColor = System.Drawing.SystemColors.Window;
            mibReportMHRS.InputText = "";
            mibReportMHRS.Location = new System.Drawing.Point(140, 315);
            mibReportMHRS.MaintenanceInputProperty = null;
            mibReportMHRS.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            mibReportMHRS.MaxLength = 0;
            mibReportMHRS.Name = "mibReportMHRS";
            mibReportMHRS.Size = new System.Drawing.Size(337, 23);
            mibReportMHRS.TabIndex = 66;
            mibReportMHRS.TagText = "";
            mibReportMHRS.Visible = false;
            // 
            // lblReportMHRS
            // 
            lblReportMHRS.AutoSize = true;
            lblReportMHRS.Location = new System.Drawing.Point(12, 319);
            lblReportMHRS.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblReportMHRS.Name = "lblReportMHRS";
            lblReportMHRS.Size = new System.Drawing.Size(114, 15);
            lblReportMHRS.TabIndex = 65;
            lblReportMHRS.Text = "MHRS Report Folder";
            lblReportMHRS.Visible = false;
            // 
            // mibReportDEF
            // 
            mibReportDEF.BackColor = System.Drawing.SystemColors.Window;
            mibReportDEF.InputText = "";
            mibReportDEF.Location = new System.Drawing.Point(140, 345);
            mibReportDEF.MaintenanceInputProperty = null;
            mibReportDEF.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            mibReportDEF.MaxLength = 0;
            mibReportDEF.Name = "mibReportDEF";
            mibReportDEF.Size = new System.Drawing.Size(337, 23);
            mibReportDEF.TabIndex = 56;
            mibReportDEF.TagText = "";
            mibReportDEF.Visible = false;
            // 
            // lblReportDEF
            // 
            lblReportDEF.AutoSize = true;
            lblReportDEF.Location = new System.Drawing.Point(12, 349);
            lblReportDEF.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblReportDEF.Name = "lblReportDEF";
            lblReportDEF.Size = new System.Drawing.Size(101, 15);
            lblReportDEF.TabIndex = 67;
            lblReportDEF.Text = "DEF Report Folder";
            lblReportDEF.Visible = false;
            // 
            // mibReportLOC
            // 
            mibReportLOC.BackColor = System.Drawing.SystemColors.Window;
            mibReportLOC.InputText = "";
            mibReportLOC.Location = new System.Drawing.Point(140, 375);
            mibReportLOC.MaintenanceInputProperty = null;
            mibReportLOC.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            mibReportLOC.MaxLength = 0;
            mibReportLOC.Name = "mibReportLOC";
            mibReportLOC.Size = new System.Drawing.Size(337, 23);
            mibReportLOC.TabIndex = 57;
            mibReportLOC.TagText = "";
            mibReportLOC.Visible = false;
            // 
            // lblReportLOC
            // 
            lblReportLOC.AutoSize = true;
            lblReportLOC.Location = new System.Drawing.Point(12, 379);
            lblReportLOC.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblReportLOC.Name = "lblReportLOC";
            lblReportLOC.Size = new System.Drawing.Size(104, 15);
            lblReportLOC.TabIndex = 69;
            lblReportLOC.Text = "LOC Report Folder";
            lblReportLOC.Visible = false;
            // 
            // mibReportROI
            // 
            mibReportROI.BackColor = System.Drawing.SystemColors.Window;
            mibReportROI.InputText = "";
            mibReportROI.Location = new System.Drawing.Point(140, 405);
            mibReportROI.MaintenanceInputProperty = null;
            mibReportROI.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            mibReportROI.MaxLength = 0;
            mibReportROI.Name = "mibReportROI";
            mibReportROI.Size = new System.Drawing.Size(337, 23);
            mibReportROI.TabIndex = 58;
            mibReportROI.TagText = "";
            mibReportROI.Visible = false;
            // 
            // lblReportROI
            // 
            lblReportROI.AutoSize = true;
            lblReportROI.Location = new System.Drawing.Point(12, 409);
            lblReportROI.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblReportROI.Name = "lblReportROI";
            lblReportROI.Size = new System.Drawing.Size(100, 15);
            lblReportROI.TabIndex = 71;
            lblReportROI.Text = "ROI Report Folder";
            lblReportROI.Visible = false;
            // 
            // mibReportVH
            // 
            mibReportVH.BackColor = System.Drawing.SystemColors.Window;
            mibReportVH.InputText = "";
            mibReportVH.Location = new System.Drawing.Point(140, 435);
            mibReportVH.MaintenanceInputProperty = null;
            mibReportVH.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            mibReportVH.MaxLength = 0;
            mibReportVH.Name = "mibReportVH";
            mibReportVH.Size = new System.Drawing.Size(337, 23);
            mibReportVH.TabIndex = 55;
            mibReportVH.TagText = "";
            mibReportVH.Visible = false;
            // 
            // lblReportVH
            // 
            lblReportVH.AutoSize = true;
            lblReportVH.Location = new System.Drawing.Point(12, 439);
            lblReportVH.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblReportVH.Name = "lblReportVH";
            lblReportVH.Size = new System.Drawing.Size(97, 15);
            lblReportVH.TabIndex = 73;
            lblReportVH.Text = "VH Report Folder";
            lblReportVH.Visible = false;
            // 
            // mibReportOCAN
            // 
            mibReportOCAN.BackColor = System.Drawing.SystemColors.Window;
            mibReportOCAN.InputText = "";
            mibReportOCAN.Location = new System.Drawing.Point(140, 465);
            mibReportOCAN.MaintenanceInputProperty = null;
            mibReportOCAN.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            mibReportOCAN.MaxLength = 0;
            mibReportOCAN.Name = "mibReportOCAN";
            mibReportOCAN.Size = new System.Drawing.Size(337, 23);
            mibReportOCAN.TabIndex = 76;
            mibReportOCAN.TagText = "";
            mibReportOCAN.Visible = false;
            // 
            // lblReportOCAN
            // 
            lblReportOCAN.AutoSize = true;
            lblReportOCAN.Location = new System.Drawing.Point(12, 469);
            lblReportOCAN.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblReportOCAN.Name = "lblReportOCAN";
            lblReportOCAN.Size = new System.Drawing.Size(115, 15);
            lblReportOCAN.TabIndex = 75;
            lblReportOCAN.Text = "OCAN Report Folder";
            lblReportOCAN.Visible = false;
            // 
            // mibReportIRRS
            // 
            mibReportIRRS.BackColor = System.Drawing.SystemColors.Window;
            mibReportIRRS.InputText = "";
            mibReportIRRS.Location = new System.Drawing.Point(140, 495);
            mibReportIRRS.MaintenanceInputProperty = null;
            mibReportIRRS.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            mibReportIRRS.MaxLength = 0;
            mibReportIRRS.Name = "mibReportIRRS";
            mibReportIRRS.Size = new System.Drawing.Size(337, 23);
            mibReportIRRS.TabIndex = 78;
            mibReportIRRS.TagText = "";
            mibReportIRRS.Visible = false;
            // 
            // lblReportIRRS
            // 
            lblReportIRRS.AutoSize = true;
            lblReportIRRS.Location = new System.Drawing.Point(12, 499);
            lblReportIRRS.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblReportIRRS.Name = "lblReportIRRS";
            lblReportIRRS.Size = new System.Drawing.Size(104, 15);
            lblReportIRRS.TabIndex = 77;
            lblReportIRRS.Text = "IRRS Report Folder";
            lblReportIRRS.Visible = false;
            // 
            // btnMoreICD
            // 
            btnMoreICD.Location = new System.Drawing.Point(486, 15);
            btnMoreICD.Name = "btnMoreICD";
            btnMoreICD.Size = new System.Drawing.Size(29, 23);
            btnMoreICD.TabIndex = 79;
            btnMoreICD.Text = "...";
            btnMoreICD.UseVisualStyleBackColor = true;

            btnMoreCCI.Location = new System.Drawing.Point(486, 45);
            btnMoreCCI.Name = "btnMoreCCI";
            btnMoreCCI.Size = new System.Drawing.Size(29, 23);
            btnMoreCCI.TabIndex = 80;
            btnMoreCCI.Text = "...";
            btnMoreCCI.UseVisualStyleBackColor = true;

            btnReportExport.Location = new System.Drawing.Point(486, 75);
            btnReportExport.Name = "btnReportExport";
            btnReportExport.Size = new System.Drawing.Size(29, 23);
            btnReportExport.TabIndex = 81;
            btnReportExport.Text = "...";
            btnReportExport.UseVisualStyleBackColor = true;

            btnReportFolderCJRR.Location = new System.Drawing.Point(486, 105);
            btnReportFolderCJRR.Name = "btnReportFolderCJRR";
            btnReportFolderCJRR.Size = new System.Drawing.Size(29, 23);
            btnReportFolderCJRR.TabIndex = 82;
            btnReportFolderCJRR.Text = "...";
            btnReportFolderCJRR.UseVisualStyleBackColor = true;
            btnReportFolderCJRR.Visible = false;

            btnReportFolderCPI.Location = new System.Drawing.Point(486, 135);
            btnReportFolderCPI.Name = "btnReportFolderCPI";
            btnReportFolderCPI.Size = new System.Drawing.Size(29, 23);
            btnReportFolderCPI.TabIndex = 83;
            btnReportFolderCPI.Text = "...";
            btnReportFolderCPI.UseVisualStyleBackColor = true;
            btnReportFolderCPI.Visible = false;

            btnReportFolderDAD.Location = new System.Drawing.Point(486, 165);
            btnReportFolderDAD.Name = "btnReportFolderDAD";
            btnReportFolderDAD.Size = new System.Drawing.Size(29, 23);
            btnReportFolderDAD.TabIndex = 84;
            btnReportFolderDAD.Text = "...";
            btnReportFolderDAD.UseVisualStyleBackColor = true;
            btnReportFolderDAD.Visible = false;

            btnReportFolderSDS.Location = new System.Drawing.Point(486, 195);
            btnReportFolderSDS.Name = "btnReportFolderSDS";
            btnReportFolderSDS.Size = new System.Drawing.Size(29, 23);
            btnReportFolderSDS.TabIndex = 85;
            btnReportFolderSDS.Text = "...";
            btnReportFolderSDS.UseVisualStyleBackColor = true;
            btnReportFolderSDS.Visible = false;

            btnReportFolderNACRS.Location = new System.Drawing.Point(486, 225);
            btnReportFolderNACRS.Name = "btnReportFolderNACRS";
            btnReportFolderNACRS.Size = new System.Drawing.Size(29, 23);
            btnReportFolderNACRS.TabIndex = 86;
            btnReportFolderNACRS.Text = "...";
            btnReportFolderNACRS.UseVisualStyleBackColor = true;
            btnReportFolderNACRS.Visible = false;

            btnReportFolderVALREFEN.Location = new System.Drawing.Point(486, 255);
            btnReportFolderVALREFEN.Name = "btnReportFolderVALREFEN";
            btnReportFolderVALREFEN.Size = new System.Drawing.Size(29, 23);
            btnReportFolderVALREFEN.TabIndex = 87;
            btnReportFolderVALREFEN.Text = "...";
            btnReportFolderVALREFEN.UseVisualStyleBackColor = true;
            btnReportFolderVALREFEN.Visible = false;

            btnReportFolderCCRS.Location = new System.Drawing.Point(486, 285);
            btnReportFolderCCRS.Name = "btnReportFolderCCRS";
            btnReportFolderCCRS.Size = new System.Drawing.Size(29, 23);
            btnReportFolderCCRS.TabIndex = 88;
            btnReportFolderCCRS.Text = "...";
            btnReportFolderCCRS.UseVisualStyleBackColor = true;
            btnReportFolderCCRS.Visible = false;

            btnReportFolderMHRS.Location = new System.Drawing.Point(486, 315);
            btnReportFolderMHRS.Name = "btnReportFolderMHRS";
            btnReportFolderMHRS.Size = new System.Drawing.Size(29, 23);
            btnReportFolderMHRS.TabIndex = 89;
            btnReportFolderMHRS.Text = "...";
            btnReportFolderMHRS.UseVisualStyleBackColor = true;
            btnReportFolderMHRS.Visible = false;

            btnReportFolderDEF.Location = new System.Drawing.Point(486, 345);
            btnReportFolderDEF.Name = "btnReportFolderDEF";
            btnReportFolderDEF.Size = new System.Drawing.Size(29, 23);
            btnReportFolderDEF.TabIndex = 90;
            btnReportFolderDEF.Text = "...";
            btnReportFolderDEF.UseVisualStyleBackColor = true;
            btnReportFolderDEF.Visible = false;

            btnReportFolderLOC.Location = new System.Drawing.Point(486, 375);
            btnReportFolderLOC.Name = "btnReportFolderLOC";
            btnReportFolderLOC.Size = new System.Drawing.Size(29, 23);
            btnReportFolderLOC.TabIndex = 91;
            btnReportFolderLOC.Text = "...";
            btnReportFolderLOC.UseVisualStyleBackColor = true;
            btnReportFolderLOC.Visible = false;

            btnReportFolderROI.Location = new System.Drawing.Point(486, 405);
            btnReportFolderROI.Name = "btnReportFolderROI";
            btnReportFolderROI.Size = new System.Drawing.Size(29, 23);
            btnReportFolderROI.TabIndex = 92;
            btnReportFolderROI.Text = "...";
            btnReportFolderROI.UseVisualStyleBackColor = true;
            btnReportFolderROI.Visible = false;

            btnReportFolderVH.Location = new System.Drawing.Point(486, 435);
            btnReportFolderVH.Name = "btnReportFolderVH";
            btnReportFolderVH.Size = new System.Drawing.Size(29, 23);
            btnReportFolderVH.TabIndex = 93;
            btnReportFolderVH.Text = "...";
            btnReportFolderVH.UseVisualStyleBackColor = true;
            btnReportFolderVH.Visible = false;

            btnReportFolderOCAN.Location = new System.Drawing.Point(486, 465);
            btnReportFolderOCAN.Name = "btnReportFolderOCAN";
            btnReportFolderOCAN.Size = new System.Drawing.Size(29, 23);
            btnReportFolderOCAN.TabIndex = 94;
            btnReportFolderOCAN.Text = "...";
            btnReportFolderOCAN.UseVisualStyleBackColor = true;
            btnReportFolderOCAN.Visible = false;

            btnReportFolderIRRS.Location = new System.Drawing.Point(486, 495);
            btnReportFolderIRRS.Name = "btnReportFolderIRRS";
            btnReportFolderIRRS.Size = new System.Drawing.Size(29, 23);
            btnReportFolderIRRS.TabIndex = 95;
            btnReportFolderIRRS.Text = "...";
            btnReportFolderIRRS.UseVisualStyleBackColor = true;
            btnReportFolderIRRS.Visible = false;

            btnReportFolderZENVAFEN.Location = new System.Drawing.Point(486, 524);
            btnReportFolderZENVAFEN.Name = "btnReportFolderZENVAFEN";
            btnReportFolderZENVAFEN.Size = new System.Drawing.Size(29, 23);
            btnReportFolderZENVAFEN.TabIndex = 98;
            btnReportFolderZENVAFEN.Text = "...";
            btnReportFolderZENVAFEN.UseVisualStyleBackColor = true;
            btnReportFolderZENVAFEN.Visible = false;
            // 
            // mibReportZENVAFEN
            // 
            mibReportZENVAFEN.BackColor = System.Drawing.SystemColors.Window;
            mibReportZENVAFEN.InputText = "";
            mibReportZENVAFEN.Location = new System.Drawing.Point(140, 524);
            mibReportZENVAFEN.MaintenanceInputProperty = null;
            mibReportZENVAFEN.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            mibReportZENVAFEN.MaxLength = 0;
            mibReportZENVAFEN.Name = "mibReportZENVAFEN";
            mibReportZENVAFEN.Size = new System.Drawing.Size(337, 23);
            mibReportZENVAFEN.TabIndex = 62;
            mibReportZENVAFEN.TagText = "";
            mibReportZENVAFEN.Visible = false;
            // 
            // lblReportZENVAFEN
            // 
            lblReportZENVAFEN.AutoSize = true;
            lblReportZENVAFEN.Location = new System.Drawing.Point(12, 528);
            lblReportZENVAFEN.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblReportZENVAFEN.Name = "lblReportZENVAFEN";
            lblReportZENVAFEN.Size = new System.Drawing.Size(108, 15);
            lblReportZENVAFEN.TabIndex = 96;
            lblReportZENVAFEN.Text = "ZENVAFEN Report Folder";
            lblReportZENVAFEN.Visible = false;
            // 
            // UserFilePaths
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(btnReportFolderZENVAFEN);
            Controls.Add(mibReportZENVAFEN);
            Controls.Add(lblReportZENVAFEN);
            Controls.Add(btnReportFolderIRRS);
            Controls.Add(btnReportFolderOCAN);
            Controls.Add(btnReportFolderVH);
            Controls.Add(btnReportFolderROI);
            Controls.Add(btnReportFolderLOC);
            Controls.Add(btnReportFolderDEF);
            Controls.Add(btnReportFolderMHRS);
            Controls.Add(btnReportFolderCCRS);
            Controls.Add(btnReportFolderVALREFEN);
            Controls.Add(btnReportFolderNACRS);
            Controls.Add(btnReportFolderSDS);
            Controls.Add(btnReportFolderDAD);
            Controls.Add(btnReportFolderCPI);
            Controls.Add(btnReportFolderCJRR);
            Controls.Add(btnReportExport);
            Controls.Add(btnMoreCCI);
            Controls.Add(btnMoreICD);
            Controls.Add(mibReportIRRS);
            Controls.Add(lblReportIRRS);
            Controls.Add(mibReportOCAN);
            Controls.Add(lblReportOCAN);
            Controls.Add(mibReportVH);
            Controls.Add(lblReportVH);
            Controls.Add(mibReportROI);
            Controls.Add(lblReportROI);
            Controls.Add(mibReportLOC);
            Controls.Add(lblReportLOC);
            Controls.Add(mibReportDEF);
            Controls.Add(lblReportDEF);
            Controls.Add(mibReportMHRS);
            Controls.Add(lblReportMHRS);
            Controls.Add(mibReportCCRS);
            Controls.Add(lblReportCCRS);
            Controls.Add(mibReportVALREFEN);
            Controls.Add(lblReportVALREFEN);
            Controls.Add(mibReportNACRS);
            Controls.Add(lblReportNACRS);
            Controls.Add(mibReportSDS);
            Controls.Add(lblReportSDS);
            Controls.Add(mibReportDAD);
            Controls.Add(lblReportDAD);
            Controls.Add(mibReportCPI);
            Controls.Add(lblReportCPI);
            Controls.Add(mibReportCJRR);
            Controls.Add(lblReportCJRR);
            Controls.Add(mibReportExport);
            Controls.Add(lblReportExportFolder);
            Controls.Add(mibFolioCCI);
            Controls.Add(lblFolioCCI);
            Controls.Add(mibFolioICD);
            Controls.Add(lblFolioICD);
            Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            Name = "UserFilePaths";
            Size = new System.Drawing.Size(649, 567);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblFolioICD;
        private MaintenanceInputBox mibFolioICD;
        private MaintenanceInputBox mibFolioCCI;
        private System.Windows.Forms.Label lblFolioCCI;
        private MaintenanceInputBox mibReportExport;
        private System.Windows.Forms.Label lblReportExportFolder;
        private MaintenanceInputBox mibReportCJRR;
        private System.Windows.Forms.Label lblReportCJRR;
        private MaintenanceInputBox mibReportCPI;
        private System.Windows.Forms.Label lblReportCPI;
        private MaintenanceInputBox mibReportDAD;
        private System.Windows.Forms.Label lblReportDAD;
        private MaintenanceInputBox mibReportSDS;
        private System.Windows.Forms.Label lblReportSDS;
        private MaintenanceInputBox mibReportNACRS;
        private System.Windows.Forms.Label lblReportNACRS;
        private MaintenanceInputBox mibReportVALREFEN;
        private System.Windows.Forms.Label lblReportVALREFEN;
        private MaintenanceInputBox mibReportCCRS;
        private System.Windows.Forms.Label lblReportCCRS;
        private MaintenanceInputBox mibReportMHRS;
        private System.Windows.Forms.Label lblReportMHRS;
        private MaintenanceInputBox mibReportDEF;
        private System.Windows.Forms.Label lblReportDEF;
        private MaintenanceInputBox mibReportLOC;
        private System.Windows.Forms.Label lblReportLOC;
        private MaintenanceInputBox mibReportROI;
        private System.Windows.Forms.Label lblReportROI;
        private MaintenanceInputBox mibReportVH;
        private System.Windows.Forms.Label lblReportVH;
        private MaintenanceInputBox mibReportOCAN;
        private System.Windows.Forms.Label lblReportOCAN;
        private MaintenanceInputBox mibReportIRRS;
        private System.Windows.Forms.Label lblReportIRRS;
        private System.Windows.Forms.Button btnMoreICD;
        private System.Windows.Forms.Button btnMoreCCI;
        private System.Windows.Forms.Button btnReportExport;
        private System.Windows.Forms.Button btnReportFolderCJRR;
        private System.Windows.Forms.Button btnReportFolderCPI;
        private System.Windows.Forms.Button btnReportFolderDAD;
        private System.Windows.Forms.Button btnReportFolderSDS;
        private System.Windows.Forms.Button btnReportFolderNACRS;
        private System.Windows.Forms.Button btnReportFolderVALREFEN;
        private System.Windows.Forms.Button btnReportFolderCCRS;
        private System.Windows.Forms.Button btnReportFolderMHRS;
        private System.Windows.Forms.Button btnReportFolderDEF;
        private System.Windows.Forms.Button btnReportFolderLOC;
        private System.Windows.Forms.Button btnReportFolderROI;
        private System.Windows.Forms.Button btnReportFolderVH;
        private System.Windows.Forms.Button btnReportFolderOCAN;
        private System.Windows.Forms.Button btnReportFolderIRRS;
        private System.Windows.Forms.Button btnReportFolderZENVAFEN;
        private MaintenanceInputBox mibReportZENVAFEN;
        private System.Windows.Forms.Label lblReportZENVAFEN;
    }
}
