using LORLANIX.WinRecs.EditEngineControls;
namespace LORLANIX.WinRecs
{
    partial class UserProfileVALREFEN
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
            this.mibSelectAll = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibShowCompleteMessage = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibCreateCorrectionFile = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibCreateSubmitFile = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibPrint = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibPurge = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibDelete = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibEdit = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibNew = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibRead = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibUseInterim = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblUseInterim = new System.Windows.Forms.Label();
            this.mibUsePost = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblUsePost = new System.Windows.Forms.Label();
            this.mibReSetSubmissions = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblReSetSubmissions = new System.Windows.Forms.Label();
            this.mibEditHistorical = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblEditHistorical = new System.Windows.Forms.Label();
            this.mibUseFollow = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblUseFollow = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblShowCompleteMessage
            // 
            this.lblShowCompleteMessage.AutoSize = true;
            this.lblShowCompleteMessage.Location = new System.Drawing.Point(12, 231);
            this.lblShowCompleteMessage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblShowCompleteMessage.Name = "lblShowCompleteMessage";
            this.lblShowCompleteMessage.Size = new System.Drawing.Size(140, 15);
            this.lblShowCompleteMessage.TabIndex = 18;
            this.lblShowCompleteMessage.Text = "Show Complete Message";
            // 
            // lblCorrect
            // 
            this.lblCorrect.AutoSize = true;
            this.lblCorrect.Location = new System.Drawing.Point(12, 208);
            this.lblCorrect.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCorrect.Name = "lblCorrect";
            this.lblCorrect.Size = new System.Drawing.Size(121, 15);
            this.lblCorrect.TabIndex = 16;
            this.lblCorrect.Text = "Create Correction File";
            // 
            // lblSubmit
            // 
            this.lblSubmit.AutoSize = true;
            this.lblSubmit.Location = new System.Drawing.Point(12, 185);
            this.lblSubmit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSubmit.Name = "lblSubmit";
            this.lblSubmit.Size = new System.Drawing.Size(103, 15);
            this.lblSubmit.TabIndex = 14;
            this.lblSubmit.Text = "Create Submit File";
            // 
            // lblPrint
            // 
            this.lblPrint.AutoSize = true;
            this.lblPrint.Location = new System.Drawing.Point(12, 162);
            this.lblPrint.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPrint.Name = "lblPrint";
            this.lblPrint.Size = new System.Drawing.Size(32, 15);
            this.lblPrint.TabIndex = 12;
            this.lblPrint.Text = "Print";
            // 
            // lblPurge
            // 
            this.lblPurge.AutoSize = true;
            this.lblPurge.Location = new System.Drawing.Point(12, 138);
            this.lblPurge.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPurge.Name = "lblPurge";
            this.lblPurge.Size = new System.Drawing.Size(38, 15);
            this.lblPurge.TabIndex = 10;
            this.lblPurge.Text = "Purge";
            // 
            // lblDelete
            // 
            this.lblDelete.AutoSize = true;
            this.lblDelete.Location = new System.Drawing.Point(12, 115);
            this.lblDelete.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDelete.Name = "lblDelete";
            this.lblDelete.Size = new System.Drawing.Size(40, 15);
            this.lblDelete.TabIndex = 8;
            this.lblDelete.Text = "Delete";
            // 
            // lblEdit
            // 
            this.lblEdit.AutoSize = true;
            this.lblEdit.Location = new System.Drawing.Point(12, 92);
            this.lblEdit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEdit.Name = "lblEdit";
            this.lblEdit.Size = new System.Drawing.Size(27, 15);
            this.lblEdit.TabIndex = 6;
            this.lblEdit.Text = "Edit";
            // 
            // lblNew
            // 
            this.lblNew.AutoSize = true;
            this.lblNew.Location = new System.Drawing.Point(12, 69);
            this.lblNew.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNew.Name = "lblNew";
            this.lblNew.Size = new System.Drawing.Size(31, 15);
            this.lblNew.TabIndex = 4;
            this.lblNew.Text = "New";
            // 
            // lblRead
            // 
            this.lblRead.AutoSize = true;
            this.lblRead.Location = new System.Drawing.Point(12, 46);
            this.lblRead.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRead.Name = "lblRead";
            this.lblRead.Size = new System.Drawing.Size(33, 15);
            this.lblRead.TabIndex = 2;
            this.lblRead.Text = "Read";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 23);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Select All";
            // 
            // mibSelectAll
            // 
            this.mibSelectAll.BackColor = System.Drawing.SystemColors.Window;
            this.mibSelectAll.InputText = "";
            this.mibSelectAll.Location = new System.Drawing.Point(208, 23);
            this.mibSelectAll.MaintenanceInputProperty = null;
            this.mibSelectAll.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibSelectAll.MaxLength = 0;
            this.mibSelectAll.Name = "mibSelectAll";
            this.mibSelectAll.Size = new System.Drawing.Size(18, 14);
            this.mibSelectAll.TabIndex = 1;
            this.mibSelectAll.TagText = "";
            // 
            // mibShowCompleteMessage
            // 
            this.mibShowCompleteMessage.BackColor = System.Drawing.SystemColors.Window;
            this.mibShowCompleteMessage.InputText = "";
            this.mibShowCompleteMessage.Location = new System.Drawing.Point(208, 231);
            this.mibShowCompleteMessage.MaintenanceInputProperty = null;
            this.mibShowCompleteMessage.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibShowCompleteMessage.MaxLength = 0;
            this.mibShowCompleteMessage.Name = "mibShowCompleteMessage";
            this.mibShowCompleteMessage.Size = new System.Drawing.Size(18, 14);
            this.mibShowCompleteMessage.TabIndex = 19;
            this.mibShowCompleteMessage.TagText = "";
            // 
            // mibCreateCorrectionFile
            // 
            this.mibCreateCorrectionFile.BackColor = System.Drawing.SystemColors.Window;
            this.mibCreateCorrectionFile.InputText = "";
            this.mibCreateCorrectionFile.Location = new System.Drawing.Point(208, 208);
            this.mibCreateCorrectionFile.MaintenanceInputProperty = null;
            this.mibCreateCorrectionFile.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibCreateCorrectionFile.MaxLength = 0;
            this.mibCreateCorrectionFile.Name = "mibCreateCorrectionFile";
            this.mibCreateCorrectionFile.Size = new System.Drawing.Size(18, 14);
            this.mibCreateCorrectionFile.TabIndex = 17;
            this.mibCreateCorrectionFile.TagText = "";
            // 
            // mibCreateSubmitFile
            // 
            this.mibCreateSubmitFile.BackColor = System.Drawing.SystemColors.Window;
            this.mibCreateSubmitFile.InputText = "";
            this.mibCreateSubmitFile.Location = new System.Drawing.Point(208, 185);
            this.mibCreateSubmitFile.MaintenanceInputProperty = null;
            this.mibCreateSubmitFile.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibCreateSubmitFile.MaxLength = 0;
            this.mibCreateSubmitFile.Name = "mibCreateSubmitFile";
            this.mibCreateSubmitFile.Size = new System.Drawing.Size(18, 14);
            this.mibCreateSubmitFile.TabIndex = 15;
            this.mibCreateSubmitFile.TagText = "";
            // 
            // mibPrint
            // 
            this.mibPrint.BackColor = System.Drawing.SystemColors.Window;
            this.mibPrint.InputText = "";
            this.mibPrint.Location = new System.Drawing.Point(208, 162);
            this.mibPrint.MaintenanceInputProperty = null;
            this.mibPrint.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibPrint.MaxLength = 0;
            this.mibPrint.Name = "mibPrint";
            this.mibPrint.Size = new System.Drawing.Size(18, 14);
            this.mibPrint.TabIndex = 13;
            this.mibPrint.TagText = "";
            // 
            // mibPurge
            // 
            this.mibPurge.BackColor = System.Drawing.SystemColors.Window;
            this.mibPurge.InputText = "";
            this.mibPurge.Location = new System.Drawing.Point(208, 138);
            this.mibPurge.MaintenanceInputProperty = null;
            this.mibPurge.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibPurge.MaxLength = 0;
            this.mibPurge.Name = "mibPurge";
            this.mibPurge.Size = new System.Drawing.Size(18, 14);
            this.mibPurge.TabIndex = 11;
            this.mibPurge.TagText = "";
            // 
            // mibDelete
            // 
            this.mibDelete.BackColor = System.Drawing.SystemColors.Window;
            this.mibDelete.InputText = "";
            this.mibDelete.Location = new System.Drawing.Point(208, 115);
            this.mibDelete.MaintenanceInputProperty = null;
            this.mibDelete.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibDelete.MaxLength = 0;
            this.mibDelete.Name = "mibDelete";
            this.mibDelete.Size = new System.Drawing.Size(18, 14);
            this.mibDelete.TabIndex = 9;
            this.mibDelete.TagText = "";
            // 
            // mibEdit
            // 
            this.mibEdit.BackColor = System.Drawing.SystemColors.Window;
            this.mibEdit.InputText = "";
            this.mibEdit.Location = new System.Drawing.Point(208, 92);
            this.mibEdit.MaintenanceInputProperty = null;
            this.mibEdit.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibEdit.MaxLength = 0;
            this.mibEdit.Name = "mibEdit";
            this.mibEdit.Size = new System.Drawing.Size(18, 14);
            this.mibEdit.TabIndex = 7;
            this.mibEdit.TagText = "";
            // 
            // mibNew
            // 
            this.mibNew.BackColor = System.Drawing.SystemColors.Window;
            this.mibNew.InputText = "";
            this.mibNew.Location = new System.Drawing.Point(208, 69);
            this.mibNew.MaintenanceInputProperty = null;
            this.mibNew.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibNew.MaxLength = 0;
            this.mibNew.Name = "mibNew";
            this.mibNew.Size = new System.Drawing.Size(18, 14);
            this.mibNew.TabIndex = 5;
            this.mibNew.TagText = "";
            // 
            // mibRead
            // 
            this.mibRead.BackColor = System.Drawing.SystemColors.Window;
            this.mibRead.InputText = "";
            this.mibRead.Location = new System.Drawing.Point(208, 46);
            this.mibRead.MaintenanceInputProperty = null;
            this.mibRead.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibRead.MaxLength = 0;
            this.mibRead.Name = "mibRead";
            this.mibRead.Size = new System.Drawing.Size(18, 14);
            this.mibRead.TabIndex = 3;
            this.mibRead.TagText = "";
            // 
            // mibUseInterim
            // 
            this.mibUseInterim.BackColor = System.Drawing.SystemColors.Window;
            this.mibUseInterim.InputText = "";
            this.mibUseInterim.Location = new System.Drawing.Point(208, 282);
            this.mibUseInterim.MaintenanceInputProperty = null;
            this.mibUseInterim.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibUseInterim.MaxLength = 0;
            this.mibUseInterim.Name = "mibUseInterim";
            this.mibUseInterim.Size = new System.Drawing.Size(18, 14);
            this.mibUseInterim.TabIndex = 23;
            this.mibUseInterim.TagText = "";
            // 
            // lblUseInterim
            // 
            this.lblUseInterim.AutoSize = true;
            this.lblUseInterim.Location = new System.Drawing.Point(12, 282);
            this.lblUseInterim.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUseInterim.Name = "lblUseInterim";
            this.lblUseInterim.Size = new System.Drawing.Size(132, 15);
            this.lblUseInterim.TabIndex = 22;
            this.lblUseInterim.Text = "Use Interim Assessment";
            // 
            // mibUsePost
            // 
            this.mibUsePost.BackColor = System.Drawing.SystemColors.Window;
            this.mibUsePost.InputText = "";
            this.mibUsePost.Location = new System.Drawing.Point(208, 309);
            this.mibUsePost.MaintenanceInputProperty = null;
            this.mibUsePost.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibUsePost.MaxLength = 0;
            this.mibUsePost.Name = "mibUsePost";
            this.mibUsePost.Size = new System.Drawing.Size(18, 14);
            this.mibUsePost.TabIndex = 25;
            this.mibUsePost.TagText = "";
            // 
            // lblUsePost
            // 
            this.lblUsePost.AutoSize = true;
            this.lblUsePost.Location = new System.Drawing.Point(12, 307);
            this.lblUsePost.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUsePost.Name = "lblUsePost";
            this.lblUsePost.Size = new System.Drawing.Size(172, 15);
            this.lblUsePost.TabIndex = 24;
            this.lblUsePost.Text = "Use Post Discharge Assessment";
            // 
            // mibReSetSubmissions
            // 
            this.mibReSetSubmissions.BackColor = System.Drawing.SystemColors.Window;
            this.mibReSetSubmissions.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.mibReSetSubmissions.InputText = "";
            this.mibReSetSubmissions.Location = new System.Drawing.Point(208, 256);
            this.mibReSetSubmissions.MaintenanceInputProperty = null;
            this.mibReSetSubmissions.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibReSetSubmissions.MaxLength = 0;
            this.mibReSetSubmissions.Name = "mibReSetSubmissions";
            this.mibReSetSubmissions.Size = new System.Drawing.Size(18, 14);
            this.mibReSetSubmissions.TabIndex = 21;
            this.mibReSetSubmissions.TagText = "";
            // 
            // lblReSetSubmissions
            // 
            this.lblReSetSubmissions.AutoSize = true;
            this.lblReSetSubmissions.Location = new System.Drawing.Point(12, 256);
            this.lblReSetSubmissions.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblReSetSubmissions.Name = "lblReSetSubmissions";
            this.lblReSetSubmissions.Size = new System.Drawing.Size(126, 15);
            this.lblReSetSubmissions.TabIndex = 20;
            this.lblReSetSubmissions.Text = "Re-Set Submit/Correct";
            // 
            // mibEditHistorical
            // 
            this.mibEditHistorical.BackColor = System.Drawing.SystemColors.Window;
            this.mibEditHistorical.InputText = "";
            this.mibEditHistorical.Location = new System.Drawing.Point(208, 361);
            this.mibEditHistorical.MaintenanceInputProperty = null;
            this.mibEditHistorical.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibEditHistorical.MaxLength = 0;
            this.mibEditHistorical.Name = "mibEditHistorical";
            this.mibEditHistorical.Size = new System.Drawing.Size(18, 14);
            this.mibEditHistorical.TabIndex = 29;
            this.mibEditHistorical.TagText = "";
            // 
            // lblEditHistorical
            // 
            this.lblEditHistorical.AutoSize = true;
            this.lblEditHistorical.Location = new System.Drawing.Point(14, 361);
            this.lblEditHistorical.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEditHistorical.Name = "lblEditHistorical";
            this.lblEditHistorical.Size = new System.Drawing.Size(133, 15);
            this.lblEditHistorical.TabIndex = 28;
            this.lblEditHistorical.Text = "Edit Historical (no edits)";
            // 
            // mibUseFollow
            // 
            this.mibUseFollow.BackColor = System.Drawing.SystemColors.Window;
            this.mibUseFollow.InputText = "";
            this.mibUseFollow.Location = new System.Drawing.Point(208, 335);
            this.mibUseFollow.MaintenanceInputProperty = null;
            this.mibUseFollow.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.mibUseFollow.MaxLength = 0;
            this.mibUseFollow.Name = "mibUseFollow";
            this.mibUseFollow.Size = new System.Drawing.Size(18, 14);
            this.mibUseFollow.TabIndex = 27;
            this.mibUseFollow.TagText = "";
            // 
            // lblUseFollow
            // 
            this.lblUseFollow.AutoSize = true;
            this.lblUseFollow.Location = new System.Drawing.Point(12, 333);
            this.lblUseFollow.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUseFollow.Name = "lblUseFollow";
            this.lblUseFollow.Size = new System.Drawing.Size(147, 15);
            this.lblUseFollow.TabIndex = 26;
            this.lblUseFollow.Text = "Use Follow Up Assessment";
            // 
            // UserProfileVALREFEN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.mibUseFollow);
            this.Controls.Add(this.lblUseFollow);
            this.Controls.Add(this.mibEditHistorical);
            this.Controls.Add(this.lblEditHistorical);
            this.Controls.Add(this.mibReSetSubmissions);
            this.Controls.Add(this.lblReSetSubmissions);
            this.Controls.Add(this.mibUsePost);
            this.Controls.Add(this.lblUsePost);
            this.Controls.Add(this.mibUseInterim);
            this.Controls.Add(this.lblUseInterim);
            this.Controls.Add(this.mibSelectAll);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mibShowCompleteMessage);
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
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "UserProfileVALREFEN";
            this.Size = new System.Drawing.Size(274, 397);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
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
        private MaintenanceInputBox mibShowCompleteMessage;
        private MaintenanceInputBox mibSelectAll;
        private System.Windows.Forms.Label label1;
        private MaintenanceInputBox mibUseInterim;
        private System.Windows.Forms.Label lblUseInterim;
        private MaintenanceInputBox mibUsePost;
        private System.Windows.Forms.Label lblUsePost;
        private MaintenanceInputBox mibReSetSubmissions;
        private System.Windows.Forms.Label lblReSetSubmissions;
        private MaintenanceInputBox mibEditHistorical;
        private System.Windows.Forms.Label lblEditHistorical;
        private MaintenanceInputBox mibUseFollow;
        private System.Windows.Forms.Label lblUseFollow;
    }
}
