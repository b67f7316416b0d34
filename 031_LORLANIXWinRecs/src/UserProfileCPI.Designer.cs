using LORLANIX.WinRecs.EditEngineControls;
namespace LORLANIX.WinRecs
{
    partial class UserProfileCPI : LORLANIX.WinRecs.MaintenanceWorkAreaUserControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblModifyCharts = new System.Windows.Forms.Label();
            this.lblShowChartLinkages = new System.Windows.Forms.Label();
            this.lblSetChartTerminalDigit = new System.Windows.Forms.Label();
            this.lblPrint = new System.Windows.Forms.Label();
            this.lblPurge = new System.Windows.Forms.Label();
            this.lblDelete = new System.Windows.Forms.Label();
            this.lblEdit = new System.Windows.Forms.Label();
            this.lblNew = new System.Windows.Forms.Label();
            this.lblRead = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.mibSelectAll = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibSetTerminalDigit = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibShowChartLinks = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibModifyCharts = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibPrint = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibPurge = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibDelete = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibEdit = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibNew = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibRead = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibClearCPILock = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblClearLock = new System.Windows.Forms.Label();
            this.SuspendLayout();

            //
            // lblModifyCharts
            //
            this.lblModifyCharts.AutoSize = true;
            this.lblModifyCharts.Location = new System.Drawing.Point(15, 232);
            this.lblModifyCharts.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblModifyCharts.Name = "lblModifyCharts";
            this.lblModifyCharts.Size = new System.Drawing.Size(106, 20);
            this.lblModifyCharts.TabIndex = 14;
            this.lblModifyCharts.Text = "Modify Charts";

            //
            // lblShowChartLinkages
            //
            this.lblShowChartLinkages.AutoSize = true;
            this.lblShowChartLinkages.Location = new System.Drawing.Point(15, 260);
            this.lblShowChartLinkages.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblShowChartLinkages.Name = "lblShowChartLinkages";
            this.lblShowChartLinkages.Size = new System.Drawing.Size(160, 20);
            this.lblShowChartLinkages.TabIndex = 16;
            this.lblShowChartLinkages.Text = "Show Chart Linkages";

            //
            // lblSetChartTerminalDigit
            //
            this.lblSetChartTerminalDigit.AutoSize = true;
            this.lblSetChartTerminalDigit.Location = new System.Drawing.Point(15, 288);
            this.lblSetChartTerminalDigit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSetChartTerminalDigit.Name = "lblSetChartTerminalDigit";
            this.lblSetChartTerminalDigit.Size = new System.Drawing.Size(181, 20);
            this.lblSetChartTerminalDigit.TabIndex = 18;
            this.lblSetChartTerminalDigit.Text = "Set Chart Terminal Digit ";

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
            // mibSelectAll
            //
            this.mibSelectAll.BackColor = System.Drawing.SystemColors.Window;
            this.mibSelectAll.InputText = "";
            this.mibSelectAll.Location = new System.Drawing.Point(200, 31);
            this.mibSelectAll.MaintenanceInputProperty = null;
            this.mibSelectAll.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibSelectAll.MaxLength = 0;
            this.mibSelectAll.Name = "mibSelectAll";
            this.mibSelectAll.Size = new System.Drawing.Size(22, 18);
            this.mibSelectAll.TabIndex = 1;
            this.mibSelectAll.TagText = "";

            //
            // mibSetTerminalDigit
            //
            this.mibSetTerminalDigit.BackColor = System.Drawing.SystemColors.Window;
            this.mibSetTerminalDigit.InputText = "";
            this.mibSetTerminalDigit.Location = new System.Drawing.Point(200, 288);
            this.mibSetTerminalDigit.MaintenanceInputProperty = null;
            this.mibSetTerminalDigit.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibSetTerminalDigit.MaxLength = 0;
            this.mibSetTerminalDigit.Name = "mibSetTerminalDigit";
            this.mibSetTerminalDigit.Size = new System.Drawing.Size(22, 18);
            this.mibSetTerminalDigit.TabIndex = 19;
            this.mibSetTerminalDigit.TagText = "";

            //
            // mibShowChartLinks
            //
            this.mibShowChartLinks.BackColor = System.Drawing.SystemColors.Window;
            this.mibShowChartLinks.InputText = "";
            this.mibShowChartLinks.Location = new System.Drawing.Point(200, 260);
            this.mibShowChartLinks.MaintenanceInputProperty = null;
            this.mibShowChartLinks.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibShowChartLinks.MaxLength = 0;
            this.mibShowChartLinks.Name = "mibShowChartLinks";
            this.mibShowChartLinks.Size = new System.Drawing.Size(22, 18);
            this.mibShowChartLinks.TabIndex = 17;
            this.mibShowChartLinks.TagText = "";

