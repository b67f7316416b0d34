/*
 * Edits a single lookup record held in an IMaintenanceElements. Text, date and combo inputs sit in
 * a left panel and an interchange control fills the right. The host drives it through
 * ExecuteAction, which dispatches to Fill, New, Edit, Keep, Cancel and Release. Fill copies record
 * values into the inputs and Keep copies them back, so both must name the same keys. Most keys are
 * column names read from MaintenanceWorkAreaTypeAttributes, while the AmCare, NACRS and ClinicLite
 * fields use fixed keys. Value-changed handlers raise IsUpdated, and while isNew is true some of
 * them also fill dependent inputs.
 */
namespace LORLANIX.WinRecs;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


using LORLANIX.WinRecs.EditEngineControls;

public class MaintLookUpMIS : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType {

	/// <summary>
	/// Order matters: controls must exist before MaintenanceElements is assigned, and
	/// MaintenanceElements must be set before Build, because Build reads CoreController from it.
	/// </summary>
	public MaintLookUpMIS(IMaintenanceElements maintenanceElements) {
		InitializeComponent();
		
		MaintenanceElements = maintenanceElements;
		
		Build();
		cFetchLookUpLayout.Execute(102, MaintenanceElements.MaintenanceWorkAreaTypeAttributes);
		
		// attach handlers
		mibUserDisplayCode.MaintenanceInputFocus += mibEvent_MaintenanceInputFocus;
		// Every input forwards focus to one shared handler, which reports the focused box to the
		// host through OnMaintenanceFieldFocus.
		mibValidationCode.MaintenanceInputFocus += mibEvent_MaintenanceInputFocus;
		mibUserDescription.MaintenanceInputFocus += mibEvent_MaintenanceInputFocus;
		mibDefaultDescription.MaintenanceInputFocus += mibEvent_MaintenanceInputFocus;
		mibLookUpNote.MaintenanceInputFocus += mibEvent_MaintenanceInputFocus;
		mibValidFrom.MaintenanceInputFocus += mibEvent_MaintenanceInputFocus;
		mibValidTo.MaintenanceInputFocus += mibEvent_MaintenanceInputFocus;
		mibAmCareType.MaintenanceInputFocus += mibEvent_MaintenanceInputFocus;
		mibAmCareGroup.MaintenanceInputFocus += mibEvent_MaintenanceInputFocus;
		mibInterfaceOut.MaintenanceInputFocus += mibEvent_MaintenanceInputFocus;
		mibIntervLocationNACRS.MaintenanceInputFocus += mibEvent_MaintenanceInputFocus;
		mibClinicLite.MaintenanceInputFocus += mibEvent_MaintenanceInputFocus;
		// require updates
		mibUserDisplayCode.MaintenanceInputValueChanged += mibUserDisplayCode_MaintenanceInputValueChanged;
		// Three inputs have dedicated handlers that also push values into other inputs; the
		// remaining inputs only mark the work area as updated.
		mibValidationCode.MaintenanceInputValueChanged += mibValidationCode_MaintenanceInputValueChanged;
		mibUserDescription.MaintenanceInputValueChanged += mibUserDescription_MaintenanceInputValueChanged;
		mibDefaultDescription.MaintenanceInputValueChanged += mibGeneral_MaintenanceInputValueChanged;
		mibLookUpNote.MaintenanceInputValueChanged += mibGeneral_MaintenanceInputValueChanged;
		mibValidFrom.MaintenanceInputValueChanged += mibGeneral_MaintenanceInputValueChanged;
		mibValidTo.MaintenanceInputValueChanged += mibGeneral_MaintenanceInputValueChanged;
		mibAmCareType.MaintenanceInputValueChanged += mibGeneral_MaintenanceInputValueChanged;
		mibAmCareGroup.MaintenanceInputValueChanged += mibGeneral_MaintenanceInputValueChanged;
		mibInterfaceOut.MaintenanceInputValueChanged += mibGeneral_MaintenanceInputValueChanged;
		mibIntervLocationNACRS.MaintenanceInputValueChanged += mibGeneral_MaintenanceInputValueChanged;
		mibClinicLite.MaintenanceInputValueChanged += mibGeneral_MaintenanceInputValueChanged;

		maintenanceInterchange1.MaintenanceMultipleListChanged += maintenanceInterchange1_MaintenanceMultipleListChanged;
		btnProfileLinks.Click += btnProfileLinks_Click;
	
		// Starts false, so the autofill handlers stay inactive until New runs.
		isNew = false;
	}
	
