using LORLANIX.WinRecs.EditEngineControls;
namespace LORLANIX.WinRecs
{
	partial class MaintLookUpICDDSMFiveMHRS
	{
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblValidTo;
        private System.Windows.Forms.Label lblValidFrom;
        private System.Windows.Forms.Label lblLookUpNote;
        private System.Windows.Forms.Label lblUserDescription;
        private System.Windows.Forms.Label lblDefaultDescription;
        private System.Windows.Forms.Label lblValidationCode;
        private System.Windows.Forms.Label lblUserDisplayCode;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ImageList imglStatus;
        private System.Windows.Forms.ImageList imglTrigger;
        private MaintenanceInterchange maintenanceInterchange1;
        private MaintenanceInputBox mibValidTo;
        private MaintenanceInputBox mibValidFrom;
        private MaintenanceInputBox mibLookUpNote;
        private MaintenanceInputBox mibDefaultDescription;
        private MaintenanceInputBox mibUserDescription;
        private MaintenanceInputBox mibValidationCode;
        private MaintenanceInputBox mibUserDisplayCode;
        private Xceed.Editors.WinButton wbtnProfileLinks;
        private MaintenanceInputBox mibInterfaceOut;
        private System.Windows.Forms.Label lblInterfaceOut;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintLookUpSCUCodes));
			this.panel1 = new System.Windows.Forms.Panel();
			this.mibInterfaceOut = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.lblInterfaceOut = new System.Windows.Forms.Label();
			this.wbtnProfileLinks = new Xceed.Editors.WinButton();
			this.mibValidTo = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.mibValidFrom = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.mibLookUpNote = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.mibDefaultDescription = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.mibUserDescription = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.mibValidationCode = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.mibUserDisplayCode = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
			this.lblValidTo = new System.Windows.Forms.Label();
			this.lblValidFrom = new System.Windows.Forms.Label();
			this.lblLookUpNote = new System.Windows.Forms.Label();
			this.lblUserDescription = new System.Windows.Forms.Label();
			this.lblDefaultDescription = new System.Windows.Forms.Label();
			this.lblValidationCode = new System.Windows.Forms.Label();
			this.lblUserDisplayCode = new System.Windows.Forms.Label();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panel2 = new System.Windows.Forms.Panel();
			this.maintenanceInterchange1 = new LORLANIX.WinRecs.MaintenanceInterchange();
			this.imglStatus = new System.Windows.Forms.ImageList(this.components);
			this.imglTrigger = new System.Windows.Forms.ImageList(this.components);
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.Controls.Add(this.mibInterfaceOut);
			this.panel1.Controls.Add(this.lblInterfaceOut);
			this.panel1.Controls.Add(this.wbtnProfileLinks);
			this.panel1.Controls.Add(this.mibValidTo);
			this.panel1.Controls.Add(this.mibValidFrom);
			this.panel1.Controls.Add(this.mibLookUpNote);
			this.panel1.Controls.Add(this.mibDefaultDescription);
			this.panel1.Controls.Add(this.mibUserDescription);
			this.panel1.Controls.Add(this.mibValidationCode);
			this.panel1.Controls.Add(this.mibUserDisplayCode);
			this.panel1.Controls.Add(this.lblValidTo);
			this.panel1.Controls.Add(this.lblValidFrom);
			this.panel1.Controls.Add(this.lblLookUpNote);
			this.panel1.Controls.Add(this.lblUserDescription);
			this.panel1.Controls.Add(this.lblDefaultDescription);
			this.panel1.Controls.Add(this.lblValidationCode);
			this.panel1.Controls.Add(this.lblUserDisplayCode);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(308, 275);
			this.panel1.TabIndex = 0;
			// 
			// mibInterfaceOut
			// 
			this.mibInterfaceOut.BackColor = System.Drawing.SystemColors.Window;
			this.mibInterfaceOut.InputText = "";
			this.mibInterfaceOut.Location = new System.Drawing.Point(120, 226);
			this.mibInterfaceOut.MaintenanceInputProperty = null;
			this.mibInterfaceOut.MaxLength = 0;
			this.mibInterfaceOut.Name = "mibInterfaceOut";
			this.mibInterfaceOut.Size = new System.Drawing.Size(172, 20);
			this.mibInterfaceOut.TabIndex = 15;
			this.mibInterfaceOut.TagText = "";
			// 
			// lblInterfaceOut
			// 
			this.lblInterfaceOut.AutoSize = true;
			this.lblInterfaceOut.Location = new System.Drawing.Point(17, 230);
			this.lblInterfaceOut.Name = "lblInterfaceOut";
			this.lblInterfaceOut.Size = new System.Drawing.Size(69, 13);
			this.lblInterfaceOut.TabIndex = 14;
			this.lblInterfaceOut.Text = "Interface Out";
			// 
			// wbtnProfileLinks
			// 
			this.wbtnProfileLinks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.wbtnProfileLinks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.wbtnProfileLinks.Image = ((System.Drawing.Image)(resources.GetObject("wbtnProfileLinks.Image")));
			this.wbtnProfileLinks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.wbtnProfileLinks.Location = new System.Drawing.Point(170, 3);
			this.wbtnProfileLinks.Margins = new Xceed.Editors.Margins(5, 12, 0, 5);
			this.wbtnProfileLinks.Name = "wbtnProfileLinks";
			this.wbtnProfileLinks.Size = new System.Drawing.Size(122, 35);
			this.wbtnProfileLinks.TabIndex = 16;
			this.wbtnProfileLinks.Text = "Profile Links";
			this.wbtnProfileLinks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mibValidTo
			// 
			this.mibValidTo.BackColor = System.Drawing.SystemColors.Window;
			this.mibValidTo.InputText = "";
			this.mibValidTo.Location = new System.Drawing.Point(120, 200);
			this.mibValidTo.MaintenanceInputProperty = null;
			this.mibValidTo.MaxLength = 0;
			this.mibValidTo.Name = "mibValidTo";
			this.mibValidTo.Size = new System.Drawing.Size(172, 20);
			this.mibValidTo.TabIndex = 13;
			this.mibValidTo.TagText = "";
			// 
			// mibValidFrom
			// 
			this.mibValidFrom.BackColor = System.Drawing.SystemColors.Window;
			this.mibValidFrom.InputText = "";
			this.mibValidFrom.Location = new System.Drawing.Point(120, 174);
			this.mibValidFrom.MaintenanceInputProperty = null;
			this.mibValidFrom.MaxLength = 0;
			this.mibValidFrom.Name = "mibValidFrom";
			this.mibValidFrom.Size = new System.Drawing.Size(172, 20);
			this.mibValidFrom.TabIndex = 11;
			this.mibValidFrom.TagText = "";
			// 
			// mibLookUpNote
			// 
			this.mibLookUpNote.BackColor = System.Drawing.SystemColors.Window;
			this.mibLookUpNote.InputText = "";
			this.mibLookUpNote.Location = new System.Drawing.Point(120, 148);
			this.mibLookUpNote.MaintenanceInputProperty = null;
			this.mibLookUpNote.MaxLength = 0;
			this.mibLookUpNote.Name = "mibLookUpNote";
			this.mibLookUpNote.Size = new System.Drawing.Size(172, 20);
			this.mibLookUpNote.TabIndex = 9;
			this.mibLookUpNote.TagText = "";
			// 
			// mibDefaultDescription
			// 
			this.mibDefaultDescription.BackColor = System.Drawing.SystemColors.Window;
			this.mibDefaultDescription.InputText = "";
			this.mibDefaultDescription.Location = new System.Drawing.Point(120, 122);
			this.mibDefaultDescription.MaintenanceInputProperty = null;
			this.mibDefaultDescription.MaxLength = 0;
			this.mibDefaultDescription.Name = "mibDefaultDescription";
			this.mibDefaultDescription.Size = new System.Drawing.Size(172, 20);
			this.mibDefaultDescription.TabIndex = 7;
			this.mibDefaultDescription.TagText = "";
			// 
			// mibUserDescription
			// 
			this.mibUserDescription.BackColor = System.Drawing.SystemColors.Window;
			this.mibUserDescription.InputText = "";
			this.mibUserDescription.Location = new System.Drawing.Point(120, 96);
			this.mibUserDescription.MaintenanceInputProperty = null;
			this.mibUserDescription.MaxLength = 0;
			this.mibUserDescription.Name = "mibUserDescription";
			this.mibUserDescription.Size = new System.Drawing.Size(172, 20);
			this.mibUserDescription.TabIndex = 5;
			this.mibUserDescription.TagText = "";
			// 
			// mibValidationCode
			// 
			this.mibValidationCode.BackColor = System.Drawing.SystemColors.Window;
			this.mibValidationCode.InputText = "";
			this.mibValidationCode.Location = new System.Drawing.Point(120, 70);
			this.mibValidationCode.MaintenanceInputProperty = null;
			this.mibValidationCode.MaxLength = 0;
			this.mibValidationCode.Name = "mibValidationCode";
			this.mibValidationCode.Size = new System.Drawing.Size(172, 20);
			this.mibValidationCode.TabIndex = 3;
			this.mibValidationCode.TagText = "";
			// 
			// mibUserDisplayCode
			// 
			this.mibUserDisplayCode.BackColor = System.Drawing.SystemColors.Window;
			this.mibUserDisplayCode.InputText = "";
			this.mibUserDisplayCode.Location = new System.Drawing.Point(120, 44);
			this.mibUserDisplayCode.MaintenanceInputProperty = null;
			this.mibUserDisplayCode.MaxLength = 0;
			this.mibUserDisplayCode.Name = "mibUserDisplayCode";
			this.mibUserDisplayCode.Size = new System.Drawing.Size(172, 20);
			this.mibUserDisplayCode.TabIndex = 1;
			this.mibUserDisplayCode.TagText = "";
			// 
			// lblValidTo
			// 
			this.lblValidTo.AutoSize = true;
			this.lblValidTo.Location = new System.Drawing.Point(17, 204);
			this.lblValidTo.Name = "lblValidTo";
			this.lblValidTo.Size = new System.Drawing.Size(46, 13);
			this.lblValidTo.TabIndex = 12;
			this.lblValidTo.Text = "Valid To";
			// 
			// lblValidFrom
			// 
			this.lblValidFrom.AutoSize = true;
			this.lblValidFrom.Location = new System.Drawing.Point(17, 178);
			this.lblValidFrom.Name = "lblValidFrom";
			this.lblValidFrom.Size = new System.Drawing.Size(56, 13);
			this.lblValidFrom.TabIndex = 10;
			this.lblValidFrom.Text = "Valid From";
			// 
			// lblLookUpNote
			// 
			this.lblLookUpNote.AutoSize = true;
			this.lblLookUpNote.Location = new System.Drawing.Point(17, 152);
			this.lblLookUpNote.Name = "lblLookUpNote";
			this.lblLookUpNote.Size = new System.Drawing.Size(74, 13);
			this.lblLookUpNote.TabIndex = 8;
			this.lblLookUpNote.Text = "Look Up Note";
			// 
			// lblUserDescription
			// 
			this.lblUserDescription.AutoSize = true;
			this.lblUserDescription.Location = new System.Drawing.Point(17, 100);
			this.lblUserDescription.Name = "lblUserDescription";
			this.lblUserDescription.Size = new System.Drawing.Size(85, 13);
			this.lblUserDescription.TabIndex = 4;
			this.lblUserDescription.Text = "User Description";
			// 
			// lblDefaultDescription
			// 
			this.lblDefaultDescription.AutoSize = true;
			this.lblDefaultDescription.Location = new System.Drawing.Point(17, 126);
			this.lblDefaultDescription.Name = "lblDefaultDescription";
			this.lblDefaultDescription.Size = new System.Drawing.Size(97, 13);
			this.lblDefaultDescription.TabIndex = 6;
			this.lblDefaultDescription.Text = "Default Description";
			// 
			// lblValidationCode
			// 
			this.lblValidationCode.AutoSize = true;
			this.lblValidationCode.Location = new System.Drawing.Point(17, 74);
			this.lblValidationCode.Name = "lblValidationCode";
			this.lblValidationCode.Size = new System.Drawing.Size(81, 13);
			this.lblValidationCode.TabIndex = 2;
			this.lblValidationCode.Text = "Validation Code";
			// 
			// lblUserDisplayCode
			// 
			this.lblUserDisplayCode.AutoSize = true;
			this.lblUserDisplayCode.Location = new System.Drawing.Point(17, 48);
			this.lblUserDisplayCode.Name = "lblUserDisplayCode";
			this.lblUserDisplayCode.Size = new System.Drawing.Size(94, 13);
			this.lblUserDisplayCode.TabIndex = 0;
			this.lblUserDisplayCode.Text = "User Display Code";
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(308, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 275);
			this.splitter1.TabIndex = 23;
			this.splitter1.TabStop = false;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.maintenanceInterchange1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(311, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(200, 275);
			this.panel2.TabIndex = 1;
			// 
			// maintenanceInterchange1
			// 
			this.maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.maintenanceInterchange1.Location = new System.Drawing.Point(0, 0);
			this.maintenanceInterchange1.Name = "maintenanceInterchange1";
			this.maintenanceInterchange1.Size = new System.Drawing.Size(200, 275);
			this.maintenanceInterchange1.TabIndex = 0;
			// 
			// imglStatus
			// 
			this.imglStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglStatus.ImageStream")));
			this.imglStatus.TransparentColor = System.Drawing.Color.Transparent;
			this.imglStatus.Images.SetKeyName(0, "SysRequire.bmp");
			this.imglStatus.Images.SetKeyName(1, "HospRequire.bmp");
			this.imglStatus.Images.SetKeyName(2, "CIHIError.bmp");
			this.imglStatus.Images.SetKeyName(3, "ProvError.bmp");
			this.imglStatus.Images.SetKeyName(4, "HospError.bmp");
			this.imglStatus.Images.SetKeyName(5, "HospWarn.bmp");
			this.imglStatus.Images.SetKeyName(6, "CIHISubmit.bmp");
			this.imglStatus.Images.SetKeyName(7, "ProvSubmit.bmp");
			// 
			// imglTrigger
			// 
			this.imglTrigger.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglTrigger.ImageStream")));
			this.imglTrigger.TransparentColor = System.Drawing.Color.Transparent;
			this.imglTrigger.Images.SetKeyName(0, "SqGreen.bmp");
			this.imglTrigger.Images.SetKeyName(1, "SqBlue.bmp");
			this.imglTrigger.Images.SetKeyName(2, "SqGreenBlue.bmp");
			this.imglTrigger.Images.SetKeyName(3, "SqRed.bmp");
			this.imglTrigger.Images.SetKeyName(4, "SqGreenRed.bmp");
			this.imglTrigger.Images.SetKeyName(5, "SqBlueRed.bmp");
			this.imglTrigger.Images.SetKeyName(6, "SqGreenBlueRed.bmp");
			this.imglTrigger.Images.SetKeyName(7, "SqYellow.bmp");
			this.imglTrigger.Images.SetKeyName(8, "SqGreenYellow.bmp");
			this.imglTrigger.Images.SetKeyName(9, "SqBlueYellow.bmp");
			this.imglTrigger.Images.SetKeyName(10, "SqGreenBlueYellow.bmp");
			this.imglTrigger.Images.SetKeyName(11, "SqRedYellow.bmp");
			this.imglTrigger.Images.SetKeyName(12, "SqGreenRedYellow.bmp");
			this.imglTrigger.Images.SetKeyName(13, "SqBlueRedYellow.bmp");
			this.imglTrigger.Images.SetKeyName(14, "SqGreenBlueRedYellow.bmp");
			// 
			// MaintLookUpICDDSMFiveMHRS
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panel1);
			this.Name = "MaintLookUpICDDSMFiveMHRS";
			this.Size = new System.Drawing.Size(511, 275);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

	}
}
