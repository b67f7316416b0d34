using LORLANIX.WinRecs.EditEngineControls;
namespace LORLANIX.WinRecs
{
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using Xceed.Editors;
    using Xceed.Grid;
    using Xceed.UI;
    using Xceed.SmartUI;
    using Xceed.SmartUI.Controls;
    using Xceed.DockingWindows;

    public partial class MaintLookUpCCRTProtocol
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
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
        private MaintenanceInputBox mibModality;
        private System.Windows.Forms.Label lblModality;
        private MaintenanceInputBox mibRT_CLINICAL_PRTC_SUB_GRP;
        private System.Windows.Forms.Label lblRT_CLINICAL_PRTC_SUB_GRP;
        private MaintenanceInputBox mibINTENT;
        private System.Windows.Forms.Label lblINTENT;
        private WinButton wbtnProfileLinks;
        private MaintenanceInputBox mibInterfaceOut;
        private System.Windows.Forms.Label lblInterfaceOut;
        private MaintenanceInputBox mibDOSE_Gy;
        private System.Windows.Forms.Label lblDOSE_Gy;
        private MaintenanceInputBox mibRT_CLINICAL_PRTC_GRP;
        private System.Windows.Forms.Label lblRT_CLINICAL_PRTC_GRP;
        private MaintenanceInputBox mibNUMBER_OF_FRACTIONS_MIN;
        private System.Windows.Forms.Label lblNUMBER_OF_FRACTIONS_MIN;
        private MaintenanceInputBox mibFRACTIONATION;
        private System.Windows.Forms.Label lblFRACTIONATION;
        private MaintenanceInputBox mibDOSE_MAX;
        private System.Windows.Forms.Label lblDOSE_MAX;
        private MaintenanceInputBox mibDOSE_MIN;
        private System.Windows.Forms.Label lblDOSE_MIN;
        private MaintenanceInputBox mibDOSE_PER_FRACTION_MAX;
        private System.Windows.Forms.Label lblDOSE_PER_FRACTION_MAX;
        private MaintenanceInputBox mibDOSE_PER_FRACTION_MIN;
        private System.Windows.Forms.Label lblDOSE_PER_FRACTION_MIN;
        private MaintenanceInputBox mibDOSE_Gy_PER_FRACTION;
        private System.Windows.Forms.Label lblDOSE_Gy_PER_FRACTION;
        private MaintenanceInputBox mibNUMBER_OF_FRACTIONS_MAX;
        private System.Windows.Forms.Label lblNUMBER_OF_FRACTIONS_MAX;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintLookUpCCRTProtocol));
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.imglStatus = new System.Windows.Forms.ImageList(this.components);
            this.imglTrigger = new System.Windows.Forms.ImageList(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.maintenanceInterchange1 = new LORLANIX.WinRecs.MaintenanceInterchange();
            this.lblUserDisplayCode = new System.Windows.Forms.Label();
            this.lblValidationCode = new System.Windows.Forms.Label();
            this.lblDefaultDescription = new System.Windows.Forms.Label();
            this.lblUserDescription = new System.Windows.Forms.Label();
            this.lblLookUpNote = new System.Windows.Forms.Label();
            this.lblValidFrom = new System.Windows.Forms.Label();
            this.lblValidTo = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.mibDOSE_Gy = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblDOSE_Gy = new System.Windows.Forms.Label();
            this.mibRT_CLINICAL_PRTC_GRP = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblRT_CLINICAL_PRTC_GRP = new System.Windows.Forms.Label();
            this.mibInterfaceOut = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblInterfaceOut = new System.Windows.Forms.Label();
            this.wbtnProfileLinks = new Xceed.Editors.WinButton();
            this.mibINTENT = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblINTENT = new System.Windows.Forms.Label();
            this.mibModality = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblModality = new System.Windows.Forms.Label();
            this.mibRT_CLINICAL_PRTC_SUB_GRP = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblRT_CLINICAL_PRTC_SUB_GRP = new System.Windows.Forms.Label();
            this.mibValidTo = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibValidFrom = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibLookUpNote = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibDefaultDescription = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibUserDescription = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibValidationCode = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibUserDisplayCode = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibDOSE_MIN = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblDOSE_MIN = new System.Windows.Forms.Label();
            this.mibDOSE_MAX = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblDOSE_MAX = new System.Windows.Forms.Label();
            this.mibFRACTIONATION = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblFRACTIONATION = new System.Windows.Forms.Label();
            this.mibNUMBER_OF_FRACTIONS_MIN = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblNUMBER_OF_FRACTIONS_MIN = new System.Windows.Forms.Label();
            this.mibNUMBER_OF_FRACTIONS_MAX = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblNUMBER_OF_FRACTIONS_MAX = new System.Windows.Forms.Label();
            this.mibDOSE_Gy_PER_FRACTION = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblDOSE_Gy_PER_FRACTION = new System.Windows.Forms.Label();
            this.mibDOSE_PER_FRACTION_MIN = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblDOSE_PER_FRACTION_MIN = new System.Windows.Forms.Label();
            this.mibDOSE_PER_FRACTION_MAX = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblDOSE_PER_FRACTION_MAX = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(308, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 684);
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
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(311, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(215, 684);
            this.panel2.TabIndex = 1;
            // 
            // maintenanceInterchange1
            // 
            this.maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Right;
            this.maintenanceInterchange1.Location = new System.Drawing.Point(0, 0);
            this.maintenanceInterchange1.Name = "maintenanceInterchange1";
            this.maintenanceInterchange1.Size = new System.Drawing.Size(215, 684);
            this.maintenanceInterchange1.TabIndex = 0;
            // 
            // lblUserDisplayCode
            // 
            this.lblUserDisplayCode.AutoSize = true;
            this.lblUserDisplayCode.Location = new System.Drawing.Point(9, 48);
            this.lblUserDisplayCode.Name = "lblUserDisplayCode";
            this.lblUserDisplayCode.Size = new System.Drawing.Size(94, 13);
            this.lblUserDisplayCode.TabIndex = 0;
            this.lblUserDisplayCode.Text = "User Display Code";
            // 
            // lblValidationCode
            // 
            this.lblValidationCode.AutoSize = true;
            this.lblValidationCode.Location = new System.Drawing.Point(9, 73);
            this.lblValidationCode.Name = "lblValidationCode";
            this.lblValidationCode.Size = new System.Drawing.Size(81, 13);
            this.lblValidationCode.TabIndex = 2;
            this.lblValidationCode.Text = "Validation Code";
            // 
            // lblDefaultDescription
            // 
            this.lblDefaultDescription.AutoSize = true;
            this.lblDefaultDescription.Location = new System.Drawing.Point(9, 123);
            this.lblDefaultDescription.Name = "lblDefaultDescription";
            this.lblDefaultDescription.Size = new System.Drawing.Size(97, 13);
            this.lblDefaultDescription.TabIndex = 6;
            this.lblDefaultDescription.Text = "Default Description";
            // 
            // lblUserDescription
            // 
            this.lblUserDescription.AutoSize = true;
            this.lblUserDescription.Location = new System.Drawing.Point(9, 98);
            this.lblUserDescription.Name = "lblUserDescription";
            this.lblUserDescription.Size = new System.Drawing.Size(85, 13);
            this.lblUserDescription.TabIndex = 4;
            this.lblUserDescription.Text = "User Description";
            // 
            // lblLookUpNote
            // 
            this.lblLookUpNote.AutoSize = true;
            this.lblLookUpNote.Location = new System.Drawing.Point(9, 148);
            this.lblLookUpNote.Name = "lblLookUpNote";
            this.lblLookUpNote.Size = new System.Drawing.Size(74, 13);
            this.lblLookUpNote.TabIndex = 8;
            this.lblLookUpNote.Text = "Look Up Note";
            // 
            // lblValidFrom
            // 
            this.lblValidFrom.AutoSize = true;
            this.lblValidFrom.Location = new System.Drawing.Point(9, 173);
            this.lblValidFrom.Name = "lblValidFrom";
            this.lblValidFrom.Size = new System.Drawing.Size(56, 13);
            this.lblValidFrom.TabIndex = 10;
            this.lblValidFrom.Text = "Valid From";
            // 
            // lblValidTo
            // 
            this.lblValidTo.AutoSize = true;
            this.lblValidTo.Location = new System.Drawing.Point(9, 198);
            this.lblValidTo.Name = "lblValidTo";
            this.lblValidTo.Size = new System.Drawing.Size(46, 13);
            this.lblValidTo.TabIndex = 12;
            this.lblValidTo.Text = "Valid To";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.mibDOSE_PER_FRACTION_MAX);
            this.panel1.Controls.Add(this.lblDOSE_PER_FRACTION_MAX);
            this.panel1.Controls.Add(this.mibDOSE_PER_FRACTION_MIN);
            this.panel1.Controls.Add(this.lblDOSE_PER_FRACTION_MIN);
            this.panel1.Controls.Add(this.mibDOSE_Gy_PER_FRACTION);
            this.panel1.Controls.Add(this.lblDOSE_Gy_PER_FRACTION);
            this.panel1.Controls.Add(this.mibNUMBER_OF_FRACTIONS_MAX);
            this.panel1.Controls.Add(this.lblNUMBER_OF_FRACTIONS_MAX);
            this.panel1.Controls.Add(this.mibNUMBER_OF_FRACTIONS_MIN);
            this.panel1.Controls.Add(this.lblNUMBER_OF_FRACTIONS_MIN);
            this.panel1.Controls.Add(this.mibFRACTIONATION);
            this.panel1.Controls.Add(this.lblFRACTIONATION);
            this.panel1.Controls.Add(this.mibDOSE_MAX);
            this.panel1.Controls.Add(this.lblDOSE_MAX);
            this.panel1.Controls.Add(this.mibDOSE_MIN);
            this.panel1.Controls.Add(this.lblDOSE_MIN);
            this.panel1.Controls.Add(this.mibDOSE_Gy);
            this.panel1.Controls.Add(this.lblDOSE_Gy);
            this.panel1.Controls.Add(this.mibRT_CLINICAL_PRTC_GRP);
            this.panel1.Controls.Add(this.lblRT_CLINICAL_PRTC_GRP);
            this.panel1.Controls.Add(this.mibInterfaceOut);
            this.panel1.Controls.Add(this.lblInterfaceOut);
            this.panel1.Controls.Add(this.wbtnProfileLinks);
            this.panel1.Controls.Add(this.mibINTENT);
            this.panel1.Controls.Add(this.lblINTENT);
            this.panel1.Controls.Add(this.mibModality);
            this.panel1.Controls.Add(this.lblModality);
            this.panel1.Controls.Add(this.mibRT_CLINICAL_PRTC_SUB_GRP);
            this.panel1.Controls.Add(this.lblRT_CLINICAL_PRTC_SUB_GRP);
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
            this.panel1.Size = new System.Drawing.Size(308, 684);
            this.panel1.TabIndex = 0;
            // 
            // mibDOSE_Gy
            // 
            this.mibDOSE_Gy.BackColor = System.Drawing.SystemColors.Window;
            this.mibDOSE_Gy.InputText = "";
            this.mibDOSE_Gy.Location = new System.Drawing.Point(127, 319);
            this.mibDOSE_Gy.MaintenanceInputProperty = null;
            this.mibDOSE_Gy.MaxLength = 0;
            this.mibDOSE_Gy.Name = "mibDOSE_Gy";
            this.mibDOSE_Gy.Size = new System.Drawing.Size(159, 20);
            this.mibDOSE_Gy.TabIndex = 23;
            this.mibDOSE_Gy.TagText = "";
            // 
            // lblDOSE_Gy
            // 
            this.lblDOSE_Gy.AutoSize = true;
            this.lblDOSE_Gy.Location = new System.Drawing.Point(9, 323);
            this.lblDOSE_Gy.Name = "lblDOSE_Gy";
            this.lblDOSE_Gy.Size = new System.Drawing.Size(51, 13);
            this.lblDOSE_Gy.TabIndex = 22;
            this.lblDOSE_Gy.Text = "Dose(Gy)";
            // 
            // mibRT_CLINICAL_PRTC_GRP
            // 
            this.mibRT_CLINICAL_PRTC_GRP.BackColor = System.Drawing.SystemColors.Window;
            this.mibRT_CLINICAL_PRTC_GRP.InputText = "";
            this.mibRT_CLINICAL_PRTC_GRP.Location = new System.Drawing.Point(127, 219);
            this.mibRT_CLINICAL_PRTC_GRP.MaintenanceInputProperty = null;
            this.mibRT_CLINICAL_PRTC_GRP.MaxLength = 0;
            this.mibRT_CLINICAL_PRTC_GRP.Name = "mibRT_CLINICAL_PRTC_GRP";
            this.mibRT_CLINICAL_PRTC_GRP.Size = new System.Drawing.Size(159, 20);
            this.mibRT_CLINICAL_PRTC_GRP.TabIndex = 15;
            this.mibRT_CLINICAL_PRTC_GRP.TagText = "";
            // 
            // lblRT_CLINICAL_PRTC_GRP
            // 
            this.lblRT_CLINICAL_PRTC_GRP.AutoSize = true;
            this.lblRT_CLINICAL_PRTC_GRP.Location = new System.Drawing.Point(9, 223);
            this.lblRT_CLINICAL_PRTC_GRP.Name = "lblRT_CLINICAL_PRTC_GRP";
            this.lblRT_CLINICAL_PRTC_GRP.Size = new System.Drawing.Size(112, 13);
            this.lblRT_CLINICAL_PRTC_GRP.TabIndex = 14;
            this.lblRT_CLINICAL_PRTC_GRP.Text = "CLINICAL PRTC GRP";
            // 
            // mibInterfaceOut
            // 
            this.mibInterfaceOut.BackColor = System.Drawing.SystemColors.Window;
            this.mibInterfaceOut.InputText = "";
            this.mibInterfaceOut.Location = new System.Drawing.Point(127, 556);
            this.mibInterfaceOut.MaintenanceInputProperty = null;
            this.mibInterfaceOut.MaxLength = 0;
            this.mibInterfaceOut.Name = "mibInterfaceOut";
            this.mibInterfaceOut.Size = new System.Drawing.Size(159, 20);
            this.mibInterfaceOut.TabIndex = 25;
            this.mibInterfaceOut.TagText = "";
            // 
            // lblInterfaceOut
            // 
            this.lblInterfaceOut.AutoSize = true;
            this.lblInterfaceOut.Location = new System.Drawing.Point(9, 560);
            this.lblInterfaceOut.Name = "lblInterfaceOut";
            this.lblInterfaceOut.Size = new System.Drawing.Size(69, 13);
            this.lblInterfaceOut.TabIndex = 24;
            this.lblInterfaceOut.Text = "Interface Out";
            // 
            // wbtnProfileLinks
            // 
            this.wbtnProfileLinks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wbtnProfileLinks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wbtnProfileLinks.Image = ((System.Drawing.Image)(resources.GetObject("wbtnProfileLinks.Image")));
            this.wbtnProfileLinks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wbtnProfileLinks.Location = new System.Drawing.Point(164, 3);
            this.wbtnProfileLinks.Margins = new Xceed.Editors.Margins(5, 12, 0, 5);
            this.wbtnProfileLinks.Name = "wbtnProfileLinks";
            this.wbtnProfileLinks.Size = new System.Drawing.Size(122, 35);
            this.wbtnProfileLinks.TabIndex = 22;
            this.wbtnProfileLinks.Text = "Profile Links";
            this.wbtnProfileLinks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mibINTENT
            // 
            this.mibINTENT.BackColor = System.Drawing.SystemColors.Window;
            this.mibINTENT.InputText = "";
            this.mibINTENT.Location = new System.Drawing.Point(127, 294);
            this.mibINTENT.MaintenanceInputProperty = null;
            this.mibINTENT.MaxLength = 0;
            this.mibINTENT.Name = "mibINTENT";
            this.mibINTENT.Size = new System.Drawing.Size(159, 20);
            this.mibINTENT.TabIndex = 21;
            this.mibINTENT.TagText = "";
            // 
            // lblINTENT
            // 
            this.lblINTENT.AutoSize = true;
            this.lblINTENT.Location = new System.Drawing.Point(9, 298);
            this.lblINTENT.Name = "lblINTENT";
            this.lblINTENT.Size = new System.Drawing.Size(34, 13);
            this.lblINTENT.TabIndex = 20;
            this.lblINTENT.Text = "Intent";
            // 
            // mibModality
            // 
            this.mibModality.BackColor = System.Drawing.SystemColors.Window;
            this.mibModality.InputText = "";
            this.mibModality.Location = new System.Drawing.Point(127, 269);
            this.mibModality.MaintenanceInputProperty = null;
            this.mibModality.MaxLength = 0;
            this.mibModality.Name = "mibModality";
            this.mibModality.Size = new System.Drawing.Size(159, 20);
            this.mibModality.TabIndex = 19;
            this.mibModality.TagText = "";
            // 
            // lblModality
            // 
            this.lblModality.AutoSize = true;
            this.lblModality.Location = new System.Drawing.Point(9, 273);
            this.lblModality.Name = "lblModality";
            this.lblModality.Size = new System.Drawing.Size(46, 13);
            this.lblModality.TabIndex = 18;
            this.lblModality.Text = "Modality";
            // 
            // mibRT_CLINICAL_PRTC_SUB_GRP
            // 
            this.mibRT_CLINICAL_PRTC_SUB_GRP.BackColor = System.Drawing.SystemColors.Window;
            this.mibRT_CLINICAL_PRTC_SUB_GRP.InputText = "";
            this.mibRT_CLINICAL_PRTC_SUB_GRP.Location = new System.Drawing.Point(127, 244);
            this.mibRT_CLINICAL_PRTC_SUB_GRP.MaintenanceInputProperty = null;
            this.mibRT_CLINICAL_PRTC_SUB_GRP.MaxLength = 0;
            this.mibRT_CLINICAL_PRTC_SUB_GRP.Name = "mibRT_CLINICAL_PRTC_SUB_GRP";
            this.mibRT_CLINICAL_PRTC_SUB_GRP.Size = new System.Drawing.Size(159, 20);
            this.mibRT_CLINICAL_PRTC_SUB_GRP.TabIndex = 17;
            this.mibRT_CLINICAL_PRTC_SUB_GRP.TagText = "";
            // 
            // lblRT_CLINICAL_PRTC_SUB_GRP
            // 
            this.lblRT_CLINICAL_PRTC_SUB_GRP.AutoSize = true;
            this.lblRT_CLINICAL_PRTC_SUB_GRP.Location = new System.Drawing.Point(9, 248);
            this.lblRT_CLINICAL_PRTC_SUB_GRP.Name = "lblRT_CLINICAL_PRTC_SUB_GRP";
            this.lblRT_CLINICAL_PRTC_SUB_GRP.Size = new System.Drawing.Size(87, 13);
            this.lblRT_CLINICAL_PRTC_SUB_GRP.TabIndex = 16;
            this.lblRT_CLINICAL_PRTC_SUB_GRP.Text = "PRTC SUB GRP";
            // 
            // mibValidTo
            // 
            this.mibValidTo.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidTo.InputText = "";
            this.mibValidTo.Location = new System.Drawing.Point(127, 194);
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
            this.mibValidFrom.Location = new System.Drawing.Point(127, 169);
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
            this.mibLookUpNote.Location = new System.Drawing.Point(127, 144);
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
            this.mibDefaultDescription.Location = new System.Drawing.Point(127, 119);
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
            this.mibUserDescription.Location = new System.Drawing.Point(127, 94);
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
            this.mibValidationCode.Location = new System.Drawing.Point(127, 69);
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
            this.mibUserDisplayCode.Location = new System.Drawing.Point(127, 44);
            this.mibUserDisplayCode.MaintenanceInputProperty = null;
            this.mibUserDisplayCode.MaxLength = 0;
            this.mibUserDisplayCode.Name = "mibUserDisplayCode";
            this.mibUserDisplayCode.Size = new System.Drawing.Size(159, 20);
            this.mibUserDisplayCode.TabIndex = 1;
            this.mibUserDisplayCode.TagText = "";
            // 
            // mibDOSE_MIN
            // 
            this.mibDOSE_MIN.BackColor = System.Drawing.SystemColors.Window;
            this.mibDOSE_MIN.InputText = "";
            this.mibDOSE_MIN.Location = new System.Drawing.Point(127, 345);
            this.mibDOSE_MIN.MaintenanceInputProperty = null;
            this.mibDOSE_MIN.MaxLength = 0;
            this.mibDOSE_MIN.Name = "mibDOSE_MIN";
            this.mibDOSE_MIN.Size = new System.Drawing.Size(159, 20);
            this.mibDOSE_MIN.TabIndex = 27;
            this.mibDOSE_MIN.TagText = "";
            // 
            // lblDOSE_MIN
            // 
            this.lblDOSE_MIN.AutoSize = true;
            this.lblDOSE_MIN.Location = new System.Drawing.Point(9, 349);
            this.lblDOSE_MIN.Name = "lblDOSE_MIN";
            this.lblDOSE_MIN.Size = new System.Drawing.Size(55, 13);
            this.lblDOSE_MIN.TabIndex = 26;
            this.lblDOSE_MIN.Text = "Dose MIN";
            // 
            // mibDOSE_MAX
            // 
            this.mibDOSE_MAX.BackColor = System.Drawing.SystemColors.Window;
            this.mibDOSE_MAX.InputText = "";
            this.mibDOSE_MAX.Location = new System.Drawing.Point(127, 371);
            this.mibDOSE_MAX.MaintenanceInputProperty = null;
            this.mibDOSE_MAX.MaxLength = 0;
            this.mibDOSE_MAX.Name = "mibDOSE_MAX";
            this.mibDOSE_MAX.Size = new System.Drawing.Size(159, 20);
            this.mibDOSE_MAX.TabIndex = 29;
            this.mibDOSE_MAX.TagText = "";
            // 
            // lblDOSE_MAX
            // 
            this.lblDOSE_MAX.AutoSize = true;
            this.lblDOSE_MAX.Location = new System.Drawing.Point(9, 375);
            this.lblDOSE_MAX.Name = "lblDOSE_MAX";
            this.lblDOSE_MAX.Size = new System.Drawing.Size(58, 13);
            this.lblDOSE_MAX.TabIndex = 28;
            this.lblDOSE_MAX.Text = "Dose MAX";
            // 
            // mibFRACTIONATION
            // 
            this.mibFRACTIONATION.BackColor = System.Drawing.SystemColors.Window;
            this.mibFRACTIONATION.InputText = "";
            this.mibFRACTIONATION.Location = new System.Drawing.Point(127, 397);
            this.mibFRACTIONATION.MaintenanceInputProperty = null;
            this.mibFRACTIONATION.MaxLength = 0;
            this.mibFRACTIONATION.Name = "mibFRACTIONATION";
            this.mibFRACTIONATION.Size = new System.Drawing.Size(159, 20);
            this.mibFRACTIONATION.TabIndex = 31;
            this.mibFRACTIONATION.TagText = "";
            // 
            // lblFRACTIONATION
            // 
            this.lblFRACTIONATION.AutoSize = true;
            this.lblFRACTIONATION.Location = new System.Drawing.Point(9, 401);
            this.lblFRACTIONATION.Name = "lblFRACTIONATION";
            this.lblFRACTIONATION.Size = new System.Drawing.Size(68, 13);
            this.lblFRACTIONATION.TabIndex = 30;
            this.lblFRACTIONATION.Text = "Fractionation";
            // 
            // mibNUMBER_OF_FRACTIONS_MIN
            // 
            this.mibNUMBER_OF_FRACTIONS_MIN.BackColor = System.Drawing.SystemColors.Window;
            this.mibNUMBER_OF_FRACTIONS_MIN.InputText = "";
            this.mibNUMBER_OF_FRACTIONS_MIN.Location = new System.Drawing.Point(127, 426);
            this.mibNUMBER_OF_FRACTIONS_MIN.MaintenanceInputProperty = null;
            this.mibNUMBER_OF_FRACTIONS_MIN.MaxLength = 0;
            this.mibNUMBER_OF_FRACTIONS_MIN.Name = "mibNUMBER_OF_FRACTIONS_MIN";
            this.mibNUMBER_OF_FRACTIONS_MIN.Size = new System.Drawing.Size(159, 20);
            this.mibNUMBER_OF_FRACTIONS_MIN.TabIndex = 33;
            this.mibNUMBER_OF_FRACTIONS_MIN.TagText = "";
            // 
            // lblNUMBER_OF_FRACTIONS_MIN
            // 
            this.lblNUMBER_OF_FRACTIONS_MIN.AutoSize = true;
            this.lblNUMBER_OF_FRACTIONS_MIN.Location = new System.Drawing.Point(9, 430);
            this.lblNUMBER_OF_FRACTIONS_MIN.Name = "lblNUMBER_OF_FRACTIONS_MIN";
            this.lblNUMBER_OF_FRACTIONS_MIN.Size = new System.Drawing.Size(68, 13);
            this.lblNUMBER_OF_FRACTIONS_MIN.TabIndex = 32;
            this.lblNUMBER_OF_FRACTIONS_MIN.Text = "Fraction MIN";
            // 
            // mibNUMBER_OF_FRACTIONS_MAX
            // 
            this.mibNUMBER_OF_FRACTIONS_MAX.BackColor = System.Drawing.SystemColors.Window;
            this.mibNUMBER_OF_FRACTIONS_MAX.InputText = "";
            this.mibNUMBER_OF_FRACTIONS_MAX.Location = new System.Drawing.Point(127, 452);
            this.mibNUMBER_OF_FRACTIONS_MAX.MaintenanceInputProperty = null;
            this.mibNUMBER_OF_FRACTIONS_MAX.MaxLength = 0;
            this.mibNUMBER_OF_FRACTIONS_MAX.Name = "mibNUMBER_OF_FRACTIONS_MAX";
            this.mibNUMBER_OF_FRACTIONS_MAX.Size = new System.Drawing.Size(159, 20);
            this.mibNUMBER_OF_FRACTIONS_MAX.TabIndex = 35;
            this.mibNUMBER_OF_FRACTIONS_MAX.TagText = "";
            // 
            // lblNUMBER_OF_FRACTIONS_MAX
            // 
            this.lblNUMBER_OF_FRACTIONS_MAX.AutoSize = true;
            this.lblNUMBER_OF_FRACTIONS_MAX.Location = new System.Drawing.Point(9, 456);
            this.lblNUMBER_OF_FRACTIONS_MAX.Name = "lblNUMBER_OF_FRACTIONS_MAX";
            this.lblNUMBER_OF_FRACTIONS_MAX.Size = new System.Drawing.Size(71, 13);
            this.lblNUMBER_OF_FRACTIONS_MAX.TabIndex = 34;
            this.lblNUMBER_OF_FRACTIONS_MAX.Text = "Fraction MAX";
            // 
            // mibDOSE_Gy_PER_FRACTION
            // 
            this.mibDOSE_Gy_PER_FRACTION.BackColor = System.Drawing.SystemColors.Window;
            this.mibDOSE_Gy_PER_FRACTION.InputText = "";
            this.mibDOSE_Gy_PER_FRACTION.Location = new System.Drawing.Point(127, 478);
            this.mibDOSE_Gy_PER_FRACTION.MaintenanceInputProperty = null;
            this.mibDOSE_Gy_PER_FRACTION.MaxLength = 0;
            this.mibDOSE_Gy_PER_FRACTION.Name = "mibDOSE_Gy_PER_FRACTION";
            this.mibDOSE_Gy_PER_FRACTION.Size = new System.Drawing.Size(159, 20);
            this.mibDOSE_Gy_PER_FRACTION.TabIndex = 37;
            this.mibDOSE_Gy_PER_FRACTION.TagText = "";
            // 
            // lblDOSE_Gy_PER_FRACTION
            // 
            this.lblDOSE_Gy_PER_FRACTION.AutoSize = true;
            this.lblDOSE_Gy_PER_FRACTION.Location = new System.Drawing.Point(9, 482);
            this.lblDOSE_Gy_PER_FRACTION.Name = "lblDOSE_Gy_PER_FRACTION";
            this.lblDOSE_Gy_PER_FRACTION.Size = new System.Drawing.Size(108, 13);
            this.lblDOSE_Gy_PER_FRACTION.TabIndex = 36;
            this.lblDOSE_Gy_PER_FRACTION.Text = "Dose(Gy)Per Fraction";
            // 
            // mibDOSE_PER_FRACTION_MIN
            // 
            this.mibDOSE_PER_FRACTION_MIN.BackColor = System.Drawing.SystemColors.Window;
            this.mibDOSE_PER_FRACTION_MIN.InputText = "";
            this.mibDOSE_PER_FRACTION_MIN.Location = new System.Drawing.Point(127, 504);
            this.mibDOSE_PER_FRACTION_MIN.MaintenanceInputProperty = null;
            this.mibDOSE_PER_FRACTION_MIN.MaxLength = 0;
            this.mibDOSE_PER_FRACTION_MIN.Name = "mibDOSE_PER_FRACTION_MIN";
            this.mibDOSE_PER_FRACTION_MIN.Size = new System.Drawing.Size(159, 20);
            this.mibDOSE_PER_FRACTION_MIN.TabIndex = 39;
            this.mibDOSE_PER_FRACTION_MIN.TagText = "";
            // 
            // lblDOSE_PER_FRACTION_MIN
            // 
            this.lblDOSE_PER_FRACTION_MIN.AutoSize = true;
            this.lblDOSE_PER_FRACTION_MIN.Location = new System.Drawing.Point(9, 508);
            this.lblDOSE_PER_FRACTION_MIN.Name = "lblDOSE_PER_FRACTION_MIN";
            this.lblDOSE_PER_FRACTION_MIN.Size = new System.Drawing.Size(115, 13);
            this.lblDOSE_PER_FRACTION_MIN.TabIndex = 38;
            this.lblDOSE_PER_FRACTION_MIN.Text = "Dose Per Fraction MIN";
            // 
            // mibDOSE_PER_FRACTION_MAX
            // 
            this.mibDOSE_PER_FRACTION_MAX.BackColor = System.Drawing.SystemColors.Window;
            this.mibDOSE_PER_FRACTION_MAX.InputText = "";
            this.mibDOSE_PER_FRACTION_MAX.Location = new System.Drawing.Point(127, 530);
            this.mibDOSE_PER_FRACTION_MAX.MaintenanceInputProperty = null;
            this.mibDOSE_PER_FRACTION_MAX.MaxLength = 0;
            this.mibDOSE_PER_FRACTION_MAX.Name = "mibDOSE_PER_FRACTION_MAX";
            this.mibDOSE_PER_FRACTION_MAX.Size = new System.Drawing.Size(159, 20);
            this.mibDOSE_PER_FRACTION_MAX.TabIndex = 41;
            this.mibDOSE_PER_FRACTION_MAX.TagText = "";
            // 
            // lblDOSE_PER_FRACTION_MAX
            // 
            this.lblDOSE_PER_FRACTION_MAX.AutoSize = true;
            this.lblDOSE_PER_FRACTION_MAX.Location = new System.Drawing.Point(9, 534);
            this.lblDOSE_PER_FRACTION_MAX.Name = "lblDOSE_PER_FRACTION_MAX";
            this.lblDOSE_PER_FRACTION_MAX.Size = new System.Drawing.Size(118, 13);
            this.lblDOSE_PER_FRACTION_MAX.TabIndex = 40;
            this.lblDOSE_PER_FRACTION_MAX.Text = "Dose Per Fraction MAX";
            // 
            // MaintLookUpCCRTProtocol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Name = "MaintLookUpCCRTProtocol";
            this.Size = new System.Drawing.Size(526, 684);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
