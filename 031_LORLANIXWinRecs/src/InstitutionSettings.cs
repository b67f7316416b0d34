/*
 * Hosts the institution settings editor inside a maintenance work area and moves values between
 * its input boxes and the string-keyed store in MaintenanceElements. The constructor lays out the
 * designer controls, configures each input box through Build, and then subscribes focus and
 * value-changed handlers. The host drives everything else through ExecuteAction: Fill loads stored
 * values into the boxes, Keep writes them back, and New, Edit and Cancel change or reset what the
 * boxes hold and whether they can be edited. The IsUpdated flag is set by any value change and
 * cleared at the end of Fill. Fill and Keep must use the same key for each box, or a saved value
 * will not come back on the next load.
 */
using System;
using System.Windows.Forms;
using Xceed.Grid;
using LORLANIX.ClientInterfaces;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    public partial class InstitutionSettings : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        /// <summary>
        /// The caller's MaintenanceValidate must be a cInstitutionProfileValidate, because the
        /// explicit cast throws InvalidCastException for any other type.
        /// </summary>
        public InstitutionSettings(IMaintenanceElements maintenanceElements)
        {
            // The designer controls have to exist before Build and the event wiring below touch
            // them.
            this.InitializeComponent();
            this.MaintenanceElements = maintenanceElements;
            MaintenanceValidate = (cInstitutionProfileValidate)maintenanceElements.MaintenanceValidate;
            // MaintenanceElements is assigned first because Build reads
            // MaintenanceElements.CoreController for every input box.
            Build();

            // Every editable box sends its focus event to one handler, which passes the focused
            // box to OnMaintenanceFieldFocus.
            mibCIHISiteNumber.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            mibLockDownDate.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            mibNewChartPrefix.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            mibAutoGenerateEncounterNo.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            mibOverlookCIHIEdits.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            mibStartwithEncounterNum.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            mibWorkSheet.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            mibWorksheetCJRR.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            mibInterventionCopy.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            mibCostRIW.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            mibAutoProject12.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            mibCopyAssessment.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            mibDDateShortStay.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            mibAssessDateDays.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            mibNextAssessDateDays.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            mibFormatAA1.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
            mibNoDefaultDischDAD.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);
			mibHL7OSave.MaintenanceInputFocus += new MaintenanceInputFocusEvent(this.MaintenanceInputFocus_EventHandler);

            // Each value-change subscription leads to IsUpdated being set to true; mibLockDownDate
            // has its own handler, but that handler does the same thing.
            mibCIHISiteNumber.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            mibLockDownDate.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.mibLockDownDate_MaintenanceInputValueChanged);
            mibNewChartPrefix.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            mibAutoGenerateEncounterNo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            mibOverlookCIHIEdits.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            mibStartwithEncounterNum.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            mibWorkSheet.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            mibWorksheetCJRR.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            mibInterventionCopy.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            mibCostRIW.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            mibAutoProject12.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            mibCopyAssessment.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            mibDDateShortStay.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            mibAssessDateDays.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            mibNextAssessDateDays.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            mibFormatAA1.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            mibNoDefaultDischDAD.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
			mibHL7OSave.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
        }

        /// <summary>
        /// The host-supplied store of field values, record state, record ID and core controller;
        /// Fill reads from it and Keep writes to it.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }

        /// <summary>
        /// Holds the validator from the constructor, already cast to the institution profile type.
        /// </summary>
        private cInstitutionProfileValidate MaintenanceValidate { get; set; }

        #region build fill new edit keep cancel
        //---------------------------------------------------------------------------
        // Set the controls' properties.
        //
        //---------------------------------------------------------------------------
        private void Build()
        {
            // Sets the work area chrome: the progress bar is hidden, and the message view and
            // status bar are shown.
            VisibleProgressBar = false;
            VisibleMessageView = true;
            VisibleStatusBar = true;
            // Each box gets the shared CoreControlDetail plus a property object whose data type
            // (String, Date, Check or Numeric) decides what kind of input it takes.
            mibCIHISiteNumber.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibLockDownDate.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            mibNewChartPrefix.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibAutoGenerateEncounterNo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibOverlookCIHIEdits.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibStartwithEncounterNum.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibWorkSheet.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibInterventionCopy.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibWorksheetCJRR.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibCostRIW.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Numeric));
            // The three ComboValidation boxes also take a display mode, the value 40, the table
            // name LU_Maintenance and a per-field key (AutoProject12, CopyAssessment, FormatAA1).
            // AutoProject12 uses UserCodeDescription and the other two use UserDescription.
            mibAutoProject12.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserCodeDescription, 40, "LU_Maintenance", "AutoProject12"));
            mibCopyAssessment.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 40, "LU_Maintenance", "CopyAssessment"));
            mibDDateShortStay.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibAssessDateDays.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Numeric));
            mibNextAssessDateDays.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Numeric));
            mibFormatAA1.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 40, "LU_Maintenance", "FormatAA1"));
            mibNoDefaultDischDAD.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibHL7OSave.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));

        }
        //---------------------------------------------------------------------------
        // Save data and clean up. 
        //
        //---------------------------------------------------------------------------
        private bool Release()
        {
            // Writes the current box values into MaintenanceElements before returning; Keep's own
            // true result is ignored here.
            Keep();
            // ExecuteAction passes this false straight back to the host for the Release action.
            return false;
        }
        //---------------------------------------------------------------------------
        // Populate controls.
        //
        //---------------------------------------------------------------------------
        private void Fill()
        {
            // The boxes are cleared before the stored values are assigned.
            cClearXceedControls.Execute(Controls);

            mibCIHISiteNumber.InputText = MaintenanceElements["SiteNumber"];
            mibLockDownDate.InputText = MaintenanceElements["LockDownDate"];
            mibNewChartPrefix.InputText = MaintenanceElements["NewChartPrefix"];
            mibAutoGenerateEncounterNo.InputText = MaintenanceElements["AutoGenEncounterNum"];
            mibOverlookCIHIEdits.InputText = MaintenanceElements["OverlookCIHI"];
            mibStartwithEncounterNum.InputText = MaintenanceElements["StartEncounterNumber"];
            mibWorkSheet.InputText = MaintenanceElements["UseWorkSheet"];
            mibInterventionCopy.InputText = MaintenanceElements["InterventionCopy"];
            mibWorksheetCJRR.InputText = MaintenanceElements["UseWorkSheetCJRR"];
            mibCostRIW.InputText = MaintenanceElements["CostPerRIW"];
            mibAutoProject12.InputText = MaintenanceElements["AutoProject12"];
            mibCopyAssessment.InputText = MaintenanceElements["CopyAssessment"];
            mibDDateShortStay.InputText = MaintenanceElements["DDateShortStay"];
            mibAssessDateDays.InputText = MaintenanceElements["AssessDateDays"];
            mibNextAssessDateDays.InputText = MaintenanceElements["NextAssessDateDays"];
            mibFormatAA1.InputText = MaintenanceElements["FormatAA1"];
            mibNoDefaultDischDAD.InputText = MaintenanceElements["NoDefaultDischDAD"];
            mibHL7OSave.InputText = MaintenanceElements["HL7OSave"];

            // The boxes are made editable only when the record state is Edit or New; for any other
            // state, false is passed.
            cSetXceedControlsRecordState.Execute(Controls, (MaintenanceElements.RecordState == eMaintRecordState.Edit ||
                 MaintenanceElements.RecordState == eMaintRecordState.New));
            // This is reset after all the assignments above, so values that were just loaded do
            // not count as user changes, even if setting InputText raised value-changed events.
            IsUpdated = false;
        }
        //---------------------------------------------------------------------------
        // Clear Control.
        //
        //---------------------------------------------------------------------------
        private void New()
        {
            // Unlike Fill, this loads nothing from MaintenanceElements; it clears the boxes,
            // unlocks them for entry, and leaves IsUpdated unchanged.
            cClearXceedControls.Execute(Controls);
            cSetXceedControlsRecordState.Execute(Controls, true);
        }
        //---------------------------------------------------------------------------
        // Set Control recordstate
        //
        //---------------------------------------------------------------------------
        private void Edit()
        {
            // Only unlocks the boxes; their current values stay as they are.
            cSetXceedControlsRecordState.Execute(Controls, true);
        }
        //---------------------------------------------------------------------------
        // Get data from the controls, pack into FieldDefinitions.
        //
        //---------------------------------------------------------------------------
        private bool Keep()
        {
#pragma warning disable CS0612 // Type or member is obsolete
            MaintenanceElements["SiteNumber"] = mibCIHISiteNumber.InputText;
#pragma warning restore CS0612 // Type or member is obsolete
            // Each remaining line copies one box's InputText into the same key that Fill reads
            // from, so a value round-trips through Keep and a later Fill.
            MaintenanceElements["LockDownDate"] = mibLockDownDate.InputText;
            MaintenanceElements["NewChartPrefix"] = mibNewChartPrefix.InputText;
            MaintenanceElements["AutoGenEncounterNum"] = mibAutoGenerateEncounterNo.InputText;
            MaintenanceElements["OverlookCIHI"] = mibOverlookCIHIEdits.InputText;
            MaintenanceElements["StartEncounterNumber"] = mibStartwithEncounterNum.InputText;
            MaintenanceElements["UseWorkSheet"] = mibWorkSheet.InputText;
            MaintenanceElements["InterventionCopy"] = mibInterventionCopy.InputText;
            MaintenanceElements["UseWorkSheetCJRR"] = mibWorksheetCJRR.InputText;
            MaintenanceElements["CostPerRIW"] = mibCostRIW.InputText;
            MaintenanceElements["AutoProject12"] = mibAutoProject12.InputText;
            MaintenanceElements["CopyAssessment"] = mibCopyAssessment.InputText;
            MaintenanceElements["DDateShortStay"] = mibDDateShortStay.InputText;
            MaintenanceElements["AssessDateDays"] = mibAssessDateDays.InputText;
            MaintenanceElements["AssessDateDays"] = mibAssessDateDays.InputText;
            MaintenanceElements["NextAssessDateDays"] = mibNextAssessDateDays.InputText;
            MaintenanceElements["FormatAA1"] = mibFormatAA1.InputText;
            MaintenanceElements["NoDefaultDischDAD"] = mibNoDefaultDischDAD.InputText;
			MaintenanceElements["HL7OSave"] = mibHL7OSave.InputText;
			// Always reports success; ExecuteAction returns this value to the host for the Keep
			// action.
			return true;
        }
        //---------------------------------------------------------------------------
        // Abandon changes.
        //
        //---------------------------------------------------------------------------
        private void Cancel()
        {
            // Edits are discarded by reloading the values last stored in MaintenanceElements.
            // Anything not yet written by Keep is lost, and IsUpdated is cleared again.
            Fill();
        }
        //---------------------------------------------------------------------------
        // Verify user input.
        //
        //---------------------------------------------------------------------------
        private bool Verify()
        {
            // Accepts any input; ExecuteAction returns this true for the Verify action.
            return true;
        }

        #endregion

        #region Public
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            // Release, Keep and Verify return their own results. Fill, New, Edit, Cancel and Print
            // fall through to the shared false below.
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
                    // Opens report selection for the current record, passing the core controller,
                    // RecordID, the LookUpTableName work area attribute and the literal
                    // Institution.
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "Institution", null);
                    break;
                case eMaintenanceAction.Verify:
                    return Verify();
            }
            // Any action not handled above, including unknown enum values, also ends here with
            // false.
            return false;
        }

        //----------------------------------------------------------------------------
        // Override ProcessKeyPreview.
        //
        // For controls other than the xceed grid.
        // Map the [Enter] to [Tab]. 
        //
        //---------------------------------------------------------------------------
        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == 0x0100)
            {    // WM_KEYDOWN
                if ((int)m.WParam == 0x0D)
                {
                    // When the key is Enter (virtual key 0x0D), focus moves to the next control in
                    // tab order, just as a forward Tab would.
                    this.ProcessTabKey(true);
                }
            }
            // The base method still runs for every message, including Enter, so the key is passed
            // on as well as moving the focus.
            return base.ProcessKeyPreview(ref m);
        }
        //---------------------------------------------------------------------------
        // Event For MaintenanceInputBox.
        // Focus to Fire help.
        //---------------------------------------------------------------------------
        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            // Forwards the box that gained focus to the base class through
            // OnMaintenanceFieldFocus.
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }
        //---------------------------------------------------------------------------
        // Event For MaintenanceInputBox.
        // ValueChanged so IsUpdated.
        //---------------------------------------------------------------------------
        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            // The new value is ignored; any change just marks the settings as updated until the
            // next Fill.
            IsUpdated = true;
        }

        /// <summary>
        /// Handles only mibLockDownDate and currently behaves the same as the shared value-changed
        /// handler, setting IsUpdated.
        /// </summary>
        private void mibLockDownDate_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }

        #endregion
    }
}