	#region Properties
	
	/// <summary>
	/// Record being edited; Fill reads from it, and Keep and the handlers write to it.
	/// </summary>
	private IMaintenanceElements MaintenanceElements { get; set; }
	/// <summary>
	/// True from New until the next Edit or Keep; the display-code and validation-code handlers
	/// autofill only while it is set.
	/// </summary>
	private Boolean isNew { get; set; }

	#endregion
	
	#region Build
	
	/// <summary>
	/// Gives each input its data type and, for text inputs, a maximum length. Validation code is
	/// limited to 12 characters and display code to 50.
	/// </summary>
	private void Build() {
		
		// visible default settings
		VisibleProgressBar = false;
		VisibleMessageView = false;
		VisibleStatusBar = true;
		
		// build maintenance inputs
		mibUserDisplayCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
		mibUserDisplayCode.MaxLength = 50;

		mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
		mibValidationCode.MaxLength = 12;
		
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
		
		
		// combos
		mibAmCareType.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation,
																					  eMaintenanceComboDisplay.UserCodeDescription,
																					  40, "LU_Maintenance", "AmcareTypeMIS"));

		mibAmCareGroup.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation,
																					  eMaintenanceComboDisplay.UserCodeDescription,
																					  40, "LU_Maintenance", "AmcareGroupMIS"));

		// The NACRS and ClinicLite inputs are system combos. ClinicLite shows only descriptions,
		// and its combo codes are translated to and from the stored value in Fill and Keep.
		mibIntervLocationNACRS.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem,
																					  eMaintenanceComboDisplay.UserCodeDescription,
																					  40, "LU_LookUps", "30811"));

		mibClinicLite.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboSystem,
																					  eMaintenanceComboDisplay.UserDescription,
																					  40, "LU_Maintenance", "AmcareTypeL0"));
	}
	
	/// <summary>
	/// Rebuilds the interchange from the current record and leaves it disabled; Edit or New
	/// re-enable it.
	/// </summary>
	private void FillInterfaceValue() {
		
		maintenanceInterchange1.Build(MaintenanceElements);
		maintenanceInterchange1.EnableControl(false);
	}
	
	private void KeepInterfaceValue() {
		
		maintenanceInterchange1.Keep();
	}
	
	
	#endregion
	#region maintenance actions

	/// <summary>
	/// Release saves the inputs into the record through Keep, so its result is always true.
	/// </summary>
	private Boolean Release() {
		
		Keep();
		
		return true;
	}

	/// <summary>
	/// Clears every control, then reloads the inputs from the record. For an existing record viewed
	/// by a non-coder, the validation code is rebuilt as a plain string input, replacing the combo
	/// that New sets up.
	/// </summary>
	private void Fill() {
		cClearXceedControls.Execute(this.Controls);

		// check for read-only mode
		if ((MaintenanceElements.RecordState != eMaintRecordState.New) && (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)) {
			
			// specialized readonly inputs
			mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibValidationCode.MaxLength = 12;
		}
		
		// normal inputs
		mibUserDisplayCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
		mibValidationCode.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];
		mibUserDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
		mibDefaultDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
		mibLookUpNote.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];
		mibValidFrom.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
		mibValidTo.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
		mibInterfaceOut.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]];
		mibAmCareType.InputText = MaintenanceElements["AmCareTypeCode"];
		mibAmCareGroup.InputText = MaintenanceElements["AmCareGroup"];
		mibIntervLocationNACRS.InputText = MaintenanceElements["IntervLocationNACRS"];
		String ClinicLite = MaintenanceElements["ClinicLite"];
		// The stored ClinicLite value maps to a combo code. For example, "1" shows combo code
		// "315", "2" shows "316", and anything else, including empty, shows nothing.
		if (ClinicLite == "1") {
			mibClinicLite.InputText = "315";
		} else if (ClinicLite == "2") {
			mibClinicLite.InputText = "316";
		} else {
			mibClinicLite.InputText = "";
		}
		FillInterfaceValue();
		
		// adjust layout
		cSetXceedControlsRecordState.Execute(this.Controls, (MaintenanceElements.RecordState == eMaintRecordState.Edit) || (MaintenanceElements.RecordState == eMaintRecordState.New));

		// readonly mode only allowed to Edit locked Records
		// if Read-Only mode, then overwrite
		if ((MaintenanceElements.RecordState != eMaintRecordState.New) && (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)) {
			
			mibValidationCode.EnableControl(false);
			mibDefaultDescription.EnableControl(false);
		}
		//these 2 fields cannot be modified if fetched from the profile entrance, they are always read only
		mibAmCareType.EnableControl(false);
		mibAmCareGroup.EnableControl(false);
		
		// Cleared last so that values written into the inputs while loading are not counted as
		// user changes.
		IsUpdated = false;
	}

	/// <summary>
	/// Prepares a blank record with every input enabled except the two AmCare combos. For
	/// non-coders, the validation code becomes a combo over LU_MISCodes.
	/// </summary>
	private void New() {
		
		cClearXceedControls.Execute(this.Controls);
		
		maintenanceInterchange1.Clear();
		maintenanceInterchange1.EnableControl(true);
		
		// adjust layout
		cSetXceedControlsRecordState.Execute(this.Controls, true);
		//these 2 fields cannot be modified if fetched from the profile entrance, they are always read only
		mibAmCareType.EnableControl(false);
		mibAmCareGroup.EnableControl(false);
		
		if (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder) {
			mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation,
																						  eMaintenanceComboDisplay.ValidateCode,
																						  40, "LU_MISCodes", ""));
		}

		// Set at the end, which enables the display-code and validation-code autofill for the
		// user's input that follows.
		isNew = true;
	}

	/// <summary>
	/// Enables all inputs and the interchange. Non-coders then lose access to validation code,
	/// default description and both AmCare combos, while coders may edit all of them here.
	/// </summary>
	private void Edit() {
		
		maintenanceInterchange1.EnableControl(true);
		maintenanceInterchange1.EnableValue(true);
		cSetXceedControlsRecordState.Execute(this.Controls, true);
		
		// if Read-Only mode, then overwrite
		if (!MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder) {
			
			mibValidationCode.EnableControl(false);
			mibDefaultDescription.EnableControl(false);
			mibAmCareType.EnableControl(false);
			mibAmCareGroup.EnableControl(false);
		}
		
		isNew = false;
	}

	/// <summary>
	/// Writes each input back into the record under the same keys that Fill reads, then saves the
	/// interchange values. It always returns true.
	/// </summary>
	private Boolean Keep() {
		
		// keep info
		// normal inputs
		MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]] = mibUserDisplayCode.InputText;
		MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]] = mibValidationCode.InputText;
		MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]] = mibUserDescription.InputText;
		MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]] = mibDefaultDescription.InputText;
		MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]] = mibLookUpNote.InputText;
		MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]] = mibValidFrom.InputText;
		MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]] = mibValidTo.InputText;
		MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]] = mibInterfaceOut.InputText;
		MaintenanceElements["AmCareTypeCode"] = mibAmCareType.InputText;
		MaintenanceElements["AmCareGroup"] = mibAmCareGroup.InputText;
		MaintenanceElements["IntervLocationNACRS"] = mibIntervLocationNACRS.InputText;
		// Reverse of the ClinicLite mapping in Fill: "315" is stored as "1", "316" as "2", and any
		// other combo code as an empty string.
		String ClinicLite = mibClinicLite.InputText;
		if (ClinicLite == "315") {
			MaintenanceElements["ClinicLite"] = "1";
		} else if (ClinicLite == "316") {
			MaintenanceElements["ClinicLite"] = "2";
		} else {
			MaintenanceElements["ClinicLite"] = "";
		}
		
		// specialized actions -----------------------------------------------
		// default interface values for new record
		if ((MaintenanceElements.RecordState == eMaintRecordState.New) && (cDefaultInterfaceValue.Execute(MaintenanceElements, mibUserDisplayCode.InputText))) {
			
			// fetch new info
			maintenanceInterchange1.Build(MaintenanceElements);
		}
		
		KeepInterfaceValue();
		
		isNew = false;
		return true;
	}

	/// <summary>
	/// Discards edits by reloading the inputs from the record.
	/// </summary>
	private void Cancel() {
		
		Fill();
	}
	#endregion

	#region CoreInterface

	/// <summary>
	/// Release, Keep and Verify return true, and Release and Keep always do. Fill, New, Edit,
	/// Cancel, Print and any other action return false. Print opens report selection for this
	/// record's ID and LookUpTableName.
	/// </summary>
	public override Boolean ExecuteAction(eMaintenanceAction maintenanceAction) {
		switch (maintenanceAction) {
			case eMaintenanceAction.Release:
				return this.Release();
			case eMaintenanceAction.Fill:
				this.Fill();
				return false;
			case eMaintenanceAction.New:
				this.New();
				return false;
			case eMaintenanceAction.Edit:
				this.Edit();
				return false;
			case eMaintenanceAction.Keep:
				return this.Keep();
			case eMaintenanceAction.Cancel:
				this.Cancel();
				return false;
			case eMaintenanceAction.Print:
				cLaunchReportSelect.Execute(MaintenanceElements.CoreController,
				                                null,
				                                MaintenanceElements.RecordID,
				                                MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"],
				                                "LookUp",
				                                null);
				return false;
			case eMaintenanceAction.Verify:
				return true;
			default:
				return false;
		}
	}
	
	#endregion
	
	/// <summary>
	/// 0x100 is the Win32 WM_KEYDOWN message. Pressing Return moves focus to the next control as
	/// Tab would, and the message still goes on to the base handling.
	/// </summary>
	protected override Boolean ProcessKeyPreview(ref System.Windows.Forms.Message m) {

		if (m.Msg == 0x100) {		// <--- (WM) Key Message ?

			if (((System.Int32)m.WParam) == ((System.Int32)Keys.Return)) {
				this.ProcessTabKey(true);
			}
		}

		return base.ProcessKeyPreview(ref m);
	}
	
	#region events
	
	/// <summary>
	/// A change to the interchange list counts as an unsaved edit.
	/// </summary>
	private void maintenanceInterchange1_MaintenanceMultipleListChanged() {
		
		IsUpdated = true;
	}
	
	private void mibEvent_MaintenanceInputFocus(MaintenanceInputBox maintenanceInputBox) {
		OnMaintenanceFieldFocus(maintenanceInputBox);
	}
	
	private void mibGeneral_MaintenanceInputValueChanged(String value) {
		IsUpdated = true;
	}
	
	private void mibRegionLink_MaintenanceInputValueChanged(String value) {
		
		IsUpdated = true;
	}

	/// <summary>
	/// While the record is new, typing a display code copies it into the validation code as long as
	/// the validation code is at most 9 characters long. For example, "ABC" is copied, but a
	/// 10-character validation code stops the copying.
	/// </summary>
	private void mibUserDisplayCode_MaintenanceInputValueChanged(String value) {

		IsUpdated = true;
		if (isNew == true && mibValidationCode.InputText.Length <= 9) {
			mibValidationCode.InputText = mibUserDisplayCode.InputText;
		}
	}

	/// <summary>
	/// While the record is new, looks up AmCare defaults for the entered validation code. Columns 0
	/// and 1 of the first row become the AmCare type and group. A null result or no rows leaves
	/// both combos unchanged, and the using block disposes the DataSet.
	/// </summary>
	private void mibValidationCode_MaintenanceInputValueChanged(String value) {
		IsUpdated = true;
		if (isNew == true) { // autofill defaults in the 2 dropdown boxes
			using (DataSet amCareData = cFetchLookUp_MIS_AmcareGroup.Execute(value)) {
				if (amCareData != null && amCareData.Tables[0].Rows.Count > 0) {
					mibAmCareType.InputText = amCareData.Tables[0].Rows[0][0].ToString();
					mibAmCareGroup.InputText = amCareData.Tables[0].Rows[0][1].ToString();
				}
			}
		}
	}

	/// <summary>
	/// The user description is mirrored into the default description only while the record's
	/// "ValidateDescription" value is empty. This reads the stored record value, not the current
	/// input.
	/// </summary>
	private void mibUserDescription_MaintenanceInputValueChanged(String value) {
		
		IsUpdated = true;
		if (MaintenanceElements["ValidateDescription"].Length == 0) {
			mibDefaultDescription.InputText = mibUserDescription.InputText;
		}
	}
	
	/// <summary>
	/// Opens the profile-links view for the record currently loaded.
	/// </summary>
	private void btnProfileLinks_Click(object sender, EventArgs e) {

		cShowMaintenanceProfileLinks.Execute(this.MaintenanceElements);
	}
	
	#endregion
	
	#region Cleanup
	
	protected override void Dispose(Boolean disposing) {
		
		if (disposing) {
			if (components != null) {
				components.Dispose();
			}
		}
		
		base.Dispose(disposing);
	}

	#endregion Cleanup
	
	#region Designer

	/// <summary>
	/// Container that owns the two image lists, so disposing it in Dispose releases them.
	/// </summary>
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
	private System.Windows.Forms.Label lblAmCareType;
	private MaintenanceInterchange maintenanceInterchange1;
	private MaintenanceInputBox mibAmCareType;
	private MaintenanceInputBox mibValidTo;
	private MaintenanceInputBox mibValidFrom;
	private MaintenanceInputBox mibLookUpNote;
	private MaintenanceInputBox mibDefaultDescription;
	private MaintenanceInputBox mibUserDescription;
	private MaintenanceInputBox mibValidationCode;
	private MaintenanceInputBox mibUserDisplayCode;
	private MaintenanceInputBox mibInterfaceOut;
	private System.Windows.Forms.Label lblInterfaceOut;
	private MaintenanceInputBox mibClinicLite;
	private System.Windows.Forms.Label lblClinicLite;
	private MaintenanceInputBox mibAmCareGroup;
	private System.Windows.Forms.Label lblAmCareGroup;
	private MaintenanceInputBox mibIntervLocationNACRS;
	private System.Windows.Forms.Label lblIntervLocationNACRS;
	private System.Windows.Forms.Button btnProfileLinks;

	/// <summary>
	/// Builds the layout that the constructor requires before Build runs. panel1 is docked left and
	/// holds labels, inputs and the profile-links button. A splitter comes next, and panel2 fills
	/// the rest with the interchange. Image lists are loaded from the form's resources.
	/// </summary>
	private void InitializeComponent() {
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintLookUpMIS));
		this.panel1 = new System.Windows.Forms.Panel();
		this.mibIntervLocationNACRS = new MaintenanceInputBox();
		this.lblIntervLocationNACRS = new System.Windows.Forms.Label();
		this.mibAmCareGroup = new MaintenanceInputBox();
		this.lblAmCareGroup = new System.Windows.Forms.Label();
		this.mibClinicLite = new MaintenanceInputBox();
		this.lblClinicLite = new System.Windows.Forms.Label();
		this.mibInterfaceOut = new MaintenanceInputBox();
		this.lblInterfaceOut = new System.Windows.Forms.Label();
		this.mibAmCareType = new MaintenanceInputBox();
		this.mibValidTo = new MaintenanceInputBox();
		this.mibValidFrom = new MaintenanceInputBox();
		this.mibLookUpNote = new MaintenanceInputBox();
		this.mibDefaultDescription = new MaintenanceInputBox();
		this.mibUserDescription = new MaintenanceInputBox();
		this.mibValidationCode = new MaintenanceInputBox();
		this.mibUserDisplayCode = new MaintenanceInputBox();
		this.lblAmCareType = new System.Windows.Forms.Label();
		this.lblValidTo = new System.Windows.Forms.Label();
		this.lblValidFrom = new System.Windows.Forms.Label();
		this.lblLookUpNote = new System.Windows.Forms.Label();
		this.lblUserDescription = new System.Windows.Forms.Label();
		this.lblDefaultDescription = new System.Windows.Forms.Label();
		this.lblValidationCode = new System.Windows.Forms.Label();
		this.lblUserDisplayCode = new System.Windows.Forms.Label();
		this.splitter1 = new System.Windows.Forms.Splitter();
		this.panel2 = new System.Windows.Forms.Panel();
		this.maintenanceInterchange1 = new MaintenanceInterchange();
		this.imglStatus = new System.Windows.Forms.ImageList(this.components);
		this.imglTrigger = new System.Windows.Forms.ImageList(this.components);
		this.btnProfileLinks = new System.Windows.Forms.Button();
		this.panel1.SuspendLayout();
		this.panel2.SuspendLayout();
		this.SuspendLayout();
		// 
		// panel1
		// 
		this.panel1.AutoScroll = true;
		this.panel1.Controls.Add(this.btnProfileLinks);
		this.panel1.Controls.Add(this.mibIntervLocationNACRS);
		this.panel1.Controls.Add(this.lblIntervLocationNACRS);
		this.panel1.Controls.Add(this.mibAmCareGroup);
		this.panel1.Controls.Add(this.lblAmCareGroup);
		this.panel1.Controls.Add(this.mibClinicLite);
		this.panel1.Controls.Add(this.lblClinicLite);
		this.panel1.Controls.Add(this.mibInterfaceOut);
		this.panel1.Controls.Add(this.lblInterfaceOut);
		this.panel1.Controls.Add(this.mibAmCareType);
		this.panel1.Controls.Add(this.mibValidTo);
		this.panel1.Controls.Add(this.mibValidFrom);
		this.panel1.Controls.Add(this.mibLookUpNote);
		this.panel1.Controls.Add(this.mibDefaultDescription);
		this.panel1.Controls.Add(this.mibUserDescription);
		this.panel1.Controls.Add(this.mibValidationCode);
		this.panel1.Controls.Add(this.mibUserDisplayCode);
		this.panel1.Controls.Add(this.lblAmCareType);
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
		this.panel1.Size = new System.Drawing.Size(387, 437);
		this.panel1.TabIndex = 0;
		// 
		// mibIntervLocationNACRS
		// 
		this.mibIntervLocationNACRS.BackColor = System.Drawing.SystemColors.Window;
		this.mibIntervLocationNACRS.InputText = "";
		this.mibIntervLocationNACRS.Location = new System.Drawing.Point(177, 363);
		this.mibIntervLocationNACRS.MaintenanceInputProperty = null;
		this.mibIntervLocationNACRS.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.mibIntervLocationNACRS.MaxLength = 0;
		this.mibIntervLocationNACRS.Name = "mibIntervLocationNACRS";
		this.mibIntervLocationNACRS.Size = new System.Drawing.Size(172, 20);
		this.mibIntervLocationNACRS.TabIndex = 21;
		this.mibIntervLocationNACRS.TagText = "";
		// 
		// lblIntervLocationNACRS
		// 
		this.lblIntervLocationNACRS.AutoSize = true;
		this.lblIntervLocationNACRS.Location = new System.Drawing.Point(15, 370);
		this.lblIntervLocationNACRS.Name = "lblIntervLocationNACRS";
		this.lblIntervLocationNACRS.Size = new System.Drawing.Size(153, 13);
		this.lblIntervLocationNACRS.TabIndex = 20;
		this.lblIntervLocationNACRS.Text = "Intervention Location (NACRS)";
		// 
		// mibAmCareGroup
		// 
		this.mibAmCareGroup.BackColor = System.Drawing.SystemColors.Window;
		this.mibAmCareGroup.InputText = "";
		this.mibAmCareGroup.Location = new System.Drawing.Point(179, 303);
		this.mibAmCareGroup.MaintenanceInputProperty = null;
		this.mibAmCareGroup.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.mibAmCareGroup.MaxLength = 0;
		this.mibAmCareGroup.Name = "mibAmCareGroup";
		this.mibAmCareGroup.Size = new System.Drawing.Size(172, 20);
		this.mibAmCareGroup.TabIndex = 17;
		this.mibAmCareGroup.TagText = "";
		// 
		// lblAmCareGroup
		// 
		this.lblAmCareGroup.AutoSize = true;
		this.lblAmCareGroup.Location = new System.Drawing.Point(18, 309);
		this.lblAmCareGroup.Name = "lblAmCareGroup";
		this.lblAmCareGroup.Size = new System.Drawing.Size(76, 13);
		this.lblAmCareGroup.TabIndex = 16;
		this.lblAmCareGroup.Text = "AmCare Group";
		// 
		// mibClinicLite
		// 
		this.mibClinicLite.BackColor = System.Drawing.SystemColors.Window;
		this.mibClinicLite.InputText = "";
		this.mibClinicLite.Location = new System.Drawing.Point(177, 393);
		this.mibClinicLite.MaintenanceInputProperty = null;
		this.mibClinicLite.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.mibClinicLite.MaxLength = 0;
		this.mibClinicLite.Name = "mibClinicLite";
		this.mibClinicLite.Size = new System.Drawing.Size(172, 20);
		this.mibClinicLite.TabIndex = 23;
		this.mibClinicLite.TagText = "";
		// 
		// lblClinicLite
		// 
		this.lblClinicLite.AutoSize = true;
		this.lblClinicLite.Location = new System.Drawing.Point(16, 399);
		this.lblClinicLite.Name = "lblClinicLite";
		this.lblClinicLite.Size = new System.Drawing.Size(87, 13);
		this.lblClinicLite.TabIndex = 22;
		this.lblClinicLite.Text = "Submit Clinic Lite";
		// 
		// mibInterfaceOut
		// 
		this.mibInterfaceOut.BackColor = System.Drawing.SystemColors.Window;
		this.mibInterfaceOut.InputText = "";
		this.mibInterfaceOut.Location = new System.Drawing.Point(180, 333);
		this.mibInterfaceOut.MaintenanceInputProperty = null;
		this.mibInterfaceOut.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.mibInterfaceOut.MaxLength = 0;
		this.mibInterfaceOut.Name = "mibInterfaceOut";
		this.mibInterfaceOut.Size = new System.Drawing.Size(172, 20);
		this.mibInterfaceOut.TabIndex = 19;
		this.mibInterfaceOut.TagText = "";
		// 
		// lblInterfaceOut
		// 
		this.lblInterfaceOut.AutoSize = true;
		this.lblInterfaceOut.Location = new System.Drawing.Point(18, 340);
		this.lblInterfaceOut.Name = "lblInterfaceOut";
		this.lblInterfaceOut.Size = new System.Drawing.Size(69, 13);
		this.lblInterfaceOut.TabIndex = 18;
		this.lblInterfaceOut.Text = "Interface Out";
		// 
		// mibAmCareType
		// 
		this.mibAmCareType.BackColor = System.Drawing.SystemColors.Window;
		this.mibAmCareType.InputText = "";
		this.mibAmCareType.Location = new System.Drawing.Point(180, 272);
		this.mibAmCareType.MaintenanceInputProperty = null;
		this.mibAmCareType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.mibAmCareType.MaxLength = 0;
		this.mibAmCareType.Name = "mibAmCareType";
		this.mibAmCareType.Size = new System.Drawing.Size(172, 20);
		this.mibAmCareType.TabIndex = 15;
		this.mibAmCareType.TagText = "";
		// 
		// mibValidTo
		// 
		this.mibValidTo.BackColor = System.Drawing.SystemColors.Window;
		this.mibValidTo.InputText = "";
		this.mibValidTo.Location = new System.Drawing.Point(180, 241);
		this.mibValidTo.MaintenanceInputProperty = null;
		this.mibValidTo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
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
		this.mibValidFrom.Location = new System.Drawing.Point(180, 211);
		this.mibValidFrom.MaintenanceInputProperty = null;
		this.mibValidFrom.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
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
		this.mibLookUpNote.Location = new System.Drawing.Point(180, 180);
		this.mibLookUpNote.MaintenanceInputProperty = null;
		this.mibLookUpNote.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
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
		this.mibDefaultDescription.Location = new System.Drawing.Point(180, 150);
		this.mibDefaultDescription.MaintenanceInputProperty = null;
		this.mibDefaultDescription.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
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
		this.mibUserDescription.Location = new System.Drawing.Point(180, 119);
		this.mibUserDescription.MaintenanceInputProperty = null;
		this.mibUserDescription.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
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
		this.mibValidationCode.Location = new System.Drawing.Point(180, 89);
		this.mibValidationCode.MaintenanceInputProperty = null;
		this.mibValidationCode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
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
		this.mibUserDisplayCode.Location = new System.Drawing.Point(180, 58);
		this.mibUserDisplayCode.MaintenanceInputProperty = null;
		this.mibUserDisplayCode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.mibUserDisplayCode.MaxLength = 0;
		this.mibUserDisplayCode.Name = "mibUserDisplayCode";
		this.mibUserDisplayCode.Size = new System.Drawing.Size(172, 20);
		this.mibUserDisplayCode.TabIndex = 1;
		this.mibUserDisplayCode.TagText = "";
		// 
		// lblAmCareType
		// 
		this.lblAmCareType.AutoSize = true;
		this.lblAmCareType.Location = new System.Drawing.Point(18, 279);
		this.lblAmCareType.Name = "lblAmCareType";
		this.lblAmCareType.Size = new System.Drawing.Size(71, 13);
		this.lblAmCareType.TabIndex = 14;
		this.lblAmCareType.Text = "AmCare Type";
		// 
		// lblValidTo
		// 
		this.lblValidTo.AutoSize = true;
		this.lblValidTo.Location = new System.Drawing.Point(18, 247);
		this.lblValidTo.Name = "lblValidTo";
		this.lblValidTo.Size = new System.Drawing.Size(46, 13);
		this.lblValidTo.TabIndex = 12;
		this.lblValidTo.Text = "Valid To";
		// 
		// lblValidFrom
		// 
		this.lblValidFrom.AutoSize = true;
		this.lblValidFrom.Location = new System.Drawing.Point(18, 217);
		this.lblValidFrom.Name = "lblValidFrom";
		this.lblValidFrom.Size = new System.Drawing.Size(56, 13);
		this.lblValidFrom.TabIndex = 10;
		this.lblValidFrom.Text = "Valid From";
		// 
		// lblLookUpNote
		// 
		this.lblLookUpNote.AutoSize = true;
		this.lblLookUpNote.Location = new System.Drawing.Point(18, 186);
		this.lblLookUpNote.Name = "lblLookUpNote";
		this.lblLookUpNote.Size = new System.Drawing.Size(74, 13);
		this.lblLookUpNote.TabIndex = 8;
		this.lblLookUpNote.Text = "Look Up Note";
		// 
		// lblUserDescription
		// 
		this.lblUserDescription.AutoSize = true;
		this.lblUserDescription.Location = new System.Drawing.Point(18, 125);
		this.lblUserDescription.Name = "lblUserDescription";
		this.lblUserDescription.Size = new System.Drawing.Size(85, 13);
		this.lblUserDescription.TabIndex = 4;
		this.lblUserDescription.Text = "User Description";
		// 
		// lblDefaultDescription
		// 
		this.lblDefaultDescription.AutoSize = true;
		this.lblDefaultDescription.Location = new System.Drawing.Point(18, 156);
		this.lblDefaultDescription.Name = "lblDefaultDescription";
		this.lblDefaultDescription.Size = new System.Drawing.Size(97, 13);
		this.lblDefaultDescription.TabIndex = 6;
		this.lblDefaultDescription.Text = "Default Description";
		// 
		// lblValidationCode
		// 
		this.lblValidationCode.AutoSize = true;
		this.lblValidationCode.Location = new System.Drawing.Point(18, 95);
		this.lblValidationCode.Name = "lblValidationCode";
		this.lblValidationCode.Size = new System.Drawing.Size(81, 13);
		this.lblValidationCode.TabIndex = 2;
		this.lblValidationCode.Text = "Validation Code";
		// 
		// lblUserDisplayCode
		// 
		this.lblUserDisplayCode.AutoSize = true;
		this.lblUserDisplayCode.Location = new System.Drawing.Point(19, 64);
		this.lblUserDisplayCode.Name = "lblUserDisplayCode";
		this.lblUserDisplayCode.Size = new System.Drawing.Size(94, 13);
		this.lblUserDisplayCode.TabIndex = 0;
		this.lblUserDisplayCode.Text = "User Display Code";
		// 
		// splitter1
		// 
		this.splitter1.Location = new System.Drawing.Point(387, 0);
		this.splitter1.Name = "splitter1";
		this.splitter1.Size = new System.Drawing.Size(3, 437);
		this.splitter1.TabIndex = 23;
		this.splitter1.TabStop = false;
		// 
		// panel2
		// 
		this.panel2.Controls.Add(this.maintenanceInterchange1);
		this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panel2.Location = new System.Drawing.Point(390, 0);
		this.panel2.Name = "panel2";
		this.panel2.Size = new System.Drawing.Size(390, 437);
		this.panel2.TabIndex = 1;
		// 
		// maintenanceInterchange1
		// 
		this.maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.maintenanceInterchange1.Location = new System.Drawing.Point(0, 0);
		this.maintenanceInterchange1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.maintenanceInterchange1.Name = "maintenanceInterchange1";
		this.maintenanceInterchange1.Size = new System.Drawing.Size(390, 437);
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
		// btnProfileLinks
		// 
		this.btnProfileLinks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.btnProfileLinks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.btnProfileLinks.Image = ((System.Drawing.Image)(resources.GetObject("btnProfileLinks.Image")));
		this.btnProfileLinks.Location = new System.Drawing.Point(222, 3);
		this.btnProfileLinks.Name = "btnProfileLinks";
		this.btnProfileLinks.Size = new System.Drawing.Size(130, 47);
		this.btnProfileLinks.TabIndex = 25;
		this.btnProfileLinks.Text = "Profile Links";
		this.btnProfileLinks.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.btnProfileLinks.UseVisualStyleBackColor = true;
		// 
		// MaintLookUpMIS
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.panel2);
		this.Controls.Add(this.splitter1);
		this.Controls.Add(this.panel1);
		this.Name = "MaintLookUpMIS";
		this.Size = new System.Drawing.Size(780, 437);
		this.panel1.ResumeLayout(false);
		this.panel1.PerformLayout();
		this.panel2.ResumeLayout(false);
		this.ResumeLayout(false);
	}

	#endregion Designer
}
