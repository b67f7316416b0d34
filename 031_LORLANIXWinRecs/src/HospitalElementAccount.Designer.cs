using System.Windows.Forms;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
  partial class HospitalElementAccount
  {
    private System.ComponentModel.IContainer components = null;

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
      this.lblPassMinimumSize = new System.Windows.Forms.Label();
      this.lblChangePasswordDays = new System.Windows.Forms.Label();
      this.lblAllowPasswordAttempts = new System.Windows.Forms.Label();
      this.lblMultipleUserSave = new System.Windows.Forms.Label();
      this.lblShowMultipleUserScreen = new System.Windows.Forms.Label();
      this.mibShowMulitplerUserAccess = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.mibMultipleUserAccess = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.mibPassMinimumSize = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.mibChangePassDays = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.mibAllowPassAttempts = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.mibPassNumericChar = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.mibPassSpecialChar = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.mibPassStartAlpha = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.lblNoMatchFirstName = new System.Windows.Forms.Label();
      this.lblNoMatchUserName = new System.Windows.Forms.Label();
      this.lblNoMatchPassword = new System.Windows.Forms.Label();
      this.lblPassUpperCase = new System.Windows.Forms.Label();
      this.lblPassLowerCase = new System.Windows.Forms.Label();
      this.lblPassAlphaChar = new System.Windows.Forms.Label();
      this.lblPassNumericChar = new System.Windows.Forms.Label();
      this.lblPassSpecialChar = new System.Windows.Forms.Label();
      this.lblPassStartAlpha = new System.Windows.Forms.Label();
      this.lblNoMatchLastName = new System.Windows.Forms.Label();
      this.mibPassAlphaChar = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.mibPassLowerCase = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.mibPassUpperCase = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.mibNoMatchPassword = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.mibNoMatchUserName = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.mibNoMatchFirstName = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.mibNoMatchLastName = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.tableLayoutPanel1 = new TableLayoutPanel();
      this.mibShowMulitplerUserAccessInherited = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.mibMultipleUserAccessInherited = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.mibNoMatchLastNameInherited = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.mibNoMatchFirstNameInherited = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.mibNoMatchUserNameInherited = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.mibNoMatchPasswordInherited = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.mibPassUpperCaseInherited = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.mibPassLowerCaseInherited = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.mibPassAlphaCharInherited = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.mibPassNumericCharInherited = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.mibPassSpecialCharInherited = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.mibPassStartAlphaInherited = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.mibPassMinimumSizeInherited = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.mibChangePassDaysInherited = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.mibAllowPassAttemptsInherited = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
      this.labelValueHeader = new Label();
      this.labelNameHeader = new Label();
      this.labelInheritedHeader = new Label();
      this.tableLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      //
      // lblPassMinimumSize
      //
      this.lblPassMinimumSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
      this.lblPassMinimumSize.AutoSize = true;
      this.lblPassMinimumSize.Location = new System.Drawing.Point(6, 148);
      this.lblPassMinimumSize.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
      this.lblPassMinimumSize.Name = "lblPassMinimumSize";
      this.lblPassMinimumSize.Size = new System.Drawing.Size(247, 25);
      this.lblPassMinimumSize.TabIndex = 4;
      this.lblPassMinimumSize.Text = "Minimum Password Length";
      //
      // lblChangePasswordDays
      //
      this.lblChangePasswordDays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
      this.lblChangePasswordDays.AutoSize = true;
      this.lblChangePasswordDays.Location = new System.Drawing.Point(6, 102);
      this.lblChangePasswordDays.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
      this.lblChangePasswordDays.Name = "lblChangePasswordDays";
      this.lblChangePasswordDays.Size = new System.Drawing.Size(223, 25);
      this.lblChangePasswordDays.TabIndex = 2;
      this.lblChangePasswordDays.Text = "Change Password Days";
      //
      // lblAllowPasswordAttempts
      //
      this.lblAllowPasswordAttempts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
      this.lblAllowPasswordAttempts.AutoSize = true;
      this.lblAllowPasswordAttempts.Location = new System.Drawing.Point(6, 56);
      this.lblAllowPasswordAttempts.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
      this.lblAllowPasswordAttempts.Name = "lblAllowPasswordAttempts";
      this.lblAllowPasswordAttempts.Size = new System.Drawing.Size(232, 25);
      this.lblAllowPasswordAttempts.TabIndex = 0;
      this.lblAllowPasswordAttempts.Text = "Allow Password Attempts";
      //
      // lblMultipleUserSave
      //
      this.lblMultipleUserSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
      this.lblMultipleUserSave.AutoSize = true;
      this.lblMultipleUserSave.Location = new System.Drawing.Point(6, 654);
      this.lblMultipleUserSave.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
      this.lblMultipleUserSave.Name = "lblMultipleUserSave";
      this.lblMultipleUserSave.Size = new System.Drawing.Size(246, 25);
      this.lblMultipleUserSave.TabIndex = 26;
      this.lblMultipleUserSave.Text = "Multiple User Access Save";
      //
      // lblShowMultipleUserScreen
      //
      this.lblShowMultipleUserScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
      this.lblShowMultipleUserScreen.AutoSize = true;
      this.lblShowMultipleUserScreen.Location = new System.Drawing.Point(6, 700);
      this.lblShowMultipleUserScreen.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
      this.lblShowMultipleUserScreen.Name = "lblShowMultipleUserScreen";
      this.lblShowMultipleUserScreen.Size = new System.Drawing.Size(285, 25);
      this.lblShowMultipleUserScreen.TabIndex = 28;
      this.lblShowMultipleUserScreen.Text = "Show Multiple User Access List";
      //
      // mibShowMulitplerUserAccess
      //
      this.mibShowMulitplerUserAccess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
      this.mibShowMulitplerUserAccess.BackColor = System.Drawing.SystemColors.Window;
      this.mibShowMulitplerUserAccess.InputText = "";
      this.mibShowMulitplerUserAccess.Location = new System.Drawing.Point(543, 699);
      this.mibShowMulitplerUserAccess.MaintenanceInputProperty = null;
      this.mibShowMulitplerUserAccess.Margin = new System.Windows.Forms.Padding(6);
      this.mibShowMulitplerUserAccess.MaxLength = 0;
      this.mibShowMulitplerUserAccess.Name = "mibShowMulitplerUserAccess";
      this.mibShowMulitplerUserAccess.Size = new System.Drawing.Size(315, 28);
      this.mibShowMulitplerUserAccess.TabIndex = 29;
      this.mibShowMulitplerUserAccess.TagText = "";
      //
      // mibMultipleUserAccess
      //
      this.mibMultipleUserAccess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
      this.mibMultipleUserAccess.BackColor = System.Drawing.SystemColors.Window;
      this.mibMultipleUserAccess.InputText = "";
      this.mibMultipleUserAccess.Location = new System.Drawing.Point(543, 653);
      this.mibMultipleUserAccess.MaintenanceInputProperty = null;
      this.mibMultipleUserAccess.Margin = new System.Windows.Forms.Padding(6);
      this.mibMultipleUserAccess.MaxLength = 0;
      this.mibMultipleUserAccess.Name = "mibMultipleUserAccess";
      this.mibMultipleUserAccess.Size = new System.Drawing.Size(315, 28);
      this.mibMultipleUserAccess.TabIndex = 27;
      this.mibMultipleUserAccess.TagText = "";
      //
      // mibPassMinimumSize
      //
      this.mibPassMinimumSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
      this.mibPassMinimumSize.BackColor = System.Drawing.SystemColors.Window;
      this.mibPassMinimumSize.InputText = "";
      this.mibPassMinimumSize.Location = new System.Drawing.Point(543, 147);
      this.mibPassMinimumSize.MaintenanceInputProperty = null;
      this.mibPassMinimumSize.Margin = new System.Windows.Forms.Padding(6);
      this.mibPassMinimumSize.MaxLength = 0;
      this.mibPassMinimumSize.Name = "mibPassMinimumSize";
      this.mibPassMinimumSize.Size = new System.Drawing.Size(315, 28);
      this.mibPassMinimumSize.TabIndex = 5;
      this.mibPassMinimumSize.TagText = "";
      //
      // mibChangePassDays
      //
      this.mibChangePassDays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
      this.mibChangePassDays.BackColor = System.Drawing.SystemColors.Window;
      this.mibChangePassDays.InputText = "";
      this.mibChangePassDays.Location = new System.Drawing.Point(543, 101);
      this.mibChangePassDays.MaintenanceInputProperty = null;
      this.mibChangePassDays.Margin = new System.Windows.Forms.Padding(6);
      this.mibChangePassDays.MaxLength = 0;
      this.mibChangePassDays.Name = "mibChangePassDays";
      this.mibChangePassDays.Size = new System.Drawing.Size(315, 28);
      this.mibChangePassDays.TabIndex = 3;
      this.mibChangePassDays.TagText = "";
      //
      // mibAllowPassAttempts
      //
      this.mibAllowPassAttempts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
      this.mibAllowPassAttempts.BackColor = System.Drawing.SystemColors.Window;
      this.mibAllowPassAttempts.InputText = "";
      this.mibAllowPassAttempts.Location = new System.Drawing.Point(543, 55);
      this.mibAllowPassAttempts.MaintenanceInputProperty = null;
      this.mibAllowPassAttempts.Margin = new System.Windows.Forms.Padding(6);
      this.mibAllowPassAttempts.MaxLength = 0;
      this.mibAllowPassAttempts.Name = "mibAllowPassAttempts";
      this.mibAllowPassAttempts.Size = new System.Drawing.Size(315, 28);
      this.mibAllowPassAttempts.TabIndex = 1;
      this.mibAllowPassAttempts.TagText = "";
      //
      // mibPassNumericChar
      //
      this.mibPassNumericChar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
      this.mibPassNumericChar.BackColor = System.Drawing.SystemColors.Window;
      this.mibPassNumericChar.InputText = "";
      this.mibPassNumericChar.Location = new System.Drawing.Point(543, 287);
      this.mibPassNumericChar.MaintenanceInputProperty = null;
      this.mibPassNumericChar.Margin = new System.Windows.Forms.Padding(6);
      this.mibPassNumericChar.MaxLength = 0;
      this.mibPassNumericChar.Name = "mibPassNumericChar";
      this.mibPassNumericChar.Size = new System.Drawing.Size(28, 24);
      this.mibPassNumericChar.TabIndex = 11;
      this.mibPassNumericChar.TagText = "";
      //
      // mibPassSpecialChar
      //
      this.mibPassSpecialChar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
      this.mibPassSpecialChar.BackColor = System.Drawing.SystemColors.Window;
      this.mibPassSpecialChar.InputText = "";
      this.mibPassSpecialChar.Location = new System.Drawing.Point(543, 241);
      this.mibPassSpecialChar.MaintenanceInputProperty = null;
      this.mibPassSpecialChar.Margin = new System.Windows.Forms.Padding(6);
      this.mibPassSpecialChar.MaxLength = 0;
      this.mibPassSpecialChar.Name = "mibPassSpecialChar";
      this.mibPassSpecialChar.Size = new System.Drawing.Size(28, 24);
      this.mibPassSpecialChar.TabIndex = 9;
      this.mibPassSpecialChar.TagText = "";
      //
      // mibPassStartAlpha
      //
      this.mibPassStartAlpha.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
      this.mibPassStartAlpha.BackColor = System.Drawing.SystemColors.Window;
      this.mibPassStartAlpha.InputText = "";
      this.mibPassStartAlpha.Location = new System.Drawing.Point(543, 195);
      this.mibPassStartAlpha.MaintenanceInputProperty = null;
      this.mibPassStartAlpha.Margin = new System.Windows.Forms.Padding(6);
      this.mibPassStartAlpha.MaxLength = 0;
      this.mibPassStartAlpha.Name = "mibPassStartAlpha";
      this.mibPassStartAlpha.Size = new System.Drawing.Size(28, 24);
      this.mibPassStartAlpha.TabIndex = 7;
      this.mibPassStartAlpha.TagText = "";
      //
      // lblNoMatchFirstName
      //
      this.lblNoMatchFirstName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
      this.lblNoMatchFirstName.AutoSize = true;
      this.lblNoMatchFirstName.Location = new System.Drawing.Point(6, 562);
      this.lblNoMatchFirstName.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
      this.lblNoMatchFirstName.Name = "lblNoMatchFirstName";
      this.lblNoMatchFirstName.Size = new System.Drawing.Size(291, 25);
      this.lblNoMatchFirstName.TabIndex = 22;
      this.lblNoMatchFirstName.Text = "Password Not Match First Name";
      //
      // lblNoMatchUserName
      //
      this.lblNoMatchUserName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
      this.lblNoMatchUserName.AutoSize = true;
      this.lblNoMatchUserName.Location = new System.Drawing.Point(6, 516);
      this.lblNoMatchUserName.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
      this.lblNoMatchUserName.Name = "lblNoMatchUserName";
      this.lblNoMatchUserName.Size = new System.Drawing.Size(287, 25);
      this.lblNoMatchUserName.TabIndex = 20;
      this.lblNoMatchUserName.Text = "Password Not Match Username";
      //
      // lblNoMatchPassword
      //
      this.lblNoMatchPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
      this.lblNoMatchPassword.AutoSize = true;
      this.lblNoMatchPassword.Location = new System.Drawing.Point(6, 470);
      this.lblNoMatchPassword.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
      this.lblNoMatchPassword.Name = "lblNoMatchPassword";
      this.lblNoMatchPassword.Size = new System.Drawing.Size(364, 25);
      this.lblNoMatchPassword.TabIndex = 18;
      this.lblNoMatchPassword.Text = "Password Not Match Previous Password";
      //
      // lblPassUpperCase
      //
      this.lblPassUpperCase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
      this.lblPassUpperCase.AutoSize = true;
      this.lblPassUpperCase.Location = new System.Drawing.Point(6, 424);
      this.lblPassUpperCase.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
      this.lblPassUpperCase.Name = "lblPassUpperCase";
      this.lblPassUpperCase.Size = new System.Drawing.Size(273, 25);
      this.lblPassUpperCase.TabIndex = 16;
      this.lblPassUpperCase.Text = "Password Include Upper-case";
      //
      // lblPassLowerCase
      //
      this.lblPassLowerCase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
      this.lblPassLowerCase.AutoSize = true;
      this.lblPassLowerCase.Location = new System.Drawing.Point(6, 378);
      this.lblPassLowerCase.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
      this.lblPassLowerCase.Name = "lblPassLowerCase";
      this.lblPassLowerCase.Size = new System.Drawing.Size(273, 25);
      this.lblPassLowerCase.TabIndex = 14;
      this.lblPassLowerCase.Text = "Password Include Lower-case";
      //
      // lblPassAlphaChar
      //
      this.lblPassAlphaChar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
      this.lblPassAlphaChar.AutoSize = true;
      this.lblPassAlphaChar.Location = new System.Drawing.Point(6, 332);
      this.lblPassAlphaChar.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
      this.lblPassAlphaChar.Name = "lblPassAlphaChar";
      this.lblPassAlphaChar.Size = new System.Drawing.Size(263, 25);
      this.lblPassAlphaChar.TabIndex = 12;
      this.lblPassAlphaChar.Text = "Password Include Alphabetic";
      //
      // lblPassNumericChar
      //
      this.lblPassNumericChar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
      this.lblPassNumericChar.AutoSize = true;
      this.lblPassNumericChar.Location = new System.Drawing.Point(6, 286);
      this.lblPassNumericChar.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
      this.lblPassNumericChar.Name = "lblPassNumericChar";
      this.lblPassNumericChar.Size = new System.Drawing.Size(250, 25);
      this.lblPassNumericChar.TabIndex = 10;
      this.lblPassNumericChar.Text = "Password Include Numbers";
      //
      // lblPassSpecialChar
      //
      this.lblPassSpecialChar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
      this.lblPassSpecialChar.AutoSize = true;
      this.lblPassSpecialChar.Location = new System.Drawing.Point(6, 240);
      this.lblPassSpecialChar.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
      this.lblPassSpecialChar.Name = "lblPassSpecialChar";
      this.lblPassSpecialChar.Size = new System.Drawing.Size(337, 25);
      this.lblPassSpecialChar.TabIndex = 8;
      this.lblPassSpecialChar.Text = "Password Include Special Characters";
      //
      // lblPassStartAlpha
      //
      this.lblPassStartAlpha.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
      this.lblPassStartAlpha.AutoSize = true;
      this.lblPassStartAlpha.Location = new System.Drawing.Point(6, 194);
      this.lblPassStartAlpha.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
      this.lblPassStartAlpha.Name = "lblPassStartAlpha";
      this.lblPassStartAlpha.Size = new System.Drawing.Size(280, 25);
      this.lblPassStartAlpha.TabIndex = 6;
      this.lblPassStartAlpha.Text = "Password Start with Alphabetic";
      //
      // lblNoMatchLastName
      //
      this.lblNoMatchLastName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
      this.lblNoMatchLastName.AutoSize = true;
      this.lblNoMatchLastName.Location = new System.Drawing.Point(6, 608);
      this.lblNoMatchLastName.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
      this.lblNoMatchLastName.Name = "lblNoMatchLastName";
      this.lblNoMatchLastName.Size = new System.Drawing.Size(285, 25);
      this.lblNoMatchLastName.TabIndex = 24;
      this.lblNoMatchLastName.Text = "Passwod Not Match Last Name";
      //
      // mibPassAlphaChar
      //
      this.mibPassAlphaChar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
      this.mibPassAlphaChar.BackColor = System.Drawing.SystemColors.Window;
      this.mibPassAlphaChar.InputText = "";
      this.mibPassAlphaChar.Location = new System.Drawing.Point(543, 333);
      this.mibPassAlphaChar.MaintenanceInputProperty = null;
      this.mibPassAlphaChar.Margin = new System.Windows.Forms.Padding(6);
      this.mibPassAlphaChar.MaxLength = 0;
      this.mibPassAlphaChar.Name = "mibPassAlphaChar";
      this.mibPassAlphaChar.Size = new System.Drawing.Size(28, 24);
      this.mibPassAlphaChar.TabIndex = 13;
      this.mibPassAlphaChar.TagText = "";
      //
      // mibPassLowerCase
      //
      this.mibPassLowerCase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
      this.mibPassLowerCase.BackColor = System.Drawing.SystemColors.Window;
      this.mibPassLowerCase.InputText = "";
      this.mibPassLowerCase.Location = new System.Drawing.Point(543, 379);
      this.mibPassLowerCase.MaintenanceInputProperty = null;
      this.mibPassLowerCase.Margin = new System.Windows.Forms.Padding(6);
      this.mibPassLowerCase.MaxLength = 0;
      this.mibPassLowerCase.Name = "mibPassLowerCase";
      this.mibPassLowerCase.Size = new System.Drawing.Size(28, 24);
      this.mibPassLowerCase.TabIndex = 15;
      this.mibPassLowerCase.TagText = "";
      //
      // mibPassUpperCase
      //
      this.mibPassUpperCase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
      this.mibPassUpperCase.BackColor = System.Drawing.SystemColors.Window;
      this.mibPassUpperCase.InputText = "";
      this.mibPassUpperCase.Location = new System.Drawing.Point(543, 425);
      this.mibPassUpperCase.MaintenanceInputProperty = null;
      this.mibPassUpperCase.Margin = new System.Windows.Forms.Padding(6);
      this.mibPassUpperCase.MaxLength = 0;
      this.mibPassUpperCase.Name = "mibPassUpperCase";
      this.mibPassUpperCase.Size = new System.Drawing.Size(28, 24);
      this.mibPassUpperCase.TabIndex = 17;
      this.mibPassUpperCase.TagText = "";
      //
      // mibNoMatchPassword
      //
      this.mibNoMatchPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
      this.mibNoMatchPassword.BackColor = System.Drawing.SystemColors.Window;
      this.mibNoMatchPassword.InputText = "";
      this.mibNoMatchPassword.Location = new System.Drawing.Point(543, 471);
      this.mibNoMatchPassword.MaintenanceInputProperty = null;
      this.mibNoMatchPassword.Margin = new System.Windows.Forms.Padding(6);
      this.mibNoMatchPassword.MaxLength = 0;
      this.mibNoMatchPassword.Name = "mibNoMatchPassword";
      this.mibNoMatchPassword.Size = new System.Drawing.Size(28, 24);
      this.mibNoMatchPassword.TabIndex = 19;
      this.mibNoMatchPassword.TagText = "";
      //
      // mibNoMatchUserName
      //
      this.mibNoMatchUserName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
      this.mibNoMatchUserName.BackColor = System.Drawing.SystemColors.Window;
      this.mibNoMatchUserName.InputText = "";
      this.mibNoMatchUserName.Location = new System.Drawing.Point(543, 517);
      this.mibNoMatchUserName.MaintenanceInputProperty = null;
      this.mibNoMatchUserName.Margin = new System.Windows.Forms.Padding(6);
      this.mibNoMatchUserName.MaxLength = 0;
      this.mibNoMatchUserName.Name = "mibNoMatchUserName";
      this.mibNoMatchUserName.Size = new System.Drawing.Size(28, 24);
      this.mibNoMatchUserName.TabIndex = 21;
      this.mibNoMatchUserName.TagText = "";
      //
      // mibNoMatchFirstName
      //
      this.mibNoMatchFirstName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
      this.mibNoMatchFirstName.BackColor = System.Drawing.SystemColors.Window;
      this.mibNoMatchFirstName.InputText = "";
      this.mibNoMatchFirstName.Location = new System.Drawing.Point(543, 563);
      this.mibNoMatchFirstName.MaintenanceInputProperty = null;
      this.mibNoMatchFirstName.Margin = new System.Windows.Forms.Padding(6);
      this.mibNoMatchFirstName.MaxLength = 0;
      this.mibNoMatchFirstName.Name = "mibNoMatchFirstName";
      this.mibNoMatchFirstName.Size = new System.Drawing.Size(28, 24);
      this.mibNoMatchFirstName.TabIndex = 23;
      this.mibNoMatchFirstName.TagText = "";
      //
      // mibNoMatchLastName
      //
      this.mibNoMatchLastName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
      this.mibNoMatchLastName.BackColor = System.Drawing.SystemColors.Window;
      this.mibNoMatchLastName.InputText = "";
      this.mibNoMatchLastName.Location = new System.Drawing.Point(543, 609);
      this.mibNoMatchLastName.MaintenanceInputProperty = null;
      this.mibNoMatchLastName.Margin = new System.Windows.Forms.Padding(6);
      this.mibNoMatchLastName.MaxLength = 0;
      this.mibNoMatchLastName.Name = "mibNoMatchLastName";
      this.mibNoMatchLastName.Size = new System.Drawing.Size(28, 24);
      this.mibNoMatchLastName.TabIndex = 25;
      this.mibNoMatchLastName.TagText = "";
      //
      // tableLayoutPanel1
      //
      this.tableLayoutPanel1.ColumnCount = 3;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 420F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 117F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.Controls.Add(this.mibShowMulitplerUserAccessInherited, 1, 15);
      this.tableLayoutPanel1.Controls.Add(this.mibMultipleUserAccessInherited, 1, 14);
      this.tableLayoutPanel1.Controls.Add(this.mibNoMatchLastNameInherited, 1, 13);
      this.tableLayoutPanel1.Controls.Add(this.mibNoMatchFirstNameInherited, 1, 12);
      this.tableLayoutPanel1.Controls.Add(this.mibNoMatchUserNameInherited, 1, 11);
      this.tableLayoutPanel1.Controls.Add(this.mibNoMatchPasswordInherited, 1, 10);
      this.tableLayoutPanel1.Controls.Add(this.mibPassUpperCaseInherited, 1, 9);
      this.tableLayoutPanel1.Controls.Add(this.mibPassLowerCaseInherited, 1, 8);
      this.tableLayoutPanel1.Controls.Add(this.mibPassAlphaCharInherited, 1, 7);
      this.tableLayoutPanel1.Controls.Add(this.mibPassNumericCharInherited, 1, 6);
      this.tableLayoutPanel1.Controls.Add(this.mibPassSpecialCharInherited, 1, 5);
      this.tableLayoutPanel1.Controls.Add(this.mibPassStartAlphaInherited, 1, 4);
      this.tableLayoutPanel1.Controls.Add(this.mibPassMinimumSizeInherited, 1, 3);
      this.tableLayoutPanel1.Controls.Add(this.mibChangePassDaysInherited, 1, 2);
      this.tableLayoutPanel1.Controls.Add(this.mibAllowPassAttemptsInherited, 1, 1);
      this.tableLayoutPanel1.Controls.Add(this.labelValueHeader, 2, 0);
      this.tableLayoutPanel1.Controls.Add(this.labelNameHeader, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.labelInheritedHeader, 1, 0);
      this.tableLayoutPanel1.Controls.Add(this.lblAllowPasswordAttempts, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.mibShowMulitplerUserAccess, 2, 15);
      this.tableLayoutPanel1.Controls.Add(this.mibNoMatchLastName, 2, 13);
      this.tableLayoutPanel1.Controls.Add(this.mibMultipleUserAccess, 2, 14);
      this.tableLayoutPanel1.Controls.Add(this.lblChangePasswordDays, 0, 2);
      this.tableLayoutPanel1.Controls.Add(this.mibNoMatchFirstName, 2, 12);
      this.tableLayoutPanel1.Controls.Add(this.lblPassMinimumSize, 0, 3);
      this.tableLayoutPanel1.Controls.Add(this.mibNoMatchUserName, 2, 11);
      this.tableLayoutPanel1.Controls.Add(this.lblPassStartAlpha, 0, 4);
      this.tableLayoutPanel1.Controls.Add(this.mibNoMatchPassword, 2, 10);
      this.tableLayoutPanel1.Controls.Add(this.lblPassSpecialChar, 0, 5);
      this.tableLayoutPanel1.Controls.Add(this.mibPassUpperCase, 2, 9);
      this.tableLayoutPanel1.Controls.Add(this.lblPassNumericChar, 0, 6);
      this.tableLayoutPanel1.Controls.Add(this.mibPassLowerCase, 2, 8);
      this.tableLayoutPanel1.Controls.Add(this.lblPassAlphaChar, 0, 7);
      this.tableLayoutPanel1.Controls.Add(this.mibPassAlphaChar, 2, 7);
      this.tableLayoutPanel1.Controls.Add(this.lblPassLowerCase, 0, 8);
      this.tableLayoutPanel1.Controls.Add(this.mibPassNumericChar, 2, 6);
      this.tableLayoutPanel1.Controls.Add(this.lblPassUpperCase, 0, 9);
      this.tableLayoutPanel1.Controls.Add(this.mibPassSpecialChar, 2, 5);
      this.tableLayoutPanel1.Controls.Add(this.lblNoMatchPassword, 0, 10);
      this.tableLayoutPanel1.Controls.Add(this.mibPassStartAlpha, 2, 4);
      this.tableLayoutPanel1.Controls.Add(this.lblNoMatchUserName, 0, 11);
      this.tableLayoutPanel1.Controls.Add(this.lblNoMatchLastName, 0, 13);
      this.tableLayoutPanel1.Controls.Add(this.lblNoMatchFirstName, 0, 12);
      this.tableLayoutPanel1.Controls.Add(this.mibPassMinimumSize, 2, 3);
      this.tableLayoutPanel1.Controls.Add(this.lblMultipleUserSave, 0, 14);
      this.tableLayoutPanel1.Controls.Add(this.mibChangePassDays, 2, 2);
      this.tableLayoutPanel1.Controls.Add(this.lblShowMultipleUserScreen, 0, 15);
      this.tableLayoutPanel1.Controls.Add(this.mibAllowPassAttempts, 2, 1);
      this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 17;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(939, 800);
      this.tableLayoutPanel1.TabIndex = 30;
      //
      // mibShowMulitplerUserAccessInherited
      //
      this.mibShowMulitplerUserAccessInherited.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.mibShowMulitplerUserAccessInherited.BackColor = System.Drawing.SystemColors.Window;
      this.mibShowMulitplerUserAccessInherited.InputText = "";
      this.mibShowMulitplerUserAccessInherited.Location = new System.Drawing.Point(464, 701);
      this.mibShowMulitplerUserAccessInherited.MaintenanceInputProperty = null;
      this.mibShowMulitplerUserAccessInherited.Margin = new System.Windows.Forms.Padding(11);
      this.mibShowMulitplerUserAccessInherited.MaxLength = 0;
      this.mibShowMulitplerUserAccessInherited.Name = "mibShowMulitplerUserAccessInherited";
      this.mibShowMulitplerUserAccessInherited.Size = new System.Drawing.Size(28, 24);
      this.mibShowMulitplerUserAccessInherited.TabIndex = 48;
      this.mibShowMulitplerUserAccessInherited.TagText = "";
      //
      // mibMultipleUserAccessInherited
      //
      this.mibMultipleUserAccessInherited.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.mibMultipleUserAccessInherited.BackColor = System.Drawing.SystemColors.Window;
      this.mibMultipleUserAccessInherited.InputText = "";
      this.mibMultipleUserAccessInherited.Location = new System.Drawing.Point(464, 655);
      this.mibMultipleUserAccessInherited.MaintenanceInputProperty = null;
      this.mibMultipleUserAccessInherited.Margin = new System.Windows.Forms.Padding(11);
      this.mibMultipleUserAccessInherited.MaxLength = 0;
      this.mibMultipleUserAccessInherited.Name = "mibMultipleUserAccessInherited";
      this.mibMultipleUserAccessInherited.Size = new System.Drawing.Size(28, 24);
      this.mibMultipleUserAccessInherited.TabIndex = 47;
      this.mibMultipleUserAccessInherited.TagText = "";
      //
      // mibNoMatchLastNameInherited
      //
      this.mibNoMatchLastNameInherited.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.mibNoMatchLastNameInherited.BackColor = System.Drawing.SystemColors.Window;
      this.mibNoMatchLastNameInherited.InputText = "";
      this.mibNoMatchLastNameInherited.Location = new System.Drawing.Point(464, 609);
      this.mibNoMatchLastNameInherited.MaintenanceInputProperty = null;
      this.mibNoMatchLastNameInherited.Margin = new System.Windows.Forms.Padding(11);
      this.mibNoMatchLastNameInherited.MaxLength = 0;
      this.mibNoMatchLastNameInherited.Name = "mibNoMatchLastNameInherited";
      this.mibNoMatchLastNameInherited.Size = new System.Drawing.Size(28, 24);
      this.mibNoMatchLastNameInherited.TabIndex = 46;
      this.mibNoMatchLastNameInherited.TagText = "";
      //
      // mibNoMatchFirstNameInherited
      //
      this.mibNoMatchFirstNameInherited.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.mibNoMatchFirstNameInherited.BackColor = System.Drawing.SystemColors.Window;
      this.mibNoMatchFirstNameInherited.InputText = "";
      this.mibNoMatchFirstNameInherited.Location = new System.Drawing.Point(464, 563);
      this.mibNoMatchFirstNameInherited.MaintenanceInputProperty = null;
      this.mibNoMatchFirstNameInherited.Margin = new System.Windows.Forms.Padding(11);
      this.mibNoMatchFirstNameInherited.MaxLength = 0;
      this.mibNoMatchFirstNameInherited.Name = "mibNoMatchFirstNameInherited";
      this.mibNoMatchFirstNameInherited.Size = new System.Drawing.Size(28, 24);
      this.mibNoMatchFirstNameInherited.TabIndex = 45;
      this.mibNoMatchFirstNameInherited.TagText = "";
      //
      // mibNoMatchUserNameInherited
      //
      this.mibNoMatchUserNameInherited.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.mibNoMatchUserNameInherited.BackColor = System.Drawing.SystemColors.Window;
      this.mibNoMatchUserNameInherited.InputText = "";
      this.mibNoMatchUserNameInherited.Location = new System.Drawing.Point(464, 517);
      this.mibNoMatchUserNameInherited.MaintenanceInputProperty = null;
      this.mibNoMatchUserNameInherited.Margin = new System.Windows.Forms.Padding(11);
      this.mibNoMatchUserNameInherited.MaxLength = 0;
      this.mibNoMatchUserNameInherited.Name = "mibNoMatchUserNameInherited";
      this.mibNoMatchUserNameInherited.Size = new System.Drawing.Size(28, 24);
      this.mibNoMatchUserNameInherited.TabIndex = 44;
      this.mibNoMatchUserNameInherited.TagText = "";
      //
      // mibNoMatchPasswordInherited
      //
      this.mibNoMatchPasswordInherited.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.mibNoMatchPasswordInherited.BackColor = System.Drawing.SystemColors.Window;
      this.mibNoMatchPasswordInherited.InputText = "";
      this.mibNoMatchPasswordInherited.Location = new System.Drawing.Point(464, 471);
      this.mibNoMatchPasswordInherited.MaintenanceInputProperty = null;
      this.mibNoMatchPasswordInherited.Margin = new System.Windows.Forms.Padding(11);
      this.mibNoMatchPasswordInherited.MaxLength = 0;
      this.mibNoMatchPasswordInherited.Name = "mibNoMatchPasswordInherited";
      this.mibNoMatchPasswordInherited.Size = new System.Drawing.Size(28, 24);
      this.mibNoMatchPasswordInherited.TabIndex = 43;
      this.mibNoMatchPasswordInherited.TagText = "";
      //
      // mibPassUpperCaseInherited
      //
      this.mibPassUpperCaseInherited.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.mibPassUpperCaseInherited.BackColor = System.Drawing.SystemColors.Window;
      this.mibPassUpperCaseInherited.InputText = "";
      this.mibPassUpperCaseInherited.Location = new System.Drawing.Point(464, 425);
      this.mibPassUpperCaseInherited.MaintenanceInputProperty = null;
      this.mibPassUpperCaseInherited.Margin = new System.Windows.Forms.Padding(11);
      this.mibPassUpperCaseInherited.MaxLength = 0;
      this.mibPassUpperCaseInherited.Name = "mibPassUpperCaseInherited";
      this.mibPassUpperCaseInherited.Size = new System.Drawing.Size(28, 24);
      this.mibPassUpperCaseInherited.TabIndex = 42;
      this.mibPassUpperCaseInherited.TagText = "";
      //
      // mibPassLowerCaseInherited
      //
      this.mibPassLowerCaseInherited.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.mibPassLowerCaseInherited.BackColor = System.Drawing.SystemColors.Window;
      this.mibPassLowerCaseInherited.InputText = "";
      this.mibPassLowerCaseInherited.Location = new System.Drawing.Point(464, 379);
      this.mibPassLowerCaseInherited.MaintenanceInputProperty = null;
      this.mibPassLowerCaseInherited.Margin = new System.Windows.Forms.Padding(11);
      this.mibPassLowerCaseInherited.MaxLength = 0;
      this.mibPassLowerCaseInherited.Name = "mibPassLowerCaseInherited";
      this.mibPassLowerCaseInherited.Size = new System.Drawing.Size(28, 24);
      this.mibPassLowerCaseInherited.TabIndex = 41;
      this.mibPassLowerCaseInherited.TagText = "";
      //
      // mibPassAlphaCharInherited
      //
      this.mibPassAlphaCharInherited.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.mibPassAlphaCharInherited.BackColor = System.Drawing.SystemColors.Window;
      this.mibPassAlphaCharInherited.InputText = "";
      this.mibPassAlphaCharInherited.Location = new System.Drawing.Point(464, 333);
      this.mibPassAlphaCharInherited.MaintenanceInputProperty = null;
      this.mibPassAlphaCharInherited.Margin = new System.Windows.Forms.Padding(11);
      this.mibPassAlphaCharInherited.MaxLength = 0;
      this.mibPassAlphaCharInherited.Name = "mibPassAlphaCharInherited";
      this.mibPassAlphaCharInherited.Size = new System.Drawing.Size(28, 24);
      this.mibPassAlphaCharInherited.TabIndex = 40;
      this.mibPassAlphaCharInherited.TagText = "";
      //
      // mibPassNumericCharInherited
      //
      this.mibPassNumericCharInherited.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.mibPassNumericCharInherited.BackColor = System.Drawing.SystemColors.Window;
      this.mibPassNumericCharInherited.InputText = "";
      this.mibPassNumericCharInherited.Location = new System.Drawing.Point(464, 287);
      this.mibPassNumericCharInherited.MaintenanceInputProperty = null;
      this.mibPassNumericCharInherited.Margin = new System.Windows.Forms.Padding(11);
      this.mibPassNumericCharInherited.MaxLength = 0;
      this.mibPassNumericCharInherited.Name = "mibPassNumericCharInherited";
      this.mibPassNumericCharInherited.Size = new System.Drawing.Size(28, 24);
      this.mibPassNumericCharInherited.TabIndex = 39;
      this.mibPassNumericCharInherited.TagText = "";
      //
      // mibPassSpecialCharInherited
      //
      this.mibPassSpecialCharInherited.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.mibPassSpecialCharInherited.BackColor = System.Drawing.SystemColors.Window;
      this.mibPassSpecialCharInherited.InputText = "";
      this.mibPassSpecialCharInherited.Location = new System.Drawing.Point(464, 241);
      this.mibPassSpecialCharInherited.MaintenanceInputProperty = null;
      this.mibPassSpecialCharInherited.Margin = new System.Windows.Forms.Padding(11);
      this.mibPassSpecialCharInherited.MaxLength = 0;
      this.mibPassSpecialCharInherited.Name = "mibPassSpecialCharInherited";
      this.mibPassSpecialCharInherited.Size = new System.Drawing.Size(28, 24);
      this.mibPassSpecialCharInherited.TabIndex = 38;
      this.mibPassSpecialCharInherited.TagText = "";
      //
      // mibPassStartAlphaInherited
      //
      this.mibPassStartAlphaInherited.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.mibPassStartAlphaInherited.BackColor = System.Drawing.SystemColors.Window;
      this.mibPassStartAlphaInherited.InputText = "";
      this.mibPassStartAlphaInherited.Location = new System.Drawing.Point(464, 195);
      this.mibPassStartAlphaInherited.MaintenanceInputProperty = null;
      this.mibPassStartAlphaInherited.Margin = new System.Windows.Forms.Padding(11);
      this.mibPassStartAlphaInherited.MaxLength = 0;
      this.mibPassStartAlphaInherited.Name = "mibPassStartAlphaInherited";
      this.mibPassStartAlphaInherited.Size = new System.Drawing.Size(28, 24);
      this.mibPassStartAlphaInherited.TabIndex = 37;
      this.mibPassStartAlphaInherited.TagText = "";
      //
      // mibPassMinimumSizeInherited
      //
      this.mibPassMinimumSizeInherited.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.mibPassMinimumSizeInherited.BackColor = System.Drawing.SystemColors.Window;
      this.mibPassMinimumSizeInherited.InputText = "";
      this.mibPassMinimumSizeInherited.Location = new System.Drawing.Point(464, 149);
      this.mibPassMinimumSizeInherited.MaintenanceInputProperty = null;
      this.mibPassMinimumSizeInherited.Margin = new System.Windows.Forms.Padding(11);
      this.mibPassMinimumSizeInherited.MaxLength = 0;
      this.mibPassMinimumSizeInherited.Name = "mibPassMinimumSizeInherited";
      this.mibPassMinimumSizeInherited.Size = new System.Drawing.Size(28, 24);
      this.mibPassMinimumSizeInherited.TabIndex = 36;
      this.mibPassMinimumSizeInherited.TagText = "";
      //
      // mibChangePassDaysInherited
      //
      this.mibChangePassDaysInherited.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.mibChangePassDaysInherited.BackColor = System.Drawing.SystemColors.Window;
      this.mibChangePassDaysInherited.InputText = "";
      this.mibChangePassDaysInherited.Location = new System.Drawing.Point(464, 103);
      this.mibChangePassDaysInherited.MaintenanceInputProperty = null;
      this.mibChangePassDaysInherited.Margin = new System.Windows.Forms.Padding(11);
      this.mibChangePassDaysInherited.MaxLength = 0;
      this.mibChangePassDaysInherited.Name = "mibChangePassDaysInherited";
      this.mibChangePassDaysInherited.Size = new System.Drawing.Size(28, 24);
      this.mibChangePassDaysInherited.TabIndex = 35;
      this.mibChangePassDaysInherited.TagText = "";
      //
      // mibAllowPassAttemptsInherited
      //
      this.mibAllowPassAttemptsInherited.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.mibAllowPassAttemptsInherited.BackColor = System.Drawing.SystemColors.Window;
      this.mibAllowPassAttemptsInherited.InputText = "";
      this.mibAllowPassAttemptsInherited.Location = new System.Drawing.Point(464, 57);
      this.mibAllowPassAttemptsInherited.MaintenanceInputProperty = null;
      this.mibAllowPassAttemptsInherited.Margin = new System.Windows.Forms.Padding(11);
      this.mibAllowPassAttemptsInherited.MaxLength = 0;
      this.mibAllowPassAttemptsInherited.Name = "mibAllowPassAttemptsInherited";
      this.mibAllowPassAttemptsInherited.Size = new System.Drawing.Size(28, 24);
      this.mibAllowPassAttemptsInherited.TabIndex = 34;
      this.mibAllowPassAttemptsInherited.TagText = "";
      //
      // labelValueHeader
      //
      this.labelValueHeader.AutoSize = true;
      this.labelValueHeader.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelValueHeader.Location = new System.Drawing.Point(543, 0);
      this.labelValueHeader.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
      this.labelValueHeader.Name = "labelValueHeader";
      this.labelValueHeader.Size = new System.Drawing.Size(63, 28);
      this.labelValueHeader.TabIndex = 32;
      this.labelValueHeader.Text = "Value";
      //
      // labelNameHeader
      //
      this.labelNameHeader.AutoSize = true;
      this.labelNameHeader.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelNameHeader.Location = new System.Drawing.Point(6, 0);
      this.labelNameHeader.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
      this.labelNameHeader.Name = "labelNameHeader";
      this.labelNameHeader.Size = new System.Drawing.Size(95, 28);
      this.labelNameHeader.TabIndex = 33;
      this.labelNameHeader.Text = "Property";
      //
      // labelInheritedHeader
      //
      this.labelInheritedHeader.AutoSize = true;
      this.labelInheritedHeader.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelInheritedHeader.Location = new System.Drawing.Point(426, 0);
      this.labelInheritedHeader.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
      this.labelInheritedHeader.Name = "labelInheritedHeader";
      this.labelInheritedHeader.Size = new System.Drawing.Size(98, 28);
      this.labelInheritedHeader.TabIndex = 31;
      this.labelInheritedHeader.Text = "Inherited";
      //
      // HospitalElementAccount
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tableLayoutPanel1);
      this.Margin = new System.Windows.Forms.Padding(6);
      this.Name = "HospitalElementAccount";
      this.Size = new System.Drawing.Size(939, 800);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.Label lblPassMinimumSize;
    private System.Windows.Forms.Label lblChangePasswordDays;
    private System.Windows.Forms.Label lblAllowPasswordAttempts;
    private System.Windows.Forms.Label lblMultipleUserSave;
    private System.Windows.Forms.Label lblShowMultipleUserScreen;
    private MaintenanceInputBox mibShowMulitplerUserAccess;
    private MaintenanceInputBox mibMultipleUserAccess;
    private MaintenanceInputBox mibPassMinimumSize;
    private MaintenanceInputBox mibChangePassDays;
    private MaintenanceInputBox mibAllowPassAttempts;
    private MaintenanceInputBox mibPassNumericChar;
    private MaintenanceInputBox mibPassSpecialChar;
    private MaintenanceInputBox mibPassStartAlpha;
    private System.Windows.Forms.Label lblNoMatchFirstName;
    private System.Windows.Forms.Label lblNoMatchUserName;
    private System.Windows.Forms.Label lblNoMatchPassword;
    private System.Windows.Forms.Label lblPassUpperCase;
    private System.Windows.Forms.Label lblPassLowerCase;
    private System.Windows.Forms.Label lblPassAlphaChar;
    private System.Windows.Forms.Label lblPassNumericChar;
    private System.Windows.Forms.Label lblPassSpecialChar;
    private System.Windows.Forms.Label lblPassStartAlpha;
    private System.Windows.Forms.Label lblNoMatchLastName;
    private MaintenanceInputBox mibPassAlphaChar;
    private MaintenanceInputBox mibPassLowerCase;
    private MaintenanceInputBox mibPassUpperCase;
    private MaintenanceInputBox mibNoMatchPassword;
    private MaintenanceInputBox mibNoMatchUserName;
    private MaintenanceInputBox mibNoMatchFirstName;
    private MaintenanceInputBox mibNoMatchLastName;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.Label labelInheritedHeader;
    private System.Windows.Forms.Label labelNameHeader;
    private System.Windows.Forms.Label labelValueHeader;
    private MaintenanceInputBox mibShowMulitplerUserAccessInherited;
    private MaintenanceInputBox mibMultipleUserAccessInherited;
    private MaintenanceInputBox mibNoMatchLastNameInherited;
    private MaintenanceInputBox mibNoMatchFirstNameInherited;
    private MaintenanceInputBox mibNoMatchUserNameInherited;
    private MaintenanceInputBox mibNoMatchPasswordInherited;
    private MaintenanceInputBox mibPassUpperCaseInherited;
    private MaintenanceInputBox mibPassLowerCaseInherited;
    private MaintenanceInputBox mibPassAlphaCharInherited;
    private MaintenanceInputBox mibPassNumericCharInherited;
    private MaintenanceInputBox mibPassSpecialCharInherited;
    private MaintenanceInputBox mibPassStartAlphaInherited;
    private MaintenanceInputBox mibPassMinimumSizeInherited;
    private MaintenanceInputBox mibChangePassDaysInherited;
    private MaintenanceInputBox mibAllowPassAttemptsInherited;
  }
}
