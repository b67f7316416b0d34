/*
 * Lets a user view and edit five access settings, which are stored as named values in the shared
 * IMaintenanceElements, through lookup-backed MaintenanceInputBox controls. The constructor lays
 * out the controls, stores the elements and configures each box before it hooks up the focus and
 * value-change handlers. After that, the host drives everything through ExecuteAction. Fill and
 * Cancel copy the stored values into the boxes, Keep and Release copy them back, and New and Edit
 * change which controls can be edited. Any value change sets IsUpdated, and Fill clears it again.
 */
using LORLANIX.Common;
using LORLANIX.ClientInterfaces;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    public partial class UserProfileAccessMaint : LORLANIX.WinRecs.MaintenanceWorkAreaUserControl, LORLANIX.WinRecs.IMaintenanceWorkAreaType
    {
        #region Constructor

        /// <summary>
        /// The order matters here: InitializeComponent creates the boxes, and MaintenanceElements
        /// must be assigned before Build, because Build reads CoreController from it.
        /// </summary>
        public UserProfileAccessMaint(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();
            MaintenanceElements = maintenanceElements;
            Build();
            mibAccessLookUpMaintenance.MaintenanceInputFocus         += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibAccessProviderMaintenance.MaintenanceInputFocus       += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibAccessProjectMaintenance.MaintenanceInputFocus        += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibAccessUpdateHistory.MaintenanceInputFocus             += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibAccessScheduler.MaintenanceInputFocus                 += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibAccessLookUpMaintenance.MaintenanceInputValueChanged  += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibAccessProviderMaintenance.MaintenanceInputValueChanged+= new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibAccessProjectMaintenance.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibAccessUpdateHistory.MaintenanceInputValueChanged      += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibAccessScheduler.MaintenanceInputValueChanged          += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
        }

        #endregion

        #region Properties

        private IMaintenanceElements MaintenanceElements { get; set; }

        #endregion

        #region Methods

        private void Build()
        {
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;

            // The first three boxes take their choices from the "AccessLevel" list and the last
            // two from the "YN" list, both under "LU_Maintenance", and each shows the user
            // description.
            mibAccessLookUpMaintenance.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "AccessLevel"));

            mibAccessProviderMaintenance.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "AccessLevel"));

            mibAccessProjectMaintenance.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "AccessLevel"));

            mibAccessUpdateHistory.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "YN"));

            mibAccessScheduler.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "YN"));
        }

        /// <summary>
        /// A RoleID that parses to a value above zero overrides the requested state and leaves
        /// every control disabled. For example, RoleID "3" gives 3 &gt; 0, so even an Edit call
        /// passes false, while a RoleID of 0 keeps whatever the caller asked for.
        /// </summary>
        private void SetControlsRecordState(bool enable)
        {
            if (cCommonMethods.ParseLong(MaintenanceElements["RoleID"]) > 0)
            {
                enable = false;
            }

            cSetXceedControlsRecordState.Execute(this.Controls, enable);
        }

        /// <summary>
        /// Release saves the current input through Keep but returns false whatever Keep returns,
        /// and ExecuteAction passes that false on for the Release action.
        /// </summary>
        private bool Release()
        {
            Keep();

            return false;
        }

        /// <summary>
        /// The controls are cleared before loading, so a key with no stored value does not leave
        /// behind a value from an earlier record. The boxes are enabled only in the Edit or New
        /// record state. IsUpdated is reset after all five assignments, so the load itself ends
        /// with the control marked as unchanged.
        /// </summary>
        private void Fill()
        {
            cClearXceedControls.Execute(this.Controls);

            mibAccessLookUpMaintenance.InputText    = MaintenanceElements["AccessLookUpMaintenance"];
            mibAccessProviderMaintenance.InputText  = MaintenanceElements["AccessProviderMaintenance"];
            mibAccessProjectMaintenance.InputText   = MaintenanceElements["AccessProjectMaintenance"];
            mibAccessUpdateHistory.InputText        = MaintenanceElements["AccessUpdateHistory"];
            mibAccessScheduler.InputText            = MaintenanceElements["AccessScheduler"];

            SetControlsRecordState(MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);

            IsUpdated = false;
        }

        /// <summary>
        /// New clears and enables the inputs but does not write anything back to
        /// MaintenanceElements until Keep runs.
        /// </summary>
        private void New()
        {
            cClearXceedControls.Execute(this.Controls);
            SetControlsRecordState(true);
        }

        private void Edit()
        {
            SetControlsRecordState(true);
        }

        /// <summary>
        /// Keep writes under the same five keys that Fill reads, so a Keep followed by a Fill shows
        /// the same values again. It always returns true.
        /// </summary>
        private bool Keep()
        {
            MaintenanceElements["AccessLookUpMaintenance"] = mibAccessLookUpMaintenance.InputText;
            MaintenanceElements["AccessProviderMaintenance"] = mibAccessProviderMaintenance.InputText;
            MaintenanceElements["AccessProjectMaintenance"] = mibAccessProjectMaintenance.InputText;
            MaintenanceElements["AccessUpdateHistory"] = mibAccessUpdateHistory.InputText;
            MaintenanceElements["AccessScheduler"] = mibAccessScheduler.InputText;
            return true;
        }

        /// <summary>
        /// Cancel throws away unsaved edits by reloading from MaintenanceElements, which only Keep
        /// or Release update.
        /// </summary>
        private void Cancel()
        {
            Fill();
        }

        #endregion

        #region Event Methods

        /// <summary>
        /// The result is true only for Keep and Verify, and false for Release and every other
        /// action. Print opens report selection for the current RecordID, using the
        /// "LookUpTableName" type attribute and the "LookUp" label.
        /// </summary>
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            bool returnValue = false;

            switch (maintenanceAction)
            {
                case eMaintenanceAction.Release:
                    returnValue = Release();
                    break;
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
                    returnValue = Keep();
                    break;
                case eMaintenanceAction.Cancel:
                    Cancel();
                    break;
                case eMaintenanceAction.Print:
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID, MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "LookUp", null);
                    break;
                case eMaintenanceAction.Verify:
                    returnValue = true;
                    break;
            }

            return returnValue;
        }

        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            // Message 256 is the Windows key-down message, so pressing Enter moves focus to the
            // next control the way Tab does. The base preview still runs afterwards.
            if (m.Msg == 256 && (int)m.WParam == (int)System.Windows.Forms.Keys.Return)
            {
                ProcessTabKey(true);
            }

            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// The focus event is forwarded unchanged, so the host learns which box is active.
        /// </summary>
        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            // A change in any of the five boxes marks the control as updated. The new value itself
            // is not used here.
            IsUpdated = true;
        }

        #endregion
    }
}
