/*
 * A WinForms work area that edits five volume settings of a regional record kept in an
 * IMaintenanceElements store, reading and writing them by string key. The constructor builds the
 * input boxes and hooks their focus and value-changed events, and the host then drives it through
 * ExecuteAction. Fill copies store values into the boxes and clears IsUpdated, and the
 * value-changed handlers set IsUpdated again on any edit. Keep writes the boxes back to the store,
 * Release delegates to Keep, and Cancel discards edits by running Fill again.
 */
using LORLANIX.BatchInterchange;
using LORLANIX.ClientInterfaces;
using LORLANIX.Common;
using System;
using System.Windows.Forms;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    public partial class RegionElementVOL : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        public RegionElementVOL(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();

            // MaintenanceElements must be assigned before Build, because Build reads
            // CoreController.CoreControlDetail from it.
            MaintenanceElements = maintenanceElements;
            Build();

            // Focus on any of the five boxes is forwarded through the same handler to
            // OnMaintenanceFieldFocus.
            mibUniqueVolNumber.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibMaintainSiteSpecificChartvol.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibNumOfLablesQueueBeforePrint.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibBatchVolPrinter.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            mibVolumeSort.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);


            // Each box has its own handler, but all of them only mark the control as updated.
            mibUniqueVolNumber.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUniqueVolNumber_MaintenanceInputValueChanged);
            mibMaintainSiteSpecificChartvol.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibMaintainSetSpecificCartvol_MaintenanceInputValueChanged);
            mibNumOfLablesQueueBeforePrint.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibNumOfLablesQueueBeforePrint_MaintenanceInputValueChanged);
            mibBatchVolPrinter.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibBatchVolPrinter_MaintenanceInputValueChanged);
            mibVolumeSort.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibVolumeSort_MaintenanceInputValueChanged);
        }

        private IMaintenanceElements MaintenanceElements { get; set; }

        private void Build()
        {
            VisibleProgressBar = false;
            VisibleMessageView = false;
            VisibleStatusBar = true;

            // The first two boxes are check inputs and the next two are plain strings.
            mibUniqueVolNumber.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibMaintainSiteSpecificChartvol.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Check));
            mibNumOfLablesQueueBeforePrint.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibBatchVolPrinter.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            // VolumeSort is the only validated combo; it shows the user description, and its
            // entries come from the lookup named by the two strings passed here.
            mibVolumeSort.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation, eMaintenanceComboDisplay.UserDescription, 0, "LU_Maintenance", "VolumeSort"));

        }

        /// <summary>
        /// Copies the inputs into MaintenanceElements first. The result is whatever Keep returns.
        /// </summary>
        private bool Release()
        {
            return Keep();
        }

        private void Fill()
        {
            // Existing values are cleared first so that nothing from a previously shown record
            // stays in the boxes.
            cClearXceedControls.Execute(this.Controls);

            // These keys must match the ones Keep writes exactly, or values will not round-trip
            // between the store and the boxes.
            mibUniqueVolNumber.InputText = MaintenanceElements["UniqueVolNum"];
            mibMaintainSiteSpecificChartvol.InputText = MaintenanceElements["MaintainSiteSpecificChartVol"];
            mibNumOfLablesQueueBeforePrint.InputText = MaintenanceElements["NumOfLablesQueueBeforePrint"];
            mibBatchVolPrinter.InputText = MaintenanceElements["BatchVolPrinter"];
            mibVolumeSort.InputText = MaintenanceElements["VolumeSort"];

            // Controls are made editable only when the record is in Edit or New state; any other
            // state passes false.
            cSetXceedControlsRecordState.Execute(this.Controls, MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New);
            // The reset comes after the boxes are loaded, so any IsUpdated set by handlers during
            // loading is cleared.
            IsUpdated = false;
        }


        private void Edit()
        {
            cSetXceedControlsRecordState.Execute(this.Controls, true);
        }

        private bool Keep()
        {
            // Keep copies every box without checking it and always returns true.
            MaintenanceElements["UniqueVolNum"] = mibUniqueVolNumber.InputText;
            MaintenanceElements["MaintainSiteSpecificChartVol"] = mibMaintainSiteSpecificChartvol.InputText;
            MaintenanceElements["NumOfLablesQueueBeforePrint"] = mibNumOfLablesQueueBeforePrint.InputText;
            MaintenanceElements["BatchVolPrinter"] = mibBatchVolPrinter.InputText;
            MaintenanceElements["VolumeSort"] = mibVolumeSort.InputText;

            return true;

        }


        private void Cancel()
        {
            // Reloading from the store drops any input that Keep has not copied yet.
            Fill();
        }

        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            // Only Release, Keep and Verify return a real result, and Verify is always true. Fill,
            // Edit, Cancel, Print and any unlisted action return false.
            switch (maintenanceAction)
            {
                case eMaintenanceAction.Release:
                    return Release();
                case eMaintenanceAction.Fill:
                    Fill();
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
                    // The report selector receives the current record ID and the LookUpTableName
                    // attribute of this work area type.
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null, MaintenanceElements.RecordID,
                        MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"], "Regional", null);
                    break;
                case eMaintenanceAction.Verify:
                    return true;
            }
            return false;
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            //for key press enter in any of the controls
            if (m.Msg == 0x0100 && (int)m.WParam == (char)Keys.Enter)
            {
                // 0x0100 is the Windows WM_KEYDOWN message, so pressing Enter in any child control
                // moves focus forward as Tab would.
                ProcessTabKey(true);
            }

            // The base call still runs, so the Enter key is passed on as well as moving focus.
            return base.ProcessKeyPreview(ref m);
        }

        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
        {

            // Raising the base focus event lets the host react to whichever box gained focus.
            OnMaintenanceFieldFocus(maintenanceInputBox);
        }

        private void mibUniqueVolNumber_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }

        private void mibMaintainSetSpecificCartvol_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }

        private void mibNumOfLablesQueueBeforePrint_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }

        private void mibBatchVolPrinter_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }

        private void mibVolumeSort_MaintenanceInputValueChanged(string value)
        {
            IsUpdated = true;
        }
    }
}
