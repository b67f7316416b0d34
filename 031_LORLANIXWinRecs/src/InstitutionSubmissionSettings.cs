/*
 * Shows and edits an institution's submission settings, which are held as string values in a keyed
 * element store. The constructor lays out the controls, gives each input box its data type in
 * Build, and then wires every box's focus and value-changed events. The host drives the control
 * through ExecuteAction. Fill copies stored values into the boxes and sets whether they can be
 * edited, Keep writes edited values back, Cancel reloads, and Release keeps and then returns
 * false. Any value change sets IsUpdated, and Fill clears it again.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    public partial class InstitutionSubmissionSettings : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        /// <summary>
        /// InitializeComponent must run before Build, because Build uses the box fields it creates.
        /// MaintenanceElements must also be assigned before Build, since Build reads the core
        /// controller through it.
        /// </summary>
        public InstitutionSubmissionSettings(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();
            MaintenanceElements = maintenanceElements;

            Build();

            // All nine boxes share one focus handler and one value-changed handler. A box added to
            // the designer needs the same two subscriptions, or its edits will not mark the
            // control as updated.
            mibCIHIBatchPeriod.MaintenanceInputFocus +=
                    new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibCIHIBatchYear.MaintenanceInputFocus +=
                    new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibRegionYear.MaintenanceInputFocus +=
                    new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibRegionPeriod.MaintenanceInputFocus +=
                    new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibZeroChart.MaintenanceInputFocus +=
                new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibSubmissionDate.MaintenanceInputFocus +=
                new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibVALREFENSubTogether.MaintenanceInputFocus +=
                new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibOrganizationID.MaintenanceInputFocus +=
                new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibOrganizationName.MaintenanceInputFocus +=
                new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

            mibCIHIBatchPeriod.MaintenanceInputValueChanged +=
                    new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibCIHIBatchYear.MaintenanceInputValueChanged +=
                    new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibRegionYear.MaintenanceInputValueChanged +=
                    new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibRegionPeriod.MaintenanceInputValueChanged +=
                    new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibZeroChart.MaintenanceInputValueChanged +=
                new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibSubmissionDate.MaintenanceInputValueChanged +=
                new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibVALREFENSubTogether.MaintenanceInputValueChanged +=
                new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibOrganizationID.MaintenanceInputValueChanged +=
                new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            mibOrganizationName.MaintenanceInputValueChanged +=
                new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
        }

        /// <summary>
        /// This store holds the settings, read and written through its indexer by string key. It
        /// also supplies the record state, the record ID, the core controller and the work-area
        /// attributes.
        /// </summary>
        private IMaintenanceElements MaintenanceElements { get; set; }

        /// <summary>
        /// Sets the status-bar visibility and gives each box a data type, which determines the kind
        /// of input it takes: string, combo, check, date or numeric.
        /// </summary>
        public void Build()
        {
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;

            mibCIHIBatchYear.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.String));

            // Unlike the other boxes, the batch period is a combo-validation input. It shows user
            // code with description and is built with the LU_Maintenance and BatchPeriod
            // arguments.
            mibCIHIBatchPeriod.Build(MaintenanceElements.CoreController.CoreControlDetail, new 
                cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, 
                eMaintenanceComboDisplay.UserCodeDescription, 40, "LU_Maintenance", "BatchPeriod"));

            mibRegionYear.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.String));

            mibRegionPeriod.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.String));

            mibZeroChart.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));

            mibSubmissionDate.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));

            mibVALREFENSubTogether.Build(MaintenanceElements.CoreController.CoreControlDetail, 
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));

            mibOrganizationID.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.Numeric));

            mibOrganizationName.Build(MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
        }

        /// <summary>
        /// The values are saved through Keep, but Keep's true result is discarded and Release
        /// always reports false.
        /// </summary>
        private bool Release()
        {
            Keep();
            return false;
        }

        private void Fill()
        {
            // Clearing first means every box starts empty before it is repopulated from the store.
            cClearXceedControls.Execute(Controls);

            mibCIHIBatchYear.InputText = MaintenanceElements["CIHIYear"];
            mibCIHIBatchPeriod.InputText = MaintenanceElements["CIHIPeriod"];
            mibRegionYear.InputText = MaintenanceElements["RegionYear"];
            mibRegionPeriod.InputText = MaintenanceElements["RegionPeriod"];
            // This value is only displayed: Keep never writes NoZeroChart back to the store.
            mibZeroChart.InputText = MaintenanceElements["NoZeroChart"];
            // The submission date is not read from a stored key. It is computed from FilterLink
            // parsed as eModuleType, falling back to eModuleType.None when the parse fails. Keep
            // does not store it.
            mibSubmissionDate.InputText = LORLANIX.Common.cCommonMethods.GetClinicSubmitDate(
                cCommonMethods.ParseEnum<eModuleType>(
                    MaintenanceElements["FilterLink"], eModuleType.None));
            mibVALREFENSubTogether.InputText = MaintenanceElements["VALREFENMultiSubmission"];
            mibOrganizationID.InputText = MaintenanceElements["OrganizationID"];
            mibOrganizationName.InputText = MaintenanceElements["OrganizationName"];

            // The boxes become editable only when the record state is Edit or New. In any other
            // state they are set read-only.
            cSetXceedControlsRecordState.Execute(Controls, 
                (MaintenanceElements.RecordState == eMaintRecordState.Edit ||
                    MaintenanceElements.RecordState == eMaintRecordState.New));

            // This is applied after the record-state call, so the zero-chart box ends disabled
            // whatever that call set.
            mibZeroChart.EnableControl(false);
            // When the profile's SubmitIAR permission is FULL, the organization ID and name boxes
            // are locked, even while editing.
            if (MaintenanceElements.CoreController.CoreControlDetail.Profile.ProfileCDKey.SubmitIAR
                == eCDKeyPermission.FULL)
            {
                mibOrganizationID.EnableControl(false);
                mibOrganizationName.EnableControl(false);
            }

            // This is reset after all the assignments above, because setting InputText can raise
            // value-changed and would otherwise leave the control flagged as updated.
            IsUpdated = false;
        }

        /// <summary>
        /// New empties and enables every box, then disables the zero-chart box again. It leaves
        /// IsUpdated as it was.
        /// </summary>
        private void New()
        {
            cClearXceedControls.Execute(Controls);
            cSetXceedControlsRecordState.Execute(Controls, true);
            mibZeroChart.EnableControl(false);
        }

        /// <summary>
        /// Unlike New, Edit keeps the current box values and only switches them to editable.
        /// </summary>
        private void Edit()
        {
            cSetXceedControlsRecordState.Execute(Controls, true);
            mibZeroChart.EnableControl(false);
        }

        /// <summary>
        /// Copies seven box values into the store by key and always returns true. The zero-chart
        /// and submission-date boxes are not copied.
        /// </summary>
        private bool Keep()
        {
            MaintenanceElements["CIHIYear"] = mibCIHIBatchYear.InputText;
            MaintenanceElements["CIHIPeriod"] = mibCIHIBatchPeriod.InputText;
            MaintenanceElements["RegionYear"] = mibRegionYear.InputText;
            MaintenanceElements["RegionPeriod"] = mibRegionPeriod.InputText;
            MaintenanceElements["VALREFENMultiSubmission"] = mibVALREFENSubTogether.InputText;
            MaintenanceElements["OrganizationID"] = mibOrganizationID.InputText;
            MaintenanceElements["OrganizationName"] = mibOrganizationName.InputText;
            return true;
        }

        /// <summary>
        /// Edits are discarded by reloading from the store, so the boxes revert to whatever was
        /// last kept there.
        /// </summary>
        private void Cancel()
        {
            Fill();
        }

        /// <summary>
        /// Release, Keep and Verify return their own results, and Verify always succeeds without
        /// checking anything. Fill, New, Edit, Cancel, Print and any unlisted action fall through
        /// and return false.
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
                    // Opens report selection for the current record ID, passing the work area's
                    // LookUpTableName attribute and "Institution".
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null,
                        MaintenanceElements.RecordID,
                        MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"],
                        "Institution", null);
                    break;

                case eMaintenanceAction.Verify:
                    return true;
            }

            return false;
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 0x100 is WM_KEYDOWN and 13 is the Enter key. Enter moves focus to the next control
            // as Tab would, and the message is still passed on to the base handler.
            if (m.Msg == 0x100 && (int)m.WParam == 13)
            {
                ProcessTabKey(true);
            }

            return base.ProcessKeyPreview(ref m);
        }

        #region Event_Handler

        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {
            // Relays the focused box to the base class's field-focus notification.
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            // The new value itself is ignored; any change simply flags the control as having
            // unsaved edits.
            IsUpdated = true;
        }
        #endregion
    }
}
