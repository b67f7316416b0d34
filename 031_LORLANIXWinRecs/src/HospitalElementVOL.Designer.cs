using LORLANIX.WinRecs.EditEngineControls;
namespace LORLANIX.WinRecs
{
    partial class HospitalElementVOL : MaintenanceWorkAreaUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblBatchVolumePrinter;
        private System.Windows.Forms.Label lblNumberofLabelstoQueueBeforePrint;
        private System.Windows.Forms.Label lblMaintainSiteSpecificChartVolumes;
        private System.Windows.Forms.Label lblUniqueVolumeNumber;
        private MaintenanceInputBox mibBatchVolPrinter;
        private MaintenanceInputBox mibNumOfLablesQueueBeforePrint;
        private MaintenanceInputBox mibMaintainSiteSpecificChartvol;
        private MaintenanceInputBox mibUniqueVolNumber;
        private MaintenanceInputBox mibVolumeSort;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.Label btnPrinter;
        private System.Windows.Forms.TextBox txtPrinter;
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
            lblBatchVolumePrinter = new System.Windows.Forms.Label();
            lblNumberofLabelstoQueueBeforePrint = new System.Windows.Forms.Label();
            lblMaintainSiteSpecificChartVolumes = new System.Windows.Forms.Label();
            lblUniqueVolumeNumber = new System.Windows.Forms.Label();
            mibBatchVolPrinter = new MaintenanceInputBox();
            mibNumOfLablesQueueBeforePrint = new MaintenanceInputBox();
            mibMaintainSiteSpecificChartvol = new MaintenanceInputBox();
            mibUniqueVolNumber = new MaintenanceInputBox();
            mibVolumeSort = new MaintenanceInputBox();
            label1 = new System.Windows.Forms.Label();
            printDialog1 = new System.Windows.Forms.PrintDialog();
            btnPrinter = new System.Windows.Forms.Label();
            txtPrinter = new System.Windows.Forms.TextBox();
            SuspendLayout();
            // 
            // lblBatchVolumePrinter
            // 
            lblBatchVolumePrinter.AutoSize = true;
            lblBatchVolumePrinter.Location = new System.Drawing.Point(15, 128);
            lblBatchVolumePrinter.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblBatchVolumePrinter.Name = "lblBatchVolumePrinter";
            lblBatchVolumePrinter.Size = new System.Drawing.Size(159, 20);
            lblBatchVolumePrinter.TabIndex = 6;
            lblBatchVolumePrinter.Text = "Batch Volume Printer";
            // 
            // lblNumberofLabelstoQueueBeforePrint
            // 
            lblNumberofLabelstoQueueBeforePrint.AutoSize = true;
            lblNumberofLabelstoQueueBeforePrint.Location = new System.Drawing.Point(15, 88);
            lblNumberofLabelstoQueueBeforePrint.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblNumberofLabelstoQueueBeforePrint.Name = "lblNumberofLabelstoQueueBeforePrint";
            lblNumberofLabelstoQueueBeforePrint.Size = new System.Drawing.Size(240, 20);
            lblNumberofLabelstoQueueBeforePrint.TabIndex = 4;
            lblNumberofLabelstoQueueBeforePrint.Text = "# of Labels to queue before Print";
            // 
            // lblMaintainSiteSpecificChartVolumes
            // 
            lblMaintainSiteSpecificChartVolumes.AutoSize = true;
            lblMaintainSiteSpecificChartVolumes.Location = new System.Drawing.Point(15, 52);
            lblMaintainSiteSpecificChartVolumes.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblMaintainSiteSpecificChartVolumes.Name = "lblMaintainSiteSpecificChartVolumes";
            lblMaintainSiteSpecificChartVolumes.Size = new System.Drawing.Size(270, 20);
            lblMaintainSiteSpecificChartVolumes.TabIndex = 2;
            lblMaintainSiteSpecificChartVolumes.Text = "Maintain Site Specific Chart Volumes";
            // 
            // lblUniqueVolumeNumber
            // 
            lblUniqueVolumeNumber.AutoSize = true;
            lblUniqueVolumeNumber.Location = new System.Drawing.Point(15, 23);
            lblUniqueVolumeNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblUniqueVolumeNumber.Name = "lblUniqueVolumeNumber";
            lblUniqueVolumeNumber.Size = new System.Drawing.Size(178, 20);
            lblUniqueVolumeNumber.TabIndex = 0;
            lblUniqueVolumeNumber.Text = "Unique Volume Number";
            // 
            // mibBatchVolPrinter
            // 
            mibBatchVolPrinter.BackColor = System.Drawing.SystemColors.Window;
            mibBatchVolPrinter.InputText = "";
            mibBatchVolPrinter.Location = new System.Drawing.Point(294, 122);
            mibBatchVolPrinter.MaintenanceInputProperty = null;
            mibBatchVolPrinter.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibBatchVolPrinter.MaxLength = 0;
            mibBatchVolPrinter.Name = "mibBatchVolPrinter";
            mibBatchVolPrinter.Size = new System.Drawing.Size(258, 31);
            mibBatchVolPrinter.TabIndex = 7;
            mibBatchVolPrinter.TagText = "";
            // 
            // mibNumOfLablesQueueBeforePrint
            // 
            mibNumOfLablesQueueBeforePrint.BackColor = System.Drawing.SystemColors.Window;
            mibNumOfLablesQueueBeforePrint.InputText = "";
            mibNumOfLablesQueueBeforePrint.Location = new System.Drawing.Point(294, 82);
            mibNumOfLablesQueueBeforePrint.MaintenanceInputProperty = null;
            mibNumOfLablesQueueBeforePrint.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibNumOfLablesQueueBeforePrint.MaxLength = 0;
            mibNumOfLablesQueueBeforePrint.Name = "mibNumOfLablesQueueBeforePrint";
            mibNumOfLablesQueueBeforePrint.Size = new System.Drawing.Size(258, 31);
            mibNumOfLablesQueueBeforePrint.TabIndex = 5;
            mibNumOfLablesQueueBeforePrint.TagText = "";
            // 
            // mibMaintainSiteSpecificChartvol
            // 
            mibMaintainSiteSpecificChartvol.BackColor = System.Drawing.SystemColors.Window;
            mibMaintainSiteSpecificChartvol.InputText = "";
            mibMaintainSiteSpecificChartvol.Location = new System.Drawing.Point(294, 52);
            mibMaintainSiteSpecificChartvol.MaintenanceInputProperty = null;
            mibMaintainSiteSpecificChartvol.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibMaintainSiteSpecificChartvol.MaxLength = 0;
            mibMaintainSiteSpecificChartvol.Name = "mibMaintainSiteSpecificChartvol";
            mibMaintainSiteSpecificChartvol.Size = new System.Drawing.Size(22, 20);
            mibMaintainSiteSpecificChartvol.TabIndex = 3;
            mibMaintainSiteSpecificChartvol.TagText = "";
            // 
            // mibUniqueVolNumber
            // 
            mibUniqueVolNumber.BackColor = System.Drawing.SystemColors.Window;
            mibUniqueVolNumber.InputText = "";
            mibUniqueVolNumber.Location = new System.Drawing.Point(294, 23);
            mibUniqueVolNumber.MaintenanceInputProperty = null;
            mibUniqueVolNumber.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibUniqueVolNumber.MaxLength = 0;
            mibUniqueVolNumber.Name = "mibUniqueVolNumber";
            mibUniqueVolNumber.Size = new System.Drawing.Size(22, 20);
            mibUniqueVolNumber.TabIndex = 1;
            mibUniqueVolNumber.TagText = "";
            // 
            // mibVolumeSort
            // 
            mibVolumeSort.BackColor = System.Drawing.SystemColors.Window;
            mibVolumeSort.InputText = "";
            mibVolumeSort.Location = new System.Drawing.Point(294, 162);
            mibVolumeSort.MaintenanceInputProperty = null;
            mibVolumeSort.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibVolumeSort.MaxLength = 0;
            mibVolumeSort.Name = "mibVolumeSort";
            mibVolumeSort.Size = new System.Drawing.Size(258, 31);
            mibVolumeSort.TabIndex = 11;
            mibVolumeSort.TagText = "";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(15, 168);
            label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(97, 20);
            label1.TabIndex = 10;
            label1.Text = "Volume Sort";
            // 
            // printDialog1
            // 
            printDialog1.UseEXDialog = true;
            // 
            // btnPrinter
            // 
            btnPrinter.AutoSize = true;
            btnPrinter.Location = new System.Drawing.Point(561, 132);
            btnPrinter.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            btnPrinter.Name = "btnPrinter";
            btnPrinter.Size = new System.Drawing.Size(21, 20);
            btnPrinter.TabIndex = 22;
            btnPrinter.Text = "...";
            // 
            // txtPrinter
            // 
            txtPrinter.Location = new System.Drawing.Point(294, 123);
            txtPrinter.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtPrinter.Name = "txtPrinter";
            txtPrinter.Size = new System.Drawing.Size(256, 26);
            txtPrinter.TabIndex = 21;
            // 
            // HospitalElementVOL
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(btnPrinter);
            Controls.Add(txtPrinter);
            Controls.Add(mibVolumeSort);
            Controls.Add(label1);
            Controls.Add(mibBatchVolPrinter);
            Controls.Add(mibNumOfLablesQueueBeforePrint);
            Controls.Add(mibMaintainSiteSpecificChartvol);
            Controls.Add(mibUniqueVolNumber);
            Controls.Add(lblBatchVolumePrinter);
            Controls.Add(lblNumberofLabelstoQueueBeforePrint);
            Controls.Add(lblMaintainSiteSpecificChartVolumes);
            Controls.Add(lblUniqueVolumeNumber);
            Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            Name = "HospitalElementVOL";
            Size = new System.Drawing.Size(608, 229);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
