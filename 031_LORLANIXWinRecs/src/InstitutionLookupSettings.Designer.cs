using System.Windows.Forms;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    partial class InstitutionLookupSettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstitutionLookupSettings));
            this.panel1 = new System.Windows.Forms.Panel();
            this.mib3MOut = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lbl3MOut = new System.Windows.Forms.Label();
            this.mibInstitutionType = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblInstitutionType = new System.Windows.Forms.Label();
            this.mibInterfaceOut = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblInterfaceOut = new System.Windows.Forms.Label();
            this.mibHospitalType = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibAcuteInstitution = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblAcuteInstitution = new System.Windows.Forms.Label();
            this.lblHospitalType = new System.Windows.Forms.Label();
            this.mibUseMentalHealth = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibInstitutionFacilityNumb = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibValidTo = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibValidFrom = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibLookUpNote = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibValidateDescription = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibUserDescription = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibValidateCode = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibCareType = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblUseMentalHealth = new System.Windows.Forms.Label();
            this.lblCareType = new System.Windows.Forms.Label();
            this.lblValidTo = new System.Windows.Forms.Label();
            this.lblValidFrom = new System.Windows.Forms.Label();
            this.lblLookUpNote = new System.Windows.Forms.Label();
            this.lblValidateDescription = new System.Windows.Forms.Label();
            this.lblUserDescription = new System.Windows.Forms.Label();
            this.lblValidateCode = new System.Windows.Forms.Label();
            this.lblUserCode = new System.Windows.Forms.Label();
            this.maintenanceInterchange1 = new LORLANIX.WinRecs.MaintenanceInterchange();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.btnProfileLinks = new System.Windows.Forms.Button();//cv709
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.btnProfileLinks);
            this.panel1.Controls.Add(this.mib3MOut);
            this.panel1.Controls.Add(this.lbl3MOut);
            this.panel1.Controls.Add(this.mibInstitutionType);
            this.panel1.Controls.Add(this.lblInstitutionType);
            this.panel1.Controls.Add(this.mibInterfaceOut);
            this.panel1.Controls.Add(this.lblInterfaceOut);
            this.panel1.Controls.Add(this.mibHospitalType);
            this.panel1.Controls.Add(this.mibAcuteInstitution);
            this.panel1.Controls.Add(this.lblAcuteInstitution);
            this.panel1.Controls.Add(this.lblHospitalType);
            this.panel1.Controls.Add(this.mibUseMentalHealth);
            this.panel1.Controls.Add(this.mibInstitutionFacilityNumb);
            this.panel1.Controls.Add(this.mibValidTo);
            this.panel1.Controls.Add(this.mibValidFrom);
            this.panel1.Controls.Add(this.mibLookUpNote);
            this.panel1.Controls.Add(this.mibValidateDescription);
            this.panel1.Controls.Add(this.mibUserDescription);
            this.panel1.Controls.Add(this.mibValidateCode);
            this.panel1.Controls.Add(this.mibCareType);
            this.panel1.Controls.Add(this.lblUseMentalHealth);
            this.panel1.Controls.Add(this.lblCareType);
            this.panel1.Controls.Add(this.lblValidTo);
            this.panel1.Controls.Add(this.lblValidFrom);
            this.panel1.Controls.Add(this.lblLookUpNote);
            this.panel1.Controls.Add(this.lblValidateDescription);
            this.panel1.Controls.Add(this.lblUserDescription);
            this.panel1.Controls.Add(this.lblValidateCode);
            this.panel1.Controls.Add(this.lblUserCode);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(325, 411);
            this.panel1.TabIndex = 0;
          
            // 
            // mib3MOut
            // 
            this.mib3MOut.BackColor = System.Drawing.SystemColors.Window;
            this.mib3MOut.InputText = "";
            this.mib3MOut.Location = new System.Drawing.Point(148, 374);
            this.mib3MOut.MaintenanceInputProperty = null;
            this.mib3MOut.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mib3MOut.MaxLength = 0;
            this.mib3MOut.Name = "mib3MOut";
            this.mib3MOut.Size = new System.Drawing.Size(172, 20);
            this.mib3MOut.TabIndex = 28;
            this.mib3MOut.TagText = "";
            // 
            // lbl3MOut
            // 
            this.lbl3MOut.AutoSize = true;
            this.lbl3MOut.Location = new System.Drawing.Point(13, 378);
            this.lbl3MOut.Name = "lbl3MOut";
            this.lbl3MOut.Size = new System.Drawing.Size(85, 13);
            this.lbl3MOut.TabIndex = 27;
            this.lbl3MOut.Text = "3M Interface out";
            // 
            // mibInstitutionType
            // 
            this.mibInstitutionType.BackColor = System.Drawing.SystemColors.Window;
            this.mibInstitutionType.InputText = "";
            this.mibInstitutionType.Location = new System.Drawing.Point(149, 318);
            this.mibInstitutionType.MaintenanceInputProperty = null;
            this.mibInstitutionType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibInstitutionType.MaxLength = 0;
            this.mibInstitutionType.Name = "mibInstitutionType";
            this.mibInstitutionType.Size = new System.Drawing.Size(172, 20);
            this.mibInstitutionType.TabIndex = 23;
            this.mibInstitutionType.TagText = "";
            // 
            // lblInstitutionType
            // 
            this.lblInstitutionType.AutoSize = true;
            this.lblInstitutionType.Location = new System.Drawing.Point(14, 322);
            this.lblInstitutionType.Name = "lblInstitutionType";
            this.lblInstitutionType.Size = new System.Drawing.Size(79, 13);
            this.lblInstitutionType.TabIndex = 22;
            this.lblInstitutionType.Text = "Institution Type";
            // 
            // mibInterfaceOut
            // 
            this.mibInterfaceOut.BackColor = System.Drawing.SystemColors.Window;
            this.mibInterfaceOut.InputText = "";
            this.mibInterfaceOut.Location = new System.Drawing.Point(149, 344);
            this.mibInterfaceOut.MaintenanceInputProperty = null;
            this.mibInterfaceOut.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibInterfaceOut.MaxLength = 0;
            this.mibInterfaceOut.Name = "mibInterfaceOut";
            this.mibInterfaceOut.Size = new System.Drawing.Size(172, 20);
            this.mibInterfaceOut.TabIndex = 25;
            this.mibInterfaceOut.TagText = "";
            // 
            // lblInterfaceOut
            // 
            this.lblInterfaceOut.AutoSize = true;
            this.lblInterfaceOut.Location = new System.Drawing.Point(14, 348);
            this.lblInterfaceOut.Name = "lblInterfaceOut";
            this.lblInterfaceOut.Size = new System.Drawing.Size(69, 13);
            this.lblInterfaceOut.TabIndex = 24;
            this.lblInterfaceOut.Text = "Interface Out";
            // 
            // mibHospitalType
            // 
            this.mibHospitalType.BackColor = System.Drawing.SystemColors.Window;
            this.mibHospitalType.InputText = "";
            this.mibHospitalType.Location = new System.Drawing.Point(149, 292);
            this.mibHospitalType.MaintenanceInputProperty = null;
            this.mibHospitalType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibHospitalType.MaxLength = 0;
            this.mibHospitalType.Name = "mibHospitalType";
            this.mibHospitalType.Size = new System.Drawing.Size(172, 20);
            this.mibHospitalType.TabIndex = 21;
            this.mibHospitalType.TagText = "";
            // 
            // mibAcuteInstitution
            // 
            this.mibAcuteInstitution.BackColor = System.Drawing.SystemColors.Window;
            this.mibAcuteInstitution.InputText = "";
            this.mibAcuteInstitution.Location = new System.Drawing.Point(146, 5);
            this.mibAcuteInstitution.MaintenanceInputProperty = null;
            this.mibAcuteInstitution.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibAcuteInstitution.MaxLength = 0;
            this.mibAcuteInstitution.Name = "mibAcuteInstitution";
            this.mibAcuteInstitution.Size = new System.Drawing.Size(172, 20);
            this.mibAcuteInstitution.TabIndex = 19;
            this.mibAcuteInstitution.TagText = "";
            this.mibAcuteInstitution.Visible = false;
            // 
            // lblAcuteInstitution
            // 
            this.lblAcuteInstitution.AutoSize = true;
            this.lblAcuteInstitution.Location = new System.Drawing.Point(11, 9);
            this.lblAcuteInstitution.Name = "lblAcuteInstitution";
            this.lblAcuteInstitution.Size = new System.Drawing.Size(31, 13);
            this.lblAcuteInstitution.TabIndex = 18;
            this.lblAcuteInstitution.Text = "Type";
            this.lblAcuteInstitution.Visible = false;
            // 
            // lblHospitalType
            // 
            this.lblHospitalType.AutoSize = true;
            this.lblHospitalType.Location = new System.Drawing.Point(14, 296);
            this.lblHospitalType.Name = "lblHospitalType";
            this.lblHospitalType.Size = new System.Drawing.Size(72, 13);
            this.lblHospitalType.TabIndex = 20;
            this.lblHospitalType.Text = "Hospital Type";
            // 
            // mibUseMentalHealth
            // 
            this.mibUseMentalHealth.BackColor = System.Drawing.SystemColors.Window;
            this.mibUseMentalHealth.InputText = "";
            this.mibUseMentalHealth.Location = new System.Drawing.Point(149, 266);
            this.mibUseMentalHealth.MaintenanceInputProperty = null;
            this.mibUseMentalHealth.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibUseMentalHealth.MaxLength = 0;
            this.mibUseMentalHealth.Name = "mibUseMentalHealth";
            this.mibUseMentalHealth.Size = new System.Drawing.Size(172, 20);
            this.mibUseMentalHealth.TabIndex = 17;
            this.mibUseMentalHealth.TagText = "";
            // 
            // mibInstitutionFacilityNumb
            // 
            this.mibInstitutionFacilityNumb.BackColor = System.Drawing.SystemColors.Window;
            this.mibInstitutionFacilityNumb.InputText = "";
            this.mibInstitutionFacilityNumb.Location = new System.Drawing.Point(149, 58);
            this.mibInstitutionFacilityNumb.MaintenanceInputProperty = null;
            this.mibInstitutionFacilityNumb.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibInstitutionFacilityNumb.MaxLength = 0;
            this.mibInstitutionFacilityNumb.Name = "mibInstitutionFacilityNumb";
            this.mibInstitutionFacilityNumb.Size = new System.Drawing.Size(172, 20);
            this.mibInstitutionFacilityNumb.TabIndex = 1;
            this.mibInstitutionFacilityNumb.TagText = "";
            // 
            // mibValidTo
            // 
            this.mibValidTo.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidTo.InputText = "";
            this.mibValidTo.Location = new System.Drawing.Point(149, 240);
            this.mibValidTo.MaintenanceInputProperty = null;
            this.mibValidTo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibValidTo.MaxLength = 0;
            this.mibValidTo.Name = "mibValidTo";
            this.mibValidTo.Size = new System.Drawing.Size(172, 20);
            this.mibValidTo.TabIndex = 15;
            this.mibValidTo.TagText = "";
            // 
            // mibValidFrom
            // 
            this.mibValidFrom.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidFrom.InputText = "";
            this.mibValidFrom.Location = new System.Drawing.Point(149, 214);
            this.mibValidFrom.MaintenanceInputProperty = null;
            this.mibValidFrom.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibValidFrom.MaxLength = 0;
            this.mibValidFrom.Name = "mibValidFrom";
            this.mibValidFrom.Size = new System.Drawing.Size(172, 20);
            this.mibValidFrom.TabIndex = 13;
            this.mibValidFrom.TagText = "";
            // 
            // mibLookUpNote
            // 
            this.mibLookUpNote.BackColor = System.Drawing.SystemColors.Window;
            this.mibLookUpNote.InputText = "";
            this.mibLookUpNote.Location = new System.Drawing.Point(149, 188);
            this.mibLookUpNote.MaintenanceInputProperty = null;
            this.mibLookUpNote.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibLookUpNote.MaxLength = 0;
            this.mibLookUpNote.Name = "mibLookUpNote";
            this.mibLookUpNote.Size = new System.Drawing.Size(172, 20);
            this.mibLookUpNote.TabIndex = 11;
            this.mibLookUpNote.TagText = "";
            // 
            // mibValidateDescription
            // 
            this.mibValidateDescription.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidateDescription.InputText = "";
            this.mibValidateDescription.Location = new System.Drawing.Point(149, 136);
            this.mibValidateDescription.MaintenanceInputProperty = null;
            this.mibValidateDescription.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibValidateDescription.MaxLength = 0;
            this.mibValidateDescription.Name = "mibValidateDescription";
            this.mibValidateDescription.Size = new System.Drawing.Size(172, 20);
            this.mibValidateDescription.TabIndex = 7;
            this.mibValidateDescription.TagText = "";
            // 
            // mibUserDescription
            // 
            this.mibUserDescription.BackColor = System.Drawing.SystemColors.Window;
            this.mibUserDescription.InputText = "";
            this.mibUserDescription.Location = new System.Drawing.Point(149, 110);
            this.mibUserDescription.MaintenanceInputProperty = null;
            this.mibUserDescription.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibUserDescription.MaxLength = 0;
            this.mibUserDescription.Name = "mibUserDescription";
            this.mibUserDescription.Size = new System.Drawing.Size(172, 20);
            this.mibUserDescription.TabIndex = 5;
            this.mibUserDescription.TagText = "";
            // 
            // mibValidateCode
            // 
            this.mibValidateCode.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidateCode.InputText = "";
            this.mibValidateCode.Location = new System.Drawing.Point(149, 84);
            this.mibValidateCode.MaintenanceInputProperty = null;
            this.mibValidateCode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibValidateCode.MaxLength = 0;
            this.mibValidateCode.Name = "mibValidateCode";
            this.mibValidateCode.Size = new System.Drawing.Size(172, 20);
            this.mibValidateCode.TabIndex = 3;
            this.mibValidateCode.TagText = "";
            // 
            // mibCareType
            // 
            this.mibCareType.BackColor = System.Drawing.SystemColors.Window;
            this.mibCareType.InputText = "";
            this.mibCareType.Location = new System.Drawing.Point(149, 162);
            this.mibCareType.MaintenanceInputProperty = null;
            this.mibCareType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mibCareType.MaxLength = 0;
            this.mibCareType.Name = "mibCareType";
            this.mibCareType.Size = new System.Drawing.Size(172, 20);
            this.mibCareType.TabIndex = 9;
            this.mibCareType.TagText = "";
            // 
            // lblUseMentalHealth
            // 
            this.lblUseMentalHealth.AutoSize = true;
            this.lblUseMentalHealth.Location = new System.Drawing.Point(14, 270);
            this.lblUseMentalHealth.Name = "lblUseMentalHealth";
            this.lblUseMentalHealth.Size = new System.Drawing.Size(121, 13);
            this.lblUseMentalHealth.TabIndex = 16;
            this.lblUseMentalHealth.Text = "Use Mental Health Data";
            // 
            // lblCareType
            // 
            this.lblCareType.AutoSize = true;
            this.lblCareType.Location = new System.Drawing.Point(14, 166);
            this.lblCareType.Name = "lblCareType";
            this.lblCareType.Size = new System.Drawing.Size(56, 13);
            this.lblCareType.TabIndex = 8;
            this.lblCareType.Text = "Care Type";
            // 
            // lblValidTo
            // 
            this.lblValidTo.AutoSize = true;
            this.lblValidTo.Location = new System.Drawing.Point(14, 244);
            this.lblValidTo.Name = "lblValidTo";
            this.lblValidTo.Size = new System.Drawing.Size(46, 13);
            this.lblValidTo.TabIndex = 14;
            this.lblValidTo.Text = "Valid To";
            // 
            // lblValidFrom
            // 
            this.lblValidFrom.AutoSize = true;
            this.lblValidFrom.Location = new System.Drawing.Point(14, 218);
            this.lblValidFrom.Name = "lblValidFrom";
            this.lblValidFrom.Size = new System.Drawing.Size(59, 13);
            this.lblValidFrom.TabIndex = 12;
            this.lblValidFrom.Text = "Valid From ";
            // 
            // lblLookUpNote
            // 
            this.lblLookUpNote.AutoSize = true;
            this.lblLookUpNote.Location = new System.Drawing.Point(14, 192);
            this.lblLookUpNote.Name = "lblLookUpNote";
            this.lblLookUpNote.Size = new System.Drawing.Size(77, 13);
            this.lblLookUpNote.TabIndex = 10;
            this.lblLookUpNote.Text = "Look Up Note ";
            // 
            // lblValidateDescription
            // 
            this.lblValidateDescription.AutoSize = true;
            this.lblValidateDescription.Location = new System.Drawing.Point(14, 140);
            this.lblValidateDescription.Name = "lblValidateDescription";
            this.lblValidateDescription.Size = new System.Drawing.Size(101, 13);
            this.lblValidateDescription.TabIndex = 6;
            this.lblValidateDescription.Text = "Validate Description";
            // 
            // lblUserDescription
            // 
            this.lblUserDescription.AutoSize = true;
            this.lblUserDescription.Location = new System.Drawing.Point(14, 114);
            this.lblUserDescription.Name = "lblUserDescription";
            this.lblUserDescription.Size = new System.Drawing.Size(85, 13);
            this.lblUserDescription.TabIndex = 4;
            this.lblUserDescription.Text = "User Description";
            // 
            // lblValidateCode
            // 
            this.lblValidateCode.AutoSize = true;
            this.lblValidateCode.Location = new System.Drawing.Point(14, 88);
            this.lblValidateCode.Name = "lblValidateCode";
            this.lblValidateCode.Size = new System.Drawing.Size(73, 13);
            this.lblValidateCode.TabIndex = 2;
            this.lblValidateCode.Text = "Validate Code";
            // 
            // lblUserCode
            // 
            this.lblUserCode.AutoSize = true;
            this.lblUserCode.Location = new System.Drawing.Point(14, 62);
            this.lblUserCode.Name = "lblUserCode";
            this.lblUserCode.Size = new System.Drawing.Size(129, 13);
            this.lblUserCode.TabIndex = 0;
            this.lblUserCode.Text = "Institution/Facility Number";
            // 
            // maintenanceInterchange1
            // 
            this.maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maintenanceInterchange1.Location = new System.Drawing.Point(328, 0);
            this.maintenanceInterchange1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.maintenanceInterchange1.Name = "maintenanceInterchange1";
            this.maintenanceInterchange1.Size = new System.Drawing.Size(312, 411);
            this.maintenanceInterchange1.TabIndex = 1;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(325, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 411);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            //<cv709>
            // btnProfileLinks
            // 
            this.btnProfileLinks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProfileLinks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProfileLinks.Image = ((System.Drawing.Image)(resources.GetObject("btnProfileLinks.Image")));
            this.btnProfileLinks.Location = new System.Drawing.Point(187, 3);
            this.btnProfileLinks.Name = "btnProfileLinks";
            this.btnProfileLinks.Size = new System.Drawing.Size(130, 47);
            this.btnProfileLinks.TabIndex = 29;
            this.btnProfileLinks.Text = "Profile Links";
            this.btnProfileLinks.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnProfileLinks.UseVisualStyleBackColor = true;
            //</cv709>
            // InstitutionLookupSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.maintenanceInterchange1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Name = "InstitutionLookupSettings";
            this.Size = new System.Drawing.Size(640, 411);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Panel panel1;





    }
}
