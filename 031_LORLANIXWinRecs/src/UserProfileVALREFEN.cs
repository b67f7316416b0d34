/*
 * Shows a user's access settings as a column of check boxes and moves them between those boxes and
 * a shared, string-keyed MaintenanceElements store. The constructor creates the designer controls,
 * builds each box as a Check input and wires its focus and value-change events. After that, the
 * host drives the control through ExecuteAction. Fill reads the stored values into the boxes, and
 * Keep writes them back, copying the operation boxes into several numbered key sets and zeroing
 * any set whose Use box is off. SetControlsRecordState and CheckReadAccess together decide which
 * boxes can be edited, using the record state, the stored RoleID and the Read box.
 */
using System.Windows.Forms;
using Xceed.Grid;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.WinRecs;
using LORLANIX.Utils.Logging;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    public partial class UserProfileVALREFEN : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        #region Constructors
        /// <summary>
        /// The order matters. InitializeComponent creates the boxes. MaintenanceElements must be
        /// set before Build reads its CoreController. Build then gives each box the Check property
        /// that CheckReadAccess later reads on every box.
        /// </summary>
        public UserProfileVALREFEN(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();

            MaintenanceElements = maintenanceElements;
            Build();

            // All fifteen boxes report focus through the same handler, which passes the box on to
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
            mibShowCompleteMessage.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibReSetSubmissions.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibUseInterim.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibUsePost.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibUseFollow.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibEditHistorical.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

            // SelectAll and Read get their own handlers because they change other boxes or their
            // enabled state. The other thirteen boxes only mark the control as updated.
            mibSelectAll.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibSelectAll_MaintenanceInputValueChanged);
            mibRead.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibRead_MaintenanceInputValueChanged);
            mibNew.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibEdit.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibDelete.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibPurge.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibPrint.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibCreateSubmitFile.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibCreateCorrectionFile.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibReSetSubmissions.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibShowCompleteMessage.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibUseInterim.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibUsePost.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibUseFollow.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibEditHistorical.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// Set once by the constructor. Every load, store, role check and print call in this class
        /// goes through it, so it must be assigned before Build runs.
        /// </summary>
        IMaintenanceElements MaintenanceElements { get; set; }
        #endregion Properties

        #region Build, Set, Check Controls
        /// <summary>
        /// Hides the progress bar and message view and shows the status bar. It then builds all
        /// fifteen boxes against the core controller's detail with a Check data type, replacing the
        /// null MaintenanceInputProperty the designer assigns.
        /// </summary>
        private void Build()
        {
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;
            mibSelectAll.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibRead.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibNew.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibEdit.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibDelete.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibPurge.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibPrint.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibCreateSubmitFile.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibCreateCorrectionFile.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibShowCompleteMessage.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibReSetSubmissions.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibUseInterim.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibUsePost.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibUseFollow.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibEditHistorical.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
        }

        /// <summary>
        /// Turns every control in this.Controls on or off through cSetXceedControlsRecordState. A
        /// stored RoleID above zero forces them off whatever the caller asks.
        /// </summary>
        private void SetControlsRecordState(bool enable)
        {
            // Example: RoleID "3" parses to 3, so even Edit or New leaves the boxes disabled. A
            // RoleID that parses to 0 keeps the caller's value.
            if (cCommonMethods.ParseLong(MaintenanceElements["RoleID"]) > 0)
            {
                enable = false;
            }

            cSetXceedControlsRecordState.Execute(this.Controls, enable);
        }

        /// <summary>
        /// Applies the rule that the Read box gates every other permission. It runs after
        /// SetControlsRecordState in Fill, New and Edit, and again whenever Read changes, so it has
        /// the last say on which Check boxes are enabled.
        /// </summary>
        private void CheckReadAccess()
        {
            // Only the exact text "1" counts as checked. "0", an empty string or any other text
            // takes the else branch.
            if (mibRead.InputText == "1")
            {
                // With Read checked, the Check boxes are re-enabled only while the record is in
                // Edit or New and RoleID parses to 0. In any other state this branch changes
                // nothing, and the enabled state set earlier stands.
                if ((MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New) &&
                    cCommonMethods.ParseLong(MaintenanceElements["RoleID"]) == 0)
                {
                    foreach (Control control in this.Controls)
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
                // With Read unchecked, every Check box except Read and SelectAll is set to "0" and
                // disabled, so no operation stays granted without read access. Example: Edit "1"
                // with Read switched to "0" leaves Edit at "0" and disabled. The exclusion matches
                // on the Name strings, so renaming either box changes which boxes get cleared.
                foreach (Control control in this.Controls)
                {
                    if (control is MaintenanceInputBox &&
                        ((MaintenanceInputBox)control).MaintenanceInputProperty.MaintenanceInputDataType == eMaintenanceInputDataType.Check &&
                        control.Name != "mibRead" && control.Name != "mibSelectAll")
                    {
                        ((MaintenanceInputBox)control).InputText = "0";
                        ((MaintenanceInputBox)control).EnableControl(false);
                    }
                }
            }
        }

        /// <summary>
        /// Stores the current box values through Keep, then always returns false; ExecuteAction
        /// passes this back unchanged for a Release action.
        /// </summary>
        bool Release()
        {
            Keep();
            return false;
        }

        /// <summary>
        /// Clears every control, then loads each box from its key. The keys are built by string
        /// concatenation: 100000 + "SelectAll" gives "100000SelectAll", and "ModuleOperation" +
        /// 100000 + "Read" gives "ModuleOperation100000Read". Only the 100000 operation keys are
        /// read back, even though Keep writes several numbered sets.
        /// </summary>
        void Fill()
        {
            cClearXceedControls.Execute(this.Controls);

            mibSelectAll.InputText = MaintenanceElements[100000 + "SelectAll"];
            mibRead.InputText = MaintenanceElements["ModuleOperation" + 100000 + "Read"];
            mibNew.InputText = MaintenanceElements["ModuleOperation" + 100000 + "New"];
            mibEdit.InputText = MaintenanceElements["ModuleOperation" + 100000 + "Edit"];
            mibDelete.InputText = MaintenanceElements["ModuleOperation" + 100000 + "Delete"];
            mibPurge.InputText = MaintenanceElements["ModuleOperation" + 100000 + "Purge"];
            mibPrint.InputText = MaintenanceElements["ModuleOperation" + 100000 + "Print"];
            mibCreateSubmitFile.InputText = MaintenanceElements["ModuleOperation" + 100000 + "Submit"];
            mibCreateCorrectionFile.InputText = MaintenanceElements["ModuleOperation" + 100000 + "Correct"];
            mibShowCompleteMessage.InputText = MaintenanceElements["ShowCompleteVALREFEN"];
            mibReSetSubmissions.InputText = MaintenanceElements["CanReSetVALREFEN"];
            mibUseInterim.InputText = MaintenanceElements["UseInterimVALREFEN"];
            mibUsePost.InputText = MaintenanceElements["UsePostVALREFEN"];
            mibUseFollow.InputText = MaintenanceElements["UseFollowVALREFEN"];
            mibEditHistorical.InputText = MaintenanceElements["EditHistoricalVALREFEN"];

            // Boxes are enabled only when the record state is Edit or New. The RoleID rule and the
            // Read rule can still turn them off afterwards.
            SetControlsRecordState((MaintenanceElements.RecordState == eMaintRecordState.Edit
                || MaintenanceElements.RecordState == eMaintRecordState.New));

            // Runs after SetControlsRecordState so that an unchecked Read can zero and disable
            // boxes that were just enabled.
            CheckReadAccess();
            // Cleared last, after every box has been loaded and adjusted, so the freshly filled
            // view starts out unchanged.
            IsUpdated = false;

        }

        /// <summary>
        /// Clears every box and asks for enabled controls, still subject to the RoleID and Read
        /// rules. Unlike Fill, it leaves IsUpdated as it is.
        /// </summary>
        void New()
        {
            cClearXceedControls.Execute(this.Controls);
            SetControlsRecordState(true);
            CheckReadAccess();
        }
        /// <summary>
        /// Keeps the loaded values and only re-applies the enable rules. A user with RoleID 0 and
        /// Read checked therefore gets editable boxes.
        /// </summary>
        void Edit()
        {
            SetControlsRecordState(true);
            CheckReadAccess();
        }

        /// <summary>
        /// Writes every box back into MaintenanceElements and always returns true. The eight
        /// operation boxes feed up to five numbered key sets: 100000 and 100001 always copy them.
        /// 100002, 100003 and 100004 copy them only when their Use box is "1" and are otherwise set
        /// to "0".
        /// </summary>
        bool Keep()
        {
            // Update the MaintenanceElements (could be optimized to only populate rows where the data is changed)

            MaintenanceElements[100000 + "SelectAll"] = mibSelectAll.InputText;
            MaintenanceElements["ModuleOperation" + 100000 + "Read"] = mibRead.InputText;
            MaintenanceElements["ModuleOperation" + 100000 + "New"] = mibNew.InputText;
            MaintenanceElements["ModuleOperation" + 100000 + "Edit"] = mibEdit.InputText;
            MaintenanceElements["ModuleOperation" + 100000 + "Delete"] = mibDelete.InputText;
            MaintenanceElements["ModuleOperation" + 100000 + "Purge"] = mibPurge.InputText;
            MaintenanceElements["ModuleOperation" + 100000 + "Print"] = mibPrint.InputText;
            MaintenanceElements["ModuleOperation" + 100000 + "Submit"] = mibCreateSubmitFile.InputText;
            MaintenanceElements["ModuleOperation" + 100000 + "Correct"] = mibCreateCorrectionFile.InputText;

            // Note: Prior mappings were incorrect due to types Intake 100000, complete(1) 100001 and follow-up 100002 in wrong order.
            // This code has to handle legacy mappings also.
            MaintenanceElements["ModuleOperation" + 100001 + "Read"] = mibRead.InputText;
            MaintenanceElements["ModuleOperation" + 100001 + "New"] = mibNew.InputText;
            MaintenanceElements["ModuleOperation" + 100001 + "Edit"] = mibEdit.InputText;
            MaintenanceElements["ModuleOperation" + 100001 + "Delete"] = mibDelete.InputText;
            MaintenanceElements["ModuleOperation" + 100001 + "Purge"] = mibPurge.InputText;
            MaintenanceElements["ModuleOperation" + 100001 + "Print"] = mibPrint.InputText;
            MaintenanceElements["ModuleOperation" + 100001 + "Submit"] = mibCreateSubmitFile.InputText;
            MaintenanceElements["ModuleOperation" + 100001 + "Correct"] = mibCreateCorrectionFile.InputText;

            // The Use value is stored first and then read back from MaintenanceElements for the
            // test, so the branch follows what the store returns for that key.
            MaintenanceElements["UseFollowVALREFEN"] = mibUseFollow.InputText;
            // Example: UseFollow "1" with Delete "1" stores ModuleOperation100002Delete as "1",
            // while UseFollow "0" stores "0" there whatever Delete holds. All eight operations,
            // Submit and Correct included, follow this switch.
            if (MaintenanceElements["UseFollowVALREFEN"] == "1")
            {
                MaintenanceElements["ModuleOperation" + 100002 + "Read"] = mibRead.InputText;
                MaintenanceElements["ModuleOperation" + 100002 + "New"] = mibNew.InputText;
                MaintenanceElements["ModuleOperation" + 100002 + "Edit"] = mibEdit.InputText;
                MaintenanceElements["ModuleOperation" + 100002 + "Delete"] = mibDelete.InputText;
                MaintenanceElements["ModuleOperation" + 100002 + "Purge"] = mibPurge.InputText;
                MaintenanceElements["ModuleOperation" + 100002 + "Print"] = mibPrint.InputText;
                MaintenanceElements["ModuleOperation" + 100002 + "Submit"] = mibCreateSubmitFile.InputText;
                MaintenanceElements["ModuleOperation" + 100002 + "Correct"] = mibCreateCorrectionFile.InputText;
            }
            else
            {
                MaintenanceElements["ModuleOperation" + 100002 + "Read"] = "0";
                MaintenanceElements["ModuleOperation" + 100002 + "New"] = "0";
                MaintenanceElements["ModuleOperation" + 100002 + "Edit"] = "0";
                MaintenanceElements["ModuleOperation" + 100002 + "Delete"] = "0";
                MaintenanceElements["ModuleOperation" + 100002 + "Purge"] = "0";
                MaintenanceElements["ModuleOperation" + 100002 + "Print"] = "0";
                MaintenanceElements["ModuleOperation" + 100002 + "Submit"] = "0";
                MaintenanceElements["ModuleOperation" + 100002 + "Correct"] = "0";
            }
            // Same pattern for 100003, gated by UseInterimVALREFEN. Only Read through Print are
            // copied here; Submit and Correct are set after the branch.
            MaintenanceElements["UseInterimVALREFEN"] = mibUseInterim.InputText;
            if (MaintenanceElements["UseInterimVALREFEN"] == "1")
            {
                MaintenanceElements["ModuleOperation" + 100003 + "Read"] = mibRead.InputText;
                MaintenanceElements["ModuleOperation" + 100003 + "New"] = mibNew.InputText;
                MaintenanceElements["ModuleOperation" + 100003 + "Edit"] = mibEdit.InputText;
                MaintenanceElements["ModuleOperation" + 100003 + "Delete"] = mibDelete.InputText;
                MaintenanceElements["ModuleOperation" + 100003 + "Purge"] = mibPurge.InputText;
                MaintenanceElements["ModuleOperation" + 100003 + "Print"] = mibPrint.InputText;
            }
            else
            {
                MaintenanceElements["ModuleOperation" + 100003 + "Read"] = "0";
                MaintenanceElements["ModuleOperation" + 100003 + "New"] = "0";
                MaintenanceElements["ModuleOperation" + 100003 + "Edit"] = "0";
                MaintenanceElements["ModuleOperation" + 100003 + "Delete"] = "0";
                MaintenanceElements["ModuleOperation" + 100003 + "Purge"] = "0";
                MaintenanceElements["ModuleOperation" + 100003 + "Print"] = "0";
            }
            // Submit and Correct are zeroed for 100003 even when UseInterimVALREFEN is "1"; only Read
            // through Print follow the boxes. Example: Read=1, Submit=1 and UseInterim=1 store
            // 100003Read=1 and 100003Submit=0.
            MaintenanceElements["ModuleOperation" + 100003 + "Submit"] = "0";
            MaintenanceElements["ModuleOperation" + 100003 + "Correct"] = "0";
            // The 100004 set follows UsePostVALREFEN, with the same six operations copied or
            // zeroed.
            MaintenanceElements["UsePostVALREFEN"] = mibUsePost.InputText;
            if (MaintenanceElements["UsePostVALREFEN"] == "1")
            {
                MaintenanceElements["ModuleOperation" + 100004 + "Read"] = mibRead.InputText;
                MaintenanceElements["ModuleOperation" + 100004 + "New"] = mibNew.InputText;
                MaintenanceElements["ModuleOperation" + 100004 + "Edit"] = mibEdit.InputText;
                MaintenanceElements["ModuleOperation" + 100004 + "Delete"] = mibDelete.InputText;
                MaintenanceElements["ModuleOperation" + 100004 + "Purge"] = mibPurge.InputText;
                MaintenanceElements["ModuleOperation" + 100004 + "Print"] = mibPrint.InputText;
            }
            else
            {
                MaintenanceElements["ModuleOperation" + 100004 + "Read"] = "0";
                MaintenanceElements["ModuleOperation" + 100004 + "New"] = "0";
                MaintenanceElements["ModuleOperation" + 100004 + "Edit"] = "0";
                MaintenanceElements["ModuleOperation" + 100004 + "Delete"] = "0";
                MaintenanceElements["ModuleOperation" + 100004 + "Purge"] = "0";
                MaintenanceElements["ModuleOperation" + 100004 + "Print"] = "0";
            }
            // As with 100003, Submit and Correct stay "0" for 100004 whatever UsePostVALREFEN holds.
            MaintenanceElements["ModuleOperation" + 100004 + "Submit"] = "0";
            MaintenanceElements["ModuleOperation" + 100004 + "Correct"] = "0";
            
            // These three settings are stored directly with no numbered copies. SelectAll, written
            // at the top, is stored too, so Fill can restore that box as it was left.
            MaintenanceElements["ShowCompleteVALREFEN"] = mibShowCompleteMessage.InputText;
            MaintenanceElements["CanReSetVALREFEN"] = mibReSetSubmissions.InputText;
            MaintenanceElements["EditHistoricalVALREFEN"] = mibEditHistorical.InputText;

            return true;
        }
        /// <summary>
        /// Discards unsaved box edits by reloading everything from MaintenanceElements. Through
        /// Fill, this also resets IsUpdated and the enabled state.
        /// </summary>
        void Cancel()
        {
            Fill();
        }
        #endregion Build, Set, Check Controls

        #region IMaintenanceWorkAreaType Interface
        /// <summary>
        /// Dispatches a host action to the matching method. Release, Keep and Verify return their
        /// own result. Fill, New, Edit, Cancel and Print run and then reach the final return of
        /// false, as does any action not listed.
        /// </summary>
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {

            bool actionSuccessful = false;

            switch (maintenanceAction)
            {
                case eMaintenanceAction.Release:          //returns true if processing should terminate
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
                    // LookUpTableName attribute and the text "User".
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null,
                        MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "User", null);
                    break;

                // Verify performs no checks and always reports success.
                case eMaintenanceAction.Verify:
                    return true;

            }

            return actionSuccessful;
        }
        #endregion IMaintenanceWorkAreaType Interface

        /// <summary>
        /// For a previewed message whose Msg is 256 and WParam is 13, focus moves to the next
        /// control in tab order. The message is still handed to the base class afterwards.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == 256 && (int)m.WParam == 13) this.ProcessTabKey(true);
            return base.ProcessKeyPreview(ref m);
        }

        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        /// <summary>
        /// A change in any of the thirteen boxes without its own handler only flags unsaved
        /// changes. Nothing reaches MaintenanceElements until Keep runs.
        /// </summary>
        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            IsUpdated = true;
        }

        /// <summary>
        /// Checking SelectAll sets eleven boxes to "1": every operation box plus
        /// ShowCompleteMessage, ReSetSubmissions and EditHistorical. UseInterim, UsePost and
        /// UseFollow are left alone, and unchecking SelectAll clears nothing.
        /// </summary>
        private void mibSelectAll_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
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
                mibShowCompleteMessage.InputText = "1";
                mibReSetSubmissions.InputText = "1";
                mibEditHistorical.InputText = "1";
            }
        }

        /// <summary>
        /// Re-runs CheckReadAccess at once. Clearing Read immediately zeroes and disables the other
        /// Check boxes except SelectAll, and checking it again re-enables them only in Edit or New
        /// with RoleID 0.
        /// </summary>
        private void mibRead_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
            CheckReadAccess();
        }
    }
}
