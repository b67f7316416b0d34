/*
 * Edits a user's DAD-module permission flags, one check box per right, against the key/value store
 * in MaintenanceElements. The host drives it through ExecuteAction: Fill copies store values into
 * the boxes, New and Edit enable them, Keep copies box values back, and Cancel reloads. Two gates
 * decide which boxes can be edited: a positive RoleID disables every box, and an unchecked Read
 * box clears and disables every other right except Select All. Any value change sets IsUpdated.
 * Checking Select All sets all the other rights to "1".
 */
using System.Windows.Forms;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    public partial class UserProfileDAD : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        #region Constructors

        /// <summary>
        /// The host supplies the shared element store; this control reads and writes it directly
        /// rather than holding its own copy of the values.
        /// </summary>
        public UserProfileDAD(IMaintenanceElements maintenanceElements)
        {
            // Must run first, because every box field is null until the designer code creates it.
            InitializeComponent();

            // Assigned before Build, which reads CoreController from this store.
            MaintenanceElements = maintenanceElements;
            // Handlers are attached only after Build has configured every box.
            Build();
            // Every box reports focus to the host the same way, so the host can track the field in
            // focus.
            mibSelectAll.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibRead.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibNew.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibEdit.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibDelete.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibPurge.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibPrint.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibCreateSubmitFile.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibCreateCorrectionFile.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibRecordProfile.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibRecordClone.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibAutoCalcGrouper.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibShowCompleteMessage.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibCreateDADInstitutionFile.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibCreateDADSeparationFile.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibImportDADCIHIErrorFile.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibReSetSubmissions.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibEditHistorical.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

            // Select All and Read have their own handlers because they change other boxes; every
            // other box only marks the control as updated.
            mibSelectAll.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibSelectAll_MaintenanceInputValueChanged);
            mibRead.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibRead_MaintenanceInputValueChanged);
            mibNew.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibEdit.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibDelete.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibPurge.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibPrint.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibCreateSubmitFile.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibCreateCorrectionFile.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibRecordProfile.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibRecordClone.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibAutoCalcGrouper.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibShowCompleteMessage.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibCreateDADInstitutionFile.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibCreateDADSeparationFile.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibImportDADCIHIErrorFile.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibReSetSubmissions.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibEditHistorical.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The store shared by loading, saving, the RoleID gate, the record-state checks and the
        /// Print report call.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }

        #endregion

        #region Methods/Build

        /// <summary>
        /// Shows only the status bar, then builds all eighteen boxes with the Check data type.
        /// </summary>
        private void Build()
        {
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;

            // CheckReadAccess finds boxes by this Check type, so a box built with another type
            // would be skipped by the Read gate.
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
            mibAutoCalcGrouper.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibShowCompleteMessage.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibCreateDADInstitutionFile.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibCreateDADSeparationFile.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibImportDADCIHIErrorFile.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibReSetSubmissions.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibEditHistorical.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
        }

        /// <summary>
        /// Applies the record-state enable flag to all controls, but a role assignment takes
        /// precedence over it.
        /// </summary>
        private void SetControlsRecordState(bool enable)
        {
            // With a RoleID such as "5", the boxes stay disabled even while the record is being
            // edited.
            if (LORLANIX.Common.cCommonMethods.ParseLong(MaintenanceElements["RoleID"]) > 0)
            {
                enable = false;
            }

            cSetXceedControlsRecordState.Execute(Controls, enable);
        }

        /// <summary>
        /// Applies the Read gate. Read is checked only when its text is exactly "1"; any other
        /// text, including empty, counts as unchecked.
        /// </summary>
        private void CheckReadAccess()
        {
            if (mibRead.InputText == "1")
            {
                // Boxes are re-enabled only while editing or creating and with no role assigned.
                // If Read is "1" but the record is only being viewed, the enabled state set
                // earlier is left as it is.
                if ((MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New) &&
                    LORLANIX.Common.cCommonMethods.ParseLong(MaintenanceElements["RoleID"]) == 0)
                {
                    foreach (Control control in Controls)
                    {
                        // The cast to MaintenanceInputBox and the Check test limit this loop to
                        // the permission boxes, so the labels are untouched.
                        if (control is MaintenanceInputBox && ((MaintenanceInputBox)control).MaintenanceInputProperty.MaintenanceInputDataType == eMaintenanceInputDataType.Check)
                        {
                            ((MaintenanceInputBox)control).EnableControl(true);
                        }
                    }
                }
            }
            else
            {
                // With Read unchecked, every other right except Select All is reset to "0" and
                // locked, so a user cannot hold a right without Read.
                foreach (Control control in Controls)
                {
                    // Read is skipped so it stays editable and can be checked again; Select All is
                    // skipped so it keeps its own value.
                    if (control is MaintenanceInputBox && ((MaintenanceInputBox)control).MaintenanceInputProperty.MaintenanceInputDataType == eMaintenanceInputDataType.Check &&
                        control.Name != "mibRead" && control.Name != "mibSelectAll")
                    {
                        ((MaintenanceInputBox)control).InputText = "0";
                        ((MaintenanceInputBox)control).EnableControl(false);
                    }
                }
            }
        }

        #endregion

        #region Methods/Database

        /// <summary>
        /// Saves the box values into the store through Keep, then reports false to the host
        /// whatever Keep returned.
        /// </summary>
        private bool Release()
        {
            Keep();

            return false;
        }

        /// <summary>
        /// Loads the store into the boxes, then applies the two gates.
        /// </summary>
        private void Fill()
        {
            // The clear routine runs before loading so that no value from a previous record stays
            // in a box.
            cClearXceedControls.Execute(Controls);

            // Select All uses a key without the module-operation prefix; 10000.ToString() +
            // "SelectAll" gives "10000SelectAll".
            mibSelectAll.InputText = MaintenanceElements[10000.ToString() + "SelectAll"];
            // The first eight rights share a key pattern: "ModuleOperation" + "10000" + "Read"
            // gives "ModuleOperation10000Read". Keep writes these same keys, so both methods must
            // change together.
            mibRead.InputText = MaintenanceElements["ModuleOperation" + 10000.ToString() + "Read"];
            mibNew.InputText = MaintenanceElements["ModuleOperation" + 10000.ToString() + "New"];
            mibEdit.InputText = MaintenanceElements["ModuleOperation" + 10000.ToString() + "Edit"];
            mibDelete.InputText = MaintenanceElements["ModuleOperation" + 10000.ToString() + "Delete"];
            mibPurge.InputText = MaintenanceElements["ModuleOperation" + 10000.ToString() + "Purge"];
            mibPrint.InputText = MaintenanceElements["ModuleOperation" + 10000.ToString() + "Print"];
            mibCreateSubmitFile.InputText = MaintenanceElements["ModuleOperation" + 10000.ToString() + "Submit"];
            mibCreateCorrectionFile.InputText = MaintenanceElements["ModuleOperation" + 10000.ToString() + "Correct"];
            // The remaining rights use fixed DAD keys that Keep also writes back in the same form.
            mibRecordProfile.InputText = MaintenanceElements["RecordProfileDAD"];
            mibRecordClone.InputText = MaintenanceElements["RecordCloneDAD"];
            mibAutoCalcGrouper.InputText = MaintenanceElements["FlyCalcGrouper"];
            mibShowCompleteMessage.InputText = MaintenanceElements["ShowCompleteDAD"];
            mibCreateDADInstitutionFile.InputText = MaintenanceElements["DADInstFile"];
            mibCreateDADSeparationFile.InputText = MaintenanceElements["DADSepFile"];
            mibImportDADCIHIErrorFile.InputText = MaintenanceElements["ImportDADErrors"];
            mibReSetSubmissions.InputText = MaintenanceElements["CanReSetDAD"];
            mibEditHistorical.InputText = MaintenanceElements["EditHistoricalDAD"];

            // Boxes are enabled only in the Edit or New states, and the role gate may still turn
            // that off.
            SetControlsRecordState(MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);
            // Runs after the record-state pass, so the Read gate has the final say on which boxes
            // are enabled.
            CheckReadAccess();

            // Reset last, so any change flags raised while the boxes were loaded and gated do not
            // count as user edits.
            IsUpdated = false;
        }

        /// <summary>
        /// Starts a new profile with cleared boxes rather than values taken from the store.
        /// </summary>
        private void New()
        {
            cClearXceedControls.Execute(Controls);
            // All boxes start cleared and enabled, unless a role locks them; the read check then
            // locks the rights under the empty Read.
            SetControlsRecordState(true);
            // A cleared Read box is not "1", so this call zeroes and locks every other right until
            // Read is checked.
            CheckReadAccess();
        }

        /// <summary>
        /// Unlike New, it does not clear the boxes, so the values loaded by Fill remain and only
        /// their enabled state changes.
        /// </summary>
        private void Edit()
        {
            SetControlsRecordState(true);
            CheckReadAccess();
        }

        /// <summary>
        /// The reverse of Fill: it writes each box's text to the same key that Fill read, always
        /// returning true. A key added to Fill without a matching line here would be shown but
        /// never saved.
        /// </summary>
        private bool Keep()
        {
            MaintenanceElements[10000.ToString() + "SelectAll"] = mibSelectAll.InputText;
            MaintenanceElements["ModuleOperation" + 10000.ToString() + "Read"] = mibRead.InputText;
            MaintenanceElements["ModuleOperation" + 10000.ToString() + "New"] = mibNew.InputText;
            MaintenanceElements["ModuleOperation" + 10000.ToString() + "Edit"] = mibEdit.InputText;
            MaintenanceElements["ModuleOperation" + 10000.ToString() + "Delete"] = mibDelete.InputText;
            MaintenanceElements["ModuleOperation" + 10000.ToString() + "Purge"] = mibPurge.InputText;
            MaintenanceElements["ModuleOperation" + 10000.ToString() + "Print"] = mibPrint.InputText;
            MaintenanceElements["ModuleOperation" + 10000.ToString() + "Submit"] = mibCreateSubmitFile.InputText;
            MaintenanceElements["ModuleOperation" + 10000.ToString() + "Correct"] = mibCreateCorrectionFile.InputText;
            MaintenanceElements["RecordProfileDAD"] = mibRecordProfile.InputText;
            MaintenanceElements["RecordCloneDAD"] = mibRecordClone.InputText;
            MaintenanceElements["FlyCalcGrouper"] = mibAutoCalcGrouper.InputText;
            MaintenanceElements["ShowCompleteDAD"] = mibShowCompleteMessage.InputText;
            MaintenanceElements["DADInstFile"] = mibCreateDADInstitutionFile.InputText;
            MaintenanceElements["DADSepFile"] = mibCreateDADSeparationFile.InputText;
            MaintenanceElements["ImportDADErrors"] = mibImportDADCIHIErrorFile.InputText;
            MaintenanceElements["CanReSetDAD"] = mibReSetSubmissions.InputText;
            MaintenanceElements["EditHistoricalDAD"] = mibEditHistorical.InputText;

            return true;
        }

        /// <summary>
        /// Reloads from the store, which discards box changes that Keep has not yet written.
        /// </summary>
        private void Cancel()
        {
            Fill();
        }

        /// <summary>
        /// Dispatches host actions. Release and Keep return their own results, Verify always
        /// passes, and every other action returns false once it has run.
        /// </summary>
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            switch (maintenanceAction)
            {
                case eMaintenanceAction.Release: return Release();
                case eMaintenanceAction.Fill: Fill(); break;
                case eMaintenanceAction.New: New(); break;
                case eMaintenanceAction.Edit: Edit(); break;
                case eMaintenanceAction.Keep: return Keep();
                case eMaintenanceAction.Cancel: Cancel(); break;
                case eMaintenanceAction.Print:
                    // Print opens report selection for the current record, passing the work area's
                    // LookUpTableName attribute and the "User" context.
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "User", null);
                    break;
                case eMaintenanceAction.Verify: return true;
            }

            return false;
        }

        #endregion

        #region Events

        /// <summary>
        /// Makes Enter act like Tab inside the control.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 256 is the Win32 WM_KEYDOWN message and 13 the Enter virtual key; on that key focus
            // moves to the next control.
            if (m.Msg == 256 && (int)m.WParam == 13)
            {
                this.ProcessTabKey(true);
            }

            // The message is still passed to the base class after the focus move, so normal key
            // handling continues.
            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// Forwards the focused box to the host's field-focus handling.
        /// </summary>
        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        /// <summary>
        /// Shared by every right except Select All and Read; it only records that the profile has
        /// unsaved changes.
        /// </summary>
        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            IsUpdated = true;
        }

        /// <summary>
        /// Only checking Select All cascades, setting all seventeen other rights to "1". Unchecking
        /// it leaves the other boxes as they are.
        /// </summary>
        private void mibSelectAll_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;

            // The cascade includes Read, so checking Select All also grants the Read access that
            // the other rights depend on.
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
                mibAutoCalcGrouper.InputText = "1";
                mibShowCompleteMessage.InputText = "1";
                mibCreateDADInstitutionFile.InputText = "1";
                mibCreateDADSeparationFile.InputText = "1";
                mibImportDADCIHIErrorFile.InputText = "1";
                mibReSetSubmissions.InputText = "1";
                mibEditHistorical.InputText = "1";
            }
        }

        /// <summary>
        /// Rechecks the Read gate on every change, so unchecking Read immediately zeroes and locks
        /// the other rights, while checking it re-enables them if the record is editable and no
        /// role is set.
        /// </summary>
        private void mibRead_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            CheckReadAccess();
        }

        #endregion
    }
}
