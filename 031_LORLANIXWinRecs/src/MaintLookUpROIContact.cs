/*
 * Edits one contact entry of a lookup table inside a maintenance work area, driven by the host
 * through ExecuteAction. Fill copies values from the shared MaintenanceElements record into the
 * input boxes, and Keep writes them back. Eight fields are reached through column names held in
 * the work area's attributes, while phone, extension, fax, email and requester use fixed keys. A
 * side interchange panel is built from the same record and frozen on Keep. Value-changed handlers
 * flag IsUpdated and seed the validation code, interface out and default description from the
 * user-entered fields while the stored values are still empty.
 */
using LORLANIX.Utility;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Editors;
using LORLANIX.ClientInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// Left panel holds the labelled input boxes and the Profile Links button; a splitter separates
	/// it from the interchange panel, which fills the rest.
	/// </summary>
	public class MaintLookUpROIContact : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
		#region Members
		#endregion

		#region Constructor
		public MaintLookUpROIContact(IMaintenanceElements maintenanceElements)
		{
			// Must run first, because every mib field used below is created here.
			InitializeComponent();

			// Build and the layout fetch both read MaintenanceElements, so it has to be assigned
			// before either runs.
			MaintenanceElements = maintenanceElements;

			Build();

			cFetchLookUpLayout.Execute(306L, MaintenanceElements.MaintenanceWorkAreaTypeAttributes);

			// All thirteen boxes share one focus handler that forwards the box to
			// OnMaintenanceFieldFocus.
			mibUserDisplayCode.MaintenanceInputFocus				+= new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibValidationCode.MaintenanceInputFocus					+= new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibUserDescription.MaintenanceInputFocus				+= new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibDefaultDescription.MaintenanceInputFocus				+= new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibLookUpNote.MaintenanceInputFocus						+= new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibValidFrom.MaintenanceInputFocus						+= new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibValidTo.MaintenanceInputFocus						+= new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibPhone.MaintenanceInputFocus							+= new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibPhoneExt.MaintenanceInputFocus						+= new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibFax.MaintenanceInputFocus							+= new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibEmail.MaintenanceInputFocus							+= new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibRequester.MaintenanceInputFocus						+= new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibInterfaceOut.MaintenanceInputFocus					+= new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

			// The first three boxes get their own handlers because they also seed other fields;
			// the rest only flag the record as changed.
			mibUserDisplayCode.MaintenanceInputValueChanged			+= new MaintenanceInputValueChangedEvent(mibUserDisplayCode_MaintenanceInputValueChanged);
			mibValidationCode.MaintenanceInputValueChanged			+= new MaintenanceInputValueChangedEvent(mibValidationCode_MaintenanceInputValueChanged);
			mibUserDescription.MaintenanceInputValueChanged			+= new MaintenanceInputValueChangedEvent(mibUserDescription_MaintenanceInputValueChanged);
			mibDefaultDescription.MaintenanceInputValueChanged		+= new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibLookUpNote.MaintenanceInputValueChanged				+= new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibValidFrom.MaintenanceInputValueChanged				+= new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibValidTo.MaintenanceInputValueChanged					+= new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibPhone.MaintenanceInputValueChanged					+= new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibPhoneExt.MaintenanceInputValueChanged				+= new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibFax.MaintenanceInputValueChanged						+= new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibEmail.MaintenanceInputValueChanged					+= new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibRequester.MaintenanceInputValueChanged				+= new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			mibInterfaceOut.MaintenanceInputValueChanged			+= new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);

			maintenanceInterchange1.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent(maintenanceInterchange1_MaintenanceMultipleListChanged);

			wbtnProfileLinks.Click									+= new EventHandler(wbtnProfileLinks_Click);
		}

		#endregion

		#region Properties
		/// <summary>
		/// The record being edited plus its work-area attributes; every action reads from or writes
		/// to it, so it stays the single source of truth between Fill and Keep.
		/// </summary>
		private IMaintenanceElements MaintenanceElements { get; set; }
		#endregion

		#region Build Methods
		/// <summary>
		/// Gives each box its data type and length limit; the designer leaves
		/// MaintenanceInputProperty null and MaxLength 0, so the boxes are only usable after this
		/// call.
		/// </summary>
		private void Build()
		{
			VisibleProgressBar = false;
			VisibleMessageView = false;
			VisibleStatusBar   = true;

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

			// Date boxes get no MaxLength.
			mibValidFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
			mibValidTo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));

			mibInterfaceOut.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
				mibInterfaceOut.MaxLength = 50;
			
			mibPhone.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
				mibPhone.MaxLength = 20;

			mibPhoneExt.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
				mibPhoneExt.MaxLength = 10;

			mibFax.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
				mibFax.MaxLength = 20;

			mibEmail.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
				mibEmail.MaxLength = 50;

			// Requester is a system lookup tied to LU_ROI_Requesters and shown by user
			// description, not a free-text box.
			mibRequester.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(
							eMaintenanceInputDataType.LookSystem
							, eMaintenanceComboDisplay.UserDescription
							, 0
							, "LU_ROI_Requesters"
							, "0"));
		}

		/// <summary>
		/// Rebuilds the interchange panel from the current record; Fill and Keep both use this
		/// path.
		/// </summary>
		private void FillInterfaceValue()
		{
			maintenanceInterchange1.Build(MaintenanceElements);
		}

		/// <summary>
		/// Stores the interchange panel's values and then locks it, so it stays read-only until New
		/// or Edit enables it again.
		/// </summary>
		private void KeepInterfaceValue()
		{
			maintenanceInterchange1.Keep();
			maintenanceInterchange1.EnableControl(false);
		}
		#endregion

		#region Action Methods


		/// <summary>
		/// Same as Keep, and always reports success.
		/// </summary>
		private bool Release()
		{
			Keep();

			return true;
		}

		/// <summary>
		/// Reloads every box from MaintenanceElements, so any text not yet written by Keep is
		/// replaced.
		/// </summary>
		private void Fill()
		{
			// Clearing first means a key missing from the record leaves an empty box rather than
			// the previous entry's text.
			cClearXceedControls.Execute(Controls);

			// These eight keys are column names looked up in the work area's attributes, so the
			// same form can serve tables whose columns are named differently.
			mibUserDisplayCode.InputText    = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
			mibValidationCode.InputText		= MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];
			mibUserDescription.InputText    = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
			mibDefaultDescription.InputText	= MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
			mibLookUpNote.InputText			= MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
			mibValidFrom.InputText          = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
			mibValidTo.InputText            = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
			mibInterfaceOut.InputText       = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]];

			// Contact fields use fixed keys that do not go through the attribute map.
			mibPhone.InputText				= MaintenanceElements["Phone"];
			mibPhoneExt.InputText			= MaintenanceElements["PhoneExt"];
			mibFax.InputText				= MaintenanceElements["Fax"];
			mibEmail.InputText				= MaintenanceElements["EMail"];
			mibRequester.InputText			= MaintenanceElements["FilterLink"];

			FillInterfaceValue();

			// Boxes are editable only in Edit or New state; any other state leaves them read-only.
			cSetXceedControlsRecordState.Execute(Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);

			// Existing entries lock the validation code and default description for anyone who is
			// not a LORLANIX coder. This has to follow the record-state call above, which would
			// otherwise re-enable them.
			if (MaintenanceElements.RecordState != eMaintRecordState.New && !MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
			{
				mibValidationCode.EnableControl(false);
				mibDefaultDescription.EnableControl(false);
			}

			// Reset last so a freshly loaded entry counts as unchanged; if assigning InputText
			// above raises the value-changed events, their handlers will already have set
			// IsUpdated to true.
			IsUpdated = false;
		}

		/// <summary>
		/// Unlike Fill, nothing is loaded from the record, and the validation code and default
		/// description stay unlocked, matching the rule in Fill that only existing entries lock
		/// them.
		/// </summary>
		private void New()
		{
			cClearXceedControls.Execute(Controls);

			maintenanceInterchange1.Clear();
			maintenanceInterchange1.EnableControl(true);

			cSetXceedControlsRecordState.Execute(Controls, true);
		}

		/// <summary>
		/// Enables everything, then locks the validation code and default description again for
		/// users who are not LORLANIX coders; the record state is not checked here.
		/// </summary>
		private void Edit()
		{
			maintenanceInterchange1.EnableControl(true);
			maintenanceInterchange1.EnableValue(true);

			cSetXceedControlsRecordState.Execute(Controls, true);
			if (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
			{
				mibValidationCode.EnableControl(false);
				mibDefaultDescription.EnableControl(false);
			}
		}

		/// <summary>
		/// Mirror of Fill: each box is written back under the same key it was read from, so a key
		/// changed in one method must be changed in the other.
		/// </summary>
		private bool Keep()
		{
			MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]]			= mibUserDisplayCode.InputText;
			MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]]		= mibValidationCode.InputText;
			MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]]		= mibUserDescription.InputText;
			MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]]	= mibDefaultDescription.InputText;
			MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]]			= mibLookUpNote.InputText;
			MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]]			= mibValidFrom.InputText;
			MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]]				= mibValidTo.InputText;
			MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]]		= mibInterfaceOut.InputText;

			MaintenanceElements["Phone"]																			= mibPhone.InputText;
			MaintenanceElements["PhoneExt"]																			= mibPhoneExt.InputText;
			MaintenanceElements["Fax"]																				= mibFax.InputText;
			MaintenanceElements["EMail"]																			= mibEmail.InputText;
			MaintenanceElements["FilterLink"]																		= mibRequester.InputText;

			// The interchange panel is stored and locked before defaults are checked.
			KeepInterfaceValue();

			// Only for new entries: the user display code is passed on, and a true result means
			// interface values were changed on the record, so the panel is rebuilt to show them.
			if (MaintenanceElements.RecordState == eMaintRecordState.New && cDefaultInterfaceValue.Execute(MaintenanceElements, mibUserDisplayCode.InputText))
			{
				maintenanceInterchange1.Build(MaintenanceElements);
			}

			// Always reports success; no field validation happens here.
			return true;
		}

		/// <summary>
		/// Since boxes only reach MaintenanceElements through Keep, reloading with Fill discards
		/// unsaved edits.
		/// </summary>
		private void Cancel()
		{
			Fill();
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Release, Keep and Verify return true; Fill, New, Edit, Cancel, Print and any unlisted
		/// action return false.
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

				case eMaintenanceAction.Print:
					// Opens report selection for this record, passing the lookup table name from
					// the attributes and the report group "LookUp".
					cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "LookUp", null);
					break;
				case eMaintenanceAction.Verify:
					return true;
			}

			return false;
		}
		#endregion

		#region Overriding Methods
		/// <summary>
		/// 0x100 is WM_KEYDOWN; Enter moves focus to the next control as Tab would, and the message
		/// still goes on to the base handler.
		/// </summary>
		protected override bool ProcessKeyPreview(ref Message m)
		{
			if (m.Msg == 0x100 && (int)m.WParam == (int)Keys.Enter)
			{
				this.ProcessTabKey(true);
			}

			return base.ProcessKeyPreview(ref m);
		}
		#endregion

		#region Event Handlers

		/// <summary>
		/// Changes in the interchange panel count as edits to the entry.
		/// </summary>
		private void maintenanceInterchange1_MaintenanceMultipleListChanged()
		{
			IsUpdated = true;
		}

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

		/// <summary>
		/// The copy is gated on the stored ValidateCode and InterfaceOut values, not on the box
		/// contents. While the record holds "" for ValidateCode, typing "ab1" here puts "ab1" into
		/// the validation code box; once the record holds a non-empty value, later edits no longer
		/// overwrite it.
		/// </summary>
		private void mibUserDisplayCode_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;

			if (MaintenanceElements["ValidateCode"].Length == 0)
			{
				mibValidationCode.InputText = mibUserDisplayCode.InputText;
			}
			if (MaintenanceElements["InterfaceOut"].Length == 0)
			{
				mibInterfaceOut.InputText = mibUserDisplayCode.InputText;
			}
		}

		/// <summary>
		/// Keeps the validation code upper case, for example "ab1" becomes "AB1"; ToUpper follows
		/// the current culture.
		/// </summary>
		private void mibValidationCode_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;

			mibValidationCode.InputText = mibValidationCode.InputText.ToUpper();
		}

		/// <summary>
		/// Seeds the default description from the user description only while the stored
		/// ValidateDescription is empty.
		/// </summary>
		private void mibUserDescription_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;

			if (MaintenanceElements["ValidateDescription"].Length == 0)
			{
				mibDefaultDescription.InputText = mibUserDescription.InputText;
			}
		}

		/// <summary>
		/// Hands the whole record to the profile links dialog; nothing on this form changes
		/// afterwards.
		/// </summary>
		private void wbtnProfileLinks_Click(object sender, EventArgs e)
		{
			cShowMaintenanceProfileLinks.Execute(MaintenanceElements);
		}
		#endregion

		#region Windows Forms Designer

        /// <summary>
        /// The components container owns the two image lists, so disposing it releases them with
        /// the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ImageList imglStatus;
        private System.Windows.Forms.ImageList imglTrigger;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Side panel for interface values; Fill builds it, New clears it, Edit enables it and Keep
        /// stores and locks it.
        /// </summary>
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
        private MaintenanceInputBox mibEmail;
        private System.Windows.Forms.Label lblEmail;
        private MaintenanceInputBox mibFax;
        private System.Windows.Forms.Label lblFax;
        private MaintenanceInputBox mibPhoneExt;
        private System.Windows.Forms.Label lblPhoneExt;
        private MaintenanceInputBox mibPhone;
        private System.Windows.Forms.Label lblPhone;
        private MaintenanceInputBox mibRequester;
        private System.Windows.Forms.Label lblRequester;
        private WinButton wbtnProfileLinks;
        private MaintenanceInputBox mibInterfaceOut;
        private System.Windows.Forms.Label lblInterfaceOut;

		#region InitializeComponent
		/// <summary>
		/// Creates and places the controls only; data types, length limits and event wiring are
		/// added afterwards by the constructor and Build.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintLookUpROIContact));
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
            this.mibRequester = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblRequester = new System.Windows.Forms.Label();
            this.mibEmail = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.mibFax = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblFax = new System.Windows.Forms.Label();
            this.mibPhoneExt = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblPhoneExt = new System.Windows.Forms.Label();
            this.mibPhone = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblPhone = new System.Windows.Forms.Label();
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
            this.splitter1.Size = new System.Drawing.Size(3, 394);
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
            this.panel2.Size = new System.Drawing.Size(204, 394);
            this.panel2.TabIndex = 1;
            // 
            // maintenanceInterchange1
            // 
            this.maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maintenanceInterchange1.Location = new System.Drawing.Point(0, 0);
            this.maintenanceInterchange1.Name = "maintenanceInterchange1";
            this.maintenanceInterchange1.Size = new System.Drawing.Size(204, 394);
            this.maintenanceInterchange1.TabIndex = 0;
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
            // lblValidationCode
            // 
            this.lblValidationCode.AutoSize = true;
            this.lblValidationCode.Location = new System.Drawing.Point(17, 73);
            this.lblValidationCode.Name = "lblValidationCode";
            this.lblValidationCode.Size = new System.Drawing.Size(81, 13);
            this.lblValidationCode.TabIndex = 2;
            this.lblValidationCode.Text = "Validation Code";
            // 
            // lblDefaultDescription
            // 
            this.lblDefaultDescription.AutoSize = true;
            this.lblDefaultDescription.Location = new System.Drawing.Point(17, 123);
            this.lblDefaultDescription.Name = "lblDefaultDescription";
            this.lblDefaultDescription.Size = new System.Drawing.Size(97, 13);
            this.lblDefaultDescription.TabIndex = 6;
            this.lblDefaultDescription.Text = "Default Description";
            // 
            // lblUserDescription
            // 
            this.lblUserDescription.AutoSize = true;
            this.lblUserDescription.Location = new System.Drawing.Point(17, 98);
            this.lblUserDescription.Name = "lblUserDescription";
            this.lblUserDescription.Size = new System.Drawing.Size(85, 13);
            this.lblUserDescription.TabIndex = 4;
            this.lblUserDescription.Text = "User Description";
            // 
            // lblLookUpNote
            // 
            this.lblLookUpNote.AutoSize = true;
            this.lblLookUpNote.Location = new System.Drawing.Point(17, 148);
            this.lblLookUpNote.Name = "lblLookUpNote";
            this.lblLookUpNote.Size = new System.Drawing.Size(74, 13);
            this.lblLookUpNote.TabIndex = 8;
            this.lblLookUpNote.Text = "Look Up Note";
            // 
            // lblValidFrom
            // 
            this.lblValidFrom.AutoSize = true;
            this.lblValidFrom.Location = new System.Drawing.Point(17, 173);
            this.lblValidFrom.Name = "lblValidFrom";
            this.lblValidFrom.Size = new System.Drawing.Size(56, 13);
            this.lblValidFrom.TabIndex = 10;
            this.lblValidFrom.Text = "Valid From";
            // 
            // lblValidTo
            // 
            this.lblValidTo.AutoSize = true;
            this.lblValidTo.Location = new System.Drawing.Point(17, 198);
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
            this.panel1.Controls.Add(this.mibRequester);
            this.panel1.Controls.Add(this.lblRequester);
            this.panel1.Controls.Add(this.mibEmail);
            this.panel1.Controls.Add(this.lblEmail);
            this.panel1.Controls.Add(this.mibFax);
            this.panel1.Controls.Add(this.lblFax);
            this.panel1.Controls.Add(this.mibPhoneExt);
            this.panel1.Controls.Add(this.lblPhoneExt);
            this.panel1.Controls.Add(this.mibPhone);
            this.panel1.Controls.Add(this.lblPhone);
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
            this.panel1.Size = new System.Drawing.Size(308, 394);
            this.panel1.TabIndex = 0;
            // 
            // mibInterfaceOut
            // 
            this.mibInterfaceOut.BackColor = System.Drawing.SystemColors.Window;
            this.mibInterfaceOut.InputText = "";
            this.mibInterfaceOut.Location = new System.Drawing.Point(128, 350);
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
            this.lblInterfaceOut.Location = new System.Drawing.Point(17, 354);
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
            this.wbtnProfileLinks.Location = new System.Drawing.Point(165, 3);
            this.wbtnProfileLinks.Margins = new Xceed.Editors.Margins(5, 12, 0, 5);
            this.wbtnProfileLinks.Name = "wbtnProfileLinks";
            this.wbtnProfileLinks.Size = new System.Drawing.Size(122, 35);
            this.wbtnProfileLinks.TabIndex = 26;
            this.wbtnProfileLinks.Text = "Profile Links";
            this.wbtnProfileLinks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mibRequester
            // 
            this.mibRequester.BackColor = System.Drawing.SystemColors.Window;
            this.mibRequester.InputText = "";
            this.mibRequester.Location = new System.Drawing.Point(128, 324);
            this.mibRequester.MaintenanceInputProperty = null;
            this.mibRequester.MaxLength = 0;
            this.mibRequester.Name = "mibRequester";
            this.mibRequester.Size = new System.Drawing.Size(159, 20);
            this.mibRequester.TabIndex = 23;
            this.mibRequester.TagText = "";
            // 
            // lblRequester
            // 
            this.lblRequester.AutoSize = true;
            this.lblRequester.Location = new System.Drawing.Point(17, 328);
            this.lblRequester.Name = "lblRequester";
            this.lblRequester.Size = new System.Drawing.Size(56, 13);
            this.lblRequester.TabIndex = 22;
            this.lblRequester.Text = "Requester";
            // 
            // mibEmail
            // 
            this.mibEmail.BackColor = System.Drawing.SystemColors.Window;
            this.mibEmail.InputText = "";
            this.mibEmail.Location = new System.Drawing.Point(128, 298);
            this.mibEmail.MaintenanceInputProperty = null;
            this.mibEmail.MaxLength = 0;
            this.mibEmail.Name = "mibEmail";
            this.mibEmail.Size = new System.Drawing.Size(159, 20);
            this.mibEmail.TabIndex = 21;
            this.mibEmail.TagText = "";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(17, 302);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(32, 13);
            this.lblEmail.TabIndex = 20;
            this.lblEmail.Text = "Email";
            // 
            // mibFax
            // 
            this.mibFax.BackColor = System.Drawing.SystemColors.Window;
            this.mibFax.InputText = "";
            this.mibFax.Location = new System.Drawing.Point(128, 272);
            this.mibFax.MaintenanceInputProperty = null;
            this.mibFax.MaxLength = 0;
            this.mibFax.Name = "mibFax";
            this.mibFax.Size = new System.Drawing.Size(159, 20);
            this.mibFax.TabIndex = 19;
            this.mibFax.TagText = "";
            // 
            // lblFax
            // 
            this.lblFax.AutoSize = true;
            this.lblFax.Location = new System.Drawing.Point(17, 276);
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new System.Drawing.Size(24, 13);
            this.lblFax.TabIndex = 18;
            this.lblFax.Text = "Fax";
            // 
            // mibPhoneExt
            // 
            this.mibPhoneExt.BackColor = System.Drawing.SystemColors.Window;
            this.mibPhoneExt.InputText = "";
            this.mibPhoneExt.Location = new System.Drawing.Point(128, 246);
            this.mibPhoneExt.MaintenanceInputProperty = null;
            this.mibPhoneExt.MaxLength = 0;
            this.mibPhoneExt.Name = "mibPhoneExt";
            this.mibPhoneExt.Size = new System.Drawing.Size(159, 20);
            this.mibPhoneExt.TabIndex = 17;
            this.mibPhoneExt.TagText = "";
            // 
            // lblPhoneExt
            // 
            this.lblPhoneExt.AutoSize = true;
            this.lblPhoneExt.Location = new System.Drawing.Point(17, 250);
            this.lblPhoneExt.Name = "lblPhoneExt";
            this.lblPhoneExt.Size = new System.Drawing.Size(87, 13);
            this.lblPhoneExt.TabIndex = 16;
            this.lblPhoneExt.Text = "Phone Extension";
            // 
            // mibPhone
            // 
            this.mibPhone.BackColor = System.Drawing.SystemColors.Window;
            this.mibPhone.InputText = "";
            this.mibPhone.Location = new System.Drawing.Point(128, 220);
            this.mibPhone.MaintenanceInputProperty = null;
            this.mibPhone.MaxLength = 0;
            this.mibPhone.Name = "mibPhone";
            this.mibPhone.Size = new System.Drawing.Size(159, 20);
            this.mibPhone.TabIndex = 15;
            this.mibPhone.TagText = "";
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new System.Drawing.Point(17, 224);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(38, 13);
            this.lblPhone.TabIndex = 14;
            this.lblPhone.Text = "Phone";
            // 
            // mibValidTo
            // 
            this.mibValidTo.BackColor = System.Drawing.SystemColors.Window;
            this.mibValidTo.InputText = "";
            this.mibValidTo.Location = new System.Drawing.Point(128, 194);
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
            this.mibValidFrom.Location = new System.Drawing.Point(128, 169);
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
            this.mibLookUpNote.Location = new System.Drawing.Point(128, 144);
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
            this.mibDefaultDescription.Location = new System.Drawing.Point(128, 119);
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
            this.mibUserDescription.Location = new System.Drawing.Point(128, 94);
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
            this.mibValidationCode.Location = new System.Drawing.Point(128, 69);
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
            this.mibUserDisplayCode.Location = new System.Drawing.Point(128, 44);
            this.mibUserDisplayCode.MaintenanceInputProperty = null;
            this.mibUserDisplayCode.MaxLength = 0;
            this.mibUserDisplayCode.Name = "mibUserDisplayCode";
            this.mibUserDisplayCode.Size = new System.Drawing.Size(159, 20);
            this.mibUserDisplayCode.TabIndex = 1;
            this.mibUserDisplayCode.TagText = "";
            // 
            // MaintLookUpROIContact
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Name = "MaintLookUpROIContact";
            this.Size = new System.Drawing.Size(515, 394);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
