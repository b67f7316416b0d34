using LORLANIX.WinRecs.EditEngineControls;
namespace LORLANIX.WinRecs
{
    partial class UserProfileDAD
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblCreateDADInstitutionFile;
        private System.Windows.Forms.Label lblCreateDADSeparationFile;
        private System.Windows.Forms.Label lblImportDADCIHIErrorFile;
        private System.Windows.Forms.Label lblAutoCalcGrouper;
        private System.Windows.Forms.Label lblShowCompleteMessage;
        private System.Windows.Forms.Label lblCorrect;
        private System.Windows.Forms.Label lblSubmit;
        private System.Windows.Forms.Label lblPrint;
        private System.Windows.Forms.Label lblPurge;
        private System.Windows.Forms.Label lblDelete;
        private System.Windows.Forms.Label lblEdit;
        private System.Windows.Forms.Label lblNew;
        private System.Windows.Forms.Label lblRead;
        private MaintenanceInputBox mibRead;
        private MaintenanceInputBox mibNew;
        private MaintenanceInputBox mibEdit;
        private MaintenanceInputBox mibDelete;
        private MaintenanceInputBox mibPurge;
        private MaintenanceInputBox mibPrint;
        private MaintenanceInputBox mibCreateSubmitFile;
        private MaintenanceInputBox mibCreateCorrectionFile;
        private MaintenanceInputBox mibCreateDADInstitutionFile;
        private MaintenanceInputBox mibCreateDADSeparationFile;
        private MaintenanceInputBox mibImportDADCIHIErrorFile;
        private MaintenanceInputBox mibAutoCalcGrouper;
        private MaintenanceInputBox mibShowCompleteMessage;
        private MaintenanceInputBox mibSelectAll;
        private System.Windows.Forms.Label label1;
        private MaintenanceInputBox mibRecordClone;
        private System.Windows.Forms.Label lblRecordClone;
        private MaintenanceInputBox mibRecordProfile;
        private System.Windows.Forms.Label lblRecordProfile;
        private MaintenanceInputBox mibEditHistorical;
        private System.Windows.Forms.Label lblEditHistorical;
        private MaintenanceInputBox mibReSetSubmissions;
        private System.Windows.Forms.Label lblReSetSubmissions;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCreateDADInstitutionFile = new System.Windows.Forms.Label();
            this.lblCreateDADSeparationFile = new System.Windows.Forms.Label();
            this.lblImportDADCIHIErrorFile = new System.Windows.Forms.Label();
            this.lblAutoCalcGrouper = new System.Windows.Forms.Label();
            this.lblShowCompleteMessage = new System.Windows.Forms.Label();
            this.lblCorrect = new System.Windows.Forms.Label();
            this.lblSubmit = new System.Windows.Forms.Label();
            this.lblPrint = new System.Windows.Forms.Label();
            this.lblPurge = new System.Windows.Forms.Label();
            this.lblDelete = new System.Windows.Forms.Label();
            this.lblEdit = new System.Windows.Forms.Label();
            this.lblNew = new System.Windows.Forms.Label();
            this.lblRead = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.mibSelectAll = new MaintenanceInputBox();
            this.mibShowCompleteMessage = new MaintenanceInputBox();
            this.mibAutoCalcGrouper = new MaintenanceInputBox();
            this.mibImportDADCIHIErrorFile = new MaintenanceInputBox();
            this.mibCreateDADSeparationFile = new MaintenanceInputBox();
            this.mibCreateDADInstitutionFile = new MaintenanceInputBox();
            this.mibCreateCorrectionFile = new MaintenanceInputBox();
            this.mibCreateSubmitFile = new MaintenanceInputBox();
            this.mibPrint = new MaintenanceInputBox();
            this.mibPurge = new MaintenanceInputBox();
            this.mibDelete = new MaintenanceInputBox();
            this.mibEdit = new MaintenanceInputBox();
            this.mibNew = new MaintenanceInputBox();
            this.mibRead = new MaintenanceInputBox();
            this.mibRecordClone = new MaintenanceInputBox();
            this.lblRecordClone = new System.Windows.Forms.Label();
            this.mibRecordProfile = new MaintenanceInputBox();
            this.lblRecordProfile = new System.Windows.Forms.Label();
            this.mibEditHistorical = new MaintenanceInputBox();
            this.lblEditHistorical = new System.Windows.Forms.Label();
            this.mibReSetSubmissions = new MaintenanceInputBox();
            this.lblReSetSubmissions = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblCreateDADInstitutionFile
            // 
            this.lblCreateDADInstitutionFile.AutoSize = true;
            this.lblCreateDADInstitutionFile.Location = new System.Drawing.Point(10, 258);
            this.lblCreateDADInstitutionFile.Name = "lblCreateDADInstitutionFile";
            this.lblCreateDADInstitutionFile.Size = new System.Drawing.Size(131, 13);
            this.lblCreateDADInstitutionFile.TabIndex = 26;
            this.lblCreateDADInstitutionFile.Text = "Create DAD Institution File";
            // 
            // lblCreateDADSeparationFile
            // 
            this.lblCreateDADSeparationFile.AutoSize = true;
            this.lblCreateDADSeparationFile.Location = new System.Drawing.Point(10, 276);
            this.lblCreateDADSeparationFile.Name = "lblCreateDADSeparationFile";
            this.lblCreateDADSeparationFile.Size = new System.Drawing.Size(140, 13);
            this.lblCreateDADSeparationFile.TabIndex = 28;
            this.lblCreateDADSeparationFile.Text = "Create DAD Separation File ";
            // 
            // lblImportDADCIHIErrorFile
            // 
            this.lblImportDADCIHIErrorFile.AutoSize = true;
            this.lblImportDADCIHIErrorFile.Location = new System.Drawing.Point(10, 294);
            this.lblImportDADCIHIErrorFile.Name = "lblImportDADCIHIErrorFile";
            this.lblImportDADCIHIErrorFile.Size = new System.Drawing.Size(130, 13);
            this.lblImportDADCIHIErrorFile.TabIndex = 30;
            this.lblImportDADCIHIErrorFile.Text = "Import DAD CIHI Error File";
            // 
            // lblAutoCalcGrouper
            // 
            this.lblAutoCalcGrouper.AutoSize = true;
            this.lblAutoCalcGrouper.Location = new System.Drawing.Point(10, 222);
            this.lblAutoCalcGrouper.Name = "lblAutoCalcGrouper";
            this.lblAutoCalcGrouper.Size = new System.Drawing.Size(116, 13);
            this.lblAutoCalcGrouper.TabIndex = 22;
            this.lblAutoCalcGrouper.Text = "Auto-calculate Grouper";
            // 
            // lblShowCompleteMessage
            // 
            this.lblShowCompleteMessage.AutoSize = true;
            this.lblShowCompleteMessage.Location = new System.Drawing.Point(10, 240);
            this.lblShowCompleteMessage.Name = "lblShowCompleteMessage";
            this.lblShowCompleteMessage.Size = new System.Drawing.Size(127, 13);
            this.lblShowCompleteMessage.TabIndex = 24;
            this.lblShowCompleteMessage.Text = "Show Complete Message";
            // 
            // lblCorrect
            // 
            this.lblCorrect.AutoSize = true;
            this.lblCorrect.Location = new System.Drawing.Point(10, 168);
            this.lblCorrect.Name = "lblCorrect";
            this.lblCorrect.Size = new System.Drawing.Size(108, 13);
            this.lblCorrect.TabIndex = 16;
            this.lblCorrect.Text = "Create Correction File";
            // 
            // lblSubmit
            // 
            this.lblSubmit.AutoSize = true;
            this.lblSubmit.Location = new System.Drawing.Point(10, 150);
            this.lblSubmit.Name = "lblSubmit";
            this.lblSubmit.Size = new System.Drawing.Size(92, 13);
            this.lblSubmit.TabIndex = 14;
            this.lblSubmit.Text = "Create Submit File";
            // 
            // lblPrint
            // 
            this.lblPrint.AutoSize = true;
            this.lblPrint.Location = new System.Drawing.Point(10, 132);
            this.lblPrint.Name = "lblPrint";
            this.lblPrint.Size = new System.Drawing.Size(28, 13);
            this.lblPrint.TabIndex = 12;
            this.lblPrint.Text = "Print";
            // 
            // lblPurge
            // 
            this.lblPurge.AutoSize = true;
            this.lblPurge.Location = new System.Drawing.Point(10, 114);
            this.lblPurge.Name = "lblPurge";
            this.lblPurge.Size = new System.Drawing.Size(35, 13);
            this.lblPurge.TabIndex = 10;
            this.lblPurge.Text = "Purge";
            // 
            // lblDelete
            // 
            this.lblDelete.AutoSize = true;
            this.lblDelete.Location = new System.Drawing.Point(10, 95);
            this.lblDelete.Name = "lblDelete";
            this.lblDelete.Size = new System.Drawing.Size(38, 13);
            this.lblDelete.TabIndex = 8;
            this.lblDelete.Text = "Delete";
            // 
            // lblEdit
            // 
            this.lblEdit.AutoSize = true;
            this.lblEdit.Location = new System.Drawing.Point(10, 78);
            this.lblEdit.Name = "lblEdit";
            this.lblEdit.Size = new System.Drawing.Size(25, 13);
            this.lblEdit.TabIndex = 6;
            this.lblEdit.Text = "Edit";
            // 
            // lblNew
            // 
            this.lblNew.AutoSize = true;
            this.lblNew.Location = new System.Drawing.Point(10, 60);
            this.lblNew.Name = "lblNew";
            this.lblNew.Size = new System.Drawing.Size(29, 13);
            this.lblNew.TabIndex = 4;
            this.lblNew.Text = "New";
            // 
            // lblRead
            // 
            this.lblRead.AutoSize = true;
            this.lblRead.Location = new System.Drawing.Point(10, 42);
            this.lblRead.Name = "lblRead";
            this.lblRead.Size = new System.Drawing.Size(33, 13);
            this.lblRead.TabIndex = 2;
            this.lblRead.Text = "Read";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Select All";
            // 
            // mibSelectAll
            // 
            this.mibSelectAll.BackColor = System.Drawing.SystemColors.Window;
            this.mibSelectAll.InputText = "";
            this.mibSelectAll.Location = new System.Drawing.Point(160, 20);
            this.mibSelectAll.MaintenanceInputProperty = null;
            this.mibSelectAll.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibSelectAll.MaxLength = 0;
            this.mibSelectAll.Name = "mibSelectAll";
            this.mibSelectAll.Size = new System.Drawing.Size(15, 12);
            this.mibSelectAll.TabIndex = 1;
            this.mibSelectAll.TagText = "";
            // 
            // mibShowCompleteMessage
            // 
            this.mibShowCompleteMessage.BackColor = System.Drawing.SystemColors.Window;
            this.mibShowCompleteMessage.InputText = "";
            this.mibShowCompleteMessage.Location = new System.Drawing.Point(160, 240);
            this.mibShowCompleteMessage.MaintenanceInputProperty = null;
            this.mibShowCompleteMessage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibShowCompleteMessage.MaxLength = 0;
            this.mibShowCompleteMessage.Name = "mibShowCompleteMessage";
            this.mibShowCompleteMessage.Size = new System.Drawing.Size(15, 12);
            this.mibShowCompleteMessage.TabIndex = 25;
            this.mibShowCompleteMessage.TagText = "";
            // 
            // mibAutoCalcGrouper
            // 
            this.mibAutoCalcGrouper.BackColor = System.Drawing.SystemColors.Window;
            this.mibAutoCalcGrouper.InputText = "";
            this.mibAutoCalcGrouper.Location = new System.Drawing.Point(160, 222);
            this.mibAutoCalcGrouper.MaintenanceInputProperty = null;
            this.mibAutoCalcGrouper.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibAutoCalcGrouper.MaxLength = 0;
            this.mibAutoCalcGrouper.Name = "mibAutoCalcGrouper";
            this.mibAutoCalcGrouper.Size = new System.Drawing.Size(15, 12);
            this.mibAutoCalcGrouper.TabIndex = 23;
            this.mibAutoCalcGrouper.TagText = "";
            // 
            // mibImportDADCIHIErrorFile
            // 
            this.mibImportDADCIHIErrorFile.BackColor = System.Drawing.SystemColors.Window;
            this.mibImportDADCIHIErrorFile.InputText = "";
            this.mibImportDADCIHIErrorFile.Location = new System.Drawing.Point(160, 294);
            this.mibImportDADCIHIErrorFile.MaintenanceInputProperty = null;
            this.mibImportDADCIHIErrorFile.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibImportDADCIHIErrorFile.MaxLength = 0;
            this.mibImportDADCIHIErrorFile.Name = "mibImportDADCIHIErrorFile";
            this.mibImportDADCIHIErrorFile.Size = new System.Drawing.Size(15, 12);
            this.mibImportDADCIHIErrorFile.TabIndex = 31;
            this.mibImportDADCIHIErrorFile.TagText = "";
            // 
            // mibCreateDADSeparationFile
            // 
            this.mibCreateDADSeparationFile.BackColor = System.Drawing.SystemColors.Window;
            this.mibCreateDADSeparationFile.InputText = "";
            this.mibCreateDADSeparationFile.Location = new System.Drawing.Point(160, 276);
            this.mibCreateDADSeparationFile.MaintenanceInputProperty = null;
            this.mibCreateDADSeparationFile.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibCreateDADSeparationFile.MaxLength = 0;
            this.mibCreateDADSeparationFile.Name = "mibCreateDADSeparationFile";
            this.mibCreateDADSeparationFile.Size = new System.Drawing.Size(15, 12);
            this.mibCreateDADSeparationFile.TabIndex = 29;
            this.mibCreateDADSeparationFile.TagText = "";
            // 
            // mibCreateDADInstitutionFile
            // 
            this.mibCreateDADInstitutionFile.BackColor = System.Drawing.SystemColors.Window;
            this.mibCreateDADInstitutionFile.InputText = "";
            this.mibCreateDADInstitutionFile.Location = new System.Drawing.Point(160, 258);
            this.mibCreateDADInstitutionFile.MaintenanceInputProperty = null;
            this.mibCreateDADInstitutionFile.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibCreateDADInstitutionFile.MaxLength = 0;
            this.mibCreateDADInstitutionFile.Name = "mibCreateDADInstitutionFile";
            this.mibCreateDADInstitutionFile.Size = new System.Drawing.Size(15, 12);
            this.mibCreateDADInstitutionFile.TabIndex = 27;
            this.mibCreateDADInstitutionFile.TagText = "";
            // 
            // mibCreateCorrectionFile
            // 
            this.mibCreateCorrectionFile.BackColor = System.Drawing.SystemColors.Window;
            this.mibCreateCorrectionFile.InputText = "";
            this.mibCreateCorrectionFile.Location = new System.Drawing.Point(160, 168);
            this.mibCreateCorrectionFile.MaintenanceInputProperty = null;
            this.mibCreateCorrectionFile.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibCreateCorrectionFile.MaxLength = 0;
            this.mibCreateCorrectionFile.Name = "mibCreateCorrectionFile";
            this.mibCreateCorrectionFile.Size = new System.Drawing.Size(15, 12);
            this.mibCreateCorrectionFile.TabIndex = 17;
            this.mibCreateCorrectionFile.TagText = "";
            // 
            // mibCreateSubmitFile
            // 
            this.mibCreateSubmitFile.BackColor = System.Drawing.SystemColors.Window;
            this.mibCreateSubmitFile.InputText = "";
            this.mibCreateSubmitFile.Location = new System.Drawing.Point(160, 150);
            this.mibCreateSubmitFile.MaintenanceInputProperty = null;
            this.mibCreateSubmitFile.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibCreateSubmitFile.MaxLength = 0;
            this.mibCreateSubmitFile.Name = "mibCreateSubmitFile";
            this.mibCreateSubmitFile.Size = new System.Drawing.Size(15, 12);
            this.mibCreateSubmitFile.TabIndex = 15;
            this.mibCreateSubmitFile.TagText = "";
            // 
            // mibPrint
            // 
            this.mibPrint.BackColor = System.Drawing.SystemColors.Window;
            this.mibPrint.InputText = "";
            this.mibPrint.Location = new System.Drawing.Point(160, 132);
            this.mibPrint.MaintenanceInputProperty = null;
            this.mibPrint.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibPrint.MaxLength = 0;
            this.mibPrint.Name = "mibPrint";
            this.mibPrint.Size = new System.Drawing.Size(15, 12);
            this.mibPrint.TabIndex = 13;
            this.mibPrint.TagText = "";
            // 
            // mibPurge
            // 
            this.mibPurge.BackColor = System.Drawing.SystemColors.Window;
            this.mibPurge.InputText = "";
            this.mibPurge.Location = new System.Drawing.Point(160, 114);
            this.mibPurge.MaintenanceInputProperty = null;
            this.mibPurge.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibPurge.MaxLength = 0;
            this.mibPurge.Name = "mibPurge";
            this.mibPurge.Size = new System.Drawing.Size(15, 12);
            this.mibPurge.TabIndex = 11;
            this.mibPurge.TagText = "";
            // 
            // mibDelete
            // 
            this.mibDelete.BackColor = System.Drawing.SystemColors.Window;
            this.mibDelete.InputText = "";
            this.mibDelete.Location = new System.Drawing.Point(160, 96);
            this.mibDelete.MaintenanceInputProperty = null;
            this.mibDelete.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibDelete.MaxLength = 0;
            this.mibDelete.Name = "mibDelete";
            this.mibDelete.Size = new System.Drawing.Size(15, 12);
            this.mibDelete.TabIndex = 9;
            this.mibDelete.TagText = "";
            // 
            // mibEdit
            // 
            this.mibEdit.BackColor = System.Drawing.SystemColors.Window;
            this.mibEdit.InputText = "";
            this.mibEdit.Location = new System.Drawing.Point(160, 78);
            this.mibEdit.MaintenanceInputProperty = null;
            this.mibEdit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibEdit.MaxLength = 0;
            this.mibEdit.Name = "mibEdit";
            this.mibEdit.Size = new System.Drawing.Size(15, 12);
            this.mibEdit.TabIndex = 7;
            this.mibEdit.TagText = "";
            // 
            // mibNew
            // 
            this.mibNew.BackColor = System.Drawing.SystemColors.Window;
            this.mibNew.InputText = "";
            this.mibNew.Location = new System.Drawing.Point(160, 60);
            this.mibNew.MaintenanceInputProperty = null;
            this.mibNew.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibNew.MaxLength = 0;
            this.mibNew.Name = "mibNew";
            this.mibNew.Size = new System.Drawing.Size(15, 12);
            this.mibNew.TabIndex = 5;
            this.mibNew.TagText = "";
            // 
            // mibRead
            // 
            this.mibRead.BackColor = System.Drawing.SystemColors.Window;
            this.mibRead.InputText = "";
            this.mibRead.Location = new System.Drawing.Point(160, 42);
            this.mibRead.MaintenanceInputProperty = null;
            this.mibRead.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibRead.MaxLength = 0;
            this.mibRead.Name = "mibRead";
            this.mibRead.Size = new System.Drawing.Size(15, 12);
            this.mibRead.TabIndex = 3;
            this.mibRead.TagText = "";
            // 
            // mibRecordClone
            // 
            this.mibRecordClone.BackColor = System.Drawing.SystemColors.Window;
            this.mibRecordClone.InputText = "";
            this.mibRecordClone.Location = new System.Drawing.Point(160, 204);
            this.mibRecordClone.MaintenanceInputProperty = null;
            this.mibRecordClone.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibRecordClone.MaxLength = 0;
            this.mibRecordClone.Name = "mibRecordClone";
            this.mibRecordClone.Size = new System.Drawing.Size(15, 12);
            this.mibRecordClone.TabIndex = 21;
            this.mibRecordClone.TagText = "";
            // 
            // lblRecordClone
            // 
            this.lblRecordClone.AutoSize = true;
            this.lblRecordClone.Location = new System.Drawing.Point(10, 204);
            this.lblRecordClone.Name = "lblRecordClone";
            this.lblRecordClone.Size = new System.Drawing.Size(99, 13);
            this.lblRecordClone.TabIndex = 20;
            this.lblRecordClone.Text = "Load Record Clone";
            // 
            // mibRecordProfile
            // 
            this.mibRecordProfile.BackColor = System.Drawing.SystemColors.Window;
            this.mibRecordProfile.InputText = "";
            this.mibRecordProfile.Location = new System.Drawing.Point(160, 186);
            this.mibRecordProfile.MaintenanceInputProperty = null;
            this.mibRecordProfile.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibRecordProfile.MaxLength = 0;
            this.mibRecordProfile.Name = "mibRecordProfile";
            this.mibRecordProfile.Size = new System.Drawing.Size(15, 12);
            this.mibRecordProfile.TabIndex = 19;
            this.mibRecordProfile.TagText = "";
            // 
            // lblRecordProfile
            // 
            this.lblRecordProfile.AutoSize = true;
            this.lblRecordProfile.Location = new System.Drawing.Point(10, 186);
            this.lblRecordProfile.Name = "lblRecordProfile";
            this.lblRecordProfile.Size = new System.Drawing.Size(101, 13);
            this.lblRecordProfile.TabIndex = 18;
            this.lblRecordProfile.Text = "Load Record Profile";
            // 
            // mibEditHistorical
            // 
            this.mibEditHistorical.BackColor = System.Drawing.SystemColors.Window;
            this.mibEditHistorical.InputText = "";
            this.mibEditHistorical.Location = new System.Drawing.Point(160, 330);
            this.mibEditHistorical.MaintenanceInputProperty = null;
            this.mibEditHistorical.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibEditHistorical.MaxLength = 0;
            this.mibEditHistorical.Name = "mibEditHistorical";
            this.mibEditHistorical.Size = new System.Drawing.Size(15, 12);
            this.mibEditHistorical.TabIndex = 33;
            this.mibEditHistorical.TagText = "";
            // 
            // lblEditHistorical
            // 
            this.lblEditHistorical.AutoSize = true;
            this.lblEditHistorical.Location = new System.Drawing.Point(10, 330);
            this.lblEditHistorical.Name = "lblEditHistorical";
            this.lblEditHistorical.Size = new System.Drawing.Size(122, 13);
            this.lblEditHistorical.TabIndex = 32;
            this.lblEditHistorical.Text = "Edit Historical (pre-2013)";
            // 
            // mibReSetSubmissions
            // 
            this.mibReSetSubmissions.BackColor = System.Drawing.SystemColors.Window;
            this.mibReSetSubmissions.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.mibReSetSubmissions.InputText = "";
            this.mibReSetSubmissions.Location = new System.Drawing.Point(160, 313);
            this.mibReSetSubmissions.MaintenanceInputProperty = null;
            this.mibReSetSubmissions.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibReSetSubmissions.MaxLength = 0;
            this.mibReSetSubmissions.Name = "mibReSetSubmissions";
            this.mibReSetSubmissions.Size = new System.Drawing.Size(15, 12);
            this.mibReSetSubmissions.TabIndex = 35;
            this.mibReSetSubmissions.TagText = "";
            // 
            // lblReSetSubmissions
            // 
            this.lblReSetSubmissions.AutoSize = true;
            this.lblReSetSubmissions.Location = new System.Drawing.Point(10, 313);
            this.lblReSetSubmissions.Name = "lblReSetSubmissions";
            this.lblReSetSubmissions.Size = new System.Drawing.Size(96, 13);
            this.lblReSetSubmissions.TabIndex = 34;
            this.lblReSetSubmissions.Text = "Re-Set Corrections";
            // 
            // UserProfileDAD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.mibReSetSubmissions);
            this.Controls.Add(this.lblReSetSubmissions);
            this.Controls.Add(this.mibEditHistorical);
            this.Controls.Add(this.lblEditHistorical);
            this.Controls.Add(this.mibRecordClone);
            this.Controls.Add(this.lblRecordClone);
            this.Controls.Add(this.mibRecordProfile);
            this.Controls.Add(this.lblRecordProfile);
            this.Controls.Add(this.mibSelectAll);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mibShowCompleteMessage);
            this.Controls.Add(this.mibAutoCalcGrouper);
            this.Controls.Add(this.mibImportDADCIHIErrorFile);
            this.Controls.Add(this.mibCreateDADSeparationFile);
            this.Controls.Add(this.mibCreateDADInstitutionFile);
            this.Controls.Add(this.mibCreateCorrectionFile);
            this.Controls.Add(this.mibCreateSubmitFile);
            this.Controls.Add(this.mibPrint);
            this.Controls.Add(this.mibPurge);
            this.Controls.Add(this.mibDelete);
            this.Controls.Add(this.mibEdit);
            this.Controls.Add(this.mibNew);
            this.Controls.Add(this.mibRead);
            this.Controls.Add(this.lblPrint);
            this.Controls.Add(this.lblPurge);
            this.Controls.Add(this.lblDelete);
            this.Controls.Add(this.lblEdit);
            this.Controls.Add(this.lblNew);
            this.Controls.Add(this.lblRead);
            this.Controls.Add(this.lblCorrect);
            this.Controls.Add(this.lblSubmit);
            this.Controls.Add(this.lblShowCompleteMessage);
            this.Controls.Add(this.lblAutoCalcGrouper);
            this.Controls.Add(this.lblImportDADCIHIErrorFile);
            this.Controls.Add(this.lblCreateDADSeparationFile);
            this.Controls.Add(this.lblCreateDADInstitutionFile);
            this.Name = "UserProfileDAD";
            this.Size = new System.Drawing.Size(216, 364);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
