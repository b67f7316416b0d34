using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    partial class MaintLookUpROISentItemType
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ImageList imglStatus;
        private System.Windows.Forms.ImageList imglTrigger;
        private System.Windows.Forms.Panel panel2;
        private MaintenanceInterchange maintenanceInterchange1;
        private System.Windows.Forms.Label lblUserDisplayCode;
        private System.Windows.Forms.Label lblValidationCode;
        private System.Windows.Forms.Label lblDefaultDescription;
        private System.Windows.Forms.Label lblUserDescription;
        private System.Windows.Forms.Label lblLookUpNote;
        private System.Windows.Forms.Label lblValidFrom;
        private System.Windows.Forms.Label lblValidTo;
        private System.Windows.Forms.Panel panel1;
        private MaintenanceInputBox mibValidTo;
        private MaintenanceInputBox mibValidFrom;
        private MaintenanceInputBox mibLookUpNote;
        private MaintenanceInputBox mibDefaultDescription;
        private MaintenanceInputBox mibUserDescription;
        private MaintenanceInputBox mibValidationCode;
        private MaintenanceInputBox mibUserDisplayCode;
        private MaintenanceInputBox mibPrice5;
        private System.Windows.Forms.Label lblPrice5;
        private MaintenanceInputBox mibPrice4;
        private System.Windows.Forms.Label lblPrice4;
        private MaintenanceInputBox mibPrice3;
        private System.Windows.Forms.Label lblPrice3;
        private MaintenanceInputBox mibPrice2;
        private System.Windows.Forms.Label lblPrice2;
        private MaintenanceInputBox mibPrice1;
        private System.Windows.Forms.Label lblPrice1;
        private MaintenanceInputBox mibTaxType;
        private System.Windows.Forms.Label lblTaxType;
        private Xceed.Editors.WinButton wbtnProfileLinks;
        private MaintenanceInputBox mibInterfaceOut;
        private System.Windows.Forms.Label lblInterfaceOut;

        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintLookUpROISentItemType));
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.imglStatus = new System.Windows.Forms.ImageList(this.components);
            this.imglTrigger = new System.Windows.Forms.ImageList(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.maintenanceInterchange1 = new MaintenanceInterchange();
            this.lblUserDisplayCode = new System.Windows.Forms.Label();
            this.lblValidationCode = new System.Windows.Forms.Label();
            this.lblDefaultDescription = new System.Windows.Forms.Label();
            this.lblUserDescription = new System.Windows.Forms.Label();
            this.lblLookUpNote = new System.Windows.Forms.Label();
            this.lblValidFrom = new System.Windows.Forms.Label();
            this.lblValidTo = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.mibInterfaceOut = new MaintenanceInputBox();
            this.lblInterfaceOut = new System.Windows.Forms.Label();
            this.wbtnProfileLinks = new Xceed.Editors.WinButton();
            this.mibPrice1 = new MaintenanceInputBox();
            this.lblPrice1 = new System.Windows.Forms.Label();
            this.mibTaxType = new MaintenanceInputBox();
            this.lblTaxType = new System.Windows.Forms.Label();
            this.mibPrice5 = new MaintenanceInputBox();
            this.lblPrice5 = new System.Windows.Forms.Label();
            this.mibPrice4 = new MaintenanceInputBox();
            this.lblPrice4 = new System.Windows.Forms.Label();
            this.mibPrice3 = new MaintenanceInputBox();
            this.lblPrice3 = new System.Windows.Forms.Label();
            this.mibPrice2 = new MaintenanceInputBox();
            this.lblPrice2 = new System.Windows.Forms.Label();
            this.mibValidTo = new MaintenanceInputBox();
            this.mibValidFrom = new MaintenanceInputBox();
            this.mibLookUpNote = new MaintenanceInputBox();
            this.mibDefaultDescription = new MaintenanceInputBox();
            this.mibUserDescription = new MaintenanceInputBox();
            this.mibValidationCode = new MaintenanceInputBox();
            this.mibUserDisplayCode = new MaintenanceInputBox();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(308, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 426);
            this.splitter1.TabIndex = 23;
            this.splitter1.TabStop = false;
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
            // panel2
            // 
            this.panel2.Controls.Add(this.maintenanceInterchange1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(311, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(219, 426);
            this.panel2.TabIndex = 1;
            // 
            // maintenanceInterchange1
            // 
            this.maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maintenanceInterchange1.Location = new System.Drawing.Point(0, 0);
            this.maintenanceInterchange1.Name = "maintenanceInterchange1";
            this.maintenanceInterchange1.Size = new System.Drawing.Size(219, 426);
            this.maintenanceInterchange1.TabIndex = 0;
            // 
            // lblUserDisplayCode
            // 
            this.lblUserDisplayCode.AutoSize = true;
            this.lblUserDisplayCode.Location = new System.Drawing.Point(12, 48);
            this.lblUserDisplayCode.Name = "lblUserDisplayCode";
            this.lblUserDisplayCode.Size = new System.Drawing.Size(94, 13);
            this.lblUserDisplayCode.TabIndex = 0;
            this.lblUserDisplayCode.Text = "User Display Code";
            // 
            // lblValidationCode
            // 
            this.lblValidationCode.AutoSize = true;
            this.lblValidationCode.Location = new System.Drawing.Point(12, 73);
            this.lblValidationCode.Name = "lblValidationCode";
            this.lblValidationCode.Size = new System.Drawing.Size(81, 13);
            this.lblValidationCode.TabIndex = 2;
            this.lblValidationCode.Text = "Validation Code";
            // 
            // lblDefaultDescription
            // 
            this.lblDefaultDescription.AutoSize = true;
            this.lblDefaultDescription.Location = new System.Drawing.Point(12, 123);
            this.lblDefaultDescription.Name = "lblDefaultDescription";
            this.lblDefaultDescription.Size = new System.Drawing.Size(97, 13);
            this.lblDefaultDescription.TabIndex = 6;
            this.lblDefaultDescription.Text = "Default Description";
            // 
            // lblUserDescription
            // 
            this.lblUserDescription.AutoSize = true;
            this.lblUserDescription.Location = new System.Drawing.Point(12, 98);
            this.lblUserDescription.Name = "lblUserDescription";
            this.lblUserDescription.Size = new System.Drawing.Size(85, 13);
            this.lblUserDescription.TabIndex = 4;
            this.lblUserDescription.Text = "User Description";
            // 
            // lblLookUpNote
            // 
            this.lblLookUpNote.AutoSize = true;
            this.lblLookUpNote.Location = new System.Drawing.Point(12, 148);
            this.lblLookUpNote.Name = "lblLookUpNote";
            this.lblLookUpNote.Size = new System.Drawing.Size(74, 13);
            this.lblLookUpNote.TabIndex = 8;
            this.lblLookUpNote.Text = "Look Up Note";
            // 
            // lblValidFrom
            // 
            this.lblValidFrom.AutoSize = true;
            this.lblValidFrom.Location = new System.Drawing.Point(12, 173);
            this.lblValidFrom.Name = "lblValidFrom";
            this.lblValidFrom.Size = new System.Drawing.Size(56, 13);
            this.lblValidFrom.TabIndex = 10;
            this.lblValidFrom.Text = "Valid From";
            // 
            // lblValidTo
            // 
            this.lblValidTo.AutoSize = true;
            this.lblValidTo.Location = new System.Drawing.Point(12, 198);
            this.lblValidTo.Name = "lblValidTo";
            this.lblValidTo.Size = new System.Drawing.Size(46, 13);
            this.lblValidTo.TabIndex = 12;
            this.lblValidTo.Text = "Valid To";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.mibInterfaceOut);
            this.panel1.Controls.Add(this.lblInterfaceOut);
            this.panel1.Controls.Add(this.wbtnProfileLinks);
            this.panel1.Controls.Add(this.mibPrice1);
            this.panel1.Controls.Add(this.lblPrice1);
            this.panel1.Controls.Add(this.mibTaxType);
            this.panel1.Controls.Add(this.lblTaxType);
            this.panel1.Controls.Add(this.mibPrice5);
            this.panel1.Controls.Add(this.lblPrice5);
            this.panel1.Controls.Add(this.mibPrice4);
            this.panel1.Controls.Add(this.lblPrice4);
            this.panel1.Controls.Add(this.mibPrice3);
            this.panel1.Controls.Add(this.lblPrice3);
            this.panel1.Controls.Add(this.mibPrice2);
            this.panel1.Controls.Add(this.lblPrice2);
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
            this.panel1.Size = new System.Drawing.Size(308, 426);
            this.panel1.TabIndex = 0;
            // 
            // mibInterfaceOut
            // 
            this.mibInterfaceOut.BackColor = System.Drawing.SystemColors.Window;
            this.mibInterfaceOut.InputText = "";
            this.mibInterfaceOut.Location = new System.Drawing.Point(130, 376);
            this.mibInterfaceOut.MaintenanceInputProperty = null;
            this.mibInterfaceOut.MaxLength = 0;
            this.mibInterfaceOut.Name = "mibInterfaceOut";
            this.mibInterfaceOut.Size = new System.Drawing.Size(159, 20);
            this.mibInterfaceOut.TabIndex = 27;
            this.mibInterfaceOut.TagText = "";
            // 
            // lblInterfaceOut
            // 
            this.lblInterfaceOut.AutoSize = true;
            this.lblInterfaceOut.Location = new System.Drawing.Point(12, 380);
            this.lblInterfaceOut.Name = "lblInterfaceOut";
            this.lblInterfaceOut.Size = new System.Drawing.Size(69, 13);
            this.lblInterfaceOut.TabIndex = 26;
            this.lblInterfaceOut.Text = "Interface Out";
            // 
            // wbtnProfileLinks
            // 
            this.wbtnProfileLinks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wbtnProfileLinks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wbtnProfileLinks.Image = ((System.Drawing.Image)(resources.GetObject("wbtnProfileLinks.Image")));
            this.wbtnProfileLinks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wbtnProfileLinks.Location = new System.Drawing.Point(167, 3);
            this.wbtnProfileLinks.Margins = new Xceed.Editors.Margins(5, 12, 0, 5);
            this.wbtnProfileLinks.Name = "wbtnProfileLinks";
            this.wbtnProfileLinks.Size = new System.Drawing.Size(122, 35);
            this.wbtnProfileLinks.TabIndex = 28;
            this.wbtnProfileLinks.Text = "Profile Links";
            this.wbtnProfileLinks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mibPrice1
            // 
            this.mibPrice1.BackColor = System.Drawing.SystemColors.Window;
            this.mibPrice1.InputText = "";
            this.mibPrice1.Location = new System.Drawing.Point(130, 246);
            this.mibPrice1.MaintenanceInputProperty = null;
            this.mibPrice1.MaxLength = 0;
            this.mibPrice1.Name = "mibPrice1";
            this.mibPrice1.Size = new System.Drawing.Size(159, 20);
            this.mibPrice1.TabIndex = 17;
            this.mibPrice1.TagText = "";
            // 
            // lblPrice1
            // 
            this.lblPrice1.AutoSize = true;
            this.lblPrice1.Location = new System.Drawing.Point(12, 250);
            this.lblPrice1.Name = "lblPrice1";
            this.lblPrice1.Size = new System.Drawing.Size(40, 13);
            this.lblPrice1.TabIndex = 16;
            this.lblPrice1.Text = "Price 1";
            // 
            // mibTaxType
            // 
            this.mibTaxType.BackColor = System.Drawing.SystemColors.Window;
            this.mibTaxType.InputText = "";
            this.mibTaxType.Location = new System.Drawing.Point(130, 220);
            this.mibTaxType.MaintenanceInputProperty = null;
            this.mibTaxType.MaxLength = 0;
            this.mibTaxType.Name = "mibTaxType";
            this.mibTaxType.Size = new System.Drawing.Size(159, 20);
            this.mibTaxType.TabIndex = 15;
            this.mibTaxType.TagText = "";
            // 
            // lblTaxType
            // 
            this.lblTaxType.AutoSize = true;
            this.lblTaxType.Location = new System.Drawing.Point(12, 224);
            this.lblTaxType.Name = "lblTaxType";
            this.lblTaxType.Size = new System.Drawing.Size(52, 13);
            this.lblTaxType.TabIndex = 14;
            this.lblTaxType.Text = "Tax Type";
            // 
            // mibPrice5
            // 
            this.mibPrice5.BackColor = System.Drawing.SystemColors.Window;
            this.mibPrice5.InputText = "";
            this.mibPrice5.Location = new System.Drawing.Point(130, 350);
            this.mibPrice5.MaintenanceInputProperty = null;
            this.mibPrice5.MaxLength = 0;
            this.mibPrice5.Name = "mibPrice5";
            this.mibPrice5.Size = new System.Drawing.Size(159, 20);
            this.mibPrice5.TabIndex = 25;
            this.mibPrice5.TagText = "";
            // 
            // lblPrice5
            // 
            this.lblPrice5.AutoSize = true;
            this.lblPrice5.Location = new System.Drawing.Point(12, 354);
            this.lblPrice5.Name = "lblPrice5";
            this.lblPrice5.Size = new System.Drawing.Size(40, 13);
            this.lblPrice5.TabIndex = 24;
            this.lblPrice5.Text = "Price 5";
            // 
            // mibPrice4
            // 
            this.mibPrice4.BackColor = System.Drawing.SystemColors.Window;
            this.mibPrice4.InputText = "";
            this.mibPrice4.Location = new System.Drawing.Point(130, 324);
            this.mibPrice4.MaintenanceInputProperty = null;
            this.mibPrice4.MaxLength = 0;
            this.mibPrice4.Name = "mibPrice4";
            this.mibPrice4.Size = new System.Drawing.Size(159, 20);
            this.mibPrice4.TabIndex = 23;
            this.mibPrice4.TagText = "";
            // 
            // lblPrice4
            // 
            this.lblPrice4.AutoSize = true;
            this.lblPrice4.Location = new System.Drawing.Point(12, 328);
            this.lblPrice4.Name = "lblPrice4";
            this.lblPrice4.Size = new System.Drawing.Size(40, 13);
            this.lblPrice4.TabIndex = 22;
            this.lblPrice4.Text = "Price 4";
            // 
            // mibPrice3
            // 
            this.mibPrice3.BackColor = System.Drawing.SystemColors.Window;
            this.mibPrice3.InputText = "";
            this.mibPrice3.Location = new System.Drawing.Point(130, 298);
            this.mibPrice3.MaintenanceInputProperty = null;
            this.mibPrice3.MaxLength = 0;
            this.mibPrice3.Name = "mibPrice3";
            this.mibPrice3.Size = new System.Drawing.Size(159, 20);
            this.mibPrice3.TabIndex = 21;
            this.mibPrice3.TagText = "";
            // 
            // lblPrice3
            // 
            this.lblPrice3.AutoSize = true;
            this.lblPrice3.Location = new System.Drawing.Point(12, 302);
            this.lblPrice3.Name = "lblPrice3";
            this.lblPrice3.Size = new System.Drawing.Size(40, 13);
            this.lblPrice3.TabIndex = 20;
            this.lblPrice3.Text = "Price 3";
            // 
            // mibPrice2
            // 
            this.mibPrice2.BackColor = System.Drawing.SystemColors.Window;
            this.mibPrice2.InputText = "";
            this.mibPrice2.Location = new System.Drawing.Point(130, 272);
            this.mibPrice2.MaintenanceInputProperty = null;
            this.mibPrice2.MaxLength = 0;
            this.mibPrice2.Name = "mibPrice2";
            this.mibPrice2.Size = new System.Drawing.Size(159, 20);
            this.mibPrice2.TabIndex = 19;
            this.mibPrice2.TagText = "";
            // 
            // lblPrice2
            // 
            this.lblPrice2.AutoSize = true;
            this.lblPrice2.Location = new System.Drawing.Point(12, 276);
            this.lblPrice2.Name = "lblPrice2";
            this.lblPrice2.Size = new System.Drawing.Size(40, 13);
            this.lblPrice2.TabIndex = 18;
            this.lblPrice2.Text = "Price 2";
            // 
            // mibValidTo
            // 
            this.mibValidTo.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidTo.InputText = "";
            this.mibValidTo.Location = new System.Drawing.Point(130, 194);
            this.mibValidTo.MaintenanceInputProperty = null;
            this.mibValidTo.MaxLength = 0;
            this.mibValidTo.Name = "mibValidTo";
            this.mibValidTo.Size = new System.Drawing.Size(159, 20);
            this.mibValidTo.TabIndex = 13;
            this.mibValidTo.TagText = "";
            // 
            // mibValidFrom
            // 
            this.mibValidFrom.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidFrom.InputText = "";
            this.mibValidFrom.Location = new System.Drawing.Point(130, 169);
            this.mibValidFrom.MaintenanceInputProperty = null;
            this.mibValidFrom.MaxLength = 0;
            this.mibValidFrom.Name = "mibValidFrom";
            this.mibValidFrom.Size = new System.Drawing.Size(159, 20);
            this.mibValidFrom.TabIndex = 11;
            this.mibValidFrom.TagText = "";
            // 
            // mibLookUpNote
            // 
            this.mibLookUpNote.BackColor = System.Drawing.SystemColors.Window;
            this.mibLookUpNote.InputText = "";
            this.mibLookUpNote.Location = new System.Drawing.Point(130, 144);
            this.mibLookUpNote.MaintenanceInputProperty = null;
            this.mibLookUpNote.MaxLength = 0;
            this.mibLookUpNote.Name = "mibLookUpNote";
            this.mibLookUpNote.Size = new System.Drawing.Size(159, 20);
            this.mibLookUpNote.TabIndex = 9;
            this.mibLookUpNote.TagText = "";
            // 
            // mibDefaultDescription
            // 
            this.mibDefaultDescription.BackColor = System.Drawing.SystemColors.Window;
            this.mibDefaultDescription.InputText = "";
            this.mibDefaultDescription.Location = new System.Drawing.Point(130, 119);
            this.mibDefaultDescription.MaintenanceInputProperty = null;
            this.mibDefaultDescription.MaxLength = 0;
            this.mibDefaultDescription.Name = "mibDefaultDescription";
            this.mibDefaultDescription.Size = new System.Drawing.Size(159, 20);
            this.mibDefaultDescription.TabIndex = 7;
            this.mibDefaultDescription.TagText = "";
            // 
            // mibUserDescription
            // 
            this.mibUserDescription.BackColor = System.Drawing.SystemColors.Window;
            this.mibUserDescription.InputText = "";
            this.mibUserDescription.Location = new System.Drawing.Point(130, 94);
            this.mibUserDescription.MaintenanceInputProperty = null;
            this.mibUserDescription.MaxLength = 0;
            this.mibUserDescription.Name = "mibUserDescription";
            this.mibUserDescription.Size = new System.Drawing.Size(159, 20);
            this.mibUserDescription.TabIndex = 5;
            this.mibUserDescription.TagText = "";
            // 
            // mibValidationCode
            // 
            this.mibValidationCode.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidationCode.InputText = "";
            this.mibValidationCode.Location = new System.Drawing.Point(130, 69);
            this.mibValidationCode.MaintenanceInputProperty = null;
            this.mibValidationCode.MaxLength = 0;
            this.mibValidationCode.Name = "mibValidationCode";
            this.mibValidationCode.Size = new System.Drawing.Size(159, 20);
            this.mibValidationCode.TabIndex = 3;
            this.mibValidationCode.TagText = "";
            // 
            // mibUserDisplayCode
            // 
            this.mibUserDisplayCode.BackColor = System.Drawing.SystemColors.Window;
            this.mibUserDisplayCode.InputText = "";
            this.mibUserDisplayCode.Location = new System.Drawing.Point(130, 44);
            this.mibUserDisplayCode.MaintenanceInputProperty = null;
            this.mibUserDisplayCode.MaxLength = 0;
            this.mibUserDisplayCode.Name = "mibUserDisplayCode";
            this.mibUserDisplayCode.Size = new System.Drawing.Size(159, 20);
            this.mibUserDisplayCode.TabIndex = 1;
            this.mibUserDisplayCode.TagText = "";
            // 
            // MaintLookUpROISentItemType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Name = "MaintLookUpROISentItemType";
            this.Size = new System.Drawing.Size(530, 426);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
