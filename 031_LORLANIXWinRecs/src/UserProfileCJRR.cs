/*
 * Shows and edits a set of check-box permissions held in a string-keyed `MaintenanceElements`
 * store, driven by a host that calls `ExecuteAction` with maintenance actions. `Fill` copies
 * stored values into the boxes, `Keep` writes them back, and `New`, `Edit` and `Cancel` change
 * editability or reload. A box is editable only in Edit or New state with no RoleID above zero.
 * The Read box gates every other permission box, and Select All can tick them all at once. Every
 * value-changed handler sets `IsUpdated`, and `Fill` clears it after loading.
 */
using System.Windows.Forms;
using LORLANIX.Common;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    public partial class UserProfileCJRR : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        /// <summary>
        /// The order matters: `InitializeComponent` creates the boxes and `MaintenanceElements`
        /// must be assigned before `Build`, because `Build` configures those boxes through
        /// `MaintenanceElements.CoreController`. Focus and value-changed events are subscribed only
        /// after `Build` has run.
        /// </summary>
        public UserProfileCJRR(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();
            MaintenanceElements = maintenanceElements;
            Build();
            mibSelectAll.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibRead.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibNew.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibEdit.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibDelete.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibPurge.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibPrint.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibCreateSubmitFile.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibCreateCorrectionFile.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibRecordProfile.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibRecordClone.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibShowCompleteMessage.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibReSetSubmission.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            mibEditHistorical.MaintenanceInputFocus += MaintenanceInputFocus_EventHandler;
            // Select All and Read get their own handlers, because changing either one affects the
            // other boxes. Every other box only marks the control as updated.
            mibSelectAll.MaintenanceInputValueChanged += mibSelectAll_MaintenanceInputValueChanged;
            mibRead.MaintenanceInputValueChanged += mibRead_MaintenanceInputValueChanged; 
            mibNew.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibEdit.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibDelete.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibPurge.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibPrint.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibCreateSubmitFile.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibCreateCorrectionFile.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibRecordProfile.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibRecordClone.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibShowCompleteMessage.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibReSetSubmission.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
            mibEditHistorical.MaintenanceInputValueChanged += MaintenanceInputValueChanged_EventHandler;
        }
        /// <summary>
        /// The string-keyed store read by `Fill` and written by `Keep`; it also supplies
        /// `RecordState`, `RecordID`, `CoreController` and the RoleID entry.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }
        /// <summary>
        /// Hides the progress bar and message view, shows the status bar, and builds every box as a
        /// Check-type input. `CheckReadAccess` picks the boxes to enable or clear by testing for
        /// this Check data type.
        /// </summary>
        private void Build()
        {
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;
            mibSelectAll.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibRead.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibNew.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibEdit.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibDelete.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibPurge.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibPrint.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibCreateSubmitFile.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibCreateCorrectionFile.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibRecordProfile.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibRecordClone.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibShowCompleteMessage.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibReSetSubmission.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibEditHistorical.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
        }
        /// <summary>
        /// A RoleID above zero forces read-only whatever the caller asks. For example, RoleID "5"
        /// parses to 5, which is greater than 0, so `enable` becomes false even during Edit.
        /// </summary>
        private void SetControlsRecordState(bool enable)
        {
            if (cCommonMethods.ParseLong(MaintenanceElements["RoleID"]) > 0)
            {
                enable = false;
            }
            cSetXceedControlsRecordState.Execute(Controls, enable);

        }

        /// <summary>
        /// Applies the Read rule. With Read at "1" in Edit or New state and RoleID 0, every Check
        /// box is re-enabled, undoing any earlier disable. With Read at "1" in any other state,
        /// nothing changes. With Read not "1", including an empty value, every other permission box
        /// is cleared to "0" and disabled.
        /// </summary>
        private void CheckReadAccess()
        {
            // Determine if Read is checked
            if (mibRead.InputText == "1")
            {
                // If we have an edit window from a security role don't allow editting on these checkboxes
                if ((MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New) &&
                    (cCommonMethods.ParseLong(MaintenanceElements["RoleID"]) == 0))
                {
                    // Allow the checkboxes to be editted
                    foreach (Control control in Controls)
                    {
                        // Every box on this control was built as Check in `Build`, so this loop
                        // covers all of them, Read and Select All included.
                        if ((control is MaintenanceInputBox) && ((MaintenanceInputBox)control).MaintenanceInputProperty.MaintenanceInputDataType == eMaintenanceInputDataType.Check)
                        {
                            ((MaintenanceInputBox)control).EnableControl(true);
                        }
                    }    
                }
            }
            else
            {
                // We don't have read access so clear and disable all other checkboxes
                foreach (Control control in Controls)
                {
                    // Controls are excluded by their designer `Name` strings, so renaming either
                    // control in the designer requires changing these literals.
                    if ((control is MaintenanceInputBox) && (((MaintenanceInputBox)control).MaintenanceInputProperty.MaintenanceInputDataType == eMaintenanceInputDataType.Check) &&
                        control.Name != "mibRead" && control.Name != "mibSelectAll"
                        )
                    {
                        ((MaintenanceInputBox)control).InputText = "0";
                        ((MaintenanceInputBox)control).EnableControl(false);
                    }
                }
            }
        }
        /// <summary>
        /// Saves the box values into the store through `Keep`, but always reports false to the
        /// host.
        /// </summary>
        private bool Release()
        {
            Keep();
            return false;
        }
        /// <summary>
        /// Clears the boxes, then loads each one from the store. Only after loading are editability
        /// and the Read rule applied, so `CheckReadAccess` can override loaded values with "0" when
        /// Read is not "1". `IsUpdated` is reset last, so the screen counts as unchanged once
        /// loading and these adjustments are done.
        /// </summary>
        private void Fill()
        {
            // Clear the form
            cClearXceedControls.Execute(Controls);

            // Fill the form
            mibSelectAll.InputText = MaintenanceElements["40000SelectAll"];
            // Keys are built by joining a prefix, a module code and an operation name. For
            // example, "ModuleOperation" + "40000" + "Read" gives "ModuleOperation40000Read".
            mibRead.InputText = MaintenanceElements["ModuleOperation" + "40000" + "Read"];
            mibNew.InputText = MaintenanceElements["ModuleOperation" + "40000" + "New"];
            mibEdit.InputText = MaintenanceElements["ModuleOperation" + "40000" + "Edit"];
            mibDelete.InputText = MaintenanceElements["ModuleOperation" + "40000" + "Delete"];
            mibPurge.InputText = MaintenanceElements["ModuleOperation" + "40000" + "Purge"];
            mibPrint.InputText = MaintenanceElements["ModuleOperation" + "40000" + "Print"];
            mibCreateSubmitFile.InputText = MaintenanceElements["ModuleOperation" + "40000" + "Submit"];
            mibCreateCorrectionFile.InputText = MaintenanceElements["ModuleOperation" + "40000" + "Correct"];
            mibRecordProfile.InputText = MaintenanceElements["RecordProfileCJRR"];
            mibRecordClone.InputText = MaintenanceElements["RecordCloneCJRR"];
            mibShowCompleteMessage.InputText = MaintenanceElements["ShowCompleteCJRR"];
            mibReSetSubmission.InputText = MaintenanceElements["CanReSetCJRR"];
            mibEditHistorical.InputText = MaintenanceElements["EditHistoricalCJRR"];
            // Set the user control's editability.
            SetControlsRecordState(MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);
            // Check read status
            CheckReadAccess();
            IsUpdated = false;

        }
        /// <summary>
        /// Clears the boxes and enables them, subject to the RoleID rule. `CheckReadAccess` then
        /// disables all but Read and Select All unless Read holds "1".
        /// </summary>
        private void New()
        {
            // Clear the form
            cClearXceedControls.Execute(Controls);
            SetControlsRecordState(true);
            CheckReadAccess();
        }
        /// <summary>
        /// Keeps the current values and only makes the boxes editable, again subject to RoleID and
        /// the Read rule.
        /// </summary>
        private void Edit()
        {
            SetControlsRecordState(true);
            CheckReadAccess();
        }
        /// <summary>
        /// Select All is written under two keys: "40000SelectAll", which `Fill` reads, and
        /// "ModuleOperation40000Select All" with a space. Each operation box is written under both
        /// the 40000 and 50000 codes from the same box, so this screen always gives both codes
        /// identical values. `Fill` reads back only the 40000 keys.
        /// </summary>
        private bool Keep()
        {
            MaintenanceElements["40000" + "SelectAll"] = mibSelectAll.InputText;
            MaintenanceElements["ModuleOperation" + "40000" + "Select All"] = mibSelectAll.InputText;
            MaintenanceElements["ModuleOperation" + "40000" + "Read"] = mibRead.InputText;
            MaintenanceElements["ModuleOperation" + "40000" + "New"] = mibNew.InputText;
            MaintenanceElements["ModuleOperation" + "40000" + "Edit"] = mibEdit.InputText;
            MaintenanceElements["ModuleOperation" + "40000" + "Delete"] = mibDelete.InputText;
            MaintenanceElements["ModuleOperation" + "40000" + "Purge"] = mibPurge.InputText;
            MaintenanceElements["ModuleOperation" + "40000" + "Print"] = mibPrint.InputText;
            MaintenanceElements["ModuleOperation" + "40000" + "Submit"] = mibCreateSubmitFile.InputText;
            MaintenanceElements["ModuleOperation" + "40000" + "Correct"] = mibCreateCorrectionFile.InputText;
            MaintenanceElements["ModuleOperation" + "50000" + "Read"] = mibRead.InputText;
            MaintenanceElements["ModuleOperation" + "50000" + "New"] = mibNew.InputText;
            MaintenanceElements["ModuleOperation" + "50000" + "Edit"] = mibEdit.InputText;
            MaintenanceElements["ModuleOperation" + "50000" + "Delete"] = mibDelete.InputText;
            MaintenanceElements["ModuleOperation" + "50000" + "Purge"] = mibPurge.InputText;
            MaintenanceElements["ModuleOperation" + "50000" + "Print"] = mibPrint.InputText;
            MaintenanceElements["ModuleOperation" + "50000" + "Submit"] = mibCreateSubmitFile.InputText;
            MaintenanceElements["ModuleOperation" + "50000" + "Correct"] = mibCreateCorrectionFile.InputText;
            MaintenanceElements["RecordProfileCJRR"] = mibRecordProfile.InputText;
            MaintenanceElements["RecordCloneCJRR"] = mibRecordClone.InputText;
            MaintenanceElements["ShowCompleteCJRR"] = mibShowCompleteMessage.InputText;
            MaintenanceElements["CanReSetCJRR"] = mibReSetSubmission.InputText;
            MaintenanceElements["EditHistoricalCJRR"] = mibEditHistorical.InputText;
            return true; // Successfully Saved
        }
        /// <summary>
        /// Discards edits by reloading from the store. This works because the store changes only
        /// when `Keep` runs.
        /// </summary>
        private void Cancel()
        {
            // Clear the form
            Fill();
        }


        /// <summary>
        /// Only Release, Keep and Verify return a result, and Verify always returns true. Fill,
        /// New, Edit, Cancel, Print and any action not listed fall through and return false.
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
                    // Opens report selection for the current `RecordID`, passing the
                    // "LookUpTableName" attribute of this work area type and the literal "User".
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "User", null);
                    break;
                case eMaintenanceAction.Verify:
                    return true;
            }
            return false;
        }
        // Capture the enter key
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 0x100 is WM_KEYDOWN and 13 is the Enter virtual-key code, so Enter moves focus
            // forward as Tab would. `WParam` is cast through long because `IntPtr` is 64-bit in a
            // 64-bit process. The base call still runs, so the key continues through normal
            // preview processing.
            if (m.Msg == 0x100 && (int)(long)m.WParam == 13)
            {
                ProcessTabKey(true);
            }
            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// Forwards focus on any box to the base class notification, for the host to act on.
        /// </summary>
        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }
        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            IsUpdated = true;
        }
        /// <summary>
        /// Only ticking Select All sets every box to "1". Unticking it leaves the other boxes as
        /// they are.
        /// </summary>
        private void mibSelectAll_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            // If we select all then we need to set all the fields to 1
            if (mibSelectAll.InputText == "1")
            {
                mibRead.InputText = "1";
                mibNew.InputText = "1";
                mibEdit.InputText = "1";
                mibDelete.InputText = "1";
                mibPurge.InputText = "1";
                mibPrint.InputText = "1";
                mibCreateSubmitFile.InputText = "1";
                mibCreateCorrectionFile.InputText = "1";
                mibRecordProfile.InputText = "1";
                mibRecordClone.InputText = "1";
                mibShowCompleteMessage.InputText = "1";
                mibReSetSubmission.InputText = "1";
                mibEditHistorical.InputText = "1";
            }
        }

        /// <summary>
        /// Re-running the Read rule on every change means unticking Read immediately clears and
        /// disables the other permission boxes, and ticking it again re-enables them in Edit or New
        /// state.
        /// </summary>
        private void mibRead_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            CheckReadAccess();
        }
    }
}
