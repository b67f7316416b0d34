/*
 * Maintains one institution's SDS settings for the CIHI institution file: choosing an institution
 * in the combo loads its stored values into the input boxes, and edits are checked field by field
 * as they happen. The form keeps its values in the shared IMaintenanceElements bag, where Fill
 * reads from it and Keep writes back to it, and a cFileInstitutionValidateDAD instance supplies
 * every rule result. The host drives the form through ExecuteAction. Save stores the bag, Verify
 * runs the full Validation pass, and FileCreate runs Execute, which validates, confirms sequence
 * numbering, saves and can hand the file creation to the batch messages window. An institution
 * must be selected before validation, file creation or a full check can run.
 */
using System;
using Xceed.Editors;
using Xceed.UI;

using LORLANIX.ClassInterfaces;
using LORLANIX.Utils;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs;

public partial class FileInstitutionCIHI_SDS : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
{
	/// <summary>
	/// Builds the form around the shared element bag; every later step reads MaintenanceElements
	/// and the validator, so both are set before Build runs.
	/// </summary>
	public FileInstitutionCIHI_SDS(IMaintenanceElements maintenanceElements)
	{
		// Creates the designer controls first, because Build and the event wiring below use these
		// fields and would see null without it.
		InitializeComponent();
		MaintenanceElements = maintenanceElements;
		// The validator is tied to the same core controller as the element bag, so its rule checks
		// and the stored values come from one context.
		MaintenanceValidate = new cFileInstitutionValidateDAD(maintenanceElements.CoreController);
		// Build runs before any handler is attached, so nothing Build does can reach the
		// value-changed handlers or mark the form as updated.
		this.Build();

		// Each new institution selection reloads the whole form through Fill.
		wcboInstitutionNumber.SelectedIndexChanged += new EventHandler(this.wcboInstitutionNumber_SelectedIndexChanged);
		// Every input box routes its focus event into one shared handler, which passes the focused
		// box on to the base class.
		mibReportingFacilityProvinceTerritory.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
		mibSDSinstitutionNumber.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
		mibFiscalYear.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
		mibSiteStreetAddress1.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
		mibSiteStreetAddress2.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
		mibSiteCity.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
		mibSiteProvince.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
		mibSitePostalCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
		mibMailingStreetAddress1.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
		mibMailingStreetAddress2.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
		mibMailingCity.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
		mibMailingProvince.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
		mibMailingPostalCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
		mibPrimaryContactName.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
		mibPrimaryContactPhoneNumber.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
		mibPrimaryContactExt.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
		mibPrimaryContactEmailAddress.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
		mibSecondaryContactName.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
		mibSecondaryContactPhoneNumber.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
		mibSecondaryContactPhoneExt.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
		mibSecondaryContactEmailAddress.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
		mibBedSize.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
		mibFrenchEditFlag.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
		mibeCHAPPeerGroup.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
		mibNACRSDSIndicator.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);

