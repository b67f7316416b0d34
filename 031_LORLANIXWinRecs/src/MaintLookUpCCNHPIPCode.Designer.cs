using System;
using System.Windows.Forms;
using Xceed.Editors;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// This is the code for the Maintenance User Control
	/// </summary>
	public class MaintLookUpCCNHPIPCode : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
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
		private MaintenanceInputBox mibMaxDoesPF;
		private System.Windows.Forms.Label lblMaxDoesPF;
		private MaintenanceInputBox mibDurationUnit;
		private System.Windows.Forms.Label lblDurationUnit;
		private MaintenanceInputBox mibUsageCD;
		private System.Windows.Forms.Label lblUsageCD;
		private Xceed.Editors.WinButton wbtnProfileLinks;
		private MaintenanceInputBox mibInterfaceOut;
		private System.Windows.Forms.Label lblInterfaceOut;
		private MaintenanceInputBox mibActiveStatus;
		private System.Windows.Forms.Label lblActiveStatus;
		private MaintenanceInputBox mibActiveType;
		private System.Windows.Forms.Label lblActiveType;

        public MaintLookUpCCNHPIPCode(IMaintenanceElements maintenanceElements) 
		{
			InitializeComponent();
			MaintenanceElements = maintenanceElements;
			Build();
			cFetchLookUpLayout.Execute(324L, MaintenanceElements.MaintenanceWorkAreaTypeAttributes);

			mibUserDisplayCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibValidationCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibUserDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibDefaultDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibLookUpNote.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibValidFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibValidTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibActiveType.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibDurationUnit.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibMaxDoesPF.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibUsageCD.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibActiveStatus.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibInterfaceOut.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

			mibUserDisplayCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDisplayCode_MaintenanceInputValueChanged);
			mibValidationCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibValidationCode_MaintenanceInputValueChanged);
			mibUserDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDescription_MaintenanceInputValueChanged);
			mibDefaultDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibLookUpNote.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibValidFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibValidTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibActiveType.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibDurationUnit.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibMaxDoesPF.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibUsageCD.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibActiveStatus.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibInterfaceOut.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);

			maintenanceInterchange1.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent(maintenanceInterchange1_MaintenanceMultipleListChanged);
			wbtnProfileLinks.Click += new EventHandler(wbtnProfileLinks_Click);

        }

		private IMaintenanceElements MaintenanceElements { get; set; }

		/// <summary>
		/// Do any initial display and data connects
		/// </summary>
		private void Build()
		{
			VisibleProgressBar = false;
			VisibleMessageView = false;
			VisibleStatusBar = true;

			mibUserDisplayCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibUserDisplayCode.MaxLength = 50;
			mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibValidationCode.MaxLength = 4;
			mibUserDescription.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibUserDescription.MaxLength = 255;
			mibDefaultDescription.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibDefaultDescription.MaxLength = 255;
			mibLookUpNote.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibLookUpNote.MaxLength = 255;
			mibValidFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
			mibValidTo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
			mibInterfaceOut.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibInterfaceOut.MaxLength = 50;
			mibActiveType.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 50, "", ""));
			mibActiveType.MaxLength = 10;
			mibDurationUnit.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Numeric, eMaintenanceComboDisplay.UserDescription, 5, "", ""));
			mibMaxDoesPF.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 50, "", ""));
			mibMaxDoesPF.MaxLength = 10;
			mibUsageCD.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 50, "", ""));
			mibUsageCD.MaxLength = 10;
			mibActiveStatus.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 50, "", ""));
			mibActiveStatus.MaxLength = 10;

		}

        private void FillInterfaceValue()
        {
			maintenanceInterchange1.Build(MaintenanceElements);
		}

		private void KeepInterfaceValue()
        {
			maintenanceInterchange1.Keep();
			maintenanceInterchange1.EnableControl(false);
		}

		private bool Release()
		{
			Keep();
			return true;
		}

		private void Fill()
		{
			cClearXceedControls.Execute(this.Controls);

			mibUserDisplayCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
			mibValidationCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];
			mibUserDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
			mibDefaultDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
			mibLookUpNote.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
			mibValidFrom.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
			mibValidTo.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
			mibInterfaceOut.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]];
			mibActiveType.InputText = MaintenanceElements["NHPIP_ACT_TYPE"];
			mibDurationUnit.InputText = MaintenanceElements["NHPIP_DURATION_UNIT"];
			mibMaxDoesPF.InputText = MaintenanceElements["NHPIP_MAX_DOES_PF"];
			mibUsageCD.InputText = MaintenanceElements["NHPIP_USAGE_CD"];
			mibActiveStatus.InputText = MaintenanceElements["NHPIP_ACTIVE_STATUS"];

			FillInterfaceValue();
			cSetXceedControlsRecordState.Execute(this.Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);
			if ((MaintenanceElements.RecordState != eMaintRecordState.New) && (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder))
			{
				mibValidationCode.EnableControl(false);
				mibDefaultDescription.EnableControl(false);
			}

			IsUpdated = false;
		}

		private void New() 
		{
			cClearXceedControls.Execute(this.Controls);
			maintenanceInterchange1.Clear();
			maintenanceInterchange1.EnableControl(true);
			cSetXceedControlsRecordState.Execute(this.Controls, true);
		}

		private void Edit()
		{

			maintenanceInterchange1.EnableControl(true);
			maintenanceInterchange1.EnableValue(true);
			cSetXceedControlsRecordState.Execute(this.Controls, true);

			if (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
			{
				mibValidationCode.EnableControl(false);
				mibDefaultDescription.EnableControl(false);
			}

		}

		private bool Keep()
		{

			MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]] = mibUserDisplayCode.InputText;
			MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]] = mibValidationCode.InputText;
			MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]] = mibUserDescription.InputText;
			MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]] = mibDefaultDescription.InputText;
			MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]] = mibLookUpNote.InputText;
			MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]] = mibValidFrom.InputText;
			MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]] = mibValidTo.InputText;
			MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]] = mibInterfaceOut.InputText;
			MaintenanceElements["NHPIP_ACT_TYPE"] = mibActiveType.InputText;
			MaintenanceElements["NHPIP_DURATION_UNIT"] = mibDurationUnit.InputText;
			MaintenanceElements["NHPIP_MAX_DOES_PF"] = mibMaxDoesPF.InputText;
			MaintenanceElements["NHPIP_USAGE_CD"] = mibUsageCD.InputText;
			MaintenanceElements["NHPIP_ACTIVE_STATUS"] = mibActiveStatus.InputText;

			if ((MaintenanceElements.RecordState == eMaintRecordState.New) && (cDefaultInterfaceValue.Execute(MaintenanceElements, mibUserDisplayCode.InputText)))
				maintenanceInterchange1.Build(MaintenanceElements);
			KeepInterfaceValue();
				
			return true;
		}
		private void Cancel()
		{
			Fill();
		}

		public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
		{
			switch (maintenanceAction)
			{
				case eMaintenanceAction.Release:
					return Release();

				case eMaintenanceAction.Fill:
					Fill();
					break;

				case eMaintenanceAction.New:
					New();
					break;

				case eMaintenanceAction.Edit:
					Edit();
					break;

				case eMaintenanceAction.Keep:
					return Keep();

				case eMaintenanceAction.Cancel:
					Cancel();
					break;

				case eMaintenanceAction.Print:
					cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "LookUp", null);
					break;

				case eMaintenanceAction.Verify:
					return true;
			}

			return false;
		}

		protected override bool ProcessKeyPreview(ref Message m)
		{
			if ((m.Msg == (int)Msgs.WM_KEYDOWN) && ((int)m.WParam == (int)System.Windows.Forms.Keys.Enter))
				this.ProcessTabKey(true);
			return base.ProcessKeyPreview(ref m);
		}

		private void maintenanceInterchange1_MaintenanceMultipleListChanged()
		{
			IsUpdated = true;
		}

        #region Maintenance Input Change Events

		private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
		{
			OnMaintenanceFieldFocus(maintenanceInputBox);
		}
		private void MaintenanceInputValueChanged_EventHandler(string value)
		{
			IsUpdated = true;
		}

		private void mibRegionLink_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
		}

		private void mibUserDisplayCode_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;

			if (MaintenanceElements["ValidateCode"].Length == 0)
				mibValidationCode.InputText = mibUserDisplayCode.InputText;

			if (MaintenanceElements["InterfaceOut"].Length == 0)
				mibInterfaceOut.InputText = mibUserDisplayCode.InputText;
		}

		private void mibValidationCode_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
			mibValidationCode.InputText = mibValidationCode.InputText.ToUpper();
		}

		private void mibUserDescription_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;

			if (MaintenanceElements["ValidateDescription"].Length == 0)
				mibDefaultDescription.InputText = mibUserDescription.InputText;
		}


        #endregion

        private void wbtnProfileLinks_Click(object sender, EventArgs e)
        {
            cShowMaintenanceProfileLinks.Execute(MaintenanceElements);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

        #region Designer Code

        private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintLookUpCCNHPIPCode));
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
            this.mibInterfaceOut = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblInterfaceOut = new System.Windows.Forms.Label();
            this.wbtnProfileLinks = new Xceed.Editors.WinButton();
            this.mibUsageCD = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblUsageCD = new System.Windows.Forms.Label();
            this.mibMaxDoesPF = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblMaxDoesPF = new System.Windows.Forms.Label();
            this.mibDurationUnit = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblDurationUnit = new System.Windows.Forms.Label();
            this.mibValidTo = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibValidFrom = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibLookUpNote = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibDefaultDescription = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibUserDescription = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibValidationCode = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibUserDisplayCode = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibActiveType = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblActiveType = new System.Windows.Forms.Label();
            this.mibActiveStatus = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblActiveStatus = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(308, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 400);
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
            this.panel2.Size = new System.Drawing.Size(215, 400);
            this.panel2.TabIndex = 1;
            // 
            // maintenanceInterchange1
            // 
            this.maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Right;
            this.maintenanceInterchange1.Location = new System.Drawing.Point(0, 0);
            this.maintenanceInterchange1.Name = "maintenanceInterchange1";
            this.maintenanceInterchange1.Size = new System.Drawing.Size(215, 400);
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
            this.panel1.Controls.Add(this.mibActiveStatus);
            this.panel1.Controls.Add(this.lblActiveStatus);
            this.panel1.Controls.Add(this.mibActiveType);
            this.panel1.Controls.Add(this.lblActiveType);
            this.panel1.Controls.Add(this.mibInterfaceOut);
            this.panel1.Controls.Add(this.lblInterfaceOut);
            this.panel1.Controls.Add(this.wbtnProfileLinks);
            this.panel1.Controls.Add(this.mibUsageCD);
            this.panel1.Controls.Add(this.lblUsageCD);
            this.panel1.Controls.Add(this.mibMaxDoesPF);
            this.panel1.Controls.Add(this.lblMaxDoesPF);
            this.panel1.Controls.Add(this.mibDurationUnit);
            this.panel1.Controls.Add(this.lblDurationUnit);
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
            this.panel1.Size = new System.Drawing.Size(308, 400);
            this.panel1.TabIndex = 0;
            // 
            // mibInterfaceOut
            // 
            this.mibInterfaceOut.BackColor = System.Drawing.SystemColors.Window;
            this.mibInterfaceOut.InputText = "";
            this.mibInterfaceOut.Location = new System.Drawing.Point(127, 344);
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
            this.lblInterfaceOut.Location = new System.Drawing.Point(9, 348);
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
            // mibUsageCD
            // 
            this.mibUsageCD.BackColor = System.Drawing.SystemColors.Window;
            this.mibUsageCD.InputText = "";
            this.mibUsageCD.Location = new System.Drawing.Point(127, 294);
            this.mibUsageCD.MaintenanceInputProperty = null;
            this.mibUsageCD.MaxLength = 0;
            this.mibUsageCD.Name = "mibUsageCD";
            this.mibUsageCD.Size = new System.Drawing.Size(159, 20);
            this.mibUsageCD.TabIndex = 21;
            this.mibUsageCD.TagText = "";
            // 
            // lblUsageCD
            // 
            this.lblUsageCD.AutoSize = true;
            this.lblUsageCD.Location = new System.Drawing.Point(9, 298);
            this.lblUsageCD.Name = "lblUsageCD";
            this.lblUsageCD.Size = new System.Drawing.Size(56, 13);
            this.lblUsageCD.TabIndex = 20;
            this.lblUsageCD.Text = "Usage CD";
            // 
            // mibMaxDoesPF
            // 
            this.mibMaxDoesPF.BackColor = System.Drawing.SystemColors.Window;
            this.mibMaxDoesPF.InputText = "";
            this.mibMaxDoesPF.Location = new System.Drawing.Point(127, 269);
            this.mibMaxDoesPF.MaintenanceInputProperty = null;
            this.mibMaxDoesPF.MaxLength = 0;
            this.mibMaxDoesPF.Name = "mibMaxDoesPF";
            this.mibMaxDoesPF.Size = new System.Drawing.Size(159, 20);
            this.mibMaxDoesPF.TabIndex = 19;
            this.mibMaxDoesPF.TagText = "";
            // 
            // lblMaxDoesPF
            // 
            this.lblMaxDoesPF.AutoSize = true;
            this.lblMaxDoesPF.Location = new System.Drawing.Point(9, 273);
            this.lblMaxDoesPF.Name = "lblMaxDoesPF";
            this.lblMaxDoesPF.Size = new System.Drawing.Size(71, 13);
            this.lblMaxDoesPF.TabIndex = 18;
            this.lblMaxDoesPF.Text = "Max Does PF";
            // 
            // mibDurationUnit
            // 
            this.mibDurationUnit.BackColor = System.Drawing.SystemColors.Window;
            this.mibDurationUnit.InputText = "";
            this.mibDurationUnit.Location = new System.Drawing.Point(127, 244);
            this.mibDurationUnit.MaintenanceInputProperty = null;
            this.mibDurationUnit.MaxLength = 0;
            this.mibDurationUnit.Name = "mibDurationUnit";
            this.mibDurationUnit.Size = new System.Drawing.Size(159, 20);
            this.mibDurationUnit.TabIndex = 17;
            this.mibDurationUnit.TagText = "";
            // 
            // lblDurationUnit
            // 
            this.lblDurationUnit.AutoSize = true;
            this.lblDurationUnit.Location = new System.Drawing.Point(9, 248);
            this.lblDurationUnit.Name = "lblDurationUnit";
            this.lblDurationUnit.Size = new System.Drawing.Size(69, 13);
            this.lblDurationUnit.TabIndex = 16;
            this.lblDurationUnit.Text = "Duration Unit";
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
            // mibActiveType
            // 
            this.mibActiveType.BackColor = System.Drawing.SystemColors.Window;
            this.mibActiveType.InputText = "";
            this.mibActiveType.Location = new System.Drawing.Point(127, 219);
            this.mibActiveType.MaintenanceInputProperty = null;
            this.mibActiveType.MaxLength = 0;
            this.mibActiveType.Name = "mibActiveType";
            this.mibActiveType.Size = new System.Drawing.Size(159, 20);
            this.mibActiveType.TabIndex = 15;
            this.mibActiveType.TagText = "";
            // 
            // lblActiveType
            // 
            this.lblActiveType.AutoSize = true;
            this.lblActiveType.Location = new System.Drawing.Point(9, 223);
            this.lblActiveType.Name = "lblActiveType";
            this.lblActiveType.Size = new System.Drawing.Size(64, 13);
            this.lblActiveType.TabIndex = 14;
            this.lblActiveType.Text = "Active Type";
            // 
            // mibActiveStatus
            // 
            this.mibActiveStatus.BackColor = System.Drawing.SystemColors.Window;
            this.mibActiveStatus.InputText = "";
            this.mibActiveStatus.Location = new System.Drawing.Point(127, 319);
            this.mibActiveStatus.MaintenanceInputProperty = null;
            this.mibActiveStatus.MaxLength = 0;
            this.mibActiveStatus.Name = "mibActiveStatus";
            this.mibActiveStatus.Size = new System.Drawing.Size(159, 20);
            this.mibActiveStatus.TabIndex = 23;
            this.mibActiveStatus.TagText = "";
            // 
            // lblActiveStatus
            // 
            this.lblActiveStatus.AutoSize = true;
            this.lblActiveStatus.Location = new System.Drawing.Point(9, 323);
            this.lblActiveStatus.Name = "lblActiveStatus";
            this.lblActiveStatus.Size = new System.Drawing.Size(70, 13);
            this.lblActiveStatus.TabIndex = 22;
            this.lblActiveStatus.Text = "Active Status";
            // 
            // MaintLookUpCCNHPIPCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Name = "MaintLookUpCCNHPIPCode";
            this.Size = new System.Drawing.Size(526, 400);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