            //
            // mibModifyCharts
            //
            this.mibModifyCharts.BackColor = System.Drawing.SystemColors.Window;
            this.mibModifyCharts.InputText = "";
            this.mibModifyCharts.Location = new System.Drawing.Point(200, 232);
            this.mibModifyCharts.MaintenanceInputProperty = null;
            this.mibModifyCharts.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibModifyCharts.MaxLength = 0;
            this.mibModifyCharts.Name = "mibModifyCharts";
            this.mibModifyCharts.Size = new System.Drawing.Size(22, 18);
            this.mibModifyCharts.TabIndex = 15;
            this.mibModifyCharts.TagText = "";

            //
            // mibPrint
            //
            this.mibPrint.BackColor = System.Drawing.SystemColors.Window;
            this.mibPrint.InputText = "";
            this.mibPrint.Location = new System.Drawing.Point(200, 205);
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
            this.mibPurge.Location = new System.Drawing.Point(200, 177);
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
            this.mibDelete.Location = new System.Drawing.Point(200, 149);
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
            this.mibEdit.Location = new System.Drawing.Point(200, 122);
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
            this.mibNew.Location = new System.Drawing.Point(200, 94);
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
            this.mibRead.InputText = "";
            this.mibRead.Location = new System.Drawing.Point(200, 66);
            this.mibRead.MaintenanceInputProperty = null;
            this.mibRead.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibRead.MaxLength = 0;
            this.mibRead.Name = "mibRead";
            this.mibRead.Size = new System.Drawing.Size(22, 18);
            this.mibRead.TabIndex = 3;
            this.mibRead.TagText = "";

            //
            // mibClearCPILock
            //
            this.mibClearCPILock.BackColor = System.Drawing.SystemColors.Window;
            this.mibClearCPILock.InputText = "";
            this.mibClearCPILock.Location = new System.Drawing.Point(200, 315);
            this.mibClearCPILock.MaintenanceInputProperty = null;
            this.mibClearCPILock.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibClearCPILock.MaxLength = 0;
            this.mibClearCPILock.Name = "mibClearCPILock";
            this.mibClearCPILock.Size = new System.Drawing.Size(22, 18);
            this.mibClearCPILock.TabIndex = 21;
            this.mibClearCPILock.TagText = "";

            //
            // lblClearLock
            //
            this.lblClearLock.AutoSize = true;
            this.lblClearLock.Location = new System.Drawing.Point(15, 315);
            this.lblClearLock.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblClearLock.Name = "lblClearLock";
            this.lblClearLock.Size = new System.Drawing.Size(114, 20);
            this.lblClearLock.TabIndex = 20;
            this.lblClearLock.Text = "Clear CPI Lock";

            //
            // UserProfileCPI
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.mibClearCPILock);
            this.Controls.Add(this.lblClearLock);
            this.Controls.Add(this.mibSelectAll);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mibSetTerminalDigit);
            this.Controls.Add(this.mibShowChartLinks);
            this.Controls.Add(this.mibModifyCharts);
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
            this.Controls.Add(this.lblSetChartTerminalDigit);
            this.Controls.Add(this.lblShowChartLinkages);
            this.Controls.Add(this.lblModifyCharts);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "UserProfileCPI";
            this.Size = new System.Drawing.Size(279, 348);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblModifyCharts;
        private System.Windows.Forms.Label lblShowChartLinkages;
        private System.Windows.Forms.Label lblSetChartTerminalDigit;
        private System.Windows.Forms.Label lblPrint;
        private System.Windows.Forms.Label lblPurge;
        private System.Windows.Forms.Label lblDelete;
        private System.Windows.Forms.Label lblEdit;
        private System.Windows.Forms.Label lblNew;
        private System.Windows.Forms.Label lblRead;
        private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibRead;
        private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibNew;
        private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibEdit;
        private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibDelete;
        private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibPurge;
        private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibPrint;
        private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibModifyCharts;
        private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibShowChartLinks;
        private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibSetTerminalDigit;
        private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibSelectAll;
        private System.Windows.Forms.Label label1;
        private LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox mibClearCPILock;
        private System.Windows.Forms.Label lblClearLock;
    }
}
