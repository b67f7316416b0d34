using System.Resources;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
  partial class ProjectInformation
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    private MaintenanceInputBox mibValidTo;
    private MaintenanceInputBox mibValidFrom;
    private System.Windows.Forms.Panel panel2;
    private MaintenanceInterchange maintenanceInterchange1;
    private MaintenanceInputBox mibLookUpNote;
    private MaintenanceInputBox mibDefaultDescription;
    private System.Windows.Forms.Splitter splitter1;
    private MaintenanceInputBox mibUserDescription;
    private MaintenanceInputBox mibValidationCode;
    private System.Windows.Forms.Panel panel1;
    private MaintenanceInputBox mibUserDisplayCode;
    private System.Windows.Forms.Label lblValidTo;
    private System.Windows.Forms.Label lblValidFrom;
    private System.Windows.Forms.Label lblLookUpNote;
    private System.Windows.Forms.Label lblUserDescription;
    private System.Windows.Forms.Label lblDefaultDescription;
    private System.Windows.Forms.Label lblValidationCode;
    private System.Windows.Forms.Label lblUserDisplayCode;
    private MaintenanceInputBox mibModuleLink;
    private System.Windows.Forms.Label lblModuleLink;
    private Xceed.Editors.WinButton wbtnProfileLinks;
    private MaintenanceInputBox mibInterfaceOut;
    private System.Windows.Forms.Label lblInterfaceOut;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose( bool disposing )
    {
      if( disposing && (components != null) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ProjectInformation ) );
      this.panel2 = new System.Windows.Forms.Panel();
      this.maintenanceInterchange1 = new LORLANIX.WinRecs.MaintenanceInterchange();
      this.splitter1 = new System.Windows.Forms.Splitter();
      this.panel1 = new System.Windows.Forms.Panel();
      this.mibInterfaceOut = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.lblInterfaceOut = new System.Windows.Forms.Label();
      this.wbtnProfileLinks = new Xceed.Editors.WinButton();
      this.mibModuleLink = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.lblModuleLink = new System.Windows.Forms.Label();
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
      this.panel2.SuspendLayout();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel2
      // 
      this.panel2.Controls.Add( this.maintenanceInterchange1 );
      this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel2.Location = new System.Drawing.Point( 311, 0 );
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size( 322, 285 );
      this.panel2.TabIndex = 1;
      // 
      // maintenanceInterchange1
      // 
      this.maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.maintenanceInterchange1.Location = new System.Drawing.Point( 0, 0 );
      this.maintenanceInterchange1.Name = "maintenanceInterchange1";
      this.maintenanceInterchange1.Size = new System.Drawing.Size( 322, 285 );
      this.maintenanceInterchange1.TabIndex = 0;
      // 
      // splitter1
      // 
      this.splitter1.Location = new System.Drawing.Point( 308, 0 );
      this.splitter1.Name = "splitter1";
      this.splitter1.Size = new System.Drawing.Size( 3, 285 );
      this.splitter1.TabIndex = 26;
      this.splitter1.TabStop = false;
      // 
      // panel1
      // 
      this.panel1.AutoScroll = true;
      this.panel1.Controls.Add( this.mibInterfaceOut );
      this.panel1.Controls.Add( this.lblInterfaceOut );
      this.panel1.Controls.Add( this.wbtnProfileLinks );
      this.panel1.Controls.Add( this.mibModuleLink );
      this.panel1.Controls.Add( this.lblModuleLink );
      this.panel1.Controls.Add( this.mibValidTo );
      this.panel1.Controls.Add( this.mibValidFrom );
      this.panel1.Controls.Add( this.mibLookUpNote );
      this.panel1.Controls.Add( this.mibDefaultDescription );
      this.panel1.Controls.Add( this.mibUserDescription );
      this.panel1.Controls.Add( this.mibValidationCode );
      this.panel1.Controls.Add( this.mibUserDisplayCode );
      this.panel1.Controls.Add( this.lblValidTo );
      this.panel1.Controls.Add( this.lblValidFrom );
      this.panel1.Controls.Add( this.lblLookUpNote );
      this.panel1.Controls.Add( this.lblUserDescription );
      this.panel1.Controls.Add( this.lblDefaultDescription );
      this.panel1.Controls.Add( this.lblValidationCode );
      this.panel1.Controls.Add( this.lblUserDisplayCode );
      this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel1.Location = new System.Drawing.Point( 0, 0 );
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size( 308, 285 );
      this.panel1.TabIndex = 0;
      // 
      // mibInterfaceOut
      // 
      this.mibInterfaceOut.BackColor = System.Drawing.SystemColors.Window;
      this.mibInterfaceOut.InputText = "";
      this.mibInterfaceOut.Location = new System.Drawing.Point( 119, 252 );
      this.mibInterfaceOut.MaintenanceInputProperty = null;
      this.mibInterfaceOut.MaxLength = 0;
      this.mibInterfaceOut.Name = "mibInterfaceOut";
      this.mibInterfaceOut.Size = new System.Drawing.Size( 172, 20 );
      this.mibInterfaceOut.TabIndex = 17;
      this.mibInterfaceOut.TagText = "";
      // 
      // lblInterfaceOut
      // 
      this.lblInterfaceOut.AutoSize = true;
      this.lblInterfaceOut.Location = new System.Drawing.Point( 14, 256 );
      this.lblInterfaceOut.Name = "lblInterfaceOut";
      this.lblInterfaceOut.Size = new System.Drawing.Size( 69, 13 );
      this.lblInterfaceOut.TabIndex = 16;
      this.lblInterfaceOut.Text = "Interface Out";
      // 
      // wbtnProfileLinks
      // 
      this.wbtnProfileLinks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.wbtnProfileLinks.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
      this.wbtnProfileLinks.Image = ( (System.Drawing.Image)( resources.GetObject( "wbtnProfileLinks.Image" ) ) );
      this.wbtnProfileLinks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.wbtnProfileLinks.Location = new System.Drawing.Point( 169, 3 );
      this.wbtnProfileLinks.Margins = new Xceed.Editors.Margins( 5, 12, 0, 5 );
      this.wbtnProfileLinks.Name = "wbtnProfileLinks";
      this.wbtnProfileLinks.Size = new System.Drawing.Size( 122, 35 );
      this.wbtnProfileLinks.TabIndex = 18;
      this.wbtnProfileLinks.Text = "Profile Links";
      this.wbtnProfileLinks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // mibModuleLink
      // 
      this.mibModuleLink.BackColor = System.Drawing.SystemColors.Window;
      this.mibModuleLink.InputText = "";
      this.mibModuleLink.Location = new System.Drawing.Point( 119, 44 );
      this.mibModuleLink.MaintenanceInputProperty = null;
      this.mibModuleLink.MaxLength = 0;
      this.mibModuleLink.Name = "mibModuleLink";
      this.mibModuleLink.Size = new System.Drawing.Size( 172, 20 );
      this.mibModuleLink.TabIndex = 1;
      this.mibModuleLink.TagText = "";
      // 
      // lblModuleLink
      // 
      this.lblModuleLink.AutoSize = true;
      this.lblModuleLink.Location = new System.Drawing.Point( 13, 48 );
      this.lblModuleLink.Name = "lblModuleLink";
      this.lblModuleLink.Size = new System.Drawing.Size( 65, 13 );
      this.lblModuleLink.TabIndex = 0;
      this.lblModuleLink.Text = "Module Link";
      // 
      // mibValidTo
      // 
      this.mibValidTo.BackColor = System.Drawing.SystemColors.Window;
      this.mibValidTo.InputText = "";
      this.mibValidTo.Location = new System.Drawing.Point( 119, 226 );
      this.mibValidTo.MaintenanceInputProperty = null;
      this.mibValidTo.MaxLength = 0;
      this.mibValidTo.Name = "mibValidTo";
      this.mibValidTo.Size = new System.Drawing.Size( 172, 20 );
      this.mibValidTo.TabIndex = 15;
      this.mibValidTo.TagText = "";
      // 
      // mibValidFrom
      // 
      this.mibValidFrom.BackColor = System.Drawing.SystemColors.Window;
      this.mibValidFrom.InputText = "";
      this.mibValidFrom.Location = new System.Drawing.Point( 119, 200 );
      this.mibValidFrom.MaintenanceInputProperty = null;
      this.mibValidFrom.MaxLength = 0;
      this.mibValidFrom.Name = "mibValidFrom";
      this.mibValidFrom.Size = new System.Drawing.Size( 172, 20 );
      this.mibValidFrom.TabIndex = 13;
      this.mibValidFrom.TagText = "";
      // 
      // mibLookUpNote
      // 
      this.mibLookUpNote.BackColor = System.Drawing.SystemColors.Window;
      this.mibLookUpNote.InputText = "";
      this.mibLookUpNote.Location = new System.Drawing.Point( 117, 174 );
      this.mibLookUpNote.MaintenanceInputProperty = null;
      this.mibLookUpNote.MaxLength = 0;
      this.mibLookUpNote.Name = "mibLookUpNote";
      this.mibLookUpNote.Size = new System.Drawing.Size( 172, 20 );
      this.mibLookUpNote.TabIndex = 11;
      this.mibLookUpNote.TagText = "";
      // 
      // mibDefaultDescription
      // 
      this.mibDefaultDescription.BackColor = System.Drawing.SystemColors.Window;
      this.mibDefaultDescription.InputText = "";
      this.mibDefaultDescription.Location = new System.Drawing.Point( 119, 148 );
      this.mibDefaultDescription.MaintenanceInputProperty = null;
      this.mibDefaultDescription.MaxLength = 0;
      this.mibDefaultDescription.Name = "mibDefaultDescription";
      this.mibDefaultDescription.Size = new System.Drawing.Size( 172, 20 );
      this.mibDefaultDescription.TabIndex = 9;
      this.mibDefaultDescription.TagText = "";
      // 
      // mibUserDescription
      // 
      this.mibUserDescription.BackColor = System.Drawing.SystemColors.Window;
      this.mibUserDescription.InputText = "";
      this.mibUserDescription.Location = new System.Drawing.Point( 119, 122 );
      this.mibUserDescription.MaintenanceInputProperty = null;
      this.mibUserDescription.MaxLength = 0;
      this.mibUserDescription.Name = "mibUserDescription";
      this.mibUserDescription.Size = new System.Drawing.Size( 172, 20 );
      this.mibUserDescription.TabIndex = 7;
      this.mibUserDescription.TagText = "";
      // 
      // mibValidationCode
      // 
      this.mibValidationCode.BackColor = System.Drawing.SystemColors.Window;
      this.mibValidationCode.InputText = "";
      this.mibValidationCode.Location = new System.Drawing.Point( 119, 96 );
      this.mibValidationCode.MaintenanceInputProperty = null;
      this.mibValidationCode.MaxLength = 0;
      this.mibValidationCode.Name = "mibValidationCode";
      this.mibValidationCode.Size = new System.Drawing.Size( 172, 20 );
      this.mibValidationCode.TabIndex = 5;
      this.mibValidationCode.TagText = "";
      // 
      // mibUserDisplayCode
      // 
      this.mibUserDisplayCode.BackColor = System.Drawing.SystemColors.Window;
      this.mibUserDisplayCode.InputText = "";
      this.mibUserDisplayCode.Location = new System.Drawing.Point( 119, 70 );
      this.mibUserDisplayCode.MaintenanceInputProperty = null;
      this.mibUserDisplayCode.MaxLength = 0;
      this.mibUserDisplayCode.Name = "mibUserDisplayCode";
      this.mibUserDisplayCode.Size = new System.Drawing.Size( 172, 20 );
      this.mibUserDisplayCode.TabIndex = 3;
      this.mibUserDisplayCode.TagText = "";
      // 
      // lblValidTo
      // 
      this.lblValidTo.AutoSize = true;
      this.lblValidTo.Location = new System.Drawing.Point( 14, 230 );
      this.lblValidTo.Name = "lblValidTo";
      this.lblValidTo.Size = new System.Drawing.Size( 46, 13 );
      this.lblValidTo.TabIndex = 14;
      this.lblValidTo.Text = "Valid To";
      // 
      // lblValidFrom
      // 
      this.lblValidFrom.AutoSize = true;
      this.lblValidFrom.Location = new System.Drawing.Point( 14, 204 );
      this.lblValidFrom.Name = "lblValidFrom";
      this.lblValidFrom.Size = new System.Drawing.Size( 56, 13 );
      this.lblValidFrom.TabIndex = 12;
      this.lblValidFrom.Text = "Valid From";
      // 
      // lblLookUpNote
      // 
      this.lblLookUpNote.AutoSize = true;
      this.lblLookUpNote.Location = new System.Drawing.Point( 14, 178 );
      this.lblLookUpNote.Name = "lblLookUpNote";
      this.lblLookUpNote.Size = new System.Drawing.Size( 74, 13 );
      this.lblLookUpNote.TabIndex = 10;
      this.lblLookUpNote.Text = "Look Up Note";
      // 
      // lblUserDescription
      // 
      this.lblUserDescription.AutoSize = true;
      this.lblUserDescription.Location = new System.Drawing.Point( 14, 126 );
      this.lblUserDescription.Name = "lblUserDescription";
      this.lblUserDescription.Size = new System.Drawing.Size( 85, 13 );
      this.lblUserDescription.TabIndex = 6;
      this.lblUserDescription.Text = "User Description";
      // 
      // lblDefaultDescription
      // 
      this.lblDefaultDescription.AutoSize = true;
      this.lblDefaultDescription.Location = new System.Drawing.Point( 14, 152 );
      this.lblDefaultDescription.Name = "lblDefaultDescription";
      this.lblDefaultDescription.Size = new System.Drawing.Size( 97, 13 );
      this.lblDefaultDescription.TabIndex = 8;
      this.lblDefaultDescription.Text = "Default Description";
      // 
      // lblValidationCode
      // 
      this.lblValidationCode.AutoSize = true;
      this.lblValidationCode.Location = new System.Drawing.Point( 14, 100 );
      this.lblValidationCode.Name = "lblValidationCode";
      this.lblValidationCode.Size = new System.Drawing.Size( 81, 13 );
      this.lblValidationCode.TabIndex = 4;
      this.lblValidationCode.Text = "Validation Code";
      // 
      // lblUserDisplayCode
      // 
      this.lblUserDisplayCode.AutoSize = true;
      this.lblUserDisplayCode.Location = new System.Drawing.Point( 14, 74 );
      this.lblUserDisplayCode.Name = "lblUserDisplayCode";
      this.lblUserDisplayCode.Size = new System.Drawing.Size( 94, 13 );
      this.lblUserDisplayCode.TabIndex = 2;
      this.lblUserDisplayCode.Text = "User Display Code";
      // 
      // ProjectInformation
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add( this.panel2 );
      this.Controls.Add( this.splitter1 );
      this.Controls.Add( this.panel1 );
      this.Name = "ProjectInformation";
      this.Size = new System.Drawing.Size( 633, 285 );
      this.panel2.ResumeLayout( false );
      this.panel1.ResumeLayout( false );
      this.panel1.PerformLayout();
      this.ResumeLayout( false );
    }
    #endregion
  }
}
