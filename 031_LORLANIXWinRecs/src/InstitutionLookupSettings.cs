using System;
using System.Windows.Forms;
using LORLANIX.ClientInterfaces;
using LORLANIX.Utility;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    public partial class InstitutionLookupSettings : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        #region Private Fields

        // begin cv709
        private Button btnProfileLinks;
        // end cv709

        private MaintenanceInputBox mibUseMentalHealth;
        private MaintenanceInputBox mibInstitutionFacilityNumb;
        private MaintenanceInputBox mibValidTo;
        private MaintenanceInputBox mibValidFrom;
        private MaintenanceInputBox mibLookUpNote;
        private MaintenanceInputBox mibValidateDescription;
        private MaintenanceInputBox mibUserDescription;
        private MaintenanceInputBox mibValidateCode;
        private MaintenanceInputBox mibCareType;

        private Label lblUseMentalHealth;
        private Label lblCareType;
        private Label lblValidTo;
        private Label lblValidFrom;
        private Label lblLookUpNote;
        private Label lblValidateDescription;
        private Label lblUserDescription;
        private Label lblValidateCode;
        private Label lblUserCode;

        private MaintenanceInterchange maintenanceInterchange1;
        private Splitter splitter1;
        private MaintenanceInputBox mibHospitalType;
        private MaintenanceInputBox mibAcuteInstitution;
        private Label lblAcuteInstitution;
        private Label lblHospitalType;
        private MaintenanceInputBox mibInterfaceOut;
        private Label lblInterfaceOut;
        private MaintenanceInputBox mibInstitutionType;
        private Label lblInstitutionType;
        private MaintenanceInputBox mib3MOut;
        private Label lbl3MOut;
        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// The validator on maintenanceElements must be a cInstitutionProfileValidate, or the cast
        /// below throws InvalidCastException.
        /// </summary>
        public InstitutionLookupSettings(IMaintenanceElements maintenanceElements)
        {
            // Must run first, because every control field is null until it does.
            InitializeComponent();

            // Keep maintenance elements object and its properties
            MaintenanceElements = maintenanceElements;
            // Provide handle to validation procedures
            MaintenanceValidate = (cInstitutionProfileValidate)maintenanceElements.MaintenanceValidate;
           
            // Add the items to the Form
            Build();
           
            // Capture the user focus to enable Help
            mibInstitutionFacilityNumb.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            // Every input forwards focus to the host so Help follows the field in use.
            mibValidateCode.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibUserDescription.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibValidateDescription.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibCareType.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibLookUpNote.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibValidFrom.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibValidTo.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibUseMentalHealth.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;

            mibHospitalType.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibInstitutionType.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibInterfaceOut.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mib3MOut.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
           
            // Capture the changes
            mibInstitutionFacilityNumb.MaintenanceInputValueChanged += mibInstitutionFacilityNumb_MaintenanceInputValueChanged;
            // The validate code handler upper-cases the text before checking it, so duplicate
            // checks always compare one case.
            mibValidateCode.MaintenanceInputValueChanged += mibValidationCode_MaintenanceInputValueChanged;
            mibUserDescription.MaintenanceInputValueChanged += mibUserDescription_MaintenanceInputValueChanged;
            // These fields only mark the form changed and are not checked while being edited.
            mibValidateDescription.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibCareType.MaintenanceInputValueChanged += mibCareType_MaintenanceInputValueChanged;
            mibLookUpNote.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibValidFrom.MaintenanceInputValueChanged += mibValidFrom_MaintenanceInputValueChanged;
            mibValidTo.MaintenanceInputValueChanged += mibValidTo_MaintenanceInputValueChanged;
            mibUseMentalHealth.MaintenanceInputValueChanged += mibUseMentalHealth_MaintenanceInputValueChanged;
            // Hospital type and both interface codes have no field check, so any text is accepted.
            mibHospitalType.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibInstitutionType.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibInterfaceOut.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mib3MOut.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            // Changes in the interchange list count as edits, the same as field changes.
            maintenanceInterchange1.MaintenanceMultipleListChanged += maintenanceInterchange1_MaintenanceMultipleListChanged;
            //<cv709>
            btnProfileLinks.Click += btnProfileLinks_Click;
            //</cv709>
        }
        #endregion Public Constructors

        #region Private Properties

        /// <summary>
        /// Set once in the constructor and used by every fill, keep and check.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }
        /// <summary>
        /// Holds the same validator as MaintenanceElements.MaintenanceValidate, already cast to the
        /// institution type.
        /// </summary>
        private cInstitutionProfileValidate MaintenanceValidate { get; set; }

        #endregion Private Properties

        #region Private Methods
       
        /// <summary>
        /// Build the forms controls
        /// </summary>
        private void Build()
        {
            // Validation messages go to the message view and status bar, so both must stay
            // visible.
            VisibleProgressBar = false;
            VisibleMessageView = true;
            VisibleStatusBar = true;

            // Each input is built before the constructor attaches handlers, so building does not
            // mark the form changed.
            mibInstitutionFacilityNumb.Build(MaintenanceElements.CoreController.CoreControlDetail,
                    new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibValidateCode.Build(MaintenanceElements.CoreController.CoreControlDetail,
                   new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibUserDescription.Build(MaintenanceElements.CoreController.CoreControlDetail,
                    new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibValidateDescription.Build(MaintenanceElements.CoreController.CoreControlDetail,
                   new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            // Care type options come from the InstCareType entries of LU_Maintenance, and the
            // value is kept in FilterLink.
            mibCareType.Build(MaintenanceElements.CoreController.CoreControlDetail,
                  new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation,
                                                eMaintenanceComboDisplay.UserDescription, 0,
                                                "LU_Maintenance", "InstCareType"));
            mibLookUpNote.Build(MaintenanceElements.CoreController.CoreControlDetail,
                   new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibValidFrom.Build(MaintenanceElements.CoreController.CoreControlDetail,
                 new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            mibValidTo.Build(MaintenanceElements.CoreController.CoreControlDetail,
                  new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            // Use Mental Health takes its options from the CollectSubmit lookup entries.
            mibUseMentalHealth.Build(MaintenanceElements.CoreController.CoreControlDetail,
                   new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation,
                                                eMaintenanceComboDisplay.UserCodeDescription, 20,
                                                "LU_Maintenance", "CollectSubmit"));
            mibHospitalType.Build(MaintenanceElements.CoreController.CoreControlDetail,
                  new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            // Institution Type is a combo, but Fill and Edit always disable it, so it can only be
            // set on a new record.
            mibInstitutionType.Build(MaintenanceElements.CoreController.CoreControlDetail,
                    new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation,
                                                eMaintenanceComboDisplay.UserCodeDescription, 20,
                                                "LU_Maintenance", "InstitutionType"));

            mibInterfaceOut.Build(MaintenanceElements.CoreController.CoreControlDetail,
                    new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mib3MOut.Build(MaintenanceElements.CoreController.CoreControlDetail,
                    new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
        }

        /// <summary>
        /// Set up for interface value
        /// </summary>
        private void FillInterfaceValue()
        {
            // Rebuilt from the current elements each time, then made read-only until Edit enables
            // it.
            maintenanceInterchange1.Build(MaintenanceElements);
            maintenanceInterchange1.EnableControl(false);
            maintenanceInterchange1.EnableValue(false);
        }
        /// <summary>
        /// Writes the control values back to MaintenanceElements and always reports false to the
        /// caller.
        /// </summary>
        private bool Release()
        {
            Keep();
            return false;
        }

        /// <summary>
        /// Fill fields from Maintenance.Elements
        /// </summary>
        private void Fill()
        {
            // Clear fields
            cClearXceedControls.Execute(Controls);

            // Fill controls from Maintenance
            mibInstitutionFacilityNumb.InputText = MaintenanceElements["UserCode"];
            // Keys here must match those in Keep, or a value read in will not be saved back.
            mibValidateCode.InputText = MaintenanceElements["ValidateCode"];
            mibUserDescription.InputText = MaintenanceElements["UserDescription"];
            mibValidateDescription.InputText = MaintenanceElements["ValidateDescription"];
            // Care type is stored under the FilterLink key, and Keep writes it back under the same
            // key.
            mibCareType.InputText = MaintenanceElements["FilterLink"];
            mibLookUpNote.InputText = MaintenanceElements["LookUpNote"];
            mibValidFrom.InputText = MaintenanceElements["ValidFrom"];
            mibValidTo.InputText = MaintenanceElements["ValidTo"];
            mibUseMentalHealth.InputText = MaintenanceElements["UseMentalHealth"];
            mibHospitalType.InputText = MaintenanceElements["InstitutionHospitalType"];
            mibInstitutionType.InputText = MaintenanceElements["InstitutionType"];
            mibInterfaceOut.InputText = MaintenanceElements["InterfaceOut"];
            // The 3M interface code is stored under 3MInterfaceOut, which starts with a digit. It
            // can only be reached through the string indexer.
            mib3MOut.InputText = MaintenanceElements["3MInterfaceOut"];


            // Runs after the text fields are filled, so the interchange is rebuilt and left
            // read-only until Edit.
            FillInterfaceValue();

            // Set record state for controls
            cSetXceedControlsRecordState.Execute(Controls,
                       MaintenanceElements.RecordState == eMaintRecordState.Edit ||
                       MaintenanceElements.RecordState == eMaintRecordState.New);

            // Verify the fill
            Validation();

            // If not new
            if (MaintenanceElements.RecordState != eMaintRecordState.New)
            {
                // Existing records lock the validate code and description. Only a New record
                // leaves them open after Fill.
                mibValidateCode.EnableControl(false);
                mibValidateDescription.EnableControl(false);
            }
            // This cannot be changed after initial valuation
             mibInstitutionType.EnableControl(false);

            // Fill always changes because of FillInterfaceValue() method
            IsUpdated = false;
        }

        /// <summary>
        /// Clear fields for new entry
        /// </summary>
        private void New()
        {
            // Clear fields
            cClearXceedControls.Execute(Controls);

            // Set record state for controls
            cSetXceedControlsRecordState.Execute(Controls, true);
        }

        /// <summary>
        /// Enable fields for edit
        /// </summary>
        private void Edit()
        {
            // The interchange list becomes editable only here. Fill always turns it read-only
            // again.
            maintenanceInterchange1.EnableControl(true);
            maintenanceInterchange1.EnableValue(true);

            // Set record state for controls
            cSetXceedControlsRecordState.Execute(Controls, true);

            // Verify the edit
            Validation();

            // Edit is only used on existing records, so these stay locked even though the record
            // state was just enabled above.
            mibValidateCode.EnableControl(false);
            mibValidateDescription.EnableControl(false);
            // This cannot be changed after initial valuation
            mibInstitutionType.EnableControl(false);
        }

        /// <summary>
        /// Keep the data in the controls to Maintenance
        /// </summary>
        private bool Keep()
        {
            // Save control contents back to Maintenance
            MaintenanceElements["UserCode"] = mibInstitutionFacilityNumb.InputText;
            // Disabled fields are copied back as well, so locked values are saved unchanged.
            MaintenanceElements["ValidateCode"] = mibValidateCode.InputText;
            MaintenanceElements["UserDescription"] = mibUserDescription.InputText;
            MaintenanceElements["ValidateDescription"] = mibValidateDescription.InputText;
            MaintenanceElements["FilterLink"] = mibCareType.InputText;
            MaintenanceElements["LookUpNote"] = mibLookUpNote.InputText;
            MaintenanceElements["ValidFrom"] = mibValidFrom.InputText;
            MaintenanceElements["ValidTo"] = mibValidTo.InputText;
            MaintenanceElements["UseMentalHealth"] = mibUseMentalHealth.InputText;
            MaintenanceElements["InstitutionHospitalType"] = mibHospitalType.InputText;
            MaintenanceElements["InstitutionType"] = mibInstitutionType.InputText;

            MaintenanceElements["InterfaceOut"] = mibInterfaceOut.InputText;
            MaintenanceElements["3MInterfaceOut"] = mib3MOut.InputText;

            // Runs only for new records, after every field has been written to
            // MaintenanceElements, so cDefaultInterfaceValue sees the current facility number.
            // When it returns true, the interchange is rebuilt to show the values it set.
            if (MaintenanceElements.RecordState == eMaintRecordState.New &&
               cDefaultInterfaceValue.Execute(MaintenanceElements, mibInstitutionFacilityNumb.InputText))
            {
                maintenanceInterchange1.Build(MaintenanceElements);
            }


            // Keep does not validate. It always returns true, and checking is left to the Verify
            // action.
            return (true);
        }

        /// <summary>
        /// Cancel the edits
        /// </summary>
        private void Cancel()
        {
            // Refill the form
            Fill();
        }
        /// <summary>
        /// Verify the values in the controls
        /// </summary>
        /// <returns></returns>
        private bool Verify()
        {
            // Returns true without checking anything unless the record is in Edit or New state.
            return Validation();
        }

        /// <summary>
        /// Keep returns true, Release returns false, and Verify returns the validation result.
        /// Every other action, including any not listed, returns false.
        /// </summary>
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            switch (maintenanceAction)
            {
                case eMaintenanceAction.Release:
                    return Release();
                case eMaintenanceAction.Fill:
                    Fill();
                    return false;
                case eMaintenanceAction.New:
                    New();
                    return false;
                case eMaintenanceAction.Edit:
                    Edit();
                    return false;
                case eMaintenanceAction.Keep:
                    return Keep();
                case eMaintenanceAction.Cancel:
                    Cancel();
                    return false;
                // Prints the report for this record, using the table name from the work area
                // attributes and "Institution" as the report group.
                case eMaintenanceAction.Print:
                    // Print a report as defined by the report descriptor file record for lookup table
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null,
                        MaintenanceElements.RecordID, (MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"]),
                        "Institution", null);
                    return false;
                case eMaintenanceAction.Verify:
                    return Verify();
            }
            return false;
        }
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 256 is the Win32 key-down message (WM_KEYDOWN). Enter moves focus to the next
            // control as Tab would, and the message still goes on to the base handler below.
            if(m.Msg== 256 && m.WParam.ToInt32()==(int)Keys.Enter)
            {
                this.ProcessTabKey(true);
               
            }
            return base.ProcessKeyPreview(ref m);
        }
        #endregion Private Methods

        #region Event Methods

        // Interchange multiple list value has changed
        private void maintenanceInterchange1_MaintenanceMultipleListChanged()
        {
            // Changed 
            IsUpdated = true;
        }


        // Maintenance input focus for Help button enable
        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            // Lets the host enable Help for the field that now has focus.
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        // Maintenance input value has changed
        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            // Changed
            IsUpdated = true;
        }

        // Maintenance input value changed
        private void mibRegionLink_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }

        /// <summary>
        /// Institution number
        /// </summary>
        /// <param name="value"></param>
        private void mibInstitutionFacilityNumb_MaintenanceInputValueChanged(string value)
        {
            //changed
            IsUpdated = true;

            // Place UserCode in ValidateCode if it is blank - input ups on field lost
            if (MaintenanceElements["ValidateCode"].Length == 0) mibValidateCode.InputText = mibInstitutionFacilityNumb.InputText;

            // Place UserCode in InterfaceOut if it is blank
            if (MaintenanceElements["InterfaceOut"].Length == 0) mibInterfaceOut.InputText = mibInstitutionFacilityNumb.InputText;

            // Place UserCode in 3MInterfaceOut if it is blank
            if (MaintenanceElements["3MInterfaceOut"].Length == 0) mib3MOut.InputText = mibInstitutionFacilityNumb.InputText;

            //Validate
            vInstitutionFacilityNumb();

        }

        /// <summary>
        /// Validation code
        /// </summary>
        /// <param name="value"></param>
        private void mibValidationCode_MaintenanceInputValueChanged(string value)
        {
            // Changed
            IsUpdated = true;

            //force values to be uppercase proactivley as problems arise with checking during string similarity and duplicate validate code test
            mibValidateCode.InputText = mibValidateCode.InputText.ToUpper();

            //Validate
            vValidateCode();
        }

        /// <summary>
        /// User description
        /// </summary>
        /// <param name="value"></param>
        private void mibUserDescription_MaintenanceInputValueChanged(string value)
        {
            //Changed
            IsUpdated = true;

            // Place UserDescription in ValidateDescription if it is blank - input ups on field lost
            if (MaintenanceElements["ValidateDescription"].Length == 0) mibValidateDescription.InputText = mibUserDescription.InputText;
        }

        /// <summary>
        /// OOS care Type
        /// </summary>
        /// <param name="value"></param>
        private void mibCareType_MaintenanceInputValueChanged(string value)
        {
            //Changed
            IsUpdated = true;
            
            //Validate
            vCareType();
        }

        /// <summary>
        /// Valid from
        /// </summary>
        /// <param name="value"></param>
        private void mibValidFrom_MaintenanceInputValueChanged(string value)
        {
            //Changed
            IsUpdated = true;

            // Validate
            vCheckValidFromDate();
            // Changing either date reruns the from/to ordering check, so editing one end can raise
            // or clear a message that depends on the other.
            vCheckBeforeValidToDate();
        }

        /// <summary>
        /// Valid to
        /// </summary>
        /// <param name="value"></param>
        private void mibValidTo_MaintenanceInputValueChanged(string value)
        {
            //Changed
            IsUpdated = true;

            // Validate
            vCheckValidToDate();
            // Same ordering check as for Valid From, so a fix made on either side clears the
            // message.
            vCheckBeforeValidToDate();
        }

        /// <summary>
        /// Use mental health
        /// </summary>
        /// <param name="value"></param>
        private void mibUseMentalHealth_MaintenanceInputValueChanged(string value)
        {
            //Changed
            IsUpdated = true;

            // Valiate
            vUseMentalHealth();
        }


        // Begin <cv709>
        //button ' show links' for given cdac 
        private void btnProfileLinks_Click(object sender, EventArgs e)
        {
            // Shows the profiles linked to the record currently loaded in MaintenanceElements.
            cShowMaintenanceProfileLinks.Execute(MaintenanceElements);
        }
        // End <cv709>
        #endregion Event Methods

        #region Validation



        private bool Validation()
        {
            // Set flag indicating error in form
            bool blnRecordState = false;

            // Check display state for editable fields for error
            if (MaintenanceElements.RecordState == eMaintRecordState.Edit ||
                MaintenanceElements.RecordState == eMaintRecordState.New)
            {
                // Checks run only when the record is in Edit or New state, so read-only states
                // always pass. Each check runs even after an earlier one fails, so every failing
                // field shows its message at once.
                if (!vInstitutionFacilityNumb()) blnRecordState = true;
                if (!vCheckValidFromDate()) blnRecordState = true;
                if (!vCheckValidToDate()) blnRecordState = true;
                // The ordering check runs after each date is checked on its own, so both
                // single-date messages are already settled first.
                if (!vCheckBeforeValidToDate()) blnRecordState = true;
                if (!vInstitutionFacilityNumb()) blnRecordState = true;
                if (!vValidateCode()) blnRecordState = true;
                if (!vCareType()) blnRecordState = true;
                if (!vUseMentalHealth()) blnRecordState = true;
            }

            // Return
            return (!blnRecordState);
        }

        // Validate Institution number
        private bool vInstitutionFacilityNumb()
        {
            // Validate
            var maintenanceMessage = MaintenanceValidate.vInstitutionFacilityNumb("mibInstitutionFacilityNumb",
                mibInstitutionFacilityNumb.InputText);
            // A passing check hides its message by the number the validator returns, which clears
            // anything still shown for this field.
            if (maintenanceMessage.ShowMessage)
            {
                // Display message in status bar
                OnMaintenanceMessageShow(maintenanceMessage);

                // No good
                return false;
            }
            else
            {
                // Hide message
                OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);

                // No error
                return true;
            }
        }

        //Validate - valid from date
        private bool vCheckValidFromDate()
        {
            // Validate
            var maintenanceMessage = MaintenanceValidate.vCheckValidFromDate("mibValidFrom",
                mibValidFrom.InputText);
            if (maintenanceMessage.ShowMessage)
            {
                // Display message in status bar
                OnMaintenanceMessageShow(maintenanceMessage);

                // No good
                return false;
            }

            // Hide message
            OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);

            // No error
            return true;
        }

        //Validate - valid to date
        private bool vCheckValidToDate()
        {
            // Validate
            var maintenanceMessage = MaintenanceValidate.vCheckValidToDate("mibValidTo",
                mibValidTo.InputText);
            if (maintenanceMessage.ShowMessage)
            {
                // Display message in status bar
                OnMaintenanceMessageShow(maintenanceMessage);

                // No good
                return false;
            }

            // Hide message
            OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);

            // No error
            return true;
        }

        //Validate - valid from date is  before valid to date
        private bool vCheckBeforeValidToDate()
        {
            // Validate
            var maintenanceMessage = MaintenanceValidate.vCheckBeforeValidToDate("mibValidFrom",
                mibValidFrom.InputText, mibValidTo.InputText);
            // The ordering check reports against mibValidFrom even when Valid To was the field
            // just changed.
            if (maintenanceMessage.ShowMessage)
            {
                // Display message in status bar
                OnMaintenanceMessageShow(maintenanceMessage);

                // No good
                return false;
            }

            // Hide message
            OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);

            // No error
            return true;
        }

        //Validate - validate code
        private bool vValidateCode()
        {
            // Validate
            var maintenanceMessage = MaintenanceValidate.vValidateCode("mibValidationCode",
                mibValidateCode.InputText);
            if (maintenanceMessage.ShowMessage)
            {
                // Display message in status bar
                OnMaintenanceMessageShow(maintenanceMessage);

                // No good
                return false;
            }

            // Hide message
            OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);

            // No error
            return true;
        }

        //Validate care type
        private bool vCareType()
        {
            // Validate
            var maintenanceMessage = MaintenanceValidate.vCareType("mibCareType",
                mibCareType.InputText);
            if (maintenanceMessage.ShowMessage)
            {
                // Display message in status bar
                OnMaintenanceMessageShow(maintenanceMessage);

                // No good
                return false;
            }

            // Hide message
            OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);

            // No error
            return true;
        }

        //Validate mental Health
        private bool vUseMentalHealth()
        {
            // Validate
            var maintenanceMessage = MaintenanceValidate.vUseMentalHealth("mibUseMentalHealth",
                mibUseMentalHealth.InputText);
            if (maintenanceMessage.ShowMessage)
            {
                // Display message in status bar
                OnMaintenanceMessageShow(maintenanceMessage);

                // No good
                return false;
            }

            // Hide message
            OnMaintenanceMessageHide(maintenanceMessage.MessageNumber);

            // No error
            return true;
        }
        #endregion Validation


    }
}
