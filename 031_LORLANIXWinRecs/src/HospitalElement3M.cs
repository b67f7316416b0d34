/*
 * A user control that edits nine hospital-profile values through input boxes. The constructor lays
 * out the controls and subscribes each box to one focus handler and one value-changed handler.
 * ExecuteAction takes each work-area action and routes it to a private method. Fill copies values
 * from MaintenanceElements into the boxes, and Keep copies them back under the same string keys.
 * IsUpdated is the shared change flag: any edit in a box sets it, and Fill clears it.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// ELEMENT HOSPITAL PROFILE 3M
    /// </summary>
    public partial class HospitalElement3M : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
        #region Construction and Destruction

        /// <summary>
        /// The order of steps matters here. InitializeComponent must create the boxes before Build
        /// configures them. MaintenanceElements must be assigned before Build, because Build reads
        /// CoreController from it. If MaintenanceValidate is not a cHospitalProfileValidate, the
        /// cast throws InvalidCastException.
        /// </summary>
        public HospitalElement3M(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();

            MaintenanceElements = maintenanceElements;
            MaintenanceValidate = (cHospitalProfileValidate)maintenanceElements.MaintenanceValidate;

            Build();

            // All nine boxes share one focus handler, which forwards the focused box to the base
            // class.
            mibCmdDAD.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibPayDAD.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibCmdSDS.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibPaySDS.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibCmdNACRS.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibPayNACRS.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibAltEncNo3M.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibOverwrite.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibCalculate.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;

            // All nine boxes share one value-changed handler, so an edit in any of them marks the
            // control as updated.
            mibCmdDAD.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibPayDAD.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibCmdSDS.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibPaySDS.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibCmdNACRS.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibPayNACRS.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibAltEncNo3M.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibOverwrite.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibCalculate.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
        }
        private IMaintenanceElements MaintenanceElements { get; set; }

        private cHospitalProfileValidate MaintenanceValidate { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// Configures each box against the core control detail. The three CMD boxes get 3 as the
        /// third property argument, and the three PAY boxes get 2. The alternative encounter number
        /// is a validated combo, and the last two boxes are check inputs.
        /// </summary>
        private void Build()
        {
            // These set the base work area's chrome: the message view and status bar are shown,
            // and the progress bar is hidden.
            VisibleProgressBar = false;
            VisibleMessageView = true;
            VisibleStatusBar = true;

            mibCmdDAD.Build(MaintenanceElements.CoreController.CoreControlDetail
                , new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 3, "", ""));
            mibPayDAD.Build(MaintenanceElements.CoreController.CoreControlDetail
                , new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 2, "", ""));
            mibCmdSDS.Build(MaintenanceElements.CoreController.CoreControlDetail
                , new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 3, "", ""));
            mibPaySDS.Build(MaintenanceElements.CoreController.CoreControlDetail
                , new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 2, "", ""));
            mibCmdNACRS.Build(MaintenanceElements.CoreController.CoreControlDetail
                , new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 3, "", ""));
            mibPayNACRS.Build(MaintenanceElements.CoreController.CoreControlDetail
                , new cMaintenanceInputProperty(eMaintenanceInputDataType.String, eMaintenanceComboDisplay.UserDescription, 2, "", ""));
            // The combo's allowed values come from the "LU_Maintenance" / "EncNum3M" pair, and its
            // third argument is 0 rather than 3 or 2.
            mibAltEncNo3M.Build(MaintenanceElements.CoreController.CoreControlDetail
                , new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "EncNum3M"));
            mibOverwrite.Build(MaintenanceElements.CoreController.CoreControlDetail
                , new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibCalculate.Build(MaintenanceElements.CoreController.CoreControlDetail
                , new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
        }

        /// <summary>
        /// Saves the current box values into MaintenanceElements first, so leaving the control does
        /// not drop edits. ExecuteAction then returns this method's false result for Release.
        /// </summary>
        private bool Release()
        {
            Keep();

            return false; // Ok to Release!
        }

        /// <summary>
        /// Clears every control first, so values from a previously shown record do not linger in
        /// boxes. Each key is then loaded into its box; note that "ThreeM_System" goes to
        /// mibCalculate.
        /// </summary>
        private void Fill()
        {
            cClearXceedControls.Execute(Controls);

            mibCmdDAD.InputText = MaintenanceElements["ThreeM_CMD_DAD"];
            mibPayDAD.InputText = MaintenanceElements["ThreeM_PAY_DAD"];
            mibCmdSDS.InputText = MaintenanceElements["ThreeM_CMD_SDS"];
            mibPaySDS.InputText = MaintenanceElements["ThreeM_PAY_SDS"];
            mibCmdNACRS.InputText = MaintenanceElements["ThreeM_CMD_NACRS"];
            mibPayNACRS.InputText = MaintenanceElements["ThreeM_PAY_NACRS"];
            mibAltEncNo3M.InputText = MaintenanceElements["ThreeM_AltEncNo"];
            mibOverwrite.InputText = MaintenanceElements["ThreeM_Overwrite"];
            mibCalculate.InputText = MaintenanceElements["ThreeM_System"];

            // Controls are set with true only when the record is in Edit or New state; any other
            // state passes false.
            cSetXceedControlsRecordState.Execute(Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);
            // Resets the flag after loading, so the record starts out unmodified even if assigning
            // InputText raised value-changed events.
            IsUpdated = false;
        }

        /// <summary>
        /// Calls Validation and then passes true to the record-state setter, whatever Validation
        /// returns.
        /// </summary>
        private void Edit()
        {
            Validation();

            cSetXceedControlsRecordState.Execute(Controls, true);
        }

        /// <summary>
        /// Writes each box back under the same key that Fill reads, so Fill followed by Keep
        /// round-trips the values unchanged. mibCalculate again maps to "ThreeM_System".
        /// </summary>
        private bool Keep()
        {
            MaintenanceElements["ThreeM_CMD_DAD"] = mibCmdDAD.InputText;
            MaintenanceElements["ThreeM_PAY_DAD"] = mibPayDAD.InputText;
            MaintenanceElements["ThreeM_CMD_SDS"] = mibCmdSDS.InputText;
            MaintenanceElements["ThreeM_PAY_SDS"] = mibPaySDS.InputText;
            MaintenanceElements["ThreeM_CMD_NACRS"] = mibCmdNACRS.InputText;
            MaintenanceElements["ThreeM_PAY_NACRS"] = mibPayNACRS.InputText;
            MaintenanceElements["ThreeM_AltEncNo"] = mibAltEncNo3M.InputText;
            MaintenanceElements["ThreeM_Overwrite"] = mibOverwrite.InputText;
            MaintenanceElements["ThreeM_System"] = mibCalculate.InputText;

            return true;
        }

        /// <summary>
        /// Reloads from MaintenanceElements. Because Keep has not run, this throws away unsaved
        /// edits in the boxes and clears IsUpdated.
        /// </summary>
        private void Cancel()
        {
            Fill();
        }

        /// <summary>
        /// Validation returns true in every case, so verification here always succeeds.
        /// </summary>
        private bool Verify()
        {
            return Validation();
        }

        private bool Validation()
        {
            return true;
        }
        #endregion

        #region MaintenanceWorkAreaUserControl Methods

        /// <summary>
        /// Only Release, Keep and Verify pass their own result back to the caller. Fill, Edit,
        /// Cancel, Print and any unlisted action fall through to the final false.
        /// </summary>
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            switch (maintenanceAction)
            {
                case eMaintenanceAction.Release:
                    {
                        return Release();
                    }

                case eMaintenanceAction.Fill:
                    Fill();
                    break;

                case eMaintenanceAction.Edit:
                    Edit();
                    break;

                case eMaintenanceAction.Keep:
                    {
                        return Keep();
                    }

                case eMaintenanceAction.Cancel:
                    Cancel();
                    break;

                // Opens report selection for the current record. It passes the "LookUpTableName"
                // work-area attribute and the literal "Hospital".
                case eMaintenanceAction.Print:
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID
                        , MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "Hospital", null);
                    break;

                case eMaintenanceAction.Verify:
                    {
                        return Verify();
                    }
            }
            return false;
        }
        #endregion

        #region Events

        /// <summary>
        /// Focus event handler.
        /// </summary>
        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            // Lets the base work area react to the box that gained focus.
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            // Only sets the flag; the new value itself is not read here.
            IsUpdated = true;
        }

        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            // 256 is WM_KEYDOWN and 13 is the Enter virtual key. ProcessTabKey(true) moves focus
            // forward, as Tab would. The message is still passed to the base method afterward.
            if (m.Msg == 256 && (int)m.WParam == 13)
                // Enter key moves to the next field
                this.ProcessTabKey(true);

            return base.ProcessKeyPreview(ref m);
        }
        #endregion        
    }
}
