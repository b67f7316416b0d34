using LORLANIX.WinRecs.EditEngineControls;
namespace LORLANIX.WinRecs
{
    partial class HospitalElement3M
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
            lblCmdDAD = new System.Windows.Forms.Label();            
            lblPayDAD = new System.Windows.Forms.Label();            
            mibPayDAD = new MaintenanceInputBox();
            mibCmdDAD = new MaintenanceInputBox();
            mibPaySDS = new MaintenanceInputBox();
            lblPaySDS = new System.Windows.Forms.Label();
            mibCmdSDS = new MaintenanceInputBox();
            lblCmdSDS = new System.Windows.Forms.Label();
            mibPayNACRS = new MaintenanceInputBox();
            lblPayNACRS = new System.Windows.Forms.Label();
            mibCmdNACRS = new MaintenanceInputBox();
            lblCmdNACRS = new System.Windows.Forms.Label();
            mibAltEncNo3M = new MaintenanceInputBox();
            lblAltEncNo3M = new System.Windows.Forms.Label();
            mibOverwrite = new MaintenanceInputBox();
            lblOverWrite = new System.Windows.Forms.Label();
            mibCalculate = new MaintenanceInputBox();
            lblCalculate = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // lblCmdDAD
            // 
            lblCmdDAD.AutoSize = true;
            lblCmdDAD.Location = new System.Drawing.Point(16, 11);
            lblCmdDAD.Name = "lblCmdDAD";
            lblCmdDAD.Size = new System.Drawing.Size(78, 13);
            lblCmdDAD.TabIndex = 37;
            lblCmdDAD.Text = "3M CMD: DAD";
            // 
            // lblPayDAD
            // 
            lblPayDAD.AutoSize = true;
            lblPayDAD.Location = new System.Drawing.Point(16, 41);
            lblPayDAD.Name = "lblPayDAD";
            lblPayDAD.Size = new System.Drawing.Size(75, 13);
            lblPayDAD.TabIndex = 39;
            lblPayDAD.Text = "3M PAY: DAD";
            // 
            // mibPayDAD
            // 
            mibPayDAD.BackColor = System.Drawing.SystemColors.Window;
            mibPayDAD.InputText = "";
            mibPayDAD.Location = new System.Drawing.Point(172, 37);
            mibPayDAD.MaintenanceInputProperty = null;
            mibPayDAD.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibPayDAD.MaxLength = 0;
            mibPayDAD.Name = "mibPayDAD";
            mibPayDAD.Size = new System.Drawing.Size(172, 20);
            mibPayDAD.TabIndex = 40;
            mibPayDAD.TagText = "";
            // 
            // mibCmdDAD
            // 
            mibCmdDAD.BackColor = System.Drawing.SystemColors.Window;
            mibCmdDAD.InputText = "";
            mibCmdDAD.Location = new System.Drawing.Point(172, 7);
            mibCmdDAD.MaintenanceInputProperty = null;
            mibCmdDAD.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibCmdDAD.MaxLength = 0;
            mibCmdDAD.Name = "mibCmdDAD";
            mibCmdDAD.Size = new System.Drawing.Size(172, 20);
            mibCmdDAD.TabIndex = 38;
            mibCmdDAD.TagText = "";
            // 
            // mibPaySDS
            // 
            mibPaySDS.BackColor = System.Drawing.SystemColors.Window;
            mibPaySDS.InputText = "";
            mibPaySDS.Location = new System.Drawing.Point(172, 97);
            mibPaySDS.MaintenanceInputProperty = null;
            mibPaySDS.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibPaySDS.MaxLength = 0;
            mibPaySDS.Name = "mibPaySDS";
            mibPaySDS.Size = new System.Drawing.Size(172, 20);
            mibPaySDS.TabIndex = 44;
            mibPaySDS.TagText = "";
            // 
            // lblPaySDS
            // 
            lblPaySDS.AutoSize = true;
            lblPaySDS.Location = new System.Drawing.Point(16, 101);
            lblPaySDS.Name = "lblPaySDS";
            lblPaySDS.Size = new System.Drawing.Size(74, 13);
            lblPaySDS.TabIndex = 43;
            lblPaySDS.Text = "3M PAY: SDS";
            // 
            // mibCmdSDS
            // 
            mibCmdSDS.BackColor = System.Drawing.SystemColors.Window;
            mibCmdSDS.InputText = "";
            mibCmdSDS.Location = new System.Drawing.Point(172, 67);
            mibCmdSDS.MaintenanceInputProperty = null;
            mibCmdSDS.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibCmdSDS.MaxLength = 0;
            mibCmdSDS.Name = "mibCmdSDS";
            mibCmdSDS.Size = new System.Drawing.Size(172, 20);
            mibCmdSDS.TabIndex = 42;
            mibCmdSDS.TagText = "";
            // 
            // lblCmdSDS
            // 
            lblCmdSDS.AutoSize = true;
            lblCmdSDS.Location = new System.Drawing.Point(16, 71);
            lblCmdSDS.Name = "lblCmdSDS";
            lblCmdSDS.Size = new System.Drawing.Size(77, 13);
            lblCmdSDS.TabIndex = 41;
            lblCmdSDS.Text = "3M CMD: SDS";
            // 
            // mibPayNACRS
            // 
            mibPayNACRS.BackColor = System.Drawing.SystemColors.Window;
            mibPayNACRS.InputText = "";
            mibPayNACRS.Location = new System.Drawing.Point(172, 157);
            mibPayNACRS.MaintenanceInputProperty = null;
            mibPayNACRS.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibPayNACRS.MaxLength = 0;
            mibPayNACRS.Name = "mibPayNACRS";
            mibPayNACRS.Size = new System.Drawing.Size(172, 20);
            mibPayNACRS.TabIndex = 48;
            mibPayNACRS.TagText = "";
            // 
            // lblPayNACRS
            // 
            lblPayNACRS.AutoSize = true;
            lblPayNACRS.Location = new System.Drawing.Point(16, 161);
            lblPayNACRS.Name = "lblPayNACRS";
            lblPayNACRS.Size = new System.Drawing.Size(89, 13);
            lblPayNACRS.TabIndex = 47;
            lblPayNACRS.Text = "3M PAY: NACRS";
            // 
            // mibCmdNACRS
            // 
            mibCmdNACRS.BackColor = System.Drawing.SystemColors.Window;
            mibCmdNACRS.InputText = "";
            mibCmdNACRS.Location = new System.Drawing.Point(172, 127);
            mibCmdNACRS.MaintenanceInputProperty = null;
            mibCmdNACRS.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibCmdNACRS.MaxLength = 0;
            mibCmdNACRS.Name = "mibCmdNACRS";
            mibCmdNACRS.Size = new System.Drawing.Size(172, 20);
            mibCmdNACRS.TabIndex = 46;
            mibCmdNACRS.TagText = "";
            // 
            // lblCmdNACRS
            // 
            lblCmdNACRS.AutoSize = true;
            lblCmdNACRS.Location = new System.Drawing.Point(16, 131);
            lblCmdNACRS.Name = "lblCmdNACRS";
            lblCmdNACRS.Size = new System.Drawing.Size(92, 13);
            lblCmdNACRS.TabIndex = 45;
            lblCmdNACRS.Text = "3M CMD: NACRS";
            // 
            // mibAltEncNo3M
            // 
            mibAltEncNo3M.BackColor = System.Drawing.SystemColors.Window;
            mibAltEncNo3M.InputText = "";
            mibAltEncNo3M.Location = new System.Drawing.Point(172, 187);
            mibAltEncNo3M.MaintenanceInputProperty = null;
            mibAltEncNo3M.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibAltEncNo3M.MaxLength = 0;
            mibAltEncNo3M.Name = "mibAltEncNo3M";
            mibAltEncNo3M.Size = new System.Drawing.Size(258, 20);
            mibAltEncNo3M.TabIndex = 50;
            mibAltEncNo3M.TagText = "";
            // 
            // lblAltEncNo3M
            // 
            lblAltEncNo3M.AutoSize = true;
            lblAltEncNo3M.Location = new System.Drawing.Point(16, 191);
            lblAltEncNo3M.Name = "lblAltEncNo3M";
            lblAltEncNo3M.Size = new System.Drawing.Size(149, 13);
            lblAltEncNo3M.TabIndex = 49;
            lblAltEncNo3M.Text = "Alternative Encounter Number";
            // 
            // mibOverwrite
            // 
            mibOverwrite.BackColor = System.Drawing.SystemColors.Window;
            mibOverwrite.InputText = "";
            mibOverwrite.Location = new System.Drawing.Point(172, 217);
            mibOverwrite.MaintenanceInputProperty = null;
            mibOverwrite.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibOverwrite.MaxLength = 0;
            mibOverwrite.Name = "mibOverwrite";
            mibOverwrite.Size = new System.Drawing.Size(20, 20);
            mibOverwrite.TabIndex = 52;
            mibOverwrite.TagText = "";
            // 
            // lblOverWrite
            // 
            lblOverWrite.AutoSize = true;
            lblOverWrite.Location = new System.Drawing.Point(16, 221);
            lblOverWrite.Name = "lblOverWrite";
            lblOverWrite.Size = new System.Drawing.Size(152, 13);
            lblOverWrite.TabIndex = 51;
            lblOverWrite.Text = "3M Overwrite with Blank Value";
            // 
            // mibCalculate
            // 
            mibCalculate.BackColor = System.Drawing.SystemColors.Window;
            mibCalculate.InputText = "";
            mibCalculate.Location = new System.Drawing.Point(172, 247);
            mibCalculate.MaintenanceInputProperty = null;
            mibCalculate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibCalculate.MaxLength = 0;
            mibCalculate.Name = "mibCalculate";
            mibCalculate.Size = new System.Drawing.Size(20, 20);
            mibCalculate.TabIndex = 54;
            mibCalculate.TagText = "";
            // 
            // lblCalculate
            // 
            lblCalculate.AutoSize = true;
            lblCalculate.Location = new System.Drawing.Point(16, 251);
            lblCalculate.Name = "lblCalculate";
            lblCalculate.Size = new System.Drawing.Size(126, 13);
            lblCalculate.TabIndex = 53;
            lblCalculate.Text = "Codefinder and Calculate";
            // 
            // HospitalElement3M
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(mibCalculate);
            Controls.Add(lblCalculate);
            Controls.Add(mibOverwrite);
            Controls.Add(lblOverWrite);
            Controls.Add(mibAltEncNo3M);
            Controls.Add(lblAltEncNo3M);
            Controls.Add(mibPayNACRS);
            Controls.Add(lblPayNACRS);
            Controls.Add(mibCmdNACRS);
            Controls.Add(lblCmdNACRS);
            Controls.Add(mibPaySDS);
            Controls.Add(lblPaySDS);
            Controls.Add(mibCmdSDS);
            Controls.Add(lblCmdSDS);
            Controls.Add(mibPayDAD);
            Controls.Add(lblPayDAD);
            Controls.Add(mibCmdDAD);
            Controls.Add(lblCmdDAD);
            Name = "HospitalElement3M";
            Size = new System.Drawing.Size(444, 281);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
        private System.Windows.Forms.Label lblCmdDAD;
        private MaintenanceInputBox mibCmdDAD;
        private MaintenanceInputBox mibPayDAD;
        private System.Windows.Forms.Label lblPayDAD;
        private MaintenanceInputBox mibPaySDS;
        private System.Windows.Forms.Label lblPaySDS;
        private MaintenanceInputBox mibCmdSDS;
        private System.Windows.Forms.Label lblCmdSDS;
        private MaintenanceInputBox mibPayNACRS;
        private System.Windows.Forms.Label lblPayNACRS;
        private MaintenanceInputBox mibCmdNACRS;
        private System.Windows.Forms.Label lblCmdNACRS;
        private MaintenanceInputBox mibAltEncNo3M;
        private System.Windows.Forms.Label lblAltEncNo3M;
        private MaintenanceInputBox mibOverwrite;
        private System.Windows.Forms.Label lblOverWrite;
        private MaintenanceInputBox mibCalculate;
        private System.Windows.Forms.Label lblCalculate;
    }
}
