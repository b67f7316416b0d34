/*
 * A Windows Forms maintenance panel for one lookup record that, beside the usual code, description
 * and validity fields, carries address, contact, location and priority fields and an interchange
 * list. The host drives it through ExecuteAction, which routes each action to a private method.
 * Fill copies values from the shared MaintenanceElements store into the input boxes, and Keep
 * writes them back through the same keys. Eight of those keys are column names read from the
 * work-area attributes, and eight are fixed strings. Change events from the boxes and the
 * interchange list set IsUpdated, and three of the boxes also copy or reshape values.
 * MaintenanceElements must be assigned before Build runs, and the constructor keeps that order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using LORLANIX.Common;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// The left panel holds the input boxes and the Profile Links button. A splitter separates it
	/// from the right panel, which the interchange control fills.
	/// </summary>
	public class MaintLookUpLOCBorrower : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
		private System.Windows.Forms.Splitter splitter1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imglStatus;
		private System.Windows.Forms.ImageList imglTrigger;
		private System.Windows.Forms.Panel panel2;
		private MaintenanceInterchange maintenanceInterchange1;
		private Label lblUserDisplayCode;
		private Label lblValidationCode;
		private Label lblDefaultDescription;
		private Label lblUserDescription;
		private Label lblLookUpNote;
		private Label lblValidFrom;
        private Label lblValidTo;
        private Panel panel1;
		private MaintenanceInputBox mibValidTo;
		private MaintenanceInputBox mibValidFrom;
		private MaintenanceInputBox mibLookUpNote;
		private MaintenanceInputBox mibDefaultDescription;
		private MaintenanceInputBox mibUserDescription;
		private MaintenanceInputBox mibValidationCode;
		private MaintenanceInputBox mibUserDisplayCode;
		private MaintenanceInputBox mibPostalCode;
		private Label lblPostalCode;
		private MaintenanceInputBox mibProvince;
		private Label lblProvince;
		private MaintenanceInputBox mibPhone;
		private Label lblPhone;
		private MaintenanceInputBox mibContact;
		private Label blbContact;
		private MaintenanceInputBox mibRequestPrority;
		private Label lblRequestPriority;
		private MaintenanceInputBox mibLocation;
		private Label lblLocation;
		private MaintenanceInputBox mibCity;
		private Label lblCity;
		private MaintenanceInputBox mibAddress;
		private Label lblAddress;
		private Xceed.Editors.WinButton wbtnProfileLinks;
        private MaintenanceInputBox mibInterfaceOut;
        private Label lblInterfaceOut;

        /// <summary>
        /// The steps run in a fixed order. The designer controls are created first, then
        /// MaintenanceElements is assigned and Build configures the boxes from it. The focus and
        /// change handlers are attached only after Build and the layout fetch, so none of them run
        /// during setup.
        /// </summary>
        public MaintLookUpLOCBorrower(IMaintenanceElements maintenanceElements)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			MaintenanceElements = maintenanceElements;
			Build();

			// Fill, Keep and Print later read entries such as "UserCodeColumn" and
			// "LookUpTableName" from this same attribute collection.
			cFetchLookUpLayout.Execute(311, MaintenanceElements.MaintenanceWorkAreaTypeAttributes);

			// Every input box reports focus through one shared handler, which passes the box on to
			// OnMaintenanceFieldFocus.
			mibUserDisplayCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibValidationCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibUserDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibDefaultDescription.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibLookUpNote.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibValidFrom.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibValidTo.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibAddress.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibCity.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibProvince.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibPostalCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibContact.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibPhone.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibLocation.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibRequestPrority.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibInterfaceOut.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

			// Three boxes get dedicated change handlers that also mirror or uppercase values. The
			// other thirteen share a handler that only sets IsUpdated.
			mibUserDisplayCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDisplayCode_MaintenanceInputValueChanged);
			mibValidationCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibValidationCode_MaintenanceInputValueChanged);
			mibUserDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDescription_MaintenanceInputValueChanged);
			mibDefaultDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibLookUpNote.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibValidFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibValidTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibAddress.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibCity.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibProvince.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibPostalCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibContact.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibPhone.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibLocation.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibRequestPrority.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibInterfaceOut.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);

			// Adding, removing or changing entries in the interchange list marks the record as
			// modified, the same way the input boxes do.
			maintenanceInterchange1.MaintenanceMultipleListChanged +=new MaintenanceMultipleListChangedEvent(maintenanceInterchange1_MaintenanceMultipleListChanged);

			wbtnProfileLinks.Click += new System.EventHandler(wbtnProfileLinks_Click);
        }

        /// <summary>
        /// CALL BEFORE Build
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }


        /// <summary>
        /// Hides the progress bar and message view but keeps the status bar. Each box is then bound
        /// to the core control detail with a data type and, for text, a length limit.
        /// </summary>
        private void Build()
		{
			VisibleProgressBar = false;
			VisibleMessageView = false;
			VisibleStatusBar = true;

			// This reads MaintenanceElements.CoreController, so the property must already be set
			// when Build is called.
			mibUserDisplayCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibUserDisplayCode.MaxLength = 50;

			mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibValidationCode.MaxLength = 50;

			mibUserDescription.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibUserDescription.MaxLength = 255;

			mibDefaultDescription.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibDefaultDescription.MaxLength = 255;

			mibLookUpNote.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibLookUpNote.MaxLength = 255;

			// The date boxes get no MaxLength; only the string boxes are limited.
			mibValidFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
			mibValidTo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));

			mibInterfaceOut.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibInterfaceOut.MaxLength = 50;

			// The address-style boxes pass their length to the property and also set the same
			// value as MaxLength. The address allows 250 characters and the others 50.
			mibAddress.Build(MaintenanceElements.CoreController.CoreControlDetail,
				new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 250, "", ""));
			mibAddress.MaxLength = 250;

			mibCity.Build(MaintenanceElements.CoreController.CoreControlDetail,
				new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 50, "", ""));
			mibCity.MaxLength = 50;

			mibProvince.Build(MaintenanceElements.CoreController.CoreControlDetail,
				new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 50, "", ""));
			mibProvince.MaxLength = 50;

			mibPostalCode.Build(MaintenanceElements.CoreController.CoreControlDetail,
				new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 50, "", ""));
			mibPostalCode.MaxLength = 50;

			mibContact.Build(MaintenanceElements.CoreController.CoreControlDetail,
				new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 50, "", ""));
			mibContact.MaxLength = 50;

			mibPhone.Build(MaintenanceElements.CoreController.CoreControlDetail,
				new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 50, "", ""));
			mibPhone.MaxLength = 50;

			// These two are system combos whose choices come from the named lookup tables. They
			// are shown as code plus description and get no MaxLength.
			mibLocation.Build(MaintenanceElements.CoreController.CoreControlDetail, 
				new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserCodeDescription, 50, "LU_LOC_Location", ""));

			mibRequestPrority.Build(MaintenanceElements.CoreController.CoreControlDetail, 
				new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem, eMaintenanceComboDisplay.UserCodeDescription, 50, "LU_LOC_RequestPriority", ""));
        }

        /// <summary>
        /// ADDED FOR LOC
        /// </summary>
        private void FillInterfaceValue()
        {
            // Rebuilds the interchange list from the current MaintenanceElements. Fill calls it
            // after the input boxes are loaded.
            maintenanceInterchange1.Build(MaintenanceElements);
        }

        /// <summary>
        /// ADDED FOR LOC
        /// </summary>
        private void KeepInterfaceValue()
        {
            // After its values are kept, the list is disabled so that it stays read-only until New
            // or Edit enables it again.
            maintenanceInterchange1.Keep();
            maintenanceInterchange1.EnableControl(false);
        }

        /// <summary>
        /// Writes the boxes back through Keep and returns true whatever Keep reports.
        /// </summary>
        private bool Release()
		{
			bool bKeptValue = Keep();

			return true;
		}

		private void Fill()
        {
			// Clears the controls first, so no value from a previously shown record remains in any
			// field.
			cClearXceedControls.Execute(Controls);

			// These eight boxes use an indirection. The attribute named, for example,
			// "UserCodeColumn" yields a column name, and that name is the key into
			// MaintenanceElements.
			mibUserDisplayCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
			mibValidationCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];
			mibUserDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
			mibDefaultDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
			mibLookUpNote.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
			mibValidFrom.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
			mibValidTo.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
			mibInterfaceOut.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]];
			// The remaining boxes use fixed keys. Keep writes to exactly these keys, so renaming
			// one here requires renaming it there too.
			mibAddress.InputText = MaintenanceElements["Address"];
			mibCity.InputText = MaintenanceElements["City"];
			mibProvince.InputText = MaintenanceElements["Province"];
			mibPostalCode.InputText = MaintenanceElements["Postal"];
			mibContact.InputText = MaintenanceElements["Contact"];
			mibPhone.InputText = MaintenanceElements["Phone"];
			mibLocation.InputText = MaintenanceElements["Location"];
			mibRequestPrority.InputText = MaintenanceElements["RequestPriority"];

            FillInterfaceValue();

            // Fields are editable only in the Edit or New state; in any other state the record is
            // shown read-only.
            cSetXceedControlsRecordState.Execute(Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);

			//Display as non editable, but initial lookup value/description CAN be change by LORLANIX coder
			if (MaintenanceElements.RecordState != eMaintRecordState.New)
				if (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
				{
					// For an existing record, users who are not coders see the validation code and
					// default description locked.
					mibValidationCode.EnableControl(false);
					mibDefaultDescription.EnableControl(false);
				}

			// Resetting the flag last means the record starts unmodified, even if loading the
			// boxes raised change events.
			IsUpdated = false;
		}

		/// <summary>
		/// Unlike Edit, New locks no field, so any user can enter the validation code and default
		/// description of a new record.
		/// </summary>
		private void New()
        {
			cClearXceedControls.Execute(Controls);

			maintenanceInterchange1.Clear();
			maintenanceInterchange1.EnableControl(true);

			cSetXceedControlsRecordState.Execute(Controls, true);
		}

		/// <summary>
		/// Enables the interchange list and its values along with every box. For non-coder users it
		/// then locks the two validation fields again, after the record-state call has enabled all
		/// controls.
		/// </summary>
		private void Edit()
        {
			maintenanceInterchange1.EnableControl(true);
			maintenanceInterchange1.EnableValue(true);

			cSetXceedControlsRecordState.Execute(Controls, true);

			//Display as non editable, but initial lookup value/description CAN be change by LORLANIX coder
			if (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
			{
				mibValidationCode.EnableControl(false);
				mibDefaultDescription.EnableControl(false);
			}
		}

		/// <summary>
		/// Mirrors Fill by writing each box to the same key it was read from, then saves and
		/// disables the interchange list.
		/// </summary>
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
			MaintenanceElements["Address"] = mibAddress.InputText;
			MaintenanceElements["City"] = mibCity.InputText;
			MaintenanceElements["Province"] = mibProvince.InputText;
			MaintenanceElements["Postal"] = mibPostalCode.InputText;
			MaintenanceElements["Contact"] = mibContact.InputText;
			MaintenanceElements["Phone"] = mibPhone.InputText;
			MaintenanceElements["Location"] = mibLocation.InputText;
			MaintenanceElements["RequestPriority"] = mibRequestPrority.InputText;

			KeepInterfaceValue();

			// For a new record, default interface values are derived from the user display code.
			// When that step reports true, the list is rebuilt to show them.
			if (MaintenanceElements.RecordState == eMaintRecordState.New)
				if (cDefaultInterfaceValue.Execute(MaintenanceElements, mibUserDisplayCode.InputText))
					maintenanceInterchange1.Build(MaintenanceElements);

			// Keep reports success unconditionally.
			return true;
		}

		/// <summary>
		/// Re-reads MaintenanceElements, so edits not yet written by Keep are dropped, IsUpdated is
		/// cleared and the interchange list is rebuilt.
		/// </summary>
		private void Cancel()
        {
			Fill();
        }

        /// <summary>
        /// Release, Keep and Verify return their own result. Fill, New, Edit, Cancel and Print
        /// break out and return false, as does any action not listed.
        /// </summary>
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
				case eMaintenanceAction.Print : 
					// Opens report selection for this record. The lookup table name is taken from
					// the work-area attributes, and "LookUp" is passed as the report kind.
					cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, 
						MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"],"LookUp",null);
					break;
				// Verify succeeds without checking any field.
				case eMaintenanceAction.Verify:
					//	This means this is a combo lookup and this is a lookup only.
					return true;
			}
			return false;
		}

		/// <summary>
		/// Message 256 is the Win32 key-down message and WParam 13 is the Enter key. Enter
		/// therefore moves focus to the next control as Tab would, and the message is still passed
		/// to the base class.
		/// </summary>
		protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
		{
			if (m.Msg == 256 && (int)m.WParam == 13)
				ProcessTabKey(true);
	
			return base.ProcessKeyPreview(ref m);
		}

		private void maintenanceInterchange1_MaintenanceMultipleListChanged()
		{
			IsUpdated = true;
		}

		private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
			this.OnMaintenanceFieldFocus(maintenanceInputBox);
        }

		private void MaintenanceInputValueChanged_EventHandler(string value)
        {
			IsUpdated = true;
		}
		
		private void mibRegionLink_MaintenanceInputValueChanged(string value) 
		{
			IsUpdated = true;
		}

		/// <summary>
		/// The checks read the stored record, not the boxes. As long as the stored ValidateCode or
		/// InterfaceOut is empty, every change to the user code is copied into that box. For
		/// example, typing "AB" on a new record fills both boxes with "AB".
		/// </summary>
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
			// Forces the code to upper case, so "ab1" becomes "AB1". If this assignment raises the
			// event again, the second pass leaves the text unchanged because it is already upper
			// case.
			mibValidationCode.InputText = mibValidationCode.InputText.ToUpper();
		}

		private void mibUserDescription_MaintenanceInputValueChanged(string value)
        {
			IsUpdated = true;
			// While the stored ValidateDescription is empty, the default description follows each
			// change to the user description.
			if (MaintenanceElements["ValidateDescription"].Length == 0)
				mibDefaultDescription.InputText = mibUserDescription.InputText;
		}

        private void wbtnProfileLinks_Click(object sender, EventArgs e)
        {
            // Opens the profile links view for the record held in MaintenanceElements.
            cShowMaintenanceProfileLinks.Execute(MaintenanceElements);
        }

        /// <summary>
        /// Disposes the designer container, which owns the two image lists, before the base class
        /// releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing)
				if (components != null)
					components.Dispose();

			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
   this.components = new System.ComponentModel.Container();
   System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintLookUpLOCBorrower));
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
   this.mibCity = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
   this.lblCity = new System.Windows.Forms.Label();
   this.mibAddress = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
   this.lblAddress = new System.Windows.Forms.Label();
   this.mibRequestPrority = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
   this.lblRequestPriority = new System.Windows.Forms.Label();
   this.mibLocation = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
   this.lblLocation = new System.Windows.Forms.Label();
   this.mibContact = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
   this.blbContact = new System.Windows.Forms.Label();
   this.mibPhone = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
   this.lblPhone = new System.Windows.Forms.Label();
   this.mibPostalCode = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
   this.lblPostalCode = new System.Windows.Forms.Label();
   this.mibProvince = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
   this.lblProvince = new System.Windows.Forms.Label();
   this.mibValidTo = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
   this.mibValidFrom = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
   this.mibLookUpNote = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
   this.mibDefaultDescription = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
   this.mibUserDescription = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
   this.mibValidationCode = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
   this.mibUserDisplayCode = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
   this.panel2.SuspendLayout();
   this.panel1.SuspendLayout();
   this.SuspendLayout();
   // 
   // splitter1
   // 
   this.splitter1.Location = new System.Drawing.Point(308, 0);
   this.splitter1.Name = "splitter1";
   this.splitter1.Size = new System.Drawing.Size(3, 455);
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
   this.panel2.Size = new System.Drawing.Size(227, 455);
   this.panel2.TabIndex = 1;
   // 
   // maintenanceInterchange1
   // 
   this.maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Fill;
   this.maintenanceInterchange1.Location = new System.Drawing.Point(0, 0);
   this.maintenanceInterchange1.Name = "maintenanceInterchange1";
   this.maintenanceInterchange1.Size = new System.Drawing.Size(227, 455);
   this.maintenanceInterchange1.TabIndex = 0;
   // 
   // lblUserDisplayCode
   // 
   this.lblUserDisplayCode.AutoSize = true;
   this.lblUserDisplayCode.Location = new System.Drawing.Point(20, 48);
   this.lblUserDisplayCode.Name = "lblUserDisplayCode";
   this.lblUserDisplayCode.Size = new System.Drawing.Size(94, 13);
   this.lblUserDisplayCode.TabIndex = 0;
   this.lblUserDisplayCode.Text = "User Display Code";
   // 
   // lblValidationCode
   // 
   this.lblValidationCode.AutoSize = true;
   this.lblValidationCode.Location = new System.Drawing.Point(20, 73);
   this.lblValidationCode.Name = "lblValidationCode";
   this.lblValidationCode.Size = new System.Drawing.Size(81, 13);
   this.lblValidationCode.TabIndex = 2;
   this.lblValidationCode.Text = "Validation Code";
   // 
   // lblDefaultDescription
   // 
   this.lblDefaultDescription.AutoSize = true;
   this.lblDefaultDescription.Location = new System.Drawing.Point(20, 123);
   this.lblDefaultDescription.Name = "lblDefaultDescription";
   this.lblDefaultDescription.Size = new System.Drawing.Size(97, 13);
   this.lblDefaultDescription.TabIndex = 6;
   this.lblDefaultDescription.Text = "Default Description";
   // 
   // lblUserDescription
   // 
   this.lblUserDescription.AutoSize = true;
   this.lblUserDescription.Location = new System.Drawing.Point(20, 98);
   this.lblUserDescription.Name = "lblUserDescription";
   this.lblUserDescription.Size = new System.Drawing.Size(85, 13);
   this.lblUserDescription.TabIndex = 4;
   this.lblUserDescription.Text = "User Description";
   // 
   // lblLookUpNote
   // 
   this.lblLookUpNote.AutoSize = true;
   this.lblLookUpNote.Location = new System.Drawing.Point(20, 148);
   this.lblLookUpNote.Name = "lblLookUpNote";
   this.lblLookUpNote.Size = new System.Drawing.Size(74, 13);
   this.lblLookUpNote.TabIndex = 8;
   this.lblLookUpNote.Text = "Look Up Note";
   // 
   // lblValidFrom
   // 
   this.lblValidFrom.AutoSize = true;
   this.lblValidFrom.Location = new System.Drawing.Point(20, 173);
   this.lblValidFrom.Name = "lblValidFrom";
   this.lblValidFrom.Size = new System.Drawing.Size(56, 13);
   this.lblValidFrom.TabIndex = 10;
   this.lblValidFrom.Text = "Valid From";
   // 
   // lblValidTo
   // 
   this.lblValidTo.AutoSize = true;
   this.lblValidTo.Location = new System.Drawing.Point(20, 198);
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
   this.panel1.Controls.Add(this.mibCity);
   this.panel1.Controls.Add(this.lblCity);
   this.panel1.Controls.Add(this.mibAddress);
   this.panel1.Controls.Add(this.lblAddress);
   this.panel1.Controls.Add(this.mibRequestPrority);
   this.panel1.Controls.Add(this.lblRequestPriority);
   this.panel1.Controls.Add(this.mibLocation);
   this.panel1.Controls.Add(this.lblLocation);
   this.panel1.Controls.Add(this.mibContact);
   this.panel1.Controls.Add(this.blbContact);
   this.panel1.Controls.Add(this.mibPhone);
   this.panel1.Controls.Add(this.lblPhone);
   this.panel1.Controls.Add(this.mibPostalCode);
   this.panel1.Controls.Add(this.lblPostalCode);
   this.panel1.Controls.Add(this.mibProvince);
   this.panel1.Controls.Add(this.lblProvince);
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
   this.panel1.Size = new System.Drawing.Size(308, 455);
   this.panel1.TabIndex = 0;
   // 
   // mibInterfaceOut
   // 
   this.mibInterfaceOut.BackColor = System.Drawing.SystemColors.Window;
   this.mibInterfaceOut.InputText = "";
   this.mibInterfaceOut.Location = new System.Drawing.Point(132, 420);
   this.mibInterfaceOut.MaintenanceInputProperty = null;
   this.mibInterfaceOut.MaxLength = 0;
   this.mibInterfaceOut.Name = "mibInterfaceOut";
   this.mibInterfaceOut.Size = new System.Drawing.Size(159, 20);
   this.mibInterfaceOut.TabIndex = 31;
   this.mibInterfaceOut.TagText = "";
   // 
   // lblInterfaceOut
   // 
   this.lblInterfaceOut.AutoSize = true;
   this.lblInterfaceOut.Location = new System.Drawing.Point(20, 424);
   this.lblInterfaceOut.Name = "lblInterfaceOut";
   this.lblInterfaceOut.Size = new System.Drawing.Size(69, 13);
   this.lblInterfaceOut.TabIndex = 30;
   this.lblInterfaceOut.Text = "Interface Out";
   // 
   // wbtnProfileLinks
   // 
   this.wbtnProfileLinks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
   this.wbtnProfileLinks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
   this.wbtnProfileLinks.Image = ((System.Drawing.Image)(resources.GetObject("wbtnProfileLinks.Image")));
   this.wbtnProfileLinks.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
   this.wbtnProfileLinks.Location = new System.Drawing.Point(169, 3);
   this.wbtnProfileLinks.Margins = new Xceed.Editors.Margins(5, 12, 0, 5);
   this.wbtnProfileLinks.Name = "wbtnProfileLinks";
   this.wbtnProfileLinks.Size = new System.Drawing.Size(122, 35);
   this.wbtnProfileLinks.TabIndex = 32;
   this.wbtnProfileLinks.Text = "Profile Links";
   this.wbtnProfileLinks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
   // 
   // mibCity
   // 
   this.mibCity.BackColor = System.Drawing.SystemColors.Window;
   this.mibCity.InputText = "";
   this.mibCity.Location = new System.Drawing.Point(132, 244);
   this.mibCity.MaintenanceInputProperty = null;
   this.mibCity.MaxLength = 0;
   this.mibCity.Name = "mibCity";
   this.mibCity.Size = new System.Drawing.Size(159, 20);
   this.mibCity.TabIndex = 17;
   this.mibCity.TagText = "";
   // 
   // lblCity
   // 
   this.lblCity.AutoSize = true;
   this.lblCity.Location = new System.Drawing.Point(20, 248);
   this.lblCity.Name = "lblCity";
   this.lblCity.Size = new System.Drawing.Size(24, 13);
   this.lblCity.TabIndex = 16;
   this.lblCity.Text = "City";
   // 
   // mibAddress
   // 
   this.mibAddress.BackColor = System.Drawing.SystemColors.Window;
   this.mibAddress.InputText = "";
   this.mibAddress.Location = new System.Drawing.Point(132, 219);
   this.mibAddress.MaintenanceInputProperty = null;
   this.mibAddress.MaxLength = 0;
   this.mibAddress.Name = "mibAddress";
   this.mibAddress.Size = new System.Drawing.Size(159, 20);
   this.mibAddress.TabIndex = 15;
   this.mibAddress.TagText = "";
   // 
   // lblAddress
   // 
   this.lblAddress.AutoSize = true;
   this.lblAddress.Location = new System.Drawing.Point(20, 223);
   this.lblAddress.Name = "lblAddress";
   this.lblAddress.Size = new System.Drawing.Size(45, 13);
   this.lblAddress.TabIndex = 14;
   this.lblAddress.Text = "Address";
   // 
   // mibRequestPrority
   // 
   this.mibRequestPrority.BackColor = System.Drawing.SystemColors.Window;
   this.mibRequestPrority.InputText = "";
   this.mibRequestPrority.Location = new System.Drawing.Point(132, 394);
   this.mibRequestPrority.MaintenanceInputProperty = null;
   this.mibRequestPrority.MaxLength = 0;
   this.mibRequestPrority.Name = "mibRequestPrority";
   this.mibRequestPrority.Size = new System.Drawing.Size(159, 20);
   this.mibRequestPrority.TabIndex = 29;
   this.mibRequestPrority.TagText = "";
   // 
   // lblRequestPriority
   // 
   this.lblRequestPriority.AutoSize = true;
   this.lblRequestPriority.Location = new System.Drawing.Point(20, 398);
   this.lblRequestPriority.Name = "lblRequestPriority";
   this.lblRequestPriority.Size = new System.Drawing.Size(81, 13);
   this.lblRequestPriority.TabIndex = 28;
   this.lblRequestPriority.Text = "Request Priority";
   // 
   // mibLocation
   // 
   this.mibLocation.BackColor = System.Drawing.SystemColors.Window;
   this.mibLocation.InputText = "";
   this.mibLocation.Location = new System.Drawing.Point(132, 369);
   this.mibLocation.MaintenanceInputProperty = null;
   this.mibLocation.MaxLength = 0;
   this.mibLocation.Name = "mibLocation";
   this.mibLocation.Size = new System.Drawing.Size(159, 20);
   this.mibLocation.TabIndex = 27;
   this.mibLocation.TagText = "";
   // 
   // lblLocation
   // 
   this.lblLocation.AutoSize = true;
   this.lblLocation.Location = new System.Drawing.Point(20, 373);
   this.lblLocation.Name = "lblLocation";
   this.lblLocation.Size = new System.Drawing.Size(48, 13);
   this.lblLocation.TabIndex = 26;
   this.lblLocation.Text = "Location";
   // 
   // mibContact
   // 
   this.mibContact.BackColor = System.Drawing.SystemColors.Window;
   this.mibContact.InputText = "";
   this.mibContact.Location = new System.Drawing.Point(132, 319);
   this.mibContact.MaintenanceInputProperty = null;
   this.mibContact.MaxLength = 0;
   this.mibContact.Name = "mibContact";
   this.mibContact.Size = new System.Drawing.Size(159, 20);
   this.mibContact.TabIndex = 23;
   this.mibContact.TagText = "";
   // 
   // blbContact
   // 
   this.blbContact.AutoSize = true;
   this.blbContact.Location = new System.Drawing.Point(20, 323);
   this.blbContact.Name = "blbContact";
   this.blbContact.Size = new System.Drawing.Size(44, 13);
   this.blbContact.TabIndex = 22;
   this.blbContact.Text = "Contact";
   // 
   // mibPhone
   // 
   this.mibPhone.BackColor = System.Drawing.SystemColors.Window;
   this.mibPhone.InputText = "";
   this.mibPhone.Location = new System.Drawing.Point(132, 344);
   this.mibPhone.MaintenanceInputProperty = null;
   this.mibPhone.MaxLength = 0;
   this.mibPhone.Name = "mibPhone";
   this.mibPhone.Size = new System.Drawing.Size(159, 20);
   this.mibPhone.TabIndex = 25;
   this.mibPhone.TagText = "";
   // 
   // lblPhone
   // 
   this.lblPhone.AutoSize = true;
   this.lblPhone.Location = new System.Drawing.Point(20, 348);
   this.lblPhone.Name = "lblPhone";
   this.lblPhone.Size = new System.Drawing.Size(38, 13);
   this.lblPhone.TabIndex = 24;
   this.lblPhone.Text = "Phone";
   // 
   // mibPostalCode
   // 
   this.mibPostalCode.BackColor = System.Drawing.SystemColors.Window;
   this.mibPostalCode.InputText = "";
   this.mibPostalCode.Location = new System.Drawing.Point(132, 294);
   this.mibPostalCode.MaintenanceInputProperty = null;
   this.mibPostalCode.MaxLength = 0;
   this.mibPostalCode.Name = "mibPostalCode";
   this.mibPostalCode.Size = new System.Drawing.Size(159, 20);
   this.mibPostalCode.TabIndex = 21;
   this.mibPostalCode.TagText = "";
   // 
   // lblPostalCode
   // 
   this.lblPostalCode.AutoSize = true;
   this.lblPostalCode.Location = new System.Drawing.Point(20, 298);
   this.lblPostalCode.Name = "lblPostalCode";
   this.lblPostalCode.Size = new System.Drawing.Size(64, 13);
   this.lblPostalCode.TabIndex = 20;
   this.lblPostalCode.Text = "Postal Code";
   // 
   // mibProvince
   // 
   this.mibProvince.BackColor = System.Drawing.SystemColors.Window;
   this.mibProvince.InputText = "";
   this.mibProvince.Location = new System.Drawing.Point(132, 269);
   this.mibProvince.MaintenanceInputProperty = null;
   this.mibProvince.MaxLength = 0;
   this.mibProvince.Name = "mibProvince";
   this.mibProvince.Size = new System.Drawing.Size(159, 20);
   this.mibProvince.TabIndex = 19;
   this.mibProvince.TagText = "";
   // 
   // lblProvince
   // 
   this.lblProvince.AutoSize = true;
   this.lblProvince.Location = new System.Drawing.Point(20, 273);
   this.lblProvince.Name = "lblProvince";
   this.lblProvince.Size = new System.Drawing.Size(49, 13);
   this.lblProvince.TabIndex = 18;
   this.lblProvince.Text = "Province";
   // 
   // mibValidTo
   // 
   this.mibValidTo.BackColor = System.Drawing.SystemColors.Window;
   this.mibValidTo.InputText = "";
   this.mibValidTo.Location = new System.Drawing.Point(132, 194);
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
   this.mibValidFrom.Location = new System.Drawing.Point(132, 169);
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
   this.mibLookUpNote.Location = new System.Drawing.Point(132, 144);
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
   this.mibDefaultDescription.Location = new System.Drawing.Point(132, 119);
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
   this.mibUserDescription.Location = new System.Drawing.Point(132, 94);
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
   this.mibValidationCode.Location = new System.Drawing.Point(132, 69);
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
   this.mibUserDisplayCode.Location = new System.Drawing.Point(132, 44);
   this.mibUserDisplayCode.MaintenanceInputProperty = null;
   this.mibUserDisplayCode.MaxLength = 0;
   this.mibUserDisplayCode.Name = "mibUserDisplayCode";
   this.mibUserDisplayCode.Size = new System.Drawing.Size(159, 20);
   this.mibUserDisplayCode.TabIndex = 1;
   this.mibUserDisplayCode.TagText = "";
   // 
   // MaintLookUpLOCBorrower
   // 
   this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
   this.Controls.Add(this.panel2);
   this.Controls.Add(this.splitter1);
   this.Controls.Add(this.panel1);
   this.Name = "MaintLookUpLOCBorrower";
   this.Size = new System.Drawing.Size(538, 455);
   this.panel2.ResumeLayout(false);
   this.panel1.ResumeLayout(false);
   this.panel1.PerformLayout();
   this.ResumeLayout(false);

  }
		#endregion
	}
}
