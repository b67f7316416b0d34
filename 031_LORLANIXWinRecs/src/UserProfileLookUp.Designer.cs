using Xceed.Editors;
using LORLANIX.WinRecs.EditEngineControls;


namespace LORLANIX.WinRecs
{
    partial class UserProfileLookUp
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserProfileLookUp));
            panel1 = new System.Windows.Forms.Panel();
            mibInterfaceOut = new MaintenanceInputBox();
            lblInterfaceOut = new System.Windows.Forms.Label();
            mibCIHICodeValue = new MaintenanceInputBox();
            mibUserDescription = new MaintenanceInputBox();
            label1 = new System.Windows.Forms.Label();
            lblUserDescription = new System.Windows.Forms.Label();
            wbtnProfileLinks = new WinButton();
            mibRoleID = new MaintenanceInputBox();
            mibUserName = new MaintenanceInputBox();
            mibDateFormat = new MaintenanceInputBox();
            mibUserPassword = new MaintenanceInputBox();
            mibValidTo = new MaintenanceInputBox();
            mibValidFrom = new MaintenanceInputBox();
            mibCoderNumber = new MaintenanceInputBox();
            mibFirstName = new MaintenanceInputBox();
            mibMiddleName = new MaintenanceInputBox();
            mibLastName = new MaintenanceInputBox();
            mibSearchChartPrefix = new MaintenanceInputBox();
            mibSensitivityLevel = new MaintenanceInputBox();
            mibIsAdmin = new MaintenanceInputBox();
            lblDateFormat = new System.Windows.Forms.Label();
            lblUserPassword = new System.Windows.Forms.Label();
            lblUserName = new System.Windows.Forms.Label();
            lblValidTo = new System.Windows.Forms.Label();
            lblValidFrom = new System.Windows.Forms.Label();
            lblCoderNumber = new System.Windows.Forms.Label();
            lblMiddleName = new System.Windows.Forms.Label();
            lblSensitvityLevel = new System.Windows.Forms.Label();
            lblFirstName = new System.Windows.Forms.Label();
            lblLastName = new System.Windows.Forms.Label();
            lblSearchChartPrefix = new System.Windows.Forms.Label();
            lblRoleID = new System.Windows.Forms.Label();
            lblIsAdmin = new System.Windows.Forms.Label();
            maintenanceInterchange1 = new MaintenanceInterchange();
            splitter1 = new System.Windows.Forms.Splitter();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.AutoScroll = true;
            panel1.Controls.Add(mibInterfaceOut);
            panel1.Controls.Add(lblInterfaceOut);
            panel1.Controls.Add(mibCIHICodeValue);
            panel1.Controls.Add(mibUserDescription);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(lblUserDescription);
            panel1.Controls.Add(wbtnProfileLinks);
            panel1.Controls.Add(mibRoleID);
            panel1.Controls.Add(mibUserName);
            panel1.Controls.Add(mibDateFormat);
            panel1.Controls.Add(mibUserPassword);
            panel1.Controls.Add(mibValidTo);
            panel1.Controls.Add(mibValidFrom);
            panel1.Controls.Add(mibCoderNumber);
            panel1.Controls.Add(mibFirstName);
            panel1.Controls.Add(mibMiddleName);
            panel1.Controls.Add(mibLastName);
            panel1.Controls.Add(mibSearchChartPrefix);
            panel1.Controls.Add(mibSensitivityLevel);
            panel1.Controls.Add(mibIsAdmin);
            panel1.Controls.Add(lblDateFormat);
            panel1.Controls.Add(lblUserPassword);
            panel1.Controls.Add(lblUserName);
            panel1.Controls.Add(lblValidTo);
            panel1.Controls.Add(lblValidFrom);
            panel1.Controls.Add(lblCoderNumber);
            panel1.Controls.Add(lblMiddleName);
            panel1.Controls.Add(lblSensitvityLevel);
            panel1.Controls.Add(lblFirstName);
            panel1.Controls.Add(lblLastName);
            panel1.Controls.Add(lblSearchChartPrefix);
            panel1.Controls.Add(lblRoleID);
            panel1.Controls.Add(lblIsAdmin);
            panel1.Dock = System.Windows.Forms.DockStyle.Left;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(472, 725);
            panel1.TabIndex = 0;
            // 
            // mibInterfaceOut
            // 
            mibInterfaceOut.BackColor = System.Drawing.SystemColors.Window;
            mibInterfaceOut.InputText = "";
            mibInterfaceOut.Location = new System.Drawing.Point(189, 668);
            mibInterfaceOut.MaintenanceInputProperty = null;
            mibInterfaceOut.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibInterfaceOut.MaxLength = 0;
            mibInterfaceOut.Name = "mibInterfaceOut";
            mibInterfaceOut.Size = new System.Drawing.Size(256, 31);
            mibInterfaceOut.TabIndex = 31;
            mibInterfaceOut.TagText = "";
            // 
            // lblInterfaceOut
            // 
            lblInterfaceOut.AutoSize = true;
            lblInterfaceOut.Location = new System.Drawing.Point(16, 674);
            lblInterfaceOut.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblInterfaceOut.Name = "lblInterfaceOut";
            lblInterfaceOut.Size = new System.Drawing.Size(103, 20);
            lblInterfaceOut.TabIndex = 30;
            lblInterfaceOut.Text = "Interface Out";
            // 
            // mibCIHICodeValue
            // 
            mibCIHICodeValue.BackColor = System.Drawing.SystemColors.Window;
            mibCIHICodeValue.InputText = "";
            mibCIHICodeValue.Location = new System.Drawing.Point(189, 308);
            mibCIHICodeValue.MaintenanceInputProperty = null;
            mibCIHICodeValue.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibCIHICodeValue.MaxLength = 0;
            mibCIHICodeValue.Name = "mibCIHICodeValue";
            mibCIHICodeValue.Size = new System.Drawing.Size(256, 31);
            mibCIHICodeValue.TabIndex = 13;
            mibCIHICodeValue.TagText = "";
            // 
            // mibUserDescription
            // 
            mibUserDescription.BackColor = System.Drawing.SystemColors.Window;
            mibUserDescription.InputText = "";
            mibUserDescription.Location = new System.Drawing.Point(189, 348);
            mibUserDescription.MaintenanceInputProperty = null;
            mibUserDescription.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibUserDescription.MaxLength = 0;
            mibUserDescription.Name = "mibUserDescription";
            mibUserDescription.Size = new System.Drawing.Size(256, 31);
            mibUserDescription.TabIndex = 15;
            mibUserDescription.TagText = "";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(16, 308);
            label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(129, 20);
            label1.TabIndex = 12;
            label1.Text = "CIHI Code Value";
            // 
            // lblUserDescription
            // 
            lblUserDescription.AutoSize = true;
            lblUserDescription.Location = new System.Drawing.Point(16, 348);
            lblUserDescription.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblUserDescription.Name = "lblUserDescription";
            lblUserDescription.Size = new System.Drawing.Size(127, 20);
            lblUserDescription.TabIndex = 14;
            lblUserDescription.Text = "User Description";
            // 
            // wbtnProfileLinks
            // 
            wbtnProfileLinks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            wbtnProfileLinks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            wbtnProfileLinks.Image = (System.Drawing.Image)resources.GetObject("wbtnProfileLinks.Image");
            wbtnProfileLinks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            wbtnProfileLinks.Location = new System.Drawing.Point(262, 5);
            wbtnProfileLinks.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            wbtnProfileLinks.Margins = new Xceed.Editors.Margins(5, 12, 0, 5);
            wbtnProfileLinks.Name = "wbtnProfileLinks";
            wbtnProfileLinks.Size = new System.Drawing.Size(183, 54);
            wbtnProfileLinks.TabIndex = 32;
            wbtnProfileLinks.Text = "Profile Links";
            wbtnProfileLinks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mibRoleID
            // 
            mibRoleID.BackColor = System.Drawing.SystemColors.Window;
            mibRoleID.InputText = "";
            mibRoleID.Location = new System.Drawing.Point(189, 68);
            mibRoleID.MaintenanceInputProperty = null;
            mibRoleID.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibRoleID.MaxLength = 0;
            mibRoleID.Name = "mibRoleID";
            mibRoleID.Size = new System.Drawing.Size(256, 31);
            mibRoleID.TabIndex = 1;
            mibRoleID.TagText = "";
            // 
            // mibUserName
            // 
            mibUserName.BackColor = System.Drawing.SystemColors.Window;
            mibUserName.InputText = "";
            mibUserName.Location = new System.Drawing.Point(189, 588);
            mibUserName.MaintenanceInputProperty = null;
            mibUserName.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibUserName.MaxLength = 0;
            mibUserName.Name = "mibUserName";
            mibUserName.Size = new System.Drawing.Size(256, 31);
            mibUserName.TabIndex = 27;
            mibUserName.TagText = "";
            // 
            // mibDateFormat
            // 
            mibDateFormat.BackColor = System.Drawing.SystemColors.Window;
            mibDateFormat.InputText = "";
            mibDateFormat.Location = new System.Drawing.Point(189, 228);
            mibDateFormat.MaintenanceInputProperty = null;
            mibDateFormat.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibDateFormat.MaxLength = 0;
            mibDateFormat.Name = "mibDateFormat";
            mibDateFormat.Size = new System.Drawing.Size(256, 31);
            mibDateFormat.TabIndex = 9;
            mibDateFormat.TagText = "";
            // 
            // mibUserPassword
            // 
            mibUserPassword.BackColor = System.Drawing.SystemColors.Window;
            mibUserPassword.InputText = "";
            mibUserPassword.Location = new System.Drawing.Point(189, 628);
            mibUserPassword.MaintenanceInputProperty = null;
            mibUserPassword.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibUserPassword.MaxLength = 0;
            mibUserPassword.Name = "mibUserPassword";
            mibUserPassword.Size = new System.Drawing.Size(256, 31);
            mibUserPassword.TabIndex = 29;
            mibUserPassword.TagText = "";
            // 
            // mibValidTo
            // 
            mibValidTo.BackColor = System.Drawing.SystemColors.Window;
            mibValidTo.InputText = "";
            mibValidTo.Location = new System.Drawing.Point(189, 548);
            mibValidTo.MaintenanceInputProperty = null;
            mibValidTo.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibValidTo.MaxLength = 0;
            mibValidTo.Name = "mibValidTo";
            mibValidTo.Size = new System.Drawing.Size(256, 31);
            mibValidTo.TabIndex = 25;
            mibValidTo.TagText = "";
            // 
            // mibValidFrom
            // 
            mibValidFrom.BackColor = System.Drawing.SystemColors.Window;
            mibValidFrom.InputText = "";
            mibValidFrom.Location = new System.Drawing.Point(189, 508);
            mibValidFrom.MaintenanceInputProperty = null;
            mibValidFrom.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibValidFrom.MaxLength = 0;
            mibValidFrom.Name = "mibValidFrom";
            mibValidFrom.Size = new System.Drawing.Size(256, 31);
            mibValidFrom.TabIndex = 23;
            mibValidFrom.TagText = "";
            // 
            // mibCoderNumber
            // 
            mibCoderNumber.BackColor = System.Drawing.SystemColors.Window;
            mibCoderNumber.InputText = "";
            mibCoderNumber.Location = new System.Drawing.Point(189, 268);
            mibCoderNumber.MaintenanceInputProperty = null;
            mibCoderNumber.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibCoderNumber.MaxLength = 0;
            mibCoderNumber.Name = "mibCoderNumber";
            mibCoderNumber.Size = new System.Drawing.Size(256, 31);
            mibCoderNumber.TabIndex = 11;
            mibCoderNumber.TagText = "";
            // 
            // mibFirstName
            // 
            mibFirstName.BackColor = System.Drawing.SystemColors.Window;
            mibFirstName.InputText = "";
            mibFirstName.Location = new System.Drawing.Point(189, 468);
            mibFirstName.MaintenanceInputProperty = null;
            mibFirstName.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibFirstName.MaxLength = 0;
            mibFirstName.Name = "mibFirstName";
            mibFirstName.Size = new System.Drawing.Size(256, 31);
            mibFirstName.TabIndex = 21;
            mibFirstName.TagText = "";
            // 
            // mibMiddleName
            // 
            mibMiddleName.BackColor = System.Drawing.SystemColors.Window;
            mibMiddleName.InputText = "";
            mibMiddleName.Location = new System.Drawing.Point(189, 428);
            mibMiddleName.MaintenanceInputProperty = null;
            mibMiddleName.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibMiddleName.MaxLength = 0;
            mibMiddleName.Name = "mibMiddleName";
            mibMiddleName.Size = new System.Drawing.Size(256, 31);
            mibMiddleName.TabIndex = 19;
            mibMiddleName.TagText = "";
            // 
            // mibLastName
            // 
            mibLastName.BackColor = System.Drawing.SystemColors.Window;
            mibLastName.InputText = "";
            mibLastName.Location = new System.Drawing.Point(189, 388);
            mibLastName.MaintenanceInputProperty = null;
            mibLastName.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibLastName.MaxLength = 0;
            mibLastName.Name = "mibLastName";
            mibLastName.Size = new System.Drawing.Size(256, 31);
            mibLastName.TabIndex = 17;
            mibLastName.TagText = "";
            // 
            // mibSearchChartPrefix
            // 
            mibSearchChartPrefix.BackColor = System.Drawing.SystemColors.Window;
            mibSearchChartPrefix.InputText = "";
            mibSearchChartPrefix.Location = new System.Drawing.Point(189, 188);
            mibSearchChartPrefix.MaintenanceInputProperty = null;
            mibSearchChartPrefix.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibSearchChartPrefix.MaxLength = 0;
            mibSearchChartPrefix.Name = "mibSearchChartPrefix";
            mibSearchChartPrefix.Size = new System.Drawing.Size(256, 31);
            mibSearchChartPrefix.TabIndex = 7;
            mibSearchChartPrefix.TagText = "";
            // 
            // mibSensitivityLevel
            // 
            mibSensitivityLevel.BackColor = System.Drawing.SystemColors.Window;
            mibSensitivityLevel.InputText = "";
            mibSensitivityLevel.Location = new System.Drawing.Point(189, 148);
            mibSensitivityLevel.MaintenanceInputProperty = null;
            mibSensitivityLevel.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibSensitivityLevel.MaxLength = 0;
            mibSensitivityLevel.Name = "mibSensitivityLevel";
            mibSensitivityLevel.Size = new System.Drawing.Size(256, 31);
            mibSensitivityLevel.TabIndex = 5;
            mibSensitivityLevel.TagText = "";
            // 
            // mibIsAdmin
            // 
            mibIsAdmin.BackColor = System.Drawing.SystemColors.Window;
            mibIsAdmin.InputText = "";
            mibIsAdmin.Location = new System.Drawing.Point(189, 108);
            mibIsAdmin.MaintenanceInputProperty = null;
            mibIsAdmin.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            mibIsAdmin.MaxLength = 0;
            mibIsAdmin.Name = "mibIsAdmin";
            mibIsAdmin.Size = new System.Drawing.Size(256, 31);
            mibIsAdmin.TabIndex = 3;
            mibIsAdmin.TagText = "";
            // 
            // lblDateFormat
            // 
            lblDateFormat.AutoSize = true;
            lblDateFormat.Location = new System.Drawing.Point(16, 228);
            lblDateFormat.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDateFormat.Name = "lblDateFormat";
            lblDateFormat.Size = new System.Drawing.Size(99, 20);
            lblDateFormat.TabIndex = 8;
            lblDateFormat.Text = "Date Format";
            // 
            // lblUserPassword
            // 
            lblUserPassword.AutoSize = true;
            lblUserPassword.Location = new System.Drawing.Point(16, 628);
            lblUserPassword.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblUserPassword.Name = "lblUserPassword";
            lblUserPassword.Size = new System.Drawing.Size(116, 20);
            lblUserPassword.TabIndex = 28;
            lblUserPassword.Text = "User Password";
            // 
            // lblUserName
            // 
            lblUserName.AutoSize = true;
            lblUserName.Location = new System.Drawing.Point(16, 588);
            lblUserName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblUserName.Name = "lblUserName";
            lblUserName.Size = new System.Drawing.Size(89, 20);
            lblUserName.TabIndex = 26;
            lblUserName.Text = "User Name";
            // 
            // lblValidTo
            // 
            lblValidTo.AutoSize = true;
            lblValidTo.Location = new System.Drawing.Point(16, 548);
            lblValidTo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblValidTo.Name = "lblValidTo";
            lblValidTo.Size = new System.Drawing.Size(66, 20);
            lblValidTo.TabIndex = 24;
            lblValidTo.Text = "Valid To";
            // 
            // lblValidFrom
            // 
            lblValidFrom.AutoSize = true;
            lblValidFrom.Location = new System.Drawing.Point(16, 508);
            lblValidFrom.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblValidFrom.Name = "lblValidFrom";
            lblValidFrom.Size = new System.Drawing.Size(85, 20);
            lblValidFrom.TabIndex = 22;
            lblValidFrom.Text = "Valid From";
            // 
            // lblCoderNumber
            // 
            lblCoderNumber.AutoSize = true;
            lblCoderNumber.Location = new System.Drawing.Point(16, 268);
            lblCoderNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblCoderNumber.Name = "lblCoderNumber";
            lblCoderNumber.Size = new System.Drawing.Size(112, 20);
            lblCoderNumber.TabIndex = 10;
            lblCoderNumber.Text = "Coder Number";
            // 
            // lblMiddleName
            // 
            lblMiddleName.AutoSize = true;
            lblMiddleName.Location = new System.Drawing.Point(16, 428);
            lblMiddleName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblMiddleName.Name = "lblMiddleName";
            lblMiddleName.Size = new System.Drawing.Size(101, 20);
            lblMiddleName.TabIndex = 18;
            lblMiddleName.Text = "Middle Name";
            // 
            // lblSensitvityLevel
            // 
            lblSensitvityLevel.AutoSize = true;
            lblSensitvityLevel.Location = new System.Drawing.Point(16, 148);
            lblSensitvityLevel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblSensitvityLevel.Name = "lblSensitvityLevel";
            lblSensitvityLevel.Size = new System.Drawing.Size(117, 20);
            lblSensitvityLevel.TabIndex = 4;
            lblSensitvityLevel.Text = "Sensitvity Level";
            // 
            // lblFirstName
            // 
            lblFirstName.AutoSize = true;
            lblFirstName.Location = new System.Drawing.Point(16, 468);
            lblFirstName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblFirstName.Name = "lblFirstName";
            lblFirstName.Size = new System.Drawing.Size(86, 20);
            lblFirstName.TabIndex = 20;
            lblFirstName.Text = "First Name";
            // 
            // lblLastName
            // 
            lblLastName.AutoSize = true;
            lblLastName.Location = new System.Drawing.Point(16, 388);
            lblLastName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblLastName.Name = "lblLastName";
            lblLastName.Size = new System.Drawing.Size(90, 20);
            lblLastName.TabIndex = 16;
            lblLastName.Text = "Last Name ";
            // 
            // lblSearchChartPrefix
            // 
            lblSearchChartPrefix.AutoSize = true;
            lblSearchChartPrefix.Location = new System.Drawing.Point(16, 188);
            lblSearchChartPrefix.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblSearchChartPrefix.Name = "lblSearchChartPrefix";
            lblSearchChartPrefix.Size = new System.Drawing.Size(150, 20);
            lblSearchChartPrefix.TabIndex = 6;
            lblSearchChartPrefix.Text = "Search Chart Prefix ";
            // 
            // lblRoleID
            // 
            lblRoleID.AutoSize = true;
            lblRoleID.Location = new System.Drawing.Point(16, 74);
            lblRoleID.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblRoleID.Name = "lblRoleID";
            lblRoleID.Size = new System.Drawing.Size(63, 20);
            lblRoleID.TabIndex = 0;
            lblRoleID.Text = "Role ID";
            // 
            // lblIsAdmin
            // 
            lblIsAdmin.AutoSize = true;
            lblIsAdmin.Location = new System.Drawing.Point(16, 108);
            lblIsAdmin.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblIsAdmin.Name = "lblIsAdmin";
            lblIsAdmin.Size = new System.Drawing.Size(129, 20);
            lblIsAdmin.TabIndex = 2;
            lblIsAdmin.Text = "Is Administrator?";
            // 
            // maintenanceInterchange1
            // 
            maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Fill;
            maintenanceInterchange1.Location = new System.Drawing.Point(476, 0);
            maintenanceInterchange1.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            maintenanceInterchange1.Name = "maintenanceInterchange1";
            maintenanceInterchange1.Size = new System.Drawing.Size(500, 725);
            maintenanceInterchange1.TabIndex = 1;
            // 
            // splitter1
            // 
            splitter1.Location = new System.Drawing.Point(472, 0);
            splitter1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            splitter1.Name = "splitter1";
            splitter1.Size = new System.Drawing.Size(4, 725);
            splitter1.TabIndex = 2;
            splitter1.TabStop = false;
            // 
            // UserProfileLookUp
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(maintenanceInterchange1);
            Controls.Add(splitter1);
            Controls.Add(panel1);
            Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            Name = "UserProfileLookUp";
            Size = new System.Drawing.Size(976, 725);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel panel1;
        private MaintenanceInputBox mibRoleID;
        private MaintenanceInputBox mibUserName;
        private MaintenanceInputBox mibDateFormat;
        private MaintenanceInputBox mibUserPassword;
        private MaintenanceInputBox mibValidTo;
        private MaintenanceInputBox mibValidFrom;
        private MaintenanceInputBox mibCoderNumber;
        private MaintenanceInputBox mibFirstName;
        private MaintenanceInputBox mibMiddleName;
        private MaintenanceInputBox mibLastName;
        private MaintenanceInputBox mibSearchChartPrefix;
        private MaintenanceInputBox mibSensitivityLevel;
        private MaintenanceInputBox mibIsAdmin;
        private System.Windows.Forms.Label lblDateFormat;
        private System.Windows.Forms.Label lblUserPassword;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblValidTo;
        private System.Windows.Forms.Label lblValidFrom;
        private System.Windows.Forms.Label lblCoderNumber;
        private System.Windows.Forms.Label lblMiddleName;
        private System.Windows.Forms.Label lblSensitvityLevel;
        private System.Windows.Forms.Label lblFirstName;
        private System.Windows.Forms.Label lblLastName;
        private System.Windows.Forms.Label lblSearchChartPrefix;
        private System.Windows.Forms.Label lblRoleID;
        private System.Windows.Forms.Label lblIsAdmin;
        private MaintenanceInterchange maintenanceInterchange1;
        private System.Windows.Forms.Splitter splitter1;
        private WinButton wbtnProfileLinks;
        private System.Windows.Forms.Label lblUserDescription;
        private MaintenanceInputBox mibCIHICodeValue;
        private MaintenanceInputBox mibUserDescription;
        private System.Windows.Forms.Label label1;
        private MaintenanceInputBox mibInterfaceOut;
        private System.Windows.Forms.Label lblInterfaceOut;
    }
}
