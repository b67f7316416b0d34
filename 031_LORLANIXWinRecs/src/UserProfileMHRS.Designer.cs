using Xceed.UI;
using Xceed.SmartUI.Controls;
using Xceed.SmartUI;
using Xceed.SmartUI.UIStyle;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
	// ===============================================================================
	/// <summary>
	/// 	UserProfileMHRS
	/// </summary>
	// ===============================================================================
	partial class UserProfileMHRS
	{
		#region Components

		// __________________________________
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#endregion

		#region Methods: Protected

		// __________________________________
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">
		/// 
		/// </param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Methods: Private: Component Designer generated code

		// ______________________________________________________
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
            this.mibReSetSubmissions = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblReSetSubmissions = new System.Windows.Forms.Label();
            this.mibEditHistorical = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblEditHistorical = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblShowCompleteMessage
            // 
            this.lblShowCompleteMessage.AutoSize = true;
            this.lblShowCompleteMessage.Location = new System.Drawing.Point(10, 200);
            this.lblShowCompleteMessage.Name = "lblShowCompleteMessage";
            this.lblShowCompleteMessage.Size = new System.Drawing.Size(127, 13);
            this.lblShowCompleteMessage.TabIndex = 24;
            this.lblShowCompleteMessage.Text = "Show Complete Message";
            // 
            // lblCorrect
            // 
            this.lblCorrect.AutoSize = true;
            this.lblCorrect.Location = new System.Drawing.Point(10, 180);
            this.lblCorrect.Name = "lblCorrect";
            this.lblCorrect.Size = new System.Drawing.Size(108, 13);
            this.lblCorrect.TabIndex = 16;
            this.lblCorrect.Text = "Create Correction File";
            // 
            // lblSubmit
            // 
            this.lblSubmit.AutoSize = true;
            this.lblSubmit.Location = new System.Drawing.Point(10, 160);
            this.lblSubmit.Name = "lblSubmit";
            this.lblSubmit.Size = new System.Drawing.Size(92, 13);
            this.lblSubmit.TabIndex = 14;
            this.lblSubmit.Text = "Create Submit File";
            // 
            // lblPrint
            // 
            this.lblPrint.AutoSize = true;
            this.lblPrint.Location = new System.Drawing.Point(10, 140);
            this.lblPrint.Name = "lblPrint";
            this.lblPrint.Size = new System.Drawing.Size(28, 13);
            this.lblPrint.TabIndex = 12;
            this.lblPrint.Text = "Print";
            // 
            // lblPurge
            // 
            this.lblPurge.AutoSize = true;
            this.lblPurge.Location = new System.Drawing.Point(10, 120);
            this.lblPurge.Name = "lblPurge";
            this.lblPurge.Size = new System.Drawing.Size(35, 13);
            this.lblPurge.TabIndex = 10;
            this.lblPurge.Text = "Purge";
            // 
            // lblDelete
            // 
            this.lblDelete.AutoSize = true;
            this.lblDelete.Location = new System.Drawing.Point(10, 100);
            this.lblDelete.Name = "lblDelete";
            this.lblDelete.Size = new System.Drawing.Size(38, 13);
            this.lblDelete.TabIndex = 8;
            this.lblDelete.Text = "Delete";
            // 
            // lblEdit
            // 
            this.lblEdit.AutoSize = true;
            this.lblEdit.Location = new System.Drawing.Point(10, 80);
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
            this.lblRead.Location = new System.Drawing.Point(10, 40);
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
            this.mibShowCompleteMessage.Location = new System.Drawing.Point(160, 200);
            this.mibShowCompleteMessage.MaintenanceInputProperty = null;
            this.mibShowCompleteMessage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibShowCompleteMessage.MaxLength = 0;
            this.mibShowCompleteMessage.Name = "mibShowCompleteMessage";
            this.mibShowCompleteMessage.Size = new System.Drawing.Size(15, 12);
            this.mibShowCompleteMessage.TabIndex = 25;
            this.mibShowCompleteMessage.TagText = "";
            // 
            // mibCreateCorrectionFile
            // 
            this.mibCreateCorrectionFile.BackColor = System.Drawing.SystemColors.Window;
            this.mibCreateCorrectionFile.InputText = "";
            this.mibCreateCorrectionFile.Location = new System.Drawing.Point(160, 180);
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
            this.mibCreateSubmitFile.Location = new System.Drawing.Point(160, 160);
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
            this.mibPrint.Location = new System.Drawing.Point(160, 140);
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
            this.mibPurge.Location = new System.Drawing.Point(160, 120);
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
            this.mibDelete.Location = new System.Drawing.Point(160, 100);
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
            this.mibEdit.Location = new System.Drawing.Point(160, 80);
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
            this.mibRead.Location = new System.Drawing.Point(160, 40);
            this.mibRead.MaintenanceInputProperty = null;
            this.mibRead.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibRead.MaxLength = 0;
            this.mibRead.Name = "mibRead";
            this.mibRead.Size = new System.Drawing.Size(15, 12);
            this.mibRead.TabIndex = 3;
            this.mibRead.TagText = "";
            // 
            // mibReSetSubmissions
            // 
            this.mibReSetSubmissions.BackColor = System.Drawing.SystemColors.Window;
            this.mibReSetSubmissions.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.mibReSetSubmissions.InputText = "";
            this.mibReSetSubmissions.Location = new System.Drawing.Point(160, 220);
            this.mibReSetSubmissions.MaintenanceInputProperty = null;
            this.mibReSetSubmissions.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibReSetSubmissions.MaxLength = 0;
            this.mibReSetSubmissions.Name = "mibReSetSubmissions";
            this.mibReSetSubmissions.Size = new System.Drawing.Size(15, 12);
            this.mibReSetSubmissions.TabIndex = 27;
            this.mibReSetSubmissions.TagText = "";
            // 
            // lblReSetSubmissions
            // 
            this.lblReSetSubmissions.AutoSize = true;
            this.lblReSetSubmissions.Location = new System.Drawing.Point(10, 220);
            this.lblReSetSubmissions.Name = "lblReSetSubmissions";
            this.lblReSetSubmissions.Size = new System.Drawing.Size(114, 13);
            this.lblReSetSubmissions.TabIndex = 26;
            this.lblReSetSubmissions.Text = "Re-Set Submit/Correct";
            // 
            // mibEditHistorical
            // 
            this.mibEditHistorical.BackColor = System.Drawing.SystemColors.Window;
            this.mibEditHistorical.InputText = "";
            this.mibEditHistorical.Location = new System.Drawing.Point(160, 240);
            this.mibEditHistorical.MaintenanceInputProperty = null;
            this.mibEditHistorical.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibEditHistorical.MaxLength = 0;
            this.mibEditHistorical.Name = "mibEditHistorical";
            this.mibEditHistorical.Size = new System.Drawing.Size(15, 12);
            this.mibEditHistorical.TabIndex = 29;
            this.mibEditHistorical.TagText = "";
            // 
            // lblEditHistorical
            // 
            this.lblEditHistorical.AutoSize = true;
            this.lblEditHistorical.Location = new System.Drawing.Point(10, 240);
            this.lblEditHistorical.Name = "lblEditHistorical";
            this.lblEditHistorical.Size = new System.Drawing.Size(117, 13);
            this.lblEditHistorical.TabIndex = 28;
            this.lblEditHistorical.Text = "Edit Historical (no edits)";
            // 
            // UserProfileMHRS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.mibEditHistorical);
            this.Controls.Add(this.lblEditHistorical);
            this.Controls.Add(this.mibReSetSubmissions);
            this.Controls.Add(this.lblReSetSubmissions);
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
            this.Name = "UserProfileMHRS";
            this.Size = new System.Drawing.Size(229, 278);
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
        private MaintenanceInputBox mibReSetSubmissions;
        private System.Windows.Forms.Label lblReSetSubmissions;
        private MaintenanceInputBox mibEditHistorical;
        private System.Windows.Forms.Label lblEditHistorical;
    }
}
