using LORLANIX.WinRecs.EditEngineControls;
namespace LORLANIX.WinRecs
{
    partial class UserProfileAccessMaint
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
            this.lblAccessUpdateHistory = new System.Windows.Forms.Label();
            this.lblAccessProviderMaintenance = new System.Windows.Forms.Label();
            this.lblAccessLookUpMaintenance = new System.Windows.Forms.Label();
            this.mibAccessLookUpMaintenance = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibAccessProviderMaintenance = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibAccessUpdateHistory = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibAccessProjectMaintenance = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblAccessProjectMaintenance = new System.Windows.Forms.Label();
            this.mibAccessScheduler = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblAccessScheduler = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblAccessUpdateHistory
            // 
            this.lblAccessUpdateHistory.AutoSize = true;
            this.lblAccessUpdateHistory.Location = new System.Drawing.Point(15, 152);
            this.lblAccessUpdateHistory.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAccessUpdateHistory.Name = "lblAccessUpdateHistory";
            this.lblAccessUpdateHistory.Size = new System.Drawing.Size(171, 20);
            this.lblAccessUpdateHistory.TabIndex = 6;
            this.lblAccessUpdateHistory.Text = "Access Update History";
            // 
            // lblAccessProviderMaintenance
            // 
            this.lblAccessProviderMaintenance.AutoSize = true;
            this.lblAccessProviderMaintenance.Location = new System.Drawing.Point(15, 72);
            this.lblAccessProviderMaintenance.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAccessProviderMaintenance.Name = "lblAccessProviderMaintenance";
            this.lblAccessProviderMaintenance.Size = new System.Drawing.Size(218, 20);
            this.lblAccessProviderMaintenance.TabIndex = 2;
            this.lblAccessProviderMaintenance.Text = "Access Provider Maintenance";
            // 
            // lblAccessLookUpMaintenance
            // 
            this.lblAccessLookUpMaintenance.AutoSize = true;
            this.lblAccessLookUpMaintenance.Location = new System.Drawing.Point(15, 32);
            this.lblAccessLookUpMaintenance.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAccessLookUpMaintenance.Name = "lblAccessLookUpMaintenance";
            this.lblAccessLookUpMaintenance.Size = new System.Drawing.Size(221, 20);
            this.lblAccessLookUpMaintenance.TabIndex = 0;
            this.lblAccessLookUpMaintenance.Text = "Access Look Up Maintenance";
            // 
            // mibAccessLookUpMaintenance
            // 
            this.mibAccessLookUpMaintenance.BackColor = System.Drawing.SystemColors.Window;
            this.mibAccessLookUpMaintenance.InputText = "";
            this.mibAccessLookUpMaintenance.Location = new System.Drawing.Point(250, 26);
            this.mibAccessLookUpMaintenance.MaintenanceInputProperty = null;
            this.mibAccessLookUpMaintenance.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibAccessLookUpMaintenance.MaxLength = 0;
            this.mibAccessLookUpMaintenance.Name = "mibAccessLookUpMaintenance";
            this.mibAccessLookUpMaintenance.Size = new System.Drawing.Size(258, 31);
            this.mibAccessLookUpMaintenance.TabIndex = 1;
            this.mibAccessLookUpMaintenance.TagText = "";
            // 
            // mibAccessProviderMaintenance
            // 
            this.mibAccessProviderMaintenance.BackColor = System.Drawing.SystemColors.Window;
            this.mibAccessProviderMaintenance.InputText = "";
            this.mibAccessProviderMaintenance.Location = new System.Drawing.Point(250, 66);
            this.mibAccessProviderMaintenance.MaintenanceInputProperty = null;
            this.mibAccessProviderMaintenance.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibAccessProviderMaintenance.MaxLength = 0;
            this.mibAccessProviderMaintenance.Name = "mibAccessProviderMaintenance";
            this.mibAccessProviderMaintenance.Size = new System.Drawing.Size(258, 31);
            this.mibAccessProviderMaintenance.TabIndex = 3;
            this.mibAccessProviderMaintenance.TagText = "";
            // 
            // mibAccessUpdateHistory
            // 
            this.mibAccessUpdateHistory.BackColor = System.Drawing.SystemColors.Window;
            this.mibAccessUpdateHistory.InputText = "";
            this.mibAccessUpdateHistory.Location = new System.Drawing.Point(250, 146);
            this.mibAccessUpdateHistory.MaintenanceInputProperty = null;
            this.mibAccessUpdateHistory.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibAccessUpdateHistory.MaxLength = 0;
            this.mibAccessUpdateHistory.Name = "mibAccessUpdateHistory";
            this.mibAccessUpdateHistory.Size = new System.Drawing.Size(258, 31);
            this.mibAccessUpdateHistory.TabIndex = 7;
            this.mibAccessUpdateHistory.TagText = "";
            // 
            // mibAccessProjectMaintenance
            // 
            this.mibAccessProjectMaintenance.BackColor = System.Drawing.SystemColors.Window;
            this.mibAccessProjectMaintenance.InputText = "";
            this.mibAccessProjectMaintenance.Location = new System.Drawing.Point(250, 106);
            this.mibAccessProjectMaintenance.MaintenanceInputProperty = null;
            this.mibAccessProjectMaintenance.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibAccessProjectMaintenance.MaxLength = 0;
            this.mibAccessProjectMaintenance.Name = "mibAccessProjectMaintenance";
            this.mibAccessProjectMaintenance.Size = new System.Drawing.Size(258, 31);
            this.mibAccessProjectMaintenance.TabIndex = 5;
            this.mibAccessProjectMaintenance.TagText = "";
            // 
            // lblAccessProjectMaintenance
            // 
            this.lblAccessProjectMaintenance.AutoSize = true;
            this.lblAccessProjectMaintenance.Location = new System.Drawing.Point(15, 112);
            this.lblAccessProjectMaintenance.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAccessProjectMaintenance.Name = "lblAccessProjectMaintenance";
            this.lblAccessProjectMaintenance.Size = new System.Drawing.Size(210, 20);
            this.lblAccessProjectMaintenance.TabIndex = 4;
            this.lblAccessProjectMaintenance.Text = "Access Project Maintenance";
            // 
            // mibAccessScheduler
            // 
            this.mibAccessScheduler.BackColor = System.Drawing.SystemColors.Window;
            this.mibAccessScheduler.InputText = "";
            this.mibAccessScheduler.Location = new System.Drawing.Point(250, 186);
            this.mibAccessScheduler.MaintenanceInputProperty = null;
            this.mibAccessScheduler.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibAccessScheduler.MaxLength = 0;
            this.mibAccessScheduler.Name = "mibAccessScheduler";
            this.mibAccessScheduler.Size = new System.Drawing.Size(258, 31);
            this.mibAccessScheduler.TabIndex = 17;
            this.mibAccessScheduler.TagText = "";
            // 
            // lblAccessScheduler
            // 
            this.lblAccessScheduler.AutoSize = true;
            this.lblAccessScheduler.Location = new System.Drawing.Point(15, 192);
            this.lblAccessScheduler.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAccessScheduler.Name = "lblAccessScheduler";
            this.lblAccessScheduler.Size = new System.Drawing.Size(190, 20);
            this.lblAccessScheduler.TabIndex = 16;
            this.lblAccessScheduler.Text = "Access Scheduler Report";
            // 
            // UserProfileAccessMaint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.mibAccessScheduler);
            this.Controls.Add(this.lblAccessScheduler);
            this.Controls.Add(this.mibAccessProjectMaintenance);
            this.Controls.Add(this.lblAccessProjectMaintenance);
            this.Controls.Add(this.mibAccessLookUpMaintenance);
            this.Controls.Add(this.mibAccessProviderMaintenance);
            this.Controls.Add(this.mibAccessUpdateHistory);
            this.Controls.Add(this.lblAccessLookUpMaintenance);
            this.Controls.Add(this.lblAccessProviderMaintenance);
            this.Controls.Add(this.lblAccessUpdateHistory);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "UserProfileAccessMaint";
            this.Size = new System.Drawing.Size(603, 280);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblAccessUpdateHistory;
        private System.Windows.Forms.Label lblAccessProviderMaintenance;
        private System.Windows.Forms.Label lblAccessLookUpMaintenance;
        private MaintenanceInputBox mibAccessUpdateHistory;
        private MaintenanceInputBox mibAccessProviderMaintenance;
        private MaintenanceInputBox mibAccessLookUpMaintenance;
        private MaintenanceInputBox mibAccessProjectMaintenance;
        private System.Windows.Forms.Label lblAccessProjectMaintenance;
        private MaintenanceInputBox mibAccessScheduler;
        private System.Windows.Forms.Label lblAccessScheduler;
    }
}
