using LORLANIX.WinRecs.EditEngineControls;
namespace LORLANIX.WinRecs
{
    partial class FileContactCIHI_VALREFEN
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblInstitutionNumber;
        private Xceed.Editors.WinComboBox wcboInstitutionNumber;
        private Xceed.Editors.WinButton winButton2;
        private MaintenanceInputBox mibFacilitySizeA;
        private MaintenanceInputBox mibFiscalYear;
        private MaintenanceInputBox mibFacilityType;
        private System.Windows.Forms.Label lblFacilitySizeA;
        private System.Windows.Forms.Label lblFiscalyear;
        private System.Windows.Forms.Label lblFacilityType;
        private MaintenanceInputBox mibFacilitySizeO;
        private System.Windows.Forms.Label lblFacilitySizeO;
        private MaintenanceInputBox mibFacilityName;
        private System.Windows.Forms.Label lblFacilityName;
        private MaintenanceInputBox mibFacilityProvince;
        private System.Windows.Forms.Label lblFacilityProvince;
        private MaintenanceInputBox mibFacilityPostal;
        private System.Windows.Forms.Label lblFacilityPostal;
        private MaintenanceInputBox mibFacilityCity;
        private System.Windows.Forms.Label lblFacilityCity;
        private MaintenanceInputBox mibFacilityAddress;
        private System.Windows.Forms.Label lblFacilityAddress;
        private MaintenanceInputBox mibCoordPhone;
        private System.Windows.Forms.Label lblCoordPhone;
        private MaintenanceInputBox mibFacilityCEO;
        private System.Windows.Forms.Label lblFacilityCEO;
        private MaintenanceInputBox mibCoordName;
        private System.Windows.Forms.Label lblCoordName;
        private MaintenanceInputBox mibFacilityFax;
        private System.Windows.Forms.Label lblFacilityFax;
        private MaintenanceInputBox mibFacilityPhone;
        private System.Windows.Forms.Label lblFacilityPhone;
        private MaintenanceInputBox mibCoordEmail;
        private System.Windows.Forms.Label lblCoordEmail;
        private MaintenanceInputBox mibCoordFax;
        private System.Windows.Forms.Label lblCoordFax;
        private MaintenanceInputBox mibPrimaryFax;
        private System.Windows.Forms.Label lblPrimaryFax;
        private MaintenanceInputBox mibPrimaryEmail;
        private System.Windows.Forms.Label lblPrimaryEmail;
        private MaintenanceInputBox mibPrimaryPhone;
        private System.Windows.Forms.Label lblPrimaryPhone;
        private MaintenanceInputBox mibPrimaryName;
        private System.Windows.Forms.Label lblPrimaryName;
        private MaintenanceInputBox mibRegionCEO;
        private System.Windows.Forms.Label lblRegionCEO;
        private MaintenanceInputBox mibRegionName;
        private System.Windows.Forms.Label lblRegionName;
        private MaintenanceInputBox mibFacilityExt;
        private System.Windows.Forms.Label lbFacilityExt;
        private MaintenanceInputBox mibCoordExt;
        private System.Windows.Forms.Label lblCoordExt;
        private MaintenanceInputBox mibPrimaryExt;
        private System.Windows.Forms.Label lblPrimaryExt;
        private MaintenanceInputBox mibSecondaryExt;
        private System.Windows.Forms.Label lblSecondaryExt;
        private MaintenanceInputBox mibSecondaryFax;
        private System.Windows.Forms.Label lblSecondaryFax;
        private MaintenanceInputBox mibSecondaryEmail;
        private System.Windows.Forms.Label lblSecondaryEmail;
        private MaintenanceInputBox mibSecondaryPhone;
        private System.Windows.Forms.Label lblSecondaryPhone;
        private MaintenanceInputBox mibSecondaryName;
        private System.Windows.Forms.Label lblSecondaryName;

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
            lblInstitutionNumber = new System.Windows.Forms.Label();
            wcboInstitutionNumber = new Xceed.Editors.WinComboBox();
            winButton2 = new Xceed.Editors.WinButton();
            mibFacilitySizeA = new MaintenanceInputBox();
            mibFiscalYear = new MaintenanceInputBox();
            mibFacilityType = new MaintenanceInputBox();
            lblFacilitySizeA = new System.Windows.Forms.Label();
            lblFiscalyear = new System.Windows.Forms.Label();
            lblFacilityType = new System.Windows.Forms.Label();
            mibFacilitySizeO = new MaintenanceInputBox();
            lblFacilitySizeO = new System.Windows.Forms.Label();
            mibFacilityName = new MaintenanceInputBox();
            lblFacilityName = new System.Windows.Forms.Label();
            mibFacilityProvince = new MaintenanceInputBox();
            lblFacilityProvince = new System.Windows.Forms.Label();
            mibFacilityPostal = new MaintenanceInputBox();
            lblFacilityPostal = new System.Windows.Forms.Label();
            mibFacilityCity = new MaintenanceInputBox();
            lblFacilityCity = new System.Windows.Forms.Label();
            mibFacilityAddress = new MaintenanceInputBox();
            lblFacilityAddress = new System.Windows.Forms.Label();
            mibCoordPhone = new MaintenanceInputBox();
            lblCoordPhone = new System.Windows.Forms.Label();
            mibFacilityCEO = new MaintenanceInputBox();
            lblFacilityCEO = new System.Windows.Forms.Label();
            mibCoordName = new MaintenanceInputBox();
            lblCoordName = new System.Windows.Forms.Label();
            mibFacilityFax = new MaintenanceInputBox();
            lblFacilityFax = new System.Windows.Forms.Label();
            mibFacilityPhone = new MaintenanceInputBox();
            lblFacilityPhone = new System.Windows.Forms.Label();
            mibCoordEmail = new MaintenanceInputBox();
            lblCoordEmail = new System.Windows.Forms.Label();
            mibCoordFax = new MaintenanceInputBox();
            lblCoordFax = new System.Windows.Forms.Label();
            mibPrimaryFax = new MaintenanceInputBox();
            lblPrimaryFax = new System.Windows.Forms.Label();
            mibPrimaryEmail = new MaintenanceInputBox();
            lblPrimaryEmail = new System.Windows.Forms.Label();
            mibPrimaryPhone = new MaintenanceInputBox();
            lblPrimaryPhone = new System.Windows.Forms.Label();
            mibPrimaryName = new MaintenanceInputBox();
            lblPrimaryName = new System.Windows.Forms.Label();
            mibRegionCEO = new MaintenanceInputBox();
            lblRegionCEO = new System.Windows.Forms.Label();
            mibRegionName = new MaintenanceInputBox();
            lblRegionName = new System.Windows.Forms.Label();
            mibFacilityExt = new MaintenanceInputBox();
            lbFacilityExt = new System.Windows.Forms.Label();
            mibCoordExt = new MaintenanceInputBox();
            lblCoordExt = new System.Windows.Forms.Label();
            mibPrimaryExt = new MaintenanceInputBox();
            lblPrimaryExt = new System.Windows.Forms.Label();
            mibSecondaryExt = new MaintenanceInputBox();
            lblSecondaryExt = new System.Windows.Forms.Label();
            mibSecondaryFax = new MaintenanceInputBox();
            lblSecondaryFax = new System.Windows.Forms.Label();
            mibSecondaryEmail = new MaintenanceInputBox();
            lblSecondaryEmail = new System.Windows.Forms.Label();
            mibSecondaryPhone = new MaintenanceInputBox();
            lblSecondaryPhone = new System.Windows.Forms.Label();
            mibSecondaryName = new MaintenanceInputBox();
            lblSecondaryName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)wcboInstitutionNumber).BeginInit();
            ((System.ComponentModel.ISupportInitialize)wcboInstitutionNumber.DropDownControl).BeginInit();
            wcboInstitutionNumber.SuspendLayout();
            SuspendLayout();
            // 
            // lblInstitutionNumber
            // 
            lblInstitutionNumber.AutoSize = true;
            lblInstitutionNumber.Location = new System.Drawing.Point(23, 7);
            lblInstitutionNumber.Name = "lblInstitutionNumber";
            lblInstitutionNumber.Size = new System.Drawing.Size(92, 13);
            lblInstitutionNumber.TabIndex = 0;
            lblInstitutionNumber.Text = "Institution Number";
            // 
            // wcboInstitutionNumber
            // 
            wcboInstitutionNumber.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
            wcboInstitutionNumber.Columns.AddRange(new Xceed.Editors.ColumnInfo[] { new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true) });
            wcboInstitutionNumber.Controls.Add(winButton2);
            wcboInstitutionNumber.DropDownButton = winButton2;
            wcboInstitutionNumber.DropDownControl.TabIndex = 0;
            wcboInstitutionNumber.Location = new System.Drawing.Point(312, 3);
            wcboInstitutionNumber.Name = "wcboInstitutionNumber";
            wcboInstitutionNumber.Size = new System.Drawing.Size(313, 20);
            wcboInstitutionNumber.TabIndex = 1;
            wcboInstitutionNumber.TextBoxArea.Name = "";
            wcboInstitutionNumber.TextBoxArea.TabIndex = 0;
            // 
            // winButton2
            // 
            winButton2.BackColor = System.Drawing.SystemColors.Control;
            winButton2.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.ComboMenu, Xceed.Editors.ButtonImageType.ComboDropDownArrow);
            winButton2.CanSelect = false;
            winButton2.CausesValidation = false;
            winButton2.Dock = System.Windows.Forms.DockStyle.Right;
            winButton2.ForeColor = System.Drawing.SystemColors.ControlText;
            winButton2.Location = new System.Drawing.Point(294, 0);
            winButton2.Name = "winButton2";
            winButton2.Size = new System.Drawing.Size(17, 18);
            winButton2.TabIndex = 1;
            // 
            // mibFacilitySizeA
            // 
            mibFacilitySizeA.BackColor = System.Drawing.SystemColors.Window;
            mibFacilitySizeA.InputText = "";
            mibFacilitySizeA.Location = new System.Drawing.Point(312, 212);
            mibFacilitySizeA.MaintenanceInputProperty = null;
            mibFacilitySizeA.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibFacilitySizeA.MaxLength = 0;
            mibFacilitySizeA.Name = "mibFacilitySizeA";
            mibFacilitySizeA.Size = new System.Drawing.Size(152, 20);
            mibFacilitySizeA.TabIndex = 15;
            mibFacilitySizeA.TagText = "";
            // 
            // mibFiscalYear
            // 
            mibFiscalYear.BackColor = System.Drawing.SystemColors.Window;
            mibFiscalYear.InputText = "";
            mibFiscalYear.Location = new System.Drawing.Point(312, 31);
            mibFiscalYear.MaintenanceInputProperty = null;
            mibFiscalYear.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibFiscalYear.MaxLength = 0;
            mibFiscalYear.Name = "mibFiscalYear";
            mibFiscalYear.Size = new System.Drawing.Size(151, 20);
            mibFiscalYear.TabIndex = 3;
            mibFiscalYear.TagText = "";
            // 
            // mibFacilityType
            // 
            mibFacilityType.BackColor = System.Drawing.SystemColors.Window;
            mibFacilityType.InputText = "";
            mibFacilityType.Location = new System.Drawing.Point(312, 62);
            mibFacilityType.MaintenanceInputProperty = null;
            mibFacilityType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibFacilityType.MaxLength = 0;
            mibFacilityType.Name = "mibFacilityType";
            mibFacilityType.Size = new System.Drawing.Size(152, 20);
            mibFacilityType.TabIndex = 5;
            mibFacilityType.TagText = "";
            // 
            // lblFacilitySizeA
            // 
            lblFacilitySizeA.AutoSize = true;
            lblFacilitySizeA.Location = new System.Drawing.Point(23, 216);
            lblFacilitySizeA.Name = "lblFacilitySizeA";
            lblFacilitySizeA.Size = new System.Drawing.Size(144, 13);
            lblFacilitySizeA.TabIndex = 14;
            lblFacilitySizeA.Text = "Facility Size (Approved Beds)";
            // 
            // lblFiscalyear
            // 
            lblFiscalyear.AutoSize = true;
            lblFiscalyear.Location = new System.Drawing.Point(23, 35);
            lblFiscalyear.Name = "lblFiscalyear";
            lblFiscalyear.Size = new System.Drawing.Size(59, 13);
            lblFiscalyear.TabIndex = 2;
            lblFiscalyear.Text = "Fiscal Year";
            // 
            // lblFacilityType
            // 
            lblFacilityType.AutoSize = true;
            lblFacilityType.Location = new System.Drawing.Point(23, 66);
            lblFacilityType.Name = "lblFacilityType";
            lblFacilityType.Size = new System.Drawing.Size(78, 13);
            lblFacilityType.TabIndex = 4;
            lblFacilityType.Text = "Type of Facility";
            // 
            // mibFacilitySizeO
            // 
            mibFacilitySizeO.BackColor = System.Drawing.SystemColors.Window;
            mibFacilitySizeO.InputText = "";
            mibFacilitySizeO.Location = new System.Drawing.Point(312, 243);
            mibFacilitySizeO.MaintenanceInputProperty = null;
            mibFacilitySizeO.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibFacilitySizeO.MaxLength = 0;
            mibFacilitySizeO.Name = "mibFacilitySizeO";
            mibFacilitySizeO.Size = new System.Drawing.Size(151, 20);
            mibFacilitySizeO.TabIndex = 17;
            mibFacilitySizeO.TagText = "";
            // 
            // lblFacilitySizeO
            // 
            lblFacilitySizeO.AutoSize = true;
            lblFacilitySizeO.Location = new System.Drawing.Point(23, 247);
            lblFacilitySizeO.Name = "lblFacilitySizeO";
            lblFacilitySizeO.Size = new System.Drawing.Size(144, 13);
            lblFacilitySizeO.TabIndex = 16;
            lblFacilitySizeO.Text = "Facility Size (Operating Beds)";
            // 
            // mibFacilityName
            // 
            mibFacilityName.BackColor = System.Drawing.SystemColors.Window;
            mibFacilityName.InputText = "";
            mibFacilityName.Location = new System.Drawing.Point(312, 92);
            mibFacilityName.MaintenanceInputProperty = null;
            mibFacilityName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibFacilityName.MaxLength = 0;
            mibFacilityName.Name = "mibFacilityName";
            mibFacilityName.Size = new System.Drawing.Size(312, 20);
            mibFacilityName.TabIndex = 7;
            mibFacilityName.TagText = "";
            // 
            // lblFacilityName
            // 
            lblFacilityName.AutoSize = true;
            lblFacilityName.Location = new System.Drawing.Point(23, 96);
            lblFacilityName.Name = "lblFacilityName";
            lblFacilityName.Size = new System.Drawing.Size(93, 13);
            lblFacilityName.TabIndex = 6;
            lblFacilityName.Text = "Facility/Site Name";
            // 
            // mibFacilityProvince
            // 
            mibFacilityProvince.BackColor = System.Drawing.SystemColors.Window;
            mibFacilityProvince.InputText = "";
            mibFacilityProvince.Location = new System.Drawing.Point(312, 334);
            mibFacilityProvince.MaintenanceInputProperty = null;
            mibFacilityProvince.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibFacilityProvince.MaxLength = 0;
            mibFacilityProvince.Name = "mibFacilityProvince";
            mibFacilityProvince.Size = new System.Drawing.Size(151, 20);
            mibFacilityProvince.TabIndex = 23;
            mibFacilityProvince.TagText = "";
            // 
            // lblFacilityProvince
            // 
            lblFacilityProvince.AutoSize = true;
            lblFacilityProvince.Location = new System.Drawing.Point(23, 338);
            lblFacilityProvince.Name = "lblFacilityProvince";
            lblFacilityProvince.Size = new System.Drawing.Size(107, 13);
            lblFacilityProvince.TabIndex = 22;
            lblFacilityProvince.Text = "Facility/Site Province";
            // 
            // mibFacilityPostal
            // 
            mibFacilityPostal.BackColor = System.Drawing.SystemColors.Window;
            mibFacilityPostal.InputText = "";
            mibFacilityPostal.Location = new System.Drawing.Point(312, 365);
            mibFacilityPostal.MaintenanceInputProperty = null;
            mibFacilityPostal.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibFacilityPostal.MaxLength = 0;
            mibFacilityPostal.Name = "mibFacilityPostal";
            mibFacilityPostal.Size = new System.Drawing.Size(151, 20);
            mibFacilityPostal.TabIndex = 25;
            mibFacilityPostal.TagText = "";
            // 
            // lblFacilityPostal
            // 
            lblFacilityPostal.AutoSize = true;
            lblFacilityPostal.Location = new System.Drawing.Point(23, 369);
            lblFacilityPostal.Name = "lblFacilityPostal";
            lblFacilityPostal.Size = new System.Drawing.Size(122, 13);
            lblFacilityPostal.TabIndex = 24;
            lblFacilityPostal.Text = "Facility/Site Postal Code";
            // 
            // mibFacilityCity
            // 
            mibFacilityCity.BackColor = System.Drawing.SystemColors.Window;
            mibFacilityCity.InputText = "";
            mibFacilityCity.Location = new System.Drawing.Point(312, 304);
            mibFacilityCity.MaintenanceInputProperty = null;
            mibFacilityCity.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibFacilityCity.MaxLength = 0;
            mibFacilityCity.Name = "mibFacilityCity";
            mibFacilityCity.Size = new System.Drawing.Size(151, 20);
            mibFacilityCity.TabIndex = 21;
            mibFacilityCity.TagText = "";
            // 
            // lblFacilityCity
            // 
            lblFacilityCity.AutoSize = true;
            lblFacilityCity.Location = new System.Drawing.Point(23, 308);
            lblFacilityCity.Name = "lblFacilityCity";
            lblFacilityCity.Size = new System.Drawing.Size(82, 13);
            lblFacilityCity.TabIndex = 20;
            lblFacilityCity.Text = "Facility/Site City";
            // 
            // mibFacilityAddress
            // 
            mibFacilityAddress.BackColor = System.Drawing.SystemColors.Window;
            mibFacilityAddress.InputText = "";
            mibFacilityAddress.Location = new System.Drawing.Point(312, 273);
            mibFacilityAddress.MaintenanceInputProperty = null;
            mibFacilityAddress.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibFacilityAddress.MaxLength = 0;
            mibFacilityAddress.Name = "mibFacilityAddress";
            mibFacilityAddress.Size = new System.Drawing.Size(312, 20);
            mibFacilityAddress.TabIndex = 19;
            mibFacilityAddress.TagText = "";
            // 
            // lblFacilityAddress
            // 
            lblFacilityAddress.AutoSize = true;
            lblFacilityAddress.Location = new System.Drawing.Point(23, 277);
            lblFacilityAddress.Name = "lblFacilityAddress";
            lblFacilityAddress.Size = new System.Drawing.Size(134, 13);
            lblFacilityAddress.TabIndex = 18;
            lblFacilityAddress.Text = "Facility/Site Street Address";
            // 
            // mibCoordPhone
            // 
            mibCoordPhone.BackColor = System.Drawing.SystemColors.Window;
            mibCoordPhone.InputText = "";
            mibCoordPhone.Location = new System.Drawing.Point(312, 515);
            mibCoordPhone.MaintenanceInputProperty = null;
            mibCoordPhone.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibCoordPhone.MaxLength = 0;
            mibCoordPhone.Name = "mibCoordPhone";
            mibCoordPhone.Size = new System.Drawing.Size(151, 20);
            mibCoordPhone.TabIndex = 35;
            mibCoordPhone.TagText = "";
            // 
            // lblCoordPhone
            // 
            lblCoordPhone.AutoSize = true;
            lblCoordPhone.Location = new System.Drawing.Point(23, 518);
            lblCoordPhone.Name = "lblCoordPhone";
            lblCoordPhone.Size = new System.Drawing.Size(190, 13);
            lblCoordPhone.TabIndex = 34;
            lblCoordPhone.Text = "Facility Coordinator Telephone Number";
            // 
            // mibFacilityCEO
            // 
            mibFacilityCEO.BackColor = System.Drawing.SystemColors.Window;
            mibFacilityCEO.InputText = "";
            mibFacilityCEO.Location = new System.Drawing.Point(312, 122);
            mibFacilityCEO.MaintenanceInputProperty = null;
            mibFacilityCEO.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibFacilityCEO.MaxLength = 0;
            mibFacilityCEO.Name = "mibFacilityCEO";
            mibFacilityCEO.Size = new System.Drawing.Size(311, 20);
            mibFacilityCEO.TabIndex = 9;
            mibFacilityCEO.TagText = "";
            // 
            // lblFacilityCEO
            // 
            lblFacilityCEO.AutoSize = true;
            lblFacilityCEO.Location = new System.Drawing.Point(23, 126);
            lblFacilityCEO.Name = "lblFacilityCEO";
            lblFacilityCEO.Size = new System.Drawing.Size(183, 13);
            lblFacilityCEO.TabIndex = 8;
            lblFacilityCEO.Text = "Facility/Site CEO/Administrator Name";
            // 
            // mibCoordName
            // 
            mibCoordName.BackColor = System.Drawing.SystemColors.Window;
            mibCoordName.InputText = "";
            mibCoordName.Location = new System.Drawing.Point(312, 485);
            mibCoordName.MaintenanceInputProperty = null;
            mibCoordName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibCoordName.MaxLength = 0;
            mibCoordName.Name = "mibCoordName";
            mibCoordName.Size = new System.Drawing.Size(312, 20);
            mibCoordName.TabIndex = 33;
            mibCoordName.TagText = "";
            // 
            // lblCoordName
            // 
            lblCoordName.AutoSize = true;
            lblCoordName.Location = new System.Drawing.Point(23, 489);
            lblCoordName.Name = "lblCoordName";
            lblCoordName.Size = new System.Drawing.Size(127, 13);
            lblCoordName.TabIndex = 32;
            lblCoordName.Text = "Facility Coordinator Name";
            // 
            // mibFacilityFax
            // 
            mibFacilityFax.BackColor = System.Drawing.SystemColors.Window;
            mibFacilityFax.InputText = "";
            mibFacilityFax.Location = new System.Drawing.Point(312, 455);
            mibFacilityFax.MaintenanceInputProperty = null;
            mibFacilityFax.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibFacilityFax.MaxLength = 0;
            mibFacilityFax.Name = "mibFacilityFax";
            mibFacilityFax.Size = new System.Drawing.Size(151, 20);
            mibFacilityFax.TabIndex = 31;
            mibFacilityFax.TagText = "";
            // 
            // lblFacilityFax
            // 
            lblFacilityFax.AutoSize = true;
            lblFacilityFax.Location = new System.Drawing.Point(23, 458);
            lblFacilityFax.Name = "lblFacilityFax";
            lblFacilityFax.Size = new System.Drawing.Size(122, 13);
            lblFacilityFax.TabIndex = 30;
            lblFacilityFax.Text = "Facility/Site Fax Number";
            // 
            // mibFacilityPhone
            // 
            mibFacilityPhone.BackColor = System.Drawing.SystemColors.Window;
            mibFacilityPhone.InputText = "";
            mibFacilityPhone.Location = new System.Drawing.Point(312, 395);
            mibFacilityPhone.MaintenanceInputProperty = null;
            mibFacilityPhone.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibFacilityPhone.MaxLength = 0;
            mibFacilityPhone.Name = "mibFacilityPhone";
            mibFacilityPhone.Size = new System.Drawing.Size(151, 20);
            mibFacilityPhone.TabIndex = 27;
            mibFacilityPhone.TagText = "";
            // 
            // lblFacilityPhone
            // 
            lblFacilityPhone.AutoSize = true;
            lblFacilityPhone.Location = new System.Drawing.Point(23, 399);
            lblFacilityPhone.Name = "lblFacilityPhone";
            lblFacilityPhone.Size = new System.Drawing.Size(156, 13);
            lblFacilityPhone.TabIndex = 26;
            lblFacilityPhone.Text = "Facility/Site Telephone Number";
            // 
            // mibCoordEmail
            // 
            mibCoordEmail.BackColor = System.Drawing.SystemColors.Window;
            mibCoordEmail.InputText = "";
            mibCoordEmail.Location = new System.Drawing.Point(312, 606);
            mibCoordEmail.MaintenanceInputProperty = null;
            mibCoordEmail.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibCoordEmail.MaxLength = 0;
            mibCoordEmail.Name = "mibCoordEmail";
            mibCoordEmail.Size = new System.Drawing.Size(312, 20);
            mibCoordEmail.TabIndex = 41;
            mibCoordEmail.TagText = "";
            // 
            // lblCoordEmail
            // 
            lblCoordEmail.AutoSize = true;
            lblCoordEmail.Location = new System.Drawing.Point(23, 610);
            lblCoordEmail.Name = "lblCoordEmail";
            lblCoordEmail.Size = new System.Drawing.Size(165, 13);
            lblCoordEmail.TabIndex = 40;
            lblCoordEmail.Text = "Facility Coordinator Email Address";
            // 
            // mibCoordFax
            // 
            mibCoordFax.BackColor = System.Drawing.SystemColors.Window;
            mibCoordFax.InputText = "";
            mibCoordFax.Location = new System.Drawing.Point(312, 575);
            mibCoordFax.MaintenanceInputProperty = null;
            mibCoordFax.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibCoordFax.MaxLength = 0;
            mibCoordFax.Name = "mibCoordFax";
            mibCoordFax.Size = new System.Drawing.Size(150, 20);
            mibCoordFax.TabIndex = 39;
            mibCoordFax.TagText = "";
            // 
            // lblCoordFax
            // 
            lblCoordFax.AutoSize = true;
            lblCoordFax.Location = new System.Drawing.Point(23, 579);
            lblCoordFax.Name = "lblCoordFax";
            lblCoordFax.Size = new System.Drawing.Size(156, 13);
            lblCoordFax.TabIndex = 38;
            lblCoordFax.Text = "Facility Coordinator Fax Number";
            // 
            // mibPrimaryFax
            // 
            mibPrimaryFax.BackColor = System.Drawing.SystemColors.Window;
            mibPrimaryFax.InputText = "";
            mibPrimaryFax.Location = new System.Drawing.Point(312, 727);
            mibPrimaryFax.MaintenanceInputProperty = null;
            mibPrimaryFax.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibPrimaryFax.MaxLength = 0;
            mibPrimaryFax.Name = "mibPrimaryFax";
            mibPrimaryFax.Size = new System.Drawing.Size(151, 20);
            mibPrimaryFax.TabIndex = 49;
            mibPrimaryFax.TagText = "";
            // 
            // lblPrimaryFax
            // 
            lblPrimaryFax.AutoSize = true;
            lblPrimaryFax.Location = new System.Drawing.Point(23, 731);
            lblPrimaryFax.Name = "lblPrimaryFax";
            lblPrimaryFax.Size = new System.Drawing.Size(223, 13);
            lblPrimaryFax.TabIndex = 48;
            lblPrimaryFax.Text = "Primary Data Submission Contact Fax Number";
            // 
            // mibPrimaryEmail
            // 
            mibPrimaryEmail.BackColor = System.Drawing.SystemColors.Window;
            mibPrimaryEmail.InputText = "";
            mibPrimaryEmail.Location = new System.Drawing.Point(312, 757);
            mibPrimaryEmail.MaintenanceInputProperty = null;
            mibPrimaryEmail.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibPrimaryEmail.MaxLength = 0;
            mibPrimaryEmail.Name = "mibPrimaryEmail";
            mibPrimaryEmail.Size = new System.Drawing.Size(312, 20);
            mibPrimaryEmail.TabIndex = 51;
            mibPrimaryEmail.TagText = "";
            // 
            // lblPrimaryEmail
            // 
            lblPrimaryEmail.AutoSize = true;
            lblPrimaryEmail.Location = new System.Drawing.Point(23, 761);
            lblPrimaryEmail.Name = "lblPrimaryEmail";
            lblPrimaryEmail.Size = new System.Drawing.Size(232, 13);
            lblPrimaryEmail.TabIndex = 50;
            lblPrimaryEmail.Text = "Primary Data Submission Contact Email Address";
            // 
            // mibPrimaryPhone
            // 
            mibPrimaryPhone.BackColor = System.Drawing.SystemColors.Window;
            mibPrimaryPhone.InputText = "";
            mibPrimaryPhone.Location = new System.Drawing.Point(312, 667);
            mibPrimaryPhone.MaintenanceInputProperty = null;
            mibPrimaryPhone.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibPrimaryPhone.MaxLength = 0;
            mibPrimaryPhone.Name = "mibPrimaryPhone";
            mibPrimaryPhone.Size = new System.Drawing.Size(151, 20);
            mibPrimaryPhone.TabIndex = 45;
            mibPrimaryPhone.TagText = "";
            // 
            // lblPrimaryPhone
            // 
            lblPrimaryPhone.AutoSize = true;
            lblPrimaryPhone.Location = new System.Drawing.Point(23, 671);
            lblPrimaryPhone.Name = "lblPrimaryPhone";
            lblPrimaryPhone.Size = new System.Drawing.Size(257, 13);
            lblPrimaryPhone.TabIndex = 44;
            lblPrimaryPhone.Text = "Primary Data Submission Contact Telephone Number";
            // 
            // mibPrimaryName
            // 
            mibPrimaryName.BackColor = System.Drawing.SystemColors.Window;
            mibPrimaryName.InputText = "";
            mibPrimaryName.Location = new System.Drawing.Point(312, 636);
            mibPrimaryName.MaintenanceInputProperty = null;
            mibPrimaryName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibPrimaryName.MaxLength = 0;
            mibPrimaryName.Name = "mibPrimaryName";
            mibPrimaryName.Size = new System.Drawing.Size(312, 20);
            mibPrimaryName.TabIndex = 43;
            mibPrimaryName.TagText = "";
            // 
            // lblPrimaryName
            // 
            lblPrimaryName.AutoSize = true;
            lblPrimaryName.Location = new System.Drawing.Point(23, 640);
            lblPrimaryName.Name = "lblPrimaryName";
            lblPrimaryName.Size = new System.Drawing.Size(194, 13);
            lblPrimaryName.TabIndex = 42;
            lblPrimaryName.Text = "Primary Data Submission Contact Name";
            // 
            // mibRegionCEO
            // 
            mibRegionCEO.BackColor = System.Drawing.SystemColors.Window;
            mibRegionCEO.InputText = "";
            mibRegionCEO.Location = new System.Drawing.Point(312, 182);
            mibRegionCEO.MaintenanceInputProperty = null;
            mibRegionCEO.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibRegionCEO.MaxLength = 0;
            mibRegionCEO.Name = "mibRegionCEO";
            mibRegionCEO.Size = new System.Drawing.Size(312, 20);
            mibRegionCEO.TabIndex = 13;
            mibRegionCEO.TagText = "";
            // 
            // lblRegionCEO
            // 
            lblRegionCEO.AutoSize = true;
            lblRegionCEO.Location = new System.Drawing.Point(23, 186);
            lblRegionCEO.Name = "lblRegionCEO";
            lblRegionCEO.Size = new System.Drawing.Size(256, 13);
            lblRegionCEO.TabIndex = 12;
            lblRegionCEO.Text = "Facility Corporation/Region CEO Name (if applicable)";
            // 
            // mibRegionName
            // 
            mibRegionName.BackColor = System.Drawing.SystemColors.Window;
            mibRegionName.InputText = "";
            mibRegionName.Location = new System.Drawing.Point(312, 152);
            mibRegionName.MaintenanceInputProperty = null;
            mibRegionName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibRegionName.MaxLength = 0;
            mibRegionName.Name = "mibRegionName";
            mibRegionName.Size = new System.Drawing.Size(312, 20);
            mibRegionName.TabIndex = 11;
            mibRegionName.TagText = "";
            // 
            // lblRegionName
            // 
            lblRegionName.AutoSize = true;
            lblRegionName.Location = new System.Drawing.Point(23, 156);
            lblRegionName.Name = "lblRegionName";
            lblRegionName.Size = new System.Drawing.Size(231, 13);
            lblRegionName.TabIndex = 10;
            lblRegionName.Text = "Facility Corporation/Region Name (if applicable)";
            // 
            // mibFacilityExt
            // 
            mibFacilityExt.BackColor = System.Drawing.SystemColors.Window;
            mibFacilityExt.InputText = "";
            mibFacilityExt.Location = new System.Drawing.Point(312, 425);
            mibFacilityExt.MaintenanceInputProperty = null;
            mibFacilityExt.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibFacilityExt.MaxLength = 0;
            mibFacilityExt.Name = "mibFacilityExt";
            mibFacilityExt.Size = new System.Drawing.Size(151, 20);
            mibFacilityExt.TabIndex = 29;
            mibFacilityExt.TagText = "";
            // 
            // lbFacilityExt
            // 
            lbFacilityExt.AutoSize = true;
            lbFacilityExt.Location = new System.Drawing.Point(23, 429);
            lbFacilityExt.Name = "lbFacilityExt";
            lbFacilityExt.Size = new System.Drawing.Size(165, 13);
            lbFacilityExt.TabIndex = 28;
            lbFacilityExt.Text = "Facility/Site Telephone Extension";
            // 
            // mibCoordExt
            // 
            mibCoordExt.BackColor = System.Drawing.SystemColors.Window;
            mibCoordExt.InputText = "";
            mibCoordExt.Location = new System.Drawing.Point(312, 545);
            mibCoordExt.MaintenanceInputProperty = null;
            mibCoordExt.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibCoordExt.MaxLength = 0;
            mibCoordExt.Name = "mibCoordExt";
            mibCoordExt.Size = new System.Drawing.Size(151, 20);
            mibCoordExt.TabIndex = 37;
            mibCoordExt.TagText = "";
            // 
            // lblCoordExt
            // 
            lblCoordExt.AutoSize = true;
            lblCoordExt.Location = new System.Drawing.Point(23, 549);
            lblCoordExt.Name = "lblCoordExt";
            lblCoordExt.Size = new System.Drawing.Size(199, 13);
            lblCoordExt.TabIndex = 36;
            lblCoordExt.Text = "Facility Coordinator Telephone Extension";
            // 
            // mibPrimaryExt
            // 
            mibPrimaryExt.BackColor = System.Drawing.SystemColors.Window;
            mibPrimaryExt.InputText = "";
            mibPrimaryExt.Location = new System.Drawing.Point(312, 697);
            mibPrimaryExt.MaintenanceInputProperty = null;
            mibPrimaryExt.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibPrimaryExt.MaxLength = 0;
            mibPrimaryExt.Name = "mibPrimaryExt";
            mibPrimaryExt.Size = new System.Drawing.Size(151, 20);
            mibPrimaryExt.TabIndex = 47;
            mibPrimaryExt.TagText = "";
            // 
            // lblPrimaryExt
            // 
            lblPrimaryExt.AutoSize = true;
            lblPrimaryExt.Location = new System.Drawing.Point(23, 701);
            lblPrimaryExt.Name = "lblPrimaryExt";
            lblPrimaryExt.Size = new System.Drawing.Size(266, 13);
            lblPrimaryExt.TabIndex = 46;
            lblPrimaryExt.Text = "Primary Data Submission Contact Telephone Extension";
            // 
            // mibSecondaryExt
            // 
            mibSecondaryExt.BackColor = System.Drawing.SystemColors.Window;
            mibSecondaryExt.InputText = "";
            mibSecondaryExt.Location = new System.Drawing.Point(312, 848);
            mibSecondaryExt.MaintenanceInputProperty = null;
            mibSecondaryExt.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibSecondaryExt.MaxLength = 0;
            mibSecondaryExt.Name = "mibSecondaryExt";
            mibSecondaryExt.Size = new System.Drawing.Size(151, 20);
            mibSecondaryExt.TabIndex = 57;
            mibSecondaryExt.TagText = "";
            // 
            // lblSecondaryExt
            // 
            lblSecondaryExt.AutoSize = true;
            lblSecondaryExt.Location = new System.Drawing.Point(22, 852);
            lblSecondaryExt.Name = "lblSecondaryExt";
            lblSecondaryExt.Size = new System.Drawing.Size(283, 13);
            lblSecondaryExt.TabIndex = 56;
            lblSecondaryExt.Text = "Secondary Data Submission Contact Telephone Extension";
            // 
            // mibSecondaryFax
            // 
            mibSecondaryFax.BackColor = System.Drawing.SystemColors.Window;
            mibSecondaryFax.InputText = "";
            mibSecondaryFax.Location = new System.Drawing.Point(312, 878);
            mibSecondaryFax.MaintenanceInputProperty = null;
            mibSecondaryFax.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibSecondaryFax.MaxLength = 0;
            mibSecondaryFax.Name = "mibSecondaryFax";
            mibSecondaryFax.Size = new System.Drawing.Size(151, 20);
            mibSecondaryFax.TabIndex = 59;
            mibSecondaryFax.TagText = "";
            // 
            // lblSecondaryFax
            // 
            lblSecondaryFax.AutoSize = true;
            lblSecondaryFax.Location = new System.Drawing.Point(22, 882);
            lblSecondaryFax.Name = "lblSecondaryFax";
            lblSecondaryFax.Size = new System.Drawing.Size(240, 13);
            lblSecondaryFax.TabIndex = 58;
            lblSecondaryFax.Text = "Secondary Data Submission Contact Fax Number";
            // 
            // mibSecondaryEmail
            // 
            mibSecondaryEmail.BackColor = System.Drawing.SystemColors.Window;
            mibSecondaryEmail.InputText = "";
            mibSecondaryEmail.Location = new System.Drawing.Point(312, 908);
            mibSecondaryEmail.MaintenanceInputProperty = null;
            mibSecondaryEmail.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibSecondaryEmail.MaxLength = 0;
            mibSecondaryEmail.Name = "mibSecondaryEmail";
            mibSecondaryEmail.Size = new System.Drawing.Size(312, 20);
            mibSecondaryEmail.TabIndex = 61;
            mibSecondaryEmail.TagText = "";
            // 
            // lblSecondaryEmail
            // 
            lblSecondaryEmail.AutoSize = true;
            lblSecondaryEmail.Location = new System.Drawing.Point(22, 912);
            lblSecondaryEmail.Name = "lblSecondaryEmail";
            lblSecondaryEmail.Size = new System.Drawing.Size(249, 13);
            lblSecondaryEmail.TabIndex = 60;
            lblSecondaryEmail.Text = "Secondary Data Submission Contact Email Address";
            // 
            // mibSecondaryPhone
            // 
            mibSecondaryPhone.BackColor = System.Drawing.SystemColors.Window;
            mibSecondaryPhone.InputText = "";
            mibSecondaryPhone.Location = new System.Drawing.Point(312, 818);
            mibSecondaryPhone.MaintenanceInputProperty = null;
            mibSecondaryPhone.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibSecondaryPhone.MaxLength = 0;
            mibSecondaryPhone.Name = "mibSecondaryPhone";
            mibSecondaryPhone.Size = new System.Drawing.Size(151, 20);
            mibSecondaryPhone.TabIndex = 55;
            mibSecondaryPhone.TagText = "";
            // 
            // lblSecondaryPhone
            // 
            lblSecondaryPhone.AutoSize = true;
            lblSecondaryPhone.Location = new System.Drawing.Point(22, 822);
            lblSecondaryPhone.Name = "lblSecondaryPhone";
            lblSecondaryPhone.Size = new System.Drawing.Size(274, 13);
            lblSecondaryPhone.TabIndex = 54;
            lblSecondaryPhone.Text = "Secondary Data Submission Contact Telephone Number";
            // 
            // mibSecondaryName
            // 
            mibSecondaryName.BackColor = System.Drawing.SystemColors.Window;
            mibSecondaryName.InputText = "";
            mibSecondaryName.Location = new System.Drawing.Point(312, 787);
            mibSecondaryName.MaintenanceInputProperty = null;
            mibSecondaryName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            mibSecondaryName.MaxLength = 0;
            mibSecondaryName.Name = "mibSecondaryName";
            mibSecondaryName.Size = new System.Drawing.Size(312, 20);
            mibSecondaryName.TabIndex = 53;
            mibSecondaryName.TagText = "";
            // 
            // lblSecondaryName
            // 
            lblSecondaryName.AutoSize = true;
            lblSecondaryName.Location = new System.Drawing.Point(22, 791);
            lblSecondaryName.Name = "lblSecondaryName";
            lblSecondaryName.Size = new System.Drawing.Size(211, 13);
            lblSecondaryName.TabIndex = 52;
            lblSecondaryName.Text = "Secondary Data Submission Contact Name";
            // 
            // FileContactCIHI_VALREFEN
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(mibSecondaryExt);
            Controls.Add(lblSecondaryExt);
            Controls.Add(mibSecondaryFax);
            Controls.Add(lblSecondaryFax);
            Controls.Add(mibSecondaryEmail);
            Controls.Add(lblSecondaryEmail);
            Controls.Add(mibSecondaryPhone);
            Controls.Add(lblSecondaryPhone);
            Controls.Add(mibSecondaryName);
            Controls.Add(lblSecondaryName);
            Controls.Add(mibPrimaryExt);
            Controls.Add(lblPrimaryExt);
            Controls.Add(mibCoordExt);
            Controls.Add(lblCoordExt);
            Controls.Add(mibFacilityExt);
            Controls.Add(lbFacilityExt);
            Controls.Add(mibRegionCEO);
            Controls.Add(lblRegionCEO);
            Controls.Add(mibRegionName);
            Controls.Add(lblRegionName);
            Controls.Add(mibPrimaryFax);
            Controls.Add(lblPrimaryFax);
            Controls.Add(mibPrimaryEmail);
            Controls.Add(lblPrimaryEmail);
            Controls.Add(mibPrimaryPhone);
            Controls.Add(lblPrimaryPhone);
            Controls.Add(mibPrimaryName);
            Controls.Add(lblPrimaryName);
            Controls.Add(mibCoordEmail);
            Controls.Add(lblCoordEmail);
            Controls.Add(mibCoordFax);
            Controls.Add(lblCoordFax);
            Controls.Add(mibCoordPhone);
            Controls.Add(lblCoordPhone);
            Controls.Add(mibFacilityCEO);
            Controls.Add(lblFacilityCEO);
            Controls.Add(mibCoordName);
            Controls.Add(lblCoordName);
            Controls.Add(mibFacilityFax);
            Controls.Add(lblFacilityFax);
            Controls.Add(mibFacilityPhone);
            Controls.Add(lblFacilityPhone);
            Controls.Add(mibFacilityProvince);
            Controls.Add(lblFacilityProvince);
            Controls.Add(mibFacilityPostal);
            Controls.Add(lblFacilityPostal);
            Controls.Add(mibFacilityCity);
            Controls.Add(lblFacilityCity);
            Controls.Add(mibFacilityAddress);
            Controls.Add(lblFacilityAddress);
            Controls.Add(mibFacilityName);
            Controls.Add(lblFacilityName);
            Controls.Add(mibFacilitySizeO);
            Controls.Add(lblFacilitySizeO);
            Controls.Add(mibFacilitySizeA);
            Controls.Add(mibFiscalYear);
            Controls.Add(mibFacilityType);
            Controls.Add(lblFacilitySizeA);
            Controls.Add(lblFiscalyear);
            Controls.Add(lblFacilityType);
            Controls.Add(wcboInstitutionNumber);
            Controls.Add(lblInstitutionNumber);
            Name = "FileContactCIHI_VALREFEN";
            Size = new System.Drawing.Size(676, 942);
            ((System.ComponentModel.ISupportInitialize)wcboInstitutionNumber.DropDownControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)wcboInstitutionNumber).EndInit();
            wcboInstitutionNumber.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
