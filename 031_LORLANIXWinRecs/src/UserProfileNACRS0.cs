/*
 * A user control that edits one user's rights for a single module through nine check boxes: Select
 * All, Read, New, Edit, Delete, Purge, Print, Create Submit File and Create Correction File. The
 * host drives it through ExecuteAction. Fill copies the values out of MaintenanceElements, Keep
 * writes them back under the same keys, New and Edit unlock the boxes, and Cancel reloads. Two
 * rules decide which boxes can be used. A RoleID above zero locks every box. An unchecked Read
 * zeros and locks every other right except Select All.
 */
using System.Windows.Forms;

using LORLANIX.Common;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Extended class for the UserControl UserProfileNACRS0.
    /// </summary>
    public partial class UserProfileNACRS0 : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public UserProfileNACRS0(IMaintenanceElements maintenanceElements)
        {
            // InitializeComponent must run first because Build and the event wiring below use the
            // controls it creates. MaintenanceElements must also be set before Build, which reads
            // CoreController from it.
            InitializeComponent();

            MaintenanceElements = maintenanceElements;

            Build();

            // Every box reports focus through the same handler, which forwards the box to
            // OnMaintenanceFieldFocus.
            mibSelectAll.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibRead.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibNew.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibEdit.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibDelete.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibPurge.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibPrint.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibCreateSubmitFile.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibCreateCorrectionFile.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

            // Select All and Read get their own handlers because changing them changes other
            // boxes. The remaining seven only mark the control as updated.
            mibSelectAll.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibSelectAll_MaintenanceInputValueChanged);
            mibRead.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibRead_MaintenanceInputValueChanged);
            mibNew.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibEdit.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibDelete.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibPurge.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibPrint.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibCreateSubmitFile.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibCreateCorrectionFile.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
        }

        private IMaintenanceElements MaintenanceElements { get; set; }

        /// <summary>
        /// Hides the progress bar and message view, shows the status bar, and builds every box as a
        /// Check input. CheckReadAccess acts only on boxes whose property reports the Check type.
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
        }

        /// <summary>
        /// A RoleID that parses above zero overrides the requested state and disables every
        /// control. For example, RoleID "5" gives 5 &gt; 0, so enable becomes false. RoleID "0"
        /// passes the requested state through unchanged.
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
        /// Runs after SetControlsRecordState, so its result is the last word on which rights can be
        /// changed.
        /// </summary>
        private void CheckReadAccess()
        {
            if (mibRead.InputText == "1")
            {
                // Re-enables the boxes only while the record is in Edit or New and RoleID is 0.
                // Otherwise a checked Read leaves the enable states as they already were.
                if (
                    (MaintenanceElements.RecordState == eMaintRecordState.Edit 
                    || MaintenanceElements.RecordState == eMaintRecordState.New)
                    &&
                    cCommonMethods.ParseLong(MaintenanceElements["RoleID"]) == 0
                    )
                {
                    foreach (Control control in Controls)
                    {
                        if (control is MaintenanceInputBox &&
                            ((MaintenanceInputBox)control).MaintenanceInputProperty.MaintenanceInputDataType == eMaintenanceInputDataType.Check)
                        {
                            ((MaintenanceInputBox)control).EnableControl(true);
                        }
                    }
                }
            }
            else
            {
                // Any Read value other than "1", including an empty one after a clear, sets each
                // dependent right to "0" and disables it. Read and Select All stay untouched so
                // the user can still turn Read back on.
                foreach (Control control in Controls)
                {
                    if (control is MaintenanceInputBox &&
                        ((MaintenanceInputBox)control).MaintenanceInputProperty.MaintenanceInputDataType == eMaintenanceInputDataType.Check &&
                        control.Name != "mibRead" &&
                        control.Name != "mibSelectAll"
                        )
                    {
                        ((MaintenanceInputBox)control).InputText = "0";
                        ((MaintenanceInputBox)control).EnableControl(false);
                    }
                }
            }
        }

        /// <summary>
        /// Saves the current values through Keep, but reports false whatever Keep returns.
        /// </summary>
        private bool Release()
        {
            Keep();
            return false;
        }

        /// <summary>
        /// Clears first, so a key missing from MaintenanceElements cannot leave a value from the
        /// previous record in a box.
        /// </summary>
        private void Fill()
        {
            cClearXceedControls.Execute(Controls);

            // The Select All key has no "ModuleOperation" prefix, but every other key does; the
            // Read key, for example, is "ModuleOperation30003Read". Keep writes the same nine
            // keys, so the two lists must change together.
            mibSelectAll.InputText = MaintenanceElements[((long)30003).ToString() + "SelectAll"];
            mibRead.InputText = MaintenanceElements["ModuleOperation" + ((long)30003).ToString() + "Read"];
            mibNew.InputText = MaintenanceElements["ModuleOperation" + ((long)30003).ToString() + "New"];
            mibEdit.InputText = MaintenanceElements["ModuleOperation" + ((long)30003).ToString() + "Edit"];
            mibDelete.InputText = MaintenanceElements["ModuleOperation" + ((long)30003).ToString() + "Delete"];
            mibPurge.InputText = MaintenanceElements["ModuleOperation" + ((long)30003).ToString() + "Purge"];
            mibPrint.InputText = MaintenanceElements["ModuleOperation" + ((long)30003).ToString() + "Print"];
            mibCreateSubmitFile.InputText = MaintenanceElements["ModuleOperation" + ((long)30003).ToString() + "Submit"];
            mibCreateCorrectionFile.InputText = MaintenanceElements["ModuleOperation" + ((long)30003).ToString() + "Correct"];

            // Boxes are enabled only while the record is being edited or created, and
            // SetControlsRecordState can still lock them by RoleID.
            SetControlsRecordState(MaintenanceElements.RecordState == eMaintRecordState.Edit ||
                                    MaintenanceElements.RecordState == eMaintRecordState.New);

            CheckReadAccess();

            // Reset last, after every write to the boxes, so the freshly loaded values count as
            // unchanged.
            IsUpdated = false;
        }

        /// <summary>
        /// As in Edit, read access is checked here, so the rights under the cleared Read stay locked.
        /// </summary>
        private void New()
        {
            // Clearing means a new record starts with no rights carried over from the record shown
            // before.
            cClearXceedControls.Execute(Controls);

            SetControlsRecordState(true);
            CheckReadAccess();
        }

        private void Edit()
        {
            // Values are not reloaded here; the boxes keep what Fill showed, and only their enable
            // state changes.
            SetControlsRecordState(true);

            CheckReadAccess();
        }

        /// <summary>
        /// Mirrors Fill key for key, storing each box's current InputText. It always reports
        /// success.
        /// </summary>
        private bool Keep()
        {
            MaintenanceElements[((long)30003).ToString() + "SelectAll"] = mibSelectAll.InputText;
            MaintenanceElements["ModuleOperation" + ((long)30003).ToString() + "Read"] = mibRead.InputText;
            MaintenanceElements["ModuleOperation" + ((long)30003).ToString() + "New"] = mibNew.InputText;
            MaintenanceElements["ModuleOperation" + ((long)30003).ToString() + "Edit"] = mibEdit.InputText;
            MaintenanceElements["ModuleOperation" + ((long)30003).ToString() + "Delete"] = mibDelete.InputText;
            MaintenanceElements["ModuleOperation" + ((long)30003).ToString() + "Purge"] = mibPurge.InputText;
            MaintenanceElements["ModuleOperation" + ((long)30003).ToString() + "Print"] = mibPrint.InputText;
            MaintenanceElements["ModuleOperation" + ((long)30003).ToString() + "Submit"] = mibCreateSubmitFile.InputText;
            MaintenanceElements["ModuleOperation" + ((long)30003).ToString() + "Correct"] = mibCreateCorrectionFile.InputText;
            
            return true;
        }

        /// <summary>
        /// Throws away unsaved edits by reloading from MaintenanceElements, which still holds
        /// whatever Keep last wrote. Fill also resets IsUpdated.
        /// </summary>
        private void Cancel()
        {
            Fill();
        }

        /// <summary>
        /// Release, Keep and Verify return their own result, and Verify is always true. Fill, New,
        /// Edit, Cancel and Print, and any action not listed, end with false.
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
                    // Opens report selection for the current record, passing the work area's
                    // LookUpTableName attribute and "User".
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "User", null);
                    break;
                case eMaintenanceAction.Verify:
                    return true;
            }

            return false;
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 0x100 is the Windows WM_KEYDOWN message. Pressing Enter moves focus to the next
            // control the way Tab does.
            if (m.Msg == 0x100 && (int)m.WParam == (int)Keys.Enter)
            {
                ProcessTabKey(true);
            }
            // The message still goes on to the base class after the focus move, so Enter is not
            // swallowed.
            return base.ProcessKeyPreview(ref m);
        }

        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            IsUpdated = true;
        }

        private void mibSelectAll_MaintenanceInputValueChanged(string value)
        {
            // Only checking Select All fills in the other rights. Unchecking it leaves them as
            // they are.
            IsUpdated = true;

            if (mibSelectAll.InputText == "1")
            {
                // Read is set first. Its own handler then re-runs CheckReadAccess, which can
                // unlock the remaining boxes.
                mibRead.InputText = "1";
                mibNew.InputText = "1";
                mibEdit.InputText = "1";
                mibDelete.InputText = "1";
                mibPurge.InputText = "1";
                mibPrint.InputText = "1";
                mibCreateSubmitFile.InputText = "1";
                mibCreateCorrectionFile.InputText = "1";
            }
        }

        private void mibRead_MaintenanceInputValueChanged(string value)
        {
            // Re-checks access at once, so unchecking Read zeros and locks the dependent rights
            // before the user can change them.
            IsUpdated = true;

            CheckReadAccess();
        }
    }
}
