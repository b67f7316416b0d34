using System.Windows.Forms;
using LORLANIX.WinRecs.EditEngineControls;
namespace LORLANIX.WinRecs
{
    partial class MaintLookUpBasicOption
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintLookUpBasicOption));
            splitter1 = new System.Windows.Forms.Splitter();
            lblValidTo = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            mibInterfaceOut = new MaintenanceInputBox();
            lblInterfaceOut = new System.Windows.Forms.Label();
            mibInstitutionNumber = new MaintenanceInputBox();
            lblInstitutionNumber = new System.Windows.Forms.Label();
            wbtnProfileLinks = new Xceed.Editors.WinButton();
            mibValidTo = new MaintenanceInputBox();
            mibValidFrom = new MaintenanceInputBox();
            mibLookUpNote = new MaintenanceInputBox();
            mibDefaultDescription = new MaintenanceInputBox();
            mibUserDescription = new MaintenanceInputBox();
            mibValidationCode = new MaintenanceInputBox();
            mibUserDisplayCode = new MaintenanceInputBox();
            lblValidFrom = new System.Windows.Forms.Label();
            lblLookUpNote = new System.Windows.Forms.Label();
            lblUserDescription = new System.Windows.Forms.Label();
            lblDefaultDescription = new System.Windows.Forms.Label();
            lblValidationCode = new System.Windows.Forms.Label();
            lblUserDisplayCode = new System.Windows.Forms.Label();
            panel2 = new System.Windows.Forms.Panel();
            maintenanceInterchange1 = new MaintenanceInterchange();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // splitter1
            // 
            splitter1.Location = new System.Drawing.Point(308, 0);
            splitter1.Name = "splitter1";
            splitter1.Size = new System.Drawing.Size(3, 274);
            splitter1.TabIndex = 2;
            splitter1.TabStop = false;
            // 
            // lblValidTo
            // 
            lblValidTo.AutoSize = true;
            lblValidTo.Location = new System.Drawing.Point(16, 216);
            lblValidTo.Name = "lblValidTo";
            lblValidTo.Size = new System.Drawing.Size(46, 13);
            lblValidTo.TabIndex = 14;
            lblValidTo.Text = "Valid To";
            // 
            // panel1
            // 
            panel1.AutoScroll = true;
            panel1.Controls.Add(mibInterfaceOut);
            panel1.Controls.Add(lblInterfaceOut);
            panel1.Controls.Add(mibInstitutionNumber);
            panel1.Controls.Add(lblInstitutionNumber);
            panel1.Controls.Add(wbtnProfileLinks);
            panel1.Controls.Add(mibValidTo);
            panel1.Controls.Add(mibValidFrom);
            panel1.Controls.Add(mibLookUpNote);
            panel1.Controls.Add(mibDefaultDescription);
            panel1.Controls.Add(mibUserDescription);
            panel1.Controls.Add(mibValidationCode);
            panel1.Controls.Add(mibUserDisplayCode);
            panel1.Controls.Add(lblValidTo);
            panel1.Controls.Add(lblValidFrom);
            panel1.Controls.Add(lblLookUpNote);
            panel1.Controls.Add(lblUserDescription);
            panel1.Controls.Add(lblDefaultDescription);
            panel1.Controls.Add(lblValidationCode);
            panel1.Controls.Add(lblUserDisplayCode);
            panel1.Dock = System.Windows.Forms.DockStyle.Left;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(308, 274);
            panel1.TabIndex = 0;
            // 
            // mibInterfaceOut
            // 
            mibInterfaceOut.BackColor = System.Drawing.SystemColors.Window;
            mibInterfaceOut.InputText = "";
            mibInterfaceOut.Location = new System.Drawing.Point(121, 238);
            mibInterfaceOut.MaintenanceInputProperty = null;
            mibInterfaceOut.MaxLength = 0;
            mibInterfaceOut.Name = "mibInterfaceOut";
            mibInterfaceOut.Size = new System.Drawing.Size(172, 20);
            mibInterfaceOut.TabIndex = 17;
            mibInterfaceOut.TagText = "";
            // 
            // lblInterfaceOut
            // 
            lblInterfaceOut.AutoSize = true;
            lblInterfaceOut.Location = new System.Drawing.Point(16, 242);
            lblInterfaceOut.Name = "lblInterfaceOut";
            lblInterfaceOut.Size = new System.Drawing.Size(69, 13);
            lblInterfaceOut.TabIndex = 16;
            lblInterfaceOut.Text = "Interface Out";
            // 
            // mibInstitutionNumber
            // 
            mibInstitutionNumber.BackColor = System.Drawing.SystemColors.Window;
            mibInstitutionNumber.InputText = "";
            mibInstitutionNumber.Location = new System.Drawing.Point(121, 44);
            mibInstitutionNumber.MaintenanceInputProperty = null;
            mibInstitutionNumber.MaxLength = 0;
            mibInstitutionNumber.Name = "mibInstitutionNumber";
            mibInstitutionNumber.Size = new System.Drawing.Size(172, 20);
            mibInstitutionNumber.TabIndex = 1;
            mibInstitutionNumber.TagText = "";
            // 
            // lblInstitutionNumber
            // 
            lblInstitutionNumber.AutoSize = true;
            lblInstitutionNumber.Location = new System.Drawing.Point(16, 48);
            lblInstitutionNumber.Name = "lblInstitutionNumber";
            lblInstitutionNumber.Size = new System.Drawing.Size(92, 13);
            lblInstitutionNumber.TabIndex = 0;
            lblInstitutionNumber.Text = "Institution Number";
            // 
            // wbtnProfileLinks
            // 
            wbtnProfileLinks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            wbtnProfileLinks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            wbtnProfileLinks.Image = (System.Drawing.Image)resources.GetObject("wbtnProfileLinks.Image");
            wbtnProfileLinks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            wbtnProfileLinks.Location = new System.Drawing.Point(171, 3);
            wbtnProfileLinks.Margins = new Xceed.Editors.Margins(5, 12, 0, 5);
            wbtnProfileLinks.Name = "wbtnProfileLinks";
            wbtnProfileLinks.Size = new System.Drawing.Size(122, 35);
            wbtnProfileLinks.TabIndex = 18;
            wbtnProfileLinks.Text = "Profile Links";
            wbtnProfileLinks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mibValidTo
            // 
            mibValidTo.BackColor = System.Drawing.SystemColors.Window;
            mibValidTo.InputText = "";
            mibValidTo.Location = new System.Drawing.Point(121, 212);
            mibValidTo.MaintenanceInputProperty = null;
            mibValidTo.MaxLength = 0;
            mibValidTo.Name = "mibValidTo";
            mibValidTo.Size = new System.Drawing.Size(172, 20);
            mibValidTo.TabIndex = 15;
            mibValidTo.TagText = "";
            // 
            // mibValidFrom
            // 
            mibValidFrom.BackColor = System.Drawing.SystemColors.Window;
            mibValidFrom.InputText = "";
            mibValidFrom.Location = new System.Drawing.Point(121, 188);
            mibValidFrom.MaintenanceInputProperty = null;
            mibValidFrom.MaxLength = 0;
            mibValidFrom.Name = "mibValidFrom";
            mibValidFrom.Size = new System.Drawing.Size(172, 20);
            mibValidFrom.TabIndex = 13;
            mibValidFrom.TagText = "";
            // 
            // mibLookUpNote
            // 
            mibLookUpNote.BackColor = System.Drawing.SystemColors.Window;
            mibLookUpNote.InputText = "";
            mibLookUpNote.Location = new System.Drawing.Point(121, 164);
            mibLookUpNote.MaintenanceInputProperty = null;
            mibLookUpNote.MaxLength = 0;
            mibLookUpNote.Name = "mibLookUpNote";
            mibLookUpNote.Size = new System.Drawing.Size(172, 20);
            mibLookUpNote.TabIndex = 11;
            mibLookUpNote.TagText = "";
            // 
            // mibDefaultDescription
            // 
            mibDefaultDescription.BackColor = System.Drawing.SystemColors.Window;
            mibDefaultDescription.InputText = "";
            mibDefaultDescription.Location = new System.Drawing.Point(121, 140);
            mibDefaultDescription.MaintenanceInputProperty = null;
            mibDefaultDescription.MaxLength = 0;
            mibDefaultDescription.Name = "mibDefaultDescription";
            mibDefaultDescription.Size = new System.Drawing.Size(172, 20);
            mibDefaultDescription.TabIndex = 9;
            mibDefaultDescription.TagText = "";
            // 
            // mibUserDescription
            // 
            mibUserDescription.BackColor = System.Drawing.SystemColors.Window;
            mibUserDescription.InputText = "";
            mibUserDescription.Location = new System.Drawing.Point(121, 116);
            mibUserDescription.MaintenanceInputProperty = null;
            mibUserDescription.MaxLength = 0;
            mibUserDescription.Name = "mibUserDescription";
            mibUserDescription.Size = new System.Drawing.Size(172, 20);
            mibUserDescription.TabIndex = 7;
            mibUserDescription.TagText = "";
            // 
            // mibValidationCode
            // 
            mibValidationCode.BackColor = System.Drawing.SystemColors.Window;
            mibValidationCode.InputText = "";
            mibValidationCode.Location = new System.Drawing.Point(121, 92);
            mibValidationCode.MaintenanceInputProperty = null;
            mibValidationCode.MaxLength = 0;
            mibValidationCode.Name = "mibValidationCode";
            mibValidationCode.Size = new System.Drawing.Size(172, 20);
            mibValidationCode.TabIndex = 5;
            mibValidationCode.TagText = "";
            // 
            // mibUserDisplayCode
            // 
            mibUserDisplayCode.BackColor = System.Drawing.SystemColors.Window;
            mibUserDisplayCode.InputText = "";
            mibUserDisplayCode.Location = new System.Drawing.Point(121, 68);
            mibUserDisplayCode.MaintenanceInputProperty = null;
            mibUserDisplayCode.MaxLength = 0;
            mibUserDisplayCode.Name = "mibUserDisplayCode";
            mibUserDisplayCode.Size = new System.Drawing.Size(172, 20);
            mibUserDisplayCode.TabIndex = 3;
            mibUserDisplayCode.TagText = "";
            // 
            // lblValidFrom
            // 
            lblValidFrom.AutoSize = true;
            lblValidFrom.Location = new System.Drawing.Point(16, 192);
            lblValidFrom.Name = "lblValidFrom";
            lblValidFrom.Size = new System.Drawing.Size(56, 13);
            lblValidFrom.TabIndex = 12;
            lblValidFrom.Text = "Valid From";
            // 
            // lblLookUpNote
            // 
            lblLookUpNote.AutoSize = true;
            lblLookUpNote.Location = new System.Drawing.Point(16, 168);
            lblLookUpNote.Name = "lblLookUpNote";
            lblLookUpNote.Size = new System.Drawing.Size(74, 13);
            lblLookUpNote.TabIndex = 10;
            lblLookUpNote.Text = "Look Up Note";
            // 
            // lblUserDescription
            // 
            lblUserDescription.AutoSize = true;
            lblUserDescription.Location = new System.Drawing.Point(16, 120);
            lblUserDescription.Name = "lblUserDescription";
            lblUserDescription.Size = new System.Drawing.Size(85, 13);
            lblUserDescription.TabIndex = 6;
            lblUserDescription.Text = "User Description";
            // 
            // lblDefaultDescription
            // 
            lblDefaultDescription.AutoSize = true;
            lblDefaultDescription.Location = new System.Drawing.Point(16, 144);
            lblDefaultDescription.Name = "lblDefaultDescription";
            lblDefaultDescription.Size = new System.Drawing.Size(97, 13);
            lblDefaultDescription.TabIndex = 8;
            lblDefaultDescription.Text = "Default Description";
            // 
            // lblValidationCode
            // 
            lblValidationCode.AutoSize = true;
            lblValidationCode.Location = new System.Drawing.Point(16, 96);
            lblValidationCode.Name = "lblValidationCode";
            lblValidationCode.Size = new System.Drawing.Size(81, 13);
            lblValidationCode.TabIndex = 4;
            lblValidationCode.Text = "Validation Code";
            // 
            // lblUserDisplayCode
            // 
            lblUserDisplayCode.AutoSize = true;
            lblUserDisplayCode.Location = new System.Drawing.Point(16, 72);
            lblUserDisplayCode.Name = "lblUserDisplayCode";
            lblUserDisplayCode.Size = new System.Drawing.Size(94, 13);
            lblUserDisplayCode.TabIndex = 2;
            lblUserDisplayCode.Text = "User Display Code";
            // 
            // panel2
            // 
            panel2.Controls.Add(maintenanceInterchange1);
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(311, 0);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(174, 274);
            panel2.TabIndex = 1;
            // 
            // maintenanceInterchange1
            // 
            maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Fill;
            maintenanceInterchange1.Location = new System.Drawing.Point(0, 0);
            maintenanceInterchange1.Name = "maintenanceInterchange1";
            maintenanceInterchange1.Size = new System.Drawing.Size(174, 274);
            maintenanceInterchange1.TabIndex = 0;
            // 
            // MaintLookUpBasicOption
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(panel2);
            Controls.Add(splitter1);
            Controls.Add(panel1);
            Name = "MaintLookUpBasicOption";
            Size = new System.Drawing.Size(485, 274);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
        private Splitter splitter1;
        private MaintenanceInputBox mibValidTo;
        private MaintenanceInputBox mibValidFrom;
        private MaintenanceInputBox mibLookUpNote;
        private MaintenanceInputBox mibUserDescription;
        private MaintenanceInputBox mibDefaultDescription;
        private MaintenanceInputBox mibValidationCode;
        private Label lblValidTo;
        private Panel panel1;
        private Label lblValidFrom;
        private Label lblLookUpNote;
        private Label lblUserDescription;
        private Label lblDefaultDescription;
        private Label lblValidationCode;
        private Label lblUserDisplayCode;
        private Panel panel2;
        private MaintenanceInterchange maintenanceInterchange1;
        private MaintenanceInputBox mibUserDisplayCode;
        private Xceed.Editors.WinButton wbtnProfileLinks;
        private MaintenanceInputBox mibInstitutionNumber;
        private Label lblInstitutionNumber;
        private MaintenanceInputBox mibInterfaceOut;
        private Label lblInterfaceOut;
    }
}
