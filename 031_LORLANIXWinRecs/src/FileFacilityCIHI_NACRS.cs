/*
 * A maintenance work area for one NACRS facility record. The user picks an institution, and the
 * control loads that institution's facility fields from the shared MaintenanceElements store into
 * input boxes. Each field is checked against cFileFacilityValidateNACRS rules as it changes, and
 * the record can be saved, verified, printed or turned into a facility file. Data moves in a loop:
 * Fill reads NFI_ keys into the boxes, Keep writes the same keys back, and
 * cSaveInstitutionElementsNACRS stores them under the selected institution's record ID. Toolbar
 * actions arrive through ExecuteAction. IsUpdated marks edits made since the last load or save.
 */
using System;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// Hosted as a maintenance work area; the toolbar calls ExecuteAction, and the host may call
	/// FillMaintenanceSettings to preselect an institution and batch year.
	/// </summary>
	public class FileFacilityCIHI_NACRS : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblInstitutionNumber;
		private System.Windows.Forms.Label lblBatchYear;
		/// <summary>
		/// The institution picker. Its selected record ID drives every load, save, report and file
		/// setting. A record ID of zero or less makes CheckFileSettings fail, which blocks
		/// validation and file creation.
		/// </summary>
		private Xceed.Editors.WinComboBox wcboInstitutionNumber;
		/// <summary>
		/// The drop-down button that InitializeComponent docks inside wcboInstitutionNumber; it
		/// cannot be selected and does not cause validation.
		/// </summary>
		private Xceed.Editors.WinButton winButton2;
		/// <summary>
		/// The batch year text. Fill sets it from the FiscalYear element and
		/// FillMaintenanceSettings sets it from the passed settings; GetFileCreates copies it into
		/// the BatchYear file setting as typed.
		/// </summary>
		private Xceed.Editors.WinTextBox wtxtBatchYear;
		/// <summary>
		/// Twenty-three input boxes, one per facility element. Each is configured in Build, loaded
		/// in Fill, copied back in Keep and checked by its matching v* wrappers.
		/// </summary>
		private MaintenanceInputBox mibSiteCity;
		private MaintenanceInputBox mibOtherAmbulatoryCareFlag;
		private MaintenanceInputBox mibReportingLevelCode;
		private MaintenanceInputBox mibCardiacCatheterizationFlag;
		private MaintenanceInputBox mibRenalDialysisFlag;
		private MaintenanceInputBox mibOncologyFlag;
		private MaintenanceInputBox mibSurgicalDayNightCareFlag;
		private MaintenanceInputBox mibEmergencyFlag;
		private MaintenanceInputBox mibCareFaxNumber;
		private MaintenanceInputBox mibSecondContactEmail;
		private MaintenanceInputBox mibSecondContactExt;
		private MaintenanceInputBox mibSecondContactNumber;
		private MaintenanceInputBox mibSecondContactName;
		private MaintenanceInputBox mibFirstContactEmail;
		private MaintenanceInputBox mibFirstContactExt;
		private MaintenanceInputBox mibFirstContactNumber;
		private MaintenanceInputBox mibFirstContactName;
		private MaintenanceInputBox mibPostalCode;
		private MaintenanceInputBox mibStreet;
		private MaintenanceInputBox mibFacilitySiteName;
		private MaintenanceInputBox mibAcuteCareNumber;
		private MaintenanceInputBox mibFacilityName;
		private MaintenanceInputBox mibReportingFacilityProvince;
		private System.Windows.Forms.Label lblAcuteCareNumber;
		private System.Windows.Forms.Label lblOtherAmbulatoryCareFlag;
		private System.Windows.Forms.Label lblCardiacCatheterizationFlag;
		private System.Windows.Forms.Label lblRenalDialysisFlag;
		private System.Windows.Forms.Label lblOncologyFlag;
		private System.Windows.Forms.Label lblAmbulatoryCareFaxNumber;
		private System.Windows.Forms.Label lblReportingLevelCode;
		private System.Windows.Forms.Label lblSurgicalDayNightCareFlag;
		private System.Windows.Forms.Label lblEmergencyFlag;
		private System.Windows.Forms.Label lblAmbulatory2ndContactEmailAddress;
		private System.Windows.Forms.Label lblAmbulatory2ndContactPhoneExtension;
		private System.Windows.Forms.Label lblAmbulatory2ndContactPhoneNumber;
		private System.Windows.Forms.Label lblAmbulatory2ndContactName;
		private System.Windows.Forms.Label lblAmbulatory1stContactEmailAddress;
		private System.Windows.Forms.Label lblAmbulatory1stContactPhoneExtension;
		private System.Windows.Forms.Label lblAmbulatory1stContactPhoneNumber;
		private System.Windows.Forms.Label lblAmbulatory1stContactName;
		private System.Windows.Forms.Label lblSitePostalCode;
		private System.Windows.Forms.Label lblSiteCity;
		private System.Windows.Forms.Label lblStreet;
		private System.Windows.Forms.Label lblFacilitySiteName;
		private System.Windows.Forms.Label lblFacilityName;
		private System.Windows.Forms.Label lblReportingFacilityProvince;


		/// <summary>
		/// Setup order matters: controls are created, the validator is created, Build configures
		/// everything, and only then are handlers attached.
		/// </summary>
		public FileFacilityCIHI_NACRS(IMaintenanceElements maintenanceElements)
		{
			// Creates every control; the lines after this dereference them and would throw on null
			// without it.
			InitializeComponent();
			MaintenanceElements = maintenanceElements;
			// Each v* wrapper calls into this instance, so it must exist before any value-changed
			// handler can fire.
			MaintenanceValidate = new cFileFacilityValidateNACRS(maintenanceElements.CoreController);
			
			// Build runs before any handler is attached. Filling the institution combo therefore
			// cannot reach Fill through this class, and configuring the boxes cannot mark the
			// screen updated or run rules.
			Build();

			// Selecting an institution reloads the whole screen through Fill.
			wcboInstitutionNumber.SelectedIndexChanged += new EventHandler(wcboInstitutionNumber_SelectedIndexChanged);

			// All 23 boxes share one focus handler, which only forwards the box to the base class.
			mibReportingFacilityProvince.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler); 
			mibAcuteCareNumber.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler); 
			mibFacilityName.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler); 
			mibFacilitySiteName.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler); 
			mibStreet.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler); 
			mibSiteCity.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler); 
			mibPostalCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler); 
			mibFirstContactName.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler); 
			mibFirstContactNumber.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler); 
			mibFirstContactExt.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler); 
			mibFirstContactEmail.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler); 
			mibSecondContactName.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler); 
			mibSecondContactNumber.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler); 
			mibSecondContactExt.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler); 
			mibSecondContactEmail.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler); 
			mibCareFaxNumber.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler); 
			mibEmergencyFlag.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler); 
			mibSurgicalDayNightCareFlag.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler); 
			mibOncologyFlag.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler); 
			mibRenalDialysisFlag.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler); 
			mibCardiacCatheterizationFlag.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler); 
			mibReportingLevelCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibOtherAmbulatoryCareFlag.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler); 

			// Each box gets its own value-changed handler; each sets IsUpdated and, for most
			// fields, reruns that field's rules.
			mibReportingFacilityProvince.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibReportingFacilityProvince_MaintenanceInputValueChanged);
			mibAcuteCareNumber.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibAcuteCareNumber_MaintenanceInputValueChanged);
			mibFacilityName.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibFacilityName_MaintenanceInputValueChanged);
			mibFacilitySiteName.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibFacilitySiteName_MaintenanceInputValueChanged);
			mibStreet.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibStreet_MaintenanceInputValueChanged);
			mibSiteCity.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibSiteCity_MaintenanceInputValueChanged);
			mibPostalCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibPostalCode_MaintenanceInputValueChanged);
			mibFirstContactName.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibFirstContactName_MaintenanceInputValueChanged);
			mibFirstContactNumber.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibFirstContactNumber_MaintenanceInputValueChanged);
			mibFirstContactExt.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibFirstContactExt_MaintenanceInputValueChanged);
			mibFirstContactEmail.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibFirstContactEmail_MaintenanceInputValueChanged);
			mibSecondContactName.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibSecondContactName_MaintenanceInputValueChanged);
			mibSecondContactNumber.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibSecondContactNumber_MaintenanceInputValueChanged);
			mibSecondContactExt.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibSecondContactExt_MaintenanceInputValueChanged);
			mibSecondContactEmail.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibSecondContactEmail_MaintenanceInputValueChanged);
			mibCareFaxNumber.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibCareFaxNumber_MaintenanceInputValueChanged);
			mibEmergencyFlag.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibEmergencyFlag_MaintenanceInputValueChanged);
			mibSurgicalDayNightCareFlag.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibSurgicalDayNightCareFlag_MaintenanceInputValueChanged);
			mibOncologyFlag.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibOncologyFlag_MaintenanceInputValueChanged);
			mibRenalDialysisFlag.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibRenalDialysisFlag_MaintenanceInputValueChanged);
			mibCardiacCatheterizationFlag.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibCardiacCatheterizationFlag_MaintenanceInputValueChanged);
			mibReportingLevelCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibReportingLevelCode_MaintenanceInputValueChanged);
			mibOtherAmbulatoryCareFlag.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibOtherAmbulatoryCareFlag_MaintenanceInputValueChanged);
		}

		/// <summary>
		/// A keyed string store shared by Fill, Keep, cBuildInstitutionElements and the save
		/// helper. An NFI_ key must be spelled the same in Fill and Keep, or a field would load
		/// from one element and save to another.
		/// </summary>
		private IMaintenanceElements MaintenanceElements {get; set;}
		/// <summary>
		/// The rule engine. Every v* wrapper passes current box text to one of its methods and acts
		/// on the cMaintenanceMessage it returns.
		/// </summary>
		private cFileFacilityValidateNACRS MaintenanceValidate { get; set; }
		
		private void Build()
		{
			// The progress bar is hidden; the message view and status bar are shown.
			VisibleProgressBar = false;
			VisibleMessageView = true;
			VisibleStatusBar = true;

			// Find and Execute are hidden, while Save, Verify, FileCreate and Reports are shown.
			// ExecuteAction still treats Reports and Execute as no-ops that return false.
			MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Find, false);
			MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Execute, false);
			MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Save, true);
			MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Verify, true);
			MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.FileCreate, true);
			MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Reports, true);

			// Fills the institution combo from the INST_LookUp table, filtered by the NACRS module
			// number converted to text.
			cFillWinComboBox.Execute(wcboInstitutionNumber, cGetLookUpTable.Execute("INST_LookUp", ((int)eModuleType.NACRS).ToString(), MaintenanceElements.CoreController), false, true, 60, false);

			// Province and reporting level code are lookup-validated combos drawn from
			// LU_Maintenance under the keys ReportingProvince and ReportingLevelCode. The other
			// text fields are plain strings, and the six flags are check boxes.
			mibReportingFacilityProvince.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserCodeDescription, 40, "LU_Maintenance", "ReportingProvince"));
			mibAcuteCareNumber.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibFacilityName.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibFacilitySiteName.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibStreet.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibSiteCity.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibPostalCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibFirstContactName.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibFirstContactNumber.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibFirstContactExt.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibFirstContactEmail.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibSecondContactName.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibSecondContactNumber.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibSecondContactExt.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibSecondContactEmail.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibCareFaxNumber.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			// Check boxes keep their state in InputText as text; vFlag_FIT04 turns that text into
			// booleans with ParseBoolean.
			mibEmergencyFlag.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			mibSurgicalDayNightCareFlag.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			mibOncologyFlag.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			mibRenalDialysisFlag.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			mibCardiacCatheterizationFlag.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
			mibReportingLevelCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserCodeDescription, 40, "LU_Maintenance", "ReportingLevelCode"));
			mibOtherAmbulatoryCareFlag.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));

			// Sets a length cap per text field, for example 2 characters for the province, 5 for
			// the acute care number and 1 for the reporting level code. The six check-box flags
			// get no cap.
			mibReportingFacilityProvince.MaxLength = 2;
			mibAcuteCareNumber.MaxLength = 5;
			mibFacilityName.MaxLength = 35;
			mibFacilitySiteName.MaxLength = 35;
			mibStreet.MaxLength = 35;
			mibSiteCity.MaxLength = 15;
			mibPostalCode.MaxLength = 6;
			mibFirstContactName.MaxLength = 35;
			mibFirstContactNumber.MaxLength = 10;
			mibFirstContactExt.MaxLength = 6;
			mibFirstContactEmail.MaxLength = 50;
			mibSecondContactName.MaxLength = 35;
			mibSecondContactNumber.MaxLength = 10;
			mibSecondContactExt.MaxLength = 6;
			mibSecondContactEmail.MaxLength = 50;
			mibCareFaxNumber.MaxLength = 10;
			mibReportingLevelCode.MaxLength = 1;
		}

		/// <summary>
		/// Reloads the screen for the institution currently selected in the combo. It ends with a
		/// quiet validation and a clean IsUpdated.
		/// </summary>
		private void Fill()
		{
			// Loads the selected institution's elements into MaintenanceElements by the combo's
			// record ID, before any key below is read.
			cBuildInstitutionElements.Execute(MaintenanceElements, cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber));
	
			// Sets FilterLink to the NACRS module number as text.
			MaintenanceElements["FilterLink"] = ((int)eModuleType.NACRS).ToString();
			// The batch year comes from the loaded FiscalYear element and is written straight to
			// the text area.
			wtxtBatchYear.TextBoxArea.Text = MaintenanceElements["FiscalYear"];

			// Each box takes the element under the same key that Keep later writes. Note that the
			// site city box maps to NFI_City.
			mibReportingFacilityProvince.InputText = MaintenanceElements["NFI_ReportingFacilityProvince"];
			mibAcuteCareNumber.InputText = MaintenanceElements["NFI_ReportingFacilityAcuteCareNumber"];
			mibFacilityName.InputText = MaintenanceElements["NFI_FacilityName"];
			mibFacilitySiteName.InputText = MaintenanceElements["NFI_FacilitySiteName"];
			mibStreet.InputText = MaintenanceElements["NFI_Street"];
			mibSiteCity.InputText = MaintenanceElements["NFI_City"];
			mibPostalCode.InputText = MaintenanceElements["NFI_PostalCode"];
			mibFirstContactName.InputText = MaintenanceElements["NFI_AmbulatoryCare1stContactName"];
			mibFirstContactNumber.InputText = MaintenanceElements["NFI_AmbulatoryCare1stContactTelephoneNumber"];
			mibFirstContactExt.InputText = MaintenanceElements["NFI_AmbulatoryCare1stContactExtensionNumber"];
			mibFirstContactEmail.InputText = MaintenanceElements["NFI_AmbulatoryCare1stContactEmailAddress"];
			mibSecondContactName.InputText = MaintenanceElements["NFI_AmbulatoryCare2ndContactName"];
			mibSecondContactNumber.InputText = MaintenanceElements["NFI_AmbulatoryCare2ndContactTelephoneNumber"];
			mibSecondContactExt.InputText = MaintenanceElements["NFI_AmbulatoryCare2ndContactExtensionNumber"];
			mibSecondContactEmail.InputText = MaintenanceElements["NFI_AmbulatoryCare2ndContactEmailAddress"];
			mibCareFaxNumber.InputText = MaintenanceElements["NFI_AmbulatoryCareFaxNumber"];
			mibEmergencyFlag.InputText = MaintenanceElements["NFI_EmergencyFlag"];
			mibSurgicalDayNightCareFlag.InputText = MaintenanceElements["NFI_SurgicalDayNightCareFlag"];
			mibOncologyFlag.InputText = MaintenanceElements["NFI_OncologyFlag"];
			mibRenalDialysisFlag.InputText = MaintenanceElements["NFI_RenalDialysisFlag"];
			mibCardiacCatheterizationFlag.InputText = MaintenanceElements["NFI_CardiacCatheterizationFlag"];
			mibReportingLevelCode.InputText = MaintenanceElements["NFI_ReportingLevelCode"];
			mibOtherAmbulatoryCareFlag.InputText = MaintenanceElements["NFI_OtherAmbulatoryCareFlag"];

			// Runs every rule without the summary window, so each field's message is shown or
			// hidden to match the loaded data. Validation also calls Keep, so the loaded values
			// are copied straight back into MaintenanceElements. If no institution is selected,
			// CheckFileSettings still shows its own error.
			Validation (false);

			// Cleared last so the freshly loaded screen counts as unchanged, even if assigning
			// InputText raised value-changed handlers that set IsUpdated.
			IsUpdated = false;
		}
	
		/// <summary>
		/// Copies every box back into MaintenanceElements under the keys Fill read. It checks no
		/// rules and returns true on every path, and each caller ignores the result.
		/// </summary>
		private bool Keep()
		{
			MaintenanceElements["NFI_ReportingFacilityProvince"] = mibReportingFacilityProvince.InputText;
			MaintenanceElements["NFI_ReportingFacilityAcuteCareNumber"] = mibAcuteCareNumber.InputText;
			MaintenanceElements["NFI_FacilityName"] = mibFacilityName.InputText;
			MaintenanceElements["NFI_FacilitySiteName"] = mibFacilitySiteName.InputText;
			MaintenanceElements["NFI_Street"] = mibStreet.InputText;
			MaintenanceElements["NFI_City"] = mibSiteCity.InputText;
			MaintenanceElements["NFI_PostalCode"] = mibPostalCode.InputText;
			MaintenanceElements["NFI_AmbulatoryCare1stContactName"] = mibFirstContactName.InputText;
			MaintenanceElements["NFI_AmbulatoryCare1stContactTelephoneNumber"] = mibFirstContactNumber.InputText;
			MaintenanceElements["NFI_AmbulatoryCare1stContactExtensionNumber"] = mibFirstContactExt.InputText;
			MaintenanceElements["NFI_AmbulatoryCare1stContactEmailAddress"] = mibFirstContactEmail.InputText;
			MaintenanceElements["NFI_AmbulatoryCare2ndContactName"] = mibSecondContactName.InputText;
			MaintenanceElements["NFI_AmbulatoryCare2ndContactTelephoneNumber"] = mibSecondContactNumber.InputText;
			MaintenanceElements["NFI_AmbulatoryCare2ndContactExtensionNumber"] = mibSecondContactExt.InputText;
			MaintenanceElements["NFI_AmbulatoryCare2ndContactEmailAddress"] = mibSecondContactEmail.InputText;
			MaintenanceElements["NFI_AmbulatoryCareFaxNumber"] = mibCareFaxNumber.InputText;
			MaintenanceElements["NFI_EmergencyFlag"] = mibEmergencyFlag.InputText;
			MaintenanceElements["NFI_SurgicalDayNightCareFlag"] = mibSurgicalDayNightCareFlag.InputText;
			MaintenanceElements["NFI_OncologyFlag"] = mibOncologyFlag.InputText;
			MaintenanceElements["NFI_RenalDialysisFlag"] = mibRenalDialysisFlag.InputText;
			MaintenanceElements["NFI_CardiacCatheterizationFlag"] = mibCardiacCatheterizationFlag.InputText;
			MaintenanceElements["NFI_ReportingLevelCode"] = mibReportingLevelCode.InputText;
			MaintenanceElements["NFI_OtherAmbulatoryCareFlag"] = mibOtherAmbulatoryCareFlag.InputText;
			return true;
		}

		/// <summary>
		/// Builds a one-file collection for the selected institution. It returns null when no
		/// institution is selected, after CheckFileSettings has shown the error.
		/// </summary>
		private cFileCreates GetFileCreates (bool batchVerifyOnly)
		{
			if (!CheckFileSettings())
			{
				return null;
			}

			var fileSettings = new FileCreate.cFileSettings();
			// FileCreateType holds this screen's file kind as the enum's integer value in text
			// form.
			fileSettings[LORLANIX.ClassInterfaces.eFileSetting.FileCreateType] = ((int)eFileCreateType.NACRS_CIHI_Facility).ToString();
			// bool.ToString gives "True" or "False"; Execute passes false.
			fileSettings[LORLANIX.ClassInterfaces.eFileSetting.BatchVerifyOnly] = batchVerifyOnly.ToString();
			// The record ID is fixed at "0"; the institution is carried by InstitutionSystem (its
			// record ID) and InstitutionDisplay (its combo text).
			fileSettings[LORLANIX.ClassInterfaces.eFileSetting.MaintenanceRecordID] = (0).ToString();
			fileSettings[LORLANIX.ClassInterfaces.eFileSetting.InstitutionSystem] = cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber).ToString();
			fileSettings[LORLANIX.ClassInterfaces.eFileSetting.InstitutionDisplay] = cGetWinComboBoxValue.Execute(wcboInstitutionNumber);
			// The batch year is taken as typed, with no check in this method.
			fileSettings[LORLANIX.ClassInterfaces.eFileSetting.BatchYear] = wtxtBatchYear.Text;
			fileSettings[LORLANIX.ClassInterfaces.eFileSetting.BatchClosed] = "FI";

			// Wraps the settings in a cMaintenanceSettings for this work-area type and the NACRS
			// module. One cFileCreate built from the same settings object is then included.
			cFileCreates fileCreates = new cFileCreates(MaintenanceElements.CoreController, new cMaintenanceSettings(eMaintenanceWorkAreaType.FileNACRS_CIHI_Facility, fileSettings), eModuleType.NACRS, true);
			fileCreates.Include(new cFileCreate(MaintenanceElements.CoreController, fileSettings));

			return fileCreates;
		}

        /// <summary>
        /// A check-only path: confirms the login, then runs full validation with the summary window
        /// enabled. No file is built and nothing is saved.
        /// </summary>
        private bool Verify()
		{
			// Stops before validating when the login check fails.
			if (!cCheckLogInStatus.GetInstance().Execute())
			{
				return false;
			}
			// The result goes back through ExecuteAction as the Verify action's return value.
			return Validation(true);

		}
		
		/// <summary>
		/// The file-creation path: gate on login and validation, confirm the sequence check, save
		/// the screen, then optionally open the batch messages window.
		/// </summary>
		private void Execute()
		{
			// The || short-circuits, so Validation is skipped when the login check fails. When it
			// runs, Validation has already called Keep, so MaintenanceElements matches the screen
			// before the file is built.
			if (!cCheckLogInStatus.GetInstance().Execute() || !Validation(true))
			{
				return;
			}

			bool launchBatchMessagesToolWindow = false;
			// Validation has just confirmed an institution and nothing changes the combo in
			// between, so CheckFileSettings passes again and fileCreates is not null here.
			cFileCreates fileCreates = GetFileCreates(false);
			// The answer decides whether to continue and whether the batch messages window opens
			// later: Yes continues and opens it, NO continues without it.
			switch (cCheckSequenceNumberOne.Execute(fileCreates))
			{
				case eMessageResponse.Yes:
					launchBatchMessagesToolWindow = true;
					break;
				case eMessageResponse.NO:
					break;
				// Any response other than Yes or NO returns here, before anything is saved.
				default:
					return;
			}

			// Saving happens only after the sequence check answered Yes or NO, and it uses the
			// same save helper as the Save action.
			Keep();
			cSaveInstitutionElementsNACRS.Execute(MaintenanceElements, cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber));
			IsUpdated = false;

			// Only a Yes answer tries to open the batch messages window. If
			// cLaunchBatchMessagesToolWindow returns true, MaintenanceElements.Terminate is
			// called.
			if (launchBatchMessagesToolWindow && cLaunchBatchMessagesToolWindow.Execute(false, fileCreates))
			{
				MaintenanceElements.Terminate();
			}

		}

		/// <summary>
		/// Preselects the screen from settings passed in by the host. A null settings object is
		/// ignored and leaves the screen as it is.
		/// </summary>
		public override void FillMaintenanceSettings(IMaintenanceSettings maintenanceSettings)
		{
			if (maintenanceSettings == null)
			{
				return;
			}
			// Selects the institution by its display text from the settings; the batch year is set
			// on the next line.
			cSetWinComboBoxValue.Execute(wcboInstitutionNumber, maintenanceSettings[eMaintenanceSetting.InstitutionDisplay], false);
			wtxtBatchYear.Text = maintenanceSettings[eMaintenanceSetting.BatchYear];
		}

		/// <summary>
		/// Returns true only for Release, Keep, Save and a passing Verify. Print and FileCreate do
		/// their work but still return false, as do the no-op actions and any action not listed.
		/// </summary>
		public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
		{
			switch (maintenanceAction)
			{
				// Release and Keep succeed without doing anything; the Keep action here does not
				// call the Keep method.
				case eMaintenanceAction.Release:
				case eMaintenanceAction.Keep:
				{
					return true;
				}
				case eMaintenanceAction.Save:
				{
					// Copies the screen into MaintenanceElements through Keep, then saves it.
					// The value-changed handlers do not call Keep.
					Keep();
					cSaveInstitutionElementsNACRS.Execute(MaintenanceElements, cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber));
					IsUpdated = false;
					return true;
				}
				case eMaintenanceAction.Print:
				{
					// Opens report selection for the selected institution. It passes the record ID
					// (converted to long through ParseLong on its string form), the combo's
					// display text and the argument "File".
					cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, LORLANIX.Common.cCommonMethods.ParseLong(cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber).ToString()), cGetWinComboBoxValue.Execute(wcboInstitutionNumber), "File", null);				
					break;
				}
				case eMaintenanceAction.Verify:
				{
					// Returns the login-and-validation result; see Verify.
					return Verify();
				}
				case eMaintenanceAction.FileCreate:
				{
					// Runs the full Execute path; its outcome is not reported to the caller.
					Execute();
					break;
				}
				// These actions are accepted but do nothing on this screen.
				case eMaintenanceAction.Cancel:
				case eMaintenanceAction.Delete:
				case eMaintenanceAction.Reports:
				case eMaintenanceAction.Execute:
				{
					break;
				}
			}

			// Reached by Print, FileCreate, the no-op cases and any action the switch does not
			// list.
			return false;
		}
		
		/// <summary>
		/// 256 is the Windows WM_KEYDOWN message and 13 is the Enter virtual key. Pressing Enter
		/// therefore moves focus forward in tab order, as Tab would. The message is still passed to
		/// the base method, so Enter is also handled normally.
		/// </summary>
		protected override bool ProcessKeyPreview(ref Message m)
		{
			if (m.Msg == 256 && (int)m.WParam == 13)
			{
				ProcessTabKey(true);
			}
			return base.ProcessKeyPreview(ref m);
		}

		#region Control Events

		/// <summary>
		/// Fill does not check IsUpdated, so any unsaved edits on screen are replaced by the newly
		/// selected institution's values.
		/// </summary>
		private void wcboInstitutionNumber_SelectedIndexChanged(object sender, EventArgs e)
		{
			Fill();
		}
		
		/// <summary>
		/// Forwards focus from whichever box raised the event to the base class notification.
		/// </summary>
		private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
		{
			OnMaintenanceFieldFocus(maintenanceInputBox);
		}

		/// <summary>
		/// This is the pattern for every value-changed handler: mark the screen updated, then rerun
		/// the rules Validation runs for this field, in the same order. Return values are ignored
		/// because each wrapper shows or hides its own message.
		/// </summary>
		private void mibReportingFacilityProvince_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
			vReportingFacilityProvinceTerritory_FIA01();
			vReportingFacilityProvinceTerritory_FIA02();
		}
		private void mibAcuteCareNumber_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
			vAcuteCareNumber_FIC01();
			vAcuteCareNumber_FIC03();
		}
		private void mibFacilityName_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
			vFacilityName_FID01();
			vFacilityName_FID02();
			vFacilityName_FID03();
		}
		private void mibFacilitySiteName_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
			vFacilitySiteName_FIE02();
			vFacilitySiteName_FIE03();
		}
		private void mibStreet_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
			vStreet_FIF01();
			vStreet_FIF03();
		}
		private void mibSiteCity_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
			vSiteCity_FIG01();
			vSiteCity_FIG03();
		}
		private void mibPostalCode_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
			vPostalCode_FIH01();
			vPostalCode_FIH02();
		}
		private void mibFirstContactName_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
			vFirstContactName_FII01();
			vFirstContactName_FII02();
			vFirstContactName_FII03();
		}
		/// <summary>
		/// Runs FIJ01, the FIJ_Valid rule and FIJ03, in the order Validation uses.
		/// </summary>
		private void mibFirstContactNumber_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
			vFirstContactNumber_FIJ01();
			vFirstContactNumber_Valid();
			vFirstContactNumber_FIJ03();
		}
		/// <summary>
		/// Only rule FIK03 applies to the first contact extension.
		/// </summary>
		private void mibFirstContactExt_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
			vFirstContactExt_FIK03();
		}
		private void mibFirstContactEmail_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
			vFirstContactEmail_FIL01();
			vFirstContactEmail_FIL02();
			vFirstContactEmail_FIL03();
		}
		/// <summary>
		/// Runs FIM02 and FIM03; no 01 rule is called for the second contact name, unlike the first
		/// contact name.
		/// </summary>
		private void mibSecondContactName_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
			vSecondContactName_FIM02();
			vSecondContactName_FIM03();
		}
		/// <summary>
		/// Runs the FIN_Valid rule and then FIN03, in the order Validation uses.
		/// </summary>
		private void mibSecondContactNumber_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
			vSecondContactNumber_Valid();
			vSecondContactNumber_FIN03();
		}
		private void mibSecondContactExt_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
			vSecondContactExt_FIO03();
		}
		private void mibSecondContactEmail_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
			vSecondContactEmail_FIP02();
			vSecondContactEmail_FIP03();
		}
		/// <summary>
		/// Runs FIQ01, the FIQ_Valid rule and FIQ03, in the order Validation uses.
		/// </summary>
		private void mibCareFaxNumber_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
			vCareFaxNumber_FIQ01();
			vCareFaxNumber_Valid();
			vCareFaxNumber_FIQ03();
		}
		/// <summary>
		/// Only the emergency flag reruns FIT04, even though that rule reads all six flags.
		/// Changing any other flag refreshes the FIT04 message only at the next full Validation or
		/// the next emergency flag change.
		/// </summary>
		private void mibEmergencyFlag_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
			vFlag_FIT04();
		}
		/// <summary>
		/// Sets IsUpdated only; FIT04 is not rerun here (see the emergency flag handler).
		/// </summary>
		private void mibSurgicalDayNightCareFlag_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
		}
		private void mibOncologyFlag_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
		}
		private void mibRenalDialysisFlag_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
		}
		private void mibCardiacCatheterizationFlag_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
		}
		/// <summary>
		/// FIY05 also reads the province, but the province handler does not rerun it. A province
		/// edit therefore refreshes the FIY05 message only here or in a full Validation.
		/// </summary>
		private void mibReportingLevelCode_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
			vReprotingLevelCode_FIY01();
			vReprotingLevelCode_FIY02();
			vReprotingLevelCode_FIY05();
		}

		private void mibOtherAmbulatoryCareFlag_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
		}


		#endregion Control Events 

		#region Validation

		/// <summary>
		/// Runs every field rule and reports whether all passed. With showMessage true it also
		/// opens a summary error window on failure; Fill passes false, while Verify and Execute
		/// pass true.
		/// </summary>
		private bool Validation(bool showMessage)
		{
			bool hasFailure = false;

			// Without an institution, this returns false before Keep and before any rule runs.
			// CheckFileSettings shows its own error window even when showMessage is false.
			if (!CheckFileSettings())
			{
				return false;
			}

			// Copies the screen into MaintenanceElements before checking, so each caller leaves
			// the store matching the boxes whether or not the rules pass.
			Keep();

			// Each rule is called in its own statement rather than chained with &&, so every rule
			// runs and refreshes its message even after an earlier one fails. For example, if
			// FIA01 and FIC03 both fail, both messages are shown, hasFailure ends true and the
			// method returns false.
			if (!vReportingFacilityProvinceTerritory_FIA01()) { hasFailure = true; }
			if (!vReportingFacilityProvinceTerritory_FIA02()) { hasFailure = true; }
			if (!vAcuteCareNumber_FIC01()) { hasFailure = true; }
			if (!vAcuteCareNumber_FIC03()) { hasFailure = true; }
			if (!vFacilityName_FID01()) { hasFailure = true; }
			if (!vFacilityName_FID02()) { hasFailure = true; }
			if (!vFacilityName_FID03()) { hasFailure = true; }
			if (!vFacilitySiteName_FIE02()) { hasFailure = true; }
			if (!vFacilitySiteName_FIE03()) { hasFailure = true; }
			if (!vStreet_FIF01()) { hasFailure = true; }
			if (!vStreet_FIF03()) { hasFailure = true; }
			if (!vSiteCity_FIG01()) { hasFailure = true; }
			if (!vSiteCity_FIG03()) { hasFailure = true; }
			if (!vPostalCode_FIH01()) { hasFailure = true; }
			if (!vPostalCode_FIH02()) { hasFailure = true; }
			if (!vFirstContactName_FII01()) { hasFailure = true; }
			if (!vFirstContactName_FII02()) { hasFailure = true; }
			if (!vFirstContactName_FII03()) { hasFailure = true; }
			if (!vFirstContactNumber_FIJ01()) { hasFailure = true; }
			if (!vFirstContactNumber_Valid()) { hasFailure = true; }
			if (!vFirstContactNumber_FIJ03()) { hasFailure = true; }
			if (!vFirstContactExt_FIK03()) { hasFailure = true; }
			if (!vFirstContactEmail_FIL01()) { hasFailure = true; }
			if (!vFirstContactEmail_FIL02()) { hasFailure = true; }
			if (!vFirstContactEmail_FIL03()) { hasFailure = true; }
			if (!vSecondContactName_FIM02()) { hasFailure = true; }
			if (!vSecondContactName_FIM03()) { hasFailure = true; }
			if (!vSecondContactNumber_Valid()) { hasFailure = true; }
			if (!vSecondContactNumber_FIN03()) { hasFailure = true; }
			if (!vSecondContactExt_FIO03()) { hasFailure = true; }
			if (!vSecondContactEmail_FIP02()) { hasFailure = true; }
			if (!vSecondContactEmail_FIP03()) { hasFailure = true; }
			if (!vCareFaxNumber_FIQ01()) { hasFailure = true; }
			if (!vCareFaxNumber_Valid()) { hasFailure = true; }
			if (!vCareFaxNumber_FIQ03()) { hasFailure = true; }
			if (!vFlag_FIT04()) { hasFailure = true; }
			if (!vReprotingLevelCode_FIY01()) { hasFailure = true; }
			if (!vReprotingLevelCode_FIY02()) { hasFailure = true; }
			if (!vReprotingLevelCode_FIY05()) { hasFailure = true; }

			if (hasFailure)
			{
				if (showMessage)
				{
					// Only this summary window depends on showMessage; per-field messages were
					// already shown or hidden above.
					cShowMessageWindow.Execute(LORLANIX.ClassInterfaces.eMessageType.Error, "Cannot create CIHI NACRS facility file until all errors have been corrected ");
				}
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Treats a combo record ID of zero or below as no institution selected. It shows the error
		/// itself, so callers only need to return false.
		/// </summary>
		private bool CheckFileSettings()
		{
			if (cGetWinComboBoxRecordID.Execute(wcboInstitutionNumber) <= 0)
			{
				cShowMessageWindow.Execute(LORLANIX.ClassInterfaces.eMessageType.Error, "Cannot create CIHI NACRS facility file without Institution Number");
				return false;
			}
			return true;
		}

		/// <summary>
		/// This is the template for every v* wrapper: pass the box text to the matching validator
		/// rule. If the result asks to show a message, raise it and return false. Otherwise hide
		/// the message with that number and return true, which lets a message left by an earlier
		/// failed run of the same rule be withdrawn.
		/// </summary>
		private bool vReportingFacilityProvinceTerritory_FIA01()
		{
			cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vNACRS_ReportingFacilityProvinceTerritory_FIA01(mibReportingFacilityProvince.InputText);
			if (maintenanceMessage.ShowMessage)
			{
				this.OnMaintenanceMessageShow(maintenanceMessage);
				return false;
			}
			this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
			return true;
		}

		private bool vReportingFacilityProvinceTerritory_FIA02()
		{
			cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vNACRS_ReportingFacilityProvinceTerritory_FIA02(mibReportingFacilityProvince.InputText);
			if (maintenanceMessage.ShowMessage)
			{
				this.OnMaintenanceMessageShow(maintenanceMessage);
				return false;
			}
			this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
			return true;
		}

		private bool vAcuteCareNumber_FIC01()
		{
			cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vNACRS_AcuteCareNumber_FIC01(mibAcuteCareNumber.InputText);
			if (maintenanceMessage.ShowMessage)
			{
				this.OnMaintenanceMessageShow(maintenanceMessage);
				return false;
			}
			this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
			return true;
		}

		private bool vAcuteCareNumber_FIC03()
		{
			cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vNACRS_AcuteCareNumber_FIC03(mibAcuteCareNumber.InputText);
			if (maintenanceMessage.ShowMessage)
			{
				this.OnMaintenanceMessageShow(maintenanceMessage);
				return false;
			}
			this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
			return true;
		}

		private bool vFacilityName_FID01()
		{
			cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vNACRS_FacilityName_FID01(mibFacilityName.InputText);
			if (maintenanceMessage.ShowMessage)
			{
				this.OnMaintenanceMessageShow(maintenanceMessage);
				return false;
			}
			this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
			return true;
		}

		private bool vFacilityName_FID02()
		{
			cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vNACRS_FacilityName_FID02(mibFacilityName.InputText);
			if (maintenanceMessage.ShowMessage)
			{
				this.OnMaintenanceMessageShow(maintenanceMessage);
				return false;
			}
			this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
			return true;
		}

		private bool vFacilityName_FID03()
		{
			cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vNACRS_FacilityName_FID03(mibFacilityName.InputText);
			if (maintenanceMessage.ShowMessage)
			{
				this.OnMaintenanceMessageShow(maintenanceMessage);
				return false;
			}
			this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
			return true;
		}

		private bool vFacilitySiteName_FIE02()
		{
			cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vNACRS_FacilitySiteName_FIE02(mibFacilitySiteName.InputText);
			if (maintenanceMessage.ShowMessage)
			{
				this.OnMaintenanceMessageShow(maintenanceMessage);
				return false;
			}
			this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
			return true;
		}

		private bool vFacilitySiteName_FIE03()
		{
			cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vNACRS_FacilitySiteName_FIE03(mibFacilitySiteName.InputText);
			if (maintenanceMessage.ShowMessage)
			{
				this.OnMaintenanceMessageShow(maintenanceMessage);
				return false;
			}
			this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
			return true;
		}

		private bool vStreet_FIF01()
		{
			cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vNACRS_Street_FIF01(mibStreet.InputText);
			if (maintenanceMessage.ShowMessage)
			{
				this.OnMaintenanceMessageShow(maintenanceMessage);
				return false;
			}
			this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
			return true;
		}

		private bool vStreet_FIF03()
		{
			cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vNACRS_Street_FIF03(mibStreet.InputText);
			if (maintenanceMessage.ShowMessage)
			{
				this.OnMaintenanceMessageShow(maintenanceMessage);
				return false;
			}
			this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
			return true;
		}

		private bool vSiteCity_FIG01()
		{
			cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vNACRS_SiteCity_FIG01(mibSiteCity.InputText);
			if (maintenanceMessage.ShowMessage)
			{
				this.OnMaintenanceMessageShow(maintenanceMessage);
				return false;
			}
			this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
			return true;
		}

		private bool vSiteCity_FIG03()
		{
			cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vNACRS_SiteCity_FIG03(mibSiteCity.InputText);
			if (maintenanceMessage.ShowMessage)
			{
				this.OnMaintenanceMessageShow(maintenanceMessage);
				return false;
			}
			this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
			return true;
		}

		private bool vPostalCode_FIH01()
		{
			cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vNACRS_PostalCode_FIH01(mibPostalCode.InputText);
			if (maintenanceMessage.ShowMessage)
			{
				this.OnMaintenanceMessageShow(maintenanceMessage);
				return false;
			}
			this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
			return true;
		}

		private bool vPostalCode_FIH02()
		{
			cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vNACRS_PostalCode_FIH02(mibPostalCode.InputText);
			if (maintenanceMessage.ShowMessage)
			{
				this.OnMaintenanceMessageShow(maintenanceMessage);
				return false;
			}
			this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
			return true;
		}

		private bool vFirstContactName_FII01()
		{
			cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vNACRS_FirstContactName_FII01(mibFirstContactName.InputText);
			if (maintenanceMessage.ShowMessage)
			{
				this.OnMaintenanceMessageShow(maintenanceMessage);
				return false;
			}
			this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
			return true;
		}

		private bool vFirstContactName_FII02()
		{
			cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vNACRS_FirstContactName_FII02(mibFirstContactName.InputText);
			if (maintenanceMessage.ShowMessage)
			{
				this.OnMaintenanceMessageShow(maintenanceMessage);
				return false;
			}
			this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
			return true;
		}

		private bool vFirstContactName_FII03()
		{
			cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vNACRS_FirstContactName_FII03(mibFirstContactName.InputText);
			if (maintenanceMessage.ShowMessage)
			{
				this.OnMaintenanceMessageShow(maintenanceMessage);
				return false;
			}
			this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
			return true;
		}

		private bool vFirstContactNumber_FIJ01()
		{
			cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vNACRS_FirstContactNumber_FIJ01(mibFirstContactNumber.InputText);
			if (maintenanceMessage.ShowMessage)
			{
				this.OnMaintenanceMessageShow(maintenanceMessage);
				return false;
			}
			this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
			return true;
		}

		/// <summary>
		/// Calls the validator's FIJ_Valid rule; its message is shown or hidden like any numbered
		/// rule's.
		/// </summary>
		private bool vFirstContactNumber_Valid()
		{
			cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vNACRS_FirstContactNumber_FIJ_Valid(mibFirstContactNumber.InputText);
			if (maintenanceMessage.ShowMessage)
			{
				this.OnMaintenanceMessageShow(maintenanceMessage);
				return false;
			}
			this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
			return true;
		}


		private bool vFirstContactNumber_FIJ03()
		{
			cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vNACRS_FirstContactNumber_FIJ03(mibFirstContactNumber.InputText);
			if (maintenanceMessage.ShowMessage)
			{
				this.OnMaintenanceMessageShow(maintenanceMessage);
				return false;
			}
			this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
			return true;
		}


		private bool vFirstContactExt_FIK03()
		{
			cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vNACRS_FirstContactExt_FIK03(mibFirstContactExt.InputText);
			if (maintenanceMessage.ShowMessage)
			{
				this.OnMaintenanceMessageShow(maintenanceMessage);
				return false;
			}
			this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
			return true;
		}

		private bool vFirstContactEmail_FIL01()
		{
			cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vNACRS_FirstContactEmail_FIL01(mibFirstContactEmail.InputText);
			if (maintenanceMessage.ShowMessage)
			{
				this.OnMaintenanceMessageShow(maintenanceMessage);
				return false;
			}
			this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
			return true;
		}

		private bool vFirstContactEmail_FIL02()
		{
			cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vNACRS_FirstContactEmail_FIL02(mibFirstContactEmail.InputText);
			if (maintenanceMessage.ShowMessage)
			{
				this.OnMaintenanceMessageShow(maintenanceMessage);
				return false;
			}
			this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
			return true;
		}

		private bool vFirstContactEmail_FIL03()
		{
			cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vNACRS_FirstContactEmail_FIL03(mibFirstContactEmail.InputText);
			if (maintenanceMessage.ShowMessage)
			{
				this.OnMaintenanceMessageShow(maintenanceMessage);
				return false;
			}
			this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
			return true;
		}

		private bool vSecondContactName_FIM02()
		{
			cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vNACRS_SecondContactName_FIM02(mibSecondContactName.InputText);
			if (maintenanceMessage.ShowMessage)
			{
				this.OnMaintenanceMessageShow(maintenanceMessage);
				return false;
			}
			this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
			return true;
		}

		private bool vSecondContactName_FIM03()
		{
			cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vNACRS_SecondContactName_FIM03(mibSecondContactName.InputText);
			if (maintenanceMessage.ShowMessage)
			{
				this.OnMaintenanceMessageShow(maintenanceMessage);
				return false;
			}
			this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
			return true;
		}

		/// <summary>
		/// Calls the validator's FIN_Valid rule for the second contact number, following the same
		/// show-or-hide pattern.
		/// </summary>
		private bool vSecondContactNumber_Valid()
		{
			cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vNACRS_SecondContactNumber_FIN_Valid(mibSecondContactNumber.InputText);
			if (maintenanceMessage.ShowMessage)
			{
				this.OnMaintenanceMessageShow(maintenanceMessage);
				return false;
			}
			this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
			return true;
		}

		private bool vSecondContactNumber_FIN03()
		{
			cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vNACRS_SecondContactNumber_FIN03(mibSecondContactNumber.InputText);
			if (maintenanceMessage.ShowMessage)
			{
				this.OnMaintenanceMessageShow(maintenanceMessage);
				return false;
			}
			this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
			return true;
		}

		private bool vSecondContactExt_FIO03()
		{
			cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vNACRS_SecondContactExt_FIO03(mibSecondContactExt.InputText);
			if (maintenanceMessage.ShowMessage)
			{
				this.OnMaintenanceMessageShow(maintenanceMessage);
				return false;
			}
			this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
			return true;
		}

		private bool vSecondContactEmail_FIP02()
		{
			cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vNACRS_SecondContactEmail_FIP02(mibSecondContactEmail.InputText);
			if (maintenanceMessage.ShowMessage)
			{
				this.OnMaintenanceMessageShow(maintenanceMessage);
				return false;
			}
			this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
			return true;
		}

		private bool vSecondContactEmail_FIP03()
		{
			cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vNACRS_SecondContactEmail_FIP03(mibSecondContactEmail.InputText);
			if (maintenanceMessage.ShowMessage)
			{
				this.OnMaintenanceMessageShow(maintenanceMessage);
				return false;
			}
			this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
			return true;
		}

		private bool vCareFaxNumber_FIQ01()
		{
			cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vNACRS_FaxNumber_FIQ01(mibCareFaxNumber.InputText);
			if (maintenanceMessage.ShowMessage)
			{
				this.OnMaintenanceMessageShow(maintenanceMessage);
				return false;
			}
			this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
			return true;
		}

		/// <summary>
		/// Calls the validator's FIQ_Valid rule for the fax number, following the same show-or-hide
		/// pattern.
		/// </summary>
		private bool vCareFaxNumber_Valid()
		{
			cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vNACRS_FaxNumber_FIQ_Valid(mibCareFaxNumber.InputText);
			if (maintenanceMessage.ShowMessage)
			{
				this.OnMaintenanceMessageShow(maintenanceMessage);
				return false;
			}
			this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
			return true;
		}

		private bool vCareFaxNumber_FIQ03()
		{
			cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vNACRS_FaxNumber_FIQ03(mibCareFaxNumber.InputText);
			if (maintenanceMessage.ShowMessage)
			{
				this.OnMaintenanceMessageShow(maintenanceMessage);
				return false;
			}
			this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
			return true;
		}

		/// <summary>
		/// Passes the six flags as booleans parsed from check-box text, in a fixed order:
		/// emergency, surgical day/night care, oncology, renal dialysis, cardiac catheterization,
		/// other ambulatory care. The validator's parameters must follow that order.
		/// </summary>
		private bool vFlag_FIT04()
		{
			cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vNACRS_Flag_FIT04(cCommonMethods.ParseBoolean(mibEmergencyFlag.InputText), cCommonMethods.ParseBoolean(mibSurgicalDayNightCareFlag.InputText), cCommonMethods.ParseBoolean(mibOncologyFlag.InputText),  cCommonMethods.ParseBoolean(mibRenalDialysisFlag.InputText), cCommonMethods.ParseBoolean(mibCardiacCatheterizationFlag.InputText), cCommonMethods.ParseBoolean(mibOtherAmbulatoryCareFlag.InputText));
			if (maintenanceMessage.ShowMessage)
			{
				this.OnMaintenanceMessageShow(maintenanceMessage);
				return false;
			}
			this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
			return true;
		}
		
		private bool vReprotingLevelCode_FIY01()
		{
			cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vNACRS_ReprotingLevelCode_FIY01(mibReportingLevelCode.InputText);
			if (maintenanceMessage.ShowMessage)
			{
				this.OnMaintenanceMessageShow(maintenanceMessage);
				return false;
			}
			this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
			return true;
		}

		private bool vReprotingLevelCode_FIY02()
		{
			cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vNACRS_ReprotingLevelCode_FIY02(mibReportingLevelCode.InputText);
			if (maintenanceMessage.ShowMessage)
			{
				this.OnMaintenanceMessageShow(maintenanceMessage);
				return false;
			}
			this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
			return true;
		}

		/// <summary>
		/// The only rule that reads two boxes: it passes the reporting level code first and the
		/// province second.
		/// </summary>
		private bool vReprotingLevelCode_FIY05()
		{
			cMaintenanceMessage maintenanceMessage = MaintenanceValidate.vNACRS_ReprotingLevelCode_FIY05(mibReportingLevelCode.InputText, mibReportingFacilityProvince.InputText);
			if (maintenanceMessage.ShowMessage)
			{
				this.OnMaintenanceMessageShow(maintenanceMessage);
				return false;
			}
			this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
			return true;
		}

		#endregion Validation 

		#region Designer generated code
    /// <summary>
    /// Disposes the component container when disposing is true, then always defers to the base
    /// class.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        if( disposing )
            if (components != null)
                components.Dispose();
        base.Dispose( disposing );
    }

		/// <summary>
		/// Lays out the screen with labels at x 10 or 11 and inputs at x 192. Text rows are mostly
		/// 26 pixels apart and the flag check boxes 19. TabIndex values rise from top to bottom, so
		/// Tab and the Enter handling in ProcessKeyPreview walk the fields in screen order.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblInstitutionNumber = new System.Windows.Forms.Label();
            this.lblBatchYear = new System.Windows.Forms.Label();
            this.wcboInstitutionNumber = new Xceed.Editors.WinComboBox();
            this.winButton2 = new Xceed.Editors.WinButton();
            this.wtxtBatchYear = new Xceed.Editors.WinTextBox();
            this.mibSiteCity = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibOtherAmbulatoryCareFlag = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibReportingLevelCode = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibCardiacCatheterizationFlag = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibRenalDialysisFlag = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibOncologyFlag = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibSurgicalDayNightCareFlag = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibEmergencyFlag = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibCareFaxNumber = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibSecondContactEmail = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibSecondContactExt = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibSecondContactNumber = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibSecondContactName = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibFirstContactEmail = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibFirstContactExt = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibFirstContactNumber = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibFirstContactName = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibPostalCode = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibStreet = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibFacilitySiteName = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibAcuteCareNumber = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibFacilityName = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibReportingFacilityProvince = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblAcuteCareNumber = new System.Windows.Forms.Label();
            this.lblOtherAmbulatoryCareFlag = new System.Windows.Forms.Label();
            this.lblCardiacCatheterizationFlag = new System.Windows.Forms.Label();
            this.lblRenalDialysisFlag = new System.Windows.Forms.Label();
            this.lblOncologyFlag = new System.Windows.Forms.Label();
            this.lblAmbulatoryCareFaxNumber = new System.Windows.Forms.Label();
            this.lblReportingLevelCode = new System.Windows.Forms.Label();
            this.lblSurgicalDayNightCareFlag = new System.Windows.Forms.Label();
            this.lblEmergencyFlag = new System.Windows.Forms.Label();
            this.lblAmbulatory2ndContactEmailAddress = new System.Windows.Forms.Label();
            this.lblAmbulatory2ndContactPhoneExtension = new System.Windows.Forms.Label();
            this.lblAmbulatory2ndContactPhoneNumber = new System.Windows.Forms.Label();
            this.lblAmbulatory2ndContactName = new System.Windows.Forms.Label();
            this.lblAmbulatory1stContactEmailAddress = new System.Windows.Forms.Label();
            this.lblAmbulatory1stContactPhoneExtension = new System.Windows.Forms.Label();
            this.lblAmbulatory1stContactPhoneNumber = new System.Windows.Forms.Label();
            this.lblAmbulatory1stContactName = new System.Windows.Forms.Label();
            this.lblSitePostalCode = new System.Windows.Forms.Label();
            this.lblSiteCity = new System.Windows.Forms.Label();
            this.lblStreet = new System.Windows.Forms.Label();
            this.lblFacilitySiteName = new System.Windows.Forms.Label();
            this.lblFacilityName = new System.Windows.Forms.Label();
            this.lblReportingFacilityProvince = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.wcboInstitutionNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wcboInstitutionNumber.DropDownControl)).BeginInit();
            this.wcboInstitutionNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wtxtBatchYear)).BeginInit();
            this.SuspendLayout();
            // 
            // lblInstitutionNumber
            // 
            this.lblInstitutionNumber.AutoSize = true;
            this.lblInstitutionNumber.Location = new System.Drawing.Point(10, 20);
            this.lblInstitutionNumber.Name = "lblInstitutionNumber";
            this.lblInstitutionNumber.Size = new System.Drawing.Size(92, 13);
            this.lblInstitutionNumber.TabIndex = 0;
            this.lblInstitutionNumber.Text = "Institution Number";
            // 
            // lblBatchYear
            // 
            this.lblBatchYear.AutoSize = true;
            this.lblBatchYear.Location = new System.Drawing.Point(10, 52);
            this.lblBatchYear.Name = "lblBatchYear";
            this.lblBatchYear.Size = new System.Drawing.Size(60, 13);
            this.lblBatchYear.TabIndex = 2;
            this.lblBatchYear.Text = "Batch Year";
            // 
            // wcboInstitutionNumber
            // 
            this.wcboInstitutionNumber.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Solid;
            this.wcboInstitutionNumber.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {
            new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
            this.wcboInstitutionNumber.Controls.Add(this.winButton2);
            this.wcboInstitutionNumber.DropDownButton = this.winButton2;
            // 
            // wcboInstitutionNumber.DropDownControl
            // 
            this.wcboInstitutionNumber.DropDownControl.TabIndex = 0;
            this.wcboInstitutionNumber.Location = new System.Drawing.Point(192, 16);
            this.wcboInstitutionNumber.Name = "wcboInstitutionNumber";
            this.wcboInstitutionNumber.Size = new System.Drawing.Size(262, 20);
            this.wcboInstitutionNumber.TabIndex = 1;
            // 
            // wcboInstitutionNumber.TextBoxArea
            // 
            this.wcboInstitutionNumber.TextBoxArea.Name = "";
            this.wcboInstitutionNumber.TextBoxArea.TabIndex = 0;
            // 
            // winButton2
            // 
            this.winButton2.BackColor = System.Drawing.SystemColors.Control;
            this.winButton2.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Flat, Xceed.Editors.ButtonImageType.ComboBox);
            this.winButton2.CanSelect = false;
            this.winButton2.CausesValidation = false;
            this.winButton2.Dock = System.Windows.Forms.DockStyle.Right;
            this.winButton2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.winButton2.Location = new System.Drawing.Point(243, 0);
            this.winButton2.Name = "winButton2";
            this.winButton2.Size = new System.Drawing.Size(17, 18);
            this.winButton2.TabIndex = 1;
            // 
            // wtxtBatchYear
            // 
            this.wtxtBatchYear.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Solid;
            this.wtxtBatchYear.DropDownButton = null;
            this.wtxtBatchYear.Location = new System.Drawing.Point(192, 42);
            this.wtxtBatchYear.Name = "wtxtBatchYear";
            this.wtxtBatchYear.Size = new System.Drawing.Size(56, 20);
            this.wtxtBatchYear.TabIndex = 3;
            // 
            // wtxtBatchYear.TextBoxArea
            // 
            this.wtxtBatchYear.TextBoxArea.Name = "";
            this.wtxtBatchYear.TextBoxArea.TabIndex = 0;
            // 
            // mibSiteCity
            // 
            this.mibSiteCity.BackColor = System.Drawing.SystemColors.Window;
            this.mibSiteCity.InputText = "";
            this.mibSiteCity.Location = new System.Drawing.Point(192, 196);
            this.mibSiteCity.MaintenanceInputProperty = null;
            this.mibSiteCity.Name = "mibSiteCity";
            this.mibSiteCity.Size = new System.Drawing.Size(261, 20);
            this.mibSiteCity.TabIndex = 15;
            this.mibSiteCity.TagText = "";
            // 
            // mibOtherAmbulatoryCareFlag
            // 
            this.mibOtherAmbulatoryCareFlag.BackColor = System.Drawing.SystemColors.Window;
            this.mibOtherAmbulatoryCareFlag.InputText = "";
            this.mibOtherAmbulatoryCareFlag.Location = new System.Drawing.Point(192, 603);
            this.mibOtherAmbulatoryCareFlag.MaintenanceInputProperty = null;
            this.mibOtherAmbulatoryCareFlag.Name = "mibOtherAmbulatoryCareFlag";
            this.mibOtherAmbulatoryCareFlag.Size = new System.Drawing.Size(15, 13);
            this.mibOtherAmbulatoryCareFlag.TabIndex = 49;
            this.mibOtherAmbulatoryCareFlag.TagText = "";
            // 
            // mibReportingLevelCode
            // 
            this.mibReportingLevelCode.BackColor = System.Drawing.SystemColors.Window;
            this.mibReportingLevelCode.InputText = "";
            this.mibReportingLevelCode.Location = new System.Drawing.Point(192, 577);
            this.mibReportingLevelCode.MaintenanceInputProperty = null;
            this.mibReportingLevelCode.Name = "mibReportingLevelCode";
            this.mibReportingLevelCode.Size = new System.Drawing.Size(261, 20);
            this.mibReportingLevelCode.TabIndex = 47;
            this.mibReportingLevelCode.TagText = "";
            // 
            // mibCardiacCatheterizationFlag
            // 
            this.mibCardiacCatheterizationFlag.BackColor = System.Drawing.SystemColors.Window;
            this.mibCardiacCatheterizationFlag.InputText = "";
            this.mibCardiacCatheterizationFlag.Location = new System.Drawing.Point(192, 558);
            this.mibCardiacCatheterizationFlag.MaintenanceInputProperty = null;
            this.mibCardiacCatheterizationFlag.Name = "mibCardiacCatheterizationFlag";
            this.mibCardiacCatheterizationFlag.Size = new System.Drawing.Size(15, 13);
            this.mibCardiacCatheterizationFlag.TabIndex = 45;
            this.mibCardiacCatheterizationFlag.TagText = "";
            // 
            // mibRenalDialysisFlag
            // 
            this.mibRenalDialysisFlag.BackColor = System.Drawing.SystemColors.Window;
            this.mibRenalDialysisFlag.InputText = "";
            this.mibRenalDialysisFlag.Location = new System.Drawing.Point(192, 539);
            this.mibRenalDialysisFlag.MaintenanceInputProperty = null;
            this.mibRenalDialysisFlag.Name = "mibRenalDialysisFlag";
            this.mibRenalDialysisFlag.Size = new System.Drawing.Size(15, 13);
            this.mibRenalDialysisFlag.TabIndex = 43;
            this.mibRenalDialysisFlag.TagText = "";
            // 
            // mibOncologyFlag
            // 
            this.mibOncologyFlag.BackColor = System.Drawing.SystemColors.Window;
            this.mibOncologyFlag.InputText = "";
            this.mibOncologyFlag.Location = new System.Drawing.Point(192, 520);
            this.mibOncologyFlag.MaintenanceInputProperty = null;
            this.mibOncologyFlag.Name = "mibOncologyFlag";
            this.mibOncologyFlag.Size = new System.Drawing.Size(15, 13);
            this.mibOncologyFlag.TabIndex = 41;
            this.mibOncologyFlag.TagText = "";
            // 
            // mibSurgicalDayNightCareFlag
            // 
            this.mibSurgicalDayNightCareFlag.BackColor = System.Drawing.SystemColors.Window;
            this.mibSurgicalDayNightCareFlag.InputText = "";
            this.mibSurgicalDayNightCareFlag.Location = new System.Drawing.Point(192, 501);
            this.mibSurgicalDayNightCareFlag.MaintenanceInputProperty = null;
            this.mibSurgicalDayNightCareFlag.Name = "mibSurgicalDayNightCareFlag";
            this.mibSurgicalDayNightCareFlag.Size = new System.Drawing.Size(15, 13);
            this.mibSurgicalDayNightCareFlag.TabIndex = 39;
            this.mibSurgicalDayNightCareFlag.TagText = "";
            // 
            // mibEmergencyFlag
            // 
            this.mibEmergencyFlag.BackColor = System.Drawing.SystemColors.Window;
            this.mibEmergencyFlag.InputText = "";
            this.mibEmergencyFlag.Location = new System.Drawing.Point(192, 482);
            this.mibEmergencyFlag.MaintenanceInputProperty = null;
            this.mibEmergencyFlag.Name = "mibEmergencyFlag";
            this.mibEmergencyFlag.Size = new System.Drawing.Size(15, 13);
            this.mibEmergencyFlag.TabIndex = 37;
            this.mibEmergencyFlag.TagText = "";
            // 
            // mibCareFaxNumber
            // 
            this.mibCareFaxNumber.BackColor = System.Drawing.SystemColors.Window;
            this.mibCareFaxNumber.InputText = "";
            this.mibCareFaxNumber.Location = new System.Drawing.Point(192, 456);
            this.mibCareFaxNumber.MaintenanceInputProperty = null;
            this.mibCareFaxNumber.Name = "mibCareFaxNumber";
            this.mibCareFaxNumber.Size = new System.Drawing.Size(261, 20);
            this.mibCareFaxNumber.TabIndex = 35;
            this.mibCareFaxNumber.TagText = "";
            // 
            // mibSecondContactEmail
            // 
            this.mibSecondContactEmail.BackColor = System.Drawing.SystemColors.Window;
            this.mibSecondContactEmail.InputText = "";
            this.mibSecondContactEmail.Location = new System.Drawing.Point(192, 430);
            this.mibSecondContactEmail.MaintenanceInputProperty = null;
            this.mibSecondContactEmail.Name = "mibSecondContactEmail";
            this.mibSecondContactEmail.Size = new System.Drawing.Size(261, 20);
            this.mibSecondContactEmail.TabIndex = 33;
            this.mibSecondContactEmail.TagText = "";
            // 
            // mibSecondContactExt
            // 
            this.mibSecondContactExt.BackColor = System.Drawing.SystemColors.Window;
            this.mibSecondContactExt.InputText = "";
            this.mibSecondContactExt.Location = new System.Drawing.Point(192, 404);
            this.mibSecondContactExt.MaintenanceInputProperty = null;
            this.mibSecondContactExt.Name = "mibSecondContactExt";
            this.mibSecondContactExt.Size = new System.Drawing.Size(261, 20);
            this.mibSecondContactExt.TabIndex = 31;
            this.mibSecondContactExt.TagText = "";
            // 
            // mibSecondContactNumber
            // 
            this.mibSecondContactNumber.BackColor = System.Drawing.SystemColors.Window;
            this.mibSecondContactNumber.InputText = "";
            this.mibSecondContactNumber.Location = new System.Drawing.Point(192, 378);
            this.mibSecondContactNumber.MaintenanceInputProperty = null;
            this.mibSecondContactNumber.Name = "mibSecondContactNumber";
            this.mibSecondContactNumber.Size = new System.Drawing.Size(261, 20);
            this.mibSecondContactNumber.TabIndex = 29;
            this.mibSecondContactNumber.TagText = "";
            // 
            // mibSecondContactName
            // 
            this.mibSecondContactName.BackColor = System.Drawing.SystemColors.Window;
            this.mibSecondContactName.InputText = "";
            this.mibSecondContactName.Location = new System.Drawing.Point(192, 352);
            this.mibSecondContactName.MaintenanceInputProperty = null;
            this.mibSecondContactName.Name = "mibSecondContactName";
            this.mibSecondContactName.Size = new System.Drawing.Size(261, 20);
            this.mibSecondContactName.TabIndex = 27;
            this.mibSecondContactName.TagText = "";
            // 
            // mibFirstContactEmail
            // 
            this.mibFirstContactEmail.BackColor = System.Drawing.SystemColors.Window;
            this.mibFirstContactEmail.InputText = "";
            this.mibFirstContactEmail.Location = new System.Drawing.Point(192, 326);
            this.mibFirstContactEmail.MaintenanceInputProperty = null;
            this.mibFirstContactEmail.Name = "mibFirstContactEmail";
            this.mibFirstContactEmail.Size = new System.Drawing.Size(261, 20);
            this.mibFirstContactEmail.TabIndex = 25;
            this.mibFirstContactEmail.TagText = "";
            // 
            // mibFirstContactExt
            // 
            this.mibFirstContactExt.BackColor = System.Drawing.SystemColors.Window;
            this.mibFirstContactExt.InputText = "";
            this.mibFirstContactExt.Location = new System.Drawing.Point(192, 300);
            this.mibFirstContactExt.MaintenanceInputProperty = null;
            this.mibFirstContactExt.Name = "mibFirstContactExt";
            this.mibFirstContactExt.Size = new System.Drawing.Size(261, 20);
            this.mibFirstContactExt.TabIndex = 23;
            this.mibFirstContactExt.TagText = "";
            // 
            // mibFirstContactNumber
            // 
            this.mibFirstContactNumber.BackColor = System.Drawing.SystemColors.Window;
            this.mibFirstContactNumber.InputText = "";
            this.mibFirstContactNumber.Location = new System.Drawing.Point(192, 274);
            this.mibFirstContactNumber.MaintenanceInputProperty = null;
            this.mibFirstContactNumber.Name = "mibFirstContactNumber";
            this.mibFirstContactNumber.Size = new System.Drawing.Size(261, 20);
            this.mibFirstContactNumber.TabIndex = 21;
            this.mibFirstContactNumber.TagText = "";
            // 
            // mibFirstContactName
            // 
            this.mibFirstContactName.BackColor = System.Drawing.SystemColors.Window;
            this.mibFirstContactName.InputText = "";
            this.mibFirstContactName.Location = new System.Drawing.Point(192, 248);
            this.mibFirstContactName.MaintenanceInputProperty = null;
            this.mibFirstContactName.Name = "mibFirstContactName";
            this.mibFirstContactName.Size = new System.Drawing.Size(261, 20);
            this.mibFirstContactName.TabIndex = 19;
            this.mibFirstContactName.TagText = "";
            // 
            // mibPostalCode
            // 
            this.mibPostalCode.BackColor = System.Drawing.SystemColors.Window;
            this.mibPostalCode.InputText = "";
            this.mibPostalCode.Location = new System.Drawing.Point(192, 222);
            this.mibPostalCode.MaintenanceInputProperty = null;
            this.mibPostalCode.Name = "mibPostalCode";
            this.mibPostalCode.Size = new System.Drawing.Size(261, 20);
            this.mibPostalCode.TabIndex = 17;
            this.mibPostalCode.TagText = "";
            // 
            // mibStreet
            // 
            this.mibStreet.BackColor = System.Drawing.SystemColors.Window;
            this.mibStreet.InputText = "";
            this.mibStreet.Location = new System.Drawing.Point(192, 170);
            this.mibStreet.MaintenanceInputProperty = null;
            this.mibStreet.Name = "mibStreet";
            this.mibStreet.Size = new System.Drawing.Size(261, 20);
            this.mibStreet.TabIndex = 13;
            this.mibStreet.TagText = "";
            // 
            // mibFacilitySiteName
            // 
            this.mibFacilitySiteName.BackColor = System.Drawing.SystemColors.Window;
            this.mibFacilitySiteName.InputText = "";
            this.mibFacilitySiteName.Location = new System.Drawing.Point(192, 144);
            this.mibFacilitySiteName.MaintenanceInputProperty = null;
            this.mibFacilitySiteName.Name = "mibFacilitySiteName";
            this.mibFacilitySiteName.Size = new System.Drawing.Size(261, 20);
            this.mibFacilitySiteName.TabIndex = 11;
            this.mibFacilitySiteName.TagText = "";
            // 
            // mibAcuteCareNumber
            // 
            this.mibAcuteCareNumber.BackColor = System.Drawing.SystemColors.Window;
            this.mibAcuteCareNumber.InputText = "";
            this.mibAcuteCareNumber.Location = new System.Drawing.Point(192, 92);
            this.mibAcuteCareNumber.MaintenanceInputProperty = null;
            this.mibAcuteCareNumber.Name = "mibAcuteCareNumber";
            this.mibAcuteCareNumber.Size = new System.Drawing.Size(261, 20);
            this.mibAcuteCareNumber.TabIndex = 7;
            this.mibAcuteCareNumber.TagText = "";
            // 
            // mibFacilityName
            // 
            this.mibFacilityName.BackColor = System.Drawing.SystemColors.Window;
            this.mibFacilityName.InputText = "";
            this.mibFacilityName.Location = new System.Drawing.Point(192, 118);
            this.mibFacilityName.MaintenanceInputProperty = null;
            this.mibFacilityName.Name = "mibFacilityName";
            this.mibFacilityName.Size = new System.Drawing.Size(261, 20);
            this.mibFacilityName.TabIndex = 9;
            this.mibFacilityName.TagText = "";
            // 
            // mibReportingFacilityProvince
            // 
            this.mibReportingFacilityProvince.BackColor = System.Drawing.SystemColors.Window;
            this.mibReportingFacilityProvince.InputText = "";
            this.mibReportingFacilityProvince.Location = new System.Drawing.Point(192, 68);
            this.mibReportingFacilityProvince.MaintenanceInputProperty = null;
            this.mibReportingFacilityProvince.Name = "mibReportingFacilityProvince";
            this.mibReportingFacilityProvince.Size = new System.Drawing.Size(261, 20);
            this.mibReportingFacilityProvince.TabIndex = 5;
            this.mibReportingFacilityProvince.TagText = "";
            // 
            // lblAcuteCareNumber
            // 
            this.lblAcuteCareNumber.AutoSize = true;
            this.lblAcuteCareNumber.Location = new System.Drawing.Point(11, 96);
            this.lblAcuteCareNumber.Name = "lblAcuteCareNumber";
            this.lblAcuteCareNumber.Size = new System.Drawing.Size(100, 13);
            this.lblAcuteCareNumber.TabIndex = 6;
            this.lblAcuteCareNumber.Text = "Acute Care Number";
            // 
            // lblOtherAmbulatoryCareFlag
            // 
            this.lblOtherAmbulatoryCareFlag.AutoSize = true;
            this.lblOtherAmbulatoryCareFlag.Location = new System.Drawing.Point(11, 603);
            this.lblOtherAmbulatoryCareFlag.Name = "lblOtherAmbulatoryCareFlag";
            this.lblOtherAmbulatoryCareFlag.Size = new System.Drawing.Size(136, 13);
            this.lblOtherAmbulatoryCareFlag.TabIndex = 48;
            this.lblOtherAmbulatoryCareFlag.Text = "Other Ambulatory Care Flag";
            // 
            // lblCardiacCatheterizationFlag
            // 
            this.lblCardiacCatheterizationFlag.AutoSize = true;
            this.lblCardiacCatheterizationFlag.Location = new System.Drawing.Point(11, 558);
            this.lblCardiacCatheterizationFlag.Name = "lblCardiacCatheterizationFlag";
            this.lblCardiacCatheterizationFlag.Size = new System.Drawing.Size(139, 13);
            this.lblCardiacCatheterizationFlag.TabIndex = 44;
            this.lblCardiacCatheterizationFlag.Text = "Cardiac Catheterization Flag";
            // 
            // lblRenalDialysisFlag
            // 
            this.lblRenalDialysisFlag.AutoSize = true;
            this.lblRenalDialysisFlag.Location = new System.Drawing.Point(11, 539);
            this.lblRenalDialysisFlag.Name = "lblRenalDialysisFlag";
            this.lblRenalDialysisFlag.Size = new System.Drawing.Size(96, 13);
            this.lblRenalDialysisFlag.TabIndex = 42;
            this.lblRenalDialysisFlag.Text = "Renal Dialysis Flag";
            // 
            // lblOncologyFlag
            // 
            this.lblOncologyFlag.AutoSize = true;
            this.lblOncologyFlag.Location = new System.Drawing.Point(11, 520);
            this.lblOncologyFlag.Name = "lblOncologyFlag";
            this.lblOncologyFlag.Size = new System.Drawing.Size(75, 13);
            this.lblOncologyFlag.TabIndex = 40;
            this.lblOncologyFlag.Text = "Oncology Flag";
            // 
            // lblAmbulatoryCareFaxNumber
            // 
            this.lblAmbulatoryCareFaxNumber.AutoSize = true;
            this.lblAmbulatoryCareFaxNumber.Location = new System.Drawing.Point(11, 460);
            this.lblAmbulatoryCareFaxNumber.Name = "lblAmbulatoryCareFaxNumber";
            this.lblAmbulatoryCareFaxNumber.Size = new System.Drawing.Size(144, 13);
            this.lblAmbulatoryCareFaxNumber.TabIndex = 34;
            this.lblAmbulatoryCareFaxNumber.Text = "Ambulatory Care Fax Number";
            // 
            // lblReportingLevelCode
            // 
            this.lblReportingLevelCode.AutoSize = true;
            this.lblReportingLevelCode.Location = new System.Drawing.Point(11, 581);
            this.lblReportingLevelCode.Name = "lblReportingLevelCode";
            this.lblReportingLevelCode.Size = new System.Drawing.Size(110, 13);
            this.lblReportingLevelCode.TabIndex = 46;
            this.lblReportingLevelCode.Text = "Reporting Level Code";
            // 
            // lblSurgicalDayNightCareFlag
            // 
            this.lblSurgicalDayNightCareFlag.AutoSize = true;
            this.lblSurgicalDayNightCareFlag.Location = new System.Drawing.Point(11, 501);
            this.lblSurgicalDayNightCareFlag.Name = "lblSurgicalDayNightCareFlag";
            this.lblSurgicalDayNightCareFlag.Size = new System.Drawing.Size(145, 13);
            this.lblSurgicalDayNightCareFlag.TabIndex = 38;
            this.lblSurgicalDayNightCareFlag.Text = "Surgical Day/Night Care Flag";
            // 
            // lblEmergencyFlag
            // 
            this.lblEmergencyFlag.AutoSize = true;
            this.lblEmergencyFlag.Location = new System.Drawing.Point(11, 482);
            this.lblEmergencyFlag.Name = "lblEmergencyFlag";
            this.lblEmergencyFlag.Size = new System.Drawing.Size(83, 13);
            this.lblEmergencyFlag.TabIndex = 36;
            this.lblEmergencyFlag.Text = "Emergency Flag";
            // 
            // lblAmbulatory2ndContactEmailAddress
            // 
            this.lblAmbulatory2ndContactEmailAddress.AutoSize = true;
            this.lblAmbulatory2ndContactEmailAddress.Location = new System.Drawing.Point(11, 434);
            this.lblAmbulatory2ndContactEmailAddress.Name = "lblAmbulatory2ndContactEmailAddress";
            this.lblAmbulatory2ndContactEmailAddress.Size = new System.Drawing.Size(148, 13);
            this.lblAmbulatory2ndContactEmailAddress.TabIndex = 32;
            this.lblAmbulatory2ndContactEmailAddress.Text = "Ambulatory 2nd Contact Email";
            // 
            // lblAmbulatory2ndContactPhoneExtension
            // 
            this.lblAmbulatory2ndContactPhoneExtension.AutoSize = true;
            this.lblAmbulatory2ndContactPhoneExtension.Location = new System.Drawing.Point(11, 408);
            this.lblAmbulatory2ndContactPhoneExtension.Name = "lblAmbulatory2ndContactPhoneExtension";
            this.lblAmbulatory2ndContactPhoneExtension.Size = new System.Drawing.Size(169, 13);
            this.lblAmbulatory2ndContactPhoneExtension.TabIndex = 30;
            this.lblAmbulatory2ndContactPhoneExtension.Text = "Ambulatory 2nd Contact Extension";
            // 
            // lblAmbulatory2ndContactPhoneNumber
            // 
            this.lblAmbulatory2ndContactPhoneNumber.AutoSize = true;
            this.lblAmbulatory2ndContactPhoneNumber.Location = new System.Drawing.Point(11, 382);
            this.lblAmbulatory2ndContactPhoneNumber.Name = "lblAmbulatory2ndContactPhoneNumber";
            this.lblAmbulatory2ndContactPhoneNumber.Size = new System.Drawing.Size(160, 13);
            this.lblAmbulatory2ndContactPhoneNumber.TabIndex = 28;
            this.lblAmbulatory2ndContactPhoneNumber.Text = "Ambulatory 2nd Contact Number";
            // 
            // lblAmbulatory2ndContactName
            // 
            this.lblAmbulatory2ndContactName.AutoSize = true;
            this.lblAmbulatory2ndContactName.Location = new System.Drawing.Point(11, 356);
            this.lblAmbulatory2ndContactName.Name = "lblAmbulatory2ndContactName";
            this.lblAmbulatory2ndContactName.Size = new System.Drawing.Size(151, 13);
            this.lblAmbulatory2ndContactName.TabIndex = 26;
            this.lblAmbulatory2ndContactName.Text = "Ambulatory 2nd Contact Name";
            // 
            // lblAmbulatory1stContactEmailAddress
            // 
            this.lblAmbulatory1stContactEmailAddress.AutoSize = true;
            this.lblAmbulatory1stContactEmailAddress.Location = new System.Drawing.Point(11, 330);
            this.lblAmbulatory1stContactEmailAddress.Name = "lblAmbulatory1stContactEmailAddress";
            this.lblAmbulatory1stContactEmailAddress.Size = new System.Drawing.Size(144, 13);
            this.lblAmbulatory1stContactEmailAddress.TabIndex = 24;
            this.lblAmbulatory1stContactEmailAddress.Text = "Ambulatory 1st Contact Email";
            // 
            // lblAmbulatory1stContactPhoneExtension
            // 
            this.lblAmbulatory1stContactPhoneExtension.AutoSize = true;
            this.lblAmbulatory1stContactPhoneExtension.Location = new System.Drawing.Point(11, 304);
            this.lblAmbulatory1stContactPhoneExtension.Name = "lblAmbulatory1stContactPhoneExtension";
            this.lblAmbulatory1stContactPhoneExtension.Size = new System.Drawing.Size(165, 13);
            this.lblAmbulatory1stContactPhoneExtension.TabIndex = 22;
            this.lblAmbulatory1stContactPhoneExtension.Text = "Ambulatory 1st Contact Extension";
            // 
            // lblAmbulatory1stContactPhoneNumber
            // 
            this.lblAmbulatory1stContactPhoneNumber.AutoSize = true;
            this.lblAmbulatory1stContactPhoneNumber.Location = new System.Drawing.Point(11, 278);
            this.lblAmbulatory1stContactPhoneNumber.Name = "lblAmbulatory1stContactPhoneNumber";
            this.lblAmbulatory1stContactPhoneNumber.Size = new System.Drawing.Size(156, 13);
            this.lblAmbulatory1stContactPhoneNumber.TabIndex = 20;
            this.lblAmbulatory1stContactPhoneNumber.Text = "Ambulatory 1st Contact Number";
            // 
            // lblAmbulatory1stContactName
            // 
            this.lblAmbulatory1stContactName.AutoSize = true;
            this.lblAmbulatory1stContactName.Location = new System.Drawing.Point(11, 252);
            this.lblAmbulatory1stContactName.Name = "lblAmbulatory1stContactName";
            this.lblAmbulatory1stContactName.Size = new System.Drawing.Size(147, 13);
            this.lblAmbulatory1stContactName.TabIndex = 18;
            this.lblAmbulatory1stContactName.Text = "Ambulatory 1st Contact Name";
            // 
            // lblSitePostalCode
            // 
            this.lblSitePostalCode.AutoSize = true;
            this.lblSitePostalCode.Location = new System.Drawing.Point(11, 226);
            this.lblSitePostalCode.Name = "lblSitePostalCode";
            this.lblSitePostalCode.Size = new System.Drawing.Size(64, 13);
            this.lblSitePostalCode.TabIndex = 16;
            this.lblSitePostalCode.Text = "Postal Code";
            // 
            // lblSiteCity
            // 
            this.lblSiteCity.AutoSize = true;
            this.lblSiteCity.Location = new System.Drawing.Point(11, 200);
            this.lblSiteCity.Name = "lblSiteCity";
            this.lblSiteCity.Size = new System.Drawing.Size(45, 13);
            this.lblSiteCity.TabIndex = 14;
            this.lblSiteCity.Text = "Site City";
            // 
            // lblStreet
            // 
            this.lblStreet.AutoSize = true;
            this.lblStreet.Location = new System.Drawing.Point(11, 174);
            this.lblStreet.Name = "lblStreet";
            this.lblStreet.Size = new System.Drawing.Size(35, 13);
            this.lblStreet.TabIndex = 12;
            this.lblStreet.Text = "Street";
            // 
            // lblFacilitySiteName
            // 
            this.lblFacilitySiteName.AutoSize = true;
            this.lblFacilitySiteName.Location = new System.Drawing.Point(11, 148);
            this.lblFacilitySiteName.Name = "lblFacilitySiteName";
            this.lblFacilitySiteName.Size = new System.Drawing.Size(91, 13);
            this.lblFacilitySiteName.TabIndex = 10;
            this.lblFacilitySiteName.Text = "Facility Site Name";
            // 
            // lblFacilityName
            // 
            this.lblFacilityName.AutoSize = true;
            this.lblFacilityName.Location = new System.Drawing.Point(11, 122);
            this.lblFacilityName.Name = "lblFacilityName";
            this.lblFacilityName.Size = new System.Drawing.Size(70, 13);
            this.lblFacilityName.TabIndex = 8;
            this.lblFacilityName.Text = "Facility Name";
            // 
            // lblReportingFacilityProvince
            // 
            this.lblReportingFacilityProvince.AutoSize = true;
            this.lblReportingFacilityProvince.Location = new System.Drawing.Point(10, 72);
            this.lblReportingFacilityProvince.Name = "lblReportingFacilityProvince";
            this.lblReportingFacilityProvince.Size = new System.Drawing.Size(176, 13);
            this.lblReportingFacilityProvince.TabIndex = 4;
            this.lblReportingFacilityProvince.Text = "Reporting Facility Province/Territory";
            // 
            // FileFacilityCIHI_NACRS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.mibSiteCity);
            this.Controls.Add(this.mibOtherAmbulatoryCareFlag);
            this.Controls.Add(this.mibReportingLevelCode);
            this.Controls.Add(this.mibCardiacCatheterizationFlag);
            this.Controls.Add(this.mibRenalDialysisFlag);
            this.Controls.Add(this.mibOncologyFlag);
            this.Controls.Add(this.mibSurgicalDayNightCareFlag);
            this.Controls.Add(this.mibEmergencyFlag);
            this.Controls.Add(this.mibCareFaxNumber);
            this.Controls.Add(this.mibSecondContactEmail);
            this.Controls.Add(this.mibSecondContactExt);
            this.Controls.Add(this.mibSecondContactNumber);
            this.Controls.Add(this.mibSecondContactName);
            this.Controls.Add(this.mibFirstContactEmail);
            this.Controls.Add(this.mibFirstContactExt);
            this.Controls.Add(this.mibFirstContactNumber);
            this.Controls.Add(this.mibFirstContactName);
            this.Controls.Add(this.mibPostalCode);
            this.Controls.Add(this.mibStreet);
            this.Controls.Add(this.mibFacilitySiteName);
            this.Controls.Add(this.mibAcuteCareNumber);
            this.Controls.Add(this.mibFacilityName);
            this.Controls.Add(this.mibReportingFacilityProvince);
            this.Controls.Add(this.lblAcuteCareNumber);
            this.Controls.Add(this.lblOtherAmbulatoryCareFlag);
            this.Controls.Add(this.lblCardiacCatheterizationFlag);
            this.Controls.Add(this.lblRenalDialysisFlag);
            this.Controls.Add(this.lblOncologyFlag);
            this.Controls.Add(this.lblAmbulatoryCareFaxNumber);
            this.Controls.Add(this.lblReportingLevelCode);
            this.Controls.Add(this.lblSurgicalDayNightCareFlag);
            this.Controls.Add(this.lblEmergencyFlag);
            this.Controls.Add(this.lblAmbulatory2ndContactEmailAddress);
            this.Controls.Add(this.lblAmbulatory2ndContactPhoneExtension);
            this.Controls.Add(this.lblAmbulatory2ndContactPhoneNumber);
            this.Controls.Add(this.lblAmbulatory2ndContactName);
            this.Controls.Add(this.lblAmbulatory1stContactEmailAddress);
            this.Controls.Add(this.lblAmbulatory1stContactPhoneExtension);
            this.Controls.Add(this.lblAmbulatory1stContactPhoneNumber);
            this.Controls.Add(this.lblAmbulatory1stContactName);
            this.Controls.Add(this.lblSitePostalCode);
            this.Controls.Add(this.lblSiteCity);
            this.Controls.Add(this.lblStreet);
            this.Controls.Add(this.lblFacilitySiteName);
            this.Controls.Add(this.lblFacilityName);
            this.Controls.Add(this.lblReportingFacilityProvince);
            this.Controls.Add(this.wtxtBatchYear);
            this.Controls.Add(this.wcboInstitutionNumber);
            this.Controls.Add(this.lblBatchYear);
            this.Controls.Add(this.lblInstitutionNumber);
            this.Name = "FileFacilityCIHI_NACRS";
            this.Size = new System.Drawing.Size(497, 633);
            ((System.ComponentModel.ISupportInitialize)(this.wcboInstitutionNumber.DropDownControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wcboInstitutionNumber)).EndInit();
            this.wcboInstitutionNumber.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wtxtBatchYear)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion Designer generated code
	}
}
