using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    partial class HospitalElementDEF
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblDeficiencyAddDays;
        private MaintenanceInputBox mibStartDeficiencyNumber;
        private MaintenanceInputBox mibDeficiencyAddDays;
        private Label lblMininumDeficiency;
        private MaintenanceInputBox mibMininumDeficiency;
        private Label lblStartDeficiencyNumber;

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
            this.lblDeficiencyAddDays = new System.Windows.Forms.Label();
            this.mibStartDeficiencyNumber = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibDeficiencyAddDays = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblMininumDeficiency = new System.Windows.Forms.Label();
            this.mibMininumDeficiency = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblStartDeficiencyNumber = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblDeficiencyAddDays
            // 
            this.lblDeficiencyAddDays.AutoSize = true;
            this.lblDeficiencyAddDays.Location = new System.Drawing.Point(20, 28);
            this.lblDeficiencyAddDays.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDeficiencyAddDays.Name = "lblDeficiencyAddDays";
            this.lblDeficiencyAddDays.Size = new System.Drawing.Size(155, 20);
            this.lblDeficiencyAddDays.TabIndex = 4;
            this.lblDeficiencyAddDays.Text = "Deficiency Add Days";
            // 
            // mibStartDeficiencyNumber
            // 
            this.mibStartDeficiencyNumber.BackColor = System.Drawing.SystemColors.Window;
            this.mibStartDeficiencyNumber.InputText = "";
            this.mibStartDeficiencyNumber.Location = new System.Drawing.Point(298, 102);
            this.mibStartDeficiencyNumber.MaintenanceInputProperty = null;
            this.mibStartDeficiencyNumber.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibStartDeficiencyNumber.MaxLength = 0;
            this.mibStartDeficiencyNumber.Name = "mibStartDeficiencyNumber";
            this.mibStartDeficiencyNumber.Size = new System.Drawing.Size(258, 31);
            this.mibStartDeficiencyNumber.TabIndex = 7;
            this.mibStartDeficiencyNumber.TagText = "";
            this.mibStartDeficiencyNumber.Visible = false;
            // 
            // mibDeficiencyAddDays
            // 
            this.mibDeficiencyAddDays.BackColor = System.Drawing.SystemColors.Window;
            this.mibDeficiencyAddDays.InputText = "";
            this.mibDeficiencyAddDays.Location = new System.Drawing.Point(298, 22);
            this.mibDeficiencyAddDays.MaintenanceInputProperty = null;
            this.mibDeficiencyAddDays.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibDeficiencyAddDays.MaxLength = 0;
            this.mibDeficiencyAddDays.Name = "mibDeficiencyAddDays";
            this.mibDeficiencyAddDays.Size = new System.Drawing.Size(258, 31);
            this.mibDeficiencyAddDays.TabIndex = 5;
            this.mibDeficiencyAddDays.TagText = "";
            // 
            // lblMininumDeficiency
            // 
            this.lblMininumDeficiency.AutoSize = true;
            this.lblMininumDeficiency.Location = new System.Drawing.Point(20, 65);
            this.lblMininumDeficiency.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMininumDeficiency.Name = "lblMininumDeficiency";
            this.lblMininumDeficiency.Size = new System.Drawing.Size(196, 20);
            this.lblMininumDeficiency.TabIndex = 8;
            this.lblMininumDeficiency.Text = "Minimum Deficiency Count";
            // 
            // mibMininumDeficiency
            // 
            this.mibMininumDeficiency.BackColor = System.Drawing.SystemColors.Window;
            this.mibMininumDeficiency.InputText = "";
            this.mibMininumDeficiency.Location = new System.Drawing.Point(298, 62);
            this.mibMininumDeficiency.MaintenanceInputProperty = null;
            this.mibMininumDeficiency.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.mibMininumDeficiency.MaxLength = 0;
            this.mibMininumDeficiency.Name = "mibMininumDeficiency";
            this.mibMininumDeficiency.Size = new System.Drawing.Size(258, 31);
            this.mibMininumDeficiency.TabIndex = 9;
            this.mibMininumDeficiency.TagText = "";
            // 
            // lblStartDeficiencyNumber
            // 
            this.lblStartDeficiencyNumber.AutoSize = true;
            this.lblStartDeficiencyNumber.Location = new System.Drawing.Point(20, 105);
            this.lblStartDeficiencyNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStartDeficiencyNumber.Name = "lblStartDeficiencyNumber";
            this.lblStartDeficiencyNumber.Size = new System.Drawing.Size(181, 20);
            this.lblStartDeficiencyNumber.TabIndex = 6;
            this.lblStartDeficiencyNumber.Text = "Start Deficiency Number";
            this.lblStartDeficiencyNumber.Visible = false;
            // 
            // HospitalElementDEF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.mibMininumDeficiency);
            this.Controls.Add(this.lblMininumDeficiency);
            this.Controls.Add(this.mibStartDeficiencyNumber);
            this.Controls.Add(this.mibDeficiencyAddDays);
            this.Controls.Add(this.lblStartDeficiencyNumber);
            this.Controls.Add(this.lblDeficiencyAddDays);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "HospitalElementDEF";
            this.Size = new System.Drawing.Size(618, 151);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
