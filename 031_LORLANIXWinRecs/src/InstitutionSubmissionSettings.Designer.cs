using LORLANIX.WinRecs.EditEngineControls;
namespace LORLANIX.WinRecs
{
    partial class InstitutionSubmissionSettings
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblCIHIBatchPeriod;
        private System.Windows.Forms.Label lblCIHIBatchYear;
        private System.Windows.Forms.Label lblRegionPeriod;
        private System.Windows.Forms.Label lblRegionYear;
        private MaintenanceInputBox mibCIHIBatchYear;
        private MaintenanceInputBox mibCIHIBatchPeriod;
        private MaintenanceInputBox mibRegionYear;
        private MaintenanceInputBox mibRegionPeriod;
        private MaintenanceInputBox mibZeroChart;
        private System.Windows.Forms.Label lblZeroChart;
        private MaintenanceInputBox mibSubmissionDate;
        private System.Windows.Forms.Label lblSubmissionDate;
        private MaintenanceInputBox mibVALREFENSubTogether;
        private System.Windows.Forms.Label lblVALREFENTogether;
        private MaintenanceInputBox mibOrganizationID;
        private System.Windows.Forms.Label lblOrganizationID;
        private MaintenanceInputBox mibOrganizationName;
        private System.Windows.Forms.Label lblOrganizationName;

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
            this.lblCIHIBatchPeriod = new System.Windows.Forms.Label();
            this.lblCIHIBatchYear = new System.Windows.Forms.Label();
            this.lblRegionPeriod = new System.Windows.Forms.Label();
            this.lblRegionYear = new System.Windows.Forms.Label();
            this.mibCIHIBatchYear = new MaintenanceInputBox();
            this.mibCIHIBatchPeriod = new MaintenanceInputBox();
            this.mibRegionYear = new MaintenanceInputBox();
            this.mibRegionPeriod = new MaintenanceInputBox();
            this.mibZeroChart = new MaintenanceInputBox();
            this.lblZeroChart = new System.Windows.Forms.Label();
            this.mibSubmissionDate = new MaintenanceInputBox();
            this.lblSubmissionDate = new System.Windows.Forms.Label();
            this.mibVALREFENSubTogether = new MaintenanceInputBox();
            this.lblVALREFENTogether = new System.Windows.Forms.Label();
            this.mibOrganizationID = new MaintenanceInputBox();
            this.lblOrganizationID = new System.Windows.Forms.Label();
            this.mibOrganizationName = new MaintenanceInputBox();
            this.lblOrganizationName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblCIHIBatchPeriod
            // 
            this.lblCIHIBatchPeriod.AutoSize = true;
            this.lblCIHIBatchPeriod.Location = new System.Drawing.Point(10, 47);
            this.lblCIHIBatchPeriod.Name = "lblCIHIBatchPeriod";
            this.lblCIHIBatchPeriod.Size = new System.Drawing.Size(92, 13);
            this.lblCIHIBatchPeriod.TabIndex = 2;
            this.lblCIHIBatchPeriod.Text = "CIHI Batch Period";
            // 
            // lblCIHIBatchYear
            // 
            this.lblCIHIBatchYear.AutoSize = true;
            this.lblCIHIBatchYear.Location = new System.Drawing.Point(10, 21);
            this.lblCIHIBatchYear.Name = "lblCIHIBatchYear";
            this.lblCIHIBatchYear.Size = new System.Drawing.Size(84, 13);
            this.lblCIHIBatchYear.TabIndex = 0;
            this.lblCIHIBatchYear.Text = "CIHI Batch Year";
            // 
            // lblRegionPeriod
            // 
            this.lblRegionPeriod.AutoSize = true;
            this.lblRegionPeriod.Location = new System.Drawing.Point(10, 99);
            this.lblRegionPeriod.Name = "lblRegionPeriod";
            this.lblRegionPeriod.Size = new System.Drawing.Size(74, 13);
            this.lblRegionPeriod.TabIndex = 6;
            this.lblRegionPeriod.Text = "Region Period";
            // 
            // lblRegionYear
            // 
            this.lblRegionYear.AutoSize = true;
            this.lblRegionYear.Location = new System.Drawing.Point(10, 73);
            this.lblRegionYear.Name = "lblRegionYear";
            this.lblRegionYear.Size = new System.Drawing.Size(66, 13);
            this.lblRegionYear.TabIndex = 4;
            this.lblRegionYear.Text = "Region Year";
            // 
            // mibCIHIBatchYear
            // 
            this.mibCIHIBatchYear.BackColor = System.Drawing.SystemColors.Window;
            this.mibCIHIBatchYear.InputText = "";
            this.mibCIHIBatchYear.Location = new System.Drawing.Point(229, 14);
            this.mibCIHIBatchYear.MaintenanceInputProperty = null;
            this.mibCIHIBatchYear.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibCIHIBatchYear.MaxLength = 0;
            this.mibCIHIBatchYear.Name = "mibCIHIBatchYear";
            this.mibCIHIBatchYear.Size = new System.Drawing.Size(172, 20);
            this.mibCIHIBatchYear.TabIndex = 1;
            this.mibCIHIBatchYear.TagText = "";
            // 
            // mibCIHIBatchPeriod
            // 
            this.mibCIHIBatchPeriod.BackColor = System.Drawing.SystemColors.Window;
            this.mibCIHIBatchPeriod.InputText = "";
            this.mibCIHIBatchPeriod.Location = new System.Drawing.Point(229, 40);
            this.mibCIHIBatchPeriod.MaintenanceInputProperty = null;
            this.mibCIHIBatchPeriod.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibCIHIBatchPeriod.MaxLength = 0;
            this.mibCIHIBatchPeriod.Name = "mibCIHIBatchPeriod";
            this.mibCIHIBatchPeriod.Size = new System.Drawing.Size(172, 20);
            this.mibCIHIBatchPeriod.TabIndex = 3;
            this.mibCIHIBatchPeriod.TagText = "";
            // 
            // mibRegionYear
            // 
            this.mibRegionYear.BackColor = System.Drawing.SystemColors.Window;
            this.mibRegionYear.InputText = "";
            this.mibRegionYear.Location = new System.Drawing.Point(229, 66);
            this.mibRegionYear.MaintenanceInputProperty = null;
            this.mibRegionYear.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibRegionYear.MaxLength = 0;
            this.mibRegionYear.Name = "mibRegionYear";
            this.mibRegionYear.Size = new System.Drawing.Size(172, 20);
            this.mibRegionYear.TabIndex = 5;
            this.mibRegionYear.TagText = "";
            // 
            // mibRegionPeriod
            // 
            this.mibRegionPeriod.BackColor = System.Drawing.SystemColors.Window;
            this.mibRegionPeriod.InputText = "";
            this.mibRegionPeriod.Location = new System.Drawing.Point(229, 92);
            this.mibRegionPeriod.MaintenanceInputProperty = null;
            this.mibRegionPeriod.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibRegionPeriod.MaxLength = 0;
            this.mibRegionPeriod.Name = "mibRegionPeriod";
            this.mibRegionPeriod.Size = new System.Drawing.Size(172, 20);
            this.mibRegionPeriod.TabIndex = 7;
            this.mibRegionPeriod.TagText = "";
            // 
            // mibZeroChart
            // 
            this.mibZeroChart.BackColor = System.Drawing.SystemColors.Window;
            this.mibZeroChart.Enabled = false;
            this.mibZeroChart.InputText = "";
            this.mibZeroChart.Location = new System.Drawing.Point(229, 123);
            this.mibZeroChart.MaintenanceInputProperty = null;
            this.mibZeroChart.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibZeroChart.MaxLength = 0;
            this.mibZeroChart.Name = "mibZeroChart";
            this.mibZeroChart.Size = new System.Drawing.Size(15, 13);
            this.mibZeroChart.TabIndex = 20;
            this.mibZeroChart.TagText = "";
            // 
            // lblZeroChart
            // 
            this.lblZeroChart.AutoSize = true;
            this.lblZeroChart.Location = new System.Drawing.Point(10, 126);
            this.lblZeroChart.Name = "lblZeroChart";
            this.lblZeroChart.Size = new System.Drawing.Size(124, 13);
            this.lblZeroChart.TabIndex = 19;
            this.lblZeroChart.Text = "CCRS Not Zero-Fill Chart";
            // 
            // mibSubmissionDate
            // 
            this.mibSubmissionDate.BackColor = System.Drawing.SystemColors.Window;
            this.mibSubmissionDate.Enabled = false;
            this.mibSubmissionDate.InputText = "";
            this.mibSubmissionDate.Location = new System.Drawing.Point(229, 144);
            this.mibSubmissionDate.MaintenanceInputProperty = null;
            this.mibSubmissionDate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibSubmissionDate.MaxLength = 0;
            this.mibSubmissionDate.Name = "mibSubmissionDate";
            this.mibSubmissionDate.Size = new System.Drawing.Size(172, 20);
            this.mibSubmissionDate.TabIndex = 22;
            this.mibSubmissionDate.TagText = "";
            // 
            // lblSubmissionDate
            // 
            this.lblSubmissionDate.AutoSize = true;
            this.lblSubmissionDate.Location = new System.Drawing.Point(10, 151);
            this.lblSubmissionDate.Name = "lblSubmissionDate";
            this.lblSubmissionDate.Size = new System.Drawing.Size(194, 13);
            this.lblSubmissionDate.TabIndex = 21;
            this.lblSubmissionDate.Text = "Record Validation and Submission Date";
            // 
            // mibVALREFENSubTogether
            // 
            this.mibVALREFENSubTogether.BackColor = System.Drawing.SystemColors.Window;
            this.mibVALREFENSubTogether.InputText = "";
            this.mibVALREFENSubTogether.Location = new System.Drawing.Point(229, 172);
            this.mibVALREFENSubTogether.MaintenanceInputProperty = null;
            this.mibVALREFENSubTogether.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibVALREFENSubTogether.MaxLength = 0;
            this.mibVALREFENSubTogether.Name = "mibVALREFENSubTogether";
            this.mibVALREFENSubTogether.Size = new System.Drawing.Size(15, 13);
            this.mibVALREFENSubTogether.TabIndex = 24;
            this.mibVALREFENSubTogether.TagText = "";
            // 
            // lblVALREFENTogether
            // 
            this.lblVALREFENTogether.AutoSize = true;
            this.lblVALREFENTogether.Location = new System.Drawing.Point(10, 175);
            this.lblVALREFENTogether.Name = "lblVALREFENTogether";
            this.lblVALREFENTogether.Size = new System.Drawing.Size(199, 13);
            this.lblVALREFENTogether.TabIndex = 23;
            this.lblVALREFENTogether.Text = "Process VALREFEN Admit/Discharge Together";
            // 
            // mibOrganizationID
            // 
            this.mibOrganizationID.BackColor = System.Drawing.SystemColors.Window;
            this.mibOrganizationID.InputText = "";
            this.mibOrganizationID.Location = new System.Drawing.Point(229, 195);
            this.mibOrganizationID.MaintenanceInputProperty = null;
            this.mibOrganizationID.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibOrganizationID.MaxLength = 0;
            this.mibOrganizationID.Name = "mibOrganizationID";
            this.mibOrganizationID.Size = new System.Drawing.Size(172, 20);
            this.mibOrganizationID.TabIndex = 26;
            this.mibOrganizationID.TagText = "";
            // 
            // lblOrganizationID
            // 
            this.lblOrganizationID.AutoSize = true;
            this.lblOrganizationID.Location = new System.Drawing.Point(10, 202);
            this.lblOrganizationID.Name = "lblOrganizationID";
            this.lblOrganizationID.Size = new System.Drawing.Size(157, 13);
            this.lblOrganizationID.TabIndex = 25;
            this.lblOrganizationID.Text = "IAR Submission Organization ID";
            // 
            // mibOrganizationName
            // 
            this.mibOrganizationName.BackColor = System.Drawing.SystemColors.Window;
            this.mibOrganizationName.InputText = "";
            this.mibOrganizationName.Location = new System.Drawing.Point(229, 225);
            this.mibOrganizationName.MaintenanceInputProperty = null;
            this.mibOrganizationName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibOrganizationName.MaxLength = 0;
            this.mibOrganizationName.Name = "mibOrganizationName";
            this.mibOrganizationName.Size = new System.Drawing.Size(172, 20);
            this.mibOrganizationName.TabIndex = 28;
            this.mibOrganizationName.TagText = "";
            // 
            // lblOrganizationName
            // 
            this.lblOrganizationName.AutoSize = true;
            this.lblOrganizationName.Location = new System.Drawing.Point(10, 232);
            this.lblOrganizationName.Name = "lblOrganizationName";
            this.lblOrganizationName.Size = new System.Drawing.Size(174, 13);
            this.lblOrganizationName.TabIndex = 27;
            this.lblOrganizationName.Text = "IAR Submission Organization Name";
            // 
            // InstitutionSubmissionSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.mibOrganizationName);
            this.Controls.Add(this.lblOrganizationName);
            this.Controls.Add(this.mibOrganizationID);
            this.Controls.Add(this.lblOrganizationID);
            this.Controls.Add(this.mibVALREFENSubTogether);
            this.Controls.Add(this.lblVALREFENTogether);
            this.Controls.Add(this.mibSubmissionDate);
            this.Controls.Add(this.lblSubmissionDate);
            this.Controls.Add(this.mibZeroChart);
            this.Controls.Add(this.lblZeroChart);
            this.Controls.Add(this.mibRegionPeriod);
            this.Controls.Add(this.mibRegionYear);
            this.Controls.Add(this.mibCIHIBatchPeriod);
            this.Controls.Add(this.mibCIHIBatchYear);
            this.Controls.Add(this.lblRegionPeriod);
            this.Controls.Add(this.lblRegionYear);
            this.Controls.Add(this.lblCIHIBatchPeriod);
            this.Controls.Add(this.lblCIHIBatchYear);
            this.Name = "InstitutionSubmissionSettings";
            this.Size = new System.Drawing.Size(430, 281);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