		// Each box gets its own value-changed handler, which marks the form as edited and re-runs
		// only that field's rules, so messages update while typing. The full set of rules runs in
		// Validation.
		mibReportingFacilityProvinceTerritory.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibReportingFacilityProvinceTerritory_MaintenanceInputValueChanged);
		mibSDSinstitutionNumber.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibSDSinstitutionNumber_MaintenanceInputValueChanged);
		mibFiscalYear.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibFiscalYear_MaintenanceInputValueChanged);
		mibSiteStreetAddress1.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibSiteStreetAddress1_MaintenanceInputValueChanged);
		mibSiteStreetAddress2.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibSiteStreetAddress2_MaintenanceInputValueChanged);
		mibSiteCity.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibSiteCity_MaintenanceInputValueChanged);
		mibSiteProvince.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibSiteProvince_MaintenanceInputValueChanged);
		mibSitePostalCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibSitePostalCode_MaintenanceInputValueChanged);
		mibMailingStreetAddress1.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibMailingStreetAddress1_MaintenanceInputValueChanged);
		mibMailingStreetAddress2.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibMailingStreetAddress2_MaintenanceInputValueChanged);
		mibMailingCity.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibMailingCity_MaintenanceInputValueChanged);
		mibMailingProvince.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibMailingProvince_MaintenanceInputValueChanged);
		mibMailingPostalCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibMailingPostalCode_MaintenanceInputValueChanged);
		mibPrimaryContactName.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibPrimaryContactName_MaintenanceInputValueChanged);
		mibPrimaryContactPhoneNumber.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibPrimaryContactPhoneNumber_MaintenanceInputValueChanged);
		mibPrimaryContactExt.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibPrimaryContactExt_MaintenanceInputValueChanged);
		mibPrimaryContactEmailAddress.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibPrimaryContactEmailAddress_MaintenanceInputValueChanged);
		mibSecondaryContactName.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibSecondaryContactName_MaintenanceInputValueChanged);
		mibSecondaryContactPhoneNumber.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibSecondarycontactPhoneNumber_MaintenanceInputValueChanged);
		mibSecondaryContactPhoneExt.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibSecondaryContactPhoneExt_MaintenanceInputValueChanged);
		mibSecondaryContactEmailAddress.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibSecondaryContactEmailAddress_MaintenanceInputValueChanged);
		mibBedSize.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibBedSize_MaintenanceInputValueChanged);
		mibFrenchEditFlag.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibFrenchEditFlag_MaintenanceInputValueChanged);
		mibeCHAPPeerGroup.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibeCHAPPeerGroup_MaintenanceInputValueChanged);
		mibNACRSDSIndicator.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibNACRSDSIndicator_MaintenanceInputValueChanged);

	}

	/// <summary>
	/// The shared key/value store of institution fields; Fill, Keep and the save call all use it,
	/// and keys must be spelled the same in Fill and Keep.
	/// </summary>
	private IMaintenanceElements MaintenanceElements {get; set;}
	/// <summary>
	/// Supplies one cMaintenanceMessage per rule; each v-method below turns that result into a
	/// shown or hidden message.
	/// </summary>
	private cFileInstitutionValidateDAD MaintenanceValidate {get; set;}

	/// <summary>
	/// Sets up the work area once: it picks which panels and toolbar actions are visible, loads the
	/// institution list, gives each input box its data type and lookup, and caps text lengths.
	/// </summary>
	private void Build()
	{
		// The message view must stay visible, because every rule failure below is reported through
		// OnMaintenanceMessageShow.
		this.VisibleProgressBar = false;
		this.VisibleMessageView = true;
		this.VisibleStatusBar = true;

		// Find and Execute are hidden, so ExecuteAction only gets Save, Verify, FileCreate and
		// Reports from this toolbar, plus whatever else the host sends.
		this.MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Find, false);
		this.MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Execute, false);

		this.MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Save, true);
		this.MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Verify, true);
		this.MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.FileCreate, true);
		this.MaintenanceElements.MaintenanceWorkType.ShowToolItem(eMaintenanceAction.Reports, true);

		//Build common element
		cFillWinComboBox.Execute(this.wcboInstitutionNumber, cGetLookUpTable.Execute("INST_LookUp", ((int)eModuleType.SDS).ToString(), this.MaintenanceElements.CoreController) , false, true, 60, false);

		//Bulid specific elements		
		this.mibReportingFacilityProvinceTerritory.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserCodeDescription, 40, "LU_Maintenance", "ReportingProvince"));
		// Plain string boxes have no lookup; only the MaxLength values set below limit what they
		// accept.
		this.mibSDSinstitutionNumber.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
		this.mibFiscalYear.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
		this.mibSiteStreetAddress1.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
		this.mibSiteStreetAddress2.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
		this.mibSiteCity.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
		// Site and mailing province use the same lookup list as the reporting province, so all
		// three accept the same codes.
		this.mibSiteProvince.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserCodeDescription, 40, "LU_Maintenance", "ReportingProvince"));
		this.mibSitePostalCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
		this.mibMailingStreetAddress1.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
		this.mibMailingStreetAddress2.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
		this.mibMailingCity.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
		this.mibMailingProvince.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserCodeDescription, 40, "LU_Maintenance", "ReportingProvince"));
		this.mibMailingPostalCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
		this.mibPrimaryContactName.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
		this.mibPrimaryContactPhoneNumber.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
		this.mibPrimaryContactExt.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
		this.mibPrimaryContactEmailAddress.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
		this.mibSecondaryContactName.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
		this.mibSecondaryContactPhoneNumber.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
		this.mibSecondaryContactPhoneExt.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
		this.mibSecondaryContactEmailAddress.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
		this.mibBedSize.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
		// The French edit flag and the NACRS DS indicator are Check inputs; their text is later
		// read back with ParseBoolean, and no MaxLength is set for them.
		this.mibFrenchEditFlag.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
		// The peer group uses its own lookup list, and its MaxLength below is 1.
		this.mibeCHAPPeerGroup.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserCodeDescription, 40, "LU_Maintenance", "eCHAPpeergroup"));
		this.mibNACRSDSIndicator.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
		
		// These caps limit what a user can type; the matching field rules are checked separately
		// in the validator.
		this.mibReportingFacilityProvinceTerritory.MaxLength = 2;
		this.mibSDSinstitutionNumber.MaxLength = 5;
		this.mibFiscalYear.MaxLength = 4;
		this.mibSiteStreetAddress1.MaxLength = 50;
		this.mibSiteStreetAddress2.MaxLength = 50;
		this.mibSiteCity.MaxLength = 35;
		this.mibSiteProvince.MaxLength = 2;
		this.mibSitePostalCode.MaxLength = 6;
		this.mibMailingStreetAddress1.MaxLength = 50;
		this.mibMailingStreetAddress2.MaxLength = 50;
		this.mibMailingCity.MaxLength = 35;
		this.mibMailingProvince.MaxLength = 2;
		this.mibMailingPostalCode.MaxLength = 6;
		this.mibPrimaryContactName.MaxLength = 35;
		this.mibPrimaryContactPhoneNumber.MaxLength = 10;
		this.mibPrimaryContactExt.MaxLength = 6;
		this.mibPrimaryContactEmailAddress.MaxLength = 50;
		this.mibSecondaryContactName.MaxLength = 35;
		this.mibSecondaryContactPhoneNumber.MaxLength = 10;
		this.mibSecondaryContactPhoneExt.MaxLength = 6;
		this.mibSecondaryContactEmailAddress.MaxLength = 50;
		this.mibBedSize.MaxLength = 4;
		this.mibeCHAPPeerGroup.MaxLength = 1;


	}

	/// <summary>
	/// Loads the selected institution into the form: it fills the bag for the chosen record, copies
	/// each bag value into its box, then runs every rule silently so errors show without a popup.
	/// </summary>
	private void Fill()
	{
		// The combo's record ID picks which institution's elements are loaded into the shared bag;
		// every read below depends on this running first.
		cBuildInstitutionElements.Execute(this.MaintenanceElements, cGetWinComboBoxRecordID.Execute(this.wcboInstitutionNumber));
		// Marks the bag with the SDS module value, so that later reads and saves of this bag use
		// the SDS context.
		this.MaintenanceElements["FilterLink"] = ((int)eModuleType.SDS).ToString();
		
		// Keys must match the ones Keep writes, including odd spellings such as the lowercase p in
		// DFI_Mailingprovince; a change on one side only would silently lose that field.
		this.mibReportingFacilityProvinceTerritory.InputText = this.MaintenanceElements["DFI_ReportingFacilityProvince"];
		// The SDS institution number box is blanked on every load, and it is hidden in the layout,
		// so its rules run on an empty value.
		this.mibSDSinstitutionNumber.InputText = "";
		// The fiscal year key has no DFI_ prefix, unlike the other fields, and it is also the
		// value GetFileCreates sends as the batch year.
		this.mibFiscalYear.InputText = this.MaintenanceElements["FiscalYear"];
		this.mibSiteStreetAddress1.InputText = this.MaintenanceElements["DFI_SiteStreetAddress1"];
		this.mibSiteStreetAddress2.InputText = this.MaintenanceElements["DFI_SiteStreetAddress2"];
		this.mibSiteCity.InputText = this.MaintenanceElements["DFI_SiteCity"];
		this.mibSiteProvince.InputText = this.MaintenanceElements["DFI_SiteProvince"];
		this.mibSitePostalCode.InputText = this.MaintenanceElements["DFI_SitePostalCode"];
		this.mibMailingStreetAddress1.InputText = this.MaintenanceElements["DFI_MailingStreetAddress1"];
		this.mibMailingStreetAddress2.InputText = this.MaintenanceElements["DFI_MailingStreetAddress2"];
		this.mibMailingCity.InputText = this.MaintenanceElements["DFI_MailingCity"];
		this.mibMailingProvince.InputText = this.MaintenanceElements["DFI_Mailingprovince"];
		this.mibMailingPostalCode.InputText = this.MaintenanceElements["DFI_MailingPostalCode"];
		this.mibPrimaryContactName.InputText = this.MaintenanceElements["DFI_PrimaryContactName"];
		this.mibPrimaryContactPhoneNumber.InputText = this.MaintenanceElements["DFI_PrimaryContactPhoneNumber"];
		this.mibPrimaryContactExt.InputText = this.MaintenanceElements["DFI_PrimaryContactPhoneExtension"];
		this.mibPrimaryContactEmailAddress.InputText = this.MaintenanceElements["DFI_PrimaryContactEmailAddress"];
		this.mibSecondaryContactName.InputText = this.MaintenanceElements["DFI_SecondaryContactName"];
		this.mibSecondaryContactPhoneNumber.InputText = this.MaintenanceElements["DFI_SecondaryContactPhoneNumber"];
		this.mibSecondaryContactPhoneExt.InputText = this.MaintenanceElements["DFI_SecondaryContactPhoneExtension"];
		this.mibSecondaryContactEmailAddress.InputText = this.MaintenanceElements["DFI_SecondaryContactEmailAddress"];
		this.mibBedSize.InputText = this.MaintenanceElements["DFI_BedSize"];
		this.mibFrenchEditFlag.InputText = this.MaintenanceElements["DFI_FrenchEditFlag"];
		this.mibeCHAPPeerGroup.InputText = this.MaintenanceElements["DFI_ECHAPPeerGroup"];
		this.mibNACRSDSIndicator.InputText = this.MaintenanceElements["DFI_NACRSDSIndicator"];

		// Validation(false) still calls Keep, which writes the just-loaded box values back into
		// the bag, and it still shows the missing-institution warning if no record is selected.
		this.Validation(false); //Data Validation
		// Cleared last, so any IsUpdated flag set while the boxes were being loaded does not count
		// as a user edit.
		this.IsUpdated = false;
	}

	/// <summary>
	/// Copies every box back into the shared bag under the same keys Fill reads. It changes nothing
	/// in storage; cSaveInstitutionElementsDAD must be called afterwards to save.
	/// </summary>
	private bool Keep()
	{
		this.MaintenanceElements["DFI_ReportingFacilityProvince"] = this.mibReportingFacilityProvinceTerritory.InputText;
		this.MaintenanceElements["DFI_eCHAPDADDaySurgeryInstitutionNumber"] = ""; // This record is never updated....mibSDSinstitutionNumber removed
		this.MaintenanceElements["FiscalYear"] = this.mibFiscalYear.InputText;
		this.MaintenanceElements["DFI_SiteStreetAddress1"] = this.mibSiteStreetAddress1.InputText;
		this.MaintenanceElements["DFI_SiteStreetAddress2"] = this.mibSiteStreetAddress2.InputText;
		this.MaintenanceElements["DFI_SiteCity"] = this.mibSiteCity.InputText;
		this.MaintenanceElements["DFI_SiteProvince"] = this.mibSiteProvince.InputText;
		this.MaintenanceElements["DFI_SitePostalCode"] = this.mibSitePostalCode.InputText;
		this.MaintenanceElements["DFI_MailingStreetAddress1"] = this.mibMailingStreetAddress1.InputText;
		this.MaintenanceElements["DFI_MailingStreetAddress2"] = this.mibMailingStreetAddress2.InputText;
		this.MaintenanceElements["DFI_MailingCity"] = this.mibMailingCity.InputText;
		this.MaintenanceElements["DFI_Mailingprovince"] = this.mibMailingProvince.InputText;
		this.MaintenanceElements["DFI_MailingPostalCode"] = this.mibMailingPostalCode.InputText;
		this.MaintenanceElements["DFI_PrimaryContactName"] = this.mibPrimaryContactName.InputText;
		this.MaintenanceElements["DFI_PrimaryContactPhoneNumber"] = this.mibPrimaryContactPhoneNumber.InputText;
		this.MaintenanceElements["DFI_PrimaryContactPhoneExtension"] = this.mibPrimaryContactExt.InputText;
		this.MaintenanceElements["DFI_PrimaryContactEmailAddress"] = this.mibPrimaryContactEmailAddress.InputText;
		this.MaintenanceElements["DFI_SecondaryContactName"] = this.mibSecondaryContactName.InputText;
		this.MaintenanceElements["DFI_SecondaryContactPhoneNumber"] = this.mibSecondaryContactPhoneNumber.InputText;
		this.MaintenanceElements["DFI_SecondaryContactPhoneExtension"] = this.mibSecondaryContactPhoneExt.InputText;
		this.MaintenanceElements["DFI_SecondaryContactEmailAddress"] = this.mibSecondaryContactEmailAddress.InputText;
		this.MaintenanceElements["DFI_BedSize"] = this.mibBedSize.InputText;
		this.MaintenanceElements["DFI_FrenchEditFlag"] = this.mibFrenchEditFlag.InputText;
		this.MaintenanceElements["DFI_ECHAPPeerGroup"] = this.mibeCHAPPeerGroup.InputText;
		this.MaintenanceElements["DFI_NACRSDSIndicator"] = this.mibNACRSDSIndicator.InputText;

		// Always returns true; every caller in this class ignores the result.
		return true;
	}

	/// <summary>
	/// Builds the single-file request for the SDS CIHI institution file. It returns null when no
	/// institution is selected, so callers must check for null unless they have already passed
	/// CheckFileSettings.
	/// </summary>
	private cFileCreates GetFileCreates(bool batchVerifyOnly )
	{
		// A second guard on the selection; it repeats the warning popup if it fails.
		if (!this.CheckFileSettings())
		{
			return null;
		}

		IFileSettings FileSettingsLocal = new LORLANIX.FileCreate.cFileSettings();

		// The file type and module are fixed to SDS here, so this request never creates another
		// file type.
		FileSettingsLocal[eFileSetting.FileCreateType] = ((int)eFileCreateType.SDS_CIHI_Institution).ToString();
		// The caller chooses this; Execute passes false, so it asks for a real file and not a
		// verify-only batch.
		FileSettingsLocal[eFileSetting.BatchVerifyOnly] = batchVerifyOnly .ToString();
		// A fixed batch period code; nothing on this form changes it.
		FileSettingsLocal[eFileSetting.BatchPeriod] = "FI";
		// The institution is sent both as its record ID (system) and as its combo display text
		// (display).
		FileSettingsLocal[eFileSetting.InstitutionSystem] = cGetWinComboBoxRecordID.Execute(this.wcboInstitutionNumber).ToString();
		FileSettingsLocal[eFileSetting.InstitutionDisplay] = cGetWinComboBoxValue.Execute(this.wcboInstitutionNumber);
		// The batch year comes from the fiscal year box and not from the hidden wtxtBatchYear,
		// which only FillMaintenanceSettings sets.
		FileSettingsLocal[eFileSetting.BatchYear] = this.mibFiscalYear.InputText;

		// The collection carries this work area's type and the same settings object, so both share
		// the same values.
		cFileCreates FileCreates = new cFileCreates(this.MaintenanceElements.CoreController, new cMaintenanceSettings(eMaintenanceWorkAreaType.FileSDS_CIHI_Institution, FileSettingsLocal), eModuleType.SDS, true);
		// Exactly one cFileCreate is added, using the same settings as the collection.
		FileCreates.Include(new cFileCreate(this.MaintenanceElements.CoreController, FileSettingsLocal));

		return FileCreates;
	}

	/// <summary>
	/// Backs the Verify toolbar action: it needs an active login, then runs every rule with the
	/// warning popup turned on.
	/// </summary>
	private bool Verify()
	{
		// If the login check fails, Verify stops before validation, so no rule messages are
		// updated.
		if (!cCheckLogInStatus.GetInstance().Execute())
		{
			return false;
		}

		return this.Validation(true);
	}

	/// <summary>
	/// Creates the institution file: login check, full validation, sequence-number prompt, save,
	/// then an optional hand-off to the batch messages window. Any failure before the save leaves
	/// the bag's saved state untouched.
	/// </summary>
	private void Execute()
	{
		if (!cCheckLogInStatus.GetInstance().Execute())
		{
			return;
		}

		// Validation calls Keep, so the bag already holds the box values even when this check
		// fails and the method returns.
		if (!this.Validation(true))
		{
			return;
		}

		// Set only when the sequence prompt answers Yes; it decides whether the batch messages
		// window opens after the save.
		Boolean blnCreateSystemMessages = false;
		// Cannot be null here, because Validation has already passed CheckFileSettings for the
		// same combo selection.
		cFileCreates FileCreates = this.GetFileCreates(false);

		// Yes means save and then open the batch messages window; NO means save only; any other
		// response, such as a cancel, returns before anything is saved.
		switch (cCheckSequenceNumberOne.Execute(FileCreates))
		{
			case eMessageResponse.Yes:
				blnCreateSystemMessages = true;
				break;
			case eMessageResponse.NO:
				break;
			default:
				return;
		}

		// Keep runs again so the bag matches the boxes right before the save, even though
		// Validation already copied them.
		this.Keep();
		// Saves under the currently selected record ID; IsUpdated is cleared only after this call
		// returns.
		cSaveInstitutionElementsDAD.Execute(this.MaintenanceElements, cGetWinComboBoxRecordID.Execute(this.wcboInstitutionNumber));
		this.IsUpdated = false;

		if (blnCreateSystemMessages)
		{
			// The window is launched with the same FileCreates collection; only a true result
			// closes this work area.
			if (cLaunchBatchMessagesToolWindow.Execute(false, FileCreates))
			{
				// Ends the maintenance session, so nothing on this form should be used after this
				// call.
				this.MaintenanceElements.Terminate();
			}
		}
	}

	/// <summary>
	/// Puts the host's saved settings back onto the form: it selects the institution by its display
	/// text and fills the hidden batch year box. A null settings object leaves the form unchanged.
	/// </summary>
	public override void FillMaintenanceSettings(IMaintenanceSettings maintenanceSettings)
	{
		if (maintenanceSettings == null)
		{
			return;
		}

		// Selecting the institution here may trigger SelectedIndexChanged, which would then run
		// Fill for that institution.
		cSetWinComboBoxValue.Execute(this.wcboInstitutionNumber, maintenanceSettings[eMaintenanceSetting.InstitutionDisplay], false);
		// Only this method writes the batch year box; GetFileCreates does not read it.
		this.wtxtBatchYear.Text = maintenanceSettings[eMaintenanceSetting.BatchYear];
	}

	/// <summary>
	/// The host's single entry point for toolbar actions. It returns true for Release, Keep, Save
	/// and for a Verify that passes, and false for every other action, including FileCreate whether
	/// or not the file was created.
	/// </summary>
	public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
	{
		switch (maintenanceAction)
		{
			// Release and Keep only report success; neither copies boxes into the bag nor saves.
			case eMaintenanceAction.Release:
				return true;
			case eMaintenanceAction.Keep:
				return true;
			// Save copies and stores the values without running Validation or the login check, so
			// a record with rule errors can still be saved.
			case eMaintenanceAction.Save:
				this.Keep();
				cSaveInstitutionElementsDAD.Execute(this.MaintenanceElements, cGetWinComboBoxRecordID.Execute(this.wcboInstitutionNumber));
				this.IsUpdated = false;
				return true;
			case eMaintenanceAction.Print:
				// Opens report selection for the selected institution, passing its record ID as a
				// long and its display text; it then falls through to return false.
				cLaunchReportSelect.Execute(this.MaintenanceElements.CoreController, null, LORLANIX.Common.cCommonMethods.ParseLong(cGetWinComboBoxRecordID.Execute(this.wcboInstitutionNumber).ToString()), cGetWinComboBoxValue.Execute(this.wcboInstitutionNumber), "File", null);
				break;
			case eMaintenanceAction.Verify:
				return Verify();
			// Execute reports nothing back, so this case returns false even when the file was
			// created.
			case eMaintenanceAction.FileCreate:
				Execute();
				break;
			// Cancel, Delete, Reports and Execute do nothing here and return false.
			case eMaintenanceAction.Cancel:
				break;
			case eMaintenanceAction.Delete:
				break;
			case eMaintenanceAction.Reports:
				break;
			case eMaintenanceAction.Execute:
				break;
		}
		return false;
	}

	/// <summary>
	/// Turns the Enter key into a move to the next control, so pressing Enter steps through the
	/// input boxes like Tab.
	/// </summary>
	protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
	{
		// 256 is the Win32 WM_KEYDOWN message and 13 is the Enter virtual key; for example,
		// pressing Enter in Site City moves focus to Site Province.
		if (m.Msg == 256 && (((int)m.WParam) == 13))
		{
			// The message is still passed to the base class afterwards, so Enter is not swallowed.
			this.ProcessTabKey(true);
		}
		return base.ProcessKeyPreview(ref m);
	}

	/// <summary>
	/// Any change of institution reloads the form, so unsaved edits on the old institution are
	/// overwritten in the boxes and the bag.
	/// </summary>
	private void wcboInstitutionNumber_SelectedIndexChanged(object sender, EventArgs e)
	{
		this.Fill();
	}

	/// <summary>
	/// One handler for every input box; the focused box is passed to the base class as is.
	/// </summary>
	private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
	{
		this.OnMaintenanceFieldFocus(maintenanceInputBox);
	}

	/// <summary>
	/// Runs both province rules on each change, since the institution match check in vProvince_Inst
	/// depends on this value as well.
	/// </summary>
	private void mibReportingFacilityProvinceTerritory_MaintenanceInputValueChanged(string value)
	{
		this.IsUpdated = true;
		this.vReportingFacilityProvinceTerritory_01_13_05();
		this.vProvince_Inst();
	}

	/// <summary>
	/// Runs the three SDS institution number rules; the NACRS DS indicator handler does not re-run
	/// them, so a change there only takes effect here or in Validation.
	/// </summary>
	private void mibSDSinstitutionNumber_MaintenanceInputValueChanged(string value)
	{
		this.IsUpdated = true;
		this.vSDSinstitutionNumber_50_28_03();
		this.vSDSinstitutionNumber_50_28_21();
		this.vSDSinstitutionNumber_50_28_22();
	}

	/// <summary>
	/// Only marks the form as edited; the fiscal year rule is checked only in Validation.
	/// </summary>
	private void mibFiscalYear_MaintenanceInputValueChanged(string value)
	{
		this.IsUpdated = true;
	}
	
	private void mibSiteStreetAddress1_MaintenanceInputValueChanged(string value)
	{
		this.IsUpdated = true;
		this.vSiteStreetAddress1_50_04_16();
	}

	private void mibSiteStreetAddress2_MaintenanceInputValueChanged(string value)
	{
		this.IsUpdated = true;
	}

	private void mibSiteCity_MaintenanceInputValueChanged(string value)
	{
		this.IsUpdated = true;
		this.vSiteCity_50_06_16();
	}

	/// <summary>
	/// Site province rules are 50_07_05 and 50_70_16; both get the same value and run in this
	/// order.
	/// </summary>
	private void mibSiteProvince_MaintenanceInputValueChanged(string value)
	{
		this.IsUpdated = true;
		this.vSiteProvince_50_07_05();
		this.vSiteProvince_50_70_16();
	}

	/// <summary>
	/// All three postal code rules run on each change, so each one shows or hides its own message
	/// separately.
	/// </summary>
	private void mibSitePostalCode_MaintenanceInputValueChanged(string value)
	{
		this.IsUpdated = true;
		this.vSitePostalCode_50_08_05();
		this.vSitePostalCode_50_08_11();
		this.vSitePostalCode_50_08_16();
	}

	private void mibMailingStreetAddress1_MaintenanceInputValueChanged(string value)
	{
		this.IsUpdated = true;
		this.vMailingStreetAddress1_50_09_16();
	}

	private void mibMailingStreetAddress2_MaintenanceInputValueChanged(string value)
	{
		this.IsUpdated = true;
	}

	private void mibMailingCity_MaintenanceInputValueChanged(string value)
	{
		this.IsUpdated = true;
		this.vMalingCity_50_11_16();
	}

	private void mibMailingProvince_MaintenanceInputValueChanged(string value)
	{
		this.IsUpdated = true;
		this.vMailingProvince_50_12_05();
		this.vMailingProvince_50_12_16();
	}

	private void mibMailingPostalCode_MaintenanceInputValueChanged(string value)
	{
		this.IsUpdated = true;
		this.vMailingPostalCode_50_13_05();
		this.vMailingPostalCode_50_13_11();
		this.vMailingPostalCode_50_13_16();
	}

	private void mibPrimaryContactName_MaintenanceInputValueChanged(string value)
	{
		this.IsUpdated = true;
		this.vPrimaryContactName_50_14_16();
	}

	private void mibPrimaryContactPhoneNumber_MaintenanceInputValueChanged(string value)
	{
		this.IsUpdated = true;
		this.vPrimaryContactPhoneNumber_50_15_06();
		this.vPrimaryContactPhoneNumber_50_15_16();
	}

	private void mibPrimaryContactExt_MaintenanceInputValueChanged(string value)
	{
		this.IsUpdated = true;
		this.vPrimaryContactPhoneExtension_50_25_06();
	}

	private void mibPrimaryContactEmailAddress_MaintenanceInputValueChanged(string value)
	{
		this.IsUpdated = true;
		this.vPrimaryContactEmail_50_16_05();
	}

	/// <summary>
	/// The secondary contact name rule also reads the phone and email, but only this handler and
	/// Validation re-run it, so its message can stay after the phone or email is fixed until the
	/// name is edited or Validation runs.
	/// </summary>
	private void mibSecondaryContactName_MaintenanceInputValueChanged(string value)
	{
		this.IsUpdated = true;
		this.vSecondaryContactName_50_17_16();
	}

	/// <summary>
	/// The handler name has a lowercase c, unlike the box name; the constructor wiring must use the
	/// same spelling.
	/// </summary>
	private void mibSecondarycontactPhoneNumber_MaintenanceInputValueChanged(string value)
	{
		this.IsUpdated = true;
		this.vSecondaryContactPhone_50_18_06();
		this.vSecondaryContactPhone_50_18_16();
	}

	private void mibSecondaryContactPhoneExt_MaintenanceInputValueChanged(string value)
	{
		this.IsUpdated = true;
		this.vSecondaryContactPhoneExt_50_26_06();
	}

	private void mibSecondaryContactEmailAddress_MaintenanceInputValueChanged(string value)
	{
		this.IsUpdated = true;
		this.vSecondaryContactEmail_50_19_05();
		this.vSecondaryContactEmail_50_19_16();
	}

	private void mibBedSize_MaintenanceInputValueChanged(string value)
	{
		this.IsUpdated = true;
		this.vBedSize_50_22_06();
	}

	/// <summary>
	/// The French flag, peer group and NACRS indicator handlers only mark the form as edited; their
	/// rules, where any exist, run only in Validation.
	/// </summary>
	private void mibFrenchEditFlag_MaintenanceInputValueChanged(string value)
	{
		this.IsUpdated = true;
	}

	private void mibeCHAPPeerGroup_MaintenanceInputValueChanged(string value)
	{
		this.IsUpdated = true;
	}

	private void mibNACRSDSIndicator_MaintenanceInputValueChanged(string value)
	{
		this.IsUpdated = true;
	}

	/// <summary>
	/// Validate.
	/// </summary>
	/// <returns>Returns Success True or False</returns>
	private bool Validation(Boolean showMessage)
	{
		// Each rule runs whether or not an earlier one failed, so every failing field shows its
		// message in one pass; this flag only records that at least one failed.
		Boolean Errors = false;

		// Without a selected institution no rule runs and no message changes, and the warning
		// shows even when showMessage is false.
		if (!this.CheckFileSettings())
		{
			return false;
		}

		// Copies the boxes into the bag before checking, so the bag holds the user's current
		// values afterwards, whatever the result.
		this.Keep();

		// The fiscal year check runs only here, because its value-changed handler does not call
		// it.
		if (!this.vFiscalYear())
		{
			Errors = true;
		}

		if (!this.vReportingFacilityProvinceTerritory_01_13_05())
		{
			Errors = true;
		}

		if (!this.vProvince_Inst())
		{
			Errors = true;
		}

		if (!this.vSiteStreetAddress1_50_04_16())
		{
			Errors = true;
		}

		if (!this.vSiteCity_50_06_16())
		{
			Errors = true;
		}

		if (!this.vSiteProvince_50_07_05())
		{
			Errors = true;
		}

		if (!this.vSiteProvince_50_70_16())
		{
			Errors = true;
		}

		if (!this.vSitePostalCode_50_08_05())
		{
			Errors = true;
		}

		if (!this.vSitePostalCode_50_08_11())
		{
			Errors = true;
		}

		if (!this.vSitePostalCode_50_08_16())
		{
			Errors = true;
		}

		if (!this.vMailingStreetAddress1_50_09_16())
		{
			Errors = true;
		}

		if (!this.vMalingCity_50_11_16())
		{
			Errors = true;
		}

		if (!this.vMailingProvince_50_12_05())
		{
			Errors = true;
		}

		if (!this.vMailingProvince_50_12_16())
		{
			Errors = true;
		}

		if (!this.vMailingPostalCode_50_13_05())
		{
			Errors = true;
		}

		if (!this.vMailingPostalCode_50_13_11())
		{
			Errors = true;
		}

		if (!this.vMailingPostalCode_50_13_16())
		{
			Errors = true;
		}

		if (!this.vPrimaryContactName_50_14_16())
		{
			Errors = true;
		}

		if (!this.vPrimaryContactPhoneNumber_50_15_06())
		{
			Errors = true;
		}

		if (!this.vPrimaryContactPhoneNumber_50_15_16())
		{
			Errors = true;
		}

		if (!this.vPrimaryContactEmail_50_16_05())
		{
			Errors = true;
		}

		if (!this.vSecondaryContactName_50_17_16())
		{
			Errors = true;
		}

		if (!this.vSecondaryContactPhone_50_18_06())
		{
			Errors = true;
		}

		if (!this.vSecondaryContactPhone_50_18_16())
		{
			Errors = true;
		}

		if (!this.vSecondaryContactEmail_50_19_05())
		{
			Errors = true;
		}

		if (!this.vSecondaryContactEmail_50_19_16())
		{
			Errors = true;
		}

		if (!this.vBedSize_50_22_06())
		{
			Errors = true;
		}

		if (!this.vPrimaryContactPhoneExtension_50_25_06())
		{
			Errors = true;
		}

		if (!this.vSecondaryContactPhoneExt_50_26_06())
		{
			Errors = true;
		}

		// The peer group and NACRS DS indicator rules run only in this method, since their
		// value-changed handlers only set IsUpdated.
		if (!this.vCHAPpeergroupn_50_27_05())
		{
			Errors = true;
		}

		if (!this.vSDSinstitutionNumber_50_28_03())
		{
			Errors = true;
		}
		
		if (!this.vSDSinstitutionNumber_50_28_21())
		{
			Errors = true;
		}

		if (!this.vSDSinstitutionNumber_50_28_22())
		{
			Errors = true;
		}

		if (!this.vNACRSDSIndicator_50_29_03())
		{
			Errors = true;
		}

		// showMessage decides only whether the summary popup shows; each field's message has
		// already been shown or hidden by its rule.
		if (Errors)
		{
			if (showMessage)
			{
				cShowMessageWindow.Execute(ClassInterfaces.eMessageType.Warning, "Cannot create CIHI SDS institution file until all errors have been corrected ");
			}
			return false;
		}
		return true;
	}

	/// <summary>
	/// Requires a positive record ID from the institution combo; zero or a negative ID means
	/// nothing is selected, and it shows a warning popup and returns false.
	/// </summary>
	private bool CheckFileSettings()
	{
		if (cGetWinComboBoxRecordID.Execute(this.wcboInstitutionNumber) <= 0)
		{
			cShowMessageWindow.Execute(ClassInterfaces.eMessageType.Warning, "Cannot create CIHI SDS institution file without Institution Number");
			return false;
		}
		return true;
	}

	/// <summary>
	/// Template for every rule method below: ask the validator, show the returned message and
	/// return false if it is flagged, otherwise hide the message by its number and return true.
	/// </summary>
	private bool vFiscalYear()
	{
		// The validator gets the raw box text, so an empty box is sent as an empty string and the
		// validator decides whether that passes.
		cMaintenanceMessage maintenanceMessage = this.MaintenanceValidate.vFiscalYear(this.mibFiscalYear.InputText);

		// ShowMessage is the only pass/fail signal; the class reads no other field of the result
		// to decide.
		if (maintenanceMessage.ShowMessage)
		{
			this.OnMaintenanceMessageShow(maintenanceMessage);
			return false;
		}

		// Hiding goes by message number, so the validator must return the rule's number even when
		// the value passes; otherwise an old message for this field would stay on screen.
		this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
		return true;
	}

	private bool vReportingFacilityProvinceTerritory_01_13_05()
	{
	    cMaintenanceMessage maintenanceMessage = this.MaintenanceValidate.vDAD_ReportingFacilityProvinceTerritory_01_13_05(this.mibReportingFacilityProvinceTerritory.InputText);

		if (maintenanceMessage.ShowMessage)
		{
			this.OnMaintenanceMessageShow(maintenanceMessage);
			return false;
		}

		this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
		return true;
	}

	/// <summary>
	/// Checks that the reporting province fits the selected institution; the combo's display text
	/// is passed, not its record ID.
	/// </summary>
	private bool vProvince_Inst()
	{
		// If no institution is selected, the display text passed is whatever the combo returns for
		// no selection; the other checks in this file take the record ID instead.
		cMaintenanceMessage maintenanceMessage = this.MaintenanceValidate.vDAD_Province_Inst(this.mibReportingFacilityProvinceTerritory.InputText, cGetWinComboBoxValue.Execute(this.wcboInstitutionNumber));
		
		if (maintenanceMessage.ShowMessage)
		{
			this.OnMaintenanceMessageShow(maintenanceMessage);
		    return false;
		}

		this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
		return true;
	}

	private bool vSiteStreetAddress1_50_04_16()
	{
		cMaintenanceMessage maintenanceMessage = this.MaintenanceValidate.vDAD_SiteStreetAddress1_50_04_16(this.mibSiteStreetAddress1.InputText);

		if (maintenanceMessage.ShowMessage)
		{
			this.OnMaintenanceMessageShow(maintenanceMessage);
			return false;
		}

		this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
		return true;
	}

	private bool vSiteCity_50_06_16()
	{
		cMaintenanceMessage maintenanceMessage = this.MaintenanceValidate.vDAD_SiteCity_50_06_16(this.mibSiteCity.InputText);

		if (maintenanceMessage.ShowMessage)
		{
			this.OnMaintenanceMessageShow(maintenanceMessage);
			return false;
		}

		this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
		return true;
	}

	private bool vSiteProvince_50_07_05()
	{
		cMaintenanceMessage maintenanceMessage = this.MaintenanceValidate.vDAD_SiteProvince_50_07_05(this.mibSiteProvince.InputText);

		if (maintenanceMessage.ShowMessage)
		{
			this.OnMaintenanceMessageShow(maintenanceMessage);
			return false;
		}

		this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
		return true;
	}

	private bool vSiteProvince_50_70_16()
	{
		cMaintenanceMessage maintenanceMessage = this.MaintenanceValidate.vDAD_SiteProvince_50_70_16(this.mibSiteProvince.InputText);

		if (maintenanceMessage.ShowMessage)
		{
			this.OnMaintenanceMessageShow(maintenanceMessage);
			return false;
		}

		this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
		return true;
	}

	private bool vSitePostalCode_50_08_05()
	{
		cMaintenanceMessage maintenanceMessage = this.MaintenanceValidate.vDAD_SitePostalCode_50_08_05(this.mibSitePostalCode.InputText);

		if (maintenanceMessage.ShowMessage)
		{
			this.OnMaintenanceMessageShow(maintenanceMessage);
			return false;
		}

		this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
		return true;
	}

	private bool vSitePostalCode_50_08_11()
	{
		cMaintenanceMessage maintenanceMessage = this.MaintenanceValidate.vDAD_SitePostalCode_50_08_11(this.mibSitePostalCode.InputText);

		if (maintenanceMessage.ShowMessage)
		{
			this.OnMaintenanceMessageShow(maintenanceMessage);
			return false;
		}

		this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
		return true;
	}

	private bool vSitePostalCode_50_08_16()
	{
		cMaintenanceMessage maintenanceMessage = this.MaintenanceValidate.vDAD_SitePostalCode_50_08_16(this.mibSitePostalCode.InputText);

		if (maintenanceMessage.ShowMessage)
		{
			this.OnMaintenanceMessageShow(maintenanceMessage);
			return false;
		}

		this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
		return true;
	}

	private bool vMailingStreetAddress1_50_09_16()
	{
		cMaintenanceMessage maintenanceMessage = this.MaintenanceValidate.vDAD_MailingStreetAddress1_50_09_16(this.mibMailingStreetAddress1.InputText);

		if (maintenanceMessage.ShowMessage)
		{
			this.OnMaintenanceMessageShow(maintenanceMessage);
			return false;
		}

		this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
		return true;
	}

	private bool vMalingCity_50_11_16()
	{
		cMaintenanceMessage maintenanceMessage = this.MaintenanceValidate.vDAD_MalingCity_50_11_16(this.mibMailingCity.InputText);

		if (maintenanceMessage.ShowMessage)
		{
			this.OnMaintenanceMessageShow(maintenanceMessage);
			return false;
		}

		this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
		return true;
	}

	private bool vMailingProvince_50_12_05()
	{
		cMaintenanceMessage maintenanceMessage = this.MaintenanceValidate.vDAD_MailingProvince_50_12_05(this.mibMailingProvince.InputText);

		if (maintenanceMessage.ShowMessage)
		{
			this.OnMaintenanceMessageShow(maintenanceMessage);
			return false;
		}

		this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
		return true;
	}

	private bool vMailingProvince_50_12_16()
	{
		cMaintenanceMessage maintenanceMessage = this.MaintenanceValidate.vDAD_MailingProvince_50_12_16(this.mibMailingProvince.InputText);

		if (maintenanceMessage.ShowMessage)
		{
			this.OnMaintenanceMessageShow(maintenanceMessage);
			return false;
		}

		this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
		return true;
	}

	private bool vMailingPostalCode_50_13_05()
	{
		cMaintenanceMessage maintenanceMessage = this.MaintenanceValidate.vDAD_MailingPostalCode_50_13_05(this.mibMailingPostalCode.InputText);

		if (maintenanceMessage.ShowMessage)
		{
			this.OnMaintenanceMessageShow(maintenanceMessage);
			return false;
		}

		this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
		return true;
	}

	private bool vMailingPostalCode_50_13_11()
	{
		cMaintenanceMessage maintenanceMessage = this.MaintenanceValidate.vDAD_MailingPostalCode_50_13_11(this.mibMailingPostalCode.InputText);

		if (maintenanceMessage.ShowMessage)
		{
			this.OnMaintenanceMessageShow(maintenanceMessage);
			return false;
		}

		this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
		return true;
	}

	private bool vMailingPostalCode_50_13_16()
	{
		cMaintenanceMessage maintenanceMessage = this.MaintenanceValidate.vDAD_MailingPostalCode_50_13_16(this.mibMailingPostalCode.InputText);

		if (maintenanceMessage.ShowMessage)
		{
			this.OnMaintenanceMessageShow(maintenanceMessage);
			return false;
		}

		this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
		return true;
	}

	private bool vPrimaryContactName_50_14_16()
	{
		cMaintenanceMessage maintenanceMessage = this.MaintenanceValidate.vDAD_PrimaryContactName_50_14_16(this.mibPrimaryContactName.InputText);

		if (maintenanceMessage.ShowMessage)
		{
			this.OnMaintenanceMessageShow(maintenanceMessage);
			return false;
		}

		this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
		return true;
	}

	private bool vPrimaryContactPhoneNumber_50_15_06()
	{
		cMaintenanceMessage maintenanceMessage = this.MaintenanceValidate.vDAD_PrimaryContactPhoneNumber_50_15_06(this.mibPrimaryContactPhoneNumber.InputText);

		if (maintenanceMessage.ShowMessage)
		{
			this.OnMaintenanceMessageShow(maintenanceMessage);
			return false;
		}

		this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
		return true;
	}

	private bool vPrimaryContactPhoneNumber_50_15_16()
	{
		cMaintenanceMessage maintenanceMessage = this.MaintenanceValidate.vDAD_PrimaryContactPhoneNumber_50_15_16(this.mibPrimaryContactPhoneNumber.InputText);

		if (maintenanceMessage.ShowMessage)
		{
			this.OnMaintenanceMessageShow(maintenanceMessage);
			return false;
		}

		this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
		return true;
	}

	private bool vPrimaryContactEmail_50_16_05()
	{
		cMaintenanceMessage maintenanceMessage = this.MaintenanceValidate.vDAD_PrimaryContactEmail_50_16_05(this.mibPrimaryContactEmailAddress.InputText);

		if (maintenanceMessage.ShowMessage)
		{
			this.OnMaintenanceMessageShow(maintenanceMessage);
			return false;
		}

		this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
		return true;
	}

	/// <summary>
	/// Cross-field rule for the secondary contact: it passes name, phone and email together, so its
	/// result depends on all three boxes.
	/// </summary>
	private bool vSecondaryContactName_50_17_16()
	{
		// The argument order differs between the three secondary contact rules; each validator
		// method expects its own field first, followed by the other two.
		cMaintenanceMessage maintenanceMessage = this.MaintenanceValidate.vDAD_SecondaryContactName_50_17_16(this.mibSecondaryContactName.InputText, this.mibSecondaryContactPhoneNumber.InputText, this.mibSecondaryContactEmailAddress.InputText);

		if (maintenanceMessage.ShowMessage)
		{
			this.OnMaintenanceMessageShow(maintenanceMessage);
			return false;
		}

		this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
		return true;
	}

	private bool vSecondaryContactPhone_50_18_06()
	{
		cMaintenanceMessage maintenanceMessage = this.MaintenanceValidate.vDAD_SecondaryContactPhone_50_18_06(this.mibSecondaryContactPhoneNumber.InputText);

		if (maintenanceMessage.ShowMessage)
		{
			this.OnMaintenanceMessageShow(maintenanceMessage);
			return false;
		}

		this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
		return true;
	}

	/// <summary>
	/// Same three fields as the name rule but with the phone first; it re-runs when the phone
	/// changes and in Validation.
	/// </summary>
	private bool vSecondaryContactPhone_50_18_16()
	{
		cMaintenanceMessage maintenanceMessage = this.MaintenanceValidate.vDAD_SecondaryContactPhone_50_18_16(this.mibSecondaryContactPhoneNumber.InputText, this.mibSecondaryContactName.InputText, this.mibSecondaryContactEmailAddress.InputText);

		if (maintenanceMessage.ShowMessage)
		{
			this.OnMaintenanceMessageShow(maintenanceMessage);
			return false;
		}

		this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
		return true;
	}

	private bool vSecondaryContactEmail_50_19_05()
	{
		cMaintenanceMessage maintenanceMessage = this.MaintenanceValidate.vDAD_SecondaryContactEmail_50_19_05(this.mibSecondaryContactEmailAddress.InputText);

		if (maintenanceMessage.ShowMessage)
		{
			this.OnMaintenanceMessageShow(maintenanceMessage);
			return false;
		}

		this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
		return true;
	}

	/// <summary>
	/// Email comes first, then phone, then name; note this order differs from the phone rule.
	/// </summary>
	private bool vSecondaryContactEmail_50_19_16()
	{
		cMaintenanceMessage maintenanceMessage = this.MaintenanceValidate.vDAD_SecondaryContactEmail_50_19_16(this.mibSecondaryContactEmailAddress.InputText, this.mibSecondaryContactPhoneNumber.InputText, this.mibSecondaryContactName.InputText);

		if (maintenanceMessage.ShowMessage)
		{
			this.OnMaintenanceMessageShow(maintenanceMessage);
			return false;
		}

		this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
		return true;
	}

	private bool vBedSize_50_22_06()
	{
		cMaintenanceMessage maintenanceMessage = this.MaintenanceValidate.vDAD_BedSize_50_22_06(this.mibBedSize.InputText);

		if (maintenanceMessage.ShowMessage)
		{
			this.OnMaintenanceMessageShow(maintenanceMessage);
			return false;
		}

		this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
		return true;
	}

	private bool vPrimaryContactPhoneExtension_50_25_06()
	{
		cMaintenanceMessage maintenanceMessage = this.MaintenanceValidate.vDAD_PrimaryContactPhoneExtension_50_25_06(this.mibPrimaryContactExt.InputText);

		if (maintenanceMessage.ShowMessage)
		{
			this.OnMaintenanceMessageShow(maintenanceMessage);
			return false;
		}

		this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
		return true;
	}
	
	private bool vSecondaryContactPhoneExt_50_26_06()
	{
	    cMaintenanceMessage maintenanceMessage = this.MaintenanceValidate.vDAD_SecondaryContactPhoneExt_50_26_06(this.mibSecondaryContactPhoneExt.InputText);

		if (maintenanceMessage.ShowMessage)
		{
			this.OnMaintenanceMessageShow(maintenanceMessage);
			return false;
		}

		this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
		return true;
	}

	/// <summary>
	/// Checks the one-character peer group code.
	/// </summary>
	private bool vCHAPpeergroupn_50_27_05()
	{
		cMaintenanceMessage maintenanceMessage = this.MaintenanceValidate.vDAD_CHAPpeergroupn_50_27_05(this.mibeCHAPPeerGroup.InputText);

		if (maintenanceMessage.ShowMessage)
		{
			this.OnMaintenanceMessageShow(maintenanceMessage);
			return false;
		}

		this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
		return true;
	}
	
	/// <summary>
	/// Checks the SDS institution number against the selected record ID; since Fill blanks the box,
	/// this normally gets an empty string.
	/// </summary>
	private bool vSDSinstitutionNumber_50_28_03()
	{
		cMaintenanceMessage maintenanceMessage = this.MaintenanceValidate.vDAD_SDSinstitutionNumber_50_28_03(cGetWinComboBoxRecordID.Execute(this.wcboInstitutionNumber), this.mibSDSinstitutionNumber.InputText);

		if (maintenanceMessage.ShowMessage)
		{
			this.OnMaintenanceMessageShow(maintenanceMessage);
			return false;
		}

		this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
		return true;
	}

	/// <summary>
	/// Like 50_28_03, but it also passes the NACRS DS indicator as a boolean, so the result can
	/// depend on whether the indicator is checked.
	/// </summary>
	private bool vSDSinstitutionNumber_50_28_21()
	{
		// ParseBoolean turns the check box text into a bool; the box text is whatever the
		// DFI_NACRSDSIndicator key loaded or the user set.
		cMaintenanceMessage maintenanceMessage = this.MaintenanceValidate.vDAD_SDSinstitutionNumber_50_28_21(cGetWinComboBoxRecordID.Execute(this.wcboInstitutionNumber), this.mibSDSinstitutionNumber.InputText, LORLANIX.Common.cCommonMethods.ParseBoolean(this.mibNACRSDSIndicator.InputText));

		if (maintenanceMessage.ShowMessage)
		{
			this.OnMaintenanceMessageShow(maintenanceMessage);
			return false;
		}

		this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
		return true;
	}

	private bool vSDSinstitutionNumber_50_28_22()
	{
		cMaintenanceMessage maintenanceMessage = this.MaintenanceValidate.vDAD_SDSinstitutionNumber_50_28_22(cGetWinComboBoxRecordID.Execute(this.wcboInstitutionNumber), this.mibSDSinstitutionNumber.InputText, LORLANIX.Common.cCommonMethods.ParseBoolean(this.mibNACRSDSIndicator.InputText));

		if (maintenanceMessage.ShowMessage)
		{
			this.OnMaintenanceMessageShow(maintenanceMessage);
			return false;
		}

		this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
		return true;
	}

	/// <summary>
	/// Checks the NACRS DS indicator against the selected institution's record ID; it runs only
	/// from Validation.
	/// </summary>
	private bool vNACRSDSIndicator_50_29_03()
	{
		// Uses the same ParseBoolean reading of the indicator as the two 50_28 rules, so all three
		// treat the check box the same way.
		cMaintenanceMessage maintenanceMessage = this.MaintenanceValidate.vDAD_NACRSDSIndicator_50_29_03(cGetWinComboBoxRecordID.Execute(this.wcboInstitutionNumber), LORLANIX.Common.cCommonMethods.ParseBoolean(this.mibNACRSDSIndicator.InputText));

		if (maintenanceMessage.ShowMessage)
		{
			this.OnMaintenanceMessageShow(maintenanceMessage);
			return false;
		}

		this.OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);
		return true;
	}

}
