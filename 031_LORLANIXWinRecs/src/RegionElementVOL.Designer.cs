using LORLANIX.WinRecs.EditEngineControls;
namespace LORLANIX.WinRecs
{
    public partial class RegionElementVOL
    {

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
            lblUniqueVolumeNumber = new System.Windows.Forms.Label();
            lblMaintainSiteSpecificChartVolumes = new System.Windows.Forms.Label();
            miblNumberofLabelstoQueueBeforePrint = new System.Windows.Forms.Label();
            lblBatchVolumePrinter = new System.Windows.Forms.Label();
            mibBatchVolPrinter = new MaintenanceInputBox();
            mibNumOfLablesQueueBeforePrint = new MaintenanceInputBox();
            mibMaintainSiteSpecificChartvol = new MaintenanceInputBox();
            mibUniqueVolNumber = new MaintenanceInputBox();
            mibVolumeSort = new MaintenanceInputBox();
            label1 = new System.Windows.Forms.Label();
            SuspendLayout();
            // lblUniqueVolumeNumber
            lblUniqueVolumeNumber.AutoSize = true;
            lblUniqueVolumeNumber.Location = new System.Drawing.Point(15, 31);
            lblUniqueVolumeNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblUniqueVolumeNumber.Name = "lblUniqueVolumeNumber";
            lblUniqueVolumeNumber.Size = new System.Drawing.Size(178, 20);
            lblUniqueVolumeNumber.TabIndex = 0;
            lblUniqueVolumeNumber.Text = "Unique Volume Number";
            // lblMaintainSiteSpecificChartVolumes
            lblMaintainSiteSpecificChartVolumes.AutoSize = true;
            lblMaintainSiteSpecificChartVolumes.Location = new System.Drawing.Point(15, 60);
            lblMaintainSiteSpecificChartVolumes.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblMaintainSiteSpecificChartVolumes.Name = "lblMaintainSiteSpecificChartVolumes";
            lblMaintainSiteSpecificChartVolumes.Size = new System.Drawing.Size(270, 20);
            lblMaintainSiteSpecificChartVolumes.TabIndex = 2;
            lblMaintainSiteSpecificChartVolumes.Text = "Maintain Site Specific Chart Volumes";
            // miblNumberofLabelstoQueueBeforePrint
            miblNumberofLabelstoQueueBeforePrint.AutoSize = true;
            miblNumberofLabelstoQueueBeforePrint.Location = new System.Drawing.Point(15, 95);
            miblNumberofLabelstoQueueBeforePrint.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            miblNumberofLabelstoQueueBeforePrint.Name = "miblNumberofLabelstoQueueBeforePrint";
            miblNumberofLabelstoQueueBeforePrint.Size = new System.Drawing.Size(240, 20);
            miblNumberofLabelstoQueueBeforePrint.TabIndex = 4;
            miblNumberofLabelstoQueueBeforePrint.Text = "# of Labels to queue before Print";
            // lblBatchVolumePrinter
            lblBatchVolumePrinter.AutoSize = true;
            lblBatchVolumePrinter.Location = new System.Drawing.Point(15, 135);
            lblBatchVolumePrinter.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblBatchVolumePrinter.Name = "lblBatchVolumePrinter";
            lblBatchVolumePrinter.Size = new System.Drawing.Size(159, 20);
            lblBatchVolumePrinter.TabIndex = 6;
            lblBatchVolumePrinter.Text = "Batch Volume Printer";
            // mibBatchVolPrinter
            mibBatchVolPrinter.BackColor = System.Drawing.SystemColors.Window;
            mibBatchVolPrinter.InputText = "";
            mibBatchVolPrinter.Location = new System.Drawing.Point(294, 129);
            mibBatchVolPrinter.MaintenanceInputProperty = null;
            mibBatchVolPrinter.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibBatchVolPrinter.MaxLength = 0;
            mibBatchVolPrinter.Name = "mibBatchVolPrinter";
            mibBatchVolPrinter.Size = new System.Drawing.Size(258, 31);
            mibBatchVolPrinter.TabIndex = 7;
            mibBatchVolPrinter.TagText = "";
            // mibNumOfLablesQueueBeforePrint
            mibNumOfLablesQueueBeforePrint.BackColor = System.Drawing.SystemColors.Window;
            mibNumOfLablesQueueBeforePrint.InputText = "";
            mibNumOfLablesQueueBeforePrint.Location = new System.Drawing.Point(294, 89);
            mibNumOfLablesQueueBeforePrint.MaintenanceInputProperty = null;
            mibNumOfLablesQueueBeforePrint.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibNumOfLablesQueueBeforePrint.MaxLength = 0;
            mibNumOfLablesQueueBeforePrint.Name = "mibNumOfLablesQueueBeforePrint";
            mibNumOfLablesQueueBeforePrint.Size = new System.Drawing.Size(258, 31);
            mibNumOfLablesQueueBeforePrint.TabIndex = 5;
            mibNumOfLablesQueueBeforePrint.TagText = "";
            // mibMaintainSiteSpecificChartvol
            mibMaintainSiteSpecificChartvol.BackColor = System.Drawing.SystemColors.Window;
            mibMaintainSiteSpecificChartvol.InputText = "";
            mibMaintainSiteSpecificChartvol.Location = new System.Drawing.Point(294, 60);
            mibMaintainSiteSpecificChartvol.MaintenanceInputProperty = null;
            mibMaintainSiteSpecificChartvol.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibMaintainSiteSpecificChartvol.MaxLength = 0;
            mibMaintainSiteSpecificChartvol.Name = "mibMaintainSiteSpecificChartvol";
            mibMaintainSiteSpecificChartvol.Size = new System.Drawing.Size(22, 20);
            mibMaintainSiteSpecificChartvol.TabIndex = 3;
            mibMaintainSiteSpecificChartvol.TagText = "";
            // mibUniqueVolNumber
            mibUniqueVolNumber.BackColor = System.Drawing.SystemColors.Window;
            mibUniqueVolNumber.InputText = "";
            mibUniqueVolNumber.Location = new System.Drawing.Point(294, 31);
            mibUniqueVolNumber.MaintenanceInputProperty = null;
            mibUniqueVolNumber.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibUniqueVolNumber.MaxLength = 0;
            mibUniqueVolNumber.Name = "mibUniqueVolNumber";
            mibUniqueVolNumber.Size = new System.Drawing.Size(22, 20);
            mibUniqueVolNumber.TabIndex = 1;
            mibUniqueVolNumber.TagText = "";
            // mibVolumeSort
            mibVolumeSort.BackColor = System.Drawing.SystemColors.Window;
            mibVolumeSort.InputText = "";
            mibVolumeSort.Location = new System.Drawing.Point(294, 169);
            mibVolumeSort.MaintenanceInputProperty = null;
            mibVolumeSort.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibVolumeSort.MaxLength = 0;
            mibVolumeSort.Name = "mibVolumeSort";
            mibVolumeSort.Size = new System.Drawing.Size(258, 31);
            mibVolumeSort.TabIndex = 9;
            mibVolumeSort.TagText = "";
            // label1
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(15, 175);
            label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(97, 20);
            label1.TabIndex = 8;
            label1.Text = "Volume Sort";
            // RegionElementVOL
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(mibVolumeSort);
            Controls.Add(label1);
            Controls.Add(mibBatchVolPrinter);
            Controls.Add(mibNumOfLablesQueueBeforePrint);
            Controls.Add(mibMaintainSiteSpecificChartvol);
            Controls.Add(mibUniqueVolNumber);
            Controls.Add(lblBatchVolumePrinter);
            Controls.Add(miblNumberofLabelstoQueueBeforePrint);
            Controls.Add(lblMaintainSiteSpecificChartVolumes);
            Controls.Add(lblUniqueVolumeNumber);
            Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            Name = "RegionElementVOL";
            Size = new System.Drawing.Size(621, 220);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblUniqueVolumeNumber;
        private System.Windows.Forms.Label lblMaintainSiteSpecificChartVolumes;
        private System.Windows.Forms.Label miblNumberofLabelstoQueueBeforePrint;
        private System.Windows.Forms.Label lblBatchVolumePrinter;
        private MaintenanceInputBox mibUniqueVolNumber;
        private MaintenanceInputBox mibMaintainSiteSpecificChartvol;
        private MaintenanceInputBox mibNumOfLablesQueueBeforePrint;
        private MaintenanceInputBox mibBatchVolPrinter;
        private MaintenanceInputBox mibVolumeSort;
        private System.Windows.Forms.Label label1;
    }
}
