/*
 * Binds a user's per-module permission flags to a column of check boxes and loads and stores them
 * through the shared MaintenanceElements dictionary. ExecuteAction receives actions from the host:
 * Fill or Cancel reloads the boxes from MaintenanceElements, Keep writes them back, and New and
 * Edit enable the boxes. After each of these steps, CheckReadAccess applies the rule that no other
 * permission may be set without Read. Any value change marks the work area as updated, and the
 * Select All and Read boxes also drive the other boxes. When RoleID parses above zero, the boxes
 * stay disabled in every state.
 */
using System.Windows.Forms;
using LORLANIX.Utils;
using LORLANIX.Utils.Logging;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    public partial class UserProfileCPI : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        /// <summary>
        /// MaintenanceElements must be assigned before Build, because Build reads
        /// CoreController.CoreControlDetail from it for every input box.
        /// </summary>
        public UserProfileCPI(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();
            MaintenanceElements = maintenanceElements;
            Build();

            // Every box forwards its focus to the host so the host can track the current field.
            mibSelectAll.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibRead.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibNew.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibEdit.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibDelete.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibPurge.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibPrint.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibModifyCharts.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibSetTerminalDigit.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibShowChartLinks.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibClearCPILock.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;

            // Select All and Read get their own value handlers because they change other boxes.
            // The rest only mark the area as updated.
            mibSelectAll.MaintenanceInputValueChanged += mibSelectAll_MaintenanceInputValueChanged;
            mibRead.MaintenanceInputValueChanged += mibRead_MaintenanceInputValueChanged;
            mibNew.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibEdit.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibDelete.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibPurge.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibPrint.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibModifyCharts.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibSetTerminalDigit.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibShowChartLinks.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibClearCPILock.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
        }

        private IMaintenanceElements MaintenanceElements { get; set; }

        /// <summary>
        /// Builds this instance.
        /// </summary>
        void Build()
        {
            // The work area shows only the status bar and hides the progress bar and message view.
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;

            // Build the MaintenanceInputBoxes as check boxes
            mibSelectAll.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibRead.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibNew.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibEdit.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibDelete.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibPurge.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibPrint.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibModifyCharts.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibSetTerminalDigit.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibShowChartLinks.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibClearCPILock.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
        }

        /// <summary>
        /// The requested enable state is overridden when the profile has a RoleID. For example,
        /// RoleID "5" parses to 5, which is above 0, so the boxes stay disabled even in Edit or
        /// New.
        /// </summary>
        void SetControlsRecordState(bool enable)
        {
            if (LORLANIX.Common.cCommonMethods.ParseLong(MaintenanceElements["RoleID"]) > 0)
                enable = false;

            cSetXceedControlsRecordState.Execute(Controls, enable);
        }

        /// <summary>
        /// Keeps Read as a prerequisite for every other permission. When Read is not "1", each
        /// check box except Read and Select All is cleared to "0" and disabled.
        /// </summary>
        private void CheckReadAccess()
        {
            if (mibRead.InputText == "1")
            {
                // Re-enabling happens only while a record is being edited or created and no RoleID
                // is set, which is the same condition under which SetControlsRecordState enables
                // the boxes.
                if ((MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New) && LORLANIX.Common.cCommonMethods.ParseLong(MaintenanceElements["RoleID"]) == 0)
                {
                    foreach (Control control in Controls)
                    {
                        if (control is MaintenanceInputBox && ((MaintenanceInputBox)control).MaintenanceInputProperty.MaintenanceInputDataType == eMaintenanceInputDataType.Check)
                        {
                            ((MaintenanceInputBox)control).EnableControl(true);
                        }
                    }
                }
            }
            else
            {
                foreach (Control control in Controls)
                {
                    if (control is MaintenanceInputBox && ((MaintenanceInputBox)control).MaintenanceInputProperty.MaintenanceInputDataType == eMaintenanceInputDataType.Check)
                    {
                        // Read and Select All stay usable, so the user can turn Read back on.
                        if (control.Name != "mibRead" && control.Name != "mibSelectAll")
                        {
                            ((MaintenanceInputBox)control).InputText = "0";
                            ((MaintenanceInputBox)control).EnableControl(false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Releases this instance by keeping the current values of the controls.
        /// </summary>
        private bool Release()
        {
            // The values are stored, but Release always reports false to ExecuteAction, whatever
            // Keep returns.
            Keep();
            return false;
        }

        /// <summary>
        /// Fills the controls from the maintenance elements and sets their record state.
        /// </summary>
        void Fill()
        {
            // always should clear the controls
            cClearXceedControls.Execute(Controls);

            // Set the initial state of data fields at Fill.
            mibSelectAll.InputText = MaintenanceElements[1.ToString() + "SelectAll"];
            // Keys are built as "ModuleOperation" + "1" + operation, for example
            // "ModuleOperation1Read". Keep must write to exactly the same keys.
            mibRead.InputText = MaintenanceElements["ModuleOperation" + 1.ToString() + "Read"];
            mibNew.InputText = MaintenanceElements["ModuleOperation" + 1.ToString() + "New"];
            mibEdit.InputText = MaintenanceElements["ModuleOperation" + 1.ToString() + "Edit"];
            mibDelete.InputText = MaintenanceElements["ModuleOperation" + 1.ToString() + "Delete"];
            mibPurge.InputText = MaintenanceElements["ModuleOperation" + 1.ToString() + "Purge"];
            mibPrint.InputText = MaintenanceElements["ModuleOperation" + 1.ToString() + "Print"];
            // These four flags use plain keys with no module number.
            mibModifyCharts.InputText = MaintenanceElements["ModifyCharts"];
            mibSetTerminalDigit.InputText = MaintenanceElements["SetChartTerminalDigit"];
            mibShowChartLinks.InputText = MaintenanceElements["ShowChartLinkages"];
            mibClearCPILock.InputText = MaintenanceElements["CanClearCPILock"];

            // The boxes are enabled only when the current record state is Edit or New.
            // CheckReadAccess must run after this step so that Read can still disable the other
            // boxes.
            SetControlsRecordState(MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);
            CheckReadAccess();
            // This is reset after all loading steps, so a freshly filled area starts unmodified
            // even if setting InputText above raised value-change events.
            IsUpdated = false;
        }

        /// <summary>
        /// Puts the list of controls in a state to receive input for a new record.
        /// </summary>
        void New()
        {
            // The boxes are cleared first, so a new record starts from empty inputs rather than
            // from the previous record's flags.
            cClearXceedControls.Execute(Controls);
            SetControlsRecordState(true);
            CheckReadAccess();
        }

        /// <summary>
        /// Puts the list of controls in a state to edit the current record.
        /// </summary>
        void Edit()
        {
            // Unlike New, the current values are left in place and only the enable state and the
            // Read rule are reapplied.
            SetControlsRecordState(true);
            CheckReadAccess();
        }

        /// <summary>
        /// Stores the values of the controls in the maintenance elements.
        /// </summary>
        private bool Keep()
        {
            // Set the values of Maintainable Fields from the state of their respective bound controls.
            MaintenanceElements[1.ToString() + "SelectAll"] = mibSelectAll.InputText;
            // This mirrors the keys used in Fill. Any key changed here must also be changed there,
            // or saved values will not reload.
            MaintenanceElements["ModuleOperation" + 1.ToString() + "Read"] = mibRead.InputText;
            MaintenanceElements["ModuleOperation" + 1.ToString() + "New"] = mibNew.InputText;
            MaintenanceElements["ModuleOperation" + 1.ToString() + "Edit"] = mibEdit.InputText;
            MaintenanceElements["ModuleOperation" + 1.ToString() + "Delete"] = mibDelete.InputText;
            MaintenanceElements["ModuleOperation" + 1.ToString() + "Purge"] = mibPurge.InputText;
            MaintenanceElements["ModuleOperation" + 1.ToString() + "Print"] = mibPrint.InputText;
            MaintenanceElements["ModifyCharts"] = mibModifyCharts.InputText;
            MaintenanceElements["SetChartTerminalDigit"] = mibSetTerminalDigit.InputText;
            MaintenanceElements["ShowChartLinkages"] = mibShowChartLinks.InputText;
            MaintenanceElements["CanClearCPILock"] = mibClearCPILock.InputText;

            // Keep always returns true, and ExecuteAction passes that result back for the Keep
            // action.
            return true;
        }

        /// <summary>
        /// Discards changes by restoring the last set of saved data fields, or discards a new record.
        /// </summary>
        void Cancel()
        {
            // Because Fill reloads from MaintenanceElements, Cancel discards only the edits that
            // have not yet been stored by Keep.
            Fill();
        }

        /// <summary>
        /// Executes the given maintenance action on this work area.
        /// </summary>
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            // Only Release, Keep and Verify return their own result. Fill, New, Edit, Cancel,
            // Print and any unlisted action all reach the final return false.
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
                    // Opens report selection for the current record. It passes the work area
                    // type's LookUpTableName attribute and "User" as arguments.
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "User", null);
                    break;

                case eMaintenanceAction.Verify:
                    return true;
            }
            return false;
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 0x100 is WM_KEYDOWN and 13 is the Enter key code. Pressing Enter moves focus to the
            // next control, as Tab would.
            if (m.Msg == 0x100 && (int)m.WParam == 13)
            {
                this.ProcessTabKey(true);
            }

            // The message is still passed to the base class, so handling Enter here does not
            // consume the key.
            return base.ProcessKeyPreview(ref m);
        }

        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            // Any check box change other than Select All or Read only flags unsaved changes.
            IsUpdated = true;
        }

        void mibSelectAll_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // Checking Select All sets nine boxes to "1", but not Clear CPI Lock. Unchecking
            // Select All leaves the other boxes as they are.
            if (mibSelectAll.InputText == "1")
            {
                mibRead.InputText = "1";
                mibNew.InputText = "1";
                mibEdit.InputText = "1";
                mibDelete.InputText = "1";
                mibPurge.InputText = "1";
                mibPrint.InputText = "1";
                mibModifyCharts.InputText = "1";
                mibSetTerminalDigit.InputText = "1";
                mibShowChartLinks.InputText = "1";
            }
        }   

        void mibRead_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // Runs the Read rule again immediately, so unchecking Read clears and disables the
            // dependent boxes at once.
            CheckReadAccess();
        }
    }
}
