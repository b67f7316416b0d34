using LORLANIX.WinRecs.EditEngineControls;
namespace LORLANIX.WinRecs
{
    partial class UserProfileCJRR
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
            this.lblReSetSubmissions = new System.Windows.Forms.Label();
            this.lblShowCompleteMessage = new System.Windows.Forms.Label();
            this.lblCreate = new System.Windows.Forms.Label();
            this.lblSubmit = new System.Windows.Forms.Label();
            this.lblPrint = new System.Windows.Forms.Label();
            this.lblPurge = new System.Windows.Forms.Label();
            this.lblDelete = new System.Windows.Forms.Label();
            this.lblEdit = new System.Windows.Forms.Label();
            this.lblNew = new System.Windows.Forms.Label();
            this.lblRead = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.mibShowCompleteMessage = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibReSetSubmission = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibCreateCorrectionFile = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibCreateSubmitFile = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibPrint = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibPurge = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibDelete = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibEdit = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibNew = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibRead = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibSelectAll = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibRecordClone = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblRecordClone = new System.Windows.Forms.Label();
            this.mibRecordProfile = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblRecordProfile = new System.Windows.Forms.Label();
            this.mibEditHistorical = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblEditHistorical = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblReSetSubmissions
            // 
            this.lblReSetSubmissions.AutoSize = true;
            this.lblReSetSubmissions.Location = new System.Drawing.Point(15, 371);
            this.lblReSetSubmissions.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblReSetSubmissions.Name = "lblReSetSubmissions";
            this.lblReSetSubmissions.Size = new System.Drawing.Size(154, 20);
            this.lblReSetSubmissions.TabIndex = 18;
            this.lblReSetSubmissions.Text = "Re-Set Submissions";
            // 
            // lblShowCompleteMessage
            // 
            this.lblShowCompleteMessage.AutoSize = true;
            this.lblShowCompleteMessage.Location = new System.Drawing.Point(15, 343);
            this.lblShowCompleteMessage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblShowCompleteMessage.Name = "lblShowCompleteMessage";
            this.lblShowCompleteMessage.Size = new System.Drawing.Size(190, 20);
            this.lblShowCompleteMessage.TabIndex = 20;
            this.lblShowCompleteMessage.Text = "Show Complete Message";
            // 
            // lblCreate
            // 
            this.lblCreate.AutoSize = true;
            this.lblCreate.Location = new System.Drawing.Point(15, 260);
            this.lblCreate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCreate.Name = "lblCreate";
            this.lblCreate.Size = new System.Drawing.Size(163, 20);
            this.lblCreate.TabIndex = 16;
            this.lblCreate.Text = "Create Correction File";
            this.lblCreate.Visible = false;
            // 
            // lblSubmit
            // 
            this.lblSubmit.AutoSize = true;
            this.lblSubmit.Location = new System.Drawing.Point(15, 232);
            this.lblSubmit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSubmit.Name = "lblSubmit";
            this.lblSubmit.Size = new System.Drawing.Size(140, 20);
            this.lblSubmit.TabIndex = 14;
            this.lblSubmit.Text = "Create Submit File";
            // 
            // lblPrint
            // 
            this.lblPrint.AutoSize = true;
            this.lblPrint.Location = new System.Drawing.Point(15, 205);
            this.lblPrint.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPrint.Name = "lblPrint";
            this.lblPrint.Size = new System.Drawing.Size(41, 20);
            this.lblPrint.TabIndex = 12;
            this.lblPrint.Text = "Print";
            // 
            // lblPurge
            // 
            this.lblPurge.AutoSize = true;
            this.lblPurge.Location = new System.Drawing.Point(15, 177);
            this.lblPurge.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPurge.Name = "lblPurge";
            this.lblPurge.Size = new System.Drawing.Size(51, 20);
            this.lblPurge.TabIndex = 10;
            this.lblPurge.Text = "Purge";
            // 
            // lblDelete
            // 
            this.lblDelete.AutoSize = true;
            this.lblDelete.Location = new System.Drawing.Point(15, 149);
            this.lblDelete.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDelete.Name = "lblDelete";
            this.lblDelete.Size = new System.Drawing.Size(56, 20);
            this.lblDelete.TabIndex = 8;
            this.lblDelete.Text = "Delete";
            // 
            // lblEdit
            // 
            this.lblEdit.AutoSize = true;
            this.lblEdit.Location = new System.Drawing.Point(15, 122);
            this.lblEdit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEdit.Name = "lblEdit";
            this.lblEdit.Size = new System.Drawing.Size(37, 20);
            this.lblEdit.TabIndex = 6;
            this.lblEdit.Text = "Edit";
            // 
            // lblNew
            // 
            this.lblNew.AutoSize = true;
            this.lblNew.Location = new System.Drawing.Point(15, 94);
            this.lblNew.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNew.Name = "lblNew";
            this.lblNew.Size = new System.Drawing.Size(40, 20);
            this.lblNew.TabIndex = 4;
            this.lblNew.Text = "New";
            // 
            // lblRead
            // 
            this.lblRead.AutoSize = true;
            this.lblRead.Location = new System.Drawing.Point(15, 66);
            this.lblRead.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRead.Name = "lblRead";
            this.lblRead.Size = new System.Drawing.Size(48, 20);
            this.lblRead.TabIndex = 2;
            this.lblRead.Text = "Read";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 31);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Select All";
            // 
            // mibShowCompleteMessage
            // 
            this.mibShowCompleteMessage.BackColor = System.Drawing.SystemColors.Window;
            this.mibShowCompleteMessage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.mibShowCompleteMessage.InputText = "";
            this.mibShowCompleteMessage.Location = new System.Drawing.Point(240, 343);
            this.mibShowCompleteMessage.MaintenanceInputProperty = null;
            this.mibShowCompleteMessage.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibShowCompleteMessage.MaxLength = 0;
            this.mibShowCompleteMessage.Name = "mibShowCompleteMessage";
            this.mibShowCompleteMessage.Size = new System.Drawing.Size(22, 18);
            this.mibShowCompleteMessage.TabIndex = 21;
            this.mibShowCompleteMessage.TagText = "";
            // 
            // mibReSetSubmission
            // 
            this.mibReSetSubmission.BackColor = System.Drawing.SystemColors.Window;
            this.mibReSetSubmission.InputText = "";
            this.mibReSetSubmission.Location = new System.Drawing.Point(240, 371);
            this.mibReSetSubmission.MaintenanceInputProperty = null;
            this.mibReSetSubmission.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibReSetSubmission.MaxLength = 0;
            this.mibReSetSubmission.Name = "mibReSetSubmission";
            this.mibReSetSubmission.Size = new System.Drawing.Size(22, 18);
            this.mibReSetSubmission.TabIndex = 19;
            this.mibReSetSubmission.TagText = "";
            // 
            // mibCreateCorrectionFile
            // 
            this.mibCreateCorrectionFile.BackColor = System.Drawing.SystemColors.Window;
            this.mibCreateCorrectionFile.InputText = "";
            this.mibCreateCorrectionFile.Location = new System.Drawing.Point(240, 260);
            this.mibCreateCorrectionFile.MaintenanceInputProperty = null;
            this.mibCreateCorrectionFile.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibCreateCorrectionFile.MaxLength = 0;
            this.mibCreateCorrectionFile.Name = "mibCreateCorrectionFile";
            this.mibCreateCorrectionFile.Size = new System.Drawing.Size(22, 18);
            this.mibCreateCorrectionFile.TabIndex = 17;
            this.mibCreateCorrectionFile.TagText = "";
            this.mibCreateCorrectionFile.Visible = false;
            // 
            // mibCreateSubmitFile
            // 
            this.mibCreateSubmitFile.BackColor = System.Drawing.SystemColors.Window;
            this.mibCreateSubmitFile.InputText = "";
            this.mibCreateSubmitFile.Location = new System.Drawing.Point(240, 232);
            this.mibCreateSubmitFile.MaintenanceInputProperty = null;
            this.mibCreateSubmitFile.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibCreateSubmitFile.MaxLength = 0;
            this.mibCreateSubmitFile.Name = "mibCreateSubmitFile";
            this.mibCreateSubmitFile.Size = new System.Drawing.Size(22, 18);
            this.mibCreateSubmitFile.TabIndex = 15;
            this.mibCreateSubmitFile.TagText = "";
            // 
            // mibPrint
            // 
            this.mibPrint.BackColor = System.Drawing.SystemColors.Window;
            this.mibPrint.InputText = "";
            this.mibPrint.Location = new System.Drawing.Point(240, 205);
            this.mibPrint.MaintenanceInputProperty = null;
            this.mibPrint.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibPrint.MaxLength = 0;
            this.mibPrint.Name = "mibPrint";
            this.mibPrint.Size = new System.Drawing.Size(22, 18);
            this.mibPrint.TabIndex = 13;
            this.mibPrint.TagText = "";
            // 
            // mibPurge
            // 
            this.mibPurge.BackColor = System.Drawing.SystemColors.Window;
            this.mibPurge.InputText = "";
            this.mibPurge.Location = new System.Drawing.Point(240, 177);
            this.mibPurge.MaintenanceInputProperty = null;
            this.mibPurge.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibPurge.MaxLength = 0;
            this.mibPurge.Name = "mibPurge";
            this.mibPurge.Size = new System.Drawing.Size(22, 18);
            this.mibPurge.TabIndex = 11;
            this.mibPurge.TagText = "";
            // 
            // mibDelete
            // 
            this.mibDelete.BackColor = System.Drawing.SystemColors.Window;
            this.mibDelete.InputText = "";
            this.mibDelete.Location = new System.Drawing.Point(240, 149);
            this.mibDelete.MaintenanceInputProperty = null;
            this.mibDelete.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibDelete.MaxLength = 0;
            this.mibDelete.Name = "mibDelete";
            this.mibDelete.Size = new System.Drawing.Size(22, 18);
            this.mibDelete.TabIndex = 9;
            this.mibDelete.TagText = "";
            // 
            // mibEdit
            // 
            this.mibEdit.BackColor = System.Drawing.SystemColors.Window;
            this.mibEdit.InputText = "";
            this.mibEdit.Location = new System.Drawing.Point(240, 122);
            this.mibEdit.MaintenanceInputProperty = null;
            this.mibEdit.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibEdit.MaxLength = 0;
            this.mibEdit.Name = "mibEdit";
            this.mibEdit.Size = new System.Drawing.Size(22, 18);
            this.mibEdit.TabIndex = 7;
            this.mibEdit.TagText = "";
            // 
            // mibNew
            // 
            this.mibNew.BackColor = System.Drawing.SystemColors.Window;
            this.mibNew.InputText = "";
            this.mibNew.Location = new System.Drawing.Point(240, 94);
            this.mibNew.MaintenanceInputProperty = null;
            this.mibNew.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibNew.MaxLength = 0;
            this.mibNew.Name = "mibNew";
            this.mibNew.Size = new System.Drawing.Size(22, 18);
            this.mibNew.TabIndex = 5;
            this.mibNew.TagText = "";
            // 
            // mibRead
            // 
            this.mibRead.BackColor = System.Drawing.SystemColors.Window;
            this.mibRead.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.mibRead.ForeColor = System.Drawing.SystemColors.Control;
            this.mibRead.InputText = "";
            this.mibRead.Location = new System.Drawing.Point(240, 66);
            this.mibRead.MaintenanceInputProperty = null;
            this.mibRead.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibRead.MaxLength = 0;
            this.mibRead.Name = "mibRead";
            this.mibRead.Size = new System.Drawing.Size(22, 18);
            this.mibRead.TabIndex = 3;
            this.mibRead.TagText = "";
            // 
            // mibSelectAll
            // 
            this.mibSelectAll.BackColor = System.Drawing.SystemColors.Window;
            this.mibSelectAll.InputText = "";
            this.mibSelectAll.Location = new System.Drawing.Point(240, 31);
            this.mibSelectAll.MaintenanceInputProperty = null;
            this.mibSelectAll.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibSelectAll.MaxLength = 0;
            this.mibSelectAll.Name = "mibSelectAll";
            this.mibSelectAll.Size = new System.Drawing.Size(22, 18);
            this.mibSelectAll.TabIndex = 1;
            this.mibSelectAll.TagText = "";
            // 
            // mibRecordClone
            // 
            this.mibRecordClone.BackColor = System.Drawing.SystemColors.Window;
            this.mibRecordClone.InputText = "";
            this.mibRecordClone.Location = new System.Drawing.Point(240, 315);
            this.mibRecordClone.MaintenanceInputProperty = null;
            this.mibRecordClone.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibRecordClone.MaxLength = 0;
            this.mibRecordClone.Name = "mibRecordClone";
            this.mibRecordClone.Size = new System.Drawing.Size(22, 18);
            this.mibRecordClone.TabIndex = 25;
            this.mibRecordClone.TagText = "";
            // 
            // lblRecordClone
            // 
            this.lblRecordClone.AutoSize = true;
            this.lblRecordClone.Location = new System.Drawing.Point(15, 315);
            this.lblRecordClone.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRecordClone.Name = "lblRecordClone";
            this.lblRecordClone.Size = new System.Drawing.Size(146, 20);
            this.lblRecordClone.TabIndex = 24;
            this.lblRecordClone.Text = "Load Record Clone";
            // 
            // mibRecordProfile
            // 
            this.mibRecordProfile.BackColor = System.Drawing.SystemColors.Window;
            this.mibRecordProfile.InputText = "";
            this.mibRecordProfile.Location = new System.Drawing.Point(240, 288);
            this.mibRecordProfile.MaintenanceInputProperty = null;
            this.mibRecordProfile.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibRecordProfile.MaxLength = 0;
            this.mibRecordProfile.Name = "mibRecordProfile";
            this.mibRecordProfile.Size = new System.Drawing.Size(22, 18);
            this.mibRecordProfile.TabIndex = 23;
            this.mibRecordProfile.TagText = "";
            // 
            // lblRecordProfile
            // 
            this.lblRecordProfile.AutoSize = true;
            this.lblRecordProfile.Location = new System.Drawing.Point(15, 288);
            this.lblRecordProfile.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRecordProfile.Name = "lblRecordProfile";
            this.lblRecordProfile.Size = new System.Drawing.Size(149, 20);
            this.lblRecordProfile.TabIndex = 22;
            this.lblRecordProfile.Text = "Load Record Profile";
            // 
            // mibEditHistorical
            // 
            this.mibEditHistorical.BackColor = System.Drawing.SystemColors.Window;
            this.mibEditHistorical.InputText = "";
            this.mibEditHistorical.Location = new System.Drawing.Point(240, 400);
            this.mibEditHistorical.MaintenanceInputProperty = null;
            this.mibEditHistorical.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibEditHistorical.MaxLength = 0;
            this.mibEditHistorical.Name = "mibEditHistorical";
            this.mibEditHistorical.Size = new System.Drawing.Size(22, 18);
            this.mibEditHistorical.TabIndex = 21;
            this.mibEditHistorical.TagText = "";
            // 
            // lblEditHistorical
            // 
            this.lblEditHistorical.AutoSize = true;
            this.lblEditHistorical.Location = new System.Drawing.Point(15, 400);
            this.lblEditHistorical.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEditHistorical.Name = "lblEditHistorical";
            this.lblEditHistorical.Size = new System.Drawing.Size(184, 20);
            this.lblEditHistorical.TabIndex = 20;
            this.lblEditHistorical.Text = "Edit Historical (pre-2013)";
            // 
            // UserProfileCJRR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.mibEditHistorical);
            this.Controls.Add(this.lblEditHistorical);
            this.Controls.Add(this.mibRecordClone);
            this.Controls.Add(this.lblRecordClone);
            this.Controls.Add(this.mibRecordProfile);
            this.Controls.Add(this.lblRecordProfile);
            this.Controls.Add(this.mibShowCompleteMessage);
            this.Controls.Add(this.mibReSetSubmission);
            this.Controls.Add(this.mibCreateCorrectionFile);
            this.Controls.Add(this.mibCreateSubmitFile);
            this.Controls.Add(this.mibPrint);
            this.Controls.Add(this.mibPurge);
            this.Controls.Add(this.mibDelete);
            this.Controls.Add(this.mibEdit);
            this.Controls.Add(this.mibNew);
            this.Controls.Add(this.mibRead);
            this.Controls.Add(this.mibSelectAll);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblPrint);
            this.Controls.Add(this.lblPurge);
            this.Controls.Add(this.lblDelete);
            this.Controls.Add(this.lblEdit);
            this.Controls.Add(this.lblNew);
            this.Controls.Add(this.lblRead);
            this.Controls.Add(this.lblCreate);
            this.Controls.Add(this.lblSubmit);
            this.Controls.Add(this.lblShowCompleteMessage);
            this.Controls.Add(this.lblReSetSubmissions);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "UserProfileCJRR";
            this.Size = new System.Drawing.Size(312, 454);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblReSetSubmissions;
        private System.Windows.Forms.Label lblShowCompleteMessage;
        private System.Windows.Forms.Label lblCreate;
        private System.Windows.Forms.Label lblSubmit;
        private System.Windows.Forms.Label lblPrint;
        private System.Windows.Forms.Label lblPurge;
        private System.Windows.Forms.Label lblDelete;
        private System.Windows.Forms.Label lblEdit;
        private System.Windows.Forms.Label lblNew;
        private System.Windows.Forms.Label lblRead;
        private MaintenanceInputBox mibSelectAll;
        private System.Windows.Forms.Label label1;
        private MaintenanceInputBox mibRead;
        private MaintenanceInputBox mibNew;
        private MaintenanceInputBox mibEdit;
        private MaintenanceInputBox mibDelete;
        private MaintenanceInputBox mibPurge;
        private MaintenanceInputBox mibPrint;
        private MaintenanceInputBox mibCreateSubmitFile;
        private MaintenanceInputBox mibCreateCorrectionFile;
        private MaintenanceInputBox mibReSetSubmission;
        private MaintenanceInputBox mibShowCompleteMessage;
        private MaintenanceInputBox mibRecordClone;
        private System.Windows.Forms.Label lblRecordClone;
        private MaintenanceInputBox mibRecordProfile;
        private System.Windows.Forms.Label lblRecordProfile;
        private MaintenanceInputBox mibEditHistorical;
        private System.Windows.Forms.Label lblEditHistorical;
    }
}
