/*
 * Presents one institution's facility profile as a scrolling form of labelled maintenance input
 * boxes, driven by a host that calls ExecuteAction with Fill, New, Edit, Keep, Cancel, Verify,
 * Print or Release. Values move between the boxes and the string-keyed MaintenanceElements store:
 * Fill copies store values into the boxes and Keep copies box text back, so both must use the same
 * keys. Each box's value-changed event marks the area as updated and reruns the rules tied to that
 * field, while Validation reruns every wired rule, and each rule shows or hides its own message
 * through inherited hooks. When the FilterLink value parses to the DAD module, the NACRS indicator
 * is forced to "0", the SDS institution number is emptied, and both boxes are disabled.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Editors;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// A maintenance work area user control. IsUpdated, the progress bar, message view and status
    /// bar visibility flags, and the OnMaintenanceMessageShow, OnMaintenanceMessageHide and
    /// OnMaintenanceFieldFocus hooks are not declared here and are inherited. ExecuteAction
    /// overrides the base entry point through which the host drives the record life cycle.
    /// </summary>
    public class InstitutionFacilityFileDAD : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        /// <summary>
        /// Designer container for disposable components. Dispose releases it only when it is not
        /// null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Xceed.Editors.WinTextBox wtxtSiteNumber;
        private System.Windows.Forms.Label lblSiteNumber;
        private System.Windows.Forms.Label lblReportingFacilityProvince;
        private System.Windows.Forms.Label lblFiscalyear;
        private System.Windows.Forms.Label lblSiteStreetAddress1;
        private System.Windows.Forms.Label lblSiteStreetAddress2;
        private System.Windows.Forms.Label lblSiteCity;
        private System.Windows.Forms.Label lblSiteProvince;
        private System.Windows.Forms.Label lblSitePostalCode;
        private System.Windows.Forms.Label lblMailingStreetAddress1;
        private System.Windows.Forms.Label lblMailingStreetAddress2;
        private System.Windows.Forms.Label lblMailingCity;
        private System.Windows.Forms.Label lblMailingprovince;
        private System.Windows.Forms.Label lblMailingPostalCode;
        private System.Windows.Forms.Label lblPrimaryContactName;
        private System.Windows.Forms.Label lblPrimaryContactPhoneNumber;
        private System.Windows.Forms.Label lblPrimaryContactPhoneExtension;
        private System.Windows.Forms.Label lblPrimaryContactEmailAddress;
        private System.Windows.Forms.Label lblSecondaryContactName;
        private System.Windows.Forms.Label lblSecondaryContactPhoneNumber;
        private System.Windows.Forms.Label lblSecondaryContactPhoneExtension;
        private System.Windows.Forms.Label lblSecondaryContactEmailAddress;
        private System.Windows.Forms.Label lblBedSize;
        private System.Windows.Forms.Label lblNACRSDSIndicator;
        private System.Windows.Forms.Label lblFrenchEditFlag;
        private System.Windows.Forms.Label lblECHAPPeerGroup;
        /// <summary>
        /// Each MaintenanceInputBox below is bound to one MaintenanceElements key in both Fill and
        /// Keep. Build gives it a data type, and the constructor subscribes to its focus and
        /// value-changed events, so adding a field means touching all four places.
        /// </summary>
        private MaintenanceInputBox mibNACRSDSIndicator;
        private MaintenanceInputBox mibeCHAPPeerGroup;
        private MaintenanceInputBox mibFrenchEditFlag;
        private MaintenanceInputBox mibBedSize;
        private MaintenanceInputBox mibSecondaryContactEmailAddress;
        private MaintenanceInputBox mibSecondaryContactPhoneExt;
        private MaintenanceInputBox mibSecondaryContactPhoneNumber;
        private MaintenanceInputBox mibSecondaryContactName;
        private MaintenanceInputBox mibPrimaryContactEmailAddress;
        private MaintenanceInputBox mibPrimaryContactExt;
        private MaintenanceInputBox mibPrimaryContactPhoneNumber;
        private MaintenanceInputBox mibPrimaryContactName;
        private MaintenanceInputBox mibMailingPostalCode;
        private MaintenanceInputBox mibMailingProvince;
        private MaintenanceInputBox mibMailingCity;
        private MaintenanceInputBox mibMailingStreetAddress2;
        private MaintenanceInputBox mibMailingStreetAddress1;
        private MaintenanceInputBox mibSitePostalCode;
        private MaintenanceInputBox mibSiteProvince;
        private MaintenanceInputBox mibSiteCity;
        private MaintenanceInputBox mibSiteStreetAddress2;
        private MaintenanceInputBox mibSiteStreetAddress1;
        private MaintenanceInputBox mibFiscalYear;
        private MaintenanceInputBox mibReportingFacilityProvinceTerritory;
        private MaintenanceInputBox mibSDSinstitutionNumber;
        private System.Windows.Forms.Label lblDaySurgeryInstitutionNumber;

        /// <summary>
        /// The order matters here. The designer controls must exist before Build configures them,
        /// and MaintenanceElements must be set before Build reads CoreController from it. Event
        /// subscriptions come last, so Build's own configuration work happens before any of this
        /// class's handlers are attached.
        /// </summary>
        public InstitutionFacilityFileDAD(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();

            MaintenanceElements = maintenanceElements;

            // This is a direct cast, so a validator of any other type throws InvalidCastException
            // here. Every v rule method below depends on this typed reference.
            MaintenanceValidate = (cInstitutionProfileValidate)maintenanceElements.MaintenanceValidate; 

            // Build configures every input box with a data type, and combo boxes with a lookup
            // source, using the controller detail taken from MaintenanceElements.
            Build();

            // Sets work area events
            this.Load += WorkAreaType_Load;

            // All 25 input boxes forward focus to the same handler, which passes the focused box
            // to the inherited OnMaintenanceFieldFocus. A box left out of this list raises no
            // field-focus notification from this class.
            mibReportingFacilityProvinceTerritory.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibSDSinstitutionNumber.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibFiscalYear.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibSiteStreetAddress1.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibSiteStreetAddress2.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibSiteCity.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibSiteProvince.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibSitePostalCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibMailingStreetAddress1.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibMailingStreetAddress2.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibMailingCity.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibMailingProvince.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibMailingPostalCode.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibPrimaryContactName.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibPrimaryContactPhoneNumber.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibPrimaryContactExt.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibPrimaryContactEmailAddress.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibSecondaryContactName.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibSecondaryContactPhoneNumber.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibSecondaryContactPhoneExt.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibSecondaryContactEmailAddress.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibBedSize.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibFrenchEditFlag.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibeCHAPPeerGroup.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibNACRSDSIndicator.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

            // Each box gets its own value-changed handler, because each field has its own set of
            // rules. A rule added to Validation also needs a call here if it should react while
            // the user types.
            mibReportingFacilityProvinceTerritory.MaintenanceInputValueChanged += mibReportingFacilityProvinceTerritory_MaintenanceInputValueChanged;
            mibSDSinstitutionNumber.MaintenanceInputValueChanged += mibSDSinstitutionNumber_MaintenanceInputValueChanged;
            mibFiscalYear.MaintenanceInputValueChanged += mibFiscalYear_MaintenanceInputValueChanged;
            mibSiteStreetAddress1.MaintenanceInputValueChanged += mibSiteStreetAddress1_MaintenanceInputValueChanged;
            mibSiteStreetAddress2.MaintenanceInputValueChanged += mibSiteStreetAddress2_MaintenanceInputValueChanged;
            mibSiteCity.MaintenanceInputValueChanged += mibSiteCity_MaintenanceInputValueChanged;
            mibSiteProvince.MaintenanceInputValueChanged += mibSiteProvince_MaintenanceInputValueChanged;
            mibSitePostalCode.MaintenanceInputValueChanged += mibSitePostalCode_MaintenanceInputValueChanged;
            mibMailingStreetAddress1.MaintenanceInputValueChanged += mibMailingStreetAddress1_MaintenanceInputValueChanged;
            mibMailingStreetAddress2.MaintenanceInputValueChanged += mibMailingStreetAddress2_MaintenanceInputValueChanged;
            mibMailingCity.MaintenanceInputValueChanged += mibMailingCity_MaintenanceInputValueChanged;
            mibMailingProvince.MaintenanceInputValueChanged += mibMailingProvince_MaintenanceInputValueChanged;
            mibMailingPostalCode.MaintenanceInputValueChanged += mibMailingPostalCode_MaintenanceInputValueChanged;
            mibPrimaryContactName.MaintenanceInputValueChanged += mibPrimaryContactName_MaintenanceInputValueChanged;
            mibPrimaryContactPhoneNumber.MaintenanceInputValueChanged += mibPrimaryContactPhoneNumber_MaintenanceInputValueChanged;
            mibPrimaryContactExt.MaintenanceInputValueChanged += mibPrimaryContactExt_MaintenanceInputValueChanged;
            mibPrimaryContactEmailAddress.MaintenanceInputValueChanged += mibPrimaryContactEmailAddress_MaintenanceInputValueChanged;
            mibSecondaryContactName.MaintenanceInputValueChanged += mibSecondaryContactName_MaintenanceInputValueChanged;
            // The handler for the secondary contact phone number is spelled with a lowercase
            // "contact". The subscription must match that spelling exactly.
            mibSecondaryContactPhoneNumber.MaintenanceInputValueChanged += mibSecondarycontactPhoneNumber_MaintenanceInputValueChanged;
            mibSecondaryContactPhoneExt.MaintenanceInputValueChanged += mibSecondaryContactPhoneExt_MaintenanceInputValueChanged;
            mibSecondaryContactEmailAddress.MaintenanceInputValueChanged += mibSecondaryContactEmailAddress_MaintenanceInputValueChanged;
            mibBedSize.MaintenanceInputValueChanged += mibBedSize_MaintenanceInputValueChanged;
            mibFrenchEditFlag.MaintenanceInputValueChanged += mibFrenchEditFlag_MaintenanceInputValueChanged;
            mibeCHAPPeerGroup.MaintenanceInputValueChanged += mibeCHAPPeerGroup_MaintenanceInputValueChanged;
            mibNACRSDSIndicator.MaintenanceInputValueChanged += mibNACRSDSIndicator_MaintenanceInputValueChanged;

        }
        /// <summary>
        /// Holds the record being edited. It is indexed by string key for field values and also
        /// supplies RecordState, RecordID, CoreController, the work area attributes and the
        /// validator.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }
        /// <summary>
        /// Holds the validator cast once in the constructor. Every v method calls exactly one rule
        /// on it.
        /// </summary>
        private cInstitutionProfileValidate MaintenanceValidate { get; set; }


        #region Maintenance Actions
        /// <summary>
        /// Sets the work area's frame, with the progress bar hidden and the message view and status
        /// bar shown. It then gives every input box its data type through a
        /// cMaintenanceInputProperty tied to the controller's CoreControlDetail.
        /// </summary>
        private void Build()
        {
            VisibleProgressBar = false;
            VisibleMessageView = true;
            VisibleStatusBar = true;

            // The reporting, site and mailing province boxes are all built as combo-validated
            // lists from the same "LU_Maintenance" table and "ReportingProvince" code set, so all
            // three offer the same choices in the same display mode.
            mibReportingFacilityProvinceTerritory.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation,
                                                                                                        eMaintenanceComboDisplay.UserCodeDescription, 40, "LU_Maintenance", "ReportingProvince"));
            mibSDSinstitutionNumber.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibFiscalYear.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibSiteStreetAddress1.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibSiteStreetAddress2.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibSiteCity.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibSiteProvince.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation,
                                                                                                        eMaintenanceComboDisplay.UserCodeDescription, 40, "LU_Maintenance", "ReportingProvince"));
            mibSitePostalCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibMailingStreetAddress1.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibMailingStreetAddress2.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibMailingCity.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibMailingProvince.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation,
                                                                                                        eMaintenanceComboDisplay.UserCodeDescription, 40, "LU_Maintenance",
                                                                                                        "ReportingProvince"));
            mibMailingPostalCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibPrimaryContactName.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibPrimaryContactPhoneNumber.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibPrimaryContactExt.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibPrimaryContactEmailAddress.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibSecondaryContactName.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibSecondaryContactPhoneNumber.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibSecondaryContactPhoneExt.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibSecondaryContactEmailAddress.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibBedSize.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            // The French edit flag and the NACRS indicator are Check boxes. They are still read
            // and written through InputText, as text, in Fill, Keep and
            // sInstitutionNumber_CheckSDS.
            mibFrenchEditFlag.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            // The peer group combo uses the same table but the "eCHAPpeergroup" code set.
            mibeCHAPPeerGroup.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation,
                                                                                                        eMaintenanceComboDisplay.UserCodeDescription, 40, "LU_Maintenance", "eCHAPpeergroup"));
            mibNACRSDSIndicator.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
        }


        /// <summary>
        /// Release writes the current box text back into MaintenanceElements through Keep, ignores
        /// Keep's result, and always reports false to ExecuteAction.
        /// </summary>
        private bool Release()
        {
            Keep();
            return false;
        }

        /// <summary>
        /// Loads the current record into the form. Fill clears the controls, copies each stored
        /// value into its box, sets the record state of the controls, reruns all rules, and then
        /// resets IsUpdated. Cancel also calls it to discard unsaved edits.
        /// </summary>
        private void Fill()
        {
            // Clears every control first, so no value from the previously shown record stays in a
            // box before the new values are assigned.
            cClearXceedControls.Execute(this.Controls);

            // These keys must match those in Keep character for character. "FiscalYear" has no
            // DFI_ prefix, and "DFI_Mailingprovince" uses a lowercase p.
            mibReportingFacilityProvinceTerritory.InputText = MaintenanceElements["DFI_ReportingFacilityProvince"];
            mibSDSinstitutionNumber.InputText = MaintenanceElements["DFI_eCHAPDADDaySurgeryInstitutionNumber"];
            mibFiscalYear.InputText = MaintenanceElements["FiscalYear"];
            mibSiteStreetAddress1.InputText = MaintenanceElements["DFI_SiteStreetAddress1"];
            mibSiteStreetAddress2.InputText = MaintenanceElements["DFI_SiteStreetAddress2"];
            mibSiteCity.InputText = MaintenanceElements["DFI_SiteCity"];
            mibSiteProvince.InputText = MaintenanceElements["DFI_SiteProvince"];
            mibSitePostalCode.InputText = MaintenanceElements["DFI_SitePostalCode"];
            mibMailingStreetAddress1.InputText = MaintenanceElements["DFI_MailingStreetAddress1"];
            mibMailingStreetAddress2.InputText = MaintenanceElements["DFI_MailingStreetAddress2"];
            mibMailingCity.InputText = MaintenanceElements["DFI_MailingCity"];
            mibMailingProvince.InputText = MaintenanceElements["DFI_Mailingprovince"];
            mibMailingPostalCode.InputText = MaintenanceElements["DFI_MailingPostalCode"];
            mibPrimaryContactName.InputText = MaintenanceElements["DFI_PrimaryContactName"];
            mibPrimaryContactPhoneNumber.InputText = MaintenanceElements["DFI_PrimaryContactPhoneNumber"];
            mibPrimaryContactExt.InputText = MaintenanceElements["DFI_PrimaryContactPhoneExtension"];
            mibPrimaryContactEmailAddress.InputText = MaintenanceElements["DFI_PrimaryContactEmailAddress"];
            mibSecondaryContactName.InputText = MaintenanceElements["DFI_SecondaryContactName"];
            mibSecondaryContactPhoneNumber.InputText = MaintenanceElements["DFI_SecondaryContactPhoneNumber"];
            mibSecondaryContactPhoneExt.InputText = MaintenanceElements["DFI_SecondaryContactPhoneExtension"];
            mibSecondaryContactEmailAddress.InputText = MaintenanceElements["DFI_SecondaryContactEmailAddress"];
            mibBedSize.InputText = MaintenanceElements["DFI_BedSize"];
            mibFrenchEditFlag.InputText = MaintenanceElements["DFI_FrenchEditFlag"];
            mibeCHAPPeerGroup.InputText = MaintenanceElements["DFI_ECHAPPeerGroup"];
            mibNACRSDSIndicator.InputText = MaintenanceElements["DFI_NACRSDSIndicator"];

            // Passes true only when the record is in Edit or New state, and false in every other
            // state.
            cSetXceedControlsRecordState.Execute(this.Controls, (MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New));

            // Running Validation here brings the shown messages into line with the loaded record.
            // It also applies the DAD-module SDS defaults in every state.
            Validation();
            // If the Work Area Control is called while the data are being Filled (almost always the case) it should be set back to false after the data are loaded
            IsUpdated = false;

        }

        /// <summary>
        /// Prepares a blank record. It clears all controls, passes true for the record state, and
        /// then applies the DAD-module rule.
        /// </summary>
        private void New()
        {
            cClearXceedControls.Execute(this.Controls);

            cSetXceedControlsRecordState.Execute(Controls, true);

            // This runs after the record-state call, so its disabling of the NACRS indicator and
            // SDS number boxes in the DAD module is the last setting applied to those two boxes.
            sInstitutionNumber_CheckSDS();
        }

        /// <summary>
        /// Edit keeps the loaded values rather than reloading them. It only changes the control
        /// record state and reruns the rules, so messages appear as soon as editing starts.
        /// </summary>
        private void Edit()
        {
            cSetXceedControlsRecordState.Execute(this.Controls, true);

            Validation();
        }

        /// <summary>
        /// Copies the text of every box into MaintenanceElements under the same keys Fill reads. It
        /// is the only place in this class that writes field values to the store, so Cancel can
        /// restore a record by reading the store again.
        /// </summary>
        private bool Keep()
        {
            MaintenanceElements["DFI_ReportingFacilityProvince"] = mibReportingFacilityProvinceTerritory.InputText;
            MaintenanceElements["DFI_eCHAPDADDaySurgeryInstitutionNumber"] = mibSDSinstitutionNumber.InputText;
            MaintenanceElements["FiscalYear"] = mibFiscalYear.InputText;
            MaintenanceElements["DFI_SiteStreetAddress1"] = mibSiteStreetAddress1.InputText;
            MaintenanceElements["DFI_SiteStreetAddress2"] = mibSiteStreetAddress2.InputText;
            MaintenanceElements["DFI_SiteCity"] = mibSiteCity.InputText;
            MaintenanceElements["DFI_SiteProvince"] = mibSiteProvince.InputText;
            MaintenanceElements["DFI_SitePostalCode"] = mibSitePostalCode.InputText;
            MaintenanceElements["DFI_MailingStreetAddress1"] = mibMailingStreetAddress1.InputText;
            MaintenanceElements["DFI_MailingStreetAddress2"] = mibMailingStreetAddress2.InputText;
            MaintenanceElements["DFI_MailingCity"] = mibMailingCity.InputText;
            MaintenanceElements["DFI_Mailingprovince"] = mibMailingProvince.InputText;
            MaintenanceElements["DFI_MailingPostalCode"] = mibMailingPostalCode.InputText;
            MaintenanceElements["DFI_PrimaryContactName"] = mibPrimaryContactName.InputText;
            MaintenanceElements["DFI_PrimaryContactPhoneNumber"] = mibPrimaryContactPhoneNumber.InputText;
            MaintenanceElements["DFI_PrimaryContactPhoneExtension"] = mibPrimaryContactExt.InputText;
            MaintenanceElements["DFI_PrimaryContactEmailAddress"] = mibPrimaryContactEmailAddress.InputText;
            MaintenanceElements["DFI_SecondaryContactName"] = mibSecondaryContactName.InputText;
            MaintenanceElements["DFI_SecondaryContactPhoneNumber"] = mibSecondaryContactPhoneNumber.InputText;
            MaintenanceElements["DFI_SecondaryContactPhoneExtension"] = mibSecondaryContactPhoneExt.InputText;
            MaintenanceElements["DFI_SecondaryContactEmailAddress"] = mibSecondaryContactEmailAddress.InputText;
            MaintenanceElements["DFI_BedSize"] = mibBedSize.InputText;
            MaintenanceElements["DFI_FrenchEditFlag"] = mibFrenchEditFlag.InputText;
            MaintenanceElements["DFI_ECHAPPeerGroup"] = mibeCHAPPeerGroup.InputText;
            MaintenanceElements["DFI_NACRSDSIndicator"] = mibNACRSDSIndicator.InputText;

            // Keep reports success without checking any rule. Validation runs only through Verify,
            // Fill, Edit and Load.
            return true;
        }

        /// <summary>
        /// Cancel does not call Keep, so edits in the boxes never reach MaintenanceElements. Fill
        /// then overwrites the boxes with the stored values and resets IsUpdated.
        /// </summary>
        private void Cancel()
        {
            Fill();
        }

        /// <summary>
        /// Returns false when at least one rule currently fails. Outside Edit and New it returns
        /// true, because Validation runs no rule in those states.
        /// </summary>
        private bool Verify()
        {
            return Validation();
        }

        /// <summary>
        /// Only Release, Keep and Verify return a computed result to the host. Fill, New, Edit,
        /// Cancel, Print and any unlisted action break out of the switch and return false.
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
                    // Opens report selection for this record. It passes the controller, a null
                    // argument, the record id, the "LookUpTableName" work area attribute and the
                    // fixed "Institution" name.
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"],
                                                       "Institution");
                    break;

                case eMaintenanceAction.Verify:
                    return Verify();
            }

            return false;
        }

        /// <summary>
        /// Previews key messages before the focused control sees them.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // When the message number is 256 and WParam is 13, the method calls
            // ProcessTabKey(true) to move focus to the next control in tab order, so that key
            // works like Tab across the form.
            if (m.Msg == 256 && (int)m.WParam == 13)
            {
                ProcessTabKey(true);
            }

            // The message is still passed to the base in every case, including after focus has
            // moved.
            return base.ProcessKeyPreview(ref m);
        }
        #endregion

        #region Maintenance Events

        /// <summary>
        /// Shared by all 25 boxes. The handler forwards the box that gained focus, unchanged, to
        /// the inherited OnMaintenanceFieldFocus.
        /// </summary>
        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        /// <summary>
        /// Validates on first load, so any failing rule shows its message when the work area is
        /// displayed in Edit or New state.
        /// </summary>
        private void WorkAreaType_Load(object sender, EventArgs e)
        {
            Validation();
        }

        /// <summary>
        /// Both rules read the reporting province box. vProvince_Inst also receives the stored
        /// "ValidateCode" value, so a change to that stored value is only seen when this box
        /// changes or Validation runs.
        /// </summary>
        private void mibReportingFacilityProvinceTerritory_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            vReportingFacilityProvinceTerritory_01_13_05();
            vProvince_Inst();
        }

        /// <summary>
        /// The second and third SDS rules also receive the NACRS indicator text. Each rule updates
        /// its own message, whatever the others return.
        /// </summary>
        private void mibSDSinstitutionNumber_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            vSDSinstitutionNumber_50_28_03();
            vSDSinstitutionNumber_50_28_21();
            vSDSinstitutionNumber_50_28_22();
        }

        /// <summary>
        /// No rule is tied to the fiscal year in this class. A change only marks the work area as
        /// updated, and the same holds for both street address 2 fields, the French edit flag and
        /// the peer group.
        /// </summary>
        private void mibFiscalYear_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }

        private void mibSiteStreetAddress1_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // The handlers ignore the rule results, because the rules report to the user
            // themselves through the message show and hide hooks. The boolean results matter only
            // inside Validation.
            vSiteStreetAddress1_50_04_16();
        }

        private void mibSiteStreetAddress2_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }

        private void mibSiteCity_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            vSiteCity_50_06_16();
        }

        private void mibSiteProvince_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // Two separate site province rules run, numbered 07_05 and 70_16, and each shows or
            // hides its own message.
            vSiteProvince_50_07_05();
            vSiteProvince_50_70_16();
        }

        private void mibSitePostalCode_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // All three postal code rules run in order 05, 11, 16, even when an earlier one fails.
            // A single edit can therefore show several postal code messages at once.
            vSitePostalCode_50_08_05();
            vSitePostalCode_50_08_11();
            vSitePostalCode_50_08_16();
        }

        private void mibMailingStreetAddress1_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            vMailingStreetAddress1_50_09_16();
        }

        private void mibMailingStreetAddress2_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }

        private void mibMailingCity_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // The rule method name is spelled "Maling", and it reads the mailing city box.
            vMalingCity_50_11_16();
        }

        private void mibMailingProvince_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // The mailing province rules mirror the site province pair, but are numbered 12_05 and
            // 12_16.
            vMailingProvince_50_12_05();
            vMailingProvince_50_12_16();
        }

        private void mibMailingPostalCode_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            vMailingPostalCode_50_13_05();
            vMailingPostalCode_50_13_11();
            vMailingPostalCode_50_13_16();
        }

        private void mibPrimaryContactName_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            vPrimaryContactName_50_14_16();
        }

        private void mibPrimaryContactPhoneNumber_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // Two rules check the primary phone number. The extension has its own rule, 25_06,
            // which runs from the extension handler.
            vPrimaryContactPhoneNumber_50_15_06();
            vPrimaryContactPhoneNumber_50_15_16();
        }

        private void mibPrimaryContactExt_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            vPrimaryContactPhoneExtension_50_25_06();
        }

        private void mibPrimaryContactEmailAddress_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            vPrimaryContactEmail_50_16_05();
        }

        private void mibSecondaryContactName_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // vSecondaryContactName_50_17_16 also reads the secondary phone and email boxes.
            // Changing the name reruns only the name rule, so messages from the phone and email
            // rules are refreshed when those boxes change or when Validation runs.
            vSecondaryContactName_50_17_16();
        }

        private void mibSecondarycontactPhoneNumber_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // The 18_16 phone rule receives the name and email as well, so its result depends on
            // all three secondary contact boxes.
            vSecondaryContactPhone_50_18_06();
            vSecondaryContactPhone_50_18_16();
        }

        private void mibSecondaryContactPhoneExt_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            vSecondaryContactPhoneExt_50_26_06();
        }

        private void mibSecondaryContactEmailAddress_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // The 19_16 email rule receives the phone number and name as well, in that argument
            // order.
            vSecondaryContactEmail_50_19_05();
            vSecondaryContactEmail_50_19_16();
        }

        private void mibBedSize_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // Only one rule is tied to bed size, numbered 22_06.
            vBedSize_50_22_06();
        }

        private void mibFrenchEditFlag_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }

        private void mibeCHAPPeerGroup_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }

        /// <summary>
        /// No rule runs here. vSDSinstitutionNumber_50_28_21 and vSDSinstitutionNumber_50_28_22
        /// read this box, but they rerun only when the SDS number changes or Validation runs.
        /// </summary>
        private void mibNACRSDSIndicator_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }

        #endregion

        #region Validations 

        /// <summary>
        /// Reruns all wired rules and returns true only when none fails. Because each rule shows or
        /// hides its own message, calling Validation refreshes the whole message view for the
        /// current box values.
        /// </summary>
        private bool Validation()
        {
            // This flag only ever goes from false to true. For example, if the site city and bed
            // size rules fail and all others pass, it ends true and Validation returns false,
            // while both messages are shown.
            bool validationFail = false;

            // The DAD-module defaults are applied before the state check, so they take effect even
            // when no rule runs.
            sInstitutionNumber_CheckSDS();

            // Outside Edit and New states no rule runs, no message is shown or hidden, and the
            // result is true.
            if (MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New)
            {
                // Every rule is called in sequence with no early exit. A failing rule never stops
                // the later ones, so each message is updated in one pass.
                if (!vReportingFacilityProvinceTerritory_01_13_05())
                {
                    validationFail = true;
                }

                // vProvince_Inst is checked right after the reporting province rule, and both read
                // the same box.
                if (!vProvince_Inst())
                {
                    validationFail = true;
                }

                if (!vSiteStreetAddress1_50_04_16())
                {
                    validationFail = true;
                }

                if (!vSiteCity_50_06_16())
                {
                    validationFail = true;
                }

                if (!vSiteProvince_50_07_05())
                {
                    validationFail = true;
                }

                if (!vSiteProvince_50_70_16())
                {
                    validationFail = true;
                }

                if (!vSitePostalCode_50_08_05())
                {
                    validationFail = true;
                }

                if (!vSitePostalCode_50_08_11())
                {
                    validationFail = true;
                }

                if (!vSitePostalCode_50_08_16())
                {
                    validationFail = true;
                }

                // The mailing rules run in the same pattern as the site rules: street address 1,
                // then city, province and postal code.
                if (!vMailingStreetAddress1_50_09_16())
                {
                    validationFail = true;
                }

                if (!vMalingCity_50_11_16())
                {
                    validationFail = true;
                }

                if (!vMailingProvince_50_12_05())
                {
                    validationFail = true;
                }

                if (!vMailingProvince_50_12_16())
                {
                    validationFail = true;
                }

                if (!vMailingPostalCode_50_13_05())
                {
                    validationFail = true;
                }

                if (!vMailingPostalCode_50_13_11())
                {
                    validationFail = true;
                }

                if (!vMailingPostalCode_50_13_16())
                {
                    validationFail = true;
                }

                // The contact rules follow, for the primary contact and then the secondary
                // contact.
                if (!vPrimaryContactName_50_14_16())
                {
                    validationFail = true;
                }

                if (!vPrimaryContactPhoneNumber_50_15_06())
                {
                    validationFail = true;
                }

                if (!vPrimaryContactPhoneNumber_50_15_16())
                {
                    validationFail = true;
                }

                if (!vPrimaryContactEmail_50_16_05())
                {
                    validationFail = true;
                }

                if (!vSecondaryContactName_50_17_16())
                {
                    validationFail = true;
                }

                if (!vSecondaryContactPhone_50_18_06())
                {
                    validationFail = true;
                }

                if (!vSecondaryContactPhone_50_18_16())
                {
                    validationFail = true;
                }

                if (!vSecondaryContactEmail_50_19_05())
                {
                    validationFail = true;
                }

                if (!vSecondaryContactEmail_50_19_16())
                {
                    validationFail = true;
                }
                // Bed size and the two extension rules run after the contact name, phone and email
                // rules, not next to their related fields.
                if (!vBedSize_50_22_06())
                {
                    validationFail = true;
                }

                if (!vPrimaryContactPhoneExtension_50_25_06())
                {
                    validationFail = true;
                }

                if (!vSecondaryContactPhoneExt_50_26_06())
                {
                    validationFail = true;
                }

                // The SDS rules run last. In the DAD module, sInstitutionNumber_CheckSDS has just
                // emptied the SDS number and set the NACRS indicator to "0", so these rules see
                // those values.
                if (!vSDSinstitutionNumber_50_28_03())
                {
                    validationFail = true;
                }

                if (!vSDSinstitutionNumber_50_28_21())
                {
                    validationFail = true;
                }

                if (!vSDSinstitutionNumber_50_28_22())
                {
                    validationFail = true;
                }
            }

            // The flag is inverted, so true means no rule reported a message.
            return !validationFail;
        }

        /// <summary>
        /// The FilterLink value is parsed into eModuleType, with default(eModuleType) as the second
        /// argument. Only a result equal to DAD changes the two SDS-related boxes; any other module
        /// leaves their values and enabled state untouched.
        /// </summary>
        private void sInstitutionNumber_CheckSDS()
        {
            if (cCommonMethods.ParseEnum(MaintenanceElements["FilterLink"], default(eModuleType)) == eModuleType.DAD)
            {
                // In the DAD module the indicator is set to "0" and locked, and the SDS
                // institution number is set to an empty string and locked. Until New or Edit sets
                // the record state again, the user cannot change either box.
                mibNACRSDSIndicator.InputText = "0";
                mibNACRSDSIndicator.EnableControl(false);
                mibSDSinstitutionNumber.InputText = "";
                mibSDSinstitutionNumber.EnableControl(false);
            }
        }

        /// <summary>
        /// Every v method follows this shape. It passes FilterLink and one or more box texts to a
        /// single validator rule, then looks at the returned message. If ShowMessage is set, the
        /// method raises it and returns false; otherwise it hides that message number and returns
        /// true.
        /// </summary>
        private bool vReportingFacilityProvinceTerritory_01_13_05()
        {
            cMaintenanceMessage cMMsg = MaintenanceValidate.vDAD_ReportingFacilityProvinceTerritory_01_13_05(
                MaintenanceElements["FilterLink"], mibReportingFacilityProvinceTerritory.InputText);

            if (cMMsg.ShowMessage)
            {
                OnMaintenanceMessageShow(cMMsg);
                return false;
            }
            else
            {
                // Hiding on a pass clears a message the same rule showed earlier. Without this, a
                // corrected field would keep its old error on screen.
                OnMaintenanceMessageHide(cMMsg.MessageNumber);
            }

            return true;
        }

        /// <summary>
        /// This is the only rule that also reads a non-field value from the store, "ValidateCode",
        /// alongside the reporting province.
        /// </summary>
        private bool vProvince_Inst()
        {
            cMaintenanceMessage cMMsg = MaintenanceValidate.vDAD_Province_Inst(MaintenanceElements["FilterLink"], mibReportingFacilityProvinceTerritory.InputText,
                                                                MaintenanceElements["ValidateCode"]);

            if (cMMsg.ShowMessage)
            {
                OnMaintenanceMessageShow(cMMsg);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(cMMsg.MessageNumber);
            }

            return true;
        }

        /// <summary>
        /// Checks site street address 1. It runs from that box's handler and from Validation.
        /// </summary>
        private bool vSiteStreetAddress1_50_04_16()
        {
            cMaintenanceMessage cMMsg = MaintenanceValidate.vDAD_SiteStreetAddress1_50_04_16(
                MaintenanceElements["FilterLink"], mibSiteStreetAddress1.InputText);

            if (cMMsg.ShowMessage)
            {
                OnMaintenanceMessageShow(cMMsg);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(cMMsg.MessageNumber);
            }

            return true;
        }

        /// <summary>
        /// Checks the site city text against FilterLink.
        /// </summary>
        private bool vSiteCity_50_06_16()
        {
            cMaintenanceMessage cMMsg = MaintenanceValidate.vDAD_SiteCity_50_06_16(
                MaintenanceElements["FilterLink"], mibSiteCity.InputText);

            if (cMMsg.ShowMessage)
            {
                OnMaintenanceMessageShow(cMMsg);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(cMMsg.MessageNumber);
            }

            return true;
        }

        /// <summary>
        /// The first of two site province rules. Both get the same arguments but are separate
        /// validator rules with their own message numbers.
        /// </summary>
        private bool vSiteProvince_50_07_05()
        {
            cMaintenanceMessage cMMsg = MaintenanceValidate.vDAD_SiteProvince_50_07_05(
                MaintenanceElements["FilterLink"], mibSiteProvince.InputText);

            if (cMMsg.ShowMessage)
            {
                OnMaintenanceMessageShow(cMMsg);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(cMMsg.MessageNumber);
            }

            return true;
        }
        /// <summary>
        /// The second site province rule. Its number, 70_16, follows a different pattern from the
        /// 07_05 rule above, but it uses the same box.
        /// </summary>
        private bool vSiteProvince_50_70_16()
        {
            cMaintenanceMessage cMMsg = MaintenanceValidate.vDAD_SiteProvince_50_70_16(
                MaintenanceElements["FilterLink"], mibSiteProvince.InputText);

            if (cMMsg.ShowMessage)
            {
                OnMaintenanceMessageShow(cMMsg);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(cMMsg.MessageNumber);
            }

            return true;
        }

        /// <summary>
        /// The first of three site postal code rules that all receive FilterLink and the site
        /// postal code text.
        /// </summary>
        private bool vSitePostalCode_50_08_05()
        {
            cMaintenanceMessage cMMsg = MaintenanceValidate.vDAD_SitePostalCode_50_08_05(
                MaintenanceElements["FilterLink"], mibSitePostalCode.InputText);

            if (cMMsg.ShowMessage)
            {
                OnMaintenanceMessageShow(cMMsg);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(cMMsg.MessageNumber);
            }

            return true;
        }

        /// <summary>
        /// The second site postal code rule, numbered 08_11.
        /// </summary>
        private bool vSitePostalCode_50_08_11()
        {
            cMaintenanceMessage cMMsg = MaintenanceValidate.vDAD_SitePostalCode_50_08_11(
                MaintenanceElements["FilterLink"], mibSitePostalCode.InputText);

            if (cMMsg.ShowMessage)
            {
                OnMaintenanceMessageShow(cMMsg);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(cMMsg.MessageNumber);
            }

            return true;
        }

        /// <summary>
        /// The third site postal code rule, numbered 08_16.
        /// </summary>
        private bool vSitePostalCode_50_08_16()
        {
            cMaintenanceMessage cMMsg = MaintenanceValidate.vDAD_SitePostalCode_50_08_16(
                MaintenanceElements["FilterLink"], mibSitePostalCode.InputText);

            if (cMMsg.ShowMessage)
            {
                OnMaintenanceMessageShow(cMMsg);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(cMMsg.MessageNumber);
            }

            return true;
        }

        /// <summary>
        /// Checks mailing street address 1. No rule reads mailing street address 2.
        /// </summary>
        private bool vMailingStreetAddress1_50_09_16()
        {
            cMaintenanceMessage cMMsg = MaintenanceValidate.vDAD_MailingStreetAddress1_50_09_16(
                MaintenanceElements["FilterLink"], mibMailingStreetAddress1.InputText);

            if (cMMsg.ShowMessage)
            {
                OnMaintenanceMessageShow(cMMsg);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(cMMsg.MessageNumber);
            }

            return true;
        }

        /// <summary>
        /// Checks the mailing city box. Only the method and rule names use the "Maling" spelling.
        /// </summary>
        private bool vMalingCity_50_11_16()
        {
            cMaintenanceMessage cMMsg = MaintenanceValidate.vDAD_MalingCity_50_11_16(
                MaintenanceElements["FilterLink"], mibMailingCity.InputText);

            if (cMMsg.ShowMessage)
            {
                OnMaintenanceMessageShow(cMMsg);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(cMMsg.MessageNumber);
            }

            return true;
        }

        /// <summary>
        /// The first mailing province rule. It reads the mailing province combo, which uses the
        /// same code set as the site province.
        /// </summary>
        private bool vMailingProvince_50_12_05()
        {
            cMaintenanceMessage cMMsg = MaintenanceValidate.vDAD_MailingProvince_50_12_05(
                MaintenanceElements["FilterLink"], mibMailingProvince.InputText);

            if (cMMsg.ShowMessage)
            {
                OnMaintenanceMessageShow(cMMsg);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(cMMsg.MessageNumber);
            }

            return true;
        }

        /// <summary>
        /// The second mailing province rule, numbered 12_16.
        /// </summary>
        private bool vMailingProvince_50_12_16()
        {
            cMaintenanceMessage cMMsg = MaintenanceValidate.vDAD_MailingProvince_50_12_16(
                MaintenanceElements["FilterLink"], mibMailingProvince.InputText);

            if (cMMsg.ShowMessage)
            {
                OnMaintenanceMessageShow(cMMsg);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(cMMsg.MessageNumber);
            }

            return true;
        }

        /// <summary>
        /// The first of three mailing postal code rules, mirroring the site postal code rules.
        /// </summary>
        private bool vMailingPostalCode_50_13_05()
        {
            cMaintenanceMessage cMMsg = MaintenanceValidate.vDAD_MailingPostalCode_50_13_05(
                MaintenanceElements["FilterLink"], mibMailingPostalCode.InputText);

            if (cMMsg.ShowMessage)
            {
                OnMaintenanceMessageShow(cMMsg);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(cMMsg.MessageNumber);
            }

            return true;
        }

        /// <summary>
        /// The second mailing postal code rule, numbered 13_11.
        /// </summary>
        private bool vMailingPostalCode_50_13_11()
        {
            cMaintenanceMessage cMMsg = MaintenanceValidate.vDAD_MailingPostalCode_50_13_11(
                MaintenanceElements["FilterLink"], mibMailingPostalCode.InputText);

            if (cMMsg.ShowMessage)
            {
                OnMaintenanceMessageShow(cMMsg);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(cMMsg.MessageNumber);
            }

            return true;
        }

        /// <summary>
        /// The third mailing postal code rule, numbered 13_16.
        /// </summary>
        private bool vMailingPostalCode_50_13_16()
        {
            cMaintenanceMessage cMMsg = MaintenanceValidate.vDAD_MailingPostalCode_50_13_16(
                MaintenanceElements["FilterLink"], mibMailingPostalCode.InputText);

            if (cMMsg.ShowMessage)
            {
                OnMaintenanceMessageShow(cMMsg);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(cMMsg.MessageNumber);
            }

            return true;
        }

        /// <summary>
        /// Checks the primary contact name on its own, unlike the secondary contact rules, which
        /// take the other contact fields.
        /// </summary>
        private bool vPrimaryContactName_50_14_16()
        {
            cMaintenanceMessage cMMsg = MaintenanceValidate.vDAD_PrimaryContactName_50_14_16(
                MaintenanceElements["FilterLink"], mibPrimaryContactName.InputText);

            if (cMMsg.ShowMessage)
            {
                OnMaintenanceMessageShow(cMMsg);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(cMMsg.MessageNumber);
            }

            return true;
        }

        /// <summary>
        /// The first primary phone rule, numbered 15_06.
        /// </summary>
        private bool vPrimaryContactPhoneNumber_50_15_06()
        {
            cMaintenanceMessage cMMsg = MaintenanceValidate.vDAD_PrimaryContactPhoneNumber_50_15_06(
                MaintenanceElements["FilterLink"], mibPrimaryContactPhoneNumber.InputText);

            if (cMMsg.ShowMessage)
            {
                OnMaintenanceMessageShow(cMMsg);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(cMMsg.MessageNumber);
            }

            return true;
        }

        /// <summary>
        /// The second primary phone rule, numbered 15_16. It receives only the phone number.
        /// </summary>
        private bool vPrimaryContactPhoneNumber_50_15_16()
        {
            cMaintenanceMessage cMMsg = MaintenanceValidate.vDAD_PrimaryContactPhoneNumber_50_15_16(
                MaintenanceElements["FilterLink"], mibPrimaryContactPhoneNumber.InputText);

            if (cMMsg.ShowMessage)
            {
                OnMaintenanceMessageShow(cMMsg);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(cMMsg.MessageNumber);
            }

            return true;
        }

        /// <summary>
        /// Checks the primary contact email. Only this one rule, 16_05, is tied to it.
        /// </summary>
        private bool vPrimaryContactEmail_50_16_05()
        {
            cMaintenanceMessage cMMsg = MaintenanceValidate.vDAD_PrimaryContactEmail_50_16_05(
                MaintenanceElements["FilterLink"], mibPrimaryContactEmailAddress.InputText);

            if (cMMsg.ShowMessage)
            {
                OnMaintenanceMessageShow(cMMsg);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(cMMsg.MessageNumber);
            }

            return true;
        }

        /// <summary>
        /// A cross-field rule that receives the secondary name, phone number and email together. A
        /// result can change when any of the three changes, but this method reruns only from the
        /// name handler and from Validation.
        /// </summary>
        private bool vSecondaryContactName_50_17_16()
        {
            cMaintenanceMessage cMMsg = MaintenanceValidate.vDAD_SecondaryContactName_50_17_16(
                MaintenanceElements["FilterLink"], mibSecondaryContactName.InputText,
                mibSecondaryContactPhoneNumber.InputText, mibSecondaryContactEmailAddress.InputText);

            if (cMMsg.ShowMessage)
            {
                OnMaintenanceMessageShow(cMMsg);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(cMMsg.MessageNumber);
            }

            return true;
        }

        /// <summary>
        /// Checks the secondary phone number by itself.
        /// </summary>
        private bool vSecondaryContactPhone_50_18_06()
        {
            cMaintenanceMessage cMMsg = MaintenanceValidate.vDAD_SecondaryContactPhone_50_18_06(
                MaintenanceElements["FilterLink"], mibSecondaryContactPhoneNumber.InputText);

            if (cMMsg.ShowMessage)
            {
                OnMaintenanceMessageShow(cMMsg);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(cMMsg.MessageNumber);
            }

            return true;
        }

        /// <summary>
        /// A cross-field phone rule. The argument order is phone, name, then email, and the
        /// validator receives them in that order.
        /// </summary>
        private bool vSecondaryContactPhone_50_18_16()
        {
            cMaintenanceMessage cMMsg = MaintenanceValidate.vDAD_SecondaryContactPhone_50_18_16(
                MaintenanceElements["FilterLink"], mibSecondaryContactPhoneNumber.InputText,
                mibSecondaryContactName.InputText, mibSecondaryContactEmailAddress.InputText);

            if (cMMsg.ShowMessage)
            {
                OnMaintenanceMessageShow(cMMsg);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(cMMsg.MessageNumber);
            }

            return true;
        }

        /// <summary>
        /// Checks the secondary email by itself.
        /// </summary>
        private bool vSecondaryContactEmail_50_19_05()
        {
            cMaintenanceMessage cMMsg = MaintenanceValidate.vDAD_SecondaryContactEmail_50_19_05(
                MaintenanceElements["FilterLink"], mibSecondaryContactEmailAddress.InputText);

            if (cMMsg.ShowMessage)
            {
                OnMaintenanceMessageShow(cMMsg);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(cMMsg.MessageNumber);
            }

            return true;
        }

        /// <summary>
        /// A cross-field email rule. The argument order is email, phone, then name.
        /// </summary>
        private bool vSecondaryContactEmail_50_19_16()
        {
            cMaintenanceMessage cMMsg = MaintenanceValidate.vDAD_SecondaryContactEmail_50_19_16(
                MaintenanceElements["FilterLink"], mibSecondaryContactEmailAddress.InputText,
                mibSecondaryContactPhoneNumber.InputText, mibSecondaryContactName.InputText);

            if (cMMsg.ShowMessage)
            {
                OnMaintenanceMessageShow(cMMsg);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(cMMsg.MessageNumber);
            }

            return true;
        }

        /// <summary>
        /// Checks the bed size text. The box is built as a String input, so any format check rests
        /// with the validator.
        /// </summary>
        private bool vBedSize_50_22_06()
        {
            cMaintenanceMessage cMMsg = MaintenanceValidate.vDAD_BedSize_50_22_06(
                MaintenanceElements["FilterLink"], mibBedSize.InputText);

            if (cMMsg.ShowMessage)
            {
                OnMaintenanceMessageShow(cMMsg);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(cMMsg.MessageNumber);
            }

            return true;
        }

        /// <summary>
        /// Checks the primary extension. It runs from the extension handler and from Validation.
        /// </summary>
        private bool vPrimaryContactPhoneExtension_50_25_06()
        {
            cMaintenanceMessage cMMsg = MaintenanceValidate.vDAD_PrimaryContactPhoneExtension_50_25_06(
                MaintenanceElements["FilterLink"], mibPrimaryContactExt.InputText);

            if (cMMsg.ShowMessage)
            {
                OnMaintenanceMessageShow(cMMsg);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(cMMsg.MessageNumber);
            }

            return true;
        }

        /// <summary>
        /// Checks the secondary extension, in the same pattern as the primary extension rule.
        /// </summary>
        private bool vSecondaryContactPhoneExt_50_26_06()
        {
            cMaintenanceMessage cMMsg = MaintenanceValidate.vDAD_SecondaryContactPhoneExt_50_26_06(
                MaintenanceElements["FilterLink"], mibSecondaryContactPhoneExt.InputText);

            if (cMMsg.ShowMessage)
            {
                OnMaintenanceMessageShow(cMMsg);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(cMMsg.MessageNumber);
            }

            return true;
        }

        /// <summary>
        /// Passes FilterLink and the peer group combo text to the 27_05 peer group rule, and shows
        /// or hides its message.
        /// </summary>
        private bool vCHAPpeergroupn_50_27_05()
        {
            cMaintenanceMessage cMMsg = MaintenanceValidate.vDAD_CHAPpeergroupn_50_27_05(
                MaintenanceElements["FilterLink"], mibeCHAPPeerGroup.InputText);

            if (cMMsg.ShowMessage)
            {
                OnMaintenanceMessageShow(cMMsg);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(cMMsg.MessageNumber);
            }

            return true;
        }

        /// <summary>
        /// The first SDS institution number rule. It receives only the number.
        /// </summary>
        private bool vSDSinstitutionNumber_50_28_03()
        {
            cMaintenanceMessage cMMsg = MaintenanceValidate.vDAD_SDSinstitutionNumber_50_28_03(
                MaintenanceElements["FilterLink"], mibSDSinstitutionNumber.InputText);

            if (cMMsg.ShowMessage)
            {
                OnMaintenanceMessageShow(cMMsg);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(cMMsg.MessageNumber);
            }

            return true;
        }

        /// <summary>
        /// Passes the SDS number together with the NACRS indicator text. In the DAD module these
        /// are an empty string and "0" after sInstitutionNumber_CheckSDS.
        /// </summary>
        private bool vSDSinstitutionNumber_50_28_21()
        {
            cMaintenanceMessage cMMsg = MaintenanceValidate.vDAD_SDSinstitutionNumber_50_28_21(
                MaintenanceElements["FilterLink"], mibSDSinstitutionNumber.InputText,
                mibNACRSDSIndicator.InputText);

            if (cMMsg.ShowMessage)
            {
                OnMaintenanceMessageShow(cMMsg);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(cMMsg.MessageNumber);
            }

            return true;
        }

        /// <summary>
        /// A second rule on the same SDS number and indicator pair, with its own message number.
        /// </summary>
        private bool vSDSinstitutionNumber_50_28_22()
        {
            cMaintenanceMessage cMMsg = MaintenanceValidate.vDAD_SDSinstitutionNumber_50_28_22(
                MaintenanceElements["FilterLink"], mibSDSinstitutionNumber.InputText,
                mibNACRSDSIndicator.InputText);

            if (cMMsg.ShowMessage)
            {
                OnMaintenanceMessageShow(cMMsg);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(cMMsg.MessageNumber);
            }

            return true;
        }

        /// <summary>
        /// Passes FilterLink and the NACRS indicator text to the 29_03 rule, and shows or hides its
        /// message.
        /// </summary>
        private bool vNACRSDSIndicator_50_29_03()
        {
            cMaintenanceMessage cMMsg = MaintenanceValidate.vDAD_NACRSDSIndicator_50_29_03(
                MaintenanceElements["FilterLink"], mibNACRSDSIndicator.InputText);

            if (cMMsg.ShowMessage)
            {
                OnMaintenanceMessageShow(cMMsg);
                return false;
            }
            else
            {
                OnMaintenanceMessageHide(cMMsg.MessageNumber);
            }

            return true;
        }

        #endregion

        #region Windows Form Methods

        /// <summary>
        /// Releases the designer container only when disposing and when it exists. It always passes
        /// on to the base, so inherited resources are released too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Lays out each label at x 11 and each input box at x 198, one row per field, mostly 26
        /// pixels apart. Labels take even tab indexes and boxes odd ones, so tabbing, and the key
        /// handled in ProcessKeyPreview, move from box to box in screen order. The peer group, SDS
        /// number and NACRS indicator rows come last. The two check boxes are sized 15 by 13, and
        /// AutoScroll lets the 679-pixel-high form scroll when its host area is smaller.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblReportingFacilityProvince = new System.Windows.Forms.Label();
            this.lblFiscalyear = new System.Windows.Forms.Label();
            this.lblSiteStreetAddress1 = new System.Windows.Forms.Label();
            this.lblSiteStreetAddress2 = new System.Windows.Forms.Label();
            this.lblSiteCity = new System.Windows.Forms.Label();
            this.lblSiteProvince = new System.Windows.Forms.Label();
            this.lblSitePostalCode = new System.Windows.Forms.Label();
            this.lblMailingStreetAddress1 = new System.Windows.Forms.Label();
            this.lblMailingStreetAddress2 = new System.Windows.Forms.Label();
            this.lblMailingCity = new System.Windows.Forms.Label();
            this.lblMailingprovince = new System.Windows.Forms.Label();
            this.lblMailingPostalCode = new System.Windows.Forms.Label();
            this.lblPrimaryContactName = new System.Windows.Forms.Label();
            this.lblPrimaryContactPhoneNumber = new System.Windows.Forms.Label();
            this.lblPrimaryContactPhoneExtension = new System.Windows.Forms.Label();
            this.lblPrimaryContactEmailAddress = new System.Windows.Forms.Label();
            this.lblSecondaryContactName = new System.Windows.Forms.Label();
            this.lblSecondaryContactPhoneNumber = new System.Windows.Forms.Label();
            this.lblSecondaryContactPhoneExtension = new System.Windows.Forms.Label();
            this.lblSecondaryContactEmailAddress = new System.Windows.Forms.Label();
            this.lblBedSize = new System.Windows.Forms.Label();
            this.lblNACRSDSIndicator = new System.Windows.Forms.Label();
            this.lblFrenchEditFlag = new System.Windows.Forms.Label();
            this.lblECHAPPeerGroup = new System.Windows.Forms.Label();
            this.mibReportingFacilityProvinceTerritory = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibFiscalYear = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibSiteStreetAddress1 = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibSiteStreetAddress2 = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibSiteCity = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibSiteProvince = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibSitePostalCode = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibMailingStreetAddress1 = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibMailingStreetAddress2 = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibMailingCity = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibMailingProvince = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibMailingPostalCode = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibPrimaryContactName = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibPrimaryContactPhoneNumber = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibPrimaryContactExt = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibPrimaryContactEmailAddress = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibSecondaryContactName = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibSecondaryContactPhoneNumber = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibSecondaryContactPhoneExt = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibSecondaryContactEmailAddress = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibBedSize = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibFrenchEditFlag = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibeCHAPPeerGroup = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibNACRSDSIndicator = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.mibSDSinstitutionNumber = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblDaySurgeryInstitutionNumber = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblReportingFacilityProvince
            // 
            this.lblReportingFacilityProvince.AutoSize = true;
            this.lblReportingFacilityProvince.Location = new System.Drawing.Point(11, 32);
            this.lblReportingFacilityProvince.Name = "lblReportingFacilityProvince";
            this.lblReportingFacilityProvince.Size = new System.Drawing.Size(176, 13);
            this.lblReportingFacilityProvince.TabIndex = 0;
            this.lblReportingFacilityProvince.Text = "Reporting Facility Province/Territory";
            // 
            // lblFiscalyear
            // 
            this.lblFiscalyear.AutoSize = true;
            this.lblFiscalyear.Location = new System.Drawing.Point(11, 58);
            this.lblFiscalyear.Name = "lblFiscalyear";
            this.lblFiscalyear.Size = new System.Drawing.Size(59, 13);
            this.lblFiscalyear.TabIndex = 2;
            this.lblFiscalyear.Text = "Fiscal Year";
            // 
            // lblSiteStreetAddress1
            // 
            this.lblSiteStreetAddress1.AutoSize = true;
            this.lblSiteStreetAddress1.Location = new System.Drawing.Point(11, 84);
            this.lblSiteStreetAddress1.Name = "lblSiteStreetAddress1";
            this.lblSiteStreetAddress1.Size = new System.Drawing.Size(106, 13);
            this.lblSiteStreetAddress1.TabIndex = 4;
            this.lblSiteStreetAddress1.Text = "Site Street Address 1";
            // 
            // lblSiteStreetAddress2
            // 
            this.lblSiteStreetAddress2.AutoSize = true;
            this.lblSiteStreetAddress2.Location = new System.Drawing.Point(11, 110);
            this.lblSiteStreetAddress2.Name = "lblSiteStreetAddress2";
            this.lblSiteStreetAddress2.Size = new System.Drawing.Size(106, 13);
            this.lblSiteStreetAddress2.TabIndex = 6;
            this.lblSiteStreetAddress2.Text = "Site Street Address 2";
            // 
            // lblSiteCity
            // 
            this.lblSiteCity.AutoSize = true;
            this.lblSiteCity.Location = new System.Drawing.Point(11, 136);
            this.lblSiteCity.Name = "lblSiteCity";
            this.lblSiteCity.Size = new System.Drawing.Size(45, 13);
            this.lblSiteCity.TabIndex = 8;
            this.lblSiteCity.Text = "Site City";
            // 
            // lblSiteProvince
            // 
            this.lblSiteProvince.AutoSize = true;
            this.lblSiteProvince.Location = new System.Drawing.Point(11, 162);
            this.lblSiteProvince.Name = "lblSiteProvince";
            this.lblSiteProvince.Size = new System.Drawing.Size(70, 13);
            this.lblSiteProvince.TabIndex = 10;
            this.lblSiteProvince.Text = "Site Province";
            // 
            // lblSitePostalCode
            // 
            this.lblSitePostalCode.AutoSize = true;
            this.lblSitePostalCode.Location = new System.Drawing.Point(11, 188);
            this.lblSitePostalCode.Name = "lblSitePostalCode";
            this.lblSitePostalCode.Size = new System.Drawing.Size(85, 13);
            this.lblSitePostalCode.TabIndex = 12;
            this.lblSitePostalCode.Text = "Site Postal Code";
            // 
            // lblMailingStreetAddress1
            // 
            this.lblMailingStreetAddress1.AutoSize = true;
            this.lblMailingStreetAddress1.Location = new System.Drawing.Point(11, 214);
            this.lblMailingStreetAddress1.Name = "lblMailingStreetAddress1";
            this.lblMailingStreetAddress1.Size = new System.Drawing.Size(121, 13);
            this.lblMailingStreetAddress1.TabIndex = 14;
            this.lblMailingStreetAddress1.Text = "Mailing Street Address 1";
            // 
            // lblMailingStreetAddress2
            // 
            this.lblMailingStreetAddress2.AutoSize = true;
            this.lblMailingStreetAddress2.Location = new System.Drawing.Point(11, 240);
            this.lblMailingStreetAddress2.Name = "lblMailingStreetAddress2";
            this.lblMailingStreetAddress2.Size = new System.Drawing.Size(121, 13);
            this.lblMailingStreetAddress2.TabIndex = 16;
            this.lblMailingStreetAddress2.Text = "Mailing Street Address 2";
            // 
            // lblMailingCity
            // 
            this.lblMailingCity.AutoSize = true;
            this.lblMailingCity.Location = new System.Drawing.Point(11, 266);
            this.lblMailingCity.Name = "lblMailingCity";
            this.lblMailingCity.Size = new System.Drawing.Size(60, 13);
            this.lblMailingCity.TabIndex = 18;
            this.lblMailingCity.Text = "Mailing City";
            // 
            // lblMailingprovince
            // 
            this.lblMailingprovince.AutoSize = true;
            this.lblMailingprovince.Location = new System.Drawing.Point(11, 292);
            this.lblMailingprovince.Name = "lblMailingprovince";
            this.lblMailingprovince.Size = new System.Drawing.Size(85, 13);
            this.lblMailingprovince.TabIndex = 20;
            this.lblMailingprovince.Text = "Mailing Province";
            // 
            // lblMailingPostalCode
            // 
            this.lblMailingPostalCode.AutoSize = true;
            this.lblMailingPostalCode.Location = new System.Drawing.Point(11, 318);
            this.lblMailingPostalCode.Name = "lblMailingPostalCode";
            this.lblMailingPostalCode.Size = new System.Drawing.Size(100, 13);
            this.lblMailingPostalCode.TabIndex = 22;
            this.lblMailingPostalCode.Text = "Mailing Postal Code";
            // 
            // lblPrimaryContactName
            // 
            this.lblPrimaryContactName.AutoSize = true;
            this.lblPrimaryContactName.Location = new System.Drawing.Point(11, 344);
            this.lblPrimaryContactName.Name = "lblPrimaryContactName";
            this.lblPrimaryContactName.Size = new System.Drawing.Size(112, 13);
            this.lblPrimaryContactName.TabIndex = 24;
            this.lblPrimaryContactName.Text = "Primary Contact Name";
            // 
            // lblPrimaryContactPhoneNumber
            // 
            this.lblPrimaryContactPhoneNumber.AutoSize = true;
            this.lblPrimaryContactPhoneNumber.Location = new System.Drawing.Point(11, 370);
            this.lblPrimaryContactPhoneNumber.Name = "lblPrimaryContactPhoneNumber";
            this.lblPrimaryContactPhoneNumber.Size = new System.Drawing.Size(155, 13);
            this.lblPrimaryContactPhoneNumber.TabIndex = 26;
            this.lblPrimaryContactPhoneNumber.Text = "Primary Contact Phone Number";
            // 
            // lblPrimaryContactPhoneExtension
            // 
            this.lblPrimaryContactPhoneExtension.AutoSize = true;
            this.lblPrimaryContactPhoneExtension.Location = new System.Drawing.Point(11, 396);
            this.lblPrimaryContactPhoneExtension.Name = "lblPrimaryContactPhoneExtension";
            this.lblPrimaryContactPhoneExtension.Size = new System.Drawing.Size(164, 13);
            this.lblPrimaryContactPhoneExtension.TabIndex = 28;
            this.lblPrimaryContactPhoneExtension.Text = "Primary Contact Phone Extension";
            // 
            // lblPrimaryContactEmailAddress
            // 
            this.lblPrimaryContactEmailAddress.AutoSize = true;
            this.lblPrimaryContactEmailAddress.Location = new System.Drawing.Point(11, 422);
            this.lblPrimaryContactEmailAddress.Name = "lblPrimaryContactEmailAddress";
            this.lblPrimaryContactEmailAddress.Size = new System.Drawing.Size(150, 13);
            this.lblPrimaryContactEmailAddress.TabIndex = 30;
            this.lblPrimaryContactEmailAddress.Text = "Primary Contact Email Address";
            // 
            // lblSecondaryContactName
            // 
            this.lblSecondaryContactName.AutoSize = true;
            this.lblSecondaryContactName.Location = new System.Drawing.Point(11, 448);
            this.lblSecondaryContactName.Name = "lblSecondaryContactName";
            this.lblSecondaryContactName.Size = new System.Drawing.Size(129, 13);
            this.lblSecondaryContactName.TabIndex = 32;
            this.lblSecondaryContactName.Text = "Secondary Contact Name";
            // 
            // lblSecondaryContactPhoneNumber
            // 
            this.lblSecondaryContactPhoneNumber.AutoSize = true;
            this.lblSecondaryContactPhoneNumber.Location = new System.Drawing.Point(11, 474);
            this.lblSecondaryContactPhoneNumber.Name = "lblSecondaryContactPhoneNumber";
            this.lblSecondaryContactPhoneNumber.Size = new System.Drawing.Size(172, 13);
            this.lblSecondaryContactPhoneNumber.TabIndex = 34;
            this.lblSecondaryContactPhoneNumber.Text = "Secondary Contact Phone Number";
            // 
            // lblSecondaryContactPhoneExtension
            // 
            this.lblSecondaryContactPhoneExtension.AutoSize = true;
            this.lblSecondaryContactPhoneExtension.Location = new System.Drawing.Point(11, 500);
            this.lblSecondaryContactPhoneExtension.Name = "lblSecondaryContactPhoneExtension";
            this.lblSecondaryContactPhoneExtension.Size = new System.Drawing.Size(181, 13);
            this.lblSecondaryContactPhoneExtension.TabIndex = 36;
            this.lblSecondaryContactPhoneExtension.Text = "Secondary Contact Phone Extension";
            // 
            // lblSecondaryContactEmailAddress
            // 
            this.lblSecondaryContactEmailAddress.AutoSize = true;
            this.lblSecondaryContactEmailAddress.Location = new System.Drawing.Point(11, 526);
            this.lblSecondaryContactEmailAddress.Name = "lblSecondaryContactEmailAddress";
            this.lblSecondaryContactEmailAddress.Size = new System.Drawing.Size(167, 13);
            this.lblSecondaryContactEmailAddress.TabIndex = 38;
            this.lblSecondaryContactEmailAddress.Text = "Secondary Contact Email Address";
            // 
            // lblBedSize
            // 
            this.lblBedSize.AutoSize = true;
            this.lblBedSize.Location = new System.Drawing.Point(11, 552);
            this.lblBedSize.Name = "lblBedSize";
            this.lblBedSize.Size = new System.Drawing.Size(49, 13);
            this.lblBedSize.TabIndex = 40;
            this.lblBedSize.Text = "Bed Size";
            // 
            // lblNACRSDSIndicator
            // 
            this.lblNACRSDSIndicator.AutoSize = true;
            this.lblNACRSDSIndicator.Location = new System.Drawing.Point(11, 645);
            this.lblNACRSDSIndicator.Name = "lblNACRSDSIndicator";
            this.lblNACRSDSIndicator.Size = new System.Drawing.Size(106, 13);
            this.lblNACRSDSIndicator.TabIndex = 48;
            this.lblNACRSDSIndicator.Text = "NACRS DS Indicator";
            // 
            // lblFrenchEditFlag
            // 
            this.lblFrenchEditFlag.AutoSize = true;
            this.lblFrenchEditFlag.Location = new System.Drawing.Point(11, 574);
            this.lblFrenchEditFlag.Name = "lblFrenchEditFlag";
            this.lblFrenchEditFlag.Size = new System.Drawing.Size(84, 13);
            this.lblFrenchEditFlag.TabIndex = 42;
            this.lblFrenchEditFlag.Text = "French Edit Flag";
            // 
            // lblECHAPPeerGroup
            // 
            this.lblECHAPPeerGroup.AutoSize = true;
            this.lblECHAPPeerGroup.Location = new System.Drawing.Point(11, 597);
            this.lblECHAPPeerGroup.Name = "lblECHAPPeerGroup";
            this.lblECHAPPeerGroup.Size = new System.Drawing.Size(99, 13);
            this.lblECHAPPeerGroup.TabIndex = 44;
            this.lblECHAPPeerGroup.Text = "eCHAP Peer Group";
            // 
            // mibReportingFacilityProvinceTerritory
            // 
            this.mibReportingFacilityProvinceTerritory.BackColor = System.Drawing.SystemColors.Window;
            this.mibReportingFacilityProvinceTerritory.InputText = "";
            this.mibReportingFacilityProvinceTerritory.Location = new System.Drawing.Point(198, 28);
            this.mibReportingFacilityProvinceTerritory.MaintenanceInputProperty = null;
            this.mibReportingFacilityProvinceTerritory.Name = "mibReportingFacilityProvinceTerritory";
            this.mibReportingFacilityProvinceTerritory.Size = new System.Drawing.Size(172, 20);
            this.mibReportingFacilityProvinceTerritory.TabIndex = 1;
            this.mibReportingFacilityProvinceTerritory.TagText = "";
            // 
            // mibFiscalYear
            // 
            this.mibFiscalYear.BackColor = System.Drawing.SystemColors.Window;
            this.mibFiscalYear.InputText = "";
            this.mibFiscalYear.Location = new System.Drawing.Point(198, 54);
            this.mibFiscalYear.MaintenanceInputProperty = null;
            this.mibFiscalYear.Name = "mibFiscalYear";
            this.mibFiscalYear.Size = new System.Drawing.Size(172, 20);
            this.mibFiscalYear.TabIndex = 3;
            this.mibFiscalYear.TagText = "";
            // 
            // mibSiteStreetAddress1
            // 
            this.mibSiteStreetAddress1.BackColor = System.Drawing.SystemColors.Window;
            this.mibSiteStreetAddress1.InputText = "";
            this.mibSiteStreetAddress1.Location = new System.Drawing.Point(198, 80);
            this.mibSiteStreetAddress1.MaintenanceInputProperty = null;
            this.mibSiteStreetAddress1.Name = "mibSiteStreetAddress1";
            this.mibSiteStreetAddress1.Size = new System.Drawing.Size(172, 20);
            this.mibSiteStreetAddress1.TabIndex = 5;
            this.mibSiteStreetAddress1.TagText = "";
            // 
            // mibSiteStreetAddress2
            // 
            this.mibSiteStreetAddress2.BackColor = System.Drawing.SystemColors.Window;
            this.mibSiteStreetAddress2.InputText = "";
            this.mibSiteStreetAddress2.Location = new System.Drawing.Point(198, 106);
            this.mibSiteStreetAddress2.MaintenanceInputProperty = null;
            this.mibSiteStreetAddress2.Name = "mibSiteStreetAddress2";
            this.mibSiteStreetAddress2.Size = new System.Drawing.Size(172, 20);
            this.mibSiteStreetAddress2.TabIndex = 7;
            this.mibSiteStreetAddress2.TagText = "";
            // 
            // mibSiteCity
            // 
            this.mibSiteCity.BackColor = System.Drawing.SystemColors.Window;
            this.mibSiteCity.InputText = "";
            this.mibSiteCity.Location = new System.Drawing.Point(198, 132);
            this.mibSiteCity.MaintenanceInputProperty = null;
            this.mibSiteCity.Name = "mibSiteCity";
            this.mibSiteCity.Size = new System.Drawing.Size(172, 20);
            this.mibSiteCity.TabIndex = 9;
            this.mibSiteCity.TagText = "";
            // 
            // mibSiteProvince
            // 
            this.mibSiteProvince.BackColor = System.Drawing.SystemColors.Window;
            this.mibSiteProvince.InputText = "";
            this.mibSiteProvince.Location = new System.Drawing.Point(198, 158);
            this.mibSiteProvince.MaintenanceInputProperty = null;
            this.mibSiteProvince.Name = "mibSiteProvince";
            this.mibSiteProvince.Size = new System.Drawing.Size(172, 20);
            this.mibSiteProvince.TabIndex = 11;
            this.mibSiteProvince.TagText = "";
            // 
            // mibSitePostalCode
            // 
            this.mibSitePostalCode.BackColor = System.Drawing.SystemColors.Window;
            this.mibSitePostalCode.InputText = "";
            this.mibSitePostalCode.Location = new System.Drawing.Point(198, 184);
            this.mibSitePostalCode.MaintenanceInputProperty = null;
            this.mibSitePostalCode.Name = "mibSitePostalCode";
            this.mibSitePostalCode.Size = new System.Drawing.Size(172, 20);
            this.mibSitePostalCode.TabIndex = 13;
            this.mibSitePostalCode.TagText = "";
            // 
            // mibMailingStreetAddress1
            // 
            this.mibMailingStreetAddress1.BackColor = System.Drawing.SystemColors.Window;
            this.mibMailingStreetAddress1.InputText = "";
            this.mibMailingStreetAddress1.Location = new System.Drawing.Point(198, 210);
            this.mibMailingStreetAddress1.MaintenanceInputProperty = null;
            this.mibMailingStreetAddress1.Name = "mibMailingStreetAddress1";
            this.mibMailingStreetAddress1.Size = new System.Drawing.Size(172, 20);
            this.mibMailingStreetAddress1.TabIndex = 15;
            this.mibMailingStreetAddress1.TagText = "";
            // 
            // mibMailingStreetAddress2
            // 
            this.mibMailingStreetAddress2.BackColor = System.Drawing.SystemColors.Window;
            this.mibMailingStreetAddress2.InputText = "";
            this.mibMailingStreetAddress2.Location = new System.Drawing.Point(198, 236);
            this.mibMailingStreetAddress2.MaintenanceInputProperty = null;
            this.mibMailingStreetAddress2.Name = "mibMailingStreetAddress2";
            this.mibMailingStreetAddress2.Size = new System.Drawing.Size(172, 20);
            this.mibMailingStreetAddress2.TabIndex = 17;
            this.mibMailingStreetAddress2.TagText = "";
            // 
            // mibMailingCity
            // 
            this.mibMailingCity.BackColor = System.Drawing.SystemColors.Window;
            this.mibMailingCity.InputText = "";
            this.mibMailingCity.Location = new System.Drawing.Point(198, 262);
            this.mibMailingCity.MaintenanceInputProperty = null;
            this.mibMailingCity.Name = "mibMailingCity";
            this.mibMailingCity.Size = new System.Drawing.Size(172, 20);
            this.mibMailingCity.TabIndex = 19;
            this.mibMailingCity.TagText = "";
            // 
            // mibMailingProvince
            // 
            this.mibMailingProvince.BackColor = System.Drawing.SystemColors.Window;
            this.mibMailingProvince.InputText = "";
            this.mibMailingProvince.Location = new System.Drawing.Point(198, 288);
            this.mibMailingProvince.MaintenanceInputProperty = null;
            this.mibMailingProvince.Name = "mibMailingProvince";
            this.mibMailingProvince.Size = new System.Drawing.Size(172, 20);
            this.mibMailingProvince.TabIndex = 21;
            this.mibMailingProvince.TagText = "";
            // 
            // mibMailingPostalCode
            // 
            this.mibMailingPostalCode.BackColor = System.Drawing.SystemColors.Window;
            this.mibMailingPostalCode.InputText = "";
            this.mibMailingPostalCode.Location = new System.Drawing.Point(198, 314);
            this.mibMailingPostalCode.MaintenanceInputProperty = null;
            this.mibMailingPostalCode.Name = "mibMailingPostalCode";
            this.mibMailingPostalCode.Size = new System.Drawing.Size(172, 20);
            this.mibMailingPostalCode.TabIndex = 23;
            this.mibMailingPostalCode.TagText = "";
            // 
            // mibPrimaryContactName
            // 
            this.mibPrimaryContactName.BackColor = System.Drawing.SystemColors.Window;
            this.mibPrimaryContactName.InputText = "";
            this.mibPrimaryContactName.Location = new System.Drawing.Point(198, 340);
            this.mibPrimaryContactName.MaintenanceInputProperty = null;
            this.mibPrimaryContactName.Name = "mibPrimaryContactName";
            this.mibPrimaryContactName.Size = new System.Drawing.Size(172, 20);
            this.mibPrimaryContactName.TabIndex = 25;
            this.mibPrimaryContactName.TagText = "";
            // 
            // mibPrimaryContactPhoneNumber
            // 
            this.mibPrimaryContactPhoneNumber.BackColor = System.Drawing.SystemColors.Window;
            this.mibPrimaryContactPhoneNumber.InputText = "";
            this.mibPrimaryContactPhoneNumber.Location = new System.Drawing.Point(198, 366);
            this.mibPrimaryContactPhoneNumber.MaintenanceInputProperty = null;
            this.mibPrimaryContactPhoneNumber.Name = "mibPrimaryContactPhoneNumber";
            this.mibPrimaryContactPhoneNumber.Size = new System.Drawing.Size(172, 20);
            this.mibPrimaryContactPhoneNumber.TabIndex = 27;
            this.mibPrimaryContactPhoneNumber.TagText = "";
            // 
            // mibPrimaryContactExt
            // 
            this.mibPrimaryContactExt.BackColor = System.Drawing.SystemColors.Window;
            this.mibPrimaryContactExt.InputText = "";
            this.mibPrimaryContactExt.Location = new System.Drawing.Point(198, 392);
            this.mibPrimaryContactExt.MaintenanceInputProperty = null;
            this.mibPrimaryContactExt.Name = "mibPrimaryContactExt";
            this.mibPrimaryContactExt.Size = new System.Drawing.Size(172, 20);
            this.mibPrimaryContactExt.TabIndex = 29;
            this.mibPrimaryContactExt.TagText = "";
            // 
            // mibPrimaryContactEmailAddress
            // 
            this.mibPrimaryContactEmailAddress.BackColor = System.Drawing.SystemColors.Window;
            this.mibPrimaryContactEmailAddress.InputText = "";
            this.mibPrimaryContactEmailAddress.Location = new System.Drawing.Point(198, 418);
            this.mibPrimaryContactEmailAddress.MaintenanceInputProperty = null;
            this.mibPrimaryContactEmailAddress.Name = "mibPrimaryContactEmailAddress";
            this.mibPrimaryContactEmailAddress.Size = new System.Drawing.Size(172, 20);
            this.mibPrimaryContactEmailAddress.TabIndex = 31;
            this.mibPrimaryContactEmailAddress.TagText = "";
            // 
            // mibSecondaryContactName
            // 
            this.mibSecondaryContactName.BackColor = System.Drawing.SystemColors.Window;
            this.mibSecondaryContactName.InputText = "";
            this.mibSecondaryContactName.Location = new System.Drawing.Point(198, 444);
            this.mibSecondaryContactName.MaintenanceInputProperty = null;
            this.mibSecondaryContactName.Name = "mibSecondaryContactName";
            this.mibSecondaryContactName.Size = new System.Drawing.Size(172, 20);
            this.mibSecondaryContactName.TabIndex = 33;
            this.mibSecondaryContactName.TagText = "";
            // 
            // mibSecondaryContactPhoneNumber
            // 
            this.mibSecondaryContactPhoneNumber.BackColor = System.Drawing.SystemColors.Window;
            this.mibSecondaryContactPhoneNumber.InputText = "";
            this.mibSecondaryContactPhoneNumber.Location = new System.Drawing.Point(198, 470);
            this.mibSecondaryContactPhoneNumber.MaintenanceInputProperty = null;
            this.mibSecondaryContactPhoneNumber.Name = "mibSecondaryContactPhoneNumber";
            this.mibSecondaryContactPhoneNumber.Size = new System.Drawing.Size(172, 20);
            this.mibSecondaryContactPhoneNumber.TabIndex = 35;
            this.mibSecondaryContactPhoneNumber.TagText = "";
            // 
            // mibSecondaryContactPhoneExt
            // 
            this.mibSecondaryContactPhoneExt.BackColor = System.Drawing.SystemColors.Window;
            this.mibSecondaryContactPhoneExt.InputText = "";
            this.mibSecondaryContactPhoneExt.Location = new System.Drawing.Point(198, 496);
            this.mibSecondaryContactPhoneExt.MaintenanceInputProperty = null;
            this.mibSecondaryContactPhoneExt.Name = "mibSecondaryContactPhoneExt";
            this.mibSecondaryContactPhoneExt.Size = new System.Drawing.Size(172, 20);
            this.mibSecondaryContactPhoneExt.TabIndex = 37;
            this.mibSecondaryContactPhoneExt.TagText = "";
            // 
            // mibSecondaryContactEmailAddress
            // 
            this.mibSecondaryContactEmailAddress.BackColor = System.Drawing.SystemColors.Window;
            this.mibSecondaryContactEmailAddress.InputText = "";
            this.mibSecondaryContactEmailAddress.Location = new System.Drawing.Point(198, 522);
            this.mibSecondaryContactEmailAddress.MaintenanceInputProperty = null;
            this.mibSecondaryContactEmailAddress.Name = "mibSecondaryContactEmailAddress";
            this.mibSecondaryContactEmailAddress.Size = new System.Drawing.Size(172, 20);
            this.mibSecondaryContactEmailAddress.TabIndex = 39;
            this.mibSecondaryContactEmailAddress.TagText = "";
            // 
            // mibBedSize
            // 
            this.mibBedSize.BackColor = System.Drawing.SystemColors.Window;
            this.mibBedSize.InputText = "";
            this.mibBedSize.Location = new System.Drawing.Point(198, 548);
            this.mibBedSize.MaintenanceInputProperty = null;
            this.mibBedSize.Name = "mibBedSize";
            this.mibBedSize.Size = new System.Drawing.Size(172, 20);
            this.mibBedSize.TabIndex = 41;
            this.mibBedSize.TagText = "";
            // 
            // mibFrenchEditFlag
            // 
            this.mibFrenchEditFlag.BackColor = System.Drawing.SystemColors.Window;
            this.mibFrenchEditFlag.InputText = "";
            this.mibFrenchEditFlag.Location = new System.Drawing.Point(198, 574);
            this.mibFrenchEditFlag.MaintenanceInputProperty = null;
            this.mibFrenchEditFlag.Name = "mibFrenchEditFlag";
            this.mibFrenchEditFlag.Size = new System.Drawing.Size(15, 13);
            this.mibFrenchEditFlag.TabIndex = 43;
            this.mibFrenchEditFlag.TagText = "";
            // 
            // mibeCHAPPeerGroup
            // 
            this.mibeCHAPPeerGroup.BackColor = System.Drawing.SystemColors.Window;
            this.mibeCHAPPeerGroup.InputText = "";
            this.mibeCHAPPeerGroup.Location = new System.Drawing.Point(198, 593);
            this.mibeCHAPPeerGroup.MaintenanceInputProperty = null;
            this.mibeCHAPPeerGroup.Name = "mibeCHAPPeerGroup";
            this.mibeCHAPPeerGroup.Size = new System.Drawing.Size(172, 20);
            this.mibeCHAPPeerGroup.TabIndex = 45;
            this.mibeCHAPPeerGroup.TagText = "";
            // 
            // mibNACRSDSIndicator
            // 
            this.mibNACRSDSIndicator.BackColor = System.Drawing.SystemColors.Window;
            this.mibNACRSDSIndicator.InputText = "";
            this.mibNACRSDSIndicator.Location = new System.Drawing.Point(198, 645);
            this.mibNACRSDSIndicator.MaintenanceInputProperty = null;
            this.mibNACRSDSIndicator.Name = "mibNACRSDSIndicator";
            this.mibNACRSDSIndicator.Size = new System.Drawing.Size(15, 13);
            this.mibNACRSDSIndicator.TabIndex = 49;
            this.mibNACRSDSIndicator.TagText = "";
            // 
            // mibSDSinstitutionNumber
            // 
            this.mibSDSinstitutionNumber.BackColor = System.Drawing.SystemColors.Window;
            this.mibSDSinstitutionNumber.InputText = "";
            this.mibSDSinstitutionNumber.Location = new System.Drawing.Point(198, 619);
            this.mibSDSinstitutionNumber.MaintenanceInputProperty = null;
            this.mibSDSinstitutionNumber.Name = "mibSDSinstitutionNumber";
            this.mibSDSinstitutionNumber.Size = new System.Drawing.Size(172, 20);
            this.mibSDSinstitutionNumber.TabIndex = 47;
            this.mibSDSinstitutionNumber.TagText = "";
            // 
            // lblDaySurgeryInstitutionNumber
            // 
            this.lblDaySurgeryInstitutionNumber.AutoSize = true;
            this.lblDaySurgeryInstitutionNumber.Location = new System.Drawing.Point(11, 623);
            this.lblDaySurgeryInstitutionNumber.Name = "lblDaySurgeryInstitutionNumber";
            this.lblDaySurgeryInstitutionNumber.Size = new System.Drawing.Size(155, 13);
            this.lblDaySurgeryInstitutionNumber.TabIndex = 46;
            this.lblDaySurgeryInstitutionNumber.Text = "eCHAP SDS Institution Number";
            // 
            // InstitutionFacilityFileDAD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.mibSDSinstitutionNumber);
            this.Controls.Add(this.lblDaySurgeryInstitutionNumber);
            this.Controls.Add(this.mibNACRSDSIndicator);
            this.Controls.Add(this.mibeCHAPPeerGroup);
            this.Controls.Add(this.mibFrenchEditFlag);
            this.Controls.Add(this.mibBedSize);
            this.Controls.Add(this.mibSecondaryContactEmailAddress);
            this.Controls.Add(this.mibSecondaryContactPhoneExt);
            this.Controls.Add(this.mibSecondaryContactPhoneNumber);
            this.Controls.Add(this.mibSecondaryContactName);
            this.Controls.Add(this.mibPrimaryContactEmailAddress);
            this.Controls.Add(this.mibPrimaryContactExt);
            this.Controls.Add(this.mibPrimaryContactPhoneNumber);
            this.Controls.Add(this.mibPrimaryContactName);
            this.Controls.Add(this.mibMailingPostalCode);
            this.Controls.Add(this.mibMailingProvince);
            this.Controls.Add(this.mibMailingCity);
            this.Controls.Add(this.mibMailingStreetAddress2);
            this.Controls.Add(this.mibMailingStreetAddress1);
            this.Controls.Add(this.mibSitePostalCode);
            this.Controls.Add(this.mibSiteProvince);
            this.Controls.Add(this.mibSiteCity);
            this.Controls.Add(this.mibSiteStreetAddress2);
            this.Controls.Add(this.mibSiteStreetAddress1);
            this.Controls.Add(this.mibFiscalYear);
            this.Controls.Add(this.mibReportingFacilityProvinceTerritory);
            this.Controls.Add(this.lblECHAPPeerGroup);
            this.Controls.Add(this.lblNACRSDSIndicator);
            this.Controls.Add(this.lblFrenchEditFlag);
            this.Controls.Add(this.lblBedSize);
            this.Controls.Add(this.lblSecondaryContactEmailAddress);
            this.Controls.Add(this.lblSecondaryContactPhoneExtension);
            this.Controls.Add(this.lblSecondaryContactPhoneNumber);
            this.Controls.Add(this.lblSecondaryContactName);
            this.Controls.Add(this.lblPrimaryContactEmailAddress);
            this.Controls.Add(this.lblPrimaryContactPhoneExtension);
            this.Controls.Add(this.lblPrimaryContactPhoneNumber);
            this.Controls.Add(this.lblPrimaryContactName);
            this.Controls.Add(this.lblMailingPostalCode);
            this.Controls.Add(this.lblMailingprovince);
            this.Controls.Add(this.lblMailingCity);
            this.Controls.Add(this.lblMailingStreetAddress2);
            this.Controls.Add(this.lblMailingStreetAddress1);
            this.Controls.Add(this.lblSitePostalCode);
            this.Controls.Add(this.lblSiteProvince);
            this.Controls.Add(this.lblSiteCity);
            this.Controls.Add(this.lblSiteStreetAddress2);
            this.Controls.Add(this.lblSiteStreetAddress1);
            this.Controls.Add(this.lblFiscalyear);
            this.Controls.Add(this.lblReportingFacilityProvince);
            this.Name = "InstitutionFacilityFileDAD";
            this.Size = new System.Drawing.Size(399, 679);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
